namespace Resources {
    internal partial class SupplyTrack {
        
        internal static string RelateDocumentsToInvoiceSCM {
            get {
                return ResourceManager.GetString("RelateDocumentsToInvoiceSCM", resourceCulture);
            }
        }
        
        internal static string RelatedQuantity {
            get {
                return ResourceManager.GetString("RelatedQuantity", resourceCulture);
            }
        }
        
        internal static string RelatedShipments {
            get {
                return ResourceManager.GetString("RelatedShipments", resourceCulture);
            }
        }
        
        internal static string RelatedTo {
            get {
                return ResourceManager.GetString("RelatedTo", resourceCulture);
            }
        }
        
        internal static string RelatedToBL {
            get {
                return ResourceManager.GetString("RelatedToBL", resourceCulture);
            }
        }
        
        internal static string RelatedToDocument {
            get {
                return ResourceManager.GetString("RelatedToDocument", resourceCulture);
            }
        }
        
        internal static string RelatedTransportDocuments {
            get {
                return ResourceManager.GetString("RelatedTransportDocuments", resourceCulture);
            }
        }
        
        internal static string RelatedUser {
            get {
                return ResourceManager.GetString("RelatedUser", resourceCulture);
            }
        }
        
        internal static string RelatedUserError {
            get {
                return ResourceManager.GetString("RelatedUserError", resourceCulture);
            }
        }
        
        internal static string RelateSCMInvoiceToDocuments {
            get {
                return ResourceManager.GetString("RelateSCMInvoiceToDocuments", resourceCulture);
            }
        }
        
        internal static string RelationProducedGoods {
            get {
                return ResourceManager.GetString("RelationProducedGoods", resourceCulture);
            }
        }
        
        internal static string RelationshipInvoiceDetalPedimento {
            get {
                return ResourceManager.GetString("RelationshipInvoiceDetalPedimento", resourceCulture);
            }
        }
        
        internal static string RelationshipInvoiceMustBeClosed {
            get {
                return ResourceManager.GetString("RelationshipInvoiceMustBeClosed", resourceCulture);
            }
        }
        
        internal static string Release {
            get {
                return ResourceManager.GetString("Release", resourceCulture);
            }
        }
        
        internal static string ReleaseAlreadyMarkedAsCritical {
            get {
                return ResourceManager.GetString("ReleaseAlreadyMarkedAsCritical", resourceCulture);
            }
        }
        
        internal static string ReleaseApproval {
            get {
                return ResourceManager.GetString("ReleaseApproval", resourceCulture);
            }
        }
        
        internal static string ReleaseCharts {
            get {
                return ResourceManager.GetString("ReleaseCharts", resourceCulture);
            }
        }
        
        internal static string ReleaseConfiguration {
            get {
                return ResourceManager.GetString("ReleaseConfiguration", resourceCulture);
            }
        }
        
        internal static string ReleaseDate {
            get {
                return ResourceManager.GetString("ReleaseDate", resourceCulture);
            }
        }
        
        internal static string ReleaseDateInvoice {
            get {
                return ResourceManager.GetString("ReleaseDateInvoice", resourceCulture);
            }
        }
        
        internal static string ReleaseDateO {
            get {
                return ResourceManager.GetString("ReleaseDateO", resourceCulture);
            }
        }
        
        internal static string ReleaseDemandBehavior {
            get {
                return ResourceManager.GetString("ReleaseDemandBehavior", resourceCulture);
            }
        }
        
        internal static string ReleaseEvent {
            get {
                return ResourceManager.GetString("ReleaseEvent", resourceCulture);
            }
        }
        
        internal static string ReleaseEventDate {
            get {
                return ResourceManager.GetString("ReleaseEventDate", resourceCulture);
            }
        }
        
        internal static string ReleaseEventNotFound {
            get {
                return ResourceManager.GetString("ReleaseEventNotFound", resourceCulture);
            }
        }
        
        internal static string ReleaseEvents {
            get {
                return ResourceManager.GetString("ReleaseEvents", resourceCulture);
            }
        }
        
        internal static string ReleaseLimit {
            get {
                return ResourceManager.GetString("ReleaseLimit", resourceCulture);
            }
        }
        
        internal static string ReleaseMarkedAsCritical {
            get {
                return ResourceManager.GetString("ReleaseMarkedAsCritical", resourceCulture);
            }
        }
        
