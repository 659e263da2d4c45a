/*
 * Lets users view, add and edit payment condition catalog entries in a popup grid, in the language
 * picked from a combo box. On first load Page_Load fills the language combo and selects the
 * session language, then calls FillGrid. FillGrid reads the selected language to load both the
 * period list used by the grid's edit template and the payment condition rows. Language changes
 * and grid rebinds reload through FillGrid. Insert and update handlers build a CatPaymentCondition
 * from the grid record and save it with the selected language as the culture.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using SupplyTrack.BLL;

using SupplyTrack.Objects;
using SupplyTrack.Objects.Others;

using SupplyTrack.Exceptions;

using SupplyTrack.WEB.Scripts;
using Obout.Grid;
using WebControlsEx;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_AddPaymentTerms : SupplyTrackPage
    {
        protected ResourceManager LocRM;

        #region PageMethods

        /// <summary>
        /// Depends on cmbLanguage already holding a selection and on LocRM, which Page_Load creates
        /// on every request, so event handlers that run after the load can call it. The period
        /// catalog is loaded first into the cmbPeriods drop-down inside the grid's
        /// EditPeriodTemplate, and then the payment conditions are bound to the grid.
        /// </summary>
        protected void FillGrid()
        {
            LoginInfo logininfo = new LoginInfo();
            // The data culture comes from the language combo, not from the session, so the same
            // page can list catalog text in a language other than the user's own.
            logininfo.Culture = cmbLanguage.SelectedValue;
            logininfo.Login = Session["login"].ToString();
            CatPaymentPeriodBLL CatPaymentPeriodBLL = new CatPaymentPeriodBLL(logininfo);
            CatalogFinder finder = new CatalogFinder();
            finder.Culture = cmbLanguage.SelectedValue;

            IList<CatPaymentPeriod> CatPaymentPeriodCollection = null;
            try
            {
                CatPaymentPeriodCollection = CatPaymentPeriodBLL.Select(finder);
            }
            catch (SupplyTrackValidationException supplytrackexception)
            {
                throw supplytrackexception;

            }

            ((WebControlsEx.DropDownListEx)grdPaymentTerms.Templates.GetById("EditPeriodTemplate").Container.FindControl("cmbPeriods")).Fill(CatPaymentPeriodCollection, "Name", "IdCatalog", "", LocRM.GetString("NoHayRegistros"));


            CatPaymentConditionBLL paymenttermbll = new CatPaymentConditionBLL(logininfo);
            CatalogFinder findercatpaymentterm = new CatalogFinder();
            findercatpaymentterm.Culture = cmbLanguage.SelectedValue;

            IList<CatPaymentCondition> PaymentTermCollection;
            try
            {
                PaymentTermCollection = paymenttermbll.Select(findercatpaymentterm);
            }
            catch (SupplyTrackValidationException supplytrackexception)
            {
                throw supplytrackexception;
            }          
            // The rows are in the selected language, but the grid is formatted with the session
            // culture.
            FillObjects.FillOboutGrid(grdPaymentTerms, PaymentTermCollection, Session["culture"].ToString());
        
        }


        #endregion PageMethods

        #region EventMethods

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // The key check keeps the selection script from being added twice. controlClientId
                // must be present in the query string, or ToString fails. The value is
                // JavaScript-string-encoded before it goes into the script, which is built around
                // the IdCatalog field.
                if (!ClientScript.IsClientScriptBlockRegistered("onSelectRecordGridObout"))
                {
                    Script ObjScript = new Script();
                    ClientScript.RegisterClientScriptBlock(this.GetType(), "onSelectRecordGridObout", ObjScript.onSelectRecordGridObout(HttpUtility.JavaScriptStringEncode(Request.QueryString["controlClientId"].ToString()), "IdCatalog"), true);
                }

                Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture((string)Session["culture"]);
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((string)Session["culture"]);

                // Created on every request, postbacks included, because FillGrid and the event
                // handlers read strings from it.
                LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());

                if (!IsPostBack)
                {
                    this.Title = LocRM.GetString("CondicionesPago");
                    lblTitulo.InnerHtml = LocRM.GetString("CondicionesPago");
                    lblLanguage.Text = LocRM.GetString("Idioma");

                    ((DataControlField)grdPaymentTerms.Columns.GetColumnByDataField("Name")).HeaderText = LocRM.GetString("Nombre");
                    ((DataControlField)grdPaymentTerms.Columns.GetColumnByDataField("Description")).HeaderText = LocRM.GetString("Descripcion");
                    ((DataControlField)grdPaymentTerms.Columns.GetColumnByDataField("RequiredQuantity")).HeaderText = LocRM.GetString("CantidadRequerida");
                    ((DataControlField)grdPaymentTerms.Columns.GetColumnByDataField("IdPeriod")).HeaderText = LocRM.GetString("Periodo");
                    
                    CatLanguageBLL languagebll = new CatLanguageBLL(new LoginInfo() { Culture = Session["culture"].ToString(), Login = Session["Login"].ToString() });
                    CatalogFinder finder = new CatalogFinder();
                    finder.Culture = Session["culture"].ToString();
                    
                    IList<CatLanguage> languageCollection;
                    try
                    {
                        languageCollection = languagebll.Select(finder);
                    }
                    catch (SupplyTrackValidationException supplytrackexception)
                    {
                        throw supplytrackexception;
                    }

                    cmbLanguage.Fill(languageCollection, "Name", "IdCatalog", "","");
                    // Uses the first two characters of the session culture, so "es-MX" selects the
                    // item whose IdCatalog is "es". This must be set before FillGrid, which reads
                    // the selection.
                    cmbLanguage.SelectedValue = Session["culture"].ToString().Substring(0, 2);

                    FillGrid();
                }

            }
            catch (SupplyTrackValidationException supplytrackexception)
            {
                ((Label)this.Master.FindControl("lblError")).Text = getSupplyTrackErrorMessage(supplytrackexception.Message);
            }
        }

        /// <summary>
        /// Reloads the periods and the grid rows in the newly chosen language.
        /// </summary>
        protected void cmbLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillGrid();
        }

        /// <summary>
        /// Rebind reloads from the business layer, so the grid shows saved inserts and updates.
        /// </summary>
        protected void grdPaymentTerms_Rebind(object sender, EventArgs e)
        {
            FillGrid();
        }
        /// <summary>
        /// A new record carries no IdCatalog. RequiredQuantity and IdPeriod must parse as integers:
        /// an empty or non-numeric value throws FormatException, which neither catch handles.
        /// Validation exceptions are rethrown unchanged and leave the handler.
        /// </summary>
        protected void grdPaymentTerms_InsertCommand(object sender, GridRecordEventArgs e)
        {
            try
            {
                LoginInfo logininfo = new LoginInfo();
                logininfo.Culture = cmbLanguage.SelectedValue;
                logininfo.Login = Session["Login"].ToString();

                CatPaymentCondition paymentterm = new CatPaymentCondition();
                paymentterm.Name = e.Record["Name"].ToString();
                paymentterm.Description = e.Record["Description"].ToString();
                paymentterm.RequiredQuantity = int.Parse(e.Record["RequiredQuantity"].ToString());
                paymentterm.IdPeriod = int.Parse(e.Record["IdPeriod"].ToString());

                CatPaymentConditionBLL paymenttermbll = new CatPaymentConditionBLL(logininfo);
                try
                {
                    paymenttermbll.Insert(paymentterm);  
                }
                catch (SupplyTrackValidationException supplytrackexception)
                {
                    throw supplytrackexception;
                }    
            }
            catch (SupplyTrackValidationException supplytrackexception)
            {
                throw supplytrackexception;
            }
        }

        /// <summary>
        /// Same as insert, except that the record's IdCatalog string names the catalog row to
        /// change; the culture again comes from the language combo.
        /// </summary>
        protected void grdPaymentTerms_UpdateCommand(object sender, GridRecordEventArgs e)
        {
            try
            {
                LoginInfo logininfo = new LoginInfo();
                logininfo.Culture = cmbLanguage.SelectedValue;
                logininfo.Login = Session["Login"].ToString();

                CatPaymentCondition paymentterm = new CatPaymentCondition();

                paymentterm.IdCatalog = e.Record["IdCatalog"].ToString();
                paymentterm.Name = e.Record["Name"].ToString();
                paymentterm.Description = e.Record["Description"].ToString();
                paymentterm.RequiredQuantity = int.Parse(e.Record["RequiredQuantity"].ToString());
                paymentterm.IdPeriod = int.Parse(e.Record["IdPeriod"].ToString());

                CatPaymentConditionBLL paymenttermbll = new CatPaymentConditionBLL(logininfo);

                try
                {
                    paymenttermbll.Update(paymentterm);
                }
                catch (SupplyTrackValidationException supplytrackexception)
                {
                    throw supplytrackexception;
                }
          
            }
            catch (SupplyTrackValidationException supplytrackexception)
            {
                throw supplytrackexception;
            }
        }
        #endregion EventMethods

    }
}
