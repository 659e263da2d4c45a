/*
 * Parses JSON text by recursive descent over a character cursor into JSValue objects: objects,
 * arrays, strings, numbers, booleans and null. ParseValue and ParseObject wrap the text in a
 * JSReader at position 0 and pass it to ReadValue or ReadObject. ReadValue picks a reader from the
 * first non-space character, and the object and array readers call back into ReadValue for nested
 * content. Each reader moves the shared JSReader past what it consumed, so the next call starts
 * right after it. Characters after the top-level value are left unread.
 */
using System;
using System.Text;
using System.Globalization;
using Brimelor.Shared.UI;

namespace Brimelor.Shared.Tools
{
	public static class JSON
	{
		/// <summary>
		/// Accepts any JSON value at the top level; null input throws ArgumentNullException before
		/// any reading.
		/// </summary>
		public static JSValue ParseValue (string json)
		{
			if (json == null)
				throw new ArgumentNullException ();

			return ReadValue (new JSReader (json.ToCharArray (), 0));
		}

		/// <summary>
		/// Requires the text to start, after whitespace, with an object; anything else ends in a
		/// FormatException from ReadObject.
		/// </summary>
		public static JSObject ParseObject (string json)
		{
			if (json == null)
				throw new ArgumentNullException ();

			return ReadObject (new JSReader (json.ToCharArray (), 0));
		}

        /// <summary>
        /// Reads '{', then either '}' or pairs separated by commas. A trailing comma such as
        /// {"a":1,} fails in ReadPair, because ReadString finds '}' where a quote is expected.
        /// </summary>
        public static JSObject ReadObject(JSReader tape)
        {
            tape.SkipSpacesForward();

            if (tape.Check('{'))
            {
                tape.MoveForward();

                JSObject value = new JSObject();

                tape.SkipSpacesForward();
                if (tape.Check('}'))
                {
                    tape.MoveForward();
                    return value;
                }

                JSPair pair = ReadPair(tape);

                value.AddPair(pair);

                tape.SkipSpacesForward();
                while (tape.Check(','))
                {
                    tape.MoveForward();

                    pair = ReadPair(tape);

                    value.AddPair(pair);

                    tape.SkipSpacesForward();
                }

                // A missing closing brace falls through to the final throw, so {"a":1 reports
                // "expected char: '{'" although the brace was there.
                if (tape.Check('}'))
                {
                    tape.MoveForward();
                    return value;
                }
            }

            throw new FormatException("expected char: '{'");
        }

        /// <summary>
        /// The key must be a quoted string; whitespace before the colon is skipped here and
        /// whitespace after it by ReadValue.
        /// </summary>
        public static JSPair ReadPair(JSReader tape)
        {
            JSString key = ReadString(tape);

            tape.SkipSpacesForward();
            if (tape.Check(':'))
            {
                tape.MoveForward();

                JSValue value = ReadValue(tape);

                return new JSPair(key, value);
            }

            throw new FormatException("expected char: ':'");
        }

        /// <summary>
        /// Dispatch is on one character. At the end of the text Peek returns '\0', which matches no
        /// branch and throws; a leading '+' or '.' is rejected the same way.
        /// </summary>
        public static JSValue ReadValue(JSReader tape)
        {
            tape.SkipSpacesForward();

            char c = tape.Peek();
            if (c == '\"')
            {
                return ReadString(tape);
            }

            // A leading '-' goes to ReadNumber, which then requires a digit, so "-x" fails there
            // with "expected integer part digit".
            if ((c >= '0' && c <= '9') || c == '-')
            {
                return ReadNumber(tape);
            }

            if (c == '{')
            {
                return ReadObject(tape);
            }

            if (c == '[')
            {
                return ReadArray(tape);
            }

            if (c == 't')
            {
                return ReadTrue(tape);
            }

            if (c == 'f')
            {
                return ReadFalse(tape);
            }

            if (c == 'n')
            {
                return ReadNull(tape);
            }

            throw new FormatException("unexpected value char: '" + c + "'");
        }

