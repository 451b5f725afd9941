// Stands in for the Unity engine's player loop: the lifecycle messages (Awake, OnEnable, Start, FixedUpdate,
// Update, LateUpdate, OnDisable, OnDestroy, OnApplicationFocus, OnApplicationQuit) found by name with
// reflection, object activation, end-of-frame Destroy, and one frame of the loop. Host drives it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    internal sealed class Messages
    {
        /// <summary>
        /// Only these messages and OnApplicationFocus are looked up, so OnGUI, OnValidate,
        /// OnApplicationPause, OnTriggerEnter, OnCollisionEnter and the other messages Unity sends
        /// get no delegate here, and this loop never calls them.
        /// </summary>
        internal Action<Component> Awake, OnEnable, OnDisable, Start, Update, FixedUpdate, LateUpdate, OnDestroy, OnApplicationQuit;
        internal Action<Component, bool> OnApplicationFocus;
        internal bool NeedsStart { get { return Start != null || Update != null || FixedUpdate != null || LateUpdate != null; } }

        static readonly Dictionary<Type, Messages> s_Cache = new Dictionary<Type, Messages>();
        static readonly Messages s_None = new Messages();

        internal static Messages Get(Type t)
        {
            Messages m;
            if (s_Cache.TryGetValue(t, out m)) return m;
            if (typeof(Transform).IsAssignableFrom(t)) m = s_None;
            else
            {
                m = new Messages();
                m.Awake = Action(t, "Awake");
                m.OnEnable = Action(t, "OnEnable");
                m.OnDisable = Action(t, "OnDisable");
                m.Start = Action(t, "Start");
                m.Update = Action(t, "Update");
                m.FixedUpdate = Action(t, "FixedUpdate");
                m.LateUpdate = Action(t, "LateUpdate");
                m.OnDestroy = Action(t, "OnDestroy");
                m.OnApplicationQuit = Action(t, "OnApplicationQuit");
                MethodInfo focus = Find(t, "OnApplicationFocus", new[] { typeof(bool) });
                if (focus != null)
                    m.OnApplicationFocus = (Action<Component, bool>)typeof(Messages).GetMethod("WrapBool", BindingFlags.NonPublic | BindingFlags.Static)
                        .MakeGenericMethod(focus.DeclaringType).Invoke(null, new object[] { focus });
            }
            s_Cache[t] = m;
            return m;
        }

        // Private and inherited methods count, as in Unity; the most derived declaration wins.
        static MethodInfo Find(Type t, string name, Type[] args)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (Type k = t; k != null && k != typeof(Behaviour) && k != typeof(Component); k = k.BaseType)
            {
                MethodInfo m = k.GetMethod(name, flags, null, args, null);
                if (m != null && !m.IsGenericMethodDefinition) return m;
            }
            return null;
        }

        static Action<Component> Action(Type t, string name)
        {
            MethodInfo m = Find(t, name, Type.EmptyTypes);
            if (m == null) return null;
            // The IEnumerator form is accepted for every message name, so an IEnumerator Update
            // starts a new coroutine on each call; Unity runs only some messages, Start among
            // them, as coroutines, and for the rest it reports an error such as Update() can not
            // be a coroutine.
            string wrap = m.ReturnType == typeof(void) ? "WrapVoid"
                : typeof(IEnumerator).IsAssignableFrom(m.ReturnType) ? "WrapRoutine" : null;
            // A message with any other return type is called through MethodInfo.Invoke, so an
            // exception it throws reaches Call wrapped in a TargetInvocationException and is
            // logged that way, where Unity logs the thrown exception itself.
            if (wrap == null) return c => m.Invoke(c, null);
            return (Action<Component>)typeof(Messages).GetMethod(wrap, BindingFlags.NonPublic | BindingFlags.Static)
                .MakeGenericMethod(m.DeclaringType).Invoke(null, new object[] { m });
        }

        static Action<Component> WrapVoid<T>(MethodInfo m) where T : class
        {
            Action<T> d = (Action<T>)m.CreateDelegate(typeof(Action<T>));
            return c => d((T)(object)c);
        }

        // A message returning IEnumerator (IEnumerator Start()) runs as a coroutine, as in Unity.
        static Action<Component> WrapRoutine<T>(MethodInfo m) where T : class
        {
            Func<T, IEnumerator> d = (Func<T, IEnumerator>)m.CreateDelegate(typeof(Func<T, IEnumerator>));
            return c =>
            {
                IEnumerator e = d((T)(object)c);
                MonoBehaviour mb = c as MonoBehaviour;
                if (e != null && mb != null) mb.StartCoroutine(e);
            };
        }

        static Action<Component, bool> WrapBool<T>(MethodInfo m) where T : class
        {
            Action<T, bool> d = (Action<T, bool>)m.CreateDelegate(typeof(Action<T, bool>));
            return (c, b) => d((T)(object)c, b);
        }
    }

    internal static class Engine
    {
        struct Entry
        {
            public Component c;
            public Action<Component> a;
            public Entry(Component c, Action<Component> a) { this.c = c; this.a = a; }
        }

        internal static readonly List<GameObject> s_Objects = new List<GameObject>();
        static readonly List<Entry> s_Fixed = new List<Entry>(), s_Update = new List<Entry>(), s_Late = new List<Entry>();
        static readonly List<Component> s_Focus = new List<Component>(), s_Quit = new List<Component>();
        static readonly List<Component> s_StartPending = new List<Component>();
        static readonly List<Object> s_DestroyQueue = new List<Object>();
        internal static bool s_CreatingAsset;
        internal static int s_FrameCount;
        static bool s_AnyDestroyed;

        internal static void Call(Action<Component> a, Component c)
        {
            try { a(c); }
            catch (Exception e) { Debug.LogException(e, c); }
        }

        // --- creation and registration -------------------------------------------------------------
        internal static void ObjectCreated(GameObject go)
        {
            s_Objects.Add(go);
            if (s_CreatingAsset) { go.m_Asset = true; return; }
            if (SceneManager.s_Building != null)
            {
                go.m_Scene = SceneManager.s_Building;
                go.m_Held = true;
                SceneManager.s_BuildCreated.Add(go);
            }
            else go.m_Scene = SceneManager.s_Active;
        }

        internal static void Register(Component c)
        {
            Messages m = Messages.Get(c.GetType());
            // Entries are appended in the order components are registered, and Pass walks them in
            // that order; Unity sorts these calls by Script Execution Order and
            // DefaultExecutionOrder, which this stub ignores.
            if (m.FixedUpdate != null) s_Fixed.Add(new Entry(c, m.FixedUpdate));
            if (m.Update != null) s_Update.Add(new Entry(c, m.Update));
            if (m.LateUpdate != null) s_Late.Add(new Entry(c, m.LateUpdate));
            if (m.OnApplicationFocus != null) s_Focus.Add(c);
            if (m.OnApplicationQuit != null) s_Quit.Add(c);
        }

        internal static bool IsLive(GameObject go) { return go.m_Scene != null && !go.m_Held && !go.m_Destroyed; }

        // --- activation ----------------------------------------------------------------------------
        internal static void Wake(Component c)
        {
            if (c.m_Destroyed || c is Transform) return;
            GameObject go = c.m_GameObject;
            Messages m = Messages.Get(c.GetType());
            if (!c.m_Awoken)
            {
                c.m_Awoken = true;
                if (m.Awake != null)
                {
                    Call(m.Awake, c);
                    if (c.m_Destroyed || !go.m_ActiveInHierarchy || !IsLive(go)) return;
                }
            }
            if (!c.m_EnabledState && c.IsEnabledFlag)
            {
                c.m_EnabledState = true;
                if (!c.m_Started && !c.m_StartQueued && m.NeedsStart)
                {
                    c.m_StartQueued = true;
                    s_StartPending.Add(c);
                }
                if (m.OnEnable != null) Call(m.OnEnable, c);
            }
        }

        internal static void Sleep(Component c)
        {
            if (!c.m_EnabledState) return;
            c.m_EnabledState = false;
            Messages m = Messages.Get(c.GetType());
            if (m.OnDisable != null) Call(m.OnDisable, c);
        }

        static void WakeOwn(GameObject go)
        {
            Component[] comps = go.m_Components.ToArray();
            foreach (Component c in comps)
            {
                if (!go.m_ActiveInHierarchy || !IsLive(go)) return;
                Wake(c);
            }
        }

        static void SleepOwn(GameObject go)
        {
            Component[] comps = go.m_Components.ToArray();
            foreach (Component c in comps) Sleep(c);
            foreach (Component c in comps)
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb != null) mb.StopAllCoroutines();
            }
        }

        internal static void WakeTree(GameObject go)
        {
            if (!go.m_ActiveInHierarchy || !IsLive(go)) return;
            WakeOwn(go);
            foreach (Transform child in go.m_Transform.m_Children.ToArray()) WakeTree(child.m_GameObject);
        }

        static void SleepTree(GameObject go)
        {
            SleepOwn(go);
            foreach (Transform child in go.m_Transform.m_Children.ToArray()) SleepTree(child.m_GameObject);
        }

        // Recomputes activeInHierarchy below go and sends OnEnable/OnDisable where it changed.
        internal static void RefreshActive(GameObject go)
        {
            Transform p = go.m_Transform.m_Parent;
            bool now = go.m_ActiveSelf && (p == null || p.m_GameObject.m_ActiveInHierarchy);
            if (now == go.m_ActiveInHierarchy) return;
            go.m_ActiveInHierarchy = now;
            if (IsLive(go))
            {
                if (now) WakeOwn(go);
                else SleepOwn(go);
            }
            foreach (Transform child in go.m_Transform.m_Children.ToArray()) RefreshActive(child.m_GameObject);
        }

        internal static void EnabledChanged(Behaviour b)
        {
            GameObject go = b.m_GameObject;
            if (go == null || !IsLive(go) || !go.m_ActiveInHierarchy) return;
            if (b.enabled) Wake(b);
            else Sleep(b);
        }

        static void SetSceneTree(GameObject go, SceneData scene, bool asset, bool held)
        {
            go.m_Scene = scene;
            go.m_Asset = asset;
            go.m_Held = held;
            foreach (Transform child in go.m_Transform.m_Children) SetSceneTree(child.m_GameObject, scene, asset, held);
        }

        // A child takes its parent's scene (or becomes part of the parent's prefab asset).
        internal static void ParentChanged(GameObject go)
        {
            bool wasLive = IsLive(go);
            Transform p = go.m_Transform.m_Parent;
            if (p != null)
            {
                GameObject pg = p.m_GameObject;
                if (pg.m_Scene != go.m_Scene || pg.m_Asset != go.m_Asset || pg.m_Held != go.m_Held)
                    SetSceneTree(go, pg.m_Scene, pg.m_Asset, pg.m_Held);
            }
            bool isLive = IsLive(go);
            if (wasLive && !isLive) SleepTree(go);
            RefreshActive(go);
            if (!wasLive && isLive) WakeTree(go);
        }

        internal static void MoveToScene(GameObject go, SceneData scene)
        {
            bool wasLive = IsLive(go);
            SetSceneTree(go, scene, false, false);
            if (!wasLive && IsLive(go)) WakeTree(go);
        }

        // Objects made while a scene was built: Awake/OnEnable in creation order once the build is over.
        internal static void FinishBuild(List<GameObject> created)
        {
            foreach (GameObject go in created) go.m_Held = false;
            foreach (GameObject go in created)
                if (!go.m_Destroyed && go.m_ActiveInHierarchy && IsLive(go)) WakeOwn(go);
        }

        // --- destroy -------------------------------------------------------------------------------
        internal static void QueueDestroy(Object obj)
        {
            if (!s_DestroyQueue.Contains(obj)) s_DestroyQueue.Add(obj);
        }

        internal static void ProcessDestroyQueue()
        {
            for (int i = 0; i < s_DestroyQueue.Count; i++) DestroyNow(s_DestroyQueue[i]);
            s_DestroyQueue.Clear();
            Compact();
        }

        internal static void DestroyNow(Object obj)
        {
            if (ReferenceEquals(obj, null) || obj.m_Destroyed) return;
            s_AnyDestroyed = true;
            GameObject go = obj as GameObject;
            if (go != null)
            {
                SleepTree(go);
                DestroyCallbacks(go);
                Transform p = go.m_Transform.m_Parent;
                if (p != null) p.m_Children.Remove(go.m_Transform);
                MarkDestroyed(go);
                return;
            }
            if (obj is Transform)
            {
                Debug.LogError("Destroying the Transform component is not permitted; destroy the GameObject instead.");
                return;
            }
            Component c = obj as Component;
            if (c != null)
            {
                Sleep(c);
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb != null) mb.StopAllCoroutines();
                Messages m = Messages.Get(c.GetType());
                if (c.m_Awoken && m.OnDestroy != null) Call(m.OnDestroy, c);
                c.m_GameObject.m_Components.Remove(c);
                c.m_Destroyed = true;
                return;
            }
            obj.m_Destroyed = true;
        }

        static void DestroyCallbacks(GameObject go)
        {
            foreach (Component c in go.m_Components.ToArray())
            {
                Messages m = Messages.Get(c.GetType());
                if (c.m_Awoken && m.OnDestroy != null && !c.m_Destroyed) Call(m.OnDestroy, c);
            }
            foreach (Transform child in go.m_Transform.m_Children.ToArray()) DestroyCallbacks(child.m_GameObject);
        }

        static void MarkDestroyed(GameObject go)
        {
            go.m_Destroyed = true;
            foreach (Component c in go.m_Components) c.m_Destroyed = true;
            foreach (Transform child in go.m_Transform.m_Children) MarkDestroyed(child.m_GameObject);
        }

        static void Compact()
        {
            if (!s_AnyDestroyed) return;
            s_AnyDestroyed = false;
            s_Objects.RemoveAll(g => g.m_Destroyed);
            s_Fixed.RemoveAll(e => e.c.m_Destroyed);
            s_Update.RemoveAll(e => e.c.m_Destroyed);
            s_Late.RemoveAll(e => e.c.m_Destroyed);
            s_Focus.RemoveAll(c => c.m_Destroyed);
            s_Quit.RemoveAll(c => c.m_Destroyed);
        }

        // --- finding -------------------------------------------------------------------------------
        internal static IEnumerable<GameObject> LiveObjects()
        {
            for (int i = 0; i < s_Objects.Count; i++)
            {
                GameObject go = s_Objects[i];
                if (!go.m_Destroyed && go.m_Scene != null) yield return go;
            }
        }

        internal static List<Object> FindAll(Type type)
        {
            List<Object> result = new List<Object>();
            bool wantObject = type == typeof(GameObject);
            foreach (GameObject go in LiveObjects())
            {
                if (!go.m_ActiveInHierarchy) continue;
                if (wantObject) { result.Add(go); continue; }
                foreach (Component c in go.m_Components)
                    if (type.IsInstanceOfType(c)) result.Add(c);
            }
            return result;
        }

        // --- the player loop -----------------------------------------------------------------------
        static void RunStarts()
        {
            for (int i = 0; i < s_StartPending.Count; i++)
            {
                Component c = s_StartPending[i];
                c.m_StartQueued = false;
                if (c.m_Destroyed || c.m_Started || !c.m_EnabledState) continue;
                c.m_Started = true;
                Messages m = Messages.Get(c.GetType());
                if (m.Start != null) Call(m.Start, c);
            }
            s_StartPending.Clear();
        }

        static void Pass(List<Entry> list)
        {
            int n = list.Count;
            for (int i = 0; i < n && i < list.Count; i++)
            {
                Entry e = list[i];
                Component c = e.c;
                if (c.m_EnabledState && c.m_Started && !c.m_Destroyed) Call(e.a, c);
            }
        }

        internal static void Frame()
        {
            s_FrameCount++;
            Time.BeginFrame();
            SceneManager.UpdateAsyncLoads();
            RunStarts();
            while (Time.BeginFixedStep())
            {
                Pass(s_Fixed);
                Coroutines.RunPhase(Coroutines.Fixed);
                Time.EndFixedStep();
            }
            RunStarts();
            Pass(s_Update);
            Coroutines.RunPhase(Coroutines.Next);
            Pass(s_Late);
            // WaitForEndOfFrame routines resume straight after LateUpdate, with no rendering,
            // OnGUI or camera callbacks in between, whereas Unity resumes them only once the frame
            // has been rendered.
            Coroutines.RunPhase(Coroutines.EndOfFrame);
            ProcessDestroyQueue();
            SceneManager.ProcessUnloads();
            Coroutines.Compact();
            Input.HostEndFrame();
        }

        internal static void Focus(bool hasFocus)
        {
            foreach (Component c in s_Focus.ToArray())
            {
                if (!c.m_EnabledState || c.m_Destroyed) continue;
                try { Messages.Get(c.GetType()).OnApplicationFocus(c, hasFocus); }
                catch (Exception e) { Debug.LogException(e, c); }
            }
        }

        internal static void Quit()
        {
            foreach (Component c in s_Quit.ToArray())
                if (c.m_Awoken && !c.m_Destroyed && c.m_GameObject.m_ActiveInHierarchy && IsLive(c.m_GameObject))
                    Call(Messages.Get(c.GetType()).OnApplicationQuit, c);
        }

        internal static void Reset()
        {
            foreach (GameObject go in s_Objects)
            {
                go.m_Destroyed = true;
                foreach (Component c in go.m_Components) c.m_Destroyed = true;
            }
            s_Objects.Clear();
            s_Fixed.Clear(); s_Update.Clear(); s_Late.Clear(); s_Focus.Clear(); s_Quit.Clear();
            s_StartPending.Clear();
            s_DestroyQueue.Clear();
            s_CreatingAsset = false;
            s_AnyDestroyed = false;
            s_FrameCount = 0;
            Coroutines.Reset();
        }
    }
}
