/*
 * Opens printable document windows for the record named by the page's Id and OT query values, one
 * window for each checked entry in cblTiposDocumentos, then closes this popup. The button handler
 * builds an ImpresionDocumentos.aspx URL for each checked code and wraps it in a window.open
 * startup script. When at least one box is checked, it then registers a window.close script; when
 * none is checked, it shows a prompt instead.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SupplyTrack.BLL;
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_GenerateCargoOrderReport : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        protected void btnContinuar_Click(object sender, EventArgs e)
        {
            // Starts at 3 and loses one for each unchecked item, so with three items it reaches 0
            // only when none is checked; for example, one of three checked leaves 3 - 2 = 1 and
            // the popup closes.
            int isSelected = 3;
            for (int i = 0; i < cblTiposDocumentos.Items.Count; i++)
            {

                if (cblTiposDocumentos.Items[i].Selected)
                {
                    switch (cblTiposDocumentos.Items[i].Value)
                    {
                        case "CO":
                            // Requires both Id and OT in the query string; ToString on a missing
                            // value throws before any window opens.
                            var reportCO = "../../Formas/ImpresionDocumentos.aspx?Tipo=COR&Format=1&Id=" + Request.QueryString["Id"].ToString() + "&OT=" + Request.QueryString["OT"].ToString();
                            var CO = "window.open('" + HttpUtility.JavaScriptStringEncode(reportCO) + "', '', 'width=800,height=300,left=0,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');";
                            // Each case registers under its own key (script, script2, script3),
                            // since a second startup script with the same type and key is ignored;
                            // the left and top offsets place the three windows apart.
                            ClientScript.RegisterStartupScript(this.GetType(), "script", CO, true);
                            break;

                        case "OR":
                            var reportOR = "../../Formas/ImpresionDocumentos.aspx?Tipo=ORT&Format=1&Id=" + Request.QueryString["Id"].ToString() + "&OT=" + Request.QueryString["OT"].ToString();
                            var OR = "window.open('" + HttpUtility.JavaScriptStringEncode(reportOR) + "', '', 'width=800,height=300,left=800,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');";
                            ClientScript.RegisterStartupScript(this.GetType(), "script2", OR, true);
                            break;

                        case "RM":
                            var reportRM = "../../Formas/ImpresionDocumentos.aspx?Tipo=RM&Format=1&Id=" + Request.QueryString["Id"].ToString() + "&OT=" + Request.QueryString["OT"].ToString();
                            var RM = "window.open('" + HttpUtility.JavaScriptStringEncode(reportRM) + "', '', 'width=800,height=300,top=300,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');";
                            ClientScript.RegisterStartupScript(this.GetType(), "script3", RM, true);
                            break;
                    }
                }
                else
                    isSelected--;
            }
            if (isSelected == 0)
            {
                lblError.Text = Resources.SupplyTrack.SelectOption;
            }
            else
            {
                lblError.Text = "";
                // Registered after any window.open scripts, so the report windows are opened
                // before this popup closes itself.
                ClientScript.RegisterStartupScript(this.GetType(), "scriptCerrar", "window.close();", true);
            }


        }
    }
}
