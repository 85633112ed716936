namespace com.torvinex.wolf.commands {
	using com.torvinex.wolf.util;
	
	/// <summary>
	/// Constants used to set the <code>status</code> value for the inner <code>RespReqRep</code> class 
	/// and to identify the response to a <code>reqRep</code> message.<br/>
	/// TAG:json-gen-enum<br/>
	/// NOTE: do not edit the values, they are purposefully set the same as http message codes
	/// </summary>
	[SerializeAs(DoNotSerializeToBinary=true)]
	public enum RespStatus
	{
		UNKNOWN_RESP = 0,
		OK = 200,
		NOT_AUTHORIZED = 401,
		RELOAD = 409,										// game will reload if server responds with this status code (usually access denied type of errors)
		SERVER_ERROR = 500,
		SERVER_BUSY = 502,
		PLAYING_ON_ANOTHER_DEVICE = 503,
		UNUSED1 = 504,
		UNUSED2 = 505,
		UNUSED3 = 506,
		UNUSED4 = 507
	}
}
