/*
 * Defines no fields, so Write produces nothing and ReadKey passes each incoming key straight to
 * Skip.
 */
using raksha;

namespace com.torvinex.wolf.commands {
	public class RespActivateInventoryItem: ProtoItem {
	
		public RespActivateInventoryItem():base() {
		}
		
		protected override void ReadKey(int _key, ProtoInput _input) {
			switch(_key) {
				default: /* unknown */ _input.Skip(); break;
			}
		}
		
		public override void Write(ProtoOutput _output) {
		}
		
	}
}
