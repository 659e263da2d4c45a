/*
 * Maintains FTP settings records through SAAIM3ConfigFTPBLL, using a form of fields above a paged
 * grid of existing records. Search filters by whichever fields are filled in. Apply updates the
 * record found for the chosen entity or inserts a new one. Selecting a row copies its record into
 * the form, and deleting a row removes it by its data key. Most handlers end in LoadGrid, which
 * rebinds the grid filtered by the session's Tipo value, because the grid's data is not kept
 * between postbacks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_ConfigFTPSAAIM3 : SupplyTrackPage
    {
        protected void Page_Load(object sender, EventArgs e)
         {
            // First request only; on postbacks the event handlers rebind the grid.
            if (!IsPostBack)
            {
                LoadGrid();
            }
        }

        protected void btnNew_Click(object sender, EventArgs e)
         {
            ClearControls();
            // Binding an empty list and hiding the grid removes it from view until the next
            // LoadGrid or search.
            grdConfigFTP.DataSource = new List<SAAIM3ConfigFTP>();
            grdConfigFTP.DataBind();
            grdConfigFTP.Visible = false;
        }

        protected void btnClear_Click(object sender, EventArgs e)
         {
            ClearControls();
        }

        /// <summary>
        /// Builds a filter from the filled-in fields only; empty fields keep the object's defaults.
        /// </summary>
        protected void btnSearch_OnClick(object sender, EventArgs e)
         {
            SAAIM3ConfigFTPBLL oSAAIM3ConfigFTPBLL = new SAAIM3ConfigFTPBLL(getLoginInfo());
            IList<SAAIM3ConfigFTP> listSAAIM3ConfigFTP = new List<SAAIM3ConfigFTP>();

            var oSAAIM3ConfigFTP = new SAAIM3ConfigFTP();
            
            if (!string.IsNullOrEmpty(txtAutoCompEntidadDespacho.valueID))
            {
                oSAAIM3ConfigFTP.IdEntidadDespacho = System.Convert.ToInt32(txtAutoCompEntidadDespacho.valueID);
            }

            if (!string.IsNullOrEmpty(txtUserFTP.Text))
            {
                oSAAIM3ConfigFTP.UserFTP = txtUserFTP.Text.Trim();
            }

            if (!string.IsNullOrEmpty(txtPasswordFTP.Text))
            {
                oSAAIM3ConfigFTP.PasswordFTP = txtPasswordFTP.Text.Trim();
            }

            // The protocol filter applies only to values above 0, so the "-1" placeholder set by
            // ClearControls means any protocol. A non-numeric value makes Convert.ToInt32 throw.
            if (System.Convert.ToInt32(ddlProtocolo.SelectedValue) > 0)
            {
                oSAAIM3ConfigFTP.Protocolo  = System.Convert.ToInt32(ddlProtocolo.SelectedValue);
            }


            if (!string.IsNullOrEmpty(txtURLFTP.Text))
            {
                oSAAIM3ConfigFTP.URLServerFTP = txtURLFTP.Text.Trim();
            }

            if (!string.IsNullOrEmpty(txtRecipients.Text))
            {
                oSAAIM3ConfigFTP.Recipients = txtRecipients.Text.Trim();
            }

            // The company is always part of this search, whatever Tipo the session holds, unlike
            // in LoadGrid.
            oSAAIM3ConfigFTP.IdCompany = getLoginInfo().IdCompany;

            listSAAIM3ConfigFTP = oSAAIM3ConfigFTPBLL.Select(oSAAIM3ConfigFTP);

            grdConfigFTP.DataSource = listSAAIM3ConfigFTP;
            grdConfigFTP.DataBind();
            grdConfigFTP.Visible = true;
        }

        protected void btnApply_OnClick(object sender, EventArgs e)
         {
            SAAIM3ConfigFTPBLL oSAAIM3ConfigFTPBLL = new SAAIM3ConfigFTPBLL(getLoginInfo());
            IList<SAAIM3ConfigFTP> listSAAIM3ConfigFTP = new List<SAAIM3ConfigFTP>();

            var oSAAIM3ConfigFTP = new SAAIM3ConfigFTP();

            // The lookup matches on the entity alone. Convert.ToInt32 turns a null valueID into 0
            // but throws on an empty string.
            oSAAIM3ConfigFTP.IdEntidadDespacho = System.Convert.ToInt32(txtAutoCompEntidadDespacho.valueID);

            listSAAIM3ConfigFTP = oSAAIM3ConfigFTPBLL.Select(oSAAIM3ConfigFTP);

             // When at least one record exists for the entity, the first one's id is reused and
             // that record is updated; otherwise a new record is inserted. Both branches copy the
             // same fields, and Recipients and FileName are stored untrimmed.
             if (listSAAIM3ConfigFTP.Count > 0)
             {
                 oSAAIM3ConfigFTP.IdSAAIM3ConfigFTP = listSAAIM3ConfigFTP[0].IdSAAIM3ConfigFTP;
                 oSAAIM3ConfigFTP.UserFTP = txtUserFTP.Text.Trim();
                 oSAAIM3ConfigFTP.PasswordFTP = txtPasswordFTP.Text.Trim();
                 oSAAIM3ConfigFTP.Protocolo = System.Convert.ToInt32(ddlProtocolo.SelectedValue);
                 oSAAIM3ConfigFTP.URLServerFTP = txtURLFTP.Text.Trim();
                 oSAAIM3ConfigFTP.IdCompany = getLoginInfo().IdCompany;
                 oSAAIM3ConfigFTP.Recipients = txtRecipients.Text;
                 oSAAIM3ConfigFTP.SendLog = chkSendLog.Checked;
                 oSAAIM3ConfigFTP.FileName = txtFileName.Text;
                 oSAAIM3ConfigFTPBLL.Update(oSAAIM3ConfigFTP);
             }
             else
             {
                 oSAAIM3ConfigFTP.IdEntidadDespacho = System.Convert.ToInt32(txtAutoCompEntidadDespacho.valueID);
                 oSAAIM3ConfigFTP.UserFTP = txtUserFTP.Text.Trim();
                 oSAAIM3ConfigFTP.PasswordFTP = txtPasswordFTP.Text.Trim();
                 oSAAIM3ConfigFTP.Protocolo = System.Convert.ToInt32(ddlProtocolo.SelectedValue);
                 oSAAIM3ConfigFTP.URLServerFTP = txtURLFTP.Text.Trim();
                 oSAAIM3ConfigFTP.IdCompany = getLoginInfo().IdCompany;
                 oSAAIM3ConfigFTP.Recipients = txtRecipients.Text;
                 oSAAIM3ConfigFTP.SendLog = chkSendLog.Checked;
                 oSAAIM3ConfigFTP.FileName = txtFileName.Text;
                 oSAAIM3ConfigFTPBLL.Insert(oSAAIM3ConfigFTP);
             }

            // The form is emptied and the grid is rebound with LoadGrid's filter, not the last
            // search's.
            ClearControls();
            LoadGrid();
        }

        protected void grdConfigFTP_PageIndexChanged(object sender, GridViewPageEventArgs e)
        {
            // The new page index must be set before rebinding, or the grid stays on its old page.
            grdConfigFTP.PageIndex = e.NewPageIndex;
            LoadGrid();
        }

        protected void grdConfigFTP_SelectedIndexChanged(object sender, EventArgs e)
        {
            SAAIM3ConfigFTPBLL oSAAIM3ConfigFTPBLL = new SAAIM3ConfigFTPBLL(getLoginInfo());
            SAAIM3ConfigFTP oSAAIM3ConfigFTP = new SAAIM3ConfigFTP();

            int IdSAAIM3ConfigFTP = -1;
            int indice = grdConfigFTP.SelectedIndex;

            // SelectedIndex is the row within the current page, the same indexing DataKeys uses,
            // so this reads the id of the clicked row. The grid must list IdSAAIM3ConfigFTP among
            // its DataKeyNames, or the cast fails.
            IdSAAIM3ConfigFTP = (int)grdConfigFTP.DataKeys[indice].Values["IdSAAIM3ConfigFTP"];

            oSAAIM3ConfigFTP = oSAAIM3ConfigFTPBLL.Select(IdSAAIM3ConfigFTP);

            txtAutoCompEntidadDespacho.Text = oSAAIM3ConfigFTP.EntidadDespacho;
            txtAutoCompEntidadDespacho.valueID = oSAAIM3ConfigFTP.IdEntidadDespacho.ToString();
            txtUserFTP.Text = oSAAIM3ConfigFTP.UserFTP;
            txtPasswordFTP.Text = oSAAIM3ConfigFTP.PasswordFTP;
            txtURLFTP.Text = oSAAIM3ConfigFTP.URLServerFTP;
            // Setting SelectedValue to a protocol that is not in the list throws.
            ddlProtocolo.SelectedValue = oSAAIM3ConfigFTP.Protocolo.ToString();
            txtRecipients.Text = oSAAIM3ConfigFTP.Recipients;
            chkSendLog.Checked = oSAAIM3ConfigFTP.SendLog;
            txtFileName.Text = oSAAIM3ConfigFTP.FileName;

            LoadGrid();
        }

        protected void grdConfigFTP_OnRowDeletingClick(object sender, GridViewDeleteEventArgs e)
         {
            int indexDelete = e.RowIndex;

            SAAIM3ConfigFTPBLL oSAAIM3ConfigFTPBLL = new SAAIM3ConfigFTPBLL(getLoginInfo());

            // RowIndex is the row within the current page and is matched to DataKeys the same way
            // as in selection.
            int IdSAAIM3ConfigFTP = (int)grdConfigFTP.DataKeys[indexDelete].Values["IdSAAIM3ConfigFTP"];

            // The record is deleted at once; this handler has no confirmation step.
            oSAAIM3ConfigFTPBLL.PhysicalDelete(IdSAAIM3ConfigFTP);

            LoadGrid();
        }

        public void LoadGrid()
        {
            SAAIM3ConfigFTPBLL oSAAIM3ConfigFTPBLL = new SAAIM3ConfigFTPBLL(getLoginInfo());
            IList<SAAIM3ConfigFTP> listSAAIM3ConfigFTP = new List<SAAIM3ConfigFTP>();

            var oSAAIM3ConfigFTP = new SAAIM3ConfigFTP();

            // Tipo "A" uses the login's company id as the entity filter, and "C" uses it as the
            // company filter. Any other value, or none, leaves both filters at their defaults.
            if ((Session["Tipo"] as string) == "A")
            {
                oSAAIM3ConfigFTP.IdEntidadDespacho = getLoginInfo().IdCompany;
            }
            else if ((Session["Tipo"] as string) == "C")
            {
                oSAAIM3ConfigFTP.IdCompany = getLoginInfo().IdCompany;
            }

            listSAAIM3ConfigFTP = oSAAIM3ConfigFTPBLL.Select(oSAAIM3ConfigFTP);

            grdConfigFTP.DataSource = listSAAIM3ConfigFTP;
            grdConfigFTP.DataBind();
            grdConfigFTP.Visible = true;
        }

        /// <summary>
        /// chkSendLog is not reset here, so its state, and the recipients validator it toggles,
        /// carry over.
        /// </summary>
        public void ClearControls()
        {
            txtAutoCompEntidadDespacho.Text = string.Empty;
            txtAutoCompEntidadDespacho.Clear();
            txtUserFTP.Text = string.Empty;
            txtPasswordFTP.Text = string.Empty;
            txtURLFTP.Text = string.Empty;
            txtRecipients.Text = string.Empty;
            txtFileName.Text = string.Empty;
            // The dropdown must contain a "-1" item, because setting a value that is not in the
            // list throws.
            ddlProtocolo.SelectedValue = "-1";
        }

        /// <summary>
        /// bool.Parse accepts "True" or "False" in any letter case, with surrounding whitespace. It
        /// throws on anything else, including null.
        /// </summary>
        public string ConvertBool(string booleano)
        {
            var conv = bool.Parse(booleano);

            return conv ? Resources.SupplyTrack.Yes : Resources.SupplyTrack.No;
        }

        /// <summary>
        /// Recipients become required only while logs are to be sent; the validator is switched on
        /// and off together with the RequiredField style.
        /// </summary>
        protected void chkSendLog_OnCheckedChanged(object sender, EventArgs e)
        {
            if (chkSendLog.Checked)
            {
                txtRecipients.CssClass = "RequiredField";
                rfvTxtRecipients.Enabled = true;
            }
            else
            {
                txtRecipients.CssClass = "";
                rfvTxtRecipients.Enabled = false;
            }
        }
    }
}
