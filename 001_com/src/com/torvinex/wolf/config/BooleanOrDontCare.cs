/*
 * Three-way flag; False is zero, so a default value reads as False, not DontCare.
 */
namespace com.torvinex.wolf.config
{
	public enum BooleanOrDontCare
	{
		False = 0,
		True = 1,
		DontCare = 2,
	}
}
