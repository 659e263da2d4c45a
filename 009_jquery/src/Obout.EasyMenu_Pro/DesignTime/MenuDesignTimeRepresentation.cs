/*
 * Produces the designer's static HTML preview of an EasyMenu: a stylesheet link, a wrapping div,
 * and a table with one cell per component. The table is a single row when the menu is horizontal
 * and has one row per component when it is vertical. With UseIcons on, each component also gets a
 * blank 20px icon cell on the chosen side. Any exception while building falls back to a
 * placeholder showing its message, and an empty Components collection shows a hint instead.
 */
using System;
using System.Web.UI.Design;
using System.Web.UI;
using System.Text;

using DrameTec.EasyMenu_Pro;

namespace DrameTec.EasyMenu_Pro.Designer
{
	public sealed class EasyMenuDesigner : ControlDesigner
	{
		public override String GetDesignTimeHtml()
		{ 
			try
			{
				string innerHtml_ = string.Empty;
				EasyMenu control_ = (EasyMenu)this.Component;

				//if the control has no components
				//return the information message
				if(control_.Components.Count == 0)
					return GetEmptyDesignTimeHtml();

				// begin to build the string to be returned
                StringBuilder outerHtml_ = new StringBuilder();
				// An empty StyleFolder falls back to a fixed default folder.
				outerHtml_.Append("<link rel='stylesheet' type='text/css' href='"+(control_.StyleFolder != string.Empty ? control_.StyleFolder : "/emstyles/styles")+"/style.css'>");
                
				outerHtml_.Append("<div" + (control_.CSSMenu != string.Empty ? " class='"+control_.CSSMenu+"'" : "")  + " id='" + control_.ID + "' style='width:" + control_.Width + ";'>");
				outerHtml_.Append("<table cellpadding=0 cellspacing=0 border=0 width='100%' style='background-color:transparent;'>");
				
				if(control_.Position == MenuPosition.Horizontal)
					outerHtml_.Append("<tr>");

				for(int i = 0; i < control_.Components.Count; i++)
				{
					if(control_.Position == MenuPosition.Vertical)
						outerHtml_.Append("<tr>");
																
					if(control_.UseIcons && control_.IconsPosition == MenuIconsPosition.Left)
						outerHtml_.Append("<td style=\"" + (control_.Position == MenuPosition.Vertical || i == 0 ? "border-left:1px solid A7A6AA;" : "") + "border-bottom:1px solid A7A6AA; " + (control_.Position == MenuPosition.Horizontal || i == 0 ? "border-top: 1px solid A7A6AA; " : "") + "font-size: 1px; width: 20px;\">&nbsp;</td>");

					// The left border is drawn on vertical rows and on the first horizontal cell,
					// and skipped on later horizontal cells, which share the previous cell's right
					// edge. For example, in a horizontal menu without icons, cell 0 gets a left
					// border and cell 1 does not. Left-side icons keep the border except for items
					// that disallow icons. The top border appears on every horizontal cell but
					// only on the first vertical row.
					outerHtml_.Append("<td style=\"" + (control_.Position != MenuPosition.Vertical && (control_.UseIcons || i != 0) && (control_.Position != MenuPosition.Horizontal || control_.IconsPosition != MenuIconsPosition.Left || !control_.UseIcons) && (i != 0 || control_.Position != MenuPosition.Horizontal || control_.IconsPosition != MenuIconsPosition.Right || !control_.UseIcons) ? "" : (control_.UseIcons && control_.IconsPosition == MenuIconsPosition.Left && !control_.Components[i].AllowsIcon ? "" : "border-left:1px solid A7A6AA;"))  + (control_.UseIcons && control_.IconsPosition == MenuIconsPosition.Right && !control_.Components[i].AllowsIcon ? "" : "border-right:1px solid A7A6AA;") + "border-bottom:1px solid A7A6AA; " + (control_.Position == MenuPosition.Horizontal || i == 0 ? "border-top: 1px solid A7A6AA; " : "") + "\">");
					// An empty InnerHtml shows the component's ID instead, so every cell has
					// visible text.
					innerHtml_ = control_.Components[i].InnerHtml == string.Empty ? control_.Components[i].ID : control_.Components[i].InnerHtml;
					// Only MenuItem components can be Disabled; any other component always gets a
					// white background.
					outerHtml_.Append("<div style=\"font:11px Tahoma; background-color:" + (control_.Components[i] is MenuItem && ((MenuItem)control_.Components[i]).Disabled ? "DEDEDE" : "white") + "; padding:5px; \">" + innerHtml_ + "</div>");
					outerHtml_.Append("</td>");
                    
					if(control_.UseIcons && control_.IconsPosition == MenuIconsPosition.Right)
						outerHtml_.Append("<td style=\"font-size: 1px; width: 20px;border-right:1px solid A7A6AA; border-bottom:1px solid A7A6AA; " + (control_.Position == MenuPosition.Horizontal || i == 0 ? "border-top: 1px solid A7A6AA; " : "") + "\">&nbsp;</td>");

					if(control_.Position == MenuPosition.Vertical)
						outerHtml_.Append("</tr>");
				}

				if(control_.Position == MenuPosition.Horizontal)
					outerHtml_.Append("</tr>");
				
				outerHtml_.Append("</table>");
				outerHtml_.Append("</div>");

                
				return outerHtml_.ToString();
			 }
			catch(Exception ex)
			{
				return GetErrorDesignTimeHtml(ex);
			}
		}

		protected override string GetErrorDesignTimeHtml(Exception e)
		{
			return CreatePlaceHolderDesignTimeHtml(e.Message);
		}

		protected override String GetEmptyDesignTimeHtml()
		{
			return CreatePlaceHolderDesignTimeHtml(
				"Use <b>Components</b> property to create menu items.");
		}

	}
}
