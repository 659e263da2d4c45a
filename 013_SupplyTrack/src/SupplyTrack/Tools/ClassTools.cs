/*
 * Normalizes text to a restricted character set: accented vowels become plain vowels, characters
 * outside printable ASCII other than ñ and Ñ are dropped, and optionally &, ñ and Ñ become HTML
 * entities. Both cleaners call ReplaceAccents first and then filter with a regex, so an accented
 * letter that ReplaceAccents does not cover is removed instead of mapped.
 * RemoveSpecialCharactersFor551 also keeps carriage returns and line feeds, and can turn ñ and Ñ
 * into n and N.
 */
using System;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace SupplyTrack.Tools
{
    public static class ClassTools
    {
        /// <summary>
        /// Replaces accents and removes characters outside the printable ASCII range, except ñ and Ñ
        /// </summary>
        public static string RemoveSpecialCharacters(string str, bool ampNtilede)
        {
            // Null or empty input returns an empty string, so callers never get null back and
            // ReplaceAccents, which would throw on null, is never reached with it.
            if (!string.IsNullOrEmpty(str))
            {
                string valConRemplazos = string.Empty;

                valConRemplazos = ClassTools.ReplaceAccents(str);

                if (ampNtilede)
                {
                    char caracter = '&';

                    // The class keeps code points 0x20 through 0x7E, space to tilde, plus ñ and Ñ;
                    // tabs and line breaks are removed.
                    valConRemplazos = Regex.Replace(valConRemplazos, "[^\\u0020-\\u007EñÑ]", "", RegexOptions.None);

                    // & is escaped before the ñ entities are added, otherwise their own & would be
                    // escaped again; e.g. "Año & más" becomes "Año & mas" after ReplaceAccents,
                    // then "Año &amp; mas", then "A&ntilde;o &amp; mas".
                    valConRemplazos = valConRemplazos.Replace(caracter.ToString(), "&amp;").Replace("ñ".ToString(), "&ntilde;").Replace("Ñ".ToString(), "&Ntilde;").Trim();
                }
                else
                {
                    // Only the entity branch trims, so leading and trailing spaces survive here.
                    valConRemplazos = Regex.Replace(valConRemplazos, "[^\\u0020-\\u007EñÑ]", "", RegexOptions.None);
                }

                return valConRemplazos;
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Builds ten regexes on each call and maps acute, grave, diaeresis and circumflex forms of
        /// a, e, i, o and u to the bare vowel in the same case; any other letter, such as ñ or ç,
        /// passes through unchanged. Regex.Replace throws on a null input.
        /// </summary>
        public static string ReplaceAccents(string inputString)
        {
            Regex acentoA = new Regex("[áàäâ]", System.Text.RegularExpressions.RegexOptions.Compiled);
            Regex acentoE = new Regex("[éèëê]", System.Text.RegularExpressions.RegexOptions.Compiled);
            Regex acentoI = new Regex("[íìïî]", System.Text.RegularExpressions.RegexOptions.Compiled);
            Regex acentoO = new Regex("[óòöô]", System.Text.RegularExpressions.RegexOptions.Compiled);
            Regex acentoU = new Regex("[úùüû]", System.Text.RegularExpressions.RegexOptions.Compiled);

            Regex AcentoA = new Regex("[ÁÀÄÂ]", System.Text.RegularExpressions.RegexOptions.Compiled);
            Regex AcentoE = new Regex("[ÉÈËÊ]", System.Text.RegularExpressions.RegexOptions.Compiled);
            Regex AcentoI = new Regex("[ÍÌÏÎ]", System.Text.RegularExpressions.RegexOptions.Compiled);
            Regex AcentoO = new Regex("[ÓÒÖÔ]", System.Text.RegularExpressions.RegexOptions.Compiled);
            Regex AcentoU = new Regex("[ÚÙÜÛ]", System.Text.RegularExpressions.RegexOptions.Compiled);

            inputString = acentoA.Replace(inputString, "a");
            inputString = acentoE.Replace(inputString, "e");
            inputString = acentoI.Replace(inputString, "i");
            inputString = acentoO.Replace(inputString, "o");
            inputString = acentoU.Replace(inputString, "u");

            inputString = AcentoA.Replace(inputString, "A");
            inputString = AcentoE.Replace(inputString, "E");
            inputString = AcentoI.Replace(inputString, "I");
            inputString = AcentoO.Replace(inputString, "O");
            inputString = AcentoU.Replace(inputString, "U");

            return inputString;
        }

        public static string RemoveSpecialCharactersFor551(string str, bool ampNtilede, bool nTilde)
        {
            if (!string.IsNullOrEmpty(str))
            {
                string valConRemplazos = string.Empty;

                valConRemplazos = ClassTools.ReplaceAccents(str);

                if (ampNtilede)
                {
                    char caracter = '&';

                    // Same filter as RemoveSpecialCharacters, except that \r and \n are also kept,
                    // so multi-line text keeps its line breaks.
                    valConRemplazos = Regex.Replace(valConRemplazos, "[^\\u0020-\\u007EñÑ^\\r\\n]", "", RegexOptions.None);

                    valConRemplazos = valConRemplazos.Replace(caracter.ToString(), "&amp;").Replace("ñ".ToString(), "&ntilde;").Replace("Ñ".ToString(), "&Ntilde;").Trim();
                }
                else
                {
                    valConRemplazos = Regex.Replace(valConRemplazos, "[^\\u0020-\\u007EñÑ^\\r\\n]", "", RegexOptions.None);
                }

                // Runs after the entity step, so when ampNtilede is also true the letters are
                // already entities and this step finds nothing to replace.
                if (nTilde)
                {
                    valConRemplazos = valConRemplazos.Replace('ñ', 'n');
                    valConRemplazos = valConRemplazos.Replace('Ñ', 'N');
                }

                return valConRemplazos;
            }
            else
            {
                return string.Empty;
            }
        }
    }
}
