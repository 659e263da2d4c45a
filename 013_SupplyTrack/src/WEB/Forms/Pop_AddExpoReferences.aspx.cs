/*
 * A popup that sets the request culture from the session on every load. On first load it localizes
 * the add button and the grid column headers, then fills the grid with the export documents that
 * the invoice business layer returns for reconciliation against the supplier id kept in the
 * session. Validation errors from that lookup are shown in the popup's own error label.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Web.UI;
using System.Web.UI.WebControls;

using SupplyTrack.Exceptions;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.WEB.Scripts;

using Obout.Grid;

using SupplyTrack.Objects.Others;
namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_AddExpoReferences : SupplyTrackPage
    {
        protected ResourceManager LocRM;

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture((string)Session["culture"]);
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((string)Session["culture"]);

                LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());

                if (!this.Page.IsPostBack)
                {
                    btnAddPrepedimentNumbersToGrid.Value = this.LocRM.GetString("AddReferences");

                    ((DataControlField)grdPedimentExpo.Columns.GetColumnByDataField("Referencia")).HeaderText = LocRM.GetString("Referencia");
                    ((DataControlField)grdPedimentExpo.Columns.GetColumnByDataField("NumeroPedimento")).HeaderText = LocRM.GetString("NumeroPedimento");
                    ((DataControlField)grdPedimentExpo.Columns.GetColumnByDataField("FechaPago")).HeaderText = LocRM.GetString("FechaPago");
                    ((DataControlField)grdPedimentExpo.Columns.GetColumnByDataField("FechaPresentacion")).HeaderText = LocRM.GetString("FechaPresentacion");
                    ((DataControlField)grdPedimentExpo.Columns.GetColumnByDataField("EntidadDespacho")).HeaderText = LocRM.GetString("EntidadDespacho");
                    ((DataControlField)grdPedimentExpo.Columns.GetColumnByDataField("ClavePedimento")).HeaderText = LocRM.GetString("ClavePedimento");
                    ((DataControlField)grdPedimentExpo.Columns.GetColumnByDataField("AduanaDespacho")).HeaderText = LocRM.GetString("AduanaDespacho");
                    ((DataControlField)grdPedimentExpo.Columns.GetColumnByDataField("Regimen")).HeaderText = LocRM.GetString("Regimen");

                    // Culture, Login and IdCompania must all be in the session. A missing entry
                    // fails on ToString, and a non-numeric company id fails in int.Parse; neither
                    // of these is a validation exception, so the outer catch does not handle them.
                    FacturaCompraBLL facturabll = new FacturaCompraBLL(new LoginInfo() { Culture = Session["culture"].ToString(), Login = Session["Login"].ToString(), IdCompany = int.Parse(Session["IdCompania"].ToString()) });
                    
                    IList<PedimentoExpo> pedimentocollection;
                    try
                    {
                        // tmpIdSupplier must already be in the session as an integer string before
                        // the popup opens. A validation exception is rethrown as is and reaches
                        // the outer catch.
                        pedimentocollection = facturabll.SelectExportDocumentForReconcile(int.Parse(Session["tmpIdSupplier"].ToString()));
                    }
                    catch (SupplyTrackValidationException supplytrackexception)
                    {
                        throw supplytrackexception;
                    }

                    // A null result leaves the grid unbound. An empty list is still bound, which
                    // gives the grid zero rows.
                    if (pedimentocollection != null)
                    {
                        FillObjects.FillOboutGrid(grdPedimentExpo, pedimentocollection, Session["culture"].ToString());
                    }




                }
          
            }
            catch (SupplyTrackValidationException supplytrackexception)
            {
                // Unlike the other pages, the message goes to lblMsgError on this page and not to
                // the master page's label.
                lblMsgError.Text = getSupplyTrackErrorMessage(supplytrackexception.Message);
            }
        }
    }
}
