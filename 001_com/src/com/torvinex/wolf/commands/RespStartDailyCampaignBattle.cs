/*
 * Message holding one optional PlayerToAttackTO at key 1. ReadKey decodes it with ReadObject and
 * skips every other key, and Write emits it only when it is present.
 */
using System.ComponentModel;

using raksha;

namespace com.torvinex.wolf.commands
{
    public class RespStartDailyCampaignBattle : ProtoItem
    {
        #region Fields
        
        [DefaultValue(null)]
        public PlayerToAttackTO playerToAttack;
        
        #endregion

        public RespStartDailyCampaignBattle()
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
        /// A null playerToAttack writes nothing, so the output is empty and reading it back leaves
        /// the field null.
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
