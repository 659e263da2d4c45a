/*
 * Lets a user look up parts by tariff fraction and export country, then shows the matches in a
 * paged, sortable DataGrid whose rows can expand to show treaty and sector rate tables. Page_Load
 * checks the role, localizes texts, fills the country lists and can start a search at once from
 * the query string. Aceptar runs the query and saves the part-number filter in ViewState, where
 * paging and sorting read it back through getPartesFraccion. Grid columns are used by position
 * throughout: 11 and 12 hold the expandable detail HTML, 13 the toggle link, 14 restrictions and
 * 15 the row id passed to the detail queries.
 */
#region
using System;
using System.Configuration;
using System.Data;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.Tools;
using System.Text;
using SupplyTrack.Objects;
using SupplyTrack.Reporting;
using System.Web;
using SupplyTrack.Exceptions;
using System.Threading;
using System.Globalization;
using System.Resources;
#endregion

namespace SupplyTrack.Forms
{
    public class PartesFraccion : SupplyTrackPage
    {
        #region
        protected HtmlForm Form1;
        protected SupplyTrack.WEB.Sections.PageLayout pageContent;
        protected HtmlTableCell tdCeldaIzq;
        protected HtmlGenericControl Principal;
        protected DropDownList cmbPaisImpo;
        protected DropDownList cmbPaisExpo;
        protected DropDownList cmbPaisOrigen;
        protected CheckBox chkTodasPartes;
        protected RadioButtonList rbPartes;
        protected TextBox txtNumParte;
        protected HtmlInputButton btnPartes;
        protected TextBox txtFraccion;
        protected DropDownList cmbVer;
        protected Button btnAceptar;
        protected CustomValidator custError;
        protected ValidationSummary ValError;
        protected HtmlGenericControl Consulta;
        protected Label lblMensajes;
        protected HtmlGenericControl EncabezadoGrid;
        protected DataGrid grdPartesFracciones;
        protected Button btnNuevo;
        protected HtmlTableCell tdCeldaDer;
        protected ResourceManager LocRM;
        #endregion

        #region
        /// <summary>
        /// Runs on every request; only the first load localizes, binds the lists and may search,
        /// while postbacks rely on ViewState to keep control texts and selections.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Reads Session["culture"] with no null check, so an expired session throws here;
            // CreateSpecificCulture turns a neutral name such as "es" into a specific one for
            // number and date formatting, which float.Parse and ToString("F") below depend on.
            System.Threading.Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(Session["culture"].ToString());
            System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo(Session["culture"].ToString());

            // The resource manager is rebuilt on each request because the field is not persisted;
            // its base name comes from the "AppStrings" app setting.
            LocRM = new System.Resources.ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());

            if (!IsPostBack)
            {
                // Runs before anything else on first load, so a user without the role is
                // redirected before any data is bound.
                Restricciones();
                this.EncabezadoGrid.Visible = false;
                this.Consulta.Visible = false;

                // Assumes cmbVer declares at least three items in markup, whose values "1", "2"
                // and "3" are the cases Aceptar switches on.
                cmbVer.Items[0].Text = LocRM.GetString("Impuestos");
                cmbVer.Items[1].Text = LocRM.GetString("Restricciones");
                cmbVer.Items[2].Text = LocRM.GetString("Ambos");

                rbPartes.Items[0].Text = LocRM.GetString("OptDelProv");
                rbPartes.Items[1].Text = LocRM.GetString("OptDelPlanta");

                chkTodasPartes.Text = LocRM.GetString("TodosPartes");
                btnAceptar.Text = LocRM.GetString("GenerarReporte");
                btnNuevo.Text = LocRM.GetString("Nuevo");


                // Columns 11, 13 and 15 get no header text here; 11 and 12 are the expandable
                // detail columns and 13 holds the toggle link.
                grdPartesFracciones.Columns[0].HeaderText = LocRM.GetString("Imagen");
                grdPartesFracciones.Columns[1].HeaderText = LocRM.GetString("Anexo");
                grdPartesFracciones.Columns[2].HeaderText = LocRM.GetString("NumParte");
                grdPartesFracciones.Columns[3].HeaderText = LocRM.GetString("DescParte");
                grdPartesFracciones.Columns[4].HeaderText = LocRM.GetString("TipoO");
                grdPartesFracciones.Columns[5].HeaderText = LocRM.GetString("UMP");
                grdPartesFracciones.Columns[6].HeaderText = LocRM.GetString("Fraccion");
                grdPartesFracciones.Columns[7].HeaderText = LocRM.GetString("DescripcionFraccion");
                grdPartesFracciones.Columns[8].HeaderText = LocRM.GetString("UMT");
                grdPartesFracciones.Columns[9].HeaderText = LocRM.GetString("DefaultDuty");
                grdPartesFracciones.Columns[10].HeaderText = LocRM.GetString("CCode");
                grdPartesFracciones.Columns[12].HeaderText = LocRM.GetString("Tratados");
                grdPartesFracciones.Columns[14].HeaderText = LocRM.GetString("Restricciones");

                // The same country table feeds all three lists; each gets a trailing "(------)"
                // item with value "-1", which LimpiarControles later selects again.
                DataTable tblCatalogo = clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, int.MinValue, (int)MELTEMEX.SupplyTrack.Tools.EGenerales.Pais, true, Session["culture"].ToString()).Tables[0];

