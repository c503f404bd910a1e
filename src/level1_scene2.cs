/*
 * Runs one repair level as a chain of stages: cutter, web remover, tweezer, four planks, nails,
 * spray, brush, and finally a new nest, after which the next button appears. Two fields drive the
 * chain: count holds the current stage and wood holds the plank step. Flags on the shared
 * GameManager.Instance record thorns, nest and webs; the stage methods here read them and reset
 * them. Each stage follows one loop: a tool tweens in, and its iTween oncomplete calls drag, which
 * attaches a Drag component and shows a hint sprite. A public method reached from outside this
 * class then ends the task, removes Drag and tweens the tool out, and that tween's oncomplete
 * calls action, which reads count and wood to open the next stage.
 */
using UnityEngine;
using System.Collections;

public class level1_scene2 : MonoBehaviour {
	
	/// <summary>
	/// Current stage. Start sets 0, the tool button handlers set 1, 2 and 3, box sets 4, wood1 sets
	/// 5, nail_button 6, Insect 7, brush 8 and new_nest 9. action and drag branch on it. action has
	/// no count 3 or 5 branch, so those stages move on through go, box and the wood callbacks
	/// instead.
	/// </summary>
	private int count;
	/// <summary>
	/// Plank step, kept apart from count. Start sets 10, which matches no branch in action or drag,
	/// so plank logic stays idle until action's count 4 branch sets 0. wood1 to wood4 then set 1 to
	/// 4, and action sets 5 after the fourth plank.
	/// </summary>
	private int wood;
	/// <summary>
	/// Public, but Start overwrites it with the scene object found by name.
	/// </summary>
	public GameObject nails;
	/// <summary>
	/// Number of Insect calls so far; the spray stage ends when it reaches 5.
	/// </summary>
	private int insect;
	
	void Start () {

		ShowAds.Instance.ShowUnityAd ();

		// Higher sorting order draws on top: task particles at 100 sit above the scene sprites,
		// cutting particles at 19.
		GameObject.Find("taskparticles").GetComponent<Renderer>().sortingOrder = 100;
		GameObject.Find("cutting_particles").GetComponent<Renderer>().sortingOrder = 19;
		
		count =0;
		wood = 10;
		insect = 0;
		// Cached before being deactivated because GameObject.Find only returns active objects;
		// nail_button uses this reference to show the nails again.
		nails = GameObject.Find("nails");
		nails.SetActive (false);
		// Every flag that thorn, web and box test is cleared here, so those checks start from
		// false in this scene.
		GameManager.Instance.throne_1 = false;
		GameManager.Instance.throne_2 = false;
		GameManager.Instance.throne_3 = false;
		GameManager.Instance.throne_4 = false;
		GameManager.Instance.throne_5 = false;
		GameManager.Instance.throne_6 = false;
		GameManager.Instance.throne_7 = false;
		GameManager.Instance.throne_8 = false;
		GameManager.Instance.throne_9 = false;
		GameManager.Instance.nest = false;
		GameManager.Instance.web1 = false;
		GameManager.Instance.web2 = false;

		// The next button is hidden with alpha 0 and made unclickable; new_nest1 reverses both at
		// the end of the level.
		GameObject.Find ("next_button").GetComponent<tk2dSprite> ().color = new Color(1,1,1,0);
		GameObject.Find ("next_button").GetComponent<tk2dButton> ().enabled = false;

		// All four tool buttons start disabled; action enables them one at a time. The nest
		// collider stays off until box handles throne_9.
		GameObject.Find ("cutter_button").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("webremover_button").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("tweezer_button").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("nail_button").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("nest").GetComponent<BoxCollider2D> ().enabled = false;

		// Sprites are hidden with alpha 0 instead of SetActive(false), so later GameObject.Find
		// calls can still reach them.
		GameObject.Find ("indication1").GetComponent<tk2dSprite> ().color = new Color(1,1,1,0);
		GameObject.Find ("indication2").GetComponent<tk2dSprite> ().color = new Color(1,1,1,0);
		GameObject.Find ("indication3").GetComponent<tk2dSprite> ().color = new Color(1,1,1,0);
		GameObject.Find ("indication2_1").GetComponent<tk2dSprite> ().color = new Color(1,1,1,0);
		GameObject.Find ("indication4").GetComponent<tk2dSprite> ().color = new Color(1,1,1,0);
		GameObject.Find ("indication4_1").GetComponent<tk2dSprite> ().color = new Color(1,1,1,0);
		GameObject.Find ("indication4_2").GetComponent<tk2dSprite> ().color = new Color(1,1,1,0);
		GameObject.Find ("indication4_3").GetComponent<tk2dSprite> ().color = new Color(1,1,1,0);
		GameObject.Find ("indication5").GetComponent<tk2dSprite> ().color = new Color(1,1,1,0);
		GameObject.Find ("throne_1_box").GetComponent<tk2dSprite> ().color = new Color(1,1,1,0);
		GameObject.Find ("throne_2_box").GetComponent<tk2dSprite> ().color = new Color(1,1,1,0);
		GameObject.Find ("throne_3_box").GetComponent<tk2dSprite> ().color = new Color(1,1,1,0);
		GameObject.Find ("throne_4_box").GetComponent<tk2dSprite> ().color = new Color(1,1,1,0);
		GameObject.Find ("throne_5_box").GetComponent<tk2dSprite> ().color = new Color(1,1,1,0);
		GameObject.Find ("throne_6_box").GetComponent<tk2dSprite> ().color = new Color(1,1,1,0);
		GameObject.Find ("throne_7_box").GetComponent<tk2dSprite> ().color = new Color(1,1,1,0);
		GameObject.Find ("throne_8_box").GetComponent<tk2dSprite> ().color = new Color(1,1,1,0);
		GameObject.Find ("throne_9_box").GetComponent<tk2dSprite> ().color = new Color(1,1,1,0);
		GameObject.Find ("nest_box").GetComponent<tk2dSprite> ().color = new Color(1,1,1,0);
		GameObject.Find ("wood_onwall1").GetComponent<tk2dSprite> ().color = new Color(1,1,1,0);
		GameObject.Find ("wood_onwall2").GetComponent<tk2dSprite> ().color = new Color(1,1,1,0);
		GameObject.Find ("wood_onwall3").GetComponent<tk2dSprite> ().color = new Color(1,1,1,0);
		GameObject.Find ("wood_onwall4").GetComponent<tk2dSprite> ().color = new Color(1,1,1,0);
		GameObject.Find ("new_nest1").GetComponent<tk2dSprite> ().color = new Color(1,1,1,0);

		// sound1 plays a bounce as each of the four buttons below arrives.
		StartCoroutine (sound1 ());

		// The buttons slide in local coordinates with delays of 0, 0.5, 1 and 1.5 s, each taking
		// 1.5 s. Only the last tween has an oncomplete: at 3 s it calls action with count 0, which
		// enables the cutter button.
		iTween.MoveTo (GameObject.Find ("cutter_button"), iTween.Hash ("x", -3.565787f, "y", 3.083876f, "time", 1.5f, "islocal", true, "Easetype", iTween.EaseType.easeInOutBack));
		iTween.MoveTo (GameObject.Find ("webremover_button"), iTween.Hash ("x", -3.565787f,"y",1.793345f,"delay",0.5,"time",1.5f,"islocal",true,"Easetype",iTween.EaseType.easeInOutBack));
		iTween.MoveTo (GameObject.Find ("tweezer_button"), iTween.Hash ("x", -3.565787f,"y",0.4793454f,"delay",1,"time",1.5f,"islocal",true,"Easetype",iTween.EaseType.easeInOutBack));
		iTween.MoveTo (GameObject.Find ("nail_button"), iTween.Hash ("x", -3.565787f,"y",-0.8166546f,"delay",1.5,"time",1.5f,"islocal",true,"Easetype",iTween.EaseType.easeInOutBack,"oncomplete","action","oncompletetarget",this.gameObject));
	}

