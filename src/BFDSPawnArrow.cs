/*
 * When an Animator state enters, shows the exit arrow and share button of the BFDChichen_Group on
 * the same object, which its OnEnable hid.
 */
using UnityEngine;

public class BFDSPawnArrow : StateMachineBehaviour
{
    private BFDChichen_Group group;

    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        if (group == null)
        {
            group = animator.GetComponent<BFDChichen_Group>();
        }

        group.exitArrow.gameObject.SetActive(true);
        group.shareButton.gameObject.SetActive(true);
    }
}
