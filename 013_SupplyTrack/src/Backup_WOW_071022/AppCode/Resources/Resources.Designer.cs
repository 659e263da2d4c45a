namespace Resources {
    using System;

    internal partial class SupplyTrack {

        internal static string IncorrectSintax {
            get {
                return ResourceManager.GetString("IncorrectSintax", resourceCulture);
            }
        }

        internal static string Incoterm {
            get {
                return ResourceManager.GetString("Incoterm", resourceCulture);
            }
        }

        internal static string IncotermNotApply {
            get {
                return ResourceManager.GetString("IncotermNotApply", resourceCulture);
            }
        }
  
        internal static string Increase {
            get {
                return ResourceManager.GetString("Increase", resourceCulture);
            }
        }
        
        internal static string Incrementable {
            get {
                return ResourceManager.GetString("Incrementable", resourceCulture);
            }
        }
        
        internal static string IncrementableCE {
            get {
                return ResourceManager.GetString("IncrementableCE", resourceCulture);
            }
        }
        
        internal static string IncrementableCG {
            get {
                return ResourceManager.GetString("IncrementableCG", resourceCulture);
            }
        }
        
        internal static string IncrementableGS {
            get {
                return ResourceManager.GetString("IncrementableGS", resourceCulture);
            }
        }
        
        internal static string IncrementableGT {
            get {
                return ResourceManager.GetString("IncrementableGT", resourceCulture);
            }
        }
        
        internal static string IncrementableHM {
            get {
                return ResourceManager.GetString("IncrementableHM", resourceCulture);
            }
        }
        
        internal static string IncrementableMC {
            get {
                return ResourceManager.GetString("IncrementableMC", resourceCulture);
            }
        }
        
        internal static string IncrementableMP {
            get {
                return ResourceManager.GetString("IncrementableMP", resourceCulture);
            }
        }
        
        internal static string IncrementableRD {
            get {
                return ResourceManager.GetString("IncrementableRD", resourceCulture);
            }
        }
        
        internal static string Incrementables {
            get {
                return ResourceManager.GetString("Incrementables", resourceCulture);
            }
        }
        
        internal static string IncrementableTI {
            get {
                return ResourceManager.GetString("IncrementableTI", resourceCulture);
            }
        }
        
        internal static string IncrementableVC {
            get {
                return ResourceManager.GetString("IncrementableVC", resourceCulture);
            }
        }
        
        internal static string Incremental {
            get {
                return ResourceManager.GetString("Incremental", resourceCulture);
            }
        }
        
        internal static string IncrementalsFreight {
            get {
                return ResourceManager.GetString("IncrementalsFreight", resourceCulture);
            }
        }
        
        internal static string IncrementalsInsurances {
            get {
                return ResourceManager.GetString("IncrementalsInsurances", resourceCulture);
            }
        }
        
        internal static string IncrementalsInsuranceValue {
            get {
                return ResourceManager.GetString("IncrementalsInsuranceValue", resourceCulture);
            }
        }
        
        internal static string IncrementalsOthers {
            get {
                return ResourceManager.GetString("IncrementalsOthers", resourceCulture);
            }
        }
        
        internal static string IncrementalsPackaging {
            get {
                return ResourceManager.GetString("IncrementalsPackaging", resourceCulture);
            }
        }
        
        internal static string IncrementoItemOrden {
            get {
                return ResourceManager.GetString("IncrementoItemOrden", resourceCulture);
            }
        }
        
        internal static string InDAP {
            get {
                return ResourceManager.GetString("InDAP", resourceCulture);
            }
        }
        
        internal static string InDays {
            get {
                return ResourceManager.GetString("InDays", resourceCulture);
            }
        }
        
        internal static string Index {
            get {
                return ResourceManager.GetString("Index", resourceCulture);
            }
        }
        
        internal static string IndexValue {
            get {
                return ResourceManager.GetString("IndexValue", resourceCulture);
            }
        }
        
        internal static string Index_Vertical_ {
            get {
                return ResourceManager.GetString("Index_Vertical_", resourceCulture);
            }
        }
        
        internal static string IndicaObservacionesPrepedimento {
            get {
                return ResourceManager.GetString("IndicaObservacionesPrepedimento", resourceCulture);
            }
        }
        
        internal static string IndicarNumeroEntidad {
            get {
                return ResourceManager.GetString("IndicarNumeroEntidad", resourceCulture);
            }
        }
        
        internal static string IndicarNumeroUbicacion {
            get {
                return ResourceManager.GetString("IndicarNumeroUbicacion", resourceCulture);
            }
        }
        
        internal static string IndicateAmountDivide {
            get {
                return ResourceManager.GetString("IndicateAmountDivide", resourceCulture);
            }
        }
        
        internal static string IndicateOrderNumber {
            get {
                return ResourceManager.GetString("IndicateOrderNumber", resourceCulture);
            }
        }
        
        internal static string Indicator {
            get {
                return ResourceManager.GetString("Indicator", resourceCulture);
            }
        }
        
        internal static string Indirect {
            get {
                return ResourceManager.GetString("Indirect", resourceCulture);
            }
        }
        
        internal static string Individual_ {
            get {
                return ResourceManager.GetString("Individual_", resourceCulture);
            }
        }
        
        internal static string INEGIComplementaryReport {
            get {
                return ResourceManager.GetString("INEGIComplementaryReport", resourceCulture);
            }
        }
        
        internal static string InfBrand {
            get {
                return ResourceManager.GetString("InfBrand", resourceCulture);
            }
        }
        
        internal static string InfModel {
            get {
                return ResourceManager.GetString("InfModel", resourceCulture);
            }
        }
        
        internal static string InForce {
            get {
                return ResourceManager.GetString("InForce", resourceCulture);
            }
        }
        
        internal static string InformacionAdicional {
            get {
                return ResourceManager.GetString("InformacionAdicional", resourceCulture);
            }
        }
        
        internal static string InformationIncompleteLocation {
            get {
                return ResourceManager.GetString("InformationIncompleteLocation", resourceCulture);
            }
        }
        
        internal static string InformationMovementNotice {
            get {
                return ResourceManager.GetString("InformationMovementNotice", resourceCulture);
            }
        }
        
        internal static string InformationNotCargoOrder {
            get {
                return ResourceManager.GetString("InformationNotCargoOrder", resourceCulture);
            }
        }
        
        internal static string InformationOfInvoiceDetails {
            get {
                return ResourceManager.GetString("InformationOfInvoiceDetails", resourceCulture);
            }
        }
        
        internal static string InformationPortEntryUpdated {
            get {
                return ResourceManager.GetString("InformationPortEntryUpdated", resourceCulture);
            }
        }
        
        internal static string InfSubModel {
            get {
                return ResourceManager.GetString("InfSubModel", resourceCulture);
            }
        }
        
        internal static string IngresaSeleccionaCliente {
            get {
                return ResourceManager.GetString("IngresaSeleccionaCliente", resourceCulture);
            }
        }
        
        internal static string InHours {
            get {
                return ResourceManager.GetString("InHours", resourceCulture);
            }
        }
        
        internal static string Initial {
            get {
                return ResourceManager.GetString("Initial", resourceCulture);
            }
        }
        
        internal static string InitialAccumulated {
            get {
                return ResourceManager.GetString("InitialAccumulated", resourceCulture);
            }
        }
        
        internal static string InitialDate {
            get {
                return ResourceManager.GetString("InitialDate", resourceCulture);
            }
        }
        
        internal static string InitialFolio {
            get {
                return ResourceManager.GetString("InitialFolio", resourceCulture);
            }
        }
        
        internal static string InitialQuantityUMP {
            get {
                return ResourceManager.GetString("InitialQuantityUMP", resourceCulture);
            }
        }
        
        internal static string InitialRangeDateImportExport {
            get {
                return ResourceManager.GetString("InitialRangeDateImportExport", resourceCulture);
            }
        }
        
        internal static string InitialRango {
            get {
                return ResourceManager.GetString("InitialRango", resourceCulture);
            }
        }
        
        internal static string InitialStatus {
            get {
                return ResourceManager.GetString("InitialStatus", resourceCulture);
            }
        }
        
        internal static string InitialValue {
            get {
                return ResourceManager.GetString("InitialValue", resourceCulture);
            }
        }
        
        internal static string InOrderToSaveChangesClickApply {
            get {
                return ResourceManager.GetString("InOrderToSaveChangesClickApply", resourceCulture);
            }
        }
        
        internal static string InPlant {
            get {
                return ResourceManager.GetString("InPlant", resourceCulture);
            }
        }
        
        internal static string InPOS {
            get {
                return ResourceManager.GetString("InPOS", resourceCulture);
            }
        }
        
        internal static string InputTransport {
            get {
                return ResourceManager.GetString("InputTransport", resourceCulture);
            }
        }
        
        internal static string InsertSealsByContainers {
            get {
                return ResourceManager.GetString("InsertSealsByContainers", resourceCulture);
            }
        }
        
        internal static string InsertSealsByEquipment {
            get {
                return ResourceManager.GetString("InsertSealsByEquipment", resourceCulture);
            }
        }
        
        internal static string Inspection {
            get {
                return ResourceManager.GetString("Inspection", resourceCulture);
            }
        }
        
        internal static string Instructions {
            get {
                return ResourceManager.GetString("Instructions", resourceCulture);
            }
        }
        
        internal static string InsufficientBalance {
            get {
                return ResourceManager.GetString("InsufficientBalance", resourceCulture);
            }
        }
        
        internal static string Insurance {
            get {
                return ResourceManager.GetString("Insurance", resourceCulture);
            }
        }
        
        internal static string InsuranceCompany {
            get {
                return ResourceManager.GetString("InsuranceCompany", resourceCulture);
            }
        }
        
        internal static string InsuranceNumber {
            get {
                return ResourceManager.GetString("InsuranceNumber", resourceCulture);
            }
        }
        
        internal static string Insurances {
            get {
                return ResourceManager.GetString("Insurances", resourceCulture);
            }
        }
        
        internal static string InsuranceSupplier {
            get {
                return ResourceManager.GetString("InsuranceSupplier", resourceCulture);
            }
        }
        
        internal static string InsuranceTotal {
            get {
                return ResourceManager.GetString("InsuranceTotal", resourceCulture);
            }
        }
        
        internal static string InsuranceType {
            get {
                return ResourceManager.GetString("InsuranceType", resourceCulture);
            }
        }
        
        internal static string InsuranceValue {
            get {
                return ResourceManager.GetString("InsuranceValue", resourceCulture);
            }
        }
        
        internal static string IntegrationNumber {
            get {
                return ResourceManager.GetString("IntegrationNumber", resourceCulture);
            }
        }
        
        internal static string IntegrationNumberIsMissing {
            get {
                return ResourceManager.GetString("IntegrationNumberIsMissing", resourceCulture);
            }
        }
        
        internal static string IntegrationNumberWasNotObtained {
            get {
                return ResourceManager.GetString("IntegrationNumberWasNotObtained", resourceCulture);
            }
        }
        
        internal static string IntegrationNumberWasObtained {
            get {
                return ResourceManager.GetString("IntegrationNumberWasObtained", resourceCulture);
            }
        }
        
        internal static string IntentosEnvio {
            get {
                return ResourceManager.GetString("IntentosEnvio", resourceCulture);
            }
        }
        
        internal static string International {
            get {
                return ResourceManager.GetString("International", resourceCulture);
            }
        }
        
        internal static string InternationalFreight {
            get {
                return ResourceManager.GetString("InternationalFreight", resourceCulture);
            }
        }
        
        internal static string InternationalInvoices {
            get {
                return ResourceManager.GetString("InternationalInvoices", resourceCulture);
            }
        }
        
        internal static string InternationalWarehouse {
            get {
                return ResourceManager.GetString("InternationalWarehouse", resourceCulture);
            }
        }
        
        internal static string Interval {
            get {
                return ResourceManager.GetString("Interval", resourceCulture);
            }
        }
        
        internal static string IntervalDefaultPedimentosReport {
            get {
                return ResourceManager.GetString("IntervalDefaultPedimentosReport", resourceCulture);
            }
        }
        
        internal static string IntervaloDefaultFechaAF {
            get {
                return ResourceManager.GetString("IntervaloDefaultFechaAF", resourceCulture);
            }
        }
        
        internal static string InTransitOPDAP {
            get {
                return ResourceManager.GetString("InTransitOPDAP", resourceCulture);
            }
        }
        
        internal static string InTransitPartiallyDelivered {
            get {
                return ResourceManager.GetString("InTransitPartiallyDelivered", resourceCulture);
            }
        }
        
        internal static string InTransitSPOP {
            get {
                return ResourceManager.GetString("InTransitSPOP", resourceCulture);
            }
        }
        
        internal static string InTransitToFinalDestination {
            get {
                return ResourceManager.GetString("InTransitToFinalDestination", resourceCulture);
            }
        }
        
        internal static string InvalidAccumulated {
            get {
                return ResourceManager.GetString("InvalidAccumulated", resourceCulture);
            }
        }
        
        internal static string InvalidCompany {
            get {
                return ResourceManager.GetString("InvalidCompany", resourceCulture);
            }
        }
        
        internal static string InvalidConversionFactor {
            get {
                return ResourceManager.GetString("InvalidConversionFactor", resourceCulture);
            }
        }
        
        internal static string InvalidCSVFile {
            get {
                return ResourceManager.GetString("InvalidCSVFile", resourceCulture);
            }
        }
        
        internal static string InvalidDate {
            get {
                return ResourceManager.GetString("InvalidDate", resourceCulture);
            }
        }
        
        internal static string InvalidDateRange {
            get {
                return ResourceManager.GetString("InvalidDateRange", resourceCulture);
            }
        }
        
        internal static string InvalidDaysNotification {
            get {
                return ResourceManager.GetString("InvalidDaysNotification", resourceCulture);
            }
        }
        
        internal static string InvalidDeleteFile {
            get {
                return ResourceManager.GetString("InvalidDeleteFile", resourceCulture);
            }
        }
        
        internal static string InvalidDesistFile {
            get {
                return ResourceManager.GetString("InvalidDesistFile", resourceCulture);
            }
        }
        
        internal static string InvalidDocumentType {
            get {
                return ResourceManager.GetString("InvalidDocumentType", resourceCulture);
            }
        }
        
        internal static string InvalidDomain {
            get {
                return ResourceManager.GetString("InvalidDomain", resourceCulture);
            }
        }
        
        internal static string InvalidEMail {
            get {
                return ResourceManager.GetString("InvalidEMail", resourceCulture);
            }
        }
        
        internal static string InvalidEmailVUCEM {
            get {
                return ResourceManager.GetString("InvalidEmailVUCEM", resourceCulture);
            }
        }
        
        internal static string InvalidEntity {
            get {
                return ResourceManager.GetString("InvalidEntity", resourceCulture);
            }
        }
        
        internal static string InvalidExchangeRate {
            get {
                return ResourceManager.GetString("InvalidExchangeRate", resourceCulture);
            }
        }
        
        internal static string InvalidFiel {
            get {
                return ResourceManager.GetString("InvalidFiel", resourceCulture);
            }
        }
        
        internal static string InvalidFile {
            get {
                return ResourceManager.GetString("InvalidFile", resourceCulture);
            }
        }
        
        internal static string InvalidFilterInteger {
            get {
                return ResourceManager.GetString("InvalidFilterInteger", resourceCulture);
            }
        }
        
        internal static string InvalidFolio {
            get {
                return ResourceManager.GetString("InvalidFolio", resourceCulture);
            }
        }
        
        internal static string InvalidFolioMovementNotice {
            get {
                return ResourceManager.GetString("InvalidFolioMovementNotice", resourceCulture);
            }
        }
        
        internal static string InvalidHTSCode {
            get {
                return ResourceManager.GetString("InvalidHTSCode", resourceCulture);
            }
        }
        
        internal static string InvalidImportePago {
            get {
                return ResourceManager.GetString("InvalidImportePago", resourceCulture);
            }
        }
        
        internal static string InvalidInvoice {
            get {
                return ResourceManager.GetString("InvalidInvoice", resourceCulture);
            }
        }
        
        internal static string InvalidInvoiceType {
            get {
                return ResourceManager.GetString("InvalidInvoiceType", resourceCulture);
            }
        }
        
        internal static string InvalidLocation {
            get {
                return ResourceManager.GetString("InvalidLocation", resourceCulture);
            }
        }
        
        internal static string InvalidMaxMin {
            get {
                return ResourceManager.GetString("InvalidMaxMin", resourceCulture);
            }
        }
        
        internal static string InvalidModelNumber {
            get {
                return ResourceManager.GetString("InvalidModelNumber", resourceCulture);
            }
        }
        
        internal static string InvalidMonth {
            get {
                return ResourceManager.GetString("InvalidMonth", resourceCulture);
            }
        }
        
        internal static string InvalidNumber {
            get {
                return ResourceManager.GetString("InvalidNumber", resourceCulture);
            }
        }
        
        internal static string InvalidNumberOfPackages {
            get {
                return ResourceManager.GetString("InvalidNumberOfPackages", resourceCulture);
            }
        }
        
        internal static string InvalidOperationNumber {
            get {
                return ResourceManager.GetString("InvalidOperationNumber", resourceCulture);
            }
        }
        
        internal static string InvalidOrder {
            get {
                return ResourceManager.GetString("InvalidOrder", resourceCulture);
            }
        }
        
        internal static string InvalidPackageType {
            get {
                return ResourceManager.GetString("InvalidPackageType", resourceCulture);
            }
        }
        
        internal static string InvalidPart {
            get {
                return ResourceManager.GetString("InvalidPart", resourceCulture);
            }
        }
        
        internal static string InvalidPartNumber {
            get {
                return ResourceManager.GetString("InvalidPartNumber", resourceCulture);
            }
        }
        
        internal static string InvalidPercentage {
            get {
                return ResourceManager.GetString("InvalidPercentage", resourceCulture);
            }
        }
        
        internal static string InvalidQuantity {
            get {
                return ResourceManager.GetString("InvalidQuantity", resourceCulture);
            }
        }
        
        internal static string InvalidQuantitys {
            get {
                return ResourceManager.GetString("InvalidQuantitys", resourceCulture);
            }
        }
        
        internal static string InvalidQuery {
            get {
                return ResourceManager.GetString("InvalidQuery", resourceCulture);
            }
        }
        
        internal static string InvalidRelease {
            get {
                return ResourceManager.GetString("InvalidRelease", resourceCulture);
            }
        }
        
        internal static string InvalidRuleDocumentation {
            get {
                return ResourceManager.GetString("InvalidRuleDocumentation", resourceCulture);
            }
        }
        
        internal static string Invalids {
            get {
                return ResourceManager.GetString("Invalids", resourceCulture);
            }
        }
        
        internal static string InvalidSerie {
            get {
                return ResourceManager.GetString("InvalidSerie", resourceCulture);
            }
        }
        
        internal static string InvalidSupplier {
            get {
                return ResourceManager.GetString("InvalidSupplier", resourceCulture);
            }
        }
        
        internal static string InvalidTerm {
            get {
                return ResourceManager.GetString("InvalidTerm", resourceCulture);
            }
        }
        
        internal static string InvalidTime {
            get {
                return ResourceManager.GetString("InvalidTime", resourceCulture);
            }
        }
        
        internal static string InvalidType {
            get {
                return ResourceManager.GetString("InvalidType", resourceCulture);
            }
        }
        
        internal static string InvalidTypeMoveSAAIM3 {
            get {
                return ResourceManager.GetString("InvalidTypeMoveSAAIM3", resourceCulture);
            }
        }
        
        internal static string InvalidUUID {
            get {
                return ResourceManager.GetString("InvalidUUID", resourceCulture);
            }
        }
        
        internal static string InvalidValue {
            get {
                return ResourceManager.GetString("InvalidValue", resourceCulture);
            }
        }
        
        internal static string InvalidValueRate {
            get {
                return ResourceManager.GetString("InvalidValueRate", resourceCulture);
            }
        }
        
        internal static string InvalidVucemFile {
            get {
                return ResourceManager.GetString("InvalidVucemFile", resourceCulture);
            }
        }
        
        internal static string InvalidYear {
            get {
                return ResourceManager.GetString("InvalidYear", resourceCulture);
            }
        }
        
        internal static string Inventory {
            get {
                return ResourceManager.GetString("Inventory", resourceCulture);
            }
        }
        
        internal static string InventoryAdjustment {
            get {
                return ResourceManager.GetString("InventoryAdjustment", resourceCulture);
            }
        }
        
        internal static string InventoryBehavior {
            get {
                return ResourceManager.GetString("InventoryBehavior", resourceCulture);
            }
        }
        
        internal static string InventoryBehaviorChart {
            get {
                return ResourceManager.GetString("InventoryBehaviorChart", resourceCulture);
            }
        }
        
        internal static string InventoryCharts {
            get {
                return ResourceManager.GetString("InventoryCharts", resourceCulture);
            }
        }
        
        internal static string InventoryDashboard {
            get {
                return ResourceManager.GetString("InventoryDashboard", resourceCulture);
            }
        }
        
        internal static string InventoryEngine {
            get {
                return ResourceManager.GetString("InventoryEngine", resourceCulture);
            }
        }
        
        internal static string InventoryForecastChart {
            get {
                return ResourceManager.GetString("InventoryForecastChart", resourceCulture);
            }
        }
        
        internal static string InventoryInTransit {
            get {
                return ResourceManager.GetString("InventoryInTransit", resourceCulture);
            }
        }
        
        internal static string InventoryLevelLessThanZero {
            get {
                return ResourceManager.GetString("InventoryLevelLessThanZero", resourceCulture);
            }
        }
        
        internal static string InventoryMovementReport {
            get {
                return ResourceManager.GetString("InventoryMovementReport", resourceCulture);
            }
        }
        
        internal static string InventoryOK {
            get {
                return ResourceManager.GetString("InventoryOK", resourceCulture);
            }
        }
        
        internal static string InventoryQuantity {
            get {
                return ResourceManager.GetString("InventoryQuantity", resourceCulture);
            }
        }
        
        internal static string InventoryReconciliatonProcessReports {
            get {
                return ResourceManager.GetString("InventoryReconciliatonProcessReports", resourceCulture);
            }
        }
        
        internal static string InventoryReport {
            get {
                return ResourceManager.GetString("InventoryReport", resourceCulture);
            }
        }
        
        internal static string InventoryReportModelTypes {
            get {
                return ResourceManager.GetString("InventoryReportModelTypes", resourceCulture);
            }
        }
        
        internal static string InventoryRequest {
            get {
                return ResourceManager.GetString("InventoryRequest", resourceCulture);
            }
        }
        
        internal static string InventoryRequests {
            get {
                return ResourceManager.GetString("InventoryRequests", resourceCulture);
            }
        }
        
        internal static string Inventory_Request {
            get {
                return ResourceManager.GetString("Inventory Request", resourceCulture);
            }
        }
        
        internal static string InvHTSHydro {
            get {
                return ResourceManager.GetString("InvHTSHydro", resourceCulture);
            }
        }
        
        internal static string Invitations {
            get {
                return ResourceManager.GetString("Invitations", resourceCulture);
            }
        }
        
        internal static string InviteCollaborate {
            get {
                return ResourceManager.GetString("InviteCollaborate", resourceCulture);
            }
        }
        
        internal static string Invoice {
            get {
                return ResourceManager.GetString("Invoice", resourceCulture);
            }
        }
        
        internal static string InvoiceAlreadyExists {
            get {
                return ResourceManager.GetString("InvoiceAlreadyExists", resourceCulture);
            }
        }
        
        internal static string InvoiceBulks {
            get {
                return ResourceManager.GetString("InvoiceBulks", resourceCulture);
            }
        }
        
        internal static string InvoiceCanceled {
            get {
                return ResourceManager.GetString("InvoiceCanceled", resourceCulture);
            }
        }
        
        internal static string InvoiceCanceledMessage {
            get {
                return ResourceManager.GetString("InvoiceCanceledMessage", resourceCulture);
            }
        }
        
        internal static string InvoiceChange {
            get {
                return ResourceManager.GetString("InvoiceChange", resourceCulture);
            }
        }
        
        internal static string InvoiceClosedMessage {
            get {
                return ResourceManager.GetString("InvoiceClosedMessage", resourceCulture);
            }
        }
        
        internal static string InvoiceCountry {
            get {
                return ResourceManager.GetString("InvoiceCountry", resourceCulture);
            }
        }
        
        internal static string InvoiceCreated {
            get {
                return ResourceManager.GetString("InvoiceCreated", resourceCulture);
            }
        }
        
        internal static string InvoiceCreatePrePackingList {
            get {
                return ResourceManager.GetString("InvoiceCreatePrePackingList", resourceCulture);
            }
        }
        
        internal static string InvoiceCurrency {
            get {
                return ResourceManager.GetString("InvoiceCurrency", resourceCulture);
            }
        }
        
        internal static string InvoiceCurrencyChange {
            get {
                return ResourceManager.GetString("InvoiceCurrencyChange", resourceCulture);
            }
        }
        
        internal static string Invoiced {
            get {
                return ResourceManager.GetString("Invoiced", resourceCulture);
            }
        }
        
        internal static string InvoiceDataLongerThanCTM {
            get {
                return ResourceManager.GetString("InvoiceDataLongerThanCTM", resourceCulture);
            }
        }
        
        internal static string InvoiceDate {
            get {
                return ResourceManager.GetString("InvoiceDate", resourceCulture);
            }
        }
        
        internal static string InvoiceDateOutsideLimit {
            get {
                return ResourceManager.GetString("InvoiceDateOutsideLimit", resourceCulture);
            }
        }
        
        internal static string InvoiceDemo {
            get {
                return ResourceManager.GetString("InvoiceDemo", resourceCulture);
            }
        }
        
        internal static string InvoiceDetail {
            get {
                return ResourceManager.GetString("InvoiceDetail", resourceCulture);
            }
        }
        
        internal static string InvoiceDetailCreationConfirmation {
            get {
                return ResourceManager.GetString("InvoiceDetailCreationConfirmation", resourceCulture);
            }
        }
        
        internal static string InvoiceDetailNotFoundWithPartInvoiceAndItem {
            get {
                return ResourceManager.GetString("InvoiceDetailNotFoundWithPartInvoiceAndItem", resourceCulture);
            }
        }
        
        internal static string InvoiceDetails {
            get {
                return ResourceManager.GetString("InvoiceDetails", resourceCulture);
            }
        }
        
        internal static string InvoiceDetailsCC {
            get {
                return ResourceManager.GetString("InvoiceDetailsCC", resourceCulture);
            }
        }
        
        internal static string InvoiceDetailsTitle {
            get {
                return ResourceManager.GetString("InvoiceDetailsTitle", resourceCulture);
            }
        }
        
        internal static string InvoiceDetailsToRemesa {
            get {
                return ResourceManager.GetString("InvoiceDetailsToRemesa", resourceCulture);
            }
        }
        
        internal static string InvoiceDifferences {
            get {
                return ResourceManager.GetString("InvoiceDifferences", resourceCulture);
            }
        }
        
        internal static string InvoiceDischargeReport {
            get {
                return ResourceManager.GetString("InvoiceDischargeReport", resourceCulture);
            }
        }
        
        internal static string InvoicedQuantity {
            get {
                return ResourceManager.GetString("InvoicedQuantity", resourceCulture);
            }
        }
        
        internal static string InvoiceEDocument {
            get {
                return ResourceManager.GetString("InvoiceEDocument", resourceCulture);
            }
        }
        
        internal static string InvoiceFilters {
            get {
                return ResourceManager.GetString("InvoiceFilters", resourceCulture);
            }
        }
        
        internal static string InvoiceHasCOVE {
            get {
                return ResourceManager.GetString("InvoiceHasCOVE", resourceCulture);
            }
        }
        
        internal static string InvoiceHaveCove {
            get {
                return ResourceManager.GetString("InvoiceHaveCove", resourceCulture);
            }
        }
        
        internal static string InvoiceHeaderTitle {
            get {
                return ResourceManager.GetString("InvoiceHeaderTitle", resourceCulture);
            }
        }
        
        internal static string InvoiceInPaidPedimento {
            get {
                return ResourceManager.GetString("InvoiceInPaidPedimento", resourceCulture);
            }
        }
        
        internal static string InvoiceInPedimento {
            get {
                return ResourceManager.GetString("InvoiceInPedimento", resourceCulture);
            }
        }
        
        internal static string InvoiceIsInRelation {
            get {
                return ResourceManager.GetString("InvoiceIsInRelation", resourceCulture);
            }
        }
        
        internal static string InvoiceIsModulated {
            get {
                return ResourceManager.GetString("InvoiceIsModulated", resourceCulture);
            }
        }
        
        internal static string InvoiceIsOpen {
            get {
                return ResourceManager.GetString("InvoiceIsOpen", resourceCulture);
            }
        }
        
        internal static string InvoiceIsRelatedToDocuments {
            get {
                return ResourceManager.GetString("InvoiceIsRelatedToDocuments", resourceCulture);
            }
        }
        
        internal static string InvoiceIssues {
            get {
                return ResourceManager.GetString("InvoiceIssues", resourceCulture);
            }
        }
        
        internal static string InvoiceItem {
            get {
                return ResourceManager.GetString("InvoiceItem", resourceCulture);
            }
        }
        
        internal static string InvoiceItemBeforePage {
            get {
                return ResourceManager.GetString("InvoiceItemBeforePage", resourceCulture);
            }
        }
        
        internal static string InvoiceItemToAnothercompany {
            get {
                return ResourceManager.GetString("InvoiceItemToAnothercompany", resourceCulture);
            }
        }
        
        internal static string InvoiceLayoutStatus {
            get {
                return ResourceManager.GetString("InvoiceLayoutStatus", resourceCulture);
            }
        }
        
        internal static string InvoiceLayoutStatusIndicator {
            get {
                return ResourceManager.GetString("InvoiceLayoutStatusIndicator", resourceCulture);
            }
        }
        
        internal static string InvoiceManual {
            get {
                return ResourceManager.GetString("InvoiceManual", resourceCulture);
            }
        }
        
        internal static string InvoiceNo {
            get {
                return ResourceManager.GetString("InvoiceNo", resourceCulture);
            }
        }
        
        internal static string InvoiceNotAvailablePayment {
            get {
                return ResourceManager.GetString("InvoiceNotAvailablePayment", resourceCulture);
            }
        }
        
        internal static string InvoiceNotAvailableToReceive {
            get {
                return ResourceManager.GetString("InvoiceNotAvailableToReceive", resourceCulture);
            }
        }
        
        internal static string InvoiceNotEligibleForPayment {
            get {
                return ResourceManager.GetString("InvoiceNotEligibleForPayment", resourceCulture);
            }
        }
        
        internal static string InvoiceNotExists {
            get {
                return ResourceManager.GetString("InvoiceNotExists", resourceCulture);
            }
        }
        
        internal static string InvoiceNotFound {
            get {
                return ResourceManager.GetString("InvoiceNotFound", resourceCulture);
            }
        }
        
        internal static string InvoiceNotReverted {
            get {
                return ResourceManager.GetString("InvoiceNotReverted", resourceCulture);
            }
        }
        
        internal static string InvoiceNotSameClientCTM {
            get {
                return ResourceManager.GetString("InvoiceNotSameClientCTM", resourceCulture);
            }
        }
        
        internal static string InvoiceNotSelected {
            get {
                return ResourceManager.GetString("InvoiceNotSelected", resourceCulture);
            }
        }
        
        internal static string InvoiceNum {
            get {
                return ResourceManager.GetString("InvoiceNum", resourceCulture);
            }
        }
        
        internal static string InvoiceNumber {
            get {
                return ResourceManager.GetString("InvoiceNumber", resourceCulture);
            }
        }
        
        internal static string InvoiceNumberAdendaSearch {
            get {
                return ResourceManager.GetString("InvoiceNumberAdendaSearch", resourceCulture);
            }
        }
        
        internal static string InvoiceNumberItIsAmbiguous {
            get {
                return ResourceManager.GetString("InvoiceNumberItIsAmbiguous", resourceCulture);
            }
        }
        
        internal static string InvoicePendingQuantity {
            get {
                return ResourceManager.GetString("InvoicePendingQuantity", resourceCulture);
            }
        }
        
        internal static string InvoicePrefix {
            get {
                return ResourceManager.GetString("InvoicePrefix", resourceCulture);
            }
        }
        
        internal static string invoiceProvider {
            get {
                return ResourceManager.GetString("invoiceProvider", resourceCulture);
            }
        }
        
        internal static string InvoiceQuantity {
            get {
                return ResourceManager.GetString("InvoiceQuantity", resourceCulture);
            }
        }
        
        internal static string InvoiceQuantityInventory {
            get {
                return ResourceManager.GetString("InvoiceQuantityInventory", resourceCulture);
            }
        }
        
        internal static string InvoiceRebilling {
            get {
                return ResourceManager.GetString("InvoiceRebilling", resourceCulture);
            }
        }
        
        internal static string InvoiceRelatedImpExpForm {
            get {
                return ResourceManager.GetString("InvoiceRelatedImpExpForm", resourceCulture);
            }
        }
        
        internal static string InvoiceRelatedToPartialShipment {
            get {
                return ResourceManager.GetString("InvoiceRelatedToPartialShipment", resourceCulture);
            }
        }
    }
}
