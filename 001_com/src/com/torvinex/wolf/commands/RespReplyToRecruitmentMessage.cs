/*
 * Message that reuses RespRequestMembership.RequestMembershipStatus for its single status field at
 * key 1, read as an unsigned integer and cast.
 */
using System.ComponentModel;

using raksha;

namespace com.torvinex.wolf.commands
{
    public class RespReplyToRecruitmentMessage : ProtoItem
    {
        #region Fields
        
        [DefaultValue(RespRequestMembership.RequestMembershipStatus.Unknown)]
        public RespRequestMembership.RequestMembershipStatus status;
        
        #endregion

        public RespReplyToRecruitmentMessage()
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

        /// <summary>
        /// Unknown (0) is the default and is not written: a status of Full goes out as key 1 with
        /// value 2, while Unknown leaves the output empty.
        /// </summary>
        public override void Write(ProtoOutput _output)
        {
            if ((this.status) != (RespRequestMembership.RequestMembershipStatus.Unknown))
            {
                _output.Write(1, (uint)this.status);
            }
        }
    }
}
