// Stands in for the Unity engine's coroutines: Coroutine, YieldInstruction, WaitForSeconds, WaitForFixedUpdate,
// WaitForEndOfFrame, CustomYieldInstruction and the scheduler that resumes them in the player loop.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float m_Seconds;
        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }

    public sealed class WaitForFixedUpdate : YieldInstruction { }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    // Waits while keepWaiting is true (checked once a frame, as a nested routine).
    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current { get { return null; } }
        public bool MoveNext() { return keepWaiting; }
        public virtual void Reset() { }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour m_Owner;
        internal IEnumerator m_Routine;
        internal readonly List<IEnumerator> m_Stack = new List<IEnumerator>();
        internal int m_Wait;
        internal double m_Until;
        internal object m_WaitOn;
        internal int m_YieldFrame;
        internal bool m_Done;

        internal Coroutine() { }
    }

    internal static class Coroutines
    {
        internal const int Next = 0, Seconds = 1, Fixed = 2, EndOfFrame = 3, Async = 4, Routine = 5;
        static readonly List<Coroutine> s_All = new List<Coroutine>();

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine co = new Coroutine();
            co.m_Owner = owner;
            co.m_Routine = routine;
            co.m_Stack.Add(routine);
            if (owner.m_Coroutines == null) owner.m_Coroutines = new List<Coroutine>();
            owner.m_Coroutines.Add(co);
            s_All.Add(co);
            Step(co);
            return co;
        }

        internal static void Stop(Coroutine co)
        {
            if (co.m_Done) return;
            co.m_Done = true;
            co.m_Stack.Clear();
            if (co.m_Owner.m_Coroutines != null) co.m_Owner.m_Coroutines.Remove(co);
        }

        // Runs the routine to its next yield; a yielded IEnumerator (or CustomYieldInstruction) runs nested.
        static void Step(Coroutine co)
        {
            while (!co.m_Done)
            {
                IEnumerator top = co.m_Stack[co.m_Stack.Count - 1];
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e)
                {
                    Debug.LogException(e, co.m_Owner);
                    Stop(co);
                    return;
                }
                if (co.m_Done) return;
                if (!more)
                {
                    co.m_Stack.RemoveAt(co.m_Stack.Count - 1);
                    if (co.m_Stack.Count == 0) { Stop(co); return; }
                    continue;
                }
                object y = top.Current;
                IEnumerator nested = y as IEnumerator;
                if (nested != null) { co.m_Stack.Add(nested); continue; }
                co.m_YieldFrame = Engine.s_FrameCount;
                co.m_WaitOn = y;
                if (y is WaitForSeconds)
                {
                    co.m_Wait = Seconds;
                    co.m_Until = Time.Now + ((WaitForSeconds)y).m_Seconds;
                }
                else if (y is WaitForFixedUpdate) co.m_Wait = Fixed;
                else if (y is WaitForEndOfFrame) co.m_Wait = EndOfFrame;
                else if (y is AsyncOperation) co.m_Wait = Async;
                else if (y is Coroutine) co.m_Wait = Routine;
                else co.m_Wait = Next;
                return;
            }
        }

        static bool Ready(Coroutine co, int phase)
        {
            switch (co.m_Wait)
            {
                case Fixed: return phase == Fixed;
                case EndOfFrame: return phase == EndOfFrame;
                default:
                    if (phase != Next) return false;
                    switch (co.m_Wait)
                    {
                        case Seconds: return Engine.s_FrameCount > co.m_YieldFrame && Time.s_Time + 1e-6 >= co.m_Until;
                        case Async: return ((AsyncOperation)co.m_WaitOn).isDone;
                        case Routine: return ((Coroutine)co.m_WaitOn).m_Done;
                        default: return Engine.s_FrameCount > co.m_YieldFrame;
                    }
            }
        }

        // Resumes each waiting routine whose wait is over in this phase (at most once per phase).
        internal static void RunPhase(int phase)
        {
            int n = s_All.Count;
            for (int i = 0; i < n; i++)
            {
                Coroutine co = s_All[i];
                if (!co.m_Done && Ready(co, phase)) Step(co);
            }
        }

        internal static void Compact() { s_All.RemoveAll(c => c.m_Done); }

        internal static void Reset() { s_All.Clear(); }
    }
}
