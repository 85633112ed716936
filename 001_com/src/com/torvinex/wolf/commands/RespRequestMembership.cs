/*
 * Message carrying one RequestMembershipStatus at key 1. The nested enum is also the status type
 * of RespReplyToRecruitmentMessage, so changing its numbering changes how both messages read and
 * write.
 */
using System.ComponentModel;

using raksha;

namespace com.torvinex.wolf.commands
{
    public class RespRequestMembership : ProtoItem
    {
        #region Fields
        
        [DefaultValue(RespRequestMembership.RequestMembershipStatus.Unknown)]
        public RespRequestMembership.RequestMembershipStatus status;
        
        #endregion
        
        #region Nested Types
        
        /// <summary>
        /// Member numbers are the wire values; ReadKey casts any unsigned value into this type,
        /// including values with no declared member.
        /// </summary>
        public enum RequestMembershipStatus
        {
            Unknown = 0,
            Ok = 1,
            Full = 2,
            TooManyRequests = 3,
            Empty = 4,
            Closed = 5,
            Unused2 = 6,
            Unused3 = 7,
            Unused4 = 8,
        }
        
        #endregion

        public RespRequestMembership()
        {
        }

        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1:
                {
                    status = (RespRequestMembership.RequestMembershipStatus)_input.ReadUint();
                    break;
                }
                
                default:
                    _input.Skip();
                    break;
            }
        }

        public override void Write(ProtoOutput _output)
        {
            // Leaving Unknown out keeps the default off the wire; reading an empty output back
            // leaves status at 0, which is Unknown.
            if ((this.status) != (RespRequestMembership.RequestMembershipStatus.Unknown))
            {
                _output.Write(1, (uint)this.status);
            }
        }
    }
}
