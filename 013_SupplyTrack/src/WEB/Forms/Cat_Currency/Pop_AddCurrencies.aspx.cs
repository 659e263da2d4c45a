/*
 * Lists currency catalog entries in an Obout grid for the language picked in a combo box, and
 * saves grid inserts and edits back through CatCurrencyBLL. On the first request Page_Load sets
 * the thread cultures from Session["culture"], loads localized captions, fills the language combo,
 * preselects the session language and calls FillGrid. After that, changing the language or
 * rebinding the grid calls FillGrid again. The insert and update handlers turn each grid record
 * into a CatCurrency. Validation errors raised by the business layer end up as text in the master
 * page's lblError label.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using Obout.Grid;
namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_AddCurrencies : SupplyTrackPage
    {
        /// <summary>
        /// Resource lookup for the page and grid captions, created in Page_Load's first-request
        /// branch from the AppStrings setting.
        /// </summary>
        protected System.Resources.ResourceManager LocRM;

        /// <summary>
        /// Queries currencies in the language selected in cmbLanguage rather than the session
        /// culture, so names follow the combo. The grid formatting still uses Session["culture"]. A
        /// missing Login or culture session entry makes ToString throw NullReferenceException,
        /// which callers do not catch.
        /// </summary>
        protected void FillGrid()
        {
            CatCurrencyBLL catCurrencyBL;
            LoginInfo loginInfo;
            CatalogFinder catalogFinder;
            IList<CatCurrency> catCurrency;

            loginInfo = new LoginInfo();
            // Both the login info and the finder take the combo value, so the business layer and
            // the query agree on one language.
            loginInfo.Culture = cmbLanguage.SelectedValue;
            loginInfo.Login = Session["Login"].ToString();

            catCurrencyBL = new CatCurrencyBLL(loginInfo);
            catalogFinder = new CatalogFinder();
            catalogFinder.Culture = cmbLanguage.SelectedValue;

            try
            {
                catCurrency = catCurrencyBL.Select(catalogFinder);
            }
            catch (SupplyTrackValidationException e)
            {
                // Rethrown so the calling handler can put the message in lblError.
                throw e;
            }

            Objects.Others.FillObjects.FillOboutGrid(grdCurrencies, catCurrency, Session["culture"].ToString());
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            SupplyTrack.WEB.Scripts.Script script;

            try
            {
                #region Script

                // The check keeps the block from being registered twice within a request. The
                // target control's client id comes from the controlClientId query parameter and is
                // JavaScript-encoded before it goes into the script. If that parameter is absent,
                // ToString throws and the page fails.
                if (!Page.ClientScript.IsClientScriptBlockRegistered("onSelectRecordGridObout"))
                {
                    script = new SupplyTrack.WEB.Scripts.Script();
                    Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "onSelectRecordGridObout", script.onSelectRecordGridObout(System.Web.HttpUtility.JavaScriptStringEncode(Request.QueryString["controlClientId"].ToString()), "IdCatalog"), true);
                }

                #endregion Script

                #region Variables

                // Captions, the language list and the first grid fill happen once; on postbacks
                // the controls keep their state and the event handlers below refill the grid.
                if (!IsPostBack)
                {
                    // Formatting uses a specific culture because CreateSpecificCulture turns a
                    // neutral name such as "es" into a region culture, while the UI culture may
                    // stay neutral.
                    System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture((string)Session["culture"]);
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((string)Session["culture"]);
                    this.LocRM = new System.Resources.ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());

                    this.Title = LocRM.GetString("Monedas");
                    lblTitulo.InnerHtml = LocRM.GetString("Monedas");
                    lblLanguage.Text = LocRM.GetString("Idioma");
                    ((DataControlField)grdCurrencies.Columns.GetColumnByDataField("Name")).HeaderText = LocRM.GetString("Nombre");
                    ((DataControlField)grdCurrencies.Columns.GetColumnByDataField("Description")).HeaderText = LocRM.GetString("Descripcion");
                    ((DataControlField)grdCurrencies.Columns.GetColumnByDataField("CodigoISONum")).HeaderText = LocRM.GetString("CodigoISONum");
                    ((DataControlField)grdCurrencies.Columns.GetColumnByDataField("CodigoISO2")).HeaderText = LocRM.GetString("CodigoISO2");
                    ((DataControlField)grdCurrencies.Columns.GetColumnByDataField("CodigoISO3")).HeaderText = LocRM.GetString("CodigoISO3");

                    // The language list itself is read in the session culture, not the combo's.
                    CatLanguageBLL languageBL = new CatLanguageBLL(new LoginInfo { Culture = (Session["culture"]).ToString(), Login = Session["Login"].ToString() });
                    CatalogFinder catalogFinder = new CatalogFinder();
                    catalogFinder.Culture = Session["culture"].ToString();
                    IList<CatLanguage> languages;

                    try
                    {
                        languages = languageBL.Select(catalogFinder);
                    }
                    catch (SupplyTrackValidationException exception)
                    {
                        throw exception;
                    }

                    cmbLanguage.Fill(languages, "Name", "IdCatalog", "", "");
                    // Preselects by the first two letters of the session culture, e.g. "es-MX"
                    // gives "es", so this matches only languages whose IdCatalog is a two-letter
                    // code. A culture shorter than two characters throws
                    // ArgumentOutOfRangeException.
                    cmbLanguage.SelectedValue = Session["culture"].ToString().Substring(0, 2);

                    // Runs after the preselection so the first grid uses the session language.
                    FillGrid();
                }
                #endregion Variables
            }
            catch (SupplyTrackValidationException ex)
            {
                ((Label)Master.FindControl("lblError")).Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Re-queries the grid whenever another language is chosen.
        /// </summary>
        protected void cmbLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                FillGrid();
            }
            catch (SupplyTrackValidationException ex)
            {
                ((Label)Master.FindControl("lblError")).Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        protected void grdPaymentPeriods_Rebind(object sender, EventArgs e)
        {
            try
            {
                FillGrid();
            }
            catch (SupplyTrackValidationException ex)
            {
                ((Label)Master.FindControl("lblError")).Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Inserts each new grid record in the combo's language. A validation failure stops the
        /// loop, but records earlier in the collection have already been passed to Insert.
        /// </summary>
        protected void grdPaymentPeriods_InsertCommand(object sender, GridRecordEventArgs e)
        {
            LoginInfo loginInfo;
            CatCurrency catCurrency;
            CatCurrencyBLL catCurrencyBL;

            try
            {
                loginInfo = new LoginInfo();
                loginInfo.Culture = cmbLanguage.SelectedValue;
                loginInfo.Login = Session["Login"].ToString();

                foreach (Hashtable item in e.RecordsCollection)
                {
                    catCurrency = new CatCurrency();
                    // Each field must be present in the record hashtable; a missing key makes
                    // ToString throw NullReferenceException, which is not caught here.
                    catCurrency.Name = item["Name"].ToString();
                    catCurrency.Description = item["Description"].ToString();
                    catCurrency.CodigoISONum = item["CodigoISONum"].ToString();
                    catCurrency.CodigoISO2 = item["CodigoISO2"].ToString();
                    catCurrency.CodigoISO3 = item["CodigoISO3"].ToString();

                    catCurrencyBL = new CatCurrencyBLL(loginInfo);

                    try
                    {
                        catCurrencyBL.Insert(catCurrency);
                    }
                    catch (SupplyTrackValidationException exception)
                    {
                        throw exception;
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                ((Label)Master.FindControl("lblError")).Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Same flow as the insert handler, but IdCatalog is copied too so Update can identify the
        /// existing entry.
        /// </summary>
        protected void grdPaymentPeriods_UpdateCommand(object sender, GridRecordEventArgs e)
        {
            LoginInfo loginInfo;
            CatCurrency catCurrency;
            CatCurrencyBLL catCurrencyBL;

            try
            {
                loginInfo = new LoginInfo();
                loginInfo.Culture = cmbLanguage.SelectedValue;
                loginInfo.Login = Session["Login"].ToString();

                foreach (Hashtable item in e.RecordsCollection)
                {
                    catCurrency = new CatCurrency();
                    catCurrency.IdCatalog = item["IdCatalog"].ToString();
                    catCurrency.Name = item["Name"].ToString();
                    catCurrency.Description = item["Description"].ToString();
                    catCurrency.CodigoISONum = item["CodigoISONum"].ToString();
                    catCurrency.CodigoISO2 = item["CodigoISO2"].ToString();
                    catCurrency.CodigoISO3 = item["CodigoISO3"].ToString();

                    catCurrencyBL = new CatCurrencyBLL(loginInfo);

                    try
                    {
                        catCurrencyBL.Update(catCurrency);
                    }
                    catch (SupplyTrackValidationException exception)
                    {
                        throw exception;
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                ((Label)Master.FindControl("lblError")).Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }
    }
}
