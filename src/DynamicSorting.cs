/*
 * Each LateUpdate, sets the sprite's sorting order from its world y, so objects lower on screen
 * draw in front, and keeps any linked renderers ordered next to it.
 */
using UnityEngine;

public class DynamicSorting : MonoBehaviour 
{
    private SpriteRenderer _renderer;
    private SpriteRenderer sRenderer { get { if (_renderer == null) { _renderer = GetComponent<SpriteRenderer>(); } return _renderer; } }
    public bool hasLinkedRenderers;
    [SerializeField]
    private SpriteRenderer[] linkedRenderers;
    // Update is called once per frame
    void LateUpdate()
    {
        if (sRenderer.sortingOrder != -(int)(transform.position.y * 1000))
        {
            sRenderer.sortingOrder = -(int)(transform.position.y * 1000);
            if (hasLinkedRenderers)
            {
                for (int i = 0; i < linkedRenderers.Length; i++)
                {
                    // For y = 1.5 the order is -1500. Linked index 0 then gets -1501, index 1 gets
                    // -1500 and index 2 gets -1499.
                    linkedRenderers[i].sortingOrder = sRenderer.sortingOrder - (1 - i);
                }
            }
        }
    }
}
