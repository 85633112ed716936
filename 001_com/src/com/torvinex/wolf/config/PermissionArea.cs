/*
 * Permission areas, implicitly 0 to 2, with Startup as the default.
 */
namespace com.torvinex.wolf.config
{
	public enum PermissionArea
	{
		Startup,
		Payments,
		Notifications
	}
}
