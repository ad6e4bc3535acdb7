/*
 * Plays out a basket-drop sequence whose layout is picked by GameManager.Instance.xt (1 to 4),
 * sharing progress through GameManager fields. Start resets ctr, count and flag and starts
 * moveBasket, which sets the two label sprites, drops bas1 and enables the first door button;
 * count then holds that door's number (1, 2, 5 or 6). open_door(d) swaps door d from its closed to
 * its open sprite. hideBox shrinks and moves the basket chosen by count, hides it, then starts
 * move_next. move_next closes door count and either drops bas2 at a second door (count plus 2) or,
 * at that second door, plays GudS and moves next. next_scene destroys bgsound and loads scene 0.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class dropClothes : MonoBehaviour
{
    int x;
    /// <summary>
    /// Indexed in pairs per xt (0 and 2, 1 and 3, 4 and 6, or 5 and 7), so the array needs at least
    /// eight sprites.
    /// </summary>
    public Sprite[] labels;
	// Use this for initialization
	void Start ()
    {
        // Forces a 1.5 width-to-height camera aspect regardless of screen shape.
        Camera.main.aspect = 1.5f;
        GameManager.Instance.ctr = 1;
        // count 1 is already the first door for xt 1; the other layouts overwrite it inside
        // moveBasket.
        GameManager.Instance.count = 1;
        GameManager.Instance.flag = true;
        // Started by name, so renaming moveBasket means changing this string too, since the
        // compiler does not check it.
        StartCoroutine("moveBasket");
        Debug.Log(x);
	}
    /// <summary>
    /// Each branch shows the first door's closed Image, waits, drops bas1 with a bounce, then waits
    /// for that two-second tween before enabling the door's Button, so the door cannot be clicked
    /// while the basket is still moving. Layouts 3 and 4 first slide bg to local x -13.55 before
    /// the door appears.
    /// </summary>
    IEnumerator moveBasket()
    {
        if(GameManager.Instance.xt == 1)
        {
            GameObject.Find("label1").GetComponent<SpriteRenderer>().sprite = labels[0];
            GameObject.Find("label2").GetComponent<SpriteRenderer>().sprite = labels[2];
            GameObject.Find("close_door1").GetComponent<Image>().enabled = true;
            yield return new WaitForSeconds(2.0f);
            // Odd-numbered doors always take a basket at local x 1.07 and even ones at 4.57, both
            // at local y -2.13.
            iTween.MoveTo(GameObject.Find("bas1"), iTween.Hash("x",1.07f,"y",-2.13f,"islocal",true,"time",2.0f,"easetype",iTween.EaseType.easeOutBounce));
            yield return new WaitForSeconds(2.0f);
            GameObject.Find("close_door1").GetComponent<Button>().enabled = true;
        }
        if(GameManager.Instance.xt == 2)
        {
            GameObject.Find("label1").GetComponent<SpriteRenderer>().sprite = labels[1];
            GameObject.Find("label2").GetComponent<SpriteRenderer>().sprite = labels[3];
            // Clears the flag Start set, so flag ends false only for layouts 2 and 4.
            GameManager.Instance.flag = false;
            GameManager.Instance.count = 2;
            GameObject.Find("close_door2").GetComponent<Image>().enabled = true;
            yield return new WaitForSeconds(2.0f);
            iTween.MoveTo(GameObject.Find("bas1"), iTween.Hash("x",4.57f,"y",-2.13f,"islocal",true,"time",2.0f,"easetype",iTween.EaseType.easeOutBounce));
            yield return new WaitForSeconds(2.0f);
            GameObject.Find("close_door2").GetComponent<Button>().enabled = true;
        }
        if(GameManager.Instance.xt == 3)
        {
            GameObject.Find("label1").GetComponent<SpriteRenderer>().sprite = labels[4];
            GameObject.Find("label2").GetComponent<SpriteRenderer>().sprite = labels[6];
            // Layouts 3 and 4 use count 5 or 6, so their door pairs are 5 and 7 or 6 and 8.
            GameManager.Instance.count = 5;
            yield return new WaitForSeconds(1.0f);
            // Linear two-second slide; the following two-second wait lets it finish before the
            // door Image is shown.
            iTween.MoveTo(GameObject.Find("bg"), iTween.Hash("x",-13.55f,"y",0.18f,"islocal",true,"time",2.0f,"easetype",iTween.EaseType.linear));
            yield return new WaitForSeconds(2.0f);
            GameObject.Find("close_door5").GetComponent<Image>().enabled = true;
            iTween.MoveTo(GameObject.Find("bas1"), iTween.Hash("x",1.07f,"y",-2.13f,"islocal",true,"time",2.0f,"easetype",iTween.EaseType.easeOutBounce));
            yield return new WaitForSeconds(2.0f);
            GameObject.Find("close_door5").GetComponent<Button>().enabled = true;
        }
        if(GameManager.Instance.xt == 4)
        {
            GameObject.Find("label1").GetComponent<SpriteRenderer>().sprite = labels[5];
            GameObject.Find("label2").GetComponent<SpriteRenderer>().sprite = labels[7];
            GameManager.Instance.flag = false;
            GameManager.Instance.count = 6;
            yield return new WaitForSeconds(1.0f);
            iTween.MoveTo(GameObject.Find("bg"), iTween.Hash("x",-13.55f,"y",0.18f,"islocal",true,"time",2.0f,"easetype",iTween.EaseType.linear));
            yield return new WaitForSeconds(2.0f);
            GameObject.Find("close_door6").GetComponent<Image>().enabled = true;
            iTween.MoveTo(GameObject.Find("bas1"), iTween.Hash("x",4.57f,"y",-2.13f,"islocal",true,"time",2.0f,"easetype",iTween.EaseType.easeOutBounce));
            yield return new WaitForSeconds(2.0f);
            GameObject.Find("close_door6").GetComponent<Button>().enabled = true;
        }
    }
    /// <summary>
    /// count picks the basket and target: 1 or 5 send bas1 toward x -1.72, 3 or 7 send bas2 toward
    /// -1.67, 2 or 6 send bas1 and 4 or 8 send bas2 toward 2.81, each to half scale over two
    /// seconds. These MoveTo calls omit islocal, so the targets are world positions, unlike the
    /// local drop positions elsewhere. A count outside 1 to 8 skips straight to the final wait.
    /// </summary>
    IEnumerator hideBox()
    {
        if(GameManager.Instance.count == 1 || GameManager.Instance.count == 5)
        {
            iTween.ScaleTo(GameObject.Find("bas1"), iTween.Hash("x", 0.5f, "y", 0.5f, "time", 2.0f, "easetype", iTween.EaseType.linear));
            iTween.MoveTo(GameObject.Find("bas1"), iTween.Hash("x", -1.72f, "y", 0.56, "time", 2.0f, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(2.0f);
            // GameObject.Find only searches active objects, so after this the basket cannot be
            // looked up by name again.
            GameObject.Find("bas1").SetActive(false);
        }
        else if(GameManager.Instance.count == 3 || GameManager.Instance.count == 7)
        {
            iTween.ScaleTo(GameObject.Find("bas2"),iTween.Hash("x",0.5f,"y",0.5f, "time", 2.0f, "easetype", iTween.EaseType.linear));
            iTween.MoveTo(GameObject.Find("bas2"), iTween.Hash("x", -1.67f, "y", 0.51, "time", 2.0f, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(2.0f);
            GameObject.Find("bas2").SetActive(false);
        }
        else if(GameManager.Instance.count == 2 || GameManager.Instance.count == 6)
        {
            Debug.Log("count2");
            iTween.ScaleTo(GameObject.Find("bas1"),iTween.Hash("x",0.5f,"y",0.5f, "time", 2.0f, "easetype", iTween.EaseType.linear));
            iTween.MoveTo(GameObject.Find("bas1"),iTween.Hash("x",2.81f,"y",0.73, "time", 2.0f, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(2.0f);
            GameObject.Find("bas1").SetActive(false);
        }
        else if(GameManager.Instance.count == 4 || GameManager.Instance.count == 8)
        {
            iTween.ScaleTo(GameObject.Find("bas2"),iTween.Hash("x",0.5f,"y",0.5f, "time", 2.0f, "easetype", iTween.EaseType.linear));
            iTween.MoveTo(GameObject.Find("bas2"), iTween.Hash("x", 2.81f, "y", 0.73, "time", 2.0f, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(2.0f);
            GameObject.Find("bas2").SetActive(false);
        }
        // A further one-second pause, then move_next runs with count still naming the door just
        // used.
        yield return new WaitForSeconds(1.0f);
        StartCoroutine("move_next");
    }
    IEnumerator move_next()
    {
        // Undoes open_door for door count: shows the closed sprite, hides the open one and
        // disables the Button so that door cannot be triggered again.
        GameObject.Find("Close_d"+GameManager.Instance.count).GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("open_door"+GameManager.Instance.count).GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("close_door"+GameManager.Instance.count).GetComponent<Button>().enabled = false;
        yield return new WaitForSeconds(2.0f);
        // The first door of a layout leads to the second, and the second ends the layout. Example
        // for xt 3: count 5 slides bg to local x -22.64, drops bas2 at 1.07 and sets count to 7. A
        // later pass with count 7 hides bas2 in hideBox, closes door 7, plays GudS and moves next
        // to local (410, 6).
        if(GameManager.Instance.xt == 1)
        {
            if(GameManager.Instance.count == 1)
            {
                iTween.MoveTo(GameObject.Find("bg"),iTween.Hash("x",-3.44f,"y",0.18,"time",2.0f,"islocal",true,"easetype",iTween.EaseType.linear));
                yield return new WaitForSeconds(2.0f);
                iTween.MoveTo(GameObject.Find("bas2"), iTween.Hash("x", 1.07f, "y", -2.13, "time", 2.0f, "islocal", true, "easetype", iTween.EaseType.easeOutBounce));
                // count is advanced before the two lookups so they target the second door, here 3;
                // its Image and Button are enabled together, without waiting for the bas2 drop to
                // finish.
                GameManager.Instance.count = 3;
                GameObject.Find("close_door"+GameManager.Instance.count).GetComponent<Image>().enabled = true;
                GameObject.Find("close_door" + GameManager.Instance.count).GetComponent<Button>().enabled = true;
            }
            else if(GameManager.Instance.count == 3)
            {
                GameObject.Find("GudS").GetComponent<AudioSource>().Play();
                yield return new WaitForSeconds(1.0f);
                // Bounces next to local (410, 6) over two seconds, the last step of this layout.
                iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 410.0f, "y", 6.0f, "islocal", true, "time", 2.0f, "easetype", iTween.EaseType.easeOutBounce));
            }
        }
        else if(GameManager.Instance.xt == 2)
        {
            if(GameManager.Instance.count == 2)
            {
                iTween.MoveTo(GameObject.Find("bg"),iTween.Hash("x",-3.44f,"y",0.18,"time",2.0f,"islocal",true,"easetype",iTween.EaseType.linear));
                yield return new WaitForSeconds(2.0f);
                iTween.MoveTo(GameObject.Find("bas2"), iTween.Hash("x", 4.57f, "y", -2.13, "time", 2.0f, "islocal", true, "easetype", iTween.EaseType.easeOutBounce));
                GameManager.Instance.count = 4;
                GameObject.Find("close_door"+GameManager.Instance.count).GetComponent<Image>().enabled = true;
                GameObject.Find("close_door" + GameManager.Instance.count).GetComponent<Button>().enabled = true;
            }
            else if(GameManager.Instance.count == 4)
            {
                GameObject.Find("GudS").GetComponent<AudioSource>().Play();
                yield return new WaitForSeconds(1.0f);
                iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 410.0f, "y", 6.0f, "islocal", true, "time", 2.0f, "easetype", iTween.EaseType.easeOutBounce));
            }
        }
        else if(GameManager.Instance.xt == 3)
        {
            if(GameManager.Instance.count == 5)
            {
                iTween.MoveTo(GameObject.Find("bg"),iTween.Hash("x",-22.64f,"y",0.18,"time",2.0f,"islocal",true,"easetype",iTween.EaseType.linear));
                yield return new WaitForSeconds(2.0f);
                iTween.MoveTo(GameObject.Find("bas2"), iTween.Hash("x", 1.07f, "y", -2.13, "time", 2.0f, "islocal", true, "easetype", iTween.EaseType.easeOutBounce));
                GameManager.Instance.count = 7;
                GameObject.Find("close_door"+GameManager.Instance.count).GetComponent<Image>().enabled = true;
                GameObject.Find("close_door" + GameManager.Instance.count).GetComponent<Button>().enabled = true;
            }
            else if(GameManager.Instance.count == 7)
            {
                GameObject.Find("GudS").GetComponent<AudioSource>().Play();
                yield return new WaitForSeconds(1.0f);
                iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 410.0f, "y", 6.0f, "islocal", true, "time", 2.0f, "easetype", iTween.EaseType.easeOutBounce));
            }
        }
        else if(GameManager.Instance.xt == 4)
        {
            if(GameManager.Instance.count == 6)
            {
                iTween.MoveTo(GameObject.Find("bg"),iTween.Hash("x",-22.64f,"y",0.18,"time",2.0f,"islocal",true,"easetype",iTween.EaseType.linear));
                yield return new WaitForSeconds(2.0f);
                iTween.MoveTo(GameObject.Find("bas2"), iTween.Hash("x", 4.57f, "y", -2.13, "time", 2.0f, "islocal", true, "easetype", iTween.EaseType.easeOutBounce));
                GameManager.Instance.count = 8;
                GameObject.Find("close_door"+GameManager.Instance.count).GetComponent<Image>().enabled = true;
                GameObject.Find("close_door" + GameManager.Instance.count).GetComponent<Button>().enabled = true;
            }
            else if(GameManager.Instance.count == 8)
            {
                GameObject.Find("GudS").GetComponent<AudioSource>().Play();
                yield return new WaitForSeconds(1.0f);
                iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 410.0f, "y", 6.0f, "islocal", true, "time", 2.0f, "easetype", iTween.EaseType.easeOutBounce));
            }
        }
        yield return new WaitForSeconds(1.0f);
    }
    /// <summary>
    /// Destroys bgsound and calls DorbeVan.ShowUnityAd; Application.LoadLevel(0) then loads the
    /// scene at build index 0.
    /// </summary>
    public void next_scene()
    {
        Destroy(GameObject.Find("bgsound"));
        DorbeVan.ShowUnityAd();
        Application.LoadLevel(0);
    }
    /// <summary>
    /// d picks the door objects by name suffix, and every case from 1 to 8 runs the same three
    /// steps: hide Close_d d and the close_door d Image, and show open_door d. Any other d changes
    /// nothing.
    /// </summary>
    public void open_door(int d)
    {
        switch(d)
        {
        case 1:
            GameObject.Find("Close_d" + d).GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("close_door" + d).GetComponent<Image>().enabled = false;
            GameObject.Find("open_door" + d).GetComponent<SpriteRenderer>().enabled = true;
            break;
        case 2:
            GameObject.Find("Close_d" + d).GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("close_door" + d).GetComponent<Image>().enabled = false;
            GameObject.Find("open_door" + d).GetComponent<SpriteRenderer>().enabled = true;
            break;
        case 3:
            GameObject.Find("Close_d" + d).GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("close_door" + d).GetComponent<Image>().enabled = false;
            GameObject.Find("open_door" + d).GetComponent<SpriteRenderer>().enabled = true;
            break;
        case 4:
            GameObject.Find("Close_d" + d).GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("close_door" + d).GetComponent<Image>().enabled = false;
            GameObject.Find("open_door" + d).GetComponent<SpriteRenderer>().enabled = true;
            break;
        case 5:
            GameObject.Find("Close_d" + d).GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("close_door" + d).GetComponent<Image>().enabled = false;
            GameObject.Find("open_door" + d).GetComponent<SpriteRenderer>().enabled = true;
            break;
        case 6:
            GameObject.Find("Close_d" + d).GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("close_door" + d).GetComponent<Image>().enabled = false;
            GameObject.Find("open_door" + d).GetComponent<SpriteRenderer>().enabled = true;
            break;
        case 7:
            GameObject.Find("Close_d" + d).GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("close_door" + d).GetComponent<Image>().enabled = false;
            GameObject.Find("open_door" + d).GetComponent<SpriteRenderer>().enabled = true;
            break;
        case 8:
            GameObject.Find("Close_d" + d).GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("close_door" + d).GetComponent<Image>().enabled = false;
            GameObject.Find("open_door" + d).GetComponent<SpriteRenderer>().enabled = true;
            break;
        }

    }
    // Update is called once per frame
    void Update ()
    {
	}
}
