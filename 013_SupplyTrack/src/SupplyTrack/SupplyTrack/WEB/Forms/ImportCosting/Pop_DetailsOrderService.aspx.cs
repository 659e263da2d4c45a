/*
 * A popup page that lists authorized service-quote details matching a transport document's route
 * origin, destination and transport type, and turns the rows the user checks into CargoExtra
 * records. On the first request, loadGridQuote reads either one IdDocumentoTransporte or a
 * comma-separated selectedIdsBL list from the query string. It resolves each document's logistics
 * route and binds the resulting quote details to grdOrdersService, hiding btnApply when there are
 * none. On postback, btnApply_Click walks the checked rows, inserts a CargoExtra for each row and
 * document, and stores the ids involved in a DataTable under Session Services. It then registers a
 * startup script that calls one of four OpenPurchaseInvoice functions, chosen by the ExtraCharges
 * and selectedIdsBL parameters, or shows an alert when nothing was checked.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Reflection;
using System.Resources;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Resources;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Objects.Others;
using SupplyTrack.WEB.Scripts;

namespace SupplyTrack.WEB.Forms
{
    public class Pop_DetailsOrderService : SupplyTrackPage
    {
        /// <summary>
        /// Rebuilt in Page_Load on every request, postbacks included, because btnApply_Click runs
        /// after Page_Load and reads the SelectOneService text from it.
        /// </summary>
        protected ResourceManager LocRM;
        protected ScriptManager sm;
        protected UpdatePanel upGeneral;
        protected HtmlInputButton btnClose;
        /// <summary>
        /// Each row template must contain cbSelect and the lblIdOrder, lblIdOrderDetail, lblIdQuote
        /// and lblIdQuoteDetail controls, because btnApply_Click casts the FindControl results
        /// directly.
        /// </summary>
        protected GridView grdOrdersService;
        /// <summary>
        /// Hidden whenever loading produces no quote details, so an empty grid offers no apply
        /// action.
        /// </summary>
        protected Button btnApply;

        protected void Page_Load(object sender, EventArgs e)
        {
            LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
            // The grid is bound only on the first request; on a postback its rows come back from
            // view state, which is what lets btnApply_Click read the checkboxes the user ticked.
            if (!IsPostBack)
            {
                loadGridQuote();
            }
        }

        /// <summary>
        /// The IdDocumentoTransporte block binds the details for one document. The selectedIdsBL
        /// block is checked independently afterwards and binds the combined details of several
        /// documents, so when both parameters are present the second binding replaces the first.
        /// With neither parameter the grid stays unbound and btnApply stays visible.
        /// </summary>
        protected void loadGridQuote()
        {
            LoginInfo loginInfo = getLoginInfo();
            // -1 is the fallback when a document's route is not found; these defaults flow
            // unchanged into the quote filter.
            int IdBL = -1;
            int IdOrigen = -1;
            int IdDestino = -1;
            RutaLogisticaBLL rutaLogisticaBLL = new RutaLogisticaBLL(loginInfo);
            RutaLogisticaFinder rutaLogisticaFinder = new RutaLogisticaFinder();
            RutaLogistica selRutaLogistica = new RutaLogistica();

            // The same filter object and BLL instance are reused for every document; each pass
            // overwrites all four filter fields before querying.
            ServiceQuoteDetail dtf = new ServiceQuoteDetail();
            IList<ServiceQuoteDetail> dtt = new List<ServiceQuoteDetail>();
            ServiceQuoteDetailBLL dtb = new ServiceQuoteDetailBLL(loginInfo);
            if (Request.QueryString["IdDocumentoTransporte"] != null)
            {
                // int.Parse throws on a non-numeric value, and nothing in this method catches it.
                IdBL = int.Parse(Request.QueryString["IdDocumentoTransporte"]);
                DocumentoTransporte selBL = new DocumentoTransporte();
                DocumentoTransporteBLL BLBLL = new DocumentoTransporteBLL(loginInfo);
                selBL = BLBLL.Select(IdBL);
                // An unknown document leaves the grid unbound rather than showing an empty list.
                if(selBL != null)
                {
                    rutaLogisticaFinder.IdRutaLogistica = selBL.IdRutaLogistica;
                    // The route supplies origin and destination; if it comes back null the -1
                    // defaults are kept.
                    selRutaLogistica = rutaLogisticaBLL.SelectOriginDestination(rutaLogisticaFinder);
                    if(selRutaLogistica != null)
                    {
                        IdOrigen = selRutaLogistica.IdOrigin;
                        IdDestino = selRutaLogistica.IdDestination;
                    }
                    
                    
                    String culture = String.Empty;
                    // Only en-US and es-MX map to two-letter codes (en and es); any other culture
                    // leaves Culture as String.Empty.
                    switch (loginInfo.Culture)
                    {
                        case "en-US":
                            culture = "en";
                            break;
                        case "es-MX":
                            culture = "es";
                            break;
                        default:
                            break;
                    }

                    dtf.Culture = culture;
                    dtf.IdOrigin = IdOrigen;
                    dtf.IdDestination = IdDestino;
                    dtf.IdTransport = selBL.IdTipoTransporte;
                    // Quote details are matched on culture, origin, destination and the document's
                    // transport type.
                    dtt = dtb.SelectOrdersServiceQuoteDetailAuthorized(dtf);
                    this.grdOrdersService.DataSource = dtt;
                    this.grdOrdersService.DataBind();
                    if (dtt.Count == 0)
                    {
                        this.btnApply.Visible = false;
                    }
                }
            }
            if (Request.QueryString["selectedIdsBL"] != null)
            {
                IList<ServiceQuoteDetail> finalServiceQuoteDetails = new List<ServiceQuoteDetail>();
                IList<int> selectedIdsBLs = new List<int>();
                // For example "12,15" yields 12 and 15; an empty entry, as from a trailing comma,
                // makes int.Parse throw.
                String[] selectedIdsClearedBL = Request.QueryString["selectedIdsBL"].Split(',');
                foreach (String id in selectedIdsClearedBL)
                {
                    selectedIdsBLs.Add(int.Parse(id));

                }
                foreach(int selectedId in selectedIdsBLs)
                {
                    IdBL = selectedId;
                    DocumentoTransporte selBL = new DocumentoTransporte();
                    DocumentoTransporteBLL BLBLL = new DocumentoTransporteBLL(loginInfo);
                    selBL = BLBLL.Select(IdBL);
                    if (selBL != null)
                    {
                        rutaLogisticaFinder.IdRutaLogistica = selBL.IdRutaLogistica;
                        selRutaLogistica = rutaLogisticaBLL.SelectOriginDestination(rutaLogisticaFinder);
                        // IdOrigen and IdDestino are not reset per document, so when this lookup
                        // returns null the previous document's origin and destination (or -1 for
                        // the first document) are used.
                        if (selRutaLogistica != null)
                        {
                            IdOrigen = selRutaLogistica.IdOrigin;
                            IdDestino = selRutaLogistica.IdDestination;
                        }
                        String culture = String.Empty;
                        switch (loginInfo.Culture)
                        {
                            case "en-US":
                                culture = "en";
                                break;
                            case "es-MX":
                                culture = "es";
                                break;
                            default:
                                break;
                        }

                        dtf.Culture = culture;
                        dtf.IdOrigin = IdOrigen;
                        dtf.IdDestination = IdDestino;
                        dtf.IdTransport = selBL.IdTipoTransporte;
                        dtt = dtb.SelectOrdersServiceQuoteDetailAuthorized(dtf);
                        // Results are appended without de-duplication; two documents sharing
                        // origin, destination and transport type contribute the same quote details
                        // twice.
                        foreach (ServiceQuoteDetail finalServiceQuoteDetail in dtt)
                        {
                            finalServiceQuoteDetails.Add(finalServiceQuoteDetail);
                        }
                    }
                }
                // A document that is not found is skipped silently; the grid shows whatever the
                // remaining documents produced.
                this.grdOrdersService.DataSource = finalServiceQuoteDetails;
                this.grdOrdersService.DataBind();
                if (finalServiceQuoteDetails.Count == 0)
                {
                    this.btnApply.Visible = false;
                }

            }

        }



        /// <summary>
        /// Creates one CargoExtra per checked grid row and collects the ids involved in a DataTable
        /// kept in Session under Services. It then registers a script calling the matching
        /// OpenPurchaseInvoice function, or an alert when nothing was chosen. IdDocumentoTransporte
        /// takes precedence, and selectedIdsBL is processed only when it is absent.
        /// </summary>
        protected void btnApply_Click(object sender, EventArgs e)
        {

            int response = -1;
            int IdBL = -1;
            // Encoded so the id list can sit inside the single-quoted JavaScript argument of the
            // startup scripts below.
            string selectedIdsBLClean = HttpUtility.JavaScriptStringEncode(Request.QueryString["selectedIdsBL"]);

            // The columns are typed int, so the label texts assigned later are converted on
            // assignment; a non-numeric label fails there.
            DataTable dtServices = new DataTable();
            dtServices.Columns.Add("IdOrder", typeof(int));
            dtServices.Columns.Add("IdOrderDetail", typeof(int));
            dtServices.Columns.Add("IdQuote", typeof(int));
            dtServices.Columns.Add("IdQuoteDetail", typeof(int));
            dtServices.Columns.Add("IdDocumentCharge", typeof(int));
            dtServices.Columns.Add("IdDocumentoTransporte", typeof(int));

            // With neither parameter present, no rows are processed, IdBL stays -1 and the user
            // gets the SelectOneService alert.
            if (Request.QueryString["IdDocumentoTransporte"] != null)
            {
                IdBL = int.Parse(Request.QueryString["IdDocumentoTransporte"]);
                foreach (object _row in grdOrdersService.Rows)
                {
                    GridViewRow _gridRow = (GridViewRow)_row;
                    // The direct casts rely on the template control ids; a missing control yields
                    // null and the later property access throws.
                    CheckBox _cbSelect = (CheckBox)_gridRow.FindControl("cbSelect");
                    Label _lblIdOrder = (Label)_gridRow.FindControl("lblIdOrder");
                    Label _lblIdOrderDetail = (Label)_gridRow.FindControl("lblIdOrderDetail");
                    Label _lblIdQuote = (Label)_gridRow.FindControl("lblIdQuote");
                    Label _lblIdQuoteDetail = (Label)_gridRow.FindControl("lblIdQuoteDetail");
                    // Each checked row reloads its order, order detail and quote detail from the
                    // BLL layer, using only the ids read from the grid labels.
                    if (_cbSelect.Checked)
                    {
                        LoginInfo loginInfo = getLoginInfo();
                        OrdenCompra selOrden = new OrdenCompra();
                        OrdenCompraBLL _ordenBLL = new OrdenCompraBLL(loginInfo);
                        int IdOrder = int.Parse(_lblIdOrder.Text);
                        selOrden = _ordenBLL.Select(IdOrder);

                        OrdenDetalle selOrderDetail = new OrdenDetalle();
                        OrdenDetalleBLL _orderDetailBLL = new OrdenDetalleBLL(loginInfo);
                        int IdOrderDetail = int.Parse(_lblIdOrderDetail.Text);
                        selOrderDetail = _orderDetailBLL.Select(IdOrderDetail);

                        IList<ServiceQuoteDetail> _selDetailsService = new List<ServiceQuoteDetail>();
                        ServiceQuoteDetail _serviceQuote = new ServiceQuoteDetail();
                        ServiceQuoteDetailBLL _quoteServiceDetailBLL = new ServiceQuoteDetailBLL(loginInfo);
                        int IdServiceQuoteDetail = int.Parse(_lblIdQuoteDetail.Text);
                        _serviceQuote.IdQuoteDetail = IdServiceQuoteDetail;
                        _selDetailsService = _quoteServiceDetailBLL.QuoteDetailsSelect(_serviceQuote);
                        // Only the first matching quote detail is used; an empty result throws
                        // ArgumentOutOfRangeException.
                        _serviceQuote = _selDetailsService[0];
                        
                        IList<PackingList> _resultsPackingList = new List<PackingList>();
                        PackingListFinder _packingFinder = new PackingListFinder();
                        PackingListBLL _packingBLL = new PackingListBLL(loginInfo);
                        _packingFinder.IdTransportDocument = IdBL;
                        _resultsPackingList = _packingBLL.SelectPackingListXBL(_packingFinder);

                        CargoExtraBLL _cargoExtraBLL = new CargoExtraBLL(loginInfo);
                        CargoExtra _cargoExtra = new CargoExtra();
                        _cargoExtra.IdDocumentoTransporte = IdBL;
                        // Only the document's first packing list is linked; with none,
                        // IdPackingList keeps the value a new CargoExtra starts with.
                        if (_resultsPackingList.Count > 0)
                            _cargoExtra.IdPackingList = _resultsPackingList[0].IdPackingList;

                        decimal _quantity = selOrderDetail.CantidadUMC;
                        decimal _unitPrice = selOrderDetail.PrecioUnitario;
                        // Monto, Total and Quantity come from the order detail, while the quote
                        // figures go to the Original fields. Example: CantidadUMC 10 and
                        // PrecioUnitario 2.50 give Monto and Total 25.00; quote Quantity 3 and
                        // Cost 40 give MontoOriginal 120.
                        decimal _totalSaleProduct = _quantity * _unitPrice;
                        int _quoteQuantity = _serviceQuote.Quantity;
                        Decimal _quotePrice = _serviceQuote.Cost;
                        Decimal _totalQuote = _quoteQuantity * _quotePrice;
                        _cargoExtra.Monto = _totalSaleProduct;
                        _cargoExtra.IdMoneda = selOrden.IdMoneda;
                        _cargoExtra.IdServicio = _serviceQuote.IdService;
                        // AnnexType is held as text and parsed here; a non-numeric value throws
                        // and stops the loop part-way.
                        _cargoExtra.IdAnexo = int.Parse(_serviceQuote.AnnexType);
                        _cargoExtra.Total = _totalSaleProduct;
                        _cargoExtra.MontoOriginal = _totalQuote;
                        _cargoExtra.Quantity = _quantity;
                        _cargoExtra.OriginalQuantity = _quoteQuantity;
                        _cargoExtra.IdTypeCost = _serviceQuote.TypeCost;
                        _cargoExtra.IdOrderDetail = IdOrderDetail;
                        // The value Insert returns is recorded in the IdDocumentCharge column of
                        // this row's entry.
                        response = _cargoExtraBLL.Insert(_cargoExtra);
                        DataRow dtServiceRow = dtServices.NewRow();
                        dtServiceRow["IdOrder"] = _lblIdOrder.Text;
                        dtServiceRow["IdOrderDetail"] = _lblIdOrderDetail.Text;
                        dtServiceRow["IdQuote"] = _lblIdQuote.Text;
                        dtServiceRow["IdQuoteDetail"] = _lblIdQuoteDetail.Text;
                        dtServiceRow["IdDocumentCharge"] = response.ToString();
                        dtServiceRow["IdDocumentoTransporte"] = IdBL.ToString();
                        dtServices.Rows.Add(dtServiceRow);
                    }
                }
            }
            else
            {
                // Each id in the list is paired with every checked row of the grid.
                if (Request.QueryString["selectedIdsBL"] != null)
                {
                    String[] selectedIdsClearedBL = Request.QueryString["selectedIdsBL"].Split(',');
                    foreach (String id in selectedIdsClearedBL)
                    {
                        IdBL = int.Parse(id);
                        // The inner loop covers all grid rows for every document, so each checked
                        // row is inserted once per document. For example, two ids and three
                        // checked rows give six CargoExtra records, each tied to its own IdBL and
                        // packing list.
                        foreach (object _row in grdOrdersService.Rows)
                        {
                            GridViewRow _gridRow = (GridViewRow)_row;
                            CheckBox _cbSelect = (CheckBox)_gridRow.FindControl("cbSelect");
                            Label _lblIdOrder = (Label)_gridRow.FindControl("lblIdOrder");
                            Label _lblIdOrderDetail = (Label)_gridRow.FindControl("lblIdOrderDetail");
                            Label _lblIdQuote = (Label)_gridRow.FindControl("lblIdQuote");
                            Label _lblIdQuoteDetail = (Label)_gridRow.FindControl("lblIdQuoteDetail");
                            if (_cbSelect.Checked)
                            {
                                LoginInfo loginInfo = getLoginInfo();
                                OrdenCompra selOrden = new OrdenCompra();
                                OrdenCompraBLL _ordenBLL = new OrdenCompraBLL(loginInfo);
                                int IdOrder = int.Parse(_lblIdOrder.Text);
                                selOrden = _ordenBLL.Select(IdOrder);

                                OrdenDetalle selOrderDetail = new OrdenDetalle();
                                OrdenDetalleBLL _orderDetailBLL = new OrdenDetalleBLL(loginInfo);
                                int IdOrderDetail = int.Parse(_lblIdOrderDetail.Text);
                                selOrderDetail = _orderDetailBLL.Select(IdOrderDetail);

                                IList<ServiceQuoteDetail> _selDetailsService = new List<ServiceQuoteDetail>();
                                ServiceQuoteDetail _serviceQuote = new ServiceQuoteDetail();
                                ServiceQuoteDetailBLL _quoteServiceDetailBLL = new ServiceQuoteDetailBLL(loginInfo);
                                int IdServiceQuoteDetail = int.Parse(_lblIdQuoteDetail.Text);
                                _serviceQuote.IdQuoteDetail = IdServiceQuoteDetail;
                                _selDetailsService = _quoteServiceDetailBLL.QuoteDetailsSelect(_serviceQuote);
                                _serviceQuote = _selDetailsService[0];

                                IList<PackingList> _resultsPackingList = new List<PackingList>();
                                PackingListFinder _packingFinder = new PackingListFinder();
                                PackingListBLL _packingBLL = new PackingListBLL(loginInfo);
                                _packingFinder.IdTransportDocument = IdBL;
                                _resultsPackingList = _packingBLL.SelectPackingListXBL(_packingFinder);

                                CargoExtraBLL _cargoExtraBLL = new CargoExtraBLL(loginInfo);
                                CargoExtra _cargoExtra = new CargoExtra();
                                _cargoExtra.IdDocumentoTransporte = IdBL;
                                if (_resultsPackingList.Count > 0)
                                    _cargoExtra.IdPackingList = _resultsPackingList[0].IdPackingList;

                                decimal _quantity = selOrderDetail.CantidadUMC;
                                decimal _unitPrice = selOrderDetail.PrecioUnitario;
                                decimal _totalSaleProduct = _quantity * _unitPrice;
                                int _quoteQuantity = _serviceQuote.Quantity;
                                Decimal _quotePrice = _serviceQuote.Cost;
                                Decimal _totalQuote = _quoteQuantity * _quotePrice;
                                _cargoExtra.Monto = _totalSaleProduct;
                                _cargoExtra.IdMoneda = selOrden.IdMoneda;
                                _cargoExtra.IdServicio = _serviceQuote.IdService;
                                _cargoExtra.IdAnexo = int.Parse(_serviceQuote.AnnexType);
                                _cargoExtra.Total = _totalSaleProduct;
                                _cargoExtra.MontoOriginal = _totalQuote;
                                _cargoExtra.Quantity = _quantity;
                                _cargoExtra.OriginalQuantity = _quoteQuantity;
                                _cargoExtra.IdTypeCost = _serviceQuote.TypeCost;
                                _cargoExtra.IdOrderDetail = IdOrderDetail;
                                response = _cargoExtraBLL.Insert(_cargoExtra);
                                DataRow dtServiceRow = dtServices.NewRow();
                                dtServiceRow["IdOrder"] = _lblIdOrder.Text;
                                dtServiceRow["IdOrderDetail"] = _lblIdOrderDetail.Text;
                                dtServiceRow["IdQuote"] = _lblIdQuote.Text;
                                dtServiceRow["IdQuoteDetail"] = _lblIdQuoteDetail.Text;
                                dtServiceRow["IdDocumentCharge"] = response.ToString();
                                dtServiceRow["IdDocumentoTransporte"] = IdBL.ToString();
                                dtServices.Rows.Add(dtServiceRow);
                            }
                        }
                    }

                }
            }



            // Stored even when empty, replacing any earlier Services table in this session.
            Session.Add("Services", dtServices);
            if (dtServices.Rows.Count > 0)
            {
                // ExtraCharges selects the extra-charges variant of the script, and selectedIdsBL
                // selects the id-list variant over the single IdBL one.
                if (Request.QueryString["ExtraCharges"] != null)
                {
                    if (Request.QueryString["selectedIdsBL"] != null)
                    {
                        ScriptManager.RegisterStartupScript(Page, this.GetType(), "Invoice", "javascript:OpenPurchaseInvoiceExtraChargesIdsBL('" + selectedIdsBLClean + "');", true);
                    }
                    else
                    {
                        // IdBL is an int here, so it goes into the script without encoding.
                        ScriptManager.RegisterStartupScript(Page, this.GetType(), "Invoice", "javascript:OpenPurchaseInvoiceExtraCharges('" + IdBL + "');", true);
                    }
                }
                else
                {
                    if (Request.QueryString["selectedIdsBL"] != null)
                    {
                        ScriptManager.RegisterStartupScript(Page, this.GetType(), "Invoice", "javascript:OpenPurchaseInvoiceIdsBL('" + selectedIdsBLClean + "');", true);
                    }
                    else
                    {
                        ScriptManager.RegisterStartupScript(Page, this.GetType(), "Invoice", "javascript:OpenPurchaseInvoice('" + IdBL + "');", true);
                    }
                }
            }
            else
            {
                // Reached when no row was checked, including when the grid was empty or no
                // document parameter was given.
                ScriptManager.RegisterStartupScript(Page, this.GetType(), "malert", "alert('" + LocRM.GetString("SelectOneService") + "');", true);
            }
        }
    }
}
