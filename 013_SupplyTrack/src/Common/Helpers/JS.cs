/*
 * Builds JavaScript source text from .NET values: double-quoted and escaped string literals, `new
 * Date(...)` expressions, array and object literals, and call statements. Each method that returns
 * a string creates a StringBuilder and hands it to an overload that appends to a caller-supplied
 * builder, so larger output can be assembled in one buffer. Value is the dispatcher that chooses
 * the form by runtime type, and Array, ObjectFlat and Object call back into it with a level one
 * deeper. When a container is reached past NESTING_LIMIT its brackets are written with nothing
 * inside, which bounds recursion on deep or self-referencing object graphs. EscapeToHtml is
 * separate and turns markup-sensitive characters into numeric character references.
 */
using System;
using System.IO;
using System.Text;
using System.Collections;
using System.Reflection;

namespace SupplyTrack.Objects
{
    public class JS
    {
        #region Private Class Members

        /// <summary>
        /// Deepest level whose container contents are still written; public entry points start at
        /// 0. Trace: an object at level 0 has a list property (level 1) holding objects (level 2)
        /// whose list property is reached at level 3, so that innermost list is written as `[]`.
        /// </summary>
        private const int NESTING_LIMIT = 2;

        #endregion

        #region Public Constants

        public const string JSON_MIME_TYPE = "application/json";

        /// <summary>
        /// Each constant holds two characters, a backslash and a letter, because the C# literal
        /// "\\n" escapes the backslash. EscapeString appends one of these in place of the raw
        /// control character.
        /// </summary>
        public const string JS_NEW_LINE = "\\n";
        public const string JS_CARRIAGE_RETURN = "\\r";
        public const string JS_TAB = "\\t";
        public const string JS_BACKSPACE = "\\b";
        public const string JS_FORM_FEED = "\\f";

        /// <summary>
        /// Bare literals written by Value for booleans and for null, and by Date for
        /// DateTime.MinValue.
        /// </summary>
        public const string JS_TRUE = "true";
        public const string JS_FALSE = "false";
        public const string JS_NULL = "null";

        #endregion

        #region String Methods

        /// <summary>
        /// Writes the object name, a dot, then the call built by the StringBuilder overload;
        /// ObjectFunctionCall("grid", "load", 5, "a") gives `grid.load(5,"a");`. Both names are
        /// appended exactly as given, with no escaping.
        /// </summary>
        public static string ObjectFunctionCall(string objectName, string functionName, params object[] args)
        {
            StringBuilder output = new StringBuilder();
            output.Append(objectName);
            output.Append('.');
            FunctionCall(output, functionName, args);
            return output.ToString();
        }

        /// <summary>
        /// Same as the builder overload, but returns the statement as a new string.
        /// </summary>
        public static string FunctionCall(string name, params object[] args)
        {
            StringBuilder output = new StringBuilder();
            FunctionCall(output, name, args);
            return output.ToString();
        }

        /// <summary>
        /// Each argument is rendered through Value, so strings are quoted, dates become
        /// constructors and objects become literals. Arguments are joined by commas with no spaces,
        /// and the statement always ends with a semicolon; with no arguments the result is
        /// `name();`.
        /// </summary>
        public static void FunctionCall(StringBuilder output, string name, params object[] args)
        {
            output.Append(name);
            output.Append('(');
            for (int i = 0; i < args.Length; i++)
            {
                if (i > 0)
                {
                    output.Append(',');
                }
                Value(output, args[i]);
            }
            output.Append(')');
            output.Append(';');
        }

        #endregion

        #region Escape/Unescape

        /// <summary>
        /// A null code writes nothing to the StringWriter, so the result is an empty string.
        /// </summary>
        public static string EscapeToHtml(string code)
        {
            StringWriter writer = new StringWriter();
            EscapeToHtml(writer, code);
            return writer.ToString();
        }

        /// <summary>
        /// Only the five characters double quote, apostrophe, ampersand, less-than and greater-than
        /// are replaced, each by its decimal code: '&lt;' (60) becomes `&amp;#60;` and '&amp;' (38)
        /// becomes `&amp;#38;`. All other characters, including non-ASCII ones, are copied
        /// unchanged.
        /// </summary>
        public static void EscapeToHtml(TextWriter output, string code)
        {
            if (code != null)
            {
                char c;
                foreach (char c_loopVariable in code)
                {
                    c = c_loopVariable;
                    if (c == '"' || c == '\'' || c == '&' || c == '<' || c == '>')
                    {
                        output.Write('&');
                        output.Write('#');
                        output.Write((Int32)c);
                        output.Write(';');
                    }
                    else
                    {
                        output.Write(c);
                    }
                }
            }
        }

        public static string EscapeString(string value)
        {
            StringBuilder output = new StringBuilder();
            EscapeString(output, value);
            return output.ToString();
        }

