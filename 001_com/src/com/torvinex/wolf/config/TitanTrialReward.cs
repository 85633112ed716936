/*
 * One reward step of a trial: a float threshold, a BaseReward built through
 * BaseReward.ReadAndCreate, and an optional description override. Each is written only when it is
 * not at its default.
 */
using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.config
{
	public class TitanTrialReward : RakshaItem
	{
		[DefaultValue(0f)] public float threshold = 0f;
		/// <summary>
		/// Stays null when key 2 is absent; Write then leaves it out.
		/// </summary>
		[DefaultValue(null)] public BaseReward reward = null;
		[DefaultValue("")] public string descriptionOverride = string.Empty;

		public TitanTrialReward() {}
		public TitanTrialReward(RakshaRoot root) : base(root) {}



		protected override void ReadKey(int _key, ProtoInput _input) {
			switch(_key) {
				case 1: threshold = _input.ReadFloat(); break;
				case 2: reward = (BaseReward) BaseReward.ReadAndCreate(_input); break;
				case 3: descriptionOverride = _input.ReadString(); break;
				default: _input.Skip(); break;
			}
		}

		public override void Write(ProtoOutput _output) {
			if (threshold != 0f) {
				_output.Write(1, threshold);
			}
			if (reward != null) {
				_output.Write(2, reward);
			}
			if (descriptionOverride != string.Empty) {
				_output.Write(3, descriptionOverride);
			}
		}
	}
}
