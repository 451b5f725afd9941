/*
 * Persists named DateTimes in PlayerPrefs. Each entry takes two keys: an index key
 * "SavedTime_Key_N" that holds the entry's name, and the name key itself that holds the date
 * string. The entries are cached in a static dictionary that is loaded lazily from those keys and
 * fully rewritten on every update.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using System.Globalization;
using Object = System.Object;

public static class DateEvents
{

    public static bool DataLoaded;

    public static string DateToString(DateTime iDate)
    {
        // Both conversions use the current culture, so a saved string parses back correctly only
        // while the device culture stays the same.
        return iDate.ToString();
    }
    public static DateTime StringToDate(string iDate)
    {
        return DateTime.Parse(iDate, CultureInfo.CurrentCulture, DateTimeStyles.AssumeLocal);
    }


    public static void UpdateDatePair(string Key, DateTime date)
    {
        // Loading only when dates is null keeps the in-memory dictionary from being replaced after
        // the first load.
        if (dates == null)
            LoadDateData();
        if (dates.ContainsKey(Key) == false)
            dates.Add(Key, date);
        else
            dates[Key] = date;
        SaveDates();
    }
    private static void AddDatePair(string Key, string dateString)
    {
        // Names already present are ignored, so when two indexes hold the same name the lower
        // index wins.
        if (dates.ContainsKey(Key) == false)
            dates.Add(Key, StringToDate(dateString));
    }

    public static DateTime GetDate(string Key)
    {
        if (!DataLoaded)
            LoadDateData();
        if (dates.ContainsKey(Key))
            return dates[Key];
        // Missing names return MinValue, which callers treat as "no date stored".
        return DateTime.MinValue;
    }
    private static void SaveDates()
    {
        int count = 0;
        foreach (var VARIABLE in dates)
        {
            // Index keys are rewritten in dictionary enumeration order, so an entry's index may
            // change between saves.
            PlayerPrefs.SetString("SavedTime_Key_" + count.ToString(), VARIABLE.Key);
            PlayerPrefs.SetString(VARIABLE.Key, DateToString(VARIABLE.Value));
            count++;
        }
        if (PlayerPrefs.HasKey("SavedTime_Key_" + (count + 1)))
        {
            PlayerPrefs.DeleteKey(PlayerPrefs.GetString("SavedTime_Key_" + (count + 1)));
            PlayerPrefs.DeleteKey("SavedTime_Key_" + (count + 1));
        }
    }


    public static void LoadDateData()
    {
        bool keepsearching = false;
        int count = 0;
        dates = new Dictionary<string, DateTime>();
        // Scans indexes 0, 1, 2 and onward until the first missing index key. An index whose name
        // key is absent is skipped, but the scan continues past it.
        while (keepsearching == false)
        {
            if (PlayerPrefs.HasKey("SavedTime_Key_" + count))
            {
                if (PlayerPrefs.HasKey(PlayerPrefs.GetString("SavedTime_Key_" + count)))
                {
                    AddDatePair(PlayerPrefs.GetString("SavedTime_Key_" + count),PlayerPrefs.GetString(PlayerPrefs.GetString("SavedTime_Key_" + count)));
                }
            }
            else
            {
                break;
            }
            count++;
        }
        DataLoaded = true;
    }
    public static Dictionary<string, DateTime> dates = null;
}
