/*
 * Carries one ApproveMembershipStatus under key 1, sent as an unsigned integer. Write omits
 * Unknown, and a message without key 1 leaves status at Unknown.
 */
using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.commands {
	public class RespApproveMembership: ProtoItem {
		[DefaultValue(RespApproveMembership.ApproveMembershipStatus.Unknown)]
		public RespApproveMembership.ApproveMembershipStatus status = RespApproveMembership.ApproveMembershipStatus.Unknown;
	
		public RespApproveMembership():base() {
		}
		
		protected override void ReadKey(int _key, ProtoInput _input) {
			switch(_key) {
				case 1: status = (RespApproveMembership.ApproveMembershipStatus)_input.ReadUint(); break;
				default: /* unknown */ _input.Skip(); break;
			}
		}
		
		public override void Write(ProtoOutput _output) {
			if( status != RespApproveMembership.ApproveMembershipStatus.Unknown ) _output.Write(1, (uint)status);
		}
		
		/// <summary>
		/// Unknown sits at 0, the default that Write omits, and each value is sent as its number,
		/// so renumbering changes what goes over the wire.
		/// </summary>
		public enum ApproveMembershipStatus: int {
			Unknown = 0,
			Ok = 1,
			Full = 2,
			OutOfDate = 3,
		}
	}
}
