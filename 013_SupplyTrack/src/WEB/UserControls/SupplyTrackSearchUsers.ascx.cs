/*
 * A user control that lets a page pick one user: a text box shows the name, a hidden text box
 * holds the login, a search button opens a popup and a validate button posts back. Page_Load
 * builds the search button's client script on every request. That script opens
 * Pop_SearchUsers.aspx, passing the validate button's UniqueID, the user-type code and any text
 * typed so far. Whenever a request carries __EVENTARGUMENT, ValidateLogin treats the argument as a
 * login, queries UserBLL.SelectUsersProfiles and calls Fill only when exactly one user matches.
 * ValidateName runs the same lookup by the typed name instead. Type, Enabled and
 * SearchButtonOnClientClick persist in ViewState, while the style settings live in plain fields
 * that OnPreRender applies to the child controls. ObjectId, the hidden login, is the value that
 * page validators check.
 */
using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using System.Resources;
using SupplyTrack.WEB.Lang;

namespace SupplyTrack.WEB.UserControls
{
    [ValidationProperty("ObjectId")]
    public partial class SupplyTrackSearchUsers : UserControl
    {
        /// <summary>
        /// The style settings below are plain fields, not ViewState entries, so they hold only what
        /// markup or code sets during the current request and are not restored on postback.
        /// </summary>
        ControlColumnStyle labelColumnStyle;
        ControlColumnStyle valueColumnStyle;
        String cssClass;
        String containerTableCssClass;
        Unit width;
        Unit height;
        String containerTableDisplay;
        HorizontalAlign horizontalAlign;


        #region Page_Load Event
        protected void Page_Load(object sender, EventArgs e)
        {            
            // The result is always either "PL" or "X", never empty, so the SelectType parameter is
            // always added to the URL.
            String selectType = this.GetUserTypeString();
            String strUrl = String.Empty;
            String strParams = String.Empty;
            
            // For a Planner-type control the URL becomes the popup page followed by
            // "?controlClientId=" plus the validate button's UniqueID and "&SelectType=PL". Every
            // other type adds "&SelectType=X" instead.
            strUrl = this.ResolveUrl("~/WEB/Forms/Pop_SearchUsers.aspx") 
                + "?controlClientId="
                + this.ValidateButton.UniqueID 
                + (selectType != String.Empty ? "&SelectType=" + selectType : String.Empty)
                + (strParams != String.Empty ? ("&" + strParams) : String.Empty);
            // The jQuery expression reads the text box when the button is clicked, not when the
            // page renders. A filterParam with the current text is therefore appended only if the
            // box is non-empty at that moment. The popup opens in a window named searchUsers, 800
            // by 600.
            strUrl = "searchSupplyTrackObject('"
                + strUrl
                + "' + (($('#" + this.txtReferenceNumber.ClientID + "').val() != '') ? ('&filterParam=' + "
                + "$('#" + this.txtReferenceNumber.ClientID + "').val()) : ''), 'searchUsers', '800', '600')";

            // SearchButtonOnClientClick is placed before the popup call with nothing in between.
            // Any script set there must end with a statement separator such as ";" for the
            // combined onclick to stay valid.
            this.SearchButton.Attributes.Add("onclick", this.SearchButtonOnClientClick + strUrl);


            //Verifica si fue un postback producido por el control
            if (Request.Params["__EVENTARGUMENT"] != null)
            {
                // This runs for any request where __EVENTARGUMENT is present, including postbacks
                // raised by other controls on the page and an empty argument, and it uses that
                // argument as the login.
                this.ValidateLogin();
            }
        }
        #endregion


        #region SupplyTrackSearchUsers Constructor
        /// <summary>
        /// These defaults apply before ViewState is loaded. Type and Enabled are written into
        /// ViewState, so values restored on postback replace them.
        /// </summary>
        public SupplyTrackSearchUsers()
        {
            this.Type = SupplyTrackUserType.All;
            this.LabelColumnStyle = new ControlColumnStyle();
            this.ValueColumnStyle = new ControlColumnStyle();
            this.CssClass = String.Empty;
            this.Enabled = true;
        }
        #endregion


