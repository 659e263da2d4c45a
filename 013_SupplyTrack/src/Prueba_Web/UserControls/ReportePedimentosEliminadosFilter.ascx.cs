/*
 * Collects the filter choices for the report whose date-type code is "PedimentosEliminados" and
 * hands them to the hosting page through ViewState-backed properties. CargarFiltro fills the
 * Patente, Clave, date-type and interval dropdowns, and choosing a Patente reloads the Aduana list
 * through ddlBrokerNumber_SelectedIndexChange. OnCheckChanged switches between "Intervalo" mode
 * (date-type plus interval dropdowns) and "rango" mode (four date text boxes), recording the mode
 * in ValueHiddenField, which GetFields and limpiarInvisibles branch on. GetFields copies the
 * current control state into the properties, the *SelectedValue methods push saved values back
 * into the controls, and limpiarInvisibles resets them. The session must hold "Tipo", "IdCompania"
 * or "IdEntidad", and "objLoginInfo".
 */
using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SupplyTrack.Tools;
using SupplyTrack.Objects;
using MELTEMEX.SupplyTrack.Clases;
using MELTEMEX.SupplyTrack.WEB;
using System.ComponentModel;
using SupplyTrack.BLL;
using System.Collections.Generic;

using System.Reflection;

namespace SupplyTrack.WEB.UserControls
{
    public partial class ReportePedimentosEliminadosFilter : System.Web.UI.UserControl
    {
        /// <summary>
        /// A static initializer runs once, when the class is first used, so this one LoginInfo is
        /// shared by every instance and request; only ddlCustomNumberFill reads it, while the other
        /// methods call getLoginInfo for the current session.
        /// </summary>
        private static LoginInfo li = LoginInfo.CurrentLoginInfo;

