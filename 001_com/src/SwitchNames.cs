/// <summary>
/// Switch key strings; the values mix styles, e.g. "sc-done-prologue-battle" and
/// "visitedTopPlayer".
/// </summary>
public static class SwitchNames
{
	public const string TutorialFinished = "tutorialfinished";
	public const string TutorialDonePrologueBattle = "sc-done-prologue-battle";
	public const string VisitedTopPlayer = "visitedTopPlayer";
}
