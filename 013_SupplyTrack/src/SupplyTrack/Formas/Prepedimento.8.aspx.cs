/*
 * Part of the Prepedimento web page's code-behind. It handles the postbacks that pull a traffic's
 * detail lines into a grid, link partial shipments to detail lines or to remesas, and fill the
 * bank-account list. Most handlers build a business-layer object with getLoginInfo(), call it,
 * then rebind a grid or set a validator message. Hidden fields carry ids between a click that
 * opens a dialog and the later click that applies it: hdnGrdIdDetallePrepedimento for detail lines
 * and hdnIdRemesaEmbarques for remesas. ViewState and Session supply the operation type, country,
 * company and culture that several handlers parse.
 */
#pragma warning disable 1591
namespace SupplyTrack.Formas
{
using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Linq;
using System.Collections.Generic;

using System.Xml.XPath;
using System.Xml.Serialization;
using System.Text;
using System.Xml.Schema;

using System.Resources;

using System.Web.Services;

using MELTEMEX.SupplyTrack.Clases;

using System.Data.SqlClient;
using System.Data.Common;
using Microsoft.ApplicationBlocks.Data;
using IBatisNet.DataMapper.Configuration;
using IBatisNet.DataMapper;

using BrimelorD.Logic.Tracking;

using CrystalDecisions.CrystalReports.Engine;

using System.Data.SqlClient;
using System.Data.Sql;


using System.Web.Configuration;

using Renci.SshNet;

using Ionic.Zip;

using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Tools;
using Microsoft.Web.GeneratedImageNamespace;

#pragma warning disable 1591

public partial class Prepedimento : SupplyTrack.SupplyTrackPage
{
    #region Methods
    /// <summary>
    /// Metodo que guarda el registro de las guias ectificadas en el Nuevo registro
    /// </summary>
    /// <param name="IdPedimentoRecti">ID del Prepedimento del Registro Rectificado</param>
    /// <param name="PedimentoOriginal">ID del Prepedimento del registro Original</param>
    public void AgregarGuiasRectificacion(int IdPedimentoRecti, int? PedimentoOriginal)
    {
        // The empty list is replaced by the query result whenever an original id is given. With a
        // null original id nothing is queried or inserted.
        IList<TrackingNumberXPedimento> lstTrackingXPedimento = new List<TrackingNumberXPedimento>();

        TrackingNumberXPedimentoBLL ObjtrackingNumberXPedimentoBLL = new TrackingNumberXPedimentoBLL(getLoginInfo());

        if (PedimentoOriginal.HasValue)
        {
            lstTrackingXPedimento = ObjtrackingNumberXPedimentoBLL.SelectTrackingNumberXIdPrepedimento(PedimentoOriginal.Value);

            if (lstTrackingXPedimento.Count > 0)
            {

                // Each link record read for the original pedimento is retargeted in place to the
                // rectified id and inserted again. An original with three tracking numbers
                // therefore produces three new rows, and the original rows stay untouched.
                foreach (TrackingNumberXPedimento aux in lstTrackingXPedimento)
                {
                    aux.IdPrepedimento = IdPedimentoRecti;
                    ObjtrackingNumberXPedimentoBLL.Insert(aux);

                }

            }
        }

    }

    /// <summary>
    /// Metodo para llenar el dropdownlist de cuentas bancarias.
    /// </summary>
    private void LoadDropDownListCuentasBancarias()
    {
        // With no prepedimento id (zero or less) the dropdown is left exactly as it was, including
        // any earlier items.
        if (IdPrepedimento > 0)
        {
            LoginInfo infoUsuario = getLoginInfo();
            AuthorizationsBLL objAccBLL = new AuthorizationsBLL(infoUsuario);
            IList<Authorizations> lstCuentasBancarias = objAccBLL.SelectCuentaBancariaByIdPedimento(IdPrepedimento);

            // All items and any selection are cleared first, so a reload never shows accounts left
            // over from a previous prepedimento.
            ddlCuentasBancarias.Items.Clear();
            ddlCuentasBancarias.SelectedIndex = -1;
            ddlCuentasBancarias.SelectedValue = null;
            ddlCuentasBancarias.ClearSelection();

            if (lstCuentasBancarias != null && lstCuentasBancarias.Count > 0)
            {
                int idDefault = -1;

                // A default account is preselected only when exactly one is flagged. With zero or
                // two or more defaults, idDefault stays -1 and the "(---)" placeholder is
                // selected.
                int count = lstCuentasBancarias.Where(item => item.IsDefault == true).Count();

                if (count == 1)
                {
                    idDefault = lstCuentasBancarias.Where(item => item.IsDefault == true).Select(item2 => item2.IdCuenta).First();
                }

                // Binding sorts the accounts by bank name. The placeholder is inserted after
                // binding so it stays at index 0 with value -1.
                ddlCuentasBancarias.DataSource = lstCuentasBancarias.OrderBy(item => item.Banco);
                ddlCuentasBancarias.DataTextField = "Banco";
                ddlCuentasBancarias.DataValueField = "IdCuenta";
                ddlCuentasBancarias.DataBind();

                ddlCuentasBancarias.Items.Insert(0, "(---)");
                ddlCuentasBancarias.Items[0].Value = "-1";
                ddlCuentasBancarias.SelectedValue = idDefault.ToString();
            }
            else
            {
                // With no accounts, the list holds only the placeholder with value -1.
                ddlCuentasBancarias.Items.Insert(0, "(---)");
                ddlCuentasBancarias.Items[0].Value = "-1";
            }
        }
    }

