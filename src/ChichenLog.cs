/*
 * Tracks which chickens the player has found, with one PlayerPrefs counter per unique id. A first
 * report lights the log and main-menu alerts and raises NewChichenUnlocked before the counter is
 * written.
 */
using UnityEngine;
using Google2u;
using static Google2u.GameTexts;
using DG.Tweening;

public static class ChichenLog
{
    static string SaveKey = "CHICHEN_SAVEKEY_";

    public delegate void ChichenLogEvents(ChichenRawData data);

    public static event ChichenLogEvents NewChichenUnlocked;

    private enum ChichenState
    {
        locked,
        unlocked
    }

    private static bool GetIDState(int ID)
    {
        return PlayerPrefs.GetInt(SaveKey + ID) == 0 ? false : true;
    }

    private static void UnlockID(ChichenRawData data)
    {
        if (!isChichenUnlocked(data.UniqueId))
        {
            CanvasManager.instance.EnableAlert(eMenuAlerts.Log);
            CanvasManager.instance.EnableAlert(eMenuAlerts.MainMenu);

            if (NewChichenUnlocked != null)
            {
                NewChichenUnlocked(data);
            }
        }

        // Stores a sighting count, not a flag; isChichenUnlocked only tests that the key exists.
        PlayerPrefs.SetInt(SaveKey + data.UniqueId, PlayerPrefs.GetInt(SaveKey + data.UniqueId) + 1);
    }

    public static bool isChichenUnlocked(int ID)
    {
        // Ids 0 and 1 count as unlocked from the start, so reporting them never fires alerts or
        // the event.
        if(ID == 1 || ID == 0)
        {
            return true;
        }

        return PlayerPrefs.HasKey(SaveKey + ID);
    }

    public static void ReportChichen(ChichenRawData data)
    {
        UnlockID(data);
    }


}
