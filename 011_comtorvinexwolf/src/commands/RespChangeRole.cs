/*
 * Carries the result of a role change as a protobuf-net message: one required status from a nested
 * three-value enum.
 */
using ProtoBuf;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;


namespace com.torvinex.wolf.commands
{
    [ProtoContract]
    public class RespChangeRole : IExtensible {
        
        /// <summary>
        /// Ok is 1 and NotAllowed is 2 on the wire.
        /// </summary>
        [ProtoContract()]
        public enum ChangeStatus {
        
            [ProtoEnum(Name = @"Unknown", Value = 0)]
            Unknown = 0,
            
            [ProtoEnum(Name = @"Ok", Value = 1)]
            Ok = 1,
            
            [ProtoEnum(Name = @"NotAllowed", Value = 2)]
            NotAllowed = 2
        }

    
        /// <summary>
        /// Has no initializer, so an unset status is Unknown, 0; required members are written even
        /// at that value.
        /// </summary>
        [ProtoMember(1, IsRequired = true , Name="status", DataFormat = DataFormat.TwosComplement)]
        public RespChangeRole.ChangeStatus status;
    
        private IExtension extensionObject;
        public RespChangeRole() {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            {return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }
}
