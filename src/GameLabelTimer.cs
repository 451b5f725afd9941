/*
 * Shows a countdown to a set end time in a TextMeshPro label, measured with UnbiasedTime, and
 * reports the remaining fraction for fill displays. EnableTimer stores the window and starts the
 * timer; FixedUpdate then rewrites the label each physics step, and once the end time passes the
 * label shows an empty string.
 */
using System;

using UnityEngine;

using TMPro;

public class GameLabelTimer : MonoBehaviour
{
    private TextMeshProUGUI _label;
    /// <summary>
    /// Looked up on first use and cached.
    /// </summary>
    private TextMeshProUGUI label
    {
        get
        {
            if(_label == null)
                _label = GetComponent<TextMeshProUGUI>();

            return _label;
        }
    }
    private bool Running;
    private DateTime endTime;
    private DateTime startTime;

    public string getTimeLeft()
    {
        if(endTime>UnbiasedTime.Instance.Now()){
            TimeSpan dif = endTime - UnbiasedTime.Instance.Now();

            if(dif.TotalHours>=1){
                label.color = Color.white;
                // Whole hours, days included, so 25 hours left shows 25:00.
                return ((int)dif.TotalHours).ToString()+":"+(dif.Minutes<=9 ? "0"+dif.Minutes : dif.Minutes.ToString());
            } else {
                // Under an hour shows minutes and zero-padded seconds, so 5 minutes 7 seconds
                // reads 5:07; under a minute reads 0:SS.
                if(dif.Minutes>0){
                    label.color = Color.white;
                    return dif.Minutes.ToString()+":"+(dif.Seconds<=9 ? "0"+dif.Seconds : dif.Seconds.ToString());
                } else {
                    label.color = Color.white;
                    return "0:"+(dif.Seconds<=9 ? "0"+dif.Seconds : dif.Seconds.ToString());
                }
            }
        }
        return string.Empty;
    }

    public float GetTimeFill()
    {
        // InverseLerp clamps to 0–1: it gives 1 at the start time and 0 at the end, so a 100 s
        // window with 25 s left returns 0.25.
        return Mathf.InverseLerp(0,(float)(endTime-startTime).TotalSeconds,(float)(endTime - UnbiasedTime.Instance.Now()).TotalSeconds);
    }

    public void EnableTimer(DateTime StartTime, DateTime EndTime){
        endTime = EndTime;
        startTime = StartTime;
        Running = true;
        gameObject.SetActive(true);
    }

    private void FixedUpdate()
    {
        if(Running)
            label.text = getTimeLeft();
        else 
            label.text = string.Empty;
    }
}
