/// <summary>
/// Event raised when the player accepts the terms and conditions.
/// </summary>
public struct OnAcceptedTermAndConditions
{
}
