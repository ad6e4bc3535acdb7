/*
 * Runs a sewing mini-game scene in which a sticker is stitched onto a series of garments, using
 * state shared through GameManager.Instance. Start resets that state. The UI then calls
 * thread_enter, appear_panel, Choose_sticker and start_stitch in turn. start_stitch starts two
 * coroutines: move_needle, which bobs the needle, and end_stitch, which runs the stitch for 12
 * seconds and records the chosen sticker for the current garment. end_stitch then chains to
 * move_clothes, which brings in the next garment and re-opens the sticker button, or to move_next,
 * which reveals the button that loads the next scene. GameManager.Instance.xt picks the set of
 * garments and ctr counts through them, while flag and flag1 decide when the loops stop.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class stitchSticker : MonoBehaviour
{


    /// <summary>
    /// Panel shown by appear_panel and hidden again by start_stitch once stitching begins.
    /// </summary>
    public GameObject p1;
    /// <summary>
    /// Sticker sprites indexed by the Choose_sticker button number; start_stitch looks the chosen
    /// sprite up here, so it must hold at least 10 entries.
    /// </summary>
    public Sprite[] arr1;
    /// <summary>
    /// Animator controllers matched to arr1 by index: con[i] animates m2 for sticker arr1[i], so
    /// both arrays must stay in the same order.
    /// </summary>
    public RuntimeAnimatorController[] con;

	void Start () {
        // Forces a 3:2 aspect ratio so the fixed local positions used by the tweens below line up
        // on screen.
        Camera.main.aspect = 1.5f;
        // ctr counts garments from 1 within the current xt set, count = -1 means no sticker
        // stitched yet, flag keeps the needle loop running, and flag1 stays true until the last
        // garment of the set is finished.
        GameManager.Instance.ctr = 1;
        GameManager.Instance.count = -1;
        GameManager.Instance.flag = true;
        GameManager.Instance.flag1 = true;

        iTween.MoveTo(GameObject.Find("m2"), iTween.Hash("x", -0.17, "y", 2.35f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));

        iTween.ScaleTo(GameObject.Find("thread"), iTween.Hash("x", 1.2f, "y", 1.2f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

        // One slot per garment across all xt sets, filled by end_stitch with the stitched
        // sticker's count; -1 marks a garment that has not been stitched.
        GameManager.Instance.clothes = new int[8];
        for (int i = 0; i < 8; i++)
        {
            GameManager.Instance.clothes[i] = -1;
        }
    }

 
    /// <summary>
    /// Swaps the pulsing thread button for its sprite, slides the sidebar to x -5.61 and shows
    /// dhaga; appear_panel uses the same sidebar position.
    /// </summary>
    public void thread_enter()
    {
        GameObject.Find("thread").GetComponent<Image>().enabled = false;
        GameObject.Find("thread_im").GetComponent<SpriteRenderer>().enabled = true;
        iTween.MoveTo(GameObject.Find("sidebar"), iTween.Hash("x", -5.61, "y", -0.07f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));
        GameObject.Find("dhaga").GetComponent<SpriteRenderer>().enabled = true;
    }

    /// <summary>
    /// The click sound plays but the scene loads straight away, so the move of the next button is
    /// unlikely to be seen before the scene changes.
    /// </summary>
    public void next()
    {
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("next"), iTween.Hash("y", 445f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));
        // LoadingScene reads SceneNumber, presumably to decide which scene to open after the
        // loading screen, so it is set before that scene loads.
        LoadingScene.SceneNumber = 7;
        SceneManager.LoadScene("LoadingScene");
    }

    /// <summary>
    /// Started by name from end_stitch once a garment is finished and flag1 is still true, so ctr
    /// has already been moved on to the next garment. It lifts the machine head m2, slides the
    /// garment for the new ctr into place, returns the sidebar to x -3.91, and swaps sticker_im for
    /// the pulsing sticker button, ready for appear_panel.
    /// </summary>
    IEnumerator move_clothes()
    {
        yield return new WaitForSeconds(1f);
        iTween.MoveTo(GameObject.Find("m2"), iTween.Hash("x", -0.35, "y", 3.64f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));

        yield return new WaitForSeconds(1f);

        if (GameManager.Instance.xt == 1)
        {
            
            // flag was set false by end_stitch to stop the needle; turning it back on here lets
            // the next start_stitch run move_needle again.
            GameManager.Instance.flag = true;
            // In the xt 1 set, ctr 1 brings in c2 and ctr 2 brings in c7, with the wait placed
            // inside each branch.
            if (GameManager.Instance.ctr == 1)
            {
                iTween.MoveTo(GameObject.Find("c2"), iTween.Hash("x", 0.52, "y", -0.57f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));
                yield return new WaitForSeconds(1f);
              

            }
            else if(GameManager.Instance.ctr == 2)
            {
                iTween.MoveTo(GameObject.Find("c7"), iTween.Hash("x", 0.37, "y", -2.25f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));
                yield return new WaitForSeconds(1f);
               
              
            }
            iTween.MoveTo(GameObject.Find("sidebar"), iTween.Hash("x", -3.91, "y", -0.07f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(1f);
            GameObject.Find("sticker_im").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("sticker").GetComponent<Image>().enabled = true;
            iTween.ScaleTo(GameObject.Find("sticker"), iTween.Hash("x", 1.2f, "y", 1.2f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        }
        else if (GameManager.Instance.xt == 2)
        {
           
            GameManager.Instance.flag = true;
            // The xt 2 set has a single garment. Its end_stitch case clears flag1, so this branch
            // normally only runs for ctr 1.
            if (GameManager.Instance.ctr == 1)
            {
                iTween.MoveTo(GameObject.Find("c3 (1)"), iTween.Hash("x", -0.66, "y", -0.48f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));
                yield return new WaitForSeconds(1f);
            }
            iTween.MoveTo(GameObject.Find("sidebar"), iTween.Hash("x", -3.91, "y", -0.07f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(1f);
            GameObject.Find("sticker_im").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("sticker").GetComponent<Image>().enabled = true;
            iTween.ScaleTo(GameObject.Find("sticker"), iTween.Hash("x", 1.2f, "y", 1.2f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        }
        else if (GameManager.Instance.xt == 3)
        {
        
            GameManager.Instance.flag = true;
            // In the xt 3 set, ctr 1 to 4 bring in c1 (2), c4 (2), c7 (3) and c7 (2). The one wait
            // after the chain serves all four branches.
            if (GameManager.Instance.ctr == 1)
            {
                iTween.MoveTo(GameObject.Find("c1 (2)"), iTween.Hash("x", 0.21, "y", 0.02f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));

            }
            else if (GameManager.Instance.ctr == 2)
            {
                iTween.MoveTo(GameObject.Find("c4 (2)"), iTween.Hash("x", 0.01, "y", -0.63f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));
            }
            else if (GameManager.Instance.ctr == 3)
            {
                iTween.MoveTo(GameObject.Find("c7 (3)"), iTween.Hash("x", 0.63, "y", 0.36f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));

            }
            else if(GameManager.Instance.ctr == 4)
            {
                iTween.MoveTo(GameObject.Find("c7 (2)"), iTween.Hash("x", 0.1, "y", -0.41f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));
            }
            yield return new WaitForSeconds(1f);
            iTween.MoveTo(GameObject.Find("sidebar"), iTween.Hash("x", -3.91, "y", -0.07f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(1f);
            GameObject.Find("sticker_im").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("sticker").GetComponent<Image>().enabled = true;
            iTween.ScaleTo(GameObject.Find("sticker"), iTween.Hash("x", 1.2f, "y", 1.2f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        }
        else if(GameManager.Instance.xt == 4)
        {
            GameManager.Instance.flag = true;
            // In the xt 4 set, ctr 1 brings in c3 (3) and ctr 2 brings in c7 (3), the same object
            // and position as xt 3, ctr 3.
            if (GameManager.Instance.ctr == 1)
            {
                iTween.MoveTo(GameObject.Find("c3 (3)"), iTween.Hash("x", -0.55, "y", -2.29f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));

            }
            else if (GameManager.Instance.ctr == 2)
            {
                iTween.MoveTo(GameObject.Find("c7 (3)"), iTween.Hash("x", 0.63, "y", 0.36f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));
            }
            yield return new WaitForSeconds(1f);
            iTween.MoveTo(GameObject.Find("sidebar"), iTween.Hash("x", -3.91, "y", -0.07f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(1f);
            GameObject.Find("sticker_im").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("sticker").GetComponent<Image>().enabled = true;
            iTween.ScaleTo(GameObject.Find("sticker"), iTween.Hash("x", 1.2f, "y", 1.2f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        }

        
    }

    /// <summary>
    /// Called when the pulsing sticker button is used: it swaps the button for sticker_im, slides
    /// the sidebar out to x -5.61 and opens the p1 picker panel.
    /// </summary>
    public void appear_panel()
    {
        GameObject.Find("sticker").GetComponent<Image>().enabled = false;
        GameObject.Find("sticker_im").GetComponent<SpriteRenderer>().enabled = true;
        iTween.MoveTo(GameObject.Find("sidebar"), iTween.Hash("x", -5.61, "y", -0.07f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));
        p1.SetActive(true);

    }

    /// <summary>
    /// Runs the stitch for a fixed 12 seconds, then stops the animation and sound and clears flag,
    /// so move_needle ends after its current cycle. Next it lifts m2 and stores count in the
    /// clothes slot chosen by ctr and xt. It parents sticker1 to the garment, so the sticker rides
    /// off with it to x 7.33, then takes sticker1 back, hides it and moves it home. Finally it
    /// advances ctr and chains to move_clothes or move_next.
    /// </summary>
    IEnumerator end_stitch()
    {
        yield return new WaitForSeconds(12f);
        GameObject.Find("m2").GetComponent<Animator>().enabled = false;
        GameObject.Find("sewS").GetComponent<AudioSource>().Stop();
        GameManager.Instance.flag = false;
        yield return new WaitForSeconds(1f);
        
      
        iTween.MoveTo(GameObject.Find("m2"), iTween.Hash("x", -0.35, "y", 3.64f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1f);
        // Slot mapping: xt 1 uses slots 0 and 1, xt 2 uses slot 2, xt 3 uses slots 3, 4, 7 and 5
        // for ctr 1 to 4, and xt 4 uses slots 6 and 7. For example, with xt = 3, ctr = 2 and
        // arr1[3] stitched, count is 4, so clothes[4] = 4.
        if(GameManager.Instance.ctr ==1 && GameManager.Instance.xt == 1)
        {
            GameManager.Instance.clothes[0] = GameManager.Instance.count;
            // Reparenting before the tween makes the sticker move together with the garment,
            // because the tweens use local positions.
            GameObject.Find("sticker1").transform.parent = GameObject.Find("c2").transform;
            iTween.MoveTo(GameObject.Find("c2"), iTween.Hash("x", 7.33, "y", -0.47f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));
        }
        else if (GameManager.Instance.ctr == 2 && GameManager.Instance.xt == 1)
        {

            GameManager.Instance.clothes[1] = GameManager.Instance.count;
            GameObject.Find("sticker1").transform.parent = GameObject.Find("c7").transform;
            iTween.MoveTo(GameObject.Find("c7"), iTween.Hash("x", 7.33, "y", -0.47f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));
            // This is the last garment of the xt 1 set, so flag1 is cleared and end_stitch chains
            // to move_next instead of move_clothes.
            GameManager.Instance.flag1 = false;

        }
        else if (GameManager.Instance.ctr == 1 && GameManager.Instance.xt == 2)
        {
           
            GameManager.Instance.clothes[2] = GameManager.Instance.count;
            GameObject.Find("sticker1").transform.parent = GameObject.Find("c3 (1)").transform;
            iTween.MoveTo(GameObject.Find("c3 (1)"), iTween.Hash("x", 7.33, "y", -0.47f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));
            // The xt 2 set has only this garment, so it is also its last.
            GameManager.Instance.flag1 = false;
        }
        else if (GameManager.Instance.ctr == 1 && GameManager.Instance.xt == 3)
        {
           
            GameManager.Instance.clothes[3] = GameManager.Instance.count;
            GameObject.Find("sticker1").transform.parent = GameObject.Find("c1 (2)").transform;
            iTween.MoveTo(GameObject.Find("c1 (2)"), iTween.Hash("x", 7.33, "y", -0.47f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));
        }
        else if (GameManager.Instance.ctr == 2 && GameManager.Instance.xt == 3)
        {
          
            GameManager.Instance.clothes[4] = GameManager.Instance.count;
            GameObject.Find("sticker1").transform.parent = GameObject.Find("c4 (2)").transform;
            iTween.MoveTo(GameObject.Find("c4 (2)"), iTween.Hash("x", 7.33, "y", -0.47f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));
        }
        else if (GameManager.Instance.ctr == 3 && GameManager.Instance.xt == 3)
        {
           
            GameManager.Instance.clothes[7] = GameManager.Instance.count;
            GameObject.Find("sticker1").transform.parent = GameObject.Find("c7 (3)").transform;
            iTween.MoveTo(GameObject.Find("c7 (3)"), iTween.Hash("x", 7.33, "y", -0.47f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));
        }
        else if (GameManager.Instance.ctr == 4 && GameManager.Instance.xt == 3)
        {
           
            GameManager.Instance.clothes[5] = GameManager.Instance.count;
            GameObject.Find("sticker1").transform.parent = GameObject.Find("c7 (2)").transform;
            iTween.MoveTo(GameObject.Find("c7 (2)"), iTween.Hash("x", 7.33, "y", -0.47f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));
            // ctr 4 is the last garment of the xt 3 set, even though its slot, 5, is lower than
            // ctr 3's slot, 7.
            GameManager.Instance.flag1 = false;           

        }
        else if (GameManager.Instance.ctr == 1 && GameManager.Instance.xt == 4)
        {

            GameManager.Instance.clothes[6] = GameManager.Instance.count;
            GameObject.Find("sticker1").transform.parent = GameObject.Find("c3 (3)").transform;
            iTween.MoveTo(GameObject.Find("c3 (3)"), iTween.Hash("x", 7.33, "y", -0.47f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));
        }
        else if (GameManager.Instance.ctr == 2 && GameManager.Instance.xt == 4)
        {
           
            GameManager.Instance.clothes[7] = GameManager.Instance.count;
            GameObject.Find("sticker1").transform.parent = GameObject.Find("c7 (3)").transform;
            iTween.MoveTo(GameObject.Find("c7 (3)"), iTween.Hash("x", 7.33, "y", -0.47f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));
            // ctr 2 is the last garment of the xt 4 set. Slot 7 and c7 (3) are shared with xt 3,
            // ctr 3.
            GameManager.Instance.flag1 = false;
        }

        yield return new WaitForSeconds(1f);
        GameObject.Find("sticker1").GetComponent<SpriteRenderer>().enabled = false;
        // Returns sticker1 to the stitch parent. Local position (-3.97, -0.45) is where case 0 of
        // Choose_sticker places it, and the next choice moves it again anyway.
        GameObject.Find("sticker1").transform.parent = GameObject.Find("stitch").transform;
        iTween.MoveTo(GameObject.Find("sticker1"), iTween.Hash("x", -3.97, "y", -0.45f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));

        yield return new WaitForSeconds(1f);
        
        // Incremented before the branch so that move_clothes sees the number of the next garment.
        GameManager.Instance.ctr++;
        if (GameManager.Instance.flag1)
        {
            // StartCoroutine with a string finds the coroutine by method name, so renaming
            // move_clothes, move_next, move_needle or end_stitch breaks these calls without a
            // compile error.
            StartCoroutine("move_clothes");
        }
        else
        {
            StartCoroutine("move_next");
        }
        

    }
    /// <summary>
    /// After a short 0.2 second wait, and only if flag1 is still false, drops the next button in
    /// with a bounce and logs every clothes slot.
    /// </summary>
    IEnumerator move_next()
    {
        yield return new WaitForSeconds(0.2f);
        if (!GameManager.Instance.flag1)
        {
            iTween.MoveTo(GameObject.Find("next"), iTween.Hash("y", -10f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.easeOutBounce));
            for(int i=0;i<8;i++)
            {
                Debug.Log(GameManager.Instance.clothes[i]);
            }
        }
    }

    /// <summary>
    /// Lowers the needle to y -0.98 and raises it to -0.83, 0.2 seconds each way, then starts
    /// itself again while flag is true. That gives one 0.4 second cycle, about 30 cycles in
    /// end_stitch's 12 seconds. Once end_stitch clears flag, the loop stops at the end of the
    /// current cycle.
    /// </summary>
    IEnumerator move_needle()
    {
        iTween.MoveTo(GameObject.Find("needle"), iTween.Hash("y", -0.98f, "islocal", true, "time", 0.2f, "easetype", iTween.EaseType.linear));

        yield return new WaitForSeconds(0.2f);

        iTween.MoveTo(GameObject.Find("needle"), iTween.Hash("y", -0.83f, "islocal", true, "time", 0.2f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(0.2f);
        if (GameManager.Instance.flag)
        {
            StartCoroutine("move_needle");
        }
        
    }
    public void start_stitch()
    {

        // The start button and the panel go away even when no sprite matches below, and in that
        // case nothing else is started.
        iTween.MoveTo(GameObject.Find("start"), iTween.Hash("x", -855, "y", -241f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));
        p1.SetActive(false);
        // Reads whatever sprite Choose_sticker last put on sticker1. It is found by comparing it
        // against arr1 rather than by storing the button index.
        Sprite temp = GameObject.Find("sticker1").GetComponent<SpriteRenderer>().sprite;
        // Checks the first 10 entries of arr1, so arr1 and con both need at least 10 elements. If
        // the same sprite appeared at two indices, both matches would start their own coroutines.
        for(int i=0;i<10;i++)
        {
            if(temp==arr1[i])
            {
                // count is stored 1-based (1 to 10), which keeps it apart from the -1 that means
                // no sticker. For example, arr1[0] gives count 1.
                GameManager.Instance.count = i+1;
                GameObject.Find("m2").GetComponent<Animator>().runtimeAnimatorController = con[i];
                GameObject.Find("m2").GetComponent<Animator>().enabled = true;
                GameObject.Find("sewS").GetComponent<AudioSource>().Play();
                StartCoroutine("move_needle");
                // end_stitch's 12 second wait begins now, alongside the needle loop, while m2
                // plays the animation from con[i].
                StartCoroutine("end_stitch");
            }
        }
        
    }
    /// <summary>
    /// Called by one of the sticker buttons with its index from 0 to 9. It places sticker1 at a
    /// spot tuned for that sticker, moves m2 to match, and shows arr1[btn] on sticker1. Choosing
    /// again before start_stitch simply overwrites the earlier choice.
    /// </summary>
    public void Choose_sticker(int btn)
    {
        switch (btn)
        {
            case 0:
                // The sticker moves in 0.2 seconds, while m2 takes 1 second. The per-case
                // coordinates pair each sticker with its own machine-head position.
                iTween.MoveTo(GameObject.Find("sticker1"), iTween.Hash("x", -3.97, "y", -0.45f, "islocal", true, "time", 0.2f, "easetype", iTween.EaseType.linear));
                iTween.MoveTo(GameObject.Find("m2"), iTween.Hash("x", -0.17, "y", 2.35f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));
                GameObject.Find("sticker1").GetComponent<SpriteRenderer>().sprite = arr1[0];
                GameObject.Find("sticker1").GetComponent<SpriteRenderer>().enabled = true;
                break;

            case 1:
                iTween.MoveTo(GameObject.Find("sticker1"), iTween.Hash("x", -4, "y", -0.25f, "islocal", true, "time", 0.2f, "easetype", iTween.EaseType.linear));
                iTween.MoveTo(GameObject.Find("m2"), iTween.Hash("x", -0.17, "y", 2.35f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));
                GameObject.Find("sticker1").GetComponent<SpriteRenderer>().sprite = arr1[1];
                GameObject.Find("sticker1").GetComponent<SpriteRenderer>().enabled = true;
                break;
            case 2:
                iTween.MoveTo(GameObject.Find("sticker1"), iTween.Hash("x", -3.96, "y", -0.2f, "islocal", true, "time", 0.2f, "easetype", iTween.EaseType.linear));
                iTween.MoveTo(GameObject.Find("m2"), iTween.Hash("x", -0.24, "y", 2.38f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));
                GameObject.Find("sticker1").GetComponent<SpriteRenderer>().sprite = arr1[2];
                GameObject.Find("sticker1").GetComponent<SpriteRenderer>().enabled = true;
                break;

            case 3:
                iTween.MoveTo(GameObject.Find("sticker1"), iTween.Hash("x", -3.86, "y", 0.04f, "islocal", true, "time", 0.2f, "easetype", iTween.EaseType.linear));
                iTween.MoveTo(GameObject.Find("m2"), iTween.Hash("x", 0.09, "y", 2.52f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));
                GameObject.Find("sticker1").GetComponent<SpriteRenderer>().sprite = arr1[3];
                GameObject.Find("sticker1").GetComponent<SpriteRenderer>().enabled = true;
                break;

            case 4:
                iTween.MoveTo(GameObject.Find("sticker1"), iTween.Hash("x", -3.86, "y", 0.04f, "islocal", true, "time", 0.2f, "easetype", iTween.EaseType.linear));
                iTween.MoveTo(GameObject.Find("m2"), iTween.Hash("x", 0.09, "y", 2.52f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));
                GameObject.Find("sticker1").GetComponent<SpriteRenderer>().sprite = arr1[4];
                GameObject.Find("sticker1").GetComponent<SpriteRenderer>().enabled = true;
                break;

            case 5:
                iTween.MoveTo(GameObject.Find("sticker1"), iTween.Hash("x", -3.86, "y", 0.04f, "islocal", true, "time", 0.2f, "easetype", iTween.EaseType.linear));
                iTween.MoveTo(GameObject.Find("m2"), iTween.Hash("x", 0.08, "y", 2.35f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));
                GameObject.Find("sticker1").GetComponent<SpriteRenderer>().sprite = arr1[5];
                GameObject.Find("sticker1").GetComponent<SpriteRenderer>().enabled = true;
                break;
            case 6:
                iTween.MoveTo(GameObject.Find("sticker1"), iTween.Hash("x", -3.86, "y", 0.04f, "islocal", true, "time", 0.2f, "easetype", iTween.EaseType.linear));
                iTween.MoveTo(GameObject.Find("m2"), iTween.Hash("x", -0.1, "y", 2.56f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));
                GameObject.Find("sticker1").GetComponent<SpriteRenderer>().sprite = arr1[6];
                GameObject.Find("sticker1").GetComponent<SpriteRenderer>().enabled = true;
                break;
            case 7:
                iTween.MoveTo(GameObject.Find("sticker1"), iTween.Hash("x", -3.86, "y", 0.04f, "islocal", true, "time", 0.2f, "easetype", iTween.EaseType.linear));
                iTween.MoveTo(GameObject.Find("m2"), iTween.Hash("x", -0.07, "y", 2.68f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));
                GameObject.Find("sticker1").GetComponent<SpriteRenderer>().sprite = arr1[7];
                GameObject.Find("sticker1").GetComponent<SpriteRenderer>().enabled = true;
                break;

            case 8:
                iTween.MoveTo(GameObject.Find("sticker1"), iTween.Hash("x", -3.85, "y", 0.04f, "islocal", true, "time", 0.2f, "easetype", iTween.EaseType.linear));
                iTween.MoveTo(GameObject.Find("m2"), iTween.Hash("x", -0.14, "y", 2.47f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));
                GameObject.Find("sticker1").GetComponent<SpriteRenderer>().sprite = arr1[8];
                GameObject.Find("sticker1").GetComponent<SpriteRenderer>().enabled = true;
                break;
            case 9:
                iTween.MoveTo(GameObject.Find("sticker1"), iTween.Hash("x", -3.85, "y", 0.07f, "islocal", true, "time", 0.2f, "easetype", iTween.EaseType.linear));
                iTween.MoveTo(GameObject.Find("m2"), iTween.Hash("x", -0.14, "y", 2.47f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));
                GameObject.Find("sticker1").GetComponent<SpriteRenderer>().sprite = arr1[9];
                GameObject.Find("sticker1").GetComponent<SpriteRenderer>().enabled = true;
                break; 
           

        }
        // Runs for any btn value, including ones outside 0 to 9, where the sticker is left
        // unchanged. It bounces the start button into view from the off-screen spot that
        // start_stitch sends it to.
        iTween.MoveTo(GameObject.Find("start"), iTween.Hash("x", -193, "y", -249f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.easeOutBounce));
    }
    /// <summary>
    /// Empty; all of the behaviour runs through the UI callbacks and the coroutines above.
    /// </summary>
    void Update () {   
       
    }
}
