/*
 * Builds the page's startup output from an evaluation check. Page_Load switches on the integer
 * returned by ExpireManager.checkExpired and may add an expiry notice to the page's controls, fill
 * EmbededScript with script tags, or both. EmbededScript holds a small inline script with the id
 * and height query values, followed by references to two scripts served as embedded web resources.
 * Because the field is protected, the page markup can emit it.
 */
using System;
using System.ComponentModel;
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
	public class Main: System.Web.UI.Page
	{
		/// <summary>
		/// Starts empty, so nothing is emitted unless EnableScheduler runs.
		/// </summary>
		protected string EmbededScript="";		
		
		protected void Page_Load(object sender, System.EventArgs e)
		{	
			ExpireManager expiredchecker = new ExpireManager();
			// Case 0 shows only the notice, 1 only loads the scheduler, and 2 does both. Any other
			// value leaves the page untouched.
			switch (expiredchecker.checkExpired()){
				case 0:
					ShowExpireMessage();
					break;
				case 1:
					EnableScheduler();					
					break;
				case 2:
					EnableScheduler();
					ShowExpireMessage();							
					break;
				default :
					return;
			}
		}
		private void ShowExpireMessage(){			
			Label tempLabel = new Label();
			tempLabel.Text="<div style=\"position:absolute;left:0px;top:25px;text-align:center;border: 2px solid #cccccc; width:150px; height: 10 px;font: 8pt verdana; background-color: #eeeeee;\"><a href=\"http://www.obout.example\" target='_blank'>obout Scheduler </a><br />Evaluation has expired<br /><a href=\"http://www.obout.example/inc/purchase.aspx\" target='_blank'>License ...</a></div>";
			this.Page.Controls.Add(tempLabel);				
		}
		private void EnableScheduler(){						
			EmbededScript+="<script type='text/javascript'>";
			// The id sits inside single quotes in the script, so it is encoded as a JavaScript
			// string.
			EmbededScript+="window.schedulerID='"+HttpUtility.JavaScriptStringEncode(Request.QueryString["id"])+"';";
			// Height is written unquoted as a number. For example, "300" passes through, while
			// "300px" becomes empty.
			EmbededScript+="schedulerHeight="+NumericOrEmpty(Request.QueryString["height"])+";";
			EmbededScript+="</script>";
			// The browser runs these in order, so common.js is loaded before main.js.
			EmbededScript+="<script type='text/javascript' src='"+this.Page.ClientScript.GetWebResourceUrl(new EmbededResource().GetType(),"DrameTec.Scheduler.scripts.common.js")+"'></script>";
			EmbededScript+="<script type='text/javascript' src='"+this.Page.ClientScript.GetWebResourceUrl(new EmbededResource().GetType(),"DrameTec.Scheduler.scripts.main.js")+"'></script>";
		}
		/// <summary>
		/// Accepts an optional minus sign, digits and an optional decimal part. "-1.5" passes,
		/// while "1e3", "" and null all give an empty string.
		/// </summary>
		private static string NumericOrEmpty(string value){
			if (value != null && Regex.IsMatch(value, @"^-?\d+(\.\d+)?$"))
				return value;
			return "";
		}
	}
}
