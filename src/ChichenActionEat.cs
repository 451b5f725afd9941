using System.Collections;
using UnityEngine;

public class ChichenActionEat : ChichenAction
{
    // Seconds the chichen eats before it picks another action.
    public float minTime = 2f;
    public float maxTime = 4f;

    private IEnumerator eatRoutine;

    private void Awake()
    {
        Controller.actionCalls[(int)eChichenAction.Eat] += Call;
    }

    // The chichen stands still, eats for a while and then
    // selects a new action
    public override void Call()
    {
        Controller.currentAction = eChichenAction.Eat;
        Controller.CallReset(eChichenAction.Eat);
        Controller.mAnimator.SetTrigger("Eat");
        // Eating does not move: a walk left running by an earlier action stops here.
        Controller.agent.StopPath();

        StopEating();
        if (gameObject.activeInHierarchy)
        {
            eatRoutine = Eating(Random.Range(minTime, maxTime));
            StartCoroutine(eatRoutine);
        }
    }

    public override void Finish()
    {
        Controller.SelectRandomAction();
    }

    public override void Interrupt(eChichenAction NewAction)
    {
        StopEating();
    }

    private void StopEating()
    {
        if (eatRoutine != null)
        {
            StopCoroutine(eatRoutine);
            eatRoutine = null;
        }
    }

    /// <summary>
    /// Only finishes if still eating; an eat replaced without an interrupt must not pick a new
    /// random action.
    /// </summary>
    private IEnumerator Eating(float time)
    {
        yield return new WaitForSeconds(time);
        eatRoutine = null;
        if (Controller.currentAction == eChichenAction.Eat)
        {
            Finish();
        }
    }
}