        internal static string ReleaseNo {
            get {
                return ResourceManager.GetString("ReleaseNo", resourceCulture);
            }
        }
        
        internal static string ReleaseNotAuthorized {
            get {
                return ResourceManager.GetString("ReleaseNotAuthorized", resourceCulture);
            }
        }
        
        internal static string ReleaseNotEditableYet {
            get {
                return ResourceManager.GetString("ReleaseNotEditableYet", resourceCulture);
            }
        }
        
        internal static string ReleaseNotification {
            get {
                return ResourceManager.GetString("ReleaseNotification", resourceCulture);
            }
        }
        
        internal static string ReleaseNumber {
            get {
                return ResourceManager.GetString("ReleaseNumber", resourceCulture);
            }
        }
        
        internal static string ReleaseOnly {
            get {
                return ResourceManager.GetString("ReleaseOnly", resourceCulture);
            }
        }
        
        internal static string ReleaseOrderEvent {
            get {
                return ResourceManager.GetString("ReleaseOrderEvent", resourceCulture);
            }
        }
        
        internal static string ReleaseOrderEvents {
            get {
                return ResourceManager.GetString("ReleaseOrderEvents", resourceCulture);
            }
        }
        
        internal static string ReleaseOrderFirmEvents {
            get {
                return ResourceManager.GetString("ReleaseOrderFirmEvents", resourceCulture);
            }
        }
        
        internal static string ReleaseOrderForecastEvents {
            get {
                return ResourceManager.GetString("ReleaseOrderForecastEvents", resourceCulture);
            }
        }
        
        internal static string ReleaseOrdersNotAllowLoad {
            get {
                return ResourceManager.GetString("ReleaseOrdersNotAllowLoad", resourceCulture);
            }
        }
        
        internal static string ReleaseOrdersNotUpdated {
            get {
                return ResourceManager.GetString("ReleaseOrdersNotUpdated", resourceCulture);
            }
        }
        
        internal static string ReleaseOrdersUpdated {
            get {
                return ResourceManager.GetString("ReleaseOrdersUpdated", resourceCulture);
            }
        }
        
        internal static string ReleaseQuantity {
            get {
                return ResourceManager.GetString("ReleaseQuantity", resourceCulture);
            }
        }
        
        internal static string ReleaseReference {
            get {
                return ResourceManager.GetString("ReleaseReference", resourceCulture);
            }
        }
        
        internal static string ReleaseRequest {
            get {
                return ResourceManager.GetString("ReleaseRequest", resourceCulture);
            }
        }
        
        internal static string Releases {
            get {
                return ResourceManager.GetString("Releases", resourceCulture);
            }
        }
        
        internal static string ReleaseStatus {
            get {
                return ResourceManager.GetString("ReleaseStatus", resourceCulture);
            }
        }
        
        internal static string ReleaseTolerances {
            get {
                return ResourceManager.GetString("ReleaseTolerances", resourceCulture);
            }
        }
        
        internal static string Release_Request {
            get {
                return ResourceManager.GetString("Release_Request", resourceCulture);
            }
        }
        
        internal static string RemainingQtyNotEnough {
            get {
                return ResourceManager.GetString("RemainingQtyNotEnough", resourceCulture);
            }
        }
        
        internal static string Remarks {
            get {
                return ResourceManager.GetString("Remarks", resourceCulture);
            }
        }
        
        internal static string RemesaAlreadyHaveContainers {
            get {
                return ResourceManager.GetString("RemesaAlreadyHaveContainers", resourceCulture);
            }
        }
        
        internal static string RemesaAlreadyHaveContainersCD {
            get {
                return ResourceManager.GetString("RemesaAlreadyHaveContainersCD", resourceCulture);
            }
        }
        
        internal static string RemesaAlreadyHaveContainersFxP {
            get {
                return ResourceManager.GetString("RemesaAlreadyHaveContainersFxP", resourceCulture);
            }
        }
        
        internal static string RemesaAlreadyHaveContainersPS {
            get {
                return ResourceManager.GetString("RemesaAlreadyHaveContainersPS", resourceCulture);
            }
        }
        
        internal static string RemesaAlreadyHaveContainersPSFXP {
            get {
                return ResourceManager.GetString("RemesaAlreadyHaveContainersPSFXP", resourceCulture);
            }
        }
        
