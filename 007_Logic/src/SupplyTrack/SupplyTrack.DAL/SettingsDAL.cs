/*
 * Reads and writes per-company configuration values through iBATIS.NET mapped statements, with one
 * public method per statement id. Every method follows the same two steps: it fills the inherited
 * mapper field from Mapper.Instance() if it is still null, then passes a statement id string and a
 * parameter to QueryForObject or Update. Read methods return one scalar, string or Settings
 * object, and write methods take a populated Settings object and return nothing. The class keeps
 * no state beyond the mapper reference and the selectString set in the constructor, so its methods
 * can be called in any order.
 */
using System;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Proposito: clase base de acceso a datos de la tabla Settings
    /// </summary>


    public class SettingsDAL : GenericDAL<Settings, Int32, Settings>
    {
        /// <summary>
        /// Stores the statement id SelectSettings in the inherited selectString field. Like every
        /// id in this class, it is only a string and is resolved against the loaded SQL maps when
        /// the statement runs, so a misspelled id compiles but fails at call time.
        /// </summary>
        public SettingsDAL()
        {
            selectString = "SelectSettings";
        }
        /// <summary>
        /// Passes the whole Settings object as the parameter object, so the mapped statement reads
        /// whichever of its properties it needs. Callers must fill those properties before calling.
        /// </summary>
        public bool SelectInventoryModificationFlag(Settings param)
        {
            // Mapper.Instance() returns the iBATIS default SqlMapper built from its configuration.
            // Assigning it here lets the method work even if nothing has set mapper yet. Every
            // method below repeats this guard before touching mapper.
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<bool>("SelectInventoryModificationFlag", param);
        }
        /// <summary>
        /// Uses a separate statement id from SelectInventoryModificationFlag with the same
        /// parameter type, so the two can return different flags for the same Settings input.
        /// </summary>
        public bool SelectInventoryModificationFlagWS(Settings param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<bool>("SelectInventoryModificationFlagWS", param);
        }
        /// <summary>
        /// Returns the single Int32 the statement produces. For example, a Settings carrying a
        /// company's key yields that company's currency id as stored.
        /// </summary>
        public Int32 SelectIdCurrency(Settings param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<Int32>("SelectIdCurrency", param);
        }
        /// <summary>
        /// The company id goes in as the parameter object itself, so the statement receives one
        /// scalar rather than a Settings object. Most int-taking readers below follow the same
        /// pattern.
        /// </summary>
        public Int32 SelectEventCancellationTime(int IdCompany)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<Int32>("SelectEventCancellationTime", IdCompany);
        }
        public bool SelectDefaultStorehouse(Settings param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<bool>("SelectDefaultStorehouse", param);
        }
        /// <summary>
        /// Querying as int? lets the mapper hand back null instead of a number, so callers must
        /// check for null before using the result as an id. The outer cast does not change the
        /// value.
        /// </summary>
        public int? SelectDefaultCarrierCompany(Settings Param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return (int?)mapper.QueryForObject<int?>("SelectDefaultCarrierCompany", Param);
        }
        /// <summary>
        /// Write side of SelectDefaultCarrierCompany. The row count that Update returns is dropped,
        /// so callers cannot tell from this method whether any row matched.
        /// </summary>
        public void UpdateDefaultCarrierCompany(Settings param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("UpdateDefaultCarrierCompany", param);
        }
        /// <summary>
        /// The statement id and method name match, so the mapping is found by searching for
        /// UpdateDefaultBuyerByCompany.
        /// </summary>
        public void UpdateDefaultBuyerByCompany(Settings param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("UpdateDefaultBuyerByCompany", param);
        }



        /// <summary>
        /// Returns the string column as the statement maps it, so a missing or empty value reaches
        /// the caller unchanged.
        /// </summary>
        public string SelectLegalRepresentative(Settings param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<string>("SelectLegalRepresentative", param);
        }
        /// <summary>
        /// The statement id is SelectCompanyDetails, not the method name, so search the SQL maps by
        /// that id. Only the properties the statement maps are filled on the returned Settings.
        /// </summary>
        public Settings SelectCompany(int IdCompany)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<Settings>("SelectCompanyDetails", IdCompany);
        }
        /// <summary>
        /// Each UpdateXxxValues method writes one group of settings. The statement chooses which
        /// Settings properties it reads, so the caller must populate all of them, or the statement
        /// writes whatever defaults the object holds.
        /// </summary>
        public void UpdateMainx30values(Settings param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("UpdateMainx30values", param);
        }
        /// <summary>
        /// Same single-statement write as the other section updates, keyed by the id
        /// UpdateInvoiceValues.
        /// </summary>
        public void UpdateInvoiceValues(Settings param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("UpdateInvoiceValues", param);
        }
        public void UpdateNorthboundValues(Settings param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("UpdateNorthboundValues", param);
        }
        public void UpdateSouthboundValues(Settings param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("UpdateSouthboundValues", param);
        }
        /// <summary>
        /// The method name drops the Values suffix that the statement id
        /// UpdateValidateProgramManagerModelValues carries, so renaming either one needs the other
        /// checked.
        /// </summary>
        public void UpdateValidateProgramManagerModel(Settings param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("UpdateValidateProgramManagerModelValues", param);
        }
        /// <summary>
        /// Writes through the statement id UpdateAESValues with the same Settings-in, nothing-out
        /// contract as the other section writers.
        /// </summary>
        public void UpdateAESValues(Settings param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("UpdateAESValues", param);
        }
        public void UpdateCOVEValues(Settings param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("UpdateCOVEValues", param);
        }

        /// <summary>
        /// Warehouse-related settings, written by one statement. The field set comes entirely from
        /// the SQL map.
        /// </summary>
        public void UpdateWarehouseValues(Settings param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("UpdateWarehouseValues", param);
        }

        public void UpdateImportExportformValues(Settings param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("UpdateImportExportformValues", param);
        }

        public void UpdateNotificationsValues(Settings param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("UpdateNotificationsValues", param);
        }

        public void UpdateMaterialCatalogValues(Settings param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("UpdateMaterialCatalogValues", param);
        }

        public void UpdateCertificateOriginValues(Settings param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("UpdateCertificateOriginValues", param);
        }

        public void UpdateUsersValues(Settings param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("UpdateUsersValues", param);
        }

        /// <summary>
        /// Unlike most neighbouring writers, this id has no Values suffix. It still takes the whole
        /// Settings object.
        /// </summary>
        public void UpdateConsumptions(Settings param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("UpdateConsumptions", param);
        }

        public void UpdateUSAShipmentValues(Settings param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("UpdateUSAShipmentValues", param);
        }

        /// <summary>
        /// Writes the movement notice configuration through its own statement id, independent of
        /// the other section updates.
        /// </summary>
        public void UpdateMovementNoticeConfig(Settings param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("UpdateMovementNoticeConfig", param);
        }

        /// <summary>
        /// Write side of SelectEnumerateRemesasAutomatically. The setter takes a Settings object,
        /// while the reader takes only the int company id.
        /// </summary>
        public void UpdateEnumerateRemesasAutomatically(Settings param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("UpdateEnumerateRemesasAutomatically", param);
        }

        /// <summary>
        /// Single statement update keyed by the id UpdateVMContingencia. There is no matching
        /// reader in this class.
        /// </summary>
        public void UpdateVMContingencia(Settings param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("UpdateVMContingencia", param);
        }

        /// <summary>
        /// Reads back the flag written by UpdateEnumerateRemesasAutomatically, passing the bare int
        /// as the parameter object.
        /// </summary>
        public bool SelectEnumerateRemesasAutomatically(int param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<bool>("SelectEnumerateRemesasAutomatically", param);
        }

        /// <summary>
        /// Returns a string setting for the company, whose content is whatever the mapped column
        /// holds.
        /// </summary>
        public string SelectMaterialTypePN(int IdCompany)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<string>("SelectMaterialTypePN", IdCompany);
        }

        /// <summary>
        /// Reads the value that UpdateAttachmentFileInvoice writes. Both take a Settings object, so
        /// the same key properties must be set for the pair to address the same row.
        /// </summary>
        public string SelectAttachmentFileInvoice(Settings param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<string>("SelectAttachmentFileInvoice", param);
        }

        public void UpdateAttachmentFileInvoice(Settings param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("UpdateAttachmentFileInvoice", param);
        }

        /// <summary>
        /// Returns a Settings object in which only the columns mapped by SelectInvoiceTemplates are
        /// filled. The other properties keep their default values.
        /// </summary>
        public Settings SelectInvoiceTemplates(int IdCompany)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<Settings>("SelectInvoiceTemplates", IdCompany);
        }

        /// <summary>
        /// Same partial-Settings pattern as SelectInvoiceTemplates, under a different statement id.
        /// </summary>
        public Settings SelectConfiguracionDefaultInvoice(int IdCompany)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<Settings>("SelectConfiguracionDefaultInvoice", IdCompany);
        }

        /// <summary>
        /// String reader taking a Settings parameter rather than a company id.
        /// </summary>
        public string SelectAANotPaymentFile(Settings param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<string>("SelectAANotPaymentFile", param);
        }

        /// <summary>
        /// SelectConfigCOVEXML, SelectConfigDODAXML, SelectConfigDigitalizationXML,
        /// SelectConfigAcuseCOVE and SelectConfigCOVEInfo each run their own statement for the same
        /// company id. Each fills a different subset of Settings, so a caller needing several
        /// groups must call each one.
        /// </summary>
        public Settings SelectConfigCOVEXML(int IdCompany)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<Settings>("SelectConfigCOVEXML", IdCompany);
        }

        public Settings SelectConfigDODAXML(int IdCompany)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<Settings>("SelectConfigDODAXML", IdCompany);
        }

        public Settings SelectConfigDigitalizationXML(int IdCompany)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<Settings>("SelectConfigDigitalizationXML", IdCompany);
        }

        public Settings SelectConfigAcuseCOVE(int IdCompany)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<Settings>("SelectConfigAcuseCOVE", IdCompany);
        }

        /// <summary>
        /// The only reader here whose method name starts with Is. It still returns the statement's
        /// single bool for the given company.
        /// </summary>
        public bool IsAutomaticAcuseDigitalizacion(int IdCompany)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<bool>("IsAutomaticAcuseDigitalizacion", IdCompany);
        }

        public Settings SelectConfigCOVEInfo(int IdCompany)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<Settings>("SelectConfigCOVEInfo", IdCompany);
        }

        /// <summary>
        /// Write side of SelectSettingsCompanyEnableDischargeOnline. That reader takes an int while
        /// this writer takes Settings.
        /// </summary>
        public void UpdateSettingsCompanyEnableDischargeOnline(Settings param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("UpdateSettingsCompanyEnableDischargeOnline", param);
        }

        /// <summary>
        /// One of three methods around TipoFechaIntervalo. The set and remove operations both go
        /// through mapper.Update, and the reader takes a Settings object rather than an int.
        /// </summary>
        public void UpdateTipoFechaIntervalo(Settings param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("UpdateTipoFechaIntervalo", param);
        }
        public Settings SelectTipoFechaIntervalo(Settings param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<Settings>("SelectTipoFechaIntervalo", param);
        }
        /// <summary>
        /// Issued through Update, not a delete call, so the mapped statement alone defines what
        /// changes in the stored row.
        /// </summary>
        public void UpdateTipoFechaIntervaloEliminar(Settings param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("UpdateTipoFechaIntervaloEliminar", param);
        }

        public Settings SelectSettingsCompanyEnableDischargeOnline(int param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<Settings>("SelectSettingsCompanyEnableDischargeOnline", param);
        }
        /// <summary>
        /// Returns the bool the statement yields for the given company id.
        /// </summary>
        public bool SelectIsPECEactiveByIdCompany(int idCompany)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<bool>("SelectIsPECEactiveByIdCompany", idCompany);
        }

        /// <summary>
        /// SelectPreparedSCAC and SelectBrimelorAuditTolerance each return a plain int for the
        /// company. The value's meaning is fixed by the column the statement reads.
        /// </summary>
        public int SelectPreparedSCAC(int idCompany)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<int>("SelectPreparedSCAC", idCompany);
        }

        public int SelectBrimelorAuditTolerance(int idCompany)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<int>("SelectBrimelorAuditTolerance", idCompany);
        }

        /// <summary>
        /// Writes the manual discharges setting from the passed Settings object.
        /// </summary>
        public void UpdateManualDischarges(Settings objSettings)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("UpdateManualDischarges", objSettings);
        }

        /// <summary>
        /// SelectChangeOriginCountry, SelectChangeValorationMethod and SelectAllowToExplode each
        /// run one statement and return its bool for the company.
        /// </summary>
        public bool SelectChangeOriginCountry(int idCompany)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<bool>("SelectChangeOriginCountry", idCompany);
        }

        public bool SelectChangeValorationMethod(int idCompany)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<bool>("SelectChangeValorationMethod", idCompany);
        }

        public bool SelectAllowToExplode(int idCompany)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<bool>("SelectAllowToExplode", idCompany);
        }

        /// <summary>
        /// Write side of SelectAllowToExplode.
        /// </summary>
        public void UpdateAllowToExplode(Settings objSettings)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("UpdateAllowToExplode", objSettings);
        }

        /// <summary>
        /// Returns the bool from ShowPaymentRequisition for the company.
        /// </summary>
        public bool SelectShowPaymentRequisition(int idCompany)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<bool>("SelectShowPaymentRequisition", idCompany);
        }
        /// <summary>
        /// A bool reader whose statement id matches the method name exactly.
        /// </summary>
        public bool ValidarLigadoFacturasManual(int idCompany)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<bool>("ValidarLigadoFacturasManual", idCompany);
        }
        /// <summary>
        /// Paired with SelectInvoicesFees. The writer takes Settings, and the reader rebuilds a
        /// partial Settings from the company id.
        /// </summary>
        public void UpdateInvoicesFees(Settings objSettings)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("UpdateInvoicesFees", objSettings);
        }

        public Settings SelectInvoicesFees(int IdCompany)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<Settings>("SelectInvoicesFees", IdCompany);
        }

        /// <summary>
        /// The three SelectColumnValueFromSettinsByColumnName methods differ only in the suffix of
        /// the statement id (String, Int, Bool). The caller picks the variant matching the column's
        /// type, and the result comes back inside a Settings object rather than as a scalar.
        /// </summary>
        public Settings SelectColumnValueFromSettinsByColumnNameString(Settings param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<Settings>("SelectColumnValueFromSettinsByColumnNameString", param);
        }

        public Settings SelectColumnValueFromSettinsByColumnNameInt(Settings param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<Settings>("SelectColumnValueFromSettinsByColumnNameInt", param);
        }

        public Settings SelectColumnValueFromSettinsByColumnNameBool(Settings param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<Settings>("SelectColumnValueFromSettinsByColumnNameBool", param);
        }

        /// <summary>
        /// The UpdateXxxSection methods below each run one statement for one settings screen
        /// section. None of them depends on another having run first.
        /// </summary>
        public void UpdateCatalogSection(Settings objSettings)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("UpdateCatalogSection", objSettings);
        }

        public void UpdateMilestoneSection(Settings objSettings)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("UpdateMilestoneSection", objSettings);
        }

        public void UpdateBillOfMaterialsSection(Settings objSettings)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("UpdateBillOfMaterialsSection", objSettings);
        }

        public void UpdateOrdersSection(Settings objSettings)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("UpdateOrdersSection", objSettings);
        }

        public void UpdateTransportDocumentSection(Settings objSettings)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("UpdateTransportDocumentSection", objSettings);
        }

        public void UpdateEntitiesSection(Settings objSettings)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("UpdateEntitiesSection", objSettings);
        }

        public void UpdateReleasesSection(Settings objSettings)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("UpdateReleasesSection", objSettings);
        }

        public void UpdateEnterpriseResourcePlanningSection(Settings objSettings)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("UpdateEnterpriseResourcePlanningSection", objSettings);
        }

        /// <summary>
        /// Returns a Settings object filled only by the columns this statement maps.
        /// </summary>
        public Settings SelectAgregarIdentificadorCR(Int32 IdCompany)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<Settings>("SelectAgregarIdentificadorCR", IdCompany);
        }
        /// <summary>
        /// Returns the record keeping settings for the company as a partially filled Settings
        /// object.
        /// </summary>
        public Settings SelectRecordKeepingSettings(Int32 IdCompany)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<Settings>("SelectRecordKeepingSettings", IdCompany);
        }
        /// <summary>
        /// The Sale and Purchase variants are separate statements, so each can return a different
        /// flag for the same company.
        /// </summary>
        public bool SelectShowDialogtoUpdateHTSCodeSale(int idCompany)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<bool>("SelectShowDialogtoUpdateHTSCodeSale", idCompany);
        }
        public bool SelectShowDialogtoUpdateHTSCodePurchase(int idCompany)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<bool>("SelectShowDialogtoUpdateHTSCodePurchase", idCompany);
        }
        /// <summary>
        /// Writes through the statement id UpdateELLETECvalues, which uses a lowercase values
        /// suffix, unlike most other writers here.
        /// </summary>
        public void UpdateELLETECvalues(Settings param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("UpdateELLETECvalues", param);
        }

        /// <summary>
        /// SelectAppInfoITN and SelectAppInfoITNRBS use different statement ids for the same
        /// company id, so they can return different Settings contents.
        /// </summary>
        public Settings SelectAppInfoITN(int IdCompany)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<Settings>("SelectAppInfoITN", IdCompany);
        }

        public Settings SelectAppInfoITNRBS(int IdCompany)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<Settings>("SelectAppInfoITNRBS", IdCompany);
        }

        /// <summary>
        /// Write side for the values read by SelectAppInfoITNRBS, with the id spelled
        /// UpdateRBSystemsvalues.
        /// </summary>
        public void UpdateRBSystemsvalues(Settings param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("UpdateRBSystemsvalues", param);
        }

        /// <summary>
        /// Returns one bool per company from its own statement.
        /// </summary>
        public bool SelectAgregarComplementosIdentificadorPO(int IdCompany)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<bool>("SelectAgregarComplementosIdentificadorPO", IdCompany);
        }

        /// <summary>
        /// Returns the legend string as stored, possibly null or empty.
        /// </summary>
        public string SelectImportExportLegend(int idCompany)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<string>("SelectImportExportLegend", idCompany);
        }
        /// <summary>
        /// Bool reader keyed by Int32, which is the same type as int.
        /// </summary>
        public bool SelectCalculateAmountDelivery(Int32 IdCompany)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<bool>("SelectCalculateAmountDelivery", IdCompany);
        }
        /// <summary>
        /// Paired with SelectDiscrepancia. The writer takes Settings, and the reader returns the
        /// stored value as a string.
        /// </summary>
        public void UpdateDiscrepancia(Settings objSettings)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("UpdateDiscrepancia", objSettings);
        }

        public string SelectDiscrepancia(int idCompany)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<string>("SelectDiscrepancia", idCompany);
        }

        /// <summary>
        /// The writer's id is UpdateDocumentaryAudit, while the matching reader is
        /// SelectDocumentAudit, so search the maps by both spellings.
        /// </summary>
        public void UpdateDocumentaryAudit(Settings param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("UpdateDocumentaryAudit", param);
        }
        public string SelectDocumentAudit(int param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<string>("SelectDocumentAudit", param);
        }

        /// <summary>
        /// Returns the bool from ExistsIdDocumentAuditInSettings, taking a Settings parameter.
        /// </summary>
        public bool ExistsIdDocumentAuditInSettings(Settings param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<bool>("ExistsIdDocumentAuditInSettings", param);
        }

        /// <summary>
        /// SelectLastCargoOrderScan and SelectTimeRefreshCOM each return one int for the given
        /// parameter.
        /// </summary>
        public int SelectLastCargoOrderScan(int param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<int>("SelectLastCargoOrderScan", param);
        }

        public int SelectTimeRefreshCOM(int param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<int>("SelectTimeRefreshCOM", param);
        }

        /// <summary>
        /// Writes the cargo order settings read by the two int readers above. The statement decides
        /// which Settings properties are used.
        /// </summary>
        public void UpdateCargoOrderValues(Settings param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("UpdateCargoOrderValues", param);
        }
        /// <summary>
        /// UpdateDefDocsNotPOE, UpdateDMLInvoiceValues, UpdateDMLFacturaPedimentoA24 and
        /// UpdateDuplicarPedimentosIntoLayout each run one independent update statement from the
        /// same Settings object.
        /// </summary>
        public void UpdateDefDocsNotPOE(Settings objSettings)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("UpdateDefDocsNotPOE", objSettings);
        }

        public void UpdateDMLInvoiceValues(Settings objSettings)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("UpdateDMLInvoiceValues", objSettings);
        }

        public void UpdateDMLFacturaPedimentoA24(Settings objSettings)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("UpdateDMLFacturaPedimentoA24", objSettings);
        }

        public void UpdateDuplicarPedimentosIntoLayout(Settings objSettings)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("UpdateDuplicarPedimentosIntoLayout", objSettings);
        }

        /// <summary>
        /// Int-keyed bool reader. The parameter name idCompania differs from the others, but it is
        /// passed the same way.
        /// </summary>
        public bool SelectCopyToInfoLayoutM3(int idCompania)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<bool>("SelectCopyToInfoLayoutM3", idCompania);
        }

        /// <summary>
        /// Same partial-Settings pattern as the other SelectConfig readers, under the statement id
        /// SelectConfigMOVXML.
        /// </summary>
        public Settings SelectConfigMOVXML(int IdCompany)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<Settings>("SelectConfigMOVXML", IdCompany);
        }
    }
}
