/*
 * Popup that adds a substitute part to a bill-of-materials element or edits an existing
 * substitute. The element id (IdMS) or substitute id (IdSub) arrives in the query string and is
 * kept in ViewState across postbacks. Picking a part in the autocomplete fills its description and
 * unit-of-measure labels. Apply inserts or updates the substitute through MaterialStructureBLL
 * and, on success, posts back to the opener window and closes the popup.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using System.Web.UI;
using SupplyTrack.Exceptions;

namespace SupplyTrack.WEB.Forms
{
    public class Pop_AddMaterialSubstitute : SupplyTrackPage
    {
        protected System.Web.UI.ScriptManager scmPopSub;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnClose;
        protected System.Web.UI.UpdatePanel pnlControlsSub;
        protected System.Web.UI.WebControls.Label lblMaterial;
        protected SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd txtMaterialSubstitute;
        protected System.Web.UI.WebControls.Label lblDescriptionMaterial;
        protected System.Web.UI.WebControls.Label lblDescriptionSubstitute;
        protected System.Web.UI.WebControls.TextBox txtRequiredQty;
        protected System.Web.UI.HtmlControls.HtmlGenericControl labelUnidadM1;
        protected System.Web.UI.WebControls.CompareValidator cvRequiredQty;
        protected System.Web.UI.WebControls.RegularExpressionValidator revRequiredQty;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfvRequieredQty;
        protected System.Web.UI.WebControls.TextBox txtScrapQty;
        protected System.Web.UI.HtmlControls.HtmlGenericControl labelUnidadM2;
        protected System.Web.UI.WebControls.RegularExpressionValidator revScrapQty;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfvScrapQty;
        protected System.Web.UI.WebControls.TextBox txtWasteQty;
        protected System.Web.UI.HtmlControls.HtmlGenericControl labelUnidadM3;
        protected System.Web.UI.WebControls.RegularExpressionValidator revWasteQty;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfvWasteQty;
        protected System.Web.UI.WebControls.Label lblTotalQty;
        protected System.Web.UI.HtmlControls.HtmlGenericControl labelUnidadM4;
        protected System.Web.UI.WebControls.Label lblMessage;
        protected System.Web.UI.WebControls.Button btnApply;
        protected System.Web.UI.WebControls.Button btnCancel;
        protected SupplyTrack.Controls.ScriptSection ScriptSection1;

        /// <summary>
        /// Stored in ViewState so it survives postbacks; the getter casts to int, so it must be set
        /// in Page_Load before any read.
        /// </summary>
        private int IdMaterialStructure
        {
            set { ViewState["idMaterialStructure"] = value; }
            get { return (int)ViewState["idMaterialStructure"]; }
        }

        /// <summary>
        /// Nullable type, but the getter casts straight to int, so it is read only after IdSub has
        /// been stored.
        /// </summary>
        private int? IdMaterialSubstitute
        {
            set { ViewState["idmaterialsubstitute"] = value; }
            get { return (int)ViewState["idmaterialsubstitute"]; }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                if (Request.QueryString["IdMS"] != null)
                {
                    IdMaterialStructure = int.Parse(Request.QueryString["IdMS"]);
                    LoadMaterial();
                }

                // With IdSub, the substitute is loaded first because LoadMaterialSubstitute sets
                // IdMaterialStructure from the record; LoadMaterial then shows that element,
                // overriding any IdMS value.
                if (Request.QueryString["IdSub"] != null)
                {
                    IdMaterialSubstitute = int.Parse(Request.QueryString["IdSub"]);
                    LoadMaterialSubstitute();
                    LoadMaterial();
                }
            }
        }

        /// <summary>
        /// Runs when a part is chosen; valueID is parsed as an int, so a non-numeric value throws
        /// FormatException.
        /// </summary>
        protected void txtMaterialSubstitute_Select(object sender, EventArgs e)
        {
            LoginInfo loginInfo = getLoginInfo();
            MaterialStructureBLL materialStructureBLL = new MaterialStructureBLL(loginInfo);
            ParteBLL parteBLL = new ParteBLL(loginInfo);
            lblDescriptionSubstitute.Text = materialStructureBLL.GetDescriptionMaterial(int.Parse(txtMaterialSubstitute.valueID));
            Parte objparte = new Parte();
            IList<Parte> lstparte = new List<Parte>();
            objparte.IdParte = int.Parse(txtMaterialSubstitute.valueID);

            lstparte = parteBLL.SelectPartById(objparte);
            Catalogo objCatalogo = new Catalogo();
            CatalogoBLL catalogoBLL = new CatalogoBLL(loginInfo);
            if (lstparte.Count > 0)
            {
                // The part's IdUMP is a catalog id; the catalog entry gives the unit name shown
                // beside all four quantity fields.
                objCatalogo.IdCatalogo = lstparte[0].IdUMP;
                objCatalogo = catalogoBLL.selectObjCatalogo(objCatalogo);
                if (objCatalogo != null)
                {
                    // Culture "en-US" shows the English Name; every other culture shows Nombre.
                    labelUnidadM1.InnerText = (loginInfo.Culture == "en-US" ? objCatalogo.Name : objCatalogo.Nombre);
                    labelUnidadM2.InnerText = (loginInfo.Culture == "en-US" ? objCatalogo.Name : objCatalogo.Nombre);
                    labelUnidadM3.InnerText = (loginInfo.Culture == "en-US" ? objCatalogo.Name : objCatalogo.Nombre);
                    labelUnidadM4.InnerText = (loginInfo.Culture == "en-US" ? objCatalogo.Name : objCatalogo.Nombre);
                }
            }
        }

        /// <summary>
        /// Inserts when the page was opened without IdSub, otherwise updates the stored substitute.
        /// </summary>
        protected void btnApply_Click(object sender, EventArgs e)
        {
            lblMessage.Text = string.Empty;
            LoginInfo loginInfo = getLoginInfo();
            MaterialStructureBLL mstructureBLL = new MaterialStructureBLL(loginInfo);
            MaterialSubstitute materialSubstitute = new MaterialSubstitute();
            int? result = null;
            bool actualiza = false;

            materialSubstitute.IdMaterialStructure = IdMaterialStructure;
            materialSubstitute.IdPartModel = int.Parse(txtMaterialSubstitute.valueID);
            // decimal.Parse throws FormatException on text it cannot read, and nothing in this
            // handler catches it.
            materialSubstitute.RequiredQty = decimal.Parse(txtRequiredQty.Text);
            materialSubstitute.WasteQty = decimal.Parse(txtWasteQty.Text);
            materialSubstitute.ScrapQty = decimal.Parse(txtScrapQty.Text);

            if (Request.QueryString["IdSub"] == null)
            {
                result = mstructureBLL.InsertSubstitute(materialSubstitute);
            }
            else
            {
                materialSubstitute.IdMaterialSubstitute = (int)IdMaterialSubstitute;
                actualiza = mstructureBLL.updateSubstitute(materialSubstitute);
            }

            // In the insert branch actualiza stays false, so success means a non-null id; in the
            // update branch result stays null, so success means updateSubstitute returned true.
            // Either failure shows the SubstituteExists message.
            if (result == null && actualiza == false)
                lblMessage.Text = Resources.SupplyTrack.SubstituteExists;
            else
                ScriptManager.RegisterStartupScript(this, GetType(), "closePag", "javascript:window.opener.__doPostBack('AddSubstitute','" + IdMaterialStructure + "');window.close();", true);
        }

        /// <summary>
        /// Reads IdMaterialStructure, so it must run after that id is set from IdMS or from the
        /// loaded substitute.
        /// </summary>
        private void LoadMaterial()
        {
            LoginInfo loginInfo = getLoginInfo();
            MaterialStructureBLL mstructureBLL = new MaterialStructureBLL(loginInfo);
            MaterialStructureFinder mstructureFinder = new MaterialStructureFinder();
            MaterialStructure material = new MaterialStructure();

            mstructureFinder.Culture = loginInfo.Culture;
            mstructureFinder.IdMaterialStructure = IdMaterialStructure;

            material = mstructureBLL.selectInfoElementOfBOM(mstructureFinder);

            // No null check: selectInfoElementOfBOM must return an object or this line throws.
            lblMaterial.Text = material.NumeroParteCompania;
            lblDescriptionMaterial.Text = material.Description;
        }

        private void LoadMaterialSubstitute()
        {
            LoginInfo loginInfo = getLoginInfo();
            MaterialStructureBLL mstructureBLL = new MaterialStructureBLL(loginInfo);
            MaterialStructureFinder mstructureFinder = new MaterialStructureFinder();
            MaterialSubstitute materialSubstitute = new MaterialSubstitute();

            mstructureFinder.IdMaterialSubstitute = (int)IdMaterialSubstitute;
            mstructureFinder.Culture = loginInfo.Culture;

            // Finder carries the substitute id and culture; the result fills every edit field.
            materialSubstitute = mstructureBLL.selectSubstituteByID(mstructureFinder);

            txtMaterialSubstitute.Text = materialSubstitute.NumeroParteCompania;
            txtMaterialSubstitute.valueID = materialSubstitute.IdPartModel.ToString();
            lblDescriptionSubstitute.Text = materialSubstitute.Description;
            txtRequiredQty.Text = materialSubstitute.RequiredQty.ToString();
            txtScrapQty.Text = materialSubstitute.ScrapQty.ToString();
            txtWasteQty.Text = materialSubstitute.WasteQty.ToString();
            // TotalQty comes from the stored record and is not recomputed from the three
            // quantities here.
            lblTotalQty.Text = materialSubstitute.TotalQty.ToString();
            // Sets the parent element id so LoadMaterial and btnApply_Click use the substitute's
            // own element.
            IdMaterialStructure = materialSubstitute.IdMaterialStructure;
        }
    }
}
