namespace com.torvinex.wolf.config
{
	/// <summary>
	/// Key numbers of the PatternLayer fields in the binary config.
	/// </summary>
	public enum PatternLayerFields
	{
		IdKey = 1,
		Image_idKey = 2,
	}
}
