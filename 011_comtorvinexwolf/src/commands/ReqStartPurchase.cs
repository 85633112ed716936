/*
 * Carries a purchase start as a protobuf-net message: a required bundle id, a required store type
 * enum, an optional purchase time and an optional time-limited bundle id.
 */
using ProtoBuf;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;


namespace com.torvinex.wolf.commands
{
    [ProtoContract]
    public class ReqStartPurchase : IExtensible {
    
        [ProtoMember(1, IsRequired = true , Name="bundleId", DataFormat = DataFormat.Default)]
        public string bundleId;
        
        /// <summary>
        /// Required, so the store type is written even when it holds zero, the value it has before
        /// being set.
        /// </summary>
        [ProtoMember(2, IsRequired = true , Name="storeType", DataFormat = DataFormat.TwosComplement)]
        public StoreType storeType;
        
        /// <summary>
        /// 0 matches the DefaultValue and is left off the wire.
        /// </summary>
        [ProtoMember(3, IsRequired = false , Name="purchaseTime", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(long))]
        public long purchaseTime = 0L;
        
        [ProtoMember(4, IsRequired = false , Name="timeLimitedBundleId", DataFormat = DataFormat.Default)]
        public string timeLimitedBundleId = "";
    
        private IExtension extensionObject;
        public ReqStartPurchase() {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            {return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }
}
