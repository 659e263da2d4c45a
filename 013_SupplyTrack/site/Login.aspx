<%@ Page Language="C#" %>
<%-- Where pages send an expired session (Login.aspx?Evento=SesionExpirada): says so and leads to the sign-in page;
     any other visit goes straight to the sign-in page. No code-behind: the first commit has none for it. --%>
<script runat="server">
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Request.QueryString["Evento"] != "SesionExpirada")
            Response.Redirect("~/WEB/Public/SignIn.aspx");
    }
</script>
<!DOCTYPE html>
<html>
<head><title>SupplyTrack</title></head>
<body>
    <h1>SupplyTrack</h1>
    <p>Su sesión ha expirado. / Your session has expired.</p>
    <p><a href="<%= ResolveUrl("~/WEB/Public/SignIn.aspx") %>">Iniciar sesión / Sign in</a></p>
</body>
</html>
