/*
 * Drives a scene from shared GameManager state. Start resets ctr and rectno and, for xt 1 to 4,
 * shows the first eight objects of arr1 to arr4 with an endless pulsing scale. move_down sets
 * mov_belt, and while it stays true Update pushes upperLine toward x 9.83 and spins the nine wheel
 * objects. Once upperLine passes x 9.7, Update clears the flag, stops the wheels and hides btn1;
 * move_up does the same except hiding btn1. Update also shows btn1 once when ctr reaches 4 and
 * moves next while ctr is 9, and next_scene stores scene number 3 before loading LoadingScene.
 */
using UnityEngine;

public class divideCloths : MonoBehaviour
{
    public GameObject btn1;
    /// <summary>
    /// Only the array matching xt is used, and its first eight entries must be set.
    /// </summary>
    public GameObject[] arr1, arr2, arr3, arr4;
    /// <summary>
    /// Loops here run over indices 0 to 8, so nine wheels must be assigned.
    /// </summary>
    public GameObject[] wheel;
    void Start ()
    {
        Camera.main.aspect = 1.5f;

        GameManager.Instance.ctr = 0;
        GameManager.Instance.rectno = 1;
        // An xt outside 1 to 4 leaves every group inactive.
        if(GameManager.Instance.xt == 1)
        {
            for(int i=0;i<8;i++)
            {
                arr1[i].SetActive(true);
                // Scales to 0.6 in one second and back, repeating indefinitely.
                iTween.ScaleTo(arr1[i], iTween.Hash("x", 0.6f, "y", 0.6f, "time", 1.0f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
            }
        }
       else if(GameManager.Instance.xt == 2)
        {
            for(int i=0;i<8;i++)
            {
                arr2[i].SetActive(true);
                iTween.ScaleTo(arr2[i], iTween.Hash("x", 0.6f, "y", 0.6f, "time", 1.0f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
            }
        }
        else if(GameManager.Instance.xt == 3)
        {
            for(int i=0;i<8;i++)
            {
                arr3[i].SetActive(true);
                iTween.ScaleTo(arr3[i], iTween.Hash("x", 0.6f, "y", 0.6f, "time", 1.0f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
            }
        }
        else if(GameManager.Instance.xt == 4)
        {
            for(int i=0;i<8;i++)
            {
                arr4[i].SetActive(true);
                iTween.ScaleTo(arr4[i], iTween.Hash("x", 0.6f, "y", 0.6f, "time", 1.0f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
            }
        }
    }
    public void move_down()
    {
        GameObject.Find("btnS").GetComponent<AudioSource>().Play();
        GameManager.Instance.mov_belt = true;
    }
    public void move_up()
    {
        GameManager.Instance.mov_belt = false;
        // RotateBy loops forever, so the wheels keep turning until stopped here.
        for(int i=0;i<9;i++)
        {
            iTween.Stop(wheel[i]);
        }

    }
    public void next_scene()
    {
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        LoadingScene.SceneNumber = 3;
        UnityEngine.SceneManagement.SceneManager.LoadScene("LoadingScene");
    }
    // Update is called once per frame
    void Update ()
    {
        if(GameManager.Instance.mov_belt)
        {
            Debug.Log(" In if ");
            iTween.MoveUpdate(GameObject.Find("upperLine"), iTween.Hash("x",9.83f,"time",4f,"easetype",iTween.EaseType.linear));
            for(int i=0;i<9;i++)
                iTween.RotateBy (wheel [i], iTween.Hash ("z", -45f, "speed", 100f, "looptype", iTween.LoopType.loop,"easetype",iTween.EaseType.linear));
            // 9.7 sits below the 9.83 target, so the stop fires just before the move fully ends.
            if(GameObject.Find("upperLine").transform.position.x > 9.7f)
            {
                GameManager.Instance.mov_belt = false;
                for(int i=0;i<9;i++)
                {
                    iTween.Stop(wheel[i]);
                }
                btn1.SetActive(false);
            }
        }
        if(GameManager.Instance.ctr == 4)
        {
            btn1.SetActive(true);
            // Moving ctr on to 5 makes this run once instead of every frame.
            GameManager.Instance.ctr = 5;
        }
        if(GameManager.Instance.ctr == 9)
        {
            iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 353.0f, "y", 6.0f, "islocal", true, "time", 2.0f, "easetype", iTween.EaseType.easeOutBounce));
         
        }
	}
}