    /// <summary>
    /// Metodo para validar si la clave del prepedimento es A3 o F4
    /// </summary>
    private void TipoCambioDescargos()
    {
        SupplyTrack.BLL.PedimentoBLL objPedimentoBLL = new SupplyTrack.BLL.PedimentoBLL(getLoginInfo());

        // The clave is read before the id is checked, so the query also runs for an id of zero or
        // less.
        string ClavePedimento = objPedimentoBLL.SelectClavePedimentoByIdPedimento(IdPrepedimento);

        // The exchange rate is set only for claves A3 and F4. It uses the payment date of the
        // record returned by SelectFechaPagoPedimentoDescargoMasAntiguo, passed on as the default
        // string form of that date.
        if (ClavePedimento == "A3" || ClavePedimento == "F4")
        {
            if (IdPrepedimento > 0)
            {
                Pedimento Pedimento = new Pedimento();

                Pedimento = objPedimentoBLL.SelectFechaPagoPedimentoDescargoMasAntiguo(IdPrepedimento);

                if (Pedimento != null)
                {
                    string FechaPago = Pedimento.FechaPago.ToString();

                    SelectExchangeRateAutomaticallyInPedimentos(FechaPago);
                }
            }
        }
    }

    /// <summary>
    /// Metodo para validar si el usuario o perfil tiene activado el permiso de ver el detalle de auditoria o no
    /// </summary>
    private void ValidateTotalAuditSecurity()
    {
        LoginInfo oLogInfo = getLoginInfo();
        SecurityBLL objSecurityBLL = new SecurityBLL(oLogInfo);
        bool AllowAudit = false;
        // Role id checked through SecurityBLL.IsInRole; the value is passed through as given.
        string idRol = "1746";

        AllowAudit = objSecurityBLL.IsInRole(idRol);

        if (!AllowAudit)
        {
            // The client script relies on jQuery being present on the page. It hides every element
            // with the PermissionHide class. The fixed key "HideAudit" means only one such script
            // is registered per request.
            string script = "$('.PermissionHide').hide();";

            ScriptManager.RegisterStartupScript(this, this.GetType(), "HideAudit", script, true);
        }

    }

    /// <summary>
    /// Metodo para seleccionar la clave del prepedimento para tipo de cambio
    /// </summary>
    private string SelectClavePedimentoForTipoCambio()
    {
        // Returns an empty string when there is no saved prepedimento and no clave is chosen.
        string ClavePedimento = string.Empty;

        if (IdPrepedimento > 0)
        {
            // A saved prepedimento takes its clave from the database through the page's
            // objPedimentoBLL field, ignoring the combo.
            ClavePedimento = objPedimentoBLL.SelectClavePedimentoByIdPedimento(IdPrepedimento);
        }
        else
        {
            // Index 0 of the combo counts as no selection, so only a real entry supplies the text.
            if (cmbClavesPedimentos.SelectedIndex > 0)
            {
                ClavePedimento = cmbClavesPedimentos.SelectedItem.Text;
            }
        }
        return ClavePedimento;
    }
    #endregion

