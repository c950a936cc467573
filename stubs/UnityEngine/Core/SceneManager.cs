// Stand-in for Unity's UnityEngine.SceneManagement.SceneManager and Scene (not the real engine): the host's
// first scene is the only scene, build index 0
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene() { return new Scene { buildIndex = 0 }; }
    }
}
