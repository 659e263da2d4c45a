/*
 * Drives a pop-up page where packing levels are set up for either a part with its supplier or a
 * model with its customer; the query string read in Page_Load decides which. Two hidden fields
 * carry state between postbacks. configuration holds one "number;Active;Authorized," entry per
 * configuration, and level holds a comma-ended list of package-setting ids that OutTransformList
 * turns back into records by querying each id. Most handlers change records through
 * PackageSettingsBLL, rebuild these fields through LoadTree, redraw the tree with loadTreeView,
 * and then hide or fill the edit panel. Client scripts on the text boxes keep the metric, imperial
 * and hidden total values in step before Apply posts them back.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Threading;
using System.Resources;
using System.Reflection;
using System.Globalization;
using System.Configuration;
using System.Text.RegularExpressions;
using SupplyTrack.Utils;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.WEB.Scripts;
using SupplyTrack.WEB.UserControls;
using SupplyTrack.Exceptions;
using Resources;
using obout_ASPTreeView_2_NET;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_AddPackingSettings : SupplyTrackPage
    {
        /// <summary>
        /// Resource lookup for every label and message. It is rebuilt in each Page_Load from the
        /// AppStrings setting, so event handlers, which run after Page_Load, can rely on it.
        /// </summary>
        protected ResourceManager LocRM;

        /// <summary>
        /// Runs on every request: it registers the popup and conversion scripts, sets the thread
        /// culture from the session and clears the message. Labels, the part or model mode and the
        /// first tree are set up only on the first load. On later requests it also serves the
        /// custom "LoadLevel" postback and picks the delete confirmation text from the current tree
        /// selection.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // One Script helper builds the three popup functions. Each function opens the catalog
            // page with the domain id that btnCatalogs_Click later switches on, and passes
            // btnCatalogs as the control to post back on return. The IsClientScriptBlockRegistered
            // checks skip a block that is already registered under the same key.
            Script sc = new Script();

            // Registrar script de ventana de Package Type
            if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowPackaging"))
                this.ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowPackaging", sc.OpenPopUpWindow("OpenWindowPackaging", "../../Formas/Catalogos.aspx?IdDominio=27&ctlReturn=" + btnCatalogs.ClientID, 700, 500), true);

            // Registrar script de ventana de Material Type
            if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowMaterials"))
                this.ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowMaterials", sc.OpenPopUpWindow("OpenWindowMaterials", "../../Formas/Catalogos.aspx?IdDominio=21&ctlReturn=" + btnCatalogs.ClientID, 700, 500), true);

            // Registrar script de ventana de Use Type
            if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowUse"))
                this.ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowUse", sc.OpenPopUpWindow("OpenWindowUse", "../../Formas/Catalogos.aspx?IdDominio=60&ctlReturn=" + btnCatalogs.ClientID, 700, 500), true);

            // Registrar script onblur
            txtPreviousPackagekg.Attributes.Add("onblur", "TransformarPreviosPackagekg()");
            txtPreviousPackagelb.Attributes.Add("onblur", "TransformarPreviosPackagelb()");
            // Apply reads only the centimetre and kilogram boxes and the hidden total fields, so
            // the values in those controls at postback are the ones stored, whatever these blur
            // handlers show in the other boxes.
            txtCapacity.Attributes.Add("onblur", "CalcularPesoNetoBruto()");
            txtPackagekg.Attributes.Add("onblur", "TransformarPackagekg()");
            txtPackagelb.Attributes.Add("onblur", "TransformarPackagelb()");
            txtlenghtcm.Attributes.Add("onblur", "TransformarLenghtcm()");
            txtlenghtin.Attributes.Add("onblur", "TransformarLenghtin()");
            txtWidhtcm.Attributes.Add("onblur", "TransformarWidhtcm()");
            txtWidhtin.Attributes.Add("onblur", "TransformarWidhtin()");
            txtHeightcm.Attributes.Add("onblur", "TransformarHeightcm()");
            txtHeightin.Attributes.Add("onblur", "TransformarHeightin()");
            // Registrar script onClick
            rdbCentimeters.Attributes.Add("onClick", "javascript:MuestraCentimetros()");
            // The unit radios act on the client here; on Apply their checked state is saved as the
            // Inches and Pounds flags, while the stored numbers still come from the centimetre and
            // kilogram boxes.
            rdbInches.Attributes.Add("onClick", "javascript:MuestraPulgadas()");
            rdbKilograms.Attributes.Add("onClick", "javascript:MuestraKilos()");
            rdbPounds.Attributes.Add("onClick", "javascript:MuestraLibras()");

            // The culture comes from Session["culture"] on every request, so decimal.Parse and
            // ToString in the handlers follow the user's number format. A missing session value
            // makes CreateSpecificCulture throw.
            Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((String)Session["culture"]);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo((String)Session["culture"]);
            // The AppStrings setting names the resource base used for all LocRM lookups.
            LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());

            // The message label is cleared on each request, so only errors raised in this request
            // are shown.
            lblMessage.Text = string.Empty;
            //necesario para que los botones que abren popups puedan realizar postbacks dentro del UpdatePanel
            ScriptManager1.RegisterPostBackControl(btnDelete);
            ScriptManager1.RegisterPostBackControl(btnNew);

            // Set on every request, not only the first, so both date pickers keep the session
            // culture across postbacks.
            dteStartDate.CultureName = Session["Culture"].ToString();
            dteEndDate.CultureName = Session["Culture"].ToString();

            // First load only. After that, controls keep their localized text and list contents
            // through view state.
            if (!IsPostBack)
            {
                lblTitulo.InnerText = this.Title = LocRM.GetString("PackingSettings");
                lblConfiguration.Text = LocRM.GetString("Configuracion");
                lblLevel.Text = LocRM.GetString("Nivel");
                lblPrefix.Text = LocRM.GetString("Prefijo");
                lblPackageType.Text = LocRM.GetString("TipoEmpaque");
                lblMaterial.Text = LocRM.GetString("TipoMaterial");
                lblUseType.Text = LocRM.GetString("TipoDeEmpaque");
                lblCapacity.Text = LocRM.GetString("Capacidad");
                // The SKU caption is a literal rather than a resource string.
                lblSKU.Text = "SKU";
                lblSerialNumber.Text = LocRM.GetString("NumeroSerie");
                lblStartDateFormat.Text = lblEndDateFormat.Text = LocRM.GetString("FormatoFecha");
                lblDimentions.Text = LocRM.GetString("Dimensiones");
                rdbCentimeters.Text = LocRM.GetString("Centimetros");
                rdbInches.Text = LocRM.GetString("Pulgadas");
                lblLenght.Text = LocRM.GetString("Largo");
                lblWidht.Text = LocRM.GetString("Ancho");
                lblHeight.Text = LocRM.GetString("Alto");
                lblWeight.Text = LocRM.GetString("Pesos");
                rdbKilograms.Text = LocRM.GetString("Kilogramos");
                rdbPounds.Text = LocRM.GetString("Libras");
                lblPreviosPackage.Text = LocRM.GetString("");
                lblNetWeight.Text = LocRM.GetString("PesoNeto");
                lblPackage.Text = LocRM.GetString("Empaque");
                lblGrossWeigth.Text = LocRM.GetString("PesoBruto");
                lblDimentionalWeight.Text = LocRM.GetString("PesoDimensional");
                lblMaritime.Text = LocRM.GetString("Maritimo");
                lblTerrestrial.Text = LocRM.GetString("Terrestre");
                lblRailway.Text = LocRM.GetString("Ferroviario");
                lblAerial.Text = LocRM.GetString("Aereo");
                lblValidity.Text = LocRM.GetString("Vigencia");
                lblStartDate.Text = LocRM.GetString("FechaInicial");
                lblEndDate.Text = LocRM.GetString("FechaFinal");
                btnNew.Text = LocRM.GetString("Nuevo");
                btnAddConfiguration.Text = LocRM.GetString("Add") + " " + LocRM.GetString("Configuracion");
                btnApply.Text = LocRM.GetString("Aplicar");
                btnDelete.Text = LocRM.GetString("Eliminar");
                // Required-field validators share the infoRequerido tooltip, and
                // regular-expression validators share regNumero.
                rfvlenghtcm.ToolTip = LocRM.GetString("infoRequerido");
                rfvlenghtin.ToolTip = LocRM.GetString("infoRequerido");
                rfvWidhtcm.ToolTip = LocRM.GetString("infoRequerido");
                rfvWidhtin.ToolTip = LocRM.GetString("infoRequerido");
                rfvHeightcm.ToolTip = LocRM.GetString("infoRequerido");
                rfvHeightin.ToolTip = LocRM.GetString("infoRequerido");
                rfvPreviosPackagekg.ToolTip = LocRM.GetString("infoRequerido");
                rfvPreviosPackagelb.ToolTip = LocRM.GetString("infoRequerido");
                rfvPackagekg.ToolTip = LocRM.GetString("infoRequerido");
                rfvPackagelb.ToolTip = LocRM.GetString("infoRequerido");
                revlenghtcm.ToolTip = LocRM.GetString("regNumero");
                revlenghtin.ToolTip = LocRM.GetString("regNumero");
                revPreviosPackagekg.ToolTip = LocRM.GetString("regNumero");
                revPreviosPackagelb.ToolTip = LocRM.GetString("regNumero");
                revWidhtcm.ToolTip = LocRM.GetString("regNumero");
                revWidhtin.ToolTip = LocRM.GetString("regNumero");
                revHeightcm.ToolTip = LocRM.GetString("regNumero");
                revHeightin.ToolTip = LocRM.GetString("regNumero");
                revPackagekg.ToolTip = LocRM.GetString("regNumero");
                revPackagelb.ToolTip = LocRM.GetString("regNumero");
                rfvCapacity.ToolTip = LocRM.GetString("infoRequerido");
                revCapacity.ToolTip = LocRM.GetString("regNumero");
                cvMaterialType.ToolTip = LocRM.GetString("infoRequerido");
                cvPackageType.ToolTip = LocRM.GetString("infoRequerido");
                cvUsetype.ToolTip = LocRM.GetString("infoRequerido");
                mevEndDate.ToolTip = LocRM.GetString("InvoiceDateInvalid");
                mevStartDate.ToolTip = LocRM.GetString("InvoiceDateInvalid");
                // This label reads the strongly typed Resources.SupplyTrack class, not LocRM.
                lblPackageTypeTemplate.Text = Resources.SupplyTrack.PackageTypeTemplate;

                // hdnCanAuthorize becomes "1" only when the user holds role "1188"; otherwise it
                // keeps its markup value.
                LoginInfo loginInfo = getLoginInfo();
                SecurityBLL b = new SecurityBLL(loginInfo);
                if (b.IsInRole("1188"))
                {
                    hdnCanAuthorize.Value = "1";
                }

                // All four ids start at -1. Every method later chooses part mode only when idpart
                // > 0, so a page opened with model parameters leaves idpart at -1 and runs in
                // model mode throughout.
                ViewState["idpart"] = ViewState["idmodel"] = ViewState["idsupplier"] = ViewState["idcustomer"] = -1;

                // If IdPart or IdSupplier is missing or not a number, int.Parse throws and the
                // catch reads IdModel and IdCustomer instead. If those fail as well, the exception
                // leaves Page_Load. Example: ?IdModel=8&IdCustomer=3 makes int.Parse(null) throw,
                // giving idmodel 8 and idcustomer 3.
                try { ViewState["idpart"] = int.Parse(Request.QueryString["IdPart"]); ViewState["idsupplier"] = int.Parse(Request.QueryString["IdSupplier"]); }
                catch { ViewState["idmodel"] = int.Parse(Request.QueryString["IdModel"]); ViewState["idcustomer"] = int.Parse(Request.QueryString["IdCustomer"]); }

                // Order matters. The heading is loaded before clrData resets the form, and
                // LoadTree fills the hidden fields before loadTreeView reads them. The
                // package-type and use-type lists are filled before loadTreeView looks up their
                // item text, and before FillPackageTypeTemplate reads the selected package type.
                loadPartOrModel();
                clrData();
                LoadTree();
                fillPackageType();
                FillPackageTypeTemplate();
                fillUseType();
                loadTreeView();
                // The edit panel stays hidden until a level is picked or New is pressed.
                enableData(false);
            }

            // A __doPostBack with target "LoadLevel" and a tree node id as its argument loads that
            // level into the form. This runs on any postback with that target, after the
            // first-load block.
            if (Request.Params[postEventSourceID] == "LoadLevel") loadLevel(int.Parse(Request.Params[postEventArgumentID]));

            // A comma in children marks a configuration node, so the warning covers the whole
            // configuration; otherwise it covers one level. This matches the two branches of
            // DeleteFromTree.
            cbeDelete.ConfirmText = children.Value.Contains(",") ? LocRM.GetString("AdvertenciaEliminarConfiguracion") : LocRM.GetString("AdvertenciaEliminarNivel");
        }

        /// <summary>
        /// Disables the authorize button when level resolves to no records. Each call runs one
        /// query per stored id through OutTransformList.
        /// </summary>
        protected void ShowBtnAuthorize()
        {
            IList<PackageSettings> packageLevels = OutTransformList(level.Value);
            if (packageLevels.Count == 0) btnAuthorize.Disabled = true;
            else btnAuthorize.Disabled = false;
        }

        /// <summary>
        /// Builds a fresh LoginInfo from the session on each call, and the BLL objects here are
        /// constructed with it. A missing session key makes ToString or int.Parse throw.
        /// </summary>
        protected LoginInfo login()
        {
            LoginInfo loginInfo = new LoginInfo();
            loginInfo.Culture = Session["culture"].ToString();
            loginInfo.Login = Session["Login"].ToString();
            loginInfo.IdCompany = int.Parse(Session["IdCompania"].ToString());
            return loginInfo;
        }

        /// <summary>
        /// Rebuilds both hidden fields from the database for the current part or model. When no
        /// record exists, configuration is seeded with one active, unauthorized configuration
        /// numbered 1, so the tree always shows at least one configuration node.
        /// </summary>
        protected void LoadTree()
        {
            // Both fields are emptied first because loadConfigs only appends to them.
            configuration.Value = string.Empty;
            level.Value = string.Empty;
            if ((int)ViewState["idpart"] > 0) loadConfigs((int)ViewState["idpart"], (int)ViewState["idsupplier"], true);
            else loadConfigs((int)ViewState["idmodel"], (int)ViewState["idcustomer"], false);
            if (configuration.Value == string.Empty) configuration.Value = "1;True;False,";
        }

        /// <summary>
        /// Loads the active package types in the session culture into ddlPackageType. On a
        /// validation error the message is shown and Fill receives null. fillMaterialType and
        /// fillUseType follow the same pattern.
        /// </summary>
        protected void fillPackageType()
        {
            LoginInfo loginInfo = login();
            CatPackageTypeBLL packageType = new CatPackageTypeBLL(loginInfo);
            CatalogFinder packageFinder = new CatalogFinder();
            packageFinder.Culture = Session["culture"].ToString();
            packageFinder.Activo = true;
            IList<CatPackageType> packageTypeList = null;

            try
            {
                packageTypeList = packageType.Select(packageFinder);
            }
            catch (SupplyTrackValidationException x)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(x.Message);
            }

            ddlPackageType.Fill(packageTypeList, "Name", "IdCatalog", LocRM.GetString("AllItemsCmb"), LocRM.GetString("NoHayRegistros"));
        }
        /// <summary>
        /// Same pattern as fillPackageType, for ddlMaterial.
        /// </summary>
        protected void fillMaterialType()
        {
            LoginInfo loginInfo = login();
            CatMaterialTypeBLL materialType = new CatMaterialTypeBLL(loginInfo);
            CatalogFinder materialFinder = new CatalogFinder();
            materialFinder.Culture = Session["culture"].ToString();
            materialFinder.Activo = true;
            IList<CatMaterialType> materialTypeList = null;

            try
            {
                materialTypeList = materialType.Select(materialFinder);
            }
            catch (SupplyTrackValidationException x)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(x.Message);
            }

            ddlMaterial.Fill(materialTypeList, "Name", "IdCatalog", LocRM.GetString("AllItemsCmb"), LocRM.GetString("NoHayRegistros"));
        }
        /// <summary>
        /// Same pattern, for ddlUseType; loadTreeView reads this list's item text for each level
        /// node.
        /// </summary>
        protected void fillUseType()
        {
            LoginInfo loginInfo = login();
            CatUseTypeBLL useType = new CatUseTypeBLL(loginInfo);
            CatalogFinder useFinder = new CatalogFinder();
            useFinder.Culture = Session["culture"].ToString();
            useFinder.Activo = true;
            IList<CatUseType> useTypeList = null;

            try
            {
                useTypeList = useType.Select(useFinder);
            }
            catch (SupplyTrackValidationException x)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(x.Message);
            }

            ddlUseType.Fill(useTypeList, "Name", "IdCatalog", LocRM.GetString("AllItemsCmb"), LocRM.GetString("NoHayRegistros"));
        }

        /// <summary>
        /// Appends to configuration and level for each package setting found. idPM and idSC are the
        /// part and supplier when PartOrModel is true, and the model and customer otherwise.
        /// Records are requested in ascending order, and each id is put in front of level, so ids 5
        /// then 7 give "7,5,".
        /// </summary>
        protected void loadConfigs(int idPM, int idSC, bool PartOrModel)
        {
            LoginInfo loginInfo = login();
            PackageSettingsBLL packageSettings = new PackageSettingsBLL(loginInfo);
            PackageSettingsFinder psFinder = new PackageSettingsFinder();

            if (PartOrModel)
            {
                psFinder.IdPart = idPM;
                psFinder.IdSupplier = idSC;
            }
            else
            {
                psFinder.IdModel = idPM;
                psFinder.IdCustomer = idSC;
            }

            IList<PackageSettings> psList = new List<PackageSettings>();

            try
            {
                psFinder.AscOrder = true;
                psList = packageSettings.Select(psFinder);
            }
            catch (SupplyTrackValidationException x)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(x.Message);
            }

            // config is parsed once before the loop, so entries appended inside the loop are
            // caught only by the string search below.
            IList<Pair> config = ConfsList(configuration.Value);

            foreach (PackageSettings ps in psList)
            {
                bool flag;
                // A configuration entry is appended only when its exact text
                // "n;Active;Authorized," is not yet in configuration, so several levels of one
                // configuration add it once. Example: two active, unauthorized levels of
                // configuration 2 leave a single "2;True;False,".
                if (!config.Contains(new Pair(ps.SettingNumber, ps.Active)))
                    flag = configuration.Value.IndexOf(ps.SettingNumber.ToString() + ";" + ps.Active + ";" + ps.Authorized + ",") >= 0;
                else
                    flag = true;

                if (!flag)
                    configuration.Value = configuration.Value + ps.SettingNumber.ToString() + ";" + ps.Active + ";" + ps.Authorized + ",";

                level.Value = ps.IdPackageSetting + "," + level.Value;
            }


        }

        /// <summary>
        /// Renders the tree into ctrlTreeView. The tree has a root, one node per configuration
        /// entry whose id is the configuration number, and under each such node one node per level
        /// whose id is SettingNumber * 10 + Level. Node text shows the authorization state and, for
        /// levels, the package type and use type names taken from the drop-downs.
        /// </summary>
        protected void loadTreeView()
        {
            obout_ASPTreeView_2_NET.Tree tree = new obout_ASPTreeView_2_NET.Tree();
            // The icon, script and style folders are relative to this page's URL.
            tree.FolderIcons = "../Resources/Tree/Icon";
            tree.FolderScript = "../Resources/Tree/Script";
            tree.FolderStyle = "../Resources/Tree/Style";

            // Only the OnNodeSelect client event is raised, and editing and drag-and-drop are off,
            // so the tree serves for selection only.
            tree.EventList = "OnNodeSelect";
            tree.ShowIcons = false;
            tree.ShowRootIcon = false;
            tree.DragAndDropEnable = false;
            tree.EditNodeEnable = false;
            tree.AddRootNode("", true);

            IList<Pair> config = ConfsList(configuration.Value);
            bool authorized;

            // Each configuration node is added under the parent id "root", with its configuration
            // number as node id.
            foreach (Pair c in config)
            {
                // Second holds the bool[] built by ConfsList: index 0 is Active and index 1 is
                // Authorized. Active configurations are blue when authorized and plain when
                // pending. Inactive ones are red with the Deactivated label, whatever their
                // authorization.
                authorized = ((bool[])c.Second)[1];
                if (((bool[])c.Second)[0])
                {
                    if (authorized)
                        tree.Add("root", c.First, "<span style=\"color:blue;\">" + LocRM.GetString("Configuracion") + " " + c.First.ToString() + " (" + LocRM.GetString("AutorizadoSoloLectura") + ")" + "</span>");
                    else
                        tree.Add("root", c.First, LocRM.GetString("Configuracion") + " " + c.First.ToString() + " (" + LocRM.GetString("AutorizacionPendiente") + ")");
                }
                else
                    tree.Add("root", c.First, "<span style=\"color:red;\">" + LocRM.GetString("Configuracion") + " " + c.First.ToString() + (authorized ? " (" + LocRM.GetString("AutorizadoSoloLectura") + ")" : " (" + LocRM.GetString("AutorizacionPendiente") + ")") + "&nbsp;<span style=\"font-style:italic;\">" + Resources.SupplyTrack.Deactivated + "</span>" + "</span>");
            }

            // Levels are read again from the database through OutTransformList on each redraw. The
            // local name hides the level field, which is why the field is reached through this.
            IList<PackageSettings> level = OutTransformList(this.level.Value);

            // The parent id is the setting number as text. Example: SettingNumber 2 and Level 3
            // give node id 23 under node 2. FindByValue returns null when a level's package type
            // or use type is not in its drop-down, and .Text then throws. Inactive levels are
            // wrapped in red.
            foreach (PackageSettings l in level)
                if (l.Active)
                    tree.Add(l.SettingNumber.ToString(), l.SettingNumber * 10 + l.Level, LocRM.GetString("Nivel") + " " + l.Level + " - " + ddlPackageType.Items.FindByValue(l.IdPackageType.ToString()).Text + ", " + ddlUseType.Items.FindByValue(l.IdUseType.ToString()).Text + ", " + LocRM.GetString("Capacidad") + ": " + l.Capacity + ", " + LocRM.GetString("PesoNeto") + ": " + l.NetWeight + ", " + LocRM.GetString("PesoBruto") + ": " + l.GrossWeight);
                else
                    tree.Add(l.SettingNumber.ToString(), l.SettingNumber * 10 + l.Level, "<span style=\"color:red;\">" + LocRM.GetString("Nivel") + " " + l.Level + " - " + ddlPackageType.Items.FindByValue(l.IdPackageType.ToString()).Text + ", " + ddlUseType.Items.FindByValue(l.IdUseType.ToString()).Text + ", " + LocRM.GetString("Capacidad") + ": " + l.Capacity + ", " + LocRM.GetString("PesoNeto") + ": " + l.NetWeight + ", " + LocRM.GetString("PesoBruto") + ": " + l.GrossWeight + "</span>");

            // The literal's text is replaced on each redraw, so the tree keeps no state of its own
            // beyond the hidden fields.
            ctrlTreeView.Text = tree.HTML();
        }

        /// <summary>
        /// Fills the form with the level whose node id equals idLevel. The id is rebuilt by joining
        /// SettingNumber and Level as text; this agrees with SettingNumber * 10 + Level from
        /// loadTreeView while Level has one digit (configuration 2, level 3 gives "23" and 23).
        /// When nothing matches, the loop ends with i equal to Count and the form is left as it is.
        /// </summary>
        protected void loadLevel(int idLevel)
        {
            int i;
            IList<PackageSettings> level = OutTransformList(this.level.Value);

            for (i = 0; i < level.Count; i++)
                if (int.Parse((level[i].SettingNumber.ToString() + level[i].Level.ToString())) == idLevel) break;

            if (i != level.Count)
            {
                // Level 1 labels its inner weight as the part or model, and other levels label it
                // as the previous package, as btnNew_Click does.
                if (level[i].Level == 1)
                    if ((int)ViewState["idpart"] > 0) lblPreviosPackage.Text = LocRM.GetString("Parte");
                    else lblPreviosPackage.Text = LocRM.GetString("Modelo");
                else lblPreviosPackage.Text = LocRM.GetString("EmpaqueAnterior");

                lbl_Configuration.Text = level[i].SettingNumber.ToString();
                lbl_Level.Text = level[i].Level.ToString();
                txtPrefix.Text = level[i].Prefix;
                ddlPackageType.SelectedValue = level[i].IdPackageType.ToString();
                ddlUseType.SelectedValue = level[i].IdUseType.ToString();
                txtCapacity.Text = level[i].Capacity.ToString();
                // lblUMC shows the level's UMPackage, replacing the unit set by loadPartOrModel.
                lblUMC.Text = level[i].UMPackage;
                txtSKU.Text = level[i].SKU;
                ckbSerialNumber.Checked = level[i].SerialNumber;
                // A positive IdPackagePartModel is looked up with the search type set to All, so
                // either a part or a model is accepted; sePartModel_Validated narrows the type
                // again afterwards.
                if (level[i].IdPackagePartModel > 0)
                {
                    sePartModel.Type = SupplyTrackSearchPartModelType.All;
                    sePartModel.ValidateAndFill(level[i].IdPackagePartModel);
                }
                else
                {
                    sePartModel.Clear();
                }

                // Stored dimensions are in centimetres, and the inch values are derived with
                // 0.3937: 10 cm shows "3.93700". The centimetre radio is checked to match the
                // boxes Apply reads back.
                rdbCentimeters.Checked = true;
                lbllenghtcm.Text = txtlenghtcm.Text = level[i].Large.ToString("#0.00000");
                lblWidhtcm.Text = txtWidhtcm.Text = level[i].Width.ToString("#0.00000");
                lblHeightcm.Text = txtHeightcm.Text = level[i].Height.ToString("#0.00000");
                lbllenghtin.Text = txtlenghtin.Text = (level[i].Large * (new decimal(0.3937))).ToString("#0.00000");
                lblWidhtin.Text = txtWidhtin.Text = (level[i].Width * (new decimal(0.3937))).ToString("#0.00000");
                lblHeightin.Text = txtHeightin.Text = (level[i].Height * (new decimal(0.3937))).ToString("#0.00000");

                // Stored weights are in kilograms, and the pound values are derived with 2.2046:
                // 1.5 kg shows "3.30690". The hidden fields receive the stored totals, so an Apply
                // without client recalculation posts them back unchanged.
                rdbKilograms.Checked = true;
                lblPreviousPackagekg.Text = txtPreviousPackagekg.Text = level[i].UnitWeight.ToString("#0.00000");
                lblPackagekg.Text = txtPackagekg.Text = level[i].PackageWeight.ToString("#0.00000");
                lblPreviousPackagelb.Text = txtPreviousPackagelb.Text = (level[i].UnitWeight * (new decimal(2.2046))).ToString("#0.00000");
                lblPackagelb.Text = txtPackagelb.Text = (level[i].PackageWeight * (new decimal(2.2046))).ToString("#0.00000");
                lbl_NetWeight.Text = (level[i].NetWeight).ToString("#0.00000");
                hdnNetWeight.Value = (level[i].NetWeight).ToString("#0.00000");
                lbl_NetWeightlb.Text = (level[i].NetWeight * (new decimal(2.2046))).ToString("#0.00000");
                lbl_GrossWeight.Text = (level[i].GrossWeight).ToString("#0.00000");
                hdnGrossWeight.Value = level[i].GrossWeight.ToString("#0.00000");
                lbl_GrossWeightlb.Text = (level[i].GrossWeight * (new decimal(2.2046))).ToString("#0.00000");
                lbl_Maritimekg.Text = (level[i].MaritimeWeight).ToString("#0.00000");
                hdnMaritimekg.Value = level[i].MaritimeWeight.ToString("#0.00000");
                lbl_Terrestrialkg.Text = (level[i].TerrestrialWeight).ToString("#0.00000");
                hdnTerrestrialkg.Value = level[i].TerrestrialWeight.ToString("#0.00000");
                lbl_Railwaykg.Text = (level[i].RailWayWeight).ToString("#0.00000");
                hdnRailWaykg.Value = level[i].RailWayWeight.ToString("#0.00000");
                lbl_Aerialkg.Text = (level[i].AirWeight).ToString("#0.00000");
                hdnAerialkg.Value = level[i].AirWeight.ToString("#0.00000");
                lbl_Maritimelb.Text = (level[i].MaritimeWeight * (new decimal(2.2046))).ToString("#0.00000");
                lbl_Terrestriallb.Text = (level[i].TerrestrialWeight * (new decimal(2.2046))).ToString("#0.00000");
                lbl_Railwaylb.Text = (level[i].RailWayWeight * (new decimal(2.2046))).ToString("#0.00000");
                lbl_Aeriallb.Text = (level[i].AirWeight * (new decimal(2.2046))).ToString("#0.00000");

                // A date equal to 1/1/0001 counts as unset: the picker is given that date and the
                // text box is cleared.
                if (level[i].InitialDate != null && level[i].InitialDate != DateTime.Parse("1/1/0001"))
                {
                    dteStartDate.SelectedDate = DateTime.Parse(level[i].InitialDate.ToString());
                    txtStartDate.Text = level[i].InitialDate.ToString();
                }
                else
                {
                    dteStartDate.SelectedDate = DateTime.Parse("1/1/0001");
                    txtStartDate.Text = string.Empty;
                }

                if (level[i].EndDate != null && level[i].EndDate != DateTime.Parse("1/1/0001"))
                {
                    dteEndDate.SelectedDate = DateTime.Parse(level[i].EndDate.ToString());
                    txtEndDate.Text = level[i].EndDate.ToString();
                }
                else
                {
                    dteEndDate.SelectedDate = DateTime.Parse("1/1/0001");
                    txtEndDate.Text = string.Empty;
                }
                // Shows the panel, sets Apply from the level's Active flag, and makes an
                // authorized level read-only.
                enableData(true);

                btnApply.Enabled = level[i].Active;
                btnDelete.Enabled = true;
                if (level[i].Authorized) ReadOnlyControls(true);
                else ReadOnlyControls(false);
            }
        }

        /// <summary>
        /// Resets the edit form to zero values and empty selections. The hidden total fields and
        /// the pound labels for net and gross weight are not reset here, so they keep the last
        /// loaded values until loadLevel or the client scripts write them.
        /// </summary>
        protected void clrData()
        {
            lbl_Configuration.Text = "0";
            lbl_Level.Text = "0";
            txtPrefix.Text = string.Empty;
            // SelectedIndex -1 clears the selection in both lists.
            ddlPackageType.SelectedIndex = -1;
            ddlUseType.SelectedIndex = -1;
            txtCapacity.Text = string.Empty;
            txtSKU.Text = string.Empty;
            ckbSerialNumber.Checked = false;
            lbllenghtcm.Text = txtlenghtcm.Text = lbllenghtin.Text = txtlenghtin.Text = "0.00000";
            lblWidhtcm.Text = txtWidhtcm.Text = lblWidhtin.Text = txtWidhtin.Text = "0.00000";
            lblHeightcm.Text = txtHeightcm.Text = lblHeightin.Text = txtHeightin.Text = "0.00000";
            lblPreviousPackagelb.Text = txtPreviousPackagelb.Text = lblPreviousPackagekg.Text = txtPreviousPackagekg.Text = "0.00000";
            lbl_NetWeight.Text = "0.00000";
            lblPackagekg.Text = txtPackagekg.Text = lblPackagelb.Text = txtPackagelb.Text = "0.00000";
            lbl_GrossWeight.Text = "0.00000";
            lbl_Maritimekg.Text = lbl_Terrestrialkg.Text = lbl_Railwaykg.Text = lbl_Aerialkg.Text = "0.00000";
            lbl_Maritimelb.Text = lbl_Terrestriallb.Text = lbl_Railwaylb.Text = lbl_Aeriallb.Text = "0.00000";
            // DateTime.MinValue is the unset value that btnApply_Click tests before it saves any
            // date.
            dteStartDate.SelectedDate = dteEndDate.SelectedDate = DateTime.MinValue;
            txtStartDate.Text = string.Empty;
            txtEndDate.Text = string.Empty;
            sePartModel.Clear();
        }

        /// <summary>
        /// Shows or hides the whole edit panel; controls inside a hidden panel are not rendered.
        /// </summary>
        protected void enableData(bool dta)
        {
            pnlInfo.Visible = dta;
        }

        /// <summary>
        /// Shows the heading for the part and supplier, or the model and customer, and puts the
        /// unit-of-measure id into hdnIdUMC, which inserts store as IdUMC. Each lookup has its own
        /// try block, so a validation error in one still lets the other fill its label.
        /// </summary>
        protected void loadPartOrModel()
        {
            LoginInfo loginInfo = login();

            if ((int)ViewState["idpart"] > 0)
            {
                try
                {
                    ParteModeloFinder parteFinder = new ParteModeloFinder();
                    parteFinder.IdParteModelo = (int)ViewState["idpart"];
                    parteFinder.WithCustomerSupplier = true;
                    // The supplier id is read again from the query string here and is -1 when
                    // absent, while the supplier label below uses the id kept in ViewState.
                    parteFinder.IdProveedor = Request.QueryString["IdSupplier"] != null ? int.Parse(Request.QueryString["IdSupplier"]) : -1;
                    parteFinder.Culture = Session["culture"].ToString();
                    ParteBLL partCon = new ParteBLL(loginInfo);

                    IList<Parte> listPart = new List<Parte>();

                    listPart = partCon.Select(parteFinder);

                    lbl_PartModel.Text = listPart[0].NumeroCompania;
                    lblUMC.Text = listPart[0].UMC;
                    hdnIdUMC.Value = listPart[0].IdUMC.ToString();
                    lblPartModel.Text = LocRM.GetString("Parte");
                    lblSupplierCustomer.Text = LocRM.GetString("Proveedor");
                }
                catch (SupplyTrackValidationException x)
                {
                    lblMessage.Text = getSupplyTrackErrorMessage(x.Message);
                }

                try
                {
                    Proveedor provider = new Proveedor();
                    ProveedorBLL proCon = new ProveedorBLL(loginInfo);

                    provider = proCon.Select((int)ViewState["idsupplier"]);
                    // Display format is "NumeroEntidad - RazonSocial". The customer branch uses
                    // the same format.
                    lbl_SupplierCustomer.Text = provider.NumeroEntidad + " - " + provider.RazonSocial;
                }
                catch (SupplyTrackValidationException x)
                {
                    lblMessage.Text = getSupplyTrackErrorMessage(x.Message);
                }
            }
            else
            {
                try
                {
                    ParteModeloFinder modeloFinder = new ParteModeloFinder();
                    modeloFinder.IdParteModelo = (int)ViewState["idmodel"];
                    modeloFinder.WithCustomerSupplier = true;
                    modeloFinder.IdCliente = Request.QueryString["IdCustomer"].ToString() != null ? int.Parse(Request.QueryString["IdCustomer"]) : -1;
                    modeloFinder.Culture = Session["culture"].ToString();
                    ModeloBLL modCon = new ModeloBLL(loginInfo);

                    IList<Modelo> listModel = new List<Modelo>();
                    listModel = modCon.Select(modeloFinder);

                    lbl_PartModel.Text = listModel[0].NumeroCompania;
                    lblUMC.Text = listModel[0].UMC.ToString();
                    hdnIdUMC.Value = listModel[0].IdUMC.ToString();
                    lblPartModel.Text = LocRM.GetString("Modelo");
                    lblSupplierCustomer.Text = LocRM.GetString("Cliente");
                }
                catch (SupplyTrackValidationException x)
                {
                    lblMessage.Text = getSupplyTrackErrorMessage(x.Message);
                }

                try
                {
                    Cliente customer = new Cliente();
                    ClienteBLL cusCon = new ClienteBLL(loginInfo);

                    customer = cusCon.Select((int)ViewState["idcustomer"]);
                    lbl_SupplierCustomer.Text = customer.NumeroEntidad + " - " + customer.RazonSocial;
                }
                catch (SupplyTrackValidationException x)
                {
                    lblMessage.Text = getSupplyTrackErrorMessage(x.Message);
                }
            }
        }

        /// <summary>
        /// Prepares the form for a new level. children is split on commas: piece 0 becomes the
        /// configuration number and piece 1 plus one becomes the level, so "2,3" starts level 4 of
        /// configuration 2.
        /// </summary>
        protected void btnNew_Click(object sender, EventArgs e)
        {
            clrData();
            btnApply.Enabled = true;
            string[] value = children.Value.Split(',');

            lbl_Configuration.Text = value[0];
            lbl_Level.Text = (int.Parse(value[1]) + 1).ToString();

            // For level 1 the inner weight comes from the part or model record itself. Its Peso is
            // written in kilograms and pounds with five decimals, and a startup script calls
            // MuestraKilos and TransformarPreviosPackagekg on load.
            if (int.Parse(lbl_Level.Text) == 1)
            {
                ParteModeloFinder plMoFinder = new ParteModeloFinder();
                plMoFinder.WithCustomerSupplier = true;
                plMoFinder.Culture = Session["culture"].ToString();

                if ((int)ViewState["idpart"] > 0)
                {
                    lblPreviosPackage.Text = LocRM.GetString("Parte");
                    plMoFinder.IdParteModelo = (int)ViewState["idpart"];
                    plMoFinder.IdProveedor = Request.QueryString["IdSupplier"] != null ? int.Parse(Request.QueryString["IdSupplier"]) : -1;
                    ParteBLL parte = new ParteBLL(login());
                    IList<Parte> parteList = parte.Select(plMoFinder);

                    lblUMC.Text = parteList[0].UMC.ToString();
                    hdnIdUMC.Value = parteList[0].IdUMC.ToString();
                    txtPreviousPackagekg.Text = parteList[0].Peso.ToString("F5");
                    // Example: Peso 2 gives "2.00000" kg and "4.40920" lb.
                    txtPreviousPackagelb.Text = (parteList[0].Peso * Convert.ToDecimal(2.2046)).ToString("F5");
                }
                else
                {
                    lblPreviosPackage.Text = LocRM.GetString("Modelo");
                    plMoFinder.IdParteModelo = (int)ViewState["idmodel"];
                    plMoFinder.IdCliente = Request.QueryString["IdCustomer"].ToString() != null ? int.Parse(Request.QueryString["IdCustomer"]) : -1;
                    ModeloBLL modelo = new ModeloBLL(login());
                    IList<Modelo> modeloList = modelo.Select(plMoFinder);

                    lblUMC.Text = modeloList[0].UMC.ToString();
                    hdnIdUMC.Value = modeloList[0].IdUMC.ToString();
                    txtPreviousPackagekg.Text = modeloList[0].Peso.ToString("F5");
                    txtPreviousPackagelb.Text = (modeloList[0].Peso * Convert.ToDecimal(2.2046)).ToString("F5");
                }

                // Both inner-weight boxes are locked because the value comes from the part or
                // model record.
                txtPreviousPackagelb.ReadOnly = txtPreviousPackagekg.ReadOnly = true;
                ClientScript.RegisterStartupScript(GetType(), "kg", "MuestraKilos();TransformarPreviosPackagekg();", true);
            }
            else
            {
                // For deeper levels the inner weight is the GrossWeight of a loaded level one step
                // higher, written into the kilogram or pound box according to that level's Pounds
                // flag.
                LoginInfo loginInfo = login();

                lblPreviosPackage.Text = LocRM.GetString("EmpaqueAnterior");

                IList<PackageSettings> level = OutTransformList(this.level.Value);

                // The match tests Level alone. When several loaded records match, each one writes
                // the boxes in turn, and the last one processed wins.
                foreach (PackageSettings l in level)
                    if (l.Level == int.Parse(lbl_Level.Text) - 1)
                    {
                        if (!l.Pounds)
                        {
                            txtPreviousPackagekg.Text = l.GrossWeight.ToString();
                            rdbKilograms.Checked = true;
                            ClientScript.RegisterStartupScript(GetType(), "kg", "MuestraKilos();TransformarPreviosPackagekg();", true);
                        }
                        else
                        {
                            txtPreviousPackagelb.Text = l.GrossWeight.ToString();
                            rdbPounds.Checked = true;
                            ClientScript.RegisterStartupScript(GetType(), "lb", "MuestraLibras();TransformarPreviosPackagelb();", true);
                        }

                        txtPreviousPackagelb.ReadOnly = txtPreviousPackagekg.ReadOnly = true;

                        CatPackageTypeBLL packageType = new CatPackageTypeBLL(loginInfo);
                        CatPackageType type;

                        try
                        {
                            type = packageType.Select(l.IdPackageType);
                            // For deeper levels the unit label shows the matched level's package
                            // type name instead of the part or model unit.
                            lblUMC.Text = type.Name;
                        }
                        catch (SupplyTrackValidationException x)
                        {
                            lblMessage.Text = getSupplyTrackErrorMessage(x.Message);
                        }
                    }
            }
            // A new level is always opened editable, whatever the authorization state of its
            // configuration.
            enableData(true);
            ReadOnlyControls(false);
            btnApply.Focus();
        }

        /// <summary>
        /// Saves the form. If the configuration and level shown match a loaded record, that record
        /// is updated; otherwise a new one is inserted. The form is cleared and hidden only when
        /// neither path hit a validation error, and other exceptions are rethrown.
        /// </summary>
        protected void btnApply_Click(object sender, EventArgs e)
        {
            LoginInfo loginInfo = login();
            PackageSettingsBLL packageSettings = new PackageSettingsBLL(loginInfo);
            PackageSettings ps = new PackageSettings();

            int i;
            int error = 0;

            // Both sides of the match join the numbers as text: configuration 2 and level 3 give
            // 23 on each side.
            IList<PackageSettings> level = OutTransformList(this.level.Value);

            // Determinar nivel de la pestaņa
            for (i = 0; i < level.Count; i++)
                if (int.Parse((level[i].SettingNumber.ToString() + level[i].Level.ToString())) == int.Parse(lbl_Configuration.Text + lbl_Level.Text)) break;

            #region Update

            if (i != level.Count)
            {
                // Lengths always come from the centimetre boxes and weights from the kilogram
                // boxes, whatever radio is checked; Inches and Pounds only record the chosen unit.
                // Net, gross and transport totals come from the hidden fields.
                level[i].Prefix = txtPrefix.Text;
                level[i].IdPackageType = int.Parse(ddlPackageType.SelectedItem.Value);
                level[i].IdUseType = int.Parse(ddlUseType.SelectedItem.Value);
                level[i].Capacity = decimal.Parse(txtCapacity.Text);
                level[i].SKU = txtSKU.Text;
                level[i].SerialNumber = ckbSerialNumber.Checked;
                level[i].Inches = rdbInches.Checked;
                level[i].Large = decimal.Parse(txtlenghtcm.Text);
                level[i].Width = decimal.Parse(txtWidhtcm.Text);
                level[i].Height = decimal.Parse(txtHeightcm.Text);
                level[i].Pounds = rdbPounds.Checked;
                level[i].UnitWeight = decimal.Parse(txtPreviousPackagekg.Text);
                level[i].NetWeight = decimal.Parse(hdnNetWeight.Value);
                level[i].PackageWeight = decimal.Parse(txtPackagekg.Text);
                level[i].GrossWeight = decimal.Parse(hdnGrossWeight.Value);
                level[i].MaritimeWeight = decimal.Parse(hdnMaritimekg.Value);
                level[i].TerrestrialWeight = decimal.Parse(hdnTerrestrialkg.Value);
                level[i].RailWayWeight = decimal.Parse(hdnRailWaykg.Value);
                level[i].AirWeight = decimal.Parse(hdnAerialkg.Value);
                level[i].IdPackagePartModel = sePartModel.ObjectId;
                // The end date is saved only together with a start date. An unset start date
                // leaves both stored dates as they were on the record.
                if (dteStartDate.SelectedDate != DateTime.MinValue)
                {
                    level[i].InitialDate = dteStartDate.SelectedDate;
                    if (dteEndDate.SelectedDate != DateTime.MinValue) level[i].EndDate = dteEndDate.SelectedDate;
                }

                try
                {
                    // After the update the record is de-authorized, the hidden fields and tree are
                    // rebuilt, and a "Generar" notification is sent. An exception in a later step
                    // leaves the earlier steps done.
                    packageSettings.Update(level[i]);
                    packageSettings.DeAuthorizePackage(level[i]);
                    LoadTree();
                    loadTreeView();
                    packageSettings.SendNotification(level[i], "Generar");
                }
                catch (SupplyTrackValidationException x)
                {
                    lblMessage.Text = getSupplyTrackErrorMessage(x.Message);
                    error++;
                }
                catch (Exception ex)
                {
                    error++;
                    throw ex;
                }
            }

            #endregion

            #region Insert

            else
            {
                // The new record is bound to the part and supplier or to the model and customer,
                // using the same idpart > 0 test as the rest of the page.
                if ((int)ViewState["idpart"] > 0)
                {
                    ps.IdPart = (int)ViewState["idpart"];
                    ps.IdSupplier = (int)ViewState["idsupplier"];
                }
                else
                {
                    ps.IdModel = (int)ViewState["idmodel"];
                    ps.IdCustomer = (int)ViewState["idcustomer"];
                }

                ps.SettingNumber = int.Parse(lbl_Configuration.Text);
                ps.Level = int.Parse(lbl_Level.Text);
                ps.Prefix = txtPrefix.Text;
                ps.IdPackageType = int.Parse(ddlPackageType.SelectedItem.Value);
                ps.IdUseType = int.Parse(ddlUseType.SelectedItem.Value);
                ps.Capacity = decimal.Parse(txtCapacity.Text);
                // IdUMC comes from hdnIdUMC, which loadPartOrModel or the level-1 branch of
                // btnNew_Click sets. The update path does not touch IdUMC.
                ps.IdUMC = int.Parse(hdnIdUMC.Value);
                ps.SKU = txtSKU.Text;
                ps.SerialNumber = ckbSerialNumber.Checked;
                ps.Inches = rdbInches.Checked;
                ps.Large = decimal.Parse(txtlenghtcm.Text);
                ps.Width = decimal.Parse(txtWidhtcm.Text);
                ps.Height = decimal.Parse(txtHeightcm.Text);
                ps.Pounds = rdbPounds.Checked;
                ps.UnitWeight = decimal.Parse(txtPreviousPackagekg.Text);
                ps.NetWeight = decimal.Parse(hdnNetWeight.Value);
                ps.PackageWeight = decimal.Parse(txtPackagekg.Text);
                ps.GrossWeight = decimal.Parse(hdnGrossWeight.Value);
                // On insert, an empty transport-weight field is stored as 0.
                ps.MaritimeWeight = decimal.Parse(hdnMaritimekg.Value == string.Empty ? "0.0" : hdnMaritimekg.Value);
                ps.TerrestrialWeight = decimal.Parse(hdnTerrestrialkg.Value == string.Empty ? "0.0" : hdnTerrestrialkg.Value);
                ps.RailWayWeight = decimal.Parse(hdnRailWaykg.Value == string.Empty ? "0.0" : hdnRailWaykg.Value);
                ps.AirWeight = decimal.Parse(hdnAerialkg.Value == string.Empty ? "0.0" : hdnAerialkg.Value);
                ps.IdPackagePartModel = sePartModel.ObjectId;
                if (dteStartDate.SelectedDate != DateTime.MinValue)
                {
                    ps.InitialDate = dteStartDate.SelectedDate;
                    if (dteEndDate.SelectedDate != DateTime.MinValue) ps.EndDate = dteEndDate.SelectedDate;
                }

                try
                {
                    // ps.IdPackageSetting is read after Insert and put in front of level, so
                    // loadTreeView includes the new record when it redraws.
                    packageSettings.Insert(ps);
                    this.level.Value = ps.IdPackageSetting + "," + this.level.Value;
                    packageSettings.SendNotification(ps, "Generar");
                }
                catch (SupplyTrackValidationException x)
                {
                    lblMessage.Text = getSupplyTrackErrorMessage(x.Message);
                    error++;
                }
                catch (Exception ex)
                {
                    error++;
                    throw ex;
                }

                // The tree is redrawn after a failed validation as well, from the unchanged hidden
                // fields.
                loadTreeView();
            }

            #endregion

            if (error == 0)
            {
                clrData();
                enableData(false);
                btnApply.Enabled = false;
            }
        }

        /// <summary>
        /// Adds an empty configuration to the tree without saving anything. Its number is the last
        /// entry's number plus one, so "1;True;False,3;True;False," gives 4, and it starts active
        /// and unauthorized.
        /// </summary>
        protected void btnAddConfiguration_Click(object sender, EventArgs e)
        {
            // Calcular nueva posición de tab
            int position = 1;
            IList<Pair> config = ConfsList(configuration.Value);
            if (config.Count != 0) position = (int.Parse(config[config.Count - 1].First.ToString()) + 1);

            // Construir cadena de la tab
            configuration.Value = configuration.Value + position.ToString() + ";True;False,";

            // Cargar data
            loadTreeView();
            clrData();
            enableData(false);

        }

        /// <summary>
        /// Deletes whatever children points to: a configuration when the value holds a comma,
        /// otherwise a level.
        /// </summary>
        protected void btnDelete_Click(object sender, EventArgs e)
        {
            DeleteFromTree(children.Value);
        }

        /// <summary>
        /// For a configuration, the value starts with its number. Matching records are gathered,
        /// and the entry "n;Active;Authorized," from the last match is removed from configuration;
        /// configuration is emptied instead when at most one record was loaded. For a level, the
        /// value is a node id such as "23", read as setting 2 and level 3, and records at that
        /// level or deeper are gathered. Delete runs on the first gathered record, with true as its
        /// second argument.
        /// </summary>
        protected void DeleteFromTree(string value)
        {
            LoginInfo loginInfo = login();
            PackageSettingsBLL packageSettings = new PackageSettingsBLL(loginInfo);
            IList<PackageSettings> ps = new List<PackageSettings>();

            try
            {
                IList<PackageSettings> level = OutTransformList(this.level.Value);

                if (value.Contains(","))
                {
                    string[] valor = value.Split(',');
                    int idSetting = int.Parse(valor[0]);
                    Pair tab = new Pair();
                    tab.First = idSetting;

                    for (int i = 0; i < level.Count; i++)
                        if (level[i].SettingNumber == idSetting)
                        {
                            ps.Add(level[i]);
                            tab.First = level[i].SettingNumber;
                            tab.Second = new bool[] { bool.Parse(level[i].Active.ToString()), bool.Parse(level[i].Authorized.ToString()) };
                        }

                    // level.Count counts the loaded levels of all configurations, not only those
                    // of the selected one.
                    if (level.Count > 1)
                    {
                        Regex regex = new Regex(tab.First.ToString() + ";" + ((bool[])tab.Second)[0].ToString() + ";" + ((bool[])tab.Second)[1] + ",");
                        configuration.Value = regex.Replace(configuration.Value, string.Empty);
                    }
                    else
                    {
                        configuration.Value = string.Empty;
                    }

                    if (ps.Count > 0) packageSettings.Delete(ps[0].IdPackageSetting, true);
                }
                else
                {
                    // value[0] and value[1] are single characters here, so this reads one-digit
                    // setting and level numbers.
                    for (int i = 0; i < level.Count; i++)
                        if (level[i].SettingNumber == int.Parse(value[0].ToString()) && level[i].Level >= int.Parse(value[1].ToString())) ps.Add(level[i]);

                    if (ps.Count > 0) packageSettings.Delete(ps[0].IdPackageSetting, true);
                }

                // level is rewritten from the list read before the delete; then the tree is
                // redrawn and the panel hidden.
                this.level.Value = InTransformList(level);
                loadTreeView();
                btnDelete.Enabled = true;
                enableData(false);
            }
            catch (SupplyTrackValidationException x)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(x.Message);
            }
        }

        /// <summary>
        /// Runs when a catalog popup posts back through btnCatalogs with its domain id as the event
        /// argument. Only 27 refreshes package types and only 60 refreshes use types; other ids
        /// leave the lists as they are. The prior selection is restored with FindByValue, which
        /// returns null and makes Selected throw when that value is no longer listed.
        /// </summary>
        protected void btnCatalogs_Click(object sender, EventArgs e)
        {
            int IdDominio = 0;
            // An absent argument leaves IdDominio at 0, which falls to the default case.
            if (Request.Params[Page.postEventArgumentID] != null) IdDominio = int.Parse(Request.Params[Page.postEventArgumentID].Trim());
            string dm;
            switch (IdDominio)
            {
                case 27: dm = ddlPackageType.SelectedValue;
                    fillPackageType();
                    ddlPackageType.Items.FindByValue(dm).Selected = true;
                    break;
                case 60: dm = ddlUseType.SelectedValue;
                    fillUseType();
                    ddlUseType.Items.FindByValue(dm).Selected = true;
                    break;
                default: break;
            }
        }

        /// <summary>
        /// Writes ids with a comma after each one, so ids 7 and 5 give "7,5,", the format
        /// OutTransformList reads.
        /// </summary>
        protected string InTransformList(IList<PackageSettings> Source)
        {
            string str = "";

            foreach (PackageSettings p in Source) str += p.IdPackageSetting + ",";

            return str;
        }

        /// <summary>
        /// Turns the comma-ended id list back into records with one Select per id. The loop stops
        /// one short of the split length to skip the empty piece after the final comma: "7,5,"
        /// splits into "7", "5" and "". An empty string yields no records. Ids with no record are
        /// dropped and validation errors only set the message, so the result can be shorter than
        /// the list.
        /// </summary>
        protected IList<PackageSettings> OutTransformList(string Source)
        {
            IList<PackageSettings> packingSettingsList = new List<PackageSettings>();
            string[] valores = Source.Split(',');

            for (int i = 0; i < valores.Length - 1; i++)
            {
                try
                {
                    PackageSettingsFinder packageFinder = new PackageSettingsFinder();
                    PackageSettingsBLL packageBLL = new PackageSettingsBLL(login());

                    // Each id gets its own finder and BLL. A non-numeric piece makes int.Parse
                    // throw a FormatException, which this catch does not handle.
                    packageFinder.IdPackageSetting = int.Parse(valores[i]);

                    IList<PackageSettings> result = packageBLL.Select(packageFinder);

                    if (result.Count > 0) packingSettingsList.Add(result[0]);
                }
                catch (SupplyTrackValidationException x)
                {
                    lblMessage.Text = getSupplyTrackErrorMessage(x.Message);
                }
            }
            return packingSettingsList;
        }

        /// <summary>
        /// Parses configuration text into pairs of a number and {Active, Authorized}. Splitting on
        /// both separators gives three pieces per entry plus one empty trailing piece:
        /// "1;True;False,2;False;True," yields seven pieces, and the loop runs for i = 0 and 3. An
        /// empty string yields one piece and no pairs, and a malformed piece makes Parse throw.
        /// </summary>
        protected IList<Pair> ConfsList(String source)
        {
            string[] valores = source.Split(';', ',');
            IList<Pair> psList = new List<Pair>();

            for (int i = 0; i < valores.Length - 2; i += 3)
            {
                bool[] flags = new bool[] { bool.Parse(valores[i + 1]), bool.Parse(valores[i + 2]) };

                psList.Add(new Pair(int.Parse(valores[i]), flags));
            }

            return psList;
        }

        /// <summary>
        /// Overload that writes pairs back as "First;Second," using ToString on each part.
        /// </summary>
        protected string ConfsList(IList<Pair> Source)
        {
            string str = "";

            foreach (Pair p in Source) str += p.First.ToString() + ";" + p.Second + ",";

            return str;
        }

        /// <summary>
        /// Server-side route to loadLevel, with the posted event argument as the node id.
        /// </summary>
        protected void btnLoadTree_Click(object sender, EventArgs e)
        {
            loadLevel(int.Parse(Request.Params[postEventArgumentID]));
        }

        /// <summary>
        /// Flips the Active flag of the selected configuration when children holds a comma. The
        /// first gathered record goes to ToggleSettingActivation, and the entry in configuration is
        /// rewritten with the negated Active flag of the last matching record, so "2;True;False,"
        /// becomes "2;False;False,". The tree is then redrawn and the panel hidden.
        /// </summary>
        protected void btnActivateConfiguration_Click(object sender, EventArgs e)
        {
            IList<PackageSettings> psConfs = new List<PackageSettings>();
            PackageSettingsBLL packageSettings = new PackageSettingsBLL(login());

            try
            {
                IList<PackageSettings> level = OutTransformList(this.level.Value);

                if (children.Value.Contains(","))
                {
                    string[] valor = children.Value.Split(',');
                    int idSetting = int.Parse(valor[0]);
                    Pair tab = new Pair();
                    tab.First = idSetting;

                    for (int i = 0; i < level.Count; i++)
                        if (level[i].SettingNumber == idSetting)
                        {
                            psConfs.Add(level[i]);
                            tab.First = level[i].SettingNumber;
                            tab.Second = level[i].Active;
                        }

                    if (psConfs.Count > 0) packageSettings.ToggleSettingActivation(psConfs[0]);

                    // The pattern covers the number, the flag and the two semicolons, so the
                    // Authorized part and its comma stay in place.
                    Regex regex = new Regex(idSetting + ";\\w+;");
                    configuration.Value = regex.Replace(configuration.Value, idSetting + ";" + (!(Boolean)tab.Second) + ";");

                    loadTreeView();
                    enableData(false);
                }
            }
            catch (SupplyTrackValidationException x)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(x.Message);
            }
        }

        /// <summary>
        /// Refills the template list for the selected package type. No query runs when the selected
        /// value is "-1", and Fill then receives the empty list. The unit radios are reset to
        /// centimetres and kilograms in both cases.
        /// </summary>
        private void FillPackageTypeTemplate()
        {
            try
            {
                PackageTypeTemplateBLL packageTypeTemplate = new PackageTypeTemplateBLL(login());
                PackageTypeTemplateFinder packageTypeTemplateFinder = new PackageTypeTemplateFinder();
                IList<PackageTypeTemplate> packageTypeTemplateList = new List<PackageTypeTemplate>();

                if (!ddlPackageType.SelectedValue.ToString().Equals("-1"))
                {
                    packageTypeTemplateFinder.IdPackageType = int.Parse(ddlPackageType.SelectedValue.ToString());
                    packageTypeTemplateFinder.IdCompany = login().IdCompany;
                    // The template query uses the first two letters of the culture name: "es-MX"
                    // gives "es".
                    packageTypeTemplateFinder.Culture = login().Culture.Substring(0, 2);
                    packageTypeTemplateList = packageTypeTemplate.Select(packageTypeTemplateFinder);
                }

                ddlPackageTypeTemplate.Fill(packageTypeTemplateList, "Name", "IdCatalog", LocRM.GetString("AllItemsCmb"), LocRM.GetString("NoHayRegistros"));

                    rdbCentimeters.Checked = true;
                    rdbKilograms.Checked = true;
                    rdbPounds.Checked = false;
                    rdbInches.Checked = false;
                
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Changing the package type refreshes the template choices for that type.
        /// </summary>
        protected void ddlPackageType_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillPackageTypeTemplate();
        }

        /// <summary>
        /// Copies the chosen template into the form: use type, part or model, package weight and
        /// dimensions, with imperial values derived using 2.2046 and 0.3937. The value "-1" leaves
        /// the form as it is. Setting ddlUseType.SelectedValue throws when the template's use type
        /// is not in the list.
        /// </summary>
        protected void ddlPackageTypeTemplate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!ddlPackageTypeTemplate.SelectedValue.Equals("-1"))
            {
                PackageTypeTemplateBLL packageTypeTemplate = new PackageTypeTemplateBLL(login());
                PackageTypeTemplate packageType = packageTypeTemplate.Select(int.Parse(ddlPackageTypeTemplate.SelectedValue));

                ddlUseType.SelectedValue = packageType.IdUseType.ToString();
                rdbCentimeters.Checked = true;
                rdbKilograms.Checked = true;
                rdbPounds.Checked = false;
                rdbInches.Checked = false;
                // As in loadLevel, the search type is set to All before the lookup so either kind
                // of object is accepted.
                if (packageType.IdPartModel > 0)
                {
                    sePartModel.Type = SupplyTrackSearchPartModelType.All;                    
                    sePartModel.ValidateAndFill(packageType.IdPartModel);
                }
                else
                {
                    sePartModel.Clear();
                }

                lblPackagekg.Text = txtPackagekg.Text = packageType.Weight.ToString("#0.00000");
                lblPackagelb.Text = txtPackagelb.Text = (packageType.Weight * (new decimal(2.2046))).ToString("#0.00000");
                lbllenghtcm.Text = txtlenghtcm.Text = packageType.Lenght.ToString("#0.00000");
                lbllenghtin.Text = txtlenghtin.Text = (packageType.Lenght * (new decimal(0.3937))).ToString("#0.00000");
                lblHeightcm.Text = txtHeightcm.Text = packageType.Height.ToString("#0.00000");
                lblHeightin.Text = txtHeightin.Text = (packageType.Height * (new decimal(0.3937))).ToString("#0.00000");
                lblWidhtcm.Text = txtWidhtcm.Text = packageType.Width.ToString("#0.00000");
                lblWidhtin.Text = txtWidhtin.Text = (packageType.Width * (new decimal(0.3937))).ToString("#0.00000");
            }
        }

        /// <summary>
        /// Switches the search control between parts ("P") and models, together with its label. A
        /// chosen object is cleared so the control does not keep an object of the other kind.
        /// </summary>
        protected void rblPartModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                lblMessage.Text = "";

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

                if (sePartModel.ObjectId > 0) sePartModel.Clear();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Keeps rblPartModel in step with the object the search control found. When the object's
        /// Parte flag disagrees with the radio, the radio, search type and label switch to match.
        /// Without a found object, the exception message or a not-found message is shown. A type of
        /// All, set by loadLevel and the template handler, is narrowed back to Part or Model from
        /// the radio.
        /// </summary>
        protected void sePartModel_Validated(object sender, SupplyTrackSearchControlEventArgs<ParteModelo> e)
        {
            try
            {
                ParteModelo parteModelo = e.SupplyTrackObject;

                if (e.Exception == null && e.ObjectFound)
                {
                    if (parteModelo.Parte != (rblPartModel.SelectedValue == "P"))
                    {
                        if (parteModelo.Parte)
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

                    rdbKilograms.Checked = true;
                }
                else
                {
                    if (e.Exception != null) lblMessage.Text = getSupplyTrackErrorMessage(e.Exception.Message);
                    else lblMessage.Text = rblPartModel.SelectedValue == "P" ? Errors.PartNotFound : Errors.ModelNotFound;
                }

                if (sePartModel.Type == SupplyTrackSearchPartModelType.All) 
                {
                    sePartModel.Type = rblPartModel.SelectedValue == "P" ? SupplyTrackSearchPartModelType.Part : SupplyTrackSearchPartModelType.Model;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Withdraws authorization for the configuration whose number is the first comma piece of
        /// children, sending the comment text as the reason. The request carries the part id from
        /// ViewState and the supplier id from the query string, which is -1 when absent. If the
        /// number does not parse, TryParse sets it to 0. Afterwards the tree is reloaded from the
        /// database.
        /// </summary>
        protected void btnRejectPackage_Click(object sender, EventArgs e)
        {
            try
            {
                string[] value;
                value = children.Value.Split(',');
                lbl_Configuration.Text = value[0];

                int numberConfiguration = -1, idSupplier = -1, idPart = -1;

                PackageSettings value1 = new PackageSettings();
                value1.Authorized = true;

                int.TryParse(lbl_Configuration.Text, out numberConfiguration);

                idPart = (int)ViewState["idpart"];
                idSupplier = Request.QueryString["IdSupplier"] != null ? int.Parse(Request.QueryString["IdSupplier"]) : -1;
                value1.SettingNumber = numberConfiguration;
                value1.IdPart = idPart;
                value1.IdSupplier = idSupplier;
                value1.Motivo = txtComments.Text;
                // getLoginInfo supplies the login here, rather than the session-built login() used
                // elsewhere.
                PackageSettingsBLL packageSetting = new PackageSettingsBLL(SupplyTrackPage.getLoginInfo());
                packageSetting.DeAuthorizePackage(value1);
                lblMessage.Text = LocRM.GetString("PackageUnauthorized");

                LoadTree();
                loadTreeView();
                enableData(false);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        

        /// <summary>
        /// Locks or unlocks the form's editable controls: text boxes through ReadOnly, and lists,
        /// radios, extenders and the search control through Enabled. It also sets btnApply and
        /// btnDelete, so their state after this call follows ReadOnly rather than any earlier
        /// setting.
        /// </summary>
        protected void ReadOnlyControls(bool ReadOnly)
        {
            txtPrefix.ReadOnly = ReadOnly;
            ddlPackageType.Enabled = !ReadOnly;
            ddlPackageTypeTemplate.Enabled = !ReadOnly;
            rdbCentimeters.Enabled = !ReadOnly;
            rdbInches.Enabled = !ReadOnly;
            txtlenghtcm.ReadOnly = ReadOnly;
            txtWidhtcm.ReadOnly = ReadOnly;
            txtHeightcm.ReadOnly = ReadOnly;
            txtStartDate.ReadOnly = ReadOnly;
            meeStartDate.Enabled = !ReadOnly;
            txtEndDate.ReadOnly = ReadOnly;
            meeEndDate.Enabled = !ReadOnly;
            rblPartModel.Enabled = !ReadOnly;
            sePartModel.Enabled = !ReadOnly;
            ddlUseType.Enabled = !ReadOnly;
            txtCapacity.ReadOnly = ReadOnly;
            rdbKilograms.Enabled = !ReadOnly;
            rdbPounds.Enabled = !ReadOnly;
            txtPreviousPackagekg.ReadOnly = ReadOnly;
            txtPreviousPackagelb.ReadOnly = ReadOnly;
            txtPackagekg.ReadOnly = ReadOnly;
            txtPackagelb.ReadOnly = ReadOnly;
            txtSKU.ReadOnly = ReadOnly;
            ckbSerialNumber.Enabled = !ReadOnly;
                    
            btnApply.Enabled = !ReadOnly;
            btnDelete.Enabled = !ReadOnly;
        }

        /// <summary>
        /// Authorizes the configuration named by the first comma piece of children, building the
        /// request the same way as the reject handler. A reason is sent only when the comments box
        /// is not empty. On success it shows PackageAuthorized and reloads the tree.
        /// </summary>
        protected void btnAuthorizePackage_Click(object sender, EventArgs e)
        {
            try
            {
                string[] value;
                value = children.Value.Split(',');
                lbl_Configuration.Text = value[0];

                int numberConfiguration = -1, idSupplier = -1, idPart = -1;

                PackageSettings value1 = new PackageSettings();
                value1.Authorized = true;

                int.TryParse(lbl_Configuration.Text, out numberConfiguration);

                idPart = (int)ViewState["idpart"];
                idSupplier = Request.QueryString["IdSupplier"] != null ? int.Parse(Request.QueryString["IdSupplier"]) : -1;
                value1.SettingNumber = numberConfiguration;
                value1.IdPart = idPart;
                value1.IdSupplier = idSupplier;

                if (txtComments.Text != "")
                    value1.Motivo = txtComments.Text;

                PackageSettingsBLL packageSetting = new PackageSettingsBLL(SupplyTrackPage.getLoginInfo());
                packageSetting.AuthorizePackage(value1);
                lblMessage.Text = LocRM.GetString("PackageAuthorized");

                LoadTree();
                loadTreeView();
                enableData(false);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }

}
