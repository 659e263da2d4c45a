namespace Dundas.Gauges.WebControl
{
    /// <summary>
    /// Decodes the strings the library keeps shifted: every character is stored 0x1469 code points above its own
    /// ("ᓠᓛᓒᓝᓎᓛ" is "writer").
    /// </summary>
    internal static class StringDecoder
    {
        private const int Shift = 0x1469;

        internal static string a(string encoded)
        {
            char[] chars = encoded.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                chars[i] = (char)(chars[i] - Shift);
            }
            return new string(chars);
        }
    }
}
