// Stands in for the UI and scene modules of the Unity engine: only the members that src/ and the example call.
using System;

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }

    public class Button : Component
    {
        public Action onClick;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static string loading;
        public static void LoadScene(string sceneName) => loading = sceneName;
    }
}
