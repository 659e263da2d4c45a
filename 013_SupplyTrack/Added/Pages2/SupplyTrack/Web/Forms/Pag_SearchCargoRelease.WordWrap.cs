// Written for the build: grdCargoReleaseDetails_OnRowDataBound wraps the text of long cells with WordWrap(text, 17);
// no first-commit file holds the helper. It breaks the cell text into lines of at most `width` characters (HTML line breaks).
using System.Text;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_SearchCargoRelease
    {
        protected string WordWrap(string text, int width)
        {
            if (string.IsNullOrEmpty(text) || width <= 0 || text.Length <= width)
                return text;

            StringBuilder wrapped = new StringBuilder();
            for (int i = 0; i < text.Length; i += width)
            {
                if (i > 0)
                    wrapped.Append("<br />");
                wrapped.Append(text.Substring(i, System.Math.Min(width, text.Length - i)));
            }
            return wrapped.ToString();
        }
    }
}
