/*
 * Login methods numbered from 1; the default value 0 matches no member.
 */
namespace com.torvinex.rpc.userservice
{
	public enum LoginBy
	{
		UNKNOWN = 1,
		CINTA = 2,
		GAME_CENTER = 3,
		GOOGLE_PLAY = 4,
		USERNAME = 5,
		FACEBOOK = 6
	}
}
