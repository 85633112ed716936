using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;

namespace comms
{
    /// <summary>
    /// Tells the server a contest stage has run out so it moves the contest on; the new state comes
    /// back with the contest updates.
    /// </summary>
    public class NudgeContestCommand : WolfServiceCommand
    {
        private string contestId;
        private ContestTemplate contestTemplate;
        private ContestStage stageTemplate;

        public NudgeContestCommand()
        {
        }

        public static void CreateAndEnqueue(string contestId, ContestTemplate contestTemplate, ContestStage stageTemplate)
        {
            Session.Instance.Network.Enqueue(new NudgeContestCommand
            {
                contestId = contestId,
                contestTemplate = contestTemplate,
                stageTemplate = stageTemplate
            });
        }

        protected override void Execute(WolfServiceReq req)
        {
            req.nudgeContest = new ReqNudgeContest
            {
                contestTemplateId = contestTemplate.id,
                stageId = stageTemplate.id,
                contestId = contestId
            };
        }
    }
}
