/*
 * Runs a popup that lists the parts and models of the user's company. The list can be narrowed by
 * a supplier, a customer, a destination location or WMS-pending items read from the query string.
 * Page_Load registers two client script blocks on every request that carries a controlClientId, so
 * a selected row can be handed back to a control on the opener. Only on the first load does it set
 * the culture from the session, localize the grid headers and build a ParteModeloFinder. It then
 * fetches rows through ParteModeloBLL and binds them to grdPartsModels2, the only grid it makes
 * visible. Business-layer validation errors are written to the master page's lblError label.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using System.Threading;
using System.Globalization;
using System.Resources;
using System.Reflection;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects.Others;
using SupplyTrack.WEB.Scripts;
using Obout.Interface;
using Obout.Grid;
using System.Text;
using System.Data;
 

namespace SupplyTrack.WEB.Forms
{
    /// <summary>
    /// The parts/models popup.
    /// </summary>
    public partial class Pop_SearchPartsModels : SupplyTrackPage
    {
        /// <summary>
        /// Resource manager for the localized texts.
        /// </summary>
        protected ResourceManager LocRM;

        /// <summary>
        /// Initializes the page.
        /// </summary>
        /// <param name="sender">Calling object.</param>
        /// <param name="e">Event arguments.</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Registration depends on both the key not being registered yet and controlClientId
            // being present; JavaScriptStringEncode escapes the client id so it can sit inside a
            // JavaScript string literal.
            if (!this.ClientScript.IsClientScriptBlockRegistered("onSelectRecordGridObout") && Request.QueryString["controlClientId"] != null)
            {
                Script scriptMessages = new Script();
                this.ClientScript.RegisterClientScriptBlock(this.GetType(), "onSelectRecordGridObout",
                scriptMessages.onSelectRecordGridObout(HttpUtility.JavaScriptStringEncode(Request.QueryString["controlClientId"].ToString()),"IdCatalog"), true);
            }

            // Same pattern under its own key so both blocks can coexist on the page; this one is
            // given IdPart and IdSupplier as extra arguments.
            if (!this.ClientScript.IsClientScriptBlockRegistered("onSelectedRecord") && Request.QueryString["controlClientId"] != null)
            {
                Script scriptMessages2 = new Script();
                this.ClientScript.RegisterClientScriptBlock(this.GetType(), "onSelectedRecord", 
                scriptMessages2.onSelectedRecord(HttpUtility.JavaScriptStringEncode(Request.QueryString["controlClientId"].ToString()),"IdPart","IdSupplier"), true);
            }
            
            
            // Everything below runs once per first request; on postbacks LocRM stays null and no
            // header, query or binding here is repeated.
            if (!IsPostBack)
            {
                
                //Culture information loading
                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((string)Session["culture"]);
                // The specific culture above drives number and date formatting, while the UI
                // culture set here picks which resource strings the lookups below return; both
                // calls throw when Session["culture"] is missing or not a valid culture name.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo((string)Session["culture"]);

                // The resource base name comes from the AppStrings app setting and is resolved in
                // the executing assembly.
                LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
                // The chained assignment puts the same localized text in the heading label and the
                // page title.
                this.lblTitulo.InnerText = Title = Resources.SupplyTrack.PartsModels;

                //Text for Column in Grid 
                Column col0 = this.grdPartsModels2.Columns.GetColumnByDataField("NumeroCompania");
                // One text is fetched and applied to the matching column of both grdPartsModels
                // and grdPartsModels2, so the two grids share their headers.
                string colText = LocRM.GetString("Numero");
                ((DataControlField)this.grdPartsModels.Columns.GetColumnByDataField("NumeroCompania")).HeaderText = colText;
                ((DataControlField)col0).HeaderText = colText;
                Column col1 = this.grdPartsModels2.Columns.GetColumnByDataField("Description");
                colText = LocRM.GetString("Descripcion");
                ((DataControlField)this.grdPartsModels.Columns.GetColumnByDataField("Description")).HeaderText = colText;
                ((DataControlField)col1).HeaderText = colText;
                ((DataControlField)this.grdPartsModels.Columns.GetColumnByDataField("NumeroParteProveedor")).HeaderText = LocRM.GetString("NumeroParteProveedor");
                ((DataControlField)this.grdPartsModelsSuppliers.Columns[2]).HeaderText = LocRM.GetString("Parte");
                ((DataControlField)this.grdPartsModelsSuppliers.Columns[3]).HeaderText = LocRM.GetString("Descripcion");
                ((DataControlField)this.grdPartsModelsSuppliers.Columns[4]).HeaderText = LocRM.GetString("Proveedor");
                ((DataControlField)this.grdPartsModelsSuppliers.Columns[5]).HeaderText = LocRM.GetString("Nombre");

                //Login information loading
                LoginInfo Li = new LoginInfo();
                // Each session value goes through ToString or int.Parse, so a missing culture,
                // Login or IdCompania entry throws before any data is loaded.
                Li.Culture = Session["culture"].ToString();
                Li.Login = Session["Login"].ToString();
                Li.IdCompany = int.Parse(Session["IdCompania"].ToString());

                // The chained assignment gives both grids the same client select handler; the WMS
                // branch below may replace it on grdPartsModels2 only.
                this.grdPartsModels2.ClientSideEvents.OnClientSelect=this.grdPartsModels.ClientSideEvents.OnClientSelect = "onSelectRecordGridObout";
                try
                {
                    IList<ParteModelo> partesModelos = new List<ParteModelo>();
                    ParteModeloBLL bll = new ParteModeloBLL(Li);
                    ParteModeloFinder fin = new ParteModeloFinder();
                    fin.IdCompania = int.Parse(Session["IdCompania"].ToString());
                    fin.Culture = Li.Culture;
                    // The supplier id is the first present of IdProveedor, val, Param2 and
                    // IdSupplier, else -1; for example ?Param2=7&IdSupplier=9 gives 7. A
                    // non-numeric value makes int.Parse throw FormatException, which neither catch
                    // here handles.
                    fin.IdProveedor = int.Parse(Request.QueryString["IdProveedor"] ?? Request.QueryString["val"] ?? Request.QueryString["Param2"] ?? Request.QueryString["IdSupplier"] ?? "-1");
                    fin.IdCliente = int.Parse(Request.QueryString["IdCliente"] ?? Request.QueryString["IdCustomer"] ?? "-1");
                    // The customer/supplier restriction is on when either id is positive:
                    // IdProveedor -1 with IdCliente 12 gives true, while both defaults of -1 give
                    // false.
                    fin.WithCustomerSupplier = fin.IdProveedor > 0 || fin.IdCliente > 0;
                    fin.IdDestinationLocation = int.Parse(Request.QueryString["idLocation"] ?? "-1");
                    // Only the key's presence counts, so ?WMS= with an empty value still sets
                    // PendingForWMS.
                    fin.PendingForWMS = Request.QueryString["WMS"] != null;

                    // This inner catch lets a failed select fall through with the empty list, so
                    // the grid is still bound, with no rows, and the third table is still shown.
                    try
                    {
                        partesModelos = bll.Select(fin);
                        // if WMS
                        if (Request.QueryString["WMS"] != null)
                            grdPartsModels2.ClientSideEvents.OnClientSelect = "onSelectRecordGridOboutReturnFunction";
                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        ((Label)Master.FindControl("lblError")).Text = getSupplyTrackErrorMessage(ex.Message);
                    }
                    if (Request.QueryString["filterParam"] != null)
                    {
                        // Single quotes are doubled so the value cannot end the literal early;
                        // filterParam A'B yields NumeroCompania like 'A''B%', a prefix match.
                        grdPartsModels2.FilterExpression = "NumeroCompania like '" + Request.QueryString["filterParam"].Replace("'", "''") + "%'";                        
                    }

                    FillObjects.FillOboutGrid(grdPartsModels2, partesModelos, Session["culture"].ToString());
                    // Only the Third table, holding grdPartsModels2, is shown; First and Second,
                    // with the other two grids, stay hidden even though their headers were
                    // localized.
                    Third.Visible = true;
                    Second.Visible = First.Visible = false;
                }
                catch (SupplyTrackValidationException ex)
                {
                    ((Label)Master.FindControl("lblError")).Text = getSupplyTrackErrorMessage(ex.Message);
                }
            }
        }

        /// <summary>
        /// Gets the group of the user.
        /// </summary>
        /// <param name="Li">Login information.</param>
        /// <returns>The group.</returns>
        private int GetIdGroup(LoginInfo Li)
        {
            // The group is IdEntidad of the first entry UserBelongsToGroup returns; an empty
            // result makes the [0] index throw, and the cast requires the returned object to be a
            // List<EntidadFinder>.
            List<EntidadFinder> entities = new List<EntidadFinder>();

            UserBLL bllUser = new UserBLL(Li);
            entities = (List<EntidadFinder>)bllUser.UserBelongsToGroup();
            int idGroup = entities[0].IdEntidad;
            return idGroup;
        }

        /// <summary>
        /// Gets the ID of the supplier.
        /// </summary>
        /// <param name="Li">The login information.</param>
        /// <returns>The ID of the supplier.</returns>
        private int GetIdSupplier(LoginInfo Li)
        {
            int idSupplier;

            // Entities are looked up by login alone, and the first match's IdEntidad is returned;
            // no match makes the [0] index throw.
            EntidadFinder entidad = new EntidadFinder();
            EntidadBLL entidadLogic = new EntidadBLL(Li);
            
            entidad.Login = Li.Login;
            idSupplier = entidadLogic.Select(entidad)[0].IdEntidad;

            return idSupplier;
        }   
    }
}
