/*
 * Serves a popup page for maintaining the WMS status catalog in an Obout grid. Every request sets
 * the thread cultures from the session and builds the resource manager. The first request also
 * localizes the labels, fills the language dropdown and loads the grid. The language selected in
 * cmbLanguage drives every catalog query and write. The grid's insert, update and delete events
 * each build a LoginInfo and call the status BLL. Validation errors from writes are shown in
 * lblMessages, while errors raised while loading leave the page.
 */
using System;
using System.Data;
using System.Configuration;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Text;
using SupplyTrack.Objects.Reports;
using SupplyTrack.BLL;
using SupplyTrack.Objects.Others;
using System.Resources;
using System.Reflection;
using SupplyTrack.Shared;
using Obout.Grid;

namespace SupplyTrack.WEB.Forms
{
    public class Pop_AddStatusWMS : SupplyTrackPage
    {
        protected System.Web.UI.ScriptManager Manager;
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblTitulo;
        protected System.Web.UI.UpdatePanel udpGrdPaymentPeriods;
        protected System.Web.UI.WebControls.Label lblMessages;
        protected System.Web.UI.WebControls.Label lblLanguage;
        protected WebControlsEx.DropDownListEx cmbLanguage;
        protected Obout.Grid.Grid grdStatusWMS;
        protected AjaxControlToolkit.ModalPopupExtender ModalProgress;
        protected System.Web.UI.WebControls.Panel pnlPopup;
        /// <summary>
        /// Recreated on every Page_Load, postbacks included, from the resource base name stored in
        /// the AppStrings appSetting.
        /// </summary>
        protected System.Resources.ResourceManager LocRM;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Both cultures are set on each request before any string lookup. A missing
            // Session["culture"] throws NullReferenceException here. CreateSpecificCulture turns a
            // neutral name such as "es" into a specific culture for formatting.
            System.Threading.Thread.CurrentThread.CurrentCulture =
           System.Globalization.CultureInfo.CreateSpecificCulture(Session["culture"].ToString());
            System.Threading.Thread.CurrentThread.CurrentUICulture =
                new System.Globalization.CultureInfo(Session["culture"].ToString());
            LocRM = new System.Resources.ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());

