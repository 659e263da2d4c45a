/*
 * Code-behind for a company settings admin page: each Apply handler reads one section's controls
 * for the logged-in company and saves them, and the load methods read stored values back into
 * those controls. Every Apply handler builds a fresh Settings holding only the company id and that
 * section's fields, then calls the one matching SettingsBLL update method. Some handlers reload
 * their section after saving so the controls show what was stored. The documentary audit section
 * is a chain: the document type dropdown fills an attachment checklist, and its Apply button turns
 * the ticked and unticked items into audit records and a comma-terminated id list in the company
 * settings.
 */
using Brimelor.Logic;
using Brimelor.Logic.ElectronicSealLogic;
using SupplyTrack.BLL;
using SupplyTrack.BLL.ELLETEC;
using SupplyTrack.Exceptions;
using SupplyTrack.Infrastructure;
using SupplyTrack.Objects;
using SupplyTrack.Objects.ELLETEC;
using SupplyTrack.Resources;
using SupplyTrack.Utility;
using SupplyTrack.Utility.ELLETEC;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_CompanySettings : SupplyTrackPage
    {
        /// <summary>
        /// Saves the orders section. The two numeric boxes go through TryParse, so empty or
        /// non-numeric text leaves that property at whatever default Settings gives it. Text boxes
        /// are passed as typed, and checkboxes map straight to flags. Only
        /// SupplyTrackValidationException is caught here, and its message goes to lblError.
        /// </summary>
        protected void btnApplyOrders_Click(object sender, EventArgs e)
        {
            try
            {
                Settings objSettings = new Settings { IdCompany = getLoginInfo().IdCompany };

                SettingsBLL objBLL = new SettingsBLL(getLoginInfo());
                int val;
                // The same val is reused for both parses. On a failed parse the assignment is
                // skipped, so for example "abc" never reaches LongitudItemOrden.
                if (int.TryParse(txtLongitudItemOrden.Text, out val))
                    objSettings.LongitudItemOrden = val;
                if (int.TryParse(txtIncrementoItemOrden.Text, out val))
                    objSettings.IncrementoItemOrden = val;
                objSettings.EditOrder = ckbEditOrder.Checked;
                objSettings.ClosedOrderAsSpotBuy = ckbClosedOrderAsSpotBuy.Checked;
                objSettings.UsingCostCenterWS = ckbUsingCostCenterWS.Checked;
                objSettings.ActiveCostCenter = ckbActiveCostCenter.Checked;
                objSettings.DefaultEmailUserSAP = txtDefaultEmailUserSAP.Text;
                objSettings.UpdateOrderDetailItem = ckbUpdateOrderDetailItem.Checked;
                objSettings.TransformationCurrentDateReviewDate = ckbTransformationCurrentDateReviewDate.Checked;
                objSettings.MiscelaneousOrderQuantity = txtMiscelaneousOrderQuantity.Text;
                objBLL.UpdateOrdersSection(objSettings);
            }
            catch (SupplyTrackValidationException vex)
            {
                lblError.Text = vex.Message;
            }
        }

        /// <summary>
        /// Saves the entities section: one checkbox flag and the default city text, sent as typed.
        /// </summary>
        protected void btnApplyEntities_Click(object sender, EventArgs e)
        {
            try
            {
                Settings objSettings = new Settings { IdCompany = getLoginInfo().IdCompany };

                SettingsBLL objBLL = new SettingsBLL(getLoginInfo());

                objSettings.DefaultCarrierSite = ckbDefaultCarrierSite.Checked;
                objSettings.DefaultISOCity = txtDefaultISOCity.Text;
                objBLL.UpdateEntitiesSection(objSettings);
            }
            catch (SupplyTrackValidationException vex)
            {
                lblError.Text = vex.Message;
            }
        }

        /// <summary>
        /// Saves the releases section, which is five checkbox flags. No text is parsed, so
        /// validation errors can only come from UpdateReleasesSection.
        /// </summary>
        protected void btnApplyReleases_Click(object sender, EventArgs e)
        {
            try
            {
                Settings objSettings = new Settings { IdCompany = getLoginInfo().IdCompany };

                SettingsBLL objBLL = new SettingsBLL(getLoginInfo());
                objSettings.DefaultCarrierOnRelease = ckbDefaultCarrierOnRelease.Checked;
                objSettings.MostrarBotonCargarArchivo = ckbMostrarBotonCargarArchivo.Checked;
                objSettings.AutoCreateReleaseOrderOpenPO = ckbAutoCreateReleaseOrderOpenPO.Checked;
                objSettings.AutoConfirmReleaseOrder = ckbAutoConfirmReleaseOrder.Checked;
                objSettings.AutoCreateInvoiceOfReleaseOrder = ckbAutoCreateInvoiceOfReleaseOrder.Checked;
                objBLL.UpdateReleasesSection(objSettings);

            }
            catch (SupplyTrackValidationException vex)
            {
                lblError.Text = vex.Message;
            }
        }

        /// <summary>
        /// Saves the transport document section, which is a single free-text value.
        /// </summary>
        protected void btnApplyTransportDocument_Click(object sender, EventArgs e)
        {
            try
            {
                Settings objSettings = new Settings { IdCompany = getLoginInfo().IdCompany };

                SettingsBLL objBLL = new SettingsBLL(getLoginInfo());

                objSettings.TransportType = txtTransportType.Text;

                objBLL.UpdateTransportDocumentSection(objSettings);
            }
            catch (SupplyTrackValidationException vex)
            {
                lblError.Text = vex.Message;
            }
        }

        /// <summary>
        /// Saves the ERP section, which is a single enable flag.
        /// </summary>
        protected void btnEnterpriseResourcePlanning_Click(object sender, EventArgs e)
        {
            try
            {
                Settings objSettings = new Settings { IdCompany = getLoginInfo().IdCompany };

                SettingsBLL objBLL = new SettingsBLL(getLoginInfo());

                objSettings.ERPEnable = ckbERPEnable.Checked;

                objBLL.UpdateEnterpriseResourcePlanningSection(objSettings);
            }
            catch (SupplyTrackValidationException vex)
            {
                lblError.Text = vex.Message;
            }
        }

        /// <summary>
        /// Saves the invoice-fee cutoff settings after three checks: the date format,
        /// both-or-neither, and not before today. Each failed check shows a red message in
        /// lblErrorInvoicesFees, clears the date picker and its text box, and returns without
        /// saving. Unlike the other handlers, this one catches every exception type and shows it in
        /// the section's own label. A successful save reloads the section through
        /// CargarInvoicesFees.
        /// </summary>
        protected void btnApplyInvoicesFees_Click(object sender, EventArgs e)
        {
            try
            {
                // Clears any earlier message so that a successful save leaves the label empty.
                lblErrorInvoicesFees.Text = string.Empty;
                var objSettings = new Settings { IdCompany = getLoginInfo().IdCompany };
                var objBLL = new SettingsBLL(getLoginInfo());
                var provider = System.Globalization.CultureInfo.InvariantCulture;
                var dateValue = new DateTime();
                int intValue = -1;

                // Any text that is not an integer, including empty text, becomes null. No range is
                // checked here, so "45" is accepted as typed.
                if (int.TryParse(txtCutoffDay.Text, out intValue))
                {
                    objSettings.CutoffDay = intValue;
                }
                else
                {
                    objSettings.CutoffDay = null;
                }
                // Requires exactly day/month/four-digit year, then a 24-hour hour and minute,
                // under the invariant culture. Text with seconds, without the time part, or with
                // single-digit fields fails and falls through to the next checks.
                if (DateTime.TryParseExact(txtNextCutoffDay.Text, "dd/MM/yyyy HH:mm", provider, System.Globalization.DateTimeStyles.None,
                out dateValue))
                {
                    objSettings.NextCutoffDay = dateValue;
                }
                else if (string.IsNullOrEmpty(txtNextCutoffDay.Text))
                {
                    objSettings.NextCutoffDay = null;
                }
                else
                {
                    lblErrorInvoicesFees.Text = Resources.SupplyTrack.InvalidDate;
                    lblErrorInvoicesFees.ForeColor = System.Drawing.Color.Red;
                    // Resets the picker to new DateTime(), which is DateTime.MinValue, the same
                    // value CargarInvoicesFees uses for "no date".
                    dteNextCutoffDay.SelectedDate = new DateTime();
                    txtNextCutoffDay.Text = "";
                    return;
                }

                // Both-or-neither rule: exactly one of the two values set is rejected. A
                // non-numeric cutoff day becomes null, so pairing it with a valid date lands here
                // rather than on a number error.
                if ((objSettings.NextCutoffDay != null && objSettings.CutoffDay == null) || (objSettings.CutoffDay != null && objSettings.NextCutoffDay == null))
                {
                    lblErrorInvoicesFees.Text = Resources.SupplyTrack.ConfigurateBothValues;
                    lblErrorInvoicesFees.ForeColor = System.Drawing.Color.Red;
                    dteNextCutoffDay.SelectedDate = new DateTime();
                    txtNextCutoffDay.Text = "";
                    return;
                }
                // DateTime.Today is midnight, so a time earlier today still passes. Only dates on
                // previous days are rejected.
                if (objSettings.NextCutoffDay != null && objSettings.NextCutoffDay < DateTime.Today)
                {
                    lblErrorInvoicesFees.Text = Resources.SupplyTrack.DateLessThanToday;
                    lblErrorInvoicesFees.ForeColor = System.Drawing.Color.Red;
                    dteNextCutoffDay.SelectedDate = new DateTime();
                    txtNextCutoffDay.Text = "";
                    return;
                }

                objBLL.UpdateInvoicesFees(objSettings);
                // Reloads the stored values so the controls reflect what UpdateInvoicesFees kept.
                CargarInvoicesFees();
            }
            catch (Exception ex)
            {
                lblErrorInvoicesFees.Text = ex.Message;
                lblErrorInvoicesFees.ForeColor = System.Drawing.Color.Red;
            }
        }

        /// <summary>
        /// Fills the invoice-fee controls from the stored settings, using
        /// LoginInfo.CurrentLoginInfo instead of getLoginInfo(). A null cutoff day leaves
        /// txtCutoffDay unchanged rather than clearing it. A null next-cutoff date sets the picker
        /// to DateTime.MinValue. Errors go to lblError, not to the section label.
        /// </summary>
        public void CargarInvoicesFees()
        {
            try
            {
                LoginInfo InfoLogin = LoginInfo.CurrentLoginInfo;
                // This empty Settings is replaced by the SelectInvoicesFees result two lines
                // below.
                Settings Objeto = new Settings();

                SettingsBLL BLL = new SettingsBLL(InfoLogin);

                Objeto = BLL.SelectInvoicesFees(InfoLogin.IdCompany);
                if (Objeto.CutoffDay != null)
                {
                    txtCutoffDay.Text = Objeto.CutoffDay.ToString();
                }
                if (Objeto.NextCutoffDay != null)
                {
                    dteNextCutoffDay.SelectedDate = Objeto.NextCutoffDay.GetValueOrDefault();
                }
                else
                {
                    dteNextCutoffDay.SelectedDate = new DateTime();
                }
            }
            catch (Exception ex)
            {
                lblError.Text = ex.Message;
            }
        }

        /// <summary>
        /// Saves the XML/ITN section fields, then reloads them. Version is converted with
        /// Convert.ToDecimal, which uses the current culture's decimal separator. When the box is
        /// empty, Version keeps the Settings default. This handler has no try/catch, so any
        /// exception propagates to the page.
        /// </summary>
        protected void btnApplicarELLETEC_Click(object sender, EventArgs e)
        {
            SettingsBLL objSettingsBLL = new SettingsBLL(getLoginInfo());
            Settings settings = new Settings();
            settings.IdCompany = getLoginInfo().IdCompany;
            settings.ExporterNameShipment = txtExportadorELLETEC.Text;
            settings.SoftwareProvider = txtProveedorSW.Text;
            settings.Module = txtModulo.Text;
            if (!string.IsNullOrEmpty(txtVersion.Text))
            {
                settings.Version = Convert.ToDecimal(txtVersion.Text);
            }
            settings.Action = txtAccion.Text;
            settings.EMailXMLSubjectDefault = txtAsuntoEMailDefault.Text;
            settings.EMailXMLBodyDefault = txtEMailBodyDefault.Text;
            settings.EMailsXMLDefault = txtCorreosDefault.Text;
            settings.SelectContainerIMXSOLFile = chkSelectContainer.Checked;
            objSettingsBLL.UpdateELLETECvalues(settings);
            // Reloads so the controls show the stored values, including Version as its decimal is
            // formatted by ToString.
            CargarXMLITNConfiguracion();
        }

        /// <summary>
        /// Reads the XML/ITN section for the logged-in company into the controls. A null result
        /// leaves every control as it was.
        /// </summary>
        public void CargarXMLITNConfiguracion()
        {
            SettingsBLL objSettingsBLL = new SettingsBLL(getLoginInfo());
            Settings Objeto = new Settings();
            Objeto = objSettingsBLL.SelectAppInfoITN(getLoginInfo().IdCompany);
            if (Objeto != null)
            {
                txtExportadorELLETEC.Text = Objeto.ExporterNameShipment;
                txtProveedorSW.Text = Objeto.SoftwareProvider;
                txtModulo.Text = Objeto.Module;
                txtVersion.Text = Objeto.Version.ToString();
                txtAccion.Text = Objeto.Action;
                txtAsuntoEMailDefault.Text = Objeto.EMailXMLSubjectDefault;
                txtEMailBodyDefault.Text = Objeto.EMailXMLBodyDefault;
                txtCorreosDefault.Text = Objeto.EMailsXMLDefault;
                chkSelectContainer.Checked = Objeto.SelectContainerIMXSOLFile;
            }
        }


        /// <summary>
        /// Same flow as btnApplicarELLETEC_Click, but for the RBS-suffixed properties,
        /// UpdateRBSystemsvalues and its own reload method. It also has no try/catch.
        /// </summary>
        protected void btnApplyRBS_Click(object sender, EventArgs e)
        {
            SettingsBLL objSettingsBLL = new SettingsBLL(getLoginInfo());
            Settings settings = new Settings();
            settings.IdCompany = getLoginInfo().IdCompany;
            settings.ExporterNameShipmentRBS = txtExporterRBS.Text;
            settings.SoftwareProviderRBS = txtSWSupplierRBS.Text;
            settings.ModuleRBS = txtModuloRBS.Text;
            if (!string.IsNullOrEmpty(txtVersionRBS.Text))
            {
                settings.VersionRBS = Convert.ToDecimal(txtVersionRBS.Text);
            }
            settings.ActionRBS = txtActionRBS.Text;
            settings.EMailXMLSubjectDefaultRBS = txtAsuntoEMailDefaultRBS.Text;
            settings.EMailXMLBodyDefaultRBS = txtEMailBodyDefaultRBS.Text;
            settings.EMailsXMLDefaultRBS = txtCorreosDefaultRBS.Text;
            settings.SelectContainerRBSystemFile = chkSelectContainerRBS.Checked;
            objSettingsBLL.UpdateRBSystemsvalues(settings);
            CargarXMLITNRBSConfiguracion();
        }

        /// <summary>
        /// RBS counterpart of CargarXMLITNConfiguracion. It reads through SelectAppInfoITNRBS and
        /// leaves the controls untouched when the result is null.
        /// </summary>
        public void CargarXMLITNRBSConfiguracion()
        {
            SettingsBLL objSettingsBLL = new SettingsBLL(getLoginInfo());
            Settings Objeto = new Settings();
            Objeto = objSettingsBLL.SelectAppInfoITNRBS(getLoginInfo().IdCompany);
            if (Objeto != null)
            {
                txtExporterRBS.Text = Objeto.ExporterNameShipmentRBS;
                txtSWSupplierRBS.Text = Objeto.SoftwareProviderRBS;
                txtModuloRBS.Text = Objeto.ModuleRBS;
                txtVersionRBS.Text = Objeto.VersionRBS.ToString();
                txtActionRBS.Text = Objeto.ActionRBS;
                txtAsuntoEMailDefaultRBS.Text = Objeto.EMailXMLSubjectDefaultRBS;
                txtEMailBodyDefaultRBS.Text = Objeto.EMailXMLBodyDefaultRBS;
                txtCorreosDefaultRBS.Text = Objeto.EMailsXMLDefaultRBS;
                chkSelectContainerRBS.Checked = Objeto.SelectContainerRBSystemFile;
            }

        }

        /// <summary>
        /// Selects the stored discrepancy option in rblDiscrepancia for the company id it is given,
        /// which may differ from the logged-in company's. ListControl requires the stored string to
        /// match one of the list's item values.
        /// </summary>
        public void CargarEntradaPuerto(int idCompany)
        {
            SettingsBLL objSettingsBLL = new SettingsBLL(getLoginInfo());

            rblDiscrepancia.SelectedValue = objSettingsBLL.SelectDiscrepancia(idCompany);
        }

        /// <summary>
        /// Fills ddlDocumentType with the active document types in the user's culture, showing
        /// DisplayName and keeping Code as the value. When the BLL returns null, the dropdown is
        /// left as it was.
        /// </summary>
        public void LoadDocumentType()
        {
            LoginInfo loginInfo = getLoginInfo();
            IList<MLDDocumentType> listaDocType = new List<MLDDocumentType>();
            MLDDocumentType objDocType = new MLDDocumentType();
            DocumentTypeBLL objBLLDocType = new DocumentTypeBLL(loginInfo);
            objDocType.Culture = loginInfo.Culture;
            objDocType.Active = true;
            listaDocType = objBLLDocType.Select(objDocType);
            if (listaDocType != null)
            {
                ddlDocumentType.DataSource = listaDocType;
                ddlDocumentType.DataTextField = "DisplayName";
                ddlDocumentType.DataValueField = "Code";
                ddlDocumentType.DataBind();
                // The "----" placeholder with value "-1" is inserted after DataBind, because
                // binding would wipe any earlier item. OnSelectedIndexChanged_ddlDocumentType
                // treats "-1" as no selection.
                ddlDocumentType.Items.Insert(0, new ListItem("----", "-1"));
            }
        }

        /// <summary>
        /// With the placeholder chosen, this hides the attachment panel. Otherwise it binds the
        /// mandatory attachments of the chosen document code to chlAttachment, then ticks those
        /// already set up for the company's documentary audit. The same finder is reused for both
        /// queries: IdCompany is set only after the first query, so the mandatory list is filtered
        /// by culture and code alone.
        /// </summary>
        protected void OnSelectedIndexChanged_ddlDocumentType(object sender, System.EventArgs e)
        {
            LoginInfo loginInfo = getLoginInfo();
            if (ddlDocumentType.SelectedValue != "-1")
            {
                AttachmentTypeFinder finder = new AttachmentTypeFinder();
                AttachmentTypeBLL objAttachmentTypeBLL = new AttachmentTypeBLL(loginInfo);
                IList<AttachmentType> objListAttachment = new List<AttachmentType>();
                IList<AttachmentType> objListAttachmentSelected = new List<AttachmentType>();
                divAttachments.Visible = true;
                finder.Culture = loginInfo.Culture;
                finder.DocCode = ddlDocumentType.SelectedValue;
                objListAttachment = objAttachmentTypeBLL.GetMandatoryDocumentAttachments(finder);
                chlAttachment.DataSource = objListAttachment;
                chlAttachment.DataTextField = "DisplayName";
                chlAttachment.DataValueField = "IdAttachmentType";
                chlAttachment.DataBind();

                finder.IdCompany = loginInfo.IdCompany;
                objListAttachmentSelected = objAttachmentTypeBLL.SelectAttachmentTypeForDocumentaryAudit(finder);
                if (objListAttachmentSelected != null && objListAttachmentSelected.Count > 0)
                {
                    foreach (AttachmentType attach in objListAttachmentSelected)
                    {
                        // Each configured attachment is compared with every checklist item. For
                        // example, configured ids 3 and 7 tick the items whose values are "3" and
                        // "7". The values parse as integers because they were bound from
                        // IdAttachmentType just above.
                        foreach (ListItem itm in chlAttachment.Items)
                        {
                            if (attach.IdAttachmentType == int.Parse(itm.Value))
                            {
                                itm.Selected = true;
                            }
                        }
                    }

                }
            }
            else
            {
                divAttachments.Visible = false;
            }
        }

        /// <summary>
        /// Reconciles the checklist with the documentary audit data. It looks up the selected
        /// document type by code and uses the first match's id. A ticked item gets a
        /// DocumentaryAudit row, either inserted or found, and that row's id is appended to the
        /// company's DocumentAudit list if it is not already recorded. An unticked item has its
        /// company audit entry removed from the settings. If no document type matches, no item
        /// causes any change. One objDocumentaryAudit instance is reused across all items.
        /// </summary>
        protected void btnApplyDocumentaryAudit_Click(object sender, EventArgs e)
        {
            LoginInfo loginInfo = getLoginInfo();
            DocumentaryAudit objDocumentaryAudit = new DocumentaryAudit();
            DocumentaryAuditBLL objDocumentaryAuditBLL = new DocumentaryAuditBLL(loginInfo);
            DocumentTypeBLL documentTypeBLL = new DocumentTypeBLL(loginInfo);
            MLDDocumentType objDocType = new MLDDocumentType();
            IList<MLDDocumentType> listaDocType = new List<MLDDocumentType>();
            SettingsBLL objSettingsBLL = new SettingsBLL(loginInfo);
            string listDocumentAudits = string.Empty;
            objDocType.Code = ddlDocumentType.SelectedValue;
            objDocType.Active = true;
            objDocType.Culture = loginInfo.Culture;
            listaDocType = documentTypeBLL.Select(objDocType);

            IList<ListItem> listItemsSelected = new List<ListItem>();
            foreach (ListItem itemAttach in chlAttachment.Items)
            {
                if (itemAttach.Selected == true)
                {
                    if (listaDocType != null && listaDocType.Count > 0)
                    {
                        int idDocumentaryAudit = -1;
                        objDocumentaryAudit.IdDocumentType = listaDocType[0].IdDocumentType;
                        objDocumentaryAudit.IdAttachmentType = int.Parse(itemAttach.Value);
                        // New attachment/document-type pair: a row is inserted, and a positive
                        // returned id is treated as success.
                        if (objDocumentaryAuditBLL.ExistsDocumentaryAudit(objDocumentaryAudit) == false)
                        {
                            idDocumentaryAudit = objDocumentaryAuditBLL.InsertDocumentaryAudit(objDocumentaryAudit);
                            if (idDocumentaryAudit > 0)
                            {
                                Settings objSettings = new Settings();
                                objSettings.IdCompany = loginInfo.IdCompany;
                                objSettings.IdDocumentaryAudit = idDocumentaryAudit;
                                if (objSettingsBLL.ExistsIdDocumentAuditInSettings(objSettings) == false)
                                {
                                    // The list is re-read before each append, so ids added earlier
                                    // in this loop are kept. Each id is followed by a comma, so
                                    // "4,9," plus id 12 becomes "4,9,12,".
                                    listDocumentAudits = objSettingsBLL.SelectDocumentAudit(loginInfo.IdCompany);
                                    listDocumentAudits = listDocumentAudits + idDocumentaryAudit.ToString() + ",";
                                    if (!String.IsNullOrEmpty(listDocumentAudits))
                                    {
                                        Settings objSettingsComp = new Settings();
                                        objSettingsComp.DocumentAudit = listDocumentAudits;
                                        objSettingsComp.IdCompany = loginInfo.IdCompany;
                                        objSettingsBLL.UpdateDocumentaryAudit(objSettingsComp);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // When the pair already exists, the row is fetched to get its id, and
                            // the same check-then-append as above follows.
                            DocumentaryAudit objDoc = new DocumentaryAudit();
                            objDoc = objDocumentaryAuditBLL.SelectDocumentaryAudit(objDocumentaryAudit);
                            if (objDoc != null)
                            {
                                Settings objSettings = new Settings();
                                objSettings.IdCompany = loginInfo.IdCompany;
                                objSettings.IdDocumentaryAudit = objDoc.IdDocumentaryAudit;
                                if (objSettingsBLL.ExistsIdDocumentAuditInSettings(objSettings) == false)
                                {
                                    listDocumentAudits = objSettingsBLL.SelectDocumentAudit(loginInfo.IdCompany);
                                    listDocumentAudits = listDocumentAudits + objDoc.IdDocumentaryAudit.ToString() + ",";
                                    if (!String.IsNullOrEmpty(listDocumentAudits))
                                    {
                                        Settings objSettingsComp = new Settings();
                                        objSettingsComp.DocumentAudit = listDocumentAudits;
                                        objSettingsComp.IdCompany = loginInfo.IdCompany;
                                        objSettingsBLL.UpdateDocumentaryAudit(objSettingsComp);
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // For an unticked item, the company's audit entry for this attachment and
                    // document type is looked up. It is removed from the settings only when one is
                    // found.
                    if (listaDocType != null && listaDocType.Count > 0)
                    {
                        int idDocumentaryAudit = -1;
                        objDocumentaryAudit.IdDocumentType = listaDocType[0].IdDocumentType;
                        objDocumentaryAudit.IdAttachmentType = int.Parse(itemAttach.Value);
                        DocumentaryAudit objDocumentaryAuditFinder = new DocumentaryAudit();
                        // Sets the company on the shared object so that the lookup is scoped to
                        // the logged-in company.
                        objDocumentaryAudit.IdCompany = loginInfo.IdCompany;
                        objDocumentaryAuditFinder = objDocumentaryAuditBLL.DocumentaryAuditByIdAttachmenType(objDocumentaryAudit);
                        if (objDocumentaryAuditFinder != null)
                        {
                            objDocumentaryAuditFinder.IdCompany = loginInfo.IdCompany;
                            objDocumentaryAuditBLL.DeleteIdDocumentaryAuditInSettings(objDocumentaryAuditFinder);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shows the cargo-order numbers, with null values as empty text. A null Settings leaves
        /// both boxes unchanged.
        /// </summary>
        private void LoadCargoOrderValues(Settings objSettings)
        {
            if (objSettings != null)
            {
                txtLastCargoOrderScan.Text = objSettings.LastCargoOrderScan != null ? objSettings.LastCargoOrderScan.Value.ToString() : string.Empty;
                txtTimeRefreshCOM.Text = objSettings.TimeRefreshCOM != null ? objSettings.TimeRefreshCOM.Value.ToString() : string.Empty;
            }
        }

        /// <summary>
        /// Saves the cargo-order values. An empty box is stored as null, and otherwise the text
        /// goes through int.Parse. Only SupplyTrackValidationException is caught and shown in
        /// lblError.
        /// </summary>
        protected void btnApplyCargoOrder_Click(object sender, EventArgs e)
        {
            try
            {
                var loginInfo = getLoginInfo();
                var objSettings = new Settings();
                var objBLL = new SettingsBLL(loginInfo);
                objSettings.IdCompany = loginInfo.IdCompany;
                if (!string.IsNullOrEmpty(txtTimeRefreshCOM.Text))
                {
                    objSettings.TimeRefreshCOM = int.Parse(txtTimeRefreshCOM.Text);
                }
                else
                {
                    objSettings.TimeRefreshCOM = null;
                }
                if (!string.IsNullOrEmpty(txtLastCargoOrderScan.Text))
                {
                    objSettings.LastCargoOrderScan = int.Parse(txtLastCargoOrderScan.Text);
                }
                else
                {
                    objSettings.LastCargoOrderScan = null;
                }
                objBLL.UpdateCargoOrderValues(objSettings);
            }
            catch (SupplyTrackValidationException vex)
            {
                lblError.Text = vex.Message;
            }

        }

        /// <summary>
        /// Fills chkAttachmentMerchandise with the mandatory attachments of three document codes,
        /// passed to the Docs query as one comma-separated DocCode. It then ticks the attachments
        /// the company has marked as notification defaults. As in the documentary audit list, the
        /// finder gets IdCompany only for the second query.
        /// </summary>
        private void LoadChkAttachmentMerchandise()
        {
            LoginInfo loginInfo = getLoginInfo();
            AttachmentTypeFinder finder = new AttachmentTypeFinder();
            AttachmentTypeBLL objAttachmentTypeBLL = new AttachmentTypeBLL(loginInfo);
            IList<AttachmentType> objListAttachment = new List<AttachmentType>();
            IList<AttachmentType> objListAttachmentSelected = new List<AttachmentType>();
            finder.Culture = loginInfo.Culture;
            finder.DocCode = "POE,PED,PEE";
            objListAttachment = objAttachmentTypeBLL.GetMandatoryDocumentAttachmentsDocs(finder);
            chkAttachmentMerchandise.DataSource = objListAttachment;
            chkAttachmentMerchandise.DataTextField = "DisplayName";
            chkAttachmentMerchandise.DataValueField = "IdAttachmentType";
            chkAttachmentMerchandise.DataBind();
            finder.IdCompany = loginInfo.IdCompany;
            objListAttachmentSelected = objAttachmentTypeBLL.SelectAttachmentTypeForNotificationDefaultPOE(finder);
            if (objListAttachmentSelected != null && objListAttachmentSelected.Count > 0)
            {
                foreach (AttachmentType attach in objListAttachmentSelected)
                {
                    // Matches each stored default against every checklist item by parsed
                    // IdAttachmentType value and ticks the matches.
                    foreach (ListItem itm in chkAttachmentMerchandise.Items)
                    {
                        if (attach.IdAttachmentType == int.Parse(itm.Value))
                        {
                            itm.Selected = true;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Shows the duplication settings: the list text and the on/off flag. A null Settings
        /// leaves both controls as they are.
        /// </summary>
        private void CargarDuplicarPedimentos(Settings objSettings)
        {
            if (objSettings != null)
            {
                txtListaDePatentesDuplicar.Text = objSettings.PatentesInfoLayoutM3;
                chkActivarDuplicar.Checked = objSettings.CopyToInfoLayoutM3;
            }
        }
        /// <summary>
        /// Selects the stored DML invoice options. The list values are single characters, matching
        /// how btnApplyDMLInvoice_Click stores only the first character of each selection. A null
        /// incoterm selects the id returned by SelectIncotermNotApply instead of leaving the list
        /// unselected. The lists must already be filled, as CargarDefaultsDMLInvoice does, because
        /// ListControl rejects values that are not among its items.
        /// </summary>
        private void CargarDMLInvoiceSeccion(Settings objSettings)
        {
            if (objSettings != null)
            {
                ddlTipoFactura.SelectedValue = objSettings.InvoiceDMLLiteType.ToString();
                rblIndicadorEstadoDMLI.SelectedValue = objSettings.InvoiceDMLLiteStatusIndicador.ToString();
                cmbIncoterm.SelectedValue = objSettings.InvoiceDMLLiteIdIncoterm != null ? objSettings.InvoiceDMLLiteIdIncoterm.ToString() :
                    new CatIncotermBLL(getLoginInfo()).SelectIncotermNotApply().ToString();
                rblEstatusDMLI.SelectedValue = objSettings.InvoiceDMLLiteStatus.ToString();
            }
        }

        /// <summary>
        /// Shows the contingency flag. A null Settings leaves the checkbox unchanged.
        /// </summary>
        private void CargarVMContingencia(Settings objSettings)
        {
            if (objSettings != null)
            {
                chkVMContingencia.Checked = objSettings.ValueManifestContingencia;
            }
        }
        /// <summary>
        /// Binds the invoice-type dropdown and the incoterm list that CargarDMLInvoiceSeccion later
        /// selects from. Incoterms are bound by Name and IdCatalog, together with the all-items and
        /// no-records resource texts.
        /// </summary>
        private void CargarDefaultsDMLInvoice()
        {
            LoadInvoiceType();
            var loginInfo = getLoginInfo();
            var incotermFinder = new CatalogFinder();
            var incotermList = new CatIncotermBLL(loginInfo).Select(incotermFinder);
            cmbIncoterm.Fill(incotermList, "Name", "IdCatalog", Resources.SupplyTrack.AllItemsCmb, Resources.SupplyTrack.NoRecords);
        }

        /// <summary>
        /// Binds the invoice types for the user's culture and company, with Name as the text and
        /// Code as the value.
        /// </summary>
        private void LoadInvoiceType()
        {
            LoginInfo InfoLogin = getLoginInfo();
            CatInvoiceTypeBLL BLLInvoiceType = new CatInvoiceTypeBLL(InfoLogin);
            CatalogFinder finder = new CatalogFinder();
            finder.Culture = InfoLogin.Culture;
            finder.IdCompany = InfoLogin.IdCompany;
            ddlTipoFactura.DataTextField = "Name";
            ddlTipoFactura.DataValueField = "Code";
            ddlTipoFactura.DataSource = BLLInvoiceType.Select(finder);
            ddlTipoFactura.DataBind();
        }

        /// <summary>
        /// Saves the DML invoice options. Each selection keeps only its first character, so a value
        /// "A" is stored as 'A'. The incoterm value "-1" becomes null and any other value is
        /// parsed; for example, "12" becomes 12.
        /// </summary>
        protected void btnApplyDMLInvoice_Click(object sender, EventArgs e)
        {
            try
            {
                var loginInfo = getLoginInfo();
                var objSettings = new Settings();
                var objBLL = new SettingsBLL(loginInfo);
                objSettings.IdCompany = loginInfo.IdCompany;
                objSettings.InvoiceDMLLiteType = ddlTipoFactura.SelectedValue[0];
                objSettings.InvoiceDMLLiteStatusIndicador = rblIndicadorEstadoDMLI.SelectedValue[0];
                objSettings.InvoiceDMLLiteIdIncoterm = cmbIncoterm.SelectedValue == "-1" ? (int?)null : int.Parse(cmbIncoterm.SelectedValue);
                objSettings.InvoiceDMLLiteStatus = rblEstatusDMLI.SelectedValue[0];
                objBLL.UpdateDMLInvoiceValues(objSettings);
            }
            catch (SupplyTrackValidationException vex)
            {
                lblError.Text = vex.Message;
            }
        }


        /// <summary>
        /// Binds the A24 invoice types and payment conditions, then selects and shows the stored
        /// A24 values from objSettings. Payment conditions take their culture from
        /// Session["culture"], while invoice types use the login culture. The selections must come
        /// after binding because ListControl only accepts values among its items.
        /// </summary>
        protected void LoadDMLFacturaPedimentoA24(Settings objSettings)

        {

            LoginInfo InfoLogin = getLoginInfo();
            CatInvoiceTypeBLL BLLInvoiceType = new CatInvoiceTypeBLL(InfoLogin);
            CatalogoBLL BLLCatalogo = new CatalogoBLL(InfoLogin);
            CatalogFinder catfinder = new CatalogFinder();
            catfinder.Culture = InfoLogin.Culture;
            catfinder.IdCompany = InfoLogin.IdCompany;
            EntidadBLL BLLEntidad = new EntidadBLL(InfoLogin);
            ddlTipoFacturaA24.DataTextField = "Name";
            ddlTipoFacturaA24.DataValueField = "Code";
            ddlTipoFacturaA24.DataSource = BLLInvoiceType.Select(catfinder);
            ddlTipoFacturaA24.DataBind();
            CatPaymentConditionBLL BLLPayCondition = new CatPaymentConditionBLL(InfoLogin);
            CatalogFinder finder = new CatalogFinder();
            finder.Culture = Session["culture"].ToString();
            IList<CatPaymentCondition> listPayCondition = BLLPayCondition.Select(finder);
            if (listPayCondition != null)
            {
                // The "(---)" entry with IdCatalog -1 is added to the list before binding, so it
                // becomes the first dropdown item.
                listPayCondition.Insert(0, new CatPaymentCondition() { IdCatalog = -1, Description = "(---)" });
                ddlFormaPagoA24.Enabled = true;
                ddlFormaPagoA24.DataSource = listPayCondition;
                ddlFormaPagoA24.DataValueField = "IdCatalog";
                ddlFormaPagoA24.DataTextField = "Description";
                ddlFormaPagoA24.DataBind();
            }
            ddlTipoFacturaA24.SelectedValue = objSettings.IdTipoFacturaA24.ToString();
            ddlFormaPagoA24.SelectedValue = objSettings.FormaPagoA24.ToString();
            txtFactorMonedaA24.Text = objSettings.FactorMonedaA24.ToString();
            txtEmailA24.Text = objSettings.EmailBuyerSellerA24;
            rblIndicadoEstadoA24.SelectedValue = objSettings.IndicadorEstadoA24.ToString();
            rblEstatusA24.SelectedValue = objSettings.EstadoFacturaA24.ToString();
            // Shows NumeroEntidad of the first entity whose id matches PuertoEntradaSalida.
            txtEntradaSalidaA24.Text = BLLEntidad.Select(new EntidadFinder { IdEntidad = objSettings.PuertoEntradaSalida })[0].NumeroEntidad;
            // True selects the first option. False and null both select the second, because
            // GetValueOrDefault turns null into false.
            rblRelationshipA24.SelectedIndex = objSettings.UpdateRelationshipA24.GetValueOrDefault() ? 0 : 1;
        }
    }



}
