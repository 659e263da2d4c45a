/*
 * Turns the company settings form into saved configuration, one section per button. Each click
 * handler creates a new Settings object keyed only by the logged-in user's IdCompany, copies that
 * section's controls into it, and passes it to one SettingsBLL update method (two for the
 * port-entry section). Numeric inputs follow several rules: some use TryParse and are skipped or
 * replaced by a fixed default, some treat "-1" or "0" as "none", and some parse directly and
 * require a number. A SupplyTrackValidationException is caught in each handler and its message
 * shown in lblError; nothing else is shared between handlers. The remaining helpers insert or
 * update a currency price tolerance and cost-center limits, and load the company's stored settings
 * back into the form.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.WebControls.Expressions;
using System.Xml.Linq;
using ExceptionHandling;
using obout_ASPTreeView_2_NET;

using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using SupplyTrack.DAL;


namespace SupplyTrack.WEB.Forms{
    public partial class Pag_CompanySettings : SupplyTrackPage{
        
        #region Events

        /// <summary>
        /// Saves the purchase-invoice and cross-dock options of the form with a single
        /// UpdateSouthboundValues call. Optional pickers are assigned only when their valueID
        /// parses to a positive integer, so an empty or "0" selection leaves that property
        /// unassigned instead of writing zero. A validation exception raised before the update call
        /// means nothing from this section is saved.
        /// </summary>
        protected void btnSotuhbound_Click(object sender, EventArgs e) {
            try {
                // Only IdCompany is set here; any property this handler does not assign reaches
                // UpdateSouthboundValues with whatever value a new Settings starts with.
                Settings settingsObj = new Settings {
                    IdCompany = getLoginInfo().IdCompany
                };

                SettingsBLL settingsObjBLL = new SettingsBLL(getLoginInfo());
                int idDefaultBuyer, idSupplierLocationDefault, idStorageLocationDefault, crossDockCustomer;
                double packagePercentWeight;
                // Initialised only because it is used as a TryParse out variable below; TryParse
                // overwrites it, with 0 on failure.
                int idDefaultActiveInvoiceId = -1;

                //Asigna el comprador por defecto
                settingsObj.DefaultBuyer = (!(string.IsNullOrEmpty(txtAutoCompBuyer.Text) || (!(txtAutoCompBuyer.valueID != "0")) || string.IsNullOrEmpty(txtAutoCompBuyer.valueID)) ? txtAutoCompBuyer.valueID : null);
                settingsObj.ShowDialogFolios = chkShowDialogFolios.Checked;
                settingsObj.ShowDialogLoadFile = chkShowDialogLoadFile.Checked;
                // An empty, non-numeric or non-positive valueID leaves IdSupplierLocationDefault
                // unassigned; "15" assigns 15, "0" assigns nothing.
                if (int.TryParse(txtIdSupplierLocationDefault.valueID, out idSupplierLocationDefault) && idSupplierLocationDefault > 0)
                    settingsObj.IdSupplierLocationDefault = idSupplierLocationDefault;

                // The cross-dock default storage location follows the same positive-integer rule.
                if (int.TryParse(txtUbicacionDefaultCrossDock.valueID, out idStorageLocationDefault) && idStorageLocationDefault > 0)
                    settingsObj.UbicacionDefaultCrossDock = idStorageLocationDefault;

                // The picker yields a location id, but what is stored is the entity that owns that
                // location: picking location 30 looks it up and stores its IdEntidad as
                // CrossDockCustomer.
                if (int.TryParse(txtCrossDockCustomer.valueID, out crossDockCustomer) && crossDockCustomer > 0)
                {
                    UbicacionBLL ubicacionBLL = new UbicacionBLL(getLoginInfo());
                    Ubicacion ubicacion = ubicacionBLL.SelectLocationById(new Ubicacion() { IdUbicacion = crossDockCustomer });
                    settingsObj.CrossDockCustomer = ubicacion.IdEntidad;
                }

                // Parsed with the server's current culture, so whether "2.5" or "2,5" is accepted
                // depends on it; unparsable text leaves PackagePercentWeight unassigned.
                if (double.TryParse(txtPackagePercentWeight.Text.Trim(), out packagePercentWeight))
                    settingsObj.PackagePercentWeight = packagePercentWeight;

                settingsObj.POShipToCompany = chkPOShipToCompany.Checked;
                settingsObj.USMEXPurchaseInvoiceDefault = chkUSMEXPurchaseInvoiceDefault.Checked;

                int tiempoCancelarEvento;
                // Empty or non-integer text leaves EventCancellationTime unassigned; "15" gives
                // 15, and because TryParse accepts a sign, "-5" gives -5.
                if (!string.IsNullOrEmpty(txtEventCancellationTime.Text.Trim()) && int.TryParse(txtEventCancellationTime.Text.Trim(), out tiempoCancelarEvento))
                    settingsObj.EventCancellationTime = tiempoCancelarEvento;

                int idPortLocationPurchaseInvoiceDefault;
                if (int.TryParse(txtIdPortLocationPurchaseInvoiceDefault.valueID, out idPortLocationPurchaseInvoiceDefault) && idPortLocationPurchaseInvoiceDefault > 0)
                    settingsObj.IdPortLocationPurchaseInvoiceDefault = idPortLocationPurchaseInvoiceDefault;

                // The default supplier order uses the same positive-id rule, reusing the variable
                // declared above as its out target.
                if (int.TryParse(txtIdDefaultSupplierOrder.valueID, out idDefaultActiveInvoiceId) && idDefaultActiveInvoiceId > 0)
                    settingsObj.IdDefaultSupplierOrder = idDefaultActiveInvoiceId;

                settingsObj.FullPurchaseInvoiceFormatDefault = chkFullPurchaseInvoiceFormatDefault.Checked;
                settingsObj.AuthorizeAutomaticallyPurchasesInvoicesIgnoreException = chkAuthorizeAutomaticallyPurchasesInvoicesIgnoreException.Checked;

                settingsObj.ShowDialogCreatePrePackingPurchasesInvoices = chkShowDialogCreatePrePackingPurchasesInvoices.Checked;

                settingsObj.ValidationPICustomBrokerLocation = chkValidationPICustomBrokerLocation.Checked;
                settingsObj.ShowDialogtoUpdateHTSCodePurchase = chkShowDialogtoUpdateHTSCodePurchase.Checked;
                // Convert.ToInt32 requires the selected value to be an integer string; an empty or
                // non-numeric value throws FormatException here rather than a validation
                // exception.
                settingsObj.IdDefaultInvoiceTemplatePurchase = Convert.ToInt32(ddlDefaultInvoiceTemplatePurchase.SelectedValue);

                settingsObj.ShowAutogeneratePurchaseInvoiceNumberLite = chkShowAutogeneratePurchaseInvoiceNumberLite.Checked;
                settingsObj.AutogeneratePurchaseInvoiceNumberLite = chkAutogeneratePurchaseInvoiceNumberLite.Checked;
                int nIdClientEntity = -1;

                // A receiver is stored only when the hidden field holds an integer and the
                // autocomplete text is non-empty, so clearing the text box clears the receiver
                // even if the hidden field still holds an id: hidden "45" with empty text saves
                // -1.
                if (int.TryParse(hdnDeliverTo.Value, out nIdClientEntity) && (!string.IsNullOrEmpty(txtAutoDeliverTo.Text)))
                {
                    settingsObj.IdCompanyReceiver = nIdClientEntity;
                }
                else
                {
                    // -1 is the value written when no receiver is chosen.
                    settingsObj.IdCompanyReceiver = -1;
                }
                settingsObj.CreateAutoPurchaseInvoiceClosed = ckbCreateAutoPurchaseInvoiceClosed.Checked;
                settingsObj.UpdatePurchaseInvoiceItem = ckbUpdatePurchaseInvoiceItem.Checked;
                
                // Generar archivo automaticamente
                settingsObj.GenerarListaEmpaqueCompra = chkGenerarListaEmpaqueCompra.Checked;
                settingsObj.GenerarFormatoVirtualCompra = chkGenerarFormatoVirtualCompra.Checked;
                settingsObj.GenerarFormatoMXCompra = chkGenerarFormatoMXCompra.Checked;

                // Runs only after every parse above has succeeded, so a failing parse earlier
                // stops the whole section from being saved.
                settingsObjBLL.UpdateSouthboundValues(settingsObj);
            } catch (SupplyTrackValidationException vex) {
                lblError.Text = vex.Message;
            }
        }
				
        /// <summary>
        /// Saves the shipping-notice options; all eight fields, not only the program-manager flag,
        /// travel in the object passed to UpdateValidateProgramManagerModel.
        /// </summary>
        protected void btnShippingNotice_Click(object sender, EventArgs e) {
            try {
                Settings settingsObj = new Settings {
                    IdCompany = getLoginInfo().IdCompany
                };

                SettingsBLL settingsObjBLL = new SettingsBLL(getLoginInfo());

                settingsObj.ValidateProgramManagerModel = chkValidateProgramManagerModel.Checked;
                // Both status lists are stored exactly as typed, with no trimming, and an empty
                // box stores an empty string.
                settingsObj.ShippedOrderStatusValues = txtShippedOrderStatusValues.Text;
                settingsObj.NotShippedOrderStatusValues = txtNotShippedOrderStatusValues.Text;
                settingsObj.CreateInvoiceShippingNotice = ckbCreateInvoiceShippingNotice.Checked;
                settingsObj.ShippingAllowConfirmQty = ckbShippingAllowConfirmQty.Checked;
                settingsObj.TransmitSalesOrderToShippingNotice = ckbTransmitSalesOrderToShippingNotice.Checked;
                settingsObj.CreateConsumptionInShippingNotice = ckbCreateConsumptionInShippingNotice.Checked;
                settingsObj.EnableShippingNotice = ckbEnableShippingNotice.Checked;
                settingsObjBLL.UpdateValidateProgramManagerModel(settingsObj);

            } catch (SupplyTrackValidationException vex) {
                lblError.Text = vex.Message;
            }
        }
		
        /// <summary>
        /// Saves the DUNS and EIN values; each is assigned only when it is non-blank after
        /// trimming, but the untrimmed text is what gets stored, so "  123 " keeps its spaces while
        /// "   " leaves the property unassigned.
        /// </summary>
        protected void btnAES_Click(object sender, EventArgs e){
            try{
                Settings settingsObj = new Settings{
                    IdCompany = getLoginInfo().IdCompany
                };

                SettingsBLL settingsObjBLL = new SettingsBLL(getLoginInfo());

                if (!string.IsNullOrEmpty(txtDUNS.Text.Trim()))
                    settingsObj.DUNS = txtDUNS.Text;

                if (!string.IsNullOrEmpty(txtEIN.Text.Trim()))
                    settingsObj.EIN = txtEIN.Text;
				
                settingsObjBLL.UpdateAESValues(settingsObj);

            }catch (SupplyTrackValidationException vex){
                lblError.Text = vex.Message;
            }
        }		

        /// <summary>
        /// Saves the COVE query identity and the attach, delete and generate flags with one
        /// UpdateCOVEValues call.
        /// </summary>
        protected void btnCOVE_Click(object sender, EventArgs e) {
            try {
                Settings settingsObj = new Settings {
                    IdCompany = getLoginInfo().IdCompany
                };
                SettingsBLL settingsObjBLL = new SettingsBLL(getLoginInfo());
                // Same blank check as the AES fields; the RFC is stored untrimmed.
                if (!string.IsNullOrEmpty(txtRFCqueryCOVE.Text.Trim()))
                    settingsObj.RFCqueryCOVE = txtRFCqueryCOVE.Text;

                // Unlike the RFC above, the name is stored trimmed.
                if (!string.IsNullOrEmpty(txtNameRFCqueryCOVE.Text.Trim())) 
                    settingsObj.NameQueryCOVE = txtNameRFCqueryCOVE.Text.Trim();

                // Always assigned, so an empty box stores an empty string rather than leaving the
                // property unassigned.
                settingsObj.InvoiceTypeCOVE = txtInvoiceTypeCOVE.Text.Trim();

                settingsObj.AttachCOVEAcknowledgment = chkAcknowledgmentCOVE.Checked;
                settingsObj.DeleteCOVEAcknowledgment = chkDeleteAckCOVE.Checked;

                settingsObj.GenerateCOVEXML = chkAutomaticallyGenerateCOVEXML.Checked;
                settingsObj.DeleteCOVEXML = chkAutomaticallyDeleteCOVEXML.Checked;
                
                settingsObj.AttachCOVEInfo = chkAttachCOVEInfo.Checked;
                settingsObj.DeleteCOVEInfo = chkDeleteCOVEInfo.Checked;

                //Simular respuesta para COVE
                settingsObj.SimulateResponseForCOVE = ckbSimulateResponseForCOVE.Checked;
                
                settingsObj.Contingencia = ckbContingencia.Checked;

                settingsObjBLL.UpdateCOVEValues(settingsObj);

            } catch (SupplyTrackValidationException vex) {
                lblError.Text = vex.Message;
            }
        }

        /// <summary>
        /// Saves the warehouse and cross-dock flags; every property is assigned unconditionally
        /// from its control, so this handler has no parse step that can fail.
        /// </summary>
        protected void btnWharehouse_Click(object sender, EventArgs e) {
            try {
                Settings settingsObj = new Settings {
                    IdCompany = getLoginInfo().IdCompany
                };

                SettingsBLL settingsObjBLL = new SettingsBLL(getLoginInfo());
                settingsObj.AlterInventoryWS = chkAlterInventoryWS.Checked;
                settingsObj.DefaultStorehouse = chkDefaultStorehouse.Checked;
                settingsObj.MerchandiseInOrder = chkSearchInOrders.Checked;
                settingsObj.AuthorizeAutomaticallyCargoRelease = chkAuthorizeAutomaticallyCargoRelease.Checked;
                settingsObj.ContainerRequiredInCrossDock = ckbContainerRequiredInCrossDock.Checked;
                settingsObj.CreateInvoiceInCrossDock = ckbCreateInvoiceInCrossDock.Checked;
                settingsObj.DefaultEquipment = txtDefaultEquipment.Text;
                settingsObj.DefaultCargoType = txtDefaultCargoType.Text;
                settingsObj.WMSReceiveFromDifferentInvoices = ckbWMSReceiveFromDifferentInvoices.Checked;
                settingsObj.AllowWMSWithoutTransportDocument = ckbAllowWMSWithoutTransportDocument.Checked;
                settingsObj.CreateTransportDocumentOnCrossDock = ckbCreateTransportDocumentOnCrossDock.Checked;
                settingsObj.RestrictLocationsByUserInCrossDock = ckbRestrictLocationsByUserInCrossDock.Checked;
                settingsObj.SendCrossDockToExternalWebService = ckbSendCrossDockToExternalWebService.Checked;
                // The dropdown's selected value is stored as a string, not parsed.
                settingsObj.EEIUpdateCrossDockITN = ddlEEIUpdateCrossDockITN.SelectedValue;
                settingsObj.EEISearchCrossDockByEntryNumber = ckbEEISearchCrossDockByEntryNumber.Checked;
                settingsObj.WMSFieldsVisible = ckbWMSFieldsVisible.Checked;
                settingsObjBLL.UpdateWarehouseValues(settingsObj);

            } catch (SupplyTrackValidationException vex) {
                lblError.Text = vex.Message;
            }
        }

        /// <summary>
        /// Saves the import/export form section, the largest one, with one
        /// UpdateImportExportformValues call. Its inputs mix three rules: "-1" meaning none, direct
        /// parsing that requires a number, and TryParse with a fixed fallback. Any parse that
        /// throws stops the handler before the save.
        /// </summary>
        protected void btnImportExportform_Click(object sender, EventArgs e) {
            try {
                Settings settingsObj = new Settings {
                    IdCompany = getLoginInfo().IdCompany
                };

                SettingsBLL settingsObjBLL = new SettingsBLL(getLoginInfo());
                // "-1" explicitly stores null, so choosing none clears the valuation method
                // instead of leaving it unassigned; any other value must be an integer string.
                if (ddlIdMethodOfValuationDefault.SelectedValue != "-1")
                    settingsObj.IdMethodOfValuationDefault = int.Parse(ddlIdMethodOfValuationDefault.SelectedValue);
                else
                    settingsObj.IdMethodOfValuationDefault = null;

                if (ddlIdMethodOfValuationDefaultImpo.SelectedValue != "-1")
                    settingsObj.IdMethodOfValuationDefaultImpo = int.Parse(ddlIdMethodOfValuationDefaultImpo.SelectedValue);
                else
                    settingsObj.IdMethodOfValuationDefaultImpo = null;

                // An empty or non-positive unit leaves DefaultUnitMeasureKg unassigned; a
                // non-empty value must be an integer, since it is parsed twice with int.Parse.
                if (!string.IsNullOrEmpty(ddlDefaultUnitMessureKg.SelectedValue) && int.Parse(ddlDefaultUnitMessureKg.SelectedValue) > 0)
                    settingsObj.DefaultUnitMeasureKg = int.Parse(ddlDefaultUnitMessureKg.SelectedValue);

                settingsObj.GroupPedimentoItems = chkGroupPedimentoItems.Checked;
                
                // Same "-1" to null rule as the valuation methods.
                if (ddlDestinationOrigin.SelectedValue != "-1")
                {
                    settingsObj.DestinationOrigin = int.Parse(ddlDestinationOrigin.SelectedValue);
                }
                else
                {
                    settingsObj.DestinationOrigin = null;
                }

                settingsObj.IncludeIdentifiersToGrouping = chkIncludeIdentifiers.Checked;
                settingsObj.AllowAddNotAuthorizedInvoices = chkAllowAddNotAuthorizedInvoices.Checked;
                settingsObj.IncludePermissionsToGrouping = chkIncludePermissions.Checked;
                settingsObj.IncludePartDescriptionToGroup = chkIncludePartDescriptionToGroup.Checked;
                settingsObj.LoadDefaultLocationImportExportForm = chkLoadDefaultLocationImportExportForm.Checked;

                int nComentarioIdentificadoresXPedimento;
                // A non-integer selection leaves ComentarioIdentificadoresXPedimento unassigned.
                if (int.TryParse(ddlComentarioIdentificadoresXPedimento.SelectedValue, out nComentarioIdentificadoresXPedimento))
                {
                    settingsObj.ComentarioIdentificadoresXPedimento = nComentarioIdentificadoresXPedimento;
                }
                settingsObj.ValidateLinkInvoicesWithPartidas = chkInvoicesLinkedWithPartidas.Checked;
                settingsObj.ActivateTheGroupButton = chkActivateTheGroupButton.Checked;
                settingsObj.GenerateDigitalXML = chkAutomaticallyGenerateDigitalizationXML.Checked;
                settingsObj.UseElectronicPayment = chkElectronicPayment.Checked;
                settingsObj.IsPECEactive = chkActivePECE.Checked;

                // Empty text leaves AANotPaymentFile unassigned rather than storing an empty
                // string.
                if (!string.IsNullOrEmpty(txtAAPaymentFile.Text))
                {
                    settingsObj.AANotPaymentFile = txtAAPaymentFile.Text;
                }
                settingsObj.GenerateDODAXML = chkAutomaticallyGenerateDODAXML.Checked;
                settingsObj.AttachDigitalAcknowledgment = chkAutomaticallyGenerateAcuseDigital.Checked;

                if (!string.IsNullOrEmpty(txtTolerancia.Text))
                {
                    // Parsed with the current culture; non-empty text that is not a number throws
                    // FormatException.
                    settingsObj.AuditTolerance = decimal.Parse(txtTolerancia.Text);
                }

                // Unlike the valuation methods, "-1" here leaves CustomFormCurrency unassigned
                // instead of setting it to null.
                if (ddlIdCurrencyCustomForm.SelectedValue != "-1")
                    settingsObj.CustomFormCurrency = int.Parse(ddlIdCurrencyCustomForm.SelectedValue);

                if (!string.IsNullOrEmpty(txtFactorMonedaCustomForm.Text))
                {
                    // Same rule as the audit tolerance: empty is skipped, any other text must
                    // parse as a double.
                    settingsObj.CustomFormCurrencyFactor = double.Parse(txtFactorMonedaCustomForm.Text);
                }

                //Brimelor
                if (!string.IsNullOrEmpty(txtBrimelorAuditTolerance.Text) && txtBrimelorAuditTolerance.Text != "0")
                {
                    // Any other text must be an integer; "3" stores 3.
                    settingsObj.BrimelorAuditTolerance = int.Parse(txtBrimelorAuditTolerance.Text);
                }
                else
                {
                    // Empty text or exactly "0" falls back to 2; "00" is not equal to "0", so it
                    // reaches int.Parse and stores 0.
                    settingsObj.BrimelorAuditTolerance = 2;
                }
                settingsObj.ChangeOriginCountry = chkOriginCountry.Checked;

                settingsObj.ChangeValorationMethod = chkValorationMethod.Checked;
                settingsObj.ShowPaymentRequisition = chkPaymentRequisition.Checked;
                settingsObj.ValidarLigadoFacturasManual = ckbValidarLigadoFacturasManual.Checked;
                //Pedimentos

                int MaxConatinersNumber;
                // Empty or non-integer text falls back to 4 containers; zero and negative numbers
                // are accepted as typed.
                if (Int32.TryParse(txtMaxContainersNumber.Text, out MaxConatinersNumber))
                {
                    settingsObj.MaxContainersNumber = MaxConatinersNumber;
                }
                else
                {
                    settingsObj.MaxContainersNumber = 4;
                }

                int MaxSealsNumber;
                // Same pattern with a fallback of 8 seals.
                if (Int32.TryParse(txtMaxSealsNumber.Text, out MaxSealsNumber))
                {
                    settingsObj.MaxSealsNumber = MaxSealsNumber;
                }
                else
                {
                    settingsObj.MaxSealsNumber = 8;
                }
                //End pedimentos
                settingsObj.FTPValidatorURL_Download = txtFTPValidatorURL_Download.Text;
                settingsObj.FTPValidatorURL_Upload = txtFTPValidatorURL_Upload.Text;
                settingsObj.SFTPValidatorDownload_UseFTP = ckbSFTPValidatorDownload_UseFTP.Checked;
                settingsObj.SFTPValidatorUpload_UseFTP = ckbSFTPValidatorUpload_UseFTP.Checked;
                settingsObj.FTPUser_Prevalidator = txtFTPUser_Prevalidator.Text;
                settingsObj.FTPPassword_Prevalidator = txtFTPPassword_Prevalidator.Text;
                settingsObj.IsPedimentoValidationEnabled = ckbIsPedimentoValidationEnabled.Checked;
                settingsObj.FolderPaymentFile = txtFolderPaymentFile.Text;
                // Activar valor SendSAAIM3
                settingsObj.IsPedimentoSendSAAIM3Enabled = ckbIsPedimentoSendSAAIM3Enabled.Checked;
                //add checkbox Redondear VA+X / IVA
                settingsObj.RedondearVAXIVA = ckbRedondearVAXIVA.Checked;
                settingsObj.ImportacionExportacion = txtImportacionExportacion.Text;
                settingsObj.AgenteAduanal = txtAgenteAduanal.Text;
                settingsObj.Transportista = txtTransportista.Text;
                settingsObj.Proforma = txtProforma.Text;
                settingsObj.BorradorSinValidezOficial = txtBorradorSinValidezOficial.Text;
                settingsObj.WSAgenciaAduanal = txtWSAgenciaAduanal.Text;
                settingsObj.CompaniesShare = txtCompaniesShare.Text;
                settingsObj.CompaniesImplemented = txtCompaniesImplemented.Text;
                settingsObj.FTP_URL_UploadRecordKeeping = txtFTP_URL_UploadRecordKeeping.Text;
                settingsObj.FTPUserRecordKeeping = txtFTPUserRecordKeeping.Text;
                settingsObj.FTPPasswordRecordKeeping = txtFTPPasswordRecordKeeping.Text;
                // Convert.ToInt32 requires the protocol dropdown to hold an integer string.
                settingsObj.FTPUserRecordKeepingProtocol = Convert.ToInt32(ddlFTPUserRecordKeepingProtocol.SelectedValue);
                settingsObj.WSOPTIMA = txtWSOPTIMA.Text;
                settingsObj.Token_OPTIMA = txtToken_OPTIMA.Text;
                settingsObj.EntityCarriers = txtEntityCarriers.Text;
                settingsObj.MultiLocationPrefix = txtMultiLocationPrefix.Text;
                int iMaxPedimentoRefLenght = 0;
                // A non-integer entry leaves MaxPedimentoRefLenght unassigned; the initial 0 is
                // never stored.
                if (Int32.TryParse(txtMaxPedimentoRefLenght.Text, out iMaxPedimentoRefLenght))
                    settingsObj.MaxPedimentoRefLenght = iMaxPedimentoRefLenght;

                settingsObj.CustomBrokerWebService = txtCustomBrokerWebService.Text;
                settingsObj.CustomBrokerWebServiceRemesa = txtCustomBrokerWebServiceRemesa.Text;
                settingsObj.CustomBrokerWebServiceStatusPedimento = txtCustomBrokerWebServiceStatusPedimento.Text;
                settingsObj.EnableRemesa = ckbEnableRemesa.Checked;
                settingsObj.CallCustomBrokerSystem = ckbCallCustomBrokerSystem.Checked;
                settingsObj.NotApplyIncotermValue = txtNotApplyIncotermValue.Text;

                //SATAudit
                settingsObj.SATAuditUseAlternativeAddress = ckbSATAuditUseAlternativeAddress.Checked;

                // Generar archivos automaticamente
                settingsObj.GenerarPedimentoCompleto = chkGenerarPedimentoCompleto.Checked;
                settingsObj.GenerarPedimentoSimplificado = chkGenerarPedimentoSimplificado.Checked;
                settingsObj.GenerarAvisosConsolidado = chkGenerarAvisoConsolidado.Checked;
                settingsObj.GenerarHojaCalculo = chkGenerarHojaCalculo.Checked;
                settingsObj.GenerarManifestacionValor = chkGenerarManifestacionValor.Checked;
                settingsObj.GenerarDODAPDF = chkGenerarDODAPDF.Checked;
                settingsObj.GenerarRelacionDocumentos = chkGenerarRelacionDocumentos.Checked;

                settingsObj.AgregarIdentificadorCR = chkAddCRIdentifier.Checked;

                //Complemento Identificadores PO
                settingsObj.ConsultarComplementosIdentificadorPO = chkIdentifierPO.Checked;

                //Calcular Incrementables
                settingsObj.CalculoValoresIncrementables = chkValoresIncrementables.Checked;

                //Valores decrementables
                settingsObj.Decrementables = txtDecrementables.Text.Trim();

                // The single save for the whole import/export section, reached only when every
                // parse above has succeeded.
                settingsObjBLL.UpdateImportExportformValues(settingsObj);
            } catch (SupplyTrackValidationException vex) {
                lblError.Text = vex.Message;
            }
        }

        /// <summary>
        /// Saves the material catalog, HTS update and FTP options with one
        /// UpdateMaterialCatalogValues call.
        /// </summary>
        protected void btnMaterialCatalog_Click(object sender, EventArgs e) {
            try {
                Settings settingsObj = new Settings {
                    IdCompany = getLoginInfo().IdCompany
                };

                SettingsBLL settingsObjBLL = new SettingsBLL(getLoginInfo());
                
                settingsObj.ReplicatePartAsModel = chkReplicatePartAsModel.Checked;
                settingsObj.MaterialGroupMassUpdate = chkMaterialGroupUpdate.Checked;
                settingsObj.CompaniesSharingSuppliersCustomer = txtCompaniesSharingSuppliersCustomer.Text;
                settingsObj.IsUsingSTTASPartMasterInterface = chkUsingSTTASMasterInterface.Checked;
                settingsObj.STTASMasterInterfaceCulture = ddlCulture.SelectedValue;
                settingsObj.UpdateMaterialDescriptionESFromSAP = chkUpdateMaterialDescESFromSAP.Checked;
                settingsObj.AutomaticallyLinkCreatedParts = chkAutomaticallyLinkCreatedParts.Checked;
                settingsObj.UpdateCoutryOfOriginParts = chkUpdateCoutryOfOrigin.Checked;
                settingsObj.UpdateHTSCode = ckbUpdateHTSCode.Checked;
                int iMaxAttemptCountGenerateConsumption;
                // Empty or non-integer text falls back to 10 attempts.
                if (Int32.TryParse(txtMaxAttemptCountGenerateConsumption.Text, out iMaxAttemptCountGenerateConsumption))
                {
                    settingsObj.MaxAttemptCountGenerateConsumption = iMaxAttemptCountGenerateConsumption;
                }
                else 
                { 
                    settingsObj.MaxAttemptCountGenerateConsumption = 10; 
                }
                settingsObj.MaterialNoCodded = txtMaterialNoCodded.Text;
                settingsObj.MaterialHTSCodeUpdate = ckbMaterialHTSCodeUpdate.Checked;
                settingsObj.FTPUpdateHTSURL = txtFTPUpdateHTSURL.Text;
                settingsObj.FTPUpdateHTSUser = txtFTPUpdateHTSUser.Text;
                settingsObj.FTPUpdateHTSPass = txtFTPUpdateHTSPass.Text;
                // Requires an integer string in the protocol dropdown.
                settingsObj.FTPUpdateHTSProtocol = Convert.ToInt32(ddlFTPUpdateHTSProtocol.SelectedValue);
                settingsObj.FTPUpdateHTSDirectory = txtFTPUpdateHTSDirectory.Text;
                settingsObj.NumeroParteNoCodificada =  txtNumeroParteNoCodificada.Text;
                settingsObj.HTSWebServiceCountry = txtHTSWebServiceCountry.Text;
                // An empty port stores null; any other text must parse as an integer, so "21"
                // stores 21.
                settingsObj.FTPUpdateHTSDPort = !string.IsNullOrEmpty(txtFTPUpdateHTSDPort.Text) ? int.Parse(txtFTPUpdateHTSDPort.Text) : (int?)null;
                settingsObj.BOMAcceptModels = ckbBOMAcceptModels.Checked;
                settingsObj.SkipDefaultHTSPlant = chkSkipDefaultHTS.Checked;
                settingsObjBLL.UpdateMaterialCatalogValues(settingsObj);
            } catch (SupplyTrackValidationException vex) {
                lblError.Text = vex.Message;
            }
        }

        /// <summary>
        /// Saves only the default e-mail address, stored exactly as typed.
        /// </summary>
        protected void btnUsers_Click(object sender, EventArgs e) {
            try {
                Settings settingsObj = new Settings() {
                    IdCompany = getLoginInfo().IdCompany
                };
                SettingsBLL settingsObjBLL = new SettingsBLL(getLoginInfo());
                settingsObj.DefaultEmail = txtDefaultEmail.Text;
                settingsObjBLL.UpdateUsersValues(settingsObj);
            } catch (SupplyTrackValidationException vex) {
                lblError.Text = vex.Message;
            }
        }

       /// <summary>
       /// Saves the variance, scrap model and raw-material consumption options.
       /// </summary>
       protected void btnConsumptions_Click(object sender, EventArgs e) {
            try {
                Settings settingsObj = new Settings {
                    IdCompany = getLoginInfo().IdCompany
                };

                SettingsBLL settingsObjBLL = new SettingsBLL(getLoginInfo());
                settingsObj.VarianceGeneratesConsumption = chkAllowvariances.Checked;
                settingsObj.DefaultModelScrap = txtDefaultModelScrap.Text;
                settingsObj.GenerateConsumptionForRawMaterial = ckbGenerateConsumptionForRawMaterial.Checked;
                settingsObjBLL.UpdateConsumptions(settingsObj);

            } catch (SupplyTrackValidationException vex) {
                lblError.Text = vex.Message;
            }
        }

        /// <summary>
        /// Saves the movement-notice defaults; all five values are required, because each dropdown
        /// is parsed directly and none has a "none" case.
        /// </summary>
        protected void btnMovementNotice_Click(object sender, EventArgs e) {
            try {
                Settings settingsObj = new Settings {
                    IdCompany = getLoginInfo().IdCompany
                };

                SettingsBLL settingsObjBLL = new SettingsBLL(getLoginInfo());
                settingsObj.IdOperationTypeMovementNotice = int.Parse(ddlOperationType.SelectedValue);
                settingsObj.IdPatentMovementNotice = int.Parse(ddlPatent.SelectedValue);
                settingsObj.IdCustomMovementNotice = int.Parse(ddlCustom.SelectedValue);
                settingsObj.IdMovementNoticeType = int.Parse(ddlMovementNoticeType.SelectedValue);
                // Convert.ToChar needs a string of exactly one character: "E" works, while "" or
                // "AB" throws FormatException.
                settingsObj.MovementType = Convert.ToChar(rblMovementType.SelectedValue);
                settingsObjBLL.UpdateMovementNoticeConfig(settingsObj);


            } catch (SupplyTrackValidationException vex) {
                lblError.Text = vex.Message;
            }
        }

        /// <summary>
        /// Saves the single automatic remesa numbering flag.
        /// </summary>
        protected void btnEnumerateRemesasAutomatically_Click(object sender, EventArgs e) {
            try {
                Settings settingsObj = new Settings {
                    IdCompany = getLoginInfo().IdCompany
                };

                SettingsBLL settingsObjBLL = new SettingsBLL(getLoginInfo());
                settingsObj.EnumerateRemesasAutomatically = chkEnumerateRemesasAutomatically.Checked;
                
                settingsObjBLL.UpdateEnumerateRemesasAutomatically(settingsObj);
            } catch (SupplyTrackValidationException vex) {
                lblError.Text = vex.Message;
            }
        }

        /// <summary>
        /// Makes two saves in sequence on the same object: first the discrepancy choice, then the
        /// default document list. A validation exception from the second save is reported after the
        /// first has already been written.
        /// </summary>
        protected void btnApplyPortEntry_Click(object sender, EventArgs e) {
            try {
                Settings settingsObj = new Settings {
                    IdCompany = getLoginInfo().IdCompany
                };

                SettingsBLL settingsObjBLL = new SettingsBLL(getLoginInfo());
                settingsObj.Discrepancia = rblDiscrepancia.SelectedValue;
                settingsObjBLL.UpdateDiscrepancia(settingsObj);

                #region Documentos EPCE

                string text = "";
                IList<ListItem> lstItmsDDL = new List<ListItem>();

                // Builds a comma-separated list of the selected item values, each followed by a
                // comma.
                foreach (ListItem item in chkAttachmentMerchandise.Items)
                {
                    if (item.Selected)
                    {
                        text = text + item.Value + ",";
                    }
                }

                // The trailing comma is removed: selecting values "3" and "7" builds "3,7," and
                // stores "3,7". No selection stores null, and so does a single selected item with
                // an empty value, since that builds just ",".
                if (text.Length > 1) settingsObj.DefDocsNotPOE = text.Remove(text.Length - 1);
                else settingsObj.DefDocsNotPOE = null;

                // The object still carries Discrepancia from the first save when it is passed
                // here.
                settingsObjBLL.UpdateDefDocsNotPOE(settingsObj);

                #endregion



            } catch (SupplyTrackValidationException vex) {
                lblError.Text = vex.Message;
            }
        }

        protected void btnApplyDuplicar_Click(object sender, EventArgs e) {
            try {
                Settings settingsObj = new Settings {
                    IdCompany = getLoginInfo().IdCompany
                };
                SettingsBLL settingsObjBLL = new SettingsBLL(getLoginInfo());
                // An empty list is stored as null instead of an empty string.
                settingsObj.PatentesInfoLayoutM3 = String.IsNullOrEmpty(txtListaDePatentesDuplicar.Text) ? null : txtListaDePatentesDuplicar.Text;
                settingsObj.CopyToInfoLayoutM3 = chkActivarDuplicar.Checked;

                settingsObjBLL.UpdateDuplicarPedimentosIntoLayout(settingsObj);

            } catch (SupplyTrackValidationException vex) {
                lblError.Text = vex.Message;
            }
        }

        /// <summary>
        /// Saves the single value-manifest contingency flag.
        /// </summary>
        protected void btnValueManifestApply_Click(object sender, EventArgs e) {
            try {
                Settings settingsObj = new Settings {
                    IdCompany = getLoginInfo().IdCompany
                };
                SettingsBLL settingsObjBLL = new SettingsBLL(getLoginInfo());
                settingsObj.ValueManifestContingencia = chkVMContingencia.Checked;
                settingsObjBLL.UpdateVMContingencia(settingsObj);

            } catch (SupplyTrackValidationException vex) {
                lblError.Text = vex.Message;
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Inserts or updates the price tolerance for one currency of the logged-in company.
        /// Whether a row exists is checked through EntidadBLL.SelectCurrencyTolerancePrice with the
        /// same company and currency. A non-null result leads to UpdateTolerance, otherwise
        /// InsertTolerance; both write through TolerancePriceDAL directly.
        /// </summary>
        protected void InsertUpdatePriceTolerances(int idCurrency, decimal tolerancePriceValue) {

            LoginInfo userLoginInfo = getLoginInfo();
            TolerancePriceDAL tolerancePriceInfo = new TolerancePriceDAL();
            TolerancePrice tolerancePrice = new TolerancePrice();
           
            tolerancePrice.IdCurrency = idCurrency;
            tolerancePrice.IdCompany = userLoginInfo.IdCompany;
            tolerancePrice.TolerancePriceValue = tolerancePriceValue;

            EntidadBLL entityBLL = new EntidadBLL(userLoginInfo);
            EntidadFinder entityFinder = new EntidadFinder();
            Entidad entityObj = new Entidad();

            entityFinder.IdEntidad = userLoginInfo.IdCompany;
            entityFinder.IdCurrency = idCurrency;
            // The Entidad created above is discarded; only the lookup result decides between
            // update and insert.
            entityObj = entityBLL.SelectCurrencyTolerancePrice(entityFinder);
            
            if (entityObj != null) tolerancePriceInfo.UpdateTolerance(tolerancePrice);
            else tolerancePriceInfo.InsertTolerance(tolerancePrice);
        }

        /// <summary>
        /// Inserts or updates the month and day limits for the selected cost center, using the same
        /// lookup-then-write pattern as the price tolerance helper.
        /// </summary>
        private void InsertUpdateCostCenterSettings() {
            // "0" means no cost center is selected, and nothing is written.
            if (ddlCostCenter.SelectedValue != "0") {
                CostCenterXFiscalYearBLL costCenterBLL = new CostCenterXFiscalYearBLL(getLoginInfo());
                // A non-null result leads to an update, otherwise an insert. The month and day
                // dropdowns must hold integer strings; if they are still at the "-1" that LoadData
                // sets, -1 is what gets written.
                CostCenterXFiscalYear costCenterObj = costCenterBLL.SelectCostCenterSettings(int.Parse(ddlCostCenter.SelectedValue));
                if (costCenterObj != null)
                    costCenterBLL.UpdateCostCenterSettings(int.Parse(ddlCostCenter.SelectedValue), int.Parse(ddlLimitMonth.SelectedValue), int.Parse(ddlLimitDay.SelectedValue));
                else
                    costCenterBLL.InsertCostCenterSettings(int.Parse(ddlCostCenter.SelectedValue), int.Parse(ddlLimitMonth.SelectedValue), int.Parse(ddlLimitDay.SelectedValue));
            }
        }

        /// <summary>
        /// Fills the form from the company's stored settings, looked up by the logged-in user's
        /// IdCompany.
        /// </summary>
        private void LoadData() {
            
            LoginInfo userLoginInfo = getLoginInfo();

            EntidadBLL entityBLL = new EntidadBLL(userLoginInfo);
            EntidadFinder entityFinder = new EntidadFinder();
            Entidad entityObj = new Entidad();

            entityFinder.IdEntidad = userLoginInfo.IdCompany;
            entityObj  = entityBLL.SelectCompanySettings(entityFinder);
            // With no stored settings, only the hidden company id is cleared; every other control
            // keeps its current value.
            if (entityObj == null)
                hdnIdCompany.Value = string.Empty;
            else {

                txtQtyTolerance.Text = entityObj.ToleranciaCantidad.ToString();
                // Both limit dropdowns are reset to "-1", which requires each list to contain an
                // item with that value; otherwise setting SelectedValue throws
                // ArgumentOutOfRangeException.
                ddlLimitMonth.SelectedValue = "-1";
                ddlLimitDay.SelectedValue = "-1";
                // The hidden field holds the company entity id as text, and is empty when no
                // settings were found.
                hdnIdCompany.Value = entityObj.IdEntidad.ToString();

                // Passes the stored discharge scenario id to SelectScenario after the other fields
                // are filled.
                SelectScenario(entityObj.IdDischargeScenario);
            }
        }

        #endregion Private Methods

    }

}
