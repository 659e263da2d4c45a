<%@ Application Language="C#" Inherits="SupplyTrack.Global" %>
<script runat="server">
    // A signed-in user's pages (those that set no culture of their own: SupplyTrackPage.InitializeCulture sets it again), page
    // methods (Page.aspx/Method) and the services their pages call run in the culture the user signed in with,
    // Session["culture"], once the session is read and before the script module runs a page method; the sign-in page and
    // what is called with no signed-in session keep the site's es-MX.
    protected void Application_AcquireRequestState(object sender, EventArgs e)
    {
        if (Context.Session != null
            && Context.Session[SupplyTrack.Objects.LoginInfo.SessionKey] != null && Context.Session["culture"] is string)
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture((string)Context.Session["culture"]);
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((string)Context.Session["culture"]);
        }
    }
</script>
