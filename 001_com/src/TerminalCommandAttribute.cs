using System;

/// <summary>
/// Marks a static method as a command of the debug terminal: its command name, its description and
/// whether the terminal's help lists it.
/// </summary>
[AttributeUsage(AttributeTargets.Method)]
public class TerminalCommandAttribute : Attribute
{
    public readonly string Command;
    public readonly string Description;
    public readonly HelpText Help;

    public TerminalCommandAttribute(string command, string description, HelpText help)
    {
        Command = command;
        Description = description;
        Help = help;
    }
}
