/*
 * Popup page that, on first load, labels the columns of an Obout grid from localized resources. It
 * fills the grid with the import documents returned by
 * FacturaCompraBLL.SelectImportDocumentForReconcile for the supplier id held in session under
 * tmpIdSupplier. Culture and the resource manager are set on every request before anything else
 * uses them. A SupplyTrackValidationException from the load is caught and its message shown in the
 * master page's lblError label; other exceptions are not caught here.
 */
using System;
using System.Configuration;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Threading;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects.Others;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Obout.Grid;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_AddImpoReferences : SupplyTrackPage
    {
        /// <summary>
        /// Created anew in every Page_Load from the AppStrings setting, and only set from that
        /// point in the request.
        /// </summary>
        protected System.Resources.ResourceManager LocRM;

        //Bloque que se ejecuta cada que la pagina es cargada
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Set culture
                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((string)Session["culture"]);
                // The formatting culture comes from CreateSpecificCulture while the UI culture
                // uses the session string as given. Both read Session["culture"], which must hold
                // a culture name.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo((string)Session["culture"]);
                // Set language
                // Set language Components
                LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());

                if (!Page.IsPostBack)
                {

                    // Labels and data are set only when the page is first requested, not on
                    // postbacks.
                    this.btnAddPrepedimentNumbersToGrid.Value = LocRM.GetString("AddReferences");

                    this.grdPedimentImpo.Columns.GetColumnByDataField("Referencia").HeaderText = LocRM.GetString("Referencia");
                    this.grdPedimentImpo.Columns.GetColumnByDataField("NumeroPedimento").HeaderText = LocRM.GetString("NumeroPedimento");
                    this.grdPedimentImpo.Columns.GetColumnByDataField("FechaPago").HeaderText = LocRM.GetString("FechaPago");
                    // The FechaPresentacion column takes its header from the FechaEntrada resource
                    // key, not from a key of its own name.
                    this.grdPedimentImpo.Columns.GetColumnByDataField("FechaPresentacion").HeaderText = LocRM.GetString("FechaEntrada");
                    this.grdPedimentImpo.Columns.GetColumnByDataField("EntidadDespacho").HeaderText = LocRM.GetString("EntidadDespacho");
                    this.grdPedimentImpo.Columns.GetColumnByDataField("ClavePedimento").HeaderText = LocRM.GetString("ClavePedimento");
                    this.grdPedimentImpo.Columns.GetColumnByDataField("AduanaDespacho").HeaderText = LocRM.GetString("AduanaDespacho");
                    this.grdPedimentImpo.Columns.GetColumnByDataField("Regimen").HeaderText = LocRM.GetString("Regimen");

                    // LoginInfo takes culture, login and company from session. If IdCompania is
                    // not numeric, int.Parse throws a FormatException, which this page does not
                    // catch.
                    SupplyTrack.BLL.FacturaCompraBLL facturaCompraBLL = new SupplyTrack.BLL.FacturaCompraBLL(new SupplyTrack.Objects.LoginInfo()
                    {
                        Culture = Session["culture"].ToString(),
                        Login = Session["Login"].ToString(),
                        IdCompany = int.Parse(Session["IdCompania"].ToString())
                    });

                    System.Collections.Generic.IList<PedimentoImpo> hPrepedimentos;

                    try
                    {
                        // Rethrowing passes the same validation exception up to the outer catch,
                        // which shows its message.
                        hPrepedimentos = facturaCompraBLL.SelectImportDocumentForReconcile(int.Parse(Session["tmpIdSupplier"].ToString()));
                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        throw ex;
                    }

                    // A null result leaves the grid unfilled.
                    if (hPrepedimentos != null)
                    {
                        FillObjects.FillOboutGrid(grdPedimentImpo, hPrepedimentos, Session["culture"].ToString());
                    }

                }
            }
            catch (SupplyTrackValidationException ex)
            {
                Label lblErrorPrincipal;
                lblErrorPrincipal = (Label)Master.FindControl("lblError");

                lblErrorPrincipal.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }
    }
}
