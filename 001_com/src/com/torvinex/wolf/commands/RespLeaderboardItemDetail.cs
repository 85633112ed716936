/*
 * Returns leaderboard entries as a PlayerLeaderBoardItemTO array under key 1, and other keys are
 * skipped. Write sends the array unless it is null, including when it is empty, and a missing key
 * leaves the initializer.
 */
namespace com.torvinex.wolf.commands {
    using com.torvinex.wolf.model;
    using raksha;

    public class RespLeaderboardItemDetail : ProtoItem {

        public PlayerLeaderBoardItemTO[] items = new PlayerLeaderBoardItemTO[0];

        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
                case 1:
                    this.items = (PlayerLeaderBoardItemTO[]) _input.ReadObjects(typeof(PlayerLeaderBoardItemTO));
                    break;

                default:
                    _input.Skip();
                    break;
            }
        }

        public override void Write(ProtoOutput _output) {
            if (this.items != null) {
                _output.Write(1, this.items);
            }
        }
    }
}
