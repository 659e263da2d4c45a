/*
 * Runs a popup page where a user records which supporting documents were received for one
 * referenced record, identified by the DocumentType and IdDocumentReference query-string values.
 * On the first request LoadAudit resolves the document type id into a hidden field, reads any
 * existing audit header and fills the read-only header controls. It may then add a default
 * received attachment through the Validate methods, and binds the grid through LoadGrid or
 * loadGridShipment, whose CheckGrid call ticks rows already saved. The two hidden fields carry the
 * document type id and the audit header id across postbacks, and the header id decides whether
 * Apply updates or creates the header before it rewrites one detail row per ticked grid row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.Objects;
using SupplyTrack.BLL;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_DocumentaryAudit : SupplyTrackPage
    {
        #region propiedades
        /// <summary>
        /// Tipo de Documento (POE o TRA)
        /// </summary>
        private string DocumentType
        {
            // Returns the raw query-string value, so a code other than POE or TRA passes through
            // and the switch statements below then select nothing; an absent parameter gives an
            // empty string, which LoadAudit treats as no type.
            get
            {
                if (Request.QueryString["DocumentType"] != null)
                {
                    return Request.QueryString["DocumentType"].ToString();
                }
                else
                    return string.Empty;
            }
            set { DocumentType = value; }
        }
        /// <summary>
        /// ID de Documento Referencia (POE O TRA)
        /// </summary>
        private int IdDocumentReference
        {
            // An absent parameter yields -1, which Page_Load uses to disable Apply and
            // LoadDocumentNumber uses to skip the lookup; a present value must parse as an integer
            // or int.Parse throws.
            get
            {
                if (Request.QueryString["IdDocumentReference"] != null)
                {
                    return int.Parse(Request.QueryString["IdDocumentReference"].ToString());
                }
                else
                    return -1;
            }
            set { IdDocumentReference = value; }
        }
        #endregion

        #region Load
        /// <summary>
        /// Evento al cargar la página
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Only on the first request; on postbacks the grid rows, check boxes and hidden fields
            // keep their state through view state, so reloading here would overwrite the user's
            // ticks before btnApply_OnClick reads them.
            if (!IsPostBack)
            {
                //llenamos el combo del tipo de documento
                LoadAudit();
            }
            // Evaluated on every request, so a page opened without a positive IdDocumentReference,
            // such as the -1 given when the parameter is absent, cannot save.
            btnApply.Enabled = IdDocumentReference > 0;
        }

        /// <summary>
        /// Método para llenar el combo de tipo de documento
        /// </summary>
        public void LoadDDLDocumentType()
        {
            // Loads the active document types in the user's culture; the list is display-only,
            // since the control is disabled at the end and only shows which type is being audited.
            LoginInfo loginfo = getLoginInfo();
            IList<MLDDocumentType> documentsTypes = new List<MLDDocumentType>();
            MLDDocumentType docType = new MLDDocumentType();
            DocumentTypeBLL docTypeB = new DocumentTypeBLL(loginfo);

            docType.Culture = loginfo.Culture;
            docType.Active = true;
            documentsTypes = docTypeB.Select(docType);
            if (documentsTypes != null)
            {
                ddlDocumentType.DataSource = documentsTypes;
                ddlDocumentType.DataTextField = "DisplayName";
                ddlDocumentType.DataValueField = "Code";
                ddlDocumentType.DataBind();
                // Inserted after DataBind because binding replaces the item list; the "----" item
                // with value -1 sits at index 0 and stays selected when DocumentType is neither
                // POE nor TRA.
                ddlDocumentType.Items.Insert(0, new ListItem("----", "-1"));
            }
            // Each case selects its own code, so both codes must exist as Code values in the bound
            // list for the selection to work.
            switch (DocumentType)
            {
                case "POE":
                    ddlDocumentType.SelectedValue = "POE";
                    break;
                case "TRA":
                    ddlDocumentType.SelectedValue = "TRA";
                    break;
            }
            ddlDocumentType.Enabled = false;
        }

        /// <summary>
        /// Método para colocar el número de documento
        /// </summary>
        public void LoadDocumentNumber()
        {
            // Fills the number label from the referenced record: the port entry's Number for POE,
            // the shipment's TrackingNumber for TRA; with no positive reference or another type
            // the label keeps its markup text.
            LoginInfo loginfo = LoginInfo.CurrentLoginInfo;
            if (IdDocumentReference > 0)
            {
                switch (DocumentType)
                {
                    case "POE":
                        PortEntryBLL portBLL = new PortEntryBLL(loginfo);
                        lblDDocumentNumber.Text = portBLL.SelectPortEntryById(IdDocumentReference).Number;
                        break;
                    case "TRA":
                        ShipmentTraficoBLL tracBLL = new ShipmentTraficoBLL(loginfo);
                        lblDDocumentNumber.Text = tracBLL.SelectShipmentByID(IdDocumentReference).TrackingNumber;
                        break;
                }

            }
        }

        /// <summary>
        /// Método para cargar los datos de auditoria si existen
        /// plantilla default para insertar información del documento documentTyp=62 (POE) o (TRA)
        /// </summary>
        public void LoadAudit()
        {
            LoginInfo loginfo = LoginInfo.CurrentLoginInfo;
            AuditXDocumentType auditXDocType = new AuditXDocumentType();
            AuditXDocumentTypeBLL auditXDocTypeBLL = new AuditXDocumentTypeBLL(loginfo);
            DocumentTypeBLL docBLL = new DocumentTypeBLL(loginfo);
            MLDDocumentType objDoc = new MLDDocumentType();

            // When DocumentType is empty the lookup is skipped, objDoc stays a fresh instance and
            // hdnIdDocumentType keeps its current value, so neither grid branch at the end runs
            // unless that value already reads 62 or 64.
            if (!string.IsNullOrEmpty(DocumentType))
            {
                objDoc = docBLL.SelectDocumentType(new MLDDocumentType()
                {
                    Code = DocumentType
                });
                hdnIdDocumentType.Value = objDoc.IdDocumentType.ToString();
            }
            // The existing audit header, if any, is found by the pair of referenced record id and
            // document type id; null means no audit was saved yet for this record.
            auditXDocType = auditXDocTypeBLL.SelectAuditXDocumentTypeByIdDocReference(new AuditXDocumentType()
            {
                IdDocumentReference = IdDocumentReference,
                IdDocumentType = objDoc.IdDocumentType
            });
            if (auditXDocType != null)
            {
                // Storing the header id here is what later lets CheckGrid tick saved rows and
                // makes btnApply_OnClick take the update path instead of inserting a new header.
                hdnIdAuditXDocumenType.Value = auditXDocType.IdAuditXDocumentType.ToString();
                LoadDDLDocumentType();
                LoadDocumentNumber();
                if (auditXDocType.CreatedDate.HasValue)
                {
                    // Both the text box and the calendar get the saved date, but btnApply_OnClick
                    // reads only txtFecha when writing the date back.
                    txtFecha.Text = auditXDocType.CreatedDate.ToString();
                    calCreatedDate.SelectedDate = auditXDocType.CreatedDate.Value;
                }
                SecurityBLL objSecurity = new SecurityBLL(loginfo);
                // The same role check appears in btnApply_OnClick, where it also decides whether a
                // changed date is written back; without the role the date controls are read-only.
                if (objSecurity.IsInRole("1753"))
                {
                    txtFecha.Enabled = true;
                    calCreatedDate.Enabled = true;
                }
                else
                {
                    txtFecha.Enabled = false;
                    calCreatedDate.Enabled = false;
                }
                // The label shows the name of the user stored as receiver; if that login matches
                // no user, the current user's name is shown instead.
                if (!string.IsNullOrEmpty(auditXDocType.ReceivedBy))
                {
                    UserBLL userBLL = new UserBLL(loginfo);
                    UserFinder objFinder = new UserFinder();
                    objFinder.Login = auditXDocType.ReceivedBy;
                    IList<User> userList = userBLL.SelectByLogin(objFinder);
                    if (userList.Count > 0)
                    {
                        lblDReceivedBy.Text = userList[0].Name;
                    }
                    else
                    {
                        objFinder.Login = loginfo.Login;
                        userList = userBLL.SelectByLogin(objFinder);
                        lblDReceivedBy.Text = userList[0].Name;
                    }
                }
            }
            else
            {
                // No header yet: the receiver shown is the current user, matching the ReceivedBy
                // value that btnApply_OnClick or the Validate methods store when they create the
                // header; if the login has no user record, the login text itself is shown.
                LoadDDLDocumentType();
                LoadDocumentNumber();
                SecurityBLL objSecurity = new SecurityBLL(loginfo);
                if (objSecurity.IsInRole("1753"))
                {
                    txtFecha.Enabled = true;
                    calCreatedDate.Enabled = true;
                }
                else
                {
                    txtFecha.Enabled = false;
                    calCreatedDate.Enabled = false;
                }
                UserBLL userBLL = new UserBLL(loginfo);
                    UserFinder objFinder = new UserFinder();
                    objFinder.Login = loginfo.Login;
                    IList<User> userList = userBLL.SelectByLogin(objFinder);
                    if (userList.Count > 0)
                    {
                        lblDReceivedBy.Text = userList[0].Name;
                    }
                    else
                        lblDReceivedBy.Text = loginfo.Login;
            }
            // The checks compare the resolved type id as text; the 62 branch adds the port-entry
            // default attachment and binds with LoadGrid, the 64 branch adds the traffic default
            // attachment and binds with loadGridShipment. Validation runs first so that a default
            // row it inserts, and a header it may create, are already saved when CheckGrid ticks
            // the grid.
            if (hdnIdDocumentType.Value == "62")
            {
                // auditXDocType is null when no header exists, which tells the Validate method to
                // create one.
                ValidatePortEntryDocument(auditXDocType);
                LoadGrid();
            }
            if (hdnIdDocumentType.Value == "64")
            {
                ValidateTraficDocument(auditXDocType);
                loadGridShipment();
            }
        }

        /// <summary>
        /// Método para cargar el grid que tiene la lista de documentos a auditar.
        /// </summary>
        public void LoadGrid()
        {
            LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;
            AuditXDocumentType auditDoc = new AuditXDocumentType();
            IList<DocumentAudited> lstAudits = new List<DocumentAudited>();
            AuditXDocumentTypeBLL auditDocBLL = new AuditXDocumentTypeBLL(loginInfo);
            int documentType = -1;
            // When called from LoadAudit the hidden value reads 62 or 64, so the parse succeeds; a
            // value of zero or less would be sent to the query as -1.
            if (int.Parse(hdnIdDocumentType.Value) > 0)
            {
                documentType = int.Parse(hdnIdDocumentType.Value);
            }
            auditDoc.Culture = loginInfo.Culture;
            auditDoc.IdCompany = loginInfo.IdCompany;
            auditDoc.IdDocumentType = documentType;
            auditDoc.IdDocumentReference = IdDocumentReference;

            // The query is filtered by type, company, culture and reference; the returned list
            // must accept Add, because the Other row is appended to it.
            lstAudits = auditDocBLL.SelectDocumentaryAuditForGrid(auditDoc);

            // The Other entry always goes last with IdAttachmentType 0; chkReceiced_CheckedChanged
            // identifies it by being the last row, and btnApply_OnClick by its id not being
            // positive, so its typed name is saved instead of an attachment type. Example: two
            // rows from the query give a three-row grid whose index 2 is Other.
            DocumentAudited documentOther = new DocumentAudited();
            documentOther.IdAttachmentType = 0;
            documentOther.DisplayName = Resources.SupplyTrack.Other;
            documentOther.IdDocumentType = documentType;
            documentOther.DocumentName = string.Empty;
            lstAudits.Add(documentOther);
            grdAudit.DataSource = lstAudits;
            grdAudit.DataBind();
            // Must follow DataBind, since CheckGrid ticks boxes in the rows just created.
            CheckGrid();
        }

        public void loadGridShipment()
        {
            // Same steps as LoadGrid, differing only in the query used for the shipment case; both
            // must stay in step because the grid layout, the Other row and CheckGrid are shared.
            LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;
            AuditXDocumentType auditDoc = new AuditXDocumentType();
            IList<DocumentAudited> lstAudits = new List<DocumentAudited>();
            AuditXDocumentTypeBLL auditDocBLL = new AuditXDocumentTypeBLL(loginInfo);
            int documentType = -1;
            if (int.Parse(hdnIdDocumentType.Value) > 0)
            {
                documentType = int.Parse(hdnIdDocumentType.Value);
            }
            auditDoc.Culture = loginInfo.Culture;
            auditDoc.IdCompany = loginInfo.IdCompany;
            auditDoc.IdDocumentType = documentType;
            auditDoc.IdDocumentReference = IdDocumentReference;

            lstAudits = auditDocBLL.SelectDocumentaryAuditForGridShipment(auditDoc);

            DocumentAudited documentOther = new DocumentAudited();
            documentOther.IdAttachmentType = 0;
            documentOther.DisplayName = Resources.SupplyTrack.Other;
            documentOther.IdDocumentType = documentType;
            documentOther.DocumentName = string.Empty;
            lstAudits.Add(documentOther);
            grdAudit.DataSource = lstAudits;
            grdAudit.DataBind();
            CheckGrid();
        }
        #endregion

        #region Eventos

        /// <summary>
        /// Evento al hacer click en el botón de aplicar.
        /// </summary>
        protected void btnApply_OnClick(object sender, EventArgs e)
        {
            // Saves in two phases: first the audit header is updated or created, then the detail
            // rows are written, one per ticked grid row.
            LoginInfo loginfo = LoginInfo.CurrentLoginInfo;
            DocumentAuditedBLL documentAuditedBLL = new DocumentAuditedBLL(loginfo);
            try
            {
                // A non-empty positive header id means the header exists: its creation date may be
                // rewritten, and all its detail rows are deleted so the loop below inserts the
                // current ticks fresh; unticking a row therefore removes it.
                if (!string.IsNullOrEmpty(hdnIdAuditXDocumenType.Value))
                {
                    if (int.Parse(hdnIdAuditXDocumenType.Value)>0)
                    {
                        SecurityBLL objSecurity = new SecurityBLL(loginfo);
                        if (objSecurity.IsInRole("1753"))
                        {
                            AuditXDocumentTypeBLL auditDocBLL = new AuditXDocumentTypeBLL(loginfo);
                            AuditXDocumentType objDocType = new AuditXDocumentType();
                            // An empty text box leaves CreatedDate unset; Convert.ToDateTime
                            // parses with the current culture and throws FormatException on
                            // unreadable text, which the catch shows in lblError.
                            if (!string.IsNullOrEmpty(txtFecha.Text))
                                objDocType.CreatedDate = Convert.ToDateTime(txtFecha.Text);
                            objDocType.ModifiedDate = DateTime.Now;
                            objDocType.ModifiedUser = loginfo.Login;
                            objDocType.IdAuditXDocumentType = int.Parse(hdnIdAuditXDocumenType.Value);
                            auditDocBLL.UpdateCreationDate(objDocType);
                        }
                        documentAuditedBLL.DeleteByIdAuditXDocumentType(int.Parse(hdnIdAuditXDocumenType.Value));
                    }
                }
                else
                {
                    // No header id yet: a new header is inserted with the current user as
                    // receiver, and the returned id is stored in the hidden field so the detail
                    // rows below and any later Apply use it.
                    AuditXDocumentType auditXDocument = new AuditXDocumentType();
                    AuditXDocumentTypeBLL auditXDoocumentTypeBLL = new AuditXDocumentTypeBLL(loginfo);
                    auditXDocument.IdCompany = loginfo.IdCompany;
                    auditXDocument.ModifiedUser = loginfo.Login;
                    auditXDocument.IdDocumentType = int.Parse(hdnIdDocumentType.Value);
                    auditXDocument.IdDocumentReference = IdDocumentReference;
                    auditXDocument.ReceivedBy = loginfo.Login;
                    if (!string.IsNullOrEmpty(txtFecha.Text))
                        auditXDocument.CreatedDate = Convert.ToDateTime(txtFecha.Text);
                    auditXDocument.ModifiedDate = DateTime.Now;
                    hdnIdAuditXDocumenType.Value = auditXDoocumentTypeBLL.InsertAuditXDocumentType(auditXDocument).ToString();
                }
                // Relies on the grid template: cell 5 holds chkReceived, cell 4 holds
                // txtDocumentName, and DataKeys carry IdAttachmentType as an int, so the cast
                // fails if the key is bound with another type.
                for (int index = 0; index < grdAudit.Rows.Count; index++)
                {
                    CheckBox chkReceived = (CheckBox)grdAudit.Rows[index].Cells[5].FindControl("chkReceived");
                    if (chkReceived.Checked)
                    {
                        //insertamos
                        DocumentAudited objDocumentAudited = new DocumentAudited();
                        int idAttachmentType = (int)grdAudit.DataKeys[index].Values["IdAttachmentType"];
                        // A positive id records a listed attachment type; otherwise this is the
                        // Other row and only the typed DocumentName is recorded. Example: ticks on
                        // rows 0 and 2 of a three-row grid whose rows 0 and 1 hold ids 5 and 7
                        // insert one row with attachment type 5 and one with the text typed in row
                        // 2.
                        if (idAttachmentType > 0)
                        {
                            objDocumentAudited.IdAuditXDocumentType = int.Parse(hdnIdAuditXDocumenType.Value);
                            objDocumentAudited.IdAttachmentType = idAttachmentType;
                            objDocumentAudited.ModifiedDate = DateTime.Now;
                            objDocumentAudited.ModifiedUser = loginfo.Login;
                        }
                        else
                        {
                            TextBox txtDocumentName = (TextBox)grdAudit.Rows[index].Cells[4].FindControl("txtDocumentName");
                            objDocumentAudited.IdAuditXDocumentType = int.Parse(hdnIdAuditXDocumenType.Value);
                            objDocumentAudited.ModifiedDate = DateTime.Now;
                            objDocumentAudited.ModifiedUser = loginfo.Login;
                            objDocumentAudited.DocumentName = txtDocumentName.Text;
                        }
                        documentAuditedBLL.InsertDocumentAudited(objDocumentAudited);
                    }
                }
                // Reached only when every save above succeeded; asks the browser to run the client
                // function cargar after the response.
                ScriptManager.RegisterStartupScript(this, GetType(), "Actualiza", "cargar();", true);
            }
            catch (Exception ex)
            {
                // Any exception from parsing or saving stops the loop at that point, and only its
                // message is shown to the user.
                lblError.Text = ex.Message;
            }
        }

        /// <summary>
        /// Evento para habilitar el textbox cuando se da click en other
        /// </summary>
        protected void chkReceiced_CheckedChanged(object sender, EventArgs e)
        {
            // The sender's NamingContainer is the GridViewRow holding the clicked check box, so
            // the lookups below find that row's own controls.
            GridViewRow grdRow = (GridViewRow)((Control)sender).NamingContainer;
            CheckBox chk = (CheckBox)grdRow.FindControl("chkReceived");
            RequiredFieldValidator rfvDocumentName = (RequiredFieldValidator)grdRow.FindControl("rfvDocumentName");
            TextBox txtDocumentName = (TextBox)grdRow.FindControl("txtDocumentName");
            // The text box and its required validator are turned on only for the last row, the
            // Other row appended by LoadGrid or loadGridShipment. Example: in a three-row grid,
            // ticking index 2 gives 2 + 1 == 3 and shows the box; ticking index 0, or unticking,
            // hides it and disables the validator so a hidden empty box does not block Apply.
            if (chk.Checked && grdAudit.Rows.Count == grdRow.RowIndex + 1)
            {
                txtDocumentName.Visible = true;
                rfvDocumentName.Enabled = true;
            }
            else
            {
                txtDocumentName.Visible = false;
                rfvDocumentName.Enabled = false;
            }
        }

        /// <summary>
        /// Verificar si los elementos del grid están checados.
        /// </summary>
        public void CheckGrid()
        {
            // Restores saved ticks after binding; with no positive header id nothing is read and
            // every box keeps its bound state.
            LoginInfo loginfo = LoginInfo.CurrentLoginInfo;
            DocumentAuditedBLL docBLL = new DocumentAuditedBLL(loginfo);
            IList<DocumentAudited> lstDocAudit = new List<DocumentAudited>();
            if (!string.IsNullOrEmpty(hdnIdAuditXDocumenType.Value) && int.Parse(hdnIdAuditXDocumenType.Value) > 0)
            {
                lstDocAudit = docBLL.SelectDocumentByAuditXDoxumentType(int.Parse(hdnIdAuditXDocumenType.Value));
                if (lstDocAudit.Count > 0)
                {
                    // Each row is compared with every saved record by IdAttachmentType, so work
                    // grows as rows times records; a record with no matching row is ignored, and
                    // the check box is found again for each record.
                    for (int index = 0; index < grdAudit.Rows.Count; index++)
                    {
                        foreach (DocumentAudited obj in lstDocAudit)
                        {
                            int idAttachmentType = (int)grdAudit.DataKeys[index].Values["IdAttachmentType"];
                            CheckBox chk = (CheckBox)grdAudit.Rows[index].Cells[5].FindControl("chkReceived");
                            if (idAttachmentType == obj.IdAttachmentType)
                            {
                                chk.Checked = true;
                                // On the Other row, a matched record with an id of zero or less
                                // and a name restores the typed text and shows the box; the
                                // validator is enabled only if the row template contains it.
                                if (obj.IdAttachmentType <= 0 && !string.IsNullOrEmpty(obj.DocumentName))
                                {
                                    TextBox txtDocumentName = (TextBox)grdAudit.Rows[index].Cells[4].FindControl("txtDocumentName");
                                    txtDocumentName.Text = obj.DocumentName;
                                    txtDocumentName.Visible = true;
                                    RequiredFieldValidator rfvDocumentName = (RequiredFieldValidator)grdAudit.Rows[index].Cells[4].FindControl("rfvDocumentName");
                                    if (rfvDocumentName != null)
                                    {
                                        rfvDocumentName.Enabled = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Método para validar si ya se tiene que añadir un documento por defecto 
        /// dependiendo del tipo de documento POE. PortEntry
        /// </summary>
        public void ValidatePortEntryDocument(AuditXDocumentType objAuditXDocumentType)
        {
            // Marks the port-entry attachment as received by default, but only when the POE
            // document type, the attachment type keyed PortEntry and a documentary audit setting
            // for that pair in the user's company all exist; any lookup returning null ends the
            // method without writing.
            LoginInfo loginfo = LoginInfo.CurrentLoginInfo;
            DocumentaryAudit objDocumentaryAudit = new DocumentaryAudit();
            DocumentaryAuditBLL docAuditBLL = new DocumentaryAuditBLL(loginfo);
            DocumentTypeBLL docTypeBLL = new DocumentTypeBLL(loginfo);
            MLDDocumentType objDocType = new MLDDocumentType();
            objDocType.Code = "POE";
            MLDDocumentType objMLD = new MLDDocumentType();
            objMLD = docTypeBLL.SelectDocumentType(objDocType);
            if (objMLD != null)
            {
                AttachmentTypeBLL attTypeBLL = new AttachmentTypeBLL(loginfo);
                AttachmentTypeFinder attTypeFinder = new AttachmentTypeFinder();
                attTypeFinder.Key = "PortEntry";
                //POE (CartaporteDigitalizada)
                AttachmentType objAtt = new AttachmentType();
                
                objAtt = attTypeBLL.SelectAttachmentTypeByKey(attTypeFinder);
                if (objAtt!=null)
                {
                    objDocumentaryAudit.IdDocumentType = objMLD.IdDocumentType;
                    objDocumentaryAudit.IdAttachmentType = objAtt.IdAttachmentType;
                    objDocumentaryAudit.IdCompany = loginfo.IdCompany;
                    DocumentaryAudit objRes = new DocumentaryAudit();
                    objRes = docAuditBLL.DocumentaryAuditByIdAttachmenType(objDocumentaryAudit);
                    if (objRes!=null)
                    {
                        DocumentAudited objDocAudit;
                        DocumentAudited objRest = new DocumentAudited();
                        DocumentAuditedBLL docAudBLL;
                        // With an existing header, the default row is inserted only if it is
                        // missing, so repeated page loads do not duplicate it.
                        if (objAuditXDocumentType!=null)
                        {
                            //es necesario solo insertar el nuevo documento al grupo already created
                            objDocAudit = new DocumentAudited();
                            objRest = new DocumentAudited();
                            docAudBLL = new DocumentAuditedBLL(loginfo);
                            objDocAudit.IdAuditXDocumentType = objAuditXDocumentType.IdAuditXDocumentType;
                            objDocAudit.IdAttachmentType = objAtt.IdAttachmentType;
                            objRest = docAudBLL.SelectDocumentByIdAttachmentType(objDocAudit);
                            if (objRest == null)
                            {
                                //no existe POE dentro de las auditorias.. se deberá insertar
                                objDocAudit.ModifiedUser = loginfo.Login;
                                objDocAudit.ModifiedDate = DateTime.Now;
                                docAudBLL.InsertDocumentAudited(objDocAudit);
                            }
                           
                        }
                        else
                        {
                            //primera auditoria – PortEntry
                            AuditXDocumentType obj = new AuditXDocumentType();
                            // Without a header, one is created first using the type id from
                            // hdnIdDocumentType, and its id is stored in the hidden field so
                            // CheckGrid and later Apply treat the audit as existing; the default
                            // row is inserted only if the returned id is positive.
                            AuditXDocumentTypeBLL objBLL = new AuditXDocumentTypeBLL(loginfo);
                            obj.IdCompany = loginfo.IdCompany;
                            obj.ModifiedUser = loginfo.Login;
                            obj.IdDocumentType = int.Parse(hdnIdDocumentType.Value);
                            obj.IdDocumentReference = IdDocumentReference;
                            obj.ReceivedBy = loginfo.Login;
                            if (!string.IsNullOrEmpty(txtFecha.Text))
                                obj.CreatedDate = Convert.ToDateTime(txtFecha.Text);
                            obj.ModifiedDate = DateTime.Now;
                            hdnIdAuditXDocumenType.Value = objBLL.InsertAuditXDocumentType(obj).ToString();
                            if (int.Parse(hdnIdAuditXDocumenType.Value) > 0)
                            {
                                objDocAudit = new DocumentAudited();
                                objRest = new DocumentAudited();
                                docAudBLL = new DocumentAuditedBLL(loginfo);
                                objDocAudit.IdAuditXDocumentType = int.Parse(hdnIdAuditXDocumenType.Value);
                                objDocAudit.IdAttachmentType = objAtt.IdAttachmentType;
                                objDocAudit.ModifiedUser = loginfo.Login;
                                objDocAudit.ModifiedDate = DateTime.Now;
                                docAudBLL.InsertDocumentAudited(objDocAudit);
                            }
                        }

                    }
                }

            }
        }

        /// <summary>
        /// Método para validar si ya se tiene que añadir un documento por defecto 
        /// dependiendo del tipo de documento TRA. Trafico
        /// </summary>
        public void ValidateTraficDocument(AuditXDocumentType objAuditXDocumentType)
        {
            // Mirrors ValidatePortEntryDocument for the TRA type and the attachment type keyed
            // Trafico: the same three lookups gate it, an existing header gets the default row
            // only when missing, and otherwise a header is created and its id stored before the
            // row is inserted.
            LoginInfo loginfo = LoginInfo.CurrentLoginInfo;
            DocumentaryAudit objDocumentaryAudit = new DocumentaryAudit();
            DocumentaryAuditBLL docAuditBLL = new DocumentaryAuditBLL(loginfo);
            DocumentTypeBLL docTypeBLL = new DocumentTypeBLL(loginfo);
            MLDDocumentType objDocType = new MLDDocumentType();
            objDocType.Code = "TRA";
            MLDDocumentType objMLD = new MLDDocumentType();
            objMLD = docTypeBLL.SelectDocumentType(objDocType);
            if (objMLD != null)
            {
                AttachmentTypeBLL attTypeBLL = new AttachmentTypeBLL(loginfo);
                AttachmentTypeFinder attTypeFinder = new AttachmentTypeFinder();
                attTypeFinder.Key = "Trafico";
                AttachmentType objAtt = new AttachmentType();
                objAtt = attTypeBLL.SelectAttachmentTypeByKey(attTypeFinder);
                if (objAtt!=null)
                {
                    objDocumentaryAudit.IdDocumentType = objMLD.IdDocumentType;
                    objDocumentaryAudit.IdAttachmentType = objAtt.IdAttachmentType;
                    objDocumentaryAudit.IdCompany = loginfo.IdCompany;
                    DocumentaryAudit objRes = new DocumentaryAudit();
                    objRes = docAuditBLL.DocumentaryAuditByIdAttachmenType(objDocumentaryAudit);
                    if (objRes!=null)
                    {
                        DocumentAudited objDocAudit;
                        DocumentAudited objRest = new DocumentAudited();
                        DocumentAuditedBLL docAudBLL;
                        if (objAuditXDocumentType!=null)
                        {
                            //es necesario solo insertar el nuevo documento al grupo already created
                            objDocAudit = new DocumentAudited();
                            objRest = new DocumentAudited();
                            docAudBLL = new DocumentAuditedBLL(loginfo);
                            objDocAudit.IdAuditXDocumentType = objAuditXDocumentType.IdAuditXDocumentType;
                            objDocAudit.IdAttachmentType = objAtt.IdAttachmentType;
                            objRest = docAudBLL.SelectDocumentByIdAttachmentType(objDocAudit);
                            if (objRest == null)
                            {
                                //no existe TRA dentro de las auditorias.. se deberá insertar
                                objDocAudit.ModifiedUser = loginfo.Login;
                                objDocAudit.ModifiedDate = DateTime.Now;
                                docAudBLL.InsertDocumentAudited(objDocAudit);
                            }
                        }
                        else
                        {
                            //primera auditoria – TRA
                            AuditXDocumentType obj = new AuditXDocumentType();
                            AuditXDocumentTypeBLL objBLL = new AuditXDocumentTypeBLL(loginfo);
                            obj.IdCompany = loginfo.IdCompany;
                            obj.ModifiedUser = loginfo.Login;
                            // hdnIdDocumentType must already hold a numeric id here, which
                            // LoadAudit sets before calling this method.
                            obj.IdDocumentType = int.Parse(hdnIdDocumentType.Value);
                            obj.IdDocumentReference = IdDocumentReference;
                            obj.ReceivedBy = loginfo.Login;
                            if (!string.IsNullOrEmpty(txtFecha.Text))
                                obj.CreatedDate = Convert.ToDateTime(txtFecha.Text);
                            obj.ModifiedDate = DateTime.Now;
                            hdnIdAuditXDocumenType.Value = objBLL.InsertAuditXDocumentType(obj).ToString();
                            if (int.Parse(hdnIdAuditXDocumenType.Value) > 0)
                            {
                                objDocAudit = new DocumentAudited();
                                objRest = new DocumentAudited();
                                docAudBLL = new DocumentAuditedBLL(loginfo);
                                objDocAudit.IdAuditXDocumentType = int.Parse(hdnIdAuditXDocumenType.Value);
                                objDocAudit.IdAttachmentType = objAtt.IdAttachmentType;
                                objDocAudit.ModifiedUser = loginfo.Login;
                                objDocAudit.ModifiedDate = DateTime.Now;
                                docAudBLL.InsertDocumentAudited(objDocAudit);
                            }
                        }
                    }
                }

            }
        }

        #endregion
    }
}