    #region Events
    /// <summary>
    /// Cerrar dialog TrackingPrepedimentos
    /// </summary>
    [WebMethod(EnableSession = true)]
    public static void dlgTrackingNumber_ClientClose(DrameTec.Window.Dialog dialogo)
    {
        // This is a static page method with no page instance. It reads the dialog saved in
        // session, clears both visibility flags and stores it back, so a later request builds the
        // dialog hidden. The dialog argument is replaced by the session copy, and nothing happens
        // if there is none.
        if (System.Web.HttpContext.Current.Session["dlgTrackingNumber"] != null)
        {
            dialogo = (DrameTec.Window.Dialog)System.Web.HttpContext.Current.Session["dlgTrackingNumber"];
            dialogo.VisibleOnLoad = false;
            dialogo.Visible = false;
            System.Web.HttpContext.Current.Session["dlgTrackingNumber"] = dialogo;
        }
    }

    protected void btnAddShipmentTrafico_Click(object sender, EventArgs e)
    {
        // int.MinValue is passed as the partial-shipment id, so this search is not limited to one
        // shipment.
        int idPartialShipment = int.MinValue;
        // int.Parse requires the hidden traffic-number field to hold an integer, or the handler
        // throws before any validation.
        int intNumeroTrafico = int.Parse(txtIdNumeroTrafico.Value);

        lblerrorMessagesGrid.Text = string.Empty;

        // An empty operation id stops the search and shows the localized EntOperacionReq message.
        if (txtIdImpoExpo.Value.Trim() == "")
        {
            custError.ErrorMessage = LocRM.GetString("EntOperacionReq");
            custError.IsValid = false;
        }
        else
        {
            string strReferencia = txtNumeroTrafico.Value.Trim();
            string strNoFactura = txtNumeroFactura.Value.Trim();

            int iUbicacion = int.MinValue;
            // Location and country keep int.MinValue when the location field is empty or no
            // country is in ViewState.
            if (txtIdUbicacionMerc.Value != string.Empty)
                iUbicacion = int.Parse(txtIdUbicacionMerc.Value.ToString());

            int iPais = int.MinValue;
            if (ViewState["IdPaisOperacion"] != null)
                iPais = int.Parse(ViewState["IdPaisOperacion"].ToString());

            string sConn = ApplicationSettings.ConnectionString;

            // The payment date is sent as eight-digit year-month-day text. Today's date is used
            // when the payment-date box is empty, and Convert.ToDateTime parses the box using the
            // current culture.
            string sdate = DateTime.Today.ToString("yyyyMMdd");
            if (txtFechaPago.Text != string.Empty)
                sdate = Convert.ToDateTime(txtFechaPago.Text).ToString("yyyyMMdd");

            // ListItem.ToString returns the item's text, so the selected clave's text is sent.
            string ClavePedimento = cmbClavesPedimentos.Items[cmbClavesPedimentos.SelectedIndex].ToString();

            DataSet ds = null;

            bool MulitLocation = chkMultiLocation.Checked;

            // The traffic number is passed twice, in two parameter positions. Company id and
            // culture come from Session, and the operation type comes from ViewState.
            ds = clsPrepedimento.ConsultarDetalleParaPrepedimentoShipmentTrafico(sConn,
                                                              int.Parse(Session["IdCompania"].ToString()),
                                                              int.Parse(txtIdImpoExpo.Value.Trim()),
                                                              intNumeroTrafico,
                                                              strReferencia,
                                                              idPartialShipment,
                                                              strNoFactura,
                                                              iUbicacion,
                                                              "",
                                                              ViewState["IdTipoOperacion"].ToString(),
                                                              sdate,
                                                              Session["culture"].ToString(),
                                                              iPais,
                                                              ClavePedimento,
                                                              MulitLocation,
                                                              intNumeroTrafico);

            // The result is used as table 0 = matches, table 1 = detail lines and table 2 = error
            // codes. Fewer than two tables is reported as a traffic without details.
            if (ds.Tables.Count < 2)
            {
                custError.ErrorMessage = LocRM.GetString("TraficoSinDetalles");
                custError.IsValid = false;
            }
            else
            {
                DataTable dtResultado = ds.Tables[0];
                DataTable dtDetalle = ds.Tables[1];
                DataTable dtErrores = ds.Tables[2];

                // Buttons, legend and grid are hidden before the results are read. They come back
                // only on the successful detail path further down.
                btnActualizarTasas.Visible = false;
                btnActualizarUMCPedimento.Visible = false;
                lblLeyendaPS.Visible = false;

                grdDetalleTrafico.Visible = false;
                if (dtErrores.Rows.Count > 0)
                {
                    // Each recognized error code overwrites ErrorMessage, so with several errors
                    // the last recognized one is shown. Unrecognized codes change no message but
                    // still make the validator invalid.
                    foreach (DataRow drError in dtErrores.Rows)
                    {
                        switch (drError[0].ToString())
                        {
                            case "FacturaInexistente":
                                custError.ErrorMessage = Resources.SupplyTrack.InvalidInvoice;
                                break;
                            case "ParteYProveedorIncorrecto":
                                custError.ErrorMessage = Resources.SupplyTrack.ParteProveedorIncorrecto;
                                break;
                            case "FacturasMismoNumeroProveedor":
                                custError.ErrorMessage = Resources.SupplyTrack.FacturasMismoNumeroProveedor;
                                break;
                            default:
                                break;
                        }
                    }
                    custError.IsValid = false;
                }
                else
                {
                    // This step runs only when no location was chosen yet.
                    if (dtResultado.Rows.Count > 0 && txtIdUbicacionMerc.Value.Trim() == "")
                    {
                    	// More than one match means the location is ambiguous. The user is asked
                    	// to refine the search and the handler returns without binding details.
                    	if (dtResultado.Rows.Count > 1)
                    	{
                    		grdDetalleTrafico.Visible = false;
                			custError.ErrorMessage = LocRM.GetString("AfinaBusquedaTraficoFactura");
                            custError.IsValid = false;
                            return;
                    	}
                    	else if (txtIdUbicacionMerc.Value.Trim() != dtResultado.Rows[0]["IdUbicacion"].ToString().Trim())
                        {
                            // A single match supplies the location. The frozen-data display is
                            // used when the page was opened with an IdPrepedimento query value,
                            // and the plain display is used otherwise.
                            txtIdUbicacionMerc.Value = dtResultado.Rows[0]["IdUbicacion"].ToString().Trim();
                            if (Request.QueryString["IdPrepedimento"] != null)
                                DesplegarDatosUbicacionAplicarCongelados(lblDatosUbicacion, int.Parse(txtIdUbicacionMerc.Value), 2);
                            else
                                DesplegarDatosUbicacion(lblDatosUbicacion, int.Parse(txtIdUbicacionMerc.Value.Trim()));
                        }
                    }

                    if (dtDetalle.Rows.Count > 0)
                    {
                        for (int i = 0; i < dtDetalle.Rows.Count; i++)
                        {
                            // Supplier-part ids are appended as a comma list. The field is not
                            // cleared here, so repeated searches keep adding to it: with "3"
                            // already stored and rows 5 and 9 the value becomes "3,5,9".
                            if (hdnIdParteMetodoVal.Value == "" || hdnIdParteMetodoVal.Value == null)
                            {
                                hdnIdParteMetodoVal.Value += dtDetalle.Rows[i]["IdParteProveedor"].ToString();
                            }
                            else
                            {
                                hdnIdParteMetodoVal.Value += "," + dtDetalle.Rows[i]["IdParteProveedor"].ToString();
                            }
                        }

                        btnActualizarTasas.Visible = true;
                        btnActualizarUMCPedimento.Visible = true;
                        // The legend appears only when the operation type in ViewState is "1".
                        if (ViewState["IdTipoOperacion"].ToString() == "1")
                            lblLeyendaPS.Visible = true;

                        // The traffic number shown is replaced with the value from the first
                        // detail row.
                        txtNumeroTrafico.Value = dtDetalle.Rows[0]["Trafico"].ToString();

                        tblGrdDetalleTrafico.Visible = dtDetalle.Rows.Count > 0;
                        grdDetalleTrafico.DataSource = dtDetalle;
                        grdDetalleTrafico.DataBind();
                        grdDetalleTrafico.Visible = true;
                        FormatoGridDetTrafico();

                        upDetails.Update();
                        // The reference is filled from the traffic number only when empty. Values
                        // are loaded only when grdPartidas has no rows, so existing partidas are
                        // not replaced.
                        if (txtReferencia.Text.Trim() == "")
                            txtReferencia.Text = txtNumeroTrafico.Value;
                        if (grdPartidas.Items.Count == 0)
                            loadValores(dtDetalle);

                        LoginInfo oLogInfo = getLoginInfo();
                        SecurityBLL objSecurityBLL = new SecurityBLL(oLogInfo);

                        // Users without this role get every editable control in each bound row
                        // locked. The casts use 'as' and are then used directly, so every row
                        // template must contain all these controls.
                        if (!objSecurityBLL.IsInRole("1756"))
                        {
                            for (int g = 0; g < grdDetalleTrafico.Items.Count; g++)
                            {
                                TextBox txtCantidadUMC = grdDetalleTrafico.Items[g].FindControl("txtCantidadUMC") as TextBox;
                                TextBox txtCantidadUMCPedimento = grdDetalleTrafico.Items[g].FindControl("txtCantidadUMCPedimento") as TextBox;
                                TextBox txtCantidad = grdDetalleTrafico.Items[g].FindControl("txtCantidadUMT") as TextBox;

                                HtmlInputRadioButton radIGI = grdDetalleTrafico.Items[g].FindControl("radIGI_IGE") as HtmlInputRadioButton;
                                HtmlInputRadioButton radA = grdDetalleTrafico.Items[g].FindControl("radAL") as HtmlInputRadioButton;
                                HtmlInputRadioButton radT = grdDetalleTrafico.Items[g].FindControl("radTL") as HtmlInputRadioButton;
                                HtmlInputRadioButton radPS = grdDetalleTrafico.Items[g].FindControl("radPS") as HtmlInputRadioButton;
                                DropDownList cmbSectores = grdDetalleTrafico.Items[g].FindControl("cmbSectores") as DropDownList;

                                txtCantidadUMC.Enabled = false;
                                txtCantidadUMCPedimento.Enabled = false;
                                txtCantidad.Enabled = false;
                                cmbSectores.Enabled = false;

                                HtmlInputText txtIGI = grdDetalleTrafico.Items[g].FindControl("txtIGI") as HtmlInputText;
                                HtmlInputText txtA = grdDetalleTrafico.Items[g].FindControl("txtAL") as HtmlInputText;
                                HtmlInputText txtT = grdDetalleTrafico.Items[g].FindControl("txtTL") as HtmlInputText;
                                HtmlInputText txtPS = grdDetalleTrafico.Items[g].FindControl("txtPS") as HtmlInputText;

                                txtIGI.Disabled = true;
                                txtA.Disabled = true;
                                txtT.Disabled = true;
                                txtPS.Disabled = true;

                                radIGI.Disabled = true;
                                radA.Disabled = true;
                                radT.Disabled = true;
                                radPS.Disabled = true;

                                txtPS.Value = "0.0";//reseteamos el valor ya que si es de IGE lo manda diferente. 
                            }
                        }
                    }
                    else
                    {
                        // Table 1 came back with no rows, which is reported as traffic or invoice
                        // not found.
                        custError.ErrorMessage = LocRM.GetString("TraficoFacturaNoExiste");
                        custError.IsValid = false;
                    }
                }
            }
        }
    }

