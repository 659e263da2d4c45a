/*
 * Runs a popup page that lists parts in Obout grids so the caller can pick one. On the first
 * request it reads query-string keys and session values to choose one of five search modes,
 * queries a BLL class for that mode, binds the rows to one grid and toggles the HtmlTable
 * containers so that mode's grid is shown. When controlClientId is passed, script blocks built
 * from it are registered and the grids' client select events are pointed at them, so a chosen row
 * goes back to that client control. Session["culture"] and Session["IdCompania"] must already be
 * set, because they are read without null checks before any search runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Obout.Grid;
using SupplyTrack.Objects;
using SupplyTrack.Objects.Others;
using System.Configuration;
using System.Data;
using System.Reflection;
using System.Resources;
using SupplyTrack.Exceptions;
using SupplyTrack.BLL;
using System.Data.SqlClient;
using System.Threading;
using System.Globalization;
using SupplyTrack.WEB.Scripts;

namespace SupplyTrack.WEB.Forms
{
    /// <summary>
    /// Derives from SupplyTrackPage; its static getLoginInfo supplies the login info that every BLL
    /// constructor here receives.
    /// </summary>
    public class Pop_SearchParts : SupplyTrackPage
    {
        #region Variables
        /// <summary>
        /// Created only inside the first-load branch of Page_Load, so it stays null on postbacks.
        /// </summary>
        protected ResourceManager LocRM;
        protected HtmlGenericControl lblTitulo;
        protected Label lblMessages;
        /// <summary>
        /// No branch ever sets First visible; every branch that sets visibility hides it.
        /// </summary>
        protected HtmlTable First;
        protected Grid grdParts;
        protected HtmlTable Second;
        protected Grid grdPartsSuppliers;
        protected HtmlTable Third;
        protected Grid grdParts2;
        protected GridTemplate Hazmat;
        protected HtmlTable tblPartService;
        protected Grid grdPartsAndServices;
        protected HtmlTable fourth;
        protected Grid grdParts4;
        #endregion

        #region Events
        /// <summary>
        /// All searching and localization happen on the first request only, and each search branch
        /// writes SupplyTrackValidationException messages to the master page's lblError label
        /// instead of failing the page.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            Script gridScript;
            // The script blocks are registered on every request, postbacks included, because this
            // code sits outside the IsPostBack check; the client id is JavaScript-encoded before
            // it is embedded in the script.
            if (Request.QueryString["controlClientId"] != null)
            {
                gridScript = new Script();
                // The field name "IdCatalog" is passed to the helper that builds the select
                // handler named onSelectRecordGridObout.
                ClientScript.RegisterClientScriptBlock(GetType(), "onSelectRecordGridObout", gridScript.onSelectRecordGridObout(HttpUtility.JavaScriptStringEncode(Request.QueryString["controlClientId"].ToString()), "IdCatalog"), true);
            }
 
            // Registered under its own key with the field names IdPart and IdSupplier, and skipped
            // when a block with that key is already registered for this page.
            if (!ClientScript.IsClientScriptBlockRegistered("onSelectedRecord") && Request.QueryString["controlClientId"] != null)
            {
                gridScript = new Script();
                ClientScript.RegisterClientScriptBlock(GetType(), "onSelectedRecord", gridScript.onSelectedRecord(HttpUtility.JavaScriptStringEncode(Request.QueryString["controlClientId"].ToString()), "IdPart", "IdSupplier"), true);
            }

            if (!IsPostBack)
            {
                // Binds empty lists first so these two grids have a data source even when a later
                // query throws and is caught; the search branches bind them again with real rows.
                FillObjects.FillOboutGrid(grdParts2, new List<Parte>(), Session["culture"].ToString());
                FillObjects.FillOboutGrid(grdPartsAndServices, new List<Parte>(), Session["culture"].ToString());

                // The thread cultures must be set before the ResourceManager lookups below, so
                // GetString returns text for the session culture; a missing Session["culture"]
                // throws a NullReferenceException here.
                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(Session["culture"].ToString());
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(Session["culture"].ToString());
                // The base name of the string resources comes from the AppStrings app setting and
                // is looked up in this assembly.
                LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
                Title = LocRM.GetString("Partes");
                lblTitulo.InnerText = LocRM.GetString("Partes");
                // Some headers come from the generated Resources.SupplyTrack class and others from
                // LocRM, so both resource sets need entries for each culture.
                grdParts2.Columns.GetColumnByDataField("Hazmat").HeaderText = Resources.SupplyTrack.Hazmat;
                // grdParts2 and grdParts get the same "Numero" header; the column is fetched once
                // and labeled after grdParts.
                var colGrdPartsNumeroComp = grdParts2.Columns.GetColumnByDataField("NumeroCompania");
                grdParts.Columns.GetColumnByDataField("NumeroCompania").HeaderText = LocRM.GetString("Numero");
                colGrdPartsNumeroComp.HeaderText = LocRM.GetString("Numero");
                grdParts2.Columns.GetColumnByDataField("FraccionMX").HeaderText = Resources.SupplyTrack.FraccionMX;
                var colGrdPartsDescription = grdParts2.Columns.GetColumnByDataField("Description");
                grdParts.Columns.GetColumnByDataField("Description").HeaderText = LocRM.GetString("Descripcion");
                colGrdPartsDescription.HeaderText = LocRM.GetString("Descripcion"); 
                grdParts2.Columns.GetColumnByDataField("proveedor").HeaderText = LocRM.GetString("Supplier");
                grdParts2.Columns.GetColumnByDataField("numeroParteProveedor").HeaderText = Resources.SupplyTrack.SupplierPartNumber;
                grdParts.Columns.GetColumnByDataField("NumeroParteProveedor").HeaderText = LocRM.GetString("NumeroParteProveedor");

                /*Outer Joins*/
                grdPartsSuppliers.Columns[2].HeaderText = LocRM.GetString("Parte");
                // These headers are set by column index 2 to 5, so moving columns in the grid
                // markup would put them over the wrong columns.
                grdPartsSuppliers.Columns[3].HeaderText = LocRM.GetString("Descripcion");
                grdPartsSuppliers.Columns[4].HeaderText = LocRM.GetString("Proveedor"); 
                grdPartsSuppliers.Columns[5].HeaderText = LocRM.GetString("Nombre");
                // This one login info object is shared by every BLL created below, except the
                // CompanyOrSupplier branch, which fetches its own.
                var loginfo = SupplyTrackPage.getLoginInfo();

                // Only grdParts2, grdParts and grdParts4 are wired here; the WMS and IdDetailCFD
                // paths later set a different handler name.
                if (Request.QueryString["controlClientId"] != null)
                {
                    grdParts2.ClientSideEvents.OnClientSelect = "onSelectRecordGridObout";
                    grdParts.ClientSideEvents.OnClientSelect = "onSelectRecordGridObout";
                    grdParts4.ClientSideEvents.OnClientSelect = "onSelectRecordGridObout";
                }

                // The three modes are chosen as follows: with neither Inspection nor IdDetailCFD
                // the page runs a general part search, with IdDetailCFD it lists parts and
                // services, and otherwise (Inspection given) it lists part-supplier rows for a
                // location. When both keys are present, IdDetailCFD wins.
                if (Request.QueryString["Inspection"] == null && Request.QueryString["IdDetailCFD"]==null)
                {
                    try
                    {
                        // The presence of CompanyOrSupplier selects the grdParts4 view, which is
                        // the only branch that shows fourth.
                        if (Request.QueryString["CompanyOrSupplier"] != null)
                        {
                            First.Visible = false;
                            Second.Visible = false;
                            Third.Visible = false;
                            tblPartService.Visible = false;
                            fourth.Visible = true;
                            ParteModeloFinder finder = new ParteModeloFinder();
                            finder.IdCompania = int.Parse(Session["IdCompania"].ToString());
                            finder.WithCustomerSupplier = true;

                            var sttPartBLL = new FacturaCompraBLL(SupplyTrackPage.getLoginInfo());
                            IList<Parte> parts = new List<Parte>();
                            // Session["tmpIdSupplier"] is parsed from its string form here; a
                            // missing value throws a NullReferenceException, which the validation
                            // catch below does not handle.
                            int idSupplierorCustomer = int.Parse(Session["tmpIdSupplier"].ToString());

                            // The supplier or customer id and the company-scoped finder go to
                            // FacturaCompraBLL.SelectParts.
                            parts = sttPartBLL.SelectParts(idSupplierorCustomer, finder);
                            grdParts4.Columns.GetColumnByDataField("NumeroCompania").HeaderText = LocRM.GetString("NumeroParteCompania");
                            // Both part-number columns are made visible before the C check, so the
                            // Visible assignments inside the branches change nothing; the check
                            // only picks the filter column.
                            grdParts4.Columns.GetColumnByDataField("NumeroCompania").Visible = true;
                            grdParts4.Columns.GetColumnByDataField("NumeroParteProveedor").HeaderText = LocRM.GetString("NumeroParteProveedor");
				            grdParts4.Columns.GetColumnByDataField("NumeroParteProveedor").Visible = true;
				            grdParts4.Columns.GetColumnByDataField("Description").HeaderText = LocRM.GetString("Descripcion");
                            // The comparison is exact and case-sensitive, so any value other than
                            // "C" filters on the supplier part number. For example,
                            // CompanyOrSupplier=C with filterParam=AB1 gives the filter
                            // "NumeroCompania like 'AB1%'", a prefix match.
                            if (Request.QueryString["CompanyOrSupplier"].ToString() == "C")
                            {
                                grdParts4.Columns.GetColumnByDataField("NumeroCompania").Visible = true;
                                if (Request.QueryString["filterParam"] != null)
                                    grdParts4.FilterExpression = "NumeroCompania like '" + Request.QueryString["filterParam"] + "%'";                                
                            }
                            else
                            {
                                grdParts4.Columns.GetColumnByDataField("NumeroParteProveedor").Visible = true;
                                if (Request.QueryString["filterParam"] != null)
                                    grdParts4.FilterExpression = "NumeroParteProveedor like '" + Request.QueryString["filterParam"] + "%'";                                
                            }
                            FillObjects.FillOboutGrid(grdParts4, parts, Session["culture"].ToString());
                        }
                        else
                        {
                            // Taken when Session["SubmaquilaSupplier"] is set. The value is
                            // unboxed with an int cast, so it must be stored as an int, and the
                            // SubMaquila object carries only that supplier id into
                            // SelectPartesSubmaquila.
                            if (Session["SubmaquilaSupplier"] != null)
                            {
                                var proxyPart = new SubMaquilaBLL(loginfo);
                                SubMaquila objSubmaquila = new SubMaquila();
                                IList<SubMaquila> parts = new List<SubMaquila>();

                                int idProveedor = (int)Session["SubmaquilaSupplier"];
                                objSubmaquila.IdSupplier = idProveedor;
                                parts = proxyPart.SelectPartesSubmaquila(objSubmaquila);
                                // Because every row belongs to the one supplier, the supplier
                                // column is hidden and Description is widened to 500px.
                                grdParts2.Columns.GetColumnByDataField("proveedor").Visible = false;
                                grdParts2.Columns.GetColumnByDataField("Description").Width = "500px";
                                Third.Visible = true;
                                First.Visible = Second.Visible = false;
                                fourth.Visible = false;
                                FillObjects.FillOboutGrid(grdParts2, parts, Session["culture"].ToString());
                            }
                            else
                            {
                                int res = -1;
                                IList<Parte> query = new List<Parte>();

                                // The session supplier path is used only when the query string
                                // carries no IdProveedor; an IdProveedor value sends the search to
                                // the ParteBLL branch instead.
                                if (Session["tmpIdSupplier"] != null && Request.QueryString["IdProveedor"] == null)
                                {
                                    int parteRep = -1;
                                    // A val key overrides the session supplier. For example,
                                    // val=25 gives res = 25; when val is absent, parteRep stays -1
                                    // and res takes Session["tmpIdSupplier"], which must be a
                                    // boxed int for the cast to succeed.
                                    if (Request.QueryString["val"] != null)
                                    {
                                        int.TryParse(Request.QueryString["val"].ToString(), out parteRep);
                                    }

                                    res = parteRep != -1 ? parteRep : (int)Session["tmpIdSupplier"];
                                    var BLLfacturaCOmpra = new FacturaCompraBLL(loginfo);
                                    ParteModeloFinder finder = new ParteModeloFinder();
                                    finder.IdCompania = int.Parse(Session["IdCompania"].ToString());
                                    var locSettingsBLL = new SettingsBLL(loginfo);
                                    // The company's SelectMaterialTypePN setting decides where
                                    // IdTipoMaterial goes: into IdAnexo when the setting equals
                                    // "MLD", otherwise into IdTipoMaterial. A non-numeric
                                    // IdTipoMaterial throws a FormatException, which the
                                    // validation catch does not handle.
                                    string cmd = locSettingsBLL.SelectMaterialTypePN(loginfo.IdCompany);
                                    if (cmd == "MLD")
                                    {
                                        if (Request.QueryString["IdTipoMaterial"] != null)
                                            finder.IdAnexo = int.Parse(Request.QueryString["IdTipoMaterial"].ToString());
                                    }
                                    else
                                    {
                                        if (Request.QueryString["IdTipoMaterial"] != null)
                                            finder.IdTipoMaterial = int.Parse(Request.QueryString["IdTipoMaterial"].ToString());
                                    }
                                    finder.WithCustomerSupplier = true;

                                    // If the query fails validation, the message is shown and
                                    // query stays the empty list, so the grid below is still bound
                                    // with no rows.
                                    try
                                    {
                                        query = BLLfacturaCOmpra.SelectParts(res, finder);
                                    }
                                    catch (SupplyTrackValidationException ex)
                                    {
                                        ((Label)Master.FindControl("lblError")).Text = getSupplyTrackErrorMessage(ex.Message);
                                    }
                                }
                                else
                                {
                                    // The ParteBLL branch builds its finder entirely from
                                    // query-string values, each with a fallback when the key is
                                    // absent.
                                    var parteBLL = new ParteBLL(loginfo);
                                    ParteModeloFinder finder = new ParteModeloFinder();
                                    finder.Culture = loginfo.Culture;
                                    finder.IdCompania = int.Parse(Session["IdCompania"].ToString());
                                    // The first present key wins, in the order IdProveedor, val,
                                    // Param2, IdSupplier. For example, only Param2=7 gives
                                    // IdProveedor 7, and none of them gives -1.
                                    finder.IdProveedor = int.Parse(Request.QueryString["IdProveedor"] ?? Request.QueryString["val"] ??
                                                                   Request.QueryString["Param2"] ?? Request.QueryString["IdSupplier"] ?? "-1");
                                    finder.IdCliente = int.Parse(Request.QueryString["IdCliente"] ?? Request.QueryString["IdCustomer"] ?? "-1");
                                    // A missing filterParam becomes an empty string, so the finder
                                    // never holds null here.
                                    finder.NumeroParteCompania = Request.QueryString["filterParam"] ?? "";
                                    // This is true only for a positive supplier or customer id.
                                    // With both at -1 it is false, and the supplier column is
                                    // hidden after the query.
                                    finder.WithCustomerSupplier = finder.IdProveedor > 0 || finder.IdCliente > 0;
                                    var locSettingsBLL = new SettingsBLL(loginfo);
                                    string cmd = locSettingsBLL.SelectMaterialTypePN(loginfo.IdCompany);
                                    if (cmd == "MLD")
                                    {
                                        if (Request.QueryString["IdTipoMaterial"] != null)
                                            finder.IdAnexo = int.Parse(Request.QueryString["IdTipoMaterial"].ToString());
                                    }
                                    else
                                    {
                                        if (Request.QueryString["IdTipoMaterial"] != null)
                                            finder.IdTipoMaterial = int.Parse(Request.QueryString["IdTipoMaterial"].ToString());
                                    }
                                    // A missing idLocation becomes -1.
                                    finder.IdDestinationLocation = int.Parse(Request.QueryString["idLocation"] ?? "-1");
                                    // Only the presence of WMS counts; its value is never read.
                                    finder.PendingForWMS = Request.QueryString["WMS"] != null;

                                    try
                                    {
                                        // With WMS present, parteBLL.Select is called instead of
                                        // SelectParts, and the grid's select handler is switched
                                        // to onSelectRecordGridOboutReturnFunction, replacing any
                                        // handler set earlier.
                                        query = Request.QueryString["WMS"] != null ? parteBLL.Select(finder) : parteBLL.SelectParts(finder);
                                        if (Request.QueryString["WMS"] != null)
                                            grdParts2.ClientSideEvents.OnClientSelect = "onSelectRecordGridOboutReturnFunction";
                                        if (!finder.WithCustomerSupplier)
                                        {
                                            grdParts2.Columns.GetColumnByDataField("proveedor").Visible = false;
                                            grdParts2.Columns.GetColumnByDataField("Description").Width = "500px";
                                        }
                                    }
                                    catch (SupplyTrackValidationException ex)
                                    {
                                        ((Label)Master.FindControl("lblError")).Text = getSupplyTrackErrorMessage(ex.Message);
                                    }
                                }

                                // Both part-search branches share this filter. It matches on
                                // NumeroCompania by default, and PartModelnumber switches it to
                                // numeroParteProveedor. For example, filterParam=X with
                                // PartModelnumber present gives "numeroParteProveedor like 'X%'".
                                if (Request.QueryString["filterParam"] != null)
                                {
                                    grdParts2.FilterExpression = "NumeroCompania like '" + Request.QueryString["filterParam"] + "%'";
                                    if (Request.QueryString["PartModelnumber"] != null)
                                        grdParts2.FilterExpression = "numeroParteProveedor like '" + Request.QueryString["filterParam"] + "%'";
                                }

                                // Shows Third and hides First, Second and fourth, but leaves
                                // tblPartService as it was.
                                Third.Visible = true;
                                First.Visible = Second.Visible = false;
                                fourth.Visible = false;
                                FillObjects.FillOboutGrid(grdParts2, query, Session["culture"].ToString());
                            }
                        }
                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        ((Label)Master.FindControl("lblError")).Text = getSupplyTrackErrorMessage(ex.Message);
                    }
                }
                else if(Request.QueryString["IdDetailCFD"] != null)
                {
                    // The parts-and-services mode uses ParteModeloBLL with the same supplier and
                    // customer fallback chains as the general search.
                    try
                    {
                        var proxyPart = new ParteModeloBLL(loginfo);
                        ParteModeloFinder finder = new ParteModeloFinder();
                        finder.Culture = loginfo.Culture;
                        finder.IdCompania = int.Parse(Session["IdCompania"].ToString());
                        finder.IdProveedor = int.Parse(Request.QueryString["IdProveedor"] ?? Request.QueryString["val"] ??
                                                       Request.QueryString["Param2"] ?? Request.QueryString["IdSupplier"] ?? "-1");
                        finder.IdCliente = int.Parse(Request.QueryString["IdCliente"] ?? Request.QueryString["IdCustomer"] ?? "-1");
                        // As in the general search, the flag is true only when a positive supplier
                        // or customer id was given.
                        finder.WithCustomerSupplier = finder.IdProveedor > 0 || finder.IdCliente > 0;

                        IList<Parte> query = new List<Parte>();
                        try
                        {
                            // The return-function handler is set only when SelectPartsAndServices
                            // succeeds; on a validation error, query stays empty and the grid is
                            // bound with no rows.
                            query = proxyPart.SelectPartsAndServices(finder);
                            grdPartsAndServices.ClientSideEvents.OnClientSelect = "onSelectRecordGridOboutReturnFunction";

                        }
                        catch (SupplyTrackValidationException ex)
                        {
                            ((Label)Master.FindControl("lblError")).Text =
                                getSupplyTrackErrorMessage(ex.Message);
                        }
                        // This grid is bound with loginfo.Culture, whereas the other grids use
                        // Session["culture"].
                        FillObjects.FillOboutGrid(grdPartsAndServices, query, loginfo.Culture);
                        // Shows tblPartService and hides First, Second and Third, but leaves
                        // fourth as it was.
                        tblPartService.Visible = true;
                        Third.Visible = false;
                        First.Visible = Second.Visible = false;
                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        ((Label)Master.FindControl("lblError")).Text = getSupplyTrackErrorMessage(ex.Message);
                    }
                }
                else
                {
                    // The Inspection mode lists part-supplier relations for one location through
                    // RelPartSupplierBLL.
                    RelPartModelLocationFinder finder;
                    SupplyTrack.BLL.RelPartSupplierBLL bllPartsSuppliers;

                    finder = new RelPartModelLocationFinder();
                    // idLocation has no default here, so a missing key makes int.Parse throw an
                    // ArgumentNullException, and a non-numeric one a FormatException, neither of
                    // which is caught.
                    finder.IdLocation = int.Parse(Request.QueryString["idLocation"]);
                    finder.Culture = Session["culture"].ToString();
                    finder.IdCompania = int.Parse(Session["IdCompania"].ToString());
                    bllPartsSuppliers = new SupplyTrack.BLL.RelPartSupplierBLL(loginfo);
                    IList<RelPartSupplier> relPartSupplier = new List<RelPartSupplier>();

                    try
                    {
                        relPartSupplier = bllPartsSuppliers.Select(finder);
                        // The filter is set only after the select succeeds, and it prefix-matches
                        // on NumberPart.
                        if (Request.QueryString["filterParam"] != null)
                        {
                            grdPartsSuppliers.FilterExpression = "NumberPart like '" + Request.QueryString["filterParam"] + "%'";
                        }
                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        ((Label)Master.FindControl("lblError")).Text = getSupplyTrackErrorMessage(ex.Message);
                    }

                    // With zero rows, grdPartsSuppliers is not bound and no table's visibility is
                    // changed by this code.
                    if (relPartSupplier.Count > 0)
                    {
                        //Fill and show OuterJoins
                        FillObjects.FillOboutGrid(grdPartsSuppliers, relPartSupplier, Session["culture"].ToString());
                        Second.Visible = true;
                        First.Visible = Third.Visible = false;
                    }
                }
            }            
        }
        #endregion
    }
}
