/// <summary>
/// Spell tag string constants; note that Frozen's value is "freeze" and DelaysBattleEnd's value is
/// "delaysEnd".
/// </summary>
public static class SpellTags
{
	public const string IgnoreTroopDeploy = "ignoreTroopDeploy";
	public const string DelaysBattleEnd = "delaysEnd";
	public const string Frozen = "freeze";
}
