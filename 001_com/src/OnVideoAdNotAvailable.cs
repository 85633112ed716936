/// <summary>
/// Event raised when no video ad is available to show.
/// </summary>
public struct OnVideoAdNotAvailable
{
}
