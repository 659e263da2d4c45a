/*
 * Builds the small calendar page's script output on each load. It writes an inline script that
 * sets calendarHeight from the height query value, then adds tags for the shared common script and
 * the calendar script, both served as embedded web resources. The protected EmbededScript field
 * holds the result for the page markup.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.Security;
using System.Resources;
using System.Text.RegularExpressions;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace DrameTec.Scheduler.Templates
{
	public class SmallCalendar: System.Web.UI.Page
	{
		protected string EmbededScript="";		
		
		protected void Page_Load(object sender, System.EventArgs e)
		{
			EmbededScript+="<script type='text/javascript'>";
			// Only a numeric height is written. Anything else leaves calendarHeight with no value.
			EmbededScript+="calendarHeight="+NumericOrEmpty(Request.QueryString["height"])+";";
			EmbededScript+="</script>";
			EmbededScript+="<script type=\"text/javascript\" src=\""+this.Page.ClientScript.GetWebResourceUrl(new EmbededResource().GetType(),"DrameTec.Scheduler.scripts.common.js")+"\"></script>";
			// Listed after common.js, so the browser runs it second.
			EmbededScript+="<script type=\"text/javascript\" src=\""+this.Page.ClientScript.GetWebResourceUrl(new EmbededResource().GetType(),"DrameTec.Scheduler.scripts.smallcalendar.js")+"\"></script>";

		}		

		/// <summary>
		/// "250" or "-0.5" pass, while "250px" or null return an empty string.
		/// </summary>
		private static string NumericOrEmpty(string value){
			if (value != null && Regex.IsMatch(value, @"^-?\d+(\.\d+)?$"))
				return value;
			return "";
		}
	}
}
