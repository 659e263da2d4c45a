/*
 * Builds a popup where notification templates are edited for one milestone configuration or one
 * business event, and saves the edits through static web methods. LoadInitData reads the query
 * string, fills the header labels, and stores the context ids in static properties.
 * LoadNotifications then creates one tab per notification recipient through
 * LoadNotificationsControls and LoadNotificationTabs, and each tab gets language sub-tabs from
 * LoadLanguageNotificationTabs. Client script collects the tabs into dictionaries and posts them
 * to SaveNotifications, which inserts or updates templates, distribution lists, recipients and
 * contents, and then sets IsUpdated. Page_Load checks IsUpdated so that the next postback rebuilds
 * the tabs from the saved data.
 */
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Data;
using System.IO;
using System.Linq;
using SupplyTrack.Objects.Base;
using System.Web;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.WEB.UserControls;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading;

namespace SupplyTrack.WEB.Forms
{
    /// <summary>
    /// Page behind the notifications popup. Tabs are built as dynamic controls on every load that
    /// needs them, and the ids embedded in their control IDs are what client script sends back to
    /// the web methods.
    /// </summary>
    public class Pop_Notifications : SupplyTrackPage
    {
        protected ScriptManager Manager;
        protected HtmlGenericControl lblTitle;
        protected Label lblDocument;
        protected Label lblEvent;
        protected HiddenField hfMilestoneConfig;
        protected HiddenField hfCountNotificationsTabAdded;
        protected HiddenField hfNotificationsToDelete;
        protected HiddenField hfNotificationContentToDelete;
        protected Button btnReload;
        protected HtmlTableRow trMsgeError;
        protected Label lblError;
        protected HtmlGenericControl dvMainTabs;
        protected HtmlGenericControl ulNotifications;
        protected Label lblEmptyNotifications;
        protected Button btnApply;
        protected Button btnAddAndClose;
        protected Button btnCancel;
        protected AjaxControlToolkit.ModalPopupExtender ModalProgress;
        protected Panel pnlPopup;

        /// <summary>
        /// Set per tab by LoadNotificationTabs and read by LoadLanguageNotificationTabs. True when
        /// the tab and its language tabs get an "x" remove link and editable label classes.
        /// </summary>
        protected bool AddRemoveTabButton = false;
        /// <summary>
        /// Set per tab when the tab shows the company's notification or a disabled one for a
        /// supplier-customer. It disables the send checkboxes, the default checkboxes and the
        /// add-language button of that tab.
        /// </summary>
        protected bool DisableControls = false;

        /// <summary>
        /// True whenever the Custom key is present in the query string, whatever its value,
        /// including an empty one.
        /// </summary>
        public bool IsCustomMilestoneConfiguration { get { return Request.QueryString["Custom"] != null ? true : false; } }
        /// <summary>
        /// The Id… query properties parse on every read. A missing key gives null, and a
        /// non-numeric value makes int.Parse throw FormatException.
        /// </summary>
        public int? IdMilestoneConfig { get { return Request.QueryString["IdMilestoneConfig"] != null ? int.Parse(Request.QueryString["IdMilestoneConfig"]) : (int?)null; } }
        public int? IdSupplierCustomer { get { return Request.QueryString["IdSupplierCustomer"] != null ? int.Parse(Request.QueryString["IdSupplierCustomer"]) : (int?)null; } }
        public int? IdEvent { get { return Request.QueryString["IdEvent"] != null ? int.Parse(Request.QueryString["IdEvent"]) : (int?)null; } }
        /// <summary>
        /// Business event passed to every NotificationBody control. LoadInitData sets it from the
        /// milestone configuration or from the event id.
        /// </summary>
        public int IdBusinessEvent { get; set; }
        /// <summary>
        /// The static properties below are how the static web methods reach the context of the
        /// page. SaveNotifications has no page instance or query string, so it uses the values the
        /// last LoadInitData or SaveNotifications stored here, shared by all requests in the
        /// application domain.
        /// </summary>
        public static int? IdMilestoneConfigCustom { get; set; }
        /// <summary>
        /// False while a save is pending or after a first load, and true once SaveNotifications has
        /// finished. Page_Load and btnRefresh_Click read it.
        /// </summary>
        public static bool? IsUpdated { get; set; }
        public static int? IdSupCust { get; set; }
        public static int? IdMC { get; set; }
        public static int? IdBE { get; set; }
        /// <summary>
        /// Copied from the milestone configuration's Exception flag and passed to each
        /// NotificationBody. It stays false in the event-only path.
        /// </summary>
        public bool IsException;
        /// <summary>
        /// Read from the ALLOW_SEVERAL_TEMPLATES_AND_TRANSLATIONS setting on every load. It
        /// controls whether the add buttons for notifications and languages stay visible once
        /// content exists.
        /// </summary>
        protected bool AllowSeveralNot;

        protected void Page_Load(object sender, EventArgs e)
        {
            LoginInfo oLoginInfo = new LoginInfo();
            AppSettingsBLL oAppSettingsBLL = new AppSettingsBLL(oLoginInfo);
            // Read before the IsPostBack check because LoadNotifications and
            // LoadLanguageNotificationTabs use it on both first loads and rebuilds.
            AllowSeveralNot = oAppSettingsBLL.GetValueBool("ALLOW_SEVERAL_TEMPLATES_AND_TRANSLATIONS");
            if (!IsPostBack)
            {
                // Resetting the flag here means the IsUpdated check below is false on a first
                // load, so LoadInitData runs only once per request.
                IsUpdated = false;
                LoadInitData();
            }
            // On a postback after SaveNotifications has set IsUpdated, the tabs are rebuilt from
            // the database. On a postback without a save, no dynamic tabs are created in this
            // request.
            if (IsUpdated != null)
                if ((bool)IsUpdated)
                    LoadInitData();
        }

