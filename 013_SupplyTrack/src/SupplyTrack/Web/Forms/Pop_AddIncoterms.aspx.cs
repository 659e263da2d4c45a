/*
 * Popup page that lists Incoterm catalog entries in an Obout grid and lets the grid insert and
 * update them through CatIncotermBLL. On the first request it sets the culture, localizes the
 * titles and column headers, fills a language dropdown from CatLanguageBLL and selects the session
 * language. FillGrid then loads the incoterms for whichever language the dropdown shows. Changing
 * the language or rebinding the grid calls FillGrid again, and insert and update write each grid
 * record back under the dropdown's language. A client script block built from the controlClientId
 * query value and the IdCatalog field is registered once per page.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Obout.Grid;
using Obout.Ajax.UI.TreeView;
using System.Threading;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using SupplyTrack.WEB.AppCode;
using System.ServiceModel;
using SupplyTrack.Objects.Filters;
using SupplyTrack.Objects.Others;
using SupplyTrack.WEB.Scripts;
using SupplyTrack.Objects.Shipments;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_AddIncoterms : SupplyTrackPage
    {
        /// <summary>
        /// Set only on the first request, so it is null during postbacks; the postback handlers
        /// below do not use it.
        /// </summary>
        protected System.Resources.ResourceManager LocRM;

        protected void FillGrid()
        {
            // The BLL's culture is the dropdown's selected value, so the grid shows incoterms in
            // the chosen language even though the page culture comes from session.
            SupplyTrack.BLL.CatIncotermBLL catalogBLL = new SupplyTrack.BLL.CatIncotermBLL(new SupplyTrack.Objects.LoginInfo()
            {
                Culture = cmbLanguage.SelectedValue,
                Login = Session["Login"].ToString()
            });

            SupplyTrack.Objects.CatalogFinder catalogFinder = new SupplyTrack.Objects.CatalogFinder();
            catalogFinder.Culture = cmbLanguage.SelectedValue;

            IList<CatIncoterm> incoterms;

            try
            {
                incoterms = catalogBLL.Select(catalogFinder);
            }
            catch (SupplyTrackValidationException ex)
            {
                throw ex;
            }

            // Formatting in the grid still uses the session culture, not the dropdown language.
            FillObjects.FillOboutGrid(grdIncoterms, incoterms, Session["culture"].ToString());
        }

        //Bloque que se ejecuta cada que la pagina es cargada
        protected void Page_Load(object sender, EventArgs e)
        {
            

            try
            {


                // The key check registers the script block at most once per page instance.
                if (!ClientScript.IsClientScriptBlockRegistered("onSelectRecordGridObout"))
                {
                    Script script = new Script();
                    // Request.QueryString["controlClientId"] is JavaScript-encoded before going
                    // into the script. If the parameter is absent, calling ToString on null throws
                    // a NullReferenceException, which the catch below does not handle.
                    ClientScript.RegisterClientScriptBlock(this.GetType(), "onSelectRecordGridObout", script.onSelectRecordGridObout(HttpUtility.JavaScriptStringEncode(Request.QueryString["controlClientId"].ToString()), "IdCatalog"), true);
                }

                // Culture, labels and the language list are set only on first load. On postbacks
                // only the script registration above runs here, and the handlers below refill the
                // grid.
                if (!IsPostBack)
                {
                    // Set culture
                    System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture((string)Session["culture"]);
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo((string)Session["culture"]);

                    // Set language
                    // Set language Components
                    LocRM = new System.Resources.ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());

                    //Asignacion de Titulos para todos los Labels
                    this.Title = LocRM.GetString("Incoterms");
                    this.lblTitulo.InnerHtml = LocRM.GetString("Incoterms");
                    this.lblLanguage.Text = LocRM.GetString("Idioma");

                    //Asignacion de Titulos para todas las columnas de el Grid
                    this.grdIncoterms.Columns.GetColumnByDataField("Name").HeaderText = LocRM.GetString("Nombre");
                    this.grdIncoterms.Columns.GetColumnByDataField("Description").HeaderText = LocRM.GetString("Descripcion");


                    SupplyTrack.BLL.CatLanguageBLL languageBLL = new SupplyTrack.BLL.CatLanguageBLL(new SupplyTrack.Objects.LoginInfo()
                    {
                        Culture = Session["culture"].ToString(),
                        Login = Session["Login"].ToString()
                    });

                    SupplyTrack.Objects.CatalogFinder catalogFinder = new SupplyTrack.Objects.CatalogFinder();
                    catalogFinder.Culture = Session["culture"].ToString();

                    IList<CatLanguage> languages;
                    try
                    {
                        languages = languageBLL.Select(catalogFinder);
                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        throw ex;
                    }

                    cmbLanguage.Fill(languages, "Name", "IdCatalog", "", "");
                    // The dropdown is selected by the first two letters of the session culture;
                    // for example, "es-MX" selects "es". The language list's IdCatalog values must
                    // be two-letter codes for this to match.
                    cmbLanguage.SelectedValue = Session["culture"].ToString().Substring(0, 2);


                    // FillGrid runs after the dropdown is set because it reads
                    // cmbLanguage.SelectedValue.
                    FillGrid();
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                Label lblErrorPrincipal;
                lblErrorPrincipal = (Label)Master.FindControl("lblError");

                lblErrorPrincipal.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Rebind and language change both reload from the BLL with the current dropdown language.
        /// </summary>
        protected void grdIncoterms_Rebind(object sender, EventArgs e)
        {
            FillGrid();
        }

        protected void cmbLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillGrid();
        }

        
        protected void grdIncoterms_UpdateCommand(object sender, GridRecordEventArgs e)
        {
            try
            {

                SupplyTrack.Objects.LoginInfo loginInfo = new SupplyTrack.Objects.LoginInfo();
                loginInfo.Culture = cmbLanguage.SelectedValue;
                loginInfo.Login = Session["Login"].ToString();

                // Each record arrives as a Hashtable keyed by data field. A missing IdCatalog,
                // Name or Description key makes ToString throw on null.
                foreach (System.Collections.Hashtable row in e.RecordsCollection)
                {
                    SupplyTrack.Objects.CatIncoterm incoterm = new SupplyTrack.Objects.CatIncoterm();

                    incoterm.IdCatalog = row["IdCatalog"].ToString();
                    incoterm.Name = row["Name"].ToString();
                    incoterm.Description = row["Description"].ToString();

                    // A new CatIncotermBLL is built per record, but all share one LoginInfo, so
                    // every update in the batch uses the same language and login.
                    SupplyTrack.BLL.CatIncotermBLL incotermBLL = new SupplyTrack.BLL.CatIncotermBLL(loginInfo);

                    try
                    {
                        incotermBLL.Update(incoterm);
                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        throw ex;
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                // Validation errors leave the handler instead of going to lblError as they do in
                // Page_Load.
                throw ex;
            }

        }

        protected void grdIncoterms_InsertCommand(object sender, GridRecordEventArgs e)
        {

            try
            {

                SupplyTrack.Objects.LoginInfo loginInfo = new SupplyTrack.Objects.LoginInfo();
                loginInfo.Culture = cmbLanguage.SelectedValue;
                loginInfo.Login = Session["Login"].ToString();


                foreach (System.Collections.Hashtable row in e.RecordsCollection)
                {
                    SupplyTrack.Objects.CatIncoterm incoterm = new SupplyTrack.Objects.CatIncoterm();

                    // No IdCatalog is set on insert; the new entry goes in with only Name and
                    // Description, under the dropdown's language.
                    incoterm.Name = row["Name"].ToString();
                    incoterm.Description = row["Description"].ToString();

                    SupplyTrack.BLL.CatIncotermBLL incotermBLL = new SupplyTrack.BLL.CatIncotermBLL(loginInfo);

                    try
                    {
                        incotermBLL.Insert(incoterm);
                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        throw ex;
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                throw ex;
            }
        }
    }
}
