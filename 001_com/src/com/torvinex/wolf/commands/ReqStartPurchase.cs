//------------------------------------------------------------------------------
// THIS IS A GENERATED FILE. DO NOT CHANGE.
// ANY CHANGES WILL BE OVERWRITTEN DURING THE NEXT GENERATION.
//------------------------------------------------------------------------------

using System;
using raksha;

namespace com.torvinex.wolf.commands
{
	/// <summary>
	/// Request message starting a purchase, with up to six keys: bundle id, store type, purchase
	/// time, time-limited bundle id, an array of PurchaseRecipientTO and a message. Only the store
	/// type is always written. The strings are left out when empty, the time when zero, and the
	/// recipients only when null.
	/// </summary>
	public class ReqStartPurchase
		 : ProtoItem
	{
		[System.ComponentModel.DefaultValue("")] 
		public string bundleId = string.Empty;
		public StoreType storeType = (StoreType) 0;
		[System.ComponentModel.DefaultValue(0L)] 
		public long purchaseTime = 0;
		[System.ComponentModel.DefaultValue("")] 
		public string timeLimitedBundleId = string.Empty;
		public PurchaseRecipientTO[] recipients = new PurchaseRecipientTO[]{};
		[System.ComponentModel.DefaultValue("")] 
		public string message = string.Empty;
		
		public ReqStartPurchase()
		{
		}
		
		protected override void ReadKey(Int32 _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					this.bundleId = _input.ReadString();
					break;
				case 2:
					// The store type arrives as an unsigned value and is cast through int; Write
					// sends it back as UInt32 even when it is the zero value.
					this.storeType = (StoreType)(int)_input.ReadUint();
					break;
				case 3:
					this.purchaseTime = _input.ReadLong();
					break;
				case 4:
					this.timeLimitedBundleId = _input.ReadString();
					break;
				case 5:
					// The recipients are read with ReadObjects, given only the element type, and
					// the result is cast to PurchaseRecipientTO[].
					this.recipients = (PurchaseRecipientTO[])_input.ReadObjects(typeof(PurchaseRecipientTO));
					break;
				case 6:
					this.message = _input.ReadString();
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write (ProtoOutput _output)
		{
			if (!string.IsNullOrEmpty(this.bundleId))
			{
				_output.Write(1, this.bundleId);
			}
			_output.Write(2, (UInt32)this.storeType);
			// A purchaseTime of 0 is treated as unset, so key 3 is written only for a non-zero
			// time.
			if (this.purchaseTime != 0)
			{
				_output.Write(3, (Int64)this.purchaseTime);
			}
			if (!string.IsNullOrEmpty(this.timeLimitedBundleId))
			{
				_output.Write(4, this.timeLimitedBundleId);
			}
			if (this.recipients != null)
			{
				_output.Write(5, this.recipients);
			}
			if (!string.IsNullOrEmpty(this.message))
			{
				_output.Write(6, this.message);
			}
		}
	}
}
