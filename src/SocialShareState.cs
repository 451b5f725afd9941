/*
 * Keeps a PlayerPrefs-backed on/off flag for social sharing, cached after the first read, and
 * passes sharing on to UM_ShareUtility.
 */
using UnityEngine;

using SA.Common.Pattern;

public static class SocialShareState
{
	public const string SOCIAL_SHARE_ENABLED_KEY = "SOCIAL_SHARE_ENABLED";


    private static bool? _socialShareEnabled;

    public static bool socialShareEnabled
    {
        get
        {
            if (!_socialShareEnabled.HasValue)
            {
                // The cache is still null here, so "== true" is false and a missing key is saved
                // as 0: sharing defaults to off.
                if (!PlayerPrefs.HasKey(SOCIAL_SHARE_ENABLED_KEY))
                    PlayerPrefs.SetInt(SOCIAL_SHARE_ENABLED_KEY, _socialShareEnabled == true ? 1 : 0);
                _socialShareEnabled = (PlayerPrefs.GetInt(SOCIAL_SHARE_ENABLED_KEY) == 1) ? true : false;
            }
            return (bool)_socialShareEnabled;
        }
        set
        {
            _socialShareEnabled = value;
            PlayerPrefs.SetInt(SOCIAL_SHARE_ENABLED_KEY, _socialShareEnabled.Value ? 1 : 0);
            
        }
    }

    public static void ShareMedia(string caption, string message, Texture2D texture)
    {
        UM_ShareUtility.ShareMedia(caption, message, texture);
    }
}
