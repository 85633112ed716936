/*
 * Carries a troop id, the target troop id and a start time under keys 1 to 3. Write emits all
 * three unconditionally, so empty strings and a zero time are still sent.
 */
using raksha;

namespace com.torvinex.wolf.commands {
	public class ReqUpgradeTroop: ProtoItem {
		public string troopId = string.Empty;
		public string upgradeTargetTroopId = string.Empty;
		public long startTime = 0;
	
		public ReqUpgradeTroop():base() {
		}
		
		protected override void ReadKey(int _key, ProtoInput _input) {
			switch(_key) {
				case 1: troopId = _input.ReadString(); break;
				case 2: upgradeTargetTroopId = _input.ReadString(); break;
				case 3: startTime = _input.ReadLong(); break;
				default: /* unknown */ _input.Skip(); break;
			}
		}
		
		public override void Write(ProtoOutput _output) {
			_output.Write(1, troopId);
			_output.Write(2, upgradeTargetTroopId);
			_output.Write(3, startTime);
		}
		
	}
}
