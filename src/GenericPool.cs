/*
 * An instance-based stack pool of copies of _ObjectPrefab. Each copy gets parentPool set to this
 * pool, so PoolObject.ReturnObject can push it back. Getting an object never activates it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GenericPool : MonoBehaviour
{
	public PoolObject _ObjectPrefab;
	public string name = string.Empty;
	public Stack<PoolObject> poolStack = new Stack<PoolObject>();
	
	public void ReturnObject(PoolObject returnObject)
	{
		if(!poolStack.Contains(returnObject))
		{
			poolStack.Push(returnObject);
		}
	}
	
	public PoolObject CreateNewPoolObject()
	{
		PoolObject result = GameObject.Instantiate(_ObjectPrefab) as PoolObject;
		result.parentPool = this;
		return result;
	}
	
	public PoolObject GetObject()
	{
		if(poolStack.Count == 0)
		{
			poolStack.Push(CreateNewPoolObject());
		}
		return poolStack.Pop();
	}

	/// <summary>
	/// Creates an object when the stack is empty but leaves it on the stack.
	/// </summary>
	public PoolObject PeekObject()
	{
		if(poolStack.Count == 0)
		{
			poolStack.Push(CreateNewPoolObject());
		}
		return poolStack.Peek();
	}
}
