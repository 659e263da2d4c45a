using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.DataAccess;
using System.Web;
using System.Data;
using System.Web.Services;
using SupplyTrack.Exceptions;
using System.Web.UI.HtmlControls;
using MELTEMEX.SupplyTrack;
#if false // a namespace no part or package provides; nothing in this file uses it
using dpMessageBox;
#endif
using Microsoft.ApplicationBlocks.Data;
using System.Data.SqlClient;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_SearchPortEntry : SupplyTrackPage
    {
        protected System.Web.UI.ScriptManager ScriptManager1;
        protected System.Web.UI.WebControls.Label lblTitulo;
        protected System.Web.UI.WebControls.Button btnNuevo;
        protected System.Web.UI.WebControls.Button btnLimpiarCampos;
        protected System.Web.UI.WebControls.Label lblNumeroEntrada;
        protected System.Web.UI.WebControls.TextBox txtNumeroEntrada;
        protected System.Web.UI.WebControls.Label lblProveedor;
        protected System.Web.UI.WebControls.TextBox txtProveedor;
        protected System.Web.UI.WebControls.Button btnProveedor;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnBuscarProveedor;
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtIdProveedor;
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtIdUbicacionProveedor;
        protected System.Web.UI.WebControls.Label lblTipoEmbarque;
        protected System.Web.UI.WebControls.DropDownList ddlTipoEmbarque;
        protected System.Web.UI.WebControls.Label lblTipoCaja;
        protected System.Web.UI.WebControls.DropDownList ddlTipoCaja;
        protected System.Web.UI.WebControls.Label lblTipoCarga;
        protected System.Web.UI.WebControls.DropDownList ddlTipoCarga;
        protected System.Web.UI.WebControls.Label lblFecha;
        protected System.Web.UI.WebControls.TextBox txtFecha;
        protected DrameTec.Calendar2.Calendar calStartDate;
        protected AjaxControlToolkit.MaskedEditExtender meeStartDate;
        protected System.Web.UI.WebControls.Label lblFechaA;
        protected System.Web.UI.WebControls.TextBox txtFechaA;
        protected DrameTec.Calendar2.Calendar calEndDate;
        protected AjaxControlToolkit.MaskedEditExtender meeEndDate;
        protected System.Web.UI.WebControls.Label lblFechaCreacion;
        protected System.Web.UI.WebControls.TextBox txtFechaCreacion;
        protected DrameTec.Calendar2.Calendar Calendar1;
        protected AjaxControlToolkit.MaskedEditExtender MaskedEditExtender1;
        protected System.Web.UI.WebControls.Label Label2;
        protected System.Web.UI.WebControls.TextBox txtFechaCreacionA;
        protected DrameTec.Calendar2.Calendar Calendar2;
        protected AjaxControlToolkit.MaskedEditExtender MaskedEditExtender2;
        protected System.Web.UI.WebControls.Label lblBLHouseGuide;
        protected System.Web.UI.WebControls.TextBox txtBLHouseGuide;
        protected System.Web.UI.WebControls.Label lblDescripcionMercancia;
        protected System.Web.UI.HtmlControls.HtmlTextArea txaDescripcionMercancia;
        protected System.Web.UI.WebControls.Label lblMatPeligroso;
        protected System.Web.UI.WebControls.RadioButtonList chlMatPeligroso;
        protected System.Web.UI.WebControls.Label lblComHazMat;
        protected System.Web.UI.HtmlControls.HtmlTextArea txaComHazMat;
        protected System.Web.UI.WebControls.Label lblMaterialQtyDiscr;
        protected System.Web.UI.WebControls.RadioButtonList rblMaterialQtyDiscr;
        protected System.Web.UI.WebControls.Label lblUbRecibo;
        protected System.Web.UI.WebControls.TextBox txtOficina;
        protected System.Web.UI.WebControls.Button btnUbRecibo;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnBuscarUbRecibo;
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtIdOficina;
        protected System.Web.UI.WebControls.Label lblCliente;
        protected System.Web.UI.WebControls.TextBox txtCliente;
        protected System.Web.UI.WebControls.Button btnCliente;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnBuscarCliente;
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtIdCliente;
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtIdUbicacionCliente;
        protected System.Web.UI.WebControls.Label lblTransportista;
        protected UserControls.SupplyTrackAutocompleteAdd txtCarrier;
        protected System.Web.UI.WebControls.Label lblNumeroCaja;
        protected System.Web.UI.WebControls.TextBox txtNumeroCaja;
        protected System.Web.UI.WebControls.Label lblOrden;
        protected System.Web.UI.WebControls.TextBox txtOrden;
        protected System.Web.UI.WebControls.Button btnOrden;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnBuscarOrden;
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtIdOrden;
        protected System.Web.UI.WebControls.Label lblReferencia;
        protected System.Web.UI.WebControls.TextBox txtReferencia;
        protected System.Web.UI.WebControls.Label lblRecibidoPor;
        protected UserControls.SupplyTrackAutocompleteAdd txtRecibidoPor;
        protected System.Web.UI.WebControls.Label lblBLMasterGuide;
        protected System.Web.UI.WebControls.TextBox txtMasterGuide;
        protected System.Web.UI.WebControls.Label lblGuia;
        protected System.Web.UI.WebControls.TextBox txtGuia;
        protected System.Web.UI.WebControls.Label lblComentariosGenerales;
        protected System.Web.UI.HtmlControls.HtmlTextArea txaComentariosGenerales;
        protected System.Web.UI.WebControls.Label lblMatDañado;
        protected System.Web.UI.WebControls.RadioButtonList chlMatDañado;
        protected System.Web.UI.WebControls.Label lblComDamMat;
        protected System.Web.UI.HtmlControls.HtmlTextArea txaComDamMat;
        protected System.Web.UI.WebControls.Label lblSearchInvioceFormat;
        protected UserControls.SupplyTrackAutocompleteAdd txtSearchInvoice;

        protected System.Web.UI.WebControls.Label lblErrorWE;
        protected System.Web.UI.HtmlControls.HtmlTableRow Tr28;

        protected System.Web.UI.WebControls.Button btnBuscar;
        protected System.Web.UI.HtmlControls.HtmlTableRow Tr29;
        protected System.Web.UI.WebControls.GridView grdBusqueda;

        private string OperationType
        {
            get
            {
                if (Request.QueryString["OperationType"] != null)
                {
                    return Request.QueryString["OperationType"].ToString();
                }
                else
                {
                    return null;
                }
            }
            set { OperationType = value; }
        }

        public string URLWSCustomerLocation
        {
            get
            {
                if (OperationType == "1")
                    return "Pag_PortEntry.aspx/FillCustomerForInboundSupplierForOutbound";
                else
                    return "Pag_PortEntry.aspx/FillCustomerForOutbound";
            }
        }

        public string URLWSSupplierLocation
        {
            get
            {
                if (OperationType == "1")
                    return "Pag_PortEntry.aspx/FillSupplierForInbound";
                else
                    return "Pag_PortEntry.aspx/FillCustomerForInboundSupplierForOutbound";
            }
        }

        public string URLWSOrdenNumber
        {
            get
            {
                if (OperationType == "1")
                    return "Pag_PortEntry.aspx/SearchOrdenCompra";
                else
                    return "Pag_PortEntry.aspx/SearchOrdenVenta";
            }
        }

        public string URLWSOfficeLocation
        {
            get
            {
                return "Pag_PortEntry.aspx/SearchOficina";

            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            LoginInfo oLogin = LoginInfo.CurrentLoginInfo;

            if (!new SecurityBLL(oLogin).IsInRole("1727"))
            {
                Response.Redirect("~/Formas/noacceso.aspx");
                return;
            }

            if (!Page.IsPostBack)
            {
                if (!string.IsNullOrEmpty(OperationType) && OperationType == "1")
                {
                    lblTitulo.Text = Resources.SupplyTrack.SearchPortEntry + " - " + Resources.SupplyTrack.Inbound;
                }
                else if (!string.IsNullOrEmpty(OperationType) && OperationType == "2")
                {
                    lblTitulo.Text = Resources.SupplyTrack.SearchPortEntry + " - " + Resources.SupplyTrack.Outbound;
                }

                CargarDDLEmbarques();
                CargarDDLTipoCaja();
                CargarDDLTipoCarga();
            }

            btnBuscarUbRecibo.Attributes.Add("onclick", "window.open('../../Formas/ConsultarUbicaciones.aspx?Numero=" + QueryValueForScript(txtOficina.Text) + " &Funcion=DesplegarUbicacionRecibo', '', 'width=800,height=600,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');");

            if (OperationType == "1")
            {
                btnBuscarCliente.Attributes.Add("onclick", "window.open('../../Formas/Entidades.aspx?Tipo=C&ActCatalogo=1&Funcion=DesplegarCliente&SelecTipo=Si&NumeroEntidad=" + QueryValueForScript(txtCliente.Text) + "&OcultarCampos=Si&CtlRetorno=DesplegarCliente', '', 'width=800,height=600,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');");

                btnBuscarProveedor.Attributes.Add("onclick", "window.open('../../Formas/Entidades.aspx?Tipo=P&ActCatalogo=1&Funcion=DesplegarProveedor&SelecTipo=Si&NumeroEntidad=" + QueryValueForScript(txtProveedor.Text) + "&OcultarCampos=Si&CtlRetorno=DesplegarProveedor', '', 'width=800,height=600,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');");
            }
            else
            {
                btnBuscarCliente.Attributes.Add("onclick", "window.open('../../Formas/Entidades.aspx?Tipo=L&ActCatalogo=1&Funcion=DesplegarCliente&SelecTipo=Si&NumeroEntidad=" + QueryValueForScript(txtCliente.Text) + "&OcultarCampos=Si&CtlRetorno=DesplegarCliente', '', 'width=800,height=600,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');");

                btnBuscarProveedor.Attributes.Add("onclick", "window.open('../../Formas/Entidades.aspx?Tipo=C&ActCatalogo=1&Funcion=DesplegarProveedor&SelecTipo=Si&NumeroEntidad=" + QueryValueForScript(txtProveedor.Text) + "&OcultarCampos=Si&CtlRetorno=DesplegarProveedor', '', 'width=800,height=600,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');");
            }

            string type = "P";

            if (!string.IsNullOrEmpty(OperationType) && OperationType == "2")
            {
                type = "S";
            }

            if (!string.IsNullOrEmpty(txtOrden.Text))
                btnBuscarOrden.Attributes.Add("onclick", "window.open('Pop_SearchOrders.aspx?Type=" + type + "&filterParam=" + QueryValueForScript(txtOrden.Text) + "&controlClientId=DesplegarOrder', '', 'width=800,height=600,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');");
            else
                btnBuscarOrden.Attributes.Add("onclick", "window.open('Pop_SearchOrders.aspx?Type=" + type + "&controlClientId=DesplegarOrder', '', 'width=800,height=600,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');");

            if (Request.Params[postEventSourceID] != null)
            {
                switch (Request.Params[postEventSourceID])
                {
                    case "DesplegarUbicacionRecibo":

                        txtIdOficina.Value = Request.Params[postEventArgumentID].ToString().Trim();

                        if (txtIdOficina.Value.Trim() == "")
                        {
                            txtOficina.Text = "";
                            return;
                        }

                        string conexion = SupplyTrack.Tools.ApplicationSettings.ConnectionString;
                        DataTable tableDestino = MELTEMEX.SupplyTrack.Clases.clsUbicacion.BuscarUbicaciones(conexion, SupplyTrack.Objects.LoginInfo.CurrentLoginInfo.IdCompany, int.Parse(txtIdOficina.Value), "", int.MinValue, SupplyTrack.Objects.LoginInfo.CurrentLoginInfo.Culture).Tables[0];
                        txtOficina.Text = tableDestino.Rows[0]["NumeroUbicacion"].ToString();
                        break;

                    case "DesplegarProveedor":
                        txtIdProveedor.Value = Request.Params[postEventArgumentID].ToString().Trim();

                        if (txtIdProveedor.Value.Trim() == "")
                        {
                            txtProveedor.Text = "";
                            return;
                        }

                        if (int.Parse(txtIdProveedor.Value) > 0)
                        {
                            DataTable tableProveedor = MELTEMEX.SupplyTrack.Clases.clsEntidad.Consultar(SupplyTrack.Tools.ApplicationSettings.ConnectionString, int.Parse(txtIdProveedor.Value), Session["culture"].ToString()).Tables[0];
                            txtProveedor.Text = tableProveedor.Rows[0]["NumeroEntidad"].ToString();
                        }
                        break;

                    case "DesplegarCliente":
                        txtIdCliente.Value = Request.Params[postEventArgumentID].ToString().Trim();

                        if (txtIdCliente.Value.Trim() == "")
                        {
                            txtCliente.Text = "";
                            return;
                        }

                        if (int.Parse(txtIdCliente.Value) > 0)
                        {
                            DataTable tableCliente = MELTEMEX.SupplyTrack.Clases.clsEntidad.Consultar(SupplyTrack.Tools.ApplicationSettings.ConnectionString, int.Parse(txtIdCliente.Value), Session["culture"].ToString()).Tables[0];
                            txtCliente.Text = tableCliente.Rows[0]["NumeroEntidad"].ToString();
                        }
                        break;
                    case "DesplegarOrder":
                        OrdenCompraBLL bllOrden = new OrdenCompraBLL(oLogin);
                        SupplyTrack.Objects.OrdenCompra oOrden = new OrdenCompra();

                        if (Request.Params[postEventArgumentID] != null)
                        {
                            txtIdOrden.Value = Request.Params[postEventArgumentID].ToString();
                            oOrden = bllOrden.Select(int.Parse(txtIdOrden.Value));


                            if (oOrden != null)
                            {
                                txtOrden.Text = oOrden.NumeroOrden;
                            }
                        }
                        break;
                }
            }
        }

        protected void CargarDDLEmbarques()
        {
            LoginInfo oLogin = LoginInfo.CurrentLoginInfo;
            ListItem itemPorDefecto = new ListItem("(---)", "-1");
            ShipmentTransportTypeBLL oEmbarqueBLL = new ShipmentTransportTypeBLL(oLogin);

            ddlTipoEmbarque.DataSource = oEmbarqueBLL.SelectAllShipmentTransportTypeByCulture(getLoginInfo().Culture);
            ddlTipoEmbarque.DataTextField = "Description";
            ddlTipoEmbarque.DataValueField = "IdShipmentTransportType";
            ddlTipoEmbarque.DataBind();

            ddlTipoEmbarque.Items.Insert(0, itemPorDefecto);
        }

        protected void CargarDDLTipoCaja()
        {
            ListItem itemPorDefecto = new ListItem("(---)", "-1");

            SqlParameter[] param = new SqlParameter[1];

            param[0] = new SqlParameter("@culture", SqlDbType.Char);
            param[0].Value = Session["culture"].ToString();

            ddlTipoCaja.DataSource = SqlHelper.ExecuteDataset(SupplyTrack.Tools.ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "ST_ConsultarTiposCaja", param);
            ddlTipoCaja.DataTextField = "Descripcion";
            ddlTipoCaja.DataValueField = "IdTipoCaja";
            ddlTipoCaja.DataBind();

            ddlTipoCaja.Items.Insert(0, itemPorDefecto);
        }

        protected void CargarDDLTipoCarga()
        {
            LoginInfo oLogin = LoginInfo.CurrentLoginInfo;
            ListItem itemPorDefecto = new ListItem("(---)", "-1");
            ChargeType oChargeType = new ChargeType();
            ChargeTypeBLL bllChargeType = new ChargeTypeBLL(oLogin);

            oChargeType.Culture = getLoginInfo().Culture;
            ddlTipoCarga.DataSource = bllChargeType.Select(oChargeType);
            ddlTipoCarga.DataTextField = "Description";
            ddlTipoCarga.DataValueField = "IdChargeType";
            ddlTipoCarga.DataBind();

            ddlTipoCarga.Items.Insert(0, itemPorDefecto);
        }

        protected void btnNew_Click(object sender, EventArgs e)
        {
            if (OperationType == "1")
                Response.Redirect("~/WEB/Forms/Pag_PortEntry.aspx?OperationType=1&Nuevo=1");
            else
                Response.Redirect("~/WEB/Forms/Pag_PortEntry.aspx?OperationType=2&Nuevo=1");
        }

        protected void btnClear_Click(object sender, EventArgs e)
        {
            txtNumeroEntrada.Text = string.Empty;

            txtProveedor.Text = string.Empty;
            txtIdProveedor.Value = string.Empty;

            ddlTipoEmbarque.SelectedValue = "-1";
            ddlTipoCaja.SelectedValue = "-1";
            ddlTipoCarga.SelectedValue = "-1";

            txtGuia.Text = string.Empty;

            chlMatPeligroso.Items[0].Selected = true;

            chlMatDañado.Items[0].Selected = true;

            txtIdOficina.Value = string.Empty;
            txtOficina.Text = string.Empty;

            txtCliente.Text = string.Empty;
            txtIdCliente.Value = string.Empty;

            txtCarrier.Text = string.Empty;

            txtNumeroCaja.Text = string.Empty;

            txtOrden.Text = string.Empty;
            txtIdOrden.Value = string.Empty;

            txtReferencia.Text = string.Empty;

            txtRecibidoPor.Text = string.Empty;

            txaComHazMat.Value = string.Empty;
            txaComDamMat.Value = string.Empty;

            txtIdUbicacionProveedor.Value = string.Empty;
            txtIdUbicacionCliente.Value = string.Empty;

            txtFechaCreacion.Text = string.Empty;
            txtFechaCreacionA.Text = string.Empty;

            txaDescripcionMercancia.Value = string.Empty;

            txaComentariosGenerales.Value = string.Empty;

            txtBLHouseGuide.Text = string.Empty;

            txtMasterGuide.Text = string.Empty;
            txtSearchInvoice.Clear();
        }

        protected void btnNumeroOrden_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtOrden.Text))
            {
                lblErrorWE.Text = Resources.SupplyTrack.IndicateOrderNumber;
                return;
            }
            else
            {
                int tipo;
                if (OperationType == "1")
                {
                    tipo = (int)OrdenCompra.Tipo.OrdenCompra;
                }
                else
                {
                    tipo = (int)OrdenCompra.Tipo.OrdenVenta;
                }

                DataSet dsInformacion = MELTEMEX.SupplyTrack.Clases.clsOrdenesCompra.Consultar(SupplyTrack.Tools.ApplicationSettings.ConnectionString, int.MinValue, string.Empty, int.MinValue, SupplyTrack.Objects.LoginInfo.CurrentLoginInfo.IdCompany, string.Empty, string.Empty, string.Empty, txtOrden.Text, int.MinValue, int.MinValue, int.MinValue, int.MinValue, true, tipo, string.Empty, null);

                if (dsInformacion.Tables[0].Rows.Count == 0)
                {
                    lblErrorWE.Text = Resources.SupplyTrack.OrderNotFound;
                    return;
                }
                else if (dsInformacion != null && dsInformacion.Tables[0].Rows.Count == 1)
                {
                    DataRow oInformacionRow = null;
                    oInformacionRow = dsInformacion.Tables[0].Rows[0];
                    txtIdOrden.Value = oInformacionRow["IdOrdenCompra"].ToString();
                }
                else if (dsInformacion != null && dsInformacion.Tables[0].Rows.Count > 1)
                {
                    lblErrorWE.Text = Resources.SupplyTrack.AfinarBusqueda;
                    return;
                }
            }
        }

        protected void btnCliente_Click(object sender, EventArgs e)
        {
            try
            {
                ValidarEntidad(txtCliente.Text, "L");
            }
            catch (SupplyTrackException ex)
            {
                lblErrorWE.Text = getSupplyTrackErrorMessage(ex.Message);
                lblErrorWE.Visible = true;
            }
        }

        protected void btnUbRecibo_Click(object sender, EventArgs e)
        {
            try
            {
                ValidarUbicacion(txtOficina.Text, LoginInfo.CurrentLoginInfo.IdCompany);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblErrorWE.Text = getSupplyTrackErrorMessage(ex.Message);
                lblErrorWE.Visible = true;
            }
        }

        protected void btnProveedor_Click(object sender, EventArgs e)
        {
            try
            {
                ValidarEntidad(txtProveedor.Text, "P");
            }
            catch (SupplyTrackException ex)
            {
                lblErrorWE.Text = getSupplyTrackErrorMessage(ex.Message);
                lblErrorWE.Visible = true;
            }
        }

        protected void btnBuscar_OnClick(object sender, System.EventArgs e)
        {
            try
            {
                lblErrorWE.Text = "";
                grdBusqueda.DataSource = null;
                grdBusqueda.DataBind();

                LoginInfo oLogin = LoginInfo.CurrentLoginInfo;

                PortEntryBLL bll = new PortEntryBLL(oLogin);
                DataSet ds = null;

                SqlParameter[] param = new SqlParameter[33];
                param[0] = new SqlParameter("@NumeroEntrada", SqlDbType.Text);
                param[1] = new SqlParameter("@IdCompania", SqlDbType.Int);
                param[2] = new SqlParameter("@IdProveedor", SqlDbType.Int);
                param[3] = new SqlParameter("@IdTipoEmbarque", SqlDbType.Int);
                param[4] = new SqlParameter("@IdTipoCaja", SqlDbType.Int);
                param[5] = new SqlParameter("@IdTipoCarga", SqlDbType.Int);
                param[6] = new SqlParameter("@FechaIni", SqlDbType.DateTime);
                param[7] = new SqlParameter("@FechaFin", SqlDbType.DateTime);
                param[8] = new SqlParameter("@Guia", SqlDbType.Text);
                param[9] = new SqlParameter("@MatPeligroso", SqlDbType.Text);
                param[10] = new SqlParameter("@MatDañado", SqlDbType.Text);
                param[11] = new SqlParameter("@IdUbRecibo", SqlDbType.Int);
                param[12] = new SqlParameter("@IdCliente", SqlDbType.Int);
                param[13] = new SqlParameter("@IdTransportista", SqlDbType.Int);
                param[14] = new SqlParameter("@NumeroCaja", SqlDbType.Text);
                param[15] = new SqlParameter("@IdOrden", SqlDbType.Int);
                param[16] = new SqlParameter("@Referencia", SqlDbType.Text);
                param[17] = new SqlParameter("@RecibidoPor", SqlDbType.Text);
                param[18] = new SqlParameter("@HazMatComments", SqlDbType.Text);
                param[19] = new SqlParameter("@DamMatComments", SqlDbType.Text);
                param[20] = new SqlParameter("@MaterialQtyDiscr", SqlDbType.Text);
                param[21] = new SqlParameter("@TipoOperacion", SqlDbType.Text);
                param[22] = new SqlParameter("@NumeroOrden", SqlDbType.Text);
                param[23] = new SqlParameter("@IdUbicacionProveedor", SqlDbType.Int);
                param[24] = new SqlParameter("@IdUbicacionCliente", SqlDbType.Int);
                param[25] = new SqlParameter("@ComentariosGenerales", SqlDbType.Text);
                param[26] = new SqlParameter("@DescripcionMercancia", SqlDbType.Text);
                param[27] = new SqlParameter("@FechaIniCreado", SqlDbType.DateTime);
                param[28] = new SqlParameter("@FechaFinCreado", SqlDbType.DateTime);
                param[29] = new SqlParameter("@GuiaHouse", SqlDbType.Text);
                param[30] = new SqlParameter("@GuiaMaster", SqlDbType.Text);
                param[31] = new SqlParameter("@IdFactura", SqlDbType.Int);
                param[32] = new SqlParameter("@culture", SqlDbType.Text);

                param[0].Value = string.IsNullOrEmpty(txtNumeroEntrada.Text) ? null : txtNumeroEntrada.Text;
                param[1].Value = oLogin.IdCompany;
                param[2].Value = string.IsNullOrEmpty(txtIdProveedor.Value) ? -1 : int.Parse(txtIdProveedor.Value);
                param[3].Value = string.IsNullOrEmpty(ddlTipoEmbarque.SelectedValue) ? -1 : int.Parse(ddlTipoEmbarque.SelectedValue);
                param[4].Value = string.IsNullOrEmpty(ddlTipoCaja.SelectedValue) ? -1 : int.Parse(ddlTipoCaja.SelectedValue);
                param[5].Value = string.IsNullOrEmpty(ddlTipoCarga.SelectedValue) ? -1 : int.Parse(ddlTipoCarga.SelectedValue);
                param[6].Value = string.IsNullOrEmpty(txtFecha.Text) ? null : txtFecha.Text;
                param[7].Value = string.IsNullOrEmpty(txtFechaA.Text) ? null : txtFechaA.Text;
                param[8].Value = string.IsNullOrEmpty(txtGuia.Text) ? null : txtGuia.Text;
                param[9].Value = chlMatPeligroso.SelectedValue;
                param[10].Value = chlMatDañado.SelectedValue;
                param[11].Value = string.IsNullOrEmpty(txtIdOficina.Value) ? -1 : int.Parse(txtIdOficina.Value);
                param[12].Value = string.IsNullOrEmpty(txtIdCliente.Value) ? -1 : int.Parse(txtIdCliente.Value);
                param[13].Value = string.IsNullOrEmpty(txtCarrier.valueID) ? -1 : int.Parse(txtCarrier.valueID);
                param[14].Value = string.IsNullOrEmpty(txtNumeroCaja.Text) ? null : txtNumeroCaja.Text;
                param[15].Value = string.IsNullOrEmpty(txtIdOrden.Value) ? -1 : int.Parse(txtIdOrden.Value);
                param[16].Value = string.IsNullOrEmpty(txtReferencia.Text) ? null : txtReferencia.Text;
                param[17].Value = string.IsNullOrEmpty(txtRecibidoPor.Text) ? null : txtRecibidoPor.Text;
                param[18].Value = string.IsNullOrEmpty(txaComHazMat.InnerText) ? null : "%" + txaComHazMat.InnerText + "%";
                param[19].Value = string.IsNullOrEmpty(txaComDamMat.InnerText) ? null : "%" + txaComDamMat.InnerText + "%";
                param[20].Value = rblMaterialQtyDiscr.SelectedValue;
                param[21].Value = OperationType == "1" ? "I" : "O";
                param[22].Value = string.IsNullOrEmpty(txtOrden.Text) ? null : "%" + txtOrden.Text + "%";
                param[23].Value = string.IsNullOrEmpty(txtIdUbicacionProveedor.Value) ? -1 : int.Parse(txtIdUbicacionProveedor.Value);
                param[24].Value = string.IsNullOrEmpty(txtIdUbicacionCliente.Value) ? -1 : int.Parse(txtIdUbicacionCliente.Value);
                param[25].Value = string.IsNullOrEmpty(txaComentariosGenerales.InnerText) ? null : "%" + txaComentariosGenerales.InnerText + "%";
                param[26].Value = string.IsNullOrEmpty(txaDescripcionMercancia.InnerText) ? null : "%" + txaDescripcionMercancia.InnerText + "%";
                param[27].Value = string.IsNullOrEmpty(txtFechaCreacion.Text) ? null : txtFechaCreacion.Text;
                param[28].Value = string.IsNullOrEmpty(txtFechaCreacionA.Text) ? null : txtFechaCreacionA.Text;
                param[29].Value = string.IsNullOrEmpty(txtBLHouseGuide.Text) ? null : txtBLHouseGuide.Text;
                param[30].Value = string.IsNullOrEmpty(txtMasterGuide.Text) ? null : txtMasterGuide.Text;
                param[31].Value = string.IsNullOrEmpty(txtSearchInvoice.valueID) ? -1 : int.Parse(txtSearchInvoice.valueID);
                param[32].Value = Session["culture"].ToString();

                if (!string.IsNullOrEmpty(txtOrden.Text))
                {
                    int o = new OrdenBLL(oLogin).ExisteNumeroOrden(txtOrden.Text, OperationType);
                    if (o > 0)
                    {
                        if (o == int.Parse(txtIdOrden.Value))
                        {
                            param[15].Value = o;
                        }
                        else
                        {
                            param[15].Value = -1;
                        }
                    }
                    else
                    {
                        param[15].Value = -1;
                        txtIdOrden.Value = "-1";
                    }
                }
                else
                {
                    param[15].Value = -1;
                    txtIdOrden.Value = "-1";
                }

                ds = bll.GetInformationForSearch(param);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    grdBusqueda.DataSource = ds;
                    grdBusqueda.DataBind();
                }
                else
                {
                    lblErrorWE.Text = Resources.SupplyTrack.SearchFilters;
                }
            }
            catch (Exception ex)
            {
                lblErrorWE.Text = ex.Message;
            }
        }

        private static string QueryValueForScript(string value)
        {
            return HttpUtility.JavaScriptStringEncode(HttpUtility.UrlEncode(value ?? string.Empty));
        }

        private bool ValidarUbicacion(string NumeroUbicacion, int identidad)
        {
            if (NumeroUbicacion.Trim() == "")
            {
                lblErrorWE.Text = Resources.SupplyTrack.IndicarNumeroUbicacion;
                lblErrorWE.Visible = true;
                return false;
            }

            string conexion = SupplyTrack.Tools.ApplicationSettings.ConnectionString;

            DataTable table = MELTEMEX.SupplyTrack.Clases.clsUbicacion.BuscarUbicaciones(conexion, identidad, NumeroUbicacion, "", int.MinValue, SupplyTrack.Objects.LoginInfo.CurrentLoginInfo.Culture).Tables[0];

            if (table.Rows.Count == 0)
            {
                lblErrorWE.Text = Resources.SupplyTrack.BuscarEntidadVentana;
                lblErrorWE.Visible = true;
                return false;
            }

            if (table.Rows.Count > 1)
            {
                lblErrorWE.Text = Resources.SupplyTrack.AfinarBusqueda;
                lblErrorWE.Visible = true;
                return false;
            }

            txtIdOficina.Value = table.Rows[0]["IdUbicacion"].ToString();

            return true;
        }

        private bool ValidarEntidad(string NumeroEntidad, string Tipo)
        {
            if (NumeroEntidad.Trim() == "")
            {
                lblErrorWE.Text = Resources.SupplyTrack.IndicarNumeroUbicacion;
                lblErrorWE.Visible = true;
                return false;
            }

            string conexion = SupplyTrack.Tools.ApplicationSettings.ConnectionString;

            int IdEntidad = int.Parse(Session["IdCompania"].ToString());

            if (Session["IdEntidad"] != null && Session["Tipo"].ToString() != "C")
            {
                IdEntidad = int.Parse(Session["IdEntidad"].ToString());
            }

            bool accesoGenerico = false;

            switch (Tipo)
            {
                case "P":
                    if (new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("983"))
                        accesoGenerico = true;
                    break;
                case "T":
                    if (new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("985"))
                        accesoGenerico = true;
                    break;
                case "A":
                    if (new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("986"))
                        accesoGenerico = true;
                    break;
                case "L":
                    if (new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("982"))
                        accesoGenerico = true;
                    break;
            }

            DataTable table = MELTEMEX.SupplyTrack.Clases.clsEntidad.Consultar(conexion, NumeroEntidad.Trim(), "", "", Tipo, int.Parse(Session["IdCompania"].ToString()), true, "", Session["culture"].ToString(), accesoGenerico, IdEntidad, false, true, true, true).Tables[0];

            if (table.Rows.Count == 0)
            {
                lblErrorWE.Text = Resources.SupplyTrack.BuscarEntidadVentana;
                lblErrorWE.Visible = true;
                return false;
            }

            if (table.Rows.Count > 1)
            {
                lblErrorWE.Text = Resources.SupplyTrack.AfinarBusqueda;
                lblErrorWE.Visible = true;
                return false;
            }

            if (Tipo == "P")
                txtIdProveedor.Value = table.Rows[0]["IdEntidad"].ToString().Trim();
            else if (Tipo == "L")
                txtIdCliente.Value = table.Rows[0]["IdEntidad"].ToString().Trim();

            return true;
        }

        protected void grdBusqueda_OnPageIndexChanging(Object sender, GridViewPageEventArgs e)
        {
            try
            {
                grdBusqueda.PageIndex = e.NewPageIndex;
                btnBuscar_OnClick(null,null);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblErrorWE.Visible = true;
                lblErrorWE.Text = ex.Message;
            }
        }
    }

}
