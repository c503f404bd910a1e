/*
 * Plays the menu intro. Four birds fly fixed paths, and bird4 finishes last, at 8 s (6 s delay
 * plus 2 s). Its completion calls action, which brings in the title and buttons and plays sounds.
 * The play and rating buttons stay disabled until the rating_button tween calls action1.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class main_menu : MonoBehaviour {
	void Start(){
		GameObject.Find ("StarsParticles").GetComponent <Renderer>().sortingOrder = 100;
		// The language check only writes a log line and changes nothing else.
		if (Application.systemLanguage.ToString()=="Arabic") {
			Debug.Log("Arabic Language");
		} else {
			Debug.Log ("English Language");
		}
		// Both buttons stay unclickable until action1 runs, so they can't be pressed while still
		// moving.
		GameObject.Find ("play_button").GetComponent <tk2dButton>().enabled=false;
		GameObject.Find ("rating_button").GetComponent <tk2dButton>().enabled=false;
		iTween.MoveTo(GameObject.Find ("bird1"),iTween.Hash("path",iTweenPath.GetPath("path1"),"time",5f,"easeType",iTween.EaseType.easeInOutSine,"looptype",iTween.LoopType.none));
		iTween.MoveTo(GameObject.Find ("bird2"),iTween.Hash("path",iTweenPath.GetPath("path2"),"delay",1f,"time",6f,"easeType",iTween.EaseType.easeInOutSine,"looptype",iTween.LoopType.none));
		iTween.MoveTo(GameObject.Find ("bird3"),iTween.Hash("path",iTweenPath.GetPath("path3"),"delay",2f,"time",3f,"easeType",iTween.EaseType.easeInOutSine,"looptype",iTween.LoopType.none));
		iTween.MoveTo(GameObject.Find ("bird4"),iTween.Hash("path",iTweenPath.GetPath("path4"),"delay",6f,"time",2f,"easeType",iTween.EaseType.easeInOutSine,"looptype",iTween.LoopType.none,"oncomplete","action","oncompletetarget",gameObject));
		StartCoroutine (sound1());
	}
	void action(){
		GameObject.Find ("StarsParticles").GetComponent <ParticleSystem>().Play();
		// The title lands first. The play button follows 0.5 s later and the rating button 1 s
		// later; the rating button arrives 2.5 s after action starts.
		iTween.MoveTo(GameObject.Find ("title"),iTween.Hash("x",2.73539f,"y",1.104936f,"time",1.5f,"Easetype",iTween.EaseType.easeOutExpo));
		iTween.MoveTo(GameObject.Find ("play_button"),iTween.Hash("x",2.236821f,"y",-1.22621f,"delay",0.5f,"time",1.5f,"Easetype",iTween.EaseType.easeOutExpo));
		iTween.MoveTo(GameObject.Find ("rating_button"),iTween.Hash("x",3.948125f,"y",-1.468756f,"delay",1f,"time",1.5f,"Easetype",iTween.EaseType.easeOutExpo,"oncomplete","action1","oncompletetarget",gameObject));
		StartCoroutine (sound ());
	}
	/// <summary>
	/// Runs after rating_button, the last tween, has landed, which is when play and rating are
	/// enabled.
	/// </summary>
	void action1(){
		GameObject.Find ("play_button").GetComponent <tk2dButton>().enabled=true;
		GameObject.Find ("rating_button").GetComponent <tk2dButton>().enabled=true;
		GameObject.Find ("play_button").AddComponent<ButtonEffect> ();
		GameObject.Find ("rating_button").AddComponent<ButtonEffect> ();
		GameObject.Find ("title").AddComponent<PlayButtonTween> ();
	}
	IEnumerator sound1(){
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("sparrow").GetComponent <AudioSource>().Play();
	}
	/// <summary>
	/// tin plays at 0.5 s, then boun at 1 s and at 1.75 s after action starts.
	/// </summary>
	IEnumerator sound(){
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("tin").GetComponent <AudioSource>().Play();
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("boun").GetComponent <AudioSource>().Play();
		yield return new WaitForSeconds (0.75f);
		GameObject.Find ("boun").GetComponent <AudioSource>().Play();
	}
	void play_button(){
		// Loads the scene at build index 8.
		Application.LoadLevel (8);
	}
	void Rateus_buttonAction()
	{
		Debug.Log("rateUs Button press");
		// Opens a fixed store listing page.
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.app");
	}
	void Update (){
	}
}
