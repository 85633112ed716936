/*
 * Carries two long timestamps, the confirmed time under key 1 and the dismissed time under key 2.
 * Each is written only when non-zero, so 0 doubles as the not-set value and an absent key reads
 * back as 0.
 */
using com.torvinex.wolf.model;
using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.commands {
	public class ReqUpdatePushNotificationTimes: ProtoItem {
		[DefaultValue(0L)]
		public long pushNotificationConfirmedTime;
		[DefaultValue(0L)]
		public long pushNotificationDismissedTime;
	
		public ReqUpdatePushNotificationTimes():base() {
		}
		
		protected override void ReadKey(int _key, ProtoInput _input) {
			switch(_key) {
				case 1: pushNotificationConfirmedTime = _input.ReadLong(); break;
				case 2: pushNotificationDismissedTime = _input.ReadLong(); break;
				default: /* unknown */ _input.Skip(); break;
			}
		}
		
		public override void Write(ProtoOutput _output) {
			if( pushNotificationConfirmedTime != 0 ) _output.Write(1, pushNotificationConfirmedTime);
			if( pushNotificationDismissedTime != 0 ) _output.Write(2, pushNotificationDismissedTime);
		}
		
	}
}
