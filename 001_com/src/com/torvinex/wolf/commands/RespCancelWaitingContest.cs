/*
 * Holds no data: ReadKey routes every key to Skip, and Write leaves the output untouched.
 */
using raksha;

namespace com.torvinex.wolf.commands {
	public class RespCancelWaitingContest: ProtoItem {
	
		public RespCancelWaitingContest():base() {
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
