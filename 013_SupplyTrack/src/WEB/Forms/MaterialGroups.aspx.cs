/*
 * Maintains material groups for the logged-in user's company, where each group has a name, an
 * active flag, a part-or-model type and an English and a Spanish description stored as two culture
 * rows. Searches read their criteria from hidden fields that guardarCamposOcultos copies from the
 * form, so grid paging reruns the last submitted search rather than whatever is typed now.
 * btnApply_OnClick uses hdnIdMaterial to choose the mode: -1, set by clearFields, inserts through
 * insertar, and a real id, set by selecting a grid row, updates through actualizar. Both write
 * paths check, when needed, that no group and no part or model of the same type already uses the
 * name, and on success refresh the grid through buscar.
 */
using System;
using System.Web.UI;
using System.Data;

using System.Collections;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using System.Collections.Generic;
using System.Reflection;
using System.Resources;

using SupplyTrack.Exceptions;
using SupplyTrack.BLL;
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.Forms
{

    public partial class MaterialGroups : SupplyTrackPage
    {
        /// <summary>
        /// Assigned only in buscar, just before it is used for the result-count and empty-search
        /// messages.
        /// </summary>
        protected ResourceManager LocRM;

    #region Events
    
        #region General
        protected void Page_Load(object sender, EventArgs e)
        {
            SecurityBLL objBLL = new SecurityBLL(Session["objLoginInfo"] as LoginInfo);

            // Role code 1576 gates the page itself; 1577 and 1578 only disable the Apply and
            // search buttons, so the page still loads without them.
            if (!objBLL.IsInRole("1576"))
                Response.Redirect("~/formas/noacceso.aspx");

            if (!objBLL.IsInRole("1577"))
                btnApply.Enabled = false;

            if (!objBLL.IsInRole("1578"))
                btnBuscar.Enabled = false;
                
            if (!IsPostBack)
            {

            }
        }        
        #endregion        
        
        #region Drid
        /// <summary>
        /// Attaches the grid's paging and selection handlers before base.OnInit raises Init, so
        /// they are in place for this request's postback events.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }
        private void InitializeComponent()
        {
            grdResults.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.grdResults_PageIndexChanged);
            grdResults.SelectedIndexChanged += new System.EventHandler(this.grdResults_SelectedIndexChanged);
            this.Load += new System.EventHandler(this.Page_Load);

        }
        private void grdResults_SortCommand(object source, System.Web.UI.WebControls.DataGridSortCommandEventArgs e)
        {
            try
            {
            }
            catch (SupplyTrackValidationException)
            {
            }
        }
        

        #endregion

        #region Same As CheckBoxes
        /// <summary>
        /// The two same-as boxes exclude each other: ticking one unticks the other. The description
        /// that will be overwritten is disabled along with its required validator, because
        /// btnApply_OnClick copies the other language into it, while the source box and its
        /// validator are re-enabled.
        /// </summary>
        protected void chkSameAsEnglish_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkSameAsEnglish.Checked)
                    chkSameAsSpanish.Checked = false;

                txtDescriptionES.Enabled = !chkSameAsEnglish.Checked;
                reqTxtDescriptionES.Enabled = !chkSameAsEnglish.Checked;
                txtDescriptionEN.Enabled = true;
                reqTxtDescriptionEN.Enabled = true;
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMensajes.Text = ex.Message;
            }
        }

        /// <summary>
        /// Mirrors chkSameAsEnglish_CheckedChanged with the languages swapped; for example, ticking
        /// it disables the English box, and btnApply_OnClick then copies the Spanish text into
        /// English.
        /// </summary>
        protected void chkSameAsSpanish_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkSameAsSpanish.Checked)
                {
                    chkSameAsEnglish.Checked = false;
                }

                txtDescriptionEN.Enabled = !chkSameAsSpanish.Checked;
                reqTxtDescriptionEN.Enabled = !chkSameAsSpanish.Checked;
                txtDescriptionES.Enabled = true;
                reqTxtDescriptionES.Enabled = true;
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMensajes.Text = ex.Message;
            }
        }
        #endregion
        
        #region Paginador
        private void grdResults_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
        {
            try
            {
                // The form is cleared and hdnIdMaterial reset to -1 before rebinding, so a record
                // being edited is dropped when the page changes; buscar reuses the hidden-field
                // criteria from the last search.
                this.clearFields();
                grdResults.CurrentPageIndex = e.NewPageIndex;
                this.buscar();
            }
            catch (SupplyTrackValidationException ex)
            {
                this.lblMensajes.Text = ex.Message;
            }
        }
        #endregion

        #region Botones
        protected void btnApply_OnClick(object sender, EventArgs e)
        {
            // Resetting to page one means the list refreshed after the save starts at its first
            // page.
            grdResults.CurrentPageIndex = 0;

            // The copy runs before guardarCamposOcultos, so both the hidden search fields and the
            // saved descriptions get the copied text.
            if (chkSameAsSpanish.Checked)
            {
                txtDescriptionEN.Text = txtDescriptionES.Text;                
            }                        

            if (chkSameAsEnglish.Checked)
            {
                txtDescriptionES.Text = txtDescriptionEN.Text;
            }

            guardarCamposOcultos();
                                    
            // The value -1 comes from clearFields; a grid selection stores the real id, which
            // sends the save to actualizar.
            if (hdnIdMaterial.Value == "-1")
            {
                insertar();
            }
            else
                actualizar();
        }

        protected void btnNew_OnClick(object sender, EventArgs e)
        {
            try
            {
                // Prepares an empty form for a new group: the selection is dropped, the grid is
                // hidden and Active defaults to checked.
                clearFields();
                grdResults.SelectedIndex = -1;                
                grdResults.CurrentPageIndex = 0;
                chkActive.Checked = true;
                grdResults.Visible = false;
                lblMensajes.Text = "";
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMensajes.Text = ex.Message;
            }
        }

        protected void btnclearFields_OnClick(object sender, EventArgs e)
        {
            try
            {
                // Does the same reset as btnNew_OnClick and also sets the material type back to
                // its first option.
                clearFields();
                grdResults.SelectedIndex = -1;
                grdResults.CurrentPageIndex = 0;
                chkActive.Checked = true;
                grdResults.Visible = false;
                lblMensajes.Text = "";
                rdbMaterialType.SelectedIndex = 0;
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMensajes.Text = ex.Message;
            }
        }

        protected void btnBuscar_OnClick(object sender, EventArgs e)
        {
            grdResults.SelectedIndex = -1;
            grdResults.CurrentPageIndex = 0;
                        
            // Copies the current form into the hidden fields so later paging reruns exactly this
            // search.
            guardarCamposOcultos();

            this.buscar();            
        }
        #endregion
    #endregion

    #region Methods
        #region Hidden Fields
        /// <summary>
        /// The hidden fields hold the last submitted criteria; hdnActive is stored as 1 or 0, and
        /// buscar turns it back into a bool.
        /// </summary>
        protected void guardarCamposOcultos()
        {
            hdnDescES.Value = txtDescriptionES.Text;
            hdnDescEN.Value = txtDescriptionEN.Text;
            hdnName.Value = txtName.Text;

            if (chkActive.Checked) hdnActive.Value = "1";
            else hdnActive.Value = "0";

        }

        #endregion

        #region Set Values Fields
        /// <summary>
        /// Resetting hdnIdMaterial to -1 makes the next Apply insert a new group, and every field
        /// and validator the same-as boxes may have disabled is turned back on. The Active box and
        /// the material type are left as they are.
        /// </summary>
        protected void clearFields()
        {
            txtName.Text = "";
            txtDescriptionEN.Text = "";
            txtDescriptionES.Text = "";
            hdnIdMaterial.Value = "-1";
            chkSameAsEnglish.Checked = false;
            chkSameAsSpanish.Checked = false;
            reqTxtDescriptionEN.Enabled = true;
            reqTxtDescriptionES.Enabled = true;
            reqTxtName.Enabled = true;
            txtDescriptionEN.Enabled = true;
            txtDescriptionES.Enabled = true;
            txtName.Enabled = true;
        }
        #endregion

        #region DataBaseMethods
        /// <summary>
        /// Saves a new group for the user's company; a group clash or a part or model clash stops
        /// it with a message, and nothing is written.
        /// </summary>
        protected void insertar()
        {
            LoginInfo objLogin = getLoginInfo();
            ParteModeloBLL objParteModeloBLL = new ParteModeloBLL(objLogin);
            MaterialGroupBLL objMatGrpBLL = new MaterialGroupBLL(objLogin);
            MaterialGroupLngBLL objMatGrpLngBLL = new MaterialGroupLngBLL(objLogin);
            SupplyTrack.Objects.MaterialGroup objCheckRepeatedMatGroup = new SupplyTrack.Objects.MaterialGroup();
            SupplyTrack.Objects.MaterialDescription objMaterialGroup = new SupplyTrack.Objects.MaterialDescription();
            objMaterialGroup.Active = chkActive.Checked;
            // Option value 1 means part type; any other value gives IsPartType false and matType
            // 'M' below, and a name clash is then reported with ModelNumberExists.
            objMaterialGroup.IsPartType = rdbMaterialType.SelectedValue == "1" ? true : false;
            objMaterialGroup.IdCompany = objLogin.IdCompany;
            objMaterialGroup.Name =  txtName.Text;
            objCheckRepeatedMatGroup.IdCompany = objLogin.IdCompany;
            objCheckRepeatedMatGroup.Name = txtName.Text;
            objCheckRepeatedMatGroup.IsPartType = objMaterialGroup.IsPartType;

            // A true result from ExistMaterialGroup for the same company, name and type refuses
            // the insert with GroupNameExists.
            bool IsNotRepeated = objMatGrpBLL.ExistMaterialGroup(objCheckRepeatedMatGroup);
            if (IsNotRepeated)
            {
                lblMensajes.Text = Resources.SupplyTrack.GroupNameExists;
                lblMensajes.Visible = true;
            }
            else
            {
                char matType = rdbMaterialType.SelectedValue == "1" ? 'P' : 'M';
               
                if (objParteModeloBLL.ExistsPartModelByUQ(txtName.Text, objLogin.IdCompany, matType))
                {

                    if (matType == 'P')
                        lblMensajes.Text = Resources.SupplyTrack.PartNumberExists;
                    else lblMensajes.Text = Resources.SupplyTrack.ModelNumberExists;

                    lblMensajes.Visible = true;


                }
                else
                {
                    // Insert returns the new group id, which both description rows and the
                    // relation step need, so the group row has to be written first.
                    int idMatGroup = objMatGrpBLL.Insert(objMaterialGroup);

                    MaterialDescriptionLng objMatGroupLng = new MaterialDescriptionLng();
                    objMatGroupLng.IdMaterial = idMatGroup;
                    objMatGroupLng.Culture = "en-US";
                    objMatGroupLng.Description = txtDescriptionEN.Text;
                    objMatGrpLngBLL.Insert(objMatGroupLng);
                    objMatGroupLng = new MaterialDescriptionLng();
                    objMatGroupLng.IdMaterial = idMatGroup;
                    objMatGroupLng.Culture = "es-MX";
                    objMatGroupLng.Description = txtDescriptionES.Text;
                    objMatGrpLngBLL.Insert(objMatGroupLng);

                    // int.MinValue is passed as the second argument, where actualizar passes the
                    // group's stored IdDefaultMaterial.
                    objMatGrpBLL.generateRelMaterialByGroup(idMatGroup, int.MinValue);

                    // The refreshed grid is filtered by the hidden fields btnApply_OnClick just
                    // filled, so it shows rows matching the new group's name and descriptions;
                    // clearFields then sets hdnIdMaterial back to -1 so the next Apply inserts
                    // again.
                    this.buscar();
                    clearFields();

                }
            }

            
        }

        protected void mostrarRegistros()
        {

            // Binds every group of the company in the user's culture, with no filters and without
            // changing the grid's visibility or the message label.
            LoginInfo objLogin = getLoginInfo();
            MaterialGroupLngBLL objMatGrpLng = new MaterialGroupLngBLL(objLogin);
            MaterialDescriptionLng objMatGroupLng = new MaterialDescriptionLng();
            objMatGroupLng.IdCompany = objLogin.IdCompany;
            objMatGroupLng.Culture = objLogin.Culture;
            IList<MaterialDescriptionLng> colResults = objMatGrpLng.SelectMaterialGroupLngByCulture(objMatGroupLng);

            grdResults.DataSource = colResults;
            grdResults.DataBind();
        }

        private void grdResults_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // The group id is read from the text of the row's second cell; a non-numeric cell
                // makes int.Parse throw a FormatException, which the catch for
                // SupplyTrackValidationException does not handle.
                int idMatGroup = int.Parse(grdResults.Items[grdResults.SelectedIndex].Cells[1].Text);
                seleccionar(idMatGroup);
                // Registers a script that calls changeSizeFooter with the grid's column count when
                // the response reaches the browser.
                ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "changeSizeFooter", string.Format("changeSizeFooter({0});", grdResults.Columns.Count), true);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMensajes.Text = ex.Message;
            }
        }

        /// <summary>
        /// Two lookups share one object: the en-US row fills the English box, then its Culture is
        /// switched to es-MX and the returned object becomes the key for the Spanish lookup, whose
        /// result also supplies Active, IdMaterial and Name. hdnIdMaterial gets the real id, so the
        /// next Apply updates, and rdbMaterialType is not set from the record.
        /// </summary>
        private void seleccionar(int idMatGroup)
        {
            LoginInfo objLogin = getLoginInfo();
            MaterialGroupLngBLL objMatGrpBLL = new MaterialGroupLngBLL(objLogin);
            MaterialDescriptionLng objMatGroupLng = new MaterialDescriptionLng();            
            objMatGroupLng.IdMaterial = idMatGroup;
            objMatGroupLng.Culture = "en-US";
            objMatGroupLng = objMatGrpBLL.SelectMaterialGroupLng(objMatGroupLng);

            txtDescriptionEN.Text = objMatGroupLng.Description;
            objMatGroupLng.Culture = "es-MX";
            objMatGroupLng = objMatGrpBLL.SelectMaterialGroupLng(objMatGroupLng);
            txtDescriptionES.Text = objMatGroupLng.Description;

            chkActive.Checked = objMatGroupLng.Active;
            hdnIdMaterial.Value = objMatGroupLng.IdMaterial.ToString();
            txtName.Text = objMatGroupLng.Name;


        }

        public void actualizar()
        {


            // hdnIdMaterial was set by seleccionar; btnApply_OnClick calls this method only when
            // the value is not -1.
            int idMatGroup = int.Parse(hdnIdMaterial.Value);
            LoginInfo objLogin = getLoginInfo();
            MaterialGroupBLL objMatGrpBLL = new MaterialGroupBLL(objLogin);
            MaterialGroupLngBLL objMatGrpLngBLL = new MaterialGroupLngBLL(objLogin);
            SupplyTrack.Objects.MaterialGroup objCheckRepeatedMatGroup = new SupplyTrack.Objects.MaterialGroup();
            SupplyTrack.Objects.MaterialDescriptionFinder objMatFilter = new SupplyTrack.Objects.MaterialDescriptionFinder();
            objMatFilter.IdMaterial = idMatGroup;
            // The stored record is read twice with the same filter: once for the comparisons below
            // and once only for IdDefaultMaterial.
            SupplyTrack.Objects.MaterialDescription objMatCurrentValues = objMatGrpBLL.SelectMaterialGroupById(objMatFilter);
            int DefaultMaterial = objMatGrpBLL.SelectMaterialGroupById(objMatFilter).IdDefaultMaterial;
            SupplyTrack.Objects.MaterialDescription objMaterialGroup = new SupplyTrack.Objects.MaterialDescription();
            objMaterialGroup.Active = chkActive.Checked;
            objMaterialGroup.IsPartType = rdbMaterialType.SelectedValue == "1" ? true : false;
            objMaterialGroup.IdMaterial = idMatGroup;
            objMaterialGroup.Name = txtName.Text;
            objCheckRepeatedMatGroup.IdCompany = objLogin.IdCompany;
            objCheckRepeatedMatGroup.Name = txtName.Text;
            objCheckRepeatedMatGroup.IsPartType = objMaterialGroup.IsPartType;

            // The group check runs only when the name, company or type differs from what is
            // stored. For example, saving Bolts unchanged with a new description skips both
            // checks, so a group never clashes with itself, while renaming bolts to Bolts counts
            // as a change because Equals is case-sensitive.
            if (!objMatCurrentValues.Name.Equals(txtName.Text) || objMatCurrentValues.IdCompany != objLogin.IdCompany || objMatCurrentValues.IsPartType != objMaterialGroup.IsPartType)
            {

                bool IsNotRepeated = objMatGrpBLL.ExistMaterialGroup(objCheckRepeatedMatGroup);
                if (IsNotRepeated)
                {
                    lblMensajes.Text = Resources.SupplyTrack.GroupNameExists;
                    lblMensajes.Visible = true;
                    return;
                }
            }


            ParteModeloBLL objParteModeloBLL = new ParteModeloBLL(objLogin);
            char matType = rdbMaterialType.SelectedValue == "1" ? 'P' : 'M';
            // A part or model with the new name and matching type ('P' for option 1, 'M'
            // otherwise) stops the update before anything is written.
            if (!objMatCurrentValues.Name.Equals(txtName.Text) || objMatCurrentValues.IdCompany != objLogin.IdCompany || objMatCurrentValues.IsPartType != objMaterialGroup.IsPartType)
            {
                if (objParteModeloBLL.ExistsPartModelByUQ(txtName.Text, objLogin.IdCompany, matType))
                {

                    if (matType == 'P')
                        lblMensajes.Text = Resources.SupplyTrack.PartNumberExists;
                    else lblMensajes.Text = Resources.SupplyTrack.ModelNumberExists;

                    lblMensajes.Visible = true;
                    return;

                }
            }


            // objMaterialGroup is built fresh, so IdDefaultMaterial is copied from the stored
            // record before Update.
            objMaterialGroup.IdDefaultMaterial = DefaultMaterial;
            objMatGrpBLL.Update(objMaterialGroup);


            MaterialDescriptionLng objMatGroupLng = new MaterialDescriptionLng();
            objMatGroupLng.IdMaterial = idMatGroup;
            objMatGroupLng.Culture = "en-US";
            objMatGroupLng.Description = txtDescriptionEN.Text;
            // The en-US row is updated without a Name; only the es-MX row below carries txtName.
            objMatGrpLngBLL.Update(objMatGroupLng);

            objMatGroupLng = new MaterialDescriptionLng();
            objMatGroupLng.IdMaterial = idMatGroup;
            objMatGroupLng.Culture = "es-MX";
            objMatGroupLng.Name = txtName.Text;
            objMatGroupLng.Description = txtDescriptionES.Text;
            objMatGrpLngBLL.Update(objMatGroupLng);

            // Receives the default material read before the update.
            objMatGrpBLL.generateRelMaterialByGroup(idMatGroup, objMatCurrentValues.IdDefaultMaterial);   
     
            // Unlike insertar, the form is not cleared, so the group stays selected for further
            // edits.
            buscar();
        }

        public void buscar()
        {
            LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"],
            Assembly.GetExecutingAssembly());
            
            LoginInfo objLogin = getLoginInfo();
            
            MaterialGroupLngBLL objMatGrpBLL = new MaterialGroupLngBLL(objLogin);
            MaterialDescriptionLng objMatGroupLng = new MaterialDescriptionLng();
            objMatGroupLng.Culture = objLogin.Culture;
            objMatGroupLng.IdCompany = objLogin.IdCompany;
            // An Active box left unchecked at snapshot time sends Active false.
            objMatGroupLng.Active = hdnActive.Value == "1" ? true : false;
            // Each text criterion is wrapped in % on both sides; for example, a stored name Steel
            // becomes %Steel%, and an empty one becomes %%.
            objMatGroupLng.Name = "%" + hdnName.Value + "%";
            // The type comes from the option's position: index 0 sets IsPartType true and any
            // other index false.
            objMatGroupLng.IsPartType = rdbMaterialType.SelectedIndex == 0 ? true : false;

            // Only the description in the user's language is filtered: en-US uses the English
            // snapshot, and every other culture uses the Spanish one.
            if (objLogin.Culture == "en-US")
            {
                objMatGroupLng.Description = "%" + hdnDescEN.Value + "%";                
            }
            else
            {
                objMatGroupLng.Description = "%" + hdnDescES.Value + "%";                
            }
                        

            IList<MaterialDescriptionLng> colResults = objMatGrpBLL.SelectMaterialGroupLngByFields(objMatGroupLng);

            grdResults.DataSource = colResults;

            // The grid is bound and shown only when there are rows; for example, 12 results give
            // the RegistrosEncontrados text followed by ": 12". With none, the grid is hidden and
            // BusquedaNula is shown.
            if (colResults.Count > 0)
            {
                this.grdResults.DataBind();
                grdResults.Visible = true;
                this.lblMensajes.Text = this.LocRM.GetString("RegistrosEncontrados") + ": " + colResults.Count;
                
            }
            else
            {
                this.grdResults.Visible = false;
                this.lblMensajes.Text = LocRM.GetString("BusquedaNula");
            }
        }
        #endregion
        #endregion

    }
}
