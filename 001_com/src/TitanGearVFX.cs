using com.torvinex.wolf.config;
using CommBase=comms;	// need this or things don't compile

using UnityEngine;

public class TitanGearVFX : MonoBehaviour, Symbolic
{
	/// The parent object to spawn the gear VFX onto
	public GameObject VFXParent = null;
	
	/// If specified, we will ensure the VFX is always on top of this object when enabled.
	public UIWidget VFXOnTopOf = null;
	
	/// Track the VFX we've spawned, so we can remove them
	private GameObject spawnedVFX = null;
	
	/// <summary>
	/// Spawning can happen while the object is disabled, so the render target is applied again each
	/// time it becomes active.
	/// </summary>
	void OnEnable()
	{
		EnsureVFXOnTop();
	}
	
	/// Assign the gear template to UI.
	public void Populate( TitanGearTemplate gearTemplate )
	{
		// Remove last spawned VFX
		Remove();
		
		if( gearTemplate != null && VFXParent != null )
		{
			// Spawn and track the new VFX			
			if( gearTemplate.uiVFX != null )
			{
				// Populate always clears the previous VFX first, so at most one spawned VFX is
				// tracked at a time.
				spawnedVFX = SpawnVFX( VFXParent, gearTemplate.uiVFX );
				EnsureVFXOnTop();
			}
		}
	}
	
	/// <summary>
	/// Returns null when the parent or asset is missing or the asset fails to load; callers must
	/// handle a null result.
	/// </summary>
	private GameObject SpawnVFX( GameObject parent, UnityAsset vfxAsset )
	{
		if( parent == null || vfxAsset == null ) return null;
		var asset = ResourceLoader.Instance.Load( vfxAsset, false );
		if ( asset != null )
		{
			GameObject obj = GameObject.Instantiate( asset, Vector3.zero, Quaternion.identity ) as GameObject;
			// After parenting, the local transform is reset so the effect sits at the parent's
			// origin with unit scale, whatever the world placement was.
			obj.transform.parent = parent.transform;
			obj.transform.localPosition = Vector3.zero;
			obj.transform.localRotation = Quaternion.identity;
			obj.transform.localScale = Vector3.one;
			return obj;
		}
		return null;
	}
	
	/// Remove the current VFX
	public void Remove()
	{
		if( spawnedVFX != null )
		{
			GameObject.Destroy( spawnedVFX );
			spawnedVFX = null;
		}
	}
	
	/// <summary>
	/// Points every RenderQueueModifier under the spawned VFX at the target widget; does nothing
	/// unless a VFX, parent and target are all set.
	/// </summary>
	private void EnsureVFXOnTop()
	{
		if( spawnedVFX != null && VFXParent != null && VFXOnTopOf != null )
		{
			var renderMods = spawnedVFX.GetComponentsInChildren<RenderQueueModifier>();
			foreach( RenderQueueModifier renderMod in renderMods )
			{
				renderMod.m_target = VFXOnTopOf;
			}
		}	
	}
}
