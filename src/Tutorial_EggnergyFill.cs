using UnityEngine;

public class Tutorial_EggnergyFill : TutorialStep
{


    public override void Activate()
    {
        base.Activate();
        // Subscribes on each activation; the handler unsubscribes itself so one fill advances the
        // tutorial once.
        UserStats.eggnergyFilled += EggnergyFilled;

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
