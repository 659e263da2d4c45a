-- SupplyTrack on MariaDB (sql_mode=MSSQL, standing in for SQL Server): the tables that the start path uses
-- (sign-in, access rights, welcome page, menu, action and error logs, scheduled tasks) and the BLL rules of
-- tests/013_BLL (discharge scenarios, pedimentos, service invoices, release configurations) and the documents the web
-- services take in (WSTransfer), in their plainest form.
-- Re-runnable: every table is created only when missing.

-- Companies, customers, suppliers... (Tipo 'C' = company)
CREATE TABLE IF NOT EXISTS GT_ENTIDADES (
  IdEntidad INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdEntidadP INT NULL,
  NumeroEntidad VARCHAR(20) NOT NULL,
  Tipo CHAR(1) NOT NULL,
  RazonSocial VARCHAR(200) NOT NULL,
  NombreCorto VARCHAR(50) NULL,
  RFC VARCHAR(20) NULL,
  Dir1 VARCHAR(200) NULL,
  Dir2 VARCHAR(200) NULL,
  Telefono1 VARCHAR(30) NULL,
  pgWeb1 VARCHAR(200) NULL,
  URLLogo VARCHAR(200) NULL,
  Contacto VARCHAR(50) NULL,           -- login of the company's contact user
  Activo TINYINT(1) NOT NULL DEFAULT 1
);

CREATE TABLE IF NOT EXISTS GT_USERS (
  Login VARCHAR(50) NOT NULL PRIMARY KEY,
  UserName VARCHAR(100) NOT NULL,
  Email VARCHAR(100) NULL,
  Telefono VARCHAR(30) NULL,
  IdiomaNotificacion VARCHAR(5) NULL,
  NumeroEmpleado VARCHAR(20) NULL,
  PasswordHash VARCHAR(100) NULL,
  Salt VARCHAR(50) NULL,
  FechaPassword DATETIME NULL,
  Active TINYINT(1) NOT NULL DEFAULT 1
);

-- Groups (profiles), the objects (pages and rights) and who may access them
CREATE TABLE IF NOT EXISTS GT_GROUPS (
  IdGroup INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Nombre VARCHAR(50) NOT NULL,
  Descripcion VARCHAR(200) NULL,
  Name VARCHAR(50) NOT NULL,
  Description VARCHAR(200) NULL,
  Code VARCHAR(20) NULL
);

CREATE TABLE IF NOT EXISTS GT_USERSXGROUPS (
  Login VARCHAR(50) NOT NULL,
  IdGroup INT NOT NULL,
  PRIMARY KEY (Login, IdGroup)
);

CREATE TABLE IF NOT EXISTS GT_OBJECTS (
  IdObject INT NOT NULL PRIMARY KEY,
  IdObjectP INT NULL,
  Type CHAR(1) NOT NULL DEFAULT 'P',   -- P page, R right
  Nombre VARCHAR(100) NOT NULL,
  Name VARCHAR(100) NOT NULL,
  Url VARCHAR(200) NULL
);

CREATE TABLE IF NOT EXISTS GT_OBJECTSXGROUPS (
  IdGroup INT NOT NULL,
  IdObject INT NOT NULL,
  PRIMARY KEY (IdGroup, IdObject)
);

CREATE TABLE IF NOT EXISTS GT_OBJECTSXUSERS (
  Login VARCHAR(50) NOT NULL,
  IdObject INT NOT NULL,
  PRIMARY KEY (Login, IdObject)
);

CREATE TABLE IF NOT EXISTS GT_USUARIOSXENTIDADES (
  Login VARCHAR(50) NOT NULL,
  IdEntidad INT NOT NULL,
  PRIMARY KEY (Login, IdEntidad)
);

-- Signed-in users (one row per session)
CREATE TABLE IF NOT EXISTS GT_USUARIOSLOGUEADOS (
  Login VARCHAR(50) NOT NULL,
  IdSession VARCHAR(100) NOT NULL,
  Ip VARCHAR(50) NULL,
  Fecha DATETIME NOT NULL,
  PRIMARY KEY (Login, IdSession)
);

CREATE TABLE IF NOT EXISTS AccessLog (
  IdAccessLog INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  [User] VARCHAR(50) NOT NULL,
  [Date] DATETIME NOT NULL,
  IP VARCHAR(50) NULL,
  IdCompany INT NULL
);

CREATE TABLE IF NOT EXISTS AppSettings (
  IdAppSettings INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  [Key] VARCHAR(100) NOT NULL UNIQUE,
  Value VARCHAR(1000) NULL,
  Description VARCHAR(500) NULL,
  Type VARCHAR(50) NULL,
  Category VARCHAR(100) NULL,
  Active TINYINT(1) NOT NULL DEFAULT 1
);

CREATE TABLE IF NOT EXISTS ConfigurationDashboard (
  Login VARCHAR(50) NOT NULL PRIMARY KEY,
  Vista VARCHAR(100) NULL,
  Menu VARCHAR(100) NULL
);

CREATE TABLE IF NOT EXISTS GeneralContent (
  IdContent INT NOT NULL,
  Culture VARCHAR(10) NOT NULL,
  Title VARCHAR(200) NULL,
  Content TEXT NULL,
  IsPrivate TINYINT(1) NOT NULL DEFAULT 0,
  PRIMARY KEY (IdContent, Culture)
);

CREATE TABLE IF NOT EXISTS WebForms (
  IdWebForm INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  WebFormName VARCHAR(200) NOT NULL UNIQUE
);

CREATE TABLE IF NOT EXISTS LogAction (
  IdLogAction INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Login VARCHAR(50) NULL,
  Id_action INT NOT NULL,
  Action_date DATETIME NOT NULL,
  Ip VARCHAR(50) NULL,
  Id_form INT NULL,
  Description VARCHAR(2000) NULL,
  IdDocument INT NULL
);

CREATE TABLE IF NOT EXISTS ErrorLog (
  IdErrorLog INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  [Date] DATETIME NOT NULL,
  Login VARCHAR(50) NULL,
  Message TEXT NULL,
  TargetSite VARCHAR(500) NULL,
  StackTrace TEXT NULL,
  URL VARCHAR(1000) NULL
);

-- Scheduled tasks that the tick (/Servicios/Tick.ashx) runs, and their logs
CREATE TABLE IF NOT EXISTS Tasks (
  IdTask INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  TaskCode VARCHAR(100) NOT NULL,
  TaskData VARCHAR(2000) NULL,
  Active TINYINT(1) NOT NULL DEFAULT 1,
  NextExecutionDateUTC DATETIME NULL,
  LastExecutionDateUTC DATETIME NULL,
  LastTickDateUTC DATETIME NULL,
  BusyStartDateUTC DATETIME NULL,
  MaxBusyMinutes DECIMAL(10,2) NULL,
  MaxErrors INT NULL,
  CountErrors INT NOT NULL DEFAULT 0,
  AdditionAmount INT NOT NULL DEFAULT 1,
  AdditionUnit VARCHAR(10) NOT NULL DEFAULT 'MIN',   -- MONTH, DAY, HOUR, MIN, SEC
  HoursRangeUTC VARCHAR(50) NULL,
  RecoverySeconds INT NOT NULL DEFAULT 0,
  StatusText VARCHAR(500) NULL,
  StatusSemaphore VARCHAR(20) NULL,
  LastExecutionError TEXT NULL,
  LastExecutionMessage TEXT NULL,
  SecondsPerBusyAvg DECIMAL(18,3) NULL,
  SecondsPerTickAvg DECIMAL(18,3) NULL
);

CREATE TABLE IF NOT EXISTS TickLog (
  IdTickLog INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  TickDateUTC DATETIME NOT NULL,
  Message TEXT NULL
);

CREATE TABLE IF NOT EXISTS TaskLog (
  IdTaskLog INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdTask INT NOT NULL,
  ExecutionDateUTC DATETIME NOT NULL,
  EndDateUTC DATETIME NULL,
  ResultMessage TEXT NULL,
  Error TINYINT(1) NULL
);

-- Files of the mass-loading processes (Application_Start resets those left in progress)
CREATE TABLE IF NOT EXISTS ProcessingFiles (
  IdProcessingFile INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ProcessStatusType VARCHAR(50) NULL,
  IdCompany INT NULL,
  IdTableByProcessType INT NULL,
  IdProcessParent INT NULL,
  UploaderUser VARCHAR(50) NULL,
  ProcessingFile LONGBLOB NULL,
  ProcessingFileLengthKB DECIMAL(18,2) NULL,
  TotalRecords INT NOT NULL DEFAULT 0,
  ProcessedRecords INT NOT NULL DEFAULT 0,
  Hits INT NOT NULL DEFAULT 0,
  Culture VARCHAR(10) NULL,
  UploadDateUTC DATETIME NULL,
  LastStatusChangedUTC DATETIME NULL,
  LastModificationDateUTC DATETIME NULL
);

-- Discharge scenarios of a company (DischargeScenarioDAL); PresetCode names the DischargeScenarioPreset a scenario
-- stands for (NULL: none)
CREATE TABLE IF NOT EXISTS DischargeScenario (
  IdScenario INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCompany INT NOT NULL,
  Name VARCHAR(100) NOT NULL,
  PresetCode VARCHAR(50) NULL,
  Active TINYINT(1) NOT NULL DEFAULT 1
);

