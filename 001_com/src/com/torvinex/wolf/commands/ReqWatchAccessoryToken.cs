/*
 * Has no fields: ReadKey hands every key to Skip and Write emits nothing.
 */
using raksha;

namespace com.torvinex.wolf.commands {
	public class ReqWatchAccessoryToken: ProtoItem {
	
		public ReqWatchAccessoryToken():base() {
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
