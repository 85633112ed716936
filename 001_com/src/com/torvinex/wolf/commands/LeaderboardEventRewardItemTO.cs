/*
 * Ties a leaderboard event reward to a minRankScore and maxRankScore pair, moved through the
 * raksha stream format as keys 1 to 3.
 */
namespace com.torvinex.wolf.commands {
    using System.ComponentModel;
    using raksha;

    public class LeaderboardEventRewardItemTO : ProtoItem {
        [DefaultValue(null)]
        public com.torvinex.wolf.config.LeaderboardEventReward rewardTO;

        /// <summary>
        /// Both bounds lack a DefaultValue, and Write emits them on every call, 0 included.
        /// </summary>
        public long minRankScore;

        public long maxRankScore;

        public LeaderboardEventRewardItemTO() {
        }

        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
            case 1:
                rewardTO = (com.torvinex.wolf.config.LeaderboardEventReward)_input.ReadObject(typeof(com.torvinex.wolf.config.LeaderboardEventReward));
                break;
            case 2:
                minRankScore = _input.ReadLong();
                break;
            case 3:
                maxRankScore = _input.ReadLong();
                break;
            default:
                _input.Skip();
                break;
            }
        }


        /// <summary>
        /// Only rewardTO is optional. A null reward leaves key 1 out and reads back as null, while
        /// keys 2 and 3 are still written.
        /// </summary>
        public override void Write(ProtoOutput _output) {
            if ((this.rewardTO != null)) {
                _output.Write(1, this.rewardTO);
            }
            _output.Write(2, this.minRankScore);
            _output.Write(3, this.maxRankScore);
        }
    }
}
