namespace com.torvinex.wolf.config {
	/// <summary>
	/// Describes which types of entities the damage modifier can be applied against.<br/>
	/// TAG:json-gen-enum<br/>
	/// </summary>
	public enum AbilityTargets
	{
		/// <summary>
		/// Zero, Enemy, is the default target.
		/// </summary>
		Enemy = 0,
		Friendly = 1,
		Self = 2,
		AbilityTargetsUnused3 = 3,
		AbilityTargetsUnused4 = 4
	}
}
