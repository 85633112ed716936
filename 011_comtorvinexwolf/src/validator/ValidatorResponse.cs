/*
 * Top-level validator response holding an optional battle validation result, null until set; it is
 * an anonymous XML type under a named, non-nillable root, and also a protobuf contract.
 */
using System.Xml.Serialization;
using ProtoBuf;

namespace com.torvinex.wolf.validator {
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="ValidatorResponse", Namespace="http://torvinex.com/xsd", IsNullable=false)]
    [ProtoContract()]
    public partial class ValidatorResponse : IExtensible {
        
        /// <remarks/>
        public RespValidateBattle validateBattle = null;
        
        /// <summary>
        /// Backing store for protobuf's unknown-field extension, filled lazily by
        /// Extensible.GetExtensionObject.
        /// </summary>
        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject (bool createIfMissing) {
            return Extensible.GetExtensionObject (ref extensionObject, createIfMissing);
        }
    }
}
