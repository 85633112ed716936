/*
 * Base class for commands that find an opponent and start a battle against them.
 * GetAndFightCoroutine drives the flow: it throttles repeat attempts, may charge the battle cost
 * and wait on the stone dialog, and starts the network request into a shared result. It then shows
 * a transition while polling that result, and either builds a PVP world setup from the opponent
 * the subclass extracts or hands over to failure handling. Subclasses supply the cost rule, the
 * opponent lookup, setup changes and the failure UI.
 */
namespace comms
{
  using static Config;
  using Wolf;
  using com.torvinex.wolf.model;
	using System.Collections;
	using System.Collections.Generic;
  using System.Linq;
  using UnityEngine;
  using com.torvinex.wolf.config;
  using com.torvinex.wolf.commands;

  internal abstract class AttackPlayerCommand : WolfServiceCommand
  {
    // Static variable used for ensuring that the command is not executed too soon after another one that previously succeeded.
    private static float lastSearchTime = 0;

    protected AttackPlayerCommand ()
    {
    }

    protected abstract bool CostsBattleStone ();

		protected abstract void PrepareWorldSetup (PVPWorldSetup setup);

		protected abstract PlayerToAttackTO GetPlayerToAttack (WolfServiceResult result);

		protected abstract void OnFailed (WolfServiceResult result);

    protected IEnumerator GetAndFightCoroutine ()
    {
      // Example: if the last attempt was at time 10.0 and now is 11.5, the gap of 1.5 is under 2,
      // so this call is dropped. The zero start value lets the very first attempt through.
      if (lastSearchTime > 0 && Time.time - lastSearchTime < 2.0f) {
				Logger.WarnCh ("UI", "Ignored FindPlayerToAttackPvPCommand.StartCoroutine because it was too soon.");
        yield break;
      }
      lastSearchTime = Time.time;

			WolfServiceResult result = new WolfServiceResult ();
      BattleStoneUsedDialog stoneDialog = null;

      if (CostsBattleStone ()) {
        var battleCost = Config.WorldConfig.battleCost;
				// This tri-state flag is set by the Requirements callback. The loop below yields
				// frames until the flag leaves DontCare, and a False result ends the coroutine
				// without sending anything.
				var respPurchase = BooleanOrDontCare.DontCare;
        Requirements.Act (battleCost, requirementResult => {
          if (requirementResult.Success) {
            Sound.PostEvent ("button_battle");
						respPurchase = BooleanOrDontCare.True;
          } else {
						respPurchase = BooleanOrDontCare.False;
          }
        });
				while (respPurchase == BooleanOrDontCare.DontCare) {
          yield return null;
        }
				if (respPurchase == BooleanOrDontCare.False) {
					yield break;
        }
        stoneDialog = BattleStoneUsedDialog.Show ();

				// The implicit bool test also ends the wait at once if Show gave back no dialog.
				while (stoneDialog && !stoneDialog.HasFinished) {
          yield return null;
        }

        Session.Instance.StartCoroutine (Execute (result));
      } else {
        Session.Instance.StartCoroutine (Execute (result));
      }

      var transition = Transition.Show (GetTransitionType ());

			float waitedSeconds = 0f;
      // Polls until the request finishes or goes offline. Only after three seconds does the
      // transition show text, with progress cycling every three seconds; for example, 4.5 s waited
      // gives (1.5 % 3) / 3 = 0.5.
      while (!result.Finished && !result.Offline) {
        waitedSeconds += Time.deltaTime;

        if (waitedSeconds > 3.0f) {
					Transition.SetText (Lang.Tran ("loading-findbattle", "Looking for players..."));
					Transition.SetProgress ((waitedSeconds - 3f) % 3f / 3f);
        }

        yield return null;
      }

			Transition.SetProgress (-1);
			Transition.SetText (string.Empty);

      BattleWorldSetup setup = null;

			// setup stays null, which sends control to the failure branch, when the player is
			// online but the subclass finds no opponent, or offline without mocked comms.
			if (!result.Offline) {
				var battle = GetPlayerToAttack (result);
				if (battle != null) {
					Logger.LogCh ("comms", "AttackPlayerCommand - " + result.Response.status);

					var myProfile = Session.Instance.Profile;
					PVPWorldSetup pvpSetup = PVPWorldSetup.Create (battle);
					setup = pvpSetup;
					PrepareWorldSetup (pvpSetup);
					var defender = pvpSetup.Defender;
					var disc = new Dictionary<string, string> {
						{ "transaction_id", battle.battleId },
						{ "pv_sequence", pvpSetup.BattleStreak.ToString() },
						{ "pv_defender_id", defender.Clide },
						{ "pv_defender_alliance_id", defender.Alliance != null ? defender.Alliance.Id : null },
						{ "ig_currency_type_spend", ResourceType.Stones.ToString() },
						{ "ig_currency_quantity_spend", pvpSetup.GetCostToBattle().amount.ToString() },
						{ "ig_item_group", "battle" }
					};
					if (myProfile.InAlliance && myProfile.Alliance.Info != null && !string.IsNullOrEmpty(myProfile.Alliance.Info.RelicId)) {
						disc.Add ("ig_item", myProfile.Alliance.Info.RelicId);
					}
					Analytics.TrackEvent ("pvp.start", disc);
				}
			} else if (DeviceSettings.MockedComms) {
				// With mocked comms, an offline run still enters a battle, built with the player's
				// own profile as defender. Passing pvp true makes the cast to PVPWorldSetup valid.
				setup = CreateDebugBattleSetup (Session.Instance.Profile, true);
        PrepareWorldSetup (setup as PVPWorldSetup);
			}

      // The scene change waits until the transition has finished fading in.
      while (Transition.State == TranstionState.FadingIn) {
        yield return null;
      }

      if (setup != null) {
        yield return Session.Instance.Scenes.GoToWorld (setup);
      } else {
        // Normal exit path when not finding a battle.
				// Close the stone dialog if it is open.
				if (stoneDialog != null) {
					stoneDialog.Close ();
				}
				if (result.Offline) {
					OnFailedDueToOffline ();
				} else {
					OnFailed (result);
        }
      }

      transition.Release ();
    }

