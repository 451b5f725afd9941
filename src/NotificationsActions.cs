/*
 * Ties app lifecycle events to NotificationsState. On Awake the main notification is cancelled.
 * Losing focus or quitting schedules the egg notifications, the main notification with localized
 * text, and the one-week and two-week reminders; regaining focus cancels only the main one. The
 * instance field keeps the first copy, but every copy runs these callbacks.
 */
using System;
using UnityEngine;

#pragma warning disable 0219

public class NotificationsActions : MonoBehaviour
{
	public static NotificationsActions instance;

	void Awake()
	{
		if (instance == null)
		{
			instance = this;
		}
		NotificationsState.CancelMainNotification();
	}

	public void ClearAllNotifications()
	{
		NotificationsState.CancelAllNotifications();
	}

	public void ScheduleNotification()
	{
		NotificationsState.ScheduleNotification("test", "content", 60);
	}

	public void ScheduleNotification(int time)
	{
		// Adds the given number of minutes to UnbiasedTime's current time. For example, 60 sets
		// the date one hour ahead, and that date is also used as the notification text.
		DateTime myDate = UnbiasedTime.Instance.Now().AddMinutes(time);
		NotificationsState.ScheduleMainNotification("Debug notification", myDate.ToString(), myDate);
	}

	void OnApplicationQuit()
	{
		string title = "Chichens";
		string content = LanguageWizard.GetGameText(Google2u.GameTexts.rowIds.notif_general);

		EggsManager.instance.ScheduleEggs();
        NotificationsState.ActivateMainNotification(title, content);
		NotificationsState.ScheduleOneWeekNotification();
		NotificationsState.ScheduleTwoWeekNotification();

	}

	void OnApplicationFocus(bool hasFocus)
	{
		string title = "Chichens";
		string content = LanguageWizard.GetGameText(Google2u.GameTexts.rowIds.notif_general);

		if (hasFocus)
		{
			NotificationsState.CancelMainNotification();
		}
		else
		{
			EggsManager.instance.ScheduleEggs();
			NotificationsState.ActivateMainNotification(title, content);
			NotificationsState.ScheduleOneWeekNotification();
			NotificationsState.ScheduleTwoWeekNotification();
		}
	}
}
