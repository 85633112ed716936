/*
 * Protobuf-net message for a titan requirement: an optional titan id, a minimum level and a
 * minimum titan count.
 */
namespace com.torvinex.wolf.config
{
	using System;
	using ProtoBuf;
	
	[Serializable, ProtoContract(Name=@"TitanRequirementTO")]
	public class TitanRequirementTO : global::ProtoBuf.IExtensible
	{
		private ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// A null titan id makes TitanRequirement.titan return null without a lookup.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name=@"titan", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string titan = "";
		/// <summary>
		/// A new instance starts with minLevel 1 and minTitanCount 0.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name=@"minLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint minLevel = 1u;
		[ProtoMember(3, IsRequired = false, Name=@"minTitanCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint minTitanCount = default(uint);
		public TitanRequirementTO() {}
			
		#region IExtensible
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}
	
}
