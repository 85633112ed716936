/*
 * Entity event kinds; Killed is zero and is therefore the default value.
 */
namespace com.torvinex.wolf.config
{
	public enum EntityEventType
	{
		Killed = 0,
		Selected = 1,
		EntityEventTypeUnused2 = 2,
		EntityEventTypeUnused3 = 3,
	}
}
