/*
 * Carries a gear id under key 1 and its remaining uses under key 2. Write omits an empty id and a
 * zero count, and ReadKey assigns a field only when its key arrives, so an omitted field reads
 * back at its initial value.
 */
using com.torvinex.wolf.model;
using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.commands {
	public class ReqTitanGearSell: ProtoItem {
		[DefaultValue("")]
		public string gearId = string.Empty;
		[DefaultValue(0)]
		public int gearUsesLeft;
	
		public ReqTitanGearSell():base() {
		}
		
		protected override void ReadKey(int _key, ProtoInput _input) {
			switch(_key) {
				case 1: gearId = _input.ReadString(); break;
				case 2: gearUsesLeft = _input.ReadInt(); break;
				default: /* unknown */ _input.Skip(); break;
			}
		}
		
		public override void Write(ProtoOutput _output) {
			if( !string.IsNullOrEmpty(gearId) ) _output.Write(1, gearId);
			if( gearUsesLeft != 0 ) _output.Write(2, gearUsesLeft);
		}
		
	}
}
