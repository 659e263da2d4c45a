/*
 * Lets a user view and edit the yard locations (YMSLocation) that belong to one location, whose id
 * arrives in the idLocation query string and is drawn as a tree. Page_Load checks roles, hides the
 * buttons the user may not use and, on the first request, localizes the labels and builds the
 * tree. btnPostBack_Click reads a node id from the posted event argument and loads that node into
 * the form and the hidden fields. Apply, create copy and delete then act on those hidden fields,
 * and hdnIsUpdate decides whether Apply inserts or updates. After a change, each handler calls
 * loadTreeLocation so the tree HTML is rebuilt from the business layer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.WEB;
using System.Threading;
using obout_ASPTreeView_2_NET;
using BrimelorD.Logic;


namespace SupplyTrack.WEB.Forms
{
    public class Pag_AddYMSLocation : SupplyTrackPage
    {
        protected System.Web.UI.ScriptManager ScriptManager1;
        protected System.Web.UI.UpdatePanel udpAddConfigurationYMS;
        protected System.Web.UI.WebControls.Label lblExceptions;
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblTitle;
        protected System.Web.UI.WebControls.HiddenField idLocation;
        /// <summary>
        /// Holds the comma-terminated id list built by InTransformList each time the tree loads,
        /// for example "40,41,".
        /// </summary>
        protected System.Web.UI.WebControls.HiddenField lstYMSLocation;
        protected System.Web.UI.WebControls.Button btnNew;
        protected System.Web.UI.WebControls.Button btnClose;
        protected System.Web.UI.WebControls.Label lblParentLocation;
        protected System.Web.UI.WebControls.TextBox txtParentLocation;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredtxtLocation;
        protected System.Web.UI.WebControls.Label lblCanReceive;
        protected System.Web.UI.WebControls.CheckBox chkCanReceive;
        protected System.Web.UI.WebControls.Label lblCode;
        protected System.Web.UI.WebControls.TextBox txtCode;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredtxtCode;
        protected System.Web.UI.WebControls.Label lblAutomaticGeneration;
        protected System.Web.UI.WebControls.Label lblERPCode;
        protected System.Web.UI.WebControls.TextBox txtERPCode;
        protected System.Web.UI.HtmlControls.HtmlGenericControl divGenerationLabel;
        protected System.Web.UI.WebControls.Label lblSubffix;
        protected System.Web.UI.HtmlControls.HtmlGenericControl divGenerationText;
        protected System.Web.UI.WebControls.TextBox txtRangeA;
        protected System.Web.UI.WebControls.Label lblTo;
        protected System.Web.UI.WebControls.TextBox txtRangeB;
        protected AjaxControlToolkit.MaskedEditExtender vldRangeA;
        protected AjaxControlToolkit.MaskedEditExtender vldRangeB;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfvRangeA;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfvRangeB;
        protected System.Web.UI.WebControls.Label lblDescription;
        protected System.Web.UI.WebControls.TextBox txtDescription;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredtxtDescription;
        protected System.Web.UI.WebControls.Button btnApply;
        protected System.Web.UI.WebControls.Button btnCreateCopy;
        protected System.Web.UI.WebControls.Button btnDelete;
        protected System.Web.UI.WebControls.Panel pnlTrvLocation;
        protected System.Web.UI.WebControls.Literal treYMSLocation;
        protected System.Web.UI.WebControls.Label lblHeaderMessages;
        protected System.Web.UI.WebControls.Button btnPostBack;
        /// <summary>
        /// Id of the selected node. For the location node it is the location id, so a later insert
        /// treats the new yard location as top-level.
        /// </summary>
        protected System.Web.UI.WebControls.HiddenField hdnIdYMSLocation;
        /// <summary>
        /// Code of the selected node. btnNew_Click copies it into the parent text box.
        /// </summary>
        protected System.Web.UI.WebControls.HiddenField hdnIdYMSCode;
        /// <summary>
        /// "true" puts Apply in update mode. btnNew_Click sets "false", and clearFields empties it;
        /// any value other than "true" means insert.
        /// </summary>
        protected System.Web.UI.WebControls.HiddenField hdnIsUpdate;
        /// <summary>
        /// Parent id of the selected yard location, with -1 when it hangs directly under the
        /// location. Update writes it back so the node keeps its place.
        /// </summary>
        protected System.Web.UI.WebControls.HiddenField hdnIdYMSLocationP;
        protected SupplyTrack.WEB.Sections.ModalProgress ModalProgress;

        /// <summary>
        /// Rebuilt on every request in Page_Load, because Apply and validateLocation read messages
        /// from it.
        /// </summary>
        protected System.Resources.ResourceManager LocRM;

        # region Page_Load

        protected void Page_Load(object sender, EventArgs e)
        {
            // Role checks use the numeric value of each ObjectRol member, turned into a string.
            SecurityBLL security = new SecurityBLL((LoginInfo)Session["objLoginInfo"]);
            // The user needs at least one of the six insert roles to open the page at all.
            // Response.Redirect(url) ends the response, so nothing below it runs for such a user.
            if (!security.IsInRole(((int)ObjectRol.ConfigurationYMSLocationIns).ToString()) && !security.IsInRole(((int)ObjectRol.ConfigurationYMSLocationIns_Unitized).ToString()) &&
                !security.IsInRole(((int)ObjectRol.ConfigurationYMSLocationIns_OOG).ToString()) && !security.IsInRole(((int)ObjectRol.ConfigurationYMSLocationIns_UnitizedFTL).ToString()) &&
                !security.IsInRole(((int)ObjectRol.ConfigurationYMSLocationIns_UnitizedLTL).ToString()) && !security.IsInRole(((int)ObjectRol.ConfigurationYMSLocationIns_OOGFTL).ToString()))
            {
                Response.Redirect("~/formas/noacceso.aspx?OcultarMenu=1");
            }
            // Without any of the six update roles, Apply and Create copy are hidden.
            if (!security.IsInRole(((int)ObjectRol.ConfigurationYMSLocationUpd).ToString()) && !security.IsInRole(((int)ObjectRol.ConfigurationYMSLocationUpd_Unitized).ToString()) &&
                !security.IsInRole(((int)ObjectRol.ConfigurationYMSLocationUpd_OOG).ToString()) && !security.IsInRole(((int)ObjectRol.ConfigurationYMSLocationUpd_UnitizedFTL).ToString()) &&
                !security.IsInRole(((int)ObjectRol.ConfigurationYMSLocationUpd_UnitizedLTL).ToString()) && !security.IsInRole(((int)ObjectRol.ConfigurationYMSLocationUpd_OOGFTL).ToString()))
            {
                btnApply.Visible = false;
                btnCreateCopy.Visible = false;
            }
            // Without any of the six delete roles, Delete is hidden.
            if (!security.IsInRole(((int)ObjectRol.ConfigurationYMSLocationDel).ToString()) && !security.IsInRole(((int)ObjectRol.ConfigurationYMSLocationDel_Unitized).ToString()) &&
                !security.IsInRole(((int)ObjectRol.ConfigurationYMSLocationDel_OOG).ToString()) && !security.IsInRole(((int)ObjectRol.ConfigurationYMSLocationDel_UnitizedFTL).ToString()) &&
                !security.IsInRole(((int)ObjectRol.ConfigurationYMSLocationDel_UnitizedLTL).ToString()) && !security.IsInRole(((int)ObjectRol.ConfigurationYMSLocationDel_OOGFTL).ToString()))
            {
                btnDelete.Visible = false;
            }
            
            // Both message labels are emptied on every request, because the handlers append to
            // them with += and old errors would otherwise pile up.
            lblExceptions.Text = lblHeaderMessages.Text = string.Empty;

            // The culture name in the session sets number and date formatting. The UI culture that
            // follows decides which resource strings LocRM returns.
            Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture(((String)(Session["culture"])));
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((String)(Session["culture"]));

            LocRM = new System.Resources.ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly()); ;
            // Makes btnClose do a full postback instead of an asynchronous one inside the
            // UpdatePanel.
            ScriptManager1.RegisterPostBackControl(btnClose);

            if (!Page.IsPostBack)
            {
                // Without idLocation, only a message is shown and no tree is built. Every handler
                // parses idLocation, so they depend on this value.
                if (Request.QueryString["idLocation"] != null)
                {
                    
                    // Kept in a hidden field so later postbacks still know the location after the
                    // query string is no longer read.
                    idLocation.Value = Request.QueryString["idLocation"];

                    LocRM = new System.Resources.ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());

                    lblParentLocation.Text = LocRM.GetString("ParentLocation");
                    lblCode.Text = LocRM.GetString("Clave");
                    lblERPCode.Text = LocRM.GetString("ERPCode");
                    lblDescription.Text = LocRM.GetString("Descripcion");
                    lblCanReceive.Text = LocRM.GetString("CanReceive");
                    lblAutomaticGeneration.Text = LocRM.GetString("AutomaticGeneration") + ":";
                    lblSubffix.Text = LocRM.GetString("Suffix");
                    lblTo.Text = LocRM.GetString("Al");
                    lblTitle.InnerHtml = LocRM.GetString("ConfigurationYMS");
                    Title = LocRM.GetString("ConfigurationYMS");

                    btnApply.Text = LocRM.GetString("Aplicar");
                    btnCreateCopy.Text = LocRM.GetString("CreateCopy");
                    btnDelete.Text = LocRM.GetString("Eliminar");

                    RequiredtxtLocation.ToolTip = LocRM.GetString("infoRequerido");
                    RequiredtxtDescription.ToolTip = LocRM.GetString("infoRequerido");
                    RequiredtxtCode.ToolTip = LocRM.GetString("infoRequerido");
                    rfvRangeA.ToolTip = LocRM.GetString("infoRequerido");
                    rfvRangeB.ToolTip = LocRM.GetString("infoRequerido");

                    // All editing buttons start disabled until a node is selected through
                    // btnPostBack_Click.
                    btnCreateCopy.Enabled = false;
                    btnDelete.Enabled = false;
                    btnNew.Enabled = false;
                    btnApply.Enabled = false;
                    txtParentLocation.Enabled = false;

                    //Load Tree View
                    loadTreeLocation();
                }
                else
                {
                    lblHeaderMessages.Text = LocRM.GetString("1BLL139");
                }               
            }

        }//Page_Load

        #endregion Page_Load

        # region Functions

        /// <summary>
        /// Builds the LoginInfo that every business object here is given. A missing session key
        /// makes ToString throw, and a non-numeric company id makes int.Parse throw.
        /// </summary>
        protected LoginInfo login()
        {
            LoginInfo objLoginInfo = new LoginInfo();

            objLoginInfo.Culture = Session["culture"].ToString();
            objLoginInfo.Login = Session["Login"].ToString();
            objLoginInfo.IdCompany = int.Parse(Session["IdCompania"].ToString());

            return objLoginInfo;
        }//login

        //Load Tree View
        private void loadTreeLocation()
        {
            // Rebuilds the whole tree: an empty root, the location below it, then every yard
            // location below its parent. The result goes to the Literal as HTML.
            LoginInfo objLoginInfo = login();

            Tree trvTree = new Tree();
            trvTree = new Tree();
            trvTree.FolderIcons = "../Resources/Tree/Icon";		//Folder Icon and Script path
            trvTree.FolderScript = "../Resources/Tree/Script";
            trvTree.FolderStyle = "../Resources/Tree/Style";		//Css path
            trvTree.ShowIcons = false;
            //Add root to tree     
            trvTree.AddRootNode("", true, "xpMyComp.gif");

            UbicacionBLL businessUbicacion = new UbicacionBLL(objLoginInfo);
            Ubicacion objUbicacion = new Ubicacion();

            // If the location lookup fails, the message is shown and objUbicacion stays a new
            // empty object, which is still added as a node.
            try
            {
                objUbicacion = businessUbicacion.Select(int.Parse(idLocation.Value));
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text += lblHeaderMessages.Text += getSupplyTrackErrorMessage(ex.Message);
            }

            // The location node uses IdUbicacion as its node id. btnPostBack_Click compares the
            // selected id against idLocation to recognise this node.
            trvTree.Add("root", objUbicacion.IdUbicacion, objUbicacion.NumeroUbicacion + "/" + objUbicacion.Descripcion, true, null, null);
            trvTree.ShowRootIcon = false; ;

            YMSLocationBLL businessYMSLocation = new YMSLocationBLL(objLoginInfo);
            YMSLocationFinder objYMSLocationFinder = new YMSLocationFinder();
            objYMSLocationFinder.IdLocation = int.Parse(idLocation.Value);
            IList<YMSLocation> listYMSLocation = new List<YMSLocation>();

            try
            {
                // Cleared first, so a failing Select leaves the hidden list empty instead of
                // stale.
                lstYMSLocation.Value = string.Empty;
                listYMSLocation = businessYMSLocation.Select(objYMSLocationFinder);
                lstYMSLocation.Value = InTransformList(listYMSLocation);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text += lblHeaderMessages.Text += getSupplyTrackErrorMessage(ex.Message);
            }

            string idParent;
            string parentCode;

            // Top-level yard locations (IdYMSLocationP == -1) are attached under the location
            // node's id, and the rest under their parent's id. For example, with idLocation 12,
            // yard location 40 with parent -1 goes under "12", and 41 with parent 40 goes under
            // "40".
            foreach (YMSLocation yl in listYMSLocation)
            {
                if (yl.IdYMSLocationP == -1)
                {
                    idParent = idLocation.Value.ToString();
                    parentCode = objUbicacion.NumeroUbicacion;
                }
                else
                {
                    idParent = yl.IdYMSLocationP.ToString();
                    parentCode = yl.YMSLocationPCode;
                }

                trvTree.Add(idParent, yl.IdYMSLocation, yl.Code, true, null, null);
            }

            trvTree.DragAndDropEnable = false;
            trvTree.EditNodeEnable = false;

            treYMSLocation.Text = trvTree.HTML();
        }

        //Apply click button
        protected void btnApply_Click(object sender, EventArgs e)
        {
            try
            {
                // If a validator fails, the editing buttons are re-enabled so the user can correct
                // the input.
                if (Page.IsValid)
                {
                    // Only checks the description length. The required-field checks are handled by
                    // Page.IsValid.
                    if (validateLocation())
                    {
                            LoginInfo objLoginInfo = login();
                            YMSLocationBLL businessYL = new YMSLocationBLL(objLoginInfo);
                            YMSLocation objYL = new YMSLocation();

                            try
                            {
                                objYL.Code = txtCode.Text.Trim();
                                objYL.ERPCode = txtERPCode.Text.Trim();
                                objYL.Description = txtDescription.Text.Trim();
                                objYL.CanRecive = chkCanReceive.Checked;
                                objYL.IdLocation = int.Parse(idLocation.Value);

                                // "true" is set by btnPostBack_Click when a yard location node was
                                // selected. The stored parent and id are sent so that node is
                                // updated in place.
                                if (hdnIsUpdate.Value.Equals("true"))
                                {
                                    objYL.IdYMSLocationP = int.Parse(hdnIdYMSLocationP.Value);
                                    objYL.IdYMSLocation = int.Parse(hdnIdYMSLocation.Value);

                                    businessYL.Update(objYL);
                                }
                                else
                                {
                                    // For an insert, the selected node becomes the parent. If the
                                    // selected id equals the location id, the new node is
                                    // top-level (-1). For example, with idLocation 12 and "12"
                                    // selected the parent is -1, and with "40" selected the parent
                                    // is 40.
                                    if (hdnIdYMSLocation.Value.Equals(idLocation.Value.ToString()))
                                    {
                                        objYL.IdYMSLocationP = -1;
                                    }
                                    else
                                    {
                                        objYL.IdYMSLocationP = int.Parse(hdnIdYMSLocation.Value);
                                    }

                                    businessYL.Insert(objYL);
                                }

                                lblAutomaticGeneration.Attributes.Add("style", "display:none");
                            }
                            catch (Exception ex)
                            {
                                // Messages that start with "1BLL" are used as resource keys for a
                                // localized text. Any other message is shown raw with its context.
                                if (ex.Message.StartsWith("1BLL"))
                                {
                                    lblExceptions.Text += lblHeaderMessages.Text += LocRM.GetString(ex.Message);
                                }
                                else
                                {
                                    lblExceptions.Text += lblHeaderMessages.Text += "Error - Tier:BLL; Location:Pag_AddConfigurationYMS.aspx.cs; Method:ClickApply.Insert;<br/>" + ex.Message + "<br/>";
                                }
                            }

                            // Runs whether or not the save failed, so the selection and form are
                            // always reset and New becomes the only enabled action.
                            clearFields();
                            confuguretionField(false);
                    }//validateLcation
                    else
                    {
                        confuguretionField(true);
                    }
                }
                else
                {
                    confuguretionField(true);
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                // Only validation exceptions are caught at this level.
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }

            // The tree is always rebuilt so it shows the saved change.
            loadTreeLocation();
        }//btnApply_Click()

        /// <summary>
        /// true enables the editing buttons and parent field and disables New; false does the
        /// reverse.
        /// </summary>
        protected void confuguretionField(Boolean ban)
        {
            btnCreateCopy.Enabled = ban;
            btnDelete.Enabled = ban;
            btnNew.Enabled = !ban;
            btnApply.Enabled = ban;
            txtParentLocation.Enabled = ban;
        }

        /// <summary>
        /// Empties the inputs and the selection hidden fields, so the next Apply, copy or delete
        /// needs a new node selection first.
        /// </summary>
        protected void clearFields()
        {
            txtParentLocation.Text = string.Empty;
            txtCode.Text = string.Empty;
            txtDescription.Text = string.Empty;
            txtERPCode.Text = string.Empty;
            txtRangeA.Text = string.Empty;
            txtRangeB.Text = string.Empty;
            hdnIdYMSCode.Value = string.Empty;
            hdnIdYMSLocation.Value = string.Empty;
            hdnIsUpdate.Value = string.Empty;
            chkCanReceive.Checked = false;
        }

        //Create copy click button
        protected void btnCreateCopy_Click(object sender, System.EventArgs e)
        {
            // Asks the business layer to copy the selected yard location. hdnIdYMSLocation must
            // hold a numeric id, because only SupplyTrackValidationException is caught here.
            LoginInfo objLoginInfo = login();
            YMSLocationBLL businessYL = new YMSLocationBLL(objLoginInfo);
            YMSLocation objYL = new YMSLocation();

            try
            {
                businessYL.CreateCopy(int.Parse(hdnIdYMSLocation.Value));
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }

            // The tree is rebuilt before the fields are cleared so the copy appears in it.
            loadTreeLocation();
            clearFields();
        }//btnCreateCopy_Click()

        /// <summary>
        /// Rejects a description longer than 255 characters and appends the localized message to
        /// both labels. For example, 256 characters returns false and 255 returns true.
        /// </summary>
        protected bool validateLocation()
        {
            if (txtDescription.Text.Length > 255)
            {
                lblHeaderMessages.Text += LocRM.GetString("1BLL141");
                lblExceptions.Text += LocRM.GetString("1BLL141");
                return false;
            }
            else
            {
                return true;
            }
        }

        protected void btnPostBack_Click(object sender, EventArgs e)
        {
            LoginInfo objLoginInfo = login();

            // The node id comes from the posted event-argument field and must parse as an integer.
            int idYMSLocation = int.Parse(Request.Params.Get(postEventArgumentID).Trim());

            // The location node itself is selected. Only New is offered, the code shows the
            // location number, and hdnIdYMSLocation is set to the location id so a following
            // insert becomes top-level.
            if (idYMSLocation == int.Parse(idLocation.Value))
            {
                btnCreateCopy.Enabled = false;
                btnDelete.Enabled = false;
                btnApply.Enabled = false;
                btnNew.Enabled = true;

                chkCanReceive.Enabled = false;

                UbicacionBLL businessUbicacion = new UbicacionBLL(objLoginInfo);
                Ubicacion objUbicacion = businessUbicacion.Select(int.Parse(idLocation.Value));

                txtCode.Text = objUbicacion.NumeroUbicacion;
                txtDescription.Text = string.Empty;
                txtERPCode.Text = string.Empty;
                chkCanReceive.Checked = false;
                chkCanReceive.Enabled = false;
                hdnIdYMSLocation.Value = objUbicacion.IdUbicacion.ToString();
                hdnIdYMSCode.Value = objUbicacion.NumeroUbicacion;
                // The parent text reads "root" for the location node.
                txtParentLocation.Text = "root";
            }
            else
            {
                // A yard location is selected, so editing, copy and delete are enabled and Apply
                // switches to update mode.
                btnDelete.Enabled = true;
                btnApply.Enabled = true;
                btnNew.Enabled = true;
                btnCreateCopy.Enabled = true;
                lblHeaderMessages.Text = string.Empty;
                lblExceptions.Text = string.Empty;
                hdnIsUpdate.Value = "true";
                chkCanReceive.Enabled = true;

                YMSLocationFinder objYLFinder = new YMSLocationFinder();
                objYLFinder.IdYMSLocation = idYMSLocation;
                YMSLocationBLL businessYMSLocation = new YMSLocationBLL(objLoginInfo);
                // Looks the node up by its id and uses the first result. An empty result would
                // make the [0] index throw.
                IList<YMSLocation> listYMSLocation = businessYMSLocation.Select(objYLFinder);

                // A top-level yard location shows the location number as its parent, because it
                // has no parent yard location code.
                if (listYMSLocation[0].IdYMSLocationP == -1)
                {
                    UbicacionBLL businessUbicacion = new UbicacionBLL(objLoginInfo);
                    Ubicacion objUbicacion = businessUbicacion.Select(int.Parse(idLocation.Value));
                    txtParentLocation.Text = objUbicacion.NumeroUbicacion;
                }
                else
                {
                    txtParentLocation.Text = listYMSLocation[0].YMSLocationPCode;
                }

                txtCode.Text = listYMSLocation[0].Code;
                txtDescription.Text = listYMSLocation[0].Description;
                txtERPCode.Text = listYMSLocation[0].ERPCode;
                chkCanReceive.Checked = listYMSLocation[0].CanRecive;
                hdnIdYMSLocation.Value = listYMSLocation[0].IdYMSLocation.ToString();
                hdnIdYMSCode.Value = listYMSLocation[0].Code;
                // Kept so an update writes back the same parent id.
                hdnIdYMSLocationP.Value = listYMSLocation[0].IdYMSLocationP.ToString();
            }

            loadTreeLocation();
        }

        /// <summary>
        /// Switches to insert mode under the node last selected. hdnIdYMSLocation is left
        /// unchanged, so Apply uses it as the parent, and the parent box shows its code.
        /// </summary>
        protected void btnNew_Click(object sender, EventArgs e)
        {
            hdnIsUpdate.Value = "false";
            txtCode.Text = "";
            txtERPCode.Text = "";
            txtDescription.Text = "";
            chkCanReceive.Checked = false;
            chkCanReceive.Enabled = true;
            txtParentLocation.Text = hdnIdYMSCode.Value;

            lblAutomaticGeneration.Attributes.Add("style", "display:none");
            txtRangeA.Text = string.Empty;
            txtRangeB.Text = string.Empty;

            // The range fields are cleared and their required validators disabled, so Page.IsValid
            // does not demand a range for a plain insert.
            rfvRangeA.Enabled = false;
            rfvRangeB.Enabled = false;

            btnApply.Enabled = true;
            loadTreeLocation();
        }

        /// <summary>
        /// Refuses the delete when reception details still reference the selected yard location,
        /// and otherwise deletes it, clears the form and reloads the tree.
        /// </summary>
        protected void btnDelete_Click(object sender, EventArgs e)
        {
            LoginInfo objLoginInfo = login();
            YMSLocationBLL businessYL = new YMSLocationBLL(objLoginInfo);
            YMSLocation objYL = new YMSLocation();
            YMSReceptionDetailBLL businessYMSReceptionDetail = new YMSReceptionDetailBLL(objLoginInfo);
            string message = "alert('" + Resources.Errors.LocationCantBeDeletedYmsLinked + "');";
            //Check if the selected location are linked to any YMS Unit on the YMSReceptionDetail Table
            if (businessYMSReceptionDetail.SelectYMSReceptionDetailByLocation(int.Parse(hdnIdYMSLocation.Value)).Count > 0)
            {
                // RegisterStartupScript on ScriptManager lets the alert run after an asynchronous
                // UpdatePanel postback as well.
                ScriptManager.RegisterStartupScript(this.Page, this.Page.ClientScript.GetType(), "CantDeleteLocation", message, true);
            }
            else
            {
                try
                {
                    businessYL.Delete(int.Parse(hdnIdYMSLocation.Value));
                }
                catch (SupplyTrackValidationException ex)
                {
                    lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
                }

                clearFields();
                loadTreeLocation();
            }
        }

        /// <summary>
        /// Joins the ids with a trailing comma after each one. For example, ids 40 and 41 give
        /// "40,41,", and an empty list gives "".
        /// </summary>
        protected string InTransformList(IList<YMSLocation> Source)
        {
            string transformString = "";

            foreach (YMSLocation ymsl in Source)
                transformString += ymsl.IdYMSLocation.ToString() + ",";

            return transformString;
        }

        /// <summary>
        /// Reverses InTransformList by looking each id up again. For "40,41," Split gives "40",
        /// "41" and "", and the loop stops one short to skip the final empty piece. An empty source
        /// gives one piece and no lookups.
        /// </summary>
        protected IList<YMSLocation> OutTransformList(string Source)
        {
            IList<YMSLocation> transformList = new List<YMSLocation>();
            string[] vectorId = Source.Split(',');

            for (int i = 0; i < vectorId.Length - 1; i++)
            {
                try {
                    // A new business object and LoginInfo are built for every id, so each lookup
                    // is a separate Select call.
                    YMSLocationBLL businessYMSLocation = new YMSLocationBLL(login());
                    YMSLocationFinder objYMSLocationFinder = new YMSLocationFinder();
                    objYMSLocationFinder.IdYMSLocation = int.Parse(vectorId[i]);
                    transformList.Add(businessYMSLocation.Select(objYMSLocationFinder)[0]);
                }
                catch (SupplyTrackValidationException ex) {
                        lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
                }
            }

            return transformList;
        }

        #endregion Functions
    }//Pag_AddYMSLocation
}//SupplyTrack.WEB.Forms
