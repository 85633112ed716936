namespace com.torvinex.wolf.commands {
	/// <summary>
	/// The results for an attempted player or alliance set name operation.<br/>
	/// TAG:json-gen-enum<br/>
	/// </summary>
	public enum SetNameResult
	{
	    /// <summary>
	    /// Zero is the unset default.
	    /// </summary>
	    UnknownSetNameResult = 0,
		NameChangeOk = 1,
		NoPermissionsToChangeName = 2,
		NoNameChangesAvailable = 3
	}
}
