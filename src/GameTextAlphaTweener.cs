/*
 * Fades a world-space TextMeshPro the same way: the curve value becomes alpha with RGB kept, and
 * disabling hides the text at alpha 0.
 */
using UnityEngine;
using TMPro;

public class GameTextAlphaTweener : MonoBehaviour
{
    [SerializeField]
    private CurveTweener tweener;
    [SerializeField]
    TextMeshPro mRenderer;
    public bool RunOnEnable;

    bool Initialized;

    void OnEnable()
    {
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

    public void PlayTween()
    {
            this.tweener.Play(this);
    }

    void OnDisable()
    {
        // Zeroing alpha here keeps the text hidden on the next enable until the tween writes a
        // value.
        this.mRenderer.color = new Color(this.mRenderer.color.r, this.mRenderer.color.g, this.mRenderer.color.b, 0f);
    }

    void UpdateTransform(float value)
    {
        mRenderer.color = new Color(this.mRenderer.color.r, this.mRenderer.color.g, this.mRenderer.color.b, value);
    }
}
