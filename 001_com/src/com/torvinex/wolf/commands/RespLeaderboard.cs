/*
 * Wraps one LeaderboardDataTO under key 1. ReadKey stores it and skips other keys. Write sends it
 * only when it is not null, so reading a message without key 1 leaves the field null.
 */
namespace com.torvinex.wolf.commands {
    using com.torvinex.wolf.model;
    using raksha;
    using System.ComponentModel;

    public class RespLeaderboard : ProtoItem {
        [DefaultValue((string) null)]
        public LeaderboardDataTO leaderboard;

        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
                case 1:
                    this.leaderboard = (LeaderboardDataTO) _input.ReadObject(typeof(LeaderboardDataTO));
                    break;

                default:
                    _input.Skip();
                    break;
            }
        }

        public override void Write(ProtoOutput _output) {
            if (this.leaderboard != null) {
                _output.Write(1, this.leaderboard);
            }
        }
    }
}