	/// <summary>
	/// Plays "boun" at 0.5, 1.25, 1.9 and 2.5 s after Start (0.5, then +0.75, +0.65, +0.6).
	/// </summary>
	IEnumerator sound1()
	{
		yield return new WaitForSeconds(0.5f);
		GameObject.Find ("boun").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds(0.75f);
		GameObject.Find ("boun").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds(0.65f);
		GameObject.Find ("boun").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds(0.6f);
		GameObject.Find ("boun").GetComponent<AudioSource> ().Play ();
	}

	/// <summary>
	/// Stage 1. count is set before the tween so that drag, run when the cutter arrives, takes its
	/// count 1 branch. Removing the button's tk2dButton and ScaleBtnEffect keeps it from being
	/// pressed a second time.
	/// </summary>
	void cutter_button()
	{
		count = 1;
		iTween.Stop (GameObject.Find ("cutter_button"));
		Destroy (GameObject.Find ("cutter_button").GetComponent<ScaleBtnEffect> ());
		Destroy (GameObject.Find ("cutter_button").GetComponent<tk2dButton> ());
		iTween.MoveTo (GameObject.Find ("cutter"), iTween.Hash ("x", 1.38f, "y", 0.4f, "time", 1.5f, "Easetype", iTween.EaseType.easeInOutBack, "oncomplete", "drag", "oncompletetarget", this.gameObject));
		StartCoroutine (sound2());
	}

	/// <summary>
	/// Does nothing until all nine thorn flags are true. It clears them because the tweezer stage
	/// reuses the same flags as a one-at-a-time sequence. The cutter leaves with oncomplete action
	/// while count is still 1, which enables the web remover button.
	/// </summary>
	public void thorn()
	{
		if(GameManager.Instance.throne_1 && GameManager.Instance.throne_2 && GameManager.Instance.throne_3 && GameManager.Instance.throne_4 && GameManager.Instance.throne_5 && GameManager.Instance.throne_6 && GameManager.Instance.throne_7 && GameManager.Instance.throne_8 && GameManager.Instance.throne_9)
		{
			GameManager.Instance.throne_1 = false;
			GameManager.Instance.throne_2 = false;
			GameManager.Instance.throne_3 = false;
			GameManager.Instance.throne_4 = false;
			GameManager.Instance.throne_5 = false;
			GameManager.Instance.throne_6 = false;
			GameManager.Instance.throne_7 = false;
			GameManager.Instance.throne_8 = false;
			GameManager.Instance.throne_9 = false;
			GameObject.Find ("cutting_particles").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("indication1").GetComponent<tk2dSprite> ().color = new Color(1,1,1,0f);
			GameObject.Find ("cutting").GetComponent<AudioSource> ().Stop ();
			GameObject.Find ("cutter").GetComponent<tk2dSpriteAnimator> ().Stop ();
			GameObject.Find ("great").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("taskparticles").GetComponent<ParticleSystem> ().Play ();
			Destroy (GameObject.Find ("cutter").GetComponent<Drag> ());
			iTween.MoveTo (GameObject.Find ("cutter"), iTween.Hash ("x", 5.85f, "y", 0.4f, "time", 1.5f, "Easetype", iTween.EaseType.easeInBack, "oncomplete", "action", "oncompletetarget", this.gameObject));
		}
	}

