using System;

/// <summary>
/// Sets up the game's logging and sorts error messages for the crash log: errors to drop, and
/// errors that come from a damaged install, a failed write or the device's hardware.
/// </summary>
public static class WolfLogging
{
    private static readonly string[] IgnoredErrors = new string[]
    {
        ErrorIncidents.SOUND_FMOD_ERROR
    };

    private static readonly string[] AppIntegrityErrors = new string[]
    {
        "FileNotFoundException",
        "DirectoryNotFoundException",
        "BadImageFormatException",
        "TypeLoadException",
        "MissingMethodException"
    };

    private static readonly string[] WriteErrors = new string[]
    {
        "Disk full",
        "No space left on device",
        "UnauthorizedAccessException",
        "Sharing violation"
    };

    private static readonly string[] HardwareErrors = new string[]
    {
        "OutOfMemoryException",
        "GL_OUT_OF_MEMORY",
        "Graphics device"
    };

    /// <summary>
    /// Logs go to the engine's log and errors to the crash log server.
    /// </summary>
    public static void Init()
    {
        Logger.Init(new Loggable[] { new LoggerToUnity(), LogstashLogger.Instance });
    }

    /// <summary>
    /// Opens the debug console menus (debug players only).
    /// </summary>
    public static void StartConsole()
    {
        DebugConsoleMenus.RegisterMenus();
    }

    public static bool IsIgnoredError(string message)
    {
        return Contains(message, IgnoredErrors);
    }

    public static bool IsIgnoredErrorCode(int errorCode)
    {
        return errorCode == SharedErrorCodes.LOGGING_ERROR;
    }

    public static bool IsAppIntegrityError(string message)
    {
        return Contains(message, AppIntegrityErrors);
    }

    public static bool IsWriteError(string message)
    {
        return Contains(message, WriteErrors);
    }

    public static bool IsHardwareError(string message)
    {
        return Contains(message, HardwareErrors);
    }

    private static bool Contains(string message, string[] parts)
    {
        if (string.IsNullOrEmpty(message))
        {
            return false;
        }
        foreach (string part in parts)
        {
            if (message.IndexOf(part, StringComparison.OrdinalIgnoreCase) >= 0)
            {
                return true;
            }
        }
        return false;
    }
}
