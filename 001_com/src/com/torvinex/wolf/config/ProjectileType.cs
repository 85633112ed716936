/*
 * Projectile kinds numbered from 1; the last member is 16, and the default value 0 matches no
 * member.
 */
namespace com.torvinex.wolf.config
{
	public enum ProjectileType
	{
		Tracking = 1,
		Position = 2,
		ProjectileTypeUnused3 = 3,
		ProjectileTypeUnused4 = 16,
	}
}
