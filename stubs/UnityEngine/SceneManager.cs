// Stands in for the Unity engine: scene loading.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // The named scene replaces the loaded one before the next frame.
        public static void LoadScene(string sceneName)
        {
            Engine.pending = sceneName;
        }
    }
}
