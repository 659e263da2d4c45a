/*
 * Backs a company settings page. A set of private loaders copies the fields of a Settings object
 * into the check boxes, text boxes and drop-down lists of each page section. Some loaders first
 * fill their lists from catalog, patent or movement-notice queries made through BLL objects built
 * from the current login. LoadPermissions shows or hides each section row and its apply button
 * according to the user's roles. Apply handlers read the controls back into a new Settings or
 * DischargeScenario keyed by the login's company and pass it to a BLL update. The patent list
 * drives the customs office list through loadAduanas, so lists must be bound before stored
 * selections are applied to them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using Brimelor.Shared;
using SupplyTrack.FormHelpers;
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_CompanySettings : SupplyTrackPage
    {
        /// <summary>
        /// Copies the warehouse section of the settings into its controls. A null settings object
        /// leaves every control with whatever value it already has.
        /// </summary>
        private void LoadWarehouseValues(Settings objSettings)
        {
            if (objSettings != null)
            {
                chkAlterInventoryWS.Checked = objSettings.AlterInventoryWS;
                chkDefaultStorehouse.Checked = objSettings.DefaultStorehouse;
                chkSearchInOrders.Checked = objSettings.MerchandiseInOrder;
                chkAuthorizeAutomaticallyCargoRelease.Checked = objSettings.AuthorizeAutomaticallyCargoRelease;
                ckbContainerRequiredInCrossDock.Checked = objSettings.ContainerRequiredInCrossDock;
                ckbCreateInvoiceInCrossDock.Checked = objSettings.CreateInvoiceInCrossDock;
                txtDefaultEquipment.Text = objSettings.DefaultEquipment;
                txtDefaultCargoType.Text = objSettings.DefaultCargoType;
                ckbWMSReceiveFromDifferentInvoices.Checked = objSettings.WMSReceiveFromDifferentInvoices;
                ckbAllowWMSWithoutTransportDocument.Checked = objSettings.AllowWMSWithoutTransportDocument;
                ckbCreateTransportDocumentOnCrossDock.Checked = objSettings.CreateTransportDocumentOnCrossDock;
                ckbRestrictLocationsByUserInCrossDock.Checked = objSettings.RestrictLocationsByUserInCrossDock;
                ckbSendCrossDockToExternalWebService.Checked = objSettings.SendCrossDockToExternalWebService;
                // A null, empty or whitespace ITN option falls back to "1", so the drop-down
                // always gets a value. For example, a stored null selects "1" and a stored "2"
                // selects "2".
                ddlEEIUpdateCrossDockITN.SelectedValue = string.IsNullOrWhiteSpace(objSettings.EEIUpdateCrossDockITN) ? "1" : objSettings.EEIUpdateCrossDockITN;
                ckbEEISearchCrossDockByEntryNumber.Checked = objSettings.EEISearchCrossDockByEntryNumber;
                ckbWMSFieldsVisible.Checked = objSettings.WMSFieldsVisible;
            }
        }

        /// <summary>
        /// Binds three drop-downs from catalog data and then applies the import/export section. The
        /// binding comes first because a stored selection can only pick an item that is already in
        /// a bound list.
        /// </summary>
        private void LoadImportExportFormValues(Settings objSettings)
        {
            // Builds the catalog filter for active entries of domain 35, queried through a BLL
            // bound to the current login.
            Catalogo catalogo = new Catalogo();
            IList<Catalogo> listado = new List<Catalogo>();
            CatalogoBLL Cbll = new CatalogoBLL(getLoginInfo());
            catalogo.IdDominio = 35;
            catalogo.Activo = true;
            listado = Cbll.SelectCatalogoAll(catalogo);
            this.ddlIdMethodOfValuationDefault.DataValueField = "IdCatalogo";
            // Picks the display column by culture. Any culture starting with "en", such as "en-US"
            // or "en-GB", shows Name, and any other culture, such as "es-MX", shows Nombre.
            if (getLoginInfo().Culture.StartsWith("en")) this.ddlIdMethodOfValuationDefault.DataTextField = "Name"; else this.ddlIdMethodOfValuationDefault.DataTextField = "Nombre";
            this.ddlIdMethodOfValuationDefault.DataSource = listado;

            // The placeholder is inserted after DataBind, which rebuilds the item list. Inserting
            // it before binding would let the binding discard it.
            this.ddlIdMethodOfValuationDefault.DataBind();
            this.ddlIdMethodOfValuationDefault.Items.Insert(0, new ListItem("(----)", "-1"));
            // The import valuation list comes back as a DataTable from a static query that takes
            // the connection string, a fixed argument of 1 and the user's culture. Its placeholder
            // is therefore added as a data row rather than as a list item.
            var dt = MELTEMEX.SupplyTrack.Clases.clsPrepedimento.ConsultarMetodoValoracion(Tools.ApplicationSettings.ConnectionString, 1, getLoginInfo().Culture);
            DataRow dr = dt.NewRow();
            dr["IdMetodoValoracion"] = "-1";
            dr["Nombre"] = Resources.SupplyTrack.AllItemsCmb;
            // InsertAt 0 puts the placeholder row first. Its "-1" value matches the value of the
            // "(----)" placeholders in the other lists.
            dt.Rows.InsertAt(dr, 0);
            this.ddlIdMethodOfValuationDefaultImpo.DataValueField = "IdMetodoValoracion";
            this.ddlIdMethodOfValuationDefaultImpo.DataTextField = "Nombre";
            this.ddlIdMethodOfValuationDefaultImpo.DataSource = dt;
            this.ddlIdMethodOfValuationDefaultImpo.DataBind();

            // Uses a fresh filter object so that nothing set for domain 35 carries over to the
            // domain 15 query. The same BLL instance is reused.
            catalogo = new Catalogo();
            listado = new List<Catalogo>();
            catalogo.IdDominio = 15;
            catalogo.Activo = true;
            listado = Cbll.SelectCatalogoAll(catalogo);
            this.ddlDefaultUnitMessureKg.DataValueField = "IdCatalogo";
            if (getLoginInfo().Culture.StartsWith("en")) this.ddlDefaultUnitMessureKg.DataTextField = "Name"; else this.ddlDefaultUnitMessureKg.DataTextField = "Nombre";
            this.ddlDefaultUnitMessureKg.DataSource = listado;
            this.ddlDefaultUnitMessureKg.DataBind();
            this.ddlDefaultUnitMessureKg.Items.Insert(0, new ListItem("(----)", "-1"));

            if (objSettings != null)
            {
                // The valuation ids are nullable. When one has no value, its list keeps the
                // placeholder that the binding put at the top.
                if (objSettings.IdMethodOfValuationDefault.HasValue)
                    this.ddlIdMethodOfValuationDefault.SelectedValue = objSettings.IdMethodOfValuationDefault.Value.ToString();
                if (objSettings.IdMethodOfValuationDefaultImpo.HasValue)
                    this.ddlIdMethodOfValuationDefaultImpo.SelectedValue = objSettings.IdMethodOfValuationDefaultImpo.Value.ToString();
                // The unit of measure is applied without a check, so its text must equal a bound
                // IdCatalogo or the "-1" placeholder.
                this.ddlDefaultUnitMessureKg.SelectedValue = objSettings.DefaultUnitMeasureKg.ToString();
                this.chkGroupPedimentoItems.Checked = objSettings.GroupPedimentoItems;
                this.chkIncludeIdentifiers.Checked = objSettings.IncludeIdentifiersToGrouping;
                this.chkIncludePermissions.Checked = objSettings.IncludePermissionsToGrouping;
                this.chkAllowAddNotAuthorizedInvoices.Checked = objSettings.AllowAddNotAuthorizedInvoices;
                chkIncludePartDescriptionToGroup.Checked = objSettings.IncludePartDescriptionToGroup;
                chkLoadDefaultLocationImportExportForm.Checked = objSettings.LoadDefaultLocationImportExportForm;
                // This list is filled by CargarDdlComentarioIdentificadoresXPedimento, which has
                // to run before this method for the stored value to find a matching item.
                ddlComentarioIdentificadoresXPedimento.SelectedValue = objSettings.ComentarioIdentificadoresXPedimento.ToString();
                chkInvoicesLinkedWithPartidas.Checked = objSettings.ValidateLinkInvoicesWithPartidas;
                chkActivateTheGroupButton.Checked = objSettings.ActivateTheGroupButton;
                txtAAPaymentFile.Text = objSettings.AANotPaymentFile;
                chkElectronicPayment.Checked = objSettings.UseElectronicPayment;
                chkAutomaticallyGenerateDODAXML.Checked = objSettings.GenerateDODAXML;
                chkAutomaticallyGenerateDigitalizationXML.Checked = objSettings.GenerateDigitalXML;
                chkAutomaticallyGenerateAcuseDigital.Checked = objSettings.AttachDigitalAcknowledgment;
                chkActivePECE.Checked = objSettings.IsPECEactive;
                txtTolerancia.Text = objSettings.AuditTolerance.ToString();
                ddlIdCurrencyCustomForm.SelectedValue = objSettings.CustomFormCurrency.ToString();
                txtFactorMonedaCustomForm.Text = objSettings.CustomFormCurrencyFactor.ToString();
                // A stored 0 in this second audit tolerance counts as unset and is shown as "2".
                // Any other value, such as 5, is shown as "5".
                txtBrimelorAuditTolerance.Text = objSettings.BrimelorAuditTolerance == 0 ? "2" : objSettings.BrimelorAuditTolerance.ToString();
                chkOriginCountry.Checked = objSettings.ChangeOriginCountry;
                chkValorationMethod.Checked = objSettings.ChangeValorationMethod;
                chkPaymentRequisition.Checked = objSettings.ShowPaymentRequisition;
                ckbValidarLigadoFacturasManual.Checked = objSettings.ValidarLigadoFacturasManual;
                txtMaxContainersNumber.Text = objSettings.MaxContainersNumber.ToString();
                txtMaxSealsNumber.Text = objSettings.MaxSealsNumber.ToString();
                txtFTPValidatorURL_Download.Text = objSettings.FTPValidatorURL_Download;
                txtFTPValidatorURL_Upload.Text = objSettings.FTPValidatorURL_Upload;
                ckbSFTPValidatorDownload_UseFTP.Checked = objSettings.SFTPValidatorDownload_UseFTP;
                ckbSFTPValidatorUpload_UseFTP.Checked = objSettings.SFTPValidatorUpload_UseFTP;
                txtFTPUser_Prevalidator.Text = objSettings.FTPUser_Prevalidator;
                txtFTPPassword_Prevalidator.Text = objSettings.FTPPassword_Prevalidator;
                ckbIsPedimentoValidationEnabled.Checked = objSettings.IsPedimentoValidationEnabled;
                txtFolderPaymentFile.Text = objSettings.FolderPaymentFile;
                ckbIsPedimentoSendSAAIM3Enabled.Checked = objSettings.IsPedimentoSendSAAIM3Enabled;
                ckbRedondearVAXIVA.Checked = objSettings.RedondearVAXIVA;
                txtImportacionExportacion.Text = objSettings.ImportacionExportacion;
                txtAgenteAduanal.Text = objSettings.AgenteAduanal;
                txtTransportista.Text = objSettings.Transportista;
                txtProforma.Text = objSettings.Proforma;
                txtBorradorSinValidezOficial.Text = objSettings.BorradorSinValidezOficial;
                txtWSAgenciaAduanal.Text = objSettings.WSAgenciaAduanal;
                txtCompaniesShare.Text = objSettings.CompaniesShare;
                txtCompaniesImplemented.Text = objSettings.CompaniesImplemented; 
                txtFTP_URL_UploadRecordKeeping.Text = objSettings.FTP_URL_UploadRecordKeeping;
                txtFTPUserRecordKeeping.Text = objSettings.FTPUserRecordKeeping;
                txtFTPPasswordRecordKeeping.Text = objSettings.FTPPasswordRecordKeeping;
                ddlFTPUserRecordKeepingProtocol.SelectedValue = objSettings.FTPUserRecordKeepingProtocol.ToString();
                txtWSOPTIMA.Text = objSettings.WSOPTIMA;
                txtToken_OPTIMA.Text = objSettings.Token_OPTIMA;
                txtEntityCarriers.Text = objSettings.EntityCarriers;
                txtMultiLocationPrefix.Text = objSettings.MultiLocationPrefix;
                // A reference length of zero or less leaves the box empty instead of showing "0".
                // For example, 20 shows "20".
                txtMaxPedimentoRefLenght.Text = objSettings.MaxPedimentoRefLenght > 0 ? objSettings.MaxPedimentoRefLenght.ToString() : "";
                txtCustomBrokerWebService.Text = objSettings.CustomBrokerWebService;
                txtCustomBrokerWebServiceRemesa.Text = objSettings.CustomBrokerWebServiceRemesa;
                txtCustomBrokerWebServiceStatusPedimento.Text = objSettings.CustomBrokerWebServiceStatusPedimento;
                ckbEnableRemesa.Checked = objSettings.EnableRemesa;
                ckbCallCustomBrokerSystem.Checked = objSettings.CallCustomBrokerSystem;
                txtNotApplyIncotermValue.Text = objSettings.NotApplyIncotermValue;
                ckbSATAuditUseAlternativeAddress.Checked = objSettings.SATAuditUseAlternativeAddress;
                chkGenerarPedimentoCompleto.Checked = objSettings.GenerarPedimentoCompleto;
                chkGenerarPedimentoSimplificado.Checked = objSettings.GenerarPedimentoSimplificado;
                chkGenerarAvisoConsolidado.Checked = objSettings.GenerarAvisosConsolidado;
                chkGenerarHojaCalculo.Checked = objSettings.GenerarHojaCalculo;
                chkGenerarManifestacionValor.Checked = objSettings.GenerarManifestacionValor;
                chkGenerarDODAPDF.Checked = objSettings.GenerarDODAPDF;
                chkGenerarRelacionDocumentos.Checked = objSettings.GenerarRelacionDocumentos;
                chkAddCRIdentifier.Checked = objSettings.AgregarIdentificadorCR;
                chkIdentifierPO.Checked = objSettings.ConsultarComplementosIdentificadorPO;
                chkValoresIncrementables.Checked = objSettings.CalculoValoresIncrementables;
                txtDecrementables.Text = objSettings.Decrementables;
            }
        }

        /// <summary>
        /// Applies the notification section and does nothing when the settings are null.
        /// </summary>
        private void LoadNotificationsValues(Settings objSettings)
        {
            if (objSettings != null)
            {
                this.txtPreSubjectText.Text = objSettings.PreSubjectText;
                // Only a negative day count is blanked. A count of 0 stays visible as "0", and 30
                // shows as "30".
                txtDaysNotificationCloseYear.Text = objSettings.DaysNotificationCloseYear >= 0 ? objSettings.DaysNotificationCloseYear.ToString() : string.Empty;
                chkSendSuccessNotification.Checked = objSettings.SendNotificacionWSSuccesful;
            }
        }

        /// <summary>
        /// Sets the visibility of section rows and apply buttons from role checks made through
        /// SecurityBLL for the current login.
        /// </summary>
        private void LoadPermissions()
        {
            LoginInfo objLog = getLoginInfo();
            SecurityBLL securityBLL = new SecurityBLL(objLog);

            // A user holding role 1401 skips every check below, so all rows and buttons keep the
            // visibility declared on the page.
            if (!securityBLL.IsInRole("1401"))
            {
                // Each section uses two roles: the first shows its row and the second shows its
                // apply button. This lets a user see a section without being able to save it.
                trFiscalClosing.Visible = securityBLL.IsInRole("1479");
                btnApplyFiscalClosing.Visible = securityBLL.IsInRole("1480");

                trTolerances.Visible = securityBLL.IsInRole("1481");
                // A chained assignment lets one role control both the quantity and the tolerance
                // apply buttons.
                btnApplyQuantity.Visible = btnApplyTolerances.Visible = securityBLL.IsInRole("1482");

                trNotifications.Visible = securityBLL.IsInRole("1483");
                btnApply.Visible = securityBLL.IsInRole("1484");

                trDischargeScenario.Visible = securityBLL.IsInRole("1485");
                btnApplyScenario.Visible = securityBLL.IsInRole("1486");

                trMainx30.Visible = securityBLL.IsInRole("1487");
                btnApplyMainx30.Visible = securityBLL.IsInRole("1488");

                trInvoices.Visible = securityBLL.IsInRole("1489");
                btnApplyInvoice.Visible = securityBLL.IsInRole("1490");

                trNorthbound.Visible = securityBLL.IsInRole("1491");
                btnApplyNorthbound.Visible = securityBLL.IsInRole("1492");

                trSouthbound.Visible = securityBLL.IsInRole("1493");
                btnSotuhbound.Visible = securityBLL.IsInRole("1494");

                trShippingNotice.Visible = securityBLL.IsInRole("1495");
                btnShippingNotice.Visible = securityBLL.IsInRole("1496");

                trAES.Visible = securityBLL.IsInRole("1497");
                btnAES.Visible = securityBLL.IsInRole("1498");

                trCOVE.Visible = securityBLL.IsInRole("1499");
                btnCOVE.Visible = securityBLL.IsInRole("1500");

                trWharehouse.Visible = securityBLL.IsInRole("1501");
                btnWharehouse.Visible = securityBLL.IsInRole("1502");

                trImportExportForm.Visible = securityBLL.IsInRole("1503");
                btnImportExportform.Visible = securityBLL.IsInRole("1504");

                trCertificateOrigin.Visible = securityBLL.IsInRole("1512");
                btnCertificateOrigin.Visible = securityBLL.IsInRole("1513");
                trUsers.Visible = securityBLL.IsInRole("1516");
                btnApplyUsers.Visible = securityBLL.IsInRole("1517");
                // Uses the same row-and-button pattern as above, with InvoicesFees as the row for
                // the invoice fees section.
                InvoicesFees.Visible = securityBLL.IsInRole("1707");
                btnApplyInvoicesFees.Visible = securityBLL.IsInRole("1708");

                trValueManifest.Visible = securityBLL.IsInRole("1800");
                btnValueManifestApply.Visible = securityBLL.IsInRole("1801");
            }
        }

        /// <summary>
        /// Applies the material catalog section. A null settings object leaves the controls
        /// unchanged.
        /// </summary>
        private void LoadMaterialCatalogValues(Settings objSettings)
        {
            if (objSettings != null)
            {
                chkReplicatePartAsModel.Checked = objSettings.ReplicatePartAsModel;
                chkMaterialGroupUpdate.Checked = objSettings.MaterialGroupMassUpdate;
                txtCompaniesSharingSuppliersCustomer.Text = objSettings.CompaniesSharingSuppliersCustomer;
                // The stored culture string is used directly as the selected value, so it must
                // equal one of ddlCulture's items.
                ddlCulture.SelectedValue = objSettings.SELVIRIXMasterInterfaceCulture;
                chkUsingSELVIRIXMasterInterface.Checked = objSettings.IsUsingSELVIRIXPartMasterInterface;
                chkUpdateMaterialDescESFromSAP.Checked = objSettings.UpdateMaterialDescriptionESFromSAP;
                chkAutomaticallyLinkCreatedParts.Checked = objSettings.AutomaticallyLinkCreatedParts;
                chkUpdateCoutryOfOrigin.Checked = objSettings.UpdateCoutryOfOriginParts;
                ckbUpdateHTSCode.Checked = objSettings.UpdateHTSCode;
                txtMaxAttemptCountGenerateConsumption.Text = objSettings.MaxAttemptCountGenerateConsumption.ToString();
                txtMaterialNoCodded.Text = objSettings.MaterialNoCodded;
                ckbMaterialHTSCodeUpdate.Checked = objSettings.MaterialHTSCodeUpdate;
                txtFTPUpdateHTSURL.Text = objSettings.FTPUpdateHTSURL;
                txtFTPUpdateHTSUser.Text = objSettings.FTPUpdateHTSUser;
                txtFTPUpdateHTSPass.Text = objSettings.FTPUpdateHTSPass;
                ddlFTPUpdateHTSProtocol.SelectedValue = objSettings.FTPUpdateHTSProtocol.ToString();
                txtFTPUpdateHTSDirectory.Text = objSettings.FTPUpdateHTSDirectory;
                txtNumeroParteNoCodificada.Text = objSettings.NumeroParteNoCodificada;
                txtHTSWebServiceCountry.Text = objSettings.HTSWebServiceCountry;
                ckbBOMAcceptModels.Checked = objSettings.BOMAcceptModels;
                chkSkipDefaultHTS.Checked = objSettings.SkipDefaultHTSPlant;
                txtFTPUpdateHTSDPort.Text = objSettings.FTPUpdateHTSDPort.ToString();
            }
        }

        /// <summary>
        /// Binds the destination/origin list from active catalog entries of domain 40 and then
        /// applies the stored choice.
        /// </summary>
        private void LoadDestinationOriginDefaultValues(Settings objSettings)
        {
            LoginInfo loginInfo = getLoginInfo();
            CatalogoBLL Cbll = new CatalogoBLL(loginInfo);
            CatalogoFinder finder = new CatalogoFinder();
            finder.Activo = true;
            finder.IdDominio = 40;
            IList<Catalogo> catalogo = Cbll.Select(finder);
            // When the query returns no rows, the list is not bound and gets no "(----)"
            // placeholder, so there is nothing for a stored selection to match.
            if (catalogo.Count > 0)
            {

                ddlDestinationOrigin.DataValueField = "IdCatalogo";
                if (loginInfo.Culture.StartsWith("en")) ddlDestinationOrigin.DataTextField = "Name"; else ddlDestinationOrigin.DataTextField = "Nombre";
                ddlDestinationOrigin.DataSource = catalogo;
                ddlDestinationOrigin.DataBind();
                ddlDestinationOrigin.Items.Insert(0, new ListItem("(----)", "-1"));
            }
            if (objSettings != null)
            {
                // The selection is made only for a positive stored id. A null or 0 leaves the list
                // on its first item.
                if (objSettings.DestinationOrigin > 0 & objSettings.DestinationOrigin != null) ddlDestinationOrigin.SelectedValue = objSettings.DestinationOrigin.ToString();
            }
        }

        /// <summary>
        /// Applies the users section, which holds only the default e-mail address.
        /// </summary>
        private void LoadUsersValues(Settings objSettings)
        {
            if (objSettings != null)
            {
                txtDefaultEmail.Text = objSettings.DefaultEmail;
            }
        }

        /// <summary>
        /// Applies the variance and scrap consumption settings when a settings object is given.
        /// </summary>
        private void LoadVarianceGeneratesConsumption(Settings objeSettings)
        {
            if (objeSettings != null)
            {
                chkAllowvariances.Checked = objeSettings.VarianceGeneratesConsumption;
                txtDefaultModelScrap.Text = objeSettings.DefaultModelScrap;
                ckbGenerateConsumptionForRawMaterial.Checked = objeSettings.GenerateConsumptionForRawMaterial;

            }

        }

        /// <summary>
        /// Fills the patent, operation type and movement-notice type lists, applies their stored
        /// ids, and then rebuilds the customs office list for the chosen patent. Nothing is bound
        /// when the settings are null.
        /// </summary>
        private void LoadMovementNoticeValues(Settings objeSettings)
        {
            if (objeSettings != null)
            {

                LoginInfo logInfo = getLoginInfo();

                PatentXEntityBLL patenteBLL = new PatentXEntityBLL(logInfo);
                CatalogoBLL Cbll = new CatalogoBLL(logInfo);
                MovementNoticeLngBLL movementNoticeBLL = new MovementNoticeLngBLL(logInfo);
                // The BLL results are turned into DataTables for LlenarCombo. The operation and
                // movement-type queries differ only in their category name. Both pass "M" and the
                // user's culture.
                DataTable dtPatent = ConvertToDataTable(patenteBLL.SelectAllPatentesActivasByCompany(logInfo.IdCompany));
                DataTable dtOperationType = ConvertToDataTable(movementNoticeBLL.SelectMovementNoticeLng("TipoOperacion", "M", logInfo.Culture));
                DataTable dtMovementNoticeType = ConvertToDataTable(movementNoticeBLL.SelectMovementNoticeLng("TipoTraslado", "M", logInfo.Culture));
                // Each call passes the text field, the value field and a flag to LlenarCombo.
                LlenarCombo(ddlPatent, dtPatent, "Number", "IdPatent", true);
                LlenarCombo(ddlOperationType, dtOperationType, "Description", "IdMovementNoticeLng", true);
                LlenarCombo(ddlMovementNoticeType, dtMovementNoticeType, "Description", "IdMovementNoticeLng", true);
                // Each stored id is applied only when it is positive, so a 0 leaves the list on
                // its default item.
                if (objeSettings.IdOperationTypeMovementNotice > 0) ddlOperationType.SelectedValue = objeSettings.IdOperationTypeMovementNotice.ToString();
                if (objeSettings.IdPatentMovementNotice > 0) ddlPatent.SelectedValue = objeSettings.IdPatentMovementNotice.ToString();
                // The order matters. The patent is selected first so that loadAduanas builds the
                // customs office list for that patent, and the stored custom on the next line can
                // only match an item of that list. A non-numeric SelectedValue makes Int32.Parse
                // throw.
                loadAduanas(Int32.Parse(ddlPatent.SelectedValue));
                if (objeSettings.IdCustomMovementNotice > 0) ddlCustom.SelectedValue = objeSettings.IdCustomMovementNotice.ToString();
                if (objeSettings.IdMovementNoticeType > 0) ddlMovementNoticeType.SelectedValue = objeSettings.IdMovementNoticeType.ToString();
                // MovementType is converted to text, and an empty result leaves the radio list
                // with no stored selection applied.
                if (!string.IsNullOrEmpty(objeSettings.MovementType.ToString())) rblMovementType.SelectedValue = objeSettings.MovementType.ToString();
            }
        }

        /// <summary>
        /// Rebinds ddlCustom with the customs offices linked to the given patent and puts a "----"
        /// entry at the top. Both LoadMovementNoticeValues and the patent change handler call it.
        /// </summary>
        protected void loadAduanas(int IdPatente)
        {

            LoginInfo logInfo = getLoginInfo();
            IList<Catalogo> Aduanas = new List<Catalogo>();
            CatalogoBLL Cbll = new CatalogoBLL(logInfo);
            Aduanas = Cbll.SelectAduanaByIdPatente(IdPatente);
            // This placeholder's id is 0, not the "-1" used by the other lists on the page, so
            // choosing "no customs office" reads as "0".
            Aduanas.Insert(0, new Catalogo { StringVar1 = "----", IdCatalogo = 0 });
            ddlCustom.DataSource = Aduanas;
            ddlCustom.DataTextField = "StringVar1";
            ddlCustom.DataValueField = "IdCatalogo";
            ddlCustom.DataBind();
        }



        /// <summary>
        /// Reloads the customs offices when the patent selection changes. A selection of "0" or a
        /// value that does not parse as an integer leaves the current list as it is.
        /// </summary>
        protected void ddlPatentPN_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoginInfo objLog = getLoginInfo();
            MovementNoticeBLL movBLL = new MovementNoticeBLL(objLog);
            MovementNotice feed = new MovementNotice();
            if (!ddlPatent.SelectedValue.Equals("0"))
            {
                int IdPatent;
                if (int.TryParse(ddlPatent.SelectedValue, out IdPatent))
                {
                    loadAduanas(IdPatent);
                }
            }
        }

        /// <summary>
        /// Applies the automatic remesa numbering flag when a settings object is given.
        /// </summary>
        private void LoadEnumerateRemesasAutomatically(Settings objeSettings)
        {
            if (objeSettings != null)
            {
                chkEnumerateRemesasAutomatically.Checked = objeSettings.EnumerateRemesasAutomatically;

            }

        }

        /// <summary>
        /// Binds the company's discharge scenarios by Name and IdScenario and adds an "all items"
        /// entry with value "0" at the top. SelectScenario relies on that entry.
        /// </summary>
        private void LoadDropDownDischargeScenario()
        {
            LoginInfo logInfo = getLoginInfo();

            DischargeScenarioBLL schBLL = new DischargeScenarioBLL(logInfo);
            IList<DischargeScenario> schList = new List<DischargeScenario>();
            schList = schBLL.SelectScenariosByCompany(logInfo.IdCompany);


            ddlScenario.DataSource = schList;
            ddlScenario.DataTextField = "Name";
            ddlScenario.DataValueField = "IdScenario";
            ddlScenario.DataBind();
            ddlScenario.Items.Insert(0, new ListItem(Resources.SupplyTrack.AllItemsCmb, "0"));

        }

        /// <summary>
        /// Reflects a scenario id in the controls. For example, 5 checks chkEnabled, selects "5"
        /// and enables the list. A null or 0 unchecks the box, selects the "0" entry and disables
        /// the list.
        /// </summary>
        private void SelectScenario(int? IdScenario)
        {
            if (IdScenario.HasValue && IdScenario > 0)
            {
                chkEnabled.Checked = true;
                ddlScenario.SelectedValue = IdScenario.ToString();
                ddlScenario.Enabled = true;
            }
            else
            {
                chkEnabled.Checked = false;
                ddlScenario.SelectedValue = "0";
                ddlScenario.Enabled = false;
            }
        }

        /// <summary>
        /// Saves the scenario choice and the discharge flags in two separate BLL updates, then
        /// refreshes the scenario controls from the saved id.
        /// </summary>
        protected void btnApplyScenario_Click(object sender, EventArgs e)
        {
            LoginInfo logInfo = getLoginInfo();

            DischargeScenarioBLL schBLL = new DischargeScenarioBLL(logInfo);
            DischargeScenario schFeed = new DischargeScenario();
            Settings objSett = new Settings();
            SettingsBLL setBLL = new SettingsBLL(logInfo);

            schFeed.IdCompany = logInfo.IdCompany;
            // The "0" entry is saved as null, which means the company has no scenario. Any other
            // value is parsed, so "7" is saved as 7.
            schFeed.IdScenario = (ddlScenario.SelectedValue == "0") ? null : (int?)int.Parse(ddlScenario.SelectedValue);

            schBLL.UpdateSettingsCompanyIdDischargeScenario(schFeed);

            // A new Settings object carries only the company id and the three discharge flags
            // taken from the check boxes into the second update.
            objSett.IdCompany = logInfo.IdCompany;
            objSett.EnableDischargeOnline = chkEnabledDischarges.Checked;
            objSett.ConsiderProcurementType = chkConsiderProcurementType.Checked;
            objSett.DischargeOnWSTransference = ckbDischargeOnWSTransference.Checked;
            setBLL.UpdateSettingsCompanyEnableDischargeOnline(objSett);

            // Feeding the saved id back through SelectScenario keeps the check box and the list's
            // enabled state consistent with what was stored.
            SelectScenario(schFeed.IdScenario);
        }

        /// <summary>
        /// Applies the three discharge flags that btnApplyScenario_Click saves.
        /// </summary>
        private void LoadDischargeScenarioValues(Settings objSettings)
        {
            if (objSettings != null)
            {
                chkEnabledDischarges.Checked = objSettings.EnableDischargeOnline;
                chkConsiderProcurementType.Checked = objSettings.ConsiderProcurementType;
                ckbDischargeOnWSTransference.Checked = objSettings.DischargeOnWSTransference;
            }
        }

        /// <summary>
        /// Applies the certificate of origin section, including its FTP connection fields. The
        /// stored culture and protocol must match the items of their drop-downs.
        /// </summary>
        private void LoadCertificateOriginValues(Settings objSettings)
        {
            if (objSettings != null)
            {
                chkCOAutomotiveVersion.Checked = objSettings.COautomotiveVersionDefault;
                chkDateRangeMandatoryCostMethod.Checked = objSettings.DateRangeMandatoryCostMethod;
                chkUsingSELVIRIXCertificateOfOrigin.Checked = objSettings.IsUsingSELVIRIXCertificateOfOriginInterface;
                ddlCertificateOfOriginInterfaceCulture.SelectedValue = objSettings.SELVIRIXCertificateOfOriginCulture;
                txtFTPCertificateOfOriginURL.Text = objSettings.FTPCertificateOfOriginURL;
                txtFTPCertificateOfOriginUser.Text = objSettings.FTPCertificateOfOriginUser;
                txtFTPCertificateOfOriginPass.Text = objSettings.FTPCertificateOfOriginPass;
                ddlFTPCertificateOfOriginProtocol.SelectedValue = objSettings.FTPCertificateOfOriginProtocol.ToString();
                txtFTPCertificateOfOriginDirectory.Text = objSettings.FTPCertificateOfOriginDirectory;
                txtFTPCertificateOfOriginPort.Text = objSettings.FTPCertificateOfOriginPort.ToString();
            }
        }

        /// <summary>
        /// Reads the certificate of origin controls into a new Settings object for the login's
        /// company and saves them through UpdateCertificateOriginValues.
        /// </summary>
        protected void btnCertificateOrigin_Click(object sender, EventArgs e)
        {
            LoginInfo objInfo = getLoginInfo();
            SettingsBLL objSetBLL = new SettingsBLL(objInfo);
            Settings objFeed = new Settings { IdCompany = objInfo.IdCompany };
            objFeed.COautomotiveVersionDefault = chkCOAutomotiveVersion.Checked;
            objFeed.DateRangeMandatoryCostMethod = chkDateRangeMandatoryCostMethod.Checked;
            objFeed.IsUsingSELVIRIXCertificateOfOriginInterface = chkUsingSELVIRIXCertificateOfOrigin.Checked;
            objFeed.SELVIRIXCertificateOfOriginCulture = ddlCertificateOfOriginInterfaceCulture.SelectedValue;
            objFeed.FTPCertificateOfOriginURL = txtFTPCertificateOfOriginURL.Text;
            objFeed.FTPCertificateOfOriginUser = txtFTPCertificateOfOriginUser.Text;
            objFeed.FTPCertificateOfOriginPass = txtFTPCertificateOfOriginPass.Text;
            // The protocol is taken from the drop-down value. A value that is not numeric makes
            // Convert.ToInt32 throw before the update runs.
            objFeed.FTPCertificateOfOriginProtocol = Convert.ToInt32(ddlFTPCertificateOfOriginProtocol.SelectedValue);
            objFeed.FTPCertificateOfOriginDirectory = txtFTPCertificateOfOriginDirectory.Text;
            // An empty port box is saved as null. Numeric text such as "22" is saved as 22, and
            // other text makes int.Parse throw so nothing is saved.
            objFeed.FTPCertificateOfOriginPort = (!string.IsNullOrEmpty(txtFTPCertificateOfOriginPort.Text)) ? int.Parse(txtFTPCertificateOfOriginPort.Text) : (int?)null;
            objSetBLL.UpdateCertificateOriginValues(objFeed);
        }

        /// <summary>
        /// Carga el dropdown con los valores del catalogo Id dominio 4
        /// </summary>
        private void CargarDdlComentarioIdentificadoresXPedimento()
        {
            CatalogoBLL cBLL = new CatalogoBLL(getLoginInfo());
            // Unlike the other catalog queries in this class, this filter sets no Activo flag and
            // carries the user's culture.
            Catalogo cFeed = new Catalogo() { IdDominio = 4, Culture = getLoginInfo().Culture };
            IList<Catalogo> listado = cBLL.SelectCatOrdered(cFeed);
            // A null or empty result leaves the list unbound and without its placeholder.
            if (listado != null && listado.Count > 0)
            {
                ddlComentarioIdentificadoresXPedimento.DataSource = listado;
                // The display column here depends on whether the culture contains "US". For
                // example, "en-US" shows Name, while "en-GB" and "es-MX" show Nombre.
                ddlComentarioIdentificadoresXPedimento.DataTextField = (getLoginInfo().Culture.Contains("US")) ? "Name" : "Nombre";
                ddlComentarioIdentificadoresXPedimento.DataValueField = "IdCatalogo";
                ddlComentarioIdentificadoresXPedimento.DataBind();
                // The "----" placeholder uses the same "-1" value as the other lists in the
                // import/export section.
                ddlComentarioIdentificadoresXPedimento.Items.Insert(0, new ListItem("----", "-1"));
            }
        }
    }
}
