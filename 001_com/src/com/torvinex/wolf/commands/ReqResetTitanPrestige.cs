//------------------------------------------------------------------------------
// THIS IS A GENERATED FILE. DO NOT CHANGE.
// ANY CHANGES WILL BE OVERWRITTEN DURING THE NEXT GENERATION.
//------------------------------------------------------------------------------

using System;
using raksha;

namespace com.torvinex.wolf.commands
{
	/// <summary>
	/// Request message naming a titan by id on key 1, with an optional Resource on key 2.
	/// </summary>
	public class ReqResetTitanPrestige
		 : ProtoItem
	{
		public string titanId = string.Empty;
		[System.ComponentModel.DefaultValue(null)] 
		public com.torvinex.wolf.config.Resource spent = null;
		
		public ReqResetTitanPrestige()
		{
		}
		
		protected override void ReadKey(Int32 _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					this.titanId = _input.ReadString();
					break;
				case 2:
					// ReadObject builds the Resource for key 2, and the result is cast back to
					// that type.
					this.spent = (com.torvinex.wolf.config.Resource)_input.ReadObject(typeof(com.torvinex.wolf.config.Resource));
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write (ProtoOutput _output)
		{
			// titanId is written unconditionally, so an empty id still produces key 1; spent, by
			// contrast, is dropped when null.
			_output.Write(1, this.titanId);
			if (this.spent != null)
			{
				_output.Write(2, this.spent);
			}
		}
	}
}
