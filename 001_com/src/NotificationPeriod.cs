/// <summary>
/// Explicit values 0 to 2, so stored integers keep their meaning if members are reordered.
/// </summary>
public enum NotificationPeriod
{
	Live = 0,
	AtSync = 1,
	Historic = 2
}
