/*
 * Implements an autocomplete text box user control for remesas invoices, exposing the service
 * URLs, stylesheet links and validation settings its client script uses. The hidden field hfdId
 * carries the posted item id and hfdName the last name set through Text. valueID reconciles these
 * with the typed text and the id stored in ViewState["valueid"]. A postback with argument "Select"
 * raises the Select event, and with no handler OnPreRender stores the id instead. OnInit
 * configures the validators from ViewState-backed settings, so IsRequired, AddValue, ValidGroup,
 * WebServiceType and Width affect that setup only when set before OnInit runs.
 */
using System;
using System.Resources;
using System.Web.UI;
using System.Web.UI.WebControls;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.BLL;
using SupplyTrack.Controls;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
namespace SupplyTrack.WEB.UserControls
{
    public class SupplyTrackAutoCompleteRemesasWebFormFolder : System.Web.UI.UserControl, IPostBackEventHandler
    {
        protected UpdatePanel pnlAutoComAdd;
        protected TextBox txtAutoCompleteAdd;
        protected HiddenField hfdId;
        protected HiddenField hfdName;
        protected RequiredFieldValidator requiredtxtAutoCompleteAdd;
        protected CustomValidator customtxtAutoCompleteAdd;
        protected SupplyTrack.Controls.ScriptSection ScriptSection1;
        protected SupplyTrack.Controls.ScriptSection ScriptSection2;
        protected SupplyTrack.Controls.ScriptSection ScriptSection3;
        protected SupplyTrack.Controls.ScriptSection ScriptSection4;

        /// <summary>
        /// RaisePostBackEvent raises Select only for a postback argument equal to this value.
        /// </summary>
        protected string EVENT_Action = "Select";
        public SupplyTrack.Tools.WebService clsWebService = new SupplyTrack.Tools.WebService();

        public event EventHandler Select;

        /// <summary>
        /// The link path is chosen by the second path segment. For "/app/formas/x.aspx" the split
        /// gives "", "app", "formas", ..., so split[2] is "formas" and the link climbs to
        /// ../WEB/Resources; any other second segment uses ../Resources.
        /// </summary>
        public string CSS
        {
            get {
                string url = System.Web.HttpContext.Current.Request.Url.AbsolutePath;
                string[] split = url.Split('/');
                if (split[2] == "formas")
                    return "<link href='../WEB/Resources/Autocomplete/jquery.ui.autocomplete.css' rel='stylesheet' type='text/css' />";
                else
                    return "<link href='../Resources/Autocomplete/jquery.ui.autocomplete.css' rel='stylesheet' type='text/css' />";
            }
        }
        public string CSS2
        {
            get {
                string url = System.Web.HttpContext.Current.Request.Url.AbsolutePath;
                string[] split = url.Split('/');
                if (split[2] == "formas")
                    return "<link href='../WEB/Resources/Autocomplete/jquery.ui.css' rel='stylesheet' type='text/css' />";
                else
                    return "<link href='../Resources/Autocomplete/jquery.ui.css' rel='stylesheet' type='text/css' />";
            }
        }
        /// <summary>
        /// Nullable in type, but the getter never returns null: a missing or null ViewState entry
        /// yields WService.Empty. That is why the .Value reads in OnInit and URLWebService do not
        /// meet a null.
        /// </summary>
        public WService? WebServiceType
        {
            get {
                if (ViewState["webservice"] == null)
                {
                    return WService.Empty;
                }
                else
                    return (WService)ViewState["webservice"];
            }
            set { ViewState["webservice"] = value; }
        }

        /// <summary>
        /// A URL stored in ViewState wins. Otherwise the URL is derived from the web service type,
        /// which is Empty when unset.
        /// </summary>
        public string URLWebService
        {
            get {
                if ((string)ViewState["urlwebservice"] == null)
                    return clsWebService.URLWS(WebServiceType.Value);
                else
                    return (string)ViewState["urlwebservice"];
            }
            set { ViewState["urlwebservice"] = value; }
        }
        public string URLGetInvoiceRemesas
        {
            get
            {                
                return SupplyTrack.Tools.ApplicationSettings.SiteAddress + "/Reportes/Autocomplete/Remesas.asmx/GetInvoiceRemesas";
            }
        }
        /// <summary>
        /// The img tag is returned already HTML-escaped with &amp;lt; and &amp;gt;, and #URL# is
        /// replaced by the site's error image address.
        /// </summary>
        public string ErrorMessageString
        {
            get {
                string urlImagen = SupplyTrack.Tools.ApplicationSettings.SiteAddress + "/Recursos/Imagenes/campore2.gif";
                string safeimg = "&lt;img src='#URL#' class='ImagenError'/&gt;";
                safeimg = safeimg.Replace("#URL#", urlImagen);
                return safeimg;
            }
        }
        public string URLValidaeDocumentFactura
        {
            get {
                return SupplyTrack.Tools.ApplicationSettings.SiteAddress + "/Reportes/Autocomplete/Remesas.asmx/ValidaeDocumentFactura";
            }
        }
        /// <summary>
        /// The getter has a side effect: whenever the text differs from the snapshot in
        /// ViewState["txtAutoCompleteAdd"], it updates the snapshot and returns hfdId. Example:
        /// with text "ABC", hfdId "15" and no snapshot, the first read stores "ABC" and returns
        /// "15". A second read with the same text and a stored id of "15" returns "15", or "0" if
        /// AddValue is on and hfdName differs from the text.
        /// </summary>
        public string valueID
        {
            get
            {
                // An optional control with no text reports "0", whatever the hidden field or
                // ViewState holds.
                if (!IsRequired && txtAutoCompleteAdd.Text == string.Empty)
                {
                    return "0";
                }
                else
                {
                    if ((((string)ViewState["valueid"] == "0" || ViewState["valueid"] == null) && hfdId.Value != "0") || (string)ViewState["txtAutoCompleteAdd"] != txtAutoCompleteAdd.Text)
                    {
                        ViewState["txtAutoCompleteAdd"] = txtAutoCompleteAdd.Text;
                        return hfdId.Value;
                    }
                    else
                    {
                        if (AddValue && hfdName.Value != txtAutoCompleteAdd.Text)
                            return "0";
                        else
                            return (string)ViewState["valueid"];
                    }
                }
            }
            // Only "" is stored as "0". A null value is stored as null, which the getter treats
            // the same way as "0".
            set
            {
                if (value == string.Empty)
                    ViewState["valueid"] = "0";
                else
                    ViewState["valueid"] = value;
            }
        }