        /// <summary>
        /// Reads a quoted string, decoding escapes into a StringBuilder. An empty string "" ends at
        /// once, because the loop condition sees the closing quote immediately. Unescaped
        /// characters, control characters included, are copied as they are.
        /// </summary>
        public static JSString ReadString(JSReader tape)
        {
            tape.SkipSpacesForward();
            if (tape.Check('\"'))
            {
                tape.MoveForward();

                StringBuilder builder = new StringBuilder();

                while (!tape.Check('\"'))
                {
                    char c = tape.Peek();

                    if (c == '\\')
                    {
                        tape.MoveForward();
                        c = tape.Peek();

                        switch (c)
                        {
                            case '\"':
                            case '\\':
                            case '/':
                                builder.Append(c);
                                break;
                            case 'b':
                                builder.Append('\b');
                                break;
                            case 'f':
                                builder.Append('\f');
                                break;
                            case 'n':
                                builder.Append('\n');
                                break;
                            case 'r':
                                builder.Append('\r');
                                break;
                            case 't':
                                builder.Append('\t');
                                break;
                            case 'u':

                                tape.MoveForward();
                                char h1 = tape.Peek();
                                if (!IsHexDigit(h1))
                                {
                                    throw new FormatException("expected chars: 'a' to 'f' or 'A' to 'F' or '0' to '9'");
                                }

                                tape.MoveForward();
                                char h2 = tape.Peek();
                                if (!IsHexDigit(h2))
                                {
                                    throw new FormatException("expected chars: 'a' to 'f' or 'A' to 'F' or '0' to '9'");
                                }

                                tape.MoveForward();
                                char h3 = tape.Peek();
                                if (!IsHexDigit(h3))
                                {
                                    throw new FormatException("expected chars: 'a' to 'f' or 'A' to 'F' or '0' to '9'");
                                }

                                tape.MoveForward();
                                char h4 = tape.Peek();
                                if (!IsHexDigit(h4))
                                {
                                    throw new FormatException("expected chars: 'a' to 'f' or 'A' to 'F' or '0' to '9'");
                                }

                                builder.Append((char)int.Parse(new string(new char[] { h1, h2, h3, h4 }), NumberStyles.HexNumber));
                                break;
                            default:
                                throw new FormatException("unexpected escape char: '" + c + "'");
                        }
                    }
                    else
                    {
                        builder.Append(c);
                    }

                    // For an escape this steps past its last consumed character, which is the
                    // escape letter or the fourth hex digit.
                    tape.MoveForward();

                    // Without this check, running off the end would read '\0' forever, because
                    // Peek never returns the closing quote there.
                    if (tape.EndOfTape())
                    {
                        throw new FormatException("not closed string");
                    }
                }

                // Steps past the closing quote so the caller starts right after the string.
                tape.MoveForward();

                return new JSString(builder.ToString());
            }

            throw new FormatException("expected: '\"'");
        }

        /// <summary>
        /// The literal is matched letter by letter; the message shows the first character that
        /// differs, or '\0' if the text ends early, as in "nul".
        /// </summary>
        public static JSValue ReadNull(JSReader tape)
        {
            tape.SkipSpacesForward();

            if (tape.Check('n'))
            {
                tape.MoveForward();
                if (tape.Check('u'))
                {
                    tape.MoveForward();
                    if (tape.Check('l'))
                    {
                        tape.MoveForward();
                        if (tape.Check('l'))
                        {
                            tape.MoveForward();
                            return new JSNull();
                        }
                    }
                }
            }

            throw new FormatException("unexpected 'null' literal char: '" + tape.Peek() + "'");
        }

        public static JSBoolean ReadTrue(JSReader tape)
        {
            tape.SkipSpacesForward();

            if (tape.Check('t'))
            {
                tape.MoveForward();
                if (tape.Check('r'))
                {
                    tape.MoveForward();
                    if (tape.Check('u'))
                    {
                        tape.MoveForward();
                        if (tape.Check('e'))
                        {
                            tape.MoveForward();
                            return new JSBoolean(true);
                        }
                    }
                }
            }

            throw new FormatException("unexpected 'true' literal char: '" + tape.Peek() + "'");
        }

        public static JSBoolean ReadFalse(JSReader tape)
        {
            tape.SkipSpacesForward();

            if (tape.Check('f'))
            {
                tape.MoveForward();
                if (tape.Check('a'))
                {
                    tape.MoveForward();
                    if (tape.Check('l'))
                    {
                        tape.MoveForward();
                        if (tape.Check('s'))
                        {
                            tape.MoveForward();
                            if (tape.Check('e'))
                            {
                                tape.MoveForward();
                                return new JSBoolean(false);
                            }
                        }
                    }
                }
            }

            throw new FormatException("unexpected 'false' literal char: '" + tape.Peek() + "'");
        }

