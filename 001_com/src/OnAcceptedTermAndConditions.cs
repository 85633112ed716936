/// <summary>
/// Event fired on the UI event bus when the player accepts the terms and conditions.
/// </summary>
public struct OnAcceptedTermAndConditions {
}
