/*
 * Lists FIEL records in an Obout grid and lets the user open one on the add page. Page_Load sets
 * up the grid's localization and calls btnSearch_Click right away, so the grid is filled on every
 * request, postbacks included. btnSearch_Click builds a FIELFinder from the RFC, code and active
 * inputs and picks the query from Session["Tipo"]. InitializeCulture runs before Page_Load and
 * sets the thread cultures from Session["culture"].
 */
using System;
using System.Collections;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SupplyTrack.WEB.Forms;
using Obout.Grid;
using System.Web.Configuration;
using System.Collections.Generic;
using SupplyTrack.Utils;
using SupplyTrack.BLL;
using System.Data.SqlClient;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using SupplyTrack.Exceptions;
using System.Resources;
using System.Reflection;
using System.Threading;
using System.Globalization;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_SATFielSearch : SupplyTrackPage
    {
        protected ResourceManager LocRM;

        protected void Page_Load(object sender, EventArgs e)
        {
            tblDetails.FolderLocalization = "~/WEB/Resources/GridStyle/" + "Localization";
            tblDetails.FolderStyle = "~/WEB/Resources/GridStyle";
            // The grid language is the first two letters of the culture, so "es-MX" gives "es".
            tblDetails.Language = Objects.LoginInfo.CurrentLoginInfo.Culture.Substring(0, 2);
            try
            {
                LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"],
                              Assembly.GetExecutingAssembly());
                // Passes null EventArgs; only SupplyTrackValidationException is swallowed, and any
                // other error propagates.
                this.btnSearch_Click(sender, null);
            }
            catch (SupplyTrackValidationException) { }


        }

        protected override void InitializeCulture()
        {
            base.InitializeCulture();

            // A specific culture is needed for number and date formatting, while the UI culture
            // may stay neutral.
            System.Threading.Thread.CurrentThread.CurrentCulture =
                    CultureInfo.CreateSpecificCulture((String)Session["culture"]);
            System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo((String)Session["culture"]);
        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {

            tblDetails.Visible = true;
            FielBLL fielBLL = new FielBLL(SupplyTrackPage.getLoginInfo());
            FIELFinder fielFinder = new FIELFinder();
            fielFinder.RFC = txtRFC.Text;
            fielFinder.Code = txtCode.Text;
            fielFinder.Active = chkActive.Checked;
            IList<FIEL> fiels = null;

            // "A" filters by the entity in Session["IdEntidad"], and "C" filters by the login's
            // company. Any other value leaves fiels null and binds the grid to null.
            if (Session["Tipo"].ToString() == "A")
            {
                fielFinder.IdEntidad = int.Parse(Session["IdEntidad"].ToString());
                fiels = fielBLL.SeleccionarFielPorIdentidad(fielFinder);
            }
            else if (Session["Tipo"].ToString() == "C")
            {
                fielFinder.IdCompany =  SupplyTrackPage.getLoginInfo().IdCompany;
                fiels = fielBLL.Select(fielFinder);
            }

            

            // Repeated here because the search button calls this method without going through
            // Page_Load first.
            tblDetails.FolderLocalization = "~/WEB/Resources/GridStyle/" + "Localization";
            tblDetails.FolderStyle = "~/WEB/Resources/GridStyle";
            tblDetails.Language = Objects.LoginInfo.CurrentLoginInfo.Culture.Substring(0, 2);
            tblDetails.DataSource = fiels;
            tblDetails.DataBind();
        }

        protected void ButtonConsultar_Click(object sender, EventArgs e)
        {

            // Reloads the search page itself.
            Response.Redirect(Urls.SATFielSearch());

        }

        protected void btnNueva_Click(object sender, EventArgs e)
        {
            Response.Redirect(Urls.SATFielAdd());
        }
        #region GridMethods
        //OBOUT GRID
        protected void grdPurchaseInvoice_Select(object sender, GridRecordEventArgs e)
        {
            int idFIEL = -1;
            try
            {
                // Only the first selected record is used.
                Hashtable hashtable = (Hashtable)e.RecordsCollection[0];
                idFIEL = int.Parse(hashtable["IdFIEL"].ToString());
            }
            catch (SupplyTrackValidationException ex)
            {
                throw ex;
            }

            // Redirects only for a positive id; parse failures are not caught by the
            // validation-exception handler and propagate.
            if (idFIEL > 0)
            {
                Response.Redirect("~/Web/Forms/Pag_SATFielAdd.aspx?IdFIEL=" + idFIEL);

            }
        }

        #endregion
    }

}