        /// <summary>
        /// Fills the header labels and the static context for whichever id came in the query
        /// string, then builds the tabs. When both IdMilestoneConfig and IdEvent are present, the
        /// milestone branch wins and IdBE is cleared.
        /// </summary>
        protected void LoadInitData()
        {
            if (IdMilestoneConfig != null)
            {
                lblEmptyNotifications.Text = Resources.SupplyTrack.MilestoneWithoutNotifications;
                // Hidden field that exposes the milestone configuration id to client script.
                hfMilestoneConfig.Value = IdMilestoneConfig.ToString();
                // Stored statically so that SaveNotifications links recipients to this milestone
                // configuration. IdBE is cleared because SaveNotifications gives IdBE precedence
                // over IdMC.
                IdMC = (int)IdMilestoneConfig;
                IdBE = null;

                MilestoneConfigBLL _oMilestoneConfigBLL = new MilestoneConfigBLL(getLoginInfo());
                // Reads the active configuration in the user's culture, narrowed by the
                // supplier-customer id when one was given. If it returns null, the labels and
                // title keep their markup text and LoadNotifications still runs.
                MilestoneConfig _milestoneConfig = _oMilestoneConfigBLL.SelectMilestoneConfigActive((int)IdMilestoneConfig, IdSupplierCustomer, getLoginInfo().Culture, true);
                if(_milestoneConfig != null)
                {
                    // Load document related
                    if (_milestoneConfig.IdDocumentType > 0)
                    {
                        DocumentTypeBLL _oDocumentTypeBLL = new DocumentTypeBLL(getLoginInfo());
                        MLDDocumentType _MLDDocumentType = new MLDDocumentType();
                        IList<MLDDocumentType> _lstDocument = new List<MLDDocumentType>();

                        // Finder object for the document type lookup. Only the first match's
                        // DisplayName is shown.
                        _MLDDocumentType.IdDocumentType = _milestoneConfig.IdDocumentType;
                        _MLDDocumentType.Culture = getLoginInfo().Culture;
                        _MLDDocumentType.Active = true;
                        _lstDocument = _oDocumentTypeBLL.Select(_MLDDocumentType);

                        if (_lstDocument.Count > 0)
                            lblDocument.Text = Resources.SupplyTrack.RelatedDocument + ": " + _lstDocument[0].DisplayName;
                    }

                    // Load business event related
                    if (_milestoneConfig.IdBusinessEvent > 0)
                    {
                        BusinessEventBLL _oBusinessEventBLL = new BusinessEventBLL(getLoginInfo());
                        IList<BusinessEvent> _lstBusinessEvent = new List<BusinessEvent>();
                        BusinessEventFinder _BusinessFinder = new BusinessEventFinder();
                        _BusinessFinder.Culture = getLoginInfo().Culture;
                        // Looks up the milestone's business event in the user's culture. The label
                        // shows the first match as "code / description".
                        _BusinessFinder.IdBusinessEvent = _milestoneConfig.IdBusinessEvent;

                        _lstBusinessEvent = _oBusinessEventBLL.Select(_BusinessFinder);
                        if (_lstBusinessEvent.Count > 0)
                            lblEvent.Text = Resources.SupplyTrack.RelatedEvent + ": " + _lstBusinessEvent[0].EventCode + " / " + _lstBusinessEvent[0].Description;
                    }

                    // The resource text carries a #MilestoneCode# token. With code "M1" and
                    // description "Arrival", for example, the token becomes "M1 / Arrival".
                    lblTitle.InnerText = Resources.SupplyTrack.NotificationsForMilestoneCode.Replace("#MilestoneCode#", _milestoneConfig.Code + " / " + _milestoneConfig.Description);
                    IdBusinessEvent = _milestoneConfig.IdBusinessEvent;
                    // The explicit cast requires Exception to have a value at this point.
                    IsException = (bool)_milestoneConfig.Exception;
                    // Keeps the static supplier-customer id in line with the current query string,
                    // clearing it when absent, so SaveNotifications knows whether a custom
                    // milestone configuration applies.
                    if (IdSupplierCustomer != null)
                        IdSupCust = IdSupplierCustomer;
                    else
                        IdSupCust = null;
                }
            }
            else if (IdEvent != null)
            {
                lblEmptyNotifications.Text = Resources.SupplyTrack.EventWithoutNotifications;
                // Event-only context: the event id feeds both the static IdBE used by
                // SaveNotifications and the instance IdBusinessEvent used by the body controls.
                // IdMC is cleared.
                IdBE = IdBusinessEvent = (int)IdEvent;
                IdMC = null;
                BusinessEventBLL _oBusinessEventBLL = new BusinessEventBLL(getLoginInfo());
                IList<BusinessEvent> _lstBusinessEvent = new List<BusinessEvent>();
                BusinessEventFinder _BusinessFinder = new BusinessEventFinder();
                _BusinessFinder.Culture = getLoginInfo().Culture;
                _BusinessFinder.IdBusinessEvent = (int)IdEvent;

                _lstBusinessEvent = _oBusinessEventBLL.Select(_BusinessFinder);
                if (_lstBusinessEvent.Count > 0)
                {
                    lblEvent.Text = Resources.SupplyTrack.RelatedEvent + ": " + _lstBusinessEvent[0].EventCode + " / " + _lstBusinessEvent[0].Description;
                    // The document label is filled only when the event references a document type.
                    // The title is only set when the event itself is found.
                    if (_lstBusinessEvent[0].IdDocumentType != null)
                    {
                        DocumentTypeBLL _oDocumentTypeBLL = new DocumentTypeBLL(getLoginInfo());
                        MLDDocumentType _MLDDocumentType = new MLDDocumentType();
                        IList<MLDDocumentType> _lstDocument = new List<MLDDocumentType>();
                        _MLDDocumentType.IdDocumentType = (int)_lstBusinessEvent[0].IdDocumentType;
                        _MLDDocumentType.Culture = getLoginInfo().Culture;
                        _MLDDocumentType.Active = true;
                        _lstDocument = _oDocumentTypeBLL.Select(_MLDDocumentType);
                        if (_lstDocument.Count > 0)
                            lblDocument.Text = Resources.SupplyTrack.RelatedDocument + ": " + _lstDocument[0].DisplayName;
                    }

                    lblTitle.InnerText = Resources.SupplyTrack.Notifications;
                }
            }

            // Runs in both branches, and also when no id was given. In that case the recipient
            // finder has all three ids null.
            LoadNotifications();
        }

        /// <summary>
        /// Wired to the reload button. After a save, Page_Load has already rebuilt the tabs, so
        /// this only shows the result message and unhides the tab area. Without a completed save it
        /// does nothing.
        /// </summary>
        public void btnRefresh_Click(object sender, EventArgs e)
        {
            if (IsUpdated != null)
            {
                if ((bool)IsUpdated)
                {
                    lblError.Text = Resources.SupplyTrack.lblMensajes_Pag_AsignarPorcentaje1;
                    // Makes the message row visible by overwriting its style attribute.
                    trMsgeError.Attributes.Add("style", "display: block; text-align: -webkit-center;");

                    // LoadNotifications always appends the add-button item, so this count is
                    // non-zero whenever tabs were built in this request. The empty-state label is
                    // hidden and the fixed height set for the empty case is removed.
                    if (ulNotifications.Controls.Count > 0)
                    {
                        lblEmptyNotifications.Style.Add("display", "none");
                        dvMainTabs.Style.Remove("height");
                    }
                }
            }
        }

        /// <summary>
        /// Queries the recipients for the current milestone configuration, supplier-customer or
        /// event, and builds one tab per recipient. It always finishes by appending the hidden "add
        /// notification" item that client script uses to create new tabs.
        /// </summary>
        protected void LoadNotifications()
        {
            LoginInfo _oLoginInfo = new LoginInfo();
            _oLoginInfo = getLoginInfo();
            MilestoneConfigBLL _oMilestoneConfigBLL = new MilestoneConfigBLL(_oLoginInfo);
            NotificationTemplateBLL _oNotificationTemplateBLL = new NotificationTemplateBLL(_oLoginInfo);
            NotificationContentBLL _oNotificationContentBLL = new NotificationContentBLL(_oLoginInfo);

            NotificationRecipientFinder _NotificationRecipientFinder = new NotificationRecipientFinder();
            // The finder combines the three query ids as given. Any of them may be null.
            _NotificationRecipientFinder.IdMilestoneConfig = IdMilestoneConfig;
            _NotificationRecipientFinder.IdSupplierCustomer = IdSupplierCustomer;
            _NotificationRecipientFinder.IdBusinessEvent = IdEvent;
            // Becomes true only when no recipients exist. In that case the add button is shown
            // even when the setting does not allow several notifications.
            bool flag = false;
            if(IdSupplierCustomer != null && IdSupplierCustomer > 0)
            {
                // Clears the Active criterion in supplier-customer views. The Disabled radio state
                // in LoadNotificationTabs depends on seeing recipients whose Active is false.
                _NotificationRecipientFinder.Active = null;
            }

            IList<NotificationRecipient> _lstNotificationRecipient = new List<NotificationRecipient>();
            _lstNotificationRecipient = _oNotificationTemplateBLL.SelectNotificationRecipients(_NotificationRecipientFinder);

            if (_lstNotificationRecipient.Count > 0)
            {
                foreach (NotificationRecipient item in _lstNotificationRecipient)
                {
                    LoadNotificationsControls(item);
                }
            }
            else
            {
                // Empty state: shows the message and gives the tab container a fixed height of
                // 450px. btnRefresh_Click removes that height again.
                lblEmptyNotifications.Style.Add("display", "block");
                dvMainTabs.Style.Add("height", "450px");
                flag = true;
            }

            // The data-id "btnAddNotification" marks this item for the client script. Its button
            // calls CreateNewNotificationTab and returns false so that the click does not post
            // back.
            HtmlGenericControl _liAddNotification = new HtmlGenericControl("li");
            _liAddNotification.Attributes.Add("data-id", "btnAddNotification");
            _liAddNotification.Controls.Add(new LiteralControl("<input type='button' class='LinkAddGrid' onclick='CreateNewNotificationTab(); return false' />"));
            _liAddNotification.Style.Add("display", "none");
            ulNotifications.Controls.Add(_liAddNotification);
            // Visible when there is nothing yet to edit, or when the setting allows several
            // notifications. Otherwise it stays hidden and only the existing tab can be edited.
            if (flag || AllowSeveralNot)
            {
                _liAddNotification.Style.Add("display", "block");
            }
        }

