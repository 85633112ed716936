/*
 * Message holding one optional PlayerToAttackTO under key 1. ReadKey decodes it with ReadObject
 * and skips every other key, and Write emits it only when it is set.
 */
using System.ComponentModel;

using raksha;

namespace com.torvinex.wolf.commands
{
    public class RespRecordBattleRestart : ProtoItem
    {
        #region Fields
        
        [DefaultValue(null)]
        public PlayerToAttackTO playerToAttack;
        
        #endregion
        

        public RespRecordBattleRestart()
        {
        }

        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1:
                {
                    playerToAttack = (PlayerToAttackTO)_input.ReadObject(typeof(PlayerToAttackTO));
                    break;
                }
                
                default:
                    _input.Skip();
                    break;
            }
        }

        /// <summary>
        /// A null playerToAttack produces no key at all, so reading this output into a fresh
        /// instance leaves the field null again.
        /// </summary>
        public override void Write(ProtoOutput _output)
        {
            if (this.playerToAttack != null)
            {
                _output.Write(1, this.playerToAttack);
            }
        }
    }
}
