using System;
using TorviNex.Lang;

/// <summary>
/// Builds names from numbered translation keys, for example namegen-prefix-0, namegen-prefix-1 and
/// so on.
/// </summary>
public static class NameGen
{
	public const string PREFIX_KEY = "namegen-prefix-";
	public const string SUFFIX_KEY = "namegen-suffix-";

    /// <summary>
    /// Randomly create a new name.
    /// If there are not any prefixes or suffixes, null is returned.
    /// </summary>
    /// <returns></returns>
    public static string MakeName()
    {
        // Both counts come from probing keys upwards from 0, so the numbering must have no gaps. A
        // missing number hides every key after it.
        int maxPrefix = GetMaxPrefix();
        int maxSuffix = GetMaxSuffix();
        
        string prefix = null;
        string suffix = null;

        // A new clock-seeded Random is created on each call.
        var rand = new Random();

        if (maxPrefix > 0)
            prefix = Lang.Tran(PREFIX_KEY + rand.Next(maxPrefix));
		
        if (maxSuffix > 0)
            suffix = Lang.Tran(SUFFIX_KEY + rand.Next(maxSuffix));

        // Returns null unless both parts translate to non-empty text.
        if (!string.IsNullOrEmpty(prefix) && !string.IsNullOrEmpty(suffix))
        {
            // Next(100) gives 0 to 99, and D2 pads it to two digits. Example: prefix "Ab", suffix
            // "Cd" and 7 give "AbCd07".
            return prefix + suffix + rand.Next(100).ToString("D2");
        }
        return null;
    }

    /// <summary>
    /// The highest currently loaded prefix key name.
    /// This will return 0 even if there is no prefix loaded.
    /// </summary>
    /// <returns></returns>
    public static int GetMaxPrefix()
    {
        var i = 0;
        // The result is the count of keys, one more than the highest index.
        while (Config.LangConfig.GetTranslationById(PREFIX_KEY + i) != null)
            ++i;
        return i;
    }

    /// <summary>
    /// The highest currently loaded suffix key name.
    /// This will return 0 even if there is no suffix loaded.
    /// </summary>
    /// <returns></returns>
    public static int GetMaxSuffix()
    {
        var i = 0;
        while (Config.LangConfig.GetTranslationById(SUFFIX_KEY + i) != null)
            ++i;
        return i;
    }
}
