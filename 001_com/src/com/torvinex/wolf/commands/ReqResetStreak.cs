//------------------------------------------------------------------------------
// THIS IS A GENERATED FILE. DO NOT CHANGE.
// ANY CHANGES WILL BE OVERWRITTEN DURING THE NEXT GENERATION.
//------------------------------------------------------------------------------

using System;
using raksha;

namespace com.torvinex.wolf.commands
{
	/// <summary>
	/// Streak reset. When the event ID is empty, the message carries no keys.
	/// </summary>
	public class ReqResetStreak
		 : ProtoItem
	{
		[System.ComponentModel.DefaultValue("")] 
		public string survivalEventId = string.Empty;
		
		public ReqResetStreak()
		{
		}
		
		protected override void ReadKey(Int32 _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					this.survivalEventId = _input.ReadString();
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write (ProtoOutput _output)
		{
			// Null and empty IDs both produce no key 1. The reader then keeps string.Empty.
			if (!string.IsNullOrEmpty(this.survivalEventId))
			{
				_output.Write(1, this.survivalEventId);
			}
		}
	}
}
