/*
 * Implements Loggable by writing timestamped lines to the process console. Log, Debug and Info go
 * to standard output, while Warn and the error calls go to standard error. The channel variants
 * put the upper-cased channel name and a tab in front, and error codes are accepted but never
 * printed.
 */
using System;

public class ConsoleLogger : Loggable
{
	public void Init()
	{
	}

	public void Log(params object[] objects)
	{
		Console.WriteLine(getLog(objects));
	}

	public void Debug(params object[] objects)
	{
		Console.WriteLine(getLog(objects));
	}

	public void Warn(params object[] objects)
	{
		Console.Error.WriteLine(getLog(objects));
	}

	public void Info(params object[] objects)
	{
		Console.WriteLine(getLog(objects));
	}

	public void Error(int errorCode, params object[] objects)
	{
		Console.Error.WriteLine(getLog(objects));
	}

	public void LogCh(string channel, params object[] objects)
	{
		Console.WriteLine(channel.ToUpper() + ":\t" + getLog(objects));
	}

	public void DebugCh(string channel, params object[] objects)
	{
		Console.WriteLine(channel.ToUpper() + ":\t" + getLog(objects));
	}

	public void InfoCh(string channel, params object[] objects)
	{
		Console.WriteLine(channel.ToUpper() + ":\t" + getLog(objects));
	}

	public void WarnCh(string channel, params object[] objects)
	{
		Console.Error.WriteLine(channel.ToUpper() + ":\t" + getLog(objects));
	}

	public void ErrorCh(string channel, int errorCode, params object[] objects)
	{
		Console.Error.WriteLine(channel.ToUpper() + ":\t" + getLog(objects));
	}

    /// <summary>
    /// FatalCh is not declared by Loggable, so it can be reached only through a ConsoleLogger
    /// reference.
    /// </summary>
    public void FatalCh(string channel, int errorCode, params object[] objects)
    {
        Console.Error.WriteLine(channel.ToUpper() + ":\t" + getLog(objects));
    }
	
	public string getLog(params object[] objects)
	{
		// Puts local time as H:mm:ss first, such as 9:05:07, then joins the objects with single
		// spaces; a null object prints as nothing because String.Empty + null is empty.
		return DateTime.Now.ToString("H:mm:ss") + " " + String.Join(" ", Array.ConvertAll(objects, obj => String.Empty + obj));
	}
}
