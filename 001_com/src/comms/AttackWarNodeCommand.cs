/*
 * Attacks a war-contest node without charging a battle stone. It sends the node and contest id,
 * then turns the returned opponent into a war battle whose rewards are the node's win resources.
 */
namespace comms
{
  using static Config;
  using com.torvinex.wolf.model;
  using com.torvinex.wolf.commands;
  using com.torvinex.wolf.config;
  using UnityEngine;

  class AttackWarNodeCommand : AttackPlayerCommand
  {
    private WarNodeTO node;
    private ContestType contestType;

    public AttackWarNodeCommand ()
    {
    }

    public static Coroutine StartCoroutine (WarNodeTO node, ContestType contestType)
    {
      var cmd = new AttackWarNodeCommand () {
        node = node, contestType = contestType
      };
      return Session.Instance.StartCoroutine (cmd.GetAndFightCoroutine ());
    }

		protected override void Execute (WolfServiceReq req)
    {
      // The stage's Id goes into the request whatever kind of stage it is; only an in-progress
      // stage is told that the attack has started, and this happens before the request is built.
      WarContestStage warStage = Session.Instance.Contests.GetWarStage (contestType);

      if (warStage is WarStageInProgress) {
        (warStage as WarStageInProgress).OnPlayerStartAttackNode (Session.Instance.Profile, node.nodeId);
      }

      req.attackContestNode = new ReqAttackContestNode () {
        contestNodeId = node.nodeId,
        contestId = warStage.Id
      };
    }

		protected override void PrepareWorldSetup (PVPWorldSetup setup)
    {
      setup.ContestNodeId = node.nodeId;
      setup.ContestType = contestType;
      setup.battleType = BattleType.BTWar;

      // Rewards are replaced with a fresh set, and the titan rule is applied before the opponent's
      // win resources and event rewards are added.
      var rewards = new BattleSetupRewards ();
      setup.Rewards = rewards;
      RelicUtils.EnforceTitanRuleOnlyUseOnce (setup);

      rewards.WinningResources.Add (setup.PlayerToAttack.winResources);
			rewards.AddEventRewards (setup.PlayerToAttack.winResourcesFromEvents);
    }

		protected override PlayerToAttackTO GetPlayerToAttack (WolfServiceResult result)
    {
			// Returns null when the response or its attackContestNode section is missing, which
			// makes the base coroutine show the failure dialog below.
			return result.Response?.attackContestNode?.playerToAttack;
    }

		protected override void OnFailed (WolfServiceResult result)
    {
      var data = new BasicDialog.DialogData ("title-headline-2");
      data.Title = Lang.Tran ("attackplayernode-fail-title", "Error");
      data.Headline = Lang.Tran ("attackplayernode-fail-headline", "Sorry!");
      data.Body = Lang.Tran ("attackplayernode-fail", "Sorry there was a problem.");
      BasicDialog.Show (data);
    }

    protected override bool CostsBattleStone ()
    {
      return false;
    }
  }
}
