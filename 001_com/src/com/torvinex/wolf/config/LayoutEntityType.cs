/*
 * Layout entity kinds; UnknownEntityType is zero and is therefore the default.
 */
namespace com.torvinex.wolf.config
{
	public enum LayoutEntityType
	{
		UnknownEntityType = 0,
		Building = 1,
		Troop = 2,
		LayoutEntityTypeUnused3 = 3,
		LayoutEntityTypeUnused4 = 4,
	}
}
