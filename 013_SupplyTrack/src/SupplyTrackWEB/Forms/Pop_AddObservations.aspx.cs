/*
 * Code-behind for a popup page that lists, adds, edits and deactivates observation catalog entries
 * in an Obout grid, filtered by the language picked in a drop-down. Page_Load registers a client
 * script tied to the grid and, on the first request only, localizes the labels, fills the language
 * list and loads the grid. Every later grid refresh, from a language change or a grid rebind, goes
 * through FillGrid, which reads the drop-down's selected value. The insert, update and delete
 * handlers build a LoginInfo from that same selected language and the session login before calling
 * the business layer, so edits are saved under the language being shown.
 */
using System;
using System.Data;
using System.Configuration;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Resources;
using System.Globalization;
using System.Threading;
using System.Reflection;
using Obout.Grid;

namespace SupplyTrack.WEB.Forms
{
    public class Pop_AddObservations : SupplyTrackPage
    {
        #region Fields

        protected ScriptManager Manager;
        protected HtmlGenericControl lblTitulo;
        protected UpdateProgress pgsGrdObservations;
        protected UpdatePanel udpGrdObservations;
        protected Label lblMessages;
        protected Label lblLanguage;
        protected WebControlsEx.DropDownListEx cmbLanguage;
        protected Grid grdObservations;
        protected GridTemplate EditDescriptionTemplate;
        protected GridTemplate EditNameTemplate;
        /// <summary>
        /// Assigned only in the first-load branch of Page_Load, so on postbacks this class never
        /// sets it.
        /// </summary>
        protected ResourceManager LocRM;

        #endregion

        #region Methods

        /// <summary>
        /// Reloads the grid for the language chosen in cmbLanguage, so that value must be set
        /// before the first call. The query uses that selection, while the grid formatting uses the
        /// session culture. Both Session["Login"] and Session["IdCompania"] must be present, and
        /// the latter must parse as an integer.
        /// </summary>
        protected void FillGrid()
        {
            SupplyTrack.BLL.CatObservationBLL catObservationBLL = 
                new SupplyTrack.BLL.CatObservationBLL(
                new SupplyTrack.Objects.LoginInfo(){Culture = this.cmbLanguage.SelectedValue, Login = Session["Login"].ToString(), IdCompany = Int32.Parse(Session["IdCompania"].ToString())});
            SupplyTrack.Objects.CatalogFinder catalogFinder = new SupplyTrack.Objects.CatalogFinder();
            catalogFinder.Culture = this.cmbLanguage.SelectedValue;
            System.Collections.Generic.IList<SupplyTrack.Objects.CatObservation> catObservations;
            try 
            {
                catObservations= catObservationBLL.Select(catalogFinder);
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex) 
            {
                throw ex;
            }

            // The query results are bound with the session culture, not the drop-down value, so a
            // page shown in one language can list observations in another.
            SupplyTrack.Objects.Others.FillObjects.FillOboutGrid(this.grdObservations, catObservations, Session["culture"].ToString());
        }

        #endregion

        #region Events

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // The block key is checked first so the grid's record-selection script is added
                // only once per page, passing the encoded query-string id of the caller's control
                // and the IdCatalog field name.
                if (!ClientScript.IsClientScriptBlockRegistered("onSelectRecordGridObout"))
                {
                    SupplyTrack.WEB.Scripts.Script script = new SupplyTrack.WEB.Scripts.Script();
                    // The controlClientId query-string value must be present, because ToString is
                    // called on it directly.
                    ClientScript.RegisterClientScriptBlock(this.GetType(), "onSelectRecordGridObout", script.onSelectRecordGridObout(HttpUtility.JavaScriptStringEncode(Request.QueryString["controlClientId"].ToString()), "IdCatalog"), true);
                }

                if (!IsPostBack)
                {
                    // The culture is set from the session before the ResourceManager lookups
                    // below, so the captions resolve in the user's language.
                    Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((string)Session["culture"]);
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo((string)Session["culture"]);

                    // The resource base name comes from the AppStrings app setting, and the
                    // resources are looked up in the executing assembly.
                    LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
                    this.Title = LocRM.GetString("Observaciones");
                    this.lblTitulo.InnerHtml = LocRM.GetString("Observaciones");
                    this.lblLanguage.Text = LocRM.GetString("Idioma");

                    ((DataControlField)this.grdObservations.Columns.GetColumnByDataField("Name")).HeaderText = LocRM.GetString("Nombre");
                    ((DataControlField)this.grdObservations.Columns.GetColumnByDataField("Description")).HeaderText = LocRM.GetString("Descripcion");

                    // The language list is fetched with the session culture, so the language names
                    // are shown in the user's own language.
                    SupplyTrack.BLL.CatLanguageBLL catLanguageBLL =
                        new SupplyTrack.BLL.CatLanguageBLL(
                        new SupplyTrack.Objects.LoginInfo() { Culture = Session["culture"].ToString(), Login = Session["Login"].ToString() });
                    SupplyTrack.Objects.CatalogFinder catalogFinder = new SupplyTrack.Objects.CatalogFinder();
                    catalogFinder.Culture = Session["culture"].ToString();
                    System.Collections.Generic.IList<SupplyTrack.Objects.CatLanguage> catLanguages;
                    try
                    {
                        catLanguages = catLanguageBLL.Select(catalogFinder);
                    }
                    catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
                    {
                        throw ex;
                    }

                    this.cmbLanguage.Fill(catLanguages, "Name", "IdCatalog", "", "");
                    // Only the first two characters of the session culture are kept to match the
                    // language ids in the list; for example "es-MX" becomes "es". A culture string
                    // shorter than two characters would throw here.
                    this.cmbLanguage.SelectedValue = Session["culture"].ToString().Substring(0, 2);

                    // Runs after the selection above because FillGrid reads
                    // cmbLanguage.SelectedValue.
                    this.FillGrid();
                }
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                ((Label)Master.FindControl("lblError")).Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Reloads the grid so it shows the observations for the newly selected language.
        /// </summary>
        protected void cmbLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.FillGrid();
        }