    protected void btnAplicarEmbarques_OnClick(object sender, EventArgs e)
    {
        PartialShipmentSubdivision ObjEmbarquesParciales = new PartialShipmentSubdivision();
        PartialShipmentSubdivisionBLL ObjEmbarquesParcialesBLL = new PartialShipmentSubdivisionBLL(getLoginInfo());
        // All links for the detail line are deleted first, so after the loop only the checked
        // shipments remain linked.
        ObjEmbarquesParcialesBLL.DeletePartialShipmentSubdivisionByIdDetallePrep(int.Parse(hdnGrdIdDetallePrepedimento.Value));
        for (int i = 0; i < grdEmbarques.Rows.Count; i++)
        {
            // Column 0 holds the shipment id as text and column 3 holds the selection checkbox;
            // the same layout is read in btnEmbarques_Click.
            CheckBox ChkSelect = (CheckBox)grdEmbarques.Rows[i].Cells[3].FindControl("chkSelect");
            if (ChkSelect.Checked)
            {
                // One object is reused for every row, with its fields overwritten before each
                // insert or delete. Origen is always 'P' here.
                ObjEmbarquesParciales.IdDetallePrepedimento = int.Parse(hdnGrdIdDetallePrepedimento.Value);
                ObjEmbarquesParciales.IdPartialShipment = int.Parse(grdEmbarques.Rows[i].Cells[0].Text);
                ObjEmbarquesParciales.Origen = 'P';
                ObjEmbarquesParciales.FechaCreacion = System.DateTime.Now;
                ObjEmbarquesParcialesBLL.InsertPartialShipmentSubdivision(ObjEmbarquesParciales);
            }
            else
            {
                // Unchecked rows also get a targeted delete, although the bulk delete above
                // already removed every link for this detail line.
                ObjEmbarquesParciales.IdPartialShipment = int.Parse(grdEmbarques.Rows[i].Cells[0].Text);
                ObjEmbarquesParciales.IdDetallePrepedimento = int.Parse(hdnGrdIdDetallePrepedimento.Value);
                ObjEmbarquesParcialesBLL.DeletePartialShipmentSubdivisionByPedimento(ObjEmbarquesParciales);
            }
        }
        // The dialog is closed and the hidden flag set to "0", matching the "1" set when
        // btnEmbarques_Click opens it.
        dlgEmbarques.VisibleOnLoad = false;
        hdnShowDlgEmbarque.Value = "0";

    }

