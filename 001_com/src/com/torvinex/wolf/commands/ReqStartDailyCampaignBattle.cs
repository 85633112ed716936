//------------------------------------------------------------------------------
// THIS IS A GENERATED FILE. DO NOT CHANGE.
// ANY CHANGES WILL BE OVERWRITTEN DURING THE NEXT GENERATION.
//------------------------------------------------------------------------------

using System;
using raksha;

namespace com.torvinex.wolf.commands
{
	/// <summary>
	/// Request message with a campaign id and a node number that are always written, and a start
	/// time that is optional.
	/// </summary>
	public class ReqStartDailyCampaignBattle
		 : ProtoItem
	{
		public string campaignId = string.Empty;
		public int campaignNode = 0;
		[System.ComponentModel.DefaultValue(0L)] 
		public long startTime = 0;
		
		public ReqStartDailyCampaignBattle()
		{
		}
		
		protected override void ReadKey(Int32 _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					this.campaignId = _input.ReadString();
					break;
				case 2:
					// campaignNode is an int read with ReadInt, while the campaign itself is
					// identified by the string on key 1.
					this.campaignNode = _input.ReadInt();
					break;
				case 3:
					this.startTime = _input.ReadLong();
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write (ProtoOutput _output)
		{
			_output.Write(1, this.campaignId);
			_output.Write(2, (Int32)this.campaignNode);
			// A startTime of 0 counts as unset: key 3 is omitted, and a reader keeps 0.
			if (this.startTime != 0)
			{
				_output.Write(3, (Int64)this.startTime);
			}
		}
	}
}
