/*
 * Protobuf-net message holding the switch id for a switch reward. Unknown fields read from the
 * wire are kept in extensionObject through the IExtensible member.
 */
namespace com.torvinex.wolf.config
{
	using System;
	using ProtoBuf;
	
	[Serializable, ProtoContract(Name=@"SwitchRewardTO")]
	public class SwitchRewardTO : global::ProtoBuf.IExtensible
	{
		private ProtoBuf.IExtension extensionObject;
		[ProtoMember(2, IsRequired = false, Name=@"playerSwitch", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string playerSwitch = "";
		public SwitchRewardTO() {}
			
		#region IExtensible
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}
	
}