	/// <summary>
	/// Stage 2, the same pattern as cutter_button; drag's count 2 branch shows two hint sprites.
	/// </summary>
	void webremover_button()
	{
		count = 2;
		iTween.Stop (GameObject.Find ("webremover_button"));
		Destroy (GameObject.Find ("webremover_button").GetComponent<ScaleBtnEffect> ());
		Destroy (GameObject.Find ("webremover_button").GetComponent<tk2dButton> ());
		iTween.MoveTo (GameObject.Find ("webremover"), iTween.Hash ("x", 1.23f, "y", 0.4f, "time", 1.5f, "Easetype", iTween.EaseType.easeInOutBack, "oncomplete", "drag", "oncompletetarget", this.gameObject));
		StartCoroutine (sound2());
	}

	/// <summary>
	/// Completes only when web1 and web2 are both true. The exit tween calls action with count 2,
	/// which enables the tweezer button. The web flags are not cleared here.
	/// </summary>
	public void web()
	{
		if(GameManager.Instance.web1 && GameManager.Instance.web2)
		{
			GameObject.Find ("great").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("taskparticles").GetComponent<ParticleSystem> ().Play ();
			Destroy (GameObject.Find ("webremover").GetComponent<Drag> ());
			iTween.MoveTo (GameObject.Find ("webremover"), iTween.Hash ("x", 5.85f, "y", 0.4f, "time", 1.5f, "Easetype", iTween.EaseType.easeInBack, "oncomplete", "action", "oncompletetarget", this.gameObject));
		}
	}
	/// <summary>
	/// Stage 3 brings the box in first; go runs when it arrives and then brings the tweezer.
	/// </summary>
	void tweezer_button()
	{
		count = 3;
		iTween.Stop (GameObject.Find ("tweezer_button"));
		Destroy (GameObject.Find ("tweezer_button").GetComponent<ScaleBtnEffect> ());
		Destroy (GameObject.Find ("tweezer_button").GetComponent<tk2dButton> ());
		iTween.MoveTo (GameObject.Find ("box"), iTween.Hash ("x", 3.36f, "y", -1.35f, "time", 1f, "Easetype", iTween.EaseType.linear, "oncomplete", "go", "oncompletetarget", this.gameObject));
	}
	/// <summary>
	/// When the tweezer arrives, drag's count 3 branch makes it draggable and gives only throne_1 a
	/// collider, so the thorns must be picked in order.
	/// </summary>
	void go()
	{
		iTween.MoveTo (GameObject.Find ("tweezer"), iTween.Hash ("x", 2.8f, "y", 1.8f, "time", 1.5f, "Easetype", iTween.EaseType.easeInOutBack, "oncomplete", "drag", "oncompletetarget", this.gameObject));
		StartCoroutine (sound2());
	}

