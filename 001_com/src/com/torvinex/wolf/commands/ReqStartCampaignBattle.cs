//------------------------------------------------------------------------------
// THIS IS A GENERATED FILE. DO NOT CHANGE.
// ANY CHANGES WILL BE OVERWRITTEN DURING THE NEXT GENERATION.
//------------------------------------------------------------------------------

using System;
using raksha;

namespace com.torvinex.wolf.commands
{
	/// <summary>
	/// Request message with a campaign group id on key 1 and a campaign node id on key 2, both
	/// strings.
	/// </summary>
	public class ReqStartCampaignBattle
		 : ProtoItem
	{
		public string campaignGroupId = string.Empty;
		public string campaignNodeId = string.Empty;
		
		public ReqStartCampaignBattle()
		{
		}
		
		protected override void ReadKey(Int32 _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					this.campaignGroupId = _input.ReadString();
					break;
				case 2:
					this.campaignNodeId = _input.ReadString();
					break;
				// Keys other than 1 and 2 are passed to Skip.
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write (ProtoOutput _output)
		{
			// Both ids are written unconditionally, so an empty string still produces its key.
			_output.Write(1, this.campaignGroupId);
			_output.Write(2, this.campaignNodeId);
		}
	}
}
