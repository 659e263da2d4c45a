/*
 * Code-behind for a bill-of-materials editor. The user picks a parent model and an effective date,
 * and the page loads that model's material structure into a tree. Selecting a node fills a form
 * with that child's part, start and end dates, required, waste and scrap quantities, and a grid of
 * ranked substitutes. Page_Load dispatches custom postbacks by event target, while button handlers
 * insert, update or delete structure rows and reorder substitutes through MaterialStructureBLL,
 * and most actions end by calling LoadTreeView to re-read the structure for the current model and
 * date. State survives postbacks in ViewState properties and in hdfIdMaterialS, whose value
 * decides whether Apply inserts or updates.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Generic;
using SupplyTrack.Tools;
using SupplyTrack.BLL;
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_BillOfMaterials : SupplyTrackPage
    {
        /// <summary>
        /// Role ids checked through SecurityBLL.IsInRole; most checks pass the numeric value
        /// converted to a string, and the result only toggles button visibility.
        /// </summary>
        enum Roles
        {
            Apply = 1397,
            New=1396,
            Delete=1398
        }

        /// <summary>
        /// Part model id, kept as a string, that Apply uses as the parent of the row it saves; set
        /// by txtModel_Select, SelectRoot, or GetInfoMaterialStructure when the selected node is a
        /// Model.
        /// </summary>
        private string idPartModelParent { set { this.ViewState["Idpartmodelp"] = value; } get { return (string)this.ViewState["Idpartmodelp"]; } }
        private string idPartModelParentAux { set { this.ViewState["idpartmodelpaux"] = value; } get { return (string)this.ViewState["idpartmodelpaux"]; } }
        /// <summary>
        /// Grid row index of the substitute picked in grdsubStitutes_SelectedIndexChanged; the four
        /// move handlers cast it to int, so they throw InvalidOperationException if no row was
        /// selected first.
        /// </summary>
        private int? RowSelect { get { return (int?)this.ViewState["rowselect"]; } set { this.ViewState["rowselect"] = value; } }
        /// <summary>
        /// Structure id of the selected Model node, under which a new child is added; null means
        /// the new child goes directly under the root model.
        /// </summary>
        private int? IdMaterialStructureAux { get { return (int?)this.ViewState["materialstructureaux"]; } set { this.ViewState["materialstructureaux"] = value; } }

        #region events
        protected void Page_Load(object sender, EventArgs e)
        {
          
                // On first load the edit buttons stay hidden until a node is chosen, and the tree
                // filter date defaults to today.
                if (!IsPostBack)
                {
                    btnApply.Visible = false;
                    btnCancel.Visible = false;
                    btnDelete.Visible = false;
                    CleanSubstitute();
                    txtDate.Text = DateTime.Today.ToShortDateString();
                    this.CalendarDate.SelectedDate = DateTime.Today;
                }

                // These are the standard __EVENTTARGET and __EVENTARGUMENT form fields, which let
                // client script raise named postbacks with one argument; every branch below is
                // tested, not chained with else.
                string target = Request[postEventSourceID];
                string param = Request[postEventArgumentID];

                // Target "Child" carries the structure id of a clicked node, and its form is
                // filled from the database.
                if (target == "Child" && param != null)
                {
                    GetInfoMaterialStructure(int.Parse(Request[postEventArgumentID]));
                }

                if (target == "Parent")
                {
                    SelectRoot();
                }

                // Target "AddSubstitute" only redraws the tree with the given structure id
                // selected, so changes made in the substitutes popup become visible.
                if (target == "AddSubstitute" && param != null)
                {
                    LoadTreeView(int.Parse(param));
                }

                // The argument is "movedId,newParent", for example "34,P_12" or "34,18"; see
                // MoveElement for how the second part is read.
                if (target == "DragDrop")
                {
                    string[] ids = param.Split(',');
                    MoveElement(ids);
                }
                // Here the event target itself is the flag text and the argument is the structure
                // id, so "True" with "42" enables the ERP flag on row 42.
                if (target == "True" || target == "False")
                {
                    EnableERP(bool.Parse(target), int.Parse(param));
                }

                // Any integer argument also reloads the substitutes grid for that id; for example,
                // a "Child" postback with "42" fills the form and then the grid. A GridView select
                // postback (argument such as "Select$2") has no integer argument, so the grid is
                // rebuilt from the id held in hdfIdMaterialS.
                if (Brimelor.Shared.Tools.Transform.ToInt32(param) != null)
                    LoadSubstitutes(int.Parse(param), false);
                else if (param != null && param.Contains("Select") && target.Contains("grdsubStitutes"))
                    LoadSubstitutes(int.Parse(hdfIdMaterialS.Value), false);

            // The print button opens the report page in a fixed-size popup window entirely on the
            // client, with no postback.
            btnImprimir.Attributes.Add("onclick", "window.open('../../Formas/Reportes.aspx?IdReporte=89&PopUp=0','Orden','location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes,top=100,left=100,width=1000,height=500');");
        }

        /// <summary>
        /// Shows the editing table for the chosen model, copies its text and description into the
        /// read-only child fields, clears any selected node, and returns to the root.
        /// </summary>
        protected void btnSearch_Click(object sender, EventArgs e)
        {
           tblControls.Visible = true;
           txtMaterialV.Text = txtModel.Text;
           lbldescription.Text = lblDescriptionParent.Text;

            if (new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole(((int)Roles.New).ToString()))
            {
              btnNewChild.Visible = true;
            }

            btnApply.Visible = false;
            btnCancel.Visible = false;
            btnDelete.Visible = false;
            btnAddSubstitutes.Visible = false;
            // Clearing the stored parent node makes a later New Child attach under the root model.
            IdMaterialStructureAux = null;
            idPartModelParentAux = null;
             SelectRoot();
        }

        /// <summary>
        /// Opens a blank form for a new child. Emptying hdfIdMaterialS makes the next Apply insert
        /// rather than update, and the editable autocomplete replaces the read-only material box.
        /// </summary>
        protected void btnNewChild_Click(object sender, EventArgs e)
        {
            ClearFields();
            DisabledControls(false);
            lbldescription.Text = string.Empty;
            txtMaterialV.Visible = false;
            txtMaterial.Visible = true;
            btnNewChild.Visible = false;
            btnApply.Visible = true;
            btnCancel.Visible = true;
            btnDelete.Visible = false;
            hdfIdMaterialS.Value = string.Empty;

            // The tree keeps the current Model node selected, if there is one, and the same id is
            // passed to LoadEmptyNode as the place for the new entry.
            if (IdMaterialStructureAux != null)
                LoadTreeView((int)IdMaterialStructureAux);
            else
                LoadTreeView(null);

            trvPartModel.LoadEmptyNode(IdMaterialStructureAux);
        }

        /// <summary>
        /// Saves the form as a structure row under idPartModelParent. idPartModelParent and
        /// txtMaterial.valueID must hold integers and the start date and quantities must parse, or
        /// the handler throws before any BLL call; an empty end date leaves EndDate unset.
        /// </summary>
        protected void btnApply_Click(object sender, EventArgs e)
        {     
            LoginInfo loginInfo = getLoginInfo();
            MaterialStructureBLL materialStructuereBLL = new MaterialStructureBLL(loginInfo);
            MaterialStructure materialStructure = new MaterialStructure();
            int? IdMaterialStructure = null;
            bool update = false;

            materialStructure.IdPartModelParent = int.Parse(idPartModelParent);
            materialStructure.IdPartModel = int.Parse(txtMaterial.valueID);
            materialStructure.StartDate = Convert.ToDateTime(txtStartDate.Text);

            if (txtEndDate.Text != string.Empty)
                materialStructure.EndDate = Convert.ToDateTime(txtEndDate.Text);

            materialStructure.RequiredQty = decimal.Parse(txtRequiredQty.Text);
            materialStructure.WasteQty = decimal.Parse(txtWasteQty.Text);
            materialStructure.ScrapQty = decimal.Parse(txtScrapQty.Text);
            materialStructure.IdCompany = loginInfo.IdCompany;

            // An empty hidden field means a new row. If InsertElemen returns null, Nullable
            // ToString gives an empty string, so the field stays empty and the next Apply tries
            // another insert.
            if (hdfIdMaterialS.Value == string.Empty)
            {
                IdMaterialStructure = materialStructuereBLL.InsertElemen(materialStructure);
                hdfIdMaterialS.Value = IdMaterialStructure.ToString();
            }
            else
            {
                // In the update path the saved row's id is known, and a startup script asks the
                // user through confirm whether to call the client EnableERP or DisableERP function
                // for that id.
                IdMaterialStructure = int.Parse(hdfIdMaterialS.Value);
                materialStructure.IdMaterialStructure = (int)IdMaterialStructure;
                update = materialStructuereBLL.updateElement(materialStructure);
                string script = "<script>if(confirm('"+Resources.SupplyTrack.BlockNodeBOM+"')){ EnableERP("+IdMaterialStructure+") }else{ DisableERP("+IdMaterialStructure+") }</script>";
                ScriptManager.RegisterStartupScript(pnlControls, this.GetType(), "Bloqueo", script, false);                
            }

            // IdMaterialStructure is never null on the update path, so this branch is reached only
            // when the insert returned null; the page then resets to the root and reports that the
            // material exists.
            if (IdMaterialStructure == null && !update)
            {
                SelectRoot();
                lblMessage.Text = Resources.SupplyTrack.MaterialExists;
            }
            else
            {

                // After a successful save the substitutes popup is wired to the row's id with an
                // "IdMS=" query value, and the tree is redrawn with that row selected.
                btnAddSubstitutes.Visible = true;
                lblTotalQty.Text = materialStructure.TotalQty.ToString();
                btnCancel.Visible = true;
                if (new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole(((int)Roles.Delete).ToString()))
                {
                    btnDelete.Visible = true;
                }

                LoadTreeView(IdMaterialStructure);
                btnAddSubstitutes.Attributes.Add("onclick", "openSubstitutes('" + Urls.AddSubstitutes(new string[] { "IdMS=" + IdMaterialStructure }) + "')");
            }

            // The Apply button is hidden after processing if the user lacks the Apply role.
            if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole(((int)Roles.Apply).ToString()))
            {
                btnApply.Visible = false;
            }
        }
      
        /// <summary>
        /// Abandons the edit by returning to the root view with the form fields locked.
        /// </summary>
        protected void btnCancel_Click(object sender, EventArgs e)
        {
            
            SelectRoot();
            DisabledControls(true);
        }

        /// <summary>
        /// Deletes the row whose id is in hdfIdMaterialS, so a node must have been loaded or saved
        /// first; the page then returns to the root and empties the substitutes grid.
        /// </summary>
        protected void btnDelete_Click(object sender, EventArgs e)
        {
            LoginInfo loginInfo = getLoginInfo();
            MaterialStructureBLL materialStructuereBLL = new MaterialStructureBLL(loginInfo);

            materialStructuereBLL.deleteElement(int.Parse(hdfIdMaterialS.Value));
            SelectRoot();
            CleanSubstitute();
        }

        /// <summary>
        /// Resets the whole page to its initial search state. LoadTreeView runs before txtModel and
        /// txtDate are cleared, so that reload still uses the previous model and date.
        /// </summary>
        protected void btnConsultar_Click(object sender, EventArgs e)
        {
            CleanSubstitute();
            DisabledControls(true);
            LoadTreeView(null);

            if (new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole(((int)Roles.New).ToString()))
            {
                btnNewChild.Visible = true;
            }

            btnApply.Visible = false;
            btnCancel.Visible = false;
            btnDelete.Visible = false;

            this.tblControls.Visible = false;
            txtModel.Text = string.Empty;
            txtModel.valueID = string.Empty;
            lblDescriptionParent.Text = string.Empty;
            txtDate.Text = string.Empty;
            // A DateTime built from zero ticks is DateTime.MinValue, which this handler and
            // ClearFields use to clear a calendar's selection.
            this.CalendarDate.SelectedDate = new DateTime(0L);
        }

        /// <summary>
        /// The substitute id comes from the CommandArgument set in grdsubStitutes_RowDataBound, and
        /// the owning structure id comes from hdfIdMaterialS. Both the tree and the grid are
        /// reloaded afterwards, so the grid selection is cleared.
        /// </summary>
        protected void btnDeleteSubstitute_Click(object sender, EventArgs e)
        {
            LoginInfo loginInfo = getLoginInfo();
            Button btndelete = (Button)sender;
            int IdMaterialSubstitute = int.Parse(btndelete.CommandArgument.ToString());
            int IdMaterialStructure =int.Parse(hdfIdMaterialS.Value);
            MaterialStructureBLL materialStructureBLL = new MaterialStructureBLL(loginInfo);

            materialStructureBLL.deleteSubstitute(IdMaterialSubstitute, IdMaterialStructure);
           
            LoadTreeView(IdMaterialStructure);
            LoadSubstitutes(IdMaterialStructure, false);
        }

        /// <summary>
        /// Fires when a parent model is picked in the autocomplete. Its id becomes
        /// idPartModelParent, the form and grid are cleared, and the editing table stays hidden
        /// until Search is pressed.
        /// </summary>
        protected void txtModel_Select(object sender, EventArgs e)
        {
            LoginInfo loginInfo = getLoginInfo();
            MaterialStructureBLL materialStructureBLL = new MaterialStructureBLL(loginInfo);

            lblDescriptionParent.Text = materialStructureBLL.GetDescriptionMaterial(int.Parse(txtModel.valueID));
            idPartModelParent = txtModel.valueID;

            ClearFields();
            CleanSubstitute();
            DisabledControls(true);
            LoadTreeView(null);                
            if (new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole(((int)Roles.New).ToString()))
            {
                btnNewChild.Visible = true;
            }
            btnApply.Visible = false;
            btnCancel.Visible = false;
            btnDelete.Visible = false;

            this.tblControls.Visible = false;
        }

        /// <summary>
        /// Fires when a child part is picked; it shows that part's description and redraws the tree
        /// while keeping the current parent node selected.
        /// </summary>
        protected void txtMaterial_Select(object sender, EventArgs e)
        {
            LoginInfo loginInfo = getLoginInfo();
            MaterialStructureBLL materialStructureBLL = new MaterialStructureBLL(loginInfo);

            lbldescription.Text = materialStructureBLL.GetDescriptionMaterial(int.Parse(txtMaterial.valueID));
            LoadTreeView(IdMaterialStructureAux);
        }

        /// <summary>
        /// For each data row, a client confirm is attached to the delete button, and returning
        /// false from it cancels the postback. The hidden substitute id is copied into
        /// CommandArgument, and the edit button opens the substitutes popup with an "IdSub=" query
        /// value.
        /// </summary>
        protected void grdsubStitutes_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            GridViewRow row = e.Row;

            if (row.RowType == DataControlRowType.DataRow)
            {
                Button btndelete = row.FindControl("btnDeleteSubstitute") as Button;
                HtmlInputButton btnedit = row.FindControl("btnEditSubstitute") as HtmlInputButton;
                HiddenField hdfIdMaterialSubstitute = row.FindControl("hdfIdMaterialSubstitute") as HiddenField;
                
                btndelete.OnClientClick = "javascript:Respuesta = confirm('" + Resources.SupplyTrack.DeleteMaterial + "');if(!Respuesta) return false;";
                btndelete.CommandArgument = hdfIdMaterialSubstitute.Value;     
                btnedit.Attributes.Add("onclick", "openSubstitutes('" + Urls.AddSubstitutes(new string[] { "IdSub=" + hdfIdMaterialSubstitute.Value }) + "')");
            }
        }

        /// <summary>
        /// Records the chosen row index for the move buttons and rebinds the grid with selected set
        /// to true, so the selection survives. LoadSubstitutes first disables all four move
        /// buttons, and the branches below then enable the ones that fit the row's position.
        /// </summary>
        protected void grdsubStitutes_SelectedIndexChanged(object sender, EventArgs e)
        {
            GridViewRow row = grdsubStitutes.SelectedRow;
            HiddenField hdfIdMaterialStructure = row.FindControl("hdfIdMaterialStructure") as HiddenField;
            HiddenField hdfIdMaterialSubstitute = row.FindControl("hdfIdMaterialSubstitute") as HiddenField;
            RowSelect = grdsubStitutes.SelectedRow.RowIndex;

            LoadTreeView(int.Parse(hdfIdMaterialStructure.Value));
            LoadSubstitutes(int.Parse(hdfIdMaterialStructure.Value),true);
           
            // The first row cannot move up, so only Last and Down are enabled; the last row gets
            // the opposite, and a middle row falls through to the else branch, which enables all
            // four.
            if (row.RowIndex == 0)
            {
                btnFirst.Enabled = false;
                btnMovUp.Enabled = false;
                btnLast.Enabled = true;
                btnMovDow.Enabled = true;
            }
            else if (row.RowIndex == grdsubStitutes.Rows.Count - 1)
            {
                btnLast.Enabled = false;
                btnMovDow.Enabled = false;
                btnFirst.Enabled = true;
                btnMovUp.Enabled = true; 
            }
            else if (grdsubStitutes.Rows.Count==1)
                DisabledControlsSubstitutes(true);
            else
                DisabledControlsSubstitutes(false);
        }

        /// <summary>
        /// The four move handlers share a pattern: they read the structure id and current priority
        /// from the row stored in RowSelect and call the BLL reorder method. They then redraw the
        /// tree and rebind the grid with no selection, which disables the move buttons until a row
        /// is picked again.
        /// </summary>
        protected void btnFirst_Click(object sender, EventArgs e)
        {
            LoginInfo loginInfo = getLoginInfo();
            MaterialStructureBLL materialStructureBLL = new MaterialStructureBLL(loginInfo);

            GridViewRow row = grdsubStitutes.Rows[(int)RowSelect];
            HiddenField hdfIdMaterialStructure = row.FindControl("hdfIdMaterialStructure") as HiddenField;
            Label lblPriority = row.FindControl("lblPriority") as Label;

            int IdMaterialStructure = int.Parse(hdfIdMaterialStructure.Value);
            materialStructureBLL.MoveFirtsSubstitute(IdMaterialStructure, int.Parse(lblPriority.Text));
            LoadTreeView(IdMaterialStructure);
            LoadSubstitutes(IdMaterialStructure, false);
        }

        protected void btnLast_Click(object sender, EventArgs e)
        {
            LoginInfo loginInfo = getLoginInfo();
            MaterialStructureBLL materialStructureBLL = new MaterialStructureBLL(loginInfo);

            GridViewRow row = grdsubStitutes.Rows[(int)RowSelect];
            HiddenField hdfIdMaterialStructure = row.FindControl("hdfIdMaterialStructure") as HiddenField;
            Label lblPriority = row.FindControl("lblPriority") as Label;

            int IdMaterialStructure = int.Parse(hdfIdMaterialStructure.Value);
            materialStructureBLL.MoveLastSubstitute(IdMaterialStructure, int.Parse(lblPriority.Text));
            LoadTreeView(IdMaterialStructure);
            LoadSubstitutes(IdMaterialStructure, false);
        }

        protected void btnMovUp_Click(object sender, EventArgs e)
        {
            LoginInfo loginInfo = getLoginInfo();
            MaterialStructureBLL materialStructureBLL = new MaterialStructureBLL(loginInfo);

            GridViewRow row = grdsubStitutes.Rows[(int)RowSelect];
            HiddenField hdfIdMaterialStructure = row.FindControl("hdfIdMaterialStructure") as HiddenField;
            Label lblPriority = row.FindControl("lblPriority") as Label;

            int IdMaterialStructure = int.Parse(hdfIdMaterialStructure.Value);
            // The boolean picks the direction of MoveUpDown: true here, false in btnMovDow_Click.
            materialStructureBLL.MoveUpDown(IdMaterialStructure, int.Parse(lblPriority.Text), true);
            LoadTreeView(IdMaterialStructure);
            LoadSubstitutes(IdMaterialStructure, false);
        }

        protected void btnMovDow_Click(object sender, EventArgs e)
        {
            LoginInfo loginInfo = getLoginInfo();
            MaterialStructureBLL materialStructureBLL = new MaterialStructureBLL(loginInfo);

            GridViewRow row = grdsubStitutes.Rows[(int)RowSelect];
            HiddenField hdfIdMaterialStructure = row.FindControl("hdfIdMaterialStructure") as HiddenField;
            Label lblPriority = row.FindControl("lblPriority") as Label;

            int IdMaterialStructure = int.Parse(hdfIdMaterialStructure.Value);
            materialStructureBLL.MoveUpDown(IdMaterialStructure, int.Parse(lblPriority.Text), false);
            LoadTreeView(IdMaterialStructure);
            LoadSubstitutes(IdMaterialStructure, false);
        }

        #endregion

        #region methods

        /// <summary>
        /// Re-reads the full bill of materials for the model in txtModel at the date in txtDate,
        /// where an empty date passes null, and hands it to the tree control with ItemSelected as
        /// the highlighted structure id. txtModel.valueID must hold an integer, or int.Parse
        /// throws.
        /// </summary>
        private void LoadTreeView(int? ItemSelected)
        {
            LoginInfo loginInfo = getLoginInfo();
            MaterialStructureBLL materialStructureBLL = new MaterialStructureBLL(loginInfo);
            BillOfMaterials billOfMaterials = new BillOfMaterials();
            DateTime? txtDateP = null;
            if (txtDate.Text != string.Empty)
                txtDateP = Convert.ToDateTime(txtDate.Text);

            billOfMaterials = materialStructureBLL.GetBillOfMaterials(int.Parse(txtModel.valueID), txtDateP);

            trvPartModel.LoadTree(billOfMaterials, ItemSelected, loginInfo, txtDateP);
        }
        
        /// <summary>
        /// Fills the form from one structure row, shows the edit buttons the user's roles allow,
        /// and redraws the tree with that row selected. The calendars are reset to
        /// DateTime.MinValue first so that an earlier node's dates do not remain selected.
        /// </summary>
        private void GetInfoMaterialStructure(int idMS)
        {
            this.CalendarStartDate.SelectedDate = new DateTime(0L);
            this.CalendarEndDate.SelectedDate = new DateTime(0L);
            lblMessage.Text = string.Empty;
            txtMaterialV.Visible = false;
            txtMaterial.Visible = true;
            LoginInfo loginInfo = getLoginInfo();
            int IdMaterialStructuralAux = idMS;
            MaterialStructureBLL materialStructureBLL = new MaterialStructureBLL(loginInfo);
            MaterialStructureFinder materialStructureFinder = new MaterialStructureFinder();

            MaterialStructure materialStructure = new MaterialStructure();
            materialStructureFinder.Culture = loginInfo.Culture;
            materialStructureFinder.IdMaterialStructure = IdMaterialStructuralAux;
            materialStructure = materialStructureBLL.selectInfoElementOfBOM(materialStructureFinder);

            txtMaterial.Text = materialStructure.NumeroParteCompania;
            txtMaterial.valueID = materialStructure.IdPartModel.ToString();
            hdfIdMaterialS.Value = materialStructure.IdMaterialStructure.ToString();
            lbldescription.Text = materialStructure.Description;
            txtStartDate.Text = materialStructure.StartDate.ToShortDateString();
            txtEndDate.Text = materialStructure.EndDate.ToString();
            txtRequiredQty.Text = materialStructure.RequiredQty.ToString();
            txtScrapQty.Text = materialStructure.ScrapQty.ToString();
            txtWasteQty.Text = materialStructure.WasteQty.ToString();
            lblTotalQty.Text = materialStructure.TotalQty.ToString();
            LoadLabelUM(materialStructure.IdPartModel, materialStructure.IdUM);

            if (new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole(((int)Roles.Apply).ToString()))
            {
            btnApply.Visible = true;
            }
            btnCancel.Visible = true;
            if (new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole(Roles.Delete.ToString()))
            {
            btnDelete.Visible = true;
            }
            btnAddSubstitutes.Visible = true;

            // Only a Model node can receive children. In that case its part model becomes the
            // parent for the next Apply and its structure id becomes the anchor for New Child, and
            // for any other node type New Child is hidden and the anchor is cleared.
            if (materialStructure.MaterialType == PartObjectType.Model)
            {
                if (new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole(Roles.New.ToString()))
                {
                    btnNewChild.Visible = true;
                }
                idPartModelParent = materialStructure.IdPartModel.ToString();
                IdMaterialStructureAux = int.Parse(hdfIdMaterialS.Value);
            }
            else
            {
                btnNewChild.Visible = false;
                IdMaterialStructureAux = null;
            }

            btnDelete.OnClientClick = "javascript:Respuesta = confirm('" + Resources.SupplyTrack.DeleteMaterial + "');if(!Respuesta) return false;";
            // The popup URL uses the id received from the tree postback, which is the same row
            // whose id was just stored in hdfIdMaterialS.
            btnAddSubstitutes.Attributes.Add("onclick", "openSubstitutes('" + Urls.AddSubstitutes(new string[] { "IdMS=" + idMS }) + "')");
            LoadTreeView(IdMaterialStructuralAux);
            DisabledControls(false);
        }
        
        /// <summary>
        /// Sets the four unit-of-measure labels beside the quantity fields. An explicit unit id is
        /// looked up directly; otherwise the unit comes from the part's IdUMP on the first row of
        /// SelectPartById. A null part or a null catalog result blanks every label.
        /// </summary>
        private void LoadLabelUM(int? IdPart, int?idUME)
        {
            LoginInfo loginInfo = getLoginInfo();
            ParteBLL parteBLL = new ParteBLL(loginInfo);
            Parte parte = new Parte();
            IList<Parte> lstPart = new List<Parte>();

            if (IdPart != null)
            {
                Catalogo Um = new Catalogo();
                CatalogoBLL Uobll = new CatalogoBLL(loginInfo);

                if (idUME != null)
                {
                    Um.IdCatalogo =(int)idUME;
                    Um = Uobll.selectObjCatalogo(Um);
                }
                else
                {
                    parte.IdParte = (int)IdPart;
                       lstPart = parteBLL.SelectPartById(parte);
                       if (lstPart.Count > 0)
                       {
                           Um.IdCatalogo = (int)lstPart[0].IdUMP;
                           Um = Uobll.selectObjCatalogo(Um);
                       } 
                }          
                   
                if (Um != null)
                {
                    // The English name is used only when the culture is exactly "en-US"; every
                    // other culture gets Nombre.
                    this.labelUnidadM1.InnerText = loginInfo.Culture == "en-US" ? Um.Name : Um.Nombre;
                    this.labelUnidadM2.InnerText = loginInfo.Culture == "en-US" ? Um.Name : Um.Nombre;
                    this.labelUnidadM3.InnerText = loginInfo.Culture == "en-US" ? Um.Name : Um.Nombre;
                    this.labelUnidadM4.InnerText = loginInfo.Culture == "en-US" ? Um.Name : Um.Nombre;
                }
                else
                {
                    this.labelUnidadM1.InnerText = string.Empty;
                    this.labelUnidadM2.InnerText = string.Empty;
                    this.labelUnidadM3.InnerText = string.Empty;
                    this.labelUnidadM4.InnerText = string.Empty;
                }
            }
            else
            {
                this.labelUnidadM1.InnerText = string.Empty;
                this.labelUnidadM2.InnerText = string.Empty;
                this.labelUnidadM3.InnerText = string.Empty;
                this.labelUnidadM4.InnerText = string.Empty;
            }
        }


        /// <summary>
        /// Returns the page to the root model. It hides the edit buttons, locks and clears the form
        /// and grid, and empties hdfIdMaterialS so the next Apply inserts.
        /// </summary>
        private void SelectRoot()
        {

            if (new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole(((int)Roles.New).ToString()))
            {
                btnNewChild.Visible = true;
            }
            btnApply.Visible = false;
            btnCancel.Visible = false;
            btnDelete.Visible = false;
            btnAddSubstitutes.Visible = false;

            txtMaterialV.Text = txtModel.Text;
            hdfIdMaterialS.Value = string.Empty;
            DisabledControls(true);
            LoadTreeView(null);
            CleanSubstitute();
            ClearFields();
            lbldescription.Text = lblDescriptionParent.Text;
            // The selected id is read only after LoadTreeView(null) has rebuilt the tree, and its
            // first two characters are dropped, so an id such as "P_57" yields the part model id
            // "57".
            idPartModelParent = this.trvPartModel.oTree.SelectedId.Substring(2);

            IdMaterialStructureAux = null;
            LoadLabelUM(null, null);
        }

        /// <summary>
        /// Blanks every child field and message, and swaps the editable autocomplete back for the
        /// read-only material box.
        /// </summary>
        protected void ClearFields()
        {
            txtMaterial.Visible = false;
            txtMaterial.Text = string.Empty;
            txtMaterialV.Visible = true;
            lbldescription.Text = string.Empty;
            txtStartDate.Text = string.Empty;
            txtEndDate.Text = string.Empty;
            txtRequiredQty.Text = string.Empty;            
            txtScrapQty.Text = string.Empty;
            txtWasteQty.Text = string.Empty;
            lblTotalQty.Text = string.Empty;
            lblMessage.Text = string.Empty;

            this.CalendarStartDate.SelectedDate = new DateTime(0L);
            this.CalendarEndDate.SelectedDate = new DateTime(0L);
        }
        
        /// <summary>
        /// Binds the substitutes of one structure row in the user's culture and always disables the
        /// move buttons. When selected is false, SelectedIndex is set to -1, clearing any row
        /// selection so a stale RowSelect cannot match a highlighted row.
        /// </summary>
        private void LoadSubstitutes(int IdMaterialStructure, bool selected)
        {
            LoginInfo loginInfo = getLoginInfo();
            MaterialStructureBLL materialStructureBLL = new MaterialStructureBLL(loginInfo);
            MaterialStructureFinder materialStructureFinder = new MaterialStructureFinder();
            IList<MaterialSubstitute> substitutues = new List<MaterialSubstitute>();

            materialStructureFinder.IdMaterialStructure = IdMaterialStructure;
            materialStructureFinder.Culture = loginInfo.Culture;
            substitutues = materialStructureBLL.selectSubstituteForMaterialStructure(materialStructureFinder);

            grdsubStitutes.DataSource = substitutues;
            grdsubStitutes.DataBind();
            
            DisabledControlsSubstitutes(true);

            if (!selected)
                grdsubStitutes.SelectedIndex = -1;
        }

        /// <summary>
        /// Binding an empty list renders the grid with no rows, and the move buttons are disabled.
        /// </summary>
        private void CleanSubstitute()
        {
            IList<object> gridville = new List<object>();
            grdsubStitutes.DataSource = gridville;
            grdsubStitutes.DataBind();
            DisabledControlsSubstitutes(true);
        }

        /// <summary>
        /// Reparents a dragged node. IdS[0] is the moved structure id. IdS[1] is either "P_"
        /// followed by a part model id, for a drop on the root, or the structure id of the target
        /// node, whose IdPartModel becomes the new parent. For example, "P_12" sets
        /// IdPartModelParent to 12.
        /// </summary>
        private void MoveElement(string[] IdS)
        {
            lblMessage.Text = string.Empty;
            LoginInfo loginInfo = getLoginInfo();
            bool update;
            MaterialStructureBLL materialStructureBLL = new MaterialStructureBLL(loginInfo);
            MaterialStructureFinder materialStructureFinder = new MaterialStructureFinder();
            MaterialStructure materialStructureChild = new MaterialStructure();
            MaterialStructure materialStructureParent = new MaterialStructure();

            materialStructureFinder.IdMaterialStructure = int.Parse(IdS[0]);// id of moved element
            materialStructureChild = materialStructureBLL.selectMaterialStructure(materialStructureFinder);

            if (IdS[1].Contains("P_"))
            {
                string _IdS = IdS[1].Substring(2, IdS[1].Length - 2);
                materialStructureChild.IdPartModelParent = int.Parse(_IdS);
            }
            else
            {
                materialStructureFinder.IdMaterialStructure = int.Parse(IdS[1]);//id of parent 
                materialStructureParent = materialStructureBLL.selectMaterialStructure(materialStructureFinder);
                materialStructureChild.IdPartModelParent = materialStructureParent.IdPartModel;
            }

            update = materialStructureBLL.updateParentOfMaterialStructure(materialStructureChild);

            // A false result from the update shows the same "material exists" message used by
            // Apply.
            if (!update)
                lblMessage.Text = Resources.SupplyTrack.MaterialExists;

            // After a drop on the root the tree reloads with nothing selected; otherwise the new
            // parent node is highlighted.
            if (IdS[1].Contains("P_"))
                LoadTreeView(null);
            else
            LoadTreeView(int.Parse(IdS[1]));//id of parent 
        }

        /// <summary>
        /// Locks or unlocks the child form's text boxes and calendars. The txtMaterial autocomplete
        /// is not covered and is shown or hidden elsewhere instead.
        /// </summary>
        private void DisabledControls(bool disabled)
        {
            if (disabled)
            {
                txtMaterialV.Enabled = false;
                txtStartDate.Enabled = false;
                txtEndDate.Enabled = false;
                txtRequiredQty.Enabled = false;
                txtWasteQty.Enabled = false;
                txtScrapQty.Enabled = false;
                CalendarStartDate.Enabled = false;
                CalendarEndDate.Enabled = false;
             }
            else
            {
                txtMaterialV.Enabled = true;
                txtStartDate.Enabled = true;
                txtEndDate.Enabled = true;
                txtRequiredQty.Enabled = true;
                txtWasteQty.Enabled = true;
                txtScrapQty.Enabled = true;
                CalendarStartDate.Enabled = true;
                CalendarEndDate.Enabled = true;
            }           
        }

        /// <summary>
        /// Enables or disables all four substitute move buttons together;
        /// grdsubStitutes_SelectedIndexChanged also sets them one by one.
        /// </summary>
        private void DisabledControlsSubstitutes(bool disabled)
        {
            if (disabled)
            {
                btnFirst.Enabled = false;
                btnMovUp.Enabled = false;
                btnMovDow.Enabled = false;
                btnLast.Enabled = false;
            }
            else
            {               
                btnFirst.Enabled = true;
                btnMovUp.Enabled = true;
                btnMovDow.Enabled = true;
                btnLast.Enabled = true;
            }
        }

        /// <summary>
        /// Reloads the structure row, sets its ERP flag to the requested value, saves it through
        /// UpdateERPEnable, and redraws the tree with the row selected. A null lookup result leaves
        /// everything unchanged.
        /// </summary>
        private void EnableERP(bool enable, int IdMS)
        {
            LoginInfo loginInfo = getLoginInfo();
            MaterialStructureBLL materialStructureBLL = new MaterialStructureBLL(loginInfo);
            MaterialStructure materialStructure = new MaterialStructure();
            MaterialStructureFinder materialStructureFinder = new MaterialStructureFinder();
            materialStructureFinder.IdMaterialStructure = IdMS;

            materialStructure = materialStructureBLL.selectMaterialStructure(materialStructureFinder);

            if (materialStructure != null)
            {
                materialStructure.ERPEnable = enable;
                materialStructureBLL.UpdateERPEnable(materialStructure);
                LoadTreeView(IdMS);
            }

        }

        #endregion

    }
}
