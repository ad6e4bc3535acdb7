/*
 * Runs a timed clothes-collecting scene. On start it picks one of four layouts at random, animates
 * a basket and background into place with iTween and coroutines, and turns on a door. open_door,
 * given a door number from 1 to 8, stops that door's lights, shows the open door and starts
 * get_Clothes to reveal a cloth item. move_next closes the current door and either moves the scene
 * to the layout's second door or brings in the next object. The layout number x and the shared
 * GameManager.Instance fields count and ctr are built into every object name looked up, so scene
 * names must follow these patterns.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
/// <summary>
/// Apart from the layout number, progress lives in GameManager.Instance fields, which any other
/// script using that singleton shares.
/// </summary>
public class collect_clothes : MonoBehaviour
{
    /// <summary>
    /// Layout chosen in Start, 1 to 4. Each coroutine branches on it to pick door numbers, light
    /// suffixes and cloth name prefixes; any other value makes every branch skip.
    /// </summary>
    int x;
    void Start () {
        // Forces a 3:2 width-to-height ratio on the main camera whatever the window's shape.
        Camera.main.aspect = 1.5f;   		
		DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.BottomCenter);
        // Resets shared progress before any coroutine reads it. ctr selects the cloth index used
        // by get_Clothes, count names the active door, and flag starts true. moveBasket then
        // overrides count for layouts 2 to 4, and flag for layouts 2 and 4.
        GameManager.Instance.ctr = 1;
        GameManager.Instance.count = 1;
        GameManager.Instance.flag = true;
		// The integer overload of Random.Range excludes its upper bound, so x is 1, 2, 3 or 4 with
		// equal chance.
		x = Random.Range (1, 5);
		// Started by name, so the string must match the method exactly, and
		// StopCoroutine("moveBasket") can halt it.
		StartCoroutine ("moveBasket");
		Debug.Log (x);
	}


	/// <summary>
	/// Prepares the first door of the chosen layout. It copies x into GameManager.Instance.xt,
	/// starts three light animators and the blink sound, and shows the door image. It then tweens
	/// the basket into place (for layouts 3 and 4, after scrolling the background) and only then
	/// enables the door's Button. The layout-to-door mapping is 1→1, 2→2, 3→5, 4→6. The light
	/// suffix is the door number minus one, and door 1 has no suffix.
	/// </summary>
	IEnumerator moveBasket()
	{
		if(x==1)
		{
			GameManager.Instance.xt = 1;
			GameObject.Find ("greenbtn").GetComponent<Animator> ().enabled = true;	
			GameObject.Find ("blackbtn").GetComponent<Animator> ().enabled = true;
			GameObject.Find ("redbtn").GetComponent<Animator> ().enabled = true;
			GameObject.Find ("lightsBlink").GetComponent<AudioSource> ().Play ();
			// The Image appears now, but this script turns on the Button only after both 2-second
			// waits, after the basket's bounce has had time to finish.
			GameObject.Find ("close_door1").GetComponent<UnityEngine.UI.Image> ().enabled = true;
			yield return new WaitForSeconds (2f);
			// Local-space move. Layouts 1 and 3 put the basket at x 1.07 and layouts 2 and 4 at
			// 4.57. The 2-second tween is as long as the wait that follows.
			iTween.MoveTo (GameObject.Find ("basket"), iTween.Hash ("x", 1.07f, "y", -2.13f, "islocal", true, "time", 2.0f, "easetype", iTween.EaseType.easeOutBounce));
			yield return new WaitForSeconds (2f);
			GameObject.Find ("close_door1").GetComponent<UnityEngine.UI.Button> ().enabled = true;
		}
		if(x==2)
		{
			GameManager.Instance.xt = 2;
			// count 2 makes move_next look up door 2 objects. flag is cleared only here and in
			// layout 4.
			GameManager.Instance.flag = false;
			GameManager.Instance.count = 2;
			GameObject.Find ("greenbtn1").GetComponent<Animator> ().enabled = true;	
			GameObject.Find ("blackbtn1").GetComponent<Animator> ().enabled = true;
			GameObject.Find ("redbtn1").GetComponent<Animator> ().enabled = true;
			GameObject.Find ("lightsBlink").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("close_door2").GetComponent<UnityEngine.UI.Image> ().enabled = true;
			yield return new WaitForSeconds (2f);
			iTween.MoveTo (GameObject.Find ("basket"), iTween.Hash ("x", 4.57f, "y", -2.13f, "islocal", true, "time", 2.0f, "easetype", iTween.EaseType.easeOutBounce));
			yield return new WaitForSeconds (2f);
			GameObject.Find ("close_door2").GetComponent<UnityEngine.UI.Button> ().enabled = true;
		}
		if(x==3)
		{

			GameManager.Instance.xt = 3;
			// count 5 matches close_door5 below; move_next later advances it to 7.
			GameManager.Instance.count=5;
			GameObject.Find ("greenbtn4").GetComponent<Animator> ().enabled = true;	
			GameObject.Find ("blackbtn4").GetComponent<Animator> ().enabled = true;
			GameObject.Find ("redbtn4").GetComponent<Animator> ().enabled = true;
			GameObject.Find ("lightsBlink").GetComponent<AudioSource> ().Play ();
			yield return new WaitForSeconds (1f);
			// Layouts 3 and 4 scroll the background to x -13.55 before the basket drops, so their
			// door image appears only after this 2-second scroll.
			iTween.MoveTo (GameObject.Find ("bg"), iTween.Hash ("x", -13.55f, "y", 0.18f,"islocal", true, "time", 2.0f,"easetype",iTween.EaseType.linear));
			yield return new WaitForSeconds (2f);
			GameObject.Find ("close_door5").GetComponent<UnityEngine.UI.Image> ().enabled = true;
			iTween.MoveTo (GameObject.Find ("basket"), iTween.Hash ("x", 1.07f, "y", -2.13f, "islocal", true, "time", 2.0f, "easetype", iTween.EaseType.easeOutBounce));
			yield return new WaitForSeconds (2f);
			GameObject.Find ("close_door5").GetComponent<UnityEngine.UI.Button> ().enabled = true;
		}
		if(x==4)
		{
			GameManager.Instance.xt = 4;
			GameManager.Instance.flag = false;
			// count 6 pairs with close_door6; move_next later advances it to 8.
			GameManager.Instance.count = 6;
			GameObject.Find ("greenbtn5").GetComponent<Animator> ().enabled = true;	
			GameObject.Find ("blackbtn5").GetComponent<Animator> ().enabled = true;
			GameObject.Find ("redbtn5").GetComponent<Animator> ().enabled = true;
			GameObject.Find ("lightsBlink").GetComponent<AudioSource> ().Play ();
			yield return new WaitForSeconds (1f);
			iTween.MoveTo (GameObject.Find ("bg"), iTween.Hash ("x", -13.55f, "y", 0.18f,"islocal", true, "time", 2.0f,"easetype",iTween.EaseType.linear));
			yield return new WaitForSeconds (2f);
			GameObject.Find ("close_door6").GetComponent<UnityEngine.UI.Image> ().enabled = true;
			iTween.MoveTo (GameObject.Find ("basket"), iTween.Hash ("x", 4.57f, "y", -2.13f, "islocal", true, "time", 2.0f, "easetype", iTween.EaseType.easeOutBounce));
			yield return new WaitForSeconds (2f);
			GameObject.Find ("close_door6").GetComponent<UnityEngine.UI.Button> ().enabled = true;
		}
	}


    /// <summary>
    /// Reveals one cloth item and its dust sprite for the current layout. Each name is a per-layout
    /// prefix plus GameManager.Instance.ctr: c/dust for 1, ch/dus for 2, cl/dusty for 3 and
    /// cloth/ds for 4. For example, with ctr = 1 and x = 3 it finds cl1 and dusty1. The item drops
    /// to local y -0.52 while shrinking to 0.7 over 2 seconds. ctr itself is not changed here.
    /// </summary>
    IEnumerator get_Clothes()
    {
		if(x==1)
		{
			yield return new WaitForSeconds(1f);
			// GameObject.Find only returns active objects, and a miss makes the GetComponent call
			// throw, so each named item must exist and be active.
			GameObject.Find("c"+GameManager.Instance.ctr).GetComponent<SpriteRenderer>().enabled=true;
			GameObject.Find("dust"+GameManager.Instance.ctr).GetComponent<SpriteRenderer>().enabled=true;
			iTween.MoveTo(GameObject.Find("c" + GameManager.Instance.ctr), iTween.Hash("y", -0.52f, "islocal", true, "time", 2.0f,"easetype",iTween.EaseType.linear));
			iTween.ScaleTo(GameObject.Find("c"+GameManager.Instance.ctr), iTween.Hash("x", 0.7f,"y",0.7f, "time",2.0f,"easetype",iTween.EaseType.linear));
			yield return new WaitForSeconds(2f);
			// The collider is switched on only after the 2-second drop and shrink, so physics hits
			// on the item are possible only once it has landed.
			GameObject.Find("c"+GameManager.Instance.ctr).GetComponent<BoxCollider>().enabled=true;
			// Pulses between 0.7 and 0.8 scale every second with pingPong looping, which repeats
			// until the tween is stopped.
			iTween.ScaleTo(GameObject.Find("c" + GameManager.Instance.ctr), iTween.Hash("x", 0.8f, "y", 0.8f, "time", 1.0f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong)); 
		}
		else if (x==2){
			yield return new WaitForSeconds(1f);
			GameObject.Find("ch"+GameManager.Instance.ctr).GetComponent<SpriteRenderer>().enabled=true;
			GameObject.Find("dus"+GameManager.Instance.ctr).GetComponent<SpriteRenderer>().enabled=true;
			iTween.MoveTo(GameObject.Find("ch" + GameManager.Instance.ctr), iTween.Hash("y", -0.52f, "islocal", true, "time", 2.0f,"easetype",iTween.EaseType.linear));
			iTween.ScaleTo(GameObject.Find("ch"+GameManager.Instance.ctr), iTween.Hash("x", 0.7f,"y",0.7f, "time",2.0f,"easetype",iTween.EaseType.linear));
			yield return new WaitForSeconds(2f);
			GameObject.Find("ch"+GameManager.Instance.ctr).GetComponent<BoxCollider>().enabled=true;
			iTween.ScaleTo(GameObject.Find("ch" + GameManager.Instance.ctr), iTween.Hash("x", 0.8f, "y", 0.8f, "time", 1.0f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong)); 
		}
		else if (x==3){
			yield return new WaitForSeconds(1f);
			GameObject.Find("cl"+GameManager.Instance.ctr).GetComponent<SpriteRenderer>().enabled=true;
			GameObject.Find("dusty"+GameManager.Instance.ctr).GetComponent<SpriteRenderer>().enabled=true;
			iTween.MoveTo(GameObject.Find("cl" + GameManager.Instance.ctr), iTween.Hash("y", -0.52f, "islocal", true, "time", 2.0f,"easetype",iTween.EaseType.linear));
			iTween.ScaleTo(GameObject.Find("cl"+GameManager.Instance.ctr), iTween.Hash("x", 0.7f,"y",0.7f, "time",2.0f,"easetype",iTween.EaseType.linear));
			yield return new WaitForSeconds(2f);
			GameObject.Find("cl"+GameManager.Instance.ctr).GetComponent<BoxCollider>().enabled=true;
			iTween.ScaleTo(GameObject.Find("cl" + GameManager.Instance.ctr), iTween.Hash("x", 0.8f, "y", 0.8f, "time", 1.0f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong)); 
		}
		else if (x==4){
			yield return new WaitForSeconds(1f);
			GameObject.Find("cloth"+GameManager.Instance.ctr).GetComponent<SpriteRenderer>().enabled=true;
			GameObject.Find("ds"+GameManager.Instance.ctr).GetComponent<SpriteRenderer>().enabled=true;
			iTween.MoveTo(GameObject.Find("cloth" + GameManager.Instance.ctr), iTween.Hash("y", -0.52f, "islocal", true, "time", 2.0f,"easetype",iTween.EaseType.linear));
			iTween.ScaleTo(GameObject.Find("cloth"+GameManager.Instance.ctr), iTween.Hash("x", 0.7f,"y",0.7f, "time",2.0f,"easetype",iTween.EaseType.linear));
			yield return new WaitForSeconds(2f);
			GameObject.Find("cloth"+GameManager.Instance.ctr).GetComponent<BoxCollider>().enabled=true;
			iTween.ScaleTo(GameObject.Find("cloth" + GameManager.Instance.ctr), iTween.Hash("x", 0.8f, "y", 0.8f, "time", 1.0f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong)); 
		}

    }
    /// <summary>
    /// Closes the door named by count and steps through the layout's two doors. On the first door
    /// (count 1, 2, 5 or 6) it slides the basket off to the right and scrolls the background. It
    /// then bounces basket2 in, advances count to 3, 4, 7 or 8, and enables that door's Image and
    /// Button. On the second door it slides basket2 away and bounces the next object in. Any other
    /// count only closes the door and waits.
    /// </summary>
    IEnumerator move_next()
    {

        // These lookups use count before any branch changes it, so they target the door just
        // finished. Disabling its Button stops further clicks on it.
        GameObject.Find("Close_d" + GameManager.Instance.count).GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("open_door" + GameManager.Instance.count).GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("close_door" + GameManager.Instance.count).GetComponent<UnityEngine.UI.Button>().enabled = false;
        yield return new WaitForSeconds(2f);
		if(x==1)
		{
	        if (GameManager.Instance.count == 1)
	        {
	            iTween.MoveTo(GameObject.Find("basket"), iTween.Hash("x", 36.2f, "y", -2.26, "time", 2.0f, "islocal", true, "easetype", iTween.EaseType.linear));
	            yield return new WaitForSeconds(1f);
	            // Layouts 1 and 2 scroll the background to x -3.44 for their second door. Layouts
	            // 3 and 4 go from -13.55 on to -22.64.
	            iTween.MoveTo(GameObject.Find("bg"), iTween.Hash("x", -3.44f, "y", 0.18, "time", 2.0f, "islocal", true, "easetype", iTween.EaseType.linear));
	            yield return new WaitForSeconds(2f);
	            iTween.MoveTo(GameObject.Find("basket2"), iTween.Hash("x", 1.07f, "y", -2.13, "time", 2.0f, "islocal", true, "easetype", iTween.EaseType.easeOutBounce));
	            // Advancing count before the two lookups makes them find close_door3, the layout's
	            // second door. It also sends the next move_next call into the else branch.
	            GameManager.Instance.count = 3;
				GameObject.Find("close_door"+GameManager.Instance.count).GetComponent<UnityEngine.UI.Image>().enabled = true;
				GameObject.Find("close_door"+GameManager.Instance.count).GetComponent<UnityEngine.UI.Button>().enabled = true;
	        }
		    else if (GameManager.Instance.count == 3)
		    {
		        yield return new WaitForSeconds(1f);
		        iTween.MoveTo(GameObject.Find("basket2"), iTween.Hash("x", 36.2f, "y", -2.26, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear));
		        yield return new WaitForSeconds(1f);
		        // Last step for layout 1: next bounces to local (410, 6) once basket2 has had 1
		        // second to start leaving.
		        iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 410f, "y", 6f, "islocal", true, "time", 2.0f, "easetype", iTween.EaseType.easeOutBounce));
		    }
		}else if(x==2)
		{
	        if (GameManager.Instance.count == 2)
	        {
	            iTween.MoveTo(GameObject.Find("basket"), iTween.Hash("x", 36f, "y", -2.26, "time", 2.0f, "islocal", true, "easetype", iTween.EaseType.linear));
	            yield return new WaitForSeconds(1f);
	            iTween.MoveTo(GameObject.Find("bg"), iTween.Hash("x", -3.44f, "y", 0.18, "time", 2.0f, "islocal", true, "easetype", iTween.EaseType.linear));
	            yield return new WaitForSeconds(2f);
	            iTween.MoveTo(GameObject.Find("basket2"), iTween.Hash("x", 4.57f, "y", -2.13, "time", 2.0f, "islocal", true, "easetype", iTween.EaseType.easeOutBounce));
	            // Door 4 becomes the active door for layout 2, and the following lookups resolve
	            // to close_door4.
	            GameManager.Instance.count = 4;
				GameObject.Find("close_door"+GameManager.Instance.count).GetComponent<UnityEngine.UI.Image>().enabled = true;
				GameObject.Find("close_door"+GameManager.Instance.count).GetComponent<UnityEngine.UI.Button>().enabled = true;
	        }
		    else if (GameManager.Instance.count == 4)
		    {
		        yield return new WaitForSeconds(1f);
		        iTween.MoveTo(GameObject.Find("basket2"), iTween.Hash("x", 36f, "y", -2.26, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear));
		        yield return new WaitForSeconds(1f);
		        iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 410f, "y", 6f, "islocal", true, "time", 2.0f, "easetype", iTween.EaseType.easeOutBounce));
		    }
		}
		else if(x==3)
		{
	        if (GameManager.Instance.count == 5)
	        {
	            iTween.MoveTo(GameObject.Find("basket"), iTween.Hash("x", 36f, "y", -2.26, "time", 2.0f, "islocal", true, "easetype", iTween.EaseType.linear));
	            yield return new WaitForSeconds(1f);
	            iTween.MoveTo(GameObject.Find("bg"), iTween.Hash("x", -22.64f, "y", 0.18, "time", 2.0f, "islocal", true, "easetype", iTween.EaseType.linear));
	            yield return new WaitForSeconds(2f);
	            iTween.MoveTo(GameObject.Find("basket2"), iTween.Hash("x", 1.07f, "y", -2.13, "time", 2.0f, "islocal", true, "easetype", iTween.EaseType.easeOutBounce));
	            // Door 7 becomes the active door for layout 3.
	            GameManager.Instance.count = 7;
				GameObject.Find("close_door"+GameManager.Instance.count).GetComponent<UnityEngine.UI.Image>().enabled = true;
				GameObject.Find("close_door"+GameManager.Instance.count).GetComponent<UnityEngine.UI.Button>().enabled = true;
	        }
		    else if (GameManager.Instance.count == 7)
		    {
		        yield return new WaitForSeconds(1f);
		        iTween.MoveTo(GameObject.Find("basket2"), iTween.Hash("x", 36f, "y", -2.26, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear));
		        yield return new WaitForSeconds(1f);
		        iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 410f, "y", 6f, "islocal", true, "time", 2.0f, "easetype", iTween.EaseType.easeOutBounce));
		    }
		}
		else if(x==4)
		{
	        if (GameManager.Instance.count == 6)
	        {
	            iTween.MoveTo(GameObject.Find("basket"), iTween.Hash("x", 36f, "y", -2.26, "time", 2.0f, "islocal", true, "easetype", iTween.EaseType.linear));
	            yield return new WaitForSeconds(1f);
	            iTween.MoveTo(GameObject.Find("bg"), iTween.Hash("x", -22.64f, "y", 0.18, "time", 2.0f, "islocal", true, "easetype", iTween.EaseType.linear));
	            yield return new WaitForSeconds(2f);
	            iTween.MoveTo(GameObject.Find("basket2"), iTween.Hash("x", 4.57f, "y", -2.13, "time", 2.0f, "islocal", true, "easetype", iTween.EaseType.easeOutBounce));
	            // Door 8 becomes the active door for layout 4.
	            GameManager.Instance.count = 8;
				GameObject.Find("close_door"+GameManager.Instance.count).GetComponent<UnityEngine.UI.Image>().enabled = true;
				GameObject.Find("close_door"+GameManager.Instance.count).GetComponent<UnityEngine.UI.Button>().enabled = true;
	        }
		    else if (GameManager.Instance.count == 8)
		    {
		        yield return new WaitForSeconds(1f);
		        iTween.MoveTo(GameObject.Find("basket2"), iTween.Hash("x", 36f, "y", -2.26, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear));
		        yield return new WaitForSeconds(1f);
		        iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 410f, "y", 6f, "islocal", true, "time", 2.0f, "easetype", iTween.EaseType.easeOutBounce));
		    }
		}
        // A trailing 1-second wait that runs on every path; nothing follows it.
        yield return new WaitForSeconds(1f);
	}
    /// <summary>
    /// Plays the click sound and loads the scene named LoadingScene. SceneNumber is set first, and
    /// because it is static it keeps the value 1 after the load.
    /// </summary>
    public void next_scene()
    {
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        LoadingScene.SceneNumber = 1;
        SceneManager.LoadScene("LoadingScene");
    }
    /// <summary>
    /// Handles door number d from 1 to 8. It stops the door's three light animators and the blink
    /// sound, hides the Close_d and close_door images, shows open_door and starts get_Clothes.
    /// Light objects use suffix d - 1, except door 1, which has none; for example, d = 5 stops
    /// greenbtn4. Values outside 1 to 8 match no case and do nothing.
    /// </summary>
    public void open_door(int d)
    {

        switch (d)
        {
            case 1:
				
				GameObject.Find("greenbtn").GetComponent<Animator>().enabled =false;
				GameObject.Find("blackbtn").GetComponent<Animator>().enabled =false;
				GameObject.Find("redbtn").GetComponent<Animator>().enabled =false;
				// A single lightsBlink source serves every door, so opening any door silences it.
				GameObject.Find("lightsBlink").GetComponent<AudioSource>().Stop();
                GameObject.Find("Close_d" + d).GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("close_door" + d).GetComponent<UnityEngine.UI.Image>().enabled = false;
                GameObject.Find("open_door" + d).GetComponent<SpriteRenderer>().enabled = true;
				// get_Clothes picks its objects from x and ctr, not from d, so the door number
				// only decides which door visuals change here.
				StartCoroutine("get_Clothes");
                break;
            case 2:
				GameObject.Find("greenbtn1").GetComponent<Animator>().enabled =false;
				GameObject.Find("blackbtn1").GetComponent<Animator>().enabled =false;
				GameObject.Find("redbtn1").GetComponent<Animator>().enabled =false;
				GameObject.Find("lightsBlink").GetComponent<AudioSource>().Stop();
                GameObject.Find("Close_d" + d).GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("close_door" + d).GetComponent<UnityEngine.UI.Image>().enabled = false;
                GameObject.Find("open_door" + d).GetComponent<SpriteRenderer>().enabled = true;
				StartCoroutine("get_Clothes");
                break;
            case 3:
				GameObject.Find("greenbtn2").GetComponent<Animator>().enabled =false;
				GameObject.Find("blackbtn2").GetComponent<Animator>().enabled =false;
				GameObject.Find("redbtn2").GetComponent<Animator>().enabled =false;
				GameObject.Find("lightsBlink").GetComponent<AudioSource>().Stop();
                GameObject.Find("Close_d" + d).GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("close_door" + d).GetComponent<UnityEngine.UI.Image>().enabled = false;
                GameObject.Find("open_door" + d).GetComponent<SpriteRenderer>().enabled = true;
				StartCoroutine("get_Clothes");
                break;
            case 4:
				GameObject.Find("greenbtn3").GetComponent<Animator>().enabled =false;
				GameObject.Find("blackbtn3").GetComponent<Animator>().enabled =false;
				GameObject.Find("redbtn3").GetComponent<Animator>().enabled =false;
				GameObject.Find("lightsBlink").GetComponent<AudioSource>().Stop();
                GameObject.Find("Close_d" + d).GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("close_door" + d).GetComponent<UnityEngine.UI.Image>().enabled = false;
                GameObject.Find("open_door" + d).GetComponent<SpriteRenderer>().enabled = true;
				StartCoroutine("get_Clothes");
                break;
            case 5:
				GameObject.Find("greenbtn4").GetComponent<Animator>().enabled =false;
				GameObject.Find("blackbtn4").GetComponent<Animator>().enabled =false;
				GameObject.Find("redbtn4").GetComponent<Animator>().enabled =false;
				GameObject.Find("lightsBlink").GetComponent<AudioSource>().Stop();
                GameObject.Find("Close_d" + d).GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("close_door" + d).GetComponent<UnityEngine.UI.Image>().enabled = false;
                GameObject.Find("open_door" + d).GetComponent<SpriteRenderer>().enabled = true;
				StartCoroutine("get_Clothes");
                break;
            case 6:
				GameObject.Find("greenbtn5").GetComponent<Animator>().enabled =false;
				GameObject.Find("blackbtn5").GetComponent<Animator>().enabled =false;
				GameObject.Find("redbtn5").GetComponent<Animator>().enabled =false;
				GameObject.Find("lightsBlink").GetComponent<AudioSource>().Stop();
                GameObject.Find("Close_d" + d).GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("close_door" + d).GetComponent<UnityEngine.UI.Image>().enabled = false;
                GameObject.Find("open_door" + d).GetComponent<SpriteRenderer>().enabled = true;
				StartCoroutine("get_Clothes");

                break;

            case 7:
				GameObject.Find("greenbtn6").GetComponent<Animator>().enabled =false;
				GameObject.Find("blackbtn6").GetComponent<Animator>().enabled =false;
				GameObject.Find("redbtn6").GetComponent<Animator>().enabled =false;
				GameObject.Find("lightsBlink").GetComponent<AudioSource>().Stop();
                GameObject.Find("Close_d" + d).GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("close_door" + d).GetComponent<UnityEngine.UI.Image>().enabled = false;
                GameObject.Find("open_door" + d).GetComponent<SpriteRenderer>().enabled = true;
				StartCoroutine("get_Clothes");
                break;
            case 8:
				GameObject.Find("greenbtn7").GetComponent<Animator>().enabled =false;
				GameObject.Find("blackbtn7").GetComponent<Animator>().enabled =false;
				GameObject.Find("redbtn7").GetComponent<Animator>().enabled =false;
				GameObject.Find("lightsBlink").GetComponent<AudioSource>().Stop();
                GameObject.Find("Close_d" + d).GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("close_door" + d).GetComponent<UnityEngine.UI.Image>().enabled = false;
                GameObject.Find("open_door" + d).GetComponent<SpriteRenderer>().enabled = true;
				StartCoroutine("get_Clothes");
                break;
        }
    
    }
    /// <summary>
    /// Empty; all timing in this scene comes from coroutines and tweens.
    /// </summary>
    void Update()
    {

    }


}
