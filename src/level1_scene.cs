/*
 * Drives a fixed sequence of repair tasks in one scene, using the integer count as the current
 * step. Each step follows the same loop. A tool button is enabled, and pressing it sets count and
 * tweens the tool into place. The tween's completion calls drag to make the tool draggable. A
 * public completion method such as thorn, web, glue or brush then tweens the tool away, and that
 * tween's completion calls action, which opens the next step's button based on count. Progress
 * flags live on GameManager.Instance: this class resets them and its completion methods test them.
 * Because action and drag branch only on count, count must be set before any tween whose
 * oncomplete calls them.
 */
using UnityEngine;
using System.Collections;

public class level1_scene : MonoBehaviour {

	/// <summary>
	/// Current step of the sequence, which action and drag branch on. Values set here run from 0 to
	/// 9: 6 and 7 cover the tweezer and box stages, and 9 is set just before the next scene loads.
	/// </summary>
	int count;

	/// <summary>
	/// Puts the scene into step 0. It clears the GameManager flags, hides the indication, throne
	/// box and egg box sprites, and disables the buttons and leaf colliders, so nothing responds
	/// until action enables the first button.
	/// </summary>
	void Start () {

		// Task completion particles draw at sorting order 100, and the cutting particles at 19,
		// the same order wait later gives the glue particles.
		GameObject.Find("taskparticles").GetComponent<Renderer>().sortingOrder = 100;
		GameObject.Find("cutting_particles").GetComponent<Renderer>().sortingOrder = 19;

		count = 0;

		// Resets the flags that thorn, brush, box and EGGS test, so each entry into this scene
		// starts with every task unfinished.
		GameManager.Instance.leaf1 = false;
		GameManager.Instance.leaf2 = false;
		GameManager.Instance.leaf3 = false;
		GameManager.Instance.leaf4 = false;
		GameManager.Instance.dust1_2 = false;
		GameManager.Instance.dust3 = false;
		GameManager.Instance.dust4 = false;

		GameManager.Instance.throne_1 = false;
		GameManager.Instance.throne_2 = false;
		GameManager.Instance.throne_3 = false;
		GameManager.Instance.throne_4 = false;
		GameManager.Instance.throne_5 = false;
		GameManager.Instance.throne_6 = false;
		GameManager.Instance.throne_7 = false;

		GameManager.Instance.egg1 = false;
		GameManager.Instance.egg2 = false;
		GameManager.Instance.egg3 = false;

		StartCoroutine(sound1());

		// All four buttons share x and differ in y. With delays of 0, 0.5, 1 and 1.5 s and 1.5 s
		// each, they land at 1.5, 2, 2.5 and 3 s.
		iTween.MoveTo(GameObject.Find("cutter_button"),iTween.Hash("x",4.19446f,"y",2.34053f,"time",1.5f,"Easetype",iTween.EaseType.easeInOutBack));
		iTween.MoveTo(GameObject.Find("webremover_button"),iTween.Hash("x",4.19446f,"y",1.05f,"delay",0.5,"time",1.5f,"Easetype",iTween.EaseType.easeInOutBack));
		iTween.MoveTo(GameObject.Find("glue_button"),iTween.Hash("x",4.19446f,"y",-0.264f,"delay",1,"time",1.5f,"Easetype",iTween.EaseType.easeInOutBack));
		// Only the last button's tween calls action, so with count at 0 the cutter button is
		// enabled at about 3 s, after all four are in place.
		iTween.MoveTo(GameObject.Find("brush_button"),iTween.Hash("x",4.19446f,"y",-1.56f,"delay",1.5,"time",1.5f,"Easetype",iTween.EaseType.easeInOutBack,"oncomplete","action","oncompletetarget",gameObject));

		// Alpha 0 hides a sprite without disabling it; the step methods reveal hints by setting
		// alpha back to 1.
		GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0);
		GameObject.Find("indication2").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0);
		GameObject.Find("indication3").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0);
		GameObject.Find("indication4").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0);
		GameObject.Find("indication5").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0);
		GameObject.Find("indication6").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0);
		GameObject.Find("indication7").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0);
		GameObject.Find("indication8").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0);
		GameObject.Find("indication9").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0);
		GameObject.Find("indication10").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0);

		GameObject.Find("throne_1_box").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0);
		GameObject.Find("throne_2_box").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0);
		GameObject.Find("throne_3_box").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0);
		GameObject.Find("throne_4_box").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0);
		GameObject.Find("throne_5_box").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0);
		GameObject.Find("throne_6_box").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0);
		GameObject.Find("throne_7_box").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0);

		GameObject.Find("egg_1_box").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0);
		GameObject.Find("egg_2_box").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0);
		GameObject.Find("egg_3_box").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0);

		// The buttons start disabled; action turns each one on through tk2dButton.enabled when its
		// step comes up.
		GameObject.Find("nest_button").GetComponent<tk2dButton>().enabled = false;

		GameObject.Find("cutter_button").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("webremover_button").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("glue_button").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("brush_button").GetComponent<tk2dButton>().enabled = false;

		GameObject.Find("tweezer_button").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("nail_button").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("hammer_button").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("door_button").GetComponent<tk2dButton>().enabled = false;

		// The leaf colliders stay off until drag reaches step 4, the brush.
		GameObject.Find("leaf1").GetComponent<BoxCollider2D>().enabled = false;
		GameObject.Find("leaf2").GetComponent<BoxCollider2D>().enabled = false;
		GameObject.Find("leaf3").GetComponent<BoxCollider2D>().enabled = false;
		GameObject.Find("leaf4").GetComponent<BoxCollider2D>().enabled = false;
	}

	/// <summary>
	/// Each wait is relative to the previous yield, so the boun clip plays at 0.5, 1.25, 1.9 and
	/// 2.5 s after the coroutine starts.
	/// </summary>
	IEnumerator sound1(){
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("boun").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (0.75f);
		GameObject.Find ("boun").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (0.65f);
		GameObject.Find ("boun").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (0.6f);
		GameObject.Find ("boun").GetComponent<AudioSource> ().Play ();
	}

	/// <summary>
	/// Starts step 1. Destroying the button's tk2dButton and ScaleBtnEffect makes the press
	/// one-shot, and iTween.Stop first halts any tween still running on the button.
	/// </summary>
	void cutter_button(){
		count = 1;
		iTween.Stop (GameObject.Find ("cutter_button"));
		Destroy (GameObject.Find ("cutter_button").GetComponent<ScaleBtnEffect> ());
		Destroy (GameObject.Find ("cutter_button").GetComponent<tk2dButton> ());
		// The cutter's arrival calls drag, which with count 1 attaches Drag to the cutter and
		// shows indication1.
		iTween.MoveTo(GameObject.Find("cutter"),iTween.Hash("x",-3.677338f,"y",0.3677339f,"time",1.5f,"Easetype",iTween.EaseType.easeInOutBack,"oncomplete","drag","oncompletetarget",gameObject));
		StartCoroutine (sound2 ());
	}

	/// <summary>
	/// Completes step 1 only once all seven throne flags are true; otherwise it does nothing. The
	/// flags are cleared here so the tweezer stage, which sets them one at a time, starts from
	/// false.
	/// </summary>
	public void thorn(){
		if(GameManager.Instance.throne_1 && GameManager.Instance.throne_2 && GameManager.Instance.throne_3 && GameManager.Instance.throne_4 && GameManager.Instance.throne_5 && GameManager.Instance.throne_6 && GameManager.Instance.throne_7){
			GameManager.Instance.throne_1 = false;
			GameManager.Instance.throne_2 = false;
			GameManager.Instance.throne_3 = false;
			GameManager.Instance.throne_4 = false;
			GameManager.Instance.throne_5 = false;
			GameManager.Instance.throne_6 = false;
			GameManager.Instance.throne_7 = false;

			GameObject.Find ("cutting_particles").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("indication1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0);
			GameObject.Find ("cutting").GetComponent<AudioSource> ().Stop ();
			GameObject.Find ("cutter").GetComponent<tk2dSpriteAnimator> ().Stop ();
			GameObject.Find ("great").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("taskparticles").GetComponent<ParticleSystem> ().Play ();
			// Removing Drag before the exit tween detaches the dragging behaviour from the cutter
			// while it leaves.
			Destroy (GameObject.Find ("cutter").GetComponent<Drag> ());
			// The exit tween calls action with count still 1, so the webremover button is enabled
			// next.
			iTween.MoveTo(GameObject.Find("cutter"),iTween.Hash("x",-5.582f,"y",0.3677339f,"time",1.5f,"Easetype",iTween.EaseType.easeInBack,"oncomplete","action","oncompletetarget",gameObject));
		}
	}

	/// <summary>
	/// Step 2 repeats the cutter_button pattern for the web remover; its arrival makes drag attach
	/// Drag and show indication2.
	/// </summary>
	void webremover_button(){
		count = 2;
		iTween.Stop (GameObject.Find ("webremover_button"));
		Destroy (GameObject.Find ("webremover_button").GetComponent<ScaleBtnEffect> ());
		Destroy (GameObject.Find ("webremover_button").GetComponent<tk2dButton> ());
		iTween.MoveTo(GameObject.Find("webremover"),iTween.Hash("x",-3.677338f,"y",0.3677339f,"time",1.5f,"Easetype",iTween.EaseType.easeInOutBack,"oncomplete","drag","oncompletetarget",gameObject));
		StartCoroutine (sound2 ());
	}

	/// <summary>
	/// Completes step 2 with no flag check, unlike thorn and brush. action then sees count 2 and
	/// enables the glue button.
	/// </summary>
	public void web(){
		GameObject.Find ("great").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("taskparticles").GetComponent<ParticleSystem> ().Play ();
		Destroy (GameObject.Find ("webremover").GetComponent<Drag> ());
		iTween.MoveTo(GameObject.Find("webremover"),iTween.Hash("x",-5.582f,"y",0.3677339f,"time",1.5f,"Easetype",iTween.EaseType.easeInBack,"oncomplete","action","oncompletetarget",gameObject));
	}

	/// <summary>
	/// Step 3 uses the same one-shot press. drag with count 3 makes the glue draggable and reuses
	/// indication2.
	/// </summary>
	void glue_button(){
		count = 3;
		iTween.Stop (GameObject.Find ("glue_button"));
		Destroy (GameObject.Find ("glue_button").GetComponent<ScaleBtnEffect> ());
		Destroy (GameObject.Find ("glue_button").GetComponent<tk2dButton> ());
		iTween.MoveTo(GameObject.Find("glue"),iTween.Hash("x",-3.677338f,"y",0.3677339f,"time",1.5f,"Easetype",iTween.EaseType.easeInOutBack,"oncomplete","drag","oncompletetarget",gameObject));
		StartCoroutine (sound2 ());
	}

	/// <summary>
	/// Ends dragging for the glue, fixes it at a set local position, then hands the timed glue
	/// sequence to wait.
	/// </summary>
	public void glue(){
		GameObject.Find ("indication2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0);
		Destroy (GameObject.Find ("glue").GetComponent<Drag> ());
		GameObject.Find ("glue").transform.localPosition = new Vector2 (2.51f, 0.11f);
		// wait acts only while count is 3; in any other step the coroutine ends at once.
		StartCoroutine (wait ());
	}

	/// <summary>
	/// Step 4. drag with count 4 makes the brush draggable, shows indications 1, 3 and 4, and turns
	/// on the leaf colliders.
	/// </summary>
	void brush_button(){
		count = 4;
		iTween.Stop (GameObject.Find ("brush_button"));
		Destroy (GameObject.Find ("brush_button").GetComponent<ScaleBtnEffect> ());
		Destroy (GameObject.Find ("brush_button").GetComponent<tk2dButton> ());
		iTween.MoveTo(GameObject.Find("brush"),iTween.Hash("x",-3.677338f,"y",0.3677339f,"time",1.5f,"Easetype",iTween.EaseType.easeInOutBack,"oncomplete","drag","oncompletetarget",gameObject));
		StartCoroutine (sound2 ());
	}

	/// <summary>
	/// Completes step 4 only when all three dust flags and all four leaf flags are true. Start
	/// clears every one of them, so each must be set again during this scene.
	/// </summary>
	public void brush(){
		if (GameManager.Instance.dust1_2 && GameManager.Instance.dust3 && GameManager.Instance.dust4 && GameManager.Instance.leaf1 && GameManager.Instance.leaf2 && GameManager.Instance.leaf3 && GameManager.Instance.leaf4) {
			GameObject.Find ("great").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("taskparticles").GetComponent<ParticleSystem> ().Play ();
			Destroy (GameObject.Find ("brush").GetComponent<Drag> ());
			// The brush exits farther left, to -6.48, than the other tools. Its completion calls
			// action, which with count 4 clears away the first button set.
			iTween.MoveTo(GameObject.Find("brush"),iTween.Hash("x",-6.48f,"y",0.3677339f,"time",1.5f,"Easetype",iTween.EaseType.easeInBack,"oncomplete","action","oncompletetarget",gameObject));
		}
	}

	/// <summary>
	/// Starts step 6, so count jumps from 5 to 6. The box slides in first, and its arrival calls
	/// go, which only then brings in the tweezer.
	/// </summary>
	void tweezer_button(){
		count = 6;
		iTween.Stop (GameObject.Find ("tweezer_button"));
		Destroy (GameObject.Find ("tweezer_button").GetComponent<ScaleBtnEffect> ());
		Destroy (GameObject.Find ("tweezer_button").GetComponent<tk2dButton> ());
		iTween.MoveTo(GameObject.Find("box"),iTween.Hash("x",-3.480505f,"y",-1.34f,"time",1f,"Easetype",iTween.EaseType.linear,"oncomplete","go","oncompletetarget",gameObject));
	}

	/// <summary>
	/// Second stage of the tweezer entry. Its arrival calls drag with count 6, which attaches Drag
	/// to the tweezer and gives only throne_1 a collider, so the thorns are picked in order.
	/// </summary>
	void go(){
		iTween.MoveTo(GameObject.Find("tweezer"),iTween.Hash("x",1.740429f,"y",0.3762698f,"time",1.5f,"Easetype",iTween.EaseType.easeInOutBack,"oncomplete","drag","oncompletetarget",gameObject));
		StartCoroutine (sound2 ());
	}

	/// <summary>
	/// Picks up thorn 1. It sets the flag, shows indication5 and reparents the thorn under the
	/// tweezer so the thorn follows it. The 0.1 s local tween snaps the thorn to (-0.319, 1.126) in
	/// tweezer space.
	/// </summary>
	public void throne_1(){
		GameManager.Instance.throne_1 = true;
		GameObject.Find ("indication5").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		GameObject.Find ("throne_1").GetComponent<tk2dSprite>().transform.parent = GameObject.Find ("tweezer").transform;
		iTween.MoveTo(GameObject.Find("throne_1"),iTween.Hash("x",-0.3193328f,"y",1.126021f,"time",0.1f,"islocal",true,"easeType",iTween.EaseType.linear));
		GameObject.Find ("coll").GetComponent<BoxCollider2D> ().enabled = true;
	}

	/// <summary>
	/// Same as throne_1 for thorn 2, except that it clears throne_1 first. After each pickup, only
	/// the latest thorn's flag is true, which is how box tells which thorn was dropped. throne_3 to
	/// throne_7 follow the same pattern.
	/// </summary>
	public void throne_2(){
		GameManager.Instance.throne_1 = false;
		GameManager.Instance.throne_2 = true;
		GameObject.Find ("indication5").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		GameObject.Find ("throne_2").GetComponent<tk2dSprite>().transform.parent = GameObject.Find ("tweezer").transform;
		iTween.MoveTo(GameObject.Find("throne_2"),iTween.Hash("x",-0.3193328f,"y",1.126021f,"time",0.1f,"islocal",true,"easeType",iTween.EaseType.linear));
		GameObject.Find ("coll").GetComponent<BoxCollider2D> ().enabled = true;
	}

	public void throne_3(){
		GameManager.Instance.throne_2 = false;
		GameManager.Instance.throne_3 = true;
		GameObject.Find ("indication5").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		GameObject.Find ("throne_3").GetComponent<tk2dSprite>().transform.parent = GameObject.Find ("tweezer").transform;
		iTween.MoveTo(GameObject.Find("throne_3"),iTween.Hash("x",-0.3193328f,"y",1.126021f,"time",0.1f,"islocal",true,"easeType",iTween.EaseType.linear));
		GameObject.Find ("coll").GetComponent<BoxCollider2D> ().enabled = true;
	}

	public void throne_4(){
		GameManager.Instance.throne_3 = false;
		GameManager.Instance.throne_4 = true;
		GameObject.Find ("indication5").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		GameObject.Find ("throne_4").GetComponent<tk2dSprite>().transform.parent = GameObject.Find ("tweezer").transform;
		iTween.MoveTo(GameObject.Find("throne_4"),iTween.Hash("x",-0.3193328f,"y",1.126021f,"time",0.1f,"islocal",true,"easeType",iTween.EaseType.linear));
		GameObject.Find ("coll").GetComponent<BoxCollider2D> ().enabled = true;
	}

	public void throne_5(){
		GameManager.Instance.throne_4 = false;
		GameManager.Instance.throne_5 = true;
		GameObject.Find ("indication5").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		GameObject.Find ("throne_5").GetComponent<tk2dSprite>().transform.parent = GameObject.Find ("tweezer").transform;
		iTween.MoveTo(GameObject.Find("throne_5"),iTween.Hash("x",-0.3193328f,"y",1.126021f,"time",0.1f,"islocal",true,"easeType",iTween.EaseType.linear));
		GameObject.Find ("coll").GetComponent<BoxCollider2D> ().enabled = true;
	}

	public void throne_6(){
		GameManager.Instance.throne_5 = false;
		GameManager.Instance.throne_6 = true;
		GameObject.Find ("indication5").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		GameObject.Find ("throne_6").GetComponent<tk2dSprite>().transform.parent = GameObject.Find ("tweezer").transform;
		iTween.MoveTo(GameObject.Find("throne_6"),iTween.Hash("x",-0.3193328f,"y",1.126021f,"time",0.1f,"islocal",true,"easeType",iTween.EaseType.linear));
		GameObject.Find ("coll").GetComponent<BoxCollider2D> ().enabled = true;
	}

	public void throne_7(){
		GameManager.Instance.throne_6 = false;
		GameManager.Instance.throne_7 = true;
		GameObject.Find ("indication5").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		GameObject.Find ("throne_7").GetComponent<tk2dSprite>().transform.parent = GameObject.Find ("tweezer").transform;
		iTween.MoveTo(GameObject.Find("throne_7"),iTween.Hash("x",-0.3193328f,"y",1.126021f,"time",0.1f,"islocal",true,"easeType",iTween.EaseType.linear));
		GameObject.Find ("coll").GetComponent<BoxCollider2D> ().enabled = true;
	}

	/// <summary>
	/// Handles a drop at the box. After each pickup only one throne flag is true, so one branch
	/// runs. In that branch the tweezer returns to the work spot, its arrival calls drag with count
	/// 7 to reattach Drag, and the next thorn gets a collider. Example: after throne_3 only
	/// throne_3 is true, so throne_4 becomes pickable.
	/// </summary>
	public void box(){
		// Setting count to 7 before the tweens routes the tweezer's arrival to drag's count 7
		// branch, and later routes the door's exit to action's basket branch.
		count = 7;
		if (GameManager.Instance.throne_1) {
			GameObject.Find ("indication5").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0);
			iTween.MoveTo(GameObject.Find("tweezer"),iTween.Hash("x",-3.677338f,"y",0.3677339f,"time",1f,"Easetype",iTween.EaseType.easeInOutBack,"oncomplete","drag","oncompletetarget",gameObject));
			GameObject.Find ("throne_2").AddComponent<BoxCollider2D>();
		}
		if (GameManager.Instance.throne_2) {
			GameObject.Find ("indication5").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0);
			iTween.MoveTo(GameObject.Find("tweezer"),iTween.Hash("x",-3.677338f,"y",0.3677339f,"time",1f,"Easetype",iTween.EaseType.easeInOutBack,"oncomplete","drag","oncompletetarget",gameObject));
			GameObject.Find ("throne_3").AddComponent<BoxCollider2D>();
		}
		if (GameManager.Instance.throne_3) {
			GameObject.Find ("indication5").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0);
			iTween.MoveTo(GameObject.Find("tweezer"),iTween.Hash("x",-3.677338f,"y",0.3677339f,"time",1f,"Easetype",iTween.EaseType.easeInOutBack,"oncomplete","drag","oncompletetarget",gameObject));
			GameObject.Find ("throne_4").AddComponent<BoxCollider2D>();
		}
		if (GameManager.Instance.throne_4) {
			GameObject.Find ("indication5").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0);
			iTween.MoveTo(GameObject.Find("tweezer"),iTween.Hash("x",-3.677338f,"y",0.3677339f,"time",1f,"Easetype",iTween.EaseType.easeInOutBack,"oncomplete","drag","oncompletetarget",gameObject));
			GameObject.Find ("throne_5").AddComponent<BoxCollider2D>();
		}
		if (GameManager.Instance.throne_5) {
			GameObject.Find ("indication5").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0);
			iTween.MoveTo(GameObject.Find("tweezer"),iTween.Hash("x",-3.677338f,"y",0.3677339f,"time",1f,"Easetype",iTween.EaseType.easeInOutBack,"oncomplete","drag","oncompletetarget",gameObject));
			GameObject.Find ("throne_6").AddComponent<BoxCollider2D>();
		}
		if (GameManager.Instance.throne_6) {
			GameObject.Find ("indication5").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0);
			iTween.MoveTo(GameObject.Find("tweezer"),iTween.Hash("x",-3.677338f,"y",0.3677339f,"time",1f,"Easetype",iTween.EaseType.easeInOutBack,"oncomplete","drag","oncompletetarget",gameObject));
			GameObject.Find ("throne_7").AddComponent<BoxCollider2D>();
		}
		// The seventh thorn ends the stage. The tweezer leaves over 1.5 s, and the box's exit is
		// delayed 1.5 s so it starts once the tweezer is gone; the box's completion calls
		// door_action.
		if (GameManager.Instance.throne_7) {
			GameObject.Find ("great").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("taskparticles").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("indication5").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0);
			iTween.MoveTo(GameObject.Find("tweezer"),iTween.Hash("x",-6.28284f,"y",0.4953092f,"time",1.5f,"Easetype",iTween.EaseType.easeInBack));
			iTween.MoveTo(GameObject.Find("box"),iTween.Hash("x",-6.41f,"y",-1.34f,"delay",1.5f,"time",1f,"Easetype",iTween.EaseType.linear,"oncomplete","door_action","oncompletetarget",gameObject));
		}
	}

	/// <summary>
	/// Makes the door the next target by adding Drag and ScaleBtnEffect to it at runtime and
	/// showing indication7.
	/// </summary>
	void door_action(){
		GameObject.Find ("indication7").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		GameObject.Find ("door").AddComponent<Drag>();
		GameObject.Find ("door").AddComponent<ScaleBtnEffect>();
	}

	/// <summary>
	/// Completes the door task. The door's 2 s exit calls action with count still 7, which brings
	/// in the basket.
	/// </summary>
	public void door(){
		GameObject.Find ("indication6").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0);
		Destroy (GameObject.Find ("door").GetComponent<Drag>());
		iTween.MoveTo(GameObject.Find("door"),iTween.Hash("x",-6.56f,"y",-0.8172184f,"time",2f,"Easetype",iTween.EaseType.linear,"oncomplete","action","oncompletetarget",gameObject));
		GameObject.Find ("great").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("taskparticles").GetComponent<ParticleSystem> ().Play ();
	}

	/// <summary>
	/// Timeline from glue(): drops start at 0.5 s and stop at 6.5 s, and the success cue plays at
	/// 7.5 s. The glue's 1.5 s exit ends at 9 s by calling action with count 3, which enables the
	/// brush button.
	/// </summary>
	IEnumerator wait(){
		if (count == 3) {
			yield return new WaitForSeconds (0.5f);
			GameObject.Find ("glue_particles").GetComponent<Renderer> ().sortingOrder = 19;
			GameObject.Find ("glue_particles").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("drop_sound").GetComponent<AudioSource> ().Play ();
			// crack runs alongside, fading crack3 while the drops fall.
			StartCoroutine (crack ());
			yield return new WaitForSeconds (6);
			GameObject.Find ("glue_particles").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("drop_sound").GetComponent<AudioSource> ().Stop ();
			yield return new WaitForSeconds (1);
			GameObject.Find ("great").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("taskparticles").GetComponent<ParticleSystem> ().Play ();
			iTween.MoveTo(GameObject.Find("glue"),iTween.Hash("x",-6.28f,"y",0.11f,"time",1.5f,"Easetype",iTween.EaseType.easeInBack,"oncomplete","action","oncompletetarget",gameObject));
		}
	}

	/// <summary>
	/// Lowers crack3's alpha by 0.003 per pass and then starts itself again, waiting at least one
	/// frame each time. From alpha 1 it takes about 334 passes to reach 0, which at 60 frames per
	/// second is about 5.6 s.
	/// </summary>
	IEnumerator crack(){
		yield return new WaitForSeconds (0.01f);
		GameObject.Find ("crack3").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("crack3").GetComponent<tk2dSprite> ().color.a - 0.003f);
		StartCoroutine (crack ());
	}


	/// <summary>
	/// Plays the bell 0.5 s after a tool's entry begins.
	/// </summary>
	IEnumerator sound2(){
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("bell").GetComponent<AudioSource> ().Play ();
	}

	/// <summary>
	/// Called by tween completions to advance the sequence based on count. Each branch enables the
	/// next button through tk2dButton.enabled and adds a ScaleBtnEffect. Count 6 has no branch
	/// here, because that stage ends through box.
	/// </summary>
	void action(){
		if (count == 0) {
			GameObject.Find ("cutter_button").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("cutter_button").AddComponent<ScaleBtnEffect> ();
		}
		if (count == 1) {
			GameObject.Find ("webremover_button").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("webremover_button").AddComponent<ScaleBtnEffect> ();
		}
		if (count == 2) {
			GameObject.Find ("glue_button").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("glue_button").AddComponent<ScaleBtnEffect> ();
		}
		if (count == 3) {
			GameObject.Find ("brush_button").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("brush_button").AddComponent<ScaleBtnEffect> ();
		}
		// After step 4, all four first-set buttons scale to zero over 1.5 s. Only brush_button's
		// tween calls next, so next runs once.
		if (count == 4) {
			StartCoroutine (sound3 ());
			iTween.ScaleTo(GameObject.Find("cutter_button"),iTween.Hash("x",0f,"y",0f,"time",1.5f,"Easetype",iTween.EaseType.easeInBounce));
			iTween.ScaleTo(GameObject.Find("webremover_button"),iTween.Hash("x",0f,"y",0f,"time",1.5f,"Easetype",iTween.EaseType.easeInBounce));
			iTween.ScaleTo(GameObject.Find("glue_button"),iTween.Hash("x",0f,"y",0f,"time",1.5f,"Easetype",iTween.EaseType.easeInBounce));
			iTween.ScaleTo(GameObject.Find("brush_button"),iTween.Hash("x",0f,"y",0f,"time",1.5f,"Easetype",iTween.EaseType.easeInBounce,"oncomplete","next","oncompletetarget",gameObject));
		}
		if (count == 5) {
			GameObject.Find ("tweezer_button").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("tweezer_button").AddComponent<ScaleBtnEffect> ();
		}
		// Count 7 arrives here through the door's exit. The basket slides in, and its arrival
		// calls eggs.
		if (count == 7) {
			iTween.MoveTo(GameObject.Find ("basket"), iTween.Hash ("x", -2.2f, "y", -1.356356f, "time", 1f, "Easetype", iTween.EaseType.linear, "oncomplete", "eggs", "oncompletetarget", gameObject));
		}
		// Count 8 comes from EGGS. This branch shows indication9 and enables the nest button, the
		// last one in this scene.
		if (count == 8) {
			GameObject.Find ("indication9").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1);
			GameObject.Find ("nest_button").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("nest_button").AddComponent<ScaleBtnEffect> ();
		}
	}

	/// <summary>
	/// Makes all three eggs draggable at once and shows indication8.
	/// </summary>
	void eggs(){
		GameObject.Find ("indication8").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		GameObject.Find ("egg1").AddComponent<Drag> ();
		GameObject.Find ("egg2").AddComponent<Drag> ();
		GameObject.Find ("egg3").AddComponent<Drag> ();
	}

	/// <summary>
	/// Sets count to 8 on every call, then finishes the egg task only when all three egg flags are
	/// true. The basket's exit calls action, which with count 8 enables the nest button.
	/// </summary>
	public void EGGS(){
		count = 8;
		if (GameManager.Instance.egg1 && GameManager.Instance.egg2 && GameManager.Instance.egg3) {
			GameObject.Find ("indication8").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0);
			GameObject.Find ("great").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("taskparticles").GetComponent<ParticleSystem> ().Play ();
			iTween.MoveTo (GameObject.Find ("basket"), iTween.Hash ("x", -5.97f, "y", -1.356356f, "time", 1f, "Easetype", iTween.EaseType.linear, "oncomplete", "action", "oncompletetarget", gameObject));
		}
	}

	/// <summary>
	/// Plays the scaled clip 0.5 s into the button scale-down.
	/// </summary>
	IEnumerator sound3(){
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("scaled").GetComponent<AudioSource> ().Play ();
	}

	/// <summary>
	/// Brings in the second button set into the same slots and with the same staggered timing as
	/// Start. Count is set to 5 first, so when the hammer button arrives at about 3 s, action
	/// enables the tweezer button.
	/// </summary>
	void next(){
		count = 5;
		StartCoroutine (sound1());
		iTween.MoveTo(GameObject.Find("tweezer_button"),iTween.Hash("x",4.19446f,"y",2.34053f,"time",1.5f,"Easetype",iTween.EaseType.easeInOutBack));
		iTween.MoveTo(GameObject.Find("door_button"),iTween.Hash("x",4.19446f,"y",1.05f,"delay",0.5,"time",1.5f,"Easetype",iTween.EaseType.easeInOutBack));
		iTween.MoveTo(GameObject.Find("nail_button"),iTween.Hash("x",4.19446f,"y",-0.264f,"delay",1,"time",1.5f,"Easetype",iTween.EaseType.easeInOutBack));
		iTween.MoveTo(GameObject.Find("hammer_button"),iTween.Hash("x",4.19446f,"y",-1.56f,"delay",1.5,"time",1.5f,"Easetype",iTween.EaseType.easeInOutBack,"oncomplete","action","oncompletetarget",gameObject));
	}

	/// <summary>
	/// Final step. It hides indication9, makes the press one-shot as with the tool buttons, then
	/// loads the scene at build index 3.
	/// </summary>
	void nest_button(){
		count = 9;
		GameObject.Find ("indication9").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0);
		iTween.Stop (GameObject.Find ("nest_button"));
		Destroy (GameObject.Find ("nest_button").GetComponent<ScaleBtnEffect> ());
		Destroy (GameObject.Find ("nest_button").GetComponent<tk2dButton> ());
		Application.LoadLevel (3);
	}

	/// <summary>
	/// Called when a tool's entry tween finishes. It attaches Drag to the tool for the current
	/// count and shows that step's hints. Count 7 only reattaches Drag to the tweezer after box
	/// sends it back for the next thorn.
	/// </summary>
	void drag(){
		if (count == 1) {
			GameObject.Find ("cutter").AddComponent<Drag> ();
			GameObject.Find ("indication1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1);
		}
		if (count == 2) {
			GameObject.Find ("webremover").AddComponent<Drag> ();
			GameObject.Find ("indication2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1);
		}
		if (count == 3) {
			GameObject.Find ("glue").AddComponent<Drag> ();
			GameObject.Find ("indication2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1);
		}
		if (count == 4) {
			GameObject.Find ("brush").AddComponent<Drag> ();
			GameObject.Find ("indication1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1);
			GameObject.Find ("indication3").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1);
			GameObject.Find ("indication4").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1);
			GameObject.Find ("leaf1").GetComponent<BoxCollider2D> ().enabled = true;
			GameObject.Find ("leaf2").GetComponent<BoxCollider2D> ().enabled = true;
			GameObject.Find ("leaf3").GetComponent<BoxCollider2D> ().enabled = true;
			GameObject.Find ("leaf4").GetComponent<BoxCollider2D> ().enabled = true;
		}
		if (count == 6) {
			GameObject.Find ("tweezer").AddComponent<Drag> ();
			GameObject.Find ("throne_1").AddComponent<BoxCollider2D>();
			GameObject.Find ("indication10").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1);
		}
		if (count == 7) {
			GameObject.Find ("tweezer").AddComponent<Drag> ();
		}
	}
	/// <summary>
	/// Loads the scene at build index 1, whatever the current count.
	/// </summary>
	void back_button(){
		Application.LoadLevel (1);
	}
	// Update is called once per frame
	void Update () {
	}
}
