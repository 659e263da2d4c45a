/*
 * Offers maintenance actions on user accounts: setting an email, moving a password's date a year
 * ahead, overwriting a password's hash and salt, and unlocking a login. Each action that names a
 * user first asks existUser whether the login in the text box resolves to a record. It then builds
 * a LoginInfo from the session's culture, login and company and hands the change to UserBLL or to
 * the unlock routine. Results and caught exception messages go to lblMessages. Page_Load turns
 * away any session whose login is set to a value other than the one it allows.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SupplyTrack.Objects;
using SupplyTrack.BLL;

namespace SupplyTrack.WEB.Forms
{
    public class Pag_CustomSettings : SupplyTrackPage
    {
        protected TextBox txtEmail;
        protected Button btnUpdate;
        protected HtmlInputHidden hdnChecked;
        protected TextBox txtUser;
        protected Button btnUnlock;
        protected Button btnAddPasswordTime;
        protected Button btnUpdatePassword;
        protected Label lblMessages;

        protected void Page_Load(object sender, EventArgs e)
        {
            // A null Session["Login"] skips this redirect, so only a session that has a login, and
            // a different one, is sent away.
            if (Session["Login"] != null && Session["Login"].ToString() != "desarrollo")
                Response.Redirect("~/Formas/Bienvenida.aspx");

            if (!this.IsPostBack)
            {
                lblMessages.Text = string.Empty;
            }
        }

        protected void btnUpdate_Click(object sender, EventArgs e)
        {
            // There is no try block here, so a missing session entry or a company id that
            // int.Parse rejects throws out of the handler instead of reaching lblMessages.
            LoginInfo loginInfo = new LoginInfo();
            loginInfo.Culture = Session["culture"].ToString();
            loginInfo.Login = Session["Login"].ToString();
            loginInfo.IdCompany = int.Parse(Session["IdCompania"].ToString());

            UserBLL objUserBLL = new UserBLL(loginInfo);
            // Only Email is set on this new User; what Update does with the unset fields depends
            // on UserBLL.
            User objUser = new User();
            objUser.Email = txtEmail.Text.Trim();
            objUserBLL.Update(objUser);
        }

        protected void btnAddPasswordTime_Click(object sender, EventArgs e)
        {
            try
            {
                User user = new User();
                // A null Text falls back to an empty string, so neither existUser nor the message
                // check below sees null.
                user.Login = txtUser.Text != null ? txtUser.Text : string.Empty;

                if (!existUser(user.Login))
                {
                    lblMessages.Text = "User doesn't exist";
                    return;
                }

                lblMessages.Text = string.Empty;
                LoginInfo loginInfo = new LoginInfo();
                loginInfo.Culture = Session["culture"].ToString();
                loginInfo.Login = Session["Login"].ToString();
                loginInfo.IdCompany = int.Parse(Session["IdCompania"].ToString());

                UserBLL objUserBLL = new UserBLL(loginInfo);
                // The new date is counted from the moment of the click, not from the password's
                // current date.
                user.PasswordDate = DateTime.Now.AddYears(1);
                objUserBLL.Update(user);

                // An empty login picks the all-users wording; the message reflects only the text
                // box, not what Update changed.
                if (user.Login == null || user.Login.Equals(string.Empty))
                {
                    lblMessages.Text = "You had added time successfully to the password for all users";
                }
                else
                {
                    lblMessages.Text = "You had added time successfully to the password for the user: " + user.Login;
                }
            }
            catch (Exception ex)
            {
                lblMessages.Text = ex.Message;
            }
        }

        protected void btnUpdatePassword_Click(object sender, EventArgs e)
        {
            try
            {
                User user = new User();
                user.Login = txtUser.Text != null ? txtUser.Text : string.Empty;
                user.PaswordHash = "<PASSWORD_HASH>";
                user.Salt = "<PASSWORD_SALT>";

                // The check runs before any change, so a login with no record only gets the
                // message and the handler returns.
                if (!existUser(user.Login))
                {
                    lblMessages.Text = "User doesn't exist";
                    return;
                }

                lblMessages.Text = string.Empty;
                LoginInfo loginInfo = new LoginInfo();
                loginInfo.Culture = Session["culture"].ToString();
                loginInfo.Login = Session["Login"].ToString();
                loginInfo.IdCompany = int.Parse(Session["IdCompania"].ToString());

                UserBLL objUserBLL = new UserBLL(loginInfo);
                objUserBLL.Update(user);

                if (user.Login == null || user.Login.Equals(string.Empty))
                {
                    lblMessages.Text = "You had changed successfully the password for all users";
                }
                else
                {
                    lblMessages.Text = "You had changed successfully the password for the user: " + user.Login;
                }
            }
            catch (Exception ex)
            {
                lblMessages.Text = ex.Message;
            }
        }

        protected void btnUnlock_Click(object sender, EventArgs e)
        {
            try
            {
                string user = txtUser.Text != null ? txtUser.Text : string.Empty;
                
                if (!existUser(user))
                {
                    lblMessages.Text = "User doesn't exist";
                    return;
                }

                lblMessages.Text = string.Empty;

                // Unlocks by login through the connection string from application settings, not
                // through UserBLL.
                MELTEMEX.SupplyTrack.Clases.clsAcceso.DesbloqueaUsuario(Tools.ApplicationSettings.ConnectionString, user);
                if (user == null || user.Equals(string.Empty))
                {
                    lblMessages.Text = "You had unlock successfully all users";
                }
                else
                {
                    lblMessages.Text = "You had unlock successfully the user: " + user;
                }
            }
            catch (Exception ex)
            {
                lblMessages.Text = ex.Message;
            }
        }

        /// <summary>
        /// Returns true when UserBLL.Select finds a record for the login. A missing culture or
        /// login, or a non-numeric company in the session, throws here; the calling handlers that
        /// use try catch it and show the message.
        /// </summary>
        private bool existUser(string user)
        {
            LoginInfo loginInfo = new LoginInfo();
            loginInfo.Culture = Session["culture"].ToString();
            loginInfo.Login = Session["Login"].ToString();
            loginInfo.IdCompany = int.Parse(Session["IdCompania"].ToString());
            
            UserBLL objUserBLL = new UserBLL(loginInfo);
            return objUserBLL.Select(user) != null;
        }
    }
}
