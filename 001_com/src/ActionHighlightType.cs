/// <summary>
/// Highlight modes for an action: disabled, a down arrow, or a rotating arrow.
/// </summary>
public enum ActionHighlightType
{
    Disabled,
    DownArrow,
    RotatingArrow,
}
