/*
 * Stat label keys are held in static string fields, which are not const and so can be reassigned
 * at runtime.
 */
using com.torvinex.wolf.config;

public static class EntityStatNames
{
	public static string HEALTH_PREFIX	= "stat-health-";
	public static string WALK_SPEED 	= "stat-speed";
	public static string CAST_SPEED		= "stats-att-speed";
	public static string DPS			= "stats-att-dps";
	public static string DAMAGE			= "stats-cat-damage";
	
	public static string DAMAGE_SINGLE	= "stats-att-dmg";
	public static string DAMAGE_SPLASH	= "stats-att-splashdmg";
	public static string RANGE			= "stats-att-range";
	public static string COOLDOWN		= "stat-cooldown";
	
	public static string CAST_SPEED_INCREASE	= "stat-castSpeed-Inc";
}
