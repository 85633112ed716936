/*
 * Recipient kinds 0 to 6; UndefinedRecipientType, at zero, is the default.
 */
namespace com.torvinex.wolf.config
{
	public enum RecipientType
	{
		UndefinedRecipientType = 0,
		DefunctInTyrionRecipientSelf = 1,
		RecipientOtherPlayer = 2,
		RecipientAlliance = 3,
		NoGifts = 4,
		Unused5 = 5,
		Unused6 = 6,
	}
}
