/*
 * Fetches an alliance's projects and loads them into the alliance. It has two entry points: one
 * for all projects, and one for a single project template that also asks for its leaderboard.
 */
using com.torvinex.wolf.commands;

namespace comms
{
    internal class GetAllianceProjectsCommand : WolfServiceCommand
    {
        Alliance alliance;
        string projectTemplateId;

        public static void Request(Alliance alliance, System.Action<WolfServiceResp> onResponse, System.Action onOffline)
        {
            GetAllianceProjectsCommand getAllianceProjectsCommand = new GetAllianceProjectsCommand();
            getAllianceProjectsCommand.alliance = alliance;
            getAllianceProjectsCommand.Execute(onResponse, onOffline);
        }

        public static void Request(Alliance alliance, string projectTemplateId, System.Action<WolfServiceResp> onResponse, System.Action onOffline)
        {
            GetAllianceProjectsCommand getAllianceProjectsCommand = new GetAllianceProjectsCommand();
            getAllianceProjectsCommand.alliance = alliance;
            getAllianceProjectsCommand.projectTemplateId = projectTemplateId;
            getAllianceProjectsCommand.Execute(onResponse, onOffline);

        }

        /// <summary>
        /// Without a template id, the request carries only the alliance id.
        /// </summary>
        protected override void Execute(WolfServiceReq req)
        {
            req.getAllianceProjects = new ReqGetAllianceProjects
            {
                allianceId = alliance.Id
            };

            // Setting a template id also turns on the leaderboard flag. For example,
            // Request(alliance, "x", ...) asks for project "x" with its leaderboard.
            if (projectTemplateId != null)
            {
                req.getAllianceProjects.projectTemplateId = projectTemplateId;
                req.getAllianceProjects.leaderboard = true;
            }
        }

        internal override void HandleResponse(WolfServiceResp resp)
        {
            // Projects are filled in before base handling, so anything the base handler triggers
            // sees the updated projects.
            if (resp.getAllianceProjects != null)
                alliance.Projects.PopulateFromTO(resp.getAllianceProjects.projects);
            base.HandleResponse(resp);
        }
    }
}
