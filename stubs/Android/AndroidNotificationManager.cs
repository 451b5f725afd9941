// Stand-in for the Android native plugin's local notifications (AndroidNotificationBuilder,
// AndroidNotificationManager). In the global namespace: NotificationsState.cs names them with only
// `using SA.Common.Pattern;`. Keeps the list of scheduled notifications; their fire time is measured on
// UnbiasedTime (start wall-clock time plus game time).
// Host side: Singleton<AndroidNotificationManager>.Instance.Scheduled (by fire time).
using System;
using System.Collections.Generic;
using System.Linq;
using SA.Common.Pattern;
using UnityEngine;

public class AndroidNotificationBuilder
{
    public int Id { get; private set; }
    public string Title { get; private set; }
    public string Message { get; private set; }
    /// <summary>Seconds from scheduling until the notification fires.</summary>
    public int Time { get; private set; }

    public AndroidNotificationBuilder(int id, string title, string message, int time)
    {
        Id = id;
        Title = title;
        Message = message;
        Time = time;
    }
}

public class AndroidNotificationManager : Singleton<AndroidNotificationManager>
{
    public class ScheduledNotification
    {
        public int id;
        public string title;
        public string message;
        public int seconds;
        public DateTime fireTime;

        public override string ToString()
        {
            return "#" + id + " \"" + title + "\" " + message + " at " + fireTime.ToString("yyyy-MM-dd HH:mm:ss") + " (+" + seconds + " s)";
        }
    }

    readonly List<ScheduledNotification> scheduled = new List<ScheduledNotification>();

    /// <summary>Host side: the scheduled notifications, earliest first.</summary>
    public List<ScheduledNotification> Scheduled
    {
        get { return scheduled.OrderBy(n => n.fireTime).ToList(); }
    }

    /// <summary>Schedules the notification; one with the same id is replaced, as Android does.</summary>
    public void ScheduleLocalNotification(AndroidNotificationBuilder builder)
    {
        scheduled.RemoveAll(n => n.id == builder.Id);
        var notification = new ScheduledNotification
        {
            id = builder.Id,
            title = builder.Title,
            message = builder.Message,
            seconds = builder.Time,
            fireTime = UnbiasedTime.Instance.Now().AddSeconds(builder.Time)
        };
        scheduled.Add(notification);
        Debug.Log("AndroidNotificationManager: scheduled " + notification);
    }

    public void CancelLocalNotification(int id, bool clearFromPrefs = true)
    {
        if (scheduled.RemoveAll(n => n.id == id) > 0)
        {
            Debug.Log("AndroidNotificationManager: cancelled #" + id);
        }
    }

    public void CancelAllLocalNotifications()
    {
        if (scheduled.Count > 0) Debug.Log("AndroidNotificationManager: cancelled all (" + scheduled.Count + ")");
        scheduled.Clear();
    }

    public void HideAllNotifications()
    {
    }

    internal void HostReset()
    {
        scheduled.Clear();
    }
}