                LlenarCombo(cmbPaisImpo, tblCatalogo, "Nombre", "IdCatalogo", true);
                LlenarCombo(cmbPaisExpo, tblCatalogo, "Nombre", "IdCatalogo", true);
                LlenarCombo(cmbPaisOrigen, tblCatalogo, "Nombre", "IdCatalogo", true);

                // OcultarMenu=Si puts the layout in popup mode; Aceptar forwards the same flag as
                // ConsultaPrepedimento=Si when it redirects.
                if (Request.QueryString["OcultarMenu"] != null)
                    if (Request.QueryString["OcultarMenu"].ToString() == "Si")
                        pageContent.PopupMode = true;

                // Either parameter starts a search right away; Tipo=RNA selects option "2", so
                // Aceptar redirects to Restricciones.aspx, with IdPaisExpo still "-1" because no
                // country has been chosen yet.
                if (Request.QueryString["Tipo"] != null || Request.QueryString["Fraccion"] != null)
                {
                    if (Request.QueryString["Fraccion"] != null)
                        txtFraccion.Text = Request.QueryString["Fraccion"].ToString().Trim();

                    if (Request.QueryString["Tipo"] != null && Request.QueryString["Tipo"].ToString().Trim() == "RNA")
                        cmbVer.SelectedValue = "2";

                    Aceptar();
                }
            }
        }

        /// <summary>
        /// Handlers are attached before base.OnInit so they exist before postback events are
        /// raised.
        /// </summary>
        override protected void OnInit(System.EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {
            this.grdPartesFracciones.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.grdPartesFracciones_PageIndexChanged);
            this.grdPartesFracciones.SortCommand += new System.Web.UI.WebControls.DataGridSortCommandEventHandler(this.grdPartesFracciones_SortCommand);
            this.grdPartesFracciones.ItemDataBound += new DataGridItemEventHandler(grdPartesFracciones_ItemDataBound);
        }
        #endregion

        protected void btnPartes_ServerClick(object sender, System.EventArgs e)
        {
            LlamaDatosPorParte();
        }

        /// <summary>
        /// Builds the popup query string, e.g. part "AB-12" with option "Pr" gives
        /// "Ctl=txtNumParte&amp;NumParte=AB-12&amp;TipoParte=Pr", and with no option selected no
        /// TipoParte is added.
        /// </summary>
        private void LlamaDatosPorParte()
        {
            StringBuilder queryString = new StringBuilder();

            queryString.Append("Ctl=txtNumParte");

            if (!txtNumParte.Text.Equals(string.Empty))
            {
                queryString.Append("&NumParte=var1");
                queryString.Replace("var1", txtNumParte.Text);
            }

            if (rbPartes.SelectedValue.Equals("Pr"))
            {
                queryString.Append("&TipoParte=var1");
                queryString.Replace("var1", "Pr");
            }

            if (rbPartes.SelectedValue.Equals("Pl"))
            {
                queryString.Append("&TipoParte=var1");
                queryString.Replace("var1", "Pl");
            }

            // JavaScriptStringEncode escapes quotes so the string fits inside the single-quoted
            // script literal; the "me" key registers the script once per response.
            ClientScript.RegisterStartupScript(this.GetType(), "me", "<script>javascript:PopwinPartes(\'" + HttpUtility.JavaScriptStringEncode(queryString.ToString()) + "\',550,200);</script>");
        }

        protected void btnAceptar_Click(object sender, System.EventArgs e)
        {
            Aceptar();
        }

        /// <summary>
        /// Shows the results panel, applies the view option, queries, localizes the Tipo column and
        /// binds; only SupplyTrackValidationException is caught.
        /// </summary>
        private void Aceptar()
        {
            try
            {
                this.Principal.Visible = false;
                this.Consulta.Visible = true;

                // "1" hides the restrictions column, "3" shows it, "2" leaves the page; any other
                // value leaves column 14 as it was.
                switch (cmbVer.SelectedValue)
                {
                    case "1":
                        grdPartesFracciones.Columns[14].Visible = false;
                        break;
                    case "2":
                        {
                            string strOcultaMenu = "";

                            if (Request.QueryString["OcultarMenu"] != null && Request.QueryString["OcultarMenu"].ToString() == "Si")
                                strOcultaMenu = "&ConsultaPrepedimento=Si";

                            // Response.Redirect ends the response here, so none of the query code
                            // below runs for option "2".
                            Response.Redirect("Restricciones.aspx?IdPaisExpo=" + cmbPaisExpo.SelectedValue + "&NumeroParte=" + txtNumParte.Text.Trim() + "&Fraccion=" + txtFraccion.Text.Trim() + strOcultaMenu);
                        }
                        break;
                    case "3":
                        grdPartesFracciones.Columns[14].Visible = true;
                        break;
                }

                string connStr = ApplicationSettings.ConnectionString;
                string sector = System.Configuration.ConfigurationSettings.AppSettings["Sector"];
                string strNumCompania = "";
                string strNumProveedor = "";


                // Index 0 searches by provider number and index 1 by company number; with nothing
                // selected (index -1) both stay empty, e.g. text " X1 " with index 1 sends "X1" as
                // the company number.
                if (rbPartes.SelectedIndex == 0)
                {
                    strNumProveedor = txtNumParte.Text.Trim();
                }
                else if (rbPartes.SelectedIndex == 1)
                {
                    strNumCompania = txtNumParte.Text.Trim();
                }

                // The placeholder country converts to -1; Convert.ToInt32 on a missing IdCompania
                // session value gives 0 rather than throwing.
                DataTable dtbRestricciones = clsPartes.ConsultarPartesFraccion(connStr, Convert.ToInt32(cmbPaisExpo.SelectedValue), strNumCompania, strNumProveedor, txtFraccion.Text.Trim(), sector, Convert.ToInt32(Session["IdCompania"])).Tables[0];

                if (dtbRestricciones.Rows.Count > 0)
                {
                    // Replaces the stored code with localized text, "P" becoming Part and every
                    // other value Modelo; getPartesFraccion repeats this so sorted and paged data
                    // show the same text.
                    for (int i = 0; i < dtbRestricciones.Rows.Count; i++)
                    {
                        if (dtbRestricciones.Rows[i]["Tipo"].ToString() == "P")
                            dtbRestricciones.Rows[i]["Tipo"] = LocRM.GetString("Part");
                        else
                            dtbRestricciones.Rows[i]["Tipo"] = LocRM.GetString("Modelo");
                    }

                    grdPartesFracciones.DataSource = dtbRestricciones;
                    grdPartesFracciones.DataBind();
                    grdPartesFracciones.Visible = true;
                    this.EncabezadoGrid.Visible = true;
                    lblMensajes.Text = LocRM.GetString("RegistrosEncontrados") + ": " + dtbRestricciones.Rows.Count.ToString();
                }
                else
                {
                    grdPartesFracciones.Visible = false;
                    this.EncabezadoGrid.Visible = false;
                    lblMensajes.Text = LocRM.GetString("BusquedaNula");
                    // Returning here skips the ViewState writes below, leaving any filters from an
                    // earlier search in place.
                    return;
                }

                // An empty sort key lets the next sort on any column proceed and makes paging
                // apply no ordering.
                this.ViewState.Remove("Orden");
                this.ViewState.Add("Orden", "");
                
                //**Obtengo el filtro para paginar
                this.ViewState.Remove("numeroProveedor");
                // Saved because getPartesFraccion rebuilds the query from these values, while
                // country and fraction are read again from the posted controls.
                this.ViewState.Add("numeroProveedor", strNumProveedor);

                this.ViewState.Remove("numeroCompania");
                this.ViewState.Add("numeroCompania", strNumCompania);

            }
            catch (SupplyTrackValidationException exc)
            {
                #region
                // The message is translated through the base page and shown via the validation
                // summary; VerificarSesion then sends the user to login if the company id is gone
                // from the session.
                custError.ErrorMessage = getSupplyTrackErrorMessage(exc.Message);
                custError.IsValid = false;

                VerificarSesion();
                #endregion
            }
        }

        /// <summary>
        /// DataBind replaces existing items, so each call ends with exactly one placeholder,
        /// appended last with value "-1" and selected.
        /// </summary>
        private void LlenarCombo(DropDownList Combo, DataTable tblTabla, string strTexto, string strValor, bool AgregarItem)
        {
            #region
            Combo.DataTextField = strTexto;
            Combo.DataValueField = strValor;
            Combo.DataSource = tblTabla;
            Combo.DataBind();

            if (AgregarItem)
            {
                Combo.Items.Add("(------)");
                Combo.Items[Combo.Items.Count - 1].Value = "-1";
                Combo.SelectedValue = "-1";
            }
            #endregion
        }

        /// <summary>
        /// Checked means search all parts: the number is cleared and both the box and the lookup
        /// button are disabled; unchecking re-enables them without restoring the old text.
        /// </summary>
        protected void chkTodasPartes_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chkTodasPartes.Checked)
            {
                txtNumParte.Text = string.Empty;
                txtNumParte.Enabled = false;
                btnPartes.Disabled = true;
            }
            else
            {
                txtNumParte.Enabled = true;
                btnPartes.Disabled = false;
            }
        }

        /// <summary>
        /// Resetting the page index makes the next search start on the first page.
        /// </summary>
        protected void btnNuevo_Click(object sender, System.EventArgs e)
        {
            Principal.Visible = true;
            Consulta.Visible = false;
            grdPartesFracciones.CurrentPageIndex = 0;
            LimpiarControles();
        }

        /// <summary>
        /// Setting "-1" relies on the placeholder added by LlenarCombo; cmbVer, rbPartes and the
        /// check box keep their values.
        /// </summary>
        private void LimpiarControles()
        {
            #region
            txtFraccion.Text = string.Empty;
            txtNumParte.Text = string.Empty;
            cmbPaisExpo.SelectedValue = "-1";
            cmbPaisImpo.SelectedValue = "-1";
            cmbPaisOrigen.SelectedValue = "-1";
            #endregion
        }

        private void grdPartesFracciones_SortCommand(object source,
            System.Web.UI.WebControls.DataGridSortCommandEventArgs e)
        {
            #region
            //Si se intenta ordenar por la misma columna es que se presiono para colapsar la org. 
            if (this.ViewState["Orden"].ToString() == e.SortExpression)
                return;

            // Sorting queries the database again instead of caching; Orden exists only after
            // Aceptar has bound results, which is the only way the grid becomes visible.
            DataTable ds_pasar_datagrid = getPartesFraccion();
            DataView DV_Source = new DataView(ds_pasar_datagrid);

            // Stored in ViewState so later page changes keep the same ordering.
            DV_Source.Sort = e.SortExpression;
            this.ViewState["Orden"] = e.SortExpression;

            grdPartesFracciones.DataSource = DV_Source;

            grdPartesFracciones.DataBind();
            // A rebind drops any expanded detail HTML, so the detail columns are hidden again.
            OcultarColumnas();
            #endregion
        }

        private void grdPartesFracciones_PageIndexChanged(object source,
            System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
        {
            #region
            // The new page index must be set before DataBind for the grid to render that page.
            grdPartesFracciones.CurrentPageIndex = e.NewPageIndex;

            DataTable ds_pasar_datagrid = getPartesFraccion();
            DataView DV_Source = new DataView(ds_pasar_datagrid);

            // An empty string, as set by Aceptar, means the view keeps the query's order.
            DV_Source.Sort = this.ViewState["Orden"].ToString();

            grdPartesFracciones.DataSource = DV_Source;

            grdPartesFracciones.DataBind();
            OcultarColumnas();
            #endregion
        }

        /// <summary>
        /// Hides the sector rate (11) and treaty (12) columns for the whole grid.
        /// </summary>
        private void OcultarColumnas()
        {
            #region
            grdPartesFracciones.Columns[11].Visible = false;
            grdPartesFracciones.Columns[12].Visible = false;
            #endregion
        }

        /// <summary>
        /// The toggle state is read from the image HTML in cell 13: a scrolldown image means
        /// expand, anything else means collapse.
        /// </summary>
        protected void grdPartesFracciones_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            #region
            // Assumes the first control of cell 13 is a LinkButton; another control type makes the
            // cast throw.
            LinkButton lnkbtn = (LinkButton)grdPartesFracciones.SelectedItem.Cells[13].Controls[0];

            if (lnkbtn.Text.Trim().EndsWith("scrolldown_active.gif'>"))
            {
                // Expanding shows both detail columns for every row, but only the selected row
                // gets its tables filled.
                grdPartesFracciones.Columns[11].Visible = true;
                grdPartesFracciones.Columns[12].Visible = true;
                DesplegarTratados();
                DesplegarProsec();

                lnkbtn.Text = "<img border=0 src='../Recursos/Imagenes/scrollup_active.gif'>";
            }
            else
            {
                lnkbtn.Text = "<img border=0 src='../Recursos/Imagenes/scrolldown_active.gif'>";
                // Collapsing blanks this row; the columns stay visible while any other row still
                // shows the scrollup image.
                grdPartesFracciones.SelectedItem.Cells[11].Text = "&nbsp;";
                grdPartesFracciones.SelectedItem.Cells[12].Text = "&nbsp;";

                //Si toda la columna estaba oculta no se debe mostrar los controles de tratados y prosec.
                bool mostrarColumnas = false;
                for (int i = 0; i < grdPartesFracciones.Items.Count; i++)
                {
                    lnkbtn = (LinkButton)grdPartesFracciones.Items[i].Cells[13].Controls[0];
                    if (lnkbtn.Text.Trim().EndsWith("scrollup_active.gif'>"))
                    {
                        mostrarColumnas = true;
                        break;
                    }
                }

                if (!mostrarColumnas)
                    OcultarColumnas();
            }

            // Clearing the selection lets the same row be clicked again, since
            // SelectedIndexChanged fires only when the index changes.
            grdPartesFracciones.SelectedIndex = -1;
            #endregion
        }

        /// <summary>
        /// Cell 15 must hold an integer id or int.Parse throws; the treaty table goes into cell 12,
        /// or a no-records message when the query returns no rows.
        /// </summary>
        private void DesplegarTratados()
        {
            #region
            string connStr = ApplicationSettings.ConnectionString;

            DataTable dtbTratados = clsPartes.ConsultarTratadosXParte(connStr,
                int.Parse(grdPartesFracciones.SelectedItem.Cells[15].Text.Trim())).Tables[0];

            if (dtbTratados.Rows.Count > 0)
            {
                string strTabla, strTablaFin, strFilas;
                float flTasa;

                strTabla = "<div Id='divTratados'><table border='1' width='100%' cellspacing=0 bordercolor='#7a96ab'><tr style='color:#FFFFFF;background-color:#7a96ab;font-size:7pt;font-weight:bold;'><td>" + LocRM.GetString("Tratado") + "</td><td>" + LocRM.GetString("Pais") + "</td><td>" + LocRM.GetString("TasaOImpuestos") + "</td></tr>";
                strTablaFin = "</table></div>";
                strFilas = string.Empty;

                for (int i = 0; i < dtbTratados.Rows.Count; i++)
                {
                    // Parsed with the current culture and formatted "F", so a rate of 5 shows as
                    // "5.00" or "5,00" depending on Session["culture"].
                    flTasa = float.Parse(dtbTratados.Rows[i]["Tasa"].ToString());
                    strFilas = strFilas + "<tr ><td>" + dtbTratados.Rows[i]["Tratado"].ToString() + "</td><td>" + dtbTratados.Rows[i]["Pais"].ToString() + "</td><td>" + flTasa.ToString("F") + "</td></tr>";
                }

                grdPartesFracciones.SelectedItem.Cells[12].Text = strTabla + strFilas + strTablaFin;
            }
            else
                grdPartesFracciones.SelectedItem.Cells[12].Text = "<div Id='divTratados'>" + LocRM.GetString("NoRegistrosTarifa") +"</div>";
            #endregion
        }

        /// <summary>
        /// Same id from cell 15; writes a sector and rate table into cell 11, or a message when
        /// nothing is returned.
        /// </summary>
        private void DesplegarProsec()
        {
            #region
            string connStr = ApplicationSettings.ConnectionString;

            DataTable dtbProsec = clsPartes.ConsultarProsecXParte(connStr,
                int.Parse(grdPartesFracciones.SelectedItem.Cells[15].Text.Trim())).Tables[0];

            if (dtbProsec.Rows.Count > 0)
            {
                string strTabla, strTablaFin, strFilas;
                float flTasa;

                strTabla = "<div Id='divProsec'><table border='1' width='100%' cellspacing=0 bordercolor='#7a96ab'><tr style='color:#FFFFFF;background-color:#7a96ab;font-size:7pt;font-weight:bold;'><td>" + LocRM.GetString("Sector") + "</td><td>" + LocRM.GetString("Tasa2") + "</td></tr>";
                strTablaFin = "</table></div>";
                strFilas = string.Empty;

                for (int i = 0; i < dtbProsec.Rows.Count; i++)
                {
                    flTasa = float.Parse(dtbProsec.Rows[i]["Tasa"].ToString());
                    // Each row shows the rate with the Vigente value in parentheses, e.g. 3.5
                    // becomes "3.50 (" plus that value plus ")".
                    strFilas = strFilas + "<tr><td>" + dtbProsec.Rows[i]["Sector"].ToString() + "</td><td>" + flTasa.ToString("F") + " (" + dtbProsec.Rows[i]["Vigente"].ToString() + ")</td></tr>";
                }

                grdPartesFracciones.SelectedItem.Cells[11].Text = strTabla + strFilas + strTablaFin;
            }
            else
                grdPartesFracciones.SelectedItem.Cells[11].Text = "<div Id='divProsec'>" + LocRM.GetString("NoExisteProsec") + "</div>";
            #endregion
        }

        /// <summary>
        /// Only used from Aceptar's catch, to tell an expired session from a real validation error.
        /// </summary>
        private void VerificarSesion()
        {
            #region
            if (Session["IdCompania"] == null)
                Response.Redirect("../Login.aspx?Evento=SesionExpirada");
            #endregion
        }

        /// <summary>
        /// Runs on every DataBind, including sort and page; header, footer and pager rows are
        /// skipped since only data rows hold the link in cell 0.
        /// </summary>
        private void grdPartesFracciones_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            switch (e.Item.ItemType)
            {
                case ListItemType.Item:
                case ListItemType.AlternatingItem:
                case ListItemType.SelectedItem:
                    ((HyperLink)e.Item.Cells[0].Controls[0]).Text = LocRM.GetString("Ver");
                    break;
            }
        }

        /// <summary>
        /// Builds the security check from the session login object; users without role "836" are
        /// sent to noacceso.aspx.
        /// </summary>
        private void Restricciones()
        {
            SecurityBLL securityBLL = new SecurityBLL(((LoginInfo)Session["objLoginInfo"]));
            if (!securityBLL.IsInRole("836"))
                Response.Redirect("noacceso.aspx");
        }

        /// <summary>
        /// Repeats Aceptar's query for sorting and paging; the ViewState filters must already
        /// exist, or ToString on a null entry throws.
        /// </summary>
        private DataTable getPartesFraccion()
        {
            string connStr = ApplicationSettings.ConnectionString;
            string sector = System.Configuration.ConfigurationSettings.AppSettings["Sector"];
            string strNumCompania = "";
            string strNumProveedor = "";

            strNumCompania = this.ViewState["numeroCompania"].ToString();
            strNumProveedor = this.ViewState["numeroProveedor"].ToString();

            DataTable dtbRestricciones = clsPartes.ConsultarPartesFraccion(connStr, Convert.ToInt32(cmbPaisExpo.SelectedValue), strNumCompania, strNumProveedor, txtFraccion.Text.Trim(), sector, Convert.ToInt32(Session["IdCompania"])).Tables[0];

            for (int i = 0; i < dtbRestricciones.Rows.Count; i++)
            {
                // Same Tipo translation as in Aceptar, so a DataView sorted on Tipo orders the
                // localized text.
                if (dtbRestricciones.Rows[i]["Tipo"].ToString() == "P")
                    dtbRestricciones.Rows[i]["Tipo"] = LocRM.GetString("Part");
                else
                    dtbRestricciones.Rows[i]["Tipo"] = LocRM.GetString("Modelo");
            }

            return dtbRestricciones;
        }
    }
}
