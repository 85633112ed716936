/*
 * Returns its object to its pool when a PooledObject is attached, otherwise destroys the object.
 */
using System;
using UnityEngine;

public sealed class Model : MonoBehaviour
{
	public void Release ()
	{
		if (this != null)
		{
			PooledObject pooledObject = GetComponent<PooledObject>();

			if (pooledObject != null)
			{
				pooledObject.Release();
			}
			else
			{
				UnityEngine.Object.Destroy(gameObject);
			}
		}
	}
}
