/*
 * Lets the player pick one of two options, each loading its own scene, or go back to the first
 * scene.
 */
using UnityEngine;

public class selection : MonoBehaviour {	
	void Start () {
		GameObject.Find ("one_pressed").GetComponent <tk2dSprite>().color=new Color(1f,1f,1f,0);
		GameObject.Find ("two_pressed").GetComponent <tk2dSprite>().color=new Color(1f,1f,1f,0);
	}
	void one_button(){
		// Both buttons are removed so neither can fire again while the scene loads, and the
		// pressed sprite is shown.
		Destroy (GameObject.Find ("one_button").GetComponent <tk2dButton>());
		Destroy (GameObject.Find ("two_button").GetComponent <tk2dButton>());
		GameObject.Find ("one_pressed").GetComponent <tk2dSprite>().color=new Color(1f,1f,1f,1f);
		// Option one loads build index 2, option two loads 4, and back loads 0.
		Application.LoadLevel (2);
	}
	void two_button(){
		Destroy (GameObject.Find ("one_button").GetComponent <tk2dButton>());
		Destroy (GameObject.Find ("two_button").GetComponent <tk2dButton>());
		GameObject.Find ("two_pressed").GetComponent <tk2dSprite>().color=new Color(1f,1f,1f,1f);
		Application.LoadLevel (4);
	}
	void back_button(){
		Application.LoadLevel (0);
	}
	void Update () {
	}
}
