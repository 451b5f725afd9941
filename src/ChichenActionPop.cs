using System.Collections;
using UnityEngine;

/// <summary>
/// The tap: the chichen pops, sends one eggnergy to the bar and says something, then goes back to
/// its actions.
/// </summary>
public class ChichenActionPop : ChichenAction
{
    // Seconds the pop lasts before the chichen picks another action.
    public float popTime = 0.5f;

    private IEnumerator popRoutine;

    private void Awake()
    {
        Controller.actionCalls[(int)eChichenAction.Pop] += Call;
    }

    // Every tap pops again, even during a pop, and sends its own eggnergy
    public override void Call()
    {
        PlayerGameInput.ChichenTaped = true;

        Controller.currentAction = eChichenAction.Pop;
        Controller.CallReset(eChichenAction.Pop);
        Controller.mAnimator.SetBool("Pop", true);
        Controller.agent.StopPath();

        StopPop();
        if (gameObject.activeInHierarchy)
        {
            popRoutine = Popping();
            StartCoroutine(popRoutine);
        }

        // One particle flies to the bar; the eggnergy is given when it arrives.
        UserStats.SpawnEggnergy(transform.position, GiveEggnergy, Controller.data.rarity);

        PlaySound();
    }

    // In feed mode the chichen goes back home instead of wandering
    public override void Finish()
    {
        if (Controller.IsForcedConduct)
        {
            Controller.CallAction(eChichenAction.WalkHome);
        }
        else
        {
            Controller.SelectRandomAction();
        }
    }

    public override void Interrupt(eChichenAction NewAction)
    {
        StopPop();
        Controller.mAnimator.SetBool("Pop", false);
    }

    private void StopPop()
    {
        if (popRoutine != null)
        {
            StopCoroutine(popRoutine);
            popRoutine = null;
        }
    }

    private IEnumerator Popping()
    {
        yield return new WaitForSeconds(popTime);
        popRoutine = null;
        Controller.mAnimator.SetBool("Pop", false);
        if (Controller.currentAction == eChichenAction.Pop)
        {
            Finish();
        }
    }

    private static void GiveEggnergy()
    {
        UserStats.GiveEggnergy();
    }

    /// <summary>
    /// Weight levels 1 to 3 sound tiny, 4 to 6 average and 7 to 10 phat.
    /// </summary>
    private void PlaySound()
    {
        int level = Feeder.GetGordiLevel(transform.localScale.x);
        if (level <= 3)
        {
            ChichenSound.PlayRandomTinyIdle();
        }
        else if (level <= 6)
        {
            ChichenSound.PlayRandomMediumIdle();
        }
        else
        {
            ChichenSound.PlayRandomBigIdle();
        }
    }
}
