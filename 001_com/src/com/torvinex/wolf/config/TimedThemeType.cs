/*
 * Seasonal themes. NoTheme is value 0, so it is the default.
 */
namespace com.torvinex.wolf.config
{
	public enum TimedThemeType {
		NoTheme,
		Halloween,
		Christmas,
		ChineseNewYear
	}
}
