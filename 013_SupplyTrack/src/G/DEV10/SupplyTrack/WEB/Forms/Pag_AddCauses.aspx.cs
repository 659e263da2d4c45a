/*
 * Saves and searches causes, using the same name, description, evaluation criterion, language and
 * active inputs both as the data to save and as the search filter. On the first request the
 * criteria list is filled for the login culture. Changing the language refills it for the chosen
 * language. Two hidden fields carry state across postbacks: hfIdCausa holds the id of the selected
 * or last saved cause, and hfIdCriteria holds the chosen criterion so it can be reselected after
 * the list is rebound. Selecting a grid row copies that cause back into the inputs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.InventoryEngine;

namespace SupplyTrack.WEB.Forms {

    public partial class Pag_AddCauses : SupplyTrackPage
    {   
        /// <summary>
        /// The criteria list and language are set only on the first request; on postbacks the
        /// controls keep their values from view state.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e) {
            if (!this.IsPostBack) {
                FillEvaluationCriteria(getLoginInfo().Culture);
                ddlLanguage.SelectedValue = getLoginInfo().Culture;
                // Copies the server-side MaxLength into a maxlength attribute on the rendered
                // element, so the browser also limits typing.
                txtDescription.Attributes.Add("maxlength", txtDescription.MaxLength.ToString());
            }
        }
        protected void btnNew_Click(object sender, EventArgs e) {
            ClearControls();
        }
        protected void btnClearFields_Click(object sender, EventArgs e) {
            ClearControls();
        }
        protected void btnApply_Click(object sender, EventArgs e) {
            CausaBLL causaBLL = new CausaBLL(getLoginInfo());        
            Causa causa = new Causa();
            causa.Name = txtName.Text;
            causa.Description = txtDescription.Text;
            // "-1" is the placeholder item added by FillEvaluationCriteria; while it is selected,
            // IdCriterioEvaluacion keeps its default and hfIdCriteria keeps its previous value.
            if (ddlEvaluationCriteria.SelectedValue != "-1") {
                causa.IdCriterioEvaluacion = int.Parse(ddlEvaluationCriteria.SelectedValue);
                hfIdCriteria.Value = ddlEvaluationCriteria.SelectedValue; 
            }
            causa.Culture = ddlLanguage.SelectedValue;
            causa.Activo = cbActive.Checked;
            // When a cause was selected or saved earlier, its id goes with the cause passed to
            // InsertCausa.
            if (hfIdCausa.Value != string.Empty)
                causa.IdCausa = int.Parse(hfIdCausa.Value);
            int idCausa = causaBLL.InsertCausa(causa);
            // Storing the returned id means a second Apply sends this id with the cause.
            hfIdCausa.Value = idCausa.ToString();
            GetCauses();
        }
        protected void btnSearch_Click(object sender, EventArgs e) {
            GetCauses();
        }
        protected void ddlLanguage_Change(object sender, EventArgs e) {
            FillEvaluationCriteria(ddlLanguage.SelectedValue);
        }
        /// <summary>
        /// DataBind replaces all items, so the "(---)" placeholder is inserted after binding, and
        /// the saved criterion is reselected after that.
        /// </summary>
        protected void FillEvaluationCriteria(string culture) {
            CriterioEvaluacionBLL criteriaBLL = new CriterioEvaluacionBLL(getLoginInfo());
            CriterioEvaluacionFinder finder = new CriterioEvaluacionFinder( );
            finder.Culture = culture;
            IList<CriterioEvaluacion> criteria = criteriaBLL.Select(finder);
            ddlEvaluationCriteria.DataSource = criteria;
            ddlEvaluationCriteria.DataTextField = "Description";
            ddlEvaluationCriteria.DataValueField = "IdCriterioEvaluacion";
            ddlEvaluationCriteria.DataBind();
            ddlEvaluationCriteria.Items.Insert(0, new ListItem("(---)", "-1"));

            // Keeps the chosen criterion selected after a language change rebinds the list.
            if (hfIdCriteria.Value != string.Empty)
                ddlEvaluationCriteria.SelectedValue = hfIdCriteria.Value;
        }
        private void ClearControls() {
            ddlLanguage.SelectedValue = getLoginInfo().Culture;
            // Only the data source is replaced, without DataBind; the results stay out of view
            // because their row is hidden.
            grdCausesResult.DataSource = new List<Causa>();
            trCausesResults.Visible = false;
            FillEvaluationCriteria(getLoginInfo().Culture);
            hfIdCausa.Value = string.Empty;
            hfIdCriteria.Value = string.Empty;
            txtName.Text = string.Empty;
            txtDescription.Text = string.Empty;
            // FillEvaluationCriteria ran while hfIdCriteria still held the old id, so the
            // selection is reset to the placeholder here.
            ddlEvaluationCriteria.SelectedValue = "-1";
            cbActive.Checked = true;
        }
        protected void GetCauses() {
            LoginInfo loi = getLoginInfo();
            CausaBLL causaBLL = new CausaBLL(loi);
            IList<Causa> causes = new List<Causa>();
            Causa causeFinder = new Causa();
            causeFinder.Name = txtName.Text;
            causeFinder.Description = txtDescription.Text;
            // With the placeholder selected this parses to -1, which is passed on as the filter
            // value.
            causeFinder.IdCriterioEvaluacion = int.Parse(ddlEvaluationCriteria.SelectedValue); 
            // Two cultures are sent: CultureCausa is the language picked for the causes, and
            // Culture is the login culture.
            causeFinder.CultureCausa = ddlLanguage.SelectedValue;
            causeFinder.Activo = cbActive.Checked;
            causeFinder.Culture = loi.Culture; 
            causes = causaBLL.SelectCausaCatalogue(causeFinder);
            grdCausesResult.DataSource = causes;
            grdCausesResult.DataBind();
            if (!trCausesResults.Visible)
                trCausesResults.Visible = true;
        }
        /// <summary>
        /// Re-queries with the current inputs rather than the last search, so edited fields change
        /// the results shown on the new page.
        /// </summary>
        protected void grdCausesResult_PageIndexChanging(object sender, GridViewPageEventArgs e) {
            grdCausesResult.PageIndex = e.NewPageIndex;
            GetCauses();
        }
        protected void grdCausesResult_SelectedIndexChanged(object sender, EventArgs e) {
            GridViewRow row = grdCausesResult.Rows[grdCausesResult.SelectedIndex];
            Label lblIdCausa = (Label)row.FindControl("lblIdCausa");
            hfIdCausa.Value = lblIdCausa.Text;
            Label lblName = (Label)row.FindControl("lblName");
            txtName.Text = lblName.Text;
            Label lblDescription = (Label)row.FindControl("lblDescription");
            txtDescription.Text = lblDescription.Text;
            Label lblIdEvaluationCriteria = (Label)row.FindControl("lblIdEvaluationCriteria");
            ddlEvaluationCriteria.SelectedValue = lblIdEvaluationCriteria.Text;
            hfIdCriteria.Value = lblIdEvaluationCriteria.Text;
            Label lblLanguage = (Label)row.FindControl("lblLanguage");
            // Matches the grid's language label against the list's item text, not its values.
            ddlLanguage.Items.FindByText(lblLanguage.Text).Selected = true;
            CheckBox cbActive = (CheckBox)row.FindControl("cbCauseActive");
            this.cbActive.Checked = cbActive.Checked;
        }
        /// <summary>
        /// Sets each row's checkbox from Activo; grdCausesResult_SelectedIndexChanged later reads
        /// that checkbox.
        /// </summary>
        protected void grdCausesResult_RowDataBound(object sender, GridViewRowEventArgs e) {
            if (e.Row.RowType == DataControlRowType.DataRow) {
                Causa data = (Causa)e.Row.DataItem;
                CheckBox cb = (CheckBox)e.Row.FindControl("cbCauseActive");
                cb.Checked = data.Activo;
            }
        }
    }

}
