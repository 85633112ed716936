/// <summary>
/// Button sound choices; None is zero and is therefore the default value.
/// </summary>
public enum WolfButtonSound
{
	None,
	Normal,
	Cancel,
	Confirm,
	Battle
}
