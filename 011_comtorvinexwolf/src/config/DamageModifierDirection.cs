namespace com.torvinex.wolf.config {
	/// <summary>
	/// Describes the directions a damage modifier can be applied to. Default is "damageOnly"<br/>
	/// TAG:json-gen-enum<br/>
	/// </summary>
	public enum DamageModifierDirection
	{
		/// <summary>
		/// Zero, DamageOnly, is the default direction.
		/// </summary>
		DamageOnly = 0,
		HealOnly = 1,
		DamageOrHeal = 2,
		DamageModifierDirectionUnused3 = 3,
		DamageModifierDirectionUnused4 = 4
	}
}
