/// <summary>
/// The device's safe area for the UI, set from config by WolfDevice: how far each screen edge is
/// kept clear, and the notch size. The offsets count only while Enabled.
/// </summary>
public static class UISafeRegion
{
	public static bool Enabled;
	public static float LeftOffset;
	public static float RightOffset;
	public static float TopOffset;
	public static float BottomOffset;
	public static int NotchWidth;
	public static int NotchHeight;
}
