/*
 * Sets up and runs a packing scene whose layout is chosen by the shared GameManager value xt (1 to
 * 4). Start resets the shared counters, shows and pulses the eight items for that case, and then
 * copies sprites onto named scene objects: for each item whose sprite matches a reference sprite,
 * it picks a replacement from str or btns using the 1-based numbers in GameManager.clothes and
 * Btnclothes. move_down and move_up turn the shared mov_belt flag on and off. Update moves the
 * belt and spins the wheels while that flag is set, and reacts to GameManager.count reaching 4 and
 * 9. next_scene leaves through the loading scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Packing : MonoBehaviour
{
    /// <summary>
    /// Shown when count reaches 4 and hidden once the belt reaches its end.
    /// </summary>
    public GameObject btn1;
    /// <summary>
    /// open1 and open2 are hidden when count reaches 9, and the "close" and "close2" renderers are
    /// shown in their place.
    /// </summary>
    public GameObject open1;
    public GameObject open2;
    /// <summary>
    /// arr1 to arr4 each hold the items for one xt case, and Start reads the first eight entries of
    /// whichever set xt selects.
    /// </summary>
    public GameObject[] arr1;
    public GameObject[] arr2;
    public GameObject[] arr3;
    public GameObject[] arr4;
    /// <summary>
    /// Start does not use this; Update and move_up index its first nine entries.
    /// </summary>
    public GameObject[] wheel;
    /// <summary>
    /// Indexed by xt in pairs: 1 uses 0 and 2, 2 uses 1 and 3, 3 uses 4 and 6, 4 uses 5 and 7.
    /// </summary>
    public Sprite[] labels;
    /// <summary>
    /// Eight reference sprites; the position of a match is the index into GameManager.clothes.
    /// </summary>
    public Sprite[] st_cl;
    /// <summary>
    /// Picked by clothes[j] - 1, so a clothes value of 3 selects str[2].
    /// </summary>
    public Sprite[] str;
    public Sprite[] btns;
    /// <summary>
    /// Three reference sprites; the position of a match is the index into GameManager.Btnclothes,
    /// whose value minus one selects from btns.
    /// </summary>
    public Sprite[] btn_cl;
    public string[] cl1;
    public string[] cl2;
    void Start()
    {
        // Fixes the camera to a 3:2 width-to-height ratio whatever the window shape.
        Camera.main.aspect = 1.5f;
        // ctr is a shared slot counter that the matching loops below advance. It must be 1 before
        // those loops so the first match goes into the first target object. count and rectno are
        // reset for a fresh pass through this scene.
        GameManager.Instance.ctr = 1;
        GameManager.Instance.count = 0;
        GameManager.Instance.rectno = 1;
        cl1 = new string[] { "c2", "c7", "c3 (1)", "c1 (2)", "c4 (2)", "c5 (2)", "c7 (2)", "c3 (3)", "c7 (3)"};
        cl2 = new string[] { "c6", "c1 (1)", "c3 (2)", "c5 (3)" };

        if (GameManager.Instance.xt == 1)
        {
            GameObject.Find("label1").GetComponent<SpriteRenderer>().sprite = labels[0];
            GameObject.Find("label2").GetComponent<SpriteRenderer>().sprite = labels[2];
            // Both loops assume the selected array has at least eight entries.
            for (int i=0; i<8; i++)
            {
                arr1[i].SetActive(true);
                // Scales each item toward 0.6 over one second and back, repeating indefinitely.
                iTween.ScaleTo(arr1[i], iTween.Hash("x", 0.6f, "y", 0.6f, "time", 1.0f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
            }
            for(int i =0; i<8; i++)
            {
                Sprite s1 = arr1[i].GetComponent<SpriteRenderer>().sprite;
                Debug.Log(arr1[i]);
                // ctr decides which target gets the replacement sprite. In this case the ctr == 2
                // branch does not advance ctr, so every match after the first writes into c7 and
                // the last one wins.
                for (int j=0;j<8;j++)
                {
                    if(s1 == st_cl[j])
                    {
                        if (GameManager.Instance.ctr == 1)
                        {
                            Debug.Log("In a");
                            // For example, if the item's sprite equals st_cl[5] and clothes[5] is
                            // 2, c2's first child gets str[1]. A clothes value of 0 would give
                            // index -1 and throw.
                            GameObject.Find("c2").transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = str[GameManager.Instance.clothes[j]-1];
                            GameManager.Instance.ctr += 1;
                        }
                        else if (GameManager.Instance.ctr == 2)
                        {
                            Debug.Log("In b");
                            GameObject.Find("c7").transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = str[GameManager.Instance.clothes[j]-1];
                        }
                    }
                }
                // A button match sets the same sprite on all three children of c6. If several
                // items match, the last item checked decides which sprite is used.
                for(int j =0;j<3;j++)
                {
                    if(s1 == btn_cl[j])
                    {
                        Debug.Log("In btnb");
                        GameObject.Find("c6").transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = btns[GameManager.Instance.Btnclothes[j] - 1];
                        GameObject.Find("c6").transform.GetChild(1).GetComponent<SpriteRenderer>().sprite = btns[GameManager.Instance.Btnclothes[j] - 1];
                        GameObject.Find("c6").transform.GetChild(2).GetComponent<SpriteRenderer>().sprite = btns[GameManager.Instance.Btnclothes[j] - 1];
                    }
                }
            }
        }
        else if(GameManager.Instance.xt == 2)
        {
            GameObject.Find("label1").GetComponent<SpriteRenderer>().sprite = labels[1];
            GameObject.Find("label2").GetComponent<SpriteRenderer>().sprite = labels[3];
            for(int i=0;i<8;i++)
            {
                arr2[i].SetActive(true);
                iTween.ScaleTo(arr2[i], iTween.Hash("x", 0.6f, "y", 0.6f, "time", 1.0f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
            }
            for(int i=0;i<8;i++)
            {
                Sprite s2 = arr2[i].GetComponent<SpriteRenderer>().sprite;
                for(int j =0;j<8;j++)
                {
                    if(s2==st_cl[j])
                    {
                        // Only one slot exists in this case. After the first match ctr becomes 2,
                        // so later matches change nothing.
                        if(GameManager.Instance.ctr == 1)
                        {
                            GameObject.Find("c3 (1)").transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = str[GameManager.Instance.clothes[j]-1];
                            GameManager.Instance.ctr += 1;
                        }
                    }
                }
                for(int k=0;k<3;k++)
                {
                    if(s2 == btn_cl[k])
                    {
                        GameObject.Find("c1 (1)").transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = btns[GameManager.Instance.Btnclothes[k]-1];
                        GameObject.Find("c1 (1)").transform.GetChild(1).GetComponent<SpriteRenderer>().sprite = btns[GameManager.Instance.Btnclothes[k]-1];
                        GameObject.Find("c1 (1)").transform.GetChild(2).GetComponent<SpriteRenderer>().sprite = btns[GameManager.Instance.Btnclothes[k]-1];
                    }
                }
            }
        }
        else if(GameManager.Instance.xt == 3)
        {
            GameObject.Find("label1").GetComponent<SpriteRenderer>().sprite = labels[4];
            GameObject.Find("label2").GetComponent<SpriteRenderer>().sprite = labels[6];
            for (int i=0;i<8;i++)
            {
                arr3[i].SetActive(true);
                iTween.ScaleTo(arr3[i], iTween.Hash("x", 0.6f, "y", 0.6f, "time", 1.0f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
            }
            for(int i=0;i<8;i++)
            {
                Sprite s3 = arr3[i].GetComponent<SpriteRenderer>().sprite;
                for(int j=0;j<8;j++)
                {
                    if(s3 == st_cl[j])
                    {
                        // Up to four matches fill c1 (2), c4 (2), c5 (2) and c7 (2) in the order
                        // the items appear in arr3. Any match after the fourth is ignored because
                        // ctr is then 5.
                        if(GameManager.Instance.ctr == 1)
                        {
                            GameObject.Find("c1 (2)").transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = str[GameManager.Instance.clothes[j]-1];
                            GameManager.Instance.ctr += 1;
                        }
                        else if(GameManager.Instance.ctr == 2)
                        {
                            Debug.Log("In b");
                            GameObject.Find("c4 (2)").transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = str[GameManager.Instance.clothes[j]-1];
                            GameManager.Instance.ctr += 1;
                        }
                        else if(GameManager.Instance.ctr == 3)
                        {
                            Debug.Log("In b");
                            GameObject.Find("c5 (2)").transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = str[GameManager.Instance.clothes[j]-1];
                            GameManager.Instance.ctr += 1;
                        }
                        else if(GameManager.Instance.ctr == 4)
                        {
                            Debug.Log("In b");
                            GameObject.Find("c7 (2)").transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = str[GameManager.Instance.clothes[j]-1];
                            GameManager.Instance.ctr += 1;
                        }

                    }
                }
                for(int j=0;j<3;j++)
                {
                    if(s3 == btn_cl[j])
                    {
                        GameObject.Find("c3 (2)").transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = btns[GameManager.Instance.Btnclothes[j]-1];
                        GameObject.Find("c3 (2)").transform.GetChild(1).GetComponent<SpriteRenderer>().sprite = btns[GameManager.Instance.Btnclothes[j]-1];
                        GameObject.Find("c3 (2)").transform.GetChild(2).GetComponent<SpriteRenderer>().sprite = btns[GameManager.Instance.Btnclothes[j]-1];
                    }
                }
            }
        }
        else if(GameManager.Instance.xt == 4)
        {
            GameObject.Find("label1").GetComponent<SpriteRenderer>().sprite = labels[5];
            GameObject.Find("label2").GetComponent<SpriteRenderer>().sprite = labels[7];
            for (int i=0;i<8;i++) { 
                arr4[i].SetActive(true);
                iTween.ScaleTo(arr4[i], iTween.Hash("x", 0.6f, "y", 0.6f, "time", 1.0f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
            }
            for (int i =0; i < 8; i++)
            {
                Sprite s4 = arr4[i].GetComponent<SpriteRenderer>().sprite;
                for(int j =0;j<8;j++)
                {
                    if(s4 == st_cl[j])
                    {
                        // Two slots here: the first match fills c3 (3), the second fills c7 (3),
                        // and later ones are ignored.
                        if(GameManager.Instance.ctr == 1)
                        {
                           GameObject.Find("c3 (3)").transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = str[GameManager.Instance.clothes[j]-1];
                            GameManager.Instance.ctr += 1;
                        }
                        else if(GameManager.Instance.ctr == 2)
                        {
                            Debug.Log("In b");
                            GameObject.Find("c7 (3)").transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = str[GameManager.Instance.clothes[j]-1];
                            GameManager.Instance.ctr += 1;
                        }
                    }
                }
                for(int k=0;k<3;k++)
                {
                    if(s4==btn_cl[k])
                    {
                        GameObject.Find("c5 (3)").transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = btns[GameManager.Instance.Btnclothes[k]-1];
                        GameObject.Find("c5 (3)").transform.GetChild(1).GetComponent<SpriteRenderer>().sprite = btns[GameManager.Instance.Btnclothes[k]-1];
                        GameObject.Find("c5 (3)").transform.GetChild(2).GetComponent<SpriteRenderer>().sprite = btns[GameManager.Instance.Btnclothes[k]-1];
                    }
                }
            }
        }
    }
    public void move_down()
    {
        // Only raises the flag; Update does the movement on each frame while it stays set.
        GameManager.Instance.mov_belt = true;
    }
    public void move_up()
    {
        // Stops the belt at once. This is the same halt Update performs on arrival, but btn1 is
        // left as it is.
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        GameManager.Instance.mov_belt = false;
        for (int i = 0; i < 9; i++)
        {
            iTween.Stop(wheel[i]);
        }
    }
    public void next_scene()
    {
        // The static SceneNumber is set before the load so the loading scene can read which scene
        // to open next.
        LoadingScene.SceneNumber = 10;
        SceneManager.LoadScene("LoadingScene");
    }
    void Update()
    {
        if(GameManager.Instance.mov_belt)
        {
            Debug.Log(" In if ");
            // MoveUpdate is re-issued every frame while the flag is set, pulling upperLine toward
            // x 9.83 at a pace set by the four-second time.
            iTween.MoveUpdate(GameObject.Find("upperLine"), iTween.Hash("x", 9.83f, "time", 4.0f, "easetype", iTween.EaseType.linear));
            for(int i=0;i<9;i++)
            {
                // RotateBy is called again on each frame the belt moves, turning each of the nine
                // wheels by -45 degrees around z in a repeating loop.
                iTween.RotateBy(wheel[i], iTween.Hash("z", -45f, "speed", 100.0f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
            }
            // The stop threshold of 9.7 sits a little short of the 9.83 target, so the halt fires
            // as the line gets close rather than waiting for exact arrival.
            if (GameObject.Find("upperLine").transform.position.x > 9.7f)
            {
                    GameManager.Instance.mov_belt = false;
                    for (int i = 0; i < 9; i++)
                    {
                        iTween.Stop(wheel[i]);
                    }
                    btn1.SetActive(false);
            }
        }
        // Setting count to 5 makes this run once. Without it, btn1 would be re-shown every frame
        // while count stays 4, undoing the hide above.
        if(GameManager.Instance.count == 4)
        {
            btn1.SetActive(true);
            GameManager.Instance.count = 5;
        }
        // Nothing here changes count, so this block repeats on every frame while count is 9. Each
        // repeat restarts the move of "next" to local position (353, 6) with a two-second bounce.
        if(GameManager.Instance.count==9)
        {
            open1.SetActive(false);
            GameObject.Find("close").GetComponent<SpriteRenderer>().enabled = true;
            open2.SetActive(false);
            GameObject.Find("close2").GetComponent<SpriteRenderer>().enabled = true;
            iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 353f, "y", 6f, "islocal", true, "time", 2f, "easetype", iTween.EaseType.easeOutBounce));
        }
    }
}
