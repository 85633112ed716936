/*
 * Transfer object for a rarity tier: id, colour and name strings, an optional maxTitanLevelRange
 * that stays null when absent, and an extensions array of key-value pairs that starts empty.
 */
using ProtoBuf;

namespace com.torvinex.wolf.config
{
	public class RarityTO : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public string id = "";
		public global::com.torvinex.wolf.config.IntRangeTO maxTitanLevelRange = null;
		public string colour = "";
		public string name = "";
		public global::com.torvinex.wolf.config.StringKeyStringValuePair[] extensions = new com.torvinex.wolf.config.StringKeyStringValuePair[0];
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
