/*
 * Autocomplete text box user control whose chosen item is kept in hidden fields: hfdId holds the
 * id and hfdName holds the matching text. Settings and the confirmed id are kept in ViewState.
 * Unlike a plain read, the valueID getter and setter both call Refresh, so the hidden id and the
 * ViewState id are synced on every access. OnInit puts an image in the validators' error messages
 * and disables the required validator for optional use. Validate demands both text and a nonzero
 * id. Extra members expose the hidden id and the text box, set tab order and visibility, clear the
 * selection, and serialize a ViewState dictionary to JSON with Json.NET. Settings read in OnInit
 * must be set before Init to take effect.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using SupplyTrack.BLL;
using System.Collections.Generic;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using Newtonsoft.Json;

namespace SupplyTrack.WEB.UserControls
{
    public class SupplyTrackAutocompleteAdd : System.Web.UI.UserControl, IPostBackEventHandler
    {
        protected UpdatePanel pnlAutoComAdd;
        protected TextBox txtAutoCompleteAdd;
        protected HiddenField hfdId;
        protected HiddenField hfdName;
        protected RequiredFieldValidator requiredtxtAutoCompleteAdd;
        protected CustomValidator customtxtAutoCompleteAdd;

        protected string EVENT_Action = "Select";
        public WebService clsWebService = new WebService();
        public event EventHandler Select;

        public bool? DisplayControl
        {
            set
            {
                // A null value leaves the current visibility unchanged; there is no getter.
                if (value != null)
                    this.txtAutoCompleteAdd.Visible = (bool)value;
            }
        }
        #region PROPERTIES

        public string CSS
        {
            get
            {
                string url = HttpContext.Current.Request.Url.AbsolutePath;
                string[] carpeta = url.Split('/');
                // The second path segment decides the prefix: "/app/formas/x.aspx" yields
                // carpeta[2] == "formas" and the ../WEB path. Paths with fewer segments throw on
                // the index.
                if (carpeta[2] == "formas")
                    return "<link href='../WEB/Resources/Autocomplete/jquery.ui.autocomplete.css' rel='stylesheet' type='text/css' />";
                else
                    return "<link href='../Resources/Autocomplete/jquery.ui.autocomplete.css' rel='stylesheet' type='text/css' />";
            }
        }
        public string CSS2
        {
            get
            {
                string url = HttpContext.Current.Request.Url.AbsolutePath;
                string[] carpeta = url.Split('/');
                if (carpeta[2] == "formas")
                    return "<link href='../WEB/Resources/Autocomplete/jquery.ui.css' rel='stylesheet' type='text/css' />";
                else
                    return "<link href='../Resources/Autocomplete/jquery.ui.css' rel='stylesheet' type='text/css' />";
            }
        }



        public WService? WebServiceType
        {
            get
            {
                // Never returns null; when unset it falls back to WService.Empty, so .Value is
                // always usable.
                if (ViewState["webservice"] == null) return WService.Empty;
                else return (WService)ViewState["webservice"];
            }
            set { ViewState["webservice"] = value; }
        }




        public string URLWebService
        {
            get
            {
                // The ViewState override wins; otherwise the URL is derived from WebServiceType.
                if ((string)ViewState["urlwebservice"] == null) return clsWebService.URLWS(WebServiceType.Value);
                else return (string)ViewState["urlwebservice"];
            }
            set { ViewState["urlwebservice"] = value; }
        }

        public string valueID
        {
            get
            {
                // An optional, empty box means no selection, id "0".
                if (IsRequired == false && txtAutoCompleteAdd.Text == String.Empty)
                {
                    return "0";
                }
                else
                {
                    // Syncing first ensures a hidden id restored from ViewState, or a newly posted
                    // one, is in place before the comparisons below.
                    Refresh();
                    // Returns the hidden id when no id was stored or the text differs from the
                    // text recorded on the last read, recording the new text. Reading twice
                    // without any change therefore takes the else branch the second time.
                    if ((((string)(ViewState["valueid"]) == "0" || ViewState["valueid"] == null) && (hfdId.Value != "0"))
                    || ((string)(ViewState["txtAutoCompleteAdd"]) != txtAutoCompleteAdd.Text))
                    {
                        ViewState["txtAutoCompleteAdd"] = txtAutoCompleteAdd.Text;
                        return hfdId.Value;
                    }
                    else
                    {
                        // With AddValue, edited text that no longer equals the chosen name yields
                        // "0"; otherwise the stored id is returned.
                        if (AddValue && hfdName.Value != txtAutoCompleteAdd.Text) return "0";
                        else return (string)ViewState["valueid"];
                    }
                }
            }
            set
            {
                // Writes the id into both ViewState and the hidden field so server and client
                // agree; "" becomes "0" in both.
                if (value == string.Empty) ViewState["valueid"] = hfdId.Value = "0";
                else ViewState["valueid"] = hfdId.Value = value;
                Refresh();
            }
        }

        public string Text
        {
            get { return txtAutoCompleteAdd.Text; }
            // Also sets hfdName, so the text counts as the chosen name in valueID's AddValue
            // check.
            set { txtAutoCompleteAdd.Text = hfdName.Value = value; }
        }

        public bool IsRequired
        {
            get
            {
                // False when unset or not a bool.
                if (ViewState["Required"] is bool) return (bool)ViewState["Required"];
                else return false;
            }
            set { ViewState["Required"] = value; }
        }

        public bool AddValue
        {
            get
            {
                if (ViewState["ADDVALUE"] is bool) return (bool)ViewState["ADDVALUE"];
                else return false;
            }
            set
            {
                ViewState["ADDVALUE"] = value;
            }
        }

        public bool HasHandler
        {
            // True when a handler is attached to Select.
            get { return (Select != null); }
        }

        public string ValidGroup
        {
            get
            {
                return (String)ViewState["validgroup"];
            }
            set { ViewState["validgroup"] = value; }
        }

        public int? Width
        {
            get { return (int?)ViewState["width"]; }
            set { ViewState["width"] = value; }
        }
        #endregion

        protected virtual void OnSelect(EventArgs e)
        {
            if (Select != null)
            {
                // Stores the posted hidden id before handlers run, so they read the selected item.
                ViewState["valueid"] = hfdId.Value;
                Select(this, e);
            }
        }

        /// <summary>
        /// Propiedad
        /// Id aduana en que caera en facturación
        /// </summary>
        public int? idFilter
        {
            // Null when never set.
            get { return (int?)ViewState["idfilter"]; }
            set { ViewState["idfilter"] = value; }
        }


        void IPostBackEventHandler.RaisePostBackEvent(String eventArgument)
        {
            // Only the "Select" argument raises the event.
            if (EVENT_Action.Equals(eventArgument))
            {
                OnSelect(EventArgs.Empty);
            }
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            // Client validation calls a function named after this instance's ClientID plus
            // "valCustomValid", which the page script has to provide.
            customtxtAutoCompleteAdd.ClientValidationFunction = this.ClientID + "valCustomValid";
            // Both validators show the required-field image as their error text.
            customtxtAutoCompleteAdd.ErrorMessage = "<img src=\"" + Urls.Image_Required() + "\" class=\"ImagenError\">";
            requiredtxtAutoCompleteAdd.ErrorMessage = "<img src=\"" + Urls.Image_Required() + "\" class=\"ImagenError\">";
            if (ValidGroup != null)
            {
                txtAutoCompleteAdd.ValidationGroup = ValidGroup;
                requiredtxtAutoCompleteAdd.ValidationGroup = ValidGroup;
                customtxtAutoCompleteAdd.ValidationGroup = ValidGroup;
            }
            if (IsRequired) requiredtxtAutoCompleteAdd.ToolTip = clsWebService.ToolTipRequired(WebServiceType.Value);
            else
            {
                // When the control is optional, the required validator is switched off so an empty
                // box passes.
                requiredtxtAutoCompleteAdd.Enabled = false;
            }
            if (!AddValue) customtxtAutoCompleteAdd.ToolTip = clsWebService.ToolTipInvalid(WebServiceType.Value);
            // Defaults to 150 when Width is unset; an int converts to a pixel Unit.
            if (!Width.HasValue) txtAutoCompleteAdd.Width = 150;
            else txtAutoCompleteAdd.Width = (Unit)Width.Value;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (IsRequired)
            {
                txtAutoCompleteAdd.CssClass = "RequiredField";
            }

        }
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            // Without a Select handler the hidden id is stored here, so it survives the postback.
            if ((Select == null) && (hfdId.Value != "0"))
            {
                ViewState["valueid"] = hfdId.Value;
            }
        }

        public bool Validate()
        {
            // Requires text and a chosen id. Each valueID read runs Refresh and may record the
            // text in ViewState, so this check also updates state.
            if (txtAutoCompleteAdd.Text == String.Empty || valueID == "0" || valueID == "")
            {
                return false;
            }
            return true;

        }

        public void IniciaTxt()
        {
            // Replaces only the field reference; the new box is not in the control tree.
            txtAutoCompleteAdd = new System.Web.UI.WebControls.TextBox();

        }

        public void Enabled(bool Enabled)
        {
            txtAutoCompleteAdd.Enabled = Enabled;
        }
        public void Refresh()
        {
            // Two-way sync. A stored id other than "0" refills an empty or "0" hidden field;
            // otherwise a set hidden id overwrites the stored one.
            if (ViewState["valueid"] != null && ViewState["valueid"].ToString() != "0" && (hfdId.Value == "" || hfdId.Value == "0"))
            {
                hfdId.Value = ViewState["valueid"].ToString();

            }
            else if (hfdId.Value != "" && hfdId.Value != "0")
            {
                ViewState["valueid"] = hfdId.Value;
            }
        }

        public void setTabIndex(short a)
        {
            txtAutoCompleteAdd.TabIndex = a;

        }

        public void Clear()
        {
            // Resets the id to "0" in both ViewState and the hidden field, then empties the text
            // and hfdName.
            this.valueID = string.Empty;
            this.Text = string.Empty;
        }

        public void HideControl(bool hide)
        {
            this.txtAutoCompleteAdd.Visible = hide;
        }

        public void ShowControl(bool show)
        {
            this.txtAutoCompleteAdd.Visible = show;
        }
        public Dictionary<string, string> KeysValues
        {
            // Null when never set; the dictionary travels in ViewState across postbacks.
            get { return ViewState["KeysValues"] as Dictionary<string, string>; }
            set { ViewState["KeysValues"] = value; }
        }

        public string KeysValuesSerialize
        {
            // Null when KeysValues is unset; otherwise a JSON object, e.g. {"a":"1"} for a
            // one-entry dictionary.
            get { return SerializateDictionary(this.KeysValues); }
        }
        public string SerializateDictionary(Dictionary<string, string> dic)
        {
            if (dic != null)
            {
                return JsonConvert.SerializeObject(dic);
            }
            return null;
        }

        public string HfdId
        {
            // Reads and writes the hidden id directly, without the ViewState sync that valueID
            // performs.
            get { return this.hfdId.Value; }
            set { this.hfdId.Value = value; }
        }

        public TextBox TxtAutoCompleteAdd
        {
            get { return txtAutoCompleteAdd; }
            // The setter swaps the referenced TextBox, which Text, Enabled and the other members
            // then use.
            set { txtAutoCompleteAdd = value; }
        }

        public void TabIndexControl(short Index)
        {
            // Does the same as setTabIndex, through the TxtAutoCompleteAdd property.
            this.TxtAutoCompleteAdd.TabIndex = Index;
        }
    }
}
