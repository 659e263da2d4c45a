/*
 * Shows part target quantities for the logged-in user's company and culture, and lets users filter
 * them, edit them inline or go to a bulk upload. Filter text is copied into hidden fields only
 * when Filter is clicked. Paging and editing then rebuild the query from those hidden fields, so
 * they keep the last applied filter rather than any text typed since. Every handler ends in
 * loadMaterialTargetQuantity, which chooses between the limited unfiltered view and the filtered
 * view that is refused above 100 rows. The mje flag carries a validation error from RowUpdating
 * into that reload.
 */
#region Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Objects;

#endregion

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_TargetInventory : SupplyTrackPage
    {
        /// <summary>
        /// Set by RowUpdating when a typed quantity fails validation; loadMaterialTargetQuantity
        /// then shows lblMessages with that error instead of hiding or overwriting it, and clears
        /// the flag.
        /// </summary>
        public bool mje = false;

        #region Events

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                var securityBll = new SecurityBLL((LoginInfo) Session["objLoginInfo"]);
                // Role "1561" is needed to open the page at all; without it the user is redirected
                // before any data loads.
                if (!securityBll.IsInRole("1561")) Response.Redirect("~/formas/noacceso.aspx");

                // Users without role "1562" never see grid column 5; the same check is repeated on
                // postbacks below.
                if (!securityBll.IsInRole("1562"))
                    grdTargetQuantities.Columns[5].Visible = false;

                // Both hidden filters start empty, so the first load goes through the unfiltered
                // branch.
                hdnPartDescription.Value = "";
                HdnPertNumber.Value = "";
                loadMaterialTargetQuantity(false);
            }
            else
            {
                var securityBll = new SecurityBLL((LoginInfo) Session["objLoginInfo"]);
                if (!securityBll.IsInRole("1562"))
                    grdTargetQuantities.Columns[5].Visible = false;
            }
        }

        protected void ClearFields_Click(object sender, EventArgs e)
        {
            lblMessages.Text = string.Empty;
            lblRecordsFound.Text = string.Empty;
            txtPartDescription.Text = string.Empty;
            txtPartNumber.Text = string.Empty;
            // Clearing the hidden fields as well as the text boxes makes later paging and edit
            // events treat the grid as unfiltered again.
            hdnPartDescription.Value = null;
            HdnPertNumber.Value = null;
            grdTargetQuantities.EditIndex = -1;
            loadMaterialTargetQuantity(false);
        }

        /// <summary>
        /// param true means a filter is applied: more than 100 matches hides the grid and shows a
        /// limit message, for example 150 rows. param false binds at most the first 100 rows, so
        /// the count label never shows more than 100.
        /// </summary>
        private void loadMaterialTargetQuantity(bool param)
        {
            var objLoginInfo = getLoginInfo();
            var materialTargetQuantityBll = new MaterialTargetQuantitiesBLL(objLoginInfo);
            var finder = new MaterialTargetQuantity();
            IList<MaterialTargetQuantity> matTargetQ = new List<MaterialTargetQuantity>();
            if (!string.IsNullOrEmpty(HdnPertNumber.Value)) finder.PartNumber = HdnPertNumber.Value.ToString();
            if (!string.IsNullOrEmpty(hdnPartDescription.Value))
                finder.PartDescription = hdnPartDescription.Value.ToString();

            finder.Culture = objLoginInfo.Culture;
            finder.IdCompania = objLoginInfo.IdCompany;
            matTargetQ = materialTargetQuantityBll.Select(finder);

            if (param)
            {
                if (matTargetQ.Count > 100)
                {
                    // When mje is set, the error text written by RowUpdating is kept visible
                    // rather than replaced by the limit message.
                    if (mje)
                    {
                        lblMessages.Visible = true;
                        mje = false;
                    }
                    else
                    {
                        lblMessages.Visible = true;
                        lblMessages.Text = Resources.SupplyTrack.MsjMaximumCountAuditSATML;
                        grdTargetQuantities.Visible = false;
                        lblRecordsFound.Visible = false;
                    }
                }
                else
                {
                    grdTargetQuantities.DataSource = matTargetQ;
                    grdTargetQuantities.DataBind();
                    lblRecordsFound.Text = string.Concat(Resources.SupplyTrack.ResultsFound, ": ", matTargetQ.Count);
                    lblRecordsFound.Visible = true;
                    grdTargetQuantities.Visible = true;
                    lblMessages.Visible = false;
                }
            }
            else
            {
                // Take(100) limits the unfiltered view; with 250 stored rows the grid and label
                // show 100.
                var materialTargetQTemp = matTargetQ.Take(100).ToList();
                grdTargetQuantities.DataSource = materialTargetQTemp;
                grdTargetQuantities.DataBind();
                lblRecordsFound.Text = string.Concat(Resources.SupplyTrack.ResultsFound, ": ", materialTargetQTemp.Count);
                lblRecordsFound.Visible = true;
                grdTargetQuantities.Visible = true;
                if (mje)
                {
                    lblMessages.Visible = true;
                    mje = false;
                }
                else
                {
                    lblMessages.Visible = false;
                }
            }
        }

        protected void grdTargetQuantities_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            try
            {
                grdTargetQuantities.PageIndex = e.NewPageIndex;
                // Either hidden filter being non-empty selects the filtered mode; the same test
                // appears in every grid handler.
                if (!string.IsNullOrEmpty(hdnPartDescription.Value) || !string.IsNullOrEmpty(HdnPertNumber.Value))
                {
                    loadMaterialTargetQuantity(true);
                }
                else loadMaterialTargetQuantity(false);
            }
            catch (Exception exception)
            {
                ErrorLogBLL.InsertErrorLog(exception, getLoginInfo());
                // The exception is logged and then rethrown, so the request still fails.
                throw;
            }
        }

        protected void grdTargetQuantities_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {
            grdTargetQuantities.EditIndex = -1;
            if (!string.IsNullOrEmpty(hdnPartDescription.Value) || !string.IsNullOrEmpty(HdnPertNumber.Value))
            {
                loadMaterialTargetQuantity(true);
            }
            else loadMaterialTargetQuantity(false);
        }

        protected void grdTargetQuantities_RowEditing(object sender, GridViewEditEventArgs e)
        {
            grdTargetQuantities.EditIndex = e.NewEditIndex;
            if (!string.IsNullOrEmpty(hdnPartDescription.Value) || !string.IsNullOrEmpty(HdnPertNumber.Value))
            {
                loadMaterialTargetQuantity(true);
            }
            else loadMaterialTargetQuantity(false);
        }

        protected void grdTargetQuantities_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            try
            {
                var objLoginInfo = getLoginInfo();
                var materialTargetQuantityBll = new MaterialTargetQuantitiesBLL(objLoginInfo);
                var itm = new MaterialTargetQuantity();

                var rowEdit = e.RowIndex;
                var lblIdParte =
                    (Label) grdTargetQuantities.Rows[rowEdit].Cells[0].FindControl("lblIdParte");
                var txtTargetQuantity =
                    (TextBox) grdTargetQuantities.Rows[rowEdit].Cells[0].FindControl("txtTargetQuantity");
                var lblParteNumber = (Label) grdTargetQuantities.Rows[rowEdit].Cells[0].FindControl("lblParteNumber");


                // Accepts plain digits (up to 18) or comma-grouped thousands (up to five groups),
                // with an optional dot and one to five decimals; "1,234.5" and "1234.56789" match,
                // "12,34" does not.
                if (System.Text.RegularExpressions.Regex.IsMatch(txtTargetQuantity.Text,
                    "^([0-9]{1,3}([,][0-9]{3}){0,5}|([0-9]{0,18}))([.][0-9]{1,5})?$"))
                {
                    // The part id is read from the hidden label in the edited row, so the update
                    // targets the row being edited.
                    itm.IdParte = int.Parse(lblIdParte.Text);
                    itm.TargetQuantity = decimal.Parse(txtTargetQuantity.Text);
                    materialTargetQuantityBll.UpdateInsertTargetQuantiy(itm);
                }
                else
                {
                    lblMessages.Visible = true;
                    lblMessages.Text =
                        Resources.Errors.InvalidTargetQuantity.Replace("#TargetQuantity#", txtTargetQuantity.Text)
                            .Replace("#PartNumber#", lblParteNumber.Text);
                    // Setting mje keeps this message visible through the reload that follows.
                    mje = true;
                }

                // The edit index is reset whether or not the value was saved, so the grid always
                // returns to read mode.
                grdTargetQuantities.EditIndex = -1;

                if (!string.IsNullOrEmpty(hdnPartDescription.Value) || !string.IsNullOrEmpty(HdnPertNumber.Value))
                {
                    loadMaterialTargetQuantity(true);
                }
                else loadMaterialTargetQuantity(false);
            }
            catch (Exception exception)
            {
                ErrorLogBLL.InsertErrorLog(exception, getLoginInfo());
                throw;
            }
        }

        protected void Filter_Click(object sender, EventArgs e)
        {
            // Only this handler copies the typed filters into the hidden fields, so later
            // postbacks reuse this exact filter.
            hdnPartDescription.Value = txtPartDescription.Text;
            HdnPertNumber.Value = txtPartNumber.Text;
            loadMaterialTargetQuantity(true);
        }

        protected void btnUploadExcel_OnClick(object sender, EventArgs e)
        {
            var processTypeBLL = new ProcessTypeBLL(getLoginInfo());
            // Looks up the process type id by its description and passes it in the query string to
            // the mass-loading page.
            var idProcesoTipo = processTypeBLL.SelectProcessTypeByDescription(new ProcessType
            {
                ProcessTypeDescription = "MaterialTargetQuantities"
            });

            Response.Redirect(string.Concat("~/WEB/forms/Pag_DataMassLoading.aspx?IdProcessingType=" +
                                            idProcesoTipo));
        }

        #endregion Events
    }
}
