// A plain stand-in for the Unity engine: scene loading by build index; the player builds the scenes.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex;
    }

    public static class SceneManager
    {
        internal static Scene active;
        /// <summary>
        /// The build index to load at the next frame, as Unity loads it, not inside the call.
        /// </summary>
        internal static int? pending;

        public static void LoadScene(int sceneBuildIndex)
        {
            pending = sceneBuildIndex;
        }

        public static Scene GetActiveScene()
        {
            return active;
        }
    }
}
