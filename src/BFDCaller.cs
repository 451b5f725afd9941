/*
 * When an Animator state exits, closes the BFDChichen_Group on the same object and caches that
 * lookup after the first exit.
 */
using UnityEngine;

public class BFDCaller : StateMachineBehaviour
{
    private BFDChichen_Group group;

    public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        if (group == null)
        {
            group = animator.GetComponent<BFDChichen_Group>();
        }

        group.DisableGroup();
    }
}
