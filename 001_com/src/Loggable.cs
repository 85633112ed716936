/// <summary>
/// Contract that each log sink implements. Level methods take loose objects to join, channel
/// variants add a channel name, and both error methods also take an integer code.
/// </summary>
public interface Loggable
{
	void Init();
	void Log(params object[] objects);
	void Debug(params object[] objects);
	void Warn(params object[] objects);
	void Info(params object[] objects);
	void Error(int errorCode, params object[] objects);
	void LogCh(string channel, params object[] objects);
	void DebugCh(string channel, params object[] objects);
	void InfoCh(string channel, params object[] objects);
	void WarnCh(string channel, params object[] objects);
	void ErrorCh(string channel, int errorCode, params object[] objects);
}
