/// <summary>
/// Delegate signatures for drawing a console body, selecting a log, menus and email formatting; the
/// draw scale defaults to 1.
/// </summary>
public delegate void JBCDrawBodyHandler(float width, float height, float scale = 1f);
public delegate void JBCLogSelectedHandler(ConsoleLog log);
public delegate void JBConsoleMenuHandler();

public delegate string JBCEmailFormatter(ConsoleLog log);
public delegate string JBCEmailPostFormatter(string body);
