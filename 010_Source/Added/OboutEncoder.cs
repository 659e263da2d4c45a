using System.Web;

namespace Obout.Interface
{
	/// <summary>
	/// Encodes the texts the Interface controls write into their markup.
	/// </summary>
	internal class OboutEncoder
	{
		public static string HtmlEncode(string text)
		{
			return HttpUtility.HtmlEncode(text);
		}
	}
}
