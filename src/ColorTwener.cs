/*
 * Tweens an Image's color from OriginalColor toward TargetColor by the curve value, and snaps it
 * back to OriginalColor when disabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class ColorTwener : MonoBehaviour
{

    [SerializeField]
    private CurveTweener tweener;
    public Color OriginalColor;
    public Color TargetColor;

    public Image image;

    public bool RunOnEnable;

    bool Initialized;

    void OnEnable()
    {
        if (!RunOnEnable)
        {
            return;
        }
        this.PlayTween();
    }

    public void PlayTween()
    {
        // StartCoroutine cannot run on an inactive object, so a play requested there is dropped.
        if (!this.gameObject.activeInHierarchy)
        {
            return;
        }
        if (!Initialized)
        {
            Initialized = true;
            this.tweener.UpdateVector += UpdateTransform;
        }
        this.tweener.Play(this);
    }

    void UpdateTransform(float value)
    {
        // Color.Lerp clamps value to 0..1, so curve values outside that range hold OriginalColor
        // or TargetColor.
        image.color = Color.Lerp(OriginalColor, TargetColor, value);
    }


    void OnDisable()
    {
        image.color = OriginalColor;
    }



}
