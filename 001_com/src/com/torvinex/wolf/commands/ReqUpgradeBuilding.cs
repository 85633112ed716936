/*
 * Carries a building id, an upgrade target template id and a start time under keys 1 to 3. The id
 * and the start time are always written, 0 included, while an empty template id is left out.
 */
using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.commands {
	public class ReqUpgradeBuilding: ProtoItem {
		public int buildingId = 0;
		[DefaultValue("")]
		public string upgradeTargetTemplateId = string.Empty;
		public long startTime = 0;
	
		public ReqUpgradeBuilding():base() {
		}
		
		protected override void ReadKey(int _key, ProtoInput _input) {
			switch(_key) {
				case 1: buildingId = _input.ReadInt(); break;
				case 2: upgradeTargetTemplateId = _input.ReadString(); break;
				case 3: startTime = _input.ReadLong(); break;
				default: /* unknown */ _input.Skip(); break;
			}
		}
		
		public override void Write(ProtoOutput _output) {
			_output.Write(1, buildingId);
			if( !string.IsNullOrEmpty(upgradeTargetTemplateId) ) _output.Write(2, upgradeTargetTemplateId);
			_output.Write(3, startTime);
		}
		
	}
}
