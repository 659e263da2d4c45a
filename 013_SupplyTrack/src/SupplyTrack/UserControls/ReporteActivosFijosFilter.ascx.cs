/*
 * Builds the filter panel for a fixed-asset report and moves its values between the page controls
 * and ViewState. The host fills the date-type, date-interval and material-type dropdowns with
 * LlenadoControles, using ConvertToDataTable to turn business-layer lists into bindable tables. On
 * each load, Page_Load checks the hidden advanced-search flag: when it is "1" it queues a script
 * that reopens the panel; otherwise it empties every filter input, on postbacks too. GetFields
 * copies the inputs into ViewState-backed string properties and turns empty text into null. The
 * one-line *Value methods do the reverse, pushing saved values back into the controls.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.UI.HtmlControls;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SupplyTrack.Tools;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using System.Resources;
using System.Data.SqlClient;

namespace SupplyTrack.WEB.UserControls
{
    public class ReporteActivosFijosFilter : System.Web.UI.UserControl
    {
        protected System.Resources.ResourceManager LocRM;
        protected System.Web.UI.WebControls.Label lblTipoFecha;
        protected System.Web.UI.WebControls.DropDownList ddlTipoFecha;
        protected System.Web.UI.WebControls.Label lblFechaIntervalo;
        protected System.Web.UI.WebControls.DropDownList ddlFechaIntervalo;
        protected System.Web.UI.HtmlControls.HtmlTableRow BusquedaAvanzada;
        protected System.Web.UI.HtmlControls.HtmlTable Table3;
        protected System.Web.UI.HtmlControls.HtmlTableRow tr1;
        protected System.Web.UI.HtmlControls.HtmlImage imgBusquedaAvanzada;
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblSubtitleBusquedaAvanzada;
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtBusquedaAvanzada;
        /// <summary>
        /// Its value "1" marks the advanced-search panel as open. Page_Load and LimpiarPedimento
        /// read it, and GetFields copies it into AdvancedSearch.
        /// </summary>
        protected System.Web.UI.WebControls.HiddenField hdnBusquedaAvanzada;
        protected System.Web.UI.WebControls.Label lblFiltrosFactura;
        protected System.Web.UI.WebControls.Label lblNumeroParte;
        protected System.Web.UI.WebControls.TextBox txtNumeroParte;
        protected System.Web.UI.WebControls.Label lblDescripcion;
        protected System.Web.UI.WebControls.TextBox txtDescripcion;
        protected System.Web.UI.WebControls.Label lblTipoMaterial;
        protected System.Web.UI.WebControls.DropDownList ddlTipoMaterial;
        protected System.Web.UI.WebControls.Label lblMarca;
        protected System.Web.UI.WebControls.TextBox txtMarca;
        protected System.Web.UI.WebControls.Label lblModelo;
        protected System.Web.UI.WebControls.TextBox txtModelo;
        protected System.Web.UI.WebControls.Label lblNumeroSerie;
        protected System.Web.UI.WebControls.TextBox txtNumeroSerie;
        protected System.Web.UI.WebControls.Label lblTag;
        protected System.Web.UI.WebControls.TextBox txtTag;
        protected System.Web.UI.WebControls.Label lblNumeroFactura;
        protected System.Web.UI.WebControls.TextBox txtNumeroFactura;
        protected System.Web.UI.WebControls.Label lblCove;
        protected System.Web.UI.WebControls.TextBox txtCove;
        protected System.Web.UI.WebControls.Label lblFechaFactura;
        protected System.Web.UI.WebControls.TextBox txtFacturaInicial;
        /// <summary>
        /// Each date filter pairs a text box with a calendar, a masked-edit extender and a
        /// validator. LimpiarFactura and LimpiarPedimento clear the text box and the calendar
        /// together so the two stay in step.
        /// </summary>
        protected DrameTec.Calendar2.Calendar cldFacturaInicial;
        protected AjaxControlToolkit.MaskedEditExtender mskFacturaInicial;
        protected AjaxControlToolkit.MaskedEditValidator vldFacturaInicial;
        protected System.Web.UI.WebControls.TextBox txtFacturaFinal;
        protected DrameTec.Calendar2.Calendar cldFacturaFinal;
        protected AjaxControlToolkit.MaskedEditExtender mskFacturaFinal;
        protected AjaxControlToolkit.MaskedEditValidator vldFacturaFinal;
        protected System.Web.UI.WebControls.Label lblFiltrosPedimento;
        protected System.Web.UI.WebControls.Label lblNumeroPedimento;
        protected System.Web.UI.WebControls.TextBox txtNumeroPedimento;
        protected System.Web.UI.WebControls.Label lblFechaPago;
        protected System.Web.UI.WebControls.TextBox txtPagoInicial;
        protected DrameTec.Calendar2.Calendar cldPagoInicial;
        protected AjaxControlToolkit.MaskedEditExtender mskPagoInicial;
        protected AjaxControlToolkit.MaskedEditValidator vldPagoInicial;
        protected System.Web.UI.WebControls.TextBox txtPagoFinal;
        protected DrameTec.Calendar2.Calendar cldPagoFinal;
        protected AjaxControlToolkit.MaskedEditExtender mskPagoFinal;
        protected AjaxControlToolkit.MaskedEditValidator vldPagoFinal;

        /// <summary>
        /// Sets the localized panel subtitle, then either re-shows the advanced panel or clears the
        /// inputs. Because the clearing runs on every load while the flag is not "1", posted text
        /// is emptied before any later event handler can read it.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            lblSubtitleBusquedaAvanzada.InnerHtml = Resources.SupplyTrack.AdvancedSearch;
            // The final false tells ScriptManager that the string already carries its own script
            // tags. LimpiarPedimento registers under the same type and key
            // "mostraBusquedaAvanzada", so the script is emitted once per request even when both
            // paths run.
            if (hdnBusquedaAvanzada.Value == "1")
                System.Web.UI.ScriptManager.RegisterStartupScript(this, this.GetType(), "mostraBusquedaAvanzada", "<script type=\"text/javascript\" language=\"javascript\">Show('divBusquedaAvanzada','imgBusquedaAvanzada','txtBusquedaAvanzada');</script>", false);
            else
                limpiar();
        }

        /// <summary>
        /// Each property below keeps one string in ViewState under its own name so it survives
        /// postbacks. The getter returns null until something is stored, and the (string) cast
        /// throws if a non-string value was stored under that key.
        /// </summary>
        public string AdvancedSearch
        {
            get
            {
                return (string)ViewState["AdvancedSearch"];
            }
            set
            {
                ViewState["AdvancedSearch"] = value;
            }
        }
        public string IntervalDefault
        {
            get
            {
                return (string)ViewState["IntervalDefault"];
            }
            set
            {
                ViewState["IntervalDefault"] = value;
            }
        }
        public string DefaultDate
        {
            get
            {
                return (string)ViewState["DefaultDate"];
            }
            set
            {
                ViewState["DefaultDate"] = value;
            }
        }
        public string NumeroParte
        {
            get
            {
                return (string)ViewState["NumeroParte"];
            }
            set
            {
                ViewState["NumeroParte"] = value;
            }
        }
        public string Descripcion
        {
            get
            {
                return (string)ViewState["Descripcion"];
            }
            set
            {
                ViewState["Descripcion"] = value;
            }
        }
        public string TipoMaterial
        {
            get
            {
                return (string)ViewState["TipoMaterial"];
            }
            set
            {
                ViewState["TipoMaterial"] = value;
            }
        }
        /// <summary>
        /// GetFields is the only code here that sets this. It holds the visible text of the chosen
        /// material type, or an empty string when the placeholder or an empty list is selected.
        /// </summary>
        public string TipoMaterialDesc
        {
            get
            {
                return (string)ViewState["TipoMaterialDesc"];
            }
            set
            {
                ViewState["TipoMaterialDesc"] = value;
            }
        }
        public string Marca
        {
            get
            {
                return (string)ViewState["Marca"];
            }
            set
            {
                ViewState["Marca"] = value;
            }
        }
        public string Modelo
        {
            get
            {
                return (string)ViewState["Modelo"];
            }
            set
            {
                ViewState["Modelo"] = value;
            }
        }
        public string NumeroSerie
        {
            get
            {
                return (string)ViewState["NumeroSerie"];
            }
            set
            {
                ViewState["NumeroSerie"] = value;
            }
        }
        public string TAG
        {
            get
            {
                return (string)ViewState["TAG"];
            }
            set
            {
                ViewState["TAG"] = value;
            }
        }
        public string NumeroFactura
        {
            get
            {
                return (string)ViewState["NumeroFactura"];
            }
            set
            {
                ViewState["NumeroFactura"] = value;
            }
        }
        public string Cove
        {
            get
            {
                return (string)ViewState["Cove"];
            }
            set
            {
                ViewState["Cove"] = value;
            }
        }
        /// <summary>
        /// This holds the date exactly as typed in the masked text box, not a parsed DateTime. The
        /// same applies to FacturaFinal, PagoInicial and PagoFinal.
        /// </summary>
        public string FacturaInicial
        {
            get
            {
                return (string)ViewState["FacturaInicial"];
            }
            set
            {
                ViewState["FacturaInicial"] = value;
            }
        }
        public string FacturaFinal
        {
            get
            {
                return (string)ViewState["FacturaFinal"];
            }
            set
            {
                ViewState["FacturaFinal"] = value;
            }
        }
        public string NumeroPedimento
        {
            get
            {
                return (string)ViewState["NumeroPedimento"];
            }
            set
            {
                ViewState["NumeroPedimento"] = value;
            }
        }
        public string PagoInicial
        {
            get
            {
                return (string)ViewState["PagoInicial"];
            }
            set
            {
                ViewState["PagoInicial"] = value;
            }
        }
        public string PagoFinal
        {
            get
            {
                return (string)ViewState["PagoFinal"];
            }
            set
            {
                ViewState["PagoFinal"] = value;
            }
        }        
        /// <summary>
        /// Reads the login object from the current session. It returns null if the session holds no
        /// "objLoginInfo", and the cast throws if a different type is stored there.
        /// LlenadoControles dereferences the result without a null check.
        /// </summary>
        public static SupplyTrack.Objects.LoginInfo getLoginInfo()
        {
            SupplyTrack.Objects.LoginInfo lngLoginInfo = (SupplyTrack.Objects.LoginInfo)System.Web.HttpContext.Current.Session["objLoginInfo"];
            return lngLoginInfo;
        }
        /// <summary>
        /// Clears the invoice filters first and the customs filters second. The second step ends by
        /// re-queuing the panel-show script when the flag is "1", so clearing does not collapse an
        /// open panel.
        /// </summary>
        public void limpiar()
        {
            LimpiarFactura();
            LimpiarPedimento();
        }
        public void LimpiarFactura()
        {
            // -- Articulo
            txtNumeroParte.Text = string.Empty;
            txtDescripcion.Text = string.Empty;
            // A SelectedIndex of -1 clears the selection. A filled DropDownList then renders its
            // first item, which is the "(------)" placeholder that LlenarCombo inserts.
            ddlTipoMaterial.SelectedIndex = -1;
            txtMarca.Text = string.Empty;
            txtModelo.Text = string.Empty;
            txtNumeroSerie.Text = string.Empty;
            txtTag.Text = string.Empty;
            txtNumeroFactura.Text = string.Empty;
            txtCove.Text = string.Empty;

            txtFacturaInicial.Text = string.Empty;
            // new DateTime() is DateTime.MinValue. Here it serves as the calendar's "no date
            // chosen" value.
            cldFacturaInicial.SelectedDate = new DateTime();

            txtFacturaFinal.Text = string.Empty;
            cldFacturaFinal.SelectedDate = new DateTime();
        }
        public void LimpiarPedimento()
        {
            txtNumeroPedimento.Text = string.Empty;
            txtPagoInicial.Text = string.Empty;
            cldPagoInicial.SelectedDate = new DateTime();
            txtPagoFinal.Text = string.Empty;
            cldPagoFinal.SelectedDate = new DateTime();

            // The same flag check as in Page_Load. Callers that run only LimpiarPedimento still
            // get the panel reopened.
            if (hdnBusquedaAvanzada.Value == "1")
                System.Web.UI.ScriptManager.RegisterStartupScript(this, this.GetType(), "mostraBusquedaAvanzada", "<script type=\"text/javascript\" language=\"javascript\">Show('divBusquedaAvanzada','imgBusquedaAvanzada','txtBusquedaAvanzada');</script>", false);
        }
        /// <summary>
        /// Replaces the list's items with rows from tblTabla, binding display text to the strTexto
        /// column and values to the strValor column. Both column names must exist in the table, or
        /// DataBind throws.
        /// </summary>
        private void LlenarCombo(DropDownList Combo, DataTable tblTabla, string strTexto, string strValor, bool AgregarItem)
        {
            // Clearing first ensures that a placeholder from an earlier fill does not survive a
            // rebind.
            Combo.Items.Clear();
            Combo.DataTextField = strTexto;
            Combo.DataValueField = strValor;
            Combo.DataSource = tblTabla;
            Combo.DataBind();
            if (AgregarItem)
            {
                string strMensaje = "(------)";
                if (tblTabla.Rows.Count == 0)
                    strMensaje = "(------)";
                // The placeholder's value "-1" is what GetFields treats as "no material type
                // selected". It goes in after binding so it sits at index 0, above the data rows.
                ListItem item = new ListItem(strMensaje, "-1");
                Combo.Items.Insert(0, item);
            }
        }
        /// <summary>
        /// Must run before the ddl*Value methods restore a saved filter. Setting SelectedValue to a
        /// value absent from a filled list throws ArgumentOutOfRangeException.
        /// </summary>
        public void LlenadoControles()
        {
            SupplyTrack.BLL.IntervaloFechaReportesBLL fechaIntervalo = new IntervaloFechaReportesBLL(getLoginInfo());
            SupplyTrack.BLL.TiposFechaReportesBLL TipoReportesBLL = new TiposFechaReportesBLL(getLoginInfo());
            SupplyTrack.Objects.TiposFechaReportes objReportes = new TiposFechaReportes();
            // Limits the date types to those registered for this report code, in the user's
            // culture.
            objReportes.CodigoReporte = "ActivosFijos";
            objReportes.Cultura = getLoginInfo().Culture;

            // The column names that LlenarCombo binds to ("Descripcion", "CodigoIntervalo",
            // "Codigo") come from the property names of these business objects through
            // ConvertToDataTable.
            System.Data.DataTable IntervaloFecha = ConvertToDataTable<IntervaloFechaReportes>(fechaIntervalo.SelectCulturaIntervalo());
            System.Data.DataTable ValorFecha = ConvertToDataTable<TiposFechaReportes>(TipoReportesBLL.SelectCulturaTiposReportes(objReportes));
            LlenarCombo(ddlFechaIntervalo, IntervaloFecha, "Descripcion", "CodigoIntervalo", true);
            LlenarCombo(ddlTipoFecha, ValorFecha, "Descripcion", "Codigo", true);

            // The material-type catalog is read straight from the database with the session's
            // "culture" entry. If that entry is missing, ToString on null throws. Only the first
            // table of the returned DataSet is used.
            DataTable TablaTipoMaterial = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, int.MinValue, 21, true, Session["culture"].ToString()).Tables[0];
            LlenarCombo(ddlTipoMaterial, TablaTipoMaterial, "Nombre", "IdCatalogo", true);
        }
        /// <summary>
        /// Snapshots the current inputs into the ViewState properties. Empty text becomes null, so
        /// a null property means "no filter" for that field. Dropdown values are copied raw. For
        /// example, with the material placeholder selected, TipoMaterial is "-1" and
        /// TipoMaterialDesc stays "".
        /// </summary>
        public void GetFields()
        {
            AdvancedSearch = hdnBusquedaAvanzada.Value;
            IntervalDefault = ddlFechaIntervalo.SelectedValue;
            DefaultDate = ddlTipoFecha.SelectedValue;
            if (string.IsNullOrEmpty(txtNumeroParte.Text)) {
                NumeroParte = null;
            } else{NumeroParte = txtNumeroParte.Text;}
            if (string.IsNullOrEmpty(txtDescripcion.Text)) {
                Descripcion = null;
            } else { Descripcion = txtDescripcion.Text; }
            
            // TipoMaterial is assigned even when it is "-1" or "". Only the description is gated
            // by the check below.
            TipoMaterial = ddlTipoMaterial.SelectedValue;
            TipoMaterialDesc = string.Empty;
            
            // Both "-1" (the placeholder) and "" (an empty list) count as no selection.
            if (ddlTipoMaterial.SelectedValue != "-1" && ddlTipoMaterial.SelectedValue != "")
            {
                // ListItem.ToString returns the item's Text, which is the catalog name shown to
                // the user.
                TipoMaterialDesc = ddlTipoMaterial.SelectedItem.ToString();
            }

            if (string.IsNullOrEmpty(txtMarca.Text)) {
                Marca = null;
            } else { Marca = txtMarca.Text; }            
            if (string.IsNullOrEmpty(txtModelo.Text)) {
                Modelo = null;
            } else { Modelo = txtModelo.Text; }
            if (string.IsNullOrEmpty(txtNumeroSerie.Text)) {
                NumeroSerie = null;
            } else { NumeroSerie = txtNumeroSerie.Text; }
            if (string.IsNullOrEmpty(txtTag.Text)) {
                TAG = null;
            } else { TAG = txtTag.Text; }
            if (string.IsNullOrEmpty(txtNumeroFactura.Text.ToString())) {
                NumeroFactura = null;
            } else { NumeroFactura = txtNumeroFactura.Text.ToString(); }
            if (string.IsNullOrEmpty(txtCove.Text.ToString())) {
                Cove = null;
            } else { Cove = txtCove.Text.ToString(); }
            // Date ranges are kept as strings. A maintainer who needs DateTime values must parse
            // them in the mask's format.
            if (string.IsNullOrEmpty(txtFacturaInicial.Text)) {
                FacturaInicial = null;
            } else { FacturaInicial = txtFacturaInicial.Text; }
            if (string.IsNullOrEmpty(txtFacturaFinal.Text)) {
                FacturaFinal = null;
            } else { FacturaFinal = txtFacturaFinal.Text; }
            if (string.IsNullOrEmpty(txtNumeroPedimento.Text)) {
                NumeroPedimento = null;
            } else { NumeroPedimento = txtNumeroPedimento.Text; }
            if (string.IsNullOrEmpty(txtPagoInicial.Text)) {
                PagoInicial = null;
            } else { PagoInicial = txtPagoInicial.Text; }
            if (string.IsNullOrEmpty(txtPagoFinal.Text)) {
                PagoFinal = null;
            } else { PagoFinal = txtPagoFinal.Text; }            
        }
        /// <summary>
        /// These setters are the inverse of GetFields and write a value straight into one control.
        /// Passing null to a TextBox's Text reads back as an empty string, so a null saved by
        /// GetFields round-trips to an empty box.
        /// </summary>
        public void hdnBusquedaAvanzadaValue(string value)
        {
            hdnBusquedaAvanzada.Value = value;
        }
        /// <summary>
        /// The value must match an item loaded by LlenadoControles. ddlTipoFechaValue and
        /// ddltipoMaterialValue have the same rule.
        /// </summary>
        public void ddlFechaIntervaloValue(string value)
        {
            ddlFechaIntervalo.SelectedValue = value;
        }
        public void ddlTipoFechaValue(string value)
        {
            ddlTipoFecha.SelectedValue = value;
        }
        public void txtNumeroParteValue(string value)
        {
            txtNumeroParte.Text = value;
        }
        public void txtDescripcionValue(string value)
        {
            txtDescripcion.Text = value;
        }
        public void ddltipoMaterialValue(string value)
        {
            ddlTipoMaterial.SelectedValue = value;
        }
        public void txtMarcaValue(string value)
        {
            txtMarca.Text = value;
        }
        public void txtModeloValue(string value)
        {
            txtModelo.Text = value;
        }
        public void txtNumeroSerieValue(string value)
        {
            txtNumeroSerie.Text = value;
        }
        public void txtTAGValue(string value)
        {
            txtTag.Text = value;
        }
        public void txtNumeroFacturaValue(string value)
        {
            txtNumeroFactura.Text = value;
        }
        public void txtCoveValue(string value)
        {
            txtCove.Text = value;
        }
        public void txtFacturaInicialValue(string value)
        {
            txtFacturaInicial.Text = value;
        }
        public void txtFacturaFinalValue(string value)
        {
            txtFacturaFinal.Text = value;
        }
        public void txtNumeroPedimentoValue(string value)
        {
            txtNumeroPedimento.Text = value;
        }
        public void txtPagoInicialValue(string value)
        {
            txtPagoInicial.Text = value;
        }
        public void txtPagoFinalValue(string value)
        {
            txtPagoFinal.Text = value;
        }

        /// <summary>
        /// Builds a DataTable with one column per property of T, in TypeDescriptor order, then one
        /// row per list item. An empty list yields the columns with no rows. A null list throws at
        /// the foreach.
        /// </summary>
        public DataTable ConvertToDataTable<T>(IList<T> data)
        {
            PropertyDescriptorCollection props =
                TypeDescriptor.GetProperties(typeof(T));
            DataTable table = new DataTable();
            for (int i = 0; i < props.Count; i++)
            {
                PropertyDescriptor prop = props[i];
                // DataColumn cannot hold a Nullable<T> type, so nullable properties are unwrapped.
                // For example, an int? property becomes an Int32 column.
                table.Columns.Add(prop.Name, Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType);
            }
            foreach (T item in data)
            {
                DataRow row = table.NewRow();
                foreach (PropertyDescriptor prop in props)
                    row[prop.Name] = prop.GetValue(item) ?? DBNull.Value;
                table.Rows.Add(row);
            }
            return table;
        }        
    }
}
