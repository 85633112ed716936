namespace com.torvinex.wolf.config {
	/// <summary>
	/// TAG:json-gen-enum<br/>
	/// Determines how participants of the stage will be groupped in kingdom raid lobby on the client side<br/>
	/// </summary>
	public enum AllianceRoleKingdomRaidMode
	{
		/// <summary>
		/// Zero allows but does not force map placement.
		/// </summary>
		AllowOnRaidMap = 0,
		NeverOnRaidMap = 1,
		AlwaysOnRaidMap = 2,
		AllianceRoleKingdomRaidModeUnused3 = 3,
		AllianceRoleKingdomRaidModeUnused4 = 4
	}
}
