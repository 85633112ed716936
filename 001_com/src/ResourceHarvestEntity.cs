/*
 * Tracks when a production building was last harvested and computes how much has accrued since.
 * The amount is elapsed seconds times the base rate, plus a perk bonus when the feature flag is
 * on, capped at the building's cap. Pressing the canvas view enqueues a harvest command when
 * harvesting is allowed. Harvest records the new time and raises OnHarvest, and the time is
 * round-tripped through the layout as a Unix timestamp. Taverns, meaning platinum producers
 * without a rate, follow a separate overlay rule.
 */
using System;
using com.torvinex.wolf.config;
using Facebook.Unity;
using UnityEngine;
using Wolf;

public class ResourceHarvestEntity : EntityComponent, EntityInteractable
{
    public event Action<ResourceHarvestEntity, int> OnHarvest; //time, amount

    /// <summary>
    /// Set by Harvest and by layout loading. All accrual is measured from it.
    /// </summary>
    public DateTime lastHarvestTime;

    /// <summary>
    /// Taverns show the overlay when they are idle and not under work, and either the user is not
    /// logged into Facebook or collecting is available. Other producers show it once enough has
    /// accrued.
    /// </summary>
    public bool ShouldShowOverlay()
    {
        if (IsTavern())
        {
            return !Busy && 
                   !Entity.Building.WorkInProgress &&
                   (!FB.IsLoggedIn || TavernCollectDialog.IsCollectAvailable());
        }
        
        return HasProducedEnoughForHarvesting();
    }

    public bool CanHarvest()
    {
        // The cap check is on the player's stored resource, not the building's own cap.
        return HasProducedEnoughForHarvesting() && !ResourceCapReached();
    }

    public bool HasProducedEnoughForHarvesting()
    {
        if (Busy)
        {
            return false;
        }
        // Both tests must pass. At 0.02 per second, 100 s passes (100 > 70 and 2 > 1), while 40 s
        // fails whatever the rate.
        double sinceLastHarvest = (BasicServerTime.Instance.GetCurrentTime() - lastHarvestTime).TotalSeconds;
        return sinceLastHarvest > 70d && 
            sinceLastHarvest * ResourcePerSecond > 1;
    }

    public ResourceType ResourceType
    {
        get
        {
            return TemplateAsBuilding.productionResource;
        }
    }

    public int ResourceCap
    {
        get
        {
            return TemplateAsBuilding.productionResourceCap;
        }
    }

    public float ResourcePerSecond
    {
        get
        {
            return TemplateAsBuilding.productionResourcePerSec;
        }
    }

    /// <summary>
    /// Applies the perk multiplier only when the flag is on and the owner has a perk collection.
    /// </summary>
    public float ResourcePerSecondWithPerk
    {
        get
        {
            float modifiedResourcePerSecond = TemplateAsBuilding.productionResourcePerSec; 
            if (FeatureFlags.CheckFlag("goldHarvestBonusPerk", false))
            {
                PerksCollection perks = Owner.PlayerInfo.Perks;
                if (perks != null)
                {
                    modifiedResourcePerSecond = perks.GetMultipliedValue(PerkModifierType.HarvestGoldBonus, modifiedResourcePerSecond);
                }
            }
            return modifiedResourcePerSecond;
        }
    }

    public int GetResourceAmountForTime(DateTime time)
    {
        TimeSpan timeSinceHarvest = time - lastHarvestTime;
        int perkAmount = 0;
        // The base rate is floored first, and the perk percentage is then floored on top. For
        // example, 130 s at 0.5/s gives 65; a 0.1 modifier adds floor(6.5) = 6, for 71; a cap of
        // 50 returns 50.
        int resourceAmount = Mathf.FloorToInt((float)timeSinceHarvest.TotalSeconds * ResourcePerSecond);
        if (FeatureFlags.CheckFlag("goldHarvestBonusPerk", false))
        {
            float percentageMultiplier = Session.Instance.Profile.Perks.GetModifierValue(PerkModifierType.HarvestGoldBonus, 0.0f);
            perkAmount = Mathf.FloorToInt((float)resourceAmount * percentageMultiplier);

            resourceAmount += perkAmount;
        }

        Logger.InfoCh("tileworld", "Gathering Resources", timeSinceHarvest.TotalSeconds, "seconds -> " + resourceAmount, " bonus = ", perkAmount);

        return Mathf.Min(resourceAmount, ResourceCap);
    }

    public bool PressedOnCanvasView()
    {
        //Press on the canvas view will try to gather the resource

        if (CanHarvest())
        {
            // Returns true only when a harvest command was queued.
            comms.HarvestResourceCommand.CreateAndEnqueue(this);
            return true;
        }
        return false;
    }

    public void Harvest(DateTime time, int amount)
    {
        lastHarvestTime = time;
        if (OnHarvest != null)
        {
            OnHarvest(this, amount);
        }
    }

    #region TileEntityComponents events
    public override void PopulateFromLayoutTO(LayoutEntity to)
    {
        BuildingState state = to.building;
        if (state != null)
        {
            // Without building state, lastHarvestTime keeps its previous value.
            lastHarvestTime = DateUtils.UnixTimeStampToDateTime(state.lastHarvestTime);
        }
    }

    public override void PopulateToLayoutTO(LayoutEntity to)
    {
        BuildingState state = to.building;
        if (state == null)
        {
            // Creates the building state when it is missing, so the harvest time is always
            // written.
            state = to.building = new com.torvinex.wolf.config.BuildingState(Config.GameHandle.Root);
        }
        state.lastHarvestTime = DateUtils.DateTimeToUnixMSTimestamp(lastHarvestTime);
    }
    #endregion
    
    #region unity events

    public override void PopulateViewComponents(GameObject go)
    {
        base.PopulateViewComponents (go);
        
        HarvestBuildingOverlay.Create(Entity);
    }

    #endregion
    
    public bool ResourceCapReached()
    {
        PlayerProfile profile = Owner.PlayerInfo.Profile;
        if (profile == null)
        {
            return false;
        }
		
        StoredResources resources = profile.Resources;

        int cap = resources.GetCap(ResourceType);
        int value = resources.Get(ResourceType);

        // Storage counts as full only when the stored amount exactly equals the cap.
        return cap == value;
    }

    bool IsTavern ()
    {
        BuildingTemplate template = TemplateAsBuilding;
        // A tavern is a platinum producer whose rate is zero or below.
        return (template.productionResource == ResourceType.Platinum && 
                template.productionResourcePerSec <= 0.0f);
    }
}
