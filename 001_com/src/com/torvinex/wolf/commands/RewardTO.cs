/*
 * Represents one reward under keys 1 to 6: a string id, a long timestamp, a claimed flag, a reward
 * template, a map location string and an array of possible rewards. Both BaseReward-typed fields
 * are decoded through BaseReward.ReadAndCreate rather than through a plain ReadObject(typeof(...))
 * call. Write emits only values that are not at their defaults.
 */
using raksha;
using System.Runtime.CompilerServices;
using com.torvinex.wolf.config;
using System.ComponentModel;

namespace com.torvinex.wolf.commands
{
	public class RewardTO : ProtoItem
	{
		[DefaultValue(0L)]
		public long timestamp;

		[DefaultValue(false)]
		public bool claimed;

		[DefaultValue(null)]
		public BaseReward rewardTemplate;

		[DefaultValue("")]
		public string id = string.Empty;

		[DefaultValue("")]
		public string pvpMapLocation = string.Empty;

		/// <summary>
		/// Starts as an empty array rather than null, so Write's null check passes for a new
		/// instance and key 6 is written.
		/// </summary>
		public BaseReward[] possibleRewards = new BaseReward[0];

		public RewardTO()
		{
		}


		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
				{
					id = _input.ReadString();
					break;
				}
				case 2:
				{
					timestamp = _input.ReadLong();
					break;
				}
				case 3:
				{
					claimed = _input.ReadBool();
					break;
				}
				case 4:
				{
					rewardTemplate = BaseReward.ReadAndCreate(_input);
					break;
				}
				case 5:
				{
					pvpMapLocation = _input.ReadString();
					break;
				}
				case 6:
				{
					// ReadObjects gets the lambda as a per-element reader, so each array entry
					// goes through the same factory as key 4.
					possibleRewards = (BaseReward[])_input.ReadObjects(typeof(BaseReward), (ProtoInput _) => BaseReward.ReadAndCreate(_));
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
			if (!string.IsNullOrEmpty(id))
			{
				_output.Write(1u, id);
			}
			if (timestamp != 0L)
			{
				_output.Write(2u, timestamp);
			}
			if (claimed)
			{
				_output.Write(3u, claimed);
			}
			if (rewardTemplate != null)
			{
				_output.Write(4u, rewardTemplate);
			}
			if (!string.IsNullOrEmpty(pvpMapLocation))
			{
				_output.Write(5u, pvpMapLocation);
			}
			if (possibleRewards != null)
			{
				_output.Write(6u, possibleRewards);
			}
		}
	}
}
