using UnityEngine;

public class ForcedChichenAction_WalkHome : ChichenAction
{
    private void Awake()
    {
        Controller.actionCalls[(int)(eChichenAction.WalkHome)] += Call;
    }

    // Whn walk is called, the chichen is instructed to
    // reset all conditions and then walk
    // then the walk logic is sent through the chichenAgent
    public override void Call()
    {
        // Clears Pop so a tapped chichen's pop state does not carry into the walk home.
        Controller.mAnimator.SetBool("Pop", false);
        Controller.currentAction = eChichenAction.WalkHome; // Called refers to the ACTUAL animation change
        Controller.CallReset(eChichenAction.WalkHome);
        // Within 0.1 units of its home target the chichen is treated as home and only idles.
        if(Vector2.Distance((Vector2)Garden.instance.GetHomeTarget(Controller.SpawnID).position,(Vector2)transform.position) > 0.1f)
        {
            Controller.mAnimator.SetTrigger("Walk");

            //Walking Logic
            // If its not interrupted meanwhile
            if (Controller.currentAction == eChichenAction.WalkHome)
            {
                // Stops any earlier path first so its callbacks do not end this forced walk.
                Controller.agent.StopPath();
                Controller.agent.DestinationReached += EndPath;
                Controller.agent.DestinationError += EndPath;
                Controller.agent.ForcePath(Garden.instance.GetHomeTarget(Controller.SpawnID), 2f);
                //------------------------------------------
                //Walking Logic Ends
            }
        }
        else
        {
            Controller.mAnimator.SetTrigger("Idle");
        }
       
    }

    // If the chichen wanders, then it must reset
    public override void Finish()
    {
        Controller.CallReset(eChichenAction.WalkHome);
        Controller.mAnimator.SetTrigger("Idle");
    }

    /// <summary>
    /// Unsubscribes here because a cut-short walk home never reaches EndPath; the chichen then goes
    /// back to random actions.
    /// </summary>
    public override void Interrupt(eChichenAction NewAction)
    {
        Controller.agent.DestinationReached -= EndPath;
        Controller.agent.DestinationError -= EndPath;
        Controller.agent.StopPath();
        Controller.SelectRandomAction();
    }

    /// <summary>
    /// Finish only runs if WalkHome is still current, so the chichen idles at home.
    /// </summary>
    private void EndPath(ChichenAgent caller)
    {
        Controller.agent.DestinationReached -= EndPath;
        Controller.agent.DestinationError -= EndPath;
        if (Controller.currentAction == eChichenAction.WalkHome)
        {
            Finish();
        }
    }
}
