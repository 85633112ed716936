/*
 * Reply that reports a donation outcome through a nested status enum encoded as a varint.
 */
using System;
using ProtoBuf;

namespace com.torvinex.wolf.commands
{
	[Serializable, ProtoContract(Name=@"RespDonateTroop")]
	public class RespDonateTroop : IExtensible
	{
			
		/// <summary>
		/// Only the numbers travel on the wire, so renumbering or reordering these members changes
		/// how older peers read a status.
		/// </summary>
		[ProtoContract(Name=@"DonateStatus")]
		public enum DonateStatus
		{
			
			[ProtoEnum(Name=@"Unknown", Value=0)]
			Unknown = 0,
			
			[ProtoEnum(Name=@"Ok", Value=1)]
			Ok = 1,
			
			[ProtoEnum(Name=@"Full", Value=2)]
			Full = 2,
			
			[ProtoEnum(Name=@"Rejected", Value=3)]
			Rejected = 3,
			
			[ProtoEnum(Name=@"Unused4", Value=4)]
			Unused4 = 4,
			
			[ProtoEnum(Name=@"Unused5", Value=5)]
			Unused5 = 5
		}
	
		/// <summary>
		/// Unknown is both the initializer and the declared default, so it is never written and an
		/// absent tag reads back as Unknown.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(RespDonateTroop.DonateStatus.Unknown)]
		public RespDonateTroop.DonateStatus status = RespDonateTroop.DonateStatus.Unknown;
		
		private IExtension extensionObject;
		
		public RespDonateTroop() {}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
