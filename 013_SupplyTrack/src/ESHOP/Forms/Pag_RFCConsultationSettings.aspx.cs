/*
 * Lets a user list, filter, edit, add and delete the RFC consultation records of the logged-in
 * user's company. On the first load, and after each save, page change or delete, ShowAll reloads
 * the company's full list into grdRFC. The hidden field hdnIdRFCConsult carries the id of the
 * record being edited between postbacks. A value above zero means update, and any other value
 * means insert, with -1 used for a new record. Each handler builds its own RFCConsultXUserBLL from
 * the current login info and shows any caught exception in lblError.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ServiceModel;
using SupplyTrack.Objects;
using SupplyTrack.BLL;

namespace SupplyTrack.WEB.Forms
{
    public class Pag_RFCConsultationSettings : SupplyTrackPage
    {
        protected ScriptManager ScriptManager1;
        protected Label Label1;
        protected Button btnNew;
        protected UpdatePanel udpDatos;
        protected HiddenField hdnIdRFCConsult;
        protected Label lblSearchRFCName;
        protected TextBox txtRFCName;
        protected Label lblSearchRFC;
        protected TextBox txtRFC;
        protected Label Label2;
        protected CheckBox chkActive;
        protected Label lblError;
        protected Button btnAplicarRFC;
        protected Button btnSearchRFC;
        protected UpdatePanel udpRFC;
        protected GridView grdRFC;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Binds only on the first request, so postbacks keep the grid state that the handlers
            // rebind themselves.
            if (!IsPostBack)
            {
                ShowAll();
            }
        }

        /// <summary>
        /// Filters by name, RFC, active flag and company rather than loading the full list, so a
        /// later ShowAll call replaces these filtered results.
        /// </summary>
        protected void btnSearchRFC_Click(object sender, EventArgs e)
        {
            IList<RFCConsultXUser> rfc = new List<RFCConsultXUser>();
            LoginInfo logger = LoginInfo.CurrentLoginInfo;
            var rfXuserBLL = new RFCConsultXUserBLL(logger);

            RFCConsultXUser rfcXuser = new RFCConsultXUser();
            rfcXuser.Name = txtRFCName.Text ?? "";
            rfcXuser.RFC = txtRFC.Text ?? "";
            rfcXuser.Active = chkActive.Checked;
            rfcXuser.IdCompania = logger.IdCompany;

            try
            {
                rfc = rfXuserBLL.SearchRFCConsultXUser(rfcXuser);
                // The "not found" text is always assigned, but it only shows when the search
                // returns no rows.
                lblError.Text = Resources.SupplyTrack.RecordsNotFound;
                lblError.Visible = (rfc.Count > 0) ? false : true;
            }
            catch (Exception exc)
            {
                lblError.Visible = true;
                lblError.Text = exc.ToString();
            }
            // Binds even after a failure, which leaves the grid empty because rfc still holds the
            // empty list.
            grdRFC.DataSource = rfc;
            grdRFC.DataBind();
        }

        /// <summary>
        /// Saves the form, then clears it and reloads the list whether or not the save succeeded.
        /// </summary>
        protected void btnApplyRFC_Click(object sender, EventArgs e)
        {
            LoginInfo logger = LoginInfo.CurrentLoginInfo;
            var rfcXuserBLL = new RFCConsultXUserBLL(logger);
            RFCConsultXUser rfcXuser = new RFCConsultXUser();

            rfcXuser.RFC = txtRFC.Text;
            rfcXuser.Name = txtRFCName.Text;
            rfcXuser.IdCompania = logger.IdCompany;
            rfcXuser.Active = chkActive.Checked;
            rfcXuser.UserLogin = logger.Login;
            // Needs the hidden field to hold an integer. btnNew_Click and the end of this method
            // both set it to "-1", and row selection sets it to the record's id.
            rfcXuser.IdRFCConsultXUser = int.Parse(hdnIdRFCConsult.Value);

            lblError.Text = "";
            try
            {
                // For example, "5" updates record 5, while "-1" or "0" inserts a new record.
                if (int.Parse(hdnIdRFCConsult.Value) > 0)
                    rfcXuserBLL.UpdateRFCConsult(rfcXuser);
                else
                    rfcXuserBLL.InsertRFCConsult(rfcXuser);
            }
            catch (Exception ex)
            {
                lblError.Visible = true;
                lblError.Text = ex.Message;
            }

            // Resets the form to insert mode so the next apply does not overwrite the record just
            // saved.
            txtRFC.Text = txtRFCName.Text = string.Empty;
            hdnIdRFCConsult.Value = "-1";
            ShowAll();
            udpRFC.Update();
            udpDatos.Update();
        }

        /// <summary>
        /// Loads all records for the logged-in company, so it ignores the search fields.
        /// </summary>
        public void ShowAll()
        {
            IList<RFCConsultXUser> ochaser = new List<RFCConsultXUser>();
            LoginInfo logger = LoginInfo.CurrentLoginInfo;
            var rfXuserBLL = new RFCConsultXUserBLL(logger);

            try
            {
                ochaser = rfXuserBLL.SelectRFCConsult(logger.IdCompany);
            }
            catch (Exception exc)
            {
                lblError.Visible = true;
                lblError.Text = exc.Message;
            }

            grdRFC.DataSource = ochaser;
            grdRFC.DataBind();
        }

        /// <summary>
        /// Sets the new page index before ShowAll rebinds, so the grid shows the requested page.
        /// </summary>
        protected void grdRFC_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            try
            {
                grdRFC.PageIndex = e.NewPageIndex;
                ShowAll();
            }
            catch (Exception ex)
            {
                lblError.Visible = true;
                lblError.Text = ex.Message;
            }
            udpRFC.Update();
        }

        protected void grdRFC_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            // Parses the argument before checking the command name, so every row command must
            // carry an integer argument.
            int id = int.Parse(e.CommandArgument.ToString().Trim());

            #region Información de login
            LoginInfo logger = SupplyTrackPage.getLoginInfo();
            #endregion
            
            RFCConsultXUser rfcXuser = new RFCConsultXUser();
            var rfcXuserBLL = new RFCConsultXUserBLL(logger);

            switch (e.CommandName)
            {
                // "SelectSetting" is the only command handled, and all others are ignored. It
                // copies the stored record into the form and its id into the hidden field, so the
                // next apply updates that record.
                case "SelectSetting":

                    #region select
                    rfcXuser = rfcXuserBLL.SelectRFCConsultById(id);
                    hdnIdRFCConsult.Value = rfcXuser.IdRFCConsultXUser.ToString();
                    txtRFC.Text = rfcXuser.RFC;
                    txtRFCName.Text = rfcXuser.Name;
                    chkActive.Checked = rfcXuser.Active;
                    udpDatos.Update();
                    #endregion
                    break;
            }
        }

        protected void grdRFC_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            LoginInfo logger = LoginInfo.CurrentLoginInfo;
            var rfcXuserBLL = new RFCConsultXUserBLL(logger);

            try
            {
                // Takes the first data key of the deleted row as the record id, so the grid must
                // have its key field configured.
                rfcXuserBLL.DeleteRFCConsultXUserByID(Convert.ToInt32(e.Keys[0]));
                ShowAll();
            }
            catch (Exception ex)
            {
                lblError.Visible = true;
                lblError.Text = ex.Message;
            }
            udpRFC.Update();
        }

        /// <summary>
        /// Puts the form into insert mode with empty fields and the active box checked.
        /// </summary>
        protected void btnNew_Click(object sender, EventArgs e)
        {
            hdnIdRFCConsult.Value = "-1";
            txtRFC.Text = "";
            txtRFCName.Text = "";
            chkActive.Checked = true;
            lblError.Text = "";
            udpDatos.Update();
        }

    }
}
