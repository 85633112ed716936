/*
 * Verification states and validator request kinds. NotVerified is 0, Verified is 1 and TorviNex is
 * 2.
 */
namespace com.torvinex.wolf.model
{
	public enum VerificationType
	{
		NotVerified = 0,
		Verified,
		TorviNex
	}
}
namespace com.torvinex.wolf.validator
{

	public enum ValidatorReqRepType
	{
		Unknown,
		ValidateBattle
	}
} // namespace com.torvinex.wolf.validator
