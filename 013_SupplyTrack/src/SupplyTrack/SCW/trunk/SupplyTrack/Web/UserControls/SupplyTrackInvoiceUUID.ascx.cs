/*
 * A user control that wraps one text box for a UUID value; Width is kept in ViewState and applied
 * to the box during init. If no width was set, the box is 190 wide. It also registers a startup
 * script that calls BindEvents() on the client.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SupplyTrack.WEB.UserControls
{
    public class SupplyTrackInvoiceUUID : System.Web.UI.UserControl
    {
        protected UpdatePanel udpPanelUUID;
        protected TextBox txtFormatUUID;

        public int? Width
        {
            get
            {
                // The cast gives null when the key was never set, and HasValue relies on that.
                int? val = (int?)ViewState["width"];
                return val;
            }
            set
            {
                ViewState["width"] = value;
            }
        }
        public string Value
        {
            get
            {
                return txtFormatUUID.Text;
                
            }
            set
            {
                txtFormatUUID.Text = value;
            }

        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            // With no stored width the box falls back to 190; otherwise, for example, a Width of
            // 250 makes the box 250 wide.
            if (!Width.HasValue) 
                txtFormatUUID.Width = 190; 
            else
                txtFormatUUID.Width = Width.Value;

            if (!string.IsNullOrEmpty(Value))
                txtFormatUUID.Text = Value;

            // The script is keyed by the control type and "JSUUID", so several instances on one
            // page register it only once; the client page must define BindEvents.
            Page.ClientScript.RegisterStartupScript(GetType(), "JSUUID", "BindEvents();", true);
        }

        public void Enabled(bool Enabled)
        {
            txtFormatUUID.Enabled = Enabled;
        }
    }
}
