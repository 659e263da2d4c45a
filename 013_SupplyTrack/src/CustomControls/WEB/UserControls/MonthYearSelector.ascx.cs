/*
 * A month-and-year input made of a month drop-down and a year text box, exposed through the base
 * value-control members so a form can handle it as one field. MonthValue and YearValue turn the
 * two inputs into nullable ints, and Value, IsEmpty and Validate are built on them. Required is
 * stored as the RequiredField CSS class on both inputs. OnPreRender reads Required and
 * ValidationGroup to build the browser-side validator, so both must be set before pre-render to
 * reach the page.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.Tools;

namespace SupplyTrack.WEB.UserControls
{
    public partial class MonthYearSelector : AbstractValueControl
    {
        public int? MonthValue
        {
            get
            {
                // A blank selection reads as null rather than failing the parse, so callers can
                // tell "not chosen" apart from "invalid".
                if (String.IsNullOrWhiteSpace(ddlMonth.SelectedValue))
                {
                    return null;
                }

                // Any parse failure is rethrown as a general Exception carrying the localized
                // InvalidMonth message, with the original kept as the inner exception.
                try
                {
                    return Int32.Parse(ddlMonth.SelectedValue);
                }
                catch (Exception exc)
                {
                    throw new Exception(Resources.SupplyTrack.InvalidMonth, exc);
                }
            }
            set
            {
                // Only 1 to 12 are accepted; for example 13 falls through to the last branch and
                // throws, while null selects the empty-value item.
                if (value.HasValue && value.Value >= 1 && value.Value <= 12)
                {
                    ddlMonth.SelectedValue = value.ToString();
                }
                else if (!value.HasValue)
                {
                    // DropDownList matches SelectedValue against its items, so this needs an item
                    // whose value is empty; the getter reads that item back as null.
                    ddlMonth.SelectedValue = String.Empty;
                }
                else
                {
                    throw new Exception(Resources.SupplyTrack.InvalidMonth);
                }
            }
        }

        public int? YearValue
        {
            get
            {
                // Blank text reads as null; non-numeric text such as "abc" throws with the
                // InvalidYear message.
                if (String.IsNullOrWhiteSpace(txtYear.Text))
                {
                    return null;
                }

                try
                {
                    return Int32.Parse(txtYear.Text);
                }
                catch (Exception exc)
                {
                    throw new Exception(Resources.SupplyTrack.InvalidYear, exc);
                }
            }
            set
            {
                // Any number is stored as text with no range check; the 1000 to 9999 range is
                // checked only by the browser function built in OnPreRender.
                if (!value.HasValue)
                {
                    txtYear.Text = String.Empty;
                }
                else
                {
                    txtYear.Text = value.ToString();
                }
            }
        }

        #region AbstractFieldControl Members

        public override bool Enabled
        {
            get
            {
                // Reads only the month drop-down; the setter keeps both inputs in step, so the
                // answer matches as long as nothing else changes them.
                return ddlMonth.Enabled;
            }
            set
            {
                ddlMonth.Enabled = value;
                txtYear.Enabled = value;
            }
        }

        public override bool Required
        {
            get
            {
                // The flag exists only as the RequiredField class, which also styles both inputs;
                // the getter reads the month's class alone, so any other class on it reads as not
                // required.
                return ddlMonth.CssClass == "RequiredField";
            }
            set
            {
                if (value)
                {
                    ddlMonth.CssClass = "RequiredField";
                    txtYear.CssClass = "RequiredField";
                }
                else
                {
                    ddlMonth.CssClass = null;
                    txtYear.CssClass = null;
                }
            }
        }

        public override System.Web.UI.WebControls.Unit Width
        {
            get
            {
                // Width is only remembered in ViewState and falls back to DefaultWidth when never
                // set; nothing in this class applies it to the child inputs.
                object viewStateResult = ViewState["Width"];

                if (viewStateResult is Unit)
                {
                    return (Unit)viewStateResult;
                }
                else
                {
                    return DefaultWidth;
                }
            }
            set
            {
                ViewState["Width"] = value;
            }
        }

        public override string ValidationGroup
        {
            get
            {
                return validator.ValidationGroup;
            }
            set
            {
                validator.ValidationGroup = value;
            }
        }

        public override bool IsEmpty()
        {
            // Empty only when both inputs are blank; a month alone or a year alone makes the
            // control non-empty.
            return (
                String.IsNullOrWhiteSpace(ddlMonth.SelectedValue) &&
                String.IsNullOrWhiteSpace(txtYear.Text)
            );
        }

        public override object Value
        {
            get
            {
                // Two-element nullable array, month first; reading it throws if the year text is
                // not a number.
                return new int?[] { MonthValue, YearValue };
            }
            set
            {
                // Accepts a DateTime, or an int[] of at least two elements read as month then year
                // with extra elements ignored; for example new int[] { 13, 5 } throws through the
                // MonthValue setter, and anything else, null included, throws InvalidValue.
                if (value is System.DateTime)
                {
                    System.DateTime date = (System.DateTime)value;

                    MonthValue = date.Month;
                    YearValue = date.Year;
                }
                else if (value is int[] && ((int[])value).Length >= 2)
                {
                    int[] values = (int[])value;

                    MonthValue = values[0];
                    YearValue = values[1];
                }
                else
                {
                    throw new Exception(Resources.SupplyTrack.InvalidValue);
                }
            }
        }

        public override void Clear()
        {
            ddlMonth.SelectedValue = String.Empty;
            txtYear.Text = String.Empty;
        }

        #endregion AbstractFieldControl Members

        #region Event Handlers

        protected override void OnPreRender(EventArgs e)
        {
            // Built here so the script uses the final Required value and validation group and the
            // children's final ClientIDs.
            base.OnPreRender(e);

            validator.ErrorMessage = "<img src=\"" + Urls.Image_Required() + "\" class=\"ImagenError\">";
            validator.ToolTip = Required ? Resources.SupplyTrack.RequiredField : Resources.SupplyTrack.InvalidValue;
            // If either input has a value, both must be valid: month 3 with a blank year fails
            // because "" >= 1000 is false. If both are blank, the check passes unless the control
            // is required.
            validator.ClientValidationFunction = (@"(function(source,arguments) {
				var month = document.getElementById('" + ddlMonth.ClientID + @"');
				var year = document.getElementById('" + txtYear.ClientID + @"');
				var required = " + (Required ? "true" : "false") + @";
				
				if(month && year) {
					var monthValue = month.value;
					var yearValue = year.value;

					var monthValid = (monthValue >= 1 && monthValue <= 12);
					var yearValid = (yearValue >= 1000 && yearValue <= 9999);

					arguments.IsValid = (monthValue || yearValue) ? (monthValid && yearValid) : (!required);
				}
			})").Replace("\n", " "); // Mono writes the expando as it is: a line break would end its script string
            // Re-runs the validator in the browser whenever the month changes, skipped when the
            // validation script is absent; the year box gets no such handler.
            ddlMonth.Attributes["onchange"] = "if(ValidatorValidate) { ValidatorValidate(document.getElementById('" + validator.ClientID + "'), '" + validator.ValidationGroup + "', null) }";
        }

        #endregion Event Handlers

        public override void Validate()
        {
            // When required, both parts must parse to a value; otherwise an empty control passes.
            if (Required && !(YearValue != null && MonthValue != null))
            {
                throw new Exception(Resources.SupplyTrack.RequiredMonthYear);
            }
            else if (!(MonthValue == null || (MonthValue >= 1 && MonthValue <= 12)))
            {
                throw new Exception(Resources.SupplyTrack.InvalidMonth);
            }
        }
    }
}
