/*
 * Holds a single PlayerToAttackTO under key 1, and any other key goes to Skip. Write sends the
 * object only when it is not null, so a missing one reads back as null.
 */
namespace com.torvinex.wolf.commands {
    using raksha;
    using System.ComponentModel;

    public class RespFindSurvivalModePlayerToAttack : ProtoItem {

        [DefaultValue((string) null)]
        public PlayerToAttackTO playerToAttack;

        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
                case 1:
                    this.playerToAttack = (PlayerToAttackTO) _input.ReadObject(typeof(PlayerToAttackTO));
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
        }
    }
}
