/// <summary>
/// Only LogViewTime is numbered explicitly; the rest follow as 1 to 7, so inserting a member shifts
/// later values.
/// </summary>
public enum RoosterType
{
	LogViewTime = 0,
	TroopsAvailableCount,
	TitansAvailableCount,
	TitanDefendersCount,
	TitanTroopsCount,
	TroopsViewTime,
	TitansViewTime,
	InventoryViewTime
}
