using System.IO;
using Brimelor.Shared.UI;

namespace Brimelor.Shared.Tools
{
	/// <summary>
	/// <see cref="JSValue" /> is the base type for all JavaScript types, even types
	/// other than the standard six.
	/// </summary>
	public abstract class JSValue
	{
		public bool IsString { get { return this is JSString; } }
		public bool IsNumber { get { return this is JSNumber; } }
		public bool IsObject { get { return this is JSObject; } }
		public bool IsArray  { get { return this is JSArray; } }
		public bool IsBoolean{ get { return this is JSBoolean; } }
		public bool IsNull   { get { return this is JSNull; } }

		public abstract override string ToString();
		public abstract decimal? ToNumber();
		public abstract bool?    ToBoolean();
		public abstract JSObject ToObject();
		public abstract JSArray  ToArray();

		public string GetJavaScript()
		{
			var output = new StringWriter();
			WriteJavaScript(output);
			return output.ToString();
		}
		public abstract void WriteJavaScript(TextWriter writer);
	}
}
