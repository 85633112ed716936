/*
 * Start-contest command for elite mode. It sends the contest template id in a startEliteMode
 * request and reads the status and contest back from the startEliteMode response. StartCoroutine
 * runs the shared start flow on the session and returns the Coroutine so callers can wait on it.
 */
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using UnityEngine;

namespace comms {
    public class StartEliteModeCommand : StartContestCommand {

        public StartEliteModeCommand() {
		}

        protected override void Execute(WolfServiceReq req) {
            req.startEliteMode = new ReqStartEliteMode {
                contestTemplateId = contest.id                
            };
		}

        public static Coroutine StartCoroutine(ContestTemplate contest) {
            StartEliteModeCommand command = new StartEliteModeCommand() {
                contest = contest
            };

            return Session.Instance.StartCoroutine(command.StartContestCoroutine());
        }

        protected override StartStatus getStatus(WolfServiceResp resp) {
            return resp.startEliteMode.status;
        }

        protected override ContestTO getContest(WolfServiceResp resp) {
            return resp.startEliteMode.contest;
        }
    }
}
