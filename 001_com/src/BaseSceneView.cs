using System.Collections;
using UnityEngine;

public abstract class BaseSceneView : MonoBehaviour
{
	public IsoCamera Camera;
	public BaseHudUi HudUi;
	
	protected UIPanel _overlayUi;

	public event System.Action<bool> OnVisibilityChange;

	/// <summary>
	/// The overlay is created lazily on first access and reused afterwards.
	/// </summary>
	public UIPanel OverlayUi
	{
		get
		{
			// Instantiate the screen object into the UI root of InGameUi
			if( !_overlayUi )
			{
				GameObject overlayObject		= RootUI.Instance.AddEmptyGameObject();
				overlayObject.name				= GetType().Name + "Overlay";
				_overlayUi						= overlayObject.AddComponent<UIPanel>();
				
				// Set the depth lower than hud, so watches show up over dialogs
				_overlayUi.depth				= -20;
				
				overlayObject.AddComponent<HideOnDialog>();
			}
			
			return _overlayUi;
		}
	}
	
	/// <summary>
	/// Add a child <see cref="GameObject" /> to the <see cref="OverlayUi" />.
	/// </summary>
	/// 
	/// <param name="prefab">
	/// A <see cref="UnityEngine.Object" /> whose <see cref="GameObject" /> will be added as a child.
	/// </param>
	/// 
	/// <returns>
	/// Reference to the resulting <see cref="GameObject" />.
	/// </returns>
	public virtual GameObject AddOverlayUiPrefab (UnityEngine.Object prefab)
	{
		// Passing a component means its whole GameObject is added.
		if (prefab is Component)
		{
			prefab = ((Component)prefab).gameObject;
		}
		
		return NGUITools.AddChild(OverlayUi.gameObject, (GameObject)prefab);
	}
	
	/// <summary>
	/// Add a child <see cref="GameObject" /> to the <see cref="OverlayUi" />.
	/// </summary>
	/// 
	/// <param name="prefab">
	/// A <see cref="UnityEngine.Object" /> whose <see cref="GameObject" /> will be added as a child.
	/// </param>
	/// 
	/// <typeparam name="T">
	/// The desired return component.
	/// </typeparam>
	/// 
	/// <returns>
	/// The resulting <see cref="Component" />.
	/// </returns>
	public virtual T AddOverlayUiPrefab<T> (UnityEngine.Object prefab) where T : Component
	{
		GameObject o = AddOverlayUiPrefab(prefab);
		return o ? o.GetComponent<T>() : null;
	}

	public bool Visible
	{
		// The this check returns false for a destroyed view instead of throwing.
		get { return this && gameObject.activeInHierarchy; }
	}

	public virtual IEnumerator OnViewArrival (SceneFlightPlan flightPlan)	{ yield break; }

	public virtual IEnumerator OnViewDeparture (SceneFlightPlan flightPlan) { yield break; }

	protected virtual void OnEnable ()
	{
		// The overlay may not have been created yet, so it is toggled only if it exists.
		_overlayUi.SetActiveIfExists(true);
		HudUi.SetActiveIfExists(true);

		if (OnVisibilityChange != null)
		{
			OnVisibilityChange(true);
		}
	}
	
	protected virtual void OnDisable ()
	{
		_overlayUi.SetActiveIfExists(false);
		HudUi.SetActiveIfExists(false);

		if (OnVisibilityChange != null)
		{
			OnVisibilityChange(false);
		}
	}
	
	protected virtual void OnDestroy ()
	{
		if( _overlayUi )
		{
			// The overlay and HUD live outside this hierarchy, so they must be destroyed
			// explicitly.
			Destroy( _overlayUi.gameObject );
		}
		
		if (HudUi)
		{
			Destroy( HudUi.gameObject );
		}
	}
}
