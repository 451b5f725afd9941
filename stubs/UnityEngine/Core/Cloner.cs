// Stands in for the Unity engine's Instantiate: a copy of a GameObject tree made the way Unity's serializer
// does it (new component instances, serialised fields copied, [Serializable] classes copied deeply,
// references into the copied tree re-pointed to the copies), then Awake/OnEnable if the copy is active.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine.Events;

namespace UnityEngine
{
    internal static class Cloner
    {
        const int MaxDepth = 10;
        static readonly Dictionary<Type, FieldInfo[]> s_Fields = new Dictionary<Type, FieldInfo[]>();
        static readonly Dictionary<Type, FieldInfo[]> s_AllFields = new Dictionary<Type, FieldInfo[]>();

        internal static Object Instantiate(Object original, Transform parent, bool worldStays, bool hasPos, Vector3 pos)
        {
            if (ReferenceEquals(original, null) || original.m_Destroyed)
                throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject go = original as GameObject;
            Component comp = original as Component;
            if (go == null && comp == null)
            {
                Object copy = (Object)New(original.GetType());
                CopyFields(original, copy, new Dictionary<object, object>(ReferenceEqualityComparer.Instance), 0);
                copy.name = original.name + "(Clone)";
                return copy;
            }
            Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            GameObject root = CloneTree(go ?? comp.m_GameObject, map, parent, worldStays, hasPos, pos);
            return go != null ? root : (Object)map[comp];
        }

        static GameObject CloneTree(GameObject src, Dictionary<object, object> map, Transform parent, bool worldStays, bool hasPos, Vector3 pos)
        {
            List<GameObject> nodes = new List<GameObject>();
            Collect(src, nodes);
            List<GameObject> copies = new List<GameObject>();
            List<KeyValuePair<Component, Component>> pairs = new List<KeyValuePair<Component, Component>>();
            foreach (GameObject node in nodes)
            {
                GameObject copy = new GameObject(node == src ? node.name + "(Clone)" : node.name, false, node.m_Transform is RectTransform);
                copy.m_ActiveSelf = node.m_ActiveSelf;
                copy.layer = node.layer;
                copy.tag = node.tag;
                map[node] = copy;
                map[node.m_Transform] = copy.m_Transform;
                CopyTransform(node.m_Transform, copy.m_Transform);
                if (node != src)
                {
                    Transform p = (Transform)map[node.m_Transform.m_Parent];
                    copy.m_Transform.m_Parent = p;
                    p.m_Children.Add(copy.m_Transform);
                }
                for (int i = 1; i < node.m_Components.Count; i++)
                {
                    Component c = node.m_Components[i];
                    Component nc = (Component)New(c.GetType());
                    nc.m_GameObject = copy;
                    copy.m_Components.Add(nc);
                    map[c] = nc;
                    pairs.Add(new KeyValuePair<Component, Component>(c, nc));
                }
                copies.Add(copy);
            }
            foreach (KeyValuePair<Component, Component> pair in pairs) CopyFields(pair.Key, pair.Value, map, 0);

            // Place the copy: under the parent (its scene), else in the scene being built or the active scene.
            GameObject root = copies[0];
            Transform rt = root.m_Transform;
            Vector3 srcWorld = src.m_Transform.position;
            foreach (GameObject copy in copies)
            {
                Engine.ObjectCreated(copy);
                foreach (Component c in copy.m_Components) if (!(c is Transform)) Engine.Register(c);
            }
            if (parent != null)
            {
                rt.m_Parent = parent;
                parent.m_Children.Add(rt);
                GameObject pg = parent.m_GameObject;
                foreach (GameObject copy in copies)
                {
                    copy.m_Scene = pg.m_Scene;
                    copy.m_Asset = pg.m_Asset;
                    copy.m_Held = pg.m_Held;
                }
                if (worldStays && !hasPos) rt.position = srcWorld;
            }
            else if (!hasPos) rt.m_LocalPosition = srcWorld;
            if (hasPos) rt.position = pos;
            foreach (GameObject copy in copies)
            {
                Transform p = copy.m_Transform.m_Parent;
                copy.m_ActiveInHierarchy = copy.m_ActiveSelf && (p == null || p.m_GameObject.m_ActiveInHierarchy);
            }
            Engine.WakeTree(root);
            return root;
        }

        static void Collect(GameObject go, List<GameObject> nodes)
        {
            nodes.Add(go);
            foreach (Transform child in go.m_Transform.m_Children) Collect(child.m_GameObject, nodes);
        }

        static void CopyTransform(Transform src, Transform dst)
        {
            dst.m_LocalPosition = src.m_LocalPosition;
            dst.m_LocalScale = src.m_LocalScale;
            RectTransform a = src as RectTransform, b = dst as RectTransform;
            if (a != null && b != null)
            {
                b.m_SizeDelta = a.m_SizeDelta;
                b.m_Pivot = a.m_Pivot;
            }
        }

        // A new instance whose field initialisers have run.
        internal static object New(Type t)
        {
            if (t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null)
                return Activator.CreateInstance(t, true);
            return RuntimeHelpers.GetUninitializedObject(t);
        }

