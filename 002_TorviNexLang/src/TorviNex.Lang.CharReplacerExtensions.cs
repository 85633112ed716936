/*
 * Lets a TimeSpan be bound to a CharReplacer key. The binding stores the span and its formatting
 * options. When the replacer writes that key, the span is rendered through the TimeSpan overload
 * of CharArray WriteLoc.
 */
using System;
using System.Diagnostics;

namespace TorviNex.Lang
{
    public static class CharReplacerLangExtensions
    {
        public static CharReplacer Bind(this CharReplacer replacer, string key, TimeSpan timeSpan, string fallbackString = "", bool cutoffSeconds = false)
        {
            // The binding is taken from the replacer, filled in, and then registered with
            // AddBinding.
            var binding = replacer.GetBinding<TimeSpanBinding>();

            binding.Key = key;
            binding.timeSpan = timeSpan;
            binding.fallbackString = fallbackString;
            binding.cutoffSeconds = cutoffSeconds;

            replacer.AddBinding(binding);

            return replacer;
        }
        struct TimeSpanBinding : CharReplacer.IBinding
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public string Key { get; set; }
            public TimeSpan timeSpan;
            public string fallbackString;
            public bool cutoffSeconds;
            public void WriteTo(CharArray charArray) { charArray.WriteLoc(timeSpan, fallbackString, cutoffSeconds); }
        }
    }
}
