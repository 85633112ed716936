/*
 * Carries a list of NotificationPref values, each sent as an unsigned integer under key 1.
 */
using com.torvinex.wolf.config;
using raksha;

namespace com.torvinex.wolf.commands {
	public class ReqUpdateDisabledNotifications: ProtoItem {
		public NotificationPref[] disabledNotifications = new NotificationPref[]{};
	
		public ReqUpdateDisabledNotifications():base() {
		}
		
		protected override void ReadKey(int _key, ProtoInput _input) {
			switch(_key) {
				case 1: uint[] disabledNotificationsALL = _input.ReadUints(); {
					disabledNotifications = new NotificationPref[disabledNotificationsALL.Length];
					// Filling from the last index down still keeps positions: read values {3, 7}
					// give index 1 = 7 and index 0 = 3, each cast through int into the enum.
					for (int disabledNotificationsJ = disabledNotifications.Length - 1; disabledNotificationsJ >= 0; disabledNotificationsJ--) {
						disabledNotifications[disabledNotificationsJ] = (NotificationPref)(int)disabledNotificationsALL[disabledNotificationsJ];
					}
				} break;
				default: /* unknown */ _input.Skip(); break;
			}
		}
		
		public override void Write(ProtoOutput _output) {
			// A null or empty array writes nothing; otherwise each element is written separately
			// under the same key 1.
			if( disabledNotifications != null && disabledNotifications.Length > 0 ) for(int disabledNotificationsJ = 0, disabledNotificationsJs = disabledNotifications.Length; disabledNotificationsJ < disabledNotificationsJs; disabledNotificationsJ++) _output.Write(1, (uint)disabledNotifications[disabledNotificationsJ]);
		}
		
	}
}
