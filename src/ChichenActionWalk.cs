using UnityEngine;

public class ChichenActionWalk : ChichenAction
{
    private void Awake()
    {
        Controller.actionCalls[(int)eChichenAction.Walk] += Call;
    }

    // Whn walk is called, the chichen is instructed to
    // reset all conditions and then walk
    // then the walk logic is sent through the chichenAgent
    public override void Call()
    {
        // Set before the reset and trigger so that anything they cause can tell whether the walk
        // was replaced in the meantime.
        Controller.currentAction = eChichenAction.Walk; // Called refers to the ACTUAL animation change
        Controller.CallReset(eChichenAction.Walk);
        Controller.mAnimator.SetTrigger("Walk");

        //Walking Logic
        // If its not interrupted meanwhile
        if (Controller.currentAction == eChichenAction.Walk)
        {
            // Both arrival and path failure end the walk, and EndPath unsubscribes from both.
            Controller.agent.DestinationReached += EndPath;
            Controller.agent.DestinationError += EndPath;
            // A chichen with no current node but a given target node heads there first at speed
            // 1.5; otherwise it wanders on a new path at speed 1.
            if(Controller.agent.currentNode == null && Controller.targetNode !=null)
            {
                Controller.agent.StartNewNode(Controller.targetNode, 1.5f, 1f);
            }
            else
            {
                Controller.agent.speed = 1f;
                Controller.agent.StartNewPath();
            }
            

                //------------------------------------------
                //Walking Logic Ends
        }
    }

    // If the chichen wanders, then it must reset
    public override void Finish()
    {
        Controller.SelectRandomAction();
    }

    public override void Interrupt(eChichenAction NewAction)
    {
        Controller.agent.StopPath();
    }

    /// <summary>
    /// Unsubscribes before checking the action so that one path never ends a walk twice.
    /// </summary>
    private void EndPath(ChichenAgent caller)
    {
        Controller.agent.DestinationReached -= EndPath;
        Controller.agent.DestinationError -= EndPath;
        // Only finishes if still walking; an interrupted walk must not pick a new random action.
        if (Controller.currentAction == eChichenAction.Walk)
        {
            Finish();
        }
    }
}
