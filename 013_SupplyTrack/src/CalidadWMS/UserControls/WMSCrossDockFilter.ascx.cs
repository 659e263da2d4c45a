/*
 * Holds the cross-dock search filter's criteria. The code-behind stores each criterion in
 * ViewState under a key matching its property name, so the values survive postbacks. Each getter
 * returns -1 for an id and string.Empty for text when nothing has been stored. Callers run
 * getValues to copy the current control contents into those properties, and ClearFields to empty
 * the controls. Each PreRender rebuilds lblMessage from the errors reported by whichever search
 * lookups the user has filled in.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using WebControlsEx;

namespace SupplyTrack.WEB.UserControls
{
    public partial class WMSCrossDockFilter : System.Web.UI.UserControl
    {

        /// <summary>
        /// Ids read back as -1 until getValues has stored one. The same default applies to every
        /// int property below, so -1 is the filter's "no selection" value.
        /// </summary>
        public int IdOrdenCompra
        {
            get
            {
                object o = ViewState["IdOrdenCompra"];
                return (o == null) ? -1 : (int)o;
            }
            // The setter reads the order search control's ObjectId directly, so the value being
            // assigned is not what is stored. Every setter in this control follows the same
            // pattern, each with its own control.
            set { ViewState["IdOrdenCompra"] = CtrlSearchOrderWMSReception.ObjectId;  }
        }

        public int IdRelease
        {
            get
            {
                object o = ViewState["IdRelease"];
                return (o == null) ? -1 : (int)o;
            }
            set { ViewState["IdRelease"] = CtrlSearchReleaseWMSReception.ObjectId; }
        }
        public int IdInvoice
        {
            get
            {
                object o = ViewState["IdInvoice"];
                return (o == null) ? -1 : (int)o;
            }
            set { ViewState["IdInvoice"] = CtrlSearchInvoiceWMSReception.ObjectId; }
        }
        public int IdPart
        {
            get
            {
                object o = ViewState["IdPart"];
                return (o == null) ? -1 : (int)o;
            }
            set { ViewState["IdPart"] = CtrlSearchPartModelWMSReception.ObjectId; }
        }
        public int IdTransportD
        {
            get
            {
                object o = ViewState["IdTransportD"];
                return (o == null) ? -1 : (int)o;
            }
            set { ViewState["IdTransportD"] = CtrlSearchBLWMSReception.ObjectId; }
        }

        public int IdReception
        {
            get
            {
                object o = ViewState["IdReception"];
                return (o == null) ? -1 : (int)o;
            }
            set { ViewState["IdReception"] = CtrlSearchWMSReception.ObjectId; }
        }

        /// <summary>
        /// Text criteria default to string.Empty, so callers never get null back, even after
        /// getValues assigns null.
        /// </summary>
        public string Serie
        {
            get
            {
                object o = ViewState["Serie"];
                return (o == null) ? string.Empty : (string)o;
            }
            set { ViewState["Serie"] = txtSerieInvoiceWMSReception.Text; }
        }

        public string InvoiceDate
        {
            get
            {
                object o = ViewState["InvoiceDate"];
                return (o == null) ? string.Empty : (string)o;
            }
            set
            {
                ViewState["InvoiceDate"] = txtInvoiceDateWMSReception.Text;
            }
        }

        public string StartDate
        {
            get
            {
                object o = ViewState["StartDate"];
                return (o == null) ? string.Empty : (string)o;
            }
            set { ViewState["StartDate"] = txtFromWMSReception.Text; }
        }

        public string EndDate
        {
            get
            {
                object o = ViewState["EndDate"];
                return (o == null) ? string.Empty : (string)o;
            }
            set { ViewState["EndDate"] = txtToWMSReception.Text; }
        }

        public int IdInvoiceTemp
        {
            get
            {
                object o = ViewState["IdInvoiceTemp"];
                return (o == null) ? -1 : (int)o;
            }
            set { ViewState["IdInvoiceTemp"] = CtrlSearchInvoiceTemporaryWMSReception.ObjectId; }
        }

        /// <summary>
        /// Holds the radio list's SelectedValue, which is an empty string when no option is chosen,
        /// so an unselected status reads back as string.Empty.
        /// </summary>
        public string Status
        {
            get
            {
                object o = ViewState["Status"];
                return (o == null) ? string.Empty : (string)o;
            }
            set { ViewState["Status"] = rblStatus.SelectedValue; }
        }

        public string Vehicle
        {
            get
            {
                object o = ViewState["Vehicle"];
                return (o == null) ? string.Empty : (string)o;
            }
            set { ViewState["Vehicle"] = txtVehicle.Text; }
        }

        /// <summary>
        /// Maps an autocomplete id that is empty or "0" to -1, matching the other ids' "no
        /// selection" value. Any other text goes through int.Parse, which throws FormatException if
        /// it is not a whole number.
        /// </summary>
        public int IdSupplier
        {
            get
            {
                object o = ViewState["IdSupplier"];
                return (o == null) ? -1 : (int)o;
            }
            set { ViewState["IdSupplier"] = (string.IsNullOrEmpty(txtSupplier.valueID) || txtSupplier.valueID == "0" ) ? -1 : int.Parse(txtSupplier.valueID); }
        }

        public string CDNumber
        {
            get
            {
                object o = ViewState["CDNumber"];
                return (o == null) ? string.Empty : (string)o;
            }
            set { ViewState["CDNumber"] = txtCDNumber.Text; }
        }

        public string Custom
        {
            get
            {
                object o = ViewState["Custom"];
                return (o == null) ? string.Empty : (string)o;
            }
            set { ViewState["Custom"] = txtCustom.Text; }
        }

        public string Patent
        {
            get
            {
                object o = ViewState["Patent"];
                return (o == null) ? string.Empty : (string)o;
            }
            set { ViewState["Patent"] = txtPatent.Text; }
        }
        public string Code
        {
            get
            {
                object o = ViewState["Code"];
                return (o == null) ? string.Empty : (string)o;
            }
            set { ViewState["Code"] = txtCode.Text; }
        }
        public string GALDARIONumber
        {
            get
            {
                object o = ViewState["GALDARIONumber"];
                return (o == null) ? string.Empty : (string)o;
            }
            set { ViewState["GALDARIONumber"] = txtGALDARIONumber.Text; }
        }

        public string DispatchDate
        {
            get
            {
                object o = ViewState["DispatchDate"];
                return (o == null) ? string.Empty : (string)o;
            }
            set { ViewState["DispatchDate"] = txtDispatchDate.Text; }
        }

        protected void Page_Load(object sender, EventArgs e){
        }

        /// <summary>
        /// Errors are rebuilt in PreRender, after postback event handlers have run, so the label
        /// reflects the lookups' final state for this request.
        /// </summary>
        protected void Page_PreRender(object sender, EventArgs e)
        {
            getErrors();
        }

        protected void Page_Unload(object sender, EventArgs e){            
        }

        /// <summary>
        /// Captures every criterion from the controls into ViewState in one pass. Call it after the
        /// user edits the form and before reading the properties; otherwise they return whatever
        /// was captured on an earlier request.
        /// </summary>
        public void getValues() {
            // Each setter reads its text box again rather than the value passed in. An empty box
            // therefore stores an empty string instead of the null assigned here, and the getter
            // returns string.Empty either way.
            StartDate = string.IsNullOrEmpty(txtFromWMSReception.Text) ? null : txtFromWMSReception.Text;
            EndDate = string.IsNullOrEmpty(txtToWMSReception.Text) ? null : txtToWMSReception.Text;
            InvoiceDate = string.IsNullOrEmpty(txtInvoiceDateWMSReception.Text) ? null : txtInvoiceDateWMSReception.Text;
            DispatchDate = string.IsNullOrEmpty(txtDispatchDate.Text) ? null : txtDispatchDate.Text;
            IdOrdenCompra = CtrlSearchOrderWMSReception.ObjectId;
            IdRelease = CtrlSearchReleaseWMSReception.ObjectId;
            IdInvoice = CtrlSearchInvoiceWMSReception.ObjectId;
            IdPart = CtrlSearchPartModelWMSReception.ObjectId;
            IdTransportD = CtrlSearchBLWMSReception.ObjectId;
            IdReception = CtrlSearchWMSReception.ObjectId;
            Serie = string.IsNullOrEmpty(txtSerieInvoiceWMSReception.Text) ? null : txtSerieInvoiceWMSReception.Text;
            IdInvoiceTemp = CtrlSearchInvoiceTemporaryWMSReception.ObjectId;
            CDNumber = string.IsNullOrEmpty(txtCDNumber.Text) ? null : txtCDNumber.Text;
            Status = string.IsNullOrEmpty(rblStatus.SelectedValue) ? null : rblStatus.SelectedValue;
            Vehicle = string.IsNullOrEmpty(txtVehicle.Text) ? null : txtVehicle.Text;
            Custom = string.IsNullOrEmpty(txtCustom.Text) ? null : txtCustom.Text;
            Patent = string.IsNullOrEmpty(txtPatent.Text) ? null : txtPatent.Text;
            Code = string.IsNullOrEmpty(txtCode.Text) ? null : txtCode.Text;
            GALDARIONumber = string.IsNullOrEmpty(txtGALDARIONumber.Text) ? null : txtGALDARIONumber.Text;
            // The same empty-or-"0" test as the setter. If the autocomplete holds non-numeric
            // text, int.Parse throws here before the setter runs.
            IdSupplier = (string.IsNullOrEmpty(txtSupplier.valueID) || txtSupplier.valueID == "0") ? -1 : int.Parse(txtSupplier.valueID);
        }

        /// <summary>
        /// Resets the visible controls only. The ViewState-backed properties keep their last
        /// captured values until getValues runs again.
        /// </summary>
        public void ClearFields()
        {
            lblMessage.Text = ""; 
            CtrlSearchOrderWMSReception.Clear();
            CtrlSearchInvoiceWMSReception.Clear();
            CtrlSearchBLWMSReception.Clear();
            txtSerieInvoiceWMSReception.Text = string.Empty;
            txtFromWMSReception.Text = string.Empty;
            // DateTime.MinValue serves as the "no date" value for each calendar, paired with
            // emptying the text box that shows it.
            CalendarFromWMSReception.SelectedDate = DateTime.MinValue;
            txtToWMSReception.Text = string.Empty;
            CalendarToWMSReception.SelectedDate = DateTime.MinValue;
            CtrlSearchReleaseWMSReception.Clear();
            CtrlSearchPartModelWMSReception.Clear();
            CtrlSearchWMSReception.Clear();
            txtInvoiceDateWMSReception.Text = string.Empty;
            calInvoiceDateWMSReception.SelectedDate = DateTime.MinValue;
            CtrlSearchInvoiceTemporaryWMSReception.Clear();
            txtVehicle.Text = string.Empty;
            txtCDNumber.Text = string.Empty;
            txtCode.Text = string.Empty;
            txtCustom.Text = string.Empty;
            txtGALDARIONumber.Text = string.Empty;
            txtPatent.Text = string.Empty;
            txtDispatchDate.Text = string.Empty;
            CalendarDispatchDate.SelectedDate = DateTime.MinValue;
            txtSupplier.Clear();
        }
        /// <summary>
        /// Collects the lookup errors into lblMessage in a fixed order, prefixing each with
        /// "&lt;br/&gt;". For example, a bad order number and a bad reception number yield
        /// "&lt;br/&gt;orderError&lt;br/&gt;receptionError".
        /// </summary>
        public void getErrors()
        {
            // Starting from an empty label keeps repeated calls from stacking duplicate messages.
            lblMessage.Text = ""; 
            // A lookup's error counts only when the user entered a reference number in it, so
            // empty search boxes never add a message.
            if (!string.IsNullOrEmpty(CtrlSearchOrderWMSReception.ReferenceNumber) && !string.IsNullOrEmpty(CtrlSearchOrderWMSReception.getError()))
            {
                lblMessage.Text += "<br/>" + CtrlSearchOrderWMSReception.getError();
            }
            if (!string.IsNullOrEmpty(CtrlSearchReleaseWMSReception.ReferenceNumber) && !string.IsNullOrEmpty(CtrlSearchReleaseWMSReception.getError()))
            {
                lblMessage.Text += "<br/>" + CtrlSearchReleaseWMSReception.getError();
            }
            if (!string.IsNullOrEmpty(CtrlSearchInvoiceWMSReception.ReferenceNumber) && !string.IsNullOrEmpty(CtrlSearchInvoiceWMSReception.getError()))
            {
                lblMessage.Text += "<br/>" + CtrlSearchInvoiceWMSReception.getError();
            }
            if (!string.IsNullOrEmpty(CtrlSearchPartModelWMSReception.ReferenceNumber) && !string.IsNullOrEmpty(CtrlSearchPartModelWMSReception.getError()))
            {
                lblMessage.Text += "<br/>" + CtrlSearchPartModelWMSReception.getError();
            }
            if (!string.IsNullOrEmpty(CtrlSearchBLWMSReception.ReferenceNumber) && !string.IsNullOrEmpty(CtrlSearchBLWMSReception.getError()))
            {
                lblMessage.Text += "<br/>" + CtrlSearchBLWMSReception.getError();
            }
            if (!string.IsNullOrEmpty(CtrlSearchWMSReception.ReferenceNumber) && !string.IsNullOrEmpty(CtrlSearchWMSReception.getError()))
            {
                lblMessage.Text += "<br/>" + CtrlSearchWMSReception.getError();
            }
            if (!string.IsNullOrEmpty(CtrlSearchInvoiceTemporaryWMSReception.ReferenceNumber) && !string.IsNullOrEmpty(CtrlSearchInvoiceTemporaryWMSReception.getError()))
            {
                lblMessage.Text += "<br/>" + CtrlSearchInvoiceTemporaryWMSReception.getError();
            }
        }
    }
}
