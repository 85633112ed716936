//------------------------------------------------------------------------------
// THIS IS A GENERATED FILE. DO NOT CHANGE.
// ANY CHANGES WILL BE OVERWRITTEN DURING THE NEXT GENERATION.
//------------------------------------------------------------------------------

using System;
using raksha;

namespace com.torvinex.wolf.commands
{
	/// <summary>
	/// Request message for buying a time-locked chest: a shop chest id, a buy time and a Resource
	/// cost on keys 1 to 3, each of them optional when written.
	/// </summary>
	public class ReqTimeLockedChestBuy
		 : ProtoItem
	{
		[System.ComponentModel.DefaultValue("")] 
		public string shopChestId = string.Empty;
		[System.ComponentModel.DefaultValue(0L)] 
		public long chestBuyTime = 0;
		[System.ComponentModel.DefaultValue(null)] 
		public com.torvinex.wolf.config.Resource cost = null;
		
		public ReqTimeLockedChestBuy()
		{
		}
		
		protected override void ReadKey(Int32 _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					this.shopChestId = _input.ReadString();
					break;
				case 2:
					this.chestBuyTime = _input.ReadLong();
					break;
				case 3:
					// ReadObject builds the cost for the Resource type, and the result is cast
					// back to it.
					this.cost = (com.torvinex.wolf.config.Resource)_input.ReadObject(typeof(com.torvinex.wolf.config.Resource));
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write (ProtoOutput _output)
		{
			// Each key is written only when its field differs from its initial value: a non-empty
			// id, a non-zero time, a non-null cost. A default instance therefore writes nothing.
			if (!string.IsNullOrEmpty(this.shopChestId))
			{
				_output.Write(1, this.shopChestId);
			}
			if (this.chestBuyTime != 0)
			{
				_output.Write(2, (Int64)this.chestBuyTime);
			}
			if (this.cost != null)
			{
				_output.Write(3, this.cost);
			}
		}
	}
}
