/*
 * Assigns customs settings to a material group (country, HTS code and description, unit of measure
 * and material types) and pushes them to the group's parts. On first load it fills every dropdown,
 * each with a -1 placeholder that the handlers treat as no selection. It can also restore an
 * earlier selection from the encoded EstadoPagina query value when a Fraccion value is present.
 * Choosing a group loads its saved configuration and bound parts, and choosing a country switches
 * between a lookup mode, where the code is read-only, and a manual-entry mode. Apply saves the
 * configuration, per-country HTS rows and a history row, then updates the group's default part and
 * opens a dialog whose acceptance updates related parts and then, through a second dialog, related
 * invoices.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.WEB.UserControls;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.Exceptions;
using System.Text;
using System.Data;
using SupplyTrack.Tools;
using System.Security.Cryptography;
using System.Web.Security;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_GroupMassUpdate : SupplyTrackPage
    {
        protected System.Resources.ResourceManager LocRM;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Permissions come from the LoginInfo kept in session under objLoginInfo, so that
            // entry must exist before this page is reached.
            SecurityBLL securityBLL = new SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]);
            // The resource manager is rebuilt on every request from the base name in the
            // AppStrings setting, looked up in the executing assembly.
            LocRM = new System.Resources.ResourceManager(System.Configuration.ConfigurationManager.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());
            //Validar acceso directo a la página
            //debe de tener las opciones del menú cargadas en la
            //sesión.
            if (!securityBLL.IsInRole("1580"))
            {
                // The one-argument Redirect ends the response, so a user lacking the role never
                // reaches the initialization below.
                Response.Redirect("~/formas/noacceso.aspx");
            }
           
            // Dropdowns are filled only on the first request; on postbacks their items and
            // selections come back from view state, which the event handlers rely on.
            if (!IsPostBack)
            {
                inicializar();

                // The earlier selection is restored from EstadoPagina only when the Fraccion query
                // value is present.
                if (Request.QueryString["Fraccion"] != null)
                {
                    desplegarDatosTarifa();
                }
            }
        }
        /// <summary>
        /// Restores the page from the query string. It reads the hex-encoded EstadoPagina value,
        /// which IrATarifa builds as group|country|type of material|type of material ML|US material
        /// type, splits it on pipes and reapplies each part by position. For example a decoded
        /// value of 12|5|3|-1|7 selects group 12, country 5, material type 3, no ML type and US
        /// type 7. EstadoPagina, Fraccion, Descripcion and ClaveUnidadMedida must all be present,
        /// because each is read with ToString.
        /// </summary>
        public void desplegarDatosTarifa()
        {
            string conexion = ApplicationSettings.ConnectionString; 
            SupplyTrack.Objects.LoginInfo lInfo = getLoginInfo();
            string queryString = Request.QueryString["EstadoPagina"].ToString();
            ParteBLL parteBLL = new ParteBLL(lInfo);
            // Reverses the hex encoding applied by ConvertStringToHexadecimal in IrATarifa; the
            // split below needs the plain pipe-joined text.
            queryString = parteBLL.ConvertHextoAscii(queryString);
            string[] queryStringArray = queryString.Split('|');

            ddlGroup.SelectedValue = queryStringArray[0];
            // The hidden field keeps the group id so the part-type check at the end of this method
            // can parse it.
            hdnIdGroup.Value = queryStringArray[0]; 
            ddlCountry.SelectedValue = queryStringArray[1];
            ddlTypeOfMaterial.SelectedValue = queryStringArray[2];
            ddlTypeOfMaterialML.SelectedValue = queryStringArray[3];
            ddlUSMaterialType.SelectedValue = queryStringArray[4];
            // The code from the query string is shown read-only in both the label and the link,
            // matching the lookup mode set just below.
            lblHTSCodeValue.Text = Request.QueryString["Fraccion"].ToString();
            lnkFraccion.InnerText = lblHTSCodeValue.Text;
            txtHTSDescription.Text = Request.QueryString["Descripcion"].ToString();
            activarControlesTarifa(true);

            string cveUM;
            string descUM;
            DataTable dtqUM;
            // The catalog query is given the UnidadMedida description, and the first returned row
            // supplies the IdCatalogo. That id is selected only when it is already one of ddlTUM's
            // items, so an unknown unit or an empty result leaves the placeholder selected.
            if (Request.QueryString["ClaveUnidadMedida"].ToString().Trim() != string.Empty)
            {
                cveUM = string.Empty;
                descUM = string.Empty;
                if (Request.QueryString["UnidadMedida"] != null)
                    descUM = Request.QueryString["UnidadMedida"].ToString().Trim();
                if (Request.QueryString["ClaveUnidadMedida"] != null)
                    cveUM = Request.QueryString["ClaveUnidadMedida"].ToString().Trim();
                dtqUM = clsCatalogos.Consultar(conexion, 15, "", descUM, "", "", "", true).Tables[0];
                if (dtqUM.Rows.Count > 0)
                {
                    string idCatalogo = dtqUM.Rows[0]["IdCatalogo"].ToString().Trim();
                    if (ddlTUM.Items.FindByValue(idCatalogo) != null) ddlTUM.SelectedValue = idCatalogo;
                }
            }

            // Permission and identifier buttons are usable only once a real group is selected; the
            // placeholder -1 disables both.
            if (ddlGroup.SelectedValue != "-1")
            {
                btnPermissions.Enabled = true;
                btnIdentifiers.Enabled = true;
            }
            else
            {
                btnPermissions.Enabled = false;
                btnIdentifiers.Enabled = false;
            }
            // The grid must be bound before actualizarServicio, because that method looks up the
            // autocomplete control in the grid's footer row.
            LoadTable();

            MaterialGroupBLL materialGroupBLL = new MaterialGroupBLL(getLoginInfo());
            // Switches the footer autocomplete between part and model lookup depending on whether
            // the restored group is a part type.
            actualizarServicio(materialGroupBLL.IsPartType(int.Parse(hdnIdGroup.Value)));
        }
        /// <summary>
        /// Toggles between the two entry modes. True shows the code as a label with the tariff
        /// button and locks the description and unit of measure; false shows the editable code
        /// textbox and unlocks both. getObjMaterialGroupTarifa reads the code from whichever of
        /// textbox or label is visible, so this visibility decides which value gets saved.
        /// </summary>
        public void activarControlesTarifa(bool band)
        {
            txtHTSCode.Visible = !band;
            txtHTSDescription.Enabled = !band;
            btnTarifa.Visible = band;
            lblHTSCodeValue.Visible = band;
            ddlTUM.Enabled = !band; 
        }
        /// <summary>
        /// Fills all dropdowns before LoadTable; the group list then has the -1 placeholder first
        /// and selected, so the grid is bound empty until a group is chosen.
        /// </summary>
        public void inicializar()
        {
            LoadGroups();
            LoadDropDownCountries();
            LoadDropDownMaterials();
            LoadDropDownUMT();
            LoadDropDownUSMaterialType();
            LoadDropDownMaterialsTypeML();
            LoadTable();
        }
        /// <summary>
        /// Carga los modelos en el DropDownList correspondiente
        /// </summary>
        private void LoadGroups()
        {
            // Only active groups of the user's company are listed, in the user's culture. Each
            // item's value is the group's IdMaterial, which the rest of the page parses as the
            // group id.
            LoginInfo lInfo = getLoginInfo();
            MaterialGroupBLL materialGroupBLL = new MaterialGroupBLL(getLoginInfo());
            MaterialGroupFinder materialGroupFinder = new MaterialGroupFinder();
            materialGroupFinder.Active = true;
            materialGroupFinder.IdCompany = lInfo.IdCompany;
            materialGroupFinder.Culture = lInfo.Culture; 
            IList<MaterialGroup> rdoMaterialGroup = materialGroupBLL.SelectAllGroups(materialGroupFinder);
            // Clearing the items and every form of selection before binding keeps DataBind from
            // reapplying an earlier selected value that may not exist in the new list; the other
            // loaders repeat this reset.
            this.ddlGroup.Items.Clear();
            this.ddlGroup.SelectedIndex = -1;
            this.ddlGroup.SelectedValue = null;
            ddlGroup.ClearSelection();
            this.ddlGroup.DataSource = rdoMaterialGroup;
            
            this.ddlGroup.DataTextField = "Name";
            this.ddlGroup.DataValueField = "IdMaterial";
            this.ddlGroup.DataBind();
            // The placeholder is inserted after binding so it stays first; its value -1 is what
            // the handlers check for no group.
            this.ddlGroup.Items.Insert(0, new ListItem("(---)", "-1"));
        }
        private void LoadDropDownCountries()
        {
            SupplyTrack.Objects.LoginInfo lInfo = getLoginInfo();
            SupplyTrack.BLL.CatalogoBLL catalogoBLL = new SupplyTrack.BLL.CatalogoBLL(lInfo);
            SupplyTrack.Objects.Catalogo c = new SupplyTrack.Objects.Catalogo();
            c.IdDominio = 1;
            c.Culture = lInfo.Culture;
            IList<SupplyTrack.Objects.Catalogo> rdoPais = new List<SupplyTrack.Objects.Catalogo>();
            rdoPais = catalogoBLL.SelectCatOrdered(c);

            this.ddlCountry.Items.Clear();
            this.ddlCountry.SelectedIndex = -1;
            this.ddlCountry.SelectedValue = null;
            ddlCountry.ClearSelection();

            this.ddlCountry.DataSource = rdoPais;
            // Only es-MX shows the Spanish Nombre field; any other culture shows Name.
            this.ddlCountry.DataTextField = (lInfo.Culture == "es-MX" ? "Nombre" : "Name");
            this.ddlCountry.DataValueField = "IdCatalogo";
            this.ddlCountry.DataBind();
            this.ddlCountry.Items.Insert(0, new ListItem("(---)", "-1"));
        }
        private void LoadDropDownMaterials()
        {
            SupplyTrack.Objects.LoginInfo lInfo = getLoginInfo();
            SupplyTrack.BLL.CatalogoBLL catalogoBLL = new SupplyTrack.BLL.CatalogoBLL(lInfo);
            SupplyTrack.Objects.Catalogo c = new SupplyTrack.Objects.Catalogo();
            c.IdDominio = 21;
            c.Culture = lInfo.Culture;
            IList<SupplyTrack.Objects.Catalogo> rdoTipoMaterial = new List<SupplyTrack.Objects.Catalogo>();
            rdoTipoMaterial = catalogoBLL.SelectCatOrdered(c);
            // Each entry's display text becomes its name followed by its description, for example
            // Name RM and Description Raw give RM - Raw. en-US edits the English fields and every
            // other culture the Spanish ones, matching the text field chosen below.
            foreach (SupplyTrack.Objects.Catalogo obj in rdoTipoMaterial)
            {
                if (lInfo.Culture == "en-US")
                {
                    obj.Description = obj.Name + " - " + obj.Description;
                }
                else
                    obj.Descripcion = obj.Nombre + " - " + obj.Descripcion;
            }
           
            
            this.ddlTypeOfMaterial.Items.Clear();
            this.ddlTypeOfMaterial.SelectedIndex = -1;
            this.ddlTypeOfMaterial.SelectedValue = null;
            ddlTypeOfMaterial.ClearSelection();

            this.ddlTypeOfMaterial.DataSource = rdoTipoMaterial;
            this.ddlTypeOfMaterial.DataTextField = (lInfo.Culture == "en-US" ? "Description" : "Descripcion");
            this.ddlTypeOfMaterial.DataValueField = "IdCatalogo";
            this.ddlTypeOfMaterial.DataBind();
            this.ddlTypeOfMaterial.Items.Insert(0, new ListItem("(---)", "-1"));
        }
        private void LoadDropDownUMT()
        {
            // The unit list is read with the culture stored in session, so Session culture must be
            // set before this runs.
            DataTable rdoUMT = clsPrepedimento.ConsultarUMAnexo22(ApplicationSettings.ConnectionString,
                193, Session["culture"].ToString());
            // Sorting the default view and copying it with ToTable yields a table whose rows are
            // already in description order for binding.
            rdoUMT.DefaultView.Sort = "Descripcion";
            rdoUMT = rdoUMT.DefaultView.ToTable();

            this.ddlTUM.Items.Clear();
            this.ddlTUM.SelectedIndex = -1;
            this.ddlTUM.SelectedValue = null;
            ddlTUM.ClearSelection();

            this.ddlTUM.DataValueField = "IdCatalogo";
            this.ddlTUM.DataTextField = "Descripcion";
            this.ddlTUM.DataSource = rdoUMT;
            this.ddlTUM.DataBind();
            this.ddlTUM.Items.Insert(0, new ListItem("(---)", "-1"));

        }
        private void LoadDropDownUSMaterialType()
        {
            SupplyTrack.Objects.LoginInfo lInfo = getLoginInfo();
            SupplyTrack.BLL.PartTypeBLL partTypeBLL = new SupplyTrack.BLL.PartTypeBLL(lInfo);

            SupplyTrack.Objects.PartType p = new SupplyTrack.Objects.PartType();
            p.Culture = lInfo.Culture;
            IList<SupplyTrack.Objects.PartType> rdopartType = new List<SupplyTrack.Objects.PartType>();
            rdopartType = partTypeBLL.SelectPartTypeList(p);

            this.ddlUSMaterialType.Items.Clear();
            this.ddlUSMaterialType.SelectedIndex = -1;
            this.ddlUSMaterialType.SelectedValue = null;
            ddlUSMaterialType.ClearSelection();

            this.ddlUSMaterialType.DataSource = rdopartType;
            this.ddlUSMaterialType.DataTextField = "Code_Desc";
            this.ddlUSMaterialType.DataValueField = "IdPartType";
            this.ddlUSMaterialType.DataBind();
            this.ddlUSMaterialType.Items.Insert(0, new ListItem("(---)", "-1"));
        }
        private void LoadDropDownMaterialsTypeML()
        {
            DataTable rdoTipoMaterialML = clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString,
                34, "PM", true, Session["culture"].ToString()).Tables[0];
            // Nombre and Descripcion are joined only when they differ: Steel and Steel stay Steel,
            // while ST and Steel become ST - Steel. Equal string cell values count as the same.
            foreach (DataRow dr in rdoTipoMaterialML.Rows)
                dr["Nombre"] = (dr["Nombre"].Equals(dr["Descripcion"])) ? dr["Nombre"] : dr["Nombre"] + " - " + dr["Descripcion"];
            
            this.ddlTypeOfMaterialML.Items.Clear();
            this.ddlTypeOfMaterialML.SelectedIndex = -1;
            ddlTypeOfMaterialML.ClearSelection();
            
            this.ddlTypeOfMaterialML.DataSource = rdoTipoMaterialML;
            this.ddlTypeOfMaterialML.DataTextField = "Nombre";
            this.ddlTypeOfMaterialML.DataValueField = "IdCatalogo";
            this.ddlTypeOfMaterialML.DataBind();
            this.ddlTypeOfMaterialML.Items.Insert(0, new ListItem("(---)", "-1"));
            ddlTypeOfMaterialML.SelectedValue = "(---)";
            
        }
        /// <summary>
        /// Se carga la información del modelo seleccionado 
        /// </summary>
        private void showGroup() 
        {
            // If a saved configuration exists, each stored id is copied into its dropdown; if none
            // exists, every field goes back to the placeholder and manual mode.
            int idModelo = int.Parse(ddlGroup.SelectedValue);
            SupplyTrack.Objects.LoginInfo lInfo = getLoginInfo(); 
            SupplyTrack.BLL.MaterialGroupTarifaBLL materialGroupTarifaBLL = new SupplyTrack.BLL.MaterialGroupTarifaBLL(lInfo);
            SupplyTrack.Objects.MaterialGroupTarifa materialGroupTarifa =  materialGroupTarifaBLL.GetGroupTariffConfiguration(idModelo);
            if (materialGroupTarifa != null)
            {
                ddlCountry.SelectedValue = materialGroupTarifa.IdPais.ToString();
                ddlTUM.SelectedValue = materialGroupTarifa.IdUMT.ToString();
                ddlTypeOfMaterial.SelectedValue = materialGroupTarifa.IdTipoMaterial.ToString();
                ddlUSMaterialType.SelectedValue = materialGroupTarifa.IdPartType.ToString();
                ddlTypeOfMaterialML.SelectedValue = materialGroupTarifa.IdTipoMaterialML.ToString();
                // An IdFraccion of -1 means the group has no code, and then all three code fields
                // are cleared. Otherwise the code goes to the label when country value 193 is
                // selected and to the textbox for any other country, matching the mode applied
                // right after.
                if (materialGroupTarifa.IdFraccion != -1)
                {
                    txtHTSDescription.Text = materialGroupTarifa.DescFraccion;
                    if (ddlCountry.SelectedValue == "193")
                    {
                        lblHTSCodeValue.Text = materialGroupTarifa.Fraccion;
                    }
                    else
                    {
                        txtHTSCode.Text = materialGroupTarifa.Fraccion;
                    }                    
                }
                else
                {
                    txtHTSCode.Text = "";
                    txtHTSDescription.Text = "";
                    lblHTSCodeValue.Text = "";
                }                

                activarControlesTarifa(ddlCountry.SelectedValue == "193");
                lnkSummaryHTS.Visible = true; 
                // The summary link opens a client-side popup for this group id, for example
                // OpenPopHTSSummary(12) for group 12.
                lnkSummaryHTS.Attributes.Add("onclick", "OpenPopHTSSummary(" + idModelo.ToString() + ");");
            }
            else
            {
                ddlCountry.SelectedValue = "-1";
                ddlTUM.SelectedValue = "-1";
                ddlTypeOfMaterial.SelectedValue = "-1";
                ddlTypeOfMaterialML.SelectedValue = "-1";
                txtHTSDescription.Text = "";
                txtHTSCode.Text = "";
                ddlUSMaterialType.SelectedValue = "-1";
                activarControlesTarifa(false);
                lnkSummaryHTS.Visible = false;
            }            
            // The related-parts grid is rebound for the group whether or not a configuration was
            // found.
            LoadTable();
        }
        /// <summary>
        /// Binds the parts assigned to the selected group; for the -1 placeholder the grid is bound
        /// to nothing.
        /// </summary>
        private void LoadTable()
        {
            int  idModelo;
            idModelo = int.Parse(ddlGroup.SelectedValue);
            if (idModelo != -1)
            {
                grdRelatedParts.ShowFooter = true;
                grdRelatedParts.ShowHeader = true;
                grdRelatedParts.ShowHeaderWhenEmpty = true;
                SupplyTrack.Objects.LoginInfo lInfo = getLoginInfo();
                SupplyTrack.BLL.MaterialGroupTarifaBLL materialGroupTarifaBLL = new MaterialGroupTarifaBLL(lInfo);

                //Obtiene la lista de partes asignadas a un modelo
                IList<ParteModelo> rdoParte = materialGroupTarifaBLL.GetGroupMaterials(idModelo);

                //Verifica si ya tiene al menos una parte asignada
                if (rdoParte.Count == 0)
                {
                    //llena el footer del datagrid para poder asignar una nueva parte
                    ParteModelo parte = new Parte();
                    // A GridView bound to an empty list renders no footer, and the footer holds
                    // the add-part controls. So one blank Parte is bound and its row hidden, which
                    // lets the footer render while no data row shows.
                    rdoParte.Add(parte);
                    this.grdRelatedParts.DataSource = rdoParte;
                    this.grdRelatedParts.DataBind();
                    this.grdRelatedParts.Visible = true;
                    this.grdRelatedParts.Rows[0].Visible = false;
                }
                else
                {
                    this.grdRelatedParts.DataSource = rdoParte;
                    this.grdRelatedParts.DataBind();
                    this.grdRelatedParts.Visible = true;
                }
            }
            else
            {
                this.grdRelatedParts.DataSource = null;
                this.grdRelatedParts.DataBind();
            }
        }
        /// <summary>
        /// Saves the group's configuration from the form and propagates it. With no stored
        /// configuration it inserts one, adds a group HTS row when code and country are both
        /// positive, and writes history whose old values are all -1. Otherwise it updates the
        /// configuration, inserts or updates the group HTS row for that country, and writes history
        /// with the earlier values. The configuration is then reread and pushed to the default part
        /// once per HTS row of the group, skipping countries where that part's code is blocked.
        /// </summary>
        protected void btnApply_OnClick(Object sender, EventArgs e)
        {
            StringBuilder htsBlockedMessage = new StringBuilder();
            lblMessages.Text = "";
            lblMessages.ForeColor = System.Drawing.Color.Black;
            SupplyTrack.Objects.LoginInfo lInfo = getLoginInfo(); 
            SupplyTrack.BLL.MaterialGroupHistoricBLL objMaterialHistoricBLL = new MaterialGroupHistoricBLL(lInfo);
            SupplyTrack.BLL.MaterialGroupTarifaBLL objMaterialGroupTarifaBLL = new MaterialGroupTarifaBLL(lInfo);
            SupplyTrack.BLL.MaterialGroupBLL objMaterialGroupBLL = new MaterialGroupBLL(getLoginInfo());

            // Fetched before anything is written, so the history row in the update branch records
            // the values that were in place before this apply.
            MaterialGroupTarifa objMaterialGroupTarifaHistoric = objMaterialGroupTarifaBLL.GetGroupFraction(int.Parse(ddlGroup.SelectedValue));
            MaterialGroupTarifa objMaterialGroupTarifa = null;

            objMaterialGroupTarifa = objMaterialGroupTarifaBLL.GetGroupFraction(int.Parse(ddlGroup.SelectedValue));
            if (objMaterialGroupTarifa == null)
            {
                objMaterialGroupTarifa = new SupplyTrack.Objects.MaterialGroupTarifa();
                objMaterialGroupTarifa.IdMaterialGroup = int.Parse(ddlGroup.SelectedValue);
                // Fills the new object from the form; this may also insert a new fraction record
                // and set IdFraccion from it.
                getObjMaterialGroupTarifa(ref objMaterialGroupTarifa);
                objMaterialGroupTarifaBLL.InsertGroupTariffConfiguration(objMaterialGroupTarifa);

                // A group HTS row is written only when both the fraction and the country were
                // resolved to positive ids.
                if (objMaterialGroupTarifa.IdFraccion > 0 && objMaterialGroupTarifa.IdPais > 0)
                {
                    GroupHTSCodeBLL groupHTSCodeBLL = new GroupHTSCodeBLL(lInfo);
                    groupHTSCodeBLL.InsertObjectGroupHTSCode(
                            new GroupHTSCode
                            {
                                IdMaterialGroup = objMaterialGroupTarifa.IdMaterialGroup,
                                IdHTSCode = objMaterialGroupTarifa.IdFraccion,
                                IdPais = objMaterialGroupTarifa.IdPais
                            }
                        );
                }


                // A new configuration has no previous state, so every Old field is -1 and the New
                // fields carry the inserted values.
                objMaterialHistoricBLL.InsertMaterialGroupHistory(
                        new MaterialGroupHistoric
                        {
                            IdMaterialGroup = objMaterialGroupTarifa.IdMaterialGroup,
                            IdMaterial = -1,
                            IdDetalleFactura = -1,
                            IdTipoMaterialOld = -1,
                            IdTipoMaterialNew = objMaterialGroupTarifa.IdTipoMaterial,
                            IdFraccionOld = -1,
                            IdFraccionNew = objMaterialGroupTarifa.IdFraccion,
                            IdUMTOld = -1,
                            IdUMTNew = objMaterialGroupTarifa.IdUMT,
                            IdPaisOld = -1,
                            IdPaisNew = objMaterialGroupTarifa.IdPais,
                            IdTipoMaterialMLOld = -1,
                            IdTipoMaterialMLNew = objMaterialGroupTarifa.IdTipoMaterialML,                            
                            UserLogin = lInfo.Login
                        }
                    );
            }
            else
            {
                getObjMaterialGroupTarifa(ref objMaterialGroupTarifa);
                objMaterialGroupTarifaBLL.UpdateGroupTariffConfiguration(objMaterialGroupTarifa);

                if (objMaterialGroupTarifa.IdFraccion > 0 && objMaterialGroupTarifa.IdPais > 0)
                {
                    GroupHTSCodeBLL groupHTSCodeBLL = new GroupHTSCodeBLL(lInfo);
                    // The row is matched by group and country, so a new code for the same country
                    // replaces that row's code, while a country with no row gets a new one.
                    GroupHTSCode objectGroupHTSCode = groupHTSCodeBLL.SelectObjectGroupHTSCode(
                            new GroupHTSCode
                            {
                                IdMaterialGroup = objMaterialGroupTarifa.IdMaterialGroup,
                                IdPais = objMaterialGroupTarifa.IdPais
                            }
                        );

                    if (objectGroupHTSCode == null)
                    {
                        objectGroupHTSCode = new GroupHTSCode();
                        objectGroupHTSCode.IdMaterialGroup = objMaterialGroupTarifa.IdMaterialGroup;
                        objectGroupHTSCode.IdPais = objMaterialGroupTarifa.IdPais;
                        objectGroupHTSCode.IdHTSCode = objMaterialGroupTarifa.IdFraccion;

                        groupHTSCodeBLL.InsertObjectGroupHTSCode(objectGroupHTSCode);
                    }
                    else
                    {
                        objectGroupHTSCode.IdHTSCode = objMaterialGroupTarifa.IdFraccion;
                        groupHTSCodeBLL.UpdateObjectGroupHTSCode(objectGroupHTSCode);
                    }
                }

                objMaterialHistoricBLL.InsertMaterialGroupHistory(
                        new MaterialGroupHistoric
                        {
                            IdMaterialGroup = objMaterialGroupTarifa.IdMaterialGroup,
                            IdMaterial = -1,
                            IdDetalleFactura = -1,
                            IdTipoMaterialOld = objMaterialGroupTarifaHistoric.IdTipoMaterial,
                            IdTipoMaterialNew = objMaterialGroupTarifa.IdTipoMaterial,
                            IdFraccionOld = objMaterialGroupTarifaHistoric.IdFraccion,
                            IdFraccionNew = objMaterialGroupTarifa.IdFraccion,
                            IdUMTOld = objMaterialGroupTarifaHistoric.IdUMT,
                            IdUMTNew = objMaterialGroupTarifa.IdUMT,
                            IdPaisOld = objMaterialGroupTarifaHistoric.IdPais,
                            IdPaisNew = objMaterialGroupTarifa.IdPais,                           
                            IdTipoMaterialMLOld = objMaterialGroupTarifaHistoric.IdTipoMaterialML,
                            IdTipoMaterialMLNew = objMaterialGroupTarifa.IdTipoMaterialML,
                            UserLogin = lInfo.Login
                        }
                    );
            }
            // Rereading after the save gives the stored configuration that the propagation below
            // edits in memory.
            objMaterialGroupTarifa = objMaterialGroupTarifaBLL.GetGroupFraction(int.Parse(ddlGroup.SelectedValue));

            IList<GroupHTSCode> listHTSCodes = new List<GroupHTSCode>();
            // The group's HTS rows decide how many times the default part and the group's tariff
            // information are updated.
            listHTSCodes = new GroupHTSCodeBLL(lInfo).SelectListGroupHTSCode(
                    new GroupHTSCode
                    {
                        IdMaterialGroup = int.Parse(ddlGroup.SelectedValue)
                    }
                );
            
            
            if (listHTSCodes.Count > 0)
            {
                lnkSummaryHTS.Visible = true;
                lnkSummaryHTS.Attributes.Add("onclick", "OpenPopHTSSummary(" + int.Parse(ddlGroup.SelectedValue).ToString() + ");");
                // For each row, the configuration's fraction and country are overwritten with that
                // row's values before use, so after the loop the object holds the last row's pair.
                // For example rows (country 10, code 400) and (country 20, code 500) each update
                // the default part once with their own pair.
                foreach (GroupHTSCode objectHTSCode in listHTSCodes)
                {
                    objMaterialGroupTarifa.IdFraccion = objectHTSCode.IdHTSCode;
                    objMaterialGroupTarifa.IdPais = objectHTSCode.IdPais;
                    ParteModeloBLL parteModeloBLL = new ParteModeloBLL(lInfo);

                    // Only the group's default part is updated here; the other related parts are
                    // handled by UpdateRelatedParts once the dialog is accepted.
                    int idDefaultPart = new MaterialGroupBLL(lInfo).getDefaulIdParte(objMaterialGroupTarifa.IdMaterialGroup);
                    // Obtiene el tipo de parte segmentada
                    PartHTSCode objPartHTSCode = new PartHTSCode();
                    PartHTSCodeBLL partHTSCodeBLL = new PartHTSCodeBLL(lInfo);
                    objPartHTSCode = partHTSCodeBLL.GetObjectHTSCodeByCountry(idDefaultPart, objMaterialGroupTarifa.IdPais);
                    // The default part gets the new code unless its entry for this country is
                    // blocked. A blocked entry with a different code adds a warning worded for a
                    // part when TipoP is true and for a model otherwise. A blocked entry that
                    // already has the same code adds no message.
                    if (objPartHTSCode == null || (objPartHTSCode != null && !objPartHTSCode.Blocked))
                        parteModeloBLL.UpdateRelMaterialHTSCodeV2(
                            idDefaultPart,
                            objMaterialGroupTarifa.IdFraccion,
                            objMaterialGroupTarifa.IdPais);
                    else if (objPartHTSCode != null && objPartHTSCode.Blocked)
                    {
                        if (objPartHTSCode.IdHTSCode != objMaterialGroupTarifa.IdFraccion)
                        {
                            ParteModelo objPartModel = parteModeloBLL.Select(idDefaultPart);
                            if (objPartModel.TipoP)
                                htsBlockedMessage.AppendLine(string.Format(Resources.SupplyTrack.HTSBlockedPart,
                                                                       objPartHTSCode.HTS, objPartHTSCode.Country,
                                                                       objPartModel.NumeroParteCompania)+ "<br>");
                            else
                                htsBlockedMessage.AppendLine(string.Format(Resources.SupplyTrack.HTSBlockedModel,
                                                                       objPartHTSCode.HTS, objPartHTSCode.Country,
                                                                       objPartModel.NumeroParteCompania) + "<br>");
                        }
                            
                    }
                    
                    // The group's tariff information is written once per row, with the pair set at
                    // the top of this iteration, whether or not the default part was blocked.
                    objMaterialGroupBLL.UpdateInformacionArancelariaMaterialGroup(ApplicationSettings.ConnectionString, objMaterialGroupTarifa);
                }
            }
            else
            {
                // With no HTS rows, the single configuration is propagated the same way, but only
                // when its fraction and country are positive; the group's tariff information is
                // written in either case.
                if (objMaterialGroupTarifa.IdFraccion > 0 && objMaterialGroupTarifa.IdPais > 0)
                {
                    ParteModeloBLL parteModeloBLL = new ParteModeloBLL(lInfo);

                    int idDefaultPart = new MaterialGroupBLL(lInfo).getDefaulIdParte(objMaterialGroupTarifa.IdMaterialGroup);
                    // Obtiene el tipo de parte segmentada
                    PartHTSCode objPartHTSCode = new PartHTSCode();
                    PartHTSCodeBLL partHTSCodeBLL = new PartHTSCodeBLL(lInfo);
                    objPartHTSCode = partHTSCodeBLL.GetObjectHTSCodeByCountry(idDefaultPart, objMaterialGroupTarifa.IdPais);
                    if (objPartHTSCode == null || (objPartHTSCode != null && !objPartHTSCode.Blocked))
                        parteModeloBLL.UpdateRelMaterialHTSCodeV2(
                            idDefaultPart,
                            objMaterialGroupTarifa.IdFraccion,
                            objMaterialGroupTarifa.IdPais);
                    else if (objPartHTSCode != null && objPartHTSCode.Blocked)
                    {
                        if (objPartHTSCode.IdHTSCode != objMaterialGroupTarifa.IdFraccion)
                        {
                            ParteModelo objPartModel = parteModeloBLL.Select(idDefaultPart);
                            if (objPartModel.TipoP)
                                htsBlockedMessage.AppendLine(string.Format(Resources.SupplyTrack.HTSBlockedPart,
                                                                       objPartHTSCode.HTS, objPartHTSCode.Country,
                                                                       objPartModel.NumeroParteCompania) + "<br>");
                            else
                                htsBlockedMessage.AppendLine(string.Format(Resources.SupplyTrack.HTSBlockedModel,
                                                                       objPartHTSCode.HTS, objPartHTSCode.Country,
                                                                       objPartModel.NumeroParteCompania) + "<br>");
                        }                                                                              
                    }
                }
                objMaterialGroupBLL.UpdateInformacionArancelariaMaterialGroup(ApplicationSettings.ConnectionString, objMaterialGroupTarifa);
            }                                    
            // The materials dialog opens next, and any blocked-code warnings show in red; an empty
            // builder leaves the label blank.
            this.dlgUpdateMaterials.VisibleOnLoad = true;
            lblMessages.Text = htsBlockedMessage.ToString();            
            lblMessages.ForeColor = Color.Red;
        }
        protected void btnCancelUpdateMaterials_OnClick(Object sender, EventArgs e)
        {
            // Closing the first dialog ends the chain; no parts or invoices are updated.
            this.dlgUpdateMaterials.VisibleOnLoad = false;
        }
        protected void btnAcceptUpdateMaterials_OnClick(Object sender, EventArgs e)
        {
            // Accepting the first dialog rereads the saved configuration and applies it to the
            // related parts. It then appends the returned text after any earlier warnings and
            // opens the invoice dialog.
            this.dlgUpdateMaterials.VisibleOnLoad = false;
            SupplyTrack.Objects.LoginInfo lInfo = getLoginInfo();
            SupplyTrack.BLL.MaterialGroupTarifaBLL materialGroupTarifaBLL = new MaterialGroupTarifaBLL(lInfo);

            SupplyTrack.Objects.MaterialGroupTarifa objMaterialGroupTarifa = null;
            objMaterialGroupTarifa = materialGroupTarifaBLL.GetGroupFraction(int.Parse(ddlGroup.SelectedValue));
            string result = materialGroupTarifaBLL.UpdateRelatedParts(objMaterialGroupTarifa);
            lblMessages.Text += result;
            lblMessages.ForeColor = Color.Red;
            this.dlgUpdateInvoices.VisibleOnLoad = true;
        }
        protected void btnCancelUpdateInvoices_OnClick(Object sender, EventArgs e)
        {
            this.dlgUpdateInvoices.VisibleOnLoad = false;
        }
        protected void btnAcceptUpdateInvoices_OnClick(Object sender, EventArgs e)
        {
            // Accepting the second dialog applies the saved configuration to related invoices,
            // closes the dialog and reloads the group so the form shows what was stored.
            SupplyTrack.Objects.LoginInfo lInfo = getLoginInfo();
            SupplyTrack.BLL.MaterialGroupTarifaBLL materialGroupTarifaBLL = new MaterialGroupTarifaBLL(lInfo);

            SupplyTrack.Objects.MaterialGroupTarifa objMaterialGroupTarifa = null;
            objMaterialGroupTarifa = materialGroupTarifaBLL.GetGroupFraction(int.Parse(ddlGroup.SelectedValue));
            materialGroupTarifaBLL.UpdateRelatedInvoices(objMaterialGroupTarifa);
            this.dlgUpdateInvoices.VisibleOnLoad = false;
            showGroup();
        }
        /// <summary>
        /// Copies the form into the given configuration, parsing every dropdown value as an int so
        /// -1 placeholders pass through as -1. The code comes from the textbox in manual mode and
        /// from the label in lookup mode. When a country and a non-empty code are both given, the
        /// code is looked up for that country and inserted with the form's description if missing.
        /// An existing one gets its description replaced only when the box has text and is
        /// editable. Any exception is shown in lblMessages and leaves IdFraccion as it was.
        /// </summary>
        private void getObjMaterialGroupTarifa(ref SupplyTrack.Objects.MaterialGroupTarifa objMaterialGroupTarifa)
        {
            SupplyTrack.Objects.LoginInfo lInfo = getLoginInfo();
            FraccionBLL fraccionBLL = new FraccionBLL(lInfo);
            Fraccion objFraccion = null;
            objMaterialGroupTarifa.IdTipoMaterial = int.Parse(ddlTypeOfMaterial.SelectedValue);
            objMaterialGroupTarifa.IdPais = int.Parse(ddlCountry.SelectedValue);
            objMaterialGroupTarifa.IdUMT = int.Parse(ddlTUM.SelectedValue);
            objMaterialGroupTarifa.IdPartType = int.Parse(ddlUSMaterialType.SelectedValue);
            objMaterialGroupTarifa.Description = txtHTSDescription.Text;
            string fraccion = (txtHTSCode.Visible) ? txtHTSCode.Text : lblHTSCodeValue.Text;
            objMaterialGroupTarifa.Fraccion = fraccion;
            objMaterialGroupTarifa.IdTipoMaterialML = int.Parse(ddlTypeOfMaterialML.SelectedValue);

            int idCountry = int.Parse(ddlCountry.SelectedValue);
            if (idCountry != -1 && fraccion != "")
            {
                try
                {
                    objFraccion = fraccionBLL.GetFraccionByFraccionNumber(
                        fraccion, int.Parse(ddlCountry.SelectedValue)
                        );
                    if (objFraccion == null)
                    {
                        objMaterialGroupTarifa.IdFraccion =
                            fraccionBLL.Insert( //guarda la informacion sobre la fracciòn
                                new SupplyTrack.Objects.Fraccion
                                {
                                    Fraccion_Number = fraccion,
                                    Descripcion = txtHTSDescription.Text,
                                    IdPais = idCountry
                                }
                            );
                    }
                    else
                    {
                        objMaterialGroupTarifa.IdFraccion = objFraccion.IdFraccion;
                        // In lookup mode the description box is disabled, so a code taken that way
                        // never overwrites the stored description.
                        if (txtHTSDescription.Text != "" && txtHTSDescription.Enabled)
                        {
                            objFraccion.Descripcion = txtHTSDescription.Text;
                            fraccionBLL.Update(objFraccion);
                        }
                    }
                }
                catch (Exception ex)
                {
                    lblMessages.Text = ex.Message;
                }
            }            
        }
        /// <summary>
        /// showGroup runs first because it rebinds the grid, whose footer actualizarServicio then
        /// searches. The hidden group id is refreshed only for a real group, so choosing the
        /// placeholder keeps the previous value.
        /// </summary>
        public void Group_OnSelectedIndexChanged
        (Object sender, EventArgs e)
        {
            int idModelo;
            idModelo = int.Parse(ddlGroup.SelectedValue);
            showGroup();
            //Valida si hay un modelo seleccionado
            //para desactivar o activar el boton
            if (idModelo != -1)
            {
                btnPermissions.Enabled = true;
                btnIdentifiers.Enabled = true;
                SupplyTrack.BLL.MaterialGroupBLL materialGroupBLL = new MaterialGroupBLL(getLoginInfo());
                actualizarServicio(materialGroupBLL.IsPartType(idModelo));
                hdnIdGroup.Value = ddlGroup.SelectedValue;
            }
            else
            {
                btnPermissions.Enabled = false;
                btnIdentifiers.Enabled = false;
            }
                
        }
        public void actualizarServicio(bool isPartType)
        {
            // Clears the footer autocomplete and resets its selected id to -1, so
            // btnAddMaterial_Click adds nothing until a new pick; it then points the control at
            // the part or the model web service.
            SupplyTrackAutocompleteAdd txtMaterialNumber = (SupplyTrackAutocompleteAdd)
                                                           this.grdRelatedParts.FooterRow.
                                                               FindControl("txtAutoMaterialNumber");
            txtMaterialNumber.Text = "";
            txtMaterialNumber.valueID = "-1";
            if (isPartType)
                txtMaterialNumber.WebServiceType = WService.Part;
            else
                txtMaterialNumber.WebServiceType = WService.Modelo;
        }
        public void btnAddMaterial_Click(Object sender, EventArgs e)
        {
            SupplyTrack.Objects.LoginInfo lInfo = getLoginInfo();

            SupplyTrackAutocompleteAdd txtMaterialNumber = (SupplyTrackAutocompleteAdd)
                                                           this.grdRelatedParts.FooterRow.
                                                               FindControl("txtAutoMaterialNumber");
            // A picked material is bound to the group only when neither the group nor the
            // autocomplete id is -1; the grid is reloaded either way.
            int idGroup = int.Parse(ddlGroup.SelectedValue);
            int idMaterialNumber = int.Parse(txtMaterialNumber.valueID);
            if (idGroup != -1 && idMaterialNumber != -1)
            {
                SupplyTrack.BLL.MaterialGroupTarifaBLL materialGroupTarifaBLL = new MaterialGroupTarifaBLL(lInfo);
                materialGroupTarifaBLL.InsertMaterialXGroup(idMaterialNumber, idGroup);
            }
            LoadTable();
        }
        protected void btnTarifa_ServerClick(object sender, EventArgs e)
        {
            // Only validation exceptions are shown on the page; any other exception from IrATarifa
            // propagates.
            try
            {
                IrATarifa();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = ex.Message;
            }
        }
        /// <summary>
        /// Clears the code textbox and link. It then packs the group, country and three
        /// material-type selections into a pipe-joined string in the order desplegarDatosTarifa
        /// splits it, hex-encodes it, and reads the Tarifa, DirSitio and Sector settings.
        /// </summary>
        private void IrATarifa()
        {            
            SupplyTrack.BLL.ParteBLL objParteBLL = new ParteBLL(getLoginInfo());
            txtHTSCode.Text = string.Empty;
            lnkFraccion.InnerText = string.Empty;
            lnkFraccion.HRef = string.Empty;

            string estadoPagina = (this.ddlGroup.SelectedValue.Trim() + "|" + this.ddlCountry.SelectedValue + "|" + this.ddlTypeOfMaterial.SelectedValue.Trim() + "|" + this.ddlTypeOfMaterialML.SelectedValue.Trim() + "|" + this.ddlUSMaterialType.SelectedValue.Trim());
            estadoPagina = objParteBLL.ConvertStringToHexadecimal(estadoPagina);
            string strSitio = System.Configuration.ConfigurationSettings.AppSettings["Tarifa"];
            string vRuta = System.Configuration.ConfigurationSettings.AppSettings["DirSitio"];
            string vSector = System.Configuration.ConfigurationSettings.AppSettings["Sector"];
        }
        protected void ddlCountry_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs only for a real country. The selected item's text, trimmed and uppercased,
            // counts as the Mexico case when it is MEXICO or MÉXICO or ends in MEXICANA. That case
            // shows the group's stored code for the country read-only, and any other country shows
            // it in the editable textbox; with no stored row the code fields are cleared.
            if (ddlCountry.SelectedValue != "-1")
            {
                if (ddlCountry.SelectedItem.Text.Trim().ToUpper() == "MEXICO" ||
                    ddlCountry.SelectedItem.Text.Trim().ToUpper() == "MÉXICO" ||
                    ddlCountry.SelectedItem.Text.Trim().ToUpper().EndsWith("MEXICANA"))
                {
                    SupplyTrack.BLL.GroupHTSCodeBLL groupHTSCodeBLL = new GroupHTSCodeBLL(getLoginInfo());
                    SupplyTrack.Objects.GroupHTSCode groupHTSCode =
                        groupHTSCodeBLL.SelectObjectGroupHTSCode(
                            new SupplyTrack.Objects.GroupHTSCode
                            {
                                IdMaterialGroup = int.Parse(ddlGroup.SelectedValue),
                                IdPais = int.Parse(ddlCountry.SelectedValue)
                            }
                        );

                    if (groupHTSCode != null)
                    {
                        lblHTSCodeValue.Text = groupHTSCode.HTS;
                        lnkFraccion.InnerText = groupHTSCode.HTS;
                        SupplyTrack.Objects.Fraccion objFraccion = new SupplyTrack.Objects.Fraccion();
                        // The description comes from the fraction record that the group's row
                        // references.
                        objFraccion = new SupplyTrack.BLL.FraccionBLL(getLoginInfo()).Select(groupHTSCode.IdHTSCode);
                        txtHTSDescription.Text = objFraccion.Descripcion;
                    }
                    else
                    {
                        lblHTSCodeValue.Text = String.Empty;
                        lnkFraccion.InnerText = String.Empty;
                        txtHTSDescription.Text = String.Empty;
                    }
                    
                    SupplyTrack.Objects.MaterialGroupTarifa objMaterialGroupTarifa = new SupplyTrack.Objects.MaterialGroupTarifa();
                    // The form is read into a fresh configuration to get the unit of measure, and
                    // a positive selection is kept. The same call also runs the fraction lookup or
                    // insert in getObjMaterialGroupTarifa for the code it reads.
                    getObjMaterialGroupTarifa(ref objMaterialGroupTarifa);
                    if (objMaterialGroupTarifa != null && objMaterialGroupTarifa.IdUMT > 0)
                    {
                        ddlTUM.SelectedValue = objMaterialGroupTarifa.IdUMT.ToString();
                    }
                    activarControlesTarifa(true);
                }
                else
                {
                    SupplyTrack.BLL.GroupHTSCodeBLL groupHTSCodeBLL = new GroupHTSCodeBLL(getLoginInfo());
                    SupplyTrack.Objects.GroupHTSCode groupHTSCode =
                        groupHTSCodeBLL.SelectObjectGroupHTSCode(
                            new SupplyTrack.Objects.GroupHTSCode
                            {
                                IdMaterialGroup = int.Parse(ddlGroup.SelectedValue),
                                IdPais = int.Parse(ddlCountry.SelectedValue)
                            }
                        );

                    if (groupHTSCode != null)
                    {
                        txtHTSCode.Text = groupHTSCode.HTS;
                        SupplyTrack.Objects.Fraccion objFraccion = new SupplyTrack.Objects.Fraccion();
                        objFraccion = new SupplyTrack.BLL.FraccionBLL(getLoginInfo()).Select(groupHTSCode.IdHTSCode);
                        txtHTSDescription.Text = objFraccion.Descripcion;
                    }
                    else
                    {
                        txtHTSCode.Text = string.Empty;
                        txtHTSDescription.Text = string.Empty;
                    }                                        
                    // Countries outside the Mexico case use manual entry, and the unit of measure
                    // goes back to the placeholder.
                    activarControlesTarifa(false);
                    ddlTUM.SelectedValue = "-1";
                    lnkFraccion.InnerText = string.Empty;
                    lnkFraccion.HRef = string.Empty;
                }
            }
        }
        protected void grdRelatedParts_RowDeleting(Object sender, GridViewDeleteEventArgs e)
        {
            int idPart;
            // The part id comes from the IdParte data key of the deleted row; after removing that
            // part from the group, the grid is rebound.
            idPart = System.Convert.ToInt32(e.Keys["IdParte"]);
            SupplyTrack.BLL.MaterialGroupTarifaBLL materialGroupTarifaBLL= new MaterialGroupTarifaBLL(getLoginInfo());
            materialGroupTarifaBLL.DeleteMaterialXGroup(idPart);
            LoadTable();
        }
        protected void grdRelatedParts_PageIndexChanging(Object sender, GridViewPageEventArgs e)
        {
            // The grid is bound in code rather than from a data source control, so the new page
            // index only shows after LoadTable rebinds it.
            this.grdRelatedParts.PageIndex = e.NewPageIndex;
            LoadTable();
        }
    }
}
