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
  DocumentType VARCHAR(10) NOT NULL,    -- document code: TRA shipment, PED port entry, CAT catalogue, ...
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
CREATE TABLE IF NOT EXISTS ST_AttachmentType (
  IdAttachmentType INT PRIMARY KEY,
  TypeKey VARCHAR(50) NOT NULL,         -- the kind of file: PortEntry, Image, ...
  DisplayName VARCHAR(100) NOT NULL,    -- es
  DisplayNameEn VARCHAR(100) NOT NULL,
  MaximumCount INT NOT NULL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS ST_AttachmentTypeXDocument (
  IdAttachmentType INT NOT NULL,
  DocCode VARCHAR(10) NOT NULL,         -- document code: POE port entry, TRA shipment, ...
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
