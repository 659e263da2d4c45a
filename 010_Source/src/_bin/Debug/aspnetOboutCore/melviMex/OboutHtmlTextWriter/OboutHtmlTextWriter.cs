using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.IO;
using System.ComponentModel.Design;
using System.Web.UI.HtmlControls;

namespace Obout.Interface
{
	/// <summary>
	/// A custom HTML writer that doesn't write newlines.
	/// </summary>
	public class OboutHtmlTextWriter : HtmlTextWriter
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public OboutHtmlTextWriter(TextWriter tw, string tab)
			: base(tw, tab)
		{
		}


		#region PUBLIC METHODS

		/// <summary>
		/// Method used to write newlines.
		/// </summary>
		public override void WriteLine() { } // no new lines

		#endregion
	}

}
