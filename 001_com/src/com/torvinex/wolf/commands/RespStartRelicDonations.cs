/*
 * Message holding just a StartStatus at key 1, cast from an unsigned integer on read; other keys
 * are skipped.
 */
using raksha;

namespace com.torvinex.wolf.commands
{
    public class RespStartRelicDonations : ProtoItem
    {
        #region Fields
        
        public StartStatus status;
        
        #endregion

        public RespStartRelicDonations()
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
                
                default:
                    _input.Skip();
                    break;
            }
        }

        /// <summary>
        /// The status is written on every call, including its zero default, so key 1 is always
        /// present.
        /// </summary>
        public override void Write(ProtoOutput _output)
        {
            _output.Write(1, (uint)this.status);
        }
    }
}
