/// <summary>
/// Event raised when a video ad could not be requested or shown.
/// </summary>
public struct OnVideoAdFailed
{
}
