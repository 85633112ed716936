/*
 * Message whose only field, result, is read from key 1 as an unsigned integer and cast to
 * SetNameResult; every other key is skipped.
 */
using raksha;

namespace com.torvinex.wolf.commands
{
    public class RespSetAllianceName : ProtoItem
    {
        #region Fields
        
        public SetNameResult result;
        
        #endregion

        public RespSetAllianceName()
        {
        }

        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1:
                {
                    result = (SetNameResult)_input.ReadUint();
                    break;
                }
                
                default:
                    _input.Skip();
                    break;
            }
        }

        /// <summary>
        /// result is written on every call, including when it still holds its zero default.
        /// </summary>
        public override void Write(ProtoOutput _output)
        {
            _output.Write(1, (uint)this.result);
        }
    }
}