        public static void EscapeString(StringBuilder output, string value)
        {
            for (int i = 0; i < value.Length; i++)
            {
                char c = value[i];
                switch (c)
                {
                    case '"':
                    case '\\':
                        output.Append('\\');
                        output.Append(c);
                        break;

                    case '\b':
                        output.Append(JS_BACKSPACE);
                        break;

                    case '\f':
                        output.Append(JS_FORM_FEED);
                        break;

                    case '\n':
                        output.Append(JS_NEW_LINE);
                        break;

                    case '\r':
                        output.Append(JS_CARRIAGE_RETURN);
                        break;

                    case '\t':
                        output.Append(JS_TAB);
                        break;

                    default:
                        if (Char.IsControl(c))
                        {
                            string code = Convert.ToString((Int32)c, 16);
                            if (code.Length <= 4)
                            {
                                output.Append('\\');
                                output.Append('u');
                                for (int j = 0; j < 4 - code.Length; j++)
                                {
                                    output.Append('0');
                                }
                                output.Append(code);
                            }
                            else
                            {
                                output.Append(c);
                            }
                        }
                        else
                        {
                            output.Append(c);
                        }
                        break;
                    }
            }
        }

        #endregion

        #region String Conversion

        public static string String(string value)
        {
            StringBuilder output = new StringBuilder();
            String(output, value);
            return output.ToString();
        }

        /// <summary>
        /// Wraps the escaped text in double quotes. Example: a, newline, b becomes `"a\nb"`, where
        /// the middle is a backslash and an n.
        /// </summary>
        public static void String(StringBuilder output, string value)
        {
            output.Append("\"");
            EscapeString(output, value);
            output.Append("\"");
        }

        #endregion

        #region Date Time Conversion

        public static string Date(DateTime value)
        {
            StringBuilder output = new StringBuilder();
            Date(output, value);
            return output.ToString();
        }

        /// <summary>
        /// DateTime.MinValue is treated as "no date" and written as null. Any other value becomes
        /// seven constructor arguments. The month is lowered by one (December, 12, is written as
        /// 11), and DateTime.Kind is ignored, so the browser reads these parts as its own local
        /// time.
        /// </summary>
        public static void Date(StringBuilder output, DateTime value)
        {
            // JavaScript months are by ordinal, not by name.
            //
            //      0    Jan    January
            //      1    Feb    February
            //      2    Mar    March
            //      3    Apr    April
            //      4    May    May
            //      5    Jun    June
            //      6    Jul    July
            //      7    Aug    August 
            //      8    Sep    September 
            //      9    Oct    October 
            //      10   Nov    November 
            //      11   Dec    December 
            if (value != DateTime.MinValue)
            {
                output.Append("new Date(");
                output.Append(value.Year);
                output.Append(',');
                output.Append(value.Month - 1);
                output.Append(',');
                output.Append(value.Day);
                output.Append(',');
                output.Append(value.Hour);
                output.Append(',');
                output.Append(value.Minute);
                output.Append(',');
                output.Append(value.Second);
                output.Append(',');
                output.Append(value.Millisecond);
                output.Append(')');
            }
            else
            {
                output.Append(JS_NULL);
            }
        }

        #endregion

        #region Value Conversions

        public static string Value(object value)
        {
            StringBuilder output = new StringBuilder();
            Value(output, value);
            return output.ToString();
        }

        /// <summary>
        /// Entry point for the recursion; nesting starts at level 0.
        /// </summary>
        public static void Value(StringBuilder output, object value)
        {
            Value(output, value, 0);
        }

        /// <summary>
        /// The order of the tests matters. Strings must be matched before IEnumerable, because
        /// string implements IEnumerable and would otherwise be written as an array of characters.
        /// Booleans and numbers are written bare, and null falls through to the final branch.
        /// </summary>
        private static void Value(StringBuilder output, object value, int level)
        {
            if (value is string)
            {
                String(output, (string)value);
            }
            else if (value is bool)
            {
                output.Append(((bool)value) ? JS_TRUE : JS_FALSE);
            }
            else if (value is int || value is decimal || value is long ||
                     value is float || value is double || value is short || value is byte || value is sbyte || value is uint || value is ulong)
            {
                // The listed numeric types are written with ToString() and no quotes.
                output.Append(value.ToString());
            }
            else if (value is DateTime)
            {
                Date(output, (DateTime)value);
            }
            else if (value is IEnumerable)
            {
                // Every other enumerable becomes an array, including dictionaries. Their entries
                // are KeyValuePair or DictionaryEntry values, which reach Object and come out as
                // objects with "Key" and "Value" members.
                Array(output, (IEnumerable)value, level);
            }
            else if (value != null)
            {
                // Any remaining non-null value is rendered by reflecting over its public
                // properties.
                Object(output, value, level);
            }
            else
            {
                output.Append(JS_NULL);
            }
        }

