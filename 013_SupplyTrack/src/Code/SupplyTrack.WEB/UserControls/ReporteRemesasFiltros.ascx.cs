/*
 * Collects the filters for a remittance report and stores each one in a ViewState-backed property,
 * so the host page can read them after a postback. CargarCombos must run first: it binds the
 * patente, pedimento-key, date-type and interval drop-downs from the data layer and the session,
 * and preselects the company's default date type and interval. GetFields then copies every text
 * box, radio button and drop-down into those properties. The page restores saved filters through
 * the …SelectedValue setter methods. Choosing a patente writes its id to hdnBrokerNumberValue and
 * rebuilds the customs (aduana) list from it, while HiddenField1 keeps the chosen aduana so it can
 * be reselected after each rebuild. ValueHiddenField holds the filter mode, "Intervalo" or
 * "Fechas"; OnCheckChanged switches it along with which inputs are visible, and limpiar clears the
 * inputs according to it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using MELTEMEX.SupplyTrack.Clases;
using DrameTec.Calendar2;

namespace SupplyTrack.WEB.UserControls
{
    public partial class ReporteRemesasFiltros : System.Web.UI.UserControl
    {
        /// <summary>
        /// Receives the ValueHiddenField value as it was just before OnCheckChanged overwrites it
        /// with the new mode.
        /// </summary>
        protected string valueHiddenFieldValor;

        private static LoginInfo li = LoginInfo.CurrentLoginInfo;

        /// <summary>
        /// Get / Set numero de pedimento Filtro
        /// </summary>
        public int? NumeroPedimento
        {
            // ViewState returns null for a key that was never set, so the nullable and string
            // properties read as null until their setters or GetFields have run.
            get { return (int?)ViewState["NumeroPedimento"]; }
            set { ViewState["NumeroPedimento"] = value; }
        }

        /// <summary>
        /// Get / Set operacion Filtro
        /// </summary>
        public int? TipoOperacion
        {
            get { return (int?)ViewState["TipoOperacion"]; }
            set { ViewState["TipoOperacion"] = value; }
        }

        /// <summary>
        /// Get / Set Patente Filtro
        /// </summary>
        public string Patente
        {
            get { return (string)ViewState["Patente"]; }
            set { ViewState["Patente"] = value; }
        }

        /// <summary>
        /// Get / Set Aduana Filtro
        /// </summary>
        public string Aduana
        {
            get { return (string)ViewState["Aduana"]; }
            set { ViewState["Aduana"] = value; }
        }

        /// <summary>
        /// Get / Set Clave de Pedimento Filtro
        /// </summary>
        public int? ClavePedimento
        {
            get { return (int)ViewState["ClavePedimento"]; }
            set { ViewState["ClavePedimento"] = value; }
        }

        /// <summary>
        /// Get / Set Remesa Filtro
        /// </summary>
        public int? NumeroRemesa
        {
            get { return (int)ViewState["NumeroRemesa"]; }
            set { ViewState["NumeroRemesa"] = value; }
        }

        /// <summary>
        /// Get / Set Factura Filtro
        /// </summary>
        public string Factura
        {
            get { return (string)ViewState["Factura"]; }
            set { ViewState["Factura"] = value; }
        }

        /// <summary>
        /// Get / Set COVE Filtro
        /// </summary>
        public string COVE
        {
            get { return (string)ViewState["COVE"]; }
            set { ViewState["COVE"] = value; }
        }

        /// <summary>
        /// Get / Set Setup Filtro
        /// </summary>
        public int? Setup
        {
            get { return (int?)ViewState["Setup"]; }
            set { ViewState["Setup"] = value; }
        }

        /// <summary>
        /// Get / Set TipoFecha Filtro
        /// </summary>
        public string TipoFecha
        {
            get { return (string)ViewState["TipoFecha"]; }
            set { ViewState["TipoFecha"] = value; }
        }

        /// <summary>
        /// Get / Set Intervalo Filtro
        /// </summary>
        public string Intervalo
        {
            get { return (string)ViewState["Intervalo"]; }
            set { ViewState["Intervalo"] = value; }
        }

        /// <summary>
        /// Get / Set FechaAperturaInicial Filtro
        /// </summary>
        public string FechaAperturaInicial
        {
            get { return (string)ViewState["FechaAperturaInicial"]; }
            set { ViewState["FechaAperturaInicial"] = value; }
        }

        /// <summary>
        /// Get / Set FechaFacturaInicial Filtro
        /// </summary>
        public string FechaFacturaInicial
        {
            get { return (string)ViewState["FechaFacturaInicial"]; }
            set { ViewState["FechaFacturaInicial"] = value; }
        }

        /// <summary>
        /// Get / Set FechaFacturaFinal Filtro
        /// </summary>
        public string FechaFacturaFinal
        {
            get { return (string)ViewState["FechaFacturaFinal"]; }
            set { ViewState["FechaFacturaFinal"] = value; }
        }

        /// <summary>
        /// Get / Set FechaAperturaFinal Filtro
        /// </summary>
        public string FechaAperturaFinal
        {
            get { return (string)ViewState["FechaAperturaFinal"]; }
            set { ViewState["FechaAperturaFinal"] = value; }
        }

        /// <summary>
        /// Get / Set FechaPagoInicial Filtro
        /// </summary>
        public string FechaPagoInicial
        {
            get { return (string)ViewState["FechaPagoInicial"]; }
            set { ViewState["FechaPagoInicial"] = value; }
        }

        /// <summary>
        /// Get / Set FechaPagoFinal Filtro
        /// </summary>
        public string FechaPagoFinal
        {
            get { return (string)ViewState["FechaPagoFinal"]; }
            set { ViewState["FechaPagoFinal"] = value; }
        }

        /// <summary>
        /// Get / Set FechaCOVEInicial Filtro
        /// </summary>
        public string FechaCOVEInicial
        {
            get { return (string)ViewState["FechaCOVEInicial"]; }
            set { ViewState["FechaCOVEInicial"] = value; }
        }

        /// <summary>
        /// Get / Set FechaCOVEFinal Filtro
        /// </summary>
        public string FechaCOVEFinal
        {
            get { return (string)ViewState["FechaCOVEFinal"]; }
            set { ViewState["FechaCOVEFinal"] = value; }
        }

        /// <summary>
        /// Get / Set FechaRemesaInicial Filtro
        /// </summary>
        public string FechaRemesaInicial
        {
            get { return (string)ViewState["FechaRemesaInicial"]; }
            set { ViewState["FechaRemesaInicial"] = value; }
        }

        /// <summary>
        /// Get / Set FechaRemesaFinal Filtro
        /// </summary>
        public string FechaRemesaFinal
        {
            get { return (string)ViewState["FechaRemesaFinal"]; }
            set { ViewState["FechaRemesaFinal"] = value; }
        }

        /// <summary>
        /// Get / Set Pedimento Filtro
        /// </summary>
        public string Pedimento
        {
            get { return (string) ViewState["Pedimento"]; }
            set { ViewState["Pedimento"] = value; }
        }

        /// <summary>
        /// Get / Set Remesas Filtro
        /// </summary>
        public string Remesas
        {
            get { return (string) ViewState["Remesas"]; }
            set { ViewState["Remesas"] = value; }
        }

        /// <summary>
        /// Get / Set ValueHiddenField Filtro
        /// </summary>
        public string ValueHiddenFieldValor
        {
            // Unlike the other filter properties, this reads and writes the hidden form field
            // itself, so its value is posted back with the form instead of living in ViewState;
            // the code writes only "Intervalo" or "Fechas" into it.
            get { return ValueHiddenField.Value; }
            set { ValueHiddenField.Value = value; }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// DropDownList1 is the interval list, bound to CodigoIntervalo in CargarCombos, so the
        /// value should be a CodigoIntervalo already present after binding.
        /// </summary>
        public void ddIntervaloSelectedValue(string value)
        {
            DropDownList1.SelectedValue = value;
        }

        /// <summary>
        /// DropDownList2 is the date-type list, bound to Codigo in CargarCombos; the value should
        /// be one of those codes or "-1" for the placeholder.
        /// </summary>
        public void ddTipoFechaSelectedValue(string value)
        {
            DropDownList2.SelectedValue = value;
        }

        public void VisibilidadSelectedValue(string value)
        {
            // "1" checks the interval radio (rbvisibi), null or empty checks the explicit-dates
            // radio (rbvisibi1), and any other value, "0" included, leaves both radios as they
            // were. Only Checked is set, so OnCheckChanged does not run and the visible inputs are
            // not switched here.
            if (value == "1")
            {
                rbvisibi.Checked = true;
            }
               
            if (string.IsNullOrEmpty(value))
            {
                rbvisibi1.Checked = true;
            }


        }

        public void ddlClavePedimentoSelectedValue(string value)
        {

            // An empty key maps to "-1", the value LlenarCombo gives its "(---)" entry, so a blank
            // saved key restores the no-filter choice.
            if (String.IsNullOrEmpty(value))
                value = "-1";
            ddlClavePedimento.SelectedValue = value;
        }

        public void PedimentoSelectedValue(string value)
        {

            txtPedimento.Text = value;
        }

        public void FacturAPedimentoSelectedValue(string value)
        {

            txtFactura.Text = value;
        }

        public void FechaAperturaInicialSelectedValue(string value)
        {

            txtFechaAperturaInicio.Text = value;
        }

        public void COVESelectedValue(string value)
        {

            txtCOVE.Text = value;
        }

        public void FechaFacturaInicialSelectedValue(string value)
        {

            txtFacturaIF.Text = value;
        }

        public void FechaPagoInicialSelectedValue(string value)
        {

            txtFechaPagoCalen.Text = value;
        }

        public void FechaFacturaFinalSelectedValue(string value)
        {

            txtFacuturaFechaFinal.Text = value;
        }

        public void FechaAperturaFinalSelectedValue(string value)
        {

            txtFechaAperturaFinal.Text = value;
        }

        public void FechaCOVEInicialSelectedValue(string value)
        {

            txtFechaInicioCove.Text = value;
        }

        public void FechaCOVEFinalSelectedValue(string value)
        {

            txtFechaFinalCove.Text = value;
        }

        public void FechaRemesaInicialSelectedValue(string value)
        {

            txtFechaInicioRemesa.Text = value;
        }

        public void FechaRemesaFinalSelectedValue(string value)
        {

            txtFechaFinalRemesa.Text = value;
        }

        public void PatenteSelectedValue(string value)
        {

            // Setting Text on a list control selects the item whose value matches, so the value
            // must be an IdPatente from the bound list, not the displayed patente number.
            ddlPatente.Text = value;
        }

        public void AduanaSelectedValue(string value)
        {

            ddlAduana.Text = value;
            // Copied into HiddenField1 as well, because ddlCustomNumberFill rebuilds ddlAduana and
            // the selection is later restored from this field.
            HiddenField1.Value = value;
        }

        public void SelectedOperacion(string value)
        {
            // "1" selects import and "2" selects export, matching the TipoOperacion values
            // GetFields writes; null or empty selects both, and any other value changes nothing.
            if (value == "1")
            {
                rbimport.Checked = true;

            }
            if (value == "2")
            {
                rbExportacion.Checked = true;
            }
            if (string.IsNullOrEmpty(value))
            {

                rbAmbos.Checked = true;
            }

        }

        public void RemesasSelectedValue(string value)
        {
            txtRemesa.Text = value;
        }

        public void ValueHiddenFieldSelectedValue(string value)
        {
            // Same effect as assigning ValueHiddenFieldValor; the value decides which branch
            // limpiar takes.
            ValueHiddenField.Value = value;
        }

        /// <summary>
        /// Crear Table a Partir de IList
        /// </summary>
        public DataTable ConvertToDataTable<T>(IList<T> data)
        {
            // Builds one column per public property of T, in the order TypeDescriptor reports
            // them, then one row per item. An empty list gives a table with columns and no rows.
            // CargarCombos uses this so the business-layer lists can be bound by column name.
            System.ComponentModel.PropertyDescriptorCollection properties =
                System.ComponentModel.TypeDescriptor.GetProperties(typeof (T));
            DataTable table = new DataTable();
            foreach (System.ComponentModel.PropertyDescriptor prop in properties)
                table.Columns.Add(prop.Name, Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType);
            foreach (T item in data)
            {
                System.Data.DataRow row = table.NewRow();
                foreach (System.ComponentModel.PropertyDescriptor prop in properties)
                    row[prop.Name] = prop.GetValue(item) ?? System.DBNull.Value;
                table.Rows.Add(row);
            }
            return table;
        }

        /// <summary>
        /// Funcion para Widget de Combo
        /// </summary>
        private void LlenarCombo(DropDownList Combo, DataTable tblTabla, string strTexto, string strValor,
            bool AgregarItem)
        {
            // Binds the whole table first, then optionally appends the placeholder, so "(---)"
            // always ends up as the last item. limpiar relies on this when it resets lists by
            // selecting Items.Count - 1.
            Combo.DataTextField = strTexto;
            Combo.DataValueField = strValor;
            Combo.DataSource = tblTabla;
            Combo.DataBind();

            if (AgregarItem)
            {
                Combo.Items.Add("(---)");
                // The placeholder's value is "-1". GetFields passes it on unchanged, for example
                // as ClavePedimento = -1 or Aduana = "-1".
                Combo.Items[Combo.Items.Count - 1].Value = "-1";
                // Selecting the placeholder right after binding makes a freshly loaded list start
                // with no filter chosen.
                Combo.SelectedValue =  "-1";
            }
        }

        /// <summary>
        /// Carga de Combos de Control
        /// </summary>
        public void CargarCombos()
        {
            // Requires Session["Tipo"] and a LoginInfo stored under "objLoginInfo"; depending on
            // Tipo, Session["IdEntidad"] or Session["IdCompania"] must also be present. A missing
            // Tipo throws on ToString.
            int? idEntidad = null;
            DataTable dt = null;
            string Aduana = null;
            LoginInfo lin = getLoginInfo();

            // Tipo "C" loads every patente of the company in IdCompania; any other Tipo loads only
            // the patentes tied to the entity in IdEntidad.
            if (Session["Tipo"].ToString() != "C"){
            
                // IdEntidad is parsed as a 16-bit integer, so values above 32767 throw an
                // OverflowException before the cast to int.
                idEntidad = (int)Int16.Parse(Session["IdEntidad"].ToString());
                dt = clsEntidad.ConsultarPatentesXEntidad(ApplicationSettings.ConnectionString, idEntidad, true, lin.Culture).Tables[0];
            }
            else
            {
                dt = clsEntidad.ConsultarPatentes(ApplicationSettings.ConnectionString, Convert.ToInt32(Session["IdCompania"]), true, lin.Culture).Tables[0];
            }

            LlenarCombo(ddlPatente, dt, "Numero", "IdPatente", true);


            // The local Aduana declared above is always null here and hides the Aduana property,
            // so this key list is not narrowed by a customs office.
            DataTable dt2 =
                clsPrepedimento.ConsultarClavesPedimentoXEntidad(ApplicationSettings.ConnectionString, getLoginInfo().IdCompany, Aduana, null, null, null).Tables[0];

            LlenarCombo(ddlClavePedimento, dt2, "Clave", "Idclave", true);

            TiposFechaReportesBLL tiposFechaReportesBLL = new TiposFechaReportesBLL(lin);
            TiposFechaReportes tiposFechaReportes = new TiposFechaReportes();
            IntervaloFechaReportes intervaloFechaReportes = new IntervaloFechaReportes();
            IntervaloFechaReportesBLL intervaloFechaReportesBLL = new IntervaloFechaReportesBLL(lin);

            // Only the date types registered for report code "Remesas" are offered; the returned
            // list is turned into a DataTable so LlenarCombo can bind Descripcion and Codigo by
            // name.
            DataTable dataTable =
                ConvertToDataTable(
                    tiposFechaReportesBLL.SelectCulturaTiposReportes(new TiposFechaReportes()
                    {
                        CodigoReporte = "Remesas"
                    }));
            DataTable dataTable2 =
                ConvertToDataTable(intervaloFechaReportesBLL.SelectCulturaIntervalo());

            /* Obtener Intervalos por Defecto*/
            Settings settings = new Settings();
            // The company settings hold record ids (TipoFechaRemesa, IntervaloFechaRemesa); the
            // two Select calls below turn those ids into the records whose codes serve as list
            // values.
            SettingsBLL settingBLL = new SettingsBLL(lin);
            settings.IdCompany = lin.IdCompany;
            settings = settingBLL.SelectTipoFechaIntervalo(settings);

            tiposFechaReportes = tiposFechaReportesBLL.Select(settings.TipoFechaRemesa);
            intervaloFechaReportes = intervaloFechaReportesBLL.Select(settings.IntervaloFechaRemesa);
            
            LlenarCombo(DropDownList2, dataTable, "Descripcion", "Codigo", true);
            // The default is applied only when a record was found; otherwise the placeholder
            // chosen by LlenarCombo stays selected.
            if (tiposFechaReportes != null)
                DropDownList2.SelectedValue = tiposFechaReportes.Codigo.ToString();
            DropDownList1.SelectedValue = (string)null;

            // Bound after DropDownList2 with the same placeholder rule, then the company's default
            // interval code is selected when one exists.
            LlenarCombo(DropDownList1, dataTable2, "Descripcion", "CodigoIntervalo", true);
            if (intervaloFechaReportes != null)
                DropDownList1.SelectedValue = intervaloFechaReportes.CodigoIntervalo.ToString();

            
        }


      
        protected void ddlBrokerNumber_SelectedIndexChange(object sender, EventArgs e)
        {

           
            // ddlCustomNumberFill reads the patente id from this hidden field, not from the
            // drop-down, so the field has to be written before the call.
            hdnBrokerNumberValue.Value = ddlPatente.SelectedValue;
        ddlCustomNumberFill();
        }

        protected void SelectedValueChange(object sender, EventArgs e)
        {
            // Keeps the chosen aduana in HiddenField1 so it can be reselected after
            // ddlCustomNumberFill clears and rebinds ddlAduana.
            HiddenField1.Value = ddlAduana.SelectedValue;

        }
        public string ValorddlAduana()
        {
            // Returns the last aduana recorded by SelectedValueChange, AduanaSelectedValue or
            // recuperDato, not the drop-down's current selection.
            return HiddenField1.Value.ToString();
        }
        protected void ddlCustomNumberFill()
        {
            LoginInfo lin = getLoginInfo();
            // When no patente id is stored, ddlAduana keeps its current items. When the "(---)"
            // patente is chosen, the field holds "-1", which still parses and is sent to the
            // query.
            if (!string.IsNullOrEmpty(hdnBrokerNumberValue.Value))
            {

                DataTable dt2 =
                    clsEntidad.ConsultarAduanasXPatente(ApplicationSettings.ConnectionString,
                        int.Parse(hdnBrokerNumberValue.Value), lin.Culture).Tables[0];
                // The items are cleared and every form of selection is reset before rebinding, so
                // a value chosen under the previous patente is not carried over to the new list.
                ddlAduana.Items.Clear();
                ddlAduana.SelectedIndex = -1;
                ddlAduana.SelectedValue = null;
                ddlAduana.ClearSelection();
                // The aduana Clave serves as both text and value, so GetFields stores the Clave
                // itself in Aduana.
                LlenarCombo(ddlAduana, dt2, "Clave", "Clave", true);
            }

        }
        /// <summary>
        /// Mediante este metodo, obtenemos los campos para filtros
        /// </summary>
        public void GetFields()
        {
            /*************** ESTOS SON LOS QUE SE USARAN PARA FILTROS ********************/
            if (string.IsNullOrEmpty(txtPedimento.Text.ToString()))
            {
                // Text filters map an empty box to "", so after GetFields these string properties
                // are never null; the Pedimento text is stored as typed, without validation.
                Pedimento ="";
            }
            else
            {

                Pedimento = txtPedimento.Text.ToString();
            }
            if (string.IsNullOrEmpty(txtRemesa.Text.ToString()))
            {
                Remesas ="";
            }
            else
            {
                
                Remesas = txtRemesa.Text.ToString();
            }
            
            // Import gives TipoOperacion 1 and export gives 2; with the "both" radio, or no radio
            // checked, it is null, meaning no operation filter.
            if (rbimport.Checked)
            {
                TipoOperacion = 1;

            }
            else
            {

                if (rbExportacion.Checked)
                {
                
                    TipoOperacion = 2;
                }
                else
                {
                    TipoOperacion = null;
                }
            }

            if (ddlPatente.SelectedIndex == 0)
            {
                Patente = "";
            }
            else
            {

                Patente = ddlPatente.SelectedValue;
            }

            // Once a list is bound, the placeholder is selected, so SelectedIndex is negative only
            // if the list has no items at all; in the placeholder case Aduana becomes "-1".
            if (ddlAduana.SelectedIndex < 0)
            {
                Aduana = null;
            }

            else
            {
                
                Aduana = ddlAduana.SelectedValue;
            }
            // Both branches can give -1: no item selected, or the "(---)" placeholder whose value
            // is "-1". A real key such as "12" becomes 12.
            if (ddlClavePedimento.SelectedIndex < 0)
            {
                
                ClavePedimento = -1;
            }
            else
            {
                
                ClavePedimento = int.Parse(ddlClavePedimento.SelectedValue.ToString());
            }

            // Remesas and NumeroRemesa both come from txtRemesa: "123" gives Remesas "123" and
            // NumeroRemesa 123, while text that is not an integer throws a FormatException here.
            if (string.IsNullOrEmpty(txtRemesa.Text.ToString()))
            {
                NumeroRemesa = -1;
            }
            else
            {
                
                NumeroRemesa = int.Parse(txtRemesa.Text.ToString());
            }
            if (string.IsNullOrEmpty(txtFactura.Text.ToString()))
            {
                Factura = "";
            }
            else
            {
                
                Factura = txtFactura.Text.ToString();
            }
            if (string.IsNullOrEmpty(txtCOVE.Text.ToString()))
            {
               COVE  = "";
            }
            else
            {
                
                COVE = txtCOVE.Text.ToString();
            }


            // Setup 1 means interval mode and 0 means explicit dates; when neither radio is
            // checked, Setup keeps its previous ViewState value.
            if (rbvisibi.Checked)
            {
                 Setup = 1;
            }
            else
            {

                if (rbvisibi1.Checked)
                    Setup = 0;
            }
           
            // TipoFecha holds a Codigo from the date-type list and Intervalo a CodigoIntervalo,
            // with "-1" when the placeholder is selected.
            if (DropDownList2.SelectedIndex < 0)
            {
                TipoFecha = null;
            }
            else
            {
                TipoFecha = DropDownList2.SelectedValue;
            }

            if (DropDownList1.SelectedIndex < 0)
            {
                Intervalo = null;
            }
            else
            {
                Intervalo = DropDownList1.SelectedValue;
            }

            // Date filters are copied as raw text without parsing, so their format is whatever the
            // text box or its calendar put there.
            if (string.IsNullOrEmpty(txtFechaPagoCalenFinal.Text.ToString()))
            {
                FechaPagoFinal = "";
            }
            else
            {
                FechaPagoFinal = txtFechaPagoCalenFinal.Text.ToString();
            }
            if (string.IsNullOrEmpty(txtFechaPagoCalen.Text.ToString()))
            {
                FechaPagoInicial = "";
            }
            else
            {
                FechaPagoInicial = txtFechaPagoCalen.Text.ToString();
            }
            if (string.IsNullOrEmpty(txtFacturaIF.Text.ToString()))
            {
                FechaFacturaInicial = "";
            }
            else
            {
                FechaFacturaInicial = txtFacturaIF.Text.ToString();
            }
            if (string.IsNullOrEmpty(txtFacuturaFechaFinal.Text.ToString()))
            {
                FechaFacturaFinal = "";
            }
            else
            {
                FechaFacturaFinal = txtFacuturaFechaFinal.Text.ToString();
            }
            if (string.IsNullOrEmpty(txtFechaInicioRemesa.Text.ToString()))
            {
                FechaRemesaInicial = "";
            }
            else
            {
                FechaRemesaInicial = txtFechaInicioRemesa.Text.ToString();
            }
            if (string.IsNullOrEmpty(txtFechaFinalRemesa.Text.ToString()))
            {
                FechaRemesaFinal = "";
            }
            else
            {
                FechaRemesaFinal = txtFechaFinalRemesa.Text.ToString();
            }
            if (string.IsNullOrEmpty(txtFechaInicioCove.Text.ToString()))
            {
                FechaCOVEInicial = "";
            }
            else
            {
                FechaCOVEInicial = txtFechaInicioCove.Text.ToString();
            }
            if (string.IsNullOrEmpty(txtFechaFinalCove.Text.ToString()))
            {
                FechaCOVEFinal = "";
            }
            else
            {
                FechaCOVEFinal = txtFechaFinalCove.Text.ToString();
            }
            if (string.IsNullOrEmpty(txtFechaAperturaInicio.Text.ToString()))
            {
                FechaAperturaInicial = "";
            }
            else
            {
                FechaAperturaInicial = txtFechaAperturaInicio.Text.ToString();
            }
            if (string.IsNullOrEmpty(txtFechaAperturaFinal.Text.ToString()))
            {
                FechaAperturaFinal = "";
            }
            else
            {
                FechaAperturaFinal = txtFechaAperturaFinal.Text.ToString();
            }

            // A blank mode defaults to "Intervalo", so limpiar treats a form whose mode was never
            // set as being in interval mode.
            if (string.IsNullOrEmpty(ValueHiddenField.Value.ToString()))
            {
                ValueHiddenField.Value = "Intervalo";
            }
            else
            {
                ValueHiddenField.Value = ValueHiddenField.Value.ToString();
            }
        }

        public void CargaDefault(LoginInfo lin)
        {
            // Loads the company's report settings and selects DropDownList1 by position, using the
            // stored TipoFechaRemesa number as the index; that number must fall within the list's
            // items.
            Settings settings = new Settings();
            SettingsBLL settingBLL = new SettingsBLL(lin);
            settings.IdCompany = lin.IdCompany;
            settings = settingBLL.SelectTipoFechaIntervalo(settings);
            DropDownList1.SelectedIndex = settings.TipoFechaRemesa;
        }

        public void limpiar()
        {
           
                // Any mode other than "Intervalo" clears every date box and its calendar together
                // with the text filters. Interval mode leaves the dates alone and instead resets
                // the pedimento key, date type and interval lists to their placeholders.
                if (ValueHiddenField.Value != "Intervalo")
                {
                    txtFechaPagoCalen.Text = string.Empty;
                    CalendarFecOrdenIni.SelectedDate = new DateTime(); // to blank the Dates
                    txtFechaPagoCalenFinal.Text = string.Empty;
                    Calendar1.SelectedDate = new DateTime();
                    txtFacturaIF.Text = string.Empty;
                    CalendarioFechaRemesaI.SelectedDate = new DateTime();
                    txtFechaPagoCalenFinal.Text = string.Empty;
                    Calendar1.SelectedDate = new DateTime();
                    txtFacuturaFechaFinal.Text = string.Empty;
                    CalendarioFechaFacturaFinal.SelectedDate = new DateTime();
                    txtFechaInicioRemesa.Text = string.Empty;
                    CalendarIniciaRemesa.SelectedDate = new DateTime();
                    txtFechaFinalRemesa.Text = string.Empty;
                    CalendarFinalRemesa.SelectedDate = new DateTime();
                    txtFechaInicioCove.Text = string.Empty;
                    CalendarFechaInicioVove.SelectedDate = new DateTime();
                    txtFechaFinalCove.Text = string.Empty;
                    CalendarFechaFinalVove.SelectedDate = new DateTime();
                    txtFechaAperturaFinal.Text = string.Empty;
                    CalendarFechaAperturaFinal.SelectedDate = new DateTime();
                    txtFechaAperturaInicio.Text = string.Empty;
                    CalendarFechaAperturaInicio.SelectedDate = new DateTime();
                    
                    txtPedimento.Text = string.Empty;
                    rbAmbos.Checked = true;
                  
                   
                txtRemesa.Text = string.Empty;
                txtFactura.Text = string.Empty;
                    txtCOVE.Text = string.Empty;
                    txtFechaPagoCalen.Text = "";
                    // Clearing the selection in every form before choosing the last item lands on
                    // the "(---)" placeholder that LlenarCombo appended at the end.
                    ddlPatente.SelectedIndex = -1;
                    ddlPatente.SelectedValue = null;
                    ddlPatente.ClearSelection();
                    ddlPatente.SelectedIndex = ddlPatente.Items.Count - 1;
                    ddlAduana.SelectedIndex = -1;
                    ddlAduana.SelectedValue = null;
                    ddlAduana.ClearSelection();
                    ddlAduana.SelectedIndex = ddlAduana.Items.Count - 1;
                    
                }
                else
                {
                    txtPedimento.Text = string.Empty;
                    rbAmbos.Checked = true;
                   
                    
                    // The pedimento key is reset only in this interval-mode branch; the dates
                    // branch above leaves ddlClavePedimento as it is.
                    ddlClavePedimento.SelectedIndex = ddlClavePedimento.Items.Count - 1;
                    ddlPatente.SelectedIndex = -1;
                    ddlPatente.SelectedValue = null;
                    ddlPatente.ClearSelection();
                    ddlPatente.SelectedIndex = ddlPatente.Items.Count - 1;
                    ddlAduana.SelectedIndex = -1;
                    ddlAduana.SelectedValue = null;
                    ddlAduana.ClearSelection();
                    ddlAduana.SelectedIndex = ddlAduana.Items.Count - 1;
                    DropDownList2.SelectedIndex = DropDownList2.Items.Count - 1;
                    DropDownList1.SelectedIndex = DropDownList1.Items.Count - 1;
                    txtRemesa.Text = string.Empty;
                    txtFactura.Text = string.Empty;
                    txtCOVE.Text = string.Empty;
                    txtFechaPagoCalen.Text = "";

                }
        }
        protected void OnCheckChanged(object sender, EventArgs e)
        {
            // rbvisibi hides every date box, calendar and label and shows the two interval lists;
            // rbvisibi1 does the reverse. Each branch also records the old mode and writes the new
            // one to ValueHiddenField.
            if (rbvisibi.Checked)
            {
                lblFechaPagoOpcion.Visible = false;
                txtFechaPagoCalen.Visible = false;
                CalendarFecOrdenIni.Visible = false;
                lblFechaPagoOpcionFinal.Visible = false;
                txtFechaPagoCalenFinal.Visible = false;
                Calendar1.Visible = false;
                lblFechaFacturaOpcion.Visible = false;
                txtFacturaIF.Visible = false;
                CalendarioFechaRemesaI.Visible = false;
                lblFacturaFF.Visible = false;
                txtFacuturaFechaFinal.Visible = false;
                CalendarioFechaFacturaFinal.Visible = false;
                txtFechaFinalRemesa.Visible = false;
                lblFechaInicioRemesa.Visible = false;
                txtFechaInicioRemesa.Visible = false;
                CalendarIniciaRemesa.Visible = false;
                lblFechaInicioRemesa.Visible = false;
                Label2.Visible = false;
                CalendarFinalRemesa.Visible = false;
                lblFechaCoveInicio.Visible = false;
                txtFechaInicioCove.Visible = false;
                CalendarFechaInicioVove.Visible = false;
                Label7.Visible = false;
                txtFechaFinalCove.Visible = false;
                CalendarFechaFinalVove.Visible = false;
                lblFechadeAperturaInici.Visible = false;
                txtFechaAperturaInicio.Visible = false;
                CalendarFechaAperturaInicio.Visible = false;
                txtFechaAperturaFinal.Visible = false;
                CalendarFechaAperturaFinal.Visible = false;
                Label6.Visible = false;
                
                Label5.Visible = true;
                DropDownList1.Visible = true;
                Label4.Visible = true;
                DropDownList2.Visible = true;
                
                // Keeps the mode that was active before the switch, then marks interval mode for
                // GetFields and limpiar.
                valueHiddenFieldValor = ValueHiddenField.Value;
                ValueHiddenField.Value = "Intervalo";
                // The aduana list is rebuilt from the stored patente id on every mode switch, and
                // the remembered aduana is reselected unless the placeholder patente is chosen.
                ddlCustomNumberFill();
                if (ddlPatente.SelectedItem.ToString() != "(---)")
                {
                    ddlAduana.SelectedValue = ValorddlAduana();
                }
            }
            if (rbvisibi1.Checked)
            {
               
                lblFechaPagoOpcion.Visible = true;
                txtFechaPagoCalen.Visible = true;
                CalendarFecOrdenIni.Visible = true;
                lblFechaPagoOpcionFinal.Visible = true;
                txtFechaPagoCalenFinal.Visible = true;
                Calendar1.Visible = true;
                lblFechaFacturaOpcion.Visible = true;
                txtFacturaIF.Visible = true;
                CalendarioFechaRemesaI.Visible = true;
                lblFacturaFF.Visible = true;
                txtFacuturaFechaFinal.Visible = true;
                CalendarioFechaFacturaFinal.Visible = true;
                txtFechaFinalRemesa.Visible = true;
                lblFechaInicioRemesa.Visible = true;
                txtFechaInicioRemesa.Visible = true;
                CalendarIniciaRemesa.Visible = true;
                lblFechaInicioRemesa.Visible = true;
                Label2.Visible = true;
                CalendarFinalRemesa.Visible = true;
                lblFechaCoveInicio.Visible = true;
                txtFechaInicioCove.Visible = true;
                CalendarFechaInicioVove.Visible = true;
                Label7.Visible = true;
                txtFechaFinalCove.Visible = true;
                CalendarFechaFinalVove.Visible = true;
                lblFechadeAperturaInici.Visible = true;
                txtFechaAperturaInicio.Visible = true;
                CalendarFechaAperturaInicio.Visible = true;                            
                txtFechaAperturaFinal.Visible = true;
                CalendarFechaAperturaFinal.Visible = true;
                Label6.Visible = true;
                 
                Label5.Visible = false;
                DropDownList1.Visible = false;
                Label4.Visible = false;
                DropDownList2.Visible = false;
                
                valueHiddenFieldValor = ValueHiddenField.Value;
                // Explicit-dates mode; with this value limpiar takes the branch that clears the
                // date fields.
                ValueHiddenField.Value = "Fechas";
                ddlCustomNumberFill();
                if (ddlPatente.SelectedItem.ToString() != "(---)")
                {
                    ddlAduana.SelectedValue = ValorddlAduana();
                }
            }
        }

        public void recuperDato()
        {

           // Same order as the patente change handler: store the patente id, rebuild the aduana
           // list from it, then reselect the aduana kept in HiddenField1. The host page can call
           // this to restore both lists together.
           hdnBrokerNumberValue.Value = ddlPatente.SelectedValue;
           ddlCustomNumberFill();
           ddlAduana.SelectedValue = HiddenField1.Value.ToString();
        }

        public static LoginInfo getLoginInfo()
        {
            // Static, so it reads the session of the current request through HttpContext.Current.
            // It returns null when nothing is stored under "objLoginInfo", and callers such as
            // CargarCombos then fail when they read Culture.
            LoginInfo lin = (LoginInfo)HttpContext.Current.Session["objLoginInfo"];
            return lin;
        }

    }
}
