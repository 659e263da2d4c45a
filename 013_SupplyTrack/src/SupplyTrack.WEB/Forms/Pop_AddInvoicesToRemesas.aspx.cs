/*
 * Drives a pop-up page that finds invoice detail lines for a prepedimento and links them to its
 * remesas. The search can run by invoice, by traffic record or by partial shipment. A search
 * builds a flat list of FacturaDetalle rows, keeps it in ViewState through lstFacturaDetalleFinal,
 * and binds it as a master grid of invoices whose RowDataBound fills a nested detail grid for each
 * invoice. Adding reads the remesa chosen and the quantity entered on each detail row, checks that
 * each remesa keeps a single eDocument and that no quantity exceeds what is still available, then
 * inserts RemesaDetail records and, when the Contingencia setting is on, requests invoice
 * signatures. Edit, update and delete handlers on the detail grid find their row through the
 * rowSelectedIndex hidden field, which holds 'IdFactura,rowIndex', and rebind from the ViewState
 * list; per-request dictionaries cache repeated lookups and static page methods serve client-side
 * autocomplete and unit conversion.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using SupplyTrack.BLL;
using System.Data;
using System.Web.Services;
using Newtonsoft.Json;
using SupplyTrack.Exceptions;
using SupplyTrack.WEB.Forms;
using MELTEMEX.SupplyTrack.Clases;


namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_AddInvoicesToRemesas : SupplyTrackPage
    {
        #region Cache Dictionaries

        /// <summary>
        /// Per-request caches: the page object is recreated on every request, so each dictionary
        /// starts null and is filled lazily by its Get...Cache method. Entries are never refreshed
        /// within the request, and a null returned by a BLL Select is stored and returned like any
        /// other value.
        /// </summary>
        private Dictionary<int, FacturaDetalle> dicFacturaDetalleCache;
        private Dictionary<int, Factura> dicFacturaCache;
        /// <summary>
        /// Stored RemesaDetail lists keyed by IdRemesa, used by the eDocument checks; a list read
        /// earlier in the request is not reread after inserts.
        /// </summary>
        private Dictionary<int, IList<RemesaDetail>> dicRemesaDetail;
        /// <summary>
        /// Remesa lists keyed by IdPrepedimento for the remesa drop-downs, so every grid row binds
        /// its list from a single query per request.
        /// </summary>
        private Dictionary<int, IList<Remesa>> dicRemesasByIdPrepedimentoCache;
        private Dictionary<int, Pedimento> dicPedimentoCache;

        #endregion Cache Dictionaries

        /// <summary>
        /// Outcome of AddInvoiceToRemesa, which btnAddAndClose_Click switches on to decide whether
        /// to close the window, reload the opener or show errors.
        /// </summary>
        private enum EnumResultInvoiceToRemesa
        {
            NoInserted = 0,
            Inserted = 1,
            ConfirmCopySeals = 2
        }

        /// <summary>
        /// Public enum whose 17 members are numbered 0 to 16 in declaration order, named after
        /// labels, links and columns of the invoice-detail grid.
        /// </summary>
        public enum EnumDetalleRemesa
        {
            lblIdFactura,
            lblIdDetalleFactura,
            lblRestanteUMC,
            lblNewCantidadUMC,
            RemesaNumber,
            lkbInvoice,
            eDocument,
            Item,
            lkbNumeroParteCompania,
            lblDescParteIngles,
            lblCantidadUMP,
            UMP,
            lblCantidadUMC,
            UMC,
            lblTotal,
            Delete,
            Edit

        }

        /// <summary>
        /// Reads IdPrepedimento from the query string on every access: a missing key gives 0 and a
        /// value that is not an integer gives -1, so callers test &gt; 0 for a usable id. For
        /// example '?IdPrepedimento=abc' yields -1.
        /// </summary>
        private int IdPrepedimento
        {

            get
            {
                int Value = 0;

                if (this.Request.QueryString["IdPrepedimento"] != null)
                {
                    // TryParse leaves Value at 0 on failure; the -1 keeps a malformed id apart
                    // from a missing one.
                    if (!int.TryParse(this.Request.QueryString["IdPrepedimento"], out Value))
                    {
                        Value = -1;
                    }
                }

                return Value;
            }
        }

        /// <summary>
        /// Same rules as IdPrepedimento: 0 when absent, -1 when not an integer. A positive value
        /// opens the page on one existing remesa, and Page_Load, GetRemesasByIdPrepedimentoCache
        /// and VerficaRelacionDODA all branch on it.
        /// </summary>
        private int IdRemesa
        {

            get
            {
                int Value = 0;

                if (this.Request.QueryString["IdRemesa"] != null)
                {
                    if (!int.TryParse(this.Request.QueryString["IdRemesa"], out Value))
                    {
                        Value = -1;
                    }
                }

                return Value;
            }
        }

        /// <summary>
        /// True whenever the SearchDetails key is present, whatever its value, so
        /// '?SearchDetails=0' also yields true; the flag is copied into every FacturaDetalleFinder
        /// built on this page.
        /// </summary>
        private bool SearchDetails
        {
            get
            {

                bool SearchDetails = false;

                if (this.Request.QueryString["SearchDetails"] != null)
                {
                    SearchDetails = true;

                }
                return SearchDetails;
            }
        }



        /// <summary>
        /// Relative path of the GetListOD page method, in the Page.aspx/Method form used to call
        /// ASP.NET page methods from script.
        /// </summary>
        public string URLWSOD
        {
            get
            {
                return "Pop_AddInvoicesToRemesas.aspx/GetListOD";

            }
        }
        /// <summary>
        /// Same form of path for the GetListEmbarques page method.
        /// </summary>
        public string URLWSGetListEmbarques
        {
            get { return "Pop_AddInvoicesToRemesas.aspx/GetListEmbarques"; }
        }

        /// <summary>
        /// Loads the pedimento from the BLL on every read, with no caching, so grid bindings that
        /// read it once per row repeat the query. Elsewhere on the page the value 1 adds Compra=1
        /// to shipment links, and the value 2 turns Compra off in searches.
        /// </summary>
        public int TipoOperacion
        {
            get
            {
                PedimentoBLL pedimentoBLL = new PedimentoBLL(getLoginInfo());
                Pedimento pedimento = pedimentoBLL.Select(IdPrepedimento);
                return pedimento.TipoOperacion;
            }
        }

        /// <summary>
        /// True when a partial shipment id sits in txtIdNumeroEmbarque. The id may come from the
        /// shipments dialog, from the single match found by btnSearch_Click, or from the remesa on
        /// first load; empty and '-1' both mean no shipment. While this holds, search, binding and
        /// insertion all switch to shipment-based behaviour.
        /// </summary>
        public bool ByShipment
        {
            get
            {
                if (!string.IsNullOrEmpty(txtIdNumeroEmbarque.Value) && txtIdNumeroEmbarque.Value != "-1")
                    return true;
                else
                    return false;

            }

        }

        /// <summary>
        /// Page method with session enabled (the true argument) for the shipment autocomplete. It
        /// queries matches for the typed text within the prepedimento and returns at most the first
        /// 10. IdPrepedimento arrives as text, and int.Parse throws if it is not an integer.
        /// </summary>
        [WebMethod(true)]
        public static IList<ObjectWS> GetListOD(string value, string IdPrepedimento)
        {
            ShipmentTraficoBLL shipmentTraficoBLL = new ShipmentTraficoBLL(getLoginInfo());
            IList<ObjectWS> list = shipmentTraficoBLL.GetListShipmentByNumber(value, int.Parse(IdPrepedimento));
            list = list.Take(10).ToList();
            return list;
        }

        /// <summary>
        /// Page method for the partial-shipment autocomplete. The typed value must itself be a
        /// shipment number: text that is not an integer returns an empty list without a query.
        /// tipoOperacion '1' marks a purchase (Compra) and any other string a sale; the search is
        /// limited to the logged-in company.
        /// </summary>
        [WebMethod(true)]
        public static IList<ObjectWS> GetListEmbarques(string value, string tipoOperacion)
        {
            IList<ObjectWS> listEmbarques = new List<ObjectWS>();
            int numeroEmbarque = -1;
            if (int.TryParse(value, out numeroEmbarque))
            {
                PartialShipmentBLL partialShipmentBLL = new PartialShipmentBLL(getLoginInfo());
                PartialShipment partialShipment = new PartialShipment();
                partialShipment.IdPartialShipment = numeroEmbarque;
                partialShipment.Compra = tipoOperacion == "1";
                partialShipment.IdCompania = getLoginInfo().IdCompany;

                listEmbarques = partialShipmentBLL.GetListEmbarquesByNumber(partialShipment);
            }
            return listEmbarques;
        }

        /// <summary>
        /// Runs on every request. The first load with a positive IdPrepedimento sets up invoice
        /// search mode. With a positive IdRemesa it also preloads that remesa: its shipment, its
        /// number in the locked autocomplete and its invoice details. On every request, including
        /// postbacks, the inputs are then locked through RemesaModulada if that remesa is already
        /// modulated.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // The shipments dialog stays visible only while hdnShowDlgShipments is '1', which
            // btnSearch_Click sets when an invoice matches several shipments; otherwise it is
            // hidden on each load.
            if (hdnShowDlgShipments.Value == "0")
            {
                dlgShipments.VisibleOnLoad = false;
            }

            if (!IsPostBack)
            {

                if (IdPrepedimento > 0)
                {
                    // Written only here, on first load with a valid id; postback handlers read the
                    // prepedimento back from this hidden field with int.Parse.
                    hdnIdPrepedimento.Value = IdPrepedimento.ToString();
                    txtRemesasNumber.IdPrepedimento = IdPrepedimento.ToString();
                    BuscarPorFactura.Visible = true;
                    BuscarPorTrafico.Visible = false;
                    BuscarPorEmbarque.Visible = false;

                    if (IdRemesa > 0)
                    {
                        PartialShipmentBLL partialShipmentBLL = new PartialShipmentBLL(getLoginInfo());
                        // Setting txtIdNumeroEmbarque makes ByShipment true, so the preloaded
                        // details below are searched by shipment.
                        int idPartialShipment = partialShipmentBLL.SelectShipmentByRemesa(IdRemesa);
                        if (idPartialShipment > 0)
                        {
                            txtIdNumeroEmbarque.Value = idPartialShipment.ToString();
                        }

                        Fill_txtRemesasNumber(IdRemesa);
                        // The remesa is fixed: phBotones is shown while the search, add and cancel
                        // buttons are hidden.
                        txtRemesasNumber.Enabled(false);
                        phBotones.Visible = true;
                        btnSearch.Visible = false;
                        btnAddAndClose.Visible = false;
                        btnCancel.Visible = false;

                        // Empty filters list every detail of the remesa; the call also fills
                        // lstFacturaDetalleFinal, which the grid binding reads.
                        Fill_grdDetalleFacturas(SearchInvoiceDetails(IdPrepedimento, IdRemesa, string.Empty, string.Empty, string.Empty));

                    }
                    else
                    {
                        // Without a remesa the grid starts empty until a search runs.
                        Inicializar_grdDetalleFacturas();
                    }


                }

            }

            RemesaBLL remesaBLL = new RemesaBLL(getLoginInfo());
            Remesa remesa = new Remesa();
            // Checked on postbacks too, so a remesa that becomes modulated while the window is
            // open locks the inputs on the next request.
            if (IdRemesa > 0 && IdPrepedimento > 0)
                if (remesaBLL.IsRemesaModulada(IdRemesa))
                    RemesaModulada();
        }

        /// <summary>
        /// Switches the visible search panel: 'F' shows the invoice fields, 'T' the traffic fields,
        /// and any other value (the 'E' shipment option tested elsewhere) the shipment fields. Each
        /// switch empties the invoice grid, so Add only sees rows from a search in the new mode.
        /// </summary>
        protected void rblTipoBusqueda_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (rblTipoBusqueda.SelectedValue == "F")
            {
                BuscarPorTrafico.Visible = false;
                BuscarPorFactura.Visible = true;
                BuscarPorEmbarque.Visible = false;
                Inicializar_grdDetalleFacturas();
            }
            else if (rblTipoBusqueda.SelectedValue == "T")
            {
                BuscarPorTrafico.Visible = true;
                BuscarPorFactura.Visible = false;
                BuscarPorEmbarque.Visible = false;
                Inicializar_grdDetalleFacturas();
            }
            else
            {
                BuscarPorTrafico.Visible = false;
                BuscarPorFactura.Visible = false;
                BuscarPorEmbarque.Visible = true;
                Inicializar_grdDetalleFacturas();

            }
        }

        /// <summary>
        /// Loads the remesa and copies its prepedimento, number and id into the autocomplete;
        /// SearchInvoiceDetailsByFields later reads valueID as the IdRemesa filter. Nothing changes
        /// if the remesa is not found.
        /// </summary>
        private void Fill_txtRemesasNumber(int IdRemesa)
        {
            RemesaBLL remesaBLL = new RemesaBLL(getLoginInfo());
            Remesa remesa = remesaBLL.Select(IdRemesa);

            if (remesa != null)
            {
                txtRemesasNumber.IdPrepedimento = remesa.IdPrepedimento.ToString();
                txtRemesasNumber.Text = remesa.Number.ToString();
                txtRemesasNumber.valueID = remesa.IdRemesa.ToString();
            }

        }

        /// <summary>
        /// In invoice mode the handler first asks which partial shipments hold the searched
        /// invoices. Exactly one is taken automatically; several open a dialog and defer the search
        /// to grdShipments_SelectedIndexChanged or btnAplyShipment_Click; none searches without a
        /// shipment. Traffic and shipment modes search directly.
        /// </summary>
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                if (rblTipoBusqueda.SelectedValue == "F") //Si la información es por factura, se muestran los numeros de embarques
                {
                    LoginInfo loginInfo = getLoginInfo();
                    PedimentoBLL pedimentoBLL = new PedimentoBLL(loginInfo);
                    Pedimento pedimento = pedimentoBLL.Select(IdPrepedimento);
                    // Compra defaults to true and turns false only for TipoOperacion 2, so a
                    // missing pedimento searches as a purchase.
                    bool Compra = true;
                    if (pedimento != null)
                    {
                        if (pedimento.TipoOperacion == 2)
                        {
                            Compra = false;
                        }
                    }

                    SettingsBLL settingsBLL = new SettingsBLL(loginInfo);
                    Settings settings = new Settings();
                    // The Contingencia setting is read on each search and goes into the finder, as
                    // it does in the detail search.
                    settings = settingsBLL.SelectColumnValueFromSettinsByColumnNameBool("Contingencia");
                    bool Contingencia = settings.BoolResult;

                    PartialShipmentBLL partialShipmentBLL = new PartialShipmentBLL(loginInfo);
                    FacturaDetalleFinder facturaDetalleFinder = new FacturaDetalleFinder()
                    {
                        NumeroFactura = txtInvoiceNumber.Text,
                        SupplierCustomerNumber = txtSupplierCustomer.Text,
                        eDocumentDetail = txteDocument.Text,
                        Compra = Compra,
                        IdRemesa = IdRemesa,
                        IdPedimento = IdPrepedimento,
                        IdCompania = loginInfo.IdCompany,
                        Status = '1',
                        IndicadorEstado = 'F',
                        Contingencia = Contingencia,
                        SearchDetails = SearchDetails

                    };

                    // The finder carries the same fields as the detail search, so shipments are
                    // matched on the same invoice filters.
                    IList<PartialShipment> lstPartialShipments = partialShipmentBLL.SelectShipmentsByInvoice(facturaDetalleFinder);

                    if (lstPartialShipments.Count == 1)
                    {
                        // Setting the hidden shipment id makes ByShipment true for the search that
                        // follows and for later postbacks.
                        txtIdNumeroEmbarque.Value = lstPartialShipments[0].IdPartialShipment.ToString();
                        SearchInvoiceDetails();
                    }
                    else if (lstPartialShipments.Count > 1)
                    {
                        // The shipments are listed for the user to choose from;
                        // hdnShowDlgShipments '1' stops Page_Load from hiding the dialog on the
                        // next request.
                        grdShipments.DataSource = lstPartialShipments;
                        grdShipments.DataBind();
                        dlgShipments.VisibleOnLoad = true;
                        hdnShowDlgShipments.Value = "1";
                    }
                    else
                    {
                        SearchInvoiceDetails();
                    }
                }
                else
                {
                    SearchInvoiceDetails();
                }
            }
            catch (Exception ex)
            {
                custError.ErrorMessage = GetErrorMessageFromException(ex);
                custError.IsValid = false;
                IdMEssageError.Update();

                // AfinarBusqueda is the message Fill_grdDetalleFacturas raises for more than 2000
                // rows. It is shown but not written to the error log, while any other error is
                // logged.
                if (string.Compare(custError.ErrorMessage, Resources.SupplyTrack.AfinarBusqueda) != 0)
                {
                    ErrorLogBLL.InsertErrorLog(ex, getLoginInfo());
                }
            }

        }

        /// <summary>
        /// Runs the field-based search, binds the result and enables Add. It catches its own errors
        /// and shows them in custError, with the same logging rule as btnSearch_Click, so callers
        /// carry on normally after a failed search.
        /// </summary>
        private void SearchInvoiceDetails()
        {
            try
            {


                Fill_grdDetalleFacturas(SearchInvoiceDetailsByFields());
                btnAddAndClose.Enabled = true;
            }
            catch (Exception ex)
            {
                custError.ErrorMessage = GetErrorMessageFromException(ex);
                custError.IsValid = false;
                IdMEssageError.Update();
                if (string.Compare(custError.ErrorMessage, Resources.SupplyTrack.AfinarBusqueda) != 0)
                {
                    ErrorLogBLL.InsertErrorLog(ex, getLoginInfo());
                }
            }
        }

        /// <summary>
        /// Runs AddInvoiceToRemesa and reacts to its outcome. After an insert, the gross weights of
        /// the prepedimento's remesas are recalculated. A message in custError then keeps the
        /// window open, reruns the search, shows the message and reloads the opener; no message
        /// closes the window. Validation exceptions, such as a mixed eDocument, are shown without
        /// logging, while any other exception is also logged.
        /// </summary>
        protected void btnAddAndClose_Click(object sender, EventArgs e)
        {
            try
            {
                EnumResultInvoiceToRemesa resultInvoiceToRemesa = AddInvoiceToRemesa();
                // Disabled before the outcome is known; only the paths that keep the window open
                // with a message turn it back on.
                btnAddAndClose.Enabled = false;

                switch (resultInvoiceToRemesa)
                {
                    case EnumResultInvoiceToRemesa.Inserted:
                        // The prepedimento is parsed from the hidden field written on first load,
                        // not from the query string.
                        if (int.Parse(hdnIdPrepedimento.Value) > -1)
                            ActualizaPesoBrutoRemesasXPedimento(int.Parse(hdnIdPrepedimento.Value));

                        if (!string.IsNullOrEmpty(custError.ErrorMessage))
                        {
                            // The search is rerun so the grid reflects what is now stored.
                            Fill_grdDetalleFacturas(SearchInvoiceDetailsByFields());
                            custError.IsValid = false;
                            btnAddAndClose.Enabled = true;
                            IdMEssageError.Update();
                            WindowParentUpdatePostBack();

                        }
                        else
                        {
                            WindowClose();
                        }
                        break;
                    // Nothing was inserted. With a message, the rows stay on screen for
                    // correction; without one, which happens when no row had a remesa chosen, the
                    // window closes without refreshing the opener.
                    case EnumResultInvoiceToRemesa.NoInserted:

                        if (!string.IsNullOrEmpty(custError.ErrorMessage))
                        {

                            Fill_grdDetalleFacturas(SearchInvoiceDetailsByFields());
                            custError.IsValid = false;
                            btnAddAndClose.Enabled = true;
                            IdMEssageError.Update();
                            WindowParentUpdatePostBack();
                        }
                        else
                        {
                            WindowCloseWithOutPostBack();
                        }
                        break;
                    // Nothing further is done for this outcome; the page renders as it stands.
                    case EnumResultInvoiceToRemesa.ConfirmCopySeals:
                        break;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = GetErrorMessageFromException(ex);
                custError.IsValid = false;
                IdMEssageError.Update();
            }
            catch (Exception ex)
            {
                custError.ErrorMessage = GetErrorMessageFromException(ex);
                custError.IsValid = false;
                ErrorLogBLL.InsertErrorLog(ex, getLoginInfo());
                IdMEssageError.Update();
            }
        }
        /// <summary>
        /// Joins the message of an exception with the message of each inner exception, outermost
        /// first, separated by spaces. For example, an outer 'A' wrapping 'B' gives 'A B'; a null
        /// exception gives an empty string.
        /// </summary>
        private string GetErrorMessageFromException(Exception ex)
        {
            string Message = string.Empty;

            if (ex != null)
            {
                Message = ex.Message;
                if (ex.InnerException != null)
                {
                    Message += " " + GetErrorMessageFromException(ex.InnerException);
                }

            }
            return Message;
        }

        /// <summary>
        /// Builds one RemesaDetail for each detail row whose hidden hdnSelectedIdRemesa holds a
        /// positive remesa id; rows without a chosen remesa are skipped. It then checks that each
        /// remesa keeps a single eDocument, throwing a validation exception if not. When no row was
        /// refused it inserts the details through InsertRemesaDetails and, with Contingencia on,
        /// requests signatures for the invoices involved. Returns Inserted only when
        /// InsertRemesaDetails reports an insert.
        /// </summary>
        private EnumResultInvoiceToRemesa AddInvoiceToRemesa()
        {
            // Disabled from the start, so a failure leaves it off unless a caller turns it back
            // on.
            btnAddAndClose.Enabled = false;

            LoginInfo loginInfo = getLoginInfo();
            FacturaBLL facturaBLL = new FacturaBLL(loginInfo);
            AppSettingsBLL appSettingsBLL = new AppSettingsBLL(loginInfo);

            List<RemesaDetail> lstRemesaDetails = new List<RemesaDetail>();
            Factura factura = null;
            // Cleared so that messages from this call alone decide the outcome; a refused
            // non-subdivided invoice sets it below and blocks the whole insert.
            custError.ErrorMessage = string.Empty;

            #region Insert RemesaDetail


            // Every nested detail grid is read through its master row. A hidden field that is
            // missing or empty leaves its id at -1, and a row with no positive remesa id is
            // skipped.
            foreach (GridViewRow gvrMaster in grdFacturas.Rows)
            {
                GridView grdDetalle = (GridView)gvrMaster.FindControl("grdDetalleFactura");

                foreach (GridViewRow gvrDetalle in grdDetalle.Rows)
                {
                    HiddenField hdnSelectedIdRemesa = gvrDetalle.FindControl("hdnSelectedIdRemesa") as HiddenField;
                    int IdRemesa = -1;
                    if (hdnSelectedIdRemesa != null && !string.IsNullOrEmpty(hdnSelectedIdRemesa.Value))
                    {
                        // int.Parse throws on a non-numeric value; the exception reaches the
                        // general handler in btnAddAndClose_Click and is logged.
                        IdRemesa = int.Parse(hdnSelectedIdRemesa.Value);
                    }
                    if (IdRemesa > 0)
                    {
                        HiddenField hdnIdFacturaSub = gvrDetalle.FindControl("hdnIdFacturaSub") as HiddenField;
                        int IdFactura = -1;
                        if (hdnIdFacturaSub != null && !string.IsNullOrEmpty(hdnIdFacturaSub.Value))
                        {
                            IdFactura = int.Parse(hdnIdFacturaSub.Value);
                        }
                        HiddenField hdnIdDetalleFactura = gvrDetalle.FindControl("hdnIdDetalleFactura") as HiddenField;
                        int IdDetalleFactura = -1;
                        if (hdnIdDetalleFactura != null && !string.IsNullOrEmpty(hdnIdDetalleFactura.Value))
                        {
                            IdDetalleFactura = int.Parse(hdnIdDetalleFactura.Value);
                            // Zero or negative detail ids are stored as -1.
                            if (!(IdDetalleFactura > 0))
                            {
                                IdDetalleFactura = -1;
                            }
                        }
                        TextBox txtCantidadUMC = (TextBox)gvrDetalle.FindControl("txtCantidadUMC");
                        DropDownList ddlUMC = (DropDownList)gvrDetalle.FindControl("ddlUMC");
                        // The invoice and the Contingencia setting are read again for each
                        // selected row, even when several rows belong to the same invoice.
                        factura = facturaBLL.Select(IdFactura);


                        FacturaDetalleBLL facturaDetalleBLL = new FacturaDetalleBLL(loginInfo);
                        SettingsBLL settingsBLL = new SettingsBLL(getLoginInfo());
                        Settings settings = new Settings();
                        settings = settingsBLL.SelectColumnValueFromSettinsByColumnNameBool("Contingencia");
                        // With contingency on, each invoice touched is flagged and saved here,
                        // before any remesa detail is inserted.
                        if (settings.BoolResult)
                        {
                            factura.Contingencia = settings.BoolResult;
                            facturaBLL.Update(factura);
                        }
                        RemesaDetail remesaDetail = new RemesaDetail();
                        remesaDetail.IdInvoice = IdFactura;
                        remesaDetail.IdRemesa = IdRemesa;
                        // Quantities are parsed in the current culture, matching the 'N3'/'N4'
                        // text written by grdDetalleFacturas_RowDataBound; a blank box throws
                        // FormatException.
                        remesaDetail.CantidadUMC = decimal.Parse(txtCantidadUMC.Text);
                        remesaDetail.IdUMC = int.Parse(ddlUMC.SelectedValue);
                        remesaDetail.eDocumentInvoice = factura.EDocument;
                        HiddenField hdnIdPartialShipmentDetail = (HiddenField)gvrDetalle.FindControl("hdnIdPartialShipmentDetail");
                        // hdnIdPartialShipmentDetail must hold an integer for every selected row,
                        // or int.Parse throws; InsertRemesaDetails links the shipment detail only
                        // when this id is positive.
                        remesaDetail.IdPartialShipmentDetail = int.Parse(hdnIdPartialShipmentDetail.Value);

                        remesaDetail.IdInvoiceDetail = IdDetalleFactura;
                        // Rows of a subdivided invoice are always added, and their quantity limits
                        // are left to InsertRemesaDetails. ReCantidaUMC is taken from the editable
                        // invoice-quantity box when that box exists.
                        if (factura.Subdivided)
                        {
                            TextBox txtReCantUMC = gvrDetalle.FindControl("txtCantidadUMCFactura") as TextBox;
                            if (txtReCantUMC != null)
                            {
                                decimal ReCantUMC = decimal.Parse(txtReCantUMC.Text);
                                remesaDetail.ReCantidaUMC = ReCantUMC;
                            }
                            //La validación de exedidos del detalle, se pasa al método que inserta el detalle remesa
                            lstRemesaDetails.Add(remesaDetail);
                        }
                        else
                        {
                            RemesaDetailBLL remesaDetailBLL = new RemesaDetailBLL(loginInfo);
                            // A non-subdivided invoice may be linked only once. Any quantity
                            // already linked refuses the row and sets FacturaCantLink, which stops
                            // every row from being inserted.
                            if (remesaDetailBLL.SumRemesaDetailsByIdFactura(IdFactura) == 0)
                            {
                                lstRemesaDetails.Add(remesaDetail);
                            }
                            else
                            {
                                custError.ErrorMessage = Resources.LogMessages.FacturaCantLink;
                            }
                        }
                    }
                }
            }
            #endregion Insert RemesaDetail
            // Runs before the refusal check, so a mixed eDocument is reported even when rows were
            // refused; an empty list passes.
            if (!IsSameeDocumentForRemesaDetails(lstRemesaDetails))
            {
                btnAddAndClose.Enabled = true;
                throw new SupplyTrackValidationException(Resources.LogMessages.OnlyInvoiceEDocument);
            }
            // Any refusal message from the loop above stops all inserts.
            if (string.IsNullOrEmpty(custError.ErrorMessage))
            {
                if (InsertRemesaDetails(lstRemesaDetails))
                {
                    #region Firmar Facturas
                    SettingsBLL settingsBLL = new SettingsBLL(getLoginInfo());
                    FacturaDetalleBLL facturaDetailBLL = new FacturaDetalleBLL(getLoginInfo());
                    Settings settings = new Settings();
                    settings = settingsBLL.SelectColumnValueFromSettinsByColumnNameBool("Contingencia");
                    // Signing happens only after a successful insert and only in contingency mode.
                    if (settings.BoolResult)
                    {
                        List<int> lstIdFactura = new List<int>();
                        foreach (RemesaDetail remesaDetail in lstRemesaDetails)
                        {

                            // Availability is read after the insert with factor 1, and each
                            // invoice id is collected once even if several of its rows qualify.
                            decimal cantUMP = facturaDetailBLL.SelectCantidadDisponibleUMCFacturaDetalleToRemesa(remesaDetail.IdInvoice, remesaDetail.IdInvoiceDetail, 1);

                            if (remesaDetail.CantidadUMC <= cantUMP)
                            {
                                if (!lstIdFactura.Contains(remesaDetail.IdInvoice))
                                {
                                    lstIdFactura.Add(remesaDetail.IdInvoice);
                                }
                            }
                        }
                        if (lstIdFactura.Count > 0)
                            FirmarFactura(lstIdFactura);
                    }
                    #endregion Firmar Facturas
                    return EnumResultInvoiceToRemesa.Inserted;
                }

            }

            return EnumResultInvoiceToRemesa.NoInserted;

        }

        /// <summary>
        /// Returns true when 0 &lt; CantidadUMC &lt;= detail CantidadUMC minus
        /// CantidadUMCUtilizada. For a detail of 100 with 60 used, 40 passes, while 41 and 0 fail.
        /// </summary>
        private bool ValidarCantidadUMCFacturaSubdividida(decimal CantidadUMC, int IdDetalleFactura, decimal CantidadUMCUtilizada)
        {
            FacturaDetalle facturaDetalle = new FacturaDetalleBLL(getLoginInfo()).Select(IdDetalleFactura);
            decimal Value = facturaDetalle.CantidadUMC - CantidadUMCUtilizada;

            if (CantidadUMC <= Value && CantidadUMC > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Calls ObtenerFirmaFactura for each listed invoice, using the patente tied to the
        /// prepedimento and the first active FIEL found for that patente and company. If either is
        /// missing, nothing is requested and no error is raised. Each invoice is sent in its own
        /// header with a single RequerirCove action row; TipoFigura is 5 for a purchase invoice and
        /// 4 otherwise, and invoices that cannot be loaded are skipped.
        /// </summary>
        private void FirmarFactura(IList<int> lstIdFactura)
        {
            //Obtenemos la patente
            PatentXEntityBLL patentbll = new PatentXEntityBLL(getLoginInfo());
            // The patente comes from the prepedimento in the query string, not from the invoices.
            PatentXEntity patent = patentbll.selectObjectPatenteByIdPrepedimento(IdPrepedimento);
            if (patent != null)
            {
                //Obtenemos la FIEL con la patente
                FielBLL fielbll = new FielBLL(getLoginInfo());
                FIELFinder finder = new FIELFinder();
                finder.Active = true;
                finder.NumeroPatente = patent.Number;
                finder.IdCompany = getLoginInfo().IdCompany;
                IList<FIEL> lstFiel = fielbll.SelectFielByRFCIdCompanyNumero(finder);
                if (lstFiel.Count > 0 && lstFiel != null)
                {
                    Factura factura = new Factura();
                    FacturaBLL facturabll = new FacturaBLL(getLoginInfo());
                    foreach (int IdFactura in lstIdFactura)
                    {
                        Pag_AsignarAgenteAduanal.HeaderInvoiceForCove headerInvoiceForCove = new Pag_AsignarAgenteAduanal.HeaderInvoiceForCove();
                        headerInvoiceForCove.RequestCoveByDetail = false;
                        EnvelopeCOVEBLL.InvoiceRowForCove.EnumAccion Accion = EnvelopeCOVEBLL.InvoiceRowForCove.EnumAccion.RequerirCove;
                        factura = facturabll.Select(IdFactura);
                        if (factura != null)
                        {
                            if (factura.Compra)
                                headerInvoiceForCove.TipoFigura = 5;
                            else
                                headerInvoiceForCove.TipoFigura = 4;

                            headerInvoiceForCove.lstInvoiceForActions.Add(new EnvelopeCOVEBLL.InvoiceRowForCove(0, IdFactura, -1, true, false, patent.IdPatent, lstFiel[0].IdFIEL, getLoginInfo().IdCompany, Accion, 0, ""));
                            facturabll.ObtenerFirmaFactura(headerInvoiceForCove);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creates the cache on first use, loads a missing detail once, and returns the stored
        /// entry on every later call for the same id.
        /// </summary>
        private FacturaDetalle GetFacturaDetalleCache(int IdFacturaDetalle)
        {
            if (dicFacturaDetalleCache == null)
            {
                dicFacturaDetalleCache = new Dictionary<int, FacturaDetalle>();
            }

            if (!dicFacturaDetalleCache.ContainsKey(IdFacturaDetalle))
            {
                FacturaDetalleBLL facturaDetalleBLL = new FacturaDetalleBLL(getLoginInfo());
                FacturaDetalle facturaDetalle = facturaDetalleBLL.Select(IdFacturaDetalle);
                dicFacturaDetalleCache.Add(IdFacturaDetalle, facturaDetalle);
            }

            return dicFacturaDetalleCache[IdFacturaDetalle];
        }

        /// <summary>
        /// Same lazy, per-request pattern for invoices keyed by IdFactura.
        /// </summary>
        private Factura GetFacturaCache(int IdFactura)
        {
            if (dicFacturaCache == null)
            {
                dicFacturaCache = new Dictionary<int, Factura>();
            }

            if (!dicFacturaCache.ContainsKey(IdFactura))
            {
                FacturaBLL facturaBLL = new FacturaBLL(getLoginInfo());
                Factura factura = facturaBLL.Select(IdFactura);
                dicFacturaCache.Add(IdFactura, factura);
            }

            return dicFacturaCache[IdFactura];
        }

        /// <summary>
        /// Returns the stored RemesaDetail records of a remesa, querying once per id per request
        /// with a RemesaDetail whose only set field is IdRemesa as the filter.
        /// </summary>
        private IList<RemesaDetail> GetRemesaDetails(int IdRemesa)
        {
            if (dicRemesaDetail == null)
            {
                dicRemesaDetail = new Dictionary<int, IList<RemesaDetail>>();
            }

            if (!dicRemesaDetail.ContainsKey(IdRemesa))
            {
                RemesaDetailBLL remesaDetailBLL = new RemesaDetailBLL(getLoginInfo());
                IList<RemesaDetail> lstRemesaDetails = remesaDetailBLL.Select(new RemesaDetail { IdRemesa = IdRemesa });
                dicRemesaDetail.Add(IdRemesa, lstRemesaDetails);
            }

            return dicRemesaDetail[IdRemesa];
        }

        /// <summary>
        /// Returns false when a remesa would hold invoices of more than one eDocument. First, every
        /// pair of new details aimed at the same remesa must share eDocumentInvoice; then each new
        /// detail must match every detail already stored for its remesa. For example, two new rows
        /// for remesa 5 with eDocuments 'A' and 'B' fail the first pass, and a new 'A' row for a
        /// remesa holding 'B' fails the second. An empty list returns true.
        /// </summary>
        private bool IsSameeDocumentForRemesaDetails(List<RemesaDetail> lstRemesaDetails)
        {
            foreach (RemesaDetail rdBase in lstRemesaDetails.OrderBy(x => x.IdRemesa))
            {
                foreach (RemesaDetail rdDetail in lstRemesaDetails.OrderBy(x => x.IdRemesa))
                {
                    // Skips comparing a detail with itself; ordering by IdRemesa does not change
                    // the result.
                    if (rdDetail != rdBase)
                    {
                        if (rdDetail.IdRemesa == rdBase.IdRemesa)
                        {
                            if (rdDetail.eDocumentInvoice != rdBase.eDocumentInvoice)
                            {
                                return false;
                            }
                        }
                    }

                }
            }

            foreach (RemesaDetail rdTemp in lstRemesaDetails)
            {
                RemesaDetail rdBase = rdTemp;
                // Stored details come from the per-request cache, so they show the remesa as it
                // was before anything was inserted in this request.
                IList<RemesaDetail> lstRemesaDetailFromDB = GetRemesaDetails(rdBase.IdRemesa);
                foreach (RemesaDetail rdDetail in lstRemesaDetailFromDB)
                {
                    if (rdBase.eDocumentInvoice != rdDetail.eDocumentInvoice)
                    {
                        return false;
                    }
                }
            }

            return true;
        }



        /// <summary>
        /// Returns true as soon as one stored detail of the remesa belongs to an invoice detail
        /// whose eDocument differs from the given one, compared with string.Compare. Returns false
        /// when all match, when the remesa has no details, or when no invoice detail can be loaded.
        /// </summary>
        private bool IsSameeDocumentForRemesa(int IdRemesa, string eDocument)
        {
            IList<RemesaDetail> lstRemesaDetails = GetRemesaDetails(IdRemesa);

            foreach (RemesaDetail rd in lstRemesaDetails)
            {
                FacturaDetalle facturaDetalle = GetFacturaDetalleCache(rd.IdInvoiceDetail);
                if (facturaDetalle != null)
                {
                    if (string.Compare(eDocument, facturaDetalle.eDocument) != 0)
                    {
                        return true;
                    }
                }

            }

            return false;
        }

        /// <summary>
        /// Works in two passes. The first checks every detail against the quantity still available
        /// and collects a message for each item that exceeds it. The second runs only if no message
        /// was produced, so either all details are inserted or none. Returns true when at least one
        /// detail was inserted, and false for an empty list or any refusal.
        /// </summary>
        private bool InsertRemesaDetails(List<RemesaDetail> lstRemesaDetails)
        {
            bool Insert = false;

            RemesaDetailBLL remesaDetailBLL = new RemesaDetailBLL(getLoginInfo());
            RemesaBLL remesaBLL = new RemesaBLL(getLoginInfo());
            FacturaDetalleBLL facturaDetailBLL = new FacturaDetalleBLL(getLoginInfo());

            custError.ErrorMessage = string.Empty;

            #region Verificar que las fracciones y las cantidades no se sobrepasen
            foreach (RemesaDetail rd in lstRemesaDetails)
            {
                RemesaDetail remesaDetail = rd;

                FacturaDetalle detalleFactura = new FacturaDetalleBLL(getLoginInfo()).Select(remesaDetail.IdInvoiceDetail);
                // IdUMT is overwritten with the unit chosen on the row, so the factor below is
                // looked up for that unit.
                detalleFactura.IdUMT = remesaDetail.IdUMC;

                decimal FactorUMCtoUMT = new FacturaDetalleBLL(getLoginInfo()).SelectFactorUMCtoUMT(detalleFactura);
                // When the chosen unit is the detail's own UMC, the factor is forced to 1. For
                // example, a row in the same unit with 50 available and 60 requested is refused.
                if (detalleFactura.IdUMT == detalleFactura.IdUMC)
                {
                    FactorUMCtoUMT = 1;
                }
                decimal cantUMP = facturaDetailBLL.SelectCantidadDisponibleUMCFacturaDetalleToRemesa(remesaDetail.IdInvoice, remesaDetail.IdInvoiceDetail, FactorUMCtoUMT);
                // A factor of 0 skips the check, so a row in a unit with no known factor is
                // inserted without a limit.
                if (FactorUMCtoUMT != 0)
                {
                    if (remesaDetail.CantidadUMC <= cantUMP)
                    {
                    }
                    else
                    {
                        // Messages accumulate with the detail's Item number substituted for {0},
                        // each followed by a line break.
                        custError.ErrorMessage += " " + StringHelper.Replace(Resources.LogMessages.DetailRemesa_Insert, "{0}", facturaDetailBLL.SelectFacturaDetalleIdDetalleFactura(remesaDetail.IdInvoiceDetail).Item);
                        custError.ErrorMessage += "<br/>";
                    }
                }
            }
            #endregion Verificar que las fracciones y las cantidades no se sobrepasen

            if (custError.ErrorMessage == "")
            {
                #region Insertar Remesa Detail
                RemesaDetail remesaDetail2;

                foreach (RemesaDetail rd in lstRemesaDetails)
                {
                    remesaDetail2 = rd;

                    RemesaDetail auxRemesaDetail = remesaDetailBLL.Select(remesaDetail2.IdInvoiceDetail);


                    int IdRemesaDetail = remesaDetailBLL.Insert(remesaDetail2);

                    // UpdateBundles and AddBrandsNumbersBulks run after every insert, once per
                    // detail, even when several details go to the same remesa.
                    remesaBLL.UpdateBundles(remesaDetail2.IdRemesa);
                    remesaBLL.AddBrandsNumbersBulks(remesaDetail2.IdRemesa);
                    // In shipment mode the shipment detail is stamped with the prepedimento, the
                    // remesa and the new remesa detail id, tying the shipment line to the record
                    // just inserted.
                    if ((ByShipment || rblTipoBusqueda.SelectedValue == "E") && remesaDetail2.IdPartialShipmentDetail > 0)
                    {
                        //actualizar detalle embarque
                        PartialShipmentDetailBLL partialShipmentDetailBLL = new PartialShipmentDetailBLL(getLoginInfo());
                        PartialShipmentDetail partialShipmentDetail = partialShipmentDetailBLL.Select(remesaDetail2.IdPartialShipmentDetail);
                        partialShipmentDetail.IdPrepedimento = IdPrepedimento;
                        partialShipmentDetail.IdRemesa = remesaDetail2.IdRemesa;
                        partialShipmentDetail.IdRemesaDetail = IdRemesaDetail;
                        partialShipmentDetailBLL.Update(partialShipmentDetail);
                    }
                    Insert = true;
                }
                #endregion Insertar Remesa Detail
            }

            custError.ErrorMessage.TrimEnd(',');

            return Insert;
        }

        /// <summary>
        /// Closes the pop-up without refreshing the opener.
        /// </summary>
        protected void btnCancel_Click(object sender, EventArgs e)
        {
            WindowCloseWithOutPostBack();
        }

        /// <summary>
        /// Registers a startup script that calls the page's client-side WindowClose function; with
        /// a fixed key, the script is emitted once per response.
        /// </summary>
        private void WindowClose()
        {
            string script = "javascript:WindowClose();";
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "WindowClose", script, true);
        }

        private void WindowCloseWithOutPostBack()
        {
            string script = "javascript:WindowCloseWithOutPostBack();";
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "WindowCloseWithOutPostBack", script, true);

        }

        /// <summary>
        /// Reloads the opener window so it shows the remesa details changed here, while this window
        /// stays open.
        /// </summary>
        private void WindowParentUpdatePostBack()
        {
            string script = "javascript:window.opener.location.reload();";
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "WindowParentUpdatePostBack", script, true);

        }

        /// <summary>
        /// Binds the master invoice grid from a detail list, with one row per distinct IdFactura in
        /// first-seen order. In traffic mode each invoice carries its first detail's
        /// ShipmentNumber; in shipment mode it carries the first detail's IdPartialShipment as
        /// PartialShipmentNumber. grdFacturas_RowDataBound binds the detail rows later from
        /// lstFacturaDetalleFinal, so that list must already hold this search.
        /// </summary>
        private void Fill_grdDetalleFacturas(IList<FacturaDetalle> source)
        {
            // More than 2000 details clears the grid and throws the AfinarBusqueda validation
            // message, which callers show without logging.
            if (source.Count > 2000)
            {
                Inicializar_grdDetalleFacturas();
                throw new SupplyTrackValidationException(Resources.SupplyTrack.AfinarBusqueda);
            }
            IList<int> lstTempIdFacturas = new List<int>();
            IList<Factura> lstfactura = new List<Factura>();
            Dictionary<int, string> diclstShipment = new Dictionary<int, string>();
            foreach (FacturaDetalle fd in source)
            {
                if (!lstTempIdFacturas.Contains(fd.IdFactura))
                {
                    lstTempIdFacturas.Add(fd.IdFactura);
                    // Only the first detail of each invoice sets its shipment label.
                    if (!diclstShipment.ContainsKey(fd.IdFactura))
                        if (rblTipoBusqueda.SelectedValue == "E" || ByShipment)
                        {
                            diclstShipment.Add(fd.IdFactura, fd.IdPartialShipment.ToString());
                        }
                        else
                        {
                            diclstShipment.Add(fd.IdFactura, fd.ShipmentNumber);
                        }
                }
            }

            foreach (int IdFactura in lstTempIdFacturas)
            {
                // Each invoice is loaded again from the BLL rather than from the per-request
                // cache.
                Factura factura = new FacturaBLL(getLoginInfo()).Select(IdFactura);
                if (rblTipoBusqueda.SelectedValue == "T")
                    factura.ShipmentNumber = diclstShipment[IdFactura];
                else if (rblTipoBusqueda.SelectedValue == "E" || ByShipment)
                    factura.PartialShipmentNumber = diclstShipment[IdFactura];
                lstfactura.Add(factura);
            }

            grdFacturas.DataSource = lstfactura;
            grdFacturas.DataBind();
            btnAddAndClose.Enabled = true;
        }

        /// <summary>
        /// Handles each invoice row. It fills the header remesa list, binds the nested detail grid
        /// with this invoice's rows from lstFacturaDetalleFinal, and wires client links to the
        /// invoice and shipment windows. If all linked rows of a non-subdivided invoice share one
        /// remesa, the header list is fixed on that remesa.
        /// </summary>
        protected void grdFacturas_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {

                GridView grdDetalleFactura = (GridView)e.Row.FindControl("grdDetalleFactura");
                HiddenField hdnIdFactura = (HiddenField)e.Row.FindControl("hdnIdFactura");
                DropDownList ddlRemesaFactura = (DropDownList)e.Row.FindControl("ddlRemesaFactura");

                Fill_ddlRemesaNumber(ddlRemesaFactura);
                int IdFactura = int.Parse(hdnIdFactura.Value);
                IList<int> lstIdDetalleFacturas = new List<int>();
                IList<FacturaDetalle> lstFacturaDetalles = new List<FacturaDetalle>();
                Factura facturaActual = new FacturaBLL(getLoginInfo()).Select(IdFactura);
                foreach (FacturaDetalle item in lstFacturaDetalleFinal)
                {
                    if (item.IdFactura == IdFactura)
                    {
                        lstFacturaDetalles.Add(item);
                        // lstIdDetalleFacturas collects the distinct IdRemesa values of linked
                        // rows, not detail ids.
                        if (item.IdRemesa > 0)
                        {
                            if (!lstIdDetalleFacturas.Contains(item.IdRemesa))
                            {
                                lstIdDetalleFacturas.Add(item.IdRemesa);
                            }
                        }
                    }
                }
                // Example: three rows, two in remesa 12 and one unlinked, give one id, so the
                // header shows 12 and is disabled; rows spread over remesas 12 and 13 leave it
                // free.
                if (lstIdDetalleFacturas.Count == 1 && !facturaActual.Subdivided)
                {
                    ddlRemesaFactura.SelectedValue = lstIdDetalleFacturas[0].ToString();
                    ddlRemesaFactura.Enabled = false;
                }

                grdDetalleFactura.DataSource = lstFacturaDetalles;
                // Binding the nested grid fires grdDetalleFacturas_RowDataBound for each detail
                // row.
                grdDetalleFactura.DataBind();
                LinkButton lblInvoiceNumber = (LinkButton)e.Row.FindControl("lblInvoiceNumber");
                if (lblInvoiceNumber != null)
                {
                    lblInvoiceNumber.OnClientClick = "window.open('../../Formas/Facturas.aspx?Menu=0&IdFactura=" + IdFactura + "&TipoFactura=','Facturas','width=800,height=600,top=100,left=100,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes'); return false;";
                }
                LinkButton lblShipmentNumber = (LinkButton)e.Row.FindControl("lblShipmentNumber");
                if (lblShipmentNumber != null)
                {
                    if (!string.IsNullOrEmpty(lblShipmentNumber.Text))
                    {
                        // The shipment link adds Compra=1 when TipoOperacion is 1, and reading
                        // TipoOperacion queries the pedimento again.
                        lblShipmentNumber.OnClientClick = "window.open('Pop_PartialShipments.aspx?IdPartialShipment=" + lblShipmentNumber.Text + (TipoOperacion == 1 ? "&Compra=1" : "") + "','','width=800,height=500,top=100,left=100,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes')";

                    }
                }

                //Si la cantidad viene de la informarcion principal del pedimento, el campo txtCantidadUMC es de solo lectura
                if (rblTipoBusqueda.SelectedValue == "T")
                {
                    // In traffic mode, users without role 1756 cannot change the quantity boxes of
                    // this invoice's rows.
                    SecurityBLL securityBLL = new SecurityBLL(getLoginInfo());
                    if (!securityBLL.IsInRole("1756"))
                    {
                        for (int i = 0; i < grdDetalleFactura.Rows.Count; i++)
                        {

                            TextBox txtCantidadUMC = grdDetalleFactura.Rows[i].FindControl("txtCantidadUMC") as TextBox;
                            if (txtCantidadUMC != null)
                            {
                                txtCantidadUMC.Enabled = false;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads the search boxes, trimmed, and uses the autocomplete's valueID as the remesa
        /// filter (0 when it is not an integer), then runs the full search for the current
        /// prepedimento.
        /// </summary>
        private IList<FacturaDetalle> SearchInvoiceDetailsByFields()
        {
            string InvoiceNumber = txtInvoiceNumber.Text.Trim();
            string SupplierCustomerNumber = txtSupplierCustomer.Text.Trim();
            string eDocumentDetail = txteDocument.Text.Trim();

            int IdRemesa = 0;
            string RemesaNumber = txtRemesasNumber.valueID;
            int.TryParse(RemesaNumber, out IdRemesa);

            return SearchInvoiceDetails(IdPrepedimento, IdRemesa, InvoiceNumber, SupplierCustomerNumber, eDocumentDetail);
        }

        /// <summary>
        /// Search result kept in ViewState, so edit, update, delete and row binding on later
        /// postbacks can rebind the nested grids without querying again. The getter stores a new
        /// empty list when none exists and returns the stored object, so Clear and Add calls change
        /// what ViewState saves; assigning null stores an empty list.
        /// </summary>
        protected IList<FacturaDetalle> lstFacturaDetalleFinal
        {
            set
            {
                this.ViewState["lstFacturaDetalleFinal"] = value ?? new List<FacturaDetalle>();
            }
            get
            {
                object objResult = this.ViewState["lstFacturaDetalleFinal"];
                return (IList<FacturaDetalle>)(objResult ?? (this.ViewState["lstFacturaDetalleFinal"] = new List<FacturaDetalle>()));
            }
        }

        /// <summary>
        /// Queries the invoice details for the current mode, adds lines the query missed, and
        /// shapes the result for display. Invoice and shipment modes ('F', 'E') search by the
        /// shipment id in txtIdNumeroEmbarque when ByShipment holds, and by the invoice fields
        /// otherwise; traffic mode ('T') searches by the traffic id. Partly assigned rows are split
        /// into an assigned row and a remainder row, and depurateList removes duplicates and sets
        /// the order before the list is stored in lstFacturaDetalleFinal and returned.
        /// </summary>
        private IList<FacturaDetalle> SearchInvoiceDetails(int IdPrepedimento, int IdRemesa, string InvoiceNumber, string SupplierCustomerNumber, string eDocumentDetail)
        {
            LoginInfo loginInfo = getLoginInfo();
            PedimentoBLL pedimentoBLL = new PedimentoBLL(loginInfo);
            Pedimento pedimento = pedimentoBLL.Select(IdPrepedimento);
            bool Compra = true;
            if (pedimento != null)
            {
                if (pedimento.TipoOperacion == 2)
                {
                    Compra = false;
                }
            }

            SettingsBLL settingsBLL = new SettingsBLL(loginInfo);
            Settings settings = new Settings();
            settings = settingsBLL.SelectColumnValueFromSettinsByColumnNameBool("Contingencia");
            bool Contingencia = settings.BoolResult;

            FacturaDetalleBLL facturaDetalleBLL = new FacturaDetalleBLL(loginInfo);
            FacturaDetalleFinder facturaDetalleFinder = new FacturaDetalleFinder()
            {
                NumeroFactura = InvoiceNumber,
                SupplierCustomerNumber = SupplierCustomerNumber,
                eDocumentDetail = eDocumentDetail,
                Compra = Compra,
                IdRemesa = IdRemesa,
                IdPedimento = IdPrepedimento,
                IdCompania = loginInfo.IdCompany,
                Status = '1',
                IndicadorEstado = 'F',
                Contingencia = Contingencia,
                SearchDetails = SearchDetails

            };

            IList<FacturaDetalle> lstFacturaDetalleOriginal = new List<FacturaDetalle>();
            // The pedimento's clave, together with its Consolidated flag, chooses between the
            // standard queries and their V1 variants.
            string Clave = pedimentoBLL.SelectClavePedimentoByIdPedimento(IdPrepedimento);

            if (rblTipoBusqueda.SelectedValue == "F" || rblTipoBusqueda.SelectedValue == "E")
            {

                if (ByShipment == true)
                {

                    // The finder's IdFactura field carries the partial shipment id here, and
                    // int.Parse requires txtIdNumeroEmbarque to hold an integer.
                    facturaDetalleFinder.IdFactura = int.Parse(txtIdNumeroEmbarque.Value);
                    facturaDetalleFinder.IdPedimento = IdPrepedimento;
                    if (Clave == "V1" && pedimento.Consolidated)
                    {
                        lstFacturaDetalleOriginal = facturaDetalleBLL.SelectFacturaDetalleForShipmentToRemesaToV1(facturaDetalleFinder);
                    }
                    else
                    {
                        lstFacturaDetalleOriginal = facturaDetalleBLL.SelectFacturaDetalleForShipmentToRemesa(facturaDetalleFinder);
                    }

                    // The list, empty or not, is passed through AgregarDetalleFactura.
                    if (lstFacturaDetalleOriginal.Count == 0 || lstFacturaDetalleOriginal.Count > 0)
                    {

                        lstFacturaDetalleOriginal = AgregarDetalleFactura(loginInfo, facturaDetalleFinder, IdPrepedimento, InvoiceNumber, lstFacturaDetalleOriginal);

                    }


                }
                else
                {
                    if (Clave == "V1" && pedimento.Consolidated)
                    {
                        lstFacturaDetalleOriginal = facturaDetalleBLL.SelectFacturaDetalleForInvoiceToRemesaToV1(facturaDetalleFinder);
                    }
                    else
                    {
                        lstFacturaDetalleOriginal = facturaDetalleBLL.SelectFacturaDetalleForInvoiceToRemesa(facturaDetalleFinder);
                    }

                    if (lstFacturaDetalleOriginal.Count == 0 || lstFacturaDetalleOriginal.Count > 0)
                    {

                        lstFacturaDetalleOriginal = AgregarDetalleFactura(loginInfo, facturaDetalleFinder, IdPrepedimento, InvoiceNumber, lstFacturaDetalleOriginal);

                    }
                }

            }
            else if (rblTipoBusqueda.SelectedValue == "T")
            {
                // The traffic id from the hidden field goes into IdFactura; AgregarDetalleFactura
                // adds no details in this mode, and any mode other than 'F', 'E' or 'T' leaves the
                // list empty.
                facturaDetalleFinder.IdFactura = int.Parse(txtIdNumeroTrafico.Value);
                facturaDetalleFinder.IdPedimento = IdPrepedimento;
                if (Clave == "V1" && pedimento.Consolidated)
                {
                    lstFacturaDetalleOriginal = facturaDetalleBLL.SelectFacturaDetalleForTraficoToRemesaToV1(facturaDetalleFinder);
                }
                else
                {
                    lstFacturaDetalleOriginal = facturaDetalleBLL.SelectFacturaDetalleForTraficoToRemesa(facturaDetalleFinder);
                }

            }
            // Clearing the ViewState list in place discards the previous search before it is
            // rebuilt.
            lstFacturaDetalleFinal.Clear();
            Factura factura = null;
            FacturaBLL facturaBLL = new FacturaBLL(getLoginInfo());
            bool AddCompletoFinal = false;
            FacturaDetalleBLL fdb = new FacturaDetalleBLL(getLoginInfo());
            foreach (FacturaDetalle objFD in lstFacturaDetalleOriginal)
            {


                //Traer la Cantidad
                int tempidremdetalle = fdb.ExisteDetalleFacturaEnRemesaXPrepedimento(IdPrepedimento, objFD.IdDetalleFactura);

                // A positive ReCantidaUMC marks a detail that is already partly assigned. It
                // becomes two rows: a copy showing the assigned quantity with the remesa ids kept,
                // and the original reset to an unassigned row holding RestanteUMC. For example,
                // ReCantidaUMC 30, RestanteUMC 20 and price 2 give a row of 30 totalling 60 and an
                // unassigned row of 20 totalling 40.
                if (objFD.ReCantidaUMC > 0)
                {
                    //Se válida el estatus de la factura antes de ser modulada, en el método SelectFacturaDetalleForTraficoToRemesa
                    //y en el de SelectFacturaDetalleForInvoiceToRemesa, es por eso que ya no se hace la validación aquí


                    FacturaDetalle itemFD;
                    FacturaDetalle itemFDAux;

                    itemFD = new FacturaDetalle();
                    itemFDAux = new FacturaDetalle();


                    itemFD = cloneFactDetalle(objFD);
                    if (itemFD.CantidadUMC > 0)
                    {
                        lstFacturaDetalleFinal.Add(itemFD);
                    }
                    // The original object itself becomes the remainder row, and it is reset only
                    // after the copy has taken its assigned values.
                    objFD.IdRemesa = -1;
                    objFD.IdRemesaDetail = -1;
                    objFD.RemesaNumber = 0;
                    objFD.CantidadUMC = objFD.CantidadUMP = objFD.RestanteUMC;
                    objFD.Total = objFD.RestanteUMC * objFD.PrecioUnitario;
                    // In shipment mode the remainder row is dropped, leaving only the assigned
                    // copy.
                    if (objFD.CantidadUMC > 0 && !ByShipment)
                    {
                        lstFacturaDetalleFinal.Add(objFD);
                    }
                }
                else
                {
                    // Details with no assigned quantity pass through unchanged.
                    lstFacturaDetalleFinal.Add(objFD);
                }
            }
            lstFacturaDetalleFinal = depurateList(lstFacturaDetalleFinal);
            return lstFacturaDetalleFinal;
        }

        /// <summary>
        /// Completes a search result with detail lines of the same invoices that the main query did
        /// not return. Existing rows are grouped by invoice; when there are none, the invoices come
        /// from the searched invoice number or, failing that, from the partial shipment's invoices.
        /// Unless ByShipment holds, detail ids from CantidadDF that are not yet present are then
        /// fetched one by one with their available quantity. The groups are flattened back into one
        /// list.
        /// </summary>
        private IList<FacturaDetalle> AgregarDetalleFactura(LoginInfo li, FacturaDetalleFinder objFacturaDetalleFinder, int IdPrepedimento, string InvoiceNumber, IList<FacturaDetalle> lstFacturaDetalleO)
        {

            List<FacturaDetalle> TempFD = new List<FacturaDetalle>();
            FacturaDetalleBLL fdb = new FacturaDetalleBLL(li);
            Dictionary<int, List<FacturaDetalle>> diclstFacturaDetalleO = new Dictionary<int, List<FacturaDetalle>>();
            if (lstFacturaDetalleO.Count > 0)
            {
                // Grouping keeps the main query's rows so that the ids they cover can be skipped
                // below.
                diclstFacturaDetalleO = ListaToDiccionario(lstFacturaDetalleO);

            }
            else
            {
                FacturaBLL facturabll = new FacturaBLL(li);
                int IdPartialShipment = 0;
                int.TryParse(txtIdNumeroEmbarque.Value, out IdPartialShipment);
                // An invoice number takes precedence over the shipment id; when neither is set,
                // the dictionary stays empty and so does the result.
                if (InvoiceNumber != "")
                {
                    Factura factrua = facturabll.SelectfacturaByNumber(InvoiceNumber);
                    diclstFacturaDetalleO.Add(factrua.IdFactura, new List<FacturaDetalle>());
                }
                else if (IdPartialShipment > 0)
                {
                    PartialShipmentBLL pbll = new PartialShipmentBLL(li);
                    IList<int> lstIdPartialShipment = pbll.GetIdFacturaByIdPartialShipment(IdPartialShipment);
                    foreach (int IdPS in lstIdPartialShipment)
                    {
                        // Dictionary.Add throws if the shipment lists the same invoice id twice.
                        diclstFacturaDetalleO.Add(IdPS, new List<FacturaDetalle>());

                    }
                }
            }

            foreach (int KIdFactura in diclstFacturaDetalleO.Keys)
            {
                // The first column of CantidadDF's first table is read as the invoice's detail
                // ids.
                DataSet Data = fdb.CantidadDF(KIdFactura);

                List<int> lstFD = TablatoListin(Data);
                // Ids already present are removed only when the invoice has more detail ids than
                // rows found; otherwise every id stays in lstFD and is fetched again below.
                if (lstFD.Count > diclstFacturaDetalleO[KIdFactura].Count)
                {
                    foreach (FacturaDetalle FD in diclstFacturaDetalleO[KIdFactura])
                    {
                        if (lstFD.Contains(FD.IdDetalleFactura))
                        {
                            lstFD.Remove(FD.IdDetalleFactura);

                        }
                    }
                }
                // In shipment mode only the main query's rows are kept.
                if (!ByShipment)
                {
                    foreach (int tempIDDFactura in lstFD)
                    {
                        FacturaDetalleBLL bll = new FacturaDetalleBLL(li);
                        FacturaDetalle temporalfd = bll.SelectFacturaDetalleIdDetalleFactura(tempIDDFactura);
                        decimal Cantidad = bll.SelectCantidadDisponibleUMCFacturaDetalleToRemesa(KIdFactura, tempIDDFactura, 1);
                        FacturaBLL facbll = new FacturaBLL(li);
                        Factura fact = facbll.SelectfacturaById(KIdFactura);
                        FacturaDetalleFinder finder = new FacturaDetalleFinder();
                        finder.IdFactura = temporalfd.IdFactura;
                        finder.IdDetalle = temporalfd.IdDetalleFactura;
                        finder.NumeroFactura = InvoiceNumber;
                        finder.IdCompania = fact.IdCompania;
                        finder.IdPart = temporalfd.IdParte;
                        finder.IdPedimento = IdPrepedimento;
                        // Each missing id is looked up with a finder naming the invoice, detail,
                        // part, prepedimento, company and searched invoice number.
                        IList<FacturaDetalle> lstTemporalFLormeto = fdb.SelectFacturaDetalleForInvoiceToRemesaForDetails(finder);
                        foreach (FacturaDetalle TemporalFLormeto in lstTemporalFLormeto)
                        {
                            // The available quantity at factor 1 becomes both ReCantidaUMC and
                            // RestanteUMC, so SearchInvoiceDetails splits each added row into a
                            // copy and a remainder of that same size.
                            TemporalFLormeto.ReCantidaUMC = TemporalFLormeto.RestanteUMC = fdb.SelectCantidadDisponibleUMCFacturaDetalleToRemesa(TemporalFLormeto.IdFactura, TemporalFLormeto.IdDetalleFactura, 1);
                            // ByShipment is false inside this block, so only 'E' mode reaches the
                            // shipment lookup. It attaches shipment and shipment-detail ids when
                            // the detail belongs to the shipment in txtIdNumeroEmbarque.
                            if (rblTipoBusqueda.SelectedValue == "E" || ByShipment)
                            {
                                PartialShipmentDetailBLL psdBLL = new PartialShipmentDetailBLL(li);
                                PartialShipmentDetail psdFinder = new PartialShipmentDetail();
                                psdFinder.IdDetalleFactura = TemporalFLormeto.IdDetalleFactura;
                                psdFinder.IdPartialShipment = int.Parse(txtIdNumeroEmbarque.Value);
                                PartialShipmentDetail psd = psdBLL.SelectByKey(psdFinder);
                                if (psd != null)
                                {
                                    TemporalFLormeto.IdPartialShipment = psd.IdPartialShipment;
                                    TemporalFLormeto.IdPartialShipmentDetail = psd.IdPartialShipmentDetail;
                                }
                            }
                        }
                        diclstFacturaDetalleO[KIdFactura].AddRange(lstTemporalFLormeto);
                    }

                }

            }

            return DiccionarioToLista(diclstFacturaDetalleO);

        }

        /// <summary>
        /// Concatenates the groups in the dictionary's enumeration order.
        /// </summary>
        private IList<FacturaDetalle> DiccionarioToLista(Dictionary<int, List<FacturaDetalle>> DiclstFacturaDetalleO)
        {
            List<FacturaDetalle> lst = new List<FacturaDetalle>();
            foreach (int k in DiclstFacturaDetalleO.Keys)
            {
                lst.AddRange(DiclstFacturaDetalleO[k]);
            }

            return lst;
        }

        /// <summary>
        /// Groups details by IdFactura, keeping their order within each group; for example,
        /// invoices 4, 7, 4 give {4: [first, third], 7: [second]}.
        /// </summary>
        private Dictionary<int, List<FacturaDetalle>> ListaToDiccionario(IList<FacturaDetalle> lstFacturaDetalleO)
        {
            Dictionary<int, List<FacturaDetalle>> Temp = new Dictionary<int, List<FacturaDetalle>>();

            foreach (FacturaDetalle itemFD in lstFacturaDetalleO)
            {
                if (!Temp.Keys.Contains(itemFD.IdFactura))
                {

                    List<FacturaDetalle> Temp1 = new List<FacturaDetalle>();
                    Temp1.Add(itemFD);
                    Temp.Add(itemFD.IdFactura, Temp1);
                }
                else
                {
                    Temp[itemFD.IdFactura].Add(itemFD);
                }
            }

            return Temp;
        }

        /// <summary>
        /// Reads the first column of the first table as integers; a value that does not parse
        /// throws.
        /// </summary>
        private List<int> TablatoListin(DataSet dtF)
        {
            List<int> temp = new List<int>();
            foreach (DataRow item in dtF.Tables[0].Rows)
            {
                temp.Add(int.Parse(item[0].ToString()));
            }
            return temp;
        }

        /// <summary>
        /// Builds a new FacturaDetalle for the assigned part of a split detail. Ids, texts and
        /// shipment ids are copied; CantidadUMP and CantidadUMC both take ReCantidaUMC, and Total
        /// is ReCantidaUMC times PrecioUnitario. Fields not set here, PrecioUnitario among them,
        /// keep their defaults on the copy. For example, ReCantidaUMC 30 at price 2.5 gives
        /// quantities of 30 and a Total of 75.
        /// </summary>
        private FacturaDetalle cloneFactDetalle(FacturaDetalle origFactDetalle)
        {
            FacturaDetalle tempfact = new FacturaDetalle();

            int tempIdFactura = origFactDetalle.IdFactura;
            int tempIdDetal = origFactDetalle.IdDetalleFactura;
            int tempIdRemesa = origFactDetalle.IdRemesa;
            string tempNFactura = origFactDetalle.NumeroFactura;
            int tempItem = origFactDetalle.Item;
            string tempNPart = origFactDetalle.NumeroParteCompania;
            string tempDesNP = origFactDetalle.DescParteIngles;
            decimal tempRCantUP = origFactDetalle.ReCantidaUMC;
            string tempPUM = origFactDetalle.PUM;
            decimal tempRCantUMC = origFactDetalle.ReCantidaUMC;
            string tempCUM = origFactDetalle.CUM;
            decimal tempTotal = (origFactDetalle.ReCantidaUMC) * origFactDetalle.PrecioUnitario;
            int tempRemF = origFactDetalle.IdRemesaDetail;
            decimal tempRestanteUMC = origFactDetalle.RestanteUMC;
            string tempeDocument = origFactDetalle.eDocument;
            int tempIdFraccion = origFactDetalle.IdFraccion;
            int tempIdParte = origFactDetalle.IdParte;
            int tempIdP = origFactDetalle.IdPartialShipment;
            int tempIdPSD = origFactDetalle.IdPartialShipmentDetail;

            tempfact.IdFactura = tempIdFactura;
            tempfact.IdDetalleFactura = tempIdDetal;
            tempfact.IdRemesa = tempIdRemesa;
            tempfact.NumeroFactura = tempNFactura;
            tempfact.Item = tempItem;
            tempfact.NumeroParteCompania = tempNPart;
            tempfact.DescParteIngles = tempDesNP;
            tempfact.CantidadUMP = tempRCantUP;
            tempfact.CantidadUMC = tempRCantUMC;
            tempfact.CUM = tempCUM;
            tempfact.PUM = tempPUM;
            tempfact.Total = tempTotal;
            tempfact.IdRemesaDetail = tempRemF;
            tempfact.RestanteUMC = tempRestanteUMC;
            tempfact.IdFraccion = tempIdFraccion;
            tempfact.IdParte = tempIdParte;
            tempfact.eDocument = tempeDocument;
            tempfact.IdPartialShipment = tempIdP;
            tempfact.IdPartialShipmentDetail = tempIdPSD;
            return tempfact;
        }

        /// <summary>
        /// Keeps every row linked to a remesa (IdRemesa and IdRemesaDetail both positive) and,
        /// among the other rows, only the first for each IdDetalleFactura. It then orders by Item
        /// and, within an Item, by IdRemesa descending, so linked rows come before the unlinked
        /// row. For example, unlinked rows with detail ids 7, 7 and 9 reduce to one 7 and one 9.
        /// </summary>
        private IList<FacturaDetalle> depurateList(IList<FacturaDetalle> origListFactDetalle)
        {
            IList<FacturaDetalle> lstPrincipalNoSubdivididas = new List<FacturaDetalle>();
            IList<FacturaDetalle> lstSubdivididas = new List<FacturaDetalle>();
            foreach (FacturaDetalle item in origListFactDetalle)
            {

                if (item.IdRemesa > 0 && item.IdRemesaDetail > 0)
                {
                    lstPrincipalNoSubdivididas.Add(item);
                    lstSubdivididas.Remove(item);
                }
                else
                {
                    lstSubdivididas.Add(item);
                }

            }

            #region limpiar Factura detalle sin subdividir


            // OrderBy is stable, so the first of several duplicate rows in the input is the one
            // kept.
            lstSubdivididas = (from item in lstSubdivididas.OrderBy(x => x.IdDetalleFactura) select item).ToList<FacturaDetalle>();
            int tempIdDF = 0;
            foreach (FacturaDetalle item3 in lstSubdivididas)
            {


                // The counter starts at 0, so rows with an IdDetalleFactura of 0 or below are
                // dropped.
                if (item3.IdDetalleFactura > tempIdDF)
                {
                    lstPrincipalNoSubdivididas.Add(item3);
                    tempIdDF = item3.IdDetalleFactura;
                }

            }

            #endregion limpiar Factura detalle sin subdividir
            var aux = (from item in lstPrincipalNoSubdivididas
                       orderby item.Item, item.IdRemesa descending
                       select item).ToList<FacturaDetalle>();
            IList<FacturaDetalle> retorno = aux;
            return retorno;
        }

        /// <summary>
        /// Puts one detail row into edit mode. The invoice part of rowSelectedIndex finds the
        /// nested grid, which is rebound from lstFacturaDetalleFinal so the new EditIndex takes
        /// effect. Quantity and unit become editable with their validators on; for a subdivided
        /// invoice, the invoice-quantity box replaces the label, prefilled with its text. Add stays
        /// disabled until the edit ends.
        /// </summary>
        protected void grdDetalleFacturas_RowEditing(object sender, GridViewEditEventArgs e)
        {
            try
            {
                // int.Parse throws FormatException on a malformed value, and this handler catches
                // only validation exceptions.
                int IdFactura = int.Parse(rowSelectedIndex.Value.Split(',')[0]);
                foreach (GridViewRow gvrMaster in grdFacturas.Rows)
                {
                    HiddenField hdnIdFactura = (HiddenField)gvrMaster.FindControl("hdnIdFactura");

                    if (IdFactura == int.Parse(hdnIdFactura.Value))
                    {

                        GridView grdDetalleFacturas = (GridView)gvrMaster.FindControl("grdDetalleFactura");
                        grdDetalleFacturas.EditIndex = e.NewEditIndex;
                        btnAddAndClose.Enabled = false;
                        IList<FacturaDetalle> lstFacturaDetalles = new List<FacturaDetalle>();
                        Factura factura = new FacturaBLL(getLoginInfo()).Select(IdFactura);
                        foreach (FacturaDetalle item in lstFacturaDetalleFinal)
                        {
                            FacturaDetalle temD = item;
                            if (temD.IdFactura == IdFactura)
                            {
                                lstFacturaDetalles.Add(temD);
                            }
                        }

                        grdDetalleFacturas.DataSource = lstFacturaDetalles;
                        grdDetalleFacturas.DataBind();

                        // The controls are found in the freshly bound row at the new edit index.
                        HiddenField hdnIdDetalleFactura = (HiddenField)grdDetalleFacturas.Rows[e.NewEditIndex].FindControl("hdnIdDetalleFactura");
                        TextBox txtCantidadUMC = (TextBox)grdDetalleFacturas.Rows[e.NewEditIndex].FindControl("txtCantidadUMC");
                        DropDownList ddlUMC = (DropDownList)grdDetalleFacturas.Rows[e.NewEditIndex].FindControl("ddlUMC");
                        RequiredFieldValidator rfvCantidadUMC = (RequiredFieldValidator)grdDetalleFacturas.Rows[e.NewEditIndex].FindControl("rfvCantidadUMC");
                        RequiredFieldValidator rfvUMC = (RequiredFieldValidator)grdDetalleFacturas.Rows[e.NewEditIndex].FindControl("rfvUMC");
                        RequiredFieldValidator rfvCantidadUMCFactura = (RequiredFieldValidator)grdDetalleFacturas.Rows[e.NewEditIndex].FindControl("rfvCantidadUMCFactura");
                        Button btnException = (Button)grdDetalleFacturas.Rows[e.NewEditIndex].FindControl("btnException");

                        rfvCantidadUMC.Enabled = true;
                        rfvUMC.Enabled = true;
                        txtCantidadUMC.Enabled = true;
                        ddlUMC.Enabled = true;

                        int IdDetalleFactura;
                        // The invoice-quantity box appears only for a real detail of a subdivided
                        // invoice.
                        if (int.TryParse(hdnIdDetalleFactura.Value, out IdDetalleFactura) && IdDetalleFactura > 0)
                        {
                            FacturaDetalle itemFD = new FacturaDetalleBLL(getLoginInfo()).Select(IdDetalleFactura);
                            if (factura.Subdivided)
                            {
                                TextBox txtCantidadUMCFactura = (TextBox)grdDetalleFacturas.Rows[e.NewEditIndex].FindControl("txtCantidadUMCFactura");
                                Label lblCantidadUMC = (Label)grdDetalleFacturas.Rows[e.NewEditIndex].FindControl("lblCantidadUMC");
                                rfvCantidadUMCFactura.Enabled = true;
                                txtCantidadUMCFactura.Text = lblCantidadUMC.Text;
                                txtCantidadUMCFactura.Visible = true;
                                lblCantidadUMC.Visible = false;
                            }
                        }

                    }
                }
                // Gross weights of the prepedimento's remesas are recalculated on every edit
                // request.
                if (int.Parse(hdnIdPrepedimento.Value) > -1)
                    ActualizaPesoBrutoRemesasXPedimento(int.Parse(hdnIdPrepedimento.Value));
            }
            catch (SupplyTrackValidationException)
            {
            }
        }

        /// <summary>
        /// Leaves edit mode for the invoice named in rowSelectedIndex, rebinds its details from the
        /// ViewState list and re-enables Add.
        /// </summary>
        protected void grdDetalleFacturas_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {
            try
            {
                int IdFactura = int.Parse(rowSelectedIndex.Value.Split(',')[0]);

                foreach (GridViewRow gvrMaster in grdFacturas.Rows)
                {
                    HiddenField hdnIdFactura = (HiddenField)gvrMaster.FindControl("hdnIdFactura");

                    if (IdFactura == int.Parse(hdnIdFactura.Value))
                    {
                        GridView grdDetalleFacturas = (GridView)gvrMaster.FindControl("grdDetalleFactura");
                        grdDetalleFacturas.EditIndex = -1;
                        btnAddAndClose.Enabled = true;
                        IList<FacturaDetalle> lstFacturaDetalles = new List<FacturaDetalle>();
                        Factura factura = new FacturaBLL(getLoginInfo()).Select(IdFactura);
                        foreach (FacturaDetalle item in lstFacturaDetalleFinal)
                        {
                            FacturaDetalle temD = item;
                            if (temD.IdFactura == IdFactura)
                            {
                                lstFacturaDetalles.Add(temD);
                            }
                        }

                        grdDetalleFacturas.DataSource = lstFacturaDetalles;
                        grdDetalleFacturas.DataBind();

                        // The row at the cancelled index gets its label back in place of the
                        // invoice-quantity box.
                        TextBox txtCantidadUMC = (TextBox)grdDetalleFacturas.Rows[e.RowIndex].FindControl("txtCantidadUMCFactura");
                        Label lblCantidadUMC = (Label)grdDetalleFacturas.Rows[e.RowIndex].FindControl("lblCantidadUMC");

                        txtCantidadUMC.Visible = false;
                        lblCantidadUMC.Visible = true;

                    }

                }
            }
            catch (SupplyTrackValidationException)
            {
            }
        }

        /// <summary>
        /// Saves the edited quantity and unit of a linked detail row; both hidden ids must be
        /// positive, or nothing is saved and the grid just leaves edit mode. The new quantity is
        /// accepted when it does not exceed the available quantity plus what this row already held.
        /// When no conversion factor exists the limit is skipped and the update saved. A refusal
        /// sets a message naming the item; the nested grid is then rebound and gross weights
        /// recalculated.
        /// </summary>
        protected void grdDetalleFacturas_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            LoginInfo loginInfo = getLoginInfo();
            int IdFactura = int.Parse(rowSelectedIndex.Value.Split(',')[0]);

            foreach (GridViewRow gvrMaster in grdFacturas.Rows)
            {
                HiddenField hdnIdFactura = (HiddenField)gvrMaster.FindControl("hdnIdFactura");

                if (IdFactura == int.Parse(hdnIdFactura.Value))
                {

                    GridView grdDetalleFacturas = (GridView)gvrMaster.FindControl("grdDetalleFactura");

                    // The row index comes from the event, while the invoice comes from
                    // rowSelectedIndex.
                    GridViewRow row = grdDetalleFacturas.Rows[e.RowIndex];

                    HiddenField hdnIdDetalleFactura = (HiddenField)row.FindControl("hdnIdDetalleFactura");
                    HiddenField hdnIdRemesaDetail = (HiddenField)row.FindControl("hdnIdRemesaDetail");
                    TextBox txtCantidadUMC = (TextBox)row.FindControl("txtCantidadUMC");
                    TextBox txtCantidadUMCFactura = (TextBox)row.FindControl("txtCantidadUMCFactura");
                    DropDownList ddlUMC = (DropDownList)row.FindControl("ddlUMC");
                    Button btnException = (Button)row.FindControl("btnException");


                    int IdDetalleFactura;
                    int IdRemesaDetail;

                    if (int.TryParse(hdnIdDetalleFactura.Value, out IdDetalleFactura) &&
                        int.TryParse(hdnIdRemesaDetail.Value, out IdRemesaDetail) && IdDetalleFactura > 0 && IdRemesaDetail > 0)
                    {
                        RemesaDetail temp = new RemesaDetailBLL(loginInfo).Select(IdRemesaDetail);
                        FacturaDetalle detalleFT = new FacturaDetalleBLL(loginInfo).Select(IdDetalleFactura);
                        Factura factura = new FacturaBLL(loginInfo).Select(detalleFT.IdFactura);
                        FacturaDetalleBLL fdb = new FacturaDetalleBLL(getLoginInfo());

                        custError.ErrorMessage = string.Empty;

                        // The row's currently stored quantity is added to the limit, so a row can
                        // keep or lower what it already holds.
                        decimal CantidadUMP_previa = temp.CantidadUMC;
                        if (!factura.Subdivided)
                        {
                            //Si no está subdividida se actualiza la cnatidad UMC, ya que se puede subdividir en otra remesa.
                            temp.CantidadUMC = decimal.Parse(txtCantidadUMC.Text);
                            temp.IdUMC = int.Parse(ddlUMC.SelectedValue);
                            FacturaDetalle vFacDet = detalleFT;
                            vFacDet.UMT = ddlUMC.SelectedValue;
                            FacturaDetalle detall = new FacturaDetalleBLL(getLoginInfo()).Select(IdDetalleFactura);

                            detall.IdUMT = temp.IdUMC;
                            //obtener total umc umt
                            decimal FactorUMCUMT = new FacturaDetalleBLL(getLoginInfo()).SelectFactorUMCtoUMT(detall);

                            // When the chosen unit differs from the detail's UMC, the previous
                            // quantity is converted with the factor rounded to 4 decimals. For
                            // example, previous 10, factor 2.5 and 4 available give a limit of
                            // 10*2.5 + 4*2.5 = 35.
                            if (!(int.Parse(ddlUMC.SelectedValue) == detalleFT.IdUMC))//Multiplique la UMP*(UMC)PORQUE SON DIFERENTES
                            {
                                CantidadUMP_previa = CantidadUMP_previa * Math.Round(FactorUMCUMT, 4);
                            }
                            decimal cantUMP = 0;
                            // The available quantity is requested with the rounded factor and then
                            // multiplied by that same rounded factor.
                            if (new FacturaDetalleBLL(getLoginInfo()).SelectFactorUMCtoUMT(detall) > 0)
                            {
                                cantUMP = fdb.SelectCantidadDisponibleUMCFacturaDetalleToRemesa(temp.IdInvoice, temp.IdInvoiceDetail, Math.Round(FactorUMCUMT, 4));
                                cantUMP *= Math.Round(FactorUMCUMT, 4);
                            }
                            // With a factor of 1, a previous 10 and 5 available allow up to 15.
                            if (temp.CantidadUMC <= cantUMP + CantidadUMP_previa)
                            {
                                new RemesaDetailBLL(loginInfo).Update(temp);
                            }
                            else
                            {
                                detalleFT = new FacturaDetalleBLL(getLoginInfo()).Select(IdDetalleFactura);
                                detalleFT.IdUMT = temp.IdUMC;

                                decimal FactorUMCtoUMT = new FacturaDetalleBLL(getLoginInfo()).SelectFactorUMCtoUMT(detalleFT);
                                // With no usable factor, the update is saved without a limit.
                                if (FactorUMCtoUMT <= 0)
                                {
                                    new RemesaDetailBLL(loginInfo).Update(temp);
                                }
                                else
                                {
                                    custError.ErrorMessage += StringHelper.Replace(Resources.LogMessages.DetailRemesa_Update, "{0}", fdb.SelectFacturaDetalleIdDetalleFactura(temp.IdInvoiceDetail).Item);
                                    custError.IsValid = false;
                                }
                            }
                        }
                        else
                        {
                            // For a subdivided invoice, both the quantity in the chosen unit and
                            // the invoice quantity from txtCantidadUMCFactura (as ReCantidaUMC)
                            // are kept.
                            temp.CantidadUMC = decimal.Parse(txtCantidadUMC.Text);
                            temp.IdUMC = int.Parse(ddlUMC.SelectedValue);

                            temp.ReCantidaUMC = decimal.Parse(txtCantidadUMCFactura.Text);

                            #region Actualizar Datos en Listado

                            // Rows in the ViewState list that share this IdRemesaDetail take the
                            // new invoice quantity and total, so the rebind below shows them.
                            foreach (FacturaDetalle fi in lstFacturaDetalleFinal)
                            {
                                FacturaDetalle FDtemp = fi;
                                if (FDtemp.IdRemesaDetail == IdRemesaDetail)
                                {
                                    FDtemp.CantidadUMC = temp.ReCantidaUMC;
                                    FDtemp.Total = temp.ReCantidaUMC * FDtemp.PrecioUnitario;
                                }
                            }

                            #endregion Actualizar Datos en Listado

                            decimal FactorUMCtoUMT = new FacturaDetalleBLL(getLoginInfo()).SelectFactorUMCtoUMT(detalleFT);

                            FacturaDetalle itemFraccionPedimento = new FacturaDetalleBLL(getLoginInfo()).Select(IdDetalleFactura);
                            itemFraccionPedimento.IdUMT = temp.IdUMC;

                            decimal FactUMCUMT = new FacturaDetalleBLL(getLoginInfo()).SelectFactorUMCtoUMT(itemFraccionPedimento);

                            decimal cantUMP = fdb.SelectCantidadDisponibleUMCFacturaDetalleToRemesa(temp.IdInvoice, temp.IdInvoiceDetail, Math.Round(FactUMCUMT, 4));

                            #region ACTUALIZAR CALCULO

                            if (!(int.Parse(ddlUMC.SelectedValue) == detalleFT.IdUMC))
                            {
                                CantidadUMP_previa = CantidadUMP_previa * Math.Round(FactUMCUMT, 4);
                            }
                            decimal Limite = 0;
                            if (new FacturaDetalleBLL(getLoginInfo()).SelectFactorUMCtoUMT(itemFraccionPedimento) > 0)
                            {
                                Limite = fdb.SelectCantidadDisponibleUMCFacturaDetalleToRemesa(temp.IdInvoice, temp.IdInvoiceDetail, Math.Round(FactUMCUMT, 4));
                                Limite *= Math.Round(FactUMCUMT, 4);
                            }
                            #endregion ACTUALIZAR CALCULO

                            // Same limit rule as for a non-subdivided invoice, using the factor
                            // for the chosen unit.
                            if (temp.CantidadUMC <= Limite + CantidadUMP_previa)
                            {
                                new RemesaDetailBLL(loginInfo).Update(temp);
                            }
                            else
                            {
                                itemFraccionPedimento = new FacturaDetalleBLL(getLoginInfo()).Select(IdDetalleFactura);
                                itemFraccionPedimento.IdUMT = temp.IdUMC;

                                if (new FacturaDetalleBLL(getLoginInfo()).SelectFactorUMCtoUMT(itemFraccionPedimento) <= 0)
                                {
                                    new RemesaDetailBLL(loginInfo).Update(temp);
                                }
                                else
                                {
                                    custError.ErrorMessage += StringHelper.Replace(Resources.LogMessages.DetailRemesa_Update, "{0}", fdb.SelectFacturaDetalleIdDetalleFactura(temp.IdInvoiceDetail).Item);
                                    custError.IsValid = false;
                                }
                            }
                        }
                    }

                    IList<FacturaDetalle> lstFacturaDetalles = new List<FacturaDetalle>();
                    // The invoice's rows are rebuilt from the ViewState list, not reread from the
                    // database.
                    foreach (FacturaDetalle item in lstFacturaDetalleFinal)
                    {
                        FacturaDetalle temD = item;
                        if (temD.IdFactura == IdFactura)
                        {
                            lstFacturaDetalles.Add(temD);
                        }
                    }
                    // Clearing EditIndex before binding returns the grid to display mode.
                    grdDetalleFacturas.EditIndex = -1;
                    grdDetalleFacturas.DataSource = lstFacturaDetalles;
                    grdDetalleFacturas.DataBind();


                    btnAddAndClose.Enabled = true;
                }
            }

            IdMEssageError.Update();
            if (int.Parse(hdnIdPrepedimento.Value) > -1)
                ActualizaPesoBrutoRemesasXPedimento(int.Parse(hdnIdPrepedimento.Value));
        }


        /// <summary>
        /// Binds an empty list, leaving the invoice grid with no rows; lstFacturaDetalleFinal is
        /// not touched.
        /// </summary>
        private void Inicializar_grdDetalleFacturas()
        {
            IList<Factura> lstfactura = new List<Factura>();
            grdFacturas.DataSource = lstfactura;
            grdFacturas.DataBind();
        }

        /// <summary>
        /// Clears the search filters and the grid, keeping the current search mode.
        /// </summary>
        protected void btnClearFields_Click(object sender, EventArgs e)
        {
            txtInvoiceNumber.Text = string.Empty;
            txtRemesasNumber.Clear();
            txtSupplierCustomer.Text = string.Empty;
            txteDocument.Text = string.Empty;
            Inicializar_grdDetalleFacturas();
        }

        /// <summary>
        /// Prepares each detail row. It fills the row's remesa list and fixes it on the row's
        /// remesa when there is one; otherwise remesas already modulated are removed from the
        /// choices. It fills the unit list, then sets the starting quantity and unit for an
        /// unlinked row, or shows the stored values for a linked row. Edit, delete and exception
        /// buttons follow the invoice's subdivision and the pedimento's state, and any exception is
        /// shown in custError without logging.
        /// </summary>
        protected void grdDetalleFacturas_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    HiddenField hdnIdFactura = e.Row.FindControl("hdnIdFacturaSub") as HiddenField;

                    Label lblIdRemesaDetail = e.Row.FindControl("lblIdRemesaDetail") as Label;
                    int IdRemesaDetail = 0;
                    // Missing or unparsable text leaves IdRemesaDetail at 0, meaning the row is
                    // not linked.
                    int.TryParse(lblIdRemesaDetail.Text, out IdRemesaDetail);

                    LinkButton lkbNumeroParteCompania = e.Row.FindControl("lkbNumeroParteCompania") as LinkButton;
                    Label lblIdParte = e.Row.FindControl("lblIdParte") as Label;

                    if (lkbNumeroParteCompania != null)
                    {
                        lkbNumeroParteCompania.OnClientClick = "window.open('../../Formas/Partes.aspx?IdParte=" + lblIdParte.Text + "','','width=800,height=500,top=100,left=100,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes'); return false;";
                    }
                    bool RemesaBoundF = false;
                    DropDownList ddlRemesaDetail = e.Row.FindControl("ddlRemesaDetail") as DropDownList;
                    if (ddlRemesaDetail != null)
                    {
                        Fill_ddlRemesaNumber(ddlRemesaDetail);
                        int IdRemesa = 0;
                        HiddenField hdnIdRemesa = e.Row.FindControl("hdnIdRemesa") as HiddenField;
                        if (hdnIdRemesa != null)
                        {
                            int.TryParse(hdnIdRemesa.Value, out IdRemesa);

                            if (IdRemesa > 0)
                            {
                                ListItem listItem = GetListItemByValue(ddlRemesaDetail, IdRemesa.ToString());
                                if (listItem != null)
                                {
                                    HiddenField hdnIsddlRemesaDetailEnabled = e.Row.FindControl("hdnIsddlRemesaDetailEnabled") as HiddenField;
                                    hdnIsddlRemesaDetailEnabled.Value = "0";
                                    listItem.Selected = true;
                                    ddlRemesaDetail.Enabled = false;
                                    hdnIsddlRemesaDetailEnabled.Value = "0";
                                    // RemesaBoundF hides Edit below, though the linked-row branch
                                    // makes it visible again when the row has an IdRemesaDetail.
                                    RemesaBoundF = true;
                                }
                            }
                            else
                            {
                                RemesaBLL remesaBLL = new RemesaBLL(getLoginInfo());
                                bool ModuladaF = false;
                                // Walks the items, including the '-1' placeholder, selecting each
                                // so its value can be parsed. After a removal, i-- makes the loop
                                // check the item that moved into that place. The selection is
                                // cleared after each check, leaving nothing chosen.
                                for (int i = 0; i < ddlRemesaDetail.Items.Count; i++)
                                {
                                    ddlRemesaDetail.SelectedIndex = i;
                                    ModuladaF = remesaBLL.IsRemesaModulada(int.Parse(ddlRemesaDetail.SelectedValue));
                                    if (ModuladaF)
                                    {
                                        ddlRemesaDetail.Items.RemoveAt(i);
                                        i--;
                                    }
                                    ddlRemesaDetail.ClearSelection();
                                }
                            }
                        }
                    }

                    HiddenField hdnIdDetalleFactura = e.Row.FindControl("hdnIdDetalleFactura") as HiddenField;

                    if (hdnIdDetalleFactura != null)
                    {

                        // A detail id of -1 marks a row without an invoice detail; its item,
                        // quantities, units and total are hidden.
                        if (hdnIdDetalleFactura.Value == "-1")
                        {
                            Label lblItem = e.Row.FindControl("lblItem") as Label;
                            lblItem.Visible = false;

                            Label lblCantidadUMP = e.Row.FindControl("lblCantidadUMP") as Label;
                            lblCantidadUMP.Visible = false;

                            Label lblPUM = e.Row.FindControl("lblPUM") as Label;
                            lblPUM.Visible = false;

                            Label lblCantidadUMCRow = e.Row.FindControl("lblCantidadUMC") as Label;
                            lblCantidadUMCRow.Visible = false;

                            Label lblUMC = e.Row.FindControl("lblUMC") as Label;
                            lblUMC.Visible = false;

                            Label lblTotal = e.Row.FindControl("lblTotal") as Label;
                            lblTotal.Visible = false;
                        }
                    }


                    // Linked rows show the delete button.
                    if (lblIdRemesaDetail != null && lblIdRemesaDetail.Text != "0")
                    {
                        if (IdRemesaDetail > 0)
                        {
                            Button btnDeleteRelInvoiceDetailToRemesa = e.Row.FindControl("btnDeleteRelInvoiceDetailToRemesa") as Button;
                            if (btnDeleteRelInvoiceDetailToRemesa != null)
                            {
                                btnDeleteRelInvoiceDetailToRemesa.Visible = true;
                                // Deletion stays visible but is disabled once the pedimento is
                                // consolidated and closed; the pedimento comes from the
                                // per-request cache.
                                if (IsPedimentoConsolidatedClose(IdPrepedimento))
                                {
                                    btnDeleteRelInvoiceDetailToRemesa.Enabled = false;
                                }
                            }
                        }
                    }

                    Button btnEdit = e.Row.FindControl("btnEdit") as Button;
                    if (RemesaBoundF)
                    {
                        if (btnEdit != null)
                        {
                            btnEdit.Visible = false;
                        }
                    }

                    DropDownList ddlUMC = (DropDownList)e.Row.FindControl("ddlUMC");
                    TextBox txtCantidadUMC = (TextBox)e.Row.FindControl("txtCantidadUMC");

                    RequiredFieldValidator rfvCantidadUMC = (RequiredFieldValidator)e.Row.FindControl("rfv2CantidadUMC");
                    RequiredFieldValidator rfvUMC = (RequiredFieldValidator)e.Row.FindControl("rfv2UMC");

                    TextBox txtCantidadUMCFactura = (TextBox)e.Row.FindControl("txtCantidadUMCFactura");
                    Label lblCantidadUMC = (Label)e.Row.FindControl("lblCantidadUMC");

                    // The unit catalogue is queried again for every row in the user's culture, and
                    // '(---)' with value '-1' is inserted as the first choice.
                    DataTable dt = clsPrepedimento.ConsultarUnidadesMedida(ApplicationSettings.ConnectionString, 193, "A", getLoginInfo().Culture);
                    ddlUMC.DataSource = dt;
                    ddlUMC.DataTextField = "Nombre";
                    ddlUMC.DataValueField = "IdCatalogo";
                    ddlUMC.DataBind();
                    ddlUMC.Items.Insert(0, new System.Web.UI.WebControls.ListItem("(---)", "-1"));

                    int IdDetalleFactura;
                    if (int.TryParse(hdnIdDetalleFactura.Value, out IdDetalleFactura))
                    {


                        if (IdDetalleFactura > 0 & IdRemesaDetail <= 0) //Se requiere validar lo siguiente cuando aún no haya sido modulado en la remesa, para capturar los datos, pero no cuando ya esta modulado en la remesa y se esta mostrando el detalle, por eso también se valida si el IdDetalleRemesa > 0
                        {
                            //Si el registro de la factura ya esta modulado en la remesa, se imprime, si no, se procede a editar los campos

                            btnEdit.Visible = false;


                            // If the detail's own unit is in the catalogue, that unit is selected.
                            // The quantity then comes from the shipment detail in shipment mode,
                            // from the available quantity for a subdivided invoice, and from the
                            // detail's CantidadUMC otherwise.
                            FacturaDetalle FacturasDetalle = new FacturaDetalleBLL(getLoginInfo()).Select(IdDetalleFactura);
                            Factura factura = new FacturaBLL(getLoginInfo()).Select(FacturasDetalle.IdFactura);
                            bool SeEncontroUMC = false;

                            foreach (System.Data.DataRow item in dt.Rows)
                            {
                                if (item["IdCatalogo"].ToString() == FacturasDetalle.IdUMC.ToString())
                                {
                                    SeEncontroUMC = true;
                                }
                            }
                            if (SeEncontroUMC)
                            {
                                ddlUMC.SelectedValue = FacturasDetalle.IdUMC.ToString();
                                //cantidad de embarque detalle
                                if (rblTipoBusqueda.SelectedValue == "E" || ByShipment)
                                {

                                    HiddenField hdnIdPartialShipmentDetail = (HiddenField)e.Row.FindControl("hdnIdPartialShipmentDetail");
                                    if (hdnIdPartialShipmentDetail != null)
                                    {
                                        PartialShipmentDetailBLL partialShipmentDetailBLL = new PartialShipmentDetailBLL(getLoginInfo());
                                        PartialShipmentDetail partialShipmentDetail = partialShipmentDetailBLL.Select(int.Parse(hdnIdPartialShipmentDetail.Value));
                                        if (partialShipmentDetail != null)
                                        {
                                            txtCantidadUMC.Text = partialShipmentDetail.CantidadUMC.ToString(); //se de toma de titulo principal
                                        }
                                    }

                                }
                                else if (factura.Subdivided)
                                {
                                    // For a subdivided invoice the quantity starts at what is
                                    // still available with factor 1.
                                    LoginInfo li = getLoginInfo();
                                    FacturaDetalleBLL fdb = new FacturaDetalleBLL(li);
                                    int tempidremdetalle = fdb.ExisteDetalleFacturaEnRemesaXPrepedimento(IdPrepedimento, IdDetalleFactura);
                                    decimal cantUMP = fdb.SelectCantidadDisponibleUMCFacturaDetalleToRemesa(FacturasDetalle.IdFactura, IdDetalleFactura, 1);

                                    txtCantidadUMC.Text = cantUMP.ToString();    //SE TOMA DE PRECAPTURA.
                                }
                                else
                                {
                                    //Se inicializa con la cantidad principal
                                    txtCantidadUMC.Text = FacturasDetalle.CantidadUMC.ToString("N3");
                                }
                            }
                            else
                            {
                                // When the detail's unit is not in the catalogue, the conversion
                                // marked IsDefault among the part's customs-broker conversions
                                // sets the unit and the quantity, CantidadUMC times the factor
                                // rounded to 4 decimals. For example, 12.5 with factor 3 shows
                                // '37.5000'; a subdivided invoice uses the bound row's CantidadUMC
                                // instead. If several conversions are marked default the last one
                                // wins; with none, the unit stays on the placeholder.
                                ConversionesUnidadesMedidaBLL cumBLL = new ConversionesUnidadesMedidaBLL(getLoginInfo());
                                IList<ConversionesUnidadesMedida> lstCUM = new List<ConversionesUnidadesMedida>();
                                ConversionesUnidadesMedidaFinder finderCUM = new ConversionesUnidadesMedidaFinder();
                                PedimentoBLL pedimentoBLL = new PedimentoBLL(getLoginInfo());
                                finderCUM.IdPart = new int?(FacturasDetalle.IdParte);
                                finderCUM.IdCustomsBroker = new int?(pedimentoBLL.Select(IdPrepedimento).IdEntidadDespacho);
                                lstCUM = cumBLL.SelectCustomsBrokerConversions(finderCUM);
                                if (lstCUM.Count > 0)
                                {
                                    foreach (ConversionesUnidadesMedida itemCUM in lstCUM)
                                    {
                                        if (itemCUM.IsDefault)
                                        {
                                            ddlUMC.SelectedValue = itemCUM.IdUnidadDestino.ToString();
                                            txtCantidadUMC.Text = Math.Round((FacturasDetalle.CantidadUMC * itemCUM.Factor).Value, 4).ToString("N4");
                                            if (factura.Subdivided)
                                                txtCantidadUMC.Text = Math.Round((((FacturaDetalle)e.Row.DataItem).CantidadUMC * itemCUM.Factor).Value, 4).ToString("N4");

                                        }
                                    }
                                }
                            }

                            // The invoice id is written back so AddInvoiceToRemesa reads it from
                            // hdnIdFacturaSub.
                            HiddenField hdnIdFacturaSub = (HiddenField)e.Row.FindControl("hdnIdFacturaSub");
                            hdnIdFacturaSub.Value = factura.IdFactura.ToString();

                            HiddenField hdnIsddlRemesaDetailEnabled = e.Row.FindControl("hdnIsddlRemesaDetailEnabled") as HiddenField;

                            // Only subdivided invoices let the user pick a remesa and edit the
                            // invoice quantity on an unlinked row; for any other invoice the
                            // remesa list is disabled and hdnIsddlRemesaDetailEnabled records '0'.
                            if (factura.Subdivided)
                            {
                                lblCantidadUMC.Visible = false;
                                txtCantidadUMCFactura.Visible = true;

                                // The invoice-quantity box starts at the bound row's CantidadUMC
                                // with four decimals.
                                txtCantidadUMCFactura.Text = ((FacturaDetalle)e.Row.DataItem).CantidadUMC.ToString("N4");

                                //Para que se guarde corractamente la información del RowBound en el RowCommand del GridViewEditCommand
                                //le asignamos un valor, para que cuando el boton de edit sea presioando, verifique si es 
                                //una factura subdividida y el valor de cantidadUMC debe de ser el mismo del DataBound.
                                HiddenField hdnIsSubdivided = (HiddenField)e.Row.FindControl("hdnIsSubdivided");
                                hdnIsSubdivided.Value = "1";




                                ddlRemesaDetail.Enabled = true;
                                hdnIsddlRemesaDetailEnabled.Value = "1";

                            }
                            else
                            {
                                ddlRemesaDetail.Enabled = false;
                                hdnIsddlRemesaDetailEnabled.Value = "0";

                            }
                        }
                        else if (IdRemesaDetail > 0 && IdDetalleFactura > 0)
                        {
                            // Linked row: quantity and unit show the stored remesa detail, and
                            // only a subdivided invoice keeps the quantity editable.
                            FacturaDetalle FacturasDetalle = new FacturaDetalleBLL(getLoginInfo()).Select(IdDetalleFactura);
                            Factura factura = new FacturaBLL(getLoginInfo()).Select(FacturasDetalle.IdFactura);

                            //Se debe de permitir modificar del registro subdivido, pero no se debe de eliminar
                            if (btnEdit != null)
                            {
                                btnEdit.Visible = true;
                            }

                            bool Contingencia = false;
                            RemesaBLL remesaBLL = new RemesaBLL(getLoginInfo());
                            Contingencia = remesaBLL.IsRemesaModulada(int.Parse(ddlRemesaDetail.SelectedValue));

                            Pedimento pedi = new Pedimento();
                            PedimentoBLL pedimentoBLL = new PedimentoBLL(getLoginInfo());
                            pedi = pedimentoBLL.Select(IdPrepedimento);
                            SettingsBLL sl = new SettingsBLL(getLoginInfo());
                            var myCompany = sl.SelectCompany(factura.IdCompania);
                            // Edit is disabled when the company is not in contingency and the
                            // remesa appears in an active DODA record, or when the company is in
                            // contingency and the pedimento is closed.
                            if (!myCompany.Contingencia && VerficaRelacionDODA())
                            {
                                btnEdit.Enabled = false;
                            }
                            else if (myCompany.Contingencia && pedi.ConsolidatedClose) //si el pedimento esta cerrado no permite eliminar
                            {
                                btnEdit.Enabled = false;
                            }

                            if (factura.Subdivided)
                            {

                                txtCantidadUMC.Enabled = true;
                                ddlUMC.Enabled = false;
                                txtCantidadUMCFactura.Text = lblCantidadUMC.Text;
                            }
                            else
                            {
                                rfvCantidadUMC.Enabled = false;
                                rfvUMC.Enabled = false;
                                txtCantidadUMC.Enabled = false;
                                ddlUMC.Enabled = false;
                            }

                            RemesaDetail remesaDetail = new RemesaDetailBLL(getLoginInfo()).Select(IdRemesaDetail);

                            txtCantidadUMC.Text = remesaDetail.CantidadUMC.ToString("N3");

                            ddlUMC.SelectedValue = remesaDetail.IdUMC.ToString();

                            Button btnException = (Button)e.Row.FindControl("btnException");
                            FacturaDetalle detalleFracc = new FacturaDetalleBLL(getLoginInfo()).Select(IdDetalleFactura);
                            detalleFracc.IdUMT = remesaDetail.IdUMC;
                            // The exception button shows only when the stored unit has no
                            // conversion factor and differs from the detail's UMC; in every other
                            // case it is hidden.
                            if (new FacturaDetalleBLL(getLoginInfo()).SelectFactorUMCtoUMT(detalleFracc) <= 0)
                            {
                                if (!(remesaDetail.IdUMC == FacturasDetalle.IdUMC))
                                {
                                    btnException.Style.Add("display", "block");
                                }
                                else
                                {
                                    btnException.Style.Add("display", "none");
                                }


                            }
                            else
                            {//DAR STYLE NONE EN TODOS LOS QUE NO SEAN EXEDIDOS
                                btnException.Style.Add("display", "none");
                            }

                            HiddenField hdnIdFacturaSub = (HiddenField)e.Row.FindControl("hdnIdFacturaSub");
                            hdnIdFacturaSub.Value = factura.IdFactura.ToString();


                            // Together with the earlier visibility rule, a linked row keeps its
                            // delete button only for a subdivided invoice.
                            if (!factura.Subdivided)
                            {
                                Button btnDelete = (Button)e.Row.FindControl("btnDeleteRelInvoiceDetailToRemesa");
                                if (btnDelete != null)
                                {
                                    btnDelete.Visible = false;
                                }

                            }
                            else
                            {
                                HiddenField hdnIsSubdivided = (HiddenField)e.Row.FindControl("hdnIsSubdivided");
                                hdnIsSubdivided.Value = "1";
                            }

                        }

                    }
                }
            }
            catch (Exception ex)
            {
                custError.ErrorMessage = GetErrorMessageFromException(ex);
                custError.IsValid = false;
                IdMEssageError.Update();
            }
        }
        /// <summary>
        /// True when any active DODA detail of the prepedimento names the remesa from the query
        /// string. The grid rows are not consulted, so on a page opened without IdRemesa the
        /// comparison is against 0.
        /// </summary>
        private bool VerficaRelacionDODA()
        {
            bool IsInDODA = false;
            LoginInfo loginInfo = getLoginInfo();
            DODADetail dodaSearch = new DODADetail
            {
                IdPrepedimento = IdPrepedimento,
                Active = true
            };
            DODADetailBLL dodaDetailBLL = new DODADetailBLL(loginInfo);
            IList<DODADetail> dodaDetails = dodaDetailBLL.Select(dodaSearch);
            if (dodaDetails.Count > 0)
            {
                for (int i = 0; i < dodaDetails.Count; i++)
                {
                    if (dodaDetails[i].IdRemesa == IdRemesa)
                    {
                        IsInDODA = true;
                        break;
                    }
                }
            }
            return IsInDODA;
        }

        protected void ddlUMC_SelectedIndexChanged(object sender, EventArgs e)
        {
            int rowIndex;
            if (int.TryParse(rowSelectedIndex.Value, out rowIndex))
            {

            }
        }

        protected void ddlRemesaNumberHeader_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {


            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                custError.IsValid = false;
                IdMEssageError.Update();
            }
        }

        /// <summary>
        /// Selects the item only if one with that value exists, since setting SelectedValue to a
        /// value with no matching item can throw.
        /// </summary>
        private void SetValueForDDL(DropDownList ddlControl, string Value)
        {
            ListItem listItem = GetListItemByValue(ddlControl, Value);
            if (listItem != null)
            {
                ddlControl.SelectedValue = listItem.Value;
            }
        }

        /// <summary>
        /// Binds remesa numbers as text and ids as values, then inserts the '---------' placeholder
        /// with value '-1' at index 0; the insert comes after DataBind because binding replaces the
        /// items.
        /// </summary>
        private void Fill_ddlRemesaNumber(DropDownList ddlRemesaNumber)
        {

            ddlRemesaNumber.DataTextField = "Number";
            ddlRemesaNumber.DataValueField = "IdRemesa";
            ddlRemesaNumber.DataSource = GetRemesasByIdPrepedimentoCache(IdPrepedimento);
            ddlRemesaNumber.DataBind();
            ddlRemesaNumber.Items.Insert(0, new ListItem("---------", "-1"));

        }

        /// <summary>
        /// Handles the DeleteInvoiceDetail command by unlinking the row named in rowSelectedIndex
        /// and repeating the search; a successful delete makes the close button call WindowClose.
        /// Gross weights are recalculated after every command the grid raises, not only deletes.
        /// </summary>
        protected void grdDetalleFacturas_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            try
            {
                if (e.CommandName == "DeleteInvoiceDetail")
                {
                    btnAddAndClose.Enabled = true;
                    int rowIndex = (((e.CommandSource as Button).NamingContainer) as GridViewRow).RowIndex;

                    if (DeleteRelInvoiceDetailToRemesaByIndexRow())
                    {
                        btnCloseGeneric.OnClientClick = "WindowClose();";
                    }


                    Fill_grdDetalleFacturas(SearchInvoiceDetailsByFields());
                }
                if (int.Parse(hdnIdPrepedimento.Value) > -1)
                    ActualizaPesoBrutoRemesasXPedimento(int.Parse(hdnIdPrepedimento.Value));
            }
            catch (Exception ex)
            {
                custError.ErrorMessage = GetErrorMessageFromException(ex);
                custError.IsValid = false;
                IdMEssageError.Update();
            }
        }

        /// <summary>
        /// Parses rowSelectedIndex as 'IdFactura,RowIndex'; for example, '1234,2' is the third
        /// detail row of invoice 1234. It finds that row and physically deletes its remesa detail;
        /// on success the row's delete button is hidden and its remesa list is reset to the
        /// placeholder and enabled. Returns false when the ids are invalid, the invoice is not on
        /// the grid or the row is not linked; a row index beyond the grid throws.
        /// </summary>
        private bool DeleteRelInvoiceDetailToRemesaByIndexRow()
        {
            string[] splitRowSelectedIndex = rowSelectedIndex.Value.Split(',');
            int IdFactura = int.Parse(splitRowSelectedIndex[0]);
            int RowIndex = int.Parse(rowSelectedIndex.Value.Split(',')[1]);
            // Only a positive invoice id and a non-negative row index go on.
            if (IdFactura > 0 && RowIndex >= 0)
            {

                foreach (GridViewRow gvr in grdFacturas.Rows)
                {
                    HiddenField hdnIdFactura = (HiddenField)gvr.FindControl("hdnIdFactura");
                    if (IdFactura == int.Parse(hdnIdFactura.Value))
                    {
                        GridView grdDetalleFacturas = (GridView)gvr.FindControl("grdDetalleFactura");
                        GridViewRow gvrDetalle = grdDetalleFacturas.Rows[RowIndex];
                        HiddenField hdnIdRemesaDetail = gvrDetalle.FindControl("hdnIdRemesaDetail") as HiddenField;
                        if (hdnIdRemesaDetail != null)
                        {
                            int IdRemesaDetail = 0;
                            int.TryParse(hdnIdRemesaDetail.Value, out IdRemesaDetail);
                            if (IdRemesaDetail > 0)
                            {
                                if (DeleteRelInvoiceDetailToRemesa(IdRemesaDetail))
                                {

                                    //Eliminar el boton de eliminar la factura
                                    Button btn = gvrDetalle.FindControl("btnDeleteRelInvoiceDetailToRemesa") as Button;
                                    if (btn != null)
                                    {
                                        btn.Visible = false;
                                    }

                                    //Habilitar el combo
                                    DropDownList ddlRemesaDetail = gvrDetalle.FindControl("ddlRemesaDetail") as DropDownList;
                                    if (ddlRemesaDetail != null)
                                    {
                                        ddlRemesaDetail.SelectedIndex = 0;
                                        ListItem listItem = GetListItemByValue(ddlRemesaDetail, "-1");
                                        if (listItem != null)
                                        {
                                            listItem.Selected = true;
                                            ddlRemesaDetail.Enabled = true;
                                        }
                                    }

                                    return true;
                                }
                            }
                        }


                    }

                }
            }

            return false;
        }
        /// <summary>
        /// Deletes the record through the BLL and returns true; a failure surfaces as an exception
        /// rather than as false.
        /// </summary>
        private bool DeleteRelInvoiceDetailToRemesa(int IdRemesaDetail)
        {
            RemesaDetailBLL remesaDetailBLL = new RemesaDetailBLL(getLoginInfo());
            remesaDetailBLL.PhysicalDelete(IdRemesaDetail);
            return true;
        }

        /// <summary>
        /// Loads the remesas of a prepedimento once per request. When the page was not opened on a
        /// specific remesa, remesas with SentCustomBroker set are left out of the choices; with a
        /// remesa id, all of them are kept.
        /// </summary>
        private IList<Remesa> GetRemesasByIdPrepedimentoCache(int IdPrepedimento)
        {
            if (dicRemesasByIdPrepedimentoCache == null)
            {
                dicRemesasByIdPrepedimentoCache = new Dictionary<int, IList<Remesa>>();
            }

            if (!dicRemesasByIdPrepedimentoCache.ContainsKey(IdPrepedimento))
            {
                RemesaBLL remesaBLL = new RemesaBLL(getLoginInfo());
                IList<Remesa> lstRemesa = remesaBLL.SelectRemesasXIdPrepedimento(IdPrepedimento);

                if (IdRemesa <= 0)
                {
                    lstRemesa = lstRemesa.Where(x => !x.SentCustomBroker).ToList();
                }

                dicRemesasByIdPrepedimentoCache.Add(IdPrepedimento, lstRemesa);
            }

            return dicRemesasByIdPrepedimentoCache[IdPrepedimento];
        }

        /// <summary>
        /// Compares values after trimming both sides and returns the first match, or null.
        /// </summary>
        private ListItem GetListItemByValue(DropDownList ddlControl, string value)
        {
            foreach (ListItem li in ddlControl.Items)
            {
                if (li.Value.Trim() == value.Trim())
                {
                    return li;
                }
            }
            return null;
        }

        /// <summary>
        /// False when the pedimento cannot be loaded.
        /// </summary>
        private bool IsPedimentoConsolidatedClose(int IdPrepedimento)
        {
            Pedimento pedimento = GetPedimentoCache(IdPrepedimento);
            if (pedimento != null)
            {
                return pedimento.ConsolidatedClose;
            }
            return false;
        }

        private Pedimento GetPedimentoCache(int IdPrepedimento)
        {
            if (dicPedimentoCache == null)
            {
                dicPedimentoCache = new Dictionary<int, Pedimento>();
            }

            if (!dicPedimentoCache.ContainsKey(IdPrepedimento))
            {
                PedimentoBLL pedimentoBLL = new PedimentoBLL(getLoginInfo());
                Pedimento pedimento = pedimentoBLL.Select(IdPrepedimento);
                dicPedimentoCache.Add(IdPrepedimento, pedimento);
            }

            return dicPedimentoCache[IdPrepedimento];
        }

        /// <summary>
        /// Locks the search inputs, the remesa autocomplete and the Add button, and hides Clear,
        /// once the remesa is modulated.
        /// </summary>
        public void RemesaModulada()
        {
            txtSupplierCustomer.Enabled = false;
            txtInvoiceNumber.Enabled = false;
            txteDocument.Enabled = false;
            txtRemesasNumber.Enabled(false);
            btnAddAndClose.Enabled = false;
            btnClearFields.Visible = false;
        }

        /// <summary>
        /// Page method returning the conversion factor for a detail in the given unit. It returns 1
        /// when the unit is the detail's own UMC, and otherwise the factor from
        /// SelectFactorUMCtoUMT with the unit set as IdUMT; a factor of 0 or below is returned as
        /// -1.
        /// </summary>
        [WebMethod]
        public static decimal GetConversionFactor(int IdDetalleFactura, int IdUMC, int IdPrepedimento)
        {
            decimal Factor = -1;
            FacturaDetalle fd = new FacturaDetalleBLL(getLoginInfo()).Select(IdDetalleFactura);

            FacturaDetalle temporalfd = new FacturaDetalleBLL(getLoginInfo()).Select(IdDetalleFactura);
            temporalfd.IdUMT = IdUMC;


            decimal FactorUMCtoUMT = new FacturaDetalleBLL(getLoginInfo()).SelectFactorUMCtoUMT(temporalfd);
            if (IdUMC == fd.IdUMC)
            {
                Factor = 1;
            }
            else
            {
                temporalfd.IdUMT = IdUMC;
                Factor = new FacturaDetalleBLL(getLoginInfo()).SelectFactorUMCtoUMT(temporalfd);

            }
            if (Factor <= 0)
            {
                return -1;
            }

            return Factor;
        }
        /// <summary>
        /// Asks RemesaBLL to recalculate the gross weights of the prepedimento's remesas; the grid
        /// and button handlers call it after changes to remesa details.
        /// </summary>
        public void ActualizaPesoBrutoRemesasXPedimento(int IdPrepedimento)
        {
            RemesaBLL remesaBLL = new RemesaBLL(getLoginInfo());
            remesaBLL.ActualizaPesoBrutoRemesasXPedimento(IdPrepedimento);
        }

        /// <summary>
        /// Closes the shipments dialog and searches with whatever shipment id txtIdNumeroEmbarque
        /// holds.
        /// </summary>
        protected void btnAplyShipment_Click(object sender, EventArgs e)
        {
            dlgShipments.VisibleOnLoad = false;
            SearchInvoiceDetails();
        }

        /// <summary>
        /// Copies the chosen shipment's id into txtIdNumeroEmbarque, which makes ByShipment true.
        /// It then resets the dialog flag so later loads keep the dialog hidden, and runs the
        /// search.
        /// </summary>
        protected void grdShipments_SelectedIndexChanged(object sender, EventArgs e)
        {
            GridViewRow row = grdShipments.SelectedRow;
            HiddenField hdnIdPartialShipment = (HiddenField)row.FindControl("IdPartialShipment");

            txtIdNumeroEmbarque.Value = hdnIdPartialShipment.Value;
            dlgShipments.VisibleOnLoad = false;
            hdnShowDlgShipments.Value = "0";
            SearchInvoiceDetails();
        }

        /// <summary>
        /// Turns each shipment number into a script link that opens the partial-shipment window,
        /// adding Compra=1 for TipoOperacion 1; reading TipoOperacion queries the pedimento for
        /// every row.
        /// </summary>
        protected void grdShipments_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                HyperLink lnkShipmentNumber = (HyperLink)e.Row.FindControl("ShipmentNumber");
                if (lnkShipmentNumber != null)
                {
                    string ShipmentNumber = lnkShipmentNumber.Text;
                    lnkShipmentNumber.NavigateUrl = "javascript:var w =window.open('Pop_PartialShipments.aspx?IdPartialShipment=" + ShipmentNumber + (TipoOperacion == 1 ? "&Compra=1" : "") + "','','width=800,height=500,top=100,left=100,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes')";
                }
            }
        }
    }

}
