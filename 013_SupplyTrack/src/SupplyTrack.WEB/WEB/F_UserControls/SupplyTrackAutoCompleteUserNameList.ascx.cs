/*
 * Keeps a list of selected users for an autocomplete picker as two ViewState lists, one of logins
 * and one of display names, which are read and written together. Assigning ListLogin rebuilds the
 * name list from the business layer. Adding takes the name and login from hidden fields and stores
 * both only when the login is new. Deleting works by postback: OnPreRender renders a Delete link
 * per name that posts back through btnDeleteUser with the name as argument, and OnLoad removes
 * that name and then the logins of every user carrying it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using System.Text;
using SupplyTrack.Controls;

namespace SupplyTrack.WEB.UserControls
{
    /// <summary>
    /// Control que accede al Web Services de Plataforma para
    /// obtener el Nombre de Usuario de la Plataforma
    /// contiene un objeto de tipo Clase para llamar al WebService
    /// Proporciona todo lo necesario para trabajar con los 
    /// Eventos de AutoComplete y las listas
    /// </summary>
    public class SupplyTrackAutoCompleteUserNameList : System.Web.UI.UserControl
    {
        protected UpdatePanel pnlAutocomUser;
        protected TextBox txtAutoComplete;
        protected Button btnAddUser;
        protected HiddenField hfdName;
        protected HiddenField hfdlogin;
        protected Literal literlalist;
        protected Button btnDeleteUser;
        protected ScriptSection sse;

        /// <summary>
        /// Clase para llamar al WebService
        /// </summary>
        public WebService clsWebService = new WebService();

        /// <summary>
        /// Regresa la URL del Servcio Web de Plataforma
        /// </summary>
        public string URLWebService
        {
            get { return clsWebService.URLWS(WService.User); }
        }

        /// <summary>
        /// Sirve para saber si se desea editar
        /// </summary>
        private bool edit;
        /// <summary>
        /// Backed by a plain field, not ViewState, so the hosting page must set it on every request
        /// or it reverts to false.
        /// </summary>
        public bool Edit
        {
            get { return edit; }
            set { edit = value; }
        }

        /// <summary>
        /// Lista de Logines
        /// </summary>
        public IList<string> ListLogin
        {
            get { return Loginls; }
            set
            {
                // A null assignment is ignored and leaves both lists as they were.
                if (value != null)
                {
                    Loginls = value;

                    LoginInfo loginInfo = new LoginInfo();
                    UserBLL userBLL = new UserBLL(loginInfo);
                    UserFinder userFinder = new UserFinder();

                    IList<User> userList = new List<User>();
                    IList<string> userNameList = new List<string>();

                    // Every user returned for a login adds one name, so a login with no match adds
                    // nothing and a login matching two users adds two; for logins ["a","b"] with
                    // one user each, UserName becomes [name of a, name of b].
                    foreach (string login in Loginls)
                    {
                        userFinder.Login = login;
                        userList = userBLL.SelectByLogin(userFinder);

                        foreach (User userTemp in userList)
                        {
                            userNameList.Add(userTemp.Name);
                        }
                    }

                    // The name list is replaced as a whole, not merged with earlier names.
                    UserName = userNameList;
                }
            }
        }

        #region Propiedades

        /// <summary>
        /// Lista de Logines
        /// </summary>
        private IList <string> Loginls
        {
            // When ViewState has no entry, a new empty list is returned without being stored, so
            // changes to it are lost unless the setter is called.
            get { return ViewState["Loginlst"] == null ? new List<string>() : (IList <string>)ViewState["Loginlst"]; }
            set { ViewState["Loginlst"] = value; }
        }

        /// <summary>
        /// Lista de Nombres de Usuario
        /// </summary>
        private IList <string> UserName
        {
            get { return ViewState["listUserName"] == null ? new List<string>() : (IList <string>)ViewState["listUserName"]; }
            set { ViewState["listUserName"] = value; }
        }

        #endregion

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // These are the standard ASP.NET postback fields filled by __doPostBack, here carrying
            // the name rendered into a Delete link.
            string p = Request.Params["__EVENTARGUMENT"];
            string t = Request.Params["__EVENTTARGET"];

            // The target is not compared with btnDeleteUser, so any postback whose argument equals
            // a stored name removes that name.
            if (p != null && t != null && (p != string.Empty && t != string.Empty))
            {
                // Remove changes the list object held in ViewState, so the removal persists
                // without reassigning, and it returns false when the name is absent, which skips
                // the login cleanup.
                if (UserName.Remove(p))
                {
                    RemoveLogin(p);
                }
            }
        }

        protected override void OnPreRender(EventArgs e)
        {
            StringBuilder list = new StringBuilder();

            // The getter never returns null, so this always runs and an empty list renders an
            // empty div.
            if (UserName != null)
            {
                list.Append("<div>");

                foreach (string UserN in UserName)
                {
                    if (Edit)
                    {
                        list.Append("<a ");
                        list.Append("class=\"TextSmallNormalGreen\" ");
                        list.Append("onclick=\"");
                        // The postback reference names btnDeleteUser as target and the user name
                        // as argument; it is attribute-encoded because it sits inside a
                        // double-quoted onclick.
                        list.Append(HttpUtility.HtmlAttributeEncode(this.Page.ClientScript.GetPostBackEventReference(
                                                    new PostBackOptions(btnDeleteUser, UserN))));
                        list.Append("\">Delete</a>&nbsp;");
                    }
                    list.Append("<label>");
                    list.Append(HttpUtility.HtmlEncode(UserN));
                    list.Append("</label><br/>");
                }
                list.Append("</div>");

                literlalist.Text = list.ToString();
            }

            base.OnPreRender(e);

            // Runs on every render, so the textbox shows or hides to match the current Edit value.
            if (Edit)
            {
                txtAutoComplete.Style.Add("display", "block");
            }
            else
            {
                txtAutoComplete.Style.Add("display", "none");
            }
        }

        protected void btnAddUser_Click(object sender, EventArgs e)
        {
            string hfdUser = hfdName.Value;
            string hfdLogin = hfdlogin.Value;

            // Only the login is checked for empty; an empty name is still stored next to a valid
            // login.
            if (hfdLogin != string.Empty)
            {
                // The name is added only when the login was new, which keeps the two lists the
                // same length.
                if (SaveLogin(hfdLogin))
                {
                    IList<string> list = new List<string>();
                    list = UserName;
                    list.Add(hfdUser);

                    UserName = list;
                }
            }

            // The textbox is cleared even when nothing was added.
            txtAutoComplete.Text = string.Empty;
        }

        protected bool SaveLogin(string login)
        {
            bool exit = false;

            IList<string> list = new List<string>();
            // When ViewState already holds the list, Add changes it in place; the reassignment
            // below also stores it when the getter returned a fresh list.
            list = Loginls;
            if (!Loginls.Contains(login))
            {
                list.Add(login);
                exit = true;
            }

            Loginls = list;

            return exit;
        }

        /// <summary>
        /// The lookup is by display name, so when two users share a name the logins of both are
        /// removed while only one name entry was removed.
        /// </summary>
        protected void RemoveLogin(string Name)
        {
            LoginInfo loginInfo = new LoginInfo();
            UserBLL userBLL = new UserBLL(loginInfo);
            UserFinder userFinder = new UserFinder();

            IList<SupplyTrack.Objects.User> list = new List<SupplyTrack.Objects.User>();

            userFinder.UserName = Name;

            list = userBLL.SelectByUserName(userFinder);
            foreach (SupplyTrack.Objects.User user in list)
            {
                Loginls.Remove(user.Login);
            }
        }
    }
}
