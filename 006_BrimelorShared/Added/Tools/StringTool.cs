namespace Brimelor.Shared.Tools
{
	public static class StringTool
	{
		/// <summary>True when the text has something other than white space.</summary>
		public static bool HasContent(string value)
		{
			return !string.IsNullOrWhiteSpace(value);
		}
	}
}
