/*
 * Admin command that moves a contest stage's start time back so that the stage's duration has
 * already passed. SendShift works out the new start, sends it with the contest, stage and alliance
 * ids, and in the reply sets the stage's local start and expire times to that value. It nudges the
 * stage toward the next one only when the status is OK.
 */
using System;
using com.torvinex.wolf.admin;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

namespace comms {
	public class ShiftContestStageCommand : AdminServiceCommand {

		protected override AdminReqRepType Type()
		{
			return AdminReqRepType.ShiftContestStage;
		}

        string contestid;
		string allianceid;
        ContestStage contestStage;
        long stageStartTime;

		public ShiftContestStageCommand() {
            
		}

		protected override void Execute(AdminReq req) {
			Logger.InfoCh("comms","shifting contest stage start time");
			req.shiftContestStage = new ReqShiftContestStage() {
				allianceId = allianceid,
                contestStage = contestStage.id,
                stageStartTime = stageStartTime,
                contestId = contestid
			};
		}
		
		public static void SendShift(ContestStageBase stage) {
            Alliance alliance = Session.Instance.MyAlliance;

            // The start moves back by the duration times 1001. For example, 3600 seconds gives
            // 3,603,600 units earlier than now. A duration that resolves to the default 0 leaves
            // the start at the current time.
            long newStageStartTime  = ServerTime.Instance.GetCurrentTimeLong() - ConfigUtils.Resolve(stage.StageTemplate.envDurationSeconds, 0) * 1001;                 

			ShiftContestStageCommand command = new ShiftContestStageCommand() {
            allianceid = alliance == null ? null : alliance.Id,
                contestid = stage.Id,
                contestStage = stage.StageTemplate,
                stageStartTime = newStageStartTime
			};
            
			command.Execute(
				delegate (AdminResp resp) {
                        // Both local times are updated before the status is checked, so they
                        // change even when the request fails.
                        stage.StartTime = DateUtils.UnixTimeStampToDateTime(newStageStartTime);
                        stage.ExpireTime = DateUtils.UnixTimeStampToDateTime(newStageStartTime);                        

                        if (resp.status == AdminRespStatus.OK)
                        {
                            stage.TryNudgeForNextStage();

                        }
            }
            );
		}


	}

};