	/// <summary>
	/// Each throne_N method marks thorn N as held, parents it to the tweezer and tweens it over 0.1
	/// s to a fixed local offset so it moves with the tweezer. It also shows indication3 and
	/// enables the coll collider.
	/// </summary>
	public void throne_1()
	{
		GameManager.Instance.throne_1 = true;
		GameObject.Find ("indication3").GetComponent<tk2dSprite> ().color = new Color(1,1,1,1);
		GameObject.Find ("throne_1").GetComponent<tk2dSprite> ().transform.parent = GameObject.Find ("tweezer").transform;
		iTween.MoveTo (GameObject.Find ("throne_1"), iTween.Hash ("x", -0.3193328f, "y", 1.126021f, "time", 0.1f, "islocal", true, "easeType", iTween.EaseType.linear));
		GameObject.Find ("coll").GetComponent<BoxCollider2D> ().enabled = true;
	}
	/// <summary>
	/// Clears the previous thorn's flag, so when box runs only the latest thorn's flag is true and
	/// only its branch fires.
	/// </summary>
	public void throne_2()
	{	
		GameManager.Instance.throne_1 = false;
		GameManager.Instance.throne_2 = true;
		GameObject.Find ("indication3").GetComponent<tk2dSprite> ().color = new Color(1,1,1,1);
		GameObject.Find ("throne_2").GetComponent<tk2dSprite> ().transform.parent = GameObject.Find ("tweezer").transform;
		iTween.MoveTo (GameObject.Find ("throne_2"), iTween.Hash ("x", -0.3193328f, "y", 1.126021f, "time", 0.1f, "islocal", true, "easeType", iTween.EaseType.linear));
		GameObject.Find ("coll").GetComponent<BoxCollider2D> ().enabled = true;
	}
	public void throne_3()
	{
		GameManager.Instance.throne_2 = false;
		GameManager.Instance.throne_3 = true;
		GameObject.Find ("indication3").GetComponent<tk2dSprite> ().color = new Color(1,1,1,1);
		GameObject.Find ("throne_3").GetComponent<tk2dSprite> ().transform.parent = GameObject.Find ("tweezer").transform;
		iTween.MoveTo (GameObject.Find ("throne_3"), iTween.Hash ("x", -0.3193328f, "y", 1.126021f, "time", 0.1f, "islocal", true, "easeType", iTween.EaseType.linear));
		GameObject.Find ("coll").GetComponent<BoxCollider2D> ().enabled = true;
	}
	public void throne_4()
	{
		GameManager.Instance.throne_3 = false;
		GameManager.Instance.throne_4 = true;
		GameObject.Find ("indication3").GetComponent<tk2dSprite> ().color = new Color(1,1,1,1);
		GameObject.Find ("throne_4").GetComponent<tk2dSprite> ().transform.parent = GameObject.Find ("tweezer").transform;
		iTween.MoveTo (GameObject.Find ("throne_4"), iTween.Hash ("x", -0.3193328f, "y", 1.126021f, "time", 0.1f, "islocal", true, "easeType", iTween.EaseType.linear));
		GameObject.Find ("coll").GetComponent<BoxCollider2D> ().enabled = true;
	}
	public void throne_5()
	{
		GameManager.Instance.throne_4 = false;
		GameManager.Instance.throne_5 = true;
		GameObject.Find ("indication3").GetComponent<tk2dSprite> ().color = new Color(1,1,1,1);
		GameObject.Find ("throne_5").GetComponent<tk2dSprite> ().transform.parent = GameObject.Find ("tweezer").transform;
		iTween.MoveTo (GameObject.Find ("throne_5"), iTween.Hash ("x", -0.3193328f, "y", 1.126021f, "time", 0.1f, "islocal", true, "easeType", iTween.EaseType.linear));
		GameObject.Find ("coll").GetComponent<BoxCollider2D> ().enabled = true;
	}
	public void throne_6()
	{
		GameManager.Instance.throne_5 = false;
		GameManager.Instance.throne_6 = true;
		GameObject.Find ("indication3").GetComponent<tk2dSprite> ().color = new Color(1,1,1,1);
		GameObject.Find ("throne_6").GetComponent<tk2dSprite> ().transform.parent = GameObject.Find ("tweezer").transform;
		iTween.MoveTo (GameObject.Find ("throne_6"), iTween.Hash ("x", -0.3193328f, "y", 1.126021f, "time", 0.1f, "islocal", true, "easeType", iTween.EaseType.linear));
		GameObject.Find ("coll").GetComponent<BoxCollider2D> ().enabled = true;
	}
	public void throne_7()
	{
		GameManager.Instance.throne_6 = false;
		GameManager.Instance.throne_7 = true;
		GameObject.Find ("indication3").GetComponent<tk2dSprite> ().color = new Color(1,1,1,1);
		GameObject.Find ("throne_7").GetComponent<tk2dSprite> ().transform.parent = GameObject.Find ("tweezer").transform;
		iTween.MoveTo (GameObject.Find ("throne_7"), iTween.Hash ("x", -0.3193328f, "y", 1.126021f, "time", 0.1f, "islocal", true, "easeType", iTween.EaseType.linear));
		GameObject.Find ("coll").GetComponent<BoxCollider2D> ().enabled = true;
	}
	public void throne_8()
	{
		GameManager.Instance.throne_7 = false;
		GameManager.Instance.throne_8 = true;
		GameObject.Find ("indication3").GetComponent<tk2dSprite> ().color = new Color(1,1,1,1);
		GameObject.Find ("throne_8").GetComponent<tk2dSprite> ().transform.parent = GameObject.Find ("tweezer").transform;
		iTween.MoveTo (GameObject.Find ("throne_8"), iTween.Hash ("x", -0.3193328f, "y", 1.126021f, "time", 0.1f, "islocal", true, "easeType", iTween.EaseType.linear));
		GameObject.Find ("coll").GetComponent<BoxCollider2D> ().enabled = true;
	}
	public void throne_9()
	{
		GameManager.Instance.throne_8 = false;
		GameManager.Instance.throne_9 = true;
		GameObject.Find ("indication3").GetComponent<tk2dSprite> ().color = new Color(1,1,1,1);
		GameObject.Find ("throne_9").GetComponent<tk2dSprite> ().transform.parent = GameObject.Find ("tweezer").transform;
		iTween.MoveTo (GameObject.Find ("throne_9"), iTween.Hash ("x", -0.3193328f, "y", 1.126021f, "time", 0.1f, "islocal", true, "easeType", iTween.EaseType.linear));
		GameObject.Find ("coll").GetComponent<BoxCollider2D> ().enabled = true;
	}
	/// <summary>
	/// The nest is the last item picked. It clears throne_9 and hides the indication5 hint that box
	/// showed.
	/// </summary>
	public void nest()
	{
		GameManager.Instance.throne_9 = false;
		GameManager.Instance.nest = true;
		GameObject.Find ("indication3").GetComponent<tk2dSprite> ().color = new Color(1,1,1,1);
		GameObject.Find ("indication5").GetComponent<tk2dSprite> ().color = new Color(1,1,1,0);
		GameObject.Find ("nest").GetComponent<tk2dSprite> ().transform.parent = GameObject.Find ("tweezer").transform;
		iTween.MoveTo (GameObject.Find ("nest"), iTween.Hash ("x", -0.3193328f, "y", 1.126021f, "time", 0.1f, "islocal", true, "easeType", iTween.EaseType.linear));
		GameObject.Find ("coll").GetComponent<BoxCollider2D> ().enabled = true;
	}
	/// <summary>
	/// Called when the tweezer drops an item in the box. count is set to 4 so the drag callbacks
	/// below take the count 4 branch instead of count 3, which would add a collider to throne_1
	/// again. Each branch is keyed to the item just dropped: the tweezer returns to (2.8, 1.8) and
	/// becomes draggable again, and the next thorn gets a collider. For example, after thorn 3 only
	/// throne_3 is true, so throne_4 becomes pickable.
	/// </summary>
	public void box()
	{
		count = 4;
		if(GameManager.Instance.throne_1) {
			GameObject.Find ("indication3").GetComponent<tk2dSprite> ().color = new Color(1,1,1,0f);
			iTween.MoveTo (GameObject.Find ("tweezer"), iTween.Hash ("x", 2.8f, "y", 1.8f, "time", 1f, "Easetype", iTween.EaseType.easeInOutBack, "oncomplete", "drag", "oncompletetarget", this.gameObject));
			GameObject.Find ("throne_2").AddComponent<BoxCollider2D> ();
		}
		if(GameManager.Instance.throne_2) {
			GameObject.Find ("indication3").GetComponent<tk2dSprite> ().color = new Color(1,1,1,0f);
			iTween.MoveTo (GameObject.Find ("tweezer"), iTween.Hash ("x", 2.8f, "y", 1.8f, "time", 1f, "Easetype", iTween.EaseType.easeInOutBack, "oncomplete", "drag", "oncompletetarget", this.gameObject)); 
			GameObject.Find ("throne_3").AddComponent<BoxCollider2D> ();
		}
		if(GameManager.Instance.throne_3) {
			GameObject.Find ("indication3").GetComponent<tk2dSprite> ().color = new Color(1,1,1,0f);
			iTween.MoveTo (GameObject.Find ("tweezer"), iTween.Hash("x",2.8f,"y",1.8f,"time",1f,"Easetype",iTween.EaseType.easeInOutBack,"oncomplete","drag","oncompletetarget",this.gameObject)); 
			GameObject.Find ("throne_4").AddComponent<BoxCollider2D> ();
		}
		if(GameManager.Instance.throne_4) {
			GameObject.Find ("indication3").GetComponent<tk2dSprite> ().color = new Color(1,1,1,0f);
			iTween.MoveTo (GameObject.Find ("tweezer"), iTween.Hash("x",2.8f,"y",1.8f,"time",1f,"Easetype",iTween.EaseType.easeInOutBack,"oncomplete","drag","oncompletetarget",this.gameObject)); 
			GameObject.Find ("throne_5").AddComponent<BoxCollider2D> ();
		}
		if(GameManager.Instance.throne_5) {
			GameObject.Find ("indication3").GetComponent<tk2dSprite> ().color = new Color(1,1,1,0f);
			iTween.MoveTo (GameObject.Find ("tweezer"), iTween.Hash("x",2.8f,"y",1.8f,"time",1f,"Easetype",iTween.EaseType.easeInOutBack,"oncomplete","drag","oncompletetarget",this.gameObject)); 
			GameObject.Find ("throne_6").AddComponent<BoxCollider2D> ();
		}
		if(GameManager.Instance.throne_6) {
			GameObject.Find ("indication3").GetComponent<tk2dSprite> ().color = new Color(1,1,1,0f);
			iTween.MoveTo (GameObject.Find ("tweezer"), iTween.Hash("x",2.8f,"y",1.8f,"time",1f,"Easetype",iTween.EaseType.easeInOutBack,"oncomplete","drag","oncompletetarget",this.gameObject)); 
			GameObject.Find ("throne_7").AddComponent<BoxCollider2D> ();
		}
		if(GameManager.Instance.throne_7) {
			GameObject.Find ("indication3").GetComponent<tk2dSprite> ().color = new Color(1,1,1,0f);
			iTween.MoveTo (GameObject.Find ("tweezer"), iTween.Hash("x",2.8f,"y",1.8f,"time",1f,"Easetype",iTween.EaseType.easeInOutBack,"oncomplete","drag","oncompletetarget",this.gameObject)); 
			GameObject.Find ("throne_8").AddComponent<BoxCollider2D> ();
		}
		if(GameManager.Instance.throne_8) {
			GameObject.Find ("indication3").GetComponent<tk2dSprite> ().color = new Color(1,1,1,0f);
			iTween.MoveTo (GameObject.Find ("tweezer"), iTween.Hash("x",2.8f,"y",1.8f,"time",1f,"Easetype",iTween.EaseType.easeInOutBack,"oncomplete","drag","oncompletetarget",this.gameObject)); 
			GameObject.Find ("throne_9").AddComponent<BoxCollider2D> ();
		}
		// After the ninth thorn, the nest is enabled and hinted instead of another thorn.
		if(GameManager.Instance.throne_9) {
			GameObject.Find ("taskparticles").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("indication3").GetComponent<tk2dSprite> ().color = new Color(1,1,1,0f);
			iTween.MoveTo (GameObject.Find ("tweezer"), iTween.Hash("x",2.8f,"y",1.8f,"time",1f,"Easetype",iTween.EaseType.easeInOutBack,"oncomplete","drag","oncompletetarget",this.gameObject)); 
			GameObject.Find ("nest").GetComponent<BoxCollider2D> ().enabled = true;
			GameObject.Find ("indication5").GetComponent<tk2dSprite> ().color = new Color(1,1,1,1);
		}
		// The nest ends the stage. The tweezer leaves with no callback, the box leaves after a 1.5
		// s delay, and the box's oncomplete calls action with count 4, which starts the planks.
		if(GameManager.Instance.nest) {
			GameObject.Find ("great").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("taskparticles").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("indication3").GetComponent<tk2dSprite> ().color = new Color(1,1,1,0f);
			iTween.MoveTo (GameObject.Find ("tweezer"), iTween.Hash ("x", 5.85f, "y", 0.4f, "time", 1.5f, "Easetype", iTween.EaseType.easeInBack));
			iTween.MoveTo (GameObject.Find ("box"), iTween.Hash ("x", 6.35f, "y", -1.35f, "delay", 1.5f, "time", 1f, "Easetype", iTween.EaseType.linear, "oncomplete", "action", "oncompletetarget", this.gameObject));
		}
	}
	/// <summary>
	/// Rings the bell 0.5 s after being started, as each tool arrives.
	/// </summary>
	IEnumerator sound2()
	{
		yield return new WaitForSeconds(0.5f);
		GameObject.Find ("bell").GetComponent<AudioSource> ().Play ();
	}
	/// <summary>
	/// Plank 1 placed. count becomes 5 so action's count 4 branch, which would reset wood to 0,
	/// cannot fire again. The plank tweens to its wall spot, then action's wood 1 branch swaps it
	/// for the wall sprite and brings in wood2.
	/// </summary>
	public void wood1()
	{
		count = 5;
		wood = 1;
		Destroy (GameObject.Find ("wood1").GetComponent<Drag> ());
		GameObject.Find ("indication4").GetComponent<tk2dSprite> ().color = new Color(1,1,1,0);
		iTween.MoveTo(GameObject.Find("wood1"), iTween.Hash("x", -2.551099f,"y",1.683378f,"time",1.5f,"Easetype",iTween.EaseType.easeInBack,"oncomplete","action","oncompletetarget",this.gameObject));
	}

