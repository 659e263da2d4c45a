/*
 * On each load, fills EmbededScript with two script tags for the Header page markup: common.js
 * first, then header.js. Both are web resources resolved from the assembly that holds
 * EmbededResource, and the opening assignment overwrites any earlier content of the field.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace DrameTec.Scheduler.Templates
{
    public class Header : System.Web.UI.Page
    {
        protected string EmbededScript = "";
        protected void Page_Load(object sender, EventArgs e)
        {
            EmbededScript = "<script type=\"text/javascript\" src=\"" + this.Page.ClientScript.GetWebResourceUrl(new  EmbededResource().GetType(), "DrameTec.Scheduler.scripts.common.js") + "\"></script>"; 
            EmbededScript += "<script type=\"text/javascript\" src=\"" + this.Page.ClientScript.GetWebResourceUrl(new EmbededResource().GetType(), "DrameTec.Scheduler.scripts.header.js") + "\"></script>";
        }
    }
   
}
