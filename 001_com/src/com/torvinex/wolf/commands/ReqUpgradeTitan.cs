/*
 * Carries a titan id under key 1 and a target upgrade level under key 2. Write emits both every
 * time, even an empty id or a level of 0.
 */
using com.torvinex.wolf.model;
using raksha;

namespace com.torvinex.wolf.commands {
	public class ReqUpgradeTitan: ProtoItem {
		public int upgradeLevel = 0;
		public string titanId = string.Empty;
	
		public ReqUpgradeTitan():base() {
		}
		
		protected override void ReadKey(int _key, ProtoInput _input) {
			switch(_key) {
				case 1: titanId = _input.ReadString(); break;
				case 2: upgradeLevel = _input.ReadInt(); break;
				default: /* unknown */ _input.Skip(); break;
			}
		}
		
		public override void Write(ProtoOutput _output) {
			_output.Write(1, titanId);
			_output.Write(2, upgradeLevel);
		}
		
	}
}