		protected virtual void OnFailedDueToOffline()
		{
			OfflineUtils.ShowOfflineDialog();
		}

    protected virtual TransitionType GetTransitionType ()
    {
      return TransitionType.Battle;
    }

    #region Static methods
		public static BattleWorldSetup CreateDebugBattleSetup (PlayerProfile defenderProfile, bool pvp, string level = null)
    {
      // The level comes from the argument or the saved village name. When no campaign level
      // matches, the layout is generated from the player's own world instead.
      CampaignLevel debugLevel = Config.Shared.GetCampaignLevelById (level ?? DeviceSettings.SavedVillageName);
      VillageLayout villageLayout = (debugLevel != null) ? debugLevel.layout : Session.Instance.Profile.World.Factory.PopulateLayoutTO ();

      UserProfile playerProfile = Session.Instance.Profile;
      if (string.IsNullOrEmpty (defenderProfile.Name)) {
        defenderProfile.Name = NameGen.MakeName ();
      }
      // The defender takes slot 0 and the attacker slot 1. A missing defender name is written back
      // into defenderProfile itself.
      WorldPlayerInfo defender = new WorldPlayerInfo (0, defenderProfile);
      WorldPlayerInfo player = new WorldPlayerInfo (1, playerProfile);
      if (string.IsNullOrEmpty (player.Name)) {
        player.Name = Lang.Tran ("myname-placeholder", "You");
      }

      List<WorldPlayerInfo> players = new List<WorldPlayerInfo> () { defender, player };
            
      int defenderLootGold = 0;

      if (debugLevel != null) {
        // Sums only the Gold loot entries; for example, Gold 500, Stones 40 and Gold 200 give 700.
        // Without a level, the defender's current gold is used.
        defenderLootGold = debugLevel.loot.Sum (r => r.type == ResourceType.Gold ? r.amount : 0);
        Logger.InfoCh ("tileworld", "Loot in village: " + defenderLootGold);
      } else {
        defenderLootGold = defenderProfile.Resources.Get (ResourceType.Gold);
      }

			BattleWorldSetup setup = pvp ? new PVPWorldSetup (string.Empty, villageLayout, players, null, BattleType.BTPvP) : new BattleWorldSetup (BattleType.BTUnknown, villageLayout, players);
      setup.CanUseDonatedTroops = true;

			setup.SetOverrideDefenderTitanLevels (defenderProfile.PopulateToTO ().profileExtra.titanLevels);

			// Go through the players troops and add to the battle setup
			playerProfile.Troops.ValidateSquads ();
      playerProfile.Troops.PopulateToBattleSetup (setup);

      setup.Raidable = ResourceDistributionUtils.CreateDistributedRaidable (setup.Layout, defenderLootGold);

      if (debugLevel != null) {
        setup.Triggers = debugLevel.triggers;
      }

      return setup;
    }
    #endregion
  }
}
