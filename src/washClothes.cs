/*
 * Runs a scene of four machines, each taken through button clicks and timed coroutines: open the
 * door, give tagged items a Drag target, close it, plug a wire, turn a lever to fill water, then
 * count down while arms swing. Public methods are button handlers that start coroutines by name,
 * and those coroutines enable the next button, which keeps the steps in order. Shared state sits
 * on GameManager.Instance: flag picks loading or returning items, flag1 picks machines 1 and 3 or
 * 2 and 4, ctr steps putPowder, and four timers with i_time switches drive Update's countdowns.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI; 
using UnityEngine.SceneManagement;

public class washClothes : MonoBehaviour {

	/// <summary>
	/// btn1 to btn4 are the per-machine start buttons that the lever coroutines reveal and the
	/// on_machine handlers hide again; bubble1 and water1a are the objects Update deactivates when
	/// the i_timer3 countdown ends.
	/// </summary>
	public GameObject  btn1,btn2,btn3,btn4,bubble1,water1a;
	/// <summary>
	/// Start turns on the first eight entries of exactly one of these arrays, picked by
	/// GameManager.Instance.xt from 1 to 4, so each array needs at least eight elements; an xt
	/// outside 1 to 4 activates none of them.
	/// </summary>
	public GameObject[] arr1,arr2,arr3,arr4;
	/// <summary>
	/// Countdown labels, paired out of order: tm shows i_timer, tm2 shows i_timer3, tm3 shows
	/// i_timer2 and tm4 shows i_timer4, both in Start and in Update.
	/// </summary>
	public Text tm,tm2,tm3,tm4;


	// Use this for initialization
	void Start () {
		
			// Sets a 1.5 (3:2) width-to-height ratio on the main camera whatever the screen shape
			// is.
			Camera.main.aspect =1.5f; 


		// Resets the shared GameManager values the rest of this class reads: ctr puts putPowder at
		// its first step, and flag and flag1 both true select loading (the putInMachine
		// coroutines) and the first round of machines (doors 1 and 3).
		GameManager.Instance.ctr = 1;
		GameManager.Instance.rectno = 2;
		// Each countdown starts at 20 seconds; Update subtracts frame time and ends it once it
		// drops below 1, so a wash lasts about 19 seconds.
		GameManager.Instance.i_timer = 20;
		GameManager.Instance.i_timer2 = 20;
		GameManager.Instance.i_timer3 = 20;
		GameManager.Instance.i_timer4 = 20;
		GameManager.Instance.flag = true;
		GameManager.Instance.flag1 = true;
		// Shows the starting value, e.g. (int)20f gives "00 : 20"; Update later formats with "00",
		// so single digits get a leading zero.
		tm.text = "00 : " + (int)GameManager.Instance.i_timer + "";
		tm2.text = "00 : " + (int)GameManager.Instance.i_timer3 + "";
		tm3.text = "00 : " + (int)GameManager.Instance.i_timer2 + "";
		tm4.text = "00 : " + (int)GameManager.Instance.i_timer4 + "";
		// An i_time switch set true means its countdown is stopped; an on_machine handler sets one
		// false to start it, and Update sets it back to true when that countdown ends.
		GameManager.Instance.i_time = true;
		GameManager.Instance.i_time2 = true;
		GameManager.Instance.i_time3 = true;
		GameManager.Instance.i_time4 = true;

		// Only one branch runs; each uses a fixed count of eight rather than the array's length.
		if(GameManager.Instance.xt==1)
		{
			for (int i = 0; i < 8; i++)
			{
				arr1[i].SetActive(true);
			}
		
		}
		else if(GameManager.Instance.xt==2)
		    {
			for (int i = 0; i < 8; i++)
			    {
				arr2[i].SetActive(true);
			    }
		
		    }
		 else if(GameManager.Instance.xt==3)
		    {
			   for (int i = 0; i < 8; i++)
			    	{
				     arr3[i].SetActive(true);
			        }
		
		    }
		 else if(GameManager.Instance.xt==4)
		         {
			        for (int i = 0; i < 8; i++)
			            {
				         arr4[i].SetActive(true);
			            }
		
		          }

		// Started by name, so the string has to match an IEnumerator method on this component
		// exactly; a renamed method is not caught at compile time. The same holds for every
		// StartCoroutine call in this class.
		StartCoroutine("OpenDoor");
	

	}

	/// <summary>
	/// Slides bas1 to local (-3.91, -2.4) over 2 seconds and plays openS 2.1 seconds after the
	/// start, i.e. just after the slide has finished.
	/// </summary>
	IEnumerator OpenDoor()
	{
		
		
		iTween.MoveTo(GameObject.Find("bas1"), iTween.Hash("x",-3.91f,"y",-2.4f,"islocal",true,"time",2f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(2.1f);
		GameObject.Find ("openS"). GetComponent<AudioSource> ().Play ();
	}

	/// <summary>
	/// Plays the click sound, stores 4 in LoadingScene.SceneNumber and only then loads the scene
	/// named LoadingScene, so the value is in place before the switch.
	/// </summary>
	public void next_scene()
	{
		GameObject.Find ("click"). GetComponent<AudioSource> ().Play ();
		LoadingScene.SceneNumber = 4;
		SceneManager.LoadScene ("LoadingScene");
	
	}

	/// <summary>
	/// Door handler for machine 1: hides the door1 button image and swaps the closed sprite for the
	/// open one. With flag true it loads items via putInMachine; with flag false it starts
	/// BackToBucket1 instead.
	/// </summary>
	public void open_door()
	{
	
		GameObject.Find ("door1").GetComponent<Image> ().enabled = false;
		GameObject.Find ("close_door").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("open_door").GetComponent<SpriteRenderer> ().enabled = true;


		// In this class flag becomes false only in backto1 and true again only in Start and
		// moveBas2, so a door opened after a machine-3 or machine-4 start takes the BackToBucket
		// branch.
		if (GameManager.Instance.flag == true) {
			
			GameObject.Find ("openDoor1").GetComponent<Image> ().enabled = true;
			StartCoroutine ("putInMachine");
		} else {

			StartCoroutine ("BackToBucket1");
		}
	}


	/// <summary>
	/// Same pattern for machine 2 (door2, close_door1/open_door1, openDoor2): loading uses
	/// whiteCh-tagged items via putInMachine2, returning uses BackToBucket3.
	/// </summary>
	public void open_door2()
	{


		GameObject.Find ("door2").GetComponent<Image> ().enabled = false;
		GameObject.Find ("close_door1").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("open_door1").GetComponent<SpriteRenderer> ().enabled = true;

		if (GameManager.Instance.flag == true) 
		{
		
			GameObject.Find ("openDoor2").GetComponent<Image> ().enabled = true;
			StartCoroutine ("putInMachine2");
		} 
		else 
		{
			
			StartCoroutine ("BackToBucket3");
		}

	}

	/// <summary>
	/// Machine 4 version; unlike open_door and open_door2 it also disables door4's Button, so the
	/// door cannot be clicked again until ArmAnim4 re-enables it.
	/// </summary>
	public void open_door4()
	{


		GameObject.Find ("door4").GetComponent<Image> ().enabled = false;
		GameObject.Find ("door4").GetComponent<Button> ().enabled = false;
		GameObject.Find ("close_door3").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("open_door3").GetComponent<SpriteRenderer> ().enabled = true;


		if (GameManager.Instance.flag == true) 
		{
			
			GameObject.Find ("openDoor4").GetComponent<Image> ().enabled = true;
			StartCoroutine ("putInMachine4");
		} 
		else 
		{

			StartCoroutine ("BackToBucket4");
		}

	}
	/// <summary>
	/// Closes machine 1 after loading: hides the openDoor1 image, shows the closed sprite and makes
	/// w1 clickable. The pingPong looptype repeats the scale between the current size and (1, 1.2)
	/// with no end time of its own.
	/// </summary>
	public void close_door()
	{
		GameObject.Find ("openDoor1").GetComponent<Image> ().enabled = false;
		GameObject.Find ("open_door").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("close_door").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("w1").GetComponent<Button> ().enabled = true;
		iTween.ScaleTo(GameObject.Find ("w1"), iTween.Hash("x",1f,"y",1.2f,"time",1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
	}

	/// <summary>
	/// Machine 2 counterpart of close_door, ending with w2 clickable and pulsing.
	/// </summary>
	public void close_door2()
	{
		GameObject.Find ("openDoor2").GetComponent<Image> ().enabled = false;
		GameObject.Find ("open_door1").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("close_door1").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("w2").GetComponent<Button> ().enabled = true;
		iTween.ScaleTo(GameObject.Find ("w2"), iTween.Hash("x",1f,"y",1.2f,"time",1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
	}

	/// <summary>
	/// Machine 3 counterpart, using openDoor3, the open_door2/close_door2 sprites and w3.
	/// </summary>
	public void close_door3()
	{
		GameObject.Find ("openDoor3").GetComponent<Image> ().enabled = false;
		GameObject.Find ("open_door2").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("close_door2").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("w3").GetComponent<Button> ().enabled = true;
		iTween.ScaleTo(GameObject.Find ("w3"), iTween.Hash("x",1f,"y",1.2f,"time",1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
	}

	/// <summary>
	/// Machine 4 counterpart, using openDoor4, the open_door3/close_door3 sprites and w4.
	/// </summary>
	public void close_door4()
	{
		GameObject.Find ("openDoor4").GetComponent<Image> ().enabled = false;
		GameObject.Find ("open_door3").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("close_door3").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("w4").GetComponent<Button> ().enabled = true;
		iTween.ScaleTo(GameObject.Find ("w4"), iTween.Hash("x",1f,"y",1.2f,"time",1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
	}





	/// <summary>
	/// Plug step for machine 1: hides the w1 prompt, shows the plugged-wire sprite and makes
	/// handle1 the next clickable, pulsing target.
	/// </summary>
	public void plug_wire()
	{
		GameObject.Find ("w1").GetComponent<Image> ().enabled = false;
		GameObject.Find ("plug_wire").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("handle1").GetComponent<Button> ().enabled = true;
		iTween.ScaleTo(GameObject.Find ("handle1"), iTween.Hash("x",1.2f,"y",1.2f,"time",1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
	}

	/// <summary>
	/// Machine 2 skips the handle step: this hides the l1 sprite and shows and enables the lever
	/// button straight away; lever3 later reverses that by showing l1 and hiding lever again.
	/// </summary>
	public void plug_wire2()
	{
		GameObject.Find ("w2").GetComponent<Image> ().enabled = false;
		GameObject.Find ("plug_wire1").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("l1").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("lever").GetComponent<Image> ().enabled = true;
		GameObject.Find ("lever").GetComponent<Button> ().enabled = true;
		iTween.ScaleTo(GameObject.Find ("lever"), iTween.Hash("x",1.2f,"y",1.2f,"time",1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
	}

	/// <summary>
	/// Machine 3 only enables lever2's Button here, because next_machine3 has already shown
	/// lever2's Image and hidden l2.
	/// </summary>
	public void plug_wire3()
	{
		GameObject.Find ("w3").GetComponent<Image> ().enabled = false;
		GameObject.Find ("plug_wire2").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("lever2").GetComponent<Button> ().enabled = true;
		iTween.ScaleTo(GameObject.Find ("lever2"), iTween.Hash("x",1.2f,"y",1.2f,"time",1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
	}

	/// <summary>
	/// Machine 4 mirror of plug_wire2 on lever2 and l2; the image swap repeats what next_machine3
	/// did in its flag1-false pass.
	/// </summary>
	public void plug_wire4()
	{
		GameObject.Find ("w4").GetComponent<Image> ().enabled = false;
		GameObject.Find ("plug_wire3").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("l2").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("lever2").GetComponent<Image> ().enabled = true;
		GameObject.Find ("lever2").GetComponent<Button> ().enabled = true;
		iTween.ScaleTo(GameObject.Find ("lever2"), iTween.Hash("x",1.2f,"y",1.2f,"time",1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
	}

	/// <summary>
	/// Turns the handle sprite to z 40 after a 0.1 second delay and hands control to the lever
	/// button with a softer 1.1 pulse.
	/// </summary>
	public void rotate_handle()
	{
		GameObject.Find ("handle1").GetComponent<Image> ().enabled = false;
		iTween.RotateTo(GameObject.Find("handle"),iTween.Hash("z",40f,"time",0.2f,"delay",0.1f,"easetype",iTween.EaseType.linear));
		GameObject.Find ("lever").GetComponent<Button> ().enabled = true;
		iTween.ScaleTo(GameObject.Find ("lever"), iTween.Hash("x",1.1f,"y",1.1f,"time",1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));

	}

	/// <summary>
	/// Loading for machine 1: every active object tagged largeClothes gets a new Drag whose pos
	/// alternates by index, even indices (0, 2, ...) to (-2.47, -0.89) and odd ones (1, 3, ...) to
	/// (-2.11, -0.92). The count goes to GameManager.Instance.length; with no tagged objects the
	/// loop is skipped and length becomes 0.
	/// </summary>
	IEnumerator putInMachine()
	{
		GameObject[] ar=GameObject.FindGameObjectsWithTag("largeClothes");
		GameManager.Instance.length=ar.Length;
		for(int i=0;i<ar.Length;i++)
		{
			ar[i].AddComponent<Drag> ();
			if (i % 2 == 0) {
				ar [i].GetComponent<Drag> ().pos = new Vector3 (-2.47f, -0.89f, 0f);
			} 
			else 
			{
				ar [i].GetComponent<Drag> ().pos = new Vector3 (-2.11f, -0.92f, 0f);
			}
			// pingPong keeps each item pulsing between its current scale and 0.6 until something
			// stops its tweens.
			iTween.ScaleTo(ar[i], iTween.Hash("x",0.6f,"y",0.6f,"time",1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		}
		// One second after the items start pulsing, the loose wire sprite is hidden and the w1
		// prompt image shown; its Button is only enabled later, by close_door.
		yield return new WaitForSeconds (1f);
		GameObject.Find ("wire").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("w1").GetComponent<Image> ().enabled = true;
	}

	/// <summary>
	/// Same as putInMachine for whiteCh items on machine 2: count in len3, targets at x 2.54 for
	/// even and x 2.9 for odd indices, then wire1 hidden and w2 shown.
	/// </summary>
	IEnumerator putInMachine2()
	{
		GameObject[] m2 = GameObject.FindGameObjectsWithTag ("whiteCh");
		GameManager.Instance.len3 = m2.Length;
		for(int i=0;i<m2.Length;i++)
		{

			m2 [i].AddComponent<Drag>();
			if (i % 2 == 0) {
				m2 [i].GetComponent<Drag> ().pos = new Vector3 ( 2.54f, -0.74f, 0f);
		  	} 
			else 
			{
			 	m2 [i].GetComponent<Drag>().pos= new Vector3(2.9f, -0.74f, 0f);
			}
			iTween.ScaleTo(m2[i], iTween.Hash("x",0.6f,"y",0.6f,"time",1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		}
		yield return new WaitForSeconds (1f);
		GameObject.Find ("wire1").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("w2").GetComponent<Image> ().enabled = true;

	}

	/// <summary>
	/// Same for Sticker items on machine 4: count in len4, targets at x 2.46 and 2.9, then wire3
	/// hidden and w4 shown.
	/// </summary>
	IEnumerator putInMachine4()
	{
		GameObject[] m4=GameObject.FindGameObjectsWithTag("Sticker");
		GameManager.Instance.len4 = m4.Length;
		for(int i=0;i<m4.Length;i++)
		{

			m4 [i].AddComponent<Drag>();
			if (i % 2 == 0) {
				m4 [i].GetComponent<Drag> ().pos = new Vector3 ( 2.46f, -0.76f, 0f);
			} 
			else 
			{
				m4 [i].GetComponent<Drag> ().pos = new Vector3 (2.9f, -0.75f, 0f);
			}
			iTween.ScaleTo(m4[i], iTween.Hash("x",0.6f,"y",0.6f,"time",1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		}
		yield return new WaitForSeconds (1f);
		GameObject.Find ("wire3").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("w4").GetComponent<Image> ().enabled = true;

	}


	/// <summary>
	/// Returning items from machine 1: first hides the SpriteRenderer on child 0 of every
	/// largeClothes object, so each needs at least one child carrying one, then gives them Drag
	/// targets alternating between (0.65, -2.23) and (1.21, -2.29) with a smaller 0.3 pulse.
	/// </summary>
	IEnumerator BackToBucket1()
	{
		GameObject[] b1 = GameObject.FindGameObjectsWithTag("largeClothes");
		GameManager.Instance.length = b1.Length;
		for(int i=0;i<b1.Length;i++)
		{
		 b1 [i].transform.GetChild (0).GetComponent<SpriteRenderer> ().enabled = false;
		}
		for(int i=0;i<b1.Length;i++)
		{
			b1[i].AddComponent<Drag> ();

			if (i % 2 == 0) {
				b1 [i].GetComponent<Drag> ().pos = new Vector3 (0.65f, -2.23f, 0f);
			} 
			else 
			{
				b1 [i].GetComponent<Drag> ().pos = new Vector3 (1.21f, -2.29f, 0f);
			}

			iTween.ScaleTo(b1[i], iTween.Hash("x",0.3f,"y",0.3f,"time",1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));

		}
		Debug.Log ("Going to Drag:" + GameManager.Instance.rectno);

		// The trailing wait only delays the coroutine's end; nothing runs after it.
		yield return new WaitForSeconds (1f);

	}

	/// <summary>
	/// Returning items from machine 3, started by open_door3: smallClothes objects, count in len2,
	/// targets at (-4.06, -2.23) for even and (-3.32, -2.31) for odd indices.
	/// </summary>
	IEnumerator BackToBucket2()
	{
		GameObject[] b2 = GameObject.FindGameObjectsWithTag("smallClothes");
		GameManager.Instance.len2 = b2.Length;
		for(int i=0;i<b2.Length;i++)
		{
			b2 [i].transform.GetChild (0).GetComponent<SpriteRenderer> ().enabled = false;
		}
		for(int i=0;i<b2.Length;i++)
		{
			b2 [i].AddComponent<Drag> ();

			if (i % 2 == 0) {
				b2 [i].GetComponent<Drag> ().pos = new Vector3 (-4.06f, -2.23f, 0f);
			} 
			else 
			{
				b2 [i].GetComponent<Drag> ().pos = new Vector3 (-3.32f, -2.31f, 0f);
			}

			iTween.ScaleTo(b2[i], iTween.Hash("x",0.3f,"y",0.3f,"time",1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));

		}
		yield return new WaitForSeconds (1f);

	}


	/// <summary>
	/// Returning items from machine 2: whiteCh objects, count in len3, using the same two target
	/// points as BackToBucket1.
	/// </summary>
	IEnumerator BackToBucket3()
	{
		GameObject[] b3 = GameObject.FindGameObjectsWithTag("whiteCh");
		GameManager.Instance.len3 = b3.Length;
		for(int i=0;i<b3.Length;i++)
		{
			b3 [i].transform.GetChild (0).GetComponent<SpriteRenderer> ().enabled = false;
		}
		for(int i=0;i<b3.Length;i++)
		{
			b3[i].AddComponent<Drag> ();

			if (i % 2 == 0) {
				b3 [i].GetComponent<Drag> ().pos = new Vector3 (0.65f, -2.23f, 0f);
			} 
			else 
			{
				b3 [i].GetComponent<Drag> ().pos = new Vector3 (1.21f, -2.29f, 0f);
			}

			iTween.ScaleTo(b3[i], iTween.Hash("x",0.3f,"y",0.3f,"time",1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));


		}
		yield return new WaitForSeconds (1f);

	}


	/// <summary>
	/// Returning items from machine 4: Sticker objects, count in len4, with the odd target (x 0.37)
	/// to the left of the even one (x 0.93).
	/// </summary>
	IEnumerator BackToBucket4()
	{
		GameObject[] b4 = GameObject.FindGameObjectsWithTag("Sticker");
		GameManager.Instance.len4 = b4.Length;
		for(int i=0;i<b4.Length;i++)
		{
			b4 [i].transform.GetChild (0).GetComponent<SpriteRenderer> ().enabled = false;
		}
		for(int i=0;i<b4.Length;i++)
		{
			b4[i].AddComponent<Drag> ();

			if (i % 2 == 0) {
				b4 [i].GetComponent<Drag> ().pos = new Vector3 (0.93f, -2.23f, 0f);
			} 
			else 
			{
				b4 [i].GetComponent<Drag> ().pos = new Vector3 (0.37f, -2.12f, 0f);
			}

			iTween.ScaleTo(b4[i], iTween.Hash("x",0.3f,"y",0.3f,"time",1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));

		}
		yield return new WaitForSeconds (1f);

	}

	/// <summary>
	/// Step sequence for the powder containers: each call runs only the branch matching
	/// GameManager.Instance.ctr and then adds 1, so eight calls enable the openDoor buttons of
	/// doors 1, 3, 2 and 4 in that order on the even steps. ctr rises only after the branch's
	/// waits, about 6 to 7 seconds, so a call made before then repeats the same step; with ctr at 9
	/// or more nothing happens.
	/// </summary>
	IEnumerator putPowder()
	{

		// Step 1: deactivates top, tips powder1 to z -50 while pow1 and powS play for 2 seconds,
		// waits 2 more, tips it back and slides it to local (-5.39, 1.39).
		if(GameManager.Instance.ctr==1)
		{
			yield return new WaitForSeconds (1f);
			GameObject.Find ("top").SetActive (false);
			yield return new WaitForSeconds (1f);
			iTween.RotateTo(GameObject.Find("powder1"), iTween.Hash("z",-50f,"time",0.2f,"delay",0.1f,"easetype",iTween.EaseType.linear));
			GameObject.Find ("pow1").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find("powS").GetComponent<AudioSource> ().Play ();
			yield return new WaitForSeconds (2f);
			GameObject.Find ("powS").GetComponent<AudioSource> ().Stop ();
			GameObject.Find ("pow1").GetComponent<ParticleSystem> ().Stop ();
			yield return new WaitForSeconds (2f);
			iTween.RotateTo(GameObject.Find("powder1"), iTween.Hash("z",0f,"time",0.2f,"delay",0.1f,"easetype",iTween.EaseType.linear));
			iTween.MoveTo(GameObject.Find("powder1"), iTween.Hash("x",-5.39f,"y",1.39f,"islocal",true, "time",1f,"easetype",iTween.EaseType.linear));
			yield return new WaitForSeconds (1f);
			// powder1 sits at sortingOrder 1 from step 1 until step 2 sets it back to 2.
			GameObject.Find ("powder1").GetComponent<SpriteRenderer> ().sortingOrder = 1;
			iTween.ScaleTo(GameObject.Find("powder2"), iTween.Hash("x",1.1f,"y",1.1f,"time",1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));

			// powder2 becomes draggable and starts pulsing as the next item to use.
			GameObject.Find ("powder2").AddComponent<Drag> ();
			GameManager.Instance.ctr+=1;
		
		}
		else if(GameManager.Instance.ctr==2)
		{
			// Step 2 tips powder2 the other way (z 50) and ends by making openDoor1's Button
			// clickable, with closeS as the cue.
			yield return new WaitForSeconds (1f);
			iTween.RotateTo(GameObject.Find("powder2"), iTween.Hash("z",50f,"time",0.2f,"delay",0.1f,"easetype",iTween.EaseType.linear));
			GameObject.Find ("pow2").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find("powS").GetComponent<AudioSource> ().Play ();
			yield return new WaitForSeconds (2f);
			GameObject.Find ("powS").GetComponent<AudioSource> ().Stop ();
			GameObject.Find ("pow2").GetComponent<ParticleSystem> ().Stop ();
			yield return new WaitForSeconds (2f);
			iTween.RotateTo(GameObject.Find("powder2"), iTween.Hash("z",0f,"time",0.2f,"delay",0.1f,"easetype",iTween.EaseType.linear));
			iTween.MoveTo(GameObject.Find("powder2"), iTween.Hash("x",-4.64f,"y",1.43f,"islocal",true, "time",1f,"easetype",iTween.EaseType.linear));
			yield return new WaitForSeconds (1f);
			GameObject.Find ("openDoor1").GetComponent<Button> ().enabled = true;
			GameObject.Find("closeS").GetComponent<AudioSource> ().Play ();
			 GameObject.Find ("powder1").GetComponent<SpriteRenderer> ().sortingOrder = 2;
			GameManager.Instance.ctr+=1;

		}

		else if(GameManager.Instance.ctr==3)
		{
			// Steps 3 and 4 repeat steps 1 and 2 with top3, powder3/powder4 and pow3/pow4, parked
			// at x 4.81 and 5.46, and end by enabling openDoor3.
			yield return new WaitForSeconds (1f);
			GameObject.Find ("top3").SetActive (false);
			yield return new WaitForSeconds (1f);
			iTween.RotateTo(GameObject.Find("powder3"), iTween.Hash("z",-50f,"time",0.2f,"delay",0.1f,"easetype",iTween.EaseType.linear));
			GameObject.Find ("pow3").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find("powS").GetComponent<AudioSource> ().Play ();
			yield return new WaitForSeconds (2f);
			GameObject.Find ("powS").GetComponent<AudioSource> ().Stop ();
			GameObject.Find ("pow3").GetComponent<ParticleSystem> ().Stop ();
			yield return new WaitForSeconds (2f);
			iTween.RotateTo(GameObject.Find("powder3"), iTween.Hash("z",0f,"time",0.2f,"delay",0.1f,"easetype",iTween.EaseType.linear));
			iTween.MoveTo(GameObject.Find("powder3"), iTween.Hash("x",4.81f,"y",1.42f,"islocal",true, "time",1f,"easetype",iTween.EaseType.linear));
			yield return new WaitForSeconds (1f);
			GameObject.Find ("powder3").GetComponent<SpriteRenderer> ().sortingOrder = 1;

			iTween.ScaleTo(GameObject.Find("powder4"), iTween.Hash("x",1.1f,"y",1.1f,"time",1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));

			GameObject.Find ("powder4").AddComponent<Drag> ();
			GameManager.Instance.ctr+=1;

		}
		else if(GameManager.Instance.ctr==4)
		{
			yield return new WaitForSeconds (1f);
			iTween.RotateTo(GameObject.Find("powder4"), iTween.Hash("z",50f,"time",0.2f,"delay",0.1f,"easetype",iTween.EaseType.linear));
			GameObject.Find ("pow4").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find("powS").GetComponent<AudioSource> ().Play ();
			yield return new WaitForSeconds (2f);
			GameObject.Find ("powS").GetComponent<AudioSource> ().Stop ();
			GameObject.Find ("pow4").GetComponent<ParticleSystem> ().Stop ();
			yield return new WaitForSeconds (2f);
			iTween.RotateTo(GameObject.Find("powder4"), iTween.Hash("z",0f,"time",0.2f,"delay",0.1f,"easetype",iTween.EaseType.linear));
			iTween.MoveTo(GameObject.Find("powder4"), iTween.Hash("x",5.46f,"y",1.46f,"islocal",true, "time",1f,"easetype",iTween.EaseType.linear));
			yield return new WaitForSeconds (1f);
			GameObject.Find ("openDoor3").GetComponent<Button> ().enabled = true;
			GameObject.Find("closeS").GetComponent<AudioSource> ().Play ();
			 GameObject.Find ("powder3").GetComponent<SpriteRenderer> ().sortingOrder = 2;
			GameManager.Instance.ctr+=1;

		}

		else if(GameManager.Instance.ctr==5)
		{
			// Steps 5 to 8 reuse the same containers for doors 2 and 4; top and top3 are not
			// deactivated again, since they were already made inactive in steps 1 and 3 and
			// GameObject.Find does not return inactive objects.
			yield return new WaitForSeconds (1f);
			iTween.RotateTo(GameObject.Find("powder1"), iTween.Hash("z",-50f,"time",0.2f,"delay",0.1f,"easetype",iTween.EaseType.linear));
			GameObject.Find ("pow1").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find("powS").GetComponent<AudioSource> ().Play ();
			yield return new WaitForSeconds (2f);
			GameObject.Find ("powS").GetComponent<AudioSource> ().Stop ();
			GameObject.Find ("pow1").GetComponent<ParticleSystem> ().Stop ();
			yield return new WaitForSeconds (2f);
			iTween.RotateTo(GameObject.Find("powder1"), iTween.Hash("z",0f,"time",0.2f,"delay",0.1f,"easetype",iTween.EaseType.linear));
			iTween.MoveTo(GameObject.Find("powder1"), iTween.Hash("x",-5.39f,"y",1.39f,"islocal",true, "time",1f,"easetype",iTween.EaseType.linear));
			yield return new WaitForSeconds (1f);
			GameObject.Find ("powder1").GetComponent<SpriteRenderer> ().sortingOrder = 1;
			iTween.ScaleTo(GameObject.Find("powder2"), iTween.Hash("x",1.1f,"y",1.1f,"time",1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));

			GameObject.Find ("powder2").AddComponent<Drag> ();
			GameManager.Instance.ctr+=1;

		}
		else if(GameManager.Instance.ctr==6)
		{
			yield return new WaitForSeconds (1f);
			iTween.RotateTo(GameObject.Find("powder2"), iTween.Hash("z",50f,"time",0.2f,"delay",0.1f,"easetype",iTween.EaseType.linear));
			GameObject.Find ("pow2").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find("powS").GetComponent<AudioSource> ().Play ();
			yield return new WaitForSeconds (2f);
			GameObject.Find ("powS").GetComponent<AudioSource> ().Stop ();
			GameObject.Find ("pow2").GetComponent<ParticleSystem> ().Stop ();
			yield return new WaitForSeconds (2f);
			iTween.RotateTo(GameObject.Find("powder2"), iTween.Hash("z",0f,"time",0.2f,"delay",0.1f,"easetype",iTween.EaseType.linear));
			iTween.MoveTo(GameObject.Find("powder2"), iTween.Hash("x",-4.64f,"y",1.43f,"islocal",true, "time",1f,"easetype",iTween.EaseType.linear));
			yield return new WaitForSeconds (1f);

			GameObject.Find ("openDoor2").GetComponent<Button> ().enabled = true;
			GameObject.Find("closeS").GetComponent<AudioSource> ().Play ();
			 GameObject.Find ("powder1").GetComponent<SpriteRenderer> ().sortingOrder = 2;
			GameManager.Instance.ctr+=1;

		}

		else if(GameManager.Instance.ctr==7)
		{
			yield return new WaitForSeconds (1f);
			iTween.RotateTo(GameObject.Find("powder3"), iTween.Hash("z",-50f,"time",0.2f,"delay",0.1f,"easetype",iTween.EaseType.linear));
			GameObject.Find ("pow3").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find("powS").GetComponent<AudioSource> ().Play ();
			yield return new WaitForSeconds (2f);
			GameObject.Find ("powS").GetComponent<AudioSource> ().Stop ();
			GameObject.Find ("pow3").GetComponent<ParticleSystem> ().Stop ();
			yield return new WaitForSeconds (2f);
			iTween.RotateTo(GameObject.Find("powder3"), iTween.Hash("z",0f,"time",0.2f,"delay",0.1f,"easetype",iTween.EaseType.linear));
			iTween.MoveTo(GameObject.Find("powder3"), iTween.Hash("x",4.81f,"y",1.42f,"islocal",true, "time",1f,"easetype",iTween.EaseType.linear));
			yield return new WaitForSeconds (1f);
			GameObject.Find ("powder3").GetComponent<SpriteRenderer> ().sortingOrder = 1;

			iTween.ScaleTo(GameObject.Find("powder4"), iTween.Hash("x",1.1f,"y",1.1f,"time",1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));

			GameObject.Find ("powder4").AddComponent<Drag> ();
			GameManager.Instance.ctr+=1;

		}
		else if(GameManager.Instance.ctr==8)
		{
			Debug.Log ("In 8");
			yield return new WaitForSeconds (1f);
			iTween.RotateTo(GameObject.Find("powder4"), iTween.Hash("z",50f,"time",0.2f,"delay",0.1f,"easetype",iTween.EaseType.linear));
			GameObject.Find ("pow4").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find("powS").GetComponent<AudioSource> ().Play ();
			yield return new WaitForSeconds (2f);
			GameObject.Find ("powS").GetComponent<AudioSource> ().Stop ();
			GameObject.Find ("pow4").GetComponent<ParticleSystem> ().Stop ();
			yield return new WaitForSeconds (2f);
			iTween.RotateTo(GameObject.Find("powder4"), iTween.Hash("z",0f,"time",0.2f,"delay",0.1f,"easetype",iTween.EaseType.linear));
			iTween.MoveTo(GameObject.Find("powder4"), iTween.Hash("x",5.46f,"y",1.46f,"islocal",true, "time",1f,"easetype",iTween.EaseType.linear));
			yield return new WaitForSeconds (1f);
			GameObject.Find ("openDoor4").GetComponent<Button> ().enabled = true;
			GameObject.Find("closeS").GetComponent<AudioSource> ().Play ();
			 GameObject.Find ("powder3").GetComponent<SpriteRenderer> ().sortingOrder = 2;
			GameManager.Instance.ctr+=1;

		}


	}

	/// <summary>
	/// Fill sequence for machine 1, started by Rotate_lever while flag1 is true. Timeline from
	/// start: shower on at 1 s; at 2 s tabS stops, l1 replaces the lever image and water1 grows to
	/// (0.8, 2) over 5 s; at 7 s the shower stops; at 8 s btn1 starts pulsing and its Button is
	/// enabled.
	/// </summary>
	IEnumerator lever()
	{
		yield return new WaitForSeconds (1f);
		GameObject.Find ("shower_particl").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("showerS").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (1f);
		// iTween.Stop ends every tween on lever, both the endless rotation from Rotate_lever and
		// the pulse from rotate_handle or plug_wire2.
		iTween.Stop (GameObject.Find ("lever"));
		GameObject.Find ("tabS").GetComponent<AudioSource>().Stop();
		GameObject.Find ("l1").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("lever").GetComponent<Image> ().enabled = false;
		iTween.ScaleTo(GameObject.Find("water1"), iTween.Hash("x",0.8f,"y",2f,"time",5f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (5f);
		GameObject.Find ("shower_particl").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("showerS").GetComponent<AudioSource> ().Stop ();
		

		yield return new WaitForSeconds (1f);
		iTween.ScaleTo(btn1, iTween.Hash("x",1.4f,"y",1.4f,"time",1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		GameObject.Find ("btn1").GetComponent<Button> ().enabled = true;

	}

	/// <summary>
	/// Machine 2 version, started when flag1 is false: uses shower_particl1 and water1a on the same
	/// lever, and also enables btn2's Image, which on_machine2 hides again.
	/// </summary>
	IEnumerator lever3()
	{
		yield return new WaitForSeconds (1f);
		GameObject.Find ("shower_particl1").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("showerS").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (1f);
		iTween.Stop (GameObject.Find ("lever"));
		GameObject.Find ("tabS").GetComponent<AudioSource>().Stop();
		GameObject.Find ("l1").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("lever").GetComponent<Image> ().enabled = false;
		iTween.ScaleTo(GameObject.Find("water1a"), iTween.Hash("x",0.8f,"y",2f,"time",5f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (5f);
		GameObject.Find ("shower_particl1").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("showerS").GetComponent<AudioSource> ().Stop ();
		yield return new WaitForSeconds (1f);
		btn2.GetComponent<Image> ().enabled = true;
		btn2.GetComponent<Button> ().enabled = true;
		iTween.ScaleTo(btn2, iTween.Hash("x",1.4f,"y",1.4f,"time",1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
	}

	/// <summary>
	/// Machine 4 version (flag1 false) on lever2 and l2, using shower_particl3, filling water1c and
	/// revealing btn4.
	/// </summary>
	IEnumerator lever4()
	{
		yield return new WaitForSeconds (1f);
		GameObject.Find ("shower_particl3").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("showerS").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (1f);
		iTween.Stop (GameObject.Find ("lever2"));
		GameObject.Find ("tabS").GetComponent<AudioSource>().Stop();
		GameObject.Find ("l2").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("lever2").GetComponent<Image> ().enabled = false;
		iTween.ScaleTo(GameObject.Find("water1c"), iTween.Hash("x",0.8f,"y",2f,"time",5f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (5f);
		GameObject.Find ("shower_particl3").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("showerS").GetComponent<AudioSource> ().Stop ();
		yield return new WaitForSeconds (1f);
		btn4.GetComponent<Image> ().enabled = true;
		btn4.GetComponent<Button> ().enabled = true;
		iTween.ScaleTo(btn4, iTween.Hash("x",1.4f,"y",1.4f,"time",1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
	}
	/// <summary>
	/// Machine 3 version (flag1 true) filling water1b; btn3's Image was already shown by
	/// next_machine3, so only its Button is enabled here.
	/// </summary>
	IEnumerator lever2()
	{
		yield return new WaitForSeconds (1f);
		GameObject.Find ("shower_particl2").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("showerS").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (1f);
		iTween.Stop (GameObject.Find ("lever2"));
		GameObject.Find ("tabS").GetComponent<AudioSource>().Stop();
		GameObject.Find ("l2").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("lever2").GetComponent<Image> ().enabled = false;
		iTween.ScaleTo(GameObject.Find("water1b"), iTween.Hash("x",0.8f,"y",2f,"time",5f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (5f);
		GameObject.Find ("shower_particl2").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("showerS").GetComponent<AudioSource> ().Stop ();
		yield return new WaitForSeconds (1f);
		iTween.ScaleTo(btn3, iTween.Hash("x",1.4f,"y",1.4f,"time",1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		btn3.GetComponent<Button> ().enabled = true;
	}

	/// <summary>
	/// Starts an endless rotation on lever (-45 degrees per loop at speed 200) and the tap sound;
	/// the chosen fill coroutine stops both about 2 seconds later. Machines 1 and 2 share this
	/// lever object, so flag1 decides whether lever or lever3 runs.
	/// </summary>
	public void Rotate_lever()
	{
		iTween.RotateBy(GameObject.Find ("lever"), iTween.Hash("z",-45f,"speed",200f,"looptype",iTween.LoopType.loop,"easetype",iTween.EaseType.linear));
		GameObject.Find ("tabS").GetComponent<AudioSource> ().Play ();
		if (GameManager.Instance.flag1 == true)
		{
			StartCoroutine ("lever");
		}
		else
		{
			StartCoroutine ("lever3");
		}
	}


	/// <summary>
	/// Same for lever2, shared by machines 3 and 4; its Button is disabled at once, so a second
	/// click cannot start another rotation loop and fill coroutine.
	/// </summary>
	public void Rotate_lever2()
	{
		iTween.RotateBy(GameObject.Find ("lever2"), iTween.Hash("z",-45f,"speed",200f,"looptype",iTween.LoopType.loop,"easetype",iTween.EaseType.linear));
		GameObject.Find ("lever2").GetComponent<Button> ().enabled = false;
		GameObject.Find ("tabS").GetComponent<AudioSource> ().Play ();
		if (GameManager.Instance.flag1 == true) 
		{
			StartCoroutine ("lever2");
		} 
		else 
		{
			StartCoroutine ("lever4");
		}
	}

	/// <summary>
	/// Runs after machine 1 or 2 is started: 2 s later bg slides to local x -3.13 and Text/Text2
	/// hide; 1.5 s after that Text3/Text4 show and lever2's image is restored with l2 hidden. flag1
	/// then picks what comes in: door3 and btn3 with bas2 in the first round, door4 with bas4 in
	/// the second, each followed 1 s later by openS.
	/// </summary>
	IEnumerator next_machine3()
	{
		yield return new WaitForSeconds (2f);
		iTween.MoveTo(GameObject.Find("bg"), iTween.Hash("x",-3.13f,"y",-0.03f,"islocal",true,"time",1f,"easetype",iTween.EaseType.linear));
		GameObject.Find ("Text").GetComponent<Text> ().enabled = false;
		GameObject.Find ("Text2").GetComponent<Text> ().enabled = false;
		yield return new WaitForSeconds (1.5f);
		GameObject.Find ("Text3").GetComponent<Text> ().enabled = true;
		GameObject.Find ("Text4").GetComponent<Text> ().enabled = true;
		GameObject.Find ("lever2").GetComponent<Image>().enabled = true;
		GameObject.Find ("l2").GetComponent<SpriteRenderer> ().enabled = false;
		if(GameManager.Instance.flag1==true)
		{
			GameObject.Find ("door3").GetComponent<Image> ().enabled = true;
			btn3.GetComponent<Image>().enabled = true;
			iTween.MoveTo(GameObject.Find("bas2"), iTween.Hash("x",1.08f,"y",-2.38f,"islocal",true,"time",1f,"easetype",iTween.EaseType.linear));
			yield return new WaitForSeconds (1f);
			GameObject.Find ("openS"). GetComponent<AudioSource> ().Play ();
		}

		else
		{
			GameObject.Find ("door4").GetComponent<Image> ().enabled = true;
			iTween.MoveTo(GameObject.Find("bas4"), iTween.Hash("x",5.57f,"y",-2.22f,"islocal",true,"time",1f,"easetype",iTween.EaseType.linear));
			yield return new WaitForSeconds (1f);
			GameObject.Find ("openS"). GetComponent<AudioSource> ().Play ();
		}
	}


	/// <summary>
	/// Machine 3's door: like open_door4, its Button is disabled on click and re-enabled by
	/// ArmAnim2. Loading goes to putInMachine3, returning to BackToBucket2.
	/// </summary>
	public void open_door3()
	{
		GameObject.Find ("door3").GetComponent<Image> ().enabled = false;
		GameObject.Find ("door3").GetComponent<Button> ().enabled = false;
		GameObject.Find ("close_door2").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("open_door2").GetComponent<SpriteRenderer> ().enabled = true;
		Debug.Log ("In open 3");
		Debug.Log ("flag:" + GameManager.Instance.flag);

		if (GameManager.Instance.flag==true)
		{
			
			GameObject.Find ("openDoor3").GetComponent<Image> ().enabled = true;
			StartCoroutine ("putInMachine3");
		} 
		else 
		{

			StartCoroutine ("BackToBucket2");
		}

	}

	/// <summary>
	/// Loading for machine 3: smallClothes objects, count in len2, using the same two target points
	/// putInMachine uses for machine 1; then wire2 is hidden and w3 shown.
	/// </summary>
	IEnumerator putInMachine3()
	{
		GameObject[] ar2 = GameObject.FindGameObjectsWithTag("smallClothes");
		GameManager.Instance.len2 = ar2.Length;
		for(int i=0;i<ar2.Length;i++)
		{

			ar2[i].AddComponent<Drag> ();
			if (i % 2 == 0) {
				ar2[i].GetComponent<Drag>().pos= new Vector3(-2.47f, -0.89f, 0f);
			} 
			else 
			{
				ar2[i].GetComponent<Drag>().pos= new Vector3(-2.11f, -0.92f, 0f);
			}
			iTween.ScaleTo(ar2[i], iTween.Hash("x",0.6f,"y",0.6f,"time",1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		}
		yield return new WaitForSeconds (1f);
		GameObject.Find ("wire2").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("w3").GetComponent<Image> ().enabled = true;

	}

	/// <summary>
	/// Start button for machine 1: hides btn1, starts the legs Animator, grows bubbles to 0.6 and
	/// spins them endlessly, and clears i_time so Update begins counting i_timer down. ArmAnim runs
	/// alongside until that countdown ends, while next_machine3 brings the next machine into view.
	/// </summary>
	public void on_machine()
	{
		btn1.GetComponent<Image>().enabled = false;
		GameObject.Find ("legs").GetComponent<Animator> ().enabled = true;
		iTween.ScaleTo(GameObject.Find("bubbles"), iTween.Hash("x",0.6f,"y",0.6f,"time",1f,"easetype",iTween.EaseType.linear));
		iTween.RotateBy(GameObject.Find ("bubbles"), iTween.Hash("z",-45f,"speed",200f,"looptype",iTween.LoopType.loop,"easetype",iTween.EaseType.linear));
		GameManager.Instance.i_time = false;
		GameObject.Find ("mS").GetComponent<AudioSource> ().Play ();
		StartCoroutine ("ArmAnim");
		StartCoroutine ("next_machine3");
	}

	/// <summary>
	/// Machine 2 start: counts down i_timer3 (shown in tm2) with ArmAnim3, and also starts
	/// next_machine3, whose flag1-false branch brings in door4 and bas4.
	/// </summary>
	public void on_machine2()
	{
		btn2.GetComponent<Image>().enabled = false;
		GameObject.Find ("legs2").GetComponent<Animator> ().enabled = true;
		iTween.ScaleTo(GameObject.Find("bubbles1"), iTween.Hash("x",0.6f,"y",0.6f,"time",1f,"easetype",iTween.EaseType.linear));
		iTween.RotateBy(GameObject.Find ("bubbles1"), iTween.Hash("z",-45f,"speed",200f,"looptype",iTween.LoopType.loop,"easetype",iTween.EaseType.linear));
		GameManager.Instance.i_time3=false;
		GameObject.Find ("mS").GetComponent<AudioSource> ().Play ();
		StartCoroutine ("ArmAnim3");
		StartCoroutine ("next_machine3");
	}

	/// <summary>
	/// Machine 3 start: sets rectno to 3, counts down i_timer2 (shown in tm3) with ArmAnim2, and
	/// starts backto1 instead of next_machine3.
	/// </summary>
	public void on_machine3()
	{
		GameManager.Instance.rectno = 3;
		btn3.GetComponent<Image>().enabled = false;
		GameObject.Find ("legs3").GetComponent<Animator> ().enabled = true;
		iTween.ScaleTo(GameObject.Find("bubbles2"), iTween.Hash("x",0.6f,"y",0.6f,"time",1f,"easetype",iTween.EaseType.linear));
		iTween.RotateBy(GameObject.Find ("bubbles2"), iTween.Hash("z",-45f,"speed",200f,"looptype",iTween.LoopType.loop,"easetype",iTween.EaseType.linear));
		GameManager.Instance.i_time2=false;
		GameObject.Find ("mS").GetComponent<AudioSource> ().Play ();
		StartCoroutine ("ArmAnim2");
		StartCoroutine ("backto1");
	}

	/// <summary>
	/// Machine 4 start, mirror of on_machine3 with i_timer4, bubbles3, legs4 and ArmAnim4.
	/// </summary>
	public void on_machine4()
	{
		GameManager.Instance.rectno = 3;
		btn4.GetComponent<Image>().enabled = false;
		GameObject.Find ("legs4").GetComponent<Animator> ().enabled = true;
		iTween.ScaleTo(GameObject.Find("bubbles3"), iTween.Hash("x",0.6f,"y",0.6f,"time",1f,"easetype",iTween.EaseType.linear));
		iTween.RotateBy(GameObject.Find ("bubbles3"), iTween.Hash("z",-45f,"speed",200f,"looptype",iTween.LoopType.loop,"easetype",iTween.EaseType.linear));
		GameManager.Instance.i_time4=false;
		GameObject.Find ("mS").GetComponent<AudioSource> ().Play ();
		StartCoroutine ("ArmAnim4");
		StartCoroutine ("backto1");
	}
	/// <summary>
	/// Switches back to machine 1 or 2 for returning items. After 2 s bg slides to local x 6.47
	/// and, 1.5 s later, Text/Text2 replace Text3/Text4; door1's image reappears in the first round
	/// (flag1 true) and door2's in the second.
	/// </summary>
	IEnumerator backto1()
	{
		Debug.Log ("In back to 1");
		// flag is cleared before the waits, so any door click from here on already takes the
		// BackToBucket branch.
		GameManager.Instance.flag = false;
		yield return new WaitForSeconds (2f);
		iTween.MoveTo(GameObject.Find("bg"), iTween.Hash("x",6.47f,"y",-0.03f,"islocal",true,"time",1f,"easetype",iTween.EaseType.linear));
		GameObject.Find ("Text3").GetComponent<Text> ().enabled = false;
		GameObject.Find ("Text4").GetComponent<Text> ().enabled = false;
		yield return new WaitForSeconds (1.5f);
		GameObject.Find ("Text").GetComponent<Text> ().enabled = true;
		GameObject.Find ("Text2").GetComponent<Text> ().enabled = true;
		if (GameManager.Instance.flag1 == true)
		{
			GameObject.Find ("door1").GetComponent<Image> ().enabled = true;
		}
		else
		{
			GameObject.Find ("door2").GetComponent<Image> ().enabled = true;
		}
	}

	/// <summary>
	/// Arm swing for machine 1: each pass waits 0.2 s, turns Arms1 and Arms2 to -30 and 30 degrees,
	/// waits 0.2 s and turns them back, then starts a fresh copy of itself by name while i_timer is
	/// above 1, giving one swing about every 0.4 s. Once Update has brought i_timer to 1 or below,
	/// the arms are reset and door1's Button is enabled so the door can be opened again.
	/// </summary>
	IEnumerator ArmAnim()
	{
		yield return new WaitForSeconds (.2f);
		iTween.RotateTo(GameObject.Find("Arms1"), iTween.Hash("z",-30f,"time",0.2f,"delay",0.1f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("Arms2"), iTween.Hash("z",30f,"time",0.2f,"delay",0.1f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (.2f);
		iTween.RotateTo(GameObject.Find("Arms1"), iTween.Hash("z",0f,"time",0.2f,"delay",0.1f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("Arms2"), iTween.Hash("z",0f,"time",0.2f,"delay",0.1f,"easetype",iTween.EaseType.linear));
		if (GameManager.Instance.i_timer > 1) {

			StartCoroutine ("ArmAnim");
		} 
		else
		{
			iTween.RotateTo(GameObject.Find("Arms1"), iTween.Hash("z",0f,"time",0.2f,"delay",0.1f,"easetype",iTween.EaseType.linear));
			iTween.RotateTo(GameObject.Find("Arms2"), iTween.Hash("z",0f,"time",0.2f,"delay",0.1f,"easetype",iTween.EaseType.linear));
			GameObject.Find ("door1").GetComponent<Button> ().enabled = true;
		}
	}

	/// <summary>
	/// Same swing for machine 3 on Arms1b and Arms2b, tied to i_timer2 and ending by enabling
	/// door3's Button.
	/// </summary>
	IEnumerator ArmAnim2()
	{
		yield return new WaitForSeconds (.2f);
		iTween.RotateTo(GameObject.Find("Arms1b"), iTween.Hash("z",-30f,"time",0.2f,"delay",0.1f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("Arms2b"), iTween.Hash("z",30f,"time",0.2f,"delay",0.1f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (.2f);
		iTween.RotateTo(GameObject.Find("Arms1b"), iTween.Hash("z",0f,"time",0.2f,"delay",0.1f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("Arms2b"), iTween.Hash("z",0f,"time",0.2f,"delay",0.1f,"easetype",iTween.EaseType.linear));
		if (GameManager.Instance.i_timer2 > 1) {

			StartCoroutine ("ArmAnim2");
		} else 
		{
			iTween.RotateTo(GameObject.Find("Arms1b"), iTween.Hash("z",0f,"time",0.2f,"delay",0.1f,"easetype",iTween.EaseType.linear));
			iTween.RotateTo(GameObject.Find("Arms2b"), iTween.Hash("z",0f,"time",0.2f,"delay",0.1f,"easetype",iTween.EaseType.linear));
			GameObject.Find ("door3").GetComponent<Button> ().enabled = true;
		}
	}

	/// <summary>
	/// Same swing for machine 2 on Arms1a and Arms2a, tied to i_timer3 and ending by enabling
	/// door2's Button.
	/// </summary>
	IEnumerator ArmAnim3()
	{
		yield return new WaitForSeconds (.2f);
		iTween.RotateTo(GameObject.Find("Arms1a"), iTween.Hash("z",-30f,"time",0.2f,"delay",0.1f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("Arms2a"), iTween.Hash("z",30f,"time",0.2f,"delay",0.1f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (.2f);
		iTween.RotateTo(GameObject.Find("Arms1a"), iTween.Hash("z",0f,"time",0.2f,"delay",0.1f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("Arms2a"), iTween.Hash("z",0f,"time",0.2f,"delay",0.1f,"easetype",iTween.EaseType.linear));
		if (GameManager.Instance.i_timer3 > 1) {

			StartCoroutine ("ArmAnim3");
		} 
		else
		{
			iTween.RotateTo(GameObject.Find("Arms1a"), iTween.Hash("z",0f,"time",0.2f,"delay",0.1f,"easetype",iTween.EaseType.linear));
			iTween.RotateTo(GameObject.Find("Arms2a"), iTween.Hash("z",0f,"time",0.2f,"delay",0.1f,"easetype",iTween.EaseType.linear));
			GameObject.Find ("door2").GetComponent<Button> ().enabled = true;
		}
	}
	/// <summary>
	/// Same swing for machine 4 on Arms1c and Arms2c, tied to i_timer4 and ending by enabling
	/// door4's Button.
	/// </summary>
	IEnumerator ArmAnim4()
	{
		yield return new WaitForSeconds (.2f);
		iTween.RotateTo(GameObject.Find("Arms1c"), iTween.Hash("z",-30f,"time",0.2f,"delay",0.1f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("Arms2c"), iTween.Hash("z",30f,"time",0.2f,"delay",0.1f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (.2f);
		iTween.RotateTo(GameObject.Find("Arms1c"), iTween.Hash("z",0f,"time",0.2f,"delay",0.1f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("Arms2c"), iTween.Hash("z",0f,"time",0.2f,"delay",0.1f,"easetype",iTween.EaseType.linear));
		if (GameManager.Instance.i_timer4 > 1)
		{

			StartCoroutine ("ArmAnim4");
		} 
		else 
		{
			iTween.RotateTo(GameObject.Find("Arms1c"), iTween.Hash("z",0f,"time",0.2f,"delay",0.1f,"easetype",iTween.EaseType.linear));
			iTween.RotateTo(GameObject.Find("Arms2c"), iTween.Hash("z",0f,"time",0.2f,"delay",0.1f,"easetype",iTween.EaseType.linear));
			GameObject.Find ("door4").GetComponent<Button> ().enabled = true;
		}
	}


	/// <summary>
	/// Closes machine 1's door sprites, after 2 s slides bas1 to local x 11.13, after 1 s more
	/// moves bg to x -3.13 and swaps Text/Text2 for Text3/Text4, then shows door3's image.
	/// </summary>
	IEnumerator moveBas1()
	{
		GameObject.Find ("close_door").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("open_door").GetComponent<SpriteRenderer> ().enabled = false;
		yield return new WaitForSeconds (2f);
		iTween.MoveTo(GameObject.Find("bas1"), iTween.Hash("x",11.13f,"y",-2.27f,"islocal",true,"time",1f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);
		iTween.MoveTo(GameObject.Find("bg"), iTween.Hash("x",-3.13f,"y",-0.03f,"islocal",true,"time",1f,"easetype",iTween.EaseType.linear));
		GameObject.Find ("Text").GetComponent<Text> ().enabled = false;
		GameObject.Find ("Text2").GetComponent<Text> ().enabled = false;
		yield return new WaitForSeconds (1f);
		GameObject.Find ("Text3").GetComponent<Text> ().enabled = true;
		GameObject.Find ("Text4").GetComponent<Text> ().enabled = true;
		GameObject.Find ("door3").GetComponent<Image> ().enabled = true;
	}

	/// <summary>
	/// Besides moving bas2 away and bg back to x 6.47, this sets flag true and flag1 false, which
	/// switches every flag branch to loading and every flag1 branch to the second round (door2,
	/// door4, lever3, lever4, bas4). rectno returns to 2, and bas3 slides in to the point OpenDoor
	/// used for bas1, with WhiteS at the start and openS 2 s later.
	/// </summary>
	IEnumerator moveBas2()
	{
		GameObject.Find ("close_door2").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("open_door2").GetComponent<SpriteRenderer> ().enabled = false;
		yield return new WaitForSeconds (2f);
		iTween.MoveTo(GameObject.Find("bas2"), iTween.Hash("x",11.13f,"y",-2.27f,"islocal",true,"time",1f,"easetype",iTween.EaseType.linear));
		GameManager.Instance.flag = true;
		GameManager.Instance.flag1 = false;
		yield return new WaitForSeconds (1f);
		iTween.MoveTo(GameObject.Find("bg"), iTween.Hash("x",6.47f,"y",0f,"islocal",true,"time",1f,"easetype",iTween.EaseType.linear));
		GameObject.Find ("Text3").GetComponent<Text> ().enabled = false;
		GameObject.Find ("Text4").GetComponent<Text> ().enabled = false;
		yield return new WaitForSeconds (1f);
		GameObject.Find ("Text").GetComponent<Text> ().enabled = true;
		GameObject.Find ("Text2").GetComponent<Text> ().enabled = true;
		GameObject.Find ("door2").GetComponent<Image> ().enabled = true;
		GameManager.Instance.rectno = 2;
		yield return new WaitForSeconds (1f);
		iTween.MoveTo(GameObject.Find("bas3"), iTween.Hash("x",-3.91f,"y",-2.4f,"islocal",true,"time",2f,"easetype",iTween.EaseType.linear));
		GameObject.Find ("WhiteS"). GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (2f);
		GameObject.Find ("openS"). GetComponent<AudioSource> ().Play ();
	}
	/// <summary>
	/// Same pattern as moveBas1 for machine 2's side: bas3 slides to x 11.13, bg moves to x -3.13,
	/// and door4's image is shown.
	/// </summary>
	IEnumerator moveBas3()
	{
		Debug.Log ("In movebas3");
		GameObject.Find ("close_door1").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("open_door1").GetComponent<SpriteRenderer> ().enabled = false;
		yield return new WaitForSeconds (2f);
		iTween.MoveTo(GameObject.Find("bas3"), iTween.Hash("x",11.13f,"y",-2.27f,"islocal",true,"time",1f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);
		iTween.MoveTo(GameObject.Find("bg"), iTween.Hash("x",-3.13f,"y",-0.03f,"islocal",true,"time",1f,"easetype",iTween.EaseType.linear));
		GameObject.Find ("Text").GetComponent<Text> ().enabled = false;
		GameObject.Find ("Text2").GetComponent<Text> ().enabled = false;
		yield return new WaitForSeconds (1f);
		GameObject.Find ("Text3").GetComponent<Text> ().enabled = true;
		GameObject.Find ("Text4").GetComponent<Text> ().enabled = true;
		GameObject.Find ("door4").GetComponent<Image> ().enabled = true;

	}

	/// <summary>
	/// Closes machine 4's door sprites, moves bas4 to x 11.13 and 1 s later bounces next in to
	/// local (347, -13) over half a second.
	/// </summary>
	IEnumerator moveBas4()
	{
		GameObject.Find ("close_door3").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("open_door3").GetComponent<SpriteRenderer> ().enabled = false;
		yield return new WaitForSeconds (2f);
		iTween.MoveTo(GameObject.Find("bas4"), iTween.Hash("x",11.13f,"y",-2.27f,"islocal",true,"time",1f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);
		iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x",347f,"y",-13f,"islocal",true,"time",0.5f,"easetype",iTween.EaseType.easeOutBounce));



	}
	// Update is called once per frame
	void Update () {
	
		// Machine 1's countdown while i_time is false. timerS is restarted on any frame it has
		// stopped, so it plays repeatedly for the whole countdown.
		if (GameManager.Instance.i_time == false) {
			if (!GameObject.Find ("timerS").GetComponent<AudioSource> ().isPlaying) {
				GameObject.Find ("timerS").GetComponent<AudioSource> ().Play ();
			}
			// Subtracts frame time, e.g. at 60 fps about 0.0167 per frame, so 20 falls below 1
			// after roughly 19 seconds; the label truncates, so 5.7 shows "00 : 05".
			GameManager.Instance.i_timer = GameManager.Instance.i_timer - Time.deltaTime;
			tm.text = "00 : " + ((int)GameManager.Instance.i_timer).ToString ("00") + "";
			// End of the wash: timerS and mS, the same sources all four countdowns use, are
			// stopped and timerEnd played. Setting i_time back to true keeps this block from
			// running again; without it, the next frame's GameObject.Find("bubbles") would find
			// nothing, since inactive objects are not returned.
			if (GameManager.Instance.i_timer < 1) {
				GameObject.Find ("timerS").GetComponent<AudioSource> ().Stop ();
				GameObject.Find ("timerEnd").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("mS").GetComponent<AudioSource> ().Stop ();
				GameManager.Instance.i_time = true;

				iTween.Stop (GameObject.Find ("bubbles"));
				GameObject.Find ("bubbles").SetActive (false);
				GameObject.Find ("water1").SetActive (false);
				GameObject.Find ("legs").GetComponent<Animator> ().enabled = false;
			}
		}

		// Machine 2's countdown on i_timer3 and tm2; at the end it deactivates the bubble1 and
		// water1a fields and stops legs2.
		if (GameManager.Instance.i_time3 == false) {
			if (!GameObject.Find ("timerS").GetComponent<AudioSource> ().isPlaying) {
				GameObject.Find ("timerS").GetComponent<AudioSource> ().Play ();
			}
			GameManager.Instance.i_timer3 = GameManager.Instance.i_timer3 - Time.deltaTime;
			tm2.text = "00 : " + ((int)GameManager.Instance.i_timer3).ToString ("00") + "";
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

		// Machine 3's countdown on i_timer2 and tm3, ending with bubbles2's tweens stopped and
		// bubbles2, water1b and legs3 turned off.
		if (GameManager.Instance.i_time2 == false) {
			if (!GameObject.Find ("timerS").GetComponent<AudioSource> ().isPlaying) {
				GameObject.Find ("timerS").GetComponent<AudioSource> ().Play ();
			}
			GameManager.Instance.i_timer2 = GameManager.Instance.i_timer2 - Time.deltaTime;
			tm3.text = "00 : " + ((int)GameManager.Instance.i_timer2).ToString ("00") + "";
			if (GameManager.Instance.i_timer2 < 1) {
				GameObject.Find ("mS").GetComponent<AudioSource> ().Stop ();
				GameObject.Find ("timerS").GetComponent<AudioSource> ().Stop ();
				GameObject.Find ("timerEnd").GetComponent<AudioSource> ().Play ();
				GameManager.Instance.i_time2 = true;
				iTween.Stop (GameObject.Find ("bubbles2"));
				GameObject.Find ("bubbles2").SetActive (false);
				GameObject.Find ("water1b").SetActive (false);
				GameObject.Find ("legs3").GetComponent<Animator> ().enabled = false;
			}
		}


		// Machine 4's countdown on i_timer4 and tm4, ending with bubbles3's tweens stopped and
		// bubbles3, water1c and legs4 turned off.
		if (GameManager.Instance.i_time4 == false) {
			if (!GameObject.Find ("timerS").GetComponent<AudioSource> ().isPlaying) {
				GameObject.Find ("timerS").GetComponent<AudioSource> ().Play ();
			}
			GameManager.Instance.i_timer4 = GameManager.Instance.i_timer4 - Time.deltaTime;
			tm4.text = "00 : " + ((int)GameManager.Instance.i_timer4).ToString ("00") + "";
			if (GameManager.Instance.i_timer4 < 1) {
				GameObject.Find ("mS").GetComponent<AudioSource> ().Stop ();
				GameObject.Find ("timerS").GetComponent<AudioSource> ().Stop ();
				GameObject.Find ("timerEnd").GetComponent<AudioSource> ().Play ();
				GameManager.Instance.i_time4 = true;
				iTween.Stop (GameObject.Find ("bubbles3"));
				GameObject.Find ("bubbles3").SetActive (false);
				GameObject.Find ("water1c").SetActive (false);
				GameObject.Find ("legs4").GetComponent<Animator> ().enabled = false;
			}
		}
			
	}
}
