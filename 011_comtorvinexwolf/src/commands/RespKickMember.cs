/*
 * Reply reporting a kick outcome through a nested status enum.
 */
using System;
using ProtoBuf;

namespace com.torvinex.wolf.commands
{
	[Serializable, ProtoContract(Name=@"RespKickMember")]
	public class RespKickMember : IExtensible
	{
			
		/// <summary>
		/// Values travel as varint numbers, so Unknown (0), Ok (1) and NotAllowed (2) must keep
		/// these numbers.
		/// </summary>
		[ProtoContract(Name=@"KickStatus")]
		public enum KickStatus
		{
			
			[ProtoEnum(Name=@"Unknown", Value=0)]
			Unknown = 0,
			
			[ProtoEnum(Name=@"Ok", Value=1)]
			Ok = 1,
			
			[ProtoEnum(Name=@"NotAllowed", Value=2)]
			NotAllowed = 2
		}
	
		/// <summary>
		/// With no initializer it starts at Unknown (0), which is also the declared default and so
		/// never written.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(RespKickMember.KickStatus))]
		public RespKickMember.KickStatus status;
		
		private IExtension extensionObject;
		
		public RespKickMember() {}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
