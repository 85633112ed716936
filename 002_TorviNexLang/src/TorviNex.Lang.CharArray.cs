using System;
using System.Collections.Generic;

namespace TorviNex.Lang
{
    /// <summary>
    /// A growable character buffer that text is written into piece by piece, such as a
    /// translated line with its placeholders filled; ToString gives what has been written.
    /// </summary>
    public class CharArray
    {
        char[] _chars = new char[64];
        int _length;

        public CharArray Write(string text)
        {
            if (_length + text.Length > _chars.Length)
                Array.Resize(ref _chars, Math.Max(_chars.Length * 2, _length + text.Length));
            text.CopyTo(0, _chars, _length, text.Length);
            _length += text.Length;
            return this;
        }

        /// <summary>
        /// Fills "[key]" placeholders by the same rule as Lang.ReplaceString; with no replacements
        /// the text is written as it stands.
        /// </summary>
        public CharArray WriteReplaced(string text, Dictionary<string, string> replacements)
        {
            return Write(replacements == null ? text : Lang.ReplaceString(text, replacements));
        }

        public override string ToString()
        {
            return new string(_chars, 0, _length);
        }
    }
}
