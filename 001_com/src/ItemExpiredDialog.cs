/*
 * Dialog shown when an inventory item expires. Show loads the configured prefab, adds it through
 * RootUI and populates it. Populate picks the description by whether the item was ever activated
 * and shows the reward portrait. It then sends a perk.end analytics event carrying the item id for
 * time-limited perk, ancient and evolution material rewards.
 */
using UnityEngine;
using System.Collections.Generic;

using com.torvinex.wolf.model;
using com.torvinex.wolf.config;

public class ItemExpiredDialog : BaseDialog
{
	[SerializeField] UILabel description;
	[SerializeField] PortraitPanelSymbol portrait;

	public static void Show(InventoryItemTO item)
	{
		UnityAsset asset = Config.Shared.uiConfig.itemExpiredDialog;
		// Nothing is shown if the asset isn't configured or fails to load.
		if(asset != null)
		{
			Object prefab = ResourceLoader.Instance.Load(asset);
			if(prefab != null)
			{
				ItemExpiredDialog dialog = RootUI.AddDialogPrefab<ItemExpiredDialog>(prefab);
				dialog.Populate(item);
			}
		}
	}
	
	void Populate(InventoryItemTO item)
	{
		// An activation time above zero counts as used. Zero or below picks the unused text.
		PopulateUtil.Populate(description, Lang.Tran(item.activationTime > 0 ? "item-expired-used-desc" : "item-expired-unused-desc"));
		if(portrait != null)
		{
			portrait.SetTemplate(item.reward, 1);
		}

		// Analytics
		Dictionary<string, string> paramsDict = new Dictionary<string, string>();
		
		// Only these three reward types add ig_item. Any other reward still sends perk.end with no
		// parameters.
		if(item.reward is TimeLimitedPerkReward)
		{
			TimeLimitedPerkReward perkReward = item.reward as TimeLimitedPerkReward;
			paramsDict.Add("ig_item", perkReward.perk_id);
		}
		else if(item.reward is TimeLimitedAncientReward)
		{
			TimeLimitedAncientReward ancientReward = item.reward as TimeLimitedAncientReward;
			paramsDict.Add("ig_item", ancientReward.ancient_id);
		}
		else if(item.reward is TimeLimitedEvolutionMaterialReward)
		{
			TimeLimitedEvolutionMaterialReward evolutionReward = item.reward as TimeLimitedEvolutionMaterialReward;
			paramsDict.Add("ig_item", evolutionReward.evolutionMaterial_id);

			// Only evolution materials also report a titan, and pv_titan is left out when none is
			// found.
			string titanId = Session.Instance.Profile.Titans.GetTitanForActiveEvoItem(item);
			if(titanId != null)
			{
				paramsDict.Add("pv_titan", titanId);
			}
		}

		Analytics.TrackEvent("perk.end", paramsDict);
	}
}
