/*
 * Turns the control's rendered child content into a startup script registered with the page's
 * ScriptManager, instead of writing it inline; AddScriptTags and Enabled are kept in ViewState and
 * both read as true when unset.
 */
using System;
using System.Web.UI;

//esegue uno script client alla chiamata della pagina
namespace Brimelor.Shared.Controls
{
    public class StartupScript : Control
    {
        public bool AddScriptTags
        {
            get
            {
                // A ViewState entry that holds a non-bool also falls back to true.
                if (this.ViewState["AddScriptTags"] != null && this.ViewState["AddScriptTags"] is bool) return (bool)this.ViewState["AddScriptTags"]; else return true;
            }
            set
            {
                this.ViewState["AddScriptTags"] = value;
            }

        }
        public bool Enabled
        {
            get
            {
                if (this.ViewState["Enabled"] != null && this.ViewState["Enabled"] is bool) return (bool)this.ViewState["Enabled"]; else return true;
            }
            set
            {
                this.ViewState["Enabled"] = value;
            }

        }
        protected override void Render(HtmlTextWriter writer)
        {
            if (this.Enabled)
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();

                // Children render into the buffer, not the page writer, so nothing of theirs
                // appears inline.
                base.Render(new HtmlTextWriter(new System.IO.StringWriter(sb)));

                string script = sb.ToString().Trim();
                // Content that is empty after trimming registers nothing; UniqueID keeps the
                // registration key distinct per control instance.
                if (script.Length > 0) System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, this.GetType(), this.UniqueID, script, AddScriptTags);
            }
        }
    }
}
