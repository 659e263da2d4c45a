namespace Resources {
    internal partial class SupplyTrack {
        
        internal static string NotDefinedSupplierForCrossDockToSendWS {
            get {
                return ResourceManager.GetString("NotDefinedSupplierForCrossDockToSendWS", resourceCulture);
            }
        }
        
        internal static string NotDischargeResult {
            get {
                return ResourceManager.GetString("NotDischargeResult", resourceCulture);
            }
        }
        
        internal static string Notes {
            get {
                return ResourceManager.GetString("Notes", resourceCulture);
            }
        }
        
        internal static string NotExistArrivalTransport {
            get {
                return ResourceManager.GetString("NotExistArrivalTransport", resourceCulture);
            }
        }
        
        internal static string NotExistExitTransportType {
            get {
                return ResourceManager.GetString("NotExistExitTransportType", resourceCulture);
            }
        }
        
        internal static string NotExistPedimentoStatus {
            get {
                return ResourceManager.GetString("NotExistPedimentoStatus", resourceCulture);
            }
        }
        
        internal static string NotExistsPedimentoForPartialShipmentReport {
            get {
                return ResourceManager.GetString("NotExistsPedimentoForPartialShipmentReport", resourceCulture);
            }
        }
        
        internal static string NotExistsPedimentoGLOSA {
            get {
                return ResourceManager.GetString("NotExistsPedimentoGLOSA", resourceCulture);
            }
        }
        
        internal static string NotExistsRateForDateInvoice {
            get {
                return ResourceManager.GetString("NotExistsRateForDateInvoice", resourceCulture);
            }
        }
        
        internal static string NotExistTransportationEntranceExit {
            get {
                return ResourceManager.GetString("NotExistTransportationEntranceExit", resourceCulture);
            }
        }
        
        internal static string NotFound {
            get {
                return ResourceManager.GetString("NotFound", resourceCulture);
            }
        }
        
        internal static string NotGafete {
            get {
                return ResourceManager.GetString("NotGafete", resourceCulture);
            }
        }
        
        internal static string NoticationDaysCloseYear {
            get {
                return ResourceManager.GetString("NoticationDaysCloseYear", resourceCulture);
            }
        }
        
        internal static string Notification {
            get {
                return ResourceManager.GetString("Notification", resourceCulture);
            }
        }
        
        internal static string NotificationCodeDuplicated {
            get {
                return ResourceManager.GetString("NotificationCodeDuplicated", resourceCulture);
            }
        }
        
        internal static string NotificationConfiguration {
            get {
                return ResourceManager.GetString("NotificationConfiguration", resourceCulture);
            }
        }
        
        internal static string NotificationCouldNotBeSent {
            get {
                return ResourceManager.GetString("NotificationCouldNotBeSent", resourceCulture);
            }
        }
        
        internal static string NotificationDate {
            get {
                return ResourceManager.GetString("NotificationDate", resourceCulture);
            }
        }
        
        internal static string NotificationHTSChanged {
            get {
                return ResourceManager.GetString("NotificationHTSChanged", resourceCulture);
            }
        }
        
        internal static string NotificationLanguage {
            get {
                return ResourceManager.GetString("NotificationLanguage", resourceCulture);
            }
        }
        
        internal static string NotificationReverseInvoice {
            get {
                return ResourceManager.GetString("NotificationReverseInvoice", resourceCulture);
            }
        }
        
        internal static string Notifications {
            get {
                return ResourceManager.GetString("Notifications", resourceCulture);
            }
        }
        
        internal static string NotificationsConfiguration {
            get {
                return ResourceManager.GetString("NotificationsConfiguration", resourceCulture);
            }
        }
        
        internal static string NotificationsCopy {
            get {
                return ResourceManager.GetString("NotificationsCopy", resourceCulture);
            }
        }
        
        internal static string NotificationSent {
            get {
                return ResourceManager.GetString("NotificationSent", resourceCulture);
            }
        }
        
        internal static string NotificationsFor {
            get {
                return ResourceManager.GetString("NotificationsFor", resourceCulture);
            }
        }
        
        internal static string NotificationsForMilestoneCode {
            get {
                return ResourceManager.GetString("NotificationsForMilestoneCode", resourceCulture);
            }
        }
        
        internal static string NotificationsWihoutDefaultContent {
            get {
                return ResourceManager.GetString("NotificationsWihoutDefaultContent", resourceCulture);
            }
        }
        
        internal static string NotificationsWihoutRecipients {
            get {
                return ResourceManager.GetString("NotificationsWihoutRecipients", resourceCulture);
            }
        }
        
        internal static string NotificationsWithHtmlCodeContent {
            get {
                return ResourceManager.GetString("NotificationsWithHtmlCodeContent", resourceCulture);
            }
        }
        
        internal static string NotificationsWithoutContent {
            get {
                return ResourceManager.GetString("NotificationsWithoutContent", resourceCulture);
            }
        }
        
        internal static string NotImage {
            get {
                return ResourceManager.GetString("NotImage", resourceCulture);
            }
        }
        
        internal static string NotLinkedRelease {
            get {
                return ResourceManager.GetString("NotLinkedRelease", resourceCulture);
            }
        }
        
        internal static string NotOfficialAnnex22 {
            get {
                return ResourceManager.GetString("NotOfficialAnnex22", resourceCulture);
            }
        }
        
        internal static string NotOverwrite {
            get {
                return ResourceManager.GetString("NotOverwrite", resourceCulture);
            }
        }
        
        internal static string NotPaid {
            get {
                return ResourceManager.GetString("NotPaid", resourceCulture);
            }
        }
        
        internal static string NoTrading {
            get {
                return ResourceManager.GetString("NoTrading", resourceCulture);
            }
        }
        
        internal static string NotRegisteredFreight {
            get {
                return ResourceManager.GetString("NotRegisteredFreight", resourceCulture);
            }
        }
        
        internal static string NotRelatedSCMInvoices {
            get {
                return ResourceManager.GetString("NotRelatedSCMInvoices", resourceCulture);
            }
        }
        
        internal static string NotRemesaSelect {
            get {
                return ResourceManager.GetString("NotRemesaSelect", resourceCulture);
            }
        }
        
        internal static string NotShippedOrderStatusValues {
            get {
                return ResourceManager.GetString("NotShippedOrderStatusValues", resourceCulture);
            }
        }
        
        internal static string NotSignAuthorized {
            get {
                return ResourceManager.GetString("NotSignAuthorized", resourceCulture);
            }
        }
        
        internal static string NotSignsAuthorized {
            get {
                return ResourceManager.GetString("NotSignsAuthorized", resourceCulture);
            }
        }
        
        internal static string NotSpecified {
            get {
                return ResourceManager.GetString("NotSpecified", resourceCulture);
            }
        }
        
        internal static string NotStandardCostCaptured {
            get {
                return ResourceManager.GetString("NotStandardCostCaptured", resourceCulture);
            }
        }
        
        internal static string NotStarted {
            get {
                return ResourceManager.GetString("NotStarted", resourceCulture);
            }
        }
        
        internal static string NotTAG {
            get {
                return ResourceManager.GetString("NotTAG", resourceCulture);
            }
        }
        
        internal static string NotUpdatable {
            get {
                return ResourceManager.GetString("NotUpdatable", resourceCulture);
            }
        }
        
        internal static string NotUpdatableColumnMissingPK {
            get {
                return ResourceManager.GetString("NotUpdatableColumnMissingPK", resourceCulture);
            }
        }
        
        internal static string NotValidInvoicesForTransferProof {
            get {
                return ResourceManager.GetString("NotValidInvoicesForTransferProof", resourceCulture);
            }
        }
        
        internal static string NoValidated {
            get {
                return ResourceManager.GetString("NoValidated", resourceCulture);
            }
        }
        
        internal static string NovCost {
            get {
                return ResourceManager.GetString("NovCost", resourceCulture);
            }
        }
        
        internal static string November {
            get {
                return ResourceManager.GetString("November", resourceCulture);
            }
        }
        
        internal static string NoVias {
            get {
                return ResourceManager.GetString("NoVias", resourceCulture);
            }
        }
        
        internal static string NovPerVar {
            get {
                return ResourceManager.GetString("NovPerVar", resourceCulture);
            }
        }
        
        internal static string NoWaste {
            get {
                return ResourceManager.GetString("NoWaste", resourceCulture);
            }
        }
        
        internal static string NTRR {
            get {
                return ResourceManager.GetString("NTRR", resourceCulture);
            }
        }
        
        internal static string NTRRDescription {
            get {
                return ResourceManager.GetString("NTRRDescription", resourceCulture);
            }
        }
        
        internal static string NTRRTitulo {
            get {
                return ResourceManager.GetString("NTRRTitulo", resourceCulture);
            }
        }
        
        internal static string NULL {
            get {
                return ResourceManager.GetString("NULL", resourceCulture);
            }
        }
        
        internal static string NullPrePacking {
            get {
                return ResourceManager.GetString("NullPrePacking", resourceCulture);
            }
        }
        
        internal static string NullSearch {
            get {
                return ResourceManager.GetString("NullSearch", resourceCulture);
            }
        }
        
        internal static string Num {
            get {
                return ResourceManager.GetString("Num", resourceCulture);
            }
        }
        
        internal static string Number {
            get {
                return ResourceManager.GetString("Number", resourceCulture);
            }
        }
        
        internal static string NumberAgreement {
            get {
                return ResourceManager.GetString("NumberAgreement", resourceCulture);
            }
        }
        
        internal static string NumberAVC {
            get {
                return ResourceManager.GetString("NumberAVC", resourceCulture);
            }
        }
        
        internal static string NumberCannotBeGreaterThanMaximum {
            get {
                return ResourceManager.GetString("NumberCannotBeGreaterThanMaximum", resourceCulture);
            }
        }
        
        internal static string NumberCannotBeLesserThanMinimum {
            get {
                return ResourceManager.GetString("NumberCannotBeLesserThanMinimum", resourceCulture);
            }
        }
        
        internal static string NumberEvents {
            get {
                return ResourceManager.GetString("NumberEvents", resourceCulture);
            }
        }
        
        internal static string NumberFirmEvents {
            get {
                return ResourceManager.GetString("NumberFirmEvents", resourceCulture);
            }
        }
        
        internal static string NumberForecastEvents {
            get {
                return ResourceManager.GetString("NumberForecastEvents", resourceCulture);
            }
        }
        
        internal static string NumberFormat {
            get {
                return ResourceManager.GetString("NumberFormat", resourceCulture);
            }
        }
        
        internal static string NumberNameCompany {
            get {
                return ResourceManager.GetString("NumberNameCompany", resourceCulture);
            }
        }
        
        internal static string NumberOfOccurrences {
            get {
                return ResourceManager.GetString("NumberOfOccurrences", resourceCulture);
            }
        }
        
        internal static string NumberOfOptions {
            get {
                return ResourceManager.GetString("NumberOfOptions", resourceCulture);
            }
        }
        
        internal static string NumberOfPackages {
            get {
                return ResourceManager.GetString("NumberOfPackages", resourceCulture);
            }
        }
        
        internal static string NumberOfSavedPayments {
            get {
                return ResourceManager.GetString("NumberOfSavedPayments", resourceCulture);
            }
        }
        
        internal static string NumberPackagesIntegers {
            get {
                return ResourceManager.GetString("NumberPackagesIntegers", resourceCulture);
            }
        }
        
        internal static string NumberPart {
            get {
                return ResourceManager.GetString("NumberPart", resourceCulture);
            }
        }
        
        internal static string NumberPartsContained {
            get {
                return ResourceManager.GetString("NumberPartsContained", resourceCulture);
            }
        }
        
        internal static string NumberPDoesntExist {
            get {
                return ResourceManager.GetString("NumberPDoesntExist", resourceCulture);
            }
        }
        
        internal static string NumberPedimento {
            get {
                return ResourceManager.GetString("NumberPedimento", resourceCulture);
            }
        }
        
        internal static string NumberPxPDoesntExist {
            get {
                return ResourceManager.GetString("NumberPxPDoesntExist", resourceCulture);
            }
        }
        
        internal static string numberUUIDUpdate {
            get {
                return ResourceManager.GetString("numberUUIDUpdate", resourceCulture);
            }
        }
        
        internal static string NumCopy {
            get {
                return ResourceManager.GetString("NumCopy", resourceCulture);
            }
        }
        
        internal static string NumEmbarque {
            get {
                return ResourceManager.GetString("NumEmbarque", resourceCulture);
            }
        }
        
        internal static string Numeracion {
            get {
                return ResourceManager.GetString("Numeracion", resourceCulture);
            }
        }
        
        internal static string NumeroAcuseValor {
            get {
                return ResourceManager.GetString("NumeroAcuseValor", resourceCulture);
            }
        }
        
        internal static string NumeroAuditoria {
            get {
                return ResourceManager.GetString("NumeroAuditoria", resourceCulture);
            }
        }
        
        internal static string NumeroAutomaticoNoGenerado {
            get {
                return ResourceManager.GetString("NumeroAutomaticoNoGenerado", resourceCulture);
            }
        }
        
        internal static string NumeroCertificadoOrigen {
            get {
                return ResourceManager.GetString("NumeroCertificadoOrigen", resourceCulture);
            }
        }
        
        internal static string NumeroDocumentoAnexado {
            get {
                return ResourceManager.GetString("NumeroDocumentoAnexado", resourceCulture);
            }
        }
        
        internal static string NumeroEIR {
            get {
                return ResourceManager.GetString("NumeroEIR", resourceCulture);
            }
        }
        
        internal static string NumeroExportadorAutorizado {
            get {
                return ResourceManager.GetString("NumeroExportadorAutorizado", resourceCulture);
            }
        }
        
        internal static string NumeroExportadorConfiable {
            get {
                return ResourceManager.GetString("NumeroExportadorConfiable", resourceCulture);
            }
        }
        
        internal static string NumeroParteNoCodificada {
            get {
                return ResourceManager.GetString("NumeroParteNoCodificada", resourceCulture);
            }
        }
        
        internal static string NumeroParteSalida {
            get {
                return ResourceManager.GetString("NumeroParteSalida", resourceCulture);
            }
        }
        
        internal static string NumeroPedimentoEnPatron {
            get {
                return ResourceManager.GetString("NumeroPedimentoEnPatron", resourceCulture);
            }
        }
        
        internal static string NumeroPedimentoOriginal {
            get {
                return ResourceManager.GetString("NumeroPedimentoOriginal", resourceCulture);
            }
        }
        
        internal static string NumeroPedimentosTipoOperacion {
            get {
                return ResourceManager.GetString("NumeroPedimentosTipoOperacion", resourceCulture);
            }
        }
        
        internal static string NumeroPedimento_AssignType {
            get {
                return ResourceManager.GetString("NumeroPedimento_AssignType", resourceCulture);
            }
        }
        
        internal static string NumeroPedimento_DML {
            get {
                return ResourceManager.GetString("NumeroPedimento_DML", resourceCulture);
            }
        }
        
        internal static string NumeroPedimento_HowToAssign {
            get {
                return ResourceManager.GetString("NumeroPedimento_HowToAssign", resourceCulture);
            }
        }
        
        internal static string NumeroPedimento_Sequence {
            get {
                return ResourceManager.GetString("NumeroPedimento_Sequence", resourceCulture);
            }
        }
        
        internal static string NumeroServicioCompania {
            get {
                return ResourceManager.GetString("NumeroServicioCompania", resourceCulture);
            }
        }
        
        internal static string NumeroTAG {
            get {
                return ResourceManager.GetString("NumeroTAG", resourceCulture);
            }
        }
        
        internal static string NumeroTrafico {
            get {
                return ResourceManager.GetString("NumeroTrafico", resourceCulture);
            }
        }
        
        internal static string NumeroTransaccionSAT {
            get {
                return ResourceManager.GetString("NumeroTransaccionSAT", resourceCulture);
            }
        }
        
        internal static string NumExpoSinCon {
            get {
                return ResourceManager.GetString("NumExpoSinCon", resourceCulture);
            }
        }
        
        internal static string NumExt {
            get {
                return ResourceManager.GetString("NumExt", resourceCulture);
            }
        }
        
        internal static string NumImpoSinCon {
            get {
                return ResourceManager.GetString("NumImpoSinCon", resourceCulture);
            }
        }
        
        internal static string NumInt {
            get {
                return ResourceManager.GetString("NumInt", resourceCulture);
            }
        }
        
        internal static string NumPedimento {
            get {
                return ResourceManager.GetString("NumPedimento", resourceCulture);
            }
        }
        
        internal static string NumRemesa {
            get {
                return ResourceManager.GetString("NumRemesa", resourceCulture);
            }
        }
        
        internal static string ObervacionesPartida558 {
            get {
                return ResourceManager.GetString("ObervacionesPartida558", resourceCulture);
            }
        }
        
        internal static string OboutGridLanguage {
            get {
                return ResourceManager.GetString("OboutGridLanguage", resourceCulture);
            }
        }
        
        internal static string ObservacionesPedimento511 {
            get {
                return ResourceManager.GetString("ObservacionesPedimento511", resourceCulture);
            }
        }
        
        internal static string Observations {
            get {
                return ResourceManager.GetString("Observations", resourceCulture);
            }
        }
        
        internal static string ObtainAVCStatus {
            get {
                return ResourceManager.GetString("ObtainAVCStatus", resourceCulture);
            }
        }
        
        internal static string OccurrenceProbRequired {
            get {
                return ResourceManager.GetString("OccurrenceProbRequired", resourceCulture);
            }
        }
        
        internal static string OctCost {
            get {
                return ResourceManager.GetString("OctCost", resourceCulture);
            }
        }
        
        internal static string October {
            get {
                return ResourceManager.GetString("October", resourceCulture);
            }
        }
        
        internal static string OctPerVar {
            get {
                return ResourceManager.GetString("OctPerVar", resourceCulture);
            }
        }
        
        internal static string OcurrenceProb {
            get {
                return ResourceManager.GetString("OcurrenceProb", resourceCulture);
            }
        }
        
        internal static string Of {
            get {
                return ResourceManager.GetString("Of", resourceCulture);
            }
        }
        
        internal static string OfEach {
            get {
                return ResourceManager.GetString("OfEach", resourceCulture);
            }
        }
        
        internal static string Office {
            get {
                return ResourceManager.GetString("Office", resourceCulture);
            }
        }
        
        internal static string OfficeEntityNumber {
            get {
                return ResourceManager.GetString("OfficeEntityNumber", resourceCulture);
            }
        }
        
        internal static string OfficeLocationNumber {
            get {
                return ResourceManager.GetString("OfficeLocationNumber", resourceCulture);
            }
        }
        
        internal static string OficinaBrimelor {
            get {
                return ResourceManager.GetString("OficinaBrimelor", resourceCulture);
            }
        }
        
        internal static string ofImportExport {
            get {
                return ResourceManager.GetString("ofImportExport", resourceCulture);
            }
        }
        
        internal static string Ok {
            get {
                return ResourceManager.GetString("Ok", resourceCulture);
            }
        }
        
        internal static string OldCountry {
            get {
                return ResourceManager.GetString("OldCountry", resourceCulture);
            }
        }
        
        internal static string OldHTSCode {
            get {
                return ResourceManager.GetString("OldHTSCode", resourceCulture);
            }
        }
        
        internal static string OldHTSCodeInvoice {
            get {
                return ResourceManager.GetString("OldHTSCodeInvoice", resourceCulture);
            }
        }
        
        internal static string OldHTSCodeMaterial {
            get {
                return ResourceManager.GetString("OldHTSCodeMaterial", resourceCulture);
            }
        }
        
        internal static string OldMaterialType {
            get {
                return ResourceManager.GetString("OldMaterialType", resourceCulture);
            }
        }
        
        internal static string OldTUM {
            get {
                return ResourceManager.GetString("OldTUM", resourceCulture);
            }
        }
        
        internal static string OldUMTInvoice {
            get {
                return ResourceManager.GetString("OldUMTInvoice", resourceCulture);
            }
        }
        
        internal static string OldUMTMaterial {
            get {
                return ResourceManager.GetString("OldUMTMaterial", resourceCulture);
            }
        }
        
        internal static string One {
            get {
                return ResourceManager.GetString("One", resourceCulture);
            }
        }
        
        internal static string OnHand {
            get {
                return ResourceManager.GetString("OnHand", resourceCulture);
            }
        }
        
        internal static string OnHandInventory {
            get {
                return ResourceManager.GetString("OnHandInventory", resourceCulture);
            }
        }
        
        internal static string OnHandInventoryAbbreviation {
            get {
                return ResourceManager.GetString("OnHandInventoryAbbreviation", resourceCulture);
            }
        }
        
        internal static string OnlineDischargesRollback {
            get {
                return ResourceManager.GetString("OnlineDischargesRollback", resourceCulture);
            }
        }
        
        internal static string OnlyImportExportFormPaid {
            get {
                return ResourceManager.GetString("OnlyImportExportFormPaid", resourceCulture);
            }
        }
        
        internal static string OnlyIntegerNumbers {
            get {
                return ResourceManager.GetString("OnlyIntegerNumbers", resourceCulture);
            }
        }
        
        internal static string OnlyOneContact {
            get {
                return ResourceManager.GetString("OnlyOneContact", resourceCulture);
            }
        }
        
        internal static string OnlyPositiveValues {
            get {
                return ResourceManager.GetString("OnlyPositiveValues", resourceCulture);
            }
        }
        
        internal static string OnlyRejectedParts {
            get {
                return ResourceManager.GetString("OnlyRejectedParts", resourceCulture);
            }
        }
        
        internal static string OnlyTUM {
            get {
                return ResourceManager.GetString("OnlyTUM", resourceCulture);
            }
        }
        
        internal static string OnlyXMLFiles {
            get {
                return ResourceManager.GetString("OnlyXMLFiles", resourceCulture);
            }
        }
        
        internal static string OnTime {
            get {
                return ResourceManager.GetString("OnTime", resourceCulture);
            }
        }
        
        internal static string Open {
            get {
                return ResourceManager.GetString("Open", resourceCulture);
            }
        }
        
        internal static string OpenAbrir {
            get {
                return ResourceManager.GetString("OpenAbrir", resourceCulture);
            }
        }
        
        internal static string OpenDate {
            get {
                return ResourceManager.GetString("OpenDate", resourceCulture);
            }
        }
        
        internal static string OpenHoldShipments {
            get {
                return ResourceManager.GetString("OpenHoldShipments", resourceCulture);
            }
        }
        
        internal static string OpeningAcknowledge {
            get {
                return ResourceManager.GetString("OpeningAcknowledge", resourceCulture);
            }
        }
        
        internal static string OpeningBalance {
            get {
                return ResourceManager.GetString("OpeningBalance", resourceCulture);
            }
        }
        
        internal static string OpeningDate {
            get {
                return ResourceManager.GetString("OpeningDate", resourceCulture);
            }
        }
        
        internal static string OpenInvoice {
            get {
                return ResourceManager.GetString("OpenInvoice", resourceCulture);
            }
        }
        
        internal static string OpenOrder {
            get {
                return ResourceManager.GetString("OpenOrder", resourceCulture);
            }
        }
        
        internal static string OpenPedimento {
            get {
                return ResourceManager.GetString("OpenPedimento", resourceCulture);
            }
        }
        
        internal static string OpenReception {
            get {
                return ResourceManager.GetString("OpenReception", resourceCulture);
            }
        }
        
        internal static string OpenRemesas {
            get {
                return ResourceManager.GetString("OpenRemesas", resourceCulture);
            }
        }
        
        internal static string OpenSelectedConsigment {
            get {
                return ResourceManager.GetString("OpenSelectedConsigment", resourceCulture);
            }
        }
        
        internal static string OpenShipment {
            get {
                return ResourceManager.GetString("OpenShipment", resourceCulture);
            }
        }
        
        internal static string OpenShipmentConfirm {
            get {
                return ResourceManager.GetString("OpenShipmentConfirm", resourceCulture);
            }
        }
        
        internal static string OperacionesSinBOM {
            get {
                return ResourceManager.GetString("OperacionesSinBOM", resourceCulture);
            }
        }
        
        internal static string Operador {
            get {
                return ResourceManager.GetString("Operador", resourceCulture);
            }
        }
        
        internal static string Operation {
            get {
                return ResourceManager.GetString("Operation", resourceCulture);
            }
        }
        
        internal static string OperationCountryNotFoundForImportExportForm {
            get {
                return ResourceManager.GetString("OperationCountryNotFoundForImportExportForm", resourceCulture);
            }
        }
        
        internal static string OperationDate {
            get {
                return ResourceManager.GetString("OperationDate", resourceCulture);
            }
        }
        
        internal static string OperationEntity {
            get {
                return ResourceManager.GetString("OperationEntity", resourceCulture);
            }
        }
        
        internal static string OperationNumber {
            get {
                return ResourceManager.GetString("OperationNumber", resourceCulture);
            }
        }
        
        internal static string Operations {
            get {
                return ResourceManager.GetString("Operations", resourceCulture);
            }
        }
        
        internal static string OperationsByCustom {
            get {
                return ResourceManager.GetString("OperationsByCustom", resourceCulture);
            }
        }
        
        internal static string OperationsWithoutConsumptions {
            get {
                return ResourceManager.GetString("OperationsWithoutConsumptions", resourceCulture);
            }
        }
        
        internal static string OperationType {
            get {
                return ResourceManager.GetString("OperationType", resourceCulture);
            }
        }
        
        internal static string OperationTypeCode {
            get {
                return ResourceManager.GetString("OperationTypeCode", resourceCulture);
            }
        }
        
        internal static string OpSinBOM {
            get {
                return ResourceManager.GetString("OpSinBOM", resourceCulture);
            }
        }
        
        internal static string Option {
            get {
                return ResourceManager.GetString("Option", resourceCulture);
            }
        }
        
        internal static string Option4 {
            get {
                return ResourceManager.GetString("Option4", resourceCulture);
            }
        }
        
        internal static string Optional {
            get {
                return ResourceManager.GetString("Optional", resourceCulture);
            }
        }
        
        internal static string OptionNotSupport {
            get {
                return ResourceManager.GetString("OptionNotSupport", resourceCulture);
            }
        }
        
        internal static string OrdenadoPor {
            get {
                return ResourceManager.GetString("OrdenadoPor", resourceCulture);
            }
        }
        
        internal static string OrdenCargaNumberEntryNumber {
            get {
                return ResourceManager.GetString("OrdenCargaNumberEntryNumber", resourceCulture);
            }
        }
        
        internal static string OrdenCompraVenta {
            get {
                return ResourceManager.GetString("OrdenCompraVenta", resourceCulture);
            }
        }
        
        internal static string Order {
            get {
                return ResourceManager.GetString("Order", resourceCulture);
            }
        }
        
        internal static string OrderAddFromRelease {
            get {
                return ResourceManager.GetString("OrderAddFromRelease", resourceCulture);
            }
        }
        
        internal static string OrderAuthorization {
            get {
                return ResourceManager.GetString("OrderAuthorization", resourceCulture);
            }
        }
        
        internal static string OrderBy {
            get {
                return ResourceManager.GetString("OrderBy", resourceCulture);
            }
        }
        
        internal static string OrderClosed {
            get {
                return ResourceManager.GetString("OrderClosed", resourceCulture);
            }
        }
        
        internal static string OrderComments {
            get {
                return ResourceManager.GetString("OrderComments", resourceCulture);
            }
        }
        
        internal static string OrderConfirmation {
            get {
                return ResourceManager.GetString("OrderConfirmation", resourceCulture);
            }
        }
        
        internal static string OrderCurrency {
            get {
                return ResourceManager.GetString("OrderCurrency", resourceCulture);
            }
        }
        
        internal static string OrderCustomer {
            get {
                return ResourceManager.GetString("OrderCustomer", resourceCulture);
            }
        }
        
        internal static string OrderCustomerAddress {
            get {
                return ResourceManager.GetString("OrderCustomerAddress", resourceCulture);
            }
        }
        
        internal static string OrderCustomerCityZip {
            get {
                return ResourceManager.GetString("OrderCustomerCityZip", resourceCulture);
            }
        }
        
        internal static string OrderCustomerCompanyName {
            get {
                return ResourceManager.GetString("OrderCustomerCompanyName", resourceCulture);
            }
        }
        
        internal static string OrderCustomerCountry {
            get {
                return ResourceManager.GetString("OrderCustomerCountry", resourceCulture);
            }
        }
        
        internal static string OrderCustomerLocationAddress {
            get {
                return ResourceManager.GetString("OrderCustomerLocationAddress", resourceCulture);
            }
        }
        
        internal static string OrderCustomerLocationCityZip {
            get {
                return ResourceManager.GetString("OrderCustomerLocationCityZip", resourceCulture);
            }
        }
        
        internal static string OrderCustomerLocationCountry {
            get {
                return ResourceManager.GetString("OrderCustomerLocationCountry", resourceCulture);
            }
        }
        
        internal static string OrderCustomerLocationNumber {
            get {
                return ResourceManager.GetString("OrderCustomerLocationNumber", resourceCulture);
            }
        }
        
        internal static string OrderCustomerLocationState {
            get {
                return ResourceManager.GetString("OrderCustomerLocationState", resourceCulture);
            }
        }
        
        internal static string OrderCustomerLocationType {
            get {
                return ResourceManager.GetString("OrderCustomerLocationType", resourceCulture);
            }
        }
        
        internal static string OrderCustomerNumber {
            get {
                return ResourceManager.GetString("OrderCustomerNumber", resourceCulture);
            }
        }
        
        internal static string OrderCustomerState {
            get {
                return ResourceManager.GetString("OrderCustomerState", resourceCulture);
            }
        }
        
        internal static string OrderCustomerTaxID {
            get {
                return ResourceManager.GetString("OrderCustomerTaxID", resourceCulture);
            }
        }
        
        internal static string OrderDate {
            get {
                return ResourceManager.GetString("OrderDate", resourceCulture);
            }
        }
        
        internal static string OrderDateFinish {
            get {
                return ResourceManager.GetString("OrderDateFinish", resourceCulture);
            }
        }
        
        internal static string OrderDateStart {
            get {
                return ResourceManager.GetString("OrderDateStart", resourceCulture);
            }
        }
        
        internal static string OrderDeliveryDate {
            get {
                return ResourceManager.GetString("OrderDeliveryDate", resourceCulture);
            }
        }
        
        internal static string OrderDetails {
            get {
                return ResourceManager.GetString("OrderDetails", resourceCulture);
            }
        }
        
        internal static string OrderDetailsGridColumn1 {
            get {
                return ResourceManager.GetString("OrderDetailsGridColumn1", resourceCulture);
            }
        }
        
        internal static string OrderDetailsGridColumn10 {
            get {
                return ResourceManager.GetString("OrderDetailsGridColumn10", resourceCulture);
            }
        }
        
        internal static string OrderDetailsGridColumn11 {
            get {
                return ResourceManager.GetString("OrderDetailsGridColumn11", resourceCulture);
            }
        }
        
        internal static string OrderDetailsGridColumn12 {
            get {
                return ResourceManager.GetString("OrderDetailsGridColumn12", resourceCulture);
            }
        }
        
        internal static string OrderDetailsGridColumn2 {
            get {
                return ResourceManager.GetString("OrderDetailsGridColumn2", resourceCulture);
            }
        }
        
        internal static string OrderDetailsGridColumn3 {
            get {
                return ResourceManager.GetString("OrderDetailsGridColumn3", resourceCulture);
            }
        }
        
        internal static string OrderDetailsGridColumn5 {
            get {
                return ResourceManager.GetString("OrderDetailsGridColumn5", resourceCulture);
            }
        }
        
        internal static string OrderDetailsGridColumn6 {
            get {
                return ResourceManager.GetString("OrderDetailsGridColumn6", resourceCulture);
            }
        }
        
        internal static string OrderDetailsGridColumn7 {
            get {
                return ResourceManager.GetString("OrderDetailsGridColumn7", resourceCulture);
            }
        }
        
        internal static string OrderDetailsGridColumn8 {
            get {
                return ResourceManager.GetString("OrderDetailsGridColumn8", resourceCulture);
            }
        }
        
        internal static string OrderDetailsGridColumn9 {
            get {
                return ResourceManager.GetString("OrderDetailsGridColumn9", resourceCulture);
            }
        }
        
        internal static string OrderDetailsTitle {
            get {
                return ResourceManager.GetString("OrderDetailsTitle", resourceCulture);
            }
        }
        
        internal static string OrderedQuantity {
            get {
                return ResourceManager.GetString("OrderedQuantity", resourceCulture);
            }
        }
        
        internal static string OrderEntity {
            get {
                return ResourceManager.GetString("OrderEntity", resourceCulture);
            }
        }
        
        internal static string OrderEntityLocation {
            get {
                return ResourceManager.GetString("OrderEntityLocation", resourceCulture);
            }
        }
        
        internal static string OrderEntityType {
            get {
                return ResourceManager.GetString("OrderEntityType", resourceCulture);
            }
        }
        
        internal static string OrderIncoterm {
            get {
                return ResourceManager.GetString("OrderIncoterm", resourceCulture);
            }
        }
    }
}
