/*
 * Renders a target-inventory filter panel and keeps each criterion in ViewState so it survives
 * postbacks. On the first request, Page_Load binds the four drop-downs from the business layer and
 * then copies the stored values into the controls. getValues copies the controls into ViewState,
 * setValues writes its arguments into both ViewState and the controls, and ClearFields empties
 * only the controls. Unset ids are held as 0 in ViewState but shown as the "-1" item in each
 * drop-down, and a blank storage location maps to "-1" in the same way.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.Objects;
using SupplyTrack.BLL;

namespace SupplyTrack.WEB.UserControls
{
    public class TargetInventoryFilter : System.Web.UI.UserControl
    {
        protected System.Web.UI.WebControls.Label lblMaterial;
        protected System.Web.UI.WebControls.TextBox txtMaterial;
        protected System.Web.UI.WebControls.Label lblGroup;
        protected System.Web.UI.WebControls.DropDownList ddlTypeMaterial;
        protected System.Web.UI.WebControls.Label lblProductionLine;
        protected System.Web.UI.WebControls.DropDownList ddlProductionLine;
        protected System.Web.UI.WebControls.Label lblCompanyLocation;
        protected System.Web.UI.WebControls.DropDownList ddlCompanyLocation;
        protected System.Web.UI.WebControls.Label lblTargetQuantity;
        protected System.Web.UI.WebControls.TextBox txtTargetQtyFrom;
        protected System.Web.UI.WebControls.TextBox txtTargetQtyTo;
        protected System.Web.UI.WebControls.Label lblStorageLocation;
        protected System.Web.UI.WebControls.DropDownList ddlStorageLocation;
        protected System.Web.UI.WebControls.Label lblQuantityUnrestricted;
        protected System.Web.UI.WebControls.TextBox txtQtyUnrFrom;
        protected System.Web.UI.WebControls.TextBox txtQtyUnrTo;
        protected System.Web.UI.WebControls.Label lblWithTargetQuantity;
        protected System.Web.UI.WebControls.CheckBox chkWithTargetQuantity;
        protected System.Web.UI.WebControls.Label lblWithInventoryInfromation;
        protected System.Web.UI.WebControls.CheckBox chkWithInventoryInformation;

        /// <summary>
        /// Each criterion is read back from ViewState with a neutral default: an empty string for
        /// text, 0 for ids and false for flags. A missing key therefore never fails the read.
        /// </summary>
        public string Material
        {
            get 
            { 
                object o = ViewState["Material"];
                return o == null ? string.Empty : (string)o;
            }
            set 
            {
                ViewState["Material"] = value;
             }
        }
        public int IdTypeMaterial
        {
            get 
            {
                // Unboxing a stored int into int? succeeds, and a missing key yields null, which
                // maps to 0. This is the value getValues and setValues use for no selection.
                int? o = (int?)ViewState["IdTypeMaterial"];
                return o == null ? 0 : System.Convert.ToInt32(o);
            }
            set 
            {
                ViewState["IdTypeMaterial"] = value;
            }
        }
        public int IdProductionLine
        {
            get 
            {
                int? o = (int?)ViewState["IdProductionLine"];
                return o == null ? 0 : System.Convert.ToInt32(o);
            }
            set 
            {
                ViewState["IdProductionLine"] = value;
            }
        }
        public int IdCompanyLocation
        {
            get 
            {
                int? o = (int?)ViewState["IdCompanyLocation"];
                return o == null ? 0 : System.Convert.ToInt32(o);
            }
            set 
            {
                ViewState["IdCompanyLocation"] = value; 
            }
        }
        public string StorageLocation
        {
            get
            {
                object o = ViewState["StorageLocation"];
                return o == null ? string.Empty : (string)o;
            }
            set 
            {
                ViewState["StorageLocation"] = value; 
            }
        }
        public string TargetQtyFrom
        {
            get 
            {
                object o = ViewState["TargetQtyFrom"];
                return o == null ? string.Empty : (string)o;
            }
            set 
            {
                ViewState["TargetQtyFrom"] = value; 
            }
        }
        public string TargetQtyTo
        {
            get 
            {
                object o = ViewState["TargetQtyTo"];
                return o == null ? string.Empty : (string)o;
            }
            set 
            {
                ViewState["TargetQtyTo"] = value; 
            }
        }
        public string TargetQtyUnrFrom
        {
            get 
            {
                object o = ViewState["TargetQtyUnrFrom"];
                return o == null ? string.Empty : (string)o;
            }
            set 
            {
                ViewState["TargetQtyUnrFrom"] = value;
            }
        }
        public string TargetQtyUnrTo
        {
            get 
            {
                object o = ViewState["TargetQtyUnrTo"];
                return o == null ? string.Empty : (string)o;
            }
            set 
            {
                ViewState["TargetQtyUnrTo"] = value; 
            }
        }
        public bool WithTargetQuantity
        {
            get
            {
                // The null check comes first so that a missing key gives false instead of failing
                // the bool unboxing.
                return ViewState["WithTargetQuantity"] != null && (bool)ViewState["WithTargetQuantity"];
            }
            set { ViewState["WithTargetQuantity"] = value; }
        }

        public bool WithInventoryInfromation
        {
            get
            {
                return ViewState["WithInventoryInfromation"] != null && (bool)ViewState["WithInventoryInfromation"];
            }
            set { ViewState["WithInventoryInfromation"] = value; }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Binding and preselection run only on the first request. On postbacks the controls
            // keep what the user chose, so the stored values do not overwrite it.
            if (!Page.IsPostBack)
            {
                Inicializacion();
            }
        }

        private void Inicializacion()
        {
            // Items must exist before SelectedValue is set, so binding comes first. Ids of 0 and a
            // blank storage location leave each drop-down's default selection in place.
            dataSources();
            txtMaterial.Text = Material;
            if (IdTypeMaterial > 0)
            {
                ddlTypeMaterial.SelectedValue = IdTypeMaterial.ToString();
            }
            if (IdProductionLine > 0)
            {
                ddlProductionLine.SelectedValue = IdProductionLine.ToString();
            }
            if (IdCompanyLocation > 0)
            {
                ddlCompanyLocation.SelectedValue = IdCompanyLocation.ToString();
            }
            if (!string.IsNullOrWhiteSpace(StorageLocation))
            {
                ddlStorageLocation.SelectedValue = StorageLocation;
            }

            txtTargetQtyFrom.Text = TargetQtyFrom;
            txtTargetQtyTo.Text = TargetQtyTo;
            txtQtyUnrFrom.Text = TargetQtyUnrFrom;
            txtQtyUnrTo.Text = TargetQtyUnrTo;
        }
        private void dataSources()
        {
            LoginInfo li = LoginInfo.CurrentLoginInfo;
            MaterialGroupLngBLL matLngBLL = new MaterialGroupLngBLL(li);
            LineBLL lineBLL = new LineBLL(li);
            InventoryReportBLL invReportBLL = new InventoryReportBLL(li);

            // Each drop-down is bound from a dictionary keyed by id, with labels such as "number /
            // description" for lines and locations and "name / description" for material groups.
            ddlTypeMaterial.DataSource = materialGroupSource(li);
            ddlTypeMaterial.DataBind();

            ddlProductionLine.DataSource = productionLineSource(li);
            ddlProductionLine.DataBind();

            ddlCompanyLocation.DataSource = companyLocationSource(li);
            ddlCompanyLocation.DataBind();

            ddlStorageLocation.DataSource = invReportBLL.SelectStorageLocation();
            ddlStorageLocation.DataBind();
        }
        private IDictionary<int, string> companyLocationSource(LoginInfo li)
        {
            var ubicacionBLL = new UbicacionBLL(li);
            var u = new Objects.Ubicacion();
            u.IdEntidad = li.IdCompany;
            var c = ubicacionBLL.SelectLocationByEntidad(u);
            IDictionary<int, string> d = new Dictionary<int, string>();
            foreach (var x in c)
            {
                // Dictionary.Add throws ArgumentException when two locations share an IdUbicacion,
                // so the location list must have unique ids.
                d.Add(x.IdUbicacion, x.NumeroUbicacion + " / " + x.Descripcion);
            }
            return d;
        }

        private IDictionary<int, string> materialGroupSource(LoginInfo li)
        {
            var matLngBLL = new MaterialGroupLngBLL(li);
            var matBLL = new MaterialGroupBLL(li);
            // ToList materialises the culture-filtered groups once. Each group then costs one more
            // SelectMaterialGroupById call to fetch the Name shown before the description. For
            // example, 20 groups take 21 business-layer calls.
            var c = matLngBLL.SelectMaterialGroupLngByCulture(new MaterialDescriptionLng { Culture = li.Culture }).ToList();
            IDictionary<int, string> d = new Dictionary<int, string>();
            foreach (var x in c)
            {
                d.Add
                (
                    x.IdMaterial, 
                    matBLL.SelectMaterialGroupById(new MaterialDescriptionFinder { IdMaterial = x.IdMaterial }).Name + " / " +x.Description
                );
            }
            return d;
        }
        private IDictionary<int, string> productionLineSource(LoginInfo li)
        {
            var lineBLL = new LineBLL(li);
            // Lines are limited to the logged-in user's company, the same restriction
            // companyLocationSource applies to locations through IdEntidad.
            var l = lineBLL.Select(new LineFinder { IdCompany = li.IdCompany });
            IDictionary<int, string> d = new Dictionary<int, string>();
            foreach (var x in l)
            {
                d.Add(x.IdLine, x.Number + " / " + x.Description);
            }
            return d;
        }

        //método que permite obtener los valores ingresados en el filtro
        public void getValues()
        {
            Material = txtMaterial.Text;
            // Negative selections such as the "-1" item become 0, the stored form of no selection.
            // Convert.ToInt32 throws FormatException when a selected value is not numeric.
            IdTypeMaterial = System.Convert.ToInt32(ddlTypeMaterial.SelectedValue) < 0 ?
                0 :
                System.Convert.ToInt32(ddlTypeMaterial.SelectedValue);
            IdProductionLine = System.Convert.ToInt32(ddlProductionLine.SelectedValue) < 0 ?
                0 :
                System.Convert.ToInt32(ddlProductionLine.SelectedValue);
            IdCompanyLocation = System.Convert.ToInt32(ddlCompanyLocation.SelectedValue) < 0 ?
                0 :
                System.Convert.ToInt32(ddlCompanyLocation.SelectedValue);

            // A storage location value that parses as an integer, such as the "-1" item, is
            // treated as no selection and stored as an empty string; any non-numeric value is
            // stored as it is.
            int id;
            bool success = Int32.TryParse(ddlStorageLocation.SelectedValue, out id);
            if (success)
            {
                StorageLocation = "";
            }
            else
            {
                StorageLocation = ddlStorageLocation.SelectedValue;
            }

            // Quantity bounds are kept as raw text; no parsing or range check happens here.
            TargetQtyFrom = txtTargetQtyFrom.Text;
            TargetQtyTo = txtTargetQtyTo.Text;
            
            TargetQtyUnrFrom = txtQtyUnrFrom.Text;
            TargetQtyUnrTo = txtQtyUnrTo.Text;
            WithTargetQuantity = chkWithTargetQuantity.Checked;
            WithInventoryInfromation = chkWithInventoryInformation.Checked;

        }

        /// <summary>
        /// Writes both ViewState and the controls, so the filter shows the new values immediately.
        /// Ids of 0 and a blank storage location select the "-1" item, which reverses the mapping
        /// in getValues.
        /// </summary>
        public void setValues(string material, int idTypeMaterial, int idProductionLine, int idCompanyLocation, string storageLocation, string targetQtyFrom, string targetQtyTo, string targetQtyUnrFrom, string targetQtyUnrTo, bool withTargetQuantity, bool withInventoryInfromation)
        {
            Material = material;
            IdTypeMaterial = idTypeMaterial;
            IdProductionLine = idProductionLine;
            IdCompanyLocation = idCompanyLocation;
            StorageLocation = storageLocation;
            TargetQtyFrom = targetQtyFrom;
            TargetQtyTo = targetQtyTo;
            TargetQtyUnrFrom = targetQtyUnrFrom;
            TargetQtyUnrTo = targetQtyUnrTo;
            WithInventoryInfromation = withInventoryInfromation;
            WithTargetQuantity = withTargetQuantity;

            // These assignments need the drop-down items to be bound already, which Inicializacion
            // does on the first request.
            ddlTypeMaterial.SelectedValue = IdTypeMaterial == 0 ? "-1" : IdTypeMaterial.ToString();
            ddlProductionLine.SelectedValue = IdProductionLine == 0 ? "-1" : IdProductionLine.ToString();
            ddlCompanyLocation.SelectedValue = IdCompanyLocation == 0 ? "-1" : IdCompanyLocation.ToString();
            ddlStorageLocation.SelectedValue = string.IsNullOrWhiteSpace(storageLocation) ? "-1" : storageLocation;
            txtMaterial.Text = material;
            txtTargetQtyFrom.Text = targetQtyFrom;
            txtTargetQtyTo.Text = targetQtyTo;
            txtQtyUnrFrom.Text = targetQtyUnrFrom;
            txtQtyUnrTo.Text = targetQtyUnrTo;
            chkWithTargetQuantity.Checked = withTargetQuantity;
            chkWithInventoryInformation.Checked = withInventoryInfromation;
        }

        //limpieza del filtro
        public void ClearFields()
        {
            // Only the controls are reset; the ViewState copies keep their old values until
            // getValues or setValues runs again.
            txtMaterial.Text = string.Empty;

            ddlTypeMaterial.SelectedValue = "-1";
            ddlProductionLine.SelectedValue = "-1";
            ddlCompanyLocation.SelectedValue = "-1";

            txtTargetQtyFrom.Text = string.Empty;
            txtTargetQtyTo.Text = string.Empty;

            ddlStorageLocation.SelectedValue = "-1";
            
            txtQtyUnrFrom.Text = string.Empty;
            txtQtyUnrTo.Text = string.Empty;

            chkWithTargetQuantity.Checked = false;
            chkWithInventoryInformation.Checked = false;
        }


    }
}
