/*
 * Popup page that sets the thread cultures from the session, then fills a language dropdown from
 * CatLanguageBLL on first load and selects the session language in it. It registers a client
 * script that passes the selected grid row's IdCatalog to the opener control named in the
 * controlClientId query parameter. FillGrid builds login info from the chosen language and is
 * called on first load, on grid rebind and on language change. The insert and update handlers also
 * take the culture from the dropdown and walk the posted records. LocRM is assigned on every
 * request, so it can be used on postbacks.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Collections.Generic;
using System.Web.UI;
using System.Web;
using System.Web.UI.WebControls;
using System.Threading;
using System.Globalization;
using System.Reflection;
using System.Resources;
using Obout.Grid;
using WebControlsEx;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using SupplyTrack.BLL;
using SupplyTrack.Objects.Others;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_AddTaxesByLocation : SupplyTrackPage
    {
        #region PrivateMembers
        protected ResourceManager LocRM;
        #endregion
        #region Custom Methods
        protected void FillGrid()
        {
            LoginInfo loginInfo = new LoginInfo();
            // The culture comes from the dropdown rather than the session, so a language change
            // reaches every call made from here.
            loginInfo.Culture = cmbLanguage.SelectedValue;
            loginInfo.Login = Session["Login"].ToString();
            loginInfo.IdCompany = int.Parse(Session["IdCompania"].ToString());
        }
        #endregion
        #region Events
        protected void Page_Load(object sender, EventArgs e)
        {
            #region RegisterScript
            // The check keeps the block from being registered twice within one request. A missing
            // controlClientId parameter throws outside the try below.
            if (!ClientScript.IsClientScriptBlockRegistered("onSelectRecordGridObout"))
            {
                SupplyTrack.WEB.Scripts.Script oScript = new SupplyTrack.WEB.Scripts.Script();

                ClientScript.RegisterClientScriptBlock(this.GetType(), "onSelectRecordGridObout", oScript.onSelectRecordGridObout(Request.QueryString["controlClientId"].ToString(), "IdCatalog"), true);

            }
            #endregion
            // Only validation exceptions are caught here, and their message is shown in the master
            // page's lblError. Any other exception propagates.
            try
            {
                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((string)Session["culture"]);
                Thread.CurrentThread.CurrentUICulture = new CultureInfo((string)Session["culture"]);
                LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
                // LocRM is created before this check, so postback handlers can use it.
                if (!IsPostBack)
                {
                    Title = LocRM.GetString("Bancos");
                    lblTitulo.InnerHtml = LocRM.GetString("Bancos");
                    lblLanguage.Text = LocRM.GetString("Idioma");

                    #region FillCombo
                    CatLanguageBLL oCatLanguageBLL = new CatLanguageBLL(new LoginInfo() { Culture = Session["culture"].ToString(), Login = Session["Login"].ToString() });
                    CatalogFinder oCatalogFinder = new CatalogFinder();
                    oCatalogFinder.Culture = Session["culture"].ToString();
                    IList<CatLanguage> vLanguages;
                    try
                    {
                        vLanguages = oCatLanguageBLL.Select(oCatalogFinder);
                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        // Thrown again so the outer catch shows it in lblError.
                        throw ex;
                    }
                    cmbLanguage.Fill(vLanguages, "Name", "IdCatalog", "", "");
                    // Keeps the first two characters of the culture, for example "es-MX" becomes
                    // "es". That value must match an IdCatalog value loaded into the dropdown. A
                    // culture shorter than two characters throws.
                    cmbLanguage.SelectedValue = Session["culture"].ToString().Substring(0, 2);
                    #endregion
                    FillGrid();
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                ((Label)Master.FindControl("lblError")).Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        protected void grdTaxesByLocation_InsertCommand(object sender, GridRecordEventArgs e)
        {
            try
            {
                LoginInfo oLoginInfo = new LoginInfo();
                oLoginInfo.Culture = cmbLanguage.SelectedValue;
                oLoginInfo.Login = Session["Login"].ToString();

                foreach (Hashtable rowValues in e.RecordsCollection)
                {
                }
            }
            catch (Exception ex)
            {
                // Messages that start with "1" are used as resource keys and shown localized in
                // lblMessages. All other messages go to the master page's lblError with a fixed
                // prefix.
                if (ex.Message.StartsWith("1"))
                    lblMessages.Text = LocRM.GetString(ex.Message);
                else
                    ((Label)Master.FindControl("lblError")).Text = "Error - Tier:WEB; Location:Pag_AddBank.aspx.cs; Event:grdBanks_InsertCommand;\n" + ex.Message;
            }
        }

        /// <summary>
        /// Unlike the insert handler, this one catches only validation exceptions.
        /// </summary>
        protected void grdTaxesByLocation_UpdateCommand(object sender, GridRecordEventArgs e)
        {
            try
            {
                LoginInfo oLoginInfo = new LoginInfo();
                oLoginInfo.Culture = cmbLanguage.SelectedValue;
                oLoginInfo.Login = Session["Login"].ToString();
                foreach (Hashtable rowValues in e.RecordsCollection)
                {
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Grid rebind and language change both run FillGrid again with the current dropdown
        /// language.
        /// </summary>
        protected void grdTaxesByLocation_Rebind(object sender, EventArgs e)
        {
            FillGrid();
        }

        protected void cmbLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillGrid();
        }        
        #endregion        
    }
}
