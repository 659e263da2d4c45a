-- Module 25 (administration and settings): the rights its pages check and the menu's options (GT_OBJECTS, granted to
-- the seeded administrator's group 1), the module's own tables (web-service settings, custom queries, external
-- applications, certifications) and a few rows of what its pages list. Re-runnable.

-- Pages (Type P, the menu's Role) and the rights inside them (Type R). The ids the pages check: ConfigurarServicioWeb
-- 995, Pag_CompanySettings 1401 (its sections 1479-1517, 1707, 1708, 1800, 1801), Pag_CustomQuery 1330 (1331 create and
-- edit queries), Pag_DatabaseUpdates 1337, Pag_GeneralSettings 1565 (1586, 1587 invoice number patterns), Pag_SATFielAdd
-- 1509 (module 20's row; 1783 inside it); the pages that check none get ids of module 25 (12501-12506).
INSERT IGNORE INTO GT_OBJECTS (IdObject, IdObjectP, Type, Nombre, Name, Url) VALUES
  (995, NULL, 'P', 'Configurar servicio web', 'Web service settings', '/Formas/ConfigurarServicioWeb.aspx'),
  (1401, NULL, 'P', 'Configuración de la compañía', 'Company settings', '/WEB/Forms/Pag_CompanySettings.aspx'),
  (1330, NULL, 'P', 'Consultas personalizadas', 'Custom queries', '/WEB/Forms/Pag_CustomQuery.aspx'),
  (1331, 1330, 'R', 'Crear y editar consultas personalizadas', 'Create and edit custom queries', '/WEB/Forms/Pag_CustomQueryEdit.aspx'),
  (1337, NULL, 'P', 'Actualizaciones de base de datos', 'Database updates', '/WEB/Forms/Pag_DatabaseUpdates.aspx'),
  (1565, NULL, 'P', 'Configuración general', 'General settings', '/WEB/Forms/Pag_GeneralSettings.aspx'),
  (1586, 1565, 'R', 'Cambiar patrones de facturas relacionadas', 'Change related invoice patterns', NULL),
  (1587, 1565, 'R', 'Borrar patrones de facturas relacionadas', 'Delete related invoice patterns', NULL),
  (1783, 1509, 'R', 'Derecho 1783', 'Right 1783', NULL),
  (12501, NULL, 'P', 'Configuración de la aplicación', 'Application settings', '/WEB/Forms/Pag_AppSettings.aspx'),
  (12502, NULL, 'P', 'Certificaciones de la compañía', 'Company certification', '/WEB/Forms/Pag_CompanyCertification.aspx'),
  (12503, NULL, 'P', 'Configuración personalizada', 'Custom settings', '/WEB/Forms/Pag_CustomSettings.aspx'),
  (12504, NULL, 'P', 'Aplicaciones externas', 'External applications', '/WEB/Forms/Pag_ExternalApplication.aspx'),
  (12505, NULL, 'P', 'Configuración de consulta de RFC', 'RFC consultation settings', '/WEB/Forms/Pag_RFCConsultationSettings.aspx'),
  (12506, NULL, 'P', 'Buscar FIEL del SAT', 'Search SAT FIEL', '/WEB/Forms/Pag_SATFielSearch.aspx');
INSERT IGNORE INTO GT_OBJECTS (IdObject, IdObjectP, Type, Nombre, Name, Url)
  SELECT n, 1401, 'R', CONCAT('Sección ', n), CONCAT('Section ', n), NULL FROM (SELECT 1479 AS n UNION SELECT 1480 UNION SELECT 1481
  UNION SELECT 1482 UNION SELECT 1483 UNION SELECT 1484 UNION SELECT 1485 UNION SELECT 1486 UNION SELECT 1487 UNION SELECT 1488
  UNION SELECT 1489 UNION SELECT 1490 UNION SELECT 1491 UNION SELECT 1492 UNION SELECT 1493 UNION SELECT 1494 UNION SELECT 1495
  UNION SELECT 1496 UNION SELECT 1497 UNION SELECT 1498 UNION SELECT 1499 UNION SELECT 1500 UNION SELECT 1501 UNION SELECT 1502
  UNION SELECT 1503 UNION SELECT 1504 UNION SELECT 1512 UNION SELECT 1513 UNION SELECT 1516 UNION SELECT 1517 UNION SELECT 1707
  UNION SELECT 1708 UNION SELECT 1800 UNION SELECT 1801) r;
INSERT IGNORE INTO GT_OBJECTSXGROUPS (IdGroup, IdObject)
  SELECT 1, IdObject FROM GT_OBJECTS WHERE IdObject IN (995, 1401, 1330, 1331, 1337, 1565, 1586, 1587, 1509, 1783)
    OR IdObject BETWEEN 12501 AND 12599 OR (IdObjectP = 1401 AND Type = 'R');

-- Settings read back where they are used: the modified date of the database settings (Pag_AppSettings' grid)
ALTER TABLE AppSettings ADD COLUMN IF NOT EXISTS ModifiedDateUTC DATETIME NULL;

-- Pag_GeneralSettings' invoice sequences keep the number's length and the invoices' legends (InvoiceNumberPattern.xml)
ALTER TABLE ST_InvoiceNumberPattern ADD COLUMN IF NOT EXISTS Length INT NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS LeyendaAmericana VARCHAR(500) NULL, ADD COLUMN IF NOT EXISTS LeyendaMexicana VARCHAR(500) NULL;

-- The web service's settings of each company (ConfigurarServicioWeb: clsPrepedimento.ConsultarConfiguracionServicioWeb
-- and AplicarConfiguracionServicioWeb): whether the web service hands over only the paid pedimentos
CREATE TABLE IF NOT EXISTS GT_ConfiguracionServicioWeb (
  IdCompania INT NOT NULL PRIMARY KEY,
  Pagados TINYINT(1) NOT NULL DEFAULT 0
);
INSERT IGNORE INTO GT_ConfiguracionServicioWeb (IdCompania, Pagados) VALUES (1, 0);

DELIMITER //
CREATE OR REPLACE PROCEDURE GT_ConsultarConfiguracionServicioWeb(IN idCompania INT)
BEGIN
  SELECT CASE WHEN COALESCE(MAX(c.Pagados), 0) = 1 THEN 'True' ELSE 'False' END AS Pagados
  FROM GT_ConfiguracionServicioWeb c WHERE c.IdCompania = idCompania;
END //
CREATE OR REPLACE PROCEDURE GT_AplicarConfiguracionServicioWeb(IN idCompania INT, IN pagados TINYINT)
BEGIN
  INSERT INTO GT_ConfiguracionServicioWeb (IdCompania, Pagados) VALUES (idCompania, pagados)
  ON DUPLICATE KEY UPDATE Pagados = pagados;
END //
DELIMITER ;

-- The companies that use a SAT e.firma (Pag_SATFielAdd: FielDAL.InsertFIELCompany, EntidadDAL.SelectCompaniesByFIEL)
CREATE TABLE IF NOT EXISTS ST_FIELXCompany (
  IdFIEL INT NOT NULL,
  IdCompany INT NOT NULL,
  PRIMARY KEY (IdFIEL, IdCompany)
);
INSERT IGNORE INTO ST_FIELXCompany (IdFIEL, IdCompany) VALUES (401, 1), (402, 1);

-- Custom queries (Pag_CustomQuery, Pag_CustomQueryEdit, Pag_CustomQueryResults: CustomQueryDAL) written over the public
-- names of the data dictionary (ST_DDTable, ST_DDColumn: CustomQueryTableDAL), which CustomQueryBLL.ValidateQuery
-- turns into the database's names before ST_CustomQueryResults runs them; the massive updates' log
CREATE TABLE IF NOT EXISTS ST_CustomQuery (
  IdCustomQuery INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  DisplayName VARCHAR(100) NOT NULL,
  Description VARCHAR(500) NULL,
  Content TEXT NOT NULL,
  CreatedBy VARCHAR(50) NOT NULL,
  CreatedDate DATETIME NOT NULL,
  ModifiedBy VARCHAR(50) NULL,
  ModifiedDate DATETIME NULL
);
CREATE TABLE IF NOT EXISTS ST_CustomQueryUpdateLog (
  IdCustomQueryUpdateLog INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Login VARCHAR(50) NOT NULL,
  UpdatedData VARCHAR(1000) NULL,
  UpdateDate DATETIME NOT NULL
);
CREATE TABLE IF NOT EXISTS ST_DDTable (
  IdDDTable INT NOT NULL PRIMARY KEY,
  PublicCode VARCHAR(50) NOT NULL,
  PrivateCode VARCHAR(100) NOT NULL,
  Descripcion VARCHAR(200) NULL,
  Description VARCHAR(200) NULL
);
CREATE TABLE IF NOT EXISTS ST_DDColumn (
  IdDDColumn INT NOT NULL PRIMARY KEY,
  IdDDTable INT NOT NULL,
  PublicCode VARCHAR(50) NOT NULL,
  PrivateCode VARCHAR(100) NOT NULL,
  Descripcion VARCHAR(200) NULL,
  Description VARCHAR(200) NULL,
  PrimaryKey TINYINT(1) NOT NULL DEFAULT 0,
  CanUpdate TINYINT(1) NOT NULL DEFAULT 0
);
INSERT IGNORE INTO ST_DDTable (IdDDTable, PublicCode, PrivateCode, Descripcion, Description) VALUES
  (1, 'Companies', 'GT_ENTIDADES', 'Entidades (compañías, clientes y proveedores)', 'Entities (companies, customers and suppliers)'),
  (2, 'Locations', 'GT_UBICACIONES', 'Ubicaciones de las entidades', 'The entities'' locations');
INSERT IGNORE INTO ST_DDColumn (IdDDColumn, IdDDTable, PublicCode, PrivateCode, Descripcion, Description, PrimaryKey, CanUpdate) VALUES
  (1, 1, 'CompanyId', 'IdEntidad', 'Identificador', 'Identifier', 1, 0),
  (2, 1, 'Number', 'NumeroEntidad', 'Número', 'Number', 0, 0),
  (3, 1, 'Name', 'RazonSocial', 'Razón social', 'Company name', 0, 1),
  (4, 1, 'TaxId', 'RFC', 'RFC', 'Tax id (RFC)', 0, 1),
  (5, 2, 'LocationId', 'IdUbicacion', 'Identificador', 'Identifier', 1, 0),
  (6, 2, 'Location', 'Descripcion', 'Descripción', 'Description', 0, 1),
  (7, 2, 'City', 'Ciudad', 'Ciudad', 'City', 0, 1);
INSERT IGNORE INTO ST_CustomQuery (IdCustomQuery, DisplayName, Description, Content, CreatedBy, CreatedDate, ModifiedBy, ModifiedDate) VALUES
  (1, 'Compañías', 'Número, nombre y RFC de las entidades', 'SELECT Number, Name, TaxId FROM Companies', 'admin', '2026-01-05', 'admin', '2026-01-05'),
  (2, 'Ubicaciones', 'Ubicaciones y su ciudad', 'SELECT Location, City FROM Locations', 'admin', '2026-01-06', 'admin', '2026-01-06');

DELIMITER //
CREATE OR REPLACE PROCEDURE ST_CustomQueryResults(IN ContentQuery TEXT)
BEGIN
  SET @customQuery = ContentQuery;
  PREPARE stmtCustomQuery FROM @customQuery;
  EXECUTE stmtCustomQuery;
  DEALLOCATE PREPARE stmtCustomQuery;
END //
CREATE OR REPLACE PROCEDURE ST_UpdateTableInfo(IN updateCommand TEXT)
BEGIN
  SET @updateCommand = updateCommand;
  PREPARE stmtUpdateTable FROM @updateCommand;
  EXECUTE stmtUpdateTable;
  DEALLOCATE PREPARE stmtUpdateTable;
END //
DELIMITER ;

-- External applications that call the web services, and their users (Pag_ExternalApplication: ExternalApplicationDAL's
-- object queries and commands, tables named after the classes); access runs from StartDateUTC to EndDateUTC
CREATE TABLE IF NOT EXISTS ExternalApplication (
  IdExternalApplication INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ApplicationID VARCHAR(50) NOT NULL,
  ApplicationName VARCHAR(200) NULL,
  SymmetricKey VARCHAR(200) NULL,
  StartDateUTC DATETIME NULL,
  EndDateUTC DATETIME NULL,
  Active TINYINT(1) NOT NULL DEFAULT 1
);
CREATE TABLE IF NOT EXISTS ExternalUser (
  IdExternalUser INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdExternalApplication INT NULL,
  UserName VARCHAR(100) NOT NULL,
  AccessCode VARCHAR(200) NULL,
  IdUser VARCHAR(50) NULL,
  StartDateUTC DATETIME NULL,
  EndDateUTC DATETIME NULL,
  Active TINYINT(1) NOT NULL DEFAULT 1
);
INSERT IGNORE INTO ExternalApplication (IdExternalApplication, ApplicationID, ApplicationName, SymmetricKey, StartDateUTC, EndDateUTC, Active) VALUES
  (1, 'ERP-NORTE', 'ERP de Cliente Norte', 'c2VjcmV0by1ub3J0ZQ==', '2026-01-01', '2027-12-31', 1),
  (2, 'WMS-BAJIO', 'WMS de Transportes del Bajío', 'c2VjcmV0by1iYWppbw==', '2026-01-01', '2027-06-30', 1);
INSERT IGNORE INTO ExternalUser (IdExternalUser, IdExternalApplication, UserName, AccessCode, IdUser, StartDateUTC, EndDateUTC, Active) VALUES
  (1, 1, 'erp.norte', 'norte2026', 'admin', '2026-01-01', '2027-12-31', 1),
  (2, 2, 'wms.bajio', 'bajio2026', 'admin', '2026-01-01', '2027-06-30', 1);

-- The RFCs whose documents a company consults (Pag_RFCConsultationSettings: RFCConsultXUserDAL; the active ones are the
-- document manager's list, Pag_DocumentManager)
INSERT IGNORE INTO ST_RFCConsultXUser (IdRFCConsultXUser, IdCompania, RFC, Name, UserLogin, Active) VALUES
  (1, 1, 'SDE010101AB1', 'SupplyTrack Demo, S.A. de C.V.', 'admin', 1),
  (2, 1, 'CNO010101AB1', 'Cliente Norte, S.A. de C.V.', 'admin', 1);

-- Certifications a company holds (Pag_CompanyCertification: CompanyCertificationDAL): the kinds of certification, the
-- company's periods and, for each, the temporality of the pedimento keys (GT_ClavesPedimento)
CREATE TABLE IF NOT EXISTS ST_Certification (
  IdCertification INT NOT NULL PRIMARY KEY,
  Code VARCHAR(20) NOT NULL,
  Descripcion VARCHAR(200) NOT NULL,
  Description VARCHAR(200) NOT NULL
);
CREATE TABLE IF NOT EXISTS ST_CompanyCertification (
  IdCompanyCertification INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCompany INT NOT NULL,
  IdCertification INT NOT NULL,
  StartDate DATETIME NOT NULL,
  EndDate DATETIME NULL,
  Active TINYINT(1) NOT NULL DEFAULT 1
);
CREATE TABLE IF NOT EXISTS ST_CompanyCertificationDetail (
  IdCompanyCertification INT NOT NULL,
  IdClave INT NOT NULL,
  Temporality INT NOT NULL DEFAULT 0,
  PRIMARY KEY (IdCompanyCertification, IdClave)
);
INSERT IGNORE INTO ST_Certification (IdCertification, Code, Descripcion, Description) VALUES
  (1, 'IVA-IEPS', 'Certificación en materia de IVA e IEPS', 'VAT and IEPS certification'),
  (2, 'OEA', 'Operador Económico Autorizado', 'Authorized Economic Operator');
INSERT IGNORE INTO ST_CompanyCertification (IdCompanyCertification, IdCompany, IdCertification, StartDate, EndDate, Active) VALUES
  (1, 1, 1, '2025-01-01', '2025-12-31', 1),
  (2, 1, 2, '2026-01-01', NULL, 1);

-- The number sequences of the general settings (Pag_GeneralSettings): pedimento numbers and references by patent and
-- customs office (PatternType: the PedimentoObjectType code), the folios of the lists of documents, the movement
-- notices of a company and the cargo orders of an office (the traffic numbers' patterns are module 13's); a pedimento
-- number pattern that takes its numbers from the DML (UseDML) has no sequence: no length nor initial value
CREATE TABLE IF NOT EXISTS ST_PedimentoNumberPattern (
  IdPedimentoNumberPattern INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdPatente INT NOT NULL,
  IdCustoms INT NOT NULL,
  PatternType CHAR(1) NOT NULL,
  Prefix VARCHAR(20) NULL,
  SecuenceLength INT NULL,
  InitialValue BIGINT NULL DEFAULT 1,
  UseDML TINYINT(1) NOT NULL DEFAULT 0,
  Active TINYINT(1) NOT NULL DEFAULT 1
);
CREATE TABLE IF NOT EXISTS ST_ListDocNumberPattern (
  IdListDocNumberPattern INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdPatente INT NOT NULL,
  IdAduana INT NOT NULL,
  CAAT VARCHAR(20) NULL,
  Prefix VARCHAR(20) NULL,
  SequenceLength INT NULL,
  InitialValue BIGINT NOT NULL DEFAULT 1,
  StartNumber BIGINT NOT NULL DEFAULT 1,
  Active TINYINT(1) NOT NULL DEFAULT 1
);
-- a list of documents' pattern may name no customs office (Pag_GeneralSettings' list of documents: none chosen)
ALTER TABLE ST_ListDocNumberPattern MODIFY IdAduana INT NULL;
CREATE TABLE IF NOT EXISTS ST_MovementNoticeNumberPattern (
  IdMovementNoticeNumberPattern INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCompany INT NOT NULL,
  Prefix VARCHAR(20) NULL,
  SequenceLength INT NULL,
  InitialValue BIGINT NOT NULL DEFAULT 1,
  Active TINYINT(1) NOT NULL DEFAULT 1
);
INSERT IGNORE INTO ST_MovementNoticeNumberPattern (IdMovementNoticeNumberPattern, IdCompany, Prefix, SequenceLength, InitialValue, Active) VALUES
  (1, 1, '10', 6, 1, 1);

-- The users who administer a location (office): only they set its traffic number pattern (Pag_GeneralSettings:
-- clsUbicacion.CheckUserLocationAdmin)
CREATE TABLE IF NOT EXISTS GT_UsuariosAdminUbicacion (
  Login VARCHAR(50) NOT NULL,
  IdUbicacion INT NOT NULL,
  PRIMARY KEY (Login, IdUbicacion)
);
INSERT IGNORE INTO GT_UsuariosAdminUbicacion (Login, IdUbicacion) VALUES ('admin', 1), ('admin', 2);

DELIMITER //
CREATE OR REPLACE PROCEDURE GT_CheckUserLocationAdmin(IN Login VARCHAR(50), IN IdUbicacion INT)
BEGIN
  SELECT COUNT(*) FROM GT_UsuariosAdminUbicacion a WHERE a.Login = Login AND a.IdUbicacion = IdUbicacion;
END //
DELIMITER ;

-- The price tolerance of a company's invoices by currency (Pag_CompanySettings: TolerancePriceDAL)
CREATE TABLE IF NOT EXISTS ST_TolerancePrice (
  IdCompany INT NOT NULL,
  IdCurrency INT NOT NULL,
  TolerancePriceValue DECIMAL(18,4) NOT NULL DEFAULT 0,
  PRIMARY KEY (IdCompany, IdCurrency)
);

-- The company's settings that Pag_CompanySettings' sections keep and no other module's file adds to Settings
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS AllowToExplode TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS ExplodedPhysicalInventoryNotification VARCHAR(500) NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS InventoryReportModelTypes VARCHAR(200) NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS IdCompanyReceiver INT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS IdCompanyShipper INT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS CutoffDay INT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS NextCutoffDay DATETIME NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS ExporterNameShipment VARCHAR(100) NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS SoftwareProvider VARCHAR(100) NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS Module VARCHAR(50) NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS Version DECIMAL(10,2) NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS Action VARCHAR(50) NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS EMailXMLSubjectDefault VARCHAR(200) NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS EMailXMLBodyDefault VARCHAR(1000) NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS EMailsXMLDefault VARCHAR(500) NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS ToleranciaCantidad DECIMAL(18,4) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS ToleranciaPrecio DECIMAL(18,4) NOT NULL DEFAULT 0;

-- The developers' user, the one login Pag_CustomSettings lets in (the seeded administrator's password and group)
INSERT IGNORE INTO GT_USERS (Login, UserName, Email, Telefono, IdiomaNotificacion, NumeroEmpleado, PasswordHash, Salt, FechaPassword, Active)
VALUES ('desarrollo', 'Desarrollo SupplyTrack', 'desarrollo@127.0.0.1', '81 8000 0002', 'es', '0002',
        'C063C70BEB61708E9C54129EC4ED0762BDCA34B9', 'SupplyTrackSalt', NOW(), 1);
INSERT IGNORE INTO GT_USUARIOSXENTIDADES (Login, IdEntidad) VALUES ('desarrollo', 1);
INSERT IGNORE INTO GT_USERSXGROUPS (Login, IdGroup) VALUES ('desarrollo', 1);
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS DefDocsNotPOE VARCHAR(200) NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS ValueManifestContingencia TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS CopyToInfoLayoutM3 TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS PatentesInfoLayoutM3 VARCHAR(200) NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS EnumerateRemesasAutomatically TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS ConsiderProcurementType TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS DischargeOnWSTransference TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS EditOrder TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS ClosedOrderAsSpotBuy TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS UsingCostCenterWS TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS ActiveCostCenter TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS DefaultEmailUserSAP VARCHAR(100) NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS UpdateOrderDetailItem TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS TransformationCurrentDateReviewDate TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS MiscelaneousOrderQuantity VARCHAR(50) NULL;

-- The settings of the other sections of Pag_CompanySettings (its apply buttons write them, SelectCompanyDetails reads them back)
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS DaysNotificationCloseYear INT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS PreparerSCAC INT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS AMainx30 TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS HeaderData TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS FooterData TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS PersonInChargeShipment TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS IRS TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS SenderCodeExp TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS SenderCodeImp TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS PasswordImp TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS PasswordExp TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS ClientCodeImp TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS ClientCodeExp TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS SHIP_MANF_ID_IMP TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS SHIP_MANF_ID_EXP TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS SoftwareCode TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS CertifiedCompanyCode TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS FTP_URL_DownloadMAINX30 TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS FTP_URL_UploadMAINX30 TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS DownloadUseSFTP_MAINX30 TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS UploadUseFTP_MAINX30 TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS FTPUserMAINX30 TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS FTPPasswordMAINX30 TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS WordReferenceEntryNumber TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS WordReferenceInvoiceNumber TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS WordReferenceITN TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS ITNResponseFileExtension TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS ExporterNameShipmentRBS TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS SoftwareProviderRBS TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS ModuleRBS TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS VersionRBS DECIMAL(18,4) NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS ActionRBS TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS EMailXMLSubjectDefaultRBS TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS EMailXMLBodyDefaultRBS TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS EMailsXMLDefaultRBS TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS IdIncoterm INT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS ExchangeRateCurrency INT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS IdPaymentTerms INT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS HideMXNCurrency TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS ShowBehalfInvoice TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS EnableCOVEByDetail TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS AutoGenerateInvoiceType TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS IsUsingSTTASPartMasterInterface TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS STTASMasterInterfaceCulture TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS CustomFormCurrencyFactor DECIMAL(18,6) NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS PackagePercentWeight DECIMAL(18,4) NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS InvoiceDeliveryIndicadorEstado CHAR(1) NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS InvoiceDeliveryStatus CHAR(1) NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS InvoiceLayoutStatus CHAR(1) NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS InvoiceLayoutStatusIndicator CHAR(1) NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS MaterialType TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS PrecisionNetWeight INT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS ToleranceNetWeight DECIMAL(18,4) NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS DisplayCOO TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS GetPartNumberFromCompanyBH TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS IgnoreAuthorizeInvoices TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS InvoicePrefix TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS PrefijoReleaseBase TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS AutoCreateInvoiceOfOrder TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS AddPartXSupplierInvoice TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS ValidateSupplierCustomerMiscelaneousInvoice TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS CalculateAmountDelivery TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS DefaultSeller TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS IdCustomerLocationDefault INT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS IdCurrencyNorthbound INT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS IdPortLocationSalesInvoiceDefault INT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS IdDefaultCustomerOrder INT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS SetOriginalDestination TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS USMEXSalesInvoiceDefault TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS FullSalesInvoiceFormatDefault TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS AuthorizeAutomaticallySalesInvoicesIgnoreException TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS ShowDialogCreatePrePackingSalesInvoices TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS ValidationSICustomBrokerLocation TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS CreateWSSalesInvoiceOpen TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS UpdateSaleInvoiceItem TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS GenerarListaEmpaqueVenta TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS GenerarFormatoVirtualVenta TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS GenerarFormatoMXVenta TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS DefaultBuyer TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS ShowDialogFolios TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS ShowDialogLoadFile TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS IdSupplierLocationDefault INT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS UbicacionDefaultCrossDock INT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS CrossDockCustomer INT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS POShipToCompany TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS USMEXPurchaseInvoiceDefault TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS IdPortLocationPurchaseInvoiceDefault INT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS IdDefaultSupplierOrder INT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS FullPurchaseInvoiceFormatDefault TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS AuthorizeAutomaticallyPurchasesInvoicesIgnoreException TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS ShowDialogCreatePrePackingPurchasesInvoices TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS ValidationPICustomBrokerLocation TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS CreateAutoPurchaseInvoiceClosed TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS GenerarListaEmpaqueCompra TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS GenerarFormatoVirtualCompra TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS GenerarFormatoMXCompra TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS ValidateProgramManagerModel TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS CreateInvoiceShippingNotice TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS ShippingAllowConfirmQty TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS CreateConsumptionInShippingNotice TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS EnableShippingNotice TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS DUNS TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS EIN TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS RFCqueryCOVE TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS NameQueryCOVE TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS InvoiceTypeCOVE TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS AttachCOVEAcknowledgment TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS DeleteCOVEAcknowledgment TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS GenerateCOVEXML TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS DeleteCOVEXML TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS AttachCOVEInfo TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS DeleteCOVEInfo TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS AlterInventoryWS TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS MerchandiseInOrder TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS AuthorizeAutomaticallyCargoRelease TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS DefaultEquipment TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS DefaultCargoType TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS EEIUpdateCrossDockITN TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS EEISearchCrossDockByEntryNumber TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS IdMethodOfValuationDefault INT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS IdMethodOfValuationDefaultImpo INT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS DefaultUnitMeasureKg INT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS GroupPedimentoItems TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS DestinationOrigin INT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS IncludeIdentifiersToGrouping TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS AllowAddNotAuthorizedInvoices TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS IncludePermissionsToGrouping TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS IncludePartDescriptionToGroup TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS LoadDefaultLocationImportExportForm TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS ComentarioIdentificadoresXPedimento INT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS ValidateLinkInvoicesWithPartidas TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS ActivateTheGroupButton TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS GenerateDigitalXML TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS UseElectronicPayment TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS IsPECEactive TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS AANotPaymentFile TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS GenerateDODAXML TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS AttachDigitalAcknowledgment TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS AuditTolerance DECIMAL(18,4) NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS CustomFormCurrency INT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS BrimelorAuditTolerance INT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS ChangeOriginCountry TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS ChangeValorationMethod TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS MaxContainersNumber INT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS MaxSealsNumber INT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS IsPedimentoValidationEnabled TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS IsPedimentoSendSAAIM3Enabled TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS RedondearVAXIVA TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS ImportacionExportacion TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS AgenteAduanal TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS Transportista TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS Proforma TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS BorradorSinValidezOficial TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS WSAgenciaAduanal TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS CompaniesImplemented TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS FTP_URL_UploadRecordKeeping TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS FTPUserRecordKeeping TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS FTPPasswordRecordKeeping TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS FTPUserRecordKeepingProtocol INT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS WSOPTIMA TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS Token_OPTIMA TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS EntityCarriers TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS MultiLocationPrefix TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS MaxPedimentoRefLenght INT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS CustomBrokerWebService TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS CustomBrokerWebServiceRemesa TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS CustomBrokerWebServiceStatusPedimento TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS CallCustomBrokerSystem TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS GenerarPedimentoCompleto TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS GenerarPedimentoSimplificado TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS GenerarAvisosConsolidado TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS GenerarHojaCalculo TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS GenerarManifestacionValor TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS GenerarDODAPDF TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS GenerarRelacionDocumentos TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS ConsultarComplementosIdentificadorPO TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS CalculoValoresIncrementables TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS Decrementables TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS ReplicatePartAsModel TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS MaterialGroupMassUpdate TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS CompaniesSharingSuppliersCustomer TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS UpdateMaterialDescriptionESFromSAP TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS AutomaticallyLinkCreatedParts TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS UpdateCoutryOfOriginParts TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS UpdateHTSCode TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS MaxAttemptCountGenerateConsumption INT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS MaterialNoCodded TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS MaterialHTSCodeUpdate TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS FTPUpdateHTSURL TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS FTPUpdateHTSUser TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS FTPUpdateHTSPass TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS FTPUpdateHTSProtocol INT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS FTPUpdateHTSDirectory TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS NumeroParteNoCodificada TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS HTSWebServiceCountry TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS FTPUpdateHTSDPort INT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS BOMAcceptModels TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS SkipDefaultHTSPlant TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS COautomotiveVersionDefault TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS IsUsingSELVIRIXCertificateOfOriginInterface TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS SELVIRIXCertificateOfOriginCulture TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS FTPCertificateOfOriginURL TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS FTPCertificateOfOriginUser TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS FTPCertificateOfOriginPass TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS FTPCertificateOfOriginProtocol INT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS FTPCertificateOfOriginDirectory TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS FTPCertificateOfOriginPort INT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS DefaultEmail TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS VarianceGeneratesConsumption TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS DefaultModelScrap TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS GenerateConsumptionForRawMaterial TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS IdOperationTypeMovementNotice INT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS IdPatentMovementNotice INT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS IdCustomMovementNotice INT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS IdMovementNoticeType INT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS MovementType CHAR(1) NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS DateTypeDefaultPedimentosReport INT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS IntervalDefaultPedimentosReport INT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS IntervalDefaultPurchaseInvoice TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS IntervalDefaultSalesInvoice TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS IdIntervalContributionsReport INT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS IdIntervalOriginalContributionsreport INT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS SignificativeDifferenceLowerLimit TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS SignificativeDifferenceUpperLimit TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS IsOnlyDischargeManualAutorized TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS WeightMeasureUnitDefault TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS AutomaticEventTriggerEnabled TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS IdEntityAutomaticEventTrigger INT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS UserAutomaticEventTrigger TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS PORequiredPOSent TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS AcceptRepeatInCurrentBom TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS AutoCreateReleaseOrderOpenPO TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS AutoConfirmReleaseOrder TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS AutoCreateInvoiceOfReleaseOrder TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS DefaultCarrierSite TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS DefaultISOCity TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS TransportType TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS InvoiceDMLLiteType CHAR(1) NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS InvoiceDMLLiteStatusIndicador CHAR(1) NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS InvoiceDMLLiteIdIncoterm INT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS InvoiceDMLLiteStatus CHAR(1) NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS IdTipoFacturaA24 CHAR(1) NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS FactorMonedaA24 DECIMAL(18,4) NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS FormaPagoA24 INT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS EmailBuyerSellerA24 TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS IndicadorEstadoA24 CHAR(1) NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS EstadoFacturaA24 CHAR(1) NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS PuertoEntradaSalida INT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS UpdateRelationshipA24 TINYINT(1) NULL;
-- Pag_GeneralSettings' invoice sequences list the company's material types (Settings.MaterialType ERP: catalogue domain 21)
UPDATE Settings SET MaterialType = 'ERP' WHERE IdCompany = 1 AND MaterialType IS NULL;
-- The supplier location whose supplier a cargo release's invoices are made for (FacturaCompraBLL.GetInvoices,
-- Pop_CreateViewInvoices): UBPROV001, of supplier 9001, whose parts the seeded cargo releases carry
UPDATE Settings SET IdSupplierLocationDefault = 9001 WHERE IdCompany = 1 AND IdSupplierLocationDefault IS NULL;
-- Pag_CompanySettings' radio lists show the company's choices (their first items): the invoice layout's status and
-- indicator, the DML invoice's and the A24's invoice type, status indicator and status
UPDATE Settings SET InvoiceLayoutStatus = '1', InvoiceLayoutStatusIndicator = 'O', InvoiceDMLLiteType = 'C',
  InvoiceDMLLiteStatusIndicador = 'O', InvoiceDMLLiteStatus = '1', IdTipoFacturaA24 = 'C', IndicadorEstadoA24 = 'O',
  EstadoFacturaA24 = '1' WHERE IdCompany = 1 AND InvoiceLayoutStatus IS NULL;

