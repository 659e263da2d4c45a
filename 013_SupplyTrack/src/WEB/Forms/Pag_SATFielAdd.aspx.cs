/*
 * Web form that creates, edits and logically deletes FIEL records, each holding a code, RFC, name,
 * CIEC and ANAM credentials, key and certificate uploads, import and export kinds and two flags,
 * plus the list of companies linked to it. The IdFIEL query-string value selects edit mode.
 * Page_Load fills the form through Buscar, and btnApply_Click then updates that record; without
 * IdFIEL the same button inserts a new one. The company list behaves differently in each mode: in
 * edit mode every add or remove writes to the database at once, while in new mode the chosen
 * company ids are kept as a comma-separated string in ViewState["IdsCompaniesFiel"] until the
 * insert writes them. Two role checks decide whether the page opens at all and whether it can be
 * edited.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml.Linq;
using System.Xml.XPath;
using System.Web.UI.HtmlControls;
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using System.IO;
using System.Security.Cryptography;
using System.Web.Services;

namespace SupplyTrack.WEB.Forms
{
    public class Pag_SATFielAdd : System.Web.UI.Page
    {
        protected System.Resources.ResourceManager LocRM;
        protected System.Web.UI.ScriptManager ScriptManager1;

        /// <summary>
        /// Holds the id of the loaded record; btnApply_Click takes the update path when it is
        /// non-empty and the insert path when it is empty.
        /// </summary>
        protected System.Web.UI.WebControls.HiddenField hdfIdFIEL;
        protected System.Web.UI.WebControls.HiddenField hdfPassword;
        protected System.Web.UI.WebControls.HiddenField hdfPasswordCeic;
        protected System.Web.UI.WebControls.HiddenField hdfPasswordANAM;

        protected System.Web.UI.WebControls.Label lblTitle;
        protected System.Web.UI.WebControls.Button ButtonConsultar;
        protected System.Web.UI.WebControls.Button btnNuevo;
        protected System.Web.UI.WebControls.Label lblMessages;
        protected System.Web.UI.WebControls.TextBox txtCode;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator4;
        protected System.Web.UI.WebControls.TextBox txtRFC;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected System.Web.UI.WebControls.TextBox txtName;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected System.Web.UI.WebControls.TextBox txtUserCeic;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfvUserCeic;
        protected System.Web.UI.WebControls.TextBox txtPasswordCiec;
        protected System.Web.UI.WebControls.Label lblPasswordCiec;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfvPasswordCiec;
        protected System.Web.UI.WebControls.TextBox txtUserANAM;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfvUserANAM;
        protected System.Web.UI.WebControls.TextBox txtPasswordANAM;
        protected System.Web.UI.WebControls.Label lblPasswordANAM;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfvPasswordANAM;
        protected System.Web.UI.WebControls.FileUpload UploadPrimaryKey;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfvUploadPrimaryKey;
        protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
        protected System.Web.UI.WebControls.FileUpload UploadCertificado;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfvUploadCertificado;
        protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator2;
        protected System.Web.UI.WebControls.Label lblKeyFile;
        protected System.Web.UI.WebControls.Label lblCertificateFile;
        protected System.Web.UI.WebControls.TextBox textPassword;
        protected System.Web.UI.WebControls.Label lblPassword;
        protected System.Web.UI.WebControls.TextBox TextPasswordWebServiceSAT;
        protected System.Web.UI.WebControls.CheckBox chkActive;
        protected System.Web.UI.WebControls.CheckBox chkAutomotiveIndustry;

        protected System.Web.UI.WebControls.DropDownList ddlImportKind;
        protected RequiredFieldValidator RequiredFieldValidatorImport;
        protected System.Web.UI.WebControls.DropDownList ddlExportKind;
        protected RequiredFieldValidator RequiredFieldValidatorExport;

        protected HtmlGenericControl AreaCompaniesXFiel;
        protected HtmlTable Table1;

        /// <summary>
        /// Wraps the company grid; BindData_Companies calls Update on it so that partial postbacks
        /// redraw the grid.
        /// </summary>
        protected UpdatePanel upCompXFiel;
        protected HtmlInputHidden txtDesplegarCompXFiel;

        protected System.Web.UI.WebControls.TextBox txtCompañia;
        protected System.Web.UI.WebControls.HiddenField hdnIdCompany;
        protected System.Web.UI.WebControls.Button btnAgregarComp;
        protected System.Web.UI.WebControls.GridView gvCompanies;
        protected System.Web.UI.WebControls.Button btnDelComp;
        protected System.Web.UI.WebControls.Button btnApply;
        protected System.Web.UI.WebControls.Button btnDelete;
        protected AjaxControlToolkit.ModalPopupExtender ModalProgress;
        protected System.Web.UI.WebControls.Panel pnlPopup;

     
        /// <summary>
        /// The master page can only be changed in PreInit, so a request carrying any PopUp query
        /// value is switched to the popup master here, before base processing.
        /// </summary>
        protected override void OnPreInit(System.EventArgs e)
        {
            if (Request.QueryString["PopUp"] != null)
                MasterPageFile = "~/web/masters/pop_MasterDefault.Master";
            base.OnPreInit(e);
        }

        /// <summary>
        /// Gives client script the page-method path of SearchCompaniesAC, which fills the company
        /// autocomplete.
        /// </summary>
        public string URLWSSearchCompanies
        {
            get { return "Pag_SATFielAdd.aspx/SearchCompaniesAC"; }
        }

        /// <summary>
        /// Response.Redirect with one argument ends the response, so a user without role 1509 never
        /// reaches the code below. The label-hiding steps run on every request, and Buscar shows
        /// lblPassword again only when it loads a stored password. Without role 1783 every input is
        /// disabled, whether or not this is a postback.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;
            SecurityBLL securityBLL = new SecurityBLL(loginInfo);
            if (!securityBLL.IsInRole("1509"))
            {
                Response.Redirect("~/Formas/noacceso.aspx");
            }
            try
            {
                lblPassword.Style.Remove("display");
                lblPassword.Style.Add("display", "none");
                lblPassword.Style.Add("visibility", "hidden");
                lblMessages.Text = "";
                lblPasswordCiec.Style.Remove("display");
                lblPasswordCiec.Style.Add("display", "none");
                lblPasswordCiec.Style.Add("visibility", "hidden");
                lblPasswordANAM.Style.Remove("display");
                lblPasswordANAM.Style.Add("display", "none");
                lblPasswordANAM.Style.Add("visibility", "hidden");
                // Initial load only: bind the dropdowns first so that Buscar can select stored
                // values in them, then load the record or prepare the form for a new one.
                if (!IsPostBack)
                {
                    LlenaDropDown();
                    if (Request.QueryString["IdFIEL"] != null)
                    {
                        Buscar(Request.QueryString["IdFIEL"].ToString());
                    }
                    else
                    {
                        // A new record must upload both files, so their required validators are
                        // turned on here; Buscar turns them off when a record is being edited.
                        rfvUploadPrimaryKey.Enabled = true;
                        rfvUploadCertificado.Enabled = true;
                        btnDelete.Visible = false;
                    }
                    // Uses the FIEL id despite its name; -1 when there is no query value. The grid
                    // is bound from whatever SelectCompaniesByFIEL returns for that value.
                    int idCompany = Request.QueryString["IdFIEL"] != null ? int.Parse(Request.QueryString["IdFIEL"].ToString()) : -1;                    
                    IList<Entidad> companies = new List<Entidad>();
                    EntidadBLL bll = new EntidadBLL(LoginInfo.CurrentLoginInfo);
                    companies = bll.SelectCompaniesByFIEL(idCompany);
                    BindData_Companies(companies);
                }
                if (!securityBLL.IsInRole("1783"))
                {
                    DisableControls();
                }
                // Built after the try block's other steps; a SupplyTrackValidationException thrown
                // earlier in the block skips this line, and the empty catch swallows it.
                LocRM = new System.Resources.ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());
                
            }
            catch (SupplyTrackValidationException)
            {

            }
        }
		
		 /// <summary>
		 /// Read-only mode: inputs are disabled and every editing button is hidden, including
		 /// btnDelete, which Buscar had made visible. The grid's fourth column is hidden as well.
		 /// </summary>
		 protected void DisableControls()
         {
             txtCode.Enabled = false;
             txtRFC.Enabled = false;
             txtName.Enabled = false;

             txtUserCeic.Enabled = false;
             txtPasswordCiec.Enabled = false;

             txtUserANAM.Enabled = false;
             txtPasswordANAM.Enabled = false;

             UploadPrimaryKey.Enabled = false;
             UploadCertificado.Enabled = false;
             TextPasswordWebServiceSAT.Enabled = false;

             chkActive.Enabled = false;
             chkAutomotiveIndustry.Enabled = false;
             ddlImportKind.Enabled = false;
             ddlExportKind.Enabled = false;

             txtCompañia.Visible = false;
             btnAgregarComp.Visible = false;
             btnDelComp.Visible = false;
             btnApply.Visible = false;
             btnDelete.Visible = false;

             gvCompanies.Columns[3].Visible = false;
         }
        /// <summary>
        /// A non-numeric or non-positive id leaves the form untouched. Otherwise the first record
        /// returned for the id fills the controls, and both file validators are switched off so the
        /// stored files can stay when nothing new is uploaded.
        /// </summary>
        private void Buscar(string idfiel)
        {
            int id = -1;
            int.TryParse(idfiel, out id);
            if (id > 0)
            {
                FIELFinder finder = new FIELFinder();
                finder.IdFIEL = id;
                FielBLL fielBLL = new FielBLL(LoginInfo.CurrentLoginInfo);
                IList<FIEL> nums = fielBLL.Select(finder);
                if (nums.Count > 0 && nums != null)
                {
                    FIEL fiel = nums[0];
                    hdfIdFIEL.Value = fiel.IdFIEL.ToString();
                    txtCode.Text = fiel.Code;
                    txtRFC.Text = fiel.RFC;
                    txtName.Text = fiel.Name;

                    lblCertificateFile.Text = fiel.CertificateFileName;
                    lblKeyFile.Text = fiel.KeyFileName;
                    chkActive.Checked = fiel.Active;
                    chkAutomotiveIndustry.Checked = fiel.IndustriaAutomotriz;

                    if (!string.IsNullOrEmpty(fiel.PasswordWS))
                    {
                        TextPasswordWebServiceSAT.Attributes.Add("value", fiel.PasswordWS.ToString());
                    }

                    
                    txtUserCeic.Text = fiel.CIECUser;

                    if (!string.IsNullOrEmpty(fiel.CIECPassword))
                    {
                        txtPasswordCiec.Attributes.Add("value", fiel.CIECPassword.ToString());
                    }
                    else
                    {
                        txtPasswordCiec.Attributes.Remove("value");
                    }


                    txtUserANAM.Text = fiel.ANAMUser;

                    if (!string.IsNullOrEmpty(fiel.ANAMPassword))
                    {
                        txtPasswordANAM.Attributes.Add("value", fiel.ANAMPassword.ToString());
                    }
                    else
                    {
                        txtPasswordANAM.Attributes.Remove("value");
                    }

                    


                    // Chooses which password control is shown. With no stored password the text
                    // box is shown so one can be typed. With a stored one the label is shown
                    // instead, and the value is kept in hdfPassword so that btnApply_Click can
                    // reuse it.
                    if (string.IsNullOrEmpty(fiel.Password))
                    {
                        textPassword.Style.Remove("display");
                        textPassword.Style.Add("display", "block");
                        textPassword.Style.Add("visibility", "visible");
                        lblPassword.Style.Remove("display");
                        lblPassword.Style.Add("display", "none");
                        lblPassword.Style.Add("visibility", "hidden");
                    }
                    else
                    {
                        lblPassword.Style.Remove("display");
                        lblPassword.Style.Add("display", "block");
                        lblPassword.Style.Add("visibility", "visible");
                        textPassword.Style.Remove("display");
                        textPassword.Style.Add("display", "none");
                        textPassword.Style.Add("visibility", "hidden");
                        hdfPassword.Value = fiel.Password;
                    }
                    // SelectedValue must match an item already bound by LlenaDropDown, which is
                    // why Page_Load calls that method before this one.
                    ddlExportKind.SelectedValue = fiel.TipoFiguraExpo.ToString();
                    ddlImportKind.SelectedValue = fiel.TipoFiguraImpo.ToString();
                    rfvUploadPrimaryKey.Enabled = false;
                    rfvUploadCertificado.Enabled = false;
                    btnDelete.Visible = true;
                }

            }
        }

        /// <summary>
        /// Sets both the formatting culture and the UI culture from Session["culture"] before
        /// controls are built, so resources and number or date formats follow the user's session.
        /// </summary>
        protected override void InitializeCulture()
        {
            base.InitializeCulture();
            System.Threading.Thread.CurrentThread.CurrentCulture
                = System.Globalization.CultureInfo.CreateSpecificCulture((string)Session["culture"]);
            System.Threading.Thread.CurrentThread.CurrentUICulture
                = new System.Globalization.CultureInfo((string)Session["culture"]);
        }

        #region CRUD click
        protected void ButtonConsultar_Click(object sender, System.EventArgs e)
        {
            Response.Redirect(Urls.SATFielSearch());
        }
        protected void btnNueva_Click(object sender, System.EventArgs e)
        {
            Response.Redirect(Urls.SATFielAdd());
        }

        /// <summary>
        /// Builds a FIEL from the form, then either updates the record named by hdfIdFIEL or
        /// inserts a new one. Any exception ends up as text in lblMessages, and the finally block
        /// re-enables the button on every exit, including the early return for a code that is too
        /// long.
        /// </summary>
        protected void btnApply_Click(object sender, System.EventArgs e)
        {
            try
            {
                btnApply.Enabled = false;
                FIEL fiel = new FIEL();
                FielDAL fieldal = new FielDAL();

                // Session["Login"] and Session["IdCompania"] must be set; a missing value throws
                // and the message shows in lblMessages.
                fiel.LoginModified = Session["Login"].ToString();
                fiel.DateModified = DateTime.Now;
                fiel.IdCompany = int.Parse(Session["IdCompania"].ToString());

                fiel.Active = chkActive.Checked;
                fiel.IndustriaAutomotriz = chkAutomotiveIndustry.Checked;
                fiel.RFC = txtRFC.Text;
                fiel.PasswordWS = TextPasswordWebServiceSAT.Text;

                fiel.CIECUser = txtUserCeic.Text;
                fiel.CIECPassword = txtPasswordCiec.Text;

                fiel.ANAMUser = txtUserANAM.Text;
                fiel.ANAMPassword = txtPasswordANAM.Text;
                // Dropdowns left on the placeholder parse to -1, the value LlenaDropDown gives it.
                fiel.TipoFiguraImpo = int.Parse(ddlImportKind.SelectedValue);
                fiel.TipoFiguraExpo = int.Parse(ddlExportKind.SelectedValue);
                // Codes longer than three characters stop the save; for example "ABCD" (length 4)
                // shows the CodeLength message, and nothing is written.
                if (txtCode.Text.Length > 3)
                {
                    lblMessages.Text = Resources.SupplyTrack.CodeLength;
                    return;
                }
                else
                {
                    fiel.Code = txtCode.Text;
                }
                fiel.Name = txtName.Text;

                FIELFinder filter = new FIELFinder();
                FielBLL fielBLL = new FielBLL(LoginInfo.CurrentLoginInfo);
                
                Key key ;
                // A new key file is read only when uploaded. The password typed with it is
                // applied, and a Key object is built from the file bytes and that password.
                if (UploadPrimaryKey.HasFile)
                {
                    if (!string.IsNullOrEmpty(textPassword.Text))
                    {
                        fiel.Password = textPassword.Text;
                        key = new Key(UploadPrimaryKey.FileBytes, textPassword.Text);
                    }
                    string KeyFileName = System.IO.Path.GetFileName(UploadPrimaryKey.PostedFile.FileName);
                    byte[] KeyFile = UploadPrimaryKey.FileBytes;
                    fiel.KeyFileName = KeyFileName;
                    fiel.KeyFile = KeyFile;
                }
                if (UploadCertificado.HasFile)
                {
                    string CertificateFileName = System.IO.Path.GetFileName(UploadCertificado.PostedFile.FileName);
                    byte[] CertificateFile = UploadCertificado.FileBytes;
                    fiel.CertificateFileName = CertificateFileName;
                    fiel.CertificateFile = CertificateFile;
                }

                // Lookup for existing records with the same code, company and flags. The insert
                // path goes ahead only when it returns no rows.
                filter.Code = fiel.Code;
                filter.IdCompany = fiel.IdCompany;
                filter.Active = chkActive.Checked;
                filter.IndustriaAutomotriz = chkAutomotiveIndustry.Checked;
                IList<FIEL> fieles = fielBLL.Select(filter);

                // Update path. The final password takes the first non-empty value of textPassword
                // and hdfPassword, in that order. For example, typing nothing while "abc" is
                // stored keeps "abc", and typing "xyz" replaces it with "xyz".
                if (!string.IsNullOrEmpty(hdfIdFIEL.Value))
                {
                    fiel.IdFIEL = int.Parse(hdfIdFIEL.Value);
                    if (!string.IsNullOrEmpty(hdfPassword.Value))
                    {
                        fiel.Password = hdfPassword.Value;
                    }

                    if (!string.IsNullOrEmpty(txtPasswordCiec.Text))
                    {
                        fiel.CIECPassword = txtPasswordCiec.Text;
                    }
                   
                    // With a new password, the key is rebuilt either from a freshly uploaded key
                    // file or, failing that, from the stored key bytes fetched through the lookup
                    // narrowed to this IdFIEL.
                    if (!string.IsNullOrEmpty(textPassword.Text))
                    {
                        fiel.Password = textPassword.Text;
                        filter.IdFIEL = fiel.IdFIEL;
                        IList<FIEL> fieldb = fielBLL.Select(filter);
                        if (UploadPrimaryKey.HasFile)
                        {
                            if (!string.IsNullOrEmpty(textPassword.Text))
                            {
                                fiel.Password = textPassword.Text;
                                key = new Key(UploadPrimaryKey.FileBytes, textPassword.Text);
                            }
                            string KeyFileName = System.IO.Path.GetFileName(UploadPrimaryKey.PostedFile.FileName);
                            byte[] KeyFile = UploadPrimaryKey.FileBytes;
                            fiel.KeyFileName = KeyFileName;
                            fiel.KeyFile = KeyFile;
                        }
                        else if (fieldb.Count > 0 && fieldb != null)
                        {
                            FIEL fieldb2 = fieldb[0];
                            key = new Key(fieldb2.KeyFile, textPassword.Text);
                        }
                        if (UploadCertificado.HasFile)
                        {
                            string CertificateFileName = System.IO.Path.GetFileName(UploadCertificado.PostedFile.FileName);
                            byte[] CertificateFile = UploadCertificado.FileBytes;
                            fiel.CertificateFileName = CertificateFileName;
                            fiel.CertificateFile = CertificateFile;
                        }
                    }

                    // The kinds are always written. The key and certificate are rewritten only
                    // when both files came with this request; otherwise the version that leaves
                    // the stored files alone is used.
                    fielBLL.UpdateCompanyKind(fiel);
                    if (UploadPrimaryKey.HasFile && UploadCertificado.HasFile)
                        fielBLL.UpdateCompanyKey(fiel);
                    else
                        fielBLL.UpdateCompanyKeyNotFiles(fiel);

                    // Reloads the form from the query-string id so the controls show the saved
                    // state.
                    Buscar(Request.QueryString["IdFIEL"].ToString());
                }
                else
                {
                    // Insert path: it runs only when no matching record exists, and it needs both
                    // files. Missing files show NeedUploadCerKey. When a match exists, nothing is
                    // inserted and no message is set.
                    if (fieles.Count == 0 && fieles != null)
                    {
                        if (UploadPrimaryKey.HasFile && UploadCertificado.HasFile)
                        {
                            fiel.IdFIEL = fielBLL.Insert(fiel);

                            // Insert returns the new id, and any value above -1 counts as success.
                            // The links staged in ViewState are then written one by one; for
                            // example "12,40" gives two InsertFIELCompany calls, with IdCompany 12
                            // and then 40. With nothing staged, one link is written for the
                            // session company set earlier.
                            if (fiel.IdFIEL > -1)
                            {
                                //Inserta Companias               
                                if (ViewState["IdsCompaniesFiel"] != null)
                                {
                                    string[] idsValue = ViewState["IdsCompaniesFiel"].ToString().Split(',');
                                    foreach (string strValue in idsValue)
                                    {
                                        int id = int.Parse(strValue);
                                        fiel.IdCompany = id;
                                        fielBLL.InsertFIELCompany(fiel);
                                    }
                                }
                                else
                                {
                                    fielBLL.InsertFIELCompany(fiel);
                                }
                                // Clears the staged ids and the form, then binds a null list. This
                                // empties the grid and hides btnDelComp before the success alert
                                // is registered.
                                ViewState["IdsCompaniesFiel"] = null;
                                txtCompañia.Text = "";
                                hdnIdCompany.Value = "";

                                ClearFiels();
                                IList<Entidad> companies = null;
                                BindData_Companies(companies);
                                ScriptManager.RegisterStartupScript(this.Page, this.Page.ClientScript.GetType(), "MessageAlert", "javascript:alert('" + Resources.SupplyTrack.FIELInsertada + "');", true);
                            }
                        }
                        else
                            lblMessages.Text = Resources.Errors.NeedUploadCerKey;
                    }
                }
            }
            catch (Exception ex)
            {
                lblMessages.Text = ex.Message;
            }
            finally
            {
                btnApply.Enabled = true;
            }
        }
        /// <summary>
        /// Does nothing when no record is loaded. Otherwise it marks the record deleted and
        /// redirects to a blank add page, which drops the current state.
        /// </summary>
        protected void btnDelete_Click(object sender, System.EventArgs e)
        {
            if (!string.IsNullOrEmpty(hdfIdFIEL.Value))
            {
                int idFiel = int.Parse(hdfIdFIEL.Value);
                FielBLL fielBLL = new FielBLL(LoginInfo.CurrentLoginInfo);
                fielBLL.LogicalDelete(idFiel);
                Response.Redirect(Urls.SATFielAdd());
            }
        }
        #endregion

        #region Métodos
        /// <summary>
        /// Empties the text inputs and file-name labels after an insert; the checkboxes and
        /// dropdowns keep their current values.
        /// </summary>
        private void ClearFiels()
        {
            txtCode.Text = "";
            txtName.Text = "";
            txtRFC.Text = "";
            lblCertificateFile.Text = "";
            lblKeyFile.Text = "";
            TextPasswordWebServiceSAT.Text = "";

            txtUserCeic.Text = "";
            txtPasswordCiec.Text = "";

            txtUserANAM.Text = "";
            txtPasswordANAM.Text = "";
        }
        /// <summary>
        /// Both lists share one data source. The placeholder is inserted after DataBind because
        /// binding replaces the existing items; it gets the value -1 and starts selected in both
        /// lists.
        /// </summary>
        private void LlenaDropDown()
        {
            TipoFiguraBLL zWSClient = new TipoFiguraBLL();
            TipoFigura filter = new TipoFigura();
            IList<TipoFigura> result = zWSClient.ObtieneTipoFigura(filter);
            ddlImportKind.DataValueField = ddlExportKind.DataValueField = "idTipoFigura";
            ddlImportKind.DataTextField = ddlExportKind.DataTextField = "descripcion";
            ddlImportKind.DataSource = ddlExportKind.DataSource = result;
            ddlExportKind.DataBind();
            ddlImportKind.DataBind();
            string option = "(------)";
            ddlImportKind.Items.Insert(0, option);
            ddlImportKind.Items[0].Value = "-1";
            ddlImportKind.SelectedValue = "-1";
            ddlExportKind.Items.Insert(0, option);
            ddlExportKind.Items[0].Value = "-1";
            ddlExportKind.SelectedValue = "-1";
        }

        /// <summary>
        /// The grid keeps no data between requests, so the source is rebuilt before it is bound on
        /// the new page. Edit mode reads the links from the database. New mode resolves each staged
        /// id through SelectCompaniesByIds, taking the first row.
        /// </summary>
        protected void gvCompanies_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            gvCompanies.PageIndex = e.NewPageIndex;            
            int idCompany = Request.QueryString["IdFIEL"] != null ? int.Parse(Request.QueryString["IdFIEL"].ToString()) : -1;           
            IList<Entidad> fields = new List<Entidad>();
            EntidadBLL bll = new EntidadBLL(LoginInfo.CurrentLoginInfo);

            if (idCompany > 0)
            {
                fields = bll.SelectCompaniesByFIEL(idCompany);
            }
            else
            {
                if (ViewState["IdsCompaniesFiel"] != null)
                {
                    string idsFiles = ViewState["IdsCompaniesFiel"].ToString();
                    string[] idsfile2 = idsFiles.Split(',');
                    foreach (string strfile in idsfile2)
                    {
                        int idcomp = int.Parse(strfile);
                        fields.Add(bll.SelectCompaniesByIds(idcomp)[0]);
                    }
                }
                else
                {
                    fields = bll.SelectCompaniesByFIEL(idCompany);
                }
            }
            BindData_Companies(fields);
        }

        /// <summary>
        /// Accepts null. btnDelComp is shown only when there is at least one row to select.
        /// </summary>
        protected void BindData_Companies(IList<Entidad> companies)
        {
            gvCompanies.DataSource = companies;
            gvCompanies.DataBind();
            if (companies != null && companies.Count > 0)
            {
                btnDelComp.Visible = true;
            }
            else
            {
                btnDelComp.Visible = false;
            }
            upCompXFiel.Update();
        }

        /// <summary>
        /// hdnIdCompany carries the company chosen in the autocomplete; when it is empty, the
        /// inputs are just cleared.
        /// </summary>
        protected void btnAgregarComp_OnClick(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(hdnIdCompany.Value))
            {
                hdnIdCompany.Value = "";
                txtCompañia.Text = "";
            }
            else
            {
                int idCompany = int.Parse(hdnIdCompany.Value);

                // Edit mode writes the link at once and rebinds from the database.
                if (Request.QueryString["IdFIEL"] != null)
                {
                    int idFiel = int.Parse(Request.QueryString["IdFIEL"].ToString());
                    FielBLL fielBLL = new FielBLL(LoginInfo.CurrentLoginInfo);
                    FIEL fiel = new FIEL();
                    fiel.IdFIEL = idFiel;
                    fiel.IdCompany = idCompany;
                    fielBLL.InsertFIELCompany(fiel);

                    IList<Entidad> companies = new List<Entidad>();
                    EntidadBLL entidadBLL = new EntidadBLL(LoginInfo.CurrentLoginInfo);
                    companies = entidadBLL.SelectCompaniesByFIEL(idFiel);
                    BindData_Companies(companies);

                }
                else
                {
                    // New mode stages the id in ViewState and skips ids already present. For
                    // example, "5,9" plus 9 stays "5,9", while "5,9" plus 12 becomes "5,9,12". The
                    // grid is then rebuilt from the full list.
                    string idsFiles = "";
                    if (ViewState["IdsCompaniesFiel"] != null)
                    {
                        idsFiles = ViewState["IdsCompaniesFiel"].ToString();
                        if (!idsFiles.Split(',').Contains(idCompany.ToString()))
                        {
                            idsFiles = idsFiles + "," + idCompany.ToString();
                        }

                    }
                    else
                    {
                        idsFiles = idCompany.ToString();
                    }
                    ViewState["IdsCompaniesFiel"] = idsFiles;

                    EntidadBLL bll = new EntidadBLL(LoginInfo.CurrentLoginInfo);
                    IList<Entidad> fields = new List<Entidad>();

                    string[] idsfile2 = idsFiles.Split(',');
                    foreach (string strfile in idsfile2)
                    {
                        int idComp = int.Parse(strfile);
                        fields.Add(bll.SelectCompaniesByIds(idComp)[0]);
                    }

                    BindData_Companies(fields);
                }
                // Cleared after either mode, so the next choice starts from an empty autocomplete.
                hdnIdCompany.Value = "";
                txtCompañia.Text = "";
            }
        }

        /// <summary>
        /// Removes the companies whose row checkbox is ticked. The company id comes from the first
        /// data key of each row.
        /// </summary>
        protected void btnDelComp_OnClick(object sender, EventArgs e)
        {

            // Edit mode deletes each checked link from the database and rebinds the grid from the
            // database after each deletion.
            if (Request.QueryString["IdFIEL"] != null)
            {
                int idFiel = int.Parse(Request.QueryString["IdFIEL"].ToString());
            
                for (int i = 0; i < gvCompanies.Rows.Count; i++)
                {
                    CheckBox cbo = (CheckBox)gvCompanies.Rows[i].FindControl("chbDelComp");
                    if (cbo.Checked)
                    {
                        int idCompany = int.Parse(gvCompanies.DataKeys[i].Values[0].ToString());
                        FielBLL fielBLL = new FielBLL(LoginInfo.CurrentLoginInfo);
                        FIEL fiel = new FIEL();
                        fiel.IdCompany = idCompany;
                        fiel.IdFIEL = idFiel;
                        fielBLL.DeleteFielCompany(fiel);

                        IList<Entidad> companies = new List<Entidad>();
                        EntidadBLL entidadBLL = new EntidadBLL(LoginInfo.CurrentLoginInfo);
                        companies = entidadBLL.SelectCompaniesByFIEL(idFiel);
                        BindData_Companies(companies);
                    }
                }

            }
            else
            {
                // New mode rebuilds the staged string without each checked id and saves it to
                // ViewState after every row. For example, "5,9,12" with 9 ticked becomes "5,12".
                // Removing the last id leaves null rather than an empty string.
                for (int i = 0; i < gvCompanies.Rows.Count; i++)
                {
                    string idsFiles = ViewState["IdsCompaniesFiel"].ToString();
                    CheckBox cbo = (CheckBox)gvCompanies.Rows[i].FindControl("chbDelComp");
                    if (cbo.Checked)
                    {
                        int idCompany = int.Parse(gvCompanies.DataKeys[i].Values[0].ToString());
                        string[] idsFilearr = idsFiles.Split(',');
                        idsFiles = "";
                        foreach (string idFile in idsFilearr)
                        {
                            int idVal = int.Parse(idFile);
                            if (idVal != idCompany)
                            {
                                if (idsFiles != "") { idsFiles += ","; }
                                idsFiles += idFile;
                            }
                        }
                        idsFiles = idsFiles != "" ? idsFiles : null;

                    }
                    ViewState["IdsCompaniesFiel"] = idsFiles;
                }

                // Rebuilds the grid from the ids that remain; when none are left, an empty list
                // hides btnDelComp.
                EntidadBLL bll = new EntidadBLL(LoginInfo.CurrentLoginInfo);
                IList<Entidad> fields = new List<Entidad>();
                if (ViewState["IdsCompaniesFiel"] != null)
                {
                    string idsFiles = ViewState["IdsCompaniesFiel"].ToString();
                    string[] idsfile2 = idsFiles.Split(',');
                    foreach (string strfile in idsfile2)
                    {
                        int idcomp = int.Parse(strfile);
                        fields.Add(bll.SelectCompaniesByIds(idcomp)[0]);
                    }
                }
                BindData_Companies(fields);
            }


        }
        /// <summary>
        /// Static page method called by the autocomplete through URLWSSearchCompanies.
        /// EnableSession makes the session available during the call, and it returns the companies
        /// that bll.SearchCompaniesAC matches for the typed keyword.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public static IList<Entidad> SearchCompaniesAC(string keyword)
        {
            //Llenado del autocomplete
            EntidadBLL bll = new EntidadBLL(LoginInfo.CurrentLoginInfo);
            return bll.SearchCompaniesAC(keyword);
        }
        #endregion

    }
}
