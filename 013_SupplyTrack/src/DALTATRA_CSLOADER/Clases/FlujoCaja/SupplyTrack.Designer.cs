namespace Resources {
    internal partial class SupplyTrack {
        
        internal static string FechaModulacion {
            get {
                return ResourceManager.GetString("FechaModulacion", resourceCulture);
            }
        }
        
        internal static string FechaPago {
            get {
                return ResourceManager.GetString("FechaPago", resourceCulture);
            }
        }
        
        internal static string FechaPresentacion {
            get {
                return ResourceManager.GetString("FechaPresentacion", resourceCulture);
            }
        }
        
        internal static string FechaPresentacionExpedicion {
            get {
                return ResourceManager.GetString("FechaPresentacionExpedicion", resourceCulture);
            }
        }
        
        internal static string FechasPedimento506 {
            get {
                return ResourceManager.GetString("FechasPedimento506", resourceCulture);
            }
        }
        
        internal static string Fecha_Payment_Date_Entry {
            get {
                return ResourceManager.GetString("Fecha_Payment_Date_Entry", resourceCulture);
            }
        }
        
        internal static string FederalEntity {
            get {
                return ResourceManager.GetString("FederalEntity", resourceCulture);
            }
        }
        
        internal static string FeedbackSsPKYK {
            get {
                return ResourceManager.GetString("FeedbackSsPKYK", resourceCulture);
            }
        }
        
        internal static string Fees {
            get {
                return ResourceManager.GetString("Fees", resourceCulture);
            }
        }
        
        internal static string FIELByUser {
            get {
                return ResourceManager.GetString("FIELByUser", resourceCulture);
            }
        }
        
        internal static string Field {
            get {
                return ResourceManager.GetString("Field", resourceCulture);
            }
        }
        
        internal static string Fields {
            get {
                return ResourceManager.GetString("Fields", resourceCulture);
            }
        }
        
        internal static string FIELInsertada {
            get {
                return ResourceManager.GetString("FIELInsertada", resourceCulture);
            }
        }
        
        internal static string FIELSettings {
            get {
                return ResourceManager.GetString("FIELSettings", resourceCulture);
            }
        }
        
        internal static string File {
            get {
                return ResourceManager.GetString("File", resourceCulture);
            }
        }
        
        internal static string FileAcquiredStr {
            get {
                return ResourceManager.GetString("FileAcquiredStr", resourceCulture);
            }
        }
        
        internal static string FileAllowed {
            get {
                return ResourceManager.GetString("FileAllowed", resourceCulture);
            }
        }
        
        internal static string FileAllowedDataMass {
            get {
                return ResourceManager.GetString("FileAllowedDataMass", resourceCulture);
            }
        }
        
        internal static string FileClassification {
            get {
                return ResourceManager.GetString("FileClassification", resourceCulture);
            }
        }
        
        internal static string FileFolder {
            get {
                return ResourceManager.GetString("FileFolder", resourceCulture);
            }
        }
        
        internal static string FileGLOSA {
            get {
                return ResourceManager.GetString("FileGLOSA", resourceCulture);
            }
        }
        
        internal static string FileHTSConfigProcessed {
            get {
                return ResourceManager.GetString("FileHTSConfigProcessed", resourceCulture);
            }
        }
        
        internal static string FileLoadedSuccessfully {
            get {
                return ResourceManager.GetString("FileLoadedSuccessfully", resourceCulture);
            }
        }
        
        internal static string FileName {
            get {
                return ResourceManager.GetString("FileName", resourceCulture);
            }
        }
        
        internal static string FileNamecontains {
            get {
                return ResourceManager.GetString("FileNamecontains", resourceCulture);
            }
        }
        
        internal static string FileNameExist {
            get {
                return ResourceManager.GetString("FileNameExist", resourceCulture);
            }
        }
        
        internal static string FileNameFatal {
            get {
                return ResourceManager.GetString("FileNameFatal", resourceCulture);
            }
        }
        
        internal static string FileNameFatalError {
            get {
                return ResourceManager.GetString("FileNameFatalError", resourceCulture);
            }
        }
        
        internal static string FileNameInvalidValue {
            get {
                return ResourceManager.GetString("FileNameInvalidValue", resourceCulture);
            }
        }
        
        internal static string FileNameLoadDetail {
            get {
                return ResourceManager.GetString("FileNameLoadDetail", resourceCulture);
            }
        }
        
        internal static string FileNameRegister {
            get {
                return ResourceManager.GetString("FileNameRegister", resourceCulture);
            }
        }
        
        internal static string FileNotExist {
            get {
                return ResourceManager.GetString("FileNotExist", resourceCulture);
            }
        }
        
        internal static string FileNotMatch {
            get {
                return ResourceManager.GetString("FileNotMatch", resourceCulture);
            }
        }
        
        internal static string FileNotSelected {
            get {
                return ResourceManager.GetString("FileNotSelected", resourceCulture);
            }
        }
        
        internal static string FileRecord {
            get {
                return ResourceManager.GetString("FileRecord", resourceCulture);
            }
        }
        
        internal static string FileRegisters {
            get {
                return ResourceManager.GetString("FileRegisters", resourceCulture);
            }
        }
        
        internal static string Files {
            get {
                return ResourceManager.GetString("Files", resourceCulture);
            }
        }
        
        internal static string FileSelect {
            get {
                return ResourceManager.GetString("FileSelect", resourceCulture);
            }
        }
        
        internal static string FilesRepository {
            get {
                return ResourceManager.GetString("FilesRepository", resourceCulture);
            }
        }
        
        internal static string FilesSameType {
            get {
                return ResourceManager.GetString("FilesSameType", resourceCulture);
            }
        }
        
        internal static string FilesSent {
            get {
                return ResourceManager.GetString("FilesSent", resourceCulture);
            }
        }
        
        internal static string FilesSentMsj {
            get {
                return ResourceManager.GetString("FilesSentMsj", resourceCulture);
            }
        }
        
        internal static string FilesToExport {
            get {
                return ResourceManager.GetString("FilesToExport", resourceCulture);
            }
        }
        
        internal static string FilesUpload {
            get {
                return ResourceManager.GetString("FilesUpload", resourceCulture);
            }
        }
        
        internal static string FilesWithoutLoading {
            get {
                return ResourceManager.GetString("FilesWithoutLoading", resourceCulture);
            }
        }
        
        internal static string FileType {
            get {
                return ResourceManager.GetString("FileType", resourceCulture);
            }
        }
        
        internal static string FileWasSuccessfullySavedInTempTable {
            get {
                return ResourceManager.GetString("FileWasSuccessfullySavedInTempTable", resourceCulture);
            }
        }
        
        internal static string FileWithErrors {
            get {
                return ResourceManager.GetString("FileWithErrors", resourceCulture);
            }
        }
        
        internal static string FileWithoutColumn {
            get {
                return ResourceManager.GetString("FileWithoutColumn", resourceCulture);
            }
        }
        
        internal static string FilingOption {
            get {
                return ResourceManager.GetString("FilingOption", resourceCulture);
            }
        }
        
        internal static string FilingOptions {
            get {
                return ResourceManager.GetString("FilingOptions", resourceCulture);
            }
        }
        
        internal static string FillEmptyTableFields {
            get {
                return ResourceManager.GetString("FillEmptyTableFields", resourceCulture);
            }
        }
        
        internal static string FillRate {
            get {
                return ResourceManager.GetString("FillRate", resourceCulture);
            }
        }
        
        internal static string FillRateAvg {
            get {
                return ResourceManager.GetString("FillRateAvg", resourceCulture);
            }
        }
        
        internal static string FillSubMaquilaMovements {
            get {
                return ResourceManager.GetString("FillSubMaquilaMovements", resourceCulture);
            }
        }
        
        internal static string Filter {
            get {
                return ResourceManager.GetString("Filter", resourceCulture);
            }
        }
        
        internal static string FilterDateBy {
            get {
                return ResourceManager.GetString("FilterDateBy", resourceCulture);
            }
        }
        
        internal static string FilterDatesBy {
            get {
                return ResourceManager.GetString("FilterDatesBy", resourceCulture);
            }
        }
        
        internal static string FilterOptions {
            get {
                return ResourceManager.GetString("FilterOptions", resourceCulture);
            }
        }
        
        internal static string FilterOriginalHTSCode {
            get {
                return ResourceManager.GetString("FilterOriginalHTSCode", resourceCulture);
            }
        }
        
        internal static string Filters {
            get {
                return ResourceManager.GetString("Filters", resourceCulture);
            }
        }
        
        internal static string FinalAccumulated {
            get {
                return ResourceManager.GetString("FinalAccumulated", resourceCulture);
            }
        }
        
        internal static string FinalAuthorization {
            get {
                return ResourceManager.GetString("FinalAuthorization", resourceCulture);
            }
        }
        
        internal static string FinalBalance {
            get {
                return ResourceManager.GetString("FinalBalance", resourceCulture);
            }
        }
        
        internal static string FinalConfirmation {
            get {
                return ResourceManager.GetString("FinalConfirmation", resourceCulture);
            }
        }
        
        internal static string FinalConfirmedDate {
            get {
                return ResourceManager.GetString("FinalConfirmedDate", resourceCulture);
            }
        }
        
        internal static string FinalConfirmedQuantity {
            get {
                return ResourceManager.GetString("FinalConfirmedQuantity", resourceCulture);
            }
        }
        
        internal static string FinalDate {
            get {
                return ResourceManager.GetString("FinalDate", resourceCulture);
            }
        }
        
        internal static string FinalDestination {
            get {
                return ResourceManager.GetString("FinalDestination", resourceCulture);
            }
        }
        
        internal static string FinalDestinationMerch {
            get {
                return ResourceManager.GetString("FinalDestinationMerch", resourceCulture);
            }
        }
        
        internal static string FinalFillRate {
            get {
                return ResourceManager.GetString("FinalFillRate", resourceCulture);
            }
        }
        
        internal static string FinalFolio {
            get {
                return ResourceManager.GetString("FinalFolio", resourceCulture);
            }
        }
        
        internal static string FinalizeRemesa {
            get {
                return ResourceManager.GetString("FinalizeRemesa", resourceCulture);
            }
        }
        
        internal static string FinalQuantity {
            get {
                return ResourceManager.GetString("FinalQuantity", resourceCulture);
            }
        }
        
        internal static string FinalRangeDateImportExport {
            get {
                return ResourceManager.GetString("FinalRangeDateImportExport", resourceCulture);
            }
        }
        
        internal static string FinalRango {
            get {
                return ResourceManager.GetString("FinalRango", resourceCulture);
            }
        }
        
        internal static string FindAll {
            get {
                return ResourceManager.GetString("FindAll", resourceCulture);
            }
        }
        
        internal static string FindNotRelatedInvoicesOnly {
            get {
                return ResourceManager.GetString("FindNotRelatedInvoicesOnly", resourceCulture);
            }
        }
        
        internal static string Finish {
            get {
                return ResourceManager.GetString("Finish", resourceCulture);
            }
        }
        
        internal static string Finished {
            get {
                return ResourceManager.GetString("Finished", resourceCulture);
            }
        }
        
        internal static string FinishSession {
            get {
                return ResourceManager.GetString("FinishSession", resourceCulture);
            }
        }
        
        internal static string FirmaActualizadaCorrectamente {
            get {
                return ResourceManager.GetString("FirmaActualizadaCorrectamente", resourceCulture);
            }
        }
        
        internal static string FirmEvents {
            get {
                return ResourceManager.GetString("FirmEvents", resourceCulture);
            }
        }
        
        internal static string First {
            get {
                return ResourceManager.GetString("First", resourceCulture);
            }
        }
        
        internal static string FirstOccurrence {
            get {
                return ResourceManager.GetString("FirstOccurrence", resourceCulture);
            }
        }
        
        internal static string FirstPage {
            get {
                return ResourceManager.GetString("FirstPage", resourceCulture);
            }
        }
        
        internal static string Fiscal {
            get {
                return ResourceManager.GetString("Fiscal", resourceCulture);
            }
        }
        
        internal static string FiscalClosing {
            get {
                return ResourceManager.GetString("FiscalClosing", resourceCulture);
            }
        }
        
        internal static string FiscalInvoice {
            get {
                return ResourceManager.GetString("FiscalInvoice", resourceCulture);
            }
        }
        
        internal static string FixedAsset {
            get {
                return ResourceManager.GetString("FixedAsset", resourceCulture);
            }
        }
        
        internal static string FixedAssetCertification {
            get {
                return ResourceManager.GetString("FixedAssetCertification", resourceCulture);
            }
        }
        
        internal static string FixedAssets {
            get {
                return ResourceManager.GetString("FixedAssets", resourceCulture);
            }
        }
        
        internal static string FKNotFound {
            get {
                return ResourceManager.GetString("FKNotFound", resourceCulture);
            }
        }
        
        internal static string Flat {
            get {
                return ResourceManager.GetString("Flat", resourceCulture);
            }
        }
        
        internal static string Fletes {
            get {
                return ResourceManager.GetString("Fletes", resourceCulture);
            }
        }
        
        internal static string FlexField1 {
            get {
                return ResourceManager.GetString("FlexField1", resourceCulture);
            }
        }
        
        internal static string FlyNumber {
            get {
                return ResourceManager.GetString("FlyNumber", resourceCulture);
            }
        }
        
        internal static string FolderPaymentFile {
            get {
                return ResourceManager.GetString("FolderPaymentFile", resourceCulture);
            }
        }
        
        internal static string Folio {
            get {
                return ResourceManager.GetString("Folio", resourceCulture);
            }
        }
        
        internal static string FolioAccountPartida {
            get {
                return ResourceManager.GetString("FolioAccountPartida", resourceCulture);
            }
        }
        
        internal static string FolioCTM {
            get {
                return ResourceManager.GetString("FolioCTM", resourceCulture);
            }
        }
        
        internal static string FolioLenght {
            get {
                return ResourceManager.GetString("FolioLenght", resourceCulture);
            }
        }
        
        internal static string FolioOfNotice {
            get {
                return ResourceManager.GetString("FolioOfNotice", resourceCulture);
            }
        }
        
        internal static string FolioPedimento {
            get {
                return ResourceManager.GetString("FolioPedimento", resourceCulture);
            }
        }
        
        internal static string FollowingActions {
            get {
                return ResourceManager.GetString("FollowingActions", resourceCulture);
            }
        }
        
        internal static string FollowingActionsPerformed {
            get {
                return ResourceManager.GetString("FollowingActionsPerformed", resourceCulture);
            }
        }
        
        internal static string FooterData {
            get {
                return ResourceManager.GetString("FooterData", resourceCulture);
            }
        }
        
        internal static string FooterLegacyLeyend {
            get {
                return ResourceManager.GetString("FooterLegacyLeyend", resourceCulture);
            }
        }
        
        internal static string ForecastEvents {
            get {
                return ResourceManager.GetString("ForecastEvents", resourceCulture);
            }
        }
        
        internal static string ForecastSimulatorRegularizationModel {
            get {
                return ResourceManager.GetString("ForecastSimulatorRegularizationModel", resourceCulture);
            }
        }
        
        internal static string Foreign {
            get {
                return ResourceManager.GetString("Foreign", resourceCulture);
            }
        }
        
        internal static string ForeignCharges {
            get {
                return ResourceManager.GetString("ForeignCharges", resourceCulture);
            }
        }
        
        internal static string ForeignCurrencyValue {
            get {
                return ResourceManager.GetString("ForeignCurrencyValue", resourceCulture);
            }
        }
        
        internal static string ForeignMaterials {
            get {
                return ResourceManager.GetString("ForeignMaterials", resourceCulture);
            }
        }
        
        internal static string ForeignPortLading {
            get {
                return ResourceManager.GetString("ForeignPortLading", resourceCulture);
            }
        }
        
        internal static string ForeignSupplierMustHaveContract {
            get {
                return ResourceManager.GetString("ForeignSupplierMustHaveContract", resourceCulture);
            }
        }
        
        internal static string ForeignSuppliersMustHaveContractReference {
            get {
                return ResourceManager.GetString("ForeignSuppliersMustHaveContractReference", resourceCulture);
            }
        }
        
        internal static string Form {
            get {
                return ResourceManager.GetString("Form", resourceCulture);
            }
        }
        
        internal static string Format {
            get {
                return ResourceManager.GetString("Format", resourceCulture);
            }
        }
        
        internal static string FormatoImagenPermitido {
            get {
                return ResourceManager.GetString("FormatoImagenPermitido", resourceCulture);
            }
        }
        
        internal static string FormCode {
            get {
                return ResourceManager.GetString("FormCode", resourceCulture);
            }
        }
        
        internal static string FormName {
            get {
                return ResourceManager.GetString("FormName", resourceCulture);
            }
        }
        
        internal static string ForumCreate {
            get {
                return ResourceManager.GetString("ForumCreate", resourceCulture);
            }
        }
        
        internal static string Forwarder {
            get {
                return ResourceManager.GetString("Forwarder", resourceCulture);
            }
        }
        
        internal static string FoundInvoiceMoreOne {
            get {
                return ResourceManager.GetString("FoundInvoiceMoreOne", resourceCulture);
            }
        }
        
        internal static string FPIGI {
            get {
                return ResourceManager.GetString("FPIGI", resourceCulture);
            }
        }
        
        internal static string FraccionArancelaria {
            get {
                return ResourceManager.GetString("FraccionArancelaria", resourceCulture);
            }
        }
        
        internal static string FraccionArancelariaSalida {
            get {
                return ResourceManager.GetString("FraccionArancelariaSalida", resourceCulture);
            }
        }
        
        internal static string FraccionCatalogo {
            get {
                return ResourceManager.GetString("FraccionCatalogo", resourceCulture);
            }
        }
        
        internal static string FraccionHTS {
            get {
                return ResourceManager.GetString("FraccionHTS", resourceCulture);
            }
        }
        
        internal static string FraccionMX {
            get {
                return ResourceManager.GetString("FraccionMX", resourceCulture);
            }
        }
        
        internal static string FraccionPartida {
            get {
                return ResourceManager.GetString("FraccionPartida", resourceCulture);
            }
        }
        
        internal static string FraccionReal {
            get {
                return ResourceManager.GetString("FraccionReal", resourceCulture);
            }
        }
        
        internal static string FraccionXSectorYaExiste {
            get {
                return ResourceManager.GetString("FraccionXSectorYaExiste", resourceCulture);
            }
        }
        
        internal static string Fraction {
            get {
                return ResourceManager.GetString("Fraction", resourceCulture);
            }
        }
        
        internal static string FractionNotFound {
            get {
                return ResourceManager.GetString("FractionNotFound", resourceCulture);
            }
        }
        
        internal static string FractionSecuency {
            get {
                return ResourceManager.GetString("FractionSecuency", resourceCulture);
            }
        }
        
        internal static string FractionSubdivision {
            get {
                return ResourceManager.GetString("FractionSubdivision", resourceCulture);
            }
        }
        
        internal static string Frecuency {
            get {
                return ResourceManager.GetString("Frecuency", resourceCulture);
            }
        }
        
        internal static string Freight {
            get {
                return ResourceManager.GetString("Freight", resourceCulture);
            }
        }
        
        internal static string FreightAmount {
            get {
                return ResourceManager.GetString("FreightAmount", resourceCulture);
            }
        }
        
        internal static string FreightAnalysis {
            get {
                return ResourceManager.GetString("FreightAnalysis", resourceCulture);
            }
        }
        
        internal static string FreightBillingYear {
            get {
                return ResourceManager.GetString("FreightBillingYear", resourceCulture);
            }
        }
        
        internal static string FreightCost {
            get {
                return ResourceManager.GetString("FreightCost", resourceCulture);
            }
        }
        
        internal static string FreightCurrency {
            get {
                return ResourceManager.GetString("FreightCurrency", resourceCulture);
            }
        }
        
        internal static string FreightExpensesYear {
            get {
                return ResourceManager.GetString("FreightExpensesYear", resourceCulture);
            }
        }
        
        internal static string FreightPaidTo {
            get {
                return ResourceManager.GetString("FreightPaidTo", resourceCulture);
            }
        }
        
        internal static string FreightType {
            get {
                return ResourceManager.GetString("FreightType", resourceCulture);
            }
        }
        
        internal static string Friday {
            get {
                return ResourceManager.GetString("Friday", resourceCulture);
            }
        }
        
        internal static string Friends {
            get {
                return ResourceManager.GetString("Friends", resourceCulture);
            }
        }
        
        internal static string From {
            get {
                return ResourceManager.GetString("From", resourceCulture);
            }
        }
        
        internal static string FromDate {
            get {
                return ResourceManager.GetString("FromDate", resourceCulture);
            }
        }
        
        internal static string FromPlace {
            get {
                return ResourceManager.GetString("FromPlace", resourceCulture);
            }
        }
        
        internal static string FromRequired {
            get {
                return ResourceManager.GetString("FromRequired", resourceCulture);
            }
        }
        
        internal static string FromWebService {
            get {
                return ResourceManager.GetString("FromWebService", resourceCulture);
            }
        }
        
        internal static string FSCPerMile {
            get {
                return ResourceManager.GetString("FSCPerMile", resourceCulture);
            }
        }
        
        internal static string FTPCertificateOfOriginDirectory {
            get {
                return ResourceManager.GetString("FTPCertificateOfOriginDirectory", resourceCulture);
            }
        }
        
        internal static string FTPCertificateOfOriginPass {
            get {
                return ResourceManager.GetString("FTPCertificateOfOriginPass", resourceCulture);
            }
        }
        
        internal static string FTPCertificateOfOriginPort {
            get {
                return ResourceManager.GetString("FTPCertificateOfOriginPort", resourceCulture);
            }
        }
        
        internal static string FTPCertificateOfOriginProtocol {
            get {
                return ResourceManager.GetString("FTPCertificateOfOriginProtocol", resourceCulture);
            }
        }
        
        internal static string FTPCertificateOfOriginURL {
            get {
                return ResourceManager.GetString("FTPCertificateOfOriginURL", resourceCulture);
            }
        }
        
        internal static string FTPCertificateOfOriginUser {
            get {
                return ResourceManager.GetString("FTPCertificateOfOriginUser", resourceCulture);
            }
        }
        
        internal static string FTPConfigITN {
            get {
                return ResourceManager.GetString("FTPConfigITN", resourceCulture);
            }
        }
        
        internal static string FTPConfigRK {
            get {
                return ResourceManager.GetString("FTPConfigRK", resourceCulture);
            }
        }
        
        internal static string FTPConfigSAAIM3 {
            get {
                return ResourceManager.GetString("FTPConfigSAAIM3", resourceCulture);
            }
        }
        
        internal static string FTPPasswordMAINX30 {
            get {
                return ResourceManager.GetString("FTPPasswordMAINX30", resourceCulture);
            }
        }
        
        internal static string FTPPasswordRecordKeeping {
            get {
                return ResourceManager.GetString("FTPPasswordRecordKeeping", resourceCulture);
            }
        }
        
        internal static string FTPPassword_Prevalidator {
            get {
                return ResourceManager.GetString("FTPPassword_Prevalidator", resourceCulture);
            }
        }
        
        internal static string FTPUpdateHTSDirectory {
            get {
                return ResourceManager.GetString("FTPUpdateHTSDirectory", resourceCulture);
            }
        }
        
        internal static string FTPUpdateHTSDPort {
            get {
                return ResourceManager.GetString("FTPUpdateHTSDPort", resourceCulture);
            }
        }
        
        internal static string FTPUpdateHTSPass {
            get {
                return ResourceManager.GetString("FTPUpdateHTSPass", resourceCulture);
            }
        }
        
        internal static string FTPUpdateHTSProtocol {
            get {
                return ResourceManager.GetString("FTPUpdateHTSProtocol", resourceCulture);
            }
        }
        
        internal static string FTPUpdateHTSURL {
            get {
                return ResourceManager.GetString("FTPUpdateHTSURL", resourceCulture);
            }
        }
        
        internal static string FTPUpdateHTSUser {
            get {
                return ResourceManager.GetString("FTPUpdateHTSUser", resourceCulture);
            }
        }
        
        internal static string FTPUserMAINX30 {
            get {
                return ResourceManager.GetString("FTPUserMAINX30", resourceCulture);
            }
        }
        
        internal static string FTPUserRecordKeeping {
            get {
                return ResourceManager.GetString("FTPUserRecordKeeping", resourceCulture);
            }
        }
        
        internal static string FTPUserRecordKeepingProtocol {
            get {
                return ResourceManager.GetString("FTPUserRecordKeepingProtocol", resourceCulture);
            }
        }
        
        internal static string FTPUser_Prevalidator {
            get {
                return ResourceManager.GetString("FTPUser_Prevalidator", resourceCulture);
            }
        }
        
        internal static string FTPValidatorURL_Download {
            get {
                return ResourceManager.GetString("FTPValidatorURL_Download", resourceCulture);
            }
        }
        
        internal static string FTPValidatorURL_Upload {
            get {
                return ResourceManager.GetString("FTPValidatorURL_Upload", resourceCulture);
            }
        }
        
        internal static string FTP_URL_DownloadMAINX30 {
            get {
                return ResourceManager.GetString("FTP_URL_DownloadMAINX30", resourceCulture);
            }
        }
        
        internal static string FTP_URL_UploadMAINX30 {
            get {
                return ResourceManager.GetString("FTP_URL_UploadMAINX30", resourceCulture);
            }
        }
        
        internal static string FTP_URL_UploadRecordKeeping {
            get {
                return ResourceManager.GetString("FTP_URL_UploadRecordKeeping", resourceCulture);
            }
        }
        
        internal static string FuelSurcharge {
            get {
                return ResourceManager.GetString("FuelSurcharge", resourceCulture);
            }
        }
        
        internal static string FullDocuments {
            get {
                return ResourceManager.GetString("FullDocuments", resourceCulture);
            }
        }
        
        internal static string FullInvoice {
            get {
                return ResourceManager.GetString("FullInvoice", resourceCulture);
            }
        }
        
        internal static string FullInvoiceFormatDefault {
            get {
                return ResourceManager.GetString("FullInvoiceFormatDefault", resourceCulture);
            }
        }
        
        internal static string FullInvoiceMX {
            get {
                return ResourceManager.GetString("FullInvoiceMX", resourceCulture);
            }
        }
        
        internal static string FullInvoiceUS {
            get {
                return ResourceManager.GetString("FullInvoiceUS", resourceCulture);
            }
        }
        
        internal static string FullItems {
            get {
                return ResourceManager.GetString("FullItems", resourceCulture);
            }
        }
        
        internal static string FullScreen {
            get {
                return ResourceManager.GetString("FullScreen", resourceCulture);
            }
        }
        
        internal static string Functions {
            get {
                return ResourceManager.GetString("Functions", resourceCulture);
            }
        }
        
        internal static string FungeCertificadoOrigen {
            get {
                return ResourceManager.GetString("FungeCertificadoOrigen", resourceCulture);
            }
        }
        
        internal static string GeneateDesist {
            get {
                return ResourceManager.GetString("GeneateDesist", resourceCulture);
            }
        }
        
        internal static string General {
            get {
                return ResourceManager.GetString("General", resourceCulture);
            }
        }
        
        internal static string GeneralComments {
            get {
                return ResourceManager.GetString("GeneralComments", resourceCulture);
            }
        }
        
        internal static string GeneralData {
            get {
                return ResourceManager.GetString("GeneralData", resourceCulture);
            }
        }
        
        internal static string GeneralData501 {
            get {
                return ResourceManager.GetString("GeneralData501", resourceCulture);
            }
        }
        
        internal static string GeneralExceptions {
            get {
                return ResourceManager.GetString("GeneralExceptions", resourceCulture);
            }
        }
        
        internal static string GeneralInformation {
            get {
                return ResourceManager.GetString("GeneralInformation", resourceCulture);
            }
        }
        
        internal static string GeneralServices {
            get {
                return ResourceManager.GetString("GeneralServices", resourceCulture);
            }
        }
        
        internal static string GeneralSettings {
            get {
                return ResourceManager.GetString("GeneralSettings", resourceCulture);
            }
        }
        
        internal static string GeneralsOfMerchandise {
            get {
                return ResourceManager.GetString("GeneralsOfMerchandise", resourceCulture);
            }
        }
        
        internal static string GenerarAvisoConsolidado {
            get {
                return ResourceManager.GetString("GenerarAvisoConsolidado", resourceCulture);
            }
        }
        
        internal static string GenerarDetalleDescargo {
            get {
                return ResourceManager.GetString("GenerarDetalleDescargo", resourceCulture);
            }
        }
        
        internal static string GenerarDODAPDF {
            get {
                return ResourceManager.GetString("GenerarDODAPDF", resourceCulture);
            }
        }
        
        internal static string GenerarFormatoMX {
            get {
                return ResourceManager.GetString("GenerarFormatoMX", resourceCulture);
            }
        }
        
        internal static string GenerarFormatoVirtual {
            get {
                return ResourceManager.GetString("GenerarFormatoVirtual", resourceCulture);
            }
        }
        
        internal static string GenerarHojaCalculo {
            get {
                return ResourceManager.GetString("GenerarHojaCalculo", resourceCulture);
            }
        }
        
        internal static string GenerarListaEmpaque {
            get {
                return ResourceManager.GetString("GenerarListaEmpaque", resourceCulture);
            }
        }
        
        internal static string GenerarManifestacionValor {
            get {
                return ResourceManager.GetString("GenerarManifestacionValor", resourceCulture);
            }
        }
        
        internal static string GenerarPedimentoCompleto {
            get {
                return ResourceManager.GetString("GenerarPedimentoCompleto", resourceCulture);
            }
        }
        
        internal static string GenerarPedimentoSimplificado {
            get {
                return ResourceManager.GetString("GenerarPedimentoSimplificado", resourceCulture);
            }
        }
        
        internal static string GenerarRelacionDocumentos {
            get {
                return ResourceManager.GetString("GenerarRelacionDocumentos", resourceCulture);
            }
        }
        
        internal static string GenerarReporte {
            get {
                return ResourceManager.GetString("GenerarReporte", resourceCulture);
            }
        }
        
        internal static string Generate {
            get {
                return ResourceManager.GetString("Generate", resourceCulture);
            }
        }
        
        internal static string generateAnexx {
            get {
                return ResourceManager.GetString("generateAnexx", resourceCulture);
            }
        }
        
        internal static string GenerateConsecutiveReleaseNumbers {
            get {
                return ResourceManager.GetString("GenerateConsecutiveReleaseNumbers", resourceCulture);
            }
        }
        
        internal static string GenerateConsumptionForRawMaterial {
            get {
                return ResourceManager.GetString("GenerateConsumptionForRawMaterial", resourceCulture);
            }
        }
        
        internal static string GenerateConsumptionTaskNotFound {
            get {
                return ResourceManager.GetString("GenerateConsumptionTaskNotFound", resourceCulture);
            }
        }
        
        internal static string GenerateDetail {
            get {
                return ResourceManager.GetString("GenerateDetail", resourceCulture);
            }
        }
        
        internal static string GenerateElectronicSignatureDelete {
            get {
                return ResourceManager.GetString("GenerateElectronicSignatureDelete", resourceCulture);
            }
        }
        
        internal static string GenerateNextRelease {
            get {
                return ResourceManager.GetString("GenerateNextRelease", resourceCulture);
            }
        }
        
        internal static string GenerateOpeningFile {
            get {
                return ResourceManager.GetString("GenerateOpeningFile", resourceCulture);
            }
        }
        
        internal static string GeneratePackages {
            get {
                return ResourceManager.GetString("GeneratePackages", resourceCulture);
            }
        }
        
        internal static string GeneratePaymentRequesition {
            get {
                return ResourceManager.GetString("GeneratePaymentRequesition", resourceCulture);
            }
        }
        
        internal static string GeneratePickupRequest {
            get {
                return ResourceManager.GetString("GeneratePickupRequest", resourceCulture);
            }
        }
        
        internal static string GeneratePolicy {
            get {
                return ResourceManager.GetString("GeneratePolicy", resourceCulture);
            }
        }
        
        internal static string GenerateReleaseAutomatically {
            get {
                return ResourceManager.GetString("GenerateReleaseAutomatically", resourceCulture);
            }
        }
        
        internal static string GenerateReleaseAutomaticallyFromInvoice {
            get {
                return ResourceManager.GetString("GenerateReleaseAutomaticallyFromInvoice", resourceCulture);
            }
        }
        
        internal static string GenerateRemesa {
            get {
                return ResourceManager.GetString("GenerateRemesa", resourceCulture);
            }
        }
        
        internal static string GenerateSAAIM3 {
            get {
                return ResourceManager.GetString("GenerateSAAIM3", resourceCulture);
            }
        }
        
        internal static string GenerateValidationFile {
            get {
                return ResourceManager.GetString("GenerateValidationFile", resourceCulture);
            }
        }
        
        internal static string GenerateXMLFile {
            get {
                return ResourceManager.GetString("GenerateXMLFile", resourceCulture);
            }
        }
        
        internal static string GenerateXMLFileIncomplete {
            get {
                return ResourceManager.GetString("GenerateXMLFileIncomplete", resourceCulture);
            }
        }
        
        internal static string GenericDescription {
            get {
                return ResourceManager.GetString("GenericDescription", resourceCulture);
            }
        }
    }
}