        internal static string RemesaConfirmClose {
            get {
                return ResourceManager.GetString("RemesaConfirmClose", resourceCulture);
            }
        }
        
        internal static string RemesaQuantity {
            get {
                return ResourceManager.GetString("RemesaQuantity", resourceCulture);
            }
        }
        
        internal static string Remesas {
            get {
                return ResourceManager.GetString("Remesas", resourceCulture);
            }
        }
        
        internal static string RemesasClose {
            get {
                return ResourceManager.GetString("RemesasClose", resourceCulture);
            }
        }
        
        internal static string RemesasEmbarques {
            get {
                return ResourceManager.GetString("RemesasEmbarques", resourceCulture);
            }
        }
        
        internal static string RemesasNumber {
            get {
                return ResourceManager.GetString("RemesasNumber", resourceCulture);
            }
        }
        
        internal static string RemesasPendigToSend {
            get {
                return ResourceManager.GetString("RemesasPendigToSend", resourceCulture);
            }
        }
        
        internal static string RemesasRelatedToDischarge {
            get {
                return ResourceManager.GetString("RemesasRelatedToDischarge", resourceCulture);
            }
        }
        
        internal static string RemesaUMC {
            get {
                return ResourceManager.GetString("RemesaUMC", resourceCulture);
            }
        }
        
        internal static string Remission {
            get {
                return ResourceManager.GetString("Remission", resourceCulture);
            }
        }
        
        internal static string Remittancereport {
            get {
                return ResourceManager.GetString("Remittancereport", resourceCulture);
            }
        }
        
        internal static string Remove {
            get {
                return ResourceManager.GetString("Remove", resourceCulture);
            }
        }
        
        internal static string RemoveAll {
            get {
                return ResourceManager.GetString("RemoveAll", resourceCulture);
            }
        }
        
        internal static string RemoveLink {
            get {
                return ResourceManager.GetString("RemoveLink", resourceCulture);
            }
        }
        
        internal static string RemoveSelectedInvoicesFromCoverage {
            get {
                return ResourceManager.GetString("RemoveSelectedInvoicesFromCoverage", resourceCulture);
            }
        }
        
        internal static string RemunerationsOrReversions {
            get {
                return ResourceManager.GetString("RemunerationsOrReversions", resourceCulture);
            }
        }
        
        internal static string ReOpen {
            get {
                return ResourceManager.GetString("ReOpen", resourceCulture);
            }
        }
        
        internal static string ReorderPoint {
            get {
                return ResourceManager.GetString("ReorderPoint", resourceCulture);
            }
        }
        
        internal static string Repeated {
            get {
                return ResourceManager.GetString("Repeated", resourceCulture);
            }
        }
        
        internal static string RepeatedListName {
            get {
                return ResourceManager.GetString("RepeatedListName", resourceCulture);
            }
        }
        
        internal static string RepeatedPatentNumber {
            get {
                return ResourceManager.GetString("RepeatedPatentNumber", resourceCulture);
            }
        }
        
        internal static string RepeatedPatentNumberBrocker {
            get {
                return ResourceManager.GetString("RepeatedPatentNumberBrocker", resourceCulture);
            }
        }
        
        internal static string RepeatedScannedItem {
            get {
                return ResourceManager.GetString("RepeatedScannedItem", resourceCulture);
            }
        }
        
        internal static string ReplicateAsModel {
            get {
                return ResourceManager.GetString("ReplicateAsModel", resourceCulture);
            }
        }
        
        internal static string Report {
            get {
                return ResourceManager.GetString("Report", resourceCulture);
            }
        }
        
        internal static string ReportBatchJournal {
            get {
                return ResourceManager.GetString("ReportBatchJournal", resourceCulture);
            }
        }
        
        internal static string ReportConsumptionOrderBatchCases {
            get {
                return ResourceManager.GetString("ReportConsumptionOrderBatchCases", resourceCulture);
            }
        }
        
        internal static string ReportDetail {
            get {
                return ResourceManager.GetString("ReportDetail", resourceCulture);
            }
        }
        
        internal static string ReportDictamenImportacionExportacionTitle {
            get {
                return ResourceManager.GetString("ReportDictamenImportacionExportacionTitle", resourceCulture);
            }
        }
        
