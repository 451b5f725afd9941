// Stand-in for the Unbiased Time plug-in (UnbiasedTime.Instance.Now(), a clock the user cannot move by
// changing the device time). Here Now() is the wall-clock time when the process started plus the game time
// (Time.time), so running game time moves the game's clock and a run is repeatable.
using System;
using System.Diagnostics;

public class UnbiasedTime
{
    static UnbiasedTime instance;
    static readonly DateTime processStart = StartTime();

    public static UnbiasedTime Instance
    {
        get
        {
            if (instance == null) instance = new UnbiasedTime();
            return instance;
        }
    }

    public DateTime Now()
    {
        return processStart.AddSeconds(UnityEngine.Time.time);
    }

    static DateTime StartTime()
    {
        try
        {
            using (Process p = Process.GetCurrentProcess()) return p.StartTime;
        }
        catch (Exception)
        {
            return DateTime.Now;
        }
    }
}
