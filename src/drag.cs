/*
 * Lets the player drag a sprite object with the mouse and snaps it into place when its pivot
 * enters a target rectangle. OnMouseDown saves the grab offset and the start position (in
 * GameManager.Instance.is_old_position), hides the cursor, plays a click and moves a shared hint
 * sprite called hand to a spot picked by tag, name, scene index and GameManager fields.
 * OnMouseDrag moves the object with the pointer each frame and then tests its position against
 * rectangles picked by the same inputs. On a hit, a branch typically tweens the object to pos,
 * destroys this component, hides the hand, reparents the object, updates a GameManager counter and
 * may start a coroutine on another scene object. OnMouseUp, reached only while the component still
 * exists, puts the object back at the saved start and moves the hand to a resting spot.
 */
using System;
using UnityEngine;

/// <summary>
/// RequireComponent makes Unity keep a BoxCollider on every object that carries Drag, including
/// objects that get Drag at run time through AddComponent, as the powder objects do below. The
/// three mouse callbacks in this class are only delivered through a collider. All Drag instances
/// share one saved start position and one hint sprite named hand, both found through global lookups
/// rather than held here.
/// </summary>
[RequireComponent(typeof(BoxCollider))]public class Drag : MonoBehaviour {

   
    /// <summary>
    /// Raised from OnMouseDown after the cursor is hidden and before the start position is saved.
    /// Each of the three events is null-checked before it is raised, so a Drag with no subscribers
    /// behaves the same; subscribers attach from outside this class.
    /// </summary>
    public event Action ActionDownEvent;
    /// <summary>
    /// Raised every drag frame after the object has followed the pointer and before any drop
    /// rectangle is tested. A handler therefore sees the pointer-driven position of that frame, not
    /// the snap target a later branch may tween toward.
    /// </summary>
    public event Action ActionMoveEvent;
    /// <summary>
    /// Raised on release before the object is moved back to GameManager.Instance.is_old_position,
    /// so a handler can still read where it was let go. After an accepted drop the component is
    /// gone, and this event is not raised for that drag.
    /// </summary>
    public event Action ActionUpEvent;

    /// <summary>
    /// Only the z of this vector is read, as the depth passed to ScreenToWorldPoint on press and on
    /// every drag frame. No line in this class assigns it, so both calls use its default depth of
    /// zero.
    /// </summary>
    private Vector3 screenPoint;
	/// <summary>
	/// World distance from the pointer to the object's pivot at the moment of the press. Adding it
	/// back every drag frame keeps the grab point under the pointer instead of snapping the pivot
	/// to it. Example: object at (2, 1, 0) and pointer mapped to (1.5, 1.2, 0) give offset (0.5,
	/// -0.2, 0); a later pointer at (3, 0, 0) places the object at (3.5, -0.2, 0).
	/// </summary>
	private Vector3 offset;
    /// <summary>
    /// Snap target for the accepted drops of clothes, baskets, largeClothes, smallClothes, whiteCh,
    /// Sticker, box1 and box2, which tween the object here with iTween.MoveTo. It is public, so its
    /// value comes from outside this class. The powder, press and scene-12 boxes branches ignore
    /// it.
    /// </summary>
    public Vector3 pos;
   
    /// <summary>
    /// Unity calls this once when the button goes down over the collider. The hint section after
    /// the sound is a chain of separate if blocks, not else-if, so an object that matches several
    /// of them ends with the hand where the last matching block put it. Blocks that only enable the
    /// hand and set no position leave it at whatever spot an earlier press gave it.
    /// </summary>
    private void OnMouseDown()
    {
        
        // Measured before any snap that the press branch below applies. It uses the same depth as
        // OnMouseDrag, so the value can be added back there unchanged.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        // The system cursor stays hidden until OnMouseUp, or OnDestroy after an accepted drop,
        // makes it visible again.
        Cursor.visible = false; if(ActionDownEvent != null)
        {
            ActionDownEvent();
        }

        // The start position lives in the shared GameManager rather than in this component, and
        // OnMouseUp copies it back. It is saved before the press branch can move the object, so a
        // release always returns to the spot the object had when it was pressed.
        GameManager.Instance.is_old_position = gameObject.transform.position;
        // GameObject.Find only returns active objects and returns null when no name matches, so
        // the following GetComponent throws. Every Find in this class needs an active object with
        // that exact name and the component asked for; this holds for click, hand, pick and the
        // other names used below.
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        // For clothes, the hint spot depends only on GameManager.Instance.xt: 1 gives (1.75,
        // -0.97) and 2 gives (5.04, -0.88), both in the hand's local space. The loop tween scales
        // the hand to 1.2 and back every 0.2 s. For any other xt the clothes press leaves the hand
        // hidden or shown as it already was.
        if (gameObject.transform.tag=="clothes" && GameManager.Instance.xt == 1 )
        {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("hand").transform.localPosition = new Vector3(1.75f, -0.97f);
            iTween.ScaleTo(GameObject.Find("hand"), iTween.Hash(
            "x", 1.2f,
            "y", 1.2f,
            "time", 0.2f,
            "easetype", iTween.EaseType.linear,
            "looptype", iTween.LoopType.pingPong
             ));
        }
        // Same tween as the xt 1 case, with only the local spot changed.
        if (gameObject.transform.tag == "clothes" && GameManager.Instance.xt == 2)
        {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("hand").transform.localPosition = new Vector3(5.04f, -0.88f);
            iTween.ScaleTo(GameObject.Find("hand"), iTween.Hash(
            "x", 1.2f,
            "y", 1.2f,
            "time", 0.2f,
            "easetype", iTween.EaseType.linear,
            "looptype", iTween.LoopType.pingPong
            ));
        }
        
        // The hand is shown for baskets in every scene but is only placed and pulsed when the
        // loaded scene's build index is 2 or 11. Both cases use the same local spot, (-0.57,
        // 0.37). In any other scene it appears wherever it last was.
        if (gameObject.transform.tag == "baskets")
        {
            
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;

            if (Application.loadedLevel == 2)
            {
                GameObject.Find("hand").transform.localPosition = new Vector3(-0.57f, 0.37f);
                iTween.ScaleTo(GameObject.Find("hand"),iTween.Hash(
                "x",1.2f,
                "y", 1.2f,
                "time", 0.2f,
                "easetype",iTween.EaseType.linear,
                "looptype",iTween.LoopType.pingPong
                ));
            }
            else if (Application.loadedLevel == 11)
            {
                GameObject.Find("hand").transform.localPosition = new Vector3(-0.57f, 0.37f);
                iTween.ScaleTo(GameObject.Find("hand"), iTween.Hash(
                 "x", 1.2f,
                 "y", 1.2f,
                 "time", 0.2f,
                 "easetype", iTween.EaseType.linear,
                 "looptype", iTween.LoopType.pingPong
                 ));
            }

        }

        // In scene 3 largeClothes always point at (-1.5, 1.27). In scenes 4 and 5
        // GameManager.Instance.flag chooses between two spots, and OnMouseUp uses the same pair
        // with the choice reversed. Example: with flag true a press puts the hand at (0.08, 0.06),
        // and a release without a drop moves it to (3.38, -1.13).
        if (gameObject.transform.tag == "largeClothes")
        {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;

            if (Application.loadedLevel == 3)
            {
              
                GameObject.Find("hand").transform.localPosition = new Vector3(-1.5f, 1.27f);
                iTween.ScaleTo(GameObject.Find("hand"), iTween.Hash(
               "x", 1.2f,
               "y", 1.2f,
               "time", 0.2f,
               "easetype", iTween.EaseType.linear,
               "looptype", iTween.LoopType.pingPong
                ));
            }
            else if (Application.loadedLevel == 4 || Application.loadedLevel == 5)
            {
                if (GameManager.Instance.flag)
                {
                    
                    GameObject.Find("hand").transform.localPosition = new Vector3(0.08f, 0.06f);
                    iTween.ScaleTo(GameObject.Find("hand"), iTween.Hash(
                    "x", 1.2f,
                    "y", 1.2f,
                    "time", 0.2f,
                    "easetype", iTween.EaseType.linear,
                    "looptype", iTween.LoopType.pingPong
                     ));
                }
                else
                {
                    GameObject.Find("hand").transform.localPosition = new Vector3(3.38f, -1.13f);
                    iTween.ScaleTo(GameObject.Find("hand"), iTween.Hash(
                               "x", 1.2f,
                               "y", 1.2f,
                               "time", 0.2f,
                               "easetype", iTween.EaseType.linear,
                               "looptype", iTween.LoopType.pingPong
                                ));
                }
            }
        }

        // Same layout as largeClothes, with its own spots: (0.88, 1.3) in scene 3, and (0.36,
        // 0.06) or (-1.27, -1.13) by flag in scenes 4 and 5. OnMouseUp swaps this pair in the same
        // way.
        if (gameObject.transform.tag == "smallClothes")
        {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            if (Application.loadedLevel == 3)
            {
               
                GameObject.Find("hand").transform.localPosition = new Vector3(0.88f, 1.3f);
                iTween.ScaleTo(GameObject.Find("hand"), iTween.Hash(
              "x", 1.2f,
              "y", 1.2f,
              "time", 0.2f,
              "easetype", iTween.EaseType.linear,
              "looptype", iTween.LoopType.pingPong
               ));
            }
            else if (Application.loadedLevel == 4 || Application.loadedLevel == 5)
            {
                if (GameManager.Instance.flag)
                {
                  
                    GameObject.Find("hand").transform.localPosition = new Vector3(0.36f, 0.06f);
                    iTween.ScaleTo(GameObject.Find("hand"), iTween.Hash(
                   "x", 1.2f,
                   "y", 1.2f,
                   "time", 0.2f,
                   "easetype", iTween.EaseType.linear,
                   "looptype", iTween.LoopType.pingPong
                    ));
                }
                else
                {
                    GameObject.Find("hand").transform.localPosition = new Vector3(-1.27f, -1.13f);
                    iTween.ScaleTo(GameObject.Find("hand"), iTween.Hash(
                   "x", 1.2f,
                   "y", 1.2f,
                   "time", 0.2f,
                   "easetype", iTween.EaseType.linear,
                   "looptype", iTween.LoopType.pingPong
                    ));
                }
            }
        }


        // Same layout again for whiteCh: (3.57, 1.23) in scene 3, and (5.11, 0.01) when flag is
        // true or (3.21, -1.09) when it is false in scenes 4 and 5.
        if (gameObject.transform.tag == "whiteCh")
        {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            if (Application.loadedLevel == 3)
            {
              
                GameObject.Find("hand").transform.localPosition = new Vector3(3.57f, 1.23f);
                iTween.ScaleTo(GameObject.Find("hand"), iTween.Hash(
               "x", 1.2f,
               "y", 1.2f,
               "time", 0.2f,
               "easetype", iTween.EaseType.linear,
               "looptype", iTween.LoopType.pingPong
                ));
            }
            else if (Application.loadedLevel == 4 || Application.loadedLevel == 5)
            {
                if (GameManager.Instance.flag)
                {
                   
                    GameObject.Find("hand").transform.localPosition = new Vector3(5.11f, 0.01f);
                    iTween.ScaleTo(GameObject.Find("hand"), iTween.Hash(
                   "x", 1.2f,
                   "y", 1.2f,
                   "time", 0.2f,
                   "easetype", iTween.EaseType.linear,
                   "looptype", iTween.LoopType.pingPong
                    ));
                }
                else
                {
                    GameObject.Find("hand").transform.localPosition = new Vector3(3.21f, -1.09f);
                    iTween.ScaleTo(GameObject.Find("hand"), iTween.Hash(
                   "x", 1.2f,
                   "y", 1.2f,
                   "time", 0.2f,
                   "easetype", iTween.EaseType.linear,
                   "looptype", iTween.LoopType.pingPong
                    ));
                }
            }
        }


        // Sticker follows the same pattern: (5.88, 1.2) in scene 3, and (5.06, 0.13) or (3.38,
        // -0.71) chosen by flag in scenes 4 and 5.
        if (gameObject.transform.tag == "Sticker")
        {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            if (Application.loadedLevel == 3)
            {
               
                GameObject.Find("hand").transform.localPosition = new Vector3(5.88f, 1.2f);
                iTween.ScaleTo(GameObject.Find("hand"), iTween.Hash(
               "x", 1.2f,
               "y", 1.2f,
               "time", 0.2f,
               "easetype", iTween.EaseType.linear,
               "looptype", iTween.LoopType.pingPong
                ));
            }
            else if (Application.loadedLevel == 4 || Application.loadedLevel == 5)
            {
                if (GameManager.Instance.flag)
                {
                  
                    GameObject.Find("hand").transform.localPosition = new Vector3(5.06f, 0.13f);
                    iTween.ScaleTo(GameObject.Find("hand"), iTween.Hash(
                   "x", 1.2f,
                   "y", 1.2f,
                   "time", 0.2f,
                   "easetype", iTween.EaseType.linear,
                   "looptype", iTween.LoopType.pingPong
                    ));
                }
                else
                {
                    GameObject.Find("hand").transform.localPosition = new Vector3(3.38f, -0.71f);
                    iTween.ScaleTo(GameObject.Find("hand"), iTween.Hash(
                   "x", 1.2f,
                   "y", 1.2f,
                   "time", 0.2f,
                   "easetype", iTween.EaseType.linear,
                   "looptype", iTween.LoopType.pingPong
                    ));
                }
            }
        }

        // The powder objects are matched by name, not by tag, and their spot is chosen by
        // GameManager.Instance.flag1, not by flag or by scene index. The pulse tween sits after
        // the if/else here, so it runs for both choices.
        if (gameObject.transform.name == "powder1")
        {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            if (GameManager.Instance.flag1)
            {
                
                GameObject.Find("hand").transform.localPosition = new Vector3(-0.97f, 1.12f);
            }
            else
            {
                GameObject.Find("hand").transform.localPosition = new Vector3(4f, 1.12f);
            }
            iTween.ScaleTo(GameObject.Find("hand"), iTween.Hash(
                  "x", 1.2f,
                  "y", 1.2f,
                  "time", 0.2f,
                  "easetype", iTween.EaseType.linear,
                  "looptype", iTween.LoopType.pingPong
                   ));
        }

        // Same as powder1 with its own pair of spots, (0.63, 1) when flag1 is true and (5.69,
        // 1.04) when it is false.
        if (gameObject.transform.name == "powder2")
        {
            
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            if (GameManager.Instance.flag1)
            {
               
                GameObject.Find("hand").transform.localPosition = new Vector3(0.63f, 1f);
            }
            else
            {
                GameObject.Find("hand").transform.localPosition = new Vector3(5.69f, 1.04f);
            }
            iTween.ScaleTo(GameObject.Find("hand"), iTween.Hash(
                  "x", 1.2f,
                  "y", 1.2f,
                  "time", 0.2f,
                  "easetype", iTween.EaseType.linear,
                  "looptype", iTween.LoopType.pingPong
                   ));
        }

        if (gameObject.transform.name == "powder3")
        {
            
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            if (GameManager.Instance.flag1)
            {
                
                GameObject.Find("hand").transform.localPosition = new Vector3(-0.86f, 1.07f);
            }
            else
            {
                GameObject.Find("hand").transform.localPosition = new Vector3(3.99f, 1.03f);
            }
            iTween.ScaleTo(GameObject.Find("hand"), iTween.Hash(
                  "x", 1.2f,
                  "y", 1.2f,
                  "time", 0.2f,
                  "easetype", iTween.EaseType.linear,
                  "looptype", iTween.LoopType.pingPong
                   ));
        }

        if (gameObject.transform.name == "powder4")
        {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            if (GameManager.Instance.flag1)
            {
              
                GameObject.Find("hand").transform.localPosition = new Vector3(0.75f, 1.12f);
            }
            else
            {
                GameObject.Find("hand").transform.localPosition = new Vector3(5.43f, 1f);
            }
            iTween.ScaleTo(GameObject.Find("hand"), iTween.Hash(
                  "x", 1.2f,
                  "y", 1.2f,
                  "time", 0.2f,
                  "easetype", iTween.EaseType.linear,
                  "looptype", iTween.LoopType.pingPong
                   ));
        }


        // Only in the scene with build index 6. The hint is positioned but not pulsed here. The
        // names fall into four groups by the digit after "c": c1 through c4, each plain or with
        // one of the letters a to g. The "_cl" names are split by that letter instead of by the
        // digit.
        if (Application.loadedLevel == 6)
        {
            // Example: "c3b" fails this test and the two that follow, then matches the third
            // group, which puts the hand at (1.12, 1.44).
            if (gameObject.transform.name == "c1" || gameObject.transform.name == "c1b" || gameObject.transform.name == "c1f" ||
                    gameObject.transform.name == "c1d" || gameObject.transform.name == "c1a" || gameObject.transform.name == "c1c" || gameObject.transform.name == "c1e"
                    || gameObject.transform.name == "c1g")
            {
                GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("hand").transform.localPosition = new Vector3(-2.76f, 0.8f);
            }
            if (gameObject.transform.name == "c2" || gameObject.transform.name == "c2b" || gameObject.transform.name == "c2d" ||
                   gameObject.transform.name == "c2f" || gameObject.transform.name == "c2a" || gameObject.transform.name == "c2c" || gameObject.transform.name == "c2e"
                   || gameObject.transform.name == "c2g")
            {
                GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("hand").transform.localPosition = new Vector3(-0.71f, 1.07f);
            }
            if (gameObject.transform.name == "c3" || gameObject.transform.name == "c3b" || gameObject.transform.name == "c3d" ||
                   gameObject.transform.name == "c3f" || gameObject.transform.name == "c3a" || gameObject.transform.name == "c3c" || gameObject.transform.name == "c3e"
                   || gameObject.transform.name == "c3g")
            {
                GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("hand").transform.localPosition = new Vector3(1.12f, 1.44f);
            }
            if (gameObject.transform.name == "c4" || gameObject.transform.name == "c4b" || gameObject.transform.name == "c4d" ||
                    gameObject.transform.name == "c4f" || gameObject.transform.name == "c4a" || gameObject.transform.name == "c4c" || gameObject.transform.name == "c4e"
                    || gameObject.transform.name == "c4g")
            {
                GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("hand").transform.localPosition = new Vector3(3f, 1.84f);
            }

            // Names with no letter or with b, d or f before "_cl" go to (-1.9, -1); those with a,
            // c, e or g go to (-2.72, -1.09). OnMouseUp sends the plain names (without "_cl") to
            // these same two spots, using the same split by letter.
            if (gameObject.transform.name == "c1_cl" || gameObject.transform.name == "c1b_cl" || gameObject.transform.name == "c1f_cl" ||
                    gameObject.transform.name == "c1d_cl" || gameObject.transform.name == "c2_cl" || gameObject.transform.name == "c2b_cl" || gameObject.transform.name == "c2d_cl"
                    || gameObject.transform.name == "c2f_cl" || gameObject.transform.name == "c3_cl" || gameObject.transform.name == "c3b_cl" || gameObject.transform.name == "c3d_cl"
                    || gameObject.transform.name == "c3f_cl" || gameObject.transform.name == "c4_cl" || gameObject.transform.name == "c4b_cl" || gameObject.transform.name == "c4d_cl"
                    || gameObject.transform.name == "c4f_cl")
            {
                GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("hand").transform.localPosition = new Vector3(-1.9f, -1f);
            }

            if (gameObject.transform.name == "c1a_cl" || gameObject.transform.name == "c1c_cl" || gameObject.transform.name == "c1e_cl" ||
                   gameObject.transform.name == "c1g_cl" || gameObject.transform.name == "c2a_cl" || gameObject.transform.name == "c2c_cl" || gameObject.transform.name == "c2e_cl"
                   || gameObject.transform.name == "c2g_cl" || gameObject.transform.name == "c3a_cl" || gameObject.transform.name == "c3c_cl" || gameObject.transform.name == "c3e_cl"
                   || gameObject.transform.name == "c3g_cl" || gameObject.transform.name == "c4a_cl" || gameObject.transform.name == "c4c_cl" || gameObject.transform.name == "c4e_cl"
                   || gameObject.transform.name == "c4g_cl")
            {
                GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("hand").transform.localPosition = new Vector3(-2.72f, -1.09f);
            }

        }

        // Shows the hand at a fixed local spot. OnMouseUp later moves it to (-7.04, 1.95) if the
        // drag ends without an accepted drop.
        if (gameObject.transform.name == "dhaga")
        {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("hand").transform.localPosition = new Vector3(-3.22f, 1.02f);
        }

        // The press resets its own scale to 1 over 0.1 s on every press and shows the hand. If its
        // pivot x is already strictly between 0.13 and 1.52, it hides the hand and snaps x to 0.9.
        if (gameObject.transform.name == "press")
        {
            iTween.ScaleTo(gameObject, iTween.Hash(
            "scale", new Vector3(1f, 1f, 1f),
            "time", 0.1f));
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("hand").transform.localPosition = new Vector3(1.04f, 1.04f);

            // Example: a press whose pivot is at x 1.2 is snapped to x 0.9, while one at x 1.6 or
            // at exactly 0.13 is left where it is. The offset was computed before this snap, so
            // the first OnMouseDrag frame puts the press back under the pointer at the original
            // grab offset.
            if (gameObject.transform.position.x > 0.13)
            {
                if (gameObject.transform.position.x < 1.52)
                {
                    GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;

                    // Assigning a Vector2 to a Vector3 position keeps y but sets z to 0.
                    gameObject.transform.position = new Vector2(0.9f, gameObject.transform.position.y);

                }
            }
        }

        // box1 and box2 each point the hand at one fixed local spot. Their drop rectangles in
        // OnMouseDrag do not depend on any GameManager field.
        if (gameObject.transform.tag == "box1")
        {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("hand").transform.localPosition = new Vector3(-0.83f, 0.8f);
        }
        if (gameObject.transform.tag == "box2")
        {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("hand").transform.localPosition = new Vector3(2.81f, 0.9f);
        }
        // Odd counts from 1 to 7 point the hand at (-0.01, 1.27), and even counts from 2 to 8
        // point it at (4.73, 1.58). Any other count, such as 0 or 9, shows the hand without moving
        // it.
        if (gameObject.transform.tag == "boxes")
        {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            if ((GameManager.Instance.count == 1) || (GameManager.Instance.count == 3) || (GameManager.Instance.count == 5)
                || (GameManager.Instance.count == 7))
            {
               
                GameObject.Find("hand").transform.localPosition = new Vector3(-0.01f, 1.27f);
            }
            else if ((GameManager.Instance.count == 2) || (GameManager.Instance.count == 4) || (GameManager.Instance.count == 6)
                || (GameManager.Instance.count == 8))
            {
                GameObject.Find("hand").transform.localPosition = new Vector3(4.73f, 1.58f);
            }

         


        }
    }

    /// <summary>
    /// Unity calls this every frame while the button stays down after a press on this collider,
    /// even when the pointer leaves it. Each drop test is a nest of strict comparisons on the
    /// pivot's world position, so it forms an open rectangle: a pivot exactly on an edge does not
    /// count. Destroy only takes effect at the end of the frame, so the tests after an accepted
    /// drop still run in that same call.
    /// </summary>
    void OnMouseDrag()
    {
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        // Sets the world position directly, with no clamping, before any drop test runs. The z
        // comes from the ScreenToWorldPoint depth plus offset.z.
        transform.position = curPosition;
        if (ActionMoveEvent != null)
        {
            ActionMoveEvent();
        }

        // GameManager.Instance.flag chooses which of two rectangles accepts clothes. When it is
        // true, the pivot must be inside x (-0.99, 1.36) and y (-2.48, -1.3). Example: a pivot at
        // (0.2, -2.0) is accepted, while one at (0.2, -1.2) is not.
        if (gameObject.transform.tag == "clothes")
        {
            if (GameManager.Instance.flag)
            {
                if (gameObject.transform.position.x > -0.99f)
                {
                    if (gameObject.transform.position.x < 1.36f)
                    {
                        if (gameObject.transform.position.y > -2.48f)
                        {
                            if (gameObject.transform.position.y < -1.3f)
                            {
                                // Shrinks the object to half size in 0.1 s while a separate 1 s
                                // tween carries it to pos. The easeInOutBack easing overshoots at
                                // both ends of the move.
                                iTween.ScaleTo(gameObject, iTween.Hash(
                               "scale", new Vector3(0.5f, 0.5f, 1f),
                               "time", 0.1f));

                                iTween.MoveTo(gameObject, iTween.Hash(
                                    "position", pos,
                                    "time", 1.0f,
                                    "easetype", iTween.EaseType.easeInOutBack));

                                GameObject.Find("pick").GetComponent<AudioSource>().Play();

                               
                                // Removing the component ends further drag frames and any
                                // OnMouseUp for this object. The accepted object is therefore
                                // never returned to the saved start position and cannot be dropped
                                // twice.
                                Destroy(gameObject.GetComponent<Drag>());
                                GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;

                                // With flag true, count 1 or 5 sends the item to basket with the
                                // Gud1 particles, and count 3 or 7 sends it to basket2 with Gud2.
                                // Any other count leaves the parent unchanged and plays no
                                // particles. Setting parent keeps the current world position.
                                if ((GameManager.Instance.count == 1) || (GameManager.Instance.count == 5))
                                {
                                    GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
                                    gameObject.transform.parent = GameObject.Find("basket").transform;
                                }
                                else if ((GameManager.Instance.count == 3) || (GameManager.Instance.count == 7))
                                {
                                    GameObject.Find("Gud2").GetComponent<ParticleSystem>().Play();
                                    gameObject.transform.parent = GameObject.Find("basket2").transform;
                                }

                                // ctr counts accepted clothes drops from both sides. The drop that
                                // makes it 5 may enable the button animators and then starts
                                // move_next, the drop that makes it 9 starts move_next, and every
                                // other value starts get_Clothes. Example: a drop taking ctr from
                                // 3 to 4 starts get_Clothes, and the next drop (4 to 5) with count
                                // 1 lights greenbtn2, blackbtn2 and redbtn2 before move_next.
                                GameManager.Instance.ctr++;
                                if (GameManager.Instance.ctr == 5)
                                {
                                    if (GameManager.Instance.count == 1)
                                    {
                                        // Only enables the Animator components; any animation then
                                        // comes from their own controllers. Counts 1 and 5 use the
                                        // buttons numbered 2 and 6, and the right-hand side uses 3
                                        // and 7 for counts 2 and 6.
                                        GameObject.Find("greenbtn2").GetComponent<Animator>().enabled = true;
                                        GameObject.Find("blackbtn2").GetComponent<Animator>().enabled = true;
                                        GameObject.Find("redbtn2").GetComponent<Animator>().enabled = true;
                                        GameObject.Find("lightsBlink").GetComponent<AudioSource>().Play();
                                    }
                                    else if (GameManager.Instance.count == 5)
                                    {
                                        GameObject.Find("greenbtn6").GetComponent<Animator>().enabled = true;
                                        GameObject.Find("blackbtn6").GetComponent<Animator>().enabled = true;
                                        GameObject.Find("redbtn6").GetComponent<Animator>().enabled = true;
                                        GameObject.Find("lightsBlink").GetComponent<AudioSource>().Play();
                                    }

                                    // StartCoroutine with a string needs an IEnumerator method of
                                    // exactly that name on the collect_clothes component, and the
                                    // coroutine runs on that component, not on this object.
                                    GameObject.Find("collect_clothes").GetComponent<collect_clothes>().StartCoroutine("move_next");
                                }
                                else if (GameManager.Instance.ctr == 9)
                                {
                                    GameObject.Find("collect_clothes").GetComponent<collect_clothes>().StartCoroutine("move_next");
                                }
                                else
                                {
                                    GameObject.Find("collect_clothes").GetComponent<collect_clothes>().StartCoroutine("get_Clothes");
                                }

                            }
                        }
                    }
                }
            }
            else
            {
                // When flag is false, clothes are accepted inside x (2.45, 4.8) and y (-2.44,
                // -1.4) instead. Apart from the counts checked below, the steps repeat those of
                // the flag-true side.
                if (gameObject.transform.position.x > 2.45f)
                {
                    if (gameObject.transform.position.x < 4.8f)
                    {
                        if (gameObject.transform.position.y > -2.44f)
                        {
                            if (gameObject.transform.position.y < -1.4f)
                            {
                                iTween.ScaleTo(gameObject, iTween.Hash(
                              "scale", new Vector3(0.5f, 0.5f, 1f),
                              "time", 0.1f));

                                iTween.MoveTo(gameObject, iTween.Hash(
                                    "position", pos,
                                    "time", 1.0f,
                                    "easetype", iTween.EaseType.easeInOutBack

                                    ));
                                GameObject.Find("pick").GetComponent<AudioSource>().Play();
                                
                                Destroy(gameObject.GetComponent<Drag>());
                                GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;

                                // On this side, counts 2 and 6 choose basket and Gud1, and counts
                                // 4 and 8 choose basket2 and Gud2.
                                if ((GameManager.Instance.count == 2) || (GameManager.Instance.count == 6))
                                {
                                    GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
                                    gameObject.transform.parent = GameObject.Find("basket").transform;
                                }
                                else if ((GameManager.Instance.count == 4) || (GameManager.Instance.count == 8))
                                {
                                    GameObject.Find("Gud2").GetComponent<ParticleSystem>().Play();
                                    gameObject.transform.parent = GameObject.Find("basket2").transform;
                                }

                                GameManager.Instance.ctr++;
                                if (GameManager.Instance.ctr == 5)
                                {
                                    if (GameManager.Instance.count == 2)
                                    {
                                        GameObject.Find("greenbtn3").GetComponent<Animator>().enabled = true;
                                        GameObject.Find("blackbtn3").GetComponent<Animator>().enabled = true;
                                        GameObject.Find("redbtn3").GetComponent<Animator>().enabled = true;
                                        GameObject.Find("lightsBlink").GetComponent<AudioSource>().Play();
                                    }
                                    else if (GameManager.Instance.count == 6)
                                    {
                                        GameObject.Find("greenbtn7").GetComponent<Animator>().enabled = true;
                                        GameObject.Find("blackbtn7").GetComponent<Animator>().enabled = true;
                                        GameObject.Find("redbtn7").GetComponent<Animator>().enabled = true;
                                        GameObject.Find("lightsBlink").GetComponent<AudioSource>().Play();
                                    }

                                    GameObject.Find("collect_clothes").GetComponent<collect_clothes>().StartCoroutine("move_next");
                                }
                                else if (GameManager.Instance.ctr == 9)
                                {
                                    GameObject.Find("collect_clothes").GetComponent<collect_clothes>().StartCoroutine("move_next");
                                }
                                else
                                {
                                    GameObject.Find("collect_clothes").GetComponent<collect_clothes>().StartCoroutine("get_Clothes");
                                }
                            }
                        }
                    }
                }
            }
        }

        // Baskets use a different rectangle in scene 2 than in scene 11. In any other scene they
        // are never accepted and always go back on release. An accepted basket shrinks to 0.8, is
        // parented to car and plays no pick sound.
        if (gameObject.transform.tag == "baskets")
        {
            if (Application.loadedLevel == 2)
            {
                if (gameObject.transform.position.x > -2.34f)
                {
                    if (gameObject.transform.position.x < 1.63f)
                    {
                        if (gameObject.transform.position.y > -1.39f)
                        {
                            if (gameObject.transform.position.y < 0.59f)
                            {
                                iTween.ScaleTo(gameObject, iTween.Hash(
                                "scale", new Vector3(0.8f, 0.8f, 1f),
                                "time", 0.1f));

                                iTween.MoveTo(gameObject, iTween.Hash(
                                    "position", pos,
                                    "time", 1.0f,
                                    "easetype", iTween.EaseType.easeInOutBack

                                    ));
                                
                                Destroy(gameObject.GetComponent<Drag>());
                                GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
                                gameObject.transform.parent = GameObject.Find("car").transform;
                                // This is the same count that the clothes and boxes branches read
                                // to pick baskets and hint spots, so each delivered basket shifts
                                // those choices.
                                GameManager.Instance.count++;

                                // Runs on the hotelS component of the object named hotel; scene 11
                                // instead uses hotelS2 on an object with the same name.
                                GameObject.Find("hotel").GetComponent<hotelS>().StartCoroutine("move_btn");

                            }

                        }
                    }
                }
            }

            else if (Application.loadedLevel == 11)
            {
                if (gameObject.transform.position.x > -1.12f)
                {
                    if (gameObject.transform.position.x < 2.66f)
                    {
                        if (gameObject.transform.position.y > -1.1f)
                        {
                            if (gameObject.transform.position.y < 0.59f)
                            {
                                iTween.ScaleTo(gameObject, iTween.Hash(
                                "scale", new Vector3(0.8f, 0.8f, 1f),
                                "time", 0.1f));

                                iTween.MoveTo(gameObject, iTween.Hash(
                                    "position", pos,
                                    "time", 1.0f,
                                    "easetype", iTween.EaseType.easeInOutBack

                                    ));

                                Destroy(gameObject.GetComponent<Drag>());
                                GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
                                gameObject.transform.parent = GameObject.Find("car").transform;
                                GameManager.Instance.count++;

                                // Same name and coroutine as scene 2, but looked up on the hotelS2
                                // component type.
                                GameObject.Find("hotel").GetComponent<hotelS2>().StartCoroutine("move_btn");

                            }

                        }
                    }
                }
            }
        }

        // GameManager.Instance.rectno selects the stage and with it the rectangle, scale and
        // parent. In stage 1 a drop into bas1 adds to ctr. In stage 2 a drop into machine1 counts
        // length down. In stage 3 a drop into bas1 also counts length down. The other three
        // clothing tags repeat this layout with their own objects.
        if (gameObject.transform.tag == "largeClothes")
        {
            if (GameManager.Instance.rectno == 1)
            {
                if (gameObject.transform.position.x > -4.57f)
                {
                    if (gameObject.transform.position.x < -2.44f)
                    {
                        if (gameObject.transform.position.y > -0.02f)
                        {
                            if (gameObject.transform.position.y < 1.03f)
                            {
                                // Sorting order 3 on the item and 4 on its first child keeps the
                                // child drawn above it. The item must have at least one child with
                                // a SpriteRenderer, because GetChild throws for a missing index.
                                gameObject.GetComponent<SpriteRenderer>().sortingOrder = 3;
                                gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = 4;

                                iTween.ScaleTo(gameObject, iTween.Hash(
                               "scale", new Vector3(0.5f, 0.5f, 1f),
                               "time", 0.1f));

                                iTween.MoveTo(gameObject, iTween.Hash(
                                    "position", pos,
                                    "time", 1.0f,
                                    "easetype", iTween.EaseType.easeInOutBack));

                                GameObject.Find("pick").GetComponent<AudioSource>().Play();

                                Destroy(gameObject.GetComponent<Drag>());
                                GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;

                                gameObject.transform.parent = GameObject.Find("bas1").transform;

                                GameManager.Instance.ctr += 1;    
                            }
                        }
                    }
                }
                
               
            }
            else if (GameManager.Instance.rectno == 2)
            {
                if (gameObject.transform.position.x > -2.83f)
                {
                    if (gameObject.transform.position.x < -1.81f)
                    {
                        if (gameObject.transform.position.y > -1.62f)
                        {
                            if (gameObject.transform.position.y < 0.04f)
                            {

                                gameObject.GetComponent<SpriteRenderer>().sortingOrder = 4;

                                // The machine stage shrinks items to 0.2, against 0.5 in the
                                // basket stages, and plays no pick sound.
                                iTween.ScaleTo(gameObject, iTween.Hash(
                               "scale", new Vector3(0.2f, 0.2f, 1f),
                               "time", 0.1f));

                                iTween.MoveTo(gameObject, iTween.Hash(
                                    "position", pos,
                                    "time", 1.0f,
                                    "easetype", iTween.EaseType.easeInOutBack));

                                Destroy(gameObject.GetComponent<Drag>());
                                GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;

                                gameObject.transform.parent = GameObject.Find("machine1").transform;

                                // length is shared with stage 3 of this tag. Only the drop that
                                // brings it exactly to zero runs the follow-up. Example: starting
                                // at 2, the first drop leaves 1 and does nothing more, and the
                                // second drop reaches 0 and arms powder1 in scene 4.
                                GameManager.Instance.length--;

                                if (GameManager.Instance.length == 0)
                                {
                                    if (Application.loadedLevel == 4)
                                    {
                                        iTween.ScaleTo(GameObject.Find("powder1"), iTween.Hash(
                                           "x", 1.1f,
                                           "y", 1.1f,
                                           "time", 1f,
                                           "easetype", iTween.EaseType.linear,
                                           "looptype", iTween.LoopType.pingPong
                                            ));
                                        // Makes powder1 draggable only now, with a slow pulse that
                                        // draws attention to it. The new Drag brings a BoxCollider
                                        // through RequireComponent if powder1 has none. The
                                        // whiteCh machine stage arms powder1 the same way, and
                                        // smallClothes and Sticker arm powder3.
                                        GameObject.Find("powder1").AddComponent(typeof(Drag));
                                    }
                                    else if (Application.loadedLevel == 5)
                                    {
                                        // In scene 5 the stage instead enables the Button
                                        // component on openDoor1 and plays closeS. No powder is
                                        // armed there.
                                        GameObject.Find("openDoor1").GetComponent<UnityEngine.UI.Button>().enabled = true;
                                        GameObject.Find("closeS").GetComponent<AudioSource>().Play();
                                        
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else if (GameManager.Instance.rectno == 3)
            {
                // Logs on every drag frame of a largeClothes item in stage 3, whether or not it is
                // inside the rectangle.
                Debug.Log("In rect3");
                if (gameObject.transform.position.x > -.09f)
                {
                    if (gameObject.transform.position.x < 1.94f)
                    {
                        if (gameObject.transform.position.y > -2.49f)
                        {
                            if (gameObject.transform.position.y < -1.58f)
                            {

                                Debug.Log("In rect34");
                                gameObject.GetComponent<SpriteRenderer>().sortingOrder = 4;

                                iTween.ScaleTo(gameObject, iTween.Hash(
                               "scale", new Vector3(0.5f, 0.5f, 1f),
                               "time", 0.1f));

                                iTween.MoveTo(gameObject, iTween.Hash(
                                    "position", pos,
                                    "time", 1.0f,
                                    "easetype", iTween.EaseType.easeInOutBack));

                                GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
                                GameObject.Find("pick").GetComponent<AudioSource>().Play();

                                Destroy(gameObject.GetComponent<Drag>());
                                GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;

                                gameObject.transform.parent = GameObject.Find("bas1").transform;

                                GameManager.Instance.length--;
                                if (GameManager.Instance.length == 0)
                                {
                                    if (Application.loadedLevel == 4)
                                    {

                                        // The same object named wash carries washClothes in scene
                                        // 4 and dryClothes in scene 5. Each tag starts its own
                                        // numbered moveBas coroutine when its counter reaches
                                        // zero.
                                        GameObject.Find("wash").GetComponent<washClothes>().StartCoroutine("moveBas1");
                                    }
                                    else if (Application.loadedLevel == 5)
                                    {
                                        GameObject.Find("wash").GetComponent<dryClothes>().StartCoroutine("moveBas1");
                                    }

                                }

                            }
                        }
                    }

                   
                }
            }
               
            
        }

        // Mirrors largeClothes, with smallClothes using bas2, machine3, len2, powder3, openDoor3,
        // Gud2 and moveBas2, and its own rectangles.
        if (gameObject.transform.tag == "smallClothes")
        {
            if (GameManager.Instance.rectno == 1)
            {
                if (gameObject.transform.position.x > -2.13f)
                {
                    if (gameObject.transform.position.x < -.12f)
                    {
                        if (gameObject.transform.position.y > -.08f)
                        {
                            if (gameObject.transform.position.y < .9f)
                            {
                                gameObject.GetComponent<SpriteRenderer>().sortingOrder = 3;
                                gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = 4;

                                iTween.ScaleTo(gameObject, iTween.Hash(
                               "scale", new Vector3(0.5f, 0.5f, 1f),
                               "time", 0.1f));

                                iTween.MoveTo(gameObject, iTween.Hash(
                                    "position", pos,
                                    "time", 1.0f,
                                    "easetype", iTween.EaseType.easeInOutBack));

                                GameObject.Find("pick").GetComponent<AudioSource>().Play();

                                Destroy(gameObject.GetComponent<Drag>());
                                GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;

                                gameObject.transform.parent = GameObject.Find("bas2").transform;

                                GameManager.Instance.ctr += 1;
                            }
                        }
                    }
                }
            }
            else if (GameManager.Instance.rectno == 2)
            {
                if (gameObject.transform.position.x > -2.86f)
                {
                    if (gameObject.transform.position.x < -1.81f)
                    {
                        if (gameObject.transform.position.y > -1.62f)
                        {
                            if (gameObject.transform.position.y < 0.04f)
                            {

                                gameObject.GetComponent<SpriteRenderer>().sortingOrder = 4;

                                iTween.ScaleTo(gameObject, iTween.Hash(
                               "scale", new Vector3(0.2f, 0.2f, 1f),
                               "time", 0.1f));

                                iTween.MoveTo(gameObject, iTween.Hash(
                                    "position", pos,
                                    "time", 1.0f,
                                    "easetype", iTween.EaseType.easeInOutBack));

                              
                                Destroy(gameObject.GetComponent<Drag>());
                                GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;

                                gameObject.transform.parent = GameObject.Find("machine3").transform;

                                GameManager.Instance.len2--;

                                if (GameManager.Instance.len2 == 0)
                                {
                                    if (Application.loadedLevel == 4)
                                    {
                                        iTween.ScaleTo(GameObject.Find("powder3"), iTween.Hash(
                                           "x", 1.1f,
                                           "y", 1.1f,
                                           "time", 1f,
                                           "easetype", iTween.EaseType.linear,
                                           "looptype", iTween.LoopType.pingPong
                                            ));
                                        GameObject.Find("powder3").AddComponent(typeof(Drag));
                                    }
                                    else if (Application.loadedLevel == 5)
                                    {
                                        GameObject.Find("openDoor3").GetComponent<UnityEngine.UI.Button>().enabled = true;
                                        GameObject.Find("closeS").GetComponent<AudioSource>().Play();
                                       
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else if (GameManager.Instance.rectno == 3)
            {
                // This stage's rectangle is far wider than the others: any x from -4.84 to 6.86 is
                // accepted when y is between -2.42 and -1.48.
                if (gameObject.transform.position.x > -4.84f)
                {
                    if (gameObject.transform.position.x < 6.86f)
                    {
                        if (gameObject.transform.position.y > -2.42f)
                        {
                            if (gameObject.transform.position.y < -1.48f)
                            {

                                gameObject.GetComponent<SpriteRenderer>().sortingOrder = 4;

                                iTween.ScaleTo(gameObject, iTween.Hash(
                               "scale", new Vector3(0.5f, 0.5f, 1f),
                               "time", 0.1f));

                                iTween.MoveTo(gameObject, iTween.Hash(
                                    "position", pos,
                                    "time", 1.0f,
                                    "easetype", iTween.EaseType.easeInOutBack));

                                GameObject.Find("Gud2").GetComponent<ParticleSystem>().Play();
                                GameObject.Find("pick").GetComponent<AudioSource>().Play();

                                Destroy(gameObject.GetComponent<Drag>());
                                GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;

                                gameObject.transform.parent = GameObject.Find("bas2").transform;

                                GameManager.Instance.len2--;
                                if (GameManager.Instance.len2 == 0)
                                {
                                    if (Application.loadedLevel == 4)
                                    {

                                        GameObject.Find("wash").GetComponent<washClothes>().StartCoroutine("moveBas2");
                                    }
                                    else if (Application.loadedLevel == 5)
                                    {
                                        GameObject.Find("wash").GetComponent<dryClothes>().StartCoroutine("moveBas2");
                                    }

                                }
                            }
                        }
                    }
                }               

            }
        }
    
        // Mirrors largeClothes, with whiteCh using bas3, machine2, len3, powder1, openDoor2, Gud3
        // and moveBas3.
        if (gameObject.transform.tag == "whiteCh")
        {
            if (GameManager.Instance.rectno == 1)
            {
                if (gameObject.transform.position.x > .29f)
                {
                    if (gameObject.transform.position.x < 2.38f)
                    {
                        if (gameObject.transform.position.y > -.06f)
                        {
                            if (gameObject.transform.position.y < .89f)
                            {
                                gameObject.GetComponent<SpriteRenderer>().sortingOrder = 3;
                                gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = 4;

                                iTween.ScaleTo(gameObject, iTween.Hash(
                               "scale", new Vector3(0.5f, 0.5f, 1f),
                               "time", 0.1f));

                                iTween.MoveTo(gameObject, iTween.Hash(
                                    "position", pos,
                                    "time", 1.0f,
                                    "easetype", iTween.EaseType.easeInOutBack));

                                GameObject.Find("pick").GetComponent<AudioSource>().Play();

                                Destroy(gameObject.GetComponent<Drag>());
                                GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;

                                gameObject.transform.parent = GameObject.Find("bas3").transform;

                                GameManager.Instance.ctr += 1;
                            }
                        }
                    }
                }

            }
            else if (GameManager.Instance.rectno == 2)
            {
                if (gameObject.transform.position.x > 2.07f)
                {
                    if (gameObject.transform.position.x < 3.4f)
                    {
                        if (gameObject.transform.position.y > -1.4f)
                        {
                            if (gameObject.transform.position.y < -.05f)
                            {

                                gameObject.GetComponent<SpriteRenderer>().sortingOrder = 4;

                                iTween.ScaleTo(gameObject, iTween.Hash(
                               "scale", new Vector3(0.2f, 0.2f, 1f),
                               "time", 0.1f));

                                iTween.MoveTo(gameObject, iTween.Hash(
                                    "position", pos,
                                    "time", 1.0f,
                                    "easetype", iTween.EaseType.easeInOutBack));

                               
                                Destroy(gameObject.GetComponent<Drag>());
                                GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;

                                gameObject.transform.parent = GameObject.Find("machine2").transform;

                                GameManager.Instance.len3--;

                                if (GameManager.Instance.len3 == 0)
                                {
                                    if (Application.loadedLevel == 4)
                                    {
                                        iTween.ScaleTo(GameObject.Find("powder1"), iTween.Hash(
                                           "x", 1.1f,
                                           "y", 1.1f,
                                           "time", 1f,
                                           "easetype", iTween.EaseType.linear,
                                           "looptype", iTween.LoopType.pingPong
                                            ));
                                        GameObject.Find("powder1").AddComponent(typeof(Drag));
                                    }
                                    else if (Application.loadedLevel == 5)
                                    {
                                        GameObject.Find("openDoor2").GetComponent<UnityEngine.UI.Button>().enabled = true;
                                        GameObject.Find("closeS").GetComponent<AudioSource>().Play();
                                        
                                    }
                                }
                            }
                        }
                    }
                }
            }
            
            else if (GameManager.Instance.rectno == 3)
            {
                Debug.Log("In rect3");
                // These are the same bounds as the largeClothes stage-3 rectangle, so both tags
                // are accepted in the same spot.
                if (gameObject.transform.position.x > -.09f)
                {
                    if (gameObject.transform.position.x < 1.94f)
                    {
                        if (gameObject.transform.position.y > -2.49f)
                        {
                            if (gameObject.transform.position.y < -1.58f)
                            {

                                Debug.Log("In rect34");
                                gameObject.GetComponent<SpriteRenderer>().sortingOrder = 4;

                                iTween.ScaleTo(gameObject, iTween.Hash(
                               "scale", new Vector3(0.5f, 0.5f, 1f),
                               "time", 0.1f));

                                iTween.MoveTo(gameObject, iTween.Hash(
                                    "position", pos,
                                    "time", 1.0f,
                                    "easetype", iTween.EaseType.easeInOutBack));

                                GameObject.Find("Gud3").GetComponent<ParticleSystem>().Play();
                                GameObject.Find("pick").GetComponent<AudioSource>().Play();

                                Destroy(gameObject.GetComponent<Drag>());
                                GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;

                                gameObject.transform.parent = GameObject.Find("bas3").transform;

                                GameManager.Instance.len3--;
                                if (GameManager.Instance.len3 == 0)
                                {
                                    if (Application.loadedLevel == 4)
                                    {

                                        GameObject.Find("wash").GetComponent<washClothes>().StartCoroutine("moveBas3");
                                    }
                                    else if (Application.loadedLevel == 5)
                                    {
                                        GameObject.Find("wash").GetComponent<dryClothes>().StartCoroutine("moveBas3");
                                    }

                                }

                            }
                        }
                    }


                }
            }
              
        }

        // Mirrors largeClothes, with Sticker using bas4, machine4, len4, powder3, openDoor4, Gud4
        // and moveBas4.
        if (gameObject.transform.tag == "Sticker")
        {
            if (GameManager.Instance.rectno == 1)
            {
                if (gameObject.transform.position.x > 2.63f)
                {
                    if (gameObject.transform.position.x < 4.7f)
                    {
                        if (gameObject.transform.position.y > -.08f)
                        {
                            if (gameObject.transform.position.y < .93f)
                            {
                                gameObject.GetComponent<SpriteRenderer>().sortingOrder = 3;
                                gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = 4;

                                iTween.ScaleTo(gameObject, iTween.Hash(
                               "scale", new Vector3(0.5f, 0.5f, 1f),
                               "time", 0.1f));

                                iTween.MoveTo(gameObject, iTween.Hash(
                                    "position", pos,
                                    "time", 1.0f,
                                    "easetype", iTween.EaseType.easeInOutBack));
                             
                                GameObject.Find("pick").GetComponent<AudioSource>().Play();

                                Destroy(gameObject.GetComponent<Drag>());
                                GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;

                                gameObject.transform.parent = GameObject.Find("bas4").transform;

                                GameManager.Instance.ctr += 1;
                            }
                        }
                    }
                }
            }
            else if (GameManager.Instance.rectno == 2)
            {
                if (gameObject.transform.position.x > 2.02f)
                {
                    if (gameObject.transform.position.x < 3.29f)
                    {
                        if (gameObject.transform.position.y > -1.4f)
                        {
                            if (gameObject.transform.position.y < -.05f)
                            {

                                gameObject.GetComponent<SpriteRenderer>().sortingOrder = 4;

                                iTween.ScaleTo(gameObject, iTween.Hash(
                               "scale", new Vector3(0.2f, 0.2f, 1f),
                               "time", 0.1f));

                                iTween.MoveTo(gameObject, iTween.Hash(
                                    "position", pos,
                                    "time", 1.0f,
                                    "easetype", iTween.EaseType.easeInOutBack));

                                Destroy(gameObject.GetComponent<Drag>());
                                GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;

                                gameObject.transform.parent = GameObject.Find("machine4").transform;

                                GameManager.Instance.len4--;

                                if (GameManager.Instance.len4 == 0)
                                {
                                    if (Application.loadedLevel == 4)
                                    {
                                        iTween.ScaleTo(GameObject.Find("powder3"), iTween.Hash(
                                           "x", 1.1f,
                                           "y", 1.1f,
                                           "time", 1f,
                                           "easetype", iTween.EaseType.linear,
                                           "looptype", iTween.LoopType.pingPong
                                            ));
                                        GameObject.Find("powder3").AddComponent(typeof(Drag));
                                    }
                                    else if (Application.loadedLevel == 5)
                                    {
                                        GameObject.Find("openDoor4").GetComponent<UnityEngine.UI.Button>().enabled = true;
                                        GameObject.Find("closeS").GetComponent<AudioSource>().Play();
                                       
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else if (GameManager.Instance.rectno == 3)
            {
                if (gameObject.transform.position.x > -.28f)
                {
                    if (gameObject.transform.position.x < 1.8f)
                    {
                        if (gameObject.transform.position.y > -2.38f)
                        {
                            if (gameObject.transform.position.y < -1.2f)
                            {

                                Debug.Log("In rect34");
                                gameObject.GetComponent<SpriteRenderer>().sortingOrder = 4;

                                iTween.ScaleTo(gameObject, iTween.Hash(
                               "scale", new Vector3(0.5f, 0.5f, 1f),
                               "time", 0.1f));

                                iTween.MoveTo(gameObject, iTween.Hash(
                                    "position", pos,
                                    "time", 1.0f,
                                    "easetype", iTween.EaseType.easeInOutBack));

                                GameObject.Find("Gud4").GetComponent<ParticleSystem>().Play();
                                GameObject.Find("pick").GetComponent<AudioSource>().Play();

                                Destroy(gameObject.GetComponent<Drag>());
                                GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;

                                gameObject.transform.parent = GameObject.Find("bas4").transform;

                                GameManager.Instance.len4--;
                                if (GameManager.Instance.len4 == 0)
                                {
                                    if (Application.loadedLevel == 4)
                                    {

                                        GameObject.Find("wash").GetComponent<washClothes>().StartCoroutine("moveBas4");
                                    }
                                    else if (Application.loadedLevel == 5)
                                    {
                                        GameObject.Find("wash").GetComponent<dryClothes>().StartCoroutine("moveBas4");
                                    }

                                }

                            }
                        }
                    }


                }
            }
            
        }

      
        // powder1 and powder3 share one rectangle and one landing point, both chosen by flag1. An
        // accepted powder is restored to full scale and moved linearly to a fixed x and y instead
        // of pos. It then starts putPowder on washClothes; unlike the stages above, these branches
        // look up washClothes in every scene.
        if (gameObject.transform.name == "powder1" || gameObject.transform.name == "powder3")
        {
            if (GameManager.Instance.flag1)
            {
                if (gameObject.transform.position.x > -3.96f)
                {
                    if (gameObject.transform.position.x < -2.71f)
                    {
                        if (gameObject.transform.position.y > .07f)
                        {
                            if (gameObject.transform.position.y < 1.16f)
                            {
                                // Here the component is destroyed before the tweens rather than
                                // after them. Either way Destroy waits for the end of the frame,
                                // so the rest of this call still runs.
                                Destroy(gameObject.GetComponent<Drag>());
                                gameObject.GetComponent<SpriteRenderer>().sortingOrder = 4;
                                iTween.ScaleTo(gameObject, iTween.Hash(
                             "scale", new Vector3(1f, 1f, 1f),
                             "time", 0.1f));
                                GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
                                // Passing only x and y leaves the powder's z as it is.
                                iTween.MoveTo(gameObject, iTween.Hash(
                                   "x", -3.91f,
                                   "y", .54f,
                                   "time", 1f,
                                   "easetype", iTween.EaseType.linear));
                                GameObject.Find("wash").GetComponent<washClothes>().StartCoroutine("putPowder");
                            }
                        }
                    }
                }
            }
            else
            {
                if (gameObject.transform.position.x > 1.11f)
                {
                    if (gameObject.transform.position.x < 2.25f)
                    {
                        if (gameObject.transform.position.y > .14f)
                        {
                            if (gameObject.transform.position.y < .82f)
                            {
                                Destroy(gameObject.GetComponent<Drag>());
                                gameObject.GetComponent<SpriteRenderer>().sortingOrder = 4;
                                iTween.ScaleTo(gameObject, iTween.Hash(
                             "scale", new Vector3(1f, 1f, 1f),
                             "time", 0.1f));
                                GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
                                iTween.MoveTo(gameObject, iTween.Hash(
                                "x", 1.15f,
                                "y", .54f,
                                "time", 1f,
                                "easetype", iTween.EaseType.linear));
                                GameObject.Find("wash").GetComponent<washClothes>().StartCoroutine("putPowder");
                            }
                        }
                    }
                }
            }
        }

        // powder2 and powder4 use their own rectangles and landing points but the same steps as
        // powder1 and powder3.
        if (gameObject.transform.name == "powder2" || gameObject.transform.name == "powder4")
        {
            if (GameManager.Instance.flag1)
            {
                if (gameObject.transform.position.x > -2.09f)
                {
                    if (gameObject.transform.position.x < -.96f)
                    {
                        if (gameObject.transform.position.y > .07f)
                        {
                            if (gameObject.transform.position.y < 1.16f)
                            {
                                Destroy(gameObject.GetComponent<Drag>());
                                gameObject.GetComponent<SpriteRenderer>().sortingOrder = 4;
                                iTween.ScaleTo(gameObject, iTween.Hash(
                             "scale", new Vector3(1f, 1f, 1f),
                             "time", 0.1f));

                                GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
                                iTween.MoveTo(gameObject, iTween.Hash(
                                   "x", -1.01f,
                                   "y", .51f,
                                   "time", 1f,
                                   "easetype", iTween.EaseType.linear));
                                GameObject.Find("wash").GetComponent<washClothes>().StartCoroutine("putPowder");
                            }
                        }
                    }
                }
            }
            else
            {
                if (gameObject.transform.position.x > 2.96f)
                {
                    if (gameObject.transform.position.x < 3.87f)
                    {
                        if (gameObject.transform.position.y > .16f)
                        {
                            if (gameObject.transform.position.y < .99f)
                            {
                                // Logs once, on the drag frame that accepts the drop, because the
                                // Drag is gone before the next frame.
                                Debug.Log("In rect 4 for powder");
                                Destroy(gameObject.GetComponent<Drag>());
                                gameObject.GetComponent<SpriteRenderer>().sortingOrder = 4;
                                iTween.ScaleTo(gameObject, iTween.Hash(
                             "scale", new Vector3(1f, 1f, 1f),
                             "time", 0.1f));

                                GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
                                iTween.MoveTo(gameObject, iTween.Hash(
                                "x", 3.93f,
                                "y", .45f,
                                "time", 1f,
                                "easetype", iTween.EaseType.linear));
                                GameObject.Find("wash").GetComponent<washClothes>().StartCoroutine("putPowder");
                            }
                        }
                    }
                }
            }
        }

        // box1 items are accepted in a fixed rectangle regardless of scene or flags. They are
        // tweened to pos at 0.3 scale, parented to bas1, and add 1 to count.
        if (gameObject.transform.tag == "box1")
        {
            if (gameObject.transform.position.x > -2.63f)
            {
                if (gameObject.transform.position.x < -.6f)
                {
                    if (gameObject.transform.position.y > -.29f)
                    {
                        if (gameObject.transform.position.y < .5f)
                        {

                            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 3;
                            // Reads the whole of cl1. The pack object is looked up again on every
                            // pass.
                            for (int i = 0; i < GameObject.Find("pack").GetComponent<Packing>().cl1.Length; i++)
                            {
                                // Plain string comparison with the object's name. A name in cl1
                                // raises child 0. A name in both arrays gets both treatments, and
                                // a name in neither only lowers the item itself to order 3.
                                if (gameObject.transform.name == GameObject.Find("pack").GetComponent<Packing>().cl1[i])
                                {
                                    gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = 4;
                                }
                            }
                            // Reads the whole of cl2; a name found there must have children 0, 1
                            // and 2.
                            for (int i = 0; i < GameObject.Find("pack").GetComponent<Packing>().cl2.Length; i++)
                            {
                                if (gameObject.transform.name == GameObject.Find("pack").GetComponent<Packing>().cl2[i])
                                {
                                    gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = 4;
                                    gameObject.transform.GetChild(1).GetComponent<SpriteRenderer>().sortingOrder = 4;
                                    gameObject.transform.GetChild(2).GetComponent<SpriteRenderer>().sortingOrder = 4;
                                }
                            }

                            iTween.ScaleTo(gameObject, iTween.Hash(
                             "scale", new Vector3(.3f, .3f, 1f),
                             "time", 0.1f));

                            iTween.MoveTo(gameObject, iTween.Hash(
                                "position", pos,
                                "time", 1.0f,
                                "easetype", iTween.EaseType.easeInOutBack));
                            GameObject.Find("pick").GetComponent<AudioSource>().Play();
                            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();

                            Destroy(gameObject.GetComponent<Drag>());
                            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;

                            gameObject.transform.parent = GameObject.Find("bas1").transform;
                            // Each boxed item adds 1 to the shared count, which OnMouseDown's
                            // boxes branch reads to decide which side the hand points at.
                            GameManager.Instance.count += 1;

                        }
                    }
                }
            }
        }


        // Same steps as box1, with its own rectangle, the Gud2 particles and bas2 as the parent.
        if (gameObject.transform.tag == "box2")
        {
            if (gameObject.transform.position.x > .95f)
            {
                if (gameObject.transform.position.x < 3.02f)
                {
                    if (gameObject.transform.position.y > -.26f)
                    {
                        if (gameObject.transform.position.y < .48f)
                        {

                            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 3;

                            for (int i = 0; i < GameObject.Find("pack").GetComponent<Packing>().cl1.Length; i++)
                            {
                                if (gameObject.transform.name == GameObject.Find("pack").GetComponent<Packing>().cl1[i])
                                {
                                    gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = 4;
                                }
                            }
                            for (int i = 0; i < GameObject.Find("pack").GetComponent<Packing>().cl2.Length; i++)
                            {
                                if (gameObject.transform.name == GameObject.Find("pack").GetComponent<Packing>().cl2[i])
                                {
                                    gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = 4;
                                    gameObject.transform.GetChild(1).GetComponent<SpriteRenderer>().sortingOrder = 4;
                                    gameObject.transform.GetChild(2).GetComponent<SpriteRenderer>().sortingOrder = 4;
                                }
                            }
                            
                            iTween.ScaleTo(gameObject, iTween.Hash(
                             "scale", new Vector3(.3f, .3f, 1f),
                             "time", 0.1f));

                            iTween.MoveTo(gameObject, iTween.Hash(
                                "position", pos,
                                "time", 1.0f,
                                "easetype", iTween.EaseType.easeInOutBack));
                            GameObject.Find("pick").GetComponent<AudioSource>().Play();
                            GameObject.Find("Gud2").GetComponent<ParticleSystem>().Play();

                            Destroy(gameObject.GetComponent<Drag>());
                            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;

                            gameObject.transform.parent = GameObject.Find("bas2").transform;
                            GameManager.Instance.count += 1;


                        }
                    }
                }
            }
        }

        // The press starts pressing whenever its pivot is strictly between x 0.13 and 1.52. There
        // is no y bound and the Drag is not destroyed, so this runs on every drag frame inside that
        // band: the sound starts when it is not already playing, and press_cloth clears flag at once.
        if (gameObject.transform.name == "press")
        {
            if (gameObject.transform.position.x > 0.13)
            {
                if (gameObject.transform.position.x < 1.52)
                {
                    GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
                    // The isPlaying check keeps the clip from restarting on each frame inside the
                    // band. OnMouseUp stops it.
                    if (!GameObject.Find("pS").GetComponent<AudioSource>().isPlaying)
                    {
                        GameObject.Find("pS").GetComponent<AudioSource>().Play();
                    }

                    if (GameManager.Instance.flag)
                    {
                        // StartCoroutine by name on the IronScr component of the object named
                        // iron. The press keeps its Drag, so this test is repeated on later
                        // frames.
                        GameObject.Find("iron").GetComponent<IronScr>().StartCoroutine("press_cloth");
                       
                    } 
                }
            }
        }

        // Only in the scene with build index 12. Boxes are accepted on the left for xt 1 or 3 and
        // on the right for xt 2 or 4, and never for any other xt. An accepted box is not tweened
        // or reparented; it only loses its Drag, hides the hand and starts hideBox on dropClothes.
        if (Application.loadedLevel == 12)
        {
            if (gameObject.transform.tag == "boxes")
            {
                if (GameManager.Instance.xt == 1 || GameManager.Instance.xt == 3)
                {
                    // Logs on every drag frame for a box whose xt matches, inside the rectangle or
                    // not.
                    Debug.Log("In drag box");
                    if (gameObject.transform.position.x > -2.99f)
                    {
                        if (gameObject.transform.position.x < -.43f)
                        {
                            if (gameObject.transform.position.y > -1.71f)
                            {
                                if (gameObject.transform.position.y < 1.26f)
                                {
                                    Debug.Log("In rect box");
                                    Destroy(gameObject.GetComponent<Drag>());
                                    GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
                                    GameObject.Find("collect_clothes").GetComponent<dropClothes>().StartCoroutine("hideBox");
                                }
                            }
                        }
                    }
                }
                else if (GameManager.Instance.xt == 2 || GameManager.Instance.xt == 4)
                {
                    Debug.Log("In drag box");
                    if (gameObject.transform.position.x > 1.42f)
                    {
                        if (gameObject.transform.position.x < 4.17f)
                        {
                            if (gameObject.transform.position.y > -1.42f)
                            {
                                if (gameObject.transform.position.y < 1.26f)
                                {
                                    Debug.Log("In rect box");
                                    Destroy(gameObject.GetComponent<Drag>());
                                    GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
                                    GameObject.Find("collect_clothes").GetComponent<dropClothes>().StartCoroutine("hideBox");
                                }
                            }
                        }
                    }
                }
            }
            
        }
    }

    /// <summary>
    /// Unity calls this on release only while this component still exists: after a failed drop, or
    /// at any time for the press, which never loses its Drag. The steps run in order: show the
    /// cursor, raise the event, restore the start position, then move the hint by tag or name.
    /// </summary>
    void OnMouseUp()
    {
        Cursor.visible = true;

        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }
        // The object jumps back at once, with no tween, including z. The hand keeps whatever
        // visibility OnMouseDown gave it.
        gameObject.transform.position = GameManager.Instance.is_old_position;

        // Baskets rest their hint at one spot for scene 2 and a different one for scene 11, both
        // away from the shared press spot.
        if (gameObject.transform.tag == "baskets")
        {
            if (Application.loadedLevel == 2)
            {
                GameObject.Find("hand").transform.localPosition = new Vector3(-3.46f, -0.76f);
            }
            else if (Application.loadedLevel == 11)
            {
                GameObject.Find("hand").transform.localPosition = new Vector3(3.81f, -0.95f);
            }
        }

        // In scenes 4 and 5 this pair of spots is the same one OnMouseDown uses, with the flag
        // choice reversed. In scene 3 nothing here moves the hand, so it stays where the press put
        // it.
        if (gameObject.transform.tag == "largeClothes")
        {
         
            if (Application.loadedLevel == 4 || Application.loadedLevel == 5)
            {
                if (GameManager.Instance.flag)
                {
                    GameObject.Find("hand").transform.localPosition = new Vector3(3.38f, -1.13f);
                    iTween.ScaleTo(GameObject.Find("hand"), iTween.Hash(
                   "x", 1.2f,
                   "y", 1.2f,
                   "time", 0.2f,
                   "easetype", iTween.EaseType.linear,
                   "looptype", iTween.LoopType.pingPong
                    ));
                }
                else
                {
                    GameObject.Find("hand").transform.localPosition = new Vector3(0.08f, 0.06f);
                    iTween.ScaleTo(GameObject.Find("hand"), iTween.Hash(
                               "x", 1.2f,
                               "y", 1.2f,
                               "time", 0.2f,
                               "easetype", iTween.EaseType.linear,
                               "looptype", iTween.LoopType.pingPong
                                ));
                }
            }
        }

        // Same reversal with the smallClothes pair: flag true rests at (-1.27, -1.13), flag false
        // at (0.36, 0.06).
        if (gameObject.transform.tag == "smallClothes")
        {
            if (Application.loadedLevel == 4 || Application.loadedLevel == 5)
            {
                if (GameManager.Instance.flag)
                {
                    
                    GameObject.Find("hand").transform.localPosition = new Vector3(-1.27f, -1.13f);
                    iTween.ScaleTo(GameObject.Find("hand"), iTween.Hash(
                   "x", 1.2f,
                   "y", 1.2f,
                   "time", 0.2f,
                   "easetype", iTween.EaseType.linear,
                   "looptype", iTween.LoopType.pingPong
                    ));
                }
                else
                {
                    
                    GameObject.Find("hand").transform.localPosition = new Vector3(0.36f, 0.06f);
                    iTween.ScaleTo(GameObject.Find("hand"), iTween.Hash(
                   "x", 1.2f,
                   "y", 1.2f,
                   "time", 0.2f,
                   "easetype", iTween.EaseType.linear,
                   "looptype", iTween.LoopType.pingPong
                    ));
                }
            }
        }


        // Same reversal with the whiteCh pair, (3.21, -1.09) or (5.11, 0.01).
        if (gameObject.transform.tag == "whiteCh")
        {
            if (Application.loadedLevel == 4 || Application.loadedLevel == 5)
            {
                if (GameManager.Instance.flag)
                {
                    GameObject.Find("hand").transform.localPosition = new Vector3(3.21f, -1.09f);
                    iTween.ScaleTo(GameObject.Find("hand"), iTween.Hash(
                   "x", 1.2f,
                   "y", 1.2f,
                   "time", 0.2f,
                   "easetype", iTween.EaseType.linear,
                   "looptype", iTween.LoopType.pingPong
                    ));
                }
                else
                {


                    GameObject.Find("hand").transform.localPosition = new Vector3(5.11f, 0.01f);
                    iTween.ScaleTo(GameObject.Find("hand"), iTween.Hash(
                   "x", 1.2f,
                   "y", 1.2f,
                   "time", 0.2f,
                   "easetype", iTween.EaseType.linear,
                   "looptype", iTween.LoopType.pingPong
                    ));
                }
            }
        }


        // Same reversal with the Sticker pair, (3.38, -0.71) or (5.06, 0.13).
        if (gameObject.transform.tag == "Sticker")
        {
            if (Application.loadedLevel == 4 || Application.loadedLevel == 5)
            {
                if (GameManager.Instance.flag)
                {
                   
                    GameObject.Find("hand").transform.localPosition = new Vector3(3.38f, -0.71f);
                    iTween.ScaleTo(GameObject.Find("hand"), iTween.Hash(
                   "x", 1.2f,
                   "y", 1.2f,
                   "time", 0.2f,
                   "easetype", iTween.EaseType.linear,
                   "looptype", iTween.LoopType.pingPong
                    ));
                }
                else
                {
                    
                    GameObject.Find("hand").transform.localPosition = new Vector3(5.06f, 0.13f);
                    iTween.ScaleTo(GameObject.Find("hand"), iTween.Hash(
                   "x", 1.2f,
                   "y", 1.2f,
                   "time", 0.2f,
                   "easetype", iTween.EaseType.linear,
                   "looptype", iTween.LoopType.pingPong
                    ));
                }
            }
        }
        // The powder release spots ignore flag1 and are not pulsed; the loop tween started on
        // press keeps running on the hand.
        if (gameObject.transform.name == "powder1")
        {
            
            GameObject.Find("hand").transform.localPosition = new Vector3(1.66f, 2.43f);
        }
        if (gameObject.transform.name == "powder2")
        {
           
            GameObject.Find("hand").transform.localPosition = new Vector3(2.36f, 2.35f);
        }
        if (gameObject.transform.name == "powder3")
        {
            GameObject.Find("hand").transform.localPosition = new Vector3(2.3f, 2.47f);
        }
        if (gameObject.transform.name == "powder4")
        {
         
            GameObject.Find("hand").transform.localPosition = new Vector3(2.8f, 2.35f);
        }

        // Only the plain names are handled here, split by letter into the two spots that the "_cl"
        // names use on press. A "_cl" object or a c1 to c4 name released here leaves the hand
        // where the press put it only if its name matches neither list.
        if (Application.loadedLevel == 6)
        {
            if (gameObject.transform.name == "c1" || gameObject.transform.name == "c1b" || gameObject.transform.name == "c1f" ||
                    gameObject.transform.name == "c1d" || gameObject.transform.name == "c2" || gameObject.transform.name == "c2b"
                    || gameObject.transform.name == "c2d" || gameObject.transform.name == "c2f" || gameObject.transform.name == "c3" ||
                    gameObject.transform.name == "c3b" || gameObject.transform.name == "c3d" || gameObject.transform.name == "c3f" || gameObject.transform.name == "c4" ||
                    gameObject.transform.name == "c4b" || gameObject.transform.name == "c4d" || gameObject.transform.name == "c4f")
            {
                GameObject.Find("hand").transform.localPosition = new Vector3(-1.9f, -1f);
            }
            if (gameObject.transform.name == "c1a" || gameObject.transform.name == "c1c" || gameObject.transform.name == "c1e" ||
                    gameObject.transform.name == "c1g" || gameObject.transform.name == "c2a" || gameObject.transform.name == "c2c" || gameObject.transform.name == "c2e"
                    || gameObject.transform.name == "c2g" || gameObject.transform.name == "c3a" || gameObject.transform.name == "c3c" || gameObject.transform.name == "c3e"
                    || gameObject.transform.name == "c3g" || gameObject.transform.name == "c4a" || gameObject.transform.name == "c4c" || gameObject.transform.name == "c4e"
                    || gameObject.transform.name == "c4g")
            {
                GameObject.Find("hand").transform.localPosition = new Vector3(-2.72f, -1.09f);
            }
        }
        // Moves the hand for dhaga to a resting spot away from the one shown on press.
        if (gameObject.transform.name == "dhaga")
        {
            GameObject.Find("hand").transform.localPosition = new Vector3(-7.04f, 1.95f);
        }

        if (gameObject.transform.name == "press")
        {
            // Stops the press sound that the drag band started, whether or not it is playing.
            GameObject.Find("pS").GetComponent<AudioSource>().Stop();
        }

    }

    /// <summary>
    /// An accepted drop destroys this Drag while the pointer is still held, so OnMouseUp never
    /// runs for it: the cursor is shown again here.
    /// </summary>
    void OnDestroy()
    {
        Cursor.visible = true;
    }
}
