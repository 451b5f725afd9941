/*
 * Runs the step-by-step tutorial and the one-off hint panels, storing progress flags in
 * PlayerPrefs. StepTutorialWindows is walked in order: EggBreakContinueTutorial opens step 0,
 * MoveNext or MoveNextChichenKilled deactivate the previous step and open the next, and running
 * past the last step ends the tutorial by writing tutorialKey. Steps reach this class through the
 * static instance set in Awake.
 */
using UnityEngine;
using Google2u;
using UnityEngine.UI;

public class TutorialManager : MonoBehaviour
{
    const string tutorialKey = "TUTORIAL_PASSED";
    const string freeHatchKey = "FREE_OPEN";

    public static bool onTutorial { get { return !PlayerPrefs.HasKey(TutorialManager.tutorialKey); } }
    public static bool freeHatch { get { return !PlayerPrefs.HasKey(TutorialManager.freeHatchKey); } }

    private int CurrentStep;
    public TutorialStep[] StepTutorialWindows;
    public TutorialStep lastStep;

    public static TutorialManager instance;

    public Button NextWorldButton;
    public Button PreviousWorldButton;

    private float lastStepTime;

    public GameObject HalfDiscountTutorial;
    public GameObject LogFullTutorial;
    public TMPro.TextMeshProUGUI LogFullLabel;

    public GameObject TapIt;
    public GameObject NewWorlds;

    private void Awake()
    {
        TutorialManager.instance = this;

        // While the tutorial is unfinished, every launch wipes all PlayerPrefs, including any
        // unlock, population or hint flags saved before it was passed.
        if (TutorialManager.onTutorial)
        {
            PlayerPrefs.DeleteAll();
        }
    }

    public void StartStepTutorial()
    {
        EggBreakContinueTutorial();
    }

    public void EggBreakContinueTutorial()
    {
        // Stamping the time here also blocks MoveNext for 0.21 s after the first step opens.
        lastStepTime = Time.timeSinceLevelLoad;

        StepTutorialWindows[0].Activate();
        lastStep = StepTutorialWindows[0];
        CurrentStep = 0;
    }

    public void MoveNext()
    {
        // Debounces taps: after a step change at 3.00 s, a call at 3.10 s is ignored and one at
        // 3.25 s goes through.
        if (lastStepTime + 0.21f > Time.timeSinceLevelLoad)
        {
            return;
        }
        lastStepTime = Time.timeSinceLevelLoad;

        CurrentStep++;
        if (lastStep != null)
        {
            lastStep.Dectivate();
        }
        if (CurrentStep < StepTutorialWindows.Length)
        {
            StepTutorialWindows[CurrentStep].Activate();
            lastStep = StepTutorialWindows[CurrentStep];

            // The event name carries the new step index, for example "Step_1" for the second
            // window; past the end it is the array length.
            UnityEngine.Analytics.Analytics.CustomEvent("Step_" + CurrentStep);
        }
        else
        {
            this.EndTutorial();
            UnityEngine.Analytics.Analytics.CustomEvent("Step_" + CurrentStep);
        }
    }

    /// <summary>
    /// Same advance as MoveNext, but without the delay check, without analytics, and without ending
    /// the tutorial after the last step.
    /// </summary>
    public void MoveNextChichenKilled(ChichenController conduct)
    {
        CurrentStep++;
        if (lastStep != null)
        {
            lastStep.Dectivate();
        }
        if (CurrentStep < StepTutorialWindows.Length)
        {
            StepTutorialWindows[CurrentStep].Activate();
            lastStep = StepTutorialWindows[CurrentStep];
        }
    }

    public void EndTutorial()
    {
        if (lastStep != null)
        {
            lastStep.Dectivate();
        }
        // After this onTutorial reads false and Awake no longer clears preferences.
        PlayerPrefs.SetInt(tutorialKey, 1);
    }

    public void TapItTutorial()
    {
        TapIt.gameObject.SetActive(true);
        UnityEngine.Analytics.Analytics.CustomEvent("TutorialStep_12");
    }

    public void DisableTapItTutorial()
    {
        TapIt.gameObject.SetActive(false);
    }

    public void EnableNewWorldTutorial()
    {
        NewWorlds.gameObject.SetActive(true);
        UnityEngine.Analytics.Analytics.CustomEvent("TutorialStep_13");
    }

    public void DisableNewWorldTutorial()
    {
        NewWorlds.gameObject.SetActive(false);
    }

    public void EnableHalfDiscountTutorial(eWorlds world)
    {
        // Each hint shows at most once per world, keyed by the world's enum name, and only while
        // the next world is still locked.
        if (!PlayerPrefs.HasKey("DISCOUNT_HALF_TUTORIAL_" + world) && !WorldManager.isWorldUnlocked(WorldManager.GetNextWord(world)))
        {
            HalfDiscountTutorial.SetActive(true);
            PlayerPrefs.SetInt("DISCOUNT_HALF_TUTORIAL_" + world, 1);
        }
    }

    public void EnableLogFullTutorial(eWorlds world)
    {
        if (!PlayerPrefs.HasKey("DISCOUNT_LOGFULL_TUTORIAL_" + world) && !WorldManager.isWorldUnlocked(WorldManager.GetNextWord(world)))
        {
            LogFullTutorial.SetActive(true);
            // The label reads as the first text, a space, the localized world name, then the
            // second text with no space added.
            LogFullLabel.text = LanguageWizard.GetGameText(GameTexts.rowIds.world_discount_free) + " " + WorldManager.GetWorldName(world) + LanguageWizard.GetGameText(GameTexts.rowIds.world_discount_free_2);
            PlayerPrefs.SetInt("DISCOUNT_LOGFULL_TUTORIAL_" + world, 1);
        }
    }

    public void SaveWorldKeyTutorial()
    {
        // Also makes the world navigation buttons interactable.
        PlayerPrefs.SetInt("WORLD_TUTORIAL", 1);
        NextWorldButton.interactable = true;
        PreviousWorldButton.interactable = true;

        UnityEngine.Analytics.Analytics.CustomEvent("TutorialStep_14");
    }
}
