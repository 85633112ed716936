/*
 * Colours one sprite of a beacon building by its mithril upgrade. OnInit takes sprite index 1 of
 * the sibling BuildingViewComponent as the water tint. It subscribes to that component's colour
 * changes and to the entity's mithril DataChanged event, then applies the colour; OnRelease
 * removes both handlers. The colour is the upgrade's highlight colour, or the configured default
 * beacon colour when there is no upgrade data.
 */
using UnityEngine;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

public class BeaconDefenceView : ViewComponent
{
    private SpriteRenderer waterTint;
    private EntityMithrilUpgradeData mithrilUpgrade;
    
    public override void OnInit()
    {
        base.OnInit();
        SetupSprites();

        BuildingViewComponent statueBuilding = GetComponent<BuildingViewComponent>();
        // UpdateTintColor reapplies the mithril colour whenever the building component reports a
        // colour change.
        statueBuilding.OnColorChange += UpdateTintColor;

        if (Entity != null)
        {
            mithrilUpgrade = Entity.Mithril;
            if (mithrilUpgrade != null)
            {
            	// The mithril object is cached so UpdateTintColor can read its data later.
            	mithrilUpgrade.DataChanged += HandleStatueChanged;
            }
        }
        
        Refresh();
    }

    public override void OnRelease()
    {
    	if (Entity != null 
    		&& Entity.Mithril != null)
    	{
    		Entity.Mithril.DataChanged -= HandleStatueChanged;
    	}
    	
    	BuildingViewComponent statueBuilding = GetComponent<BuildingViewComponent>();
		if (statueBuilding != null)
		{
        	statueBuilding.OnColorChange -= UpdateTintColor;
        }
    	
        base.OnRelease();
    }

    private void SetupSprites()
    {
        BuildingViewComponent statueBuilding = GetComponent<BuildingViewComponent>();
        // The water tint is the building component's sprite at index 1; SetupSprites must run
        // before any colour is set.
        waterTint = statueBuilding.GetSprite(1);
    }

    private void SetColour(MithrilUpgradeData upgradeData)
    {
        Color defaultColour = CmsConverter.ParseColor(Config.Shared.globals.beaconDefaultColour);
        // Both colours come from config strings parsed by CmsConverter; null upgrade data selects
        // the global default.
        Color finalColour = (upgradeData==null)? defaultColour:CmsConverter.ParseColor(upgradeData.hightlightColour);
        this.waterTint.color = finalColour;
    }

    private void UpdateTintColor()
    {
        if (waterTint == null) return;

        // Uses the mithril object cached in OnInit, while Refresh reads Entity.Mithril again.
        SetColour(mithrilUpgrade != null ? mithrilUpgrade.Data : null);
    }

    private void HandleStatueChanged()
    {
        Refresh();
    }
    
    private void Refresh()
    {
        MithrilUpgradeData upgradeData = null;
        if (Entity != null)
        {
            BuildingTemplate template = Entity.TemplateAsBuilding;
            // Upgrade data is only used when the entity has a building template; otherwise the
            // default colour applies.
            if (template != null && Entity.Mithril != null)
            {
                upgradeData = Entity.Mithril.Data;
            }
        }
        
        SetColour(upgradeData);
    }
}