	/// <summary>
	/// Plank 2 placed; action's wood 2 branch brings in wood3.
	/// </summary>
	public void wood2()
	{
		wood = 2;
		Destroy (GameObject.Find ("wood2").GetComponent<Drag> ());
		GameObject.Find ("indication4_1").GetComponent<tk2dSprite> ().color = new Color(1,1,1,0);
		iTween.MoveTo(GameObject.Find("wood2"), iTween.Hash("x", -1.70941f,"y",0.9631703f,"time",1.5f,"Easetype",iTween.EaseType.easeInBack,"oncomplete","action","oncompletetarget",this.gameObject));
	}

	/// <summary>
	/// Plank 3 placed; action's wood 3 branch brings in wood4.
	/// </summary>
	public void wood3()
	{
		wood = 3;
		Destroy (GameObject.Find ("wood3").GetComponent<Drag> ());
		GameObject.Find ("indication4_2").GetComponent<tk2dSprite> ().color = new Color(1,1,1,0);
		iTween.MoveTo(GameObject.Find("wood3"), iTween.Hash("x", 1.579252f,"y",1.718087f,"time",1.5f,"Easetype",iTween.EaseType.easeInBack,"oncomplete","action","oncompletetarget",this.gameObject));
	}

	/// <summary>
	/// Plank 4 placed; action's wood 4 branch finishes the plank stage and enables the nail button.
	/// </summary>
	public void wood4()
	{
		wood = 4;
		GameObject.Find ("indication4_3").GetComponent<tk2dSprite> ().color = new Color(1,1,1,0);
		Destroy (GameObject.Find ("wood4").GetComponent<Drag> ());
		iTween.MoveTo(GameObject.Find("wood4"), iTween.Hash("x",2.750675f,"y",1.128037f,"time",1.5f,"Easetype",iTween.EaseType.easeInBack,"oncomplete","action","oncompletetarget",this.gameObject));
	}

