/*
 * Numeric codes naming a validator message kind; zero reads as Unknown.
 */
namespace com.torvinex.wolf.validator
{
	public enum ValidatorReqRepType
	{
		Unknown = 0,
		ValidateBattle = 1,
	}
}
