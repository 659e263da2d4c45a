/*
 * Lets a user search, create, edit and delete FTP connection settings for record keeping, each
 * tied to a dispatch entity, with a grid listing the stored rows. Page_Load checks the role, and
 * on first load it fills the grid through LoadGrid. LoadGrid filters on the session's "Tipo"
 * value. The form fields serve two roles: they are the search filter for btnSearch_OnClick and the
 * values written by btnApply_OnClick. Selecting a grid row copies that record back into the same
 * fields. Apply, select, delete and paging all rebind the grid through LoadGrid, so after any of
 * them the grid shows the session-based list rather than the last search result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using MELTEMEX.SupplyTrack;
using MELTEMEX.SupplyTrack.Clases;
using MELTEMEX.Utilerias;
using MELTEMEX_Globales;
using MELTEMEX.SupplyTrack.UserControls;
using MELTEMEX.SupplyTrack.Entidades;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.WEB.UserControls;
using SupplyTrack.BLL;


namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_RecordKeepingConfigFTP : SupplyTrackPage
    {
        #region Load
        protected void Page_Load(object sender, EventArgs e)
        {
            // Users without role "1725" are redirected before any grid work happens.
            SecurityBLL objSBLL = new SecurityBLL((LoginInfo)Session["objLoginInfo"]);
            if (!objSBLL.IsInRole("1725"))
            {
                Response.Redirect("~/formas/noacceso.aspx");
            }

            // The grid is only loaded on the first request; on postbacks the event handlers rebind
            // it themselves.
            if (!IsPostBack)
            {
                LoadGrid();
            }
        }
        #endregion

        #region btnClicks
        protected void btnNew_Click(object sender, EventArgs e)
        {
            ClearControls();

            // Binding an empty list and then hiding the grid clears any rows still held from an
            // earlier bind, so the form is shown alone for entering a new record.
            IList<RecordKeepingConfigFTP> RKConfigFTPList = new List<RecordKeepingConfigFTP>();
            grdRKConfigFTP.DataSource = RKConfigFTPList;
            grdRKConfigFTP.DataBind();
            grdRKConfigFTP.Visible = false;
        }

        protected void btnClear_Click(object sender, EventArgs e)
        {
            ClearControls();
        }

        /// <summary>
        /// Builds a filter from only the fields the user filled in; empty fields leave the finder's
        /// property unset, and the BLL's Select is given the finder with those properties unset.
        /// </summary>
        protected void btnSearch_OnClick(object sender, EventArgs e)
        {
            RecordKeepingConfigFTPBLL RKConfigFTPbll = new RecordKeepingConfigFTPBLL(SupplyTrackPage.getLoginInfo());
            IList<RecordKeepingConfigFTP> RKConfigFTPList = new List<RecordKeepingConfigFTP>();
            RecordKeepingConfigFTP RKConfigFTPFinder = new RecordKeepingConfigFTP();

            if(!string.IsNullOrEmpty(txtAutoCompEntidadDespacho.valueID))
            {
                RKConfigFTPFinder.IdEntidadDespacho = Convert.ToInt32(txtAutoCompEntidadDespacho.valueID);
            }
            if (!string.IsNullOrEmpty(txtUserFTP.Text))
            {
                RKConfigFTPFinder.UserFTP = txtUserFTP.Text.Trim();
            }
            if (!string.IsNullOrEmpty(txtPasswordFTP.Text))
            {
                RKConfigFTPFinder.PasswordFTP = txtPasswordFTP.Text.Trim();
            }
            // The protocol placeholder is "-1" (see ClearControls), so only a real choice above 0
            // adds a protocol filter; for example, "-1" leaves Protocolo unset.
            if (Convert.ToInt32(ddlProtocolo.SelectedValue) > 0)
            {
                RKConfigFTPFinder.Protocolo = Convert.ToInt32(ddlProtocolo.SelectedValue);
            }
            if (!string.IsNullOrEmpty(txtURLFTP.Text))
            {
                RKConfigFTPFinder.URLServerFTP = txtURLFTP.Text.Trim();
            }
            // The search is always limited to the logged-in user's company, even when no other
            // field is filled.
            RKConfigFTPFinder.IdCompany = SupplyTrackPage.getLoginInfo().IdCompany;
            RKConfigFTPList = RKConfigFTPbll.Select(RKConfigFTPFinder);

            grdRKConfigFTP.DataSource = RKConfigFTPList;
            grdRKConfigFTP.DataBind();
            grdRKConfigFTP.Visible = true;
        }

        /// <summary>
        /// Acts as an upsert keyed on the dispatch entity: the first Select looks up existing
        /// settings using only IdEntidadDespacho.
        /// </summary>
        protected void btnApply_OnClick(object sender, EventArgs e)
        {
            RecordKeepingConfigFTPBLL RKConfigFTPbll = new RecordKeepingConfigFTPBLL(SupplyTrackPage.getLoginInfo());
            IList<RecordKeepingConfigFTP> RKConfigFTPList = new List<RecordKeepingConfigFTP>();
            RecordKeepingConfigFTP RKConfigFTPFinder = new RecordKeepingConfigFTP();


            RKConfigFTPFinder.IdEntidadDespacho = Convert.ToInt32(txtAutoCompEntidadDespacho.valueID);

            RKConfigFTPList = RKConfigFTPbll.Select(RKConfigFTPFinder);
            // When at least one match comes back, the first match's id is copied onto the finder,
            // so Update overwrites that record with the form's values; any further matches are
            // left unchanged.
            if (RKConfigFTPList.Count > 0)
            {
                RKConfigFTPFinder.IdRecordKeepingConfigFTP = RKConfigFTPList[0].IdRecordKeepingConfigFTP;
                RKConfigFTPFinder.UserFTP = txtUserFTP.Text.Trim();
                RKConfigFTPFinder.PasswordFTP = txtPasswordFTP.Text.Trim();
                RKConfigFTPFinder.Protocolo = Convert.ToInt32(ddlProtocolo.SelectedValue);
                RKConfigFTPFinder.URLServerFTP = txtURLFTP.Text.Trim();
                RKConfigFTPFinder.IdCompany = SupplyTrackPage.getLoginInfo().IdCompany;
                RKConfigFTPbll.Update(RKConfigFTPFinder);
            }
            else
            {
                RKConfigFTPFinder.IdEntidadDespacho = Convert.ToInt32(txtAutoCompEntidadDespacho.valueID);
                RKConfigFTPFinder.UserFTP = txtUserFTP.Text.Trim();
                RKConfigFTPFinder.PasswordFTP = txtPasswordFTP.Text.Trim();
                RKConfigFTPFinder.Protocolo = Convert.ToInt32(ddlProtocolo.SelectedValue);
                RKConfigFTPFinder.URLServerFTP = txtURLFTP.Text.Trim();
                RKConfigFTPFinder.IdCompany = SupplyTrackPage.getLoginInfo().IdCompany;
                RKConfigFTPbll.Insert(RKConfigFTPFinder);
            }

            // The form is cleared and the grid reloaded, so the saved row appears in the list.
            ClearControls();
            LoadGrid();
        }
        #endregion

        #region grdClicks
        protected void grdRKConfigFTP_PageIndexChanged(object sender, GridViewPageEventArgs e)
        {
            // The page index is set before rebinding, so LoadGrid binds the requested page.
            grdRKConfigFTP.PageIndex = e.NewPageIndex;
            LoadGrid();
        }

        protected void grdRKConfigFTP_SelectedIndexChanged(object sender, EventArgs e)
        {
            RecordKeepingConfigFTPBLL RKConfigFTPbll = new RecordKeepingConfigFTPBLL(SupplyTrackPage.getLoginInfo());
            RecordKeepingConfigFTP RKConfigFTPFinder = new RecordKeepingConfigFTP();
            int selectedIndex = -1;
            int n = grdRKConfigFTP.SelectedIndex;

            // The record id comes from the grid's DataKeys for the selected row; this needs
            // "IdRecordKeepingConfigFTP" to be configured as a data key on the grid.
            selectedIndex = (int)grdRKConfigFTP.DataKeys[n].Values["IdRecordKeepingConfigFTP"];

            // The single-record Select overload loads the full record by id, and the form fields
            // are filled from it, including the entity name and id for the autocomplete.
            RKConfigFTPFinder = RKConfigFTPbll.Select(selectedIndex);
            txtAutoCompEntidadDespacho.Text = RKConfigFTPFinder.EntidadDespacho;
            txtAutoCompEntidadDespacho.valueID = RKConfigFTPFinder.IdEntidadDespacho.ToString();
            txtUserFTP.Text = RKConfigFTPFinder.UserFTP;
            txtPasswordFTP.Text = RKConfigFTPFinder.PasswordFTP;
            txtURLFTP.Text = RKConfigFTPFinder.URLServerFTP;
            // The stored protocol is converted to a string to pick the matching dropdown item.
            ddlProtocolo.SelectedValue = RKConfigFTPFinder.Protocolo.ToString();

            LoadGrid();
        }

        protected void grdRKConfigFTP_OnRowDeletingClick(object sender, GridViewDeleteEventArgs e)
        {
            int n = e.RowIndex;
            RecordKeepingConfigFTPBLL RKConfigFTPbll = new RecordKeepingConfigFTPBLL(SupplyTrackPage.getLoginInfo());
            int selectedIndex = -1;

            // The row index from the delete event is mapped to its record id through DataKeys, and
            // the record is removed with PhysicalDelete before the grid is reloaded.
            selectedIndex = (int)grdRKConfigFTP.DataKeys[n].Values["IdRecordKeepingConfigFTP"];
            RKConfigFTPbll.PhysicalDelete(selectedIndex);
            LoadGrid();
        }
        #endregion

        #region Auxiliars
        /// <summary>
        /// The filter depends on Session["Tipo"], which must be present. With "A" the user's
        /// company id is used as the dispatch entity id; with "C" it is used as the company id. Any
        /// other value sends a finder with neither property set.
        /// </summary>
        public void LoadGrid()
        {
            RecordKeepingConfigFTPBLL RKConfigFTPbll = new RecordKeepingConfigFTPBLL(SupplyTrackPage.getLoginInfo());
            IList<RecordKeepingConfigFTP> RKConfigFTPList = new List<RecordKeepingConfigFTP>();
            RecordKeepingConfigFTP RKConfigFTPFinder = new RecordKeepingConfigFTP();

            object tipo = Session["Tipo"];
            if (Session["Tipo"].ToString() == "A") //agente
            {
                RKConfigFTPFinder.IdEntidadDespacho = SupplyTrackPage.getLoginInfo().IdCompany;
            }
            else if (Session["Tipo"].ToString() == "C")  //consignatario
            {
                RKConfigFTPFinder.IdCompany = SupplyTrackPage.getLoginInfo().IdCompany;
            }

            RKConfigFTPList = RKConfigFTPbll.Select(RKConfigFTPFinder);

            grdRKConfigFTP.DataSource = RKConfigFTPList;
            grdRKConfigFTP.DataBind();
            grdRKConfigFTP.Visible = true;
            
        }

        /// <summary>
        /// Clear is called on the autocomplete as well as emptying its Text; the protocol dropdown
        /// goes back to its "-1" placeholder, which btnSearch_OnClick treats as no filter.
        /// </summary>
        public void ClearControls()
        {
            txtAutoCompEntidadDespacho.Text = string.Empty;
            txtAutoCompEntidadDespacho.Clear();
            txtUserFTP.Text = string.Empty;
            txtPasswordFTP.Text = string.Empty;
            txtURLFTP.Text = string.Empty;
            ddlProtocolo.SelectedValue = "-1";
        }
        #endregion
    }
}