-- The company's legal representative (ImpresionDocumentos' value sheets) and the documentary audits it keeps, a comma
-- list of ids (Pag_CompanySettings): SettingsDAL
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS LegalRepresentative VARCHAR(200) NULL,
  ADD COLUMN IF NOT EXISTS DocumentAudit VARCHAR(500) NULL;
-- the documentary audits company 1 keeps (each id followed by a comma): those seeded in 05-audit.sql and 26-reports.sql
UPDATE Settings SET DocumentAudit = '10501,10502,10503,10504,2601,2602,2603,' WHERE IdCompany = 1 AND DocumentAudit IS NULL;
-- the legend the simplified pedimento prints (SettingsDAL.SelectImportExportLegend)
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS ImportExportLegend VARCHAR(500) NULL;
-- Who is told of a massive update (Pag_DatabaseUpdates' Accept: CustomQueryBLL.MassiveUpdateNotification, the company's
-- personalized notification of module MU): the data administrator's address
INSERT IGNORE INTO GT_ConfiguracionNotificaciones (IdConfiguracion, Modulo, Accion, IdCompany, Actor, Personalizada, IdiomaNotificacion) VALUES
  (2501, 'MU', 'Update', 1, 'datos@127.0.0.1', 1, 'es');
-- and each other module and action whose notification the code looks up there (clsNotificaciones.ConsultarConfiguracionNotificaciones):
-- releases of purchase, sale and receipt (ReleaseBLL: RC, RV, RR), certificates of origin (CO), cargo releases (CR),
-- prepedimentos (PP), letters of instruction (CI), receptions (RU, RW, RY), transport documents (DT), invoices (FC, FV, FS),
-- orders (OC, OV), max/min events (EC), packing settings (PS), withdrawals (WW), deposits (DW), bank accounts' minimum
-- balance (BA), packing lists (PL) and password changes (CU): each its personalized row, the notices' address. Not pre
-- packing lists' close (CS): its notice reads the first line's release confirmed date (PrePackingListBLL.SendCarrierSelection),
-- which a list made from an invoice has none of, so a CS row would stop that close
INSERT IGNORE INTO GT_ConfiguracionNotificaciones (IdConfiguracion, Modulo, Accion, IdCompany, Actor, Personalizada, IdiomaNotificacion) VALUES
  (2502, 'RC', 'Solicitud', 1, 'avisos@127.0.0.1', 1, 'es'),
  (2503, 'RC', 'Autorizar', 1, 'avisos@127.0.0.1', 1, 'es'),
  (2504, 'RC', 'Rechazar', 1, 'avisos@127.0.0.1', 1, 'es'),
  (2505, 'RC', 'Aceptar', 1, 'avisos@127.0.0.1', 1, 'es'),
  (2506, 'RC', 'Critical', 1, 'avisos@127.0.0.1', 1, 'es'),
  (2507, 'RC', 'Generar', 1, 'avisos@127.0.0.1', 1, 'es'),
  (2508, 'RV', 'Solicitud', 1, 'avisos@127.0.0.1', 1, 'es'),
  (2509, 'RV', 'Autorizar', 1, 'avisos@127.0.0.1', 1, 'es'),
  (2510, 'RV', 'Rechazar', 1, 'avisos@127.0.0.1', 1, 'es'),
  (2511, 'RV', 'Aceptar', 1, 'avisos@127.0.0.1', 1, 'es'),
  (2512, 'RV', 'Critical', 1, 'avisos@127.0.0.1', 1, 'es'),
  (2513, 'RV', 'Generar', 1, 'avisos@127.0.0.1', 1, 'es'),
  (2514, 'RR', 'Solicitud', 1, 'avisos@127.0.0.1', 1, 'es'),
  (2515, 'RR', 'Autorizar', 1, 'avisos@127.0.0.1', 1, 'es'),
  (2516, 'RR', 'Rechazar', 1, 'avisos@127.0.0.1', 1, 'es'),
  (2517, 'RR', 'Aceptar', 1, 'avisos@127.0.0.1', 1, 'es'),
  (2518, 'RR', 'Critical', 1, 'avisos@127.0.0.1', 1, 'es'),
  (2519, 'RR', 'Generar', 1, 'avisos@127.0.0.1', 1, 'es'),
  (2520, 'CO', 'Generar', 1, 'avisos@127.0.0.1', 1, 'es'),
  (2521, 'CO', 'Modificar', 1, 'avisos@127.0.0.1', 1, 'es'),
  (2522, 'CO', 'Autorizar', 1, 'avisos@127.0.0.1', 1, 'es'),
  (2523, 'CR', 'Solicitud', 1, 'avisos@127.0.0.1', 1, 'es'),
  (2524, 'CR', 'Autorizar', 1, 'avisos@127.0.0.1', 1, 'es'),
  (2525, 'CR', 'Cancelar', 1, 'avisos@127.0.0.1', 1, 'es'),
  (2526, 'CR', 'Generar', 1, 'avisos@127.0.0.1', 1, 'es'),
  (2527, 'PP', 'Solicitud', 1, 'avisos@127.0.0.1', 1, 'es'),
  (2528, 'PP', 'Generar', 1, 'avisos@127.0.0.1', 1, 'es'),
  (2529, 'PP', 'Modificar', 1, 'avisos@127.0.0.1', 1, 'es'),
  (2530, 'PP', 'Autorizar', 1, 'avisos@127.0.0.1', 1, 'es'),
  (2531, 'PP', 'Rechazar', 1, 'avisos@127.0.0.1', 1, 'es'),
  (2532, 'PP', 'Cancelar', 1, 'avisos@127.0.0.1', 1, 'es'),
  (2533, 'PP', 'Exception', 1, 'avisos@127.0.0.1', 1, 'es'),
  (2534, 'CI', 'Modificar', 1, 'avisos@127.0.0.1', 1, 'es'),
  (2535, 'RU', 'Solicitud', 1, 'avisos@127.0.0.1', 1, 'es'),
  (2536, 'RU', 'Generar', 1, 'avisos@127.0.0.1', 1, 'es'),
  (2537, 'RU', 'Critical', 1, 'avisos@127.0.0.1', 1, 'es'),
  (2538, 'RU', 'Exception', 1, 'avisos@127.0.0.1', 1, 'es'),
  (2539, 'RW', 'Rechazar', 1, 'avisos@127.0.0.1', 1, 'es'),
  (2540, 'DT', 'Exception', 1, 'avisos@127.0.0.1', 1, 'es'),
  (2541, 'FV', 'Solicitud', 1, 'avisos@127.0.0.1', 1, 'es'),
  (2542, 'OC', 'Generar', 1, 'avisos@127.0.0.1', 1, 'es'),
  (2543, 'OV', 'Generar', 1, 'avisos@127.0.0.1', 1, 'es'),
  (2544, 'EC', 'Generar', 1, 'avisos@127.0.0.1', 1, 'es'),
  (2545, 'EC', 'Critical', 1, 'avisos@127.0.0.1', 1, 'es'),
  (2547, 'PS', 'Generar', 1, 'avisos@127.0.0.1', 1, 'es'),
  (2548, 'WW', 'Solicitud', 1, 'avisos@127.0.0.1', 1, 'es'),
  (2549, 'WW', 'Cancelar', 1, 'avisos@127.0.0.1', 1, 'es'),
  (2550, 'RY', 'Solicitud', 1, 'avisos@127.0.0.1', 1, 'es'),
  (2551, 'DW', 'Exception', 1, 'avisos@127.0.0.1', 1, 'es'),
  (2552, 'FS', 'Exception', 1, 'avisos@127.0.0.1', 1, 'es'),
  (2553, 'CU', 'Modificar', 1, 'avisos@127.0.0.1', 1, 'es'),
  (2554, 'FC', 'Generar', 1, 'avisos@127.0.0.1', 1, 'es'),
  (2555, 'FC', 'Modificar', 1, 'avisos@127.0.0.1', 1, 'es'),
  (2556, 'FC', 'Cancelar', 1, 'avisos@127.0.0.1', 1, 'es'),
  (2557, 'FC', 'Solicitud', 1, 'avisos@127.0.0.1', 1, 'es'),
  (2558, 'FC', 'Autorizar', 1, 'avisos@127.0.0.1', 1, 'es'),
  (2559, 'FC', 'Rechazar', 1, 'avisos@127.0.0.1', 1, 'es'),
  (2560, 'FV', 'Generar', 1, 'avisos@127.0.0.1', 1, 'es'),
  (2561, 'FV', 'Modificar', 1, 'avisos@127.0.0.1', 1, 'es'),
  (2562, 'FV', 'Cancelar', 1, 'avisos@127.0.0.1', 1, 'es'),
  (2563, 'FV', 'Autorizar', 1, 'avisos@127.0.0.1', 1, 'es'),
  (2564, 'FV', 'Rechazar', 1, 'avisos@127.0.0.1', 1, 'es'),
  (2565, 'FS', 'Solicitud', 1, 'avisos@127.0.0.1', 1, 'es'),
  (2566, 'FS', 'Cancelar', 1, 'avisos@127.0.0.1', 1, 'es'),
  (2567, 'FS', 'Autorizar', 1, 'avisos@127.0.0.1', 1, 'es'),
  (2568, 'FS', 'Rechazar', 1, 'avisos@127.0.0.1', 1, 'es'),
  (2569, 'DW', 'Generar', 1, 'avisos@127.0.0.1', 1, 'es'),
  (2570, 'DW', 'Modificar', 1, 'avisos@127.0.0.1', 1, 'es'),
  (2571, 'DW', 'Cancelar', 1, 'avisos@127.0.0.1', 1, 'es'),
  (2572, 'BA', 'Critical', 1, 'avisos@127.0.0.1', 1, 'es'),
  (2573, 'CR', 'Modificar', 1, 'avisos@127.0.0.1', 1, 'es'),
  (2574, 'RY', 'Generar', 1, 'avisos@127.0.0.1', 1, 'es'),
  (2575, 'RY', 'Modificar', 1, 'avisos@127.0.0.1', 1, 'es'),
  (2576, 'DT', 'Generar', 1, 'avisos@127.0.0.1', 1, 'es'),
  (2577, 'DT', 'Modificar', 1, 'avisos@127.0.0.1', 1, 'es'),
  (2578, 'DT', 'Cancelar', 1, 'avisos@127.0.0.1', 1, 'es'),
  (2579, 'DT', 'Autorizar', 1, 'avisos@127.0.0.1', 1, 'es'),
  (2580, 'DT', 'Aceptar', 1, 'avisos@127.0.0.1', 1, 'es'),
  (2581, 'DT', 'Rechazar', 1, 'avisos@127.0.0.1', 1, 'es'),
  (2582, 'PL', 'Generar', 1, 'avisos@127.0.0.1', 1, 'es'),
  (2583, 'PL', 'Modificar', 1, 'avisos@127.0.0.1', 1, 'es'),
  (2584, 'PL', 'Cancelar', 1, 'avisos@127.0.0.1', 1, 'es'),
  (2585, 'PL', 'Solicitud', 1, 'avisos@127.0.0.1', 1, 'es');
