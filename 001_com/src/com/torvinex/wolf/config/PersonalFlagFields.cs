namespace com.torvinex.wolf.config
{
	/// <summary>
	/// Key numbers of the PersonalFlag fields in the binary config.
	/// </summary>
	public enum PersonalFlagFields
	{
		Avatar_idKey = 1,
		HonourKey = 2,
	}
}
