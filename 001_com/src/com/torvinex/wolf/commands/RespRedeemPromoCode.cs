/*
 * Message carrying a single RedeemPromoCodeResult under key 1, read as an unsigned integer and
 * cast to the nested enum; every other key is skipped.
 */
using raksha;

namespace com.torvinex.wolf.commands
{
    public class RespRedeemPromoCode : ProtoItem
    {
        #region Fields
        
        public RespRedeemPromoCode.RedeemPromoCodeResult result;
        
        #endregion
        
        #region Nested Types
        
        /// <summary>
        /// Member numbers are the wire values; ReadKey's cast accepts any unsigned value, so 11 or
        /// more lands in the field as an undeclared enum value.
        /// </summary>
        public enum RedeemPromoCodeResult
        {
            Unknown = 0,
            Ok = 1,
            Expired = 2,
            CodeAlreadyRedeemed = 3,
            CodeTypeAlreadyRedeemed = 4,
            InvalidCode = 5,
            NotActiveYet = 6,
            Unused1 = 7,
            Unused2 = 8,
            Unused3 = 9,
            Unused4 = 10,
        }
        
        #endregion

        public RespRedeemPromoCode()
        {
        }

        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1:
                {
                    result = (RespRedeemPromoCode.RedeemPromoCodeResult)_input.ReadUint();
                    break;
                }
                
                default:
                    _input.Skip();
                    break;
            }
        }

        public override void Write(ProtoOutput _output)
        {
            // Unlike the status fields that omit Unknown, result is written on every call, even
            // when it is Unknown (0), so key 1 is always present.
            _output.Write(1, (uint)this.result);
        }
    }
}
