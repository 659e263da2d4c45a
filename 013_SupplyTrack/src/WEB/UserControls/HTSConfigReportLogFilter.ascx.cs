/*
 * Filter inputs for an HTS configuration log report. Each filter value lives in ViewState, so it
 * survives postbacks separately from the input controls. getValues copies the controls into the
 * properties: blank text becomes null, the radio list's positions become null, true or false, and
 * empty date boxes become null. setValues does the reverse and writes both the properties and the
 * controls. ClearFields resets only the controls and leaves the stored properties as they are
 * until the next getValues.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Brimelor.Shared.DataAccesLayer;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using Brimelor.Shared.Objects;

namespace SupplyTrack.WEB.UserControls
{
    public partial class HTSConfigReportLogFilter : System.Web.UI.UserControl
    {

        protected void Page_Load(object sender, EventArgs e)
        {

        }

        public string FileName
        {
            get 
            {
                // FileName and PartNumber read back as an empty string when unset or set to null,
                // whereas the other string properties return null.
                return ViewState["FileName"] == null ? string.Empty : (string)ViewState["FileName"];
            }
            set
            {
                ViewState["FileName"] = value;
            }
        }

        public string PartNumber
        {
            get
            {
                return ViewState["PartNumber"] == null ? string.Empty : (string)ViewState["PartNumber"];
            }
            set
            {
                ViewState["PartNumber"] = value;
            }
        }

        /// <summary>
        /// The nullable cast makes a missing ViewState entry read as null instead of throwing.
        /// </summary>
        public DateTime? StartDate
        {
            get 
            {
                return (DateTime?)ViewState["StartDate"];
            }
            set
            {
                ViewState["StartDate"] = value;
            }
        }

        public DateTime? EndDate
        {
            get
            {
                return (DateTime?)ViewState["EndDate"];
            }
            set
            {
                ViewState["EndDate"] = value;
            }
        }

        public string PartDescSpanish
        {
            get
            {
                return ViewState["PartDescSpanish"] == null ? null : (string)ViewState["PartDescSpanish"];
            }
            set
            {
                ViewState["PartDescSpanish"] = value;
            }
        }

        public string PartDescEnglish
        {
            get 
            {
               return (string)ViewState["PartDescEnglish"];
            }
            set
            {
                ViewState["PartDescEnglish"] = value;
            }
        }

        public string UM 
        {
            get 
            {
                return (string)ViewState["UM"];
            }
            set
            {
                ViewState["UM"] = value;
            }
        }

        public string USHTSCode 
        {
            get
            {
                return (string)ViewState["USHTSCode"];
            }
            set
            {
                ViewState["USHTSCode"] = value;
            }
        }

        public string ImpMexHTSCode 
        {
            get
            {
                return (string)ViewState["ImpMexHTSCode"];
            }
            set
            {
                ViewState["ImpMexHTSCode"] = value;
            }
        }

        public string ExpMexHTSCode 
        {
            get
            {
                return (string)ViewState["ExpMexHTSCode"];
            }
            set
            {
                ViewState["ExpMexHTSCode"] = value;
            }
        }

        public string CanHTSCode
        {
            get
            {
                return (string)ViewState["CanHTSCode"];
            }
            set
            {
                ViewState["CanHTSCode"] = value;
            }
        }

        public Boolean? ValidRegister 
        {
            get
            {
                return (Boolean?)ViewState["ValidRegister"];
            }
            set
            {
                ViewState["ValidRegister"] = value;
            }
        }

        /// <summary>
        /// Selects radio index 0, which getValues reads as null. Sets both calendars to
        /// DateTime.MinValue, the same value setValues uses for a missing date.
        /// </summary>
        public void ClearFields()
        {
            this.txtFileName.Text = string.Empty;
            this.txtPartNumber.Text = string.Empty;
            this.txtStartDate.Text = string.Empty;
            this.txtPartDescriptionSpa.Text = string.Empty;
            this.txtEndDate.Text = string.Empty;
            this.txtPartDescriptionEng.Text = string.Empty;
            this.txtUnitOfMeasurement.Text = string.Empty;
            this.txtMXHTSCodeImp.Text = string.Empty;
            this.txtMXHTSCodeExp.Text = string.Empty;
            this.txtUSHTSCode.Text = string.Empty;
            this.txtCanHTSCode.Text = string.Empty;
            this.rblValidRegister.SelectedIndex = 0;
            this.CalendarEndDate.SelectedDate = DateTime.MinValue;
            this.CalendarStartDate.SelectedDate = DateTime.MinValue;
        }

        /// <summary>
        /// The properties change only here or in setValues, so after user input call this first and
        /// then read them.
        /// </summary>
        public void getValues()
        {
            // Whitespace-only input is stored as null, not as an empty string; FileName and
            // PartNumber still read back as empty through their getters.
            this.FileName = string.IsNullOrWhiteSpace(this.txtFileName.Text) ? null : this.txtFileName.Text.Trim();
            this.PartNumber = string.IsNullOrWhiteSpace(this.txtPartNumber.Text) ? null : this.txtPartNumber.Text.Trim();
            this.PartDescSpanish = string.IsNullOrWhiteSpace(this.txtPartDescriptionSpa.Text) ? null : this.txtPartDescriptionSpa.Text.Trim();
            this.PartDescEnglish = string.IsNullOrWhiteSpace(this.txtPartDescriptionEng.Text) ? null : this.txtPartDescriptionEng.Text.Trim();
            this.UM = string.IsNullOrWhiteSpace(this.txtUnitOfMeasurement.Text) ? null : this.txtUnitOfMeasurement.Text.Trim();
            this.USHTSCode = string.IsNullOrWhiteSpace(this.txtUSHTSCode.Text) ? null : this.txtUSHTSCode.Text.Trim();
            this.ImpMexHTSCode = string.IsNullOrWhiteSpace(this.txtMXHTSCodeImp.Text) ? null : this.txtMXHTSCodeImp.Text.Trim();
            this.ExpMexHTSCode = string.IsNullOrWhiteSpace(this.txtMXHTSCodeExp.Text) ? null : this.txtMXHTSCodeExp.Text.Trim();
            this.CanHTSCode = string.IsNullOrWhiteSpace(this.txtCanHTSCode.Text) ? null : this.txtCanHTSCode.Text.Trim();

            // Index 1 means true and index 2 means false; index 0, or -1 when nothing is selected,
            // gives null.
            switch (this.rblValidRegister.SelectedIndex)
            {
                case 1:
                    this.ValidRegister = true;
                    break;
                case 2:
                    this.ValidRegister = false;
                    break;
                default:
                    this.ValidRegister = null;
                    break;
            }
            // The text box only decides whether a date is present; the value itself comes from the
            // calendar's SelectedDate.
            if (string.IsNullOrWhiteSpace(this.txtStartDate.Text))
                this.StartDate = null;
            else
                this.StartDate = this.CalendarStartDate.SelectedDate;

            if (string.IsNullOrWhiteSpace(this.txtEndDate.Text))
                this.EndDate = null;
            else
                this.EndDate = this.CalendarEndDate.SelectedDate;
        }


        /// <summary>
        /// Writes one set of values into both the ViewState properties and the matching controls.
        /// </summary>
        public void setValues(
            string _fileName,
            string _partNumber,
            string _partDescSpanish,
            string _partDescEnglish,
            string _um,
            string _USHTSCode,
            string _ImpMexHTSCode,
            string _ExpMexHTSCode,
            string _CanHTSCode,
            Boolean? _ValidRegister,
            DateTime? _StartDate,
            DateTime? _EndDate)
        {
            // The chained assignment gives the text box the argument itself, so a null argument
            // leaves the box empty while the property stores null.
            this.txtFileName.Text = this.FileName = _fileName;
            this.txtPartNumber.Text = this.PartNumber = _partNumber;
            this.txtPartDescriptionSpa.Text = this.PartDescSpanish = _partDescSpanish;
            this.txtPartDescriptionEng.Text = this.PartDescEnglish = _partDescEnglish;
            this.txtUnitOfMeasurement.Text = this.UM = _um;
            this.txtUSHTSCode.Text = this.USHTSCode = _USHTSCode;
            this.txtMXHTSCodeImp.Text = this.ImpMexHTSCode = _ImpMexHTSCode;
            this.txtMXHTSCodeExp.Text = this.ExpMexHTSCode = _ExpMexHTSCode;
            this.txtCanHTSCode.Text = this.CanHTSCode = _CanHTSCode;

            this.ValidRegister = _ValidRegister;
            if (!ValidRegister.HasValue)
            {
                this.rblValidRegister.SelectedIndex = 0;
            }
            else
            {
                // Mirrors getValues: true selects index 1 and false selects index 2, so the value
                // reads back the same after getValues.
                this.rblValidRegister.SelectedIndex = ValidRegister.Value ? 1 : 2;
            }

            this.StartDate = _StartDate;
            // A missing date sets the calendar to DateTime.MinValue, the same as ClearFields does.
            if (!StartDate.HasValue)
                this.CalendarStartDate.SelectedDate = DateTime.MinValue;
            else
                this.CalendarStartDate.SelectedDate = StartDate.Value;

            this.EndDate = _EndDate;
            if (!EndDate.HasValue)
                this.CalendarEndDate.SelectedDate = DateTime.MinValue;
            else
                this.CalendarEndDate.SelectedDate = EndDate.Value;
        }
    }
}
