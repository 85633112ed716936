/*
 * Text filters and checks on UTF-16 strings. The code strips surrogate halves or non-alphanumerics
 * and validates name characters one at a time. It weights Japanese characters when measuring
 * length and looks up a character's Unicode block name in a static table. The validators share
 * small private predicates, and IsValidNameInput reuses the per-character rule of
 * ValidateNameInput over a whole string.
 */
using UnityEngine;

public static class CharUtils
{
	/// <summary>
	/// Drops every high and low surrogate unit, so a character outside the Basic Multilingual
	/// Plane, such as an emoji, loses both halves and vanishes: "a😀b" becomes "ab". All other units
	/// are copied in order.
	/// </summary>
	public static string RemoveUtf16(string text)
	{
		string removed = string.Empty;
		
		for(int i = 0; i < text.Length; ++i)
		{
			char ch = text[i];
			
			if(!char.IsHighSurrogate(ch) && !char.IsLowSurrogate(ch))
			{
				removed += ch;
			}
		}
		
		return removed;
	}
	
	/// <summary>
	/// Keeps letters, digits and units in the space, line and paragraph separator categories.
	/// Punctuation, symbols, surrogates and control characters such as tab and newline are dropped,
	/// so "Hi, you!\n" becomes "Hi you".
	/// </summary>
	public static string RemoveSymbols(string text)
	{
		string removed = string.Empty;
		
		for(int i = 0; i < text.Length; ++i)
		{
			char ch = text[i];
			
			if(char.IsLetterOrDigit(ch) || char.IsSeparator(ch))
			{
				removed += ch;
			}
		}
		
		return removed;
	}
	
	/// <summary>
	/// Returns ch when it is whitespace or a letter or digit, and '\0' otherwise, with surrogate
	/// halves rejected first; only ch decides the result.
	/// </summary>
	private static char ProcessChar(string text, char ch, char lastChar)
	{
		if(IsCharSurrogate(ch))
		{	
			return '\0';
		}
		
		if(IsCharWhitespace(ch))
		{
			return ch;
		}
		
		if(IsCharAlphaNumeric(ch))
		{
			return ch;
		}
		
		return '\0';
	}
	
	/// <summary>
	/// Returns addedChar when allowed and '\0' when rejected. Whitespace is refused at index 0 and
	/// next to existing whitespace, and any other character must be a letter or digit. When
	/// whitespace is added, charIndex must be at most text.Length, because text[charIndex-1] is
	/// read.
	/// </summary>
	public static char ValidateNameInput(string text, int charIndex, char addedChar)
	{
		bool bValid = true;
		
		if(IsCharWhitespace(addedChar))
		{
			if(charIndex == 0)
			{
				bValid = false;
			}
			else if(IsCharWhitespace(text[charIndex-1]))
			{
				bValid = false;
			}
			else if (charIndex < text.Length-1 && IsCharWhitespace(text[charIndex+1]))
			{
				bValid = false;
			}
		}
		else if(!IsCharAlphaNumeric(addedChar))
		{
			bValid = false;
		}
		
		return bValid ? addedChar : '\0';
	}
	
	/// <summary>
	/// Runs each character through ValidateNameInput at its own index, so neighbours come from the
	/// same string; the first rejection returns false and empty text returns true. For example "ab
	/// c" passes, " ab" fails at index 0, and "ab  c" fails at index 2 because text[3] is also a
	/// space.
	/// </summary>
	public static bool IsValidNameInput(string text)
	{
		for(int t = 0, tLength = text.Length; t < tLength; ++t)
		{
			char ch = ValidateNameInput(text, t, text[t]);
			
			if(ch == '\0')
			{
				return false;
			}
		}

		return true;
	}
	
	/// <summary>
	/// Rejects only surrogate halves by returning '\0'; text and charIndex do not affect the
	/// result.
	/// </summary>
	public static char ValidateBasicInput(string text, int charIndex, char ch)
	{
		return IsCharSurrogate(ch) ? '\0' : ch;
	}
	
	private static bool IsCharSurrogate(char ch)
	{
		return char.IsHighSurrogate(ch) || char.IsLowSurrogate(ch);
	}
	
	private static bool IsCharWhitespace(char ch)
	{
		return char.IsWhiteSpace(ch);
	}
	
	/// <summary>
	/// Counts whitespace as alphanumeric too, so a caller that tests only this predicate accepts
	/// spaces.
	/// </summary>
	private static bool IsCharAlphaNumeric(char ch)
	{
		return char.IsLetterOrDigit(ch) || char.IsWhiteSpace(ch);
	}
	
