<%@ Page Language="C#" %>
<%@ Import Namespace="System.Data" %>
<%@ Import Namespace="System.Data.Common" %>
<%@ Import Namespace="System.IO" %>
<%@ Import Namespace="DrameTec.Scheduler" %>
<script runat="server">
    // The controls of the library parts on one page: menu (009), splitter (012), scheduler (011) on MariaDB,
    // drop-downs of 003 and 014, Interface controls (010), calendar (008). A postback shows the values read back.
    protected void Page_Load(object sender, EventArgs e)
    {
        string db = Environment.GetEnvironmentVariable("SUPPLYTRACK_DB")
            ?? ConfigurationManager.ConnectionStrings["supplytrack"].ConnectionString;
        sch.ConnectionString = db;
        using (DbConnection cn = DbProviderFactories.GetFactory("MySqlConnector").CreateConnection())
        {
            cn.ConnectionString = db;
            cn.Open();
            DbCommand cmd = cn.CreateCommand();
            cmd.CommandText = File.ReadAllText(Server.MapPath("~/scheduler.sql"));
            cmd.ExecuteNonQuery();
        }
        sch.Login(1);

        if (!IsPostBack)
        {
            DataTable aduanas = new DataTable();
            aduanas.Columns.Add("Nombre"); aduanas.Columns.Add("Clave");
            aduanas.Rows.Add("Nogales", "240"); aduanas.Rows.Add("Nuevo Laredo", "800"); aduanas.Rows.Add("Manzanillo", "160");
            ddlAduana.Fill(aduanas, "Nombre", "Clave", "", "");
            ddlAduanaEx.Fill(aduanas, "Nombre", "Clave", "Todas", "");
            txtInicio.Text = DateTime.Today.AddHours(9).ToString("yyyy-MM-dd HH:mm");
        }
        ShowEvents();
    }

    protected void btnEnviar_Click(object sender, EventArgs e)
    {
        lblPosted.Text = Server.HtmlEncode(String.Format("003: {0} | 014: {1} | Interface: {2}, activo={3}, importacion={4} | fecha: {5:yyyy-MM-dd}",
            ddlAduana.SelectedValue, ddlAduanaEx.SelectedValue, ddlTransporte.SelectedValue, chkActivo.Checked, rbImportacion.Checked, calFecha.SelectedDate));
    }

    protected void btnEvento_Click(object sender, EventArgs e)
    {
        DateTime start = DateTime.Parse(txtInicio.Text);
        sch.addEvent(new Event(txtAsunto.Text, start, start.AddHours(1), "Aduana", "Ejemplo", 1));
        ShowEvents();
    }

    void ShowEvents()
    {
        Event[] events = sch.getEvents(DateTime.Today.AddYears(-1), DateTime.Today.AddYears(1));
        rptEventos.DataSource = events;
        rptEventos.DataBind();
    }
</script>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>SupplyTrack: controles</title>
    <style type="text/css">
        body { font-family: sans-serif; font-size: 13px; }
        .posted { color: #0a6b0a; font-weight: bold; }
    </style>
</head>
<body>
<form id="form1" runat="server">
    <em:EasyMenu ID="mnuPrincipal" runat="server" ShowEvent="Always" Position="Horizontal" Width="600">
        <Components>
            <em:MenuItem ID="mTrafico" InnerHtml="Tr&aacute;fico" Url="~/Default.aspx" />
            <em:MenuItem ID="mPedimentos" InnerHtml="Pedimentos" Url="~/Default.aspx" />
            <em:MenuSeparator ID="sep1" />
            <em:MenuItem ID="mAyuda" InnerHtml="Ayuda" OnClientClick="alert('SupplyTrack')" />
        </Components>
    </em:EasyMenu>

    <spl:Splitter ID="spl" runat="server" Width="960" HideBeforeLoad="none">
        <LeftPanel WidthDefault="380">
            <Content>
                <h3>Listas y controles</h3>
                <p>DropDownListEx (003): <ddl:DropDownListEx ID="ddlAduana" runat="server" /></p>
                <p>WebControlsEx.DropDownListEx (014): <wcx:DropDownListEx ID="ddlAduanaEx" runat="server" /></p>
                <p>OboutDropDownList (010):
                    <obout:OboutDropDownList ID="ddlTransporte" runat="server">
                        <asp:ListItem Text="Terrestre" Value="T" />
                        <asp:ListItem Text="Mar&iacute;timo" Value="M" />
                        <asp:ListItem Text="A&eacute;reo" Value="A" />
                    </obout:OboutDropDownList></p>
                <p><obout:OboutCheckBox ID="chkActivo" runat="server" Text="Activo" /></p>
                <p><obout:OboutRadioButton ID="rbImportacion" runat="server" GroupName="tipo" Text="Importaci&oacute;n" />
                   <obout:OboutRadioButton ID="rbExportacion" runat="server" GroupName="tipo" Text="Exportaci&oacute;n" /></p>
                <p>Calendar2 (008): <asp:TextBox ID="txtFecha" runat="server" Width="90" />
                    <cal:Calendar ID="calFecha" runat="server" DatePickerMode="true" TextBoxId="txtFecha" CultureName="es-MX" DateFormat="dd/MM/yyyy" /></p>
                <p><obout:OboutButton ID="btnEnviar" runat="server" Text="Enviar" OnClick="btnEnviar_Click" /></p>
                <p><asp:Label ID="lblPosted" runat="server" CssClass="posted" /></p>
            </Content>
        </LeftPanel>
        <RightPanel>
            <Content>
                <h3>Agenda (Scheduler, MariaDB)</h3>
                <sch:Scheduler ID="sch" runat="server" ProviderName="MySqlConnector" EventsTableName="ctl_sch_events"
                    CategoriesTableName="ctl_sch_categories" UserSettingsTableName="ctl_sch_settings" Width="520" Height="260" />
                <p>Asunto: <asp:TextBox ID="txtAsunto" runat="server" Text="Cruce Nogales" />
                   Inicio: <asp:TextBox ID="txtInicio" runat="server" Width="130" />
                   <obout:OboutButton ID="btnEvento" runat="server" Text="Agregar evento" OnClick="btnEvento_Click" /></p>
                <ul id="eventos">
                <asp:Repeater ID="rptEventos" runat="server"><ItemTemplate>
                    <li><%# Eval("StartTime", "{0:yyyy-MM-dd HH:mm}") %> <%# Server.HtmlEncode((string)Eval("Subject")) %> (<%# Eval("Place") %>)</li>
                </ItemTemplate></asp:Repeater>
                </ul>
            </Content>
        </RightPanel>
    </spl:Splitter>
</form>
</body>
</html>
