/*
 * Carries a single required code string as a protobuf-net message, with any unknown tags kept in
 * the extension object.
 */
using ProtoBuf;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;


namespace com.torvinex.wolf.commands
{
    [ProtoContract]
    public class ReqRedeemPromoCode : IExtensible {
    
        /// <summary>
        /// Null until set; written as a length-prefixed UTF-8 field.
        /// </summary>
        [ProtoMember(1, IsRequired = true , Name="code", DataFormat = DataFormat.Default)]
        public string code;
    
        private IExtension extensionObject;
        public ReqRedeemPromoCode() {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            {return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }
}
