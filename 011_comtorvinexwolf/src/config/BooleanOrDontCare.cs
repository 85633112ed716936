/*
 * Three-state flag; a zeroed value reads as False, not DontCare.
 */
namespace com.torvinex.wolf.config {
	/// <summary>
	/// TAG:json-gen-enum<br/>
	/// </summary>
	public enum BooleanOrDontCare
	{
		False = 0,
		True = 1,
		DontCare = 2
	}
}
