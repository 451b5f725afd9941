/*
 * Step that advances when the bound group's end callback fires, and then clears that callback.
 */
using UnityEngine;

public class Tutorial_WaitForCashEgg : TutorialStep
{
    public BFDChichen_Group bfd;

    public override void Activate()
    {
        base.Activate();

        this.bfd.BFDEndedCall = this.AfterBFDContinueTutorial;
    }

    public void AfterBFDContinueTutorial()
    {
        // At full eggnergy, one point is removed before advancing.
        if (UserStats.eggnergy == UserStats.GetLimitEggnergy())
        {
            UserStats.eggnergy--;
        }

        TutorialManager.instance.MoveNext();
        bfd.BFDEndedCall = null;
    }

    void Update()
    {
        if (!EggsManager.instance.GetEggAtIndex(0).filled)
        {
            // Hides the step directly, bypassing Dectivate, so DeactivateEvent is not raised.
            this.gameObject.SetActive(false);
        }
    }
}
