/*
 * Popup that lists authorized service quote lines matching the route and transport type of a
 * transport document. The user checks rows, and Apply creates one extra charge per checked row,
 * priced from the row's order detail and quote detail. The created charge ids are collected in a
 * table stored in session under "Services". The page then either emits script that opens the
 * purchase invoice for the document, or alerts that at least one service must be selected.
 */
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.WEB.Forms;
using System;
using System.Collections.Generic;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Resources;
using System.Linq;

namespace SupplyTrack.WEB.Forms
{
    public class Pop_OrdersServiceBL : SupplyTrackPage
    {
        protected ScriptManager sm;
        protected UpdatePanel upGeneral;
        protected HtmlInputButton btnClose;
        protected GridView grdOrdersService;
        protected Button btnApply;
        protected ResourceManager LocRM;

        protected void Page_Load(object sender, EventArgs e)
        {
            // The resource manager is rebuilt on every request from the base name in the
            // AppStrings setting; Apply uses it for the alert text.
            this.LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());

            if (!IsPostBack)
            {
                loadGridQuote();
            }
        }

        protected void loadGridQuote()
        {
            LoginInfo _LoginInfo = getLoginInfo();

            // Origin and destination stay -1 when the route lookup finds nothing, and that is what
            // is sent in the filter.
            int origen=-1;
            int destino=-1;
            int Ruta = -1;

            RutaLogisticaBLL RutaLogisticaBLL = new RutaLogisticaBLL(_LoginInfo);
            RutaLogisticaFinder RutaLogisticaFinder = new RutaLogisticaFinder();
            RutaLogistica RutaLogistica = new RutaLogistica();
            
            ServiceQuoteDetail ServiceQuoteDetailFilter = new ServiceQuoteDetail();
            IList<ServiceQuoteDetail> ListServiceQuoteDetail = new List<ServiceQuoteDetail>();
            ServiceQuoteDetailBLL ServiceQuoteDetailBLL = new ServiceQuoteDetailBLL(_LoginInfo);

            if (Request.QueryString["IdDocumentoTransporte"] != null)
            {
                // Ruta receives the transport document id from the query string; int.Parse throws
                // if it is not numeric.
                Ruta = int.Parse(Request.QueryString["IdDocumentoTransporte"]);

                DocumentoTransporte DocumentoTransporte = new DocumentoTransporte();
                DocumentoTransporteBLL DocumentoTransporteBLL = new DocumentoTransporteBLL(_LoginInfo);
                DocumentoTransporte = DocumentoTransporteBLL.Select(Ruta);

                // When no document is found, the grid is not bound and Apply stays visible.
                if (DocumentoTransporte != null)
                {
                    RutaLogisticaFinder.IdRutaLogistica = DocumentoTransporte.IdRutaLogistica;
                    RutaLogistica = RutaLogisticaBLL.SelectOriginDestination(RutaLogisticaFinder);
                    if (RutaLogistica != null)
                    {
                        origen = RutaLogistica.IdOrigin;
                        destino = RutaLogistica.IdDestination;
                    }

                    string culture = string.Empty;

                    // en-US maps to "en" and es-MX to "es"; any other culture leaves the filter
                    // culture as string.Empty.
                    switch (_LoginInfo.Culture)
                    {
                        case "en-US":
                            culture = "en";

                            break;
                        case "es-MX":
                            culture = "es";
                            break;
                    }

                    ServiceQuoteDetailFilter.Culture = culture;
                    ServiceQuoteDetailFilter.IdOrigin = origen;
                    ServiceQuoteDetailFilter.IdDestination = destino;
                    ServiceQuoteDetailFilter.IdTransport = DocumentoTransporte.IdTipoTransporte;

                    ListServiceQuoteDetail = ServiceQuoteDetailBLL.SelectOrdersServiceQuoteDetailAuthorized(ServiceQuoteDetailFilter);
                    grdOrdersService.DataSource = ListServiceQuoteDetail;
                    grdOrdersService.DataBind();

                    // Apply is hidden when no authorized quote line matches, since there would be
                    // nothing to check.
                    if (ListServiceQuoteDetail.Count == 0)
                    {
                        btnApply.Visible = false;
                    }
                }
            }
        }
        protected void btnApply_Click(object sender, EventArgs e)
        {
            int idTransporteDocumento = int.Parse(Request.QueryString["IdDocumentoTransporte"]);
            int idCargoExtra = -1;

            // Each row of this table links one checked order and quote line to the id of the
            // charge created for it.
            DataTable dt = new DataTable();
            dt.Columns.Add("IdOrder", typeof(System.Int32));
            dt.Columns.Add("IdOrderDetail", typeof(System.Int32));
            dt.Columns.Add("IdQuote", typeof(System.Int32));
            dt.Columns.Add("IdQuoteDetail", typeof(System.Int32));
            dt.Columns.Add("IdDocumentCharge", typeof(System.Int32));

            //Standar Data
            CheckBox cbSelect;
            Label lblIdOrder;
            Label lblIdOrderDetail;
            Label lblIdQuote;
            Label lblIdQuoteDetail;

            //Order
            LoginInfo login;
            OrdenCompra Orden;
            OrdenCompraBLL OrdenBLL;
            int idOrden;

            //OrderDetail
            OrdenDetalle OrdenDetalle;
            OrdenDetalleBLL OrdenDetalleBLL;
            int idOrdenDetalle;

            //Quote & QuoteDetail
            IList<ServiceQuoteDetail> ListProductQuote;
            ServiceQuoteDetail ProductQuote;
            ServiceQuoteDetailBLL ProductQuoteBLL;
            int idProductQuote;

            // PackingList
            IList<PackingList> ListPacking;
            PackingListFinder PackingListFilter;
            PackingListBLL PackingListBLL;

            //BL
            CargoExtraBLL CargoExtraBLL;
            CargoExtra CargoExtraInsert;

            //newValues
            decimal CantidadQuote;
            decimal PrecioQuote;
            decimal TotalQuote;

            int CantidadQuoteDetalle;
            decimal PrecioQuoteDetalle;
            decimal TotalQuoteDetalle;

            // Checkbox states and the id labels come from the posted grid rows.
            foreach (GridViewRow mahRow in grdOrdersService.Rows)
            {
                cbSelect = (CheckBox)mahRow.FindControl("cbSelect");
                lblIdOrder = (Label)mahRow.FindControl("lblIdOrder");
                lblIdOrderDetail = (Label)mahRow.FindControl("lblIdOrderDetail");
                lblIdQuote = (Label)mahRow.FindControl("lblIdQuote");
                lblIdQuoteDetail = (Label)mahRow.FindControl("lblIdQuoteDetail");

                if (cbSelect.Checked)
                {
                    login = getLoginInfo();

                    Orden = new OrdenCompra();
                    OrdenBLL = new OrdenCompraBLL(login);
                    idOrden = int.Parse(lblIdOrder.Text);
                    Orden = OrdenBLL.Select(idOrden);

                    OrdenDetalle = new OrdenDetalle();
                    OrdenDetalleBLL = new OrdenDetalleBLL(login);
                    idOrdenDetalle = int.Parse(lblIdOrderDetail.Text);
                    OrdenDetalle = OrdenDetalleBLL.Select(idOrdenDetalle);

                    ListProductQuote = new List<ServiceQuoteDetail>();
                    ProductQuote = new ServiceQuoteDetail();
                    ProductQuoteBLL = new ServiceQuoteDetailBLL(login);
                    idProductQuote = int.Parse(lblIdQuoteDetail.Text);
                    ProductQuote.IdQuoteDetail = idProductQuote;
                    ListProductQuote = ProductQuoteBLL.QuoteDetailsSelect(ProductQuote);
                    // The first quote detail returned for the id is used.
                    ProductQuote = ListProductQuote[0];

                    ListPacking = new List<PackingList>();
                    PackingListFilter = new PackingListFinder();
                    PackingListBLL = new PackingListBLL(login);
                    PackingListFilter.IdTransportDocument = idTransporteDocumento;
                    ListPacking = PackingListBLL.SelectPackingListXBL(PackingListFilter);

                    CargoExtraBLL = new CargoExtraBLL(login);
                    CargoExtraInsert = new CargoExtra();
                    CargoExtraInsert.IdDocumentoTransporte = idTransporteDocumento;

                    // The charge is tied to the document's first packing list; with none,
                    // IdPackingList keeps its default.
                    if (ListPacking.Count > 0)
                        CargoExtraInsert.IdPackingList = ListPacking[0].IdPackingList;

                    // Example: an order detail with quantity 10 at 2.5 gives TotalQuote 25. A
                    // quote detail with quantity 10 at cost 2 gives TotalQuoteDetalle 20.
                    CantidadQuote = OrdenDetalle.CantidadUMC;
                    PrecioQuote = OrdenDetalle.PrecioUnitario;
                    TotalQuote = CantidadQuote * PrecioQuote;

                    CantidadQuoteDetalle = ProductQuote.Quantity;
                    PrecioQuoteDetalle = ProductQuote.Cost;
                    TotalQuoteDetalle = CantidadQuoteDetalle * PrecioQuoteDetalle;

                    // Monto and Total receive the order-based total and MontoOriginal the
                    // quote-based total; in the example above that is 25, 25 and 20.
                    CargoExtraInsert.Monto = TotalQuote;
                    CargoExtraInsert.IdMoneda = Orden.IdMoneda;
                    CargoExtraInsert.IdServicio = ProductQuote.IdService;
                    // AnnexType is stored as text and must parse as an integer.
                    CargoExtraInsert.IdAnexo = int.Parse(ProductQuote.AnnexType);
                    CargoExtraInsert.Total = TotalQuote;
                    CargoExtraInsert.MontoOriginal = TotalQuoteDetalle; 
                    CargoExtraInsert.Quantity = CantidadQuote;
                    CargoExtraInsert.OriginalQuantity = CantidadQuoteDetalle;
                    CargoExtraInsert.IdTypeCost = ProductQuote.TypeCost;
                    CargoExtraInsert.IdOrderDetail = idOrdenDetalle;

                    //Id de DocumentCharge Generado
                    idCargoExtra = CargoExtraBLL.Insert(CargoExtraInsert);

                    // Table que me guarde la relacion de los dos
                    DataRow newRow = dt.NewRow();
                    // The label texts are converted to the table's Int32 column types when
                    // assigned.
                    newRow["IdOrder"] = lblIdOrder.Text;
                    newRow["IdOrderDetail"] = lblIdOrderDetail.Text;
                    newRow["IdQuote"] = lblIdQuote.Text;
                    newRow["IdQuoteDetail"] = lblIdQuoteDetail.Text;
                    newRow["IdDocumentCharge"] = idCargoExtra.ToString();
                    dt.Rows.Add(newRow);
                }
            }

            // Agregar lo insertado a una variable de sesion
            Session.Add("Services", dt);

            if (dt.Rows.Count > 0)
            {
                // Opens the purchase invoice script with the document id only when at least one
                // charge was created.
                ScriptManager.RegisterStartupScript(this.Page, GetType(), "Invoice", "javascript:OpenPurchaseInvoice('" + idTransporteDocumento + "');", true);
            }
            else
            {
                ScriptManager.RegisterStartupScript(this.Page, GetType(), "malert", "alert('" + LocRM.GetString("SelectOneService") + "');", true);
            }
        }
    }
}
