/*
 * Shows order detail lines in a popup grid, using purchase or sale wording based on the Type query
 * value. On every request Page_Load sets the thread cultures from the session and creates a
 * ResourceManager. On the first request it then relabels two columns, loads the grid and sets the
 * title. loadGridOrders turns many optional query values into an OrdenDetalleFinder, selects
 * through OrdenDetalleBLL, applies an optional numeric Item filter, and fills the Obout grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Resources;
using Obout.Grid;
using ObjectosSupplyTrack = SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using CWEhubCommon = TalmeRo.eHub.Common;

namespace SupplyTrack
{
    public partial class Pop_SearchOrderDetails : SupplyTrackPage
    {
        /// <summary>
        /// Rebuilt on each Page_Load from the AppStrings app setting over this assembly's
        /// resources.
        /// </summary>
        protected ResourceManager locRM;

        #region Methods

        protected void Page_Load(object sender, EventArgs e)
        {
            // The formatting culture is made specific, so a neutral name such as es is expanded to
            // a region culture; the UI culture uses the session name as given.
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture((string)this.Session["culture"]);
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((string)this.Session["culture"]);
            locRM = new ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());
            if (!IsPostBack)
            {
                // A missing Type counts as P; any other Type, including S and A, gets the model
                // labels.
                grdOrderDetails.Columns.GetColumnByDataField("Descripcion").HeaderText = (Request.QueryString["Type"] ?? "P") == "P" ? Resources.SupplyTrack.Part : Resources.SupplyTrack.Model;
                grdOrderDetails.Columns.GetColumnByDataField("NumeroParte").HeaderText = (Request.QueryString["Type"] ?? "P") == "P" ? Resources.SupplyTrack.PartNumber : Resources.SupplyTrack.ModelNumber;

                this.loadGridOrders();
                // P gives the purchase title and S the sale title; anything else, including a
                // missing Type, gets the generic title, even though the column labels above treat
                // a missing Type as P.
                this.lblTitulo.InnerHtml = Request.QueryString["Type"] != null && Request.QueryString["Type"] == "P" ? Resources.SupplyTrack.PurchaseOrderDetails : Request.QueryString["Type"] != null && Request.QueryString["Type"] == "S" ? Resources.SupplyTrack.SaleOrderDetails : Resources.SupplyTrack.OrderDetails;
            }
        }

        #region Aux
        private void loadGridOrders()
        {
            ObjectosSupplyTrack.LoginInfo oLoginInfo = SupplyTrackPage.getLoginInfo();
            ObjectosSupplyTrack.OrdenDetalleFinder oOrdenDetalleFinder = new ObjectosSupplyTrack.OrdenDetalleFinder();
            IList<ObjectosSupplyTrack.OrdenDetalle> oOrdenDetalle = null;
            OrdenDetalleBLL oOrdenDetalleBLL = new OrdenDetalleBLL(oLoginInfo);

            // Missing IdOrden and SinFacturar default to -1 and false. Present values go through
            // Parse, so malformed text throws before the try block is reached.
            oOrdenDetalleFinder.IdOrden = int.Parse(Request.QueryString["IdOrden"] ?? "-1");
            oOrdenDetalleFinder.SinFacturar = bool.Parse(Request.QueryString["SinFacturar"] ?? "false");
            oOrdenDetalleFinder.IdCompania = int.Parse(Session["IdCompania"].ToString());
            oOrdenDetalleFinder.Culture = oLoginInfo.Culture;
            oOrdenDetalleFinder.SoloDetalles = true;
            // Compra is left unset when Type is missing or A; otherwise it is true only for P, so
            // S or any other value gives false.
            if (Request.QueryString["Type"] != null && Request.QueryString["Type"].Trim()!="A")
                oOrdenDetalleFinder.Compra = Request.QueryString["Type"] == "P";
            // Each optional filter below is set only when its query value is given. Open is
            // checked only for null, so an empty Open still reaches bool.Parse, while the others
            // skip empty values.
            if (Request.QueryString["Open"] != null)
                oOrdenDetalleFinder.Open = bool.Parse(Request.QueryString["Open"]);
            if (!String.IsNullOrEmpty(Request.QueryString["RelatedToRelease"]))
                oOrdenDetalleFinder.RelatedToRelease = bool.Parse(Request.QueryString["RelatedToRelease"]);
            if (!String.IsNullOrEmpty(Request.QueryString["IdPartModel"]))
                oOrdenDetalleFinder.IdPartModel = int.Parse(Request.QueryString["IdPartModel"]);
            if (!String.IsNullOrEmpty(Request.QueryString["Service"]))
                oOrdenDetalleFinder.Service = bool.Parse(Request.QueryString["Service"]);
            if (!String.IsNullOrEmpty(Request.QueryString["PartDescription"]))
                oOrdenDetalleFinder.DescripcionParte = Request.QueryString["PartDescription"];
            if (!String.IsNullOrEmpty(Request.QueryString["IdSupplier"]))
                oOrdenDetalleFinder.IdProveedor =  int.Parse(Request.QueryString["IdSupplier"]);
            if (!String.IsNullOrEmpty(Request.QueryString["PartNumber"]))
                oOrdenDetalleFinder.NumeroPartePlanta = Request.QueryString["PartNumber"];
            if (!String.IsNullOrEmpty(Request.QueryString["WithPendingQuantity"]))
                oOrdenDetalleFinder.WithPendingQuantity = bool.Parse(Request.QueryString["WithPendingQuantity"]);
            // The four release location ids default to -1 when absent.
            oOrdenDetalleFinder.IdReleaseSupplierLocation = int.Parse(Request.QueryString["IdReleaseSupplierLocation"] ?? "-1");
            oOrdenDetalleFinder.IdReleaseCustomerLocation = int.Parse(Request.QueryString["IdReleaseCustomerLocation"] ?? "-1");
            oOrdenDetalleFinder.IdReleaseOriginLocation = int.Parse(Request.QueryString["IdReleaseOriginLocation"] ?? "-1");
            oOrdenDetalleFinder.IdReleaseDestinationLocation = int.Parse(Request.QueryString["IdReleaseDestinationLocation"] ?? "-1");
            // ReleaseType takes the first character without trimming, and an empty value throws on
            // [0].
            if (Request.QueryString["ReleaseType"] != null)
                oOrdenDetalleFinder.ReleaseType = Request.QueryString["ReleaseType"][0];

            try
            {
                oOrdenDetalle = oOrdenDetalleBLL.Select(oOrdenDetalleFinder);

                decimal filterItem;
                // filterParam is parsed as an invariant-culture number and written back with the
                // invariant culture, so the decimal point stays '.' whatever thread culture was
                // set above. For example, 12.5 gives Item = 12.5, and text that is not a number
                // sets no filter.
                if (Request.QueryString["filterParam"] != null
                    && decimal.TryParse(Request.QueryString["filterParam"].Trim(), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out filterItem))
                    grdOrderDetails.FilterExpression = "Item = " + filterItem.ToString(System.Globalization.CultureInfo.InvariantCulture);

                SupplyTrack.Objects.Others.FillObjects.FillOboutGrid(grdOrderDetails, oOrdenDetalle, oLoginInfo.Culture);
            }
            catch (SupplyTrackValidationException oSupplyTrackValidationException)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(oSupplyTrackValidationException.Message);
            }
        }        

        #endregion
        #endregion
    }
}
