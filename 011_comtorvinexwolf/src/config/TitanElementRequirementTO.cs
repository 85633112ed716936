/*
 * Protobuf-net message carrying the titan element type that a requirement asks for.
 */
namespace com.torvinex.wolf.config
{
	using System;
	using ProtoBuf;
	
	[Serializable, ProtoContract(Name=@"TitanElementRequirementTO")]
	public class TitanElementRequirementTO : global::ProtoBuf.IExtensible
	{
		private ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// The enum is written as a varint of its numeric value, and a new instance starts at
		/// TitanElementFire.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name=@"elementType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public TitanElementType elementType = TitanElementType.TitanElementFire;
		public TitanElementRequirementTO() {}
			
		#region IExtensible
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}
	
}