            this.Page.Title = LocRM.GetString("CatalogoEstatusWMS");
            // Titles, headers and the language list are set only on the first request, so a
            // postback does not reset the user's dropdown choice.
            if (!IsPostBack)
            {
                this.Title = LocRM.GetString("CatalogoEstatusWMS");

                lblTitulo.InnerHtml = LocRM.GetString("CatalogoEstatusWMS");

                lblLanguage.Text = LocRM.GetString("Idioma");

                grdStatusWMS.Columns.GetColumnByDataField("Description").HeaderText = LocRM.GetString("Descripcion");
                grdStatusWMS.Columns.GetColumnByDataField("Name").HeaderText = LocRM.GetString("Name");
               

                CatLanguageBLL CatLanguageBLL = new CatLanguageBLL(new LoginInfo() {
                    Culture = Session["culture"].ToString(),
                    Login = Session["Login"].ToString()
                });

                CatalogFinder finder = new CatalogFinder();
                finder.Culture = Session["culture"].ToString();

                IList<CatLanguage> CatLanguages;
                try
                {
                    CatLanguages = CatLanguageBLL.Select(finder);
                }
                catch (SupplyTrackValidationException confErrorEx)
                {
                    throw confErrorEx;
                }

                cmbLanguage.Fill(CatLanguages, "Name", "IdCatalog", "", "");
                // Selects by the first two characters of the session culture, so "en-US" selects
                // the item whose IdCatalog value is "en". The culture string must be at least two
                // characters long or Substring throws.
                cmbLanguage.SelectedValue = Session["culture"].ToString().Substring(0, 2);

                // Must run after the selection is set, because FillGrid reads the language from
                // cmbLanguage.SelectedValue.
                FillGrid();
            }
        }

        /// <summary>
        /// Reloads the status catalog in the dropdown's language and binds it to grdStatusWMS. The
        /// grid rebind, grid selection change and language change handlers all come through here.
        /// </summary>
        protected void FillGrid()
        {
            LoginInfo login = new LoginInfo();
            login.Culture = cmbLanguage.SelectedValue;
            login.Login = Session["Login"].ToString();
            // Only this query login carries the company. Session["IdCompania"] must hold an
            // integer string or Int32.Parse throws FormatException.
            login.IdCompany = Int32.Parse(Session["IdCompania"].ToString());

            CatalogFinder finder = new CatalogFinder();
            finder.Culture = cmbLanguage.SelectedValue;

            CatStatusWMSBLL CatStatusWMSBLL = new CatStatusWMSBLL(login);
            IList<CatStatusWMS> CatStatusWMSs;

            try
            {
                CatStatusWMSs = CatStatusWMSBLL.Select(finder);

            }
            catch (SupplyTrackValidationException confErrorEx)
            {
                // Rethrows the validation error unchanged. Nothing in this method or in Page_Load
                // catches it, so it ends the request.
                throw confErrorEx;
            }
            // Llenar grid
            FillObjects.FillOboutGrid(grdStatusWMS, CatStatusWMSs, Session["culture"].ToString());
        }
        /// <summary>
        /// Inserts each record the grid posts, taking only Name and Description and leaving
        /// IdCatalog unset. A validation error on one record stops the loop, and records inserted
        /// before it are not undone here. Errors other than validation ones, such as a missing hash
        /// key, are not caught.
        /// </summary>
        protected void grdStatusWMS_InsertCommand(object sender, GridRecordEventArgs e)
        {
            try
            {
                LoginInfo login = new LoginInfo();
                login.Culture = cmbLanguage.SelectedValue;
                login.Login = Session["Login"].ToString();

                foreach (Hashtable hash in e.RecordsCollection)
                {
                    CatStatusWMS obj = new CatStatusWMS();

                    obj.Name = hash["Name"].ToString();
                    obj.Description = hash["Description"].ToString();
                    

                    CatStatusWMSBLL CatStatusWMSBLL = new CatStatusWMSBLL(login);
                    try
                    {
                        CatStatusWMSBLL.Insert(obj);

                    }
                    catch (SupplyTrackValidationException confErrorEx)
                    {
                        throw confErrorEx;
                    }
                }
            }
            catch (SupplyTrackValidationException confErrorEx)
            {
                // The exception message is passed through getSupplyTrackErrorMessage and shown to
                // the user instead of failing the request.
                lblMessages.Text = getSupplyTrackErrorMessage(confErrorEx.Message);
            }
        }

        protected void grdStatusWMS_Rebind(object sender, EventArgs e)
        {
            FillGrid();
        }
        /// <summary>
        /// Updates each posted record by its IdCatalog, which must parse as an integer; a
        /// FormatException is not caught by the validation handler.
        /// </summary>
        protected void grdStatusWMS_UpdateCommand(object sender, GridRecordEventArgs e)
        {
            try
            {
                LoginInfo login = new LoginInfo();
                login.Culture = cmbLanguage.SelectedValue;
                login.Login = Session["Login"].ToString();

                foreach (Hashtable hash in e.RecordsCollection)
                {
                    CatStatusWMS obj = new CatStatusWMS();
                    obj.IdCatalog = Int32.Parse(hash["IdCatalog"].ToString());
                    obj.Name = hash["Name"].ToString();
                    obj.Description = hash["Description"].ToString();

                    CatStatusWMSBLL CatStatusWMSBLL = new CatStatusWMSBLL(login);
                    try
                    {
                        CatStatusWMSBLL.Update(obj);
                    }
                    catch (SupplyTrackValidationException confErrorEx)
                    {
                        throw confErrorEx;
                    }
                }
            }
            catch (SupplyTrackValidationException confErrorEx)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(confErrorEx.Message);
            }
        }

        protected void grdStatusWMS_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillGrid();
        }

        /// <summary>
        /// Switching language reloads the grid, because FillGrid reads the dropdown on each call.
        /// </summary>
        protected void cmbLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillGrid();
        }
        /// <summary>
        /// Deletes only the single record in e.Record, through LogicalDelete keyed by its
        /// IdCatalog, rather than looping over a collection.
        /// </summary>
        protected void grdStatusWMS_DeleteCommand(object sender, GridRecordEventArgs e)
        {
            try
            {
                CatStatusWMSBLL CatStatusWMSBLL = new CatStatusWMSBLL(new LoginInfo() { Culture = cmbLanguage.SelectedValue, Login = Session["Login"].ToString() });

                try
                {
                    CatStatusWMSBLL.LogicalDelete(Int32.Parse(e.Record["IdCatalog"].ToString()));
                }
                catch (SupplyTrackValidationException confErrorEx)
                {
                    throw confErrorEx;
                }
            }
            catch (SupplyTrackValidationException confErrorEx)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(confErrorEx.Message);
            }
        }
    }
}
