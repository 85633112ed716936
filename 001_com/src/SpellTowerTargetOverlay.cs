/*
 * Marks a titan defence building with its titan's icon and keeps the mark only while the
 * surrounding mode allows it. CreateIfRequired filters out junctions that have no titan or are
 * another building type. It then either re-initialises the overlay already held on the junction or
 * loads a new one. Init picks the icon and subscribes to the battle director's stage changes when
 * a battle director exists, otherwise to the editor's edit-mode events. OnDestroy removes both
 * kinds of handlers.
 */
using UnityEngine;
using com.torvinex.wolf.config;

/// <summary>
/// A world overlay that shows what spell tower is targeting.
/// </summary>
public class SpellTowerTargetOverlay : WorldTrackingUI
{

	public UIScalingSprite ScalingSprite;
    [SerializeField]
    private GameObject overlay;

	private void Init(EntityTitanJunction titanJunction)
	{
		var entity = titanJunction.Entity;
		Track(titanJunction.Entity);
		var titan = titanJunction.Titan;

	    // Campaign worlds use the titan's defensive ability image. Other setups try a daily
	    // campaign avatar first, then the titan's small icon, then its portrait.
	    WorldSetup setup = TileWorld.Primary.Setup;
        if (setup is CampaignWorldSetup)
	    {
	        ResourceLoader.Instance.LoadInto (ScalingSprite, titan.defensiveAbility.uiImage, true);
	    }
	    else
	    {
	        var dailyCampaignPortraits = GetDailyCampaignPortrait();
	        if (dailyCampaignPortraits != null)
	        {
	            ResourceLoader.Instance.LoadInto(ScalingSprite, dailyCampaignPortraits, true);
	        }
	        else if (titan.LoadSmallIconInto(ScalingSprite) == false)
	        {
	            ResourceLoader.Instance.LoadInto(ScalingSprite, titan.GetPortraitScalingSprite(), true);
	        }			
	    }

		var world = entity.World;
		if (world.BattleDirector != null)
		{
			// Removing before adding keeps a single handler when Init runs again on an overlay
			// reused through OverlayIcon. The direct call then applies the current stage
			// immediately.
			world.BattleDirector.StageChanged -= HandleBattleStageChanged;
			world.BattleDirector.StageChanged += HandleBattleStageChanged;
			HandleBattleStageChanged(world.BattleDirector.Stage);
		} 
		else if (world.Editor != null)
		{
			// Only reached when there is no battle director. The same remove-then-add pattern is
			// used, and UpdateForEditMode(false) sets the initial visibility.
			world.Editor.EditModeChanged -= UpdateForEditMode;
			world.Editor.ShowEditModeInfoChanged -= UpdateForEditMode;
			world.Editor.EditModeChanged += UpdateForEditMode;
			world.Editor.ShowEditModeInfoChanged += UpdateForEditMode;
			UpdateForEditMode(false);
		}
	}
	
	void HandleBattleStageChanged(BattleDirectorStage stg)
	{
		// Any stage other than Started removes the overlay, so it lives only during the active
		// battle.
		if (stg != BattleDirectorStage.Started)
		{
			Destroy(gameObject);
		}
	}

	private void OnDestroy()
	{		
		if (TrackingEntity != null)
		{
			var world = TrackingEntity.World;
			if (world.BattleDirector != null)
			{
				world.BattleDirector.StageChanged -= HandleBattleStageChanged;
			}
            if (world.Editor != null)
            {
                world.Editor.EditModeChanged -= UpdateForEditMode;
                world.Editor.ShowEditModeInfoChanged -= UpdateForEditMode;
            }

		}
	}
	
	
	public static SpellTowerTargetOverlay CreateIfRequired(EntityTitanJunction titanJunction)
	{
		if (titanJunction == null)
		{
			return null;
		}
		if (titanJunction.TemplateAsBuilding.type != BuildingType.TitanDefence)
		{
			return null;
		}
		if (titanJunction.Titan == null)
		{
			return null;
		}

	    var world = titanJunction.World;
		// No overlay is made outside a started battle; worlds without a battle director skip this
		// check.
		if (world.BattleDirector != null && world.BattleDirector.Stage != BattleDirectorStage.Started)
		{			
			return null;
		}

		if (titanJunction.OverlayIcon != null)
		{
			titanJunction.OverlayIcon.Init(titanJunction);
			return titanJunction.OverlayIcon;
		}

		var assetId = Config.UIConfig.spellTowerTargetOverlayUI;
		var prefab = ResourceLoader.Instance.Load(assetId);
		
		if (prefab)
		{
            var overlayUi = WorldView.Current.AddOverlayUiPrefab<SpellTowerTargetOverlay>(prefab);
            if (overlayUi != null)
            {
                overlayUi.Init(titanJunction);
            }
            return overlayUi;
		}

		return null;
	}

    private UnityAsset GetDailyCampaignPortrait()
    {
        var primaryWorldSetup = TileWorld.Primary.Setup;
        var attackerSetup = primaryWorldSetup as PVPWorldSetup;
        // A day index of zero or less counts as no daily campaign, while a replay names its
        // campaign by id instead.
        if (attackerSetup != null && attackerSetup.DailyCampaignDayIndex > 0)
        {
            var campaign = DailyCampaignUtils.GetDailyCampaignForDayIndex(attackerSetup.DailyCampaignDayIndex);
            if (campaign != null && campaign.avatarImage != null)
            {
                return campaign.avatarImage;
            }
        }
        var replaySetup = primaryWorldSetup as ReplayWorldSetup;
        if (replaySetup != null && replaySetup.resultTo != null && !string.IsNullOrEmpty(replaySetup.resultTo.dailyCampaignId))
        {
            var campaign = Config.Shared.GetDailyCampaignById(replaySetup.resultTo.dailyCampaignId);
            if (campaign != null && campaign.avatarImage != null)
            {
                return campaign.avatarImage;
            }
        }
        return null;
    }

    private void UpdateForEditMode(bool ignore)
    {
        // The overlay is shown only when both edit mode and edit-mode info are on; the event
        // argument is not used.
        var world = TrackingEntity.World;
        GameObjectUtils.SetActiveIfExists(overlay, world.Editor.EditMode && world.Editor.ShowEditModeInfo);
    }
}
