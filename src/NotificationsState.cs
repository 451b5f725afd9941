/*
 * Tracks one main reminder, saved in PlayerPrefs as an id plus a date string, and schedules and
 * cancels local notifications on UM_NotificationController and AndroidNotificationManager.
 * ScheduleMainNotification only records a pending date under id -1. ActivateMainNotification later
 * turns that date into an Android notification with id 0, through the DateTime, TimeSpan and int
 * overloads of ScheduleNotification. Setting activeNotification saves it and raises
 * activeNotificationChangedEvent unless the id is -1. A saved enabled flag gates all scheduling,
 * and turning it off cancels everything.
 */
using System;
using UnityEngine;
using SA.Common.Pattern;

public static class NotificationsState
{
	public delegate void NotificationsEvent(GameNotification notification);

	public static event NotificationsEvent activeNotificationChangedEvent;

	private static bool _notificationsEnabled = true;

	public const string NOTIFICATIONS_ENABLED_KEY = "NOTIFICATIONS_ENABLED";
	public const string NOTIFICATION_ACTIVE_ID_KEY = "NOTIFICATION_ACTIVE_ID";
	public const string NOTIFICATION_ACTIVE_DATE_KEY = "NOTIFICATION_ACTIVE_DATE";
        private static GameNotification _activeNotification;

        public static GameNotification activeNotification
        {
            get
            {
                // Rebuilt lazily from PlayerPrefs. When either key is missing it clears instead,
                // which also raises activeNotificationChangedEvent with null, so a read with
                // nothing stored notifies listeners.
                if (_activeNotification == null)
                {
                    if (PlayerPrefs.HasKey(NOTIFICATION_ACTIVE_ID_KEY))
                    {
                        if (PlayerPrefs.HasKey(NOTIFICATION_ACTIVE_DATE_KEY))
                        {
                            int id = PlayerPrefs.GetInt(NOTIFICATION_ACTIVE_ID_KEY);
                            // The date is written with DateTime.ToString in
                            // UpdateActiveNotification and read back here with DateTime.Parse.
                            DateTime time = DateTime.Parse(PlayerPrefs.GetString(NOTIFICATION_ACTIVE_DATE_KEY));
                            _activeNotification = new GameNotification(id, time);
                        }
                        else
                        {
                            ClearActiveNotification();
                        }
                    }
                    else
                    {
                        ClearActiveNotification();
                    }
                }
                return _activeNotification;
            }
            set
            {
                _activeNotification = value;
                UpdateActiveNotification();
            }
        }

        public static bool notificationsEnabled
	{
		get
		{
			// A missing key is first written as 1, so notifications default to enabled; the value
			// is re-read from PlayerPrefs on every get.
			if (!PlayerPrefs.HasKey(NOTIFICATIONS_ENABLED_KEY))
			{
				PlayerPrefs.SetInt(NOTIFICATIONS_ENABLED_KEY, 1);
			}
			_notificationsEnabled = (PlayerPrefs.GetInt(NOTIFICATIONS_ENABLED_KEY) == 1) ? true : false;
			return _notificationsEnabled;
		}
		set
		{
			_notificationsEnabled = value;
			// Turning notifications off cancels every scheduled notification and clears the active
			// reminder before 0 is saved.
			if (!_notificationsEnabled)
			{
				CancelAllNotifications();
			}
			PlayerPrefs.SetInt(NOTIFICATIONS_ENABLED_KEY, (!_notificationsEnabled) ? 0 : 1);
		}
	}
    public static void ScheduleMainNotification(string title, string content, DateTime time)
    {
        if(!notificationsEnabled) return;
        if (time < UnbiasedTime.Instance.Now()) return;
        if (activeNotification != null)
        {
            // The later date wins. With an active reminder at 18:00, a request for 17:00 is
            // dropped, while one for 19:00 cancels the old id and replaces it; an equal date also
            // replaces it.
            if (activeNotification.date > time)
            {
                return;
            }
            CancelNotificationsById(activeNotification.id);

        }
        // Id -1 marks a pending main reminder. The setter then skips saving and skips the event,
        // so the event is raised explicitly below.
        int id = -1;
        activeNotification = new GameNotification(id, time);
        if (activeNotificationChangedEvent != null)
        {
            activeNotificationChangedEvent.Invoke(activeNotification);
        }
    }
    public static int ScheduleNotification(string title, string content, DateTime time)
	{
		if (!notificationsEnabled)
		{
			return -1;
		}
		return ScheduleNotification(title, content, time - UnbiasedTime.Instance.Now());
	}

	public static int ScheduleNotification(string title, string content, TimeSpan time)
	{
		if (!notificationsEnabled)
		{
			return -1;
		}
		// The cast truncates seconds: 90.7 seconds becomes 90.
		return ScheduleNotification(title, content, (int)time.TotalSeconds);
	}

