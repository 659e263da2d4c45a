namespace Resources {
    internal partial class SupplyTrack {
        
        internal static string ApplyTo {
            get {
                return ResourceManager.GetString("ApplyTo", resourceCulture);
            }
        }
        
        internal static string Approval {
            get {
                return ResourceManager.GetString("Approval", resourceCulture);
            }
        }
        
        internal static string ApprovalDate {
            get {
                return ResourceManager.GetString("ApprovalDate", resourceCulture);
            }
        }
        
        internal static string ApprovalNumber {
            get {
                return ResourceManager.GetString("ApprovalNumber", resourceCulture);
            }
        }
        
        internal static string ApprovalYear {
            get {
                return ResourceManager.GetString("ApprovalYear", resourceCulture);
            }
        }
        
        internal static string Approve {
            get {
                return ResourceManager.GetString("Approve", resourceCulture);
            }
        }
        
        internal static string Approved {
            get {
                return ResourceManager.GetString("Approved", resourceCulture);
            }
        }
        
        internal static string ApprovedBy {
            get {
                return ResourceManager.GetString("ApprovedBy", resourceCulture);
            }
        }
        
        internal static string AppSettings {
            get {
                return ResourceManager.GetString("AppSettings", resourceCulture);
            }
        }
        
        internal static string AprCost {
            get {
                return ResourceManager.GetString("AprCost", resourceCulture);
            }
        }
        
        internal static string April {
            get {
                return ResourceManager.GetString("April", resourceCulture);
            }
        }
        
        internal static string AprPerVar {
            get {
                return ResourceManager.GetString("AprPerVar", resourceCulture);
            }
        }
        
        internal static string ARACE {
            get {
                return ResourceManager.GetString("ARACE", resourceCulture);
            }
        }
        
        internal static string AreDifferent {
            get {
                return ResourceManager.GetString("AreDifferent", resourceCulture);
            }
        }
        
        internal static string AreYouSureAuthorizeCrossDock {
            get {
                return ResourceManager.GetString("AreYouSureAuthorizeCrossDock", resourceCulture);
            }
        }
        
        internal static string AreYouSureCloseCrossDock {
            get {
                return ResourceManager.GetString("AreYouSureCloseCrossDock", resourceCulture);
            }
        }
        
        internal static string AreYouSureConcludeRemesas {
            get {
                return ResourceManager.GetString("AreYouSureConcludeRemesas", resourceCulture);
            }
        }
        
        internal static string AreYouSureDeleteInvoice {
            get {
                return ResourceManager.GetString("AreYouSureDeleteInvoice", resourceCulture);
            }
        }
        
        internal static string AreYouSureDeleteMilestoneConfiguration {
            get {
                return ResourceManager.GetString("AreYouSureDeleteMilestoneConfiguration", resourceCulture);
            }
        }
        
        internal static string AreYouSureDeleteMilestoneResponsible {
            get {
                return ResourceManager.GetString("AreYouSureDeleteMilestoneResponsible", resourceCulture);
            }
        }
        
        internal static string AreYouSureDeleteRemesa {
            get {
                return ResourceManager.GetString("AreYouSureDeleteRemesa", resourceCulture);
            }
        }
        
        internal static string AreYouSureDeleteSelectedElement {
            get {
                return ResourceManager.GetString("AreYouSureDeleteSelectedElement", resourceCulture);
            }
        }
        
        internal static string AreYouSureDeleteSettling {
            get {
                return ResourceManager.GetString("AreYouSureDeleteSettling", resourceCulture);
            }
        }
        
        internal static string AreYouSureDeleteTransferProof {
            get {
                return ResourceManager.GetString("AreYouSureDeleteTransferProof", resourceCulture);
            }
        }
        
        internal static string AreYouSureDeleteTransferProofDetail {
            get {
                return ResourceManager.GetString("AreYouSureDeleteTransferProofDetail", resourceCulture);
            }
        }
        
        internal static string AreYouSureOpenPedimento {
            get {
                return ResourceManager.GetString("AreYouSureOpenPedimento", resourceCulture);
            }
        }
        
        internal static string AreYouSureOpenReception {
            get {
                return ResourceManager.GetString("AreYouSureOpenReception", resourceCulture);
            }
        }
        
        internal static string AreYouSureOpenRemesas {
            get {
                return ResourceManager.GetString("AreYouSureOpenRemesas", resourceCulture);
            }
        }
        
        internal static string AreYouSureResetMilestoneCustomConfiguration {
            get {
                return ResourceManager.GetString("AreYouSureResetMilestoneCustomConfiguration", resourceCulture);
            }
        }
        
        internal static string AreYouSureToContinue {
            get {
                return ResourceManager.GetString("AreYouSureToContinue", resourceCulture);
            }
        }
        
        internal static string AreYouSureToOpenInvoice {
            get {
                return ResourceManager.GetString("AreYouSureToOpenInvoice", resourceCulture);
            }
        }
        
        internal static string AreYouSureYouWantToClosePedimento {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToClosePedimento", resourceCulture);
            }
        }
        
        internal static string ArrivalDate {
            get {
                return ResourceManager.GetString("ArrivalDate", resourceCulture);
            }
        }
        
        internal static string ArrivalDateDocuments {
            get {
                return ResourceManager.GetString("ArrivalDateDocuments", resourceCulture);
            }
        }
        
        internal static string ArrivalDateMerchandise {
            get {
                return ResourceManager.GetString("ArrivalDateMerchandise", resourceCulture);
            }
        }
        
        internal static string ArrivalDateMerchandiseArrivalPort {
            get {
                return ResourceManager.GetString("ArrivalDateMerchandiseArrivalPort", resourceCulture);
            }
        }
        
        internal static string ArrivalPort {
            get {
                return ResourceManager.GetString("ArrivalPort", resourceCulture);
            }
        }
        
        internal static string ArrivalPOSDate {
            get {
                return ResourceManager.GetString("ArrivalPOSDate", resourceCulture);
            }
        }
        
        internal static string ArrivalTransport {
            get {
                return ResourceManager.GetString("ArrivalTransport", resourceCulture);
            }
        }
        
        internal static string Arrived {
            get {
                return ResourceManager.GetString("Arrived", resourceCulture);
            }
        }
        
        internal static string ArrivingDate {
            get {
                return ResourceManager.GetString("ArrivingDate", resourceCulture);
            }
        }
        
        internal static string Ascendant {
            get {
                return ResourceManager.GetString("Ascendant", resourceCulture);
            }
        }
        
        internal static string AsiaPacific {
            get {
                return ResourceManager.GetString("AsiaPacific", resourceCulture);
            }
        }
        
        internal static string AsMultipleLocation {
            get {
                return ResourceManager.GetString("AsMultipleLocation", resourceCulture);
            }
        }
        
        internal static string Assign {
            get {
                return ResourceManager.GetString("Assign", resourceCulture);
            }
        }
        
        internal static string AssignAll {
            get {
                return ResourceManager.GetString("AssignAll", resourceCulture);
            }
        }
        
        internal static string AssignedMilestones {
            get {
                return ResourceManager.GetString("AssignedMilestones", resourceCulture);
            }
        }
        
        internal static string AssignedPercentage {
            get {
                return ResourceManager.GetString("AssignedPercentage", resourceCulture);
            }
        }
        
        internal static string AssignedQuantity {
            get {
                return ResourceManager.GetString("AssignedQuantity", resourceCulture);
            }
        }
        
        internal static string AsteriskIsNotAllow {
            get {
                return ResourceManager.GetString("AsteriskIsNotAllow", resourceCulture);
            }
        }
        
        internal static string at {
            get {
                return ResourceManager.GetString("at", resourceCulture);
            }
        }
        
        internal static string AttachCOVEAcknowledgment {
            get {
                return ResourceManager.GetString("AttachCOVEAcknowledgment", resourceCulture);
            }
        }
        
        internal static string AttachCOVEInfo {
            get {
                return ResourceManager.GetString("AttachCOVEInfo", resourceCulture);
            }
        }
        
        internal static string AttachedDocumentation {
            get {
                return ResourceManager.GetString("AttachedDocumentation", resourceCulture);
            }
        }
        
        internal static string AttachedDocuments {
            get {
                return ResourceManager.GetString("AttachedDocuments", resourceCulture);
            }
        }
        
        internal static string AttachedFile {
            get {
                return ResourceManager.GetString("AttachedFile", resourceCulture);
            }
        }
        
        internal static string AttachmentClassification {
            get {
                return ResourceManager.GetString("AttachmentClassification", resourceCulture);
            }
        }
        
        internal static string AttachmentFormat {
            get {
                return ResourceManager.GetString("AttachmentFormat", resourceCulture);
            }
        }
        
        internal static string AttachmentManagerDescription {
            get {
                return ResourceManager.GetString("AttachmentManagerDescription", resourceCulture);
            }
        }
        
        internal static string AttachmentsLimit {
            get {
                return ResourceManager.GetString("AttachmentsLimit", resourceCulture);
            }
        }
        
        internal static string AttachmentsManager {
            get {
                return ResourceManager.GetString("AttachmentsManager", resourceCulture);
            }
        }
        
        internal static string AttachmentType {
            get {
                return ResourceManager.GetString("AttachmentType", resourceCulture);
            }
        }
        
        internal static string Attention {
            get {
                return ResourceManager.GetString("Attention", resourceCulture);
            }
        }
        
        internal static string Audit {
            get {
                return ResourceManager.GetString("Audit", resourceCulture);
            }
        }
        
        internal static string AuditGLOSA {
            get {
                return ResourceManager.GetString("AuditGLOSA", resourceCulture);
            }
        }
        
        internal static string AuditoriaPreDescarga {
            get {
                return ResourceManager.GetString("AuditoriaPreDescarga", resourceCulture);
            }
        }
        
        internal static string AuditReport {
            get {
                return ResourceManager.GetString("AuditReport", resourceCulture);
            }
        }
        
        internal static string AuditSatMl {
            get {
                return ResourceManager.GetString("AuditSatMl", resourceCulture);
            }
        }
        
        internal static string AugCost {
            get {
                return ResourceManager.GetString("AugCost", resourceCulture);
            }
        }
        
        internal static string AugPerVar {
            get {
                return ResourceManager.GetString("AugPerVar", resourceCulture);
            }
        }
        
        internal static string August {
            get {
                return ResourceManager.GetString("August", resourceCulture);
            }
        }
        
        internal static string AUM {
            get {
                return ResourceManager.GetString("AUM", resourceCulture);
            }
        }
        
        internal static string Authorization8th {
            get {
                return ResourceManager.GetString("Authorization8th", resourceCulture);
            }
        }
        
        internal static string AuthorizationHTSCodeAlreadyExists {
            get {
                return ResourceManager.GetString("AuthorizationHTSCodeAlreadyExists", resourceCulture);
            }
        }
        
        internal static string AuthorizationNumber {
            get {
                return ResourceManager.GetString("AuthorizationNumber", resourceCulture);
            }
        }
        
        internal static string Authorize {
            get {
                return ResourceManager.GetString("Authorize", resourceCulture);
            }
        }
        
        internal static string Authorized {
            get {
                return ResourceManager.GetString("Authorized", resourceCulture);
            }
        }
        
        internal static string AuthorizedBy {
            get {
                return ResourceManager.GetString("AuthorizedBy", resourceCulture);
            }
        }
        
        internal static string AuthorizedDate {
            get {
                return ResourceManager.GetString("AuthorizedDate", resourceCulture);
            }
        }
        
        internal static string AuthorizedRejected {
            get {
                return ResourceManager.GetString("AuthorizedRejected", resourceCulture);
            }
        }
        
        internal static string AuthorizedStatus {
            get {
                return ResourceManager.GetString("AuthorizedStatus", resourceCulture);
            }
        }
        
        internal static string AuthorizePedimentoNotClosed {
            get {
                return ResourceManager.GetString("AuthorizePedimentoNotClosed", resourceCulture);
            }
        }
        
        internal static string AuthorizeReject {
            get {
                return ResourceManager.GetString("AuthorizeReject", resourceCulture);
            }
        }
        
        internal static string AuthorizeSignatures {
            get {
                return ResourceManager.GetString("AuthorizeSignatures", resourceCulture);
            }
        }
        
        internal static string AutoConfirmReleaseOrder {
            get {
                return ResourceManager.GetString("AutoConfirmReleaseOrder", resourceCulture);
            }
        }
        
        internal static string AutoCreateInvoiceOfOrder {
            get {
                return ResourceManager.GetString("AutoCreateInvoiceOfOrder", resourceCulture);
            }
        }
        
        internal static string AutoCreateInvoiceOfReleaseOrder {
            get {
                return ResourceManager.GetString("AutoCreateInvoiceOfReleaseOrder", resourceCulture);
            }
        }
        
        internal static string AutoCreateReleaseOrderOpenPO {
            get {
                return ResourceManager.GetString("AutoCreateReleaseOrderOpenPO", resourceCulture);
            }
        }
        
        internal static string Autogenerate {
            get {
                return ResourceManager.GetString("Autogenerate", resourceCulture);
            }
        }
        
        internal static string AutogeneratedFieldMark {
            get {
                return ResourceManager.GetString("AutogeneratedFieldMark", resourceCulture);
            }
        }
        
        internal static string AutogenerateInvoiceNumber {
            get {
                return ResourceManager.GetString("AutogenerateInvoiceNumber", resourceCulture);
            }
        }
        
        internal static string AutogenerateInvoiceNumberLite {
            get {
                return ResourceManager.GetString("AutogenerateInvoiceNumberLite", resourceCulture);
            }
        }
        
        internal static string AutoGenerateInvoiceType {
            get {
                return ResourceManager.GetString("AutoGenerateInvoiceType", resourceCulture);
            }
        }
        
        internal static string AutomaticallyDeleteCOVEXML {
            get {
                return ResourceManager.GetString("AutomaticallyDeleteCOVEXML", resourceCulture);
            }
        }
        
        internal static string AutomaticallyEnableDischarges {
            get {
                return ResourceManager.GetString("AutomaticallyEnableDischarges", resourceCulture);
            }
        }
        
        internal static string AutomaticallyGenerateAcuseDigital {
            get {
                return ResourceManager.GetString("AutomaticallyGenerateAcuseDigital", resourceCulture);
            }
        }
        
        internal static string AutomaticallyGenerateCOVEXML {
            get {
                return ResourceManager.GetString("AutomaticallyGenerateCOVEXML", resourceCulture);
            }
        }
        
        internal static string AutomaticallyGenerateDODAXML {
            get {
                return ResourceManager.GetString("AutomaticallyGenerateDODAXML", resourceCulture);
            }
        }
        
        internal static string AutomaticallyLinkCreatedParts {
            get {
                return ResourceManager.GetString("AutomaticallyLinkCreatedParts", resourceCulture);
            }
        }
        
        internal static string AutomaticAuthorization {
            get {
                return ResourceManager.GetString("AutomaticAuthorization", resourceCulture);
            }
        }
        
        internal static string AutomaticAuthorizationMerchandiseRequest {
            get {
                return ResourceManager.GetString("AutomaticAuthorizationMerchandiseRequest", resourceCulture);
            }
        }
        
        internal static string AutomaticEventTriggerEnabled {
            get {
                return ResourceManager.GetString("AutomaticEventTriggerEnabled", resourceCulture);
            }
        }
        
        internal static string AutomaticException {
            get {
                return ResourceManager.GetString("AutomaticException", resourceCulture);
            }
        }
        
        internal static string AutomaticSettling {
            get {
                return ResourceManager.GetString("AutomaticSettling", resourceCulture);
            }
        }
        
        internal static string AutomotiveIndustry {
            get {
                return ResourceManager.GetString("AutomotiveIndustry", resourceCulture);
            }
        }
        
        internal static string Autopartscompany {
            get {
                return ResourceManager.GetString("Autopartscompany", resourceCulture);
            }
        }
        
        internal static string AvaiableQuantity {
            get {
                return ResourceManager.GetString("AvaiableQuantity", resourceCulture);
            }
        }
        
        internal static string Available {
            get {
                return ResourceManager.GetString("Available", resourceCulture);
            }
        }
        
        internal static string AvailableDocs {
            get {
                return ResourceManager.GetString("AvailableDocs", resourceCulture);
            }
        }
        
        internal static string AvailableInvoicesToRelate {
            get {
                return ResourceManager.GetString("AvailableInvoicesToRelate", resourceCulture);
            }
        }
        
        internal static string AvailableTables {
            get {
                return ResourceManager.GetString("AvailableTables", resourceCulture);
            }
        }
        
        internal static string AVC {
            get {
                return ResourceManager.GetString("AVC", resourceCulture);
            }
        }
        
        internal static string AverageConsumption {
            get {
                return ResourceManager.GetString("AverageConsumption", resourceCulture);
            }
        }
        
        internal static string Back {
            get {
                return ResourceManager.GetString("Back", resourceCulture);
            }
        }
        
        internal static string BackToTheSelectionOfPedimentos {
            get {
                return ResourceManager.GetString("BackToTheSelectionOfPedimentos", resourceCulture);
            }
        }
        
        internal static string BadCode {
            get {
                return ResourceManager.GetString("BadCode", resourceCulture);
            }
        }
        
        internal static string BadCredentials {
            get {
                return ResourceManager.GetString("BadCredentials", resourceCulture);
            }
        }
        
        internal static string BadDefaultCargo {
            get {
                return ResourceManager.GetString("BadDefaultCargo", resourceCulture);
            }
        }
        
        internal static string BadgeNumber {
            get {
                return ResourceManager.GetString("BadgeNumber", resourceCulture);
            }
        }
        
        internal static string BadLineL {
            get {
                return ResourceManager.GetString("BadLineL", resourceCulture);
            }
        }
        
        internal static string BadRequest {
            get {
                return ResourceManager.GetString("BadRequest", resourceCulture);
            }
        }
        
        internal static string BadResponse {
            get {
                return ResourceManager.GetString("BadResponse", resourceCulture);
            }
        }
        
        internal static string BadUser {
            get {
                return ResourceManager.GetString("BadUser", resourceCulture);
            }
        }
        
        internal static string Balance {
            get {
                return ResourceManager.GetString("Balance", resourceCulture);
            }
        }
        
        internal static string BalanceAccumulated {
            get {
                return ResourceManager.GetString("BalanceAccumulated", resourceCulture);
            }
        }
        
        internal static string BalanceBehavior {
            get {
                return ResourceManager.GetString("BalanceBehavior", resourceCulture);
            }
        }
        
        internal static string BalanceFinal {
            get {
                return ResourceManager.GetString("BalanceFinal", resourceCulture);
            }
        }
        
        internal static string BalanceOpening {
            get {
                return ResourceManager.GetString("BalanceOpening", resourceCulture);
            }
        }
        
        internal static string BalanceReport {
            get {
                return ResourceManager.GetString("BalanceReport", resourceCulture);
            }
        }
        
        internal static string BalanceReportGoods {
            get {
                return ResourceManager.GetString("BalanceReportGoods", resourceCulture);
            }
        }
        
        internal static string BalanceValueUSD {
            get {
                return ResourceManager.GetString("BalanceValueUSD", resourceCulture);
            }
        }
        
        internal static string BalanzaComercial {
            get {
                return ResourceManager.GetString("BalanzaComercial", resourceCulture);
            }
        }
        
        internal static string BalanzaComercialTE {
            get {
                return ResourceManager.GetString("BalanzaComercialTE", resourceCulture);
            }
        }
        
        internal static string BalanzaComercialTV {
            get {
                return ResourceManager.GetString("BalanzaComercialTV", resourceCulture);
            }
        }
        
        internal static string Bank {
            get {
                return ResourceManager.GetString("Bank", resourceCulture);
            }
        }
        
        internal static string BankAccount {
            get {
                return ResourceManager.GetString("BankAccount", resourceCulture);
            }
        }
        
        internal static string BankCode {
            get {
                return ResourceManager.GetString("BankCode", resourceCulture);
            }
        }
        
        internal static string BankPaymentReference {
            get {
                return ResourceManager.GetString("BankPaymentReference", resourceCulture);
            }
        }
        
        internal static string BankReferenceNumber {
            get {
                return ResourceManager.GetString("BankReferenceNumber", resourceCulture);
            }
        }
        
        internal static string BankTransaction {
            get {
                return ResourceManager.GetString("BankTransaction", resourceCulture);
            }
        }
        
        internal static string BaseGravableCheck {
            get {
                return ResourceManager.GetString("BaseGravableCheck", resourceCulture);
            }
        }
        
        internal static string BaseQty {
            get {
                return ResourceManager.GetString("BaseQty", resourceCulture);
            }
        }
        
        internal static string Batch {
            get {
                return ResourceManager.GetString("Batch", resourceCulture);
            }
        }
        
        internal static string BatchJournalConfiguration {
            get {
                return ResourceManager.GetString("BatchJournalConfiguration", resourceCulture);
            }
        }
        
        internal static string BeforeDeliveryDate {
            get {
                return ResourceManager.GetString("BeforeDeliveryDate", resourceCulture);
            }
        }
        
        internal static string BeforeSessionExpire {
            get {
                return ResourceManager.GetString("BeforeSessionExpire", resourceCulture);
            }
        }
        
        internal static string Bienvenida {
            get {
                return ResourceManager.GetString("Bienvenida", resourceCulture);
            }
        }
        
        internal static string Bill {
            get {
                return ResourceManager.GetString("Bill", resourceCulture);
            }
        }
        
        internal static string BillCost {
            get {
                return ResourceManager.GetString("BillCost", resourceCulture);
            }
        }
        
        internal static string BillingExcessMaterial {
            get {
                return ResourceManager.GetString("BillingExcessMaterial", resourceCulture);
            }
        }
        
        internal static string BillLading {
            get {
                return ResourceManager.GetString("BillLading", resourceCulture);
            }
        }
        
        internal static string BilllTo {
            get {
                return ResourceManager.GetString("BilllTo", resourceCulture);
            }
        }
        
        internal static string BillOfMaterials {
            get {
                return ResourceManager.GetString("BillOfMaterials", resourceCulture);
            }
        }
        
        internal static string BillTo {
            get {
                return ResourceManager.GetString("BillTo", resourceCulture);
            }
        }
        
        internal static string BLDate {
            get {
                return ResourceManager.GetString("BLDate", resourceCulture);
            }
        }
        
        internal static string BLDemo {
            get {
                return ResourceManager.GetString("BLDemo", resourceCulture);
            }
        }
        
        internal static string BLEquipmentNumber {
            get {
                return ResourceManager.GetString("BLEquipmentNumber", resourceCulture);
            }
        }
        
        internal static string BLGHouse {
            get {
                return ResourceManager.GetString("BLGHouse", resourceCulture);
            }
        }
        
        internal static string BLGMaster {
            get {
                return ResourceManager.GetString("BLGMaster", resourceCulture);
            }
        }
        
        internal static string BLGuiaHouse {
            get {
                return ResourceManager.GetString("BLGuiaHouse", resourceCulture);
            }
        }
        
        internal static string BLGuiaMaster {
            get {
                return ResourceManager.GetString("BLGuiaMaster", resourceCulture);
            }
        }
        
        internal static string BLGuide {
            get {
                return ResourceManager.GetString("BLGuide", resourceCulture);
            }
        }
        
        internal static string BLHouse {
            get {
                return ResourceManager.GetString("BLHouse", resourceCulture);
            }
        }
        
        internal static string BLHouseNumber {
            get {
                return ResourceManager.GetString("BLHouseNumber", resourceCulture);
            }
        }
        
        internal static string BLL123 {
            get {
                return ResourceManager.GetString("BLL123", resourceCulture);
            }
        }
        
        internal static string BLL230 {
            get {
                return ResourceManager.GetString("BLL230", resourceCulture);
            }
        }
        
        internal static string BLL233 {
            get {
                return ResourceManager.GetString("BLL233", resourceCulture);
            }
        }
        
        internal static string BLManual {
            get {
                return ResourceManager.GetString("BLManual", resourceCulture);
            }
        }
        
        internal static string BLMaster {
            get {
                return ResourceManager.GetString("BLMaster", resourceCulture);
            }
        }
        
        internal static string BLMasterNotFound {
            get {
                return ResourceManager.GetString("BLMasterNotFound", resourceCulture);
            }
        }
        
        internal static string BLMasterNumber {
            get {
                return ResourceManager.GetString("BLMasterNumber", resourceCulture);
            }
        }
        
        internal static string BLMasterSearch {
            get {
                return ResourceManager.GetString("BLMasterSearch", resourceCulture);
            }
        }
        
        internal static string BLNotFound {
            get {
                return ResourceManager.GetString("BLNotFound", resourceCulture);
            }
        }
        
        internal static string BLNumber {
            get {
                return ResourceManager.GetString("BLNumber", resourceCulture);
            }
        }
        
        internal static string BlockDischarge {
            get {
                return ResourceManager.GetString("BlockDischarge", resourceCulture);
            }
        }
        
        internal static string Blocked {
            get {
                return ResourceManager.GetString("Blocked", resourceCulture);
            }
        }
        
        internal static string BlockNodeBOM {
            get {
                return ResourceManager.GetString("BlockNodeBOM", resourceCulture);
            }
        }
        
        internal static string BlockOEML {
            get {
                return ResourceManager.GetString("BlockOEML", resourceCulture);
            }
        }
        
        internal static string BlockPTG {
            get {
                return ResourceManager.GetString("BlockPTG", resourceCulture);
            }
        }
        
        internal static string BLService {
            get {
                return ResourceManager.GetString("BLService", resourceCulture);
            }
        }
        
        internal static string BLStatus {
            get {
                return ResourceManager.GetString("BLStatus", resourceCulture);
            }
        }
        
        internal static string BLSurcharges {
            get {
                return ResourceManager.GetString("BLSurcharges", resourceCulture);
            }
        }
        
        internal static string BLTotal {
            get {
                return ResourceManager.GetString("BLTotal", resourceCulture);
            }
        }
        
        internal static string BLTotalUSD {
            get {
                return ResourceManager.GetString("BLTotalUSD", resourceCulture);
            }
        }
        
        internal static string Blue {
            get {
                return ResourceManager.GetString("Blue", resourceCulture);
            }
        }
        
        internal static string BLWaybillRevalidationDeconsolidation {
            get {
                return ResourceManager.GetString("BLWaybillRevalidationDeconsolidation", resourceCulture);
            }
        }
        
        internal static string Body {
            get {
                return ResourceManager.GetString("Body", resourceCulture);
            }
        }
        
        internal static string BOMAcceptModels {
            get {
                return ResourceManager.GetString("BOMAcceptModels", resourceCulture);
            }
        }
        
        internal static string BOMActual {
            get {
                return ResourceManager.GetString("BOMActual", resourceCulture);
            }
        }
        
        internal static string BOMStandard {
            get {
                return ResourceManager.GetString("BOMStandard", resourceCulture);
            }
        }
        
        internal static string Booking {
            get {
                return ResourceManager.GetString("Booking", resourceCulture);
            }
        }
        
        internal static string BootDODAPIA {
            get {
                return ResourceManager.GetString("BootDODAPIA", resourceCulture);
            }
        }
        
        internal static string BorderReception {
            get {
                return ResourceManager.GetString("BorderReception", resourceCulture);
            }
        }
        
        internal static string BorradorSinValidezOficial {
            get {
                return ResourceManager.GetString("BorradorSinValidezOficial", resourceCulture);
            }
        }
        
        internal static string Both {
            get {
                return ResourceManager.GetString("Both", resourceCulture);
            }
        }
        
        internal static string Box {
            get {
                return ResourceManager.GetString("Box", resourceCulture);
            }
        }
        
        internal static string BoxNumberPlates {
            get {
                return ResourceManager.GetString("BoxNumberPlates", resourceCulture);
            }
        }
        
        internal static string BoxType {
            get {
                return ResourceManager.GetString("BoxType", resourceCulture);
            }
        }
        
        internal static string Branch {
            get {
                return ResourceManager.GetString("Branch", resourceCulture);
            }
        }
        
        internal static string Brand {
            get {
                return ResourceManager.GetString("Brand", resourceCulture);
            }
        }
        
        internal static string BrandsNumbersBulks {
            get {
                return ResourceManager.GetString("BrandsNumbersBulks", resourceCulture);
            }
        }
        
        internal static string BrazilFormatDefault {
            get {
                return ResourceManager.GetString("BrazilFormatDefault", resourceCulture);
            }
        }
        
        internal static string BroadcastForAllCompanies {
            get {
                return ResourceManager.GetString("BroadcastForAllCompanies", resourceCulture);
            }
        }
        
        internal static string BroadcastFromMLD {
            get {
                return ResourceManager.GetString("BroadcastFromMLD", resourceCulture);
            }
        }
        
        internal static string BroadcastMessage {
            get {
                return ResourceManager.GetString("BroadcastMessage", resourceCulture);
            }
        }
        
        internal static string Browse {
            get {
                return ResourceManager.GetString("Browse", resourceCulture);
            }
        }
        
        internal static string btnCreatePedimentos {
            get {
                return ResourceManager.GetString("btnCreatePedimentos", resourceCulture);
            }
        }
        
        internal static string btnPrint {
            get {
                return ResourceManager.GetString("btnPrint", resourceCulture);
            }
        }
        
        internal static string btnQuoteCreateOP {
            get {
                return ResourceManager.GetString("btnQuoteCreateOP", resourceCulture);
            }
        }
        
        internal static string btnScheduleReport {
            get {
                return ResourceManager.GetString("btnScheduleReport", resourceCulture);
            }
        }
        
        internal static string btn_PAA {
            get {
                return ResourceManager.GetString("btn_PAA", resourceCulture);
            }
        }
        
        internal static string Bulks {
            get {
                return ResourceManager.GetString("Bulks", resourceCulture);
            }
        }
        
        internal static string BulksPendingScan {
            get {
                return ResourceManager.GetString("BulksPendingScan", resourceCulture);
            }
        }
        
        internal static string BulksReceiveFD {
            get {
                return ResourceManager.GetString("BulksReceiveFD", resourceCulture);
            }
        }
        
        internal static string BulksShippedtoFD {
            get {
                return ResourceManager.GetString("BulksShippedtoFD", resourceCulture);
            }
        }
        
        internal static string BulkType {
            get {
                return ResourceManager.GetString("BulkType", resourceCulture);
            }
        }
        
        internal static string BundleNumber {
            get {
                return ResourceManager.GetString("BundleNumber", resourceCulture);
            }
        }
        
        internal static string Bundles {
            get {
                return ResourceManager.GetString("Bundles", resourceCulture);
            }
        }
        
        internal static string BuscarEntidadVentana {
            get {
                return ResourceManager.GetString("BuscarEntidadVentana", resourceCulture);
            }
        }
        
        internal static string Business {
            get {
                return ResourceManager.GetString("Business", resourceCulture);
            }
        }
        
        internal static string BusinessPercentageByCarrier8020Analysis {
            get {
                return ResourceManager.GetString("BusinessPercentageByCarrier8020Analysis", resourceCulture);
            }
        }
        
        internal static string BusquedaEstatus {
            get {
                return ResourceManager.GetString("BusquedaEstatus", resourceCulture);
            }
        }
        
        internal static string ButtonBLFromCargoReleaseClass {
            get {
                return ResourceManager.GetString("ButtonBLFromCargoReleaseClass", resourceCulture);
            }
        }
        
        internal static string ButtonBLFromInvoiceClass {
            get {
                return ResourceManager.GetString("ButtonBLFromInvoiceClass", resourceCulture);
            }
        }
        
        internal static string ButtonCargoReleaseClass {
            get {
                return ResourceManager.GetString("ButtonCargoReleaseClass", resourceCulture);
            }
        }
        
        internal static string ButtonClearFieldsClass {
            get {
                return ResourceManager.GetString("ButtonClearFieldsClass", resourceCulture);
            }
        }
        
        internal static string ButtonCloseClass {
            get {
                return ResourceManager.GetString("ButtonCloseClass", resourceCulture);
            }
        }
        
        internal static string ButtonCreateSCMInvoiceClass {
            get {
                return ResourceManager.GetString("ButtonCreateSCMInvoiceClass", resourceCulture);
            }
        }
        
        internal static string ButtonCriticalClass {
            get {
                return ResourceManager.GetString("ButtonCriticalClass", resourceCulture);
            }
        }
        
        internal static string ButtonDeleteBL {
            get {
                return ResourceManager.GetString("ButtonDeleteBL", resourceCulture);
            }
        }
        
        internal static string ButtonEventManagment {
            get {
                return ResourceManager.GetString("ButtonEventManagment", resourceCulture);
            }
        }
        
        internal static string ButtonExistingBLClass {
            get {
                return ResourceManager.GetString("ButtonExistingBLClass", resourceCulture);
            }
        }
        
        internal static string ButtonExitFullScreen {
            get {
                return ResourceManager.GetString("ButtonExitFullScreen", resourceCulture);
            }
        }
        
        internal static string ButtonFastBLFromCargoReleaseClass {
            get {
                return ResourceManager.GetString("ButtonFastBLFromCargoReleaseClass", resourceCulture);
            }
        }
    }
}
