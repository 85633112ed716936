/*
 * Store kinds; GOOGLE_PLAY is zero and is therefore the default value.
 */
namespace com.torvinex.wolf.commands
{
	public enum StoreType
	{
		GOOGLE_PLAY = 0,
		APP_STORE = 1,
	}
}
