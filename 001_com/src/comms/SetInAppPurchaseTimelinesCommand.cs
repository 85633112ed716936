/*
 * Sends the in-app purchase timeline statuses. CreateAndEnqueue waits until the current transition
 * is released before queueing. Execute copies the timers into the request and replaces the
 * profile's stored timeline statuses with the same list.
 */
using System.Collections.Generic;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;


namespace comms {
	internal class SetInAppPurchaseTimelinesCommand : WolfServiceCommand {
		List<TimelineStatusTO> timers;

		public static void CreateAndEnqueue(List<TimelineStatusTO> timers) {
			Transition.WhenReleased (delegate() {
				var command = new SetInAppPurchaseTimelinesCommand ();
				command.timers = timers;
				Session.Instance.Network.Enqueue (command);
			});
		}


		protected override void Execute(WolfServiceReq req) {
			req.setInAppPurchaseTimelines = new ReqSetInAppPurchaseTimelines ();
			ArrayUtils.AddToArray<TimelineStatusTO> ( ref req.setInAppPurchaseTimelines.timers, timers	);

			//Override the statuses to have the current in app statuses
			ProfileExtraTO profileExtraTo = Session.Instance.Profile.profileExtraTo;

			// Clearing first means the profile ends up holding exactly the new timers instead of
			// adding them to the old ones.
			ArrayUtils.ClearArray ( ref	profileExtraTo.timelineStatuses	 );
			ArrayUtils.AddToArray ( ref profileExtraTo.timelineStatuses,	timers );
		}
	}
}
