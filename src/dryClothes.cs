/*
 * Runs a four-machine scene driven by UI button handlers and coroutines. Shared state lives on
 * GameManager.Instance: door-routing flags, four countdown values with their running switches,
 * tagged-object counts and rectno. Door handlers use flag to choose one of two paths. When flag is
 * true, tagged objects get a Drag with machine-side target points. When it is false, the targets
 * are lower, bucket-side points. Each on_machine* handler starts a countdown that Update
 * decrements, plus an arm coroutine that polls that countdown and re-enables a door button when it
 * runs out. backto1 and next_machine3 slide "bg" between two local x positions, -3.13 and 6.47,
 * and swap which pair of Text labels is visible.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class dryClothes : MonoBehaviour {

	/// <summary>
	/// Power-button objects, one per machine, in the order on_machine, on_machine2, on_machine3,
	/// on_machine4 hide them. The close_door2, plug_wire3 and close_door4 handlers and plug_wire
	/// pulse them with iTween and enable their Button.
	/// </summary>
	public GameObject btn1,btn2,btn3,btn4;
	/// <summary>
	/// Inspector references that Update deactivates when the i_timer3 countdown ends, instead of
	/// looking them up by name.
	/// </summary>
	public GameObject bubble1,water1a;
	/// <summary>
	/// Start activates the first eight entries of exactly one of these arrays, chosen by
	/// GameManager.Instance.xt. The chosen array must hold at least eight elements.
	/// </summary>
	public GameObject[] arr1,arr2,arr3,arr4;
	/// <summary>
	/// Countdown labels: tm shows i_timer, tm2 shows i_timer3, tm3 shows i_timer2 and tm4 shows
	/// i_timer4, as wired in Update.
	/// </summary>
	public Text tm;
	public Text tm2,tm3,tm4;
	// Use this for initialization
	void Start () {
		// Forces a 3:2 aspect on the main camera regardless of screen shape.
		Camera.main.aspect = 1.5f;

		GameManager.Instance.ctr = 1;
		GameManager.Instance.rectno = 2;

		// Each countdown starts at 10 seconds. Update and the ArmAnim* coroutines both read these
		// values, so changing them changes wash length and arm-cycle count together.
		GameManager.Instance.i_timer = 10;
		GameManager.Instance.i_timer2 = 10;
		GameManager.Instance.i_timer3 = 10;
		GameManager.Instance.i_timer4 = 10;

		// Both routing flags start true, so the first door opened on each machine takes the
		// putInMachine* path.
		GameManager.Instance.flag = true;
		GameManager.Instance.flag1 = true;

		// Initial label text has no leading zero before the number: 10 gives "00 : 10". Update
		// later uses the "00 : 0" prefix, so 9.4 shows as "00 : 09".
		tm.text = "00 : " + (int)(GameManager.Instance.i_timer) +"" ;
		tm2.text = "00 : " +  (int)(GameManager.Instance.i_timer2) +"" ;
		tm3.text = "00 : " +  (int)(GameManager.Instance.i_timer3) +"" ;
		tm4.text = "00 : " +  (int)(GameManager.Instance.i_timer4) +"" ;

		// A true i_time* value means the matching countdown is paused. The on_machine* handlers
		// clear it to start the timer in Update.
		GameManager.Instance.i_time = true;
		GameManager.Instance.i_time2=true;
		GameManager.Instance.i_time3=true;
		GameManager.Instance.i_time4=true;

		// Only xt values 1 to 4 activate anything; any other value leaves all four arrays as they
		// were.
		if (GameManager.Instance.xt == 1) {
			for (int j = 0; j < 8; j++) {
				arr1[j].SetActive (true);
			}
		} else if (GameManager.Instance.xt == 2) {
			for (int j = 0; j < 8; j++) {
				arr2[j].SetActive (true);
			}
		}
		else if (GameManager.Instance.xt == 3) {
			for (int j = 0; j < 8; j++) {
				arr3[j].SetActive (true);
			}
		}
		else if (GameManager.Instance.xt == 4) {
			for (int j = 0; j < 8; j++) {
				arr4[j].SetActive (true);
			}
		}


		// Started by name, so the coroutine method must keep exactly this name.
		StartCoroutine ("OpenDoor");

	}

	IEnumerator OpenDoor()
	{
		// Slides "bas1" to a local point over 2 seconds with a linear ease.
		iTween.MoveTo(GameObject.Find("bas1"),iTween.Hash("x",-3.91f,"y",-2.4f,"islocal",true,"time",2.0f,"easetype",iTween.EaseType.linear));

		// Waits slightly longer than the 2-second tween so the sound starts after "bas1" has
		// arrived.
		yield return new WaitForSeconds (2.1f);

		GameObject.Find ("openS").GetComponent<AudioSource> ().Play ();

	}

	/// <summary>
	/// Sets the static scene index before loading, so LoadingScene can read 5 when it starts.
	/// </summary>
	public void next_scene()
	{
		LoadingScene.SceneNumber = 5;
		SceneManager.LoadScene ("LoadingScene");
	}

	/// <summary>
	/// Handles machine one's door. Both the door's Image and Button are turned off so it cannot be
	/// pressed twice. Its sprites swap to the open state, and flag picks the next step. ArmAnim
	/// re-enables the Button when the countdown ends.
	/// </summary>
	public void open_door()
	{
		GameObject.Find ("door1").GetComponent<Image> ().enabled = false;
		GameObject.Find ("door1").GetComponent<Button> ().enabled=false;

		GameObject.Find ("close_door").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("open_door").GetComponent<SpriteRenderer> ().enabled = true;

		// True means load items tagged "largeClothes" toward the machine. False means send the
		// same tag toward the bucket points in BackToBucket1.
		if (GameManager.Instance.flag) {
			GameObject.Find ("openDoor1").GetComponent<Image> ().enabled = true;
			StartCoroutine ("putInMachine");
		}
		else
		{
			StartCoroutine ("BackToBucket1");
		}
	}

	/// <summary>
	/// Same pattern as open_door for machine two, which uses the "whiteCh" tag. ArmAnim3 re-enables
	/// "door2"'s Button after the i_timer3 countdown.
	/// </summary>
	public void open_door2()
	{
		GameObject.Find ("door2").GetComponent<Image> ().enabled = false;
		GameObject.Find ("door2").GetComponent<Button> ().enabled=false;

		GameObject.Find ("close_door1").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("open_door1").GetComponent<SpriteRenderer> ().enabled = true;

		if (GameManager.Instance.flag) {
			GameObject.Find ("openDoor2").GetComponent<Image> ().enabled = true;
			StartCoroutine ("putInMachine2");
		}
		else
		{
			StartCoroutine ("BackToBucket3");
		}
	}


	/// <summary>
	/// Same pattern for machine four with the "Sticker" tag. ArmAnim4 re-enables "door4"'s Button
	/// after i_timer4 runs out.
	/// </summary>
	public void open_door4()
	{
		GameObject.Find ("door4").GetComponent<Image> ().enabled = false;
		GameObject.Find ("door4").GetComponent<Button> ().enabled=false;

		GameObject.Find ("close_door3").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("open_door3").GetComponent<SpriteRenderer> ().enabled = true;

		if (GameManager.Instance.flag) {
			GameObject.Find ("openDoor4").GetComponent<Image> ().enabled = true;
			StartCoroutine ("putInMachine4");
		}
		else
		{
			StartCoroutine ("BackToBucket4");
		}
	}

	/// <summary>
	/// Closes machine one's door and makes "w1" clickable with an endless ping-pong scale pulse.
	/// Clicking it leads to plug_wire.
	/// </summary>
	public void close_door()
	{
		GameObject.Find ("openDoor1").GetComponent<Image> ().enabled = false;
		GameObject.Find ("open_door").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("close_door").GetComponent<SpriteRenderer> ().enabled = true;

		GameObject.Find ("w1").GetComponent<Button> ().enabled=true;
		iTween.ScaleTo(GameObject.Find ("w1"),iTween.Hash("x",1f,"y",1.2f,"time",1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
	
	}

	/// <summary>
	/// Closes machine two's door and turns on btn2 with a pulse, which leads to on_machine2.
	/// </summary>
	public void close_door2()
	{
		GameObject.Find ("openDoor2").GetComponent<Image> ().enabled = false;
		GameObject.Find ("open_door1").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("close_door1").GetComponent<SpriteRenderer> ().enabled = true;


		btn2.GetComponent<Image> ().enabled = true;
		iTween.ScaleTo(btn2,iTween.Hash("x",1.4f,"y",1.4f,"time",1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));

		btn2.GetComponent<Button> ().enabled = true;
	}

	/// <summary>
	/// Closes machine three's door and arms the "w3" wire button, which leads to plug_wire3.
	/// </summary>
	public void close_door3()
	{
		GameObject.Find ("openDoor3").GetComponent<Image> ().enabled = false;
		GameObject.Find ("open_door2").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("close_door2").GetComponent<SpriteRenderer> ().enabled = true;

		GameObject.Find ("w3").GetComponent<Button> ().enabled=true;
		iTween.ScaleTo(GameObject.Find ("w3"),iTween.Hash("x",1f,"y",1.2f,"time",1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
	
	}
	/// <summary>
	/// Closes machine four's door and turns on btn4, which leads to on_machine4.
	/// </summary>
	public void close_door4()
	{
		GameObject.Find ("openDoor4").GetComponent<Image> ().enabled = false;
		GameObject.Find ("open_door3").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("close_door3").GetComponent<SpriteRenderer> ().enabled = true;


		btn4.GetComponent<Image> ().enabled = true;
		iTween.ScaleTo(btn4,iTween.Hash("x",1.4f,"y",1.4f,"time",1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));

		btn4.GetComponent<Button> ().enabled = true;
	}

	/// <summary>
	/// Shows the plugged-wire sprite for machine one and enables btn1, the step before on_machine.
	/// </summary>
	public void plug_wire()
	{
		GameObject.Find ("w1").GetComponent<Image> ().enabled = false;
		GameObject.Find ("plug_wire").GetComponent<SpriteRenderer> ().enabled = true;
		iTween.ScaleTo(btn1,iTween.Hash("x",1.4f,"y",1.4f,"time",1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));

		btn1.GetComponent<Button> ().enabled = true;
	}

	/// <summary>
	/// Plugs machine two and brings its basket "bas3" in. It also shows the "door2" image so
	/// open_door2 can be pressed next.
	/// </summary>
	public void plug_wire2()
	{
		GameObject.Find ("w2").GetComponent<Image> ().enabled = false;
		GameObject.Find ("plug_wire1").GetComponent<SpriteRenderer> ().enabled = true;
		iTween.MoveTo(GameObject.Find("bas3"),iTween.Hash("x",-3.91f,"y",-2.4f,"islocal",true,"time",2.0f,"easetype",iTween.EaseType.linear));

		GameObject.Find ("door2").GetComponent<Image> ().enabled = true;

		GameObject.Find ("openS").GetComponent<AudioSource> ().Play ();
	}

	public void plug_wire3()
	{
		GameObject.Find ("w3").GetComponent<Image> ().enabled = false;
		GameObject.Find ("plug_wire2").GetComponent<SpriteRenderer> ().enabled = true;


		btn3.GetComponent<Image> ().enabled = true;
		iTween.ScaleTo(btn3,iTween.Hash("x",1.4f,"y",1.4f,"time",1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));

		btn3.GetComponent<Button> ().enabled = true;
	}

	/// <summary>
	/// Plugs machine four, shows the "door4" image and moves "bas4" to its local point in 1 second.
	/// </summary>
	public void plug_wire4()
	{
		GameObject.Find ("w4").GetComponent<Image> ().enabled = false;
		GameObject.Find ("plug_wire3").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("door4").GetComponent<Image> ().enabled = true;

		iTween.MoveTo(GameObject.Find("bas4"),iTween.Hash("x",5.57f,"y",-2.22f,"islocal",true,"time",1f,"easetype",iTween.EaseType.linear));

		GameObject.Find ("openS").GetComponent<AudioSource> ().Play ();
	}

	/// <summary>
	/// Adds a Drag to every object tagged "largeClothes" and records how many there are. It then
	/// reveals the "w1" wire image after a second.
	/// </summary>
	IEnumerator putInMachine()
	{
		GameObject[] ar = GameObject.FindGameObjectsWithTag ("largeClothes");
		// The count is stored on the shared manager. BackToBucket1 overwrites the same field for
		// the same tag.
		GameManager.Instance.length = ar.Length;

		// Targets alternate by array index. For three objects, indices 0 and 2 get (-2.47,-0.89)
		// and index 1 gets (-2.11,-0.92). Which object lands where follows the order
		// FindGameObjectsWithTag returns.
		for (int i = 0; i < ar.Length; i++)
		{
			ar[i].AddComponent<Drag>();
			if (i % 2 == 0)
			{
				ar[i].GetComponent<Drag>().pos = new Vector3(-2.47f,-0.89f,0);
			} else
			{
				ar[i].GetComponent<Drag>().pos = new Vector3(-2.11f,-0.92f,0);
			}
			// The ping-pong pulse never ends on its own, so each tagged object keeps pulsing until
			// its tween is stopped.
			iTween.ScaleTo(ar[i], iTween.Hash("x", 0.6f,"y",0.6f,"time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		}

		yield return new WaitForSeconds (1f);

		// Hides the loose-wire sprite and shows the "w1" image. close_door later enables its
		// Button.
		GameObject.Find("wire").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("w1").GetComponent<Image> ().enabled = true;




	}

	/// <summary>
	/// Machine two's loading step for "whiteCh" objects. Unlike putInMachine, nothing follows the
	/// one-second wait.
	/// </summary>
	IEnumerator putInMachine2()
	{
		GameObject[] m2 = GameObject.FindGameObjectsWithTag ("whiteCh");
		// Shares len3 with BackToBucket3, so whichever ran last sets the value.
		GameManager.Instance.len3 = m2.Length;

		for (int i = 0; i < m2.Length; i++)
		{
			m2[i].AddComponent<Drag>();
			if (i % 2 == 0)
			{
				m2[i].GetComponent<Drag>().pos = new Vector3(2.54f,-0.74f,0);
			} else
			{
				m2[i].GetComponent<Drag>().pos = new Vector3(2.9f,-0.74f,0);
			}
			iTween.ScaleTo(m2[i], iTween.Hash("x", 0.6f,"y",0.6f,"time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		}

		yield return new WaitForSeconds (1f);


	}

	/// <summary>
	/// Machine four's loading step for "Sticker" objects, writing len4. The alternating targets
	/// work as in putInMachine.
	/// </summary>
	IEnumerator putInMachine4()
	{
		GameObject[] m4 = GameObject.FindGameObjectsWithTag ("Sticker");
		GameManager.Instance.len4 = m4.Length;

		for (int i = 0; i < m4.Length; i++)
		{
			m4[i].AddComponent<Drag>();
			if (i % 2 == 0)
			{
				m4[i].GetComponent<Drag>().pos = new Vector3(2.46f,-0.76f,0);
			} else
			{
				m4[i].GetComponent<Drag>().pos = new Vector3(2.9f,-0.75f,0);
			}
			iTween.ScaleTo(m4[i], iTween.Hash("x", 0.6f,"y",0.6f,"time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		}

		yield return new WaitForSeconds (1f);


	}
	/// <summary>
	/// Return path for "largeClothes" when flag is false. Objects get a Drag with targets near the
	/// bucket and a smaller 0.3 pulse instead of 0.6.
	/// </summary>
	IEnumerator BackToBucket1()
	{
		GameObject[] b1 = GameObject.FindGameObjectsWithTag ("largeClothes");
		GameManager.Instance.length = b1.Length;

		for (int i = 0; i < b1.Length; i++)
		{
			b1[i].AddComponent<Drag>();
			if (i % 2 == 0)
			{
				b1[i].GetComponent<Drag>().pos = new Vector3(0.65f,-2.23f,0);
			} else
			{
				b1[i].GetComponent<Drag>().pos = new Vector3(1.21f,-2.29f,0);
			}
			iTween.ScaleTo(b1[i], iTween.Hash("x", 0.3f,"y",0.3f,"time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		}

		// Logs the current rectno value, which Start sets to 2 and on_machine3/on_machine4 set to
		// 3.
		Debug.Log("Going to Drag:"+GameManager.Instance.rectno);

		yield return new WaitForSeconds (1f);

	}

	/// <summary>
	/// Return path for "smallClothes", reached from open_door3 when flag is false. It writes len2.
	/// </summary>
	IEnumerator BackToBucket2()
	{
		GameObject[] b2 = GameObject.FindGameObjectsWithTag ("smallClothes");
		GameManager.Instance.len2 = b2.Length;

		for (int i = 0; i < b2.Length; i++)
		{
			b2[i].AddComponent<Drag>();
			if (i % 2 == 0)
			{
				b2[i].GetComponent<Drag>().pos = new Vector3(-4.06f,-2.23f,0);
			} else
			{
				b2[i].GetComponent<Drag>().pos = new Vector3(-3.32f,-2.31f,0);
			}
			iTween.ScaleTo(b2[i], iTween.Hash("x", 0.3f,"y",0.3f,"time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		}

		yield return new WaitForSeconds (1f);
	}

	/// <summary>
	/// Return path for "whiteCh", reached from open_door2. It uses the same two targets as
	/// BackToBucket1.
	/// </summary>
	IEnumerator BackToBucket3()
	{
		GameObject[] b3 = GameObject.FindGameObjectsWithTag ("whiteCh");
		GameManager.Instance.len3 = b3.Length;

		for (int i = 0; i < b3.Length; i++)
		{
			b3[i].AddComponent<Drag>();
			if (i % 2 == 0)
			{
				b3[i].GetComponent<Drag>().pos = new Vector3(0.65f,-2.23f,0);
			} else
			{
				b3[i].GetComponent<Drag>().pos = new Vector3(1.21f,-2.29f,0);
			}
			iTween.ScaleTo(b3[i], iTween.Hash("x", 0.3f,"y",0.3f,"time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		}

		yield return new WaitForSeconds (1f);
	}

	/// <summary>
	/// Return path for "Sticker", reached from open_door4. Its targets differ from the other bucket
	/// routines.
	/// </summary>
	IEnumerator BackToBucket4()
	{
		GameObject[] b4 = GameObject.FindGameObjectsWithTag ("Sticker");
		GameManager.Instance.len4 = b4.Length;

		for (int i = 0; i < b4.Length; i++)
		{
			b4[i].AddComponent<Drag>();
			if (i % 2 == 0)
			{
				b4[i].GetComponent<Drag>().pos = new Vector3(0.93f,-2.23f,0);
			} else
			{
				b4[i].GetComponent<Drag>().pos = new Vector3(0.37f,-2.12f,0);
			}
			iTween.ScaleTo(b4[i], iTween.Hash("x", 0.3f,"y",0.3f,"time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		}

		yield return new WaitForSeconds (1f);
	}

	/// <summary>
	/// Started by on_machine and on_machine2. After 2 seconds it slides "bg" to x -3.13 and swaps
	/// Text/Text2 for Text3/Text4 after another 1.5 seconds. flag1 then decides what appears next.
	/// </summary>
	IEnumerator next_machine3()
	{

		yield return new WaitForSeconds (2f);

		iTween.MoveTo(GameObject.Find("bg"),iTween.Hash("x",-3.13f,"y",-0.03f,"islocal",true,"time",1f,"easetype",iTween.EaseType.linear));


		GameObject.Find ("Text").GetComponent<Text> ().enabled = false;
		GameObject.Find ("Text2").GetComponent<Text> ().enabled = false;

		yield return new WaitForSeconds (1.5f);
		GameObject.Find ("Text3").GetComponent<Text> ().enabled = true;
		GameObject.Find ("Text4").GetComponent<Text> ().enabled = true;

		// If flag1 is true, "door3" and btn3's image appear and "bas2" slides in, with the door
		// sound after it lands. If false, the "w4" wire button is armed for plug_wire4.
		if (GameManager.Instance.flag1) {
			GameObject.Find ("door3").GetComponent<Image> ().enabled = true;

			btn3.GetComponent<Image> ().enabled = true;
			iTween.MoveTo (GameObject.Find ("bas2"), iTween.Hash ("x", 1.08f, "y", -2.38f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));

			yield return new WaitForSeconds (1f);
			GameObject.Find ("openS").GetComponent<AudioSource> ().Play ();
		} else {
					
			GameObject.Find ("wire3").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("w4").GetComponent<Image> ().enabled = true;



			GameObject.Find ("w4").GetComponent<Button> ().enabled=true;
			iTween.ScaleTo(GameObject.Find ("w4"),iTween.Hash("x",1f,"y",1.2f,"time",1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		}
	}

	/// <summary>
	/// Machine three's door handler. flag routes "smallClothes" either into the machine
	/// (putInMachine3) or toward the bucket (BackToBucket2).
	/// </summary>
	public void open_door3()
	{
		GameObject.Find ("door3").GetComponent<Image> ().enabled = false;
		GameObject.Find ("door3").GetComponent<Button> ().enabled = false;

		GameObject.Find ("close_door2").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("open_door2").GetComponent<SpriteRenderer> ().enabled = true;
		Debug.Log ("In open 3");
		Debug.Log ("flag:"+ GameManager.Instance.flag);

		if (GameManager.Instance.flag) {

			GameObject.Find ("openDoor3").GetComponent<Image> ().enabled = true;
			StartCoroutine ("putInMachine3");
		} else {
			StartCoroutine ("BackToBucket2");
		}

	}

	/// <summary>
	/// Loads "smallClothes" using the same two targets as putInMachine, writes len2, and after a
	/// second shows the "w3" wire image.
	/// </summary>
	IEnumerator putInMachine3()
	{
		GameObject[] ar2 = GameObject.FindGameObjectsWithTag ("smallClothes");
		GameManager.Instance.len2 = ar2.Length;

		for (int i = 0; i < ar2.Length; i++)
		{
			ar2[i].AddComponent<Drag>();
			if (i % 2 == 0)
			{
				ar2[i].GetComponent<Drag>().pos = new Vector3(-2.47f,-0.89f,0);
			} else
			{
				ar2[i].GetComponent<Drag>().pos = new Vector3(-2.11f,-0.92f,0);
			}
			iTween.ScaleTo(ar2[i], iTween.Hash("x", 0.6f,"y",0.6f,"time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		}

		yield return new WaitForSeconds (1f);

		GameObject.Find("wire2").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("w3").GetComponent<Image> ().enabled = true;

	}



	/// <summary>
	/// Starts machine one: hides btn1, enables the "legs" Animator, grows and spins "bubbles",
	/// grows "water1p" and plays the machine sound.
	/// </summary>
	public void on_machine()
	{


		btn1.GetComponent<Image> ().enabled = false;
		GameObject.Find ("legs").GetComponent<Animator> ().enabled = true;
		iTween.ScaleTo(GameObject.Find ("bubbles"),iTween.Hash("x",0.6f,"y",0.6f,"time",1f,"easetype",iTween.EaseType.linear));
		iTween.RotateBy(GameObject.Find ("bubbles"),iTween.Hash("z",-45f,"speed",200f,"looptype",iTween.LoopType.loop,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo(GameObject.Find("water1p"),iTween.Hash("x",1f,"y",1f,"time",1f,"easetype",iTween.EaseType.linear));

		GameObject.Find ("mS").GetComponent<AudioSource> ().Play ();
		// Clearing i_time is what makes Update start decrementing i_timer. ArmAnim polls the same
		// value.
		GameManager.Instance.i_time = false;


		StartCoroutine ("ArmAnim");
		StartCoroutine ("next_machine3");
	}

	/// <summary>
	/// Starts machine two. Its countdown is i_timer3 (label tm2) and its arm coroutine is ArmAnim3.
	/// It also reuses next_machine3 for the follow-up.
	/// </summary>
	public void on_machine2()
	{

		btn2.GetComponent<Image> ().enabled = false;
		GameObject.Find ("legs2").GetComponent<Animator> ().enabled = true;
		iTween.ScaleTo(GameObject.Find ("bubbles1"),iTween.Hash("x",0.6f,"y",0.6f,"time",1f,"easetype",iTween.EaseType.linear));
		iTween.RotateBy(GameObject.Find ("bubbles1"),iTween.Hash("z",-45f,"speed",200f,"looptype",iTween.LoopType.loop,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo(GameObject.Find("water2ap"),iTween.Hash("x",1.5f,"y",1f,"time",1f,"easetype",iTween.EaseType.linear));
		GameManager.Instance.i_time3 = false;

		GameObject.Find ("mS").GetComponent<AudioSource> ().Play ();

		StartCoroutine ("ArmAnim3");
		StartCoroutine ("next_machine3");
	}

	/// <summary>
	/// Starts machine three. It sets rectno to 3 and runs the i_timer2 countdown (label tm3) with
	/// ArmAnim2. backto1 then returns the view.
	/// </summary>
	public void on_machine3()
	{
		GameManager.Instance.rectno = 3;
		btn3.GetComponent<Image> ().enabled = false;
		GameObject.Find ("legs3").GetComponent<Animator> ().enabled = true;
		iTween.ScaleTo(GameObject.Find ("bubbles2"),iTween.Hash("x",0.6f,"y",0.6f,"time",1f,"easetype",iTween.EaseType.linear));
		iTween.RotateBy(GameObject.Find ("bubbles2"),iTween.Hash("z",-45f,"speed",200f,"looptype",iTween.LoopType.loop,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo(GameObject.Find("water2p"),iTween.Hash("x",1.5f,"y",1f,"time",1f,"easetype",iTween.EaseType.linear));
		GameManager.Instance.i_time2 = false;
		GameObject.Find ("mS").GetComponent<AudioSource> ().Play ();
		StartCoroutine ("ArmAnim2");
		StartCoroutine ("backto1");

	}

	/// <summary>
	/// Starts machine four on i_timer4 with ArmAnim4. Like on_machine3, it sets rectno to 3 and
	/// finishes through backto1.
	/// </summary>
	public void on_machine4()
	{
		GameManager.Instance.rectno = 3;
		btn4.GetComponent<Image> ().enabled = false;
		GameObject.Find ("legs4").GetComponent<Animator> ().enabled = true;
		iTween.ScaleTo(GameObject.Find ("bubbles3"),iTween.Hash("x",0.6f,"y",0.6f,"time",1f,"easetype",iTween.EaseType.linear));
		iTween.RotateBy(GameObject.Find ("bubbles3"),iTween.Hash("z",-45f,"speed",200f,"looptype",iTween.LoopType.loop,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo(GameObject.Find("water3p"),iTween.Hash("x",1f,"y",1f,"time",1f,"easetype",iTween.EaseType.linear));
		GameManager.Instance.i_time4 = false;

		GameObject.Find ("mS").GetComponent<AudioSource> ().Play ();
		StartCoroutine ("ArmAnim4");
		StartCoroutine ("backto1");
	}

	/// <summary>
	/// Clears flag at once, so any door opened after this takes the BackToBucket* path. After 2
	/// seconds it slides "bg" to x 6.47 and restores Text/Text2. flag1 then chooses whether "door1"
	/// or "door2" reappears.
	/// </summary>
	IEnumerator backto1()
	{
		GameManager.Instance.flag = false;
		yield return new WaitForSeconds (2f);

		iTween.MoveTo(GameObject.Find("bg"),iTween.Hash("x",6.47f,"y",-0.03f,"islocal",true,"time",1f,"easetype",iTween.EaseType.linear));
		GameObject.Find ("Text3").GetComponent<Text> ().enabled = false;
		GameObject.Find ("Text4").GetComponent<Text> ().enabled = false;

		yield return new WaitForSeconds (1.5f);
		GameObject.Find ("Text").GetComponent<Text> ().enabled = true;
		GameObject.Find ("Text2").GetComponent<Text> ().enabled = true;

		if (GameManager.Instance.flag1) {
			GameObject.Find ("door1").GetComponent<Image> ().enabled = true;
		} else {
			GameObject.Find ("door2").GetComponent<Image> ().enabled = true;
		}


	}


	/// <summary>
	/// One wave of machine one's arms: after 0.2 seconds, Arms1 rotates to -30 and Arms2 to +30,
	/// and after another 0.2 seconds both return to 0.
	/// </summary>
	IEnumerator ArmAnim()
	{
		yield return new WaitForSeconds (0.2f);
		iTween.RotateTo(GameObject.Find("Arms1"),iTween.Hash("z",-30f,"time",0.2f,"delay",0.1f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("Arms2"),iTween.Hash("z",30f,"time",0.2f,"delay",0.1f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (0.2f);
		iTween.RotateTo(GameObject.Find("Arms1"),iTween.Hash("z",0f,"time",0.2f,"delay",0.1f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("Arms2"),iTween.Hash("z",0f,"time",0.2f,"delay",0.1f,"easetype",iTween.EaseType.linear));
		// Restarts itself about every 0.4 seconds while i_timer is above 1. Starting from 10 that
		// is roughly 22 waves. After the last one it drains "water1p" and re-enables "door1"'s
		// Button so open_door can run.
		if (GameManager.Instance.i_timer > 1) {
			StartCoroutine ("ArmAnim");
		} else {
			iTween.RotateTo (GameObject.Find ("Arms1"), iTween.Hash ("z", 0f, "time", 0.2f, "delay", 0.1f, "easetype", iTween.EaseType.linear));
			iTween.RotateTo (GameObject.Find ("Arms2"), iTween.Hash ("z", 0f, "time", 0.2f, "delay", 0.1f, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo (GameObject.Find ("water1p"), iTween.Hash ("x", 0f, "y", 0f, "time", 1f, "easetype", iTween.EaseType.linear));
			GameObject.Find ("door1").GetComponent<Button> ().enabled = true;
		}

	}

	/// <summary>
	/// Arm loop for "Arms1b"/"Arms2b", bound to i_timer2. When that countdown ends it drains
	/// "water2p" and re-enables "door3".
	/// </summary>
	IEnumerator ArmAnim2()
	{
		yield return new WaitForSeconds (0.2f);
		iTween.RotateTo(GameObject.Find("Arms1b"),iTween.Hash("z",-30f,"time",0.2f,"delay",0.1f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("Arms2b"),iTween.Hash("z",30f,"time",0.2f,"delay",0.1f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (0.2f);
		iTween.RotateTo(GameObject.Find("Arms1b"),iTween.Hash("z",0f,"time",0.2f,"delay",0.1f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("Arms2b"),iTween.Hash("z",0f,"time",0.2f,"delay",0.1f,"easetype",iTween.EaseType.linear));
		if (GameManager.Instance.i_timer2 > 1) {
			StartCoroutine ("ArmAnim2");
		} else {
			iTween.RotateTo (GameObject.Find ("Arms1b"), iTween.Hash ("z", 0f, "time", 0.2f, "delay", 0.1f, "easetype", iTween.EaseType.linear));
			iTween.RotateTo (GameObject.Find ("Arms2b"), iTween.Hash ("z", 0f, "time", 0.2f, "delay", 0.1f, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo (GameObject.Find ("water2p"), iTween.Hash ("x", 0f, "y", 0f, "time", 1f, "easetype", iTween.EaseType.linear));
			GameObject.Find ("door3").GetComponent<Button> ().enabled = true;
		}

	}

	/// <summary>
	/// Arm loop for "Arms1a"/"Arms2a", bound to i_timer3. When that countdown ends it drains
	/// "water2ap" and re-enables "door2".
	/// </summary>
	IEnumerator ArmAnim3()
	{
		yield return new WaitForSeconds (0.2f);
		iTween.RotateTo(GameObject.Find("Arms1a"),iTween.Hash("z",-30f,"time",0.2f,"delay",0.1f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("Arms2a"),iTween.Hash("z",30f,"time",0.2f,"delay",0.1f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (0.2f);
		iTween.RotateTo(GameObject.Find("Arms1a"),iTween.Hash("z",0f,"time",0.2f,"delay",0.1f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("Arms2a"),iTween.Hash("z",0f,"time",0.2f,"delay",0.1f,"easetype",iTween.EaseType.linear));
		if (GameManager.Instance.i_timer3 > 1) {
			StartCoroutine ("ArmAnim3");
		} else {
			iTween.RotateTo (GameObject.Find ("Arms1a"), iTween.Hash ("z", 0f, "time", 0.2f, "delay", 0.1f, "easetype", iTween.EaseType.linear));
			iTween.RotateTo (GameObject.Find ("Arms2a"), iTween.Hash ("z", 0f, "time", 0.2f, "delay", 0.1f, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo (GameObject.Find ("water2ap"), iTween.Hash ("x", 0f, "y", 0f, "time", 1f, "easetype", iTween.EaseType.linear));
			GameObject.Find ("door2").GetComponent<Button> ().enabled = true;
		}

	}

	/// <summary>
	/// Arm loop for "Arms1c"/"Arms2c", bound to i_timer4. When that countdown ends it drains
	/// "water3p" and re-enables "door4".
	/// </summary>
	IEnumerator ArmAnim4()
	{
		yield return new WaitForSeconds (0.2f);
		iTween.RotateTo(GameObject.Find("Arms1c"),iTween.Hash("z",-30f,"time",0.2f,"delay",0.1f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("Arms2c"),iTween.Hash("z",30f,"time",0.2f,"delay",0.1f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (0.2f);
		iTween.RotateTo(GameObject.Find("Arms1c"),iTween.Hash("z",0f,"time",0.2f,"delay",0.1f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("Arms2c"),iTween.Hash("z",0f,"time",0.2f,"delay",0.1f,"easetype",iTween.EaseType.linear));
		if (GameManager.Instance.i_timer4 > 1) {
			StartCoroutine ("ArmAnim4");
		} else {
			iTween.RotateTo (GameObject.Find ("Arms1c"), iTween.Hash ("z", 0f, "time", 0.2f, "delay", 0.1f, "easetype", iTween.EaseType.linear));
			iTween.RotateTo (GameObject.Find ("Arms2c"), iTween.Hash ("z", 0f, "time", 0.2f, "delay", 0.1f, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo (GameObject.Find ("water3p"), iTween.Hash ("x", 0f, "y", 0f, "time", 1f, "easetype", iTween.EaseType.linear));
			GameObject.Find ("door4").GetComponent<Button> ().enabled = true;
		}
	}

	/// <summary>
	/// Closes machine one's door sprite and, after 2 seconds, moves "bas1" to x 11.13. It then
	/// slides "bg" to x -3.13 and shows Text3/Text4 and the "door3" image.
	/// </summary>
	IEnumerator moveBas1()
	{
		GameObject.Find ("close_door").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("open_door").GetComponent<SpriteRenderer> ().enabled = false;

		yield return new WaitForSeconds (2f);
		iTween.MoveTo(GameObject.Find("bas1"),iTween.Hash("x",11.13f,"y",-2.27f,"islocal",true,"time",1f,"easetype",iTween.EaseType.linear));


		yield return new WaitForSeconds (1f);

		iTween.MoveTo(GameObject.Find("bg"),iTween.Hash("x",-3.13f,"y",-0.03f,"islocal",true,"time",1f,"easetype",iTween.EaseType.linear));
		GameObject.Find ("Text").GetComponent<Text> ().enabled = false;
		GameObject.Find ("Text2").GetComponent<Text> ().enabled = false;

		yield return new WaitForSeconds (1f);
		GameObject.Find ("Text3").GetComponent<Text> ().enabled = true;
		GameObject.Find ("Text4").GetComponent<Text> ().enabled = true;
		GameObject.Find ("door3").GetComponent<Image> ().enabled = true;

	}

	/// <summary>
	/// Closes door two's sprite and moves "bas2" out. It resets flag to true and sets flag1 to
	/// false, so later door handlers load machines again and next_machine3 and backto1 take their
	/// second branch. It then slides "bg" back and arms the "w2" wire button.
	/// </summary>
	IEnumerator moveBas2()
	{
		GameObject.Find ("close_door2").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("open_door2").GetComponent<SpriteRenderer> ().enabled = false;
		yield return new WaitForSeconds (2f);

		iTween.MoveTo(GameObject.Find("bas2"),iTween.Hash("x",11.13f,"y",-2.27f,"islocal",true,"time",1f,"easetype",iTween.EaseType.linear));


		GameManager.Instance.flag = true;
		GameManager.Instance.flag1 = false;
		yield return new WaitForSeconds (1f);

		iTween.MoveTo(GameObject.Find("bg"),iTween.Hash("x",6.47f,"y",0f,"islocal",true,"time",1f,"easetype",iTween.EaseType.linear));
		GameObject.Find ("Text3").GetComponent<Text> ().enabled = false;
		GameObject.Find ("Text4").GetComponent<Text> ().enabled = false;

		yield return new WaitForSeconds (1f);
		GameObject.Find ("Text").GetComponent<Text> ().enabled = true;
		GameObject.Find ("Text2").GetComponent<Text> ().enabled = true;

		GameManager.Instance.rectno = 2;

		 yield return new WaitForSeconds(1f);

		GameObject.Find("wire1").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("w2").GetComponent<Image> ().enabled = true;



		GameObject.Find ("w2").GetComponent<Button> ().enabled=true;
		iTween.ScaleTo(GameObject.Find ("w2"),iTween.Hash("x",1f,"y",1.2f,"time",1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));

	}

	/// <summary>
	/// Moves "bas3" out after closing door one's sprite, slides "bg" to x -3.13 and shows the
	/// "door4" image.
	/// </summary>
	IEnumerator moveBas3()
	{
		GameObject.Find ("close_door1").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("open_door1").GetComponent<SpriteRenderer> ().enabled = false;
		yield return new WaitForSeconds (2f);

		iTween.MoveTo(GameObject.Find("bas3"),iTween.Hash("x",11.13f,"y",-2.27f,"islocal",true,"time",1f,"easetype",iTween.EaseType.linear));

		yield return new WaitForSeconds (1f);

		iTween.MoveTo(GameObject.Find("bg"),iTween.Hash("x",-3.13f,"y",-0.03f,"islocal",true,"time",1f,"easetype",iTween.EaseType.linear));
		GameObject.Find ("Text").GetComponent<Text> ().enabled = false;
		GameObject.Find ("Text2").GetComponent<Text> ().enabled = false;

		yield return new WaitForSeconds (1f);
		GameObject.Find ("Text3").GetComponent<Text> ().enabled = true;
		GameObject.Find ("Text4").GetComponent<Text> ().enabled = true;
		GameObject.Find ("door4").GetComponent<Image> ().enabled = true;

	}

	/// <summary>
	/// Moves "bas4" out and then bounces the "next" object into place at local (347,-13).
	/// </summary>
	IEnumerator moveBas4()
	{
		GameObject.Find ("close_door3").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("open_door3").GetComponent<SpriteRenderer> ().enabled = false;
		yield return new WaitForSeconds (2f);

		iTween.MoveTo(GameObject.Find("bas4"),iTween.Hash("x",11.13f,"y",-2.27f,"islocal",true,"time",1f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);

		iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",347f,"y",-13f,"islocal",true,"time",0.5f,"easetype",iTween.EaseType.easeOutBounce));

	}

	
	// Update is called once per frame
	void Update () {

		// Each of the four blocks below runs only while its i_time* value is false. Blocks can run
		// in the same frame, and all four share the "timerS" and "mS" sources.
		if (!GameManager.Instance.i_time) {

			// Restarts the shared tick sound whenever it is not playing. After one timer ends and
			// stops it, any timer still running starts it again on the next frame.
			if (!GameObject.Find ("timerS").GetComponent<AudioSource> ().isPlaying) {
				GameObject.Find ("timerS").GetComponent<AudioSource> ().Play ();
			}

			GameManager.Instance.i_timer -= Time.deltaTime;
			// The cast truncates toward zero: 9.97 shows "00 : 09" and 1.2 shows "00 : 01".
			tm.text = "00 : 0" + (int)(GameManager.Instance.i_timer) + "";

			// The finish test uses < 1, while ArmAnim stops on <= 1. Once the value drops below 1,
			// both have stopped.
			if (GameManager.Instance.i_timer < 1) {
				
				GameObject.Find ("timerS").GetComponent<AudioSource> ().Stop ();
				GameObject.Find ("timerEnd").GetComponent<AudioSource> ().Play ();

				GameObject.Find ("mS").GetComponent<AudioSource> ().Stop ();
				// Setting i_time back to true stops further decrements, so this block runs once
				// per wash.
				GameManager.Instance.i_time = true;
				iTween.Stop (GameObject.Find ("bubbles"));
				// After SetActive(false), GameObject.Find no longer returns "bubbles" or "water1".
				// Any later lookup by name for them will not find them.
				GameObject.Find ("bubbles").SetActive (false);
				GameObject.Find ("water1").SetActive (false);

				GameObject.Find ("legs").GetComponent<Animator> ().enabled = false;
			}
		}

		// Countdown for on_machine2. It uses i_timer3 and label tm2, and deactivates the bubble1
		// and water1a fields rather than objects found by name.
		if (!GameManager.Instance.i_time3) {

			if (!GameObject.Find ("timerS").GetComponent<AudioSource> ().isPlaying) {
				GameObject.Find ("timerS").GetComponent<AudioSource> ().Play ();
			}

			GameManager.Instance.i_timer3 -= Time.deltaTime;
			tm2.text = "00 : 0" + (int)(GameManager.Instance.i_timer3) + "";

			if (GameManager.Instance.i_timer3 < 1) {

				GameObject.Find ("timerS").GetComponent<AudioSource> ().Stop ();
				GameObject.Find ("timerEnd").GetComponent<AudioSource> ().Play ();

				GameObject.Find ("mS").GetComponent<AudioSource> ().Stop ();
				GameManager.Instance.i_time3 = true;
				bubble1.SetActive (false);
				water1a.SetActive (false);

				GameObject.Find ("legs2").GetComponent<Animator> ().enabled = false;
			}
		}

				// Countdown for on_machine3. It uses i_timer2 and label tm3, and stops and hides
				// "bubbles2" and "water1b".
				if (!GameManager.Instance.i_time2) {

					if (!GameObject.Find ("timerS").GetComponent<AudioSource> ().isPlaying) {
						GameObject.Find ("timerS").GetComponent<AudioSource> ().Play ();
					}

					GameManager.Instance.i_timer2 -= Time.deltaTime;
					tm3.text = "00 : 0" + (int)(GameManager.Instance.i_timer2) + "";

					if (GameManager.Instance.i_timer2 < 1) {

						GameObject.Find ("timerS").GetComponent<AudioSource> ().Stop ();
						GameObject.Find ("timerEnd").GetComponent<AudioSource> ().Play ();

						GameObject.Find ("mS").GetComponent<AudioSource> ().Stop ();
						GameManager.Instance.i_time2 = true;
						iTween.Stop (GameObject.Find ("bubbles2"));
						GameObject.Find ("bubbles2").SetActive (false);
						GameObject.Find ("water1b").SetActive (false);

						GameObject.Find ("legs3").GetComponent<Animator> ().enabled = false;
					}
				}
				// Countdown for on_machine4. It uses i_timer4 and label tm4, and stops and hides
				// "bubbles3" and "water1c".
				if (!GameManager.Instance.i_time4) {

					if (!GameObject.Find ("timerS").GetComponent<AudioSource> ().isPlaying) {
						GameObject.Find ("timerS").GetComponent<AudioSource> ().Play ();
					}

					GameManager.Instance.i_timer4 -= Time.deltaTime;
					tm4.text = "00 : 0" + (int)(GameManager.Instance.i_timer4) + "";

					if (GameManager.Instance.i_timer4 < 1) {

						GameObject.Find ("timerS").GetComponent<AudioSource> ().Stop ();
						GameObject.Find ("timerEnd").GetComponent<AudioSource> ().Play ();

						GameObject.Find ("mS").GetComponent<AudioSource> ().Stop ();
						GameManager.Instance.i_time4 = true;
						iTween.Stop (GameObject.Find ("bubbles3"));
						GameObject.Find ("bubbles3").SetActive (false);
						GameObject.Find ("water1c").SetActive (false);

						GameObject.Find ("legs4").GetComponent<Animator> ().enabled = false;
					}
				}
	}
}
