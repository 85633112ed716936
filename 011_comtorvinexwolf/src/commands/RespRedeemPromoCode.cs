/*
 * Reply reporting the outcome of a promo code redemption through a nested result enum sent as a
 * varint.
 */
using System;
using ProtoBuf;

namespace com.torvinex.wolf.commands
{
	[Serializable, ProtoContract(Name=@"RespRedeemPromoCode")]
	public class RespRedeemPromoCode : IExtensible
	{
			
		/// <summary>
		/// Each member is pinned to a wire number from 0 to 10, so adding members means taking new
		/// numbers rather than shifting existing ones.
		/// </summary>
		[ProtoContract(Name=@"RedeemPromoCodeResult")]
		public enum RedeemPromoCodeResult
		{
			
			[ProtoEnum(Name=@"Unknown", Value=0)]
			Unknown = 0,
			
			[ProtoEnum(Name=@"Ok", Value=1)]
			Ok = 1,
			
			[ProtoEnum(Name=@"Expired", Value=2)]
			Expired = 2,
			
			[ProtoEnum(Name=@"CodeAlreadyRedeemed", Value=3)]
			CodeAlreadyRedeemed = 3,
			
			[ProtoEnum(Name=@"CodeTypeAlreadyRedeemed", Value=4)]
			CodeTypeAlreadyRedeemed = 4,
			
			[ProtoEnum(Name=@"InvalidCode", Value=5)]
			InvalidCode = 5,
			
			[ProtoEnum(Name=@"NotActiveYet", Value=6)]
			NotActiveYet = 6,
			
			[ProtoEnum(Name=@"Unused1", Value=7)]
			Unused1 = 7,
			
			[ProtoEnum(Name=@"Unused2", Value=8)]
			Unused2 = 8,
			
			[ProtoEnum(Name=@"Unused3", Value=9)]
			Unused3 = 9,
			
			[ProtoEnum(Name=@"Unused4", Value=10)]
			Unused4 = 10
		}
	
		/// <summary>
		/// With no initializer the field starts at Unknown (0), which is also the declared default,
		/// so Unknown is never written and an absent tag reads back as Unknown.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(RespRedeemPromoCode.RedeemPromoCodeResult))]
		public RespRedeemPromoCode.RedeemPromoCodeResult result;
		
		private IExtension extensionObject;
		
		public RespRedeemPromoCode() {}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
