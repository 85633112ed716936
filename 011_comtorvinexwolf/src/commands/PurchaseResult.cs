namespace com.torvinex.wolf.commands {
	/// <summary>
	/// Sent to the player after payment is confirmed.<br/>
	/// TAG:json-gen-enum<br/>
	/// </summary>
	public enum PurchaseResult
	{
		/// <summary>
		/// Numbers are on the wire; do not reorder.
		/// </summary>
		ACCEPTED = 0,
		REJECTED = 1,
		EMPTY_PURCHASE = 2,
		ALREADY_REDEEMED = 3,
		/// <summary>
		/// Reserved placeholders, named off by one from their values.
		/// </summary>
		UNUSED_3 = 4,
		UNUSED_4 = 5,
		UNUSED_5 = 6
	}
}
