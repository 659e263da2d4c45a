/*
 * Manages per-login records holding an RFC, a name, two passwords, a key file and a certificate
 * file, each with a list of consult RFCs attached. Page_Load checks a role and, on the first
 * request, fills the result grid and the dialog grid. Selecting a result row stores its id in
 * ViewState and reloads the form through fillAllData. Every handler shares the ViewState keys
 * AddNewEntry and IdFIELXUser: btnApply_OnClick uses them to choose between insert and update, and
 * the consult-RFC handlers need IdFIELXUser set first. The required-field validators for files and
 * passwords are switched on for new entries and after a save, and off when an existing row is
 * selected.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

using System.Collections.Generic;
using System.Data;


using DrameTec.Calendar2;
using DrameTec.Flyout2;
using DrameTec.ComboBox;
using SupplyTrack.Objects;
using SupplyTrack.BLL;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_FIELXUsuario : SupplyTrackPage
    {
        protected System.Resources.ResourceManager LocRM;

        public class TipoFigura
        {
            private string idf;
            private string idg;

            public string IdMVTipoFigura { get { return idf; } set { idf = value; } }
            public string Descripcion { get { return idg; } set { idg = value; } }
        }

        /// <summary>
        /// A PopUp query-string key with any value swaps in the popup master page; this has to
        /// happen in PreInit, because the master page can no longer be changed after that stage.
        /// </summary>
        protected override void OnPreInit(EventArgs e)
        {
            if (Request.QueryString["PopUp"] != null)
                MasterPageFile = "~/web/masters/pop_MasterDefault.Master";

            base.OnPreInit(e);
        }

        #region Form_Controls_Events

        protected void Page_Load(object sender, EventArgs e)
        {
            LoginInfo loginfo = LoginInfo.CurrentLoginInfo;
            FIELXUsuarioBLL fielBLL = new FIELXUsuarioBLL(loginfo);
            FIELXUserRFCConsultBLL rfcConsultBLL = new FIELXUserRFCConsultBLL(loginfo);

            SecurityBLL security = new SecurityBLL(loginfo);
            // The role check runs on every request, postbacks included; the one-argument
            // Response.Redirect ends the response, so the rest of the load never runs for users
            // without the role.
            if (security.IsInRole("1765") == false)
            {
                Response.Redirect("~/Formas/noacceso.aspx");
            }

            if (!IsPostBack)
            {
                // AddNewEntry "1" marks the form as holding a new record, so the first Apply
                // inserts rather than updates.
                ViewState["AddNewEntry"] = "1";
                txtName.Text = fielBLL.getUserName().ToString();

                DataSet userFIELInfo = fielBLL.SelectRFCsByUser();

                // Id 0 is passed because no record is selected yet; the dialog grid is only bound
                // when the user's record set is non-null.
                DataSet userRFCConsultFIELInfo = rfcConsultBLL.SelectRFCConsultaByFIELXUserId(0);
                if (userFIELInfo != null)
                {
                    fillResultGrid(userFIELInfo);
                    fillDialogGrid(userRFCConsultFIELInfo);
                }

                // A new entry needs both uploaded files and both passwords, so their validators
                // start enabled.
                rfvKeyFile.Enabled = true;
                rfvCertificateFile.Enabled = true;
                rfvPasswordFIEL.Enabled = true;
                rfvPasswordWS.Enabled = true;

            }
        }

        /// <summary>
        /// Binds the current culture's MVTipoFigura rows, with Descripcion as the text and
        /// IdMVTipoFigura as the value. The "(---)" item with value -1 is inserted after DataBind,
        /// since binding replaces any items added before it.
        /// </summary>
        protected void fillddlTipoFigura(DropDownList ddl)
        {
            LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;
            System.Web.UI.WebControls.ListItem defaultOption = new System.Web.UI.WebControls.ListItem("(---)", "-1");
            
            MVTipoFiguraBLL mvTipoFiguraBLL = new MVTipoFiguraBLL(loginInfo);
            IList<MVTipoFigura> mvTipoFiguraList = new List<MVTipoFigura>();

            mvTipoFiguraList = mvTipoFiguraBLL.SelectMVTipoFiguraByCulture(loginInfo.Culture);

            ddl.Items.Clear();
            ddl.DataTextField = "Descripcion";
            ddl.DataValueField = "IdMVTipoFigura";
            ddl.DataSource = mvTipoFiguraList;
            ddl.DataBind();

            ddl.Items.Insert(0, defaultOption);
        }

        /// <summary>
        /// Reloads the whole form for record id: the result grid shows all of the user's records,
        /// the text fields come from the single record, and the dialog grid from that record's
        /// consult RFCs. txtName is overwritten last with the login user's name, so the Name column
        /// loaded by fillUserInfo does not stay on screen.
        /// </summary>
        protected void fillAllData(int id)
        {
            FIELXUsuarioBLL fielBLL = new FIELXUsuarioBLL(LoginInfo.CurrentLoginInfo);
            FIELXUserRFCConsultBLL rfcConsultBLL = new FIELXUserRFCConsultBLL(LoginInfo.CurrentLoginInfo);

            DataSet result = fielBLL.SelectRFCsByUser();

            DataSet userFIELInfo = fielBLL.SelectRFCsById(id);
            DataSet userRFCConsultFIELInfo = rfcConsultBLL.SelectRFCConsultaByFIELXUserId(id);

            fillUserInfo(userFIELInfo);
            fillResultGrid(result);
            fillDialogGrid(userRFCConsultFIELInfo);

            txtName.Text = fielBLL.getUserName().ToString();
        }

        /// <summary>
        /// Reads only the first row of the first table; the Active cast needs a non-null boolean in
        /// that column. With no rows, clearFields puts the form back into new-entry mode.
        /// </summary>
        protected void fillUserInfo(DataSet userFIELInfo)
        {

            if (userFIELInfo.Tables[0].Rows.Count > 0)
            {
                txtRFC.Text = userFIELInfo.Tables[0].Rows[0]["RFC"].ToString();
                txtName.Text = userFIELInfo.Tables[0].Rows[0]["Name"].ToString();
                lblVKeyFile.Text = userFIELInfo.Tables[0].Rows[0]["KeyFileName"].ToString();
                lblVCertificateFile.Text = userFIELInfo.Tables[0].Rows[0]["CertificateFileName"].ToString();
                // Password boxes are emptied rather than filled, so an update left with empty
                // boxes keeps the stored passwords (see setFormData(int)).
                txtPasswordFIEL.Text = string.Empty;
                txtPasswordWS.Text = string.Empty;
                chkActive.Checked = (bool)userFIELInfo.Tables[0].Rows[0]["Active"];

                btnRFCsConsulta.Enabled = true;
            }
            else
            {
                clearFields();
            }
        }

        /// <summary>
        /// Sets AddNewEntry to "1" so the next Apply inserts, but leaves IdFIELXUser in ViewState
        /// as it was.
        /// </summary>
        protected void clearFields()
        {
            ViewState["AddNewEntry"] = "1";
            txtRFC.Text = string.Empty;
            txtName.Text = string.Empty;
            lblVCertificateFile.Text = string.Empty;
            lblVKeyFile.Text = string.Empty;
            txtPasswordFIEL.Text = string.Empty;
            txtPasswordWS.Text = string.Empty;
            chkActive.Checked = false;

            // With no saved record there is nothing to attach consult RFCs to, so the dialog
            // button is disabled.
            btnRFCsConsulta.Enabled = false;
        }

        /// <summary>
        /// Requires IdFIELXUser in ViewState, which is set by a result-grid selection or a
        /// successful save. idTipoFigura must be an integer string; the "(---)" placeholder arrives
        /// as -1.
        /// </summary>
        protected void addRFCsConsulta(string RFC, string nombre, string idTipoFigura)
        {
            FIELXUserRFCConsultBLL fielBLL = new FIELXUserRFCConsultBLL(LoginInfo.CurrentLoginInfo);
            FIELXUserRFCConsult itemRFC = new FIELXUserRFCConsult();

            itemRFC.IdMVTipoFigura = Convert.ToInt32(idTipoFigura);
            itemRFC.IdFIELXUser = Convert.ToInt32(ViewState["IdFIELXUser"].ToString());
            itemRFC.RFC = RFC;
            itemRFC.Nombre = nombre;

            fielBLL.InsertFIELXUserRFCConsult(itemRFC);
        }

        #endregion

        #region General_Methods
        protected void btnClearFields_OnClick(object sender, EventArgs e)
        {
            clearFields();
        }

        /// <summary>
        /// Switches to edit mode for the chosen record. File and password validators are turned
        /// off, so the user can save without uploading again or retyping passwords, because
        /// setFormData(int) falls back to the stored values.
        /// </summary>
        protected void grdResult_SelectedIndexChanged(object sender, EventArgs e)
        {
            ViewState["AddNewEntry"] = "0";
            ViewState["IdFIELXUser"] = grdResult.SelectedValue.ToString();

            rfvKeyFile.Enabled = false;
            rfvCertificateFile.Enabled = false;
            rfvPasswordFIEL.Enabled = false;
            rfvPasswordWS.Enabled = false;

            fillAllData(Convert.ToInt32(ViewState["IdFIELXUser"].ToString()));
        }

        /// <summary>
        /// Only the AddRFC command inserts, reading its values from the footer controls; after any
        /// command the form is reloaded for the current record so the dialog grid reflects the
        /// change.
        /// </summary>
        protected void grddlgRFC_RowCommand(object source, GridViewCommandEventArgs e)
        {
            if (e.CommandName.CompareTo("AddRFC") == 0)
            {
                TextBox machine_name_txt_ = grddlgRFC.FooterRow.FindControl("txtdlggrdRFC") as TextBox;
                TextBox machine_type_txt_ = grddlgRFC.FooterRow.FindControl("txtdlggrdNombre") as TextBox;
                DropDownList ddlRFCTipoFigura = (DropDownList)grddlgRFC.FooterRow.FindControl("ddldlgRFCsTipoFigura");

                addRFCsConsulta(machine_name_txt_.Text.ToString(), machine_type_txt_.Text.ToString(), ddlRFCTipoFigura.SelectedValue);
            }
            fillAllData(Convert.ToInt32(ViewState["IdFIELXUser"].ToString()));
        }

        /// <summary>
        /// e.Keys[0] is the first data-key value of the deleted row. Afterwards the form is
        /// reloaded with id -1; when that lookup returns no row, fillUserInfo clears the fields.
        /// </summary>
        protected void grdResult_OnRowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            FIELXUsuarioBLL fielBLL = new FIELXUsuarioBLL(LoginInfo.CurrentLoginInfo);
            int idFIELXUser = Convert.ToInt32(e.Keys[0]);

            fielBLL.DeleteFIELXUserByID(idFIELXUser);
            fillAllData(-1);
        }

        protected void grddlgRFC_OnRowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            FIELXUserRFCConsultBLL fiel_rfc_BLL = new FIELXUserRFCConsultBLL(LoginInfo.CurrentLoginInfo);

            int idFIELXUserRfcConsult = Convert.ToInt32(e.Keys[0]);

            fiel_rfc_BLL.DeleteFIELXUserRFCConsultByID(idFIELXUserRfcConsult);
            fillAllData(Convert.ToInt32(ViewState["IdFIELXUser"].ToString()));
        }

        /// <summary>
        /// Same reset as clearFields, plus the validators switched back on and the name box
        /// refilled with the login user's name.
        /// </summary>
        protected void btnNew_OnClick(object sender, EventArgs e)
        {
            LoginInfo loginfo = LoginInfo.CurrentLoginInfo;
            FIELXUsuarioBLL fielBLL = new FIELXUsuarioBLL(loginfo);

            rfvKeyFile.Enabled = true;
            rfvCertificateFile.Enabled = true;
            rfvPasswordFIEL.Enabled = true;
            rfvPasswordWS.Enabled = true;

            ViewState["AddNewEntry"] = "1";
            clearFields();
            txtName.Text = fielBLL.getUserName().ToString();
        }

        /// <summary>
        /// Decides between insert and update, then moves the form into edit mode for the saved
        /// record. An insert that returns 0 (missing files or an exception) leaves ViewState and
        /// the form unchanged, with the message shown in lblError.
        /// </summary>
        protected void btnApply_OnClick(object sender, EventArgs e)
        {
            bool addNewEntry = false;
            int idFIELXUser = 0;

            if (ViewState["AddNewEntry"] != null)
            {
                addNewEntry = ViewState["AddNewEntry"].ToString() == "1";
            }

            // hdnCleared is a hidden input set outside this class; "1" forces an insert even when
            // ViewState says edit, and it is reset to "0" so this applies only once.
            if (hdnCleared.Value == "1")
            {
                hdnCleared.Value = "0";
                addNewEntry = true;
            }

            if (addNewEntry)
            {
                idFIELXUser = setFormData();
            }
            else
            {
                // setFormData(int) returns nothing, so on the update path the id comes from
                // ViewState and the reload below runs whenever that id is positive.
                idFIELXUser = Convert.ToInt32(ViewState["IdFIELXUser"].ToString());

                setFormData(idFIELXUser);
            }

            if (idFIELXUser > 0)
            {
                fillAllData(idFIELXUser);

                // Storing the id with AddNewEntry "0" makes a second Apply update the same record;
                // for example, an insert that returns 42 means the next click updates record 42.
                ViewState["AddNewEntry"] = "0";
                ViewState["IdFIELXUser"] = idFIELXUser;

                rfvKeyFile.Enabled = true;
                rfvCertificateFile.Enabled = true;
                rfvPasswordFIEL.Enabled = true;
                rfvPasswordWS.Enabled = true;

                btnRFCsConsulta.Enabled = true;
            }
        }

        /// <summary>
        /// Inserts a new record only when both uploads carry a file; otherwise it writes a message
        /// to lblError and returns 0 without calling the BLL. Any exception from the insert is
        /// shown in lblError and also gives 0. On success the new id is stored in ViewState and
        /// returned.
        /// </summary>
        private int setFormData()
        {
            int insertedIdFIEL = 0;
            FIELXUsuarioBLL fiel = new FIELXUsuarioBLL(LoginInfo.CurrentLoginInfo);

            FIELXUsuario itemFIELInfo = new FIELXUsuario();

            itemFIELInfo.UserLogin = LoginInfo.CurrentLoginInfo.Login;
            itemFIELInfo.RFC = txtRFC.Text.ToString();
            itemFIELInfo.Name = txtName.Text.ToString();
            itemFIELInfo.PasswordFiel = txtPasswordFIEL.Text.ToString();
            itemFIELInfo.PasswordWS = txtPasswordWS.Text.ToString();
            itemFIELInfo.CertificateFile = UploadCertificateFile.FileBytes;
            itemFIELInfo.CertificateFileName = UploadCertificateFile.FileName;
            itemFIELInfo.KeyFile = UploadKeyFile.FileBytes;
            itemFIELInfo.KeyFileName = UploadKeyFile.FileName;
            itemFIELInfo.Active = chkActive.Checked;
            itemFIELInfo.IdCompany = LoginInfo.CurrentLoginInfo.IdCompany;

            if ((UploadKeyFile.HasFile) && (UploadCertificateFile.HasFile))
            {
                try
                {
                    insertedIdFIEL = fiel.InsertFIELXUser(itemFIELInfo);
                    ViewState["IdFIELXUser"] = insertedIdFIEL.ToString();
                    lblError.Text = "";
                }
                catch (Exception err)
                {
                    lblError.Text = err.Message;
                    return 0;
                }
            }
            else
            {
                lblError.Text = "New Entries Must Have Uploaded Both Files";
            }

            return insertedIdFIEL;
        }

        /// <summary>
        /// Updates the existing record id using the values in the form controls.
        /// </summary>
        private void setFormData(int id)
        {
            FIELXUsuarioBLL fiel = new FIELXUsuarioBLL(LoginInfo.CurrentLoginInfo);

            FIELXUsuario itemFIELInfo = new FIELXUsuario();

            itemFIELInfo.IdFIELXUser = id;
            itemFIELInfo.UserLogin = LoginInfo.CurrentLoginInfo.Login;
            itemFIELInfo.RFC = txtRFC.Text.ToString();
            itemFIELInfo.Name = txtName.Text.ToString();
            itemFIELInfo.PasswordFiel = txtPasswordFIEL.Text.ToString();
            itemFIELInfo.PasswordWS = txtPasswordWS.Text.ToString();

            // An empty password box means keep the stored value. The record is read once by id,
            // and each empty password is taken from its column, while a typed password always
            // wins. For example, with FIEL typed and WS empty, only PasswordWS comes from the
            // stored row.
            if (string.IsNullOrEmpty(itemFIELInfo.PasswordFiel) || string.IsNullOrEmpty(itemFIELInfo.PasswordWS))
            {
                DataSet storedInfo = fiel.SelectRFCsById(id);
                if (storedInfo != null && storedInfo.Tables[0].Rows.Count > 0)
                {
                    if (string.IsNullOrEmpty(itemFIELInfo.PasswordFiel))
                        itemFIELInfo.PasswordFiel = storedInfo.Tables[0].Rows[0]["PasswordFiel"].ToString();
                    if (string.IsNullOrEmpty(itemFIELInfo.PasswordWS))
                        itemFIELInfo.PasswordWS = storedInfo.Tables[0].Rows[0]["PasswordWS"].ToString();
                }
            }
            itemFIELInfo.CertificateFile = UploadCertificateFile.FileBytes;
            itemFIELInfo.CertificateFileName = UploadCertificateFile.FileName;
            itemFIELInfo.KeyFile = UploadKeyFile.FileBytes;
            itemFIELInfo.KeyFileName = UploadKeyFile.FileName;
            itemFIELInfo.Active = chkActive.Checked;
            itemFIELInfo.IdCompany = LoginInfo.CurrentLoginInfo.IdCompany;

            // Both uploads must carry a file for the files to be replaced; with either one
            // missing, UpdateFIELXUserNoFiles is used instead.
            if ((UploadKeyFile.HasFile) && (UploadCertificateFile.HasFile))
            {
                fiel.UpdateFIELXUser(itemFIELInfo);
            }
            else
            {
                fiel.UpdateFIELXUserNoFiles(itemFIELInfo);
            }
        }

        private void fillResultGrid(DataSet userFIELInfo)
        {
            grdResult.DataSource = userFIELInfo;
            grdResult.DataBind();
        }

        /// <summary>
        /// A GridView renders no footer when it has no data rows, and the footer holds the add
        /// controls. An empty table therefore gets one blank row, which is then hidden. The DataSet
        /// passed in is changed by this. For example, with zero consult RFCs one blank row is bound
        /// and Rows[0].Visible is false.
        /// </summary>
        private void fillDialogGrid(DataSet userFIELInfo)
        {
            bool dummyRow = (userFIELInfo.Tables[0].Rows.Count < 1);
            if (dummyRow)
            {
                userFIELInfo.Tables[0].Rows.Add(userFIELInfo.Tables[0].NewRow());
            }
            grddlgRFC.DataSource = userFIELInfo;
            grddlgRFC.DataBind();

            grddlgRFC.Rows[0].Visible = !dummyRow;
        }

        /// <summary>
        /// Fills the type list in the footer on every bind. The input boxes and the list get
        /// visibility:hidden, which keeps their layout space. The edit and cancel buttons get
        /// display:none, which removes them, so only the add button stays shown.
        /// </summary>
        protected void grddlgRFC_RowDataBound(Object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.Footer)
            {

                DropDownList ddlTipoFigura = (DropDownList)e.Row.FindControl("ddldlgRFCsTipoFigura");
                if (ddlTipoFigura != null)
                {
                    fillddlTipoFigura(ddlTipoFigura);
                }

                TextBox txtdlggrdRFC = (TextBox)e.Row.FindControl("txtdlggrdRFC");
                if (txtdlggrdRFC != null)
                    txtdlggrdRFC.Style["visibility"] = "hidden";

                TextBox txtdlggrdNombre = (TextBox)e.Row.FindControl("txtdlggrdNombre");
                if (txtdlggrdNombre != null)
                    txtdlggrdNombre.Style["visibility"] = "hidden";

                DropDownList ddldlgRFCsTipoFigura = (DropDownList)e.Row.FindControl("ddldlgRFCsTipoFigura");
                if (ddldlgRFCsTipoFigura != null)
                    ddldlgRFCsTipoFigura.Style["visibility"] = "hidden"; ;

                Button btnEditRFCConsulta = (Button)e.Row.FindControl("btnEditRFCConsulta");
                if (btnEditRFCConsulta != null)
                    btnEditRFCConsulta.Style["display"] = "none";

                Button btnCancelRFCConsulta = (Button)e.Row.FindControl("btnCancelRFCConsulta");
                if (btnCancelRFCConsulta != null)
                    btnCancelRFCConsulta.Style["display"] = "none";

                Button btnAddRFCConsulta = (Button)e.Row.FindControl("btnAddRFCConsulta");
                if (btnAddRFCConsulta != null)
                    btnAddRFCConsulta.Style["display"] = "inline";
            }
        }
        #endregion
    }
}
