/*
 * Claims membership of an alliance by id. Execute clears the local alliance chats and writes the
 * claim request. When the reply carries an alliance, HandleResponse registers it in the session,
 * adds the player with the default role, and loads the returned contests and event scores before
 * the base handling runs.
 */
using OnePF;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

namespace comms
{
    public class ClaimMembershipCommand : WolfServiceCommand
    {
        private string allianceId;

		//----------------------------------------------------------------------
        public static void CreateAndEnqueue(string allianceId)
        {
            var command = new ClaimMembershipCommand();
            command.allianceId = allianceId;

            Session.Instance.Network.Enqueue(command);
        }

		//----------------------------------------------------------------------
        protected override void Execute(WolfServiceReq req)
        {
			// Chats are cleared while the request is built, before the server has answered.
			Session.Instance.Chat.ClearAllianceChats();
            req.claimMembership = new ReqClaimMembership()
            {
                allianceId = this.allianceId,
            };
        }

        internal override void HandleResponse(WolfServiceResp resp)
        {
            RespClaimMembership responseData = resp.claimMembership;

            // With no alliance in the reply nothing local changes, and only the base handling
            // runs.
            if(responseData.alliance != null) // always creates alliance
            {
                UserProfile profile = Session.Instance.Profile;
                AllianceTO alliance = responseData.alliance;

                Alliance allianceModel = Session.Instance.Alliances.PopulateFromTO(alliance, true);
                allianceModel.Members.Add(profile, AllianceUtils.GetDefaultRole());

                profile.Contests.PopulateFromTOs(responseData.contests);

                Session.Instance.EventScores.PopulateFromTO(responseData.eventScore);
            }
            
            base.HandleResponse(resp);
        }

    }
}
