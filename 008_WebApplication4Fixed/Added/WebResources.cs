using System;
using System.Web.UI;

// The client script of the DrameTec controls in Added/ (Calendar2, Window, Flyout2); the project file embeds it under this name.
[assembly: WebResource(DrameTec.WebResources.Script, "text/javascript")]

namespace DrameTec
{
    internal static class WebResources
    {
        internal const string Script = "DrameTec.Controls.js";

        /// <summary>
        /// Registers the script and, when given, a script of the control (a block, or a startup script run after the
        /// page's elements): through the page's ScriptManager when it has one, so that they run again after a partial
        /// update, else through ClientScript.
        /// </summary>
        internal static void Register(Control control, string key, string script, bool startup)
        {
            Type type = typeof(WebResources);
            if (ScriptManager.GetCurrent(control.Page) != null)
            {
                ScriptManager.RegisterClientScriptResource(control, type, Script);
                if (script == null) return;
                if (startup) ScriptManager.RegisterStartupScript(control, type, key, script, true);
                else ScriptManager.RegisterClientScriptBlock(control, type, key, script, true);
            }
            else
            {
                control.Page.ClientScript.RegisterClientScriptResource(type, Script);
                if (script == null) return;
                if (startup) control.Page.ClientScript.RegisterStartupScript(type, key, script, true);
                else control.Page.ClientScript.RegisterClientScriptBlock(type, key, script, true);
            }
        }
    }
}
