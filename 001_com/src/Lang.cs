using System.Collections.Generic;
using com.torvinex.wolf.langconfig;
using com.torvinex.wolf.config;

/// <summary>
/// The game's translations: a text id is looked up in the lang config and the text of the device
/// language is taken (English when that language has none). Placeholders "[key]" are replaced by
/// the given values. An id with no text gives the fallback, or the id itself when no fallback is
/// given.
/// </summary>
public static class Lang
{
    private const string DEFAULT_LANGUAGE = "en";

    public static bool HasTran(string id)
    {
        return FindText(id) != null;
    }

    /// <summary>
    /// reportMissing: log an id that has no text.
    /// </summary>
    public static bool HasTran(string id, bool reportMissing)
    {
        bool has = HasTran(id);
        if (!has && reportMissing)
        {
            Logger.WarnCh("lang", "No translation for " + id);
        }
        return has;
    }

    public static string Tran(string id)
    {
        return Tran(id, (Dictionary<string, string>)null, null);
    }

    /// <summary>
    /// Tran(id, fallback). The fallback is typed object so that a call with a plain null, as in
    /// Tran(name, null), picks the replacements form below instead of being ambiguous.
    /// </summary>
    public static string Tran(string id, object fallback)
    {
        return Tran(id, (Dictionary<string, string>)null, fallback as string);
    }

    /// <summary>
    /// The arguments after the id are key/value pairs of the placeholders; an odd last one is the
    /// fallback, e.g. Tran("honor", "win", "5", "loss", "2", "+[win] / [loss]").
    /// </summary>
    public static string Tran(string id, string key, string value, params string[] more)
    {
        // A lone null after the value, as in Tran(id, key, value, null), is a null fallback.
        more = more ?? new string[] { null };
        Dictionary<string, string> replacements = new Dictionary<string, string>();
        replacements[key] = value;
        string fallback = null;
        int pairs = more.Length / 2;
        for (int i = 0; i < pairs; i++)
        {
            replacements[more[2 * i]] = more[2 * i + 1];
        }
        if (more.Length % 2 == 1)
        {
            fallback = more[more.Length - 1];
        }
        return Tran(id, replacements, fallback);
    }

    public static string Tran(string id, Dictionary<string, string> replacements, string fallback = null)
    {
        string text = FindText(id);
        if (text == null)
        {
            text = fallback ?? id;
        }
        if (replacements != null)
        {
            text = TorviNex.Lang.Lang.ReplaceString(text, replacements);
        }
        return text;
    }

    public static string TranWithoutDebug(string id, string fallback = null)
    {
        return Tran(id, (Dictionary<string, string>)null, fallback);
    }

    public static string TranDesc(string nameId)
    {
        return Tran(nameId + "_desc");
    }

    private static string FindText(string id)
    {
        if (string.IsNullOrEmpty(id))
        {
            return null;
        }
        Translation translation = Config.LangConfig.GetTranslationById(id);
        if (translation == null || translation.extensions == null)
        {
            return null;
        }
        string language = DeviceSettings.Language;
        string english = null;
        foreach (raksha.StringKeyStringValuePair text in translation.extensions)
        {
            if (text == null)
            {
                continue;
            }
            if (text.key == language)
            {
                return text.value;
            }
            if (text.key == DEFAULT_LANGUAGE)
            {
                english = text.value;
            }
        }
        return english;
    }
}
