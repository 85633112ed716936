/*
 * Purchase outcomes; ACCEPTED is zero and is therefore the default value.
 */
namespace com.torvinex.wolf.commands
{
	public enum PurchaseResult
	{
		ACCEPTED = 0,
		REJECTED = 1,
		EMPTY_PURCHASE = 2,
		ALREADY_REDEEMED = 3,
		UNUSED_3 = 4,
		UNUSED_4 = 5,
		UNUSED_5 = 6,
	}
}