	/// <summary>
	/// count is set to 6 before the direct action call, so action brings the spray in. wood is 5 by
	/// now, so no plank branch runs.
	/// </summary>
	void nail_button()
	{
		count = 6;
		GameObject.Find ("great").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("taskparticles").GetComponent<ParticleSystem> ().Play ();
		nails.SetActive (true);
		iTween.Stop (GameObject.Find ("nail_button"));
		Destroy (GameObject.Find ("nail_button").GetComponent<ScaleBtnEffect> ());
		Destroy (GameObject.Find ("nail_button").GetComponent<tk2dButton> ());
		action ();
	}

	/// <summary>
	/// Called once per insect hit. Debug.Log(insect++) logs the value before the increment: the
	/// first call logs 0 and leaves insect at 1. The stage ends on the fifth call, and later calls
	/// push insect past 5 without repeating it. count is set to 7 on every call, but the spray's
	/// Drag was already added under count 6.
	/// </summary>
	public void Insect()
	{
		count = 7;
		Debug.Log (insect++);
		if(insect == 5)
		{
			GameObject.Find ("spray_particles").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("spray_sound").GetComponent<AudioSource> ().Stop ();
			Destroy (GameObject.Find ("spray").GetComponent<Drag> ());
			GameObject.Find ("great").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("taskparticles").GetComponent<ParticleSystem> ().Play ();
			iTween.MoveTo (GameObject.Find ("spray"), iTween.Hash ("x", -5.95f, "y", 0.66f, "time", 1.5f, "Easetype", iTween.EaseType.easeInBack, "oncomplete", "action", "oncompletetarget", this.gameObject));
		}
	}

