using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DrameTec.Combobox
{
    /// <summary>An option of a Combobox, written inside it in the markup or added by AddOption.</summary>
    public class Option : Control
    {
        public string Value { get; set; }
        public string Text { get; set; }
        public string ImageUrl { get; set; }
    }

    /// <summary>Parses the Option tags written inside a Combobox, with or without runat="server", as Option controls.</summary>
    public class ComboboxBuilder : ControlBuilder
    {
        public override Type GetChildControlType(string tagName, IDictionary attribs)
        {
            return tagName.EndsWith("Option", StringComparison.OrdinalIgnoreCase) ? typeof(Option) : null;
        }

        public override bool AllowWhitespaceLiterals()
        {
            return false;
        }
    }

    /// <summary>
    /// A drop-down list of its Option children (an option may show an icon). The selected option's Value
    /// posts back under the control's name; with a Change handler, picking an option posts back and raises Change.
    /// </summary>
    [ParseChildren(false), PersistChildren(true), ControlBuilder(typeof(ComboboxBuilder))]
    public class Combobox : WebControl, IPostBackDataHandler
    {
        private ArrayList added = new ArrayList();

        public event EventHandler Change;

        public Combobox() : base(HtmlTextWriterTag.Select) { }

        /// <summary>The options in order: those of the markup, then those added.</summary>
        private List<Option> Options
        {
            get
            {
                List<Option> options = new List<Option>();
                foreach (Control control in Controls)
                    if (control is Option) options.Add((Option)control);
                return options;
            }
        }

        /// <summary>The selected value; setting it selects the option with that value.</summary>
        public string Value
        {
            get { return (string)ViewState["Value"] ?? (Options.Count > 0 ? Options[0].Value : string.Empty); }
            set { ViewState["Value"] = value; }
        }

        /// <summary>The index of the selected option, -1 when none has the selected value.</summary>
        public int SelectedIndex
        {
            get { return Options.FindIndex(option => option.Value == Value); }
            set
            {
                List<Option> options = Options;
                Value = value >= 0 && value < options.Count ? options[value].Value : string.Empty;
            }
        }

        public void AddOption(string value, string text)
        {
            AddOption(value, text, null);
        }

        public void AddOption(string value, string text, string imageUrl)
        {
            added.Add(new string[] { value, text, imageUrl });
            Controls.Add(new Option { Value = value, Text = text, ImageUrl = imageUrl });
        }

        protected override object SaveViewState()
        {
            return new Pair(base.SaveViewState(), added);
        }

        protected override void LoadViewState(object savedState)
        {
            Pair pair = (Pair)savedState;
            base.LoadViewState(pair.First);
            foreach (string[] option in (ArrayList)pair.Second)
                AddOption(option[0], option[1], option[2]);
        }

        bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            string posted = postCollection[postDataKey];
            if (posted == null || posted == Value) return false;
            Value = posted;
            return true;
        }

        void IPostBackDataHandler.RaisePostDataChangedEvent()
        {
            if (Change != null) Change(this, EventArgs.Empty);
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            if (Change != null) writer.AddAttribute(HtmlTextWriterAttribute.Onchange, Page.ClientScript.GetPostBackEventReference(this, string.Empty));
            base.AddAttributesToRender(writer);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            string selected = Value;
            foreach (Option option in Options)
            {
                writer.Write("<option value=\"{0}\"", HttpUtility.HtmlAttributeEncode(option.Value));
                if (option.Value == selected) writer.Write(" selected=\"selected\"");
                if (!string.IsNullOrEmpty(option.ImageUrl))
                    writer.Write(" style=\"padding-left:20px;background:url('{0}') no-repeat left center\"", HttpUtility.HtmlAttributeEncode(ResolveClientUrl(option.ImageUrl)));
                writer.Write(">{0}</option>", HttpUtility.HtmlEncode(option.Text));
            }
        }
    }
}
