namespace com.torvinex.wolf.config
{
	/// <summary>
	/// Key numbers of the Position fields in the binary config.
	/// </summary>
	public enum PositionFields
	{
		XKey = 1,
		YKey = 2,
	}
}