        #region Type Property
        [System.ComponentModel.DefaultValue(SupplyTrackUserType.All)]
        public SupplyTrackUserType Type
        {
            get
            {
                // Falls back to All when ViewState has no entry, so the value survives postbacks
                // once set.
                return (SupplyTrackUserType)(ViewState["Type"] ?? SupplyTrackUserType.All);
            }
            set
            {
                ViewState["Type"] = value;
            }
        }
        #endregion

        
        #region Validate_Postback Event
        /// <summary>
        /// The argument is read only when it is non-empty and the sender is some object other than
        /// this control. For other calls controlClientId stays empty and no lookup or fill takes
        /// place.
        /// </summary>
        protected void Validate_Postback(Object sender, EventArgs e)
        {
            String controlClientId = String.Empty;
            if (Request.Params["__EVENTARGUMENT"] != null
                && Request.Params["__EVENTARGUMENT"] != String.Empty
                && !sender.Equals(this))
            {  
                // Unlike ValidateLogin, this path trims the argument before using it as the login.
                controlClientId = Request.Params["__EVENTARGUMENT"].Trim();  
            }
            if (controlClientId != String.Empty)
            {
                LoginInfo loginInfo = GetLoginInfo();
                UserBLL userBLL = new UserBLL(loginInfo);
                UserFinder userFinder = new UserFinder();

                userFinder.Login = controlClientId;
                userFinder.GroupType = GetUserTypeString();
                userFinder.Culture = loginInfo.Culture;

                // "X" is the code for every type other than Planner. It is replaced by null, so
                // the finder receives no group type in that case.
                if (userFinder.GroupType == "X") userFinder.GroupType = null;

                IList<User> lstUsers;
                try
                {
                    lstUsers = userBLL.SelectUsersProfiles(userFinder);
                }
                catch (Exception exp)
                {
                    throw exp;
                }
                // Only a single exact match fills the controls. Zero or several matches, or a null
                // result, leave the text boxes as they were.
                if (lstUsers != null && lstUsers.Count == 1)
                    Fill(lstUsers[0]);
            }
        }
        #endregion

