/*
 * Base for droppable, tappable items that require a SpriteRenderer; Quantity defaults to one.
 */
using UnityEngine;

[RequireComponent(typeof(SpriteRenderer))]
public abstract class Dropeable : MonoBehaviour
{
    public int Quantity = 1;

    public abstract void OnDrop();
    public abstract void OnTap();
}
