/*
 * Edits one port entry detail line: packing type, quantity, storehouse location, gross weight in
 * kilos or pounds, and marks. LoadDDLEmpaque and loadDDLLocAlmacen fill the two dropdowns, and
 * each puts a "(---)" item with value -1 at index 0. These loaders should run before LoadDetails
 * or ClearDetail set a SelectedValue, so that the value can match an item. LoadDetails copies a
 * stored detail into the inputs. GetFields parses the inputs into view-state properties, storing
 * the weight in both units, and ClearDetail returns the inputs to their defaults.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Tools;

namespace SupplyTrack.WEB.UserControls
{
    public class PortEntryDetail : System.Web.UI.UserControl
    {
        protected Label lblTipoEmpaque;
        protected DropDownList ddlTipoEmpaque;
        protected RequiredFieldValidator ReqTipoEmpaque;
        protected Label lblPesoBruto;
        protected TextBox txtPesoBruto;
        protected HtmlInputRadioButton rdbKilos;
        protected HtmlInputRadioButton rdbLibras;
        protected Label lblCantidad;
        protected TextBox txtCantidad;
        protected RegularExpressionValidator RegCantidad;
        protected RequiredFieldValidator rfvRegCantidad;
        protected Label lblLocAlmacen;
        protected DropDownList ddlLocAlmacen;
        protected RequiredFieldValidator ReqLocAlmacen;
        protected Label lblMarcas;
        protected TextBox txtMarcas;
        protected System.Resources.ResourceManager LocRM;

        public int IdEmpaque
        {
            // The int getters unbox the view state entry directly, so reading IdEmpaque, Cantidad
            // or IdLocAlmacen before GetFields has stored them throws.
            set { ViewState["IdEmpaque"] = value; }
            get { return (int)ViewState["IdEmpaque"]; }
        }

        public int Cantidad
        {
            set { ViewState["Cantidad"] = value; }
            get { return (int)ViewState["Cantidad"]; }
        }

        public int IdLocAlmacen
        {
            get { return (int)ViewState["IdLocAlmacen"]; }
            set { ViewState["IdLocAlmacen"] = value; }
        }

        public decimal? PesoBrutoKG
        {
            set { ViewState["PesoBrutoKG"] = value; }
            // The nullable getters return null until GetFields has run, and also when no weight
            // was entered.
            get { return (decimal?)ViewState["PesoBrutoKG"]; }
        }

        public decimal? PesoBrutoLB
        {
            set { ViewState["PesoBrutoLB"] = value; }
            get { return (decimal?)ViewState["PesoBrutoLB"]; }
        }

        public string Marcas
        {
            set { ViewState["Marcas"] = value; }
            get { return (string)ViewState["Marcas"]; }
        }

        protected void Page_Load(object sender, EventArgs e)
        {            
            // The resource manager is rebuilt on every request, using the base name set in the
            // AppStrings setting and resources from the executing assembly.
            LocRM = new System.Resources.ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());
        }

        public void LoadDDLEmpaque()
        {

            LoginInfo objLoginInfo = LoginInfo.CurrentLoginInfo;

            ListItem LitDefault = new ListItem("(---)", "-1");

            Catalogo catEmpaque = new Catalogo();
            CatalogoBLL catEmpaques = new CatalogoBLL(objLoginInfo);

            // Catalog entries with IdDominio 27 fill ddlTipoEmpaque, ordered by SelectCatOrdered.
            catEmpaque.IdDominio = 27;
            catEmpaque.Culture = objLoginInfo.Culture;

            ddlTipoEmpaque.DataSource = catEmpaques.SelectCatOrdered(catEmpaque);
            // The display column depends on the first two letters of Session["culture"]. For
            // example, "en-US" uses Name, while "es-MX", or any other non-"en" prefix, uses
            // Nombre.
            if (Session["culture"].ToString().Substring(0, 2) == "en")
                ddlTipoEmpaque.DataTextField = "Name";
            else
                ddlTipoEmpaque.DataTextField = "Nombre";
            ddlTipoEmpaque.DataValueField = "IdCatalogo";
            ddlTipoEmpaque.DataBind();
            // The placeholder is inserted after DataBind so it sits at index 0, which GetFields
            // treats as "no packing type".
            ddlTipoEmpaque.Items.Insert(0, LitDefault);
        }

        public void loadDDLLocAlmacen(int IdLocation)
        {
            LoginInfo objLoginInfo = LoginInfo.CurrentLoginInfo;

            StorehouseBLL objStorehouseBLL = new StorehouseBLL(objLoginInfo);
            Storehouse objStorehouse = new Storehouse();

            ListItem lLitDefault = new ListItem("(---)", "-1");
            objStorehouse.Culture = objLoginInfo.Culture;
            // Only storehouses of the given location are listed, with their names in the user's
            // culture.
            objStorehouse.IdLocation = IdLocation;

            ddlLocAlmacen.DataSource = objStorehouseBLL.Select(objStorehouse);
            ddlLocAlmacen.DataTextField = "StoreHouseName";
            ddlLocAlmacen.DataValueField = "IdStoreHouse";

            ddlLocAlmacen.DataBind();

            // As with the packing list, index 0 is the "(---)" item that GetFields maps to -1.
            ddlLocAlmacen.Items.Insert(0, lLitDefault);
        }

        public void GetFields()
        {
           
            //tipo de empaque
            if (ddlTipoEmpaque.SelectedIndex == 0)
            {
                IdEmpaque = -1;
            }
            else
            {
                IdEmpaque = Convert.ToInt32(ddlTipoEmpaque.SelectedValue);
            }

            // Int32.Parse throws on empty or non-numeric text, so the quantity box must hold a
            // whole number when this runs.
            Cantidad = Int32.Parse(txtCantidad.Text);

            if (ddlLocAlmacen.SelectedIndex == 0)
            {
                IdLocAlmacen = -1;
            }
            else
            {
                IdLocAlmacen = Convert.ToInt32(ddlLocAlmacen.SelectedValue);
            }

            //peso bruto kg
            if (!rdbLibras.Checked)
            {
                if (!String.IsNullOrEmpty(txtPesoBruto.Text))
                {
                    PesoBrutoKG = Decimal.Parse(txtPesoBruto.Text);
                }
                else
                {
                    PesoBrutoKG = null;
                }
            }
            else
            {
                if (!String.IsNullOrEmpty(txtPesoBruto.Text))
                {
                    PesoBrutoKG = Decimal.Parse(txtPesoBruto.Text) / 2.20462m;
                }
                else
                {
                    PesoBrutoKG = null;
                }
            }

            //peso bruto libras
            if (rdbLibras.Checked)
            {
                if (!String.IsNullOrEmpty(txtPesoBruto.Text))
                {
                    PesoBrutoLB = Decimal.Parse(txtPesoBruto.Text);
                }
                else
                {
                    PesoBrutoLB = null;
                }
            }
            else
            {
                if (!String.IsNullOrEmpty(txtPesoBruto.Text))
                {
                    PesoBrutoLB = Decimal.Parse(txtPesoBruto.Text) * 2.20462m;
                }
                else
                {
                    PesoBrutoLB = null;
                }
            }

            // Empty marks are stored as null, not as an empty string.
            if (!string.IsNullOrEmpty(txtMarcas.Text))
            {
                Marcas = txtMarcas.Text;
            }
            else
            {
                Marcas = null;
            }            
            
        }

        public void LoadDetails(int IdPortEntry)
        {
            LoginInfo objLoginInfo = LoginInfo.CurrentLoginInfo;
            PortEntryBLL objPortEntryBLL = new PortEntryBLL(objLoginInfo);
            PortEntry objPortEntry = new PortEntry();
            PortEntryDetailBLL objPortEntryDetailBLL = new PortEntryDetailBLL(objLoginInfo);
            SupplyTrack.Objects.PortEntryDetail objPortEntryDetail = new SupplyTrack.Objects.PortEntryDetail();
            IList<SupplyTrack.Objects.PortEntryDetail> lstPortEntryDetail = new List<SupplyTrack.Objects.PortEntryDetail>();

            // The id passed in is used to look up the detail itself. Its own IdPortEntry then
            // locates the parent entry.
            objPortEntryDetail = objPortEntryDetailBLL.SelectPortEntryDetailById(IdPortEntry);

            if (objPortEntryDetail != null)
            {
                ddlTipoEmpaque.SelectedValue = objPortEntryDetail.IdPackingType.ToString();
                txtCantidad.Text = objPortEntryDetail.Quantity.ToString();

                objPortEntry = objPortEntryBLL.SelectPortEntryById(objPortEntryDetail.IdPortEntry);
                // The storehouse selection is restored only when the parent port entry is found.
                if (objPortEntry != null)
                {
                    ddlLocAlmacen.SelectedValue = objPortEntryDetail.IdStoreLocation.ToString();
                }

                // For a nullable weight with no value, ToString gives an empty string, so the box
                // is left untouched. A stored weight is always shown in kilos, with the kilos
                // option checked.
                if (!String.IsNullOrEmpty(objPortEntryDetail.GrossWeightKg.ToString()))
                {
                    txtPesoBruto.Text = objPortEntryDetail.GrossWeightKg.ToString();
                    rdbKilos.Checked = true;
                }

                txtMarcas.Text = !String.IsNullOrEmpty(objPortEntryDetail.Brand) ? objPortEntryDetail.Brand : string.Empty;
            }
        }

        /// <summary>
        /// Setting "-1" depends on both dropdowns already holding their placeholder items. Kilos
        /// becomes the default unit again.
        /// </summary>
        public void ClearDetail() {
            ddlLocAlmacen.SelectedValue = "-1";
            ddlTipoEmpaque.SelectedValue = "-1";
            txtPesoBruto.Text = string.Empty;
            txtMarcas.Text = string.Empty;
            txtCantidad.Text = string.Empty;
            rdbKilos.Checked = true;
        }
    }
}
