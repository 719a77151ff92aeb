// Stand-in for the Unity engine: scenes by name. The host builds a scene's objects in the sceneLoaded event.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    internal sealed class SceneData
    {
        internal string name;
        internal bool isLoaded;
        internal readonly List<GameObject> roots = new List<GameObject>();
    }

    public struct Scene
    {
        internal readonly SceneData data;
        internal Scene(SceneData data) { this.data = data; }
        public string name => data?.name;
        public bool isLoaded => data != null && data.isLoaded;
        public bool IsValid() => data != null && data.isLoaded;
        public static bool operator ==(Scene a, Scene b) => a.data == b.data;
        public static bool operator !=(Scene a, Scene b) => a.data != b.data;
        public override bool Equals(object o) => o is Scene s && s.data == data;
        public override int GetHashCode() => data?.GetHashCode() ?? 0;
    }

    public static class SceneManager
    {
        internal static readonly List<Scene> loaded = new List<Scene>();
        internal static Scene active, loading;

        /// <summary>Raised when a scene has loaded; objects created in a handler belong to that scene.</summary>
        public static event Action<Scene, LoadSceneMode> sceneLoaded;
        internal static void ClearHandlers() { sceneLoaded = null; }

        public static int sceneCount => loaded.Count;
        public static Scene GetActiveScene() => active;
        public static Scene GetSceneByName(string name) => loaded.FirstOrDefault(s => s.name == name);
        public static bool SetActiveScene(Scene scene)
        {
            if (!scene.IsValid()) return false;
            active = scene;
            return true;
        }

        public static Scene CreateScene(string name)
        {
            var scene = new Scene(new SceneData { name = name, isLoaded = true });
            loaded.Add(scene);
            if (!active.IsValid()) active = scene;
            return scene;
        }

        /// <summary>Scene names by build index (a host lists them).</summary>
        public static readonly List<string> ScenesInBuild = new List<string>();

        /// <summary>
        /// The scene is created and sceneLoaded runs inside this call, before it returns, whereas
        /// Unity's LoadScene completes the load in the next frame.
        /// </summary>
        public static void LoadScene(string name, LoadSceneMode mode = LoadSceneMode.Single) => Load(name, mode);
        public static void LoadScene(int sceneBuildIndex, LoadSceneMode mode = LoadSceneMode.Single) => Load(ScenesInBuild[sceneBuildIndex], mode);
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex, LoadSceneMode mode = LoadSceneMode.Single) =>
            LoadSceneAsync(ScenesInBuild[sceneBuildIndex], mode);

        public static AsyncOperation LoadSceneAsync(string name, LoadSceneMode mode = LoadSceneMode.Single)
        {
            var op = new AsyncOperation();
            EngineLoop.NextFrame(() => { Load(name, mode); op.Complete(); });
            return op;
        }

        public static AsyncOperation UnloadSceneAsync(string name) => UnloadSceneAsync(GetSceneByName(name));
        public static AsyncOperation UnloadSceneAsync(Scene scene)
        {
            if (!scene.IsValid()) return null;
            var op = new AsyncOperation();
            EngineLoop.NextFrame(() => { Unload(scene); op.Complete(); });
            return op;
        }

        private static void Load(string name, LoadSceneMode mode)
        {
            if (mode == LoadSceneMode.Single)
                foreach (Scene s in loaded.ToList()) Unload(s);
            Scene scene = CreateScene(name);
            if (mode == LoadSceneMode.Single) active = scene;
            loading = scene;
            try { sceneLoaded?.Invoke(scene, mode); }
            finally { loading = default; }
        }

        internal static void Unload(Scene scene)
        {
            foreach (GameObject g in scene.data.roots.ToList()) EngineLoop.DestroyNow(g);
            scene.data.isLoaded = false;
            loaded.Remove(scene);
            if (active == scene) active = loaded.FirstOrDefault();
        }
    }
}
