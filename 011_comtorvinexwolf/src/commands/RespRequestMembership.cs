/*
 * Reply reporting the outcome of a membership request through a nested status enum encoded as a
 * varint.
 */
using System;
using ProtoBuf;

namespace com.torvinex.wolf.commands
{
	[Serializable, ProtoContract(Name=@"RespRequestMembership")]
	public class RespRequestMembership : IExtensible
	{
			
		/// <summary>
		/// Members are pinned to wire numbers 0 through 8, and both sides interpret a status only
		/// by that number, so changing one alters its meaning on the wire.
		/// </summary>
		[ProtoContract(Name=@"RequestMembershipStatus")]
		public enum RequestMembershipStatus
		{
			
			[ProtoEnum(Name=@"Unknown", Value=0)]
			Unknown = 0,
			
			[ProtoEnum(Name=@"Ok", Value=1)]
			Ok = 1,
			
			[ProtoEnum(Name=@"Full", Value=2)]
			Full = 2,
			
			[ProtoEnum(Name=@"TooManyRequests", Value=3)]
			TooManyRequests = 3,
			
			[ProtoEnum(Name=@"Empty", Value=4)]
			Empty = 4,
			
			[ProtoEnum(Name=@"Closed", Value=5)]
			Closed = 5,
			
			[ProtoEnum(Name=@"Unused2", Value=6)]
			Unused2 = 6,
			
			[ProtoEnum(Name=@"Unused3", Value=7)]
			Unused3 = 7,
			
			[ProtoEnum(Name=@"Unused4", Value=8)]
			Unused4 = 8
		}
	
		/// <summary>
		/// Unknown is the initializer and the declared default, so it is not sent and a missing tag
		/// decodes as Unknown.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(RespRequestMembership.RequestMembershipStatus.Unknown)]
		public RespRequestMembership.RequestMembershipStatus status = RespRequestMembership.RequestMembershipStatus.Unknown;
		
		private IExtension extensionObject;
		
		public RespRequestMembership() {}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
