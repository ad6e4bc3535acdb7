/*
 * Plays a short car-arrival scene, then a departure once the go button is used. Start fixes the
 * camera ratio, clears GameManager.Instance.count and runs move_car, which drives the car in and,
 * three seconds later, slides in one basket chosen by GameManager.Instance.xt. move_btn, when run,
 * sends that basket's partner once count is 1, or drops the go button once count is 2. go_car runs
 * move_car2, which scrolls the background, drives the car off and drops the next button. next then
 * loads LoadingScene with scene number 2.
 */
using UnityEngine;
using System.Collections;

public class hotelS : MonoBehaviour
{
		void Start ()
		{
				// An aspect of 1.5 gives a fixed 3:2 view whatever the screen shape.
				Camera.main.aspect = 1.5f;
				GameManager.Instance.count = 0;
				StartCoroutine ("move_car");
		}
		public void next ()
		{
				GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
				iTween.MoveTo (GameObject.Find ("next"), iTween.Hash ("y", 445f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));
				// SceneNumber is set before LoadScene so it already holds 2 when LoadingScene
				// loads.
				LoadingScene.SceneNumber = 2; 
				UnityEngine.SceneManagement.SceneManager.LoadScene ("LoadingScene");
		}

		IEnumerator move_car ()
		{
				// The drive lasts 3 seconds, the same as the wait below, so the check after the
				// wait runs once the car has had time to arrive.
				iTween.MoveTo (GameObject.Find ("car"), iTween.Hash ("x", 0.66, "y", -1.06f, "islocal", true, "time", 3f, "easetype", iTween.EaseType.linear));
				iTween.RotateBy (GameObject.Find ("wheel1"), iTween.Hash ("z", -45f, "speed", 200f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
				iTween.RotateBy (GameObject.Find ("wheel2"), iTween.Hash ("z", -45f, "speed", 200f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
				GameObject.Find ("carS").GetComponent<AudioSource> ().Play ();
				yield return new WaitForSeconds (3);
				// The car targets x 0.66, so 0.64 leaves a 0.02 margin; if the car is short of it,
				// the wheels keep spinning and the engine keeps playing.
				if (GameObject.Find ("car").transform.position.x > 0.64f) {
						iTween.Stop (GameObject.Find ("wheel1"));
						iTween.Stop (GameObject.Find ("wheel2"));
						GameObject.Find ("carS").GetComponent<AudioSource> ().Stop ();
						GameObject.Find ("putCl").GetComponent<AudioSource> ().Play ();
				}
				// xt picks the odd basket of a pair: 1 gives basket1, 2 basket3, 3 basket5, 4
				// basket7, all sent to one shared spot; any other value moves no basket.
				if (GameManager.Instance.xt == 1) {
						iTween.MoveTo (GameObject.Find ("basket1"), iTween.Hash ("x", -4.02, "y", -2.12f, "islocal", true, "time", 3f, "easetype", iTween.EaseType.linear));
				} else if (GameManager.Instance.xt == 2) {
						iTween.MoveTo (GameObject.Find ("basket3"), iTween.Hash ("x", -4.02, "y", -2.12f, "islocal", true, "time", 3f, "easetype", iTween.EaseType.linear));
				} else if (GameManager.Instance.xt == 3) {
						iTween.MoveTo (GameObject.Find ("basket5"), iTween.Hash ("x", -4.02, "y", -2.12f, "islocal", true, "time", 3f, "easetype", iTween.EaseType.linear));
				} else if (GameManager.Instance.xt == 4) {
						iTween.MoveTo (GameObject.Find ("basket7"), iTween.Hash ("x", -4.02, "y", -2.12f, "islocal", true, "time", 3f, "easetype", iTween.EaseType.linear));
				}
		}

		IEnumerator move_btn ()
		{
				yield return new WaitForSeconds (1f);
				// At count 1 the even partner follows to the same spot: for xt 3, basket5 went
				// first, so basket6 goes now.
				if (GameManager.Instance.count == 1 && GameManager.Instance.xt == 1) {
						iTween.MoveTo (GameObject.Find ("basket2"), iTween.Hash ("x", -4.02, "y", -2.12f, "islocal", true, "time", 3f, "easetype", iTween.EaseType.linear));
				} else if (GameManager.Instance.count == 1 && GameManager.Instance.xt == 2) {
						iTween.MoveTo (GameObject.Find ("basket4"), iTween.Hash ("x", -4.02, "y", -2.12f, "islocal", true, "time", 3f, "easetype", iTween.EaseType.linear));
				} else if (GameManager.Instance.count == 1 && GameManager.Instance.xt == 3) {
						iTween.MoveTo (GameObject.Find ("basket6"), iTween.Hash ("x", -4.02, "y", -2.12f, "islocal", true, "time", 3f, "easetype", iTween.EaseType.linear));
				} else if (GameManager.Instance.count == 1 && GameManager.Instance.xt == 4) {
						iTween.MoveTo (GameObject.Find ("basket8"), iTween.Hash ("x", -4.02, "y", -2.12f, "islocal", true, "time", 3f, "easetype", iTween.EaseType.linear));
				} else if (GameManager.Instance.count == 2) {
						iTween.MoveTo (GameObject.Find ("go"), iTween.Hash ("y", 44f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.easeOutBounce));
				}
		}

		public void go_car ()
		{
				// y 445 lifts the go button back out of view.
				iTween.MoveTo (GameObject.Find ("go"), iTween.Hash ("y", 445f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));
				StartCoroutine ("move_car2");
		}

		IEnumerator move_car2 ()
		{
				iTween.MoveTo (GameObject.Find ("bg"), iTween.Hash ("x", -5.24, "y", 0f, "islocal", true, "time", 2f, "easetype", iTween.EaseType.linear));
				iTween.RotateBy (GameObject.Find ("wheel1"), iTween.Hash ("z", -45f, "speed", 200f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
				iTween.RotateBy (GameObject.Find ("wheel2"), iTween.Hash ("z", -45f, "speed", 200f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
				GameObject.Find ("carS").GetComponent<AudioSource> ().Play ();
				yield return new WaitForSeconds (2f);
				// The background ends at x -5.24 after its 2-second tween, which passes this -5.5
				// check.
				if (GameObject.Find ("bg").transform.position.x > -5.5f) {
						iTween.MoveTo (GameObject.Find ("car"), iTween.Hash ("x", 9.12, "y", -1.06f, "islocal", true, "time", 3f, "easetype", iTween.EaseType.linear));
						// This waits 2 of the car's 3 seconds, so the engine stops and the next
						// button drops while the car is still moving off.
						yield return new WaitForSeconds (2f);
						GameObject.Find ("carS").GetComponent<AudioSource> ().Stop ();
						iTween.MoveTo (GameObject.Find ("next"), iTween.Hash ("y", 44f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.easeOutBounce));
				}
		}

		void Update ()
		{
	
		}
}
