/*
 * Loggable sink that forwards to Unity's console. Warn variants use LogWarning, error variants use
 * LogError, and all the others use Debug.Log. Channel names and error codes are dropped, so only
 * the joined objects are written. StartSession, EndSession and Init do nothing.
 */
using System.Text;

public class LoggerToUnity : Loggable
{
	public void StartSession()
	{
		// Nothing to do
	}

	public void EndSession()
	{
		// Nothing to do
	}
	
	public void Init()
	{
	}

	public void Log(params object[] objects)
	{
		UnityEngine.Debug.Log(GetStringOf(objects));
	}

	public void Debug(params object[] objects)
	{
		UnityEngine.Debug.Log(GetStringOf(objects));
	}

	public void Warn(params object[] objects)
	{
		UnityEngine.Debug.LogWarning(GetStringOf(objects));
	}

	public void Info(params object[] objects)
	{
		UnityEngine.Debug.Log(GetStringOf(objects));
	}

	public void Error(int errorCode, params object[] objects)
	{
		UnityEngine.Debug.LogError(GetStringOf(objects));
	}

	public void LogCh(string channel, params object[] objects)
	{
		UnityEngine.Debug.Log(GetStringOf(objects));
	}

	public void DebugCh(string channel, params object[] objects)
	{
		UnityEngine.Debug.Log(GetStringOf(objects));
	}

	public void InfoCh(string channel, params object[] objects)
	{
		UnityEngine.Debug.Log(GetStringOf(objects));
	}

	public void WarnCh(string channel, params object[] objects)
	{
		UnityEngine.Debug.LogWarning(GetStringOf(objects));
	}

	public void ErrorCh(string channel, int errorCode, params object[] objects)
	{
		UnityEngine.Debug.LogError(GetStringOf(objects));
	}
	
	/// <summary>
	/// Appends each object with one space between them and none at the end, so {"hp", 5} gives "hp
	/// 5". A null element adds nothing, and an empty array gives an empty string.
	/// </summary>
	public static string GetStringOf(object[] objects)
	{
		StringBuilder sb = new StringBuilder();
		int lastIndex = objects.Length - 1;
		for (int i = 0; i <= lastIndex; i++)
		{
			sb.Append(objects[i]);
			if (i < lastIndex)
				sb.Append(" ");
		}
		return sb.ToString();
	}
}
