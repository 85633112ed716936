/*
 * HUD kinds; a zeroed value reads as NoHud; 4 to 6 are spare.
 */
namespace com.torvinex.wolf.config {
	/// <summary>
	/// TAG:json-gen-enum<br/>
	/// </summary>
	public enum HudType
	{
		NoHud = 0,
		Battle = 1,
		Selectable = 2,
		Scout = 3,
		HudType4 = 4,
		HudType5 = 5,
		HudType6 = 6
	}
}
