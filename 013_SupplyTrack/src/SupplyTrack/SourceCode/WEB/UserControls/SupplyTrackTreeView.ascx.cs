/*
 * User control that renders a bill of materials as an obout tree. LoadTree adds the parent
 * material under root, and LoadElements walks the elements recursively, descending into each Model
 * through its own bill of materials for the same date. OnPreRender writes the tree's HTML into
 * ltlTree. Part node ids are gathered into a comma list that the tree uses to refuse drops onto
 * them. LoadEmptyNode adds a selected "New" placeholder, and nodes must be added before pre-render
 * to appear.
 */
namespace SupplyTrack.WEB.UserControls
{
    #region Imports
    using System;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using SupplyTrack.Objects;
    using SupplyTrack.BLL;
    using SupplyTrack.Enums;
    using System.Collections.Generic;

    #endregion Imports

    #region Class

    public class SupplyTrackTreeView : System.Web.UI.UserControl
    {

        #region Fields

        /// <summary>
        /// Receives the tree's generated HTML during pre-render; nothing else writes to it.
        /// </summary>
        protected Literal ltlTree;

        #endregion Fields

        #region Properties

        /// <summary>
        /// Arbol de materiales
        /// </summary>
        public obout_ASPTreeView_2_NET.Tree oTree = new obout_ASPTreeView_2_NET.Tree();

        #endregion Properties

        /*******************************  PROCEDURES  *******************************/

        #region Private _Procedures

        /*******************************  EVENTS  *******************************/

        #region Private _Procedures

        /// <summary>
        /// Inicialización de valores de inicio para la ventana.
        /// </summary>
        /// <param name="sender">Objeto que hace definición de parámentros</param>
        /// <param name="e">Argumento de Page_Load</param>
        private void Page_Load(object sender, EventArgs e)
        {
            // These folder paths are relative, so they resolve against the URL of the page hosting
            // the control.
            oTree.FolderIcons = "../Resources/Tree/Icon";
            oTree.FolderScript = "../Resources/Tree/Script";
            oTree.FolderStyle = "../Resources/Tree/Style/Classic";
        }

        /// <summary>
        /// Evento de PreRender
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected override void OnPreRender(EventArgs e)
        {
            // Rendering happens here, after Load and event handlers, so nodes added by LoadTree or
            // LoadEmptyNode during those stages appear in the output.
            ltlTree.Text = oTree.HTML();
        }

        #endregion Private _Procedures


        /*******************************  METHODS  *******************************/

        #region Public _Methods

        /// <summary>
        /// Loads the tree.
        /// </summary>
        /// <param name="objBillOfMaterials">The obj bill of materials.</param>
        /// <param name="ItemSelected">The item selected.</param>
        /// <param name="li">The li.</param>
        /// <param name="Date">The date.</param>
        public void LoadTree(BillOfMaterials objBillOfMaterials, Nullable<int> ItemSelected, LoginInfo li, Nullable<DateTime> Date)
        {
            MaterialStructureBLL objMaterialStructureBLL = new MaterialStructureBLL(li);

            // The parent id is "P_" plus its IdParte, which keeps it apart from child nodes whose
            // ids are bare IdMaterialStructure numbers; IdParte 42 becomes "P_42".
            oTree.Add("root", "P_" + objBillOfMaterials.Material.IdParte.ToString(), "<a class=\"labelEtiquetas\" onclick=\"SelectParent()\" >" + objBillOfMaterials.Material.NumeroCompania + "</a>", true, "Model_icon.png");
            
            // Gets back the ids of Part nodes at every depth, such as "12,15,31,", which becomes
            // the tree's DropDisableId.
            string DropDisableId = LoadElements("P_" + objBillOfMaterials.Material.IdParte.ToString(), objBillOfMaterials.Elements, Date, li);
            oTree.SelectedEnable = true;
            oTree.DragAndDropEnable = true;
            
            // Without a selection the parent node is selected; otherwise the number is used as is,
            // which matches a child node's id.
            if (!ItemSelected.HasValue)
                oTree.SelectedId = "P_" + objBillOfMaterials.Material.IdParte.ToString();
            else
                oTree.SelectedId = ItemSelected.ToString();

            oTree.DropDisableId = DropDisableId;

            oTree.EventList = "OnNodeDrop";
            oTree.Height = "500px";
            
            oTree.MultiSelectEnable = true;
        }

        /// <summary>
        /// Adds each element under Parent and picks the icon by whether the structure has children.
        /// It recurses into Model elements so their own bill hangs below them. Each element costs
        /// one child-count query, and each Model one more bill lookup.
        /// </summary>
        private string LoadElements(object Parent,IList<MaterialStructure> Elements,Nullable<DateTime> Date, LoginInfo li)
        {
            MaterialStructureBLL objMaterialStructureBLL = new MaterialStructureBLL(li);
            string DropDisableId = string.Empty;
            string IconUrl;
            foreach (MaterialStructure element in Elements)
            {
                IconUrl = string.Empty;
                if (objMaterialStructureBLL.SelectNumberOfChildren(element.IdMaterialStructure) > 0)
                {
                    IconUrl = "Model_icon.png";
                }
                else
                {
                    IconUrl = "Part_icon.jpg";
                }

                oTree.Add(Parent, element.IdMaterialStructure.ToString(), "<a class=\"labelEtiquetas\" onclick=\"SelectChild(" + element.IdMaterialStructure.ToString() + ")\" >" + element.NumeroParteCompania + "</a>", true, IconUrl, null);
                // Each Part id gets a trailing comma, so a non-empty list always ends with one.
                if (element.MaterialType == PartObjectType.Part)
                    DropDisableId = DropDisableId + element.IdMaterialStructure.ToString() + ",";

                if (element.MaterialType == PartObjectType.Model)
                {
                    
                    BillOfMaterials obj = new BillOfMaterials();
                    // The nested bill is fetched by the model's IdPartModel for the same Date, and
                    // its Part ids are appended to this level's list.
                    obj = objMaterialStructureBLL.GetBillOfMaterials(element.IdPartModel, Date);
                    DropDisableId += LoadElements(element.IdMaterialStructure.ToString(), obj.Elements, Date, li);
                }
            }
            return DropDisableId;
        }

        public void LoadEmptyNode(Nullable<int> parent)
        {

            // Without a parent the placeholder goes under root; otherwise it goes under the node
            // whose id is the parent number.
            if (!parent.HasValue)
                oTree.Add("root", "P_NEW", "<a class=\"labelEtiquetas\">New</a>");
            else
                oTree.Add(parent.ToString(), "P_NEW", "<a class=\"labelEtiquetas\">New</a>", true, null, null);

            oTree.SelectedId = "P_NEW";

        }

        #endregion Public _Methods

        #endregion Methods

    }

    #endregion Class
}
