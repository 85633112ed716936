/*
 * Mana bar modes numbered from 1; the default value 0 matches no member.
 */
namespace com.torvinex.wolf.config
{
	public enum ManaBarMode
	{
		None = 1,
		FullWhenReady = 2,
		ManaBarModeUnused3 = 3,
		ManaBarModeUnused4 = 4,
	}
}