    protected void btnAplicarEmbarquesRemesas_OnClick(object sender, EventArgs e)
    {
        PartialShipmentSubdivision ObjEmbarquesParciales = new PartialShipmentSubdivision();
        PartialShipmentSubdivisionBLL ObjEmbarquesParcialesBLL = new PartialShipmentSubdivisionBLL(getLoginInfo());
        // Same replace-all pattern as btnAplicarEmbarques_OnClick, but keyed by the remesa id. It
        // has no per-row delete and does not close the dialog.
        ObjEmbarquesParcialesBLL.DeletePartialShipmentSubdivisionByIdRemesa(int.Parse(hdnIdRemesaEmbarques.Value));
        for (int i = 0; i < grdEmbarquesRemesas.Rows.Count; i++)
        {
            CheckBox ChkSelect = (CheckBox)grdEmbarquesRemesas.Rows[i].Cells[3].FindControl("chkSelect");
            if (ChkSelect.Checked)
            {
                ObjEmbarquesParciales.IdRemesa = int.Parse(hdnIdRemesaEmbarques.Value);
                ObjEmbarquesParciales.IdPartialShipment = int.Parse(grdEmbarquesRemesas.Rows[i].Cells[0].Text);
                ObjEmbarquesParciales.FechaCreacion = System.DateTime.Now;
                ObjEmbarquesParciales.Origen = 'P';
                ObjEmbarquesParcialesBLL.InsertPartialShipmentSubdivision(ObjEmbarquesParciales);
            }
        }
    }

