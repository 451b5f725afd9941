/*
 * A static pool of chichen controllers. GetChichenObject pops one, or instantiates one from a
 * prefab loaded from Resources when the pool is empty, and ReturnChichen deactivates one and
 * pushes it back. Every instance created here is also mapped by its Collider2D, so
 * CallChichenInteraction can route a hit collider to that controller's Tap. ForceChichensDespawn
 * only raises ReturnChichenCall for its subscribers.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public static class ChichenPool
{
    public static Stack<ChichenController> chichens = new Stack<ChichenController>();
    public static Dictionary<Collider2D, ChichenController> chichenColliders = new Dictionary<Collider2D, ChichenController>();

    public delegate void ChichenPoolEvent();

    public static ChichenPoolEvent ReturnChichenCall;

    public static ChichenController _chichenPrefab;
    public static ChichenController chichenPrefab
    {
        get
        {
            if (_chichenPrefab == null)
            {
                // Loads the first ChichenController under Resources "Prefabs" once; if none is
                // found, indexing the empty array throws.
                _chichenPrefab = Resources.LoadAll<ChichenController>("Prefabs")[0];
            }
            return _chichenPrefab;
        }
    }

    public static void ForceChichensDespawn()
	{
		if(ReturnChichenCall != null)
		{
			ReturnChichenCall();
		}
	}

    public static void ReturnChichen(ChichenController returnObject)
    {
        returnObject.gameObject.SetActive(false);
        // Returning an instance that is already on the stack only deactivates it again, so no
        // duplicate entry is added.
        if (!chichens.Contains(returnObject))
        {
            chichens.Push(returnObject);
        }
    }

    public static void PremakeChichens()
    {
        ChichenController instanstiated = GameObject.Instantiate(chichenPrefab);
        chichens.Push(instanstiated);
        chichenColliders.Add(instanstiated.GetComponent<Collider2D>(), instanstiated);
    }

    public static ChichenController GetChichenObject()
    {
        // Destroyed Unity objects compare equal to null, so such entries are dropped from the top
        // before popping.
        while (chichens.Count > 0 && chichens.Peek() == null)
        {
            chichens.Pop();
        }
        if (chichens.Count == 0)
        {
            ChichenController instanstiated = GameObject.Instantiate(chichenPrefab);
            chichens.Push(instanstiated);
            chichenColliders.Add(instanstiated.GetComponent<Collider2D>(), instanstiated);
        }
        return chichens.Pop();
    }

    public static void CallChichenInteraction(Collider2D chichen)
    {
        chichenColliders[chichen].Tap();
    }
};
