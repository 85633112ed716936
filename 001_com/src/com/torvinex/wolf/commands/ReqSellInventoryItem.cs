//------------------------------------------------------------------------------
// THIS IS A GENERATED FILE. DO NOT CHANGE.
// ANY CHANGES WILL BE OVERWRITTEN DURING THE NEXT GENERATION.
//------------------------------------------------------------------------------

using System;
using raksha;

namespace com.torvinex.wolf.commands
{
	/// <summary>
	/// Inventory item sale. A null item writes no keys. Reading goes through the BaseReward
	/// factory.
	/// </summary>
	public class ReqSellInventoryItem
		 : ProtoItem
	{
		[System.ComponentModel.DefaultValue(null)] 
		public com.torvinex.wolf.config.BaseReward item = null;
		
		public ReqSellInventoryItem()
		{
		}
		
		protected override void ReadKey(Int32 _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					this.item = com.torvinex.wolf.config.BaseReward.ReadAndCreate(_input);
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write (ProtoOutput _output)
		{
			if (this.item != null)
			{
				_output.Write(1, this.item);
			}
		}
	}
}
