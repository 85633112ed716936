/*
 * Returns a BaseReward array under key 1. Unlike the other list responses, ReadKey gives
 * ReadObjects the BaseReward.ReadAndCreate delegate along with the element type. Write sends the
 * array whenever it is not null, and other keys are skipped on read.
 */
namespace com.torvinex.wolf.commands {
    using com.torvinex.wolf.config;
    using raksha;
    using System;

    public class RespGetPossibleRewards : ProtoItem {

        public BaseReward[] possibleRewards = new BaseReward[0];

        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
                case 1:
                    this.possibleRewards = (BaseReward[]) _input.ReadObjects(typeof(BaseReward), BaseReward.ReadAndCreate);
                    break;

                default:
                    _input.Skip();
                    break;
            }
        }

        public override void Write(ProtoOutput _output) {
            if (this.possibleRewards != null) {
                _output.Write(1, this.possibleRewards);
            }
        }
    }
}