        #region LabelColumnStyle Property
        /// <summary>
        /// Persisted as inner markup properties, so a page can declare the column styles as nested
        /// elements of the control tag.
        /// </summary>
        [NotifyParentProperty(true),
        PersistenceMode(PersistenceMode.InnerProperty),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public virtual ControlColumnStyle LabelColumnStyle
        {
            get
            {
                return this.labelColumnStyle;
            }
            set
            {
                this.labelColumnStyle = value;
            }
        }
        #endregion

        #region ValueColumnStyle Property
        [NotifyParentProperty(true),
        PersistenceMode(PersistenceMode.InnerProperty),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public virtual ControlColumnStyle ValueColumnStyle
        {
            get
            {
                return this.valueColumnStyle;
            }
            set
            {
                this.valueColumnStyle = value;
            }
        }
        #endregion


        #region Enabled Property
        [System.ComponentModel.DefaultValue(true),
        System.ComponentModel.EditorBrowsable(EditorBrowsableState.Always)]
        public virtual bool Enabled
        {
            get
            {
                // A missing ViewState entry reads as true, so the control is enabled unless it is
                // explicitly disabled.
                return (bool)(ViewState["Enabled"] ?? true);
            }
            set
            {
                ViewState["Enabled"] = value;
            }
        }
        #endregion
        
        #region CssClass Property
        [System.ComponentModel.DefaultValue(""),
        System.ComponentModel.EditorBrowsable(EditorBrowsableState.Always)]
        public virtual String CssClass
        {
            get
            {
                return this.cssClass;
            }
            set
            {
                this.cssClass = value;
            }
        }
        #endregion

        #region ContainerTableCssClass Property
        [System.ComponentModel.DefaultValue(""),
        System.ComponentModel.EditorBrowsable(EditorBrowsableState.Always)]
        public virtual String ContainerTableCssClass
        {
            get
            {
                return this.containerTableCssClass;
            }
            set
            {
                this.containerTableCssClass = value;
            }
        }
        #endregion

        #region Width Property
        [System.ComponentModel.DefaultValue(typeof(Unit), ""),
        System.ComponentModel.EditorBrowsable(EditorBrowsableState.Always)]
        public virtual Unit Width
        {
            get
            {
                return this.width;
            }
            set
            {
                this.width = value;
            }
        }
        #endregion

        #region Height Property
        [System.ComponentModel.DefaultValue(typeof(Unit), ""),
        System.ComponentModel.EditorBrowsable(EditorBrowsableState.Always)]
        public virtual Unit Height
        {
            get
            {
                return this.height;
            }
            set
            {
                this.height = value;
            }
        }
        #endregion

        #region ContainerTableDisplay Property
        [System.ComponentModel.DefaultValue(""),
        System.ComponentModel.EditorBrowsable(EditorBrowsableState.Always)]
        public virtual String ContainerTableDisplay
        {
            get
            {
                return this.containerTableDisplay;
            }
            set
            {
                this.containerTableDisplay = value;
            }
        }
        #endregion

        #region HorizontalAlign Property
        [System.ComponentModel.DefaultValue(HorizontalAlign.NotSet),
        System.ComponentModel.EditorBrowsable(EditorBrowsableState.Always)]
        public virtual HorizontalAlign HorizontalAlign
        {
            get
            {
                return this.horizontalAlign;
            }
            set
            {
                this.horizontalAlign = value;
            }
        }
        #endregion
        
        #region ReferenceNumberLabelText Property
        [System.ComponentModel.DefaultValue(""),
        System.ComponentModel.EditorBrowsable(EditorBrowsableState.Always)]
        public virtual String ReferenceNumberLabelText
        {
            get
            {
                Label ReferenceNumberLabel = (FindControl("ReferenceNumberLabel") as Label);
                return ReferenceNumberLabel.Text;
            }
            set
            {
                Label ReferenceNumberLabel = (FindControl("ReferenceNumberLabel") as Label);
                // A colon is appended to any non-empty value: setting "User" displays "User:". The
                // getter returns the text with the colon, so reading the value and writing it back
                // gives "User::".
                ReferenceNumberLabel.Text = value + (value == String.Empty ? "" : ":");
            }
        }
        #endregion

        #region ObjectId Property
        [System.ComponentModel.DefaultValue(""),
        System.ComponentModel.EditorBrowsable(EditorBrowsableState.Always)]
        public virtual String ObjectId
        {
            get
            {
                TextBox hdnObjectId = (FindControl("hdnObjectId") as TextBox);
                // Reads the hidden text box that Fill loads with the user's login, trimmed. This
                // is the value the control's ValidationProperty exposes to validators.
                return hdnObjectId.Text.Trim();
            }
            protected set
            {
                TextBox hdnObjectId = (FindControl("hdnObjectId") as TextBox);
                // The setter is protected, so only this control or a subclass can write the login
                // directly. A null value throws on ToString.
                hdnObjectId.Text = value.ToString();
            }
        }
        #endregion               
        
        #region ReferenceNumber Property
        [System.ComponentModel.DefaultValue(""),
        System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
        public virtual String ReferenceNumber
        {
            get
            {
                TextBox txtReferenceNumber = (FindControl("txtReferenceNumber") as TextBox);
                return txtReferenceNumber.Text.Trim();
            }
            set
            {
                TextBox txtReferenceNumber = (FindControl("txtReferenceNumber") as TextBox);
                // The text is trimmed on both read and write. Assigning null throws a
                // NullReferenceException from Trim.
                txtReferenceNumber.Text = value.Trim();
            }
        }
        #endregion
        
        #region SearchButtonOnClientClick Property
        [System.ComponentModel.DefaultValue(""),
        System.ComponentModel.EditorBrowsable(EditorBrowsableState.Always)]
        public virtual String SearchButtonOnClientClick
        {
            get
            {
                // Stored in ViewState with an empty default, so the prefix survives postbacks and
                // Page_Load can use it on every request.
                return (String)(this.ViewState["SearchButtonOnClientClick"] ?? String.Empty);
            }
            set
            {
                this.ViewState["SearchButtonOnClientClick"] = value;
            }
        }
        #endregion
        
        #region OnInit Method
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
        }
        #endregion

        #region Fill Method
        /// <summary>
        /// Llena los controles de la interface de usuario con los datos del usuario
        /// </summary>
        /// <param name="user">El objeto usuario</param>
        public void Fill(User user)
        { 
            // Writes the display name into the visible box and the login into the hidden box that
            // ObjectId reads. For a null user it throws instead of clearing the boxes.
            if (user != null)
            {
                txtReferenceNumber.Text = user.Name;
                hdnObjectId.Text = user.Login;
            }
            else
            {
                throw new ArgumentNullException("The user name can not be null.");
            }
        }
        #endregion


        #region GetUserTypeString Method
        private String GetUserTypeString()
        {
            // Only Planner maps to "PL"; All and every other value fall through to "X".
            switch (this.Type)
            {
                case SupplyTrackUserType.Planner:
                    return "PL";                    
            }
            return "X";
        }
        #endregion

        #region GetLoginInfo Method
        /// <summary>
        /// Virtual so a subclass can supply the login context from another source. A missing
        /// culture, Login or IdCompania session entry makes ToString throw, and an IdCompania value
        /// that is not an integer makes int.Parse throw a FormatException.
        /// </summary>
        protected virtual LoginInfo GetLoginInfo()
        {
            LoginInfo loginInfo = new LoginInfo();
            loginInfo.Culture = this.Session["culture"].ToString();
            loginInfo.Login = this.Session["Login"].ToString();
            loginInfo.IdCompany = int.Parse(this.Session["IdCompania"].ToString());
            return loginInfo;
        }
        #endregion


        #region ValidateLogin Method
        /// <summary>
        /// Obtiene los datos del usuario especificado por el control <see cref="SupplyTrackSearchUsers"/>
        /// y llena los controles de la interface de usuario con los datos del usuario.
        /// </summary>
        public void ValidateLogin()
        {
            String controlClientId = String.Empty;
            //Obtiene el ClientID
            controlClientId = Request.Params["__EVENTARGUMENT"];

            LoginInfo loginInfo = GetLoginInfo();
            UserBLL userBLL = new UserBLL(loginInfo);
            UserFinder userFinder = new UserFinder();

            userFinder.Login = controlClientId;
            userFinder.GroupType = GetUserTypeString();
            userFinder.Culture = loginInfo.Culture;

            if (userFinder.GroupType == "X") userFinder.GroupType = null; 

            IList<User> lstUsers;
            try
            {
                lstUsers = userBLL.SelectUsersProfiles(userFinder);
            }
            catch (Exception exp)
            {
                throw exp;
            }
            if (lstUsers != null && lstUsers.Count == 1)
                Fill(lstUsers[0]);
        }
        #endregion

        #region ValidateName Method
        /// <summary>
        /// Obtiene los datos del usuario especificado por el control <see cref="SupplyTrackSearchUsers"/>
        /// y llena los controles de la interface de usuario con los datos del usuario.
        /// </summary>
        public void ValidateName(Object sender, EventArgs e)
        {
            // Looks up by the trimmed text in the name box rather than by login. The event-handler
            // signature lets it be wired directly to a control event.
            String strNombre = this.ReferenceNumber;

            LoginInfo loginInfo = GetLoginInfo();
            UserBLL userBLL = new UserBLL(loginInfo);
            UserFinder userFinder = new UserFinder();

            userFinder.UserName = strNombre;
            userFinder.GroupType = GetUserTypeString();
            userFinder.Culture = loginInfo.Culture;

            if (userFinder.GroupType == "X") userFinder.GroupType = null;

            IList<User> lstUsers;
            try
            {
                lstUsers = userBLL.SelectUsersProfiles(userFinder);
            }
            catch (Exception exp)
            {
                throw exp;
            }
            if (lstUsers != null && lstUsers.Count == 1)
                Fill(lstUsers[0]);
        }
        #endregion


        #region OnPreRender Method
        protected override void OnPreRender(EventArgs e)
        {
            // Styles are applied at PreRender, after load and event handlers have run, so settings
            // changed during those stages still reach the rendered controls.
            base.OnPreRender(e);
            this.ApplyChildControlsStyles();
        }
        #endregion

        #region ApplyChildControlsStyles Method
        protected virtual void ApplyChildControlsStyles()
        {
            // Every child is found by its ID. If any ID is missing from the markup, FindControl
            // returns null and the assignments below throw.
            TextBox txtReferenceNumber = (FindControl("txtReferenceNumber") as TextBox);
            Button ValidateButton = (FindControl("ValidateButton") as Button);
            HtmlInputButton SearchButton = (FindControl("SearchButton") as HtmlInputButton);            
            HtmlTable tableTicketNumber = (FindControl("tblGeneral") as HtmlTable);

            txtReferenceNumber.CssClass = this.CssClass;
            tableTicketNumber.Attributes["class"] = this.ContainerTableCssClass;
            txtReferenceNumber.Enabled = this.Enabled;
            ValidateButton.Enabled = this.Enabled;
            SearchButton.Disabled = !this.Enabled;

            // An empty Unit writes an empty string, which clears any width or height previously
            // set on the container table tblGeneral.
            tableTicketNumber.Style["width"] = !this.Width.IsEmpty ? this.Width.ToString() : String.Empty;
            tableTicketNumber.Style["height"] = !this.Height.IsEmpty ? this.Height.ToString() : String.Empty;
            tableTicketNumber.Style["display"] = this.ContainerTableDisplay;
            // Only Center, Left and Right set margins. NotSet and any other value leave the
            // table's margins untouched.
            switch (this.HorizontalAlign)
            {
                case HorizontalAlign.Center:
                    tableTicketNumber.Style["margin-left"] = "auto";
                    tableTicketNumber.Style["margin-right"] = "auto";
                    break;
                case HorizontalAlign.Left:
                    tableTicketNumber.Style["margin-left"] = "0";
                    tableTicketNumber.Style["margin-right"] = "auto";
                    break;
                case HorizontalAlign.Right:
                    tableTicketNumber.Style["margin-left"] = "auto";
                    tableTicketNumber.Style["margin-right"] = "0";
                    break;
            }

            // The constructor creates both column styles, so this block runs unless a caller
            // assigns null to both.
            if (this.LabelColumnStyle != null || this.ValueColumnStyle != null)
            {
                foreach (HtmlTableRow htr in tableTicketNumber.Rows)
                {
                    if (this.LabelColumnStyle != null)
                    {
                        // Every row of the table must have at least two cells. Cells[0] takes the
                        // label style and Cells[1] the value style, and a shorter row throws when
                        // indexed.
                        HtmlTableCell htcLabel = htr.Cells[0] as HtmlTableCell;
                        htcLabel.Style.Add("width", this.LabelColumnStyle.Width.ToString());
                        if (this.LabelColumnStyle.HorizontalAlign != HorizontalAlign.NotSet)
                            htcLabel.Style.Add("text-align", this.LabelColumnStyle.HorizontalAlign.ToString());
                        if (this.LabelColumnStyle.VerticalAlign != VerticalAlign.NotSet)
                            htcLabel.Style.Add("vertical-align", this.LabelColumnStyle.VerticalAlign.ToString());
                    }
                    if (this.ValueColumnStyle != null)
                    {
                        HtmlTableCell htcValue = htr.Cells[1] as HtmlTableCell;
                        htcValue.Style.Add("width", this.ValueColumnStyle.Width.ToString());
                        if (this.ValueColumnStyle.HorizontalAlign != HorizontalAlign.NotSet)
                            htcValue.Style.Add("text-align", this.ValueColumnStyle.HorizontalAlign.ToString());
                        if (this.ValueColumnStyle.VerticalAlign != VerticalAlign.NotSet)
                            htcValue.Style.Add("vertical-align", this.ValueColumnStyle.VerticalAlign.ToString());
                    }
                }
            }
        }
        #endregion


        #region RaisePostBackEvent Method

        /// <summary>
        /// Ignores eventArgument and passes this control as the sender. Validate_Postback's sender
        /// check then leaves the argument unread, so no lookup happens along this path.
        /// </summary>
        public void RaisePostBackEvent(String eventArgument)
        {
   	        this.Validate_Postback(this, EventArgs.Empty);
        }

        #endregion
    }
}
