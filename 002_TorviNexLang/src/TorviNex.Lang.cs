/*
 * Static entry point for translations. Lookups go to the installed ITranslator; when none is set,
 * they return the fallback with bracketed keys substituted.
 */
using System.Collections.Generic;
using System.Globalization;
using System;

namespace TorviNex.Lang
{
    public static class Lang
    {
        /// <summary>
        /// Null means no translation source, so Tran falls back and HasTran returns false.
        /// </summary>
        public static ITranslator Translator;

        public static bool HasTran(string id)
        {
            return (Translator != null) && Translator.HasTran(id);
        }

        public static string Tran(string id, string fallback = null)
        {
            return Tran(id, null, fallback);
        }

        public static string Tran(string id, Dictionary<string, string> replacements, string fallback = null)
        {
            if (Translator != null)
            {
                return Translator.Tran(id, replacements, fallback);
            }

            if (replacements != null)
            {
                return ReplaceString(fallback, replacements);
            }

            return fallback;
        }

        public static string ReplaceString(string text, Dictionary<string, string> replacements)
        {
            if (text == null)
                return null;

            // Each pair replaces every "[key]" in turn, so "[day]d" with day=2 becomes "2d"; a
            // null text returns null before the dictionary is read.
            string replaced = text;
            foreach (KeyValuePair<string, string> keyValuePair in replacements)
            {
                replaced = replaced.Replace("[" + keyValuePair.Key + "]", keyValuePair.Value);
            }

            return replaced;
        }
        /// <summary>
        /// Holds the culture current at class initialization; it is a plain field, so later culture
        /// changes reach it only if it is assigned again.
        /// </summary>
        public static CultureInfo Culture = System.Globalization.CultureInfo.CurrentCulture;
    }
}
