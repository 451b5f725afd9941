/*
 * Fades a UI Image by setting its alpha to the curve value while keeping RGB. Nothing is reset
 * when the object is disabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class ImageAlphaTweener : MonoBehaviour
{
    [SerializeField]
    private CurveTweener tweener;
    [SerializeField]
    Image mRenderer;

    public bool RunOnEnable;

    bool Initialized;

    void OnEnable()
    {
        // PLayTween needs the object to be active, which means OnEnable has already run, so this
        // subscription is in place before any play.
        if (!Initialized)
        {
            Initialized = true;
            tweener.UpdateVector += UpdateTransform;
        }

        if (RunOnEnable)
        {
            tweener.Play(this);
        }
    }

    /// <summary>
    /// Plays only while active in the hierarchy, where StartCoroutine can run.
    /// </summary>
    public void PLayTween()
    {
        if (this.gameObject.activeInHierarchy)
        {
            this.tweener.Play(this);
        }
    }

    void UpdateTransform(float value)
    {
        mRenderer.color = new Color(this.mRenderer.color.r, this.mRenderer.color.g, this.mRenderer.color.b, value);
    }
}