	/// <summary>
	/// One call finishes the brush; its exit tween calls action with count 8, which brings in
	/// new_nest2.
	/// </summary>
	public void brush()
	{
		count = 8;
		GameObject.Find ("great").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("taskparticles").GetComponent<ParticleSystem> ().Play ();
		Destroy (GameObject.Find ("brush").GetComponent<Drag> ());
		iTween.MoveTo (GameObject.Find ("brush"), iTween.Hash ("x", 6.06f, "y", -0.9f, "time", 1.5f, "Easetype", iTween.EaseType.easeInBack, "oncomplete", "action", "oncompletetarget", this.gameObject));
	}

	/// <summary>
	/// count 9 matches no branch in action or drag. This tween's oncomplete calls new_nest1 instead
	/// of action.
	/// </summary>
	public void new_nest()
	{
		count = 9;
		GameObject.Find ("indication5").GetComponent<tk2dSprite> ().color = new Color(1,1,1,0);
		Destroy (GameObject.Find ("new_nest2").GetComponent<Drag> ());
		iTween.MoveTo (GameObject.Find ("new_nest2"), iTween.Hash ("x", -0.2372804f, "y", -0.6579485f, "time", 1.5f, "Easetype", iTween.EaseType.easeInBack, "oncomplete", "new_nest1", "oncompletetarget", this.gameObject));
	}

	/// <summary>
	/// Replaces the moving nest with the placed nest sprite and shows and enables the next button,
	/// which ends the level.
	/// </summary>
	void new_nest1()
	{
		GameObject.Find ("great").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("taskparticles").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("new_nest1").GetComponent<tk2dSprite> ().color = new Color(1,1,1,1);
		GameObject.Find ("new_nest2").GetComponent<tk2dSprite> ().color = new Color(1,1,1,0);
		GameObject.Find ("next_button").GetComponent<tk2dSprite> ().color = new Color(1,1,1,1);
		GameObject.Find ("next_button").GetComponent<tk2dButton> ().enabled = true;
	}

	/// <summary>
	/// Stage advancer, called when exit tweens finish and directly by nail_button. The checks are
	/// separate ifs, not else-if, so several branches can run in one call. Their order matters: the
	/// count 4 branch sets wood to 0 before the wood checks, and none of those match 0.
	/// </summary>
	void action()
	{
		if(count == 0) {
			GameObject.Find ("cutter_button").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("cutter_button").AddComponent<ScaleBtnEffect> ();
		}
		if(count == 1) {
			GameObject.Find ("webremover_button").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("webremover_button").AddComponent<ScaleBtnEffect> ();
		}
		if(count == 2) {
			GameObject.Find ("tweezer_button").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("tweezer_button").AddComponent<ScaleBtnEffect> ();
		}
		// Only box's final tween reaches this with count 4, because wood1 changes count to 5
		// before any later action call.
		if(count == 4) {
			wood = 0;
			iTween.MoveTo (GameObject.Find ("wood1"), iTween.Hash ("x", 2.73f, "y", 0.4f, "time", 1f, "Easetype", iTween.EaseType.easeInOutBack, "oncomplete", "drag", "oncompletetarget", this.gameObject));
			StartCoroutine (sound2 ());
		}
		// The wood branches run when a placed plank's tween finishes. Count is 5 then, so only the
		// wood checks match.
		if (wood == 1) {
			GameObject.Find ("wood_sound").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("wood1").GetComponent<tk2dSprite> ().color = new Color(1,1,1,0);
			GameObject.Find ("wood_onwall1").GetComponent<tk2dSprite> ().color = new Color(1,1,1,1);
			iTween.MoveTo (GameObject.Find ("wood2"), iTween.Hash ("x", 2.73f, "y", 0.4f, "time", 1f, "Easetype", iTween.EaseType.easeInOutBack, "oncomplete", "drag", "oncompletetarget", this.gameObject));
			StartCoroutine (sound2 ());
		}
		if (wood == 2) {
			GameObject.Find ("wood_sound").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("wood2").GetComponent<tk2dSprite> ().color = new Color(1,1,1,0);
			GameObject.Find ("wood_onwall2").GetComponent<tk2dSprite> ().color = new Color(1,1,1,1);
			iTween.MoveTo (GameObject.Find ("wood3"), iTween.Hash ("x", -3.24f, "y",0.3634301f, "time", 1f, "Easetype", iTween.EaseType.easeInOutBack, "oncomplete", "drag", "oncompletetarget", this.gameObject));
			StartCoroutine (sound2 ());
		}
		if (wood == 3) {
			GameObject.Find ("wood_sound").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("wood3").GetComponent<tk2dSprite> ().color = new Color(1,1,1,0);
			GameObject.Find ("wood_onwall3").GetComponent<tk2dSprite> ().color = new Color(1,1,1,1);
			iTween.MoveTo (GameObject.Find ("wood4"), iTween.Hash ("x", -3.24f, "y", 0.3634301f, "time", 1f, "Easetype", iTween.EaseType.easeInOutBack, "oncomplete", "drag", "oncompletetarget", this.gameObject));
			StartCoroutine (sound2 ());
		}
		// wood is moved to 5 first, so this block cannot repeat when later stages call action.
		if (wood == 4) {
			wood = 5;
			GameObject.Find ("wood_sound").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("great").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("taskparticles").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("wood4").GetComponent<tk2dSprite> ().color = new Color(1,1,1,0);
			GameObject.Find ("wood_onwall4").GetComponent<tk2dSprite> ().color = new Color(1,1,1,1);
			GameObject.Find ("nail_button").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("nail_button").AddComponent<ScaleBtnEffect> ();
		}
		if(count == 6) {
			iTween.MoveTo (GameObject.Find ("spray"), iTween.Hash ("x", -3.65f, "y", 0.72f, "time", 1.5f, "Easetype", iTween.EaseType.easeInOutBack, "oncomplete", "drag", "oncompletetarget", this.gameObject));
			StartCoroutine (sound2 ());
		}
		if(count == 7) {
			iTween.MoveTo (GameObject.Find ("brush"), iTween.Hash ("x", -0.07378525f, "y", 1.274246f, "time", 1.5f, "Easetype", iTween.EaseType.easeInOutBack, "oncomplete", "drag", "oncompletetarget", this.gameObject));
			StartCoroutine (sound2 ());
		}
		if(count == 8) {
			iTween.MoveTo (GameObject.Find ("new_nest2"), iTween.Hash ("x", 3.227209f, "y", 2.19016f, "time", 1.5f, "Easetype", iTween.EaseType.easeInOutBack, "oncomplete", "drag", "oncompletetarget", this.gameObject)); 
		}
	}

