/*
 * Popup page for maintaining time-bounded cost variances of one quote detail, in two modes chosen
 * by the query string. In normal mode, entries are added, updated, deleted and searched through
 * ServiceQuoteDetailCostVarianceBLL and shown in grdCost, with the quote-detail id kept in a
 * hidden field across postbacks. In Temp mode the database buttons are hidden, and entries live
 * only in a list held in ViewState (LstTemp) and mirrored to Session["CostVarianceTemp"]; each is
 * numbered by IdTemp so grdTemp rows can be edited and removed. In both modes, selecting a row
 * loads it into the shared entry fields and sets a hidden id, which switches apply from add to
 * update until ClearControls empties it.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.Forms
{
    public class Pop_VarianceInTime : SupplyTrackPage
    {

        #region Atributos

        protected System.Web.UI.ScriptManager scm1;
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblTitle;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnNew;
        protected System.Web.UI.HtmlControls.HtmlTableRow trControls;
        protected System.Web.UI.WebControls.TextBox txtDateStart;
        protected DrameTec.Calendar2.Calendar calStart;
        protected AjaxControlToolkit.MaskedEditExtender meeStart;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfvStart;
        protected System.Web.UI.WebControls.TextBox txtTo;
        protected DrameTec.Calendar2.Calendar calTo;
        protected AjaxControlToolkit.MaskedEditExtender meeTo;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfvTo;
        protected System.Web.UI.WebControls.TextBox txtCost;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfvCost;
        protected System.Web.UI.WebControls.HiddenField hdnIdQuoteDetail;
        protected System.Web.UI.WebControls.HiddenField hdnIdCostVariance;
        protected System.Web.UI.WebControls.HiddenField hdnIdTemp;
        protected System.Web.UI.WebControls.Label lblMessage;
        protected System.Web.UI.WebControls.Button btnApply;
        protected System.Web.UI.WebControls.Button btnTempApply;
        protected System.Web.UI.HtmlControls.HtmlTableRow trHistory;
        protected System.Web.UI.WebControls.TextBox txtSearchIni;
        protected DrameTec.Calendar2.Calendar calSearchIni;
        protected AjaxControlToolkit.MaskedEditExtender meeSearchIni;
        protected AjaxControlToolkit.MaskedEditValidator mevSearchIni;
        protected System.Web.UI.WebControls.TextBox txtSearchEnd;
        protected DrameTec.Calendar2.Calendar calSearchEnd;
        protected AjaxControlToolkit.MaskedEditExtender meeSearchEnd;
        protected AjaxControlToolkit.MaskedEditValidator mevSearchEnd;
        protected System.Web.UI.WebControls.Button btnSearchHistory;
        protected System.Web.UI.WebControls.GridView grdCost;
        protected System.Web.UI.WebControls.Button btnDelete;
        protected System.Web.UI.HtmlControls.HtmlTableRow trGridTemp;
        protected System.Web.UI.WebControls.GridView grdTemp;
        protected System.Web.UI.WebControls.Button btnDeleteTemp;

        #endregion

        #region Propiedades

        /// <summary>
        /// Working copy of the temporary list, stored in ViewState. When nothing is stored, the
        /// getter returns a fresh empty list without saving it, so changes to that list are lost
        /// unless it is assigned back through the setter. The setter stores an empty list for null.
        /// The cast requires the stored value to be a List, not just any IList.
        /// </summary>
        protected IList<ServiceQuoteDetailCostVariance> LstTemp
        {
            get
            {
                return (List<ServiceQuoteDetailCostVariance>)(ViewState["LstTempCost"] ?? new List<ServiceQuoteDetailCostVariance>());
            }
            set
            {
                ViewState["LstTempCost"] = value ?? new List<ServiceQuoteDetailCostVariance>();
            }
        }

        #endregion

        #region Eventos

        /// <summary>
        /// Setup runs only on the first request; on postbacks the controls keep their state through
        /// ViewState.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                if (Request.QueryString["IdQuoteDetail"] != null)
                {
                    // Copied to a hidden field because later handlers, including
                    // LoadQuoteDetailCostVariance, read it and int.Parse it; without the query
                    // value that parse fails.
                    hdnIdQuoteDetail.Value = Request.QueryString["IdQuoteDetail"];
                    LoadQuoteDetailCostVariance();
                }
                if (Request.QueryString["History"] != null)
                {
                    trHistory.Visible = true;
                }
                // Temp mode shows the entry row and the temp grid, and hides the buttons that
                // write to the database, so only btnTempApply and btnDeleteTemp act on data.
                if (Request.QueryString["Temp"] != null)
                {
                    btnTempApply.Visible = true;
                    trControls.Visible = true;
                    trGridTemp.Visible = true;
                    btnApply.Visible = false;
                    btnNew.Visible = false;
                    btnDelete.Visible = false;
                    if (Session["CostVarianceTemp"] != null)
                    {
                        // Restores a list already saved under this session key, binds it, and
                        // copies it into ViewState so later postbacks start from it.
                        IList<ServiceQuoteDetailCostVariance> lstCostTemp = (List<ServiceQuoteDetailCostVariance>)Session["CostVarianceTemp"];
                        grdTemp.DataSource = lstCostTemp;
                        grdTemp.DataBind();
                        LstTemp = lstCostTemp as List<ServiceQuoteDetailCostVariance>;
                    }
                }
            }
        }

        protected void btnNew_Click(object sender, EventArgs e)
        {
            // Clearing hdnIdCostVariance makes the next btnApply an insert rather than an update
            // of a previously selected row.
            trControls.Visible = true;
            trHistory.Visible = false;
            hdnIdCostVariance.Value = string.Empty;
        }

        protected void btnApply_Click(object sender, EventArgs e)
        {
            ServiceQuoteDetailCostVariance costVariance = new ServiceQuoteDetailCostVariance();
            ServiceQuoteDetailCostVarianceBLL costVarianceBLL = new ServiceQuoteDetailCostVarianceBLL(SupplyTrackPage.getLoginInfo());
            lblMessage.Text = string.Empty;
            try
            {
                // Parsing uses the current culture. A malformed id, date or cost raises a
                // FormatException, which this catch does not handle, unlike the validation
                // exception.
                costVariance.IdQuoteDetail = int.Parse(hdnIdQuoteDetail.Value);
                costVariance.DateStart = DateTime.Parse(txtDateStart.Text);
                costVariance.DateEnd = DateTime.Parse(txtTo.Text);
                costVariance.Cost = decimal.Parse(txtCost.Text);
                // An empty hidden id means a new entry. Otherwise it holds the id of the row
                // picked in grdCost, and the record is updated with ValidCostToUpdate set before
                // the call.
                if (hdnIdCostVariance.Value == string.Empty)
                    costVarianceBLL.AddNewCost(costVariance);
                else
                {
                    costVariance.ValidCostToUpdate = true;
                    costVariance.IdServiceQuoteDetailCostVariance = int.Parse(hdnIdCostVariance.Value);
                    costVarianceBLL.UpdateCostVariance(costVariance);
                }
                // Rebinding shows the saved change, and ClearControls then resets the hidden id so
                // the next apply starts a new entry.
                LoadQuoteDetailCostVariance();
                ClearControls();
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                // Validation failures from the BLL become a display message; the grid and inputs
                // stay as they were, because ClearControls is skipped.
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        protected void btnTempApply_Click(object sender, EventArgs e)
        {
            IList<ServiceQuoteDetailCostVariance> lstCostTemp;
            ServiceQuoteDetailCostVariance newCost;
            int idTemp;
            ServiceQuoteDetailCostVariance cost;
            // With no temp row selected, a new entry is appended; otherwise the entry whose IdTemp
            // matches the selected row is edited.
            if (hdnIdTemp.Value == string.Empty)
            {
                // An empty list is replaced by a new one, registered in Session at once; a
                // non-empty list is reused from ViewState.
                if (LstTemp.Count > 0)
                    lstCostTemp = LstTemp as List<ServiceQuoteDetailCostVariance>;
                else
                {
                    lstCostTemp = new List<ServiceQuoteDetailCostVariance>();
                    Session.Add("CostVarianceTemp", lstCostTemp);
                }
                newCost = new ServiceQuoteDetailCostVariance();
                newCost.DateStart = DateTime.Parse(txtDateStart.Text);
                newCost.DateEnd = DateTime.Parse(txtTo.Text);
                newCost.Cost = decimal.Parse(txtCost.Text);
                lstCostTemp.Add(newCost);
                // Assigning back is needed because the list is persisted only through the setter.
                LstTemp = lstCostTemp as List<ServiceQuoteDetailCostVariance>;
                // Renumbers every entry from 1 in list order; for example, three entries get 1, 2
                // and 3. A delete leaves gaps that the next add closes, so IdTemp is a position,
                // not a stable key.
                idTemp = 1;
                foreach (ServiceQuoteDetailCostVariance item in LstTemp)
                {
                    cost = item;
                    cost.IdTemp = idTemp;
                    idTemp++;
                }
            }
            else
            {
                foreach (ServiceQuoteDetailCostVariance item in LstTemp)
                {
                    cost = item;
                    // Compares the string form of IdTemp because the hidden field holds text;
                    // break stops at the first match.
                    if (hdnIdTemp.Value == cost.IdTemp.ToString())
                    {
                        cost.DateStart = DateTime.Parse(txtDateStart.Text);
                        cost.DateEnd = DateTime.Parse(txtTo.Text);
                        cost.Cost = decimal.Parse(txtCost.Text);
                        break;
                    }
                }
            }
            // Rebinding, clearing the inputs (including hdnIdTemp) and writing the list to Session
            // keep the grid, the form and the session copy in step.
            LoadTempGrid();
            ClearControls();
            Session["CostVarianceTemp"] = LstTemp;
        }

        protected void btnDelete_Click(object sender, EventArgs e)
        {
            ServiceQuoteDetailCostVariance costVariance;
            ServiceQuoteDetailCostVarianceBLL costVarianceBLL = new ServiceQuoteDetailCostVarianceBLL(SupplyTrackPage.getLoginInfo());
            bool selected = false;
            CheckBox cbDelete;
            // Each row's fourth cell holds a checkbox named cbDelete; every checked row is deleted
            // with its own BLL call, using its IdServiceQuoteDetailCostVariance data key.
            foreach (GridViewRow row in grdCost.Rows)
            {
                cbDelete = (CheckBox)row.Cells[3].FindControl("cbDelete");
                if (cbDelete.Checked)
                {
                    selected = true;
                    costVariance = new ServiceQuoteDetailCostVariance();
                    costVariance.IdServiceQuoteDetailCostVariance = int.Parse(grdCost.DataKeys[row.RowIndex]["IdServiceQuoteDetailCostVariance"].ToString());
                    costVarianceBLL.DeleteServiceQuoteDetailCostVariance(costVariance);
                }
            }
            // If nothing is checked, a client-side alert with the SelectRecord resource text is
            // registered; otherwise the grid is reloaded to drop the deleted rows.
            if (!selected)
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "malert", "alert('" + Resources.SupplyTrack.SelectRecord + "');", true);
            else
            {
                LoadQuoteDetailCostVariance();
            }
        }

        protected void btnDeleteTemp_Click(object sender, EventArgs e)
        {
            bool selected = false;
            CheckBox cbDelete;
            int idTemp;
            foreach (GridViewRow row in grdTemp.Rows)
            {
                cbDelete = (CheckBox)row.Cells[3].FindControl("cbDelete");
                if (cbDelete.Checked)
                {
                    selected = true;
                    idTemp = int.Parse(grdTemp.DataKeys[row.RowIndex]["IdTemp"].ToString());
                    // The break after Remove is required: continuing a foreach over a list that
                    // was just modified would throw InvalidOperationException.
                    foreach (ServiceQuoteDetailCostVariance item in LstTemp)
                    {
                        if (item.IdTemp == idTemp)
                        {
                            LstTemp.Remove(item);
                            break;
                        }
                    }
                }
            }
            if (!selected)
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "malert", "alert('" + Resources.SupplyTrack.SelectRecord + "');", true);
            else
                LoadTempGrid();
            // Session is updated even when nothing was selected, so it always mirrors the
            // ViewState list.
            Session["CostVarianceTemp"] = LstTemp;
        }

        protected void btnSearchHistory_Click(object sender, EventArgs e)
        {
            ServiceQuoteDetailCostVariance costVariance = new ServiceQuoteDetailCostVariance();
            IList<ServiceQuoteDetailCostVariance> lstCost = new List<ServiceQuoteDetailCostVariance>();
            ServiceQuoteDetailCostVarianceBLL costVarianceBLL = new ServiceQuoteDetailCostVarianceBLL(SupplyTrackPage.getLoginInfo());
            costVariance.IdQuoteDetail = int.Parse(hdnIdQuoteDetail.Value);
            // Date limits apply only when both boxes are filled; if either is empty, GetCost gets
            // only the quote-detail id.
            if (txtSearchIni.Text != string.Empty && txtSearchEnd.Text != string.Empty)
            {
                DateTime dateStart = DateTime.Parse(txtSearchIni.Text);
                DateTime dateEnd = DateTime.Parse(txtSearchEnd.Text);
                costVariance.DateStart = dateStart;
                costVariance.DateEnd = dateEnd;
            }
            lstCost = costVarianceBLL.GetCost(costVariance);
            grdCost.DataSource = lstCost;
            grdCost.DataBind();
        }

        protected void grdCost_SelectedIndexChanged(object sender, EventArgs e)
        {
            trHistory.Visible = false;
            trControls.Visible = true;
            GridViewRow row = grdCost.SelectedRow;
            ServiceQuoteDetailCostVarianceBLL costVarianceBLL = new ServiceQuoteDetailCostVarianceBLL(SupplyTrackPage.getLoginInfo());
            ServiceQuoteDetailCostVariance costVariance = new ServiceQuoteDetailCostVariance();
            // DataKeys[...].Value is the row's first key; storing it in hdnIdCostVariance makes a
            // following btnApply update this record.
            hdnIdCostVariance.Value = grdCost.DataKeys[row.RowIndex].Value.ToString();
            costVariance = costVarianceBLL.Select(int.Parse(hdnIdCostVariance.Value));
            // When Select returns null, the inputs are left unchanged. DateStart and DateEnd are
            // nullable, and .Value needs both to be set to fill the calendars.
            if (costVariance != null)
            {
                txtDateStart.Text = costVariance.DateStart.ToString();
                txtTo.Text = costVariance.DateEnd.ToString();
                txtCost.Text = costVariance.Cost.ToString();
                calStart.SelectedDate = costVariance.DateStart.Value;
                calTo.SelectedDate = costVariance.DateEnd.Value;
            }
        }

        protected void grdTemp_SelectedIndexChanged(object sender, EventArgs e)
        {
            GridViewRow row = grdTemp.SelectedRow;
            // Setting hdnIdTemp puts the next btnTempApply into edit mode for this entry; nothing
            // is reloaded from Session.
            hdnIdTemp.Value = grdTemp.DataKeys[row.RowIndex].Value.ToString();
            foreach (ServiceQuoteDetailCostVariance item in LstTemp)
            {
                if (hdnIdTemp.Value == item.IdTemp.ToString())
                {
                    txtDateStart.Text = item.DateStart.ToString();
                    txtTo.Text = item.DateEnd.ToString();
                    txtCost.Text = item.Cost.ToString();
                    calStart.SelectedDate = item.DateStart.Value;
                    calTo.SelectedDate = item.DateEnd.Value;
                    break;
                }
            }
        }

        #endregion

        #region Metodos

        /// <summary>
        /// Loads every cost variance for the current quote detail into grdCost and shows btnDelete
        /// only when there is at least one row; hdnIdQuoteDetail must hold an integer.
        /// </summary>
        protected void LoadQuoteDetailCostVariance()
        {
            ServiceQuoteDetailCostVariance costVariance = new ServiceQuoteDetailCostVariance();
            ServiceQuoteDetailCostVarianceBLL costVarianceBLL = new ServiceQuoteDetailCostVarianceBLL(SupplyTrackPage.getLoginInfo());
            IList<ServiceQuoteDetailCostVariance> lstCost = new List<ServiceQuoteDetailCostVariance>();
            costVariance.IdQuoteDetail = int.Parse(hdnIdQuoteDetail.Value);
            lstCost = costVarianceBLL.Select(costVariance);
            grdCost.DataSource = lstCost;
            grdCost.DataBind();
            if (lstCost.Count > 0)
                btnDelete.Visible = true;
            else
                btnDelete.Visible = false;
        }

        /// <summary>
        /// Binds grdTemp to the ViewState list; btnDeleteTemp shows only when the list is
        /// non-empty.
        /// </summary>
        protected void LoadTempGrid()
        {
            grdTemp.DataSource = LstTemp;
            grdTemp.DataBind();
            if (LstTemp.Count > 0)
                btnDeleteTemp.Visible = true;
            else
                btnDeleteTemp.Visible = false;
        }

        /// <summary>
        /// Empties both hidden ids as well as the inputs and calendars, which returns both apply
        /// buttons to add mode.
        /// </summary>
        protected void ClearControls()
        {
            txtDateStart.Text = string.Empty;
            txtTo.Text = string.Empty;
            txtCost.Text = string.Empty;
            calStart.SelectedDate = default(DateTime);
            calTo.SelectedDate = default(DateTime);
            hdnIdCostVariance.Value = string.Empty;
            hdnIdTemp.Value = string.Empty;
        }

        #endregion

    }
}
