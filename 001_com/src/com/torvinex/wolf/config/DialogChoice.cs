/*
 * Dialog choices 0 to 9; NoDialog is zero, so the default value is NoDialog.
 */
namespace com.torvinex.wolf.config
{
	public enum DialogChoice
	{
		NoDialog = 0,
		NameVillage = 1,
		PersonalFlag = 2,
		WeeklyQuestDialog = 3,
		EventLeaderboard = 4,
		MithrilInfo = 5,
		SelectedTitanDialog = 6,
		CraftingDialog = 7,
		AstronomyTowerCraftingDialog = 8,
		AlchemyHutCraftingDialog = 9,
	}
}
