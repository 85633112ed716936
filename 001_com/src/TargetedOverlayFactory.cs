/*
 * Keeps one Pool per overlay asset id, creating it on first request and filling it with inactive
 * TargetedOverlay instances that know to return here. Get either takes a pooled instance, resets
 * it and activates it, or builds an unpooled one when the pool is empty. Return releases an
 * instance back to its pool and deactivates it. SetParentTransform should be called before pools
 * are created, since only objects made afterwards are parented under it.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using com.torvinex.wolf.config;

using Object = UnityEngine.Object;

public class TargetedOverlayFactory
{
    private Transform parentTransform;

    private readonly Dictionary<string, Pool> unityAssetIdToPools = new Dictionary<string, Pool>(10);

    public void SetParentTransform(Transform parent)
    {
        parentTransform = parent;
    }

    private void SetParent(GameObject child)
    {
        if (parentTransform != null)
        {
            child.transform.parent = parentTransform;
        }
    }

    public Pool GetOrCreatePool(UnityAsset asset)
    {
        if (asset == null)
        {
            Logger.InfoCh("tileworld", "Trying to get a pool with a null asset.");
            return null;
        }

        Pool pool;
        if (!unityAssetIdToPools.TryGetValue(asset.id, out pool))
        {
            // Pool objects are named after the asset path and placed under the parent transform if
            // one is set.
            var go = new GameObject(asset.path + " POOL");
            SetParent(go);
            var poolComponent = go.AddComponent<Pool>();

            var thisFactory = this;

            // Every asset's pool is sized from troopTargetedOverlayPoolSize. The callback marks
            // each instance as pooled by this factory and deactivates it.
            poolComponent
                .Allocate(
                    GetTemplate(asset),
                    Config.Shared.battleConfig.troopTargetedOverlayPoolSize,
                    (instance) =>
                    {
                        var targetedOverlay = instance.GetComponent<TargetedOverlay>();

                        if (targetedOverlay != null)
                        {
                            targetedOverlay.SetFactory(thisFactory);
                            targetedOverlay.SetShowType(TargetedOverlay.ShowType.Pool);
                        }
                        else
                        {
                            Logger.InfoCh("tileworld", "No TargetOverlay attached to created instance. Asset id: " + asset.id);
                        }

                        DeactivatePooledObject(instance);
                    });

            unityAssetIdToPools[asset.id] = poolComponent;
            pool = poolComponent;
        }

        return pool;
    }

    public TargetedOverlay Get(UnityAsset asset)
    {
        var pool = GetOrCreatePool(asset);

        if (pool == null)
        {
            Logger.InfoCh("tileworld", (asset != null) ? "Couldn't create pool for unity asset: " + asset.id : "Couldn't create pool for null unity asset");
            return null;
        }

        if (pool.NumInstancesLeft > 0)
        {
            var obj = pool.Get();
            ReactivatePooledObject(obj);
            return obj.GetComponent<TargetedOverlay>();
        }
        else
        {
            // An exhausted pool falls back to a fresh instance outside the pool. Its ShowType
            // stays Destroy, so it is destroyed rather than returned.
            var instance = CreateNoFactory(asset);
            SetParent(instance.gameObject);
            return instance;
        }
    }

    public static TargetedOverlay CreateNoFactory(UnityAsset asset)
    {
        var go = ResourceLoader.Instantiate(GetTemplate(asset)) as GameObject;
        return go.GetComponent<TargetedOverlay>();
    }

    private static GameObject GetTemplate(UnityAsset asset)
    {
        return ResourceLoader.Instance.Load(asset.id) as GameObject;
    }

    public void Return(GameObject toReturn)
    {
        // Release runs before deactivation, and the object is expected to carry a PooledObject
        // component.
        var pooledObject = toReturn.GetComponent<PooledObject>();
        pooledObject.Release();
        DeactivatePooledObject(pooledObject);
    }

    private void DeactivatePooledObject(PooledObject pooledObject)
    {
        pooledObject.gameObject.SetActive(false);
    }

    private void ReactivatePooledObject(PooledObject instance)
    {
        var targetedOverlay = instance.GetComponent<TargetedOverlay>();
        if (targetedOverlay != null)
        {
            // ResetState runs before activation, so the reused overlay starts unhidden and
            // untargeted.
            targetedOverlay.ResetState();
        }
        
        instance.gameObject.SetActive(true);
    }
}
