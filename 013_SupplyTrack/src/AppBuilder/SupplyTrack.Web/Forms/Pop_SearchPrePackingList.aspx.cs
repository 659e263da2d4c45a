/*
 * Fills a popup Obout grid with the pre-packing lists of the user's company, optionally narrowed
 * by supplier, release and a number prefix from the query string. Loading happens once, on the
 * first GET, and validation errors from the BLL go to lblMessages instead of the grid.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Obout.Grid;
using SupplyTrack.Objects;
using SupplyTrack.Objects.Others;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;

namespace SupplyTrack.WEB.Forms
{
    /// <summary>
    /// Esta clase representa la página para buscar listas de empaque de prepedido
    /// </summary>
    public partial class Pop_SearchPrePackingList : SupplyTrackPage
    {
        /// <summary>
        /// método que se execita al cargar la página
        /// </summary>
        /// <param name="sender">La página</param>
        /// <param name="e">Los eventos</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.IsPostBack)
            {
                loadPrePackingList();
            }
        }

        private void loadPrePackingList()
        {
            LoginInfo login = getLoginInfo();
            PrePackingListFinder finder = new PrePackingListFinder();
            IList<MLDPrePackingList> lstPrePacking = null;
            PrePackingListBLL prePackingBLL = new PrePackingListBLL(login);
            try
            {
                // Results are scoped to the logged-in user's company.
                finder.IdCompany = login.IdCompany;

                // Supplier and release filters apply only when present; non-numeric values make
                // int.Parse throw.
                if (Request.QueryString["IdSupplier"] != null)
                    finder.IdSupplier = int.Parse(Request.QueryString["IdSupplier"]);

                if (Request.QueryString["IdRelease"] != null)
                    finder.IdRelease = int.Parse(Request.QueryString["IdRelease"]);

                lstPrePacking = prePackingBLL.SelectPrePackingListForSearch(finder);
                // Prefix match on the list number, with single quotes doubled so the value stays
                // inside the literal: "AB'1" becomes like 'AB''1%'.
                if (Request.QueryString["filterParam"] != null)
                    grdPrePackingNumber.FilterExpression = "PrePackingListNumber like '" + Request.QueryString["filterParam"].Replace("'", "''") + "%'";
                // Binds the list to the grid, formatting with the login's culture.
                FillObjects.FillOboutGrid(this.grdPrePackingNumber, lstPrePacking, login.Culture);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }

        }
    }
}
