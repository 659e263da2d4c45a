/*
 * Wraps an autocomplete text box with hidden id and name fields, and keeps the selected id in view
 * state. The public properties store their settings in view state, and OnInit uses them to set
 * validation groups, tooltips and width. When the page posts back with the argument "Select",
 * RaisePostBackEvent calls OnSelect. OnSelect copies the hidden id into view state and runs the
 * handlers attached to the Select event. valueID reconciles three sources: the stored id, the
 * hidden field filled on the client, and the text last seen. OnPreRender and Refresh keep the
 * stored id and the hidden field in step when no handler is attached.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Services;
using SupplyTrack.Tools;
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using System.Security.Cryptography;
using System.Web.Script.Serialization;
using System.Threading;
using SupplyTrack.Tools.eHub.ActionResponses;

namespace SupplyTrack.WEB.UserControls
{
    public partial class SupplyTrackAutocompleteInvoiceByPedimento : System.Web.UI.UserControl, System.Web.UI.IPostBackEventHandler
    {
       
        #region Variables

        /// <summary>
        /// Only a postback argument equal to this value raises Select.
        /// </summary>
        protected string EVENT_Action = "Select";

        public SupplyTrack.Tools.WebService clsWebService = new SupplyTrack.Tools.WebService();


       
        #endregion

        #region Evento

        private EventHandler gvt;

        public event EventHandler Select
        {
            // Lock-free add: it combines the handler into a snapshot of the delegate, then swaps
            // it in only if the field still holds that snapshot. If another thread changed the
            // field in between, CompareExchange returns the newer delegate and the loop retries
            // with it. remove below uses the same loop with Delegate.Remove.
            add
            {
                EventHandler gvtTmp = gvt;
                EventHandler a;
                do
                {
                    a = gvtTmp;
                    EventHandler a2 = (EventHandler)Delegate.Combine(a, value);
                    gvtTmp = (Interlocked.CompareExchange<EventHandler>(ref gvt, a2, a));
                }
                while ((object)gvtTmp != (object)a);
            }
            remove
            {
                EventHandler gvtTmp = gvt;
                EventHandler a;
                do
                {
                    a = gvtTmp;
                    EventHandler a2 = (EventHandler)Delegate.Remove(a, value);
                    gvtTmp = (Interlocked.CompareExchange<EventHandler>(ref gvt, a2, a));
                }
                while ((object)gvtTmp != (object)a);
            }
        }

        public string CSS
        {
            // Picks the stylesheet's relative path from the second path segment. For
            // "/app/formas/page.aspx", Split gives "", "app", "formas", "page.aspx", so index 2 is
            // "formas" and the longer path is used. The comparison is case-sensitive.
            get
            {
                //Ruta de la URL
                string url = HttpContext.Current.Request.Url.AbsolutePath;

                //Partes de la ruta
                string[] partes = url.Split('/');

                //Verifica si la tercera parte es la carpeta formas
                if (partes[2] == "formas")
                    return "<link href='../WEB/Resources/Autocomplete/jquery.ui.autocomplete.css' rel='stylesheet' type='text/css' />";
                else
                    return "<link href='../Resources/Autocomplete/jquery.ui.autocomplete.css' rel='stylesheet' type='text/css' />";
            }
        }

        public string CSS2
        {
            get
            {
                //Ruta de la URL
                string url = HttpContext.Current.Request.Url.AbsolutePath;

                //Partes de la ruta
                string[] partes = url.Split('/');

                //Verifica si la tercera parte es la carpeta formas
                if (partes[2] == "formas")
                    return "<link href='../WEB/Resources/Autocomplete/jquery.ui.css' rel='stylesheet' type='text/css' />";
                else
                    return "<link href='../Resources/Autocomplete/jquery.ui.css' rel='stylesheet' type='text/css' />";
            }
        }

        public WService? WebServiceType
        {
            // Returns WService.Empty when nothing is stored, so callers can read .Value on the
            // getter's result.
            get
            {
                if (this.ViewState["webservice"] == null)
                    return WService.Empty;
                else
                    return (WService)this.ViewState["webservice"];
            }
            set { this.ViewState["webservice"] = value; }
        }

        public string URLWebService
        {
            // An explicitly set URL wins; otherwise the URL comes from the web-service type.
            get
            {
                if ((string)this.ViewState["urlwebservice"] == null)
                    return clsWebService.URLWS(this.WebServiceType.Value);
                else
                    return (string)this.ViewState["urlwebservice"];
            }
            set { this.ViewState["urlwebservice"] = value; }
        }

        public string valueID
        {
            // The getter also writes view state: it records the current text whenever it returns
            // the hidden id.
            get
            {
                // An optional, empty box always yields "0".
                if (!IsRequired && txtAutoCompleteAdd.Text == string.Empty)
                {
                    return "0";
                }
                else
                {
                    // The hidden id wins when no id has been stored yet, or when the text differs
                    // from the text seen on the last read. Example: after a client pick, the
                    // hidden id is "42" and the text is "ABC" while the stored id is "0", so "ABC"
                    // is recorded and "42" is returned.
                    if (((((string)this.ViewState["valueid"] == "0") || (this.ViewState["valueid"] == null)) && (this.hfdId.Value != "0") )|| ((string)this.ViewState["txtAutoCompleteAdd"] != txtAutoCompleteAdd.Text)  )
                    {
                        this.ViewState["txtAutoCompleteAdd"] = txtAutoCompleteAdd.Text;
                        return this.hfdId.Value;
                    }
                    else
                    {
                        // When free values are allowed and the text no longer matches the chosen
                        // item's name, the typed text has no id, so "0" is returned.
                        if (this.AddValue && hfdName.Value != txtAutoCompleteAdd.Text)
                            return "0";
                        else
                            return (string)this.ViewState["valueid"];
                    }
                }
            }
            set
            {
                // An empty string is stored as "0", so "0" means "no selection" throughout. A null
                // is stored as it is.
                if (value == string.Empty)
                    this.ViewState["valueid"] = "0";
                else
                    this.ViewState["valueid"] = value;
            }
        }

        public string Text
        {
            get { return this.txtAutoCompleteAdd.Text; }
            // Sets the hidden name as well, so the name-versus-text check in valueID sees the two
            // as matching.
            set { this.txtAutoCompleteAdd.Text = hfdName.Value = value; }
        }

        public bool IsRequired
        {
             get
            {
                if (this.ViewState["Required"] is bool)
                    return (bool)this.ViewState["Required"];
                else
                    return false;
            }
            set { this.ViewState["Required"] = value; }
        }

        public bool AddValue
        {
            get
            {
                if (this.ViewState["ADDVALUE"] is bool)
                    return (bool)this.ViewState["ADDVALUE"];
                else
                    return false;
            }
            set { this.ViewState["ADDVALUE"] = value; }
        }

        public bool HasHandler
        {
            get { return gvt != null; }
        }

        public string ValidGroup
        {
            get { return (string)this.ViewState["validgroup"]; }
            set { this.ViewState["validgroup"] = value; }
        }

        public int? Width
        {
            get { return (int?)this.ViewState["width"]; }
            set { this.ViewState["width"] = value; }
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Stores the hidden id before invoking the handlers, so valueID reflects the new selection
        /// while they run.
        /// </summary>
        protected virtual void OnSelect(EventArgs e)
        {
            if (gvt != null)
            {
                this.ViewState["valueid"] = hfdId.Value;
                gvt(this, e);
            }
        }

        void IPostBackEventHandler.RaisePostBackEvent(string eventArgument)
        {
            if (EVENT_Action.Equals(eventArgument))
            {
                this.OnSelect(EventArgs.Empty);
            }
        }
        
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            // Prefixing with ClientID gives each instance on a page its own client validation
            // function name.
            customtxtAutoCompleteAdd.ClientValidationFunction = this.ClientID + "valCustomValid";

            if (ValidGroup != null)
            {
                txtAutoCompleteAdd.ValidationGroup = ValidGroup;
                requiredtxtAutoCompleteAdd.ValidationGroup = ValidGroup;
                customtxtAutoCompleteAdd.ValidationGroup = ValidGroup;
            }


            // In the page lifecycle, OnInit runs before postback view state is restored, so these
            // checks see values set in markup or by the parent before Init.
            if (IsRequired)
                requiredtxtAutoCompleteAdd.ToolTip = clsWebService.ToolTipRequired(this.WebServiceType.Value);

            if (!AddValue)
                customtxtAutoCompleteAdd.ToolTip = clsWebService.ToolTipInvalid(this.WebServiceType.Value);

            // Without an explicit width, the box is 150px wide.
            if (!Width.HasValue)
                txtAutoCompleteAdd.Width = new Unit("150px");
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
            // With no Select handler, OnSelect never stores the id, so a non-"0" hidden id is
            // saved here instead.
            if (gvt == null)
            {
                if (hfdId.Value != "0")
                    this.ViewState["valueid"] = hfdId.Value;
            }
        }

        #endregion

        #region Metodos

        /// <summary>
        /// Checks only that text is present, not that it maps to an id.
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

        #endregion

        #region "Session Modification"

        public void IniciaTxt() //Solo se inicializa para los cliente que no UTilizaron esta variable
        {
            // Replaces the field with a new TextBox; this method does not add the new instance to
            // any Controls collection.
            this.txtAutoCompleteAdd = new TextBox();
        }

        public void Enabled(Boolean Enabled)
        {
            this.txtAutoCompleteAdd.Enabled = Enabled;
        }

        public void Refresh()
        {
            // Two-way sync: a stored non-"0" id refills an empty or "0" hidden field; otherwise a
            // non-empty, non-"0" hidden id overwrites the stored one.
            if (this.ViewState["valueid"]!= null && this.ViewState["valueid"].ToString() != "0" && (hfdId.Value == "" || hfdId.Value == "0"))
            {
                hfdId.Value = this.ViewState["valueid"].ToString();
            }
            else if (hfdId.Value != "" && hfdId.Value != "0")
            {
                this.ViewState["valueid"] = hfdId.Value;
            }
        }

        #endregion


        /// <summary>
        /// Obtiene o asigna el IdPrepedimento
        /// </summary>
        public string IdPrepedimento
        {
            get
            {
                // Returns "-1" when no value is stored.
                if ((string)this.ViewState["IdPrepedimento"] == null)
                    return "-1";
                else
                    return (string)this.ViewState["IdPrepedimento"];
            }
            set { this.ViewState["IdPrepedimento"] = value; }
        }

    }
}