	/// <summary>
	/// True when the UTF-16 unit falls in the hiragana, katakana or kanji span below, with
	/// inclusive bounds; 'あ' (0x3042) is true and 'A' is false. Characters in 0x3000–0x303F fall
	/// outside all three spans.
	/// </summary>
	public static bool IsCharJapanese(char c)
	{
		bool hiragana = IsCharInRange(c, 0x3040, 0x309F);
		bool katakana = IsCharInRange(c, 0x30A0, 0x30FF);
		bool kanji = IsCharInRange(c, 0x4E00, 0x9FBF);
		
		return hiragana || katakana || kanji;
	}
	
	/// <summary>
	/// Both bounds are inclusive; the char is compared by its numeric code.
	/// </summary>
	private static bool IsCharInRange(char ch, int min, int max)
	{
		return ch >= min && ch <= max;
	}
	
	/// <summary>
	/// Builds a weighted length: each Japanese unit adds japaneseVal, every other unit adds 1, and
	/// the total is compared with minLength. With the defaults, "ab" scores 2 and fails, "abc"
	/// scores 3 and passes, and a single "あ" scores 3 and passes. A surrogate pair counts as 2.
	/// </summary>
	public static bool StringMeetsLength(string text, int minLength = 3, int japaneseVal = 3)
	{
		int count = 0;
		foreach(char c in text)
		{
			if (IsCharJapanese(c))
			{
				count += japaneseVal;
			}
			else
			{
				count++;
			}
			
		}
		
		return count >= minLength;
	}
	
	/// <summary>
	/// Scans ranges in order and returns the name of the first block whose inclusive bounds contain
	/// ch, so 'A' gives "Basic Latin" and 'あ' gives "Hiragana". Values in gaps between blocks, such
	/// as 0x0860–0x089F, give null. Surrogate halves get a surrogate block name because each char
	/// is a single UTF-16 unit.
	/// </summary>
	public static string GetCharacterRangeName(char ch)
	{
		int rangesCount = ranges.Length;
		for(int t = 0; t < rangesCount; ++t)
		{
			Range range = ranges[t];
			
			if(ch >= range.min && ch <= range.max)
			{
				return range.name;
			}
		}
		
		return null;
	}
	
	/// <summary>
	/// One named block with inclusive min and max bounds.
	/// </summary>
	private struct Range
	{
		internal int min;
		internal int max;
		internal string name;
		
		internal Range(int min, int max, string name)
		{
			this.min = min;
			this.max = max;
			this.name = name;
		}
	}
	
