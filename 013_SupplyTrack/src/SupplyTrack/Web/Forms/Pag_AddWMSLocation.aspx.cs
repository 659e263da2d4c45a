/*
 * Edits the tree of WMS locations that sits under one location, whose id arrives in the query
 * string. Page_Load checks roles, sets the culture and localized texts, and on first load draws
 * the tree with every action disabled. Clicking a tree node reaches btnPostBack_Click, which loads
 * that node into the form and stores its ids in hidden fields. The apply, copy, delete, new and
 * relation handlers then read those fields. Most handlers end by redrawing the tree through
 * loadTreeWMSLocation, and the part and model grids are filled by loadDataPartModel.
 */
using Brimelor.BLLCommon;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.WEB.Common.UIHelpers;
using SupplyTrack.WEB.Scripts;
using SupplyTrackErrorMessage;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AddWMSLocation : SupplyTrackPage
    {
        /// <summary>
        /// Built anew in each Page_Load from the AppStrings resource base name, so every handler
        /// that calls GetString depends on Page_Load having run earlier in the same request.
        /// </summary>
        protected ResourceManager LocRM;

        #region Page load

        /// <summary>
        /// Runs on every request before the event handlers. Each of the three role checks passes if
        /// the user holds any one of its six codes; the checks decide viewing, editing and
        /// deleting.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Role checks use the LoginInfo kept in session under objLoginInfo.
            SecurityBLL verificadorSeguridad = new SecurityBLL((LoginInfo)Session["objLoginInfo"]);
            // A user with none of these roles is sent to the no-access page; Response.Redirect
            // with one argument ends the response, so nothing below runs.
            if (!verificadorSeguridad.IsInRole("1007") && !verificadorSeguridad.IsInRole("1016") && !verificadorSeguridad.IsInRole("1025")
                && !verificadorSeguridad.IsInRole("1034") && !verificadorSeguridad.IsInRole("1043") && !verificadorSeguridad.IsInRole("1052"))
            { Response.Redirect("~/formas/noacceso.aspx?OcultarMenu=1"); }
            // Without an edit role, apply and create-copy are hidden; later code only toggles
            // Enabled, so they stay hidden for the whole request.
            if (!verificadorSeguridad.IsInRole("1008") && !verificadorSeguridad.IsInRole("1017") && !verificadorSeguridad.IsInRole("1026")
                && !verificadorSeguridad.IsInRole("1035") && !verificadorSeguridad.IsInRole("1044") && !verificadorSeguridad.IsInRole("1053"))
            {
                btnApply.Visible = false;
                btnCreateCopy.Visible = false;
            }
            // Without a delete role, the delete button is hidden.
            if (!verificadorSeguridad.IsInRole("1009") && !verificadorSeguridad.IsInRole("1018") && !verificadorSeguridad.IsInRole("1027")
                && !verificadorSeguridad.IsInRole("1036") && !verificadorSeguridad.IsInRole("1045") && !verificadorSeguridad.IsInRole("1054"))
            { btnDelete.Visible = false; }

            // Handlers often append to these labels with +=, and label text survives in view
            // state, so clearing here stops messages from piling up across postbacks.
            lblExceptions.Text = lblHorrors.Text = lblHeaderMessages.Text = string.Empty;

            // CreateSpecificCulture turns a neutral name into a specific culture for number and
            // date formatting, while the UI culture takes the session name as is for resource
            // lookup; a missing culture entry throws NullReferenceException.
            Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture(Session["culture"].ToString());
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(Session["culture"].ToString());

            Script scriptsHelper = new Script();
            // Checking the key first keeps each popup script block from being registered twice;
            // both popups are given the client ids of btnValidatePartServer and txtNumParteModelo.
            if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchPart"))
                ClientScript.RegisterClientScriptBlock(GetType(), "OpenWindowSearchPart", scriptsHelper.OpenPopUpWindow("OpenWindowSearchPart", "Pop_SearchParts.aspx", btnValidatePartServer.ClientID, txtNumParteModelo.ClientID, 600, 550), true);
            if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchModel"))
                ClientScript.RegisterClientScriptBlock(GetType(), "OpenWindowSearchModel", scriptsHelper.OpenPopUpWindow("OpenWindowSearchModel", "Pop_SearchModels.aspx", btnValidatePartServer.ClientID, txtNumParteModelo.ClientID, 600, 550), true);

            LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());

            // Makes btnClose do a full postback instead of a partial update through the
            // ScriptManager.
            ScriptManager1.RegisterPostBackControl(btnClose);
            // First-load setup only; later postbacks keep these values through view state.
            if (!Page.IsPostBack)
            {
                // Defaults to -1, then takes the query string value; with no idLocation a message
                // is shown and setup stops, so no tree is drawn and buttons keep their markup
                // state.
                idLocation.Value = "-1";
                if (Request.QueryString["idLocation"] != null) { idLocation.Value = Request.QueryString["idLocation"].ToString(); }
                else { lblHeaderMessages.Text += LocRM.GetString("1BLL139"); return; }

                // Required-field validators show the same localized tooltip.
                RequiredtxtLocation.ToolTip = LocRM.GetString("infoRequerido");
                RequiredtxtDescription.ToolTip = LocRM.GetString("infoRequerido");
                RequiredtxtCode.ToolTip = LocRM.GetString("infoRequerido");
                rfvStatus.ToolTip = LocRM.GetString("infoRequerido");
                rfvRangeA.ToolTip = LocRM.GetString("infoRequerido");
                rfvRangeB.ToolTip = LocRM.GetString("infoRequerido");

                Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture(Session["culture"].ToString());
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((string)Session["culture"].ToString());
                LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());

                lblParentLocation.Text = LocRM.GetString("ParentLocation");
                lblCode.Text = LocRM.GetString("Clave");
                lblERPCode.Text = LocRM.GetString("ERPCode");
                lblDescription.Text = LocRM.GetString("Descripcion");
                lblCanReceive.Text = LocRM.GetString("DisponibleAlmacenamiento");
                lblAutomaticGeneration.Text = LocRM.GetString("AutomaticGeneration");
                lblDefault.Text = LocRM.GetString("Default");
                lblSubffix.Text = LocRM.GetString("Suffix");
                lblTo.Text = LocRM.GetString("Al");
                lblTitle.InnerHtml = LocRM.GetString("WMSLocation");
                Title = LocRM.GetString("WMSLocation");
                btnApply.Text = LocRM.GetString("Aplicar");
                btnCreateCopy.Text = LocRM.GetString("CreateCopy");
                btnDelete.Text = LocRM.GetString("Eliminar");
                lblStatus.Text = LocRM.GetString("Estatus");
                btnApplyRel.Text = LocRM.GetString("Aplicar");
                btnDeleteRel.Text = LocRM.GetString("DelRelation");

                // The parent location supplies the status list; the value field IdStatusWMS is
                // what btnApply_Click parses and btnPostBack_Click preselects.
                LoginInfo login = this.login();
                UbicacionBLL locationBLL = new UbicacionBLL(login);
                Ubicacion location = locationBLL.Select(int.Parse(idLocation.Value));

                IList<StatusWMS> lstStatusWMS = location.LstStatusWMS;
                rblStatus.DataSource = lstStatusWMS;
                rblStatus.DataTextField = "StatusWMSDescription";
                rblStatus.DataValueField = "IdStatusWMS";
                rblStatus.DataBind();

                // Starting state: tree drawn, relation panel hidden, grids bound to empty lists,
                // and every action disabled until a node is picked in btnPostBack_Click; part mode
                // is the default.
                loadTreeWMSLocation();
                tblPartModel.Visible = false;
                btnApplyRel.Enabled = false;
                btnDeleteRel.Enabled = false;
                grdPart.DataSource = new List<System.Web.UI.WebControls.WebParts.Part>();
                grdPart.DataBind();
                grdModel.DataSource = new List<Modelo>();
                grdModel.DataBind();
                btnNew.Enabled = false;
                btnApply.Enabled = false;
                btnCreateCopy.Enabled = false;
                btnDelete.Enabled = false;
                trStatus.Visible = false;
                btnSearchModel.Visible = false;
                rdbParte.Checked = true;
                divGenerationLabel.Visible = false;
                divGenerationText.Visible = false;
            }
            // Set on every request because the parent field is filled only by code, never typed.
            txtParentLocation.ReadOnly = true;
        }

        #endregion

        #region Common

        /// <summary>
        /// Builds a fresh LoginInfo from the session culture, login and company id for each BLL
        /// call; a company id that is not numeric makes int.Parse throw FormatException.
        /// </summary>
        protected LoginInfo login()
        {
            return new LoginInfo()
            {
                Culture = Session["culture"].ToString(),
                Login = Session["Login"].ToString(),
                IdCompany = int.Parse(Session["IdCompania"].ToString())
            };
        }

        /// <summary>
        /// Rebuilds the whole tree and writes it as HTML into treYMSLocation. The order is a root
        /// node, then the parent location under "root", then each WMS location under its parent
        /// node.
        /// </summary>
        protected void loadTreeWMSLocation()
        {
            LoginInfo login = this.login();

            obout_ASPTreeView_2_NET.Tree tree = new obout_ASPTreeView_2_NET.Tree();
            tree.FolderIcons = "../Resources/Tree/Icon";
            tree.FolderScript = "../Resources/Tree/Script";
            tree.FolderStyle = "../Resources/Tree/Style";
            tree.ShowIcons = false;
            tree.AddRootNode("", true, "xpMyComp.gif");

            UbicacionBLL locationBLL = new UbicacionBLL(login);
            Ubicacion location = locationBLL.Select(int.Parse(idLocation.Value));
            // The location node's id is IdUbicacion. Example: for location 12, a WMS location 40
            // with parent -1 is added under "12", and a WMS location 41 with parent 40 under "40".
            // Location and WMS location ids share one node id space, and btnPostBack_Click tells
            // them apart only by comparing the clicked id with idLocation.
            tree.Add("root", location.IdUbicacion, location.NumeroUbicacion + "/" + location.Descripcion, true, null, null);

            WMSLocationBLL wmsLocationBLL = new WMSLocationBLL(login);
            WMSLocationFinder finder = new WMSLocationFinder();
            finder.IdLocation = int.Parse(idLocation.Value);
            IList<WMSLocation> lstLocationWms = wmsLocationBLL.Select(finder);
            // Stores the ids in the hidden field, each followed by a comma, such as "40,41,",
            // which is the format OutTransformList reads back.
            lstWMSLocation.Value = InTransformList(lstLocationWms);

            string idp;
            foreach (WMSLocation obj in lstLocationWms)
            {
                // A parent of -1 marks a top-level WMS location, hung under the location node.
                if (obj.IdWMSLocationP == -1)
                    idp = idLocation.Value.ToString();
                else
                    idp = obj.IdWMSLocationP.ToString();

                tree.Add(idp, obj.IdWMSLocation, obj.Code, true, null, null);
            }

            tree.DragAndDropEnable = false;
            tree.EditNodeEnable = false;
            treYMSLocation.Text = tree.HTML();
        }

        /// <summary>
        /// Saves the form as a WMS location. It updates when hdnIsUpdate is "true" and otherwise
        /// inserts under the selected node. BLL validation errors are shown localized; any other
        /// exception is caught below, and that skips the tree redraw.
        /// </summary>
        protected void btnApply_Click(object sender, EventArgs e)
        {
            try
            {
                // Page.IsValid reflects the page validators; validateLocation adds the description
                // length limit.
                if (Page.IsValid && validateLocation())
                {
                    LoginInfo login = this.login();
                    WMSLocationBLL wmsLocationBLL = new WMSLocationBLL(login);
                    WMSLocation loc = new WMSLocation();

                    try
                    {
                        // The text fields are trimmed before saving.
                        loc.Code = txtCode.Text.Trim();
                        loc.ERPCode = txtERPCode.Text.Trim();
                        loc.Description = txtDescription.Text.Trim();
                        loc.CanRecive = chkCanReceive.Checked;
                        loc.IdLocation = int.Parse(idLocation.Value);
                        loc.Predeterminado = chkDefault.Checked;
                        // Status is set only when the location can receive and a value other than
                        // "-1" is chosen; otherwise IdStatusWMS keeps its default.
                        if (chkCanReceive.Checked && rblStatus.SelectedValue != "-1")
                            loc.IdStatusWMS = int.Parse(rblStatus.SelectedValue);

                        // hdnIsUpdate becomes "true" when a WMS node is picked or the form is
                        // cleared, and "false" after btnNew_Click.
                        if (hdnIsUpdate.Value.Equals("true"))
                        {
                            // An update keeps the parent and id that btnPostBack_Click stored in
                            // the hidden fields.
                            loc.IdWMSLocationP = int.Parse(hdnIdWMSLocationP.Value);
                            loc.IdWMSLocation = int.Parse(hdnIdWMSLocation.Value);
                            wmsLocationBLL.Update(loc);
                        }
                        else
                        {
                            // For an insert, hdnIdWMSLocation holds the selected node. If that
                            // node is the location itself, the new item is top level (-1);
                            // otherwise the selected WMS location becomes its parent. Example:
                            // idLocation 12 and node 12 selected gives parent -1, while node 40
                            // selected gives parent 40.
                            if (hdnIdWMSLocation.Value.Equals(idLocation.Value.ToString()))
                                loc.IdWMSLocationP = -1;
                            else
                                loc.IdWMSLocationP = int.Parse(hdnIdWMSLocation.Value);

                            // Automatic generation passes both range boxes to the Insert overload;
                            // non-numeric or empty text makes int.Parse throw, and the outer catch
                            // reports it.
                            if (chkAutomaticGeneration.Checked)
                                wmsLocationBLL.Insert(loc, int.Parse(txtRangeA.Text), int.Parse(txtRangeB.Text));
                            else
                                wmsLocationBLL.Insert(loc);
                        }

                        // After a save the form is reset and the actions are disabled, so the user
                        // must pick a node again.
                        clearFields();
                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
                    }
                }
                loadTreeWMSLocation();
            }
            catch (Exception ex)
            {
                // Unexpected errors are appended with a fixed tier and location prefix after the
                // raw message.
                lblExceptions.Text += "Error - Tier:WEB; Location:Pag_AddWMSLocation.aspx.cs; Event:btnApply_Click;<br/>" + ex.Message;
            }

        }

        /// <summary>
        /// Copies the WMS location whose id is in hdnIdWMSLocation. The LoginInfo is built outside
        /// the try, so session errors are not caught here. The tree is redrawn whether or not the
        /// copy succeeds.
        /// </summary>
        protected void btnCreateCopy_Click(object sender, EventArgs e)
        {
            LoginInfo login = this.login();
            WMSLocationBLL wmsLocationBLL = new WMSLocationBLL(login);

            try
            {
                wmsLocationBLL.CreateCopy(int.Parse(hdnIdWMSLocation.Value));
            }
            catch (Exception ex)
            {
                // A message that starts with "1BLL" is used as a resource key: the header label is
                // set to the localized text and the exceptions label gets it appended. Any other
                // message goes raw to lblHorrors.
                if (ex.Message.StartsWith("1BLL"))
                    lblExceptions.Text += lblHeaderMessages.Text = LocRM.GetString(ex.Message);
                else
                    lblHorrors.Text += "Error - Tier:BLL; Location:Pag_AddWMSLocation.aspx.cs; Method:WMSLocationBLL.CreateCopy;<br/>" + ex.Message + "<br/>";
            }
            loadTreeWMSLocation();
        }

        protected void chkCanReceive_Click(object sender, EventArgs e)
        {
            // Both the relation panel and the status row follow the can-receive checkbox.
            tblPartModel.Visible = trStatus.Visible = chkCanReceive.Checked;
            loadTreeWMSLocation();
        }

        protected void chkAutomaticGeneration_CheckedChanged(object sender, EventArgs e)
        {
            // The range inputs are shown only while automatic generation is checked.
            divGenerationLabel.Visible = divGenerationText.Visible = chkAutomaticGeneration.Checked;
            loadTreeWMSLocation();
        }

        /// <summary>
        /// Switches to part mode and clears the typed number and its description; hdnPart and
        /// hdnModel are left as they are.
        /// </summary>
        protected void rdbParte_Click(object sender, EventArgs e)
        {
            trModel.Visible = false;
            trParts.Visible = true;
            btnSearchModel.Visible = false;
            btnSearchPart.Visible = true;
            txtNumParteModelo.Text = "";
            lblNumParteModelo.Text = "";
            loadTreeWMSLocation();
        }

        /// <summary>
        /// The model-mode counterpart of rdbParte_Click.
        /// </summary>
        protected void rdbModelo_Click(object sender, EventArgs e)
        {
            trModel.Visible = true;
            trParts.Visible = false;
            btnSearchModel.Visible = true;
            btnSearchPart.Visible = false;
            txtNumParteModelo.Text = "";
            lblNumParteModelo.Text = "";
            loadTreeWMSLocation();
        }

        /// <summary>
        /// Handles a tree node click. The clicked node id arrives in the request parameter named by
        /// Page.postEventArgumentID. The handler loads either the location itself or one WMS
        /// location into the form and sets the hidden fields that the later handlers use.
        /// </summary>
        protected void btnPostBack_Click(object sender, EventArgs e)
        {
            LoginInfo login = this.login();
            // A missing argument makes Trim throw NullReferenceException, and a non-numeric one
            // makes int.Parse throw FormatException.
            int idrel = int.Parse(Request.Params.Get(postEventArgumentID).Trim());
            // The location node: its number shows as the code, can-receive and default are locked,
            // and hdnIdWMSLocation gets the location id, so a following New and Apply inserts at
            // top level. Apply stays disabled and hdnIsUpdate is unchanged.
            if (idrel == int.Parse(idLocation.Value))
            {
                btnNew.Enabled = true;
                btnDelete.Enabled = true;
                UbicacionBLL locationBLL = new UbicacionBLL(login);
                Ubicacion location = locationBLL.Select(int.Parse(idLocation.Value));
                txtCode.Text = location.NumeroUbicacion;
                txtDescription.Text = string.Empty;
                txtERPCode.Text = string.Empty;
                chkCanReceive.Checked = false;
                chkCanReceive.Enabled = false;
                chkDefault.Checked = false;
                chkDefault.Enabled = false;
                hdnIdWMSLocation.Value = location.IdUbicacion.ToString();
                hdnIdWMSCode.Value = location.NumeroUbicacion;
                txtParentLocation.Text = "root";
            }
            else
            {
                // A WMS location node: every action is enabled, old messages are cleared, and an
                // Apply becomes an update.
                btnDelete.Enabled = true;
                btnApply.Enabled = true;
                btnNew.Enabled = true;
                btnCreateCopy.Enabled = true;
                tblPartModel.Visible = true;
                lblHeaderMessages.Text = string.Empty;
                lblHorrors.Text = string.Empty;
                lblExceptions.Text = string.Empty;
                hdnIsUpdate.Value = "true";
                chkCanReceive.Enabled = true;
                chkDefault.Enabled = true;

                WMSLocationFinder finder = new WMSLocationFinder();
                finder.IdWMSLocation = idrel;
                WMSLocationBLL wmsLocationBLL = new WMSLocationBLL(login);
                // Only the first result is used; an empty result makes lstLoc[0] throw.
                IList<WMSLocation> lstLoc = wmsLocationBLL.Select(finder);

                // A top-level item shows the location number as its parent; otherwise the parent's
                // code comes from WMSLocationPCode.
                if (lstLoc[0].IdWMSLocationP == -1)
                {
                    UbicacionBLL locationBLL = new UbicacionBLL(login);
                    Ubicacion location = locationBLL.Select(int.Parse(idLocation.Value));
                    txtParentLocation.Text = location.NumeroUbicacion;
                }
                else { txtParentLocation.Text = lstLoc[0].WMSLocationPCode; }

                txtCode.Text = lstLoc[0].Code;
                txtDescription.Text = lstLoc[0].Description;
                txtERPCode.Text = lstLoc[0].ERPCode;
                chkDefault.Checked = lstLoc[0].Predeterminado;
                chkCanReceive.Checked = lstLoc[0].CanRecive;
                if (lstLoc[0].CanRecive)
                {
                    tblPartModel.Visible = true;
                    trStatus.Visible = true;
                    // A status is preselected only for positive ids; SelectedValue throws
                    // ArgumentOutOfRangeException if the value is not among the bound items.
                    if (lstLoc[0].IdStatusWMS > 0)
                    { rblStatus.SelectedValue = lstLoc[0].IdStatusWMS.ToString(); }
                }

                // These hidden fields carry the selection across postbacks: the id for apply,
                // copy, delete and relations, the code that btnNew_Click shows as the parent, and
                // the parent id for updates.
                hdnIdWMSLocation.Value = lstLoc[0].IdWMSLocation.ToString();
                hdnIdWMSCode.Value = lstLoc[0].Code;
                hdnIdWMSLocationP.Value = lstLoc[0].IdWMSLocationP.ToString();
                loadDataPartModel();
            }
            // Final visibility follows the checkbox in both branches. This overrides the earlier
            // true, so a location that cannot receive hides the relation panel.
            tblPartModel.Visible = trStatus.Visible = chkCanReceive.Checked;
            loadTreeWMSLocation();
        }

        /// <summary>
        /// Takes a part or model id chosen in a popup and looks it up by id through ParteBLL or
        /// ModeloBLL, depending on the radio state. Exactly one match fills the number, hidden id
        /// and description and enables apply-relation. Zero or several matches show the localized
        /// not-found message.
        /// </summary>
        protected void btnValidatePartServer_Click(object sender, EventArgs e)
        {

            try
            {
                lblHorrors.Text = string.Empty;
                string idParteModelo = string.Empty;
                if (Request.Params[postEventArgumentID] != null) idParteModelo = Request.Params[postEventArgumentID].Trim();

                if (idParteModelo != string.Empty)
                {
                    var login = this.login();
                    var finder = new ParteModeloFinder();
                    finder.IdParteModelo = int.Parse(idParteModelo);
                    IList<Parte> lstParte = null;
                    IList<Modelo> lstModelo = null;
                    try
                    {
                        // Part mode needs rdbParte both checked and enabled; anything else
                        // searches models. The same test is repeated below, so the result is read
                        // from the list that was filled.
                        if (rdbParte.Checked && rdbParte.Enabled)
                        {
                            var parte = new ParteBLL(login);
                            lstParte = parte.Select(finder);
                        }
                        else
                        {
                            var modelo = new ModeloBLL(login);
                            lstModelo = modelo.Select(finder);
                        }
                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
                    }

                    if (rdbParte.Checked && rdbParte.Enabled)
                    {
                        if ((lstParte != null) && (lstParte.Count == 1))
                        {
                            txtNumParteModelo.Text = lstParte[0].NumeroCompania;
                            // The catalog id cast to int is what btnApplyRel_Click later parses
                            // from hdnPart.
                            hdnPart.Value = ((int)lstParte[0].IdCatalog).ToString();
                            lblNumParteModelo.Text = lstParte[0].Description;
                            btnApplyRel.Enabled = true;
                        }
                        else
                        {
                            txtNumParteModelo.Text = string.Empty;
                            lblHorrors.Text += LocRM.GetString("ParteNFound");
                        }
                    }
                    else
                    {
                        if ((lstModelo != null) && (lstModelo.Count == 1))
                        {
                            txtNumParteModelo.Text = lstModelo[0].NumeroCompania;
                            hdnModel.Value = ((int)lstModelo[0].IdCatalog).ToString();
                            lblNumParteModelo.Text = lstModelo[0].Description;
                            btnApplyRel.Enabled = true;
                        }
                        else
                        {
                            txtNumParteModelo.Text = string.Empty;
                            lblHorrors.Text += LocRM.GetString("ModeloNFound");
                        }
                    }
                }
                else
                {
                    // An empty argument only clears the number box.
                    txtNumParteModelo.Text = string.Empty;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }

            // Redrawn unless an exception other than a validation error escapes.
            loadTreeWMSLocation();
        }

        /// <summary>
        /// Like btnValidatePartServer_Click, but it searches by the typed company number within the
        /// session company. Blank text only clears lblHorrors. The tree redraw sits inside the try,
        /// so an outer validation error skips it.
        /// </summary>
        protected void btnValidatePartClient_Click(object sender, EventArgs e)
        {
            try
            {
                lblHorrors.Text = string.Empty;
                if (txtNumParteModelo.Text.Trim() != string.Empty)
                {
                    var login = this.login();
                    var finder = new ParteModeloFinder();
                    finder.NumeroCompania = txtNumParteModelo.Text.Trim();
                    finder.IdCompania = int.Parse(Session["IdCompania"].ToString());
                    IList<Parte> lstParte = null;
                    IList<Modelo> lstModelo = null;

                    try
                    {
                        if (rdbParte.Checked && rdbParte.Enabled)
                        {
                            ParteBLL parte = new ParteBLL(login);
                            lstParte = parte.Select(finder);
                        }
                        else
                        {
                            ModeloBLL modelo = new ModeloBLL(login);
                            lstModelo = modelo.Select(finder);
                        }
                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        // The message is appended to the header label, and the result is appended
                        // to the exceptions label.
                        lblExceptions.Text += lblHeaderMessages.Text += this.getSupplyTrackErrorMessage(ex.Message);
                    }

                    if (rdbParte.Checked && rdbParte.Enabled)
                    {
                        if ((lstParte != null) && (lstParte.Count == 1))
                        {
                            txtNumParteModelo.Text = lstParte[0].NumeroCompania;
                            hdnPart.Value = ((int)lstParte[0].IdCatalog).ToString();
                            lblNumParteModelo.Text = lstParte[0].Description;
                            btnApplyRel.Enabled = true;
                        }
                        else
                        {
                            txtNumParteModelo.Text = string.Empty;
                            lblHorrors.Text += LocRM.GetString("ParteNFound");
                        }
                    }
                    else
                    {
                        if ((lstModelo != null) && (lstModelo.Count == 1))
                        {
                            txtNumParteModelo.Text = lstModelo[0].NumeroCompania;
                            hdnModel.Value = ((int)lstModelo[0].IdCatalog).ToString();
                            lblNumParteModelo.Text = lstModelo[0].Description;
                            btnApplyRel.Enabled = true;
                        }
                        else
                        {
                            txtNumParteModelo.Text = string.Empty;
                            lblHorrors.Text += LocRM.GetString("ModeloNFound");
                        }
                    }
                }
                loadTreeWMSLocation();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblHeaderMessages.Text += lblExceptions.Text += this.getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Links the selected WMS location to the part or model id that a validate handler stored
        /// in hdnPart or hdnModel, according to the radio state at this postback. An empty hidden
        /// field makes int.Parse throw outside the try blocks.
        /// </summary>
        protected void btnApplyRel_Click(object sender, EventArgs e)
        {
            LoginInfo login = this.login();
            WMSLocationBLL wmsLocationBLL = new WMSLocationBLL(login);

            if (rdbParte.Checked)
            {
                RelPartWMSLocation relation = new RelPartWMSLocation();
                relation.IdPart = int.Parse(hdnPart.Value);
                relation.IdWMSLocation = int.Parse(hdnIdWMSLocation.Value);
                try
                {
                    wmsLocationBLL.InsertRelPartWMSLocation(relation);
                }
                catch (SupplyTrackValidationException ex)
                {
                    lblHeaderMessages.Text += lblExceptions.Text += this.getSupplyTrackErrorMessage(ex.Message);
                }
            }
            else
            {
                RelModelWMSLocation relation = new RelModelWMSLocation();
                relation.IdModel = int.Parse(hdnModel.Value);
                relation.IdWMSLocation = int.Parse(hdnIdWMSLocation.Value);
                try
                {
                    wmsLocationBLL.InsertRelModelWMSLocation(relation);
                }
                catch (SupplyTrackValidationException ex)
                {
                    lblHeaderMessages.Text += lblExceptions.Text += this.getSupplyTrackErrorMessage(ex.Message);
                }
            }
            // Rebinds both grids, which also redraws the tree.
            loadDataPartModel();
        }

        /// <summary>
        /// Prepares the form to insert a child of the selected node. hdnIdWMSLocation keeps the
        /// selected id, which btnApply_Click uses as the parent. Example: selecting 40 and then New
        /// makes the new item a child of 40, shown by its code from hdnIdWMSCode.
        /// </summary>
        protected void btnNew_Click(object sender, EventArgs e)
        {
            hdnIsUpdate.Value = "false";
            txtParentLocation.Text = hdnIdWMSCode.Value;
            txtCode.Text = string.Empty;
            txtERPCode.Text = string.Empty;
            txtDescription.Text = string.Empty;
            chkCanReceive.Checked = false;
            chkAutomaticGeneration.Checked = false;
            chkDefault.Checked = false;
            tblPartModel.Visible = false;
            loadTreeWMSLocation();
            chkCanReceive.Enabled = true;
            btnApply.Enabled = true;
            btnCreateCopy.Enabled = true;
            // Hides the status row, relation panel and range inputs together, and empties both
            // grids so the previous item's relations are not shown for the new one.
            trStatus.Visible = tblPartModel.Visible = divGenerationLabel.Visible = divGenerationText.Visible = false;
            grdPart.DataSource = new List<System.Web.UI.WebControls.WebParts.Part>();
            grdPart.DataBind();
            grdModel.DataSource = new List<Modelo>();
            grdModel.DataBind();
        }

        /// <summary>
        /// Removes the relation for each checked row of the grid that matches the current mode.
        /// Each failure is reported, and the loop goes on with the next row.
        /// </summary>
        protected void btnDeleteRel_Click(object sender, EventArgs e)
        {
            LoginInfo login = this.login();
            WMSLocationBLL wmsLocationBLL = new WMSLocationBLL(login);

            if (rdbParte.Checked)
            {
                foreach (GridViewRow row in grdPart.Rows)
                {
                    // The row checkbox is found in cell 3, and cell 0 holds the part or model id
                    // written by loadDataPartModel.
                    if (((CheckBox)row.Cells[3].FindControl("chk")).Checked)
                    {
                        RelPartWMSLocation relation = new RelPartWMSLocation();
                        relation.IdPart = int.Parse(row.Cells[0].Text);
                        relation.IdWMSLocation = int.Parse(hdnIdWMSLocation.Value);
                        try
                        {
                            wmsLocationBLL.DeleteRelPartWMSLocation(relation);
                        }
                        catch (SupplyTrackValidationException ex)
                        {
                            lblHeaderMessages.Text += lblExceptions.Text += this.getSupplyTrackErrorMessage(ex.Message);
                        }
                    }
                }
            }
            else
            {
                foreach (GridViewRow row in grdModel.Rows)
                {
                    if (((CheckBox)row.Cells[3].FindControl("chk")).Checked)
                    {
                        RelModelWMSLocation relation = new RelModelWMSLocation();
                        relation.IdModel = int.Parse(row.Cells[0].Text);
                        relation.IdWMSLocation = int.Parse(hdnIdWMSLocation.Value);
                        try
                        {
                            wmsLocationBLL.DeleteRelModelWMSLocation(relation);
                        }
                        catch (SupplyTrackValidationException ex)
                        {
                            lblHeaderMessages.Text += lblExceptions.Text += this.getSupplyTrackErrorMessage(ex.Message);
                        }
                    }
                }
            }
            loadDataPartModel();
        }

        /// <summary>
        /// Loads the WMS location in hdnIdWMSLocation and binds its parts and models, showing only
        /// the row that matches the radio. A null result leaves the grids unchanged, but the tree
        /// is still redrawn. An empty hidden field, as after clearFields, makes int.Parse throw.
        /// </summary>
        protected void loadDataPartModel()
        {
            LoginInfo login = this.login();

            WMSLocationBLL wmsLocationBLL = new WMSLocationBLL(login);
            WMSLocation loc = wmsLocationBLL.Select(int.Parse(hdnIdWMSLocation.Value));

            if (loc != null)
            {
                IList<Parte> lstPart = loc.Parts;
                trParts.Visible = true;
                // Column 0 is shown during binding and hidden afterwards, so its cells still get
                // their id text; btnDeleteRel_Click reads that text from Cells[0].
                grdPart.Columns[0].Visible = true;
                grdPart.DataSource = lstPart;
                grdPart.DataBind();
                grdPart.Columns[0].Visible = false;

                IList<Modelo> lstModels = loc.Models;
                trModel.Visible = true;
                grdModel.Columns[0].Visible = true;
                grdModel.DataSource = lstModels;
                grdModel.DataBind();
                grdModel.Columns[0].Visible = false;

                if (rdbParte.Checked)
                {
                    trParts.Visible = true;
                    trModel.Visible = false;
                }
                else
                {
                    trParts.Visible = false;
                    trModel.Visible = true;
                }
                // Deleting relations is allowed only once a location's relations are loaded.
                btnDeleteRel.Enabled = true;
            }
            loadTreeWMSLocation();
        }

        /// <summary>
        /// Resets the form after a save. Messages are cleared, every action is disabled, the hidden
        /// ids are emptied, hdnIsUpdate is "true" and part mode is restored. Handlers that parse
        /// the hidden ids need a node picked again first.
        /// </summary>
        protected void clearFields()
        {
            lblHeaderMessages.Text = string.Empty;
            lblHorrors.Text = string.Empty;
            lblExceptions.Text = string.Empty;
            tblPartModel.Visible = false;
            btnApplyRel.Enabled = false;
            btnDeleteRel.Enabled = false;
            btnNew.Enabled = false;
            btnApply.Enabled = false;
            btnCreateCopy.Enabled = false;
            divGenerationLabel.Visible = false;
            divGenerationText.Visible = false;
            btnDelete.Enabled = false;
            rblStatus.ClearSelection();
            rdbParte.Checked = true;
            btnSearchModel.Visible = false;
            btnSearchPart.Visible = true;
            txtCode.Text = string.Empty;
            txtDescription.Text = string.Empty;
            txtERPCode.Text = string.Empty;
            txtParentLocation.Text = string.Empty;
            hdnIdWMSCode.Value = string.Empty;
            hdnIdWMSLocation.Value = string.Empty;
            hdnIdWMSLocationP.Value = string.Empty;
            hdnIsUpdate.Value = "true";
            chkCanReceive.Checked = false;
            chkAutomaticGeneration.Checked = false;
            txtRangeA.Text = string.Empty;
            txtRangeB.Text = string.Empty;
            rblStatus.SelectedIndex = -1;
            chkDefault.Checked = false;
            divGenerationLabel.Visible = divGenerationText.Visible = trStatus.Visible = false;
        }

        /// <summary>
        /// Rejects a description longer than 255 characters. The length is measured before
        /// trimming, while btnApply_Click saves the trimmed text, so 255 characters plus a trailing
        /// space is still rejected.
        /// </summary>
        protected bool validateLocation()
        {
            if (txtDescription.Text.Length > 255)
            {
                // Sets the header label and appends the same text to the exceptions label.
                lblExceptions.Text += lblHeaderMessages.Text = LocRM.GetString("1BLL141");
                return false;
            }
            else
                return true;
        }

        /// <summary>
        /// Deletes the WMS location whose id is in hdnIdWMSLocation and redraws the tree; the form
        /// fields and hidden ids are left as they were.
        /// </summary>
        protected void btnDelete_Click(object sender, EventArgs e)
        {
            LoginInfo login = this.login();
            WMSLocationBLL wmsLocationBLL = new WMSLocationBLL(login);

            try
            {
                wmsLocationBLL.Delete(int.Parse(hdnIdWMSLocation.Value));
            }
            catch (SupplyTrackValidationException ex)
            {
                lblHeaderMessages.Text += lblExceptions.Text += this.getSupplyTrackErrorMessage(ex.Message);
            }
            loadTreeWMSLocation();
        }

        /// <summary>
        /// Joins the ids, each followed by a comma: [40, 41] gives "40,41," and an empty list gives
        /// "".
        /// </summary>
        protected string InTransformList(IList<WMSLocation> Source)
        {
            string sSrc = "";
            foreach (WMSLocation obj in Source)
                sSrc += obj.IdWMSLocation.ToString() + ",";
            return sSrc;
        }

        /// <summary>
        /// Reverses InTransformList. Splitting "40,41," gives "40", "41" and an empty piece, and
        /// the loop stops before that last piece. An empty string splits into one empty piece, so
        /// nothing is looked up.
        /// </summary>
        protected IList<WMSLocation> OutTransformList(string Source)
        {
            IList<WMSLocation> lst = new List<WMSLocation>();
            string[] arrSrc = Source.Split(',');
            for (int i = 0; i < arrSrc.Length - 1; i++)
            {
                try
                {
                    WMSLocationBLL wmsLocationBLL = new WMSLocationBLL(login());
                    WMSLocationFinder fin = new WMSLocationFinder();
                    fin.IdWMSLocation = int.Parse(arrSrc[i]);
                    // The first match for each id is added. A validation error skips that id, but
                    // an empty result throws out of the method.
                    lst.Add(wmsLocationBLL.Select(fin)[0]);
                }
                catch (SupplyTrackValidationException ex) { lblHeaderMessages.Text += lblExceptions.Text += this.getSupplyTrackErrorMessage(ex.Message); }
            }
            return lst;
        }
        #endregion
    }
}
