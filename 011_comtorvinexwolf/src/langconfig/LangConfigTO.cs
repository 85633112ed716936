/*
 * Protobuf-net contract for the whole language config: a version string, a selectedLanguage
 * string, optional LangSettingsTO, and repeated translations and languages. Field numbers jump
 * from 4 to 7, and the numbers in place must stay fixed to read data already written.
 */
namespace com.torvinex.wolf.langconfig
{
	using ProtoBuf;
	
	[global::ProtoBuf.ProtoContract(Name="LangConfigTO")]
	public class LangConfigTO : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public LangConfigTO() {
		}
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="version", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string version = "";
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="selectedLanguage", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string selectedLanguage = "";
		
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="settings", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::com.torvinex.wolf.langconfig.LangSettingsTO settings = null;
		
		/// <summary>
		/// Both arrays start empty, so LangConfig.Populate can read their Length even when the
		/// stream has no entries.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="translations", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::com.torvinex.wolf.langconfig.TranslationTO[] translations = new TranslationTO[0];
		
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="languages", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::com.torvinex.wolf.langconfig.LanguageConfigTO[] languages = new LanguageConfigTO[0];

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