	/// <summary>
	/// Blocks are listed in ascending order without overlap, and the last one ends at 0xFFFF, so
	/// each char value falls in exactly one entry or in a gap.
	/// </summary>
	private static Range[] ranges =
	{
		new Range(0x0000, 0x007F, "Basic Latin"),
		new Range(0x0080, 0x00FF, "Latin-1 Supplement"),
		new Range(0x0100, 0x017F, "Latin Extended-A"),
		new Range(0x0180, 0x024F, "Latin Extended-B"),
		new Range(0x0250, 0x02AF, "IPA Extensions"),
		new Range(0x02B0, 0x02FF, "Spacing Modifier Letters"),
		new Range(0x0300, 0x036F, "Combining Diacritical Marks"),
		new Range(0x0370, 0x03FF, "Greek and Coptic"),
		new Range(0x0400, 0x04FF, "Cyrillic"),
		new Range(0x0500, 0x052F, "Cyrillic Supplement"),
		new Range(0x0530, 0x058F, "Armenian"),
		new Range(0x0590, 0x05FF, "Hebrew"),
		new Range(0x0600, 0x06FF, "Arabic"),
		new Range(0x0700, 0x074F, "Syriac"),
		new Range(0x0750, 0x077F, "Arabic Supplement"),
		new Range(0x0780, 0x07BF, "Thaana"),
		new Range(0x07C0, 0x07FF, "NKo"),
		new Range(0x0800, 0x083F, "Samaritan"),
		new Range(0x0840, 0x085F, "Mandaic"),
		new Range(0x08A0, 0x08FF, "Arabic Extended-A"),
		new Range(0x0900, 0x097F, "Devanagari"),
		new Range(0x0980, 0x09FF, "Bengali"),
		new Range(0x0A00, 0x0A7F, "Gurmukhi"),
		new Range(0x0A80, 0x0AFF, "Gujarati"),
		new Range(0x0B00, 0x0B7F, "Oriya"),
		new Range(0x0B80, 0x0BFF, "Tamil"),
		new Range(0x0C00, 0x0C7F, "Telugu"),
		new Range(0x0C80, 0x0CFF, "Kannada"),
		new Range(0x0D00, 0x0D7F, "Malayalam"),
		new Range(0x0D80, 0x0DFF, "Sinhala"),
		new Range(0x0E00, 0x0E7F, "Thai"),
		new Range(0x0E80, 0x0EFF, "Lao"),
		new Range(0x0F00, 0x0FFF, "Tibetan"),
		new Range(0x1000, 0x109F, "Myanmar"),
		new Range(0x10A0, 0x10FF, "Georgian"),
		new Range(0x1100, 0x11FF, "Hangul Jamo"),
		new Range(0x1200, 0x137F, "Ethiopic"),
		new Range(0x1380, 0x139F, "Ethiopic Supplement"),
		new Range(0x13A0, 0x13FF, "Cherokee"),
		new Range(0x1400, 0x167F, "Unified Canadian Aboriginal Syllabics"),
		new Range(0x1680, 0x169F, "Ogham"),
		new Range(0x16A0, 0x16FF, "Runic"),
		new Range(0x1700, 0x171F, "Tagalog"),
		new Range(0x1720, 0x173F, "Hanunoo"),
		new Range(0x1740, 0x175F, "Buhid"),
		new Range(0x1760, 0x177F, "Tagbanwa"),
		new Range(0x1780, 0x17FF, "Khmer"),
		new Range(0x1800, 0x18AF, "Mongolian"),
		new Range(0x18B0, 0x18FF, "Unified Canadian Aboriginal Syllabics Extended"),
		new Range(0x1900, 0x194F, "Limbu"),
		new Range(0x1950, 0x197F, "Tai Le"),
		new Range(0x1980, 0x19DF, "New Tai Lue"),
		new Range(0x19E0, 0x19FF, "Khmer Symbols"),
		new Range(0x1A00, 0x1A1F, "Buginese"),
		new Range(0x1A20, 0x1AAF, "Tai Tham"),
		new Range(0x1AB0, 0x1AFF, "Combining Diacritical Marks Extended"),
		new Range(0x1B00, 0x1B7F, "Balinese"),
		new Range(0x1B80, 0x1BBF, "Sundanese"),
		new Range(0x1BC0, 0x1BFF, "Batak"),
		new Range(0x1C00, 0x1C4F, "Lepcha"),
		new Range(0x1C50, 0x1C7F, "Ol Chiki"),
		new Range(0x1CC0, 0x1CCF, "Sundanese Supplement"),
		new Range(0x1CD0, 0x1CFF, "Vedic Extensions"),
		new Range(0x1D00, 0x1D7F, "Phonetic Extensions"),
		new Range(0x1D80, 0x1DBF, "Phonetic Extensions Supplement"),
		new Range(0x1DC0, 0x1DFF, "Combining Diacritical Marks Supplement"),
        new Range(0x1E00, 0x1EFF, "Latin Extended Additional"),
        new Range(0x1F00, 0x1FFF, "Greek Extended"),
		new Range(0x2000, 0x206F, "General Punctuation"),
		new Range(0x2070, 0x209F, "Superscripts and Subscripts"),
		new Range(0x20A0, 0x20CF, "Currency Symbols"),
		new Range(0x20D0, 0x20FF, "Combining Diacritical Marks for Symbols"),
		new Range(0x2100, 0x214F, "Letterlike Symbols"),
		new Range(0x2150, 0x218F, "Number Forms"),
		new Range(0x2190, 0x21FF, "Arrows"),
		new Range(0x2200, 0x22FF, "Mathematical Operators"),
		new Range(0x2300, 0x23FF, "Miscellaneous Technical"),
		new Range(0x2400, 0x243F, "Control Pictures"),
		new Range(0x2440, 0x245F, "Optical Character Recognition"),
		new Range(0x2460, 0x24FF, "Enclosed Alphanumerics"),
		new Range(0x2500, 0x257F, "Box Drawing"),
		new Range(0x2580, 0x259F, "Block Elements"),
		new Range(0x25A0, 0x25FF, "Geometric Shapes"),
		new Range(0x2600, 0x26FF, "Miscellaneous Symbols"),
		new Range(0x2700, 0x27BF, "Dingbats"),
		new Range(0x27C0, 0x27EF, "Miscellaneous Mathematical Symbols-A"),
		new Range(0x27F0, 0x27FF, "Supplemental Arrows-A"),
		new Range(0x2800, 0x28FF, "Braille Patterns"),
		new Range(0x2900, 0x297F, "Supplemental Arrows-B"),
		new Range(0x2980, 0x29FF, "Miscellaneous Mathematical Symbols-B"),
		new Range(0x2A00, 0x2AFF, "Supplemental Mathematical Operators"),
		new Range(0x2B00, 0x2BFF, "Miscellaneous Symbols and Arrows"),
		new Range(0x2C00, 0x2C5F, "Glagolitic"),
		new Range(0x2C60, 0x2C7F, "Latin Extended-C"),
		new Range(0x2C80, 0x2CFF, "Coptic"),
		new Range(0x2D00, 0x2D2F, "Georgian Supplement"),
		new Range(0x2D30, 0x2D7F, "Tifinagh"),
		new Range(0x2D80, 0x2DDF, "Ethiopic Extended"),
		new Range(0x2DE0, 0x2DFF, "Cyrillic Extended-A"),
		new Range(0x2E00, 0x2E7F, "Supplemental Punctuation"),
		new Range(0x2E80, 0x2EFF, "CJK Radicals Supplement"),
		new Range(0x2F00, 0x2FDF, "Kangxi Radicals"),
		new Range(0x2FF0, 0x2FFF, "Ideographic Description Characters"),
		new Range(0x3000, 0x303F, "CJK Symbols and Punctuation"),
		new Range(0x3040, 0x309F, "Hiragana"),
		new Range(0x30A0, 0x30FF, "Katakana"),
		new Range(0x3100, 0x312F, "Bopomofo"),
		new Range(0x3130, 0x318F, "Hangul Compatibility Jamo"),
		new Range(0x3190, 0x319F, "Kanbun"),
		new Range(0x31A0, 0x31BF, "Bopomofo Extended"),
		new Range(0x31C0, 0x31EF, "CJK Strokes"),
		new Range(0x31F0, 0x31FF, "Katakana Phonetic Extensions"),
		new Range(0x3200, 0x32FF, "Enclosed CJK Letters and Months"),
		new Range(0x3300, 0x33FF, "CJK Compatibility"),
		new Range(0x3400, 0x4DBF, "CJK Unified Ideographs Extension A"),
		new Range(0x4DC0, 0x4DFF, "Yijing Hexagram Symbols"),
		new Range(0x4E00, 0x9FFF, "CJK Unified Ideographs"),
		new Range(0xA000, 0xA48F, "Yi Syllables"),
		new Range(0xA490, 0xA4CF, "Yi Radicals"),
		new Range(0xA4D0, 0xA4FF, "Lisu"),
		new Range(0xA500, 0xA63F, "Vai"),
		new Range(0xA640, 0xA69F, "Cyrillic Extended-B"),
		new Range(0xA6A0, 0xA6FF, "Bamum"),
		new Range(0xA700, 0xA71F, "Modifier Tone Letters"),
		new Range(0xA720, 0xA7FF, "Latin Extended-D"),
		new Range(0xA800, 0xA82F, "Syloti Nagri"),
		new Range(0xA830, 0xA83F, "Common Indic Number Forms"),
		new Range(0xA840, 0xA87F, "Phags-pa"),
		new Range(0xA880, 0xA8DF, "Saurashtra"),
		new Range(0xA8E0, 0xA8FF, "Devanagari Extended"),
		new Range(0xA900, 0xA92F, "Kayah Li"),
		new Range(0xA930, 0xA95F, "Rejang"),
		new Range(0xA960, 0xA97F, "Hangul Jamo Extended-A"),
		new Range(0xA980, 0xA9DF, "Javanese"),
		new Range(0xA9E0, 0xA9FF, "Myanmar Extended-B"),
		new Range(0xAA00, 0xAA5F, "Cham"),
		new Range(0xAA60, 0xAA7F, "Myanmar Extended-A"),
		new Range(0xAA80, 0xAADF, "Tai Viet"),
		new Range(0xAAE0, 0xAAFF, "Meetei Mayek Extensions"),
		new Range(0xAB00, 0xAB2F, "Ethiopic Extended-A"),
		new Range(0xAB30, 0xAB6F, "Latin Extended-E"),
		new Range(0xABC0, 0xABFF, "Meetei Mayek"),
		new Range(0xAC00, 0xD7AF, "Hangul Syllables"),
		new Range(0xD7B0, 0xD7FF, "Hangul Jamo Extended-B"),
		new Range(0xD800, 0xDB7F, "High Surrogates"),
		new Range(0xDB80, 0xDBFF, "High Private Use Surrogates"),
		new Range(0xDC00, 0xDFFF, "Low Surrogates"),
		new Range(0xE000, 0xF8FF, "Private Use Area"),
		new Range(0xF900, 0xFAFF, "CJK Compatibility Ideographs"),
		new Range(0xFB00, 0xFB4F, "Alphabetic Presentation Forms"),
		new Range(0xFB50, 0xFDFF, "Arabic Presentation Forms-A"),
		new Range(0xFE00, 0xFE0F, "Variation Selectors"),
		new Range(0xFE10, 0xFE1F, "Vertical Forms"),
		new Range(0xFE20, 0xFE2F, "Combining Half Marks"),
		new Range(0xFE30, 0xFE4F, "CJK Compatibility Forms"),
		new Range(0xFE50, 0xFE6F, "Small Form Variants"),
		new Range(0xFE70, 0xFEFF, "Arabic Presentation Forms-B"),
		new Range(0xFF00, 0xFFEF, "Halfwidth and Fullwidth Forms"),
		new Range(0xFFF0, 0xFFFF, "Specials"),
	};
}
