/*
 * Log levels with explicit values. Log_None is 0, which is also the default.
 */
namespace com.torvinex.wolf.model
{
	public enum LogLevel
	{
		Log_None = 0,
		Log_Debug = 1
	}
}
