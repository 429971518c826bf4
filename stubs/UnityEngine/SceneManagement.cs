// Stand-in for UnityEngine.SceneManagement (Unity is not part of this project): scenes are builders registered through PlayerHost.RegisterScene.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        internal string sceneName;

        public string name { get { return sceneName; } }

        public GameObject[] GetRootGameObjects() { return GameObject.roots.ToArray(); }
    }

    /// <summary>
    /// LoadScene and LoadSceneAsync take effect at the start of the next PlayerHost.Frame(), as Unity
    /// loads at the next frame: the root objects not marked DontDestroyOnLoad are destroyed and the
    /// builder registered for the name runs. An unknown name logs an error and changes nothing.
    /// </summary>
    public static class SceneManager
    {
        static string activeScene = "";

        public static Scene GetActiveScene() { return new Scene { sceneName = activeScene }; }

        public static void LoadScene(string sceneName)
        {
            if (PlayerHost.FindSceneBuilder(sceneName) == null) { UnknownScene(sceneName); return; }
            UnityEngine.SceneLoader.pending.Add(new KeyValuePair<string, AsyncOperation>(sceneName, null));
        }

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            if (PlayerHost.FindSceneBuilder(sceneName) == null) { UnknownScene(sceneName); return null; }
            AsyncOperation op = new AsyncOperation();
            UnityEngine.SceneLoader.pending.Add(new KeyValuePair<string, AsyncOperation>(sceneName, op));
            return op;
        }

        static void UnknownScene(string sceneName)
        {
            Debug.LogError("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings or the AssetBundle has not been loaded.");
        }

        internal static void Switch(string sceneName)
        {
            foreach (GameObject root in GameObject.roots.ToArray())
                if (!root.dontDestroyOnLoad) Object.DestroyImmediate(root);
            activeScene = sceneName;
            Action build = PlayerHost.FindSceneBuilder(sceneName);
            try
            {
                build();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }
    }
}

namespace UnityEngine
{
    /// <summary>The frame-start work for scene loads and operations that finish on the next frame.</summary>
    internal static class SceneLoader
    {
        internal static readonly List<KeyValuePair<string, AsyncOperation>> pending = new List<KeyValuePair<string, AsyncOperation>>();
        static readonly List<AsyncOperation> queued = new List<AsyncOperation>();

        internal static void CompleteNextFrame(AsyncOperation op) { queued.Add(op); }

        internal static void RunPendingLoad()
        {
            AsyncOperation[] due = queued.ToArray();
            queued.Clear();
            foreach (AsyncOperation op in due) op.Complete();

            foreach (KeyValuePair<string, AsyncOperation> load in pending.ToArray())
            {
                AsyncOperation op = load.Value;
                if (op != null && !op.allowSceneActivation)
                {
                    op.progressValue = 0.9f;
                    continue;
                }
                pending.Remove(load);
                SceneManagement.SceneManager.Switch(load.Key);
                if (op != null) op.Complete();
            }
        }
    }
}
