/*
 * Shows how much mithril an upgradable building holds, as a label over the entity, only while the
 * world editor is in edit mode with edit-mode info turned on. CreateIfNeeded loads the prefab and
 * calls Init, which starts tracking the entity and hooks both editor events to SetOverlayActive.
 * OnDestroy removes those hooks through the tracked entity.
 */
using UnityEngine;

using com.torvinex.wolf.config;

/// <summary>
/// MithrilInstalledOverlay is an edit overlay that displays the amount of mithril in some building.
/// It attaches to a UILabel component that it fills with the mithril amount.
/// </summary>
public class MithrilInstalledOverlay : WorldTrackingUI
{
    //_____________________________________
    //PRIVATE VARS
	[SerializeField]
    private UILabel amountLabel;
	[SerializeField]
	private GameObject overlay;
	private EntityMithrilUpgradeData mithrilData;

    //_____________________________________
    //PRIVATE FUNCTIONS
    private void Init(EntityMithrilUpgradeData mithrilComponent)
	{
		mithrilData = mithrilComponent;
		TileEntity entity = mithrilComponent.Entity;
		Track (entity);
		WorldEditor editor = entity.World.Editor;
		editor.EditModeChanged += SetOverlayActive;			//Callback to edit mode
		editor.ShowEditModeInfoChanged += SetOverlayActive;	//Callback to settings overlay
		SetOverlayActive (true);
	}

	/// <summary>
	/// The bool passed by the events is ignored, because visibility is recomputed from the editor's
	/// current flags. The overlay object stays hidden whenever the amount is zero, which includes
	/// every case outside edit mode.
	/// </summary>
	private void SetOverlayActive(bool visible)
	{
		int activeMithril = 0;
		WorldEditor editor = mithrilData.Entity.World.Editor;
		if (editor.EditMode)
		{
			if (editor.ShowEditModeInfo)
			{
				activeMithril = ConfigUtils.CalcMithrilUsed (mithrilData.Data, mithrilData.Level);
			}
		}
		amountLabel.text = StringUtils.AddCommasToNumber(activeMithril);
		GameObjectUtils.SetActiveIfExists (overlay, activeMithril > 0);

	}

	private void OnDestroy()
	{
		if (TrackingEntity != null)
		{
			WorldEditor editor = TrackingEntity.World.Editor;
			editor.EditModeChanged -= SetOverlayActive;
			editor.ShowEditModeInfoChanged -= SetOverlayActive;
		}
	}
	

	public static MithrilInstalledOverlay CreateIfNeeded(EntityMithrilUpgradeData mithrilComponent)
	{
		TileEntity entity = mithrilComponent.Entity;
		WorldEditor editor = entity.World.Editor;
		// Worlds without an editor get no overlay, and null is returned just as in the
		// missing-asset and failed-load cases.
		if (editor == null)
		{
			return null;
		}

		UnityAsset asset = Config.UIConfig.mithrilInstalledOverlay;
		if (asset != null)
		{
			Object prefab = ResourceLoader.Instance.Load(asset);
			if (prefab != null)
			{
                var overlayUi = WorldView.Current.AddOverlayUiPrefab<MithrilInstalledOverlay>(prefab);
                if (overlayUi != null)
                {
                    overlayUi.Init(mithrilComponent);
                }
                return overlayUi;
			}
		}

		return null;
	}
}
