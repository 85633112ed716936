/*
 * Fills in the opposing player's name and alliance on the result screen. The opponent is whichever
 * side the user is not on. The headline is chosen from five cases: a defence win, a defence loss,
 * an attack win, a retreat or an attack loss.
 */
using System.Collections.Generic;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using UnityEngine;

public class BattleResultInfoOpponent : BattleResultInfo {
	[SerializeField]
	private UILabel DefeatedWhoLabel;

	[SerializeField]
	private UILabel DefeatedAllianceLabel;

	public override void Setup(BattleDirector director) {
		Logger.InfoCh("UI", GetType().Name + ".Setup");
		TileWorld world = director.World;
		WorldPlayerInfo opponent = director.UserOnDefense ? world.OffensiveOwner.PlayerInfo : world.DefensiveOwner.PlayerInfo;
		// Create player name
		string playerName = opponent != null ? opponent.Name : string.Empty;
		// When the opponent is null or has an empty name, the name falls back to the translated
		// template name of the campaign's player node. For other setups it stays empty.
		if(string.IsNullOrEmpty(playerName)) {
			CampaignWorldSetup cws = world.Setup as CampaignWorldSetup;
			if(cws != null && cws.PlayerNode != null) {
				playerName = Lang.Tran(cws.PlayerNode.NodeTemplate.name);
			}
		}

		if(DefeatedWhoLabel) {
			if(director.UserOnDefense) {
				// On defence
				if(director.UserWon) {
					// User won defence
					DefeatedWhoLabel.text = Lang.Tran("battle-result-def-victory-who",
						new Dictionary<string, string> {
							{"UserName", playerName}
						}, "You defeated [ee4444][UserName][/ee4444]");
				} else {
					// User lost defence
					DefeatedWhoLabel.text = Lang.Tran("battle-result-def-loss-who",
						new Dictionary<string, string> {
							{"UserName", playerName}
						}, "You failed to defeat [ee4444][UserName][/ee4444]");
				}
			} else {
				// On attack
				if(director.UserWon) {
					// user won attack
					DefeatedWhoLabel.text = Lang.Tran("battle-result-epic-victory-who",
						new Dictionary<string, string> {
							{"UserName", playerName}
						}, "You defeated [ee4444][UserName][/ee4444]");
				} else if(director.UserRetreated) {
					// Retreat is only checked once UserWon is false. Its text differs from a plain
					// attack loss only by its translation key.
					DefeatedWhoLabel.text = Lang.Tran("battle-result-retreat-who",
						new Dictionary<string, string> {
							{"UserName", playerName}
						}, "You failed to defeat [ee4444][UserName][/ee4444]");
				} else {
					// user lost attack
					DefeatedWhoLabel.text = Lang.Tran("battle-result-loss-who",
						new Dictionary<string, string> {
							{"UserName", playerName}
						}, "You failed to defeat [ee4444][UserName][/ee4444]");
				}
			}
		}

		// Create alliance name
		if(DefeatedAllianceLabel) {
			if(opponent != null && opponent.Alliance != null && opponent.Alliance.Name != null) {
				DefeatedAllianceLabel.text = opponent.Alliance.Name;
			} else {
				// Without an alliance name, the label is hidden rather than cleared.
				DefeatedAllianceLabel.SetActiveIfExists(false);
			}
		}
	}
}
