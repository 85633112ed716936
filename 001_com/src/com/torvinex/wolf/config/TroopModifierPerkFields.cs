namespace com.torvinex.wolf.config
{
	/// <summary>
	/// Key numbers of the TroopModifierPerk fields in the binary config.
	/// </summary>
	public enum TroopModifierPerkFields
	{
		PerkTypeKey = 1,
		TroopType_idKey = 2,
		ValueKey = 3,
		Banner_idKey = 4,
		UpgradePath_idKey = 5,
		Effect_idKey = 7,
		TroopModifierPerkKey = 6,
	}
}
