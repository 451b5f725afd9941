using System.Collections;
using UnityEngine;

/// <summary>
/// Stands the chichen still playing its action's animation (Idle, or Eat on the component set to
/// Eat) for a while, then selects a new action.
/// </summary>
public class ChichenActionIdle : ChichenAction
{
    // Seconds the chichen stands before it picks another action.
    public float minTime = 1.5f;
    public float maxTime = 3.5f;

    private IEnumerator standRoutine;

    private void Awake()
    {
        if (action == eChichenAction.None)
            action = eChichenAction.Idle;
        Controller.actionCalls[(int)action] += Call;
    }

    public override void Call()
    {
        Controller.currentAction = action;
        Controller.CallReset(action);
        Controller.mAnimator.SetTrigger(action.ToString());
        // Standing does not move: a walk left running by an earlier action stops here.
        Controller.agent.StopPath();

        StopStanding();
        if (gameObject.activeInHierarchy)
        {
            standRoutine = Standing(Random.Range(minTime, maxTime));
            StartCoroutine(standRoutine);
        }
    }

    public override void Finish()
    {
        Controller.SelectRandomAction();
    }

    public override void Interrupt(eChichenAction NewAction)
    {
        StopStanding();
    }

    private void StopStanding()
    {
        if (standRoutine != null)
        {
            StopCoroutine(standRoutine);
            standRoutine = null;
        }
    }

    /// <summary>
    /// Only finishes if still on this action; one replaced without an interrupt must not pick a new
    /// random action.
    /// </summary>
    private IEnumerator Standing(float time)
    {
        yield return new WaitForSeconds(time);
        standRoutine = null;
        if (Controller.currentAction == action)
        {
            Finish();
        }
    }
}
