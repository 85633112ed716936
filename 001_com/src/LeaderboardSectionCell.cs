/*
 * Fills one leaderboard reward cell through an inline icon that has left text, a sprite and right
 * text. PopulateReward builds a description from alliance role and league level rewards and pairs
 * it with the first currency reward. PopulateRelicReward uses the relic name and a currency or
 * alliance currency reward. Both pass their result to Populate, which picks one of four layouts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.torvinex.wolf.config;
using UnityEngine;
using Object = UnityEngine.Object;

public class LeaderboardSectionCell : MonoBehaviour {

	[SerializeField]
	private InlineIconSymbol inlineIcon;

	/// <summary>
	/// Does nothing when the inline icon is not assigned. leagueLevel is the league the reward is
	/// compared against to choose promote or demote wording.
	/// </summary>
	public void PopulateReward(List<BaseReward> rewards, int leagueLevel = 0) {
		if (inlineIcon) {
			CurrencyReward currencyReward = rewards.Find((r)=> r is CurrencyReward) as CurrencyReward;

			List<string> descriptionPieces = new List<string>();

			// Figure out a description.
			AllianceRoleReward allianceRole = rewards.Find((r)=> r is AllianceRoleReward) as AllianceRoleReward;
			if (allianceRole != null) {
				bool isFemale = Session.Instance.Profile.IsFemale;
				// A role-specific, gender-aware key is tried first, e.g. role id "x" for a female
				// player gives "reward-joinkingdom-x-female". Otherwise the generic text with the
				// localised role name is used.
				string translationId = "reward-joinkingdom-" + allianceRole.role.id + (isFemale ? "-female" : string.Empty);
				if (Lang.HasTran(translationId))
				{
					descriptionPieces.Add(Lang.Tran(translationId));
				} 
				else 
				{
					descriptionPieces.Add(Lang.Tran("reward-joinkingdom", "role", AllianceUtils.GetLocalisedRoleSingular(allianceRole.role, isFemale), "Join a kingdom"));
				}
			}

			LeagueLevelReward leagueLevelReward = rewards.Find((r)=> r is LeagueLevelReward) as LeagueLevelReward;
			// Reward levels below 0 (the lowest league) add no league text.
			if (leagueLevelReward != null && leagueLevelReward.level >= 0) {
				// Reaching the same level counts as promotion. With leagueLevel 2, a reward level
				// of 2 reads "Promote", while 1 reads "Demote".
				if (leagueLevelReward.level >= leagueLevel) {
					descriptionPieces.Add(Lang.Tran("kl-leaguepromote", "league", ContestUtils.GetAllianceLeagueName(leagueLevelReward.level), "Promote to [league]"));
				} else {
					descriptionPieces.Add(Lang.Tran("kl-leaguedemote", "league", ContestUtils.GetAllianceLeagueName(leagueLevelReward.level), "Demote to [league]"));
				}
			}

			string description = string.Empty;
			if (descriptionPieces.Count > 0) {
				description = string.Join(", ", descriptionPieces.ToArray());
			}

			Populate(description, currencyReward == null ? null : currencyReward.resource);
		}
	}

    public void PopulateRelicReward(List<BaseReward> rewards) {
        string description = string.Empty;
        Resource rewardResource = null;

        // Later matches overwrite earlier ones, so the last relic and the last currency-type
        // reward in the list are the ones shown.
        foreach (var reward in rewards) {
            if (reward is RelicReward) {
                var relic = (reward as RelicReward).relicId;
                description = Lang.Tran(relic.name);
            } else if (reward is CurrencyReward) {
                rewardResource = (reward as CurrencyReward).resource;
            } else if (reward is AllianceCurrencyReward) {
                rewardResource = (reward as AllianceCurrencyReward).resource;
            }
        }

        Populate(description, rewardResource);

    }

	/// <summary>
	/// The sprite is re-enabled first so an earlier text-only fill does not leave it hidden. With
	/// both text and resource, the left text gets " &amp; " appended before the icon and amount. A
	/// resource alone shows the icon and amount. Text alone hides the sprite, and having neither
	/// hides the whole icon.
	/// </summary>
	private void Populate(string rewardText, Resource rewardResource) {

		this.inlineIcon.gameObject.SetActive(true);
		GameObjectUtils.SetActiveIfExists(inlineIcon.InternalIconSprite, true);

		if (rewardResource != null && !string.IsNullOrEmpty(rewardText)) {
			inlineIcon.SetLeftText(rewardText + " & ");
			ResourceAmountSymbol.SetSprite(inlineIcon.InternalIconSprite, rewardResource.type);
			inlineIcon.SetRightText(StringUtils.AddCommasToNumber(rewardResource.amount));
		} else if (rewardResource != null) {
			inlineIcon.SetLeftText(string.Empty);
			ResourceAmountSymbol.SetSprite(inlineIcon.InternalIconSprite, rewardResource.type);
			inlineIcon.SetRightText(StringUtils.AddCommasToNumber(rewardResource.amount));
		} else if (!string.IsNullOrEmpty(rewardText)) {
            inlineIcon.SetLeftText(string.Empty);
            inlineIcon.SetRightText(rewardText);
            GameObjectUtils.SetActiveIfExists(inlineIcon.InternalIconSprite, false);
        } else {
			this.inlineIcon.gameObject.SetActive(false);
		}
	}
}