	/// <summary>
	/// Schedules `time` seconds ahead. The call goes to Android with id 0 and then stores id 0,
	/// keeping the active reminder's date, or the scheduled date when none is active.
	/// </summary>
	public static int ScheduleNotification(string title, string content, int time)
	{
		if (!notificationsEnabled)
		{
			return -1;
		}
		Singleton<AndroidNotificationManager>.Instance.ScheduleLocalNotification(new AndroidNotificationBuilder(0, title, content, time));
		activeNotification = new GameNotification(0, activeNotification != null ? activeNotification.date : UnbiasedTime.Instance.Now().AddSeconds(time));
		return 0;
	}

        private static void UpdateActiveNotification()
        {
            if (activeNotification.id == -1 || activeNotification == null) return;

            if (activeNotificationChangedEvent != null)
            {
                activeNotificationChangedEvent.Invoke(activeNotification);
            }
            // The id and date are written only after listeners are notified; a -1 id returns
            // earlier and leaves PlayerPrefs unchanged.
            PlayerPrefs.SetInt(NOTIFICATION_ACTIVE_ID_KEY, activeNotification.id);
            PlayerPrefs.SetString(NOTIFICATION_ACTIVE_DATE_KEY, activeNotification.date.ToString());
        }

        public static void CancelMainNotification()
        {
            if (activeNotification == null) return;
            CancelNotificationsById(activeNotification.id);

        }

        public static void ActivateMainNotification(string title, string content)
        {
            if (activeNotification == null) return;
            // The stored date goes through the DateTime overload, which schedules Android id 0.
            // The returned id is then stored with the same date: 0, or -1 when notifications are
            // disabled.
            int id = ScheduleNotification(title, content, activeNotification.date);
            activeNotification = new GameNotification(id, activeNotification.date);
        }

    public static void ClearActiveNotification()
    {
        // Uses the backing field, not the property, because the property getter calls this method
        // when nothing is stored.
        if (_activeNotification != null)
            CancelNotificationsById(_activeNotification.id);
        PlayerPrefs.DeleteKey(NOTIFICATION_ACTIVE_ID_KEY);
        PlayerPrefs.DeleteKey(NOTIFICATION_ACTIVE_DATE_KEY);
        _activeNotification = null;
        if(activeNotificationChangedEvent != null)
        {
            activeNotificationChangedEvent.Invoke(null);
        }
    }



    public static void CancelAllNotifications()
	{
		// Cancels on both notification managers before the stored reminder is cleared.
		Singleton<UM_NotificationController>.Instance.CancelAllLocalNotifications();
		Singleton<AndroidNotificationManager>.Instance.CancelAllLocalNotifications();
		Singleton<AndroidNotificationManager>.Instance.HideAllNotifications();
            ClearActiveNotification();
	}

	public static void CancelNotificationsById(int id)
	{
		Singleton<UM_NotificationController>.Instance.CancelLocalNotification(id);
		Singleton<AndroidNotificationManager>.Instance.CancelLocalNotification(id, true);
		// Hides every shown Android notification, not only the one with this id.
		Singleton<AndroidNotificationManager>.Instance.HideAllNotifications();
	}

	public static void ScheduleOneWeekNotification()
	{
		if (!notificationsEnabled) return;
		// Cancelling id 7 first means a repeat call replaces the pending one-week notification
		// instead of adding a second one.
		CancelNotificationsById(7);
		// The delay is seven days in seconds, about 604800 (7 × 86400), truncated to int.
		AndroidNotificationBuilder androidNotificationBuilder = new AndroidNotificationBuilder(7, "Chichens", LanguageWizard.GetGameText(Google2u.GameTexts.rowIds.notif_7_days), (int)(UnbiasedTime.Instance.Now().AddDays(7.0) - UnbiasedTime.Instance.Now()).TotalSeconds);
		Singleton<AndroidNotificationManager>.Instance.ScheduleLocalNotification(androidNotificationBuilder);
		// Keeps the active reminder's date, if there is one.
		if (activeNotification != null) activeNotification = new GameNotification(0, activeNotification.date);
	}

	public static void ScheduleTwoWeekNotification()
	{
		if (!notificationsEnabled) return;
		CancelNotificationsById(15);
		// Works like the one-week version, with id 15 and about 1296000 seconds (15 × 86400). An
		// active reminder is stored again with id 0 and its own date.
		AndroidNotificationBuilder androidNotificationBuilder = new AndroidNotificationBuilder(15, "Chichens", LanguageWizard.GetGameText(Google2u.GameTexts.rowIds.notif_15_days), (int)(UnbiasedTime.Instance.Now().AddDays(15.0) - UnbiasedTime.Instance.Now()).TotalSeconds);
		Singleton<AndroidNotificationManager>.Instance.ScheduleLocalNotification(androidNotificationBuilder);
		if (activeNotification != null) activeNotification = new GameNotification(0, activeNotification.date);
	}
}
