// Stand-in for Unity's scene manager (UnityEngine.SceneManagement): a scene is a name and a build
// index; loading one unloads all but DontDestroyOnLoad objects at the frame's end and raises
// sceneLoaded, so the host can build its content. Not Unity's code.
using System;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single }

    public struct Scene
    {
        public string name { get; }
        public int buildIndex { get; }
        internal Scene(string name, int buildIndex) { this.name = name; this.buildIndex = buildIndex; }
    }

    public static class SceneManager
    {
        public static event Action<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene() { return Engine.activeScene; }
        public static void LoadScene(string sceneName) { Engine.sceneToLoad = sceneName; }
        public static void LoadScene(string sceneName, LoadSceneMode mode) { LoadScene(sceneName); }
        public static void LoadScene(int sceneBuildIndex) { LoadScene(Engine.ScenesInBuild[sceneBuildIndex]); }

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            LoadScene(sceneName);
            return Engine.loading = new AsyncOperation();
        }

        internal static void Forget() { sceneLoaded = null; }

        internal static void OnLoaded(Scene scene)
        {
            if (sceneLoaded != null) sceneLoaded(scene, LoadSceneMode.Single);
        }
    }
}
