/*
 * Runs a level as a fixed sequence of repair stages, each started by a tool button and ended
 * through a public method or a timed chain. Start hides and disables everything and slides six
 * tool buttons in. When the last of those tweens finishes, it calls action, which reads the shared
 * count field and enables the button for the current stage. Each button handler sets count,
 * disables its own button and tweens its tool in; that tween's oncomplete calls drag, which
 * branches on count again to make the tool draggable and show its hint sprites. Completion methods
 * end a stage, mostly with a tween whose oncomplete is action, so count must already hold the
 * stage number before those callbacks fire.
 */
using UnityEngine;
using System.Collections;

public class level2_scene : MonoBehaviour 
{
	/// <summary>
	/// Stage number shared by every callback. It is 0 before any tool is chosen, then 1 to 6 as the
	/// broom, glue, webremover, window, nail and hammer buttons are pressed. action, drag and wait
	/// all branch on it, so it must be set before the tween, Invoke or coroutine that reads it
	/// runs.
	/// </summary>
	private int count;
	/// <summary>
	/// Reassigned in Start from the scene. The reference is kept because the object is deactivated
	/// right away, and GameObject.Find only returns active objects, so nail_button could not look
	/// it up again.
	/// </summary>
	public GameObject nails;

	void Start () 
	{
		// With sortingOrder 100, the shared success particles draw above renderers with a lower
		// order, such as glue_particles at 19.
		GameObject.Find ("taskparticles").GetComponent<Renderer>().sortingOrder = 100;
		
		count = 0;
		// The lookup has to come before SetActive(false); after that, Find would no longer return
		// this object.
		nails = GameObject.Find ("nails");
		nails.SetActive (false);
		
		// All seven buttons start disabled. action enables them one at a time as count advances,
		// and cock_button is enabled only at the end of the hammer chain.
		GameObject.Find ("broom_button").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find ("glue_button").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find ("webremover_button").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find ("window_button").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find ("nail_button").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find ("hammer_button").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find ("cock_button").GetComponent<tk2dButton>().enabled = false;
		
		// Progress flags read by broom() and web(). Nothing in this class sets them true, so those
		// stages finish only once the flags are set from outside. Clearing them here stops values
		// left in the singleton from ending a stage at once.
		GameManager.Instance.leaf1 = false;
		GameManager.Instance.leaf2 = false;
		GameManager.Instance.leaf3 = false;
		GameManager.Instance.leaf4 = false;
		GameManager.Instance.web1 = false;
		GameManager.Instance.web2 = false;
		GameManager.Instance.web3 = false;
		GameManager.Instance.nail1 = false;
		GameManager.Instance.nail2 = false;
		GameManager.Instance.nail3 = false;
		GameManager.Instance.nail4 = false;
		
		// Hint sprites start fully transparent with a white tint. drag and the hammer chain set
		// alpha to 1 to show the hint for the current step and back to 0 when that step is done.
		GameObject.Find ("indication1").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0);
		GameObject.Find ("indication2").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0);
		GameObject.Find ("indication3").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0);
		GameObject.Find ("indication4").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0);
		GameObject.Find ("indication5").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0);
		GameObject.Find ("indication6").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0);
		GameObject.Find ("indication7").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0);
		GameObject.Find ("indication8").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0);
		GameObject.Find ("indication9").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0);
		GameObject.Find ("indication10").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0);
		GameObject.Find ("indication11").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0);
		
		// Runs alongside the button tweens below; Start does not wait for it.
		StartCoroutine (sound1 ());
		
		// The buttons slide in with delays of 0, 0.5, 1, 1.5, 2 and 2.5 s, each taking 1.5 s.
		// cock_button is not moved here.
		iTween.MoveTo (GameObject.Find ("broom_button"), iTween.Hash ("x", -4.110117f, "y", 2.591049f, "time", 1.5f, "Easetype", iTween.EaseType.easeInOutBack));
		iTween.MoveTo (GameObject.Find ("glue_button"), iTween.Hash ("x", -4.121345f, "y", 1.210701f, "delay", 0.5, "time", 1.5f, "Easetype", iTween.EaseType.easeInOutBack));
		iTween.MoveTo (GameObject.Find ("webremover_button"), iTween.Hash ("x", -4.121345f, "y", -0.1516088f, "delay", 1, "time", 1.5f, "Easetype", iTween.EaseType.easeInOutBack));
		iTween.MoveTo (GameObject.Find ("window_button"), iTween.Hash ("x", 4.18696f, "y", 2.580377f, "delay", 1.5, "time", 1.5f, "Easetype", iTween.EaseType.easeInOutBack));
		iTween.MoveTo (GameObject.Find ("nail_button"), iTween.Hash ("x", 4.17097f, "y", 1.175081f, "delay", 2, "time", 1.5f, "Easetype", iTween.EaseType.easeInOutBack));
		// Only this last tween has an oncomplete. At 2.5 + 1.5 = 4 s it calls action with count
		// still 0, which enables broom_button, so no tool can be chosen until the whole intro has
		// played.
		iTween.MoveTo (GameObject.Find ("hammer_button"), iTween.Hash ("x", 4.15498f, "y", -0.1332445f, "delay", 2.5, "time", 1.5f, "Easetype", iTween.EaseType.easeInOutBack, "oncomplete", "action", "oncompletetarget", gameObject));
	}
	
	/// <summary>
	/// Plays the boun clip six times, at 0.5, 1.25, 1.9, 2.5, 3.0 and 3.4 s after Start; the gaps
	/// shrink from 0.75 s to 0.4 s.
	/// </summary>
	IEnumerator sound1()
	{
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("boun").GetComponent<AudioSource>().Play ();
		yield return new WaitForSeconds (0.75f);
		GameObject.Find ("boun").GetComponent<AudioSource>().Play ();
		yield return new WaitForSeconds (0.65f);
		GameObject.Find ("boun").GetComponent<AudioSource>().Play ();
		yield return new WaitForSeconds (0.6f);
		GameObject.Find ("boun").GetComponent<AudioSource>().Play ();
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("boun").GetComponent<AudioSource>().Play ();
		yield return new WaitForSeconds (0.4f);
		GameObject.Find ("boun").GetComponent<AudioSource>().Play ();
	}
	
	/// <summary>
	/// Begins stage 1. Stopping the button's tween and destroying its ScaleBtnEffect and tk2dButton
	/// leaves the button in place but unpressable, so the stage cannot be started twice. The other
	/// tool buttons follow the same pattern.
	/// </summary>
	void broom_button()
	{
		count = 1;
		iTween.Stop (GameObject.Find ("broom_button"));
		Destroy (GameObject.Find ("broom_button").GetComponent<ScaleBtnEffect>());
		Destroy (GameObject.Find ("broom_button").GetComponent<tk2dButton>());
		
		// When the broom arrives, drag sees count 1, adds Drag and ScaleBtnEffect to it and shows
		// indication1.
		iTween.MoveTo (GameObject.Find ("broom"), iTween.Hash ("x", 1.856781f, "y", 1.459985f, "time", 1.5f, "Easetype", iTween.EaseType.easeInOutBack, "oncomplete", "drag", "oncompletetarget", gameObject));
		StartCoroutine (sound2 ());
	}
	
	/// <summary>
	/// Finishes stage 1 only when all four leaf flags are true; if any flag is false the call does
	/// nothing. It can therefore be called after each leaf, and only the call that sees the fourth
	/// flag acts. Removing Drag stops further dragging. The exit tween's oncomplete calls action
	/// with count 1, which enables glue_button.
	/// </summary>
	public void broom()
	{
		if (GameManager.Instance.leaf1 == true && GameManager.Instance.leaf2 == true && GameManager.Instance.leaf3 == true && GameManager.Instance.leaf4 == true)
		{
			GameObject.Find ("great").GetComponent<AudioSource>().Play ();
			GameObject.Find ("taskparticles").GetComponent<ParticleSystem>().Play ();
			GameObject.Find ("indication1").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0);	
			Destroy (GameObject.Find ("broom").GetComponent<Drag>());
			iTween.MoveTo (GameObject.Find ("broom"), iTween.Hash ("x", 6.612917f, "y", 1.459985f, "time", 1.5f, "Easetype", iTween.EaseType.easeInBack, "oncomplete", "action", "oncompletetarget", gameObject));
		}
	}
	
	/// <summary>
	/// Begins stage 2. Once the glue has slid in, drag with count 2 makes it draggable and shows
	/// indication2.
	/// </summary>
	void glue_button()
	{
		count = 2;
		iTween.Stop (GameObject.Find ("glue_button"));
		Destroy (GameObject.Find ("glue_button").GetComponent<ScaleBtnEffect>());
		Destroy (GameObject.Find ("glue_button").GetComponent<tk2dButton>());
		
		iTween.MoveTo (GameObject.Find ("glue"), iTween.Hash ("x", 2.226039f, "y", 2.009877f, "time", 1.5f, "Easetype", iTween.EaseType.easeInOutBack, "oncomplete", "drag", "oncompletetarget", gameObject));
		StartCoroutine (sound2 ());
	}
	
	/// <summary>
	/// Ends dragging and snaps the glue to the first spot in local coordinates. The wait coroutine
	/// then runs the rest of stage 2 on a timer, with no further input.
	/// </summary>
	public void glue()
	{
		GameObject.Find ("indication2").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0);	
		Destroy (GameObject.Find ("glue").GetComponent<Drag>());
		GameObject.Find ("glue").transform.localPosition = new Vector2 (-0.3097134f, 1.013147f);
		StartCoroutine (wait ());
	}
	
	/// <summary>
	/// Glues four spots in turn. Each round waits 0.5 s, plays the drop particles and sound, starts
	/// one crack fade, lets it run 4 s, stops, waits 0.5 s and moves the glue in 0.5 s to the next
	/// spot. The waits add up to 20 s before the glue tweens off, and that tween's oncomplete calls
	/// action with count 2, enabling webremover_button. If count is not 2 when the coroutine
	/// starts, it ends at once.
	/// </summary>
	IEnumerator wait () 
	{
		if (count == 2)
		{
			yield return new WaitForSeconds (0.5f);
			// Set once before the first drop, so the glue particles draw at order 19 for all four
			// rounds.
			GameObject.Find ("glue_particles").GetComponent<Renderer>().sortingOrder = 19;
			GameObject.Find ("glue_particles").GetComponent<ParticleSystem>().Play (); 
			GameObject.Find ("drop_sound").GetComponent<AudioSource>().Play ();
			// Started without being awaited, so the crack fades while the 4 s drop is still
			// playing.
			StartCoroutine (crack1());
			yield return new WaitForSeconds (4f);
			GameObject.Find ("glue_particles").GetComponent<ParticleSystem>().Stop (); 
			GameObject.Find ("drop_sound").GetComponent<AudioSource>().Stop ();
			yield return new WaitForSeconds (0.5f);	
			
			// The yield of 0.5 s after this line matches the tween's 0.5 s, so the next drop
			// starts as the glue arrives.
			iTween.MoveTo (GameObject.Find ("glue"), iTween.Hash ("x", 1.065746f, "y", 1.682603f, "time", 0.5f, "Easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (0.5f);
			GameObject.Find ("glue_particles").GetComponent<ParticleSystem>().Play (); 
			GameObject.Find ("drop_sound").GetComponent<AudioSource>().Play ();
			StartCoroutine (crack2());
			yield return new WaitForSeconds (4f);
			GameObject.Find ("glue_particles").GetComponent<ParticleSystem>().Stop (); 
			GameObject.Find ("drop_sound").GetComponent<AudioSource>().Stop ();
			yield return new WaitForSeconds (0.5f);	
			
			iTween.MoveTo (GameObject.Find ("glue"), iTween.Hash ("x", 1.764748f, "y", 0.09957004f, "time", 0.5f, "Easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (0.5f);
			GameObject.Find ("glue_particles").GetComponent<ParticleSystem>().Play (); 
			GameObject.Find ("drop_sound").GetComponent<AudioSource>().Play ();
			StartCoroutine (crack3());
			yield return new WaitForSeconds (4f);
			GameObject.Find ("glue_particles").GetComponent<ParticleSystem>().Stop (); 
			GameObject.Find ("drop_sound").GetComponent<AudioSource>().Stop ();
			yield return new WaitForSeconds (0.5f);	
			
			iTween.MoveTo (GameObject.Find ("glue"), iTween.Hash ("x", 2.957162f, "y", 0.3257174f, "time", 0.5f, "Easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (0.5f);
			GameObject.Find ("glue_particles").GetComponent<ParticleSystem>().Play (); 
			GameObject.Find ("drop_sound").GetComponent<AudioSource>().Play ();
			StartCoroutine (crack4());
			yield return new WaitForSeconds (4f);
			GameObject.Find ("glue_particles").GetComponent<ParticleSystem>().Stop (); 
			GameObject.Find ("drop_sound").GetComponent<AudioSource>().Stop ();
			
			// The success sound and particles start as soon as the fourth drop stops, 0.5 s before
			// the glue leaves.
			GameObject.Find ("great").GetComponent<AudioSource>().Play ();
			GameObject.Find ("taskparticles").GetComponent<ParticleSystem>().Play();
			yield return new WaitForSeconds (0.5f);	
			iTween.MoveTo (GameObject.Find ("glue"), iTween.Hash ("x", 6.390000f, "y", 0.3257174f, "time", 1.5f, "Easetype", iTween.EaseType.easeInBack, "oncomplete", "action", "oncompletetarget", gameObject));
		}
	}
	
	/// <summary>
	/// Lowers crack1's alpha by 0.003 per step, then starts a fresh copy of itself, so the fade
	/// continues for as long as this component keeps running coroutines. Starting from alpha 1, it
	/// reaches 0 after 334 steps: at least 3.34 s, and longer below 100 frames per second, because
	/// WaitForSeconds only resumes on a frame. The tint is rebuilt as white each step, so only
	/// alpha changes.
	/// </summary>
	IEnumerator crack1() 
	{
		yield return new WaitForSeconds (0.01f);	
		GameObject.Find ("crack1").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, GameObject.Find ("crack1").GetComponent<tk2dSprite>().color.a - 0.003f);
		StartCoroutine (crack1());	
	}
	
	/// <summary>
	/// Same self-restarting fade as crack1, applied to crack2; the second glue round starts it.
	/// </summary>
	IEnumerator crack2() 
	{
		yield return new WaitForSeconds (0.01f);	
		GameObject.Find ("crack2").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, GameObject.Find ("crack2").GetComponent<tk2dSprite>().color.a - 0.003f);
		StartCoroutine (crack2());	
	}
	
	/// <summary>
	/// Same fade as crack1, applied to crack3; the third glue round starts it.
	/// </summary>
	IEnumerator crack3() 
	{
		yield return new WaitForSeconds (0.01f);	
		GameObject.Find ("crack3").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, GameObject.Find ("crack3").GetComponent<tk2dSprite>().color.a - 0.003f);
		StartCoroutine (crack3());	
	}
	
	/// <summary>
	/// Same fade as crack1, applied to crack4; the fourth glue round starts it.
	/// </summary>
	IEnumerator crack4() 
	{
		yield return new WaitForSeconds (0.01f);	
		GameObject.Find ("crack4").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, GameObject.Find ("crack4").GetComponent<tk2dSprite>().color.a - 0.003f);
		StartCoroutine (crack4());
	}
	
	/// <summary>
	/// Begins stage 3. drag with count 3 makes the webremover draggable and shows three hints at
	/// once, indication3 to indication5.
	/// </summary>
	void webremover_button()
	{
		count = 3;
		iTween.Stop (GameObject.Find ("webremover_button"));
		Destroy (GameObject.Find ("webremover_button").GetComponent<ScaleBtnEffect>());
		Destroy (GameObject.Find ("webremover_button").GetComponent<tk2dButton>());
		
		iTween.MoveTo (GameObject.Find ("webremover"), iTween.Hash ("x", 1.987956f, "y", 2.176914f, "time", 1.5f, "Easetype", iTween.EaseType.easeInOutBack, "oncomplete", "drag", "oncompletetarget", gameObject));
		StartCoroutine (sound2 ());
	}
	
	/// <summary>
	/// Finishes stage 3 once all three web flags are true; otherwise it does nothing. The exit
	/// tween's oncomplete calls action with count 3, which enables window_button.
	/// </summary>
	public void web()
	{
		if (GameManager.Instance.web1 == true && GameManager.Instance.web2 == true && GameManager.Instance.web3 == true)
		{
			GameObject.Find ("great").GetComponent<AudioSource>().Play ();
			GameObject.Find ("taskparticles").GetComponent<ParticleSystem>().Play();
			Destroy (GameObject.Find ("webremover").GetComponent<Drag>());
			iTween.MoveTo (GameObject.Find ("webremover"), iTween.Hash ("x", 6.237040f, "y", 0.05237198f, "time", 1.5f, "Easetype", iTween.EaseType.easeInBack, "oncomplete", "action", "oncompletetarget", gameObject));
		}
	}
	
	/// <summary>
	/// Begins stage 4. drag with count 4 makes the window draggable and shows indication6.
	/// </summary>
	void window_button()
	{
		count = 4;
		iTween.Stop (GameObject.Find ("window_button"));
		Destroy (GameObject.Find ("window_button").GetComponent<ScaleBtnEffect>());
		Destroy (GameObject.Find ("window_button").GetComponent<tk2dButton>());
		
		iTween.MoveTo (GameObject.Find ("window"), iTween.Hash ("x", -2.51f, "y", 1.739014f, "time", 1.5f, "Easetype", iTween.EaseType.easeInOutBack, "oncomplete", "drag", "oncompletetarget", gameObject));
		StartCoroutine (sound2 ());
	}
	
	/// <summary>
	/// Ends stage 4 on a single call, with no flag check. Unlike the other tools, the window is not
	/// sent off-screen; it tweens to a fixed spot in the scene. The oncomplete calls action with
	/// count 4, which plays the door and success sounds and enables nail_button.
	/// </summary>
	public void window()
	{
		GameObject.Find ("indication6").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0);	
		Destroy (GameObject.Find ("window").GetComponent<Drag>());
		iTween.MoveTo (GameObject.Find ("window"), iTween.Hash ("x", 0.7812481f, "y", 0.522526f, "time", 1.5f, "Easetype", iTween.EaseType.easeInBack, "oncomplete", "action", "oncompletetarget", gameObject));
	}
	
	/// <summary>
	/// Stage 5 has no tool to drag. It shows the nails, plays the success feedback and, 0.5 s
	/// later, calls action with count 5 to enable hammer_button. There is no bell here, since
	/// sound2 is not started.
	/// </summary>
	void nail_button()
	{
		count = 5;
		iTween.Stop (GameObject.Find ("nail_button"));
		Destroy (GameObject.Find ("nail_button").GetComponent<ScaleBtnEffect>());
		Destroy (GameObject.Find ("nail_button").GetComponent<tk2dButton>());
		// Uses the stored reference, because Find cannot reach the nails while they are inactive.
		nails.SetActive (true);
		// All four nail colliders start off, so no nail can be hit before the hammer stage enables
		// them one by one, beginning with nail1 in drag.
		GameObject.Find ("nail1").GetComponent<BoxCollider2D>().enabled = false;
		GameObject.Find ("nail2").GetComponent<BoxCollider2D>().enabled = false;
		GameObject.Find ("nail3").GetComponent<BoxCollider2D>().enabled = false;
		GameObject.Find ("nail4").GetComponent<BoxCollider2D>().enabled = false;
		
		GameObject.Find ("great").GetComponent<AudioSource>().Play ();
		GameObject.Find ("taskparticles").GetComponent<ParticleSystem>().Play();
		
		Invoke ("action", 0.5f);
	}
	
	/// <summary>
	/// Begins stage 6. The hammer is tilted to -19.5 degrees before it slides in, which is the
	/// raised pose every strike starts from. drag with count 6 makes it draggable, enables nail1's
	/// collider and shows indication7.
	/// </summary>
	void hammer_button()
	{
		count = 6;
		iTween.Stop (GameObject.Find ("hammer_button"));
		Destroy (GameObject.Find ("hammer_button").GetComponent<ScaleBtnEffect>());
		Destroy (GameObject.Find ("hammer_button").GetComponent<tk2dButton>());
		GameObject.Find ("hammer").transform.localRotation = Quaternion.Euler (0, 0, -19.5f);
		iTween.MoveTo (GameObject.Find ("hammer"), iTween.Hash ("x", -1.94195f, "y", 1.599875f, "time", 1.5f, "Easetype", iTween.EaseType.easeInOutBack, "oncomplete", "drag", "oncompletetarget", gameObject));
		StartCoroutine (sound2 ());
	}
	
	/// <summary>
	/// Starts the nail1 chain, which runs only through iTween oncomplete names and Invoke. Each
	/// strike moves onto the nail in 0.1 s, swings to 0 degrees, plays HammerSound and swaps the
	/// nail sprite, waits 0.2 s, then snaps back to -19.5 and shifts slightly. Three strikes set
	/// nail1's sprite to the collection names 2, 3 and 4, then movehammer1 returns the hammer.
	/// These methods are looked up by string, so renaming one breaks the chain.
	/// </summary>
	public void hammer1()
	{
		GameObject.Find ("indication7").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0);	
		iTween.MoveTo (GameObject.Find ("hammer"), iTween.Hash ("x", 1.285115f, "y", -0.4998391f, "time", 0.1f, "easetype", iTween.EaseType.linear, "oncomplete", "roatation1", "oncompletetarget", gameObject));
	}
	
	/// <summary>
	/// Swings the hammer down to z 0 in 0.2 s; reaching it is the first strike on nail1.
	/// </summary>
	void roatation1()
	{
		iTween.RotateTo (GameObject.Find ("hammer"), iTween.Hash ("z", 0f, "time", 0.2f, "easetype", iTween.EaseType.linear, "oncomplete", "movescrew1", "oncompletetarget", gameObject));
	}
	
	void movescrew1()
	{
		GameObject.Find ("HammerSound").GetComponent<AudioSource>().Play ();
		// The sprite is looked up by name in nail1's own collection, so the collection must
		// contain sprites named 2, 3 and 4.
		GameObject.Find ("nail1").GetComponent<tk2dSprite> ().SetSprite(GameObject.Find ("nail1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("2"));
		Invoke ("movescrew1_1", 0.2f);
	}
	
	void movescrew1_1()
	{
		// Snapping the rotation back raises the hammer at once, before the next 0.1 s move toward
		// the nail.
		GameObject.Find ("hammer").transform.localRotation = Quaternion.Euler (0, 0, -19.5f);
		iTween.MoveTo(GameObject.Find ("hammer"), iTween.Hash ("x", 1.213351f, "y", -0.4926627f, "time", 0.1f, "easetype", iTween.EaseType.linear, "oncomplete", "roatation2", "oncompletetarget", gameObject));
	}
	
	void roatation2()
	{
		iTween.RotateTo(GameObject.Find ("hammer"), iTween.Hash ("z", 0f, "time", 0.2f, "easetype", iTween.EaseType.linear, "oncomplete", "movescrew2", "oncompletetarget", gameObject));
	}
	
	void movescrew2()
	{
		GameObject.Find ("HammerSound").GetComponent<AudioSource>().Play ();
		GameObject.Find ("nail1").GetComponent<tk2dSprite> ().SetSprite(GameObject.Find ("nail1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("3"));
		Invoke ("movescrew2_1", 0.2f);
	}
	
	void movescrew2_1()
	{
		GameObject.Find ("hammer").transform.localRotation = Quaternion.Euler (0, 0, -19.5f);
		iTween.MoveTo(GameObject.Find ("hammer"), iTween.Hash ("x", 1.048293f, "y", -0.4137218f, "time", 0.1f, "easetype", iTween.EaseType.linear, "oncomplete", "roatation3", "oncompletetarget", gameObject));
	}
	
	/// <summary>
	/// The third swing on each nail takes 0.1 s instead of 0.2 s.
	/// </summary>
	void roatation3()
	{
		iTween.RotateTo(GameObject.Find ("hammer"), iTween.Hash ("z", 0f, "time", 0.1f, "easetype", iTween.EaseType.linear, "oncomplete", "movescrew3", "oncompletetarget", gameObject));
	}
	
	void movescrew3()
	{
		GameObject.Find ("HammerSound").GetComponent<AudioSource>().Play ();
		// Sprite 4 is the last of nail1's three states.
		GameObject.Find ("nail1").GetComponent<tk2dSprite> ().SetSprite(GameObject.Find ("nail1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("4"));
		Invoke ("movescrew3_1", 0.2f);
	}
	
	void movescrew3_1()
	{
		GameObject.Find ("hammer").transform.localRotation = Quaternion.Euler (0, 0, -19.5f);
		// The oncomplete goes to movehammer1 rather than another rotation, ending the strikes on
		// nail1.
		iTween.MoveTo(GameObject.Find ("hammer"), iTween.Hash ("x", 0.8832347f, "y", -0.3634867f, "time", 0.1f, "easetype", iTween.EaseType.linear, "oncomplete", "movehammer1", "oncompletetarget", gameObject));
	}
	
	void movehammer1()
	{
		// Returns the hammer to the rest spot (1.759334, 0.6799705). movehammer2 and movehammer4
		// use the same spot.
		iTween.MoveTo (GameObject.Find ("hammer"), iTween.Hash ("x", 1.759334f, "y", 0.6799705f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "movehammer1_1", "oncompletetarget", gameObject));
	}
	
	/// <summary>
	/// Hands control back to the player by showing indication8 and making the hammer draggable
	/// again. Only nail2's collider is enabled, so the nails must be hit in order.
	/// </summary>
	void movehammer1_1()
	{
		GameObject.Find ("indication8").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 1f);	
		GameObject.Find ("hammer").AddComponent<Drag>();
		GameObject.Find ("hammer").AddComponent<ScaleBtnEffect>();
		GameObject.Find ("nail2").GetComponent<BoxCollider2D>().enabled = true;
	}
	
	/// <summary>
	/// Same three-strike chain as hammer1, applied to nail2 through roatation4 to movescrew6_1,
	/// ending in movehammer2.
	/// </summary>
	public void hammer2()
	{
		GameObject.Find ("indication8").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0);	
		iTween.MoveTo (GameObject.Find ("hammer"), iTween.Hash ("x", 0.3369179f, "y", -0.6934941f, "time", 0.1f, "easetype", iTween.EaseType.linear, "oncomplete", "roatation4", "oncompletetarget", gameObject));
	}
	
	void roatation4()
	{
		iTween.RotateTo (GameObject.Find ("hammer"), iTween.Hash ("z", 0f, "time", 0.2f, "easetype", iTween.EaseType.linear, "oncomplete", "movescrew4", "oncompletetarget", gameObject));
	}
	
	void movescrew4()
	{
		GameObject.Find ("HammerSound").GetComponent<AudioSource>().Play ();
		// First strike on nail2, which sets sprite 2 in the same way as nail1.
		GameObject.Find ("nail2").GetComponent<tk2dSprite> ().SetSprite(GameObject.Find ("nail2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("2"));
		Invoke ("movescrew4_1", 0.2f);
	}
	
	void movescrew4_1()
	{
		GameObject.Find ("hammer").transform.localRotation = Quaternion.Euler (0, 0, -19.5f);
		iTween.MoveTo(GameObject.Find ("hammer"), iTween.Hash ("x", 0.2270978f, "y", -0.609017f, "time", 0.1f, "easetype", iTween.EaseType.linear, "oncomplete", "roatation5", "oncompletetarget", gameObject));
	}
	
	void roatation5()
	{
		iTween.RotateTo(GameObject.Find ("hammer"), iTween.Hash ("z", 0f, "time", 0.2f, "easetype", iTween.EaseType.linear, "oncomplete", "movescrew5", "oncompletetarget", gameObject));
	}
	
	void movescrew5()
	{
		GameObject.Find ("HammerSound").GetComponent<AudioSource>().Play ();
		GameObject.Find ("nail2").GetComponent<tk2dSprite> ().SetSprite(GameObject.Find ("nail2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("3"));
		Invoke ("movescrew5_1", 0.2f);
	}
	
	void movescrew5_1()
	{
		GameObject.Find ("hammer").transform.localRotation = Quaternion.Euler (0, 0, -19.5f);
		iTween.MoveTo(GameObject.Find ("hammer"), iTween.Hash ("x", 0.04969609f, "y", -0.5498831f, "time", 0.1f, "easetype", iTween.EaseType.linear, "oncomplete", "roatation6", "oncompletetarget", gameObject));
	}
	
	void roatation6()
	{
		iTween.RotateTo(GameObject.Find ("hammer"), iTween.Hash ("z", 0f, "time", 0.1f, "easetype", iTween.EaseType.linear, "oncomplete", "movescrew6", "oncompletetarget", gameObject));
	}
	
	void movescrew6()
	{
		GameObject.Find ("HammerSound").GetComponent<AudioSource>().Play ();
		GameObject.Find ("nail2").GetComponent<tk2dSprite> ().SetSprite(GameObject.Find ("nail2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("4"));
		Invoke ("movescrew6_1", 0.2f);
	}
	
	void movescrew6_1()
	{
		GameObject.Find ("hammer").transform.localRotation = Quaternion.Euler (0, 0, -19.5f);
		// Last lift on nail2; its oncomplete returns the hammer instead of swinging again.
		iTween.MoveTo(GameObject.Find ("hammer"), iTween.Hash ("x", -0.1361533f, "y", -0.4907494f, "time", 0.1f, "easetype", iTween.EaseType.linear, "oncomplete", "movehammer2", "oncompletetarget", gameObject));
	}
	
	void movehammer2()
	{
		iTween.MoveTo (GameObject.Find ("hammer"), iTween.Hash ("x", 1.759334f, "y", 0.6799705f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "movehammer2_1", "oncompletetarget", gameObject));
	}
	
	void movehammer2_1()
	{
		// Shows indication9 and enables only nail3's collider, the next nail in order.
		GameObject.Find ("indication9").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 1f);	
		GameObject.Find ("hammer").AddComponent<Drag>();
		GameObject.Find ("hammer").AddComponent<ScaleBtnEffect>();
		GameObject.Find ("nail3").GetComponent<BoxCollider2D>().enabled = true;
	}
	
	/// <summary>
	/// Same three-strike chain for nail3 through roatation7 to movescrew9_1, ending in movehammer4.
	/// </summary>
	public void hammer3()
	{
		GameObject.Find ("indication9").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0);	
		iTween.MoveTo (GameObject.Find ("hammer"), iTween.Hash ("x", 0.3609638f, "y", -1.601315f, "time", 0.1f, "easetype", iTween.EaseType.linear, "oncomplete", "roatation7", "oncompletetarget", gameObject));
	}
	
	void roatation7()
	{
		iTween.RotateTo (GameObject.Find ("hammer"), iTween.Hash ("z", 0f, "time", 0.2f, "easetype", iTween.EaseType.linear, "oncomplete", "movescrew7", "oncompletetarget", gameObject));
	}
	
	void movescrew7()
	{
		GameObject.Find ("HammerSound").GetComponent<AudioSource>().Play ();
		GameObject.Find ("nail3").GetComponent<tk2dSprite> ().SetSprite(GameObject.Find ("nail3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("2"));
		Invoke ("movescrew7_1", 0.2f);
	}
	
	void movescrew7_1()
	{
		GameObject.Find ("hammer").transform.localRotation = Quaternion.Euler (0, 0, -19.5f);
		iTween.MoveTo(GameObject.Find ("hammer"), iTween.Hash ("x", 0.2261523f, "y", -1.542335f, "time", 0.1f, "easetype", iTween.EaseType.linear, "oncomplete", "roatation8", "oncompletetarget", gameObject));
	}
	
	void roatation8()
	{
		iTween.RotateTo(GameObject.Find ("hammer"), iTween.Hash ("z", 0f, "time", 0.2f, "easetype", iTween.EaseType.linear, "oncomplete", "movescrew8", "oncompletetarget", gameObject));
	}
	
	void movescrew8()
	{
		GameObject.Find ("HammerSound").GetComponent<AudioSource>().Play ();
		GameObject.Find ("nail3").GetComponent<tk2dSprite> ().SetSprite(GameObject.Find ("nail3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("3"));
		Invoke ("movescrew8_1", 0.2f);
	}
	
	void movescrew8_1()
	{
		GameObject.Find ("hammer").transform.localRotation = Quaternion.Euler (0, 0, -19.5f);
		iTween.MoveTo(GameObject.Find ("hammer"), iTween.Hash ("x", 0.06606352f, "y", -1.466503f, "time", 0.1f, "easetype", iTween.EaseType.linear, "oncomplete", "roatation9", "oncompletetarget", gameObject));
	}
	
	void roatation9()
	{
		iTween.RotateTo(GameObject.Find ("hammer"), iTween.Hash ("z", 0f, "time", 0.1f, "easetype", iTween.EaseType.linear, "oncomplete", "movescrew9", "oncompletetarget", gameObject));
	}
	
	void movescrew9()
	{
		GameObject.Find ("HammerSound").GetComponent<AudioSource>().Play ();
		GameObject.Find ("nail3").GetComponent<tk2dSprite> ().SetSprite(GameObject.Find ("nail3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("4"));
		Invoke ("movescrew9_1", 0.2f);
	}
	
	void movescrew9_1()
	{
		GameObject.Find ("hammer").transform.localRotation = Quaternion.Euler (0, 0, -19.5f);
		iTween.MoveTo(GameObject.Find ("hammer"), iTween.Hash ("x", -0.1108767f, "y", -1.399097f, "time", 0.1f, "easetype", iTween.EaseType.linear, "oncomplete", "movehammer4", "oncompletetarget", gameObject));
	}
	
	void movehammer4()
	{
		iTween.MoveTo (GameObject.Find ("hammer"), iTween.Hash ("x", 1.759334f, "y", 0.6799705f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "movehammer4_1", "oncompletetarget", gameObject));
	}
	
	void movehammer4_1()
	{
		// Shows indication10 and enables nail4's collider for the final nail.
		GameObject.Find ("indication10").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 1f);	
		GameObject.Find ("hammer").AddComponent<Drag>();
		GameObject.Find ("hammer").AddComponent<ScaleBtnEffect>();
		GameObject.Find ("nail4").GetComponent<BoxCollider2D>().enabled = true;
	}
	
	/// <summary>
	/// Same chain for nail4 through roatation10 to movescrew12_1. This time it ends in movehammer5,
	/// which takes the hammer away instead of returning it.
	/// </summary>
	public void hammer4()
	{
		GameObject.Find ("indication10").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0);	
		iTween.MoveTo (GameObject.Find ("hammer"), iTween.Hash ("x", 1.306962f, "y", -1.545367f, "time", 0.1f, "easetype", iTween.EaseType.linear, "oncomplete", "roatation10", "oncompletetarget", gameObject));
	}
	
	void roatation10()
	{
		iTween.RotateTo (GameObject.Find ("hammer"), iTween.Hash ("z", 0f, "time", 0.2f, "easetype", iTween.EaseType.linear, "oncomplete", "movescrew10", "oncompletetarget", gameObject));
	}
	
	void movescrew10()
	{
		GameObject.Find ("HammerSound").GetComponent<AudioSource>().Play ();
		GameObject.Find ("nail4").GetComponent<tk2dSprite> ().SetSprite(GameObject.Find ("nail4").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("2"));
		Invoke ("movescrew10_1", 0.2f);
	}
	
	void movescrew10_1()
	{
		GameObject.Find ("hammer").transform.localRotation = Quaternion.Euler (0, 0, -19.5f);
		iTween.MoveTo(GameObject.Find ("hammer"), iTween.Hash ("x", 1.168200f, "y", -1.473805f, "time", 0.1f, "easetype", iTween.EaseType.linear, "oncomplete", "roatation11", "oncompletetarget", gameObject));
	}
	
	void roatation11()
	{
		iTween.RotateTo(GameObject.Find ("hammer"), iTween.Hash ("z", 0f, "time", 0.2f, "easetype", iTween.EaseType.linear, "oncomplete", "movescrew11", "oncompletetarget", gameObject));
	}
	
	void movescrew11()
	{
		GameObject.Find ("HammerSound").GetComponent<AudioSource>().Play ();
		GameObject.Find ("nail4").GetComponent<tk2dSprite> ().SetSprite(GameObject.Find ("nail4").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("3"));
		Invoke ("movescrew11_1", 0.2f);
	}
	
	void movescrew11_1()
	{
		GameObject.Find ("hammer").transform.localRotation = Quaternion.Euler (0, 0, -19.5f);
		iTween.MoveTo(GameObject.Find ("hammer"), iTween.Hash ("x", 1.149635f, "y", -1.477942f, "time", 0.1f, "easetype", iTween.EaseType.linear, "oncomplete", "roatation12", "oncompletetarget", gameObject));
	}
	
	void roatation12()
	{
		iTween.RotateTo(GameObject.Find ("hammer"), iTween.Hash ("z", 0f, "time", 0.1f, "easetype", iTween.EaseType.linear, "oncomplete", "movescrew12", "oncompletetarget", gameObject));
	}
	
	void movescrew12()
	{
		GameObject.Find ("HammerSound").GetComponent<AudioSource>().Play ();
		GameObject.Find ("nail4").GetComponent<tk2dSprite> ().SetSprite(GameObject.Find ("nail4").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("4"));
		Invoke ("movescrew12_1", 0.2f);
	}
	
	void movescrew12_1()
	{
		GameObject.Find ("hammer").transform.localRotation = Quaternion.Euler (0, 0, -19.5f);
		iTween.MoveTo(GameObject.Find ("hammer"), iTween.Hash ("x", 0.9923086f, "y", -1.388041f, "time", 0.1f, "easetype", iTween.EaseType.linear, "oncomplete", "movehammer5", "oncompletetarget", gameObject));
	}
	
	void movehammer5()
	{
		// Sends the hammer off to x 5.35 instead of the rest spot. The success sound and particles
		// start together with the tween, not when it ends.
		iTween.MoveTo (GameObject.Find ("hammer"), iTween.Hash ("x", 5.35f, "y", -1.388041f, "time", 1.5f, "easetype", iTween.EaseType.easeInOutBack, "oncomplete", "movehammer5_1", "oncompletetarget", gameObject));
		GameObject.Find ("great").GetComponent<AudioSource>().Play ();
		GameObject.Find ("taskparticles").GetComponent<ParticleSystem>().Play();
	}
	
	/// <summary>
	/// Final step of the level. No Drag is added back; instead cock_button becomes pressable and
	/// indication11 is shown.
	/// </summary>
	void movehammer5_1()
	{
		GameObject.Find ("indication11").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 1f);	
		GameObject.Find ("cock_button").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find ("cock_button").AddComponent<ScaleBtnEffect>();
	}
	
	/// <summary>
	/// Rings the bell 0.5 s after a tool button is pressed. broom, glue, webremover, window and
	/// hammer buttons start it; nail_button does not.
	/// </summary>
	IEnumerator sound2 () 
	{
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("bell").GetComponent<AudioSource>().Play ();
	}
	
	/// <summary>
	/// Enables the button for the next stage, chosen by count: count k enables the button that sets
	/// count k + 1. It is called by the intro tween, by each tool's exit tween and by nail_button's
	/// Invoke. Count 6 has no branch, because the hammer stage ends in movehammer5_1.
	/// ScaleBtnEffect is added back here because the button handlers destroy it along with
	/// tk2dButton.
	/// </summary>
	void action()
	{
		if (count == 0)
		{
			GameObject.Find ("broom_button").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find ("broom_button").AddComponent<ScaleBtnEffect>();
		}
		
		if (count == 1)
		{
			GameObject.Find ("glue_button").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find ("glue_button").AddComponent<ScaleBtnEffect>();
		}
		
		if (count == 2)
		{
			GameObject.Find ("webremover_button").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find ("webremover_button").AddComponent<ScaleBtnEffect>();
		}
		
		if (count == 3)
		{
			GameObject.Find ("window_button").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find ("window_button").AddComponent<ScaleBtnEffect>();
		}
		
		// The window stage's completion gets its door sound and success feedback here, since
		// window() plays none itself.
		if (count == 4)
		{
			GameObject.Find ("door_sound").GetComponent<AudioSource>().Play ();
			GameObject.Find ("great").GetComponent<AudioSource>().Play ();
			GameObject.Find ("taskparticles").GetComponent<ParticleSystem>().Play();
			GameObject.Find ("nail_button").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find ("nail_button").AddComponent<ScaleBtnEffect>();
		}
		
		if (count == 5)
		{
			GameObject.Find ("hammer_button").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find ("hammer_button").AddComponent<ScaleBtnEffect>();
		}
	}
	
	/// <summary>
	/// Called when a tool finishes sliding in; count decides which tool becomes draggable and which
	/// hints appear. Count 5 has no branch, because the nail stage has no tool.
	/// </summary>
	void drag()
	{
		if (count == 1)
		{
			GameObject.Find ("broom").AddComponent<Drag>();
			GameObject.Find ("broom").AddComponent<ScaleBtnEffect>();
			GameObject.Find ("indication1").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 1f);	
		}
		
		if (count == 2)
		{
			GameObject.Find ("glue").AddComponent<Drag>();
			GameObject.Find ("glue").AddComponent<ScaleBtnEffect>();
			GameObject.Find ("indication2").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 1f);
		}
		
		if (count == 3)
		{
			GameObject.Find ("webremover").AddComponent<Drag>();
			GameObject.Find ("webremover").AddComponent<ScaleBtnEffect>();
			GameObject.Find ("indication3").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 1f);	
			GameObject.Find ("indication4").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 1f);	
			GameObject.Find ("indication5").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 1f);	
		}
		
		if (count == 4)
		{
			GameObject.Find ("window").AddComponent<Drag>();
			GameObject.Find ("window").AddComponent<ScaleBtnEffect>();
			GameObject.Find ("indication6").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 1f);	
		}
		
		// Only nail1's collider is enabled here; nail2 to nail4 are enabled later by the hammer
		// chain, one after each nail is driven.
		if (count == 6)
		{
			GameObject.Find ("hammer").AddComponent<Drag>();
			GameObject.Find ("hammer").AddComponent<ScaleBtnEffect>();
			GameObject.Find ("nail1").GetComponent<BoxCollider2D>().enabled = true;
			GameObject.Find ("indication7").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 1f);
		}
	}
	
	/// <summary>
	/// Destroying the tk2dButton first stops any further press from reaching this handler. The
	/// scene is then loaded by build index 5.
	/// </summary>
	void cock_button()
	{
		Destroy (GameObject.Find ("cock_button").GetComponent<tk2dButton>());
		GameObject.Find ("indication11").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0);	
		Application.LoadLevel (5);
	}
	
	/// <summary>
	/// Loads the scene at build index 1, whatever stage count has reached.
	/// </summary>
	void back_button()
	{
		Application.LoadLevel (1);
	}

	void Update () 
	{
	
	}
}
