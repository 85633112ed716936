/*
 * Context panel for a gold building that compares this level with the next. It shows storage
 * capacity when the template has gold storage, and hourly production otherwise. Populate fills the
 * level headers, picks the stat, swaps the values while the building is still under construction,
 * then sets the labels and the bar.
 */
using com.torvinex.wolf.config;

public class CanvasContextResource : CanvasContextUpgrade
{
	[UnityEngine.SerializeField] private BarSymbol resBar;

	[UnityEngine.SerializeField] private UILabel nextLevelUnlocks;
	[UnityEngine.SerializeField] private UILabel nextLevelValue;
	[UnityEngine.SerializeField] private UILabel nextLevelRes;
	[UnityEngine.SerializeField] private UILabel thisLevelUnlocks;
	[UnityEngine.SerializeField] private UILabel thisLevelValue;
	[UnityEngine.SerializeField] private UILabel thisLevelRes;

	public override void Populate(TileEntity entity)
	{
		base.Populate(entity);
		
		int templateLevel = this.buildingTemplate.level;
		bool beingBuilt = entity.Building.BeingBuilt;
		
		PopulateUtil.Populate(this.thisLevelUnlocks, Lang.Tran("upgrade-lvl","level", StringUtils.AddCommasToNumber(templateLevel), "Level [level]"));

		BuildingTemplate nextLevelBuilding = EntityConfigUtils.FindNextLevel(this.buildingTemplate);
		if(nextLevelBuilding != null || beingBuilt)
		{
			// During construction the template level is the one being built, so the unlocks header
			// shows that level instead of level + 1.
			int unlocksLevel = beingBuilt ? templateLevel : templateLevel + 1;
			PopulateUtil.Populate(this.nextLevelUnlocks, Lang.Tran("upgrade-lvl-unlocks","level", StringUtils.AddCommasToNumber(unlocksLevel), "Level [level] Unlocks"));
		}
		else
		{
			PopulateUtil.Populate(this.nextLevelUnlocks, string.Empty);
			PopulateUtil.Populate(this.nextLevelValue, string.Empty);
			PopulateUtil.Populate(this.nextLevelRes, string.Empty);
		}
		
		int nextLevel = 0;
		int thisLevel = 0;
		if (this.buildingTemplate.goldStorage > 0)
		{
			if (nextLevelBuilding != null)
			{
				nextLevel = nextLevelBuilding.goldStorage;
				PopulateUtil.Populate(this.nextLevelRes, Lang.Tran("upgrade-maxgoldres","Maximum Gold Storage"));
			}
			thisLevel = this.buildingTemplate.goldStorage;
			PopulateUtil.Populate(this.thisLevelRes, Lang.Tran("upgrade-goldres", "Current Gold Storage"));
		}
		else
		{
			// Production is scaled by the harvest gold perk only when the flag is on. For example,
			// 0.5 gold/s with a 0.2 bonus gives (int)(0.5 × 3600 × 1.2) = 2160 per hour.
			float goldBoost = 1.0f;
			if(FeatureFlags.CheckFlag("goldHarvestBonusPerk", false))
			{
				float boostValue = Session.Instance.Profile.Perks.GetModifierValue(com.torvinex.wolf.config.PerkModifierType.HarvestGoldBonus, 0f);
				goldBoost = 1.0f + boostValue;
			}
			
			if (nextLevelBuilding != null)
			{
				nextLevel = (int)(nextLevelBuilding.productionResourcePerSec * 3600 * goldBoost);
				PopulateUtil.Populate(this.nextLevelRes, Lang.Tran("upgrade-nextgoldprod","Gold Production/hour"));
			}
			// The int cast truncates any fractional gold per hour.
			thisLevel = (int)(this.buildingTemplate.productionResourcePerSec * 3600 * goldBoost);
			PopulateUtil.Populate(this.thisLevelRes, Lang.Tran("upgrade-goldprod","Current Production/hour"));
		}
		
		// While under construction, the current stat becomes the next value and the current one is
		// zeroed. The bar then fills from 0 toward the level being built.
		if (beingBuilt)
		{
			nextLevel = thisLevel;
			thisLevel = 0;
			PopulateUtil.Populate(this.thisLevelUnlocks, string.Empty);
			PopulateUtil.Populate(this.thisLevelRes, string.Empty);
		}
		
		// A zero value is shown as empty text instead of "0".
		PopulateUtil.Populate(this.thisLevelValue, thisLevel > 0 ? StringUtils.AddCommasToNumber(thisLevel) : string.Empty);
		
		// When next is below current, the next label isn't set here and the bar is drawn full at
		// the current value. This includes the top level, where nextLevel stays 0.
		if (nextLevel >= thisLevel)
		{
			PopulateUtil.Populate(this.nextLevelValue, nextLevel);
			
			if (this.resBar)
				this.resBar.SetValue(thisLevel, nextLevel);
		}
		else if (this.resBar)
		{
			this.resBar.SetValue(thisLevel, thisLevel);
		}
	}
}
