/*
 * Lets a user with role 1199 record a manual score against an entity chosen in a search control,
 * along with a cause and comments. Page_Load applies the session culture and checks access, then
 * loads the cause list once. Adding a score works out the actor code from the entity type, takes
 * the first cause factor for that actor, and stores the score. It then stores an exception record
 * linked to the new score id and confirms with a browser alert.
 */
using System;
using System.Collections.Generic;

using System.Linq;
using System.Collections;
using System.Data;
using System.Globalization;
using System.Resources;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.WEB.Scripts;
using SupplyTrack.WEB.UserControls;
using System.ServiceModel;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_PunctuateSupplier : SupplyTrackPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Applies the session culture for formatting and resource lookups during the rest
                // of this request.
                System.Threading.Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(Session["culture"] as string);
                System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo(Session["culture"] as string);

                lblError.Text = string.Empty;
                SecurityBLL objSecurityBLL = new SecurityBLL((LoginInfo)Session["objLoginInfo"]);
                // setSecuritySettings both checks role 1199 and reveals the add button. Without
                // the role the user is redirected, with OcultarMenu=1 appended when the page is
                // open as a popup.
                if (!setSecuritySettings()) Response.Redirect("~/Formas/noacceso.aspx" + (this.PopUp ? "?OcultarMenu=1" : string.Empty));

                if (!IsPostBack)
                {
                    // Causes are bound only on first load, so postbacks depend on the dropdown
                    // keeping its items.
                    loadCauses();
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblError.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Loads causes in es-MX when the login culture starts with "es" and in en-US otherwise. It
        /// then appends an "all" item with value -1 at the end and selects it.
        /// </summary>
        private void loadCauses(){
            try
            {
                LoginInfo objLogin = getLoginInfo();
                CausaBLL objBLL = new CausaBLL(objLogin);
                Causa causa = new Causa();

                objBLL.Culture = objLogin.Culture;
                string culture = objLogin.Culture;
                if (culture.StartsWith("es"))
                {
                    culture = culture + "-MX";
                    causa.Culture = "es-MX";
                }
                else
                    causa.Culture = "en-US";

                IList<Causa> lstCausas = objBLL.GetAllCausasLng(causa);
                ddlCause.DataSource = lstCausas;
                ddlCause.DataTextField = "description";
                ddlCause.DataValueField = "IdCausa";
                ddlCause.DataBind();
                ddlCause.Items.Add(new ListItem(Resources.SupplyTrack.AllItemsCmb, "-1"));
                ddlCause.SelectedValue = "-1";
            }
            catch (SupplyTrackValidationException ex)
            {
                // Shows the raw exception message here, whereas the other handlers pass it through
                // getSupplyTrackErrorMessage.
                lblError.Text = ex.Message;
            }
        }

        protected void btnClearFields_Click(object sender, EventArgs e)
        {
            try
            {
                CleanControls();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblError.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Clears the supplier search and the comments but leaves the cause selection unchanged.
        /// </summary>
        private void CleanControls()
        {
            sseSupplier.Clear();
            txtComments.Text = string.Empty;
        }

        protected void btnAddPunctuation_Click(object sender, EventArgs e)
        {
            try
            {
                // Validators are run explicitly so that nothing is written unless the page is
                // valid.
                Page.Validate();
                if (IsValid)
                {
                    LoginInfo objLogin = getLoginInfo();

                    ExceptionTrackBLL objBLL = new ExceptionTrackBLL(objLogin);

                    // If the "all" item is still selected, -1 is passed on as the cause id.
                    int idCausa = int.Parse(ddlCause.SelectedItem.Value);
                    int causeCode = -1;

                    EntidadBLL objEntity = new EntidadBLL(objLogin);
                    Entidad entity = objEntity.Select(sseSupplier.ObjectId);
                    CauseFactor obj = new CauseFactor();
                    // Entity types map to actor codes as follows: P to P, A to CB and T to T. Any
                    // other type leaves IdActor unset.
                    switch (entity.Tipo)
                    {
                        case 'P':
                            obj.IdActor = "P";
                            break;
                        case 'A':
                            obj.IdActor = "CB";
                            break;
                        case 'T':
                            obj.IdActor = "T";
                            break;
                    }
                    obj.Culture = objLogin.Culture;
                    // Only the first cause factor returned for the actor is used, so the lookup
                    // must return at least one.
                    CauseFactor causeFactor
                        = new CauseFactorBLL(objLogin).Select(obj)[0];

                    int idCauseFactor = causeFactor.IdCauseFactor;
                    
                    // The score is stored first because its returned id links the exception record
                    // inserted next. That record is passed -1 as its first argument and as the
                    // cause code, and the login name.
                    int idPunctuation = objBLL.SetPunctuation(sseSupplier.ObjectId, idCausa, idCauseFactor,
                        "ManualPunctuation", true);
                    int idException = objBLL.InsertException(-1, "ManualPunctuation", false, idCausa, causeCode,
                        idCauseFactor, txtComments.Text, idPunctuation, objLogin.Login);

                    // The time-based key lets the alert be registered again on later postbacks.
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(),
                        DateTime.Now.ToString(), "alert('" + Resources.SupplyTrack.PunctuationAdded + "');", true);
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblError.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        protected void udpPrincipal_Load(object sender, EventArgs e)
        {
            try
            {
                if (IsPostBack)
                {
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblError.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }
        /// <summary>
        /// Shows the search control's error, or a not-found message when the search ran without
        /// finding the entity, and clears the message on success.
        /// </summary>
        protected void seSupplier_Validated(object sender, SupplyTrackSearchControlEventArgs<Entidad> e)
        {
            
            try
            {
                if (e.Exception != null || !e.ObjectFound)
                {
                    if (e.Exception != null)
                        lblError.Text = getSupplyTrackErrorMessage(e.Exception.Message);
                    else
                        lblError.Text = Resources.Errors.SupplierNotFound;
                }
                else
                {
                    lblError.Text = string.Empty;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblError.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        #region Seguridad

        //Indica si el usuario puede ver o modificar la página.
        private bool setSecuritySettings()
        {
            // Returns false unless the user has role 1199, in which case the add button is also
            // made visible.
            bool read = false;
            SecurityBLL objSecurityBLL = new SecurityBLL((LoginInfo)Session["objLoginInfo"]);

            if (objSecurityBLL.IsInRole("1199")) 
            { 
                read = true;
                this.btnAddPunctuation.Visible = true;
            }

            return read;
        }

        #endregion            
    }
}
