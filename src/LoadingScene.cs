using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

// The loading screen between two scenes. Each scene sets SceneNumber to its own build index before
// it loads this one, and the scene after it is loaded two seconds later.
public class LoadingScene : MonoBehaviour
{
    public static int SceneNumber;

    void Start ()
    {
        StartCoroutine("load_next");
    }

    IEnumerator load_next()
    {
        yield return new WaitForSeconds(2f);
        SceneManager.LoadScene(SceneNumber + 1);
    }
}
