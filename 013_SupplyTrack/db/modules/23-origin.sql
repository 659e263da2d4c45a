-- Module 23 (certificates of origin and affidavits): the rights its pages check and the menu's options (GT_OBJECTS,
-- granted to the seeded administrator's group 1), the certificates (header, details, importers, producers, other
-- countries of origin of a detail), the affidavits of origin (header, part details, countries of a detail), the log of
-- certificates loaded from files, the procedures clsCertificadOrigen calls through SqlHelper (module 10's
-- ConsultaPorParteFacturas adds details through the same ones) and a few rows of what the pages list. Re-runnable.

-- Pages (Type P, the menu's Role) and the rights inside them (Type R). The ids the pages check: CertificadOrigen,
-- ConsultarCertificadoOrigen, OpcionesCO, Pag_CertificateOfOriginMenu and ConsultaPorParteFacturasAffidavit 837 (846 add
-- invoices or parts, 847 search / view, 1514 the trace value column); AffidavitOrigen 1236 (1241 apply, 1242 sign);
-- Pag_CertificateOfOriginReportLog 1597. 837 and 846 are also module 10's (10-invoices.sql).
INSERT IGNORE INTO GT_OBJECTS (IdObject, IdObjectP, Type, Nombre, Name, Url) VALUES
  (837, NULL, 'P', 'Consulta certificado de origen', 'Certificate of origin search', NULL),
  (846, 837, 'R', 'Agregar facturas al certificado', 'Add invoices to the certificate', NULL),
  (847, 837, 'R', 'Buscar certificados de origen', 'Search certificates of origin', NULL),
  (1514, 837, 'R', 'Valor declarado del detalle', 'Trace value of the detail', NULL),
  (1236, NULL, 'P', 'Affidavit de origen', 'Affidavit of origin', '/Formas/AffidavitOrigen.aspx'),
  (1241, 1236, 'R', 'Aplicar affidavit de origen', 'Apply affidavit of origin', NULL),
  (1242, 1236, 'R', 'Firmar affidavit de origen', 'Sign affidavit of origin', NULL),
  (1597, NULL, 'P', 'Bitácora de certificados de origen', 'Certificate of origin log', '/WEB/Reports/Pag_CertificateOfOriginReportLog.aspx');
INSERT IGNORE INTO GT_OBJECTSXGROUPS (IdGroup, IdObject) VALUES
  (1, 837), (1, 846), (1, 847), (1, 1514), (1, 1236), (1, 1241), (1, 1242), (1, 1597);

-- Certificates of origin (OriginCertificate; TipoCertificado Exp/Imp; IsCertificate 0 is an affidavit written on the
-- certificate form); IdCOValid points a history copy at the certificate it was taken from
CREATE TABLE IF NOT EXISTS ST_CertificadoOrigen (
  IdCertificadoOrigen INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCompania INT NOT NULL,
  TipoCertificado VARCHAR(3) NOT NULL DEFAULT 'Exp',
  Referencia VARCHAR(50) NULL,
  Vigencia TINYINT(1) NOT NULL DEFAULT 0,
  FechaIni DATETIME NULL,
  FechaFin DATETIME NULL,
  IdPaisOperacion INT NULL,
  IdPaisImportacion INT NULL,
  IdExportador INT NULL,
  IdImportador INT NULL,
  IdTratado INT NULL,
  RepresLegal VARCHAR(100) NULL,
  RepresEmpresa VARCHAR(100) NULL,
  RepresCargo VARCHAR(100) NULL,
  RepresTelefono VARCHAR(30) NULL,
  RepresFax VARCHAR(30) NULL,
  FechaFirma DATETIME NULL,
  NumHojas INT NOT NULL DEFAULT 0,
  Activo TINYINT(1) NOT NULL DEFAULT 1,
  Observaciones VARCHAR(500) NULL,
  LoginSignature VARCHAR(50) NULL,
  IsCertificate TINYINT(1) NOT NULL DEFAULT 1,
  IdTransportType INT NULL,
  IdCOValid INT NULL,
  FechaCreacion DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);
CREATE TABLE IF NOT EXISTS ST_CertificadoOrigenDetalle (
  IdCertificadoOrigenDetalle INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCertificadoOrigen INT NOT NULL,
  IdDetalleFactura INT NULL,
  IdParte INT NULL,
  IdFraccion INT NULL,
  IdCriterioPreferen INT NULL,
  IdProduce INT NULL,
  IdMetodoCosteo INT NULL,
  FechaInicial DATETIME NULL,
  FechaFinal DATETIME NULL,
  IdPaisOrigen INT NULL,
  IdOtrasInstancias INT NULL,
  IdProductor INT NULL,
  IdImpoExpo INT NULL,
  TraceValue DECIMAL(18,4) NULL,
  IdCurrency INT NULL
);
CREATE TABLE IF NOT EXISTS ST_ImportadoresXCertificadoOrigen (
  IdCertificadoOrigen INT NOT NULL,
  IdImportador INT NOT NULL,
  PRIMARY KEY (IdCertificadoOrigen, IdImportador)
);
CREATE TABLE IF NOT EXISTS ST_ProductoresXCertificadoOrigen (
  IdCertificadoOrigen INT NOT NULL,
  IdProductor INT NOT NULL,
  PRIMARY KEY (IdCertificadoOrigen, IdProductor)
);
CREATE TABLE IF NOT EXISTS ST_OrigenXCertificadoOrigenDetalle (
  IdCertificadoOrigenDetalle INT NOT NULL,
  IdPaisOrigen INT NOT NULL,
  FlagPrimary TINYINT(1) NOT NULL DEFAULT 0,
  PRIMARY KEY (IdCertificadoOrigenDetalle, IdPaisOrigen)
);

-- Affidavits of origin (AffidavitOrigin) of an entity (IdOriginEntity), their parts (AffidavitOriginDetail) and each
-- part's countries of origin with their percentages (OriginXAffidavitDetail, Primary the main one)
CREATE TABLE IF NOT EXISTS ST_AffidavitOrigin (
  IdAffidavitOrigin INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCompany INT NOT NULL,
  Reference VARCHAR(50) NOT NULL,
  Validity TINYINT(1) NOT NULL DEFAULT 0,
  StartDate DATETIME NULL,
  EndDate DATETIME NULL,
  IdOriginEntity INT NOT NULL,
  Notes VARCHAR(500) NULL,
  SignDate DATETIME NULL,
  LoginSignature VARCHAR(50) NULL,
  CreationDate DATETIME NULL,
  Active TINYINT(1) NOT NULL DEFAULT 1,
  IdAffidavitValid INT NULL
);
CREATE TABLE IF NOT EXISTS ST_AffidavitOriginDetail (
  IdAffidavitOriginDetail INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdAffidavitOrigin INT NOT NULL,
  IdInvoiceDetail INT NULL,
  IdPart INT NOT NULL,
  PartDescription VARCHAR(250) NULL,
  PartDescriptionEng VARCHAR(250) NULL,
  IdHTSDestiny INT NULL,
  HTSOrigin VARCHAR(20) NULL
);
CREATE TABLE IF NOT EXISTS ST_OriginXAffidavitDetail (
  IdAffidavitOriginDetail INT NOT NULL,
  IdCountryOrigin INT NOT NULL,
  `Primary` TINYINT(1) NOT NULL DEFAULT 0,
  Percentage DECIMAL(9,4) NOT NULL DEFAULT 0,
  PRIMARY KEY (IdAffidavitOriginDetail, IdCountryOrigin)
);

-- Certificates of origin loaded from files and what the load said of each (Pag_CertificateOfOriginReportLog)
CREATE TABLE IF NOT EXISTS ST_CertificateOfOriginLog (
  IdLog INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCompany INT NOT NULL,
  FileName VARCHAR(200) NULL,
  LoadDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  PartNumber VARCHAR(50) NULL,
  DUNSNumber VARCHAR(20) NULL,
  IdNAFTACountry INT NULL,
  IdMfrCountry INT NULL,
  CertificateOrigin VARCHAR(50) NULL,
  IdCertificateStatus INT NULL,
  EffectiveDate DATE NULL,
  TerminationDate DATE NULL,
  ValidRegister TINYINT(1) NOT NULL DEFAULT 1,
  LogMessage VARCHAR(500) NULL
);

-- A supplier's part's manufacturing time at a location (pop_ManufacturingTime; the table is module 09's): its required
-- stock and the dates it holds from and to
ALTER TABLE ST_RelPartModelSupplierCustomerLocation ADD COLUMN IF NOT EXISTS RequiredStock DECIMAL(18,5) NOT NULL DEFAULT 0;
ALTER TABLE ST_RelPartModelSupplierCustomerLocation ADD COLUMN IF NOT EXISTS InitialDate DATETIME NULL;
ALTER TABLE ST_RelPartModelSupplierCustomerLocation ADD COLUMN IF NOT EXISTS FinalDate DATETIME NULL;

-- Seed: an importer in the United States and a producer in Mexico with two parts it supplies, two certificates (export and import), one
-- affidavit of the producer, two log rows
INSERT IGNORE INTO GT_ENTIDADES (IdEntidad, IdEntidadP, NumeroEntidad, Tipo, RazonSocial, RFC, Dir1, Ciudad, Estado, Pais, CP, IdPais, Activo) VALUES
  (12301, 1, 'CL12301', 'L', 'Importadora Texas, Inc.', 'XEXX010101000', '100 Main St.', 'Laredo', 'Texas', 'Estados Unidos', '78040', 2, 1),
  (12302, 1, 'PR12302', 'P', 'Productora de Arneses, S.A. de C.V.', 'PAR010101AB1', 'Av. Industrial 12', 'Saltillo', 'Coahuila', 'México', '25000', 193, 1);
INSERT IGNORE INTO Parte (IdParte, IdCompania, NumeroParteCompania, Tipo, DescParte, DescParteIngles, Fraccion, IdPais, Activo) VALUES
  (12301, 1, 'ARN-100', 'M', 'Arnés eléctrico', 'Wire harness', '85443001', 193, 1),
  (12302, 1, 'ARN-200', 'M', 'Arnés de tablero', 'Dashboard harness', '85443002', 193, 1);
UPDATE Parte SET IdUMP = 70703, IdUMC = 70703 WHERE IdParte IN (12301, 12302) AND IdUMP IS NULL;
INSERT IGNORE INTO GT_PartesProveedor (IdParteProveedor, IdParte, IdEntidad, NumeroParteProveedor, Fraccion, IdPais, Activo) VALUES
  (12301, 12301, 12302, 'PA-100', '85443001', 193, 1), (12302, 12302, 12302, 'PA-200', '85443002', 193, 1);
INSERT IGNORE INTO ST_CertificadoOrigen (IdCertificadoOrigen, IdCompania, TipoCertificado, Referencia, Vigencia, FechaIni, FechaFin,
    IdPaisOperacion, IdPaisImportacion, IdExportador, IdImportador, IdTratado, RepresLegal, RepresEmpresa, RepresCargo, NumHojas, Activo, IsCertificate) VALUES
  (12301, 1, 'Exp', 'CO-2026-001', 1, '2026-01-01', '2026-12-31', 193, 2, 1, 12301, 20021, 'Juan Pérez', 'SupplyTrack Demo', 'Gerente de comercio exterior', 1, 1, 1),
  (12302, 1, 'Imp', 'CO-2026-002', 0, NULL, NULL, 193, 193, 12302, 1, 20021, 'Ana López', 'Productora de Arneses', 'Directora', 1, 1, 1);
INSERT IGNORE INTO ST_ImportadoresXCertificadoOrigen (IdCertificadoOrigen, IdImportador) VALUES (12301, 12301), (12302, 1);
-- the producer's invoice FAC-12301 to the company with both parts, whose lines the import certificate CO-2026-002 takes
-- (ConsultaPorParteFacturas, opened from its detail's part or invoice search); each line with the parts' tariff item
INSERT IGNORE INTO GT_Fracciones (IdFraccion, IdPais, Fraccion, Descripcion, Activo) VALUES
  (12301, 193, '85443001', 'Juegos de cables para vehículos', 1), (12302, 193, '85443002', 'Los demás juegos de cables para vehículos', 1);
INSERT IGNORE INTO GT_UBICACIONES (IdUbicacion, IdEntidad, NumeroUbicacion, Descripcion, Domicilio, Ciudad, Estado, CP, IdPais, Activo) VALUES
  (12302, 12302, 'UBPR12302', 'Productora de Arneses Saltillo', 'Av. Industrial 12', 'Saltillo', 'Coahuila', '25000', 193, 1);
INSERT IGNORE INTO Factura (IdFactura, NumeroFactura, IdCompania, IdMoneda, Estatus, FechaFactura, Tipo, Compra, Activo, IdProveedor,
  IdUbicacionProveedor, IdCliente, IdUbicacionCliente) VALUES
  (12301, 'FAC-12301', 1, 1902, 0, '2026-02-15', 'F', 1, 1, 12302, 12302, 1, 1);
INSERT IGNORE INTO FacturaDetalle (IdDetalleFactura, IdFactura, Item, IdParte, CantidadUMC, PrecioUnitario, Importe, Total, Descripcion, IdFraccion) VALUES
  (12301, 12301, 10, 12301, 100, 12.5, 1250, 1250, 'Arnés eléctrico', 12301), (12302, 12301, 20, 12302, 40, 30, 1200, 1200, 'Arnés de tablero', 12302);
INSERT IGNORE INTO ST_ProductoresXCertificadoOrigen (IdCertificadoOrigen, IdProductor) VALUES (12301, 1), (12302, 12302);
INSERT IGNORE INTO ST_AffidavitOrigin (IdAffidavitOrigin, IdCompany, Reference, Validity, StartDate, EndDate, IdOriginEntity, Notes, CreationDate, Active) VALUES
  (12301, 1, 'AFF-2026-001', 1, '2026-01-01', '2026-12-31', 12302, NULL, '2026-01-05', 1),
  (12302, 1, 'AFF-2026-002', 0, NULL, NULL, 12302, NULL, '2026-02-10', 1);
INSERT IGNORE INTO ST_CertificateOfOriginLog (IdLog, IdCompany, FileName, LoadDate, PartNumber, DUNSNumber, IdNAFTACountry, IdMfrCountry,
    CertificateOrigin, IdCertificateStatus, EffectiveDate, TerminationDate, ValidRegister, LogMessage) VALUES
  (12301, 1, 'co_enero.xlsx', '2026-01-10', 'ARN-100', '123456789', 193, 193, 'CO-2026-001', 1, '2026-01-01', '2026-12-31', 1, 'Cargado'),
  (12302, 1, 'co_enero.xlsx', '2026-01-10', 'ARN-200', '123456789', 193, 2, 'CO-2026-003', 1, '2026-01-01', '2026-12-31', 0, 'Parte no encontrada');

-- The detail's catalogues of the T-MEC (20021): preference criteria, producer, costing method (NC takes a period), other instances
INSERT IGNORE INTO GT_CATALOGOS (IdCatalogo, IdDominio, IdCatalogoP, Codigo, Nombre, Name, StringVar1, Activo) VALUES
  (230101, 2301, 20021, 'A', 'A', 'A', NULL, 1), (230102, 2301, 20021, 'B', 'B', 'B', NULL, 1),
  (230103, 2301, 20021, 'C', 'C', 'C', NULL, 1), (230104, 2301, 20021, 'D', 'D', 'D', NULL, 1),
  (230201, 2302, 20021, '1', 'Sí', 'Yes', NULL, 1), (230202, 2302, 20021, '2', 'No (1)', 'No (1)', NULL, 1),
  (230203, 2302, 20021, '3', 'No (2)', 'No (2)', NULL, 1), (230204, 2302, 20021, '4', 'No (3)', 'No (3)', NULL, 1),
  (230301, 48, 20021, 'NC', 'Costo neto', 'Net cost', '1', 1), (230302, 48, 20021, 'NO', 'Valor de transacción', 'Transaction value', '0', 1),
  (230401, 2303, 20021, 'ACU', 'Acumulación', 'Accumulation', NULL, 1), (230402, 2303, 20021, 'DM', 'De minimis', 'De minimis', NULL, 1);
-- The countries party to a treaty (domain 2304, StringVar1 the country's IdCatalogo): the T-MEC's Mexico and the United
-- States, the TLCUEM's Mexico (ST_ConsultarProductoresXTratado offers the producers of those countries)
INSERT IGNORE INTO GT_CATALOGOS (IdCatalogo, IdDominio, IdCatalogoP, Codigo, Nombre, Name, StringVar1, Activo) VALUES
  (230501, 2304, 20021, 'MX', 'México', 'Mexico', '193', 1), (230502, 2304, 20021, 'US', 'Estados Unidos', 'United States', '2', 1),
  (230503, 2304, 20022, 'MX', 'México', 'Mexico', '193', 1);
-- The languages a treaty's certificate format is printed in (domain 2305, Codigo the culture, Nombre the language's own
-- name; ST_ConsultarIdiomasFormatosCO offers those of the certificate's treaty, both where its treaty names none): the
-- T-MEC's in Spanish and English
INSERT IGNORE INTO GT_CATALOGOS (IdCatalogo, IdDominio, IdCatalogoP, Codigo, Nombre, Name, Activo) VALUES
  (230601, 2305, 20021, 'es-MX', 'Español', 'Spanish', 1), (230602, 2305, 20021, 'en-US', 'English', 'English', 1);

DELIMITER //
-- clsCertificadOrigen.Aplicar: inserts (IdCertificadoOrigen NULL) or updates a certificate; FechaIni/FechaFin/FechaFirma
-- come as yyyyMMdd; returns its id
CREATE OR REPLACE PROCEDURE ST_CertificadOrigenAplicar(IN IdCompania INT, IN IdCertificadoOrigen INT, IN TipoCertificado VARCHAR(3),
  IN Referencia VARCHAR(50), IN Vigencia TINYINT, IN FechaIni VARCHAR(20), IN FechaFin VARCHAR(20), IN IdPaisOperacion INT,
  IN IdPaisImportacion INT, IN IdExportador INT, IN IdTratado INT, IN RepresLegal VARCHAR(100), IN RepresEmpresa VARCHAR(100),
  IN RepresCargo VARCHAR(100), IN RepresTelefono VARCHAR(30), IN RepresFax VARCHAR(30), IN FechaFirma VARCHAR(20), IN NumHojas INT,
  IN Activo TINYINT, IN Observaciones VARCHAR(500), IN Culture VARCHAR(10), IN IsCertificate TINYINT, IN IdTransportType INT)
BEGIN
  IF IdCertificadoOrigen IS NULL OR IdCertificadoOrigen <= 0 THEN
    INSERT INTO ST_CertificadoOrigen (IdCompania, TipoCertificado, Referencia, Vigencia, FechaIni, FechaFin, IdPaisOperacion,
      IdPaisImportacion, IdExportador, IdTratado, RepresLegal, RepresEmpresa, RepresCargo, RepresTelefono, RepresFax, FechaFirma,
      NumHojas, Activo, Observaciones, IsCertificate, IdTransportType)
    VALUES (IdCompania, TipoCertificado, Referencia, Vigencia, STR_TO_DATE(NULLIF(FechaIni, ''), '%Y%m%d'),
      STR_TO_DATE(NULLIF(FechaFin, ''), '%Y%m%d'), IdPaisOperacion, IdPaisImportacion, IdExportador, NULLIF(IdTratado, -1),
      RepresLegal, RepresEmpresa, RepresCargo, RepresTelefono, RepresFax, STR_TO_DATE(NULLIF(FechaFirma, ''), '%Y%m%d'),
      NumHojas, Activo, Observaciones, COALESCE(IsCertificate, 1), IdTransportType);
    SELECT LAST_INSERT_ID();
  ELSE
    UPDATE ST_CertificadoOrigen c SET c.TipoCertificado = TipoCertificado, c.Referencia = Referencia, c.Vigencia = Vigencia,
      c.FechaIni = STR_TO_DATE(NULLIF(FechaIni, ''), '%Y%m%d'), c.FechaFin = STR_TO_DATE(NULLIF(FechaFin, ''), '%Y%m%d'),
      c.IdPaisOperacion = IdPaisOperacion, c.IdPaisImportacion = IdPaisImportacion, c.IdExportador = IdExportador,
      c.IdTratado = NULLIF(IdTratado, -1), c.RepresLegal = RepresLegal, c.RepresEmpresa = RepresEmpresa, c.RepresCargo = RepresCargo,
      c.RepresTelefono = RepresTelefono, c.RepresFax = RepresFax, c.NumHojas = NumHojas, c.Activo = Activo,
      c.Observaciones = Observaciones, c.IsCertificate = COALESCE(IsCertificate, c.IsCertificate), c.IdTransportType = IdTransportType
    WHERE c.IdCertificadoOrigen = IdCertificadoOrigen;
    SELECT IdCertificadoOrigen;
  END IF;
END //

-- clsCertificadOrigen.AplicarImportadoresXCertificadoOrigen / AplicarProductoresXCertificadoOrigen: the certificate's
-- importers / producers become the ids given (comma separated); the first importer is the header's IdImportador
CREATE OR REPLACE PROCEDURE ST_AplicarImportadoresXCertificadoOrigen(IN idCertificadoOrigen INT, IN importadores VARCHAR(4000))
BEGIN
  DELETE FROM ST_ImportadoresXCertificadoOrigen WHERE ST_ImportadoresXCertificadoOrigen.IdCertificadoOrigen = idCertificadoOrigen;
  INSERT IGNORE INTO ST_ImportadoresXCertificadoOrigen (IdCertificadoOrigen, IdImportador)
    SELECT idCertificadoOrigen, e.IdEntidad FROM GT_ENTIDADES e WHERE FIND_IN_SET(e.IdEntidad, importadores) > 0;
  UPDATE ST_CertificadoOrigen c SET c.IdImportador = (SELECT MIN(i.IdImportador) FROM ST_ImportadoresXCertificadoOrigen i
    WHERE i.IdCertificadoOrigen = idCertificadoOrigen) WHERE c.IdCertificadoOrigen = idCertificadoOrigen;
END //
CREATE OR REPLACE PROCEDURE ST_AplicarProductoresXCertificadoOrigen(IN idCertificadoOrigen INT, IN productores VARCHAR(4000))
BEGIN
  DELETE FROM ST_ProductoresXCertificadoOrigen WHERE ST_ProductoresXCertificadoOrigen.IdCertificadoOrigen = idCertificadoOrigen;
  INSERT IGNORE INTO ST_ProductoresXCertificadoOrigen (IdCertificadoOrigen, IdProductor)
    SELECT idCertificadoOrigen, e.IdEntidad FROM GT_ENTIDADES e WHERE FIND_IN_SET(e.IdEntidad, productores) > 0;
END //

-- clsCertificadOrigen.Consultar / ConsultarCertificadoOrigenXId: the certificates with the grid's columns (the 27th,
-- LoginSignature, tells a signed one); dates come as yyyyMMdd or the culture's date. By id, the details follow.
CREATE OR REPLACE PROCEDURE ST_CertificadOrigenConsultar(IN IdCompania VARCHAR(20), IN IdCertificadoOrigen INT, IN TipoCertificado VARCHAR(3),
  IN FechaIni VARCHAR(20), IN FechaFin VARCHAR(20), IN Referencia VARCHAR(50), IN IdExportador INT, IN IdImportador INT,
  IN IdTratado INT, IN Culture VARCHAR(10), IN IsCertificate TINYINT, IN IdProducer INT)
BEGIN
  SELECT c.IdCompania, c.IdCertificadoOrigen, c.TipoCertificado, c.Referencia, CASE WHEN c.Vigencia = 1 THEN 'True' ELSE 'False' END AS Vigencia,
    ex.RazonSocial AS Exportador, CASE WHEN Culture LIKE 'en%' THEN COALESCE(po.Name, po.Nombre) ELSE po.Nombre END AS PaisOperacion,
    im.RazonSocial AS Importador, CASE WHEN Culture LIKE 'en%' THEN COALESCE(pi.Name, pi.Nombre) ELSE pi.Nombre END AS PaisImportacion,
    CASE WHEN Culture LIKE 'en%' THEN COALESCE(t.Name, t.Nombre) ELSE t.Nombre END AS Tratado,
    DATE_FORMAT(c.FechaIni, IF(Culture LIKE 'en%', '%m/%d/%Y', '%d/%m/%Y')) AS FechaIni, DATE_FORMAT(c.FechaFin, IF(Culture LIKE 'en%', '%m/%d/%Y', '%d/%m/%Y')) AS FechaFin,
    c.IdPaisOperacion, c.IdPaisImportacion, Culture AS culture, c.IdExportador, c.IdImportador,
    CASE WHEN c.IsCertificate = 1 THEN 'True' ELSE 'False' END AS IsCertificate, c.IdTratado, c.RepresLegal, c.RepresEmpresa,
    c.RepresCargo, c.RepresTelefono, c.RepresFax, DATE_FORMAT(c.FechaFirma, IF(Culture LIKE 'en%', '%m/%d/%Y', '%d/%m/%Y')) AS FechaFirma, c.NumHojas,
    c.LoginSignature, CASE WHEN c.Activo = 1 THEN 'True' ELSE 'False' END AS Activo, c.Observaciones
  FROM ST_CertificadoOrigen c
    LEFT JOIN GT_ENTIDADES ex ON ex.IdEntidad = c.IdExportador
    LEFT JOIN GT_ENTIDADES im ON im.IdEntidad = c.IdImportador
    LEFT JOIN GT_CATALOGOS po ON po.IdCatalogo = c.IdPaisOperacion
    LEFT JOIN GT_CATALOGOS pi ON pi.IdCatalogo = c.IdPaisImportacion
    LEFT JOIN GT_CATALOGOS t ON t.IdCatalogo = c.IdTratado
  WHERE c.IdCOValid IS NULL
    AND (IdCompania IS NULL OR c.IdCompania = IdCompania)
    AND (IdCertificadoOrigen IS NULL OR c.IdCertificadoOrigen = IdCertificadoOrigen)
    AND (TipoCertificado IS NULL OR c.TipoCertificado = TipoCertificado)
    AND (Referencia IS NULL OR c.Referencia LIKE CONCAT('%', Referencia, '%'))
    AND (FechaIni IS NULL OR c.FechaFin IS NULL OR c.FechaFin >= COALESCE(STR_TO_DATE(FechaIni, '%Y%m%d'), STR_TO_DATE(FechaIni, '%d/%m/%Y'), STR_TO_DATE(FechaIni, '%Y/%m/%d')))
    AND (FechaFin IS NULL OR c.FechaIni IS NULL OR c.FechaIni <= COALESCE(STR_TO_DATE(FechaFin, '%Y%m%d'), STR_TO_DATE(FechaFin, '%d/%m/%Y'), STR_TO_DATE(FechaFin, '%Y/%m/%d')))
    AND (IdExportador IS NULL OR IdExportador <= 0 OR c.IdExportador = IdExportador)
    AND (IdImportador IS NULL OR IdImportador <= 0 OR c.IdImportador = IdImportador
         OR EXISTS (SELECT 1 FROM ST_ImportadoresXCertificadoOrigen x WHERE x.IdCertificadoOrigen = c.IdCertificadoOrigen AND x.IdImportador = IdImportador))
    AND (IdTratado IS NULL OR IdTratado <= 0 OR c.IdTratado = IdTratado)
    AND (IsCertificate IS NULL OR c.IsCertificate = IsCertificate)
    AND (IdProducer IS NULL OR IdProducer <= 0 OR EXISTS (SELECT 1 FROM ST_ProductoresXCertificadoOrigen p
         WHERE p.IdCertificadoOrigen = c.IdCertificadoOrigen AND p.IdProductor = IdProducer))
  ORDER BY c.IdCertificadoOrigen DESC;
END //
CREATE OR REPLACE PROCEDURE ST_ConsultarCertificadoOrigenXId(IN idCertificadoOrigen INT, IN culture VARCHAR(10))
BEGIN
  CALL ST_CertificadOrigenConsultar(NULL, idCertificadoOrigen, NULL, NULL, NULL, NULL, NULL, NULL, NULL, culture, NULL, NULL);
  CALL ST_CertificadOrigenConsultarDetalles(idCertificadoOrigen);
END //

-- clsCertificadOrigen.ConsultarProductoresXTratado / ConsultarProductoresXCertificadoOrigen: the producers of the company
-- (of a country of origin, of a country party to the treaty, domain 2304), Seleccionado 1 those of the certificate given
CREATE OR REPLACE PROCEDURE ST_ConsultarProductoresXTratado(IN idTratado INT, IN culture VARCHAR(10), IN idPaisOrigen INT,
  IN idCompania INT, IN idCertificadoOrigen INT)
BEGIN
  SELECT e.IdEntidad, COALESCE(CASE WHEN culture LIKE 'en%' THEN COALESCE(c.Name, c.Nombre) ELSE c.Nombre END, e.Pais) AS Pais,
    e.RazonSocial,
    CASE WHEN EXISTS (SELECT 1 FROM ST_ProductoresXCertificadoOrigen p WHERE p.IdCertificadoOrigen = idCertificadoOrigen
      AND p.IdProductor = e.IdEntidad) THEN 1 ELSE 0 END AS Seleccionado
  FROM GT_ENTIDADES e LEFT JOIN GT_CATALOGOS c ON c.IdCatalogo = e.IdPais
  WHERE e.Activo = 1 AND (e.Tipo = 'P' OR e.IdEntidad = idCompania) AND (e.IdEntidad = idCompania OR e.IdEntidadP = idCompania)
    AND (idPaisOrigen IS NULL OR e.IdPais = idPaisOrigen)
    AND (idTratado IS NULL OR idTratado <= 0 OR e.IdPais IS NULL
      OR NOT EXISTS (SELECT 1 FROM GT_CATALOGOS m WHERE m.IdDominio = 2304 AND m.IdCatalogoP = idTratado AND m.Activo = 1)
      OR EXISTS (SELECT 1 FROM GT_CATALOGOS m WHERE m.IdDominio = 2304 AND m.IdCatalogoP = idTratado AND m.Activo = 1 AND m.StringVar1 = e.IdPais))
  ORDER BY e.RazonSocial;
END //
CREATE OR REPLACE PROCEDURE ST_ConsultarProductoresXCertificadoOrigen(IN idCertificadoOrigen INT)
BEGIN
  SELECT e.IdEntidad, e.NumeroEntidad, e.RazonSocial, e.Pais FROM ST_ProductoresXCertificadoOrigen p
    JOIN GT_ENTIDADES e ON e.IdEntidad = p.IdProductor WHERE p.IdCertificadoOrigen = idCertificadoOrigen;
END //

-- clsCertificadOrigen.ConsultarDetalles / ExisteDetalle / CertificadOrigenEliminarDetalle / AplicaDetalleCertificado:
-- a certificate's invoice details (the grid's columns), whether it has any, removing some (ids comma separated),
-- adding one (module 10's ConsultaPorParteFacturas)
CREATE OR REPLACE PROCEDURE ST_CertificadOrigenConsultarDetalles(IN IdCertificadoOrigen INT)
BEGIN
  SELECT d.IdCertificadoOrigenDetalle, f.NumeroFactura AS Factura, pa.NumeroParteCompania AS PartePlanta,
    (SELECT MIN(pp.NumeroParteProveedor) FROM GT_PartesProveedor pp WHERE pp.IdParte = d.IdParte) AS ParteProveedor,
    pa.DescParte AS Descripcion, COALESCE(fd.CantidadUMC, 0) AS Cantidad, '' AS UMC, pa.Fraccion,
    cp.Nombre AS CriterioPreferencial, pr.Nombre AS Productor, mc.Nombre AS MetodoUtilizado, po.Nombre AS PaisOrigen,
    oi.Nombre AS OtrasInstancias, d.IdParte, d.IdDetalleFactura, d.TraceValue, d.IdCurrency AS TraceValueCurrency
  FROM ST_CertificadoOrigenDetalle d
    LEFT JOIN FacturaDetalle fd ON fd.IdDetalleFactura = d.IdDetalleFactura
    LEFT JOIN Factura f ON f.IdFactura = fd.IdFactura
    LEFT JOIN Parte pa ON pa.IdParte = d.IdParte
    LEFT JOIN GT_CATALOGOS cp ON cp.IdCatalogo = d.IdCriterioPreferen
    LEFT JOIN GT_CATALOGOS pr ON pr.IdCatalogo = d.IdProduce
    LEFT JOIN GT_CATALOGOS mc ON mc.IdCatalogo = d.IdMetodoCosteo
    LEFT JOIN GT_CATALOGOS po ON po.IdCatalogo = d.IdPaisOrigen
    LEFT JOIN GT_CATALOGOS oi ON oi.IdCatalogo = d.IdOtrasInstancias
  WHERE d.IdCertificadoOrigen = IdCertificadoOrigen
  ORDER BY d.IdCertificadoOrigenDetalle;
END //
CREATE OR REPLACE PROCEDURE ST_CertificadOrigenExisteDetalle(IN IdCertificadoOrigen INT)
BEGIN
  SELECT COUNT(*) FROM ST_CertificadoOrigenDetalle d WHERE d.IdCertificadoOrigen = IdCertificadoOrigen;
END //
CREATE OR REPLACE PROCEDURE ST_CertificadOrigenEliminarDetalle(IN detalles VARCHAR(4000))
BEGIN
  DELETE FROM ST_OrigenXCertificadoOrigenDetalle WHERE FIND_IN_SET(IdCertificadoOrigenDetalle, detalles) > 0;
  DELETE FROM ST_CertificadoOrigenDetalle WHERE FIND_IN_SET(IdCertificadoOrigenDetalle, detalles) > 0;
END //
CREATE OR REPLACE PROCEDURE ST_CertificadOrigenAplicarDetalles(IN idCertificadoOrigen INT, IN idDetalleFactura INT, IN idParte INT,
  IN idFraccion INT, IN idCriterioPreferen INT, IN idProduce INT, IN idMetodoCosteo INT, IN fechaInicial VARCHAR(20),
  IN fechaFinal VARCHAR(20), IN idPaisOrigen INT, IN idOtrasInstancias INT, IN idProductor INT, IN idImpoExpo INT,
  IN traceValue DECIMAL(18,4), IN idCurrency INT)
BEGIN
  INSERT INTO ST_CertificadoOrigenDetalle (IdCertificadoOrigen, IdDetalleFactura, IdParte, IdFraccion, IdCriterioPreferen, IdProduce,
    IdMetodoCosteo, FechaInicial, FechaFinal, IdPaisOrigen, IdOtrasInstancias, IdProductor, IdImpoExpo, TraceValue, IdCurrency)
  VALUES (idCertificadoOrigen, idDetalleFactura, idParte, idFraccion, idCriterioPreferen, idProduce, idMetodoCosteo,
    COALESCE(STR_TO_DATE(fechaInicial, '%Y%m%d'), STR_TO_DATE(fechaInicial, '%d/%m/%Y')),
    COALESCE(STR_TO_DATE(fechaFinal, '%Y%m%d'), STR_TO_DATE(fechaFinal, '%d/%m/%Y')), idPaisOrigen, idOtrasInstancias,
    idProductor, idImpoExpo, traceValue, idCurrency);
  SELECT LAST_INSERT_ID();
END //

-- clsCertificadOrigen.ConsultarCatalogosCO: the detail's catalogues of a treaty, one table each: preference criteria
-- (GT_CATALOGOS domain 2301), producer (2302), costing method (48), countries of origin (1), other instances (2303);
-- IdCatalogoCOP is the entry's id (the value of the detail's lists, ConsultaPorParteFacturas reads it), IndicarPeriodo
-- ('True'/'False', StringVar1 '1') whether a costing method takes a period. An entry of a treaty has it as IdCatalogoP
-- (NULL: every treaty).
CREATE OR REPLACE PROCEDURE GT_ConsultarCatalogosCO(IN culture VARCHAR(10), IN idTratado INT)
BEGIN
  SELECT c.IdCatalogo AS IdCatalogoCOP, c.IdCatalogo, CASE WHEN culture LIKE 'en%' THEN COALESCE(c.Name, c.Nombre) ELSE c.Nombre END AS Nombre
    FROM GT_CATALOGOS c WHERE c.IdDominio = 2301 AND c.Activo = 1 AND (c.IdCatalogoP IS NULL OR c.IdCatalogoP = idTratado) ORDER BY c.Codigo;
  SELECT c.IdCatalogo AS IdCatalogoCOP, c.IdCatalogo, CASE WHEN culture LIKE 'en%' THEN COALESCE(c.Name, c.Nombre) ELSE c.Nombre END AS Nombre
    FROM GT_CATALOGOS c WHERE c.IdDominio = 2302 AND c.Activo = 1 AND (c.IdCatalogoP IS NULL OR c.IdCatalogoP = idTratado) ORDER BY c.Codigo;
  SELECT c.IdCatalogo AS IdCatalogoCOP, c.IdCatalogo, CASE WHEN culture LIKE 'en%' THEN COALESCE(c.Name, c.Nombre) ELSE c.Nombre END AS Nombre,
      CASE WHEN c.StringVar1 = '1' THEN 'True' ELSE 'False' END AS IndicarPeriodo
    FROM GT_CATALOGOS c WHERE c.IdDominio = 48 AND c.Activo = 1 AND (c.IdCatalogoP IS NULL OR c.IdCatalogoP = idTratado) ORDER BY c.Codigo;
  SELECT c.IdCatalogo AS IdCatalogoCOP, c.IdCatalogo, CASE WHEN culture LIKE 'en%' THEN COALESCE(c.Name, c.Nombre) ELSE c.Nombre END AS Nombre
    FROM GT_CATALOGOS c WHERE c.IdDominio = 1 AND c.Activo = 1 ORDER BY Nombre;
  SELECT c.IdCatalogo AS IdCatalogoCOP, c.IdCatalogo, CASE WHEN culture LIKE 'en%' THEN COALESCE(c.Name, c.Nombre) ELSE c.Nombre END AS Nombre
    FROM GT_CATALOGOS c WHERE c.IdDominio = 2303 AND c.Activo = 1 AND (c.IdCatalogoP IS NULL OR c.IdCatalogoP = idTratado) ORDER BY c.Codigo;
END //

-- clsCertificadOrigen.ConsultarIdiomasFormatosCO: the languages a certificate's format prints in (ImpresionDocumentos,
-- Tipo=CO, opened from OpcionesCO): those of its treaty (domain 2305), Spanish and English where its treaty names none;
-- the session's language first
CREATE OR REPLACE PROCEDURE ST_ConsultarIdiomasFormatosCO(IN idCertificadoOrigen INT, IN culture VARCHAR(10))
BEGIN
  SELECT l.Cultura, l.Nombre FROM (
    SELECT f.Codigo AS Cultura, f.Nombre FROM ST_CertificadoOrigen c
      JOIN GT_CATALOGOS f ON f.IdDominio = 2305 AND f.IdCatalogoP = c.IdTratado AND f.Activo = 1
    WHERE c.IdCertificadoOrigen = idCertificadoOrigen
    UNION ALL
    SELECT d.Cultura, d.Nombre FROM (SELECT 'es-MX' AS Cultura, 'Español' AS Nombre UNION ALL SELECT 'en-US', 'English') d
    WHERE NOT EXISTS (SELECT 1 FROM ST_CertificadoOrigen c
                        JOIN GT_CATALOGOS f ON f.IdDominio = 2305 AND f.IdCatalogoP = c.IdTratado AND f.Activo = 1
                      WHERE c.IdCertificadoOrigen = idCertificadoOrigen)) l
  ORDER BY CASE WHEN LEFT(l.Cultura, 2) = LEFT(culture, 2) THEN 0 ELSE 1 END, l.Cultura DESC;
END //

-- clsCertificadOrigen.ConsultarDatosImpresion (ImpresionDocumentos?Tipo=CO, CertificadOrigen's notification): the
-- report file of the certificate (Reporte), its header (Encabezado: the signature of the user who signed it, authorized
-- 'True' when signed, its number of producers, and its producer's name, RFC and address when the print asks for the
-- producer's name, productorConfidencial 1; 2 not available and 3 various give none) and its details (Detalle) with the
-- tariff item cut to digitosFraccion
CREATE OR REPLACE PROCEDURE ST_ConsultarDatosImpresionCertificadoOrigen(IN idCertificadoOrigen INT, IN culture VARCHAR(10),
  IN digitosFraccion INT, IN productorConfidencial INT, IN importadorConfidencial TINYINT)
BEGIN
  SELECT CASE WHEN c.IsCertificate = 1 THEN 'CertificadoOrigen.rpt' ELSE 'AffidavitOrigen.rpt' END AS Reporte,
    CASE WHEN culture LIKE 'en%' THEN COALESCE(t.Name, t.Nombre) ELSE t.Nombre END AS Tratado
  FROM ST_CertificadoOrigen c LEFT JOIN GT_CATALOGOS t ON t.IdCatalogo = c.IdTratado WHERE c.IdCertificadoOrigen = idCertificadoOrigen;
  SELECT c.IdCertificadoOrigen, c.Referencia, c.TipoCertificado, DATE_FORMAT(c.FechaIni, IF(culture LIKE 'en%', '%m/%d/%Y', '%d/%m/%Y')) AS FechaIni,
    DATE_FORMAT(c.FechaFin, IF(culture LIKE 'en%', '%m/%d/%Y', '%d/%m/%Y')) AS FechaFin, ex.RazonSocial AS Exportador, ex.RFC AS ExportadorRFC,
    CASE WHEN importadorConfidencial = 1 AND c.IdImportador IS NULL THEN NULL ELSE im.RazonSocial END AS Importador,
    pd.RazonSocial AS Productor, pd.RFC AS ProductorRFC, pd.Dir1 AS ProductorDireccion, c.RepresLegal, c.RepresEmpresa, c.RepresCargo, c.RepresTelefono, c.RepresFax, DATE_FORMAT(c.FechaFirma, IF(culture LIKE 'en%', '%m/%d/%Y', '%d/%m/%Y')) AS FechaFirma,
    c.Observaciones, s.Image AS sign, CASE WHEN c.LoginSignature IS NULL THEN 'False' ELSE 'True' END AS authorized,
    (SELECT COUNT(*) FROM ST_ProductoresXCertificadoOrigen p WHERE p.IdCertificadoOrigen = c.IdCertificadoOrigen) AS Productores
  FROM ST_CertificadoOrigen c
    LEFT JOIN GT_ENTIDADES ex ON ex.IdEntidad = c.IdExportador
    LEFT JOIN GT_ENTIDADES im ON im.IdEntidad = c.IdImportador
    LEFT JOIN GT_ENTIDADES pd ON productorConfidencial = 1
      AND pd.IdEntidad = (SELECT MIN(x.IdProductor) FROM ST_ProductoresXCertificadoOrigen x WHERE x.IdCertificadoOrigen = c.IdCertificadoOrigen)
    LEFT JOIN ST_UserSign s ON s.IdUserSign = (SELECT MAX(x.IdUserSign) FROM ST_UserSign x WHERE x.Login = c.LoginSignature)
  WHERE c.IdCertificadoOrigen = idCertificadoOrigen;
  SELECT d.IdCertificadoOrigenDetalle, pa.NumeroParteCompania AS NumeroParte,
    CASE WHEN culture LIKE 'en%' THEN COALESCE(pa.DescParteIngles, pa.DescParte) ELSE pa.DescParte END AS Descripcion,
    LEFT(REPLACE(COALESCE(fr.Fraccion, pa.Fraccion), '.', ''), digitosFraccion) AS Fraccion,
    CASE WHEN culture LIKE 'en%' THEN COALESCE(cp.Name, cp.Nombre) ELSE cp.Nombre END AS CriterioPreferencial,
    CASE WHEN culture LIKE 'en%' THEN COALESCE(pr.Name, pr.Nombre) ELSE pr.Nombre END AS Productor,
    CASE WHEN culture LIKE 'en%' THEN COALESCE(mc.Name, mc.Nombre) ELSE mc.Nombre END AS MetodoCosteo,
    CASE WHEN culture LIKE 'en%' THEN COALESCE(po.Name, po.Nombre) ELSE po.Nombre END AS PaisOrigen
  FROM ST_CertificadoOrigenDetalle d
    LEFT JOIN Parte pa ON pa.IdParte = d.IdParte
    LEFT JOIN GT_Fracciones fr ON fr.IdFraccion = d.IdFraccion
    LEFT JOIN GT_CATALOGOS cp ON cp.IdCatalogo = d.IdCriterioPreferen
    LEFT JOIN GT_CATALOGOS pr ON pr.IdCatalogo = d.IdProduce
    LEFT JOIN GT_CATALOGOS mc ON mc.IdCatalogo = d.IdMetodoCosteo
    LEFT JOIN GT_CATALOGOS po ON po.IdCatalogo = d.IdPaisOrigen
  WHERE d.IdCertificadoOrigen = idCertificadoOrigen ORDER BY d.IdCertificadoOrigenDetalle;
END //
-- clsCertificadOrigen.ConsultarDatosImpresionProductores (ImpresionDocumentos?Tipo=CO with more than one producer): the
-- treaty and title (Reporte), the certificate's producers (Productores) and the goods of each (Bienes)
CREATE OR REPLACE PROCEDURE ST_ConsultarDatosImpresionListaProductores(IN idCertificadoOrigen INT, IN culture VARCHAR(10))
BEGIN
  SELECT CASE WHEN culture LIKE 'en%' THEN COALESCE(t.Name, t.Nombre) ELSE t.Nombre END AS Tratado, c.Referencia AS Titulo
  FROM ST_CertificadoOrigen c LEFT JOIN GT_CATALOGOS t ON t.IdCatalogo = c.IdTratado WHERE c.IdCertificadoOrigen = idCertificadoOrigen;
  SELECT e.IdEntidad, e.RazonSocial, e.RFC, e.Dir1, e.Ciudad, e.Estado, e.Pais FROM ST_ProductoresXCertificadoOrigen p
    JOIN GT_ENTIDADES e ON e.IdEntidad = p.IdProductor WHERE p.IdCertificadoOrigen = idCertificadoOrigen ORDER BY e.RazonSocial;
  SELECT d.IdProductor AS IdEntidad, pa.NumeroParteCompania AS NumeroParte,
    CASE WHEN culture LIKE 'en%' THEN COALESCE(pa.DescParteIngles, pa.DescParte) ELSE pa.DescParte END AS Descripcion
  FROM ST_CertificadoOrigenDetalle d LEFT JOIN Parte pa ON pa.IdParte = d.IdParte
  WHERE d.IdCertificadoOrigen = idCertificadoOrigen ORDER BY d.IdCertificadoOrigenDetalle;
END //
-- clsCertificadOrigen.ReportAffidavitOfOrigin (ImpresionDocumentos?Tipo=AO): the affidavit (Header, with the user who
-- prints it) and its parts (Detail) with their main country of origin
CREATE OR REPLACE PROCEDURE ST_ReportAffidavitOfOrigin(IN idAffidavitOrigin INT, IN culture VARCHAR(10), IN login VARCHAR(50))
BEGIN
  SELECT a.IdAffidavitOrigin, a.Reference, DATE_FORMAT(a.StartDate, IF(culture LIKE 'en%', '%m/%d/%Y', '%d/%m/%Y')) AS StartDate, DATE_FORMAT(a.EndDate, IF(culture LIKE 'en%', '%m/%d/%Y', '%d/%m/%Y')) AS EndDate,
    e.RazonSocial AS OriginEntity, e.RFC, e.Dir1 AS Address, a.Notes, DATE_FORMAT(a.SignDate, IF(culture LIKE 'en%', '%m/%d/%Y', '%d/%m/%Y')) AS SignDate,
    a.LoginSignature, u.UserName AS PrintedBy
  FROM ST_AffidavitOrigin a LEFT JOIN GT_ENTIDADES e ON e.IdEntidad = a.IdOriginEntity LEFT JOIN GT_USERS u ON u.Login = login
  WHERE a.IdAffidavitOrigin = idAffidavitOrigin;
  SELECT d.IdAffidavitOriginDetail, p.NumeroParteCompania AS PartNumber,
    CASE WHEN culture LIKE 'en%' THEN COALESCE(d.PartDescriptionEng, d.PartDescription) ELSE d.PartDescription END AS PartDescription,
    d.HTSOrigin, COALESCE(fr.Fraccion, p.Fraccion) AS HTSDestiny,
    (SELECT CASE WHEN culture LIKE 'en%' THEN COALESCE(c.Name, c.Nombre) ELSE c.Nombre END FROM ST_OriginXAffidavitDetail o
       JOIN GT_CATALOGOS c ON c.IdCatalogo = o.IdCountryOrigin
     WHERE o.IdAffidavitOriginDetail = d.IdAffidavitOriginDetail ORDER BY o.`Primary` DESC LIMIT 1) AS originCountryPrimary
  FROM ST_AffidavitOriginDetail d LEFT JOIN Parte p ON p.IdParte = d.IdPart LEFT JOIN GT_Fracciones fr ON fr.IdFraccion = d.IdHTSDestiny
  WHERE d.IdAffidavitOrigin = idAffidavitOrigin ORDER BY d.IdAffidavitOriginDetail;
END //
-- clsCertificadOrigen.ReportAffidavitOfOriginOtherCountries: a part's countries of origin with their percentages in
-- one text (otherContry), empty when it has one country only
CREATE OR REPLACE PROCEDURE ST_ReportAffidavitOfOriginOtherCountries(IN IdAffidavitOriginDetail INT)
BEGIN
  SELECT CASE WHEN COUNT(*) > 1 THEN GROUP_CONCAT(CONCAT(c.Nombre, ' ', o.Percentage + 0, '%') ORDER BY o.`Primary` DESC, c.Nombre SEPARATOR ', ')
    ELSE '' END AS otherContry
  FROM ST_OriginXAffidavitDetail o JOIN GT_CATALOGOS c ON c.IdCatalogo = o.IdCountryOrigin
  WHERE o.IdAffidavitOriginDetail = IdAffidavitOriginDetail;
END //

-- CertificateOfOriginConfigBLL.CertificateOfOriginLogReport: the log rows of the company by the report filter's values
CREATE OR REPLACE PROCEDURE ST_CertificateOfOriginConfigReport(IN FileName VARCHAR(200), IN PartNumber VARCHAR(50), IN StartDate DATETIME,
  IN EndDate DATETIME, IN CertificateOrigin VARCHAR(50), IN DUNSNumber VARCHAR(20), IN EffectiveDate DATE, IN TerminationDate DATE,
  IN IdCertificateStatus INT, IN IdNAFTACountry INT, IN IdMfrCountry INT, IN IdCompany INT, IN ValidRegister TINYINT)
BEGIN
  SELECT l.FileName, l.LoadDate, l.PartNumber, l.DUNSNumber, n.Nombre AS NAFTACountry, m.Nombre AS MfrCountry,
    l.CertificateOrigin, st.Code AS CertificateStatus, l.EffectiveDate, l.TerminationDate, l.ValidRegister, l.LogMessage
  FROM ST_CertificateOfOriginLog l
    LEFT JOIN GT_CATALOGOS n ON n.IdCatalogo = l.IdNAFTACountry
    LEFT JOIN GT_CATALOGOS m ON m.IdCatalogo = l.IdMfrCountry
    LEFT JOIN CertificateOriginStatus st ON st.IdCertificateOriginStatus = l.IdCertificateStatus AND st.Culture = 'es-MX'
  WHERE l.IdCompany = IdCompany
    AND (FileName IS NULL OR l.FileName LIKE CONCAT('%', FileName, '%'))
    AND (PartNumber IS NULL OR l.PartNumber LIKE CONCAT('%', PartNumber, '%'))
    AND (StartDate IS NULL OR l.LoadDate >= StartDate) AND (EndDate IS NULL OR l.LoadDate < EndDate + INTERVAL 1 DAY)
    AND (CertificateOrigin IS NULL OR l.CertificateOrigin LIKE CONCAT('%', CertificateOrigin, '%'))
    AND (DUNSNumber IS NULL OR l.DUNSNumber = DUNSNumber)
    AND (EffectiveDate IS NULL OR l.EffectiveDate = EffectiveDate) AND (TerminationDate IS NULL OR l.TerminationDate = TerminationDate)
    AND (IdCertificateStatus IS NULL OR l.IdCertificateStatus = IdCertificateStatus)
    AND (IdNAFTACountry IS NULL OR l.IdNAFTACountry = IdNAFTACountry) AND (IdMfrCountry IS NULL OR l.IdMfrCountry = IdMfrCountry)
    AND (ValidRegister IS NULL OR l.ValidRegister = ValidRegister)
  ORDER BY l.LoadDate DESC, l.IdLog;
END //
DELIMITER ;
-- clsNotificaciones.ConsultarDestinatariosNotificacionCertificadoOrigen (CertificadOrigen's notice): who a certificate
-- of origin's notification goes to: the user who acted and the one who signs the certificate (id), users of the company,
-- when the company's notification settings name recipients for it (actores: their actors, comma separated)
DELIMITER //
CREATE OR REPLACE PROCEDURE GT_ConsultarDestinatariosNotificacionCertificadoOrigen(IN id INT, IN actores VARCHAR(500),
  IN login VARCHAR(50), IN idCompany INT)
BEGIN
  SELECT u.Email, COALESCE(u.IdiomaNotificacion, 'es') AS IdiomaNotificacion
  FROM GT_USERS u
  WHERE (u.Login = login OR u.Login = (SELECT c.LoginSignature FROM ST_CertificadoOrigen c WHERE c.IdCertificadoOrigen = id))
    AND u.Email IS NOT NULL AND REPLACE(COALESCE(actores, ''), ',', '') <> ''
    AND (idCompany IS NULL OR idCompany <= 0 OR EXISTS (SELECT 1 FROM GT_USUARIOSXENTIDADES ue WHERE ue.Login = u.Login AND ue.IdEntidad = idCompany));
END //
-- clsNotificaciones.ConsultarDatosNotificacionCertificadoOrigen: the certificate (Referencia for the subject, URG_Email
-- the acting user's, the sender), then its producers
CREATE OR REPLACE PROCEDURE GT_ConsultarDatosNotificacionCertificadoOrigen(IN id INT, IN login VARCHAR(50), IN culture VARCHAR(10))
BEGIN
  SELECT c.IdCertificadoOrigen, c.Referencia, c.TipoCertificado, c.FechaIni, c.FechaFin, x.RazonSocial AS Exportador,
         i.RazonSocial AS Importador, u.UserName AS URG_Nombre, u.Email AS URG_Email
  FROM ST_CertificadoOrigen c
  LEFT JOIN GT_ENTIDADES x ON x.IdEntidad = c.IdExportador
  LEFT JOIN GT_ENTIDADES i ON i.IdEntidad = c.IdImportador
  LEFT JOIN GT_USERS u ON u.Login = login
  WHERE c.IdCertificadoOrigen = id;
  SELECT DISTINCT d.IdCertificadoOrigen, e.RazonSocial AS Productor
  FROM ST_CertificadoOrigenDetalle d JOIN GT_ENTIDADES e ON e.IdEntidad = d.IdProductor
  WHERE d.IdCertificadoOrigen = id;
END //
DELIMITER ;
