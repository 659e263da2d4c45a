/*
 * Maps placeholder strings to values and substitutes them into template text. Values go in through
 * Set, either directly by placeholder or from a Replacement, which falls back to its preset and
 * then its default value. Replace formats each stored value with Format and substitutes every
 * occurrence of its placeholder. It then fills the two exception placeholders from public fields.
 * All of this runs inside a CurrentCultureSwap created for the requested culture.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Brimelor.Shared.Tools;

namespace SupplyTrack.Objects
{
    public class ReplacementValues
    {
        private readonly Dictionary<string, object> map = new Dictionary<string, object> ();

        public ReplacementValues()
        {

        }

        /// <summary>
        /// Each replacement is stored with its preset or default value, because Set receives null.
        /// A placeholder that appears twice keeps the later entry's value.
        /// </summary>
        public ReplacementValues(IList<Replacement> replacements)
        {
            foreach (Replacement replacement in replacements)
                Set(replacement, null);
        }

        public void Set(Replacement replacement, object value)
        {
            // The fallback order is the given value, then PresetValue, then DefaultValue. If all
            // three are null, null is stored and later formats as an empty string.
            Set(replacement.Placeholder, value ?? replacement.PresetValue ?? replacement.DefaultValue);
        }

        /// <summary>
        /// Overwrites an existing key instead of throwing, as Dictionary.Add would on a duplicate.
        /// </summary>
        public void Set(string replacement, object value)
        {
            if (map.ContainsKey(replacement))
                map[replacement] = value;
            else
                map.Add(replacement, value);
        }

        public ICollection<string> GetReplacements()
        {
            return map.Keys;
        }

        public bool ContainsReplacement(string replacement)
        {
            return map.ContainsKey(replacement);
        }

        /// <summary>
        /// Returns null both for an unknown placeholder and for one stored with a null value.
        /// </summary>
        public object GetValue(string replacement)
        {
            if (map.ContainsKey(replacement))
                return map[replacement];
            return null;
        }

        public string GetString(string replacement)
        {
            return Format(GetValue(replacement));
        }

        public string Format(object value)
        {
            if (value == null)
                return String.Empty;
            if (value is string)
                return value as string;

            // DateTime.MinValue formats as empty. A value at exact midnight, such as a date at
            // 00:00:00.000, uses the date-only format resource, and any other time uses the
            // date-time format.
            if (value is DateTime)
            {
                var dtValue = (DateTime)value;
                if (dtValue == DateTime.MinValue)
                {
                    return "";
                }
                if (dtValue.Hour == 0 && dtValue.Minute == 0 && dtValue.Second == 0 && dtValue.Millisecond == 0)
                {
                    return dtValue.ToString(Resources.SupplyTrack.DateFormat);
                }
                return dtValue.ToString(Resources.SupplyTrack.DateTimeFormat);
            }

            return value.ToString();
        }

        public string Replace(string templateText, string culture)
        {
            CultureInfo cl;
            try
            {
                // GetCultureInfo throws for an unknown or null culture name. The error is logged
                // and the current culture is used instead, so Replace still returns text.
                cl = CultureInfo.GetCultureInfo(culture);
            }
            catch(Exception e)
            {
                ErrorLog.Insert(e);
                cl = CultureInfo.CurrentCulture;
            }
            return Replace(templateText, cl);
        }

        public string Replace(string templateText, CultureInfo cultureInfo)
        {
            using (new CurrentCultureSwap(cultureInfo))
            {
                StringBuilder sb = new StringBuilder (templateText ?? "");
                foreach (string replacement in GetReplacements ())
                {
                    string replacementValue = GetString(replacement);
                    // StringBuilder.Replace substitutes every occurrence. Keys are applied in
                    // dictionary order, so a substituted value that contains a later key's text is
                    // replaced again.
                    sb.Replace(replacement, replacementValue);
                }

                // Runs after the map entries, so a map key with the same text has already been
                // substituted. A null field formats as empty and removes the placeholder.
                sb.Replace("#ExceptionCause#", Format(ExceptionCause));
                sb.Replace("#ExceptionCausative#", Format(ExceptionCausative));
                return sb.ToString();
            }
        }

        public string ExceptionCause;
        public string ExceptionCausative;

    }
}
