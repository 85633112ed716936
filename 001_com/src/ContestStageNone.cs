/// <summary>
/// Fallback handler with no overrides; all base hooks keep their defaults.
/// </summary>
public class ContestStageNone : ContestStageBase
{
    public ContestStageNone()
    {
    }
}
