/*
 * Gives one read-only view over either a ResourceDropEvent or a ResourceDropEventClone, so callers
 * read id, name, times, type, visual and requirement the same way for both. Each getter uses
 * dropEvent whenever it is non-null and falls back to dropEventClone otherwise. For the raw event,
 * the visual and requirement ids are resolved through Config.Shared, while the clone already holds
 * those objects.
 */
using UnityEngine;
using com.torvinex.wolf.liveconfig;
using com.torvinex.wolf.config;

public class ResourceDropEventWrapper
{
	/// <summary>
	/// Calling SetDropEvent on a wrapper built from a clone switches every getter to the event;
	/// with both fields null, any getter throws NullReferenceException.
	/// </summary>
	private ResourceDropEvent dropEvent;
	private ResourceDropEventClone dropEventClone;
	
	public ResourceDropEventWrapper(ResourceDropEvent drop)
	{
		SetDropEvent(drop);
	}
	
	public ResourceDropEventWrapper(ResourceDropEventClone dropClone)
	{
		SetDropEventClone(dropClone);
	}
	
	public void SetDropEvent(ResourceDropEvent drop)
	{
		dropEvent = drop;
	}
	
	public void SetDropEventClone(ResourceDropEventClone dropClone)
	{
		dropEventClone = dropClone;
	}
	
	
    public string id
    {
		get { return (dropEvent == null) ? dropEventClone.id : dropEvent.id; }
        // The private setters are empty, so an assignment inside the class is silently discarded;
        // values come only from the wrapped objects.
        private set
        {
        }
    }

    public string name
    {
		get { return (dropEvent == null) ? dropEventClone.name : dropEvent.name; }
        private set
        {
        }
    }

    public ResourceVisual customResourceVisual
    {
		// Each read performs a Config.Shared lookup for the raw event, so callers holding the
		// result avoid repeated lookups.
		get { return (dropEvent == null) ? dropEventClone.customResourceVisual : Config.Shared.GetResourceVisualById(dropEvent.customResourceVisual); }
        private set
        {
        }
    }

    public RequirementTemplate dropRequirement
    {
		get { return (dropEvent == null) ? dropEventClone.dropRequirement : Config.Shared.GetRequirementById(dropEvent.dropRequirement); }
        private set
        {
        }
    }

    public ulong startTime
    {
		get { return (dropEvent == null) ? dropEventClone.startTime : dropEvent.startTime; }
        private set
        {
        }
    }

    public ulong dropEndTime
    {
		get { return (dropEvent == null) ? dropEventClone.dropEndTime : dropEvent.dropEndTime; }
        private set
        {
        }
    }

    public ulong endTime
    {
		get { return (dropEvent == null) ? dropEventClone.endTime : dropEvent.endTime; }
        private set
        {
        }
    }

    public ResourceType resourceType
    {
		get { return (dropEvent == null) ? dropEventClone.resourceType : dropEvent.resourceType; }
        private set
        {
        }
    }
}
