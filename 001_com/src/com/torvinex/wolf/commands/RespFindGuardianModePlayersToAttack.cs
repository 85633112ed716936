/*
 * Returns a PlayerToAttackTO array under key 1 and a long expiry under key 2. Any other key is
 * skipped on read.
 */
namespace com.torvinex.wolf.commands {
    using raksha;
    using System;
    using System.ComponentModel;

    public class RespFindGuardianModePlayersToAttack : ProtoItem {

        public PlayerToAttackTO[] playerToAttack = new PlayerToAttackTO[0];
        [DefaultValue((long) 0L)]
        public long expiry = Convert.ToInt64(0);

        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
                case 1:
                    // Without key 1, the list stays the empty array set above.
                    this.playerToAttack = (PlayerToAttackTO[]) _input.ReadObjects(typeof(PlayerToAttackTO));
                    break;

                case 2:
                    this.expiry = _input.ReadLong();
                    break;

                default:
                    _input.Skip();
                    break;
            }
        }

        public override void Write(ProtoOutput _output) {
            if (this.playerToAttack != null) {
                _output.Write(1, this.playerToAttack);
            }
            if (this.expiry != 0) {
                _output.Write(2, this.expiry);
            }
        }
    }
}
