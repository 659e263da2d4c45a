-- Module 05, GLOSA and customs audit: the rights its pages check (granted to the seeded admin's group), the GLOSA loads
-- (GLOSAFilesLoadedDAL: one row a load, one item a file of it, the field errors of an item), the pedimento headers a
-- 501 file gives (SATPedimentoDAL.SetPedimentoEncabezado) and two seeded pedimentos with an invoice each that the audit
-- compares a GLOSA with.
INSERT IGNORE INTO GT_OBJECTS (IdObject, IdObjectP, Type, Nombre, Name, Url) VALUES
  (1311, NULL, 'P', 'Carga GLOSA', 'GLOSA upload', '/WEB/Forms/Pag_UploadGLOSADataStage.aspx'),
  (1373, NULL, 'P', 'Auditoria GLOSA', 'GLOSA audit', '/WEB/Forms/Pag_AuditGLOSA.aspx'),
  (1572, NULL, 'P', 'Auditoria pre descarga', 'Pre-discharge audit', '/WEB/Reports/AuditoriaPreDescarga.aspx'),
  (1602, NULL, 'P', 'Indice reportes auditoria', 'Audit reports index', '/WEB/Reports/IndiceReportesAuditoria.aspx'),
  (1647, NULL, 'P', 'Reporte auditoria pre descarga', 'Pre-discharge audit report', '/WEB/Reports/ReporteAuditoriaPreDescarga.aspx'),
  (1753, NULL, 'R', 'Auditoria documental', 'Documentary audit', NULL),
  (1790, NULL, 'P', 'Auditoria pedimentos SAT', 'SAT pedimento audit', '/WEB/Forms/Pag_SATPedimentoAudit.aspx'),
  (10501, NULL, 'P', 'Validacion ML DTS', 'ML DTS validation', '/WEB/Reports/Pag_ReporteValidacionMLDTS.aspx'),
  (10502, NULL, 'P', 'Transferencia GLOSA', 'GLOSA transfer', '/WEB/Forms/Pag_TransferGLOSSA.aspx');
INSERT IGNORE INTO GT_OBJECTSXGROUPS (IdGroup, IdObject) VALUES
  (1, 1311), (1, 1373), (1, 1572), (1, 1602), (1, 1647), (1, 1753), (1, 1790), (1, 10501), (1, 10502);

-- a GLOSA load (its reference is the file name typed), its files and their field errors
CREATE TABLE IF NOT EXISTS GLOSAFilesLoaded (
  IdFile INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  FileName VARCHAR(100) NOT NULL,
  LoadDate DATETIME NOT NULL,
  Login VARCHAR(50) NULL,
  RFCContribuyente VARCHAR(13) NULL,
  StartDate DATETIME NULL,
  EndDate DATETIME NULL,
  UploadComplete TINYINT(1) NOT NULL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS GLOSAFilesLoadedItem (
  IdFileItem INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdFile INT NOT NULL,
  FileName VARCHAR(100) NULL,
  UploadDate DATETIME NOT NULL,
  FileRegisters INT NULL,
  ProcessedRegisters INT NULL
);
CREATE TABLE IF NOT EXISTS GLOSAFilesLoadedItemDetail (
  IdFileItemDetail INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdFileItem INT NOT NULL,
  DetailTypeCode VARCHAR(20) NULL,
  FieldName VARCHAR(100) NULL,
  FieldType VARCHAR(30) NULL,
  FieldValue VARCHAR(110) NULL,
  ErrorMessage TEXT NULL,
  RegisterIndex INT NULL
);
-- The records of a data stage file uploaded on Pag_AuditGLOSA, one table a record type (501 general data ... 702
-- differences, the incidents and the automated selection), each with the load (IdField) and the fields its page reads of a
-- line (GLOSADAL's Insert statements)
CREATE TABLE IF NOT EXISTS ST_GLOSA501 (IdGLOSA501 INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdField INT NULL, Patente VARCHAR(500) NULL, Pedimento VARCHAR(500) NULL, CustomSection VARCHAR(500) NULL,
  OperationType CHAR(1) NULL, KeyDocument VARCHAR(500) NULL, InputCustomSection VARCHAR(500) NULL,
  CurpContributor VARCHAR(500) NULL, RFC VARCHAR(500) NULL, CurpCustomBroker VARCHAR(500) NULL,
  ExchangeType DECIMAL(20,6) NULL, TotalFreight DECIMAL(20,6) NULL, TotalInsurances DECIMAL(20,6) NULL,
  TotalPackages DECIMAL(20,6) NULL, TotalIncrementables DECIMAL(20,6) NULL, TotalDeductible DECIMAL(20,6) NULL,
  GrossWeight DECIMAL(20,6) NULL, OutputTransport INT NULL, ArriveTransport INT NULL, InpuOutputTransport INT NULL,
  DestinyMerchandise INT NULL, ContributorName VARCHAR(500) NULL, ContributorStreet VARCHAR(500) NULL,
  ContributorNumInt VARCHAR(500) NULL, ContributorNumExt VARCHAR(500) NULL, ContributorCP VARCHAR(500) NULL,
  ContributorCity VARCHAR(500) NULL, ContributorState VARCHAR(500) NULL, ContributorCountry VARCHAR(500) NULL,
  TypePedimento INT NULL, ReceptionDate DATETIME NULL, RealPaymentDate DATETIME NULL, CompanyNumber VARCHAR(500) NULL);
CREATE TABLE IF NOT EXISTS ST_GLOSA502 (IdGLOSA502 INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdField INT NULL, Patente VARCHAR(500) NULL, Pedimento VARCHAR(500) NULL, CustomSection VARCHAR(500) NULL,
  CarrierRFC VARCHAR(500) NULL, CarrierCURP VARCHAR(500) NULL, CarrierName VARCHAR(500) NULL,
  CarrierCountry VARCHAR(500) NULL, TransportIdentifier VARCHAR(500) NULL, RealPaymentDate DATETIME NULL);
CREATE TABLE IF NOT EXISTS ST_GLOSA503 (IdGLOSA503 INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdField INT NULL, Patente VARCHAR(500) NULL, Pedimento VARCHAR(500) NULL, CustomSection VARCHAR(500) NULL,
  GuideNumber VARCHAR(500) NULL, GuideType VARCHAR(500) NULL, RealPaymentDate DATETIME NULL);
CREATE TABLE IF NOT EXISTS ST_GLOSA504 (IdGLOSA504 INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdField INT NULL, Patente VARCHAR(500) NULL, Pedimento VARCHAR(500) NULL, CustomSection VARCHAR(500) NULL,
  ContainerNumber VARCHAR(500) NULL, ContainerType INT NULL, RealPaymentDate DATETIME NULL);
CREATE TABLE IF NOT EXISTS ST_GLOSA505 (IdGLOSA505 INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdField INT NULL, Patente VARCHAR(500) NULL, Pedimento VARCHAR(500) NULL, CustomSection VARCHAR(500) NULL,
  InvoiceDate DATETIME NULL, InvoiceNumber VARCHAR(500) NULL, KeyInvoice VARCHAR(500) NULL,
  Currency VARCHAR(500) NULL, DollarValue DECIMAL(20,6) NULL, ForeignCurrencyValue DECIMAL(20,6) NULL,
  InvoiceCountry VARCHAR(500) NULL, InvoiceState VARCHAR(500) NULL, SupplierRFC VARCHAR(500) NULL,
  Supplier VARCHAR(500) NULL, SupplierStreet VARCHAR(500) NULL, SupplierNumInt VARCHAR(500) NULL,
  SupplierNumExt VARCHAR(500) NULL, SupplierCP VARCHAR(500) NULL, SupplierCity VARCHAR(500) NULL,
  RealPaymentDate DATETIME NULL);
CREATE TABLE IF NOT EXISTS ST_GLOSA506 (IdGLOSA506 INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdField INT NULL, Patente VARCHAR(500) NULL, Pedimento VARCHAR(500) NULL, CustomSection VARCHAR(500) NULL,
  TypeDate INT NULL, OperationDate DATETIME NULL, RealPaymentDate DATETIME NULL);
CREATE TABLE IF NOT EXISTS ST_GLOSA507 (IdGLOSA507 INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdField INT NULL, Patente VARCHAR(500) NULL, Pedimento VARCHAR(500) NULL, CustomSection VARCHAR(500) NULL,
  KeyCase VARCHAR(500) NULL, CaseIdentifier VARCHAR(500) NULL, TypePedimento INT NULL,
  CaseComplement VARCHAR(500) NULL, RealPaymentDate DATETIME NULL);
CREATE TABLE IF NOT EXISTS ST_GLOSA508 (IdGLOSA508 INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdField INT NULL, Patente VARCHAR(500) NULL, Pedimento VARCHAR(500) NULL, CustomSection VARCHAR(500) NULL,
  IssuingInstitutionCustom INT NULL, AccountNumber INT NULL, Folio VARCHAR(500) NULL, AccountDate DATETIME NULL,
  AccountType INT NULL, WarrantKey INT NULL, UnitValue DECIMAL(20,6) NULL, Total DECIMAL(20,6) NULL,
  Quantity DECIMAL(20,6) NULL, TitlesAssigned DECIMAL(20,6) NULL, RealPaymentDate DATETIME NULL);
CREATE TABLE IF NOT EXISTS ST_GLOSA509 (IdGLOSA509 INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdField INT NULL, Patente VARCHAR(500) NULL, Pedimento VARCHAR(500) NULL, CustomSection VARCHAR(500) NULL,
  KeyContributions INT NULL, RateContribution DECIMAL(20,6) NULL, TypeRate INT NULL, TypePedimento INT NULL,
  RealPaymentDate DATETIME NULL);
CREATE TABLE IF NOT EXISTS ST_GLOSA510 (IdGLOSA510 INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdField INT NULL, Patente VARCHAR(500) NULL, Pedimento VARCHAR(500) NULL, CustomSection VARCHAR(500) NULL,
  KeyContributions INT NULL, MethodPayment INT NULL, Ammount DECIMAL(20,6) NULL, TypePedimento INT NULL,
  RealPaymentDate DATETIME NULL);
CREATE TABLE IF NOT EXISTS ST_GLOSA511 (IdGLOSA511 INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdField INT NULL, Patente VARCHAR(500) NULL, Pedimento VARCHAR(500) NULL, CustomSection VARCHAR(500) NULL,
  ObservationSecuency INT NULL, Observations VARCHAR(500) NULL, TypePedimento INT NULL, RealPaymentDate DATETIME NULL);
CREATE TABLE IF NOT EXISTS ST_GLOSA512 (IdGLOSA512 INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdField INT NULL, Patente VARCHAR(500) NULL, Pedimento VARCHAR(500) NULL, CustomSection VARCHAR(500) NULL,
  OriginalPatenteCustoms INT NULL, OriginalPedimento INT NULL, OriginalSectionCustom VARCHAR(500) NULL,
  KeyOriginalDocument VARCHAR(500) NULL, DateOriginalOperation DATETIME NULL, OriginalFraction VARCHAR(500) NULL,
  OriginalUM VARCHAR(500) NULL, MerchandiseQty DECIMAL(20,6) NULL, TypePedimento INT NULL,
  RealPaymentDate DATETIME NULL);
CREATE TABLE IF NOT EXISTS ST_GLOSA520 (IdGLOSA520 INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdField INT NULL, Patente VARCHAR(500) NULL, Pedimento VARCHAR(500) NULL, CustomSection VARCHAR(500) NULL,
  RecipientRFC VARCHAR(500) NULL, Recipient VARCHAR(500) NULL, RecipientStreet VARCHAR(500) NULL,
  RecipientNumInt VARCHAR(500) NULL, RecipientNumExt VARCHAR(500) NULL, RecipientCP VARCHAR(500) NULL,
  RecipientState VARCHAR(500) NULL, RecipientCountry VARCHAR(500) NULL, RealPaymentDate DATETIME NULL);
CREATE TABLE IF NOT EXISTS ST_GLOSA551 (IdGLOSA551 INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdField INT NULL, Patente VARCHAR(500) NULL, Pedimento VARCHAR(500) NULL, CustomSection VARCHAR(500) NULL,
  Fraction VARCHAR(500) NULL, FractionSecuency INT NULL, FractionSubdivision INT NULL,
  MerchandiseDescription VARCHAR(500) NULL, UnitPrice DECIMAL(20,6) NULL, CustomValue DECIMAL(20,6) NULL,
  ComercialValue DECIMAL(20,6) NULL, DollarValue DECIMAL(20,6) NULL, QuantityUMC DECIMAL(20,6) NULL, KeyUMC INT NULL,
  QuantityUMT DECIMAL(20,6) NULL, KeyUMT INT NULL, ValueAdded DECIMAL(20,6) NULL, KeyEntailment INT NULL,
  KeyValorization INT NULL, CodeMerchandise VARCHAR(500) NULL, BrandMerchandise VARCHAR(500) NULL,
  ModelMerchandise VARCHAR(500) NULL, OriginDestinyCountry VARCHAR(500) NULL, BuyerSellerCountry VARCHAR(500) NULL,
  OriginState VARCHAR(500) NULL, DestinyState VARCHAR(500) NULL, BuyerState VARCHAR(500) NULL,
  SellerState VARCHAR(500) NULL, OperationType CHAR(1) NULL, KeyDocument VARCHAR(500) NULL,
  RealPaymentDate DATETIME NULL);
CREATE TABLE IF NOT EXISTS ST_GLOSA552 (IdGLOSA552 INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdField INT NULL, Patente VARCHAR(500) NULL, Pedimento VARCHAR(500) NULL, CustomSection VARCHAR(500) NULL,
  Fraction VARCHAR(500) NULL, FractionSecuency INT NULL, VIN VARCHAR(500) NULL, Kilometers INT NULL,
  RealPaymentDate DATETIME NULL);
CREATE TABLE IF NOT EXISTS ST_GLOSA553 (IdGLOSA553 INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdField INT NULL, Patente VARCHAR(500) NULL, Pedimento VARCHAR(500) NULL, CustomSection VARCHAR(500) NULL,
  Fraction VARCHAR(500) NULL, FractionSecuency INT NULL, KeyPermission VARCHAR(500) NULL, Sign VARCHAR(500) NULL,
  PermissionNumber VARCHAR(500) NULL, DollarValue DECIMAL(20,6) NULL, QuantityUMT DECIMAL(20,6) NULL,
  RealPaymentDate DATETIME NULL);
CREATE TABLE IF NOT EXISTS ST_GLOSA554 (IdGLOSA554 INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdField INT NULL, Patente VARCHAR(500) NULL, Pedimento VARCHAR(500) NULL, CustomSection VARCHAR(500) NULL,
  Fraction VARCHAR(500) NULL, FractionSecuency INT NULL, KeyCase VARCHAR(500) NULL, CaseIdentifier VARCHAR(500) NULL,
  CaseComplement VARCHAR(500) NULL, RealPaymentDate DATETIME NULL);
CREATE TABLE IF NOT EXISTS ST_GLOSA555 (IdGLOSA555 INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdField INT NULL, Patente VARCHAR(500) NULL, Pedimento VARCHAR(500) NULL, CustomSection VARCHAR(500) NULL,
  Fraction VARCHAR(500) NULL, FractionSecuency INT NULL, IssuingInstitutionPartida INT NULL, AccountNumber INT NULL,
  FolioAccountPartida VARCHAR(500) NULL, AccountDate DATETIME NULL, WarrantKey INT NULL, UnitValue DECIMAL(20,6) NULL,
  Total DECIMAL(20,6) NULL, QuantityUMP DECIMAL(20,6) NULL, TitlesAssigned DECIMAL(20,6) NULL,
  RealPaymentDate DATETIME NULL);
CREATE TABLE IF NOT EXISTS ST_GLOSA556 (IdGLOSA556 INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdField INT NULL, Patente VARCHAR(500) NULL, Pedimento VARCHAR(500) NULL, CustomSection VARCHAR(500) NULL,
  FractionTariff VARCHAR(500) NULL, FractionSecuency INT NULL, KeyContributions INT NULL,
  RateContribution DECIMAL(20,6) NULL, TypeRate INT NULL, RealPaymentDate DATETIME NULL);
CREATE TABLE IF NOT EXISTS ST_GLOSA557 (IdGLOSA557 INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdField INT NULL, Patente VARCHAR(500) NULL, Pedimento VARCHAR(500) NULL, CustomSection VARCHAR(500) NULL,
  Fraction VARCHAR(500) NULL, FractionSecuency INT NULL, KeyContributions INT NULL, MethodPayment INT NULL,
  Ammount DECIMAL(20,6) NULL, RealPaymentDate DATETIME NULL);
CREATE TABLE IF NOT EXISTS ST_GLOSA558 (IdGLOSA558 INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdField INT NULL, Patente VARCHAR(500) NULL, Pedimento VARCHAR(500) NULL, CustomSection VARCHAR(500) NULL,
  Fraction VARCHAR(500) NULL, FractionSecuency INT NULL, ObservationSecuency INT NULL, Observations VARCHAR(500) NULL,
  RealPaymentDate DATETIME NULL);
CREATE TABLE IF NOT EXISTS ST_GLOSA701 (IdGLOSA701 INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdField INT NULL, Patente VARCHAR(500) NULL, Pedimento VARCHAR(500) NULL, CustomSection VARCHAR(500) NULL,
  KeyDocument VARCHAR(500) NULL, PaymentDate DATETIME NULL, PreviousPedimento VARCHAR(500) NULL,
  PreviousPatenteCustom VARCHAR(500) NULL, PreviousCustomSection VARCHAR(500) NULL,
  PreviousKeyDocument VARCHAR(500) NULL, PreviousOperationDate DATETIME NULL, OriginalPedimento INT NULL,
  OriginalPatenteCustoms INT NULL, OriginalCustomSection VARCHAR(500) NULL, RealPaymentDate DATETIME NULL);
CREATE TABLE IF NOT EXISTS ST_GLOSA702 (IdGLOSA702 INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdField INT NULL, Patente VARCHAR(500) NULL, Pedimento VARCHAR(500) NULL, CustomSection VARCHAR(500) NULL,
  KeyContributions INT NULL, MethodPayment INT NULL, Ammount DECIMAL(20,6) NULL, TypePedimento INT NULL,
  RealPaymentDate DATETIME NULL);
CREATE TABLE IF NOT EXISTS ST_GLOSAIncidencias (IdGLOSAIncidencias INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdField INT NULL, Patente VARCHAR(500) NULL, Pedimento VARCHAR(500) NULL, CustomSection VARCHAR(500) NULL,
  ConsecutiveConsignment INT NULL, SelectionNumberAutomated INT NULL, StartDateRecognition DATETIME NULL,
  StartHourRecognition VARCHAR(500) NULL, EndDateRecognition DATETIME NULL, EndHourRecognition VARCHAR(500) NULL,
  Fraction VARCHAR(500) NULL, FractionSecuency INT NULL, KeyDocument VARCHAR(500) NULL, OperationType CHAR(1) NULL,
  ImpactDegree VARCHAR(500) NULL, SelectionAutomatedDate DATETIME NULL);
CREATE TABLE IF NOT EXISTS ST_GLOSASeleccionAutomatizada (IdGLOSASeleccionAutomatizada INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdField INT NULL, Patente VARCHAR(500) NULL, Pedimento VARCHAR(500) NULL, CustomSection VARCHAR(500) NULL,
  ConsecutiveConsignment INT NULL, SelectionNumber INT NULL, SelectionDate DATETIME NULL,
  SelectionHour VARCHAR(500) NULL, TaxSemaphore INT NULL, KeyDocument VARCHAR(500) NULL, OperationType CHAR(1) NULL);
-- the header of a pedimento as a GLOSA 501 record gives it
CREATE TABLE IF NOT EXISTS SAT_PedimentoEncabezado (
  IdSATPedimentoEncabezado INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdSATPedimento INT NOT NULL,
  AduanaEntradaSalida VARCHAR(3) NULL,
  RfcContribuyente VARCHAR(13) NULL,
  CurpContribuyente VARCHAR(18) NULL,
  CurpAgenteAduanal VARCHAR(18) NULL,
  NombreContribuyente VARCHAR(120) NULL,
  CalleContribuyente VARCHAR(80) NULL,
  CodigoPostalContribuyente VARCHAR(10) NULL,
  TipoCambio DECIMAL(18,5) NULL,
  TotalFletes DECIMAL(18,2) NULL,
  TotalSeguros DECIMAL(18,2) NULL,
  TotalEmbalajes DECIMAL(18,2) NULL,
  TotalOtrosIncrementables DECIMAL(18,2) NULL,
  PesoBrutoMercancia DECIMAL(18,3) NULL,
  ClaveTipoPedimento VARCHAR(3) NULL,
  FechaPresentacion DATETIME NULL
);
-- the observations a GLOSA 511 record gives the SAT pedimento (SetPedimentoObservaciones)
ALTER TABLE SAT_PedimentoEncabezado ADD COLUMN IF NOT EXISTS Observaciones VARCHAR(1000) NULL;
-- the carriers a GLOSA 502 record gives the SAT pedimento (SATPedimentoTransporte)
CREATE TABLE IF NOT EXISTS SAT_PedimentoTransporte (
  IdSATPedimentoTransporte INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdSATPedimento INT NOT NULL,
  RfcTransportista VARCHAR(13) NULL,
  CurpTransportista VARCHAR(18) NULL,
  NombreTransportista VARCHAR(120) NULL,
  ClavePaisTransporte VARCHAR(3) NULL,
  IdentificadorTransporte VARCHAR(17) NULL
);
-- the guias a GLOSA 503 record gives the SAT pedimento (SATPedimentoGuia)
CREATE TABLE IF NOT EXISTS SAT_PedimentoGuia (
  IdSATPedimentoGuia INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdSATPedimento INT NOT NULL,
  NumeroGuiaManifiesto VARCHAR(20) NULL,
  ClaveTipoGuia VARCHAR(1) NULL
);
-- the other registers of a GLOSA load (SATPedimentoDAL.SetPedimento*/SetPartida*), one table a register
CREATE TABLE IF NOT EXISTS SAT_PedimentoFecha (
  IdSATPedimentoFecha INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdSATPedimento INT NOT NULL,
  ClaveTipoFecha VARCHAR(2) NULL,
  FechaOperacion DATETIME NULL
);
CREATE TABLE IF NOT EXISTS SAT_PedimentoTasa (
  IdSATPedimentoTasa INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdSATPedimento INT NOT NULL,
  ClaveContribucion VARCHAR(2) NULL,
  ClaveTipoTasa VARCHAR(2) NULL,
  TasaAplicable DECIMAL(18,5) NULL,
  Importe DECIMAL(18,2) NULL,
  ClaveFormaPago VARCHAR(2) NULL
);
CREATE TABLE IF NOT EXISTS SAT_PedimentoContribucion (
  IdSATPedimentoContribucion INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdSATPedimento INT NOT NULL,
  ClaveContribucion VARCHAR(2) NULL,
  ClaveFormaPago VARCHAR(2) NULL,
  Importe DECIMAL(18,2) NULL
);
CREATE TABLE IF NOT EXISTS SAT_PedimentoIdentificador (
  IdSATPedimentoIdentificador INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdSATPedimento INT NOT NULL,
  ClaveIdentificador VARCHAR(3) NULL
);
-- its complements as the 507 record gives them (Pag_SATPedimentoAudit's opened case)
ALTER TABLE SAT_PedimentoIdentificador ADD COLUMN IF NOT EXISTS Complemento1 VARCHAR(20) NULL,
  ADD COLUMN IF NOT EXISTS Complemento2 VARCHAR(30) NULL;
-- the other fields of an invoice as the 505 record gives them (SATPedimentoBLL.ProcessingFile505, Pag_SATPedimentoAudit's
-- invoice); SAT_PedimentoFactura is in schema.sql
ALTER TABLE SAT_PedimentoFactura ADD COLUMN IF NOT EXISTS ClaveTerminoFacturacion VARCHAR(3) NULL,
  ADD COLUMN IF NOT EXISTS ClaveMoneda VARCHAR(3) NULL, ADD COLUMN IF NOT EXISTS ValorMonedaExtranjera DECIMAL(18,2) NULL,
  ADD COLUMN IF NOT EXISTS ClavePaisFacturacion VARCHAR(3) NULL, ADD COLUMN IF NOT EXISTS ClaveEntidadFederativaFacturacion VARCHAR(3) NULL,
  ADD COLUMN IF NOT EXISTS IdentificadorFiscalProveedor VARCHAR(30) NULL, ADD COLUMN IF NOT EXISTS CalleDomicilioProveedor VARCHAR(80) NULL,
  ADD COLUMN IF NOT EXISTS NumeroInteriorProveedor VARCHAR(10) NULL, ADD COLUMN IF NOT EXISTS NumeroExteriorProveedor VARCHAR(10) NULL,
  ADD COLUMN IF NOT EXISTS CodigoPostalProveedor VARCHAR(10) NULL, ADD COLUMN IF NOT EXISTS MunicipioCiudadProveedor VARCHAR(80) NULL;
CREATE TABLE IF NOT EXISTS SAT_PedimentoDescargo (
  IdSATPedimentoDescargo INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdSATPedimento INT NOT NULL,
  PatenteAduanalOriginal VARCHAR(4) NULL,
  NumeroPedimentoOriginal VARCHAR(7) NULL,
  AduanaOriginal VARCHAR(3) NULL,
  ClaveDocumentoOriginal VARCHAR(3) NULL,
  FechaOperacionOriginal DATETIME NULL,
  FraccionOriginal VARCHAR(10) NULL,
  ClaveUnidadMedidaOriginal VARCHAR(3) NULL,
  CantidadDescargada DECIMAL(18,3) NULL,
  TipoPedimento INT NULL
);
CREATE TABLE IF NOT EXISTS SAT_PedimentoDiferenciaContribucion (
  IdSATPedimentoDiferenciaContribucion INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdSATPedimento INT NOT NULL,
  ClaveGravamen VARCHAR(2) NULL,
  ClaveFormaPago VARCHAR(2) NULL,
  Importe DECIMAL(18,2) NULL
);
CREATE TABLE IF NOT EXISTS SAT_PartidaTasa (
  IdSATPartidaTasa INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdSATPartida INT NOT NULL,
  ClaveContribucion VARCHAR(2) NULL,
  ClaveTipoTasa VARCHAR(2) NULL,
  TasaAplicable DECIMAL(18,5) NULL,
  Importe DECIMAL(18,2) NULL,
  ClaveFormaPago VARCHAR(2) NULL
);
CREATE TABLE IF NOT EXISTS SAT_PartidaContribucion (
  IdSATPartidaContribucion INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdSATPartida INT NOT NULL,
  ClaveContribucion VARCHAR(2) NULL,
  ClaveFormaPago VARCHAR(2) NULL,
  Importe DECIMAL(18,2) NULL
);
CREATE TABLE IF NOT EXISTS SAT_PedimentoContenedor (
  IdSATPedimentoContenedor INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdSATPedimento INT NOT NULL,
  NumeroContenedor VARCHAR(12) NULL,
  ClaveTipoContenedor VARCHAR(2) NULL
);
CREATE TABLE IF NOT EXISTS SAT_PedimentoCuentaAduanera (
  IdSATPedimentoCuentaAduanera INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdSATPedimento INT NOT NULL,
  ClaveInstitucionEmisora VARCHAR(2) NULL,
  NumeroCuenta VARCHAR(20) NULL,
  FolioConstancia VARCHAR(20) NULL,
  FechaConstancia DATETIME NULL,
  ClaveTipoCuenta VARCHAR(2) NULL,
  ClaveGarantia VARCHAR(2) NULL
);
CREATE TABLE IF NOT EXISTS SAT_PedimentoDestinatario (
  IdSATPedimentoDestinatario INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdSATPedimento INT NOT NULL,
  IdentificadorFiscal VARCHAR(17) NULL,
  Nombre VARCHAR(120) NULL,
  Calle VARCHAR(80) NULL,
  NumeroInterior VARCHAR(10) NULL,
  NumeroExterior VARCHAR(10) NULL,
  CodigoPostal VARCHAR(10) NULL,
  CiudadMunicipio VARCHAR(80) NULL,
  ClavePais VARCHAR(3) NULL
);
CREATE TABLE IF NOT EXISTS SAT_PedimentoSeleccion (
  IdSATPedimentoSeleccion INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdSATPedimento INT NOT NULL,
  ConsecutivoRemesa INT NULL,
  NumeroSeleccionAutomatizada VARCHAR(10) NULL,
  FechaHoraSeleccionAutomatizada DATETIME NULL,
  SemaforoFiscal VARCHAR(1) NULL
);
CREATE TABLE IF NOT EXISTS SAT_PedimentoRectificacion (
  IdSATPedimentoRectificacion INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdSATPedimento INT NOT NULL,
  NumeroPedimentoOriginal VARCHAR(7) NULL,
  PatenteAduanalOriginal VARCHAR(4) NULL,
  SeccionAduaneraDespachoOriginal VARCHAR(3) NULL,
  ClaveDocumentoOriginal VARCHAR(3) NULL,
  FechaPagoOriginal DATETIME NULL,
  PedimentoActual VARCHAR(21) NULL
);
-- the registers of each SAT partida (552 vehiculos, 553 permisos, 554 identificadores, 555 cuentas aduaneras, incidencias),
-- read by Pag_SATPedimentoAudit's opened partidas (SATPedimentoDAL.SelectPartida*)
CREATE TABLE IF NOT EXISTS SAT_PartidaVehiculo (
  IdSATPartidaVehiculo INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdSATPartida INT NOT NULL,
  VIN VARCHAR(17) NULL,
  Kilometraje BIGINT NULL
);
CREATE TABLE IF NOT EXISTS SAT_PartidaPermiso (
  IdSATPartidaPermiso INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdSATPartida INT NOT NULL,
  ClavePermiso VARCHAR(3) NULL,
  FirmaDescargo VARCHAR(50) NULL,
  NumeroPermiso VARCHAR(50) NULL,
  ValorComercialDolares DECIMAL(18,2) NULL,
  CantidadUMT DECIMAL(18,3) NOT NULL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS SAT_PartidaIdentificador (
  IdSATPartidaIdentificador INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdSATPartida INT NOT NULL,
  ClaveIdentificador VARCHAR(3) NULL,
  Complemento1 VARCHAR(40) NULL,
  Complemento2 VARCHAR(40) NULL,
  Complemento3 VARCHAR(40) NULL
);
CREATE TABLE IF NOT EXISTS SAT_PartidaCuentaAduanera (
  IdSATPartidaCuentaAduanera INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdSATPartida INT NOT NULL,
  ClaveInstitucionEmisora VARCHAR(2) NULL,
  NumeroCuenta VARCHAR(20) NULL,
  FolioConstancia VARCHAR(20) NULL,
  FechaConstancia DATETIME NULL,
  ClaveTipoCuenta VARCHAR(2) NULL,
  ClaveGarantia VARCHAR(2) NULL,
  ValorUnitarioTitulo DECIMAL(18,2) NULL,
  TotalGarantia DECIMAL(18,2) NULL,
  CantidadUMC DECIMAL(18,3) NULL,
  TitulosAsignados DECIMAL(18,3) NULL
);
CREATE TABLE IF NOT EXISTS SAT_PartidaIncidencia (
  IdSATPartidaIncidencia INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdSATPartida INT NOT NULL,
  ConsecutivoRemesa INT NULL,
  NumeroSeleccionAutomatizada VARCHAR(10) NULL,
  FechaHoraInicioReconocimiento DATETIME NULL,
  FechaHoraFinReconocimiento DATETIME NULL,
  GradoIncidencia VARCHAR(2) NULL,
  FechaSeleccionAutomatizada DATETIME NULL
);
-- the partidas a GLOSA 551 record gives the SAT pedimento (SATPartida)
CREATE TABLE IF NOT EXISTS SAT_PedimentoPartida (
  IdSATPartida INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdSATPedimento INT NOT NULL,
  NumeroPartida INT NULL,
  CantidadUMC DECIMAL(18,3) NULL,
  CantidadUMT DECIMAL(18,3) NULL,
  CodigoMercancia VARCHAR(20) NULL,
  DescriptionMercancia VARCHAR(250) NULL,
  FraccionArancelaria VARCHAR(10) NULL,
  MarcaMercancia VARCHAR(80) NULL,
  ClaveMetodoValoracion VARCHAR(2) NULL,
  ModeloMercancia VARCHAR(80) NULL,
  Observaciones VARCHAR(1000) NULL,
  ClavePaisOrigenDestino VARCHAR(3) NULL,
  ClavePaisVendedorComprador VARCHAR(3) NULL,
  PrecioUnitario DECIMAL(18,5) NULL,
  SubdivisionFraccion VARCHAR(10) NULL,
  ClaveUMC VARCHAR(3) NULL,
  ClaveUMT VARCHAR(3) NULL,
  ValorAduana DECIMAL(18,2) NULL,
  ValorAgregado DECIMAL(18,2) NULL,
  ValorComercial DECIMAL(18,2) NULL,
  ValorDolares DECIMAL(18,2) NULL,
  ClaveVinculacion VARCHAR(2) NULL,
  ClaveEntidadFederativaOrigen VARCHAR(3) NULL,
  ClaveEntidadFederativaDestino VARCHAR(3) NULL,
  ClaveEntidadFederativaComprador VARCHAR(3) NULL,
  ClaveEntidadFederativaVendedor VARCHAR(3) NULL,
  SecuenciaObservacion VARCHAR(10) NULL
);
-- The lines of a pedimento the inventory movements, import balances and balance reports (db/procedures.sql) and the
-- annual and INEGI reports (26-reports.sql) read: its invoice lines (SAT_PedimentoFactura), or, for a pedimento a GLOSA
-- load gave partidas (551), its partidas: the part (código de mercancía), description, HTS code, origin, quantity and
-- unit of commercial measure, dollar value, unit price and customs value, under
-- the pedimento's first invoice (505; a partida names none); GLOSA discharges nothing of them.
CREATE OR REPLACE VIEW SAT_vPedimentoLinea AS
  SELECT f.IdSATPedimentoFactura, f.IdSATPedimento, f.NumeroFactura, f.FechaFactura, f.IdParte, f.NumeroParte, f.Descripcion,
         f.Proveedor, f.IdProveedor, f.PaisOrigen, f.Fraccion, f.Cantidad, f.CantidadDescargada, f.UMC, f.ValorDolares,
         f.PrecioUnitario, f.ValorAduana
  FROM SAT_PedimentoFactura f
  WHERE NOT EXISTS (SELECT 1 FROM SAT_PedimentoPartida t WHERE t.IdSATPedimento = f.IdSATPedimento)
  UNION ALL
  SELECT -t.IdSATPartida, t.IdSATPedimento, f.NumeroFactura, f.FechaFactura,
         (SELECT MIN(pa.IdParte) FROM Parte pa WHERE pa.NumeroParteCompania = t.CodigoMercancia), t.CodigoMercancia,
         t.DescriptionMercancia, f.Proveedor, f.IdProveedor, t.ClavePaisOrigenDestino, t.FraccionArancelaria,
         COALESCE(t.CantidadUMC, 0), 0, t.ClaveUMC, COALESCE(t.ValorDolares, 0), COALESCE(t.PrecioUnitario, 0), COALESCE(t.ValorAduana, 0)
  FROM SAT_PedimentoPartida t
    LEFT JOIN SAT_PedimentoFactura f ON f.IdSATPedimentoFactura = (SELECT MIN(x.IdSATPedimentoFactura) FROM SAT_PedimentoFactura x
                                                                  WHERE x.IdSATPedimento = t.IdSATPedimento);
-- SupplyTrack's side of the registers no other table keeps: a pedimento's (IdPartida NULL) or partida's cuentas aduaneras,
-- its automated selections, a partida's vehicles and incidents (SATPedimentoDAL.Select*Brimelor)
CREATE TABLE IF NOT EXISTS GT_CuentasAduanerasXPedimento (
  IdCuentaAduaneraXPedimento INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdPrepedimento INT NOT NULL,
  IdPartida INT NULL,
  ClaveInstitucionEmisora VARCHAR(2) NULL,
  NumeroCuenta VARCHAR(20) NULL,
  FolioConstancia VARCHAR(20) NULL,
  FechaConstancia DATETIME NULL,
  ClaveTipoCuenta VARCHAR(2) NULL,
  ClaveGarantia VARCHAR(2) NULL,
  ValorUnitarioTitulo DECIMAL(18,2) NULL,
  TotalGarantia DECIMAL(18,2) NULL,
  CantidadUMC DECIMAL(18,3) NULL,
  TitulosAsignados DECIMAL(18,3) NULL
);
CREATE TABLE IF NOT EXISTS GT_SeleccionesXPedimento (
  IdSeleccionXPedimento INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdPrepedimento INT NOT NULL,
  ConsecutivoRemesa INT NULL,
  NumeroSeleccionAutomatizada VARCHAR(10) NULL,
  FechaHoraSeleccionAutomatizada DATETIME NULL,
  SemaforoFiscal VARCHAR(1) NULL
);
CREATE TABLE IF NOT EXISTS GT_VehiculosXPartida (
  IdVehiculoXPartida INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdPartida INT NOT NULL,
  VIN VARCHAR(17) NULL,
  Kilometraje BIGINT NULL
);
CREATE TABLE IF NOT EXISTS GT_IncidenciasXPartida (
  IdIncidenciaXPartida INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdPartida INT NOT NULL,
  ConsecutivoRemesa INT NULL,
  NumeroSeleccionAutomatizada VARCHAR(10) NULL,
  FechaHoraInicioReconocimiento DATETIME NULL,
  FechaHoraFinReconocimiento DATETIME NULL,
  GradoIncidencia VARCHAR(2) NULL,
  FechaSeleccionAutomatizada DATETIME NULL
);

-- two pedimentos of the company (patente 3420, aduana 240) with one invoice each and their incrementables, for the GLOSA
-- and incrementables audits; the company imports them, dispatched by the seeded customs broker (9103)
INSERT IGNORE INTO GT_ClavesPedimento (IdClave, Clave) VALUES (1, 'A1');
INSERT IGNORE INTO GT_Prepedimento (IdPrepedimento, IdCompany, TipoOperacion, IdClavePedimento, FechaPresentacion, FechaPago,
  NumeroPedimento, IdAduanaDespacho, ClaveAduana, IdPatente, Patente, Referencia, IdEntidadOperacion, IdEntidadDespacho, Fletes, Seguros,
  Embalajes, OtrosIncrementables) VALUES
  (50501, 1, 1, 1, '2025-03-03', '2025-03-03', '5000101', 240, '240', 9101, '3420', 'GLOSA-A', 1, 9103, 100, 10, 0, 0),
  (50502, 1, 1, 1, '2025-03-04', '2025-03-04', '5000102', 240, '240', 9101, '3420', 'GLOSA-B', 1, 9103, 60, 5, 0, 0);
-- paid, so validated by the prevalidator 010 (their import-export file's register C002)
UPDATE GT_Prepedimento SET PrevalidatorCode = '010' WHERE IdPrepedimento IN (50501, 50502) AND PrevalidatorCode IS NULL;
INSERT IGNORE INTO GT_DetallePrepedimento (IdDetallePrepedimento, IdPrepedimento, NumeroPartida, NumeroFactura, FechaFactura,
  Descripcion, Fraccion, Cantidad, ValorDolares) VALUES
  (50501, 50501, 1, 'INV-501', '2025-03-01', 'Resistor', '85331001', 100, 1500.00),
  (50502, 50502, 1, 'INV-502', '2025-03-02', 'Capacitor', '85322201', 200, 2500.00);
-- their partidas, one each, the invoice's line sitting in it (the SAAI M3 validation file, Pag_GenerateValidationFile, writes them)
INSERT IGNORE INTO GT_PartidasXPedimentoSAAIM3 (IdPartida, IdPrepedimento, NumeroPartida, Fraccion, Descripcion, ValorAduana,
  CantidadUMC, IdUMC, CantidadUMT, ValorComercial, ValorUSD, IdPaisVendedorComprador, IdPaisOrigenDestino) VALUES
  (50501, 50501, 1, '85331001', 'Resistor', 0, 100, 70703, 0, 0, 1500, 2, 2),
  (50502, 50502, 1, '85322201', 'Capacitor', 0, 200, 70703, 0, 0, 2500, 2, 2);

-- AuditoriaPreDescarga (PrepedimentoDescargoBLL.GenerateAuditoriaPreDescargaReport): what a discharge of the period would
-- stumble on, for the company (IdCompany, -1: any) or the companies of an RFC: 0 the pedimentos paid in the period,
-- 1 items without a part, 2 items without a tariff fraction, 3 items without quantity, 4 the count by operation type,
-- 5 items without dollar value, 6 import items whose balance exceeds their quantity, 7 pedimentos without items,
-- 8 rectifications of the period; the operation type (0 and 4) by its name in the culture given
DELIMITER //
CREATE OR REPLACE PROCEDURE ST_AuditoriaPreDescargaReport(IN IdCompany INT, IN FechaInicial DATETIME, IN FechaFinal DATETIME,
  IN Culture VARCHAR(10), IN RFC_Company VARCHAR(20))
BEGIN
  CREATE OR REPLACE TEMPORARY TABLE tmpPreDescarga AS
    SELECT p.IdPrepedimento, p.Patente, p.NumeroPedimento, p.ClaveAduana AS Aduana, c.Clave, p.TipoOperacion, p.FechaPago,
           p.Rectificacion
    FROM GT_Prepedimento p JOIN GT_ENTIDADES e ON e.IdEntidad = p.IdCompany
      LEFT JOIN GT_ClavesPedimento c ON c.IdClave = p.IdClavePedimento
    WHERE (IdCompany IS NULL OR IdCompany = -1 OR p.IdCompany = IdCompany)
      AND (RFC_Company IS NULL OR RFC_Company = '' OR e.RFC = RFC_Company)
      AND (FechaInicial IS NULL OR p.FechaPago >= FechaInicial) AND (FechaFinal IS NULL OR p.FechaPago < FechaFinal + INTERVAL 1 DAY);
  SELECT t.Patente, t.NumeroPedimento, t.Aduana, t.Clave,
         IF(t.TipoOperacion = 1, IF(Culture = 'es-MX', 'Importación', 'Import'), IF(Culture = 'es-MX', 'Exportación', 'Export')) AS TipoOperacion,
         t.FechaPago, (SELECT COUNT(*) FROM GT_DetallePrepedimento d WHERE d.IdPrepedimento = t.IdPrepedimento) AS Partidas
  FROM tmpPreDescarga t ORDER BY t.FechaPago, t.NumeroPedimento;
  SELECT t.NumeroPedimento, d.NumeroPartida, d.NumeroFactura, d.Descripcion FROM tmpPreDescarga t
    JOIN GT_DetallePrepedimento d ON d.IdPrepedimento = t.IdPrepedimento WHERE d.IdParte IS NULL;
  SELECT t.NumeroPedimento, d.NumeroPartida, d.NumeroFactura, d.Descripcion FROM tmpPreDescarga t
    JOIN GT_DetallePrepedimento d ON d.IdPrepedimento = t.IdPrepedimento WHERE d.Fraccion IS NULL OR d.Fraccion = '';
  SELECT t.NumeroPedimento, d.NumeroPartida, d.NumeroFactura, d.Descripcion FROM tmpPreDescarga t
    JOIN GT_DetallePrepedimento d ON d.IdPrepedimento = t.IdPrepedimento WHERE d.Cantidad = 0;
  SELECT IF(t.TipoOperacion = 1, IF(Culture = 'es-MX', 'Importación', 'Import'), IF(Culture = 'es-MX', 'Exportación', 'Export')) AS TipoOperacion,
         COUNT(*) AS Pedimentos FROM tmpPreDescarga t GROUP BY t.TipoOperacion;
  SELECT t.NumeroPedimento, d.NumeroPartida, d.NumeroFactura, d.Descripcion FROM tmpPreDescarga t
    JOIN GT_DetallePrepedimento d ON d.IdPrepedimento = t.IdPrepedimento WHERE d.ValorDolares = 0;
  SELECT t.NumeroPedimento, d.NumeroPartida, d.Cantidad, d.SaldoActual FROM tmpPreDescarga t
    JOIN GT_DetallePrepedimento d ON d.IdPrepedimento = t.IdPrepedimento WHERE t.TipoOperacion = 1 AND d.SaldoActual > d.Cantidad;
  SELECT t.Patente, t.NumeroPedimento, t.Aduana FROM tmpPreDescarga t
    WHERE NOT EXISTS (SELECT 1 FROM GT_DetallePrepedimento d WHERE d.IdPrepedimento = t.IdPrepedimento);
  SELECT t.Patente, t.NumeroPedimento, t.Aduana, t.FechaPago FROM tmpPreDescarga t WHERE t.Rectificacion = 1;
  DROP TEMPORARY TABLE tmpPreDescarga;
END //
-- Pag_ReporteValidacionMLDTS (clsPrepedimento.GetValidacionMLDTSReport): the company's pedimentos paid in the period
-- (by number, operation 1/2, 3 any, patent, customs office and key; 'N' any) against the SAT's data stage (SAT_Pedimento):
-- 0 the pedimentos in both, each header value of the company's and the SAT's side by side with a flag where they differ
-- (the values beyond ToleranceValor), 1 those the SAT does not have, 2 those only the SAT has, 3 the invoice lines whose
-- value or quantity differ beyond the tolerances; 4 to 23 what the sheets of those numbers (ReportTool.NombreHoja 5 to 24)
-- name, over the same tables: pedimentos whose payment date, values, key or exchange rate differ, items (matched to the
-- SAT's lines as in 3) whose values, tariff fraction or description differ, the SAT's lines without origin country, seller
-- or unit, the SAT's taxes, the items' identifiers, the SAT's lines of more quantity than the item, items without SAT line,
-- items with balance, items without part, pedimentos without invoice, items' UMT quantities, items charged to a Regla 8a permit; 24 to 41,
-- which nothing names (no sheet, no field), the pedimento number without rows
CREATE OR REPLACE PROCEDURE ST_ValidacionMLDTSReport(IN NumPedimento VARCHAR(30), IN TipoOperacion INT, IN StartDate DATETIME,
  IN EndDate DATETIME, IN Patent VARCHAR(10), IN Aduan VARCHAR(10), IN ClaveDoc VARCHAR(10), IN ToleranceValor DECIMAL(18,4),
  IN ToleranceCantidad DECIMAL(18,4), IN IdCompany INT)
BEGIN
  CREATE OR REPLACE TEMPORARY TABLE tmpMLDTS AS
    SELECT p.IdPrepedimento, p.NumeroPedimento, p.Patente, p.ClaveAduana, c.Clave, p.TipoOperacion, p.FechaPago, p.TipoCambio, p.Fletes,
           p.Seguros, p.Embalajes, p.OtrosIncrementables, p.PesoBruto, e.RFC,
           (SELECT MIN(s.IdSATPedimento) FROM SAT_Pedimento s WHERE s.NumeroPedimento = p.NumeroPedimento AND s.PatenteAduanal = p.Patente
              AND s.AduanaDespacho = p.ClaveAduana) AS IdSATPedimento
    FROM GT_Prepedimento p LEFT JOIN GT_ClavesPedimento c ON c.IdClave = p.IdClavePedimento LEFT JOIN GT_ENTIDADES e ON e.IdEntidad = p.IdCompany
    WHERE p.Activo = 1 AND p.IdCompany = IdCompany AND p.FechaPago >= StartDate AND p.FechaPago < EndDate + INTERVAL 1 DAY
      AND (NumPedimento = 'N' OR p.NumeroPedimento = NumPedimento) AND (TipoOperacion = 3 OR p.TipoOperacion = TipoOperacion)
      AND (Patent = 'N' OR p.Patente = Patent) AND (Aduan = 'N' OR p.ClaveAduana = Aduan) AND (ClaveDoc = 'N' OR c.Clave = ClaveDoc);
  SELECT t.NumeroPedimento, t.Patente, t.ClaveAduana, t.Clave, s.ClaveDocumento, t.Clave <=> s.ClaveDocumento AS ClaveIgual,
    t.TipoOperacion, s.ClaveTipoOperacion, t.RFC, s.RfcContribuyente, t.RFC <=> s.RfcContribuyente AS RFCIgual,
    t.FechaPago, s.FechaPago AS FechaPagoSAT, DATE(t.FechaPago) <=> DATE(s.FechaPago) AS FechaPagoIgual,
    t.TipoCambio, h.TipoCambio AS TipoCambioSAT, ABS(COALESCE(t.TipoCambio, 0) - COALESCE(h.TipoCambio, 0)) <= ToleranceValor AS TipoCambioIgual,
    t.Fletes, h.TotalFletes, ABS(COALESCE(t.Fletes, 0) - COALESCE(h.TotalFletes, 0)) <= ToleranceValor AS FletesIgual,
    t.Seguros, h.TotalSeguros, ABS(COALESCE(t.Seguros, 0) - COALESCE(h.TotalSeguros, 0)) <= ToleranceValor AS SegurosIgual,
    t.Embalajes, h.TotalEmbalajes, ABS(COALESCE(t.Embalajes, 0) - COALESCE(h.TotalEmbalajes, 0)) <= ToleranceValor AS EmbalajesIgual,
    t.OtrosIncrementables, h.TotalOtrosIncrementables,
    ABS(COALESCE(t.OtrosIncrementables, 0) - COALESCE(h.TotalOtrosIncrementables, 0)) <= ToleranceValor AS OtrosIncrementablesIgual,
    t.PesoBruto, h.PesoBrutoMercancia, ABS(COALESCE(t.PesoBruto, 0) - COALESCE(h.PesoBrutoMercancia, 0)) <= ToleranceCantidad AS PesoBrutoIgual
  FROM tmpMLDTS t JOIN SAT_Pedimento s ON s.IdSATPedimento = t.IdSATPedimento LEFT JOIN SAT_PedimentoEncabezado h ON h.IdSATPedimento = s.IdSATPedimento
  ORDER BY t.NumeroPedimento;
  SELECT t.NumeroPedimento, t.Patente, t.ClaveAduana, t.Clave, t.FechaPago FROM tmpMLDTS t WHERE t.IdSATPedimento IS NULL ORDER BY t.NumeroPedimento;
  SELECT s.NumeroPedimento, s.PatenteAduanal, s.AduanaDespacho, s.ClaveDocumento, s.FechaPago FROM SAT_Pedimento s
  WHERE s.IdCompany = IdCompany AND s.FechaPago >= StartDate AND s.FechaPago < EndDate + INTERVAL 1 DAY
    AND (NumPedimento = 'N' OR s.NumeroPedimento = NumPedimento) AND (TipoOperacion = 3 OR s.ClaveTipoOperacion = TipoOperacion)
    AND (Patent = 'N' OR s.PatenteAduanal = Patent)
    AND (Aduan = 'N' OR s.AduanaDespacho = Aduan) AND (ClaveDoc = 'N' OR s.ClaveDocumento = ClaveDoc)
    AND NOT EXISTS (SELECT 1 FROM GT_Prepedimento p WHERE p.NumeroPedimento = s.NumeroPedimento AND p.Patente = s.PatenteAduanal
                    AND p.ClaveAduana = s.AduanaDespacho AND p.Activo = 1)
  ORDER BY s.NumeroPedimento;
  SELECT t.NumeroPedimento, sf.NumeroFactura, sf.NumeroParte, d.Cantidad, sf.Cantidad AS CantidadSAT, d.ValorDolares, sf.ValorDolares AS ValorDolaresSAT
  FROM tmpMLDTS t JOIN SAT_PedimentoFactura sf ON sf.IdSATPedimento = t.IdSATPedimento
    LEFT JOIN GT_DetallePrepedimento d ON d.IdPrepedimento = t.IdPrepedimento AND d.NumeroFactura = sf.NumeroFactura AND d.IdParte <=> sf.IdParte
  WHERE d.IdDetallePrepedimento IS NULL OR ABS(d.Cantidad - sf.Cantidad) > ToleranceCantidad OR ABS(d.ValorDolares - sf.ValorDolares) > ToleranceValor
  ORDER BY t.NumeroPedimento, sf.NumeroFactura;
  SELECT t.NumeroPedimento, t.FechaPago, s.FechaPago AS FechaPagoSAT FROM tmpMLDTS t JOIN SAT_Pedimento s ON s.IdSATPedimento = t.IdSATPedimento
  WHERE NOT DATE(t.FechaPago) <=> DATE(s.FechaPago) ORDER BY t.NumeroPedimento;
  SELECT t.NumeroPedimento, SUM(d.ValorComercial) AS ValorComercial, SUM(d.ValorAduana) AS ValorAduana, SUM(d.ValorDolares) AS ValorDolares,
    (SELECT SUM(sf.ValorAduana) FROM SAT_PedimentoFactura sf WHERE sf.IdSATPedimento = t.IdSATPedimento) AS ValorAduanaSAT,
    (SELECT SUM(sf.ValorDolares) FROM SAT_PedimentoFactura sf WHERE sf.IdSATPedimento = t.IdSATPedimento) AS ValorDolaresSAT
  FROM tmpMLDTS t JOIN GT_DetallePrepedimento d ON d.IdPrepedimento = t.IdPrepedimento WHERE t.IdSATPedimento IS NOT NULL
  GROUP BY t.IdPrepedimento, t.NumeroPedimento, t.IdSATPedimento
  HAVING ABS(ValorAduana - COALESCE(ValorAduanaSAT, 0)) > ToleranceValor OR ABS(ValorDolares - COALESCE(ValorDolaresSAT, 0)) > ToleranceValor
  ORDER BY t.NumeroPedimento;
  CREATE OR REPLACE TEMPORARY TABLE tmpMLDTSPartidas AS
    SELECT t.NumeroPedimento, d.NumeroPartida, d.NumeroFactura, d.IdParte, d.Fraccion, d.Descripcion, d.Cantidad, d.CantidadUMT, d.SaldoActual,
           d.ValorComercial, d.ValorAduana, d.ValorDolares, d.Identificador, d.NumeroPermiso, d.ValorDolaresPermiso, d.CantidadPermiso,
           sf.IdSATPedimentoFactura, sf.Fraccion AS FraccionSAT, sf.Descripcion AS DescripcionSAT, sf.Cantidad AS CantidadSAT,
           sf.ValorAduana AS ValorAduanaSAT, sf.ValorDolares AS ValorDolaresSAT, sf.PaisOrigen AS PaisOrigenSAT, sf.Proveedor AS ProveedorSAT, sf.UMC AS UMCSAT
    FROM tmpMLDTS t JOIN GT_DetallePrepedimento d ON d.IdPrepedimento = t.IdPrepedimento
      LEFT JOIN SAT_PedimentoFactura sf ON sf.IdSATPedimento = t.IdSATPedimento AND sf.NumeroFactura = d.NumeroFactura AND sf.IdParte <=> d.IdParte;
  SELECT NumeroPedimento, NumeroPartida, NumeroFactura, ValorComercial, ValorAduana, ValorAduanaSAT, ValorDolares, ValorDolaresSAT FROM tmpMLDTSPartidas
  WHERE IdSATPedimentoFactura IS NOT NULL AND (ABS(ValorAduana - ValorAduanaSAT) > ToleranceValor OR ABS(ValorDolares - ValorDolaresSAT) > ToleranceValor)
  ORDER BY NumeroPedimento, NumeroPartida;
  SELECT NumeroPedimento, NumeroPartida, NumeroFactura, Fraccion, FraccionSAT FROM tmpMLDTSPartidas
  WHERE IdSATPedimentoFactura IS NOT NULL AND NOT Fraccion <=> FraccionSAT ORDER BY NumeroPedimento, NumeroPartida;
  SELECT NumeroPedimento, NumeroPartida, NumeroFactura, PaisOrigenSAT FROM tmpMLDTSPartidas
  WHERE IdSATPedimentoFactura IS NOT NULL AND COALESCE(PaisOrigenSAT, '') = '' ORDER BY NumeroPedimento, NumeroPartida;
  SELECT NumeroPedimento, NumeroPartida, NumeroFactura, ProveedorSAT FROM tmpMLDTSPartidas
  WHERE IdSATPedimentoFactura IS NOT NULL AND COALESCE(ProveedorSAT, '') = '' ORDER BY NumeroPedimento, NumeroPartida;
  SELECT t.NumeroPedimento, t.Clave, s.ClaveDocumento FROM tmpMLDTS t JOIN SAT_Pedimento s ON s.IdSATPedimento = t.IdSATPedimento
  WHERE NOT t.Clave <=> s.ClaveDocumento ORDER BY t.NumeroPedimento;
  SELECT NumeroPedimento, NumeroPartida, NumeroFactura, UMCSAT FROM tmpMLDTSPartidas
  WHERE IdSATPedimentoFactura IS NOT NULL AND COALESCE(UMCSAT, '') = '' ORDER BY NumeroPedimento, NumeroPartida;
  SELECT t.NumeroPedimento, s.Impuestos FROM tmpMLDTS t JOIN SAT_Pedimento s ON s.IdSATPedimento = t.IdSATPedimento ORDER BY t.NumeroPedimento;
  SELECT s.NumeroPedimento, s.PatenteAduanal, s.AduanaDespacho, s.Impuestos FROM SAT_Pedimento s
  WHERE s.IdCompany = IdCompany AND s.FechaPago >= StartDate AND s.FechaPago < EndDate + INTERVAL 1 DAY AND s.Impuestos IS NOT NULL
    AND (NumPedimento = 'N' OR s.NumeroPedimento = NumPedimento) AND (TipoOperacion = 3 OR s.ClaveTipoOperacion = TipoOperacion)
    AND (Patent = 'N' OR s.PatenteAduanal = Patent)
    AND (Aduan = 'N' OR s.AduanaDespacho = Aduan) AND (ClaveDoc = 'N' OR s.ClaveDocumento = ClaveDoc)
  ORDER BY s.NumeroPedimento;
  SELECT NumeroPedimento, NumeroPartida, NumeroFactura, Identificador FROM tmpMLDTSPartidas WHERE COALESCE(Identificador, '') <> ''
  ORDER BY NumeroPedimento, NumeroPartida;
  SELECT NumeroPedimento, NumeroPartida, NumeroFactura, Cantidad, CantidadSAT FROM tmpMLDTSPartidas
  WHERE CantidadSAT - Cantidad > ToleranceCantidad ORDER BY NumeroPedimento, NumeroPartida;
  SELECT NumeroPedimento, NumeroPartida, NumeroFactura, Descripcion, Cantidad FROM tmpMLDTSPartidas WHERE IdSATPedimentoFactura IS NULL
  ORDER BY NumeroPedimento, NumeroPartida;
  SELECT NumeroPedimento, NumeroFactura, SUM(SaldoActual) AS SaldoActual FROM tmpMLDTSPartidas WHERE SaldoActual > 0
  GROUP BY NumeroPedimento, NumeroFactura ORDER BY NumeroPedimento, NumeroFactura;
  SELECT NumeroPedimento, NumeroPartida, Descripcion FROM tmpMLDTSPartidas WHERE IdParte IS NULL ORDER BY NumeroPedimento, NumeroPartida;
  SELECT t.NumeroPedimento, t.Patente, t.ClaveAduana, t.FechaPago FROM tmpMLDTS t
  WHERE NOT EXISTS (SELECT 1 FROM GT_DetallePrepedimento d WHERE d.IdPrepedimento = t.IdPrepedimento AND COALESCE(d.NumeroFactura, '') <> '')
  ORDER BY t.NumeroPedimento;
  SELECT t.NumeroPedimento, t.TipoCambio, h.TipoCambio AS TipoCambioSAT FROM tmpMLDTS t JOIN SAT_PedimentoEncabezado h ON h.IdSATPedimento = t.IdSATPedimento
  WHERE ABS(COALESCE(t.TipoCambio, 0) - COALESCE(h.TipoCambio, 0)) > ToleranceValor ORDER BY t.NumeroPedimento;
  SELECT NumeroPedimento, NumeroPartida, NumeroFactura, Descripcion, DescripcionSAT FROM tmpMLDTSPartidas
  WHERE IdSATPedimentoFactura IS NOT NULL AND NOT Descripcion <=> DescripcionSAT ORDER BY NumeroPedimento, NumeroPartida;
  SELECT NumeroPedimento, NumeroPartida, NumeroFactura, Cantidad, CantidadUMT FROM tmpMLDTSPartidas ORDER BY NumeroPedimento, NumeroPartida;
  SELECT NumeroPedimento, NumeroPartida, NumeroFactura, NumeroPermiso, ValorDolares, ValorDolaresPermiso, Cantidad, CantidadPermiso
  FROM tmpMLDTSPartidas WHERE COALESCE(NumeroPermiso, '') <> '' ORDER BY NumeroPedimento, NumeroPartida;
  FOR i IN 25 .. 42 DO
    SELECT t.NumeroPedimento FROM tmpMLDTS t WHERE FALSE;
  END FOR;
  DROP TEMPORARY TABLE tmpMLDTSPartidas;
  DROP TEMPORARY TABLE tmpMLDTS;
END //
DELIMITER ;

-- the help of the audit reports index (IndiceReportesAuditoria.MostrarAyuda): each of its 17 reports' description by culture
CREATE TABLE IF NOT EXISTS ST_ReportsIndex (
  IdReportsIndex INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Name VARCHAR(100) NOT NULL,
  Culture VARCHAR(10) NOT NULL,
  Description VARCHAR(500) NOT NULL
);
INSERT IGNORE INTO ST_ReportsIndex (IdReportsIndex, Name, Culture, Description) VALUES
  (10501, 'Pre-Inventory reconciliation audit', 'es-MX', 'Revisa los pedimentos del periodo antes de la descarga: partidas sin parte, sin fraccion, sin cantidad o sin valor.'),
  (10502, 'Pre-Inventory reconciliation audit', 'en-US', 'Checks the period''s pedimentos before the discharge: items without part, fraction, quantity or value.'),
  (10503, 'SAT Audit - ML', 'es-MX', 'Compara los pedimentos de la GLOSA del SAT con los pedimentos y facturas de la empresa.'),
  (10504, 'SAT Audit - ML', 'en-US', 'Compares the SAT''s GLOSA pedimentos with the company''s pedimentos and invoices.'),
  (10505, 'Transfer proof report', 'es-MX', 'Los comprobantes de transferencia de la empresa y sus partidas, con lo ya descargado de cada una.'),
  (10506, 'Transfer proof report', 'en-US', 'The company''s transfer proofs and their lines, with what each line has discharged.'),
  (10507, 'Import-Export Operations Report Manager', 'es-MX', 'Los pedimentos de la empresa por periodo, clave, aduana y patente.'),
  (10508, 'Import-Export Operations Report Manager', 'en-US', 'The company''s pedimentos by period, key, customs office and patent.'),
  (10509, 'Operations without BOM', 'es-MX', 'Las operaciones de exportación cuyos productos no tienen lista de materiales.'),
  (10510, 'Operations without BOM', 'en-US', 'The export operations whose products have no bill of materials.'),
  (10511, 'Valor deuda fiscal por año', 'es-MX', 'El valor de la deuda fiscal de las importaciones temporales pendientes de descargo, por año.'),
  (10512, 'Valor deuda fiscal por año', 'en-US', 'The tax debt of the temporary imports still to discharge, by year.'),
  (10513, 'Saldos de Importacion', 'es-MX', 'Los saldos de las partidas de importación temporal por descargar.'),
  (10514, 'Saldos de Importacion', 'en-US', 'The balances of the temporary import items still to discharge.'),
  (10515, 'Cuadro comparativo de saldos, antes y despues de descarga', 'es-MX', 'Los saldos de importación antes y después de la descarga del periodo.'),
  (10516, 'Cuadro comparativo de saldos, antes y despues de descarga', 'en-US', 'The import balances before and after the period''s discharge.'),
  (10517, 'Resumen de descarga (solo empresa comercializadora)', 'es-MX', 'El resumen de la descarga del periodo de una empresa comercializadora.'),
  (10518, 'Resumen de descarga (solo empresa comercializadora)', 'en-US', 'The summary of a trading company''s discharge of the period.'),
  (10519, 'Descarga de exportacion/CTM/Venta nacional', 'es-MX', 'Lo descargado por las exportaciones, constancias de transferencia y ventas nacionales.'),
  (10520, 'Descarga de exportacion/CTM/Venta nacional', 'en-US', 'What the exports, transfer proofs and domestic sales discharged.'),
  (10521, 'Descarga de Constancias de Transferencia', 'es-MX', 'Lo descargado por las constancias de transferencia.'),
  (10522, 'Descarga de Constancias de Transferencia', 'en-US', 'What the transfer proofs discharged.'),
  (10523, 'Descarga de Venta Nacional', 'es-MX', 'Lo descargado por las ventas nacionales.'),
  (10524, 'Descarga de Venta Nacional', 'en-US', 'What the domestic sales discharged.'),
  (10525, 'Resultados no descarga', 'es-MX', 'Las partidas que la descarga no pudo descargar y el motivo.'),
  (10526, 'Resultados no descarga', 'en-US', 'The items the discharge could not discharge and why.'),
  (10527, 'Inventario fisico', 'es-MX', 'El inventario físico capturado contra los saldos del sistema.'),
  (10528, 'Inventario fisico', 'en-US', 'The physical inventory taken against the system''s balances.'),
  (10529, 'Resumen de movimientos', 'es-MX', 'El resumen de movimientos del anexo 31: entradas, salidas y saldos.'),
  (10530, 'Resumen de movimientos', 'en-US', 'The Annex 31 summary of movements: entries, exits and balances.'),
  (10531, 'Informe de descargo', 'es-MX', 'El informe de descargo de las exportaciones contra las importaciones temporales.'),
  (10532, 'Informe de descargo', 'en-US', 'The discharge report of the exports against the temporary imports.'),
  (10533, 'Saldos iniciales', 'es-MX', 'Los saldos iniciales de las importaciones temporales.'),
  (10534, 'Saldos iniciales', 'en-US', 'The initial balances of the temporary imports.');

-- The documentary audit (Pop_DocumentaryAudit) of a port entry (POE, 62) or a shipment (TRA, 64): ST_AuditXDocumentType
-- (schema.sql, where the shipment controls read when a shipment's file was completed) gets the columns the popup's
-- AuditXDocumentTypeDAL reads; a TRA audit also fills IdShipmentTrafico (DocumentaryAudit.xml's insert)
ALTER TABLE ST_AuditXDocumentType
  ADD COLUMN IF NOT EXISTS IdCompany INT NULL,
  ADD COLUMN IF NOT EXISTS IdDocumentReference INT NULL,   -- the audited port entry / shipment
  ADD COLUMN IF NOT EXISTS ReceivedBy VARCHAR(50) NULL,     -- login of who received the documents
  ADD COLUMN IF NOT EXISTS ModifiedDate DATETIME NULL,
  ADD COLUMN IF NOT EXISTS ModifiedUser VARCHAR(50) NULL;
-- the attachment types the company audits for each document type (DocumentaryAuditDAL)
CREATE TABLE IF NOT EXISTS ST_DocumentaryAudit (
  IdDocumentaryAudit INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCompany INT NOT NULL,
  IdDocumentType INT NOT NULL,          -- ST_DocumentType
  IdAttachmentType INT NOT NULL,        -- ST_AttachmentType
  Active TINYINT(1) NOT NULL DEFAULT 1
);
-- the documents received in an audit (DocumentAuditedDAL): an attachment type, or a named other document
CREATE TABLE IF NOT EXISTS ST_DocumentAudited (
  IdDocumentAudited INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdAuditXDocumentType INT NOT NULL,
  IdAttachmentType INT NULL,            -- NULL: another document, named in DocumentName
  DocumentName VARCHAR(200) NULL,
  ModifiedDate DATETIME NULL,
  ModifiedUser VARCHAR(50) NULL
);
-- the shipment's documents (TypeKey Trafico is the one the popup adds by itself) and what company 1 audits: the port
-- entry's signed receipt and photographs, the shipment's file and its commercial invoice
INSERT IGNORE INTO ST_AttachmentType (IdAttachmentType, TypeKey, DisplayName, DisplayNameEn, MaximumCount) VALUES
  (10510, 'Trafico', 'Expediente de trafico', 'Shipment file', 1),
  (10511, 'Invoice', 'Factura comercial', 'Commercial invoice', 0);
INSERT IGNORE INTO ST_DocumentaryAudit (IdDocumentaryAudit, IdCompany, IdDocumentType, IdAttachmentType) VALUES
  (10501, 1, 62, 1), (10502, 1, 62, 2), (10503, 1, 64, 10510), (10504, 1, 64, 10511);

-- ReporteAuditoriaPreDescarga (GT_ReporteAuditoriaPreDescarga): the pre-discharge audit of the imports paid in one period
-- and the exports paid in another, for the company chosen (IdCompanyReport) or, with -1, every company of the RFC
-- (RFCActivo). The page names 38 result sets (DataSet1..38): 19 checks for the imports (1-19), the same for the exports
-- (20-38): 1 the pedimentos, 2 items without a part, 3 without a tariff fraction, 4 without quantity (UMC), 5 without
-- quantity (UMT), 6 without dollar value, 7 without unit price, 8 without commercial value, 9 without customs value,
-- 10 balance above quantity, 11 negative balance, 12 without invoice, 13 without invoice date, 14 balance past its due
-- date, 15 dollar value above the permit's, 16 quantity above the permit's, 17 pedimentos without items,
-- 18 rectifications, 19 the count and value by clave. ImportForm (1 import, 2 export on the page) keeps the pedimentos
-- of that operation (the other's sets come empty); NULL or '' both.
DELIMITER //
CREATE OR REPLACE PROCEDURE GT_ReporteAuditoriaPreDescarga(IN IdCompanyActivo INT, IN IdCompanyReport INT, IN RFCActivo VARCHAR(20),
  IN FechaInicialImportacion DATETIME, IN FechaFinalImportacion DATETIME, IN FechaInicialExportacion DATETIME,
  IN FechaFinalExportacion DATETIME, IN ImportForm VARCHAR(5))
BEGIN
  CREATE OR REPLACE TEMPORARY TABLE tmpAuditPre AS
    SELECT p.IdPrepedimento, p.TipoOperacion, p.Patente, p.NumeroPedimento, p.ClaveAduana AS Aduana, c.Clave, p.FechaPago,
           p.Rectificacion, e.RazonSocial AS Compania
    FROM GT_Prepedimento p JOIN GT_ENTIDADES e ON e.IdEntidad = p.IdCompany
      LEFT JOIN GT_ClavesPedimento c ON c.IdClave = p.IdClavePedimento
    WHERE (CASE WHEN COALESCE(IdCompanyReport, -1) = -1 THEN e.RFC = RFCActivo OR (RFCActivo IS NULL AND p.IdCompany = IdCompanyActivo)
                ELSE p.IdCompany = IdCompanyReport END)
      AND ((p.TipoOperacion = 1 AND p.FechaPago >= FechaInicialImportacion AND p.FechaPago < FechaFinalImportacion + INTERVAL 1 DAY)
        OR (p.TipoOperacion = 2 AND p.FechaPago >= FechaInicialExportacion AND p.FechaPago < FechaFinalExportacion + INTERVAL 1 DAY))
      AND (ImportForm IS NULL OR ImportForm = '' OR p.TipoOperacion = ImportForm);
  CREATE OR REPLACE TEMPORARY TABLE tmpAuditPreItem AS
    SELECT t.TipoOperacion, t.Compania, t.Patente, t.NumeroPedimento, t.Aduana, d.NumeroPartida, d.NumeroFactura, d.FechaFactura,
           d.IdParte, d.Descripcion, d.Fraccion, d.Cantidad, d.CantidadUMT, d.SaldoActual, d.PrecioUnitario, d.ValorDolares,
           d.ValorComercial, d.ValorAduana, d.FechaVencimiento, d.NumeroPermiso, d.ValorDolaresPermiso, d.CantidadPermiso
    FROM tmpAuditPre t JOIN GT_DetallePrepedimento d ON d.IdPrepedimento = t.IdPrepedimento;
  FOR op IN 1 .. 2 DO
    SELECT Compania, Patente, NumeroPedimento, Aduana, Clave, FechaPago,
           (SELECT COUNT(*) FROM GT_DetallePrepedimento d WHERE d.IdPrepedimento = t.IdPrepedimento) AS Partidas
      FROM tmpAuditPre t WHERE TipoOperacion = op ORDER BY FechaPago, NumeroPedimento;
    SELECT Compania, NumeroPedimento, NumeroPartida, NumeroFactura, Descripcion FROM tmpAuditPreItem WHERE TipoOperacion = op AND IdParte IS NULL;
    SELECT Compania, NumeroPedimento, NumeroPartida, NumeroFactura, Descripcion FROM tmpAuditPreItem WHERE TipoOperacion = op AND COALESCE(Fraccion, '') = '';
    SELECT Compania, NumeroPedimento, NumeroPartida, NumeroFactura, Descripcion FROM tmpAuditPreItem WHERE TipoOperacion = op AND Cantidad = 0;
    SELECT Compania, NumeroPedimento, NumeroPartida, NumeroFactura, Descripcion FROM tmpAuditPreItem WHERE TipoOperacion = op AND CantidadUMT = 0;
    SELECT Compania, NumeroPedimento, NumeroPartida, NumeroFactura, Descripcion FROM tmpAuditPreItem WHERE TipoOperacion = op AND ValorDolares = 0;
    SELECT Compania, NumeroPedimento, NumeroPartida, NumeroFactura, Descripcion FROM tmpAuditPreItem WHERE TipoOperacion = op AND PrecioUnitario = 0;
    SELECT Compania, NumeroPedimento, NumeroPartida, NumeroFactura, Descripcion FROM tmpAuditPreItem WHERE TipoOperacion = op AND ValorComercial = 0;
    SELECT Compania, NumeroPedimento, NumeroPartida, NumeroFactura, Descripcion FROM tmpAuditPreItem WHERE TipoOperacion = op AND ValorAduana = 0;
    SELECT Compania, NumeroPedimento, NumeroPartida, Cantidad, SaldoActual FROM tmpAuditPreItem WHERE TipoOperacion = op AND SaldoActual > Cantidad;
    SELECT Compania, NumeroPedimento, NumeroPartida, Cantidad, SaldoActual FROM tmpAuditPreItem WHERE TipoOperacion = op AND SaldoActual < 0;
    SELECT Compania, NumeroPedimento, NumeroPartida, Descripcion FROM tmpAuditPreItem WHERE TipoOperacion = op AND COALESCE(NumeroFactura, '') = '';
    SELECT Compania, NumeroPedimento, NumeroPartida, NumeroFactura FROM tmpAuditPreItem WHERE TipoOperacion = op AND FechaFactura IS NULL;
    SELECT Compania, NumeroPedimento, NumeroPartida, SaldoActual, FechaVencimiento FROM tmpAuditPreItem
      WHERE TipoOperacion = op AND SaldoActual > 0 AND FechaVencimiento < CURRENT_TIMESTAMP;
    SELECT Compania, NumeroPedimento, NumeroPartida, NumeroPermiso, ValorDolares, ValorDolaresPermiso FROM tmpAuditPreItem
      WHERE TipoOperacion = op AND ValorDolares > ValorDolaresPermiso;
    SELECT Compania, NumeroPedimento, NumeroPartida, NumeroPermiso, Cantidad, CantidadPermiso FROM tmpAuditPreItem
      WHERE TipoOperacion = op AND Cantidad > CantidadPermiso;
    SELECT Compania, Patente, NumeroPedimento, Aduana FROM tmpAuditPre t
      WHERE TipoOperacion = op AND NOT EXISTS (SELECT 1 FROM GT_DetallePrepedimento d WHERE d.IdPrepedimento = t.IdPrepedimento);
    SELECT Compania, Patente, NumeroPedimento, Aduana, FechaPago FROM tmpAuditPre WHERE TipoOperacion = op AND Rectificacion = 1;
    SELECT t.Clave, COUNT(DISTINCT t.NumeroPedimento) AS Pedimentos, COALESCE(SUM(i.ValorDolares), 0) AS ValorDolares
      FROM tmpAuditPre t LEFT JOIN tmpAuditPreItem i ON i.NumeroPedimento = t.NumeroPedimento AND i.Patente = t.Patente
      WHERE t.TipoOperacion = op GROUP BY t.Clave;
  END FOR;
  DROP TEMPORARY TABLE tmpAuditPreItem;
  DROP TEMPORARY TABLE tmpAuditPre;
END //
DELIMITER ;

-- SATPedimentoBLL.GetPedimentos_SAT_ML: whether the SAT audit takes the company's alternative addresses (1) or its RFC (0)
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS SATAuditUseAlternativeAddress TINYINT(1) NOT NULL DEFAULT 0;
-- Pag_TransferGLOSSA: a GLOSA partidas file sent (GlosaFileDAL: its name, when, the company, and how many of the
-- period's pedimentos it lacks or gives differently) and its partidas, one per line (PartidasGLOSADAL)
CREATE TABLE IF NOT EXISTS ST_GlosaFile (
  IdFile INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  FileName VARCHAR(260) NOT NULL,
  TransferDate DATETIME NOT NULL,
  IdCompany INT NOT NULL,
  NotFound INT NOT NULL DEFAULT 0,
  Different INT NOT NULL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS ST_PartidasGLOSA (
  IdPartidaGLOSA INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdFile INT NOT NULL,
  IdCompany INT NOT NULL,
  Patente VARCHAR(10) NULL,
  Pedimento VARCHAR(20) NULL,
  SAdu VARCHAR(10) NULL,
  TOper VARCHAR(2) NULL,
  CveDocto VARCHAR(5) NULL,
  RFC VARCHAR(20) NULL,
  Contribuyente VARCHAR(250) NULL,
  FechaPagoReal DATETIME NULL,
  TipoPed INT NULL,
  Fraccion VARCHAR(20) NULL,
  Sec INT NULL,
  Descripcion VARCHAR(500) NULL,
  PaisOD VARCHAR(5) NULL,
  PaisCV VARCHAR(5) NULL,
  ValorAduana DECIMAL(18,2) NULL,
  ValorComercial DECIMAL(18,2) NULL,
  CantidadUMT DECIMAL(18,4) NULL
);
-- Report 63 (Recursos/xmlReportes.xml, Pag_TransferGLOSSA's Print report: company, language Es/En, dates): the company's
-- pedimento partidas paid in the period (as SelectPrepedimentosST gives them) beside the partida the latest GLOSA file
-- sent gives for the same patent, pedimento, section and sequence, and whether it is equal, different or not found
DELIMITER //
CREATE OR REPLACE PROCEDURE ST_CompareGLOSA(IN IdCompany INT, IN Idioma VARCHAR(2), IN FechaInicial DATETIME, IN FechaFinal DATETIME)
BEGIN
  SELECT s.Patente, s.Pedimento, s.SAdu, s.Sec, s.FechaPagoReal, s.CveDocto, s.Fraccion, s.ValorAduana, s.ValorComercial, s.CantidadUMT,
         g.CveDocto AS CveDoctoGLOSA, g.Fraccion AS FraccionGLOSA, g.ValorAduana AS ValorAduanaGLOSA,
         g.ValorComercial AS ValorComercialGLOSA, g.CantidadUMT AS CantidadUMTGLOSA,
         CASE WHEN g.IdPartidaGLOSA IS NULL THEN IF(Idioma = 'En', 'Not found', 'No encontrado')
              WHEN s.CveDocto <=> g.CveDocto AND s.Fraccion <=> g.Fraccion AND s.ValorAduana <=> g.ValorAduana
                   AND s.ValorComercial <=> g.ValorComercial AND s.CantidadUMT <=> g.CantidadUMT THEN IF(Idioma = 'En', 'Equal', 'Igual')
              ELSE IF(Idioma = 'En', 'Different', 'Diferente') END AS Estado
  FROM (SELECT v.Patente, v.NumeroPedimento AS Pedimento, v.ClaveAduana AS SAdu, v.NumeroPartida AS Sec, v.FechaPago AS FechaPagoReal,
               v.ClavePedimento AS CveDocto, MIN(v.Fraccion) AS Fraccion, SUM(v.ValorAduana) AS ValorAduana,
               SUM(v.ValorComercial) AS ValorComercial, SUM(v.CantidadUMT) AS CantidadUMT
        FROM ST_vPartidasPedimento v
        WHERE v.IdCompany = IdCompany AND DATE(v.FechaPago) BETWEEN DATE(FechaInicial) AND DATE(FechaFinal)
        GROUP BY v.IdPrepedimento, v.Patente, v.NumeroPedimento, v.ClaveAduana, v.NumeroPartida, v.FechaPago, v.ClavePedimento) s
  LEFT JOIN ST_PartidasGLOSA g ON g.IdPartidaGLOSA = (SELECT MAX(x.IdPartidaGLOSA) FROM ST_PartidasGLOSA x WHERE x.IdCompany = IdCompany
       AND x.Patente = s.Patente AND x.Pedimento = s.Pedimento AND x.SAdu = s.SAdu AND x.Sec = s.Sec)
  ORDER BY s.Patente, s.Pedimento, s.SAdu, s.Sec;
END //
DELIMITER ;

DELIMITER //
-- GLOSADAL.ST_CreatePedimentoFromGLOSAData (GLOSABLL.CreatePedimentoAutomatically, GeneraStatusPedimento): a pedimento
-- of a GLOSA load (IdField: the load; its data stand in SAT_Pedimento) set beside SupplyTrack's and its status written,
-- as ST_CreatePedimentoFromSAT does; with CommitChanges one SupplyTrack lacks is created from the load's data
CREATE OR REPLACE PROCEDURE ST_CreatePedimentoFromGLOSAData(IN IdField INT, IN Pedimento VARCHAR(7), IN Patente VARCHAR(4),
  IN CustomSection VARCHAR(3), IN IdPrepedimento INT, IN IdEntidadOperacion INT, IN IdUbicacionPedimento INT, IN CommitChanges TINYINT)
BEGIN
  CALL ST_CreatePedimentoFromSAT(IdField, Pedimento, Patente, CustomSection, IdPrepedimento, IdEntidadOperacion,
    IdUbicacionPedimento, CommitChanges, 0);
END //
DELIMITER ;

-- a GLOSA load of two pedimentos of the company (its RFC) that SupplyTrack lacks, which Pop_AddPedimentosFromGLOSA creates
INSERT IGNORE INTO GLOSAFilesLoaded (IdFile, FileName, LoadDate, Login, RFCContribuyente, StartDate, EndDate, UploadComplete) VALUES
  (5001, 'GLOSA-0501', '2026-03-20', 'admin', 'SDE010101AB1', '2026-03-16', '2026-03-17', 1);
INSERT IGNORE INTO SAT_Pedimento (IdSATPedimento, PatenteAduanal, NumeroPedimento, AduanaDespacho, ClaveDocumento,
  ClaveTipoOperacion, RfcContribuyente, DataSource, IdCompany, IdGLOSAFilesLoaded, FechaPago) VALUES
  (5011, '3901', '6000905', '240', 'A1', '1', 'SDE010101AB1', 'G', 1, 5001, '2026-03-16'),
  (5012, '3901', '6000906', '240', 'A1', '2', 'SDE010101AB1', 'G', 1, 5001, '2026-03-17');
INSERT IGNORE INTO SAT_PedimentoEncabezado (IdSATPedimentoEncabezado, IdSATPedimento, RfcContribuyente, NombreContribuyente,
  CalleContribuyente, CodigoPostalContribuyente) VALUES
  (5011, 5011, 'SDE010101AB1', 'SupplyTrack Demo, S.A. de C.V.', 'Av. Industrial 100', '64000'),
  (5012, 5012, 'SDE010101AB1', 'SupplyTrack Demo, S.A. de C.V.', 'Av. Industrial 100', '64000');
