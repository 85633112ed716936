/*
 * Carries the outcome of a membership approval as a protobuf-net message holding one required
 * status drawn from a nested enum.
 */
using ProtoBuf;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;


namespace com.torvinex.wolf.commands
{
    [ProtoContract]
    public class RespApproveMembership : IExtensible {
        
        /// <summary>
        /// The ProtoEnum values fix the numbers written on the wire, so existing members must keep
        /// them; Unknown is 0, the value an unset status holds.
        /// </summary>
        [ProtoContract()]
        public enum ApproveMembershipStatus {
        
            [ProtoEnum(Name = @"Unknown", Value = 0)]
            Unknown = 0,
            
            [ProtoEnum(Name = @"Ok", Value = 1)]
            Ok = 1,
            
            [ProtoEnum(Name = @"Full", Value = 2)]
            Full = 2,
            
            [ProtoEnum(Name = @"OutOfDate", Value = 3)]
            OutOfDate = 3
        }

    
        /// <summary>
        /// Required, so the status is written even when it is Unknown.
        /// </summary>
        [ProtoMember(1, IsRequired = true , Name="status", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(RespApproveMembership.ApproveMembershipStatus.Unknown)]
        public RespApproveMembership.ApproveMembershipStatus status = RespApproveMembership.ApproveMembershipStatus.Unknown;
    
        private IExtension extensionObject;
        public RespApproveMembership() {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            {return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }
}