        /// <summary>
        /// Loads the template a recipient points to and all contents of that template, then builds
        /// the tab. A null recipient builds an empty new tab, but only outside a supplier-customer
        /// view.
        /// </summary>
        private void LoadNotificationsControls(NotificationRecipient _objNotificationRecipient)
        {
            LoginInfo _oLoginInfo = SupplyTrackPage.getLoginInfo();
            NotificationTemplateBLL _oNotificationTemplateBLL = new NotificationTemplateBLL(_oLoginInfo);
            NotificationContentBLL _oNotificationContentBLL = new NotificationContentBLL(_oLoginInfo);

            if (_objNotificationRecipient != null)
            {
                NotificationTemplate _objNotTempl = new NotificationTemplate();
                // The template is read by the recipient's IdNotificationTemplate. Its
                // IdNotificationTemplate is then used to fetch the language contents.
                _objNotTempl = _oNotificationTemplateBLL.Select(_objNotificationRecipient.IdNotificationTemplate);

                IList<NotificationContent> _lstContent = new List<NotificationContent>();
                _lstContent = _oNotificationContentBLL.SelectNotificationContent(_objNotTempl.IdNotificationTemplate);

                LoadNotificationTabs(_objNotTempl, _lstContent, _objNotificationRecipient);
            }
            else
            {
                if(IdSupplierCustomer == null)
                    LoadNotificationTabs(null, null, null);
            }


        }

       
        /// <summary>
        /// Builds one notification tab: a list item for the tab strip, plus a div holding hidden
        /// ids, the supplier-customer radio list, the recipients control, the language tabs and the
        /// send checkboxes. All of them are keyed by template id, or by 0 for a new tab.
        /// </summary>
        private void LoadNotificationTabs(NotificationTemplate _objNotTempl, IList<NotificationContent> _lstContent, NotificationRecipient _objNotRecp)
        {
            // Both fields are reset because they are instance state left over from the previous
            // tab, and LoadLanguageNotificationTabs reads them after this method sets them.
            DisableControls = false;
            AddRemoveTabButton = false;
            int? _idTemplate = null;
            int? _idRecipient = null;
            int? _idDistributionList = null;
            int? _idMC = null;
            int? _idMCC = null;
            int? _idNTF = null;
            // The defaults describe a new notification: active, and with no send option checked. A
            // recipient overwrites them below.
            bool _active = true;
            bool _sendUpdate = false;
            bool _sendInbox = false;
            bool _sendEmail = false;

            if (_objNotRecp != null)
            {
                _idRecipient = _objNotRecp.IdNotificationRecipient;
                _idDistributionList = _objNotRecp.IdDistributionList;
                _idMC = _objNotRecp.IdMilestoneConfig;
                _idMCC = _objNotRecp.IdMilestoneConfigCustom;
                _idNTF = _objNotRecp.IdNotificationTemplateFather;
                _active = _objNotRecp.Active;
                _sendUpdate = _objNotRecp.SendUpdate;
                _sendInbox = _objNotRecp.SendInbox;
                _sendEmail = _objNotRecp.SendEmail;
            }

            // The tab can be removed or edited freely outside supplier-customer views. Inside
            // them, this is allowed only for a recipient that belongs neither to the base
            // milestone configuration nor to a father template, which is a notification of the
            // supplier-customer's own.
            if (IdSupplierCustomer == null)
                AddRemoveTabButton = true;
            else if (_idMC == null && _idNTF == null)
                AddRemoveTabButton = true;

            HtmlGenericControl _liNotification = new HtmlGenericControl("li");
            if (_objNotTempl != null)
            {
                // The data-id is the bare template id, for example "15", or "liNotification0" for
                // a new tab. The remove link passes the same value.
                _liNotification.Attributes.Add("data-id", _objNotTempl.IdNotificationTemplate.ToString());
                _idTemplate = _objNotTempl.IdNotificationTemplate;
            }
            else
                _liNotification.Attributes.Add("data-id", "liNotification0");

            HtmlGenericControl _divNotification = new HtmlGenericControl("div");
            // For template 15, the div ID is "dvNotification15", and the hidden fields below are
            // named with the suffix _15, the recipient id or the distribution list id.
            _divNotification.ID = _objNotTempl != null ? "dvNotification" + _objNotTempl.IdNotificationTemplate.ToString() : "dvNotification0";
            if (_objNotTempl != null)
            {
                HiddenField _hfIdNotificationTemplate = new HiddenField();
                _hfIdNotificationTemplate.ID = "hfIdNotificationTemplate_" + _objNotTempl.IdNotificationTemplate.ToString();
                _hfIdNotificationTemplate.Value = _objNotTempl.IdNotificationTemplate.ToString();
                _divNotification.Controls.Add(_hfIdNotificationTemplate);
            }
            if (_idRecipient != null)
            {
                HiddenField _hfIdRecipient = new HiddenField();
                _hfIdRecipient.ID = "hfIdRecipient_" + _idRecipient.ToString();
                _hfIdRecipient.Value = _idRecipient.ToString();
                _divNotification.Controls.Add(_hfIdRecipient);
            }
            if (_idDistributionList != null)
            {
                HiddenField _hfIddistributionList = new HiddenField();
                _hfIddistributionList.ID = "hfIddistributionList_" + _idDistributionList.ToString();
                _hfIddistributionList.Value = _idDistributionList.ToString();
                _divNotification.Controls.Add(_hfIddistributionList);
            }

            // Label Tab
            string _sTabCode = "";
            // The CSS class tells editable tab labels from locked ones, following
            // AddRemoveTabButton.
            string _labelClass = AddRemoveTabButton ? "LabelEditable" : "LabelNotEditable";
            if (_objNotTempl != null)
            {
                // The anchor href is the div's server ID with the fixed prefix
                // ctl00_ContentPlaceHolder1_. It matches the rendered div's id only under that
                // naming container.
                _sTabCode = "<a href='#ctl00_ContentPlaceHolder1_" + _divNotification.ID + "'><label id='lblNotCode_" + _objNotTempl.IdNotificationTemplate.ToString()
                            + "' class='" + _labelClass + "'>" + _objNotTempl.TemplateCode + "</label></a>";
            }
            else
            {
                _sTabCode = "<a href='#ctl00_ContentPlaceHolder1_" + _divNotification.ID + "'><label id='lblNotCode_0' class='" + _labelClass + "'>"
                            + Resources.SupplyTrack.Notification + "</label></a>";
            }
            if (AddRemoveTabButton)
            {
                string _strIdLiNot = _objNotTempl != null ? _objNotTempl.IdNotificationTemplate.ToString() : "liNotification0";
                string _strDivNotId = "ctl00_ContentPlaceHolder1_" + _divNotification.ID;
                // The "x" link calls RemoveNotificationTab with the item id, the unquoted div id,
                // the template id and false.
                string sbscrpt = "<a href='javascript:' onclick='RemoveNotificationTab(" + _strIdLiNot + "," + _strDivNotId + "," + _idTemplate + ",false);' title='" + Resources.SupplyTrack.Remove + "' style='padding-top: 1px;padding-right: 3px;'> x </a>";
                _sTabCode += sbscrpt;
            }
            _liNotification.InnerHtml = _sTabCode;
            ulNotifications.Controls.Add(_liNotification);

            // Check box & radiobuttonlist para custommilestoneconfiguration
            if (IdSupplierCustomer != null)
            {
                // The radio list appears for inherited notifications, where the recipient has a
                // base milestone configuration, and for customized ones, where the recipient has a
                // custom configuration and a father template.
                if (_idMC != null || (_idMCC != null && _idNTF != null))
                {
                    HtmlTable _table = new HtmlTable();
                    HtmlTableRow _row = new HtmlTableRow();
                    HtmlTableCell _cell = new HtmlTableCell();

                    RadioButtonList _rblCustomControl = new RadioButtonList();
                    // _objNotTempl is dereferenced here, so this block runs only for tabs built
                    // from a stored template.
                    _rblCustomControl.ID = "rblCustomNotificationTemplate" + _objNotTempl.IdNotificationTemplate.ToString();
                    _rblCustomControl.RepeatDirection = RepeatDirection.Horizontal;
                    _rblCustomControl.Attributes.Add("onclick", "EnableDisableControls(this);");
                    // The values 1, 2 and 3 are posted back as RadioSelected and read by
                    // SaveNotifications.
                    _rblCustomControl.Items.Add(new ListItem(Resources.SupplyTrack.SameAsCompany, "1"));
                    _rblCustomControl.Items.Add(new ListItem(Resources.SupplyTrack.Customized, "2"));
                    _rblCustomControl.Items.Add(new ListItem(Resources.SupplyTrack.Disabled, "3"));

                    // Inherited from the company: the tab is locked, and the template itself is
                    // recorded as the father so that choosing Customized later can create a child
                    // of it.
                    if (_idMC != null)
                    {
                        DisableControls = true;
                        _rblCustomControl.Items[0].Selected = true;
                        HiddenField _hfIdCustomFatherTemplate = new HiddenField();
                        _hfIdCustomFatherTemplate.ID = "hfIdCustomFatherTemplate_" + _objNotTempl.IdNotificationTemplate.ToString();
                        _hfIdCustomFatherTemplate.Value = _objNotTempl.IdNotificationTemplate.ToString();
                        _divNotification.Controls.Add(_hfIdCustomFatherTemplate);
                    }
                    else if (_idMCC != null && _active)
                    {
                        DisableControls = false;
                        _rblCustomControl.Items[1].Selected = true;
                        HiddenField _hfIdCustomTemplate = new HiddenField();
                        _hfIdCustomTemplate.ID = "hfIdCustomTemplate_" + _objNotTempl.IdNotificationTemplate.ToString();
                        _hfIdCustomTemplate.Value = _objNotTempl.IdNotificationTemplate.ToString();
                        _divNotification.Controls.Add(_hfIdCustomTemplate);

                        HiddenField _hfIdCustomFatherTemplate = new HiddenField();
                        _hfIdCustomFatherTemplate.ID = "hfIdCustomFatherTemplate_" + _objNotTempl.IdNotificationTemplateFather.ToString();
                        _hfIdCustomFatherTemplate.Value = _objNotTempl.IdNotificationTemplateFather.ToString();
                        _divNotification.Controls.Add(_hfIdCustomFatherTemplate);
                    }
                    else if (!_active)
                    {
                        DisableControls = true;
                        _rblCustomControl.Items[2].Selected = true;
                        HiddenField _hfIdCustomTemplate = new HiddenField();
                        _hfIdCustomTemplate.ID = "hfIdCustomTemplate_" + _objNotTempl.IdNotificationTemplate.ToString();
                        _hfIdCustomTemplate.Value = _objNotTempl.IdNotificationTemplate.ToString();
                        _divNotification.Controls.Add(_hfIdCustomTemplate);

                        HiddenField _hfIdCustomFatherTemplate = new HiddenField();
                        _hfIdCustomFatherTemplate.ID = "hfIdCustomFatherTemplate_" + _objNotTempl.IdNotificationTemplateFather.ToString();
                        _hfIdCustomFatherTemplate.Value = _objNotTempl.IdNotificationTemplateFather.ToString();
                        _divNotification.Controls.Add(_hfIdCustomFatherTemplate);
                    }

                    _cell.Controls.Add(_rblCustomControl);
                    _row.Cells.Add(_cell);
                    _table.Rows.Add(_row);

                    _divNotification.Controls.Add(_table);
                    _divNotification.Controls.Add(new LiteralControl("<br />"));
                }
            }

            // Recipients
            HtmlTable _tblRecipients = new HtmlTable();
            HtmlTableRow _rowRecipients = new HtmlTableRow();
            HtmlTableCell _cellRecipients = new HtmlTableCell();

            // Loaded with LoadControl so that the user control's markup and lifecycle apply. Its
            // ID follows the same template-id suffix pattern as the other tab controls.
            Autocomplete_Recipients _acRecipients = (Autocomplete_Recipients)LoadControl("~/WEB/UserControls/Autocomplete_Recipients.ascx");
            _acRecipients.ID = _objNotTempl != null ? "acRecipient" + _objNotTempl.IdNotificationTemplate.ToString() : "acRecipient0";
            _acRecipients.IdMilestoneConfiguration = IdMilestoneConfig;
            _acRecipients.IdDistributionList = _idDistributionList;
            _acRecipients.IdBusinessEvent = IdEvent;
            // In supplier-customer views the recipients control gets the DisableControls value
            // through EnableControl. Elsewhere its own default applies.
            if (IdSupplierCustomer != null)
                _acRecipients.EnableControl = DisableControls;

            _cellRecipients.Controls.Add(_acRecipients);
            _rowRecipients.Cells.Add(_cellRecipients);
            _tblRecipients.Rows.Add(_rowRecipients);
            _divNotification.Controls.Add(_tblRecipients);
            _divNotification.Controls.Add(new LiteralControl("<br />"));

            // New tabs pass 0, so their language controls end in _0.
            if (_objNotTempl != null)
                LoadLanguageNotificationTabs(_lstContent, _divNotification, _objNotTempl.IdNotificationTemplate);
            else
                LoadLanguageNotificationTabs(_lstContent, _divNotification, 0);

            // Checkboxes (Send..)
            HtmlTable _tblCheckboxes = new HtmlTable();
            _tblCheckboxes.Width = "100%";

            HtmlTableRow _rowSendUpdate = new HtmlTableRow();
            HtmlTableCell _cellSendUpdate = new HtmlTableCell();
            _cellSendUpdate.Align = "left";
            CheckBox _chkSendUpdate = new CheckBox();
            _chkSendUpdate.ID = _objNotTempl != null ? "chkSendUpdate" + _objNotTempl.IdNotificationTemplate.ToString() : "chkSendUpdate0";
            _chkSendUpdate.Text = Resources.SupplyTrack.SendUpdate;
            _chkSendUpdate.Checked = _sendUpdate;
            // Returning false for keyCode 13 cancels Enter inside the checkbox, so the key does
            // not submit the page form.
            _chkSendUpdate.Attributes.Add("onkeydown", "return (event.keyCode!=13);");
            // This checkbox and the two below are locked whenever the tab is inherited or disabled
            // for a supplier-customer.
            _chkSendUpdate.Enabled = !DisableControls;
            _cellSendUpdate.Controls.Add(_chkSendUpdate);
            _rowSendUpdate.Cells.Add(_cellSendUpdate);
            _tblCheckboxes.Rows.Add(_rowSendUpdate);

            HtmlTableRow _rowSendInbox = new HtmlTableRow();
            HtmlTableCell _cellSendInbox = new HtmlTableCell();
            _cellSendInbox.Align = "left";
            CheckBox _chkSendInbox = new CheckBox();
            _chkSendInbox.ID = _objNotTempl != null ? "chkSendInbox" + _objNotTempl.IdNotificationTemplate.ToString() : "chkSendInbox0";
            _chkSendInbox.Text = Resources.SupplyTrack.SendInbox;
            _chkSendInbox.Checked = _sendInbox;
            _chkSendInbox.Attributes.Add("onkeydown", "return (event.keyCode!=13);");
            _chkSendInbox.Enabled = !DisableControls;
            _cellSendInbox.Controls.Add(_chkSendInbox);
            _rowSendInbox.Cells.Add(_cellSendInbox);
            _tblCheckboxes.Rows.Add(_rowSendInbox);

            HtmlTableRow _rowSendEmail = new HtmlTableRow();
            HtmlTableCell _cellSendEmail = new HtmlTableCell();
            _cellSendEmail.Align = "left";
            CheckBox _chkSendEmail = new CheckBox();
            _chkSendEmail.ID = _objNotTempl != null ? "chkSendEmail" + _objNotTempl.IdNotificationTemplate.ToString() : "chkSendEmail0";
            _chkSendEmail.Text = Resources.SupplyTrack.SendEmail;
            _chkSendEmail.Checked = _sendEmail;
            _chkSendEmail.Attributes.Add("onkeydown", "return (event.keyCode!=13);");
            _chkSendEmail.Enabled = !DisableControls;
            _cellSendEmail.Controls.Add(_chkSendEmail);
            _rowSendEmail.Cells.Add(_cellSendEmail);
            _tblCheckboxes.Rows.Add(_rowSendEmail);

            _divNotification.Controls.Add(_tblCheckboxes);

            // The tab body goes into dvMainTabs, while its strip item went into ulNotifications.
            // The client script pairs them through the href.
            dvMainTabs.Controls.Add(_divNotification);
        }