        internal static string ReportDictamenImportacionExportacion_TitleExportacion {
            get {
                return ResourceManager.GetString("ReportDictamenImportacionExportacion_TitleExportacion", resourceCulture);
            }
        }
        
        internal static string ReportDictamenImportacionExportacion_TitleImportacion {
            get {
                return ResourceManager.GetString("ReportDictamenImportacionExportacion_TitleImportacion", resourceCulture);
            }
        }
        
        internal static string ReporteFacturasCompra {
            get {
                return ResourceManager.GetString("ReporteFacturasCompra", resourceCulture);
            }
        }
        
        internal static string ReporteFacturasVenta {
            get {
                return ResourceManager.GetString("ReporteFacturasVenta", resourceCulture);
            }
        }
        
        internal static string ReportePedimentosEliminados {
            get {
                return ResourceManager.GetString("ReportePedimentosEliminados", resourceCulture);
            }
        }
        
        internal static string Reportes {
            get {
                return ResourceManager.GetString("Reportes", resourceCulture);
            }
        }
        
        internal static string ReportFilterParameters {
            get {
                return ResourceManager.GetString("ReportFilterParameters", resourceCulture);
            }
        }
        
        internal static string ReportImportInventoryBalances_Title {
            get {
                return ResourceManager.GetString("ReportImportInventoryBalances_Title", resourceCulture);
            }
        }
        
        internal static string ReportImportInventoryBalances_TitleDirect {
            get {
                return ResourceManager.GetString("ReportImportInventoryBalances_TitleDirect", resourceCulture);
            }
        }
        
        internal static string ReportImportInventoryBalances_TitleIndirect {
            get {
                return ResourceManager.GetString("ReportImportInventoryBalances_TitleIndirect", resourceCulture);
            }
        }
        
        internal static string ReportInventoryTargetVsPhysical {
            get {
                return ResourceManager.GetString("ReportInventoryTargetVsPhysical", resourceCulture);
            }
        }
        
        internal static string ReportName {
            get {
                return ResourceManager.GetString("ReportName", resourceCulture);
            }
        }
        
        internal static string ReportNumber {
            get {
                return ResourceManager.GetString("ReportNumber", resourceCulture);
            }
        }
        
        internal static string ReportProblem {
            get {
                return ResourceManager.GetString("ReportProblem", resourceCulture);
            }
        }
        
        internal static string ReportReleaseDate {
            get {
                return ResourceManager.GetString("ReportReleaseDate", resourceCulture);
            }
        }
        
        internal static string ReportSimulatorForecastPiecesParts {
            get {
                return ResourceManager.GetString("ReportSimulatorForecastPiecesParts", resourceCulture);
            }
        }
        
        internal static string ReportToReplace {
            get {
                return ResourceManager.GetString("ReportToReplace", resourceCulture);
            }
        }
        
        internal static string ReportType {
            get {
                return ResourceManager.GetString("ReportType", resourceCulture);
            }
        }
        
        internal static string ReqIGI {
            get {
                return ResourceManager.GetString("ReqIGI", resourceCulture);
            }
        }
        
        internal static string Request {
            get {
                return ResourceManager.GetString("Request", resourceCulture);
            }
        }
        
        internal static string RequestCOVE {
            get {
                return ResourceManager.GetString("RequestCOVE", resourceCulture);
            }
        }
        
        internal static string RequestCOVEAdenda {
            get {
                return ResourceManager.GetString("RequestCOVEAdenda", resourceCulture);
            }
        }
        
        internal static string RequestCOVEstr {
            get {
                return ResourceManager.GetString("RequestCOVEstr", resourceCulture);
            }
        }
        
        internal static string RequestDate {
            get {
                return ResourceManager.GetString("RequestDate", resourceCulture);
            }
        }
        
        internal static string Requested {
            get {
                return ResourceManager.GetString("Requested", resourceCulture);
            }
        }
        
        internal static string RequestITN {
            get {
                return ResourceManager.GetString("RequestITN", resourceCulture);
            }
        }
        
        internal static string RequestReview {
            get {
                return ResourceManager.GetString("RequestReview", resourceCulture);
            }
        }
        
        internal static string RequestXML {
            get {
                return ResourceManager.GetString("RequestXML", resourceCulture);
            }
        }
        
