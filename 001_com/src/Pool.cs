/*
 * Preallocates copies of a template under this object, then hands them out and takes them back
 * without creating or destroying them. Each copy gets a PooledObject whose Release event returns
 * it here. The dictionary marks which copies are out, and the queue holds the free ones in return
 * order. Allocate must run before Get, and destroying the pool destroys every copy, including any
 * still out.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

public sealed class Pool : MonoBehaviour
{
    private const bool Used = true;
    private bool parentCanChange = false;

    /// <summary>
    /// Every copy maps to true while handed out and to false while free.
    /// </summary>
    private Dictionary<PooledObject,bool> pooledObjects = new Dictionary<PooledObject, bool>();
    private Queue<PooledObject> availableObjects = new Queue<PooledObject>();          
    
    public int NumInstancesLeft { get { return availableObjects.Count; } }

    public EEmptyPoolPolicy EmptyPoolPolicy { get; set; }
    public int Count { get; private set; }

    /// <summary>
    /// If true, when objects are released back into the pool, they will be reparented to whatever
    /// the original pool parent was.
    /// </summary>
    public bool ParentCanChange { get { return parentCanChange; } set { parentCanChange = value; } }

    public void Allocate(GameObject template, int count, Action<PooledObject> forEachObject)
    {
        // Resets the bookkeeping for a fresh set; with a count of 0 the pool stays empty.
        Count = count;
        availableObjects.Clear();
        pooledObjects.Clear();
        for (int i = 0; i < count; i++)
        {  
            var go = (GameObject) ResourceLoader.Instantiate(template);
            go.transform.parent = transform;
            var po = go.AddComponent<PooledObject>();
            // This subscription is what lets PooledObject.Release return the copy to this pool.
            po.OnReleased += Release;
            pooledObjects.Add(po, false);
            availableObjects.Enqueue(po);
            if(forEachObject != null)
                forEachObject(po);
        }      
    }

    public enum EEmptyPoolPolicy
    {
        ReturnNothing,
        CreateNewInstance
    }

    void OnDestroy()
    {
        foreach (var kvp in pooledObjects)
        {
            var poolObject   = kvp.Key;
            if (poolObject != null && poolObject.gameObject != null)
            {
                Destroy(poolObject.gameObject);
            }
        }
        pooledObjects.Clear();
        availableObjects.Clear();
    }

    public PooledObject Get()
    {
        // An empty pool logs a warning and returns null, so callers must check the result.
        if (NumInstancesLeft == 0)
        {
            Debug.LogWarning(string.Format("Pool.Get: No instances left for '{0}'", this), this);
            return null;
        }
        var pooledInstance = availableObjects.Dequeue();
        pooledObjects[pooledInstance] = Used;
        return pooledInstance;
     }

    private void Release(PooledObject pooledInstance)
    {
        // Unity's null check: a destroyed pool ignores releases from copies that outlive it.
        if (this == null)
        {
            return;
        }
        if (!IsContained(pooledInstance))
        {
            Logger.Error(Logger.EID.POOLS, string.Format("Pool.Release: Pool '{0}' does not contain instance '{1}'", this, pooledInstance.name));
        }
        // A second release of the same copy finds it already free and is ignored, so the queue
        // never holds it twice.
        if (pooledObjects[pooledInstance] == false)
        {
            Logger.LogCh("asset", string.Format("Pool.Release: Instance '{0}' was never acquired. Ignoring.", pooledInstance.name));
            return;
        }
        if (parentCanChange && pooledInstance.transform.parent != transform)
        {
            pooledInstance.transform.parent = transform;
        }

        pooledObjects[pooledInstance] = false;
        availableObjects.Enqueue(pooledInstance);
    }

    public bool IsContained(PooledObject pooledInstance)
    {
        return pooledObjects.ContainsKey(pooledInstance);
    }
}
public sealed class PooledObject : MonoBehaviour
{
    public event Action<PooledObject> OnReleased;
    public void Release()
    {
        // With no pool subscribed, releasing does nothing.
        if (OnReleased != null)
        {
            OnReleased(this);
        }
    }
}