	/// <summary>
	/// Called when an incoming tween finishes: it attaches Drag to the arriving object and shows
	/// its hint. count and wood are tested independently. For example, when wood1 arrives count is
	/// still 4, so the count 4 branch runs along with the wood 0 branch.
	/// </summary>
	void drag()
	{
		if(count == 1) {
			GameObject.Find ("cutter").AddComponent<Drag> ();
			GameObject.Find ("indication1").GetComponent<tk2dSprite> ().color = new Color(1,1,1,1);
		}
		if(count == 2) {
			GameObject.Find ("webremover").AddComponent<Drag> ();
			GameObject.Find ("indication2").GetComponent<tk2dSprite> ().color = new Color(1,1,1,1);
			GameObject.Find ("indication2_1").GetComponent<tk2dSprite> ().color = new Color(1,1,1,1);
		}
		if(count == 3) {
			GameObject.Find ("tweezer").AddComponent<Drag> ();
			GameObject.Find ("throne_1").AddComponent<BoxCollider2D> ();
		}
		if(count == 4) {
			GameObject.Find ("tweezer").AddComponent<Drag> ();
		}
		if (wood == 0) {
			GameObject.Find ("wood1").AddComponent<Drag> ();
			GameObject.Find ("indication4").GetComponent<tk2dSprite> ().color = new Color(1,1,1,1);
		}
		if (wood == 1) {
			GameObject.Find ("wood2").AddComponent<Drag> ();
			GameObject.Find ("indication4_1").GetComponent<tk2dSprite> ().color = new Color(1,1,1,1);
		}
		if (wood == 2) {
			GameObject.Find ("wood3").AddComponent<Drag> ();
			GameObject.Find ("indication4_2").GetComponent<tk2dSprite> ().color = new Color(1,1,1,1);
		}
		if (wood == 3) {
			GameObject.Find ("wood4").AddComponent<Drag> ();
			GameObject.Find ("indication4_3").GetComponent<tk2dSprite> ().color = new Color(1,1,1,1);
		}
		// The insects get colliders only here, once the spray is draggable; each hit presumably
		// leads to Insect.
		if(count == 6) {
			GameObject.Find ("spray").AddComponent<Drag> ();
			GameObject.Find ("insect1").AddComponent<BoxCollider2D> ();
			GameObject.Find ("insect2").AddComponent<BoxCollider2D> ();
			GameObject.Find ("insect3").AddComponent<BoxCollider2D> ();
			GameObject.Find ("insect4").AddComponent<BoxCollider2D> ();
			GameObject.Find ("insect5").AddComponent<BoxCollider2D> ();
		}
		if(count == 7) {
			GameObject.Find ("brush").AddComponent<Drag> ();
			GameObject.Find ("indication5").GetComponent<tk2dSprite> ().color = new Color(1,1,1,1);
		}
		if(count == 8) {
			GameObject.Find ("new_nest2").AddComponent<Drag> ();
			GameObject.Find ("indication5").GetComponent<tk2dSprite> ().color = new Color(1,1,1,1);
		}
	}

	/// <summary>
	/// Loads the scene at build index 2.
	/// </summary>
	void back_button()
	{
		Application.LoadLevel (2);
	}

	/// <summary>
	/// Loads the scene at build index 7.
	/// </summary>
	void next_button()
	{
		Application.LoadLevel (7);
	}

	/// <summary>
	/// Empty; every step of the level is driven by button handlers, tween callbacks and the public
	/// task methods.
	/// </summary>
	void Update () {
	}
}