    /// <summary>
    /// Members map to grdRemesas cell indexes by position, from IdRemesaHidden = 0 to ChBoxModule =
    /// 18, with Select = 13 and Edit = 16. Reordering members shifts the cells that
    /// RemesasConcluidas reads.
    /// </summary>
    public enum EnumRemesa
    {
        IdRemesaHidden,
        IdRemesa,
        IdPrepedimento,
        Number,
        DateCreation,
        Containers,
        IdentificadorTransporte,
        Bundles,
        PesoBruto,
        IdRecintoFiscalizado,
        SentCustomBroker,
        eDocument,
        COVE,
        Select,
        Comments,
        Print,
        Edit,
        Delete,
        ChBoxModule
    }


    /// <summary>
    /// Declaration order gives values 0 (IdRemesaDetailHidden) through 13
    /// (OpenPopAddInvoicesToRemesas).
    /// </summary>
    public enum EnumRemesaDetail
    {
        IdRemesaDetailHidden,
        hdIdRemesa,
        Number,
        NumeroFactura,
        eDocument,
        FechaFactura,
        Name,
        FactorMoneda,
        Vinculo,
        ComercialValue,
        CurrencyName,
        Edit,
        Delete,
        OpenPopAddInvoicesToRemesas
    }

    protected void grdRemesas_Command(object sender, DataGridCommandEventArgs e)
    {
        // The cast requires every command in this grid to come from a Button. Any other source
        // throws InvalidCastException.
        String sCmd = ((Button)e.CommandSource).CommandName;

        
        #region Embarques
        // Only the "Embarques" command is handled here; any other command name does nothing.
        if (sCmd == "Embarques")
        {
            
            HiddenField hdnIdRemesa = (HiddenField)e.Item.Cells[0].FindControl("IdRemesaHidden");
            // The remesa id comes from the command argument, not from the hidden field in the
            // first cell.
            int idRemesa = Convert.ToInt32(e.CommandArgument);
            PartialShipmentBLL ObjPartialShipment = new PartialShipmentBLL(SupplyTrackPage.getLoginInfo());
            IList<PartialShipment> LstEmbarques = new List<PartialShipment>();
            
       

            LstEmbarques = ObjPartialShipment.SelectEmbarqueXRemesa(idRemesa);

            // The shipment-selection grid is bound and refreshed only when the remesa has more
            // than one shipment; with one or none nothing changes.
            if (LstEmbarques.Count > 1)
            {
                hdnIdRemesaEmbarques.Value = idRemesa.ToString();
                grdEmbarquesRemesas.DataSource = LstEmbarques;
                grdEmbarquesRemesas.DataBind();

                PartialShipmentSubdivisionBLL ObjPartialShipmentSBDV = new PartialShipmentSubdivisionBLL(SupplyTrackPage.getLoginInfo());
                IList<PartialShipmentSubdivision> LstPartialShipmentSBDV = new List<PartialShipmentSubdivision>();

                LstPartialShipmentSBDV = ObjPartialShipmentSBDV.SelectPartialShipmentSubdivisionByIdRemesa(idRemesa);
                // Every row whose shipment id matches an existing link to this remesa has its
                // checkbox pre-checked. Rows are never unchecked here.
                foreach (PartialShipmentSubdivision ObjItem in LstPartialShipmentSBDV)
                {
                    if (ObjItem.IdRemesa != null)
                    {
                        for (int i = 0; i < grdEmbarquesRemesas.Rows.Count; i++)
                        {
                            if (int.Parse(grdEmbarquesRemesas.Rows[i].Cells[0].Text) == ObjItem.IdPartialShipment)
                            {

                                CheckBox ChkSelect = (CheckBox)grdEmbarquesRemesas.Rows[i].Cells[3].FindControl("chkSelect");
                                ChkSelect.Checked = true;
                            }
                        }
                    }
                }
                
             UpdEmbarquesRemesas.Update();   
            }
        }
        #endregion
    }

