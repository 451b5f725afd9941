/*
 * Spawns the first chichen at the origin and rotates localized tutorial lines on a timer while it
 * listens for eggnergy changes. The first line shows for 2 seconds. After that FixedUpdate
 * switches line once a second. Once eggnergy passes 15, the handler unsubscribes and the tutorial
 * moves on.
 */
using Google2u;
using TMPro;
using UnityEngine;

public class ChichenSpawnTutorialStep : TutorialStep
{
    public ScaleTweener tween;
    public TextMeshProUGUI label;
    private float LastUpdate;
    int index;

    GameTexts.rowIds[] words = new GameTexts.rowIds[] { Google2u.GameTexts.rowIds.Tutorial_5_1,
                                              Google2u.GameTexts.rowIds.Tutorial_5_2,
                                              Google2u.GameTexts.rowIds.Tutorial_5_3,

                                    };

    public int SpawnedChichens = 1;
    public int KilledChichens;

    public int[] chichenIDs;

    public override void Activate()
    {
        base.Activate();
        Garden.instance.SpawnFirstChichen(Vector3.zero, 0, new int[] { 0, 1, 2 });
        label.text = LanguageWizard.GetGameText(words[index]);
        // The first text stays up 2 seconds; later changes in FixedUpdate come every 1 second.
        LastUpdate = Time.timeSinceLevelLoad + 2;

        // Removed again in Dectivate and in ChichenTaped, so a stale handler does not fire after
        // the step ends.
        UserStats.eggnergyChanged += ChichenTaped;
    }

    public override void Dectivate()
    {
        UserStats.eggnergyChanged -= ChichenTaped;
        base.Dectivate();
        StopAllCoroutines();
    }

    public void ChichenTaped(int count)
    {
        // Only values of 16 or more finish the step. Unsubscribing first makes sure MoveNext runs
        // once.
        if (count > 15)
        {
            UserStats.eggnergyChanged -= ChichenTaped;
            ContinueTutorial();
        }
    }

    public void FixedUpdate()
    {
        if (LastUpdate < Time.timeSinceLevelLoad)
        {
            index++;
            // The index goes 0, 1, 2 and then stays on 2, so the last line repeats with a tween on
            // each tick.
            if(index >= words.Length)
            {
                index = 2;
            }
            label.text = LanguageWizard.GetGameText(words[index]);
            LastUpdate = Time.timeSinceLevelLoad + 1;
            tween.PlayTween();
        }
    }

    public void ContinueTutorial()
    {
        TutorialManager.instance.MoveNext();
    }
}
