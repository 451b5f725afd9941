/*
 * Fades a UI TextMeshPro label by writing the curve value into its alpha, subscribing once on
 * first enable. It only starts from OnEnable, when RunOnEnable is set.
 */
using UnityEngine;
using TMPro;

public class TextAlphaTweener : MonoBehaviour {

    [SerializeField]
    private CurveTweener tweener;
    [SerializeField]
    TMPro.TextMeshProUGUI mRenderer;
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

    void UpdateTransform(float value)
    {
        mRenderer.color = new Color(this.mRenderer.color.r, this.mRenderer.color.g, this.mRenderer.color.b, value);
    }
}