        /// <summary>
        /// Builds the language sub-tabs of one notification: one tab per stored content, or a
        /// single blank English tab when there is none. The visibility of the add-language button
        /// depends on that case and on the setting.
        /// </summary>
        private void LoadLanguageNotificationTabs(IList<NotificationContent> _lstContent, HtmlGenericControl divNotification, int id)
        {
            HtmlGenericControl _divLanguage = new HtmlGenericControl("div");
            // For notification 15, the container is "dvNotificationLanguage_15" and the hidden
            // counter is "hfQtyLanguageTabs15".
            _divLanguage.ID = "dvNotificationLanguage_" + id.ToString();
            _divLanguage.Attributes.Add("class", "tabsLanguage");
            _divLanguage.Style.Add("height", "275px");
            _divLanguage.Style.Add("width", "700px");

            // Holds the number of language tabs rendered, which is the content count or 1 for the
            // blank tab, so client script can add and remove tabs.
            HiddenField _hfQtyLanguage = new HiddenField();
            _hfQtyLanguage.ID = "hfQtyLanguageTabs" + id.ToString();
            _divLanguage.Controls.Add(_hfQtyLanguage);

            HtmlGenericControl _ulLanguage = new HtmlGenericControl("ul");
            // Stays false when stored contents exist. The add-language button is then shown only
            // if the setting allows several translations.
            bool flag = true;
            LoginInfo _oLoginInfo = new LoginInfo();
            AppSettingsBLL _oAppSettingsBLL = new AppSettingsBLL(_oLoginInfo);

            if (_lstContent != null && _lstContent.Count > 0)
            {
                flag = false;
                _hfQtyLanguage.Value = _lstContent.Count.ToString();
                HtmlTable _tblLanguages = new HtmlTable();
                _tblLanguages.Width = "100%";

                // Si no hay ninguna template que sea default, habilita los controles... para que se pueda habilitar un default
                int countFalseDefault = 0;
                bool _isEnabled = true;
                foreach (NotificationContent item in _lstContent)
                {
                    if (!(bool)item.IsDefault)
                        countFalseDefault++;
                }
                // _isEnabled ends up false only when no content is marked default. In that case
                // every default checkbox is unlocked so that one can be chosen. With two contents
                // and one default, _isEnabled stays true.
                if (countFalseDefault==_lstContent.Count)
                {
                    _isEnabled = false;
                }
                foreach (NotificationContent item in _lstContent)
                {
                    HtmlGenericControl _liLanguage = new HtmlGenericControl("li");
                    // Each sub-tab id has the form liLanguage_15_7, which combines the
                    // notification id and the content id.
                    _liLanguage.Attributes.Add("data-id", "liLanguage_" + id.ToString() + "_" + item.IdNotificationContent.ToString());

                    HtmlGenericControl _dvLanguage = new HtmlGenericControl("div");
                    _dvLanguage.ID = "dvLanguage_" + id.ToString() + "_" + item.IdNotificationContent.ToString();

                    HiddenField _hfIdContent = new HiddenField();
                    _hfIdContent.ID = "hfIdContent_" + item.IdNotificationContent.ToString();
                    _hfIdContent.Value = item.IdNotificationContent.ToString();
                    _dvLanguage.Controls.Add(_hfIdContent);

                    string _labelClass = AddRemoveTabButton ? "LabelEditableDropDown" : "LabelNotEditableDropDown";
                    // Any culture other than exactly "en-US" is labelled as Spanish.
                    // SaveNotifications maps those labels back to culture codes.
                    string _sDescLang = item.Culture.Equals("en-US") ? Resources.SupplyTrack.English : Resources.SupplyTrack.Spanish;
                    string _sTabCode = "<a href='#ctl00_ContentPlaceHolder1_" + _dvLanguage.ID + "'><label id='lblNotCode_" + id.ToString() + "_" + item.IdNotificationContent.ToString() + "' class='" + _labelClass + "'>" + _sDescLang + "</label></a>";
                   
                    if (AddRemoveTabButton)
                    {
                        string _strIdLiLang = "liLanguage_" + id.ToString() + "_" + item.IdNotificationContent.ToString();
                        string _strDivLangID = "ctl00_ContentPlaceHolder1_" + _dvLanguage.ID;
                        string _strMainDivLangID = "ctl00_ContentPlaceHolder1_" + _divLanguage.ID;
                        string _strIdTab = "btnAddLanguageNotification" + id.ToString();
                        // RemoveLanguageTab gets the quoted item id, the unquoted div ids, the
                        // content id, false, and the quoted id of this tab's add button.
                        string sbscrpt = "<a href='javascript:' onclick='RemoveLanguageTab(\"" + _strIdLiLang + "\"," + _strDivLangID + "," + item.IdNotificationContent + "," + _strMainDivLangID + ", false, \"" + _strIdTab + "\");' title='" + Resources.SupplyTrack.Remove + "' style='padding-top: 1px;padding-right: 3px;'> x </a>";
                        _sTabCode += sbscrpt;
                    }
                   
                    _liLanguage.InnerHtml = _sTabCode;
                    _ulLanguage.Controls.Add(_liLanguage);

                    CheckBox _cbDefault = new CheckBox();
                    _cbDefault.ID = "cbDefault_" + id.ToString() + "_" + item.IdNotificationContent.ToString();
                    _cbDefault.Text = Resources.SupplyTrack.Default;
                    // The cast requires IsDefault to have a value, as the counting loop above
                    // does.
                    _cbDefault.Checked = (bool)item.IsDefault;
                    // Client script handles this checkbox through EnableDisableCheckboxes on every
                    // change.
                    _cbDefault.Attributes.Add("onchange", "EnableDisableCheckboxes(this, true)");
                    _cbDefault.Attributes.Add("onkeydown", "return (event.keyCode!=13);");
                    // This initial value is overwritten by the rules below in both the
                    // supplier-customer branch and the other branch.
                    _cbDefault.Enabled = !DisableControls;
                    _cbDefault.CssClass = "labelCheckbox";
                    _dvLanguage.Controls.Add(_cbDefault);
                    _dvLanguage.Controls.Add(new LiteralControl("<br />"));

                    // In supplier-customer views, locked tabs keep every checkbox disabled and
                    // editable tabs keep the default enabled. Non-default checkboxes are unlocked
                    // only when no default exists.
                    if (IdSupplierCustomer != null)
                    {
                        if ((bool)item.IsDefault && DisableControls)
                            _cbDefault.Enabled = false;
                        else if ((bool)item.IsDefault && !DisableControls)
                            _cbDefault.Enabled = true;
                        else if (!(bool)item.IsDefault && DisableControls)
                            _cbDefault.Enabled = false;
                        else if (!(bool)item.IsDefault && !DisableControls)
                        {
                            if (_isEnabled)
                                _cbDefault.Enabled = false;
                            else
                                _cbDefault.Enabled = true;
                        }
                    }
                    else
                    {
                        // Otherwise, when a default exists only its own checkbox stays enabled.
                        // For example, with contents A (default) and B, A is enabled and B is
                        // disabled. When no default exists, all are enabled.
                        if (_isEnabled)
                            _cbDefault.Enabled = (bool)item.IsDefault;
                        else _cbDefault.Enabled = true;
                    }

                    // si el setting indica que no se pueden tener varios, el que viene se deja
                    if (_lstContent.Count == 1 && !AllowSeveralNot)
                    {
                        _cbDefault.Enabled = false;
                    }

                    // A single content is always shown as default, whatever is stored.
                    if (_lstContent.Count == 1)
                    {
                        _cbDefault.Checked = true;
                    }

                    NotificationBody notificationBody = (NotificationBody)LoadControl("~/WEB/UserControls/NotificationBody.ascx");
                    notificationBody.ID = "ctrlNotificationBody_" + id.ToString() + "_" + item.IdNotificationContent.ToString();
                    // The body control is given the event and exception flag from LoadInitData,
                    // plus the stored subject and body of this translation.
                    notificationBody.IdBusinessEvent = IdBusinessEvent;
                    notificationBody.IsException = IsException;
                    notificationBody.Subject = item.Subject;
                    notificationBody.Body = item.Body;
                    // Unlike the recipients control, the body control receives the negated flag.
                    if (IdSupplierCustomer != null)
                        notificationBody.EnableControl = !DisableControls;
                    _dvLanguage.Controls.Add(notificationBody);

                    HtmlTableRow _row = new HtmlTableRow();
                    HtmlTableCell _cell = new HtmlTableCell();
                    _cell.Controls.Add(_dvLanguage);
                    _row.Cells.Add(_cell);

                    _tblLanguages.Rows.Add(_row);
                }
                _divLanguage.Controls.Add(_ulLanguage);
                _divLanguage.Controls.Add(_tblLanguages);
                divNotification.Controls.Add(_divLanguage);
            }
            else
            {
                // Blank tab: one English translation with id 0, checked as default, and editable
                // only when the setting allows several translations.
                _hfQtyLanguage.Value = "1";

                HtmlGenericControl _liLanguage = new HtmlGenericControl("li");
                _liLanguage.Attributes.Add("data-id", "liLanguage_" + id.ToString() + "_0");

                HtmlGenericControl _dvLanguage = new HtmlGenericControl("div");
                _dvLanguage.ID = "dvLanguage_" + id.ToString() + "_0";

                string _labelClass = AddRemoveTabButton ? "LabelEditableDropDown" : "LabelNotEditableDropDown";
                // Here the label id is built without an underscore before the notification id.
                string _sTabCode = "<a href='#ctl00_ContentPlaceHolder1_" + _dvLanguage.ID + "'><label id='lblNotCode" + id.ToString() + "_0' class='" + _labelClass + "'>"
                            + Resources.SupplyTrack.English + "</label></a>";
                if (AddRemoveTabButton)
                {
                    string _strIdLiLang = "liLanguage_" + id.ToString() + "_0";
                    string _strDivLangID = "ctl00_ContentPlaceHolder1_" + _dvLanguage.ID;
                    string _strMainDivLangID = "ctl00_ContentPlaceHolder1_" + _divLanguage.ID;
                    string _strIdTab = "btnAddLanguageNotification" + id.ToString();
                    // Passes null as the content id because the blank translation is not stored
                    // yet.
                    string sbscrpt = "<a href='javascript:' onclick='RemoveLanguageTab(\"" + _strIdLiLang + "\"," + _strDivLangID + ",null," + _strMainDivLangID + ",false, \"" + _strIdTab + "\");' title='" + Resources.SupplyTrack.Remove + "' style='padding-top: 1px;padding-right: 3px;'> x </a>";
                    _sTabCode += sbscrpt;
                }
                _liLanguage.InnerHtml = _sTabCode;
                _ulLanguage.Controls.Add(_liLanguage);

                CheckBox _cbDefault = new CheckBox();
                _cbDefault.ID = "cbDefault_" + id.ToString() + "_0";
                _cbDefault.Text = Resources.SupplyTrack.Default;
                _cbDefault.Checked = true;
                _cbDefault.Attributes.Add("onchange", "EnableDisableCheckboxes(this, true)");
                _cbDefault.Attributes.Add("onkeydown", "return (event.keyCode!=13);");
                _cbDefault.CssClass = "labelCheckbox";
                if (!AllowSeveralNot)
                {
                    _cbDefault.Enabled = false;
                }
                _dvLanguage.Controls.Add(_cbDefault);
                _dvLanguage.Controls.Add(new LiteralControl("<br />"));

                NotificationBody notificationBody = (NotificationBody)LoadControl("~/WEB/UserControls/NotificationBody.ascx");
                notificationBody.ID = "ctrlNotificationBody_" + id.ToString() + "_0";
                notificationBody.IdBusinessEvent = IdBusinessEvent;
                notificationBody.IsException = IsException;
                notificationBody.Subject = String.Empty;
                notificationBody.Body = String.Empty;
                if (IdSupplierCustomer != null)
                    notificationBody.EnableControl = !DisableControls;
                _dvLanguage.Controls.Add(notificationBody);
                _divLanguage.Controls.Add(_ulLanguage);
                _divLanguage.Controls.Add(_dvLanguage);
                divNotification.Controls.Add(_divLanguage);
                // Makes the add-language button visible for a blank tab even under the
                // single-translation setting.
                flag = true;
            }

            HtmlGenericControl _liAddLanguage = new HtmlGenericControl("li");
            // The data-id "btnAddLanguageNotification" + id is the same value the remove links
            // pass as their last argument.
            _liAddLanguage.Attributes.Add("data-id", "btnAddLanguageNotification" + id.ToString());

            // Locked tabs render the button with the HTML disabled attribute. Both variants call
            // CreateNewLanguageTab with this notification id.
            if (DisableControls)
            {
                _liAddLanguage.Controls.Add(new LiteralControl("<input type='button' disabled class='LinkAddGrid' onclick='CreateNewLanguageTab(this," + id.ToString() + ", false); return false' />"));
            }
            else
            {
                _liAddLanguage.Controls.Add(new LiteralControl("<input type='button' class='LinkAddGrid' onclick='CreateNewLanguageTab(this," + id.ToString() + ", false); return false' />"));
            }

            // Como va a haber solo un idioma, se deja la opcion de aniadir el otro dependiendo del setting
            _liAddLanguage.Style.Add("display", "none");
            if (flag || AllowSeveralNot)
            {
                _liAddLanguage.Style.Add("display", "block");
            }
            // Added last, so the add button sits after every language tab in the strip.
            _ulLanguage.Controls.Add(_liAddLanguage);
        }

