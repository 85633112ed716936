namespace com.torvinex.wolf.config
{
	/// <summary>
	/// Key numbers of the ProjectileChaining fields in the binary config.
	/// </summary>
	public enum ProjectileChainingFields
	{
		ChainCountKey = 1,
		BranchingKey = 2,
	}
}
