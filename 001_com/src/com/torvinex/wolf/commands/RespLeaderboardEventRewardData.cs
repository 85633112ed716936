/*
 * Returns reward groups as a LeaderboardEventRewardItemTO array under key 1. ReadKey skips any
 * other key. Write outputs the array whenever it is not null, and without key 1 a reader keeps the
 * empty array.
 */
namespace com.torvinex.wolf.commands {
    using raksha;

    public class RespLeaderboardEventRewardData : ProtoItem {

        public LeaderboardEventRewardItemTO[] rewardGroups = new LeaderboardEventRewardItemTO[0];

        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
                case 1:
                    this.rewardGroups = (LeaderboardEventRewardItemTO[]) _input.ReadObjects(typeof(LeaderboardEventRewardItemTO));
                    break;

                default:
                    _input.Skip();
                    break;
            }
        }

        public override void Write(ProtoOutput _output) {
            if (this.rewardGroups != null) {
                _output.Write(1, this.rewardGroups);
            }
        }
    }
}
