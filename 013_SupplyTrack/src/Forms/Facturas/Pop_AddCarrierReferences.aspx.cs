/*
 * Drives a popup that lists transport documents open for reconciliation, filtered by the transport
 * mode picked in a combo. Every request switches the thread to the session culture and localizes
 * the grid headers and labels. Only the first load reads the login from session, fills the combo
 * with active transport modes and binds the grid for the combo's initial selection. Changing the
 * combo reloads the grid the same way and clears the typed carrier numbers. Validation errors from
 * the business layer appear in lblMsgError instead of failing the page.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Objects.Others;
using SupplyTrack.WEB.Logic;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_AddCarrierReferences : SupplyTrackPage
    {
        /// <summary>
        /// Localized string source, rebuilt on each Page_Load from the resource base name in the
        /// AppStrings setting and the executing assembly.
        /// </summary>
        protected System.Resources.ResourceManager LocRM;

        protected void Page_Load(object sender, EventArgs e)
        {
            // CurrentCulture needs a specific culture for number and date formatting (for example
            // "es" becomes "es-ES"), while the UI culture may stay neutral for resource lookup.
            Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((string)Session["culture"]);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo((string)Session["culture"]);
            this.LocRM = new System.Resources.ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());

            // Headers and labels are set on every request, postbacks included, so they always
            // follow the current session culture.
            this.grdCarrierDoc.Columns.GetColumnByDataField("TipoTransporte").HeaderText = this.LocRM.GetString("TransportMode");
            this.grdCarrierDoc.Columns.GetColumnByDataField("Guia1").HeaderText = this.LocRM.GetString("WayBillNumber");
            this.grdCarrierDoc.Columns.GetColumnByDataField("ProveedorTransporte").HeaderText = this.LocRM.GetString("TransportSupplier");
            this.grdCarrierDoc.Columns.GetColumnByDataField("TotalCollect").HeaderText = this.LocRM.GetString("TotalCollect");
            this.grdCarrierDoc.Columns.GetColumnByDataField("TotalPrepaid").HeaderText = this.LocRM.GetString("TotalPrepaid");
            this.grdCarrierDoc.Columns.GetColumnByDataField("FechaSalida").HeaderText = this.LocRM.GetString("DepartureDate");
            this.lblTypeCarries.Text = this.LocRM.GetString("TypeCarries");
            this.lblCarrierType.Text = this.LocRM.GetString("TipoTransporte");
            this.btnAddCarrierNumbersToGrid.Value = this.LocRM.GetString("AddReferences");

            // Data loads only on the first request; afterwards the controls keep their state, and
            // cmbCarrierType_IndexChanged handles reloads.
            if (this.Page.IsPostBack == false)
            {
                LoginInfo login = new LoginInfo();

                login.Culture = Session["culture"].ToString();
                login.Login = Session["Login"].ToString();
                login.IdCompany = int.Parse(Session["IdCompania"].ToString());    //company
                
                CatTransportModeBLL cattransportmodeBLL = new CatTransportModeBLL(login);
                IList<CatTransportMode> catcarriertype = new List<CatTransportMode>();

                try
                {
                    CatalogFinder finder = new CatalogFinder();
                    finder.Culture = login.Culture;
                    finder.Activo = true;
                    catcarriertype = cattransportmodeBLL.Select(finder);

                    // With no active transport modes, both the combo and the grid stay empty,
                    // because the document query needs a selected mode id.
                    if (catcarriertype != null && catcarriertype.Count > 0)
                    {
                        this.cmbCarrierType.Fill(catcarriertype, "Name", "IdCatalog", "", "");


                        FacturaCompraBLL facturaCBLL = new FacturaCompraBLL(login);
                        IList<DocumentoTransporte> lstDocTransport;

                        try
                        {
                            // When Session["Tipo"] is "T", the documents are limited to the
                            // session's IdEntidad; otherwise 0 is passed as the entity id. The
                            // mode id is whatever the combo selects right after Fill.
                            if (Session["Tipo"].ToString() == "T")
                                lstDocTransport = facturaCBLL.SelectTransportDocumentForReconcile(int.Parse(this.cmbCarrierType.SelectedValue), Convert.ToInt32(Session["IdEntidad"]));
                            else lstDocTransport = facturaCBLL.SelectTransportDocumentForReconcile(int.Parse(this.cmbCarrierType.SelectedValue), 0);
                        }
                        catch (SupplyTrackValidationException svEx)
                        {
                            // Rethrowing sends the validation error on to the outer catch, which
                            // displays it.
                            throw svEx;
                        }



                        // A null result leaves the grid as it was instead of clearing it.
                        if (lstDocTransport != null)
                        {
                            FillObjects.FillOboutGrid(this.grdCarrierDoc, lstDocTransport, Session["culture"].ToString());
                        }
                    }
                }
                catch (SupplyTrackValidationException svex)
                {
                    this.lblMsgError.Text = this.getSupplyTrackErrorMessage(svex.Message);
                }
                
                
            }
        }

        /// <summary>
        /// Reloads the grid for the newly selected mode, using the same Tipo/IdEntidad rule as
        /// Page_Load with a login built inline from session. It then empties txtCarrierNumbers so
        /// that numbers typed for the previous mode are not kept.
        /// </summary>
        protected void cmbCarrierType_IndexChanged(object sender, EventArgs e)
        {
            try
            {
                FacturaCompraBLL facturaCBLL = new FacturaCompraBLL(new LoginInfo { Culture = Session["culture"].ToString(), Login = Session["Login"].ToString(), IdCompany = int.Parse(Session["IdCompania"].ToString()) });
                IList<DocumentoTransporte> lstDocTransport;
                try
                {
                    if (Session["Tipo"].ToString() == "T")
                        lstDocTransport = facturaCBLL.SelectTransportDocumentForReconcile(int.Parse(this.cmbCarrierType.SelectedValue), Convert.ToInt32(Session["IdEntidad"]));
                    else lstDocTransport = facturaCBLL.SelectTransportDocumentForReconcile(int.Parse(this.cmbCarrierType.SelectedValue), 0);
                }
                catch (SupplyTrackValidationException svEx)
                {
                    throw svEx;
                }

                if (lstDocTransport != null)
                {
                    FillObjects.FillOboutGrid(this.grdCarrierDoc, lstDocTransport, Session["culture"].ToString());
                }
                this.txtCarrierNumbers.Text = string.Empty;
            }
            catch (SupplyTrackValidationException svex)
            {
                this.lblMsgError.Text = this.getSupplyTrackErrorMessage(svex.Message);
            }
        }
    }
}
