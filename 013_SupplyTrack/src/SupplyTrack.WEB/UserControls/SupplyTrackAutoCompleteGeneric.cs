using SupplyTrack.Objects;
using SupplyTrack.Tools;
using System;
using System.Linq.Expressions;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace SupplyTrack.WEB.UserControls
{
    public abstract class SupplyTrackAutoCompleteGeneric : System.Web.UI.UserControl, IPostBackEventHandler
    {

        #region Propiedades

        public abstract System.Web.UI.WebControls.TextBox txtAutoComplete { get; set; }

        public abstract System.Web.UI.WebControls.CustomValidator customtxtAutoComplete { get; }

        public abstract System.Web.UI.WebControls.RequiredFieldValidator requiredtxtAutoComplete
        {
            get;
        }

        public abstract System.Web.UI.WebControls.HiddenField hfdNameGeneric
        {
            get;
        }

        public abstract System.Web.UI.WebControls.HiddenField hfdIdGeneric
        {
            get;
        }

        #endregion

        protected string EVENT_Action = "Select";

        public SupplyTrack.Tools.WebService clsWebService = new WebService();


        #region eventos

        public event EventHandler Select;

        #endregion


        #region Funciones

        public string CSS
        {
            get
            {
                string s = HttpContext.Current.Request.Url.AbsolutePath;
                string[] host = s.Split('/');
                if (host[2] == "formas") //Para inicio de sesion
                    return "<link href='../WEB/Resources/Autocomplete/jquery.ui.autocomplete.css' rel='stylesheet' type='text/css' />";
                else
                    return "<link href='../Resources/Autocomplete/jquery.ui.autocomplete.css' rel='stylesheet' type='text/css' />";
            }
        }

        public string CSS2
        {
            get
            {
                string s = HttpContext.Current.Request.Url.AbsolutePath;
                string[] host = s.Split('/');
                if (host[2] == "formas") //Para inicio de sesion
                    return "<link href='../WEB/Resources/Autocomplete/jquery.ui.css' rel='stylesheet' type='text/css' />";
                else
                    return "<link href='../Resources/Autocomplete/jquery.ui.css' rel='stylesheet' type='text/css' />";
            }
        }

        /// <summary>
        /// Tipo de búsqueda que se utilizara para el WebService.
        /// En caso de no tener un valor por default se toma SupplyTrack.Tools.WService.Empty
        /// Si se intenta asigar el valor a la variable ViewState["webservice"], al cargarse la pagina por primera vez no se obtiene el valor asignado
        /// FormWebService(SupplyTrack.Tools.WService webserviceType), es necesario mandar el tipo de webservice.Ej: SupplyTrack.Tools.WService.Proveedores
        /// </summary>
        public SupplyTrack.Tools.WService? WebServiceType
        {
            set
            {
                this.ViewState["webservice"] = value;
            }
            get
            {
                if (this.ViewState["webservice"] == null)
                    return WService.Empty;
                else
                    return (WService)this.ViewState["webservice"];
            }
        }

        /// <summary>
        /// URL del webservice que se utilizara, se construye internamente 
        /// Para la seguridad de este web service es necesario pasar como parámetros usuario=&compañia=&contraseña=
        /// </summary>
        public string URLWebService
        {
            set
            {
                this.ViewState["urlwebservice"] = value;
            }
            get
            {
                if ((string)this.ViewState["urlwebservice"] == null)
                    return clsWebService.URLWS(WebServiceType.Value);
                else
                    return (string)this.ViewState["urlwebservice"];
            }
        }

        /// <summary>
        /// Guarda el el ID del item seleccionado, se refrecsa en OnPreRender
        /// </summary>
        public string valueID
        {
            set
            {
                if (value == string.Empty)
                    this.ViewState["valueid"] = "0";
                else
                    this.ViewState["valueid"] = value;
            }
            get
            {
                if (!IsRequired && txtAutoComplete.Text == string.Empty)
                {
                    return "0";
                }
                else
                {
                    //Si no se ha seleccionado ninguna opción del WebService se debe validar que conforme se escriba sea seleccionado entre el websevice y el textbox
                    if ((((string)this.ViewState["valueid"] == "0" || this.ViewState["valueid"] == null) && hfdIdGeneric.Value != "0") ||
                        (string)this.ViewState["txtAutoCompleteAdd"] != txtAutoComplete.Text)
                    {
                        this.ViewState["txtAutoCompleteAdd"] = txtAutoComplete.Text;
                        return hfdIdGeneric.Value;
                    }
                    else
                    {
                        if (AddValue && hfdNameGeneric.Value != txtAutoComplete.Text)
                            return "0";
                        return (string)this.ViewState["valueid"];
                    }
                }
            }
        }

        /// <summary>
        /// Texto del TextBox
        /// </summary>
        public string Text
        {
            get
            {
                return txtAutoComplete.Text;
            }
            set
            {
                txtAutoComplete.Text = hfdNameGeneric.Value = value;
            }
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
            set
            {
                this.ViewState["Required"] = value;
            }

        }

        /// <summary>
        /// Permite o no, almacenar valores no encontrados en el websevice
        /// </summary>
        public bool AddValue
        {
            get
            {
                if (this.ViewState["ADDVALUE"] is bool)
                    return (bool)this.ViewState["ADDVALUE"];
                else
                    return false;
            }
            set
            {
                this.ViewState["ADDVALUE"] = value;
            }

        }

        public bool HasHandler
        {
            get
            {
                return !(Select == null);
            }
        }

        /// <summary>
        /// Valida la compatibilidad de los campos en que sera utilizada
        /// </summary>
        public string ValidGroup
        {
            set
            {
                this.ViewState["validgroup"] = value;
            }
            get
            {
                return (string)this.ViewState["validgroup"];
            }
        }

        /// <summary>
        /// Ancho deseado del TextBox, esta propiedad tiene precedencia por encima de las asignaciones en la propiedad Style
        /// </summary>
        public int? Width
        {
            set
            {
                this.ViewState["width"] = value;
            }
            get
            {
                return (int?)this.ViewState["width"];
            }
        }

        #endregion Funciones


        #region Eventos

        protected virtual void OnSelect(EventArgs e)
        {
            if (Select != null)// si hay un evento asociado
            {
                this.ViewState["valueid"] = hfdIdGeneric.Value;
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

        #endregion Eventos


        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            customtxtAutoComplete.ClientValidationFunction = this.ClientID + "valCustomValid";

            if (ValidGroup != null)
            {
                txtAutoComplete.ValidationGroup = ValidGroup;
                requiredtxtAutoComplete.ValidationGroup = ValidGroup;
                customtxtAutoComplete.ValidationGroup = ValidGroup;
            }

            if (IsRequired)
                requiredtxtAutoComplete.ToolTip = clsWebService.ToolTipRequired(WebServiceType.Value);

            if (!AddValue)
                customtxtAutoComplete.ToolTip = clsWebService.ToolTipInvalid(WebServiceType.Value);

            if (Width == null)
                txtAutoComplete.Width = 150;
            else
                txtAutoComplete.Width = (int)Width.Value;

        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (IsRequired)
            {
                //Activar el estilo
                txtAutoComplete.CssClass = "RequiredField";
            }
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);

            //Refrescar el viewstate valores de ID
            //SI es un textbox en particular, cuando se escribe sobre él, no entra ED OnSelect, razón por la cual no guarda en [valueid], por eso se verifica este .
            //Se cambio condicion a if (Select == null), ya que si no habia un handler functionando no recuperaba los ids seleccionados, por eso no limpiaba correctamente
            if (Select == null && hfdIdGeneric.Value != "0")
            {
                this.ViewState["valueid"] = hfdIdGeneric.Value;
            }
        }

        public bool Validate()
        {
            if (txtAutoComplete.Text == string.Empty)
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
            this.txtAutoComplete = new System.Web.UI.WebControls.TextBox();

        }

        public void Enabled(bool Enabled)
        {
            txtAutoComplete.Enabled = Enabled;

        }

        /// <summary>
        /// Recarga el código del usuairo, en el caso en que se use el mismo control en varios paneles
        /// </summary>
        public void Refresh()
        {
            if (this.ViewState["valueid"] != null && this.ViewState["valueid"].ToString() != "0" && (hfdIdGeneric.Value == "" || hfdIdGeneric.Value == "0"))
            {
                hfdIdGeneric.Value = this.ViewState["valueid"].ToString();
            }
            else if (hfdIdGeneric.Value != "" && hfdIdGeneric.Value != "0")
            {
                this.ViewState["valueid"] = hfdIdGeneric.Value;
            }

        }
    }
}
