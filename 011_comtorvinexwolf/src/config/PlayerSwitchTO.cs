namespace com.torvinex.wolf.config
{
	/// <summary>
	/// Transfer object for a player switch; id is required and has no initializer.
	/// </summary>
	public class PlayerSwitchTO : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		
		/* id
		*/
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string id;
		
		/* if it is awarded by the server is irrelevant since the server sends all
		the awards
		*/
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"serverAwarded", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool serverAwarded = false;
		
		/* flag for completed switch removal
		*/
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"canBeRemoved", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool canBeRemoved = false;
		
		/* Hidden information related to server
		*/
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"extensions", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[0];
		
		public PlayerSwitchTO(){}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
