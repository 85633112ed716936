// Direction of the fade: in, out or in then out
public enum FadeInOutStatus
{
	/// <summary>
	/// Values are implicit, so inserting a member renumbers all later ones.
	/// </summary>
	In,
	Out,
	InOut,
	In_OutAfterCollision,
	InAfterCollision,
	OutAfterCollision,
	InOutAfterCollision
}
