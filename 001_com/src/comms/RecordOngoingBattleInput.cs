/*
 * Queues the inputs of a battle for the server. CreateAndEnqueue copies the inputs into an array
 * at the moment it is called. Execute later puts that array, the battle id and the battle type
 * into the request.
 */
using System.Collections.Generic;
using System.Linq;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

namespace comms
{
    /// <summary>
    /// Records the player's inputs of a running battle on the server, so an interrupted battle can
    /// be restored.
    /// </summary>
    public class RecordOngoingBattleInput : WolfServiceCommand
    {
        private string battleId;
        private BattleType battleType;
        private PlayerInputTO[] inputs;

        public RecordOngoingBattleInput()
        {
        }

        public static void CreateAndEnqueue(string battleId, BattleType battleType, IEnumerable<PlayerInputTO> inputs)
        {
            // ToArray runs now, so inputs added to the source after queueing are not sent. A null
            // source throws here, before anything is queued.
            Session.Instance.Network.Enqueue(new RecordOngoingBattleInput
            {
                battleId = battleId,
                battleType = battleType,
                inputs = inputs.ToArray()
            });
        }

        protected override void Execute(WolfServiceReq req)
        {
            req.recordOngoingBattleInput = new ReqRecordOngoingBattleInput
            {
                battleId = battleId,
                battleType = battleType,
                inputs = inputs
            };
        }
    }
}
