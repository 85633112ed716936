/*
 * Target selection; Closest is zero and is therefore the default value.
 */
namespace com.torvinex.wolf.config
{
	public enum TargetType
	{
		Closest = 0,
		LowestHP = 1,
	}
}
