/*
 * Shows cost centers in an Obout grid inside a popup and saves rows edited or added in that grid.
 * On first load it localizes the title and column headers, registers the client script that
 * handles picking a row, and fills the grid; a rebind reloads the grid the same way. The insert
 * and update handlers turn each grid record into a CatCostCenter and pass it to CatCostCenterBLL.
 * Validation exceptions from loading or saving become a message in lblExceptions; other exceptions
 * are not caught here.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Globalization;
using System.Resources;
using System.Reflection;
using System.Threading;

using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Objects.Others;
using SupplyTrack.BLL;
using SupplyTrack.WEB.Scripts;
using Obout.Grid;
using Microsoft.Web.GeneratedImage;

namespace SupplyTrack
{
    public class Pop_SearchCostCenter : SupplyTrackPage
    {
        protected ResourceManager locRM;
        protected ScriptManager scriptManager1;
        protected HtmlGenericControl lblTitulo;
        protected Label lblExceptions;
        protected Grid grdCostCenter;

        protected void Page_Load(object sender, EventArgs e)
        {
            Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture(Session["culture"].ToString());
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(Session["culture"].ToString());

            locRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());

            // Labels, script and grid are set only on first load; later grid refreshes come
            // through grdCostCenter_Rebind.
            if (!IsPostBack)
            {
                loadLabels();
                loadScripts();
                loadGridCostCenter();
            }
        }

        private void loadLabels()
        {
            this.Title = this.locRM.GetString("CentrosCosto");

            // Column headers are looked up by their data field, Name and Description, not by
            // position.
            lblTitulo.InnerHtml = this.locRM.GetString("CentrosCosto");

            ((DataControlField)this.grdCostCenter.Columns.GetColumnByDataField("Name")).HeaderText = locRM.GetString("Nombre");
            ((DataControlField)this.grdCostCenter.Columns.GetColumnByDataField("Description")).HeaderText = locRM.GetString("Descripcion");

        }

        private void loadScripts()
        {
            Script script = new Script();
            // The block is registered once per key. The script gets the caller's control id from
            // the query string, or an empty string when none is given, and IdCatalog as the field
            // to read from the chosen row.
            if (!ClientScript.IsClientScriptBlockRegistered("onSelectRecordGridObout"))
                ClientScript.RegisterClientScriptBlock(this.GetType(), "onSelectRecordGridObout", script.onSelectRecordGridObout(Request.QueryString["controlClientId"] ?? string.Empty, "IdCatalog"), true);
        }

        private void loadGridCostCenter()
        {
            try
            {
                LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
                CatCostCenterBLL costCenterBLL = new CatCostCenterBLL(loginInfo);
                // Only Culture is set on the finder, and the list returned for it is bound to the
                // grid as is.
                CatalogFinder finder = new CatalogFinder();
                finder.Culture = loginInfo.Culture;
                IList<CatCostCenter> costCenterList = costCenterBLL.Select(finder);
                FillObjects.FillOboutGrid(this.grdCostCenter, costCenterList, loginInfo.Culture);
            }
            catch (SupplyTrackValidationException supplyTrackValidationException)
            {
                this.lblExceptions.Text = this.getSupplyTrackErrorMessage(supplyTrackValidationException.Message);
            }
        }

        protected void grdCostCenter_Rebind(object sender, EventArgs e)
        {
            this.loadGridCostCenter();
        }

        protected void grdCostCenter_UpdateCommand(object sender, GridRecordEventArgs e)
        {
            try
            {
                LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
                CatCostCenterBLL costCenterBLL;
                CatCostCenter costCenter;

                // Each record is saved on its own. If one throws, the earlier ones are already
                // written and the later ones are skipped.
                foreach (Hashtable record in e.RecordsCollection)
                {
                    costCenterBLL = new CatCostCenterBLL(loginInfo);
                    costCenter = new CatCostCenter();

                    // IdCatalog is copied from the record as it came back from the grid, which
                    // ties the update to that row.
                    costCenter.IdCatalog = record["IdCatalog"];
                    // A record without Name or Description makes ToString throw a
                    // NullReferenceException, which the validation catch does not handle.
                    costCenter.Name = record["Name"].ToString();
                    costCenter.Description = record["Description"].ToString();

                    costCenterBLL.Update(costCenter);
                }
            }
            catch (SupplyTrackValidationException supplyTrackValidationException)
            {
                this.lblExceptions.Text = this.getSupplyTrackErrorMessage(supplyTrackValidationException.Message);
            }
        }

        protected void grdCostCenter_InsertCommand(object sender, GridRecordEventArgs e)
        {
            try
            {
                LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
                CatCostCenterBLL costCenterBLL;
                CatCostCenter costCenter;

                foreach (Hashtable record in e.RecordsCollection)
                {
                    costCenterBLL = new CatCostCenterBLL(loginInfo);
                    costCenter = new CatCostCenter();

                    // IdCatalog is left unset for a new row.
                    costCenter.Name = record["Name"].ToString();
                    costCenter.Description = record["Description"].ToString();

                    costCenterBLL.Insert(costCenter);
                }
            }
            catch (SupplyTrackValidationException supplyTrackValidationException)
            {
                this.lblExceptions.Text = this.getSupplyTrackErrorMessage(supplyTrackValidationException.Message);
            }
        }
    }
}
