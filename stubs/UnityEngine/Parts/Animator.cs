// Stands in for the Unity engine: Animator, AnimatorStateInfo and StateMachineBehaviour. The controller is a
// small state list the host sets up (AddState / AddTransition); there are no clips.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct AnimatorStateInfo
    {
        readonly string m_Name;

        internal AnimatorStateInfo(string name) { m_Name = name; }
    }

    public abstract class StateMachineBehaviour : ScriptableObject
    {
        public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
    }

    // The player loop runs its OnEnable/OnDisable/Update, which apply Play and triggers.
    public class Animator : Behaviour
    {
        [Serializable]
        class State
        {
            public string name;
            public StateMachineBehaviour[] behaviours;
        }

        [Serializable]
        class Transition
        {
            public string from;
            public string trigger;
            public string to;
        }

        [SerializeField] List<State> m_States = new List<State>();
        [SerializeField] List<Transition> m_Transitions = new List<Transition>();
        [SerializeField] float m_Speed = 1f;

        State m_Current;
        State m_Pending;
        readonly Dictionary<string, bool> m_Bools = new Dictionary<string, bool>();
        readonly HashSet<string> m_Triggers = new HashSet<string>();

        public float speed { get { return m_Speed; } set { m_Speed = value; } }

        // Host side. The first state added is the default state, entered at the first Update after enabling.
        public void AddState(string name, params StateMachineBehaviour[] behaviours)
        {
            m_States.Add(new State { name = name, behaviours = behaviours ?? new StateMachineBehaviour[0] });
        }

        // Host side. SetTrigger(trigger) in state `from` (or "Any") moves to `to` at the next Update.
        public void AddTransition(string from, string trigger, string to)
        {
            m_Transitions.Add(new Transition { from = from, trigger = trigger, to = to });
        }

        public void SetTrigger(string name) { m_Triggers.Add(name); }
        public void ResetTrigger(string name) { m_Triggers.Remove(name); }
        public void SetBool(string name, bool value) { m_Bools[name] = value; }
        public bool GetBool(string name) { bool v; return m_Bools.TryGetValue(name, out v) && v; }

        // Enters the state at the next Update (leaving the current one).
        public void Play(string stateName, int layer = -1, float normalizedTime = float.NegativeInfinity)
        {
            State s = m_States.Find(x => x.name == stateName);
            if (s == null)
            {
                Debug.LogWarning("Animator.GotoState: State could not be found");
                return;
            }
            m_Pending = s;
        }

        void OnEnable()
        {
            if (m_Current == null && m_Pending == null && m_States.Count > 0) m_Pending = m_States[0];
        }

        // Like Unity, a disabled animator starts over from its default state when enabled again.
        void OnDisable()
        {
            m_Current = null;
        }

        void Update()
        {
            if (m_Pending != null)
            {
                State next = m_Pending;
                m_Pending = null;
                Enter(next);
                return;
            }
            if (m_Current == null) return;
            foreach (Transition t in m_Transitions)
            {
                if ((t.from == "Any" || t.from == m_Current.name) && m_Triggers.Contains(t.trigger))
                {
                    State next = m_States.Find(x => x.name == t.to);
                    if (next == null) continue;
                    m_Triggers.Remove(t.trigger);
                    Enter(next);
                    return;
                }
            }
        }

        void Enter(State next)
        {
            State old = m_Current;
            if (old != null)
            {
                foreach (StateMachineBehaviour b in old.behaviours)
                    if (b != null) b.OnStateExit(this, new AnimatorStateInfo(old.name), 0);
                // An exit callback may have switched this animator off: it then stops here.
                if (!enabled || !gameObject.activeInHierarchy)
                {
                    m_Current = null;
                    return;
                }
            }
            m_Current = next;
            foreach (StateMachineBehaviour b in next.behaviours)
                if (b != null) b.OnStateEnter(this, new AnimatorStateInfo(next.name), 0);
        }
    }
}
