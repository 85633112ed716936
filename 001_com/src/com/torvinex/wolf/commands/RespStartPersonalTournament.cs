/*
 * Message carrying a StartStatus at key 1, cast from an unsigned integer, and an optional
 * ContestTO at key 2, decoded with ReadObject; other keys are skipped.
 */
using System.ComponentModel;

using raksha;

namespace com.torvinex.wolf.commands
{
    public class RespStartPersonalTournament : ProtoItem
    {
        #region Fields
        
        public StartStatus status;
        
        [DefaultValue(null)]
        public com.torvinex.wolf.model.ContestTO contest;
        
        #endregion

        public RespStartPersonalTournament()
        {
        }

        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1:
                {
                    status = (StartStatus)_input.ReadUint();
                    break;
                }
                
                case 2:
                {
                    contest = (com.torvinex.wolf.model.ContestTO)_input.ReadObject(typeof(com.torvinex.wolf.model.ContestTO));
                    break;
                }
                
                default:
                    _input.Skip();
                    break;
            }
        }

        /// <summary>
        /// Writes status unconditionally, including its zero value, and appends contest under key 2
        /// only when non-null, so the status alone can make up the output.
        /// </summary>
        public override void Write(ProtoOutput _output)
        {
            _output.Write(1, (uint)this.status);
            if (this.contest != null)
            {
                _output.Write(2, this.contest);
            }
        }
    }
}
