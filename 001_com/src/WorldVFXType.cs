/// <summary>
/// Kinds of world visual and sound effects, implicitly numbered from zero.
/// </summary>
public enum WorldVFXType
{
	StartCast,
	Attacked,
	AttackedSound,
	CastedSound,
	TransitionCrossFade
}
