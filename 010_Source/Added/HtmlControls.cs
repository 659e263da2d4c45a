using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Obout.Interface.HtmlControls
{
	/// <summary>
	/// Represents a server-side UL element.
	/// </summary>
	[ToolboxItem(false)]
	public class OboutUl : WebControl
	{
		protected override HtmlTextWriterTag TagKey
		{
			get { return HtmlTextWriterTag.Ul; }
		}
	}

	/// <summary>
	/// Represents a server-side I element.
	/// </summary>
	[ToolboxItem(false)]
	public class OboutI : WebControl
	{
		protected override HtmlTextWriterTag TagKey
		{
			get { return HtmlTextWriterTag.I; }
		}
	}
}
