/*
 * A pooled object that pushes itself back to parentPool and hides; EnableAtPosition moves it and
 * shows it.
 */
using UnityEngine;

public class PoolObject : MonoBehaviour
{
    public GenericPool parentPool;

    public void ReturnObject()
	{
        parentPool.ReturnObject(this);
        gameObject.SetActive(false);
	}

    public void EnableAtPosition(Vector3 position)
    {
        transform.position = position;
        gameObject.SetActive(true);
    }
}
