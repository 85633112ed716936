/*
 * Carries the result of a chest purchase as a protobuf-net message: a required status from a
 * nested enum and an optional reward id.
 */
using ProtoBuf;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;


namespace com.torvinex.wolf.commands
{
    [ProtoContract]
    public class RespBuyChest : IExtensible {
        
        /// <summary>
        /// Unknown is 0 and is the default; Ok and ChestNotAvailable take 1 and 2 on the wire.
        /// </summary>
        [ProtoContract()]
        public enum BuyChestStatus {
        
            [ProtoEnum(Name = @"Unknown", Value = 0)]
            Unknown = 0,
            
            [ProtoEnum(Name = @"Ok", Value = 1)]
            Ok = 1,
            
            [ProtoEnum(Name = @"ChestNotAvailable", Value = 2)]
            ChestNotAvailable = 2
        }

    
        [ProtoMember(1, IsRequired = true , Name="status", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(RespBuyChest.BuyChestStatus.Unknown)]
        public RespBuyChest.BuyChestStatus status = RespBuyChest.BuyChestStatus.Unknown;
        
        /// <summary>
        /// An empty id matches the DefaultValue and is not written, so a reader that finds no tag 2
        /// gets the empty initial value.
        /// </summary>
        [ProtoMember(2, IsRequired = false , Name="rewardId", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string rewardId = "";
    
        private IExtension extensionObject;
        public RespBuyChest() {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            {return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }
}
