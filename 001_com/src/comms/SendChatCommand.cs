/*
 * Sends chat messages, optionally carrying an action such as a battle-replay link.
 * CreateAndEnqueue queues a plain message and asks the network to flush soon. StartShareReplay
 * checks CanShareReplay, asks the player for a message in a dialog, and queues a message to the
 * alliance-scope channel with a ShowReplayAction attached. Execute fills the request and also adds
 * the message to the local channel at once, without waiting for the server.
 */
using System.Collections.Generic;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using System;

namespace comms
{
	class SendChatCommand : WolfServiceCommand
	{
		string message;
		ChatChannel channel;
		BaseAction action;

		public static void CreateAndEnqueue(string message, ChatChannel channel)
		{
			SendChatCommand command = new SendChatCommand();
			command.message = message;
			command.channel = channel;
			Session.Instance.Network.Enqueue(command);
			Session.Instance.Network.FlushASAP();
		}
		
		/// <summary>
		/// True only if there is a battle id, the player is in an alliance, the player was the
		/// attacker or the defender, and the shareReplay flag is on.
		/// </summary>
		public static bool CanShareReplay(BattleResultTO battleResult)
		{
			return battleResult != null &&
				! string.IsNullOrEmpty(battleResult.battleId) &&
				UserProfile.Current.Alliance != null &&
				(
				battleResult.attackerClide == UserProfile.Current.Clide ||
				battleResult.defenderClide == UserProfile.Current.Clide
				) &&
				FeatureFlags.CheckFlag("shareReplay", false);
		}

		public static void StartShareReplay(BattleResultTO battleResult, Action<bool> onEnded = null)
		{
			if(! CanShareReplay(battleResult))
			{
				if(onEnded != null)
				{
					onEnded(false);
				}
				return;
			}

			MessageEntryDialog.Show(Lang.Tran("replay-share-title", "Share replay"), null, Lang.Tran("replay-share-cta", "Share"), delegate(MessageEntryDialog dialog)
			{
				// Checked again here because these conditions can change while the dialog is open.
				if(dialog.Submitted && CanShareReplay(battleResult))
				{
					ShowReplayAction action = new ShowReplayAction(Config.GameHandle.Root);
					action.replayId = battleResult.battleId;
					action.attackerClide = battleResult.attackerClide;
					action.battleType = battleResult.type;
					
					// Empty input falls back to the translated default title as the message text.
					Session.Instance.Network.Enqueue(new SendChatCommand{
						message = string.IsNullOrEmpty(dialog.InputValue) ? Lang.TranWithoutDebug("replay-share-title", "Share replay") : dialog.InputValue,
						channel = Session.Instance.Chat.FindScopeChannel(ChatTO.Scope.Alliance, true),
						action = action
					});
					
					AlertToast.AddToRootUI(Lang.Tran("replay-share-shared", "Shared replay to Kingdom Chat"), 10.0f);
					
					if(onEnded != null)
					{
						onEnded(true);
					}
				}
				else
				{
					if(onEnded != null)
					{
						onEnded(false);
					}
				}
			});
		}

		protected override void Execute (WolfServiceReq req)
		{
			ReqSendChat sendChat = new ReqSendChat();
			sendChat.message = message;
			channel.PopulateSendReqScope (sendChat);
			
			req.sendChat = sendChat;
			
			ChatNotification chat = ChatNotification.CreateUserChat (Session.Instance.Profile, message, channel);
			
			if(action != null)
			{
				// The action goes into both the outgoing request and the local chat entry, so the
				// local copy shows it too.
				ArrayUtils.AddToArray(ref sendChat.actions, action);
				chat.Actions = new BaseAction[] {
					action
				};
			}
			
			channel.Add (chat);
			
			
			string eventName = "chat_send";
			var dict = new Dictionary<string, string> {
				{"ig_item_quantity", message.Length.ToString()}, // how many characters
				{"ig_item_group", channel.Scope.ToString()}
			};
			Analytics.TrackEvent(eventName, dict);
		}
	}
}
