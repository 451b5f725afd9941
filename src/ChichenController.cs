/*
 * Runs a chichen's behaviour as a state machine whose states live in separate action components.
 * Those components register delegates into the actionCalls, actionEnd and actionInterrupt arrays,
 * each indexed by the eChichenAction value. CallAction interrupts the current action through its
 * slot, then invokes the new action's call, which sets currentAction itself. Pooled chichens are
 * re-initialized through InjectSpriterData. Taps route to the Pop action and the Tapped event, and
 * a kill raises Killed, drops gold and logs the chichen.
 */
using System;
using UnityEngine;

public class ChichenController : MonoBehaviour
{
    #region delegates

    public delegate void ActionCall();

    public delegate void DefinedActionCall(eChichenAction definedAction);

    public delegate void ReferencedActionCalls(ChichenController controller);

    #endregion

    #region events

    public event ReferencedActionCalls Killed;

    public event ReferencedActionCalls Tapped;

    #endregion

    public int DropValue;

    [SerializeField] private ChichenSpriter spriter;
    [SerializeField] public ChichenAgent agent;
    [SerializeField] public ChichenStats stats;

    public string chichenName;

    public Transform targetNode;
    //Animator
    private Animator _animator;
    /// <summary>
    /// Looks up the Animator on first use and caches it, so it works even before Start has run.
    /// </summary>
    public Animator mAnimator
    {
        get
        {
            if (_animator == null)
            {
                _animator = GetComponent<Animator>();
            }
            return _animator;
        }
    }
    //--------

    //Behaviour
    public ActionCall[] actionCalls = new ActionCall[11];
    /// <summary>
    /// All three arrays are indexed by (int)eChichenAction, so an action value of 11 or more would
    /// throw. Empty slots stay null and are checked before every invoke.
    /// </summary>
    public ActionCall[] actionEnd = new ActionCall[11];
    public DefinedActionCall[] actionInterrupt = new DefinedActionCall[11];

    //Data
    public ChichenRawData data;
    public int SpawnID;

    //Control
    public eChichenAction currentAction = eChichenAction.None;
    /// <summary>
    /// Passing None to CallAction picks one of these three actions at random.
    /// </summary>
    private eChichenAction[] normalActions = new eChichenAction[] { eChichenAction.Walk, eChichenAction.Eat, eChichenAction.Idle};

    /// <summary>
    /// When true, ForcedConduct runs the current action's interrupt even if the new action is the
    /// same one or nothing is running yet.
    /// </summary>
    public bool IsForcedConduct;

    //Mecanim Bools
    private bool isDead { get { return mAnimator.GetBool("Dead"); } }
    //-----------

    public void Start()
    {
        //Start FSM
        SelectRandomAction();
    }

    /// <summary>
    /// The Walk call being set shows the action components have registered, so a re-enabled pooled
    /// chichen can restart its loop.
    /// </summary>
    private void OnEnable()
    {
        // Start cannot restart the loop on re-enable, so this check triggers it instead once the
        // Walk call is present.
        if (actionCalls[(int)eChichenAction.Walk] != null)
            SelectRandomAction();
    }

    /// <summary>
    /// Re-initializes a pooled chichen: data, HP, activation, then the Pop interrupt, a reset
    /// and a fresh random action.
    /// </summary>
    public void InjectSpriterData(ChichenRawData iData, int spawnId)
    {
        data = iData;
        SpawnID = spawnId;
        spriter.InjectData(data);
        // HP is reset from the rarity before the object is activated, so OnEnable's restart sees a
        // full-health chichen.
        stats.hp = GetOriginalHP();
        gameObject.SetActive(true);
        // The current action is passed as the "next" action, which lets the Pop component end
        // itself before the reset and the new random action.
        if (actionInterrupt[(int)eChichenAction.Pop] != null)
        {
            actionInterrupt[(int)eChichenAction.Pop].Invoke(currentAction);
        }
        mAnimator.SetBool("Pop", false);
        CallReset(currentAction);
        SelectRandomAction();
    }

    public void CallAction(eChichenAction action)
    {
        if(!IsForcedConduct)
        {
            NormalConduct(action);
        }
        else
        {
            ForcedConduct(action);
        }
            
    }

    private void NormalConduct(eChichenAction action)
    {
        // For example, Range(0, 3) returning 2 turns a None request into Idle.
        if (action == eChichenAction.None)
            action = normalActions[UnityEngine.Random.Range(0, normalActions.Length)];

        //Interrupt current action only if its a different one, its not startup, and it needs interruption
        if (action != currentAction && currentAction != eChichenAction.None && actionInterrupt[(int)currentAction] != null)
        {
            // For example, a running Walk asked to Eat interrupts Walk with Eat. Asking Walk again
            // while walking skips the interrupt and simply calls Walk again.
            actionInterrupt[(int)currentAction](action); // Interrupted Action, then next action as parameter
        }

        if (actionCalls[(int)action] != null)
        {
            actionCalls[(int)action]();
        }
    }

    private void ForcedConduct(eChichenAction action)
    {
        // No None or same-action check here. With currentAction None, the slot at index None is
        // used if any component filled it.
        if (actionInterrupt[(int)currentAction] != null)
        {
            actionInterrupt[(int)currentAction](action); // Interrupted Action, then next action as parameter
        }
        if (actionCalls[(int)action] != null)
        {
            actionCalls[(int)action]();
        }
    }

    public void ActionEnded(eChichenAction action)
    {
        if (actionEnd[(int)action] != null)
        {
            actionEnd[(int)action]();
        }
    }

    public void SelectRandomAction()
    {
        CallAction(eChichenAction.None);
    }

    //Utility

    public void UpdateChichenSpriter(int index)
    {
        spriter.UpdateData(index,currentAction);
    }

    public void Tap()
    {
        // Pop is requested only while the animator's Dead bool is false, but Tapped listeners are
        // notified on every tap.
        if (!isDead)
            CallAction(eChichenAction.Pop);
        // Stop current action, pop, and select new action
        if (Tapped != null)
            Tapped(this);
    }

    public void CallReset(eChichenAction currentAction)
    {
        mAnimator.SetTrigger("Reset");
    }

    public void ChichenKilled()
    {
        if (Killed != null)
            Killed(this);
        // Gold is spawned only for a positive DropValue, so zero or a negative value drops
        // nothing.
        if(DropValue > 0)
        {
            DropsManager.instance.SpawnGold(transform.position, DropValue);
        }
        ChichenLog.ReportChichen(spriter.data);
    }
    
    public int GetOriginalHP()
    {
        // Rarity maps to HP: common 70, uncommon 80, rare 90. Any other rarity falls through to
        // 70.
        switch (data.rarity)
        {
            case eChichenRarity.common:
                return 70;
            case eChichenRarity.uncommon:
                return 80;
            case eChichenRarity.rare:
                return 90;
        }
        return 70;
    }
}
