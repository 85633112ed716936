/*
 * Pairs an id with an ordered array of TitanUpgradePathLevel entries from key 2. Write leaves out
 * an empty id and a null levels array.
 */
using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.config
{
	public class TitanUpgradePath : RakshaItem
	{
		[DefaultValue("")] public string id = string.Empty;
		public TitanUpgradePathLevel[] levels = { };

		public TitanUpgradePath() {}
		public TitanUpgradePath(RakshaRoot root) : base(root) {}



		protected override void ReadKey(int _key, ProtoInput _input) {
			switch(_key) {
				case 1: id = _input.ReadString(); break;
				case 2: levels = (TitanUpgradePathLevel[]) _input.ReadObjects(typeof(TitanUpgradePathLevel)); break;
				default: _input.Skip(); break;
			}
		}

		public override void Write(ProtoOutput _output) {
			if (!string.IsNullOrEmpty(id)) {
				_output.Write(1, id);
			}
			// An empty array is still written; only null is skipped.
			if (levels != null) {
				_output.Write(2, levels);
			}
		}
	}
}
