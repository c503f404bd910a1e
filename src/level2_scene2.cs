/*
 * Runs a chain of six tasks in this farm scene, with a finish animation and a next button at the
 * end. The public handlers (animal, eggs, nests, web, brush, glue) each store their stage number
 * in func. When a task is done, its handler starts an iTween whose oncomplete calls action, which
 * reads func to set up the next stage. For the web, brush and glue stages, action slides the tool
 * in and then drag makes it draggable. The last stage moves the nests into place, starts the
 * second set of animals and shows the next button.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;

public class level2_scene2 : MonoBehaviour {
	/// <summary>
	/// Progress counter shared by animal, eggs and nests. Each of them resets it to 0 on its final
	/// call, so the next task counts up from 1 again.
	/// </summary>
	private int count;
	/// <summary>
	/// Number of the last handler that ran, from 1 (animal) to 6 (glue). action and drag read it
	/// only when a tween finishes, so they act on whichever handler set it most recently.
	/// </summary>
	private int func;
	/// <summary>
	/// Collected by tag in Start; action adds Drag and ScaleBtnEffect to each egg or nest only once
	/// its stage begins.
	/// </summary>
	private GameObject[] Eggs;
	private GameObject[] Nests;

	void Start (){
		ShowAds.Instance.ShowUnityAd();
		// Sorting order 100 draws the task particles in front of the scene sprites.
		GameObject.Find ("taskparticles").GetComponent <Renderer>().sortingOrder = 100;
		count = 0;
		func = 0;
		Eggs = GameObject.FindGameObjectsWithTag ("EGGS");
		Nests = GameObject.FindGameObjectsWithTag ("NESTS");
		// These flags are cleared on every load, so the web() and brush() checks pass only once
		// this scene sets them again.
		GameManager.Instance.web1 = false;
		GameManager.Instance.web3 = false;
		GameManager.Instance.dust1 = false;
		GameManager.Instance.dust2 = false;
		GameManager.Instance.dust3 = false;
		GameManager.Instance.dust4 = false;
		GameManager.Instance.dust6 = false;
		GameManager.Instance.dust7 = false;
		// Objects are hidden by setting alpha to 0 instead of being deactivated. GameObject.Find
		// returns only active objects, and later steps look these up by name to show them.
		GameObject.Find ("egg_in_basket1").GetComponent <tk2dSprite>().color=new Color(1f,1f,1f,0f);
		GameObject.Find ("egg_in_basket2").GetComponent <tk2dSprite>().color=new Color(1f,1f,1f,0f);
		GameObject.Find ("egg_in_basket3").GetComponent <tk2dSprite>().color=new Color(1f,1f,1f,0f);
		GameObject.Find ("egg_in_basket4").GetComponent <tk2dSprite>().color=new Color(1f,1f,1f,0f);
		GameObject.Find ("egg_in_basket5").GetComponent <tk2dSprite>().color=new Color(1f,1f,1f,0f);
		GameObject.Find ("indication2").GetComponent <tk2dSprite>().color=new Color(1f,1f,1f,0f);
		GameObject.Find ("indication3").GetComponent <tk2dSprite>().color=new Color(1f,1f,1f,0f);
		GameObject.Find ("indication4").GetComponent <tk2dSprite>().color=new Color(1f,1f,1f,0f);
		GameObject.Find ("indication4_1").GetComponent <tk2dSprite>().color=new Color(1f,1f,1f,0f);
		GameObject.Find ("indication5").GetComponent <tk2dSprite>().color=new Color(1f,1f,1f,0f);
		GameObject.Find ("indication5_1").GetComponent <tk2dSprite>().color=new Color(1f,1f,1f,0f);
		GameObject.Find ("indication5_2").GetComponent <tk2dSprite>().color=new Color(1f,1f,1f,0f);
		GameObject.Find ("indication5_3").GetComponent <tk2dSprite>().color=new Color(1f,1f,1f,0f);
		GameObject.Find ("indication5_4").GetComponent <tk2dSprite>().color=new Color(1f,1f,1f,0f);
		GameObject.Find ("indication5_5").GetComponent <tk2dSprite>().color=new Color(1f,1f,1f,0f);
		GameObject.Find ("indication6").GetComponent <tk2dSprite>().color=new Color(1f,1f,1f,0f);
		GameObject.Find ("nest_1").GetComponent <tk2dSprite>().color=new Color(1f,1f,1f,0f);
		GameObject.Find ("nest_2").GetComponent <tk2dSprite>().color=new Color(1f,1f,1f,0f);
		GameObject.Find ("nest_3").GetComponent <tk2dSprite>().color=new Color(1f,1f,1f,0f);
		GameObject.Find ("nest_4").GetComponent <tk2dSprite>().color=new Color(1f,1f,1f,0f);
		GameObject.Find ("nest_5").GetComponent <tk2dSprite>().color=new Color(1f,1f,1f,0f);
		GameObject.Find ("nest_6").GetComponent <tk2dSprite>().color=new Color(1f,1f,1f,0f);
		GameObject.Find ("next_button").GetComponent <tk2dSprite>().color=new Color(1f,1f,1f,0f);
		// The next button stays invisible and unclickable until next() runs at the very end.
		GameObject.Find ("next_button").GetComponent <tk2dButton>().enabled=false;
		// The nest drop area stays off until action's func 2 branch turns it on, after the egg
		// task.
		GameObject.Find ("collider3").GetComponent <BoxCollider2D>().enabled=false;
		// The four animals loop along their paths for the whole scene, taking 20 or 30 seconds per
		// loop.
		iTween.MoveTo(GameObject.Find ("cock1"),iTween.Hash("path",iTweenPath.GetPath("path1"),"time",20f,"easeType",iTween.EaseType.easeInOutSine,"looptype",iTween.LoopType.loop));
		iTween.MoveTo(GameObject.Find ("cock2"),iTween.Hash("path",iTweenPath.GetPath("path2"),"time",30f,"easeType",iTween.EaseType.easeInOutSine,"looptype",iTween.LoopType.loop));
		iTween.MoveTo(GameObject.Find ("hen1"),iTween.Hash("path",iTweenPath.GetPath("path3"),"time",20f,"easeType",iTween.EaseType.easeInOutSine,"looptype",iTween.LoopType.loop));
		iTween.MoveTo(GameObject.Find ("hen2"),iTween.Hash("path",iTweenPath.GetPath("path4"),"time",30f,"easeType",iTween.EaseType.easeInOutSine,"looptype",iTween.LoopType.loop));
	}
	/// <summary>
	/// Counts one step of the first task and stops both animal sounds on every call. The fourth
	/// call completes the task.
	/// </summary>
	public void animal(){
		func = 1;
		count++;
		GameObject.Find ("hen_sound").GetComponent <AudioSource>().Stop();
		GameObject.Find ("cock_sound").GetComponent <AudioSource>().Stop();
		if (count == 4) {
			count = 0;
			// Destroying only the collider component stops further hits on this target while the
			// object stays visible.
			Destroy (GameObject.Find ("collider1").GetComponent <BoxCollider2D>());
			GameObject.Find ("great").GetComponent <AudioSource>().Play();
			GameObject.Find ("taskparticles").GetComponent <ParticleSystem>().Play();
			GameObject.Find ("text").GetComponent <tk2dSprite>().color=new Color(1f,1f,1f,0f);
			GameObject.Find ("indication1").GetComponent <tk2dSprite>().color=new Color(1f,1f,1f,0f);
			// The basket moves after 1 s and lands at 2.5 s; its oncomplete calls action with func
			// 1, which shows indication2 and makes the eggs draggable.
			iTween.MoveTo(GameObject.Find ("basket"),iTween.Hash("x",0f,"y",-1.68f,"delay",1f,"time",1.5f,"easeType",iTween.EaseType.easeOutExpo,"oncomplete","action","oncompletetarget",gameObject));
			// boun plays 1.5 s after the fourth call, while the basket is still moving.
			StartCoroutine (sound1());
		}
	}
	/// <summary>
	/// Each call shows one more egg in the basket, in the order 2, 4, 3, 5, 1. The fifth call
	/// completes the task.
	/// </summary>
	public void eggs(){
		func = 2;
		count++;
		if (count == 1) {
			GameObject.Find ("egg_in_basket2").GetComponent <tk2dSprite>().color=new Color(1f,1f,1f,1f);
		}
		if (count == 2) {
			GameObject.Find ("egg_in_basket4").GetComponent <tk2dSprite>().color=new Color(1f,1f,1f,1f);
		}
		if (count == 3) {
			GameObject.Find ("egg_in_basket3").GetComponent <tk2dSprite>().color=new Color(1f,1f,1f,1f);
		}
		if (count == 4) {
			GameObject.Find ("egg_in_basket5").GetComponent <tk2dSprite>().color=new Color(1f,1f,1f,1f);
		}
		if (count == 5) {
			count = 0;
			GameObject.Find ("egg_in_basket1").GetComponent <tk2dSprite>().color=new Color(1f,1f,1f,1f);
			Destroy (GameObject.Find ("collider2").GetComponent <BoxCollider2D>());
			GameObject.Find ("great").GetComponent <AudioSource>().Play();
			GameObject.Find ("taskparticles").GetComponent <ParticleSystem>().Play();
			GameObject.Find ("indication2").GetComponent <tk2dSprite>().color=new Color(1f,1f,1f,0f);
			// The basket moves to x 6.25; on arrival action (func 2) turns on collider3 and makes
			// the nests draggable.
			iTween.MoveTo(GameObject.Find ("basket"),iTween.Hash("x",6.25f,"y",-1.68f,"delay",1f,"time",1.5f,"easeType",iTween.EaseType.easeOutExpo,"oncomplete","action","oncompletetarget",gameObject));
		}
	}
	/// <summary>
	/// Same pattern as eggs, but with six steps. Nests are revealed in the order 3, 5, 4, 2, 6, 1.
	/// </summary>
	public void nests(){
		func = 3;
		count++;
		if (count == 1) {
			GameObject.Find ("nest_3").GetComponent <tk2dSprite>().color=new Color(1f,1f,1f,1f);
		}
		if (count == 2) {
			GameObject.Find ("nest_5").GetComponent <tk2dSprite>().color=new Color(1f,1f,1f,1f);
		}
		if (count == 3) {
			GameObject.Find ("nest_4").GetComponent <tk2dSprite>().color=new Color(1f,1f,1f,1f);
		}
		if (count == 4) {
			GameObject.Find ("nest_2").GetComponent <tk2dSprite>().color=new Color(1f,1f,1f,1f);
		}
		if (count == 5) {
			GameObject.Find ("nest_6").GetComponent <tk2dSprite>().color=new Color(1f,1f,1f,1f);
		}
		if (count == 6) {
			count = 0;
			GameObject.Find ("nest_1").GetComponent <tk2dSprite>().color=new Color(1f,1f,1f,1f);
			Destroy (GameObject.Find ("collider3").GetComponent <BoxCollider2D>());
			GameObject.Find ("great").GetComponent <AudioSource>().Play();
			GameObject.Find ("taskparticles").GetComponent <ParticleSystem>().Play();
			GameObject.Find ("indication3").GetComponent <tk2dSprite>().color=new Color(1f,1f,1f,0f);
			// Position is in local space. The oncomplete action with func 3 brings in the web
			// remover.
			iTween.MoveTo(GameObject.Find ("nest7"),iTween.Hash("x",-1.334551f,"y",-2.008849f,"delay",1f,"time",1.5f,"islocal",true,"easeType",iTween.EaseType.easeOutExpo,"oncomplete","action","oncompletetarget",gameObject));
		}
	}
	/// <summary>
	/// Uses no counter: each call checks whether both web flags are set, and nothing happens until
	/// they are.
	/// </summary>
	public void web(){
		func = 4;
		if (GameManager.Instance.web1 == true && GameManager.Instance.web3 == true) {
			GameObject.Find ("great").GetComponent <AudioSource>().Play();
			GameObject.Find ("taskparticles").GetComponent <ParticleSystem>().Play();
			// Removing Drag first stops the player from grabbing the tool while its exit tween
			// runs.
			Destroy (GameObject.Find ("webremover").GetComponent <Drag>());
			iTween.MoveTo(GameObject.Find ("webremover"),iTween.Hash("x",6.22f,"y",0.4,"time",1.5f,"Easetype",iTween.EaseType.easeOutCirc,"oncomplete","action","oncompletetarget",gameObject));
		}
	}
	public void brush(){
		func = 5;
		// All six dust flags (1, 2, 3, 4, 6, 7) must be set; until then the call does nothing.
		if (GameManager.Instance.dust1 && GameManager.Instance.dust2 && GameManager.Instance.dust3 && GameManager.Instance.dust4 && GameManager.Instance.dust6 && GameManager.Instance.dust7) {
			GameObject.Find ("great").GetComponent <AudioSource>().Play();
			GameObject.Find ("taskparticles").GetComponent <ParticleSystem>().Play();
			Destroy (GameObject.Find ("brush").GetComponent <Drag>());
			iTween.MoveTo(GameObject.Find ("brush"),iTween.Hash("x",6.22f,"y",0.4,"time",1.5f,"Easetype",iTween.EaseType.easeOutCirc,"oncomplete","action","oncompletetarget",gameObject));
		}
	}
	/// <summary>
	/// One call completes this stage. The glue's Drag is removed and the glue is snapped to its
	/// first spot before the scripted sequence in wait() starts.
	/// </summary>
	public void glue(){
		func = 6;
		GameObject.Find ("indication6").GetComponent <tk2dSprite>().color=new Color(1f,1f,1f,0f);
		Destroy (GameObject.Find ("glue").GetComponent <Drag>());
		GameObject.Find ("glue").transform.localPosition=new Vector2(-3.48494f,1.453537f);
		StartCoroutine(wait());
	}
	/// <summary>
	/// Timeline: 0.5 s pause, 4 s first pour, 0.5 s pause, 0.5 s move, 4 s second pour, then 0.5 s
	/// before the exit tween. That is 10 s in all.
	/// </summary>
	IEnumerator wait(){
		yield return new WaitForSeconds (0.5f);
		// Sorting order 19 places the glue drops within the sprite layering, unlike the task
		// particles at 100.
		GameObject.Find ("glue_particles").GetComponent <Renderer>().sortingOrder = 19;
		GameObject.Find ("glue_particles").GetComponent <ParticleSystem>().Play();
		GameObject.Find ("drop_sound").GetComponent <AudioSource>().Play();
		// crack1 starts fading as the first pour begins, and crack2 starts at the second pour.
		StartCoroutine(crack1());
		yield return new WaitForSeconds (4f);
		GameObject.Find ("glue_particles").GetComponent <ParticleSystem>().Stop();
		GameObject.Find ("drop_sound").GetComponent <AudioSource>().Stop();
		yield return new WaitForSeconds (0.5f);
		iTween.MoveTo(GameObject.Find ("glue"),iTween.Hash("x",0.6582842f,"y",2.477157f,"time",0.5f,"Easetype",iTween.EaseType.easeInOutSine));
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("glue_particles").GetComponent <ParticleSystem>().Play();
		GameObject.Find ("drop_sound").GetComponent <AudioSource>().Play();
		StartCoroutine(crack2());
		yield return new WaitForSeconds (4f);
		GameObject.Find ("glue_particles").GetComponent <ParticleSystem>().Stop();
		GameObject.Find ("drop_sound").GetComponent <AudioSource>().Stop();
		GameObject.Find ("great").GetComponent <AudioSource>().Play();
		GameObject.Find ("taskparticles").GetComponent <ParticleSystem>().Play();
		yield return new WaitForSeconds (0.5f);
		// The exit tween's oncomplete calls action with func 6, which runs the finish animation.
		iTween.MoveTo(GameObject.Find ("glue"),iTween.Hash("x",6.13f,"y",2.477157,"time",1.5f,"Easetype",iTween.EaseType.easeOutCirc,"oncomplete","action","oncompletetarget",gameObject));
	}
	/// <summary>
	/// Lowers alpha by 0.003 per step and then starts itself again. From an alpha of 1, it takes
	/// about 334 steps to reach 0, with at least one frame per step.
	/// </summary>
	IEnumerator crack1(){
		yield return new WaitForSeconds (0.01f);
		GameObject.Find ("crack1").GetComponent <tk2dSprite>().color=new Color(1f,1f,1f,GameObject.Find ("crack1").GetComponent <tk2dSprite>().color.a-0.003f);
		StartCoroutine(crack1());
	}
	IEnumerator crack2(){
		yield return new WaitForSeconds (0.01f);
		GameObject.Find ("crack2").GetComponent <tk2dSprite>().color=new Color(1f,1f,1f,GameObject.Find ("crack2").GetComponent <tk2dSprite>().color.a-0.003f);
		StartCoroutine(crack2());
	}
	//----------boun sound
	IEnumerator sound1(){
		// The 1.5 s wait is timed against the basket tween started in animal.
		yield return new WaitForSeconds (1.5f);
		GameObject.Find ("boun").GetComponent <AudioSource>().Play();
	}
	/// <summary>
	/// Called by iTween oncomplete. Only the branch that matches the current func runs.
	/// </summary>
	void action(){
		if (func == 1) {
			GameObject.Find ("indication2").GetComponent <tk2dSprite>().color=new Color(1f,1f,1f,1f);
			foreach (GameObject eggs in Eggs) {
				eggs.AddComponent<ScaleBtnEffect>();
				eggs.AddComponent<Drag>();
			}
		}
		if (func == 2) {
		GameObject.Find ("collider3").GetComponent <BoxCollider2D>().enabled=true;
			GameObject.Find ("indication3").GetComponent <tk2dSprite>().color=new Color(1f,1f,1f,1f);
			foreach (GameObject nests in Nests) {
				nests.AddComponent<ScaleBtnEffect>();
				nests.AddComponent<Drag>();
			}
		}
		if (func == 3) {
			// For func 3, 5 and 4 the tool slides in, and its oncomplete drag makes it draggable
			// and shows its hints.
			iTween.MoveTo(GameObject.Find ("webremover"),iTween.Hash("x",1.08f,"y",0.4f,"time",1.5f,"islocal",true,"easeType",iTween.EaseType.easeOutExpo,"oncomplete","drag","oncompletetarget",gameObject));
		}
		if (func == 4) {
			iTween.MoveTo(GameObject.Find ("brush"),iTween.Hash("x",1.08f,"y",0.4f,"time",1.5f,"islocal",true,"easeType",iTween.EaseType.easeOutExpo,"oncomplete","drag","oncompletetarget",gameObject));
		}
		if (func == 5) {
			iTween.MoveTo(GameObject.Find ("glue"),iTween.Hash("x",1.08f,"y",0.4f,"time",1.5f,"islocal",true,"easeType",iTween.EaseType.easeOutExpo,"oncomplete","drag","oncompletetarget",gameObject));
		}
		if (func == 6) {
			// nest7 leaves first. The six nests follow at 0.5 s intervals, so nest_6 lands at 4.5
			// s and calls cockandhen.
			iTween.MoveTo(GameObject.Find ("nest7"),iTween.Hash("x",-5.063829f,"y",-2.008849f,"time",1.5f,"islocal",true,"easeType",iTween.EaseType.easeOutExpo));
			iTween.MoveTo(GameObject.Find("nest_1"),iTween.Hash("x",-5.714724f,"y",1.767417f,"delay",0.5f,"time",1.5f,"islocal",true,"easeType",iTween.EaseType.easeOutExpo));
			iTween.MoveTo(GameObject.Find("nest_2"),iTween.Hash("x",-0.08192301f,"y",1.05474f,"delay",1f,"time",1.5f,"islocal",true,"easeType",iTween.EaseType.easeOutExpo));
			iTween.MoveTo(GameObject.Find("nest_3"),iTween.Hash("x",-5.946974f,"y",0.05197525f,"delay",1.5f,"time",1.5f,"islocal",true,"easeType",iTween.EaseType.easeOutExpo));
			iTween.MoveTo(GameObject.Find("nest_4"),iTween.Hash("x",-2.8659f,"y",0.8942881f,"delay",2f,"time",1.5f,"islocal",true,"easeType",iTween.EaseType.easeOutExpo));
			iTween.MoveTo(GameObject.Find("nest_5"),iTween.Hash("x",-3.117392f,"y",1.85791f,"delay",2.5f,"time",1.5f,"islocal",true,"easeType",iTween.EaseType.easeOutExpo));
			iTween.MoveTo(GameObject.Find("nest_6"),iTween.Hash("x",-0.7883167f,"y",1.934437f,"delay",3f,"time",1.5f,"islocal",true,"easeType",iTween.EaseType.easeOutExpo,"oncomplete","cockandhen","oncompletetarget",gameObject));
		}
	}
	/// <summary>
	/// Starts a second set of animals on the same four paths. After 3 s, next() reveals the next
	/// button.
	/// </summary>
	void cockandhen(){
		GameObject.Find ("great").GetComponent<AudioSource>().Play();
		GameObject.Find ("taskparticles").GetComponent <ParticleSystem>().Play();
		iTween.MoveTo(GameObject.Find ("cock_1"),iTween.Hash("path",iTweenPath.GetPath("path1"),"time",20f,"easeType",iTween.EaseType.easeInOutSine,"looptype",iTween.LoopType.loop));
		iTween.MoveTo(GameObject.Find ("cock_2"),iTween.Hash("path",iTweenPath.GetPath("path2"),"time",30f,"easeType",iTween.EaseType.easeInOutSine,"looptype",iTween.LoopType.loop));
		iTween.MoveTo(GameObject.Find ("hen_1"),iTween.Hash("path",iTweenPath.GetPath("path3"),"time",20f,"easeType",iTween.EaseType.easeInOutSine,"looptype",iTween.LoopType.loop));
		iTween.MoveTo(GameObject.Find ("hen_2"),iTween.Hash("path",iTweenPath.GetPath("path4"),"time",30f,"easeType",iTween.EaseType.easeInOutSine,"looptype",iTween.LoopType.loop));
		Invoke ("next", 3f);
	}
	/// <summary>
	/// Runs when a tool's slide-in tween finishes. It adds Drag and ScaleBtnEffect and shows that
	/// tool's indication sprites.
	/// </summary>
	void drag(){
		if (func == 3) {
			GameObject.Find ("webremover").AddComponent<Drag>();
			GameObject.Find ("webremover").AddComponent<ScaleBtnEffect>();
			GameObject.Find ("indication4").GetComponent <tk2dSprite>().color=new Color(1f,1f,1f,1f);
			GameObject.Find ("indication4_1").GetComponent <tk2dSprite>().color=new Color(1f,1f,1f,1f);
		}
		if (func == 4) {
			GameObject.Find ("brush").AddComponent<Drag>();
			GameObject.Find ("brush").AddComponent<ScaleBtnEffect>();
			GameObject.Find ("indication5").GetComponent <tk2dSprite>().color=new Color(1f,1f,1f,1f);
			GameObject.Find ("indication5_1").GetComponent <tk2dSprite>().color=new Color(1f,1f,1f,1f);
			GameObject.Find ("indication5_2").GetComponent <tk2dSprite>().color=new Color(1f,1f,1f,1f);
			GameObject.Find ("indication5_3").GetComponent <tk2dSprite>().color=new Color(1f,1f,1f,1f);
			GameObject.Find ("indication5_4").GetComponent <tk2dSprite>().color=new Color(1f,1f,1f,1f);
			GameObject.Find ("indication5_5").GetComponent <tk2dSprite>().color=new Color(1f,1f,1f,1f);
		}
		if (func == 5) {
			GameObject.Find ("glue").AddComponent<Drag>();
			GameObject.Find ("glue").AddComponent<ScaleBtnEffect>();
			GameObject.Find ("indication6").GetComponent <tk2dSprite>().color=new Color(1f,1f,1f,1f);
		}
	}
	void next(){
		GameObject.Find ("hen_sound").GetComponent <AudioSource>().Play();
		GameObject.Find ("next_button").GetComponent <tk2dSprite>().color=new Color(1f,1f,1f,1f);
		GameObject.Find ("next_button").GetComponent <tk2dButton>().enabled=true;
	}
	/// <summary>
	/// Loads the scene at build index 6.
	/// </summary>
	void next_button(){
		Application.LoadLevel(6);
	}
	void Update () {
	}
}
