/*
 * Admin command that sends a named village layout and battle result to the server to be saved as a
 * test battle. Execute copies all three constructor values into the request unchanged.
 */
using System;
using com.torvinex.wolf.admin;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;

namespace comms {
    public class SaveTestBattleCommand : AdminServiceCommand {

        string name;

        VillageLayoutTO villageLayout;
        BattleResultTO battleResult;

        public SaveTestBattleCommand(string name, VillageLayoutTO villageLayout, BattleResultTO battleResult ) {

            this.name = name;

            this.villageLayout = villageLayout;
            this.battleResult = battleResult;    
        }

        protected override AdminReqRepType Type() {
            return AdminReqRepType.SaveTestBattle;
        }

        protected override void Execute(AdminReq req) {

            req.saveTestBattle = new ReqSaveTestBattle {
                name = this.name,
                villageLayout  = this.villageLayout,
                battleResult = this.battleResult
            };
       
        }

    }

}
