// Stands in for the Unity engine: AsyncOperation and UnityEngine.SceneManagement (SceneManager, Scene,
// LoadSceneMode). Scenes are builders the host registers by build index; building one creates its objects.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AsyncOperation : YieldInstruction
    {
        internal int m_Steps;
        internal SceneManagement.SceneData m_Scene;
        internal SceneManagement.LoadSceneMode m_Mode;

        public bool isDone { get; internal set; }
        public float progress { get; internal set; }
        public bool allowSceneActivation { get; set; } = true;
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single = 0, Additive = 1 }

    internal sealed class SceneData
    {
        internal int buildIndex;
        internal string name;
        internal bool isLoaded;
    }

    public struct Scene
    {
        internal readonly SceneData m_Data;
        internal Scene(SceneData data) { m_Data = data; }

        public int buildIndex { get { return m_Data == null ? -1 : m_Data.buildIndex; } }
        public string name { get { return m_Data == null ? null : m_Data.name; } }
        public bool isLoaded { get { return m_Data != null && m_Data.isLoaded; } }

        // Root objects in creation order.
        public GameObject[] GetRootGameObjects()
        {
            List<GameObject> roots = new List<GameObject>();
            if (m_Data != null)
                foreach (GameObject go in Engine.LiveObjects())
                    if (go.m_Scene == m_Data && go.m_Transform.m_Parent == null) roots.Add(go);
            return roots.ToArray();
        }
    }

    public static class SceneManager
    {
        struct Registered
        {
            public string name;
            public Action build;
        }

        static readonly Dictionary<int, Registered> s_Registered = new Dictionary<int, Registered>();
        static readonly List<SceneData> s_Loaded = new List<SceneData>();
        static readonly List<AsyncOperation> s_Loading = new List<AsyncOperation>();
        static readonly List<AsyncOperation> s_Unloading = new List<AsyncOperation>();
        internal static SceneData s_Active;
        internal static SceneData s_Building;
        internal static List<GameObject> s_BuildCreated;

        public static int sceneCount { get { return s_Loaded.Count; } }

        public static Scene GetActiveScene() { return new Scene(s_Active); }

        public static Scene GetSceneAt(int index) { return new Scene(s_Loaded[index]); }

        public static bool SetActiveScene(Scene scene)
        {
            if (scene.m_Data == null || !scene.m_Data.isLoaded) return false;
            s_Active = scene.m_Data;
            return true;
        }

        public static void MoveGameObjectToScene(GameObject go, Scene scene)
        {
            if (go == null || scene.m_Data == null || !scene.m_Data.isLoaded)
            {
                Debug.LogError("MoveGameObjectToScene: invalid object or scene.");
                return;
            }
            if (go.m_Transform.m_Parent != null)
            {
                Debug.LogError("MoveGameObjectToScene: only root objects can be moved.");
                return;
            }
            Engine.MoveToScene(go, scene.m_Data);
        }

        public static void LoadScene(int sceneBuildIndex)
        {
            if (!s_Registered.ContainsKey(sceneBuildIndex))
            {
                Debug.LogError("Scene with build index " + sceneBuildIndex + " couldn't be loaded: it is not registered.");
                return;
            }
            // Here the scene is built before LoadScene returns, unlike Unity, where LoadScene
            // completes on the next frame.
            Build(sceneBuildIndex, LoadSceneMode.Single);
        }

        // Progress rises a step a frame to exactly 0.9 and holds there while allowSceneActivation is false;
        // once allowed the scene is built at the start of a frame and the operation is done.
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex, LoadSceneMode mode)
        {
            if (!s_Registered.ContainsKey(sceneBuildIndex))
            {
                Debug.LogError("Scene with build index " + sceneBuildIndex + " couldn't be loaded: it is not registered.");
                return null;
            }
            AsyncOperation op = new AsyncOperation();
            op.m_Scene = new SceneData { buildIndex = sceneBuildIndex, name = s_Registered[sceneBuildIndex].name };
            op.m_Mode = mode;
            s_Loading.Add(op);
            return op;
        }

        // Unloads at the end of the frame: the scene's objects are destroyed.
        public static AsyncOperation UnloadSceneAsync(int sceneBuildIndex)
        {
            SceneData found = null;
            foreach (SceneData s in s_Loaded)
                if (s.buildIndex == sceneBuildIndex) { found = s; break; }
            // Unloading the last loaded scene is allowed here and leaves no active scene, while
            // Unity refuses to unload the last loaded scene.
            if (found == null)
            {
                Debug.LogError("UnloadSceneAsync: scene " + sceneBuildIndex + " is not loaded.");
                return null;
            }
            AsyncOperation op = new AsyncOperation();
            op.m_Scene = found;
            s_Unloading.Add(op);
            return op;
        }

        internal static void UpdateAsyncLoads()
        {
            foreach (AsyncOperation op in s_Loading.ToArray())
            {
                // Calls one to three raise progress to 0.3, 0.6 and 0.9; the scene is built on the
                // fourth call at the earliest, a frame after 0.9 is reached.
                if (op.m_Steps >= 3 && op.allowSceneActivation)
                {
                    s_Loading.Remove(op);
                    Build(op.m_Scene, op.m_Mode);
                    op.progress = 1f;
                    op.isDone = true;
                    continue;
                }
                if (op.m_Steps < 3) op.m_Steps++;
                op.progress = op.m_Steps >= 3 ? 0.9f : op.m_Steps * 0.3f;
            }
        }

        internal static void ProcessUnloads()
        {
            if (s_Unloading.Count == 0) return;
            AsyncOperation[] ops = s_Unloading.ToArray();
            s_Unloading.Clear();
            foreach (AsyncOperation op in ops)
            {
                Unload(op.m_Scene);
                op.progress = 1f;
                op.isDone = true;
            }
            Engine.ProcessDestroyQueue();
        }

        static void Unload(SceneData scene)
        {
            if (!scene.isLoaded) return;
            foreach (GameObject go in new Scene(scene).GetRootGameObjects()) Engine.DestroyNow(go);
            scene.isLoaded = false;
            s_Loaded.Remove(scene);
            if (s_Active == scene) s_Active = s_Loaded.Count > 0 ? s_Loaded[0] : null;
        }

        static void Build(int buildIndex, LoadSceneMode mode)
        {
            Build(new SceneData { buildIndex = buildIndex, name = s_Registered[buildIndex].name }, mode);
        }

        static void Build(SceneData scene, LoadSceneMode mode)
        {
            if (mode == LoadSceneMode.Single)
            {
                foreach (SceneData s in s_Loaded.ToArray()) Unload(s);
                Engine.ProcessDestroyQueue();
            }
            scene.isLoaded = true;
            s_Loaded.Add(scene);
            if (mode == LoadSceneMode.Single || s_Active == null) s_Active = scene;
            if (mode == LoadSceneMode.Single) Time.LevelLoaded();
            // The outer build state is saved and restored, so a builder that loads another scene
            // inside itself leaves the outer scene's state intact.
            SceneData outerBuilding = s_Building;
            List<GameObject> outerCreated = s_BuildCreated;
            List<GameObject> created = new List<GameObject>();
            s_Building = scene;
            s_BuildCreated = created;
            // A builder that throws is logged, and the scene stays loaded with whatever it created
            // before the throw.
            try { s_Registered[scene.buildIndex].build(); }
            catch (Exception e) { Debug.LogException(e); }
            finally
            {
                s_Building = outerBuilding;
                s_BuildCreated = outerCreated;
            }
            Engine.FinishBuild(created);
        }

        internal static void Register(int buildIndex, string name, Action build)
        {
            s_Registered[buildIndex] = new Registered { name = name, build = build };
        }

        internal static void Reset()
        {
            s_Registered.Clear();
            s_Loaded.Clear();
            s_Loading.Clear();
            s_Unloading.Clear();
            s_Active = null;
            s_Building = null;
            s_BuildCreated = null;
        }
    }
}
