/*
 * Battle validation request carrying a battle result, a village layout, an inline game config, a
 * config URL and defensive titan levels; XmlRoot names its element in the torvinex xsd namespace
 * for XML serialization.
 */
using System.Xml.Serialization;
using ProtoBuf;

namespace com.torvinex.wolf.validator {
	using com.torvinex.wolf.model;
    using com.torvinex.wolf.config;
    
    [XmlRoot("ReqValidateBattle", Namespace="http://torvinex.com/xsd")]
    [ProtoContract()]
    public partial class ReqValidateBattle : IExtensible {
        
        public BattleResultTO battleResult;
        
        public VillageLayout villageLayout;
        
        public GameConfigTO config = null;
        
        public string configUrl = "";

		// since game code 3.101, to fix ONLY -- not used
        public TitanLevelsTO defensiveTitanLevels = null;

		IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject (bool createIfMissing) {
			return Extensible.GetExtensionObject (ref extensionObject, createIfMissing);
		}
    }
}
