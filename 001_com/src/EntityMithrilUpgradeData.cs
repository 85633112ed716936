/*
 * Holds a building's mithril upgrade data and level, and loads and saves them through the layout
 * building record. When the mithril feature flag is set, each data change or charge change
 * rebuilds the effects. The old defence effects and active charge are removed, then the level's
 * defence effects are cast on the entity. If the charges component is at a tier that a charge
 * modifier targets, an adjacent-effect charge is also created, and this component ticks and
 * removes it. DataChanged fires after each rebuild.
 */
using System;
using com.torvinex.wolf.config;
using System.Collections.Generic;
using UnityEngine;

public class EntityMithrilUpgradeData : EntityComponent
{
	public Action DataChanged;
	private EntityBuildingCharge activeCharge;
	private List<EntityEffect> activeEffectList = new List<EntityEffect>();
		
	public MithrilUpgradeData Data { get; private set;}
	public int Level { get; private set;}
		
	public EntityMithrilUpgradeData ()
	{
	}
	override public void PopulateFromLayoutTO(LayoutEntity to)
	{
		base.PopulateFromLayoutTO (to);
		// A missing building record leaves the current data unchanged.
		if (to.building != null)
		{
			SetMithrilUpgradeData (to.building.mithrilUpgradeDataId, to.building.mithrilUpgradeLevel);
		}
	}
		
	override public void PopulateToLayoutTO (LayoutEntity to)
	{
		base.PopulateToLayoutTO (to);
			
		// Values are written only when data is set.
		if (Data != null)
		{
			to.building.mithrilUpgradeDataId_id = Data.id;
			to.building.mithrilUpgradeLevel = Level;
		}
	}
		
	override public void OnRemoved ()
	{
		base.OnRemoved ();
		if (activeCharge != null)
		{
			activeCharge.OnRemoved ();
		}
	}
		
	override public void Tick (float deltaTime)
	{
		base.Tick (deltaTime);
		if (activeCharge != null)
		{
			activeCharge.Tick (deltaTime);
		}
	}
		
	public void ClearMithrilUpgradeData ()
	{
		SetMithrilUpgradeData (null, 0);
	}
		
	public void SetMithrilUpgradeData (MithrilUpgradeData upgradeData, int level)
	{
		Data = upgradeData;
		Level = level;
			
		// Data and level are stored even when the feature is off; only the effects are skipped.
		if (!this.World.Setup.GetFeatureFlag ("mithril"))
			return;
			
		EntityBuildingCharges charges = this.Entity.FindComponent<EntityBuildingCharges> ();
		if (charges != null)
		{
			// Unsubscribing first keeps repeated calls from stacking the handler.
			charges.Changed -= BuildingChargeChanged;
			charges.Changed += BuildingChargeChanged;
		}
			
		UpdateMithrilUpgradeData ();
	}
		
	private void UpdateMithrilUpgradeData ()
	{
		if (!this.World.Setup.GetFeatureFlag ("mithril"))
			return;
			
		// Previous effects and charge are torn down first, so clearing the data also removes them.
		foreach (EntityEffect effect in activeEffectList)
		{
			Entity.Effects.RemoveEffect (effect);
		}
		activeEffectList.Clear ();
			
		if (activeCharge != null)
		{
			activeCharge.OnRemoved ();
			activeCharge = null;
		}
			
		if (Data != null)
		{
			MithrilUpgradeDataLevel levelData = entity.GetMithrilUpgradeLevelData ();
			if (levelData != null)
			{
				EntityBuildingCharges charges = this.Entity.FindComponent<EntityBuildingCharges> ();
				if (charges != null)
				{
					int? currentLevel = charges.GetCurrentChargeLevel ();
					if (currentLevel != null) //Null means that not enough time has elapsed to have filled a tier.
					{
						foreach (ChargeModifierTemplate modifier in levelData.chargeModifiers)
						{
							// Only the first modifier that matches the current tier and has an
							// effect is used; the break stops the search there.
							if (modifier.affectsLevel == currentLevel.Value && modifier.chargeEffect != null)
							{
								BuildingCharge type = modifier.chargeEffect;
								
								// Take care of the charge...
								if (type is BuildingChargeAdjacentEffect)
								{
									activeCharge = new BuildingAdjacentEffectCharge ((BuildingChargeAdjacentEffect)type);
									activeCharge.SetParent (Entity);
								}
								else
								{
									Logger.InfoCh ("config", "Invalid type for 'chargeToApply' in mithril upgrade");
								}
								break;
							}
						}
					}
						
				}
				// Defence effects apply whatever the charge tier is, cast by the entity on itself.
				CastData castData = CastData.CreateSelfCast (Entity);
				foreach (EffectTemplate effect in levelData.defenceEffects)
				{
					List<EntityEffect> effects = World.EffectsCaster.AddAndReturnList (castData, effect);
					activeEffectList.AddRange (effects);
				}
			}
		}
		if (DataChanged != null)
		{
			DataChanged ();
		}
	}
	private void BuildingChargeChanged ()
	{
		UpdateMithrilUpgradeData ();
	}
		
	override public void PopulateViewComponents(GameObject go)
	{
		base.PopulateViewComponents (go);
		
		MithrilInstalledOverlay.CreateIfNeeded(this); //Show the gem.
		
		go.AddMissingComponent<MithrilUpgradeDataViewComponent>();
	}
}
