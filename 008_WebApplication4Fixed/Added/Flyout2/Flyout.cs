using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DrameTec.Flyout2
{
    /// <summary>
    /// A pop-up panel holding its child controls, shown next to the control named by AttachTo while the mouse
    /// is over it. On the client the script object named by its ClientID opens it (Open), closes it (Close)
    /// and attaches it to another element (AttachTo). Like the real control it is a naming container for its children.
    /// </summary>
    public class Flyout : Panel, INamingContainer
    {
        /// <summary>The ID of the control the flyout opens from; none when empty.</summary>
        public string AttachTo
        {
            get { return (string)ViewState["AttachTo"] ?? string.Empty; }
            set { ViewState["AttachTo"] = value; }
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            string target = string.Empty;
            if (AttachTo.Length > 0)
            {
                Control control = NamingContainer != null ? NamingContainer.FindControl(AttachTo) : null;
                target = control != null ? control.ClientID : AttachTo;
            }
            WebResources.Register(this, ClientID,
                string.Format("window['{0}'] = new DrameTec.Flyout('{0}', '{1}');", ClientID, target), true);
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
            writer.AddStyleAttribute(HtmlTextWriterStyle.Position, "absolute");
            writer.AddStyleAttribute(HtmlTextWriterStyle.ZIndex, "1002");
            if (BackColor.IsEmpty) writer.AddStyleAttribute(HtmlTextWriterStyle.BackgroundColor, "white"); // a pop-up hides what it covers
            base.AddAttributesToRender(writer);
        }
    }
}
