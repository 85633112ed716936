/*
 * Push notification listener; both callbacks get the payload as a string-keyed dictionary.
 */
using System.Collections.Generic;

namespace Swrve
{
	public interface ISwrvePushNotificationListener
	{
		void OnNotificationReceived (Dictionary <string,object> notificationJson);
		void OnOpenedFromPushNotification (Dictionary <string,object> notificationJson);
	}
}
