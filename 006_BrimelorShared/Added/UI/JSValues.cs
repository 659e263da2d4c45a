/*
 * Models JavaScript values as a small tree: strings, numbers held as decimal, booleans, null,
 * objects as ordered key/value pairs, and arrays. Each type answers the same conversions and gives
 * null where a conversion does not fit, so a caller can probe a value without checking its type
 * first. Each type also writes itself as JavaScript text, with objects and arrays writing their
 * children recursively. A null pair value or array element is stored as JSNull, so writing it
 * gives null.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Brimelor.Shared.Tools;

namespace Brimelor.Shared.UI
{
	/// <summary>
	/// The six standard JavaScript values that <see cref="JSON"/> reads and <see cref="JSValue.WriteJavaScript"/> writes.
	/// </summary>
	public class JSString : JSValue
	{
		public readonly string Value;

		public JSString(string value) { Value = value; }

		public override string ToString() { return Value; }
		public override decimal? ToNumber()
		{
			decimal d;
			// NumberStyles.Float with the invariant culture reads "1.5", "-2" and "1e3" (1000),
			// but "1,000" or other text gives null.
			return decimal.TryParse(Value, NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : (decimal?)null;
		}
		public override bool? ToBoolean()
		{
			bool b;
			// bool.TryParse takes only "true" or "false" in any case, so "1" or "yes" gives null.
			return bool.TryParse(Value, out b) ? b : (bool?)null;
		}
		public override JSObject ToObject() { return null; }
		public override JSArray ToArray() { return null; }

		public override void WriteJavaScript(TextWriter writer)
		{
			writer.Write('"');
			// A null Value is written as the empty string "", not as null.
			foreach (char c in Value ?? "")
			{
				switch (c)
				{
					case '"': writer.Write("\\\""); break;
					case '\\': writer.Write("\\\\"); break;
					case '\b': writer.Write("\\b"); break;
					case '\f': writer.Write("\\f"); break;
					case '\n': writer.Write("\\n"); break;
					case '\r': writer.Write("\\r"); break;
					case '\t': writer.Write("\\t"); break;
					default:
						if (c < ' ' || c == '\u2028' || c == '\u2029') writer.Write("\\u" + ((int)c).ToString("x4"));
						else writer.Write(c);
						break;
				}
			}
			writer.Write('"');
		}
	}

	public class JSNumber : JSValue
	{
		public readonly decimal Value;

		public JSNumber(decimal value) { Value = value; }

		/// <summary>
		/// The invariant culture keeps the dot as decimal separator, and decimal keeps trailing
		/// zeros, so 1.50m writes as 1.50.
		/// </summary>
		public override string ToString() { return Value.ToString(CultureInfo.InvariantCulture); }
		public override decimal? ToNumber() { return Value; }
		/// <summary>
		/// Any nonzero number is true; 0 and 0.00 are false.
		/// </summary>
		public override bool? ToBoolean() { return Value != 0; }
		public override JSObject ToObject() { return null; }
		public override JSArray ToArray() { return null; }
		public override void WriteJavaScript(TextWriter writer) { writer.Write(ToString()); }
	}

	public class JSBoolean : JSValue
	{
		public readonly bool Value;

		public JSBoolean(bool value) { Value = value; }

		public override string ToString() { return Value ? "true" : "false"; }
		public override decimal? ToNumber() { return Value ? 1 : 0; }
		public override bool? ToBoolean() { return Value; }
		public override JSObject ToObject() { return null; }
		public override JSArray ToArray() { return null; }
		public override void WriteJavaScript(TextWriter writer) { writer.Write(ToString()); }
	}

	public class JSNull : JSValue
	{
		public override string ToString() { return "null"; }
		public override decimal? ToNumber() { return null; }
		public override bool? ToBoolean() { return null; }
		public override JSObject ToObject() { return null; }
		public override JSArray ToArray() { return null; }
		public override void WriteJavaScript(TextWriter writer) { writer.Write("null"); }
	}

	public class JSPair
	{
		public readonly JSString Key;
		public readonly JSValue Value;

		public JSPair(JSString key, JSValue value)
		{
			Key = key;
			// A null value becomes JSNull, so the pair writes null.
			Value = value ?? new JSNull();
		}
	}

	public class JSObject : JSValue
	{
		public readonly List<JSPair> Pairs = new List<JSPair>();

		public void AddPair(JSPair pair) { Pairs.Add(pair); }

		/// <summary>
		/// The value of the last pair with that key, or null.
		/// </summary>
		public JSValue this[string key]
		{
			get
			{
				// Searching from the end makes the last pair win when a key is repeated; an
				// unknown key gives C# null, not JSNull.
				for (int i = Pairs.Count - 1; i >= 0; i--)
					if (Pairs[i].Key.Value == key) return Pairs[i].Value;
				return null;
			}
		}

		public override string ToString() { return GetJavaScript(); }
		public override decimal? ToNumber() { return null; }
		public override bool? ToBoolean() { return null; }
		public override JSObject ToObject() { return this; }
		public override JSArray ToArray() { return null; }

		public override void WriteJavaScript(TextWriter writer)
		{
			writer.Write('{');
			for (int i = 0; i < Pairs.Count; i++)
			{
				// Commas go only between entries, so an empty object writes {} and an empty array
				// [].
				if (i > 0) writer.Write(',');
				Pairs[i].Key.WriteJavaScript(writer);
				writer.Write(':');
				Pairs[i].Value.WriteJavaScript(writer);
			}
			writer.Write('}');
		}
	}

	public class JSArray : JSValue
	{
		public readonly List<JSValue> Elements = new List<JSValue>();

		public void AddElement(JSValue element) { Elements.Add(element ?? new JSNull()); }

		public override string ToString() { return GetJavaScript(); }
		public override decimal? ToNumber() { return null; }
		public override bool? ToBoolean() { return null; }
		public override JSObject ToObject() { return null; }
		public override JSArray ToArray() { return this; }

		public override void WriteJavaScript(TextWriter writer)
		{
			writer.Write('[');
			for (int i = 0; i < Elements.Count; i++)
			{
				if (i > 0) writer.Write(',');
				Elements[i].WriteJavaScript(writer);
			}
			writer.Write(']');
		}
	}
}
