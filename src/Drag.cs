/*
 * Lets a sprite with a 2D box collider be picked up with the mouse, follow the cursor while held,
 * and snap back to its pick-up spot on release, with the object's name and the loaded scene index
 * deciding the side effects. OnMouseDown records the grab offset and the start position, the
 * latter in a static field shared by all instances, and stops that object's idle tween.
 * OnMouseDrag moves the object every frame and, while its position lies inside a named rectangle's
 * renderer bounds, fades dirt or web sprites or calls into the scene's controller object.
 * OnMouseUp restores the position and undoes press-time sounds, animation and ordering, and each
 * handler ends by raising its event.
 */
using UnityEngine;

/// <summary>
/// Unity sends OnMouseDown, OnMouseDrag and OnMouseUp only to objects that have a collider, so this
/// attribute makes sure a BoxCollider2D is present whenever the component is added.
/// </summary>
[RequireComponent(typeof(BoxCollider2D))]
public class Drag : MonoBehaviour {

    public GameObject Rect1;

    /// <summary>
    /// Only the z component is read, as the depth passed to Camera.main.ScreenToWorldPoint in both
    /// the press and drag handlers. Because both conversions share that depth, the offset taken on
    /// press and the positions computed while dragging lie on the same plane.
    /// </summary>
    private Vector3 screenPoint;
    
    /*Offset between droppable object and mouse position, preventing jumping to mouse */
    private Vector3 offset;

    /*Position of droppable object when mouse down. Droppable object goes back to this position on mouse up.*/
    public static Vector2 setPosOnUP ;

    /*Public events. With this, other scripts are able to trace the state of this script. */
    public event System.Action ActionDownEvent;
    /// <summary>
    /// Raised at the end of every OnMouseDrag call, after the object has moved and any area effects
    /// have been applied, so a handler reads this frame's position.
    /// </summary>
    public event System.Action ActionMoveEvent;
    /// <summary>
    /// Raised as the last step of OnMouseUp, after the object has been put back at setPosOnUP and
    /// the per-name release steps have run.
    /// </summary>
    public event System.Action ActionUpEvent;

