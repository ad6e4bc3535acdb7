/*
 * Runs a sewing sequence in a Unity scene, reaching objects by name through GameObject.Find and
 * animating them with iTween. Start resets shared GameManager state. UI callbacks then show the
 * thread, open panel p1, set one arr1 sprite on btn1 to btn3 in Choose_button, and begin stitching
 * in start_stitch. start_stitch runs move_needle, which loops while GameManager flag stays true,
 * and end_stitch, which stops the work after a delay, records the choice in Btnclothes for the
 * cloth chosen by xt, and then starts move_clothes or move_next depending on flag1. Coroutines are
 * started by string name, so renaming a coroutine breaks those calls without a compile error.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class stitchButton : MonoBehaviour 
{
	public GameObject p1;
	/// <summary>
	/// Choose_button and start_stitch index entries 0 to 4, so this array needs at least five
	/// sprites or those calls throw IndexOutOfRangeException.
	/// </summary>
	public Sprite[] arr1;

	void Start()
	{
		// Sets the camera's width-to-height ratio to 3:2 whatever the screen shape.
		Camera.main.aspect = 1.5f;
		GameManager.Instance.ctr = 1;
	
		// A count of -1 means no button sprite has been matched yet; start_stitch later sets it to
		// 1..5. With flag true, move_needle can keep looping once started, and with flag1 false
		// end_stitch goes on to move_next.
		GameManager.Instance.count = -1;
		GameManager.Instance.flag = true;
		GameManager.Instance.flag1 = false;
		iTween.MoveTo (GameObject.Find("m2"), iTween.Hash("x", -0.17, "y", 2.35f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));
		// With pingPong looping, the thread keeps scaling between its current size and 1.2 until
		// another tween replaces this one.
		iTween.ScaleTo (GameObject.Find ("thread"), iTween.Hash ("x", 1.2f, "y", 1.2f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		// There is one slot per cloth, and -1 means nothing is recorded yet; end_stitch writes
		// slot xt-1, and xt 4 also writes slot 2.
		GameManager.Instance.Btnclothes = new int[3];
		for (int i = 0; i < 3; i++) 
		{
			GameManager.Instance.Btnclothes [i] = -1;
		}
	}

	public void next()
	{
		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
		iTween.MoveTo (GameObject.Find ("next"), iTween.Hash ("y", 445f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));
		// SceneNumber is assigned before LoadScene, so the static already holds 8 when
		// LoadingScene starts.
		LoadingScene.SceneNumber=8;
		SceneManager.LoadScene ("LoadingScene");

	}

	/// <summary>
	/// Swaps the UI thread image for its sprite-renderer counterpart, shows dhaga, and slides the
	/// sidebar to x -5.61, the same place appear_panel uses; move_clothes brings it back to -3.91.
	/// </summary>
	public void thread_enter()
	{
		GameObject.Find("thread").GetComponent<Image>().enabled=false;
		GameObject.Find ("thread_im").GetComponent<SpriteRenderer> ().enabled = true;
		iTween.MoveTo (GameObject.Find("sidebar"), iTween.Hash("x", -5.61, "y", -0.07f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));
		GameObject.Find ("dhaga").GetComponent<SpriteRenderer> ().enabled = true;
	}


	 /// <summary>
	 /// Raises m2, slides the cloth chosen by xt to the centre, returns the sidebar, and swaps
	 /// btn_im back for the pulsing button image, waiting one second between steps for about three
	 /// seconds in all.
	 /// </summary>
	 IEnumerator move_clothes()
	{
		yield return new WaitForSeconds (1f);
		iTween.MoveTo (GameObject.Find("m2"), iTween.Hash("x", -0.35, "y", 3.64f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);
		if (GameManager.Instance.xt == 1) 
		{
			// Setting flag to true again lets the move_needle loop run on the next start_stitch,
			// because end_stitch cleared it.
			GameManager.Instance.flag = true;
			iTween.MoveTo (GameObject.Find("c6"), iTween.Hash("x", -0.1, "y", -0.07f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (1f);
			iTween.MoveTo(GameObject.Find("sidebar"), iTween.Hash("x", -3.91, "y", -0.07f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (1f);

			GameObject.Find ("btn_im").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("button").GetComponent<Image>().enabled=true;
			iTween.ScaleTo (GameObject.Find ("button"), iTween.Hash ("x", 1.2f, "y", 1.2f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		} 
		else if (GameManager.Instance.xt == 2) 
		{
			GameManager.Instance.flag = true;
			iTween.MoveTo (GameObject.Find("c1 (1)"), iTween.Hash("x", -0.09, "y", -0.23f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (1f);
			iTween.MoveTo(GameObject.Find("sidebar"), iTween.Hash("x", -3.91, "y", -0.07f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (1f);

			GameObject.Find ("btn_im").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("button").GetComponent<Image>().enabled=true;
			iTween.ScaleTo (GameObject.Find ("button"), iTween.Hash ("x", 1.2f, "y", 1.2f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		} 
		else if (GameManager.Instance.xt == 3) 
		{
			GameManager.Instance.flag = true;
			iTween.MoveTo (GameObject.Find("c3 (2)"), iTween.Hash("x", -0.09, "y", -0.36f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (1f);
			iTween.MoveTo(GameObject.Find("sidebar"), iTween.Hash("x", -3.91, "y", -0.07f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (1f);

			GameObject.Find ("btn_im").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("button").GetComponent<Image>().enabled=true;
			iTween.ScaleTo (GameObject.Find ("button"), iTween.Hash ("x", 1.2f, "y", 1.2f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		}
		else if (GameManager.Instance.xt == 4) 
		{
			GameManager.Instance.flag = true;
			// An xt of 4 moves the same object to the same place as xt 3.
			iTween.MoveTo (GameObject.Find("c3 (2)"), iTween.Hash("x", -0.09, "y", -0.36f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (1f);
			iTween.MoveTo(GameObject.Find("sidebar"), iTween.Hash("x", -3.91, "y", -0.07f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (1f);

			GameObject.Find ("btn_im").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("button").GetComponent<Image>().enabled=true;
			iTween.ScaleTo (GameObject.Find ("button"), iTween.Hash ("x", 1.2f, "y", 1.2f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		}
	}


	/// <summary>
	/// Hides the pulsing button image behind its static sprite, slides the sidebar out, and shows
	/// panel p1, which start_stitch hides again.
	/// </summary>
	public void appear_panel()
	{
		GameObject.Find ("button").GetComponent<Image>().enabled=false;
		GameObject.Find ("btn_im").GetComponent<SpriteRenderer> ().enabled = true;
		iTween.MoveTo(GameObject.Find("sidebar"), iTween.Hash("x", -5.61, "y", -0.07f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));
		p1.SetActive (true);
	}
	/// <summary>
	/// Timeline: four seconds of stitching, then the animator and sound stop and flag clears; m2
	/// rises, the cloth leaves to the right, and the buttons reset, with one second between steps
	/// (about eight seconds in all) before the next coroutine is chained.
	/// </summary>
	IEnumerator end_stitch()
	{
		yield return new WaitForSeconds (4f);
		(GameObject.Find ("m2").GetComponent<Animator> ()).enabled=false;
		GameObject.Find ("sewS").GetComponent<AudioSource> ().Stop ();
		// Clearing flag ends move_needle after its current 0.4 s stroke, so about ten strokes run
		// during the four-second wait.
		GameManager.Instance.flag = false;
		yield return new WaitForSeconds (1f);
		iTween.MoveTo (GameObject.Find("m2"), iTween.Hash("x", -0.35, "y", 3.64f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);
		if (GameManager.Instance.xt == 1) 
		{
			// Stores the matched sprite number for this cloth; for example, Choose_button(2) gives
			// count 3, so Btnclothes[0] becomes 3.
			GameManager.Instance.Btnclothes [0] = GameManager.Instance.count;
			// Parenting the three buttons to the cloth makes them travel with it in the tween
			// below.
			GameObject.Find ("btn1").transform.parent = GameObject.Find ("c6").transform;
			GameObject.Find ("btn2").transform.parent = GameObject.Find ("c6").transform;
			GameObject.Find ("btn3").transform.parent = GameObject.Find ("c6").transform;
			iTween.MoveTo (GameObject.Find("c6"), iTween.Hash("x", 7.33, "y", -0.47f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));
			GameManager.Instance.flag1 = false;
		} 
		else if (GameManager.Instance.xt == 2) 
		{
			GameManager.Instance.Btnclothes [1] = GameManager.Instance.count;
			GameObject.Find ("btn1").transform.parent = GameObject.Find ("c1 (1)").transform;
			GameObject.Find ("btn2").transform.parent = GameObject.Find ("c1 (1)").transform;
			GameObject.Find ("btn3").transform.parent = GameObject.Find ("c1 (1)").transform;
			iTween.MoveTo (GameObject.Find("c1 (1)"), iTween.Hash("x", 7.33, "y", -0.47f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));
			GameManager.Instance.flag1 = false;
		} 
		else if (GameManager.Instance.xt == 3) 
		{
			GameManager.Instance.Btnclothes [2] = GameManager.Instance.count;
			GameObject.Find ("btn1").transform.parent = GameObject.Find ("c3 (2)").transform;
			GameObject.Find ("btn2").transform.parent = GameObject.Find ("c3 (2)").transform;
			GameObject.Find ("btn3").transform.parent = GameObject.Find ("c3 (2)").transform;
			iTween.MoveTo (GameObject.Find("c3 (2)"), iTween.Hash("x", 7.33, "y", -0.47f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));
			GameManager.Instance.flag1 = false;
		}
		else if (GameManager.Instance.xt == 4) 
		{
			GameManager.Instance.Btnclothes [2] = GameManager.Instance.count;
			GameObject.Find ("btn1").transform.parent = GameObject.Find ("c3 (2)").transform;
			GameObject.Find ("btn2").transform.parent = GameObject.Find ("c3 (2)").transform;
			GameObject.Find ("btn3").transform.parent = GameObject.Find ("c3 (2)").transform;
			iTween.MoveTo (GameObject.Find("c3 (2)"), iTween.Hash("x", 7.33, "y", -0.47f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));
			GameManager.Instance.flag1 = false;
		}
		yield return new WaitForSeconds (1f);
		// Once the cloth has moved off, the buttons are hidden, put back under stitch, and tweened
		// to their stacked start positions, ready for the next Choose_button.
		GameObject.Find ("btn1").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("btn2").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("btn3").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("btn1").transform.parent = GameObject.Find ("stitch").transform;
		GameObject.Find ("btn2").transform.parent = GameObject.Find ("stitch").transform;
		GameObject.Find ("btn3").transform.parent = GameObject.Find ("stitch").transform;
		iTween.MoveTo (GameObject.Find("btn1"), iTween.Hash("x", -3.92, "y", 0.21f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (GameObject.Find("btn2"), iTween.Hash("x", -3.93, "y", -0.14f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (GameObject.Find("btn3"), iTween.Hash("x", -3.93, "y", -0.52f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);
		// Each xt branch above clears flag1, so for xt 1 to 4 this goes to move_next unless flag1
		// is set true again during the last wait.
		if (GameManager.Instance.flag1) 
		{
			StartCoroutine ("move_clothes");
		} 
		else 
		{
			StartCoroutine ("move_next");
		}

	}
	/// <summary>
	/// Drops next into view with a bounce after a 0.2 s pause and logs the three Btnclothes slots.
	/// </summary>
	IEnumerator move_next()
	{
		yield return new WaitForSeconds (0.2f);
		iTween.MoveTo (GameObject.Find("next"), iTween.Hash("y", -10f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.easeOutBounce));
		for (int i = 0; i < 3; i++) 
		{
			Debug.Log(GameManager.Instance.Btnclothes [i]);
		}
	}
	IEnumerator move_needle()
	{
		// Each call makes one needle stroke, down to local y -0.98 and back to -0.83 at 0.2 s per
		// leg, and starts itself again while flag is true.
		iTween.MoveTo (GameObject.Find ("needle"), iTween.Hash ("y", -0.98f, "islocal", true, "time", 0.2f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.2f);
		iTween.MoveTo (GameObject.Find ("needle"), iTween.Hash ("y", -0.83f, "islocal", true, "time", 0.2f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.2f);
		if (GameManager.Instance.flag) 
		{
			StartCoroutine ("move_needle");
		}
	}
	/// <summary>
	/// Sends the start control off to x -855 and hides p1, then identifies the chosen sprite from
	/// btn1 alone, since Choose_button gives all three buttons the same sprite.
	/// </summary>
	public void start_stitch()
	{
		iTween.MoveTo (GameObject.Find("start"), iTween.Hash("x", -855, "y", -241f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));
		p1.SetActive (false);
		Sprite s = GameObject.Find ("btn1").GetComponent<SpriteRenderer> ().sprite;
		for (int i = 0; i < 5; i++) 
		{
			// Compares sprite references against arr1 entries 0 to 4 and sets count to the index
			// plus one, so arr1[0] gives 1. If nothing matches, no animation, sound or coroutine
			// starts.
			if (s == arr1 [i])
			{
				GameManager.Instance.count = i + 1;
				GameObject.Find ("m2").GetComponent<Animator> ().enabled = true;
				GameObject.Find ("sewS").GetComponent<AudioSource> ().Play ();
				StartCoroutine ("move_needle");
				StartCoroutine ("end_stitch");
			}
		}
	}
	public void Choose_button(int btn)
	{
		// A btn value from 0 to 4 puts the matching arr1 sprite on all three buttons and makes
		// them visible; any other value changes no sprite but still moves m2 and brings start in.
		iTween.MoveTo (GameObject.Find("m2"), iTween.Hash("x", -0.23, "y", 2.39f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));
		switch(btn)
		{
		case 0:
			GameObject.Find ("btn1").GetComponent<SpriteRenderer> ().sprite = arr1 [0];
			GameObject.Find ("btn1").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("btn2").GetComponent<SpriteRenderer> ().sprite = arr1 [0];
			GameObject.Find ("btn2").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("btn3").GetComponent<SpriteRenderer> ().sprite = arr1 [0];
			GameObject.Find ("btn3").GetComponent<SpriteRenderer> ().enabled = true;

			break;
		case 1:
			GameObject.Find ("btn1").GetComponent<SpriteRenderer> ().sprite = arr1 [1];
			GameObject.Find ("btn1").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("btn2").GetComponent<SpriteRenderer> ().sprite = arr1 [1];
			GameObject.Find ("btn2").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("btn3").GetComponent<SpriteRenderer> ().sprite = arr1 [1];
			GameObject.Find ("btn3").GetComponent<SpriteRenderer> ().enabled = true;

			break;
		case 2:
			GameObject.Find ("btn1").GetComponent<SpriteRenderer> ().sprite = arr1 [2];
			GameObject.Find ("btn1").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("btn2").GetComponent<SpriteRenderer> ().sprite = arr1 [2];
			GameObject.Find ("btn2").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("btn3").GetComponent<SpriteRenderer> ().sprite = arr1 [2];
			GameObject.Find ("btn3").GetComponent<SpriteRenderer> ().enabled = true;

			break;
		case 3:
			GameObject.Find ("btn1").GetComponent<SpriteRenderer> ().sprite = arr1 [3];
			GameObject.Find ("btn1").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("btn2").GetComponent<SpriteRenderer> ().sprite = arr1 [3];
			GameObject.Find ("btn2").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("btn3").GetComponent<SpriteRenderer> ().sprite = arr1 [3];
			GameObject.Find ("btn3").GetComponent<SpriteRenderer> ().enabled = true;

			break;
		case 4:
			GameObject.Find ("btn1").GetComponent<SpriteRenderer> ().sprite = arr1 [4];
			GameObject.Find ("btn1").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("btn2").GetComponent<SpriteRenderer> ().sprite = arr1 [4];
			GameObject.Find ("btn2").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("btn3").GetComponent<SpriteRenderer> ().sprite = arr1 [4];
			GameObject.Find ("btn3").GetComponent<SpriteRenderer> ().enabled = true;

			break;

		}
		// Bounces start into view at local (-193, -249); start_stitch later moves it away again.
		iTween.MoveTo(GameObject.Find("start"), iTween.Hash("x", -193, "y", -249f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.easeOutBounce));
	}

	void Update () 
	{
	
	}
}
