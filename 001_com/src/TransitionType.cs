/// <summary>
/// Transition kinds, implicitly numbered with Default at zero.
/// </summary>
public enum TransitionType
{
	Default,
	Wolf,
	QuickLoad,
	Battle,
	AssetBundle,
	SurvivalBattle
}
