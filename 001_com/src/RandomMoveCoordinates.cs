/// <summary>
/// None, or which two or three of the x, y and z axes are used.
/// </summary>
public enum RandomMoveCoordinates
{
	None,
	XY,
	XZ,
	YZ,
	XYZ

}