        #endregion

        #region Array Representation

        /// <summary>
        ///     Writes the specified IEnumerable to the stream.
        /// </summary>
        public static string Array(IEnumerable value)
        {
            StringBuilder output = new StringBuilder();
            Array(output, value);
            return output.ToString();
        }

        /// <summary>
        ///     Writes the specified IEnumerable to the stream.
        /// </summary>
        public static void Array(StringBuilder output, IEnumerable array)
        {
            Array(output, array, 0);
        }

        /// <summary>
        /// The brackets are always written, but elements only while level is at most NESTING_LIMIT,
        /// each one level deeper. The flag named first turns true after the first element is
        /// written, so a comma goes before every later element. An empty enumerable gives `[]`.
        /// </summary>
        private static void Array(StringBuilder output, IEnumerable array, int level)
        {
            output.Append('[');
            if (level <= NESTING_LIMIT)
            {
                bool first = false;
                foreach (object value in array)
                {
                    if (first)
                    {
                        output.Append(',');
                    }
                    Value(output, value, level + 1);
                    first = true;
                }
            }
            output.Append(']');
        }

        #endregion

        #region Flat Layout Object Representation

        /// <summary>
        ///     Writes the flat layout using a multidimensional array for 
        ///     the property names and values.
        /// </summary>
        /// <param name="pairs">Name Values Pair Matrix</param>
        /// <returns>JavaScript literal representing the properties.</returns>
        public static string ObjectFlat(Object[,] pairs)
        {
            StringBuilder output = new StringBuilder();
            ObjectFlat(output, pairs);
            return output.ToString();
        }

        /// <summary>
        ///     Writes the flat layout using a multidimensional array for 
        ///     the property names and values.
        /// </summary>
        /// <param name="pairs">Name Values Pair Matrix</param>
        public static void ObjectFlat(StringBuilder output, Object[,] pairs)
        {
            ObjectFlat(output, pairs, 0);
        }

        /// <summary>
        /// Each row of the matrix is one member: column 0 is the name (passed through ToString and
        /// quoted) and column 1 is the value. {{"id",5},{"name","x"}} gives {"id":5,"name":"x"},
        /// and columns past the second are ignored. A null name, or a matrix with fewer than two
        /// columns, throws, leaving the members already appended in the builder. A matrix with zero
        /// rows gives {}.
        /// </summary>
        private static void ObjectFlat(StringBuilder output, object[,] pairs, int level)
        {
            output.Append('{');
            if (level <= NESTING_LIMIT)
            {
                for (int i = 0, count = pairs.GetLength(0); i < count; i++)
                {
                    if (pairs.GetLength(1) >= 2 && pairs[i, 0] != null)
                    {
                        string name = pairs[i, 0].ToString();
                        object value = pairs[i, 1];
                        // Comparing against i is enough to place commas, since a row that is not
                        // written throws instead of being skipped.
                        if (i > 0)
                            output.Append(',');
                        String(output, name);
                        output.Append(':');
                        Value(output, value, level + 1);
                    }
                    else
                        throw new Exception("matrix must be of name-value pairs");
                }
            }
            output.Append('}');
        }

        #endregion

        #region Object Representation

        /// <summary>
        ///     Renders an object representation based on it's public instance properties.
        /// </summary>
        /// <param name="instance">Instance to Translate.</param>
        /// <returns>JSON-literal of the object.</returns>
        public static string Object(object instance)
        {
            StringBuilder output = new StringBuilder();
            Object(output, instance);
            return output.ToString();
        }

        public static void Object(StringBuilder output, object instance)
        {
            Object(output, instance, 0);
        }

        /// <summary>
        /// Writes one member per public property returned by GetProperties(), static ones included,
        /// with each value one level deeper. A property whose read throws, such as an indexer read
        /// without an index, is written as null instead of stopping the output. A null instance
        /// makes GetType() throw, which is caught, so the result is `{}`.
        /// </summary>
        private static void Object(StringBuilder output, object instance, int level)
        {
            output.Append('{');

            if (level <= NESTING_LIMIT)
            {
                PropertyInfo[] properties;
                try
                {
                    properties = instance.GetType().GetProperties();
                }
                catch
                {
                    properties = null;
                }
                if (properties != null)
                {
                    for (int i = 0; i < properties.Length; i++)
                    {
                        string propertyName = properties[i].Name;
                        object o;
                        try
                        {
                            o = properties[i].GetValue(instance, null);
                        }
                        catch
                        {
                            o = null;
                        }
                        if (i > 0)
                            output.Append(',');
                        String(output, propertyName);
                        output.Append(':');
                        Value(output, o, level + 1);
                    }
                }
            }

            output.Append('}');
        }

        #endregion
    }
}
