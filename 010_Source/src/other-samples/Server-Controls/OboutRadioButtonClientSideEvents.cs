/*
 * Holds the client-side handler names or expressions for a radio button's checked-changed, click,
 * focus and blur events, each stored in view state through OboutPersistentObject. SerializeToJSON
 * turns the ones that are set into an object literal that OboutRadioButton passes to its client
 * constructor.
 */
using System.Text;
using System.Web.UI;
using System.ComponentModel;

namespace Obout.Interface {
    public class OboutRadioButtonClientSideEvents : OboutPersistentObject {

        #region Public Properties

        /// <summary>
        /// Client-side function to be executed when the checked state of the radio button is changed.
        /// </summary>
        [Category("Client-Side Events")]
        [Description("Client-side function to be executed when the checked state of the radio button is changed.")]
        [DefaultValue("")]
        [Bindable(true)]
        public string OnCheckedChanged {
            get {
                // Each property returns an empty string when unset, and SerializeToJSON leaves out
                // any property that is empty.
                object viewStateValue = this.ViewState["OnCheckedChanged"];
                if (viewStateValue != null) {
                    return viewStateValue.ToString();
                }
                else {
                    return "";
                }
            }
            set {
                this.ViewState["OnCheckedChanged"] = value;
            }
        }

        /// <summary>
        /// Client-side function to be executed when the radio button is clicked.
        /// </summary>
        [Category("Client-Side Events")]
        [Description("Client-side function to be executed when the radio button is clicked.")]
        [DefaultValue("")]
        [Bindable(true)]
        public string OnClick {
            get {
                object viewStateValue = this.ViewState["OnClick"];
                if (viewStateValue != null) {
                    return viewStateValue.ToString();
                }
                else {
                    return "";
                }
            }
            set {
                this.ViewState["OnClick"] = value;
            }
        }

        /// <summary>
        /// Client-side function to be executed when the radio button is focused.
        /// </summary>
        [Category("Client-Side Events")]
        [Description("Client-side function to be executed when the radio button is focused.")]
        [DefaultValue("")]
        [Bindable(true)]
        public string OnFocus {
            get {
                object viewStateValue = this.ViewState["OnFocus"];
                if (viewStateValue != null) {
                    return viewStateValue.ToString();
                }
                else {
                    return "";
                }
            }
            set {
                this.ViewState["OnFocus"] = value;
            }
        }

        /// <summary>
        /// Client-side function to be executed when the radio button loses the focus.
        /// </summary>
        [Category("Client-Side Events")]
        [Description("Client-side function to be executed when the radio button loses the focus.")]
        [DefaultValue("")]
        [Bindable(true)]
        public string OnBlur {
            get {
                object viewStateValue = this.ViewState["OnBlur"];
                if (viewStateValue != null) {
                    return viewStateValue.ToString();
                }
                else {
                    return "";
                }
            }
            set {
                this.ViewState["OnBlur"] = value;
            }
        }

        #endregion

        /// <summary>
        /// Builds a JavaScript object literal with single-quoted keys and the values inserted
        /// unquoted, so each value is read as a function name or expression. For example, OnClick
        /// "a" and OnBlur "b" give {'OnClick': a,'OnBlur': b}; with none set the result is {}.
        /// </summary>
        internal virtual string SerializeToJSON() {
            StringBuilder json = new StringBuilder();
            
            json.Append("{");

            // Tracks whether anything has been written yet, so a comma is placed only between
            // entries and never before the first.
            bool previousElement = false;

            if (!string.IsNullOrEmpty(OnCheckedChanged)) {
                json.Append("'OnCheckedChanged': " + OnCheckedChanged);
                previousElement = true;
            }

            if (!string.IsNullOrEmpty(OnClick)) {
                if ( previousElement) {
                    json.Append(",");
                }
                json.Append("'OnClick': " + OnClick);
                previousElement = true;
            }

            if (!string.IsNullOrEmpty(OnFocus)) {
                if (previousElement) {
                    json.Append(",");
                }
                json.Append("'OnFocus': " + OnFocus);
                previousElement = true;
            }

            // OnBlur is the last entry, so previousElement does not need updating after it.
            if (!string.IsNullOrEmpty(OnBlur)) {
                if (previousElement) {
                    json.Append(",");
                }
                json.Append("'OnBlur': " + OnBlur);
            }            
    
            json.Append("}");

            return json.ToString();
        }
    }
}
