/*
 * Admin command asking the server to complete an alliance project at the template's upgrade path
 * and level, for the player's alliance. SendCompleteProject builds the command and runs it with an
 * empty response callback, so the reply changes nothing on the client.
 */
using com.torvinex.wolf.admin;
using System;
using com.torvinex.wolf.config;

namespace comms {
    public class CompleteProjectCommand : AdminServiceCommand {

        string allianceid;
        private AllianceProjectTemplate projectTemplate;

        public CompleteProjectCommand() {
        }

        protected override AdminReqRepType Type() {
            return AdminReqRepType.CompleteProject;
        }

        protected override void Execute(AdminReq req) {
            Logger.InfoCh("comms","complete project");
            // The alliance id is null when the player has no alliance, and it is sent as it is.
            req.completeProject = new ReqCompleteProject() {
                allianceId = this.allianceid,
                upgradePath = this.projectTemplate.upgradePath.id,
                level = this.projectTemplate.level
            };

        }

        public static void SendCompleteProject(AllianceProjectTemplate projectTemplate) {
            Alliance alliance = Session.Instance.MyAlliance;

            CompleteProjectCommand command = new CompleteProjectCommand() {
                allianceid = alliance == null ? null : alliance.Id,
                projectTemplate = projectTemplate
            };
            UnityEngine.Debug.Log("sending complete...");
            command.Execute(
                delegate (AdminResp resp)
            {

            });
        }
    }
}
