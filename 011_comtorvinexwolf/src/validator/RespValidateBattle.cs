/*
 * Battle validation response returning a battle result, rooted as RespValidateBattle in the
 * torvinex xsd namespace and marked serializable.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;

namespace com.torvinex.wolf.validator {
    
	using com.torvinex.wolf.model;
    
    /// <remarks/>
    [XmlRoot("RespValidateBattle", Namespace="http://torvinex.com/xsd")]
    [System.SerializableAttribute()]
    public partial class RespValidateBattle : IExtensible {
        
        /// <remarks/>
        public BattleResultTO battleResult;

        /// <summary>
        /// Holds unknown protobuf fields, created on demand when createIfMissing is true.
        /// </summary>
        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject (bool createIfMissing) {
            return Extensible.GetExtensionObject (ref extensionObject, createIfMissing);
        }
    }
}
