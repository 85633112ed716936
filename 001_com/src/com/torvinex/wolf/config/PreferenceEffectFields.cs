namespace com.torvinex.wolf.config
{
	/// <summary>
	/// Key numbers of the PreferenceEffect fields in the binary config.
	/// </summary>
	public enum PreferenceEffectFields
	{
		PreferencesKey = 1,
	}
}
