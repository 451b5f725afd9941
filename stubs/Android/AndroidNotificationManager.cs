// Stand-in for the Android native plugin's local notifications (AndroidNotificationBuilder,
// AndroidNotificationManager). In the global namespace: NotificationsState.cs names them with only
// `using SA.Common.Pattern;`. Keeps the list of scheduled notifications; their fire time is measured on
// UnbiasedTime (start wall-clock time plus game time), so running game time delivers them.
// Host side: Singleton<AndroidNotificationManager>.Instance.Scheduled (not yet delivered, by fire time) and
// .Shown (delivered and not hidden).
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
    readonly List<ScheduledNotification> shown = new List<ScheduledNotification>();

    /// <summary>Host side: the notifications waiting to fire, earliest first.</summary>
    public List<ScheduledNotification> Scheduled
    {
        get { Deliver(); return scheduled.OrderBy(n => n.fireTime).ToList(); }
    }

    /// <summary>Host side: the notifications that have fired and are still in the notification bar.</summary>
    public List<ScheduledNotification> Shown
    {
        get { Deliver(); return shown.ToList(); }
    }

    /// <summary>Schedules the notification; one with the same id is replaced, as Android does.</summary>
    public void ScheduleLocalNotification(AndroidNotificationBuilder builder)
    {
        Deliver();
        scheduled.RemoveAll(n => n.id == builder.Id);
        var n2 = new ScheduledNotification
        {
            id = builder.Id,
            title = builder.Title,
            message = builder.Message,
            seconds = builder.Time,
            fireTime = UnbiasedTime.Instance.Now().AddSeconds(builder.Time)
        };
        scheduled.Add(n2);
        Debug.Log("AndroidNotificationManager: scheduled " + n2);
    }

    public void CancelLocalNotification(int id, bool clearFromPrefs = true)
    {
        Deliver();
        if (scheduled.RemoveAll(n => n.id == id) > 0)
        {
            Debug.Log("AndroidNotificationManager: cancelled #" + id);
        }
    }

    public void CancelAllLocalNotifications()
    {
        Deliver();
        if (scheduled.Count > 0) Debug.Log("AndroidNotificationManager: cancelled all (" + scheduled.Count + ")");
        scheduled.Clear();
    }

    public void HideAllNotifications()
    {
        Deliver();
        shown.Clear();
    }

    // Moves the notifications whose time has come to the notification bar.
    void Deliver()
    {
        DateTime now = UnbiasedTime.Instance.Now();
        foreach (ScheduledNotification n in scheduled.Where(x => x.fireTime <= now).OrderBy(x => x.fireTime).ToList())
        {
            scheduled.Remove(n);
            shown.RemoveAll(s => s.id == n.id);
            shown.Add(n);
            Debug.Log("AndroidNotificationManager: delivered " + n);
        }
    }

    internal void HostReset()
    {
        scheduled.Clear();
        shown.Clear();
    }
}
