// Written for the build: Pag_AddShippingNotice.IterateThroughControlsToAvoidDoublePostback, called once by
// src/SupplyTrack/SupplyTrack.WEB/Forms/Sales/Pag_AddShippingNotice.aspx.Extension.cs on first load with (this, "btnApply").
// It walks the control tree and makes every button send one postback only (disabled on click, submit done by script);
// the button named by the second argument is skipped (it keeps its own client script and validation).
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AddShippingNotice
    {
        protected void IterateThroughControlsToAvoidDoublePostback(Control parent, string excludedControlId)
        {
            if (parent == null)
                return;

            foreach (Control control in parent.Controls)
            {
                Button button = control as Button;
                if (button != null && !string.Equals(button.ID, excludedControlId, StringComparison.OrdinalIgnoreCase))
                {
                    button.UseSubmitBehavior = false;
                    string script = "this.disabled=true;";
                    if (string.IsNullOrEmpty(button.OnClientClick) || !button.OnClientClick.Contains(script))
                        button.OnClientClick = script + (button.OnClientClick ?? string.Empty);
                }

                if (control.HasControls())
                    IterateThroughControlsToAvoidDoublePostback(control, excludedControlId);
            }
        }
    }
}
