/*
 * Pairs a reward id and a field named clide, both always written under keys 1 and 2, with an
 * optional reward under key 3. ReadKey builds the reward by calling BaseReward.ReadAndCreate on
 * the input directly, not through ReadObject with a type.
 */
using System.ComponentModel;
using raksha;
using com.torvinex.wolf.config;

namespace com.torvinex.wolf.model
{
	public class EventRewardTO : ProtoItem
	{
		[DefaultValue(null)]
		public BaseReward reward;
		public string rewardId = string.Empty;
		public string clide = string.Empty;

		public EventRewardTO ()
		{
		}

		protected override void ReadKey (int _key, ProtoInput _input)
		{
			switch (_key) {
			case 1:
				rewardId = _input.ReadString ();
				break;
			case 2:
				clide = _input.ReadString ();
				break;
			case 3:
				reward = BaseReward.ReadAndCreate (_input);
				break;
			default:
				_input.Skip ();
				break;
			}
		}

		public override void Write (ProtoOutput _output)
		{
			_output.Write (1, rewardId);
			_output.Write (2, clide);
			if (reward != null) {
				_output.Write (3, reward);
			}
		}
	}
}
