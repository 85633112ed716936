/*
 * Protobuf-net message for a repeating effect: a tick interval, optional damage, ability ids and a
 * caster flag. Each is bound to a fixed field number that existing serialized data depends on.
 */
namespace com.torvinex.wolf.config
{
	using System;
	using ProtoBuf;
	
	[Serializable, ProtoContract(Name=@"TickingEffectTO")]
	public class TickingEffectTO : global::ProtoBuf.IExtensible
	{
		private ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// FixedSize stores the float as 4 bytes on the wire.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name=@"intervalSeconds", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float intervalSeconds = default(float);
		[ProtoMember(3, IsRequired = false, Name=@"damage", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public DamageInfoTO damage = null;
		[ProtoMember(4, Name=@"abilities", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string[] abilities = new string[0];
		/// <summary>
		/// A newly constructed instance starts with useOriginalCaster set to true, not false.
		/// </summary>
		[ProtoMember(5, IsRequired = false, Name=@"useOriginalCaster", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool useOriginalCaster = true;
		public TickingEffectTO() {}
			
		#region IExtensible
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}
	
}
