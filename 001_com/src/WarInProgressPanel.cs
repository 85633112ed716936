/// <summary>
/// A war panel that adds nothing to its points panel base.
/// </summary>
public class WarInProgressPanel : WarWithPointsPanelBase
{
}
