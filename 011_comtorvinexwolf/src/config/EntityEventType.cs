/*
 * Entity event kinds; a zeroed value reads as Killed; 2 and 3 are spare.
 */
namespace com.torvinex.wolf.config {
	/// <summary>
	/// TAG:json-gen-enum<br/>
	/// </summary>
	public enum EntityEventType
	{
		Killed = 0,
		Selected = 1,
		EntityEventTypeUnused2 = 2,
		EntityEventTypeUnused3 = 3
	}
}
