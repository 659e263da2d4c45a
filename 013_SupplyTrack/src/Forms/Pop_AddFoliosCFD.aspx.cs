/*
 * Popup page for listing folio ranges of a supplier and adding new ones. Page_Load looks up
 * supplier info for the session's Proveedor value on every request. On the first load it sets the
 * search control's entity type from the SCM query value and shows the supplier row only when
 * session Tipo is 'C'. It then fills the grid, first by the session's IdEntidad and then, if
 * Proveedor is nonzero, by that supplier. The second binding replaces the first. The text boxes
 * serve as both the entry form and the grid's filters. Selecting a row copies it into them, Apply
 * validates and inserts the range and then clears them, and LoadGrid(int) uses whatever they hold.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using Resources;
using System.ServiceModel;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Utils;
using SupplyTrack.WEB.UserControls;
using SupplyTrack.Exceptions;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_AddFoliosCFD : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // A new LoginInfo is built here, not one read from session.
            LoginInfo oLoginInfo = new LoginInfo();
            EntidadFinder InformacionEntidad = new EntidadFinder();
            ProveedorBLL SupplierBLL = new ProveedorBLL(oLoginInfo);

            InformacionEntidad.NumeroEntidad = Convert.ToString(Session["Proveedor"]);
            // The lookup runs on postbacks too, but its result is only used inside the first-load
            // branch.
            IList<Proveedor> SupplierInfo = SupplierBLL.selectSupplierInfo(InformacionEntidad);

            if (!IsPostBack)
            {
                // Only the exact value "true" switches the entity search to service suppliers.
                if (Request.QueryString["SCM"] != null && Request.QueryString["SCM"].ToString() == "true")
                {
                    searchSupplier.Type = SupplyTrackEntityType.ServiceSuppliers;
                }

                if (Convert.ToChar(Session["Tipo"]) == 'C')
                {
                    trSupplier.Visible = true;
                }
                else
                {
                    trSupplier.Visible = false;
                }

                if (SupplierInfo.Count > 0)
                    LoadGrid();
                // When this branch runs after LoadGrid(), its supplier-filtered binding is the one
                // left in the grid.
                if (Convert.ToInt32(Session["Proveedor"]) != 0)
                {
                    searchSupplier.ValidateAndFill(Convert.ToInt32(Session["Proveedor"]));
                    LoadGrid(Convert.ToInt32(Session["Proveedor"]));
                }
            }
        }

        /// <summary>
        /// The grid's update command does not change stored data. It copies the selected row's
        /// displayed values into the entry boxes, so Apply then inserts them as a new range.
        /// </summary>
        protected void grd_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            int Row = e.RowIndex;
            Label lblInitialFolio = (Label)this.grdFolios.Rows[Row].FindControl("lblInitialFolio");

            txtInicialFolio.Text = lblInitialFolio.Text;

            Label lblFinalFolio = (Label)this.grdFolios.Rows[Row].FindControl("lblFinalFolio");

            txtFinalFolio.Text = lblFinalFolio.Text;

            Label lblSerie = (Label)this.grdFolios.Rows[Row].FindControl("lblSerie");

            txtSerie.Text = lblSerie.Text;

            Label lblApprovalDate = (Label)this.grdFolios.Rows[Row].FindControl("lblApprovalDate");

            txtApprov.Text = lblApprovalDate.Text;

            Label lblApprovalYear = (Label)this.grdFolios.Rows[Row].FindControl("lblApprovalYear");

            txtAppYear.Text = lblApprovalYear.Text;

            Label lblApprovalNumber = (Label)this.grdFolios.Rows[Row].FindControl("lblApprovalNumber");

            txtAppNumber.Text = lblApprovalNumber.Text;

            Label lblValidity = (Label)this.grdFolios.Rows[Row].FindControl("lblVigencia");

            txtValidity.Text = lblValidity.Text;
        }

        protected void btnClearFields_Click(object sender, EventArgs e)
        {
            ClearFileds();
        }

        protected bool validateInformation()
        {
            bool blnValida = true;
            string strMessage = "";

            // Relies on the page validators having passed first, as btnApply_Click checks. The
            // initial folio must be strictly lower, so 100 to 100 fails.
            if (Convert.ToInt32(txtInicialFolio.Text) >= Convert.ToInt32(txtFinalFolio.Text))
            {
                strMessage = Errors.InvalidInitialFinalFolio;
                blnValida = false;
            }

            // The typed approval year must equal the year part of the approval date.
            if (Convert.ToInt32(txtAppYear.Text) != Convert.ToDateTime(txtApprov.Text).Year)
            {
                // Appended with no separator, so when both checks fail both texts appear run
                // together.
                strMessage += Errors.InvalidApprovalDate;
                blnValida = false;
            }

            // Runs on every call, so a valid form clears any earlier message.
            lblMessages.Text = strMessage; 

            return blnValida;
        }

        protected void btnApply_Click(object sender, EventArgs e)
        {
            // The checks run in order: field validators, then the folio and year checks, then
            // supplier selection, where -1 means none is chosen.
            if (!this.Page.IsValid) return;
            if(!validateInformation()) return;
            if (searchSupplier.ObjectId == -1) return;

            FoliosCFD oFoliosCFD = new FoliosCFD();
            FoliosCFDBLL oFoliosCFDBLL = new FoliosCFDBLL();

            // The company comes from the session key idCompania, while the entity comes from the
            // search control.
            oFoliosCFD.IdCompany = Convert.ToInt32(Session["idCompania"]);
            oFoliosCFD.IdEntidad = Convert.ToInt32(searchSupplier.ObjectId);
            oFoliosCFD.InitialFolio = Convert.ToInt32(txtInicialFolio.Text);
            oFoliosCFD.FinalFolio = Convert.ToInt32(txtFinalFolio.Text);
            oFoliosCFD.Serie = txtSerie.Text;
            oFoliosCFD.ApprovalDate = Convert.ToDateTime(txtApprov.Text);
            oFoliosCFD.ApprovalYear = Convert.ToInt32(txtAppYear.Text);
            oFoliosCFD.ApprovalNumber = Convert.ToInt32(txtAppNumber.Text);
            oFoliosCFD.Vigencia = Convert.ToDateTime(txtValidity.Text);
            oFoliosCFDBLL.InsertObjectFolios(oFoliosCFD);

            // Clearing before the reload leaves LoadGrid(int) with no number or series filters, so
            // the grid lists all of the supplier's ranges, including the new one.
            ClearFileds();
            LoadGrid(Convert.ToInt32(searchSupplier.ObjectId));
        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            // The grid is filtered by the selected supplier and by any values typed in the folio,
            // series, number and year boxes.
            int supplierId = searchSupplier.ObjectId;
            LoadGrid(supplierId);
        }

        /// <summary>
        /// Filters only by the session's IdEntidad and ignores the text boxes.
        /// </summary>
        protected void LoadGrid()
        {
            FoliosCFD foliosCFDFinder = new FoliosCFD();
            foliosCFDFinder.IdEntidad = Convert.ToInt32(Session["IdEntidad"]);
            FoliosCFDBLL foliosCFDFoliosCFDBLL = new FoliosCFDBLL();
            IList<FoliosCFD> lstFolios = foliosCFDFoliosCFDBLL.SelectFoliosCFD(foliosCFDFinder);

            //Llena grid
            this.grdFolios.DataSource = lstFolios;
            this.grdFolios.DataBind();
            this.grdFolios.Visible = true;
        }

        protected void LoadGrid(int idEntidad)
        {
            // TryParse overwrites result on each call; a box that does not parse leaves its finder
            // property at its default and adds no filter.
            int result = int.MinValue;
            FoliosCFD foliosCFDFinder = new FoliosCFD();
            foliosCFDFinder.IdEntidad = idEntidad;
            if (Int32.TryParse(txtInicialFolio.Text, out result)) foliosCFDFinder.InitialFolio = result; 
            if(Int32.TryParse(txtFinalFolio.Text, out result)) foliosCFDFinder.FinalFolio = result; 
            // The series is always set, to an empty string when the box is blank.
            foliosCFDFinder.Serie = txtSerie.Text.Trim();
            if (Int32.TryParse(txtAppNumber.Text, out result)) foliosCFDFinder.ApprovalNumber = result;
            if (Int32.TryParse(txtAppYear.Text, out result)) foliosCFDFinder.ApprovalYear = result;
            FoliosCFDBLL foliosCFDFoliosCFDBLL = new FoliosCFDBLL();
            IList<FoliosCFD> lstFolios = foliosCFDFoliosCFDBLL.SelectFoliosCFD(foliosCFDFinder);

            //Llena grid
            this.grdFolios.DataSource = lstFolios;
            this.grdFolios.DataBind();
            this.grdFolios.Visible = true;
        }

        protected void ClearFileds()
        {
            txtInicialFolio.Text = String.Empty;
            txtFinalFolio.Text = String.Empty;
            txtSerie.Text = String.Empty;
            txtAppNumber.Text = String.Empty;
            txtAppYear.Text = String.Empty;
            txtApprov.Text = String.Empty;
            // new DateTime(0) is zero ticks, equal to DateTime.MinValue, which resets both
            // calendars.
            calendarDate.SelectedDate = new DateTime(0);
            calendar1.SelectedDate = new DateTime(0);
            txtValidity.Text = String.Empty;
        }

        protected void grdFolios_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            grdFolios.PageIndex = e.NewPageIndex;
            // Paging queries again with the current supplier and whatever the boxes hold now, so
            // editing a box between pages changes the results.
            LoadGrid(Convert.ToInt32(searchSupplier.ObjectId));
        }

       
    }
}