        internal static string Required {
            get {
                return ResourceManager.GetString("Required", resourceCulture);
            }
        }
        
        internal static string RequiredComments {
            get {
                return ResourceManager.GetString("RequiredComments", resourceCulture);
            }
        }
        
        internal static string RequiredDate {
            get {
                return ResourceManager.GetString("RequiredDate", resourceCulture);
            }
        }
        
        internal static string RequiredEventDate {
            get {
                return ResourceManager.GetString("RequiredEventDate", resourceCulture);
            }
        }
        
        internal static string RequiredField {
            get {
                return ResourceManager.GetString("RequiredField", resourceCulture);
            }
        }
        
        internal static string RequiredFieldsHaveNoValue {
            get {
                return ResourceManager.GetString("RequiredFieldsHaveNoValue", resourceCulture);
            }
        }
        
        internal static string RequiredInfo {
            get {
                return ResourceManager.GetString("RequiredInfo", resourceCulture);
            }
        }
        
        internal static string RequiredMonthYear {
            get {
                return ResourceManager.GetString("RequiredMonthYear", resourceCulture);
            }
        }
        
        internal static string RequiredNumber {
            get {
                return ResourceManager.GetString("RequiredNumber", resourceCulture);
            }
        }
        
        internal static string RequiredQty {
            get {
                return ResourceManager.GetString("RequiredQty", resourceCulture);
            }
        }
        
        internal static string RequiredQuantity {
            get {
                return ResourceManager.GetString("RequiredQuantity", resourceCulture);
            }
        }
        
        internal static string RequiredStock {
            get {
                return ResourceManager.GetString("RequiredStock", resourceCulture);
            }
        }
        
        internal static string RequiredUnitOfMeasure {
            get {
                return ResourceManager.GetString("RequiredUnitOfMeasure", resourceCulture);
            }
        }
        
        internal static string Requirement {
            get {
                return ResourceManager.GetString("Requirement", resourceCulture);
            }
        }
        
        internal static string Requisition {
            get {
                return ResourceManager.GetString("Requisition", resourceCulture);
            }
        }
        
        internal static string RequisitionNumber {
            get {
                return ResourceManager.GetString("RequisitionNumber", resourceCulture);
            }
        }
        
        internal static string ReqVsShip {
            get {
                return ResourceManager.GetString("ReqVsShip", resourceCulture);
            }
        }
        
        internal static string ReSendToExternal {
            get {
                return ResourceManager.GetString("ReSendToExternal", resourceCulture);
            }
        }
        
        internal static string ReservaCarga {
            get {
                return ResourceManager.GetString("ReservaCarga", resourceCulture);
            }
        }
        
        internal static string ResetCompanyConfiguration {
            get {
                return ResourceManager.GetString("ResetCompanyConfiguration", resourceCulture);
            }
        }
        
        internal static string Reshipment {
            get {
                return ResourceManager.GetString("Reshipment", resourceCulture);
            }
        }
        
        internal static string ReshipmentRelease {
            get {
                return ResourceManager.GetString("ReshipmentRelease", resourceCulture);
            }
        }
        
        internal static string ReshipmentReleaseConfiguration {
            get {
                return ResourceManager.GetString("ReshipmentReleaseConfiguration", resourceCulture);
            }
        }
        
        internal static string ResolutionDate {
            get {
                return ResourceManager.GetString("ResolutionDate", resourceCulture);
            }
        }
        
        internal static string ResponseCOVEstr {
            get {
                return ResourceManager.GetString("ResponseCOVEstr", resourceCulture);
            }
        }
        
        internal static string ResponseLogStr {
            get {
                return ResourceManager.GetString("ResponseLogStr", resourceCulture);
            }
        }
        
        internal static string ResponseXML {
            get {
                return ResourceManager.GetString("ResponseXML", resourceCulture);
            }
        }
        
        internal static string ResponseXMLAutomatically {
            get {
                return ResourceManager.GetString("ResponseXMLAutomatically", resourceCulture);
            }
        }
        
        internal static string Responsible {
            get {
                return ResourceManager.GetString("Responsible", resourceCulture);
            }
        }
        
        internal static string ResponsibleDetails {
            get {
                return ResourceManager.GetString("ResponsibleDetails", resourceCulture);
            }
        }
        
