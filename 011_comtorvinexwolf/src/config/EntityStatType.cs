namespace com.torvinex.wolf.config {
	/// <summary>
	/// Used to specify the type of an entity stat on the client.<br/>
	/// TAG:json-gen-enum<br/>
	/// </summary>
	public enum EntityStatType
	{
		/// <summary>
		/// Starts at one; zero is not a defined stat type.
		/// </summary>
		Number = 1,
		Seconds = 2,
		EntityStatType3 = 3,
		EntityStatType4 = 4,
		EntityStatType5 = 5,
		EntityStatType6 = 6,
		EntityStatType7 = 7
	}
}
