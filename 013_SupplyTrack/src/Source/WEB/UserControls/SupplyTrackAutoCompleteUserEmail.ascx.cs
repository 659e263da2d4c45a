using System;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace SupplyTrack.WEB.UserControls
{
    /// <summary>
    /// User control to display the Auto Complete Textbox Textbox Mail Users.
    /// </summary>
    public class SupplyTrackAutoCompleteUserEmail : System.Web.UI.UserControl
    {
        #region Controls

        protected Literal LiteralStyle;
        protected TextBox txtAutoCompl;
        protected HiddenField hfdNameUser;
        protected HiddenField hfdloginUser;
        protected RequiredFieldValidator requiredtxtAutoCompl;
        protected CustomValidator customtxtAutoCompl;
        protected SupplyTrack.Controls.ScriptSection ScriptSection1;
        protected SupplyTrack.Controls.ScriptSection ScriptSection2;

        #endregion

        /// <summary>
        /// Web service tools. 
        /// </summary> 
        public SupplyTrack.Tools.WebService clsWebService = new SupplyTrack.Tools.WebService();

        /// <summary>
        /// Stylesheet link built from the configured site and style.
        /// </summary>
        private string Style
        {
            get
            {
                return "<link type='text/css' rel='stylesheet' href='" + ConfigurationSettings.AppSettings["BRIMELORSite"] + ConfigurationSettings.AppSettings["BRIMELORSTYLE"] + "' />";
            }
        }

        /// <summary>
        /// Gets or sets the user name.
        /// </summary>
        /// <value>
        /// The user name.
        /// </value>
        public string UserName
        {
            get
            {
                return txtAutoCompl.Text;
            }
            set
            {
                txtAutoCompl.Text = value;
                hfdNameUser.Value = value;
            }
        }

        /// <summary>
        /// Gets or sets the login.
        /// </summary>
        /// <value>
        /// The login.
        /// </value>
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

        /// <summary>
        /// Gets or sets the name of the grupo validacion.
        /// </summary>
        /// <value>
        /// The name of the grupo validacion.
        /// </value>
        public string ValidGroup
        {
            get
            {
                return (string)ViewState["validgroup"];
            }
            set
            {
                ViewState["validgroup"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the web service type.
        /// </summary>
        /// <value>
        /// The web service type.
        /// </value>
        public SupplyTrack.Tools.WService? WebServiceType
        {
            get
            {
                if (ViewState["webservice"] == null)
                    return Tools.WService.Empty;
                else
                    return (SupplyTrack.Tools.WService)ViewState["webservice"];
            }
            set
            {
                ViewState["webservice"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the URL web service.
        /// </summary>
        /// <value>
        /// The URL web service.
        /// </value>
        public string URLWebService
        {
            get
            {
                if ((string)ViewState["urlwebservice"] == null)
                    return clsWebService.URLWS((SupplyTrack.Tools.WService)WebServiceType);
                else
                    return (string)ViewState["urlwebservice"];
            }
            set
            {
                ViewState["urlwebservice"] = value;
            }
        }

        #region Events

        /// <summary>
        /// Raises the <see cref="E:Init"/> event.
        /// </summary>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            customtxtAutoCompl.ClientValidationFunction = ClientID + "valCustomUserValid";
            //Set properties
            if (ValidGroup != null)
                txtAutoCompl.ValidationGroup = ValidGroup;
        }

        /// <summary>
        /// Raises the <see cref="E:Load"/> event.
        /// </summary>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            LiteralStyle.Text = Style;
        }

        /// <summary>
        /// Function For Validate Control AutoComplete
        /// </summary>
        /// <returns></returns>
        public bool ValUser()
        {
            if (txtAutoCompl.Text == String.Empty)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// Disables the custom validator when enable is false.
        /// </summary>
        public void EnableValidator(bool enable)
        {
            if (!enable)
                customtxtAutoCompl.Enabled = false;
        }

        #endregion

        
    }
}
