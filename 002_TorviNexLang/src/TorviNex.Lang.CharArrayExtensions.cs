/*
 * Writes localized text into a CharArray. Each overload looks up an id through Lang.Tran, which
 * returns the translation or the given fallback. The text is then appended as is, through a
 * CharReplacer, or with dictionary substitution. The TimeSpan overload picks the two largest
 * units, binds them on a per-thread reused replacer, and routes the result through the
 * CharReplacer overload.
 */
using System;
using System.Collections.Generic;

namespace TorviNex.Lang
{
    public static class CharArrayLangExtensions
    {
        /// <summary>
        /// One replacer per thread, so concurrent threads never share binding state;
        /// GetTempReplacer creates it the first time it is needed.
        /// </summary>
        [ThreadStatic]
        static CharReplacer _shared;

        public static CharArray WriteLoc(this CharArray str, string id, string fallback = null)
        {
            string text = Lang.Tran(id, fallback);
            if (text != null)
                str.Write(text);
            return str;
        }

        public static CharArray WriteLoc(this CharArray str, string id, CharReplacer replacements, string fallback = null)
        {
            string text = Lang.Tran(id, fallback);
            // Nothing is written unless both the text and the replacer exist, so a null replacer
            // drops even a found translation.
            if ((text != null) && (replacements != null))
                replacements.WriteReplacedTo(str, text);
            return str;
        }

        public static CharArray WriteLoc(this CharArray str, string id, Dictionary<string, string> replacements, string fallback = null)
        {
            string text = Lang.Tran(id, fallback);
            if (text != null)
                str.WriteReplaced(text, replacements);
            return str;
        }

        public static CharArray WriteLoc(this CharArray str, TimeSpan timespan, string fallbackString = "", bool cutoffSeconds = false)
        {
            // A negative span with a non-null fallback writes only the fallback; with a null
            // fallback, negative spans go on to the unit branches.
            if ((fallbackString != null) && (timespan.TotalMilliseconds < 0))
            {
                str.Write(fallbackString);
                return str;
            }

            var replacer = GetTempReplacer();
            int days = timespan.Days;
            int hours = timespan.Hours;
            // Days outrank the smaller units: 1 day 3 h 20 min yields the "day-hour" entry, "1d
            // 3h" by default, and the minutes are dropped.
            if (days > 0)
            {
                if (hours > 0)
                {
                    replacer.Bind("day", days);
                    replacer.Bind("hour", hours);
                    str.WriteLoc("day-hour", replacer, "[day]d [hour]h");
                }
                else
                {
                    replacer.Bind("day", days);
                    str.WriteLoc("day", replacer, "[day]d");
                }

                // Cleared after writing so that these bindings do not carry over into the next use
                // on this thread.
                replacer.Clear();
                return str;
            }

            int minutes = timespan.Minutes;
            if (hours > 0)
            {
                if (minutes > 0)
                {
                    replacer.Bind("hour", hours);
                    replacer.Bind("minute", minutes);
                    str.WriteLoc("hour-minute", replacer, "[hour]h [minute]m");
                }
                else
                {
                    replacer.Bind("hour", hours);
                    str.WriteLoc("hour", replacer, "[hour]h");
                }

                replacer.Clear();
                return str;
            }

            // For spans under an hour with cutoffSeconds set, only minutes are shown, even when
            // they are 0, which gives "0m" by default.
            if (cutoffSeconds)
            {
                replacer.Bind("minute", minutes);
                str.WriteLoc("minute", replacer, "[minute]m");
                replacer.Clear();
                return str;
            }

            if (minutes > 0)
            {
                replacer.Bind("minute", minutes);
                replacer.Bind("second", timespan.Seconds);
                str.WriteLoc("minute-second", replacer, "[minute]m [second]s");
            }
            else
            {
                // Under one minute, for example 45 s writes the "second" entry, "45s" by default.
                replacer.Bind("second", timespan.Seconds);
                str.WriteLoc("second", replacer, "[second]s");
            }

            replacer.Clear();
            return str;
        }

        private static CharReplacer GetTempReplacer()
        {
            if (_shared == null)
                _shared = new CharReplacer();
            else
                _shared.Clear();
            return _shared;
        }
    }
}
