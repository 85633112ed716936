namespace com.torvinex.wolf.config
{
	/// <summary>
	/// Transfer object listing tags for a tag-modifying effect.
	/// </summary>
	public class ModifyTagEffectTO : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		
		public ModifyTagEffectTO(){}
		/* Tags to be added to the building while the effect is active (optional)
		*/
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"add_tags", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string[] addTags = new string[0];
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
