/*
 * A filter panel for a certificate-of-origin report log. Its text boxes, calendars, drop-downs and
 * radio list are mirrored into nullable properties stored in ViewState. On the first request,
 * Page_Load fills the three drop-downs, each with a "---" item at index 0 that reads as null.
 * getValues copies the user's input into the properties, turning blanks and index 0 into null, and
 * setValues writes given values back into the inputs. ClearFields resets only the inputs, so a
 * caller calls getValues afterwards to clear the properties too.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.Tools;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.WEB.UserControls;

namespace SupplyTrack.WEB.UserControls
{
    public partial class CertificateOfOriginReportLogFilter : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        // Lists are bound only on the first request; on postbacks their items and the user's
        // selection come back from view state, and rebinding would reset the selection to index 0.
        if (!this.Page.IsPostBack)
                fillDropDownLists();
        }

        #region propiedades
        public string FileName
        {
            get
            {
                // ViewState returns null for a key never set, so this check gives the same result
                // as the plain cast used by the other string properties.
                return this.ViewState["FileName"] == null ? null : (string)this.ViewState["FileName"];
            }
            set
            {
                this.ViewState["FileName"] = value;            
            }
        }

        public string PartNumber
        {
            get
            {
                return this.ViewState["PartNumber"] == null ? null : (string)this.ViewState["PartNumber"];
            }
            set
            {
                this.ViewState["PartNumber"] = value;
            }
        }

        public DateTime? StartDate
        {
            get
            {
                // Unboxing a missing key to DateTime? yields null, so each nullable property reads
                // null until it is set.
                return (DateTime?)this.ViewState["StartDate"];
            }
            set
            {
                this.ViewState["StartDate"] = value;
            }
        }

        public DateTime? EndDate
        {
            get
            {
                return (DateTime?)this.ViewState["EndDate"];
            }
            set
            {
                this.ViewState["EndDate"] = value;
            }
        }

        public string DUNSNumber
        {
            get
            {
                return (string)this.ViewState["DUNSNumber"];
            }
            set
            {
                this.ViewState["DUNSNumber"] = value;
            }
        }
        public int? NAFTACountry
        {
            get
            {
                return (int?)this.ViewState["NAFTACountry"];
            }
            set
            {
                this.ViewState["NAFTACountry"] = value;
            }
        }

        public string CertificateOfOrigen
        {
            get
            {
                return (string)this.ViewState["CertificateOfOrigen"];
            }
            set
            {
                this.ViewState["CertificateOfOrigen"] = value;
            }
        }

        public int? MfrCountry
        {
            get
            {
                return (int?)this.ViewState["MfrCountry"];
            }
            set
            {
                this.ViewState["MfrCountry"] = value;
            }
        }

        public int? CertificateStatus
        {
            get
            {
                return (int?)this.ViewState["CertificateStatus"];
            }
            set
            {
                this.ViewState["CertificateStatus"] = value;
            }
        }

        public DateTime? EffectiveDate
        {
            get
            {
                return (DateTime?)this.ViewState["EffectiveDate"];
            }
            set
            {
                this.ViewState["EffectiveDate"] = value;
            }
        }

        public DateTime? TerminationDate
        {
            get
            {
                return (DateTime?)this.ViewState["TerminationDate"];
            }
            set
            {
                this.ViewState["TerminationDate"] = value;
            }
        }
        public bool? ValidRegister
        {
            get
            {
                return (bool?)this.ViewState["ValidRegister"];
            }
            set
            {
                this.ViewState["ValidRegister"] = value;
            }
        }
        #endregion
        public void ClearFields()
        {
            txtFileName.Text = string.Empty;
            txtPartNum.Text = string.Empty;
            txtStartDate.Text = string.Empty;
            // DateTime.MinValue serves as "no date" for the calendars, as in setValues.
            CalendarStartDate.SelectedDate = DateTime.MinValue;
            txtDUNSNumber.Text = string.Empty;
            txtEndDate.Text = string.Empty;
            CalendarEndDate.SelectedDate = DateTime.MinValue;
            // Index 0 is the "---" placeholder added in fillDropDownLists.
            ddlNAFTACountry.SelectedIndex = 0;
            txtCertificateOfOrigin.Text = string.Empty;
            ddlMfrCountry.SelectedIndex = 0;
            ddlCertificateStatus.SelectedIndex = 0;
            txtEffectiveDate.Text = string.Empty;
            txtTerminationDate.Text = string.Empty;
            // Index 0 makes getValues set ValidRegister to null.
            rblValidRegister.SelectedIndex = 0;
        }
        
        public void getValues()
        {
            // Text is trimmed, and a blank or whitespace-only box becomes null rather than an
            // empty string, so callers can test each filter with a null check.
            FileName = string.IsNullOrWhiteSpace(txtFileName.Text) ? null : txtFileName.Text.Trim();
            PartNumber = string.IsNullOrWhiteSpace(txtPartNum.Text) ? null : txtPartNum.Text.Trim();
            // The date comes from the calendar, not the text box: the text only decides whether a
            // date is used, so typed text that differs from the calendar's selection is ignored.
            StartDate = string.IsNullOrWhiteSpace(txtStartDate.Text) ? (DateTime?)null : CalendarStartDate.SelectedDate;
            EndDate = string.IsNullOrWhiteSpace(txtEndDate.Text) ? (DateTime?)null : CalendarEndDate.SelectedDate;
            DUNSNumber = string.IsNullOrWhiteSpace(txtDUNSNumber.Text) ? null : txtDUNSNumber.Text.Trim();
            // Index 0 gives null; any other item's value is parsed, so an item with value "7"
            // yields 7, and a non-numeric value would throw FormatException.
            NAFTACountry = (ddlNAFTACountry.SelectedIndex == 0) ? (int?)null : int.Parse(ddlNAFTACountry.SelectedValue);
            CertificateOfOrigen = string.IsNullOrWhiteSpace(txtCertificateOfOrigin.Text) ? null : txtCertificateOfOrigin.Text.Trim();
            MfrCountry = (ddlMfrCountry.SelectedIndex == 0) ? (int?)null : int.Parse(ddlMfrCountry.SelectedValue);
            CertificateStatus = (ddlCertificateStatus.SelectedIndex == 0) ? (int?)null : int.Parse(ddlCertificateStatus.SelectedValue);
            EffectiveDate = string.IsNullOrWhiteSpace(txtEffectiveDate.Text) ? (DateTime?)null : CalEffectiveDate.SelectedDate;
            TerminationDate = string.IsNullOrWhiteSpace(txtTerminationDate.Text) ? (DateTime?)null : CalTerminationDate.SelectedDate;
            // Maps the radio position to a tri-state flag: 1 gives true, 2 gives false, and 0 or
            // no selection (-1) gives null.
            switch (rblValidRegister.SelectedIndex)
            {
                case 1:
                    ValidRegister = true;
                    break;
                case 2:
                    ValidRegister = false;
                    break;
                default:
                    ValidRegister = null;
                    break;
            }
        }

        public void setValues(string _fileName, string _partNumber, DateTime? _startDate, DateTime? _endDate, string _DUNSNumber, int? _NAFTACountry, string _CertificateOrigen, int? _MfrCountry, int? _CertificationStatus, DateTime? _EffectiveDate, DateTime? _TerminationDate, bool? _ValidRegistros)
        {
            // The chained assignment sets the property and the text box to the same value; a null
            // argument leaves the box empty, because TextBox.Text reads back an empty string after
            // null.
            txtFileName.Text = FileName = _fileName;
            txtPartNum.Text = PartNumber = _partNumber;
            txtDUNSNumber.Text = DUNSNumber = _DUNSNumber;
            txtCertificateOfOrigin.Text = CertificateOfOrigen = _CertificateOrigen;
            NAFTACountry = _NAFTACountry;
            // null selects the placeholder; otherwise the number is matched against item values,
            // and DropDownList throws if no item has that value.
            if (!_NAFTACountry.HasValue)
                ddlNAFTACountry.SelectedIndex = 0;
            else
                ddlNAFTACountry.SelectedValue = _NAFTACountry.ToString();

            // MfrCountry and CertificateStatus are written only to their drop-downs here; their
            // properties change when getValues next runs.
            if (!_MfrCountry.HasValue)
                ddlMfrCountry.SelectedIndex = 0;
            else
                ddlMfrCountry.SelectedValue = _MfrCountry.ToString();

            if (!_CertificationStatus.HasValue)
                ddlCertificateStatus.SelectedIndex = 0;
            else
                ddlCertificateStatus.SelectedValue = _CertificationStatus.ToString();

            EffectiveDate = _EffectiveDate;
            // Only the calendars receive the dates, with DateTime.MinValue for null; the date text
            // boxes are left as they are.
            CalEffectiveDate.SelectedDate = !_EffectiveDate.HasValue ? DateTime.MinValue : _EffectiveDate.Value;

            TerminationDate = _TerminationDate;
            CalTerminationDate.SelectedDate = !_TerminationDate.HasValue ? DateTime.MinValue : _TerminationDate.Value;

            ValidRegister = _ValidRegistros;
            // Reads back the property just set: true selects index 1, false index 2 and null index
            // 0, the inverse of the mapping in getValues.
            if (!ValidRegister.HasValue)
            {
                rblValidRegister.SelectedIndex = 0;
            }
            else { 
                rblValidRegister.SelectedIndex = ValidRegister.Value ? 1: 2;
            }
            StartDate = _startDate;
            CalendarStartDate.SelectedDate = !StartDate.HasValue ? DateTime.MinValue : StartDate.Value;

            EndDate = _endDate;
            CalendarEndDate.SelectedDate = !_endDate.HasValue ? DateTime.MinValue : EndDate.Value;
        }

        protected void fillDropDownLists()
        {
            // The login's culture picks the NAFTA text column and is passed to the status query.
            LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;

            //Dll Países 
            ddlMfrCountry.DataSource = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, int.MinValue, 1, true, Session["culture"].ToString()).Tables[0];
            // The country list comes from the catalog query, using the culture in
            // Session["culture"], which must be set or ToString() throws; the first table of the
            // result is bound.
            ddlMfrCountry.DataValueField = "IdCatalogo";
            ddlMfrCountry.DataTextField = "Nombre";
            ddlMfrCountry.DataBind();
            // The placeholder is inserted after DataBind so binding does not drop it; its value
            // "0" is never parsed, since getValues checks the index first.
            ddlMfrCountry.Items.Insert(0, "---");
            ddlMfrCountry.Items[0].Value = "0";
            ddlMfrCountry.SelectedIndex = 0;

            CatalogoBLL bllClass = new CatalogoBLL(loginInfo);
            ddlNAFTACountry.DataSource = bllClass.SelectPaisesTLCAN();
            ddlNAFTACountry.DataValueField = "IdCatalogo";

            // Only "en-US" shows the Name column; every other culture shows Nombre.
            if (loginInfo.Culture.Equals("en-US"))
                ddlNAFTACountry.DataTextField = "Name";
            else
                ddlNAFTACountry.DataTextField = "Nombre";

            ddlNAFTACountry.DataBind();
            ddlNAFTACountry.Items.Insert(0, "---");
            ddlNAFTACountry.Items[0].Value = "0";
            ddlNAFTACountry.SelectedIndex = 0;

            CertificateOriginStatusBLL _bll = new CertificateOriginStatusBLL(loginInfo);
            // Statuses are fetched for the login's culture and show their Code, with
            // IdCertificateOriginStatus as the value that getValues parses.
            ddlCertificateStatus.DataSource = _bll.SelectAllCertificateOriginStatus(loginInfo.Culture);
            ddlCertificateStatus.DataValueField = "IdCertificateOriginStatus";
            ddlCertificateStatus.DataTextField = "Code";
            ddlCertificateStatus.DataBind();
            ddlCertificateStatus.Items.Insert(0, "---");
            ddlCertificateStatus.Items[0].Value = "0";
            ddlCertificateStatus.SelectedIndex = 0;
        }
    }
}
