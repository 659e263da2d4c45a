/*
 * A search control for entities, built on the generic SupplyTrackSearchControl base. The Type
 * property, kept in ViewState, is turned into a one- to three-letter code by
 * GetLocationTypeString. That code is used twice: in the popup URL that
 * LoadChildControlsAttributes attaches to the search button, and as the TipoEntidad filter in both
 * GetSupplyTrackObject lookups. A found entity is shown by Fill. When raiseServerEvent is set,
 * Fill or a postback from ValidateButton registers a startup script that posts back
 * 'OnSupplierChanged' so the hosting form can react.
 */
namespace SupplyTrack.WEB.UserControls
{
    using System;
    using System.Collections.Generic;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Xml.Serialization;
    using System.Xml.Linq;
    using System.Linq;
    using System.Web.UI.HtmlControls;
    using Microsoft.ApplicationBlocks.Data;
    using SupplyTrack.BLL;
    using SupplyTrack.Objects;
    using SupplyTrack.Exceptions;

    public partial class SupplyTrackSearchEntity : SupplyTrackSearchControl<Entidad, EntidadFinder>
    {

        /// <summary>
        /// This is a plain field, not stored in ViewState, so it holds only what is set during the
        /// current request, such as a markup attribute. Page_Load and Fill both read it.
        /// </summary>
        protected bool raiseServerEvent = false;

        public bool RaiseServerEvent
        {
            get { return raiseServerEvent; }
            set { raiseServerEvent = value; }
        }

