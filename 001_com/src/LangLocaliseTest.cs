/// <summary>
/// A test mode for localisation: while enabled, every text put on a label is shown between
/// square brackets, so text that did not come through the label post-processing (hard-coded or
/// cut off) stands out. Off unless turned on.
/// </summary>
public static class LangLocaliseTest
{
    private static bool enabled;

    public static void SetEnabled(bool value)
    {
        enabled = value;
    }

    public static string PostProcessUILabel(UILabel label, string text, bool translated = true)
    {
        if (!enabled || text == null)
        {
            return text;
        }
        return "[" + text + "]";
    }
}