        protected void Page_Load(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Each of these ViewState properties keeps its value across postbacks of this control and
        /// returns null until it is set; the int? casts work because only boxed ints or null are
        /// ever stored.
        /// </summary>
        public int? NumeroPedimento
        {
            get { return (int?)ViewState["NumeroPedimento"]; }
            set { ViewState["NumeroPedimento"] = value; }
        }

        public string Tipo
        {
            get { return (string)ViewState["Tipo"]; }
            set { ViewState["Tipo"] = value; }
        }

        public int? SetUp
        {
            get { return (int?)ViewState["SetUp"]; }
            set { ViewState["SetUp"] = value; }
        }

        public string Intervalo
        {
            get { return (string)ViewState["Intervalo"]; }
            set { ViewState["Intervalo"] = value; }
        }

        public int? Aduana
        {
            get { return (int?)ViewState["Aduana"]; }
            set { ViewState["Aduana"] = value; }
        }

        public int? Patente
        {
            get { return (int?)ViewState["Patente"]; }
            set { ViewState["Patente"] = value; }
        }

        public int? Clave
        {
            get { return (int?)ViewState["Clave"]; }
            set { ViewState["Clave"] = value; }
        }

        public int? Operacion
        {
            get { return (int?)ViewState["Operacion"]; }
            set { ViewState["Operacion"] = value; }
        }

        public int? tipoPedimento
        {
            get { return (int?)ViewState["tipoPedimento"]; }
            set { ViewState["tipoPedimento"] = value; }
        }

        public string AperturafechaEliminado
        {
            get { return (string)ViewState["AperturafechaEliminado"]; }
            set { ViewState["AperturafechaEliminado"] = value; }
        }

        public string FinalfechaEliminado
        {
            get { return (string)ViewState["FinalfechaEliminado"]; }
            set { ViewState["FinalfechaEliminado"] = value; }
        }

        public string AperturafechaApertura
        {
            get { return (string)ViewState["AperturafechaApertura"]; }
            set { ViewState["AperturafechaApertura"] = value; }
        }

        public string FinalfechaApertura
        {
            get { return (string)ViewState["FinalfechaApertura"]; }
            set { ViewState["FinalfechaApertura"] = value; }
        }

        /// <summary>
        /// Unlike the ViewState properties, this one reads the hidden field directly, so it returns
        /// the mode string posted back by the browser ("Intervalo", "rango" or empty).
        /// </summary>
        public string ValueHiddenFieldValor
        {
            get { return ValueHiddenField.Value; }
            set { ValueHiddenField.Value = value; }
        }

        public string ValueTipoFecha
        {
            get { return (string)ViewState["ValueTipoFecha"]; }
            set { ViewState["ValueTipoFecha"] = value; }
        }

        /// <summary>
        /// OnCheckChanged stores the mode that was in force before a switch here; as a plain field
        /// it lasts only for the current request.
        /// </summary>
        protected String valueHiddenFieldValor;

        /// <summary>
        /// These display-text fields are plain fields, not ViewState, so they hold the texts
        /// GetFields set only for the rest of the same request.
        /// </summary>
        private String valuePatente;
        public String ValuePetente
        {
            get { return valuePatente; }
            set { valuePatente = value; }
        }

        private String valueAduana;
        public String ValueAduana
        {
            get { return valueAduana; }
            set { valueAduana = value; }
        }

        private String valueClavePedimento;
        public String ValueClavePedimento
        {
            get { return valueClavePedimento; }
            set { valueClavePedimento = value; }
        }

        /// <summary>
        /// Must run before the user interacts with the control, because GetFields and
        /// limpiarInvisibles assume the dropdowns already hold the bound rows plus the trailing
        /// "(---)" item.
        /// </summary>
        public void CargarFiltro()
        {
            int? v_entity = null;
            DataTable tblPatentes = null;

            LoginInfo login = getLoginInfo();

            // Session["Tipo"] must be present, since ToString is called on it; any value other
            // than "C" loads the Patentes of the session entity, while "C" loads those of the
            // session company.
            if (Session["Tipo"].ToString() != "C")
            {
                // Int16.Parse throws FormatException or OverflowException unless IdEntidad is an
                // integer from -32768 to 32767.
                v_entity = Int16.Parse(Session["IdEntidad"].ToString());
                tblPatentes = clsEntidad.ConsultarPatentesXEntidad(ApplicationSettings.ConnectionString, v_entity, true, login.Culture).Tables[0];
            }
            else
            {
                tblPatentes = clsEntidad.ConsultarPatentes(ApplicationSettings.ConnectionString, Convert.ToInt32(Session["IdCompania"]), true, login.Culture).Tables[0];
                
            }
            LlenarCombo(ddlPatente, tblPatentes, "Numero", "IdPatente", true);

            string strSearchText = null;
            // The search text and the three remaining filters are passed as null, so only the
            // company from the session login narrows the Clave list.
            DataTable tblClaves=  clsPrepedimento.ConsultarClavesPedimentoXEntidad(ApplicationSettings.ConnectionString, getLoginInfo().IdCompany, strSearchText, null, null, null).Tables[0];
            LlenarCombo(ddlClave, tblClaves, "Clave", "Idclave", true);


            TiposFechaReportesBLL blltiposReportes = new TiposFechaReportesBLL(login);
            TiposFechaReportes tiposreportes = new TiposFechaReportes();

            IntervaloFechaReportes IntervaloReportes = new IntervaloFechaReportes();
            IntervaloFechaReportesBLL oIntervaloFechaReportesBLL = new IntervaloFechaReportesBLL(login);

            // The report code picks which date types the data layer returns for this report.
            tiposreportes.CodigoReporte = "PedimentosEliminados";
           
            // The typed lists are turned into DataTables so LlenarCombo can bind them by the
            // column names Descripcion, Codigo and CodigoIntervalo.
            DataTable dt = ConvertToDataTable<TiposFechaReportes>(blltiposReportes.SelectCulturaTiposReportes(tiposreportes));
            DataTable dt1 = ConvertToDataTable<IntervaloFechaReportes>(oIntervaloFechaReportesBLL.SelectCulturaIntervalo());


            Settings settings = new Settings();
            SettingsBLL sttbll = new SettingsBLL(login);
            settings.IdCompany = login.IdCompany;
            settings = sttbll.SelectTipoFechaIntervalo(settings);


            LlenarCombo(ddlDateType, dt, "Descripcion", "Codigo", true);
            LlenarCombo(ddlDateInterval, dt1, "Descripcion", "CodigoIntervalo", true);


            // A company default replaces the "(---)" selection that LlenarCombo just made; without
            // a default, the placeholder stays selected.
            if (settings.DateTypeDefaultPedimentosEliminados != null)
            {
                ddlDateType.SelectedValue = settings.DateTypeDefaultPedimentosEliminados;
            }

            if (settings.IntervalDefaultPedimentosEliminados != null)
            {
                ddlDateInterval.SelectedValue = settings.IntervalDefaultPedimentosEliminados;
            }
        }


        /// <summary>
        /// Returns null when the session has no "objLoginInfo"; CargarFiltro uses the result's
        /// members directly, so the login object must be in session first.
        /// </summary>
        public static LoginInfo getLoginInfo()
        {
            LoginInfo LI = (LoginInfo)HttpContext.Current.Session["objLoginInfo"];
            return LI;
        }


        /// <summary>
        /// Builds one column per public property of T, as TypeDescriptor reports them, and one row
        /// per item. Nullable types are unwrapped because DataTable columns cannot be
        /// Nullable&lt;T&gt;, and null values become DBNull: an int? property holding null gives an
        /// Int32 column with a DBNull cell. An empty list gives a table with columns and no rows.
        /// </summary>
        public DataTable ConvertToDataTable<T>(IList<T> data)
        {
            PropertyDescriptorCollection properties =
               TypeDescriptor.GetProperties(typeof(T));
            DataTable table = new DataTable();
            foreach (PropertyDescriptor prop in properties)
                table.Columns.Add(prop.Name, Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType);
            foreach (T item in data)
            {
                DataRow row = table.NewRow();
                foreach (PropertyDescriptor prop in properties)
                    row[prop.Name] = prop.GetValue(item) ?? DBNull.Value;
                table.Rows.Add(row);
            }
            return table;
        }

        /// <summary>
        /// When AgregarItem is true, the "(---)" placeholder with value "-1" is appended after the
        /// bound rows, so it is always the last item; limpiarInvisibles relies on this when it
        /// selects Items.Count - 1.
        /// </summary>
        private void LlenarCombo(DropDownList Combo, DataTable tblTabla, string strTexto, string strValor, bool AgregarItem)
        {
            Combo.DataTextField = strTexto;
            Combo.DataValueField = strValor;
            Combo.DataSource = tblTabla;
            Combo.DataBind();

            if (AgregarItem)
            {
                string itemName = "(---)";
                Combo.Items.Add(itemName);
                Combo.Items[Combo.Items.Count - 1].Value = "-1";
                Combo.SelectedValue = "-1";
            }

        }

        /// <summary>
        /// The chosen Patente id is kept in the hidden field because ddlCustomNumberFill reads it
        /// from there rather than from ddlPatente.
        /// </summary>
        protected void ddlBrokerNumber_SelectedIndexChange(object sender, EventArgs e)
        {
            hdnBrokerNumberValue.Value = ddlPatente.SelectedValue;
            ddlCustomNumberFill();
        }

        protected void ddlCustomNumberFill()
        {

            // int.Parse needs a numeric value in the hidden field; when the "(---)" placeholder is
            // chosen, "-1" is passed as the Patente id.
            DataTable tblAduanas = clsEntidad.ConsultarAduanasXPatente(ApplicationSettings.ConnectionString, int.Parse(hdnBrokerNumberValue.Value), li.Culture).Tables[0];

            // The old items and selection are cleared before rebinding, so no choice from the
            // previous Patente's list is carried over to the new one.
            ddlAduana.Items.Clear();
            ddlAduana.SelectedIndex = -1;
            ddlAduana.SelectedValue = null;
            ddlAduana.ClearSelection();

            ddlAduana.DataTextField = "Clave";
            ddlAduana.DataValueField = "IdAduana";
            ddlAduana.DataSource = tblAduanas;
            ddlAduana.DataBind();
            String itemName = "(---)";
            // Unlike LlenarCombo, the placeholder goes at index 0 here, which is why
            // limpiarInvisibles resets ddlAduana with SelectedIndex = 0.
            ddlAduana.Items.Insert(0, itemName);
            ddlAduana.Items[0].Value = "-1";
            ddlAduana.SelectedValue = "-1";
        }

        /// <summary>
        /// Restores the default filter: empty Pedimento number, both operations, both Pedimento
        /// kinds, the Visible radio and the placeholder in every list. The mode radios are set
        /// without calling OnCheckChanged, so panel visibility and ValueHiddenField stay as they
        /// were.
        /// </summary>
        public void limpiarInvisibles()
        {
            txtPedimento.Text = string.Empty;

            rbAmbos.Checked = true;
            // The last item is the "(---)" placeholder appended by LlenarCombo.
            ddlPatente.SelectedIndex = ddlPatente.Items.Count - 1;

            ddlClave.SelectedIndex = ddlClave.Items.Count - 1;

            ddlAduana.SelectedIndex = -1;
            ddlAduana.SelectedValue = null;
            ddlAduana.ClearSelection();
            ddlAduana.SelectedIndex = 0;

            rbAmbosPedimentos.Checked = true;
            Visible.Checked = true;

            // What gets reset depends on the current mode: in "Intervalo" mode the date dropdowns
            // go back to their trailing placeholder, and in any other mode the four date boxes and
            // calendars are emptied instead.
            if (ValueHiddenField.Value == "Intervalo")
            {
                ddlDateType.SelectedIndex = ddlDateType.Items.Count - 1;
                ddlDateInterval.SelectedIndex = ddlDateInterval.Items.Count - 1;
            }

            if (ValueHiddenField.Value != "Intervalo") {
                this.txtStartOpeningDate.Text = string.Empty;
                this.txtEndOpeningDate.Text = string.Empty;
                this.txtStartDeleteDate.Text = string.Empty;
                this.txtEndDeleteDate.Text = string.Empty;

                // new DateTime() is DateTime.MinValue (1/1/0001), used here as the cleared
                // calendar date.
                dteStartOpeningDate.SelectedDate = new DateTime();
                dteEndOpeningDate.SelectedDate = new DateTime();
                dteStartDeleteDate.SelectedDate = new DateTime();
                dteEndDeleteDate.SelectedDate = new DateTime();
            }
        }

        /// <summary>
        /// Handles both mode radios; "Visible" is the radio button that hides Control.Visible
        /// through the designer's "new" field. If neither radio is checked, nothing changes.
        /// </summary>
        protected void OnCheckChanged(object sender, EventArgs e)
        {
            // Switching to "Intervalo" empties the four date boxes, so range dates typed earlier
            // cannot leak into GetFields, and shows only the date-type and interval dropdowns.
            if (Visible.Checked)
            {
                valueHiddenFieldValor = ValueHiddenField.Value;
                ValueHiddenField.Value = "Intervalo";
                this.txtStartOpeningDate.Text = string.Empty;
                this.txtEndOpeningDate.Text = string.Empty;
                this.txtStartDeleteDate.Text = string.Empty;
                this.txtEndDeleteDate.Text = string.Empty;
                 lblDateType.Visible = true;
            ddlDateType.Visible = true;
            lblDateInterval.Visible = true;
            ddlDateInterval.Visible = true;


            lblOpeningDate.Visible = false;
            txtStartOpeningDate.Visible = false;
            dteStartOpeningDate.Visible = false;
            Label6.Visible = false;
            txtEndOpeningDate.Visible = false;
            dteEndOpeningDate.Visible = false;
            lblDeleteDate.Visible = false;
            txtStartDeleteDate.Visible = false;
            dteStartDeleteDate.Visible = false;
            Label2.Visible = false;
            txtEndDeleteDate.Visible = false;
            dteEndDeleteDate.Visible = false;
            }

            if (invisible.Checked)
            {
                valueHiddenFieldValor = ValueHiddenField.Value;
                ValueHiddenField.Value = "rango";
                // Index 0 is the first bound row, not the placeholder, which LlenarCombo appends
                // at the end; GetFields ignores these lists while the mode is "rango".
                ddlDateType.SelectedIndex = 0;
                ddlDateInterval.SelectedIndex = 0;
                lblDateType.Visible = false;
                ddlDateType.Visible = false;
                lblDateInterval.Visible = false;
                ddlDateInterval.Visible = false;


                lblOpeningDate.Visible = true;
                txtStartOpeningDate.Visible = true;
                dteStartOpeningDate.Visible = true;
                Label6.Visible = true;
                txtEndOpeningDate.Visible = true;
                dteEndOpeningDate.Visible = true;
                lblDeleteDate.Visible = true;
                txtStartDeleteDate.Visible = true;
                dteStartDeleteDate.Visible = true;
                Label2.Visible = true;
                txtEndDeleteDate.Visible = true;
                dteEndDeleteDate.Visible = true;
            }


        }

        /// <summary>
        /// Copies the control state into the ViewState properties, so it must run after postback
        /// data has been loaded into the controls. The dates are copied only in "rango" mode, and
        /// Tipo and Intervalo only in "Intervalo" mode, as raw text without date parsing; every
        /// other case stores null.
        /// </summary>
        public void GetFields()
        {


            if (ValueHiddenField.Value.ToString() == "rango")
            {
                if (string.IsNullOrEmpty(txtStartOpeningDate.Text.ToString()))
                {
                    this.AperturafechaApertura = null;
                }
                else
                {
                    this.AperturafechaApertura = txtStartOpeningDate.Text.ToString();

                }
            }
            else{

                this.AperturafechaApertura = null;
            }



            if (string.IsNullOrEmpty(txtPedimento.Text.ToString()))
            {
                this.NumeroPedimento = null;
            }
            else
            {
                // int.Parse throws FormatException for non-numeric text and OverflowException
                // above Int32.MaxValue.
                this.NumeroPedimento = int.Parse(txtPedimento.Text.ToString());

            }

            // If none of the three operation radios is checked, Operacion keeps its previous
            // ViewState value.
            if (rbrImportacion.Checked)
            {
                Operacion = 1;
            }

            else
            {
                if (rbExportacion.Checked)
                {
                    Operacion = 2;
                }
                else
                {
                    if (rbAmbos.Checked)
                    {
                        Operacion = null;
                    }
                }
            }
            // SelectedIndex is -1 only when nothing is selected; with the "(---)" item selected,
            // the value "-1" is parsed, so Patente becomes -1, not null. Aduana is read only when
            // a Patente item is selected; otherwise it keeps its earlier value.
            if (ddlPatente.SelectedIndex < 0)
            {
                Patente = null;
            }
            else
            {
                Patente = int.Parse(ddlPatente.SelectedValue.ToString());
               

                if (ddlAduana.SelectedIndex < 0)
                {
                    Aduana = null;
                }
                else
                {
                    Aduana = int.Parse(ddlAduana.SelectedValue.ToString());
                }
            }
            if (ddlClave.SelectedIndex < 0)
            {
                Clave = null;
            }
            else
            {
                Clave = int.Parse(ddlClave.SelectedValue.ToString());
            }

            // Individual maps to 1 and Consolidado to 0; with no radio checked, tipoPedimento
            // keeps its previous value.
            if (rbIndividual.Checked)
            {
                tipoPedimento = 1;
            }
            else
            {
                if (rbConsolidado.Checked)
                {
                    tipoPedimento = 0;
                }
                else
                {
                    if (rbAmbosPedimentos.Checked)
                    {
                        tipoPedimento = null;
                    }
                }
            }

            if (ValueHiddenField.Value.ToString() == "Intervalo")
            {
                if (ddlDateType.SelectedIndex < 0)
                {
                    Tipo = null;
                }
                else
                {
                    Tipo = ddlDateType.SelectedValue.ToString();
                    // ValueTipoFecha changes only here, so in "rango" mode it keeps whatever it
                    // held before.
                    this.ValueTipoFecha = this.ddlDateType.SelectedItem.Value.ToString();
                }

            }
            
            else
            {
                Tipo = null;
            }


            if (ValueHiddenField.Value.ToString() == "Intervalo")
            {
                if (ddlDateInterval.SelectedIndex < 0)
                {
                    Intervalo = null;
                }
                else
                {
                    Intervalo = ddlDateInterval.SelectedValue.ToString();
                }

            }
           
            else
            {
                Intervalo = null;
            }

            if (ValueHiddenField.Value.ToString() == "rango")
            {
                if (string.IsNullOrEmpty(txtEndOpeningDate.Text.ToString()))
                {
                    this.FinalfechaApertura = null;
                }
                else
                {
                    this.FinalfechaApertura = txtEndOpeningDate.Text.ToString();

                }
            }
            else
            {

                this.FinalfechaApertura = null;
            }

            if (ValueHiddenField.Value.ToString() == "rango")
            {
                if (string.IsNullOrEmpty(txtStartDeleteDate.Text.ToString()))
                {
                    this.AperturafechaEliminado = null;
                }
                else
                {
                    this.AperturafechaEliminado = txtStartDeleteDate.Text.ToString();

                }
            }
            else
            {

                this.AperturafechaEliminado = null;
            }

            if (ValueHiddenField.Value.ToString() == "rango")
            {
                if (string.IsNullOrEmpty(txtEndDeleteDate.Text.ToString()))
                {
                    this.FinalfechaEliminado = null;
                }
                else
                {
                    this.FinalfechaEliminado = txtEndDeleteDate.Text.ToString();

                }
            }
            else
            {

                this.FinalfechaEliminado = null;
            }
            // SetUp is 1 for the Visible radio and 0 for the invisible one, and keeps its previous
            // value if neither is checked.
            if (Visible.Checked)
            {
                SetUp = 1;
            }

            else
            {
                if (invisible.Checked)
                {
                    SetUp = 0;
                }
            }


            // The empty mode becomes "Intervalo" only after the date fields were read, so a call
            // with an empty hidden field stores null for all four dates and for Tipo and
            // Intervalo.
            if (string.IsNullOrEmpty(ValueHiddenField.Value.ToString()))
            {
                ValueHiddenField.Value = "Intervalo";
            }
            else{
                ValueHiddenField.Value = ValueHiddenField.Value.ToString();
            }

            // A single space stands for "no choice" in the display texts; otherwise the shown item
            // text is used.
            if (ddlPatente.SelectedValue == "-1")
            {
                this.ValuePetente = " ";
            }
            else{
                this.ValuePetente = ddlPatente.SelectedItem.Text;
            }


            // An empty SelectedValue occurs only when no Aduana item is selected; with "(---)"
            // selected, its value is "-1", so ValueAduana becomes the text "(---)".
            if (ddlAduana.SelectedValue == "")
            {
                this.ValueAduana = " ";
            }
            else
            {
                this.ValueAduana = ddlAduana.SelectedItem.Text;
            }

            if (ddlClave.SelectedValue == "-1")
            {
                this.ValueClavePedimento = " ";
            }
            else
            {
                this.ValueClavePedimento = ddlClave.SelectedItem.Text;
            }

        }

        /// <summary>
        /// The methods from here on push saved filter values back into the controls, for example
        /// when the hosting page restores an earlier filter.
        /// </summary>
        public void txtPedimentoSelectedValue(String value)
        {
            txtPedimento.Text = value;
        }

        /// <summary>
        /// "1" selects import, "2" export, and null or empty selects both; any other value leaves
        /// the radios unchanged.
        /// </summary>
        public void ExportacionSelectedValue(String value)
        {
            if (value == "1")
            {
                rbrImportacion.Checked = true;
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
        /// <summary>
        /// The value must match the value of an item already bound by CargarFiltro.
        /// </summary>
        public void ddlPatenteSelectedValue(String value)
        {
            ddlPatente.SelectedValue = value;
        }
        /// <summary>
        /// The Aduana list is filled only after ddlCustomNumberFill runs for a Patente, so that
        /// must happen before this value can match an item.
        /// </summary>
        public void ddlAduanaSelectedValue(String value)
        {
            ddlAduana.SelectedValue = value;
        }
        public void ddlClaveSelectedValue(String value)
        {
            ddlClave.SelectedValue = value;
        }
        /// <summary>
        /// "1" selects rbConsolidado, "0" selects rbIndividual, and null or empty selects both
        /// kinds; any other value changes nothing.
        /// </summary>
        public void ConsulidadosSelectedValue(String value)
        {
            if (value == "1")
            {
                rbConsolidado.Checked = true;
            }
            if (value == "0")
            {
                rbIndividual.Checked = true;
            }
            if (string.IsNullOrEmpty(value))
            {
                rbAmbosPedimentos.Checked = true;
            }
        }
        /// <summary>
        /// "1" selects the Visible radio and null or empty selects invisible; this does not run
        /// OnCheckChanged, so the matching mode must also be set through
        /// ValueHiddenFieldSelectedValue.
        /// </summary>
        public void VisibilidadSelectedValue(String value)
        {
            if (value == "1")
            {
                Visible.Checked = true;
            }
            if (string.IsNullOrEmpty(value))
            {
                invisible.Checked = true;
            }
        }

        /// <summary>
        /// Like the other dropdown setters, the value must already exist among the items bound by
        /// CargarFiltro.
        /// </summary>
        public void ddlDateTypeSelectedValue(String value)
        {
            ddlDateType.SelectedValue = value;
        }

        public void ddlDateIntervalSelectedValue(String value)
        {
            ddlDateInterval.SelectedValue = value;
        }
 
        public void txtStartOpeningDateSelectedValue(String value)
        {
            txtStartOpeningDate.Text = value;
        }

        public void txtEndOpeningDateDateSelectedValue(String value)
        {
            txtEndOpeningDate.Text = value;
        }

        public void txtStartDeleteDateSelectedValue(String value)
        {
            txtStartDeleteDate.Text = value;
        }

        public void txtEndDeleteDateSelectedValue(String value)
        {
            txtEndDeleteDate.Text = value;
        }

        /// <summary>
        /// Sets the mode that GetFields and limpiarInvisibles branch on; they test only for
        /// "Intervalo" and "rango", and GetFields turns an empty value into "Intervalo".
        /// </summary>
        public void ValueHiddenFieldSelectedValue(String value)
        {
            ValueHiddenField.Value = value;
        }


    }
}
