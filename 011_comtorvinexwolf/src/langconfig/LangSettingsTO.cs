/*
 * Protobuf-net contract for language settings: repeated baked text ids at field 2, and repeated
 * StringKeyStringValuePair entries named extensions at field 666. Both start as empty arrays, so
 * an omitted list reads back empty.
 */
namespace com.torvinex.wolf.langconfig
{
	using ProtoBuf;
	
	[global::ProtoBuf.ProtoContract(Name="LangSettingsTO")]
	public class LangSettingsTO : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public LangSettingsTO() {
		}
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="bakedTexts", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string[] bakedTexts = new string[0];

		
		[global::ProtoBuf.ProtoMember(666, IsRequired = false, Name="extensions", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::com.torvinex.wolf.langconfig.StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[0];
		
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
