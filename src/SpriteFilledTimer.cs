/*
 * Keeps a UI Image's fill in step with GameLabelTimer.GetTimeFill, once on enable so the first
 * frame is correct, then every fixed step.
 */
using UnityEngine;
using UnityEngine.UI;

public class SpriteFilledTimer : MonoBehaviour
{
    public Image barFill;
    public GameLabelTimer timer;

    void OnEnable()
    {
        barFill.fillAmount = timer.GetTimeFill();
    }

    void FixedUpdate()
    {
        barFill.fillAmount = timer.GetTimeFill();
    }

}
