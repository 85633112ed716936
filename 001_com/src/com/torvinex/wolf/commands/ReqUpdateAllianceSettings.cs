/*
 * Carries the alliance type and two text fields under keys 1 to 3. The type travels as an unsigned
 * integer: ReadKey casts the ReadUint result to AllianceType, and Write casts back to uint and
 * skips Open, so an absent key 1 leaves type at Open.
 */
using com.torvinex.wolf.model;
using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.commands {
	public class ReqUpdateAllianceSettings: ProtoItem {
		[DefaultValue(com.torvinex.wolf.model.AllianceTO.AllianceType.Open)]
		public com.torvinex.wolf.model.AllianceTO.AllianceType type = com.torvinex.wolf.model.AllianceTO.AllianceType.Open;
		[DefaultValue("")]
		public string motd = string.Empty;
		[DefaultValue("")]
		public string moto = string.Empty;
	
		public ReqUpdateAllianceSettings():base() {
		}
		
		protected override void ReadKey(int _key, ProtoInput _input) {
			switch(_key) {
				// The cast does not check the number, so an unlisted value such as 9 is stored as
				// it is.
				case 1: type = (com.torvinex.wolf.model.AllianceTO.AllianceType)_input.ReadUint(); break;
				case 2: motd = _input.ReadString(); break;
				case 3: moto = _input.ReadString(); break;
				default: /* unknown */ _input.Skip(); break;
			}
		}
		
		public override void Write(ProtoOutput _output) {
			if( type != com.torvinex.wolf.model.AllianceTO.AllianceType.Open ) _output.Write(1, (uint)type);
			if( !string.IsNullOrEmpty(motd) ) _output.Write(2, motd);
			if( !string.IsNullOrEmpty(moto) ) _output.Write(3, moto);
		}
		
	}
}
