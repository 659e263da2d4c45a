using System;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using SupplyTrack.Exceptions;
using System.Data.SqlClient;

namespace SupplyTrack.Tools
{
    /// <summary>
    /// Common string helper methods
    /// </summary>
    public static class StringHelper
    {
        //********************************************************************************
        /// <summary>
        /// Checks if the given string is null or is composed by only whitespace characters.
        /// </summary>
        /// <param name="value">The string to be checked</param>
        public static bool IsNullOrWhitespace(string value)
        {
            return value == null || value.Trim().Length == 0;
        }
        //********************************************************************************

        /// <summary>
        /// Regex expression for extra whitespace elimination (| ) , it includes \r \n \t \v
        /// </summary>
        private static readonly Regex TWO_SPACES = new Regex(@"\s\s");

        private static readonly Regex NEW_LINE = new Regex(@"\r?\n");

        /// <summary>
        /// Similar to a String.Replace but using the "ToString" of the given value to replace
        /// </summary>
        /// <param name="input">Original text</param>
        /// <param name="text">Text to find</param>
        /// <param name="value">Object with the new string value to replace</param>
        /// <returns>The new string with the "text to find" replaced by the "new string value"</returns>
        public static string Replace(this string input,
                                     string text,
                                     object value)
        {
            //Por si la entrada es null
            if (input == null)
            {
                return string.Empty;
            }

            //Por si el valor que recibe es NULL
            string valueString = value != null ? value.ToString() : string.Empty;

            //Reemplaza y retorna el resultado
            return input.Replace(text, valueString);
        }

        //********************************************************************************
        /// <summary>
        /// Its a String.Replace but formats the string value of the given IFormattable value object   
        /// </summary>
        /// <param name="input">Original text</param>
        /// <param name="text">Text to find</param>
        /// <param name="value">Value (IFormattable) with the new string value to replace</param>
        /// <param name="format">Format for the ToString of the IFormattable</param>
        /// <returns></returns>
        public static string Replace(this string input,
                                     string text,
                                     IFormattable value,
                                     string format)
        {
            //Por si la entrada es null
            if (input == null)
            {
                return string.Empty;
            }

            //Por si el valor que recibe es NULL
            string valueString = value != null ? value.ToString(format, CultureInfo.CurrentCulture)
                                                        : string.Empty;

            //Reemplaza y retorna el resultado
            return input.Replace(text, valueString);
        }
        //********************************************************************************
        /// <summary>
        /// Like a mini-trim for a string. 
        /// Elimina los saltos de Linea y valida el rango minLength , maxLength
        /// </summary>
        /// <returns></returns>
        public static string ValidateTextLine(string value, int minLength, int maxLength)
        {
            //Por si value tiene null
            string valueReturn = value ?? string.Empty;

            //Saltos de linea son reemplazados por espacios
            valueReturn = NEW_LINE.Replace(valueReturn, " ");
            //Reemplaza espacios dobles que encuentre por sencillos
            valueReturn = TWO_SPACES.Replace(valueReturn, " ");

            //Verifica el minimo que en este caso es 0, igual la validacion de !null 
            //esta hecha para evitar errores (primero debe ser 0 para capturar empty esta verificacion)
            if (valueReturn.Length == 0 && minLength > 0)
            {
                throw new SupplyTrackValidationException(Properties.Resources.ValidateValueEmptyException);
            }

            //Verifica el valor rango minimo/maximo de caracteres
            if (valueReturn.Length < minLength)
            {
                throw new SupplyTrackValidationException(Properties.Resources.ValidateValueCannotBeLessThanXCharsException
                                                .Replace("#NUMBER#", minLength));
            }

            if (valueReturn.Length > maxLength)
            {
                throw new SupplyTrackValidationException(Properties.Resources.ValidateValueCannotBeLongerThanXCharsException
                                                .Replace("#NUMBER#", maxLength));
            }

            return valueReturn;
        }

        //********************************************************************************
        //Elimina el indicador de los acentos
        public static string RemoveDiacritics(string text)
        {
            StringBuilder sb = new StringBuilder();
            if (text != null)
            {
                string normalized = text.Normalize(NormalizationForm.FormD);                
                for (int i = 0; i < normalized.Length; i++)
                {
                    UnicodeCategory uc = CharUnicodeInfo.GetUnicodeCategory(normalized[i]);
                    if (uc != UnicodeCategory.NonSpacingMark)
                    {
                        sb.Append(normalized[i]);
                    }
                }
            }

            return sb.ToString().Normalize(NormalizationForm.FormC);
        }

        //********************************************************************************
        //Divide el texto en saltos de línea
        public static string[] SplitLines(string text)
        {
            return NEW_LINE.Split(text ?? string.Empty);            
        }

        //********************************************************************************
        //Take a text and truncates it to the maxLength, but depending on the value of truncatedSymbol, includes it
        public static string Truncate(string text, int maxLength, string truncatedSymbol)
        {
            StringBuilder sb = new StringBuilder((text ?? string.Empty).Trim());
            bool truncated = false;
            if (sb.Length > maxLength)
            {
                truncated = true;
                sb.Length = maxLength;
            }
            return sb.ToString().Trim() + (truncated ? truncatedSymbol : "");
        }
        //********************************************************************************

        /// <summary>
        /// Verifica si la cadena1 es igual a la cadena2, no es una simple comparacion
        /// se eliminan espacios al inicio y al final ademas normaliza la comparacion
        /// a comparativo si y no
        /// </summary>
        /// <param name="cadena1"></param>
        /// <param name="cadena2"></param>
        /// <returns></returns>
        public static bool HumanEquals(string cadena1, string cadena2)
        {
            if (cadena1 == null)
            {
                cadena1 = "";
            }

            if (cadena2 == null)
            {
                cadena2 = "";
            }

            cadena1 = cadena1.Trim().ToUpper();
            cadena2 = cadena2.Trim().ToUpper();

            return cadena1.Equals(cadena2);
        }

        //********************************************************************************
    }
}
