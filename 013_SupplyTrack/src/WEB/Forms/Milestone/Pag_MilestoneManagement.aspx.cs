/*
 * Lets a user pick a company and supplier, choose an action, list that supplier's documents and
 * milestone configurations, and then apply the action to the chosen documents. The chosen company
 * and supplier ids are kept across postbacks in ViewState through IdCompany and IdSupplier, and
 * every BLL lookup on the page filters by them. On the first request the company combo loads, and
 * it cascades into the supplier combo and the program-configuration grid. btnSearch sets which
 * panels are visible and either reloads the document and configuration lists or fills one of three
 * read-only query grids. btnApply checks the fields and then runs generateMilestones, which writes
 * an HTML progress log into lblResults.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web.UI.WebControls;
using Brimelor.Shared.Enums;
using Brimelor.Shared.Tools;
using SupplyTrack.BLL;
using SupplyTrack.Enums;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_MilestoneManagement : SupplyTrackPage
    {
        #region Properties

        /// <summary>
        /// Supplier id kept in ViewState so it survives postbacks; -1 means no supplier. Both the
        /// setter and the getter fold zero and negative values into -1, so a stored 0 reads back as
        /// -1.
        /// </summary>
        protected int IdSupplier
        {
            get
            {
                // A missing ViewState entry, for example on the first request before any supplier
                // is chosen, also yields -1.
                int val = (ViewState["IdSupplier"] != null) ? (int)ViewState["IdSupplier"] : -1;
                return val > 0 ? val : -1;
            }
            set
            {
                // Stores -1 for any value that is not positive, such as 0 or -5, so callers test
                // for one sentinel only.
                ViewState["IdSupplier"] = (value > 0) ? value : -1;
            }
        }

        /// <summary>
        /// Company id kept in ViewState in the same way as IdSupplier; -1 means none, and no value
        /// of zero or below is ever stored as given.
        /// </summary>
        protected int IdCompany
        {
            get
            {
                int val = (ViewState["IdCompany"] != null) ? (int)ViewState["IdCompany"] : -1;
                return val > 0 ? val : -1;
            }
            set
            {
                ViewState["IdCompany"] = (value > 0) ? value : -1;
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Label texts are set on every request. Combos and the program grid are filled only on the
        /// first load, so a postback keeps the user's selections.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            SetLabelsText();

            if (!IsPostBack)
            {
                // FillCompanyCombo selects the first company and calls the company-change handler,
                // which already binds grdConfigProgram once; the next line binds it a second time
                // with the same ids.
                FillCompanyCombo();
                FillGridMilestoneConfigProgram();
            }
        }

        /// <summary>
        /// Runs when the document type changes. It rebuilds the available-document list and the
        /// milestone checkboxes only when a supplier is selected.
        /// </summary>
        protected void docTypeChanged(object sender, System.EventArgs e)
        {
            if (ValidFields("docTypes"))
            {
                FillListBox();
                FillListBoxMilestones();
            }
        }

        /// <summary>
        /// Runs the selected action on the documents in lstAddedDocuments and shows a step-by-step
        /// HTML log. An exception from any step ends the run, but the log written so far is still
        /// shown above the error text.
        /// </summary>
        protected void btnApply_Click(object sender, EventArgs e)
        {
            lblResults.Text = string.Empty;
            lblDocsMessage.Text = string.Empty;
            StringBuilder finalString = new StringBuilder();

            // Set on a failed validation, on an empty added-documents list, or on any exception;
            // it keeps the closing "Done" line out of the log.
            bool errors = false;

            try
            {
                if (ValidFields("Apply"))
                {
                    if (lstAddedDocuments.Items.Count > 0)
                    {
                        // The radio value picks the document type handed to generateMilestones. An
                        // unknown value writes only this heading and still ends with "Done".
                        finalString.AppendLine("<br />Starting the process: <br /><br />");
                        switch (radioDocTypes.SelectedValue)
                        {
                            case "PurchaseOrder":
                                generateMilestones(DocumentGeneralType.PurchaseOrder, finalString);
                                break;

                            case "PurchaseOrderRelease":
                                generateMilestones(DocumentGeneralType.PurchaseOrderRelease, finalString);
                                break;

                            case "TransportDocument":
                                generateMilestones(DocumentGeneralType.TransportDocument, finalString);
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        // With no documents added, lblResults stays empty and the message goes to
                        // the documents label instead.
                        errors = true;
                        lblDocsMessage.Text += Resources.Errors.SelectDocument;
                        lblDocsMessage.Visible = true;
                    }
                }
                else
                    errors = true;
            }
            catch (Exception ex)
            {
                // Catches everything, including errors thrown inside generateMilestones (a missing
                // direction value or a failed confirmation, for example), and appends the
                // exception message as plain text.
                errors = true;
                finalString.AppendLine("Fatal Error: <br />");
                finalString.AppendLine(ex.Message);
            }

            if (!errors)
            {
                finalString.AppendLine("<br />Done<br />");
            }

            lblResults.Text = finalString.ToString();
        }

        /// <summary>
        /// Moves every selected item from the available list to the added list. The selected items
        /// are first gathered in a temporary ListBox, because removing items while walking the
        /// source list by index would shift the remaining indexes.
        /// </summary>
        protected void btnAddDocument_Click(object sender, System.EventArgs e)
        {
            var listBox = new System.Web.UI.WebControls.ListBox();
            int counter = lstDocuments.Items.Count;
            for (int index = 0; index < counter; index++)
            {
                if (lstDocuments.Items[index].Selected)
                    listBox.Items.Add(lstDocuments.Items[index]);
            }
            // The same ListItem objects move across, so they still carry their Selected flag; that
            // is why both lists are cleared of selection afterwards.
            foreach (System.Web.UI.WebControls.ListItem item in listBox.Items)
            {
                lstAddedDocuments.Items.Add(item);
                lstDocuments.Items.Remove(item);
            }

            //Clearing lists selected
            lstDocuments.SelectedIndex = -1;
            lstAddedDocuments.SelectedIndex = -1;

            // The temporary ListBox only served as a holding collection and is never added to the
            // page.
            listBox.Dispose();
        }

        /// <summary>
        /// Reverse of btnAddDocument_Click: selected added documents go back to the available list,
        /// gathered first for the same index-shift reason.
        /// </summary>
        protected void btnDeleteDocument_Click(object sender, System.EventArgs e)
        {
            var listBox = new System.Web.UI.WebControls.ListBox();
            int counter = lstAddedDocuments.Items.Count;
            for (int index = 0; index < counter; index++)
            {
                if (lstAddedDocuments.Items[index].Selected)
                    listBox.Items.Add(lstAddedDocuments.Items[index]);
            }
            foreach (System.Web.UI.WebControls.ListItem item in listBox.Items)
            {
                lstDocuments.Items.Add(item);
                lstAddedDocuments.Items.Remove(item);
            }

            //Clearing lists selected
            lstDocuments.SelectedIndex = -1;
            lstAddedDocuments.SelectedIndex = -1;

            listBox.Dispose();
        }

        /// <summary>
        /// Rebuilds the milestone checkbox list so that configurations flagged as exceptions appear
        /// or disappear. This resets the checked items to only the first entry.
        /// </summary>
        protected void chkShowExceptions_Check(object sender, System.EventArgs e)
        {
            FillListBoxMilestones();
        }

        /// <summary>
        /// Company change handler. FillCompanyCombo also calls it directly with null EventArgs,
        /// which works because neither argument is read.
        /// </summary>
        protected void onIndexChanged_txtCompany(object sender, System.EventArgs e)
        {
            // The document lists belong to the old company, so they are emptied before anything
            // else.
            ClearListDocuments();

            int idCompany = -1;

            // A non-numeric value or a value of zero or below leaves IdCompany and the supplier
            // combo unchanged and shows the invalid-company message.
            if (int.TryParse(companyCombo.SelectedValue, out idCompany))
            {
                if (idCompany > 0)
                {
                    IdCompany = idCompany;

                    EntidadBLL entidadBLL = new EntidadBLL(getLoginInfo());
                    // Loads the entities under the selected company filtered by type 'P'; each one
                    // becomes a supplier option labelled "name ( number )".
                    IList<Entidad> allEntities = entidadBLL.SelectAllEntitiesByType(new EntidadFinder { IdEntidadP = IdCompany, Tipo = 'P' });

                    var listVar = from x in allEntities
                                  select new me<int, string>(x.IdEntidad, string.Format("{0} ( {1} )", x.RazonSocial, x.NumeroEntidad));

                    // These field names are read from each projected item when DataBind runs, so
                    // they must match its property names.
                    comboSuppliers.DataTextField = "FullDescription";
                    comboSuppliers.DataValueField = "idEntidad";
                    comboSuppliers.DataSource = listVar;
                    comboSuppliers.DataBind();

                    // The first supplier is preselected and stored. If no suppliers come back,
                    // IdSupplier keeps whatever value it held before.
                    if (comboSuppliers.Items.Count > 0)
                    {
                        comboSuppliers.SelectedIndex = 0;
                        IdSupplier = int.Parse(comboSuppliers.SelectedValue);
                    }

                    // Rebinds the program grid for the new company and the supplier chosen above.
                    FillGridMilestoneConfigProgram();
                }
                else
                {
                    lblMensajesEntidad.Text = Resources.Errors.InvalidCompany;
                }
            }
            else
            {
                lblMensajesEntidad.Text = Resources.Errors.InvalidCompany;
            }
        }

        /// <summary>
        /// Applies the chosen action: it shows that action's panels and loads their data. int.Parse
        /// below needs the supplier combo to hold a numeric selected value, otherwise it throws.
        /// </summary>
        protected void btnSearch_Click(object sender, System.EventArgs e)
        {
            lblMensajesEntidad.Text = string.Empty;
            IdSupplier = int.Parse(comboSuppliers.SelectedValue);

            if (radioActioninApply.SelectedItem != null)
            {
                // The three document-based actions set their own panel visibility and then jump to
                // "NotQuery", which reloads the document list, the program grid and the milestone
                // checkboxes for all three.
                switch (radioActioninApply.SelectedValue)
                {
                    case "SendApprovals":
                        milestoneConfig.Visible = true;
                        documentsSearch.Visible = true;
                        divconfigProgram.Visible = false;
                        divQueryProgrammed.Visible = false;
                        divMilestones.Visible = false;
                        divQueryApproval.Visible = false;
                        // goto case shares the reload steps below instead of repeating them in
                        // each of the three cases.
                        goto case "NotQuery";

                    case "CreateMilestones":
                        milestoneConfig.Visible = true;
                        documentsSearch.Visible = true;
                        divconfigProgram.Visible = false;
                        divQueryProgrammed.Visible = false;
                        divMilestones.Visible = false;
                        divQueryApproval.Visible = false;
                        goto case "NotQuery";

                    case "ProgramMilestones":
                        milestoneConfig.Visible = false;
                        documentsSearch.Visible = true;
                        divconfigProgram.Visible = true;
                        divQueryProgrammed.Visible = false;
                        divMilestones.Visible = false;
                        divQueryApproval.Visible = false;
                        goto case "NotQuery";

                    // The programmed-milestone grid is filled first, and then only its panel is
                    // made visible.
                    case "QueryProgramMilestones":
                        FillMilestoneProgramedGrid();
                        divQueryProgrammed.Visible = true;
                        milestoneConfig.Visible = false;
                        documentsSearch.Visible = false;
                        divconfigProgram.Visible = false;
                        divMilestones.Visible = false;
                        divQueryApproval.Visible = false;
                        break;

                    // Shared tail for the document actions. Clearing runs first so documents of
                    // the previous supplier do not remain in either list.
                    case "NotQuery":
                        ClearListDocuments();
                        FillGridMilestoneConfigProgram();
                        FillListBox();
                        FillListBoxMilestones();
                        break;

                    case "QueryMilestones":
                        divMilestones.Visible = true;
                        milestoneConfig.Visible = false;
                        documentsSearch.Visible = false;
                        divconfigProgram.Visible = false;
                        divQueryProgrammed.Visible = false;
                        divQueryApproval.Visible = false;
                        FillMilestonesGrid();                        
                        break;

                    case "QueryMilestonesApprovals":
                        FillMilestonesApprovalsGrid();
                        divQueryApproval.Visible = true;
                        divQueryProgrammed.Visible = false;
                        milestoneConfig.Visible = false;
                        documentsSearch.Visible = false;
                        divconfigProgram.Visible = false;
                        divMilestones.Visible = false;
                        break;

                    // Any other radio value only shows a message and leaves the panels as they
                    // were.
                    default:
                        lblMensajesEntidad.Text = @"Not implemented yet! :3";
                        break;
                }
            }
            else
            {
                lblMensajesEntidad.Text = Resources.SupplyTrack.SelectEvent;
            }
        }

        /// <summary>
        /// Refills the programmed-milestone grid when the inactive filter checkbox changes.
        /// </summary>
        protected void chkGetInactiveProgrammed_Changed(object sender, EventArgs e)
        {
            FillMilestoneProgramedGrid();
        }

        /// <summary>
        /// Refills the approvals grid when its inactive filter checkbox changes.
        /// </summary>
        protected void chkGetInactiveApproval_Changed(object sender, EventArgs e)
        {
            FillMilestonesApprovalsGrid();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns false when no supplier is selected. It also returns false when the action is
        /// ProgramMilestones, source is "Apply" and the start-date text box is empty. As a side
        /// effect it clears the entity and grid message labels, so each call wipes messages from
        /// earlier calls.
        /// </summary>
        private bool ValidFields(string source)
        {
            bool retVal = true;
            lblMensajesEntidad.Text = string.Empty;
            lblMsjsGrid.Text = string.Empty;
            lblMsjsGrid.Visible = false;

            if (comboSuppliers.SelectedItem == null)
            {
                lblMensajesEntidad.Text += "Please fill the fields for company and supplier";
                retVal = false;
            }

            // Only the "Apply" caller checks the start date. "docTypes" and "FillingListBox" check
            // only for a supplier.
            if (radioActioninApply.SelectedValue == "ProgramMilestones" && source == "Apply")
            {
                DateTime initDateProg;
                // Only an empty text box reaches the TryParse; parsing an empty string always
                // fails, so the message is shown. Non-empty text is not parsed here.
                if (string.IsNullOrEmpty(txtStartDate.Text))
                {
                    initDateProg = new DateTime();
                    if (!DateTime.TryParse(txtStartDate.Text, out initDateProg))
                    {
                        lblMsjsGrid.Text = "Please select an start date for program";
                        lblMsjsGrid.Visible = true;
                        retVal = false;
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Reads the localized captions from resources on every request.
        /// </summary>
        private void SetLabelsText()
        {
            lblCompany.Text = Resources.SupplyTrack.Company;
            lblProveedorCliente.Text = Resources.SupplyTrack.Supplier;
            lblDateIni.Text = Resources.SupplyTrack.DateInitial;
            lblDateEnd.Text = Resources.SupplyTrack.DateEnd;
            lblAvilableDocs.Text = Resources.SupplyTrack.AvailableDocs;
            lblAddedDocs.Text = Resources.SupplyTrack.SelectedDocs;
            // The two leading non-breaking spaces indent the section titles in the rendered HTML.
            lblmilestoneConfig.Text = "&nbsp;&nbsp;" + Resources.SupplyTrack.MilestoneConfiguration;
            lblmilestoneConfigProgram.Text = "&nbsp;&nbsp;" + Resources.SupplyTrack.MilestoneProgram;
            lblDocs.Text = "&nbsp;&nbsp;" + Resources.SupplyTrack.Documents;
            lblQueryMilestoneProgram.Text = "&nbsp;&nbsp;" + Resources.SupplyTrack.MilestoneProgrammed;
            lblQueryMilestones.Text = "&nbsp;&nbsp;" + Resources.SupplyTrack.TitleMilestones;
            lblQueryMilestoneApproval.Text = "&nbsp;&nbsp;" + Resources.SupplyTrack.TitleMilestoneApproval;
        }

        /// <summary>
        /// Empties both document lists and the results log; the supplier and company selections are
        /// left alone.
        /// </summary>
        private void ClearListDocuments()
        {
            lstDocuments.Items.Clear();
            lstAddedDocuments.Items.Clear();
            lblResults.Text = string.Empty;
        }

        /// <summary>
        /// Loads documents of the selected type for IdCompany and IdSupplier within the date range
        /// in txtFecOrdenIni and txtFecOrdenFin. Both lists are cleared first, so changing type
        /// also drops any documents the user had already added.
        /// </summary>
        private void FillListBox()
        {
            lblDocsMessage.Text = string.Empty;
            ClearListDocuments();

            if (ValidFields("FillingListBox"))
            {
                try
                {
                    // A doc-type value that matches no case leaves the list empty without a
                    // message.
                    switch (radioDocTypes.SelectedValue)
                    {
                        case "PurchaseOrder":
                            OrdenCompraBLL ordenCompraBLL = new OrdenCompraBLL(getLoginInfo());
                            var listPurchaseOrders = ordenCompraBLL.GetPurchaseOrdersByCompanyAndSupplier(new OrdenFinder
                            {
                                IdCompania = IdCompany,
                                IdProveedor = IdSupplier,
                                StartDate = Transform.ToDateTime(txtFecOrdenIni.Text),
                                EndDate = Transform.ToDateTime(txtFecOrdenFin.Text)
                            });

                            // The text and value field names must match properties of the returned
                            // objects; the value field is the id that generateMilestones later
                            // parses with int.Parse.
                            lstDocuments.DataTextField = "numeroOrden";
                            lstDocuments.DataValueField = "idOrden";
                            lstDocuments.DataSource = listPurchaseOrders;
                            lstDocuments.DataBind();
                            break;
                        case "PurchaseOrderRelease":
                            ReleaseBLL releaseBLL = new ReleaseBLL(getLoginInfo());
                            var listReleases = releaseBLL.SelectAllReleasesByCompanyAndSupplier(new ReleaseFinder
                            {
                                IdCompany = IdCompany,
                                IdSupplier = IdSupplier,
                                InitialEventDate = Transform.ToDateTime(txtFecOrdenIni.Text),
                                EndEventDate = Transform.ToDateTime(txtFecOrdenFin.Text)
                            });

                            lstDocuments.DataTextField = "number";
                            lstDocuments.DataValueField = "idRelease";
                            lstDocuments.DataSource = listReleases;
                            lstDocuments.DataBind();
                            break;
                        case "TransportDocument":
                            DocumentoTransporteBLL documentoTransporteBLL = new DocumentoTransporteBLL(getLoginInfo());
                            var listTrasportDocuments = documentoTransporteBLL.SelectTransportDocumentByCompanyAndSupplier(new DocumentoTransporteFinder
                            {
                                IdCompania = IdCompany,
                                IdSupplierCustomer = IdSupplier,
                                FechaSalidaInit = Transform.ToDateTime(txtFecOrdenIni.Text),
                                FechaSalidaEnd = Transform.ToDateTime(txtFecOrdenFin.Text)
                            });

                            lstDocuments.DataTextField = "guia1";
                            lstDocuments.DataValueField = "idDocumentoTransporte";
                            lstDocuments.DataSource = listTrasportDocuments;
                            lstDocuments.DataBind();
                            break;
                    }
                }
                catch (SupplyTrackValidationException ex)
                {
                    // Validation errors from the BLL are shown as they are; any other exception is
                    // logged and replaced by a generic message.
                    lblDocsMessage.Text = ex.Message;
                }
                catch (Exception ex)
                {
                    ErrorLogBLL.InsertErrorLog(ex, getLoginInfo());
                    lblDocsMessage.Text = Resources.Errors.UnknownError;
                }
            }
        }

        /// <summary>
        /// Rebuilds the milestone-configuration checkboxes for the current company and supplier,
        /// showing each one as "Description / Code" with Code as its value. Configs flagged as
        /// exceptions are listed only when chkShowExceptions is checked.
        /// </summary>
        private void FillListBoxMilestones()
        {
            lblMilestoneConfigMessages.Text = string.Empty;
            chkBoxMilestonesConfig.Items.Clear();
            try
            {
                MilestoneConfigBLL configBLL = new MilestoneConfigBLL(getLoginInfo());
                // The supplier's operation type becomes the Inbound filter, so only configs in the
                // supplier's direction come back.
                bool? direction = configBLL.GetOperationTypeBySupplierCustomer(IdSupplier);

                IList<MilestoneConfig> milestoneConfigs = configBLL.Select(new MilestoneConfigFinder()
                {
                    IdCompany = IdCompany,
                    IdSupplierCustomer = IdSupplier,
                    Inbound = direction,
                });

                // An empty result is turned into a SupplyTrackUnhandledException so the catch
                // below shows the "No milestones configurations found" text.
                if (milestoneConfigs.Count > 0 && milestoneConfigs != null)
                {
                    foreach (var item in milestoneConfigs)
                    {
                        // Exception must hold a value for every config; .Value throws on a null,
                        // and the general catch then shows the unknown-error message.
                        if (!item.Exception.Value)
                        {
                            chkBoxMilestonesConfig.Items.Add(new ListItem
                            {
                                Text = item.Description + " / " + item.Code,
                                Value = item.Code
                            });
                        }
                        else
                        {
                            if (chkShowExceptions.Checked)
                            {
                                chkBoxMilestonesConfig.Items.Add(new ListItem
                                {
                                    Text = item.Description + " / " + item.Code,
                                    Value = item.Code
                                });
                            }
                        }
                    }
                }
                else
                {
                    throw new SupplyTrackUnhandledException("No milestones configurations found");
                }

                // Preselects the first config, so Apply always has at least one checked code
                // unless the user unchecks it.
                if (chkBoxMilestonesConfig.Items.Count > 0)
                    chkBoxMilestonesConfig.SelectedIndex = 0;
            }
            catch (SupplyTrackUnhandledException ex)
            {
                lblMilestoneConfigMessages.Text = ex.Message;
            }
            catch (System.Exception)
            {
                lblMilestoneConfigMessages.Text = Resources.Errors.UnknownError;
            }
        }

        /// <summary>
        /// Runs the apply action for docType. It first gets or creates a DocumentReference for
        /// every added document. For SendApprovals or CreateMilestones it pairs each reference with
        /// each checked config; for ProgramMilestones it instead creates the program rows. Each
        /// step is written to output as HTML.
        /// </summary>
        private void generateMilestones(DocumentGeneralType docType, StringBuilder output)
        {
            LoginInfo loginInfo = getLoginInfo();

            DocumentReferenceBLL documentReferenceBLL = new DocumentReferenceBLL(loginInfo);
            MilestoneConfirmationBLL milestoneConfirmationBLL = new MilestoneConfirmationBLL(loginInfo);
            MilestoneConfigBLL milestoneConfigBLL = new MilestoneConfigBLL(loginInfo);
            MilestoneBLL milestoneBLL = new MilestoneBLL(loginInfo);
            List<DocumentReference> listDocumentReferences = new List<DocumentReference>();
            List<MilestoneConfig> listMilestoneConfig = new List<MilestoneConfig>();
            DocumentReference objDocumentReference;

            //Getting all document refereces
            output.AppendLine("Getting document references...<br />");
            // Each list value is parsed as an integer document id, the value field bound in
            // FillListBox.
            foreach (ListItem lstItemAdd in lstAddedDocuments.Items)
            {
                objDocumentReference = documentReferenceBLL.EnsureReference(docType, int.Parse(lstItemAdd.Value));
                listDocumentReferences.Add(objDocumentReference);
            }

            // FindByValue returns null when no item has that value, so the radio list must contain
            // "ProgramMilestones", "SendApprovals" and "CreateMilestones" for these checks to
            // work.
            if (!radioActioninApply.Items.FindByValue("ProgramMilestones").Selected)
            {
                //Getting all milestone configs
                output.AppendLine("Searching milestone codes...<br />");
                foreach (ListItem itemcheckbox in chkBoxMilestonesConfig.Items)
                {
                    if (itemcheckbox.Selected)
                    {
                        MilestoneConfigBLL milestoneConfigBLL1 = new MilestoneConfigBLL(loginInfo);
                        MilestoneConfigFinder milestoneConfigFinder = new MilestoneConfigFinder();
                        // direction.Value below throws when the supplier has no operation type;
                        // that exception reaches btnApply_Click and is logged as a fatal error.
                        bool? direction = milestoneConfigBLL1.GetOperationTypeBySupplierCustomer(IdSupplier);
                        var activeStatusType = true;

                        // Looks up the active config for the checked code in the user's culture; a
                        // code with no active config is reported and skipped.
                        MilestoneConfig objMilestoneConfig = milestoneConfigBLL.SelectMilestoneConfigActive(itemcheckbox.Value, IdCompany, IdSupplier, direction.Value, loginInfo.Culture, activeStatusType);
                        if (objMilestoneConfig != null)
                        {
                            listMilestoneConfig.Add(objMilestoneConfig);
                            output.AppendLine(" > " + objMilestoneConfig.Code + "<br />");
                        }
                        else
                        {
                            output.AppendLine(" > Milestone Config not found for " + itemcheckbox.Value + "<br />");
                        }
                    }
                }

                //Creating approvals or milestones
                foreach (DocumentReference itemdocument in listDocumentReferences)
                {
                    // Every document is paired with every found config: 2 documents and 3 configs
                    // give 6 confirmations or 6 milestones.
                    objDocumentReference = itemdocument;
                    foreach (MilestoneConfig itemmilestone in listMilestoneConfig)
                    {
                        MilestoneConfig objConfigMilestone = itemmilestone;
                        output.AppendLine(" > " + objDocumentReference.IdDocument + " (" + objDocumentReference.DocumentType + ") / " + objConfigMilestone.Code + "<br />");
                        // The confirmation is created with its last argument set to true; the log
                        // then reports the notification as sent. A failure here is not caught
                        // locally, so it ends the whole run.
                        if (radioActioninApply.Items.FindByValue("SendApprovals").Selected)
                        {
                            output.AppendLine("Creating milestone confirmations...<br />");

                            milestoneConfirmationBLL.CreateConfirmation(objConfigMilestone, objDocumentReference, true);

                            output.AppendLine("Notification successfully sent<br /><br />");
                        }
                        else if (radioActioninApply.Items.FindByValue("CreateMilestones").Selected)
                        {
                            // For milestone creation a validation exception is written to the log
                            // and the loop goes on to the next pair; other exceptions still end
                            // the run.
                            try
                            {
                                output.AppendLine("Creating milestone...<br />");

                                milestoneBLL.CreateMilestone(objConfigMilestone, objDocumentReference, loginInfo.Login, null, -1, null, null, false);

                                output.AppendLine("Milestone " + objConfigMilestone.Code + " created<br /><br />");
                            }
                            catch (SupplyTrackValidationException ex)
                            {
                                output.AppendLine(ex.Message + "<br /><br />");
                            }
                        }
                    }
                }
            }

            // Runs only for ProgramMilestones, the branch skipped above, and sets up the checked
            // programs once per document reference.
            foreach (DocumentReference itemdocument in listDocumentReferences)
            {
                objDocumentReference = itemdocument;
                if (radioActioninApply.Items.FindByValue("ProgramMilestones").Selected == true)
                {
                    InsertMilestonesProgram(output, objDocumentReference);
                }
            }
        }

        /// <summary>
        /// Binds all companies as "name ( number )", selects the first one, and then runs the
        /// company-change handler so the suppliers and program grid follow. With no companies, a
        /// thrown SupplyTrackUnhandledException shows "There are no companies." in the entity
        /// label.
        /// </summary>
        private void FillCompanyCombo()
        {
            try
            {
                var entidadBLL = new EntidadBLL(getLoginInfo());
                IList<Entidad> allCompanies = entidadBLL.SelectAllCompanies();

                if (allCompanies.Count > 0)
                {
                    var listVar = from x in allCompanies
                                  select new me<int, string>(x.IdEntidad, string.Format("{0} ( {1} )", x.RazonSocial, x.NumeroEntidad));

                    companyCombo.DataTextField = "FullDescription";
                    companyCombo.DataValueField = "IdEntidad";
                    companyCombo.DataSource = listVar;
                    companyCombo.DataBind();

                    // IdCompany is set here and set again by the handler called next, which also
                    // checks that the value is positive.
                    companyCombo.SelectedIndex = 0;
                    IdCompany = int.Parse(companyCombo.SelectedValue);

                    onIndexChanged_txtCompany(new object(), null);
                }
                else
                {
                    throw new SupplyTrackUnhandledException("There are no companies.");
                }
            }
            catch (SupplyTrackUnhandledException ex)
            {
                lblMensajesEntidad.Text = ex.Message;
            }
            catch (System.Exception)
            {
                lblMensajesEntidad.Text = Resources.Errors.UnknownError;
            }
        }

        /// <summary>
        /// Binds the program-configuration grid to the active programs of IdCompany and IdSupplier.
        /// InsertMilestonesProgram later reads its rows, so a rebind also drops any rows the user
        /// checked. Any failure is logged as a SupplyTrackUnhandledException, and a grid message is
        /// shown.
        /// </summary>
        private void FillGridMilestoneConfigProgram()
        {
            LoginInfo objLoginInfo = getLoginInfo();
            try
            {
                MilestoneConfigProgramBLL milestoneConfigProgramBLL = new MilestoneConfigProgramBLL(objLoginInfo);
                IList<MilestoneConfigProgram> listMilestoneConfigProgram = milestoneConfigProgramBLL.
                    Select(new MilestoneConfigProgramFinder()
                    {
                        IdCompany = IdCompany,
                        IdSupplier = IdSupplier,
                        Active = true
                    });

                grdConfigProgram.DataSource = listMilestoneConfigProgram;
                grdConfigProgram.DataBind();
            }
            catch (Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(new SupplyTrackUnhandledException(ex.Message, ex), objLoginInfo);
                lblMsjsGrid.Text = Resources.Errors.MilestonesFillingGrid;
            }
        }

        /// <summary>
        /// For each checked row of grdConfigProgram, creates a programmed milestone for objDocRef
        /// that starts at cldrStartDate.SelectedDate, and logs the document number, type, source
        /// and target.
        /// </summary>
        private void InsertMilestonesProgram(StringBuilder output, DocumentReference objDocRef)
        {
            output.AppendLine("Starting the Config program set up <br />");

            MilestoneConfigProgramBLL milestoneConfigProgramBLL = new MilestoneConfigProgramBLL(getLoginInfo());
            DocumentReferenceBLL docReferenceBLL = new DocumentReferenceBLL(getLoginInfo());

            // Header and footer rows are skipped; only data rows carry the row controls.
            foreach (GridViewRow rowItem in grdConfigProgram.Rows)
            {
                if (rowItem.RowType == DataControlRowType.DataRow)
                {
                    // The controls are looked up by fixed cell position: hidden id in cell 0,
                    // checkbox in cell 1, source and target labels in cells 2 and 3. Changing the
                    // grid's column order breaks these lookups.
                    bool isChecked = ((CheckBox)rowItem.Cells[1].FindControl("chkRowProgram")).Checked;

                    if (isChecked)
                    {
                        // The reference is fetched again only to get the number and type of the
                        // real document for the log line.
                        var real = docReferenceBLL.GetReference(objDocRef.IdDocumentReference);

                        DocumentInfo objRealDocument = real.DocumentInfo;

                        // The hidden field holds the program id; int.Parse throws when the field
                        // is empty.
                        string strIdConfigProgram = ((HiddenField)rowItem.Cells[0].FindControl("hdnIdConfigProgram")).Value;
                        int idConfigProgram = int.Parse(strIdConfigProgram);
                        milestoneConfigProgramBLL.CreateMilestoneProgrammed(milestoneConfigProgramBLL.
                            GetMilestoneConfigProgramByID(idConfigProgram), objDocRef, cldrStartDate.SelectedDate);

                        string source = ((Label)rowItem.Cells[2].FindControl("lblSource")).Text;
                        string target = ((Label)rowItem.Cells[3].FindControl("lblTarget")).Text;
                        output.AppendLine(" > Program created for document: " + objRealDocument.DocumentNumber + " (" + objRealDocument.DocumentType + ")" +
                            " > Source: " + source + " / Target: " + target + "<br />");
                    }
                }
            }

            output.AppendLine("<br />");
        }

        /// <summary>
        /// Fills the programmed-milestone query grid with display rows: the document as "number
        /// (type)", the programmed type, the date as "yyyy-MM-dd HH:mm" or "-", and Active shown as
        /// "Yes" or "No". SupplyTrack errors show their own message and others a generic one.
        /// </summary>
        private void FillMilestoneProgramedGrid()
        {
            try
            {
                LoginInfo objLoginInfo = getLoginInfo();
                MilestoneConfigProgramBLL milestoneConfigProgramBLL = new MilestoneConfigProgramBLL(objLoginInfo);
                DocumentReferenceBLL docReferenceBLL = new DocumentReferenceBLL(objLoginInfo);
                MilestoneBLL milestoneBLL = new MilestoneBLL(objLoginInfo);

                // The Active filter is null while the inactive checkbox is off and true once it is
                // checked; the two values go to the BLL as given.
                bool? status = null;

                if (chkGetInactiveProgrammed.Checked)
                    status = true;

                var listMilestones = milestoneConfigProgramBLL.GetMilestonesProgramed(new MilestoneConfigProgramFinder
                {
                    IdCompany = IdCompany,
                    IdSupplier = IdSupplier,
                    Active = status
                });

                IList<MilestoneProgrammedTemp> listMilestoneTemps = new List<MilestoneProgrammedTemp>();

                // Each programmed milestone costs one more reference lookup to resolve its
                // document's number and type.
                foreach (var item in listMilestones)
                {
                    string programmedType = string.Empty;
                    DateTime? programmedDate = item.getProgrammedDate();

                    var reference = docReferenceBLL.GetReference(item.IdDocumentReference);
                    DocumentInfo objDocumentReal = reference.DocumentInfo;

                    // HoursAfterAmount takes precedence; when neither hour field is set, the Type
                    // column stays empty.
                    if (item.HoursAfterAmount != null)
                    {
                        programmedType = Resources.SupplyTrack.AfterSource;
                    }
                    else if (item.HoursBeforeDeliveryDate != null)
                    {
                        programmedType = Resources.SupplyTrack.BeforeDeliveryDate;
                    }

                    MilestoneProgrammedTemp milestoneTemp = new MilestoneProgrammedTemp
                    {
                        IDMilestoneProgrammed = item.IdMilestoneProgrammed,
                        ConfigSource = item.ConfigSourceString,
                        ConfigTarget = item.ConfigTargetString,
                        Document = objDocumentReal.DocumentNumber + " (" + objDocumentReal.DocumentType + ")",
                        Type = programmedType,
                        ProgrammedDate = programmedDate != null ? programmedDate.Value.ToString("yyyy-MM-dd HH:mm") : "-",
                        Active = item.Active ? "Yes" : "No"
                    };

                    listMilestoneTemps.Add(milestoneTemp);
                }

                grdQueryConfigProgram.DataSource = listMilestoneTemps;
                grdQueryConfigProgram.DataBind();
            }
            catch (SupplyTrackException ex)
            {
                lblMensajesEntidad.Text = ex.Message;
            }
            catch (System.Exception)
            {
                lblMensajesEntidad.Text = Resources.Errors.UnknownError;
            }
        }

        /// <summary>
        /// Fills the milestone query grid for IdCompany with IdSupplier as the target. Unlike the
        /// other grid loaders it has no try/catch, so errors propagate to btnSearch_Click.
        /// </summary>
        private void FillMilestonesGrid()
        {
            MilestoneBLL milestoneBLL = new MilestoneBLL(getLoginInfo());
            IList<Milestone> listMilestones = milestoneBLL.Select(new MilestoneFinder()
            {
                IdCompany = IdCompany,
                IdSupplierCustomerTarget = IdSupplier
            });

            // Changes the loaded objects in place, appending the notes in parentheses: description
            // "Gate" with notes "late" shows as "Gate (late)", and null notes give "Gate ()".
            for (int i = 0; i < listMilestones.Count; i++)
            {
                Milestone item = listMilestones[i];
                item.Description = item.Description + " (" + listMilestones[i].Notes + ")";
            }

            grdQueryMilestones.DataSource = listMilestones;
            grdQueryMilestones.DataBind();
        }

        /// <summary>
        /// Builds the approvals query grid from the milestone confirmations of IdCompany and
        /// IdSupplier, one display row each with the document, status, created date and the last
        /// and next reminder times. The inactive checkbox sets the FindActives filter the same way
        /// as in FillMilestoneProgramedGrid.
        /// </summary>
        private void FillMilestonesApprovalsGrid()
        {
            try
            {
                lblMensajesEntidad.Text = string.Empty;
                LoginInfo objLoginInfo = getLoginInfo();

                MilestoneConfirmationBLL milestoneConfirmationBLL = new MilestoneConfirmationBLL(objLoginInfo);
                MilestoneConfigBLL milestoneConfigBLL = new MilestoneConfigBLL(objLoginInfo);
                DocumentReferenceBLL docReferenceBLL = new DocumentReferenceBLL(objLoginInfo);
                ReasonBLL reasonBLL = new ReasonBLL(objLoginInfo);

                bool? status = null;
                if (chkGetInactiveApprovals.Checked) status = true;

                var listConfirmations = milestoneConfirmationBLL.GetConfirmationsByCompanyAndSupplier(new MilestoneConfirmationFinder
                {
                    IdCompany = IdCompany,
                    IdSupplier = IdSupplier,
                    FindActives = status
                });

                IList<MilestonesApprovalsTemp> listMilestonesApprovalsTemps = new List<MilestonesApprovalsTemp>();

                // For every confirmation the document reference and the active config are looked
                // up, and the config's reminder interval is used to work out the next reminder.
                foreach (var item in listConfirmations)
                {
                    var reference = docReferenceBLL.GetReference(item.IdDocumentReference);
                    var objDocumentReal = reference.DocumentInfo;

                    bool? active = true;
                    MilestoneConfig milestone = milestoneConfigBLL.SelectMilestoneConfigActive(item.IdMilestoneConfig, null, objLoginInfo.Culture, active);

                    Reason reasonLng = new Reason();
                    string strStatus = string.Empty;
                    string strCreated = "-";
                    string strNextReminder = "-";
                    string strLastReminder = "-";

                    if (item.IdCause != null)
                    {
                        CausaBLL causaBLL = new CausaBLL(objLoginInfo);
                        Causa objReasonApproval = new Causa
                        {
                            IdCausa = item.IdCause.Value,
                            Culture = objLoginInfo.Culture
                        };

                        objReasonApproval = causaBLL.SelectCausaLng(objReasonApproval);
                    }

                    // Status None and Rejected show the last reminder and the next one, which is
                    // the last reminder plus the config's interval. Approved shows only the
                    // created date. Any other status leaves Status empty and the dates as "-".
                    switch (item.Status)
                    {
                        case MilestoneConfirmationStatus.None:
                            strStatus = "None";
                            strCreated = item.CreatedDate.ToString("yyyy-MM-dd HH:mm");
                            if (milestone.ReminderIntervalHours != null && item.LastReminderDate != null)
                            {
                                strLastReminder = item.LastReminderDate.Value.ToString("yyyy-MM-dd HH:mm");
                                // A last reminder at 08:00 with ReminderIntervalHours 1.5 gives a
                                // next reminder at 09:30.
                                TimeSpan interval = getInterval(milestone.ReminderIntervalHours.Value);
                                strNextReminder = item.LastReminderDate.Value.Add(interval).ToString("yyyy-MM-dd HH:mm");
                            }
                            break;

                        case MilestoneConfirmationStatus.Approved:
                            strStatus = "Approved";
                            strCreated = item.CreatedDate.ToString("yyyy-MM-dd HH:mm");
                            break;

                        case MilestoneConfirmationStatus.Rejected:
                            strStatus = "Rejected";
                            strCreated = item.CreatedDate.ToString("yyyy-MM-dd HH:mm");
                            if (milestone.ReminderIntervalHours != null && item.LastReminderDate != null)
                            {
                                strLastReminder = item.LastReminderDate.Value.ToString("yyyy-MM-dd HH:mm");
                                TimeSpan interval = getInterval(milestone.ReminderIntervalHours.Value);
                                strNextReminder = item.LastReminderDate.Value.Add(interval).ToString("yyyy-MM-dd HH:mm");
                            }
                            break;
                    }

                    // One flat row of strings per confirmation; the grid binds to these property
                    // names.
                    MilestonesApprovalsTemp temp = new MilestonesApprovalsTemp
                    {
                        IDApproval = item.IdMilestoneConfirmation,
                        GUID = item.GuidMilestoneConfirmation,
                        Configuration = "",
                        Document = objDocumentReal.DocumentNumber + " (" + objDocumentReal.DocumentType + ")",
                        Status = strStatus,
                        Reason = string.IsNullOrEmpty(reasonLng.Description) ? "-" : reasonLng.Description,
                        CreatedDate = strCreated,
                        LastReminder = strLastReminder,
                        NextReminder = strNextReminder,
                        Active = item.Active ? "Yes" : "No"
                    };

                    listMilestonesApprovalsTemps.Add(temp);
                }

                grdQueryApproval.DataSource = listMilestonesApprovalsTemps;
                grdQueryApproval.DataBind();
            }
            catch (SupplyTrackException ex)
            {
                lblMensajesEntidad.Text = ex.Message;
            }
            catch (System.Exception)
            {
                lblMensajesEntidad.Text = Resources.Errors.UnknownError;
            }
        }

        /// <summary>
        /// Turns a decimal number of hours into a TimeSpan, keeping whole seconds: 2.51 hours
        /// becomes 2 h 30 min 36 s.
        /// </summary>
        private static TimeSpan getInterval(decimal hours)
        {
            // Whole hours: 2.51 truncates to 2. TimeSpan accepts hours above 23, so 30.0 gives 1
            // day 6 hours.
            int hour = decimal.ToInt32(decimal.Truncate(hours));
            // decimal.ToInt32 truncates toward zero, so the fraction 0.51 gives 30.6 minutes and
            // then 30.
            int minute = decimal.ToInt32((hours - hour) * 60);
            decimal decimalSeconds = ((hours - hour) * 60);
            // The minutes left over (30.6 - 30 = 0.6) become 36 seconds, and any part of a second
            // is dropped.
            decimal seconds = (decimalSeconds - minute) * 60;
            int wholeSecond = decimal.ToInt32(decimal.Truncate(seconds));
            return new TimeSpan(hour, minute, wholeSecond);
        }
        #endregion
    }
}
