// Stand-in for Unity's scene manager (UnityEngine.SceneManagement): the scene of the build list
// is made at the end of the frame.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            Engine.Request(System.Array.FindIndex(Engine.BuildList, s => s.scene == sceneName));
        }

        public static void LoadScene(int sceneBuildIndex)
        {
            Engine.Request(sceneBuildIndex);
        }
    }
}
