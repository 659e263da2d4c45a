<%@ Page Language="C#" %>
<%-- Where pages send a user without the right to them (noacceso.aspx, ~/Formas/noacceso.aspx). No code-behind: the
     first commit has none for it. --%>
<script runat="server">
    // a signed-in user reads it in the culture he signed in with (Session["culture"]), as SupplyTrackPage's pages do
    protected override void InitializeCulture()
    {
        if (Session["culture"] is string)
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture((string)Session["culture"]);
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((string)Session["culture"]);
        }
        base.InitializeCulture();
    }
</script>
<!DOCTYPE html>
<html>
<head><title>SupplyTrack</title></head>
<body>
    <h1>SupplyTrack</h1>
    <p><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NoAccessToPage %>" /></p>
    <p><a href="<%= ResolveUrl("~/Formas/Bienvenida.aspx") %>"><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Home %>" /></a></p>
</body>
</html>