        /// <summary>
        /// Carga la página
        /// </summary>
        /// <param name="sender">El objeto que realiza la accion</param>
        /// <param name="e">Los eventos de la página</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (this.IsPostBack)
            {
                // A postback's __EVENTTARGET is the control's UniqueID, with '$' separators, while
                // ClientID uses '_'. For example, "ctl00$Main$ValidateButton" becomes
                // "ctl00_Main_ValidateButton" before the comparison. The first null check keeps
                // ToString from running on a missing target.
                if (Request.Params["__EVENTTARGET"] != null && Request.Params["__EVENTTARGET"].ToString().Replace('$', '_') == this.ValidateButton.ClientID.ToString() && raiseServerEvent)
                {
                    //** Script
                    String sScript = "window.__doPostBack('OnSupplierChanged','" + HttpUtility.JavaScriptStringEncode(Request.Params["__EVENTARGUMENT"].ToString()) + "');";

                    // Fill registers under the same type and key, so only one 'SupplierChanged'
                    // script is emitted per request.
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "SupplierChanged", sScript, true);
                }
            }
        }
        public SupplyTrackSearchEntity()
        {
            // The Type getter already falls back to All when ViewState is empty, so this
            // assignment only makes the default explicit.
            this.Type = SupplyTrackEntityType.All;
        }

        #region PROPERTIES

        
        /// <summary>
        /// Tipo de entidad a buscar
        /// </summary>
        [DefaultValue(SupplyTrackEntityType.All)]
        public SupplyTrackEntityType Type
        {
            // ViewState keeps the value across postbacks; an unset entry reads as All.
            get { return (SupplyTrackEntityType)(this.ViewState["Type"] ?? SupplyTrackEntityType.All); }
            set { this.ViewState["Type"] = value; }
        }

        #endregion PROPERTIES

        #region METHODS

        /// <summary>
        /// Inicia la página
        /// </summary>
        /// <param name="e">Los eventos de la página</param>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
        }

        /// <summary>
        /// Carga los atributos de la página
        /// </summary>
        protected override void LoadChildControlsAttributes()
        {
            base.LoadChildControlsAttributes();

            String url = String.Empty;
            String type = this.GetLocationTypeString();
            String extraQueryWords = this.GetPopUpParametersString();

            // The UniqueID of ValidateButton is passed to the popup as controlClientId.
            // GetLocationTypeString never returns an empty string, so SelectType is always
            // appended; for example, Supplier gives "&SelectType=P" and All gives "&SelectType=X".
            // Extra parameters from the base are added only when non-empty.
            url = this.ResolveUrl("~/WEB/Forms/Pop_SearchEntity.aspx") + "?controlClientId=" + this.ValidateButton.UniqueID + (type != String.Empty ? "&SelectType=" + type : String.Empty) + (extraQueryWords != String.Empty ? "&" + extraQueryWords : String.Empty);
            // The URL is wrapped in a JavaScript call that is evaluated at click time. It appends
            // '&filterParam=' plus the current text of txtReferenceNumber only when that box is
            // not empty, and opens the 'searchEntity' window at 700 by 600.
            url = "searchSupplyTrackObject('" + url + "' + (($('#" + this.txtReferenceNumber.ClientID + "').val() != '') ? ('&filterParam=' + $('#" + this.txtReferenceNumber.ClientID + "').val()) : ''), 'searchEntity', '700', '600')";

            // The base's SearchButtonOnClientClick text comes first in the onclick handler, then
            // the popup call.
            this.SearchButton.Attributes.Add("onclick", SearchButtonOnClientClick + url);
        }

        /// <summary>
        /// Obtiene un objeto SupplyTrack por su ID
        /// </summary>
        /// <param name="id">El ID del objeto</param>
        /// <returns>El objeto SupplyTrack</returns>
        protected override Entidad GetSupplyTrackObject(int id)
        {
            LoginInfo loginInfo;
            EntidadBLL bll;
            EntidadFinder finder;
            IList<Entidad> collection;

            try
            {
                loginInfo = this.GetLoginInfo();
                bll = new EntidadBLL(loginInfo);
                finder = this.GetFinder();

                // The search is scoped to the logged-in user's culture and company as well as the
                // requested id and entity type.
                finder.IdEntidad = id;
                finder.Culture = loginInfo.Culture;
                finder.IdCompania = loginInfo.IdCompany;
                finder.TipoEntidad = this.GetLocationTypeString();
                // The All code "X" is used by the popup URL but is replaced by an empty string
                // here instead of being sent to the query.
                if (finder.TipoEntidad == "X") finder.TipoEntidad = string.Empty;

                try
                {
                    collection = bll.Select(finder);
                }
                catch (Exception exc)
                {
                    throw exc;
                }
                // Exactly one match returns that entity. Several matches raise a validation
                // exception. A null or empty result gives null, which leaves the not-found case to
                // the caller.
                if (collection != null && collection.Count == 1)
                    return collection[0];
                if (collection != null && collection.Count > 1)
                    throw new SupplyTrackValidationException(Resources.Errors.SeveralEntitiesWithTheSameNumberFound);

                return null;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Obtiene un objeto SupplyTrackObject por su número de referencia
        /// </summary>
        /// <param name="referenceNumber">Número de referencia del objeto</param>
        /// <returns>El objeto SupplyTrack</returns>
        protected override Entidad GetSupplyTrackObject(string referenceNumber)
        {
            LoginInfo loginInfo;
            EntidadBLL bll;
            EntidadFinder finder;
            IList<Entidad> collection;

            try
            {
                loginInfo = this.GetLoginInfo();
                bll = new EntidadBLL(loginInfo);
                finder = this.GetFinder();

                // This works like the id lookup but filters by NumeroEntidad, the number the user
                // types, so duplicates of a number raise the validation exception.
                finder.NumeroEntidad = referenceNumber;
                finder.Culture = loginInfo.Culture;
                finder.IdCompania = loginInfo.IdCompany;
                finder.TipoEntidad = this.GetLocationTypeString();
                if (finder.TipoEntidad == "X") finder.TipoEntidad = string.Empty;

                try
                {
                    collection = bll.Select(finder);
                }
                catch (Exception exc)
                {
                    throw exc;
                }
                if (collection != null && collection.Count == 1)
                    return collection[0];
                if (collection != null && collection.Count > 1)
                    throw new SupplyTrackValidationException(Resources.Errors.SeveralEntitiesWithTheSameNumberFound);

                return null;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Llena los datos
        /// </summary>
        /// <param name="entity">La entidad con los datos a llenar</param>
        public override void Fill(Entidad entity)
        {
            if (entity != null)
            {
                this.lblAddress.Text = entity.Dir1;
                // City and postal code share one label; for example, Ciudad "Leon" and CP "37000"
                // display as "Leon / 37000".
                this.lblCityZipCode.Text = entity.Ciudad + " / " + entity.CP;
                this.lblCompanyName.Text = entity.RazonSocial;
                this.lblCountry.Text = entity.Pais;
                this.lblNumber.Text = entity.NumeroEntidad;
                this.lblState.Text = entity.Estado;
                this.lblTaxIdNumber.Text = entity.RFC;
                // The text box is reset to the entity's number so it matches what was selected.
                // ObjectId and SupplyTrackObject store the selection in the base control.
                this.txtReferenceNumber.Text = entity.NumeroEntidad;
                this.ObjectId = entity.IdEntidad;
                this.SupplyTrackObject = entity;

                if (raiseServerEvent)
                {
                    // Manda llamar al evento del formulario donde se coloco el control de búsqueda de proveedor para que alterar los campos del formulario
                    String sScript = "window.__doPostBack('OnSupplierChanged','" + entity.IdEntidad.ToString() + "');";
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "SupplierChanged", sScript, true);
                }
            }
            else
            {
                // Fill does not accept null; callers must use ClearData to empty the display.
                throw new ArgumentNullException("The entity can not be null.");
            }
        }
        /// <summary>
        /// Limpia los datos
        /// </summary>
        protected override void ClearData()
        {
            // Only the seven display labels are cleared here; the text box, ObjectId and
            // SupplyTrackObject are not touched by this method.
            this.lblAddress.Text = string.Empty;
            this.lblCityZipCode.Text = string.Empty;
            this.lblCompanyName.Text = string.Empty;
            this.lblCountry.Text = string.Empty;
            this.lblNumber.Text = string.Empty;
            this.lblState.Text = string.Empty;
            this.lblTaxIdNumber.Text = string.Empty;
        }

        /// <summary>
        /// Obtiene el string del tipo de entidad
        /// </summary>
        private string GetLocationTypeString()
        {
            // Each listed Type value maps to a fixed code sent as SelectType and TipoEntidad. All,
            // and any value not listed, gives "X".
            switch (this.Type) 
            {
                case SupplyTrackEntityType.Company:
                    return "C";
                case SupplyTrackEntityType.Supplier:
                    return "P";
                case SupplyTrackEntityType.Customer:
                    return "L";
                case SupplyTrackEntityType.TransportSupplier:
                    return "T";
                case SupplyTrackEntityType.CustomBroker:
                    return "A";
                case SupplyTrackEntityType.Warehouse:
                    return "M";
                case SupplyTrackEntityType.InsuranceCompany:
                    return "S";
                case SupplyTrackEntityType.AllSuppliers:
                    return "AS";
                case SupplyTrackEntityType.AllExceptCompany:
                    return "AEC";
                case SupplyTrackEntityType.ServiceSuppliers:
                    return "SS";
                case SupplyTrackEntityType.All:
                default:
                    return "X";
            }
        }

        #endregion METHODS
    }
}
