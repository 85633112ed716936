/*
 * Pairs an id with a reward, read from and written to keys 1 and 2.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config {
	[System.SerializableAttribute()]
	public class EventReward : RakshaItem {

		[DefaultValue("")]
		public string id = string.Empty;
		[DefaultValue(null)]
		public BaseReward reward; 

		public EventReward() {
		}

		public EventReward(RakshaRoot root)
			: base(root) {
		}

		protected override void ReadKey(int _key, ProtoInput _input) {
			switch (_key) {
				case 1: id = _input.ReadString(); break;
				// The reward is built by BaseReward.ReadAndCreate, rather than by ReadObject with
				// a fixed type as the other nested fields in these classes are.
				case 2: reward = BaseReward.ReadAndCreate(_input); break;
				default: _input.Skip(); break;
			}
		}

		public override void Write(ProtoOutput _output) {
			if (!string.IsNullOrEmpty(id))
				_output.Write(1, id);
			if (null != reward)
				_output.Write(2, reward);
		}
	}
}
