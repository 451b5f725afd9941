using UnityEngine;

/// <summary>
/// Forces this renderer onto the "BG" sorting layer at start so it draws behind other sprites.
/// </summary>
public class FixMaterialSort : MonoBehaviour
{
    public Renderer mRenderer;

    // Start is called before the first frame update
    void Start()
    {
        mRenderer.sortingLayerName = "BG";
    }
}