    /// <summary>
    /// Returns, as text, the lowest positive number not yet used by a remesa of this prepedimento.
    /// This holds only if the rows come in ascending order.
    /// </summary>
    private string GetNumeroConsecutivo(int IdPrepedimento)
    {
        RemesaBLL ObjBLL = new RemesaBLL(SupplyTrackPage.getLoginInfo());
        DataSet dsNumbers = ObjBLL.SelectNumberRemesaByIdPrepedimento(IdPrepedimento);
        int Consecutivo = 1;
        if (dsNumbers != null && dsNumbers.Tables.Count > 0)
        {
            if (dsNumbers.Tables[0].Rows.Count > 0)
            {
                int Number;
                // Walking the rows, a gap is found when the counter is below the stored number.
                // For numbers 1, 2, 4 the counter passes 1 and 2 and stops at 3, so "3" is
                // returned. For 1, 2, 3 the loop ends and "4" is returned, and with no rows the
                // result is "1".
                foreach (DataRow Item in dsNumbers.Tables[0].Rows)
                {
                    Number = int.Parse(Item["number"].ToString());
                    if (Consecutivo < Number)
                        return Consecutivo.ToString(); 
                    Consecutivo ++;
                }
            }
        }
        return Consecutivo.ToString();
    }
    
    public bool TieneDetalleRemesa(int IdRemesa)
    {
        RemesaBLL ObjBLL = new RemesaBLL(SupplyTrackPage.getLoginInfo());
        // Delegates directly to RemesaBLL.TieneDetalleRemesa with the given remesa id.
        return ObjBLL.TieneDetalleRemesa(IdRemesa);
    }

    public void RemesasConcluidas()
    {
        Pedimento Pedimento = new PedimentoBLL(SupplyTrackPage.getLoginInfo()).Select(this.IdPrepedimento);
        String sCmd = string.Empty;
        HiddenField hd;
        // Nothing is changed when the pedimento's Closed value reads "C".
        if (Pedimento.Closed.ToString() != "C")
        {
            foreach (DataGridItem Item in grdRemesas.Items)
            {
                hd = (HiddenField)Item.Cells[(int)EnumRemesa.IdRemesaHidden].FindControl("IdRemesaHidden");
                RemesaBLL ObjBLL = new RemesaBLL(SupplyTrackPage.getLoginInfo());
                
                // The selection checkbox is enabled for each row whose hidden remesa id is present
                // and for which IsRemesaModulada is false. No checkbox is ever disabled here.
                if (hd != null && !string.IsNullOrEmpty(hd.Value) && !IsRemesaModulada(Convert.ToInt32(hd.Value)))
                {
                    Button btnEditRemesa = (Button)Item.Cells[(int)EnumRemesa.Edit].FindControl("btnEditRemesa");
                    CheckBox chkBox = (CheckBox)Item.Cells[(int)EnumRemesa.Select].FindControl("chBoxSelectRemesa");
                    chkBox.Enabled = true;
                 }
             
            }

        }
    }