        /// <summary>
        /// Called from client script to get the markup of a recipients control for a tab created in
        /// the browser. The result is HTML text, not a control in the page tree.
        /// </summary>
        [System.Web.Services.WebMethod]
        public static string AddUserControlRecipientsDynamically(string id, int? idMilestoneConfig, int? idEvent)
        {
            // A throwaway page acts as the host, so the user control can run its lifecycle outside
            // the popup page.
            using (FormlessPage formlessPage = new FormlessPage())
            {
                Autocomplete_Recipients recipients = (Autocomplete_Recipients)formlessPage.LoadControl("~/WEB/UserControls/Autocomplete_Recipients.ascx");
                recipients.ID = "acDynamicRecipient" + id;
                recipients.IdMilestoneConfiguration = idMilestoneConfig;
                recipients.IdBusinessEvent = idEvent;
                formlessPage.Controls.Add(recipients);

                using (StringWriter sw = new StringWriter())
                {
                    // Server.Execute runs the host page and writes its output into the
                    // StringWriter. The false argument leaves the query string and form out.
                    HttpContext.Current.Server.Execute(formlessPage, sw, false);
                    return sw.ToString();
                }
            }
        }

        /// <summary>
        /// Same rendering path as the recipients method, producing an empty subject and body editor
        /// for a new language tab.
        /// </summary>
        [System.Web.Services.WebMethod]
        public static string AddUserControlNotificationBodyDynamically(string id, int idBusinessEvent, bool isException)
        {
            using (FormlessPage formlessPage = new FormlessPage())
            {
                NotificationBody notificationBody = (NotificationBody)formlessPage.LoadControl("~/WEB/UserControls/NotificationBody.ascx");
                notificationBody.ID = "dynamicNotificationBody" + id;
                notificationBody.IdBusinessEvent = idBusinessEvent;
                notificationBody.IsException = isException;
                notificationBody.Subject = String.Empty;
                notificationBody.Body = String.Empty;
                formlessPage.Controls.Add(notificationBody);
                using (StringWriter sw = new StringWriter())
                {
                    HttpContext.Current.Server.Execute(formlessPage, sw, false);
                    return sw.ToString();
                }
            }
        }

