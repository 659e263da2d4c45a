/*
 * Code-behind for a page that creates, searches, edits and deletes discharge scenarios and the
 * items inside each one. A "ViewMode" string and the current scenario id are kept in ViewState, so
 * each postback knows whether Apply means insert or update and which scenario the item grid
 * belongs to. Search fills grdScenarios. Selecting a row or inserting a new scenario switches to
 * Edit mode, which loads that scenario's items into grdScenarioItems. Item adds and deletes reload
 * that grid for the stored id.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using SupplyTrack.Objects;
using SupplyTrack.BLL;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_DischargeScenarios : SupplyTrackPage
    {
        /// <summary>
        /// Holds the screen state across postbacks: "New", "Search", "Results" or "Edit"; it reads
        /// as an empty string before any button has set it.
        /// </summary>
        public string ViewMode
        {
            get
            {
                Object obj = ViewState["ViewMode"];
                return (obj == null) ? string.Empty : (string)ViewState["ViewMode"];
            }
            set
            {
                ViewState["ViewMode"] = value;
            }
        }
        /// <summary>
        /// Id of the scenario being edited; it reads int.MaxValue until a row is selected, a
        /// scenario is inserted or a delete button sets it.
        /// </summary>
        public int IdScenarioVS
        {
            get
            {
                Object obj = ViewState["IdScenarioVS"];

                return (obj == null) ? int.MaxValue : (int)ViewState["IdScenarioVS"];
            }
            set
            {
                ViewState["IdScenarioVS"] = value;
            }
        }


        protected void Page_Load(object sender, EventArgs e)
        {
            // The rights check runs on every request, postbacks included, before any click handler
            // for the page.
            this.VerifyUserRights();
        }

        protected void btnApply_Click(object sender, EventArgs e)
        {
            // Only "New" and "Edit" do anything; in "Search", "Results" or the empty initial
            // state, Apply is ignored.
            if (ViewMode != null)
            {
                switch (ViewMode)
                {
                    case "New":
                        this.InsertDischargeScenario();
                        break;
                    case "Edit":
                        this.UpdateDischargeScenario(this.IdScenarioVS);
                        break;
                }
            }
        }
        protected void btnGoNew_Click(object sender, EventArgs e)
        {
            NewModeView(true);
            ViewMode = "New";
        }

        protected void btnGoSearch_Click(object sender, EventArgs e)
        {
            NewModeView(false);
            ViewMode = "Search";

        }
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            GetDischargeScenarios();
            ViewMode = "Results";
        }
        protected void grdScenarios_SelectIndexChanged(object sender, EventArgs e)
        {
            DischargeScenario objDischargeScenario = new DischargeScenario();
            // SelectedValue is the grid's data key for the row, and cell 1 holds the displayed
            // name; both are copied so EditModeView can fill the textbox without another query.
            objDischargeScenario.IdScenario = int.Parse(this.grdScenarios.SelectedValue.ToString());
            objDischargeScenario.Name = this.grdScenarios.SelectedRow.Cells[1].Text;
            EditModeView(objDischargeScenario);
            ViewMode = "Edit";
            IdScenarioVS = int.Parse(this.grdScenarios.SelectedValue.ToString());
        }
        protected void btnScenarioDelete_Click(object sender, EventArgs e)
        {
            // The scenario id comes from the clicked button's CommandArgument rather than the grid
            // selection, so deleting does not require selecting the row first.
            Button dButton = (Button)sender;
            this.IdScenarioVS = int.Parse(dButton.CommandArgument);
            // After the cascade delete, the search is rerun with the current name filter so the
            // removed scenario disappears from the results.
            DeleteScenarioinCascade(IdScenarioVS);
            GetDischargeScenarios();
        }
        protected void btnDelete_Click(object sender, EventArgs e)
        {
            DischargeScenarioBLL objDischargeScenarioBLL = new DischargeScenarioBLL(getLoginInfo());
            foreach (GridViewRow row in this.grdScenarioItems.Rows)
            {
                // The checkbox sits in column 3 of each item row; the item id is read from
                // DataKeys at the same row index.
                CheckBox chkScenarioItemDelete = (CheckBox)row.Cells[3].FindControl("chkScenarioItemDelete");
                if (chkScenarioItemDelete.Checked)
                {
                    int IdScenarioItem = int.Parse(this.grdScenarioItems.DataKeys[row.RowIndex].Value.ToString());
                    objDischargeScenarioBLL.DeleteDischargeScenarioItembyID(IdScenarioItem);
                }
            }
            // The items grid is rebound after all the checked rows are deleted, so the Delete
            // button state is recomputed from what remains.
            GetDischargeScenarioItems(this.IdScenarioVS);
        }

        protected void cpbAddItem_Event(object sender, string IdCode)
        {
            DischargeScenarioBLL objDischargeScenarioBLL = new DischargeScenarioBLL(getLoginInfo());
            DischargeScenarioItem objDischargeScenarioItem = new DischargeScenarioItem();
            // The item code arrives as the string argument of the custom postback event and is
            // added to the scenario currently held in IdScenarioVS.
            objDischargeScenarioItem.IdCode = int.Parse(IdCode);
            objDischargeScenarioItem.IdScenario = this.IdScenarioVS;
            objDischargeScenarioBLL.InsertDischargeScenarioItem(objDischargeScenarioItem);
            GetDischargeScenarioItems(this.IdScenarioVS);
        }


        public void InsertDischargeScenario()
        {
            DischargeScenarioBLL objDischargeScenarioBLL = new DischargeScenarioBLL(getLoginInfo());
            DischargeScenario objDischargeScenario = new DischargeScenario();
            objDischargeScenario.Name = this.txtScenarioName.Text;
            objDischargeScenario.IdCompany = int.Parse(Session["IdCompania"].ToString());
            // Insert returns the new scenario's id; storing it below and switching to Edit makes
            // the next Apply an update of this row instead of a second insert.
            objDischargeScenario.IdScenario = objDischargeScenarioBLL.Insert(objDischargeScenario);
            this.EditModeView(objDischargeScenario);
            this.ViewMode = "Edit";
            this.IdScenarioVS = objDischargeScenario.IdScenario.Value;
        }

        public void GetDischargeScenarioItems(int? IdScenario)
        {
            this.trViewScenario.Visible = false;
            this.trViewScenarioItems.Visible = true;
            DischargeScenarioBLL objDischargeScenarioBLL = new DischargeScenarioBLL(getLoginInfo());
            DischargeScenarioItemFinder objDischargeScenarioItemFinder = new DischargeScenarioItemFinder();
            objDischargeScenarioItemFinder.IdScenario = IdScenario;
            // Only the language part of the session culture is sent, e.g. "es-MX" becomes "es".
            objDischargeScenarioItemFinder.Culture = Session["Culture"].ToString().Split('-')[0];
            objDischargeScenarioItemFinder.OperationType = 1;

            IList<DischargeScenarioItem> lstDischargeScenarioItem = objDischargeScenarioBLL.SelectDischargeScenarioItemsByID(objDischargeScenarioItemFinder);
            // Delete is enabled only when the scenario has at least one item; a null or empty list
            // disables it.
            if (lstDischargeScenarioItem != null && lstDischargeScenarioItem.Count > 0)
                btnDelete.Enabled = true;
            else
                btnDelete.Enabled = false;
            fillGrdScenarioItems(lstDischargeScenarioItem);
        }

        public void NewModeView(bool value)
        {

            this.txtScenarioName.Text = string.Empty;
            // The value argument is true for New and false for Search: New makes the name required
            // and shows Apply, Search makes it optional and shows Search, and both hide the result
            // grids.
            if (value)
                this.txtScenarioName.CssClass = "RequiredField";
            else
                this.txtScenarioName.CssClass = null;
            this.rfvtxtScenarioName.Enabled = value;
            btnApply.Visible = value;
            btnSearch.Visible = !value;
            trViewScenario.Visible = false;
            trViewScenarioItems.Visible = false;
        }

        public void GetDischargeScenarios()
        {
            DischargeScenarioBLL objDischargeScenarioBLL = new DischargeScenarioBLL(getLoginInfo());
            DischargeScenarioFinder objDischargeScenarioFinder = new DischargeScenarioFinder();
            objDischargeScenarioFinder.IdCompany = int.Parse(this.Session["IdCompania"].ToString());
            // An empty name adds no name filter, so the search returns every active scenario of
            // the session company.
            if (this.txtScenarioName.Text != string.Empty)
                objDischargeScenarioFinder.Name = this.txtScenarioName.Text;
            objDischargeScenarioFinder.Active = true;
            IList<DischargeScenario> lstDischargeScenario = objDischargeScenarioBLL.Select(objDischargeScenarioFinder);
            // A null result leaves the grid and its row as they were rather than binding nothing.
            if (lstDischargeScenario != null)
            {
                fillGrdScenarios(lstDischargeScenario);
            }
        }

        public void fillGrdScenarios(IList<DischargeScenario> lstDischargeScenario)
        {
            this.grdScenarios.DataSource = lstDischargeScenario;
            this.grdScenarios.DataBind();
            trViewScenario.Visible = true;
        }

        /// <summary>
        /// Puts the form in edit state for the given scenario and loads its items, which also hides
        /// the scenario list.
        /// </summary>
        public void EditModeView(DischargeScenario objDischargeScenario)
        {
            this.txtScenarioName.Text = objDischargeScenario.Name;
            this.txtScenarioName.CssClass = "RequiredField";
            this.btnSearch.Visible = false;
            this.btnApply.Visible = true;
            this.rfvtxtScenarioName.Enabled = true;
            GetDischargeScenarioItems(objDischargeScenario.IdScenario);
        }

        public void fillGrdScenarioItems(IList<DischargeScenarioItem> lstDischargeScenarioItem)
        {
            this.grdScenarioItems.DataSource = lstDischargeScenarioItem;
            this.grdScenarioItems.DataBind();
        }

        public void UpdateDischargeScenario(int IdScenario)
        {
            DischargeScenarioBLL objDischargeScenarioBLL = new DischargeScenarioBLL(getLoginInfo());
            DischargeScenario objDischargeScenario = new DischargeScenario();
            objDischargeScenario.IdScenario = IdScenario;
            objDischargeScenario.Name = this.txtScenarioName.Text;
            // Only the name is sent with the id; the company and items are not part of the update.
            objDischargeScenarioBLL.Update(objDischargeScenario);
        }


        public void DeleteScenarioinCascade(int IdScenario)
        {
            DischargeScenarioBLL objDischargeScenarioBLL = new DischargeScenarioBLL(getLoginInfo());
            // Items are removed first, then the scenario row itself, so no item is left pointing
            // at the deleted scenario.
            objDischargeScenarioBLL.DeleteDischargeScenarioItembyIDScenario(IdScenario);
            objDischargeScenarioBLL.PhysicalDelete(IdScenario);

        }

        private void VerifyUserRights()
        {
            SecurityBLL objSecurityBLL = new SecurityBLL(getLoginInfo());

            if (!objSecurityBLL.IsInRole("1333"))
            {
                // Response.Redirect with one argument ends the request, so no handler runs for
                // users without the role.
                Response.Redirect("../../Formas/noacceso.aspx?OcultarMenu=?");
                return;
            }
        }
    }
}
