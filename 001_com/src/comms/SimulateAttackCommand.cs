/*
 * Admin command asking the server to simulate an attack on the current player. It uses a fixed
 * replay with a single input: a squad deployed at 0,0 on tick 2. The battle result carries only
 * that replay and the player's clide as defender.
 */
using UnityEngine;
using com.torvinex.wolf.model;
using com.torvinex.wolf.admin;
using System.Collections.Generic;

namespace comms
{
    public class SimulateAttackCommand : AdminServiceCommand
    {
        public SimulateAttackCommand()
        {
        }

        protected override AdminReqRepType Type()
        {
            return AdminReqRepType.SimulateAttack;
        }

        protected override void Execute (AdminReq req)
        {
            BattleReplayTO battleReplayTO = new BattleReplayTO();

            List<PlayerInputTO> playerInputTO = new List<PlayerInputTO>();
            playerInputTO.Add(
                new PlayerInputTO()
                {
                    tickNumber = 2,
                    type = PlayerInputTO.Type.DeploySquad,
                    deploySquad = new PlayerInputDeploySquadTO()
                    {
                        x = 0,
                        y = 0
                    }
                }
            );
            // The inputs array is passed by ref so that the helper can replace it when appending
            // the list.
            ArrayUtils.AddToArray(ref battleReplayTO.inputs, playerInputTO);

            Logger.InfoCh("comms","simulating attack");
            req.simulateAttack = new ReqSimulateAttack() {
                battleResult = new BattleResultTO()
                {
                    replay = battleReplayTO,
                    defenderClide = Session.Instance.Profile.Clide  
                }
            };
        }
    }
}
