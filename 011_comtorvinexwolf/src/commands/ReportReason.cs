namespace com.torvinex.wolf.commands {
	/// <summary>
	/// Constants used to set the <code>reason</code> values for the <code>ReportOffence</code> reqRep call.<br/>
	/// TAG:json-gen-enum<br/>
	/// </summary>
	public enum ReportReason
	{
		/// <summary>
		/// Zero is the unset default.
		/// </summary>
		ReportReasonUnknown = 0,
		OffensiveChat = 1,
		OffensivePlayerName = 2,
		OffensiveAllianceName = 3
	}
}
