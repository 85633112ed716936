/*
 * Message carrying a StartPurchaseStatus at key 1, read as an unsigned integer and cast to the
 * nested three-member enum; every other key is skipped.
 */
using System.ComponentModel;

using raksha;

namespace com.torvinex.wolf.commands
{
    public class RespStartPurchase : ProtoItem
    {
        #region Fields
        
        [DefaultValue(RespStartPurchase.StartPurchaseStatus.Unknown)]
        public RespStartPurchase.StartPurchaseStatus status;
        
        #endregion
        
        #region Nested Types
        
        /// <summary>
        /// Wire values are the member numbers 0 to 2; larger values still cast into the field as
        /// undeclared enum values.
        /// </summary>
        public enum StartPurchaseStatus
        {
            Unknown = 0,
            Ok = 1,
            BundleNotAvailable = 2,
        }
        
        #endregion

        public RespStartPurchase()
        {
        }

        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1:
                {
                    status = (RespStartPurchase.StartPurchaseStatus)_input.ReadUint();
                    break;
                }
                
                default:
                    _input.Skip();
                    break;
            }
        }

        public override void Write(ProtoOutput _output)
        {
            // Unknown (0) is left out, while Ok (1) or BundleNotAvailable (2) puts key 1 on the
            // wire, so an absent key reads back as Unknown.
            if ((this.status) != (RespStartPurchase.StartPurchaseStatus.Unknown))
            {
                _output.Write(1, (uint)this.status);
            }
        }
    }
}
