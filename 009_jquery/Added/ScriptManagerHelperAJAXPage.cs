using System;
using System.Web.UI;

namespace DrameTec.EasyMenu_Pro
{
	/// <summary>
	/// Tells whether the control's page is a DrameTec AJAX page (DrameTec.alriLia, whose callbacks render the page again).
	/// Looked up by name: this assembly does not reference the AJAX page's.
	/// </summary>
	internal class ScriptManagerHelperAJAXPage
	{
		bool isAJAXPage;

		public ScriptManagerHelperAJAXPage(Control control)
		{
			for (Type t = control.Page == null ? null : control.Page.GetType(); t != null; t = t.BaseType)
			{
				if (t.FullName == "DrameTec.alriLia")
				{
					isAJAXPage = true;
					break;
				}
			}
		}

		public bool IsAJAXPage
		{
			get { return isAJAXPage; }
		}
	}
}
