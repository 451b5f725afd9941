/*
 * Flips the sprite horizontally at random on each enable. Random.Range(-1, 2) returns -1, 0 or 1,
 * so the sprite flips one time in three.
 */
using UnityEngine;

public class RandomFlipper : MonoBehaviour {
    [SerializeField]
    SpriteRenderer mRenderer;

    void OnEnable()
    {
        mRenderer.flipX = Random.Range(-1, 2) > 0;
    }
}
