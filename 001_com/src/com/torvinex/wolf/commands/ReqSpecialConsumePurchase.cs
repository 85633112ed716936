//------------------------------------------------------------------------------
// THIS IS A GENERATED FILE. DO NOT CHANGE.
// ANY CHANGES WILL BE OVERWRITTEN DURING THE NEXT GENERATION.
//------------------------------------------------------------------------------

using System;
using raksha;

namespace com.torvinex.wolf.commands
{
	/// <summary>
	/// Request message with a store type that is always written on key 1, and two optional bundle
	/// id strings on keys 2 and 3.
	/// </summary>
	public class ReqSpecialConsumePurchase
		 : ProtoItem
	{
		public StoreType storeType = (StoreType) 0;
		[System.ComponentModel.DefaultValue("")] 
		public string bundleId = string.Empty;
		[System.ComponentModel.DefaultValue("")] 
		public string liveTimeLimitedBundleId = string.Empty;
		
		public ReqSpecialConsumePurchase()
		{
		}
		
		protected override void ReadKey(Int32 _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					// The unsigned store value is cast through int to StoreType, matching the
					// UInt32 cast in Write, so a value such as 3 reads back as 3.
					this.storeType = (StoreType)(int)_input.ReadUint();
					break;
				case 2:
					this.bundleId = _input.ReadString();
					break;
				case 3:
					this.liveTimeLimitedBundleId = _input.ReadString();
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write (ProtoOutput _output)
		{
			_output.Write(1, (UInt32)this.storeType);
			// Either bundle id is dropped when null or empty; a reader that never sees the key
			// keeps string.Empty.
			if (!string.IsNullOrEmpty(this.bundleId))
			{
				_output.Write(2, this.bundleId);
			}
			if (!string.IsNullOrEmpty(this.liveTimeLimitedBundleId))
			{
				_output.Write(3, this.liveTimeLimitedBundleId);
			}
		}
	}
}
