// Written for the build: the base class of the application's pages (no first-commit file holds it), with the members
// the pages call. A page needs a signed-in session: without one it goes to Login.aspx?Evento=SesionExpirada, and a
// session that belongs to another user than the signed-in one goes to noacceso.aspx.
using System;
using System.Configuration;
using System.Reflection;
using System.Resources;
using System.Web;
using System.Web.UI.WebControls;
using SupplyTrack.Objects;

namespace SupplyTrack
{
    public partial class SupplyTrackPage : System.Web.UI.Page
    {
        /// <summary>Name of the request field that carries a postback's argument (Request.Params[postEventArgumentID]).</summary>
        protected string postEventArgumentID { get { return "__EVENTARGUMENT"; } }

        /// <summary>Name of the request field that carries the control that raised a postback.</summary>
        protected string postEventSourceID { get { return "__EVENTTARGET"; } }

        /// <summary>The signed-in user's LoginInfo, which SignIn keeps in the session.</summary>
        public static LoginInfo getLoginInfo()
        {
            HttpContext context = HttpContext.Current;
            return context == null || context.Session == null ? null : context.Session[LoginInfo.SessionKey] as LoginInfo;
        }

        protected override void OnPreInit(EventArgs e)
        {
            LoginInfo loginInfo = getLoginInfo();
            if (loginInfo == null || Session["IdCompania"] == null)
            {
                Response.Redirect(ResolveUrl("~/Login.aspx?Evento=SesionExpirada"), true);
            }
            if (User == null || !User.Identity.IsAuthenticated
                || !string.Equals(User.Identity.Name, loginInfo.Login, StringComparison.OrdinalIgnoreCase))
            {
                Response.Redirect(ResolveUrl("~/Formas/noacceso.aspx"), true);
            }
            base.OnPreInit(e);
        }

        /// <summary>A signed-in user's request runs in the culture they signed in with (SignIn keeps it in Session["culture"]
        /// and stores it as the user's language after it has read the LoginInfo's, so the LoginInfo takes it here).</summary>
        protected override void InitializeCulture()
        {
            base.InitializeCulture();
            if (getLoginInfo() != null && Session["culture"] is string)
            {
                getLoginInfo().Culture = (string)Session["culture"];
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture((string)Session["culture"]);
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((string)Session["culture"]);
            }
        }

        /// <summary>Mono's UpdatePanel writes a refreshed panel's content into its parent panel's whenever the parent has
        /// ChildrenAsTriggers, also when the parent is not refreshed, and then the content never reaches the browser: a
        /// partial postback from inside a nested panel refreshes the conditional panels around it too.</summary>
        protected override void OnPreRenderComplete(EventArgs e)
        {
            base.OnPreRenderComplete(e);
            System.Web.UI.ScriptManager manager = System.Web.UI.ScriptManager.GetCurrent(this);
            string panel = manager != null && manager.IsInAsyncPostBack ? (Request.Form[manager.UniqueID] ?? "").Split('|')[0] : "";
            for (System.Web.UI.Control c = panel.Length > 0 ? FindControl(panel) : null; c != null; c = c.Parent)
                if (c is System.Web.UI.UpdatePanel outer && outer.UniqueID != panel && outer.ChildrenAsTriggers
                    && outer.UpdateMode == System.Web.UI.UpdatePanelUpdateMode.Conditional) outer.Update();
        }

        /// <summary>The text of an error: the application's string of that key (AppStrings), else the message itself.</summary>
        public string getSupplyTrackErrorMessage(string error)
        {
            return getSupplyTrackErrorMessageWebMethod(error);
        }

        /// <summary>The same as getSupplyTrackErrorMessage, for static web methods.</summary>
        public static string getSupplyTrackErrorMessageWebMethod(string error)
        {
            if (string.IsNullOrEmpty(error))
                return error;
            string text = null;
            try
            {
                string name = ConfigurationManager.AppSettings["AppStrings"];
                if (!string.IsNullOrEmpty(name))
                    text = new ResourceManager(name, Assembly.GetExecutingAssembly()).GetString(error);
            }
            catch (MissingManifestResourceException)
            {
            }
            return text ?? error;
        }

        /// <summary>Redirects without ending the request by an exception.</summary>
        public void ResponseRedirect(string url)
        {
            Context.Response.Redirect(url, false);
            Context.ApplicationInstance.CompleteRequest();
        }

        /// <summary>
        /// Joins, in each of the given columns (indexes separated by commas), the cells of consecutive rows that show the
        /// same text into one cell spanning those rows.
        /// </summary>
        public static void MergeRows(GridView grid, string columns)
        {
            foreach (string part in columns.Split(','))
            {
                int column = int.Parse(part.Trim());
                for (int i = grid.Rows.Count - 2; i >= 0; i--)
                {
                    TableCell cell = grid.Rows[i].Cells[column];
                    TableCell next = grid.Rows[i + 1].Cells[column];
                    if (cell.Text == next.Text)
                    {
                        cell.RowSpan = next.RowSpan < 2 ? 2 : next.RowSpan + 1;
                        next.Visible = false;
                    }
                }
            }
        }
    }
}
