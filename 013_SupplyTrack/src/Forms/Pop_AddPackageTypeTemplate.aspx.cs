/*
 * Popup for creating and editing the templates of one package type, whose id comes from the query
 * string. On the first request it wires client scripts that mirror kg/lb and cm/in values, fills
 * the language and use-type lists, and loads the grid filtered by package type, company, language
 * and part/model. Selecting a grid row, or validating a part or model in the search control, fills
 * the form. Apply then inserts or updates, depending on the template id kept in ViewState. Weights
 * and dimensions are saved from the kg and cm boxes only; the lb and in boxes are derived from
 * them.
 */
using Microsoft.Reporting.WebForms;
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.WEB.UserControls;
    

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_AddPackageTypeTemplate : SupplyTrackPage
    {
        #region Properties
        /// <summary>
        /// Id of the template being edited, kept in ViewState across postbacks. Any missing or
        /// non-positive value reads as -1, so setting 0 stores -1 and means "new record".
        /// </summary>
        protected int IdPackageTypeTemplate
        {
            get { int id = (int)(ViewState["Id"] ?? -1); return id > 0 ? id : -1; }
            set { ViewState["Id"] = value > 0 ? value : -1; }
        }

        /// <summary>
        /// Parsed again on each access; a missing or non-numeric IdPackageType makes int.Parse
        /// throw.
        /// </summary>
        protected int IdPackageType { get { return int.Parse(Request.QueryString["IdPackageType"]); } }

        /// <summary>
        /// Fetched from the page base on each access, not cached.
        /// </summary>
        protected LoginInfo loginInfo { get { return getLoginInfo(); } }
        #endregion

        #region Event handlers
        protected void Page_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Setup runs only on the first request; later postbacks rely on ViewState for the
                // lists, scripts and grid.
                if (!Page.IsPostBack)
                {
                    rdbKilograms.Attributes.Add("onClick", "ChangeWeightUM('kg')");
                    rdbPounds.Attributes.Add("onClick", "ChangeWeightUM('lb')");
                    rdbCm.Attributes.Add("onClick", "ChangeLenghtUM('cm')");
                    rdbIn.Attributes.Add("onClick", "ChangeLenghtUM('in')");

                    // Convert receives the edited box and its label, then the paired box and
                    // label, then the unit to convert into; each blur keeps both units in sync on
                    // the client.
                    txtWeightKg.Attributes.Add("onblur", "Convert(" + txtWeightKg.ClientID + "," + lblWeightKg.ClientID + "," + txtWeightLb.ClientID + "," + lblWeightLb.ClientID + ",'lb')");
                    txtWeightLb.Attributes.Add("onblur", "Convert(" + txtWeightLb.ClientID + "," + lblWeightLb.ClientID + "," + txtWeightKg.ClientID + "," + lblWeightKg.ClientID + ",'kg')");

                    txtLenghtCm.Attributes.Add("onblur", "Convert(" + txtLenghtCm.ClientID + "," + lblLenghtCm.ClientID + "," + txtLenghtIn.ClientID + "," + lblLenghtIn.ClientID + ",'in')");
                    txtLenghtIn.Attributes.Add("onblur", "Convert(" + txtLenghtIn.ClientID + "," + lblLenghtIn.ClientID + "," + txtLenghtCm.ClientID + "," + lblLenghtCm.ClientID + ",'cm')");

                    txtWidthCm.Attributes.Add("onblur", "Convert(" + txtWidthCm.ClientID + "," + lblWidthCm.ClientID + "," + txtWidthIn.ClientID + "," + lblWidthIn.ClientID + ",'in')");
                    txtWidthIn.Attributes.Add("onblur", "Convert(" + txtWidthIn.ClientID + "," + lblWidthIn.ClientID + "," + txtWidthCm.ClientID + "," + lblWidthCm.ClientID + ",'cm')");

                    txtHeightCm.Attributes.Add("onblur", "Convert(" + txtHeightCm.ClientID + "," + lblHeightCm.ClientID + "," + txtHeightIn.ClientID + "," + lblHeightIn.ClientID + ",'in')");
                    txtHeightIn.Attributes.Add("onblur", "Convert(" + txtHeightIn.ClientID + "," + lblHeightIn.ClientID + "," + txtHeightCm.ClientID + "," + lblHeightCm.ClientID + ",'cm')");

                    // Reloads the page with only the package type, so ViewState is empty and
                    // IdPackageTypeTemplate starts at -1.
                    btnNew.Attributes.Add("onClick", "javascript:window.location='./Pop_AddPackageTypeTemplate.aspx?IdPackageType=" + IdPackageType + "'");

                    CatLanguageBLL LanguageBLL = new CatLanguageBLL(loginInfo);
                    CatalogFinder CatalogFind = new CatalogFinder();
                    CatalogFind.Culture = loginInfo.Culture;
                    ddlLanguage.DataValueField = "IdCatalog";
                    ddlLanguage.DataTextField = "Name";
                    ddlLanguage.DataSource = LanguageBLL.Select(CatalogFind);
                    ddlLanguage.DataBind();

                    CatUseTypeBLL UseTypeBLL = new CatUseTypeBLL(loginInfo);
                    ddlUseType.DataValueField = "IdCatalog";
                    ddlUseType.DataTextField = "Name";
                    ddlUseType.DataSource = UseTypeBLL.Select(CatalogFind);
                    ddlUseType.DataBind();
                    // "-1" is the placeholder "all" entry, which btnClearFields_Click selects
                    // again when it resets the form.
                    ddlUseType.Items.Insert(0, new ListItem(Resources.SupplyTrack.AllItemsCmb, "-1"));
                    // Selects the language from the first two letters of the user's culture, for
                    // example "es-MX" gives "es", so the list must hold two-letter values.
                    ddlLanguage.SelectedValue = loginInfo.Culture.Substring(0, 2);

                    CatPackageTypeBLL PackageTypeBLL = new CatPackageTypeBLL(loginInfo);
                    CatPackageType PackageType = PackageTypeBLL.Select(IdPackageType);

                    lblPackageType.Text = PackageType.Name;                    

                    // Loaded last because the grid filter reads ddlLanguage, which is set just
                    // above.
                    LoadGrid();
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        

        protected void LoadGrid() {
            PackageTypeTemplateFinder Finder = new PackageTypeTemplateFinder();
            Finder.IdPackageType = IdPackageType;
            Finder.IdCompany = loginInfo.IdCompany;
            Finder.Culture = ddlLanguage.SelectedValue;
            // A part-model id of zero or less means no part/model filter and is sent as -1.
            Finder.IdPartModel = int.Parse(sePartModel.ObjectId > 0 ? sePartModel.ObjectId.ToString() : "-1");
            PackageTypeTemplateBLL PackageTypeTemplateBLL = new PackageTypeTemplateBLL(loginInfo);
            grdPackageTypeTemplate.DataSource = PackageTypeTemplateBLL.Select(Finder);
            grdPackageTypeTemplate.DataBind();
        }

        protected void btnApply_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (!Page.IsValid) return;
                PackageTypeTemplate PackageTypeTemplate = new PackageTypeTemplate();

                // A value of -1 sends the record down the Insert branch; a positive id sends it to
                // Update.
                PackageTypeTemplate.IdCatalog = IdPackageTypeTemplate;
                PackageTypeTemplate.IdPackageType = IdPackageType;
                PackageTypeTemplate.Name = txtName.Text;
                PackageTypeTemplate.Culture = ddlLanguage.SelectedValue;
                PackageTypeTemplate.IdUseType = int.Parse(ddlUseType.SelectedValue);
                PackageTypeTemplate.Active = chkActive.Checked;
                // Only the kg and cm boxes are saved; decimal.Parse uses the server culture and
                // throws on text it cannot read, an exception the catch below does not handle.
                PackageTypeTemplate.Weight = decimal.Parse(txtWeightKg.Text);
                PackageTypeTemplate.Lenght = decimal.Parse(txtLenghtCm.Text);
                PackageTypeTemplate.Width = decimal.Parse(txtWidthCm.Text);
                PackageTypeTemplate.Height = decimal.Parse(txtHeightCm.Text);
                PackageTypeTemplate.IdCompany = loginInfo.IdCompany;
                PackageTypeTemplate.IdPartModel = sePartModel.ObjectId;

                PackageTypeTemplateBLL bll = new PackageTypeTemplateBLL(getLoginInfo());
                if ((int)PackageTypeTemplate.IdCatalog > 0)
                {            
                    //Si es un nuevo registro lo inserta en la BD si no, actualiza el registro con el nuevo valor                
                            bll.Update(PackageTypeTemplate);                        
                }
                else
                {
                    // Storing the new id means a second Apply updates this record instead of
                    // inserting a copy.
                    IdPackageTypeTemplate = bll.Insert(PackageTypeTemplate);                    
                }

                // Reloaded so the grid shows the saved row.
                LoadGrid();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                LoadGrid();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        #endregion

        /// <summary>
        /// Resets the inputs to defaults but leaves IdPackageTypeTemplate alone, so a following
        /// Apply still targets the record last selected or inserted.
        /// </summary>
        protected void btnClearFields_Click(object sender, System.EventArgs e)
        {
            try
            {
                txtName.Text = string.Empty;
                ddlLanguage.SelectedValue = loginInfo.Culture.Substring(0, 2);
                ddlUseType.SelectedValue = "-1";
                txtWeightKg.Text = lblWeightKg.Text = txtWeightLb.Text = lblWeightLb.Text = "0.00000";
                txtLenghtCm.Text = lblLenghtCm.Text = txtLenghtIn.Text = lblLenghtIn.Text = "0.00000";
                txtWidthCm.Text = lblWidthCm.Text = txtWidthIn.Text = lblWidthIn.Text = "0.00000";
                txtHeightCm.Text = lblHeightCm.Text = txtHeightIn.Text = lblHeightIn.Text = "0.00000";
                sePartModel.Clear();

            }
            catch (SupplyTrackValidationException ex)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        protected void grdPackageTypeTemplate_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Storing the selected id here is what makes a later Apply update this row.
                IdPackageTypeTemplate = int.Parse(grdPackageTypeTemplate.SelectedDataKey["IdCatalog"].ToString());

                PackageTypeTemplateFinder finder = new PackageTypeTemplateFinder();
                finder.IdPackageTypeTemplate = IdPackageTypeTemplate;
                finder.Culture = ddlLanguage.SelectedValue;

                PackageTypeTemplateBLL bll = new PackageTypeTemplateBLL(getLoginInfo());

                // Takes the first result; an empty result makes the index throw.
                PackageTypeTemplate PackageTypeTemplate = bll.Select(finder)[0];

                txtName.Text = PackageTypeTemplate.Name;
                ddlUseType.SelectedValue = PackageTypeTemplate.IdUseType.ToString();
                // The form shows values in kg and cm, so the unit radios are set to match before
                // the boxes are filled.
                rdbCm.Checked = true;
                rdbKilograms.Checked = true;

                if (PackageTypeTemplate.IdPartModel > 0)
                {
                    // Type All lets the control accept either a part or a model;
                    // sePartModel_Validated narrows it back afterwards.
                    sePartModel.Type = SupplyTrackSearchPartModelType.All;
                    sePartModel.ValidateAndFill(PackageTypeTemplate.IdPartModel);
                }
                else
                    sePartModel.Clear();
                
                txtWeightKg.Text = lblWeightKg.Text = PackageTypeTemplate.Weight.ToString("#0.00000");
                // 2.2046 lb per kg: 10 kg shows as 22.04600 lb.
                txtWeightLb.Text = lblWeightLb.Text = (PackageTypeTemplate.Weight * (decimal)2.2046).ToString("#0.00000");
                txtLenghtCm.Text = lblLenghtCm.Text = PackageTypeTemplate.Lenght.ToString("#0.00000");
                txtWidthCm.Text = lblWidthCm.Text = PackageTypeTemplate.Width.ToString("#0.00000");
                txtHeightCm.Text = lblHeightCm.Text = PackageTypeTemplate.Height.ToString("#0.00000");
                // 0.3937 in per cm: 50 cm shows as 19.68500 in.
                txtLenghtIn.Text = lblLenghtIn.Text = (PackageTypeTemplate.Lenght * (decimal)0.3937).ToString("#0.00000");
                txtWidthIn.Text = lblWidthIn.Text = (PackageTypeTemplate.Width * (decimal)0.3937).ToString("#0.00000");
                txtHeightIn.Text = lblHeightIn.Text = (PackageTypeTemplate.Height * (decimal)0.3937).ToString("#0.00000");
            }
            catch (SupplyTrackValidationException ex)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Runs whenever the update panel loads, including partial postbacks. It re-registers the
        /// script that shows the unit chosen by the radios, which the client would otherwise lose
        /// after the panel refreshes.
        /// </summary>
        protected void udpData_Load(object sender, EventArgs e)
        {
            ScriptManager.RegisterStartupScript(udpData, GetType(), "setUM", "ChangeWeightUM('" + (rdbKilograms.Checked ? "kg" : "lb") + "');ChangeLenghtUM('" + (rdbCm.Checked ? "cm" : "in") + "');", true);
        }

        /// <summary>
        /// Switching between part and model changes the search type and label. Any current
        /// selection is cleared, because it may be the other kind.
        /// </summary>
        protected void rblPartModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (rblPartModel.SelectedValue == "P")
                {
                    sePartModel.Type = SupplyTrackSearchPartModelType.Part;
                    sePartModel.ReferenceNumberLabelText = Resources.SupplyTrack.PartNumber;
                }
                else
                {
                    sePartModel.Type = SupplyTrackSearchPartModelType.Model;
                    sePartModel.ReferenceNumberLabelText = Resources.SupplyTrack.ModelNumber;
                }

                if (sePartModel.ObjectId > 0)
                    sePartModel.Clear();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Called after the search control looks up a part or model. On success it copies the
        /// item's weight and dimensions into the form in kg and cm, and fills in the name only if
        /// it is empty. On failure it shows the exception text, or a not-found message chosen by
        /// the radio.
        /// </summary>
        protected void sePartModel_Validated(object sender, SupplyTrackSearchControlEventArgs<ParteModelo> e)
        {
            try
            {
                ParteModelo PartModel = e.SupplyTrackObject;

                if (e.Exception == null && e.ObjectFound)
                {
                    // If the found item is of the other kind than the radio shows, the radio,
                    // search type and label are changed to match it.
                    if (PartModel.Parte != (rblPartModel.SelectedValue == "P"))
                    {
                        if (PartModel.Parte)
                        {
                            rblPartModel.SelectedValue = "P";
                            sePartModel.Type = SupplyTrackSearchPartModelType.Part;
                            sePartModel.ReferenceNumberLabelText = Resources.SupplyTrack.PartNumber;
                        }
                        else
                        {
                            rblPartModel.SelectedValue = "M";
                            sePartModel.Type = SupplyTrackSearchPartModelType.Model;
                            sePartModel.ReferenceNumberLabelText = Resources.SupplyTrack.ModelNumber;
                        }
                    }

                    if (txtName.Text == string.Empty) txtName.Text = PartModel.NumeroCompania;

                    rdbKilograms.Checked = true;                    
                    txtWeightKg.Text = lblWeightKg.Text = PartModel.Peso.ToString("#0.00000");
                    txtWeightLb.Text = lblWeightLb.Text = (PartModel.Peso * (decimal)2.2046).ToString("#0.00000");
                    rdbCm.Checked = true;
                    txtLenghtCm.Text = lblLenghtCm.Text = PartModel.Length.ToString("#0.00000");
                    txtWidthCm.Text = lblWidthCm.Text = PartModel.Width.ToString("#0.00000");
                    txtHeightCm.Text = lblHeightCm.Text = PartModel.Height.ToString("#0.00000");
                    txtLenghtIn.Text = lblLenghtIn.Text = (PartModel.Length * (decimal)0.3937).ToString("#0.00000");
                    txtWidthIn.Text = lblWidthIn.Text = (PartModel.Width * (decimal)0.3937).ToString("#0.00000");
                    txtHeightIn.Text = lblHeightIn.Text = (PartModel.Height * (decimal)0.3937).ToString("#0.00000");
                }
                else
                {
                    if (e.Exception != null)
                        lblErrors.Text = getSupplyTrackErrorMessage(e.Exception.Message);
                    else
                        lblErrors.Text = rblPartModel.SelectedValue == "P" ? Resources.Errors.PartNotFound : Resources.Errors.ModelNotFound;
                }

                // Narrows the Type All set during grid selection back to the kind the radio now
                // shows.
                if (sePartModel.Type == SupplyTrackSearchPartModelType.All) sePartModel.Type = ( rblPartModel.SelectedValue == "P" ? SupplyTrackSearchPartModelType.Part : SupplyTrackSearchPartModelType.Model);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }
    }
}
