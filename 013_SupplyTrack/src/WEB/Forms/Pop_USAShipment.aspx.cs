/*
 * Edits the US shipment data tied to one partial shipment inside a popup window. On first load the
 * page fills the lookup dropdowns from the BLL classes and copies any saved USAShipment into the
 * controls. When the partial shipment is reported as modulated, it also disables every input so
 * the data can be seen but not changed. The hidden field hdnIdUSAShipment carries the saved
 * record's id across postbacks. Apply reads the controls back into a new USAShipment, inserts or
 * updates depending on that id, and closes the window, while Defaults only refills the controls
 * and stores nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using SupplyTrack.Tools;
using SupplyTrack.BLL;
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_USAShipment : SupplyTrackPage
    {
        /// <summary>
        /// Parsed from the query string on every access, so a missing IdPartialShipment key throws
        /// a NullReferenceException and a non-numeric value a FormatException; LoadCombos treats -1
        /// as no shipment to load.
        /// </summary>
        public int IdPartialShipment
        {
            get { return int.Parse(Request.QueryString["IdPartialShipment"].ToString()); }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Controls are filled only on the first request; on postbacks their values come back
            // through view state and posted data, so refilling them here would overwrite what the
            // user changed.
            if (!IsPostBack)
            {
                inicializar();
            }
        }

        public void inicializar()
        {
            // The combos are bound and the saved values copied in before the controls are locked,
            // so a modulated shipment still shows its data, only disabled.
            LoadCombos();
            PartialShipmentBLL PartialShipmentBLL = new PartialShipmentBLL(getLoginInfo());
            
            if (PartialShipmentBLL.IsShipmentModulated(IdPartialShipment))
                BloquearCamposMercanciaLiberada();
        }

        public void LoadCombos()
        {
            LoginInfo loginInfo = getLoginInfo();
            CountryPortCodeBLL CountryPortCodeBLL = new CountryPortCodeBLL(loginInfo);
            LadingPortBLL LadingPortBLL = new LadingPortBLL(loginInfo);
            InvoiceTypeBLL InvoiceTypeBLL = new InvoiceTypeBLL(loginInfo);
            EntryTypeBLL EntryTypeBLL = new EntryTypeBLL(loginInfo);
            TransportTypeBLL TransportTypeBLL = new TransportTypeBLL(loginInfo);
            // When IdPartialShipment is -1 nothing is bound at all, so every dropdown stays empty
            // and no saved record is loaded.
            if (IdPartialShipment != -1)
            {
                USAShipmentBLL USAShipmentBLL = new USAShipmentBLL(loginInfo);
                USAShipment objUSAShipment = USAShipmentBLL.SelectUSAShipmentByIdShipment(IdPartialShipment);
                TransportType objTransportType = new TransportType();
                objTransportType.Culture = loginInfo.Culture;
                InvoiceType objInvoiceType = new InvoiceType();
                objInvoiceType.Culture = loginInfo.Culture;
                EntryType objEntryType = new EntryType();
                objEntryType.Culture = loginInfo.Culture;
                // One port table is built and bound to three dropdowns: entry, arrival and
                // destination.
                DataTable dtbCountryPortCode = ConvertToDataTable<CountryPortCode>(CountryPortCodeBLL.SelectPortList());
                DataTable dtbLadingPort = ConvertToDataTable<LadingPort>(LadingPortBLL.SelectLadingPort());
                DataTable dtbInvoiceType = ConvertToDataTable<InvoiceType>(InvoiceTypeBLL.SelectInvoiceType(objInvoiceType));
                DataTable dtbEntryType = ConvertToDataTable<EntryType>(EntryTypeBLL.SelectEntryType(objEntryType));
                IList<TransportType> listaTransportType = TransportTypeBLL.SelectUSATransportType(objTransportType);
                DataTable dtbTransportType = ConvertToDataTable<TransportType>(listaTransportType);
                
                // Each dropdown shows the first named column and posts the second; the true flag
                // appends a "(---)" item with value -1 and selects it, so a dropdown the user
                // leaves untouched is saved as -1.
                LlenarCombo(ddlEntryPort, dtbCountryPortCode, "CodeCity", "IdCountryPortCode", true);
                LlenarCombo(ddlArrivalPort, dtbCountryPortCode, "CodeCity", "IdCountryPortCode", true);
                LlenarCombo(ddlLadingPort, dtbLadingPort, "PortCodeName", "IdPortLading", true);
                LlenarCombo(ddlDestinationPort, dtbCountryPortCode, "CodeCity", "IdCountryPortCode", true);
                LlenarCombo(ddlEntryType, dtbEntryType, "Code_Desc", "IdEntryType", true);
                LlenarCombo(ddlInvoiceType, dtbInvoiceType, "Code_Desc", "IdInvoiceType", true);
                LlenarCombo(ddlTransportType, dtbTransportType, "Description", "IdTransportType", true);

                // When no USAShipment exists yet, the dropdowns keep the (---) selection and
                // hdnIdUSAShipment is left as it is.
                if (objUSAShipment != null)
                {
                    hdnIdUSAShipment.Value = objUSAShipment.IdUSAShipment.ToString();
                    establecerDatosDeControles(objUSAShipment);
                    // Assigned unconditionally after establecerDatosDeControles, which sets this
                    // box only for a non-empty PersonInCharge, so a null or empty value is written
                    // here as well.
                    txtPersonInCharge.Text = objUSAShipment.PersonInCharge;
                }
            }
        }

        /// <summary>
        /// Builds a DataTable with one column per property of T as reported by TypeDescriptor, and
        /// one row per list item. Nullable property types are unwrapped because a DataColumn cannot
        /// use Nullable&lt;T&gt;: an int? property becomes an Int32 column and a null value is
        /// stored as DBNull. An empty list gives a table with columns but no rows.
        /// </summary>
        public DataTable ConvertToDataTable<T>(IList<T> data)
        {
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(typeof(T));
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

        private void LlenarCombo(DropDownList Combo, DataTable tblTabla, string strTexto, string strValor, bool AgregarItem)
        {
            // Only the transport type list is sorted by its display text; binding a DataTable goes
            // through its DefaultView, so setting the view's sort orders the bound items.
            if (Combo.ID.Equals("ddlTransportType"))
                tblTabla.DefaultView.Sort = strTexto + " ASC";

            Combo.DataTextField = strTexto;
            Combo.DataValueField = strValor;
            Combo.DataSource = tblTabla;
            Combo.DataBind();

            // The placeholder is added after DataBind, so it ends up last in the list rather than
            // first.
            if(AgregarItem)
            {
                Combo.Items.Add("(---)");
                Combo.Items[Combo.Items.Count - 1].Value = "-1";
                Combo.SelectedValue = "-1";
            }
        }

        /// <summary>
        /// Copies a USAShipment into the controls without touching hdnIdUSAShipment, so reusing it
        /// for defaults does not change whether Apply inserts or updates. Dropdowns are selected by
        /// id converted to text, so each id has to be among the values bound by LoadCombos.
        /// </summary>
        public void establecerDatosDeControles(USAShipment objUSAShipment)
        {
            LoginInfo loginInfo = getLoginInfo();
            EntidadBLL EntidadBLL = new EntidadBLL(loginInfo);
            UserBLL UserBLL=new UserBLL(loginInfo);

            ddlEntryPort.SelectedValue = objUSAShipment.IdPortEntryCode.ToString();
            ddlArrivalPort.SelectedValue = objUSAShipment.IdPortArrivalCode.ToString();
            ddlLadingPort.SelectedValue = objUSAShipment.IdPortLading.ToString();
            ddlDestinationPort.SelectedValue = objUSAShipment.IdPortDestinationCode.ToString();
            ddlEntryType.SelectedValue = objUSAShipment.IdEntryType.ToString();
            ddlInvoiceType.SelectedValue = objUSAShipment.IdInvoiceType.ToString();
            ddlTransportType.SelectedValue = objUSAShipment.IdTransportType.ToString();

            Entidad ent;
            // The consignee is looked up only for positive ids. The text shows the entity number
            // and name separated by " / ", and valueID keeps the id that guardarDatosForm parses
            // back.
            if (objUSAShipment.IdConsignee > 0)
            {
                ent = EntidadBLL.Select(objUSAShipment.IdConsignee);
                if (ent != null)
                {
                    txtConsignee.Text = ent.NumeroEntidad + " / " + ent.RazonSocial;
                    txtConsignee.valueID = objUSAShipment.IdConsignee.ToString();
                    txtConsignee.Refresh();
                }
            }

            if (objUSAShipment.ArrivalDate.HasValue)
            {
                txtArrivalDate.Text = objUSAShipment.ArrivalDate.Value.ToShortDateString();
                // Formatting to a short date and parsing it back in the current culture drops the
                // time part; a value at 14:30 comes back at 00:00 of the same day.
                calArrivalDate.SelectedDate = Convert.ToDateTime(objUSAShipment.ArrivalDate.Value.ToShortDateString());
            }

            if (objUSAShipment.ManifestDate.HasValue)
            {
                txtManifestDate.Text = objUSAShipment.ManifestDate.Value.ToShortDateString();
                calManifestDate.SelectedDate = Convert.ToDateTime(objUSAShipment.ManifestDate.Value.ToShortDateString());
            }

            if (!String.IsNullOrEmpty(objUSAShipment.PersonInCharge))
            {
                txtPersonInCharge.Text = objUSAShipment.PersonInCharge;
            }

        }

        protected void btnApply_OnClick(object sender, EventArgs e)
        {
            guardarDatosForm();
        }

        protected void btnDefaults_OnClick(object sender, EventArgs e)
        {
            LoginInfo loginInfo = getLoginInfo();
            USAShipmentBLL USAShipmentBLL = new USAShipmentBLL(loginInfo);

            // GenerateWithDefaults builds a proposed record for the partial shipment; only the
            // controls change, and nothing is stored until Apply is pressed.
            USAShipment objUSAShipment = USAShipmentBLL.GenerateWithDefaults(IdPartialShipment);
            establecerDatosDeControles(objUSAShipment);
        }

        /// <summary>
        /// Every dropdown value is parsed as an int, so a dropdown left on the placeholder stores
        /// -1. Empty date boxes become null, and other text is parsed with Convert.ToDateTime in
        /// the current culture.
        /// </summary>
        public void guardarDatosForm()
        {
            LoginInfo loginInfo = getLoginInfo();
            USAShipmentBLL USAShipmentBLL = new USAShipmentBLL(loginInfo);

            USAShipment objUSAShipment = new USAShipment();
            objUSAShipment.IdPartialShipment = IdPartialShipment;
            objUSAShipment.IdPortEntryCode = int.Parse(ddlEntryPort.SelectedValue);
            objUSAShipment.IdPortArrivalCode = int.Parse(ddlArrivalPort.SelectedValue);
            objUSAShipment.IdPortDestinationCode = int.Parse(ddlDestinationPort.SelectedValue);
            objUSAShipment.IdPortLading = int.Parse(ddlLadingPort.SelectedValue);
            objUSAShipment.IdEntryType = int.Parse(ddlEntryType.SelectedValue);
            objUSAShipment.IdInvoiceType = int.Parse(ddlInvoiceType.SelectedValue);
            objUSAShipment.IdTransportType = int.Parse(ddlTransportType.SelectedValue);
            objUSAShipment.IdConsignee = int.Parse(txtConsignee.valueID);
            objUSAShipment.ArrivalDate = String.IsNullOrEmpty(txtArrivalDate.Text) == true ? (DateTime?)null : Convert.ToDateTime(txtArrivalDate.Text);
            objUSAShipment.ManifestDate = String.IsNullOrEmpty(txtManifestDate.Text) == true ? (DateTime?)null : Convert.ToDateTime(txtManifestDate.Text);
            objUSAShipment.PersonInCharge = txtPersonInCharge.Text;

            // A hidden value of "-1" means there is no record yet. Insert's returned id is then
            // stored in the field, so a later Apply on the same page updates the record instead of
            // inserting again.
            if (hdnIdUSAShipment.Value == "-1")
            {
                hdnIdUSAShipment.Value = USAShipmentBLL.Insert(objUSAShipment).ToString();
            }
            else
            {
                objUSAShipment.IdUSAShipment = int.Parse(hdnIdUSAShipment.Value);
                USAShipmentBLL.Update(objUSAShipment);
            }

            // Reached only when the insert or update returned without an exception; the registered
            // script closes the popup once the response loads in the browser.
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "me", "window.close();", true);

        }

        /// <summary>
        /// Disables every editable control and both buttons, so neither Apply nor Defaults can be
        /// used for a shipment reported as modulated.
        /// </summary>
        public void BloquearCamposMercanciaLiberada() 
        {
            ddlEntryPort.Enabled=false;
            txtArrivalDate.Enabled=false;
            calArrivalDate.Enabled = false;
            ddlArrivalPort.Enabled = false;
            ddlTransportType.Enabled = false;
            txtManifestDate.Enabled = false;
            calManifestDate.Enabled = false;
            ddlLadingPort.Enabled = false;
            ddlDestinationPort.Enabled = false;
            ddlEntryType.Enabled = false;
            ddlInvoiceType.Enabled = false;
            txtConsignee.Enabled(false);
            txtPersonInCharge.Enabled = false;
            btnApply.Enabled = false;
            btnDefaults.Enabled = false;
        }
    }
}