-- Pedimentos as the SAT holds them (GLOSA files and other sources, SATPedimentoDAL): every version of a pedimento
-- (patente, numero, aduana) is a row; the newest is the one last modified
CREATE TABLE IF NOT EXISTS SAT_Pedimento (
  IdSATPedimento INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  PatenteAduanal VARCHAR(4) NOT NULL,
  NumeroPedimento VARCHAR(7) NOT NULL,
  AduanaDespacho VARCHAR(3) NOT NULL,
  ClaveDocumento VARCHAR(3) NULL,
  ClaveTipoOperacion VARCHAR(1) NULL,
  RfcContribuyente VARCHAR(13) NULL,
  DataSource CHAR(1) NOT NULL DEFAULT 'G',
  IdCompany INT NULL,
  IdGLOSAFilesLoaded INT NULL,
  FechaPago DATETIME NULL,
  Impuestos DECIMAL(18,2) NULL,
  ModifiedDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- Services a service invoice charges (CatServiceDAL)
CREATE TABLE IF NOT EXISTS CatService (
  IdService INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCompany INT NULL,
  IdAnnex INT NULL,
  ServiceNumber VARCHAR(20) NULL,
  Name VARCHAR(100) NOT NULL,
  Description VARCHAR(200) NULL,
  Active TINYINT(1) NOT NULL DEFAULT 1
);

-- Invoices (FacturaDAL): the currency the invoice is in
CREATE TABLE IF NOT EXISTS Factura (
  IdFactura INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  NumeroFactura VARCHAR(50) NULL,
  IdCompania INT NULL,
  IdMoneda INT NOT NULL,
  Estatus INT NOT NULL DEFAULT 0
);

-- Exchange rates from one currency to another (TipoCambioDAL)
CREATE TABLE IF NOT EXISTS TipoCambio (
  IdTipoCambio INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCompania INT NULL,
  IdMonedaOrigen INT NOT NULL,
  IdMonedaDestino INT NOT NULL,
  TipoDeCambio DECIMAL(18,6) NOT NULL,
  FechaInicial DATETIME NULL,
  FechaFinal DATETIME NULL
);

-- The service lines of an invoice (InvoiceServiceDetailDAL): amounts in the invoice's currency, Item numbered by tens
CREATE TABLE IF NOT EXISTS InvoiceServiceDetail (
  IdInvoiceServiceDetail INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdInvoice INT NOT NULL,
  Item INT NOT NULL,
  IdService INT NOT NULL,
  IdAnnex INT NOT NULL,
  IdCurrency INT NULL,
  Quantity DECIMAL(18,4) NOT NULL,
  UnitaryPrice DECIMAL(18,4) NOT NULL,
  Amount DECIMAL(18,4) NOT NULL,
  Tax DECIMAL(18,4) NOT NULL DEFAULT 0,
  Total DECIMAL(18,4) NOT NULL,
  TotalServiceCurrency DECIMAL(18,4) NOT NULL,
  ExchangeRate DECIMAL(18,6) NULL,
  CurrencyConversion DECIMAL(18,6) NULL,
  Comments VARCHAR(500) NULL,
  Domestic TINYINT(1) NOT NULL DEFAULT 0,
  Own TINYINT(1) NOT NULL DEFAULT 0,
  IdContract INT NULL,
  Buyer VARCHAR(50) NULL
);

-- Release (delivery) configurations (ReleaseConfigurationDAL): how many events, how much per event, between which
-- locations, for which part, from InitialDate to FinalDate (NULL: open); a location or part not given is -1
CREATE TABLE IF NOT EXISTS EC_CONFIGURACION_ENTREGA (
  IdReleaseConfiguration INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCompany INT NOT NULL,
  IdSupplierLocation INT NOT NULL DEFAULT -1,
  IdCustomerLocation INT NOT NULL DEFAULT -1,
  IdOriginLocation INT NOT NULL DEFAULT -1,
  IdDestinationLocation INT NOT NULL DEFAULT -1,
  IdPartModel INT NOT NULL DEFAULT -1,
  IdPackageSetting INT NOT NULL DEFAULT -1,
  InitialDate DATETIME NULL,
  FinalDate DATETIME NULL,
  NumberFirmEvents INT NOT NULL DEFAULT 0,
  NumberForecastEvents INT NULL,
  MaxTimeBetweenEvents DECIMAL(18,4) NOT NULL DEFAULT 0,
  UMTime VARCHAR(1) NULL,
  Prefix VARCHAR(20) NULL,
  AutomaticGenerationEvents TINYINT(1) NOT NULL DEFAULT 0,
  QuantityPerEvent DECIMAL(18,4) NOT NULL DEFAULT 0,
  Type VARCHAR(1) NULL,
  GenerateNewRelease TINYINT(1) NOT NULL DEFAULT 0,
  GenerateNumberConsecutives TINYINT(1) NOT NULL DEFAULT 0,
  Active TINYINT(1) NOT NULL DEFAULT 1
);

-- The web services: each registered address (Url) and each document type WSTransfer.DataTransfer takes (Name, with
-- its XSD and XSLT under the site), the calls (LogWebService) and what each call received and did (LogWebServiceDetail)
CREATE TABLE IF NOT EXISTS ST_WebService (
  IdWebService INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  WebServiceName VARCHAR(100) NULL,
  Name VARCHAR(50) NULL,
  Url VARCHAR(300) NULL,
  Xsd VARCHAR(200) NULL,
  Xslt VARCHAR(200) NULL,
  DisplayName VARCHAR(100) NULL,
  Active TINYINT(1) NOT NULL DEFAULT 1
);

CREATE TABLE IF NOT EXISTS LogWebService (
  Id_Log INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdWebService INT NOT NULL,
  Login VARCHAR(50) NULL,
  IP VARCHAR(50) NULL,
  Path VARCHAR(300) NOT NULL,
  Description VARCHAR(100) NULL,
  DateExecution DATETIME NOT NULL,
  Notified TINYINT(1) NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS LogWebServiceDetail (
  Id_LogDetail INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Id_Log INT NOT NULL,
  Date DATETIME NOT NULL,
  LogError TEXT NULL,
  Element LONGTEXT NULL,
  DocReference VARCHAR(100) NULL,
  DocNumber VARCHAR(100) NULL
);

-- A company's settings
CREATE TABLE IF NOT EXISTS Settings (
  IdCompany INT NOT NULL PRIMARY KEY,
  PreSubjectText VARCHAR(100) NULL,
  SendNotificacionWSSuccesful TINYINT(1) NOT NULL DEFAULT 0,
  AllowInsertEmptyRelease TINYINT(1) NOT NULL DEFAULT 0
);

-- Currencies
CREATE TABLE IF NOT EXISTS CatCurrency (
  IdCatalog INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  CodigoISO2 VARCHAR(3) NULL,
  CodigoISO3 VARCHAR(3) NOT NULL,
  Name VARCHAR(100) NULL,
  Description VARCHAR(200) NULL,
  Culture VARCHAR(5) NULL,
  Active TINYINT(1) NOT NULL DEFAULT 1
);

-- The mass-loading processes: what a processing file holds, and the tables of the PartsByProductionLine process
-- The process types a file can hold (Pag_DataMassLoading's grid: IdTableByProcessType, ProcessType)
CREATE TABLE IF NOT EXISTS TablesByProcessType (
  IdTableByProcessType INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdProcessParent INT NULL,
  ProcessType VARCHAR(50) NOT NULL,
  LayoutFile VARCHAR(200) NULL
);

-- One uploaded file of a process type inside a processing file
CREATE TABLE IF NOT EXISTS ProcessingFilesDetails (
  IdProcessingFilesDetails INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdProcessingFile INT NOT NULL,
  IdTableByProcessType INT NOT NULL,
  ProcessStatusType VARCHAR(50) NULL,
  ProcessingFile LONGBLOB NULL,
  ProcessingFileLengthKB DECIMAL(18,2) NULL,
  TotalRecords INT NOT NULL DEFAULT 0,
  ProcessedRecords INT NOT NULL DEFAULT 0,
  Hits INT NOT NULL DEFAULT 0
);

-- Materials (parts and models) of a company
CREATE TABLE IF NOT EXISTS Parte (
  IdParte INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCompania INT NOT NULL,
  NumeroParteCompania VARCHAR(50) NOT NULL,
  Tipo CHAR(1) NOT NULL DEFAULT 'P',
  DescParte VARCHAR(250) NULL,
  Activo TINYINT(1) NOT NULL DEFAULT 1
);

-- Production lines of a company
CREATE TABLE IF NOT EXISTS Line (
  IdLine INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCompany INT NOT NULL,
  Number VARCHAR(50) NOT NULL,
  Description VARCHAR(200) NULL
);

-- Parts made on each production line
CREATE TABLE IF NOT EXISTS PartsByProductionLines (
  IdPartByProductionLine INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdLine INT NOT NULL,
  IdParte INT NOT NULL,
  IdProcessingFile INT NULL
);

-- Staging rows of the PartsByProductionLine file: IsValid NULL until the process has taken the row
CREATE TABLE IF NOT EXISTS DataMassLoading_PartsByProductionLine (
  IdDataMassLoading_PartsByProductionLine INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdProcessingFile INT NOT NULL,
  LineNumber VARCHAR(50) NULL,
  MaterialNumber VARCHAR(50) NULL,
  IdLine INT NULL,
  IdParte INT NULL,
  IsValid TINYINT(1) NULL,
  LogMessage TEXT NULL
);

-- Business events and their notifications
CREATE TABLE IF NOT EXISTS ST_BusinessEvent (
  IdBusinessEvent INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ClassName VARCHAR(200) NOT NULL,      -- full name of the BusinessEventRuntime subclass
  Description VARCHAR(200) NULL,
  Active TINYINT(1) NOT NULL DEFAULT 1
);
CREATE TABLE IF NOT EXISTS ST_BusinessEventReplacement (
  IdBusinessEventReplacement INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdBusinessEvent INT NOT NULL,
  Placeholder VARCHAR(100) NOT NULL,    -- e.g. #DocumentNumber#
  DefaultValue VARCHAR(500) NULL,
  PresetValue VARCHAR(500) NULL,
  HTMLCode VARCHAR(1000) NULL,
  Description VARCHAR(200) NULL,
  Exception TINYINT(1) NOT NULL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS ST_DistributionList (
  IdDistributionList INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCompany INT NULL,
  Name VARCHAR(100) NULL,
  Active TINYINT(1) NOT NULL DEFAULT 1
);
CREATE TABLE IF NOT EXISTS ST_DistributionItem (
  IdDistributionItem INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdDistributionList INT NOT NULL,
  RecipientType VARCHAR(20) NULL,
  RecipientLogin VARCHAR(50) NULL,
  RecipientMail VARCHAR(100) NULL,
  RecipientDistributionList INT NOT NULL DEFAULT -1,
  RecipientDynamicUser INT NOT NULL DEFAULT -1,
  Active TINYINT(1) NOT NULL DEFAULT 1
);
CREATE TABLE IF NOT EXISTS ST_NotificationRecipient (
  IdNotificationRecipient INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdNotificationTemplate INT NOT NULL,
  IdDistributionList INT NOT NULL,
  IdBusinessEvent INT NULL,
  IdMilestoneConfig INT NULL,
  IdMilestoneConfigCustom INT NULL,
  IdCause INT NULL,
  IdCauseFactor INT NOT NULL DEFAULT -1,
  SenderType VARCHAR(20) NULL,          -- 'System': sent by the system, the sender's e-mail hidden
  SendEmail TINYINT(1) NOT NULL DEFAULT 1,
  SendInbox TINYINT(1) NOT NULL DEFAULT 1,
  SendUpdate TINYINT(1) NOT NULL DEFAULT 0,
  Active TINYINT(1) NOT NULL DEFAULT 1
);
CREATE TABLE IF NOT EXISTS ST_NotificationContent (
  IdNotificationContent INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdNotificationTemplate INT NOT NULL,
  Culture VARCHAR(10) NOT NULL,
  Subject VARCHAR(500) NULL,
  Body TEXT NULL,
  IsDefault TINYINT(1) NULL,
  Active TINYINT(1) NOT NULL DEFAULT 1,
  ModifiedDate DATETIME NULL
);
CREATE TABLE IF NOT EXISTS ST_NotificationBellActionText (
  IdNotificationBellActionText INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdBusinessEvent INT NOT NULL,
  Texto VARCHAR(500) NULL,
  Text VARCHAR(500) NULL
);
CREATE TABLE IF NOT EXISTS ST_MilestoneConfirmation (
  IdMilestoneConfirmation INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdMilestoneConfig INT NULL,
  IdDocumentReference INT NOT NULL
);
CREATE TABLE IF NOT EXISTS ST_DocumentReference (
  IdDocumentReference INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdPurchaseOrder INT NULL,
  IdPurchaseInvoice INT NULL,
  IdReleaseDetail INT NULL,
  IdTransportDocument INT NULL,
  IdWMS INT NULL,
  IdYMS INT NULL,
  IdAffidavit INT NULL,
  IdAffidavitDetail INT NULL,
  IdCustomForm INT NULL,
  IdCustomFormDetail INT NULL,
  IdOriginCertificate INT NULL,
  IdOriginCertificateDetail INT NULL,
  IdCargoRelease INT NULL,
  IdCargoReleaseDetail INT NULL,
  IdDepositWithdrawal INT NULL,
  IdPedimento INT NULL,
  IdPedimentoItem INT NULL,
  IdPedimentoDetail INT NULL,
  IdIncrementable INT NULL,
  IdServiceInvoice INT NULL,
  IdServiceInvoiceDetail INT NULL,
  IdLogisticInvoice INT NULL,
  IdLogistInvoiceDetail INT NULL,
  IdServicePurchaseOrder INT NULL,
  IdServicePurchaseOrderDetail INT NULL,
  IdMaxMIn INT NULL,
  IdPurchaseInvoiceDetail INT NULL,
  IdPart INT NULL,
  IdPurchaseOrderDetail INT NULL,
  IdQuote INT NULL,
  IdQuoteDetail INT NULL,
  IdPurchaseRelease INT NULL,
  IdSalesInvoice INT NULL,
  IdSalesInvoiceDetail INT NULL,
  IdSalesRelease INT NULL,
  IdSalesReleaseDetail INT NULL,
  IdSalesOrder INT NULL,
  IdSalesOrderDetail INT NULL,
  IdTransportDocumentEquipment INT NULL,
  IdTransportDocumentPacking INT NULL,
  IdConsumption INT NULL,
  IdConsumptionDetail INT NULL,
  IdWMSReceptionDetail INT NULL,
  IdYmSReceptionDetail INT NULL,
  IdShippingNotice INT NULL,
  IdUnitMeasure INT NULL,
  IdCurrency INT NULL,
  IdTransferProof INT NULL,
  IdMilestoneConfirmation INT NULL,
  IdPickupConfirmation INT NULL,
  IdPickupRequest INT NULL,
  IdPrePackingList INT NULL,
  IdMovementNotice INT NULL,
  IdMovementNoticeLocation INT NULL,
  IdPartialShipment INT NULL,
  IdListDocument INT NULL,
  IdDODA INT NULL,
  IdRemesa INT NULL,
  IdTagNumberXSerialNumberActivosFijos INT NULL,
  IdPortEntry INT NULL,
  IdCargoOrder INT NULL,
  IdShipmentTrafico INT NULL,
  IdAVC INT NULL
);

-- Releases against order lines
-- Purchase/sales order lines (OrdenDetalle, OrdenDetalleDAL): the part and the ordered quantity (CantidadUMC, in the
-- customer's unit) a release may not exceed
CREATE TABLE IF NOT EXISTS ST_PartesXOrdenCompra (
  IdPartesXOrdenCompra INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdOrden INT NOT NULL,
  Item INT NOT NULL DEFAULT 0,
  IdParte INT NOT NULL,
  CantidadUMC DECIMAL(18,4) NOT NULL DEFAULT 0
);

-- Releases (Release, ReleaseDAL): a schedule of quantities against an order line, between four locations; OrderQuantity
-- is the order line's quantity when the release was taken in (Type 'P' purchase, 'S' sales)
CREATE TABLE IF NOT EXISTS ST_Release (
  IdRelease INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCompany INT NOT NULL,
  Number VARCHAR(50) NOT NULL,
  IdOrderDetail INT NOT NULL,
  IdSupplierLocation INT NOT NULL,
  IdCustomerLocation INT NOT NULL,
  IdOriginLocation INT NOT NULL,
  IdDestinationLocation INT NOT NULL,
  IdPreviousRelease INT NOT NULL DEFAULT -1,
  IdReleaseConfiguration INT NOT NULL DEFAULT -1,
  Date DATETIME NOT NULL,
  DateMax DATETIME NULL,
  Type VARCHAR(1) NOT NULL,
  Status VARCHAR(2) NULL,
  CreationMode VARCHAR(1) NULL,
  Closed TINYINT(1) NULL,
  Accumulated DECIMAL(18,4) NOT NULL DEFAULT 0,
  OrderQuantity DECIMAL(18,4) NOT NULL DEFAULT 0,
  CreatedBy VARCHAR(50) NULL,
  DateCreated DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- The outside services' addresses and call logs (ExternalAPIBLL: ANAM; WebServiceExternalBLL: VUCEM)
-- ANAM (AVC REST API): one row a call, found by Name (ExternalAPIBLL.GetAPIId); HTTPMethod is RestSharp.Method
-- (0 GET, 1 POST, 2 PUT, 3 DELETE); TimeOut in ms (0 = RestSharp's default).
CREATE TABLE IF NOT EXISTS ExternalAPI (
  IdExternalAPI INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Name VARCHAR(100) NOT NULL UNIQUE,
  URL VARCHAR(500) NULL,
  HTTPMethod INT NOT NULL DEFAULT 0,
  Username VARCHAR(100) NULL,
  Password VARCHAR(100) NULL,
  TimeOut INT NOT NULL DEFAULT 0,
  AlwaysMultipartFormData TINYINT(1) NOT NULL DEFAULT 0
);

-- Form fields (ParameterType NULL; Value "#username"/"#password" filled by ExternalAPIParameterBLL) or the body
-- (ParameterType 4 = RestSharp.ParameterType.RequestBody: Name is the content type, the body is ExternalAPI.Data).
CREATE TABLE IF NOT EXISTS ExternalAPIParameter (
  IdExternalAPIParameter INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdExternalAPI INT NOT NULL,
  Name VARCHAR(100) NOT NULL,
  Value VARCHAR(500) NULL,
  ParameterType INT NULL
);

-- Headers (Value "#token": Prefix + the TokenByRFC.Authorization of the AVC's RFC, ExternalAPIHeaderBLL).
CREATE TABLE IF NOT EXISTS ExternalAPIHeader (
  IdExternalAPIHeader INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdExternalAPI INT NOT NULL,
  Name VARCHAR(100) NOT NULL,
  Prefix VARCHAR(50) NULL,
  Value VARCHAR(500) NULL
);

-- {N} of the URL (ExternalAPIURLParameterBLL.ReplaceValueURL: the AVC number).
CREATE TABLE IF NOT EXISTS ExternalAPIURLParameter (
  IdExternalAPIURLParameter INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdExternalAPI INT NOT NULL,
  ParameterNumber INT NOT NULL,
  ParameterName VARCHAR(100) NULL,
  ParameterValue VARCHAR(500) NULL
);

-- One row a call of ExternalAPIBLL.CallAPI (inserted before, updated after).
CREATE TABLE IF NOT EXISTS ExternalAPILog (
  IdExternalAPILog INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdExternalAPI INT NOT NULL,
  URL VARCHAR(500) NULL,
  DateSent DATETIME NULL,
  HeadersSent TEXT NULL,
  ParametersSent TEXT NULL,
  DataSent LONGTEXT NULL,
  DateResponse DATETIME NULL,
  DataResponse LONGTEXT NULL,
  ContentTypeResponse VARCHAR(200) NULL,
  HttpStatusCodeResponse INT NULL,
  HttpStatusCodeResponseDes VARCHAR(200) NULL,
  ResponseStatus INT NULL,
  ErrorMessage TEXT NULL
);

-- VUCEM (SOAP): one row a service, found by Name.
CREATE TABLE IF NOT EXISTS WebServiceExternal (
  IdWebServiceExternal INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Name VARCHAR(100) NOT NULL UNIQUE,
  URL VARCHAR(500) NULL,
  SoapAction VARCHAR(500) NULL,
  URLError VARCHAR(500) NULL,
  ElementError VARCHAR(100) NULL,
  CallForResponse TINYINT(1) NOT NULL DEFAULT 0,
  URLGetResponse VARCHAR(500) NULL,
  RootElement VARCHAR(100) NULL,
  ElementDataName VARCHAR(100) NULL,
  XsdPath VARCHAR(500) NULL,
  XsltPath VARCHAR(500) NULL,
  XsltDataPath VARCHAR(500) NULL
);

-- Read with every WebServiceExternal row (WebServiceExternalDAL.Select).
CREATE TABLE IF NOT EXISTS WebServiceExternalParameter (
  IdWebServiceExternalParameter INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdWebServiceExternal INT NOT NULL,
  Name VARCHAR(100) NOT NULL,
  Value VARCHAR(500) NULL
);

-- Read by WebServiceExternalBLL.CallWebService ({N} of URLError / URLGetResponse).
CREATE TABLE IF NOT EXISTS WebServiceExternalURLParameter (
  IdWebServiceExternalURLParameter INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdWebServiceExternal INT NOT NULL,
  ParameterNumber INT NOT NULL,
  ParameterName VARCHAR(100) NULL
);

-- One row a call of WebServiceExternalBLL.CallWebService / SATDocumentoVUCEM / PedimentoBLL.
CREATE TABLE IF NOT EXISTS WebServiceExternalLog (
  IdWebServiceExternalLog INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdWebServiceExternal INT NOT NULL,
  XMLSent LONGTEXT NULL,
  XMLResponse LONGTEXT NULL,
  XMLError LONGTEXT NULL,
  XMLCallResponse LONGTEXT NULL,
  DateSent DATETIME NULL,
  DateResponse DATETIME NULL,
  DateError DATETIME NULL,
  DateCallResponse DATETIME NULL,
  GUID VARCHAR(100) NULL
);

-- A pedimento and what its contributions are computed from and written to (PedimentoBLL.CalcularContribuciones)
CREATE TABLE IF NOT EXISTS GT_ClavesPedimento (
  IdClave INT AUTO_INCREMENT PRIMARY KEY,
  Clave VARCHAR(3) NOT NULL
);
-- a pedimento's header; IdPrepedimentoRectificado: the pedimento this one rectifies
CREATE TABLE IF NOT EXISTS GT_Prepedimento (
  IdPrepedimento INT AUTO_INCREMENT PRIMARY KEY,
  IdCompany INT NOT NULL,
  TipoOperacion INT NOT NULL,
  IdClavePedimento INT NOT NULL,
  IdPrepedimentoRectificado INT NULL,
  Rectificacion TINYINT(1) NOT NULL DEFAULT 0,
  Consolidated TINYINT(1) NOT NULL DEFAULT 0,
  FechaPresentacion DATETIME NOT NULL,
  FechaPago DATETIME NOT NULL,
  FechaOriginal DATETIME NULL
);
-- the contributions (taxes and fees) a company pays on a clave de pedimento
CREATE TABLE IF NOT EXISTS GT_Cuotas (
  IdCuota INT AUTO_INCREMENT PRIMARY KEY,
  Clave VARCHAR(20) NOT NULL,
  TipoAplicacion CHAR(1) NULL
);
CREATE TABLE IF NOT EXISTS GT_ContribucionesXClavePedimento (
  IdContribucionesXClavePedimento INT AUTO_INCREMENT PRIMARY KEY,
  IdClavePedimento INT NOT NULL,
  IdContribucion INT NOT NULL,
  IdCompany INT NOT NULL
);
CREATE TABLE IF NOT EXISTS GT_PartidasXPedimentoSAAIM3 (
  IdPartida INT AUTO_INCREMENT PRIMARY KEY,
  IdPrepedimento INT NOT NULL,
  NumeroPartida INT NOT NULL,
  IdFraccion INT NULL,
  IdFormaPago INT NULL,
  ValorAduana DECIMAL(18,2) NOT NULL DEFAULT 0,
  Tasa DECIMAL(18,4) NOT NULL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS GT_IdentificadoresXPedimento (
  IdIdentificadoresXPedimento INT AUTO_INCREMENT PRIMARY KEY,
  IdPrepedimento INT NOT NULL,
  IdPartida INT NULL,
  Identificador VARCHAR(3) NOT NULL,
  Complemento1 VARCHAR(50) NULL
);
CREATE TABLE IF NOT EXISTS GT_ContenedoresXPedimento (
  IdContenedorXPedimento INT AUTO_INCREMENT PRIMARY KEY,
  IdPrepedimento INT NOT NULL,
  NumeroContenedor VARCHAR(20) NULL
);
-- the partial shipments (partes II) of a consolidated or partial pedimento
CREATE TABLE IF NOT EXISTS GT_PartialShipment (
  IdPartialShipment INT AUTO_INCREMENT PRIMARY KEY,
  IdPrepedimento INT NOT NULL
);
-- a company's default forma de pago per contribution (NULL: the application's)
CREATE TABLE IF NOT EXISTS GT_DefaultPaymentType (
  IdDefaultPaymentType INT AUTO_INCREMENT PRIMARY KEY,
  IdCompany INT NOT NULL,
  DTA INT NULL,
  IVA INT NULL,
  IGIIGE INT NULL
);
-- the factor de actualización of a month (INPC), applied when payment is more than 30 days after presentation
CREATE TABLE IF NOT EXISTS GT_FactorActualizacion (
  Anio INT NOT NULL,
  Mes INT NOT NULL,
  Factor DECIMAL(18,4) NOT NULL,
  PRIMARY KEY (Anio, Mes)
);
-- header (IdPartida NULL) and item rates and contributions computed for a pedimento
CREATE TABLE IF NOT EXISTS GT_TasasXPedimentoSAAIM3 (
  IdTasasXPedimentoSAAIM3 INT AUTO_INCREMENT PRIMARY KEY,
  IdPrepedimento INT NOT NULL,
  IdPartida INT NULL,
  IdCuota INT NOT NULL,
  TipoTasa VARCHAR(10) NULL,
  Tasa DECIMAL(18,4) NULL,
  FormaPago VARCHAR(10) NULL
);
CREATE TABLE IF NOT EXISTS GT_ContribucionesXPedimentoSAAIM3 (
  IdContribucionesXPedimento INT AUTO_INCREMENT PRIMARY KEY,
  IdPrepedimento INT NOT NULL,
  IdPartida INT NULL,
  IdCuota INT NOT NULL,
  IdFormaPago INT NULL,
  Importe DECIMAL(18,2) NOT NULL,
  TipoTasa VARCHAR(10) NULL,
  Tasa DECIMAL(18,4) NULL
);
CREATE TABLE IF NOT EXISTS GT_BitacoraCalculoContribuciones (
  IdBitacora INT AUTO_INCREMENT PRIMARY KEY,
  IdPrepedimento INT NOT NULL,
  Login VARCHAR(50) NULL,
  Fecha DATETIME NOT NULL
);
CREATE TABLE IF NOT EXISTS GT_ActionLog (
  IdActionLog INT AUTO_INCREMENT PRIMARY KEY,
  Login VARCHAR(50) NULL,
  IdAction INT NOT NULL,
  Description VARCHAR(500) NULL,
  IdDocument INT NULL,
  Fecha DATETIME NOT NULL
);

-- Shared user controls (module 00): the port entry's package lines (PortEntryDetail, the trafic controls), the
-- storehouses of a location, the causes and dynamic actors of an exception (ExceptionUpdate), the milestone
-- configuration (MilestoneConfig_Hierarchy), a shipment's legs and equipment (ShipmentTrafico* controls, TarjetaTrafico).
CREATE TABLE IF NOT EXISTS ST_PortEntry (
  IdPortEntry INT AUTO_INCREMENT PRIMARY KEY,
  IdCompany INT NULL,
  IdShipmentTrafico INT NULL,
  Number VARCHAR(50) NULL,
  Reference VARCHAR(100) NULL,
  ArrivalDate DATETIME NULL,
  IdReceivedBy VARCHAR(50) NULL,
  MaterialDescription VARCHAR(500) NULL,
  MaterialQtyDiscr VARCHAR(5) NULL,
  GeneralComments VARCHAR(1000) NULL,
  CreationDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ModifiedDate DATETIME NULL
);
CREATE TABLE IF NOT EXISTS ST_PortEntryDetail (
  IdPortEntryDetail INT AUTO_INCREMENT PRIMARY KEY,
  IdPortEntry INT NOT NULL,
  Item INT NOT NULL DEFAULT 1,
  OriginalItem INT NOT NULL DEFAULT 1,
  IdPackingType INT NULL,               -- GT_CATALOGOS domain 27 (packing types)
  Quantity INT NOT NULL DEFAULT 0,
  IdStoreLocation INT NULL,             -- ST_Storehouse
  GrossWeightKg DECIMAL(18,4) NULL,
  GrossWeightLb DECIMAL(18,4) NULL,
  Brand VARCHAR(200) NULL,
  DamagedMaterial TINYINT(1) NOT NULL DEFAULT 0,
  DamagedMaterialComments VARCHAR(500) NULL,
  HazMat TINYINT(1) NOT NULL DEFAULT 0,
  HazMatComments VARCHAR(500) NULL,
  Divided TINYINT(1) NOT NULL DEFAULT 0,
  IdInvoiceMerchandiseTrafico INT NULL,
  IdShipmentEquipment INT NULL,
  ShipmentsNumber INT NULL,
  Transfer TINYINT(1) NULL,
  CreationDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ModifiedDate DATETIME NULL
);
CREATE TABLE IF NOT EXISTS ST_Storehouse (
  IdStorehouse INT AUTO_INCREMENT PRIMARY KEY,
  IdLocation INT NOT NULL,              -- GT_UBICACIONES
  StorehouseName VARCHAR(100) NOT NULL,
  IdStatusWMS INT NULL,
  IsDefault TINYINT(1) NOT NULL DEFAULT 0,
  Active TINYINT(1) NOT NULL DEFAULT 1
);
CREATE TABLE IF NOT EXISTS ST_Causa (
  IdCausa INT AUTO_INCREMENT PRIMARY KEY,
  IdDocumentType INT NOT NULL,          -- ST_DocumentType
  Nombre VARCHAR(200) NOT NULL,
  Name VARCHAR(200) NOT NULL,
  IdCriterioEvaluacion INT NULL,
  IsDefault TINYINT(1) NOT NULL DEFAULT 0,
  Activo TINYINT(1) NOT NULL DEFAULT 1
);
CREATE TABLE IF NOT EXISTS ST_DynamicActors (
  IdDynamicActor INT PRIMARY KEY,
  Code VARCHAR(50) NOT NULL,
  DisplayName VARCHAR(100) NOT NULL,    -- es
  DisplayNameEn VARCHAR(100) NOT NULL,
  Description VARCHAR(200) NULL,
  IsDynamicRecipient TINYINT(1) NOT NULL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS ST_DynamicActorsXDocumentType (
  IdDynamicActor INT NOT NULL,
  IdDocumentType INT NOT NULL,          -- DocumentGeneralType
  IsDefault TINYINT(1) NOT NULL DEFAULT 0,
  PRIMARY KEY (IdDynamicActor, IdDocumentType)
);
CREATE TABLE IF NOT EXISTS ST_MilestoneStatus (
  IdMilestoneStatus INT PRIMARY KEY,
  StatusCode VARCHAR(50) NOT NULL,      -- es
  StatusCodeEn VARCHAR(50) NOT NULL
);
CREATE TABLE IF NOT EXISTS ST_MilestoneConfig (
  IdMilestoneConfig INT AUTO_INCREMENT PRIMARY KEY,
  IdCompany INT NOT NULL,
  IdSupplierCustomer INT NULL,          -- GT_ENTIDADES: a configuration customised for a supplier/customer
  IdMilestoneConfigCustom INT NULL,
  Code VARCHAR(50) NOT NULL,
  Descripcion VARCHAR(200) NULL,
  Description VARCHAR(200) NULL,
  IdMilestoneStatus INT NULL,
  IdBusinessEvent INT NULL,
  IdDocumentType INT NULL,
  Consecutive INT NOT NULL DEFAULT 0,
  IsBase TINYINT(1) NOT NULL DEFAULT 1,
  Exception TINYINT(1) NOT NULL DEFAULT 0,
  Enabled TINYINT(1) NOT NULL DEFAULT 1,
  Inbound TINYINT(1) NOT NULL DEFAULT 1,
  Active TINYINT(1) NOT NULL DEFAULT 1,
  ReminderIntervalHours INT NULL,
  ModifiedDate DATETIME NULL
);
CREATE TABLE IF NOT EXISTS ST_FreightType (
  IdFreightType INT PRIMARY KEY,
  Descripcion VARCHAR(100) NOT NULL,
  Description VARCHAR(100) NOT NULL
);
CREATE TABLE IF NOT EXISTS ST_ChargeType (
  IdChargeType INT PRIMARY KEY,
  Code VARCHAR(20) NOT NULL,
  Descripcion VARCHAR(100) NOT NULL,
  Description VARCHAR(100) NOT NULL
);
CREATE TABLE IF NOT EXISTS ST_TipoCaja (
  IdTipoCaja INT PRIMARY KEY,
  Descripcion VARCHAR(100) NOT NULL,
  Description VARCHAR(100) NOT NULL
);
CREATE TABLE IF NOT EXISTS ST_CatEquipmentType (
  IdCatalog INT PRIMARY KEY,
  Code VARCHAR(20) NOT NULL,
  Descripcion VARCHAR(100) NOT NULL,
  Description VARCHAR(100) NOT NULL
);
-- A shipment's legs: shipping point to port of origin (PEPO), port of origin to port of destination (POPD), the
-- equipment from the port of destination on (Equipment), clearance dispatch dates (PDADespacho), clearance to final
-- destination (PDADF); each equipment (container, box) belongs to one leg.
CREATE TABLE IF NOT EXISTS ST_ShipmentTraficoPEPO (
  IdShipmentTraficoPEPO INT AUTO_INCREMENT PRIMARY KEY,
  IdShipmentTrafico INT NOT NULL,
  IdCarrier INT NULL,                   -- GT_ENTIDADES
  CarrierName VARCHAR(200) NULL,
  BLMasterGuide VARCHAR(50) NULL,
  BLHouseGuide VARCHAR(50) NULL,
  IdFreightPaidTo INT NULL,
  AmountFreight DECIMAL(18,4) NULL,
  IdCurrency INT NULL,                  -- CatCurrency
  IdFreightType INT NULL,               -- ST_FreightType
  Bulks INT NULL,
  GenericDescription VARCHAR(500) NULL,
  IdShippingPoint INT NULL,
  ShipmentDate DATETIME NULL,
  IdShipmentTransportType INT NULL,     -- ST_ShipmentTransportType
  IdOriginPort INT NULL,
  Linea1 VARCHAR(100) NULL,
  Linea2 VARCHAR(100) NULL,
  ArrivalPOSDate DATETIME NULL,
  IdShipperReferences INT NULL,
  CreationDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ModifiedDate DATETIME NULL
);
CREATE TABLE IF NOT EXISTS ST_ShipmentTraficoPOPD (
  IdShipmentTraficoPOPD INT AUTO_INCREMENT PRIMARY KEY,
  IdShipmentTrafico INT NOT NULL,
  IdDestinationPort INT NULL,
  ETA DATETIME NULL,
  DateArrivalPort DATETIME NULL,
  ETAPreAlert DATETIME NULL,
  DepartureDate DATETIME NULL,
  IdShipmentTransportType INT NULL,
  Transhipment TINYINT(1) NOT NULL DEFAULT 0,
  Transbordo TINYINT(1) NOT NULL DEFAULT 0,
  Linea1 VARCHAR(100) NULL,
  Linea2 VARCHAR(100) NULL,
  CreationDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ModifiedDate DATETIME NULL
);
CREATE TABLE IF NOT EXISTS ST_ShipmentTraficoEquipment (
  IdShipmentTraficoEquipment INT AUTO_INCREMENT PRIMARY KEY,
  IdShipmentTrafico INT NOT NULL,
  Transbordo TINYINT(1) NOT NULL DEFAULT 0,
  CreationDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ModifiedDate DATETIME NULL
);
CREATE TABLE IF NOT EXISTS ST_ShipmentEquipment (
  IdShipmentEquipment INT AUTO_INCREMENT PRIMARY KEY,
  IdShipmentTrafico INT NOT NULL,
  IdShipmentTraficoPEPO INT NULL,
  IdShipmentTraficoPOPD INT NULL,
  IdShipmentTraficoEquipment INT NULL,
  EquipmentNumber VARCHAR(50) NOT NULL,
  IdEquipmentType INT NULL,             -- ST_CatEquipmentType
  IdCargoType INT NULL,                 -- ST_ChargeType
  IdBoxType INT NULL,                   -- ST_TipoCaja
  CreationDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ModifiedDate DATETIME NULL
);
CREATE TABLE IF NOT EXISTS ST_ShipmentTraficoPDADespacho (
  IdShipmentTraficoPDADespacho INT AUTO_INCREMENT PRIMARY KEY,
  IdShipmentTrafico INT NOT NULL,
  BLDate DATETIME NULL,
  ApplicationDatePrevio DATETIME NULL,
  PrevioDate DATETIME NULL,
  ApplicationDateAdvance DATETIME NULL,
  WarehouseDate DATETIME NULL,
  DeconsolidationDate DATETIME NULL,
  DispatchAppointment DATETIME NULL,
  FileGLOSA DATETIME NULL,
  TransportRequirement DATETIME NULL,
  CreationDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ModifiedDate DATETIME NULL
);
CREATE TABLE IF NOT EXISTS ST_InvoiceXShipmentTrafico (
  IdInvoiceXShipmentTrafico INT AUTO_INCREMENT PRIMARY KEY,
  IdShipmentTrafico INT NOT NULL,
  IdInvoice INT NOT NULL,               -- Factura
  OrderNumber VARCHAR(200) NULL,        -- the invoice's purchase orders, comma separated
  OrderDate VARCHAR(200) NULL,
  CreationDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);
CREATE TABLE IF NOT EXISTS ST_AuditXDocumentType (
  IdAuditXDocumentType INT AUTO_INCREMENT PRIMARY KEY,
  IdShipmentTrafico INT NOT NULL,
  IdDocumentType INT NULL,              -- ST_DocumentType: the document whose audit completed the shipment's file
  Login VARCHAR(50) NULL,
  CreatedDate DATETIME NOT NULL
);
CREATE TABLE IF NOT EXISTS ST_AttachedFile (
  IdAttachedFile INT AUTO_INCREMENT PRIMARY KEY,
  DocumentType VARCHAR(50) NOT NULL,    -- document code: TRA shipment, PED port entry, CAT catalogue, ...
  DocumentID INT NOT NULL,
  IdAttachmentType INT NULL,
  FileName VARCHAR(260) NOT NULL,
  FileGUID VARCHAR(50) NULL,
  Description VARCHAR(500) NULL,
  eDocument VARCHAR(50) NULL,           -- VUCEM digitalisation number
  eDocumentDate DATETIME NULL,
  DigitalizationDate DATETIME NULL,
  Active TINYINT(1) NOT NULL DEFAULT 1,
  CreationDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);
CREATE TABLE IF NOT EXISTS ST_ShipmentTraficoPDADF (
  IdShipmentTraficoPDADF INT AUTO_INCREMENT PRIMARY KEY,
  IdShipmentTrafico INT NOT NULL,
  IdPortEntryDetail INT NOT NULL,       -- ST_PortEntryDetail: the package line sent to the final destination
  IdCargoOrder INT NULL,                -- CargoOrder
  IdCargoOrderDetail INT NULL,
  QuantityBundlesScanned INT NULL,
  ReceiptDate DATETIME NULL,
  ReceivedBy VARCHAR(100) NULL,
  EIRNumber VARCHAR(50) NULL,
  EIRDate DATETIME NULL,
  SpecialInstructions VARCHAR(1000) NULL,
  CreationDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ModifiedDate DATETIME NULL
);
CREATE TABLE IF NOT EXISTS ST_InvoiceMerchandiseTrafico (
  IdInvoiceMerchandiseTrafico INT AUTO_INCREMENT PRIMARY KEY,
  IdShipmentTrafico INT NOT NULL,
  IdInvoiceXShipmentTrafico INT NOT NULL, -- ST_InvoiceXShipmentTrafico: the invoice whose merchandise arrived
  IdShipmentEquipment INT NULL,           -- ST_ShipmentEquipment: the equipment it came in
  CreationDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);
CREATE TABLE IF NOT EXISTS FacturaDetalle (
  IdDetalleFactura INT AUTO_INCREMENT PRIMARY KEY,
  IdFactura INT NOT NULL,               -- Factura
  Item INT NOT NULL,
  IdParte INT NULL,
  CantidadUMC DECIMAL(18,4) NOT NULL DEFAULT 0,
  Bulks INT NOT NULL DEFAULT 0,
  TotalWeight DECIMAL(18,4) NOT NULL DEFAULT 0,
  IdPackageType INT NULL                -- GT_CATALOGOS domain 27
);
-- The serial numbers of an invoice line (PartModelSerialNumberDAL: an InvoiceDetail file's line, the packages' serial numbers
-- on board, the sales invoices found by serial number)
CREATE TABLE IF NOT EXISTS FacturaDetalleNumerosSerie (
  IdSerialNumber INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdDetalleFactura INT NOT NULL,
  IdParte INT NOT NULL,
  SerialNumber VARCHAR(100) NOT NULL
);
CREATE TABLE IF NOT EXISTS ST_AttachmentType (
  IdAttachmentType INT PRIMARY KEY,
  TypeKey VARCHAR(50) NOT NULL,         -- the kind of file: PortEntry, Image, ...
  DisplayName VARCHAR(100) NOT NULL,    -- es
  DisplayNameEn VARCHAR(100) NOT NULL,
  MaximumCount INT NOT NULL DEFAULT 0,
  IsCFDI TINYINT(1) NOT NULL DEFAULT 0,         -- a CFDI's XML, its PDF (module 12's CFDI load)
  IsCFDIPDF TINYINT(1) NOT NULL DEFAULT 0,
  IsSAAIM3 TINYINT(1) NOT NULL DEFAULT 0,       -- a SAAI M3 file, a payment file (module 04's transfers)
  IsPaymentFile TINYINT(1) NOT NULL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS ST_AttachmentTypeXDocument (
  IdAttachmentType INT NOT NULL,
  DocCode VARCHAR(50) NOT NULL,         -- document code: POE port entry, TRA shipment, ... (DocumentGeneralType's name)
  IdCompany INT NULL,                   -- NULL: every company
  Mandatory TINYINT(1) NOT NULL DEFAULT 0,
  NotificationDefault TINYINT(1) NOT NULL DEFAULT 0,
  PRIMARY KEY (IdAttachmentType, DocCode)
);
-- DODAs (customs transit notices, module 04): the columns the DODAModulated business event reads
CREATE TABLE IF NOT EXISTS ST_DODA (
  IdDoda INT AUTO_INCREMENT PRIMARY KEY,
  IdCompany INT NOT NULL,
  IntegrationNumber VARCHAR(50) NULL,
  TransactionNumber VARCHAR(50) NULL,
  OperationType INT NOT NULL DEFAULT 1,
  NumeroPedimento VARCHAR(50) NULL,
  IdStatusML INT NOT NULL DEFAULT 0,
  Active TINYINT(1) NOT NULL DEFAULT 1,
  FechaModulacion DATETIME NULL,
  CreatedBy VARCHAR(50) NULL,
  CreatedDateML DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);
-- The company's default for a port entry's quantity discrepancy (Y/N): SettingsDAL.SelectDiscrepancia
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS Discrepancia CHAR(1) NULL;
-- The shared report user controls (module 00: WEB/Controls/Report*.ascx and the printed documents of ImpresionDocumentos)
-- a pedimento's number, customs office, patent and entry date as the reports print them
ALTER TABLE GT_Prepedimento
  ADD COLUMN IF NOT EXISTS NumeroPedimento VARCHAR(20) NULL,
  ADD COLUMN IF NOT EXISTS IdAduanaDespacho INT NULL,
  ADD COLUMN IF NOT EXISTS ClaveAduana VARCHAR(3) NULL,
  ADD COLUMN IF NOT EXISTS IdPatente INT NULL,
  ADD COLUMN IF NOT EXISTS Patente VARCHAR(4) NULL,
  ADD COLUMN IF NOT EXISTS FechaEntrada DATETIME NULL;
-- the items of a pedimento with their invoice, part, values, current balance (temporary imports), expiry and permit
CREATE TABLE IF NOT EXISTS GT_DetallePrepedimento (
  IdDetallePrepedimento INT AUTO_INCREMENT PRIMARY KEY,
  IdPrepedimento INT NOT NULL,
  NumeroPartida INT NOT NULL,
  NumeroFactura VARCHAR(50) NULL,
  FechaFactura DATETIME NULL,
  IdParte INT NULL,
  Descripcion VARCHAR(250) NULL,
  Fraccion VARCHAR(10) NULL,
  Cantidad DECIMAL(18,4) NOT NULL DEFAULT 0,       -- UMC
  CantidadUMT DECIMAL(18,4) NOT NULL DEFAULT 0,
  SaldoActual DECIMAL(18,4) NOT NULL DEFAULT 0,
  PrecioUnitario DECIMAL(18,6) NOT NULL DEFAULT 0,
  ValorDolares DECIMAL(18,2) NOT NULL DEFAULT 0,
  ValorComercial DECIMAL(18,2) NOT NULL DEFAULT 0,
  ValorAduana DECIMAL(18,2) NOT NULL DEFAULT 0,
  FechaVencimiento DATETIME NULL,
  NumeroPermiso VARCHAR(30) NULL,                 -- Regla 8a permit (certificate) the item is charged to
  ValorDolaresPermiso DECIMAL(18,2) NULL,          -- the permit's authorized value and quantity
  CantidadPermiso DECIMAL(18,4) NULL,
  ActivoFijo TINYINT(1) NOT NULL DEFAULT 0,
  IdUMCFactura INT NULL                           -- the unit of the invoice line it came from (03's GT_AplicarDetallePrepedimento_)
);
-- the items of the pedimentos with their header and company, as the report procedures read them
CREATE OR REPLACE VIEW ST_vPartidasPedimento AS
  SELECT pp.IdPrepedimento, pp.IdCompany, e.RazonSocial AS Compania, e.RFC, pp.TipoOperacion, pp.NumeroPedimento,
         pp.ClaveAduana, pp.Patente, cp.Clave AS ClavePedimento, pp.FechaPago, pp.FechaEntrada, pp.Consolidated,
         pp.Rectificacion, pp.IdPrepedimentoRectificado, pp.FechaOriginal, d.IdDetallePrepedimento, d.NumeroPartida,
         d.NumeroFactura, d.FechaFactura, pa.NumeroParteCompania AS NumeroParte, d.Descripcion, d.Fraccion, d.Cantidad,
         d.CantidadUMT, d.SaldoActual, d.PrecioUnitario, d.ValorDolares, d.ValorComercial, d.ValorAduana,
         d.FechaVencimiento, d.NumeroPermiso, d.ValorDolaresPermiso, d.CantidadPermiso, d.ActivoFijo
  FROM GT_Prepedimento pp JOIN GT_DetallePrepedimento d ON d.IdPrepedimento = pp.IdPrepedimento
    JOIN GT_ENTIDADES e ON e.IdEntidad = pp.IdCompany
    LEFT JOIN GT_ClavesPedimento cp ON cp.IdClave = pp.IdClavePedimento
    LEFT JOIN Parte pa ON pa.IdParte = d.IdParte;
-- inventory adjustments of a part (ReportInventoryAdjustment)
CREATE TABLE IF NOT EXISTS ST_InventoryAdjustment (
  IdInventoryAdjustment INT AUTO_INCREMENT PRIMARY KEY,
  IdCompany INT NOT NULL,
  AdjustmentType VARCHAR(30) NOT NULL,
  IdPart INT NOT NULL,
  Quantity DECIMAL(18,4) NOT NULL,
  PartUnitOfMeasure VARCHAR(10) NULL,
  AdjustmentUnitOfMeasure VARCHAR(10) NULL,
  Reference VARCHAR(50) NULL,
  Explanation VARCHAR(250) NULL,
  Class VARCHAR(30) NULL,
  ModifiedDate DATETIME NOT NULL
);
-- the bill of materials of a model: component, quantity, waste and scrap, valid from/to; Standard 1 standard, 0 actual
CREATE TABLE IF NOT EXISTS ST_MaterialStructure (
  IdMaterialStructure INT AUTO_INCREMENT PRIMARY KEY,
  IdCompany INT NOT NULL,
  IdModel INT NOT NULL,
  IdPart INT NOT NULL,
  Quantity DECIMAL(18,6) NOT NULL,
  Waste DECIMAL(18,6) NOT NULL DEFAULT 0,
  Scrap DECIMAL(18,6) NOT NULL DEFAULT 0,
  Standard TINYINT(1) NOT NULL DEFAULT 1,
  StartDate DATETIME NOT NULL,
  EndDate DATETIME NULL
);
-- consumption orders: the raw material a work order (or a shipped model) consumed; Origin W work order, B BOM
CREATE TABLE IF NOT EXISTS ST_ConsumptionOrder (
  IdConsumptionOrder INT AUTO_INCREMENT PRIMARY KEY,
  IdCompany INT NOT NULL,
  WorkOrderNumber VARCHAR(50) NULL,
  IdSalesOrder INT NULL,
  SalesOrderNumber VARCHAR(50) NULL,
  IdShippingNotice INT NULL,
  IdModel INT NOT NULL,
  IdPart INT NOT NULL,
  ProductQuantity DECIMAL(18,4) NOT NULL,
  Incorporated DECIMAL(18,4) NOT NULL DEFAULT 0,
  Scrap DECIMAL(18,4) NOT NULL DEFAULT 0,
  Wastage DECIMAL(18,4) NOT NULL DEFAULT 0,
  Variance DECIMAL(18,4) NOT NULL DEFAULT 0,
  Date DATETIME NOT NULL,
  Origin CHAR(1) NULL
);
-- export invoices (Factura) discharged against pedimento items: the model shipped and the item's quantities
ALTER TABLE Factura
  ADD COLUMN IF NOT EXISTS IdCliente INT NULL,
  ADD COLUMN IF NOT EXISTS FechaFactura DATETIME NULL;
CREATE TABLE IF NOT EXISTS ST_InvoiceDischarge (
  IdInvoiceDischarge INT AUTO_INCREMENT PRIMARY KEY,
  IdFactura INT NOT NULL,
  IdModel INT NOT NULL,
  ModelQuantity DECIMAL(18,4) NOT NULL,
  IdDetallePrepedimento INT NOT NULL,
  PreviousQty DECIMAL(18,4) NOT NULL,
  Incorporado DECIMAL(18,4) NOT NULL DEFAULT 0,
  Scrap DECIMAL(18,4) NOT NULL DEFAULT 0,
  Merma DECIMAL(18,4) NOT NULL DEFAULT 0
);
-- package types (PackageTypeDAL) in each culture
CREATE TABLE IF NOT EXISTS PackageType (
  IdPackageType INT NOT NULL,
  Culture VARCHAR(5) NOT NULL,
  IdCatalogo INT NULL,
  Code VARCHAR(10) NOT NULL,
  Description VARCHAR(100) NOT NULL,
  Active TINYINT(1) NOT NULL DEFAULT 1,
  PRIMARY KEY (IdPackageType, Culture)
);
-- packages received for the buyers (ReportBuyers): tracking number, FTN, type, carrier, supplier, part, order, project
CREATE TABLE IF NOT EXISTS ST_BuyerPackage (
  IdBuyerPackage INT AUTO_INCREMENT PRIMARY KEY,
  IdCompany INT NOT NULL,
  TrackingNumber VARCHAR(50) NOT NULL,
  FTN VARCHAR(50) NULL,
  IdPackageType INT NULL,
  IdCarrier INT NULL,
  IdSupplier INT NULL,
  IdPart INT NULL,
  IdOrder INT NULL,
  OrderNumber VARCHAR(50) NULL,
  Project VARCHAR(50) NULL,
  Quantity DECIMAL(18,4) NULL,
  ImportDate DATETIME NULL
);
-- the crossing notices (avisos de cruce, AVC) printed by ReportAVC
CREATE TABLE IF NOT EXISTS AVC (
  IdAVC INT AUTO_INCREMENT PRIMARY KEY,
  IdCompany INT NOT NULL,
  NumeroAVC VARCHAR(30) NULL,
  FechaEmision DATETIME NULL,
  ClaveAduana VARCHAR(3) NULL,
  TipoOperacion VARCHAR(20) NULL,
  TipoDocumento VARCHAR(50) NULL,
  ModalidadCruce VARCHAR(50) NULL,
  TAG VARCHAR(30) NULL,
  NumeroGafete VARCHAR(30) NULL,
  Contenedor VARCHAR(30) NULL,
  Candados VARCHAR(100) NULL,
  NumeroPedimento VARCHAR(20) NULL,
  CartaPorte VARCHAR(50) NULL,
  DatosAdicionales VARCHAR(250) NULL,
  ValidacionAgencia VARCHAR(50) NULL
);
-- value manifests (manifestación de valor) sent to VUCEM: the acknowledgment (acuse) of each send
CREATE TABLE IF NOT EXISTS ST_MVDatosAcuse (
  IdMVDatosAcuse INT AUTO_INCREMENT PRIMARY KEY,
  IdNManifestacionValor INT NOT NULL,
  nombreORazonSocialSolicitante VARCHAR(200) NULL,
  rfcSolicitante VARCHAR(20) NULL,
  fechaYHoraRecepcion DATETIME NULL,
  rfcImportador VARCHAR(20) NULL,
  nombreORazonSocialImportador VARCHAR(200) NULL,
  operacion VARCHAR(30) NULL,
  eDocument VARCHAR(30) NULL,
  coves VARCHAR(500) NULL,
  selloDigitalSolicitante VARCHAR(500) NULL,
  selloDigitalVentanilla VARCHAR(500) NULL,
  cadenaOriginal VARCHAR(1000) NULL,
  Mensaje VARCHAR(500) NULL
);
-- the COVEs of a value manifest with their pedimento, values and adjustments (ReporteManifestacionValorDetalle)
CREATE TABLE IF NOT EXISTS ST_MVCove (
  IdMVCove INT AUTO_INCREMENT PRIMARY KEY,
  IdNManifestacionValor INT NOT NULL,
  COVE VARCHAR(20) NOT NULL,
  Incoterm VARCHAR(3) NULL,
  Vinculacion VARCHAR(2) NULL,
  MetodoValoracion VARCHAR(50) NULL,
  NumeroPedimento VARCHAR(20) NULL,
  Patente VARCHAR(4) NULL,
  ClaveAduana VARCHAR(3) NULL,
  Incrementables DECIMAL(18,2) NOT NULL DEFAULT 0,
  Decrementables DECIMAL(18,2) NOT NULL DEFAULT 0,
  PrecioPagado DECIMAL(18,2) NOT NULL DEFAULT 0,
  PrecioPorPagar DECIMAL(18,2) NOT NULL DEFAULT 0,
  CompensoPago DECIMAL(18,2) NOT NULL DEFAULT 0,
  FechaPago DATETIME NULL,
  FormaPago VARCHAR(30) NULL,
  Moneda VARCHAR(3) NULL,
  TipoCambio DECIMAL(18,6) NULL,
  EDocument VARCHAR(30) NULL
);
-- a partial shipment's vehicle plates and the bar code printed on its report (PartialShipmentsReport)
ALTER TABLE GT_PartialShipment
  ADD COLUMN IF NOT EXISTS Consecutivo INT NULL,
  ADD COLUMN IF NOT EXISTS PlateNumber VARCHAR(200) NULL,
  ADD COLUMN IF NOT EXISTS CodigoBarras VARCHAR(200) NULL,
  ADD COLUMN IF NOT EXISTS FechaSalida DATETIME NULL;
-- the general catalog (Catalogo): entries of a domain in each culture with their free text fields (domain 44: customs offices)
-- customs brokers' patents
-- a company's share of pedimentos with other companies (SettingsBLL string setting CompaniesShare: entity numbers)
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS CompaniesShare VARCHAR(200) NULL;
-- the document relation (relación de documentos) of pedimentos and the containers/vehicles released under it
CREATE TABLE IF NOT EXISTS ST_ListDocument (
  IdListDocument INT AUTO_INCREMENT PRIMARY KEY,
  IdCompany INT NOT NULL,
  Folio VARCHAR(30) NOT NULL,
  IdAduana INT NOT NULL,
  IdPatente INT NOT NULL,
  IdCarrier INT NULL,
  CAAT VARCHAR(20) NULL,
  OperationType CHAR(1) NOT NULL,
  ReleaseDate DATETIME NULL,
  Modulated TINYINT(1) NOT NULL DEFAULT 0,
  Login VARCHAR(50) NULL,
  ModifiedDate DATETIME NULL
);
CREATE TABLE IF NOT EXISTS ST_ListDocumentDetail (
  IdListDocumentDetail INT AUTO_INCREMENT PRIMARY KEY,
  IdListDocument INT NOT NULL,
  IdPrepedimento INT NOT NULL,
  IdContainer INT NOT NULL,               -- GT_ContenedoresXPedimento
  IdFactura INT NULL
);
-- The shared search boxes of quotes, TPS invoices, warehouse withdrawals, max/min events, ships and air/sea carriers,
-- freight quotations, insurances, pickup requests, customs broker patents and pre-packing lists
-- (SupplyTrackSearchControl): what they look a typed number up in.
-- Service quotes of a supplier (ServiceQuote, ServiceQuoteDAL): QuoteNumber the company's number, SupplierQuoteNumber
-- the supplier's; Premium 'Y'/'N'; IdOrder the order the quote is related to
CREATE TABLE IF NOT EXISTS ST_ServiceQuote (
  IdQuote INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCompany INT NOT NULL,
  QuoteNumber VARCHAR(50) NOT NULL,
  IdSupplier INT NULL,
  LocationSupplier INT NULL,
  Customer INT NULL,
  LocationCustomer INT NULL,
  IdCurrency INT NULL,
  Date DATETIME NOT NULL,
  DateStart DATETIME NULL,
  DateEnd DATETIME NULL,
  DateAuthorized DATETIME NULL,
  DateClose DATETIME NULL,
  SupplierQuoteNumber VARCHAR(50) NULL,
  SupplierQuoteDate DATETIME NULL,
  Premium CHAR(1) NOT NULL DEFAULT 'N',
  IdOrder INT NULL,
  Comments VARCHAR(500) NULL,
  Buyer VARCHAR(50) NULL
);
-- Third-party service invoices (TPSInvoice, TPSInvoiceDAL): the supplier's and customer's locations, who made it; the
-- supplier's name typed when it has no location
CREATE TABLE IF NOT EXISTS ST_TPSInvoice (
  IdTPSInvoice INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCompania INT NOT NULL,
  NumeroFactura VARCHAR(50) NOT NULL,
  FechaFactura DATETIME NULL,
  IdProveedorUbicacion INT NULL,
  IdClienteUbicacion INT NULL,
  IdEntidadElaboro INT NULL,
  IdMoneda INT NULL,
  TipoCambio DECIMAL(18,6) NOT NULL DEFAULT 1,
  FactorMoneda DECIMAL(18,6) NOT NULL DEFAULT 1,
  NoControl VARCHAR(50) NULL,
  ValorServicios DECIMAL(18,2) NOT NULL DEFAULT 0,
  Retenciones DECIMAL(18,2) NOT NULL DEFAULT 0,
  Anticipos DECIMAL(18,2) NOT NULL DEFAULT 0,
  Comentarios VARCHAR(500) NULL,
  ProveedorNombre VARCHAR(250) NULL
);
-- Warehouse withdrawals (WWithdrawal, WWithdrawalDAL) at a location, and their lines (WWithdrawalDetails; the lines of
-- one packing list make a WWithdrawalDetailGroup)
CREATE TABLE IF NOT EXISTS ST_WWithdrawal (
  IdWWithdrawal INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCompany INT NOT NULL,
  Number VARCHAR(50) NOT NULL,
  Date DATETIME NULL,
  IdLocation INT NULL,
  Login VARCHAR(50) NULL,
  IdCostCenter INT NULL,
  Remarks VARCHAR(500) NULL
);
CREATE TABLE IF NOT EXISTS ST_WWithdrawalDetails (
  IdWWithdrawalDetail INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdWWithdrawal INT NOT NULL,
  Item INT NOT NULL DEFAULT 1,
  IdPackingList INT NULL,
  IdPart INT NULL,
  IdModel INT NULL,
  IdSupplier INT NULL,
  IdCustomer INT NULL,
  IdCUM INT NULL,
  IdStatusWMS INT NULL,
  RequiredQuantity DECIMAL(18,5) NOT NULL DEFAULT 0,
  ShippedQuantity DECIMAL(18,5) NOT NULL DEFAULT 0,
  PendingQuantity DECIMAL(18,5) NOT NULL DEFAULT 0,
  MissingQuantity DECIMAL(18,5) NOT NULL DEFAULT 0,
  Remarks VARCHAR(500) NULL
);
-- Max/min replenishment events (MaxMinEvent, MaxMinEventDAL): a part/model to move from an origin to a destination
CREATE TABLE IF NOT EXISTS ST_MaxMinEvent (
  IdMaxMinEvent INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCompany INT NOT NULL,
  IdPartModel INT NULL,
  IdSupplierCustomer INT NULL,
  IdOriginLocation INT NULL,
  IdDestinationLocation INT NULL,
  Date DATETIME NULL,
  DeliveryDate DATETIME NULL,
  ShippingDate DATETIME NULL,
  RequiredQty DECIMAL(18,5) NOT NULL DEFAULT 0,
  ConfirmedQty DECIMAL(18,5) NOT NULL DEFAULT 0,
  PackingLot DECIMAL(18,5) NOT NULL DEFAULT 0,
  IdCUM INT NULL,
  IdPackage INT NULL,
  Status CHAR(1) NULL,
  IdTransportSupplier INT NULL,
  IdOrderDetail INT NULL,
  IdShippingSchedule INT NULL,
  IdRelMaxMinConfigLocation INT NULL,
  Actor VARCHAR(50) NULL,
  Remarks VARCHAR(500) NULL
);
-- Transport types of shipments and carriers (CODE: AIR, SEA, ...; ShipmentTraficoBLL reads CODE by id)
CREATE TABLE IF NOT EXISTS ST_ShipmentTransportType (
  IdShipmentTransportType INT NOT NULL PRIMARY KEY,
  CODE VARCHAR(10) NOT NULL,
  Description VARCHAR(100) NULL
);
ALTER TABLE ST_ShipmentTransportType ADD COLUMN IF NOT EXISTS DescriptionEN VARCHAR(100) NULL;  -- the English name (Description: Spanish)
-- Air and sea carriers (Carrier3, Carrier3DAL; Tipo the transport type) and the carriers' ships (Ship, ShipDAL)
CREATE TABLE IF NOT EXISTS ST_Carrier3 (
  IdCarrier3 INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCompany INT NOT NULL,
  NombreCorto VARCHAR(50) NOT NULL,
  Nombre VARCHAR(200) NULL,
  Tipo INT NOT NULL,
  UrlPage VARCHAR(200) NULL,
  Activo TINYINT(1) NOT NULL DEFAULT 1
);
CREATE TABLE IF NOT EXISTS ST_Ship (
  IdShip INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCarrier3 INT NOT NULL,
  ShipName VARCHAR(100) NOT NULL
);
-- Freight quotations (Tabulador, TabuladorDAL): a transport supplier's rates for a route, found by NumReferencia
CREATE TABLE IF NOT EXISTS GT_Tabulador (
  IdTabulador INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  NumReferencia VARCHAR(50) NOT NULL,
  IdEntidad INT NULL,
  IdProveedorTransporte INT NULL,
  IdRutaLogistica INT NULL,
  IdEquipo INT NULL,
  IdTipoCarga INT NULL,
  IdTipoTransporte INT NULL,
  IdServicio INT NULL,
  IdMoneda INT NULL,
  TiempoTransito DOUBLE NOT NULL DEFAULT 0,
  UMTiempo VARCHAR(10) NULL,
  MontoMinimo DOUBLE NOT NULL DEFAULT 0,
  TipoRango VARCHAR(10) NULL,
  Fecha DATETIME NULL,
  Activo TINYINT(1) NOT NULL DEFAULT 1,
  Valida TINYINT(1) NOT NULL DEFAULT 1,
  CreadoPor VARCHAR(50) NULL
);
-- Cargo insurances (Insurance, InsuranceDAL) of an insurance company (IdInsuranceSupplier, an entity)
CREATE TABLE IF NOT EXISTS ST_Insurance (
  IdInsurance INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCompany INT NOT NULL,
  InsuranceNumber VARCHAR(50) NOT NULL,
  Description VARCHAR(200) NULL,
  IdInsuranceSupplier INT NULL,
  InsuranceType VARCHAR(10) NULL,
  IdCurrency INT NULL,
  Percentage DECIMAL(18,5) NOT NULL DEFAULT 0,
  Minimum DECIMAL(18,2) NOT NULL DEFAULT 0,
  Quantity DECIMAL(18,2) NOT NULL DEFAULT 0,
  StartValidityDate DATETIME NULL,
  EndValidityDate DATETIME NULL,
  IncludeServices TINYINT(1) NOT NULL DEFAULT 0,
  MaterialsInvoiceNationality VARCHAR(10) NULL,
  MaterialsInvoiceType VARCHAR(10) NULL,
  IdServiceInvoice INT NULL
);
-- Pickup requests sent to a carrier (PickupRequest, PickupRequestDAL), found by their id
CREATE TABLE IF NOT EXISTS ST_PickupRequest (
  IdPickupRequest INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCompany INT NOT NULL,
  Date DATETIME NOT NULL,
  Login VARCHAR(50) NULL,
  IdSupplier INT NULL,
  IdCarrier INT NULL,
  IdLocation INT NULL,
  IdInvoice INT NULL,
  IdReleaseDetail INT NULL,
  IdCargoReleaseDetail INT NULL,
  IdMaxMinEvent INT NULL,
  IdGroup INT NULL,
  IdEvent INT NULL,
  TypeEvent CHAR(1) NULL,
  SpecialInstructions VARCHAR(500) NULL,
  Sent TINYINT(1) NOT NULL DEFAULT 0,
  Active TINYINT(1) NOT NULL DEFAULT 1
);
-- Customs brokers' / agents' patents (GT_Patentes: Numero, Tipo '1' broker, '2' agent) and the entities that hold them
-- (GT_EntidadesXPatente; a pedimento's IdPatente is IdEntidadesXPatente, as MVPedimentosBLL joins them)
CREATE TABLE IF NOT EXISTS GT_Patentes (
  IdPatente INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCompany INT NULL,
  IdEntidad INT NULL,                  -- the customs broker entity
  Numero VARCHAR(10) NOT NULL,
  Patente VARCHAR(10) NULL,            -- the number as the relation of documents shows it
  Nombre VARCHAR(200) NULL,
  CURP VARCHAR(20) NULL,
  RFC VARCHAR(20) NULL,
  Tipo CHAR(1) NOT NULL DEFAULT '1',
  IdPais INT NULL,
  Pais VARCHAR(100) NULL,
  Activo TINYINT(1) NOT NULL DEFAULT 1
);
CREATE TABLE IF NOT EXISTS GT_EntidadesXPatente (
  IdEntidadesXPatente INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdPatente INT NOT NULL,
  IdEntidad INT NOT NULL,
  Tipo CHAR(1) NULL,                   -- the type the entity holds it as (GT_TiposPatente.Code, AgregarPatentes' pick)
  Activo TINYINT(1) NOT NULL DEFAULT 1
);
-- Pre-packing lists of a supplier for a release (MLDPrePackingList, PrePackingListDAL)
CREATE TABLE IF NOT EXISTS ST_PrePackingList (
  IdPrePackingList INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCompany INT NOT NULL,
  PrePackingListNumber VARCHAR(50) NOT NULL,
  IdSupplier INT NULL,
  IdRelease INT NULL,
  CreationDate DATETIME NULL,
  Closed TINYINT(1) NOT NULL DEFAULT 0
);
-- The shared search boxes (SupplyTrackSearchControl: entity, location, part/model, invoice, BL, order, order line,
-- WMS/YMS reception, cargo release, release, pedimento) and the incoterm catalog: what they look a typed number up in.
-- The entity's city, state, country and postal code (SupplyTrackSearchEntity shows them)
ALTER TABLE GT_ENTIDADES ADD COLUMN IF NOT EXISTS Ciudad VARCHAR(100) NULL;
ALTER TABLE GT_ENTIDADES ADD COLUMN IF NOT EXISTS Estado VARCHAR(100) NULL;
ALTER TABLE GT_ENTIDADES ADD COLUMN IF NOT EXISTS Pais VARCHAR(100) NULL;
ALTER TABLE GT_ENTIDADES ADD COLUMN IF NOT EXISTS CP VARCHAR(10) NULL;
-- Locations (addresses) of an entity (Ubicacion, UbicacionDAL); YMS/WMS: a yard or warehouse location; LocationManager:
-- the login that manages the location (YMS receptions are seen by the managers of their location)
CREATE TABLE IF NOT EXISTS GT_UBICACIONES (
  IdUbicacion INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdEntidad INT NOT NULL,
  NumeroUbicacion VARCHAR(50) NOT NULL,
  Descripcion VARCHAR(200) NULL,
  Domicilio VARCHAR(300) NULL,
  Ciudad VARCHAR(100) NULL,
  Estado VARCHAR(100) NULL,
  CP VARCHAR(10) NULL,
  YMS TINYINT(1) NOT NULL DEFAULT 0,
  WMS TINYINT(1) NOT NULL DEFAULT 0,
  LocationManager VARCHAR(50) NULL,
  IdAduana INT NULL,
  Activo TINYINT(1) NOT NULL DEFAULT 1
);
-- An invoice's date, kind ('F' invoice, 'S' SCM/service), temporary number and whether it is active
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS FechaFactura DATETIME NULL;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS Tipo CHAR(1) NOT NULL DEFAULT 'F';
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS TemporaryNumber VARCHAR(50) NULL;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS Activo TINYINT(1) NOT NULL DEFAULT 1;
-- Transport documents (BL, air waybill, guide; DocumentoTransporteDAL): Guia1 is the document's number, IdTransportista
-- the carrier (an entity), IdYMSReception the yard reception it arrived in
CREATE TABLE IF NOT EXISTS ST_DocumentoTransporte (
  IdDocumentoTransporte INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCompania INT NOT NULL,
  Guia1 VARCHAR(50) NOT NULL,
  TipoTransporte VARCHAR(50) NULL,
  IdTransportista INT NULL,
  FechaSalida DATETIME NULL,
  IdYMSReception INT NULL,
  Activo TINYINT(1) NOT NULL DEFAULT 1
);
-- Incoterms (CatIncotermDAL)
CREATE TABLE IF NOT EXISTS CatIncoterm (
  IdCatalog INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Name VARCHAR(10) NOT NULL,
  Description VARCHAR(200) NULL,
  Active TINYINT(1) NOT NULL DEFAULT 1
);
-- Purchase ('P') and sales ('S') orders (Orden, OrdenDAL, OrdenCompraDAL): IdProveedor / IdCliente the supplier or
-- customer, Abierta whether lines are still open
CREATE TABLE IF NOT EXISTS ST_OrdenCompra (
  IdOrden INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCompania INT NOT NULL,
  NumeroOrden VARCHAR(50) NOT NULL,
  Tipo CHAR(1) NOT NULL DEFAULT 'P',
  IdProveedor INT NULL,
  IdCliente INT NULL,
  IdIncoterm INT NULL,
  FechaOrden DATETIME NULL,
  Abierta TINYINT(1) NOT NULL DEFAULT 1,
  Activo TINYINT(1) NOT NULL DEFAULT 1
);
-- An order line's unit price and the supplier's number of its part
ALTER TABLE ST_PartesXOrdenCompra ADD COLUMN IF NOT EXISTS PrecioUnitario DECIMAL(18,5) NOT NULL DEFAULT 0;
ALTER TABLE ST_PartesXOrdenCompra ADD COLUMN IF NOT EXISTS NumeroParteXProveedor VARCHAR(50) NULL;
-- the quantity an order line was first ordered in (ST_OrdenCompraAplicaDetalle's CantidadUMCOriginal)
ALTER TABLE ST_PartesXOrdenCompra ADD COLUMN IF NOT EXISTS CantidadUMCOriginal DECIMAL(18,4) NULL;
-- Warehouse (WMS) receptions (ReceptionDAL): the reception's number and date, at a location (a number once a location:
-- ReceptionBLL refuses a repeated one on the unique index's error)
CREATE TABLE IF NOT EXISTS Reception (
  IdReception INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCompany INT NOT NULL,
  Number VARCHAR(50) NOT NULL,
  Date DATETIME NULL,
  IdLocation INT NULL
);
CREATE UNIQUE INDEX IF NOT EXISTS IX_Reception_Number ON Reception (IdCompany, IdLocation, Number);
-- Yard (YMS) receptions (YMSReceptionDAL): found by their id, at a yard location
CREATE TABLE IF NOT EXISTS YMSReception (
  IdYMSReception INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCompany INT NOT NULL,
  Date DATETIME NULL,
  IdLocation INT NULL
);
-- Cargo releases (CargoReleaseDAL): number, date and the location the cargo is released from
CREATE TABLE IF NOT EXISTS CargoRelease (
  IdCargoRelease INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCompany INT NOT NULL,
  Number VARCHAR(50) NOT NULL,
  Date DATETIME NULL,
  IdLocation INT NULL
);
-- A pedimento's number (NumeroPedimento: year, customs, patent and consecutive) and its reference
ALTER TABLE GT_Prepedimento ADD COLUMN IF NOT EXISTS NumeroPedimento VARCHAR(30) NULL;
ALTER TABLE GT_Prepedimento ADD COLUMN IF NOT EXISTS Referencia VARCHAR(50) NULL;
-- Module 00 (shared controls): the shipments (traficos) the dashboard controls show (ShipmentTraficoBLL.SelectShipmentByID;
-- Status '1'-'8', '7.a', '7.b': the leg the shipment is on; OperationType 'I' import / 'E' export)
CREATE TABLE IF NOT EXISTS ST_ShipmentTrafico (
  IdShipmentTrafico INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  TrackingNumber VARCHAR(50) NOT NULL,
  IdCompany INT NOT NULL,
  IdOfficeLocation INT NULL,
  IdCustomsBroker INT NULL,
  IdShipmentOf INT NULL,               -- GT_ENTIDADES: who ships it
  Inbound CHAR(1) NULL,
  OperationType CHAR(1) NOT NULL,
  Status VARCHAR(5) NOT NULL DEFAULT '1',
  IsUrgent TINYINT(1) NOT NULL DEFAULT 0,
  SendNotification TINYINT(1) NOT NULL DEFAULT 0,
  CommentUrgent VARCHAR(500) NULL,
  DateUrgent DATETIME NULL,
  UserUrgent VARCHAR(50) NULL,
  ReceivedBy VARCHAR(100) NULL,
  CreatedDate DATETIME NOT NULL,
  ModifiedDate DATETIME NULL
);
-- The placeholders every notification may use besides its event's own (BusinessEventDAL.SelectGlobalReplacements)
CREATE TABLE IF NOT EXISTS ST_GlobalReplacement (
  IdGlobalReplacement INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Placeholder VARCHAR(100) NOT NULL,
  DefaultValue VARCHAR(500) NULL,
  PresetValue VARCHAR(500) NULL,
  HTMLCode VARCHAR(1000) NULL,
  Description VARCHAR(200) NULL,
  Exception TINYINT(1) NOT NULL DEFAULT 0  -- 1: only in exception notifications
);
-- Module 00 report filters (the drop-downs of the shared filter user controls) --------------------------------------
-- The general catalog: entries of a domain (IdDominio 1 countries, 3 transport types, 21 material types, 38 regímenes,
-- 44 aduanas), in Spanish (Nombre, Descripcion) and English (Name, Description); StringVar1: the entry's key
-- (the aduana's or régimen's clave, the country's ISO code)
CREATE TABLE IF NOT EXISTS GT_CATALOGOS (
  IdCatalogo INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdDominio INT NOT NULL,
  IdCatalogoP INT NULL,
  Codigo VARCHAR(50) NULL,
  Nombre VARCHAR(200) NOT NULL,
  Name VARCHAR(200) NULL,
  Descripcion VARCHAR(500) NULL,
  Description VARCHAR(500) NULL,
  StringVar1 VARCHAR(200) NULL,
  StringVar2 VARCHAR(200) NULL,
  StringVar3 VARCHAR(200) NULL,
  StringVar4 VARCHAR(200) NULL,
  Activo TINYINT(1) NOT NULL DEFAULT 1
);

-- Customs brokers' patents of a company, the entities they serve and the aduanas (GT_CATALOGOS domain 44) they clear at
CREATE TABLE IF NOT EXISTS GT_PATENTESXENTIDAD (
  IdPatente INT NOT NULL,
  IdEntidad INT NOT NULL,
  PRIMARY KEY (IdPatente, IdEntidad)
);
CREATE TABLE IF NOT EXISTS GT_ADUANASXPATENTE (
  IdPatente INT NOT NULL,
  IdAduana INT NOT NULL,
  PRIMARY KEY (IdPatente, IdAduana)
);

-- The date types a report filters on (CodigoReporte: the report) and the date intervals, per culture
-- each date type and interval under one id in every culture (a company's setting keeps the id; each culture's list shows it)
CREATE TABLE IF NOT EXISTS TiposFechaReportes (
  IdTipoFecha INT NOT NULL,
  Codigo VARCHAR(50) NOT NULL,
  CodigoReporte VARCHAR(50) NOT NULL,
  Descripcion VARCHAR(200) NOT NULL,
  Cultura VARCHAR(10) NOT NULL,
  PRIMARY KEY (IdTipoFecha, Cultura)
);
CREATE TABLE IF NOT EXISTS IntervaloFechaReportes (
  IdIntervalo INT NOT NULL,
  CodigoIntervalo VARCHAR(50) NOT NULL,
  Descripcion VARCHAR(200) NOT NULL,
  Cultura VARCHAR(10) NOT NULL,
  PRIMARY KEY (IdIntervalo, Cultura)
);
-- A company's default date type and interval of the remesas, deleted-pedimentos and fixed-assets reports
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS TipoFechaRemesa INT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS IntervaloFechaRemesa INT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS DateTypeDefaultPedimentosEliminados VARCHAR(50) NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS IntervalDefaultPedimentosEliminados VARCHAR(50) NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS DateTypeDefaultAssets VARCHAR(50) NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS IntervalDefaultAssets VARCHAR(50) NULL;

-- Material groups of a company and their descriptions per culture
CREATE TABLE IF NOT EXISTS MaterialGroup (
  IdMaterial INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCompany INT NOT NULL,
  Type CHAR(1) NULL,
  Name VARCHAR(100) NOT NULL,
  IsPartType TINYINT(1) NOT NULL DEFAULT 0,
  IdDefaultMaterial INT NULL,
  Active TINYINT(1) NOT NULL DEFAULT 1
);
CREATE TABLE IF NOT EXISTS MaterialGroupLng (
  IdMaterial INT NOT NULL,
  Culture VARCHAR(10) NOT NULL,
  Description VARCHAR(200) NULL,
  PRIMARY KEY (IdMaterial, Culture)
);

-- Locations (plants, warehouses) of an entity

-- Inventory of a company's materials by location and storage location (target and counted quantities)
CREATE TABLE IF NOT EXISTS InventoryReport (
  IdInventoryReport INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCompany INT NOT NULL,
  IdUbicacion INT NULL,
  IdPart INT NULL,
  MaterialNumber VARCHAR(50) NULL,
  StorageLocation VARCHAR(50) NULL,
  Quantity DECIMAL(18,4) NOT NULL DEFAULT 0,
  IsTargetInventoryRecord TINYINT(1) NOT NULL DEFAULT 0,
  Year INT NULL,
  Month INT NULL
);

-- Statuses of a certificate of origin, per culture
CREATE TABLE IF NOT EXISTS CertificateOriginStatus (
  IdCertificateOriginStatus INT NOT NULL,
  Culture VARCHAR(10) NOT NULL,
  Code VARCHAR(50) NOT NULL,
  PRIMARY KEY (IdCertificateOriginStatus, Culture)
);

-- The actions the action log records (LogAction.Id_action)
CREATE TABLE IF NOT EXISTS Actions (
  IdAction INT NOT NULL PRIMARY KEY,
  ActionDescription VARCHAR(100) NOT NULL
);
-- Module 00 (shared user controls): the columns the recipients and events autocompletes read, the document types
-- events relate to and the invoices of a pedimento
ALTER TABLE ST_DistributionList ADD COLUMN IF NOT EXISTS Description VARCHAR(200) NULL;
ALTER TABLE ST_DistributionList ADD COLUMN IF NOT EXISTS Type VARCHAR(10) NULL;  -- 'DL': a distribution list
ALTER TABLE ST_BusinessEvent ADD COLUMN IF NOT EXISTS EventCode VARCHAR(50) NULL;
ALTER TABLE ST_BusinessEvent ADD COLUMN IF NOT EXISTS IdDocumentType INT NULL;   -- null: not related to a document
CREATE TABLE IF NOT EXISTS ST_DocumentType (
  IdDocumentType INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Code VARCHAR(50) NOT NULL,
  Nombre VARCHAR(100) NOT NULL,
  Name VARCHAR(100) NOT NULL
);
CREATE TABLE IF NOT EXISTS FacturaXPedimento (
  IdFacturaXPrepedimento INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdFactura INT NOT NULL,
  IdPrepedimento INT NOT NULL
);
-- module 04: the invoice as the pedimento's SAAI M3 505 register declares it (GT_InsertarFacturaPedimentoSAAIM3)
ALTER TABLE FacturaXPedimento ADD COLUMN IF NOT EXISTS FechaFactura DATETIME NULL, ADD COLUMN IF NOT EXISTS Incoterm VARCHAR(5) NULL,
  ADD COLUMN IF NOT EXISTS ValorFactura DECIMAL(18,4) NULL, ADD COLUMN IF NOT EXISTS FactorMoneda DECIMAL(18,8) NULL,
  ADD COLUMN IF NOT EXISTS ValorUSD DECIMAL(18,4) NULL, ADD COLUMN IF NOT EXISTS RazonSocial VARCHAR(250) NULL,
  ADD COLUMN IF NOT EXISTS IdPaisOperacion INT NULL, ADD COLUMN IF NOT EXISTS RFCCompania VARCHAR(13) NULL;
-- The shared report controls of WEB/Controls (module 00)
-- Results of the inventory engine's discharge reconciliation (BrimelorResultReportBLL; FormResultReport, ReportResultNoDischarge):
-- the balances before and after the discharge, in USD
CREATE TABLE IF NOT EXISTS ResultReport (
  IdResultReport INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCompania INT NOT NULL,
  ReportName VARCHAR(100) NOT NULL,
  ReportDate DATETIME NOT NULL,
  Active TINYINT(1) NOT NULL DEFAULT 1,
  BalanceValueBefore DECIMAL(18,2) NOT NULL DEFAULT 0,
  BalanceQtyBefore DECIMAL(18,4) NOT NULL DEFAULT 0,
  InventoryValue DECIMAL(18,2) NOT NULL DEFAULT 0,
  FrozenInventoryValue DECIMAL(18,2) NOT NULL DEFAULT 0,
  NotFrozenInventoryValue DECIMAL(18,2) NOT NULL DEFAULT 0,
  DischargeValue DECIMAL(18,2) NOT NULL DEFAULT 0,
  BalanceValueAfter DECIMAL(18,2) NOT NULL DEFAULT 0,
  BalanceQtyAfter DECIMAL(18,4) NOT NULL DEFAULT 0,
  GAPValue DECIMAL(18,2) NOT NULL DEFAULT 0,
  TotalInventoryValue DECIMAL(18,2) NOT NULL DEFAULT 0
);
-- The pedimento lines a discharge took materials from (Discharged 1) or could not cover (Discharged 0)
-- (ReportResultDischarge, ReportResultNoDischarge). TipoOperacion 1 import, 2 export; TipoFiltro 'T' transfer
-- (CTM), 'F' domestic sales; TypeD 'D' destruction; Regula 'R' regularized
CREATE TABLE IF NOT EXISTS ResultReportItem (
  IdResultReportItem INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdResultReport INT NULL,
  IdCompania INT NOT NULL,
  TipoOperacion INT NOT NULL,
  TipoFiltro CHAR(1) NULL,
  TypeD CHAR(1) NULL,
  Regula CHAR(1) NULL,
  Patente VARCHAR(4) NULL,
  NumeroPedimento VARCHAR(7) NULL,
  Aduana VARCHAR(3) NULL,
  Clave VARCHAR(3) NULL,
  Fraccion VARCHAR(10) NULL,
  Material VARCHAR(50) NULL,
  FolioCTM VARCHAR(50) NULL,
  FechaPago DATETIME NULL,
  Cantidad DECIMAL(18,4) NOT NULL DEFAULT 0,
  CantidadDescargada DECIMAL(18,4) NOT NULL DEFAULT 0,
  ValorDolares DECIMAL(18,2) NOT NULL DEFAULT 0,
  Discharged TINYINT(1) NOT NULL DEFAULT 1
);
-- The invoice lines of a pedimento (SAT_Pedimento): the pedimento reports (invoices, values audit, export,
-- dictamen, balances, inventory movements and balances) read them
CREATE TABLE IF NOT EXISTS SAT_PedimentoFactura (
  IdSATPedimentoFactura INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdSATPedimento INT NOT NULL,
  NumeroFactura VARCHAR(50) NOT NULL,
  FechaFactura DATETIME NULL,
  UUID VARCHAR(50) NULL,
  IdParte INT NULL,
  NumeroParte VARCHAR(50) NULL,
  Descripcion VARCHAR(250) NULL,
  Marca VARCHAR(50) NULL,
  Modelo VARCHAR(50) NULL,
  SubModelo VARCHAR(50) NULL,
  NumeroSerie VARCHAR(50) NULL,
  Proveedor VARCHAR(150) NULL,
  IdProveedor INT NULL,
  PaisOrigen VARCHAR(3) NULL,
  Fraccion VARCHAR(10) NULL,
  Cantidad DECIMAL(18,4) NOT NULL DEFAULT 0,
  CantidadDescargada DECIMAL(18,4) NOT NULL DEFAULT 0,
  UMC VARCHAR(10) NULL,
  PrecioUnitario DECIMAL(18,4) NOT NULL DEFAULT 0,
  ValorDolares DECIMAL(18,2) NOT NULL DEFAULT 0,
  ValorAduana DECIMAL(18,2) NOT NULL DEFAULT 0,
  PesoBruto DECIMAL(18,4) NULL,
  PesoNeto DECIMAL(18,4) NULL
);
-- Changes of a material's quantity on work orders (ReportMaterialVariance)
CREATE TABLE IF NOT EXISTS MaterialVariance (
  IdMaterialVariance INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCompany INT NOT NULL,
  IdPart INT NOT NULL,
  WorkOrder VARCHAR(50) NULL,
  Quantity DECIMAL(18,4) NOT NULL,
  UnitOfMeasure VARCHAR(10) NULL,
  ModifiedDate DATETIME NOT NULL
);
-- The actual bill of materials of a model on a sales order (MaterialStructureActualBLL; ReportMaterialStructure)
CREATE TABLE IF NOT EXISTS MaterialStructureActual (
  IdMaterialStructureActual INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCompany INT NOT NULL,
  IdModel INT NOT NULL,
  IdSalesOrder INT NULL,
  SalesOrder VARCHAR(50) NULL,
  SalesOrderItem VARCHAR(20) NULL,
  IdPart INT NOT NULL,
  Identifier VARCHAR(50) NULL,
  RequiredQty DECIMAL(18,6) NOT NULL DEFAULT 0,
  ScrapQty DECIMAL(18,6) NOT NULL DEFAULT 0,
  WasteQty DECIMAL(18,6) NOT NULL DEFAULT 0,
  UnitOfMeasure VARCHAR(10) NULL,
  StartDate DATETIME NULL,
  EndDate DATETIME NULL
);
-- Cargo orders (CargoOrderDAL) and the invoices they carry (ReporteOrdenCarga, the cargo order pages)
CREATE TABLE IF NOT EXISTS CargoOrder (
  IdCargoOrder INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCompany INT NOT NULL,
  CargoOrderNumber VARCHAR(50) NOT NULL,
  OperationType CHAR(1) NULL,
  IdShipmentTransportType INT NOT NULL DEFAULT -1,
  IdOfficeLocation INT NOT NULL DEFAULT -1,
  Carrier VARCHAR(150) NULL,
  Operator VARCHAR(100) NULL,
  PlatesVehicle VARCHAR(20) NULL,
  EquipmentNumber VARCHAR(50) NULL,
  GuideNumber VARCHAR(50) NULL,
  BillTo CHAR(1) NULL,
  DeliverTo CHAR(1) NULL,
  DeliverInstructions VARCHAR(500) NULL,
  CreationDate DATETIME NULL,
  OutDate DATETIME NULL
);
CREATE TABLE IF NOT EXISTS CargoOrderDetail (
  IdCargoOrderDetail INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCargoOrder INT NOT NULL,
  NumeroFactura VARCHAR(50) NOT NULL,
  Bultos INT NOT NULL DEFAULT 0,
  PesoBruto DECIMAL(18,4) NOT NULL DEFAULT 0,
  Valor DECIMAL(18,2) NOT NULL DEFAULT 0
);
-- The standard bill of materials: the parts (or models) a model is made of, valid from StartDate to EndDate
-- (MaterialStructureDAL; ReportMaterialStructure and the BOM pages)
CREATE TABLE IF NOT EXISTS MaterialStructure (
  IdMaterialStructure INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCompany INT NOT NULL,
  IdPartModelParent INT NOT NULL,
  IdPartModel INT NOT NULL,
  Item INT NULL,
  RequiredQty DECIMAL(18,6) NOT NULL DEFAULT 0,
  ScrapQty DECIMAL(18,6) NOT NULL DEFAULT 0,
  WasteQty DECIMAL(18,6) NOT NULL DEFAULT 0,
  IdUM INT NULL,
  StartDate DATETIME NOT NULL,
  EndDate DATETIME NULL
);
-- General catalogues by domain (CatalogoDAL): units of measure, countries and the other lists (IdDominio 1: countries)
-- Customs brokers' patents a company works with (IdEntidad: the broker) and the customs offices of each patent
-- (clsEntidad.ConsultarPatentes / ConsultarAduanasXPatente; BalanceReport and the customs pages)
-- The kinds of balance report (Tipo_ReporteSaldoDAL; BalanceReport), by culture
CREATE TABLE IF NOT EXISTS Tipo_ReporteSaldo (
  IdTipoReporteSaldos INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Codigo VARCHAR(10) NOT NULL,
  Descripcion VARCHAR(100) NOT NULL,
  Cultura VARCHAR(10) NOT NULL
);
-- Module 06 (discharges), shared with the invoice pages: an invoice item's unit (IdUMC) and what the discharge engine
-- has not discharged of it yet (CantidadActual, NULL before a discharge), the express synchronization windows a
-- discharge or rollback runs in (SyncWindow.Express) and the invoice types
ALTER TABLE FacturaDetalle
  ADD COLUMN IF NOT EXISTS IdUMC INT NOT NULL DEFAULT 102,
  ADD COLUMN IF NOT EXISTS CantidadActual DECIMAL(18,4) NULL;
CREATE TABLE IF NOT EXISTS ST_SyncWindow (
  IdSyncWindow INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCompany INT NOT NULL,
  Responsible VARCHAR(50) NULL,
  Status VARCHAR(20) NOT NULL,
  RequestDataBaseControlBy CHAR(1) NULL,
  OpenDate DATETIME NOT NULL,
  CloseDate DATETIME NULL
);
CREATE TABLE IF NOT EXISTS CatInvoiceType (
  IdCatalog INT NOT NULL,              -- one id a code (an entity's IdDefaultInvoiceType)
  Code CHAR(1) NOT NULL,
  Culture VARCHAR(5) NOT NULL,
  Name VARCHAR(100) NOT NULL,
  PRIMARY KEY (Code, Culture)
);
-- Module 08: a company's cost centers, ledger and sub-ledger accounts and petitioners (CostCenterDAL, LedgerAccountDAL,
-- SubLedgerAccountDAL, PetitionerDAL), the filters of the purchase order search
CREATE TABLE IF NOT EXISTS CostCenter (
  IdCostCenter INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCompany INT NOT NULL,
  CostCenterNumber VARCHAR(50) NOT NULL,
  Description VARCHAR(200) NULL
);
CREATE TABLE IF NOT EXISTS LedgerAccount (
  IdLedgerAccount INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCompany INT NOT NULL,
  Number VARCHAR(50) NOT NULL,
  Active TINYINT(1) NOT NULL DEFAULT 1
);
CREATE TABLE IF NOT EXISTS SubLedgerAccount (
  IdSubLedgerAccount INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdLedgerAccount INT NOT NULL,
  IdCostCenter INT NULL,
  IdCompany INT NOT NULL,
  Number VARCHAR(50) NOT NULL,
  Active TINYINT(1) NOT NULL DEFAULT 1
);
CREATE TABLE IF NOT EXISTS Petitioner (
  IdPetitioner INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCompany INT NOT NULL,
  Code VARCHAR(50) NULL,
  Name VARCHAR(200) NOT NULL,
  Active TINYINT(1) NOT NULL DEFAULT 1
);
-- Module 08: a release's events (ReleaseDetailDAL): the date and quantity scheduled, the running total, firm or forecast,
-- and what was confirmed and received of it
CREATE TABLE IF NOT EXISTS ST_ReleaseDetail (
  IdReleaseDetail INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdRelease INT NOT NULL,
  IdReleaseDetailP INT NOT NULL DEFAULT -1,   -- the event a confirmation belongs to (-1: an event)
  Item INT NOT NULL DEFAULT 0,
  Date DATETIME NOT NULL,
  Quantity DECIMAL(18,4) NOT NULL DEFAULT 0,
  Accumulated DECIMAL(18,4) NOT NULL DEFAULT 0,
  Firm TINYINT(1) NOT NULL DEFAULT 1,
  Status VARCHAR(2) NULL,
  ConfirmedQuantity DECIMAL(18,4) NOT NULL DEFAULT 0,
  ReceivedQuantity DECIMAL(18,4) NOT NULL DEFAULT 0,
  CreatedBy VARCHAR(50) NULL,
  DateCreated DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- Module 04: each customs broker's FTP server and folders (Pag_CustomBrokerConfigFTP), which the partial shipments'
-- X30 files are sent to (MAINX30BLL); Protocolo 1 FTP, 2 SFTP, 3 FTPS
CREATE TABLE IF NOT EXISTS ST_CustomBrokerConfigFTP (
  IdCustomBrokerConfigFTP INT AUTO_INCREMENT PRIMARY KEY,
  IdEntidadDespacho INT NOT NULL,
  IdCompany INT NOT NULL,
  URLServerFTP VARCHAR(250) NULL,
  UserFTP VARCHAR(50) NULL,
  PasswordFTP VARCHAR(100) NULL,
  UploadDirectory VARCHAR(250) NULL,
  ResponseDirectory VARCHAR(250) NULL,
  Protocolo INT NOT NULL DEFAULT 1
);

-- Module 04: the companies' e.firma (FIEL) with their VUCEM web-service password and their ANAM user, which sign
-- value manifests and COVEs and ask ANAM for tokens (Pag_TokenANAM, Pag_ValueManifestByPed)
CREATE TABLE IF NOT EXISTS ST_FIEL (
  IdFIEL INT AUTO_INCREMENT PRIMARY KEY,
  IdCompany INT NOT NULL,
  RFC VARCHAR(20) NOT NULL,
  Name VARCHAR(200) NULL,
  Code VARCHAR(50) NULL,
  KeyFile LONGBLOB NULL,
  KeyFileName VARCHAR(200) NULL,
  CertificateFile LONGBLOB NULL,
  CertificateFileName VARCHAR(200) NULL,
  Password VARCHAR(100) NULL,
  PasswordWS VARCHAR(200) NULL,
  CIECUser VARCHAR(50) NULL,
  CIECPassword VARCHAR(100) NULL,
  ANAMUser VARCHAR(50) NULL,
  ANAMPassword VARCHAR(100) NULL,
  TipoFiguraImpo INT NOT NULL DEFAULT 0,
  TipoFiguraExpo INT NOT NULL DEFAULT 0,
  IndustriaAutomotriz TINYINT(1) NOT NULL DEFAULT 0,
  Active TINYINT(1) NOT NULL DEFAULT 1,
  LoginModified VARCHAR(50) NULL,
  DateModified DATETIME NULL
);
-- ANAM's tokens by RFC (TokenByRFCBLL): the active one is sent as "Authorization: Bearer" on the AVC calls
CREATE TABLE IF NOT EXISTS ST_TokenByRFC (
  IdTokenByRFC INT AUTO_INCREMENT PRIMARY KEY,
  IdRFC INT NULL,
  RFC VARCHAR(20) NOT NULL,
  Authorization VARCHAR(500) NULL,
  Token_Type VARCHAR(50) NULL,
  InitDate DATETIME NULL,
  FinalDate DATETIME NULL,
  RequiredBy VARCHAR(50) NULL,
  Active TINYINT(1) NOT NULL DEFAULT 1,
  CreationDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ModifiedDate DATETIME NULL
);
-- The frequencies of scheduled sends and reports (FrequencyReport: 1 days, 2 weeks, 3 months), per culture
CREATE TABLE IF NOT EXISTS ST_ReportFrecuencyType (
  IdReportFrecuencyType INT NOT NULL,
  Culture VARCHAR(10) NOT NULL,
  FrecuencyName VARCHAR(50) NOT NULL,
  FrecuencyDescription VARCHAR(200) NULL,
  PRIMARY KEY (IdReportFrecuencyType, Culture)
);

-- Module 04: the crossing notices as Pag_SearchAVC and ANAM's calls (AVCBLL) keep them: aduana and patents, the
-- FIEL that signs, their ANAM and SupplyTrack (ML) statuses, and their pedimentos (AVCDetalle)
ALTER TABLE AVC ADD COLUMN IF NOT EXISTS IdAduana INT NULL;
ALTER TABLE AVC ADD COLUMN IF NOT EXISTS IdPatente INT NULL;
ALTER TABLE AVC ADD COLUMN IF NOT EXISTS IdRFCFirma INT NULL;
ALTER TABLE AVC ADD COLUMN IF NOT EXISTS IdTipoDocumento INT NULL;
ALTER TABLE AVC ADD COLUMN IF NOT EXISTS IdModalidadCruce INT NULL;
ALTER TABLE AVC ADD COLUMN IF NOT EXISTS IdLastStatusANAMAVC INT NULL;
ALTER TABLE AVC ADD COLUMN IF NOT EXISTS IdLastStatusAVCML INT NULL;
ALTER TABLE AVC ADD COLUMN IF NOT EXISTS IdLastMessage INT NULL;
ALTER TABLE AVC ADD COLUMN IF NOT EXISTS FastID VARCHAR(30) NULL;
ALTER TABLE AVC ADD COLUMN IF NOT EXISTS FechaVigencia DATETIME NULL;
ALTER TABLE AVC ADD COLUMN IF NOT EXISTS Consolidated TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE AVC ADD COLUMN IF NOT EXISTS ModifiedDate DATETIME NULL;
CREATE TABLE IF NOT EXISTS AVCDetalle (
  IdAVCDetail INT AUTO_INCREMENT PRIMARY KEY,
  IdAVC INT NOT NULL,
  IdPedimento INT NULL,
  IdTypePedimentoAVC INT NULL,
  NumPedimento VARCHAR(30) NULL,
  Patente VARCHAR(10) NULL,
  RFC VARCHAR(20) NULL,
  EDocument VARCHAR(30) NULL,
  Consecutivo INT NULL,
  Llave VARCHAR(100) NULL,
  Plazo INT NULL,
  Action CHAR(1) NULL,
  ModifiedDate DATETIME NULL
);
-- the crossing modes, the SupplyTrack statuses of an AVC (NEWNS new not sent, MODNS changed not sent, SENTD sent...)
-- and ANAM's answers about it
CREATE TABLE IF NOT EXISTS ModalidadCruce (
  IdModalidadCruce INT NOT NULL PRIMARY KEY,
  Code VARCHAR(10) NOT NULL,
  Descripcion VARCHAR(100) NOT NULL,
  Description VARCHAR(100) NULL
);
CREATE TABLE IF NOT EXISTS StatusAVCML (
  IdStatusAVCML INT NOT NULL PRIMARY KEY,
  Code VARCHAR(10) NOT NULL,
  Description VARCHAR(100) NOT NULL,
  Active TINYINT(1) NOT NULL DEFAULT 1
);
-- the status in English (Pag_SearchAVC in en-US)
ALTER TABLE StatusAVCML ADD COLUMN IF NOT EXISTS DescriptionEn VARCHAR(100) NULL;
CREATE TABLE IF NOT EXISTS StatusANAMAVC (
  IdStatusANAMAVC INT AUTO_INCREMENT PRIMARY KEY,
  IdAVC INT NOT NULL,
  NumeroAVC VARCHAR(30) NULL,
  Code VARCHAR(30) NULL,
  Status VARCHAR(100) NULL,
  UrlDetail VARCHAR(300) NULL,
  JsonGetAVC TEXT NULL,
  Active TINYINT(1) NOT NULL DEFAULT 1,
  CreationDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ModifiedDate DATETIME NULL
);

-- Module 04: the SAAI M3 files generated for a pedimento (RelatedFilesSAAIM3ToPedimentoBLL: Pag_GenerateValidationFile,
-- the Prepedimento page) with the validator's answer, and the scheduled sends of the NAD files (Pag_SendNADFileFTP,
-- ScheduleBLL's task)
CREATE TABLE IF NOT EXISTS GT_RelatedFilesSAAIM3ToPedimento (
  IdRelatedFilesSAAIM3ToPedimento INT AUTO_INCREMENT PRIMARY KEY,
  IdPrepedimento INT NOT NULL,
  FileNameGenerated VARCHAR(100) NOT NULL,
  SendDate DATETIME NOT NULL,
  Error TINYINT(1) NOT NULL DEFAULT 0,
  XmlValidatorResponse TEXT NULL,
  SATResponse TEXT NULL
);
CREATE TABLE IF NOT EXISTS ST_Schedule (
  IdSchedule INT AUTO_INCREMENT PRIMARY KEY,
  IdCompany INT NOT NULL,
  IdFrecuencyType INT NOT NULL,
  EachValue INT NOT NULL DEFAULT 1,
  FrecuencyValues VARCHAR(20) NULL,
  ExecutionHour INT NOT NULL DEFAULT 0,
  ExecutionMinute INT NOT NULL DEFAULT 0,
  ExecutionTimeZoneUTC VARCHAR(10) NULL,
  StartDateUTC DATETIME NULL,
  EndDateUTC DATETIME NULL,
  LastExecutionUTC DATETIME NULL,
  NextExecutionUTC DATETIME NULL,
  Parameters VARCHAR(2000) NULL,
  Active TINYINT(1) NOT NULL DEFAULT 1
);

-- Module 04: the prevalidator's FTP (PedimentoBLL.UploadStreamToFTP / DownloadFileFromFTP: the SAAI M3 files sent and
-- the validator's answers, <file>.err) in the company's settings, and the validator's error catalogue
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS SFTPValidatorUpload_UseFTP TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS SFTPValidatorDownload_UseFTP TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS FTPValidatorURL_Upload VARCHAR(250) NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS FTPValidatorURL_Download VARCHAR(250) NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS FTPUser_Prevalidator VARCHAR(50) NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS FTPPassword_Prevalidator VARCHAR(100) NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS FolderPaymentFile VARCHAR(100) NULL;
CREATE TABLE IF NOT EXISTS GT_ValidatorErrorCatalog (
  IdValidatorErrorCatalog INT AUTO_INCREMENT PRIMARY KEY,
  RegisterNumber VARCHAR(3) NOT NULL,
  RegisterField VARCHAR(2) NOT NULL,
  ErrorType INT NOT NULL,
  ErrorCode VARCHAR(2) NOT NULL,
  ErrorDescription VARCHAR(300) NOT NULL
);

-- Module 04: the DODA's columns that Pag_SearchDODA and Pag_DODA search and show
ALTER TABLE ST_DODA ADD COLUMN IF NOT EXISTS IdOriginalDODA INT NULL;
ALTER TABLE ST_DODA ADD COLUMN IF NOT EXISTS ManualTransactionNumber TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE ST_DODA ADD COLUMN IF NOT EXISTS IdRFCFirma INT NULL;
ALTER TABLE ST_DODA ADD COLUMN IF NOT EXISTS TransporteID VARCHAR(30) NULL;
ALTER TABLE ST_DODA ADD COLUMN IF NOT EXISTS CAAT VARCHAR(20) NULL;
ALTER TABLE ST_DODA ADD COLUMN IF NOT EXISTS FastID VARCHAR(30) NULL;
ALTER TABLE ST_DODA ADD COLUMN IF NOT EXISTS DespachoAduanero VARCHAR(50) NULL;
ALTER TABLE ST_DODA ADD COLUMN IF NOT EXISTS NumeroGafeteUnico VARCHAR(30) NULL;
ALTER TABLE ST_DODA ADD COLUMN IF NOT EXISTS IsDODA TINYINT(1) NOT NULL DEFAULT 1;
ALTER TABLE ST_DODA ADD COLUMN IF NOT EXISTS Sent TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE ST_DODA ADD COLUMN IF NOT EXISTS Modified TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE ST_DODA ADD COLUMN IF NOT EXISTS IdStatusSAT INT NULL;
ALTER TABLE ST_DODA ADD COLUMN IF NOT EXISTS IdPatent INT NULL;
ALTER TABLE ST_DODA ADD COLUMN IF NOT EXISTS IdCustoms INT NULL;
ALTER TABLE ST_DODA ADD COLUMN IF NOT EXISTS IdSection INT NULL;
ALTER TABLE ST_DODA ADD COLUMN IF NOT EXISTS IdCarrier INT NULL;
ALTER TABLE ST_DODA ADD COLUMN IF NOT EXISTS IdTransportType INT NULL;
ALTER TABLE ST_DODA ADD COLUMN IF NOT EXISTS FechaEmision DATETIME NULL;
ALTER TABLE ST_DODA ADD COLUMN IF NOT EXISTS ModifiedDateML DATETIME NULL;
-- Module 10: the invoice header and line columns the invoice forms write (the lite invoice, the items popups):
-- Compra 1 purchase / 0 sale, the supplier's, customer's and destination's entities and locations, IndicadorEstado
-- O open / C closed / F cancelled, Status the authorization ('0' pending, '1' authorized), ModoCreacion F by hand
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS Compra TINYINT(1) NOT NULL DEFAULT 1;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS IdProveedor INT NULL;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS IdUbicacionProveedor INT NULL;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS IdUbicacionCliente INT NULL;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS IdUbicacion INT NULL;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS IdEntidadDestino INT NULL;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS IdUbicacionCompania INT NULL;
-- the incoterm's place (ST_AplicaFactura's IdLugarIncoterm: the location OldFacturas gives it)
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS IdLugarIncoterm INT NULL;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS IdIncoterm INT NULL;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS FactorMoneda DECIMAL(18,6) NOT NULL DEFAULT 1;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS TipoCambio DECIMAL(18,6) NOT NULL DEFAULT 1;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS Fletes DECIMAL(18,4) NOT NULL DEFAULT 0;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS Seguros DECIMAL(18,4) NOT NULL DEFAULT 0;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS Embalajes DECIMAL(18,4) NOT NULL DEFAULT 0;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS OtrosIncrementables DECIMAL(18,4) NOT NULL DEFAULT 0;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS Anticipos DECIMAL(18,4) NOT NULL DEFAULT 0;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS ValorSeguros DECIMAL(18,4) NOT NULL DEFAULT 0;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS Retenciones DECIMAL(18,4) NOT NULL DEFAULT 0;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS TotalGrossWeight DECIMAL(18,4) NOT NULL DEFAULT 0;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS TotalNetWeight DECIMAL(18,4) NOT NULL DEFAULT 0;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS Observaciones VARCHAR(1000) NULL;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS NoControl VARCHAR(50) NULL;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS UUID VARCHAR(50) NULL;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS EDocument VARCHAR(50) NULL;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS RefServicioAlmacen VARCHAR(50) NULL;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS NumeroExportadorAutorizado VARCHAR(50) NULL;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS FungeCertificadoOrigen TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS SentCity TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS SentState TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS IdCompanyShipper INT NULL;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS IdDeliverTo INT NULL;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS IndicadorEstado CHAR(1) NOT NULL DEFAULT 'O';
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS Status CHAR(1) NOT NULL DEFAULT '0';
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS ModoCreacion CHAR(1) NOT NULL DEFAULT 'F';
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS Login VARCHAR(50) NULL;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS CreationDate DATETIME NULL;
ALTER TABLE FacturaDetalle ADD COLUMN IF NOT EXISTS IdUMC INT NULL;
ALTER TABLE FacturaDetalle ADD COLUMN IF NOT EXISTS PrecioUnitario DECIMAL(18,6) NOT NULL DEFAULT 0;
ALTER TABLE FacturaDetalle ADD COLUMN IF NOT EXISTS Importe DECIMAL(18,4) NOT NULL DEFAULT 0;
ALTER TABLE FacturaDetalle ADD COLUMN IF NOT EXISTS Impuesto DECIMAL(18,4) NOT NULL DEFAULT 0;
ALTER TABLE FacturaDetalle ADD COLUMN IF NOT EXISTS ValorAgregadoUnitario DECIMAL(18,6) NOT NULL DEFAULT 0;
ALTER TABLE FacturaDetalle ADD COLUMN IF NOT EXISTS Total DECIMAL(18,4) NOT NULL DEFAULT 0;
ALTER TABLE FacturaDetalle ADD COLUMN IF NOT EXISTS NetWeight DECIMAL(18,4) NOT NULL DEFAULT 0;
ALTER TABLE FacturaDetalle ADD COLUMN IF NOT EXISTS Descripcion VARCHAR(250) NULL;
ALTER TABLE FacturaDetalle ADD COLUMN IF NOT EXISTS DescripcionEN VARCHAR(250) NULL;
ALTER TABLE FacturaDetalle ADD COLUMN IF NOT EXISTS IdFraccion INT NULL;
ALTER TABLE FacturaDetalle ADD COLUMN IF NOT EXISTS ReleaseNumber VARCHAR(50) NULL;  -- module 10: the release number typed on an OldFacturas line
-- Module 10: an invoice's amounts (FacturaCompraBLL.CalculateInvoice) and its service lines (FacturaDetalleServicioDAL)
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS ValorMateriales DECIMAL(18,4) NOT NULL DEFAULT 0;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS ValorServicios DECIMAL(18,4) NOT NULL DEFAULT 0;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS Subtotal DECIMAL(18,4) NOT NULL DEFAULT 0;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS Impuestos DECIMAL(18,4) NOT NULL DEFAULT 0;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS Total DECIMAL(18,4) NOT NULL DEFAULT 0;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS ValorDolar DECIMAL(18,4) NOT NULL DEFAULT 0;
-- Module 05 (GLOSA and customs audit): a pedimento's incrementables as SupplyTrack computed them from its invoices
-- (AuditoriaIncrementables compares them with the ones the SAT holds, SAT_PedimentoEncabezado)
ALTER TABLE GT_Prepedimento
  ADD COLUMN IF NOT EXISTS Fletes DECIMAL(18,2) NULL,
  ADD COLUMN IF NOT EXISTS Seguros DECIMAL(18,2) NULL,
  ADD COLUMN IF NOT EXISTS Embalajes DECIMAL(18,2) NULL,
  ADD COLUMN IF NOT EXISTS OtrosIncrementables DECIMAL(18,2) NULL;
-- Module 03: who created a pedimento (U typed by a user, S loaded from SAAI M3, G from GLOSA); the pedimento form
-- computes contributions and edits partidas only of those a user typed
ALTER TABLE GT_Prepedimento ADD COLUMN IF NOT EXISTS CreatedBy CHAR(1) NOT NULL DEFAULT 'U';
-- Module 04: the billing RFC a SAAI M3 file's 501 gives the pedimento (GT_AplicarPedimentoSAAIM3; its 501 written again)
ALTER TABLE GT_Prepedimento ADD COLUMN IF NOT EXISTS RFCFacturacion VARCHAR(13) NULL;
-- Module 03: the company works in contingency (the remittance popup then adds invoices without their COVE)
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS Contingencia TINYINT(1) NOT NULL DEFAULT 0;

-- Permits (Pag_Permissions, module 01) that materials require (Pop_PermisosXMaterial, module 07)
CREATE TABLE IF NOT EXISTS Permisos (
  IdPermiso INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ClavePermiso VARCHAR(50) NOT NULL,
  ProporcionadPor VARCHAR(100) NOT NULL,
  Descripcion VARCHAR(500) NULL
);

-- Package settings of a supplier's part or a customer's model (PackageSettings, PackageSettingsDAL): the package type
-- and how many pieces (Total, in unit IdUMC) it holds
CREATE TABLE IF NOT EXISTS ST_PackageSettings (
  IdPackageSetting INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  SettingNumber INT NOT NULL DEFAULT 1,
  IdSupplier INT NULL,
  IdPart INT NULL,
  IdCustomer INT NULL,
  IdModel INT NULL,
  IdPackageType INT NULL,
  Total DECIMAL(18,5) NOT NULL DEFAULT 0,
  IdUMC INT NULL,
  Authorized TINYINT(1) NOT NULL DEFAULT 1,
  Active TINYINT(1) NOT NULL DEFAULT 1
);
-- Inventory of a part (supplier) or model (customer) at a location (Inventory, InventoryDAL): the stock on hand, the
-- max/min location it counts for and its WMS status
CREATE TABLE IF NOT EXISTS ST_Inventory (
  IdInventory INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCompany INT NOT NULL,
  IdLocation INT NOT NULL,
  IdPart INT NULL,
  IdSupplier INT NULL,
  IdModel INT NULL,
  IdCustomer INT NULL,
  IdCUM INT NULL,
  Stock DECIMAL(18,5) NOT NULL DEFAULT 0,
  IdRelMaxMinConfigLocation INT NULL,
  IdStatusWMS INT NULL,
  Date DATETIME NULL
);
-- Exceptions raised on documents (ExceptionTrack, ExceptionsTrackDAL; modules 08 and 09): the document (IdDocument of
-- DocumentType, e.g. a PurchaseRelease, a MaxMinEvent), the release event it is on, its cause, whether it is critical,
-- its forum, status, remarks, who raised it and when
CREATE TABLE IF NOT EXISTS ST_ExceptionTrack (
  IdException INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Compania INT NULL,
  DocumentType VARCHAR(50) NOT NULL,
  IdDocument INT NOT NULL,
  IdReleaseDetail INT NULL,
  IdCausa INT NULL,
  Critico TINYINT(1) NOT NULL DEFAULT 0,
  IdForo INT NULL,
  Status VARCHAR(10) NULL,
  Fecha DATETIME NULL,
  Observaciones VARCHAR(1000) NULL,
  Login VARCHAR(50) NULL,
  CreatedBy VARCHAR(50) NULL,
  IdFactorActor INT NULL,
  IdFactorUser VARCHAR(50) NULL,
  IdFactorEntity INT NULL
);
-- Working days of a location (or of an entity: IdEntity) by year (WorkSchedule, WorkScheduleDAL) and its holidays (WorkScheduleHolidayDAL)
CREATE TABLE IF NOT EXISTS ST_WorkSchedule (
  IdWorkSchedule INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdLocation INT NOT NULL,
  IdEntity INT NULL,
  WorkScheduleYear INT NOT NULL,
  Sunday TINYINT(1) NOT NULL DEFAULT 0,
  Monday TINYINT(1) NOT NULL DEFAULT 1,
  Tuesday TINYINT(1) NOT NULL DEFAULT 1,
  Wednesday TINYINT(1) NOT NULL DEFAULT 1,
  Thursday TINYINT(1) NOT NULL DEFAULT 1,
  Friday TINYINT(1) NOT NULL DEFAULT 1,
  Saturday TINYINT(1) NOT NULL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS ST_WorkScheduleHoliday (
  IdWorkSchedule INT NOT NULL,
  Date DATETIME NOT NULL,
  PRIMARY KEY (IdWorkSchedule, Date)
);
ALTER TABLE GT_ENTIDADES ADD COLUMN IF NOT EXISTS IdDefaultInvoiceType INT NULL;  -- module 10: the entity's default invoice type (NULL: none)
ALTER TABLE FacturaDetalle ADD COLUMN IF NOT EXISTS IdStatusInvoiceDetailERP INT NULL;  -- module 10: the line's ERP status (sent to the ERP when set)

-- Module 04 (DODA), shared with module 07 (Pag_AddNIU): a DODA's lines (a pedimento, or one of its remittances or
-- partial shipments) with the operation to send to the SAT (A add, C change, B remove)
CREATE TABLE IF NOT EXISTS DODADetail (
  IdDODADetail INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdDODA INT NOT NULL,
  DTANIU VARCHAR(50) NULL,
  Active TINYINT(1) NOT NULL DEFAULT 1,
  PedimentNumber VARCHAR(30) NULL,
  RemesaNumber VARCHAR(30) NULL
);
ALTER TABLE DODADetail
  ADD COLUMN IF NOT EXISTS IdPrepedimento INT NULL,
  ADD COLUMN IF NOT EXISTS IdRemesa INT NULL,
  ADD COLUMN IF NOT EXISTS IdPartialShipment INT NULL,
  ADD COLUMN IF NOT EXISTS ShipmentNumber VARCHAR(30) NULL,
  ADD COLUMN IF NOT EXISTS OperacionARealizar CHAR(1) NULL,
  ADD COLUMN IF NOT EXISTS SentToSAT TINYINT(1) NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS SentLastOperationToSAT TINYINT(1) NOT NULL DEFAULT 0;
-- Module 04: a crossing notice's last SupplyTrack and ANAM status changes
ALTER TABLE AVC
  ADD COLUMN IF NOT EXISTS ModifiedStatusML DATETIME NULL,
  ADD COLUMN IF NOT EXISTS ModifiedStatusANAM DATETIME NULL;
-- Module 04: a pedimento's prevalidator (the SAAI M3 file it was sent in), its electronic acknowledgment, and the
-- e.firma signature and certificate serial of its file's register 800
ALTER TABLE GT_Prepedimento
  ADD COLUMN IF NOT EXISTS PrevalidatorCode VARCHAR(10) NULL,
  ADD COLUMN IF NOT EXISTS ElectronicAcknowledge VARCHAR(20) NULL,
  ADD COLUMN IF NOT EXISTS FIEL VARCHAR(1000) NULL,
  ADD COLUMN IF NOT EXISTS NoCertificado VARCHAR(30) NULL;
-- The WMS statuses a location works with (StatusWMSDAL, read with each location UbicacionBLL.Select(id) gives; modules
-- 08 and 09): the status (GT_CATALOGOS), its code, its name (Description es, Name en) and its type (I, E, W...)
CREATE TABLE IF NOT EXISTS ST_RelStatusWMS (
  IdUbicacion INT NOT NULL,
  IdStatusWMS INT NOT NULL,
  Code VARCHAR(20) NOT NULL,
  Description VARCHAR(100) NULL,
  Name VARCHAR(100) NULL,
  Type VARCHAR(5) NULL,
  PRIMARY KEY (IdUbicacion, IdStatusWMS)
);
-- Module 08: a service quote's lines (ServiceQuoteDetailDAL): the service, quantity, cost and premium quoted, and the
-- purchase order line made of it (Pag_PurchaseOrderByQuote)
CREATE TABLE IF NOT EXISTS ST_ServiceQuoteDetail (
  IdQuoteDetail INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdQuote INT NOT NULL,
  Item INT NOT NULL DEFAULT 0,
  IdService INT NULL,
  Quantity DECIMAL(18,4) NOT NULL DEFAULT 0,
  Cost DECIMAL(18,4) NOT NULL DEFAULT 0,
  Premium DECIMAL(18,4) NOT NULL DEFAULT 0,
  IdOrderDetail INT NULL
);
-- Module 19 (banking): an entity's bank accounts (clsCuentasBancarias; IdBanco: GT_CATALOGOS domain 9, IdMoneda:
-- domain 2, IdPais/IdEstado/IdCiudad: domains 1, 23 and 10) and the customs brokers' patents authorized on each
-- (the pre-pedimento's bank account is picked among them); the entity's country (CuentasBancarias' default)
CREATE TABLE IF NOT EXISTS ST_CuentasBancarias (
  IdCuenta INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdEntidad INT NOT NULL,
  IdBanco INT NULL,
  Sucursal VARCHAR(100) NULL,
  NumeroCuenta VARCHAR(50) NOT NULL,
  ABA VARCHAR(30) NULL,
  SWIFT VARCHAR(30) NULL,
  Ejecutivo VARCHAR(100) NULL,
  Domicilio VARCHAR(200) NULL,
  IdPais INT NULL,
  IdEstado INT NULL,
  IdCiudad INT NULL,
  Telefono VARCHAR(30) NULL,
  Fax VARCHAR(30) NULL,
  Email VARCHAR(100) NULL,
  Activo TINYINT(1) NOT NULL DEFAULT 1,
  ResponsableCuenta VARCHAR(100) NULL,
  IdMoneda INT NULL,
  MinimumBalance DECIMAL(18,2) NULL,
  DayBalance INT NULL,
  ClaveBanco VARCHAR(20) NULL,
  PECE VARCHAR(20) NULL
);
CREATE TABLE IF NOT EXISTS ST_AutorizacionesCuentasBancarias (
  IdAutorizacion INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCuenta INT NOT NULL,
  IdPatente INT NOT NULL,              -- GT_Patentes
  FechaInicial DATE NOT NULL,
  FechaFinal DATE NULL,
  IsDefault TINYINT(1) NOT NULL DEFAULT 0
);
ALTER TABLE GT_ENTIDADES ADD COLUMN IF NOT EXISTS IdPais INT NULL;

-- The languages a user or a notification is in (CatLanguageDAL: max/min contacts, module 09; users and catalogues, 19)
CREATE TABLE IF NOT EXISTS CatLanguage (
  IdCatalog VARCHAR(2) NOT NULL PRIMARY KEY,
  Nombre VARCHAR(50) NOT NULL,
  Name VARCHAR(50) NOT NULL,
  Description VARCHAR(100) NULL,
  Active TINYINT(1) NOT NULL DEFAULT 1
);
-- Module 03 (the partida grid of a pedimento) and 07 (parts): tariff fractions of a country (GT_CATALOGOS domain 1;
-- 193 is Mexico's id as the pedimento pages pass it)
CREATE TABLE IF NOT EXISTS GT_Fracciones (
  IdFraccion INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdPais INT NOT NULL,
  Fraccion VARCHAR(20) NOT NULL,
  Descripcion VARCHAR(500) NULL,
  IdUMT INT NULL,
  Arancel DECIMAL(9,4) NULL,
  ArancelExportacion DECIMAL(9,4) NULL,  -- the export duty (IGE, the tariff service's Tige); Arancel: the import duty (IGI)
  Activo TINYINT(1) NOT NULL DEFAULT 1
);
ALTER TABLE GT_Fracciones ADD COLUMN IF NOT EXISTS ArancelExportacion DECIMAL(9,4) NULL;
-- The factors an exception is put down to (CauseFactorDAL; modules 08 and 09): the module whose exceptions they are
-- (IdModule 'RC': releases), the dynamic actor it points at (IdActor, ST_DynamicActors.Code) and its name (es, en)
CREATE TABLE IF NOT EXISTS ST_CauseFactor (
  IdCauseFactor INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdModule VARCHAR(5) NOT NULL,
  IdActor VARCHAR(50) NULL,
  Nombre VARCHAR(100) NOT NULL,
  Name VARCHAR(100) NOT NULL
);
-- The module whose exceptions a cause is for (CausaDAL.SelectAllCausasLng with Causa.IdModule, e.g. 'RC': releases)
ALTER TABLE ST_Causa ADD COLUMN IF NOT EXISTS IdModule VARCHAR(5) NULL;

-- Module 11 (purchase SCM and TPS invoices): what a purchase invoice keeps in Factura besides the currency: type ('S'
-- SCM), serie, date, supplier and customer (entities and locations), destination entity, payment terms, incoterm,
-- currency factor and exchange rate, control number, remarks, state (O open, F closed, C canceled), extra charges,
-- service value and total, who made it and the buyer, the TPS invoice it is related to, its template, the issuer's and
-- receiver's countries and whether the city and state (the ticked ones, and the issuer's) go on it
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS Tipo CHAR(1) NOT NULL DEFAULT 'C';
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS Serie VARCHAR(20) NULL;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS FechaFactura DATETIME NULL;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS IdProveedor INT NULL;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS IdCliente INT NULL;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS IdUbicacionProveedor INT NULL;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS IdUbicacionCliente INT NULL;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS IdEntidadDestino INT NULL;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS IdUbicacion INT NULL;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS IdFormaPago INT NULL;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS IdIncoterm INT NULL;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS FactorMoneda DECIMAL(18,6) NOT NULL DEFAULT 1;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS TipoCambio DECIMAL(18,6) NOT NULL DEFAULT 1;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS NoControl VARCHAR(50) NULL;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS Observaciones VARCHAR(500) NULL;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS IndicadorEstado CHAR(1) NOT NULL DEFAULT 'O';
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS Activo TINYINT(1) NOT NULL DEFAULT 1;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS ExtraCharges TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS ValorServicios DECIMAL(18,2) NOT NULL DEFAULT 0;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS Total DECIMAL(18,2) NOT NULL DEFAULT 0;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS Elaboro VARCHAR(50) NULL;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS Login VARCHAR(50) NULL;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS IdTPSInvoice INT NULL;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS IdInvoiceTemplate INT NULL;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS EmisorIdPais INT NULL;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS ReceptorIdPais INT NULL;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS SentCity TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS SentState TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS EmisorSentCity TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS EmisorSentState TINYINT(1) NOT NULL DEFAULT 0;
-- Module 11: the company's switches the purchase invoice page reads (the incoterm, by name, an SCM invoice takes as
-- incoterms do not apply to it; contingency mode; a packing list made with each invoice; remesas enabled)
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS NotApplyIncotermValue VARCHAR(50) NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS Contingencia TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS CreatePackingListOnInvoice TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS EnableRemesa TINYINT(1) NOT NULL DEFAULT 0;
-- Module 11: incoterm names as long as the "Incoterm not apply" texts the SCM invoice looks up
ALTER TABLE CatIncoterm MODIFY Name VARCHAR(100) NOT NULL;

-- The taxes each location charges (ST_TaxXLocation over ST_Tax; IsDefault: put on its invoices' service lines by default)
CREATE TABLE IF NOT EXISTS ST_TaxXLocation (
  IdLocation INT NOT NULL,
  IdTax INT NOT NULL,
  IsDefault TINYINT(1) NOT NULL DEFAULT 0,
  PRIMARY KEY (IdLocation, IdTax)
);

-- Invoice number patterns (ST_InvoiceNumberPattern): a company's automatic numbering of its purchase (C) or sales (V)
-- invoices of a material type (-1: any), prefix and next number
CREATE TABLE IF NOT EXISTS ST_InvoiceNumberPattern (
  IdInvoiceNumberPattern INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCompany INT NOT NULL,
  OperationType CHAR(1) NOT NULL,
  IdMaterialType INT NOT NULL DEFAULT -1,
  Prefix VARCHAR(20) NULL,
  NextNumber INT NOT NULL DEFAULT 1,
  Active TINYINT(1) NOT NULL DEFAULT 1
);

-- Cost centers' fiscal year closing (ST_CostCenterXFiscalYear): the last day and month a company's cost center takes
-- invoices dated in the year before
CREATE TABLE IF NOT EXISTS ST_CostCenterXFiscalYear (
  IdCostCenter INT NOT NULL PRIMARY KEY,
  IdCompany INT NOT NULL,
  CostCenterNumber VARCHAR(50) NOT NULL,
  LimitDay INT NOT NULL,
  LimitMonth INT NOT NULL
);

-- The folio ranges an entity has approved for its digital invoices (ST_FoliosCFD)
CREATE TABLE IF NOT EXISTS ST_FoliosCFD (
  IdFoliosCFD INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCompany INT NULL,
  IdEntidad INT NOT NULL,               -- the supplier (GT_ENTIDADES)
  InitialFolio INT NOT NULL,
  FinalFolio INT NOT NULL,
  Serie VARCHAR(20) NULL,
  ApprovalDate DATETIME NULL,
  ApprovalYear INT NULL,
  ApprovalNumber INT NULL,
  Vigencia DATETIME NULL
);
-- Module 11: the company's default purchase and sales invoice templates (ST_InvoiceTemplate)
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS IdDefaultInvoiceTemplatePurchase INT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS IdDefaultInvoiceTemplateSale INT NULL;
-- Module 11: the invoice a re-invoiced purchase invoice replaces, and the entity its goods are delivered to
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS IdFacturaAnterior INT NULL;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS IdDeliverTo INT NULL;
-- Module 11: a part line whose serial numbers are still to be captured
ALTER TABLE FacturaDetalle ADD COLUMN IF NOT EXISTS PendingSN TINYINT(1) NOT NULL DEFAULT 0;
-- Module 11: whether the purchase invoice asks to update its parts' HTS codes
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS ShowDialogtoUpdateHTSCodePurchase TINYINT(1) NOT NULL DEFAULT 0;
-- Catalogue entries related to others (an aduana's country, a treaty's countries, a zone's states, a bank account's
-- catalogues): modules 19 and 20
CREATE TABLE IF NOT EXISTS GT_RelacionCatalogos (
  IdCatalogoP INT NOT NULL,
  IdCatalogoH INT NOT NULL,
  PRIMARY KEY (IdCatalogoP, IdCatalogoH)
);
-- Module 14: whether the company's invoice lines may stay out of a release event (the transport document searches
-- read it, SettingsDAL.SelectColumnValueFromSettinsByColumnNameBool)
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS AllowInvoiceDetailsNotLinkedToReleaseEvent TINYINT(1) NOT NULL DEFAULT 0;
-- Module 14: a transport document's type (domain 3), operation type (1 import ... 5 change of location), other guide
-- numbers, arrival, prepaid and collect totals, currency and who created it (ST_AplicarDocumentoTransporte)
ALTER TABLE ST_DocumentoTransporte ADD COLUMN IF NOT EXISTS IdTipoTransporte INT NULL;
ALTER TABLE ST_DocumentoTransporte ADD COLUMN IF NOT EXISTS TipoOperacion INT NULL;
ALTER TABLE ST_DocumentoTransporte ADD COLUMN IF NOT EXISTS Guia2 VARCHAR(50) NULL;
ALTER TABLE ST_DocumentoTransporte ADD COLUMN IF NOT EXISTS Guia3 VARCHAR(50) NULL;
ALTER TABLE ST_DocumentoTransporte ADD COLUMN IF NOT EXISTS FechaETA DATETIME NULL;
ALTER TABLE ST_DocumentoTransporte ADD COLUMN IF NOT EXISTS TotalCollect DECIMAL(18,2) NOT NULL DEFAULT 0;
ALTER TABLE ST_DocumentoTransporte ADD COLUMN IF NOT EXISTS TotalPrepaid DECIMAL(18,2) NOT NULL DEFAULT 0;
ALTER TABLE ST_DocumentoTransporte ADD COLUMN IF NOT EXISTS IdMoneda INT NULL;
ALTER TABLE ST_DocumentoTransporte ADD COLUMN IF NOT EXISTS CreatedBy VARCHAR(50) NULL;
ALTER TABLE ST_DocumentoTransporte ADD COLUMN IF NOT EXISTS DateCreated DATETIME NULL;
-- Module 15: the monthly surcharge rates (Pag_SurchargeRate; the prepedimento reads its month's, TasaRecargosDAL)
CREATE TABLE IF NOT EXISTS ST_TasaRecargos (
  IdTasaRecargos INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Year INT NOT NULL,
  Month INT NOT NULL,
  Tasa DECIMAL(18,5) NOT NULL
);
-- Module 15: a company's value rate (%) of sales invoices over a period (Pag_AddValueRate; the documents' printout
-- reads the one in force, SalesInvoiceRateDAL.SelectRate)
CREATE TABLE IF NOT EXISTS ST_SalesInvoiceRate (
  Id_SalesInvoiceRate INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCompany INT NOT NULL,
  Rate DECIMAL(18,5) NOT NULL,
  DateStart DATETIME NOT NULL,
  DateEnd DATETIME NULL,
  DateCreated DATETIME NULL,
  ModifiedDate DATETIME NULL,
  `User` VARCHAR(50) NULL,
  UserModify VARCHAR(50) NULL
);
-- Module 15: what a service quote's line quotes (Pag_Quote, Pag_CopyQuote): origin and destination (GT_UBICACIONES), the
-- logistic route, route and charge types, shipping line, transit time, equipment, transport, ranges and minimum, the
-- units of each, the library's item letter (NumberLibrary), currency and capacities
ALTER TABLE ST_ServiceQuoteDetail ADD COLUMN IF NOT EXISTS IdOrigin INT NULL, ADD COLUMN IF NOT EXISTS IdDestination INT NULL,
  ADD COLUMN IF NOT EXISTS IdLogisticRoute INT NULL, ADD COLUMN IF NOT EXISTS TypeRoute INT NULL,
  ADD COLUMN IF NOT EXISTS LineNavy INT NULL, ADD COLUMN IF NOT EXISTS TransitTime DECIMAL(18,4) NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS IdEquipment INT NULL, ADD COLUMN IF NOT EXISTS TypeCharge INT NULL,
  ADD COLUMN IF NOT EXISTS IdTypeMeasure INT NULL, ADD COLUMN IF NOT EXISTS TypeCost INT NULL,
  ADD COLUMN IF NOT EXISTS AnnexType VARCHAR(10) NULL, ADD COLUMN IF NOT EXISTS IdTransport INT NULL,
  ADD COLUMN IF NOT EXISTS RankIni DECIMAL(18,4) NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS RankFinal DECIMAL(18,4) NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS Minimum DECIMAL(18,4) NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS IdMeasureUnitTime INT NULL,
  ADD COLUMN IF NOT EXISTS IdMeasureUnit INT NULL, ADD COLUMN IF NOT EXISTS IdMeasureUnitRank INT NULL,
  ADD COLUMN IF NOT EXISTS IdMeasureUnitMin INT NULL, ADD COLUMN IF NOT EXISTS NumberLibrary CHAR(1) NULL,
  ADD COLUMN IF NOT EXISTS IdCurrency INT NULL, ADD COLUMN IF NOT EXISTS WeightCapacity DECIMAL(18,4) NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS VolumeCapacity DECIMAL(18,4) NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS MinimumType CHAR(1) NULL;
-- Ports (Port, PortDAL; the port search control): name, UN/LOCODE, city, state and country
CREATE TABLE IF NOT EXISTS ST_Port (
  IdPort INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Name VARCHAR(100) NOT NULL,
  LOCODE VARCHAR(10) NULL,
  City VARCHAR(100) NULL,
  State VARCHAR(100) NULL,
  Country VARCHAR(100) NULL,
  IdCity INT NULL,
  Active TINYINT(1) NOT NULL DEFAULT 1
);
-- Module 15: a freight rate table's unit of charge, route type and the transport supplier's contract (Tabuladores)
ALTER TABLE GT_Tabulador ADD COLUMN IF NOT EXISTS IdUC INT NULL, ADD COLUMN IF NOT EXISTS IdTipoRuta INT NULL,
  ADD COLUMN IF NOT EXISTS IdContrato INT NULL;
-- The notifications' templates (module 18's Pop_Notifications writes them; the business events' notifications read
-- their recipients and contents by IdNotificationTemplate)
CREATE TABLE IF NOT EXISTS ST_NotificationTemplate (
  IdNotificationTemplate INT AUTO_INCREMENT PRIMARY KEY,
  TemplateCode VARCHAR(100) NULL,
  ModifiedDate DATETIME NULL,
  Active TINYINT(1) NOT NULL DEFAULT 1,
  IdNotificationTemplateFather INT NULL
);
-- A yard (YMS) reception's maker, driver, receiver, guard house, condition (1 good), remarks and addressees, whether it
-- was closed and received in the warehouse (modules 17 and the YMS search box)
ALTER TABLE YMSReception ADD COLUMN IF NOT EXISTS Login VARCHAR(50) NULL;
ALTER TABLE YMSReception ADD COLUMN IF NOT EXISTS DriverName VARCHAR(100) NULL;
ALTER TABLE YMSReception ADD COLUMN IF NOT EXISTS Receiver VARCHAR(100) NULL;
ALTER TABLE YMSReception ADD COLUMN IF NOT EXISTS IdCatGuardHouse INT NULL;
ALTER TABLE YMSReception ADD COLUMN IF NOT EXISTS `Condition` TINYINT(1) NOT NULL DEFAULT 1;
ALTER TABLE YMSReception ADD COLUMN IF NOT EXISTS Remarks VARCHAR(500) NULL;
ALTER TABLE YMSReception ADD COLUMN IF NOT EXISTS SendTo VARCHAR(500) NULL;
ALTER TABLE YMSReception ADD COLUMN IF NOT EXISTS Closed TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE YMSReception ADD COLUMN IF NOT EXISTS WMSReceived TINYINT(1) NOT NULL DEFAULT 0;
-- A warehouse (WMS) reception's maker, remarks, operation (1 import), customs broker and pedimento, payment date,
-- status (O open, C closed) and the reception it reverses (module 17)
ALTER TABLE Reception ADD COLUMN IF NOT EXISTS Login VARCHAR(50) NULL;
ALTER TABLE Reception ADD COLUMN IF NOT EXISTS Remarks VARCHAR(500) NULL;
ALTER TABLE Reception ADD COLUMN IF NOT EXISTS TipoOperacion CHAR(1) NOT NULL DEFAULT '1';
ALTER TABLE Reception ADD COLUMN IF NOT EXISTS CustomsBroker VARCHAR(100) NULL;
ALTER TABLE Reception ADD COLUMN IF NOT EXISTS ImportExportFormNumber VARCHAR(50) NULL;
ALTER TABLE Reception ADD COLUMN IF NOT EXISTS PaymentDate DATETIME NULL;
ALTER TABLE Reception ADD COLUMN IF NOT EXISTS Status CHAR(1) NOT NULL DEFAULT 'O';
ALTER TABLE Reception ADD COLUMN IF NOT EXISTS IdReceptionReverse INT NULL;
-- The company's warehouse settings (module 17): show the WMS fields, receive without a transport document, receive the
-- lines of different invoices in one reception, put the received packages in the default storage place
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS WMSFieldsVisible TINYINT(1) NOT NULL DEFAULT 1;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS AllowWMSWithoutTransportDocument TINYINT(1) NOT NULL DEFAULT 1;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS WMSReceiveFromDifferentInvoices TINYINT(1) NOT NULL DEFAULT 1;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS DefaultStorehouse TINYINT(1) NOT NULL DEFAULT 0;
-- Stored files (BinaryFileDAL through SqlMap_BinaryFile.config): the content of each attached file by its GUID
CREATE TABLE IF NOT EXISTS ST_BinaryFile (
  IdBinaryFile INT AUTO_INCREMENT PRIMARY KEY,
  FileGUID VARCHAR(50) NOT NULL UNIQUE,
  FileName VARCHAR(260) NOT NULL,
  FileType VARCHAR(100) NULL,
  FileLength INT NOT NULL DEFAULT 0,
  FileData LONGBLOB NULL,
  Downloads INT NOT NULL DEFAULT 0,
  LastDownload DATETIME NULL,
  CreationDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- module 21 (entities): the entity's other data the entities page keeps
ALTER TABLE GT_ENTIDADES ADD COLUMN IF NOT EXISTS NumeroCorporativo VARCHAR(50) NULL;
ALTER TABLE GT_ENTIDADES ADD COLUMN IF NOT EXISTS CURP VARCHAR(20) NULL;
ALTER TABLE GT_ENTIDADES ADD COLUMN IF NOT EXISTS IdEstado INT NULL;
ALTER TABLE GT_ENTIDADES ADD COLUMN IF NOT EXISTS IdCiudad INT NULL;
ALTER TABLE GT_ENTIDADES ADD COLUMN IF NOT EXISTS Telefono2 VARCHAR(30) NULL;
ALTER TABLE GT_ENTIDADES ADD COLUMN IF NOT EXISTS Fax VARCHAR(30) NULL;
ALTER TABLE GT_ENTIDADES ADD COLUMN IF NOT EXISTS Email VARCHAR(100) NULL;
ALTER TABLE GT_ENTIDADES ADD COLUMN IF NOT EXISTS pgWeb2 VARCHAR(200) NULL;
ALTER TABLE GT_ENTIDADES ADD COLUMN IF NOT EXISTS Siglas VARCHAR(20) NULL;
ALTER TABLE GT_ENTIDADES ADD COLUMN IF NOT EXISTS IdGiro INT NULL;
ALTER TABLE GT_ENTIDADES ADD COLUMN IF NOT EXISTS Productor TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE GT_ENTIDADES ADD COLUMN IF NOT EXISTS IsDummy TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE GT_ENTIDADES ADD COLUMN IF NOT EXISTS LoginContacto VARCHAR(50) NULL;  -- the contact user picked on Entidades (Contacto: the name typed)
ALTER TABLE GT_ENTIDADES ADD COLUMN IF NOT EXISTS ScacCode VARCHAR(10) NULL;  -- a carrier's SCAC code
ALTER TABLE GT_ENTIDADES ADD COLUMN IF NOT EXISTS RepresentanteLegal VARCHAR(200) NULL;  -- the legal representative and his RFC
ALTER TABLE GT_ENTIDADES ADD COLUMN IF NOT EXISTS RFCRepresentanteLegal VARCHAR(20) NULL;
-- module 21 (the entities page): the entity's time zone, vinculación (0-2), NEEC, CTPAT and single badge numbers
ALTER TABLE GT_ENTIDADES ADD COLUMN IF NOT EXISTS IdTimeZone INT NULL;
ALTER TABLE GT_ENTIDADES ADD COLUMN IF NOT EXISTS Vinculo INT NOT NULL DEFAULT 0;
ALTER TABLE GT_ENTIDADES ADD COLUMN IF NOT EXISTS NEEC VARCHAR(50) NULL;
ALTER TABLE GT_ENTIDADES ADD COLUMN IF NOT EXISTS CTPAT INT NULL;
ALTER TABLE GT_ENTIDADES ADD COLUMN IF NOT EXISTS NumeroGafeteUnico VARCHAR(50) NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS ERPEnable TINYINT(1) NULL;  -- the entity numbers come from the ERP (the entities page: not typed)
-- module 21 (locations): the location's type (GT_CATALOGOS domain 14), country, state and city ids and whether it is national
ALTER TABLE GT_UBICACIONES ADD COLUMN IF NOT EXISTS IdTipoUbicacion INT NULL;
ALTER TABLE GT_UBICACIONES ADD COLUMN IF NOT EXISTS IdPais INT NULL;
ALTER TABLE GT_UBICACIONES ADD COLUMN IF NOT EXISTS IdEstado INT NULL;
ALTER TABLE GT_UBICACIONES ADD COLUMN IF NOT EXISTS IdCiudad INT NULL;
ALTER TABLE GT_UBICACIONES ADD COLUMN IF NOT EXISTS Nacional TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE GT_UBICACIONES ADD COLUMN IF NOT EXISTS IsRecintoFiscal TINYINT(1) NOT NULL DEFAULT 0;  -- a bonded warehouse (recinto fiscal)
-- module 21 (services catalogue): a service's classification (0 other charges, 1 fees, 2 taxes) and transport mode
ALTER TABLE CatService ADD COLUMN IF NOT EXISTS Classification INT NOT NULL DEFAULT 0;
ALTER TABLE CatService ADD COLUMN IF NOT EXISTS IdTransportMode INT NULL;
-- The number patterns of the company's entities, invoices, cargo releases and pedimento objects (NumberPatternBLL)
CREATE TABLE IF NOT EXISTS ST_NumberPattern (
  IdNumberPattern INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCompany INT NOT NULL,
  EntityType INT NULL,
  InvoiceType INT NULL,
  CargoReleaseType INT NULL,
  PedimentoObjectType INT NULL,
  Prefix VARCHAR(20) NOT NULL DEFAULT '',
  NumberLength INT NOT NULL DEFAULT 6,
  StartNumber BIGINT NULL,
  Automatic TINYINT(1) NOT NULL DEFAULT 0
);
-- The number patterns of an office's cargo orders by operation type (Pag_CargoOrder, module 16; the general settings, module 25)
CREATE TABLE IF NOT EXISTS ST_CargoOrderNumberPattern (
  IdCargoOrderNumberPattern INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdOfficeLocation INT NOT NULL,
  OperationType CHAR(1) NOT NULL,
  Prefix VARCHAR(20) NULL,
  SequenceLength INT NULL,
  InitialValue BIGINT NOT NULL DEFAULT 1,
  Active TINYINT(1) NOT NULL DEFAULT 1
);
-- The RFCs a company consults VUCEM for (the RFC consultation settings, module 25; the COVE request, module 20)
CREATE TABLE IF NOT EXISTS ST_RFCConsultXUser (
  IdRFCConsultXUser INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCompania INT NOT NULL,
  RFC VARCHAR(20) NOT NULL,
  Name VARCHAR(200) NULL,
  UserLogin VARCHAR(50) NULL,
  Active TINYINT(1) NOT NULL DEFAULT 1
);
-- The US customs catalogs of a partial shipment's USA data (Pop_USAShipment) and the company's USA defaults
-- (Pag_CompanySettings): the US ports by code and city (entry, arrival, destination), the foreign ports of lading, the
-- entry types, invoice types and transport types (CodeUSA: the US mode of transport code), in Spanish and English
CREATE TABLE IF NOT EXISTS ST_CountryPortCode (
  IdCountryPortCode INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Code INT NOT NULL,
  IdCity INT NULL,
  City VARCHAR(100) NOT NULL
);
CREATE TABLE IF NOT EXISTS ST_PortLading (
  IdPortLading INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Code VARCHAR(10) NOT NULL,
  Name VARCHAR(100) NOT NULL
);
CREATE TABLE IF NOT EXISTS ST_USAEntryType (
  IdEntryType INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Code VARCHAR(5) NOT NULL,
  Descripcion VARCHAR(100) NOT NULL,
  Description VARCHAR(100) NOT NULL
);
CREATE TABLE IF NOT EXISTS ST_USAInvoiceType (
  IdInvoiceType INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Code VARCHAR(5) NOT NULL,
  Descripcion VARCHAR(100) NOT NULL,
  Description VARCHAR(100) NOT NULL
);
CREATE TABLE IF NOT EXISTS ST_USATransportType (
  IdTransportType INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  CodeUSA INT NOT NULL,
  Descripcion VARCHAR(100) NOT NULL,
  Description VARCHAR(100) NOT NULL,
  Active TINYINT(1) NOT NULL DEFAULT 1
);
ALTER TABLE Settings
  ADD COLUMN IF NOT EXISTS IdDefaultPortEntryCodeImp INT NOT NULL DEFAULT -1, ADD COLUMN IF NOT EXISTS IdDefaultPortEntryCodeExp INT NOT NULL DEFAULT -1,
  ADD COLUMN IF NOT EXISTS IdDefaultPortArrivalCodeImp INT NOT NULL DEFAULT -1, ADD COLUMN IF NOT EXISTS IdDefaultPortArrivalCodeExp INT NOT NULL DEFAULT -1,
  ADD COLUMN IF NOT EXISTS IdDefaultPortLadingImp INT NOT NULL DEFAULT -1, ADD COLUMN IF NOT EXISTS IdDefaultPortLadingExp INT NOT NULL DEFAULT -1,
  ADD COLUMN IF NOT EXISTS IdDefaultInvoiceTypeImp INT NOT NULL DEFAULT -1, ADD COLUMN IF NOT EXISTS IdDefaultInvoiceTypeExp INT NOT NULL DEFAULT -1,
  ADD COLUMN IF NOT EXISTS IdDefaultPortDestinationImp INT NOT NULL DEFAULT -1, ADD COLUMN IF NOT EXISTS IdDefaultPortDestinationExp INT NOT NULL DEFAULT -1,
  ADD COLUMN IF NOT EXISTS IdDefaultEntryTypeImp INT NOT NULL DEFAULT -1, ADD COLUMN IF NOT EXISTS IdDefaultEntryTypeExp INT NOT NULL DEFAULT -1,
  ADD COLUMN IF NOT EXISTS ConsigneeIdEntidad_Imp INT NOT NULL DEFAULT -1, ADD COLUMN IF NOT EXISTS ConsigneeIdEntidad_Exp INT NOT NULL DEFAULT -1,
  ADD COLUMN IF NOT EXISTS PersonInChargeIMP VARCHAR(100) NULL, ADD COLUMN IF NOT EXISTS PersonInChargeEXP VARCHAR(100) NULL;
-- The package groups of a packing list (BLPackageBLL, module 14) and the packages a WMS reception takes in (module 17)
CREATE TABLE IF NOT EXISTS ST_BLPackage (
  IdBLPackage INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdPackingList INT NOT NULL,
  IdPackageSetting INT NULL,
  IdPackageType INT NULL,
  Quantity INT NOT NULL DEFAULT 1,
  BulkQuantity INT NOT NULL DEFAULT 0,
  Level INT NOT NULL DEFAULT 1,
  GrossWeight DECIMAL(18,4) NOT NULL DEFAULT 0,
  NetWeight DECIMAL(18,4) NOT NULL DEFAULT 0,
  PackageQuantity DECIMAL(18,4) NOT NULL DEFAULT 0,
  IdYMSLocation INT NULL,
  InEquipment TINYINT(1) NOT NULL DEFAULT 0,
  IdReception INT NULL,
  Active TINYINT(1) NOT NULL DEFAULT 1
);
-- Contracts of an entity (Contratos, module 21; the freight rate tables of a transport supplier, module 15)
CREATE TABLE IF NOT EXISTS ST_Contratos (
  IdContrato INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdEntidad INT NOT NULL,
  Numero VARCHAR(50) NOT NULL,
  FechaInicial DATETIME NULL,
  FechaFinal DATETIME NULL,
  Activo TINYINT(1) NOT NULL DEFAULT 1,
  Comprador VARCHAR(50) NULL,
  IdIncoterm INT NULL,
  IdFormaPago INT NULL,
  IdMoneda INT NULL
);
-- The UN/LOCODE functions of a place (port, rail, road, airport...), each with the transport type it serves
-- (clsDestinos: the destinations pages of module 21 and the LOCODE functions catalogue of module 20)
CREATE TABLE IF NOT EXISTS ST_FuncionesLOCODE (
  Codigo VARCHAR(5) NOT NULL PRIMARY KEY,
  Descripcion VARCHAR(100) NOT NULL,
  Description VARCHAR(100) NOT NULL,
  IdTipoTransporte INT NULL,
  Activo TINYINT(1) NOT NULL DEFAULT 1
);
INSERT IGNORE INTO ST_FuncionesLOCODE (Codigo, Descripcion, Description, IdTipoTransporte) VALUES
  ('1', 'Puerto', 'Port', 4), ('2', 'Terminal ferroviaria', 'Rail terminal', 225), ('3', 'Terminal carretera', 'Road terminal', 3),
  ('4', 'Aeropuerto', 'Airport', 210401), ('B', 'Cruce fronterizo', 'Border crossing', NULL);

-- The document types a service is reconciled with and bills (RelCatServiceCatDocumentDAL; modules 11 and 21)
CREATE TABLE IF NOT EXISTS ST_RelCatServiceCatDocument (
  IdService INT NOT NULL,
  IdDocumentType INT NOT NULL,
  PRIMARY KEY (IdService, IdDocumentType)
);

-- the COVE's own data as sent (COVEInfoDAL): the main fields; a value manifest takes its COVE lines from it (modules 04 and 20)
CREATE TABLE IF NOT EXISTS ST_COVEInfo (
  IdCOVEInfo INT AUTO_INCREMENT PRIMARY KEY,
  IdFactura INT NOT NULL,
  COVE VARCHAR(30) NULL,
  TipoOperacion VARCHAR(10) NULL,
  RelacionFacturas TINYINT(1) NOT NULL DEFAULT 0,
  NumeroFactura VARCHAR(50) NULL,
  TipoFigura VARCHAR(10) NULL,
  FechaExpedicion DATETIME NULL,
  Observaciones VARCHAR(1000) NULL,
  RFCConsulta VARCHAR(200) NULL,
  Patente VARCHAR(10) NULL,
  IdentificadorProveedor VARCHAR(50) NULL,
  RazonSocialProveedor VARCHAR(200) NULL,
  IdentificadorDestinatario VARCHAR(50) NULL,
  RazonSocialDestinatario VARCHAR(200) NULL,
  Subdivision TINYINT(1) NOT NULL DEFAULT 0
);
-- A pedimento key as the pedimento keys catalogue (module 20, ClavesPedimento) keeps it: its country, operation type
-- (1 import, 2 export, 3 both), descriptions, term (quantity and D days / M months), validity and legal basis
ALTER TABLE GT_ClavesPedimento
  ADD COLUMN IF NOT EXISTS IdPais INT NULL,
  ADD COLUMN IF NOT EXISTS TipoOperacion INT NULL,
  ADD COLUMN IF NOT EXISTS Descripcion VARCHAR(250) NULL,
  ADD COLUMN IF NOT EXISTS Description VARCHAR(250) NULL,
  ADD COLUMN IF NOT EXISTS CantidadTemporalidad INT NULL,
  ADD COLUMN IF NOT EXISTS PeriodoTemporalidad VARCHAR(1) NULL,
  ADD COLUMN IF NOT EXISTS FechaInicial DATE NULL,
  ADD COLUMN IF NOT EXISTS FechaFinal DATE NULL,
  ADD COLUMN IF NOT EXISTS Fundamento VARCHAR(500) NULL,
  ADD COLUMN IF NOT EXISTS FundamentoEn VARCHAR(500) NULL,
  ADD COLUMN IF NOT EXISTS Activo TINYINT(1) NOT NULL DEFAULT 1,
  ADD COLUMN IF NOT EXISTS National TINYINT(1) NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS Consolidated TINYINT(1) NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS Virtual TINYINT(1) NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS ActivoFijo TINYINT(1) NOT NULL DEFAULT 0;
-- A contribution as the quotas catalogue (module 20, Cuotas) keeps it: descriptions, levels (1 pedimento, 2 partida,
-- 3 ...: the checked ones run together), customs and numeric codes, the amount or rate it applies (TipoAplicacion),
-- its currency, operation type (1 import, 2 export, 3 both) and country
ALTER TABLE GT_Cuotas
  ADD COLUMN IF NOT EXISTS Descripcion VARCHAR(250) NULL,
  ADD COLUMN IF NOT EXISTS Description VARCHAR(250) NULL,
  ADD COLUMN IF NOT EXISTS Nivel VARCHAR(10) NULL,
  ADD COLUMN IF NOT EXISTS CodigoAduana VARCHAR(10) NULL,
  ADD COLUMN IF NOT EXISTS CodigoNumerico VARCHAR(10) NULL,
  ADD COLUMN IF NOT EXISTS Aplicacion DECIMAL(18,6) NULL,
  ADD COLUMN IF NOT EXISTS IdMoneda INT NULL,
  ADD COLUMN IF NOT EXISTS TipoOperacion INT NULL,
  ADD COLUMN IF NOT EXISTS IdPais INT NULL,
  ADD COLUMN IF NOT EXISTS Activo TINYINT(1) NOT NULL DEFAULT 1;
-- The lines of a warehouse reception (modules 11, 14, 17) (ReceptionDetailDAL): the packing list line received, its quantity (and the part of it
-- not placed yet), the storehouse and status it came in with
CREATE TABLE IF NOT EXISTS ReceptionDetail (
  IdReceptionDetail INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdReception INT NOT NULL,
  IdPackingListDetail INT NOT NULL,
  QuantityCUM DECIMAL(18,4) NOT NULL DEFAULT 0,
  Difference DECIMAL(18,4) NOT NULL DEFAULT 0,
  QuantityWithoutStorage DECIMAL(18,4) NOT NULL DEFAULT 0,
  IdStatusWMS INT NULL,
  IdStorehouse INT NULL,
  IdYMSLocation INT NULL,
  Inspection TINYINT(1) NOT NULL DEFAULT 0,
  WithoutInspection TINYINT(1) NOT NULL DEFAULT 0,
  WithoutPackage TINYINT(1) NOT NULL DEFAULT 1
);
-- The identifiers a tariff fraction carries (modules 20 and 24)
CREATE TABLE IF NOT EXISTS GT_IdentificadoresXFraccion (
  IdIdentificadorXFraccion INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdIdentificador INT NOT NULL,
  IdFraccion INT NOT NULL,
  IdClavePedimento INT NULL,
  TipoOperacion VARCHAR(1) NULL,
  Complemento1 VARCHAR(50) NULL,
  Complemento2 VARCHAR(50) NULL,
  Complemento3 VARCHAR(50) NULL,
  Origin CHAR(1) NULL,
  IdProcessingFile INT NULL
);
-- the comments a pedimento was authorized with (PedimentoDAL.UpdateMotiveAuthorizeReject, the Prepedimento page's
-- authorization; GT_ConsultarPrepedimento reads it back)
ALTER TABLE GT_Prepedimento ADD COLUMN IF NOT EXISTS MotiveAuthorize VARCHAR(500) NULL;
-- The invoice files made for a pedimento when it is paid (FacturasLiteBLL.ArchivosCompra / ArchivosVenta, from Prepedimento's
-- payment signature and TransferenciaPagos): one row per invoice and pedimento
CREATE TABLE IF NOT EXISTS ST_FacturasLogRK (
  IdFactura INT NOT NULL,
  IdPrepedimento INT NOT NULL,
  Login VARCHAR(50) NULL,
  RKCreated TINYINT(1) NOT NULL DEFAULT 0,
  CreatedDate DATETIME NULL,
  PRIMARY KEY (IdFactura, IdPrepedimento)
);
