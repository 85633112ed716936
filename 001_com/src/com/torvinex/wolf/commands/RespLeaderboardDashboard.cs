/*
 * Returns several leaderboards as a LeaderboardDataTO array under key 1, and other keys are
 * skipped. Write sends the array unless it is null, and an absent key 1 leaves the empty
 * initializer.
 */
namespace com.torvinex.wolf.commands {
    using com.torvinex.wolf.model;
    using raksha;

    public class RespLeaderboardDashboard : ProtoItem {

        public LeaderboardDataTO[] leaderboards = new LeaderboardDataTO[0];

        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
                case 1:
                    this.leaderboards = (LeaderboardDataTO[]) _input.ReadObjects(typeof(LeaderboardDataTO));
                    break;

                default:
                    _input.Skip();
                    break;
            }
        }

        public override void Write(ProtoOutput _output) {
            if (this.leaderboards != null) {
                _output.Write(1, this.leaderboards);
            }
        }
    }
}
