/*
 * Static facade that passes each log call to every sink in a shared array, which starts as one
 * LoggerToUnity until Init replaces it. ListenForUnityLogs hooks HandleUnityLog into Unity, so
 * engine messages are logged again by severity through the same sinks and then handed to an
 * optional extra callback. CreateErrorHash turns message text into a numeric code in a fixed high
 * range.
 */
using System;

public static class Logger
{
    public static bool Initialised { get; private set; }
    public static bool UnityDebugProhibited { get; private set; }
	static UnityEngine.Application.LogCallback unityLogCallback;
	/// <summary>
	/// Default sink list, so that calls made before Init still reach Unity's console; Init replaces
	/// this array and does not append to it.
	/// </summary>
	static Loggable[] loggers = new Loggable[] { new LoggerToUnity() };

    /// <summary>
    /// Runs the action at once; it sets no flag and leaves the sinks unchanged.
    /// </summary>
    public static void ProhibitLogger(Action action)
    {
        
        
        action();
    }
    
    public static void Init(Loggable[] loggers_)
    {
        
        // A null array is ignored and leaves the current sinks and Initialised as they were;
        // otherwise each new sink's Init runs in array order.
        if (loggers_ != null)
        {
            Initialised = true;
            loggers = loggers_;
            foreach (var logger in loggers)
            {
                logger.Init();
            }
        }
    }

    /// <summary>
    /// Channel names for the Error calls that name a section.
    /// </summary>
    public static class Section
    {
        public const string UI = "UI";
    }

    /// <summary>
    /// Error codes of parts of the game.
    /// </summary>
    public static class EID
    {
        public const int POOLS = 20100;
    }

    public static bool UnityLogsToLogger = true;
    public static Loggable[] Loggers { get { return loggers; } }

    /// <summary>
    /// Replaces any earlier extra callback; if it is null, engine messages are only logged again
    /// through the sinks.
    /// </summary>
    public static void ListenForUnityLogs(UnityEngine.Application.LogCallback logCallback = null)
    {
        unityLogCallback = logCallback;
        UnityEngine.Application.RegisterLogCallback(HandleUnityLog);
    }

    /// <summary>
    /// Like every method below, this calls the sinks in array order, and an exception thrown by one
    /// sink stops the sinks after it.
    /// </summary>
    public static void Log(params object[] objects)
    {
        foreach (var logger in loggers)
        {
            logger.Log(objects);
        }
    }

    public static void Debug(params object[] objects)
    {
        foreach (var logger in loggers)
        {
            logger.Debug(objects);
        }
    }

    public static void Warn(params object[] objects)
    {
        foreach (var logger in loggers)
        {
            logger.Warn(objects);
        }
    }

    public static void Info(params object[] objects)
    {
        foreach (var logger in loggers)
        {
            logger.Info(objects);
        }
    }

    /// <summary>
    /// An error without a code: loggers get -1, which the crash log turns into a code made from
    /// the message.
    /// </summary>
    public static void Error(params object[] objects)
    {
        Error(-1, objects);
    }

    public static void Error(int error, params object[] objects)
    {
        foreach (var logger in loggers)
        {
            logger.Error(error, objects);
        }
    }

    public static void LogCh(string channel, params object[] objects)
    {
        foreach (var logger in loggers)
        {
            logger.LogCh(channel, objects);
        }
    }

    public static void DebugCh(string channel, params object[] objects)
    {
        foreach (var logger in loggers)
        {
            logger.DebugCh(channel, objects);
        }
    }

    public static void InfoCh(string channel, params object[] objects)
    {
        foreach (var logger in loggers)
        {
            logger.InfoCh(channel, objects);
        }
    }

    public static void WarnCh(string channel, params object[] objects)
    {
        foreach (var logger in loggers)
        {
            logger.WarnCh(channel, objects);
        }
    }

    /// <summary>
    /// A channel error without a code: loggers get -1, as with Error.
    /// </summary>
    public static void ErrorCh(string channel, params object[] objects)
    {
        ErrorCh(channel, -1, objects);
    }

    public static void ErrorCh(string channel, int errorCode, params object[] objects)
    {
        foreach (var logger in loggers)
        {
            logger.ErrorCh(channel, errorCode, objects);
        }
    }

    static void HandleUnityLog(string logString, string stackTrace, UnityEngine.LogType type)
    {
		if (UnityLogsToLogger)
		{
            // This warning is logged first, and the message is then still routed as usual.
            if (UnityDebugProhibited)
                Error(SharedErrorCodes.LOGGING_ERROR, "UnityEngine.Debug logging prohibited here!", type, logString);


            // The stack trace is appended here, so both the sinks and the extra callback receive
            // message, newline and trace rather than the raw message; when UnityLogsToLogger is
            // false, the callback gets the raw message.
            logString = CreateUnityLogString(logString, stackTrace, type);

			// Error and Exception go to Error with UNITY_ERROR, Warning goes to Warn, and every
			// other type, such as Log or Assert, goes to Info.
			if (type == UnityEngine.LogType.Error || type == UnityEngine.LogType.Exception)
			{
				Error(SharedErrorCodes.UNITY_ERROR, logString);
			}
			else
			{
				if (type == UnityEngine.LogType.Warning)
				{
					Warn(logString);
				}
				else
				{
					Info(logString);
				}
			}
		}

        if (unityLogCallback != null)
        {
            unityLogCallback(logString, stackTrace, type);
        }
    }

    public static string CreateUnityLogString(string logString, string stackTrace, UnityEngine.LogType type)
    {
		// The type argument is not used.
		return logString + "\n" + stackTrace;
	}

    public static int CreateErrorHash(string logString)
	{
		// The result lies between 900,000,000 and 999,999,999. A 0-999 bucket from the first 10
		// characters is multiplied by 100,000, and a 0-99,999 bucket from the whole string is
		// added to it. For example, buckets 123 and 45,678 give 912,345,678. Strings of 10
		// characters or fewer get no prefix bucket and stay below 900,100,000.
		var firstPartOffset = 0;
		if (logString.Length > 10)
		{
			var firstPart = logString.Substring(0, 10);
			firstPartOffset = Math.Abs(firstPart.GetHashCode()) % 1000;
			firstPartOffset *= 100000;
		}
		var hash = Math.Abs(logString.GetHashCode()) % 100000;

		return 900000000 + hash + firstPartOffset;
	}
}
