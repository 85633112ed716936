/*
 * Sends one adviser titan id under key 1. Write emits it without any emptiness check, so an empty
 * string is still written.
 */
using com.torvinex.wolf.model;
using raksha;

namespace com.torvinex.wolf.commands {
	public class ReqUpdateAdviserTitan: ProtoItem {
		public string adviserTitanId = string.Empty;
	
		public ReqUpdateAdviserTitan():base() {
		}
		
		protected override void ReadKey(int _key, ProtoInput _input) {
			switch(_key) {
				case 1: adviserTitanId = _input.ReadString(); break;
				default: /* unknown */ _input.Skip(); break;
			}
		}
		
		public override void Write(ProtoOutput _output) {
			_output.Write(1, adviserTitanId);
		}
		
	}
}
