// UnidecodeSharpFork: a working replacement of the transliteration to ASCII, written for SupplyTrack (013).
// Letters with diacritics lose their marks (Unicode decomposition); a compact table covers letters and common
// symbols that do not decompose; other characters outside ASCII are dropped.
using System.Globalization;
using System.Text;

namespace UnidecodeSharpFork
{
    public static class Unidecoder
    {
        private const string From = "ßæÆøØœŒđĐłŁðÐþÞı¿¡«»“”„‘’‚–—…€£©®™º ª×÷·½¼¾°";
        private static readonly string[] To = { "ss", "ae", "AE", "o", "O", "oe", "OE", "d", "D", "l", "L", "d", "D", "th", "TH", "i", "?", "!", "<<", ">>", "\"", "\"", "\"", "'", "'", "'", "-", "--", "...", "EUR", "PS", "(c)", "(r)", "(tm)", "o", " ", "a", "x", "/", "*", " 1/2", " 1/4", " 3/4", "deg" };

        public static string Unidecode(this string input)
        {
            if (string.IsNullOrEmpty(input)) return input;
            var sb = new StringBuilder(input.Length);
            foreach (char c in input.Normalize(NormalizationForm.FormD))
            {
                if (c < 0x80) sb.Append(c);
                else if (From.IndexOf(c) is int i && i >= 0) sb.Append(To[i]);
                else if (CharUnicodeInfo.GetUnicodeCategory(c) == UnicodeCategory.SpaceSeparator) sb.Append(' ');
            }
            return sb.ToString();
        }
    }
}
