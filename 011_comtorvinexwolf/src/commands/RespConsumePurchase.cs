/*
 * Reply carrying the outcome of a purchase: a result code, three flags, two bundle identifiers and
 * a list of per-purchase results. Every field is optional and falls back to its initializer when
 * its tag is absent.
 */
using System;
using ProtoBuf;

namespace com.torvinex.wolf.commands
{
	[Serializable, ProtoContract(Name=@"RespConsumePurchase")]
	public class RespConsumePurchase : IExtensible
	{
		/// <summary>
		/// Because the DefaultValue matches the initializer, ACCEPTED is never written, so a reply
		/// with no result tag reads back as ACCEPTED rather than as any other code.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(PurchaseResult.ACCEPTED)]
		public PurchaseResult result = PurchaseResult.ACCEPTED;
		
		[ProtoMember(2, IsRequired = false, Name=@"retry", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue(default(bool))]
		public bool retry = false;
		
		[ProtoMember(3, IsRequired = false, Name=@"bug", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue(default(bool))]
		public bool bug = false;
		
		/// <summary>
		/// An empty string equals the declared default and is omitted, so an absent bundle id and
		/// an empty one read back the same.
		/// </summary>
		[ProtoMember(4, IsRequired = false, Name=@"bundleId", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string bundleId = "";
		
		[ProtoMember(5, IsRequired = false, Name=@"timeLimitedBundleId", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string timeLimitedBundleId = "";
		
		[ProtoMember(6, IsRequired = false, Name=@"consumedPurchases", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue(default(ConsumePurchaseResult[]))]
		public ConsumePurchaseResult[] consumedPurchases = new ConsumePurchaseResult[0];
		
		[ProtoMember(7, IsRequired = false, Name=@"showError", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue(default(bool))]
		public bool showError = false;
		
		private IExtension extensionObject;
		
		public RespConsumePurchase() {}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
