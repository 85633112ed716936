/*
 * Admin command asking the server to load a saved test battle by name. It only puts the name into
 * the request.
 */
using System;
using com.torvinex.wolf.admin;

namespace comms {
    public class LoadTestBattleCommand : AdminServiceCommand {
        
        string name;

        public LoadTestBattleCommand(string name ) {
            this.name = name;
        }

        protected override AdminReqRepType Type() {
            return AdminReqRepType.LoadTestBattle;
        }

        protected override void Execute(AdminReq req) {
            req.loadTestBattle = new ReqLoadTestBattle {
                name = this.name
            };
        }
    }
}
