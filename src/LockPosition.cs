/*
 * Sets this object's world position back to a fixed value in LateUpdate, which runs after
 * Update-time movement each frame.
 */
using UnityEngine;

public class LockPosition : MonoBehaviour {
    public Vector3 position;

    void LateUpdate ()
    {
        transform.position = position;
	}
}
