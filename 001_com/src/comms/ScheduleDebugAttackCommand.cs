/*
 * Admin command asking the server to schedule a debug attack against the current player. The
 * player is identified by the profile clide read when the request is built.
 */
using UnityEngine;
using com.torvinex.wolf.model;
using com.torvinex.wolf.admin;

namespace comms
{
    public class ScheduleDebugAttackCommand : AdminServiceCommand
    {
        public ScheduleDebugAttackCommand()
        {
        }

        protected override AdminReqRepType Type()
        {
            return AdminReqRepType.ScheduleDebugAttack;
        }

        protected override void Execute (AdminReq req)
        {
            Logger.InfoCh("comms","schedule attack");
            req.scheduleDebugAttack = new ReqScheduleDebugAttack(){
                defenderClide = Session.Instance.Profile.Clide  
            };
        }
    }
}
