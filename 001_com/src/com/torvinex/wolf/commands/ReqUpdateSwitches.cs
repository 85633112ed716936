/*
 * Carries a string array under key 1, read in one ReadStrings call. Write passes the array on with
 * no null or length check.
 */
using raksha;

namespace com.torvinex.wolf.commands {
	public class ReqUpdateSwitches: ProtoItem {
		public string[] switches = new string[]{};
	
		public ReqUpdateSwitches():base() {
		}
		
		protected override void ReadKey(int _key, ProtoInput _input) {
			switch(_key) {
				case 1: switches = _input.ReadStrings(); break;
				default: /* unknown */ _input.Skip(); break;
			}
		}
		
		public override void Write(ProtoOutput _output) {
			_output.Write(1, switches);
		}
		
	}
}
