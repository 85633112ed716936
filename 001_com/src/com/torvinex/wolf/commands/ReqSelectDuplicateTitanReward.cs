//------------------------------------------------------------------------------
// THIS IS A GENERATED FILE. DO NOT CHANGE.
// ANY CHANGES WILL BE OVERWRITTEN DURING THE NEXT GENERATION.
//------------------------------------------------------------------------------

using System;
using raksha;

namespace com.torvinex.wolf.commands
{
	/// <summary>
	/// Request message with a reward id on key 1, an optional BaseReward chosen as the selected
	/// reward on key 2, and an optional stash time on key 3.
	/// </summary>
	public class ReqSelectDuplicateTitanReward
		 : ProtoItem
	{
		[System.ComponentModel.DefaultValue(null)] 
		public com.torvinex.wolf.config.BaseReward selectedReward = null;
		public string rewardId = string.Empty;
		[System.ComponentModel.DefaultValue(0L)] 
		public long stashTime = 0;
		
		public ReqSelectDuplicateTitanReward()
		{
		}
		
		protected override void ReadKey(Int32 _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					this.rewardId = _input.ReadString();
					break;
				case 2:
					// The reward is produced by the static BaseReward.ReadAndCreate, which takes
					// the input directly rather than a fixed type as ReadObject does.
					this.selectedReward = com.torvinex.wolf.config.BaseReward.ReadAndCreate(_input);
					break;
				case 3:
					this.stashTime = _input.ReadLong();
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write (ProtoOutput _output)
		{
			_output.Write(1, this.rewardId);
			if (this.selectedReward != null)
			{
				_output.Write(2, this.selectedReward);
			}
			// A stashTime of 0 is treated as unset and key 3 is left out; a reader that gets no
			// key 3 keeps 0.
			if (this.stashTime != 0)
			{
				_output.Write(3, (Int64)this.stashTime);
			}
		}
	}
}
