/*
 * Runs a popup page that searches FacturaCompra records by many optional filters, lets the user
 * move rows from a candidate grid (grdInvoices) to a selected grid (grdInvoiceSelected) and back,
 * and merges the selected records into one new FacturaCompra of Tipo 'C'. The two lists live in
 * session under "lstFacturasCompra" (the candidates, which also serve as the search cache) and
 * "lstInvoices" (the selected records). Handlers edit these lists and rebind through
 * FillGridInvoices. Before a search, the validate handlers resolve supplier and customer into
 * hidden id fields. The merged record goes into Session["TempFacturaProform"], and the opener
 * window is sent to Pag_AddPurchaseInvoice.aspx before the popup closes.
 */
#region

using System;
using System.Collections.Generic;
using System.Resources;
using System.Text;
using AjaxControlToolkit;
using DrameTec.Calendar2;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.WEB.Scripts;
using SupplyTrack.WEB.UserControls;
using WebControlsEx;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;

#endregion

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_AddPreformaInvoices : SupplyTrackPage
    {
        /// <summary>
        /// Page_Load recreates this on every request before any handler runs, so every handler and
        /// FillGridInvoices can read localized strings from it.
        /// </summary>
        protected ResourceManager LocRM;
        
        /// <summary>
        /// Registers the two search-popup scripts on every request. Only on the first request does
        /// it also localize labels and grid headers, fill the catalog dropdowns, reset the session
        /// lists and set up the supplier controls according to Session["tipo"].
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // The resource base name comes from the AppStrings application setting and is looked
            // up in the executing assembly; a key absent from the resources makes GetString return
            // null, which leaves that label empty.
            LocRM = new ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());
            Script helper = new Script();

            // The IsClientScriptBlockRegistered guard stops a second block from being emitted
            // under the same key. OpenPopUpWindow receives the client ids of btnValidateSupplier
            // and txtSupplierNumber, which ties the Pop_SearchSuppliers.aspx popup to those two
            // controls.
            if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchSupplier"))
                {

                    ClientScript.RegisterClientScriptBlock(GetType(),
                                                           "OpenWindowSearchSupplier",
                                                           helper.OpenPopUpWindow("OpenWindowSearchSupplier", "Pop_SearchSuppliers.aspx",
                                                                                  btnValidateSupplier.ClientID,
                                                                                  txtSupplierNumber.ClientID, 670, 550),
                                                           true);
                }

            // Same registration for the customer search, tied to btnValidateCustomer and
            // txtCustomerNumber.
            if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchCustomer"))
            {
                    ClientScript.RegisterClientScriptBlock(GetType(), "OpenWindowSearchCustomer",
                                                           helper.OpenPopUpWindow("OpenWindowSearchCustomer",
                                                                                  "Pop_SearchCustomers.aspx",
                                                                                  btnValidateCustomer.ClientID,
                                                                                  txtCustomerNumber.ClientID, 670, 550),
                                                           true);
            }


            // Everything below runs only on the initial request. The dropdown items persist across
            // postbacks, so repeating this block would add the three cmbCreationMode items again
            // on each postback.
            if (!IsPostBack)
            {
                // Columns are addressed by position, so indexes 1 to 8 must match the grid's
                // column order; column 0 is left untouched here.
                grdInvoices.Columns[1].HeaderText =LocRM.GetString("Serie");
                grdInvoices.Columns[2].HeaderText = LocRM.GetString("NumeroFactura");
                grdInvoices.Columns[3].HeaderText = LocRM.GetString("Proveedor");
                grdInvoices.Columns[4].HeaderText = LocRM.GetString("Cliente");
                grdInvoices.Columns[5].HeaderText = LocRM.GetString("Fecha");
                grdInvoices.Columns[6].HeaderText = LocRM.GetString("ValorMateriales");
                grdInvoices.Columns[7].HeaderText = LocRM.GetString("ValorServicios");
                grdInvoices.Columns[8].HeaderText = LocRM.GetString("Total");

                lblCompanyPartNumber.Text = LocRM.GetString("NumeroParteCompania");
                lblControlNumber.Text = LocRM.GetString("NumeroControl");
                lblCreationMode.Text = LocRM.GetString("ModoCreacion");                
                lblCurrency.Text = LocRM.GetString("Moneda");
                lblCustomer.Text = LocRM.GetString("NumeroCliente");
                lblIncoterm.Text = LocRM.GetString("Incoterm");
                lblInvoiceDate.Text = LocRM.GetString("FechaFactura");
                lblInvoiceNumber.Text = LocRM.GetString("NumeroFactura");
                lblOrder.Text = LocRM.GetString("Orden");
                lblPurchaser.Text = LocRM.GetString("Comprador");
                lblSerieNumber.Text = LocRM.GetString("NumeroSerie");
                lblSupplier.Text = LocRM.GetString("NumeroProveedor");
                lblSupplierPartNumber.Text = LocRM.GetString("NumeroParteProveedor");
                lblPaymentTerms.Text = LocRM.GetString("CondicionesPago");
                lblServiceNumber.Text = LocRM.GetString("NumeroServicio");                
                lblSupplierName.Text = LocRM.GetString("RazonSocial");
                lblSupplierAdress.Text = LocRM.GetString("Domicilio");
                lblCustomerName.Text = LocRM.GetString("RazonSocial");
                lblCustomerAdress.Text = LocRM.GetString("Domicilio");
                lblCustomerLocation.Text = LocRM.GetString("Ubicacion");
                lblSupplierLocation.Text = LocRM.GetString("Ubicacion");
                // Release and the two grid titles come from the strongly typed
                // Resources.SupplyTrack class rather than from LocRM.
                lblRelease.Text = Resources.SupplyTrack.Release;
                lbltitleGrdInvoices.Text = Resources.SupplyTrack.UnselectedInvoices;
                lbltitleGrdInvSel.Text = Resources.SupplyTrack.SelectedProformas;
                lblInvoiceSerie.Text = LocRM.GetString("Serie");

                // The value "-1" means all items. checkFilters, CleanControls and FillGridInvoices
                // test for it, and FillGridInvoices sends the first character of any other value
                // as ModoCreacion; for example, "T" becomes 'T'.
                cmbCreationMode.Items.Add(new ListItem(LocRM.GetString("AllItemsCmb"), "-1"));
                cmbCreationMode.Items.Add(new ListItem(LocRM.GetString("Transferencia"), "T"));
                cmbCreationMode.Items.Add(new ListItem(LocRM.GetString("Factura"), "F"));
                btnSearch.Text = LocRM.GetString("Buscar");

                // Culture and Login must already be in session; a missing key makes ToString throw
                // NullReferenceException here.
                LoginInfo loginInfo = new LoginInfo();
                loginInfo.Culture = Session["culture"].ToString();
                loginInfo.Login = Session["Login"].ToString();

                var bllcurrency = new CatCurrencyBLL(loginInfo);
                var finder = new CatalogFinder();

                IList<CatCurrency> lstCatCurrency = bllcurrency.Select(finder);
                // FillGridInvoices later parses the SelectedValue of this combo and the next two
                // with int.Parse, so their value field has to be numeric, like the "-1" all-items
                // value.
                cmbCurrency.Fill(lstCatCurrency, "Name", "IdCatalog", LocRM.GetString("AllItemsCmb"), LocRM.GetString("NoHayRegistros"));

                var bllincoterm = new CatIncotermBLL(loginInfo);                
                var pfinder = new CatalogFinder();
                IList<CatIncoterm> lstCatIncoterm = bllincoterm.Select(pfinder);
                cmbIncoterm.Fill(lstCatIncoterm, "Name", "IdCatalog", LocRM.GetString("AllItemsCmb"), LocRM.GetString("NoHayRegistros"));

                var bllpaymenterms = new CatPaymentConditionBLL(loginInfo);
                var pfinder1 = new CatalogFinder();
                IList<CatPaymentCondition> catPymntCnd = bllpaymenterms.Select(pfinder1);
                cmbPaymentTerms.Fill(catPymntCnd, "Description", "IdCatalog", LocRM.GetString("AllItemsCmb"), LocRM.GetString("NoHayRegistros"));
                // Sets the buyer autocomplete filter while hdnIdCustomer is still empty.
                AddFilterToAC();                
                // Dropping the cached candidates makes FillGridInvoices below query afresh instead
                // of showing a list left in session from an earlier use of the popup.
                Session.Remove("lstFacturasCompra");                

                // Session["tipo"] selects the mode. "C" lets the user pick any supplier and
                // requires one before searching. Any other value fixes the supplier to the default
                // location of that entity type and searches at once. With no value, neither branch
                // runs.
                if (Session["tipo"] != null)
                {
                    if (Session["tipo"].ToString().Equals("C"))
                    {
                        txtSupplierNumber.ReadOnly = false;
                        btnValidateSupplier.Visible = true;
                        btnOpenSearchSupplier.Visible = true;

                        txtSupplierNumber.CssClass = "RequiredField";
                        btnSearch.CausesValidation = true;

                        // The candidate grid starts empty until a supplier is validated and Search
                        // is pressed.
                        grdInvoices.DataSource = null;
                        grdInvoices.DataBind();                        
                    }
                    else
                    {
                       // Fills txtSupplierNumber and hdnIdSupplier first. A filled
                       // txtSupplierNumber alone satisfies checkFilters, so FillGridInvoices
                       // queries right away. IdUbicacionProveedor on the finder stays -1 because
                       // that call does not set hdnIdSupplierLocation.
                       loadDefaultSupplierLocation(Session["Tipo"].ToString());
                       FillGridInvoices();                                                                         
                    }
                }

                // Runs after FillGridInvoices, so the freshly cached candidates under
                // lstFacturasCompra are kept while the selection and the temporary purchase
                // invoice key start empty.
                Session.Remove("lstInvoices");
                Session.Remove("tmpIdPurchaseInvoice");
                grdInvoiceSelected.DataSource = null;
                grdInvoiceSelected.DataBind();
            }
        }

        /// <summary>
        /// Resets all filters and both grids; a SupplyTrackValidationException is shown in
        /// lblMessages instead of leaving the page.
        /// </summary>
        protected void btnClearFields_Click(object sender, EventArgs e)
        {
            try
            {
                CleanControls();
            }
            catch (SupplyTrackValidationException supplyTrackValidationException)
            {
                this.lblMessages.Text = getSupplyTrackErrorMessage(supplyTrackValidationException.Message);
            }
        }

        /// <summary>
        /// Resolves the supplier either from a location id passed as the postback event argument or
        /// from the number typed in txtSupplierNumber. It then writes the name, address, location
        /// and hidden ids that later searches read.
        /// </summary>
        protected void btnValidateSupplier_Click(object sender, EventArgs e)
        {            
            try
            {           
                IList<Proveedor> found = new List<Proveedor>();
                var param = string.Empty;
                // A non-empty postback event argument is treated as a location id and takes
                // priority over the typed number.
                if (Request.Params[postEventArgumentID] != null )
                    param = Request.Params[postEventArgumentID].Trim();

                if (param != string.Empty || txtSupplierNumber.Text.Trim() != string.Empty)
                {
                    var loginInfo = new LoginInfo();
                    var providerBLL = new ProveedorBLL(loginInfo);
                    loginInfo.Culture = Session["culture"].ToString();
                    loginInfo.Login = Session["Login"].ToString();
                    loginInfo.IdCompany = int.Parse(Session["IdCompania"].ToString());                    

                    var locationBLL = new UbicacionBLL(loginInfo);
                    IList<Ubicacion> location;
                    if (param != string.Empty)
                    {
                        var finderLocations = new UbicacionFinder();
                        // Convert.ToInt32 throws FormatException for a non-numeric argument, which
                        // the SupplyTrackValidationException handler does not catch.
                        finderLocations.IdUbicacion = Convert.ToInt32(param);
                        finderLocations.IdCompany = int.Parse(Session["IdCompania"].ToString());

                        try
                        {
                            location = locationBLL.Select(finderLocations);
                            if (location != null)
                            {
                                // The supplier lookup by the typed number gives a second source,
                                // used when the location query does not return exactly one row.
                                var supplierfinder = new EntidadFinder();
                                supplierfinder.NumeroEntidad = txtSupplierNumber.Text;
                                found = providerBLL.selectSupplierInfo(supplierfinder);
                            }

                        }
                        catch (SupplyTrackValidationException supplyTrackValidationException)
                        {
                            throw supplyTrackValidationException;
                        }

                        // Exactly one location wins and supplies both hidden ids. Otherwise the
                        // first supplier found is used together with its IdDefaultLocation. With
                        // neither, the visible supplier fields are blanked.
                        if (location != null && location.Count == 1)
                        {
                            txtSupplierNumber.Text = location[0].NumeroUbicacion;
                            lblInfoSupplierName.Text = location[0].RazonSocial;
                            lblInfoSupplierAdress.Text = location[0].Domicilio;
                            lblInfoSupplierLocation.Text = location[0].Descripcion;
                            hdnIdSupplier.Value = location[0].IdEntidad.ToString();
                            hdnIdSupplierLocation.Value = location[0].IdUbicacion.ToString();
                        }
                        else if (found != null && found.Count > 0)
                        {
                            txtSupplierNumber.Text = found[0].NumeroEntidad;
                            lblInfoSupplierName.Text = found[0].RazonSocial;
                            lblInfoSupplierAdress.Text = found[0].Dir1;
                            lblInfoSupplierLocation.Text = string.Empty;
                            hdnIdSupplier.Value = found[0].IdEntidad.ToString();
                            hdnIdSupplierLocation.Value = found[0].IdDefaultLocation.ToString();
                        }
                        else
                        {
                            txtSupplierNumber.Text = string.Empty;
                            lblInfoSupplierAdress.Text = string.Empty;
                            lblInfoSupplierName.Text = string.Empty;
                            lblInfoSupplierLocation.Text = string.Empty;
                        }                        
                    }                    
                    else
                    {                        
                        // Same resolution, but by the typed location number instead of an id; the
                        // handling of the result mirrors the id branch.
                        var finderLocationsByNumber = new UbicacionFinder();
                        finderLocationsByNumber.NumeroUbicacion = txtSupplierNumber.Text.Trim();
                        finderLocationsByNumber.IdCompany = int.Parse(Session["IdCompania"].ToString());

                        try
                        {
                            location = locationBLL.Select(finderLocationsByNumber);
                            if (location != null)
                            {
                                var supplierfinder = new EntidadFinder();
                                supplierfinder.NumeroEntidad = txtSupplierNumber.Text;
                                found = providerBLL.selectSupplierInfo(supplierfinder);
                            }
                        }
                        catch (SupplyTrackValidationException supplyTrackValidationException)
                        {
                            throw supplyTrackValidationException;
                        }

                        if (location != null && location.Count == 1 )
                        {
                            txtSupplierNumber.Text = location[0].NumeroUbicacion;
                            lblInfoSupplierName.Text = location[0].RazonSocial;
                            lblInfoSupplierAdress.Text = location[0].Domicilio;
                            lblInfoSupplierLocation.Text = location[0].Descripcion;
                            hdnIdSupplier.Value = location[0].IdEntidad.ToString();
                            hdnIdSupplierLocation.Value = location[0].IdUbicacion.ToString();
                        }
                        else if (found != null && found.Count > 0)
                        {
                            txtSupplierNumber.Text = found[0].NumeroEntidad;
                            lblInfoSupplierName.Text = found[0].RazonSocial;
                            lblInfoSupplierAdress.Text = found[0].Dir1;
                            lblInfoSupplierLocation.Text = string.Empty;
                            hdnIdSupplier.Value = found[0].IdEntidad.ToString();
                            hdnIdSupplierLocation.Value = found[0].IdDefaultLocation.ToString();
                        }
                        else
                        {
                            txtSupplierNumber.Text = string.Empty;
                            lblInfoSupplierAdress.Text = string.Empty;
                            lblInfoSupplierName.Text = string.Empty;
                            lblInfoSupplierLocation.Text = string.Empty;
                        }
                    }

                    // Any supplier change empties both session lists, so the next FillGridInvoices
                    // runs a new query and the selection starts over in session; neither grid is
                    // rebound here.
                    Session.Remove("lstFacturasCompra");
                    Session.Remove("lstInvoices");
                }
                else
                {
                    // With neither an argument nor a typed number, only the visible supplier
                    // fields are cleared.
                    txtSupplierNumber.Text = string.Empty;
                    lblInfoSupplierAdress.Text = string.Empty;
                    lblInfoSupplierName.Text = string.Empty;
                    lblInfoSupplierLocation.Text = string.Empty;                    
                }            
            }
            catch (SupplyTrackValidationException supplyTrackValidationException)
            {
                this.lblMessages.Text = getSupplyTrackErrorMessage(supplyTrackValidationException.Message);
            }
        }

        /// <summary>
        /// Resolves the customer the same way as the supplier handler, but from locations only, and
        /// then points the buyer autocomplete at the chosen customer.
        /// </summary>
        protected void btnValidateCustomer_Click(object sender, EventArgs e)
        {
            try
            {              
                var param = string.Empty;
                // The event argument is ignored when the page itself is passed as sender, so a
                // direct call with this uses only the typed number.
                if (Request.Params[postEventArgumentID] != null && !sender.Equals(this))
                    param = Request.Params[postEventArgumentID].Trim();

                if (param != string.Empty || txtCustomerNumber.Text.Trim() != string.Empty)
                {
                    var locationBLL = new UbicacionBLL(new LoginInfo { Culture = Session["culture"].ToString(), Login = Session["Login"].ToString(), IdCompany = int.Parse(Session["IdCompania"].ToString()) });
                    if (param != string.Empty)
                    {
                        var finder = new UbicacionFinder();
                        finder.IdUbicacion = Convert.ToInt32(param);
                        finder.IdCompany = int.Parse(Session["IdCompania"].ToString());
                        IList<Ubicacion> uso;
                        try
                        {
                            uso = locationBLL.Select(finder);                                                                                    
                        }
                        catch (SupplyTrackValidationException supplyTrackValidationException)
                        {
                            throw supplyTrackValidationException;
                        }
                        var location = uso[0];

                        if (location != null)
                        {
                            hdnIdCustomer.Value = location.IdEntidad.ToString();
                            hdnIdCustomerLocation.Value = location.IdUbicacion.ToString();
                            txtCustomerNumber.Text = location.NumeroUbicacion;
                            lblInfoCustomerName.Text = location.RazonSocial;
                            lblInfoCustomerAdress.Text = location.Domicilio;
                            lblInfoCustomerLocation.Text = location.Descripcion;
                        }
                        else
                        {
                            txtCustomerNumber.Text = string.Empty;
                            lblInfoCustomerName.Text = string.Empty;
                            lblInfoCustomerAdress.Text = string.Empty;
                            lblInfoCustomerLocation.Text = string.Empty;
                        }

                        AddFilterToAC();
                    }
                    else
                    {                        
                        var finder = new UbicacionFinder();
                        finder.NumeroUbicacion= txtCustomerNumber.Text.Trim();
                        finder.IdCompany = int.Parse(Session["IdCompania"].ToString());
                        IList<Ubicacion> uso;
                        try
                        {
                            uso = locationBLL.Select(finder);                            
                        }
                        catch (SupplyTrackValidationException supplyTrackValidationException)
                        {
                            throw supplyTrackValidationException;
                        }

                        // Only a single match is accepted; zero or several matches blank the
                        // customer fields.
                        if (uso != null && uso.Count == 1)
                        {
                            hdnIdCustomer.Value = uso[0].IdEntidad.ToString();
                            hdnIdCustomerLocation.Value = uso[0].IdUbicacion.ToString();
                            txtCustomerNumber.Text = uso[0].NumeroUbicacion;
                            lblInfoCustomerName.Text = uso[0].RazonSocial;
                            lblInfoCustomerAdress.Text = uso[0].Domicilio;
                            lblInfoCustomerLocation.Text = uso[0].Descripcion;
                        }
                        else
                        {
                            txtCustomerNumber.Text = string.Empty;
                            lblInfoCustomerName.Text = string.Empty;
                            lblInfoCustomerAdress.Text = string.Empty;
                            lblInfoCustomerLocation.Text = string.Empty;
                        }
                    }

                    // As with the supplier, changing the customer empties both session lists so
                    // the next search queries again.
                    Session.Remove("lstFacturasCompra");
                    Session.Remove("lstInvoices");                    
                }
                else
                {
                    txtCustomerNumber.Text = string.Empty;
                    lblInfoCustomerName.Text = string.Empty;
                    lblInfoCustomerAdress.Text = string.Empty;
                    lblInfoCustomerLocation.Text = string.Empty;
                }

                // Runs on every path, including the cleared one, so the buyer suggestions follow
                // hdnIdCustomer; when that is empty, the filter falls back as described in
                // AddFilterToAC.
                AddFilterToAC();
            }
            catch (SupplyTrackValidationException supplyTrackValidationException)
            {
                this.lblMessages.Text = getSupplyTrackErrorMessage(supplyTrackValidationException.Message);
            }
        }

        /// <summary>
        /// Searches only once a supplier id is in hdnIdSupplier. When lstFacturasCompra is still
        /// cached from an earlier search, FillGridInvoices shows that list instead of running a new
        /// query.
        /// </summary>
        protected void btnSearch_Click(object sender, EventArgs e)
        {                        
            if (hdnIdSupplier.Value != null && hdnIdSupplier.Value != string.Empty)                             
            {                                                                 
                FillGridInvoices();                                                               
                
            }                       
        }

        /// <summary>
        /// Moves one candidate, identified by the command argument, into the selected list with its
        /// detail lines attached, and then decides whether to offer grouping of equal detail lines.
        /// </summary>
        protected void grdInvoices_ItemCommand(Object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName == "AddInvoice")
            {
                LoginInfo info = SupplyTrackPage.getLoginInfo();
                int idInvoice;
                // TryParse leaves idInvoice at 0 when the command argument is not numeric.
                int.TryParse(e.CommandArgument.ToString(), out idInvoice);

                FacturaCompraBLL invoiceBLL = new FacturaCompraBLL(info);
                FacturaCompra invoice = new FacturaCompra();
                // The Detalles come from this fresh Select by id and are copied onto the cached
                // candidate object further down.
                FacturaCompra details = invoiceBLL.Select(idInvoice);
                IList<FacturaCompra> selectList = new List<FacturaCompra>();                
                IList<FacturaCompra> candidates = new List<FacturaCompra>();

                // Both lists come from session; a missing key starts that list empty.
                if (Session["lstInvoices"] != null)                
                {
                    selectList = (IList<FacturaCompra>)Session["lstInvoices"];                    
                }

                IList<FacturaCompra> lstCandidates = new List<FacturaCompra>();

                if (Session["lstFacturasCompra"] != null)
                {
                    lstCandidates = (IList<FacturaCompra>)Session["lstFacturasCompra"];
                }

                // Finds the candidate with that id; when none matches, invoice stays the empty
                // FacturaCompra created above.
                foreach (FacturaCompra obj in lstCandidates)
                {
                    FacturaCompra selected = obj;
                    if (selected.IdFactura == idInvoice)
                    {
                        invoice = selected;                        
                    }
                }
                
                // A record already in the selected list ends the handler without changes, so the
                // same id cannot appear twice among the selected records.
                if (selectList.Count > 0)
                {
                    foreach (FacturaCompra obj in selectList)
                    {
                        FacturaCompra selected = obj;
                        if (selected.IdFactura == invoice.IdFactura)
                            return;
                    }
                }

                // FindIndex runs on a copy made by ToList, but the copy keeps the order, so the
                // index is also valid for lstCandidates. A result of -1 means the id is not among
                // the candidates, and nothing is moved.
                int num = lstCandidates.ToList().FindIndex(obj => obj.IdFactura == idInvoice);

                if (num >= 0 && num < lstCandidates.Count)
                {                    
                    // The candidate cache is updated before FillGridInvoices, which rebinds
                    // grdInvoices from that cache, so the moved row disappears from the candidate
                    // grid.
                    lstCandidates.RemoveAt(num);
                    Session["lstFacturasCompra"] = lstCandidates;
                    FillGridInvoices();
                    invoice.Detalles = details.Detalles;
                    selectList.Add(invoice);                    
                    grdInvoiceSelected.DataSource = selectList;
                    grdInvoiceSelected.DataBind();
                    Session["lstInvoices"] = selectList;                    
                    //Compare objects to activate mix
                    if (selectList.Count > 1)
                    {
                        // Counts detail pairs with the same IdParte and PrecioUnitario over every
                        // pairing of selected records, including each record with itself, so each
                        // detail's match with itself is part of the total. Example: with A = {part
                        // 1 at 10} and B = {part 2 at 5}, only A-A and B-B match, and 2 is not
                        // greater than 2. If B is {part 1 at 10}, all four pairings match, 4 > 2,
                        // and the checkbox is shown and checked.
                        int equalObjects = 0;
                        IList<FacturaCompra> lstCmpr = selectList;
                        foreach (FacturaCompra factura1 in selectList)
                        {
                            for (int i = 0; i < lstCmpr.Count; i++)
                            {
                                for (int j = 0; j < lstCmpr[i].Detalles.Count; j++)
                                {
                                    for (int m = 0; m < factura1.Detalles.Count; m++)
                                    {
                                        if (lstCmpr[i].Detalles[j].IdParte == factura1.Detalles[m].IdParte && lstCmpr[i].Detalles[j].PrecioUnitario == factura1.Detalles[m].PrecioUnitario)
                                        {
                                            equalObjects++;
                                        }
                                    }
                                }
                            }
                        }
                        // Once shown, the checkbox stays visible as records are added; only
                        // grdInvoiceSelected_RowDeleting hides it again.
                        if (equalObjects > selectList.Count)
                        {
                            checkGroupDetails.Visible = true;
                            checkGroupDetails.Checked = true;
                        }
                    }
                }                                                       
            }
        }

        /// <summary>
        /// Looks up the first entity of the given type for the session company and login, then its
        /// first location, and shows both as the fixed supplier. Exceptions go back to the caller.
        /// </summary>
        private void loadDefaultSupplierLocation(string entityType)
        {
            try
            {
                var finder = new EntidadFinder();
                finder.IdCompania = int.Parse(Session["IdCompania"].ToString());
                finder.Login = Session["Login"].ToString();
                finder.TipoEntidad = entityType;                                
                var entity = getEntity(finder);
                if (entity != null)
                {
                    var locationFinder = new UbicacionFinder();
                    locationFinder.IdEntidad = entity.IdEntidad;                                        
                    var lstLocations = getLocation(locationFinder);
                    // The first location returned is treated as the default; when there are no
                    // locations, nothing on the page changes.
                    var defaultLocation = lstLocations.Count > 0?lstLocations[0]:null;
                    if (defaultLocation != null)
                    {
                        lblInfoSupplierName.Text = entity.RazonSocial;
                        hdnIdSupplier.Value = entity.IdEntidad.ToString();
                        lblInfoSupplierAdress.Text = defaultLocation.Domicilio;
                        lblInfoSupplierLocation.Text = defaultLocation.Descripcion;
                        txtSupplierNumber.Text = defaultLocation.NumeroUbicacion;
                        // The number box stays editable and the search popup usable only when the
                        // entity has more than one location; with a single location, the supplier
                        // is fixed.
                        txtSupplierNumber.Enabled = lstLocations.Count > 1;
                        if (!(lstLocations.Count > 1))
                            btnOpenSearchSupplier.Disabled = true;                        
                    }
                }
            }
            catch (SupplyTrackValidationException supplyTrackValidationException)
            {
                throw supplyTrackValidationException;
            }
        }

        /// <summary>
        /// Uses the shared login info from SupplyTrackPage.getLoginInfo rather than building one
        /// from session values, as the validate handlers do.
        /// </summary>
        private IList<Ubicacion> getLocation(UbicacionFinder locationFinder)
        {
            var activityBLL = new UbicacionBLL(SupplyTrackPage.getLoginInfo());
            return activityBLL.Select(locationFinder);
        }

        /// <summary>
        /// Sets the buyer autocomplete filter to the chosen customer's entity id. An empty
        /// hdnIdCustomer becomes -1, which is then replaced by IdCompany of a newly created
        /// LoginInfo on which nothing has been set.
        /// </summary>
        private void AddFilterToAC()
        {
            var info = new LoginInfo();            
            int idEntity = int.Parse(hdnIdCustomer.Value.Equals(string.Empty) ? "-1" : hdnIdCustomer.Value);
            if (idEntity == -1) 
            {
                idEntity = info.IdCompany;
            }
            txtAutoCompBuyer.idFilter = idEntity;            
        }

        /// <summary>
        /// Returns the first matching entity, or null when the query returns no rows.
        /// </summary>
        private Entidad getEntity(EntidadFinder finder)
        {
            var entityBLL = new EntidadBLL(SupplyTrackPage.getLoginInfo());
            var entidades = entityBLL.Select(finder);
            return entidades.Count > 0?entidades[0]:null;
        }

        /// <summary>
        /// Binds grdInvoices from the session cache when it exists. Otherwise it builds a
        /// FacturaFinder from every filter control and queries, but only when checkFilters finds at
        /// least one filter set; with no filter set, the list stays empty. The count label shows
        /// how many records were bound.
        /// </summary>
        protected void FillGridInvoices() 
        {
            IList<FacturaCompra> lstInvoices =new List<FacturaCompra>();

            if (Session["lstFacturasCompra"] == null)
            {
                // This LoginInfo carries only culture and login; the company is passed on the
                // finder instead.
                var invoiceBLL = new FacturaCompraBLL(new LoginInfo { Culture = Session["culture"].ToString(), Login = Session["Login"].ToString() });
                var finder = new FacturaFinder();
                finder.Folio = txtInvoiceNumber.Text.Trim();
                finder.Activo = true;
                // Empty hidden ids become -1; for example, no customer chosen gives
                // IdUbicacionCliente = -1.
                finder.IdUbicacionCliente = int.Parse(hdnIdCustomerLocation.Value.Equals(string.Empty) ? "-1" : hdnIdCustomerLocation.Value);
                finder.IdUbicacionProveedor = int.Parse(hdnIdSupplierLocation.Value.Equals(string.Empty) ? "-1" : hdnIdSupplierLocation.Value);                
                
                finder.IdCompania = int.Parse(Session["IdCompania"].ToString());
                
                // Each combo value is parsed as an int, so the all-items choice arrives here as
                // -1.
                finder.IdCondicionPago = int.Parse(cmbPaymentTerms.SelectedValue);                
                finder.IdIncoterm = int.Parse(cmbIncoterm.SelectedValue);                
                finder.IdMoneda = int.Parse(cmbCurrency.SelectedValue);                
                finder.Login = Session["Login"].ToString();
                // ModoCreacion is a char: "-1" maps to a space, and "T" and "F" map to their first
                // character.
                finder.ModoCreacion = cmbCreationMode.SelectedValue.Equals("-1") ? ' ' : cmbCreationMode.SelectedValue[0];
                finder.NoControl = txtCotrolNumber.Text.Trim();
                finder.NoServicio = txtServiceNumber.Text.Trim();
                finder.NumeroSerie = txtSerieNumber.Text.Trim();
                finder.NumeroParteCompania = txtCompanyPartNumber.Text.Trim();
                finder.NumeroParteProveedor = txtSupplierPartNumber.Text.Trim();
                finder.Orden = txtOrder.Text.Trim();
                finder.Release = txtRelease.Text.Trim();
                finder.Serie = txtInvoiceSerie.Text.Trim();
                finder.TemporaryNumber = txbTemporaryNumber.Text;
                // The buyer is sent only when the autocomplete shows text and has a non-empty
                // valueID other than "0"; in every other case an empty string is sent.
                finder.Comprador = (!string.IsNullOrEmpty(txtAutoCompBuyer.Text) && txtAutoCompBuyer.valueID != "0" && !string.IsNullOrEmpty(txtAutoCompBuyer.valueID)) ? txtAutoCompBuyer.valueID : string.Empty;
                // Tipo 'P' and IndicadorEstado "F" are fixed here, while the record built by
                // btnCreateFromInvoices_Click gets Tipo 'C'.
                finder.Tipo = 'P';
                finder.IndicadorEstado = "F";

                // Both ends of the date range are set to the same parsed date. DateTime.Parse uses
                // the current culture and throws FormatException on text it cannot read, which is
                // not caught here.
                if (!txtInvoiceDate.Text.Equals(string.Empty))
                {
                    finder.FechaInicial = DateTime.Parse(txtInvoiceDate.Text);
                    finder.FechaFinal = DateTime.Parse(txtInvoiceDate.Text);
                }

                // With no filter set, nothing is queried or cached, so the grid shows zero rows
                // and the next call tries the query again.
                if (checkFilters())
                {
                    try
                    {
                        lstInvoices = invoiceBLL.Select(finder);                                                                             
                        // Caching the result lets paging, row moves and later rebinds work on this
                        // list without re-querying. The supplier and customer handlers and
                        // CleanControls remove it to force a new query.
                        Session["lstFacturasCompra"] = lstInvoices;
                    }
                    catch (SupplyTrackValidationException supplyTrackValidationException)
                    {
                        throw supplyTrackValidationException;
                    }
                }
            }
            else
            {
                // On the cached path no filter control is read, so edited filters take effect only
                // after the cache is removed.
                lstInvoices = (IList<FacturaCompra>)Session["lstFacturasCompra"];
            }

            grdInvoices.DataSource = lstInvoices;
            grdInvoices.DataBind();

            // The count covers the whole list, not just the rows on the current grid page.
            lblMessageGrid.Text = string.Concat(LocRM.GetString("RegistrosEncontrados"), ": ", lstInvoices.Count.ToString());
        }

        /// <summary>
        /// Moves a selected record back to the candidates and rebinds both grids from the session
        /// lists.
        /// </summary>
        protected void grdInvoiceSelected_RowDeleting(Object sender, GridViewDeleteEventArgs e)
        {
            try
            {
                IList<FacturaCompra> lstSelected = new List<FacturaCompra>();             
                if (Session["lstInvoices"] != null)                
                {
                    lstSelected = (IList<FacturaCompra>)Session["lstInvoices"];                    
                }

                IList<FacturaCompra> lstCandidates = new List<FacturaCompra>();
                if (Session["lstFacturasCompra"] != null)
                {
                    lstCandidates = (IList<FacturaCompra>)Session["lstFacturasCompra"];
                }

                // The row must contain a lblIdInvoice label holding a numeric id; int.Parse throws
                // otherwise.
                int idInvoice =int.Parse(((Label)grdInvoiceSelected.Rows[e.RowIndex].FindControl("lblIdInvoice")).Text);
                
                // The break is needed: removing from the list being enumerated and then continuing
                // the foreach would throw InvalidOperationException.
                foreach (FacturaCompra obj in lstSelected)
                {
                    if (obj.IdFactura == idInvoice)
                    {
                        lstSelected.Remove(obj);
                        // The record keeps its Detalles when it returns to the candidates, and it
                        // is appended at the end of the candidate list rather than at its former
                        // position.
                        lstCandidates.Add(obj);
                        break;
                    }
                }

                grdInvoiceSelected.DataSource = lstSelected;
                grdInvoiceSelected.DataBind();

                Session["lstFacturasCompra"] = lstCandidates;
                // FillGridInvoices then binds grdInvoices from the updated cache stored just
                // above.
                FillGridInvoices();

                // Grouping needs at least two records, so the checkbox is hidden when only one
                // remains.
                if (lstSelected.Count == 1)
                {
                    checkGroupDetails.Visible = false;
                }
                
            }
            catch (SupplyTrackValidationException supplyTrackValidationException)
            {
                supplyTrackValidationException.GetType();                
            }
        }

        /// <summary>
        /// Builds one FacturaCompra from all selected records. Header fields shared by all of them
        /// are copied, and differing ones get a marker value. Detail lines are concatenated or
        /// grouped, and items are renumbered before the result is handed to the opener page through
        /// session.
        /// </summary>
        protected void btnCreateFromInvoices_Click(object sender, EventArgs e) 
        {
            FacturaCompra invoice = new FacturaCompra();
            IList<FacturaCompra> lstInvoices = new List<FacturaCompra>();            
            string lstInvoicesIds = string.Empty;            

            if (Session["lstInvoices"] != null)
            {
                lstInvoices = (IList<FacturaCompra>)Session["lstInvoices"];
            }

            // With nothing selected, the handler does nothing and the popup stays open.
            if (lstInvoices.Count > 0)
            {
                // Supplier and supplier location always come from the first selected record.
                invoice.IdProveedor = lstInvoices[0].IdProveedor;
                invoice.Tipo = 'C';
                invoice.Temporary = false;
                invoice.FechaFactura = DateTime.Now;
                invoice.IdUbicacionProveedor = lstInvoices[0].IdUbicacionProveedor;
                invoice.Activo = true;

                // Each counter counts the records whose field equals the first record's; a field
                // is kept only when its counter reaches the list size.
                int countcl = 0;
                int countul = 0;
                int countfp = 0;
                int countin = 0;
                int countcur = 0;
                int countuser = 0;
                int countfc = 0;
                int counttc = 0;
                int counttrns = 0;

                foreach (FacturaCompra obj in lstInvoices)
                {
                    FacturaCompra objInv = obj;
                    if (objInv.IdUbicacionCliente == lstInvoices[0].IdUbicacionCliente)
                    {
                        countcl++;
                    }

                    if (objInv.IdUbicacion == lstInvoices[0].IdUbicacion)
                    {
                        countul++;
                    }

                    if (objInv.IdFormaPago == lstInvoices[0].IdFormaPago)
                    {
                        countfp++;
                    }

                    if (objInv.IdIncoterm == lstInvoices[0].IdIncoterm)
                    {
                        countin++;
                    }

                    if (objInv.IdMoneda == lstInvoices[0].IdMoneda)
                    {
                        countcur++;
                    }

                    if (objInv.Login == lstInvoices[0].Login)
                    {
                        countuser++;
                    }

                    if (objInv.FactorMoneda == lstInvoices[0].FactorMoneda)
                    {
                        countfc++;
                    }

                    if (objInv.TipoCambio == lstInvoices[0].TipoCambio)
                    {
                        counttc++;
                    }

                    if (objInv.IdTransportista == lstInvoices[0].IdTransportista)
                    {
                        counttrns++;
                    }

                    // The ids are joined with a trailing comma; records 12 and 15 give "12,15,",
                    // which is sent as NewFromProforma in the query string.
                    lstInvoicesIds = String.Concat(lstInvoicesIds, objInv.IdFactura.ToString(), ",");                    
                }

                // Example: with three records where one has a different IdMoneda, countcur is 2
                // rather than 3, so IdMoneda becomes int.MinValue. Login falls back to an empty
                // string, and FactorMoneda and TipoCambio fall back to 0.
                invoice.IdUbicacionCliente = (countcl == lstInvoices.Count) ? lstInvoices[0].IdUbicacionCliente : int.MinValue;
                invoice.IdUbicacion = (countul == lstInvoices.Count) ? lstInvoices[0].IdUbicacion : int.MinValue;
                invoice.IdFormaPago = (countfp == lstInvoices.Count) ? lstInvoices[0].IdFormaPago : int.MinValue;
                invoice.IdIncoterm = (countin == lstInvoices.Count) ? lstInvoices[0].IdIncoterm : int.MinValue;
                invoice.IdMoneda = (countcur == lstInvoices.Count) ? lstInvoices[0].IdMoneda : int.MinValue;
                invoice.Login = (countuser == lstInvoices.Count) ? lstInvoices[0].Login : string.Empty;
                invoice.FactorMoneda = (countfc == lstInvoices.Count) ? lstInvoices[0].FactorMoneda : 0;
                invoice.TipoCambio = (counttc == lstInvoices.Count) ? lstInvoices[0].TipoCambio : 0;
                invoice.IdTransportista = (counttrns == lstInvoices.Count) ? lstInvoices[0].IdTransportista : int.MinValue;                

                IList<FacturaDetalleCompra> lstDetails = new List<FacturaDetalleCompra>();
                IList<FacturaDetalleCompra> lstNewDetails = new List<FacturaDetalleCompra>();
                IList<FacturaDetalleCompra> mix = new List<FacturaDetalleCompra>();
                IList<FacturaDetalleCompra> fltLst = new List<FacturaDetalleCompra>();
                IList<FacturaDetalleCompra> lstFinal = new List<FacturaDetalleCompra>();

                // Collects the detail lines of all selected records in selection order.
                foreach (FacturaCompra obj in lstInvoices)
                {
                    FacturaCompra invcc = obj;

                    for (int j = 0; j < invcc.Detalles.Count; j++)
                    {
                        lstDetails.Add(invcc.Detalles[j]);
                    }
                }

                // lstNewDetails refers to the same list as lstDetails, so the grouping loops below
                // compare every line with every line of that one list, itself included.
                lstNewDetails = lstDetails;

                // Grouping splits the lines into mix (lines sharing IdParte and PrecioUnitario
                // with another line that has a different IdDetalleFactura) and fltLst (the rest).
                // Example: for d1 (part 7 at 2, quantity 3), d2 (part 7 at 2, quantity 5) and d3
                // (part 9 at 4), d1 and d2 go to mix and d3 to fltLst. The result is one part-7
                // line of quantity 8, followed by d3.
                if (checkGroupDetails.Checked)
                {
                    foreach (FacturaDetalleCompra detail in lstDetails)
                    {
                        for (int i = 0; i < lstNewDetails.Count; i++)
                        {
                            if (detail.IdParte == lstNewDetails[i].IdParte &&
                                detail.PrecioUnitario == lstNewDetails[i].PrecioUnitario &&
                                detail.IdDetalleFactura != lstNewDetails[i].IdDetalleFactura)
                            {
                                if (!mix.Contains(lstNewDetails[i]))
                                {
                                    mix.Add(lstNewDetails[i]);   
                                }                                                         
                            }
                            else
                            {
                                // A line joins fltLst only when compared with a different line and
                                // not already in mix; lines that reach mix later are removed from
                                // fltLst below.
                                if (!fltLst.Contains(lstNewDetails[i]) &&
                                    detail.IdDetalleFactura != lstNewDetails[i].IdDetalleFactura &&
                                    !mix.Contains(lstNewDetails[i]))
                                {
                                    fltLst.Add(lstNewDetails[i]);                                    
                                }
                            }
                        }
                    }

                    // Removes from fltLst every line that was placed there before a later
                    // comparison put it into mix.
                    if (mix.Count > 0)
                    {
                        foreach (FacturaDetalleCompra obj in mix)
                        {
                            FacturaDetalleCompra flt = obj;
                            fltLst.Remove(flt);
                        }
                    }

                    // Merged lines are built per distinct IdParte in mix. Because getParts ignores
                    // price, mix lines with the same part but different prices are summed into one
                    // line.
                    IList<int> parts = getParts(mix);
                    for (int i = 0; i < parts.Count; i++)
                    {
                        FacturaDetalleCompra det = new FacturaDetalleCompra();
                        // Item 10 is only provisional; the numbering loop below overwrites every
                        // Item.
                        det.Item = 10;
                        det.IdParte = parts[i];
                        det.Culture = Session["culture"].ToString();
                        det.DetallesOrdenes = new List<OrdenDetalle>();
                        // CantidadUMC, CantidadUMP, Importe, Impuesto and Total are summed. The
                        // other fields, including IdDetalleFactura and PrecioUnitario, take the
                        // value of the last matching mix line.
                        foreach (FacturaDetalleCompra obj in mix)
                        {
                            FacturaDetalleCompra m = obj;
                            if (m.IdParte == parts[i])
                            {
                                det.UMC = m.UMC;
                                det.UMP = m.UMP;
                                det.NumeroParteCompania = m.NumeroParteCompania;
                                det.IdDetalleFactura = m.IdDetalleFactura;
                                det.PrecioUnitario = m.PrecioUnitario;
                                det.CantidadUMC = det.CantidadUMC + m.CantidadUMC;
                                det.CantidadUMP = det.CantidadUMP + m.CantidadUMP;
                                det.Descripcion = m.Descripcion;
                                det.IdUMC = m.IdUMC;
                                det.IdUMP = m.IdUMP;
                                det.Importe = det.Importe + m.Importe;
                                det.Impuesto = det.Impuesto + m.Impuesto;
                                det.Total = det.Total + m.Total;
                                det.ReleaseNumber = m.ReleaseNumber;
                                det.IdStatusInvoiceDetailERP = m.IdStatusInvoiceDetailERP;
                            }
                        }

                        lstFinal.Add(det);
                    }

                    // Ungrouped lines come after the merged lines, so the final order differs from
                    // the selection order.
                    foreach (FacturaDetalleCompra detail in fltLst)
                    {
                        FacturaDetalleCompra fdc = detail;
                        lstFinal.Add(fdc);
                    }

                    invoice.Detalles = lstFinal;
                }
                else
                {
                    // Without grouping, every line is kept as it was, in selection order.
                    lstFinal = lstDetails;
                    invoice.Detalles = lstFinal;                    
                }

                // The setting "IncrementoItemOrden" supplies both the first item number and the
                // step; with 10, the lines become items 10, 20, 30.
                var bllS = new SettingsBLL(SupplyTrackPage.getLoginInfo());
                int ic = bllS.SelectColumnValueFromSettinsByColumnNameInt("IncrementoItemOrden").IntResult;                
                int itmC = ic;

                foreach (FacturaDetalleCompra obj in invoice.Detalles)
                {
                    FacturaDetalleCompra detail = obj;
                    detail.Item = itmC;
                    itmC = itmC + ic;                    
                    // When the currencies differed, IdMoneda is int.MinValue and every unit price
                    // is set to 0.
                    if (invoice.IdMoneda < 0)
                    {
                        detail.PrecioUnitario = 0;
                    }
                }

                // The composite record is passed through session. The selection, the candidate
                // cache and the temporary purchase invoice key are removed so a new popup starts
                // empty.
                Session["TempFacturaProform"] = invoice;
                Session.Remove("lstInvoices");
                Session.Remove("lstFacturasCompra");
                Session.Remove("tmpIdPurchaseInvoice");
                // The startup script sends the opener window to Pag_AddPurchaseInvoice.aspx with
                // the id list and then closes the popup, so it relies on window.opener being set.
                ScriptManager.RegisterStartupScript(this, this.GetType(), "close", "window.opener.location.href='Pag_AddPurchaseInvoice.aspx?NewFromProforma=" + lstInvoicesIds + "'; window.close();", true);
            }
        }
     
        /// <summary>
        /// Returns the distinct IdParte values in first-seen order. Contains scans the list
        /// linearly, so the cost grows with the square of the number of distinct parts.
        /// </summary>
        protected IList<int> getParts(IList<FacturaDetalleCompra> list)
        {
            IList<int> parts = new List<int>();
            foreach (FacturaDetalleCompra detail in list)
            {
                if (!parts.Contains(detail.IdParte))
                {
                    parts.Add(detail.IdParte);
                }
            }

            return parts;
        }                        

        /// <summary>
        /// Resets every filter, the customer fields, both grids and both session lists. The
        /// supplier is cleared only when Session["tipo"] is "C", so a fixed default supplier stays.
        /// </summary>
        protected void CleanControls()
        {           
            txtCompanyPartNumber.Text = string.Empty;
            txtCotrolNumber.Text = string.Empty;
            txtCustomerNumber.Text = string.Empty;            
            txtInvoiceNumber.Text = string.Empty;            
            txtOrder.Text = string.Empty;                        
            txtSerieNumber.Text = string.Empty;
            txtServiceNumber.Text = string.Empty;
            txtSupplierPartNumber.Text = string.Empty;            
            txtInvoiceDate.Text = string.Empty;            
            // Setting SelectedValue to "-1" requires each combo to contain that value; otherwise
            // the setter throws ArgumentOutOfRangeException.
            cmbCreationMode.SelectedValue = "-1";
            cmbCurrency.SelectedValue = "-1";
            cmbIncoterm.SelectedValue = "-1";            
            cmbPaymentTerms.SelectedValue = "-1";            
            txtAutoCompBuyer.Clear();           
            grdInvoices.DataSource = null;
            hdnIdCustomer.Value = string.Empty;
            hdnIdCustomerLocation.Value = string.Empty;                        
            txtCustomerNumber.Text = string.Empty;
            lblInfoCustomerAdress.Text = string.Empty;            
            lblInfoCustomerName.Text = string.Empty;            
            dteInvoiceDate.SelectedDate = DateTime.MinValue;
            txtRelease.Text = string.Empty;
            txtInvoiceSerie.Text = string.Empty;
            txbTemporaryNumber.Text = string.Empty;
            lblMessageGrid.Text = string.Empty;

            if (Session["tipo"] != null)
            {
                if (Session["tipo"].ToString().Equals("C"))
                {
                    hdnIdSupplier.Value = string.Empty;
                    hdnIdSupplierLocation.Value = string.Empty;
                    txtSupplierNumber.Text = string.Empty;
                    lblInfoSupplierAdress.Text = string.Empty;
                    lblInfoSupplierName.Text = string.Empty;
                    lblInfoSupplierLocation.Text = string.Empty;
                }
            }

            // Binding null empties both grids, and removing the session keys makes the next search
            // query again instead of reading the cache.
            grdInvoices.DataSource = null;
            grdInvoices.DataBind();
            grdInvoiceSelected.DataSource = null;
            grdInvoiceSelected.DataBind();
            Session.Remove("lstFacturasCompra");
            Session.Remove("lstInvoices");
        }

        /// <summary>
        /// Appends the currency code for each record's IdMoneda after the amounts in cells 6 to 8.
        /// This runs one currency query per data row, on every rebind.
        /// </summary>
        protected void grdInvoices_RowDataBound(Object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                FacturaCompra row = e.Row.DataItem as FacturaCompra;
                CatCurrency settings = new CatCurrency();
                var loginInfo = SupplyTrackPage.getLoginInfo();                
                var bll = new CatCurrencyBLL(loginInfo);                
                settings = bll.Select(row.IdMoneda);                
                e.Row.Cells[6].Text = e.Row.Cells[6].Text + " " + settings.CodigoISO3;
                e.Row.Cells[7].Text = e.Row.Cells[7].Text + " " + settings.CodigoISO3;
                e.Row.Cells[8].Text = e.Row.Cells[8].Text + " " + settings.CodigoISO3;
            }
        }

        /// <summary>
        /// Adds the same currency suffix in the selected grid, whose amount columns are cells 2 to
        /// 4.
        /// </summary>
        protected void grdInvoiceSelected_RowDataBound(Object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                FacturaCompra row = e.Row.DataItem as FacturaCompra;
                CatCurrency settings = new CatCurrency();
                var loginInfo = SupplyTrackPage.getLoginInfo();
                var bll = new CatCurrencyBLL(loginInfo);
                settings = bll.Select(row.IdMoneda);
                e.Row.Cells[2].Text = e.Row.Cells[2].Text + " " + settings.CodigoISO3;
                e.Row.Cells[3].Text = e.Row.Cells[3].Text + " " + settings.CodigoISO3;
                e.Row.Cells[4].Text = e.Row.Cells[4].Text + " " + settings.CodigoISO3;                
            }
        }
        
        /// <summary>
        /// Reports whether at least one filter holds a value. A combo counts once its value is not
        /// "-1", and the buyer counts once its valueID is not "0" and it shows text.
        /// </summary>
        bool checkFilters()
        {
            if ((txtInvoiceNumber.Text.Trim() != "" || txtInvoiceDate.Text.Trim() != "" || txtSupplierNumber.Text.Trim() != "" ||
                txtCustomerNumber.Text.Trim() != "" || (txtAutoCompBuyer.valueID !="0" && !string.IsNullOrEmpty(txtAutoCompBuyer.Text))
                || txtCotrolNumber.Text.Trim() != "" || !cmbCurrency.SelectedValue.Equals("-1") || !cmbIncoterm.SelectedValue.Equals("-1")
                || !cmbPaymentTerms.SelectedValue.Equals("-1") || !cmbCreationMode.SelectedValue.Equals("-1") || txtOrder.Text.Trim() != "" 
                || txtRelease.Text.Trim() != "" || txtCompanyPartNumber.Text.Trim() != "" || txtSupplierPartNumber.Text.Trim() != "" || txtServiceNumber.Text.Trim() != ""
                || txtSerieNumber.Text.Trim() != "" || txtInvoiceSerie.Text.Trim() != "") || txbTemporaryNumber.Text.Trim() != "")            
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Sets the new page before rebinding; FillGridInvoices reuses the cached list, so paging
        /// does not run a new query.
        /// </summary>
        protected void grdInvoices_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            grdInvoices.PageIndex = e.NewPageIndex;
            FillGridInvoices();
        }         
    }
}
