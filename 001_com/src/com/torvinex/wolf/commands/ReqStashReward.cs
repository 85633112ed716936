//------------------------------------------------------------------------------
// THIS IS A GENERATED FILE. DO NOT CHANGE.
// ANY CHANGES WILL BE OVERWRITTEN DURING THE NEXT GENERATION.
//------------------------------------------------------------------------------

using System;
using raksha;

namespace com.torvinex.wolf.commands
{
	/// <summary>
	/// Request message with a reward id, always written on key 1, and an optional stash time on key
	/// 2.
	/// </summary>
	public class ReqStashReward
		 : ProtoItem
	{
		public string rewardId = string.Empty;
		[System.ComponentModel.DefaultValue(0L)] 
		public long stashTime = 0;
		
		public ReqStashReward()
		{
		}
		
		/// <summary>
		/// Keys other than 1 and 2 go to Skip and change neither field.
		/// </summary>
		protected override void ReadKey(Int32 _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					this.rewardId = _input.ReadString();
					break;
				case 2:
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
			// A stashTime of 0 means no key 2 is written, and a reader that gets no key 2 keeps
			// the initial 0.
			if (this.stashTime != 0)
			{
				_output.Write(2, (Int64)this.stashTime);
			}
		}
	}
}
