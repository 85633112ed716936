//------------------------------------------------------------------------------
// THIS IS A GENERATED FILE. DO NOT CHANGE.
// ANY CHANGES WILL BE OVERWRITTEN DURING THE NEXT GENERATION.
//------------------------------------------------------------------------------

using System;
using raksha;

namespace com.torvinex.wolf.commands
{
	/// <summary>
	/// Request message naming a relic by id on key 1, with an optional Resource fee on key 2.
	/// </summary>
	public class ReqStartRelicDonations
		 : ProtoItem
	{
		public string relicId = string.Empty;
		[System.ComponentModel.DefaultValue(null)] 
		public com.torvinex.wolf.config.Resource fee = null;
		
		public ReqStartRelicDonations()
		{
		}
		
		protected override void ReadKey(Int32 _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					this.relicId = _input.ReadString();
					break;
				case 2:
					// ReadObject builds the fee as a Resource, and the result is cast back to that
					// type.
					this.fee = (com.torvinex.wolf.config.Resource)_input.ReadObject(typeof(com.torvinex.wolf.config.Resource));
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write (ProtoOutput _output)
		{
			_output.Write(1, this.relicId);
			// relicId is always written; the fee is written only when it is not null, so a reader
			// may be left with a null fee.
			if (this.fee != null)
			{
				_output.Write(2, this.fee);
			}
		}
	}
}
