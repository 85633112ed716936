/// <summary>
/// Fade cycle states, implicitly 0 to 3, with FadedOut as the default.
/// </summary>
public enum TranstionState
{
	FadedOut,
	FadingIn,
	FadedIn,
	FadingOut
}
