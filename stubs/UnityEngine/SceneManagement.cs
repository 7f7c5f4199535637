// Stand-in for the Unity engine's scene loading. Scenes are not written: a loaded scene is empty
// unless a host builds it.
namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single }

    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        internal static string active = "";

        /// <summary>The current objects go at the end of the frame; the named scene is active now.</summary>
        public static void LoadScene(string sceneName, LoadSceneMode mode)
        {
            Host.doomed.AddRange(Host.objects);
            active = sceneName;
        }

        public static Scene GetActiveScene() => new Scene { name = active };
    }
}