        internal static string ResponsiblesFor {
            get {
                return ResourceManager.GetString("ResponsiblesFor", resourceCulture);
            }
        }
        
        internal static string RestoreDefaults {
            get {
                return ResourceManager.GetString("RestoreDefaults", resourceCulture);
            }
        }
        
        internal static string RestrictionsOrOther {
            get {
                return ResourceManager.GetString("RestrictionsOrOther", resourceCulture);
            }
        }
        
        internal static string RestrictLocationsByUserInCrossDock {
            get {
                return ResourceManager.GetString("RestrictLocationsByUserInCrossDock", resourceCulture);
            }
        }
        
        internal static string ResultadosNoDescarga {
            get {
                return ResourceManager.GetString("ResultadosNoDescarga", resourceCulture);
            }
        }
        
        internal static string ResultDischargeReport {
            get {
                return ResourceManager.GetString("ResultDischargeReport", resourceCulture);
            }
        }
        
        internal static string ResultReport {
            get {
                return ResourceManager.GetString("ResultReport", resourceCulture);
            }
        }
        
        internal static string Results {
            get {
                return ResourceManager.GetString("Results", resourceCulture);
            }
        }
        
        internal static string ResultsBy {
            get {
                return ResourceManager.GetString("ResultsBy", resourceCulture);
            }
        }
        
        internal static string ResultsFilters {
            get {
                return ResourceManager.GetString("ResultsFilters", resourceCulture);
            }
        }
        
        internal static string ResultsFound {
            get {
                return ResourceManager.GetString("ResultsFound", resourceCulture);
            }
        }
        
        internal static string ResultsType {
            get {
                return ResourceManager.GetString("ResultsType", resourceCulture);
            }
        }
        
        internal static string Resumen {
            get {
                return ResourceManager.GetString("Resumen", resourceCulture);
            }
        }
        
        internal static string ResumenDescargas {
            get {
                return ResourceManager.GetString("ResumenDescargas", resourceCulture);
            }
        }
        
        internal static string Retention {
            get {
                return ResourceManager.GetString("Retention", resourceCulture);
            }
        }
        
        internal static string Retentions {
            get {
                return ResourceManager.GetString("Retentions", resourceCulture);
            }
        }
        
        internal static string Returned {
            get {
                return ResourceManager.GetString("Returned", resourceCulture);
            }
        }
        
        internal static string ReturnToLastPage {
            get {
                return ResourceManager.GetString("ReturnToLastPage", resourceCulture);
            }
        }
        
        internal static string RevalidationBLGuide {
            get {
                return ResourceManager.GetString("RevalidationBLGuide", resourceCulture);
            }
        }
        
        internal static string Review {
            get {
                return ResourceManager.GetString("Review", resourceCulture);
            }
        }
        
        internal static string ReviewRequest {
            get {
                return ResourceManager.GetString("ReviewRequest", resourceCulture);
            }
        }
        
        internal static string RevisionDate {
            get {
                return ResourceManager.GetString("RevisionDate", resourceCulture);
            }
        }
        
        internal static string RFC {
            get {
                return ResourceManager.GetString("RFC", resourceCulture);
            }
        }
        
        internal static string RFCCompania {
            get {
                return ResourceManager.GetString("RFCCompania", resourceCulture);
            }
        }
        
        internal static string RFCConsulta {
            get {
                return ResourceManager.GetString("RFCConsulta", resourceCulture);
            }
        }
        
        internal static string RFCFIEL {
            get {
                return ResourceManager.GetString("RFCFIEL", resourceCulture);
            }
        }
        
        internal static string RFCImpoExpo {
            get {
                return ResourceManager.GetString("RFCImpoExpo", resourceCulture);
            }
        }
        
        internal static string RFCsConsulta {
            get {
                return ResourceManager.GetString("RFCsConsulta", resourceCulture);
            }
        }
        
        internal static string RFCUserSettings {
            get {
                return ResourceManager.GetString("RFCUserSettings", resourceCulture);
            }
        }
        
        internal static string RFCUserSettings_NameRFC {
            get {
                return ResourceManager.GetString("RFCUserSettings_NameRFC", resourceCulture);
            }
        }
        
        internal static string Risk {
            get {
                return ResourceManager.GetString("Risk", resourceCulture);
            }
        }
        
