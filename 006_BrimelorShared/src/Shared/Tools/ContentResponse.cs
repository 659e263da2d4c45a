/*
 * Holds a raw payload and its content type, and decodes the payload to text. It uses the charset
 * named in the content type and falls back to UTF-8.
 */
namespace Brimelor.Shared.Tools
{
	using System.Text;

	public class ContentResponse
	{
		public string ContentType;
		public byte[] ContentData;

		public string ContentText {
			get {
				if (ContentData != null && ContentData.Length > 0) {
					string chatset = null;

					if (this.ContentType != null) {
						string[] values = ContentType.Split(';');
						foreach (string v in values) {
							string vv = v.Trim().ToLower();

							// Matching is case-insensitive; if several charset entries appear, the
							// last non-empty one wins.
							if (vv.StartsWith("charset=")) {
								string str = vv.Substring(8).Trim();
								if (str.Length > 0) {
									chatset = str;
								}
							}
						}
					}

					Encoding encoding = Encoding.UTF8;
					if (chatset != null) {
						// An unknown charset name is ignored and UTF-8 stays in use.
						try {
							encoding = Encoding.GetEncoding(chatset);
						} catch {
						}
					}

					return encoding.GetString(this.ContentData);
				}
				return string.Empty;
			}
		}
	}
}
