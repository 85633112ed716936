namespace com.torvinex.wolf.config
{
	/// <summary>
	/// Key numbers of the TitanValueModifierPerk fields in the binary config.
	/// </summary>
	public enum TitanValueModifierPerkFields
	{
		PerkTypeKey = 1,
		ValueKey = 2,
		TitanElementKey = 3,
		TitanValueModifierPerkKey = 5,
	}
}
