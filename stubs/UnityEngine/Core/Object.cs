// Stands in for the Unity engine: UnityEngine.Object, the base of every engine object (name, instance id,
// Instantiate, Destroy at the end of the frame, FindObject(s)OfType, and a destroyed object comparing equal
// to null).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        static int s_NextId;
        readonly int m_InstanceID;
        string m_Name = "";
        internal bool m_Destroyed;

        /// <summary>
        /// Ids here count up from 1 for every object, while Unity gives objects made at run time
        /// negative ids.
        /// </summary>
        public Object() { m_InstanceID = ++s_NextId; }

        public virtual string name { get { return m_Name; } set { m_Name = value; } }

        public int GetInstanceID() { return m_InstanceID; }

        public override int GetHashCode() { return m_InstanceID; }

        public override bool Equals(object other)
        {
            Object o = other as Object;
            if (o == null && other != null) return false;
            return Same(this, o);
        }

        public override string ToString()
        {
            if (m_Destroyed) return "null";
            return name + " (" + GetType().FullName + ")";
        }

        static bool Same(Object a, Object b)
        {
            bool aNull = ReferenceEquals(a, null) || a.m_Destroyed;
            bool bNull = ReferenceEquals(b, null) || b.m_Destroyed;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }

        public static bool operator ==(Object a, Object b) { return Same(a, b); }
        public static bool operator !=(Object a, Object b) { return !Same(a, b); }
        public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.m_Destroyed; }

        // --- Instantiate (rotation is not kept: the stand-in has no rotation) ---------------------------------------------------------------------------
        public static Object Instantiate(Object original)
        { return Cloner.Instantiate(original, null, false, false, default(Vector3)); }

        public static T Instantiate<T>(T original) where T : Object
        { return (T)Cloner.Instantiate(original, null, false, false, default(Vector3)); }
        public static T Instantiate<T>(T original, Transform parent) where T : Object
        { return (T)Cloner.Instantiate(original, parent, false, false, default(Vector3)); }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        { return (T)Cloner.Instantiate(original, null, true, true, position); }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object
        { return (T)Cloner.Instantiate(original, parent, true, true, position); }

        // --- Destroy: queued, carried out at the end of the frame ----------------------------------
        public static void Destroy(Object obj)
        {
            if (ReferenceEquals(obj, null) || obj.m_Destroyed) return;
            Engine.QueueDestroy(obj);
        }

        // --- Find: active, live objects in loaded scenes -------------------------------------------
        public static T FindObjectOfType<T>() where T : Object
        {
            T[] all = FindObjectsOfType<T>();
            return all.Length > 0 ? all[0] : null;
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            List<T> result = new List<T>();
            foreach (Object o in Engine.FindAll(typeof(T))) result.Add((T)o);
            return result.ToArray();
        }
    }
}
