// Stand-ins for Unity's UI text and scene loading, beside UnityEngine.cs.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static System.Action<string> sceneLoader;
        public static void LoadScene(string sceneName)
        {
            Player.Scene.Clear();
            sceneLoader(sceneName);
        }
    }
}
