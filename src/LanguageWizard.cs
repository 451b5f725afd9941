/*
 * Stores the chosen language in PlayerPrefs and looks up localized text in the Google2u GameTexts
 * table. English and Spanish are the supported languages, and any other falls back to English.
 * SetLanguage saves the choice and then raises LanguageChanged so labels refresh; assigning
 * currentLanguage directly saves without notifying anyone.
 */
using UnityEngine;

public static class LanguageWizard
{
    public delegate void LanguageEvent();
    public static event LanguageEvent LanguageChanged;

    public static SystemLanguage currentLanguage
    {
        get
        {
            // PlayerPrefs is read on every access, so the device language applies until a choice
            // has been saved.
            if (PlayerPrefs.HasKey("SAVED_LANGUAGE"))
            {
                return (SystemLanguage)PlayerPrefs.GetInt("SAVED_LANGUAGE");
            }
            else
            {
                return Application.systemLanguage;
            }
        }
        set
        {
            PlayerPrefs.SetInt("SAVED_LANGUAGE", (int)value);
        }
    }
    public static string GetGameText(Google2u.GameTexts.rowIds id)
    {
        switch (currentLanguage)
        {
            case SystemLanguage.English:
                return Google2u.GameTexts.Instance.GetRow(id)._EN;
            case SystemLanguage.Spanish:
                return Google2u.GameTexts.Instance.GetRow(id)._SP;

            default:
                return Google2u.GameTexts.Instance.GetRow(id)._EN;
        }
    }

    public static void SetLanguage(SystemLanguage LanguageID)
    {
        currentLanguage = LanguageID;

        if (LanguageChanged != null) LanguageChanged();
    }

    /// <summary>
    /// Maps a language to the 0/1 id that GetLanguage accepts. Any unsupported language maps to 0,
    /// so GetLanguage(GetLanguageID(SystemLanguage.French)) returns English.
    /// </summary>
    public static int GetLanguageID(SystemLanguage language)
    {
        switch (language)
        {
            case SystemLanguage.English:
                return 0;
            case SystemLanguage.Spanish:
                return 1;
            default:
                return 0;
        }
    }

    public static SystemLanguage GetLanguage(int ID)
    {
        switch (ID)
        {
            case 0:
                return SystemLanguage.English;
            case 1:
                return SystemLanguage.Spanish;
            default:
                return SystemLanguage.English;
        }
    }

    public static int GetCurrentLanguageID()
    {
        return GetLanguageID(currentLanguage);
    }
}
