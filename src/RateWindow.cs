using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class RateWindow : UIGroup
{
    public override void EnableGroup()
    {
        // The window shows unless the "RATE_US" key exists, that is unless the player chose never
        // to rate.
        if(!PlayerPrefs.HasKey("RATE_US"))
            gameObject.SetActive(true);
    }

    public void DontRateEver()
    {
        // Any stored value creates the key, and the key's presence is what later checks test.
        PlayerPrefs.SetInt("RATE_US", 1);
        gameObject.SetActive(false);
    }

    public void RateLater()
    {
        this.gameObject.SetActive(false);
    }

    public void RateNow()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.rensavia.chichens");
        gameObject.SetActive(false);
    }
}
