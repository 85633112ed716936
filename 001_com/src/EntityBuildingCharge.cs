using com.torvinex.wolf.config;
using UnityEngine;
using Wolf;

/// <summary>
/// Base behaviour of an active building charge
/// </summary>
public class EntityBuildingCharge : EntityComponent
{
	public EntityBuildingCharge(BuildingCharge chargeTemplate)
	{
		ChargeTemplate = chargeTemplate;
	}

	public BuildingCharge ChargeTemplate
	{
		get;
		private set;
	}
}
