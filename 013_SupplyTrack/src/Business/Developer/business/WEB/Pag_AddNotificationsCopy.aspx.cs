/*
 * Edits a notification copy email list and active flag for one login within the session's company,
 * saving through the NotificationsCopy data access. On first load, users lacking role "1264" are
 * bound to their own session login with the grid hidden, while others get a user grid to choose
 * from; lacking role "1263" makes the form read-only. The chosen login persists across postbacks
 * in view state, and Apply saves only when one is set. Selecting a grid row fills the form on the
 * client through a startup script rather than by setting the server controls.
 */
#region Librarys
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections;
using System.Resources;
using WebControlsEx;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.DAL;
#endregion

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AddNotificationsCopy : SupplyTrackPage
	{
        protected static string userFilter = string.Empty;
        protected ResourceManager LocRM;

        /// <summary>
        /// Holds the login being edited; an empty string means none is chosen, and a missing view
        /// state entry also reads as empty rather than null.
        /// </summary>
        private string LoginFilter
        {
            get { return ViewState["userFilter"] as string ?? string.Empty; }
            set { ViewState["userFilter"] = value; }
        }
       #region Events

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                LoginFilter= string.Empty;
               
                SecurityBLL securityBLL = new SecurityBLL((LoginInfo)Session["objLoginInfo"]);
                if (!securityBLL.IsInRole("1264"))
                {
                    grdUser.Visible = false;
                    // These users are fixed to their own session login, so Apply can only write
                    // their record.
                    LoginFilter = Session["Login"].ToString();
                    NotificationsCopyDAL notificationCopyDAL = new NotificationsCopyDAL();
                    NotificationsCopyFinder finder= new NotificationsCopyFinder ();
                    finder.Login = LoginFilter;
                    finder.IdCompany = Convert.ToInt32(Session["IdCompania"].ToString());
                    IList<NotificationsCopy> lista=notificationCopyDAL.SelectNotificationsCopy (finder );
                    // Only the first match fills the form; with no match the controls keep their
                    // markup defaults.
                    if ( lista .Count >0)
                    { 
                        txtEmails.Text = lista[0].CopyMail;
                        chkActivo.Checked = lista[0].Active;
                    }
                }
                else
                  LoadGrid();
                // This check is independent of "1264", so a user may browse the grid yet still be
                // read-only.
                if (!securityBLL.IsInRole("1263"))
                {
                    btnApply.Enabled = false;
                    txtEmails.ReadOnly = true;
                    chkActivo.Enabled = false;
                    btnClean.Visible = false;
                }
            }
        }

        protected void btnApply_Click(object sender, EventArgs e)
        {
            if (!Page.IsValid)
                return;
            // With no login chosen, the click saves nothing and shows nothing.
            if (LoginFilter != string.Empty)
            {
                NotificationsCopy entity = new NotificationsCopy();
                entity.Login = LoginFilter;
                entity.CopyMail = txtEmails.Text.Trim();
                entity.Active = chkActivo.Checked;
                entity.IdCompany = Convert.ToInt32(Session["IdCompania"].ToString());

                NotificationsCopyDAL notificationCopy = new NotificationsCopyDAL();
                notificationCopy.InsertUpdateNotificationsCopy(entity);
                SecurityBLL securityBLL = new SecurityBLL((LoginInfo)Session["objLoginInfo"]);
                // Grid users get the form and selection reset after saving, so another save needs
                // a new row choice; own-record users keep their values shown.
                if (securityBLL.IsInRole("1264"))
                {
                    txtEmails.Text = string.Empty;
                    chkActivo.Checked = true;
                    LoginFilter = string.Empty;
                    grdUser.SelectedIndex = -1;
                }
            }
        }
        protected void btnClean_Click(object sender, EventArgs e)
        {
            txtEmails.Text = string.Empty;
            chkActivo.Checked = true;
            LoginFilter = string.Empty;
            grdUser.SelectedIndex = -1;

        }
        protected void grdUser_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Becomes the bare JavaScript argument 1 or 0 for the active flag.
            string value = "1";
            Label lblLogin = grdUser.SelectedRow.FindControl("lblLogin") as Label;
            LoginFilter = lblLogin.Text;
          

            NotificationsCopyFinder finder = new NotificationsCopyFinder();
            finder.Login = LoginFilter;
            finder.IdCompany = Convert.ToInt32(Session["IdCompania"].ToString());
            NotificationsCopyDAL notificationCopyDAL = new NotificationsCopyDAL();
            IList<NotificationsCopy> lista = notificationCopyDAL.SelectNotificationsCopy(finder);
            if (lista.Count > 0)
            {
                if (lista[0].Active == true)
                    value = "1";
                else
                    value = "0";
                ScriptManager.RegisterStartupScript(this.FindControl("ctl00$ContentPlaceHolder1$udpGrdNotificationCopy") as UpdatePanel, GetType(), "PutEmailOnClick", "PutEmailOnClick('" + HttpUtility.JavaScriptStringEncode(lista[0].CopyMail) + "'," + value + ");", true);
            }
            else
                ScriptManager.RegisterStartupScript(this.FindControl("ctl00$ContentPlaceHolder1$udpGrdNotificationCopy") as UpdatePanel, GetType(), "CleanControls", "CleanControls();", true);
        
        }
        protected void grdUser_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // The new page index takes effect only once the grid is rebound.
            grdUser.PageIndex = e.NewPageIndex;
            LoadGrid();

        }
        #endregion

        #region Metodos
        protected void LoadGrid()
        {
            UserDAL objUserDaL = new UserDAL();
            IList<User> listaUsuarios = null;
            // Matching company and entity ids in session list users by company; otherwise users
            // are listed by entity.
            if (Session["IdCompania"].ToString() == Session["IdEntidad"].ToString())
                listaUsuarios = objUserDaL.SelectUserByCompanyNotCopy(Convert.ToInt32 (Session["IdCompania"].ToString()));
            else
                listaUsuarios = objUserDaL.SelectUserByEntityNotCopy(Convert.ToInt32(Session["IdEntidad"].ToString()));
            grdUser.DataSource = listaUsuarios;
            grdUser.DataBind();
        
        }
        #endregion

    }
}
