/*
 * Fades a SpriteRenderer by writing the curve value straight into its alpha while keeping its RGB;
 * disabling sets alpha to 0.
 */
using UnityEngine;
using TMPro;

public class GameSpriteAlphaTweener : MonoBehaviour
{
    [SerializeField]
    private CurveTweener tweener;
    [SerializeField]
    SpriteRenderer mRenderer;
    public bool RunOnEnable;

    bool Initialized;

    void OnEnable()
    {
        // Subscribes once on the first enable, before any play, so PlayTween relies on the object
        // having been enabled at least once.
        if (!Initialized)
        {
            Initialized = true;
            this.tweener.UpdateVector += UpdateTransform;
        }

        if (RunOnEnable)
        {
            this.tweener.Play(this);
        }
    }

    void OnDisable()
    {
        this.mRenderer.color = new Color(this.mRenderer.color.r,this.mRenderer.color.g,this.mRenderer.color.b, 0f);
    }

    public void PlayTween()
    {
            this.tweener.Play(this);
    }

    void UpdateTransform(float value)
    {
        mRenderer.color = new Color(this.mRenderer.color.r, this.mRenderer.color.g, this.mRenderer.color.b, value);
    }
}
