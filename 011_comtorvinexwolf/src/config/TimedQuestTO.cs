/*
 * Protobuf-net message for a timed quest: start and end times, a stat id with a target value, and
 * a difficulty, under field numbers 2 to 6.
 */
namespace com.torvinex.wolf.config
{
	using System;
	using ProtoBuf;
	
	[Serializable, ProtoContract(Name=@"TimedQuestTO")]
	public class TimedQuestTO : global::ProtoBuf.IExtensible
	{
		private ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// startTime and endTime use FixedSize, so each 64-bit value always takes 8 bytes on the
		/// wire regardless of magnitude.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name=@"startTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong startTime = default(ulong);
		[ProtoMember(3, IsRequired = false, Name=@"endTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong endTime = default(ulong);
		[ProtoMember(4, IsRequired = false, Name=@"statId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string statId = "";
		/// <summary>
		/// statValue and difficulty are varints instead, so small numbers stay short.
		/// </summary>
		[ProtoMember(5, IsRequired = false, Name=@"statValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint statValue = default(uint);
		[ProtoMember(6, IsRequired = false, Name=@"difficulty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint difficulty = default(uint);
		public TimedQuestTO() {}
			
		#region IExtensible
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}
	
}
