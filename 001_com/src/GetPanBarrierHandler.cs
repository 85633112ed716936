/// <summary>
/// Delegate that receives a default pan limit and returns the limit to use as a float.
/// </summary>
public delegate float GetPanBarrierHandler(float defaultLimit);