        /// <summary>
        /// Persists every notification tab posted by the client, then applies the content and
        /// template removals, then clears a supplier-customer customization that matches the base
        /// again. It finally sets IsUpdated so that the next postback rebuilds the tabs.
        /// </summary>
        [System.Web.Services.WebMethod]
        public static void SaveNotifications(object notifications, string notificationsToRemove, string contentToRemove)
        {
            LoginInfo _oLoginInfo = SupplyTrackPage.getLoginInfo();
            NotificationTemplateBLL _oNotificationTemplateBLL = new NotificationTemplateBLL(_oLoginInfo);
            DistributionListBLL _oDistributionListBLL = new DistributionListBLL(_oLoginInfo);
            NotificationContentBLL _oNotificationContentBLL = new NotificationContentBLL(_oLoginInfo);

            // The culture comes from the session because the Resources.SupplyTrack.English and
            // Spanish texts compared below must be in the language the client saw.
            Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((string)System.Web.HttpContext.Current.Session["culture"]);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo((string)System.Web.HttpContext.Current.Session["culture"]);

            NotificationTemplate _objNotTempl;
            NotificationRecipient _objNotRcpt;
            NotificationContent _objNotContent;

            object[] _arrayNotifications = notifications as object[] ?? (notifications as System.Collections.ArrayList)?.ToArray(); // Mono's JSON reader gives an ArrayList
            bool isCustomUpdated = false;

            // In a supplier-customer context on a milestone, a custom milestone configuration is
            // ensured first, and the recipients saved below are attached to it instead of the base
            // one.
            if (IdMC != null && IdSupCust != null)
            {
                MilestoneConfigCustomBLL _oMilestoneConfigCustomBLL = new MilestoneConfigCustomBLL(SupplyTrackPage.getLoginInfo());
                IdMilestoneConfigCustom = _oMilestoneConfigCustomBLL.EnsureMilestoneConfigCustom((int)IdMC, (int)IdSupCust);
            }
            else
            {
                IdMilestoneConfigCustom = null;
            }

            // Cleared before saving, so a reload that reads the flag before this method finishes
            // does not rebuild the tabs.
            IsUpdated = false;

            // Each element is a dictionary of one tab. Ids posted as -1 stand for rows that do not
            // exist yet.
            foreach (object notification in _arrayNotifications)
            {
                Dictionary<string, object> _notification = notification as Dictionary<string, object>;
                int _idFatherTempl = -1;
                int _idCustomTempl = -1;
                int? idFatherTemplate = null;
                int? idCustomTemplate = null;
                bool _new = true;
                int? idRadioChanged = null; // 1 es el mismo de la compania || 2 es custom || 3 es deshabilitado (delete old one if any)
                // RadioSelected is sent only by tabs that showed the radio list. _radioSelected
                // stays -1 for normal tabs, and idRadioChanged stays null.
                int _radioSelected = -1;

                if (_notification.ContainsKey("RadioSelected"))
                    _radioSelected = int.Parse(_notification["RadioSelected"].ToString());

                if (_radioSelected > 0)
                {
                    idRadioChanged = int.Parse(_notification["RadioSelected"].ToString());

                    // Same as company: nothing of this tab is saved. The inherited template stays
                    // in use.
                    if (idRadioChanged == 1)
                        _new = false;

                    _idFatherTempl = int.Parse(_notification["IdFatherTemplate"].ToString());
                    if (_idFatherTempl > 0)
                        idFatherTemplate = int.Parse(_notification["IdFatherTemplate"].ToString());

                    _idCustomTempl = int.Parse(_notification["IdCustomTemplate"].ToString());
                    if (_idCustomTempl > 0)
                    {
                        idCustomTemplate = int.Parse(_notification["IdCustomTemplate"].ToString());
                    }

                    // Switching back to the company removes the custom copy together with its
                    // related data, and marks the customization for the final check.
                    if (idRadioChanged == 1 && idCustomTemplate != null)
                    {
                        DeleteNotificationTemplate((int)idCustomTemplate);
                        isCustomUpdated = true;
                    }
                }

                if (_new)
                {
                    int _idNotTemplate = int.Parse(_notification["IdNotificationTemplate"].ToString());
                    _objNotTempl = new NotificationTemplate();
                    // Only normal tabs send NotificationCode, so custom copies are saved without a
                    // template code.
                    if (idRadioChanged == null)
                        _objNotTempl.TemplateCode = (string)_notification["NotificationCode"];
                    _objNotTempl.ModifiedDate = DateTime.Now;
                    _objNotTempl.Active = true;
                    _objNotTempl.IdNotificationTemplateFather = idFatherTemplate;

                    // Normal template
                    if (idFatherTemplate == null)
                    {
                        if (_idNotTemplate == -1)
                        {
                            _idNotTemplate = _oNotificationTemplateBLL.Insert(_objNotTempl);
                        }
                        else
                        {
                            _objNotTempl.IdNotificationTemplate = _idNotTemplate;
                            _oNotificationTemplateBLL.Update(_objNotTempl);
                        }
                    }
                    else // Custom template
                    {
                        // Custom copy: the first save inserts a child of the father template, and
                        // later saves update the custom template id that the radio list posted.
                        if (idCustomTemplate == null)
                            _idNotTemplate = _oNotificationTemplateBLL.Insert(_objNotTempl);
                        else
                        {
                            _objNotTempl.IdNotificationTemplate = (int)idCustomTemplate;
                            _idNotTemplate = (int)idCustomTemplate;
                            _oNotificationTemplateBLL.Update(_objNotTempl);
                        }
                    }

                    // Distribution list
                    int _idDistList = int.Parse(_notification["IdDistributionList"].ToString());
                    int idDistListFather = -1;

                    // Normal tabs reuse the posted list, or create a new one of type "RL" for -1.
                    // The list id of a normal tab is never treated as a father list.
                    if (idFatherTemplate == null)
                    {
                        if (_idDistList == -1)
                        {
                            DistributionList _distList = new DistributionList();
                            _distList.Active = true;
                            _distList.CreatedDate = DateTime.Today;
                            _distList.CreatedBy = _oLoginInfo.Login;
                            _distList.IdCompany = _oLoginInfo.IdCompany;
                            _distList.Type = "RL";

                            _idDistList = _oDistributionListBLL.Insert(_distList);
                        }
                    }
                    else
                    {
                        // First custom save: the posted list is the father's list, so a new child
                        // list is created with it as parent, and idDistListFather keeps the
                        // father's id for the item copy below. On later custom saves, the posted
                        // list is reused and idDistListFather stays -1.
                        if (idCustomTemplate == null)
                        {
                            idDistListFather = _idDistList;
                            DistributionList _distList = new DistributionList();
                            _distList.Active = true;
                            _distList.CreatedDate = DateTime.Today;
                            _distList.CreatedBy = _oLoginInfo.Login;
                            _distList.IdCompany = _oLoginInfo.IdCompany;
                            _distList.Type = "RL";
                            _distList.IdDistributionListParent = idDistListFather;

                            _idDistList = _oDistributionListBLL.Insert(_distList);
                        }
                    }

                    // Recipient
                    _objNotRcpt = new NotificationRecipient();
                    _objNotRcpt.IdNotificationTemplate = _idNotTemplate;
                    _objNotRcpt.IdDistributionList = _idDistList;
                    // The Disabled choice is saved as an inactive recipient rather than deleted,
                    // which is what lets LoadNotificationTabs preselect Disabled.
                    if (idRadioChanged != null && idRadioChanged == 3)
                        _objNotRcpt.Active = false;
                    else _objNotRcpt.Active = true;

                    // Exactly one link is set, in this order: event, then custom milestone
                    // configuration, then base milestone configuration.
                    if (IdBE != null)
                        _objNotRcpt.IdBusinessEvent = (int)IdBE;
                    else if (IdMilestoneConfigCustom != null)
                        _objNotRcpt.IdMilestoneConfigCustom = IdMilestoneConfigCustom;
                    else if (IdMC != null)
                        _objNotRcpt.IdMilestoneConfig = (int)IdMC;

                    _objNotRcpt.SendUpdate = bool.Parse(_notification["SendUpdate"].ToString());
                    _objNotRcpt.SendInbox = bool.Parse(_notification["SendInbox"].ToString());
                    _objNotRcpt.SendEmail = bool.Parse(_notification["SendEmail"].ToString());
                    int _idRecipient = int.Parse(_notification["IdRecipient"].ToString());

                    // The recipient follows the same insert-or-update choice as the template. For
                    // custom tabs, the existence of the custom template decides rather than the
                    // posted recipient id.
                    if (idFatherTemplate == null)
                    {
                        if (_idRecipient == -1)
                        {
                            _oNotificationTemplateBLL.InsertNotificationRecipent(_objNotRcpt);
                        }
                        else
                        {
                            _objNotRcpt.IdNotificationRecipient = _idRecipient;
                            _oNotificationTemplateBLL.UpdateNotification(_objNotRcpt);
                        }
                    }
                    else
                    {
                        if (idCustomTemplate == null)
                        {
                            _oNotificationTemplateBLL.InsertNotificationRecipent(_objNotRcpt);
                        }
                        else
                        {
                            _objNotRcpt.IdNotificationRecipient = _idRecipient;
                            _oNotificationTemplateBLL.UpdateNotification(_objNotRcpt);
                        }
                    }

                    // Distribution items
                    string _bodyRecipients = (string)_notification["Recipients"];
                    // Recipients arrive as comma-separated "id|type" pairs. For example,
                    // "12|A,30|B" gives two items, with ids 12 and 30 and types A and B.
                    string[] _listBodyRecipients = _bodyRecipients.Split(',');
                    // All items of the list are deleted first and then recreated from the posted
                    // pairs, so the posted string fully replaces the stored membership.
                    _oDistributionListBLL.DeleteItemByDistributionList(_idDistList);

                    DistributionItem _item = new DistributionItem();
                    IList<DistributionItem> _lstItemParent = new List<DistributionItem>();

                    for (int i = 0; i < _listBodyRecipients.Count(); i++)
                    {
                        DistributionItem _itemToInsert = new DistributionItem();
                        string[] _userData = _listBodyRecipients[i].Split('|');
                        string _usrId = _userData[0];
                        string _usrType = _userData[1];
                        _itemToInsert = _oDistributionListBLL.AddRecipientToObject(_itemToInsert, _usrId, _usrType);

                        _itemToInsert.IdDistributionList = _idDistList;
                        _itemToInsert.Active = true;
                        // Each item is passed with the father's list id, or -1 when there is none.
                        // Items the call returns are collected and then passed with that id to
                        // EnsureDistributionItemParent.
                        _item = _oDistributionListBLL.EnsureDistributionItem(_itemToInsert, idDistListFather);
                        if (_item != null)
                            _lstItemParent.Add(_item);

                    }

                    if (_lstItemParent.Count() > 0)
                    {
                        _oDistributionListBLL.EnsureDistributionItemParent(_lstItemParent, idDistListFather);
                    }

                    // Content
                    object[] _notContent = _notification["Content"] as object[] ?? (_notification["Content"] as System.Collections.ArrayList)?.ToArray(); // Mono's JSON reader gives an ArrayList

                    foreach (object content in _notContent)
                    {
                        _objNotContent = new NotificationContent();
                        Dictionary<string, object> _content = content as Dictionary<string, object>;
                        _objNotContent.IdNotificationTemplate = _idNotTemplate;

                        // Only the subject has its tags stripped. The body is saved as posted.
                        _objNotContent.Subject = RemplazaHtml((string)_content["Subject"]);
                        _objNotContent.Body = (string)_content["Body"];
                        _objNotContent.Active = true;
                        _objNotContent.IsDefault = bool.Parse(_content["IsDefault"].ToString());
                        string _culture = (string)_content["Language"];
                        // The posted language is the visible tab label, which is mapped back to
                        // en-US or es-MX. A label that matches neither leaves Culture unset.
                        if (_culture.Equals(Resources.SupplyTrack.English))
                            _objNotContent.Culture = "en-US";
                        else if (_culture.Equals(Resources.SupplyTrack.Spanish))
                            _objNotContent.Culture = "es-MX";

                        int _idContent = int.Parse(_content["IdContent"].ToString());

                        // Content uses the same insert-or-update choice as the template. On the
                        // first custom save every translation is inserted under the new custom
                        // template, even when it carries the father's content id.
                        if (idFatherTemplate == null)
                        {
                            if (_idContent == -1)
                            {
                                _oNotificationContentBLL.Insert(_objNotContent);
                            }
                            else
                            {
                                _objNotContent.IdNotificationContent = _idContent;
                                _oNotificationContentBLL.Update(_objNotContent);
                            }
                        }
                        else
                        {
                            if (idCustomTemplate == null)
                            {
                                _oNotificationContentBLL.Insert(_objNotContent);
                            }
                            else
                            {
                                _objNotContent.IdNotificationContent = _idContent;
                                _oNotificationContentBLL.Update(_objNotContent);
                            }
                        }
                    }
                }
            }

            // Removed content
            if (!string.IsNullOrEmpty(contentToRemove))
            {
                // Comma-separated ids of translations removed in the browser. Each one is deleted
                // physically after the saves above.
                string[] _listIdsContent = contentToRemove.Split(',');
                for (int i = 0; i < _listIdsContent.Count(); i++)
                {
                    int idContent = int.Parse(_listIdsContent[i]);
                    _oNotificationContentBLL.PhysicalDelete(idContent);
                }
            }

            bool deleted = false;

            // Removed notification
            if (!string.IsNullOrEmpty(notificationsToRemove))
            {
                // Comma-separated ids of templates whose tabs were removed. Each template is
                // deleted with its related data, and deleted records that something was removed.
                string[] _listIdsTemplates = notificationsToRemove.Split(',');
                for (int i = 0; i < _listIdsTemplates.Count(); i++)
                {
                    int idContent = int.Parse(_listIdsTemplates[i]);
                    DeleteNotificationTemplate(idContent);
                }

                deleted = true;
            }

            // Delete custom mc if nothing changed
            if ((IdMilestoneConfigCustom != null && deleted) || isCustomUpdated)
            {
                MilestoneConfigCustomBLL _oMilestoneConfigCustomBLL = new MilestoneConfigCustomBLL(_oLoginInfo);
                if (_oMilestoneConfigCustomBLL.CustomAndBaseHaveSameData((int)IdMC, (int)IdSupCust))
                {
                    _oMilestoneConfigCustomBLL.DeleteCustomizationIfApplies((int)IdMC, (int)IdSupCust);
                }
            }

            // The next Page_Load postback sees this and rebuilds the tabs from the saved data.
            IsUpdated = true;
        }

