/*
 * Runs one ironing round for eight clothing items, with GameManager.Instance.xt choosing set1,
 * set2, set3 or set4 for values 1 to 4. Start resets the shared GameManager counters, copies
 * sprites indexed by GameManager.clothes and Btnclothes onto fixed named scene objects for that
 * round, and then starts move_clothes. move_clothes slides item number count onto the press and
 * pulses the press object; once count reaches 8 it drops the next button in instead. press_cloth
 * waits, plays an effect and a sound, slides the current item out, raises count and starts
 * move_clothes again, so the two coroutines alternate until all eight items are done. next leaves
 * for LoadingScene with SceneNumber 9.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class IronScr : MonoBehaviour {
    /// <summary>
    /// set1 to set4 are the eight-item rows for xt values 1 to 4; Start, move_clothes and
    /// press_cloth read indexes 0 to 7 of the chosen row, so each row needs at least eight entries,
    /// and Start needs a SpriteRenderer on each.
    /// </summary>
    public GameObject[] set1;
    public GameObject[] set2;
    public GameObject[] set3;
    public GameObject[] set4;
    /// <summary>
    /// arr holds eight sprites compared by reference with each item's current sprite; the matching
    /// index j selects GameManager.clothes[j], a 1-based value, so arr2 is read at clothes[j] - 1.
    /// </summary>
    public Sprite[] arr;
    public Sprite[] arr2;
    /// <summary>
    /// arr3 holds three sprites checked the same way; the matching index k selects Btnclothes[k],
    /// also 1-based, into arr4.
    /// </summary>
    public Sprite[] arr3;
    public Sprite[] arr4;
    // Use this for initialization
    void Start() {
        // Forces a width-to-height ratio of 1.5 whatever the screen shape.
        Camera.main.aspect = 1.5f;
        // ctr decides which named target the next arr match fills, count is the index of the item
        // now at the press, and flag is set true here; all of them live on the shared GameManager.
        GameManager.Instance.ctr = 1;
        GameManager.Instance.ctr2 = 1;
        GameManager.Instance.count = 0;
        GameManager.Instance.flag = true;

        // Only xt values 1 to 4 have a branch; any other value leaves every sprite unchanged, and
        // move_clothes then only sets flag.
        if (GameManager.Instance.xt == 1) {
            for (int i = 0; i < 8; i++) {
                Sprite s1 = set1[i].GetComponent<SpriteRenderer>().sprite;
                Debug.Log(set1[i]);

                for (int j = 0; j < 8; j++) {
                    // Example: if set1[i] shows arr[2] and clothes[2] is 5, the first match puts
                    // arr2[4] on the first child of c2 and moves ctr to 2.
                    if (s1 == arr[j]) {
                        if (GameManager.Instance.ctr == 1) {
                            Debug.Log("In a");
                            GameObject.Find("c2").transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = arr2[GameManager.Instance.clothes[j] - 1];
                            GameManager.Instance.ctr += 1;
                        }
                        else if (GameManager.Instance.ctr == 2) {
                            Debug.Log("In b");
                            GameObject.Find("c3a").transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = arr2[GameManager.Instance.clothes[j] - 1];
                        }
                    }
                }
                for (int k = 0; k < 3; k++) {
                    // A match copies the same arr4 sprite onto all three children of c2a; if
                    // several items match, the last one in set order wins.
                    if (s1 == arr3[k]) {
                        GameObject.Find("c2a").transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = arr4[GameManager.Instance.Btnclothes[k] - 1];
                        GameObject.Find("c2a").transform.GetChild(1).GetComponent<SpriteRenderer>().sprite = arr4[GameManager.Instance.Btnclothes[k] - 1];
                        GameObject.Find("c2a").transform.GetChild(2).GetComponent<SpriteRenderer>().sprite = arr4[GameManager.Instance.Btnclothes[k] - 1];
                    }
                }
            }
        }
        else if (GameManager.Instance.xt == 2) {
            for (int i = 0; i < 8; i++) {
                Sprite s1 = set2[i].GetComponent<SpriteRenderer>().sprite;

                for (int j = 0; j < 8; j++) {
                    // ctr is tested in the same condition and raised to 2, so only the first
                    // matching item in set2 order fills c3c and later matches change nothing.
                    if ((s1 == arr[j]) && (GameManager.Instance.ctr == 1)) {
                        GameObject.Find("c3c").transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = arr2[GameManager.Instance.clothes[j] - 1];
                        GameManager.Instance.ctr += 1;
                    }
                }
                for (int k = 0; k < 3; k++) {
                    if (s1 == arr3[k]) {
                        GameObject.Find("c1c").transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = arr4[GameManager.Instance.Btnclothes[k] - 1];
                        GameObject.Find("c1c").transform.GetChild(1).GetComponent<SpriteRenderer>().sprite = arr4[GameManager.Instance.Btnclothes[k] - 1];
                        GameObject.Find("c1c").transform.GetChild(2).GetComponent<SpriteRenderer>().sprite = arr4[GameManager.Instance.Btnclothes[k] - 1];
                    }
                }
            }
        }
        else if (GameManager.Instance.xt == 3) {
            for (int i = 0; i < 8; i++) {
                Sprite s1 = set3[i].GetComponent<SpriteRenderer>().sprite;

                for (int j = 0; j < 8; j++) {
                    // Up to four matches fill c1d, c4d, c1e and c3e in set3 order; after ctr
                    // reaches 5, further matches change nothing.
                    if (s1 == arr[j]) {
                        if (GameManager.Instance.ctr == 1) {
                            GameObject.Find("c1d").transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = arr2[GameManager.Instance.clothes[j] - 1];
                            GameManager.Instance.ctr += 1;
                        }
                        else if (GameManager.Instance.ctr == 2) {
                            Debug.Log("In b");
                            GameObject.Find("c4d").transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = arr2[GameManager.Instance.clothes[j] - 1];
                            GameManager.Instance.ctr += 1;
                        }
                        else if (GameManager.Instance.ctr == 3) {
                            Debug.Log("In b");
                            GameObject.Find("c1e").transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = arr2[GameManager.Instance.clothes[j] - 1];
                            GameManager.Instance.ctr += 1;
                        }
                        else if (GameManager.Instance.ctr == 4) {
                            Debug.Log("In b");
                            GameObject.Find("c3e").transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = arr2[GameManager.Instance.clothes[j] - 1];
                            GameManager.Instance.ctr += 1;
                        }
                    }
                }
                for (int k = 0; k < 3; k++) {
                    if (s1 == arr3[k]) {
                        GameObject.Find("c3d").transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = arr4[GameManager.Instance.Btnclothes[k] - 1];
                        GameObject.Find("c3d").transform.GetChild(1).GetComponent<SpriteRenderer>().sprite = arr4[GameManager.Instance.Btnclothes[k] - 1];
                        GameObject.Find("c3d").transform.GetChild(2).GetComponent<SpriteRenderer>().sprite = arr4[GameManager.Instance.Btnclothes[k] - 1];
                    }
                }
            }
        }
        else if (GameManager.Instance.xt == 4) {
            for (int i = 0; i < 8; i++) {
                Sprite s1 = set4[i].GetComponent<SpriteRenderer>().sprite;

                for (int j = 0; j < 8; j++) {
                    // Two matches fill c3f and then c3g; a third finds ctr at 3 and is skipped.
                    if (s1 == arr[j]) {
                        if (GameManager.Instance.ctr == 1) {
                            GameObject.Find("c3f").transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = arr2[GameManager.Instance.clothes[j] - 1];
                            GameManager.Instance.ctr += 1;
                        }
                        else if (GameManager.Instance.ctr == 2) {
                            Debug.Log("In b");
                            GameObject.Find("c3g").transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = arr2[GameManager.Instance.clothes[j] - 1];
                            GameManager.Instance.ctr += 1;
                        }
                    }
                }
                for (int k = 0; k < 3; k++) {
                    if (s1 == arr3[k]) {
                        GameObject.Find("c1g").transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = arr4[GameManager.Instance.Btnclothes[k] - 1];
                        GameObject.Find("c1g").transform.GetChild(1).GetComponent<SpriteRenderer>().sprite = arr4[GameManager.Instance.Btnclothes[k] - 1];
                        GameObject.Find("c1g").transform.GetChild(2).GetComponent<SpriteRenderer>().sprite = arr4[GameManager.Instance.Btnclothes[k] - 1];
                    }
                }
            }
        }
        // The coroutine is started by its name string, so renaming move_clothes requires changing
        // this call too; after its one-second wait it brings item 0 to the press.
        StartCoroutine("move_clothes");
    }
    public void next() {
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        // The button is moved to local y 445 with a one-second linear tween, and the scene load is
        // requested right after it.
        iTween.MoveTo(GameObject.Find("next"), iTween.Hash(
                            "y", 445f,
                            "islocal", true,
                            "time", 1f,
                            "easetype", iTween.EaseType.linear
                            ));
        LoadingScene.SceneNumber = 9;
        SceneManager.LoadScene("LoadingScene");
    }
    /// <summary>
    /// Clears flag, waits 5 s, then sends the current item away and starts move_clothes, which
    /// returns flag to true one second later; a full press therefore takes about 7 s (5 + 1 + 1).
    /// </summary>
    IEnumerator press_cloth() {
        Debug.Log("In pressCloth1");
        GameManager.Instance.flag = false;
        yield return new WaitForSeconds(5f);
        // If count is already 8, nothing else happens and flag stays false.
        if (GameManager.Instance.count < 8) {
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            yield return new WaitForSeconds(1f);
            if (GameManager.Instance.xt == 1) {
                // The row is read through the IronScr on the object named iron, not through this
                // instance's own fields; both are the same only when this script sits on that
                // object.
                iTween.MoveTo(GameObject.Find("iron").GetComponent<IronScr>().set1[GameManager.Instance.count], iTween.Hash(
                            "x", 18.63,
                            "y", 1.08f,
                            "islocal", true,
                            "time", 1f,
                            "easetype", iTween.EaseType.linear
                            ));
                // count is raised only after the tween has been started on the old index, so the
                // pressed item leaves and move_clothes then picks up the next one.
                GameManager.Instance.count += 1;
                StartCoroutine("move_clothes");
            }
            else if (GameManager.Instance.xt == 2) {
                iTween.MoveTo(GameObject.Find("iron").GetComponent<IronScr>().set2[GameManager.Instance.count], iTween.Hash(
                            "x", 18.63,
                            "y", 1.08f,
                            "islocal", true,
                            "time", 1f,
                            "easetype", iTween.EaseType.linear
                            ));
                GameManager.Instance.count += 1;
                StartCoroutine("move_clothes");
            }
            else if (GameManager.Instance.xt == 3) {
                iTween.MoveTo(GameObject.Find("iron").GetComponent<IronScr>().set3[GameManager.Instance.count], iTween.Hash(
                            "x", 18.63,
                            "y", 1.08f,
                            "islocal", true,
                            "time", 1f,
                            "easetype", iTween.EaseType.linear
                            ));
                GameManager.Instance.count += 1;
                StartCoroutine("move_clothes");
            }
            else if (GameManager.Instance.xt == 4) {
                iTween.MoveTo(GameObject.Find("iron").GetComponent<IronScr>().set4[GameManager.Instance.count], iTween.Hash(
                            "x", 18.63,
                            "y", 1.08f,
                            "islocal", true,
                            "time", 1f,
                            "easetype", iTween.EaseType.linear
                            ));
                GameManager.Instance.count += 1;
                StartCoroutine("move_clothes");
            }
        }

    }
    IEnumerator move_clothes() {
        // The one-second wait lets the outgoing tween from press_cloth finish before the next item
        // starts moving in.
        yield return new WaitForSeconds(1f);
        if (GameManager.Instance.xt == 1) {
            // Example: with count 3, set1[3] slides to local (8.85, 0.77) over one second and
            // press scales to 1.1 and back on a one-second ping-pong loop; with count 8 every item
            // is done and next drops to local y -10 with a bounce.
            if (GameManager.Instance.count < 8) {
                iTween.MoveTo(set1[GameManager.Instance.count], iTween.Hash(
                        "x", 8.85,
                        "y", 0.77f,
                        "islocal", true,
                        "time", 1f,
                        "easetype", iTween.EaseType.linear
                        ));
                iTween.ScaleTo(GameObject.Find("press"), iTween.Hash(
                        "x", 1.1f,
                        "y", 1.1f,
                        "time", 1f,
                        "easetype", iTween.EaseType.linear,
                        "looptype", iTween.LoopType.pingPong
                        ));
            }
            else {
                iTween.MoveTo(GameObject.Find("next"), iTween.Hash(
                        "y", -10f,
                        "islocal", true,
                        "time", 1f,
                        "easetype", iTween.EaseType.easeOutBounce
                        ));
            }
        }
        else if (GameManager.Instance.xt == 2) {
            if (GameManager.Instance.count < 8) {
                iTween.MoveTo(set2[GameManager.Instance.count], iTween.Hash(
                        "x", 8.85,
                        "y", 0.77f,
                        "islocal", true,
                        "time", 1f,
                        "easetype", iTween.EaseType.linear
                        ));
                iTween.ScaleTo(GameObject.Find("press"), iTween.Hash(
                        "x", 1.1f,
                        "y", 1.1f,
                        "time", 1f,
                        "easetype", iTween.EaseType.linear,
                        "looptype", iTween.LoopType.pingPong
                        ));
            }
            else {
                iTween.MoveTo(GameObject.Find("next"), iTween.Hash(
                        "y", -10f,
                        "islocal", true,
                        "time", 1f,
                        "easetype", iTween.EaseType.easeOutBounce
                        ));
            }
        }
        else if (GameManager.Instance.xt == 3) {
            if (GameManager.Instance.count < 8) {
                iTween.MoveTo(set3[GameManager.Instance.count], iTween.Hash(
                        "x", 8.85,
                        "y", 0.77f,
                        "islocal", true,
                        "time", 1f,
                        "easetype", iTween.EaseType.linear
                        ));
                iTween.ScaleTo(GameObject.Find("press"), iTween.Hash(
                        "x", 1.1f,
                        "y", 1.1f,
                        "time", 1f,
                        "easetype", iTween.EaseType.linear,
                        "looptype", iTween.LoopType.pingPong
                        ));
            }
            else {
                iTween.MoveTo(GameObject.Find("next"), iTween.Hash(
                        "y", -10f,
                        "islocal", true,
                        "time", 1f,
                        "easetype", iTween.EaseType.easeOutBounce
                        ));
            }
        }
        else if (GameManager.Instance.xt == 4) {
            if (GameManager.Instance.count < 8) {
                iTween.MoveTo(set4[GameManager.Instance.count], iTween.Hash(
                        "x", 8.85,
                        "y", 0.77f,
                        "islocal", true,
                        "time", 1f,
                        "easetype", iTween.EaseType.linear
                        ));
                iTween.ScaleTo(GameObject.Find("press"), iTween.Hash(
                        "x", 1.1f,
                        "y", 1.1f,
                        "time", 1f,
                        "easetype", iTween.EaseType.linear,
                        "looptype", iTween.LoopType.pingPong
                        ));
            }
            else {
                iTween.MoveTo(GameObject.Find("next"), iTween.Hash(
                        "y", -10f,
                        "islocal", true,
                        "time", 1f,
                        "easetype", iTween.EaseType.easeOutBounce
                        ));
            }
        }
        // flag becomes true after the one-second wait whichever branch ran, including when xt
        // matched none.
        GameManager.Instance.flag = true;
    }

    // Update is called once per frame
    void Update() {

    }
}
