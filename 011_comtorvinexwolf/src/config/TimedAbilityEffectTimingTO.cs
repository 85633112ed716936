/*
 * Protobuf-net message for one timing entry: a minimum time, ability ids, flag lists to include or
 * exclude targets, and a target range and count. Each value sits under a fixed field number.
 */
namespace com.torvinex.wolf.config
{
	using System;
	using ProtoBuf;
	
	[Serializable, ProtoContract(Name=@"TimedAbilityEffectTimingTO")]
	public class TimedAbilityEffectTimingTO : global::ProtoBuf.IExtensible
	{
		private ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Floats here use FixedSize, so minTime and targetableRange take 4 bytes each on the wire.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name=@"minTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float minTime = default(float);
		[ProtoMember(2, Name=@"abilities", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string[] abilities = new string[0];
		[ProtoMember(3, Name=@"targetableFlags", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string[] targetableFlags = new string[0];
		[ProtoMember(4, Name=@"notTargetableFlags", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string[] notTargetableFlags = new string[0];
		[ProtoMember(5, IsRequired = false, Name=@"targetableRange", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float targetableRange = default(float);
		/// <summary>
		/// TwosComplement writes the unsigned count as a plain varint, so small counts such as 3
		/// take a single byte.
		/// </summary>
		[ProtoMember(6, IsRequired = false, Name=@"targetableCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint targetableCount = default(uint);
		public TimedAbilityEffectTimingTO() {}
			
		#region IExtensible
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}
	
}