-- The weight unit (a domain 15 name) invoice weights are kept in when a partner's unit is not one of WeightMeasureUnits
-- (InvoiceDelivery.AddInvoice converts the header's weights into it)
UPDATE Settings SET WeightMeasureUnitDefault = 'Kilogram' WHERE WeightMeasureUnitDefault IS NULL;

-- AccountStatementBLL.TaskCorteDeCuenta (task TaskCorteDeCuenta, a company whose Settings NextCutoffDay, Pag_CompanySettings'
-- invoices fees, has come): the company's statement of the invoices dated since its last cutoff (else a month before)
-- up to the cutoff date; the row it gives reads the invoices counted (5th column) and their lines (6th)
CREATE TABLE IF NOT EXISTS ST_AccountStatement (
  IdAccountStatement INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCompany INT NOT NULL,
  StatementName VARCHAR(100) NULL,
  CutoffDate DATETIME NOT NULL,
  InvoiceHeaders INT NOT NULL DEFAULT 0,
  InvoiceDetails INT NOT NULL DEFAULT 0,
  DateCreated DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);
DELIMITER //
CREATE OR REPLACE PROCEDURE ST_StatementCutoff(IN IdCompany INT, IN FechaCorte DATETIME, IN StatementName VARCHAR(100))
BEGIN
  DECLARE vStart DATETIME;
  SELECT COALESCE(MAX(a.CutoffDate), DATE_SUB(FechaCorte, INTERVAL 1 MONTH)) INTO vStart FROM ST_AccountStatement a WHERE a.IdCompany = IdCompany;
  INSERT INTO ST_AccountStatement (IdCompany, StatementName, CutoffDate, InvoiceHeaders, InvoiceDetails)
  SELECT IdCompany, StatementName, FechaCorte, COUNT(DISTINCT f.IdFactura), COUNT(d.IdDetalleFactura)
  FROM Factura f LEFT JOIN FacturaDetalle d ON d.IdFactura = f.IdFactura
  WHERE f.IdCompania = IdCompany AND f.Activo = 1 AND f.FechaFactura > vStart AND f.FechaFactura <= FechaCorte;
  SELECT a.IdAccountStatement, a.IdCompany, a.StatementName, a.CutoffDate, a.InvoiceHeaders, a.InvoiceDetails
  FROM ST_AccountStatement a WHERE a.IdAccountStatement = LAST_INSERT_ID();
END //
DELIMITER ;
-- the company's record keeping FTP (Pag_CompanySettings; TaskUpdateSendToCustomsBroker finds the zips sent there) and its customs
-- agency, AA3420 (the pedimentos' dispatching entity)
UPDATE Settings SET FTP_URL_UploadRecordKeeping = '127.0.0.1:2121/expediente', FTPUserRecordKeeping = 'aafronteriza',
  FTPPasswordRecordKeeping = 'aaf2026', FTPUserRecordKeepingProtocol = 1, WSAgenciaAduanal = 'AA3420'
WHERE IdCompany = 1 AND FTP_URL_UploadRecordKeeping IS NULL;
