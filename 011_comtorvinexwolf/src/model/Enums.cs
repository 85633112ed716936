/*
 * Numeric codes for log level, verification kind and war node result.
 */
namespace com.torvinex.wolf.model
{
	public enum LogLevel
	{
		Log_None = 0,
		Log_Debug = 1,
	}

	public enum VerificationType
	{
		NotVerified = 0,
		Verified = 1,
		TorviNex = 2,
	}

	public enum WarNodeState
	{
		/// <summary>
		/// Zero is NotStarted, so an unset node reads as not started.
		/// </summary>
		NotStarted = 0,
		Won = 1,
		Lost = 2,
	}
}
