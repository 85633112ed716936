/*
 * For campaign levels that complete a quest, fills the label with the battle-win quest text,
 * naming that quest in upper case.
 */
using System;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using UnityEngine;

public class BattleResultInfoQuest : BattleResultInfo {
	[SerializeField]
	private UILabel label;

	public override void Setup(TileWorld World) {
		CampaignWorldSetup CampaignWorldSetup = World.Setup as CampaignWorldSetup;
		if (CampaignWorldSetup != null)
		{
			CampaignLevel campaignLevel = CampaignWorldSetup.Campaign;
			if (campaignLevel != null && campaignLevel.completeQuest != null) {
				QuestTemplate questTemplate = campaignLevel.completeQuest;
				string mapKey = "battle-win-quest";

				// Nothing is written when the key has no translation, so the label keeps its
				// earlier text.
				if(Lang.HasTran(mapKey)) {

					PopulateUtil.Populate(label, Lang.Tran( mapKey, 
						"quest", Lang.Tran(questTemplate.name).ToUpper()
						)
					);
				}
			}
		}
	}
}
