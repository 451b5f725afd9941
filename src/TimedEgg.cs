/*
 * One egg slot in the UI. Its open time and start time are kept in DateEvents under
 * "EGGFRIEND_<ID>" and "EGGFRIEND_<ID>_START", and its world in PlayerPrefs. CheckEgg rebuilds the
 * slot's visuals from that stored state. FillEgg writes the state and then calls CheckEgg; OpenEgg
 * and ForceOpen hatch a chichen into the Garden and clear the open date. FixedUpdate refreshes the
 * ready label, animator flag and arrow visibility every physics step.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class TimedEgg : MonoBehaviour
{
    [SerializeField]
    private TextMeshProUGUI arrowLabel;
    [SerializeField]
    private GameLabelTimer timer;

    [SerializeField]
    private GameObject TimerBar;

    [SerializeField]
    private Image EggImage;

    [SerializeField]
    private Image LockedImage;

    [SerializeField]
    private ScaleTweener tween;

    [SerializeField]
    private Hatcher hatcher;

    [SerializeField]
    private Animator mAnimator;

    [SerializeField]
    private GameObject EggBg;

    [SerializeField]
    public int ID;

    public bool isLocked
    {
        get
        {
            // Slot 0 is never locked. Other slots unlock once the "UNLOCKED_ EGGFRIEND_<ID>" key
            // exists, which EggSlotPurchaser writes.
            if (ID == 0)
            {
                return false;
            }
            else
            {
                return !PlayerPrefs.HasKey("UNLOCKED_ " + key);
            }
        }
    }

    private DateTime openTime;
    private DateTime startTime;

    public bool filled;
    public bool isHatchable
    {
        // An empty slot keeps an old or default open time, so callers check filled alongside this.
        get { return openTime < UnbiasedTime.Instance.Now(); }
    }

    eWorlds worldType;

    private string key
    {
        get { return "EGGFRIEND_" + ID; }
    }

    public void CheckEgg()
    {
        LockedImage.gameObject.SetActive(isLocked);
        // MinValue marks an empty slot, and OpenEgg and ForceOpen write MinValue to empty it.
        if (DateEvents.GetDate(key) != DateTime.MinValue)
        {
            filled = true;
            openTime = DateEvents.GetDate(key);
            startTime = DateEvents.GetDate(key + "_START");
            EggImage.gameObject.SetActive(true);
            worldType = (eWorlds)PlayerPrefs.GetInt("WORLD_" + key);
            TimerBar.gameObject.SetActive(true);
            EggImage.sprite = GetEggSprite();
            // The timer runs between the stored start and open times, e.g. a 5-minute egg filled
            // now spans now to now plus 5 minutes.
            timer.EnableTimer(startTime, openTime);
        }
        else
        {
            filled = false;
            EggImage.gameObject.SetActive(false);
            timer.gameObject.SetActive(false);
            TimerBar.gameObject.SetActive(false);
        }
        EggBg.gameObject.SetActive(!filled);
    }

    public void FillEgg(DateTime openDate, eWorlds WorldType)
    {
        TimerBar.gameObject.SetActive(true);
        tween.PlayTween();
        // The dates must be stored before CheckEgg, because CheckEgg reads the slot's state back
        // from DateEvents.
        DateEvents.UpdateDatePair(key, openDate);
        DateEvents.UpdateDatePair(key + "_START", UnbiasedTime.Instance.Now());
        PlayerPrefs.SetInt("WORLD_" + key, (int)WorldManager.currentWorld);
        CheckEgg();

        // Starts the tap tutorial only for slot 0, while "FREE_OPEN" is unset and no tutorial is
        // running.
        if (!PlayerPrefs.HasKey("FREE_OPEN") && ID == 0 && !TutorialManager.onTutorial)
        {
            TutorialManager.instance.TapItTutorial();
        }

        UserStats.AddEggnergyCount(WorldManager.currentWorld);
        CanvasManager.AddToEggnergyCount();
        // Every fill rebuilds all egg notifications so the new egg's open date is included.
        EggsManager.instance.ScheduleEggs();
    }

    private static string readyId = "isReady";

    public void OpenEgg()
    {
        if (filled && isHatchable)
        {
            ChichenRawData data = WorldManager.GetWorldData(worldType).getRandomChichenData();

            // Only the open date is cleared here; the start date stays until the next fill
            // overwrites it, whereas ForceOpen clears both.
            DateEvents.UpdateDatePair(key, DateTime.MinValue);
            // The chichen comes from the world stored with the egg, not from the world currently
            // shown.
            Garden.instance.TryAddChichen(data, worldType, Garden.GetRandomChichenWeight());       
            mAnimator.SetBool(readyId, false);
            arrowLabel.text = LanguageWizard.GetGameText(Google2u.GameTexts.rowIds.new_egg_hatch);
            TimerBar.gameObject.SetActive(true);
            CheckEgg();

            EggsManager.instance.ScheduleEggs();
        }
        else
        {
            // Before the open time, the hatcher is shown for this egg instead.
            hatcher.EnableHatcher(this);
            CheckEgg();
        }
    }

    
    public void ForceOpen()
    {
        // Hatches regardless of the open time, as long as the slot holds an egg.
        if (filled)
        {
            ChichenRawData data = WorldManager.GetWorldData(worldType).getRandomChichenData();
            DateEvents.UpdateDatePair(key, DateTime.MinValue);
            DateEvents.UpdateDatePair(key + "_START", DateTime.MinValue);
            Garden.instance.TryAddChichen(data, worldType, Garden.GetRandomChichenWeight());
            CheckEgg();
            mAnimator.SetBool(readyId, false);
            arrowLabel.text = LanguageWizard.GetGameText(Google2u.GameTexts.rowIds.new_egg_hatch);
            TimerBar.gameObject.SetActive(true);

            EggsManager.instance.ScheduleEggs();
        }
    }

    public Sprite GetEggSprite()
    {
        return EggsManager.instance.GetEggSprite(worldType);
    }

    public void OnTap()
    {
        // Tapping a locked slot offers its purchase; tapping an unlocked, empty slot does nothing.
        if (!isLocked)
        {
            if (filled)
            {
                TutorialManager.instance.DisableTapItTutorial();
                OpenEgg();
            }
        }
        else
        {
            CanvasManager.instance.EnableSlotPurchaser(ID);
        }
    }

    public DateTime GetOpenDate()
    {
        return DateEvents.GetDate(key);
    }

    public TimeSpan GetOpenSpan()
    {
        // Becomes negative once the open date has passed.
        return DateEvents.GetDate(key) - UnbiasedTime.Instance.Now();
    }

    private void FixedUpdate()
    {
        if (filled)
        {
            // The label reads "ready" once hatchable, otherwise the hatch text followed by sprite
            // 0.
            arrowLabel.text = isHatchable ? LanguageWizard.GetGameText(Google2u.GameTexts.rowIds.general_ready) : LanguageWizard.GetGameText(Google2u.GameTexts.rowIds.general_hatch)+"<sprite=0>";
            mAnimator.SetBool(readyId, isHatchable);
            if (isHatchable)
            {
                TimerBar.gameObject.SetActive(false);
                arrowLabel.transform.parent.gameObject.SetActive(true);
            }
            else
            {              
                // During a tutorial the arrow's visibility is left as it is.
                if (!TutorialManager.onTutorial)
                {
                    int price = Hatcher.GetHatchPrice(GetOpenSpan());
                    // With enough coins for the hatch price of the remaining time, the arrow
                    // shows; otherwise it shows only while freeHatch is set.
                    if (Inventory.GetCoinCount() >= price)
                    {

                            arrowLabel.transform.parent.gameObject.SetActive(true);
                        
                    }
                    else
                    {
                        if (TutorialManager.freeHatch == false)
                        {

                            arrowLabel.transform.parent.gameObject.SetActive(false);
                        }
                        else
                        {

                            arrowLabel.transform.parent.gameObject.SetActive(true);
                        }
                    }
                }

            }
        }
        else
        {
            // An empty slot hides both the timer bar and the arrow.
            TimerBar.gameObject.SetActive(false);
            arrowLabel.transform.parent.gameObject.SetActive(false);
        }
    }
}
