/// <summary>
/// Severity levels from Debug, 0, up to Fatal, 4, plus the console menu entries.
/// </summary>
public enum ConsoleLevel
{
    Debug,
    Info,
    Warn,
    Error,
    Fatal
}

public enum ConsoleMenu
{
    Channels,
    Levels,
    Search,
    Menu,
    Hide
}