        /// <summary>
        /// Called when the grid asks to rebind, such as after an insert, update or delete, so it
        /// shows the current data.
        /// </summary>
        protected void grdObservations_Rebind(object sender, EventArgs e)
        {
            this.FillGrid();
        }

        /// <summary>
        /// Each submitted record is saved in two steps under the selected language. Insert returns
        /// the new catalog id, which is stored on the object before SPInsertObservation runs, so
        /// the second call can use that id. If either step throws a validation exception, the loop
        /// stops and records after it are not saved.
        /// </summary>
        protected void grdObservations_InsertCommand(object sender, GridRecordEventArgs e)
        {
            try
            {
                SupplyTrack.Objects.LoginInfo loginInfo = new SupplyTrack.Objects.LoginInfo();
                loginInfo.Culture = this.cmbLanguage.SelectedValue;
                loginInfo.Login = Session["Login"].ToString();
                // A single LoginInfo is shared by every record in the batch, while a new business
                // object is created for each record.
                foreach (System.Collections.Hashtable fieldValues in e.RecordsCollection)
                {
                    SupplyTrack.Objects.CatObservation catObservation = new SupplyTrack.Objects.CatObservation();
                    catObservation.Name = fieldValues["Name"].ToString();
                    catObservation.Description = fieldValues["Description"].ToString();

                    SupplyTrack.BLL.CatObservationBLL catObservationBLL = new SupplyTrack.BLL.CatObservationBLL(loginInfo);
                    try
                    {
                        //Guarda en CatObservation
                        catObservation.IdCatalog = catObservationBLL.Insert(catObservation);
                        //Guarda en Observation
                        catObservationBLL.SPInsertObservation(catObservation);
                    }
                    catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
                    {
                        throw ex;
                    }
                }
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Saves edited names and descriptions under the selected language.
        /// </summary>
        protected void grdObservations_UpdateCommand(object sender, GridRecordEventArgs e)
        {
            try
            {
                SupplyTrack.Objects.LoginInfo loginInfo = new SupplyTrack.Objects.LoginInfo();
                loginInfo.Culture = this.cmbLanguage.SelectedValue;
                loginInfo.Login = Session["Login"].ToString();
                foreach (System.Collections.Hashtable fieldValues in e.RecordsCollection)
                {
                    // Records with an empty or whitespace-only IdCatalog are skipped without
                    // error, so only rows that already have a catalog id are updated.
                    if (fieldValues["IdCatalog"].ToString().Trim().Length > 0)
                    {
                        SupplyTrack.Objects.CatObservation catObservation = new SupplyTrack.Objects.CatObservation();
                        catObservation.IdCatalog = fieldValues["IdCatalog"].ToString();
                        catObservation.Name = fieldValues["Name"].ToString();
                        catObservation.Description = fieldValues["Description"].ToString();

                        SupplyTrack.BLL.CatObservationBLL catObservationBLL = new SupplyTrack.BLL.CatObservationBLL(loginInfo);
                        try
                        {
                            catObservationBLL.Update(catObservation);
                        }
                        catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
                        {
                            throw ex;
                        }
                    }
                }
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Only the single e.Record is handled, not a collection, and its id is passed to
        /// DesactivarObservacion instead of a delete call.
        /// </summary>
        protected void grdObservations_DeleteCommand(object sender, GridRecordEventArgs e)
        {
            try
            {
                SupplyTrack.Objects.LoginInfo loginInfo = new SupplyTrack.Objects.LoginInfo();
                loginInfo.Culture = this.cmbLanguage.SelectedValue;
                loginInfo.Login = Session["Login"].ToString();

                SupplyTrack.Objects.CatObservation catObservation = new SupplyTrack.Objects.CatObservation();
                SupplyTrack.BLL.CatObservationBLL catObservationBLL = new SupplyTrack.BLL.CatObservationBLL(loginInfo);

                // The IdCatalog value must be numeric text, or Convert.ToInt32 throws a
                // FormatException, which the validation-exception catch below does not handle.
                catObservation.IdCatalog = Convert.ToInt32(e.Record["IdCatalog"].ToString());
                catObservationBLL.DesactivarObservacion(catObservation);
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                throw ex;
            }
        }

        #endregion
    }
}
