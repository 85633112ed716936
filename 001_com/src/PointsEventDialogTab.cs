/*
 * Base for tab contents: Populate and Refresh only record the latest event in pointsEvent, for
 * subclasses to build on.
 */
using UnityEngine;
using com.torvinex.wolf.liveconfig;

public class PointsEventDialogTab : MonoBehaviour {
	protected PointsEvent pointsEvent;

	public virtual void Populate(PointsEventDialog dialog, PointsEvent eventData, long timeStamp) {
		pointsEvent = eventData;	
	}

	public virtual void Refresh(PointsEvent eventData, long timeStamp) {
		pointsEvent = eventData;
	}
}
