/*
 * Protobuf-net message with a command tag, two float settings and two flags for the time-reversal
 * effect. Field numbers start at 2 and must stay fixed for existing data to be read.
 */
namespace com.torvinex.wolf.config
{
	using System;
	using ProtoBuf;
	
	[Serializable, ProtoContract(Name=@"TimeReverserEffectTO")]
	public class TimeReverserEffectTO : global::ProtoBuf.IExtensible
	{
		private ProtoBuf.IExtension extensionObject;
		[ProtoMember(2, IsRequired = false, Name=@"commandTag", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string commandTag = "";
		/// <summary>
		/// recLength and recFreq use FixedSize, so each is a 4-byte float on the wire.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name=@"recLength", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float recLength = default(float);
		[ProtoMember(4, IsRequired = false, Name=@"recFreq", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float recFreq = default(float);
		/// <summary>
		/// Both flags are false when the message is constructed.
		/// </summary>
		[ProtoMember(5, IsRequired = false, Name=@"reverseHealth", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool reverseHealth = default(bool);
		[ProtoMember(6, IsRequired = false, Name=@"reversePos", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool reversePos = default(bool);
		public TimeReverserEffectTO() {}
			
		#region IExtensible
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}
	
}