        /// <summary>
        /// Follows the JSON number grammar: an optional minus, either a single 0 or a digit 1-9
        /// followed by digits, an optional fraction with at least one digit, and an optional
        /// exponent with an optional sign. Example: "-12.5e3" collects "-12.5e3" and parses to
        /// 12500. A leading zero ends the integer part, so "012" reads 0 and leaves "12" for the
        /// caller.
        /// </summary>
        public static JSNumber ReadNumber(JSReader tape)
        {
            StringBuilder builder = new StringBuilder();

            tape.SkipSpacesForward();

            if (tape.Check('-'))
            {
                builder.Append('-');
                tape.MoveForward();
            }

            char c = tape.Peek();
            if (c == '0')
            {
                builder.Append(c);
                tape.MoveForward();
            }
            else if (c >= '1' && c <= '9')
            {
                builder.Append(c);
                tape.MoveForward();

                for (c = tape.Peek(); c >= '0' && c <= '9'; c = tape.Peek())
                {
                    builder.Append(c);
                    tape.MoveForward();
                }
            }
            else
            {
                throw new FormatException("expected integer part digit");
            }

            // Without a fraction, c is peeked again here; with one, c already holds the character
            // after the fraction digits when the exponent test runs.
            c = tape.Peek();
            if (c == '.')
            {
                builder.Append('.');
                tape.MoveForward();

                c = tape.Peek();
                if (c >= '0' && c <= '9')
                {
                    builder.Append(c);
                    tape.MoveForward();

                    for (c = tape.Peek(); c >= '0' && c <= '9'; c = tape.Peek())
                    {
                        builder.Append(c);
                        tape.MoveForward();
                    }
                }
                else
                {
                    throw new FormatException("expected fraction part digit");
                }
            }

            if (c == 'e' || c == 'E')
            {
                builder.Append(c);
                tape.MoveForward();

                c = tape.Peek();
                if (c == '-' || c == '+')
                {
                    builder.Append(c);
                    tape.MoveForward();
                }

                c = tape.Peek();
                if (c >= '0' && c <= '9')
                {
                    builder.Append(c);
                    tape.MoveForward();

                    for (c = tape.Peek(); c >= '0' && c <= '9'; c = tape.Peek())
                    {
                        builder.Append(c);
                        tape.MoveForward();
                    }
                }
                else
                {
                    throw new FormatException("expected exponent part digit");
                }
            }

            // The value is held as decimal, so an exponent beyond decimal's range, about 7.9e28,
            // such as 1e30, throws OverflowException here.
            return new JSNumber(decimal.Parse(builder.ToString(), NumberStyles.Float));
        }

        /// <summary>
        /// Works like ReadObject with values in place of pairs; a trailing comma fails in
        /// ReadValue, and a missing ']' reports "expected char: '['".
        /// </summary>
        public static JSArray ReadArray(JSReader tape)
        {
            tape.SkipSpacesForward();

            if (tape.Check('['))
            {
                tape.MoveForward();

                JSArray value = new JSArray();

                tape.SkipSpacesForward();
                if (tape.Check(']'))
                {
                    tape.MoveForward();
                    return value;
                }

                JSValue element = ReadValue(tape);

                value.AddElement(element);

                tape.SkipSpacesForward();
                while (tape.Check(','))
                {
                    tape.MoveForward();

                    element = ReadValue(tape);

                    value.AddElement(element);

                    tape.SkipSpacesForward();
                }

                if (tape.Check(']'))
                {
                    tape.MoveForward();
                    return value;
                }
            }

            throw new FormatException("expected char: '['");
        }
        public static bool IsHexDigit(char c)
        {
            return (c >= '0' && c <= '9') || (c >= 'a' && c <= 'f') || (c >= 'A' && c <= 'F');
        }

    }


    /// <summary>
    /// A forward-only cursor over the characters, shared by every JSON reader method.
    /// </summary>
    public class JSReader
    {
        private readonly char[] array;

        /// <summary>
        /// Can move past the end; Check, Peek and EndOfTape test the bounds, so no read goes out of
        /// range.
        /// </summary>
        private int index;

        public JSReader(char[] array, int index)
        {
            this.array = array;
            this.index = index;
        }

        public bool Check(char c)
        {
            if (index >= 0 && index < array.Length)
            {
                return array[index] == c;
            }
            return false;
        }

        /// <summary>
        /// Returns '\0' past the end. No structural test in the readers matches it, so truncated
        /// input ends in a FormatException, and the digit loops in ReadNumber stop on it.
        /// </summary>
        public char Peek()
        {
            if (index >= 0 && index < array.Length)
            {
                return array[index];
            }
            return '\0';
        }

        public void MoveForward()
        {
            index++;
        }

        /// <summary>
        /// Uses char.IsWhiteSpace, which accepts more than JSON's four whitespace characters; a
        /// non-breaking space, for example, is skipped as well.
        /// </summary>
        public void SkipSpacesForward()
        {
            while (index >= 0 && index < array.Length && char.IsWhiteSpace(array[index]))
            {
                index++;
            }
        }

        public bool EndOfTape()
        {
            if (index >= 0 && index < array.Length)
            {
                return false;
            }
            return true;
        }
    }
}