        internal static string Risky {
            get {
                return ResourceManager.GetString("Risky", resourceCulture);
            }
        }
        
        internal static string RoadWaybill {
            get {
                return ResourceManager.GetString("RoadWaybill", resourceCulture);
            }
        }
        
        internal static string RoleType {
            get {
                return ResourceManager.GetString("RoleType", resourceCulture);
            }
        }
        
        internal static string RollbackErrorInvocie {
            get {
                return ResourceManager.GetString("RollbackErrorInvocie", resourceCulture);
            }
        }
        
        internal static string Route {
            get {
                return ResourceManager.GetString("Route", resourceCulture);
            }
        }
        
        internal static string RouteCreated {
            get {
                return ResourceManager.GetString("RouteCreated", resourceCulture);
            }
        }
        
        internal static string RouteType {
            get {
                return ResourceManager.GetString("RouteType", resourceCulture);
            }
        }
        
        internal static string RouteTypeRequired {
            get {
                return ResourceManager.GetString("RouteTypeRequired", resourceCulture);
            }
        }
        
        internal static string RowOfOars {
            get {
                return ResourceManager.GetString("RowOfOars", resourceCulture);
            }
        }
        
        internal static string RowsNotUpdated {
            get {
                return ResourceManager.GetString("RowsNotUpdated", resourceCulture);
            }
        }
        
        internal static string RowsUpdatedOk {
            get {
                return ResourceManager.GetString("RowsUpdatedOk", resourceCulture);
            }
        }
        
        internal static string RoyaltiesOrReversions {
            get {
                return ResourceManager.GetString("RoyaltiesOrReversions", resourceCulture);
            }
        }
        
        internal static string RTA {
            get {
                return ResourceManager.GetString("RTA", resourceCulture);
            }
        }
        
        internal static string RutaPEPO {
            get {
                return ResourceManager.GetString("RutaPEPO", resourceCulture);
            }
        }
        
        internal static string s {
            get {
                return ResourceManager.GetString("s", resourceCulture);
            }
        }
        
        internal static string SAAIM3 {
            get {
                return ResourceManager.GetString("SAAIM3", resourceCulture);
            }
        }
        
        internal static string Safe {
            get {
                return ResourceManager.GetString("Safe", resourceCulture);
            }
        }
        
        internal static string Safety {
            get {
                return ResourceManager.GetString("Safety", resourceCulture);
            }
        }
        
        internal static string SafetyStock {
            get {
                return ResourceManager.GetString("SafetyStock", resourceCulture);
            }
        }
        
        internal static string Saldado {
            get {
                return ResourceManager.GetString("Saldado", resourceCulture);
            }
        }
        
        internal static string SaldarDetalles {
            get {
                return ResourceManager.GetString("SaldarDetalles", resourceCulture);
            }
        }
        
        internal static string Saldo {
            get {
                return ResourceManager.GetString("Saldo", resourceCulture);
            }
        }
        
        internal static string SaldoFacturaOnly {
            get {
                return ResourceManager.GetString("SaldoFacturaOnly", resourceCulture);
            }
        }
        
        internal static string SaldoReglaOctava {
            get {
                return ResourceManager.GetString("SaldoReglaOctava", resourceCulture);
            }
        }
        
        internal static string SaldosIniciales {
            get {
                return ResourceManager.GetString("SaldosIniciales", resourceCulture);
            }
        }
        
        internal static string Sale {
            get {
                return ResourceManager.GetString("Sale", resourceCulture);
            }
        }
        
        internal static string SaleCarrierSelection {
            get {
                return ResourceManager.GetString("SaleCarrierSelection", resourceCulture);
            }
        }
        
        internal static string SaleInvoice {
            get {
                return ResourceManager.GetString("SaleInvoice", resourceCulture);
            }
        }
        
        internal static string SaleOrder {
            get {
                return ResourceManager.GetString("SaleOrder", resourceCulture);
            }
        }
        
        internal static string SaleOrderClosed {
            get {
                return ResourceManager.GetString("SaleOrderClosed", resourceCulture);
            }
        }
        
        internal static string SaleOrderDetails {
            get {
                return ResourceManager.GetString("SaleOrderDetails", resourceCulture);
            }
        }
        
