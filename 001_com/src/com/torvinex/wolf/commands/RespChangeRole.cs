/*
 * Carries a single ChangeStatus under key 1, cast from ReadUint on read and to uint on write.
 * Write sends it even when it is Unknown (0).
 */
using raksha;

namespace com.torvinex.wolf.commands {
	public class RespChangeRole: ProtoItem {
		public RespChangeRole.ChangeStatus status = RespChangeRole.ChangeStatus.Unknown;
	
		public RespChangeRole():base() {
		}
		
		protected override void ReadKey(int _key, ProtoInput _input) {
			switch(_key) {
				case 1: status = (RespChangeRole.ChangeStatus)_input.ReadUint(); break;
				default: /* unknown */ _input.Skip(); break;
			}
		}
		
		public override void Write(ProtoOutput _output) {
			_output.Write(1, (uint)status);
		}
		
		public enum ChangeStatus: int {
			Unknown = 0,
			Ok = 1,
			NotAllowed = 2,
		}
	}
}