    protected void btnEmbarques_Click(object sender, EventArgs e)
    {
        Button boton = (Button)sender;
        // The button's CommandArgument carries the detail-line id. It is saved in
        // hdnGrdIdDetallePrepedimento so btnAplicarEmbarques_OnClick applies the choices to the
        // same line.
        int idDetPrep = int.Parse(boton.CommandArgument);
        PartialShipmentBLL ObjPartialShipment = new PartialShipmentBLL(SupplyTrackPage.getLoginInfo());
        IList<PartialShipment> LstEmbarques = new List<PartialShipment>();
        LstEmbarques = ObjPartialShipment.SelectEmbarqueXDetallePedimento(idDetPrep);
        hdnGrdIdDetallePrepedimento.Value = idDetPrep.ToString();


        grdEmbarques.DataSource = LstEmbarques;
        grdEmbarques.DataBind();
        PartialShipmentSubdivisionBLL ObjPartialShipmentSBDV = new PartialShipmentSubdivisionBLL(SupplyTrackPage.getLoginInfo());
        IList<PartialShipmentSubdivision> LstPartialShipmentSBDV = new List<PartialShipmentSubdivision>();

        LstPartialShipmentSBDV = ObjPartialShipmentSBDV.SelectPartialShipmentSubdivisionByIdDetallePrep(idDetPrep);
        // Existing links for this detail line pre-check the matching shipment rows. Column 0 must
        // hold the id as an integer, or int.Parse throws.
        foreach (PartialShipmentSubdivision ObjItem in LstPartialShipmentSBDV)
        {
            if (ObjItem.IdDetallePrepedimento != null)
            {
                for (int i = 0; i < grdEmbarques.Rows.Count; i++)
                {
                    if (int.Parse(grdEmbarques.Rows[i].Cells[0].Text) == ObjItem.IdPartialShipment)
                    {

                        CheckBox ChkSelect = (CheckBox)grdEmbarques.Rows[i].Cells[3].FindControl("chkSelect");
                        ChkSelect.Checked = true;
                    }
                }
            }
        }
        // The dialog is opened and the hidden flag set to "1", so the page shows it after the
        // partial update.
        dlgEmbarques.VisibleOnLoad = true;
        hdnShowDlgEmbarque.Value = "1";

        UpdEmbarques.Update();
    }

    protected void grdShipments_SelectedIndexChanged(object sender, EventArgs e)
    {
        GridViewRow row = grdShipments.SelectedRow;

        // The selected row's hidden shipment id becomes the chosen shipment. The dialog is closed
        // before the traffic detail is queried.
        HiddenField hdnIdPartialShipment = (HiddenField)row.FindControl("IdPartialShipment");


        hdnIdEmbarque.Value = hdnIdPartialShipment.Value;
        dlgShipments.VisibleOnLoad = false;
        hdnShowDlgShipments.Value = "0";
        // Both arguments are int.MinValue; what the method does with them is decided inside
        // ConsultarDetalleTrafico.
        ConsultarDetalleTrafico(int.MinValue, int.MinValue);

    }

    protected void grdShipments_RowDataBound(object sender, System.Web.UI.WebControls.GridViewRowEventArgs e)
    {
        // Header, footer and other non-data rows keep their link unchanged.
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            HyperLink hprLink = (HyperLink)e.Row.FindControl("ShipmentNumber");
            if (hprLink != null)
            {
                
                string NumeroE = hprLink.Text;
                // The link's text, the shipment number, becomes the IdPartialShipment query value
                // of the popup. "&Compra=1" is added only when the page's operation type is
                // Compra.
                hprLink.NavigateUrl = "javascript:var w =window.open('../WEB/Forms/Pop_PartialShipments.aspx?IdPartialShipment=" + NumeroE + (IdTipoOperacion == (int)MELTEMEX.SupplyTrack.Clases.Enums.eTipoOperacion.Compra ? "&Compra=1" : "" ) +"','','width=800,height=500,top=100,left=100,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes')";
            }
        }
    }

    #endregion

    #region Web Services

    /// <summary>
    /// Absolute addresses of page methods on Prepedimento.aspx, built from the configured site
    /// address when the page object is created.
    /// </summary>
    public string ConfirmCopySeals = ApplicationSettings.SiteAddress + "/Formas/Prepedimento.aspx/ConfirmCopySealsWS";
    public string AgruparPartidas = ApplicationSettings.SiteAddress + "/Formas/Prepedimento.aspx/AgruparPartidasWS";
    #endregion

    #region Fields

    private bool bandComboPatenteCongelado = false;
    /// <summary>
    /// These two flags are static, so one value is shared by every request and every user in the
    /// application domain instead of being kept per page instance.
    /// </summary>
    private static bool banderaClosePed = false;
    private static bool VisiblebtnPaymentRequsition = false;

    #endregion
}
#pragma warning restore 1591

}
