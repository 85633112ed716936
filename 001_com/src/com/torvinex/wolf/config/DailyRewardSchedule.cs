/*
 * Pairs an id with a list of rewards, read and written as keys 1 and 2 of the RakshaItem stream.
 */
using System;
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config {
    public class DailyRewardSchedule : RakshaItem {
        public DailyRewardSchedule () {}
        public DailyRewardSchedule (RakshaRoot root) : base (root) {}

        [DefaultValue("")] public string id = string.Empty;

        public BaseReward[] rewards = new BaseReward[]{};

        protected override void ReadKey(int _key, ProtoInput _input) {
            switch(_key) {
                case 1: id = _input.ReadString(); break;
                // Each reward is created through BaseReward.ReadAndCreate, as in the other reward
                // lists.
                case 2: rewards = (BaseReward[])_input.ReadObjects(typeof(BaseReward), BaseReward.ReadAndCreate); break;
                default: _input.Skip(); break;
            }
        }

        public override void Write(ProtoOutput _output) {
            // A null or empty id is left out here, whereas DailyCampaign always writes its id.
            if (id != null && id != string.Empty) _output.Write(1, id);
            if (rewards != null) _output.Write(2, rewards);
        }
    }
}
