//------------------------------------------------------------------------------
// THIS IS A GENERATED FILE. DO NOT CHANGE.
// ANY CHANGES WILL BE OVERWRITTEN DURING THE NEXT GENERATION.
//------------------------------------------------------------------------------

using System;
using raksha;

namespace com.torvinex.wolf.commands
{
	/// <summary>
	/// Request message with an alliance id on key 1 and a comment on key 2, both optional strings.
	/// </summary>
	public class ReqRequestMembership
		 : ProtoItem
	{
		[System.ComponentModel.DefaultValue("")] 
		public string allianceId = string.Empty;
		[System.ComponentModel.DefaultValue("")] 
		public string comment = string.Empty;
		
		public ReqRequestMembership()
		{
		}
		
		/// <summary>
		/// Only keys 1 and 2 are assigned; any other key goes to Skip and leaves both fields
		/// unchanged.
		/// </summary>
		protected override void ReadKey(Int32 _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					this.allianceId = _input.ReadString();
					break;
				case 2:
					this.comment = _input.ReadString();
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write (ProtoOutput _output)
		{
			// Each string is written only when it is neither null nor empty, so a message with
			// both fields blank carries no keys.
			if (!string.IsNullOrEmpty(this.allianceId))
			{
				_output.Write(1, this.allianceId);
			}
			if (!string.IsNullOrEmpty(this.comment))
			{
				_output.Write(2, this.comment);
			}
		}
	}
}
