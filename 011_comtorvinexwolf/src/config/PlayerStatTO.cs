namespace com.torvinex.wolf.config
{
	/// <summary>
	/// Transfer object for a player stat definition.
	/// </summary>
	public class PlayerStatTO : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		
		/* id
		*/
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string id = "";
		
		/* days to count on the past for the calculate stat
		* Note: When this is zero or one, it will be ignored.
		As today, the latest date to check in the history is yesterday, the
		minimum valid value for this property would be two. The amount of days
		to check in the past depends on the server processing power.
		*/
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"daysToLive", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint daysToLive = 8;
		
		/* Hidden information related to server
		*/
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"extensions", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[0];
		
		public PlayerStatTO(){}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
