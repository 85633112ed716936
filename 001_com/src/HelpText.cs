/// <summary>
/// Whether a debug terminal command is listed in the terminal's help.
/// </summary>
public enum HelpText
{
    Hide
}
