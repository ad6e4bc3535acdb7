/*
 * Sets up the title screen: starts the background music if it is not already playing, fixes the
 * aspect ratio, resets GameManager xt to 0 and rectno to 1, and starts looping title tweens plus a
 * blinking coroutine. The button handlers either load LoadingScene with SceneNumber 0 or open a
 * store page.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Main : MonoBehaviour {
    /// <summary>
    /// Shown by eyesAnim for 0.2 s out of every 0.6 s.
    /// </summary>
    public GameObject c_e;
    
    // Use this for initialization
	void Start () {
        // Checking isPlaying first means a track already playing on bgsound is not restarted from
        // the beginning.
        if (!GameObject.Find("bgsound").GetComponent<AudioSource>().isPlaying) {
            GameObject.Find("bgsound").GetComponent<AudioSource>().Play();
        }
        Camera.main.aspect = 1.5f;
        GameManager.Instance.xt = 0;
        GameManager.Instance.rectno = 1;
        StartCoroutine("eyesAnim");
        iTween.MoveTo(GameObject.Find("Title"), iTween.Hash(
                            "x", -2.64f,
                            "y", 1.83f,
                            "time", 2f,
                            "easetype", iTween.EaseType.easeOutBounce
                            ));
        iTween.ScaleTo(GameObject.Find("Title"), iTween.Hash(
                            "x", 1.2f,
                            "y", 1.2f,
                            "time", 1f,
                            "easetype", iTween.EaseType.linear,
                            "looptype", iTween.LoopType.pingPong
                            ));
        iTween.ScaleTo(GameObject.Find("play"), iTween.Hash(
                            "x", 1.2f,
                            "y", 1.2f,
                            "time", 1f,
                            "easetype", iTween.EaseType.linear,
                            "looptype", iTween.LoopType.pingPong
                            ));
        iTween.RotateTo(GameObject.Find("bubble"), iTween.Hash(
                            "z", 100f,
                            "speed", 50f,
                            "time", 1f,
                            "delay", 0.1f,
                            "looptype", iTween.LoopType.loop,
                            "easetype", iTween.EaseType.linear
                            ));
        iTween.RotateTo(GameObject.Find("bubble3"), iTween.Hash(
                            "z", 100f,
                            "speed", 50f,
                            "time", 1f,
                            "delay", 0.1f,
                            "looptype", iTween.LoopType.loop,
                            "easetype", iTween.EaseType.linear
                            ));
    }

    /// <summary>
    /// Each pass waits 0.2 s, shows c_e for 0.2 s, hides it for another 0.2 s, and starts a new
    /// copy of itself by name; the new copy's first wait makes the hidden stretch 0.4 s. It repeats
    /// until Unity stops the object's coroutines.
    /// </summary>
    IEnumerator eyesAnim() {
        yield return new WaitForSeconds(0.2f);
        c_e.SetActive(true);
        yield return new WaitForSeconds(0.2f);
        c_e.SetActive(false);
        yield return new WaitForSeconds(0.2f);
        StartCoroutine("eyesAnim");
    }
    public void next_scene() {


        GameObject.Find("click").GetComponent<AudioSource>().Play();
        // DorbeVan.ShowInterstitial is called before the scene change is requested.
        DorbeVan.ShowInterstitial();
        LoadingScene.SceneNumber = 0;
        SceneManager.LoadScene("LoadingScene");
    }
    /// <summary>
    /// btn 0 opens this app's store page and btn 1 opens the developer's page; any other value does
    /// nothing.
    /// </summary>
    public void rateus(int btn) {

        switch (btn) {
            case 0: Application.OpenURL("https://play.google.com/store/apps/details?id=com.samplestudio.hotel.room.cleaning.washing");
                break;
            case 1: Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Studio");
                break;
        }
    }
    // Update is called once per frame
    void Update () {
		
	}
}
