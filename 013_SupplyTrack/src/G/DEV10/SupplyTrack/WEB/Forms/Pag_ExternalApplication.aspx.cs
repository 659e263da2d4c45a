/*
 * Manages external applications and their users with three panels: an application list, an
 * application editor with a grid of that application's users, and a user editor. The go_mode_*
 * methods choose the visible panel, load data through ExternalApplicationBLL and record the
 * current application and user ids in view state. The perform_* methods load or create an object,
 * copy the inputs into it with fill_from_controls, save or delete it, and then switch mode again.
 * Each button handler runs its work in try/catch, shows any exception message in lblErrorMessage,
 * and clears that label on success. The entity and owner drop-down lists are bound once, on the
 * first request.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using SupplyTrack.Objects;
using SupplyTrack.BLL;

namespace SupplyTrack.WEB.Forms {
    public partial class Pag_ExternalApplication : System.Web.UI.Page {

        #region temporal view-state variables

        /// <summary>
        /// Kept in ViewState so the id survives postbacks; null means no saved application is open,
        /// which makes Apply insert instead of update.
        /// </summary>
        private int? IdExternalApplication {
            get {
                return (int?)this.ViewState["IdExternalApplication"];
            }
            set {
                this.ViewState["IdExternalApplication"] = value;
            }
        }

        /// <summary>
        /// Null while a new user is being entered or outside the user editor; btnUserApply_Click
        /// uses it to choose between insert and update.
        /// </summary>
        private int? IdExternalUser {
            get {
                return (int?)this.ViewState["IdExternalUser"];
            }
            set {
                this.ViewState["IdExternalUser"] = value;
            }
        }

        #endregion temporal view-state variables
        #region modes

        /// <summary>
        /// Clears both ids after binding the list, so no later handler acts on a record that was
        /// open before.
        /// </summary>
        private void go_mode_list_app() {
            this.pnlAppList.Visible = true;
            this.pnlAppEdit.Visible = false;
            this.pnlUserEdit.Visible = false;
            {
                ExternalApplicationBLL objEB = new ExternalApplicationBLL(this.Session);
                this.grdApps.DataSource = objEB.SelectApplications();
                this.grdApps.DataBind();
            }
            this.IdExternalApplication = null;
            this.IdExternalUser = null;
        }

        /// <summary>
        /// With a null id this shows an empty form for a new application; with an id it loads the
        /// record and its users, throwing InvalidOperationException if the record is not found.
        /// </summary>
        private void go_mode_edit_app(int? id_app) {
            this.pnlAppList.Visible = false;
            this.pnlAppEdit.Visible = true;
            this.pnlUserEdit.Visible = false;
            string Id = "";
            string Name = "";
            string Entity = "";
            string SymKey = "";
            DateTime? StartUTC = null;
            DateTime? EndUTC = null;
            bool isActive = true;
            object usersList = null;
            if (id_app.HasValue) {
                ExternalApplicationBLL objEB = new ExternalApplicationBLL(this.Session);
                ExternalApplication objEA = objEB.SelectApplication(id_app.Value);
                if (objEA == null) { throw new InvalidOperationException(); }
                Id = objEA.ApplicationID;
                Name = objEA.ApplicationName;
                SymKey = objEA.SymmetricKey;
                StartUTC = objEA.StartDateUTC;
                EndUTC = objEA.EndDateUTC;
                isActive = objEA.Active;
                usersList = objEB.SelectUsers(objEA.IdExternalApplication);
            }
            this.txtAppID.Text = Id;
            this.txtAppName.Text = Name;
            this.ddlAppEntity.SelectedValue = Entity;
            this.txtAppSymKey.Text = SymKey;
            this.dtpAppStart.SelectedValue = StartUTC;
            this.dtpAppEnd.SelectedValue = EndUTC;
            this.chkAppActive.Checked = isActive;
            // Users can be added only to a saved application, because perform_apply_user needs
            // IdExternalApplication for a new user.
            this.btnUserNew.Enabled = id_app.HasValue;
            this.grdUsers.DataSource = usersList;
            this.grdUsers.DataBind();
            this.IdExternalApplication = id_app;
        }

        /// <summary>
        /// Same pattern as go_mode_edit_app: a null id gives an empty form with Active checked, and
        /// an unknown id throws.
        /// </summary>
        private void go_mode_edit_user(int? id_user) {
            this.pnlAppList.Visible = false;
            this.pnlAppEdit.Visible = false;
            this.pnlUserEdit.Visible = true;
            string Name = "";
            string Code = "";
            string UserId = "";
            DateTime? StartUTC = null;
            DateTime? EndUTC = null;
            bool isActive = true;
            if (id_user.HasValue) {
                ExternalApplicationBLL objEB = new ExternalApplicationBLL(this.Session);
                ExternalUser objEU = objEB.SelectUser(id_user.Value);
                if (objEU == null) { throw new InvalidOperationException(); }
                Name = objEU.UserName;
                Code = objEU.AccessCode;
                UserId = objEU.IdUser;
                StartUTC = objEU.StartDateUTC;
                EndUTC = objEU.EndDateUTC;
                isActive = objEU.Active;
            }
            this.txtUserName.Text = Name;
            this.txtUserCode.Text = Code;
            this.ddlUserOwner.Text = UserId;
            this.dtpUserStart.SelectedValue = StartUTC;
            this.dtpUserEnd.SelectedValue = EndUTC;
            this.chkUserActive.Checked = isActive;
            this.IdExternalUser = id_user;
        }

        /// <summary>
        /// A null id creates a new application and inserts it; otherwise the stored record is
        /// loaded, overwritten from the inputs and updated.
        /// </summary>
        private void perform_apply_app(int? id_app) {
            ExternalApplicationBLL objEB = new ExternalApplicationBLL(this.Session);
            ExternalApplication objEA;
            if (id_app.HasValue) {
                objEA = objEB.SelectApplication(id_app.Value);
                if (objEA == null) { throw new InvalidOperationException(); }
            }
            else {
                objEA = new ExternalApplication();
            }
            this.fill_from_controls(objEA);
            if (id_app.HasValue) {
                objEB.UpdateApplication(objEA);
            }
            else {
                objEB.InsertApplication(objEA);
            }
            // Reopens the editor through go_mode_edit_app, which reloads the application by
            // objEA's id and stores that id in view state.
            this.go_mode_edit_app(objEA.IdExternalApplication);
        }

        private void perform_delete_app(int id_app) {
            ExternalApplicationBLL objEB = new ExternalApplicationBLL(this.Session);
            ExternalApplication objEA = objEB.SelectApplication(id_app);
            if (objEA == null) { throw new InvalidOperationException(); }
            objEB.DeleteApplication(objEA);
            this.go_mode_list_app();
        }

        /// <summary>
        /// A new user is tied to the application open in the editor; without one this throws before
        /// anything is saved.
        /// </summary>
        private void perform_apply_user(int? id_user) {
            ExternalApplicationBLL objEB = new ExternalApplicationBLL(this.Session);
            ExternalUser objEU;
            if (id_user.HasValue) {
                objEU = objEB.SelectUser(id_user.Value);
                if (objEU == null) { throw new InvalidOperationException(); }
            }
            else {
                objEU = new ExternalUser();
                if (!this.IdExternalApplication.HasValue) { throw new InvalidOperationException(); }
                objEU.IdExternalApplication = this.IdExternalApplication.Value;
            }
            fill_from_controls(objEU);
            if (id_user.HasValue) {
                objEB.UpdateUser(objEU);
            }
            else {
                objEB.InsertUser(objEU);
            }
            this.go_mode_edit_user(objEU.IdExternalUser);
        }

        /// <summary>
        /// The owning application's id is read from the loaded user before deletion, then used to
        /// return to that application's editor.
        /// </summary>
        private void perform_delete_user(int id_user) {
            ExternalApplicationBLL objEB = new ExternalApplicationBLL(this.Session);
            ExternalUser objEU = objEB.SelectUser(id_user);
            if (objEU == null) { throw new InvalidOperationException(); }
            objEB.DeleteUser(objEU);
            this.go_mode_edit_app(objEU.IdExternalApplication);
        }

        #endregion modes
        #region control filling

        private void fill_from_controls(ExternalUser objEU) {
            objEU.UserName = this.txtUserName.Text;
            objEU.AccessCode = this.txtUserCode.Text;
            // The value is a login taken from user_list; the "(---)" placeholder gives an empty
            // string.
            objEU.IdUser = this.ddlUserOwner.SelectedValue;
            objEU.StartDateUTC = this.dtpUserStart.SelectedValue;
            objEU.EndDateUTC = this.dtpUserEnd.SelectedValue;
            objEU.Active = this.chkUserActive.Checked;
        }

        private void fill_from_controls(ExternalApplication objEA) {
            objEA.ApplicationID = this.txtAppID.Text;
            objEA.ApplicationName = this.txtAppName.Text;
            objEA.SymmetricKey = this.txtAppSymKey.Text;
            // .Value on an empty date picker throws InvalidOperationException before any save;
            // btnAppApply_Click then shows that message.
            objEA.StartDateUTC = this.dtpAppStart.SelectedValue.Value;
            objEA.EndDateUTC = this.dtpAppEnd.SelectedValue.Value;
            objEA.Active = this.chkAppActive.Checked;
        }

        #endregion control filling
        #region labels

        /// <summary>
        /// Display text for an entity id, as "NumeroEntidad / NombreCorto"; if the entity is not
        /// found it falls back to the number itself, for example 42 gives "42". It is protected, so
        /// page markup can call it.
        /// </summary>
        protected string entity_name(int IdEntity) {
            SupplyTrack.Objects.LoginInfo objInfo = SupplyTrack.Objects.LoginInfo.CurrentLoginInfo;
            EntidadBLL e = new EntidadBLL(objInfo);
            EntidadFinder ef = new EntidadFinder();
            ef.IdEntidad = IdEntity;
            Entidad entidad = e.SelectentityObjectById(ef);
            if (entidad != null) { return entidad.NumeroEntidad + " / " + entidad.NombreCorto; }
            else { return IdEntity.ToString(); }
        }

        /// <summary>
        /// Falls back to the numeric id when no application has that id.
        /// </summary>
        protected string application_name(int IdExternalApplication) {
            ExternalApplicationBLL bll_ = new ExternalApplicationBLL(this.Session);
            ExternalApplication obj_ = bll_.SelectApplication(IdExternalApplication);
            if (obj_ != null) { return obj_.ApplicationName; }
            else { return IdExternalApplication.ToString(); }
        }

        protected string user_name(string IdUser) {
            return IdUser;
        }

        #endregion labels
        #region select lists

        /// <summary>
        /// Sorts list items by their text with string.CompareTo, treating a null text as an empty
        /// string.
        /// </summary>
        static Comparison<ListItem> entity_item_order = delegate(ListItem a, ListItem b) {
            return (a.Text ?? "").CompareTo(b.Text ?? "");
        };

        static Comparison<ListItem> user_item_order = delegate(ListItem a, ListItem b) {
            return (a.Text ?? "").CompareTo(b.Text ?? "");
        };

        /// <summary>
        /// Builds the entity options with the entity id as the value. Type 'C' shows as "300* /
        /// RazonSocial". Other entities are prefixed with their parent's number, for example parent
        /// 100 and entity 205 give "100 / 205 / RazonSocial".
        /// </summary>
        private IList<ListItem> entity_list() {
            List<ListItem> list = new List<ListItem>();
            LoginInfo objInfo = LoginInfo.CurrentLoginInfo;
            EntidadBLL e = new EntidadBLL(objInfo);
            foreach (Entidad x1 in e.selectAllEntities()) {
                Entidad x2 = e.SelectentityObjectById(new EntidadFinder() { IdEntidad = x1.IdEntidadP });
                bool isCli = (x1.Tipo == 'C');
                // When no parent is found, the entity stands in as its own parent, so its number
                // appears twice.
                if (x2 == null) { x2 = x1; }
                ListItem i = new ListItem();
                i.Value = x1.IdEntidad.ToString();
                if (isCli) {
                    i.Text = x1.NumeroEntidad + "* / " + x1.RazonSocial;
                }
                else if (x2 != null) {
                    i.Text = x2.NumeroEntidad + " / " + x1.NumeroEntidad + " / " + x1.RazonSocial;
                }
                else {
                    i.Text = x1.NumeroEntidad + " / " + x1.RazonSocial;
                }
                list.Add(i);
            }
            // Sorting happens before the placeholder is inserted, so "(---)" stays first.
            list.Sort(entity_item_order);
            list.Insert(0, new ListItem("(---)", ""));
            return list;
        }

        /// <summary>
        /// Each user shows as "Name (Login)" with the login as the value, which fill_from_controls
        /// stores as the user's owner.
        /// </summary>
        private IList<ListItem> user_list() {
            List<ListItem> list = new List<ListItem>();
            LoginInfo objInfo = LoginInfo.CurrentLoginInfo;
            UserBLL e = new UserBLL(objInfo);
            foreach (User u in e.SelectUserName()) {
                ListItem i = new ListItem();
                i.Text = u.Name + " (" + u.Login + ")";
                i.Value = u.Login;
                list.Add(i);
            }
            list.Sort(user_item_order);
            list.Insert(0, new ListItem("(---)", ""));
            return list;
        }

        #endregion select lists
        #region events

        /// <summary>
        /// The drop-down lists are bound only on the first request; on postbacks their items come
        /// back from view state. "Text" and "Value" name ListItem properties.
        /// </summary>
        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
            if (!this.IsPostBack) {
                this.ddlAppEntity.DataTextField = "Text";
                this.ddlAppEntity.DataValueField = "Value";
                this.ddlAppEntity.DataSource = this.entity_list();
                this.ddlAppEntity.DataBind();
                this.ddlUserOwner.DataTextField = "Text";
                this.ddlUserOwner.DataValueField = "Value";
                this.ddlUserOwner.DataSource = this.user_list();
                this.ddlUserOwner.DataBind();
                this.go_mode_list_app();
            }
        }

        protected void btnAppNew_Click(object sender, EventArgs e) {
            try {
                this.go_mode_edit_app(null);
                this.lblErrorMessage.Text = "";
            }
            catch (Exception ex) {
                this.lblErrorMessage.Text = ex.Message ?? ex.ToString();
            }
        }

        /// <summary>
        /// The edit button's CommandArgument carries the application id; a sender that is not a
        /// Button, or an argument that is not an integer, raises InvalidOperationException, and its
        /// message is shown.
        /// </summary>
        protected void btnAppEdit_Click(object sender, EventArgs e) {
            try {
                if (sender is Button) {
                    int x;
                    if (int.TryParse((sender as Button).CommandArgument, out x)) {
                        this.go_mode_edit_app(x);
                    }
                    else { throw new InvalidOperationException(); }
                }
                else { throw new InvalidOperationException(); }
                this.lblErrorMessage.Text = "";
            }
            catch (Exception ex) {
                this.lblErrorMessage.Text = ex.Message ?? ex.ToString();
            }
        }

        /// <summary>
        /// The view-state id decides the action: null inserts a new application, and a value
        /// updates that application.
        /// </summary>
        protected void btnAppApply_Click(object sender, EventArgs e) {
            try {
                this.perform_apply_app(this.IdExternalApplication);
                this.lblErrorMessage.Text = "";
            }
            catch (Exception ex) {
                this.lblErrorMessage.Text = ex.Message ?? ex.ToString();
            }
        }

        /// <summary>
        /// Delete works only on an application that was opened from the list or already saved.
        /// </summary>
        protected void btnAppDelete_Click(object sender, EventArgs e) {
            try {
                if (this.IdExternalApplication.HasValue) {
                    this.perform_delete_app(this.IdExternalApplication.Value);
                }
                else {
                    throw new InvalidOperationException();
                }
                this.lblErrorMessage.Text = "";
            }
            catch (Exception ex) {
                this.lblErrorMessage.Text = ex.Message ?? ex.ToString();
            }
        }

        protected void btnAppCancel_Click(object sender, EventArgs e) {
            try {
                this.go_mode_list_app();
                this.lblErrorMessage.Text = "";
            }
            catch (Exception ex) {
                this.lblErrorMessage.Text = ex.Message ?? ex.ToString();
            }
        }

        protected void btnUserNew_Click(object sender, EventArgs e) {
            try {
                this.go_mode_edit_user(null);
                this.lblErrorMessage.Text = "";
            }
            catch (Exception ex) {
                this.lblErrorMessage.Text = ex.Message ?? ex.ToString();
            }
        }

        /// <summary>
        /// Same as btnAppEdit_Click, with CommandArgument carrying the user id.
        /// </summary>
        protected void btnUserEdit_Click(object sender, EventArgs e) {
            try {
                if (sender is Button) {
                    int x;
                    if (int.TryParse((sender as Button).CommandArgument, out x)) {
                        this.go_mode_edit_user(x);
                    }
                    else { throw new InvalidOperationException(); }
                }
                else { throw new InvalidOperationException(); }
                this.lblErrorMessage.Text = "";
            }
            catch (Exception ex) {
                this.lblErrorMessage.Text = ex.Message ?? ex.ToString();
            }
        }

        protected void btnUserApply_Click(object sender, EventArgs e) {
            try {
                this.perform_apply_user(this.IdExternalUser);
                this.lblErrorMessage.Text = "";
            }
            catch (Exception ex) {
                this.lblErrorMessage.Text = ex.Message ?? ex.ToString();
            }
        }

        protected void btnUserDelete_Click(object sender, EventArgs e) {
            try {
                if (this.IdExternalUser.HasValue) {
                    this.perform_delete_user(this.IdExternalUser.Value);
                }
                else {
                    throw new InvalidOperationException();
                }
                this.lblErrorMessage.Text = "";
            }
            catch (Exception ex) {
                this.lblErrorMessage.Text = ex.Message ?? ex.ToString();
            }
        }

        /// <summary>
        /// Returns to the user's owning application when a saved user is open, otherwise to the
        /// current application, and otherwise to the list.
        /// </summary>
        protected void btnUserCancel_Click(object sender, EventArgs e) {
            try {
                if (this.IdExternalUser.HasValue) {
                    ExternalApplicationBLL objEB = new ExternalApplicationBLL(this.Session);
                    ExternalUser objEU = objEB.SelectUser(this.IdExternalUser.Value);
                    this.go_mode_edit_app(objEU.IdExternalApplication);
                }
                else if (this.IdExternalApplication.HasValue) {
                    this.go_mode_edit_app(this.IdExternalApplication);
                }
                else {
                    this.go_mode_list_app();
                }
                this.lblErrorMessage.Text = "";
            }
            catch (Exception ex) {
                this.lblErrorMessage.Text = ex.Message ?? ex.ToString();
            }
        }

        #endregion events
        /// <summary>
        /// Hides the inherited Page.Session, so every this.Session in this class is a new
        /// ServerSession instance for each access.
        /// </summary>
        private SupplyTrack.InventoryEngine.ServerSession Session {
            get {
                return new SupplyTrack.InventoryEngine.ServerSession();
            }
        }

    }

}
