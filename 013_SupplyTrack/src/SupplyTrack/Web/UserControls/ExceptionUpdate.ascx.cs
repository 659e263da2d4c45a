/*
 * Edits one exception on a document: its cause, causative factor, responsible user, entity, a
 * critical flag and free-text comments. The document type and id live in ViewState. The cause and
 * factor drop-downs are filled the first time IdCausa or IdCausative is set, and only once DocType
 * maps to a general type other than NONE. Choosing a factor calls GetEntityToScore, which works
 * out that factor's recipients for the document and fills the entity list from their entities,
 * pre-filling the user when exactly one emerges; choosing a user narrows the entity list to that
 * user's entities. Host pages hook Apply and Cancel through EventApply and EventCancel.
 */
using System;
using Brimelor.Shared.Enums;
using System.Linq;
using System.Web.UI;
using AjaxControlToolkit;
using System.Web.UI.WebControls;
using SupplyTrack.Tools;

namespace SupplyTrack.WEB.UserControls
{
    public partial class ExceptionUpdate : System.Web.UI.UserControl
    {
        #region Custom fields

        /// <summary>
        /// Plain field, so it starts false on every request; it keeps initOnce from rebinding the
        /// cause and factor lists more than once within one request.
        /// </summary>
        private bool _inited = false;

        #endregion

        #region Custom Properties

        public string DocType
        {
            // An empty string means "not set"; initOnce and the IdEntity setter both skip all
            // loading in that case.
            get { return (string)ViewState["DocType"] != null ? (string)ViewState["DocType"] : string.Empty; }
            set { ViewState["DocType"] = value; }
        }

        public int IdDocument
        {
            // Int32.MinValue marks "not set"; GetEntityToScore passes this value straight to
            // DynamicActorsEngine.
            get { if (ViewState["IdDocument"] != null)return (Int32)ViewState["IdDocument"]; else return Int32.MinValue; }
            set { ViewState["IdDocument"] = value; }
        }

        public int IdCausa
        {
            // Parses the selected item's value, so "-1" means the placeholder item appended after
            // binding; with an empty list SelectedValue is an empty string and int.Parse throws
            // FormatException.
            get { return int.Parse(ddlCause.SelectedValue); }
            set 
            {
                // Setting SelectedValue to a value absent from a filled list throws
                // ArgumentOutOfRangeException; the empty catch discards that and any loading
                // error, leaving the earlier selection.
                try
                {
                    // Binds the lists first so the value being selected can exist; without DocType
                    // set, nothing is bound.
                    initOnce();
                    ddlCause.SelectedValue = value.ToString();
                }
                catch { }
               
            }
        }

        public int IdCausative
        {
            // Same parsing as IdCausa, so "-1" is the placeholder and an empty list throws.
            get { return int.Parse(ddlFactor.SelectedValue); }
            set
            {
                try
                {
                    initOnce();
                    ddlFactor.SelectedValue = value.ToString();
                }
                catch { }
                
            }
        }

