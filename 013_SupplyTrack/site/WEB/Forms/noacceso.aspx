<%@ Page Language="C#" %>
<%-- Where pages send a user without the right to them (noacceso.aspx, ~/Formas/noacceso.aspx). No code-behind: the
     first commit has none for it. --%>
<!DOCTYPE html>
<html>
<head><title>SupplyTrack</title></head>
<body>
    <h1>SupplyTrack</h1>
    <p>No tiene acceso a esta página. / You have no access to this page.</p>
    <p><a href="<%= ResolveUrl("~/Formas/Bienvenida.aspx") %>">Inicio / Home</a></p>
</body>
</html>
