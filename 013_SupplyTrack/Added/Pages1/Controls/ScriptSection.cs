// Written for the build: the control that holds a user control's script block (<st:ScriptSection>); no first-commit file
// holds it. Its content is written in place on a full request and registered as a startup script on a partial
// (UpdatePanel) postback, where content written in place would not run.
using System;
using System.IO;
using System.Web.UI;

namespace SupplyTrack.Controls
{
    [ParseChildren(false)]
    public class ScriptSection : Control
    {
        private bool registered;

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            ScriptManager manager = Page == null ? null : ScriptManager.GetCurrent(Page);
            if (manager != null && manager.IsInAsyncPostBack)
            {
                StringWriter content = new StringWriter();
                base.Render(new HtmlTextWriter(content));
                if (content.ToString().Trim().Length > 0) // an empty section registers nothing (the manager refuses a blank script)
                    ScriptManager.RegisterStartupScript(this, GetType(), UniqueID, content.ToString(), false);
                registered = true;
            }
        }

        protected override void Render(HtmlTextWriter writer)
        {
            if (!registered)
                base.Render(writer);
        }
    }
}