        public string Text
        {
            get { return txtAutoCompleteAdd.Text; }
            // Setting both the box and hfdName keeps them equal, so valueID's AddValue comparison
            // does not report "0" for text set in code.
            set { txtAutoCompleteAdd.Text = hfdName.Value = value; }
        }

        public bool IsRequired
        {
            get {
                if (ViewState["Required"] is bool)
                    return (bool)ViewState["Required"];
                else
                    return false;
            }
            set { ViewState["Required"] = value; }
        }
        public bool AddValue
        {
            get {
                if (ViewState["ADDVALUE"] is bool)
                    return (bool)ViewState["ADDVALUE"];
                else
                    return false;
            }
            set { ViewState["ADDVALUE"] = value; }
        }
        public bool HasHandler
        {
            get { return Select != null; }
        }

        public string ValidGroup
        {
            get { return (string)ViewState["validgroup"]; }
            set { ViewState["validgroup"] = value; }
        }
        public int? Width
        {
            get { return (int?)ViewState["width"]; }
            set { ViewState["width"] = value; }
        }

        /// <summary>
        /// The picked id is copied into ViewState before handlers run, so handlers reading valueID
        /// see it. With no handler attached, nothing is copied here, and OnPreRender covers that
        /// case.
        /// </summary>
        protected virtual void OnSelect(EventArgs e)
        {
            if (Select != null)
            {
                ViewState["valueid"] = hfdId.Value;
                Select(this, e);
            }
        }

        void IPostBackEventHandler.RaisePostBackEvent(string eventArgument)
        {
            if (EVENT_Action.Equals(eventArgument))
            {
                OnSelect(EventArgs.Empty);
            }
        }


        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            // The function name is prefixed with ClientID, so each instance on a page expects its
            // own client function named ClientID + "valCustomValid".
            customtxtAutoCompleteAdd.ClientValidationFunction = this.ClientID + "valCustomValid";

            if (ValidGroup != null)
            {
                txtAutoCompleteAdd.ValidationGroup = ValidGroup;
                requiredtxtAutoCompleteAdd.ValidationGroup = ValidGroup;
                customtxtAutoCompleteAdd.ValidationGroup = ValidGroup;
            }
            // The tooltips depend on IsRequired and AddValue being set before Init, because
            // ViewState from the previous request is not loaded yet at this point.
            if (IsRequired)
                requiredtxtAutoCompleteAdd.ToolTip = clsWebService.ToolTipRequired(WebServiceType.Value);
            if (!AddValue)
                customtxtAutoCompleteAdd.ToolTip = clsWebService.ToolTipInvalid(WebServiceType.Value);
            // An int converts to a pixel Unit, so an unset width gives a 150-pixel box.
            if (!Width.HasValue)
                txtAutoCompleteAdd.Width = 150;
            else
                txtAutoCompleteAdd.Width = Width.Value;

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

            // Without a Select handler, the id is captured here so it survives in ViewState. Only
            // "0" is excluded, so an empty hfdId is stored as "".
            if (Select == null && hfdId.Value != "0")
            {
                ViewState["valueid"] = hfdId.Value;
            }
        }

        /// <summary>
        /// Checks only that text is present, not that it matches a known item or id.
        /// </summary>
        public bool Validate()
        {
            if (txtAutoCompleteAdd.Text == string.Empty)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        public void IniciaTxt()
        {
            // Replaces the text box reference with a new TextBox. This method does not add that
            // box to the control tree.
            txtAutoCompleteAdd = new TextBox();
        }
        public void Enabled(bool Enabled)
        {
            txtAutoCompleteAdd.Enabled = Enabled;
        }
        public void Refresh()
        {
            // Syncs in two directions. A real stored id refills an empty or "0" hidden field;
            // otherwise a real hidden id overwrites the stored one. When both are empty or "0",
            // nothing changes.
            if (ViewState["valueid"] != null && ViewState["valueid"].ToString() != "0" && (hfdId.Value == "" || hfdId.Value == "0"))
            {
                hfdId.Value = ViewState["valueid"].ToString();
            }
            else if (hfdId.Value != "" && hfdId.Value != "0")
            {
                ViewState["valueid"] = hfdId.Value;
            }
        }
        public string IdPrepedimento 
        {
            get
            {
                // Reports "-1" until a value is stored.
                if ((string)ViewState["IdPrepedimento"] == null)
                    return "-1"; 
                else
                    return (string)ViewState["IdPrepedimento"];
            }
            set { ViewState["IdPrepedimento"] = value; }
            
        }

        /// <summary>
        /// After this, Text, hfdName and hfdId are empty and ViewState["valueid"] is "0", so an
        /// optional control's valueID reads "0".
        /// </summary>
        public void Clear()
        {
            Text = string.Empty;
            hfdId.Value = string.Empty;
            valueID = string.Empty;
        }
    }
}
