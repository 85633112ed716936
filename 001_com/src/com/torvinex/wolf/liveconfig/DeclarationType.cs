/*
 * Declaration kinds are numbered from 1, so the default value 0 matches no member.
 */
namespace com.torvinex.wolf.liveconfig
{

	public enum DeclarationType
	{
		Automatic = 1,
		Manual = 2
	}
}