        /// <summary>
        /// Shared by the radio-revert path and the removal list in SaveNotifications. It builds its
        /// own BLL instance from the current login.
        /// </summary>
        private static void DeleteNotificationTemplate(int idNotificationTemplate)
        {
            LoginInfo _oLoginInfo = SupplyTrackPage.getLoginInfo();
            NotificationTemplateBLL _oNotificationTemplateBLL = new NotificationTemplateBLL(_oLoginInfo);
            _oNotificationTemplateBLL.DeleteNotificationTemplateAndDataRelated(idNotificationTemplate);
        }

        /// <summary>
        /// Each run of text from "&lt;" to the next "&gt;" becomes one space, with no trimming. For
        /// example, "&lt;b&gt;Hi&lt;/b&gt; there" becomes " Hi  there".
        /// </summary>
        public static string RemplazaHtml(string strCadHtml)
        {
            string strRemplazada = "";
            Regex Expresion = new Regex("<[^>]*>");
            strRemplazada = Expresion.Replace(strCadHtml, " ");
            return strRemplazada;
        }

        /// <summary>
        /// Host page for the web methods that render controls. The empty override stops ASP.NET
        /// from throwing when a control that expects a server form is rendered without one.
        /// </summary>
        public class FormlessPage : System.Web.UI.Page
        {
            public override void VerifyRenderingInServerForm(Control control)
            {
            }
        }
    }
}
