/*
 * Carries a titan id, a gear id and a slot index under keys 1 to 3, the same layout as the equip
 * request without the uses count. Write leaves out empty strings and a zero slot.
 */
using com.torvinex.wolf.model;
using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.commands {
	public class ReqTitanGearUnEquip: ProtoItem {
		[DefaultValue("")]
		public string titanId = string.Empty;
		[DefaultValue("")]
		public string gearId = string.Empty;
		[DefaultValue(0)]
		public int slotIndex;
	
		public ReqTitanGearUnEquip():base() {
		}
		
		protected override void ReadKey(int _key, ProtoInput _input) {
			switch(_key) {
				case 1: titanId = _input.ReadString(); break;
				case 2: gearId = _input.ReadString(); break;
				case 3: slotIndex = _input.ReadInt(); break;
				default: /* unknown */ _input.Skip(); break;
			}
		}
		
		public override void Write(ProtoOutput _output) {
			if( !string.IsNullOrEmpty(titanId) ) _output.Write(1, titanId);
			if( !string.IsNullOrEmpty(gearId) ) _output.Write(2, gearId);
			// A slot of 0 writes nothing and reads back as 0.
			if( slotIndex != 0 ) _output.Write(3, slotIndex);
		}
		
	}
}
