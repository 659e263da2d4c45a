/*
 * Lists a company's milestone configurations in a repeater and adds, edits or deletes them; three
 * GridViews in each row manage that configuration's notification recipients, exception causes and
 * business events. btnSearch_OnClick stores the company and supplier keys in hidden fields, and
 * UpdateGrid rebinds the repeater from them after each insert, update or delete. Each child grid
 * is first filled by a SectionPanel LoadContent handler, then rebinds through its own row events
 * using the configuration id found in its repeater item. Layout files for the chosen company and
 * direction can also be downloaded or uploaded. Most handlers report exceptions in lblMessage.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using SupplyTrack.WEB.UserControls;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using Brimelor.Shared.Controls;
using System.ComponentModel;
using Resources;
using SupplyTrack.Wrappers.Jornal;
using SupplyTrack.Wrappers.PFLogic;
using SupplyTrack.Exceptions;
using TalmeRo.eHub.Common.Enum;
using SupplyTrack.Layout;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_MilestoneConfigurationLayout : SupplyTrack.SupplyTrackPage
    {
        #region Const

        protected const int Column_CtlHyperLink = 1;

        protected System.Resources.ResourceManager LocRM;


        #endregion Const
        #region Members

        /// <summary>
        /// Assigned from getLoginInfo at the top of every Page_Load, before any postback event
        /// handler runs, then handed to each BLL constructor on this page; its Culture, and in one
        /// place its IdCompany, are read to scope lookups. As an instance field it does not survive
        /// between requests and is set again on each one.
        /// </summary>
        private LoginInfo li;

        /// <summary>
        /// Parses the selected company value on each read and returns null when that value is not
        /// an integer. The first entry added in Page_Load uses one resource string as both text and
        /// value, so it yields null whenever that text is not a number. btnUploadLayout_Click
        /// relies on the null to reject an upload that has no concrete company.
        /// </summary>
        protected int? IdCompany
        {
            get
            {
                int result;

                return int.TryParse(this.drpListCompany.SelectedItem.Value, out result)
                           ? (int?)result
                           : null;
            }
        }

        /// <summary>
        /// Maps the transaction-type dropdown to a three-state flag: "-1" gives null, "1" gives
        /// true, and any other value, for example "0" or "2", gives false. The comparisons are
        /// exact ordinal string matches, so a value such as " 1" with a leading space also yields
        /// false.
        /// </summary>
        protected bool? IsInbound
        {
            get
            {
                return (drpListTypeTransaction.SelectedValue.Equals("-1") ? null : (drpListTypeTransaction.SelectedValue.Equals("1") ? (bool?)(true) : (bool?)(false)));
            }
        }
        #endregion Members

        #region Events

        /// <summary>
        /// Runs before every event handler, so li is already set on postbacks, where the button and
        /// grid handlers need it for their BLL calls. The company list and the form encoding are
        /// set up only on the first request, and later postbacks rely on view state to bring the
        /// items back. Only the validation exception type is caught here.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            li = getLoginInfo();
           

            if (!IsPostBack)
            {
                try
                {
                    // Becomes the first item and therefore the default selection.
                    // DropDownList.Items.Add(string) uses the string as both text and value, which
                    // is what makes IdCompany return null for it and the TryParse in
                    // drpListCompany_OnChanged skip it whenever the text is not a number.
                    drpListCompany.Items.Add(Resources.SupplyTrack.AllItemsCmb);

                    EntidadBLL entidadBll = new EntidadBLL(li);

                    // Only entities whose Tipo is 'C' are listed. Each item's value is the entity
                    // id written as a decimal string, which IdCompany and btnSearch_OnClick later
                    // parse back into an int; the text is the RazonSocial field.
                    IList<Entidad> lstEntity = entidadBll.SelectAllEntitiesByType(new EntidadFinder() { Tipo = 'C' });

                    foreach (Entidad obj in lstEntity)
                    {
                        ListItem objList = new ListItem();
                        objList.Value = obj.IdEntidad.ToString();
                        objList.Text = obj.RazonSocial;

                        drpListCompany.Items.Add(objList);
                    }

                    // The FileUpload used by btnUploadLayout_Click only receives the file's bytes
                    // when the form posts as multipart/form-data, so the upload path depends on
                    // this attribute.
                    Page.Form.Attributes.Add("enctype", "multipart/form-data");

                }
                catch (SupplyTrackValidationException ex)
                {
                    this.lblMessage.Text = ex.Message;
                }
            }
            // Built on every request, postbacks included, because it sits outside the IsPostBack
            // block. The resource base name comes from the AppStrings application setting and is
            // resolved against the executing assembly. Because it is assigned last, it is not yet
            // set while the earlier lines of Page_Load run.
            LocRM = new System.Resources.ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());

        }

        /// <summary>
        /// Rebuilds the status and document-type dropdowns from scratch. Both are cleared first, so
        /// repeated calls from UpdateGrid, btnEdit_OnClick and btnInsert_OnClick never pile up
        /// duplicate items. Any exception stops the fill where it happened, so a failure in the
        /// status query leaves the document-type list as it was, and the message goes to
        /// lblMessage.
        /// </summary>
        protected void PrepareInsertControls(DropDownList ddpStatus, DropDownList ddpDocumentType)
        {
            try
            {
                ListItem objItem = new ListItem();

                ddpStatus.Items.Clear();
                MilestoneStatusBLL milistoneStatusBLL = new MilestoneStatusBLL(li);
                MilestoneStatus milestoneStatus = new MilestoneStatus();
                // Statuses are requested for the current user's culture. Their StatusCode texts
                // are the ones btnEdit_OnClick later matches by text against the row's lblStatus,
                // so the read-only row must show the same code.
                IList<MilestoneStatus> lstMilestoneStatus = milistoneStatusBLL.SelectOrderStatusWId(new MilestoneStatus() { Culture = li.Culture });

                foreach (MilestoneStatus objMilestoneStatus in lstMilestoneStatus)
                {
                    objItem = new ListItem("---");
                    objItem.Text = objMilestoneStatus.StatusCode;
                    objItem.Value = objMilestoneStatus.IdMilestoneStatus.ToString();
                    ddpStatus.Items.Add(objItem);
                }

                DocumentTypeBLL documentType = new DocumentTypeBLL(li);
                ddpDocumentType.Items.Clear();

                IList<MLDDocumentType> lstMLDDocumentTypes = documentType.SelectDocumentTypeDDL();

                foreach (var item in lstMLDDocumentTypes)
                {
                    objItem = new ListItem("---");
                    // The name is derived from the stored Code through Document.GetEnum and
                    // Document.GetDocumentName, the same conversion UpdateGrid applies to each
                    // row's DocumentType. The two must stay in step, because btnEdit_OnClick
                    // selects the edit item whose text equals the row's document-type label.
                    objItem.Text = Document.GetDocumentName(Document.GetEnum(item.Code));
                    objItem.Value = item.IdDocumentType.ToString(); ;
                    ddpDocumentType.Items.Add(objItem);
                }
            }
            catch (Exception exc)
            {
                this.lblMessage.Text = Errors.UnknownError + ": " + exc.Message;
            }
        }

        /// <summary>
        /// Reloads the repeater for one company and supplier pair, as stored in the page's hidden
        /// fields. Rows come back for the user's culture, and each row's DocumentType is then
        /// filled with a readable name at the cost of one extra lookup per row, so twenty
        /// configurations mean twenty document-type queries. Whether or not rows were found, the
        /// insert dropdowns are rebuilt afterwards, and any failure is reported in lblMessage.
        /// </summary>
        protected void UpdateGrid(int IdCompany, int IdSupplier)
        {
            try
            {
                // Clearing first means that if the query below throws, the user sees an empty list
                // instead of the rows of the previous search.
                this.ClearGrid();

                MilestoneConfigBLL milestoneConfigBLL = new MilestoneConfigBLL(li);

                IList<MilestoneConfig> lstMilestoneConfig = milestoneConfigBLL.Select(new MilestoneConfigFinder()
                {
                    IdCompany = IdCompany,
                    IdSupplierCustomer = IdSupplier,
                    Culture = li.Culture
                });

                // Each pass overwrites DocumentType on the bound object itself, so the repeater
                // template can show the display name directly without converting codes in markup.
                foreach (MilestoneConfig objMilestoneConfig in lstMilestoneConfig)
                {
                    DocumentTypeBLL documentTypeBLL = new DocumentTypeBLL(li);
                    MLDDocumentType typeDocument = documentTypeBLL.SelectDocumentTypeByID(new MLDDocumentType() { IdDocumentType = objMilestoneConfig.IdDocumentType });

                    objMilestoneConfig.DocumentType = Document.GetDocumentName(Document.GetEnum(typeDocument.Code));

                }

                // Both branches end by rebuilding the insert dropdowns. The else branch differs
                // only in clearing the repeater again, which keeps it empty when the pair has no
                // configurations.
                if (lstMilestoneConfig.Count > 0)
                {
                    rpterMilestoneConfiguration.DataSource = lstMilestoneConfig;
                    rpterMilestoneConfiguration.DataBind();

                    PrepareInsertControls(ddpInsertStatus, ddpInsertDocumentType);
                }
                else
                {
                    this.ClearGrid();
                    PrepareInsertControls(ddpInsertStatus, ddpInsertDocumentType);
                }
            }
            catch (Exception ex)
            {
                this.lblMessage.Text = Errors.UnknownError + ": " + ex.Message;
            }
        }

        /// <summary>
        /// Starts a search for the selected company. The keys are written to hdfIdCompany and
        /// hdfIdSupplier before the grid loads, and btnInsert_OnClick, btnUpdate_OnClick and
        /// btnDelete_OnClick read them back on later postbacks, so a search has to run before any
        /// of those can rebind the repeater.
        /// </summary>
        protected void btnSearch_OnClick(Object sender, EventArgs e)
        {
            try
            {
                string UpdatePanel2ClientId = rpterMilestoneConfiguration.ClientID;
                // The supplier key is fixed at int.MinValue, so hdfIdSupplier holds "-2147483648"
                // after a search. Because that is not -1, the supplier branches of
                // btnUpdate_OnClick and btnInsert_OnClick, which skip only the value -1, are
                // entered with this value.
                int IdSupplier = int.MinValue;
                int IdCompany = int.Parse(this.drpListCompany.SelectedItem.Value);
                this.phResults.Visible = true;
                this.lblMessage.Text = string.Empty;

                // Forces the results UpdatePanel to re-render during this partial postback, so the
                // newly visible phResults and the rebound repeater reach the browser.
                this.UpdatePanel2.Update();

                // Hidden fields carry the keys across postbacks, which local variables and the li
                // field cannot do.
                this.hdfIdCompany.Value = IdCompany.ToString();
                this.hdfIdSupplier.Value = IdSupplier.ToString();

                this.UpdateGrid(IdCompany, IdSupplier);

                this.lblMessage.Text = string.Empty;
                this.lblMessage.Text = Errors.NeedSpeciftySupplier;
            }
            catch (SupplyTrackValidationException ex)
            {
                this.lblMessage.Text = ex.Message;
            }
        }

        /// <summary>
        /// Reacts to a company change by asking for the selected entity's children. When at least
        /// one child exists, the selected id is stored in session under IdCompanyMilestoneConfig,
        /// replacing any earlier value. A non-numeric selection, such as the first entry when its
        /// text is not a number, leaves the session untouched.
        /// </summary>
        protected void drpListCompany_OnChanged(Object sender, EventArgs e)
        {
            try
            {
                EntidadBLL entidadBll = new EntidadBLL(this.li);

                int IdEntity = int.MinValue;
                // TryParse instead of Parse, so an entry whose value is not an integer skips the
                // lookup rather than throwing.
                if (int.TryParse(this.drpListCompany.SelectedItem.Value, out IdEntity))
                {
                    IList<Entidad> lstEntity = entidadBll.SelectChilds(new EntidadFinder() { IdEntidadP = IdEntity });

                    if (lstEntity.Count > 0)
                    {
                        foreach (Entidad objEntity in lstEntity)
                        {
                            ListItem objList = new ListItem();
                            objList.Value = objEntity.IdEntidad.ToString();
                            objList.Text = objEntity.RazonSocial;
                        }

                        // The key ends up holding IdEntity on either path; the branch only chooses
                        // between replacing an existing entry and adding a new one.
                        if (Session["IdCompanyMilestoneConfig"] != null)
                            Session["IdCompanyMilestoneConfig"] = IdEntity;
                        else
                            Session.Add("IdCompanyMilestoneConfig", IdEntity);
                    }
                }
                else
                {
                }
            }
            catch (Exception exc)
            {
                this.lblMessage.Text = Errors.UnknownError + ": " + exc.Message;
            }
        }

        protected void load_Event(Object sender, EventArgs e)
        {
        }

        protected void Error_Event(Object sender, EventArgs e)
        {

        }
       
        /// <summary>
        /// Called with a milestone configuration id by every notification grid handler, and returns
        /// DisplayNotification rows for the grid. Each row flattens one recipient with the ids and
        /// names of its distribution list, cause, business event and template. On any exception it
        /// writes the message to lblMessage and returns null, which is why
        /// grdNotification_RowUpdating and grdNotification_SelectedIndexChanging test for null
        /// before rebinding.
        /// </summary>
        private IList<DisplayNotification> GetNotificationContent(int idMilestoneConfig)
        {
            try
            {
                NotificationTemplateBLL obj = new NotificationTemplateBLL(li);
                IList<NotificationRecipient> recipients = new List<NotificationRecipient>();

                List<DisplayNotification> listDisplayNotification = new List<DisplayNotification>();

                foreach (NotificationRecipient objRecipients in recipients)
                {
                    DistributionListBLL distributionListBll = new DistributionListBLL(li);
                    DistributionList list = distributionListBll.SelectListByID(objRecipients.IdDistributionList);

                    CausaBLL causeBll = new CausaBLL(li);
                    Causa cause = new Causa();

                    // A recipient without a cause keeps the freshly constructed Causa, so IdCausa
                    // and NameCausa are copied from that object's default values and no cause
                    // lookup is made.
                    if (objRecipients.IdCause.HasValue)
                    {
                        cause = causeBll.Select(objRecipients.IdCause.Value);
                    }

                    BusinessEventBLL eventBll = new BusinessEventBLL(li);
                    // Unlike IdCause, IdBusinessEvent is read with .Value and no HasValue check,
                    // so each recipient must carry a business event. A null there throws
                    // InvalidOperationException, which the catch below turns into a message and a
                    // null result.
                    BusinessEvent bussinessEvent = eventBll.SelectBusinessEventById(objRecipients.IdBusinessEvent.Value);

                    NotificationTemplate template = obj.Select(objRecipients.IdNotificationTemplate);

                    DisplayNotification objDisplayNotification = new DisplayNotification();
                    objDisplayNotification.IdNotificationRecipient = objRecipients.IdNotificationRecipient;
                    objDisplayNotification.IdBussinesEvent = bussinessEvent.IdBusinessEvent;
                    objDisplayNotification.NameBussinesEvent = bussinessEvent.Name;
                    objDisplayNotification.IdCausa = cause.IdCausa;
                    objDisplayNotification.NameCausa = cause.Name;
                    objDisplayNotification.IdDistributionList = list.IdDistributionList;
                    objDisplayNotification.NameDistributionList = list.Name;
                    objDisplayNotification.IdNotificationTemplate = template.IdNotificationTemplate;
                    objDisplayNotification.CodeNotificationTemplate = template.TemplateCode;
                    objDisplayNotification.Active = objRecipients.Active;

                    listDisplayNotification.Add(objDisplayNotification);
                }

                return listDisplayNotification;
            }
            catch (Exception ex)
            {
                this.lblMessage.Text = Errors.UnknownError + ": " + ex.Message;
                return null;
            }
        }

        /// <summary>
        /// Loads the notification grid of one repeater row when its SectionPanel raises
        /// LoadContent. The panel's Parent is the repeater item, so the configuration id is found
        /// under plhRowOnlyRead of that same item. When there is nothing to show, one blank row is
        /// bound instead: a GridView bound with no rows does not render its footer, and the footer
        /// holds the add controls that grdNotification_SelectedIndexChanging reads.
        /// </summary>
        protected void notification_LoadContent(Object sender, EventArgs e)
        {
            try
            {
                // The sender must be a SectionPanel; with any other sender the as-cast yields
                // null, the next line throws, and the catch reports it in lblMessage.
                SectionPanel section = sender as SectionPanel;
                Control parent = section.Parent;
                
                PlaceHolder phlRowOnlyRead = parent.FindControl("plhRowOnlyRead") as PlaceHolder;
                GridView grdNotification = section.FindControl("grdNotification") as GridView;
                PlaceHolder phlMilestonConfigurationDetail = parent.FindControl("plhMilestonConfigurationDetail") as PlaceHolder;
                PlaceHolder phlDelete = parent.FindControl("plhRowUpdate") as PlaceHolder;

                HiddenField hdfIdMilestoneConfig = phlRowOnlyRead.FindControl("hdfIdMilestoneConfig") as HiddenField;
                
                // int.Parse requires the hidden field to hold an integer id; an empty value throws
                // FormatException, which the catch reports.
                IList<DisplayNotification> lstNotification= this.GetNotificationContent(int.Parse(hdfIdMilestoneConfig.Value));

                if (lstNotification.Count > 0)
                {
                    this.FillGrid(lstNotification, grdNotification);

                    ImageButton btnEdit = grdNotification.FindControl("btnEdit") as ImageButton;
                    ImageButton btnDelete = grdNotification.FindControl("btnDelete") as ImageButton;

                    btnEdit.Visible = true;
                    btnDelete.Visible = true;
                }
                else
                {
                    // The placeholder row has empty texts and Active false. Its ids stay null,
                    // which DisplayNotification allows because every one of its properties is
                    // nullable.
                    List<DisplayNotification> lstDisplayNotification = new List<DisplayNotification>();
                    lstDisplayNotification.Add(
                    new DisplayNotification()
                    {
                        Active = false,
                        CodeNotificationTemplate = string.Empty,
                        NameBussinesEvent = string.Empty,
                        NameCausa = string.Empty,
                        NameDistributionList = string.Empty
                    });

                    this.FillGrid(lstDisplayNotification, grdNotification);

                    // The sixth column holds the row buttons. Hiding them on the placeholder row
                    // stops the user from editing or deleting a row that has no recipient behind
                    // it.
                    ImageButton btnEdit = grdNotification.Rows[0].Cells[5].FindControl("btnEdit") as ImageButton;
                    ImageButton btnDelete = grdNotification.Rows[0].Cells[5].FindControl("btnDelete") as ImageButton;

                    btnEdit.Visible = false;
                    btnDelete.Visible = false;
                }

            }
            catch (Exception exc)
            {
                this.lblMessage.Text = Errors.UnknownError + ": " + exc.Message;
            }
        }

        /// <summary>
        /// Same lazy-load pattern as notification_LoadContent, for the exception causes returned by
        /// GetCausesByMilestoneConfig. An empty result binds one blank MilestoneConfigCause so the
        /// footer insert row keeps rendering, and that blank row's edit and delete buttons, found
        /// through the fourth column, are hidden. A null result from the BLL fails at the Count
        /// check and is reported through the catch.
        /// </summary>
        protected void ExceptionCauses_LoadContent(Object sender, EventArgs e)
        {
            try
            {
                SectionPanel section = sender as SectionPanel;
                Control parent = section.Parent;
                DataItemContainer dataParent = parent as DataItemContainer;
                PlaceHolder phlRowOnlyRead = parent.FindControl("plhRowOnlyRead") as PlaceHolder;
                GridView grdExceptionCauses = section.FindControl("grdExceptionCauses") as GridView;
                HiddenField hdfIdMilestoneConfig = phlRowOnlyRead.FindControl("hdfIdMilestoneConfig") as HiddenField;

                MilestoneConfigCauseBLL milestoneConfigCauseBLL = new MilestoneConfigCauseBLL(li);

                IList<MilestoneConfigCause> lstMilestoneConfigCause = milestoneConfigCauseBLL.GetCausesByMilestoneConfig(int.Parse(hdfIdMilestoneConfig.Value));

                if (lstMilestoneConfigCause.Count > 0)
                {
                    this.FillGrid(lstMilestoneConfigCause, grdExceptionCauses);
                }
                else
                {
                    // Empty grid for insert.
                    List<MilestoneConfigCause> lstMilestoneConfigCause2 = new List<MilestoneConfigCause>();
                    lstMilestoneConfigCause2.Add(new MilestoneConfigCause()
                    {
                        CauseDescription = string.Empty,
                        CauseFactorDescription = string.Empty
                    });

                    this.FillGrid(lstMilestoneConfigCause2, grdExceptionCauses);

                    ImageButton btnEdit = grdExceptionCauses.Rows[0].Cells[3].FindControl("btnExceptionEdit") as ImageButton;
                    ImageButton btnDelete = grdExceptionCauses.Rows[0].Cells[3].FindControl("btnExceptionDelete") as ImageButton;

                    btnEdit.Visible = false;
                    btnDelete.Visible = false;
                }
            }
            catch (Exception exc)
            {
                this.lblMessage.Text = Errors.UnknownError + ": " + exc.Message;
            }
        }

        /// <summary>
        /// Same lazy-load pattern for the business events linked to this configuration, requested
        /// with Active left null and the user's culture. Here the placeholder row is used only when
        /// the BLL returns null; any non-null list, including an empty one, is bound as it is. The
        /// placeholder's buttons are found through the fifth column.
        /// </summary>
        protected void Event_LoadContent(Object sender, EventArgs e)
        {
            try
            {
                SectionPanel section = sender as SectionPanel;
                Control parent = section.Parent;
                DataItemContainer dataParent = parent as DataItemContainer;
                PlaceHolder phlRowOnlyRead = parent.FindControl("plhRowOnlyRead") as PlaceHolder;
                GridView grdEvent = section.FindControl("grdEvent") as GridView;
                HiddenField hdfIdMilestoneConfig = phlRowOnlyRead.FindControl("hdfIdMilestoneConfig") as HiddenField;

                BusinessEventBLL eventBLL = new BusinessEventBLL(li);

                IList<BusinessEvent> lstBusinessEvent = eventBLL.SelectEventsOfMilestoneConfig(new BusinessEventFinder()
                {
                    IdMilestoneConfig = int.Parse(hdfIdMilestoneConfig.Value),
                    Active = null,
                    Culture = li.Culture
                }
                );

                if (lstBusinessEvent != null)
                {
                    FillGrid(lstBusinessEvent, grdEvent);
                }
                else
                {
                    // Empty grid for insert.
                    List<BusinessEvent> eventEmpty = new List<BusinessEvent>();
                    eventEmpty.Add(new BusinessEvent()
                    {
                        EventClass = string.Empty,
                        Description = string.Empty,
                        EventCode = string.Empty
                    });

                    this.FillGrid(eventEmpty, grdEvent);

                    ImageButton btnEdit = grdEvent.Rows[0].Cells[4].FindControl("btnEventEdit") as ImageButton;
                    ImageButton btnDelete = grdEvent.Rows[0].Cells[4].FindControl("btnEventDelete") as ImageButton;

                    btnDelete.Visible = false;
                    btnEdit.Visible = false;
                }

            }
            catch (Exception exc)
            {
                this.lblMessage.Text = Errors.UnknownError + ": " + exc.Message;
            }
        }

        /// <summary>
        /// Switches one repeater row into edit mode. The image button's Parent is the repeater item
        /// that holds both plhRowOnlyRead and plhRowUpdate, and the read-only label texts are
        /// copied into the edit controls so editing starts from the shown values. The dropdowns are
        /// then matched by display text, not by id.
        /// </summary>
        protected void btnEdit_OnClick(object sender, EventArgs e)
        {
            try
            {
                ImageButton btnEdit = sender as ImageButton;

                Control parent = btnEdit.Parent;
                PlaceHolder phlRowOnlyRead = parent.FindControl("plhRowOnlyRead") as PlaceHolder;
                PlaceHolder phlRowUpdate = parent.FindControl("plhRowUpdate") as PlaceHolder;

                // Visibility is switched before anything else, so if a later step throws, for
                // example a FindByText that finds no item and returns null, the row is still shown
                // in edit mode and the error appears in lblMessage.
                phlRowOnlyRead.Visible = false;
                phlRowUpdate.Visible = true;

                Label lblConsecutive = phlRowOnlyRead.FindControl("lblConsecutive") as Label;
                Label lblCode = phlRowOnlyRead.FindControl("lblCode") as Label;
                Label lblDisplayDescription = phlRowOnlyRead.FindControl("lblDisplayDescription") as Label;
                Label lblTradException = phlRowOnlyRead.FindControl("lblTradException") as Label;
                Label lblStatus = phlRowOnlyRead.FindControl("lblStatus") as Label;
                Label lblDocumentType = phlRowOnlyRead.FindControl("lblDocumentType") as Label;
                Label lblLoginResponsible = phlRowOnlyRead.FindControl("lblLoginResponsible") as Label;
                HiddenField hdfLogin = phlRowOnlyRead.FindControl("hdfLogin") as HiddenField;

                TextBox txtConsecutive = phlRowUpdate.FindControl("txtConsecutive") as TextBox;
                TextBox txtCode = phlRowUpdate.FindControl("txtCode") as TextBox;
                TextBox txtDisplayDescription = phlRowUpdate.FindControl("txtDisplayDescription") as TextBox;
                SupplyTrackAutoCompleteUserName txtLoginResponsible = phlRowUpdate.FindControl("txtLoginResponsible") as SupplyTrackAutoCompleteUserName;

                txtConsecutive.Text = lblConsecutive.Text;
                //Code
                txtCode.Text = lblCode.Text;
                txtDisplayDescription.Text = lblDisplayDescription.Text;
                // The user-name control holds both a display name and a login: the name comes from
                // lblLoginResponsible and the login from hdfLogin. btnUpdate_OnClick later reads
                // only the Login part.
                txtLoginResponsible.UserName = lblLoginResponsible.Text;
                txtLoginResponsible.Login = hdfLogin.Value;

                DropDownList ddpTradException = phlRowUpdate.FindControl("ddpTradException") as DropDownList;
                DropDownList ddpStatus = phlRowUpdate.FindControl("ddpStatus") as DropDownList;
                DropDownList ddpDocumentType = phlRowUpdate.FindControl("ddpDocumentType") as DropDownList;

                // Must run before the selections below: PrepareInsertControls clears both lists,
                // so calling it afterwards would drop the chosen items and leave the first item
                // selected.
                this.PrepareInsertControls(ddpStatus, ddpDocumentType);

                // The trade-exception label is compared with the Yes resource text; any other
                // text, including an empty label, selects the No item, so ddpTradException must
                // contain items whose texts equal both resources.
                if (lblTradException.Text == Resources.SupplyTrack.Yes)
                {
                    ddpTradException.Items.FindByText(Resources.SupplyTrack.Yes).Selected = true;
                }
                else
                {
                    ddpTradException.Items.FindByText(Resources.SupplyTrack.No).Selected = true;
                }

                ddpStatus.Items.FindByText(lblStatus.Text).Selected = true;
                ddpDocumentType.Items.FindByText(lblDocumentType.Text).Selected = true;
            }
            catch (Exception exc)
            {
                this.lblMessage.Text = Errors.UnknownError + ": " + exc.Message;
            }
        }

        /// <summary>
        /// Saves the edited row. The MilestoneConfig is built entirely from the edit controls and
        /// written twice, through UpdateMilestoneConfig and then UpdateMilestoneConfigLng with the
        /// user's culture. When the stored supplier key is not -1, the responsible login is then
        /// written to that supplier's custom records. Finally the row returns to read-only mode and
        /// the repeater is rebound, so the shown values come from storage rather than from the
        /// inputs.
        /// </summary>
        protected void btnUpdate_OnClick(object sender, EventArgs e)
        {
            try
            {
                ImageButton btnUpdate = sender as ImageButton;

                Control parent = btnUpdate.Parent;
                PlaceHolder phlRowUpdate = parent.FindControl("plhRowUpdate") as PlaceHolder;
                PlaceHolder phlRowOnlyRead = parent.FindControl("plhRowOnlyRead") as PlaceHolder;

                // The id is looked up through plhRowUpdate here and through plhRowOnlyRead in
                // other handlers. A PlaceHolder is not a naming container, so FindControl on
                // either one searches the whole repeater item and both reach the same control.
                HiddenField hdfIdMilestoneConfig = phlRowUpdate.FindControl("hdfIdMilestoneConfig") as HiddenField;
                HiddenField hdfIdCompany = phlRowOnlyRead.FindControl("hdfIdCompany") as HiddenField;
                HiddenField hdfIdSupplier = phlRowOnlyRead.FindControl("hdfIdSupplier") as HiddenField;

                TextBox txtConsecutive = phlRowUpdate.FindControl("txtConsecutive") as TextBox;
                TextBox txtCode = phlRowUpdate.FindControl("txtCode") as TextBox;
                TextBox txtDisplayDescription = phlRowUpdate.FindControl("txtDisplayDescription") as TextBox;
                SupplyTrackAutoCompleteUserName txtLoginResponsible = phlRowUpdate.FindControl("txtLoginResponsible") as SupplyTrackAutoCompleteUserName;

                DropDownList ddpTradException = phlRowUpdate.FindControl("ddpTradException") as DropDownList;
                DropDownList ddpStatus = phlRowUpdate.FindControl("ddpStatus") as DropDownList;
                DropDownList ddpDocumentType = phlRowUpdate.FindControl("ddpDocumentType") as DropDownList;

                MilestoneConfig objMilestoneConfig = new MilestoneConfig();

                objMilestoneConfig.IdMilestoneConfig = int.Parse(hdfIdMilestoneConfig.Value);
                // The Parse calls enforce the input format: an empty or non-numeric consecutive
                // throws FormatException before anything is written, and because the visibility
                // switch below is skipped, the row stays in edit mode with the user's input.
                objMilestoneConfig.Consecutive = int.Parse(txtConsecutive.Text);
                objMilestoneConfig.Code = txtCode.Text;
                objMilestoneConfig.Description = txtDisplayDescription.Text;
                // bool.Parse accepts only true or false, ignoring letter case and surrounding
                // spaces, so the trade-exception dropdown values must be in that form; a value
                // such as "1" throws.
                objMilestoneConfig.Exception = bool.Parse(ddpTradException.SelectedValue);
                objMilestoneConfig.IdMilestoneStatus = int.Parse(ddpStatus.SelectedValue);
                objMilestoneConfig.IdDocumentType = int.Parse(ddpDocumentType.SelectedValue);
                objMilestoneConfig.Culture = li.Culture;

                MilestoneConfigBLL milestoneConfigBLL = new MilestoneConfigBLL(li);
                // The base update runs before the culture-specific one. If it throws,
                // UpdateMilestoneConfigLng is skipped; if the second call throws, the first change
                // has already been saved.
                milestoneConfigBLL.UpdateMilestoneConfig(objMilestoneConfig);
                milestoneConfigBLL.UpdateMilestoneConfigLng(objMilestoneConfig);

                MilestoneResponsibleBLL milestoneResponsibleBLL = new MilestoneResponsibleBLL(li);
                MilestoneConfigCustomBLL milestoneConfigCustomBLL = new MilestoneConfigCustomBLL(li);
                MilestoneConfigCustomFinder objMilestoneConfigCustomFinder = new MilestoneConfigCustomFinder();
                IList<MilestoneConfigCustom> lstMilestoneConfigCustom = new List<MilestoneConfigCustom>();
                IList<MilestoneResponsible> lstMilestoneResponsible = new List<MilestoneResponsible>();
                MilestoneResponsibleFinder objMilestoneResponsibleFinder = new MilestoneResponsibleFinder();
                MilestoneConfigCustom objMilestoneConfigCustom = new MilestoneConfigCustom();

                // -1 is the only supplier key that skips the responsible handling; the
                // int.MinValue key written by btnSearch_OnClick enters this branch.
                if (int.Parse(hdfIdSupplier.Value) != -1)
                {
                    objMilestoneConfigCustomFinder.IdSupplierCustomer = int.Parse(hdfIdSupplier.Value);

                    lstMilestoneConfigCustom = milestoneConfigCustomBLL.Select(objMilestoneConfigCustomFinder);

                    // When the supplier has no custom records at all, nothing is written for the
                    // responsible login.
                    if (lstMilestoneConfigCustom.Count != 0)
                    {
                        for (int i = 0; i < lstMilestoneConfigCustom.Count; i++)
                        {
                            objMilestoneResponsibleFinder.IdMilestoneConfigCustom = lstMilestoneConfigCustom[i].IdMilestoneConfigCustom;

                            lstMilestoneResponsible = milestoneResponsibleBLL.Select(objMilestoneResponsibleFinder);

                            // Only the first responsible returned for a custom record receives the
                            // new login; any further ones keep theirs. When there is none, a new
                            // custom record is inserted for this configuration and supplier, and a
                            // responsible is attached to the id that Insert returns, so the custom
                            // insert has to come before the responsible insert.
                            if (lstMilestoneResponsible.Count != 0)
                            {
                                lstMilestoneResponsible[0].Login = txtLoginResponsible.Login;
                                milestoneResponsibleBLL.Update(lstMilestoneResponsible[0]);
                            }
                            else
                            {
                                objMilestoneConfigCustom.Active = true;
                                objMilestoneConfigCustom.IdMilsetoneConfig = int.Parse(hdfIdMilestoneConfig.Value);
                                objMilestoneConfigCustom.Description = objMilestoneConfig.Description;
                                objMilestoneConfigCustom.IdSupplierCustomer = int.Parse(hdfIdSupplier.Value);

                                int MilestoneConfigCustomId = milestoneConfigCustomBLL.Insert(objMilestoneConfigCustom);

                                MilestoneResponsible objMilestoneResponsible = new MilestoneResponsible();

                                objMilestoneResponsible.IdMilestoneConfigCustom = MilestoneConfigCustomId;

                                objMilestoneResponsible.Login = txtLoginResponsible.Login;

                                milestoneResponsibleBLL.Insert(objMilestoneResponsible);
                            }
                        }
                    }
                }

                PlaceHolder phlRowOnlyRead2 = parent.FindControl("plhRowOnlyRead") as PlaceHolder;
                // Restores the read-only view before rebinding. If anything above threw, this step
                // is skipped and the row stays in edit mode with the user's inputs.
                phlRowOnlyRead2.Visible = true;
                phlRowUpdate.Visible = false;

                // The keys come from hidden fields resolved through the repeater item, so the
                // rebind uses the company and supplier pair read back from that item.
                this.UpdateGrid(int.Parse(hdfIdCompany.Value), int.Parse(hdfIdSupplier.Value));
            }
            catch (Exception exc)
            {
                this.lblMessage.Text = Errors.UnknownError + ": " + exc.Message;
            }
        }

        /// <summary>
        /// Leaves edit mode without saving or reloading. The read-only labels were never changed,
        /// so they still show the stored values, while the edit inputs keep whatever was typed
        /// until the next rebind.
        /// </summary>
        protected void btCancel_OnClick(object sender, EventArgs e)
        {
            try
            {
                ImageButton btnCancel = sender as ImageButton;

                Control parent = btnCancel.Parent;
                PlaceHolder phlRowOnlyRead = parent.FindControl("plhRowOnlyRead") as PlaceHolder;
                PlaceHolder phlRowUpdate = parent.FindControl("plhRowUpdate") as PlaceHolder;

                phlRowOnlyRead.Visible = true;
                phlRowUpdate.Visible = false;

            }
            catch (Exception exc)
            {
                this.lblMessage.Text = Errors.UnknownError + ": " + exc.Message;
            }
        }

        /// <summary>
        /// Deletes one milestone configuration through LogicalDelete and rebinds the repeater. The
        /// detail placeholder is hidden first, with a null check so a row without it is passed
        /// over. The id and both keys are read through plhRowOnlyRead, which, not being a naming
        /// container, resolves them within the repeater item.
        /// </summary>
        protected void btnDelete_OnClick(object sender, EventArgs e)
        {
            try
            {
                ImageButton btnDelete = sender as ImageButton;
                Control parent = btnDelete.Parent;

                PlaceHolder phlMilestonConfigurationDetail = parent.FindControl("plhMilestonConfigurationDetail") as PlaceHolder;
                if (phlMilestonConfigurationDetail != null)
                {
                    phlMilestonConfigurationDetail.Visible = false;
                }

                PlaceHolder phlRowOnlyRead = parent.FindControl("plhRowOnlyRead") as PlaceHolder;

                HiddenField hdfIdMilestoneConfig = phlRowOnlyRead.FindControl("hdfIdMilestoneConfig") as HiddenField;
                HiddenField hdfIdCompany = phlRowOnlyRead.FindControl("hdfIdCompany") as HiddenField;
                HiddenField hdfIdSupplier = phlRowOnlyRead.FindControl("hdfIdSupplier") as HiddenField;

                int IdMilestoneConfig = int.Parse(hdfIdMilestoneConfig.Value);

                MilestoneConfigBLL milestoneConfigBLL = new MilestoneConfigBLL(li);
                milestoneConfigBLL.LogicalDelete(IdMilestoneConfig);
                this.UpdateGrid(int.Parse(hdfIdCompany.Value), int.Parse(hdfIdSupplier.Value));
            }
            catch (Exception exc)
            {
                this.lblMessage.Text = Errors.UnknownError + ": " + exc.Message;
            }
        }

        /// <summary>
        /// Adds a milestone configuration from the insert area. Text fields are copied only when
        /// filled, so an empty consecutive leaves the object's default in place; the three
        /// dropdowns are mandatory and throw a validation exception, which the catch shows after
        /// the UnknownError text. The company comes from hdfIdCompany, so btnSearch_OnClick must
        /// have run on an earlier postback; an empty hidden field makes int.Parse throw before
        /// anything is saved.
        /// </summary>
        protected void btnInsert_OnClick(object sender, EventArgs e)
        {
            try
            {
                MilestoneConfig objMilestoneConfig = new MilestoneConfig();

                if (!string.IsNullOrEmpty(this.txtInsertConsecutive.Text))
                {
                    objMilestoneConfig.Consecutive = int.Parse(this.txtInsertConsecutive.Text);
                }

                if (!string.IsNullOrEmpty(this.txtInsertCode.Text))
                {
                    objMilestoneConfig.Code = this.txtInsertCode.Text;
                }

                if (!string.IsNullOrEmpty(this.txtInsertDisplayDescription.Text))
                {
                    objMilestoneConfig.Description = this.txtInsertDisplayDescription.Text;
                }

                // The placeholder entry is recognised by its display text "---", not by its value,
                // so any item whose text is "---" is rejected as well.
                if (this.ddpInsertTradException.SelectedItem.Text != "---")
                {
                    objMilestoneConfig.Exception = bool.Parse(this.ddpInsertTradException.SelectedValue);
                }
                else
                {
                    throw new SupplyTrackValidationException("Wrong text --- on is Exception");
                }

                if (this.ddpInsertStatus.SelectedItem.Text != "---")
                {
                    objMilestoneConfig.IdMilestoneStatus = int.Parse(this.ddpInsertStatus.SelectedValue);
                }
                else
                {
                    throw new SupplyTrackValidationException("Wrong text --- on status");
                }

                // Document type uses a different test: an empty list, or an item with an empty
                // value, gives an empty SelectedValue and raises the validation exception.
                if (!string.IsNullOrEmpty(this.ddpInsertDocumentType.SelectedValue))
                {
                    objMilestoneConfig.IdDocumentType= int.Parse(this.ddpInsertDocumentType.SelectedValue);
                }
                else
                {
                    throw new SupplyTrackValidationException("Wrong text --- on Document Related");
                }

                objMilestoneConfig.Active = true;
                objMilestoneConfig.IdCompany = int.Parse(this.hdfIdCompany.Value);   
                objMilestoneConfig.Culture = li.Culture;

                MilestoneConfigBLL milestoneConfigBLL = new MilestoneConfigBLL(li);
                MilestoneResponsibleBLL milestoneResponsibleBLL = new MilestoneResponsibleBLL(li);
                MilestoneConfigCustomBLL milestoneConfigCustomBLL = new MilestoneConfigCustomBLL(li);
                MilestoneConfigCustom objMilestoneConfigCustom = new MilestoneConfigCustom();

                // The base row is inserted first because its returned id is needed both for the
                // culture-specific row and for the custom record; InsertMilestoneConfigLng runs
                // only after IdMilestoneConfig has been set on the same object.
                int MilestoneConfigId = milestoneConfigBLL.InsertMilestoneConfig(objMilestoneConfig);

                objMilestoneConfig.IdMilestoneConfig = MilestoneConfigId;

                milestoneConfigBLL.InsertMilestoneConfigLng(objMilestoneConfig);

                // A responsible is stored only when a login was chosen and the supplier key is not
                // -1; otherwise the configuration is saved without one and no custom record is
                // created.
                if (!string.IsNullOrEmpty(txtInsertLoginResponsible.Login))
                {
                    if (int.Parse(this.hdfIdSupplier.Value) != -1)
                    {
                        objMilestoneConfigCustom.Active = true;
                        objMilestoneConfigCustom.IdMilsetoneConfig = MilestoneConfigId;
                        objMilestoneConfigCustom.Description = objMilestoneConfig.Description;
                        objMilestoneConfigCustom.IdSupplierCustomer = int.Parse(this.hdfIdSupplier.Value);

                        int MilestoneConfigCustomId = milestoneConfigCustomBLL.Insert(objMilestoneConfigCustom);

                        MilestoneResponsible objMilestoneResponsible = new MilestoneResponsible();

                        objMilestoneResponsible.IdMilestoneConfigCustom = MilestoneConfigCustomId;

                        objMilestoneResponsible.Login = this.txtInsertLoginResponsible.Login;

                        // Unlike the insert path in btnUpdate_OnClick, this responsible is marked
                        // Active explicitly.
                        objMilestoneResponsible.Active = true;

                        milestoneResponsibleBLL.Insert(objMilestoneResponsible);
                    }
                }

                // Rebinds before clearing the inputs. UpdateGrid catches its own exceptions and
                // reports them, so the inputs are cleared even when the rebind fails.
                UpdateGrid(int.Parse(this.hdfIdCompany.Value), int.Parse(this.hdfIdSupplier.Value));

                this.txtInsertConsecutive.Text = string.Empty;
                this.txtInsertCode.Text = string.Empty;
                this.txtInsertDisplayDescription.Text = string.Empty;
                this.txtInsertLoginResponsible.Login = string.Empty;
                this.txtInsertLoginResponsible.UserName = string.Empty;

                this.PrepareInsertControls(ddpInsertStatus, ddpInsertDocumentType);
            }
            catch (Exception exc)
            {
                this.lblMessage.Text = Errors.UnknownError + ": " + exc.Message;
            }
        }

      
        #endregion Events

        #region Methods

        /// <summary>
        /// Shared binder for the three child grids; the source is typed Object so lists of
        /// DisplayNotification, MilestoneConfigCause and BusinessEvent all fit. Visible is set
        /// after each bind, so a grid that was hidden appears once it has been loaded.
        /// </summary>
        private void FillGrid(Object objSource, GridView grdControl)
        {
            grdControl.DataSource = objSource;
            grdControl.DataBind();
            grdControl.Visible = true;
        }

        /// <summary>
        /// Binding a null source empties the repeater, discarding the controls that belonged to the
        /// previous rows.
        /// </summary>
        private void ClearGrid()
        {
            this.rpterMilestoneConfiguration.DataSource = null;
            this.rpterMilestoneConfiguration.DataBind();
        }

        private void UpdateNotificationRecord(NotificationRecipient objNotificationRecipent)
        {
            try
            {
                NotificationTemplateBLL objBLL = new NotificationTemplateBLL(li);
            }
            catch (Exception ex)
            {
                
                this.lblMessage.Visible = true;
                this.lblMessage.Text = Errors.UnknownError + ": " + ex.Message;
            }
        }
        #endregion Methods

        #region Exception Causes

        protected void grdExceptionCauses_DataBound(object sender, Obout.Grid.GridRowEventArgs e)
        {
            try
            {
                if (e.Row.RowType == Obout.Grid.GridRowType.DataRow)
                {
                    DataRowView drv = (DataRowView)e.Row.DataItem;
                    DropDownList ddpIsDefault = (DropDownList)(e.Row.Cells[0].FindControl("ddpIsDefault"));
                }
            }
            catch (Exception ex)
            {
                this.lblMessage.Text = Errors.UnknownError + ": " + ex.Message;
            }
        }

        /// <summary>
        /// Fills a dropdown with every business event, showing Name and keeping IdBusinessEvent as
        /// the value. It is a private overload of the protected handler with the same name: a
        /// single DropDownList argument selects this one, and the (Object, EventArgs) version
        /// forwards to it. Clearing first keeps repeated calls during row binding from piling up
        /// duplicate items.
        /// </summary>
        private void ddpNameBussinesEvent_OnLoad(DropDownList ddpNameBussinesEvent)
        {
            try
            {
                ddpNameBussinesEvent.Items.Clear();

                BusinessEventBLL businessEventBend = new BusinessEventBLL(li);
                IList<BusinessEvent> lstBusinessEvent = businessEventBend.SelectBusinessEvents(null);

                foreach (BusinessEvent objBussinesEvent in lstBusinessEvent)
                {
                    ListItem objList = new ListItem();
                    objList.Text = objBussinesEvent.Name;
                    objList.Value = objBussinesEvent.IdBusinessEvent.ToString();

                    ddpNameBussinesEvent.Items.Add(objList);
                }

                ddpNameBussinesEvent.DataBind();
            }
            catch (Exception ex)
            {
                this.lblMessage.Text = Errors.UnknownError + ": " + ex.Message;
            }
        }

        /// <summary>
        /// Same source as ddpNameBussinesEvent_OnLoad, but the text is EventCode, which the event
        /// grid shows. The value is still IdBusinessEvent, so hdfEventCode must hold the event id,
        /// not the code, for FindByValue in grdEvent_OnRowDataBound to match.
        /// </summary>
        private void ddpNameBussinesEventCode_OnLoad(DropDownList ddpNameBussinesEvent)
        {
            try
            {
                ddpNameBussinesEvent.Items.Clear();

                BusinessEventBLL businessEventBend = new BusinessEventBLL(li);
                IList<BusinessEvent> lstBusinessEvent = businessEventBend.SelectBusinessEvents(null);

                foreach (BusinessEvent objBussinesEvent in lstBusinessEvent)
                {
                    ListItem objList = new ListItem();

                    objList.Text = objBussinesEvent.EventCode;
                    objList.Value = objBussinesEvent.IdBusinessEvent.ToString();

                    ddpNameBussinesEvent.Items.Add(objList);
                }
            }
            catch (Exception ex)
            {
                this.lblMessage.Text = Errors.UnknownError + ": " + ex.Message;
            }
        }

        /// <summary>
        /// Fills a cause dropdown from GetAllCauses with Name as text and IdCausa as value. Both
        /// the notification grid and the exception-cause grid use it, so hdfNameCausa and
        /// hdfIdCause must hold cause ids.
        /// </summary>
        private void ddpNameCausa_OnLoad(DropDownList ddpNameCausa)
        {
            try
            {
                ddpNameCausa.Items.Clear();

                CausaBLL causaBLL = new CausaBLL(li);
                IList<Causa> lstCausa = causaBLL.GetAllCauses();

                foreach (Causa objCausa in lstCausa)
                {
                    ListItem objList = new ListItem();

                    objList.Text = objCausa.Name;
                    objList.Value = objCausa.IdCausa.ToString();

                    ddpNameCausa.Items.Add(objList);
                }

                ddpNameCausa.DataBind();
            }
            catch (Exception ex)
            {
                this.lblMessage.Text = Errors.UnknownError + ": " + ex.Message;
            }
        }

        /// <summary>
        /// Load-event wrapper for a footer dropdown. If the sender is not a DropDownList, the
        /// as-cast gives null and the inner method fails on Items.Clear inside its own try block,
        /// so the error still reaches lblMessage.
        /// </summary>
        protected void ddpAddDescCausaFactor_OnLoad(Object sender, EventArgs e)
        {
            DropDownList ddpAddDescCausaFactor = sender as DropDownList;
            ddpCausaFactor_OnLoad(ddpAddDescCausaFactor);
        }

        /// <summary>
        /// Cause factors are requested for the user's culture; the text is Description and the
        /// value IdCauseFactor, which hdfIdCauseFactor must match in
        /// grdExceptionCauses_OnRowDataBound.
        /// </summary>
        private void ddpCausaFactor_OnLoad(DropDownList ddpCausaFactor)
        {
            try
            {
                ddpCausaFactor.Items.Clear();

                CauseFactorBLL causaFactorBLL = new CauseFactorBLL(li);

                IList<CauseFactor> lstCausaFactor = causaFactorBLL.Select(new CauseFactor() { Culture = li.Culture });

                foreach (CauseFactor objCausaFactor in lstCausaFactor)
                {
                    ListItem objList = new ListItem();

                    objList.Text = objCausaFactor.Description;
                    objList.Value = objCausaFactor.IdCauseFactor.ToString();

                    ddpCausaFactor.Items.Add(objList);
                }
            }
            catch (Exception ex)
            {
                this.lblMessage.Text = Errors.UnknownError + ": " + ex.Message;
            }
        }

        /// <summary>
        /// Only templates matching Active = true are listed, with TemplateCode as text and
        /// IdNotificationTemplate as value.
        /// </summary>
        private void ddpCodeNotification_OnLoad(DropDownList ddpCodeNotification)
        {
            try
            {
                ddpCodeNotification.Items.Clear();

                NotificationTemplateBLL notificationTemplateBLL = new NotificationTemplateBLL(li);
                IList<NotificationTemplate> lstNotificationTemplate = notificationTemplateBLL.Select(new NotificationTemplateFinder() { Active = true });
                
                foreach (NotificationTemplate objNotificationTemplate in lstNotificationTemplate)
                {
                    ListItem objList = new ListItem();

                    objList.Text = objNotificationTemplate.TemplateCode;
                    objList.Value = objNotificationTemplate.IdNotificationTemplate.ToString();

                    ddpCodeNotification.Items.Add(objList);
                }

                ddpCodeNotification.DataBind();
            }
            catch (Exception ex)
            {
                this.lblMessage.Text = Errors.UnknownError + ": " + ex.Message;
            }
        }

        /// <summary>
        /// The lists are scoped by li.IdCompany, not by the company chosen in drpListCompany, so
        /// the choices follow the user's own company whichever company is being configured.
        /// </summary>
        private void ddpDistributionList_OnLoad(DropDownList ddpDistributionList)
        {
            try
            {
                ddpDistributionList.Items.Clear();

                DistributionListBLL distributionListBLL = new DistributionListBLL(li);
                
                IList<DistributionList> lstDistributionList = distributionListBLL.SelectActiveListsByCompany(li.IdCompany);

                foreach (DistributionList objDistributionList in lstDistributionList)
                {
                    ListItem objList = new ListItem();

                    objList.Text = objDistributionList.Name;
                    objList.Value = objDistributionList.IdDistributionList.ToString();

                    ddpDistributionList.Items.Add(objList);
                }

                ddpDistributionList.DataBind();
            }
            catch (Exception ex)
            {
                this.lblMessage.Text = Errors.UnknownError + ": " + ex.Message;
            }
        }

        /// <summary>
        /// Same wrapper pattern as ddpAddDescCausaFactor_OnLoad: the as-cast result goes straight
        /// to the private loader.
        /// </summary>
        protected void ddpAddCode_OnLoad(Object sender, EventArgs e)
        {
            DropDownList ddpAddCode = sender as DropDownList;
            ddpCodeNotification_OnLoad(ddpAddCode);
        }

        protected void ddpAddNameDistributionList_OnLoad(Object sender, EventArgs e)
        {
            DropDownList ddpAddNameDistributionList = sender as DropDownList;
            ddpDistributionList_OnLoad(ddpAddNameDistributionList);
        }

        protected void ddpAddNameCausa_OnLoad(Object sender, EventArgs e)
        {
            DropDownList ddpAddNameCausa = sender as DropDownList;
            ddpNameCausa_OnLoad(ddpAddNameCausa);
        }

        /// <summary>
        /// Unlike the other wrappers this one casts directly, so a sender of another type throws
        /// InvalidCastException here, outside any try block, instead of being reported in
        /// lblMessage.
        /// </summary>
        protected void ddpNameBussinesEvent_OnLoad(Object sender, EventArgs e)
        {
            DropDownList ddpNameBussinesEvent = (DropDownList)sender;
            ddpNameBussinesEvent_OnLoad(ddpNameBussinesEvent);
        }

        protected void ddpNameBussinesEventCode_OnLoad(Object sender, EventArgs e)
        {
            DropDownList ddpNameBussinesEvent = sender as DropDownList;
            ddpNameBussinesEventCode_OnLoad(ddpNameBussinesEvent);
        }

        #endregion

        #region NotificationRecipient
        /// <summary>
        /// Enters edit mode for one notification row. The grid sits five Parent levels below the
        /// repeater item, so the chain of .Parent calls climbs to that item to reach
        /// plhRowOnlyRead; adding or removing a wrapping control in the row markup changes the
        /// count and breaks every grid handler that repeats this chain. The list is reloaded and
        /// bound with EditIndex already set, because in a code-bound grid the edit template only
        /// appears after a new DataBind.
        /// </summary>
        protected void grdNotification_RowEditing(Object sender, GridViewEditEventArgs e)
        {
            try
            {
                GridView grdNotification = sender as GridView;
                Control parent = grdNotification.Parent;
                Control parentOfParent = parent.Parent;
                Control parentOfParentOfparent = parentOfParent.Parent;
                Control parentOfParentOfparentOfparent = parentOfParentOfparent.Parent;
                Control parentOfParentOfParentOfParentDetail = parentOfParentOfparentOfparent.Parent;

                PlaceHolder phlRowOnlyRead = parentOfParentOfParentOfParentDetail.FindControl("plhRowOnlyRead") as PlaceHolder;
                HiddenField hdfIdMilestoneConfig = phlRowOnlyRead.FindControl("hdfIdMilestoneConfig") as HiddenField;

                IList<DisplayNotification> lstNotification = this.GetNotificationContent(int.Parse(hdfIdMilestoneConfig.Value));

                grdNotification.EditIndex = e.NewEditIndex;
                grdNotification.DataSource = lstNotification;
                grdNotification.DataBind();
            }
            catch (Exception ex)
            {
                this.lblMessage.Text = Errors.UnknownError + ": " + ex.Message;
            }
        }

        /// <summary>
        /// Saves an edited notification row. Each dropdown value is copied only when non-empty, so
        /// an empty selection leaves that property unset on the new recipient. The recipient id
        /// comes from btnApplyItem's CommandArgument and the configuration id from the repeater
        /// item, and the record is then handed to UpdateNotificationRecord. Afterwards the list is
        /// reloaded and, when the reload succeeded, EditIndex -1 takes the grid out of edit mode.
        /// </summary>
        protected void grdNotification_RowUpdating(Object sender, GridViewUpdateEventArgs e)
        {
            try
            {
                GridView grdNotification = (GridView)sender;
                Control parent = grdNotification.Parent;

                Control parentOfParent = parent.Parent;
                Control parentOfParentOfparent = parentOfParent.Parent;
                Control parentOfParentOfparentOfparent = parentOfParentOfparent.Parent;
                Control parentOfParentOfParentOfParentDetail = parentOfParentOfparentOfparent.Parent;

                PlaceHolder phlRowOnlyRead = parentOfParentOfParentOfParentDetail.FindControl("plhRowOnlyRead") as PlaceHolder;

                // The controls are looked up through Cells[5], but a table cell is not a naming
                // container, so FindControl searches the whole GridViewRow; the cell index only
                // has to be within range.
                Button btnApplyItem = (Button)(grdNotification.Rows[e.RowIndex].Cells[5].FindControl("btnApplyItem"));
                DropDownList ddpCode =
                    (DropDownList)(grdNotification.Rows[e.RowIndex].Cells[5].FindControl("ddpCode"));
                DropDownList ddpNameDistributionList =
                    (DropDownList)(grdNotification.Rows[e.RowIndex].Cells[5].FindControl("ddpNameDistributionList"));
                DropDownList ddpNameCausa =
                    (DropDownList)(grdNotification.Rows[e.RowIndex].Cells[5].FindControl("ddpNameCausa"));
                DropDownList ddpNameBussinesEvent =
                    (DropDownList)(grdNotification.Rows[e.RowIndex].Cells[5].FindControl("ddpNameBussinesEvent"));
                DropDownList ddpActive =
                    (DropDownList)(grdNotification.Rows[e.RowIndex].Cells[5].FindControl("ddpActive"));

                NotificationRecipient objNotificationRecipent = new NotificationRecipient();

                if (!string.IsNullOrEmpty(ddpCode.SelectedItem.Value))
                {
                    objNotificationRecipent.IdNotificationTemplate = int.Parse(ddpCode.SelectedItem.Value);
                }

                if (!string.IsNullOrEmpty(ddpNameDistributionList.SelectedItem.Value))
                {
                    objNotificationRecipent.IdDistributionList = int.Parse(ddpNameDistributionList.SelectedItem.Value);
                }

                if (!string.IsNullOrEmpty(ddpNameCausa.SelectedItem.Value))
                {
                    // A cause item whose trimmed text is "-" stands for no cause and stores null;
                    // any other item must have an integer value. Convert.ToString('-') yields the
                    // one-character string "-".
                    if (ddpNameCausa.SelectedItem.Text.Trim() != Convert.ToString('-'))
                        objNotificationRecipent.IdCause = int.Parse(ddpNameCausa.SelectedItem.Value);
                    else
                        objNotificationRecipent.IdCause = null;
                }

                if (!string.IsNullOrEmpty(ddpNameBussinesEvent.SelectedItem.Value))
                {
                    objNotificationRecipent.IdBusinessEvent = int.Parse((ddpNameBussinesEvent.SelectedItem.Value));
                }

                if (!string.IsNullOrEmpty(ddpActive.SelectedItem.Value))
                {
                    objNotificationRecipent.Active = bool.Parse(ddpActive.SelectedItem.Value);
                }

                HiddenField hdfIdMilestoneConfig = phlRowOnlyRead.FindControl("hdfIdMilestoneConfig") as HiddenField;

                // CommandArgument must hold the recipient id as an integer; an empty argument
                // throws FormatException before anything is saved.
                objNotificationRecipent.IdNotificationRecipient = int.Parse(btnApplyItem.CommandArgument);
                objNotificationRecipent.IdMilestoneConfig = int.Parse(hdfIdMilestoneConfig.Value);

                //Update record 
                UpdateNotificationRecord(objNotificationRecipent);

                IList<DisplayNotification> lstNotification = this.GetNotificationContent(int.Parse(hdfIdMilestoneConfig.Value));

                // GetNotificationContent returns null when it fails; the grid then keeps its
                // current rows and stays in edit mode while lblMessage shows the error.
                if (lstNotification != null)
                {
                    grdNotification.EditIndex = -1;
                    this.FillGrid(lstNotification, grdNotification);
                }
            }
            catch (Exception ex)
            {
                this.lblMessage.Text = Errors.UnknownError + ": " + ex.Message;
            }
        }

        /// <summary>
        /// Deletes one recipient through DeleteNotificationRecipent, with the id taken from the
        /// row's delete button, then reloads and binds the grid. EditIndex is left as it was, and
        /// the reload result is bound without a null check, so a failed reload leaves an empty
        /// grid.
        /// </summary>
        protected void grdNotification_RowDeleting(Object sender, GridViewDeleteEventArgs e)
        {
            try
            {
                GridView grdNotification = (GridView)sender;
                Control parent = grdNotification.Parent;

                Control parentOfParent = parent.Parent;
                Control parentOfParentOfparent = parentOfParent.Parent;
                Control parentOfParentOfparentOfparent = parentOfParentOfparent.Parent;
                Control parentOfParentOfParentOfParentDetail = parentOfParentOfparentOfparent.Parent;

                PlaceHolder phlRowOnlyRead = parentOfParentOfParentOfParentDetail.FindControl("plhRowOnlyRead") as PlaceHolder;

                ImageButton btnDelete = (ImageButton)(grdNotification.Rows[e.RowIndex].Cells[5].FindControl("btnDelete"));

                NotificationTemplateBLL notificationTemplateBLL = new NotificationTemplateBLL(li);
                notificationTemplateBLL.DeleteNotificationRecipent(new NotificationRecipient() { IdNotificationRecipient = int.Parse(btnDelete.CommandArgument) });

                HiddenField hdfIdMilestoneConfig = phlRowOnlyRead.FindControl("hdfIdMilestoneConfig") as HiddenField;

                IList<DisplayNotification> lstNotification = this.GetNotificationContent(int.Parse(hdfIdMilestoneConfig.Value));

                grdNotification.DataSource = lstNotification;
                grdNotification.DataBind();
            }
            catch (Exception ex)
            {
                this.lblMessage.Text = Errors.UnknownError + ": " + ex.Message;
            }
        }

        /// <summary>
        /// Treats the grid's Select command as an insert: the new recipient is built from the
        /// footer's add controls and stored with InsertNotificationRecipent. Every value is parsed
        /// unconditionally, so each of the five footer dropdowns must hold an integer or boolean
        /// value; an empty cause value, for example, throws FormatException and nothing is
        /// inserted.
        /// </summary>
        protected void grdNotification_SelectedIndexChanging(Object sender, GridViewSelectEventArgs e)
        {
            try
            {
                GridView grdNotification = (GridView)sender;
                Control parent = grdNotification.Parent;

                Control parentOfParent = parent.Parent;
                Control parentOfParentOfparent = parentOfParent.Parent;
                Control parentOfParentOfparentOfparent = parentOfParentOfparent.Parent;
                Control parentOfParentOfParentOfParentDetail = parentOfParentOfparentOfparent.Parent;

                PlaceHolder phlRowOnlyRead = parentOfParentOfParentOfParentDetail.FindControl("plhRowOnlyRead") as PlaceHolder;

                // FooterRow is null when the grid was bound with no rows, which is why the
                // LoadContent handlers bind a blank placeholder row instead of an empty list.
                DropDownList ddpCode = (DropDownList)(grdNotification.FooterRow.Cells[4].FindControl("ddpAddCode"));
                DropDownList ddpNameDistributionList = (DropDownList)(grdNotification.FooterRow.Cells[4].FindControl("ddpAddNameDistributionList"));
                DropDownList ddpNameCausa = (DropDownList)(grdNotification.FooterRow.Cells[4].FindControl("ddpAddNameCausa"));
                DropDownList ddpNameBussinesEvent = (DropDownList)(grdNotification.FooterRow.Cells[4].FindControl("ddpAddNameBussinesEvent"));
                DropDownList ddpActive = (DropDownList)(grdNotification.FooterRow.Cells[4].FindControl("ddpAddActive"));

                NotificationTemplateBLL objBLL = new NotificationTemplateBLL(li);

                NotificationRecipient objNotificationRecipent = new NotificationRecipient();

                objNotificationRecipent.IdDistributionList = int.Parse(ddpNameDistributionList.SelectedItem.Value);
                objNotificationRecipent.IdNotificationTemplate  = int.Parse(ddpCode.SelectedItem.Value);
                objNotificationRecipent.IdCause = int.Parse(ddpNameCausa.SelectedItem.Value);
                objNotificationRecipent.IdBusinessEvent = int.Parse(ddpNameBussinesEvent.SelectedItem.Value);
                objNotificationRecipent.Active = bool.Parse(ddpActive.SelectedItem.Value);

                HiddenField hdfIdMilestoneConfig = phlRowOnlyRead.FindControl("hdfIdMilestoneConfig") as HiddenField;

                objNotificationRecipent.IdMilestoneConfig = int.Parse(hdfIdMilestoneConfig.Value);

                objBLL.InsertNotificationRecipent(objNotificationRecipent);

                IList<DisplayNotification> lstNotification = this.GetNotificationContent(int.Parse(hdfIdMilestoneConfig.Value));

                if (lstNotification != null)
                {
                    grdNotification.EditIndex = -1;
                    this.FillGrid(lstNotification, grdNotification);
                }
            }
            catch (Exception ex)
            {
                this.lblMessage.Visible = true;
                this.lblMessage.Text = Errors.UnknownError + ": " + ex.Message;
            }
        }

        /// <summary>
        /// Fills the dropdowns of either the footer or the row being edited, chosen by comparing
        /// EditIndex with the row's RowIndex. Header and footer rows have RowIndex -1, so with no
        /// row in edit mode (EditIndex -1) the footer matches and gets its add lists. With
        /// EditIndex 2, only data row 2 matches: its edit lists are filled and preselected from its
        /// hidden fields, and this handler leaves the footer lists unfilled.
        /// </summary>
        protected void grdNotification_OnRowDataBound(Object sender, GridViewRowEventArgs e)
        {

            try
            {
                GridView grdNotification = sender as GridView;
                if (grdNotification.EditIndex == e.Row.RowIndex)
                {
                    if (e.Row.RowType == DataControlRowType.Footer)
                    {
                        DropDownList ddpCode =
                        (DropDownList)(e.Row.FindControl("ddpAddCode"));

                        DropDownList ddpNameDistributionList =
                        (DropDownList)(e.Row.FindControl("ddpAddNameDistributionList"));

                        DropDownList ddpNameCausa =
                        (DropDownList)(e.Row.FindControl("ddpAddNameCausa"));

                        DropDownList ddpNameBussinesEvent =
                        (DropDownList)(e.Row.FindControl("ddpAddNameBussinesEvent"));

                        if (ddpCode != null)
                        {
                            ddpCodeNotification_OnLoad(ddpCode);
                        }

                        if (ddpNameDistributionList != null)
                        {
                            ddpDistributionList_OnLoad(ddpNameDistributionList);
                        }

                        if (ddpNameCausa != null)
                        {
                            ddpNameCausa_OnLoad(ddpNameCausa);
                        }

                        if (ddpNameBussinesEvent != null)
                        {
                            ddpNameBussinesEvent_OnLoad(ddpNameBussinesEvent);
                        }

                    }

                    // The edit lists are rebuilt from the BLLs and then set from the hidden fields
                    // bound in the row. FindByValue returns null when the stored id is not among
                    // the items, the Selected assignment then throws, and the catch stops the
                    // remaining dropdowns of this row from being set.
                    if (e.Row.RowType == DataControlRowType.DataRow)
                    {
                        DropDownList ddpCode =
                        (DropDownList)(e.Row.FindControl("ddpCode"));

                        DropDownList ddpNameDistributionList =
                        (DropDownList)(e.Row.FindControl("ddpNameDistributionList"));

                        DropDownList ddpNameCausa =
                        (DropDownList)(e.Row.FindControl("ddpNameCausa"));

                        DropDownList ddpNameBussinesEvent =
                        (DropDownList)(e.Row.FindControl("ddpNameBussinesEvent"));

                        DropDownList ddpActive =
                        (DropDownList)(e.Row.FindControl("ddpActive"));

                        if (ddpCode != null)
                        {
                            this.ddpCodeNotification_OnLoad(ddpCode);

                            HiddenField hdfEditCode = (HiddenField)(e.Row.FindControl("hdfEditCode"));
                            if (ddpCode.Items.Count > 0)
                            {
                                ddpCode.Items.FindByValue(hdfEditCode.Value).Selected = true;
                            }
                        }

                        if (ddpNameDistributionList != null)
                        {
                            this.ddpDistributionList_OnLoad(ddpNameDistributionList);

                            HiddenField hdfNameDistributionList = (HiddenField)(e.Row.FindControl("hdfNameDistributionList"));
                            if (ddpNameDistributionList.Items.Count > 0)
                            {
                                ddpNameDistributionList.Items.FindByValue(hdfNameDistributionList.Value).Selected = true;
                            }
                        }

                        if (ddpNameCausa != null)
                        {
                            this.ddpNameCausa_OnLoad(ddpNameCausa);

                            HiddenField hdfNameCausa = (HiddenField)(e.Row.FindControl("hdfNameCausa"));
                            if (ddpNameCausa.Items.Count > 0)
                            {
                                ddpNameCausa.Items.FindByValue(hdfNameCausa.Value).Selected = true;
                            }
                        }

                        if (ddpNameBussinesEvent != null)
                        {
                            this.ddpNameBussinesEvent_OnLoad(ddpNameBussinesEvent);

                            HiddenField hdfNameBussinesEvent = (HiddenField)(e.Row.FindControl("hdfNameBussinesEvent"));
                            if (ddpNameBussinesEvent.Items.Count > 0)
                            {
                                ddpNameBussinesEvent.Items.FindByValue(hdfNameBussinesEvent.Value).Selected = true;
                            }
                        }

                        // ddpActive is not reloaded; its items come from the row template, and
                        // hdfActive must hold one of their values.
                        if (ddpActive != null)
                        {
                            HiddenField hdfActive = (HiddenField)(e.Row.FindControl("hdfActive"));
                            if (ddpActive.Items.Count > 0)
                            {
                                ddpActive.Items.FindByValue(hdfActive.Value).Selected = true;
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                this.lblMessage.Text = Errors.UnknownError + ": " + ex.Message;
            }
        }

        /// <summary>
        /// Leaves edit mode by resetting EditIndex to -1 and rebinding with freshly loaded rows, so
        /// any changes typed into the row are discarded.
        /// </summary>
        protected void grdNotification_RowCancelingEdit(Object sender, GridViewCancelEditEventArgs e)
        {
            try
            {

                GridView grdNotification = (GridView)sender;
                Control parent = grdNotification.Parent;

                Control parentOfParent = parent.Parent;
                Control parentOfParentOfparent = parentOfParent.Parent;
                Control parentOfParentOfparentOfparent = parentOfParentOfparent.Parent;
                Control parentOfParentOfParentOfParentDetail = parentOfParentOfparentOfparent.Parent;

                PlaceHolder phlRowOnlyRead = parentOfParentOfParentOfParentDetail.FindControl("plhRowOnlyRead") as PlaceHolder;
                HiddenField hdfIdMilestoneConfig = phlRowOnlyRead.FindControl("hdfIdMilestoneConfig") as HiddenField;

                IList<DisplayNotification> lstNotification = this.GetNotificationContent(int.Parse(hdfIdMilestoneConfig.Value));

                grdNotification.EditIndex = -1;
                grdNotification.DataSource = lstNotification;
                grdNotification.DataBind();
            }
            catch (Exception ex)
            {
                this.lblMessage.Text = Errors.UnknownError + ": " + ex.Message;
            }
        }
        #endregion NotificationRecipient

        #region grdExceptionCauses
        /// <summary>
        /// Enters edit mode for an exception-cause row, but only when the configuration has stored
        /// causes; otherwise the edit request is ignored and the grid is not rebound.
        /// </summary>
        protected void grdExceptionCauses_RowEditing(Object sender, GridViewEditEventArgs e)
        {
            try
            {
                GridView grdExceptionCauses = sender as GridView;
                Control parent = grdExceptionCauses.Parent;
                Control parentOfParent = parent.Parent;
                Control parentOfParentOfparent = parentOfParent.Parent;
                Control parentOfParentOfparentOfparent = parentOfParentOfparent.Parent;
                Control parentOfParentOfParentOfParentDetail = parentOfParentOfparentOfparent.Parent;

                PlaceHolder phlRowOnlyRead = parentOfParentOfParentOfParentDetail.FindControl("plhRowOnlyRead") as PlaceHolder;
                HiddenField hdfIdMilestoneConfig = phlRowOnlyRead.FindControl("hdfIdMilestoneConfig") as HiddenField;

                MilestoneConfigCauseBLL milestoneConfigCauseBLL = new MilestoneConfigCauseBLL(li);

                IList<MilestoneConfigCause> lstMilestoneConfigCause = milestoneConfigCauseBLL.GetCausesByMilestoneConfig(int.Parse(hdfIdMilestoneConfig.Value));

                if (lstMilestoneConfigCause.Count > 0)
                {
                    grdExceptionCauses.EditIndex = e.NewEditIndex;
                    grdExceptionCauses.DataSource = lstMilestoneConfigCause;
                    grdExceptionCauses.DataBind();
                }
            }
            catch (Exception ex)
            {
                this.lblMessage.Text = Errors.UnknownError + ": " + ex.Message;
            }
        }

        /// <summary>
        /// Saves one exception-cause row. Cause, cause factor and default flag are parsed from the
        /// edit controls found through the third cell, and the record id from
        /// hdfIdMilestoneConfigCause found through the first; Update then runs with these values.
        /// The list is reloaded, and EditIndex is reset only when at least one cause comes back.
        /// </summary>
        protected void grdExceptionCauses_RowUpdating(Object sender, GridViewUpdateEventArgs e)
        {
            try
            {
                GridView grdExceptionCauses = (GridView)sender;
                Control parent = grdExceptionCauses.Parent;
                Control parentOfParent = parent.Parent;
                Control parentOfParentOfparent = parentOfParent.Parent;
                Control parentOfParentOfparentOfparent = parentOfParentOfparent.Parent;
                Control parentOfParentOfParentOfParentDetail = parentOfParentOfparentOfparent.Parent;

                PlaceHolder phlRowOnlyRead = parentOfParentOfParentOfParentDetail.FindControl("plhRowOnlyRead") as PlaceHolder;

                DropDownList ddpDescCausa =
                    (DropDownList)(grdExceptionCauses.Rows[e.RowIndex].Cells[2].FindControl("ddpDescCausa"));
                DropDownList ddpDescCausaFactor =
                    (DropDownList)(grdExceptionCauses.Rows[e.RowIndex].Cells[2].FindControl("ddpDescCausaFactor"));
                DropDownList ddpIsDefault =
                    (DropDownList)(grdExceptionCauses.Rows[e.RowIndex].Cells[2].FindControl("ddpIsDefault"));

                HiddenField hdfIdMilestoneConfigCause =
                    (HiddenField)(grdExceptionCauses.Rows[e.RowIndex].Cells[0].FindControl("hdfIdMilestoneConfigCause"));

                HiddenField hdfIdMilestoneConfig = phlRowOnlyRead.FindControl("hdfIdMilestoneConfig") as HiddenField;

                MilestoneConfigCause objMilestoneConfigCause = new MilestoneConfigCause();

                objMilestoneConfigCause.IdCausa = int.Parse(ddpDescCausa.SelectedValue);
                objMilestoneConfigCause.IdCauseFactor = int.Parse(ddpDescCausaFactor.SelectedValue);
                // DefaultCause needs a true or false value from ddpIsDefault; bool.Parse rejects
                // values such as "1" or "yes".
                objMilestoneConfigCause.DefaultCause = bool.Parse(ddpIsDefault.SelectedValue);
                objMilestoneConfigCause.IdMilestoneConfigCause = int.Parse(hdfIdMilestoneConfigCause.Value);

                MilestoneConfigCauseBLL milestoneConfigCauseBLL = new MilestoneConfigCauseBLL(li);

                milestoneConfigCauseBLL.Update(objMilestoneConfigCause);

                IList<MilestoneConfigCause> lstMilestoneConfigCause = milestoneConfigCauseBLL.GetCausesByMilestoneConfig(int.Parse(hdfIdMilestoneConfig.Value));

                if (lstMilestoneConfigCause.Count > 0)
                {
                    grdExceptionCauses.EditIndex = -1;

                    this.FillGrid(lstMilestoneConfigCause, grdExceptionCauses);
                }
            }
            catch (Exception ex)
            {
                this.lblMessage.Text = Errors.UnknownError + ": " + ex.Message;
            }
        }

        /// <summary>
        /// Removes one cause through PhysicalDelete, using the delete button's CommandArgument as
        /// its id. If that was the last cause, the grid falls back to the same blank placeholder
        /// row as ExceptionCauses_LoadContent, keeping the footer insert row rendered and hiding
        /// the placeholder's buttons.
        /// </summary>
        protected void grdExceptionCauses_RowDeleting(Object sender, GridViewDeleteEventArgs e)
        {
            try
            {
                GridView grdExceptionCauses = (GridView)sender;
                Control parent = grdExceptionCauses.Parent;
                Control parentOfParent = parent.Parent;
                Control parentOfParentOfparent = parentOfParent.Parent;
                Control parentOfParentOfparentOfparent = parentOfParentOfparent.Parent;
                Control parentOfParentOfParentOfParentDetail = parentOfParentOfparentOfparent.Parent;

                PlaceHolder phlRowOnlyRead = parentOfParentOfParentOfParentDetail.FindControl("plhRowOnlyRead") as PlaceHolder;

                ImageButton btnExceptionDelete = (ImageButton)(grdExceptionCauses.Rows[e.RowIndex].Cells[3].FindControl("btnExceptionDelete"));
                
                MilestoneConfigCauseBLL milestoneConfigCauseBLL = new MilestoneConfigCauseBLL(li);
                milestoneConfigCauseBLL.PhysicalDelete(int.Parse(btnExceptionDelete.CommandArgument));

                HiddenField hdfIdMilestoneConfig = phlRowOnlyRead.FindControl("hdfIdMilestoneConfig") as HiddenField;

                IList<MilestoneConfigCause> lstMilestoneConfigCause = milestoneConfigCauseBLL.GetCausesByMilestoneConfig(int.Parse(hdfIdMilestoneConfig.Value));

                if (lstMilestoneConfigCause.Count > 0)
                {
                    this.FillGrid(lstMilestoneConfigCause, grdExceptionCauses);
                }
                else
                {
                    
                        // Empty grid for insert.
                        List<MilestoneConfigCause> lstMilestoneConfigCause2 = new List<MilestoneConfigCause>();
                        lstMilestoneConfigCause2.Add(new MilestoneConfigCause()
                        {
                            CauseDescription = string.Empty,
                            CauseFactorDescription = string.Empty
                        });

                        this.FillGrid(lstMilestoneConfigCause2, grdExceptionCauses);

                        ImageButton btnEdit = grdExceptionCauses.Rows[0].Cells[3].FindControl("btnExceptionEdit") as ImageButton;
                        ImageButton btnDelete = grdExceptionCauses.Rows[0].Cells[3].FindControl("btnExceptionDelete") as ImageButton;

                        btnEdit.Visible = false;
                        btnDelete.Visible = false;
                    
                }
            }
            catch (Exception ex)
            {
                this.lblMessage.Text = Errors.UnknownError + ": " + ex.Message;
            }
        }

        /// <summary>
        /// Inserts a new exception cause from the footer's add controls, tied to the configuration
        /// id found through the repeater item. The grid is rebound only when the reload returns at
        /// least one cause.
        /// </summary>
        protected void grdExceptionCauses_SelectedIndexChanging(Object sender, GridViewSelectEventArgs e)
        {
            try
            {
                GridView grdExceptionCauses = (GridView)sender;
                Control parent = grdExceptionCauses.Parent;
                Control parentOfParent = parent.Parent;
                Control parentOfParentOfparent = parentOfParent.Parent;
                Control parentOfParentOfparentOfparent = parentOfParentOfparent.Parent;
                Control parentOfParentOfParentOfParentDetail = parentOfParentOfparentOfparent.Parent;

                PlaceHolder phlRowOnlyRead = parentOfParentOfParentOfParentDetail.FindControl("plhRowOnlyRead") as PlaceHolder;

                DropDownList ddpDescCausa = (DropDownList)(grdExceptionCauses.FooterRow.Cells[2].FindControl("ddpAddDescCausa"));
                DropDownList ddpDescCausaFactor = (DropDownList)(grdExceptionCauses.FooterRow.Cells[2].FindControl("ddpAddDescCausaFactor"));
                DropDownList ddpIsDefault = (DropDownList)(grdExceptionCauses.FooterRow.Cells[2].FindControl("ddpAddIsDefault"));

                NotificationTemplateBLL notificationTemplateBLL = new NotificationTemplateBLL(li);

                NotificationRecipient objNotificationRecipent = new NotificationRecipient();

                HiddenField hdfIdMilestoneConfig = phlRowOnlyRead.FindControl("hdfIdMilestoneConfig") as HiddenField;

                MilestoneConfigCause objMilestoneConfigCause = new MilestoneConfigCause();

                objMilestoneConfigCause.IdCausa = int.Parse(ddpDescCausa.SelectedItem.Value);
                objMilestoneConfigCause.IdCauseFactor = int.Parse(ddpDescCausaFactor.SelectedItem.Value);
                // ddpAddIsDefault must offer true and false values for bool.Parse, and the cause
                // and cause-factor items must carry integer ids, or the parse throws and nothing
                // is inserted.
                objMilestoneConfigCause.DefaultCause = bool.Parse(ddpIsDefault.SelectedItem.Value);
                objMilestoneConfigCause.IdMilestoneConfig = int.Parse(hdfIdMilestoneConfig.Value);

                MilestoneConfigCauseBLL milestoneConfigCauseBLL = new MilestoneConfigCauseBLL(li);

                milestoneConfigCauseBLL.Insert(objMilestoneConfigCause);

                IList<MilestoneConfigCause> lstMilestoneConfigCause = milestoneConfigCauseBLL.GetCausesByMilestoneConfig(int.Parse(hdfIdMilestoneConfig.Value));

                if (lstMilestoneConfigCause.Count > 0)
                {
                    this.FillGrid(lstMilestoneConfigCause, grdExceptionCauses);
                }
            }
            catch (Exception ex)
            {
                this.lblMessage.Text = Errors.UnknownError + ": " + ex.Message;
            }
        }

        /// <summary>
        /// Same EditIndex-versus-RowIndex rule as grdNotification_OnRowDataBound: the footer, with
        /// RowIndex -1, gets its cause and cause-factor lists only while no row is in edit mode,
        /// and a data row gets its lists only when it is the row being edited.
        /// </summary>
        protected void grdExceptionCauses_OnRowDataBound(Object sender, GridViewRowEventArgs e)
        {

            try
            {
                GridView grdExceptionCauses = sender as GridView;
                if (grdExceptionCauses.EditIndex == e.Row.RowIndex)
                {
                    if (e.Row.RowType == DataControlRowType.Footer)
                    {
                        DropDownList ddpNameCausa =
                        (DropDownList)(e.Row.FindControl("ddpAddDescCausa"));

                        DropDownList ddpNameCausaFactor =
                        (DropDownList)(e.Row.FindControl("ddpAddDescCausaFactor"));

                        if (ddpNameCausa != null)
                        {
                            this.ddpNameCausa_OnLoad(ddpNameCausa);
                        }

                        if (ddpNameCausaFactor != null)
                        {
                            this.ddpCausaFactor_OnLoad(ddpNameCausaFactor);
                        }
                    }

                    if (e.Row.RowType == DataControlRowType.DataRow)
                    {
                        DropDownList ddpNameCausa =
                        (DropDownList)(e.Row.FindControl("ddpDescCausa"));

                        DropDownList ddpNameCausaFactor =
                        (DropDownList)(e.Row.FindControl("ddpDescCausaFactor"));

                        DropDownList ddpIsDefault =
                        (DropDownList)(e.Row.FindControl("ddpIsDefault"));

                        HiddenField hdfIsDefault =
                        (HiddenField)(e.Row.FindControl("hdfIsDefault"));

                        // ddpIsDefault keeps its template items and is only set from hdfIsDefault,
                        // before the cause lists are loaded; a value not found there stops the
                        // rest of this row's setup through the catch.
                        if (ddpIsDefault != null)
                        {
                            ddpIsDefault.Items.FindByValue(hdfIsDefault.Value).Selected = true;
                        }

                        if (ddpNameCausa != null)
                        {
                            this.ddpNameCausa_OnLoad(ddpNameCausa);

                            HiddenField hdfIdCause = (HiddenField)(e.Row.FindControl("hdfIdCause"));
                            if (ddpNameCausa.Items.Count > 0)
                            {
                                ddpNameCausa.Items.FindByValue(hdfIdCause.Value).Selected = true;
                            }
                        }

                        if (ddpNameCausaFactor != null)
                        {
                            this.ddpCausaFactor_OnLoad(ddpNameCausaFactor); 
                            HiddenField hdfIdCauseFactor = (HiddenField)(e.Row.FindControl("hdfIdCauseFactor"));
                            if (ddpNameCausaFactor.Items.Count > 0)
                            {
                                ddpNameCausaFactor.Items.FindByValue(hdfIdCauseFactor.Value).Selected = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.lblMessage.Text = Errors.UnknownError + ": " + ex.Message;
            }
        }

        /// <summary>
        /// Leaves edit mode, but only when the reload returns at least one cause; otherwise
        /// EditIndex keeps its value and the grid is not rebound.
        /// </summary>
        protected void grdExceptionCauses_RowCancelingEdit(Object sender, GridViewCancelEditEventArgs e)
        {
            try
            {

                GridView grdExceptionCauses = (GridView)sender;
                Control parent = grdExceptionCauses.Parent;
                Control parentOfParent = parent.Parent;
                Control parentOfParentOfparent = parentOfParent.Parent;
                Control parentOfParentOfparentOfparent = parentOfParentOfparent.Parent;
                Control parentOfParentOfParentOfParentDetail = parentOfParentOfparentOfparent.Parent;

                PlaceHolder phlRowOnlyRead = parentOfParentOfParentOfParentDetail.FindControl("plhRowOnlyRead") as PlaceHolder;
                HiddenField hdfIdMilestoneConfig = phlRowOnlyRead.FindControl("hdfIdMilestoneConfig") as HiddenField;

                MilestoneConfigCauseBLL milestoneConfigCauseBLL = new MilestoneConfigCauseBLL(li);

                IList<MilestoneConfigCause> lstMilestoneConfigCause = milestoneConfigCauseBLL.GetCausesByMilestoneConfig(int.Parse(hdfIdMilestoneConfig.Value));

                if (lstMilestoneConfigCause.Count > 0)
                {
                    grdExceptionCauses.EditIndex = -1;
                    this.FillGrid(lstMilestoneConfigCause, grdExceptionCauses);
                }
            }
            catch (Exception ex)
            {
                this.lblMessage.Text = Errors.UnknownError + ": " + ex.Message;
            }
        }
        #endregion grdExceptionCauses

        #region grdEvent

        /// <summary>
        /// Enters edit mode for one linked business event when the configuration has any. Every
        /// exception here, whatever its cause, shows the fixed text "Error insert, this EventCode
        /// exist", and the exception's own message is not shown; grdEvent_RowUpdating uses the same
        /// text.
        /// </summary>
        protected void grdEvent_RowEditing(Object sender, GridViewEditEventArgs e)
        {
            try
            {
                GridView grdEvent = sender as GridView;
                Control parent = grdEvent.Parent;
                Control parentOfParent = parent.Parent;
                Control parentOfParentOfparent = parentOfParent.Parent;
                Control parentOfParentOfparentOfparent = parentOfParentOfparent.Parent;
                Control parentOfParentOfParentOfParentDetail = parentOfParentOfparentOfparent.Parent;

                PlaceHolder phlRowOnlyRead = parentOfParentOfParentOfParentDetail.FindControl("plhRowOnlyRead") as PlaceHolder;
                HiddenField hdfIdMilestoneConfig = phlRowOnlyRead.FindControl("hdfIdMilestoneConfig") as HiddenField;

                BusinessEventBLL businessEventBLL = new BusinessEventBLL(li);
                IList<BusinessEvent> lstEvent = businessEventBLL.SelectEventsOfMilestoneConfig(new BusinessEventFinder()
                {
                    IdMilestoneConfig = int.Parse(hdfIdMilestoneConfig.Value),
                    Active = null,
                    Culture = li.Culture
                });

                if (lstEvent.Count > 0)
                {
                    grdEvent.EditIndex = e.NewEditIndex;
                    FillGrid(lstEvent, grdEvent);
                }
            }
            catch (Exception)
            {
                this.lblMessage.Text = "Error insert, this EventCode exist";
            }
        }

        /// <summary>
        /// Saves an edited event row through SetLinkMilestoneConfig, passing the chosen event id,
        /// the configuration id and the active flag in that order. grdEvent_SelectedIndexChanging
        /// uses the same call for new links, so one BLL method serves both cases. The list is then
        /// reloaded and, if not null, bound with EditIndex -1.
        /// </summary>
        protected void grdEvent_RowUpdating(Object sender, GridViewUpdateEventArgs e)
        {
            try
            {
                GridView grdEvent = (GridView)sender;
                Control parent = grdEvent.Parent;
                Control parentOfParent = parent.Parent;
                Control parentOfParentOfparent = parentOfParent.Parent;
                Control parentOfParentOfparentOfparent = parentOfParentOfparent.Parent;
                Control parentOfParentOfParentOfParentDetail = parentOfParentOfparentOfparent.Parent;

                PlaceHolder phlRowOnlyRead = parentOfParentOfParentOfParentDetail.FindControl("plhRowOnlyRead") as PlaceHolder;

                DropDownList ddpEventCode =
                    (DropDownList)(grdEvent.Rows[e.RowIndex].Cells[0].FindControl("ddpEventCode"));

                Button btnEventApplyItem =
                    (Button)(grdEvent.Rows[e.RowIndex].Cells[4].FindControl("btnEventApplyItem"));

                DropDownList ddpEventActive =
                    (DropDownList)(grdEvent.Rows[e.RowIndex].Cells[3].FindControl("ddpEventActive"));

                HiddenField hdfIdMilestoneConfig = phlRowOnlyRead.FindControl("hdfIdMilestoneConfig") as HiddenField;

                BusinessEventBLL businessEventBLL = new BusinessEventBLL(li);
                businessEventBLL.SetLinkMilestoneConfig(int.Parse(ddpEventCode.SelectedValue), int.Parse(hdfIdMilestoneConfig.Value), bool.Parse(ddpEventActive.SelectedValue));

                IList<BusinessEvent> lstEvent = businessEventBLL.SelectEventsOfMilestoneConfig(new BusinessEventFinder()
                {
                    IdMilestoneConfig = int.Parse(hdfIdMilestoneConfig.Value),
                    Active = null,
                    Culture = li.Culture
                });

                if (lstEvent != null)
                {
                    grdEvent.EditIndex = -1;
                    this.FillGrid(lstEvent, grdEvent);
                }
            }
            catch (Exception)
            {
                this.lblMessage.Text = "Error insert, this EventCode exist";
            }
        }

        /// <summary>
        /// Removes the link between the event named by the delete button's CommandArgument and this
        /// configuration, then rebinds when the reload is not null. The button is found through the
        /// fourth cell here and through the fifth in Event_LoadContent; both work because the
        /// lookup searches the whole GridViewRow. Any failure shows the fixed text "Error on
        /// delete".
        /// </summary>
        protected void grdEvent_RowDeleting(Object sender, GridViewDeleteEventArgs e)
        {
            try
            {
                GridView grdEvent = (GridView)sender;
                Control parent = grdEvent.Parent;
                Control parentOfParent = parent.Parent;
                Control parentOfParentOfparent = parentOfParent.Parent;
                Control parentOfParentOfparentOfparent = parentOfParentOfparent.Parent;
                Control parentOfParentOfParentOfParentDetail = parentOfParentOfparentOfparent.Parent;

                PlaceHolder phlRowOnlyRead = parentOfParentOfParentOfParentDetail.FindControl("plhRowOnlyRead") as PlaceHolder;

                HiddenField hdfIdMilestoneConfig = phlRowOnlyRead.FindControl("hdfIdMilestoneConfig") as HiddenField;
                ImageButton btnEventDelete = (ImageButton)(grdEvent.Rows[e.RowIndex].Cells[3].FindControl("btnEventDelete"));

                BusinessEventBLL businessEventBLL = new BusinessEventBLL(li);
                businessEventBLL.RemoveLinkMilestoneConfig(int.Parse(btnEventDelete.CommandArgument), int.Parse(hdfIdMilestoneConfig.Value));

                IList<BusinessEvent> lstEvent = businessEventBLL.SelectEventsOfMilestoneConfig(new BusinessEventFinder()
                {
                    IdMilestoneConfig = int.Parse(hdfIdMilestoneConfig.Value),
                    Active = null,
                    Culture = li.Culture
                });

                if (lstEvent != null)
                {
                    this.FillGrid(lstEvent, grdEvent);
                }
            }
            catch (Exception)
            {
                this.lblMessage.Text = "Error on delete";
            }
        }

        /// <summary>
        /// Adds a link from the footer controls: the event id from ddpAddEventCode and the active
        /// flag from ddpEventAddActive, which must hold true or false. Like the other footer
        /// inserts, it needs the grid to have been bound with at least one row so that FooterRow
        /// exists.
        /// </summary>
        protected void grdEvent_SelectedIndexChanging(Object sender, GridViewSelectEventArgs e)
        {
            try
            {
                GridView grdEvent = (GridView)sender;
                Control parent = grdEvent.Parent;
                Control parentOfParent = parent.Parent;
                Control parentOfParentOfparent = parentOfParent.Parent;
                Control parentOfParentOfparentOfparent = parentOfParentOfparent.Parent;
                Control parentOfParentOfParentOfParentDetail = parentOfParentOfparentOfparent.Parent;

                PlaceHolder phlRowOnlyRead = parentOfParentOfParentOfParentDetail.FindControl("plhRowOnlyRead") as PlaceHolder;

                DropDownList ddpEventCode = (DropDownList)(grdEvent.FooterRow.Cells[0].FindControl("ddpAddEventCode"));
                DropDownList ddpActive = (DropDownList)(grdEvent.FooterRow.Cells[0].FindControl("ddpEventAddActive"));

                HiddenField hdfIdMilestoneConfig = phlRowOnlyRead.FindControl("hdfIdMilestoneConfig") as HiddenField;

                BusinessEventBLL businessEventBLL = new BusinessEventBLL(li);
                businessEventBLL.SetLinkMilestoneConfig(int.Parse(ddpEventCode.SelectedValue), int.Parse(hdfIdMilestoneConfig.Value), bool.Parse(ddpActive.SelectedValue));

                IList<BusinessEvent> lstRecipient = businessEventBLL.SelectEventsOfMilestoneConfig(new BusinessEventFinder()
                {
                    IdMilestoneConfig = int.Parse(hdfIdMilestoneConfig.Value),
                    Active = null,
                    Culture = li.Culture
                });

                if (lstRecipient != null)
                {
                    this.FillGrid(lstRecipient, grdEvent);
                }
            }
            catch (Exception ex)
            {
                this.lblMessage.Text = Errors.UnknownError + ": " + ex.Message;
            }
        }

        /// <summary>
        /// Applies the same EditIndex-versus-RowIndex rule as the other grids: the footer gets its
        /// event-code list while no row is in edit mode, and the edited data row gets its code list
        /// and active choice set from hdfEventCode and hdfEventActive.
        /// </summary>
        protected void grdEvent_OnRowDataBound(Object sender, GridViewRowEventArgs e)
        {
            try
            {
                GridView grdEvent = sender as GridView;
                if (grdEvent.EditIndex == e.Row.RowIndex)
                {
                    if (e.Row.RowType == DataControlRowType.Footer)
                    {
                        DropDownList ddpAddEventCode =
                        (DropDownList)(e.Row.FindControl("ddpAddEventCode"));

                        if (ddpAddEventCode != null)
                        {
                            this.ddpNameBussinesEventCode_OnLoad(ddpAddEventCode);
                        }
                    }

                    if (e.Row.RowType == DataControlRowType.DataRow)
                    {
                        DropDownList ddpEventCode =
                           (DropDownList)(e.Row.FindControl("ddpEventCode"));

                        DropDownList ddpEventActive =
                        (DropDownList)(e.Row.FindControl("ddpEventActive"));

                        if (ddpEventActive != null)
                        {
                            HiddenField hdfEventActive = (HiddenField)(e.Row.FindControl("hdfEventActive"));
                            // The active dropdown is set before the code list is loaded and
                            // without a Count check; a value not found there makes FindByValue
                            // return null, and the catch then skips the event-code setup for this
                            // row.
                            ddpEventActive.Items.FindByValue(hdfEventActive.Value).Selected = true;
                        }

                        if (ddpEventCode != null)
                        {
                            this.ddpNameBussinesEventCode_OnLoad(ddpEventCode);

                            HiddenField hdfEventCode = (HiddenField)(e.Row.FindControl("hdfEventCode"));
                            if (ddpEventCode.Items.Count > 0)
                            {
                                ddpEventCode.Items.FindByValue(hdfEventCode.Value).Selected = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.lblMessage.Text = Errors.UnknownError + ": " + ex.Message;
            }
        }

        /// <summary>
        /// Leaves edit mode with a fresh reload; when the BLL returns null, the grid keeps its
        /// current EditIndex and rows.
        /// </summary>
        protected void grdEvent_RowCancelingEdit(Object sender, GridViewCancelEditEventArgs e)
        {
            try
            {
                GridView grdEvent = (GridView)sender;
                Control parent = grdEvent.Parent;
                Control parentOfParent = parent.Parent;
                Control parentOfParentOfparent = parentOfParent.Parent;
                Control parentOfParentOfparentOfparent = parentOfParentOfparent.Parent;
                Control parentOfParentOfParentOfParentDetail = parentOfParentOfparentOfparent.Parent;

                PlaceHolder phlRowOnlyRead = parentOfParentOfParentOfParentDetail.FindControl("plhRowOnlyRead") as PlaceHolder;
                HiddenField hdfIdMilestoneConfig = phlRowOnlyRead.FindControl("hdfIdMilestoneConfig") as HiddenField;

                BusinessEventBLL businessEventBLL = new BusinessEventBLL(li);
                IList<BusinessEvent> lstEvent = businessEventBLL.SelectEventsOfMilestoneConfig(new BusinessEventFinder()
                {
                    IdMilestoneConfig = int.Parse(hdfIdMilestoneConfig.Value),
                    Active = null,
                    Culture = li.Culture
                });

                if (lstEvent != null)
                {
                    grdEvent.EditIndex = -1;
                    FillGrid(lstEvent, grdEvent);
                }
            }
            catch (Exception ex)
            {
                this.lblMessage.Text = Errors.UnknownError + ": " + ex.Message;
            }
        }

        #endregion grdEvent
        #region MilestoneConfigurationLayout

        /// <summary>
        /// Writes the layout file for the chosen company and transaction direction through the
        /// current Response. IdCompany and IsInbound may both be null here, whereas the upload path
        /// rejects a null company. Login and culture come from a fresh getLoginInfo call rather
        /// than from li. On a false result, the collected messages are shown joined by CRLF.
        /// </summary>
        protected void btnDownloadLayout_Click(object sender, EventArgs e)
        {
            try
            {
                MilestoneConfigurationLayout objIntegrationLayout = new MilestoneConfigurationLayout();
                objIntegrationLayout.IdCompany = this.IdCompany;
                objIntegrationLayout.IsInbound = this.IsInbound;
                objIntegrationLayout.Login = getLoginInfo().Login;
                objIntegrationLayout.Culture = getLoginInfo().Culture;

                Brimelor.Shared.Layout.LayoutResult result = new Brimelor.Shared.Layout.LayoutResult();

                if (objIntegrationLayout.DownloadLayout(Response, result))
                {
                    this.lblMessage.Text = string.Empty;
                }
                else
                {
                    this.lblMessage.Text = result.GenerateMessage("\r\n"); 
                }
            }
            catch (Exception exc)
            {
                // Shows the exception message and falls back to the full ToString text only when
                // the message is null.
                this.lblMessage.Text = exc.Message ?? exc.ToString();
            }
        }

        /// <summary>
        /// Imports an uploaded layout for the chosen company and direction. The message is cleared
        /// and UpdatePanel2 is refreshed first, so the new result text replaces any earlier one in
        /// the partial update. A null IdCompany, as with a non-numeric company entry, raises a
        /// validation exception that the catch shows, and an upload with no content shows "Invalid
        /// file." instead.
        /// </summary>
        protected void btnUploadLayout_Click(object sender, EventArgs e)
        {
            try
            {
                lblMessage.Text = string.Empty;
                this.UpdatePanel2.Update();

                MilestoneConfigurationLayout objIntegrationLayout = new MilestoneConfigurationLayout();
                objIntegrationLayout.IdCompany = this.IdCompany;
                objIntegrationLayout.IsInbound = this.IsInbound;
                objIntegrationLayout.Login = getLoginInfo().Login;
                objIntegrationLayout.Culture = getLoginInfo().Culture;

                MilestoneConfigBLL _MilestoneConfigBLL = new MilestoneConfigBLL( getLoginInfo() );

                if (!objIntegrationLayout.IdCompany.HasValue)
                {
                    throw new SupplyTrackValidationException(Resources.SupplyTrack.InvalidCompany);
                }

                Brimelor.Shared.Layout.LayoutResult result = new Brimelor.Shared.Layout.LayoutResult();

                if (this.btnUploadFile.PostedFile.ContentLength > 0)
                {
                    if (objIntegrationLayout.UploadLayout(this.btnUploadFile.PostedFile, result))
                    {
                    }
                    // The message is set whether UploadLayout returns true or false, joined with
                    // "<br />" so each result message appears on its own line in the label's HTML.
                    this.lblMessage.Text = result.GenerateMessage("<br />");
                }
                else
                    this.lblMessage.Text = "Invalid file.";
            }
            catch (Exception exc)
            {
                this.lblMessage.Text = exc.Message ?? exc.ToString();
            }
        }

      
        #endregion

        /// <summary>
        /// Flat row type bound to the notification grid, combining a recipient with the display
        /// names of what it refers to. Every id and Active are nullable, so
        /// notification_LoadContent can bind a placeholder row that sets only empty texts and a
        /// false Active.
        /// </summary>
        private class DisplayNotification
        {
            public int? IdNotificationRecipient { set; get; }
            public int? IdDistributionList { set; get; }
            public string NameDistributionList { set; get; }
            public int? IdCausa { set; get; }
            public string NameCausa { set; get; }
            public int? IdBussinesEvent { set; get; }
            public string NameBussinesEvent { set; get; }
            public int? IdNotificationTemplate { set; get; }
            public string CodeNotificationTemplate { set; get; }
            public bool? Active { set; get; }
        }
    }
}
