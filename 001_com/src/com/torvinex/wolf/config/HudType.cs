/*
 * HUD kinds; NoHud is zero and is therefore the default value.
 */
namespace com.torvinex.wolf.config
{
	public enum HudType
	{
		NoHud = 0,
		Battle = 1,
		Selectable = 2,
		Scout = 3,
		HudType4 = 4,
		HudType5 = 5,
		HudType6 = 6,
	}
}
