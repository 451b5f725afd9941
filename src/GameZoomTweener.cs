/*
 * Tweens an orthographic camera's size as OriginalZoom plus the curve value, so the curve
 * describes an offset rather than an absolute size.
 */
using UnityEngine;

public class GameZoomTweener : MonoBehaviour {

    [SerializeField]
    private Camera CameraTarget;
    [SerializeField]
    private CurveTweener tweener;
    public float OriginalZoom;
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
        // The handler is added on the first play made while active, and never again.
        if (!Initialized)
        {
            Initialized = true;
            this.tweener.UpdateVector += UpdateTransform;
        }
        this.tweener.Play(this);
    }

    void UpdateTransform(float value)
    {
        CameraTarget.orthographicSize = OriginalZoom + value;
    }

    void OnDisable()
    {
    }

}
