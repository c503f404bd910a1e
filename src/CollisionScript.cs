/*
 * Handles 2D trigger contacts on the object carrying this component, choosing rules first by the
 * build index of the loaded scene (2, 3, 4 or 5) and then by the name or tag of the collider that
 * entered. Repeated contacts with thorn and leaf objects are counted in private fields. When a
 * count reaches its limit, the object is released to fall, a flag is set on the GameManager
 * singleton and the scene's controller component is told. Pick-up contacts and the "coll" drop
 * zone then read those same GameManager flags, so a thorn has to be cut before its drop can show.
 * Every scene object is looked up by name with GameObject.Find on each contact, so the handler
 * depends on exact object names in the scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements; //Reference to Advertisment
using UnityEngine.SocialPlatforms;

/// <summary>
/// Unity calls OnTriggerEnter2D when another 2D collider starts overlapping this object's collider,
/// provided one of the pair is a trigger and at least one side has a Rigidbody2D. Start runs once
/// before that, so the counters are zero before any contact is handled.
/// </summary>
public class CollisionScript : MonoBehaviour
{

    #region 
    int count;
    /// <summary>
    /// Contact counters for the objects named leaf1 to leaf4, one field per leaf. A leaf is
    /// finished on its eighth contact. The scene 2 and scene 4 branches both use these same fields.
    /// </summary>
    int count1;
    int count2;
    int count3;
    int count4;

    /// <summary>
    /// Contact counters for the objects named throne1 to throne9, where a value of 5 releases that
    /// thorn. Scene 2 uses the first seven and scene 3 all nine, and both branches share these
    /// fields.
    /// </summary>
    int throne1;
    int throne2;
    int throne3;
    int throne4;
    int throne5;
    int throne6;
    int throne7;
    int throne8;
    int throne9;
    private GameObject other1;

    private bool isGerm1Remove;
    private bool isGerm2Remove;
    private bool isGerm3Remove;
    private bool isGerm4Remove;
    private bool isGerm5Remove;

    /// <summary>
    /// Zeroes every leaf and thorn counter when the component first becomes active. Nothing else in
    /// this class resets them, so counts build up over this instance's whole life. For example, a
    /// leaf touched three times still needs five more contacts.
    /// </summary>
    void Start()
    {
        count = 0;

        count1 = 0;
        count2 = 0;
        count3 = 0;
        count4 = 0;
        throne1 = 0;
        throne2 = 0;
        throne3 = 0;
        throne4 = 0;
        throne5 = 0;
        throne6 = 0;
        throne7 = 0;
        throne8 = 0;
        throne9 = 0;

    }
    #endregion

    void OnCollisionEnter2D(Collision2D other)
    {
        
    }


    /// <summary>
    /// Runs once per new overlap. The scene checks are separate ifs, but only one index can match,
    /// so one scene's rules apply. Inside a scene, each test compares the entering object's name or
    /// tag and every matching test runs. A name can match only one name test, though in scene 3 the
    /// insect tag test is checked as well. GameObject.Find returns null for a missing or inactive
    /// object, so a wrong name makes the chained GetComponent call throw NullReferenceException,
    /// and the rest of the handler is skipped for that contact.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {
        // Scene build index 2: thorns are cut, leaves brushed, thorns picked up and then dropped
        // at coll. Every result is reported to the level1_scene component on the object named
        // level1_scene.
        if(Application.loadedLevel==2) {

        // Names without an underscore are the thorns still attached to the plant. Each entry
        // counts one cut, and the cut only takes effect on the fifth.
        if (other.gameObject.name == "throne1") {
            // The post-increment logs the count from before this hit. On the first hit the log
            // shows 0 while throne1 becomes 1.
            Debug.Log(throne1++);
            // The single cutting_particles system is played on every hit, whichever thorn was
            // touched.
            GameObject.Find("cutting_particles").GetComponent<ParticleSystem>().Play();
            // Only the fifth entry reaches this block. Hits 1 to 4 leave the counter at 1 to 4,
            // and any later entries push it to 6, 7 and up, so the release runs once even if
            // contacts keep arriving.
            if (throne1 == 5) {
                // Destroy is deferred to the end of the frame, so the next lines still find the
                // thorn unchanged. After that, the box collider no longer raises triggers for this
                // object.
                Destroy(GameObject.Find("throne1").GetComponent<BoxCollider2D>());
                    // Sets the local rotation to 45 degrees clockwise about Z, replacing any
                    // earlier rotation rather than adding to it. It then raises the draw order to
                    // 15 and adds a Rigidbody2D, which with default gravity makes the thorn fall.
                    GameObject.Find("throne1").transform.localRotation = Quaternion.Euler(0, 0, -45);
                    GameObject.Find("throne1").GetComponent<tk2dSprite>().SortingOrder = 15;
                    GameObject.Find("throne1").AddComponent<Rigidbody2D>();
                    // This flag is what the coll branch later tests to decide which thorn to hide
                    // and which box sprite to show.
                    GameManager.Instance.throne_1 = true;
                // Tells the scene controller that one more thorn has been cut.
                GameObject.Find("level1_scene").GetComponent<level1_scene>().thorn();

            }

        }


        // Same five-hit rule as throne1, with its own counter and the flag throne_2.
        if (other.gameObject.name == "throne2") {
            Debug.Log(throne2++);
            GameObject.Find("cutting_particles").GetComponent<ParticleSystem>().Play();
            if (throne2 == 5) {
                Destroy(GameObject.Find("throne2").GetComponent<BoxCollider2D>());
                    GameObject.Find("throne2").transform.localRotation = Quaternion.Euler(0, 0, -45);
                    GameObject.Find("throne2").GetComponent<tk2dSprite>().SortingOrder = 15;
                    GameObject.Find("throne2").AddComponent<Rigidbody2D>();
                    GameManager.Instance.throne_2 = true;
                GameObject.Find("level1_scene").GetComponent<level1_scene>().thorn();

            }

        }


        // The release steps here run in a different order. Because Destroy only acts at the end of
        // the frame, removing the collider last gives the same outcome as removing it first.
        if (other.gameObject.name == "throne3") {
            Debug.Log(throne3++);
            GameObject.Find("cutting_particles").GetComponent<ParticleSystem>().Play();
            if (throne3 == 5) {
                    GameObject.Find("throne3").transform.localRotation = Quaternion.Euler(0, 0, -45);
                    GameObject.Find("throne3").GetComponent<tk2dSprite>().SortingOrder = 15;
                    GameObject.Find("throne3").AddComponent<Rigidbody2D>();
                    Destroy (GameObject.Find("throne3").GetComponent<BoxCollider2D>());
                    GameManager.Instance.throne_3 = true;
                GameObject.Find("level1_scene").GetComponent<level1_scene>().thorn();

            }

        }

		// throne4 to throne7 repeat the same pattern, each with its own counter and GameManager
		// flag. This scene has no branch for throne8 or throne9.
		if (other.gameObject.name == "throne4") {
			Debug.Log(throne4++);
			GameObject.Find("cutting_particles").GetComponent<ParticleSystem>().Play();
			if (throne4 == 5) {
				Destroy(GameObject.Find("throne4").GetComponent<BoxCollider2D>());
                    GameObject.Find("throne4").transform.localRotation = Quaternion.Euler(0, 0, -45);
                    GameObject.Find("throne4").GetComponent<tk2dSprite>().SortingOrder = 15;
                    GameObject.Find("throne4").AddComponent<Rigidbody2D>();
                    GameManager.Instance.throne_4 = true;
                GameObject.Find("level1_scene").GetComponent<level1_scene>().thorn();

			}

        }

		if (other.gameObject.name == "throne5") {
			Debug.Log(throne5++);
			GameObject.Find("cutting_particles").GetComponent<ParticleSystem>().Play();
			if (throne5 == 5) {
				Destroy(GameObject.Find("throne5").GetComponent<BoxCollider2D>());
                    GameObject.Find("throne5").transform.localRotation = Quaternion.Euler(0, 0, -45);
                    GameObject.Find("throne5").GetComponent<tk2dSprite>().SortingOrder = 15;
                    GameObject.Find("throne5").AddComponent<Rigidbody2D>();
                    GameManager.Instance.throne_5 = true;
                GameObject.Find("level1_scene").GetComponent<level1_scene>().thorn();

			}

        }

		if (other.gameObject.name == "throne6") {
			Debug.Log(throne6++);
			GameObject.Find("cutting_particles").GetComponent<ParticleSystem>().Play();
			if (throne6 == 5) {
				Destroy(GameObject.Find("throne6").GetComponent<BoxCollider2D>());
                    GameObject.Find("throne6").transform.localRotation = Quaternion.Euler(0, 0, -45);
                    GameObject.Find("throne6").GetComponent<tk2dSprite>().SortingOrder = 15;
                    GameObject.Find("throne6").AddComponent<Rigidbody2D>();
                    GameManager.Instance.throne_6 = true;
                GameObject.Find("level1_scene").GetComponent<level1_scene>().thorn();

			}

        }

		// Last thorn checked in scene 2. A fifth hit here sets throne_7, which the coll block
		// reads.
		if (other.gameObject.name == "throne7") {
			Debug.Log(throne7++);
			GameObject.Find("cutting_particles").GetComponent<ParticleSystem>().Play();
			if (throne7 == 5) {
				Destroy(GameObject.Find("throne7").GetComponent<BoxCollider2D>());
                    GameObject.Find("throne7").transform.localRotation = Quaternion.Euler(0, 0, -45);
                    GameObject.Find("throne7").GetComponent<tk2dSprite>().SortingOrder = 15;
                    GameObject.Find("throne7").AddComponent<Rigidbody2D>();
                    GameManager.Instance.throne_7 = true;
                GameObject.Find("level1_scene").GetComponent<level1_scene>().thorn();

			}

        }
		




        // Leaves need eight brush contacts. AudioSource.Play restarts brush_sound from the start
        // on every contact, so continuous brushing keeps restarting the clip.
        if (other.gameObject.name=="leaf1")
        {
            count1++;
            
                GameObject.Find("brush_sound").GetComponent<AudioSource>().Play();
                // On the eighth contact, as count1 runs 1 to 8, the leaf is finished. Its flag is
                // set, the sound stopped and its collider removed, then its draw order is raised
                // to 15 and a Rigidbody2D added so it drops. Leaves are not rotated, unlike
                // thorns.
                if (count1 == 8)
            {
                GameManager.Instance.leaf1 = true;
                GameObject.Find("brush_sound").GetComponent<AudioSource>().Stop();
                Destroy (GameObject.Find("leaf1").GetComponent<BoxCollider2D>());
                    GameObject.Find("leaf1").GetComponent<tk2dSprite>().SortingOrder = 15;
                    GameObject.Find("leaf1").AddComponent<Rigidbody2D>();
                // Tells level1_scene that one leaf has been brushed away.
                GameObject.Find("level1_scene").GetComponent<level1_scene>().brush();
            }

        }
        // leaf2 to leaf4 repeat the leaf1 steps, each with its own counter and GameManager flag.
        if (other.gameObject.name == "leaf2")
        {
                count2++;
                GameObject.Find("brush_sound").GetComponent<AudioSource>().Play();
                if (count2 == 8)
            {

                GameManager.Instance.leaf2 = true;
                GameObject.Find("brush_sound").GetComponent<AudioSource>().Stop();
                Destroy (GameObject.Find("leaf2").GetComponent<BoxCollider2D>());
                    GameObject.Find("leaf2").GetComponent<tk2dSprite>().SortingOrder = 15;
                    GameObject.Find("leaf2").AddComponent<Rigidbody2D>();
                    GameObject.Find("level1_scene").GetComponent<level1_scene>().brush();
            }

        }
        if (other.gameObject.name == "leaf3")
        {
                count3++;
                GameObject.Find("brush_sound").GetComponent<AudioSource>().Play();
                if (count3 == 8)
            {
                GameManager.Instance.leaf3 = true;
                GameObject.Find("brush_sound").GetComponent<AudioSource>().Stop();
                Destroy (GameObject.Find("leaf3").GetComponent<BoxCollider2D>());
                    GameObject.Find("leaf3").GetComponent<tk2dSprite>().SortingOrder = 15;
                    GameObject.Find("leaf3").AddComponent<Rigidbody2D>();
                    GameObject.Find("level1_scene").GetComponent<level1_scene>().brush();

            }

        }
        if (other.gameObject.name == "leaf4")
        {
                count4++;
                GameObject.Find("brush_sound").GetComponent<AudioSource>().Play();
                if (count4 == 8)
            {
                GameManager.Instance.leaf4 = true;
                GameObject.Find("brush_sound").GetComponent<AudioSource>().Stop();
                Destroy(GameObject.Find("leaf4").GetComponent<BoxCollider2D>());
                    GameObject.Find("leaf4").GetComponent<tk2dSprite>().SortingOrder = 15;
                    GameObject.Find("leaf4").AddComponent<Rigidbody2D>();
                    GameObject.Find("level1_scene").GetComponent<level1_scene>().brush();
            }

        }

        // Names with an underscore are the picked-up thorns, separate objects from the cut throne1
        // to throne7 above. Only this first pick also swaps two indicator sprites: alpha 1 shows
        // indication5 and alpha 0 hides indication10.
        if (other.gameObject.name == "throne_1")
        {
            GameObject.Find("indication5").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            GameObject.Find("indication10").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            // Removing the collider makes the pick register once. Draw order 19 then puts the
            // thorn above the released thorns at 15 before level1_scene.throne_1 is called.
            Destroy(GameObject.Find("throne_1").GetComponent<BoxCollider2D>());
            GameObject.Find("throne_1").GetComponent<Renderer>().sortingOrder=19;
            GameObject.Find("level1_scene").GetComponent<level1_scene>().throne_1();
        }
        // Same pick steps as throne_1, without the indicator swap.
        if (other.gameObject.name == "throne_2")
        {
                GameObject.Find("pick").GetComponent<AudioSource>().Play();
                Destroy(GameObject.Find("throne_2").GetComponent<BoxCollider2D>());
            GameObject.Find("throne_2").GetComponent<Renderer>().sortingOrder = 19;
            GameObject.Find("level1_scene").GetComponent<level1_scene>().throne_2();
        }
        if (other.gameObject.name == "throne_3")
        {
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            Destroy(GameObject.Find("throne_3").GetComponent<BoxCollider2D>());
                GameObject.Find("throne_3").GetComponent<Renderer>().sortingOrder = 19;
                GameObject.Find("level1_scene").GetComponent<level1_scene>().throne_3();
        }
        // throne_4 to throne_7 follow the throne_2 steps, each calling the matching method on
        // level1_scene.
        if (other.gameObject.name == "throne_4")
        {
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            Destroy(GameObject.Find("throne_4").GetComponent<BoxCollider2D>());
                GameObject.Find("throne_4").GetComponent<Renderer>().sortingOrder = 19;
                GameObject.Find("level1_scene").GetComponent<level1_scene>().throne_4();

        }
        if (other.gameObject.name == "throne_5")
        {
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            Destroy(GameObject.Find("throne_5").GetComponent<BoxCollider2D>());
                GameObject.Find("throne_5").GetComponent<Renderer>().sortingOrder = 19;
                GameObject.Find("level1_scene").GetComponent<level1_scene>().throne_5();

        }
        if (other.gameObject.name == "throne_6")
        {
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            Destroy(GameObject.Find("throne_6").GetComponent<BoxCollider2D>());
                GameObject.Find("throne_6").GetComponent<Renderer>().sortingOrder = 19;
                GameObject.Find("level1_scene").GetComponent<level1_scene>().throne_6();

        }
        if (other.gameObject.name == "throne_7")
        {
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            Destroy(GameObject.Find("throne_7").GetComponent<BoxCollider2D>());
                GameObject.Find("throne_7").GetComponent<Renderer>().sortingOrder = 19;
                GameObject.Find("level1_scene").GetComponent<level1_scene>().throne_7();

        }

            // coll is the drop target. Setting enabled to false acts at once, so this block
            // handles only the first entry unless something switches the collider back on.
            if (other.gameObject.name == "coll")
            {
                GameObject.Find("coll").GetComponent<BoxCollider2D>().enabled = false;
                // Each flag test is independent, so every thorn whose cut flag is true is handled
                // in this one contact. Each one gets a drop sound, is hidden with alpha 0, has its
                // _box sprite shown with alpha 1 and triggers one box() call. For example, with
                // throne_1 and throne_3 set, box() runs twice. The flags are never cleared in this
                // class, so every thorn cut so far is included.
                if (GameManager.Instance.throne_1)
                {
                    GameObject.Find("drop").GetComponent<AudioSource>().Play();
                    GameObject.Find("throne_1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                    GameObject.Find("throne_1_box").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                    // Removes the Drag component from the tweezer object. Since Destroy is
                    // deferred, later blocks in the same contact find the component again and
                    // destroy it once more.
                    Destroy(GameObject.Find("tweezer").GetComponent<Drag>());
                    GameObject.Find("level1_scene").GetComponent<level1_scene>().box();
                }
                if (GameManager.Instance.throne_2)
                {
                    GameObject.Find("drop").GetComponent<AudioSource>().Play();
                    GameObject.Find("throne_2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                    GameObject.Find("throne_2_box").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                    Destroy(GameObject.Find("tweezer").GetComponent<Drag>());
                    GameObject.Find("level1_scene").GetComponent<level1_scene>().box();

                }
                if (GameManager.Instance.throne_3)
                {
                    GameObject.Find("drop").GetComponent<AudioSource>().Play();
                    GameObject.Find("throne_3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                    GameObject.Find("throne_3_box").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                    Destroy(GameObject.Find("tweezer").GetComponent<Drag>());
                    GameObject.Find("level1_scene").GetComponent<level1_scene>().box();
                }
                if (GameManager.Instance.throne_4)
                {
                    GameObject.Find("drop").GetComponent<AudioSource>().Play();
                    GameObject.Find("throne_4").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                    GameObject.Find("throne_4_box").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                    Destroy(GameObject.Find("tweezer").GetComponent<Drag>());
                    GameObject.Find("level1_scene").GetComponent<level1_scene>().box();
                }
                if (GameManager.Instance.throne_5)
                {
                    GameObject.Find("drop").GetComponent<AudioSource>().Play();
                    GameObject.Find("throne_5").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                    GameObject.Find("throne_5_box").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                    Destroy(GameObject.Find("tweezer").GetComponent<Drag>());
                    GameObject.Find("level1_scene").GetComponent<level1_scene>().box();
                }
                if (GameManager.Instance.throne_6)
                {
                    GameObject.Find("drop").GetComponent<AudioSource>().Play();
                    GameObject.Find("throne_6").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                    GameObject.Find("throne_6_box").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                    Destroy(GameObject.Find("tweezer").GetComponent<Drag>());
                    GameObject.Find("level1_scene").GetComponent<level1_scene>().box();
                }
                if (GameManager.Instance.throne_7)
                {
                    GameObject.Find("drop").GetComponent<AudioSource>().Play();
                    GameObject.Find("throne_7").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                    GameObject.Find("throne_7_box").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                    Destroy(GameObject.Find("tweezer").GetComponent<Drag>());
                    GameObject.Find("level1_scene").GetComponent<level1_scene>().box();
                }
            }

        }

		// Scene build index 3 uses the same cut, pick and drop rules, reported to level1_scene2,
		// extended to nine thorns and a nest. Objects tagged insect are also removed on contact.
		// These thorn branches share the scene 2 counter fields and write no log line.
		if(Application.loadedLevel==3) {//second mission
			
			// Five hits release the thorn exactly as in scene 2. The only difference is that
			// level1_scene2.thorn is notified.
			if (other.gameObject.name == "throne1") {
				throne1++;
				GameObject.Find("cutting_particles").GetComponent<ParticleSystem>().Play();
				if (throne1 == 5) {
					Destroy(GameObject.Find("throne1").GetComponent<BoxCollider2D>());
                    GameObject.Find("throne1").transform.localRotation = Quaternion.Euler(0, 0, -45);
                    GameObject.Find("throne1").GetComponent<tk2dSprite>().SortingOrder = 15;
                    GameObject.Find("throne1").AddComponent<Rigidbody2D>();
                    GameManager.Instance.throne_1 = true;
                    GameObject.Find("level1_scene2").GetComponent<level1_scene2>().thorn();

				}

        }


        if (other.gameObject.name == "throne2") {
				throne2++;
				GameObject.Find("cutting_particles").GetComponent<ParticleSystem>().Play();
				if (throne2 == 5) {
					Destroy(GameObject.Find("throne2").GetComponent<BoxCollider2D>());
                    GameObject.Find("throne2").transform.localRotation = Quaternion.Euler(0, 0, -45);
                    GameObject.Find("throne2").GetComponent<tk2dSprite>().SortingOrder = 15;
                    GameObject.Find("throne2").AddComponent<Rigidbody2D>();
                    GameManager.Instance.throne_2 = true;
                    GameObject.Find("level1_scene2").GetComponent<level1_scene2>().thorn();

				}

        }


        if (other.gameObject.name == "throne3") {
				throne3++;
				GameObject.Find("cutting_particles").GetComponent<ParticleSystem>().Play();
				if (throne3 == 5) {
                    Destroy(GameObject.Find("throne3").GetComponent<BoxCollider2D>());
                    GameObject.Find("throne3").transform.localRotation = Quaternion.Euler(0, 0, -45);
                    GameObject.Find("throne3").GetComponent<tk2dSprite>().SortingOrder = 15;
                    GameObject.Find("throne3").AddComponent<Rigidbody2D>();
                    GameManager.Instance.throne_3 = true;
                    GameObject.Find("level1_scene2").GetComponent<level1_scene2>().thorn();

				}

        }

		if (other.gameObject.name == "throne4") {
				throne4++;
				GameObject.Find("cutting_particles").GetComponent<ParticleSystem>().Play();
				if (throne4 == 5) {
					Destroy(GameObject.Find("throne4").GetComponent<BoxCollider2D>());
                    GameObject.Find("throne4").transform.localRotation = Quaternion.Euler(0, 0, -45);
                    GameObject.Find("throne4").GetComponent<tk2dSprite>().SortingOrder = 15;
                    GameObject.Find("throne4").AddComponent<Rigidbody2D>();
                    GameManager.Instance.throne_4 = true;
                    GameObject.Find("level1_scene2").GetComponent<level1_scene2>().thorn();

				}

        }

		if (other.gameObject.name == "throne5") {
				throne5++;
				GameObject.Find("cutting_particles").GetComponent<ParticleSystem>().Play();
				if (throne5 == 5) {
					Destroy(GameObject.Find("throne5").GetComponent<BoxCollider2D>());
                    GameObject.Find("throne5").transform.localRotation = Quaternion.Euler(0, 0, -45);
                    GameObject.Find("throne5").GetComponent<tk2dSprite>().SortingOrder = 15;
                    GameObject.Find("throne5").AddComponent<Rigidbody2D>();
                    GameManager.Instance.throne_5 = true;
                    GameObject.Find("level1_scene2").GetComponent<level1_scene2>().thorn();

				}

        }

		if (other.gameObject.name == "throne6") {
				throne6++;
				GameObject.Find("cutting_particles").GetComponent<ParticleSystem>().Play();
				if (throne6 == 5) {
					Destroy(GameObject.Find("throne6").GetComponent<BoxCollider2D>());
                    GameObject.Find("throne6").transform.localRotation = Quaternion.Euler(0, 0, -45);
                    GameObject.Find("throne6").GetComponent<tk2dSprite>().SortingOrder = 15;
                    GameObject.Find("throne6").AddComponent<Rigidbody2D>();
                    GameManager.Instance.throne_6 = true;
                    GameObject.Find("level1_scene2").GetComponent<level1_scene2>().thorn();

				}

        }

		if (other.gameObject.name == "throne7") {
				throne7++;
				GameObject.Find("cutting_particles").GetComponent<ParticleSystem>().Play();
				if (throne7 == 5) {
					Destroy(GameObject.Find("throne7").GetComponent<BoxCollider2D>());
                    GameObject.Find("throne7").transform.localRotation = Quaternion.Euler(0, 0, -45);
                    GameObject.Find("throne7").GetComponent<tk2dSprite>().SortingOrder = 15;
                    GameObject.Find("throne7").AddComponent<Rigidbody2D>();
                    GameManager.Instance.throne_7 = true;
                    GameObject.Find("level1_scene2").GetComponent<level1_scene2>().thorn();

				}

        }
			// throne8 and throne9 appear only in this scene's rules, with counters and GameManager
			// flags that the scene 2 branch never touches.
			if (other.gameObject.name == "throne8") {
				throne8++;
				GameObject.Find("cutting_particles").GetComponent<ParticleSystem>().Play();
				if (throne8 == 5) {
					Destroy(GameObject.Find("throne8").GetComponent<BoxCollider2D>());
                    GameObject.Find("throne8").transform.localRotation = Quaternion.Euler(0, 0, -45);
                    GameObject.Find("throne8").GetComponent<tk2dSprite>().SortingOrder = 15;
                    GameObject.Find("throne8").AddComponent<Rigidbody2D>();
                    GameManager.Instance.throne_8 = true;
                    GameObject.Find("level1_scene2").GetComponent<level1_scene2>().thorn();

				}

        }

		if (other.gameObject.name == "throne9") {
				throne9++;
				GameObject.Find("cutting_particles").GetComponent<ParticleSystem>().Play();
				if (throne9 == 5) {
					Destroy(GameObject.Find("throne9").GetComponent<BoxCollider2D>());
                    GameObject.Find("throne9").transform.localRotation = Quaternion.Euler(0, 0, -45);
                    GameObject.Find("throne9").GetComponent<tk2dSprite>().SortingOrder = 15;
                    GameObject.Find("throne9").AddComponent<Rigidbody2D>();
                    GameManager.Instance.throne_9 = true;
                    GameObject.Find("level1_scene2").GetComponent<level1_scene2>().thorn();

				}

        
			
		}
			// Scene 3 pick-ups skip the indicator swap that scene 2 does for throne_1. Otherwise
			// each pick removes the collider, sets draw order 19 and calls the matching method.
			if (other.gameObject.name == "throne_1")
			{
				GameObject.Find("pick").GetComponent<AudioSource>().Play();
				Destroy(GameObject.Find("throne_1").GetComponent<BoxCollider2D>());
				GameObject.Find("throne_1").GetComponent<Renderer>().sortingOrder=19;
				GameObject.Find("level1_scene2").GetComponent<level1_scene2>().throne_1();
			   }
			if (other.gameObject.name == "throne_2")
			{
				GameObject.Find("pick").GetComponent<AudioSource>().Play();
				Destroy(GameObject.Find("throne_2").GetComponent<BoxCollider2D>());
				GameObject.Find("throne_2").GetComponent<Renderer>().sortingOrder = 19;
				GameObject.Find("level1_scene2").GetComponent<level1_scene2>().throne_2();
			}
			if (other.gameObject.name == "throne_3")
			{
				GameObject.Find("pick").GetComponent<AudioSource>().Play();
				Destroy(GameObject.Find("throne_3").GetComponent<BoxCollider2D>());
				GameObject.Find("throne_3").GetComponent<Renderer>().sortingOrder = 19;
				GameObject.Find("level1_scene2").GetComponent<level1_scene2>().throne_3();
			}
			if (other.gameObject.name == "throne_4")
			{
				GameObject.Find("pick").GetComponent<AudioSource>().Play();
				Destroy(GameObject.Find("throne_4").GetComponent<BoxCollider2D>());
				GameObject.Find("throne_4").GetComponent<Renderer>().sortingOrder = 19;
				GameObject.Find("level1_scene2").GetComponent<level1_scene2>().throne_4();

			}
			if (other.gameObject.name == "throne_5")
			{
				GameObject.Find("pick").GetComponent<AudioSource>().Play();
				Destroy(GameObject.Find("throne_5").GetComponent<BoxCollider2D>());
				GameObject.Find("throne_5").GetComponent<Renderer>().sortingOrder = 19;
				GameObject.Find("level1_scene2").GetComponent<level1_scene2>().throne_5();

			}
			if (other.gameObject.name == "throne_6")
			{
				GameObject.Find("pick").GetComponent<AudioSource>().Play();
				Destroy(GameObject.Find("throne_6").GetComponent<BoxCollider2D>());
				GameObject.Find("throne_6").GetComponent<Renderer>().sortingOrder = 19;
				GameObject.Find("level1_scene2").GetComponent<level1_scene2>().throne_6();

			}
			if (other.gameObject.name == "throne_7")
			{
				GameObject.Find("pick").GetComponent<AudioSource>().Play();
				Destroy(GameObject.Find("throne_7").GetComponent<BoxCollider2D>());
				GameObject.Find("throne_7").GetComponent<Renderer>().sortingOrder = 19;
				GameObject.Find("level1_scene2").GetComponent<level1_scene2>().throne_7();

			}
			if (other.gameObject.name == "throne_8")
			{
				GameObject.Find("pick").GetComponent<AudioSource>().Play();
				Destroy(GameObject.Find("throne_8").GetComponent<BoxCollider2D>());
				GameObject.Find("throne_8").GetComponent<Renderer>().sortingOrder = 19;
				GameObject.Find("level1_scene2").GetComponent<level1_scene2>().throne_8();

			}
			if (other.gameObject.name == "throne_9")
			{
				GameObject.Find("pick").GetComponent<AudioSource>().Play();
				Destroy(GameObject.Find("throne_9").GetComponent<BoxCollider2D>());
				GameObject.Find("throne_9").GetComponent<Renderer>().sortingOrder = 19;
				GameObject.Find("level1_scene2").GetComponent<level1_scene2>().throne_9();

			}
			// The nest is picked up like a thorn, using the same sound and draw order, and
			// level1_scene2.nest is called.
			if (other.gameObject.name == "nest")
			{
				GameObject.Find("pick").GetComponent<AudioSource>().Play();
				Destroy(GameObject.Find("nest").GetComponent<BoxCollider2D>());
				GameObject.Find("nest").GetComponent<Renderer>().sortingOrder = 19;
				GameObject.Find("level1_scene2").GetComponent<level1_scene2>().nest();
			}
			// Same one-time drop as in scene 2, now covering nine thorn flags plus the nest flag,
			// each handled independently.
			if (other.gameObject.name == "coll")
			{
				GameObject.Find("coll").GetComponent<BoxCollider2D>().enabled = false;
				if (GameManager.Instance.throne_1)
				{
					GameObject.Find("drop").GetComponent<AudioSource>().Play();
					GameObject.Find("throne_1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
					GameObject.Find("throne_1_box").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
					Destroy(GameObject.Find("tweezer").GetComponent<Drag>());
					GameObject.Find("level1_scene2").GetComponent<level1_scene2>().box();
				}
				if (GameManager.Instance.throne_2)
				{
					GameObject.Find("drop").GetComponent<AudioSource>().Play();
					GameObject.Find("throne_2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
					GameObject.Find("throne_2_box").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
					Destroy(GameObject.Find("tweezer").GetComponent<Drag>());
					GameObject.Find("level1_scene2").GetComponent<level1_scene2>().box();

				}
				if (GameManager.Instance.throne_3)
				{
					GameObject.Find("drop").GetComponent<AudioSource>().Play();
					GameObject.Find("throne_3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
					GameObject.Find("throne_3_box").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
					Destroy(GameObject.Find("tweezer").GetComponent<Drag>());
					GameObject.Find("level1_scene2").GetComponent<level1_scene2>().box();
				}
				if (GameManager.Instance.throne_4)
				{
					GameObject.Find("drop").GetComponent<AudioSource>().Play();
					GameObject.Find("throne_4").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
					GameObject.Find("throne_4_box").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
					Destroy(GameObject.Find("tweezer").GetComponent<Drag>());
					GameObject.Find("level1_scene2").GetComponent<level1_scene2>().box();
				}
				if (GameManager.Instance.throne_5)
				{
					GameObject.Find("drop").GetComponent<AudioSource>().Play();
					GameObject.Find("throne_5").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
					GameObject.Find("throne_5_box").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
					Destroy(GameObject.Find("tweezer").GetComponent<Drag>());
					GameObject.Find("level1_scene2").GetComponent<level1_scene2>().box();
				}
				if (GameManager.Instance.throne_6)
				{
					GameObject.Find("drop").GetComponent<AudioSource>().Play();
					GameObject.Find("throne_6").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
					GameObject.Find("throne_6_box").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
					Destroy(GameObject.Find("tweezer").GetComponent<Drag>());
					GameObject.Find("level1_scene2").GetComponent<level1_scene2>().box();
				}
				if (GameManager.Instance.throne_7)
				{
					GameObject.Find("drop").GetComponent<AudioSource>().Play();
					GameObject.Find("throne_7").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
					GameObject.Find("throne_7_box").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
					Destroy(GameObject.Find("tweezer").GetComponent<Drag>());
					GameObject.Find("level1_scene2").GetComponent<level1_scene2>().box();
				}
				if (GameManager.Instance.throne_8)
				{
					GameObject.Find("drop").GetComponent<AudioSource>().Play();
					GameObject.Find("throne_8").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
					GameObject.Find("throne_8_box").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
					Destroy(GameObject.Find("tweezer").GetComponent<Drag>());
					GameObject.Find("level1_scene2").GetComponent<level1_scene2>().box();
				}
				if (GameManager.Instance.throne_9)
				{
					GameObject.Find("drop").GetComponent<AudioSource>().Play();
					GameObject.Find("throne_9").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
					GameObject.Find("throne_9_box").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
					Destroy(GameObject.Find("tweezer").GetComponent<Drag>());
					GameObject.Find("level1_scene2").GetComponent<level1_scene2>().box();
				}
				// The nest drop hides both the nest and nest_small sprites before showing
				// nest_box, then counts as one more box() call.
				if (GameManager.Instance.nest)
				{
					GameObject.Find("drop").GetComponent<AudioSource>().Play();
					GameObject.Find("nest").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
					GameObject.Find("nest_small").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
					GameObject.Find("nest_box").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
					Destroy(GameObject.Find("tweezer").GetComponent<Drag>());
					GameObject.Find("level1_scene2").GetComponent<level1_scene2>().box();
				}
			}
			// This is a tag test rather than a name test, so every object tagged insect matches.
			// Both Destroy calls are deferred to the end of the frame, so other.gameObject can
			// still be used here. The germ_kill sound then plays and level1_scene2.Insect is
			// called once per insect.
			if (other.gameObject.transform.tag == "insect") {
				Destroy (other.gameObject.GetComponent<BoxCollider2D>());
				GameObject.Find("germ_kill").GetComponent<AudioSource>().Play();
				Destroy(other.gameObject);
				GameObject.Find("level1_scene2").GetComponent<level1_scene2>().Insect();
			}
		}


			// Scene build index 4 counts leaves as scene 2 does, reusing count1 to count4, but
			// reports finished leaves through level2_scene.broom. It also handles four nails.
			if(Application.loadedLevel==4) {
			if ( other.gameObject.name=="leaf1")
			{
				// Eight contacts finish a leaf, as in scene 2, and brush_sound restarts on each
				// one.
				count1++;
				GameObject.Find("brush_sound").GetComponent<AudioSource>().Play();
				if (count1 == 8)
				{
					GameManager.Instance.leaf1 = true;
					GameObject.Find("brush_sound").GetComponent<AudioSource>().Stop();
					Destroy (GameObject.Find("leaf1").GetComponent<BoxCollider2D>());
					GameObject.Find("leaf1").GetComponent<tk2dSprite>().SortingOrder = 15;
					GameObject.Find("leaf1").AddComponent<Rigidbody2D>();
					// Tells level2_scene that one leaf has been swept away.
					GameObject.Find("level2_scene").GetComponent<level2_scene>().broom();
				}

			}
			if (other.gameObject.name == "leaf2")
			{
				count2++;
				GameObject.Find("brush_sound").GetComponent<AudioSource>().Play();
				if (count2 == 8)
				{

					GameManager.Instance.leaf2 = true;
					GameObject.Find("brush_sound").GetComponent<AudioSource>().Stop();
					Destroy (GameObject.Find("leaf2").GetComponent<BoxCollider2D>());
					GameObject.Find("leaf2").GetComponent<tk2dSprite>().SortingOrder = 15;
					GameObject.Find("leaf2").AddComponent<Rigidbody2D>();
					GameObject.Find("level2_scene").GetComponent<level2_scene>().broom();
				}

			}
			if (other.gameObject.name == "leaf3")
			{
				count3++;
				GameObject.Find("brush_sound").GetComponent<AudioSource>().Play();
				if (count3 == 8)
				{
					GameManager.Instance.leaf3 = true;
					GameObject.Find("brush_sound").GetComponent<AudioSource>().Stop();
					Destroy (GameObject.Find("leaf3").GetComponent<BoxCollider2D>());
					GameObject.Find("leaf3").GetComponent<tk2dSprite>().SortingOrder = 15;
					GameObject.Find("leaf3").AddComponent<Rigidbody2D>();
					GameObject.Find("level2_scene").GetComponent<level2_scene>().broom();

				}

			}
			if (other.gameObject.name == "leaf4")
			{
				count4++;
				GameObject.Find("brush_sound").GetComponent<AudioSource>().Play();
				if (count4 == 8)
				{
					GameManager.Instance.leaf4 = true;
					GameObject.Find("brush_sound").GetComponent<AudioSource>().Stop();
					Destroy(GameObject.Find("leaf4").GetComponent<BoxCollider2D>());
					GameObject.Find("leaf4").GetComponent<tk2dSprite>().SortingOrder = 15;
					GameObject.Find("leaf4").AddComponent<Rigidbody2D>();
					GameObject.Find("level2_scene").GetComponent<level2_scene>().broom();
				}

			}

			// A single contact finishes a nail. Its collider is removed, the Drag component on
			// hammer is destroyed, and the hammer method whose number matches the nail is called
			// on level2_scene.
			if (other.gameObject.name == "nail1")
			{
				Destroy(GameObject.Find("nail1").GetComponent<BoxCollider2D>());
				Destroy (GameObject.Find("hammer").GetComponent<Drag>());
				GameObject.Find("level2_scene").GetComponent<level2_scene>().hammer1();

			}
			// nail2 to nail4 repeat these steps, calling hammer2 to hammer4 in turn.
			if (other.gameObject.name == "nail2")
			{
				Destroy(GameObject.Find("nail2").GetComponent<BoxCollider2D>());
				Destroy(GameObject.Find("hammer").GetComponent<Drag>());
				GameObject.Find("level2_scene").GetComponent<level2_scene>().hammer2();

			}
			if (other.gameObject.name == "nail3")
			{
				Destroy(GameObject.Find("nail3").GetComponent<BoxCollider2D>());
				Destroy(GameObject.Find("hammer").GetComponent<Drag>());
				GameObject.Find("level2_scene").GetComponent<level2_scene>().hammer3();

			}
			if (other.gameObject.name == "nail4")
			{
				Destroy(GameObject.Find("nail4").GetComponent<BoxCollider2D>());
				Destroy(GameObject.Find("hammer").GetComponent<Drag>());
				GameObject.Find("level2_scene").GetComponent<level2_scene>().hammer4();

			}
		}

		// Scene build index 5 sorts dragged objects by tag. Each matching object loses its Drag
		// component and collider and is destroyed, then level2_scene2 is told which kind arrived.
		// Each contact removes only that one object.
		if (Application.loadedLevel == 5) {
			// Animals are removed without a sound. The eggs and nest branches below also play the
			// drop sound.
			if (other.gameObject.transform.tag == "animal") {
				Destroy (other.gameObject.GetComponent<Drag> ());
				Destroy (other.gameObject.GetComponent<BoxCollider2D>());
				Destroy(other.gameObject);
				GameObject.Find("level2_scene2").GetComponent<level2_scene2>().animal();
			}
			// Each egg that enters is removed and counted through level2_scene2.eggs, so several
			// egg objects give several calls.
			if (other.gameObject.transform.tag == "EGGS") {
				Destroy (other.gameObject.GetComponent<Drag> ());
				Destroy (other.gameObject.GetComponent<BoxCollider2D>());
				GameObject.Find("drop").GetComponent<AudioSource>().Play();
				Destroy (other.gameObject);
				GameObject.Find("level2_scene2").GetComponent<level2_scene2>().eggs();

			}
			// Before the entering nest is destroyed, the object named nest7 gets draw order 10,
			// whichever NESTS-tagged object arrived. Then level2_scene2.nests is called.
			if (other.gameObject.transform.tag == "NESTS") {
				GameObject.Find ("nest7").GetComponent<Renderer> ().sortingOrder = 10;
				Destroy (other.gameObject.GetComponent<Drag> ());
				Destroy (other.gameObject.GetComponent<BoxCollider2D>());
				GameObject.Find("drop").GetComponent<AudioSource>().Play();
				Destroy (other.gameObject);
				GameObject.Find("level2_scene2").GetComponent<level2_scene2>().nests();

			}

		}



    }

    // Update is called once per frame
    void Update()
    {


    }

}
