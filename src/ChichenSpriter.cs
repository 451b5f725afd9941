using UnityEngine;

/// <summary>
/// Shows a chichen's sprites from its ChichenRawData through the SpriteRenderer.
/// </summary>
public class ChichenSpriter : MonoBehaviour
{
    public ChichenRawData data;

    [SerializeField]
    private SpriteRenderer mRenderer;
    private SpriteRenderer sRenderer
    {
        get
        {
            if (mRenderer == null)
            {
                // A pooled chichen gets its data while still inactive.
                mRenderer = GetComponentInChildren<SpriteRenderer>(true);
            }
            return mRenderer;
        }
    }

    /// <summary>
    /// Takes the chichen's data and shows its first Idle frame.
    /// </summary>
    public void InjectData(ChichenRawData iData)
    {
        data = iData;
        UpdateData(0, eChichenAction.Idle);
    }

    /// <summary>
    /// Shows the frame at index of the given action's sprites (see ChichenRawData.GetSprite).
    /// </summary>
    public void UpdateData(int index, eChichenAction action)
    {
        if (data == null || sRenderer == null)
            return;
        sRenderer.sprite = data.GetSprite(action, index);
    }
}
