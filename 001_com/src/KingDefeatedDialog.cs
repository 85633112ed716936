using System;
using System.Collections.Generic;
using UnityEngine;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

/// <summary>
/// End-of-war dialog naming the player who defeated the king. CreateDialog loads the prefab, builds
/// the winner text, adding the alliance role when a profile is known, and sets the victory icon by
/// contest type. When the player's war stage allows chat, it also posts a notice to the matching
/// war chat channel. ContinueClicked hands control to Ended when set, otherwise closes.
/// </summary>
public class KingDefeatedDialog : BaseDialog
{
	public Action Ended;

	[SerializeField]
	private UILabel otherPlayerLabel;
	[SerializeField]
	private UISprite victoryBattleIconSprite;

	public static KingDefeatedDialog CreateDialog(WorldPlayerInfo playerInfo, ContestType warContestType)
	{
		// Uses the shared config's prefab when set, otherwise the baked config's.
		UnityAsset asset = Config.Shared.uiDialogMigration.KingDefeatedDialog ?? Config.SharedBaked.uiDialogMigration.KingDefeatedDialog;
		UnityEngine.Object prefab = ResourceLoader.Instance.Load<UnityEngine.Object>(asset);
		KingDefeatedDialog dialog = RootUI.AddDialogPrefab<KingDefeatedDialog>(prefab);

		Dictionary<string, string> args = new Dictionary<string, string>
			{
                {"name", playerInfo.Name},
                {"alliance",playerInfo.Alliance.Name},
			};
		string winnerString;
		// With a profile, the winner text includes the member's role name in singular, gendered
		// form; otherwise only name and alliance are used.
		if (playerInfo.Profile != null)
		{
			AllianceMember membership = playerInfo.Profile.AllianceMembership;
			args["role"] = Lang.Tran(AllianceUtils.GetNameIdSingular(membership.Role, membership.IsFemale));
			winnerString = Lang.Tran("role-name-alliance", args);
		}
		else
		{
			winnerString = Lang.Tran("name-alliance", args);
		}

		dialog.otherPlayerLabel.text = winnerString;
		var profile = Session.Instance.Profile;
		if (profile != null)
		{
			var warStage = profile.Contests.GetWarStage(warContestType);
			if (warStage.CanSendChat())
			{
				var chatManager = Session.Instance.Chat;
				if(chatManager != null)
				{
					// Relic wars post to the relic war channel and all other contest types to the
					// kingdom raid channel.
					var chatChannel = chatManager.FindScopeChannel(warContestType == ContestType.RelicWar ? ChatTO.Scope.RelicWar : ChatTO.Scope.KingdomRaid, true);
					if (chatChannel != null)
					{
						// Tags the channel with the current war stage id before sending.
						chatChannel.ContestId = warStage.Id;
						if (Lang.HasTran("king-defeated-chat-notification"))
						{
							var message = Lang.Tran("king-defeated-chat-notification", new Dictionary<string, string>
							{
								{"player", profile.Name},
								{"opponent", winnerString}
							});
							// NGUI markup symbols are stripped so the chat shows plain text.
							message = NGUIText.StripSymbols(message);
							comms.SendChatCommand.CreateAndEnqueue(message, chatChannel);
						}
					}
				}
			}
		}
		if(dialog.victoryBattleIconSprite != null)
		{
			switch (warContestType)
			{
				// Relic war and relic league share the relic icon; every other contest type gets
				// the standard victory icon.
				case ContestType.RelicWar:
				case ContestType.RelicLeague:
					dialog.victoryBattleIconSprite.spriteName = "Icon_relicWars_large";
					break;
				default:
					dialog.victoryBattleIconSprite.spriteName = "Victory";
					break;
			}
		}
		return dialog;
	}

	public void ContinueClicked()
	{
		// A caller that sets Ended takes over closing; otherwise the dialog closes itself.
		if (Ended != null)
		{
			Ended();
		}
		else Close();
	}
}
