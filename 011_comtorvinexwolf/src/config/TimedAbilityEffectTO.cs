/*
 * Protobuf-net message listing the timings of a timed ability effect and the fallback ability ids.
 * Both are repeated fields that start out as empty arrays when constructed, and unknown fields are
 * kept through IExtensible.
 */
namespace com.torvinex.wolf.config
{
	using System;
	using ProtoBuf;
	
	[Serializable, ProtoContract(Name=@"TimedAbilityEffectTO")]
	public class TimedAbilityEffectTO : global::ProtoBuf.IExtensible
	{
		private ProtoBuf.IExtension extensionObject;
		[ProtoMember(1, Name=@"timings", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public TimedAbilityEffectTimingTO[] timings = new TimedAbilityEffectTimingTO[0];
		[ProtoMember(2, Name=@"fallbackAbility", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string[] fallbackAbility = new string[0];
		public TimedAbilityEffectTO() {}
			
		#region IExtensible
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}
	
}
