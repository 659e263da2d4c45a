/*
 * Shows a popup with a grid of bank catalog records for the signed-in company, lets the grid
 * insert and update them through CatBankBLL, and registers a client script that hands a selected
 * record back to the opening control. Page_Load sets the thread culture and the resource manager
 * from Session["culture"] on every request. On the first request it also localizes the labels,
 * fills the language dropdown and loads the grid. FillGrid is the single loader, called by the
 * first load, the grid rebind and the language change. Validation exceptions from the business
 * layer end up as text in lblMessages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Objects.Others;
using Obout.Grid;
using System.Resources;
using System.Reflection;
using System.Configuration;
using SupplyTrack.WEB.Scripts;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_AddBanks : SupplyTrackPage
    {
        /// <summary>
        /// Both the BLL's LoginInfo and the finder take their culture from the dropdown's selected
        /// value, so bank names come back in the chosen catalog language, while FillOboutGrid gets
        /// Session["culture"], the user's own culture. Session["Login"] and Session["IdCompania"]
        /// must be set, and IdCompania must parse as an int.
        /// </summary>
        protected void FillGrid()
        {
            CatBankBLL objBll = new CatBankBLL(new LoginInfo()
            {
                Culture = cmbLanguage.SelectedValue,
                Login = Session["Login"].ToString(),
                IdCompany = int.Parse(Session["IdCompania"].ToString())

            });

            CatalogFinder objFinder = new CatalogFinder();
            objFinder.IdCompany = int.Parse(Session["IdCompania"].ToString());
            objFinder.Culture = cmbLanguage.SelectedValue;
            IList<CatBank> lstDocs;
            try
            {
                lstDocs = objBll.Select(objFinder);
            }
            catch (SupplyTrackValidationException ex)
            {
                // Validation errors are passed up from here; every caller catches them and shows
                // the message.
                throw ex;
            }
            FillObjects.FillOboutGrid(grdBanks,lstDocs,Session["culture"].ToString() );
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            Script objScript;
          try
            {


                // The block is registered once per page under this key. The script is built from
                // the controlClientId query value, which the page requires, and names IdCatalog as
                // the field a selected row returns.
                if (!ClientScript.IsClientScriptBlockRegistered("onSelectRecordGridObout"))
                {
                    objScript = new Script();

                    ClientScript.RegisterClientScriptBlock(this.GetType(),
                        "onSelectRecordGridObout",
                        objScript.onSelectRecordGridObout(Request.QueryString["controlClientId"].ToString(), "IdCatalog"),
                        true
                        );
                }
               // This runs on postbacks too, so formatting and resource lookups always follow the
               // session culture; CreateSpecificCulture turns a neutral name such as "es" into a
               // specific culture usable for number and date formatting.
               System.Threading.Thread.CurrentThread.CurrentCulture =
             System.Globalization.CultureInfo.CreateSpecificCulture((string)Session["culture"]);
                System.Threading.Thread.CurrentThread.CurrentUICulture =
                    new System.Globalization.CultureInfo((string)Session["culture"]);

                // Rebuilt on every request from the resource base name in the AppStrings setting,
                // looked up in the executing assembly.
                LocRM = new
                    ResourceManager(
                        ConfigurationSettings.AppSettings["AppStrings"]
                         , Assembly.GetExecutingAssembly());

                if (!IsPostBack)
                {

                    Title = LocRM.GetString("Bancos");
                    lblTitulo.InnerHtml = LocRM.GetString("Bancos");
                    lblLanguage.Text = LocRM.GetString("Idioma");
                    (grdBanks.Columns.GetColumnByDataField("Name")).HeaderText =
                        LocRM.GetString("Nombre");
                    (grdBanks.Columns.GetColumnByDataField("Description")).HeaderText =
                        LocRM.GetString("Descripcion");

                            
                             // The language list itself is read in the session culture, because
                             // the dropdown has no selection yet at this point.
                             CatLanguageBLL oBLLLanguage = new CatLanguageBLL(
                        new LoginInfo()
                        {
                            Culture = Session["culture"].ToString(),
                            Login = Session["Login"].ToString()

                        });

                            CatalogFinder oFinder = new CatalogFinder();

                            oFinder.Culture = Session["culture"].ToString();
                    

                    IList<CatLanguage> coleccionLanguage;

                    try
                    {
                        coleccionLanguage = oBLLLanguage.Select(oFinder);


                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        throw ex;
                    }

                    cmbLanguage.Fill(coleccionLanguage,
                        "Name",
                      
                        "IdCatalog","","");

                    // Dropdown values are two-letter codes, so the session culture is cut to its
                    // first two characters: "es-MX" selects "es". This must come before FillGrid,
                    // which reads SelectedValue.
                    cmbLanguage.SelectedValue =
                                Session["culture"].ToString().Substring(0, 2);

                    this.FillGrid();
                            btnCerrar.Attributes.Add("onclick", "window.close()");
                }//!postback

            }

            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }
 

        /// <summary>
        /// Each hashtable in RecordsCollection holds one edited row keyed by data field, and
        /// IdCatalog must parse as an int. The first validation exception ends the loop and reaches
        /// lblMessages, so rows handled before it stay updated.
        /// </summary>
        protected void grdBanks_UpdateCommand(object sender, GridRecordEventArgs e)
        {
            try
            {
                LoginInfo oLoginInfo = new LoginInfo();
                oLoginInfo.Culture = cmbLanguage.SelectedValue;
                oLoginInfo.Login = Session["Login"].ToString();

                foreach (System.Collections.Hashtable columnValues in e.RecordsCollection)
                {
                    CatBank oBank = new CatBank();

                    oBank.IdCatalog = int.Parse(columnValues["IdCatalog"].ToString());
                    oBank.Name = columnValues["Name"].ToString();
                    oBank.Description = columnValues["Description"].ToString();


                    CatBankBLL oBLLBank = new CatBankBLL(oLoginInfo);

                    try
                    {
                        oBLLBank.Update(oBank);

                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        throw ex;
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// New rows carry only Name and Description; no IdCatalog is set here. The LoginInfo
        /// carries the dropdown's culture, as in FillGrid.
        /// </summary>
        protected void grdBanks_InsertCommand(object sender, GridRecordEventArgs e)
        {
            try
            {
                LoginInfo oLoginInfo = new LoginInfo();
                oLoginInfo.Culture = cmbLanguage.SelectedValue;
                oLoginInfo.Login = Session["Login"].ToString();

                foreach (System.Collections.Hashtable columnValues in e.RecordsCollection)
                {
                    CatBank oBank = new CatBank();
                    oBank.Name = columnValues["Name"].ToString();
                    oBank.Description = columnValues["Description"].ToString();


                    CatBankBLL oBLLBank = new CatBankBLL(oLoginInfo);


                    try
                    {
                        oBLLBank.Insert(oBank);
                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        throw ex;
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Reloads through FillGrid, so the grid reflects the current dropdown language.
        /// </summary>
        protected void grdBanks_Rebind(object sender, EventArgs e)
        {
            try
            {
                this.FillGrid();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        protected ResourceManager LocRM;

   /// <summary>
   /// Only the grid data follows the new language; the thread culture and localized labels stay on
   /// Session["culture"].
   /// </summary>
   protected void cmbLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.FillGrid();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }
    }
}
