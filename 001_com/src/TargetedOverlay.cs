/*
 * Marker placed over a target transform plus an offset. It follows the target every frame, loops
 * one clip while shown and plays an out clip before it goes away. Instances come from the static
 * Create helpers, which choose a prefab by tile size and troop flag and either take it from a
 * TargetedOverlayFactory pool or instantiate it directly. ShowType decides what going away means:
 * destroying, deactivating, or returning to the factory's pool. The field defaults to Destroy, so
 * unpooled instances are destroyed unless SetShowType is called.
 */
using UnityEngine;
using com.torvinex.wolf.config;

public class TargetedOverlay : MonoBehaviour
{
	private enum EOverlayMode
	{
		Targeted,        //<! Overlay for enemies attempting to hurt your structures.
		Targetable       //<! Overlay for your structures that can hurt enemies.
	}

	public enum ShowType
	{
		Destroy,    // <! When hidden should destory itself.
		SetActive,  // <! When hidden should set itself inactive.
		Pool        // <! When hidden should set itself inactive and return itself to the pool.
	}

	public SpriteRenderer TargetSprite;
	public AnimationClip LoopClip;
	public AnimationClip OutClip;

	private ShowType showType;
	/// <summary>
	/// Set once hiding starts, so repeated Show(false) calls don't restart the out clip; Update
	/// finishes the hide when the clip stops.
	/// </summary>
	private bool hiding;
    private Transform target;
    private Vector3 offset;
    private TargetedOverlayFactory poolFactory;

	public void Target(Transform target, Vector3 offset)
	{
        this.target = target;
		this.offset = offset;
		transform.position = target.position + offset;
	}

    public void SetShowType(ShowType showType)
    {
        this.showType = showType;
    }

	/// <summary>
	/// Called by the factory when a pooled instance is reused, so a previous hide or target doesn't
	/// carry over.
	/// </summary>
	public void ResetState()
	{
		hiding = false;
		target = null;
		offset = Vector3.zero;
	}
	
	void Update()
	{
        // Once the clip has stopped, a finished out clip completes the hide; otherwise the loop
        // clip restarts, which is what keeps it looping.
        if (GetComponent<Animation>() && !GetComponent<Animation>().isPlaying)
        {
            if (hiding)
            {
                DestroyMe();
                return;
            }
            else if (LoopClip)
            {
                GetComponent<Animation>().Play(LoopClip.name);
            }
        }
		if (target)
		{
			transform.position = target.position + offset;
		}
		else
		{
			// A lost or destroyed target also ends the overlay through the current ShowType.
			DestroyMe();
		}
	}
	
	public void Show(bool show)
	{
		if (show)
		{
			// Showing only reactivates SetActive-mode overlays; Destroy and Pool modes do nothing
			// here.
			if (showType == ShowType.SetActive)
			{
				gameObject.SetActive(true);
			}
		}
		else if (!hiding)
		{
			hiding = true;
			if (OutClip && GetComponent<Animation>())
			{
				GetComponent<Animation>().Play(OutClip.name);
			}
			else
			{
				// Without an out clip or an Animation component, the hide happens at once.
				DestroyMe();
			}
		}
	}

    public void SetFactory(TargetedOverlayFactory factory)
    {
        poolFactory = factory;
    }

	private void DestroyMe()
	{
		switch(showType)
		{
			case ShowType.Destroy:
				Destroy(gameObject);
				break;
			
			case ShowType.SetActive:
				// Clearing hiding lets the deactivated overlay be shown and hidden again later.
				hiding = false;
				gameObject.SetActive(false);
				break;

            case ShowType.Pool:
                if (poolFactory != null)
                {
                    poolFactory.Return(gameObject);
                }
                else
                {
                    Logger.InfoCh("tileworld", "Trying to destroy a pooled TargetedOverlay without a pool set.");
                    Destroy(gameObject);
                }
                break;
		}
        
	}

    private static UnityAsset GetUnityAsset(int tileSize, bool isTroop, EOverlayMode overlayMode)
    {
        UnityAsset[] configAssets = null;
        UnityAsset[] bakedAssets = null;

        switch(overlayMode)
        {
            case EOverlayMode.Targeted:
				configAssets = isTroop ? Config.Shared.battleConfig.troopTargetedOverlays : Config.SharedBaked.battleConfig.targetedOverlays;
                bakedAssets = isTroop ? Config.SharedBaked.battleConfig.troopTargetedOverlays : Config.SharedBaked.battleConfig.targetedOverlays;
                break;

            case EOverlayMode.Targetable:
                configAssets = isTroop ? Config.Shared.battleConfig.troopTargetableOverlays : Config.SharedBaked.battleConfig.targetableOverlays;
                bakedAssets = isTroop ? Config.SharedBaked.battleConfig.troopTargetableOverlays : Config.SharedBaked.battleConfig.targetableOverlays;
                break;
        }

		if (configAssets != null && bakedAssets != null)
		{
            // The arrays are indexed by tileSize - 1, so tileSize 1 reads element 0 and tileSize 3
            // reads element 2.
            return AppUtils.GetFromMainOrFallback(configAssets, bakedAssets, tileSize - 1);
		}
        
        return null;
    }

    private static TargetedOverlay Create(TargetedOverlayFactory factory, Transform target, Vector3 offset, int tileSize, bool isTroop, EOverlayMode overlayMode)
    {
        var uiAsset = GetUnityAsset(tileSize, isTroop, overlayMode);
        TargetedOverlay targetedOverlay = null;
        
        if (uiAsset != null)
        {       
            // Without a factory the instance is not pooled and keeps the default Destroy mode.
            if (factory == null)
            {
                targetedOverlay = TargetedOverlayFactory.CreateNoFactory(uiAsset);
            }
            else
            {
                targetedOverlay = factory.Get(uiAsset);
            }
            
            if (targetedOverlay != null)
            {
                targetedOverlay.Target(target, offset);
            }
        }
        return targetedOverlay;
    }

    public static TargetedOverlay CreateForTargeted(TargetedOverlayFactory factory, Transform target, Vector3 offset, int tileSize, bool isTroop)
    {
        return Create(factory, target, offset, tileSize, isTroop, EOverlayMode.Targeted);
    }

    public static TargetedOverlay CreateForTargetable(TargetedOverlayFactory factory, Transform target, Vector3 offset, int tileSize, bool isTroop)
    {
        return Create(factory, target, offset, tileSize, isTroop, EOverlayMode.Targetable);
    }

    public static void PreCreatePoolTargeted(TargetedOverlayFactory factory, int tileSize, bool isTroop)
    {
        // Creates the pool for this size ahead of first use. A null asset is logged by the
        // factory, and no pool is made.
        factory.GetOrCreatePool(GetUnityAsset(tileSize, isTroop, EOverlayMode.Targeted));
    }

    public static void PreCreatePoolTargetable(TargetedOverlayFactory factory, int tileSize, bool isTroop)
    {
        factory.GetOrCreatePool(GetUnityAsset(tileSize, isTroop, EOverlayMode.Targetable));
    }
}
