/*
 * Renders a text box, a server button and a "..." button in one table row. The "..." button calls
 * a page-level script that opens a pop-up sized by PopUpHeight and PopUpWidth. The script is
 * registered during PreRender; the markup and button are built in CreateChildControls.
 */
using System;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;

namespace WebControlsEx
{
    [DefaultProperty("Text"),
    ToolboxData("<{0}:WebSearchControl runat=server></{0}:WebSearchControl>")]
    public class WebSearchControl : WebControl, INamingContainer
    {
        [Category("MELTEMEX - Appearance"),
        DefaultValue(""),
        Bindable(true),
        Localizable(true)]

        public string Text
        {
            get
            {
                // A value never set reads as an empty string.
                String s = (String)ViewState["Text"];
                return ((s == null) ? String.Empty : s);
            }

            set
            {
                ViewState["Text"] = value;
            }
        }

        protected string popUpPageToOpen;
        [Description("The search page to open")]
        public string PopUpPageToOpen
        {
            get { return popUpPageToOpen; }
            set { popUpPageToOpen = value; }
        }

        protected int popUpHeight = 50;
        [Description("Height of the opened window")]
        public int PopUpHeight
        {
            set
            {
                // Values of 50 or less become 50, so 30 gives 50 while 51 stays 51.
                if (value > 50) popUpHeight = value;
                else popUpHeight = 50;
            }
            get { return popUpHeight; }
        }

        protected int popUpWidth = 50;
        [Description("Width of the opened window")]
        public int PopUpWidth
        {
            set
            {
                if (value > 50) popUpWidth = value;
                else popUpWidth = 50;
            }
            get { return popUpWidth; }
        }

        protected void CreateScripts()
        {
            // The block is registered once per page type under a fixed key. When several instances
            // share a page, the first to reach PreRender sets the URL, window name and size for
            // all of them.
            if (!Page.ClientScript.IsClientScriptBlockRegistered("openSearchWindow"))
            {
                StringBuilder stringBuilder = new StringBuilder();

                stringBuilder.AppendLine("<script language='javascript' type='text/javascript'>");
                stringBuilder.AppendLine("function openSearchWindow()");
                stringBuilder.AppendLine("{");
                // Naming the window after ClientID makes repeated clicks reuse the same window.
                stringBuilder.AppendLine("window.open('" +
                    PopUpPageToOpen + "', '" + this.ClientID + "myWindow', 'location=1,status=1,scrollbars=1,height=" + PopUpHeight.ToString() + ",width=" + PopUpWidth.ToString() + "');");
                stringBuilder.AppendLine("}");
                stringBuilder.AppendLine("</script>");
                Page.ClientScript.RegisterClientScriptBlock(Page.GetType(), "openSearchWindow", stringBuilder.ToString());
            }
        }

        protected override void OnPreRender(EventArgs e)
        {
            CreateScripts();
        }

        protected override void CreateChildControls()
        {
            StringBuilder stringBuilder = new StringBuilder();
            StringBuilder stringBuilder2 = new StringBuilder();
            stringBuilder.AppendLine("<table><tr>");
            // The text input has no name attribute, so browsers do not submit it and typed text
            // never returns to Text.
            stringBuilder.AppendLine("<td><input id='" + this.ClientID + "ResultText' type='text' value='" + HttpUtility.HtmlAttributeEncode(this.Text) + "' /></td><td>");
            stringBuilder2.AppendLine("</td><td><input id='" + this.ClientID + "SearchButton' type='button' value='...' onclick='openSearchWindow()' /></td>");
            stringBuilder2.AppendLine("</tr></table>");
            // The opening markup, the server Button and the closing markup are added in this order
            // so that the button sits in the middle table cell.
            this.Controls.Add(new LiteralControl(stringBuilder.ToString()));
            Button MyButton = new Button();
            MyButton.Text = "V";
            this.Controls.Add(MyButton);
            this.Controls.Add(new LiteralControl(stringBuilder2.ToString()));
        }
    }
}
