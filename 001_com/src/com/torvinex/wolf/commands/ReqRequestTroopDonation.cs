//------------------------------------------------------------------------------
// THIS IS A GENERATED FILE. DO NOT CHANGE.
// ANY CHANGES WILL BE OVERWRITTEN DURING THE NEXT GENERATION.
//------------------------------------------------------------------------------

using System;
using raksha;

namespace com.torvinex.wolf.commands
{
	/// <summary>
	/// Request message pairing an optional comment string on key 1 with an optional Resource object
	/// on key 2.
	/// </summary>
	public class ReqRequestTroopDonation
		 : ProtoItem
	{
		[System.ComponentModel.DefaultValue(null)] 
		public com.torvinex.wolf.config.Resource spent = null;
		[System.ComponentModel.DefaultValue("")] 
		public string comment = string.Empty;
		
		public ReqRequestTroopDonation()
		{
		}
		
		protected override void ReadKey(Int32 _key, ProtoInput _input)
		{
			switch (_key)
			{
				// Key 1 maps to comment even though spent is declared first; these key numbers
				// must match the ones used in Write.
				case 1:
					this.comment = _input.ReadString();
					break;
				case 2:
					this.spent = (com.torvinex.wolf.config.Resource)_input.ReadObject(typeof(com.torvinex.wolf.config.Resource));
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write (ProtoOutput _output)
		{
			if (!string.IsNullOrEmpty(this.comment))
			{
				_output.Write(1, this.comment);
			}
			// A null spent omits key 2, so on reading the field stays null.
			if (this.spent != null)
			{
				_output.Write(2, this.spent);
			}
		}
	}
}