        internal static string SaleOrderNo {
            get {
                return ResourceManager.GetString("SaleOrderNo", resourceCulture);
            }
        }
        
        internal static string SaleReleaseConfiguration {
            get {
                return ResourceManager.GetString("SaleReleaseConfiguration", resourceCulture);
            }
        }
        
        internal static string Sales {
            get {
                return ResourceManager.GetString("Sales", resourceCulture);
            }
        }
        
        internal static string SalesInvoice {
            get {
                return ResourceManager.GetString("SalesInvoice", resourceCulture);
            }
        }
        
        internal static string SalesInvoiceDetail {
            get {
                return ResourceManager.GetString("SalesInvoiceDetail", resourceCulture);
            }
        }
        
        internal static string SalesInvoices {
            get {
                return ResourceManager.GetString("SalesInvoices", resourceCulture);
            }
        }
        
        internal static string SalesOrder {
            get {
                return ResourceManager.GetString("SalesOrder", resourceCulture);
            }
        }
        
        internal static string SalesOrderDetail {
            get {
                return ResourceManager.GetString("SalesOrderDetail", resourceCulture);
            }
        }
        
        internal static string SalesOrderItem {
            get {
                return ResourceManager.GetString("SalesOrderItem", resourceCulture);
            }
        }
        
        internal static string SalesOrderNumberDuplicated {
            get {
                return ResourceManager.GetString("SalesOrderNumberDuplicated", resourceCulture);
            }
        }
        
        internal static string SalesOrderNumberNotFound {
            get {
                return ResourceManager.GetString("SalesOrderNumberNotFound", resourceCulture);
            }
        }
        
        internal static string SalesOrders {
            get {
                return ResourceManager.GetString("SalesOrders", resourceCulture);
            }
        }
        
        internal static string SalesOrders2 {
            get {
                return ResourceManager.GetString("SalesOrders2", resourceCulture);
            }
        }
        
        internal static string SalesRelease {
            get {
                return ResourceManager.GetString("SalesRelease", resourceCulture);
            }
        }
        
        internal static string SalesReleaseDetail {
            get {
                return ResourceManager.GetString("SalesReleaseDetail", resourceCulture);
            }
        }
        
        internal static string SalesReportByPeriod {
            get {
                return ResourceManager.GetString("SalesReportByPeriod", resourceCulture);
            }
        }
        
        internal static string SalesTax {
            get {
                return ResourceManager.GetString("SalesTax", resourceCulture);
            }
        }
        
        internal static string SalesTaxCode {
            get {
                return ResourceManager.GetString("SalesTaxCode", resourceCulture);
            }
        }
        
        internal static string SameAsCompany {
            get {
                return ResourceManager.GetString("SameAsCompany", resourceCulture);
            }
        }
        
        internal static string SameAsCustomer {
            get {
                return ResourceManager.GetString("SameAsCustomer", resourceCulture);
            }
        }
        
        internal static string SameAsEnglish {
            get {
                return ResourceManager.GetString("SameAsEnglish", resourceCulture);
            }
        }
        
        internal static string SameAsExporter {
            get {
                return ResourceManager.GetString("SameAsExporter", resourceCulture);
            }
        }
        
        internal static string SameAsImporter {
            get {
                return ResourceManager.GetString("SameAsImporter", resourceCulture);
            }
        }
        
        internal static string SameAsSpanish {
            get {
                return ResourceManager.GetString("SameAsSpanish", resourceCulture);
            }
        }
        
        internal static string SameAsSupplier {
            get {
                return ResourceManager.GetString("SameAsSupplier", resourceCulture);
            }
        }
        
        internal static string SamePatent {
            get {
                return ResourceManager.GetString("SamePatent", resourceCulture);
            }
        }
        
        internal static string SAmerica {
            get {
                return ResourceManager.GetString("SAmerica", resourceCulture);
            }
        }
        
        internal static string SameTaxPedimento {
            get {
                return ResourceManager.GetString("SameTaxPedimento", resourceCulture);
            }
        }
        
        internal static string SAT {
            get {
                return ResourceManager.GetString("SAT", resourceCulture);
            }
        }
        
        internal static string SATAuditUseAlternativeAddress {
            get {
                return ResourceManager.GetString("SATAuditUseAlternativeAddress", resourceCulture);
            }
        }
    }
}
