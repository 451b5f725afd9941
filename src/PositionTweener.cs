/*
 * Offsets the local position from OriginalPosition by the curve value on both x and y, and
 * restores OriginalPosition when disabled.
 */
using UnityEngine;

public class PositionTweener : MonoBehaviour {

    [SerializeField]
    private CurveTweener tweener;
    public Vector3 OriginalPosition;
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
        // z is pinned to 1 while tweening; for example, value 0.2 on (3, 4, 0) gives (3.2, 4.2,
        // 1).
        this.transform.localPosition = new Vector3(OriginalPosition.x + value, OriginalPosition.y + value, 1f);
    }


    void OnDisable()
    {
        this.transform.localPosition = OriginalPosition;
    }
}
