using UnityEngine;

/// <summary>
/// Base of a chichen's action components. Each subclass registers its Call in
/// Controller.actionCalls from its own Awake; this base registers Interrupt in
/// Controller.actionInterrupt and Finish in Controller.actionEnd under the action it serves.
/// </summary>
public class ChichenAction : MonoBehaviour
{
    /// <summary>
    /// The action this component serves. Left at None, it is the slot of actionCalls that holds this
    /// component's Call; a component with no Call (the pool returner) registers nothing.
    /// </summary>
    public eChichenAction action = eChichenAction.None;

    private ChichenController _controller;
    public ChichenController Controller
    {
        get
        {
            if (_controller == null)
            {
                _controller = GetComponent<ChichenController>();
            }
            return _controller;
        }
    }

    private bool registered;
    private bool interrupting;

    /// <summary>
    /// Registers once, on the first enable: the subclass's Awake has run by then, so its Call is
    /// already in place.
    /// </summary>
    protected void OnEnable()
    {
        if (registered)
            return;
        registered = true;

        eChichenAction served = action;
        if (served == eChichenAction.None)
            served = FindCallSlot();
        if (served == eChichenAction.None)
            return;

        Controller.actionInterrupt[(int)served] += InterruptCall;
        Controller.actionEnd[(int)served] += Finish;
    }

    public virtual void Call()
    {
    }

    public virtual void Finish()
    {
    }

    public virtual void Interrupt(eChichenAction NewAction)
    {
    }

    /// <summary>
    /// Ignores an interrupt that arrives while this one runs: WalkHome's Interrupt selects the next
    /// action itself, and the controller would interrupt the still current action again, forever.
    /// </summary>
    private void InterruptCall(eChichenAction NewAction)
    {
        if (interrupting)
            return;
        interrupting = true;
        try
        {
            Interrupt(NewAction);
        }
        finally
        {
            interrupting = false;
        }
    }

    private eChichenAction FindCallSlot()
    {
        for (int i = 0; i < Controller.actionCalls.Length && i < (int)eChichenAction.None; i++)
        {
            if (Controller.actionCalls[i] == null)
                continue;
            foreach (System.Delegate call in Controller.actionCalls[i].GetInvocationList())
            {
                if (ReferenceEquals(call.Target, this))
                    return (eChichenAction)i;
            }
        }
        return eChichenAction.None;
    }
}
