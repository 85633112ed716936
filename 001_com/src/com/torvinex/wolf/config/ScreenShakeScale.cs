/*
 * Shake levels; NoScreenShake is zero and AutoShake is 1, followed by Low to High.
 */
namespace com.torvinex.wolf.config
{
	public enum ScreenShakeScale
	{
		NoScreenShake = 0,
		AutoShake = 1,
		LowShake = 2,
		MidShake = 3,
		HighShake = 4,
		ScreenShakeScaleUnused5 = 5,
		ScreenShakeScaleUnused6 = 6,
	}
}
