/*
 * Context panel for a relic tile that shows the description and flavour text of the relic held by
 * the owning player's alliance.
 */
using UnityEngine;
using com.torvinex.wolf.config;

public class CanvasContextRelic : CanvasContextBase
{
	public UILabel ItemDescLabel;
	public UILabel RelicEffectsLabel;
	
	public override void Populate(TileEntity entity)
	{
		base.Populate(entity);
		
		// Effects are cleared first, so an entity with no owner, no alliance or no relic id shows
		// empty effects. The description label is left untouched in those cases.
		PopulateUtil.Populate(this.RelicEffectsLabel, string.Empty);
		
		if (entity.Owner != null)
		{
			EntityOwner owner = entity.Owner;
			if (owner.PlayerInfo.Alliance != null)
			{
				Alliance alliance = owner.PlayerInfo.Alliance;
				string relicId = alliance.Info.RelicId;
				
				if (!string.IsNullOrEmpty(relicId))
				{
					RelicData relicData = Config.Shared.GetRelicById(relicId);
					PopulateUtil.Populate(this.RelicEffectsLabel, Lang.Tran(relicData.description));
					PopulateUtil.Populate(this.ItemDescLabel, Lang.Tran(relicData.flavour));
				}
			}
		}
	}
}
