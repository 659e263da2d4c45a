/*
 * User control for a user name field with autocomplete: the text box shows the name, while hidden
 * fields hold the name and the login. The validation group, required flag, service type and any
 * explicit service URL live in ViewState. URLWebService returns the stored URL or one derived by
 * WebService from WebServiceType, and OnLoad injects a stylesheet link built from two app
 * settings.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using System.Resources;
using System.Configuration;

namespace SupplyTrack.WEB.UserControls
{
    public partial class SupplyTrackAutoCompleteUserName : System.Web.UI.UserControl
    {
        public WebService clsWebService = new WebService();

        /// <summary>
        /// de acuerdo a el web service se regresa la dirección donde se ejecutar, de lo contrario lo deja de forma dinamica de acuerdo a la etiqueta
        /// SupplyTrackAutoCompleteItem;srvClientes. NOTA: es no se puede poner nunca el back /
        /// </summary>
        public string URLWebService
        {
            get
            {
                var urlws = (string)ViewState["urlwebservice"];

                // A URL stored through the setter wins. Otherwise WebServiceType's getter returns
                // WService.Empty when nothing is stored, so .Value does not throw.
                return urlws ?? clsWebService.URLWS(WebServiceType.Value);
            }
            set { ViewState["urlwebservice"] = value; }
        }

        private string Style { get
        {
            return  "<link type='text/css' rel='stylesheet' href='" + ConfigurationSettings.AppSettings["BRIMELORSite"] + ConfigurationSettings.AppSettings["BRIMELORSTYLE"] + "' />";
        } 
        } 

        public string UserName 
        { 
            get 
            { 
                // The getter reads only the text box, while the setter also writes hfdNameUser.
                return txtAutoCompl.Text; ; 
            }
            set
            {
                txtAutoCompl.Text = value;
                hfdNameUser.Value = value;
            }
        }
        public string Login
        {
            get
            {
                return hfdloginUser.Value;
            }
            set
            {
                hfdloginUser.Value = value;
            }
        }
        public string ValidGroup
        {
            get
            {
                return (string)this.ViewState["validgroup"];
            }
            set
            {
                this.ViewState["validgroup"] = value;
            }
        }
        public WService? WebServiceType
        {
            get
            {
                // Storing null clears the entry, so the getter then returns WService.Empty.
                return (this.ViewState["webservice"] == null) ? WService.Empty : (WService)this.ViewState["webservice"];
            }
            set
            {
                this.ViewState["webservice"] = value;
            }
        }
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            // Prefixing the ClientID gives each instance its own client validation function, e.g.
            // ClientID ctl00_usr yields ctl00_usrvalCustomUserValid.
            customtxtAutoCompl.ClientValidationFunction = this.ClientID + "valCustomUserValid";

            // On postback ViewState is not yet restored at Init, so a validation group applies
            // here only if it was assigned before Init, e.g. in markup.
            if (ValidGroup != null)
                txtAutoCompl.ValidationGroup = ValidGroup;
                     
        }
        
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            LiteralStyle.Text = Style;
            // A field that is not required loses its CSS class and gets a fixed width of 250
            // pixels.
            if (!IsRequired)
            {
                txtAutoCompl.CssClass = "";
                txtAutoCompl.Width = 250;
            }
        }
        
        public bool ValUser()
        {
            // Whitespace counts as a value; only an empty text fails.
            if (txtAutoCompl.Text == string.Empty)
            {
                return false;
            }
                return true;
        }

        public bool IsRequired
        {
            get
            {
                // Returns false unless a bool was stored.
                return ViewState["Required"] is Boolean ? (Boolean)ViewState["Required"] : false;
            }
            set
            {
                ViewState["Required"] = value;
            }
        }
            
    }

}
