// Stand-in for the Unity engine's scene manager (UnityEngine.SceneManagement): a load is reported
// to the host, and the running scene's objects go at the end of the frame.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex)
        {
            Motor.CargarEscena(sceneBuildIndex);
        }
    }
}
