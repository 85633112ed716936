/*
 * Tracks how many charges a building holds, when it was charged and when that charge expires, and
 * maps the count onto the building template's charge list. SetCharges is the only place the count
 * changes. It rebuilds the active charge behaviour (only adjacent-effect charges create one),
 * drops charges that have already expired, logs and raises Changed. Tick forwards to that
 * behaviour and, on the user's homeworld, expires timed charges against server time. The remaining
 * members derive remaining time, progress, button text and costs scaled by mithril upgrade
 * modifiers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using com.torvinex.wolf.config;
using UnityEngine;
using Wolf;

/// <summary>
/// Stores the state of building charges
/// </summary>
public class EntityBuildingCharges : EntityComponent
{
	private bool checkChargeEveryTick;
	private EntityBuildingCharge currentCharge;

	public event Action Changed;
	
	public int Charges { get; private set; }

	public DateTime ChargedTime { get; private set; }

	public DateTime ChargeExpireTime { get; private set; }

	public override void SetParent(TileEntity parent)
	{
		base.SetParent(parent);
		// Only the user's homeworld checks expiry each tick against live server time; other worlds
		// compare against the snapshot timestamp when one exists.
		checkChargeEveryTick = World.Setup.IsUserHomeworld;
	}

	public override void OnRemoved()
	{
		base.OnRemoved();
		if (currentCharge != null)
		{
			currentCharge.OnRemoved();
		}
	}

	public override void Tick(float deltaTime)
	{
		base.Tick(deltaTime);

		if (currentCharge != null)
		{
			currentCharge.Tick(deltaTime);
		}

		// Only timed charges, with durationSeconds above zero, can expire here; a zero duration
		// stays until SetCharges changes it.
		if (checkChargeEveryTick && GetCurrentCharge() != null && GetCurrentCharge().durationSeconds > 0)
		{
			DateTime serverTime = GetServerTimeForCompare();
			if (Charges > 0)
			{
				// Expiry at or before the current server time clears the charge through
				// SetCharges, which tears down the behaviour and raises Changed.
				if (ChargeExpireTime.CompareTo(serverTime) <= 0)
				{
					SetCharges(0, serverTime);
				}
			}
		}
	}

	public override void PopulateFromLayoutTO(LayoutEntity to)
	{
		base.PopulateFromLayoutTO(to);
		BuildingState state = to.building;
		if (state != null)
		{
			// Loading goes through SetCharges, so a charge that is already past its expiry is
			// dropped on load.
			SetCharges(state.charges, DateUtils.UnixTimeStampToDateTime(state.chargedTime));
		}
		else
		{
			Logger.Warn("No building object!");
		}
	}

	public override void PopulateToLayoutTO(LayoutEntity to)
	{
		base.PopulateToLayoutTO(to);
		BuildingState state = to.building;
		if (state == null)
		{
			// Creates the state when the layout has none, so the charge fields always have
			// somewhere to be written.
			state = to.building = new BuildingState(Config.GameHandle.Root);
		}

		state.charges = Charges;
		state.chargedTime = DateUtils.DateTimeToUnixMSTimestamp(ChargedTime);
	}

	public TimeSpan GetChargeTimeRemaining()
	{
		if (Charges > 0)
		{
			// Can be negative when expiry has passed but Tick has not yet cleared the charge.
			return ChargeExpireTime.Subtract(BasicServerTime.Instance.GetCurrentTime());
		}
		return TimeSpan.Zero;
	}

	public float GetTimeRemianingPercentage()
	{
		BuildingCharge charge = GetCurrentCharge();
		if (charge != null)
		{
			// This is the fraction used, not the fraction left: a 3600-second charge with 900
			// seconds left gives 1 - 900/3600 = 0.75. A duration of zero or less gives 0.
			float currentTimeRemaining = (float)((this.ChargeExpireTime - BasicServerTime.Instance.GetCurrentTime()).TotalSeconds);
			float totalTime = charge.durationSeconds;
			return totalTime > 0 ? 1 - currentTimeRemaining / totalTime : 0;
		}
		return 0;
	}

	public BuildingCharge GetCurrentCharge()
	{
		BuildingTemplate template = entity.TemplateAsBuilding;
		if (Charges > 0)
		{
			int length = template.charges.Length;
			if (length > 0)
			{
				// Charges is 1-based, and a count above the template length is clamped to the last
				// entry, so 5 charges on a 3-entry template use charges[2].
				return template.charges[Mathf.Min(Charges, length) - 1];
			}
		}
		return null;
	}

	public BuildingCharge GetNextChargable()
	{
		BuildingTemplate template = entity.TemplateAsBuilding;
		BuildingCharge nextCharge = null;
		// While levels remain, the next one is charges[Charges]; at or beyond the top, the current
		// level is offered again only once part of its duration has elapsed.
		if (Charges < template.charges.Length)
		{
			nextCharge = template.charges[Charges];
		}
		else if (Charges > 0)
		{
			if (GetChargeTimeRemaining().TotalSeconds < GetCurrentCharge().durationSeconds)
			{
				nextCharge = template.charges[Charges - 1];
			}
		}
		return nextCharge;
	}

	public int? GetCurrentChargeLevel()
	{
		BuildingCharge charge = GetCurrentCharge();
		if (charge != null)
		{
			return Charges;
		}
		return null;
	}

	private DateTime GetServerTimeForCompare()
	{
		if (checkChargeEveryTick || !World.Setup.SnapshotTimestamp.HasValue)
		{
			return World.ServerTimeAtTick;
		}
		//use the snapshot time
		return World.Setup.SnapshotTimestamp.Value;
	}

	/// <summary>
	/// Change the current level of charge.
	/// </summary>
	/// <param name="charges">Charges.</param>
	/// <param name="startTime">Start time.</param>
	public void SetCharges(int charges, DateTime startTime)
	{
		// Any existing behaviour is torn down before anything else, so each call leaves at most
		// one active.
		if (currentCharge != null)
		{
			currentCharge.OnRemoved();
			currentCharge = null;
		}

		// Setting zero when already at zero returns before logging, so no Changed event fires.
		if (charges == 0 && Charges == 0)
		{
			return;
		}

		Charges = charges;

		BuildingCharge currentChargeTemplate = GetCurrentCharge();

		if (currentChargeTemplate != null)
		{
			ChargedTime = startTime;
			ChargeExpireTime = startTime.AddSeconds(currentChargeTemplate.durationSeconds);

			TileWorld world = World;
			DateTime serverTime = GetServerTimeForCompare();

			// A timed charge whose expiry lies before the compare time is zeroed and logged as
			// expired, and the method returns without raising Changed.
			if (currentChargeTemplate.durationSeconds > 0 && ChargeExpireTime < serverTime)
			{
				Charges = 0;
				world.WorldSession.RecordLog("BC {0}=EXP", this.entity.Id.ToString());
				return;
			}
			else
			{
				// Only adjacent-effect charges get a runtime behaviour; other charge types keep
				// just the count and times.
				if (currentChargeTemplate is BuildingChargeAdjacentEffect)
				{
					currentCharge = new BuildingAdjacentEffectCharge((currentChargeTemplate as BuildingChargeAdjacentEffect));
				}

				if (currentCharge != null)
				{
					currentCharge.SetParent(entity);
				}
			}
		}
		else
		{
			// A positive count on a template with no charges falls back to zero.
			Charges = 0;
		}

		World.WorldSession.RecordLog("BC {0}={1}", this.entity.Id.ToString(), Charges);
		AnnounceChanged();
	}

	private void AnnounceChanged()
	{
		if (Changed != null)
		{
			Changed();
		}
	}

	public string GetChargeButtonText()
	{
		// Null means no button text: either the template has no charges, or the building is at the
		// top level with nothing to refresh.
		if ((Charges == 0) && TemplateAsBuilding.charges.Length > 0)
		{
			return Lang.Tran("building-charge", "Charge");
		}
		else if (Charges > 0 && Charges < TemplateAsBuilding.charges.Length)
		{
			return Lang.Tran("building-charge2", "Over Charge");
		}
		else if (Charges > 0 && TemplateAsBuilding.charges.Length == Charges)
		{
			if (GetNextChargable() != null)
			{
				return Lang.Tran("building-refreshcharge", "Refresh Charge");
			}
		}

		return null;
	}

	private string GetCostString()
	{
		BuildingCharge charge = GetNextChargable();
		Resource cost = GetFirstCost(charge);
		return cost != null ? cost.GetString() : String.Empty;
	}

	public Resource GetCost(BuildingCharge charge, int costIndex)
	{
		//sample cost if required
		Resource cost = charge != null && costIndex < charge.costs.Length && ConfigUtils.HasCost(charge.costs[costIndex]) ? charge.costs[costIndex] : null;

		//if cost, check for modifier
		if (cost != null)
		{
			MithrilUpgradeDataLevel mithrilLevelData = entity.GetMithrilUpgradeLevelData();
			if (mithrilLevelData != null && mithrilLevelData.chargeModifiers != null)
			{
				BuildingTemplate template = entity.TemplateAsBuilding;
				// A modifier's affectsLevel is 1-based and is compared with this charge's 0-based
				// position in the template. The first match with a multiplier other than 1 wins.
				// For example, affectsLevel 2 with multiplier 0.5 turns a cost of 75 on charges[1]
				// into FloorToInt(37.5) = 37.
				int index = Array.IndexOf(template.charges, charge);
				foreach (ChargeModifierTemplate chargeModifier in mithrilLevelData.chargeModifiers)
				{
					if (chargeModifier.affectsLevel - 1 == index && chargeModifier.costMultiplier != 1)
					{
						return new Resource(cost.Root)
						{
							amount = Mathf.FloorToInt(cost.amount * chargeModifier.costMultiplier),
							type = cost.type,
						};
					}
				}
			}
		}

		return cost;
	}

	public Resource GetFirstCost(BuildingCharge charge)
	{
		return GetCost(charge, 0);
	}

	public IEnumerable<Resource> GetFinalCost(BuildingCharge charge)
	{
		// Yields one entry per cost slot in order, with null where GetCost finds no cost; charge
		// must not be null here.
		int costIdx = 0, costN = charge.costs.Length;
		while (costIdx < costN)
		{
			yield return GetCost(charge, costIdx);
			costIdx++;
		}
	}

	#region EntityComponent implementation
	public override void PopulateViewComponents(GameObject go)
	{
		base.PopulateViewComponents(go);

		if (World.Setup.IsUserHomeworld)
		{
			// The overlay is only created on the user's homeworld.
			ChargeBuildingOverlay.Create(Entity);
		}
	}
	#endregion
}
