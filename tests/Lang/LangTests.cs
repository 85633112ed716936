/*
 * Tests the static Lang helpers and CharArray.WriteLoc, either with no translator, where fallback
 * text is used, or with a dictionary-backed translator set into Lang.Translator. Placeholders are
 * written as [key] and filled from a dictionary or a CharReplacer, and durations are written as at
 * most two units.
 */
using System;
using System.Collections.Generic;
using TorviNex.Lang;
using Xunit;

namespace Tests.Lang
{
    // Lang.Translator is one static slot, so every test that touches it runs in this one class.
    public class LangTests : IDisposable
    {
        /// <summary>
        /// Minimal ITranslator: an id missing from Texts gives the fallback, and replacements are
        /// applied through Lang.ReplaceString only when a dictionary is passed.
        /// </summary>
        class DictTranslator : TorviNex.Lang.ITranslator
        {
            public readonly Dictionary<string, string> Texts = new Dictionary<string, string>();
            public string Tran(string id, Dictionary<string, string> replacements, string fallback)
            {
                string text;
                if (!Texts.TryGetValue(id, out text)) text = fallback;
                return replacements == null ? text : TorviNex.Lang.Lang.ReplaceString(text, replacements);
            }
            public bool HasTran(string id) { return Texts.ContainsKey(id); }
            public IEnumerable<string> GetKeys() { return Texts.Keys; }
        }

        /// <summary>
        /// xUnit calls this after each test, so a translator set by one test never carries over
        /// into the next.
        /// </summary>
        public void Dispose() { TorviNex.Lang.Lang.Translator = null; }

        static DictTranslator SetTranslator()
        {
            var t = new DictTranslator();
            TorviNex.Lang.Lang.Translator = t;
            return t;
        }

        [Fact]
        public void Tran_WithTranslator_GivesTranslatedAndReplacedText()
        {
            var t = SetTranslator();
            t.Texts["greet"] = "Hello [name], [name]!";
            // No replacements are passed here, so the stored text comes back with both [name]
            // placeholders; ReplaceString then fills every occurrence, not just the first.
            Assert.Equal("Hello [name], [name]!", TorviNex.Lang.Lang.Tran("greet", "x"));
            Assert.Equal("Hello Ann, Ann!", TorviNex.Lang.Lang.ReplaceString(TorviNex.Lang.Lang.Tran("greet"),
                new Dictionary<string, string> { { "name", "Ann" } }));
            Assert.True(TorviNex.Lang.Lang.HasTran("greet"));
            Assert.False(TorviNex.Lang.Lang.HasTran("missing"));
        }

        [Fact]
        public void Tran_NoTranslator_GivesFallbackWithPlaceholdersFilled()
        {
            TorviNex.Lang.Lang.Translator = null;
            // Without a translator and without fallback text the result is null; with fallback
            // text its placeholders are filled, so "[n] left" becomes "3 left".
            Assert.Null(TorviNex.Lang.Lang.Tran("missing"));
            Assert.Equal("3 left", TorviNex.Lang.Lang.Tran("missing",
                new Dictionary<string, string> { { "n", "3" } }, "[n] left"));
            Assert.False(TorviNex.Lang.Lang.HasTran("missing"));
        }

        /// <summary>
        /// The cases expect a pair of units starting at the largest non-zero one, with a zero unit
        /// in the pair dropped: 3d 0h 5m gives "3d" because minutes fall outside the pair, and 4h
        /// 0m 9s gives "4h". With cutoffSeconds, 45 s becomes "0m"; an all-zero span gives "0s".
        /// </summary>
        [Theory]
        [InlineData(1, 2, 30, 0, false, "1d 2h")]
        [InlineData(3, 0, 5, 0, false, "3d")]
        [InlineData(0, 2, 5, 0, false, "2h 5m")]
        [InlineData(0, 4, 0, 9, false, "4h")]
        [InlineData(0, 0, 1, 30, false, "1m 30s")]
        [InlineData(0, 0, 0, 0, false, "0s")]
        [InlineData(0, 0, 0, 45, true, "0m")]
        public void WriteLoc_TimeSpan_WritesTwoLargestUnits(int d, int h, int m, int s, bool cutoffSeconds, string expected)
        {
            TorviNex.Lang.Lang.Translator = null;
            var str = new CharArray().WriteLoc(new TimeSpan(d, h, m, s), "", cutoffSeconds);
            Assert.Equal(expected, str.ToString());
        }

        [Fact]
        public void WriteLoc_TimeSpan_NegativeWritesFallback()
        {
            TorviNex.Lang.Lang.Translator = null;
            // A negative span writes the fallback text instead of a duration.
            Assert.Equal("done", new CharArray().WriteLoc(TimeSpan.FromMinutes(-1), "done").ToString());
        }

        [Fact]
        public void WriteLoc_TimeSpan_UsesTranslatedTemplate()
        {
            var t = SetTranslator();
            t.Texts["day-hour"] = "[day] days and [hour] hours";
            // The day-and-hour pair is looked up under the id "day-hour", and its [day] and [hour]
            // placeholders get the bare numbers.
            Assert.Equal("1 days and 2 hours", new CharArray().WriteLoc(new TimeSpan(1, 2, 0, 0)).ToString());
        }

        [Fact]
        public void WriteLoc_ReplacerWithBoundTimeSpanAndUnboundKey()
        {
            TorviNex.Lang.Lang.Translator = null;
            // A TimeSpan bound to the replacer is written in the same duration form, so 90 minutes
            // becomes "1h 30m"; [other] has no binding and is written as it stands. Write and
            // WriteLoc chain on the same CharArray.
            var replacer = new CharReplacer().Bind("count", 7).Bind("wait", TimeSpan.FromMinutes(90));
            var str = new CharArray().Write("> ").WriteLoc("queue", replacer, "[count] in queue, [wait] left [other]");
            Assert.Equal("> 7 in queue, 1h 30m left [other]", str.ToString());
        }

        [Fact]
        public void WriteLoc_NullReplacerWritesNothing()
        {
            TorviNex.Lang.Lang.Translator = null;
            // A null CharReplacer writes nothing at all, not even the fallback text.
            Assert.Equal("", new CharArray().WriteLoc("id", (CharReplacer)null, "text").ToString());
        }

        [Fact]
        public void WriteLoc_DictionaryReplacementsFillText()
        {
            TorviNex.Lang.Lang.Translator = null;
            // Every [a] is filled; [b] has no entry and stays in the output.
            var str = new CharArray().WriteLoc("id", new Dictionary<string, string> { { "a", "1" } }, "[a]+[a]=[b]");
            Assert.Equal("1+1=[b]", str.ToString());
        }
    }
}
