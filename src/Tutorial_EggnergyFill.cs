using UnityEngine;

public class Tutorial_EggnergyFill : TutorialStep
{


    public override void Activate()
    {
        base.Activate();
        // Subscribes once per activation; the handler, or leaving the step, unsubscribes it so
        // one fill advances the tutorial once.
        UserStats.eggnergyFilled -= EggnergyFilled;
        UserStats.eggnergyFilled += EggnergyFilled;

    }

    public override void Dectivate()
    {
        UserStats.eggnergyFilled -= EggnergyFilled;
        base.Dectivate();
    }

    void EggnergyFilled(int count)
    {
        UserStats.eggnergyFilled -= EggnergyFilled;
        TutorialManager.instance.MoveNext();
    }


    public void WriteTutorialEggKey()
    {
        PlayerPrefs.SetInt("TUTORIAL_EGG_FILLED", 1);
    }
}
