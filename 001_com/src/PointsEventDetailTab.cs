/*
 * Hosts the details and status panels in one dialog tab, passing Populate and Refresh on to each
 * after the base records the event.
 */
using UnityEngine;
using com.torvinex.wolf.liveconfig;

public class PointsEventDetailTab : PointsEventDialogTab {
	[SerializeField] PointsEventDetailPanel detailsPanel;
	[SerializeField] PointsEventStatusPanel statusPanel;

	public override void Populate(PointsEventDialog dialog, PointsEvent eventData, long timeStamp) {
		base.Populate(dialog, eventData, timeStamp);

		if(detailsPanel != null) {
			// Rebuild rather than Refresh so the panel keeps the dialog its Close uses; the
			// timestamp is cast to ulong for it.
			detailsPanel.Rebuild(dialog, eventData, (ulong)timeStamp);
		}

		if(statusPanel != null) {
			statusPanel.Populate(eventData, timeStamp);
		}
	}

	public override void Refresh(PointsEvent eventData, long timeStamp) {
		base.Refresh(eventData, timeStamp);

		if(detailsPanel != null) {
			detailsPanel.Refresh(eventData, (ulong)timeStamp);
		}

		if(statusPanel != null) {
			statusPanel.Refresh(eventData, timeStamp);
		}
	}
}
