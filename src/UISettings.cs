/*
 * Settings panel that redraws the language, notification and music state on each enable and writes
 * changes back through the language, notification and sound services.
 */
using UnityEngine;
using UnityEngine.UI;

public class UISettings : MonoBehaviour
{
    public Image ImageSelector;
    public Button[] Flags;
    public Slider audioSlider;

    public TMPro.TextMeshProUGUI notificationLabel;

    void OnEnable()
    {
        DrawLanguage();
        DrawNotifications();
        DrawAudio();
    }

    void DrawLanguage()
    {
        // Flags must be ordered by language ID, since the selector is placed on Flags[ID].
        ImageSelector.transform.position = Flags[LanguageWizard.GetCurrentLanguageID()].transform.position;
    }

    void DrawNotifications()
    {
        this.notificationLabel.text = NotificationsState.notificationsEnabled ? "ON" : "OFF";
    }

    void DrawAudio()
    {
        audioSlider.value = SoundManager.instance.GetMusicVolume();
    }

    public void SetLanguage(int ID)
    {
        LanguageWizard.SetLanguage(LanguageWizard.GetLanguage(ID));
        DrawLanguage();
    }

    public void SetAudioLevel()
    {
        SoundManager.instance.SetMusicVolume(audioSlider.value);
    }

    public void SetNotifications()
    {
        NotificationsState.notificationsEnabled = !NotificationsState.notificationsEnabled;
        DrawNotifications();
        // Turning notifications on reschedules egg notifications; turning them off schedules
        // nothing here.
        if (NotificationsState.notificationsEnabled)
        {
            EggsManager.instance.ScheduleEggs();
        }
    }
}