        public int IdEntity
        {
            get { return int.Parse(ddlEntity.SelectedValue); }
            // Rebuilds ddlEntity before selecting. GetEntityToScore reads ddlFactor's current
            // selection, so the factor should be chosen before this setter runs.
            set
            {
                try
                {                   
                    // With no DocType nothing happens at all, not even the selection.
                    if (DocType != string.Empty)
                    {
                        DocumentGeneralType genDoc = SupplyTrack.Objects.Document.GetEnum(DocType);
                        if(genDoc!= DocumentGeneralType.NONE) {
                            GetEntityToScore(genDoc);
                        }                        
                        ddlEntity.SelectedValue = value.ToString();
                    }
                }
                catch { }
            }
        }
        public string IdUser
        {
            // The autocomplete's valueID holds the user's login, not the id passed to the setter.
            get { return txtUserFactor.valueID; }
            set
            {
                try
                {
                    SupplyTrack.BLL.UserBLL usrBLL = new SupplyTrack.BLL.UserBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]);
                   
                    // An empty string leaves the user box as it is; a null value throws inside the
                    // try and is swallowed.
                    if (!string.IsNullOrEmpty(value.ToString()))
                    {
                        // Looks the user up by the given id, then stores its Login as the value
                        // and its Name as the shown text.
                        SupplyTrack.Objects.User usr = usrBLL.Select(value.ToString());
                        txtUserFactor.valueID = usr.Login;
                        txtUserFactor.Text = usr.Name;
                        txtUserFactor.Enabled(true);
                    }
                }
                catch { }

            }
        }

       
        public int IdException
        {
            // Int32.MinValue marks "not set", as for IdDocument.
            get { if (ViewState["IdException"] != null)return (Int32)ViewState["IdException"];else return Int32.MinValue; }
            set { ViewState["IdException"] = value;}
        }

        public string CssClass
        {
            get { return ((string)ViewState["CssClass"]) != null ? (string)ViewState["CssClass"] : string.Empty; }
            set { ViewState["CssClass"] = value; }
        }

        public bool HideBtnApply
        {
            // Read only by Page_Load on the first request, so it has to be set before then.
            get { return ViewState["HideBtnApply"] != null ? (bool)ViewState["HideBtnApply"] : false; }
            set { ViewState["HideBtnApply"] = value; }
        }

        /// <summary>
        /// Each -1 selects the placeholder item. IdCausative is reset before IdEntity because the
        /// entity rebuild reads the factor selection.
        /// </summary>
        public void ClearControls()
        {
            IdCausa = -1;
            IdCausative = -1;
            IdEntity = -1;
            Critical = false;
            Comments = string.Empty;
            txtUserFactor.Clear();
            lblMsgUser.Visible = false;
        }

        public bool RequiredFactorsException
        {
            // Unlike the other flags, this one defaults to true. OnInit reads it before ViewState
            // is restored, so on a postback only a value set in markup or earlier in that request
            // counts.
            get { return ViewState["Required"] is bool ? (bool)ViewState["Required"] : true; }
            set { ViewState["Required"] = value; }
        }

        public bool Hide
        {
            // Read only on the first request; Page_Load then hides the whole container.
            get { return ViewState["Hide"] != null ? (bool)ViewState["Hide"] : false; }
            set { ViewState["Hide"] = value; }

        }

        public bool Critical
        {
            get { return chkCritical.Checked; }
            set { chkCritical.Checked = value; }
        }

        public string Comments
        {
            get { return txtObs.Text; }
            set { txtObs.Text = value; }
        }

        /// <summary>
        /// Handlers are attached straight to the button's Click, so they receive the button as
        /// sender.
        /// </summary>
        public event System.EventHandler EventApply
        {
            add { btnApplyException.Click += value; }
            remove { btnApplyException.Click -= value; }
        }

        /// <summary>
        /// Client id of the Apply button, for script on the host page.
        /// </summary>
        public string btnApplyClientID
        {
            get
            {
                return this.btnApplyException.ClientID;
            }
        }

        public event System.EventHandler EventCancel
        {
            add { btnCancel.Click += value; }
            remove { btnCancel.Click -= value; }
        }

        public delegate void btnApplyExceptionEvent(object sender, System.EventArgs e);

        public event btnApplyExceptionEvent Click;

        #endregion

        #region Page Events

        /// <summary>
        /// Binds causes, then factors. _inited is set only when DocType maps to a type other than
        /// NONE, so with an empty or unknown DocType every later call tries again.
        /// </summary>
        private void initOnce()
        {
            if (!_inited)
            {
                if (DocType != string.Empty)
                {
                    DocumentGeneralType genDoc = SupplyTrack.Objects.Document.GetEnum(DocType);
                    if (genDoc != DocumentGeneralType.NONE)
                    {
                        loadCauses();
                        loadCauseFactor(genDoc);
                        _inited = true;
                    }
                }
            }
        }
        
        /// <summary>
        /// Hide and HideBtnApply are applied only on the first request; the visibility and enabled
        /// changes are then carried in ViewState through postbacks.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                if (Hide)
                    divExceptionUpdate.Visible = false;

                if (HideBtnApply)
                {
                    btnApplyException.Visible = false;
                    btnCancel.Visible = false;
                    chkCritical.Enabled = false;
                }
            }          
        }

        /// <summary>
        /// Fills ddlCause with the causes for the document's general type and appends the "-1"
        /// placeholder last. Validation exceptions are dropped and leave the list as it was.
        /// </summary>
        private void loadCauses()
        {

            try
            {
               
                SupplyTrack.Objects.LoginInfo loginInfoTemp = (SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"];
                 SupplyTrack.BLL.CausaBLL causaBLL = new SupplyTrack.BLL.CausaBLL(loginInfoTemp);
                SupplyTrack.Objects.Causa causa = new SupplyTrack.Objects.Causa();
                // causaBLL gets the login culture unchanged.
                causaBLL.Culture = loginInfoTemp.Culture;
                string cult = loginInfoTemp.Culture;
                // Any culture containing "es" (for example "es" or "es-ES") maps the causa object
                // to es-MX; any other culture maps to en-US.
                if (cult.Contains("es" ))
                {
                    cult += "-MX";
                    causa.Culture = "es-MX";
                }else
                    causa.Culture = "en-US";

               

                DocumentGeneralType genDoc = SupplyTrack.Objects.Document.GetEnum(DocType);
                SupplyTrack.BLL.DocumentTypeBLL docTypeBLL = new SupplyTrack.BLL.DocumentTypeBLL(loginInfoTemp);
                var Causes = causaBLL.SelectCausesByDocument(genDoc);

                ddlCause.DataSource = Causes;
                ddlCause.DataTextField = "Description";
                ddlCause.DataValueField = "IdCausa";
                ddlCause.DataBind();
                // Added after DataBind so the placeholder stays last; its "-1" is what the Id
                // getters parse and what ClearControls selects.
                ddlCause.Items.Add(new ListItem(Resources.SupplyTrack.AllItemsCmb, "-1"));

                // IdCausa reads the list just bound, where the first item is selected by default.
                // With causes 7 and 9 it reads 7 and reselects 7; with no causes only "-1" is left
                // and that is selected.
                if (IdCausa > 0)
                    ddlCause.SelectedValue = IdCausa.ToString();
                else
                    ddlCause.SelectedValue = "-1";
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException)
            {
            }
        }

        /// <summary>
        /// Same pattern as loadCauses for the dynamic actors of the given type, but with no catch
        /// of its own. When it is reached through a property setter, that setter's empty catch
        /// absorbs its errors.
        /// </summary>
        private void loadCauseFactor(DocumentGeneralType docType)
        { SupplyTrack.Objects.LoginInfo loginInfoTemp = (SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"];
            SupplyTrack.BLL.DynamicActorsBLL FactorCauseBLL = new SupplyTrack.BLL.DynamicActorsBLL(loginInfoTemp);
            SupplyTrack.Objects.DynamicActors factor = new SupplyTrack.Objects.DynamicActors();

            DocumentGeneralType genDoc = docType;
            SupplyTrack.BLL.DocumentTypeBLL docTypeBLL = new SupplyTrack.BLL.DocumentTypeBLL(loginInfoTemp);
            var factors = FactorCauseBLL.SelectDynamicActorsByDocument(genDoc);
            
            ddlFactor.DataSource = factors;
            ddlFactor.DataTextField = "DisplayName";
            ddlFactor.DataValueField = "IdDynamicActor";
            ddlFactor.DataBind();
            ddlFactor.Items.Add(new ListItem(Resources.SupplyTrack.AllItemsCmb, "-1"));

            // As in loadCauses, this reads the first bound item, so the first factor stays
            // selected whenever its id is positive.
            if (IdCausative > 0)
                ddlFactor.SelectedValue = IdCausative.ToString();
            else
                ddlFactor.SelectedValue = "-1";
        }


        #endregion
        #region Page Events

        /// <summary>
        /// Wiring happens here so the internal handler is attached before postback events are
        /// raised.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            btnApplyException.Click += new EventHandler(btnApplyException_Click);
            if (! RequiredFactorsException)
            {
                // All three validators are switched off together when the factors are optional.
                RequiredFieldValidator.Enabled = RequiredFieldValidator1.Enabled = RequiredFieldValidator2.Enabled = false;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        protected void btnApplyException_Click(object sender, EventArgs e)
        {
           
        }

        

        /// <summary>
        /// Resets the fields through the same setters the host uses.
        /// </summary>
        protected void btnCancel_Click(object sender, EventArgs e)
        {
            ClearControls();
        }

        /// <summary>
        /// Checks only the factor validator on the server. When it passes, the entity list is
        /// rebuilt and the returned list is not used; when it fails, the validator is shown.
        /// </summary>
        protected void OnSelectedIndexChanged_ddlFactor(object sender, EventArgs e)
        {
            try
            {
                RequiredFieldValidator1.Validate();
                if (RequiredFieldValidator1.IsValid)
                {
                    System.Collections.Generic.IList<SupplyTrack.Objects.Entidad> entlst = new System.Collections.Generic.List<SupplyTrack.Objects.Entidad>();
                    DocumentGeneralType genDoc = SupplyTrack.Objects.Document.GetEnum(DocType);
                    entlst = GetEntityToScore(genDoc);
                }
                else
                    RequiredFieldValidator1.Visible = true;

            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException)
            {
            }
        }

        /// <summary>
        /// Builds the entity choices for the selected factor and also pre-fills the responsible
        /// user. Its results go into ddlEntity and txtUserFactor, and the method returns the
        /// collected list.
        /// </summary>
        protected System.Collections.Generic.IList<SupplyTrack.Objects.Entidad> GetEntityToScore(DocumentGeneralType docType)
        {

            SupplyTrack.Objects.LoginInfo loginInfoTemp = (SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"];
          
            System.Collections.Generic.IList<SupplyTrack.Objects.Entidad> entlstOrig = new System.Collections.Generic.List<SupplyTrack.Objects.Entidad>();
            System.Collections.Generic.IList<SupplyTrack.Objects.Entidad> entlst = new System.Collections.Generic.List<SupplyTrack.Objects.Entidad>();
            SupplyTrack.Objects.Entidad entTemp = new SupplyTrack.Objects.Entidad();
            SupplyTrack.BLL.EntidadBLL entBLL = new SupplyTrack.BLL.EntidadBLL(loginInfoTemp);
            SupplyTrack.Objects.EntidadFinder entFinder = new SupplyTrack.Objects.EntidadFinder();

            SupplyTrack.Objects.PunctuationEntidad entPunctTemp = new SupplyTrack.Objects.PunctuationEntidad();
            SupplyTrack.BLL.PunctuationEntidadBLL entPunctBLL = new SupplyTrack.BLL.PunctuationEntidadBLL(loginInfoTemp);

          
            SupplyTrack.BLL.UserBLL userBLL = new SupplyTrack.BLL.UserBLL(loginInfoTemp);
            System.Collections.Generic.IList<SupplyTrack.Objects.User> lstUsers = new System.Collections.Generic.List<SupplyTrack.Objects.User>();
            System.Collections.Generic.IList<SupplyTrack.Objects.User> lstUsersDestination = new System.Collections.Generic.List<SupplyTrack.Objects.User>();

            DocumentGeneralType genDoc = docType;

            // Recipients are worked out for this document id and general type.
            SupplyTrack.Objects.DynamicActorsEngine dynA = new SupplyTrack.Objects.DynamicActorsEngine(IdDocument, genDoc);

            SupplyTrack.Objects.DynamicActors factor = new SupplyTrack.Objects.DynamicActors();
            SupplyTrack.BLL.DynamicActorsBLL factorCauseBLL = new SupplyTrack.BLL.DynamicActorsBLL(loginInfoTemp);
            // The factor id is taken from ddlFactor, so "-1" (the placeholder) is passed through
            // as it stands.
            factor = factorCauseBLL.Select(int.Parse(ddlFactor.SelectedValue));

            if (factor != null)
            {
                // With a null factor the destination list stays empty and the no-recipient branch
                // runs.
                lstUsersDestination = dynA.EvalRecipients(factor.IdDynamicActor);
            }

            // Each recipient adds its entities and its user record; both are merged without
            // repeats.
            if (lstUsersDestination.Count > 0)
            {
                foreach (var destinationUser in lstUsersDestination)
                {

                     var objDestinationUser = destinationUser;
                     entFinder.Login = objDestinationUser.Login;
                    entlstOrig = entBLL.SelectEntityByUser(entFinder);
                    
                    foreach (var ent in entlstOrig)
                    {
                        var objEnt = ent;
                        // List.Contains uses Entidad's Equals, so repeats are dropped only as far
                        // as that equality recognises them.
                        if (!entlst.Contains(objEnt))
                            entlst.Add(objEnt);
                    }

                    var user = userBLL.Select(objDestinationUser.Login);
                    if (!lstUsers.Contains(user))
                        lstUsers.Add(user);
                }

                // Only one distinct user is taken as the answer; with two or more, the user box
                // keeps whatever it held.
                if (lstUsers.Count == 1)
                {
                    txtUserFactor.Clear();
                    txtUserFactor.valueID = lstUsers[0].Login;
                    txtUserFactor.Text = lstUsers[0].Name;
                    txtUserFactor.Enabled(true);
                    lblMsgUser.Visible = false;
                }

                // A single entity is bound, selected and locked. For example, if recipients A and
                // B both belong only to entity 12, the list becomes [12, "-1"] with 12 selected
                // and disabled. With zero entities, ddlEntity is left untouched.
                if (entlst.Count == 1)
                {
                    ddlEntity.DataSource = null;
                    ddlEntity.Items.Clear();
                    // Ordenação Alfabética  
                    entlst = SortGridGenerico<SupplyTrack.Objects.Entidad>(entlst, System.Web.UI.WebControls.SortDirection.Ascending, "RazonSocial");


                    ddlEntity.DataSource = entlst;
                    ddlEntity.DataTextField = "RazonSocial";
                    ddlEntity.DataValueField = "IdEntidad";
                    ddlEntity.DataBind();
                    ddlEntity.Items.Add(new ListItem(Resources.SupplyTrack.AllItemsCmb, "-1"));
                    ddlEntity.SelectedValue = entlst[0].IdEntidad.ToString();
                    ddlEntity.Enabled = false;
                }
                else if (entlst.Count > 0)
                {
                    // Several entities: the user must choose, so the placeholder is selected and
                    // the list is enabled.
                    ddlEntity.DataSource = null;
                    ddlEntity.Items.Clear();
                    // Ordenação Alfabética  
                    entlst = SortGridGenerico<SupplyTrack.Objects.Entidad>(entlst, System.Web.UI.WebControls.SortDirection.Ascending, "RazonSocial");


                    ddlEntity.DataSource = entlst;
                    ddlEntity.DataTextField = "RazonSocial";
                    ddlEntity.DataValueField = "IdEntidad";
                    ddlEntity.DataBind();
                    ddlEntity.Items.Add(new ListItem(Resources.SupplyTrack.AllItemsCmb, "-1"));
                    ddlEntity.SelectedValue = "-1";
                    ddlEntity.Enabled = true;
                }
            }
            else
            {
                // With no recipients, the user box is cleared and lblMsgUser is shown so someone
                // can be picked by hand.
                txtUserFactor.Clear();
                txtUserFactor.Enabled(true);
                lblMsgUser.Visible = true;
                // Falls back to every factor in the list, merging the entities of all their
                // recipients.
                foreach (ListItem liFactor in ddlFactor.Items)
                {

                    // Skips the placeholder, which has no factor behind it.
                    if (liFactor.Value != "-1")
                    {
                        factor = factorCauseBLL.Select(int.Parse(liFactor.Value));
                        lstUsersDestination = dynA.EvalRecipients(factor.IdDynamicActor);

                        foreach (var destinationUser in lstUsersDestination)
                        {
                            var objDestinationUser = destinationUser;
                            entFinder.Login = objDestinationUser.Login;
                            entlstOrig = entBLL.SelectEntityByUser(entFinder);
                            foreach (var ent in entlstOrig)
                            {
                                var objEnt = ent;
                                if (!entlst.Contains(objEnt))
                                    entlst.Add(objEnt);
                            }
                        }
                    }

                    
                }
                
                // Unlike the recipient branch, a single entity here is selected but the list stays
                // enabled.
                if (entlst.Count > 0)
                {
                    ddlEntity.DataSource = null;
                    ddlEntity.Items.Clear();
                    // Ordenação Alfabética  
                    entlst = SortGridGenerico<SupplyTrack.Objects.Entidad>(entlst, System.Web.UI.WebControls.SortDirection.Ascending, "RazonSocial");


                    ddlEntity.DataSource = entlst;
                    ddlEntity.DataTextField = "RazonSocial";
                    ddlEntity.DataValueField = "IdEntidad";
                    ddlEntity.DataBind();
                    ddlEntity.Items.Add(new ListItem(Resources.SupplyTrack.AllItemsCmb, "-1"));
                    if (entlst.Count == 1)
                        ddlEntity.SelectedValue = entlst[0].IdEntidad.ToString();
                    else
                        ddlEntity.SelectedValue = "-1";

                    ddlEntity.Enabled = true;
                }
                else
                {
                    // If still nothing is found, the children of the logged-in company become the
                    // choices.
                    SupplyTrack.Objects.EntidadFinder entFin = new SupplyTrack.Objects.EntidadFinder();
                    entFin.IdEntidad = loginInfoTemp.IdCompany;
                    entlst = entBLL.SelectChildEntity(entFin);
                    //Ordenação Alfabética
                    entlst = SortGridGenerico<SupplyTrack.Objects.Entidad>(entlst, System.Web.UI.WebControls.SortDirection.Ascending, "RazonSocial");


                    ddlEntity.DataSource = null;
                    ddlEntity.Items.Clear();
                    ddlEntity.DataSource = entlst;
                    ddlEntity.DataTextField = "RazonSocial";
                    ddlEntity.DataValueField = "IdEntidad";
                    ddlEntity.DataBind();
                    ddlEntity.Items.Add(new ListItem(Resources.SupplyTrack.AllItemsCmb, "-1"));
                    if (entlst.Count == 1)
                        ddlEntity.SelectedValue = entlst[0].IdEntidad.ToString();
                    else
                    {
                        ddlEntity.SelectedValue = "-1";
                    }
                    ddlEntity.Enabled = true;

                }

            }

            // Callers in this control ignore the returned list; it is sorted whenever it was
            // bound.
            return entlst;
        }
        
        /// <summary>
        /// Runs when a user is picked in the autocomplete and replaces the entity choices with that
        /// user's entities. If the user has none, or no user is chosen, ddlEntity and lblMsgUser
        /// keep their current state.
        /// </summary>
        protected void txtUserFactor_SelectedIndexChanged(object sender, EventArgs e)
        {
            SupplyTrack.Objects.LoginInfo loginInfoTemp = (SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"];
            
            System.Collections.Generic.IList<SupplyTrack.Objects.Entidad> entFathers = new System.Collections.Generic.List<SupplyTrack.Objects.Entidad>();
            System.Collections.Generic.IList<SupplyTrack.Objects.Entidad> entlst = new System.Collections.Generic.List<SupplyTrack.Objects.Entidad>();
            SupplyTrack.Objects.Entidad entTemp = new SupplyTrack.Objects.Entidad();
            SupplyTrack.BLL.EntidadBLL entBLL = new SupplyTrack.BLL.EntidadBLL(loginInfoTemp);
            SupplyTrack.Objects.EntidadFinder entFinder = new SupplyTrack.Objects.EntidadFinder();

            SupplyTrack.BLL.UserBLL userBLL = new SupplyTrack.BLL.UserBLL(loginInfoTemp);
            System.Collections.Generic.IList<SupplyTrack.Objects.User> lstUsers = new System.Collections.Generic.List<SupplyTrack.Objects.User>();
            System.Collections.Generic.IList<SupplyTrack.Objects.User> lstUsersDestination = new System.Collections.Generic.List<SupplyTrack.Objects.User>();



            // An empty valueID or "0" counts as no user chosen.
            if ((!string.IsNullOrEmpty(txtUserFactor.valueID))&& txtUserFactor.valueID != "0")
            {
                lblMsgUser.Visible = false;
                entFinder.Login = txtUserFactor.valueID;
                entFathers = entBLL.SelectEntityByUser(entFinder);
                foreach (var ent in entFathers)
                {
                    if (!entlst.Contains(ent))
                    {
                        entlst.Add(ent);
                    }
                }
            }
            // One entity is bound with no placeholder, selected and locked; GetEntityToScore
            // appends "-1" in the same case.
            if (entlst.Count == 1)
            {
                entlst = SortGridGenerico<SupplyTrack.Objects.Entidad>(entlst, System.Web.UI.WebControls.SortDirection.Ascending, "RazonSocial");
                ddlEntity.DataSource = null;
                ddlEntity.Items.Clear();
                ddlEntity.DataSource = entlst;
                ddlEntity.DataTextField = "RazonSocial";
                ddlEntity.DataValueField = "IdEntidad";
                ddlEntity.DataBind();
                ddlEntity.SelectedValue = entlst[0].IdEntidad.ToString();
                ddlEntity.Enabled = false;
            }
            else if (entlst.Count > 1)
            {
                // Several entities get the placeholder, which starts selected so the user must
                // choose.
                entlst = SortGridGenerico<SupplyTrack.Objects.Entidad>(entlst, System.Web.UI.WebControls.SortDirection.Ascending, "RazonSocial");
                ddlEntity.DataSource = null;
                ddlEntity.Items.Clear();
                ddlEntity.DataSource = entlst;
                ddlEntity.DataTextField = "RazonSocial";
                ddlEntity.DataValueField = "IdEntidad";
                ddlEntity.DataBind();
                ddlEntity.Items.Add(new ListItem(Resources.SupplyTrack.AllItemsCmb, "-1"));
                ddlEntity.SelectedValue = "-1";
                ddlEntity.Enabled = true;
            }
            
        }

        /// <summary>
        /// Sorts by reading the named property through reflection and comparing the values with the
        /// default comparer for object, so they must be comparable, for example strings. A null or
        /// empty list, or an empty property name, gives a new empty list. Example: "Beta", "Alfa"
        /// sorted ascending gives "Alfa", "Beta".
        /// </summary>
        private System.Collections.Generic.IList<T> SortGridGenerico<T>(System.Collections.Generic.IList<T> lista, System.Web.UI.WebControls.SortDirection sort, string propriedadeAOrdenar)
        {
            System.Collections.Generic.IList<T> listaOrdenada = new System.Collections.Generic.List<T>();
            if (!string.IsNullOrEmpty(propriedadeAOrdenar) && lista != null && lista.Count > 0)
            {
                Func<T, object> func1 = null;
                Func<T, object> func2 = null;
                // Every element is read using the first element's runtime type, so elements of
                // another type without that property make InvokeMember throw.
                Type t = lista[0].GetType();
                listaOrdenada = lista;
                if (sort == System.Web.UI.WebControls.SortDirection.Ascending)
                {
                    var queryResult = listaOrdenada;
                    if (func1 == null)
                        func1 = delegate (T a) { return t.InvokeMember(propriedadeAOrdenar, System.Reflection.BindingFlags.GetProperty, null, a, null); };
                    // ToList yields a new list, and OrderBy keeps the input order for equal keys.
                    listaOrdenada = queryResult.OrderBy(func1).ToList();
                }

                else
                {
                    var queryResult = listaOrdenada;
                    if (func2 == null)
                        func2 = delegate (T a) { return t.InvokeMember(propriedadeAOrdenar, System.Reflection.BindingFlags.GetProperty, null, a, null); };
                    // Descending covers any SortDirection other than Ascending.
                    listaOrdenada = queryResult.OrderByDescending(func2).ToList();
                }

            }

            return listaOrdenada;
        }
        #endregion
    }
}
