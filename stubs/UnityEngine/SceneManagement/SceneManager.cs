// Stand-in for Unity's SceneManager, not Unity itself: LoadScene switches to the host's builder for
// that build index at the end of the current frame.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex;
    }

    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex) => Engine.RequestLoad(sceneBuildIndex);

        public static Scene GetActiveScene() => new Scene { buildIndex = Engine.sceneIndex };
    }
}
