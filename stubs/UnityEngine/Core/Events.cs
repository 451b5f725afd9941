// Stands in for the Unity engine: UnityEngine.Events (UnityAction delegates, UnityEvent, UnityEvent<T0>).
// Listeners are kept in order; Instantiate copies them, re-pointing targets inside the copied tree.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    [Serializable]
    public abstract class UnityEventBase
    {
        internal List<Delegate> m_Listeners = new List<Delegate>();

        protected void AddDelegate(Delegate d) { if (d != null) m_Listeners.Add(d); }
        protected Delegate[] Snapshot() { return m_Listeners.ToArray(); }

        // The copy Instantiate makes: the same listeners, with targets inside the copied tree re-pointed.
        internal UnityEventBase CloneFor(Func<Object, Object> remap)
        {
            UnityEventBase copy = (UnityEventBase)Activator.CreateInstance(GetType(), true);
            copy.m_Listeners.Clear();
            foreach (Delegate d in m_Listeners)
            {
                Object target = d.Target as Object;
                Object mapped = target == null ? null : remap(target);
                if (mapped != null && !ReferenceEquals(mapped, target))
                    copy.m_Listeners.Add(Delegate.CreateDelegate(d.GetType(), mapped, d.Method));
                else copy.m_Listeners.Add(d);
            }
            return copy;
        }
    }

    [Serializable]
    public class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction call) { AddDelegate(call); }
        public void Invoke()
        {
            foreach (Delegate d in Snapshot()) ((UnityAction)d)();
        }
    }

    [Serializable]
    public class UnityEvent<T0> : UnityEventBase
    {
        public void AddListener(UnityAction<T0> call) { AddDelegate(call); }
        public void Invoke(T0 arg0)
        {
            foreach (Delegate d in Snapshot()) ((UnityAction<T0>)d)(arg0);
        }
    }
}
