/*
 * Records a transfer between two bank accounts chosen on one page: the Cliente side (grdClientes
 * and the ...Cliente boxes), whose balance must cover the amount, and the Proveedor side
 * (grdProveedores and the ...Proveedor boxes). Page_Load sets culture and resources, and on the
 * first request localizes the page, fills the combos and uses the query string keys IdProveedor,
 * Moneda, CuentaProveedor and Saldo to pick which BuscarCuentas overload loads the grids.
 * Row-selection handlers and BuscarCuentas copy grid cells into the boxes and hidden id fields by
 * position: 0 id, 1 account, 3 branch, 4 holder, 5 balance, 6 currency text, 7 bank value, 8
 * select link. Binding code and every reader depend on that column layout. btnAplicar_Click checks
 * the Cliente balance, calls clsTransferencias.Aplicar with the hidden account ids and keeps the
 * returned id in IdTransferencia.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using SupplyTrack.Clases;
using System.Resources;
using System.Threading;
using System.Globalization;
using System.Reflection;
using SupplyTrack.Tools;
using System.Data;
using MELTEMEX.SupplyTrack.Clases;
using System.Data.SqlClient;
using SupplyTrack.Exceptions;
using Brimelor.Shared;

namespace SupplyTrack.Formas
{
    /// <summary>
    /// Derives from the application's base page, which supplies the error-message lookup used in
    /// every catch block. All state that must survive a postback lives in control values and view
    /// state, not in fields.
    /// </summary>
    public class Transferencias : SupplyTrackPage
    {
        protected ValidationSummary valError;
        protected Button btnCancelar;
        protected Label Label7;
        protected Label Label8;
        protected RadioButtonList Radiobuttonlist1;
        /// <summary>
        /// Rebuilt at the start of every Page_Load, before any grid binds. The ItemDataBound
        /// handlers and all label text read from it.
        /// </summary>
        protected ResourceManager LocRM;
        protected SupplyTrack.WEB.Sections.PageLayout pageContent;
        protected ValidationSummary custErrorSumary;
        protected Label lblTipoDeposito;
        protected DropDownList cmbTipoDeposito;
        protected RangeValidator RangeValidator3;
        /// <summary>
        /// Takes the emitter entity id when a row is chosen in cmbEmbarcadores
        /// (SeleccionarEmbarcador).
        /// </summary>
        protected HtmlInputHidden txtIdEmbarcador;
        /// <summary>
        /// Set from the session company id on each request. On the first request without
        /// CuentaProveedor it is then overwritten with the IdProveedor query value, or "-1" if that
        /// key is absent.
        /// </summary>
        protected HtmlInputHidden IdCliente;
        protected HtmlInputHidden TipoDesplegarEntidadE;
        protected HtmlInputHidden TipoDesplegarEntidadR;
        protected HtmlInputHidden txtIdCliente;
        protected HtmlInputHidden txtIdProveedor;
        /// <summary>
        /// When the browser posts a non-empty account number here, Page_Load re-queries that
        /// account for the Cliente grid on that request. CuentaProveedorCreada below does the same
        /// for the Proveedor grid.
        /// </summary>
        protected HtmlInputHidden CuentaClienteCreada;
        protected HtmlInputHidden CuentaProveedorCreada;
        protected Label Label3;
        protected Label Label4;
        protected HtmlTableRow trTiposEntidades;
        protected HtmlTable tblTiposEntidadesE;
        protected HtmlGenericControl lblTipoEntidadR;
        protected RadioButtonList radlTiposEntidadesR;
        protected HtmlTable tblTiposEntidadesR;
        protected HtmlGenericControl lblTipoEntidadE;
        protected RadioButtonList radlTiposEntidadesE;
        protected HtmlTableRow CombosSeleccion;
        protected DropDownList cmbReceptores;
        protected DropDownList cmbEmbarcadores;
        protected HtmlGenericControl lblDatosReceptor;
        protected HtmlGenericControl lblDatosEmisor;
        protected Label lblCuentaCompania;
        protected TextBox txtCuentaCliente;
        protected HtmlInputButton btnAbrirCuentaCliente;
        protected Label lblCuentaProveedor;
        protected TextBox txtCuentaProveedor;
        protected HtmlInputButton btnAbrirCuentaProveedor;
        protected RequiredFieldValidator RequiredFieldValidator3;
        protected Label lblBancoCompania;
        protected DropDownList cmbBancoCompania;
        protected Label lblBancoProveedor;
        protected DropDownList cmbBancoProveedor;
        protected Label lblSucursalCompania;
        protected TextBox txtSucursalCliente;
        protected Label lblSucursalProveedor;
        protected TextBox txtSucursalProveedor;
        protected Label lblTitularCuentaCompania;
        protected TextBox txtTitularCliente;
        protected Label lblTitularCuentaProveedor;
        protected TextBox txtTitularProveedor;
        protected Label Label5;
        protected TextBox txtSaldoCliente;
        protected Label Label6;
        protected TextBox txtSaldoProveedor;
        protected HtmlInputHidden txtDesplegarCC;
        /// <summary>
        /// Holds the Cliente account id from grid cell 0. btnAplicar_Click parses it with
        /// int.Parse, so it must hold a whole number when the transfer is applied.
        /// </summary>
        protected HtmlInputHidden IdCuentaCliente;
        /// <summary>
        /// Starts as the text of int.MinValue. After a successful Aplicar it holds the id that
        /// Aplicar returned, which later clicks pass back in.
        /// </summary>
        protected HtmlInputHidden IdTransferencia;
        protected HtmlInputHidden txtDesplegarCP;
        /// <summary>
        /// Holds the Proveedor account id from grid cell 0. cmbEmbarcadores_SelectedIndexChanged
        /// temporarily places an entity id here until a Proveedor row is chosen.
        /// </summary>
        protected HtmlInputHidden IdCuentaProveedor;
        protected HtmlImage btnCuentaCliente;
        protected Label lblMensajeCliente;
        protected HtmlImage btnCuentaProveedor;
        protected Label lblMensajeProveedor;
        protected DataGrid grdClientes;
        protected DataGrid grdProveedores;
        protected Label lblImporteDeclarado;
        protected TextBox txtImporteDeclarado;
        protected CompareValidator validaimporte;
        protected RequiredFieldValidator RequiredFieldValidator4;
        protected Label lblMoneda;
        protected DropDownList cmbMoneda;
        protected Label lblFolioOperacion;
        protected TextBox txtFolioOperacion;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected Label lblFecha;
        protected HtmlInputText txtFecha;
        protected HtmlInputButton btnbtnFechaFechaCPTE;
        protected RequiredFieldValidator RequiredFieldValidator2;
        protected CompareValidator compFecha;
        protected Label lblHoras;
        protected TextBox txtHoras;
        protected TextBox txtMinutos;
        protected RangeValidator RangeValidator1;
        protected RangeValidator RangeValidator2;
        protected Button btnAplicar;
        protected Label lblComentarios;
        protected TextBox txtComentarios;
        /// <summary>
        /// Not used as a field check: the catch blocks set its message and mark it invalid so the
        /// error appears in the validation summary.
        /// </summary>
        protected RequiredFieldValidator custError;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Stays -1 when the query has no IdProveedor. The first-load branch then passes -1 as
            // the Proveedor entity and stores it in IdCliente.
            int Id=-1;
            try
            {
                // The specific culture drives date and number formatting here and the later
                // Convert.ToDateTime and double.Parse calls. The UI culture selects the resource
                // strings.
                System.Threading.Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((string)Session["culture"]);
                System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo((string)Session["culture"]);
                
                // The base name of the resources comes from the AppStrings app setting and is
                // resolved in this assembly. It is created before any step below that reads LocRM.
                LocRM = new ResourceManager(System.Configuration.ConfigurationManager.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());

                // Runs on postbacks too. Because Page_Load runs after posted values are loaded, it
                // replaces whatever the browser sent in these two hidden fields.
                IdCliente.Value = Session["IdCompania"].ToString();
                txtIdCliente.Value = Session["IdCompania"].ToString();

                // Shows the emitter's details at once. DesplegarCatalogos later skips loading the
                // emitter combo for this case, which would otherwise clear lblDatosEmisor.
                if (Request.QueryString["IdProveedor"] != null)                
                {
                    txtIdProveedor.Value = Request.QueryString["IdProveedor"].ToString();
                    Id = int.Parse(Request.QueryString["IdProveedor"].ToString());
                    DesplegarDatosEntidad(lblDatosEmisor, Id, false);
                }

                // Runs before the IsPostBack split, so a posted account number refreshes its grid
                // on first loads and postbacks alike.
                if (CuentaClienteCreada.Value != string.Empty || CuentaProveedorCreada.Value != string.Empty)
                {
                    if (CuentaClienteCreada.Value != string.Empty)
                    {
                        BuscarCuentas(CuentaClienteCreada.Value, true);                        
                    }
                    if (CuentaProveedorCreada.Value != string.Empty)
                    {
                        lblMensajeProveedor.Text = "";
                        lblMensajeProveedor.Visible = false;
                        BuscarCuentas(CuentaProveedorCreada.Value, false);
                        // Column 8 is the select link. Hiding it fixes the Proveedor account that
                        // was just found so no other row can be chosen.
                        grdProveedores.Columns[8].Visible = false;
                        btnAplicar.Enabled = true;
                        btnAplicar.Visible = true;
                    }
                }

                
               
                // Label text, validator messages and grid headers are set only here. On postbacks
                // they come back from view state.
                if (!IsPostBack)
                {
                      
                    lblTipoDeposito.Text = LocRM.GetString("TipoDeposito") + ":";
                    RangeValidator3.ErrorMessage = LocRM.GetString("reqRequerido");

                    Label3.Text = LocRM.GetString("CuentaCargo");
                    Label4.Text = LocRM.GetString("CuentaAbono");
                            
                    lblCuentaCompania.Text = LocRM.GetString("CuentaCargo") + ":";
                    lblCuentaProveedor.Text = LocRM.GetString("CuentaAbono") + ":";
                    RequiredFieldValidator3.ErrorMessage = LocRM.GetString("reqRequerido");

                    lblBancoCompania.Text = LocRM.GetString("Banco") + ":";
                    lblBancoProveedor.Text = LocRM.GetString("Banco") + ":";

                    lblSucursalCompania.Text = LocRM.GetString("Sucursal") + ":";
                    lblSucursalProveedor.Text = LocRM.GetString("Sucursal") + ":";

                    lblTitularCuentaCompania.Text = LocRM.GetString("TitularCuenta") + ":";
                    lblTitularCuentaProveedor.Text = LocRM.GetString("TitularCuenta") + ":";

                    Label5.Text = LocRM.GetString("SaldoCuenta") + ":";
                    Label6.Text = LocRM.GetString("SaldoCuenta") + ":";

                    lblImporteDeclarado.Text = LocRM.GetString("ImporteDeclarado") + ":";
                    validaimporte.ErrorMessage = LocRM.GetString("regIncorrecto"); 
                    RequiredFieldValidator4.ErrorMessage = LocRM.GetString("reqRequerido");

                    lblMoneda.Text = LocRM.GetString("Moneda") + ":";

                    lblFolioOperacion.Text = LocRM.GetString("FolioOperacion") + ":";
                    RequiredFieldValidator1.ErrorMessage = LocRM.GetString("reqRequerido");

                    lblFecha.Text = LocRM.GetString("Fecha") + ":";
                    RequiredFieldValidator2.ErrorMessage = LocRM.GetString("reqRequerido");
                    compFecha.ErrorMessage = LocRM.GetString("regIncorrecto");

                    lblHoras.Text = LocRM.GetString("Hora") + ":";
                    RangeValidator1.ErrorMessage = LocRM.GetString("regIncorrecto");
                    RangeValidator2.ErrorMessage = LocRM.GetString("regIncorrecto");

                    btnAplicar.Text = LocRM.GetString("Transferir");

                    lblComentarios.Text = LocRM.GetString("Comentarios") + ":";

                    // Header indexes follow the cell layout read elsewhere. Column 0 (id) and
                    // column 7 (bank value) get no header text.
                    grdClientes.Columns[1].HeaderText = LocRM.GetString("Cuenta");
                    grdClientes.Columns[2].HeaderText = LocRM.GetString("Banco");
                    grdClientes.Columns[3].HeaderText = LocRM.GetString("Sucursal");
                    grdClientes.Columns[4].HeaderText = LocRM.GetString("Titular");
                    grdClientes.Columns[5].HeaderText = LocRM.GetString("Saldo");
                    grdClientes.Columns[6].HeaderText = LocRM.GetString("Moneda");
                    grdClientes.Columns[8].HeaderText = LocRM.GetString("Seleccionar");

                    grdProveedores.Columns[1].HeaderText = LocRM.GetString("Cuenta");
                    grdProveedores.Columns[2].HeaderText = LocRM.GetString("Banco");
                    grdProveedores.Columns[3].HeaderText = LocRM.GetString("Sucursal");
                    grdProveedores.Columns[4].HeaderText = LocRM.GetString("Titular");
                    grdProveedores.Columns[5].HeaderText = LocRM.GetString("Saldo");
                    grdProveedores.Columns[6].HeaderText = LocRM.GetString("Moneda");
                    grdProveedores.Columns[8].HeaderText = LocRM.GetString("Seleccionar");
                

                    // Order matters: CombosSeleccion and trTiposEntidades are made visible first,
                    // then OcultarMostrarEncabezado may hide them in popup mode. Swapping these
                    // steps would undo the hiding.
                    DesplegarCatalogos();
                    CombosSeleccion.Visible = true;
                    trTiposEntidades.Visible = true;
                    OcultarMostrarEncabezado();
 
                    // Hidden by default. The BuscarCuentas(int, int) call further down runs after
                    // this and shows the button again when the Proveedor entity has no accounts.
                    btnAbrirCuentaProveedor.Visible = false;
                    btnAbrirCuentaProveedor.Disabled = false;
                    lblMensajeProveedor.Visible = false;
                    lblMensajeProveedor.Enabled = false;

                    compFecha.ErrorMessage = LocRM.GetString("regIncorrecto");

                    // The bank catalog is queried once per bank combo. Each combo ends with the
                    // "-1" placeholder selected until a grid row selects a real bank.
                    DataSet Catalogo = clsCatalogos.ConsultaCatalogo(SupplyTrack.Tools.ApplicationSettings.ConnectionString, (int)CatalNames.Tipo_de_Banco);
                    LlenarCombo(cmbBancoCompania, Catalogo.Tables[0], "Nombre", "IdCatalogo", true);
                    Catalogo = null;

                    Catalogo = clsCatalogos.ConsultaCatalogo(SupplyTrack.Tools.ApplicationSettings.ConnectionString, (int)CatalNames.Tipo_de_Banco);
                    LlenarCombo(cmbBancoProveedor, Catalogo.Tables[0], "Nombre", "IdCatalogo", true);
                    Catalogo = null;

                    Catalogo = clsCatalogos.ConsultaCatalogo(SupplyTrack.Tools.ApplicationSettings.ConnectionString, (int)CatalNames.Moneda);
                    LlenarCombo(cmbMoneda, Catalogo.Tables[0], "Nombre", "IdCatalogo", true);
                    Catalogo = null;

                    Catalogo = clsCatalogos.ConsultaCatalogo(SupplyTrack.Tools.ApplicationSettings.ConnectionString, (int)CatalNames.Tipos_de_Depositos);
                    LlenarCombo(cmbTipoDeposito, Catalogo.Tables[0], "Nombre", "IdCatalogo", true);

                    string Moneda = string.Empty;

                    // A Moneda query value selects the currency by its display text and locks the
                    // combo. It also makes the BuscarCuentas overloads filter accounts by that
                    // currency.
                    if (Request.QueryString["Moneda"] != null)
                    {
                        Moneda = Request.QueryString["Moneda"].ToString();
                        BuscarEnComboTexto(cmbMoneda, Moneda);
                        cmbMoneda.Enabled = false;
                    }                    
                    // This path reads the Moneda, IdProveedor and Saldo query values through
                    // ToString, so the page must be opened with all of them. The Proveedor grid is
                    // then filled by treating the IdProveedor query value as an account number.
                    if (Request.QueryString["CuentaProveedor"] != null)
                    {
                        BuscarCuentas(int.Parse(Session["IdCompania"].ToString()), Request.QueryString["CuentaProveedor"].ToString());
                        // Prefills the Proveedor side from the first row found. Cell 7 is trimmed
                        // because the bank combo is matched on exact value text.
                        if (grdProveedores.Items.Count > 0)
                        {
                            txtCuentaProveedor.Text = grdProveedores.Items[0].Cells[1].Text;
                            IdCuentaProveedor.Value = grdProveedores.Items[0].Cells[0].Text;
                            BuscarEnCombo(cmbBancoProveedor, grdProveedores.Items[0].Cells[7].Text.Trim());
                            txtSucursalProveedor.Text = grdProveedores.Items[0].Cells[3].Text;
                            txtTitularProveedor.Text = grdProveedores.Items[0].Cells[4].Text;
                            txtSaldoProveedor.Text = grdProveedores.Items[0].Cells[5].Text;
                            grdProveedores.Columns[8].Visible = false;
                            btnAplicar.Enabled = true;
                            btnAplicar.Visible = true;
                        }
                        else
                        {
                            // With no Proveedor account, every field validator is switched off so
                            // postbacks that create an account are not blocked. The postback
                            // branch below switches them back on once an account number is posted.
                            RangeValidator3.Enabled = false;
                            RequiredFieldValidator3.Enabled = false;
                            RequiredFieldValidator4.Enabled = false;
                            validaimporte.Enabled = false;
                            RequiredFieldValidator1.Enabled = false;
                            RequiredFieldValidator2.Enabled = false;
                            RangeValidator2.Enabled=false;
                            RangeValidator1.Enabled=false;

                            lblMensajeProveedor.Visible = true;
                            lblMensajeProveedor.Text = LocRM.GetString("NoRegistros");
                        }
                        // Copies the Saldo query value into the amount box as text; it is parsed
                        // only at click time.
                        txtImporteDeclarado.Text = Request.QueryString["Saldo"].ToString();
                    }
                    else
                    {
                        // Loads the Cliente grid for the session company and the Proveedor grid
                        // for Id. The apply button stays hidden and disabled until a Proveedor row
                        // is chosen.
                        BuscarCuentas(int.Parse(Session["IdCompania"].ToString()), Id);
                        IdCliente.Value = Id.ToString();
                        btnAplicar.Enabled = false;
                        btnAplicar.Visible = false;
                    }

                    // int.MinValue is the id the first Aplicar call receives.
                    IdTransferencia.Value = int.MinValue.ToString();
                    // Defaults come from the server clock and the thread culture. For example, at
                    // 9:05 the hour box gets "9" and the minute box gets "05"; the hour is padded
                    // only when the transfer is applied.
                    txtFecha.Value = System.DateTime.Now.ToShortDateString();
                    txtHoras.Text = System.DateTime.Now.Hour.ToString();
                    txtMinutos.Text = System.DateTime.Now.Minute.ToString();
                    txtMinutos.Text = AgregarCero(txtMinutos.Text);                    
                }
                else
                {
                    // Re-enables the validators that the first-load path disabled when no
                    // Proveedor account existed, once an account number has been posted back.
                    if (CuentaClienteCreada.Value != string.Empty || CuentaProveedorCreada.Value != string.Empty)
                    {
                        RangeValidator3.Enabled = true;
                        RequiredFieldValidator3.Enabled = true;
                        RequiredFieldValidator4.Enabled = true;
                        validaimporte.Enabled = true;
                        RequiredFieldValidator1.Enabled = true;
                        RequiredFieldValidator2.Enabled = true;
                        RangeValidator2.Enabled=true;
                        RangeValidator1.Enabled=true;
                    }
                }
               
                
            }
            catch (SupplyTrackValidationException exc)
            {
                custError.ErrorMessage = getSupplyTrackErrorMessage(exc.Message);
                custError.IsValid = false;
            }
         }

        /// <summary>
        /// Attaches the ItemDataBound handlers during init, so every later DataBind in this page
        /// relabels the select links.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {
            this.grdClientes.ItemDataBound += new DataGridItemEventHandler(grdClientes_ItemDataBound);
            this.grdProveedores.ItemDataBound += new DataGridItemEventHandler(grdProveedores_ItemDataBound);            
        }
                     
        /// <summary>
        /// Binds the table to the combo. When AgregarItem is set, it also appends a placeholder
        /// with value "-1" and selects it; the rest of the page reads "-1" as "nothing chosen". For
        /// an empty table the placeholder shows the NoRegistros string instead of dashes, so the
        /// combo still has one selectable item.
        /// </summary>
        private void LlenarCombo(DropDownList Combo, DataTable tblTabla, string strTexto, string strValor, bool AgregarItem)
        {
            Combo.DataTextField = strTexto;
            Combo.DataValueField = strValor;
            Combo.DataSource = tblTabla;
            Combo.DataBind();

            if (AgregarItem)
            {
                string AgregarDescribir = "(------)";
                if (tblTabla.Rows.Count == 0)
                    AgregarDescribir = "(" + LocRM.GetString("NoRegistros") + ")";
                Combo.Items.Add(AgregarDescribir);
                Combo.Items[Combo.Items.Count - 1].Value = "-1";
                Combo.SelectedValue = "-1";
            }                
        }

        /// <summary>
        /// An id of -1 (the combo placeholder) clears the label. Any other id must exist, because
        /// Rows[0] is read without a count check. Transportista switches to the query that also
        /// returns the parent entity and adds the parent's name under the company name.
        /// </summary>
        private void DesplegarDatosEntidad(HtmlGenericControl Etiqueta,int IdEntidad, bool Transportista)
        {
            if (IdEntidad == -1)
            {
                Etiqueta.InnerHtml = string.Empty;
            }
            else
            {
                string strRazonSocial = string.Empty;
                DataTable tblEnt;
                string Pag1,Pag2,Pag1Label,RazonSocial,Numero,RFC,Dir1,Dir2,Phone,Contact,Email;

                if (Transportista)
                {
                    tblEnt = clsEntidad.ConsultarEntidadYPadre(SupplyTrack.Tools.ApplicationSettings.ConnectionString, IdEntidad).Tables[0];
                    strRazonSocial = "<br><font color='#ff6633'>(" + LocRM.GetString("Transportistade") + ": " + tblEnt.Rows[0]["Padre"].ToString() + ")</font>";
                }
                else
                    tblEnt = clsEntidad.Consultar(SupplyTrack.Tools.ApplicationSettings.ConnectionString, IdEntidad, Session["culture"].ToString()).Tables[0];


                Pag1 = tblEnt.Rows[0]["pgWeb1"].ToString();
                Pag2 = tblEnt.Rows[0]["pgWeb2"].ToString();
                Pag1Label = tblEnt.Rows[0]["pgWeb1"].ToString();
                Pag1Label = LocRM.GetString("SitioWeb");
                RazonSocial = tblEnt.Rows[0]["RazonSocial"].ToString();
                Numero = tblEnt.Rows[0]["NumeroEntidad"].ToString();
                RFC = tblEnt.Rows[0]["RFC"].ToString();
                Dir1 = tblEnt.Rows[0]["Dir1"].ToString();
                Dir2 = tblEnt.Rows[0]["Dir2"].ToString();
                Phone = tblEnt.Rows[0]["Telefono1"].ToString();
                Contact = tblEnt.Rows[0]["Contacto"].ToString();
                Email = tblEnt.Rows[0]["email"].ToString();
                // Builds a seven-row table. Its last column spans all rows and holds the first web
                // link, while the second web link wraps the company name and the contact name is a
                // mailto link.
                Etiqueta.InnerHtml = "<table border='0' cellSpacing='0' width='100%'>" +
                                                  "<tr><td width='24%'>" + LocRM.GetString("RazonSocial") + "</td> " +
                                                  "<td width='42%'>" + "<font color='#1F4F73'>" + "<A href='" + Pag2 + "' target=blank>" + RazonSocial + "</A></font>" + strRazonSocial + "</td>" +
                                                  "<td rowspan=7 valign=top><A href ='" + Pag1 + "' target='blank'>" + Pag1Label + "</A></td>" +
                                                  "</tr><tr><td >" + LocRM.GetString("Numero") + ":</td>" +
                                                  "<td ><font color='#1F4F73'>" + Numero + "</font></td></tr>" +
                                                  "<tr><td ><font size='1'>" + LocRM.GetString("RFC") + ":</font></td>" +
                                                  "<td ><font color='#1F4F73' size='1'>" + RFC + "</font></td></tr>" +
                                                  "<tr><td ><font size='1'>" + LocRM.GetString("Domicilio") + ":</font></td>" +
                                                  "<td ><font color='#1F4F73' size='1'>" + Dir1 + "</font></td></tr>" +
                                                  "<tr><td ><font size='1'>" + LocRM.GetString("DomicilioFiscal") + ":</font></td>" +
                                                  "<td ><font color='#1F4F73' size='1'>" + Dir2 + "</font></td></tr>" +
                                                  "<tr><td ><font size='1'>" + LocRM.GetString("Telefono") + ":</font></td>" +
                                                  "<td ><font color='#1F4F73' size='1'>" + Phone + "</font></td> </tr>" +
                                                  "<tr><td ><font size='1'>" + LocRM.GetString("Contacto") + ":</font></td>" +
                                                  "<td ><font color='#1F4F73' size='1'><A href='mailto:" + Email + "'>" + Contact + "</A></font></td> </tr></table>";




            }
        }

        /// <summary>
        /// Looks up accounts by account number only, passing int.MinValue and empty strings for the
        /// other filters. The first row fills the chosen side's boxes, and cell 6 selects the
        /// currency by display text. When nothing is found, the message is written to
        /// lblMensajeProveedor for either side.
        /// </summary>
        private void BuscarCuentas(string Cuenta, bool Cliente)
        {
            int Id = int.MinValue;          
            DataTable tblAux = clsCuentasBancarias.Consultar(SupplyTrack.Tools.ApplicationSettings.ConnectionString, Id, int.MinValue,string.Empty, Cuenta, string.Empty, string.Empty, true, Session["culture"].ToString(), Id).Tables[0];
            if (tblAux.Rows.Count > 0)
            {
                if (Cliente)
                {
                    grdClientes.DataSource = tblAux;
                    grdClientes.DataBind();

                    txtCuentaCliente.Text = grdClientes.Items[0].Cells[1].Text;
                    IdCuentaCliente.Value = grdClientes.Items[0].Cells[0].Text;
                    BuscarEnCombo(cmbBancoCompania, grdClientes.Items[0].Cells[7].Text.Trim());
                    txtSucursalCliente.Text = grdClientes.Items[0].Cells[3].Text;
                    txtTitularCliente.Text = grdClientes.Items[0].Cells[4].Text;
                    txtSaldoCliente.Text = grdClientes.Items[0].Cells[5].Text;
                    BuscarEnComboTexto(cmbMoneda, grdClientes.Items[0].Cells[6].Text);
                }
                else
                {
                    grdProveedores.DataSource = tblAux;
                    grdProveedores.DataBind();

                    txtCuentaProveedor.Text = grdProveedores.Items[0].Cells[1].Text;
                    IdCuentaProveedor.Value = grdProveedores.Items[0].Cells[0].Text;
                    BuscarEnCombo(cmbBancoProveedor, grdProveedores.Items[0].Cells[7].Text.Trim());
                    txtSucursalProveedor.Text = grdProveedores.Items[0].Cells[3].Text;
                    txtTitularProveedor.Text = grdProveedores.Items[0].Cells[4].Text;
                    txtSaldoProveedor.Text = grdProveedores.Items[0].Cells[5].Text;
                    BuscarEnComboTexto(cmbMoneda, grdProveedores.Items[0].Cells[6].Text);
                }  
            }
            else
            {                
                lblMensajeProveedor.Visible = true;                
                lblMensajeProveedor.Text = LocRM.GetString("NoRegistros");
            }

            tblAux = null;
        }

        /// <summary>
        /// Proc. que busca las cuentas de una entidad
        /// </summary>
        /// <param name="IdCliente">Id de la Entidad que transfiere</param>
        /// <param name="IdProveedor">Id del Proveedor</param>
        private void BuscarCuentas(int IdCliente, int IdProveedor)
        {
            // Loads both grids by entity id. With a Moneda query value, both lookups filter by
            // that currency and the Proveedor lookup reads the IdProveedor query value instead of
            // the parameter. Empty results in that branch leave the grid untouched and show no
            // message. Without Moneda, an empty Proveedor result shows the message and the
            // new-account button.
            DataTable tblCuentas;

            if (Request.QueryString["Moneda"] != null)
            {
                tblCuentas = clsCuentasBancarias.Consultar(SupplyTrack.Tools.ApplicationSettings.ConnectionString, IdCliente, true, Session["culture"].ToString(), 0,Request.QueryString["Moneda"].ToString()).Tables[0];
                if (tblCuentas.Rows.Count > 0)
                {
                    grdClientes.DataSource = tblCuentas;
                    grdClientes.DataBind();
                }
                // Clearing the reference between queries does not affect the bound grid, which
                // already holds the table as its data source.
                tblCuentas = null; 
                tblCuentas = clsCuentasBancarias.Consultar(SupplyTrack.Tools.ApplicationSettings.ConnectionString, int.Parse(Request.QueryString["IdProveedor"].ToString()), true, Session["culture"].ToString(), 0, Request.QueryString["Moneda"].ToString()).Tables[0];
                if (tblCuentas.Rows.Count > 0)
                {
                    grdProveedores.DataSource = tblCuentas;
                    grdProveedores.DataBind();
                }
                tblCuentas = null;                
            }
            else
            {                
                tblCuentas = clsCuentasBancarias.Consultar(SupplyTrack.Tools.ApplicationSettings.ConnectionString, IdCliente, true, Session["culture"].ToString()).Tables[0];
                if (tblCuentas.Rows.Count > 0)
                {
                    grdClientes.DataSource = tblCuentas;
                    grdClientes.DataBind();
                }
                else
                {
                    lblMensajeCliente.Visible = true;
                    lblMensajeCliente.Enabled = true;
                    lblMensajeCliente.Text = LocRM.GetString("NoRegistros");
                }
                tblCuentas = null;
                tblCuentas = clsCuentasBancarias.Consultar(SupplyTrack.Tools.ApplicationSettings.ConnectionString, IdProveedor, true, Session["culture"].ToString()).Tables[0];
                if (tblCuentas.Rows.Count > 0)
                {
                    grdProveedores.DataSource = tblCuentas;
                    grdProveedores.DataBind();
                }
                else
                {
                    lblMensajeProveedor.Visible = true;
                    lblMensajeProveedor.Enabled = true;
                    lblMensajeProveedor.Text = LocRM.GetString("NoRegistros");
                    btnAbrirCuentaProveedor.Visible = true;
                    btnAbrirCuentaProveedor.Disabled = false;
                }
                tblCuentas = null;
            }
        }

        /// <summary>
        /// Loads the Cliente grid for the company filtered by the Moneda query value. The Proveedor
        /// grid is loaded by passing the IdProveedor query value as the account-number filter. A
        /// grid is bound only when rows come back, so Page_Load's Items.Count check sees 0 when
        /// nothing matched.
        /// </summary>
        private void BuscarCuentas(int IdCliente, string CuentaProveedor)
        {
            int Id = int.MinValue;
            DataTable tblCuentas;                         
            tblCuentas = clsCuentasBancarias.Consultar(SupplyTrack.Tools.ApplicationSettings.ConnectionString, IdCliente, true, Session["culture"].ToString(), 0, Request.QueryString["Moneda"].ToString()).Tables[0];
            if (tblCuentas.Rows.Count > 0)
            {
                grdClientes.DataSource = tblCuentas;
                grdClientes.DataBind();
            }
            tblCuentas = null;

         
            tblCuentas = clsCuentasBancarias.Consultar(SupplyTrack.Tools.ApplicationSettings.ConnectionString, int.MinValue,int.MinValue,string.Empty, Request.QueryString["IdProveedor"].ToString(), string.Empty, string.Empty, true, Session["culture"].ToString(), Id).Tables[0];
            if (tblCuentas.Rows.Count > 0)
            {
                grdProveedores.DataSource = tblCuentas;
                grdProveedores.DataBind();
            }
            tblCuentas = null;
        }
        /// <summary>
        /// Resets to the "-1" placeholder only when the list has more than one item, then selects
        /// the first item whose value equals Valor. With no match, the placeholder stays selected.
        /// Every combo passed here is filled by LlenarCombo, so "-1" is present for the reset.
        /// </summary>
        public void BuscarEnCombo(DropDownList Combo, string Valor)
        {
            if (Combo.Items.Count > 1)
                Combo.SelectedValue = "-1";
            for (int i = 0; i <= Combo.Items.Count - 1; i++)
            {
                if (Combo.Items[i].Value == Valor)
                {
                    Combo.SelectedIndex = i;
                    break;
                }
            }
        }

        /// <summary>
        /// Same search as BuscarEnCombo but compares display text, for example a currency name from
        /// grid cell 6 or the Moneda query value against cmbMoneda.
        /// </summary>
        public void BuscarEnComboTexto(DropDownList Combo, string Valor)
        {
            if (Combo.Items.Count > 1)
                Combo.SelectedValue = "-1";
            for (int i = 0; i <= Combo.Items.Count - 1; i++)
            {
                if (Combo.Items[i].Text == Valor)
                {
                    Combo.SelectedIndex = i;
                    break;
                }
            }
        }
        #region Events
        /// <summary>
        /// Copies the chosen Cliente row into the boxes and hidden id. Unlike BuscarCuentas(string,
        /// bool), it leaves cmbMoneda unchanged. Only Visible is set on the apply button, so
        /// Enabled keeps whatever value an earlier step gave it.
        /// </summary>
        protected void grdClientes_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                IdCuentaCliente.Value = grdClientes.SelectedItem.Cells[0].Text;
                txtCuentaCliente.Text = grdClientes.SelectedItem.Cells[1].Text;
                BuscarEnCombo(cmbBancoCompania, grdClientes.SelectedItem.Cells[7].Text.Trim());
                txtSucursalCliente.Text = grdClientes.SelectedItem.Cells[3].Text;
                txtTitularCliente.Text = grdClientes.SelectedItem.Cells[4].Text;
                txtSaldoCliente.Text = grdClientes.SelectedItem.Cells[5].Text;
            }
            catch (SupplyTrackValidationException exc)
            {
                custError.ErrorMessage = getSupplyTrackErrorMessage(exc.Message);
                custError.IsValid = false;
            }
            btnAplicar.Visible = true;
        }

        /// <summary>
        /// Choosing a Proveedor row is the step that both shows and enables the apply button on the
        /// normal path.
        /// </summary>
        protected void grdProveedores_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                txtCuentaProveedor.Text = grdProveedores.SelectedItem.Cells[1].Text;
                IdCuentaProveedor.Value = grdProveedores.SelectedItem.Cells[0].Text;
                BuscarEnCombo(cmbBancoProveedor, grdProveedores.SelectedItem.Cells[7].Text.Trim());
                txtSucursalProveedor.Text = grdProveedores.SelectedItem.Cells[3].Text;
                txtTitularProveedor.Text = grdProveedores.SelectedItem.Cells[4].Text;
                txtSaldoProveedor.Text = grdProveedores.SelectedItem.Cells[5].Text;
            }
            catch (SupplyTrackValidationException exc)
            {
                custError.ErrorMessage = getSupplyTrackErrorMessage(exc.Message);
                custError.IsValid = false;
            }
            btnAplicar.Enabled = true;
            btnAplicar.Visible = true;
        }

        /// <summary>
        /// Runs only when page validation passed. The transfer is sent only when the Cliente
        /// balance is above zero and at least the declared amount. For example, a balance of 500
        /// with an amount of 600 returns without calling Aplicar and without a message.
        /// </summary>
        protected void btnAplicar_Click(object sender, EventArgs e)
        {
            try
            {
                if (!IsValid)
                    return;

                custError.IsValid = true;
                string FechaCPTE = string.Empty;
                string HoraCPTE = string.Empty;
                if (txtFecha.Value != string.Empty)
                {
                    // Parses with the thread culture, so the same text can give different dates:
                    // 05/03 is day 5, month 3 under a Spanish culture and month 5, day 3 under
                    // en-US. The result is sent as yyyyMMdd.
                    FechaCPTE = Convert.ToDateTime(txtFecha.Value).ToString("yyyyMMdd");
                }
                // Pads both parts before joining, so hour "7" and minute "4" become "07:04".
                txtHoras.Text = AgregarCero(txtHoras.Text);
                txtMinutos.Text = AgregarCero(txtMinutos.Text);
                HoraCPTE = txtHoras.Text + ":" + txtMinutos.Text;

                double Saldo;
                // The balance box is parsed with the thread culture. Text that does not parse
                // raises FormatException, which the catch below does not handle.
                Saldo = double.Parse(txtSaldoCliente.Text);

                if (Saldo > 0 && Saldo >= double.Parse(txtImporteDeclarado.Text))
                {
                    // Argument order: transfer id, Cliente account, Proveedor account, deposit
                    // type, amount, currency, folio, date, time, comments. All ids come from
                    // hidden fields or combo values parsed with int.Parse. The returned id
                    // replaces IdTransferencia so the attachment script below uses it.
                    IdTransferencia.Value = clsTransferencias.Aplicar(SupplyTrack.Tools.ApplicationSettings.ConnectionString, int.Parse(IdTransferencia.Value), int.Parse(IdCuentaCliente.Value), int.Parse(IdCuentaProveedor.Value),
                                                                           int.Parse(cmbTipoDeposito.SelectedValue), double.Parse(txtImporteDeclarado.Text), int.Parse(cmbMoneda.SelectedValue), txtFolioOperacion.Text, FechaCPTE, HoraCPTE, txtComentarios.Text).ToString();

                    // After saving, asks the user in the browser whether to attach an image. If
                    // confirmed, it opens the attachment page with the transfer document type and
                    // the new id.
                    ClientScript.RegisterStartupScript(this.GetType(),"me","<script>javascript:Respuesta=confirm('¿Deseas agregar imagen?');if (Respuesta==true)" +
                    "window.open('../Web/Forms/Pag_AttachFile.aspx?DocType=" + Brimelor.Shared.Enums.DocumentGeneralType.TransferenciasEntreCuentasBancarias + "&Id=" + IdTransferencia.Value.Trim() +
                    "','Imagen','width=800,height=600,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes')</script>");
                    // In popup use with CtlRetorno, writes the Proveedor account id into that
                    // element of the opener's first form, submits the opener and closes this
                    // window. The element name is encoded with JavaScriptStringEncode before it
                    // goes into the script.
                    if (Request.QueryString["CtlRetorno"] != null)                    
                    {
                        ClientScript.RegisterStartupScript(this.GetType(), "mio", "<script>javascript:thisForm = window.opener.document.forms[0].elements['" + HttpUtility.JavaScriptStringEncode(Request.QueryString["CtlRetorno"].ToString()) + "'].value=" + IdCuentaProveedor.Value + ";thisForm = window.opener.document.forms[0].submit();window.close();</script>");
                    }
                }
            }
            catch (SupplyTrackValidationException exc)
            {
                // Any validation exception from the save is also shown against the folio field,
                // replacing its validator text with the ErrorFolio string.
                custError.ErrorMessage = getSupplyTrackErrorMessage(exc.Message);
                custError.IsValid = false;
                RequiredFieldValidator1.IsValid = false;
                RequiredFieldValidator1.Text = LocRM.GetString("ErrorFolio");
            }            
        }

        /// <summary>
        /// Reorders a slash-separated date into year, month, day with zero padding. A session
        /// culture starting with "es" reads the parts as day/month/year, and any other culture as
        /// month/day/year. For parts 5, 3 and a year, the result is the year followed by "03" and
        /// "05". Only the first four characters of the third part are kept, so trailing time text
        /// is dropped. Empty input returns an empty string.
        /// </summary>
        public string TransformaFecha(string Fecha)
        {
            string MyDay;
            string MyMonth;
            string[] Fechas;
            string RetValue = string.Empty;

            if (Fecha != string.Empty)
            {
                RetValue = Fecha.Trim();
                if (Session["culture"].ToString().Substring(0, 2) == "es")
                {
                    Fechas = RetValue.Split('/');
                    MyDay = AgregarCero(Fechas[0]);
                    MyMonth = AgregarCero(Fechas[1]);
                    RetValue = Fechas[2].Substring(0, 4) + MyMonth + MyDay;
                }
                else
                {
                    Fechas = RetValue.Split('/');
                    MyDay = AgregarCero(Fechas[1]);
                    MyMonth = AgregarCero(Fechas[0]);
                    RetValue = Fechas[2].Substring(0, 4) + MyMonth + MyDay;
                }
            }
               
           return RetValue;
        }

        /// <summary>
        /// Pads only one-character text: "7" becomes "07", an empty string becomes "0", and "123"
        /// is returned unchanged.
        /// </summary>
        private string AgregarCero(string Cadena)
        {
            if (Cadena.Length < 2)
                return "0" + Cadena;
            else
                return Cadena;
        }

        /// <summary>
        /// Any Llamada value, even an empty one, switches to popup layout and hides the entity
        /// selection rows and the new-account button. Page_Load calls this after those rows were
        /// made visible.
        /// </summary>
        private void OcultarMostrarEncabezado()
        {
            if (Request.QueryString["Llamada"] != null)
            {
                pageContent.PopupMode = true;
                CombosSeleccion.Visible = false;
                trTiposEntidades.Visible = false;
                btnAbrirCuentaProveedor.Visible = false;
            }
        }

        #region Funciones para desplegar las entidades

        /// <summary>
        /// Función para cargar los tipos de entidades y las entidades de la página
        /// </summary>
        private void DesplegarCatalogos()
        {
            DesplegarTiposEntidades();
            if (Request.QueryString["IdProveedor"] == null)
            {
                // SelectedValue "P" and "C" work only because DesplegarTiposEntidades has just
                // added items with those values to both lists.
                radlTiposEntidadesE.SelectedValue = "P";
                lblTipoEntidadE.InnerHtml = radlTiposEntidadesE.SelectedItem.Text;
                ConsultarEntidadesEmbarcadoras();
            }
            radlTiposEntidadesR.SelectedValue = "C";
            lblTipoEntidadR.InnerHtml = radlTiposEntidadesR.SelectedItem.Text;
            ConsultarEntidadesReceptoras();
        }

        /// <summary>
        /// Función para indicar los tipos de entidades
        /// </summary>
        private void DesplegarTiposEntidades()
        {
            //Se despliegan los tipos de entidades Embarcadoras         
            AgregarItemRadL(radlTiposEntidadesE, LocRM.GetString("Compania"), "C");
            // Both lists get the same six values in the same order. The defaults chosen in
            // DesplegarCatalogos and the "C" check in ConsultarEntidadesReceptoras depend on these
            // value codes.
            AgregarItemRadL(radlTiposEntidadesE, LocRM.GetString("Proveedor"), "P");
            AgregarItemRadL(radlTiposEntidadesE, LocRM.GetString("Transportista"), "T");
            AgregarItemRadL(radlTiposEntidadesE, LocRM.GetString("Cliente"), "L");
            AgregarItemRadL(radlTiposEntidadesE, LocRM.GetString("AgenteAduanal"), "A");
            AgregarItemRadL(radlTiposEntidadesE, LocRM.GetString("Almacen"), "M");

            AgregarItemRadL(radlTiposEntidadesR, LocRM.GetString("Compania"), "C");
            AgregarItemRadL(radlTiposEntidadesR, LocRM.GetString("Proveedor"), "P");
            AgregarItemRadL(radlTiposEntidadesR, LocRM.GetString("Trasnportista"), "T");
            AgregarItemRadL(radlTiposEntidadesR, LocRM.GetString("Cliente"), "L");
            AgregarItemRadL(radlTiposEntidadesR, LocRM.GetString("AgenteAduanal"), "A");
            AgregarItemRadL(radlTiposEntidadesR, LocRM.GetString("Almacen"), "M");
            
        }

        /// <summary>
        /// Función para cargar entidades embarcadoras de acuerdo al tipo de entidad seleccionado
        /// </summary>
        private void ConsultarEntidadesEmbarcadoras()
        {
            // Refills the emitter combo for the selected type and preselects the session company.
            // If the company is not in that list, the placeholder stays selected,
            // Convert.ToInt32("-1") gives -1 and DesplegarDatosEntidad leaves the details empty.
            lblTipoEntidadE.InnerHtml = radlTiposEntidadesE.SelectedItem.Text;

            lblDatosEmisor.InnerHtml = string.Empty;
            //Consulta las entidades embarcadoras
            DataTable tblEntEmbarcadoras = clsEntidad.Consultar(SupplyTrack.Tools.ApplicationSettings.ConnectionString, radlTiposEntidadesE.SelectedValue, true).Tables[0];
            //Llena el combo de entidades embarcadoras
            LlenarCombo(cmbEmbarcadores, tblEntEmbarcadoras, "RazonSocial", "IdEntidad", true);
            //Busca la entidad de la compañia en el combo
            BuscarEnCombo(cmbEmbarcadores, Session["IdCompania"].ToString());
            //Despliega los datos de la entidad embarcadora
            DesplegarDatosEntidad(lblDatosEmisor, Convert.ToInt32(cmbEmbarcadores.SelectedValue), false);
        }

        /// <summary>
        /// Función para cargar entidades receptora de acuerdo al tipo de entidad seleccionado
        /// </summary>
        private void ConsultarEntidadesReceptoras()
        {
            // Type "C" lists entities without a company filter, preselects the session company and
            // shows its details. Other types use the overload that also takes the session company
            // id; their details stay empty until a receiver is picked.
            lblTipoEntidadR.InnerHtml = radlTiposEntidadesR.SelectedItem.Text;
            lblDatosReceptor.InnerHtml = string.Empty;

            DataTable tblEntReceptoras;
            if (radlTiposEntidadesR.SelectedValue == "C")
            {
                tblEntReceptoras = clsEntidad.Consultar(SupplyTrack.Tools.ApplicationSettings.ConnectionString, radlTiposEntidadesR.SelectedValue, true).Tables[0];
                LlenarCombo(cmbReceptores, tblEntReceptoras, "RazonSocial", "IdEntidad", true);
                BuscarEnCombo(cmbReceptores, Session["IdCompania"].ToString());
                
                DesplegarDatosEntidad(lblDatosReceptor, Convert.ToInt32(cmbReceptores.SelectedValue), false);
                if (cmbReceptores.SelectedValue != "-1")
                {
                    DataTable tblUbicaciones = clsUbicacion.Consultar(SupplyTrack.Tools.ApplicationSettings.ConnectionString, Convert.ToInt32(cmbReceptores.SelectedValue), true, Session["culture"].ToString()).Tables[0];
                }

            }
            else
            {
                //Consulta las entidades receptoras
                tblEntReceptoras = clsEntidad.Consultar(SupplyTrack.Tools.ApplicationSettings.ConnectionString, radlTiposEntidadesR.SelectedValue, int.Parse(Session["IdCompania"].ToString()), true).Tables[0];
                //Llena el combo de entidades receptoras
                LlenarCombo(cmbReceptores, tblEntReceptoras, "RazonSocial", "IdEntidad", true);
            }           
        }

        /// <summary>
        /// Funció para agregar un tipo de entidad a un radiolist
        /// </summary>
        /// <param name="RadL">Control de tipo radiolist</param>
        /// <param name="Texto">Texto a desplegar en el radiolist</param>
        /// <param name="Valor">Valor del radiolist</param>
        private void AgregarItemRadL(RadioButtonList RadL, string Texto, string Valor)
        {
            // Items.Add with a string sets both text and value to that string, so the value is
            // overwritten on the item just appended.
            RadL.Items.Add(Texto);
            RadL.Items[RadL.Items.Count - 1].Value = Valor;
        }

        /// <summary>
        /// For a real selection, shows the emitter's details and records its id in txtIdEmbarcador.
        /// The placeholder "-1" only clears the details and leaves the last stored id in place.
        /// </summary>
        private void SeleccionarEmbarcador()
        {
            if (cmbEmbarcadores.SelectedValue != "-1")
            {
                DesplegarDatosEntidad(lblDatosEmisor, Convert.ToInt32(cmbEmbarcadores.SelectedValue), false);
                txtIdEmbarcador.Value = cmbEmbarcadores.SelectedValue.ToString();
            }
            else
            {
                lblDatosEmisor.InnerHtml = string.Empty;
            }
        }

        /// <summary>
        /// For a real selection, records the receiver id in txtIdCliente and shows its details. The
        /// placeholder only clears the details.
        /// </summary>
        private void SeleccionarReceptor()
        {
            if (cmbReceptores.SelectedValue != "-1")
            {
                txtIdCliente.Value = cmbReceptores.SelectedValue;
                DesplegarDatosEntidad(lblDatosReceptor, Convert.ToInt32(cmbReceptores.SelectedValue), false);
                DataTable tblUbicaciones = clsUbicacion.Consultar(SupplyTrack.Tools.ApplicationSettings.ConnectionString, Convert.ToInt32(cmbReceptores.SelectedValue), true, Session["culture"].ToString()).Tables[0];
            }
            else
            {
                lblDatosReceptor.InnerHtml = string.Empty;
            }            
        }

        /// <summary>
        /// Función para agregar un nuevo item y seleccionarlo
        /// </summary>
        /// <param name="Combo">Combo a modificar</param>
        /// <param name="Texto">Texto que se agregará al combo</param>
        /// <param name="Valor">Valor del ítem que se agregará</param>
        private void AgregarItem(DropDownList Combo, string Texto, string Valor, bool Seleccionar)
        {
            // When Seleccionar is set and values repeat, SelectedValue picks the first item with
            // that value, not necessarily the one just added.
            Combo.Items.Add(Texto);
            Combo.Items[Combo.Items.Count - 1].Value = Valor;
            if (Seleccionar)
                Combo.SelectedValue = Valor;
        }
        #endregion

        #region Entidades seleccionadas
        /// <summary>
        /// Evento change del combo de tipos de entidades receptoras
        /// </summary>        
        protected void radlTiposEntidadesR_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reloads the receiver combo for the newly chosen type. Only the application's
            // validation exception is turned into a page message.
            try
            {
                ConsultarEntidadesReceptoras();
            }
            catch (SupplyTrackValidationException exc)
            {
                custError.ErrorMessage = getSupplyTrackErrorMessage(exc.Message);
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Evento change del combo de tipos de entidades embarcadoras
        /// </summary>        
        protected void radlTiposEntidadesE_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Reloads the emitter combo for the newly chosen type, which also re-selects the
                // session company when it is listed.
                ConsultarEntidadesEmbarcadoras();
            }
            catch (SupplyTrackValidationException exc)
            {
                custError.ErrorMessage = getSupplyTrackErrorMessage(exc.Message);
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Evento change del combo de las entidades embarcadores
        /// </summary>        
        protected void cmbEmbarcadores_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Copies the entity id into IdCuentaProveedor, then reloads both grids with -1 as
                // the Cliente entity and the chosen entity for the Proveedor side. With the
                // placeholder selected, int.Parse gives -1 for both. The new-account button is
                // shown whatever the lookup found.
                SeleccionarEmbarcador();
                IdCuentaProveedor.Value = cmbEmbarcadores.SelectedValue;
                BuscarCuentas(-1, int.Parse(cmbEmbarcadores.SelectedValue));
                btnAbrirCuentaProveedor.Visible = true;

            }
            catch (SupplyTrackValidationException exc)
            {
                custError.ErrorMessage = getSupplyTrackErrorMessage(exc.Message);
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Evento change del combo de las entidades receptoras
        /// </summary>
        protected void cmbReceptores_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Updates only the receiver id and details; the account grids are not reloaded
                // here.
                SeleccionarReceptor();
            }
            catch (SupplyTrackValidationException exc)
            {
                custError.ErrorMessage = getSupplyTrackErrorMessage(exc.Message);
                custError.IsValid = false;
            }
        }


        private void grdClientes_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            // Header, footer and pager rows are skipped, because only data rows have the link
            // control in cell 8. The cast expects that cell's first control to be a LinkButton.
            switch (e.Item.ItemType)
            {
                case ListItemType.Item:
                case ListItemType.AlternatingItem:
                case ListItemType.SelectedItem:

                    ((LinkButton)e.Item.Cells[8].Controls[0]).Text = LocRM.GetString("Seleccionar");

                    break;
            }
        }

        private void grdProveedores_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            // Same relabeling as the Cliente grid. It relies on LocRM, which Page_Load creates
            // before any DataBind in this page.
            switch (e.Item.ItemType)
            {
                case ListItemType.Item:
                case ListItemType.AlternatingItem:
                case ListItemType.SelectedItem:
                    ((LinkButton)e.Item.Cells[8].Controls[0]).Text = LocRM.GetString("Seleccionar");                
                    break;
            }
        
        }
        #endregion
        #endregion
}
}
