/*
 * A text box for numbers, with optional bounds and a required flag, checked both in the browser
 * and on the server. The value is never cached: DecimalValue, IntegerValue and Value parse the
 * box's text each time they are read. Width and the bounds live in view state, while Required is
 * stored as the box's "RequiredField" CSS class. OnPreRender builds the client check from the
 * current settings on every render, and Validate repeats the same rules on the server by throwing
 * exceptions.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.Tools;

namespace SupplyTrack.WEB.UserControls
{
    public class NumberField : AbstractValueControl
    {
        protected TextBox textbox;
        protected CustomValidator validator;

        //  Propiedades

        public decimal? DecimalValue
        {
            get
            {
                // Blank or whitespace text reads as null. Any parse failure is rethrown with the
                // localized InvalidNumber message and the original exception inside.
                if (string.IsNullOrWhiteSpace(textbox.Text))
                    return null;

                decimal value;

                try
                {
                    value = decimal.Parse(textbox.Text);
                }
                catch (Exception exc)
                {
                    throw new Exception(Resources.SupplyTrack.InvalidNumber, exc);
                }

                return value;
            }

            set
            {
                if (value != null)
                    textbox.Text = value.ToString();
                else
                    textbox.Text = string.Empty;
            }
        }

        public int? IntegerValue
        {
            get
            {
                // Text with a fraction, such as "3.5", or a value outside the int range fails
                // int.Parse and raises the same InvalidNumber exception.
                if (string.IsNullOrWhiteSpace(textbox.Text))
                    return null;

                int value;

                try
                {
                    value = int.Parse(textbox.Text);
                }
                catch (Exception exc)
                {
                    throw new Exception(Resources.SupplyTrack.InvalidNumber, exc);
                }

                return value;
            }

            set
            {
                if (value != null)
                    textbox.Text = value.ToString();
                else
                    textbox.Text = string.Empty;
            }
        }

        //  Abstract overrides

        public override bool Enabled
        {
            get { return textbox.Enabled; }
            set { textbox.Enabled = value; }
        }

        public override bool Required
        {
            // Required is true only when CssClass is exactly "RequiredField", so assigning any
            // other class turns it off. Setting it to false removes every class from the box.
            get { return textbox.CssClass == "RequiredField"; }
            set
            {
                if (value)
                    textbox.CssClass = "RequiredField";
                else
                    textbox.CssClass = null;
            }
        }

        public override Unit Width
        {
            get
            {
                // With no stored width, DefaultWidth is returned.
                object value = ViewState["Width"];
                if (value is Unit)
                    return (Unit)value;
                else
                    return this.DefaultWidth;
            }
            set { ViewState["Width"] = value; }
        }

        // otras propiedades

        public decimal MinimumValue
        {
            get
            {
                // With no stored bound, the minimum is decimal.MinValue and the maximum
                // decimal.MaxValue, so both ends are effectively open.
                object value = ViewState["MinimumValue"];
                if (value is decimal)
                    return (decimal)value;
                else
                    return (decimal.MinValue);
            }
            set { ViewState["MinimumValue"] = value; }
        }

        public decimal MaximumValue
        {
            get
            {
                object value = ViewState["MaximumValue"];
                if (value is decimal)
                    return (decimal)value;
                else
                    return (decimal.MaxValue);
            }
            set { ViewState["MaximumValue"] = value; }
        }

        public override string ValidationGroup
        {
            get { return validator.ValidationGroup; }
            set { validator.ValidationGroup = value; }
        }

        public override bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(textbox.Text);
        }

        public override object Value
        {
            // The getter always returns a decimal, even after an int was assigned.
            get { return this.DecimalValue; }
            set
            {
                if (value == null)
                {
                    textbox.Text = string.Empty;
                }
                else if (value is string)
                {
                    string v = value as string;
                    if (string.IsNullOrWhiteSpace(v))
                    {
                        textbox.Text = string.Empty;
                    }
                    else
                    {
                        // String input goes through decimal.Parse before it is shown, so "007"
                        // appears as "7" and text that is not a number throws a FormatException
                        // here.
                        textbox.Text = decimal.Parse(v).ToString();
                    }
                }
                else if (value is int || value is decimal || value is long || value is float || value is double || value is short || value is byte)
                {
                    textbox.Text = value.ToString();
                }
                else
                {
                    // Any value type not listed above, such as a date or a bool, is rejected.
                    throw new Exception("not supported value");
                }
            }
        }

        public override void Clear()
        {
            textbox.Text = string.Empty;
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            // The error message and tooltip are set at render time, so they follow the Required
            // value in effect then.
            this.validator.ErrorMessage = "<img src=\"" + Urls.Image_Required() + "\" class=\"ImagenError\">";
            this.validator.ToolTip = (this.Required ? Resources.SupplyTrack.RequiredField : Resources.SupplyTrack.InvalidValue);
            // The script treats an empty box as valid unless the field is required. Any other text
            // must be numeric and between the bounds. For example, with min 0 and max 10, "12"
            // fails, "abc" fails through isNaN, and "" passes when the field is not required.
            this.validator.ClientValidationFunction = (@"(function(source,arguments) {
				var textbox = document.getElementById('" + this.textbox.ClientID + @"');
				var required = " + (this.Required ? "true" : "false") + @";
				var min = " + MinimumValue.ToString() + @";
				var max = " + MaximumValue.ToString() + @";
				
				if(textbox) {
					var value = textbox.value;

					var valueValid = (!isNaN(value) && value >= min && value <= max);

					arguments.IsValid = (value ? valueValid : !required);
				}
			})").Replace("\n", " "); // Mono writes the expando as it is: a line break would end its script string

            this.textbox.Style[HtmlTextWriterStyle.TextAlign] = "right";
        }

        public override void Validate()
        {
            // The server check parses through DecimalValue, so unparsable text raises
            // InvalidNumber before any bound is checked.
            this.validate(this.DecimalValue);
        }

        private void validate(decimal? number)
        {
            // The checks run in order: required, then minimum, then maximum. With a minimum of 0
            // and input -5, the lesser-than message is thrown with #NUMBER# replaced by -5 and
            // #MINIMUM# by 0.
            if (this.Required && !number.HasValue)
                throw new Exception(Resources.SupplyTrack.RequiredNumber);

            if (number.HasValue)
            {
                if (number.Value < MinimumValue)
                    throw new Exception(StringHelper.Replace(StringHelper.Replace(Resources.SupplyTrack.NumberCannotBeLesserThanMinimum, "#NUMBER#", number), "#MINIMUM#", MinimumValue));
                else if (number.Value > MaximumValue)
                    throw new Exception(StringHelper.Replace(StringHelper.Replace(Resources.SupplyTrack.NumberCannotBeGreaterThanMaximum, "#NUMBER#", number), "#MAXIMUM#", MaximumValue));
            }
        }
    }
}
