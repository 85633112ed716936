/// <summary>
/// Single-method contract that returns a float square root for a float.
/// </summary>
public interface iSqrtLookup
{
	float Sqrt(float num);
}
