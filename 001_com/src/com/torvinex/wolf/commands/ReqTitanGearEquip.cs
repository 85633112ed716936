/*
 * Holds the titan id, gear id, slot index and remaining gear uses under keys 1 to 4. ReadKey maps
 * each key to its field and hands any other key to Skip. Write emits only the fields that differ
 * from their initial value.
 */
using com.torvinex.wolf.model;
using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.commands {
	public class ReqTitanGearEquip: ProtoItem {
		[DefaultValue("")]
		public string titanId = string.Empty;
		[DefaultValue("")]
		public string gearId = string.Empty;
		[DefaultValue(0)]
		public int slotIndex;
		[DefaultValue(0)]
		public int gearUsesLeft;
	
		public ReqTitanGearEquip():base() {
		}
		
		protected override void ReadKey(int _key, ProtoInput _input) {
			switch(_key) {
				case 1: titanId = _input.ReadString(); break;
				case 2: gearId = _input.ReadString(); break;
				case 3: slotIndex = _input.ReadInt(); break;
				case 4: gearUsesLeft = _input.ReadInt(); break;
				default: /* unknown */ _input.Skip(); break;
			}
		}
		
		public override void Write(ProtoOutput _output) {
			if( !string.IsNullOrEmpty(titanId) ) _output.Write(1, titanId);
			if( !string.IsNullOrEmpty(gearId) ) _output.Write(2, gearId);
			// Slot 0 and zero uses are left out, so a reader gets the same 0 either way.
			if( slotIndex != 0 ) _output.Write(3, slotIndex);
			if( gearUsesLeft != 0 ) _output.Write(4, gearUsesLeft);
		}
		
	}
}
