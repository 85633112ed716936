/*
 * Holds the resources stored in an entity and moves a share of them to another owner when looted.
 * It keeps a running total of what has been taken so the loot progress can be logged in coarse
 * steps.
 */
using UnityEngine;
using TorviNex;
using com.torvinex.wolf.config;

public class EntityResourceStorage : EntityComponent
{
	const int reportIndexes = 3;

	public readonly StoredResources Resources = new StoredResources();
	StoredResources stolen = new StoredResources();
	int lastReportedIndex = reportIndexes;

	public EntityResourceStorage()
	{ }

	/// <summary>
	/// Each call transfers only the first resource type with a positive amount. A log entry is
	/// written on a full transfer, or when the remaining share, rounded to 0..3, changes. For
	/// example, 1000 stored at percent 0.1 takes 100 and leaves 900 of 1000, which is index 3, so
	/// nothing is logged.
	/// </summary>
	public virtual void TransferResourcePercent(float percent, EntityOwner targetOwner)
	{
		foreach (var resType in Resources.ResourcesByType.Keys)
		{
			var startAmount = Resources.Get(resType);
			if (startAmount > 0)
			{
				var amount = Mathf.CeilToInt((startAmount * percent));
				Resources.Spend(resType, amount);
				stolen.Add(resType, amount);
				targetOwner.OnResourceGained(resType, amount);

				var leftInMine = Resources.Get(resType);
				var totalStolen = stolen.Get(resType);
				var total = leftInMine + totalStolen;
				var reportIndex = SAMath.RoundToInt(((float) leftInMine / total) * reportIndexes);
				if (percent >= 1.0f || reportIndex != lastReportedIndex)
				{
					World.WorldSession.RecordLog("G{0} {1}/{2}", entity.Id, totalStolen, total);
					lastReportedIndex = reportIndex;
				}

				break;
			}
		}

	}

	public override void PopulateViewComponents(GameObject go)
	{
		base.PopulateViewComponents(go);

		if (StorageViewComponent.NeedsStorageVisuals(Entity.TemplateAsBuilding) &&
			go.GetComponent<StorageViewComponent>() == null)
		{
			go.AddComponent<StorageViewComponent>();
		}
	}
}
