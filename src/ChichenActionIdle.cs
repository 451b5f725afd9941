using System.Collections;
using UnityEngine;

public class ChichenActionIdle : ChichenAction
{
    // Seconds the chichen idles before it picks another action.
    public float minTime = 1.5f;
    public float maxTime = 3.5f;

    private IEnumerator idleRoutine;

    private void Awake()
    {
        Controller.actionCalls[(int)eChichenAction.Idle] += Call;
    }

    // The chichen stands still for a while and then
    // selects a new action
    public override void Call()
    {
        Controller.currentAction = eChichenAction.Idle;
        Controller.CallReset(eChichenAction.Idle);
        Controller.mAnimator.SetTrigger("Idle");
        // Idling does not move: a walk left running by an earlier action stops here.
        Controller.agent.StopPath();

        StopIdling();
        if (gameObject.activeInHierarchy)
        {
            idleRoutine = Idling(Random.Range(minTime, maxTime));
            StartCoroutine(idleRoutine);
        }
    }

    public override void Finish()
    {
        Controller.SelectRandomAction();
    }

    public override void Interrupt(eChichenAction NewAction)
    {
        StopIdling();
    }

    private void StopIdling()
    {
        if (idleRoutine != null)
        {
            StopCoroutine(idleRoutine);
            idleRoutine = null;
        }
    }

    /// <summary>
    /// Only finishes if still idling; an idle replaced without an interrupt must not pick a new
    /// random action.
    /// </summary>
    private IEnumerator Idling(float time)
    {
        yield return new WaitForSeconds(time);
        idleRoutine = null;
        if (Controller.currentAction == eChichenAction.Idle)
        {
            Finish();
        }
    }
}