    /// <summary>
    /// Raises the mouse down event.
    /// </summary>
    void OnMouseDown()
    {
        // offset between object and position where mouse clicked
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        // Captured before any name-specific work. OnMouseUp writes it back, which sends every
        // dragged object home when the button is released.
        setPosOnUP = gameObject.transform.position;

        // The name checks are separate ifs rather than else-ifs, but every literal is different,
        // so at most one block runs per press. Each block looks its object up again with
        // GameObject.Find, which returns an active object with that name. With unique names that
        // is this object. A missing or inactive object makes Find return null, and the chained
        // GetComponent call then throws.
        if (transform.name == "cutter")
        {
            // Halts any iTween animation on the tool before the drag starts. Otherwise a running
            // tween could keep changing the transform while OnMouseDrag sets the position every
            // frame.
            iTween.Stop (GameObject.Find ("cutter"));
            // Unity's Destroy removes the component at the end of the current frame, not
            // immediately. This class adds a ScaleBtnEffect back only for the door, in OnMouseUp,
            // so for the other names it is gone after their first press.
            Destroy (GameObject.Find ("cutter").GetComponent<ScaleBtnEffect> ());
            // The cutter's sprite animation and the cutting sound start on press and keep running
            // for the whole drag. OnMouseUp stops both.
            GameObject.Find ("cutter").GetComponent<tk2dSpriteAnimator> ().Play ();
            GameObject.Find ("cutting").GetComponent<AudioSource> ().Play ();
        }
        // webremover, glue, brush, tweezer, broom, window, hammer and new_nest2 only lose their
        // tween and ScaleBtnEffect here. Anything else they do while held is decided in
        // OnMouseDrag by scene index.
        if(transform.name == "webremover")
        {
            iTween.Stop (GameObject.Find ("webremover"));
            Destroy (GameObject.Find ("webremover").GetComponent<ScaleBtnEffect> ());
        }
        if(transform.name == "glue")
        {
            iTween.Stop (GameObject.Find ("glue"));
            Destroy (GameObject.Find ("glue").GetComponent<ScaleBtnEffect> ());
        }
        if (transform.name == "brush")
        {
            iTween.Stop (GameObject.Find ("brush"));
            Destroy (GameObject.Find ("brush").GetComponent<ScaleBtnEffect> ());
        }
        if(transform.name == "tweezer") 
        {
            iTween.Stop (GameObject.Find ("tweezer"));
            Destroy (GameObject.Find ("tweezer").GetComponent<ScaleBtnEffect> ());
        }
        // While held, the door draws at sorting order 20 and swaps two hint sprites. indication7
        // is hidden and indication6 is shown, and OnMouseUp reverses both.
        if(transform.name == "door") 
        {
            iTween.Stop (GameObject.Find ("door"));
            Destroy (GameObject.Find ("door").GetComponent<ScaleBtnEffect> ());
            // 20 is the order given to every held sprite in this handler, so a held sprite is
            // drawn in front of sprites with lower orders, such as released eggs at 4 to 6.
            GameObject.Find ("door").GetComponent <tk2dSprite>().SortingOrder = 20;
            // White with alpha 0 hides a tk2d sprite without deactivating its GameObject, so
            // GameObject.Find can still reach it later. Alpha 1 shows it again.
            GameObject.Find ("indication7").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
            GameObject.Find ("indication6").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
        }
        if(transform.name == "new_door") 
        {
            iTween.Stop (GameObject.Find ("new_door"));
            Destroy (GameObject.Find ("new_door").GetComponent<ScaleBtnEffect> ());
            // new_door is raised to order 20 like the door, but it has no hint sprites to swap,
            // and OnMouseUp has no branch for this name.
            GameObject.Find ("new_door").GetComponent <tk2dSprite>().SortingOrder = 20;
        }
        // egg1, egg2 and egg3 are lifted to order 20 while held. OnMouseUp gives them back the
        // fixed orders 4, 5 and 6, unless the drag has already dropped the egg into rect7 and
        // removed this component.
        if(transform.name == "egg1") 
        {
            iTween.Stop (GameObject.Find ("egg1"));
            Destroy (GameObject.Find ("egg1").GetComponent<ScaleBtnEffect> ());
            GameObject.Find ("egg1").GetComponent <tk2dSprite>().SortingOrder = 20;
        }
        if(transform.name == "egg2") 
        {
            iTween.Stop (GameObject.Find ("egg2"));
            Destroy (GameObject.Find ("egg2").GetComponent<ScaleBtnEffect> ());
            GameObject.Find ("egg2").GetComponent <tk2dSprite>().SortingOrder = 20;
        }
        if(transform.name == "egg3") 
        {
            iTween.Stop (GameObject.Find ("egg3"));
            Destroy (GameObject.Find ("egg3").GetComponent<ScaleBtnEffect> ());
            GameObject.Find ("egg3").GetComponent <tk2dSprite>().SortingOrder = 20;
        }
        // The spray is the only name whose press starts a particle effect. The sound and particles
        // run for the whole drag and are stopped in OnMouseUp.
        if(transform.name == "spray") 
        {
            iTween.Stop (GameObject.Find ("spray"));
            Destroy (GameObject.Find ("spray").GetComponent<ScaleBtnEffect> ());
            GameObject.Find ("spray_sound").GetComponent <AudioSource>().Play();
            // The particle renderer is set to order 19, one below the 20 given to held sprites in
            // this handler.
            GameObject.Find ("spray_particles").GetComponent <Renderer>().sortingOrder = 19;
            GameObject.Find ("spray_particles").GetComponent <ParticleSystem>().Play ();
        }
        if(transform.name == "broom") 
        {
            iTween.Stop (GameObject.Find ("broom"));
            Destroy (GameObject.Find ("broom").GetComponent<ScaleBtnEffect> ());
        }
        if(transform.name == "window") 
        {
            iTween.Stop (GameObject.Find ("window"));
            Destroy (GameObject.Find ("window").GetComponent<ScaleBtnEffect> ());
        }
        if(transform.name == "hammer") 
        {
            iTween.Stop (GameObject.Find ("hammer"));
            Destroy (GameObject.Find ("hammer").GetComponent<ScaleBtnEffect> ());
        }
        // Cocks and hens differ from the tools. The iTween component itself is destroyed rather
        // than a ScaleBtnEffect, their sprite animation is stopped while held, and a call sound
        // plays until release, when OnMouseUp stops the sound and plays the animator again.
        if(transform.name == "cock1") 
        {
            iTween.Stop (GameObject.Find ("cock1"));
            Destroy (GameObject.Find ("cock1").GetComponent<iTween> ());
            GameObject.Find ("cock_sound").GetComponent <AudioSource>().Play();
            // Stopping the animator freezes the bird's animation while it follows the cursor.
            // OnMouseUp calls Play on the same animator.
            GameObject.Find ("cock1").GetComponent <tk2dSpriteAnimator>().Stop();
            GameObject.Find ("cock1").GetComponent <tk2dSprite>().SortingOrder = 20;
        }
        if(transform.name == "cock2") 
        {
            iTween.Stop (GameObject.Find ("cock2"));
            Destroy (GameObject.Find ("cock2").GetComponent<iTween> ());
            // cock1 and cock2 share the single cock_sound source, just as hen1 and hen2 share
            // hen_sound. Releasing either bird of a pair stops that shared source.
            GameObject.Find ("cock_sound").GetComponent <AudioSource>().Play();
            GameObject.Find ("cock2").GetComponent <tk2dSpriteAnimator>().Stop();
            GameObject.Find ("cock2").GetComponent <tk2dSprite>().SortingOrder = 20;
        }
        if(transform.name == "hen1") 
        {
            iTween.Stop (GameObject.Find ("hen1"));
            Destroy (GameObject.Find ("hen1").GetComponent<iTween> ());
            GameObject.Find ("hen_sound").GetComponent <AudioSource>().Play();
            GameObject.Find ("hen1").GetComponent <tk2dSpriteAnimator>().Stop();
            GameObject.Find ("hen1").GetComponent <tk2dSprite>().SortingOrder = 20;
        }
        if(transform.name == "hen2") 
        {
            iTween.Stop (GameObject.Find ("hen2"));
            Destroy (GameObject.Find ("hen2").GetComponent<iTween> ());
            GameObject.Find ("hen_sound").GetComponent <AudioSource>().Play();
            GameObject.Find ("hen2").GetComponent <tk2dSpriteAnimator>().Stop();
            GameObject.Find ("hen2").GetComponent <tk2dSprite>().SortingOrder = 20;
        }
        // egg4, egg5 and the six nest names only stop their tween, drop ScaleBtnEffect and rise to
        // order 20. OnMouseUp has no matching branch for these names.
        if(transform.name == "egg4") 
        {
            iTween.Stop (GameObject.Find ("egg4"));
            Destroy (GameObject.Find ("egg4").GetComponent<ScaleBtnEffect> ());
            GameObject.Find ("egg4").GetComponent <tk2dSprite>().SortingOrder = 20;
        }
        if(transform.name == "egg5") 
        {
            iTween.Stop (GameObject.Find ("egg5"));
            Destroy (GameObject.Find ("egg5").GetComponent<ScaleBtnEffect> ());
            GameObject.Find ("egg5").GetComponent <tk2dSprite>().SortingOrder = 20;
        }
        if(transform.name == "nest3") 
        {
            iTween.Stop (GameObject.Find ("nest3"));
            Destroy (GameObject.Find ("nest3").GetComponent<ScaleBtnEffect> ());
            GameObject.Find ("nest3").GetComponent <tk2dSprite>().SortingOrder = 20;
        }
        if(transform.name == "nest4") 
        {
            iTween.Stop (GameObject.Find ("nest4"));
            Destroy (GameObject.Find ("nest4").GetComponent<ScaleBtnEffect> ());
            GameObject.Find ("nest4").GetComponent <tk2dSprite>().SortingOrder = 20;
        }
        if(transform.name == "nest5") 
        {
            iTween.Stop (GameObject.Find ("nest5"));
            Destroy (GameObject.Find ("nest5").GetComponent<ScaleBtnEffect> ());
            GameObject.Find ("nest5").GetComponent <tk2dSprite>().SortingOrder = 20;
        }
        if(transform.name == "nest1") 
        {
            iTween.Stop (GameObject.Find ("nest1"));
            Destroy (GameObject.Find ("nest1").GetComponent<ScaleBtnEffect> ());
            GameObject.Find ("nest1").GetComponent <tk2dSprite>().SortingOrder = 20;
        }
        if(transform.name == "nest2") 
        {
            iTween.Stop (GameObject.Find ("nest2"));
            Destroy (GameObject.Find ("nest2").GetComponent<ScaleBtnEffect> ());
            GameObject.Find ("nest2").GetComponent <tk2dSprite>().SortingOrder = 20;
        }
        if(transform.name == "nest6") 
        {
            iTween.Stop (GameObject.Find ("nest6"));
            Destroy (GameObject.Find ("nest6").GetComponent<ScaleBtnEffect> ());
            GameObject.Find ("nest6").GetComponent <tk2dSprite>().SortingOrder = 20;
        }
        // new_nest2 keeps its sorting order. In scene 3, dragging it into rect5 calls the scene's
        // new_nest method.
        if(transform.name == "new_nest2") 
        {
            iTween.Stop (GameObject.Find ("new_nest2"));
            Destroy (GameObject.Find ("new_nest2").GetComponent<ScaleBtnEffect> ());
        }

        // Don't remove!! This is important part of reacting on OnMouseDown
        if (ActionDownEvent != null) {
            // Runs after all name-specific changes, so subscribers see the tween stopped and
            // offset and setPosOnUP already set. The null check skips the call when nobody has
            // subscribed.
            ActionDownEvent ();
        }
    }

    
    /// <summary>
    /// Raises the mouse drag event.
    /// </summary>
    void OnMouseDrag () 
    {
        // Unity calls this every frame while the button stays held after a press on this collider,
        // even if the cursor does not move. Every per-frame fade below therefore keeps advancing
        // while the pointer rests inside an area.
        float curscreenx = Input.mousePosition.x;
        Vector3 curScreenPoint = new Vector3 (curscreenx, Input.mousePosition.y, screenPoint.z);
        // The cursor is converted at the press depth and shifted by the stored offset. All area
        // tests below read curPosition, the position the object takes this frame.
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        // The move happens before any area test, so the tests judge where the object is drawn this
        // frame.
        transform.position = curPosition;

        // Application.loadedLevel is the build index of the loaded scene. Indices 2 to 5 each have
        // their own target rectangles and scene controller object. In any other scene a drag only
        // moves the object and raises ActionMoveEvent.
        if (Application.loadedLevel == 2) {
            // In scene 2, on each frame the webremover is inside rect1, the web sprite loses 0.005
            // alpha and the webremoving sound is kept playing. From alpha 1 that is about 180
            // frames, (1 − 0.1) / 0.005, before the completion branch takes over.
            if (transform.name == "webremover") {
                // These four nested tests check whether a point lies in rect1's world-space
                // renderer bounds, comparing x and y only. The comparisons are strict, so a point
                // exactly on an edge counts as outside. Every area test in this method follows the
                // same pattern with a different rectangle.
                if (curPosition.x > GameObject.Find ("rect1").GetComponent<Renderer> ().bounds.min.x) {
                    if (curPosition.x < GameObject.Find ("rect1").GetComponent<Renderer> ().bounds.max.x) {
                        if (curPosition.y > GameObject.Find ("rect1").GetComponent<Renderer> ().bounds.min.y) {
                            if (curPosition.y < GameObject.Find ("rect1").GetComponent<Renderer> ().bounds.max.y) {
                                // The fade stops at 0.1 rather than at 0. The else branch then
                                // hides the web completely in one step.
                                if (GameObject.Find ("web").GetComponent <tk2dSprite>().color.a > 0.1f) {
                                    // AudioSource.Play restarts a clip that is already playing, so
                                    // isPlaying is checked first to let the sound continue
                                    // smoothly across frames.
                                    if (!GameObject.Find ("webremoving").GetComponent <AudioSource>().isPlaying) {
                                        GameObject.Find ("webremoving").GetComponent <AudioSource>().Play();
                                    }
                                    // A new white colour with the reduced alpha is written back,
                                    // so any tint on the sprite is replaced by white.
                                    GameObject.Find ("web").GetComponent <tk2dSprite>().color = new Color (1f, 1f, 1f, GameObject.Find ("web").GetComponent <tk2dSprite>().color.a-0.005f);
                                }
                                else {
                                    // Once alpha is below 0.1, the sound stops, indication2 and
                                    // the web are hidden, and level1_scene.web is called. Alpha
                                    // then stays 0, so every later drag frame inside rect1 reaches
                                    // this block again and repeats these calls.
                                    if (GameObject.Find ("web").GetComponent <tk2dSprite>().color.a < 0.1f) {
                                        if (GameObject.Find ("webremoving").GetComponent <AudioSource>().isPlaying) {
                                            GameObject.Find ("webremoving").GetComponent <AudioSource>().Stop();
                                        }
                                        GameObject.Find ("indication2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
                                        GameObject.Find ("web").GetComponent <tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);
                                        // The scene-2 web branch sets no GameManager flag, unlike
                                        // the web branches in scenes 3 to 5.
                                        GameObject.Find ("level1_scene").GetComponent <level1_scene>().web ();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Glue has no fade. On every frame its position is inside rect1, level1_scene.glue is
            // called again, for as long as the glue is held there.
            if (transform.name == "glue") {
                if (curPosition.x > GameObject.Find ("rect1").GetComponent<Renderer> ().bounds.min.x) {
                    if (curPosition.x < GameObject.Find ("rect1").GetComponent<Renderer> ().bounds.max.x) {
                        if (curPosition.y > GameObject.Find ("rect1").GetComponent<Renderer> ().bounds.min.y) {
                            if (curPosition.y < GameObject.Find ("rect1").GetComponent<Renderer> ().bounds.max.y) {
                                GameObject.Find ("level1_scene").GetComponent <level1_scene>().glue ();
                            }
                        }
                    }
                }
            }
            // The scene-2 brush has three independent areas. rect2 covers dust1 and dust2
            // together, rect3 covers dust3 and rect4 covers dust4. They are separate ifs, so if
            // two areas overlap, both can act in the same frame.
            if (transform.name == "brush") {
                if (curPosition.x > GameObject.Find ("rect2").GetComponent<Renderer> ().bounds.min.x) {
                    if (curPosition.x < GameObject.Find ("rect2").GetComponent<Renderer> ().bounds.max.x) {
                        if (curPosition.y > GameObject.Find ("rect2").GetComponent<Renderer> ().bounds.min.y) {
                            if (curPosition.y < GameObject.Find ("rect2").GetComponent<Renderer> ().bounds.max.y) {
                                // The pair keeps fading while either sprite is above 0.1, both at
                                // 0.003 per frame. From alpha 1 that takes about 300 frames, 0.9 /
                                // 0.003. Completion requires both sprites to be under 0.1.
                                if (GameObject.Find ("dust1").GetComponent <tk2dSprite>().color.a > 0.1f || GameObject.Find ("dust2").GetComponent <tk2dSprite>().color.a > 0.1f) {
                                    if (!GameObject.Find ("brush_sound").GetComponent <AudioSource>().isPlaying) {
                                        GameObject.Find ("brush_sound").GetComponent <AudioSource>().Play();
                                    }
                                    // Each sprite is reduced whether or not it has already dropped
                                    // below 0.1. The completion step later sets both to exactly 0.
                                    GameObject.Find ("dust1").GetComponent <tk2dSprite>().color = new Color (1f, 1f, 1f, GameObject.Find ("dust1").GetComponent <tk2dSprite>().color.a-0.003f);
                                    GameObject.Find ("dust2").GetComponent <tk2dSprite>().color = new Color (1f, 1f, 1f, GameObject.Find ("dust2").GetComponent <tk2dSprite>().color.a-0.003f);
                                }
                                else {
                                    // Both dust sprites must be under 0.1 before the area counts
                                    // as finished. If only one is, the else branch does nothing
                                    // this frame.
                                    if (GameObject.Find ("dust1").GetComponent <tk2dSprite>().color.a < 0.1f) {
                                        if (GameObject.Find ("dust2").GetComponent <tk2dSprite>().color.a < 0.1f) {
                                            if (GameObject.Find ("brush_sound").GetComponent <AudioSource>().isPlaying) {
                                                GameObject.Find ("brush_sound").GetComponent <AudioSource>().Stop();
                                            }
                                            GameObject.Find ("indication1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
                                            // dust1_2 on the GameManager singleton records the
                                            // rect2 pair as cleaned. It is written again on each
                                            // later completion pass.
                                            GameManager.Instance.dust1_2 = true;
                                            GameObject.Find ("dust1").GetComponent <tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);
                                            GameObject.Find ("dust2").GetComponent <tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);
                                            // All three scene-2 brush areas report through the
                                            // same level1_scene.brush method.
                                            GameObject.Find ("level1_scene").GetComponent <level1_scene>().brush ();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // rect3 fades dust3 faster, at 0.007 per frame, so from alpha 1 it needs about 129
                // frames (0.9 / 0.007 ≈ 128.6).
                if (curPosition.x > GameObject.Find ("rect3").GetComponent<Renderer> ().bounds.min.x) {
                    if (curPosition.x < GameObject.Find ("rect3").GetComponent<Renderer> ().bounds.max.x) {
                        if (curPosition.y > GameObject.Find ("rect3").GetComponent<Renderer> ().bounds.min.y) {
                            if (curPosition.y < GameObject.Find ("rect3").GetComponent<Renderer> ().bounds.max.y) {
                                if (GameObject.Find ("dust3").GetComponent <tk2dSprite>().color.a > 0.1f) {
                                    if (!GameObject.Find ("brush_sound").GetComponent <AudioSource>().isPlaying) {
                                        GameObject.Find ("brush_sound").GetComponent <AudioSource>().Play();
                                    }
                                    GameObject.Find ("dust3").GetComponent <tk2dSprite>().color = new Color (1f, 1f, 1f, GameObject.Find ("dust3").GetComponent <tk2dSprite>().color.a-0.007f);
                                }
                                else {
                                    if (GameObject.Find ("dust3").GetComponent <tk2dSprite>().color.a < 0.1f) {
                                        if (GameObject.Find ("brush_sound").GetComponent <AudioSource>().isPlaying) {
                                            GameObject.Find ("brush_sound").GetComponent <AudioSource>().Stop();
                                        }
                                        // The dust3 flag is set before indication3 and the sprite
                                        // are hidden. Nothing in this method reads the flag, so
                                        // the order makes no difference here.
                                        GameManager.Instance.dust3 = true;
                                        GameObject.Find ("indication3").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
                                        GameObject.Find ("dust3").GetComponent <tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);
                                        GameObject.Find ("level1_scene").GetComponent <level1_scene>().brush ();
                                    }
                                }
                            }
                        }
                    }
                }
                // rect4 repeats the rect3 steps for dust4, using indication4 and the dust4 flag.
                if (curPosition.x > GameObject.Find ("rect4").GetComponent<Renderer> ().bounds.min.x) {
                    if (curPosition.x < GameObject.Find ("rect4").GetComponent<Renderer> ().bounds.max.x) {
                        if (curPosition.y > GameObject.Find ("rect4").GetComponent<Renderer> ().bounds.min.y) {
                            if (curPosition.y < GameObject.Find ("rect4").GetComponent<Renderer> ().bounds.max.y) {
                                if (GameObject.Find ("dust4").GetComponent <tk2dSprite>().color.a > 0.1f) {
                                    if (!GameObject.Find ("brush_sound").GetComponent <AudioSource>().isPlaying) {
                                        GameObject.Find ("brush_sound").GetComponent <AudioSource>().Play();
                                    }
                                    GameObject.Find ("dust4").GetComponent <tk2dSprite>().color = new Color (1f, 1f, 1f, GameObject.Find ("dust4").GetComponent <tk2dSprite>().color.a-0.007f);
                                }
                                else {
                                    if (GameObject.Find ("dust4").GetComponent <tk2dSprite>().color.a < 0.1f) {
                                        if (GameObject.Find ("brush_sound").GetComponent <AudioSource>().isPlaying) {
                                            GameObject.Find ("brush_sound").GetComponent <AudioSource>().Stop();
                                        }
                                        GameManager.Instance.dust4 = true;
                                        GameObject.Find ("indication4").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
                                        GameObject.Find ("dust4").GetComponent <tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);
                                        GameObject.Find ("level1_scene").GetComponent <level1_scene>().brush ();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // In scene 2, the door calls level1_scene.door on every frame its position is inside
            // rect5. The press and release handlers take care of its hints, sound and sorting
            // order.
            if (transform.name == "door") {
                if (curPosition.x > GameObject.Find ("rect5").GetComponent<Renderer> ().bounds.min.x) {
                    if (curPosition.x < GameObject.Find ("rect5").GetComponent<Renderer> ().bounds.max.x) {
                        if (curPosition.y > GameObject.Find ("rect5").GetComponent<Renderer> ().bounds.min.y) {
                            if (curPosition.y < GameObject.Find ("rect5").GetComponent<Renderer> ().bounds.max.y) {
                                GameObject.Find ("level1_scene").GetComponent <level1_scene>().door ();
                            }
                        }
                    }
                }
            }
            // egg1 to egg3 in scene 2 share the drop area rect7 and the same end point. Reaching
            // rect7 once finishes that egg: its flag is set, a 1.5-second easeInOutBack tween
            // moves it to a fixed point, the egg sprite is hidden, its egg_N_box sprite is shown,
            // and level1_scene.EGGS is called.
            if(transform.name == "egg1") {
                if (curPosition.x > GameObject.Find ("rect7").GetComponent<Renderer> ().bounds.min.x) {
                    if (curPosition.x < GameObject.Find ("rect7").GetComponent<Renderer> ().bounds.max.x) {
                        if (curPosition.y > GameObject.Find ("rect7").GetComponent<Renderer> ().bounds.min.y) {
                            if (curPosition.y < GameObject.Find ("rect7").GetComponent<Renderer> ().bounds.max.y) {
                                GameManager.Instance.egg1 = true;
                                // The target x and y are the same literals for all three eggs.
                                // Only the flag, the sprite hidden and the box shown differ
                                // between the branches.
                                iTween.MoveTo (GameObject.Find ("egg1"),iTween.Hash ("x", -0.01357329f, "y", 0.3306105f, "time", 1.5f, "Easetype", iTween.EaseType.easeInOutBack));
                                // Destroying the egg's Drag component takes effect at the end of
                                // the frame, so the rest of this call, including ActionMoveEvent,
                                // still runs. After that Unity sends the component no OnMouseUp,
                                // so the egg is neither snapped back to setPosOnUP nor given order
                                // 4, and the tween decides where it ends up.
                                Destroy (GameObject.Find ("egg1").GetComponent <Drag> ());
                                // The drop sound plays once per egg, since no later drag frames
                                // reach this component once it is destroyed.
                                GameObject.Find ("drop").GetComponent <AudioSource>().Play();
                                GameObject.Find ("egg1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
                                GameObject.Find ("egg_1_box").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
                                GameObject.Find ("level1_scene").GetComponent <level1_scene>().EGGS ();
                            }
                        }
                    }
                }
            }
            if(transform.name == "egg2") {
                if (curPosition.x > GameObject.Find ("rect7").GetComponent<Renderer> ().bounds.min.x) {
                    if (curPosition.x < GameObject.Find ("rect7").GetComponent<Renderer> ().bounds.max.x) {
                        if (curPosition.y > GameObject.Find ("rect7").GetComponent<Renderer> ().bounds.min.y) {
                            if (curPosition.y < GameObject.Find ("rect7").GetComponent<Renderer> ().bounds.max.y) {
                                GameManager.Instance.egg2 = true;
                                iTween.MoveTo (GameObject.Find ("egg2"),iTween.Hash ("x", -0.01357329f, "y", 0.3306105f, "time", 1.5f, "Easetype", iTween.EaseType.easeInOutBack));
                                Destroy (GameObject.Find ("egg2").GetComponent <Drag> ());
                                GameObject.Find ("drop").GetComponent <AudioSource>().Play();
                                GameObject.Find ("egg2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
                                GameObject.Find ("egg_2_box").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
                                GameObject.Find ("level1_scene").GetComponent <level1_scene>().EGGS ();
                            }
                        }
                    }
                }
            }
            if(transform.name == "egg3") {
                if (curPosition.x > GameObject.Find ("rect7").GetComponent<Renderer> ().bounds.min.x) {
                    if (curPosition.x < GameObject.Find ("rect7").GetComponent<Renderer> ().bounds.max.x) {
                        if (curPosition.y > GameObject.Find ("rect7").GetComponent<Renderer> ().bounds.min.y) {
                            if (curPosition.y < GameObject.Find ("rect7").GetComponent<Renderer> ().bounds.max.y) {
                                GameManager.Instance.egg3 = true;
                                iTween.MoveTo (GameObject.Find ("egg3"),iTween.Hash ("x", -0.01357329f, "y", 0.3306105f, "time", 1.5f, "Easetype", iTween.EaseType.easeInOutBack));
                                Destroy (GameObject.Find ("egg3").GetComponent <Drag> ());
                                GameObject.Find ("drop").GetComponent <AudioSource>().Play();
                                GameObject.Find ("egg3").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
                                GameObject.Find ("egg_3_box").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
                                GameObject.Find ("level1_scene").GetComponent <level1_scene>().EGGS ();
                            }
                        }
                    }
                }
            }
        }
        // Scene 3 reports to level1_scene2. The webremover has two areas: rect1 fades web1 alone,
        // and rect2 fades web2, web3 and web4 together, all at 0.005 per frame.
        if (Application.loadedLevel == 3) {
            if (transform.name == "webremover") {
                if (curPosition.x > GameObject.Find ("rect1").GetComponent<Renderer> ().bounds.min.x) {
                    if (curPosition.x < GameObject.Find ("rect1").GetComponent<Renderer> ().bounds.max.x) {
                        if (curPosition.y > GameObject.Find ("rect1").GetComponent<Renderer> ().bounds.min.y) {
                            if (curPosition.y < GameObject.Find ("rect1").GetComponent<Renderer> ().bounds.max.y) {
                                if (GameObject.Find ("web1").GetComponent <tk2dSprite>().color.a > 0.1f) {
                                    if (!GameObject.Find ("webremoving").GetComponent <AudioSource>().isPlaying) {
                                        GameObject.Find ("webremoving").GetComponent <AudioSource>().Play();
                                    }
                                    GameObject.Find ("web1").GetComponent <tk2dSprite>().color = new Color (1f, 1f, 1f, GameObject.Find ("web1").GetComponent <tk2dSprite>().color.a-0.005f);
                                }
                                else {
                                    // The web1 flag is set on any frame where web1's alpha is no
                                    // longer above 0.1, before the stricter below-0.1 test, and it
                                    // is set again on every later frame spent in rect1.
                                    GameManager.Instance.web1 = true;
                                    if (GameObject.Find ("web1").GetComponent <tk2dSprite>().color.a < 0.1f) {
                                        if (GameObject.Find ("webremoving").GetComponent <AudioSource>().isPlaying) {
                                            GameObject.Find ("webremoving").GetComponent <AudioSource>().Stop();
                                        }
                                        // indication2_1 is the hint tied to web1. The rect2 group
                                        // hides indication2 when it finishes.
                                        GameObject.Find ("indication2_1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
                                        GameObject.Find ("web1").GetComponent <tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);
                                        GameObject.Find ("level1_scene2").GetComponent <level1_scene2>().web ();
                                    }
                                }
                            }
                        }
                    }
                }
                if (curPosition.x > GameObject.Find ("rect2").GetComponent<Renderer> ().bounds.min.x) {
                    if (curPosition.x < GameObject.Find ("rect2").GetComponent<Renderer> ().bounds.max.x) {
                        if (curPosition.y > GameObject.Find ("rect2").GetComponent<Renderer> ().bounds.min.y) {
                            if (curPosition.y < GameObject.Find ("rect2").GetComponent<Renderer> ().bounds.max.y) {
                                // The trio keeps fading while any one of the three is above 0.1.
                                // Completion needs all three below 0.1, and only then are the web2
                                // flag set and indication2 hidden.
                                if (GameObject.Find ("web2").GetComponent <tk2dSprite>().color.a > 0.1f || GameObject.Find ("web3").GetComponent <tk2dSprite>().color.a > 0.1f || GameObject.Find ("web4").GetComponent <tk2dSprite>().color.a > 0.1f) {
                                    if (!GameObject.Find ("webremoving").GetComponent <AudioSource>().isPlaying) {
                                        GameObject.Find ("webremoving").GetComponent <AudioSource>().Play();
                                    }
                                    GameObject.Find ("web2").GetComponent <tk2dSprite>().color = new Color (1f, 1f, 1f, GameObject.Find ("web2").GetComponent <tk2dSprite>().color.a-0.005f);
                                    GameObject.Find ("web3").GetComponent <tk2dSprite>().color = new Color (1f, 1f, 1f, GameObject.Find ("web3").GetComponent <tk2dSprite>().color.a-0.005f);
                                    GameObject.Find ("web4").GetComponent <tk2dSprite>().color = new Color (1f, 1f, 1f, GameObject.Find ("web4").GetComponent <tk2dSprite>().color.a-0.005f);
                                }
                                else {
                                    if (GameObject.Find ("web2").GetComponent <tk2dSprite>().color.a < 0.1f) {
                                        if (GameObject.Find ("web3").GetComponent <tk2dSprite>().color.a < 0.1f) {
                                            if (GameObject.Find ("web4").GetComponent <tk2dSprite>().color.a < 0.1f) {
                                                // Unlike web1 above, the web2 flag waits until all
                                                // three sprites pass the below-0.1 test.
                                                GameManager.Instance.web2 = true;
                                                if (GameObject.Find ("webremoving").GetComponent <AudioSource>().isPlaying) {
                                                    GameObject.Find ("webremoving").GetComponent <AudioSource>().Stop();
                                                }
                                                GameObject.Find ("indication2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
                                                GameObject.Find ("web2").GetComponent <tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);
                                                GameObject.Find ("web3").GetComponent <tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);
                                                GameObject.Find ("web4").GetComponent <tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);
                                                GameObject.Find ("level1_scene2").GetComponent <level1_scene2>().web ();                                                
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // wood1 and wood2 both target rect3_1, and wood3 and wood4 target rect3_2. Each calls
            // its own level1_scene2 method on every frame it is inside, with no fade or flag here.
            if (transform.name == "wood1") {
                if (curPosition.x > GameObject.Find ("rect3_1").GetComponent<Renderer> ().bounds.min.x) {
                    if (curPosition.x < GameObject.Find ("rect3_1").GetComponent<Renderer> ().bounds.max.x) {
                        if (curPosition.y > GameObject.Find ("rect3_1").GetComponent<Renderer> ().bounds.min.y) {
                            if (curPosition.y < GameObject.Find ("rect3_1").GetComponent<Renderer> ().bounds.max.y) {
                                GameObject.Find ("level1_scene2").GetComponent <level1_scene2>().wood1 ();
                            }
                        }
                    }
                }
            }
            if (transform.name == "wood2") {
                if (curPosition.x > GameObject.Find ("rect3_1").GetComponent<Renderer> ().bounds.min.x) {
                    if (curPosition.x < GameObject.Find ("rect3_1").GetComponent<Renderer> ().bounds.max.x) {
                        if (curPosition.y > GameObject.Find ("rect3_1").GetComponent<Renderer> ().bounds.min.y) {
                            if (curPosition.y < GameObject.Find ("rect3_1").GetComponent<Renderer> ().bounds.max.y) {
                                GameObject.Find ("level1_scene2").GetComponent <level1_scene2>().wood2 ();
                            }
                        }
                    }
                }
            }
            if (transform.name == "wood3") {
                if (curPosition.x > GameObject.Find ("rect3_2").GetComponent<Renderer> ().bounds.min.x) {
                    if (curPosition.x < GameObject.Find ("rect3_2").GetComponent<Renderer> ().bounds.max.x) {
                        if (curPosition.y > GameObject.Find ("rect3_2").GetComponent<Renderer> ().bounds.min.y) {
                            if (curPosition.y < GameObject.Find ("rect3_2").GetComponent<Renderer> ().bounds.max.y) {
                                GameObject.Find ("level1_scene2").GetComponent <level1_scene2>().wood3 ();
                            }
                        }
                    }
                }
            }
            if (transform.name == "wood4") {
                if (curPosition.x > GameObject.Find ("rect3_2").GetComponent<Renderer> ().bounds.min.x) {
                    if (curPosition.x < GameObject.Find ("rect3_2").GetComponent<Renderer> ().bounds.max.x) {
                        if (curPosition.y > GameObject.Find ("rect3_2").GetComponent<Renderer> ().bounds.min.y) {
                            if (curPosition.y < GameObject.Find ("rect3_2").GetComponent<Renderer> ().bounds.max.y) {
                                GameObject.Find ("level1_scene2").GetComponent <level1_scene2>().wood4 ();
                            }
                        }
                    }
                }
            }
            // The scene-3 brush has a single area, rect4, which fades the dust sprite at 0.003 per
            // frame, about 300 frames from alpha 1. No GameManager flag is set here.
            if (transform.name == "brush") {
                if (curPosition.x > GameObject.Find ("rect4").GetComponent<Renderer> ().bounds.min.x) {
                    if (curPosition.x < GameObject.Find ("rect4").GetComponent<Renderer> ().bounds.max.x) {
                        if (curPosition.y > GameObject.Find ("rect4").GetComponent<Renderer> ().bounds.min.y) {
                            if (curPosition.y < GameObject.Find ("rect4").GetComponent<Renderer> ().bounds.max.y) {
                                if (GameObject.Find ("dust").GetComponent <tk2dSprite>().color.a > 0.1f) {
                                    if (!GameObject.Find ("brush_sound").GetComponent <AudioSource>().isPlaying) {
                                        GameObject.Find ("brush_sound").GetComponent <AudioSource>().Play();
                                    }
                                    GameObject.Find ("dust").GetComponent <tk2dSprite>().color = new Color (1f, 1f, 1f, GameObject.Find ("dust").GetComponent <tk2dSprite>().color.a-0.003f);
                                }
                                else {
                                    if (GameObject.Find ("dust").GetComponent <tk2dSprite>().color.a < 0.1f) {
                                        if (GameObject.Find ("brush_sound").GetComponent <AudioSource>().isPlaying) {
                                            GameObject.Find ("brush_sound").GetComponent <AudioSource>().Stop();
                                        }
                                        GameObject.Find ("indication5").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
                                        GameObject.Find ("dust").GetComponent <tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);
                                        GameObject.Find ("level1_scene2").GetComponent <level1_scene2>().brush ();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // new_nest2 calls level1_scene2.new_nest on every frame its position is inside rect5.
            if(transform.name == "new_nest2") {
                if (curPosition.x > GameObject.Find ("rect5").GetComponent<Renderer> ().bounds.min.x) {
                    if (curPosition.x < GameObject.Find ("rect5").GetComponent<Renderer> ().bounds.max.x) {
                        if (curPosition.y > GameObject.Find ("rect5").GetComponent<Renderer> ().bounds.min.y) {
                            if (curPosition.y < GameObject.Find ("rect5").GetComponent<Renderer> ().bounds.max.y) {
                                GameObject.Find ("level1_scene2").GetComponent <level1_scene2>().new_nest ();
                            }
                        }
                    }
                }
            }
        }
        // Scene 4 reports to level2_scene. Glue uses rect1. The webremover has three areas, rect3
        // for web4, rect4 for web5 and rect2 for web1 to web3, all fading at 0.007 per frame. The
        // window uses rect5.
        if (Application.loadedLevel == 4) {
            if (transform.name == "glue") {
                if (curPosition.x > GameObject.Find ("rect1").GetComponent<Renderer> ().bounds.min.x) {
                    if (curPosition.x < GameObject.Find ("rect1").GetComponent<Renderer> ().bounds.max.x) {
                        if (curPosition.y > GameObject.Find ("rect1").GetComponent<Renderer> ().bounds.min.y) {
                            if (curPosition.y < GameObject.Find ("rect1").GetComponent<Renderer> ().bounds.max.y) {
                                GameObject.Find ("level2_scene").GetComponent <level2_scene>().glue ();
                            }
                        }
                    }
                }
            }
            if (transform.name == "webremover") {
                if (curPosition.x > GameObject.Find ("rect3").GetComponent<Renderer> ().bounds.min.x) {
                    if (curPosition.x < GameObject.Find ("rect3").GetComponent<Renderer> ().bounds.max.x) {
                        if (curPosition.y > GameObject.Find ("rect3").GetComponent<Renderer> ().bounds.min.y) {
                            if (curPosition.y < GameObject.Find ("rect3").GetComponent<Renderer> ().bounds.max.y) {
                                // rect3 fades web4 alone. From alpha 1 it reaches the completion
                                // branch after about 129 frames.
                                if (GameObject.Find ("web4").GetComponent <tk2dSprite>().color.a > 0.1f) {
                                    if (!GameObject.Find ("webremoving").GetComponent <AudioSource>().isPlaying) {
                                        GameObject.Find ("webremoving").GetComponent <AudioSource>().Play();
                                    }
                                    GameObject.Find ("web4").GetComponent <tk2dSprite>().color = new Color (1f, 1f, 1f, GameObject.Find ("web4").GetComponent <tk2dSprite>().color.a-0.007f);
                                }
                                else {
                                    // GameManager flag names are reused across scenes with
                                    // different meanings. Here web1 marks web4 in rect3, web2
                                    // marks web5 in rect4, and web3 marks the rect2 trio. As in
                                    // scene 3, web1 and web2 are set before the below-0.1 test.
                                    GameManager.Instance.web1 = true;
                                    if (GameObject.Find ("web4").GetComponent <tk2dSprite>().color.a < 0.1f) {
                                        if (GameObject.Find ("webremoving").GetComponent <AudioSource>().isPlaying) {
                                            GameObject.Find ("webremoving").GetComponent <AudioSource>().Stop();
                                        }
                                        // Each scene-4 web area hides its own hint sprite:
                                        // indication3 for rect3, indication5 for rect4 and
                                        // indication4 for rect2.
                                        GameObject.Find ("indication3").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
                                        GameObject.Find ("web4").GetComponent <tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);
                                        GameObject.Find ("level2_scene").GetComponent <level2_scene>().web ();
                                    }
                                }
                            }
                        }
                    }
                }
                // rect4 repeats the rect3 steps for web5, writing the web2 flag and hiding
                // indication5.
                if (curPosition.x > GameObject.Find ("rect4").GetComponent<Renderer> ().bounds.min.x) {
                    if (curPosition.x < GameObject.Find ("rect4").GetComponent<Renderer> ().bounds.max.x) {
                        if (curPosition.y > GameObject.Find ("rect4").GetComponent<Renderer> ().bounds.min.y) {
                            if (curPosition.y < GameObject.Find ("rect4").GetComponent<Renderer> ().bounds.max.y) {
                                if (GameObject.Find ("web5").GetComponent <tk2dSprite>().color.a > 0.1f) {
                                    if (!GameObject.Find ("webremoving").GetComponent <AudioSource>().isPlaying) {
                                        GameObject.Find ("webremoving").GetComponent <AudioSource>().Play();
                                    }
                                    GameObject.Find ("web5").GetComponent <tk2dSprite>().color = new Color (1f, 1f, 1f, GameObject.Find ("web5").GetComponent <tk2dSprite>().color.a-0.007f);
                                }
                                else {
                                    GameManager.Instance.web2 = true;
                                    if (GameObject.Find ("web5").GetComponent <tk2dSprite>().color.a < 0.1f) {
                                        if (GameObject.Find ("webremoving").GetComponent <AudioSource>().isPlaying) {
                                            GameObject.Find ("webremoving").GetComponent <AudioSource>().Stop();
                                        }
                                        GameObject.Find ("indication5").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
                                        GameObject.Find ("web5").GetComponent <tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);
                                        GameObject.Find ("level2_scene").GetComponent <level2_scene>().web ();
                                    }
                                }
                            }
                        }
                    }
                }
                // rect2 treats web1, web2 and web3 as one group. Fading continues while any of
                // them is above 0.1, and the web3 flag, indication4 and the level2_scene.web call
                // follow only when all three are below that.
                if (curPosition.x > GameObject.Find ("rect2").GetComponent<Renderer> ().bounds.min.x) {
                    if (curPosition.x < GameObject.Find ("rect2").GetComponent<Renderer> ().bounds.max.x) {
                        if (curPosition.y > GameObject.Find ("rect2").GetComponent<Renderer> ().bounds.min.y) {
                            if (curPosition.y < GameObject.Find ("rect2").GetComponent<Renderer> ().bounds.max.y) {
                                if (GameObject.Find ("web2").GetComponent <tk2dSprite>().color.a > 0.1f || GameObject.Find ("web3").GetComponent <tk2dSprite>().color.a > 0.1f || GameObject.Find ("web1").GetComponent <tk2dSprite>().color.a > 0.1f) {
                                    if (!GameObject.Find ("webremoving").GetComponent <AudioSource>().isPlaying) {
                                        GameObject.Find ("webremoving").GetComponent <AudioSource>().Play();
                                    }
                                    GameObject.Find ("web2").GetComponent <tk2dSprite>().color = new Color (1f, 1f, 1f, GameObject.Find ("web2").GetComponent <tk2dSprite>().color.a-0.007f);
                                    GameObject.Find ("web3").GetComponent <tk2dSprite>().color = new Color (1f, 1f, 1f, GameObject.Find ("web3").GetComponent <tk2dSprite>().color.a-0.007f);
                                    GameObject.Find ("web1").GetComponent <tk2dSprite>().color = new Color (1f, 1f, 1f, GameObject.Find ("web1").GetComponent <tk2dSprite>().color.a-0.007f);
                                }
                                else {
                                    if (GameObject.Find ("web2").GetComponent <tk2dSprite>().color.a < 0.1f) {
                                        if (GameObject.Find ("web3").GetComponent <tk2dSprite>().color.a < 0.1f) {
                                            if (GameObject.Find ("web1").GetComponent <tk2dSprite>().color.a < 0.1f) {
                                                GameManager.Instance.web3 = true;
                                                if (GameObject.Find ("webremoving").GetComponent <AudioSource>().isPlaying) {
                                                    GameObject.Find ("webremoving").GetComponent <AudioSource>().Stop();
                                                }
                                                GameObject.Find ("indication4").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
                                                GameObject.Find ("web2").GetComponent <tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);
                                                GameObject.Find ("web3").GetComponent <tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);
                                                GameObject.Find ("web1").GetComponent <tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);
                                                GameObject.Find ("level2_scene").GetComponent <level2_scene>().web ();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // The window calls level2_scene.window on every frame its position is inside rect5,
            // with no flag or fade here.
            if(transform.name == "window") {
                if (curPosition.x > GameObject.Find ("rect5").GetComponent<Renderer> ().bounds.min.x) {
                    if (curPosition.x < GameObject.Find ("rect5").GetComponent<Renderer> ().bounds.max.x) {
                        if (curPosition.y > GameObject.Find ("rect5").GetComponent<Renderer> ().bounds.min.y) {
                            if (curPosition.y < GameObject.Find ("rect5").GetComponent<Renderer> ().bounds.max.y) {
                                GameObject.Find ("level2_scene").GetComponent <level2_scene>().window ();
                            }
                        }
                    }
                }
            }
        }
        // Scene 5 reports to level2_scene2. Glue uses rect7, the webremover uses rect5_1 and
        // rect5, and the brush uses six areas: rect6 and rect6_1 to rect6_5.
        if (Application.loadedLevel == 5) {
            if (transform.name == "glue") {
                if (curPosition.x > GameObject.Find ("rect7").GetComponent<Renderer> ().bounds.min.x) {
                    if (curPosition.x < GameObject.Find ("rect7").GetComponent<Renderer> ().bounds.max.x) {
                        if (curPosition.y > GameObject.Find ("rect7").GetComponent<Renderer> ().bounds.min.y) {
                            if (curPosition.y < GameObject.Find ("rect7").GetComponent<Renderer> ().bounds.max.y) {
                                GameObject.Find ("level2_scene2").GetComponent <level2_scene2>().glue ();
                            }
                        }
                    }
                }
            }
            if (transform.name == "webremover") {
                if (curPosition.x > GameObject.Find ("rect5_1").GetComponent<Renderer> ().bounds.min.x) {
                    if (curPosition.x < GameObject.Find ("rect5_1").GetComponent<Renderer> ().bounds.max.x) {
                        if (curPosition.y > GameObject.Find ("rect5_1").GetComponent<Renderer> ().bounds.min.y) {
                            if (curPosition.y < GameObject.Find ("rect5_1").GetComponent<Renderer> ().bounds.max.y) {
                                // rect5_1 groups web3 and web4 at 0.007 per frame. Its web3 flag
                                // is set on entering the else branch, before both sprites are
                                // confirmed below 0.1. rect5's web1 flag, by contrast, waits for
                                // both of its sprites.
                                if (GameObject.Find ("web4").GetComponent <tk2dSprite>().color.a > 0.1f || GameObject.Find ("web3").GetComponent <tk2dSprite>().color.a > 0.1f) {
                                    if (!GameObject.Find ("webremoving").GetComponent <AudioSource>().isPlaying) {
                                        GameObject.Find ("webremoving").GetComponent <AudioSource>().Play();
                                    }
                                    GameObject.Find ("web4").GetComponent <tk2dSprite>().color = new Color (1f, 1f, 1f, GameObject.Find ("web4").GetComponent <tk2dSprite>().color.a-0.007f);
                                    GameObject.Find ("web3").GetComponent <tk2dSprite>().color = new Color (1f, 1f, 1f, GameObject.Find ("web3").GetComponent <tk2dSprite>().color.a-0.007f);
                                }
                                else {
                                    GameManager.Instance.web3 = true;
                                    if (GameObject.Find ("web4").GetComponent <tk2dSprite>().color.a < 0.1f) {
                                        if (GameObject.Find ("web3").GetComponent <tk2dSprite>().color.a < 0.1f) {
                                            if (GameObject.Find ("webremoving").GetComponent <AudioSource>().isPlaying) {
                                                GameObject.Find ("webremoving").GetComponent <AudioSource>().Stop();
                                            }
                                            // indication4_1 is the hint for the rect5_1 pair. The
                                            // rect5 pair hides indication4.
                                            GameObject.Find ("indication4_1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
                                            GameObject.Find ("web4").GetComponent <tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);
                                            GameObject.Find ("web3").GetComponent <tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);
                                            GameObject.Find ("level2_scene2").GetComponent <level2_scene2>().web ();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // rect5 groups web1 and web2. Both must be below 0.1 before the web1 flag is set,
                // indication4 is hidden and level2_scene2.web is called.
                if (curPosition.x > GameObject.Find ("rect5").GetComponent<Renderer> ().bounds.min.x) {
                    if (curPosition.x < GameObject.Find ("rect5").GetComponent<Renderer> ().bounds.max.x) {
                        if (curPosition.y > GameObject.Find ("rect5").GetComponent<Renderer> ().bounds.min.y) {
                            if (curPosition.y < GameObject.Find ("rect5").GetComponent<Renderer> ().bounds.max.y) {
                                if (GameObject.Find ("web2").GetComponent <tk2dSprite>().color.a > 0.1f || GameObject.Find ("web1").GetComponent <tk2dSprite>().color.a > 0.1f) {
                                    if (!GameObject.Find ("webremoving").GetComponent <AudioSource>().isPlaying) {
                                        GameObject.Find ("webremoving").GetComponent <AudioSource>().Play();
                                    }
                                    GameObject.Find ("web2").GetComponent <tk2dSprite>().color = new Color (1f, 1f, 1f, GameObject.Find ("web2").GetComponent <tk2dSprite>().color.a-0.007f);
                                    GameObject.Find ("web1").GetComponent <tk2dSprite>().color = new Color (1f, 1f, 1f, GameObject.Find ("web1").GetComponent <tk2dSprite>().color.a-0.007f);
                                }
                                else {
                                    if (GameObject.Find ("web2").GetComponent <tk2dSprite>().color.a < 0.1f) {
                                        if (GameObject.Find ("web1").GetComponent <tk2dSprite>().color.a < 0.1f) {
                                            GameManager.Instance.web1 = true;
                                            if (GameObject.Find ("webremoving").GetComponent <AudioSource>().isPlaying) {
                                                GameObject.Find ("webremoving").GetComponent <AudioSource>().Stop();
                                            }
                                            GameObject.Find ("indication4").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
                                            GameObject.Find ("web2").GetComponent <tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);
                                            GameObject.Find ("web1").GetComponent <tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);
                                            GameObject.Find ("level2_scene2").GetComponent <level2_scene2>().web ();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // In scene 5, rect6 fades dust1 at 0.003 per frame, about 300 frames from alpha 1,
            // while the other five areas fade at 0.007, about 129 frames. The pairs dust4 with
            // dust5 and dust7 with dust8 complete only when both sprites are under 0.1. Every area
            // reports to level2_scene2.brush.
            if (transform.name == "brush") {
                if (curPosition.x > GameObject.Find ("rect6").GetComponent<Renderer> ().bounds.min.x) {
                    if (curPosition.x < GameObject.Find ("rect6").GetComponent<Renderer> ().bounds.max.x) {
                        if (curPosition.y > GameObject.Find ("rect6").GetComponent<Renderer> ().bounds.min.y) {
                            if (curPosition.y < GameObject.Find ("rect6").GetComponent<Renderer> ().bounds.max.y) {
                                if (GameObject.Find ("dust1").GetComponent <tk2dSprite>().color.a > 0.1f) {
                                    if (!GameObject.Find ("brush_sound").GetComponent <AudioSource>().isPlaying) {
                                        GameObject.Find ("brush_sound").GetComponent <AudioSource>().Play();
                                    }
                                    GameObject.Find ("dust1").GetComponent <tk2dSprite>().color = new Color (1f, 1f, 1f, GameObject.Find ("dust1").GetComponent <tk2dSprite>().color.a-0.003f);
                                }
                                else {
                                    if (GameObject.Find ("dust1").GetComponent <tk2dSprite>().color.a < 0.1f) {
                                        if (GameObject.Find ("brush_sound").GetComponent <AudioSource>().isPlaying) {
                                            GameObject.Find ("brush_sound").GetComponent <AudioSource>().Stop();
                                        }
                                        // Each brush area sets its own flag. For the pairs only
                                        // the first name is used: dust4 covers dust4 and dust5,
                                        // and dust7 covers dust7 and dust8.
                                        GameManager.Instance.dust1 = true;
                                        GameObject.Find ("indication5").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
                                        GameObject.Find ("dust1").GetComponent <tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);
                                        GameObject.Find ("level2_scene2").GetComponent <level2_scene2>().brush ();
                                    }
                                }
                            }
                        }
                    }
                }
                // rect6_1 handles dust2, with the dust2 flag and the indication5_1 hint.
                if (curPosition.x > GameObject.Find ("rect6_1").GetComponent<Renderer> ().bounds.min.x) {
                    if (curPosition.x < GameObject.Find ("rect6_1").GetComponent<Renderer> ().bounds.max.x) {
                        if (curPosition.y > GameObject.Find ("rect6_1").GetComponent<Renderer> ().bounds.min.y) {
                            if (curPosition.y < GameObject.Find ("rect6_1").GetComponent<Renderer> ().bounds.max.y) {
                                if (GameObject.Find ("dust2").GetComponent <tk2dSprite>().color.a > 0.1f) {
                                    if (!GameObject.Find ("brush_sound").GetComponent <AudioSource>().isPlaying) {
                                        GameObject.Find ("brush_sound").GetComponent <AudioSource>().Play();
                                    }
                                    GameObject.Find ("dust2").GetComponent <tk2dSprite>().color = new Color (1f, 1f, 1f, GameObject.Find ("dust2").GetComponent <tk2dSprite>().color.a-0.007f);
                                }
                                else {
                                    if (GameObject.Find ("dust2").GetComponent <tk2dSprite>().color.a < 0.1f) {
                                        if (GameObject.Find ("brush_sound").GetComponent <AudioSource>().isPlaying) {
                                            GameObject.Find ("brush_sound").GetComponent <AudioSource>().Stop();
                                        }
                                        GameManager.Instance.dust2 = true;
                                        GameObject.Find ("indication5_1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
                                        GameObject.Find ("dust2").GetComponent <tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);
                                        GameObject.Find ("level2_scene2").GetComponent <level2_scene2>().brush ();
                                    }
                                }
                            }
                        }
                    }
                }
                // rect6_2 handles dust3, with the dust3 flag and the indication5_2 hint.
                if (curPosition.x > GameObject.Find ("rect6_2").GetComponent<Renderer> ().bounds.min.x) {
                    if (curPosition.x < GameObject.Find ("rect6_2").GetComponent<Renderer> ().bounds.max.x) {
                        if (curPosition.y > GameObject.Find ("rect6_2").GetComponent<Renderer> ().bounds.min.y) {
                            if (curPosition.y < GameObject.Find ("rect6_2").GetComponent<Renderer> ().bounds.max.y) {
                                if (GameObject.Find ("dust3").GetComponent <tk2dSprite>().color.a > 0.1f) {
                                    if (!GameObject.Find ("brush_sound").GetComponent <AudioSource>().isPlaying) {
                                        GameObject.Find ("brush_sound").GetComponent <AudioSource>().Play();
                                    }
                                    GameObject.Find ("dust3").GetComponent <tk2dSprite>().color = new Color (1f, 1f, 1f, GameObject.Find ("dust3").GetComponent <tk2dSprite>().color.a-0.007f);
                                }
                                else {
                                    if (GameObject.Find ("dust3").GetComponent <tk2dSprite>().color.a < 0.1f) {
                                        if (GameObject.Find ("brush_sound").GetComponent <AudioSource>().isPlaying) {
                                            GameObject.Find ("brush_sound").GetComponent <AudioSource>().Stop();
                                        }
                                        GameManager.Instance.dust3 = true;
                                        GameObject.Find ("indication5_2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
                                        GameObject.Find ("dust3").GetComponent <tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);
                                        GameObject.Find ("level2_scene2").GetComponent <level2_scene2>().brush ();
                                    }
                                }
                            }
                        }
                    }
                }
                // rect6_3 handles the dust4 and dust5 pair and hides indication5_3 when both are
                // done.
                if (curPosition.x > GameObject.Find ("rect6_3").GetComponent<Renderer> ().bounds.min.x) {
                    if (curPosition.x < GameObject.Find ("rect6_3").GetComponent<Renderer> ().bounds.max.x) {
                        if (curPosition.y > GameObject.Find ("rect6_3").GetComponent<Renderer> ().bounds.min.y) {
                            if (curPosition.y < GameObject.Find ("rect6_3").GetComponent<Renderer> ().bounds.max.y) {
                                if (GameObject.Find ("dust4").GetComponent <tk2dSprite>().color.a > 0.1f || GameObject.Find ("dust5").GetComponent <tk2dSprite>().color.a > 0.1f) {
                                    if (!GameObject.Find ("brush_sound").GetComponent <AudioSource>().isPlaying) {
                                        GameObject.Find ("brush_sound").GetComponent <AudioSource>().Play();
                                    }
                                    GameObject.Find ("dust4").GetComponent <tk2dSprite>().color = new Color (1f, 1f, 1f, GameObject.Find ("dust4").GetComponent <tk2dSprite>().color.a-0.007f);
                                    GameObject.Find ("dust5").GetComponent <tk2dSprite>().color = new Color (1f, 1f, 1f, GameObject.Find ("dust5").GetComponent <tk2dSprite>().color.a-0.007f);
                                }
                                else {
                                    if (GameObject.Find ("dust4").GetComponent <tk2dSprite>().color.a < 0.1f) {
                                        if (GameObject.Find ("dust5").GetComponent <tk2dSprite>().color.a < 0.1f) {
                                            if (GameObject.Find ("brush_sound").GetComponent <AudioSource>().isPlaying) {
                                                GameObject.Find ("brush_sound").GetComponent <AudioSource>().Stop();
                                            }
                                            GameManager.Instance.dust4 = true;
                                            GameObject.Find ("indication5_3").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
                                            GameObject.Find ("dust4").GetComponent <tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);
                                            GameObject.Find ("dust5").GetComponent <tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);
                                            GameObject.Find ("level2_scene2").GetComponent <level2_scene2>().brush ();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Areas are tested in the order written, so rect6_5 runs before rect6_4. The order
                // matters only where two areas overlap, for example in deciding which one last
                // stops or starts brush_sound in a frame.
                if (curPosition.x > GameObject.Find ("rect6_5").GetComponent<Renderer> ().bounds.min.x) {
                    if (curPosition.x < GameObject.Find ("rect6_5").GetComponent<Renderer> ().bounds.max.x) {
                        if (curPosition.y > GameObject.Find ("rect6_5").GetComponent<Renderer> ().bounds.min.y) {
                            if (curPosition.y < GameObject.Find ("rect6_5").GetComponent<Renderer> ().bounds.max.y) {
                                if (GameObject.Find ("dust6").GetComponent <tk2dSprite>().color.a > 0.1f) {
                                    if (!GameObject.Find ("brush_sound").GetComponent <AudioSource>().isPlaying) {
                                        GameObject.Find ("brush_sound").GetComponent <AudioSource>().Play();
                                    }
                                    GameObject.Find ("dust6").GetComponent <tk2dSprite>().color = new Color (1f, 1f, 1f, GameObject.Find ("dust6").GetComponent <tk2dSprite>().color.a-0.007f);
                                }
                                else {
                                    if (GameObject.Find ("dust6").GetComponent <tk2dSprite>().color.a < 0.1f) {
                                        if (GameObject.Find ("brush_sound").GetComponent <AudioSource>().isPlaying) {
                                            GameObject.Find ("brush_sound").GetComponent <AudioSource>().Stop();
                                        }
                                        GameManager.Instance.dust6 = true;
                                        GameObject.Find ("indication5_5").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
                                        GameObject.Find ("dust6").GetComponent <tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);
                                        GameObject.Find ("level2_scene2").GetComponent <level2_scene2>().brush ();
                                    }
                                }
                            }
                        }
                    }
                }
                // rect6_4 handles the dust7 and dust8 pair and hides indication5_4 when both are
                // done.
                if (curPosition.x > GameObject.Find ("rect6_4").GetComponent<Renderer> ().bounds.min.x) {
                    if (curPosition.x < GameObject.Find ("rect6_4").GetComponent<Renderer> ().bounds.max.x) {
                        if (curPosition.y > GameObject.Find ("rect6_4").GetComponent<Renderer> ().bounds.min.y) {
                            if (curPosition.y < GameObject.Find ("rect6_4").GetComponent<Renderer> ().bounds.max.y) {
                                if (GameObject.Find ("dust7").GetComponent <tk2dSprite>().color.a > 0.1f || GameObject.Find ("dust8").GetComponent <tk2dSprite>().color.a > 0.1f) {
                                    if (!GameObject.Find ("brush_sound").GetComponent <AudioSource>().isPlaying) {
                                        GameObject.Find ("brush_sound").GetComponent <AudioSource>().Play();
                                    }
                                    GameObject.Find ("dust7").GetComponent <tk2dSprite>().color = new Color (1f, 1f, 1f, GameObject.Find ("dust7").GetComponent <tk2dSprite>().color.a-0.007f);
                                    GameObject.Find ("dust8").GetComponent <tk2dSprite>().color = new Color (1f, 1f, 1f, GameObject.Find ("dust8").GetComponent <tk2dSprite>().color.a-0.007f);
                                }
                                else {
                                    if (GameObject.Find ("dust7").GetComponent <tk2dSprite>().color.a < 0.1f) {
                                        if (GameObject.Find ("dust8").GetComponent <tk2dSprite>().color.a < 0.1f) {
                                            if (GameObject.Find ("brush_sound").GetComponent <AudioSource>().isPlaying) {
                                                GameObject.Find ("brush_sound").GetComponent <AudioSource>().Stop();
                                            }
                                            GameManager.Instance.dust7 = true;
                                            GameObject.Find ("indication5_4").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
                                            GameObject.Find ("dust7").GetComponent <tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);
                                            GameObject.Find ("dust8").GetComponent <tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);
                                            GameObject.Find ("level2_scene2").GetComponent <level2_scene2>().brush ();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        // Don't remove!! This is important part of reacting on OnMouseDrag
        if (ActionMoveEvent != null) {
            // Raised after the move and all area effects for this frame, including the frame in
            // which an egg queues its own Drag component for destruction.
            ActionMoveEvent ();
        }
    }

    /// <summary>
    /// Raises the mouse up event.
    /// </summary>
    void OnMouseUp () {
        // Makes the system cursor visible on every release, whatever object was dragged.
        Cursor.visible = true;
        // Every dragged object returns to where it was pressed, so each tool's effect happens only
        // during the drag itself. Assigning the Vector2 sets z to 0; for example, (2.0, 1.5)
        // becomes (2.0, 1.5, 0).
        gameObject.transform.position = setPosOnUP;

        // Stops what OnMouseDown started for the cutter: the cutting sound and its sprite
        // animation.
        if (transform.name == "cutter") {
            GameObject.Find ("cutting").GetComponent <AudioSource>().Stop();
            GameObject.Find ("cutter").GetComponent<tk2dSpriteAnimator> ().Stop ();
        }
        // The brush and webremoving sounds stop on release, as well as when an area completes.
        if (transform.name == "brush") {
            // Stopping here covers a release before any area completes, when the completion branch
            // in OnMouseDrag has not stopped the sound.
            GameObject.Find ("brush_sound").GetComponent <AudioSource>().Stop ();
        }
        if (transform.name == "webremover") {
            GameObject.Find ("webremoving").GetComponent <AudioSource>().Stop ();
        }
        if(transform.name == "door") {
            // The door gets back the ScaleBtnEffect removed on press. The removal happened in an
            // earlier frame, so the door again holds one such component.
            GameObject.Find("door").AddComponent<ScaleBtnEffect>();
            // door_sound plays on every door release, whether or not the door reached rect5.
            GameObject.Find ("door_sound").GetComponent <AudioSource>().Play();
            // This restores the hint state from before the press: indication7 is shown and
            // indication6 is hidden.
            GameObject.Find ("indication7").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
            GameObject.Find ("indication6").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
        }
        // Held eggs drop from order 20 to the fixed orders 4, 5 and 6 for egg1, egg2 and egg3, so
        // their stacking is the same after every drag.
        if(transform.name == "egg1") {
            GameObject.Find ("egg1").GetComponent <tk2dSprite>().SortingOrder = 4;
        }
        if(transform.name == "egg2") {
            GameObject.Find ("egg2").GetComponent <tk2dSprite>().SortingOrder = 5;
        }
        if(transform.name == "egg3") {
            GameObject.Find ("egg3").GetComponent <tk2dSprite>().SortingOrder = 6;
        }
        // Stops the spray sound and the particle system that OnMouseDown started.
        if(transform.name == "spray") {
            GameObject.Find ("spray_sound").GetComponent <AudioSource>().Stop();
            GameObject.Find ("spray_particles").GetComponent <ParticleSystem>().Stop();
        }
        // Cocks and hens stop their shared call sound and restart the sprite animation that was
        // stopped on press.
        if(transform.name == "cock1") {
            GameObject.Find ("cock_sound").GetComponent <AudioSource>().Stop();
            GameObject.Find ("cock1").GetComponent <tk2dSpriteAnimator>().Play();
        }
        if(transform.name == "cock2") {
            GameObject.Find ("cock_sound").GetComponent <AudioSource>().Stop();
            GameObject.Find ("cock2").GetComponent <tk2dSpriteAnimator>().Play();
        }
        if(transform.name == "hen1") {
            GameObject.Find ("hen_sound").GetComponent <AudioSource>().Stop();
            GameObject.Find ("hen1").GetComponent <tk2dSpriteAnimator>().Play();
        }
        if(transform.name == "hen2") {
            GameObject.Find ("hen_sound").GetComponent <AudioSource>().Stop();
            GameObject.Find ("hen2").GetComponent <tk2dSpriteAnimator>().Play();
        }
        // Don't remove!! This is important part of reacting on OnMouseUp
        if (ActionUpEvent != null) {
            // Raised last, after the position and per-name state have been restored, so
            // subscribers see the object back at setPosOnUP.
            ActionUpEvent ();
        }
    }
}
