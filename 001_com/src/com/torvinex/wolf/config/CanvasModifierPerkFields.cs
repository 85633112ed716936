namespace com.torvinex.wolf.config
{
	/// <summary>
	/// Key numbers of the CanvasModifierPerk fields in the binary config.
	/// </summary>
	public enum CanvasModifierPerkFields
	{
		Canvas_idKey = 11,
		CanvasModifierPerkKey = 10,
	}
}
