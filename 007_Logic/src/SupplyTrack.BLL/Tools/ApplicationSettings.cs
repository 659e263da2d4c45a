/*
 * Exposes the application's settings as static read-only properties, each of which looks its value
 * up again on every read, with no caching. Most properties read the web.config appSettings section
 * through web_config and its typed wrappers. A second group reads a database-backed settings store
 * through db_string, which builds an AppSettingsBLL from LoginInfo.CurrentLoginInfo and queries by
 * key; the db_int, db_decimal, db_bool and db_timespan wrappers parse its text. ConnectionString
 * is the only property that comes from the IBatisNet mapper's data source rather than from a keyed
 * lookup. Every keyed property supplies its own default, which is used when the key is absent
 * (and, for typed database values, when the text is blank).
 */
namespace SupplyTrack.Tools {
    using System;
    using Brimelor.Shared.Tools;
    using System.Configuration;
    using IBatisNet.DataMapper;
    using SupplyTrack.BLL;
    using SupplyTrack.Objects;

    public static partial class ApplicationSettings {
        /// <summary>
        /// Config-file string settings default to string.Empty, so callers get "" rather than null
        /// when the key is missing; a key present with an empty value also yields "".
        /// </summary>
        public static string PublicKeyEncrypt { get { return web_config("PublicKeyEncrypt", string.Empty); } }
        /// <summary>
        /// The config key is "DirSitio", not the property name, so renaming the key in web.config
        /// must keep this spelling.
        /// </summary>
        public static string SiteAddress { get { return web_config("DirSitio", string.Empty); } }
        /// <summary>
        /// Not a keyed setting: it asks the IBatisNet Mapper singleton for its configured data
        /// source on every read, so it reflects whatever connection the SQL map configuration
        /// defines.
        /// </summary>
        public static string ConnectionString { get { return Mapper.Instance().DataSource.ConnectionString; } }
        public static string LayoutConvertionFactor { get { return web_config("LayoutConvertionFactor", string.Empty); } }
        public static string NameDTS_LoadConvertionFactor { get { return web_config("NameDTS_LoadConvertionFactor", string.Empty); } }
        public static string CNetDTS { get { return web_config("CNetDTS", string.Empty); } }
        public static string LayoutMeasurementUnits { get { return web_config("LayoutMeasurementUnits", string.Empty); } }
        public static string NameDTS_LoadMeasurementUnits { get { return web_config("NameDTS_LoadMeasurementUnits", string.Empty); } }
        public static string LayoutCustomsCodes { get { return web_config("LayoutCustomsCodes", string.Empty); } }
        public static string NameDTS_LoadCustomsCodes { get { return web_config("NameDTS_LoadCustomsCodes", string.Empty); } }
        public static string LayoutConvertionFactorBySupplier { get { return web_config("LayoutConvertionFactorBySupplier", string.Empty); } }
        public static string NameDTS_LoadConvertionFactorBySupplier { get { return web_config("NameDTS_LoadConvertionFactorBySupplier", string.Empty); } }
        /// <summary>
        /// Integer settings go through web_config_int, which hands the raw text (or null when
        /// absent) to Transform.ToInt32 together with the default, here 0.
        /// </summary>
        public static int MaximumImportExportForm { get { return web_config_int("MaximumImportExportForm", 0); } }
        /// <summary>
        /// Read as a decimal through Transform.ToDecimal, falling back to 2 when the key is absent.
        /// </summary>
        public static decimal AccountMaximumBalanceFactor { get { return web_config_decimal("AccountMaximumBalanceFactor", 2M); } }
        public static string CorporateReportLayout { get { return web_config("CorporateReportLayout", string.Empty); } }
        public static string VUCEMsite { get { return web_config("VUCEMsite", string.Empty); } }
        public static string TextVUCEMsite { get { return web_config("TextVUCEMsite", string.Empty); } }
        public static int MaxRows { get { return web_config_int("MaxRows", 10); } }
        public static int MaxTables { get { return web_config_int("MaxTables", 1); } }
        public static string FolderTempFiles { get { return web_config("FolderTempFiles", string.Empty); } }
        public static int CompanyTransactions { get { return web_config_int("CompanyTransactions", 1); } }
        /// <summary>
        /// Unlike most string settings this one has a non-empty fallback, "en-US", when the key is
        /// missing.
        /// </summary>
        public static string Culture { get { return web_config("Culture", "en-US"); } }
        public static int MaximumTransactions { get { return web_config_int("MaximumTransactions", 90000); } }
        public static string CWURLWebService { get { return web_config("CWURLWebService", string.Empty); } }
        public static string CWRecipientID { get { return web_config("CWRecipientID", string.Empty); } }
        public static string CWSenderID { get { return web_config("CWSenderID", string.Empty); } }
        public static string CWPassword { get { return web_config("CWPassword", string.Empty); } }
        /// <summary>
        /// Boolean settings go through web_config_bool; when the key is absent this one reads as
        /// false, while others below default to true.
        /// </summary>
        public static bool SendToTalmeRo { get { return web_config_bool("SendToTalmeRo", false); } }
        public static string BrimelorEcosystem { get { return web_config("BrimelorEcosystem", string.Empty); } }
        public static string BrimelorSite { get { return web_config("BRIMELORSite", string.Empty); } }
        public static bool SendWebServiceNotification { get { return web_config_bool("SendWebServiceNotification", true); } }
        public static bool OptionalEmployeeNumber { get { return web_config_bool("OptionalEmployeeNumber", true); } }
        public static string GenericLayoutStringDateFormats { get { return web_config("GenericLayoutStringDateFormats", string.Empty); } }
        /// <summary>
        /// web_config only replaces a missing key, so a key present with value "" would come back
        /// empty; the IsNullOrEmpty check turns that case into the default as well, e.g. value=""
        /// still yields "~/WEB/Sections/Header.ascx".
        /// </summary>
        public static string HeaderControlVirtualPath { 
            get { 
                var defaultPath = "~/WEB/Sections/Header.ascx";
                var path = web_config("HeaderControlVirtualPath", defaultPath);
                return string.IsNullOrEmpty(path) ? defaultPath : path;
            } 
        }
        /// <summary>
        /// The config key is "HeaderDashboardControlVirtualPath", which differs from the property
        /// name; an empty configured value falls back to the dashboard header control path just as
        /// in HeaderControlVirtualPath.
        /// </summary>
        public static string HeaderControlDashboardVirtualPath { 
            get {
                var defaultPath = "~/WEB/Sections/HeaderDashboard.ascx";
                var path = web_config("HeaderDashboardControlVirtualPath", defaultPath);
                return string.IsNullOrEmpty(path) ? defaultPath : path;
            } 
        }
        /// <summary>
        /// Same pattern as the header paths: both a missing key and an empty value resolve to the
        /// default footer control path.
        /// </summary>
        public static string FooterControlVirtualPath { 
            get { 
                var defaultPath = "~/WEB/Sections/Footer.ascx";
                var path = web_config("FooterControlVirtualPath", defaultPath);
                return string.IsNullOrEmpty(path) ? defaultPath : path;
            } 
        }
        public static string DefaultAttachedCFDIType { get { return web_config("DefaultAttachedCFDIType", string.Empty); } }
        public static string DefaultAttachedPdfInvoiceType { get { return web_config("DefaultAttachedPdfInvoiceType", string.Empty); } }
        /// <summary>
        /// Falls back to "DefaultStructure" when the key is missing, instead of an empty string.
        /// </summary>
        public static string SAAIM_DSV_NAME { get { return web_config("SAAIM_DSV_NAME", "DefaultStructure"); } }
        public static string HTSWebService { get { return web_config("HTSWebService", string.Empty); } }
        public static string HTSWebServiceElement { get { return web_config("HTSWebServiceElement", string.Empty); } }
        public static string HTSWebServiceCountryElement { get { return web_config("HTSWebServiceCountryElement", string.Empty); } }
        public static string LicenseWebService { get { return web_config("LicenseWebService", string.Empty); } }
        public static string LicenseReqField { get { return web_config("LicenseReqField", string.Empty); } }
        public static string ExcelProtectPassword { get { return web_config("ExcelProtectPassword", string.Empty); } }
        public static bool View6SPKYK { get { return web_config_bool("View6SPKYK", false); } }
        public static string BrimelorSingleUpdate { get { return web_config("BrimelorSingleUpdate", string.Empty); } }
        /// <summary>
        /// Uses the one-argument web_config_int overload, so the result is a nullable int taken
        /// straight from Transform.ToInt32 with no default supplied here.
        /// </summary>
        public static int? MaximumImpoExpoLayoutRows { get { return web_config_int("MaximumImpoExpoLayoutRows"); } }
        /// <summary>
        /// default(string) is null, so a missing key gives null here rather than the empty string
        /// most other string settings return.
        /// </summary>
        public static string MinDateRange { get { return web_config("MinDateRange", default(string)); } }
        /// <summary>
        /// Reads as true when the key is absent, so a deployment must set it explicitly to leave
        /// this mode.
        /// </summary>
        public static bool TestMode { get { return web_config_bool("TestMode", true); } }
        public static bool DischargeOnlineNeedsFinalDestinationType { get { return web_config_bool("DischargeOnlineNeedsFinalDestinationType", false); } }
        public static int MaximumCountAuditSATML { get { return web_config_int("MaximumCountAuditSATML", 1000); } }
        /// <summary>
        /// The config key is "ShowPercentageofPurchaseamount", spelled differently from the
        /// property name.
        /// </summary>
        public static bool ShowPercentagePurchaseAmount { get { return web_config_bool("ShowPercentageofPurchaseamount", false); } }
        public static string XMLPathFlexFields { get { return web_config("XMLPathFlexFields", string.Empty); } }
        public static string Mainx30InDSV { get { return web_config("Mainx30InDSV", string.Empty); } }
        public static string Mainx30outDSV { get { return web_config("Mainx30outDSV", string.Empty); } }
        public static bool SendMainx30ToCustomBrokerFTP { get { return web_config_bool("SendMainx30ToCustomBrokerFTP", false); } }
        public static string FTPHostCustomBrokerUSAPurchase { get { return web_config("FTPHostCustomBrokerUSAPurchase", string.Empty); } }
        public static string FTPUserCustomBrokerUSAPurchase { get { return web_config("FTPUserCustomBrokerUSAPurchase", string.Empty); } }
        public static string FTPPasswordCustomBrokerUSAPurchase { get { return web_config("FTPPasswordCustomBrokerUSAPurchase", string.Empty); } }
        public static string ProtocoloToUsePurchase { get { return web_config("ProtocoloToUsePurchase", string.Empty); } }
        /// <summary>
        /// Falls back to the literal file name "MAINX30.DAT" when no key is configured.
        /// </summary>
        public static string NameFileMainx30 { get { return web_config("NameFileMainx30", "MAINX30.DAT"); } }
        public static string FTPHostCustomBrokerUSASales { get { return web_config("FTPHostCustomBrokerUSASales", string.Empty); } }
        public static string FTPUserCustomBrokerUSASales { get { return web_config("FTPUserCustomBrokerUSASales", string.Empty); } }
        public static string FTPPasswordCustomBrokerUSASales { get { return web_config("FTPPasswordCustomBrokerUSASales", string.Empty); } }
        public static string ProtocoloToUseSales { get { return web_config("ProtocoloToUseSales", string.Empty); } }
        public static string TransformActualBOM { get { return web_config("TransformActualBOM", string.Empty); } }
        public static string DestinationEntitySalesInvoice { get { return web_config("DestinationEntitySalesInvoice", string.Empty); } }
        public static string WCFDefaultUser { get { return web_config("WCFDefaultUser", string.Empty); } }
        public static string WCFDefaultEmail { get { return web_config("WCFDefaultEmail", string.Empty); } }
        /// <summary>
        /// Defaults to the integer 345445 when the key is missing.
        /// </summary>
        public static int UOMDefault { get { return web_config_int("UOMDefault", 345445); } }
        /// <summary>
        /// Null fallback: absence of the key is visible to callers as null, not as an empty string.
        /// </summary>
        public static string RequestLogRegex { get { return web_config("RequestLogRegex", null); } }
        /// <summary>
        /// Also null when the key is missing, matching RequestLogRegex.
        /// </summary>
        public static string RequestLogFolder { get { return web_config("RequestLogFolder", null); } }
        public static bool AutomotiveCompany { get { return web_config_bool("AutomotiveCompany", false); } }
        public static int SupplyTrackAutocompleteAddMaxLength { get { return web_config_int("SupplyTrackAutocompleteAddMaxLength", 50); } }
        public static bool BlockMessageAddPurchaseInvoiceDetails { get { return web_config_bool("BlockMessageAddPurchaseInvoiceDetails", true); } }
        public static string ValidInvoiceNumber { get { return web_config("ValidInvoiceNumber", string.Empty); } }
        public static string ApplicationIdentifier { get { return web_config("ApplicationIdentifier", string.Empty); } }
        public static string WSNotificationsEngineURL { get { return web_config("WSNotificationsEngineURL", string.Empty); } }
        public static int SystemTransactionMaxTimeOut { get { return web_config_int("SystemTransactionMaxTimeOut", 30); } }
        public static string XMLPathFieldEnableRoule { get { return web_config("XMLPathFieldEnableRoule", string.Empty); } }
        /// <summary>
        /// The default pattern has two named groups split at a hyphen; both .+ are greedy, so
        /// "A-B-C" gives USPPIID "A-B" and ManifestID "C".
        /// </summary>
        public static string EEIShipmentReferenceRegEx { get { return web_config("EEIShipmentReferenceRegEx", @"(?<USPPIID>.+)-(?<ManifestID>.+)"); } }
        /// <summary>
        /// Defaults to "ManifestID", the second named group of the default
        /// EEIShipmentReferenceRegEx pattern, so the two settings must stay consistent when either
        /// is overridden.
        /// </summary>
        public static string EEIShipmentReferenceRegExGroupName { get { return web_config("EEIShipmentReferenceRegExGroupName", "ManifestID"); } }
        /// <summary>
        /// From here the properties read the database store: each read runs a new lookup through
        /// db_string, and for integers a missing or blank value returns the default while any other
        /// text goes to Int32.Parse.
        /// </summary>
        public static int AllowedThreadsInWSDataTransfer { get { return db_int("ALLOWED_THREADS_IN_WSDATATRANSFER", 0); } }
        public static string RecibirCoveService { get { return db_string("RecibirCoveService", string.Empty); } }
        public static string ConsultarRespuestaCoveService { get { return db_string("ConsultarRespuestaCoveService", string.Empty); } }
        public static string WSSENTDODA { get { return db_string ("WSSENTDODA", string.Empty); } }
        public static string WSSTATUSDODA { get { return db_string ("WSSTATUSDODA", string.Empty); } }
        public static string WSDELETEDODA { get { return db_string ("WSDELETEDODA", string.Empty); } }
        public static string WSUPDATEDODA { get { return db_string ("WSUPDATEDODA", string.Empty); } }
        /// <summary>
        /// Database integer with a default of 60 when the setting is absent or blank.
        /// </summary>
        public static int MyBrimelorWSTimeoutSeconds { get { return db_int("MyBrimelorWSTimeoutSeconds", 60); } }
        public static string WSGENERALDODA { get { return db_string("WSGENERALDODA", string.Empty); } }
        public static string WSSENTPITA { get { return db_string ("WSSENTPITA", string.Empty); } }
        public static string WSSTATUSPITA { get { return db_string ("WSSTATUSPITA", string.Empty); } }
        public static string WSDELETEPITA { get { return db_string ("WSDELETEPITA", string.Empty); } }
        public static string WSUPDATEPITA { get { return db_string ("WSUPDATEPITA", string.Empty); } }
        public static string WSGENERALPITA { get { return db_string("WSGENERALPITA", string.Empty); } }
        public static string WSUrlManualsModule { get { return db_string("WSUrlManualsModule", string.Empty); } }
        public static string UserManualUrl { get { return db_string("UserManualUrl", string.Empty); } }
        /// <summary>
        /// Defaults to 1 when the database has no value for this key.
        /// </summary>
        public static int ALLOWED_THREADS_IN_PROCESSINGFILES { get { return db_int("ALLOWED_THREADS_IN_PROCESSINGFILES", 1); } }
        public static int IntervalProgressBarUpdate { get { return db_int ("IntervalProgressBarUpdate", 1000); } }
        public static int CallTimeoutProgressBar { get { return db_int ("CallTimeoutProgressBar", 9500); } }
        public static int rdlcMaxCount { get { return db_int ("rdlcMaxCount", 10); } }
        public static string HashCertificadoVUCEM { get { return db_string ("HashCertificadoVUCEM", string.Empty); } }
        public static string MandatoryFieldsSAAIM3 { get { return db_string ("MandatoryFieldsSAAIM3", string.Empty); } }
        /// <summary>
        /// Database string with a non-empty fallback, "CORRECTO"; an empty stored value is returned
        /// as "" rather than replaced by it.
        /// </summary>
        public static string CorrectMessageResponse { get { return db_string ("CorrectMessageResponse", "CORRECTO"); } }
        /// <summary>
        /// Falls back to "INCORRECTO" under the same rule as CorrectMessageResponse.
        /// </summary>
        public static string IncorrectMessageResponse { get { return db_string ("IncorrectMessageResponse", "INCORRECTO"); } }
        /// <summary>
        /// Database booleans go through db_bool, so a stored value must be text that Boolean.Parse
        /// accepts.
        /// </summary>
        public static bool AutomateRequestDodaStatus { get { return db_bool ("AutomateRequestDodaStatus", false); } }
        public static int MaxIntentosRequestDodaStatus { get { return db_int ("MaxIntentosRequestDodaStatus", 5); } }
        public static int SecondsToWaitRequestDodaStatus { get { return db_int ("SecondsToWaitRequestDodaStatus", 5); } }
        public static int ResponseTimeOfValidation { get { return db_int ("ResponseTimeOfValidation", 0); } }
        public static int DTA_Impo { get { return db_int("DTA_Impo", 316); } }
        public static int DTA_Expo { get { return db_int("DTA_Expo", 317); } }
        public static int DTA_ExpoCasosEsp { get { return db_int ("DTA_Impo", 316); } }
        public static int DTA_Rectificacion { get { return db_int ("DTA_Rectificacion", 305); } }
        /// <summary>
        /// The default is built from the double 8 via Convert.ToDecimal, giving the decimal 8 when
        /// the stored value is missing or blank.
        /// </summary>
        public static decimal TasaDTA_MP { get { return db_decimal("TasaDTA_MP", Convert.ToDecimal(8D)); } }
        public static decimal TasaDTA_AF { get { return db_decimal("TasaDTA_AF", Convert.ToDecimal(1.76D)); } }
        public static int TipoTasaDTAMayor { get { return db_int("TipoTasaDTAMayor", 4); } }
        public static int TipoTasaDTAMenor { get { return db_int("TipoTasaDTAMenor", 7); } }
        /// <summary>
        /// The int literal 297 converts implicitly to the decimal default, so TasaDTA is 297m when
        /// not stored.
        /// </summary>
        public static decimal TasaDTA { get { return db_decimal ("TasaDTA", 297); } }
        /// <summary>
        /// Payment-form settings are kept as strings even though their defaults are digits, so "9"
        /// is returned as text and no parsing happens.
        /// </summary>
        public static string FormaPagoDTA { get { return db_string("FormaPagoDTA", "9"); } }
        public static string FormaPagoDTARectificacion { get { return db_string("FormaPagoDTARectificacion", "0"); } }
        public static int ImporteDTA { get { return db_int("ImporteDTA", 891); } }
        public static int TipoTasaIGIEPorcentual { get { return db_int("TipoTasaIGIEPorcentual", 1); } }
        public static int TipoTasaIGIEValor { get { return db_int("TipoTasaIGIEValor", 4); } }
        public static string FormaPagoIGIE { get { return db_string("FormaPagoIGIE", "0"); } }
        public static int TipoTasaPRV { get { return db_int("TipoTasaPRV", 2); } }
        public static decimal TasaPRV { get { return db_decimal("TasaPRV", 210); } }
        public static string FormaPagoPRV { get { return db_string("FormaPagoPRV", "0"); } }
        public static int ImportePRV { get { return db_int("ImportePRV", 210); } }
        public static int TipoTasaCNT { get { return db_int("TipoTasaCNT", 2); } }
        public static decimal TasaCNT { get { return db_decimal("TasaCNT", 20); } }
        public static string FormaPagoCNT { get { return db_string("FormaPagoCNT", "0"); } }
        public static int ImporteCNT { get { return db_int ("ImporteCNT", 57); } }
        public static int TipoTasaMULT { get { return db_int("TipoTasaMULT", 4); } }
        public static decimal TasaMULT { get { return db_decimal("TasaMULT", 3680); } }
        public static string FormaPagoMULT { get { return db_string("FormaPagoMULT", "0"); } }
        public static int ImporteMULT { get { return db_int ("ImporteMULT", 1670); } }
        public static int TipoTasaOTROS { get { return db_int("TipoTasaOTROS", 0); } }
        public static decimal TasaOTROS { get { return db_decimal("TasaOTROS", 0); } }
        public static string FormaPagoOTROS { get { return db_string("FormaPagoOTROS", "0"); } }
        public static int ImporteOTROS { get { return db_int("ImporteOTROS", 190); } }
        public static int TipoTasaDTI { get { return db_int("TipoTasaDTI", 0); } }
        public static decimal TasaDTI { get { return db_decimal("TasaDTI", 0); } }
        public static string FormaPagoDTI { get { return db_string("FormaPagoDTI", "0"); } }
        public static int ImporteDTI { get { return db_int("ImporteDTI", 0); } }
        public static int TipoTasaDFC { get { return db_int("TipoTasaDFC", 0); } }
        public static decimal TasaDFC { get { return db_decimal("TasaDFC", 0); } }
        public static string FormaPagoDFC { get { return db_string("FormaPagoDFC", "12"); } }
        public static int ImporteDFC { get { return db_int("ImporteDFC", 0); } }
        public static int TipoTasaECI { get { return db_int("TipoTasaECI", 0); } }
        public static decimal TasaECI { get { return db_decimal("TasaECI", 0); } }
        public static string FormaPagoECI { get { return db_string("FormaPagoECI", "0"); } }
        public static int ImporteECI { get { return db_int ("ImporteECI", 0); } }
        public static int AttemptsToReadResonseSAAIM3 { get { return db_int ("AttemptsToReadResonseSAAIM3", 5); } }
        public static int DelayToReadResonseSAAIM3 { get { return db_int("DelayToReadResonseSAAIM3", 10000); } }
        public static int TipoTasaIVA { get { return db_int("TipoTasaIVA", 1); } }
        /// <summary>
        /// Decimal default of 0.16 when the store has no value; stored text is parsed by
        /// decimal.Parse using the current culture.
        /// </summary>
        public static decimal CuotaIVA { get { return db_decimal("CuotaIVA", 0.16M); } }
        public static string FormaPagoIVA { get { return db_string("FormaPagoIVA", "21"); } }
        public static int DTA_TLCAN { get { return db_int("DTA_TLCAN", 0); } }
        public static int DTA_TLCCH { get { return db_int ("DTA_TLCCH", 0); } }
        public static int DTA_TLCC { get { return db_int ("DTA_TLCC", 0); } }
        public static int DTA_ACE66 { get { return db_int ("DTA_ACE66", 0); } }
        public static int DTA_TLCCA { get { return db_int ("DTA_TLCCA", 0); } }
        public static int DTA_TLCI { get { return db_int ("DTA_TLCI", 316); } }
        public static int DTA_TLCAELC { get { return db_int ("DTA_TLCAELC", 316); } }
        public static string WSUser { get { return db_string ("WSUser", string.Empty); } }
        public static string WSPassword { get { return db_string ("WSPassword", string.Empty); } }
        /// <summary>
        /// The database key is "CuentaGlobalWeb", without the WS prefix of the property name.
        /// </summary>
        public static string WSCuentaGlobalWeb { get { return db_string("CuentaGlobalWeb", string.Empty); } }
        /// <summary>
        /// Read from the key "chkSinImpuestos" as an integer, defaulting to 0.
        /// </summary>
        public static int WSchkSinImpuestos { get { return db_int("chkSinImpuestos", 0); } }
        public static string WSTransferGaldaRioFile { get { return db_string ("WSTransferGaldaRioFile", string.Empty); } }
        public static string Instancia { get { return db_string("Instancia", string.Empty); } }
        public static int NumberOfTimesOfResponse { get { return db_int ("NumberOfTimesOfResponse", 0); } }
        /// <summary>
        /// Has a fixed local service address as its fallback when the database holds no value for
        /// the key.
        /// </summary>
        public static string URLBarCodeService { get { return db_string("URLBarCodeService", "http://localhost:2078/SupplyTrackIXRAREX/Servicios/BarCode.ashx"); } }
        /// <summary>
        /// Parsed with TimeSpan.Parse; the default "00:00:40" is itself parsed, giving 40 seconds.
        /// </summary>
        public static TimeSpan TimeOutForCallWSUserValidation { get { return db_timespan("TimeOutForCallWSUserValidation", "00:00:40"); } }
        public static int AttemptsToReadResponseMAINX30 { get { return db_int("AttemptsToReadResponseMAINX30", 2); } }
        /// <summary>
        /// Integer default of 30000 when the key is absent or blank.
        /// </summary>
        public static int DelayToReadResponseMAINX30 { get { return db_int("DelayToReadResponseMAINX30", 30000); } }
        /// <summary>
        /// Looks the key up with a null default, so it is true for any key present in appSettings,
        /// including one whose value is "".
        /// </summary>
        private static bool web_config_exists(string key) { return web_config(key, null) != null; }
        /// <summary>
        /// Passes null as the lookup default so Transform.ToBoolean receives either the raw text or
        /// null along with defaultValue; conversion rules are Transform's.
        /// </summary>
        private static bool web_config_bool(string key, bool defaultValue) { return Transform.ToBoolean(web_config(key, null), defaultValue); }
        /// <summary>
        /// Same scheme for integers: the raw config text or null plus defaultValue is handed to
        /// Transform.ToInt32.
        /// </summary>
        private static int web_config_int(string key, int defaultValue) { return Transform.ToInt32(web_config(key, null), defaultValue); }
        /// <summary>
        /// Decimal counterpart: raw text or null and defaultValue go to Transform.ToDecimal.
        /// </summary>
        private static decimal web_config_decimal(string key, decimal defaultValue) { return Transform.ToDecimal(web_config(key, null), defaultValue); }
        /// <summary>
        /// The single point every config-file read goes through; ?? only replaces null, so a key
        /// that exists with value "" returns "" rather than defaultValue.
        /// </summary>
        private static string web_config(string key, string defaultValue) { return ConfigurationSettings.AppSettings[key] ?? defaultValue; }
        /// <summary>
        /// Nullable variant with no default of its own; whatever Transform.ToInt32 returns for the
        /// raw text or null is passed back as int?.
        /// </summary>
        private static int? web_config_int(string key) { return Transform.ToInt32(web_config(key, null)); }
        /// <summary>
        /// A value that is missing, empty or whitespace yields defaultValue; other text must parse,
        /// e.g. "60" gives 60, while "abc" throws FormatException and a number beyond the int range
        /// throws OverflowException.
        /// </summary>
        private static int db_int(string key, int defaultValue) { var value = db_string(key, null); if (!string.IsNullOrWhiteSpace(value)) return Int32.Parse(value); return defaultValue;  }
        /// <summary>
        /// Same parsing rule as db_int with a default, but a missing or blank value gives null.
        /// </summary>
        private static int? db_int(string key) { var value = db_string(key, null); if (!string.IsNullOrWhiteSpace(value)) return Int32.Parse(value); return null; }
        /// <summary>
        /// Blank or missing gives defaultValue; otherwise decimal.Parse reads the text using the
        /// current thread culture's number format, and text it cannot read throws.
        /// </summary>
        private static decimal db_decimal(string key, decimal defaultValue) { var value = db_string(key, null); if (!string.IsNullOrWhiteSpace(value)) return decimal.Parse(value); return defaultValue; }
        /// <summary>
        /// Boolean.Parse accepts "True" or "False" in any letter case with surrounding whitespace;
        /// other text such as "1" throws FormatException, while blank text yields defaultValue.
        /// </summary>
        private static bool db_bool(string key, bool defaultValue) { var value = db_string(key, null); if (!string.IsNullOrWhiteSpace(value)) return Boolean.Parse(value); return defaultValue; }
        /// <summary>
        /// Every database-backed property ends up here: a new AppSettingsBLL is created per call,
        /// so each property read costs a separate store query.
        /// </summary>
        private static string db_string(string key, string defaultValue) {
            //  DB Setting
            var appSettingsBLL = new AppSettingsBLL(LoginInfo.CurrentLoginInfo);
            // The query is by key; a null result means the setting is not present in the store.
            var appSettings = appSettingsBLL.SelectAppSettingsByKey(key);
            // Only a null record or a null Value falls through to defaultValue; a stored "" is
            // returned as is, and the typed wrappers then treat it as blank and use their own
            // default.
            if (appSettings != null)
                if (appSettings.Value != null)
                    return appSettings.Value;

            return defaultValue;
        }
        /// <summary>
        /// Both the stored text and the default go through TimeSpan.Parse, so the default string
        /// passed in must be valid TimeSpan text as well.
        /// </summary>
        private static TimeSpan db_timespan(string key, string defaultValue) { var value = db_string(key, null); if (!string.IsNullOrWhiteSpace(value)) return TimeSpan.Parse(value); return TimeSpan.Parse(defaultValue); }
        /// <summary>
        /// Database boolean defaulting to false when absent or blank.
        /// </summary>
        public static bool LinkInvoiceToPrepedimento { get { return db_bool("LinkInvoiceToPrepedimento", false); } }
        public static string FTPEDICOMEXURL_Download { get { return db_string("FTPEDICOMEXURL_Download", string.Empty); } }
        public static string FTPEDICOMEXFilename_Upload { get { return db_string("FTPEDICOMEXFilename_Upload", string.Empty); } }
        public static string FTPEDICOMEXFileTextname_Upload { get { return db_string("FTPEDICOMEXFileTextname_Upload", string.Empty); } }
        public static string FTPEDICOMEXUser_Prevalidator { get { return db_string("FTPEDICOMEXUser_Prevalidator", string.Empty); } }
        public static string FTPEDICOMEXPassword_Prevalidator { get { return db_string("FTPEDICOMEXPassword_Prevalidator", string.Empty); } }
        public static string CompaniesShare { get { return db_string("CompaniesShare", string.Empty); } }
        public static string FTP_URL_UploadRecordKeeping { get { return db_string("FTP_URL_UploadRecordKeeping", string.Empty); } }
        public static int TipoTasaIVAPRV { get { return db_int("TipoTasaIVAPRV", 2); } }
        /// <summary>
        /// Read with db_int even though it is a rate, so the stored text must be a whole number;
        /// "38" gives 38, while "38.5" makes Int32.Parse throw.
        /// </summary>
        public static int TasaIVAPRV { get { return db_int("TasaIVAPRV", 38); } }
        public static string FormaPagoIVAPRV { get { return db_string("FormaPagoIVAPRV", "0"); } }
        public static int ImporteIVAPRV { get { return db_int("ImporteIVAPRV", 38); } }
        public static string IVAPRVCode { get { return db_string("IVAPRVCode", "IVA PRV"); } }
        /// <summary>
        /// Reads as true when the store has no value, unlike most database booleans here.
        /// </summary>
        public static bool CalcularTasaIVAPRV { get { return db_bool("CalcularTasaIVAPRV", true); } }
        public static string MisavoAPIURL { get { return db_string("MisavoAPIURL", string.Empty); } }
        public static string MisavoAPIToken { get { return db_string("MisavoAPIToken", string.Empty); } }
        public static string MisavoAPIURLOportuno { get { return db_string("MisavoAPIURLOportuno", string.Empty); } }
        /// <summary>
        /// Reads as false unless the store holds text that Boolean.Parse maps to true.
        /// </summary>
        public static bool AcceptUnreliableCertificates { get { return db_bool("AcceptUnreliableCertificates", false); } }
        public static string URLRutaTemporalCFDI { get { return db_string("URLRutaTemporalCFDI", string.Empty); } }
        public static int TipoTasaREC { get { return db_int("TipoTasaREC", 0); } }
        public static string FormaPagoREC { get { return db_string("FormaPagoREC", string.Empty); } }
        public static string FTPUser_SAAIM3 { get { return db_string ("FTPUser_SAAIM3", string.Empty); } }
        public static string FTPPassword_SAAIM3 { get { return db_string ("FTPPassword_SAAIM3", string.Empty); } }
        public static string FTPProtocol_SAAIM3 { get { return db_string ("FTPProtocol_SAAIM3", string.Empty); } }
        public static string FTPRKTime_SAAIM3 { get { return db_string ("FTPRKTime_SAAIM3", string.Empty); } }
        public static string FTPURL_SAAIM3 { get { return db_string ("FTPURL_SAAIM3", string.Empty); } }
        /// <summary>
        /// Database boolean, false when the key is absent or blank.
        /// </summary>
        public static bool EnviarDODAPITAWSIntegrado { get { return db_bool("EnviarDODAPITAWSIntegrado", false); } }
        public static string WSSENTDODAPITA { get { return db_string ("WSSENTDODAPITA", string.Empty); } }
        public static string WSSTATUSDODAPITA { get { return db_string ("WSSTATUSDODAPITA", string.Empty); } }
        public static string WSDELETEDODAPITA { get { return db_string ("WSDELETEDODAPITA", string.Empty); } }
        public static string WSUPDATEDODAPITA { get { return db_string ("WSUPDATEDODAPITA", string.Empty); } }
        public static string WSGENERALDODAPITA { get { return db_string("WSGENERALDODAPITA", string.Empty); } }
        public static bool CGDODAPITAWSIntegrado { get { return db_bool("CGDODAPITAWSIntegrado", false); } }
        public static string WSSENTMV { get { return db_string("WSSENTMV", string.Empty); } }
        public static string WSSTATUSMV { get { return db_string("WSSTATUSMV", string.Empty); } }
        public static string WSACUSEMV { get { return db_string("WSACUSEMV", string.Empty); } }
        public static bool AutomateRequestMVStatus { get { return db_bool("AutomateRequestMVStatus", false); } }
        /// <summary>
        /// Defaults to 0 when the store has no value for this key.
        /// </summary>
        public static int MaxIntentosRequestMVStatus { get { return db_int("MaxIntentosRequestMVStatus", 0); } }
        public static int SecondsToWaitRequestMVStatus { get { return db_int("SecondsToWaitRequestMVStatus", 0); } }
        public static int DefaultCurrencyMV { get { return db_int("DefaultCurrencyMV", 0); } }
        public static string DEFAULTIMAGE { get { return db_string("DEFAULTIMAGE", string.Empty); } }
        /// <summary>
        /// Empty-string fallback, written as "" here instead of string.Empty; the result is the
        /// same.
        /// </summary>
        public static string AccessTokenMapbox { get { return db_string("AccessTokenMapbox", ""); } }
        public static string StyleMapView { get { return db_string("StyleMapView", "mapbox://styles/mapbox/light-v10"); } }
        public static string StyleSatelliteView { get { return db_string("StyleSatelliteView", "mapbox://styles/mapbox/satellite-v9"); } }
        /// <summary>
        /// Stored and returned as a single string; nothing in this class splits or parses it.
        /// </summary>
        public static string CenterMap { get { return db_string("CenterMap", "-96, 37.8"); } }
        /// <summary>
        /// Integer default of 3 when the store has no value.
        /// </summary>
        public static int MapZoom { get { return db_int("MapZoom", 3); } }
        /// <summary>
        /// Unlike the typed db helpers there is no blank check: db_string returns a stored ""
        /// unchanged, so any stored value must be text DateTime.Parse can read.
        /// </summary>
        public static DateTime DodaPitaCCPStartdate {
            get {
                //	DB Setting
                string key = "DodaPitaCCPStartdate";
                // The fallback is DateTime.MinValue turned into text and parsed back, so the same
                // current culture is used for both steps and a missing key yields MinValue.
                var defaultDtm = DateTime.MinValue;
                return DateTime.Parse(db_string(key, defaultDtm.ToString()));
            }
        }
        /// <summary>
        /// Database string with an empty fallback, so callers receive "" when the key is missing.
        /// </summary>
        public static string TariffAccess2URL { get { return db_string("TariffAccess2URL", ""); } }

    }
}
