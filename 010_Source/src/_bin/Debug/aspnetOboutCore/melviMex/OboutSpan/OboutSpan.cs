using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Obout.Interface
{

	/// <summary>
	/// A control representing a HTML container control - SPAN HTML tag.
	/// </summary>
	[
		ToolboxItem(false)
	]
	public class OboutSpan : WebControl
	{

		#region PROTECTED METHODS

		protected override HtmlTextWriterTag TagKey
		{
			get
			{
				return HtmlTextWriterTag.Span;
			}
		}

		#endregion
	}
}