        // Fields Unity serialises: public or [SerializeField], not static, readonly, [NonSerialized] or delegates.
        internal static FieldInfo[] SerializedFields(Type t)
        {
            FieldInfo[] result;
            if (s_Fields.TryGetValue(t, out result)) return result;
            List<FieldInfo> list = new List<FieldInfo>();
            for (Type k = t; k != null && k != typeof(Object) && k != typeof(object); k = k.BaseType)
                foreach (FieldInfo f in k.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
#pragma warning disable SYSLIB0050 // [NonSerialized] is still how Unity scripts opt a field out
                    if (f.IsInitOnly || (f.Attributes & FieldAttributes.NotSerialized) != 0 || typeof(Delegate).IsAssignableFrom(f.FieldType)) continue;
#pragma warning restore SYSLIB0050
                    if (f.IsPublic || f.IsDefined(typeof(SerializeField), true)) list.Add(f);
                }
            result = list.ToArray();
            s_Fields[t] = result;
            return result;
        }

        // The engine's own plain classes (AnimationCurve, ...) are copied whole, as Unity serialises them natively.
        static FieldInfo[] AllFields(Type t)
        {
            FieldInfo[] result;
            if (s_AllFields.TryGetValue(t, out result)) return result;
            List<FieldInfo> list = new List<FieldInfo>();
            for (Type k = t; k != null && k != typeof(object); k = k.BaseType)
                foreach (FieldInfo f in k.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (!typeof(Delegate).IsAssignableFrom(f.FieldType)) list.Add(f);
            result = list.ToArray();
            s_AllFields[t] = result;
            return result;
        }

        static bool IsEngineType(Type t) { return t.Assembly == typeof(Object).Assembly; }

        static void CopyFields(object src, object dst, Dictionary<object, object> map, int depth)
        {
            Type t = src.GetType();
            bool whole = !(src is Object) && IsEngineType(t) && !t.IsDefined(typeof(SerializableAttribute), false);
            foreach (FieldInfo f in whole ? AllFields(t) : SerializedFields(t))
            {
                object value;
                if (TryCopy(f.GetValue(src), f.FieldType, map, depth, out value)) f.SetValue(dst, value);
            }
        }

        static bool TryCopy(object v, Type declared, Dictionary<object, object> map, int depth, out object result)
        {
            result = null;
            if (v == null)
                return typeof(Object).IsAssignableFrom(declared) || declared == typeof(string);
            Object o = v as Object;
            if (o != null)
            {
                object mapped;
                result = map.TryGetValue(o, out mapped) ? mapped : o;
                return true;
            }
            Type t = v.GetType();
            // Any struct is copied as one whole value. Lists and objects inside it stay shared
            // with the original, and references into the copied tree are not re-pointed; a struct
            // without [Serializable] is copied too. Unity's serializer instead copies a
            // [Serializable] struct field by field, re-pointing such references, and leaves any
            // other custom struct unserialised.
            if (t.IsPrimitive || t.IsEnum || v is string || t.IsValueType) { result = v; return true; }
            if (depth >= MaxDepth) return false;
            UnityEventBase ev = v as UnityEventBase;
            if (ev != null)
            {
                result = ev.CloneFor(x => { object m; return map.TryGetValue(x, out m) ? (Object)m : x; });
                return true;
            }
            Array arr = v as Array;
            if (arr != null)
            {
                Type et = t.GetElementType();
                if (arr.Rank != 1 || !CanCopy(et)) return false;
                Array copy = Array.CreateInstance(et, arr.Length);
                for (int i = 0; i < arr.Length; i++)
                {
                    object e;
                    if (TryCopy(arr.GetValue(i), et, map, depth + 1, out e)) copy.SetValue(e, i);
                }
                result = copy;
                return true;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                Type et = t.GetGenericArguments()[0];
                if (!CanCopy(et)) return false;
                IList list = (IList)Activator.CreateInstance(t);
                foreach (object item in (IList)v)
                {
                    object e;
                    list.Add(TryCopy(item, et, map, depth + 1, out e) ? e : null);
                }
                result = list;
                return true;
            }
            if (!CanCopy(t)) return false;
            object obj = New(t);
            CopyFields(v, obj, map, depth + 1);
            result = obj;
            return true;
        }

        // Types the copy carries over: what Unity serialises (no dictionaries, stacks, queues, sets, interfaces,
        // delegates or classes without [Serializable]).
        static bool CanCopy(Type t)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || t.IsValueType) return true;
            if (typeof(Object).IsAssignableFrom(t)) return true;
            if (typeof(Delegate).IsAssignableFrom(t) || t.IsInterface || t.IsAbstract && !typeof(UnityEventBase).IsAssignableFrom(t)) return false;
            if (t.IsArray) return t.GetArrayRank() == 1 && CanCopy(t.GetElementType());
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return CanCopy(t.GetGenericArguments()[0]);
            if (t.IsGenericType && t.Namespace != null && t.Namespace.StartsWith("System")) return false;
            return t.IsDefined(typeof(SerializableAttribute), false) || IsEngineType(t);
        }
    }
}
