/*
 * Holds the outcome of a chest purchase: a reward id under key 1 and a status enum under key 2.
 * ReadKey reads both fields, and Write writes both.
 */
using raksha;
using System.Runtime.CompilerServices;
using System.ComponentModel;

namespace com.torvinex.wolf.commands
{
	public class RespTimeLockedChestBuy : ProtoItem
	{
		[DefaultValue(TimeLockedChestBuyStatus.Unknown)]
		public TimeLockedChestBuyStatus status = TimeLockedChestBuyStatus.Unknown;

		[DefaultValue("")]
		public string rewardId = string.Empty;

		public RespTimeLockedChestBuy()
		{
		}


		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
				{
					rewardId = _input.ReadString();
					break;
				}
				case 2:
				{
					// The wire value arrives unsigned and is cast through int into the enum, so 1
					// becomes Ok and 2 becomes ChestNotAvailable.
					status = (TimeLockedChestBuyStatus)(int)_input.ReadUint();
					break;
				}
				default:
				{
					_input.Skip();
					break;
				}
			}
		}

		public override void Write(ProtoOutput _output)
		{
			if (!string.IsNullOrEmpty(rewardId))
			{
				_output.Write(1u, rewardId);
			}
			// Unknown is 0 and is not written, while Ok is written as 1u. An absent key 2
			// therefore reads back as Unknown.
			if (status != 0)
			{
				_output.Write(2u, (uint)status);
			}
		}

		public enum TimeLockedChestBuyStatus
		{
			Unknown,
			Ok,
			ChestNotAvailable
		}
	}
}
