/*
 * Finds a PvP opponent and prepares a paid battle against them. It can also rebuild a battle world
 * from a saved attack. The request sends the profile's current battle streak as the battle stage.
 * PrepareWorldSetup sets the setup to advance the stage, fills in rewards, records a start stat
 * and then charges for the battle. RestorePreviousFindPlayerToAttack builds a world from a replay
 * object. When the replay holds recorded inputs, it ticks the world forward until those inputs
 * have been replayed.
 */
using System.Linq;
using UnityEngine;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using TorviNex.Logger;

namespace comms
{
    class FindPlayerToAttackPvPCommand : AttackPlayerCommand
    {
        protected override void Execute(WolfServiceReq req)
        {
            req.findPlayerToAttack = new ReqFindPlayerToAttack { battleStage = Session.Instance.Profile.Records.BattleStreak };
        }

        protected override void PrepareWorldSetup(PVPWorldSetup setup)
        {
            setup.AdvancePvpBattleStage = true;
            setup.PopulatePvPBattleRewards();
            Session.Instance.Profile.Stats.AddStat("pvp-start", 1);
            setup.PayForBattle();
        }

        /// <summary>
        /// Returns null if the response or its findPlayerToAttack section is missing.
        /// </summary>
        protected override PlayerToAttackTO GetPlayerToAttack(WolfServiceResult result)
        {
            var response = result.Response;
            return (response != null && response.findPlayerToAttack != null) ? response.findPlayerToAttack.playerToAttack : null;
        }

        /// <summary>
        /// Shows a localized "no one to attack" dialog. The second argument of each Tran call is
        /// the fallback text.
        /// </summary>
        protected override void OnFailed(WolfServiceResult result)
        {
            var data = new BasicDialog.DialogData("title-headline-2")
            {
                Title = Lang.Tran("findplayer-noplayer-title", "Multiplayer"),
                Headline = Lang.Tran("findplayer-noplayer-headline", "Sorry!"),
                Body = Lang.Tran("findplayer-noplayer", "Sorry there is no one to attack.")
            };

            BasicDialog.Show(data);
        }

        protected override bool CostsBattleStone()
        {
            return true;
        }

        /// <summary>
        /// Runs the fetch-and-fight coroutine on the session object and returns its handle.
        /// </summary>
        public static UnityEngine.Coroutine StartCoroutine()
        {
            var command = new FindPlayerToAttackPvPCommand();
            return Session.Instance.StartCoroutine(command.GetAndFightCoroutine());
        }

        public static TileWorld RestorePreviousFindPlayerToAttack(PlayerToAttackTO replay)
        {
            // A restored battle skips the intro and the scouting step that comes before payment.
            var setup = PVPWorldSetup.Create(replay);
            setup.IsRestoredBattle = true;
            setup.BattleIntro = false;
            setup.ScoutBeforePayForBattle = false;

            // Only battles of type BTPvP advance the stage and get PvP rewards when restored.
            if (setup.GetBattleType() == BattleType.BTPvP)
            {
                setup.AdvancePvpBattleStage = true;
                setup.PopulatePvPBattleRewards();
            }
            setup.survivalEventId = replay.survivalEventId;
            // Streak values are copied only when the replay has attacker survival event data.
            if(replay.attackerSurvivalEvent != null)
            {
                setup.BattleStreak = replay.attackerSurvivalEvent.streak;
                setup.BestBattleStreak = replay.attackerSurvivalEvent.bestStreak;
            }
            RelicUtils.EnforceTitanRuleOnlyUseOnce(setup);

            TileWorld world;
            if (replay.progress != null && replay.progress.inputs != null && replay.progress.inputs.Any())
            {
                //Need to rebuild without user squads, in WSI
                setup.GetSquadsFromUser = false;
                // IsRestoring stays true while recorded inputs are replayed, and is cleared once
                // the catch-up loop ends.
                world = new TileWorld(setup);
                world.BattleDirector.IsRestoring = true;
                var provider = new ReplayInputProvider();
                var inputs = replay.progress.inputs;
                provider.PopulateFromTO(inputs);
                world.AddWithoutHelpers(provider);

                // Replay starts 10 ticks before the earliest recorded input, but never below tick
                // 0. For example, an earliest tick of 4 gives 4 − 10 = −6, which is clamped to 0.
                // An earliest tick of 100 starts at 90.
                uint[] allTicks = inputs.Select(i => i.tickNumber).ToArray();
                world.TickNumber = (uint)Mathf.Max(0, (int)allTicks.Min() - 10);
                uint endTick = allTicks.Max();
                world.WorldSession.RecordInteractionLog("RESUMED {0}-{1}", world.TickNumber, endTick);

                world.Paused = false;
                // The world advances in fixed steps of 0.06666667 seconds, about 1/15 s. It stops
                // after the last recorded tick, or earlier if the world pauses itself.
                while (!world.Paused && world.TickNumber <= endTick)
                    world.Tick(0.06666667f);
                world.BattleDirector.IsRestoring = false;
            }
            else
            {
                world = new TileWorld(setup);
                world.WorldSession.RecordInteractionLog("RESUMED");
            }
            return world;
        }

    }
}
