/*
 * Queues a record of a battle's start. CreateAndEnqueue stores the battle id, the battle type and
 * the replay data. Execute copies them unchanged into the start request when the queue sends it.
 * Nothing is spent or changed on the profile along the way.
 */
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

namespace comms
{
    /// <summary>
    /// Records on the server that a battle has started, with its setup, so an interrupted battle
    /// can be restored.
    /// </summary>
    public class RecordOngoingBattleStart : WolfServiceCommand
    {
        private string battleId;
        private BattleType battleType;
        private BattleReplayTO battleReplay;

        public RecordOngoingBattleStart()
        {
        }

        public static void CreateAndEnqueue(string battleId, BattleType battleType, BattleReplayTO battleReplay)
        {
            Session.Instance.Network.Enqueue(new RecordOngoingBattleStart
            {
                battleId = battleId,
                battleType = battleType,
                battleReplay = battleReplay
            });
        }

        protected override void Execute(WolfServiceReq req)
        {
            req.recordOngoingBattleStart = new ReqRecordOngoingBattleStart
            {
                battleId = battleId,
                battleType = battleType,
                battleReplay = battleReplay
            };
        }
    }
}
