/*
 * Top-level validator request: a type code plus an optional battle validation payload that stays
 * null unless set; the XML root is not marked nillable, and the class is also a protobuf contract.
 */
using System.Xml.Serialization;
using ProtoBuf;

namespace com.torvinex.wolf.validator {
    
    /// <remarks/>
    [XmlRoot(ElementName="ValidatorRequest", Namespace="http://torvinex.com/xsd", IsNullable=false)]
    [ProtoContract()]
    public partial class ValidatorRequest : IExtensible {
        
        /// <remarks/>
        public ValidatorReqRepType type;
        
        /// <remarks/>
        public ReqValidateBattle validateBattle = null;
        
        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject (bool createIfMissing) {
            return Extensible.GetExtensionObject (ref extensionObject, createIfMissing);
        }
    }
}
