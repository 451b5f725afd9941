/*
 * Grows the local scale from OriginalScale by the curve value on x and y, and restores
 * OriginalScale when disabled.
 */
using UnityEngine;

public class ScaleTweener : MonoBehaviour
{

    [SerializeField]
    private CurveTweener tweener;
    public Vector3 OriginalScale;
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
        // z scale is held at 1 during the tween; a value of 0.5 on (1, 1, 1) gives (1.5, 1.5, 1).
        this.transform.localScale = new Vector3(OriginalScale.x + value, OriginalScale.y + value, 1f);
    }


    void OnDisable()
    {
        this.transform.localScale = OriginalScale;
    }



}
