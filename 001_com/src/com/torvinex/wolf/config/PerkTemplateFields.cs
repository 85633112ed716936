namespace com.torvinex.wolf.config
{
	/// <summary>
	/// Key numbers of the PerkTemplate fields in the binary config.
	/// </summary>
	public enum PerkTemplateFields
	{
		IdKey = 1,
		Requirement_idKey = 2,
		ValueModifierPerkKey = 4,
		TroopModifierPerkKey = 6,
		TitanValueModifierPerkKey = 5,
		NameKey = 7,
		DescriptionKey = 8,
		UiImage_idKey = 9,
		CanvasModifierPerkKey = 10,
		Portrait_idKey = 11,
	}
}
