/*
 * Layout entity kinds, building or troop; zero is unknown, 3 and 4 spare.
 */
namespace com.torvinex.wolf.config {
	/// <summary>
	/// TAG:json-gen-enum<br/>
	/// </summary>
	public enum LayoutEntityType 
	{
		UnknownEntityType = 0,
		Building = 1,
		Troop = 2,
		LayoutEntityTypeUnused3 = 3,
		LayoutEntityTypeUnused4 = 4
	}
}
