/*
 * Carries one inventory entry, a reward with its count and four timestamps, through a keyed read
 * and write pair. The timestamps are emitted only when they are non-zero.
 */
using raksha;
using com.torvinex.wolf.config;
using System.ComponentModel;

// ------WARNING------: This is an auto generated file by the MessageCompiler tool. Any changes to this file will be overwritten on the next run of the tool

namespace com.torvinex.wolf.model
{
	public class InventoryItemTO : ProtoItem
	{
		[DefaultValueAttribute((object)null)]
		public BaseReward reward = null;
		/// <summary>
		/// Starts at 1, not 0, and Write always emits it under key 2, so a count of one is sent
		/// explicitly. If key 2 is absent from the input, the count stays 1.
		/// </summary>
		public int count = 1;
		[DefaultValueAttribute(0L)]
		public long updatedTime = 0;
		[DefaultValueAttribute(0L)]
		public long expiryTime = 0;
		[DefaultValueAttribute(0L)]
		public long activationTime = 0;
		[DefaultValueAttribute(0L)]
		public long nextClaimTime = 0;

		public InventoryItemTO ()
		{
		}
		
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
			case 1:
				// The reward is built by BaseReward.ReadAndCreate instead of by ReadObject with a
				// fixed type.
				reward = BaseReward.ReadAndCreate(_input);
				return;
			case 2:
				count = _input.ReadInt();
				return;
			case 3:
				updatedTime = _input.ReadLong();
				return;
			case 4:
				expiryTime = _input.ReadLong();
				return;
			case 5:
				activationTime = _input.ReadLong();
				return;
			case 6:
				nextClaimTime = _input.ReadLong();
				return;
			default:
				_input.Skip();
				return;
			}
		}
		
		public override void Write(ProtoOutput _output)
		{
			if(reward != null) _output.Write(1, reward);
			_output.Write(2, count);
			if(updatedTime != 0) _output.Write(3, updatedTime);
			if(expiryTime != 0) _output.Write(4, expiryTime);
			if(activationTime != 0) _output.Write(5, activationTime);
			if(nextClaimTime != 0) _output.Write(6, nextClaimTime);
		}
	}
}
