<%@ Page Language="C#" Inherits="DrameTec.alriLia" %>
<%@ Register TagPrefix="ajax" Namespace="DrameTec" Assembly="DrameTec" %>
<script runat="server">
    // The AJAX page of 008: a [JSVisible] method called from the browser, and a CallbackPanel updated by a callback
    // (its button posts the form through a callback too).
    [DrameTec.JSVisible]
    public string Saludar(string nombre)
    {
        return "Hola " + nombre + ", desde el servidor";
    }

    protected void btnNota_Click(object sender, EventArgs e)
    {
        lblNota.Text = "Nota guardada: " + txtNota.Text;
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        lblHora.Text = DateTime.Now.ToString("HH:mm:ss.fff");
    }
</script>
<!DOCTYPE html>
<html>
<head runat="server"><title>DrameTec AJAX page</title></head>
<body>
  <form id="form1" runat="server">
    <p>
      <input type="text" id="nombre" value="Ana" />
      <button type="button" id="btnSaludar" onclick="Saludar(document.getElementById('nombre').value, function (r) { document.getElementById('saludo').innerHTML = r; })">Saludar</button>
      <span id="saludo"></span>
    </p>
    <ajax:CallbackPanel ID="cpHora" runat="server">
      <Content>
        Hora del servidor: <asp:Label ID="lblHora" runat="server" /><br />
        <asp:TextBox ID="txtNota" runat="server" /> <asp:Button ID="btnNota" runat="server" Text="Guardar" OnClick="btnNota_Click" />
        <asp:Label ID="lblNota" runat="server" />
      </Content>
    </ajax:CallbackPanel>
    <button type="button" id="btnActualizar" onclick="ob_post.UpdatePanel('cpHora')">Actualizar</button>
  </form>
</body>
</html>
