namespace com.torvinex.wolf.config
{
	/// <summary>
	/// Key numbers of the ValueModifierPerk fields in the binary config.
	/// </summary>
	public enum ValueModifierPerkFields
	{
		PerkTypeKey = 1,
		ValueKey = 2,
		ValueModifierPerkKey = 4,
	}
}
