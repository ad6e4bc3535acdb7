/*
 * Drives a timed sequence of iTween animations in which a tray brings clips in, the player
 * attaches one, and a basket picked by GameManager.Instance.xt (1 to 4) slides into a working spot
 * while four named pieces pulse. The public methods are the input entry points; each starts a
 * coroutine by name, and that coroutine's waits match the length of the tween it follows. Update
 * polls the shared GameManager counters ctr and count. At 4 it shows a button, and at 9 it sends
 * the even-numbered basket away. Each threshold is bumped one past itself so it fires once. A sun
 * cycle then fades bg, sky and sun down and back up, after which moveBasket1Again brings the odd
 * basket back with draggable pieces. Start zeroes the counters and clears both flags before
 * anything moves.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
using System.Collections.Generic;

public class Hanging : MonoBehaviour {
	/// <summary>
	/// clip1 and clip2 are handled directly rather than found by name. They are activated and
	/// pulsed by AttachClip1 and moveClips2, and hidden again by attachClip1 and attachClip2.
	/// </summary>
	public GameObject clip1, clip2;
	/// <summary>
	/// Each xt value uses one pair of baskets: 1 uses basket1/basket2, 2 uses basket3/basket4, 3
	/// uses basket5/basket6, and 4 uses basket7/basket8. Every basket array used needs at least 8
	/// entries, each with a BoxCollider. Indices 0 to 3 become triggers and 4 to 7 become the
	/// draggable ones. cl1 and cl2 need at least 4 entries, and clintray1 and clintray2 at least 3.
	/// </summary>
	public GameObject[] cl1, clintray1, clintray2, cl2, basket1, basket2, basket3, basket4, basket5, basket6, basket7, basket8;

	void Start () {
		// Forcing the aspect to 1.5 keeps the camera's projection at 3:2 whatever the screen
		// shape, so the fixed local coordinates used below frame the same way.
		Camera.main.aspect = 1.5f;
		// ctr and count live on the shared GameManager instance and are polled in Update.
		// Resetting them here stops a value left at 5 or 10 from skipping the thresholds at 4 and
		// 9.
		GameManager.Instance.ctr = 0;
		GameManager.Instance.count = 0;
		GameManager.Instance.start_ani = false;
		GameManager.Instance.stop_ani = false;
		// GameObject.Find returns only active objects, so "tray" and every other name searched for
		// in this class must be active when the call runs.
		iTween.MoveTo (GameObject.Find ("tray"), iTween.Hash ("x", -3.14f, "y", -2.62f, "islocal", true, "time", 2, "easetype", iTween.EaseType.linear));
		// StartCoroutine with a string looks the method up by name on this MonoBehaviour at run
		// time. Renaming a coroutine without changing the string stops it from starting, and the
		// compiler gives no error.
		StartCoroutine ("AttachClip1");
	}

	IEnumerator AttachClip1(){
		// The 2-second wait matches the 2-second tray move started in Start, so clip1 appears only
		// once the tray has arrived.
		yield return new WaitForSeconds (2);
		clip1.SetActive (true);
		// With pingPong, the scale loops between its current value and 1.2 until another tween on
		// clip1 replaces it.
		iTween.ScaleTo (clip1, iTween.Hash ("x", 1.2f, "y", 1.2f, "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
	}

	/// <summary>
	/// This is the input handler for the first clip. It swaps the three tray clips (clintray1) for
	/// the four attached ones (cl1), then hands off to moveBasket1.
	/// </summary>
	public void attachClip1(){
		iTween.ScaleTo (clip1, iTween.Hash ("x", 1, "y", 1, "time", 1, "easetype", iTween.EaseType.linear));
		clip1.SetActive (false);
		// The loop counts are fixed, so clintray1 must have at least 3 entries and cl1 at least 4.
		// Shorter arrays throw IndexOutOfRangeException partway through, leaving some objects
		// switched and some not.
		for (int i = 0; i < 3; i++) {
			clintray1[i].SetActive (false);
		}
		for (int i = 0; i < 4; i++) {
			cl1[i].SetActive (true);
		}
		// The next step runs one second later inside moveBasket1, so the clip swap is visible
		// before the tray leaves.
		StartCoroutine ("moveBasket1");
	}

	/// <summary>
	/// This handler leaves the scene. It plays the click sound and sends the "next" button up to y
	/// 445.
	/// </summary>
	public void next(){
		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();

		iTween.MoveTo (GameObject.Find ("next"), iTween.Hash ("y", 445, "islocal", true, "time", 1, "easetype", iTween.EaseType.linear));

		// SceneNumber is static, so the value set here outlives the scene change that follows.
		LoadingScene.SceneNumber = 6;
		// LoadScene is called in the same frame as the button tween, and it replaces this scene
		// once loading completes.
		SceneManager.LoadScene ("LoadingScene");
	}

	/// <summary>
	/// This runs after attachClip1 and brings in the first basket of the pair chosen by xt. Only
	/// pieces 4 to 7 get their colliders enabled here; pieces 0 to 3 keep whatever state the scene
	/// gives them.
	/// </summary>
	IEnumerator moveBasket1(){
		yield return new WaitForSeconds (1);
		// The tray slides left to x -7.98 whatever xt is. If xt is not 1 to 4, no branch below
		// matches: the tray leaves and no basket arrives.
		iTween.MoveTo (GameObject.Find ("tray"), iTween.Hash ("x", -7.98f, "y", -2.62f, "islocal", true, "time", 1, "easetype", iTween.EaseType.linear));



		if (GameManager.Instance.xt == 1) {
			// Enabling only indices 4 to 7 means basketN must hold at least 8 objects, even though
			// the first four are not touched in this pass.
			for (int i = 4; i < 8; i++) {
				basket1[i].GetComponent<BoxCollider> ().enabled = true;
			}
			// (-2.84, -2.25) is the shared working spot. moveBasket1Again and moveBasket2Again
			// move baskets to the same coordinates.
			iTween.MoveTo (GameObject.Find ("basket1"), iTween.Hash ("x", -2.84f, "y", -2.25f, "islocal", true, "time", 1, "easetype", iTween.EaseType.linear));

			// These four objects pulse from their current scale to 0.6 and back, looping until
			// replaced. The suffix differs per branch (none, b, d, f), so each basket's pieces
			// need matching names in the scene.
			iTween.ScaleTo (GameObject.Find ("c1"), iTween.Hash ("x", 0.6f, "y", 0.6f, "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
			iTween.ScaleTo (GameObject.Find ("c2"), iTween.Hash ("x", 0.6f, "y", 0.6f, "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
			iTween.ScaleTo (GameObject.Find ("c3"), iTween.Hash ("x", 0.6f, "y", 0.6f, "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
			iTween.ScaleTo (GameObject.Find ("c4"), iTween.Hash ("x", 0.6f, "y", 0.6f, "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

		} else if (GameManager.Instance.xt == 2) {
			for (int i = 4; i < 8; i++) {
				basket3 [i].GetComponent<BoxCollider> ().enabled = true;
			}
			iTween.MoveTo (GameObject.Find ("basket3"), iTween.Hash ("x", -2.84f, "y", -2.25f, "islocal", true, "time", 1, "easetype", iTween.EaseType.linear));

			iTween.ScaleTo (GameObject.Find ("c1b"), iTween.Hash ("x", 0.6f, "y", 0.6f, "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
			iTween.ScaleTo (GameObject.Find ("c2b"), iTween.Hash ("x", 0.6f, "y", 0.6f, "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
			iTween.ScaleTo (GameObject.Find ("c3b"), iTween.Hash ("x", 0.6f, "y", 0.6f, "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
			iTween.ScaleTo (GameObject.Find ("c4b"), iTween.Hash ("x", 0.6f, "y", 0.6f, "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

		} else if (GameManager.Instance.xt == 3) {
			for (int i = 4; i < 8; i++) {
				basket5[i].GetComponent<BoxCollider> ().enabled = true;
			}
			iTween.MoveTo (GameObject.Find ("basket5"), iTween.Hash ("x", -2.84f, "y", -2.25f, "islocal", true, "time", 1, "easetype", iTween.EaseType.linear));

			iTween.ScaleTo (GameObject.Find ("c1d"), iTween.Hash ("x", 0.6f, "y", 0.6f, "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
			iTween.ScaleTo (GameObject.Find ("c2d"), iTween.Hash ("x", 0.6f, "y", 0.6f, "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
			iTween.ScaleTo (GameObject.Find ("c3d"), iTween.Hash ("x", 0.6f, "y", 0.6f, "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
			iTween.ScaleTo (GameObject.Find ("c4d"), iTween.Hash ("x", 0.6f, "y", 0.6f, "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

		} else if (GameManager.Instance.xt == 4) {
			for (int i = 4; i < 8; i++) {
				basket7[i].GetComponent<BoxCollider> ().enabled = true;
			}
			iTween.MoveTo (GameObject.Find ("basket7"), iTween.Hash ("x", -2.84f, "y", -2.25f, "islocal", true, "time", 1, "easetype", iTween.EaseType.linear));

			iTween.ScaleTo (GameObject.Find ("c1f"), iTween.Hash ("x", 0.6f, "y", 0.6f, "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
			iTween.ScaleTo (GameObject.Find ("c2f"), iTween.Hash ("x", 0.6f, "y", 0.6f, "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
			iTween.ScaleTo (GameObject.Find ("c3f"), iTween.Hash ("x", 0.6f, "y", 0.6f, "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
			iTween.ScaleTo (GameObject.Find ("c4f"), iTween.Hash ("x", 0.6f, "y", 0.6f, "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

		}
	}


	/// <summary>
	/// This is started from Update once the sun cycle has brought bg back to full alpha. It brings
	/// the odd basket back to the working spot in an interactive form. Unlike moveBasket1, it adds
	/// Drag and Colliderscript and sets all eight colliders.
	/// </summary>
	IEnumerator moveBasket1Again(){



		if (GameManager.Instance.xt == 1) {
			// Pieces 0 to 3 become triggers, so they report overlaps without physically blocking.
			for (int i = 0; i < 4; i++) {
				basket1[i].GetComponent<BoxCollider> ().isTrigger = true;
			}
			for (int i = 4; i < 8; i++) {
				// AddComponent adds a new instance on each call. This must run once per basket, or
				// pieces 4 to 7 end up with duplicate Drag and Colliderscript components.
				basket1[i].AddComponent<Drag> ();
				basket1[i].AddComponent<Colliderscript> ();
				basket1[i].GetComponent<BoxCollider> ().isTrigger = false;
			}
			// All eight colliders are enabled only after the trigger flags are set, so no piece
			// becomes active with the wrong collider mode.
			for (int i = 0; i < 8; i++) {
				basket1[i].GetComponent<BoxCollider> ().enabled = true;
			}
			// This returns basket1 from x -9.45, where move_bg sent it, to the same working spot
			// used in moveBasket1.
			iTween.MoveTo (GameObject.Find ("basket1"), iTween.Hash ("x", -2.84f, "y", -2.25f, "islocal", true, "time", 1, "easetype", iTween.EaseType.linear));

			iTween.ScaleTo (GameObject.Find ("c1_cl"), iTween.Hash ("x", 0.6f, "y", 0.6f, "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
			iTween.ScaleTo (GameObject.Find ("c2_cl"), iTween.Hash ("x", 0.6f, "y", 0.6f, "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
			iTween.ScaleTo (GameObject.Find ("c3_cl"), iTween.Hash ("x", 0.6f, "y", 0.6f, "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
			iTween.ScaleTo (GameObject.Find ("c4_cl"), iTween.Hash ("x", 0.6f, "y", 0.6f, "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

		} else if (GameManager.Instance.xt == 2) {
			for (int i = 0; i < 4; i++) {
				basket3[i].GetComponent<BoxCollider> ().isTrigger = true;
			}
			for (int i = 4; i < 8; i++) {
				basket3[i].AddComponent<Drag> ();
				basket3[i].AddComponent<Colliderscript> ();
				basket3[i].GetComponent<BoxCollider> ().isTrigger = false;
			}
			for (int i = 0; i < 8; i++) {
				basket3[i].GetComponent<BoxCollider> ().enabled = true;
			}
			iTween.MoveTo (GameObject.Find ("basket3"), iTween.Hash ("x", -2.84f, "y", -2.25f, "islocal", true, "time", 1, "easetype", iTween.EaseType.linear));

			iTween.ScaleTo (GameObject.Find ("c1b_cl"), iTween.Hash ("x", 0.6f, "y", 0.6f, "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
			iTween.ScaleTo (GameObject.Find ("c2b_cl"), iTween.Hash ("x", 0.6f, "y", 0.6f, "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
			iTween.ScaleTo (GameObject.Find ("c3b_cl"), iTween.Hash ("x", 0.6f, "y", 0.6f, "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
			iTween.ScaleTo (GameObject.Find ("c4b_cl"), iTween.Hash ("x", 0.6f, "y", 0.6f, "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

		} else if (GameManager.Instance.xt == 3) {
			for (int i = 0; i < 4; i++) {
				basket5[i].GetComponent<BoxCollider> ().isTrigger = true;
			}
			for (int i = 4; i < 8; i++) {
				basket5[i].AddComponent<Drag> ();
				basket5[i].AddComponent<Colliderscript> ();
				basket5[i].GetComponent<BoxCollider> ().isTrigger = false;
			}
			for (int i = 0; i < 8; i++) {
				basket5[i].GetComponent<BoxCollider> ().enabled = true;
			}
			iTween.MoveTo (GameObject.Find ("basket5"), iTween.Hash ("x", -2.84f, "y", -2.25f, "islocal", true, "time", 1, "easetype", iTween.EaseType.linear));

			iTween.ScaleTo (GameObject.Find ("c1d_cl"), iTween.Hash ("x", 0.6f, "y", 0.6f, "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
			iTween.ScaleTo (GameObject.Find ("c2d_cl"), iTween.Hash ("x", 0.6f, "y", 0.6f, "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
			iTween.ScaleTo (GameObject.Find ("c3d_cl"), iTween.Hash ("x", 0.6f, "y", 0.6f, "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
			iTween.ScaleTo (GameObject.Find ("c4d_cl"), iTween.Hash ("x", 0.6f, "y", 0.6f, "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

		} else if (GameManager.Instance.xt == 4) {
			for (int i = 0; i < 4; i++) {
				basket7[i].GetComponent<BoxCollider> ().isTrigger = true;
			}
			for (int i = 4; i < 8; i++) {
				basket7[i].AddComponent<Drag> ();
				basket7[i].AddComponent<Colliderscript> ();
				basket7[i].GetComponent<BoxCollider> ().isTrigger = false;
			}
			for (int i = 0; i < 8; i++) {
				basket7[i].GetComponent<BoxCollider> ().enabled = true;
			}
			iTween.MoveTo (GameObject.Find ("basket7"), iTween.Hash ("x", -2.84f, "y", -2.25f, "islocal", true, "time", 1, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo (GameObject.Find ("c1f_cl"), iTween.Hash ("x", 0.6f, "y", 0.6f, "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
			iTween.ScaleTo (GameObject.Find ("c2f_cl"), iTween.Hash ("x", 0.6f, "y", 0.6f, "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
			iTween.ScaleTo (GameObject.Find ("c3f_cl"), iTween.Hash ("x", 0.6f, "y", 0.6f, "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
			iTween.ScaleTo (GameObject.Find ("c4f_cl"), iTween.Hash ("x", 0.6f, "y", 0.6f, "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

		}
		// The wait comes after all the work above, so the moves and pulses start in the first
		// frame of the coroutine.
		yield return new WaitForSeconds (2);
	}

	/// <summary>
	/// This is the handler for the "go" button, which Update drops into view when ctr reaches 4. It
	/// clears the odd basket to x -9.45, hides the button, and scrolls bg.
	/// </summary>
	public void move_bg(){
		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();

		// The xt branches mirror moveBasket1: 1 to basket1, 2 to basket3, 3 to basket5, 4 to
		// basket7. Any other xt moves no basket, but the button and bg still move.
		if (GameManager.Instance.xt == 1) {
			iTween.MoveTo (GameObject.Find ("basket1"), iTween.Hash ("x", -9.45f, "y", -2.25f, "islocal", true, "time", 1, "easetype", iTween.EaseType.linear));
		} else if (GameManager.Instance.xt == 2) {
			iTween.MoveTo (GameObject.Find ("basket3"), iTween.Hash ("x", -9.45f, "y", -2.25f, "islocal", true, "time", 1, "easetype", iTween.EaseType.linear));
		} else if (GameManager.Instance.xt == 3) {
			iTween.MoveTo (GameObject.Find ("basket5"), iTween.Hash ("x", -9.45f, "y", -2.25f, "islocal", true, "time", 1, "easetype", iTween.EaseType.linear));
		} else if (GameManager.Instance.xt == 4) {
			iTween.MoveTo (GameObject.Find ("basket7"), iTween.Hash ("x", -9.45f, "y", -2.25f, "islocal", true, "time", 1, "easetype", iTween.EaseType.linear));
		}


		// y 437 is the hidden position. Update's bounce to y -19 is the shown one, so "go" moves
		// between these two values.
		iTween.MoveTo (GameObject.Find ("go"), iTween.Hash ("y", 437, "islocal", true, "time", .2f, "easetype", iTween.EaseType.linear));
		// bg takes 2 seconds to reach x -4.66, and moveClips2 opens with a 2-second wait to match.
		iTween.MoveTo (GameObject.Find ("bg"), iTween.Hash ("x", -4.66f, "y", 0, "islocal", true, "time", 2, "easetype", iTween.EaseType.linear));
		// The second clip sequence starts here: moveClips2, then attachClip2 on input, then
		// moveBasket2.
		StartCoroutine ("moveClips2");
	}

	/// <summary>
	/// This is the handler for the "go2" button, shown when count reaches 4. It sends the odd
	/// basket right to x 15.69 rather than left, then starts moveBasket2Again instead of a new clip
	/// round.
	/// </summary>
	public void move_bg2(){
		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();

		// This moves the odd basket of the pair even though the round behind go2 used the even
		// basket. The even basket is moved later by moveBasket2Again and movebas_bg2.
		if (GameManager.Instance.xt == 1) {
			iTween.MoveTo (GameObject.Find ("basket1"), iTween.Hash ("x", 15.69f, "y", -2.25f, "islocal", true, "time", 1, "easetype", iTween.EaseType.linear));
		} else if (GameManager.Instance.xt == 2) {
			iTween.MoveTo (GameObject.Find ("basket3"), iTween.Hash ("x", 15.69f, "y", -2.25f, "islocal", true, "time", 1, "easetype", iTween.EaseType.linear));
		} else if (GameManager.Instance.xt == 3) {
			iTween.MoveTo (GameObject.Find ("basket5"), iTween.Hash ("x", 15.69f, "y", -2.25f, "islocal", true, "time", 1, "easetype", iTween.EaseType.linear));
		} else if (GameManager.Instance.xt == 4) {
			iTween.MoveTo (GameObject.Find ("basket7"), iTween.Hash ("x", 15.69f, "y", -2.25f, "islocal", true, "time", 1, "easetype", iTween.EaseType.linear));
		}

		// "go2" is hidden at the same y 437 used for "go".
		iTween.MoveTo (GameObject.Find ("go2"), iTween.Hash ("y", 437, "islocal", true, "time", .2f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (GameObject.Find ("bg"), iTween.Hash ("x", -4.66f, "y", 0, "islocal", true, "time", 2, "easetype", iTween.EaseType.linear));
		// moveBasket2Again waits 2 seconds, the length of the bg move above, before it changes the
		// even basket.
		StartCoroutine ("moveBasket2Again");
	}

	/// <summary>
	/// This is started by move_bg and brings the tray back for the second clip. It waits for bg,
	/// shows the tray clips, brings the tray in over 1 second, and then activates clip2 once the
	/// tray has arrived.
	/// </summary>
	IEnumerator moveClips2(){
		yield return new WaitForSeconds (2);
		// clintray2 is shown before the tray moves, so its clips travel in with it.
		for (int i = 0; i < 3; i++) {
			clintray2[i].SetActive (true);
		}
		// This tray position (-2.86, -2.56) differs slightly from the first round's (-3.14,
		// -2.62).
		iTween.MoveTo (GameObject.Find ("tray"), iTween.Hash ("x", -2.86f, "y", -2.56f, "islocal", true, "time", 1, "easetype", iTween.EaseType.linear));
		// This one-second wait covers the one-second tray move, so clip2 only starts pulsing once
		// the tray is in place.
		yield return new WaitForSeconds (1);
		clip2.SetActive (true);
		iTween.ScaleTo (clip2, iTween.Hash ("x", 1.2f, "y", 1.2f, "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

	}

	/// <summary>
	/// This mirrors attachClip1 for the second clip: it hides clip2 and the three tray clips, shows
	/// the four cl2 objects, and starts moveBasket2.
	/// </summary>
	public void attachClip2(){
		iTween.ScaleTo (clip2, iTween.Hash ("x", 1, "y", 1, "time", 1, "easetype", iTween.EaseType.linear));
		clip2.SetActive (false);
		for (int i = 0; i < 3; i++) {
			clintray2[i].SetActive (false);
		}
		for (int i = 0; i < 4; i++) {
			cl2[i].SetActive (true);
		}
		// moveBasket2 handles the even basket of the pair, so this round brings in basket2, 4, 6
		// or 8.
		StartCoroutine ("moveBasket2");
	}

	/// <summary>
	/// This matches moveBasket1 for the even baskets, with two differences. The target spot is
	/// (-3.40, -2.33) instead of (-2.84, -2.25), and the pulsed pieces carry the suffixes a, c, e,
	/// g.
	/// </summary>
	IEnumerator moveBasket2(){
		yield return new WaitForSeconds (1);
		iTween.MoveTo (GameObject.Find ("tray"), iTween.Hash ("x", -7.98f, "y", -2.62f, "islocal", true, "time", 1, "easetype", iTween.EaseType.linear));



		if (GameManager.Instance.xt == 1) {
			for (int i = 4; i < 8; i++) {
				basket2[i].GetComponent<BoxCollider> ().enabled = true;
			}
			// Only indices 4 to 7 get colliders here. As in the first round, the trigger setup and
			// Drag components wait for the "Again" pass.
			iTween.MoveTo (GameObject.Find ("basket2"), iTween.Hash ("x", -3.40f, "y", -2.33f, "islocal", true, "time", 1, "easetype", iTween.EaseType.linear));

			iTween.ScaleTo (GameObject.Find ("c1a"), iTween.Hash ("x", 0.6f, "y", 0.6f, "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
			iTween.ScaleTo (GameObject.Find ("c2a"), iTween.Hash ("x", 0.6f, "y", 0.6f, "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
			iTween.ScaleTo (GameObject.Find ("c3a"), iTween.Hash ("x", 0.6f, "y", 0.6f, "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
			iTween.ScaleTo (GameObject.Find ("c4a"), iTween.Hash ("x", 0.6f, "y", 0.6f, "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

		} else if (GameManager.Instance.xt == 2) {
			for (int i = 4; i < 8; i++) {
				basket4[i].GetComponent<BoxCollider> ().enabled = true;
			}
			iTween.MoveTo (GameObject.Find ("basket4"), iTween.Hash ("x", -3.40f, "y", -2.33f, "islocal", true, "time", 1, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo (GameObject.Find ("c1c"), iTween.Hash ("x", 0.6f, "y", 0.6f, "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
			iTween.ScaleTo (GameObject.Find ("c2c"), iTween.Hash ("x", 0.6f, "y", 0.6f, "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
			iTween.ScaleTo (GameObject.Find ("c3c"), iTween.Hash ("x", 0.6f, "y", 0.6f, "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
			iTween.ScaleTo (GameObject.Find ("c4c"), iTween.Hash ("x", 0.6f, "y", 0.6f, "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

		} else if (GameManager.Instance.xt == 3) {
			for (int i = 4; i < 8; i++) {
				basket6[i].GetComponent<BoxCollider> ().enabled = true;
			}
			iTween.MoveTo (GameObject.Find ("basket6"), iTween.Hash ("x", -3.40f, "y", -2.33f, "islocal", true, "time", 1, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo (GameObject.Find ("c1e"), iTween.Hash ("x", 0.6f, "y", 0.6f, "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
			iTween.ScaleTo (GameObject.Find ("c2e"), iTween.Hash ("x", 0.6f, "y", 0.6f, "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
			iTween.ScaleTo (GameObject.Find ("c3e"), iTween.Hash ("x", 0.6f, "y", 0.6f, "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
			iTween.ScaleTo (GameObject.Find ("c4e"), iTween.Hash ("x", 0.6f, "y", 0.6f, "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

		} else if (GameManager.Instance.xt == 4) {
			for (int i = 4; i < 8; i++) {
				basket8[i].GetComponent<BoxCollider> ().enabled = true;
			}
			iTween.MoveTo (GameObject.Find ("basket8"), iTween.Hash ("x", -3.40f, "y", -2.33f, "islocal", true, "time", 1, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo (GameObject.Find ("c1g"), iTween.Hash ("x", 0.6f, "y", 0.6f, "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
			iTween.ScaleTo (GameObject.Find ("c2g"), iTween.Hash ("x", 0.6f, "y", 0.6f, "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
			iTween.ScaleTo (GameObject.Find ("c3g"), iTween.Hash ("x", 0.6f, "y", 0.6f, "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
			iTween.ScaleTo (GameObject.Find ("c4g"), iTween.Hash ("x", 0.6f, "y", 0.6f, "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

		}
	}

	/// <summary>
	/// This is the even-basket version of moveBasket1Again, started by move_bg2. It makes pieces 0
	/// to 3 triggers, gives 4 to 7 Drag and Colliderscript, enables all eight, and moves the basket
	/// to (-2.84, -2.25).
	/// </summary>
	IEnumerator moveBasket2Again(){
		// The 2 seconds match the bg move started in move_bg2.
		yield return new WaitForSeconds (2); 


		// AddComponent stacks a new instance on each call, so this coroutine must run only once
		// per basket.
		if (GameManager.Instance.xt == 1) {
			for (int i = 0; i < 4; i++) {
				basket2[i].GetComponent<BoxCollider> ().isTrigger = true;
			}
			for (int i = 4; i < 8; i++) {
				basket2[i].AddComponent<Drag> ();
				basket2[i].AddComponent<Colliderscript> ();
				basket2[i].GetComponent<BoxCollider> ().isTrigger = false;
			}
			for (int i = 0; i < 8; i++) {
				basket2[i].GetComponent<BoxCollider> ().enabled = true;
			}
			// The even basket lands at (-2.84, -2.25), the spot used for odd baskets, not the
			// (-3.40, -2.33) it used in moveBasket2.
			iTween.MoveTo (GameObject.Find ("basket2"), iTween.Hash ("x", -2.84f, "y", -2.25f, "islocal", true, "time", 1, "easetype", iTween.EaseType.linear));

			iTween.ScaleTo (GameObject.Find ("c1a_cl"), iTween.Hash ("x", 0.6f, "y", 0.6f, "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
			iTween.ScaleTo (GameObject.Find ("c2a_cl"), iTween.Hash ("x", 0.6f, "y", 0.6f, "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
			iTween.ScaleTo (GameObject.Find ("c3a_cl"), iTween.Hash ("x", 0.6f, "y", 0.6f, "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
			iTween.ScaleTo (GameObject.Find ("c4a_cl"), iTween.Hash ("x", 0.6f, "y", 0.6f, "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

		} else if (GameManager.Instance.xt == 2) {
			for (int i = 0; i < 4; i++) {
				basket4[i].GetComponent<BoxCollider> ().isTrigger = true;
			}
			for (int i = 4; i < 8; i++) {
				basket4[i].AddComponent<Drag> ();
				basket4[i].AddComponent<Colliderscript> ();
				basket4[i].GetComponent<BoxCollider> ().isTrigger = false;
			}
			for (int i = 0; i < 8; i++) {
				basket4[i].GetComponent<BoxCollider> ().enabled = true;
			}
			iTween.MoveTo (GameObject.Find ("basket4"), iTween.Hash ("x", -2.84f, "y", -2.25f, "islocal", true, "time", 1, "easetype", iTween.EaseType.linear));

			iTween.ScaleTo (GameObject.Find ("c1c_cl"), iTween.Hash ("x", 0.6f, "y", 0.6f, "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
			iTween.ScaleTo (GameObject.Find ("c2c_cl"), iTween.Hash ("x", 0.6f, "y", 0.6f, "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
			iTween.ScaleTo (GameObject.Find ("c3c_cl"), iTween.Hash ("x", 0.6f, "y", 0.6f, "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
			iTween.ScaleTo (GameObject.Find ("c4c_cl"), iTween.Hash ("x", 0.6f, "y", 0.6f, "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

		} else if (GameManager.Instance.xt == 3) {
			for (int i = 0; i < 4; i++) {
				basket6[i].GetComponent<BoxCollider> ().isTrigger = true;
			}
			for (int i = 4; i < 8; i++) {
				basket6[i].AddComponent<Drag> ();
				basket6[i].AddComponent<Colliderscript> ();
				basket6[i].GetComponent<BoxCollider> ().isTrigger = false;
			}
			for (int i = 0; i < 8; i++) {
				basket6[i].GetComponent<BoxCollider> ().enabled = true;
			}
			iTween.MoveTo (GameObject.Find ("basket6"), iTween.Hash ("x", -2.84f, "y", -2.25f, "islocal", true, "time", 1, "easetype", iTween.EaseType.linear));

			iTween.ScaleTo (GameObject.Find ("c1e_cl"), iTween.Hash ("x", 0.6f, "y", 0.6f, "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
			iTween.ScaleTo (GameObject.Find ("c2e_cl"), iTween.Hash ("x", 0.6f, "y", 0.6f, "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
			iTween.ScaleTo (GameObject.Find ("c3e_cl"), iTween.Hash ("x", 0.6f, "y", 0.6f, "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
			iTween.ScaleTo (GameObject.Find ("c4e_cl"), iTween.Hash ("x", 0.6f, "y", 0.6f, "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

		} else if (GameManager.Instance.xt == 4) {
			for (int i = 0; i < 4; i++) {
				basket8[i].GetComponent<BoxCollider> ().isTrigger = true;
			}
			for (int i = 4; i < 8; i++) {
				basket8[i].AddComponent<Drag> ();
				basket8[i].AddComponent<Colliderscript> ();
				basket8[i].GetComponent<BoxCollider> ().isTrigger = false;
			}
			for (int i = 0; i < 8; i++) {
				basket8[i].GetComponent<BoxCollider> ().enabled = true;
			}
			iTween.MoveTo (GameObject.Find ("basket8"), iTween.Hash ("x", -2.84f, "y", -2.25f, "islocal", true, "time", 1, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo (GameObject.Find ("c1g_cl"), iTween.Hash ("x", 0.6f, "y", 0.6f, "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
			iTween.ScaleTo (GameObject.Find ("c2g_cl"), iTween.Hash ("x", 0.6f, "y", 0.6f, "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
			iTween.ScaleTo (GameObject.Find ("c3g_cl"), iTween.Hash ("x", 0.6f, "y", 0.6f, "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
			iTween.ScaleTo (GameObject.Find ("c4g_cl"), iTween.Hash ("x", 0.6f, "y", 0.6f, "time", 1, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

		}
	}
	/// <summary>
	/// This waits out the 2-second bg move from movebas_bg1, then sets start_ani, which Update
	/// reads to begin the fade and the sun's movement.
	/// </summary>
	IEnumerator move_sun(){
		yield return new WaitForSeconds (2);
		// start_ani stays true until the sun condition in Update clears it, so the fade code runs
		// every frame until then.
		GameManager.Instance.start_ani = true;
	}

	/// <summary>
	/// This is started when ctr reaches 9. After 2 seconds it sends the even basket left to x
	/// -9.45, scrolls bg to x 4.29, and starts the sun cycle.
	/// </summary>
	IEnumerator movebas_bg1(){
		yield return new WaitForSeconds (2);
		if (GameManager.Instance.xt == 1) {
			iTween.MoveTo (GameObject.Find ("basket2"), iTween.Hash ("x", -9.45f, "y", -2.25f, "islocal", true, "time", 1, "easetype", iTween.EaseType.linear));
		} else if (GameManager.Instance.xt == 2) {
			iTween.MoveTo (GameObject.Find ("basket4"), iTween.Hash ("x", -9.45f, "y", -2.25f, "islocal", true, "time", 1, "easetype", iTween.EaseType.linear));
		} else if (GameManager.Instance.xt == 3) {
			iTween.MoveTo (GameObject.Find ("basket6"), iTween.Hash ("x", -9.45f, "y", -2.25f, "islocal", true, "time", 1, "easetype", iTween.EaseType.linear));
		} else if (GameManager.Instance.xt == 4) {
			iTween.MoveTo (GameObject.Find ("basket8"), iTween.Hash ("x", -9.45f, "y", -2.25f, "islocal", true, "time", 1, "easetype", iTween.EaseType.linear));
		}
		// bg moves in the opposite direction from move_bg's -4.66, over the same 2 seconds.
		iTween.MoveTo (GameObject.Find ("bg"), iTween.Hash ("x", 4.29f, "y", 0, "islocal", true, "time", 2, "easetype", iTween.EaseType.linear));
		// The sun cycle begins only after this coroutine's own 2-second wait plus another 2
		// seconds inside move_sun.
		StartCoroutine ("move_sun");
	}

	/// <summary>
	/// This is started when count reaches 9, and it ends the scene's steps. After 2 seconds it
	/// sends the even basket right to x 15.69 and bounces the "next" button into view, which leads
	/// to next() and the scene change.
	/// </summary>
	IEnumerator movebas_bg2(){
		yield return new WaitForSeconds (2);
		if (GameManager.Instance.xt == 1) {
			iTween.MoveTo (GameObject.Find ("basket2"), iTween.Hash ("x", 15.69f, "y", -2.25f, "islocal", true, "time", 1, "easetype", iTween.EaseType.linear));
		} else if (GameManager.Instance.xt == 2) {
			iTween.MoveTo (GameObject.Find ("basket4"), iTween.Hash ("x", 15.69f, "y", -2.25f, "islocal", true, "time", 1, "easetype", iTween.EaseType.linear));
		} else if (GameManager.Instance.xt == 3) {
			iTween.MoveTo (GameObject.Find ("basket6"), iTween.Hash ("x", 15.69f, "y", -2.25f, "islocal", true, "time", 1, "easetype", iTween.EaseType.linear));
		} else if (GameManager.Instance.xt == 4) {
			iTween.MoveTo (GameObject.Find ("basket8"), iTween.Hash ("x", 15.69f, "y", -2.25f, "islocal", true, "time", 1, "easetype", iTween.EaseType.linear));
		}
		// y -19 is the shown position that every button in this class uses.
		iTween.MoveTo (GameObject.Find ("next"), iTween.Hash ("y", -19, "islocal", true, "time", 1, "easetype", iTween.EaseType.easeOutBounce));

	}

	/// <summary>
	/// Update polls the shared counters and the two animation flags every frame. Each counter check
	/// moves the counter past its threshold, so the sound and tween fire once. For example, when
	/// ctr becomes 4 it is set to 5, and the branch does not match again until ctr reaches 9.
	/// </summary>
	void Update () {

		// The ctr and count checks are separate ifs. If both counters reach 4 in the same frame,
		// both buttons drop and the sound plays twice.
		if (GameManager.Instance.ctr == 4) {
			GameObject.Find ("gudJob").GetComponent<AudioSource> ().Play ();
			iTween.MoveTo (GameObject.Find ("go"), iTween.Hash ("y", -19, "islocal", true, "time", 1, "easetype", iTween.EaseType.easeOutBounce));
		
			// Setting ctr to 5 is what keeps this branch from replaying the sound and tween on the
			// following frames.
			GameManager.Instance.ctr = 5;
		}

		// count mirrors ctr for the second round: 4 shows go2, and 9 starts movebas_bg2.
		if (GameManager.Instance.count == 4) {
			GameObject.Find ("gudJob").GetComponent<AudioSource> ().Play ();
			iTween.MoveTo (GameObject.Find ("go2"), iTween.Hash ("y", -19, "islocal", true, "time", 1, "easetype", iTween.EaseType.easeOutBounce));
		
			GameManager.Instance.count = 5;
		}

		// ctr 9 ends the first round: the sound plays, ctr becomes 10, and movebas_bg1 sends the
		// even basket away and starts the sun cycle.
		if (GameManager.Instance.ctr == 9) {
			GameObject.Find ("gudJob").GetComponent<AudioSource> ().Play ();
			GameManager.Instance.ctr = 10;
			StartCoroutine ("movebas_bg1");
		}
		// count 9 ends the second round and leads, through movebas_bg2, to the "next" button.
		if (GameManager.Instance.count == 9) {
			GameObject.Find ("gudJob").GetComponent<AudioSource> ().Play ();
			GameManager.Instance.count = 10;
			StartCoroutine ("movebas_bg2");
		}


		// In the fade, bg, sky and sun lose alpha together. Each new Color sets RGB to white, so
		// only alpha carries over from frame to frame.
		if (GameManager.Instance.start_ani) {
			// Alpha falls by 0.001 per frame, so the fade is tied to frame rate. From 1.0 to the
			// 0.3 threshold takes 700 frames, about 11.7 seconds at 60 fps, and there it rests.
			if (GameObject.Find ("bg").GetComponent<SpriteRenderer> ().color.a > 0.3f) {
				// Only bg's alpha is tested, so sky and sun are assumed to start at the same alpha
				// and to move in step with it.
				GameObject.Find ("bg").GetComponent<SpriteRenderer> ().color =  new Color(1,1,1,GameObject.Find ("bg").GetComponent<SpriteRenderer>().color.a - 0.001f);
				GameObject.Find ("sky").GetComponent<SpriteRenderer> ().color =  new Color(1,1,1,GameObject.Find ("sky").GetComponent<SpriteRenderer>().color.a - 0.001f);
				GameObject.Find ("sun").GetComponent<SpriteRenderer> ().color =  new Color(1,1,1,GameObject.Find ("sun").GetComponent<SpriteRenderer>().color.a - 0.001f);
			}
			// This MoveTo is issued on every frame while start_ani is true. It targets local
			// (5.55, 1.26) over 20 seconds.
			iTween.MoveTo (GameObject.Find ("sun"), iTween.Hash ("x", 5.55f, "y", 1.26f, "islocal", true, "time", 20, "easetype", iTween.EaseType.linear));

			// Both conditions must hold before the sky brightens again. If bg is faded but the sun
			// has not yet passed x 5.3, the sky stays at 0.3 until it does.
			if (GameObject.Find ("bg").GetComponent<SpriteRenderer> ().color.a <= 0.3f) {
				// This reads the sun's world x, while the tween targets local x 5.55. Where the
				// sun has a parent, its offset changes when this becomes true.
				if (GameObject.Find ("sun").transform.position.x > 5.3f) {
					GameManager.Instance.stop_ani = true;
					GameManager.Instance.start_ani = false;
				}
			}
		}


		// stop_ani reverses the fade: alpha rises by 0.001 per frame, so going from about 0.3 back
		// to 1.0 takes about 700 frames (around 11.7 seconds at 60 fps), and the sun heads back
		// toward local (-9.47, 2.84).
		if (GameManager.Instance.stop_ani) {
			// The alpha is not capped at 1. The check below ends the phase on the first frame it
			// reaches 1.0 or more.
			GameObject.Find ("bg").GetComponent<SpriteRenderer> ().color =  new Color(1,1,1,GameObject.Find ("bg").GetComponent<SpriteRenderer>().color.a + 0.001f);
			GameObject.Find ("sky").GetComponent<SpriteRenderer> ().color =  new Color(1,1,1,GameObject.Find ("sky").GetComponent<SpriteRenderer>().color.a + 0.001f);
			GameObject.Find ("sun").GetComponent<SpriteRenderer> ().color =  new Color(1,1,1,GameObject.Find ("sun").GetComponent<SpriteRenderer>().color.a + 0.001f);
			// This move is reissued every frame while stop_ani is true, with a 22-second duration.
			iTween.MoveTo (GameObject.Find ("sun"), iTween.Hash ("x", -9.47f, "y", 2.84f, "islocal", true, "time", 22, "easetype", iTween.EaseType.linear));


			// Only bg's alpha ends the phase. Both flags are cleared here, so neither fade branch
			// runs on the next frame.
			if (GameObject.Find ("bg").GetComponent<SpriteRenderer> ().color.a >= 1) {

				GameManager.Instance.start_ani = false;
				GameManager.Instance.stop_ani = false;
				// This is the only place moveBasket1Again is started, so the odd basket's
				// draggable round begins only after a full fade down and back up.
				StartCoroutine ("moveBasket1Again");
			}

		} 



	}
}
