/*
 * Dialog choices; a zeroed value reads as NoDialog, with no spare slots.
 */
namespace com.torvinex.wolf.config {
	/// <summary>
	/// TAG:json-gen-enum<br/>
	/// </summary>
	public enum DialogChoice
	{
		NoDialog = 0,
		NameVillage = 1,
		PersonalFlag = 2,
		WeeklyQuestDialog = 3
	}
}
