namespace com.torvinex.wolf.commands {
	/// <summary>
	/// TAG:json-gen-enum<br/>
	/// This enum value is obsolete and deprecated game code 3.10700 and higher. <br/>
	/// As of 3.10700, the client does not send the storeType value in getInAppPurchaseList message. The server does not check the storeType value <br/>
	/// expcept that its value is 'validated' against a subset of StoreType enum. Before this enum, <br/>
	/// that validation was done based on the value of a constant.
	/// </summary>
	public enum StoreType
	{
		/// <summary>
		/// Kept only for value validation; new code should not depend on it.
		/// </summary>
		GOOGLE_PLAY = 0,
		APP_STORE = 1
	}
}
