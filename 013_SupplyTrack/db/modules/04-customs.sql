-- Module 04 (customs transmission: SAAI M3, DODA, AVC, ANAM, COVE and value manifests): the rights its pages check and
-- the menu's options (GT_OBJECTS, granted to the seeded administrator's group 1), the module's own tables and a few
-- rows of what its pages list. Re-runnable.

-- Pages (Type P, the menu's Role) and the rights inside them (Type R). The ids the pages check: TransferenciaSAAIM3 952
-- (982/983/985/986 the entity types it may load for, 1304 authorize), TransferenciaPagos 959, Pag_SearchDODA 1554
-- (new DODA), Pag_DODA 1668/1786, Pag_SendNADFileFTP 1592 (1593 statuses, 1598 transaction id, 1600 report),
-- Pag_SearchValueManifest(ByPed) 1764, Pag_CustomBrokerConfigFTP 1771, Pag_SearchAVC 1777 (new AVC), Pag_TokenANAM
-- 1779 (1780 ask for a token), Pag_EspejoCASA 1781 (1782), Pag_ManifestacionValorXPeriodo 1795, Pag_ValueManifestByPed
-- 1802 (1803 confirm); the pages that check none get ids of module 04 (10401-10403).
INSERT IGNORE INTO GT_OBJECTS (IdObject, IdObjectP, Type, Nombre, Name, Url) VALUES
  (952, NULL, 'P', 'Transferencia SAAI M3', 'SAAI M3 transfer', '/Formas/TransferenciaSAAIM3.aspx'),
  (982, 952, 'R', 'Transferir SAAI M3 de consignatarios', 'Transfer SAAI M3 of consignees', NULL),
  (983, 952, 'R', 'Transferir SAAI M3 de proveedores', 'Transfer SAAI M3 of suppliers', NULL),
  (985, 952, 'R', 'Transferir SAAI M3 de transportistas', 'Transfer SAAI M3 of carriers', NULL),
  (986, 952, 'R', 'Transferir SAAI M3 de agentes aduanales', 'Transfer SAAI M3 of customs brokers', NULL),
  (1304, 952, 'R', 'Autorizar pedimentos transferidos', 'Authorize transferred pedimentos', NULL),
  (959, NULL, 'P', 'Transferencia de pagos', 'Payments transfer', '/Formas/TransferenciaPagos.aspx'),
  (1554, NULL, 'P', 'Buscar DODA', 'Search DODA', '/WEB/Forms/Pag_SearchDODA.aspx'),
  (1668, 1554, 'R', 'DODA: editar encabezado', 'DODA: edit header', NULL),
  (1786, 1554, 'R', 'DODA: liberar mercancía', 'DODA: release merchandise', NULL),
  (1592, NULL, 'P', 'Envío de archivos NAD por FTP', 'NAD files by FTP', '/WEB/Forms/Pag_SendNADFileFTP.aspx'),
  (1593, 1592, 'R', 'NAD: filtrar por estatus', 'NAD: filter by status', NULL),
  (1598, 1592, 'R', 'NAD: número de transacción', 'NAD: transaction number', NULL),
  (1600, 1592, 'R', 'NAD: reporte', 'NAD: report', NULL),
  (1764, NULL, 'P', 'Buscar manifestación de valor', 'Search value manifest', '/WEB/Forms/Pag_SearchValueManifestByPed.aspx'),
  (1771, NULL, 'P', 'FTP del agente aduanal', 'Customs broker FTP', '/WEB/Forms/Pag_CustomBrokerConfigFTP.aspx'),
  (1777, NULL, 'R', 'Nuevo AVC', 'New AVC', NULL),
  (1779, NULL, 'P', 'Token ANAM', 'ANAM token', '/WEB/Forms/Pag_TokenANAM.aspx'),
  (1780, 1779, 'R', 'Solicitar token ANAM', 'Ask for an ANAM token', NULL),
  (1781, NULL, 'P', 'Espejo CASA', 'CASA mirror', '/WEB/Pag_EspejoCASA.aspx'),
  (1782, 1781, 'R', 'Espejo CASA de cualquier pedimento', 'CASA mirror of any pedimento', NULL),
  (1795, NULL, 'P', 'Manifestación de valor por periodo', 'Value manifest by period', '/WEB/Reports/Pag_ManifestacionValorXPeriodo.aspx'),
  (1802, NULL, 'P', 'Manifestación de valor por pedimento', 'Value manifest by pedimento', '/WEB/Forms/Pag_ValueManifestByPed.aspx'),
  (1803, 1802, 'R', 'Confirmar manifestación de valor', 'Confirm value manifest', NULL),
  (10401, NULL, 'P', 'FTP SAAI M3', 'SAAI M3 FTP', '/WEB/Forms/Pag_ConfigFTPSAAIM3.aspx'),
  (10402, NULL, 'P', 'Generar archivo de validación', 'Generate validation file', '/WEB/Forms/Pag_GenerateValidationFile.aspx?ValidationType=1'),
  (10403, NULL, 'P', 'Buscar AVC', 'Search AVC', '/WEB/Forms/Pag_SearchAVC.aspx');
INSERT IGNORE INTO GT_OBJECTSXGROUPS (IdGroup, IdObject) VALUES
  (1, 952), (1, 982), (1, 983), (1, 985), (1, 986), (1, 1304), (1, 959), (1, 1554), (1, 1668), (1, 1786), (1, 1592),
  (1, 1593), (1, 1598), (1, 1600), (1, 1764), (1, 1771), (1, 1777), (1, 1779), (1, 1780), (1, 1781), (1, 1782),
  (1, 1795), (1, 1802), (1, 1803), (1, 10401), (1, 10402), (1, 10403);
-- The module's page that writes the action log (LogActionBLL looks the page up by its file name)
INSERT IGNORE INTO WebForms (IdWebForm, WebFormName) VALUES (10401, 'TransferenciaSAAIM3.aspx');

-- The customs brokers' FTP folders of their SAAI M3 files (Pag_ConfigFTPSAAIM3); Protocolo 1 FTP, 2 SFTP, 3 FTPS
CREATE TABLE IF NOT EXISTS ST_SAAIM3ConfigFTP (
  IdSAAIM3ConfigFTP INT AUTO_INCREMENT PRIMARY KEY,
  IdEntidadDespacho INT NOT NULL,
  IdCompany INT NOT NULL,
  UserFTP VARCHAR(50) NULL,
  PasswordFTP VARCHAR(100) NULL,
  Protocolo INT NOT NULL DEFAULT 1,
  URLServerFTP VARCHAR(250) NULL,
  Recipients VARCHAR(500) NULL,
  SendLog TINYINT(1) NOT NULL DEFAULT 0,
  FileName VARCHAR(100) NULL
);
INSERT IGNORE INTO ST_SAAIM3ConfigFTP (IdSAAIM3ConfigFTP, IdEntidadDespacho, IdCompany, UserFTP, PasswordFTP, Protocolo, URLServerFTP, Recipients, SendLog, FileName) VALUES
  (401, 9103, 1, 'aafronteriza', 'aaf2026', 1, '127.0.0.1:2121/saaim3', 'admin@127.0.0.1', 1, 'layout.txt'),
  (402, 1, 1, 'supplytrack', 'st2026', 2, '127.0.0.1:2222/saaim3', NULL, 0, 'layout.txt');
INSERT IGNORE INTO ST_CustomBrokerConfigFTP (IdCustomBrokerConfigFTP, IdEntidadDespacho, IdCompany, URLServerFTP, UserFTP, PasswordFTP, UploadDirectory, ResponseDirectory, Protocolo) VALUES
  (401, 9103, 1, '127.0.0.1:2121', 'aafronteriza', 'aaf2026', '/x30', '/respuestas', 1),
  (402, 1, 1, '127.0.0.1:2222', 'supplytrack', 'st2026', '/upload', '/download', 2);

-- The company's e.firmas with their ANAM users (Pag_TokenANAM asks the ANAM stand-in for a token with them)
INSERT IGNORE INTO ST_FIEL (IdFIEL, IdCompany, RFC, Name, Code, Password, PasswordWS, ANAMUser, ANAMPassword, TipoFiguraImpo, TipoFiguraExpo, Active) VALUES
  (401, 1, 'SDE010101AB1', 'SupplyTrack Demo, S.A. de C.V.', 'F01', 'fiel401', 'ws401', 'anam.sde', 'anam2026', 5, 4, 1),
  (402, 1, 'CNO010101AB1', 'Cliente Norte, S.A. de C.V.', 'F02', 'fiel402', 'ws402', 'anam.cno', 'anam2026', 5, 4, 1);
INSERT IGNORE INTO ST_ReportFrecuencyType (IdReportFrecuencyType, Culture, FrecuencyName, FrecuencyDescription) VALUES
  (1, 'es-MX', 'Diario', 'Cada n días'), (2, 'es-MX', 'Semanal', 'Cada n semanas'), (3, 'es-MX', 'Mensual', 'Cada n meses'),
  (1, 'en-US', 'Daily', 'Every n days'), (2, 'en-US', 'Weekly', 'Every n weeks'), (3, 'en-US', 'Monthly', 'Every n months');
-- The NAD files' scheduled sends (Pag_SendNADFileFTP): Schedule carries no company, so a send is stored without one;
-- its time zone is the zone's id (ddlTimeZone's value, as America/Monterrey); the pedimento filters of each send
-- (ScheduleParametersDAL: name, value, "Date" for the dates, as yyyyMMdd)
ALTER TABLE ST_Schedule MODIFY IdCompany INT NULL, MODIFY ExecutionTimeZoneUTC VARCHAR(100) NULL;
CREATE TABLE IF NOT EXISTS ST_ScheduleParameters (
  IdScheduleParameter INT AUTO_INCREMENT PRIMARY KEY,
  IdSchedule INT NOT NULL,
  ParameterName VARCHAR(50) NOT NULL,
  ParameterValue VARCHAR(250) NULL,
  ParameterType VARCHAR(20) NULL,
  KEY (IdSchedule)
);
-- each run of a scheduled send (ScheduleBLL.SendIEFScheduledFiles: its start, end, result and whether it went well)
CREATE TABLE IF NOT EXISTS ST_ScheduleLog (
  IdScheduleLog INT AUTO_INCREMENT PRIMARY KEY,
  IdSchedule INT NOT NULL,
  StartExecutionDate DATETIME NOT NULL,
  EndExecutionDate DATETIME NULL,
  ExecutionResult VARCHAR(2000) NULL,
  Successful TINYINT(1) NOT NULL DEFAULT 0
);

-- Value manifests (manifestación de valor): the valuation methods (MVMetodoValoracion)
CREATE TABLE IF NOT EXISTS ST_MVMetodoValoracion (
  IdMVMetodoValoracion INT NOT NULL PRIMARY KEY,
  Clave VARCHAR(10) NOT NULL,
  Descripcion VARCHAR(200) NOT NULL,
  Description VARCHAR(200) NULL
);
INSERT IGNORE INTO ST_MVMetodoValoracion (IdMVMetodoValoracion, Clave, Descripcion, Description) VALUES
  (1, 'VTM', 'Valor de transacción de las mercancías', 'Transaction value of the goods'),
  (2, 'VTMI', 'Valor de transacción de mercancías idénticas', 'Transaction value of identical goods'),
  (3, 'VTMS', 'Valor de transacción de mercancías similares', 'Transaction value of similar goods'),
  (4, 'VPU', 'Valor de precio unitario de venta', 'Deductive value'),
  (5, 'VR', 'Valor reconstruido', 'Computed value'),
  (6, 'UR', 'Último recurso', 'Fall-back method');

-- Crossing notices (AVC): crossing modes, statuses, and the two seeded notices' aduana, FIEL and statuses
INSERT IGNORE INTO ModalidadCruce (IdModalidadCruce, Code, Descripcion, Description) VALUES
  (1, 'VEH', 'Vehicular', 'Vehicle'), (2, 'PEA', 'Peatonal', 'Pedestrian'), (3, 'FER', 'Ferroviario', 'Railway');
INSERT INTO StatusAVCML (IdStatusAVCML, Code, Description, Active, DescriptionEn) VALUES
  (1, 'NEWNS', 'Nuevo no enviado', 1, 'New not sent'), (2, 'MODNS', 'Modificado no enviado', 1, 'Modified not sent'),
  (3, 'SENTD', 'Enviado', 1, 'Sent'), (4, 'DELTD', 'Eliminado', 1, 'Deleted'), (5, 'ERROR', 'Error', 1, 'Error')
  ON DUPLICATE KEY UPDATE DescriptionEn = VALUES(DescriptionEn);
UPDATE AVC SET IdAduana = 240, IdPatente = 1, IdRFCFirma = 401, IdModalidadCruce = 1, IdLastStatusAVCML = 3,
  IdLastStatusANAMAVC = -1, FechaVigencia = '2026-12-31', FastID = CONCAT('FAST', IdAVC)
WHERE IdAVC IN (901, 902) AND IdAduana IS NULL;
-- the customs brokers' patents of a consolidated load (AVC.IdPatente2, IdPatente3: Pag_AVC, ANAM's consolidacion_carga)
ALTER TABLE AVC ADD COLUMN IF NOT EXISTS IdPatente2 INT NULL, ADD COLUMN IF NOT EXISTS IdPatente3 INT NULL;
-- a third notice, new and not yet sent to ANAM (AVC.asmx SendAVCAPIM registers it and gets its number)
INSERT IGNORE INTO AVC (IdAVC, IdCompany, NumeroAVC, FechaEmision, ClaveAduana, TipoOperacion, TipoDocumento, ModalidadCruce, TAG,
  NumeroGafete, Contenedor, Candados, NumeroPedimento, CartaPorte, DatosAdicionales, ValidacionAgencia, IdAduana, IdPatente,
  IdRFCFirma, IdTipoDocumento, IdModalidadCruce, IdLastStatusANAMAVC, IdLastStatusAVCML, FastID, FechaVigencia) VALUES
  (903, 1, NULL, '2026-03-20 08:00', '240', '1', 'Pedimento', 'Vehicular', 'TAG903', 'GAF903', 'CAJA-903', 'C9', '6000901', 'CP-903',
   '', NULL, 240, 1, 401, 1, 1, -1, 1, 'FAST903', '2026-12-31');
-- the lines of the two notices sent are sent (E), that of the third not yet (N)
INSERT IGNORE INTO AVCDetalle (IdAVCDetail, IdAVC, IdPedimento, IdTypePedimentoAVC, NumPedimento, Patente, RFC, Consecutivo, Llave, Action) VALUES
  (901, 901, 901, 1, '6000901', '3901', 'SDE010101AB1', 1, '6000901', 'E'),
  (902, 902, 902, 1, '6000902', '3901', 'SDE010101AB1', 1, '6000902', 'E'),
  (903, 903, 901, 1, '6000901', '3901', 'SDE010101AB1', 1, '6000901', 'N');

-- ANAM's ids of a notice's document types and of its pedimentos' types (AVC.IdTipoDocumento, AVCDetalle.IdTypePedimentoAVC),
-- a notice's carta porte folios, and ANAM's messages about each notice sent (MessageAVCDAL)
CREATE TABLE IF NOT EXISTS TipoDocumentoAVC (
  IdTipoDocumento INT NOT NULL PRIMARY KEY,
  ClaveANAM INT NOT NULL,
  Descripcion VARCHAR(100) NOT NULL,
  Description VARCHAR(100) NULL
);
INSERT IGNORE INTO TipoDocumentoAVC (IdTipoDocumento, ClaveANAM, Descripcion, Description) VALUES
  (1, 1, 'Pedimento', 'Pedimento'), (2, 2, 'Aviso consolidado', 'Consolidated notice');
CREATE TABLE IF NOT EXISTS TipoPedimentoAVC (
  IdTypePedimentoAVC INT NOT NULL PRIMARY KEY,
  ClaveANAM INT NOT NULL,
  Descripcion VARCHAR(100) NOT NULL,
  Description VARCHAR(100) NULL
);
INSERT IGNORE INTO TipoPedimentoAVC (IdTypePedimentoAVC, ClaveANAM, Descripcion, Description) VALUES
  (1, 1, 'Normal', 'Normal'), (2, 2, 'Parte II', 'Part II'), (3, 3, 'Remesa de previo consolidado', 'Remittance of a consolidated pedimento');
CREATE TABLE IF NOT EXISTS CartaPorteByAVC (
  IdCartaPorteByAVC INT AUTO_INCREMENT PRIMARY KEY,
  IdAVC INT NOT NULL,
  Folio VARCHAR(50) NOT NULL,
  Active TINYINT(1) NOT NULL DEFAULT 1
);
CREATE TABLE IF NOT EXISTS MessageAVC (
  IdMessageAVC INT AUTO_INCREMENT PRIMARY KEY,
  IdAVC INT NOT NULL,
  NumeroAVC VARCHAR(30) NULL,
  IdExternalAPI INT NULL,
  FechaEmision DATETIME NULL,
  FechaVigencia DATETIME NULL,
  ValidacionAgencia VARCHAR(100) NULL,
  PeticionJson TEXT NULL,
  Code VARCHAR(30) NULL,
  Message VARCHAR(500) NULL,
  Error TINYINT(1) NOT NULL DEFAULT 0,
  Active TINYINT(1) NOT NULL DEFAULT 1,
  CreationDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ModifiedDate DATETIME NULL
);

-- COVE units of measure of the catalogue's units (Pop_CoveCode) and the value manifests' incoterms
CREATE TABLE IF NOT EXISTS ST_COVEMeasurementUnit (
  IdCatalogo INT NOT NULL PRIMARY KEY,
  ClaveUM VARCHAR(10) NOT NULL
);
CREATE TABLE IF NOT EXISTS ST_MVINCOTERM (
  IdMVINCOTERM INT NOT NULL PRIMARY KEY,
  Clave VARCHAR(3) NOT NULL,
  Descripcion VARCHAR(100) NOT NULL,
  Description VARCHAR(100) NULL,
  Active TINYINT(1) NOT NULL DEFAULT 1,
  CreatedDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);
INSERT IGNORE INTO ST_MVINCOTERM (IdMVINCOTERM, Clave, Descripcion, Description) VALUES
  (1, 'EXW', 'En fábrica', 'Ex works'), (2, 'FCA', 'Franco transportista', 'Free carrier'),
  (3, 'DAP', 'Entregada en lugar', 'Delivered at place'), (4, 'DDP', 'Entregada derechos pagados', 'Delivered duty paid');

-- The value manifests by period (Pag_ManifestacionValorXPeriodo: dates, regime, supplier and patent) and two of them
CREATE TABLE IF NOT EXISTS ST_ManifestacionValorXPeriodo (
  IdManifestacionValorXPeriodo INT AUTO_INCREMENT PRIMARY KEY,
  FechaInicial DATETIME NOT NULL,
  FechaFinal DATETIME NOT NULL,
  IdRegimenXPeriodo INT NOT NULL,
  IdProveedorXPeriodo INT NOT NULL,
  IdCompany INT NOT NULL,
  IdPatente INT NULL,
  CreatedDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);
INSERT IGNORE INTO ST_ManifestacionValorXPeriodo (IdManifestacionValorXPeriodo, FechaInicial, FechaFinal, IdRegimenXPeriodo,
  IdProveedorXPeriodo, IdCompany, IdPatente) VALUES
  (401, '2026-01-01', '2026-01-31', 7, 9001, 1, 3901), (402, '2026-02-01', '2026-02-28', 7, 9001, 1, 3901);
-- The invoices a value manifest by period covers (Pop_FacturasManifestacionValor, clsPrepedimento
-- .ConsultarManifestacionValorXPeriodo): with PopUp or a saved manifest (its period, regime, supplier and patent), the
-- invoices of the pedimentos of the period, regime, patent and supplier with their currency; for the page
-- (Pag_ManifestacionValorXPeriodo's information step) five tables: the pedimentos of the period, regime, patent and
-- supplier, the supplier's data, the importer's (the company's), the invoices of those pedimentos and each pedimento's
-- total
DELIMITER //
CREATE OR REPLACE PROCEDURE GT_ManifestacionValorXPeriodo(IN IdCompany INT, IN IdManifestacionValorXPeriodo INT,
  IN FechaInicial DATETIME, IN FechaFinal DATETIME, IN IdRegimen INT, IN IdProveedor INT, IN PopUp TINYINT, IN IdPatente INT)
BEGIN
  IF COALESCE(PopUp, 0) = 1 OR COALESCE(IdManifestacionValorXPeriodo, 0) > 0 THEN
    IF COALESCE(IdManifestacionValorXPeriodo, 0) > 0 THEN
      SELECT v.FechaInicial, v.FechaFinal, v.IdRegimenXPeriodo, v.IdProveedorXPeriodo, v.IdPatente
        INTO FechaInicial, FechaFinal, IdRegimen, IdProveedor, IdPatente
      FROM ST_ManifestacionValorXPeriodo v WHERE v.IdManifestacionValorXPeriodo = IdManifestacionValorXPeriodo AND v.IdCompany = IdCompany;
    END IF;
    SELECT DISTINCT f.IdFactura, f.NumeroFactura, f.FechaFactura, COALESCE(m.Codigo, 'USD') AS Moneda,
           COALESCE((SELECT SUM(d.Importe) FROM FacturaDetalle d WHERE d.IdFactura = f.IdFactura), 0) AS Total, '' AS TotalLetra
    FROM GT_Prepedimento p
    JOIN FacturaXPedimento x ON x.IdPrepedimento = p.IdPrepedimento
    JOIN Factura f ON f.IdFactura = x.IdFactura
    LEFT JOIN GT_CATALOGOS m ON m.IdCatalogo = f.IdMoneda AND m.IdDominio = 2
    WHERE p.IdCompany = IdCompany AND COALESCE(p.FechaPago, p.FechaEntrada) BETWEEN FechaInicial AND FechaFinal
      AND (IdRegimen IS NULL OR IdRegimen <= 0 OR p.IdRegimen = IdRegimen)
      AND (IdPatente IS NULL OR IdPatente <= 0 OR p.IdPatente = IdPatente)
      AND (IdProveedor IS NULL OR IdProveedor <= 0 OR f.IdProveedor = IdProveedor)
    ORDER BY f.FechaFactura, f.NumeroFactura;
  ELSE
    SELECT DISTINCT p.IdPrepedimento, f.IdProveedor, p.NumeroPedimento
    FROM GT_Prepedimento p
    JOIN FacturaXPedimento x ON x.IdPrepedimento = p.IdPrepedimento
    JOIN Factura f ON f.IdFactura = x.IdFactura
    WHERE p.IdCompany = IdCompany AND COALESCE(p.FechaPago, p.FechaEntrada) BETWEEN FechaInicial AND FechaFinal
      AND (IdRegimen IS NULL OR IdRegimen <= 0 OR p.IdRegimen = IdRegimen)
      AND (IdPatente IS NULL OR IdPatente <= 0 OR p.IdPatente = IdPatente)
      AND (IdProveedor IS NULL OR IdProveedor <= 0 OR f.IdProveedor = IdProveedor)
    ORDER BY p.IdPrepedimento;
    SELECT 0 AS IdManifestacionValor, e.IdEntidad AS IdProveedor, e.RazonSocial AS ProveedorRazonSocial, COALESCE(e.Dir1, '') AS ProveedorCalle,
           '' AS ProveedorNumExt, '' AS ProveedorNumInt, COALESCE(e.CP, '') AS ProveedorCP, COALESCE(e.IdPais, -1) AS ProveedorIdPais,
           COALESCE(e.IdEstado, -1) AS ProveedorIdEstado, COALESCE(e.IdCiudad, -1) AS ProveedorIdCiudad,
           COALESCE(e.Telefono1, '') AS ProveedorTelefono, COALESCE(e.Email, '') AS ProveedorEmail
    FROM GT_ENTIDADES e WHERE e.IdEntidad = IdProveedor;
    SELECT e.RazonSocial AS Importador_RazonSocial, e.RFC AS Importador_RFC, COALESCE(e.Dir1, '') AS ImportadorCalle, '' AS ImportadorNumExt,
           '' AS ImportadorNumInt, '' AS ImportadorColonia, COALESCE(e.CP, '') AS Importador_CodigoPostal, COALESCE(e.IdPais, -1) AS ImportadorIdPais,
           COALESCE(e.IdEstado, -1) AS Importador_IdEstado, COALESCE(e.IdCiudad, -1) AS Importador_IdCiudad,
           COALESCE(e.Telefono1, '') AS Importador_Telefono, COALESCE(e.Email, '') AS Importador_Email
    FROM GT_ENTIDADES e WHERE e.IdEntidad = IdCompany;
    SELECT x.IdPrepedimento, f.IdFactura, f.NumeroFactura, f.FechaFactura, f.IdMoneda
    FROM GT_Prepedimento p
    JOIN FacturaXPedimento x ON x.IdPrepedimento = p.IdPrepedimento
    JOIN Factura f ON f.IdFactura = x.IdFactura
    WHERE p.IdCompany = IdCompany AND COALESCE(p.FechaPago, p.FechaEntrada) BETWEEN FechaInicial AND FechaFinal
      AND (IdRegimen IS NULL OR IdRegimen <= 0 OR p.IdRegimen = IdRegimen)
      AND (IdPatente IS NULL OR IdPatente <= 0 OR p.IdPatente = IdPatente)
      AND (IdProveedor IS NULL OR IdProveedor <= 0 OR f.IdProveedor = IdProveedor)
    ORDER BY x.IdPrepedimento, f.FechaFactura;
    SELECT x.IdPrepedimento, 0 AS Id, COALESCE(SUM(d.Importe), 0) AS Total, '' AS TotalLetra, MAX(f.IdMoneda) AS IdMoneda
    FROM GT_Prepedimento p
    JOIN FacturaXPedimento x ON x.IdPrepedimento = p.IdPrepedimento
    JOIN Factura f ON f.IdFactura = x.IdFactura
    LEFT JOIN FacturaDetalle d ON d.IdFactura = f.IdFactura
    WHERE p.IdCompany = IdCompany AND COALESCE(p.FechaPago, p.FechaEntrada) BETWEEN FechaInicial AND FechaFinal
      AND (IdRegimen IS NULL OR IdRegimen <= 0 OR p.IdRegimen = IdRegimen)
      AND (IdPatente IS NULL OR IdPatente <= 0 OR p.IdPatente = IdPatente)
      AND (IdProveedor IS NULL OR IdProveedor <= 0 OR f.IdProveedor = IdProveedor)
    GROUP BY x.IdPrepedimento;
  END IF;
END //
DELIMITER ;

-- DODA (aviso de despacho, "pita"; ST_DODA in schema.sql): their SupplyTrack (ML) and SAT statuses per culture, two
-- seeded notices for the seeded pedimentos (Pag_SearchDODA finds them)
CREATE TABLE IF NOT EXISTS ST_StatusDODA (
  IdStatusDODA INT NOT NULL,
  Culture VARCHAR(10) NOT NULL,
  Code VARCHAR(10) NOT NULL,
  Description VARCHAR(100) NOT NULL,
  ML TINYINT(1) NOT NULL DEFAULT 1,
  Active TINYINT(1) NOT NULL DEFAULT 1,
  PRIMARY KEY (IdStatusDODA, Culture)
);
INSERT IGNORE INTO ST_StatusDODA (IdStatusDODA, Culture, Code, Description, ML, Active) VALUES
  (1, 'es-MX', 'NEWNS', 'Nuevo no enviado', 1, 1), (1, 'en-US', 'NEWNS', 'New, not sent', 1, 1),
  (2, 'es-MX', 'SENTD', 'Enviado', 1, 1), (2, 'en-US', 'SENTD', 'Sent', 1, 1),
  (3, 'es-MX', 'DELTD', 'Eliminado', 1, 1), (3, 'en-US', 'DELTD', 'Deleted', 1, 1),
  (11, 'es-MX', 'RECEP', 'Recibido por el SAT', 0, 1), (11, 'en-US', 'RECEP', 'Received by SAT', 0, 1),
  (12, 'es-MX', 'MODUL', 'Modulado', 0, 1), (12, 'en-US', 'MODUL', 'Modulated', 0, 1),
  (4, 'es-MX', 'MODNS', 'Modificado no enviado', 1, 1), (4, 'en-US', 'MODNS', 'Modified, not sent', 1, 1),
  (5, 'es-MX', 'NSSAT', 'Pendiente por demanda', 1, 1), (5, 'en-US', 'NSSAT', 'Pending on demand', 1, 1),
  (13, 'es-MX', 'GENER', 'Generado', 0, 1), (13, 'en-US', 'GENER', 'Generated', 0, 1),
  (14, 'es-MX', 'CORRE', 'Correcto', 0, 1), (14, 'en-US', 'CORRE', 'Correct', 0, 1),
  (15, 'es-MX', 'INCOR', 'Incorrecto', 0, 1), (15, 'en-US', 'INCOR', 'Incorrect', 0, 1),
  (16, 'es-MX', 'DELET', 'Eliminado en el SAT', 0, 1), (16, 'en-US', 'DELET', 'Deleted at SAT', 0, 1);
-- a DODA's CFDI carta porte folios (CartaPorteByDODA)
CREATE TABLE IF NOT EXISTS CartaPorteByDODA (
  IdCartaPorteByDODA INT AUTO_INCREMENT PRIMARY KEY,
  IdDoda INT NOT NULL,
  Folio VARCHAR(50) NOT NULL,
  Active TINYINT(1) NOT NULL DEFAULT 1,
  CreationDate DATETIME NULL,
  ModifiedDate DATETIME NULL
);
-- the XML of a DODA sent to the SAT and its answer (DODAFilesDAL)
CREATE TABLE IF NOT EXISTS DODAFiles (
  IdDODAFile INT AUTO_INCREMENT PRIMARY KEY,
  IdDODA INT NOT NULL,
  XMLRequest LONGTEXT NULL,
  XMLResponse LONGTEXT NULL
);
-- what each send of a DODA to the SAT carried (DODABLL.InsertDODAHistory): its numbers then, and per line the pedimento
-- and its dollar amounts (DODAHistoryDetail)
CREATE TABLE IF NOT EXISTS DODAHistory (
  IdDODAHistory INT AUTO_INCREMENT PRIMARY KEY,
  IdDoda INT NOT NULL,
  Date DATETIME NOT NULL,
  TransactionNumber VARCHAR(50) NULL,
  NumeroIntegracion VARCHAR(50) NULL,
  CAAT VARCHAR(50) NULL,
  IdTransporte VARCHAR(50) NULL,
  FastID VARCHAR(50) NULL,
  TipoOperacion INT NOT NULL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS DODAHistoryDetail (
  IdDODAHistoryDetail INT AUTO_INCREMENT PRIMARY KEY,
  IdDODAHistory INT NOT NULL,
  IdDODADetail INT NOT NULL,
  Documento VARCHAR(30) NULL,
  ImporteDifDolares DECIMAL(18,2) NOT NULL DEFAULT 0,
  ImporteEfectivoDolares DECIMAL(18,2) NOT NULL DEFAULT 0
);
-- the containers of a crossing notice's lines (ST_Container, module 03)
ALTER TABLE ST_Container ADD COLUMN IF NOT EXISTS IdAVCDetail INT NULL;
-- the patent 3901 of the seeded pedimentos clears at Nuevo Laredo (Pag_DODA lists it for the aduana)
INSERT IGNORE INTO GT_AduanasXPatente (IdPatente, IdAduana) VALUES (3901, 240);
-- and is held by the customs broker that clears them (its SAAI M3 files are named after it)
INSERT IGNORE INTO GT_EntidadesXPatente (IdEntidadesXPatente, IdPatente, IdEntidad, Activo) VALUES (3901, 3901, 9103, 1);
INSERT IGNORE INTO ST_DODA (IdDoda, IdCompany, IntegrationNumber, TransactionNumber, IdRFCFirma, TransporteID, CAAT, FastID,
  NumeroGafeteUnico, OperationType, IdStatusML, IdStatusSAT, IdPatent, IdCustoms, IdSection, IdCarrier, NumeroPedimento, CreatedBy, FechaEmision) VALUES
  (401, 1, 'IN2600000401', 'TX-DODA-401', 401, 'TX-4F52A1', 'CAAT902', 'FAST401', 'GAF401', 1, 2, 11, 1, 240, 240, 902, '6000901', 'admin', '2026-01-14'),
  (402, 1, NULL, 'TX-DODA-402', 401, 'TX-7H21B9', 'CAAT902', 'FAST402', 'GAF402', 1, 1, NULL, 1, 240, 240, 902, '6000902', 'admin', '2026-02-12');
-- the new DODA 402's line: the whole pedimento 6000902, to add at the SAT (Pag_DODA's send); DODA 401's, 6000901, sent
INSERT IGNORE INTO DODADetail (IdDODADetail, IdDODA, IdPrepedimento, PedimentNumber, Active, OperacionARealizar) VALUES (40201, 402, 902, '6000902', 1, 'A');
INSERT IGNORE INTO DODADetail (IdDODADetail, IdDODA, IdPrepedimento, PedimentNumber, Active, OperacionARealizar, SentToSAT, SentLastOperationToSAT) VALUES
  (40101, 401, 901, '6000901', 1, 'A', 1, 1);

-- The prevalidator's FTP of the demo company: the FTP server started on 127.0.0.1:2121 (python3-pyftpdlib, user
-- "validador"), answers in /respuestas; two of the validator's error descriptions; the SAAI M3 file of pedimento 901
-- sent to it (its answer m3945001.err is read by Pop_ViewValidatorResponses)
UPDATE Settings SET FTPValidatorURL_Upload = '127.0.0.1:2121/envios', FTPValidatorURL_Download = '127.0.0.1:2121/respuestas',
  FTPUser_Prevalidator = 'validador', FTPPassword_Prevalidator = 'valida2026', SFTPValidatorUpload_UseFTP = 0, SFTPValidatorDownload_UseFTP = 0
WHERE IdCompany = 1 AND FTPValidatorURL_Download IS NULL;
INSERT IGNORE INTO GT_ValidatorErrorCatalog (IdValidatorErrorCatalog, RegisterNumber, RegisterField, ErrorType, ErrorCode, ErrorDescription) VALUES
  (401, '501', '01', 1, '01', 'El tipo de cambio no corresponde a la fecha de entrada'),
  (402, '551', '06', 2, '03', 'La cantidad en UMT no corresponde a la fracción arancelaria');
INSERT IGNORE INTO GT_RelatedFilesSAAIM3ToPedimento (IdRelatedFilesSAAIM3ToPedimento, IdPrepedimento, FileNameGenerated, SendDate, Error) VALUES
  (401, 901, 'm3945001.012', '2026-01-12 09:00', 0);

-- The SAAI M3 validation file (Pag_GenerateValidationFile): the day's consecutive of each patent's files, a pedimento's
-- guides (register 503: M master, H house) and observations (its own, register 511, or a partida's, 558)
CREATE TABLE IF NOT EXISTS GT_ConsecutiveNumberXPatentSAAIm3 (
  IdConsecutiveNumberXPatentSAAIm3 INT AUTO_INCREMENT PRIMARY KEY,
  PatentNumber INT NOT NULL,
  IdPatente INT NULL,
  ConsecutiveNumber INT NOT NULL DEFAULT 1,
  JustinianoDay INT NOT NULL,
  ConsecutiveNumberStarting INT NULL,
  ConsecutiveNumberEnding INT NULL
);
CREATE TABLE IF NOT EXISTS GT_GuiasXPedimento (
  IdGuiaXPedimento INT AUTO_INCREMENT PRIMARY KEY,
  IdPrepedimento INT NOT NULL,
  Guia VARCHAR(50) NOT NULL,
  IdentificadorGuia CHAR(1) NOT NULL DEFAULT 'M'
);
CREATE TABLE IF NOT EXISTS GT_ObservacionesXPedimento (
  IdObservacionXPedimento INT AUTO_INCREMENT PRIMARY KEY,
  IdPrepedimento INT NOT NULL,
  IdPartida INT NULL,
  Secuencia INT NOT NULL,
  Observaciones VARCHAR(500) NOT NULL
);
-- the e.firma of the customs broker Agencia Aduanal Fronteriza (RFC AAF970303CC3, patent 3901) that signs its SAAI M3
-- files: a 2048-bit test key (PKCS#8, 3DES, password fiel403) and its self-signed certificate, valid to 2036
INSERT IGNORE INTO ST_FIEL (IdFIEL, IdCompany, RFC, Name, Code, KeyFileName, CertificateFileName, Password, Active, KeyFile, CertificateFile) VALUES
  (403, 1, 'AAF970303CC3', 'Agencia Aduanal Fronteriza, S.C.', 'F03', 'aaf970303cc3.key', 'aaf970303cc3.cer', 'fiel403', 1,
   0x3082051C304E06092A864886F70D01050D3041302906092A864886F70D01050C301C0408BE4CA3522DC3DF0E02020800300C06082A864886F70D02090500301406082A864886F70D030704083C95DD62980036E8048204C8BE95207E0CA359F7BBCCE9A4BD19F06F85FF893D7310AFA5CABABBF2F084CFDF007C4B75754813FBEA4BB404CAB8F5DD0787E0C2691271BC822EDEC3C7815D5FAB7C7B16C5AD7611B3A6E95B889E157D066C124B7F0009113E93A24E373DD9F67A3E98F4D62A89AE2D64AA80143EE60AE5F65BE268B0B2B6BC6B686F6F8F05A814E5320CCE38728D542696C67FCB950526D5FB201250ABB3A5D0B1AA8C434BF4F1CE955D5CF337E544F478F7619C3E9F55907FEA0DAA99D86AE863F3FC34ECAB6A594612AAECF54E0334EA515274704F2E2D4066EC0C64B6204808F2ED42A44BA36E74A2CB410D6300C06F08D2B9EFDCA1334A52D1AAF13E14D733BC4B240A84AAB3FD2AC67EFB45A61FEF45720B76065FDFE9920695F5A1555A2C47AD52084B692883BD9DE98A59636716C6DBA6F8BA87A260A91002B25874896A2400FEAA4191D14054B41EE68A004CF1EF983AC99E028AF087B026EE08C6EC101264BFA4DAD80719C706C21087C6BAAE1680A315C42F3AFF8A0548CA33ED22557FFDBA76B733459FCAC1C2B4D7574528A400C5B603728C3DA796AADB54543C6910433378B78DBB2A24989E9837880F49B946E98573C9054AF91CA15636619C021A7E848AFE23C52815DC351301690CCFC5EA3AB2117C09B6E2C955851B2155C537A5A3111123A93C3A5BFA4D771B39C0E3469D2255BC9BFD2B0FDC758FABC0E8599A51DAEE729F9358E162E06CF027D9A3D165A30FAD816159AB3CE130A25E8D2BF0566F544707DB088E250D036BEF24511A1B571A0A3A59C0724B70AB54092025C0943FABA77CE31191AA9CC62E98E764EDDCDAC1B3D0BC96AEF4CF3DCE81AD3DB4EB813DC40DB987E3079D8BD5F23306CD867BF8013DC1617790E54B3476BDB83378928F102B09129A16E8E4E4FAAE4D6A8F6637C18D3F8CC5677E92119C4E32DED8B22C3901E432CEC0473A8E87B2854B36C5C9799A98AEDFBE82A6E1014F3C16E543A5387453D792758144E114253761F07A99754775F998C8C468666E0A16C2F77C25B27BDEB54CD66CDB2241B7B551432D9A02361C7EF3D2496FC3BCC374880985EA4A910C4C2D83E6C2340B47D1C8D233176F5577CFB038F0A021D57697EAE93AF7FDB37BF44112557F876AFD10D134542ECCDE1CF67A0098FD19F49C86AA51F398FF94B9FDACCA75FD4C145D76A318406FC14BBFC4B9AB205AADBE4D97146B91777189E1E2D6D522848E0514569FE85C02AD878310E3C109FF5E8F7BD56F01EA08EB807D3D940F592497320828D06AD27F60C3FEE2A528C66EB2A350578CF536AE8D18001B98167171EE6F47BD41D09FB41E180C6086DDB6EF5971AABA7299D89BA79241FBC75A1B53C471767CE1F42180BA10E913E3EDF9B9D127AF8EFABB0D841310B8A11CAE37C0430B318AA766A401F4213C6D1597B06631FDE3F4558B733F2AF465465B780BEA359CC7214AF11F841E890BFBAD09FF739D83C46B02EDBC7C380A535609FDF99A450B3B464C38190FB1F60AAA03C71F4501FA6F180DB3A69BCFB4E143E9DF8DEB3F9676099BDAE6D7047DD0F0BAB4B695326311A6D8B08E17137DC30F00E6743D53B370FCF4B414CD11CB49CD0C799C82253962667EF6A4E5012ACE8C00DC56371EB869420C990E9DF7F3C8C197B409861F14BE59D370CB92783A6B4E7952DC94A43648777D9756529476E6ED1610808F04DD20EEEF488E3582586EEB4EA85176,
   0x3082035F30820247A00302010202143330303031303030303030353030303033343135300D06092A864886F70D01010B0500303F3126302406035504030C1D4147454E43494120414455414E414C2046524F4E544552495A4120534331153013060355042D0C0C414146393730333033434333301E170D3236313231313036343530305A170D3336313230383036343530305A303F3126302406035504030C1D4147454E43494120414455414E414C2046524F4E544552495A4120534331153013060355042D0C0C41414639373033303343433330820122300D06092A864886F70D01010105000382010F003082010A0282010100B9EFC5A5670A1597E4EC800BD7A8C19B5B0D4CDB80D5526792467757591192D46EDB8820ACC92350A6FFF84580842F20BAB3C62F7E9B1CDCC8B1F3B8E8376D285CEF2AADA4E167FA74A1BE31FA83921A28B9FF809ADD3D4314354B87479A80207A9C65FACBABE87C05356D3D4875BB5CB536CA017940A0359747EFD8A67963E51BC98FE3E469EEB3A7CCAF39460A7E03BB07CAA571C16803897101FC386D76474D4B859639A638AC258C6E8CE32640CCC6C345C063FD57C0CD694738C7A9DE7C8A28E066B26E6D199AF3AF2DFB27FC7CE5D62CA69D99802452B36A0D75CDA1173AA4C7A53546B1E58C950A5A644FE29398D14AA9BAF7D22F3C26920E9C06C41D0203010001A3533051301D0603551D0E0416041481C684092B014344BCC179D811E0DCE7DF9A2173301F0603551D2304183016801481C684092B014344BCC179D811E0DCE7DF9A2173300F0603551D130101FF040530030101FF300D06092A864886F70D01010B05000382010100768331A995314B23C61BB287DF4145AD85D0AC4CE03675D81F7AD4A8AA4040356F0EE769AA577B7BF51C3E40C3A693E5E678D411D82BF86CA4B44B1DDD61189ACD045318749336D717AA37A54D351C5829A3E0C38400184A6AF3509AC8BD5C5C5B038565CB31E30A2CFF0E967894AB1BE586D4663E0C55647BE9B4170EA7296A0BDFCE26F991675B2D0E55C82E0B8FEC9661AB55FCE93D80D5806431787B7187511743B5688504243DA69A71E8E6FCDAE3ECCB2809EA4DCEF38C8EE6D1CBB434F800B0EE6AE9CFFD7EC48802D23C2DDBAC6F4D8C67B9B885676F0188C00ACE353B1BB834E7A01C85CBD58C7914EA3C6F9E2051BB140056A35EAAFAA4938CA3D1);
-- the problem-solving cases opened on exceptions (Pop_6sPKYK, SsPKYKProcessDAL)
CREATE TABLE IF NOT EXISTS ST_SsPKYKCase (
  IDCase INT AUTO_INCREMENT PRIMARY KEY,
  IDException INT NOT NULL,
  Date DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  Solved TINYINT(1) NOT NULL DEFAULT 0
);
-- an exception raised on the new DODA 402 (its problem-solving popup Pop_6sPKYK?IDExc=401, opened from Pop_ViewExceptions)
INSERT IGNORE INTO ST_ExceptionTrack (IdException, Compania, DocumentType, IdDocument, IdCausa, Critico, Status, Fecha, Observaciones, Login, CreatedBy) VALUES
  (401, 1, 'DODA', 402, 2, 1, 'A', '2026-02-12 10:00', 'Documentación incompleta del DODA', 'admin', 'admin');

-- the problem-solving catalogues of an exception's case (Pop_6sPKYK): supply chain processes, probabilities of
-- occurrence and impacts
CREATE TABLE IF NOT EXISTS ST_SCMProcess (
  IDSCMProcess INT AUTO_INCREMENT PRIMARY KEY,
  Nombre VARCHAR(100) NOT NULL,
  Name VARCHAR(100) NULL,
  Actor VARCHAR(100) NULL
);
CREATE TABLE IF NOT EXISTS ST_OcurrenceProbability (
  IDOcurrenceProbability INT AUTO_INCREMENT PRIMARY KEY,
  Nombre VARCHAR(100) NOT NULL,
  Name VARCHAR(100) NULL
);
CREATE TABLE IF NOT EXISTS ST_Impact (
  IDImpact INT AUTO_INCREMENT PRIMARY KEY,
  Nombre VARCHAR(100) NOT NULL,
  Name VARCHAR(100) NULL
);
INSERT IGNORE INTO ST_SCMProcess (IDSCMProcess, Nombre, Name, Actor) VALUES
  (1, 'Despacho aduanal', 'Customs clearance', 'Agente aduanal'), (2, 'Transporte', 'Transportation', 'Transportista');
INSERT IGNORE INTO ST_OcurrenceProbability (IDOcurrenceProbability, Nombre, Name) VALUES (1, 'Baja', 'Low'), (2, 'Alta', 'High');
INSERT IGNORE INTO ST_Impact (IDImpact, Nombre, Name) VALUES (1, 'Menor', 'Minor'), (2, 'Mayor', 'Major');
-- a case's processes (the supply chain process at risk, its probability, impact and owner, and whether it happened
-- when the case closed) and each process's solutions (the solution, its waste, who it is charged to, its owner, its cost
-- once applied) (Pop_6sPKYK: SsPKYKProcessDAL, SsPKYKSolutionDAL)
CREATE TABLE IF NOT EXISTS ST_SsPKYKProcess (
  IDCaseProcess INT AUTO_INCREMENT PRIMARY KEY,
  IDCase INT NOT NULL,
  IDSCMProcess INT NOT NULL,
  IDOcurrenceProbability INT NOT NULL,
  IDImpact INT NOT NULL,
  UserOwner VARCHAR(50) NULL,
  Date DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  Happened TINYINT(1) NOT NULL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS ST_SsPKYKSolution (
  IDCaseProcessSolution INT AUTO_INCREMENT PRIMARY KEY,
  IDCaseProcess INT NOT NULL,
  IDCaseSolution INT NOT NULL,
  IDWaste INT NULL,
  ChargeToUser VARCHAR(50) NULL,
  OwnerUser VARCHAR(50) NULL,
  Cost DECIMAL(18,4) NOT NULL DEFAULT 0,
  Currency INT NULL,
  IsSolution TINYINT(1) NOT NULL DEFAULT 0
);
-- the users involved in a case's process and in a process's solution (IDCaseSolution: ST_SsPKYKSolution.IDCaseProcessSolution),
-- told of the case (Pop_6sPKYK: PartyInvolvedSsPKYKDAL)
CREATE TABLE IF NOT EXISTS ST_SsPKYKPartyInvolvedProcess (
  IDCaseProcess INT NOT NULL,
  UserInvolved VARCHAR(50) NOT NULL,
  PRIMARY KEY (IDCaseProcess, UserInvolved)
);
CREATE TABLE IF NOT EXISTS ST_SsPKYKPartyInvolvedSolution (
  IDCaseSolution INT NOT NULL,
  UserInvolved VARCHAR(50) NOT NULL,
  PRIMARY KEY (IDCaseSolution, UserInvolved)
);
-- Value manifests by pedimento (Pag_ValueManifestByPed, NManifestacionValorBLL): the manifest, its totals, the RFCs
-- that may consult it, its COVEs with their invoices, its VUCEM files (request, answer, acuse), the send confirmations
-- and VUCEM's messages. The acuse goes to ST_MVDatosAcuse (schema.sql).
CREATE TABLE IF NOT EXISTS ST_NManifestacionValor (
  IdNManifestacionValor INT AUTO_INCREMENT PRIMARY KEY,
  IdImportadorExportador INT NOT NULL,
  OperationType INT NOT NULL DEFAULT 1,
  IdFIELXUser INT NOT NULL,
  IdPedimento INT NULL,
  NumeroPedimento VARCHAR(20) NULL,
  Patente VARCHAR(4) NULL,
  Aduana VARCHAR(3) NULL,
  FechaPagoP DATETIME NULL,
  TipoCambioP DECIMAL(18,6) NULL,
  ValorAduanaP DECIMAL(18,3) NULL,
  OperationNumber VARCHAR(30) NULL,
  eDocument VARCHAR(30) NULL,
  Estatus VARCHAR(30) NULL,
  Certificado TEXT NULL,
  CadenaOriginal TEXT NULL,
  Firma TEXT NULL,
  CreatedBy VARCHAR(50) NULL,
  CreatedDateML DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ModifiedDateML DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);
CREATE TABLE IF NOT EXISTS ST_MVValorAduana (
  IdMVValorAduana INT AUTO_INCREMENT PRIMARY KEY,
  IdNManifestacionValor INT NOT NULL,
  totalPrecioPagado DECIMAL(18,3) NOT NULL DEFAULT 0,
  totalPrecioPorPagar DECIMAL(18,3) NOT NULL DEFAULT 0,
  totalIncrementables DECIMAL(18,3) NOT NULL DEFAULT 0,
  totalDecrementables DECIMAL(18,3) NOT NULL DEFAULT 0,
  totalValorAduana DECIMAL(18,3) NOT NULL DEFAULT 0,
  CreatedDateML DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ModifiedDateML DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);
CREATE TABLE IF NOT EXISTS ST_MVPersonaConsulta (
  IdMVPersonaConsulta INT AUTO_INCREMENT PRIMARY KEY,
  IdNManifestacionValor INT NOT NULL,
  RFC VARCHAR(20) NOT NULL,
  Nombre VARCHAR(200) NULL,
  IdMVTipoFigura INT NULL
);
CREATE TABLE IF NOT EXISTS ST_MVInformacionCove (
  IdMVInformacionCove INT AUTO_INCREMENT PRIMARY KEY,
  IdNManifestacionValor INT NOT NULL,
  Cove VARCHAR(30) NULL,
  IdFactura INT NULL,
  IdMetodoValoracion INT NULL,
  IdMVINCOTERM INT NULL,
  IdMVINCOTERMCOVE INT NULL,
  ExisteVinculacion TINYINT(1) NOT NULL DEFAULT 0,
  IdProveedor INT NULL,
  IdMoneda INT NULL,
  Total DECIMAL(18,4) NULL,
  TotalDolares DECIMAL(18,4) NULL,
  CreatedDateML DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ModifiedDateML DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);
CREATE TABLE IF NOT EXISTS ST_MVInformacionCoveXFactura (
  IdMVInformacionCoveXFactura INT AUTO_INCREMENT PRIMARY KEY,
  IdMVInformacionCove INT NOT NULL,
  IdFactura INT NULL,
  IdCOVEInfo INT NULL,
  NumeroFactura VARCHAR(50) NULL
);
CREATE TABLE IF NOT EXISTS ST_MVFiles (
  IdMVFiles INT AUTO_INCREMENT PRIMARY KEY,
  IdNManifestacionValor INT NOT NULL,
  XMLRequest LONGTEXT NULL,
  XMLResponse LONGTEXT NULL,
  XMLAcuse LONGTEXT NULL
);
CREATE TABLE IF NOT EXISTS ST_MVLog (
  IdMVLog INT AUTO_INCREMENT PRIMARY KEY,
  IdNManifestacionValor INT NOT NULL,
  ConfirmationUser VARCHAR(50) NOT NULL,
  ConfirmationDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);
CREATE TABLE IF NOT EXISTS ST_MVMensajesSAT (
  IdMVMensajesSAT INT AUTO_INCREMENT PRIMARY KEY,
  IdNManifestacionValor INT NOT NULL,
  IdWebServiceExternal INT NULL,
  CodigoError VARCHAR(20) NULL,
  DescripcionError VARCHAR(2000) NULL,
  CreatedDateML DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);
-- ST_UpdateMVValorAduana (MVValorAduanaBLL.GetValorAduanaTotalsByIdNManifestacionValor): a manifest's totals; with no
-- price, increment or decrement lines yet, its COVEs' totals are the price paid and the customs value
DELIMITER //
CREATE OR REPLACE PROCEDURE ST_UpdateMVValorAduana(IN IdNManifestacionValor INT)
BEGIN
  SELECT COALESCE(SUM(c.Total), 0) AS totalPrecioPagado, 0 AS totalPrecioPorPagar, 0 AS totalIncrementables,
         0 AS totalDecrementables, COALESCE(SUM(c.Total), 0) AS totalValorAduana
  FROM ST_MVInformacionCove c WHERE c.IdNManifestacionValor = IdNManifestacionValor;
END //
-- MVValorAduanaBLL.SelectTotalsByIdNManifestacionValor (its T-SQL text as a procedure): the manifest's totals in pesos,
-- each at the pedimento's exchange rate, both cut (not rounded) to 3 decimals as ROUND(x, 3, 1) does
CREATE OR REPLACE PROCEDURE ST_SelectTotalsByIdNManifestacionValor(IN IdNManifestacionValor INT)
BEGIN
  DECLARE TipoCambio DECIMAL(16,3);
  SELECT TRUNCATE(COALESCE(m.TipoCambioP, 1), 3) INTO TipoCambio FROM ST_NManifestacionValor m
  WHERE m.IdNManifestacionValor = IdNManifestacionValor;
  SELECT v.IdMVValorAduana, v.IdNManifestacionValor,
         CAST(TRUNCATE(v.totalPrecioPagado * TipoCambio, 3) AS DECIMAL(18,3)) AS totalPrecioPagado,
         CAST(TRUNCATE(v.totalPrecioPorPagar * TipoCambio, 3) AS DECIMAL(18,3)) AS totalPrecioPorPagar,
         CAST(TRUNCATE(v.totalIncrementables * TipoCambio, 3) AS DECIMAL(18,3)) AS totalIncrementables,
         CAST(TRUNCATE(v.totalDecrementables * TipoCambio, 3) AS DECIMAL(18,3)) AS totalDecrementables,
         CAST(TRUNCATE(v.totalValorAduana * TipoCambio, 3) AS DECIMAL(18,3)) AS totalValorAduana,
         v.CreatedDateML, v.ModifiedDateML
  FROM ST_MVValorAduana v WHERE v.IdNManifestacionValor = IdNManifestacionValor;
END //
-- MVPersonaConsultaBLL.DeleteMVPersonaConsultaByIdNManifestacionValor (its T-SQL text "DELETE ST_MVPersonaConsulta
-- WHERE ..." as a procedure): a stored manifest's consulting RFCs, cleared before its signer's are set again on Aplicar
CREATE OR REPLACE PROCEDURE ST_DeleteMVPersonaConsultaByIdNManifestacionValor(IN IdNManifestacionValor INT)
BEGIN
  DELETE FROM ST_MVPersonaConsulta WHERE ST_MVPersonaConsulta.IdNManifestacionValor = IdNManifestacionValor;
END //
-- NManifestacionValorDAL.GetAuditoria: the manifest's values beside the pedimento's (commercial value: price paid and
-- to pay; customs value), its increment and decrement lines by A22 key (ClaveA22, Importe), the pedimento's
-- increments and its decrements: no table keeps the manifest's lines nor the pedimento's decrements yet
-- (ST_UpdateMVValorAduana counts none), so those sets come back empty
CREATE OR REPLACE PROCEDURE ST_GetAuditoriaMV(IN IdNManifestacionValor INT, IN Culture VARCHAR(10))
BEGIN
  SELECT m.IdNManifestacionValor,
         TRUNCATE((COALESCE(v.totalPrecioPagado, 0) + COALESCE(v.totalPrecioPorPagar, 0)) * COALESCE(m.TipoCambioP, 1), 3) AS ValorComercialMV,
         TRUNCATE(COALESCE(v.totalValorAduana, 0) * COALESCE(m.TipoCambioP, 1), 3) AS ValorAduanaMV,
         p.ValorComercial, COALESCE(p.ValorAduana, m.ValorAduanaP) AS ValorAduana
  FROM ST_NManifestacionValor m
  LEFT JOIN ST_MVValorAduana v ON v.IdNManifestacionValor = m.IdNManifestacionValor
  LEFT JOIN GT_PREPEDIMENTO p ON p.IdPrepedimento = m.IdPedimento
  WHERE m.IdNManifestacionValor = IdNManifestacionValor;
  SELECT CAST(NULL AS CHAR(20)) AS ClaveA22, CAST(NULL AS DECIMAL(18,3)) AS Importe FROM DUAL WHERE 1 = 0;
  SELECT CAST(NULL AS CHAR(20)) AS ClaveA22, CAST(NULL AS DECIMAL(18,3)) AS Importe FROM DUAL WHERE 1 = 0;
  SELECT p.Fletes, p.Seguros, p.Embalajes, p.OtrosIncrementables
  FROM ST_NManifestacionValor m JOIN GT_PREPEDIMENTO p ON p.IdPrepedimento = m.IdPedimento
  WHERE m.IdNManifestacionValor = IdNManifestacionValor;
  SELECT CAST(NULL AS DECIMAL(18,3)) AS DecrementablesXFletes, CAST(NULL AS DECIMAL(18,3)) AS DecrementablesXSeguros,
         CAST(NULL AS DECIMAL(18,3)) AS DecrementablesXCarga, CAST(NULL AS DECIMAL(18,3)) AS DecrementablesXDescarga,
         CAST(NULL AS DECIMAL(18,3)) AS OtrosDecrementables FROM DUAL WHERE 1 = 0;
END //
DELIMITER ;
-- the admin's e.firma for value manifests: the customs broker's seeded key and certificate (ST_FIEL 403)
INSERT IGNORE INTO ST_FIELXUser (IdFIELXUser, UserLogin, IdCompany, RFC, Name, KeyFile, KeyFileName, CertificateFile,
  CertificateFileName, PasswordFiel, PasswordWS, Active)
SELECT 10401, 'admin', 1, f.RFC, f.Name, f.KeyFile, f.KeyFileName, f.CertificateFile, f.CertificateFileName, f.Password, 'ws403', 1
FROM ST_FIEL f WHERE f.IdFIEL = 403;
-- two value manifests of the seeded pedimentos 6000901 and 6000902 (Pag_SearchValueManifestByPed lists them)
INSERT IGNORE INTO ST_NManifestacionValor (IdNManifestacionValor, IdImportadorExportador, OperationType, IdFIELXUser, IdPedimento,
  NumeroPedimento, Patente, Aduana, FechaPagoP, TipoCambioP, ValorAduanaP, OperationNumber, eDocument, Estatus, CreatedBy) VALUES
  (401, 1, 1, 10401, 901, '6000901', '3901', '240', '2026-01-12', 17.5, 0, '90401', 'MNVA0400000401', 'Aceptado', 'P'),
  (402, 1, 1, 10401, 902, '6000902', '3901', '240', '2026-02-10', 17.2, 0, NULL, NULL, NULL, 'P'),
  -- two made as value manifests of their own (CreatedBy V: Pag_SearchValueManifest lists these)
  (10411, 1, 1, 10401, 901, '6000901', '3901', '240', '2026-01-12', 17.5, 0, '90411', 'MNVA0400010411', 'Aceptado', 'V'),
  (10412, 1, 1, 10401, 902, '6000902', '3901', '240', '2026-02-10', 17.2, 0, NULL, NULL, NULL, 'V');
INSERT IGNORE INTO ST_MVValorAduana (IdMVValorAduana, IdNManifestacionValor) VALUES (401, 401), (402, 402), (10411, 10411), (10412, 10412);
-- the accepted manifest 401's acknowledgment and its COVE's values, which its print (Pag_ValueManifestByPed's Print:
-- ImpresionDocumentos Tipo MVD, ST_ReportmanifestacionValorDetalle) shows
INSERT IGNORE INTO ST_MVDatosAcuse (IdMVDatosAcuse, IdNManifestacionValor, nombreORazonSocialSolicitante, rfcSolicitante, fechaYHoraRecepcion,
  rfcImportador, nombreORazonSocialImportador, operacion, eDocument, coves, selloDigitalSolicitante, selloDigitalVentanilla, cadenaOriginal, Mensaje) VALUES
  (40101, 401, 'SupplyTrack Demo, S.A. de C.V.', 'SDE010101AB1', '2026-01-13 10:00', 'SDE010101AB1', 'SupplyTrack Demo, S.A. de C.V.', 'Importación',
   'MNVA0400000401', 'COVE260001911', 'sello-s-401', 'sello-v-401', '||401||', 'Recibida');
INSERT IGNORE INTO ST_MVCove (IdMVCove, IdNManifestacionValor, COVE, Incoterm, Vinculacion, MetodoValoracion, NumeroPedimento, Patente, ClaveAduana,
  Incrementables, Decrementables, PrecioPagado, PrecioPorPagar, CompensoPago, FechaPago, FormaPago, Moneda, TipoCambio, EDocument) VALUES
  (40101, 401, 'COVE260001911', 'FCA', 'No', 'Valor de transacción', '6000901', '3901', '240', 0, 0, 1500.5, 0, 0, '2026-01-10', 'Transferencia', 'USD', 17.5, 'MNVA0400000401');
-- the RFCs that may consult a manifest signed with each of the admin's e.firmas (its cadena original needs one)
INSERT IGNORE INTO ST_FIELXUserRFCConsult (IdFIELXUserRFCConsult, IdFIELXUser, RFC, Nombre, IdMVTipoFigura) VALUES
  (10401, 10401, 'SDE010101AB1', 'SupplyTrack Demo, S.A. de C.V.', 2),
  (10101, 10101, 'SDE010101AB1', 'SupplyTrack Demo, S.A. de C.V.', 2),
  (10102, 10102, 'AAA010101AAA', 'Agencia Aduanal Demo', 1);
-- Value manifests are sent to VUCEM (NManifestacionValorBLL.RegistroManifestacionSAT asks AutomateRequestMVStatus); the
-- VUCEM rows (addressed in seed-external.sql) wrap the request in its SOAP envelope and check the envelope
INSERT INTO AppSettings ([Key], Value, Description, Type, Category, Active) VALUES
  ('AutomateRequestMVStatus', 'true', 'Send value manifests to VUCEM', 'bool', 'WebServiceExternal', 1),
  ('URLRutaTemporalCFDI', 'Temp', 'Temporary folder of certificates', 'string', 'General', 1)
ON DUPLICATE KEY UPDATE Active = 1;
-- (WebServiceExternalBLL.getXML, WebServiceExternalTest's btnSO: the status query's parameters go in an element named
-- RootElement; the envelope the template makes of them keeps it as its body's request, its ElementDataName, which takes the
-- content of the request posted; the parameters Username and Password, the admin's e.firma's RFC and VUCEM password,
-- make its UsernameToken)
INSERT INTO WebServiceExternal (Name, XsltPath, XsdPath, RootElement, ElementDataName) VALUES
  ('WSSENTMV', '~/Recursos/Plantillas/ManifestacionValorSoap.xsl', '~/Recursos/Plantillas/ManifestacionValorSoap.xsd', NULL, NULL),
  ('WSSTATUSMV', '~/Recursos/Plantillas/ManifestacionValorSoap.xsl', '~/Recursos/Plantillas/ManifestacionValorSoap.xsd', 'consultaManifestacion', 'consultaManifestacion'),
  ('WSACUSEMV', '~/Recursos/Plantillas/ManifestacionValorSoap.xsl', '~/Recursos/Plantillas/ManifestacionValorSoap.xsd', NULL, NULL)
ON DUPLICATE KEY UPDATE XsltPath = VALUES(XsltPath), XsdPath = VALUES(XsdPath), RootElement = VALUES(RootElement), ElementDataName = VALUES(ElementDataName);
INSERT INTO WebServiceExternalParameter (IdWebServiceExternal, Name, Value)
SELECT w.IdWebServiceExternal, p.Name, CASE p.Name WHEN 'Username' THEN u.RFC ELSE u.PasswordWS END
FROM WebServiceExternal w JOIN ST_FIELXUser u ON u.IdFIELXUser = 10401
  JOIN (SELECT 'Username' AS Name UNION ALL SELECT 'Password') p
WHERE w.Name = 'WSSTATUSMV'
  AND NOT EXISTS (SELECT 1 FROM WebServiceExternalParameter x WHERE x.IdWebServiceExternal = w.IdWebServiceExternal AND x.Name = p.Name);
-- A value manifest's COVE lines (Pag_ValueManifestByPed): the pedimentos of each COVE (MVPedimentos, written when the
-- COVE is added), the prices paid typed in its dialog (MVPrecioPagado, with VUCEM's payment kinds ST_MVTipoPago and
-- their names ST_MVTipoPagoLng), prices to pay, compensations, increments and decrements (read for the cadena original)
CREATE TABLE IF NOT EXISTS ST_MVPedimentos (
  IdMVPedimentos INT AUTO_INCREMENT PRIMARY KEY,
  IdMVInformacionCove INT NOT NULL,
  IdPedimento INT NULL,
  NumeroPedimento VARCHAR(20) NULL,
  Aduana VARCHAR(3) NULL,
  Patente VARCHAR(4) NULL,
  CreatedDateML DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ModifiedDateML DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);
CREATE TABLE IF NOT EXISTS ST_MVTipoPago (
  IdMVTipoPago INT PRIMARY KEY,
  Clave VARCHAR(20) NOT NULL,
  DescripcionDefault VARCHAR(100) NULL
);
CREATE TABLE IF NOT EXISTS ST_MVTipoPagoLng (
  IdMVTipoPago INT NOT NULL,
  Culture VARCHAR(10) NOT NULL,
  Descripcion VARCHAR(100) NULL,
  PRIMARY KEY (IdMVTipoPago, Culture)
);
INSERT IGNORE INTO ST_MVTipoPago (IdMVTipoPago, Clave, DescripcionDefault) VALUES
  (1, 'FORPAG.TE', 'Transferencia electrónica'), (2, 'FORPAG.LC', 'Carta de crédito'), (3, 'FORPAG.OT', 'Otro');
INSERT IGNORE INTO ST_MVTipoPagoLng (IdMVTipoPago, Culture, Descripcion) VALUES
  (1, 'es-MX', 'Transferencia electrónica'), (1, 'en-US', 'Wire transfer'), (2, 'es-MX', 'Carta de crédito'),
  (2, 'en-US', 'Letter of credit'), (3, 'es-MX', 'Otro'), (3, 'en-US', 'Other');
CREATE TABLE IF NOT EXISTS ST_MVPrecioPagado (
  IdMVPrecioPagado INT AUTO_INCREMENT PRIMARY KEY,
  IdMVInformacionCove INT NOT NULL,
  FechaPago DATETIME NOT NULL,
  Total DECIMAL(18,3) NULL,
  IdTipoPago INT NOT NULL,
  Especifique VARCHAR(200) NULL,
  IdTipoMoneda INT NOT NULL,
  TipoCambio DECIMAL(18,6) NOT NULL DEFAULT 1,
  CreatedDateML DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ModifiedDateML DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);
CREATE TABLE IF NOT EXISTS ST_MVPrecioPorPagar (
  IdMVPrecioPorPagar INT AUTO_INCREMENT PRIMARY KEY,
  IdMVInformacionCove INT NOT NULL,
  FechaPago DATETIME NULL,
  Total DECIMAL(18,3) NULL,
  SituacionNoFechaPago VARCHAR(200) NULL,
  IdTipoPago INT NOT NULL,
  Especifique VARCHAR(200) NULL,
  IdTipoMoneda INT NOT NULL,
  TipoCambio DECIMAL(18,6) NOT NULL DEFAULT 1
);
CREATE TABLE IF NOT EXISTS ST_MVCompensoPago (
  IdMVCompensoPago INT AUTO_INCREMENT PRIMARY KEY,
  IdMVInformacionCove INT NOT NULL,
  Fecha DATETIME NULL,
  Motivo VARCHAR(200) NULL,
  PrestacionMercancia VARCHAR(200) NULL,
  IdTipoPago INT NOT NULL,
  Especifique VARCHAR(200) NULL,
  CreatedDateML DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ModifiedDateML DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);
CREATE TABLE IF NOT EXISTS ST_MVIncrementables (
  IdMVIncrementables INT AUTO_INCREMENT PRIMARY KEY,
  IdMVInformacionCove INT NOT NULL,
  IdTipoIncrementable INT NULL,
  FechaErogacion DATETIME NULL,
  Importe DECIMAL(18,3) NOT NULL DEFAULT 0,
  IdTipoMoneda INT NOT NULL,
  TipoCambio DECIMAL(18,6) NOT NULL DEFAULT 1,
  aCargoImportador TINYINT NOT NULL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS ST_MVDecrementables (
  IdMVDecrementables INT AUTO_INCREMENT PRIMARY KEY,
  IdMVInformacionCove INT NOT NULL,
  IdTipoDecrementable INT NULL,
  FechaErogacion DATETIME NULL,
  Importe DECIMAL(18,3) NOT NULL DEFAULT 0,
  IdTipoMoneda INT NOT NULL,
  TipoCambio DECIMAL(18,6) NOT NULL DEFAULT 1,
  CreatedDateML DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ModifiedDateML DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);
-- The kinds of increments and decrements of a COVE line (Pag_ValueManifestByPed's dialogs pick one; the manifest's
-- cadena original writes its key)
CREATE TABLE IF NOT EXISTS ST_MVIncrementable (
  IdMVIncrementable INT NOT NULL PRIMARY KEY,
  Clave VARCHAR(10) NOT NULL,
  DescripcionDefault VARCHAR(200) NOT NULL,
  Description VARCHAR(200) NULL,
  Active TINYINT(1) NOT NULL DEFAULT 1
);
INSERT IGNORE INTO ST_MVIncrementable (IdMVIncrementable, Clave, DescripcionDefault, Description) VALUES
  (1, 'CCG', 'Comisiones y gastos de corretaje', 'Commissions and brokerage'),
  (2, 'GEE', 'Gastos de envases y embalajes', 'Containers and packing'),
  (3, 'GTS', 'Gastos de transporte, seguros y conexos', 'Transport, insurance and related charges');
CREATE TABLE IF NOT EXISTS ST_MVDecrementable (
  IdMVDecrementable INT NOT NULL PRIMARY KEY,
  Clave VARCHAR(10) NOT NULL,
  DescripcionDefault VARCHAR(200) NOT NULL,
  Description VARCHAR(200) NULL,
  Active TINYINT(1) NOT NULL DEFAULT 1,
  CreatedDateML DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ModifiedDateML DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);
INSERT IGNORE INTO ST_MVDecrementable (IdMVDecrementable, Clave, DescripcionDefault, Description) VALUES
  (1, 'GCM', 'Gastos de construcción, instalación, armado o montaje', 'Construction, installation or assembly'),
  (2, 'GTR', 'Gastos de transporte después de la importación', 'Transport after importation'),
  (3, 'CIM', 'Contribuciones e impuestos pagados en México', 'Duties and taxes paid in Mexico');
-- the COVE that VUCEM gave invoice AN-1911 of pedimento 6000901 (as the COVE job leaves it in ST_COVEInfo, module 20's
-- table): a value manifest of that pedimento takes it as its COVE line
INSERT IGNORE INTO ST_COVEInfo (IdCOVEInfo, IdFactura, COVE, TipoOperacion, NumeroFactura, TipoFigura, FechaExpedicion, Patente)
VALUES (10401, 1911, 'COVE260001911', 'TOCE.IMP', 'AN-1911', '5', '2026-01-10 10:00:00', '3901');
-- US Customs (MAIN) codes of units of measure (Tipo U) and package types (Tipo P), and the one each catalogue unit or
-- package type maps to (Pop_MAINCodes?IdCatalogo=..&IdDominio=15|27; UnitMeasureBLL writes it too)
CREATE TABLE IF NOT EXISTS ST_MainCode (
  IdMainCode INT PRIMARY KEY,
  Tipo CHAR(1) NOT NULL,
  Code VARCHAR(10) NOT NULL,
  Descripcion VARCHAR(100) NOT NULL,
  Description VARCHAR(100) NOT NULL
);
CREATE TABLE IF NOT EXISTS ST_MainCodeXCatalogo (
  IdCatalogo INT NOT NULL,
  Tipo CHAR(1) NOT NULL,
  IdMainCode INT NOT NULL,
  PRIMARY KEY (IdCatalogo, Tipo)
);
INSERT IGNORE INTO ST_MainCode (IdMainCode, Tipo, Code, Descripcion, Description) VALUES
  (10401, 'U', 'KG', 'Kilogramo', 'Kilogram'), (10402, 'U', 'LB', 'Libra', 'Pound'), (10403, 'U', 'PCS', 'Pieza', 'Piece'),
  (10411, 'P', 'BOX', 'Caja', 'Box'), (10412, 'P', 'PLT', 'Tarima', 'Pallet');
INSERT IGNORE INTO ST_MainCodeXCatalogo (IdCatalogo, Tipo, IdMainCode) VALUES (70701, 'U', 10401), (70702, 'U', 10402);
-- MVMetodoValoracionBLL.SearchMetodoValoracion (Pag_SearchValueManifestByPed): the company's value manifests by pedimento,
-- operation number, eDocument, status, COVE, invoice, supplier (picked, else its name typed), valuation method or
-- relationship (each when given)
DELIMITER //
CREATE OR REPLACE PROCEDURE ST_SearchNManifestacionValor(IN Supplier TEXT, IN IdSupplier INT, IN OperationType TEXT,
  IN ExistsVinculation TEXT, IN Invoice TEXT, IN IdFactura INT, IN OperationNumber TEXT, IN eDocument TEXT, IN Estatus TEXT,
  IN Pedimento TEXT, IN IdPedimento INT, IN IdMVMetodoValoracion INT, IN IdImportadorExportador INT, IN COVE TEXT,
  IN CreatedBy TEXT)
BEGIN
  SELECT m.IdNManifestacionValor, m.NumeroPedimento, m.Patente, m.Aduana, m.FechaPagoP, m.TipoCambioP, m.OperationNumber,
         m.eDocument, m.Estatus, GROUP_CONCAT(DISTINCT c.Cove) AS COVE, m.CreatedDateML
  FROM ST_NManifestacionValor m
  LEFT JOIN ST_MVInformacionCove c ON c.IdNManifestacionValor = m.IdNManifestacionValor
  LEFT JOIN ST_MVInformacionCoveXFactura f ON f.IdMVInformacionCove = c.IdMVInformacionCove
  WHERE m.IdImportadorExportador = IdImportadorExportador
    AND (CreatedBy IS NULL OR m.CreatedBy = CreatedBy)
    AND (IdPedimento IS NULL OR IdPedimento <= 0 OR m.IdPedimento = IdPedimento)
    AND (Pedimento IS NULL OR m.NumeroPedimento LIKE CONCAT('%', Pedimento, '%'))
    AND (OperationNumber IS NULL OR m.OperationNumber = OperationNumber)
    AND (eDocument IS NULL OR m.eDocument = eDocument)
    AND (Estatus IS NULL OR m.Estatus LIKE CONCAT('%', Estatus, '%'))
    AND (COVE IS NULL OR c.Cove = COVE)
    AND (IdFactura IS NULL OR IdFactura <= 0 OR f.IdFactura = IdFactura)
    AND (Invoice IS NULL OR f.NumeroFactura LIKE CONCAT('%', Invoice, '%'))
    AND (IdSupplier IS NULL OR IdSupplier <= 0 OR c.IdProveedor = IdSupplier)
    AND (Supplier IS NULL OR IdSupplier > 0 OR EXISTS (SELECT 1 FROM GT_ENTIDADES e WHERE e.IdEntidad = c.IdProveedor AND e.RazonSocial LIKE CONCAT('%', Supplier, '%')))
    AND (IdMVMetodoValoracion IS NULL OR IdMVMetodoValoracion <= 0 OR c.IdMetodoValoracion = IdMVMetodoValoracion)
    AND (ExistsVinculation IS NULL OR ExistsVinculation NOT IN ('0', '1') OR c.ExisteVinculacion = ExistsVinculation)
  GROUP BY m.IdNManifestacionValor, m.NumeroPedimento, m.Patente, m.Aduana, m.FechaPagoP, m.TipoCambioP, m.OperationNumber,
           m.eDocument, m.Estatus, m.CreatedDateML
  ORDER BY m.IdNManifestacionValor DESC;
END //
DELIMITER ;
-- The SAAI M3 attachment types (TransferenciaSAAIM3's list, AttachmentTypeBLL.SelectSAAIM3Attachments: IsSAAIM3; the page
-- reads 73 a desist file, 74 a delete file, 75 the validator's answer .err/.cla; PedimentoBLL attaches a generated
-- validation file under the key SAAIM3)
INSERT IGNORE INTO ST_AttachmentType (IdAttachmentType, TypeKey, DisplayName, DisplayNameEn, MaximumCount, IsSAAIM3) VALUES
  (72, 'SAAIM3', 'Archivo SAAI M3', 'SAAI M3 file', 0, 1),
  (73, 'SAAIM3Desist', 'Archivo de desistimiento SAAI M3', 'SAAI M3 desist file', 0, 1),
  (74, 'SAAIM3Delete', 'Archivo de eliminación SAAI M3', 'SAAI M3 delete file', 0, 1),
  (75, 'SAAIM3Response', 'Respuesta del validador (ERR/CLA)', 'Validator answer (ERR/CLA)', 0, 1);
-- and the payment files (TransferenciaPagos, AttachmentTypeBLL.SelectPaymentFileAttachments: IsPaymentFile; the page checks
-- a requisition E-file against PaymentRequisition and a bank's answer A-file against PaymentConfirmation)
INSERT IGNORE INTO ST_AttachmentType (IdAttachmentType, TypeKey, DisplayName, DisplayNameEn, MaximumCount, IsPaymentFile) VALUES
  (76, 'PaymentRequisition', 'Archivo de solicitud de pago', 'Payment requisition file', 0, 1),
  (77, 'PaymentConfirmation', 'Archivo de respuesta de pago', 'Payment confirmation file', 0, 1);
-- The printed DODA (formas/Impresiondocumentos.aspx?Tipo=RD&Id=, ReportDODA): its header, pedimentos, containers, carta
-- porte folios and the text of its two-dimensional code (the QR: the report fills its image URL, certificate and seal)
DELIMITER //
CREATE OR REPLACE PROCEDURE ST_DODAReport(IN culture VARCHAR(10), IN IdDoda INT)
BEGIN
  SELECT d.IdDoda, d.IntegrationNumber, d.TransactionNumber, d.FastID, d.CAAT, d.TransporteID, d.NumeroGafeteUnico,
         COALESCE(d.FechaEmision, d.CreatedDateML) AS FechaEmision, COALESCE(t.Numero, '') AS Patente,
         COALESCE(a.StringVar1, a.Codigo, '') AS Section,
         (SELECT COUNT(DISTINCT x.IdPrepedimento) FROM dodadetail x WHERE x.IdDODA = d.IdDoda AND x.Active = 1) AS NoTotalPedimentos,
         (SELECT GROUP_CONCAT(DISTINCT x.PedimentNumber ORDER BY x.PedimentNumber SEPARATOR ', ') FROM dodadetail x
           WHERE x.IdDODA = d.IdDoda AND x.Active = 1) AS Pedimentos,
         (SELECT GROUP_CONCAT(DISTINCT k.Container SEPARATOR ', ') FROM ST_Container k WHERE k.IdDODA = d.IdDoda AND k.Active = 1) AS Container,
         (SELECT GROUP_CONCAT(DISTINCT s.Seal SEPARATOR ', ') FROM ST_SealXContainer s JOIN ST_Container k ON k.IdContainer = s.IdContainer
           WHERE k.IdDODA = d.IdDoda AND k.Active = 1 AND s.Active = 1) AS Seals,
         (SELECT GROUP_CONCAT(f.Folio SEPARATOR ', ') FROM CartaPorteByDODA f WHERE f.IdDoda = d.IdDoda AND f.Active = 1) AS CodigoFiscal,
         CONCAT('M|', COALESCE(d.IntegrationNumber, d.TransactionNumber, CAST(d.IdDoda AS CHAR)), '|', COALESCE(t.Numero, ''), '|',
                COALESCE(a.StringVar1, a.Codigo, ''), '|', COALESCE(d.FastID, ''), '|', DATE_FORMAT(COALESCE(d.FechaEmision, d.CreatedDateML), '%d/%m/%Y')) AS CodigoBarras,
         CAST('' AS CHAR(2000)) AS CodigoBarrasURL,
         CONCAT('||', COALESCE(a.StringVar1, a.Codigo, ''), '|', COALESCE(t.Numero, ''), '|',
                (SELECT COUNT(DISTINCT x.IdPrepedimento) FROM dodadetail x WHERE x.IdDODA = d.IdDoda AND x.Active = 1), '|',
                COALESCE(d.FastID, ''), '||') AS CadenaOriginal,
         CAST('' AS CHAR(100)) AS CertificadoRepresentante, CAST('' AS CHAR(2000)) AS SelloRepresentante, '' AS SelloSat
  FROM ST_DODA d
  LEFT JOIN GT_PATENTES t ON t.IdPatente = d.IdPatent
  LEFT JOIN GT_CATALOGOS a ON a.IdCatalogo = d.IdCustoms
  WHERE d.IdDoda = IdDoda;
END //
DELIMITER ;
-- Pag_ManifestacionValorXPeriodo (Modo getProveedoresPatentes): the suppliers of the company's invoices on its pedimentos
-- paid in the period under the regime, and those pedimentos' patents
DELIMITER //
CREATE OR REPLACE PROCEDURE ST_ManifestacionValorXPeriodoPedimento(IN Modo VARCHAR(50), IN IdCompany INT, IN FechaInicial DATETIME,
  IN FechaFinal DATETIME, IN IdRegimen INT)
BEGIN
  SELECT DISTINCT f.IdProveedor, e.RazonSocial
  FROM GT_Prepedimento p
  JOIN FacturaXPedimento x ON x.IdPrepedimento = p.IdPrepedimento
  JOIN Factura f ON f.IdFactura = x.IdFactura
  JOIN GT_ENTIDADES e ON e.IdEntidad = f.IdProveedor
  WHERE p.IdCompany = IdCompany AND COALESCE(p.FechaPago, p.FechaEntrada) BETWEEN FechaInicial AND FechaFinal
    AND (IdRegimen IS NULL OR IdRegimen <= 0 OR p.IdRegimen = IdRegimen)
  ORDER BY e.RazonSocial;
  SELECT DISTINCT t.IdPatente, t.Numero AS Patente
  FROM GT_Prepedimento p
  JOIN GT_PATENTES t ON t.IdPatente = p.IdPatente
  WHERE p.IdCompany = IdCompany AND COALESCE(p.FechaPago, p.FechaEntrada) BETWEEN FechaInicial AND FechaFinal
    AND (IdRegimen IS NULL OR IdRegimen <= 0 OR p.IdRegimen = IdRegimen)
  ORDER BY t.Numero;
END //
-- A pedimento's value manifest (clsPrepedimento.ConsultarManifestacionValor, AttachedFileBLL.GetManifestacionValor when
-- it has none saved: Prepedimento's payment, the document pages): its suppliers with the importer, the customs broker
-- and the valuation methods of its items (Group1), their invoices (Group1Detail), who signs (Firma), the price paid
-- by supplier (PrecioPagado), and the taxable base, different values and annexed documents (none kept)
CREATE OR REPLACE PROCEDURE GT_ManifestacionValor(IN idPrepedimento INT, IN fechaElaboracion VARCHAR(8), IN userLogin VARCHAR(100))
BEGIN
  SELECT DISTINCT s.IdEntidad AS IdProveedor, s.RazonSocial AS ProveedorRazonSocial, s.Dir1 AS ProveedorCalle, s.IdCiudad AS ProveedorIdCiudad,
    s.CP AS ProveedorCP, s.IdEstado AS ProveedorIdEstado, s.IdPais AS ProveedorIdPais, s.Telefono1 AS ProveedorTelefono, s.Email AS ProveedorEmail,
    0 AS Vinculacion_Existe, i.RazonSocial AS Importador_RazonSocial, i.RFC AS Importador_RFC, i.Dir1 AS ImportadorCalle,
    i.CP AS Importador_CodigoPostal, i.IdCiudad AS Importador_IdCiudad, i.IdEstado AS Importador_IdEstado, i.IdPais AS ImportadorIdPais,
    i.Telefono1 AS Importador_Telefono, i.Email AS Importador_Email, t.Nombre AS Agente_Nombre, t.Numero AS Agente_Numero,
    (SELECT COUNT(DISTINCT x.IdMetodoValoracion) FROM GT_PartidasXPedimentoSAAIM3 x WHERE x.IdPrepedimento = p.IdPrepedimento) AS Metodo_Cantidad,
    EXISTS (SELECT 1 FROM GT_PartidasXPedimentoSAAIM3 x JOIN GT_CATALOGOS c ON c.IdCatalogo = x.IdMetodoValoracion
            WHERE x.IdPrepedimento = p.IdPrepedimento AND c.Codigo = '1') AS Metodo_Aplica1, '' AS Metodo_Descripcion1,
    EXISTS (SELECT 1 FROM GT_PartidasXPedimentoSAAIM3 x JOIN GT_CATALOGOS c ON c.IdCatalogo = x.IdMetodoValoracion
            WHERE x.IdPrepedimento = p.IdPrepedimento AND c.Codigo = '2') AS Metodo_Aplica2, '' AS Metodo_Descripcion2,
    EXISTS (SELECT 1 FROM GT_PartidasXPedimentoSAAIM3 x JOIN GT_CATALOGOS c ON c.IdCatalogo = x.IdMetodoValoracion
            WHERE x.IdPrepedimento = p.IdPrepedimento AND c.Codigo = '3') AS Metodo_Aplica3, '' AS Metodo_Descripcion3,
    EXISTS (SELECT 1 FROM GT_PartidasXPedimentoSAAIM3 x JOIN GT_CATALOGOS c ON c.IdCatalogo = x.IdMetodoValoracion
            WHERE x.IdPrepedimento = p.IdPrepedimento AND c.Codigo = '4') AS Metodo_Aplica4, '' AS Metodo_Descripcion4,
    EXISTS (SELECT 1 FROM GT_PartidasXPedimentoSAAIM3 x JOIN GT_CATALOGOS c ON c.IdCatalogo = x.IdMetodoValoracion
            WHERE x.IdPrepedimento = p.IdPrepedimento AND c.Codigo = '5') AS Metodo_Aplica5, '' AS Metodo_Descripcion5,
    EXISTS (SELECT 1 FROM GT_PartidasXPedimentoSAAIM3 x JOIN GT_CATALOGOS c ON c.IdCatalogo = x.IdMetodoValoracion
            WHERE x.IdPrepedimento = p.IdPrepedimento AND c.Codigo = '6') AS Metodo_Aplica6, '' AS Metodo_Descripcion6
  FROM GT_Prepedimento p JOIN FacturaXPedimento fx ON fx.IdPrepedimento = p.IdPrepedimento JOIN Factura f ON f.IdFactura = fx.IdFactura
    JOIN GT_ENTIDADES s ON s.IdEntidad = f.IdProveedor
    LEFT JOIN GT_ENTIDADES i ON i.IdEntidad = COALESCE(p.IdEntidadOperacion, p.IdCompany)
    LEFT JOIN GT_PATENTES t ON t.IdPatente = p.IdPatente
  WHERE p.IdPrepedimento = idPrepedimento;
  SELECT f.IdProveedor, f.IdFactura, f.NumeroFactura, f.FechaFactura FROM FacturaXPedimento fx JOIN Factura f ON f.IdFactura = fx.IdFactura
  WHERE fx.IdPrepedimento = idPrepedimento AND f.IdProveedor IS NOT NULL ORDER BY f.IdProveedor, f.NumeroFactura;
  SELECT userLogin AS Nombre, COALESCE(STR_TO_DATE(fechaElaboracion, '%Y%m%d'), CURDATE()) AS FechaElaboracion;
  SELECT f.IdProveedor, SUM(f.Total) AS Total, CAST(SUM(f.Total) AS CHAR) AS TotalLetra, MIN(f.IdMoneda) AS IdMoneda,
    MIN(s.RazonSocial) AS Total_ProveedorRazonSocial
  FROM FacturaXPedimento fx JOIN Factura f ON f.IdFactura = fx.IdFactura JOIN GT_ENTIDADES s ON s.IdEntidad = f.IdProveedor
  WHERE fx.IdPrepedimento = idPrepedimento GROUP BY f.IdProveedor;
  SELECT 0 AS Importe FROM DUAL WHERE 1 = 0;
  SELECT 0 AS Importe FROM DUAL WHERE 1 = 0;
  SELECT '' AS Documento FROM DUAL WHERE 1 = 0;
END //
-- Pag_ManifestacionValorXPeriodo's annex report (clsPrepedimento.GetManifestacionValorAnexo): the invoices of the
-- supplier on the company's pedimentos paid in the period under the regime and patent (-1: any)
CREATE OR REPLACE PROCEDURE ST_ManifestacionValorAnexo(IN IdCompany INT, IN FechaInicial DATETIME, IN FechaFinal DATETIME,
  IN IdRegimen INT, IN IdProveedor INT, IN IdPatente INT)
BEGIN
  SELECT p.NumeroPedimento AS Pedimento_Number, f.NumeroFactura AS InvoiceNumber, f.FechaFactura AS InvoiceDate, e.RazonSocial AS Proveedor,
         f.Total, COALESCE(m.CodigoISO3, '') AS Moneda
  FROM GT_Prepedimento p
  JOIN FacturaXPedimento x ON x.IdPrepedimento = p.IdPrepedimento
  JOIN Factura f ON f.IdFactura = x.IdFactura
  LEFT JOIN GT_ENTIDADES e ON e.IdEntidad = f.IdProveedor
  LEFT JOIN CatCurrency m ON m.IdCatalog = f.IdMoneda
  WHERE p.IdCompany = IdCompany AND COALESCE(p.FechaPago, p.FechaEntrada) BETWEEN FechaInicial AND FechaFinal
    AND (IdRegimen IS NULL OR IdRegimen <= 0 OR p.IdRegimen = IdRegimen)
    AND (IdProveedor IS NULL OR IdProveedor <= 0 OR f.IdProveedor = IdProveedor)
    AND (IdPatente IS NULL OR IdPatente <= 0 OR p.IdPatente = IdPatente)
  ORDER BY p.NumeroPedimento, f.NumeroFactura;
END //
DELIMITER ;
-- A value manifest by period saved (Pag_ManifestacionValorXPeriodo's accept): one manifest per pedimento of the period
-- with its supplier, importer and answers, its invoices and its totals
CREATE TABLE IF NOT EXISTS ST_ManifestacionValorPeriodo (
  IdManifestacionValor INT AUTO_INCREMENT PRIMARY KEY,
  IdManifestacionValorXPeriodo INT NULL,
  IdRegimen INT NULL,
  IdPrepedimento INT NULL,
  IdCompany INT NOT NULL,
  IdProveedor INT NULL,
  ProveedorRazonSocial VARCHAR(250) NULL,
  ImportadorRazonSocial VARCHAR(250) NULL,
  ImportadorRFC VARCHAR(20) NULL,
  Pedimento VARCHAR(30) NULL,
  FechaPedimento DATETIME NULL,
  Trafico VARCHAR(50) NULL,
  VinculacionImportadorVendedor TINYINT(1) NOT NULL DEFAULT 0,
  ReviewedBy VARCHAR(50) NULL,
  ReviewedDate DATETIME NULL
);
-- the rest of what the manifest's form holds (agent, legal representative, answers, annexes, valuation, goods) and the supplier's address
ALTER TABLE ST_ManifestacionValorPeriodo
  ADD COLUMN IF NOT EXISTS InfluyoValorTransaccion TINYINT(1) NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS NoInfluyoValorTransaccion TINYINT(1) NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS ImportadorNombre TEXT NULL,
  ADD COLUMN IF NOT EXISTS ImportadorApPat TEXT NULL, ADD COLUMN IF NOT EXISTS ImportadorApMat TEXT NULL, ADD COLUMN IF NOT EXISTS ImportadorCalle TEXT NULL,
  ADD COLUMN IF NOT EXISTS ImportadorNumExt TEXT NULL, ADD COLUMN IF NOT EXISTS ImportadorNumInt TEXT NULL, ADD COLUMN IF NOT EXISTS ImportadorColonia TEXT NULL,
  ADD COLUMN IF NOT EXISTS ImportadorCP TEXT NULL, ADD COLUMN IF NOT EXISTS ImportadorIdCiudad INT NULL, ADD COLUMN IF NOT EXISTS ImportadorIdEstado INT NULL,
  ADD COLUMN IF NOT EXISTS ImportadorIdPais INT NULL, ADD COLUMN IF NOT EXISTS ImportadorTelefono TEXT NULL, ADD COLUMN IF NOT EXISTS ImportadorEmail TEXT NULL,
  ADD COLUMN IF NOT EXISTS AgenteAduanalNombre TEXT NULL, ADD COLUMN IF NOT EXISTS AgenteAduanalApPat TEXT NULL, ADD COLUMN IF NOT EXISTS AgenteAduanalApMat TEXT NULL,
  ADD COLUMN IF NOT EXISTS AgenteAduanalNumero TEXT NULL, ADD COLUMN IF NOT EXISTS UnMetodoValoracion TINYINT(1) NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS MasDeUnMetodoValoracion TINYINT(1) NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS MetodoValoracionAplicado1 TINYINT(1) NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS Descripcion1 TEXT NULL, ADD COLUMN IF NOT EXISTS MetodoValoracionAplicado2 TINYINT(1) NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS Descripcion2 TEXT NULL, ADD COLUMN IF NOT EXISTS MetodoValoracionAplicado3 TINYINT(1) NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS Descripcion3 TEXT NULL,
  ADD COLUMN IF NOT EXISTS MetodoValoracionAplicado4 TINYINT(1) NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS Descripcion4 TEXT NULL, ADD COLUMN IF NOT EXISTS MetodoValoracionAplicado5 TINYINT(1) NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS Descripcion5 TEXT NULL, ADD COLUMN IF NOT EXISTS MetodoValoracionAplicado6 TINYINT(1) NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS Descripcion6 TEXT NULL,
  ADD COLUMN IF NOT EXISTS AnexaDocumentacion TINYINT(1) NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS NumeroHojasAnexas TEXT NULL, ADD COLUMN IF NOT EXISTS PrecioPrevistoFactura TINYINT(1) NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS PrecioOtrosDocumentos TINYINT(1) NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS ExistenConceptosArt66 TINYINT(1) NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS ConceptosArticulo66FacturaComercial TINYINT(1) NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS NumerarAnexosYRelacionarlos1Art66 TEXT NULL, ADD COLUMN IF NOT EXISTS ConceptosPrevistosArticulo66_1 TEXT NULL, ADD COLUMN IF NOT EXISTS NumerarAnexosYRelacionarlos2Art66 TEXT NULL,
  ADD COLUMN IF NOT EXISTS ConceptosPrevistosArticulo66_2 TEXT NULL, ADD COLUMN IF NOT EXISTS NumerarAnexosYRelacionarlos3Art66 TEXT NULL, ADD COLUMN IF NOT EXISTS ConceptosPrevistosArticulo66_3 TEXT NULL,
  ADD COLUMN IF NOT EXISTS NoAnexarDocumentacionArt66 TINYINT(1) NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS NoAnexarDocumentacionArt66No1 TEXT NULL, ADD COLUMN IF NOT EXISTS NoAnexarDocumentacionArt66Mercancia1 TEXT NULL,
  ADD COLUMN IF NOT EXISTS NoAnexarDocumentacionArt66FacturaDocumentosComerciales1 TEXT NULL, ADD COLUMN IF NOT EXISTS NoAnexarDocumentacionArt66ImporteMonedaFacturacion1 TEXT NULL, ADD COLUMN IF NOT EXISTS NoAnexarDocumentacionArt66ConceptoCargo1 TEXT NULL,
  ADD COLUMN IF NOT EXISTS NoAnexarDocumentacionArt66No2 TEXT NULL, ADD COLUMN IF NOT EXISTS NoAnexarDocumentacionArt66Mercancia2 TEXT NULL, ADD COLUMN IF NOT EXISTS NoAnexarDocumentacionArt66FacturaDocumentosComerciales2 TEXT NULL,
  ADD COLUMN IF NOT EXISTS NoAnexarDocumentacionArt66ImporteMonedaFacturacion2 TEXT NULL, ADD COLUMN IF NOT EXISTS NoAnexarDocumentacionArt66ConceptoCargo2 TEXT NULL, ADD COLUMN IF NOT EXISTS NoAnexarDocumentacionArt66No3 TEXT NULL,
  ADD COLUMN IF NOT EXISTS NoAnexarDocumentacionArt66Mercancia3 TEXT NULL, ADD COLUMN IF NOT EXISTS NoAnexarDocumentacionArt66FacturaDocumentosComerciales3 TEXT NULL, ADD COLUMN IF NOT EXISTS NoAnexarDocumentacionArt66ImporteMonedaFacturacion3 TEXT NULL,
  ADD COLUMN IF NOT EXISTS NoAnexarDocumentacionArt66ConceptoCargo3 TEXT NULL, ADD COLUMN IF NOT EXISTS PrecioPagadoComprendeImporteConceptosArt65 TINYINT(1) NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS NoPrecioPagadoComprendeImporteConceptosArt65 TINYINT(1) NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS AcompanarFacturasOtrosDocumentosManifestacionValor TINYINT(1) NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS NoAcompanarFacturasOtrosDocumentosManifestacionValor TINYINT(1) NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS SiAnexaDocumentacionArt65 TINYINT(1) NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS SiAnexaDocumentacionArt65NumerarAnexosYRelacionarlos1 TEXT NULL, ADD COLUMN IF NOT EXISTS SiAnexaDocumentacionArt65ConceptosPrevistosArt65_1 TEXT NULL, ADD COLUMN IF NOT EXISTS SiAnexaDocumentacionArt65NumerarAnexosYRelacionarlos2 TEXT NULL,
  ADD COLUMN IF NOT EXISTS SiAnexaDocumentacionArt65ConceptosPrevistosArt65_2 TEXT NULL, ADD COLUMN IF NOT EXISTS SiAnexaDocumentacionArt65NumerarAnexosYRelacionarlos3 TEXT NULL, ADD COLUMN IF NOT EXISTS SiAnexaDocumentacionArt65ConceptosPrevistosArt65_3 TEXT NULL,
  ADD COLUMN IF NOT EXISTS NoAnexaDocumentacionArt65 TINYINT(1) NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS NoAnexaDocumentacionArt65No1 TEXT NULL, ADD COLUMN IF NOT EXISTS NoAnexaDocumentacionArt65Mercancia1 TEXT NULL,
  ADD COLUMN IF NOT EXISTS NoAnexaDocumentacionArt65Factura1 TEXT NULL, ADD COLUMN IF NOT EXISTS NoAnexaDocumentacionArt65ImporteMoneda1 TEXT NULL, ADD COLUMN IF NOT EXISTS NoAnexaDocumentacionArt65ConceptoCargo1 TEXT NULL,
  ADD COLUMN IF NOT EXISTS NoAnexaDocumentacionArt65No2 TEXT NULL, ADD COLUMN IF NOT EXISTS NoAnexaDocumentacionArt65Mercancia2 TEXT NULL, ADD COLUMN IF NOT EXISTS NoAnexaDocumentacionArt65Factura2 TEXT NULL,
  ADD COLUMN IF NOT EXISTS NoAnexaDocumentacionArt65ImporteMoneda2 TEXT NULL, ADD COLUMN IF NOT EXISTS NoAnexaDocumentacionArt65ConceptoCargo2 TEXT NULL, ADD COLUMN IF NOT EXISTS NoAnexaDocumentacionArt65No3 TEXT NULL,
  ADD COLUMN IF NOT EXISTS NoAnexaDocumentacionArt65Mercancia3 TEXT NULL, ADD COLUMN IF NOT EXISTS NoAnexaDocumentacionArt65Factura3 TEXT NULL, ADD COLUMN IF NOT EXISTS NoAnexaDocumentacionArt65ImporteMoneda3 TEXT NULL,
  ADD COLUMN IF NOT EXISTS NoAnexaDocumentacionArt65ConceptoCargo3 TEXT NULL, ADD COLUMN IF NOT EXISTS BaseGravableCompraventaExportacionTerritorioNacional TINYINT(1) NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS NoBaseGravableCompraventaExportacionTerritorioNacional TINYINT(1) NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS NumerarAnexosYRelacionarlosArt67y71 TEXT NULL, ADD COLUMN IF NOT EXISTS MotivoArt67y71 TEXT NULL, ADD COLUMN IF NOT EXISTS MercanciasArt67y71 TEXT NULL,
  ADD COLUMN IF NOT EXISTS ValorDeterminadoArt67y71 TEXT NULL, ADD COLUMN IF NOT EXISTS MetodoValorArt67y71 TEXT NULL, ADD COLUMN IF NOT EXISTS DocumentosValorAduana TINYINT(1) NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS NoDocumentosValorAduana TINYINT(1) NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS NoDesignadoDocumentoAnexado TEXT NULL, ADD COLUMN IF NOT EXISTS MercanciaRelaciona TEXT NULL,
  ADD COLUMN IF NOT EXISTS ValorDeterminadoProvisional TINYINT(1) NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS NoValorDeterminadoProvisional TINYINT(1) NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS AnexaDocumentacionConstaValorMercancia TINYINT(1) NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS NoAnexaDocumentacionConstaValorMercancia TINYINT(1) NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS TipoMercancia1 TEXT NULL, ADD COLUMN IF NOT EXISTS ValorProvisional1 TEXT NULL,
  ADD COLUMN IF NOT EXISTS TipoMercancia2 TEXT NULL, ADD COLUMN IF NOT EXISTS ValorProvisional2 TEXT NULL, ADD COLUMN IF NOT EXISTS TipoMercancia3 TEXT NULL,
  ADD COLUMN IF NOT EXISTS ValorProvisional3 TEXT NULL, ADD COLUMN IF NOT EXISTS PorOperacion TINYINT(1) NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS PorPeriodoSeisMeses TINYINT(1) NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS RepresentanteLegalRFC TEXT NULL, ADD COLUMN IF NOT EXISTS RepresentanteLegalFecha DATETIME NULL, ADD COLUMN IF NOT EXISTS RepresentanteLegalNombre TEXT NULL,
  ADD COLUMN IF NOT EXISTS ProveedorCalle TEXT NULL, ADD COLUMN IF NOT EXISTS ProveedorNumInt TEXT NULL, ADD COLUMN IF NOT EXISTS ProveedorNumExt TEXT NULL,
  ADD COLUMN IF NOT EXISTS ProveedorIdCiudad INT NULL, ADD COLUMN IF NOT EXISTS ProveedorCP TEXT NULL, ADD COLUMN IF NOT EXISTS ProveedorIdEstado INT NULL,
  ADD COLUMN IF NOT EXISTS ProveedorIdPais INT NULL, ADD COLUMN IF NOT EXISTS ProveedorTelefono TEXT NULL, ADD COLUMN IF NOT EXISTS ProveedorEmail TEXT NULL;
CREATE TABLE IF NOT EXISTS ST_ManifestacionValorFacturas (
  IdManifestacionValorFacturas INT AUTO_INCREMENT PRIMARY KEY,
  IdManifestacionValor INT NOT NULL,
  IdProveedor INT NULL,
  IdFactura INT NOT NULL,
  NumeroFactura VARCHAR(50) NULL,
  FechaFactura DATETIME NULL
);
CREATE TABLE IF NOT EXISTS ST_ManifestacionValorTotal (
  IdManifestacionValorTotal INT AUTO_INCREMENT PRIMARY KEY,
  IdManifestacionValor INT NOT NULL,
  IdProveedor INT NULL,
  Total DECIMAL(18,4) NOT NULL DEFAULT 0,
  TotalLetra VARCHAR(500) NULL,
  IdMoneda INT NULL
);

-- SAAI M3 files imported (TransferenciaSAAIM3, clsPrepedimento's SAAI M3 operations): a file's pedimento (500/501/506/
-- 511/701) is stored or updated in GT_Prepedimento, its invoices (505) linked, its identifiers (507/554), rates (509/556),
-- contributions (510/557) and differences (702) kept, its partidas (551, 558 observations) stored with a pedimento line
-- each, its discharges (512) in GT_PrepedimentoDescargo, its guides (503), transport (502), containers (504) and seals (516).
-- The partidas' observations and the containers' type are kept beside the shared tables' columns
ALTER TABLE GT_PartidasXPedimentoSAAIM3 ADD COLUMN IF NOT EXISTS Observaciones VARCHAR(1000) NULL;
ALTER TABLE GT_ContenedoresXPedimento ADD COLUMN IF NOT EXISTS TipoContenedor VARCHAR(5) NULL;
-- the file's transport data (502: carrier, its country, the vehicle's id, packages) and the seals of its vehicles (516)
CREATE TABLE IF NOT EXISTS SAAIM3_502_DatosTransporte (
  IdR502 INT AUTO_INCREMENT PRIMARY KEY,
  IdPrepedimento INT NOT NULL,
  NumeroPedimento VARCHAR(20) NULL,
  RFC VARCHAR(13) NULL,
  Curp VARCHAR(18) NULL,
  RazonSocial VARCHAR(250) NULL,
  Pais VARCHAR(3) NULL,
  IdentificacionTransporte VARCHAR(50) NULL,
  TotalBultos DECIMAL(18,2) NOT NULL DEFAULT 0,
  DomicilioTransportista VARCHAR(500) NULL
);
CREATE TABLE IF NOT EXISTS SAAIM3_516_Candados (
  IdR516 INT AUTO_INCREMENT PRIMARY KEY,
  IdPrepedimento INT NOT NULL,
  NumeroPedimento VARCHAR(20) NULL,
  IdentificadorTransporte VARCHAR(50) NULL,
  Seal VARCHAR(50) NULL
);
-- the fractions a SAAI M3 file's partida added to the catalogue, and the pedimento that added them (Automatic): the import
-- raises the business event of each one not yet notified (FraccionBLL.TriggerImportExportFormHTSCodeAutomaticallyCreated)
CREATE TABLE IF NOT EXISTS GT_FraccionesXCreador (
  IdFraccionesXCreador INT AUTO_INCREMENT PRIMARY KEY,
  IdFraccion INT NOT NULL,
  IdPrepedimento INT NULL,
  Automatic TINYINT(1) NOT NULL DEFAULT 1,
  Notified TINYINT(1) NOT NULL DEFAULT 0,
  CreationDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);
-- the differences of contributions a rectification declares (702)
CREATE TABLE IF NOT EXISTS GT_DiferenciasContribucionXPedimentoSAAIM3 (
  IdDiferenciaContribucion INT AUTO_INCREMENT PRIMARY KEY,
  IdPrepedimento INT NOT NULL,
  IdCuota INT NULL,
  Contribucion VARCHAR(10) NULL,
  FormaPago VARCHAR(10) NULL,
  Importe DECIMAL(18,2) NOT NULL DEFAULT 0
);

DELIMITER //
-- clsPrepedimento.InsertarPedimentoSAAIM3: the pedimento of a 501 record (with its 506 dates, 511 observations and, for a
-- rectification, its 701 original): its patent (GT_PATENTES), clave (GT_ClavesPedimento), aduanas (catalogue 44),
-- transports (catalogue 3) and goods' destination (catalogue 24101, by its SAT code) looked up by their codes, the
-- importer/exporter's RFC and the broker's CURP as the file declares them (EntidadOperacionRFC, AgenteAduanalCurp); a pedimento
-- of that number, patent, aduana, company and operation is updated (PedimentoNuevo False; the rates, contributions,
-- identifiers, guides, transport, containers and seals an earlier file gave are dropped, the file gives them again), else
-- one is added (True). Mensaje names what was not found. It also keeps the tracking number, the 501's billing RFC
-- (RFCFacturacion, and the broker's billing RFC of that number, IdRFCFacturacionXAduana, Prepedimento's list) and its
-- decrementables (GT_DecrementablesXPrepedimento, in pesos at the file's rate: the Decrementables page and the 501 written
-- again read them), and logs the file (archivo) in the company's transfers log (ConsultaBitacoraTransferencias, SAAIM3)
CREATE OR REPLACE PROCEDURE GT_AplicarPedimentoSAAIM3(IN idEntidadOperacion INT, IN idEntidadDespacho INT,
  IN numeroPedimento VARCHAR(20), IN patente VARCHAR(4), IN aduanaDespacho VARCHAR(3), IN tipoOperacion VARCHAR(2),
  IN aduanaES VARCHAR(3), IN rfcEntidadOperacion VARCHAR(13), IN curpAgenteAduanal VARCHAR(18), IN tipoCambio DECIMAL(18,6),
  IN fletes INT, IN seguros INT, IN embalajes INT, IN otrosIncrementables INT, IN pesoBruto DECIMAL(18,4),
  IN transporteEntrada VARCHAR(5), IN transporteArribo VARCHAR(5), IN transporteSalida VARCHAR(5), IN destinoOrigen VARCHAR(5),
  IN archivo VARCHAR(250), IN login VARCHAR(50), IN idCompania INT, IN fechaPresentacion VARCHAR(8), IN fechaPago VARCHAR(8),
  IN observaciones VARCHAR(500), IN clavePedimento VARCHAR(3), IN referencia VARCHAR(50), IN rectificacion TINYINT,
  IN numeroPedimentoOriginal VARCHAR(20), IN patenteOriginal VARCHAR(4), IN aduanaDespachoOriginal VARCHAR(3),
  IN fechaPagoRectificacion VARCHAR(8), IN trackingNumber VARCHAR(50), IN RFCFacturacion VARCHAR(13),
  IN DecrementablesXFletes DECIMAL(18,2), IN DecrementablesXSeguros DECIMAL(18,2), IN DecrementablesXCarga DECIMAL(18,2),
  IN DecrementablesXDescarga DECIMAL(18,2), IN OtrosDecrementables DECIMAL(18,2))
proc: BEGIN
  DECLARE vIdPatente INT;
  DECLARE vIdClave INT;
  DECLARE vIdAduana INT;
  DECLARE vIdAduanaES INT;
  DECLARE vIdPais INT;
  DECLARE vIdOriginal INT;
  DECLARE vIdPrepedimento INT;
  DECLARE vFechaPago DATETIME;
  DECLARE vFechaEntrada DATETIME;
  DECLARE vIdRFCFacturacion INT;
  SELECT MAX(t.IdPatente) INTO vIdPatente FROM GT_PATENTES t
    WHERE t.Numero = patente AND t.Activo = 1 AND (t.IdCompany IS NULL OR t.IdCompany = idCompania);
  IF vIdPatente IS NULL THEN
    SELECT 'ErrorPatente' AS Mensaje, 0 AS IdPrepedimento, 0 AS IdPaisOperacion, 'False' AS PedimentoNuevo;
    LEAVE proc;
  END IF;
  SELECT k.IdClave INTO vIdClave FROM GT_ClavesPedimento k WHERE k.Clave = clavePedimento AND k.Activo = 1
    ORDER BY k.IdPais IS NULL, k.IdClave LIMIT 1;
  IF vIdClave IS NULL OR numeroPedimento IS NULL OR numeroPedimento NOT REGEXP '^[0-9]{7}$' THEN
    SELECT 'ErrorPedimento' AS Mensaje, 0 AS IdPrepedimento, 0 AS IdPaisOperacion, 'False' AS PedimentoNuevo;
    LEAVE proc;
  END IF;
  SELECT MAX(c.IdCatalogo) INTO vIdAduana FROM GT_CATALOGOS c WHERE c.IdDominio = 44 AND c.StringVar1 = aduanaDespacho;
  SELECT MAX(c.IdCatalogo) INTO vIdAduanaES FROM GT_CATALOGOS c WHERE c.IdDominio = 44 AND c.StringVar1 = aduanaES;
  SELECT COALESCE(MAX(e.IdPais), 1) INTO vIdPais FROM GT_ENTIDADES e WHERE e.IdEntidad = idCompania;
  IF rectificacion = 1 THEN
    SELECT MIN(o.IdPrepedimento) INTO vIdOriginal FROM GT_Prepedimento o
      WHERE o.NumeroPedimento = numeroPedimentoOriginal AND o.Patente = patenteOriginal
        AND (o.ClaveAduana = aduanaDespachoOriginal OR LEFT(o.ClaveAduana, 2) = LEFT(aduanaDespachoOriginal, 2))
        AND o.IdCompany = idCompania;
    IF vIdOriginal IS NULL THEN
      SELECT 'ErrorPedimentoOriginal' AS Mensaje, 0 AS IdPrepedimento, 0 AS IdPaisOperacion, 'False' AS PedimentoNuevo;
      LEAVE proc;
    END IF;
  END IF;
  SET vFechaPago = COALESCE(STR_TO_DATE(NULLIF(IF(rectificacion = 1, fechaPagoRectificacion, fechaPago), ''), '%Y%m%d'),
                            STR_TO_DATE(NULLIF(fechaPago, ''), '%Y%m%d'), NOW());
  SET vFechaEntrada = STR_TO_DATE(NULLIF(fechaPresentacion, ''), '%Y%m%d');
  SELECT MIN(r.IdRFCFacturacionXAduana) INTO vIdRFCFacturacion FROM GT_RFCFacturacionXAduana r
    WHERE r.Activo = 1 AND r.RFCFacturacion = NULLIF(RFCFacturacion, '') AND (r.IdCompania IS NULL OR r.IdCompania = idCompania)
      AND (r.IdEntidad = idEntidadDespacho OR r.IdEntidadesXPatente IN (SELECT x.IdEntidadesXPatente FROM GT_EntidadesXPatente x
                                                                        WHERE x.IdPatente = vIdPatente AND x.IdEntidad = idEntidadDespacho));
  SELECT MIN(p.IdPrepedimento) INTO vIdPrepedimento FROM GT_Prepedimento p
    WHERE p.NumeroPedimento = numeroPedimento AND p.Patente = patente AND p.ClaveAduana = aduanaDespacho
      AND p.IdCompany = idCompania AND p.TipoOperacion = CAST(tipoOperacion AS INT) AND COALESCE(p.Estatus, '') <> 'E';
  IF vIdPrepedimento IS NULL THEN
    INSERT INTO GT_Prepedimento (IdCompany, TipoOperacion, IdClavePedimento, IdPrepedimentoRectificado, Rectificacion,
        FechaPresentacion, FechaPago, FechaOriginal, NumeroPedimento, IdAduanaDespacho, ClaveAduana, IdPatente, Patente,
        FechaEntrada, Referencia, IdEntidadDespacho, Activo, CreatedBy, IdEntidadOperacion, TipoCambio, MultiUbicacion,
        IdTransporteEntrada, IdTransporteArribo, IdTransporteSalida, IdAduanaES, PesoBruto, Fletes, Seguros, Embalajes,
        OtrosIncrementables, Observaciones, Login, CreationDate, IdDestinoOrigen, EntidadOperacionRFC, AgenteAduanalCurp,
        TrackingNumber, RFCFacturacion, IdRFCFacturacionXAduana)
      VALUES (idCompania, CAST(tipoOperacion AS INT), vIdClave, vIdOriginal, COALESCE(rectificacion, 0),
        COALESCE(vFechaEntrada, vFechaPago), vFechaPago, NULL, numeroPedimento, vIdAduana, aduanaDespacho, vIdPatente, patente,
        vFechaEntrada, NULLIF(referencia, ''), idEntidadDespacho, 1, 'S', idEntidadOperacion, tipoCambio, 0,
        (SELECT MIN(c.IdCatalogo) FROM GT_CATALOGOS c WHERE c.IdDominio = 3 AND c.StringVar1 = transporteEntrada),
        (SELECT MIN(c.IdCatalogo) FROM GT_CATALOGOS c WHERE c.IdDominio = 3 AND c.StringVar1 = transporteArribo),
        (SELECT MIN(c.IdCatalogo) FROM GT_CATALOGOS c WHERE c.IdDominio = 3 AND c.StringVar1 = transporteSalida),
        vIdAduanaES, pesoBruto, fletes, seguros, embalajes, otrosIncrementables, NULLIF(observaciones, ''), login, NOW(),
        (SELECT MIN(c.IdCatalogo) FROM GT_CATALOGOS c WHERE c.IdDominio = 24101 AND c.Codigo = destinoOrigen),
        NULLIF(rfcEntidadOperacion, ''), NULLIF(curpAgenteAduanal, ''),
        NULLIF(trackingNumber, ''), NULLIF(RFCFacturacion, ''), vIdRFCFacturacion);
    SET vIdPrepedimento = LAST_INSERT_ID();
    SELECT '' AS Mensaje, vIdPrepedimento AS IdPrepedimento, vIdPais AS IdPaisOperacion, 'True' AS PedimentoNuevo;
  ELSE
    UPDATE GT_Prepedimento g SET g.IdClavePedimento = vIdClave, g.IdPrepedimentoRectificado = COALESCE(vIdOriginal, g.IdPrepedimentoRectificado),
        g.Rectificacion = COALESCE(rectificacion, g.Rectificacion), g.FechaPago = vFechaPago,
        g.FechaPresentacion = COALESCE(vFechaEntrada, g.FechaPresentacion), g.FechaEntrada = COALESCE(vFechaEntrada, g.FechaEntrada),
        g.IdAduanaDespacho = COALESCE(vIdAduana, g.IdAduanaDespacho), g.IdPatente = vIdPatente,
        g.Referencia = COALESCE(NULLIF(referencia, ''), g.Referencia), g.IdEntidadDespacho = idEntidadDespacho,
        g.TipoCambio = tipoCambio, g.IdAduanaES = COALESCE(vIdAduanaES, g.IdAduanaES), g.PesoBruto = pesoBruto,
        g.Fletes = fletes, g.Seguros = seguros, g.Embalajes = embalajes, g.OtrosIncrementables = otrosIncrementables,
        g.Observaciones = COALESCE(NULLIF(observaciones, ''), g.Observaciones),
        g.IdDestinoOrigen = COALESCE((SELECT MIN(c.IdCatalogo) FROM GT_CATALOGOS c WHERE c.IdDominio = 24101 AND c.Codigo = destinoOrigen), g.IdDestinoOrigen),
        g.EntidadOperacionRFC = COALESCE(NULLIF(rfcEntidadOperacion, ''), g.EntidadOperacionRFC),
        g.AgenteAduanalCurp = COALESCE(NULLIF(curpAgenteAduanal, ''), g.AgenteAduanalCurp),
        g.TrackingNumber = COALESCE(NULLIF(trackingNumber, ''), g.TrackingNumber),
        g.RFCFacturacion = COALESCE(NULLIF(RFCFacturacion, ''), g.RFCFacturacion),
        g.IdRFCFacturacionXAduana = IF(NULLIF(RFCFacturacion, '') IS NULL, g.IdRFCFacturacionXAduana, vIdRFCFacturacion)
      WHERE g.IdPrepedimento = vIdPrepedimento;
    -- what the file gives again replaces what an earlier file gave
    DELETE FROM GT_TasasXPedimentoSAAIM3 WHERE IdPrepedimento = vIdPrepedimento;
    DELETE FROM GT_ContribucionesXPedimentoSAAIM3 WHERE IdPrepedimento = vIdPrepedimento;
    DELETE FROM GT_DiferenciasContribucionXPedimentoSAAIM3 WHERE IdPrepedimento = vIdPrepedimento;
    DELETE FROM GT_IdentificadoresXPedimento WHERE IdPrepedimento = vIdPrepedimento AND Origen = 'S';
    DELETE FROM GT_GuiasXPedimento WHERE IdPrepedimento = vIdPrepedimento;
    DELETE FROM GT_ContenedoresXPedimento WHERE IdPrepedimento = vIdPrepedimento;
    DELETE FROM SAAIM3_502_DatosTransporte WHERE IdPrepedimento = vIdPrepedimento;
    DELETE FROM SAAIM3_516_Candados WHERE IdPrepedimento = vIdPrepedimento;
    SELECT '' AS Mensaje, vIdPrepedimento AS IdPrepedimento, vIdPais AS IdPaisOperacion, 'False' AS PedimentoNuevo;
  END IF;
  -- the 501's decrementables (pesos, MXN at the file's rate), when the file gives them, replace the pedimento's
  IF COALESCE(DecrementablesXFletes, DecrementablesXSeguros, DecrementablesXCarga, DecrementablesXDescarga, OtrosDecrementables) IS NOT NULL THEN
    DELETE FROM GT_DecrementablesXPrepedimento WHERE IdPrepedimento = vIdPrepedimento;
    INSERT INTO GT_DecrementablesXPrepedimento (IdPrepedimento, DecrementablesXFletes, DecrementablesXSeguros, DecrementablesXCarga,
        DecrementablesXDescarga, OtrosDecrementables, Fecha, IdMoneda, FactorMoneda)
      VALUES (vIdPrepedimento, DecrementablesXFletes, DecrementablesXSeguros, DecrementablesXCarga, DecrementablesXDescarga,
        OtrosDecrementables, vFechaPago, (SELECT MIN(m.IdCatalog) FROM CatCurrency m WHERE m.CodigoISO3 = 'MXN'),
        COALESCE(ROUND(1 / NULLIF(tipoCambio, 0), 8), 1));
  END IF;
  INSERT INTO GT_BitacoraTransferencias (IdCompania, Fecha, Usuario, Archivo, Tipo, Pedimento)
    VALUES (idCompania, NOW(), COALESCE(login, ''), COALESCE(archivo, ''), 'SAAIM3',
            CONCAT_WS(' ', DATE_FORMAT(vFechaPago, '%y'), LEFT(aduanaDespacho, 2), patente, numeroPedimento));
END //

-- clsPrepedimento.InsertarFacturaPedimentoSAAIM3: a 505 invoice of the pedimento: the company's invoice of that number
-- whose supplier (import) or customer (export) has the RFC given is linked to the pedimento (idFactura 0: none such),
-- the link keeping the invoice as the 505 declares it (date, incoterm, values, currency factor, name, country, company RFC);
-- Mensaje ErrorIdMoneda when the currency's ISO code is not in the catalogue
CREATE OR REPLACE PROCEDURE GT_InsertarFacturaPedimentoSAAIM3(IN idCompania INT, IN idPrepedimento INT,
  IN numeroFactura VARCHAR(50), IN fecha VARCHAR(8), IN incoterm VARCHAR(5), IN moneda VARCHAR(3), IN valorFactura DECIMAL(18,4),
  IN factorMoneda DECIMAL(18,8), IN valorUSD DECIMAL(18,4), IN rfcProveedorCliente VARCHAR(13), IN razonSocial VARCHAR(250),
  IN idPaisOperacion INT, IN RFCCompania VARCHAR(13))
proc: BEGIN
  DECLARE vIdMoneda INT;
  DECLARE vIdFactura INT;
  SELECT MIN(m.IdCatalog) INTO vIdMoneda FROM catcurrency m WHERE m.CodigoISO3 = moneda OR m.CodigoISO2 = moneda;
  IF vIdMoneda IS NULL THEN
    SELECT 0 AS idFactura, 'ErrorIdMoneda' AS Mensaje;
    LEAVE proc;
  END IF;
  SELECT MIN(f.IdFactura) INTO vIdFactura FROM Factura f
    LEFT JOIN GT_ENTIDADES s ON s.IdEntidad = f.IdProveedor
    LEFT JOIN GT_ENTIDADES c ON c.IdEntidad = f.IdCliente
  WHERE f.IdCompania = idCompania AND (f.NumeroFactura = numeroFactura OR f.EDocument = numeroFactura)
    AND (s.RFC = rfcProveedorCliente OR c.RFC = rfcProveedorCliente);
  IF vIdFactura IS NOT NULL AND NOT EXISTS (SELECT 1 FROM FacturaXPedimento x WHERE x.IdFactura = vIdFactura AND x.IdPrepedimento = idPrepedimento) THEN
    INSERT INTO FacturaXPedimento (IdFactura, IdPrepedimento) VALUES (vIdFactura, idPrepedimento);
  END IF;
  UPDATE FacturaXPedimento x SET x.FechaFactura = STR_TO_DATE(NULLIF(NULLIF(fecha, ''), '19000101'), '%Y%m%d'),
      x.Incoterm = NULLIF(incoterm, ''), x.ValorFactura = valorFactura, x.FactorMoneda = factorMoneda, x.ValorUSD = valorUSD,
      x.RazonSocial = NULLIF(razonSocial, ''), x.IdPaisOperacion = idPaisOperacion, x.RFCCompania = NULLIF(RFCCompania, '')
    WHERE x.IdFactura = vIdFactura AND x.IdPrepedimento = idPrepedimento;
  SELECT COALESCE(vIdFactura, 0) AS idFactura, '' AS Mensaje;
END //



-- clsPrepedimento.InsertarDiferenciasContribucionXPedimentoSAAIM3: a 702 difference of a contribution (its rate of the
-- pedimento's country, else of none)
CREATE OR REPLACE PROCEDURE GT_InsertarDiferenciasContribucionXPedimentoSAAIM3(IN idPrepedimento INT, IN contribucion VARCHAR(10),
  IN formaPago VARCHAR(10), IN importe DECIMAL(18,2), IN idPaisOperacion INT)
BEGIN
  INSERT INTO GT_DiferenciasContribucionXPedimentoSAAIM3 (IdPrepedimento, IdCuota, Contribucion, FormaPago, Importe)
  VALUES (idPrepedimento, (SELECT q.IdCuota FROM GT_Cuotas q WHERE (q.CodigoNumerico = contribucion OR q.IdCuota = contribucion)
            AND (q.IdPais IS NULL OR q.IdPais = idPaisOperacion) ORDER BY q.IdPais IS NULL, q.IdCuota LIMIT 1),
          contribucion, formaPago, importe);
END //
-- PedimentoBLL.CalcularContribuciones of an R1 rectification (clsPrepedimento.InsertaDiferenciasContribucionXPedimentoSAAIM3):
-- by contribution and payment form, what the rectification pays beyond (or below) the pedimento it rectifies
CREATE OR REPLACE PROCEDURE GT_InsertaDiferenciasContribucionesXPedimentoSAAIM3(IN IdPrepedimentoRectificacion INT, IN IdPrepedimentoOriginal INT)
BEGIN
  DELETE FROM GT_DiferenciasContribucionXPedimentoSAAIM3 WHERE IdPrepedimento = IdPrepedimentoRectificacion;
  INSERT INTO GT_DiferenciasContribucionXPedimentoSAAIM3 (IdPrepedimento, IdCuota, Contribucion, FormaPago, Importe)
  SELECT IdPrepedimentoRectificacion, x.IdCuota, MIN(q.Clave), CAST(x.IdFormaPago AS CHAR), SUM(x.Importe)
  FROM (SELECT c.IdCuota, c.IdFormaPago, c.Importe FROM GT_ContribucionesXPedimentoSAAIM3 c WHERE c.IdPrepedimento = IdPrepedimentoRectificacion
        UNION ALL
        SELECT c.IdCuota, c.IdFormaPago, -c.Importe FROM GT_ContribucionesXPedimentoSAAIM3 c WHERE c.IdPrepedimento = IdPrepedimentoOriginal) x
    LEFT JOIN GT_Cuotas q ON q.IdCuota = x.IdCuota
  GROUP BY x.IdCuota, x.IdFormaPago HAVING SUM(x.Importe) <> 0;
END //

-- clsPrepedimento.InsertaPartidaSAAIM3: a 551 partida of the pedimento (a partida of that number is replaced): its
-- fraction, valuation method, countries (catalogue 1 by their 3-letter code) and units (Annex 22, catalogue 34 by
-- code); a fraction not in the catalogue is added to it (GT_FraccionesXCreador); Mensaje ErrorUnidadDeMedidaUMC/UMT when
-- a unit is not in the catalogue
CREATE OR REPLACE PROCEDURE GT_InsertarPartidaXPedimentoSAAIM3(IN idPrepedimento INT, IN numeroPartida INT,
  IN fraccion VARCHAR(10), IN descripcion VARCHAR(250), IN subdivision INT, IN vinculacion INT, IN metodoValoracion VARCHAR(5),
  IN umc VARCHAR(5), IN cantidadUMC DECIMAL(18,4), IN umt VARCHAR(5), IN cantidadUMT DECIMAL(18,4),
  IN paisVendedorComprador VARCHAR(3), IN paisOrigenDestino VARCHAR(3), IN valorAduana DECIMAL(18,2), IN valorUSD DECIMAL(18,2),
  IN valorComercial DECIMAL(18,2), IN precioUnitario DECIMAL(18,6), IN valorAgregado DECIMAL(18,2))
proc: BEGIN
  DECLARE vIdUMC INT;
  DECLARE vIdUMT INT;
  DECLARE vIdPartida INT;
  SELECT MIN(c.IdCatalogo) INTO vIdUMC FROM GT_CATALOGOS c WHERE c.IdDominio = 10330 AND c.Codigo = umc AND c.Activo = 1;
  SELECT MIN(c.IdCatalogo) INTO vIdUMT FROM GT_CATALOGOS c WHERE c.IdDominio = 10330 AND c.Codigo = umt AND c.Activo = 1;
  IF vIdUMT IS NULL THEN
    SELECT 0 AS IdPartida, 0 AS IdUMT, 'ErrorUnidadDeMedidaUMT' AS Mensaje;
    LEAVE proc;
  END IF;
  IF vIdUMC IS NULL THEN
    SELECT 0 AS IdPartida, vIdUMT AS IdUMT, 'ErrorUnidadDeMedidaUMC' AS Mensaje;
    LEAVE proc;
  END IF;
  IF NOT EXISTS (SELECT 1 FROM GT_Fracciones f WHERE f.Fraccion = fraccion) THEN
    INSERT INTO GT_Fracciones (IdPais, Fraccion, Descripcion, IdUMT, Arancel, Activo) VALUES (193, fraccion, descripcion, vIdUMT, 0, 1);
    INSERT INTO GT_FraccionesXCreador (IdFraccion, IdPrepedimento, Automatic, Notified) VALUES (LAST_INSERT_ID(), idPrepedimento, 1, 0);
  END IF;
  SELECT MIN(x.IdPartida) INTO vIdPartida FROM GT_PartidasXPedimentoSAAIM3 x
    WHERE x.IdPrepedimento = idPrepedimento AND x.NumeroPartida = numeroPartida;
  IF vIdPartida IS NULL THEN
    INSERT INTO GT_PartidasXPedimentoSAAIM3 (IdPrepedimento, NumeroPartida) VALUES (idPrepedimento, numeroPartida);
    SET vIdPartida = LAST_INSERT_ID();
  END IF;
  UPDATE GT_PartidasXPedimentoSAAIM3 x SET x.Fraccion = fraccion, x.Descripcion = descripcion,
      x.IdFraccion = (SELECT MIN(f.IdFraccion) FROM GT_Fracciones f WHERE f.Fraccion = fraccion),
      x.Subdivision = subdivision, x.Vinculacion = vinculacion,
      x.IdMetodoValoracion = (SELECT MIN(c.IdCatalogo) FROM GT_CATALOGOS c WHERE c.IdDominio = 10303 AND c.Codigo = metodoValoracion),
      x.IdPaisVendedorComprador = (SELECT MIN(c.IdCatalogo) FROM GT_CATALOGOS c WHERE c.IdDominio = 1 AND (c.StringVar1 = paisVendedorComprador OR c.Codigo = paisVendedorComprador)),
      x.IdPaisOrigenDestino = (SELECT MIN(c.IdCatalogo) FROM GT_CATALOGOS c WHERE c.IdDominio = 1 AND (c.StringVar1 = paisOrigenDestino OR c.Codigo = paisOrigenDestino)),
      x.CantidadUMC = cantidadUMC, x.IdUMC = vIdUMC, x.CantidadUMT = cantidadUMT, x.IdUMT = vIdUMT,
      x.PrecioUnitario = precioUnitario, x.ValorComercial = valorComercial, x.ValorUSD = valorUSD,
      x.ValorAduana = valorAduana, x.ValorAgregado = COALESCE(valorAgregado, 0)
    WHERE x.IdPartida = vIdPartida;
  SELECT vIdPartida AS IdPartida, vIdUMT AS IdUMT, '' AS Mensaje;
END //

-- clsPrepedimento.ActualizarPartidaSAAIM3: a partida's observations (its 558 records)
CREATE OR REPLACE PROCEDURE GT_ActualizarPartidaSAAIM3(IN idPartida INT, IN observaciones VARCHAR(1000))
BEGIN
  UPDATE GT_PartidasXPedimentoSAAIM3 x SET x.Observaciones = NULLIF(observaciones, '') WHERE x.IdPartida = idPartida;
END //

-- clsPrepedimento.InsertarIdentificadorXPedimentoSAAIM3: an identifier of the pedimento (507) or of a partida (554), from
-- the file (origen S), its catalogue key of the pedimento's country (else of none); one already there with that key and
-- first complement is not repeated (actDetalles, whether the pedimento is new, is not read: GT_AplicarPedimentoSAAIM3
-- already dropped the file's identifiers of a pedimento loaded again)
CREATE OR REPLACE PROCEDURE GT_InsertarIdentificadorXPedimentoSAAIM3(IN idPrepedimento INT, IN idPartida INT,
  IN identificador VARCHAR(3), IN complemento1 VARCHAR(50), IN complemento2 VARCHAR(50), IN idPaisOperacion INT,
  IN actDetalles TINYINT, IN complemento3 VARCHAR(50), IN origen CHAR(1))
BEGIN
  IF NOT EXISTS (SELECT 1 FROM GT_IdentificadoresXPedimento x WHERE x.IdPrepedimento = idPrepedimento
      AND x.IdPartida <=> idPartida AND x.Identificador = identificador AND x.Complemento1 <=> NULLIF(complemento1, '')) THEN
    INSERT INTO GT_IdentificadoresXPedimento (IdPrepedimento, IdPartida, Identificador, Complemento1, Complemento2, Complemento3,
        IdIdentificador, Origen)
      VALUES (idPrepedimento, idPartida, identificador, NULLIF(complemento1, ''), NULLIF(complemento2, ''), NULLIF(complemento3, ''),
        (SELECT i.IdIdentificador FROM GT_Identificadores i WHERE i.Clave = identificador
          AND (i.IdPais IS NULL OR i.IdPais = idPaisOperacion) ORDER BY i.IdPais IS NULL, i.IdIdentificador LIMIT 1), COALESCE(origen, 'S'));
  END IF;
END //

-- clsPrepedimento.AplicarDetallePrepedimento (SAAI M3, no traffic): each partida of the pedimento takes as its pedimento
-- lines the lines of the pedimento's invoices (FacturaXPedimento, its 505 records) of the partida's fraction that are on
-- no pedimento line yet; a partida none fits stays to be linked by hand (Prepedimento)
CREATE OR REPLACE PROCEDURE GT_AplicarDetallePrepedimentoSAAIM(IN IdPrepedimento INT)
BEGIN
  INSERT INTO GT_DetallePrepedimento (IdPrepedimento, NumeroPartida, IdPartida, IdDetalleFactura, NumeroFactura, FechaFactura,
      IdParte, Descripcion, Fraccion, Cantidad, CantidadUMT, SaldoActual, PrecioUnitario, ValorDolares, ValorComercial, ValorAduana)
    SELECT x.IdPrepedimento, x.NumeroPartida, x.IdPartida, d.IdDetalleFactura, f.NumeroFactura, f.FechaFactura, d.IdParte,
           COALESCE(d.Descripcion, x.Descripcion), x.Fraccion, d.CantidadUMC,
           IF(x.CantidadUMC > 0, d.CantidadUMC * x.CantidadUMT / x.CantidadUMC, 0), d.CantidadUMC, d.PrecioUnitario,
           COALESCE(d.Total, d.Importe, 0) * COALESCE(f.FactorMoneda, 1), COALESCE(d.Total, d.Importe, 0), 0
    FROM GT_PartidasXPedimentoSAAIM3 x
      JOIN FacturaXPedimento fx ON fx.IdPrepedimento = x.IdPrepedimento
      JOIN Factura f ON f.IdFactura = fx.IdFactura
      JOIN FacturaDetalle d ON d.IdFactura = f.IdFactura AND d.IdFraccion = x.IdFraccion
    WHERE x.IdPrepedimento = IdPrepedimento
      AND NOT EXISTS (SELECT 1 FROM GT_DetallePrepedimento p WHERE p.IdDetalleFactura = d.IdDetalleFactura);
END //

-- clsPrepedimento.ActualizarDetallePrepedimentoSAAIM3: the pedimento lines take again their partida's fraction and values
CREATE OR REPLACE PROCEDURE GT_ActualizarDetallePrepedimentoSAAIM3(IN idPrepedimento INT)
BEGIN
  UPDATE GT_DetallePrepedimento d JOIN GT_PartidasXPedimentoSAAIM3 x
      ON x.IdPrepedimento = d.IdPrepedimento AND x.NumeroPartida = d.NumeroPartida
    SET d.IdPartida = x.IdPartida, d.Fraccion = x.Fraccion, d.Descripcion = COALESCE(d.Descripcion, x.Descripcion)
  WHERE d.IdPrepedimento = idPrepedimento;
END //

-- clsPrepedimento.ActualizarPedimentoSAAIM3 (a pedimento's 801 or the next 500): its totals from its partidas, and who
-- it is for: its partidas with no pedimento line of an invoice line (QtyDetails), who authorized it, its number and operation
CREATE OR REPLACE PROCEDURE GT_ActualizarPedimentoSAAIM3(IN idPrepedimento INT, IN tipoOperacion VARCHAR(2))
BEGIN
  UPDATE GT_Prepedimento g SET
      g.ValorDolares = (SELECT COALESCE(SUM(x.ValorUSD), 0) FROM GT_PartidasXPedimentoSAAIM3 x WHERE x.IdPrepedimento = g.IdPrepedimento),
      g.ValorComercial = (SELECT COALESCE(SUM(x.ValorComercial), 0) FROM GT_PartidasXPedimentoSAAIM3 x WHERE x.IdPrepedimento = g.IdPrepedimento),
      g.ValorAduana = (SELECT COALESCE(SUM(x.ValorAduana), 0) FROM GT_PartidasXPedimentoSAAIM3 x WHERE x.IdPrepedimento = g.IdPrepedimento)
    WHERE g.IdPrepedimento = idPrepedimento;
  SELECT (SELECT COUNT(*) FROM GT_PartidasXPedimentoSAAIM3 x WHERE x.IdPrepedimento = g.IdPrepedimento AND NOT EXISTS (SELECT 1
            FROM GT_DetallePrepedimento d WHERE d.IdPartida = x.IdPartida AND d.IdDetalleFactura IS NOT NULL)) AS QtyDetails,
         IF(g.Autorizado = 1, COALESCE(g.Login, ''), '') AS Autorizo, g.NumeroPedimento, g.IdPrepedimento AS IdPrePedimento,
         g.TipoOperacion
  FROM GT_Prepedimento g WHERE g.IdPrepedimento = idPrepedimento;
END //

-- clsPrepedimento.InsertarDescargosXPedimentoSAAIM3 (ST_CreatePedimentoDescargo): an original pedimento the pedimento
-- discharges (512): the original's patent, aduana, clave, fraction and unit by their codes, its year as typed; the one of the id given
-- (Pop_AddPrepedimentoDescargos' Update) is replaced
CREATE OR REPLACE PROCEDURE ST_CreatePedimentoDescargo(IN idPrepedimento INT, IN numeroPedimentoOriginal VARCHAR(20),
  IN numeroPatenteOriginal VARCHAR(4), IN seccionAduaneraOriginal VARCHAR(3), IN claveDocumentoOriginal VARCHAR(3),
  IN fechaOperacionOriginal DATETIME, IN fraccionArancelariaOriginal VARCHAR(10), IN unidadMedidaOriginal INT,
  IN cantidadMercanciaDescargada DECIMAL(18,4), IN IdPrepedimentoDescargo INT, IN Active TINYINT, IN AnioPedimentoOriginal VARCHAR(4))
BEGIN
  REPLACE INTO GT_PrepedimentoDescargo (IdPrepedimentoDescargo, IdPrepedimento, NumeroPedimentoOriginal, IdPatenteOriginal,
      IdAduanaOriginal, IdClaveOriginal, IdFraccionOriginal, IdUnidadMedidaOriginal, CantidadDescargada, FechaOperacionOriginal, Activo,
      AnioPedimentoOriginal)
    VALUES (IdPrepedimentoDescargo, idPrepedimento, CAST(numeroPedimentoOriginal AS INT),
      (SELECT MIN(t.IdPatente) FROM GT_PATENTES t WHERE t.Numero = numeroPatenteOriginal),
      (SELECT MAX(c.IdCatalogo) FROM GT_CATALOGOS c WHERE c.IdDominio = 44 AND c.StringVar1 = seccionAduaneraOriginal),
      (SELECT MIN(k.IdClave) FROM GT_ClavesPedimento k WHERE k.Clave = claveDocumentoOriginal),
      (SELECT MIN(f.IdFraccion) FROM GT_Fracciones f WHERE f.Fraccion = fraccionArancelariaOriginal),
      (SELECT MIN(c.IdCatalogo) FROM GT_CATALOGOS c WHERE c.IdDominio = 10330 AND c.Codigo = CAST(unidadMedidaOriginal AS CHAR)),
      cantidadMercanciaDescargada, fechaOperacionOriginal, COALESCE(Active, 1), NULLIF(AnioPedimentoOriginal, ''));
END //

-- clsPrepedimento.ConsultarDetallesTraficoDisponiblesXPartida (a pedimento whose observations name its traffic): the
-- lines of the traffic's invoices (ST_ShipmentTrafico by its number) of the partida's fraction not yet on a pedimento line,
-- of a traffic of the pedimento's operation (501: 1 import, 2 export), a fraction of its country, invoiced by its payment date,
-- of the invoices its 505 registers linked to it (FacturaXPedimento) when it has any
CREATE OR REPLACE PROCEDURE GT_ConsultarDetallesTraficoDisponibles(IN idCompania INT, IN trafico VARCHAR(50),
  IN idPrepedimento INT, IN tipoOperacion VARCHAR(2), IN idPaisOperacion INT, IN fechaPago VARCHAR(8), IN idPartida INT)
BEGIN
  SELECT f.IdFactura, d.IdDetalleFactura, d.Item, 0 AS IdDetalleRecepcion, COALESCE(d.IdParte, 0) AS IdParte, d.CantidadActual AS CantidadUMC,
         COALESCE(d.IdUMC, 0) AS IdUMC, COALESCE(d.IdUMC, 0) AS IdUMP, d.PrecioUnitario, 1 AS FactorUMCaUMP,
         COALESCE(f.FactorMoneda, 1) AS FactorMoneda, NULL AS IdMetodoValoracion, x.IdFraccion,
         COALESCE(x.IdPaisVendedorComprador, 0) AS IdPaisVendedorComprador, COALESCE(x.IdPaisOrigenDestino, 0) AS IdPaisOrigenDestino,
         NULL AS IdTratado, NULL AS IdCertificadoOrigen, 0 AS IdParteProveedor, COALESCE(d.ValorAgregadoUnitario, 0) AS ValorAgregadoUnitario
  FROM ST_ShipmentTrafico t
    JOIN ST_InvoiceXShipmentTrafico i ON i.IdShipmentTrafico = t.IdShipmentTrafico
    JOIN Factura f ON f.IdFactura = i.IdInvoice
    JOIN FacturaDetalle d ON d.IdFactura = f.IdFactura
    JOIN GT_PartidasXPedimentoSAAIM3 x ON x.IdPartida = idPartida AND x.IdFraccion = d.IdFraccion
  WHERE t.TrackingNumber = trafico AND t.IdCompany = idCompania AND d.CantidadActual > 0
    AND NOT EXISTS (SELECT 1 FROM GT_DetallePrepedimento p WHERE p.IdDetalleFactura = d.IdDetalleFactura)
    AND (NULLIF(tipoOperacion, '') IS NULL OR t.OperationType IN (tipoOperacion, CASE tipoOperacion WHEN '1' THEN 'I' WHEN '2' THEN 'E' END))
    AND (idPaisOperacion IS NULL OR idPaisOperacion <= 0 OR EXISTS (SELECT 1 FROM GT_Fracciones fr WHERE fr.IdFraccion = d.IdFraccion
         AND fr.IdPais = idPaisOperacion))
    AND (NULLIF(fechaPago, '') IS NULL OR DATE(f.FechaFactura) <= STR_TO_DATE(fechaPago, '%Y%m%d'))
    AND (idPrepedimento IS NULL OR idPrepedimento <= 0
         OR NOT EXISTS (SELECT 1 FROM FacturaXPedimento x WHERE x.IdPrepedimento = idPrepedimento)
         OR EXISTS (SELECT 1 FROM FacturaXPedimento x WHERE x.IdPrepedimento = idPrepedimento AND x.IdFactura = f.IdFactura))
  ORDER BY f.IdFactura, d.Item;
END //
DELIMITER ;
-- the document type a SAAI M3 file is attached to its pedimentos under (AttachedFileBLL.AttachFile, AttachmentsPedimento)
-- and the one the payment files are attached under (TransferenciaPagos, GALDARIO: the pedimento) and the validator's
-- answer (ERR/CLA) under (RelatedFilesSAAIM3ToPedimentoBLL.ProcesarArchivoERR, Prepedimentos)
INSERT IGNORE INTO ST_DocumentType (IdDocumentType, Code, Nombre, Name) VALUES
  (401, 'AttachmentsPedimento', 'Anexos del pedimento', 'Import/export form attachments'),
  (402, 'GALDARIO', 'Pedimento (archivos de pago)', 'Import/export form (payment files)'),
  (403, 'Prepedimentos', 'Pedimento (respuestas del validador)', 'Import/export form (validator answers)');

-- The status of a pedimento against the SAT's (Pop_GeneralPedimentoStatus: SATPedimentoBLL.GeneraStatusPedimento runs
-- ST_CreatePedimentoFromSAT, GLOSABLL reads the status and its checks): one status per patent, number and section
-- (G green: SupplyTrack's pedimento agrees with the SAT's, Y yellow: it differs, R red: one of them is missing) and one
-- line per check (IdResource: 1 in the SAT, 2 in SupplyTrack, 3 clave, 4 operation, 5 payment date, 6 importer's RFC)
CREATE TABLE IF NOT EXISTS ST_PedimentoStatus (
  IdStatus INT AUTO_INCREMENT PRIMARY KEY,
  Patente VARCHAR(4) NOT NULL,
  Pedimento VARCHAR(7) NOT NULL,
  SeccionAduanera VARCHAR(3) NOT NULL,
  RevisionDate DATETIME NOT NULL,
  Status CHAR(1) NOT NULL,
  IdPedimento INT NULL,
  UNIQUE KEY UQ_PedimentoStatus (Patente, Pedimento, SeccionAduanera)
);
CREATE TABLE IF NOT EXISTS ST_PedimentoStatusDetail (
  IdStatusDetail INT AUTO_INCREMENT PRIMARY KEY,
  IdStatus INT NOT NULL,
  IdResource INT NOT NULL,
  Status CHAR(1) NOT NULL,
  Texto VARCHAR(250) NOT NULL,
  Text VARCHAR(250) NOT NULL
);

-- the other fields of a 505 invoice the link keeps for a pedimento created from a GLOSA load (ST_CreatePedimentoFromSAT)
ALTER TABLE FacturaXPedimento ADD COLUMN IF NOT EXISTS ClavePais VARCHAR(3) NULL, ADD COLUMN IF NOT EXISTS ClaveEntidadFederativa VARCHAR(3) NULL,
  ADD COLUMN IF NOT EXISTS IdentificadorFiscalProveedor VARCHAR(30) NULL, ADD COLUMN IF NOT EXISTS CalleProveedor VARCHAR(80) NULL,
  ADD COLUMN IF NOT EXISTS NumeroInteriorProveedor VARCHAR(10) NULL, ADD COLUMN IF NOT EXISTS NumeroExteriorProveedor VARCHAR(10) NULL,
  ADD COLUMN IF NOT EXISTS CodigoPostalProveedor VARCHAR(10) NULL, ADD COLUMN IF NOT EXISTS MunicipioCiudadProveedor VARCHAR(80) NULL;

DELIMITER //
-- SATPedimentoDAL.ST_CreatePedimentoFromSAT: the SAT's pedimento (SAT_Pedimento, the newest version, of the file given
-- when IdFile is set) beside SupplyTrack's (the one given, else the company's of that patent, number and section); with
-- CommitChanges a pedimento the SAT has and SupplyTrack lacks is created from the SAT's data (its header's presentation
-- date, exchange rate, incrementables and gross weight, SAT_PedimentoEncabezado, too), and with
-- ReplacePedimentoFromSAT SupplyTrack's takes the SAT's clave, operation and payment date. The status is written again.
CREATE OR REPLACE PROCEDURE ST_CreatePedimentoFromSAT(IN IdFile INT, IN NumeroPedimento VARCHAR(7), IN Patente VARCHAR(4),
  IN Aduana VARCHAR(3), IN IdPrepedimento INT, IN IdEntidadOperacion INT, IN IdUbicacionPedimento INT, IN CommitChanges TINYINT,
  IN ReplacePedimentoFromSAT TINYINT)
BEGIN
  DECLARE vIdSAT INT;
  DECLARE vIdPed INT;
  DECLARE vIdStatus INT;
  DECLARE vStatus CHAR(1);
  DECLARE vClaveSAT VARCHAR(3);
  DECLARE vTipoSAT VARCHAR(1);
  DECLARE vPagoSAT DATETIME;
  DECLARE vRfcSAT VARCHAR(13);
  DECLARE vClave VARCHAR(3);
  DECLARE vTipo INT;
  DECLARE vPago DATETIME;
  DECLARE vRfc VARCHAR(13);
  DECLARE vPresentacionSAT DATETIME;
  DECLARE vTipoCambioSAT, vFletesSAT, vSegurosSAT, vEmbalajesSAT, vOtrosSAT, vPesoSAT DECIMAL(18,5);
  SELECT s.IdSATPedimento, s.ClaveDocumento, s.ClaveTipoOperacion, s.FechaPago, s.RfcContribuyente
    INTO vIdSAT, vClaveSAT, vTipoSAT, vPagoSAT, vRfcSAT
  FROM SAT_Pedimento s
  WHERE s.PatenteAduanal = Patente AND s.NumeroPedimento = NumeroPedimento AND s.AduanaDespacho = Aduana
    AND (IdFile IS NULL OR IdFile <= 0 OR s.IdGLOSAFilesLoaded = IdFile)
  ORDER BY s.ModifiedDate DESC, s.IdSATPedimento DESC LIMIT 1;
  IF IdPrepedimento IS NOT NULL AND IdPrepedimento > 0 THEN
    SET vIdPed = IdPrepedimento;
  ELSE
    SELECT MIN(p.IdPrepedimento) INTO vIdPed FROM GT_Prepedimento p
      WHERE p.Patente = Patente AND p.NumeroPedimento = NumeroPedimento AND p.ClaveAduana = Aduana
        AND (IdEntidadOperacion IS NULL OR IdEntidadOperacion <= 0 OR p.IdCompany = IdEntidadOperacion
             OR p.IdEntidadOperacion = IdEntidadOperacion) AND COALESCE(p.Estatus, '') <> 'E';
  END IF;
  IF vIdPed IS NULL AND vIdSAT IS NOT NULL AND CommitChanges = 1 THEN
    SELECT e.FechaPresentacion, e.TipoCambio, e.TotalFletes, e.TotalSeguros, e.TotalEmbalajes, e.TotalOtrosIncrementables, e.PesoBrutoMercancia
      INTO vPresentacionSAT, vTipoCambioSAT, vFletesSAT, vSegurosSAT, vEmbalajesSAT, vOtrosSAT, vPesoSAT
    FROM SAT_PedimentoEncabezado e WHERE e.IdSATPedimento = vIdSAT ORDER BY e.IdSATPedimentoEncabezado DESC LIMIT 1;
    INSERT INTO GT_Prepedimento (IdCompany, TipoOperacion, IdClavePedimento, FechaPresentacion, FechaPago, NumeroPedimento,
        IdAduanaDespacho, ClaveAduana, IdPatente, Patente, IdEntidadOperacion, IdUbicacionPedimento, Activo, CreatedBy, CreationDate,
        Referencia, IdEntidadDespacho, TipoCambio, Fletes, Seguros, Embalajes, OtrosIncrementables, PesoBruto)
      VALUES (COALESCE(NULLIF(IdEntidadOperacion, 0), 1), COALESCE(CAST(vTipoSAT AS INT), 1),
        COALESCE((SELECT MIN(k.IdClave) FROM GT_ClavesPedimento k WHERE k.Clave = vClaveSAT), 0), COALESCE(vPresentacionSAT, vPagoSAT, NOW()),
        COALESCE(vPagoSAT, NOW()), NumeroPedimento, (SELECT MAX(c.IdCatalogo) FROM GT_CATALOGOS c WHERE c.IdDominio = 44 AND c.StringVar1 = Aduana),
        Aduana, (SELECT MIN(t.IdPatente) FROM GT_PATENTES t WHERE t.Numero = Patente), Patente, NULLIF(IdEntidadOperacion, 0),
        NULLIF(IdUbicacionPedimento, 0), 1, 'G', NOW(), NumeroPedimento, (SELECT MIN(x.IdEntidad) FROM GT_EntidadesXPatente x
          JOIN GT_PATENTES t ON t.IdPatente = x.IdPatente WHERE t.Numero = Patente AND x.Activo = 1),
        vTipoCambioSAT, vFletesSAT, vSegurosSAT, vEmbalajesSAT, vOtrosSAT, vPesoSAT);
    SET vIdPed = LAST_INSERT_ID();
    -- the load's dates (506): the entry date (01) beside the payment date the header took
    UPDATE GT_Prepedimento p SET p.FechaEntrada = (SELECT MAX(f.FechaOperacion) FROM SAT_PedimentoFecha f
      WHERE f.IdSATPedimento = vIdSAT AND f.ClaveTipoFecha = '01') WHERE p.IdPrepedimento = vIdPed;
    -- the load's invoices (505): the company's invoice of that number (a new one when it has none) linked to the pedimento,
    -- the link keeping the invoice as the 505 declares it (as GT_InsertarFacturaPedimentoSAAIM3 does)
    INSERT INTO Factura (NumeroFactura, IdCompania, IdMoneda, FechaFactura, Compra, IdProveedor)
      SELECT s.NumeroFactura, COALESCE(NULLIF(IdEntidadOperacion, 0), 1), COALESCE((SELECT MIN(m.IdCatalog) FROM CatCurrency m
          WHERE m.CodigoISO3 = s.ClaveMoneda), 0), s.FechaFactura, IF(vTipoSAT = '2', 0, 1),
        (SELECT MIN(e.IdEntidad) FROM GT_ENTIDADES e WHERE e.RFC = s.IdentificadorFiscalProveedor)
      FROM SAT_PedimentoFactura s WHERE s.IdSATPedimento = vIdSAT AND NOT EXISTS (SELECT 1 FROM Factura f
        WHERE f.IdCompania = COALESCE(NULLIF(IdEntidadOperacion, 0), 1) AND f.NumeroFactura = s.NumeroFactura);
    INSERT INTO FacturaXPedimento (IdFactura, IdPrepedimento, FechaFactura, Incoterm, ValorFactura, ValorUSD, RazonSocial,
        ClavePais, ClaveEntidadFederativa, IdentificadorFiscalProveedor, CalleProveedor, NumeroInteriorProveedor,
        NumeroExteriorProveedor, CodigoPostalProveedor, MunicipioCiudadProveedor)
      SELECT (SELECT MIN(f.IdFactura) FROM Factura f WHERE f.IdCompania = COALESCE(NULLIF(IdEntidadOperacion, 0), 1)
          AND f.NumeroFactura = s.NumeroFactura), vIdPed, s.FechaFactura, s.ClaveTerminoFacturacion, s.ValorMonedaExtranjera,
        s.ValorDolares, s.Proveedor, s.ClavePaisFacturacion, s.ClaveEntidadFederativaFacturacion, s.IdentificadorFiscalProveedor,
        s.CalleDomicilioProveedor, s.NumeroInteriorProveedor, s.NumeroExteriorProveedor, s.CodigoPostalProveedor, s.MunicipioCiudadProveedor
      FROM SAT_PedimentoFactura s WHERE s.IdSATPedimento = vIdSAT;
  ELSEIF vIdPed IS NOT NULL AND vIdSAT IS NOT NULL AND ReplacePedimentoFromSAT = 1 THEN
    UPDATE GT_Prepedimento p SET p.TipoOperacion = COALESCE(CAST(vTipoSAT AS INT), p.TipoOperacion),
        p.IdClavePedimento = COALESCE((SELECT MIN(k.IdClave) FROM GT_ClavesPedimento k WHERE k.Clave = vClaveSAT), p.IdClavePedimento),
        p.FechaPago = COALESCE(vPagoSAT, p.FechaPago)
      WHERE p.IdPrepedimento = vIdPed;
  END IF;
  SELECT k.Clave, p.TipoOperacion, p.FechaPago, e.RFC INTO vClave, vTipo, vPago, vRfc
  FROM GT_Prepedimento p LEFT JOIN GT_ClavesPedimento k ON k.IdClave = p.IdClavePedimento
    LEFT JOIN GT_ENTIDADES e ON e.IdEntidad = COALESCE(p.IdEntidadOperacion, p.IdCompany)
  WHERE p.IdPrepedimento = vIdPed;
  SET vStatus = CASE WHEN vIdSAT IS NULL OR vIdPed IS NULL THEN 'R'
    WHEN vClave <=> vClaveSAT AND CAST(vTipo AS CHAR) <=> vTipoSAT AND DATE(vPago) <=> DATE(vPagoSAT)
         AND (vRfcSAT IS NULL OR vRfc <=> vRfcSAT) THEN 'G' ELSE 'Y' END;
  INSERT INTO ST_PedimentoStatus (Patente, Pedimento, SeccionAduanera, RevisionDate, Status, IdPedimento)
    VALUES (Patente, NumeroPedimento, Aduana, NOW(), vStatus, vIdPed)
    ON DUPLICATE KEY UPDATE RevisionDate = NOW(), Status = vStatus, IdPedimento = vIdPed;
  SELECT s.IdStatus INTO vIdStatus FROM ST_PedimentoStatus s
    WHERE s.Patente = Patente AND s.Pedimento = NumeroPedimento AND s.SeccionAduanera = Aduana;
  DELETE FROM ST_PedimentoStatusDetail WHERE IdStatus = vIdStatus;
  INSERT INTO ST_PedimentoStatusDetail (IdStatus, IdResource, Status, Texto, Text) VALUES
    (vIdStatus, 1, IF(vIdSAT IS NULL, 'R', 'G'), 'Pedimento en el SAT', 'Pedimento at the SAT'),
    (vIdStatus, 2, IF(vIdPed IS NULL, 'R', 'G'), 'Pedimento en SupplyTrack', 'Pedimento in SupplyTrack');
  IF vIdSAT IS NOT NULL AND vIdPed IS NOT NULL THEN
    INSERT INTO ST_PedimentoStatusDetail (IdStatus, IdResource, Status, Texto, Text) VALUES
      (vIdStatus, 3, IF(vClave <=> vClaveSAT, 'G', 'Y'), CONCAT('Clave de pedimento: ', COALESCE(vClave, ''), ' / SAT ', COALESCE(vClaveSAT, '')),
        CONCAT('Pedimento key: ', COALESCE(vClave, ''), ' / SAT ', COALESCE(vClaveSAT, ''))),
      (vIdStatus, 4, IF(CAST(vTipo AS CHAR) <=> vTipoSAT, 'G', 'Y'), CONCAT('Tipo de operación: ', COALESCE(vTipo, ''), ' / SAT ', COALESCE(vTipoSAT, '')),
        CONCAT('Operation type: ', COALESCE(vTipo, ''), ' / SAT ', COALESCE(vTipoSAT, ''))),
      (vIdStatus, 5, IF(DATE(vPago) <=> DATE(vPagoSAT), 'G', 'Y'), CONCAT('Fecha de pago: ', COALESCE(DATE_FORMAT(vPago, '%d/%m/%Y'), ''), ' / SAT ', COALESCE(DATE_FORMAT(vPagoSAT, '%d/%m/%Y'), '')),
        CONCAT('Payment date: ', COALESCE(DATE_FORMAT(vPago, '%m/%d/%Y'), ''), ' / SAT ', COALESCE(DATE_FORMAT(vPagoSAT, '%m/%d/%Y'), ''))),
      (vIdStatus, 6, IF(vRfcSAT IS NULL OR vRfc <=> vRfcSAT, 'G', 'Y'), CONCAT('RFC del importador/exportador: ', COALESCE(vRfc, ''), ' / SAT ', COALESCE(vRfcSAT, '')),
        CONCAT('Importer/exporter RFC: ', COALESCE(vRfc, ''), ' / SAT ', COALESCE(vRfcSAT, '')));
  END IF;
  SELECT vStatus AS PedimentoStatus, COALESCE(vIdPed, 0) AS IdPedimento, Patente AS Patente, NumeroPedimento AS NumeroPedimento,
         Aduana AS SeccionAduanera, COALESCE(IdFile, 0) AS IdField, IF(vStatus = 'G', 1, 0) AS PedimentoOK,
         CASE vStatus WHEN 'R' THEN IF(vIdSAT IS NULL, 'El SAT no tiene el pedimento', 'SupplyTrack no tiene el pedimento') ELSE '' END AS ErrorMsg;
END //
DELIMITER ;
-- the SAT's versions of the seeded pedimentos 6000901 (paid a day later than SupplyTrack says) and 6000902 (as SupplyTrack
-- has it), which Pop_GeneralPedimentoStatus compares
INSERT IGNORE INTO SAT_Pedimento (IdSATPedimento, PatenteAduanal, NumeroPedimento, AduanaDespacho, ClaveDocumento,
  ClaveTipoOperacion, RfcContribuyente, DataSource, IdCompany, FechaPago) VALUES
  (401, '3901', '6000901', '240', 'IN', '1', 'SDE010101AB1', 'G', 1, '2026-01-13'),
  (402, '3901', '6000902', '240', 'IN', '1', 'SDE010101AB1', 'G', 1, '2026-02-10');

-- The payment files of the pedimentos (TransferenciaPagos): a bank's payment requisition (E file: registers 10, the
-- bank, pedimento, account and total, and 20, each contribution and its payment form) and its confirmation (A file:
-- register 30, the bank's cash desk, operation, electronic signature, date and shift; 40, a rejection). What each
-- pedimento's requisition and payment said is kept beside it.
CREATE TABLE IF NOT EXISTS GT_PagoPedimentoSAAIM3 (
  IdPrepedimento INT NOT NULL PRIMARY KEY,
  IdBanco INT NULL,
  ClaveBanco VARCHAR(5) NULL,
  Cuenta VARCHAR(10) NULL,
  PagoTotal DECIMAL(18,2) NULL,
  PagoEfectivo DECIMAL(18,2) NULL,
  ArchivoSolicitud VARCHAR(50) NULL,
  LoginSolicitud VARCHAR(50) NULL,
  FechaSolicitud DATETIME NULL,
  IdCuenta INT NULL,
  Caja INT NULL,
  Operacion VARCHAR(20) NULL,
  FirmaElectronica VARCHAR(20) NULL,
  FechaPago DATETIME NULL,
  Turno VARCHAR(2) NULL,
  NumeroTransaccionSAT VARCHAR(30) NULL,
  ArchivoPago VARCHAR(50) NULL,
  LoginPago VARCHAR(50) NULL,
  LineaCaptura VARCHAR(30) NULL,
  FechaModulacion DATETIME NULL,
  LoginModulacion VARCHAR(50) NULL
);
-- the invoices whose goods a paid pedimento released (PedimentoDAL.LiberarMercanciaFacturas)
CREATE TABLE IF NOT EXISTS ST_FacturaModulacion (
  IdFactura INT NOT NULL PRIMARY KEY,
  IdPrepedimento INT NOT NULL,
  FechaModulacion DATETIME NOT NULL,
  LoginModulacion VARCHAR(50) NULL
);
-- the company's Banamex account (ST_CuentasBancarias 1901) is authorized for the payments of the patent 3901 too
INSERT IGNORE INTO ST_AutorizacionesCuentasBancarias (IdAutorizacion, IdCuenta, IdPatente, FechaInicial, FechaFinal, IsDefault)
  VALUES (401, 1901, 3901, '2026-01-01', NULL, 1);

DELIMITER //
-- clsPrepedimento.ActualizarSolicitudPago (a register 10 and its 20s): the company's pedimento of that patent, number
-- and aduana (its 2 digits) takes the bank (catalogue 9 by its number), account, total and cash paid of the requisition;
-- IdPrepedimento NULL: no such pedimento, IdBanco NULL: the bank is not in the catalogue
CREATE OR REPLACE PROCEDURE GT_ActualizarSolicitudPagoPedimentoSAAIM3(IN aduanaDespacho VARCHAR(3), IN patente VARCHAR(4),
  IN numeroPedimento VARCHAR(7), IN numeroBanco VARCHAR(5), IN cuenta VARCHAR(10), IN pagoTotal DECIMAL(18,2),
  IN pagoEfectivo DECIMAL(18,2), IN login VARCHAR(50), IN archivo VARCHAR(50), IN idCompania INT, IN IsPECEActive TINYINT)
BEGIN
  DECLARE vIdPrepedimento INT;
  DECLARE vIdBanco INT;
  SELECT MIN(p.IdPrepedimento) INTO vIdPrepedimento FROM GT_Prepedimento p
    WHERE p.NumeroPedimento = numeroPedimento AND p.Patente = patente AND LEFT(p.ClaveAduana, 2) = LEFT(aduanaDespacho, 2)
      AND p.IdCompany = idCompania AND COALESCE(p.Estatus, '') <> 'E';
  SELECT MIN(c.IdCatalogo) INTO vIdBanco FROM GT_CATALOGOS c
    WHERE c.IdDominio = 9 AND c.Activo = 1 AND c.StringVar1 REGEXP '^[0-9]+$' AND CAST(c.StringVar1 AS INT) = CAST(numeroBanco AS INT);
  IF vIdPrepedimento IS NOT NULL AND vIdBanco IS NOT NULL THEN
    INSERT INTO GT_PagoPedimentoSAAIM3 (IdPrepedimento, IdBanco, ClaveBanco, Cuenta, PagoTotal, PagoEfectivo, ArchivoSolicitud,
        LoginSolicitud, FechaSolicitud)
      VALUES (vIdPrepedimento, vIdBanco, numeroBanco, cuenta, pagoTotal, pagoEfectivo, archivo, login, NOW())
      ON DUPLICATE KEY UPDATE IdBanco = vIdBanco, ClaveBanco = numeroBanco, Cuenta = cuenta, PagoTotal = pagoTotal,
        PagoEfectivo = pagoEfectivo, ArchivoSolicitud = archivo, LoginSolicitud = login, FechaSolicitud = NOW();
    UPDATE GT_Prepedimento g SET g.ElectronicPayment = 1 WHERE g.IdPrepedimento = vIdPrepedimento;
  END IF;
  SELECT vIdPrepedimento AS IdPrepedimento, vIdBanco AS IdBanco;
END //

-- clsPrepedimento.ActualizarPago (a register 30): the pedimento's payment by the bank its requisition named, through an
-- account of the company at that bank authorized for the pedimento's patent: its payment date, cash desk, operation,
-- signature and shift are kept and the pedimento is paid on that date. IdBanco NULL: no requisition was sent;
-- IdCuenta NULL: no authorized account at that bank (Banco names it)
CREATE OR REPLACE PROCEDURE GT_ActualizarPagoPedimentoSAAIM3(IN aduanaDespacho VARCHAR(3), IN patente VARCHAR(4),
  IN numeroPedimento VARCHAR(7), IN caja INT, IN operacion VARCHAR(20), IN electronico VARCHAR(20), IN fechaPago VARCHAR(20),
  IN turno VARCHAR(2), IN login VARCHAR(50), IN archivo VARCHAR(50), IN idCompania INT, IN culture VARCHAR(10),
  IN NumeroTransaccionSAT VARCHAR(30), IN IsPECEActive TINYINT)
BEGIN
  DECLARE vIdPrepedimento INT;
  DECLARE vIdPatente INT;
  DECLARE vIdBanco INT;
  DECLARE vIdCuenta INT;
  DECLARE vFecha DATETIME;
  SELECT MIN(p.IdPrepedimento) INTO vIdPrepedimento FROM GT_Prepedimento p
    WHERE p.NumeroPedimento = numeroPedimento AND p.Patente = patente AND LEFT(p.ClaveAduana, 2) = LEFT(aduanaDespacho, 2)
      AND p.IdCompany = idCompania AND COALESCE(p.Estatus, '') <> 'E';
  SELECT p.IdPatente INTO vIdPatente FROM GT_Prepedimento p WHERE p.IdPrepedimento = vIdPrepedimento;
  SELECT x.IdBanco INTO vIdBanco FROM GT_PagoPedimentoSAAIM3 x WHERE x.IdPrepedimento = vIdPrepedimento;
  SELECT MIN(c.IdCuenta) INTO vIdCuenta FROM ST_CuentasBancarias c
    JOIN ST_AutorizacionesCuentasBancarias a ON a.IdCuenta = c.IdCuenta
  WHERE c.IdEntidad = idCompania AND c.IdBanco = vIdBanco AND c.Activo = 1 AND a.IdPatente = vIdPatente
    AND a.FechaInicial <= CURDATE() AND (a.FechaFinal IS NULL OR a.FechaFinal >= CURDATE());
  SET vFecha = COALESCE(STR_TO_DATE(fechaPago, '%Y%m%d %H:%i:%s'), STR_TO_DATE(LEFT(fechaPago, 8), '%Y%m%d'));
  IF vIdPrepedimento IS NOT NULL AND vIdBanco IS NOT NULL AND vIdCuenta IS NOT NULL THEN
    UPDATE GT_PagoPedimentoSAAIM3 x SET x.IdCuenta = vIdCuenta, x.Caja = caja, x.Operacion = operacion,
        x.FirmaElectronica = electronico, x.FechaPago = vFecha, x.Turno = turno,
        x.NumeroTransaccionSAT = NULLIF(NumeroTransaccionSAT, ''), x.ArchivoPago = archivo, x.LoginPago = login
      WHERE x.IdPrepedimento = vIdPrepedimento;
    UPDATE GT_Prepedimento g SET g.FechaPago = COALESCE(vFecha, g.FechaPago) WHERE g.IdPrepedimento = vIdPrepedimento;
  END IF;
  SELECT vIdPrepedimento AS IdPrepedimento, vIdBanco AS IdBanco, vIdCuenta AS IdCuenta,
         (SELECT IF(culture LIKE 'en%', COALESCE(b.Name, b.Nombre), b.Nombre) FROM GT_CATALOGOS b WHERE b.IdCatalogo = vIdBanco) AS Banco;
END //

-- clsPrepedimento.UpdateBancoFromClave (a PECE confirmation): the bank of the pedimento's requisition by its key
CREATE OR REPLACE PROCEDURE GT_UpdateBancoFromClave(IN NumeroPedimento VARCHAR(7), IN ClaveBanco VARCHAR(5))
BEGIN
  UPDATE GT_PagoPedimentoSAAIM3 x JOIN GT_Prepedimento p ON p.IdPrepedimento = x.IdPrepedimento
    SET x.ClaveBanco = ClaveBanco,
        x.IdBanco = COALESCE((SELECT MIN(c.IdCatalogo) FROM GT_CATALOGOS c WHERE c.IdDominio = 9 AND c.StringVar1 REGEXP '^[0-9]+$'
                      AND CAST(c.StringVar1 AS INT) = CAST(LEFT(ClaveBanco, 3) AS INT)), x.IdBanco)
  WHERE p.NumeroPedimento = NumeroPedimento;
END //
DELIMITER ;
-- the printed forms a paid pedimento's documents got attached (TransferenciaPagos: AttachedFileDODA, AttachedFileAVC,
-- AttachedFileListDocument, AttachedFileMV, AttachedFileRemesa): Kind DODA, AVC, RDD (list of documents), MV (value
-- manifest) or REM (remittance), the document's id, the attached file and the pedimento
CREATE TABLE IF NOT EXISTS ST_AttachedFileRK (
  IdAttachedFileRK INT AUTO_INCREMENT PRIMARY KEY,
  Kind VARCHAR(4) NOT NULL,
  IdDocument INT NOT NULL,
  IdAttachedFile INT NOT NULL,
  IdPrepedimento INT NULL
);

-- the e.firmas of the company and of Cliente Norte carry a 2048-bit test key (PKCS#8, 3DES, passwords fiel401, fiel402)
-- and its self-signed certificate, valid to 2036: a DODA signed with either prints with its certificate's number (ReportDODA)
UPDATE ST_FIEL SET KeyFileName = 'sde010101ab1.key', CertificateFileName = 'sde010101ab1.cer',
  KeyFile = 0x3082051C304E06092A864886F70D01050D3041302906092A864886F70D01050C301C04083CFBD57FCF4F172902020800300C06082A864886F70D02090500301406082A864886F70D030704087F2657B760C0FEDF048204C8178B302F075A2F870E2CA417722CA4B48CF96D091316D8331DD5184DCBB55CBC76D4B0A9B34979A0B21C14DAB572BB9E9E6A3B46E5D09957748A98BC8C59C06984FAFB2E78C7D45B3D127513FC15074D6D2D460738D8E1F864F3D033E7D48E1EEC146C1EEDBC0924C37B8EB9F46308746C2CAA37437541268D9732CE7A4411841FE27BA407DE5F6261A8806D7B0146BD3B5C54CB01D554E2BF6854C7C443D53C8B9AFF017AEA8F6BC1CE3E1295C60490CD307E9E27B5AD2FCD482007CFF2D1DB9D2D7CBE2D7806E816BFA46A2F7A86274CA4C2C742FE6D8BF33F87458C398B6F14D2B9CC1DB0EC6745FA28D45F11AD899B043D8CF739CF204FBD802E1CF4EE1DA9D6EB634CF81156D80155A5F4A648F0A7AA3020B3C18A75353EBA589FB705D7CE3B8F69BC101168DF31E6DA2B788FFA6A1083AA58D2C62B1F561DBB7C8E47E1CA1A461F9D1A5EE6619D8E6C49F9A5F648797A232F6569E5A76069BB812FF393ACEFACA570CCE35326C5FB94D6D86C354F4A1ABF0D66BC34B1E4BF9A88C73BCBF5C80D610324C701D2B94D4E3F4871DD6481D8E9C8C14D21A5A39E492D3F46FB9A3A9058F4BC825D28696F985623C09AF757497EE23DB2E5D07C6D3911B67E131BBE71B71D57948984B896A3D6F1986FA14CDC8E7B6A9B2E8A0B05CEC70663DBFCE553F270824B78B24D1146A21383CE79CC6E12A7061AD2F4DBC4B624F12FED62D68D4C29889F31299FF5B15605308CC5AEDD9B78C408FC9F8368118026945308D44AA092656CB4CE0AB66953F292229CBD1457887E06E8645CD0086B764377831F35FA271F7D8CF16F3CDA14B1858DDE34DAE106185B5B5D3CE646E4889F1817FC755BE431621555C03896AA8EF430B1C2C6C1D028BB4F2A526534FE8E8DBBA4AD4B496C3E767AF1EAAEAC9ADE515A21BA36F477288ECE865E371D616CDCD697EA428208B73D65BD9238E9FB45513FC461EF9BF3362480FB245FBB0A1CC838F11E5B71DAF53D5ED3759EF869D417D7A7FE4D508E6611F30320A4634D437D5A1F815821F03DED634C93C1C1C28ADD4D2DDC2900CB7B25E0CF3590071DB355B4B520B1FC85083BC660DADA58FF2BC6CF47AF65C6EB7F3B368C4C0F4F529F0A0F0811B97AF76415771B62220410F971FF4507283126B5835703717B31A6257B1834BAF7CF0CAE3988F282327A10B8C747253010E8FA41CAF9D669FCCE2C0AFA5F586A0DF05047937CCDE555D4E4646DDE94BA3AA85A72995BA1E4AB2E5C04BD15C0D070241534AC5F330906C43C928CA061C60838623C7A574078300A343F8759620AED5AFAD4B26052064F3EBB37EC6C14A1354F53EF35DC0617C9148223527ADC556BDFEC55C829430F4A94D1D3C178DA84C93B1919486E40645C11DD7E3F4A125A0821CA42991F18C58DE2D7C30A499BA9680C03300BC2F67A9EF7BF8835574E774B89E99095D6805333667A88A9723A2AD7BB2918CE9F25353329BCC9E94B748803306E318170CF307EC0FDEE053AC28D94B7AD81E3237A10BDA942D8EF877D26B6F7A97B53D6078C3EF0CDEC346E240302AB5285504F21B13DD64A393686214025463CA73671189B1154CA57E3F4A73A97756DC264F174A98E491DCA7FCF07048AD16844A281ADCBC3740B12EF15D73E790379E325ADDCF8AD5C579E42A0E02AC83A747C08577E1A3D1E31C22400EF6DE915A51791ADBE43DFC67D3D828481F143C3DCF70EB2,
  CertificateFile = 0x308203573082023FA00302010202143330303031303030303030353030303033343031300D06092A864886F70D01010B0500303B3122302006035504030C19535550504C59545241434B2044454D4F20534120444520435631153013060355042D0C0C534445303130313031414231301E170D3236313231313139303035325A170D3336313230383139303035325A303B3122302006035504030C19535550504C59545241434B2044454D4F20534120444520435631153013060355042D0C0C53444530313031303141423130820122300D06092A864886F70D01010105000382010F003082010A0282010100F24E2C67B897315D899600BC883350030832BB6BD6E93BCC3FEEF3A0805F5D1B529DE75AEE8F66A4F6F944D2FF8D4E69888A406603E3E34A445E71DAD71625272338D3936FDD476B458CD2307FAF528D27A9587A24DFB55D28F1590AFF3AECDA3A34B63CD8FBA795D66ACEE168C5CB559A61BEFABC4D0A3E5B344D265697CB2259FBEF52CA5961A8322FAA8D1CF294CF65CA1D5D64A8A72EF1A65C20D3A2DE1A350E0802D860D25C6C28DE3C90BE7FDC484A8A38709F0FA74C37EB6157876285F4349BE5B742003BDFF5EC1104827A2E4B87121A64CF41D24D3D582E29048E45E66AB5E41CE40B02B89E57A95E1DCB280ABCE2489C0A0413D2D62E195306F9CD0203010001A3533051301D0603551D0E04160414927DE80A9C0155D8361BD52DAC194ADD1266BBA8301F0603551D23041830168014927DE80A9C0155D8361BD52DAC194ADD1266BBA8300F0603551D130101FF040530030101FF300D06092A864886F70D01010B05000382010100A6458FEFC59C6F08CE47075025BBF256CCB54724D162375930755EB6F9D5298A4EEF9E194C83D96F85FD44B95051AB24BBCEED3F7C88A1C055B4C8D537D5BF29ECC30815B82E010F18EDBF65808E0F875F3E6625FDA75E0E27EEFE627823B7691E577869F3BD860A72C90FD8F6217D5D60ECB93114813CDD6BAEC3B58A5BDFCFE1E2E4278C6C4EBDEA42832B0A6EE83CF60C3A4510402D20A0F387C7B3BFADEAD0037A42E88B55B3749DC273ED9F62A0B979C822E2928B32E2503A617276C182F0176FD311315E87653EDC58E13B5C76778BFFB5E5C09DB6FF9338B357F58A4D696FE2E1B793EE91DF38B67EF179EBD9272C9BA99CB17DA02181E03F9BD0303E
WHERE IdFIEL = 401 AND CertificateFile IS NULL;
UPDATE ST_FIEL SET KeyFileName = 'cno010101ab1.key', CertificateFileName = 'cno010101ab1.cer',
  KeyFile = 0x3082051C304E06092A864886F70D01050D3041302906092A864886F70D01050C301C040820110E56184E6E9F02020800300C06082A864886F70D02090500301406082A864886F70D03070408912F873E7816E395048204C8A0B831CE03E51F1EAD8806BCAFDB4B3E2939448013982F966F4445458F9F975D14A17E5D34FE720A154A74F34CD9F9BE79782A8DF4616890996607244F9989F2E6F19AC4875A8507B3431923F65207BC01BD66E6B371045C60CD3B7702B91F4208B086FF474F38BFE5A62531E4B19A26A51F215DCBD19D6F3D8B5657690F12281221778AE759A845506058CD44B34BA9E49655123FC5CEC628C06E95B7ECB21F5AF9E4AA3CDE60B18ADE05EF6763A339C5F3E97E84EF217253848CFDAEABFEA8B652B95CC490E07D2F821EFA524B382D6927EB229AA39A0F2517E53AFB9038589298FC5B3D4A9BB514EA99BC651BF5FF5D065F9D2508CCF051E2907B76A8959F482DF5FAA253C50C569CE81874D163ED74049310A5F6D84E86880CC0593BC03709783C6BEA16D0E15AE1B947EF9CA128C7DE0C40BA5C52D140239E7005588544FF20E4FAAD1D0CB13277DB9F03805E8AE82625BA90A8C5732FC6CB5E89F7CBBE0D6C955688A61FB6093DBF96D6B28B664C287B62CF8438174FB52222F248B38D25350058B3BD5FF7BBD2BA92AC12D0A212EDEC893368041C9D9B6D4AA98FA846E4AFD793EDEE035A85ED1C0EB87493DE3B4EDA127A9CE7642D6532DAB111D143A39F6B9D48D21A92830DA8E45A064BEB9EFD76B4552CB975840FD2194A92642819E4F48C76EC97B8F08A6AAE619ECAB1A0F3F465FC2F8975810704D8125C684B4732219494DE17DF9B044C24669AFC5D93C27B43C97D6EF9959A7018EC6733C56DE23C98F204BBF1D40DEB2A7EE05DB04362DEDFFAB4563A75883933944902BF3E89B9E86AA4D71991EF84ECC429089B2ED5FF2B027C5A13BF68286AD980A4B908263EC51B73348C844A0556B77DEA4168F605E9293F8DEEE153AEFC83D90485A967924EFCA3A84F141C5C9F492D3C3CC421FF83433DAF0B8C4E2D3763721C600D3F7345AB10C3A2CDC0834DA1E97339E2B47275124D3C69ED0B20CFF148602D16C81CCD5F2E4FDBDE565FE371B9920738641694280A2C8E576847B46D97682EB06CB8EB0EB43965BBC49E1781BE10FFCB15F7AA59B8B5CA3E759D2779A2FB59A448A8E946121EB714E0EA92300579B99FDF1499FB97AD5CA9099E1F4146CC8756F92918CE1DC13736C987080436C35E5F692A2381077EA2FEF853D669C4E818212DE09C38859F6AAF79C987980D4AD9E9EB90FF3F982F12D3C38D6371B52EF51F6A127BB53E7A09A4D5DF5CD9C96A28B64ED9C1D6C5220EBC483B2D7D0C41FCFF9D8C83F8D8F9085F0914D2F6055EB924E1C87154C2090C95B42F490F8096D70F53144CF75C1E7DF63B8FE7CD625F4A6B9A174E326E90EDDE231A50E31549434750B7CB41EF6BBF86197F562A0343EB3F2DD63980CEC0B8108DB46D3355B8F773D0F0AF077732B2440E207A096BA0A3D59A39A0E789AB2B8192E4C3FA92C3E22D63D3232F00C53D4926D58C3319A6F0DB31AAE1BD1F1C02A1AF43A9F2F715F10F5C7C53002F03812BC2BF8ECB4837D5C52D0A329AF10DDEDAA119F35F011FF55B7650BA88AC5846445591F874C08F691237760768382CA8719C653E24A5B0B282F8FD835916A070B92F14161D1195963A856AC21999847ABCBA33D0F4EAA11A95C3C304C12EE19DA47CE1F6A6D031701973850720A529A12490C40E946D7712AF771DDB135C6BB1FFE5E75E4703D3A53D9D3BC5B6D40BB4BBEAD4C92C343341C22A1D44397C06A1,
  CertificateFile = 0x3082035130820239A00302010202143330303031303030303030353030303033343032300D06092A864886F70D01010B05003038311F301D06035504030C16434C49454E5445204E4F52544520534120444520435631153013060355042D0C0C434E4F303130313031414231301E170D3236313231313139303035325A170D3336313230383139303035325A3038311F301D06035504030C16434C49454E5445204E4F52544520534120444520435631153013060355042D0C0C434E4F30313031303141423130820122300D06092A864886F70D01010105000382010F003082010A0282010100B46CC4B6129920AC191F17610C3B02B6EEDB3D5A11879A868278390A3E50B8A569B334C46C1A668F58FB858071E18E5801F5CEE69C1B7964A0E80F863BB744D216DA887738B2E7AD7A1ECFC59BDED7950442706BF7BA099D7840E06D5E56F8F86EB35876C453584AE72EC915B01397C811EB574D88E3A57404E09801BA8B37DBBA9835E9C62AE35601FBED3DF116284C8CA86ECA18C62D34974710B533AF52C9EC8A081AF247C847DA94A6DBA2003B83130A13BD4BA69987056BE99933277DA7ADB3710C39AD3BA1A49D76422B658952FCB3ECC60259F26FED11CB10DE529103FC8FA5D92FAEA258935124E1410FBA2CAF9B53CAFE534283925F6FA936083E6F0203010001A3533051301D0603551D0E04160414B62A8B7EF70B0D61407EEE3CC2C144CDBFD8F19F301F0603551D23041830168014B62A8B7EF70B0D61407EEE3CC2C144CDBFD8F19F300F0603551D130101FF040530030101FF300D06092A864886F70D01010B0500038201010059FA224B8879BA9E9DA2888D937B41D62C27AEF87C7B454577346D70F46AAE175DC786586AF0A4248BB7C6A9EBBBF6A347B04BA3375550491E700584C66BFA0CB0FA07D8D7547DAF8E5B05905AF192E40F676490D4788D4A7FC00FC31CF3BDC5E1163647F931A310D4AA21B4EEF357B76CB83352488A3C319DEE97639556D1AA7B4D637D58A3A6EDC865DDE4AA3D8346D7B68C6EF46F2B6F898339904FB7E8202B87C4E5158A7B3191E7756711D9E97461755EC857BE26002CCDF99C7B01472AA60CB0C4380A0786CDF5344F0AAA74682BC52BDF75C85F240A228995C07D78FC2F2A18445360F0C6C89F76F5AF4A9AD847144578BDDF5A26245E2BC4EF419287
WHERE IdFIEL = 402 AND CertificateFile IS NULL;
-- the admin's e.firma of SupplyTrack Demo (ST_FIELXUser 10101, 01-users.sql) names this key and certificate: it holds them,
-- with their passwords, so a value manifest signed with it is sent
UPDATE ST_FIELXUser u JOIN ST_FIEL f ON f.IdFIEL = 401
SET u.KeyFile = f.KeyFile, u.CertificateFile = f.CertificateFile, u.PasswordFiel = f.Password, u.PasswordWS = f.PasswordWS
WHERE u.IdFIELXUser = 10101 AND u.CertificateFile IS NULL;

-- The value manifest's print (clsPrepedimento.GetReporteManifestacionValor, ST_GetReporteManifestacionValor): for the
-- pedimento (and supplier, NULL all), or with no pedimento for the value manifest by period given (Pag_ManifestacionValorXPeriodo's
-- print: the pedimentos of its supplier paid in its dates, its supplier's invoices), the importer and supplier a row (Group1),
-- their invoices (Group1Detail: a saved manifest by period's own, else the pedimentos'), the signature (Firma: the user and
-- the date of elaboration, yyyyMMdd), the price paid by supplier (PrecioPagado, as GT_ManifestacionValor: a saved manifest's
-- totals, else the pedimentos' invoices'; TotalLetra the amount in Spanish words, as the SAT form has it) and the taxable
-- base, different values and annexed documents (none kept)
DELIMITER //
-- ST_ImporteConLetra: an amount in Spanish words with its cents over 100 (1234.5: MIL DOSCIENTOS TREINTA Y CUATRO 50/100)
CREATE OR REPLACE FUNCTION ST_CientosConLetra(n INT) RETURNS VARCHAR(100) DETERMINISTIC
  RETURN TRIM(CONCAT(IF(n = 100, 'cien', COALESCE(ELT(n DIV 100, 'ciento', 'doscientos', 'trescientos', 'cuatrocientos', 'quinientos',
    'seiscientos', 'setecientos', 'ochocientos', 'novecientos'), '')), ' ',
    IF(n % 100 < 30, COALESCE(ELT(n % 100, 'uno', 'dos', 'tres', 'cuatro', 'cinco', 'seis', 'siete', 'ocho', 'nueve', 'diez', 'once', 'doce',
      'trece', 'catorce', 'quince', 'dieciséis', 'diecisiete', 'dieciocho', 'diecinueve', 'veinte', 'veintiuno', 'veintidós', 'veintitrés',
      'veinticuatro', 'veinticinco', 'veintiséis', 'veintisiete', 'veintiocho', 'veintinueve'), ''),
      CONCAT(ELT(n % 100 DIV 10 - 2, 'treinta', 'cuarenta', 'cincuenta', 'sesenta', 'setenta', 'ochenta', 'noventa'),
        COALESCE(CONCAT(' y ', ELT(n % 10, 'uno', 'dos', 'tres', 'cuatro', 'cinco', 'seis', 'siete', 'ocho', 'nueve')), '')))))
//
CREATE OR REPLACE FUNCTION ST_ImporteConLetra(importe DECIMAL(18,4)) RETURNS VARCHAR(500) DETERMINISTIC
BEGIN
  DECLARE monto DECIMAL(18,2) DEFAULT ROUND(ABS(COALESCE(importe, 0)), 2);
  DECLARE entero BIGINT DEFAULT FLOOR(monto);
  DECLARE millones INT DEFAULT entero DIV 1000000 % 1000;
  DECLARE miles INT DEFAULT entero DIV 1000 % 1000;
  RETURN UPPER(REGEXP_REPLACE(CONCAT(
    CASE WHEN millones = 1 THEN 'un millón ' WHEN millones > 1 THEN CONCAT(REPLACE(REGEXP_REPLACE(ST_CientosConLetra(millones), 'uno$', 'un'), 'veintiun', 'veintiún'), ' millones ') ELSE '' END,
    CASE WHEN miles = 1 THEN 'mil ' WHEN miles > 1 THEN CONCAT(REPLACE(REGEXP_REPLACE(ST_CientosConLetra(miles), 'uno$', 'un'), 'veintiun', 'veintiún'), ' mil ') ELSE '' END,
    IF(entero = 0, 'cero', ST_CientosConLetra(entero % 1000)), ' ',
    LPAD(ROUND((monto - entero) * 100), 2, '0'), '/100'), ' +', ' '));
END //
CREATE OR REPLACE PROCEDURE ST_GetReporteManifestacionValor(IN idPrepedimento INT, IN fechaElaboracion VARCHAR(20),
  IN userLogin VARCHAR(50), IN idProveedor INT, IN IdManifestacionValorXPeriodo INT)
BEGIN
  DECLARE vIdProveedor INT;
  SET vIdProveedor = COALESCE(idProveedor, (SELECT m.IdProveedorXPeriodo FROM ST_ManifestacionValorXPeriodo m
    WHERE idPrepedimento IS NULL AND m.IdManifestacionValorXPeriodo = IdManifestacionValorXPeriodo));
  CREATE OR REPLACE TEMPORARY TABLE tmpMVPedimento AS
    SELECT p.IdPrepedimento FROM GT_Prepedimento p WHERE p.IdPrepedimento = idPrepedimento
    UNION SELECT DISTINCT p.IdPrepedimento FROM ST_ManifestacionValorXPeriodo m
      JOIN GT_Prepedimento p ON p.IdCompany = m.IdCompany AND p.FechaPago >= m.FechaInicial AND p.FechaPago < m.FechaFinal + INTERVAL 1 DAY
      JOIN FacturaXPedimento x ON x.IdPrepedimento = p.IdPrepedimento JOIN Factura f ON f.IdFactura = x.IdFactura AND f.IdProveedor = m.IdProveedorXPeriodo
    WHERE idPrepedimento IS NULL AND m.IdManifestacionValorXPeriodo = IdManifestacionValorXPeriodo;
  CREATE OR REPLACE TEMPORARY TABLE tmpMVFactura AS
    SELECT m.IdPrepedimento, f.IdProveedor, f.IdFactura, f.NumeroFactura, f.FechaFactura
    FROM ST_ManifestacionValorPeriodo m JOIN ST_ManifestacionValorFacturas f ON f.IdManifestacionValor = m.IdManifestacionValor
    WHERE idPrepedimento IS NULL AND m.IdManifestacionValorXPeriodo = IdManifestacionValorXPeriodo;
  SELECT DISTINCT p.IdPrepedimento, p.NumeroPedimento, p.Patente, p.ClaveAduana AS Aduana, p.FechaPago, i.RazonSocial AS Importador,
         i.RFC AS RFCImportador, s.IdEntidad AS IdProveedor, s.RazonSocial AS Proveedor, s.RFC AS IdFiscalProveedor,
         CONCAT_WS(', ', s.Dir1, s.Ciudad, s.Estado, s.Pais) AS DomicilioProveedor
  FROM GT_Prepedimento p JOIN GT_ENTIDADES i ON i.IdEntidad = p.IdCompany
    LEFT JOIN GT_DetallePrepedimento d ON d.IdPrepedimento = p.IdPrepedimento
    LEFT JOIN Factura f ON f.NumeroFactura = d.NumeroFactura AND f.IdCompania = p.IdCompany
    LEFT JOIN GT_ENTIDADES s ON s.IdEntidad = f.IdProveedor
  WHERE p.IdPrepedimento IN (SELECT t.IdPrepedimento FROM tmpMVPedimento t) AND (vIdProveedor IS NULL OR f.IdProveedor = vIdProveedor);
  SELECT f.IdProveedor, d.NumeroFactura, d.FechaFactura, SUM(d.ValorDolares) AS ValorDolares, SUM(d.ValorComercial) AS ValorComercial,
         SUM(d.ValorAduana) AS ValorAduana, f.EDocument AS COVE
  FROM GT_DetallePrepedimento d LEFT JOIN GT_Prepedimento p ON p.IdPrepedimento = d.IdPrepedimento
    LEFT JOIN Factura f ON f.NumeroFactura = d.NumeroFactura AND f.IdCompania = p.IdCompany
  WHERE d.IdPrepedimento IN (SELECT t.IdPrepedimento FROM tmpMVPedimento t) AND (vIdProveedor IS NULL OR f.IdProveedor = vIdProveedor)
    AND NOT EXISTS (SELECT 1 FROM tmpMVFactura)
  GROUP BY f.IdProveedor, d.NumeroFactura, d.FechaFactura, f.EDocument
  UNION ALL
  SELECT m.IdProveedor, m.NumeroFactura, m.FechaFactura, SUM(d.ValorDolares), SUM(d.ValorComercial), SUM(d.ValorAduana), f.EDocument
  FROM tmpMVFactura m LEFT JOIN Factura f ON f.IdFactura = m.IdFactura
    LEFT JOIN GT_DetallePrepedimento d ON d.IdPrepedimento = m.IdPrepedimento AND d.NumeroFactura = m.NumeroFactura
  GROUP BY m.IdProveedor, m.NumeroFactura, m.FechaFactura, f.EDocument;
  SELECT u.Login, u.UserName AS Nombre, STR_TO_DATE(fechaElaboracion, '%Y%m%d') AS FechaElaboracion
  FROM GT_USERS u WHERE u.Login = userLogin
  UNION ALL SELECT userLogin, userLogin, STR_TO_DATE(fechaElaboracion, '%Y%m%d') FROM DUAL
  WHERE NOT EXISTS (SELECT 1 FROM GT_USERS u WHERE u.Login = userLogin);
  SELECT f.IdProveedor, SUM(f.Total) AS Total, ST_ImporteConLetra(SUM(f.Total)) AS TotalLetra, MIN(f.IdMoneda) AS IdMoneda,
    MIN(s.RazonSocial) AS Total_ProveedorRazonSocial
  FROM FacturaXPedimento fx JOIN Factura f ON f.IdFactura = fx.IdFactura JOIN GT_ENTIDADES s ON s.IdEntidad = f.IdProveedor
  WHERE fx.IdPrepedimento IN (SELECT t.IdPrepedimento FROM tmpMVPedimento t) AND (vIdProveedor IS NULL OR f.IdProveedor = vIdProveedor)
    AND NOT EXISTS (SELECT 1 FROM tmpMVFactura)
  GROUP BY f.IdProveedor
  UNION ALL
  SELECT t.IdProveedor, SUM(t.Total), ST_ImporteConLetra(SUM(t.Total)), MIN(t.IdMoneda), MIN(s.RazonSocial)
  FROM ST_ManifestacionValorPeriodo m JOIN ST_ManifestacionValorTotal t ON t.IdManifestacionValor = m.IdManifestacionValor
    LEFT JOIN GT_ENTIDADES s ON s.IdEntidad = t.IdProveedor
  WHERE idPrepedimento IS NULL AND m.IdManifestacionValorXPeriodo = IdManifestacionValorXPeriodo AND EXISTS (SELECT 1 FROM tmpMVFactura)
  GROUP BY t.IdProveedor;
  SELECT 0 AS Importe FROM DUAL WHERE 1 = 0;
  SELECT 0 AS Importe FROM DUAL WHERE 1 = 0;
  SELECT '' AS Documento FROM DUAL WHERE 1 = 0;
  DROP TEMPORARY TABLE tmpMVPedimento;
  DROP TEMPORARY TABLE tmpMVFactura;
END //
DELIMITER ;

-- the COVE of an invoice's line (Pag_AsignarAgenteAduanal): whether it goes in the tariff unit, and the times it was requested
ALTER TABLE FacturaDetalle ADD COLUMN IF NOT EXISTS SendUMTtoCOVE TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE FacturaDetalle ADD COLUMN IF NOT EXISTS CoveReqQty INT NOT NULL DEFAULT 0;

-- What the SAT answers a DODA with besides its integration number (DODABLL.SetIntegrationNumber), and who took the number out
ALTER TABLE ST_DODA ADD COLUMN IF NOT EXISTS CertificateSAT VARCHAR(50) NULL, ADD COLUMN IF NOT EXISTS SealSAT TEXT NULL,
  ADD COLUMN IF NOT EXISTS CadenaOriginalSAT TEXT NULL, ADD COLUMN IF NOT EXISTS UserDeletedIN VARCHAR(50) NULL,
  ADD COLUMN IF NOT EXISTS DateDeletedIN DATETIME NULL;
-- The PECE (electronic payment) error codes a bank's answer file may carry, with their description (CatalogoErrorPECEDAL)
CREATE TABLE IF NOT EXISTS ST_CatalogoErrorPECE (
  Code VARCHAR(10) NOT NULL PRIMARY KEY,
  ErrorDescription VARCHAR(300) NOT NULL
);

-- Pag_DODA's CAAT and containers of a DODA's remittances, partial shipments and invoice links (its web methods SelectCAAT
-- and SelectContainers; Pedimentos03.xml): a carrier's CAAT (Entidades' txtCAAT); the carriers of the seeded partial
-- shipment 1 (db/modules/13-shipments.sql) and of invoice AN-1911's link to pedimento 6000901 have one. Remittance 1 of
-- 6000901 has its own container with two seals, remittance 2 goes in partial shipment 1 (its container MSKU1234565), and
-- a third carries AN-1911, whose link to the pedimento has a container
ALTER TABLE GT_ENTIDADES ADD COLUMN IF NOT EXISTS CAAT VARCHAR(20) NULL;
UPDATE GT_ENTIDADES SET CAAT = CONCAT('CAAT', IdEntidad) WHERE IdEntidad IN (902, 9003) AND CAAT IS NULL;
INSERT IGNORE INTO FacturaXPedimento (IdFacturaXPrepedimento, IdFactura, IdPrepedimento, IdTransportista, Seals) VALUES
  (1911, 1911, 901, 9003, 'SEAL-1911');
UPDATE FacturaXPedimento SET IdTransportista = 9003, Seals = 'SEAL-1911' WHERE IdFacturaXPrepedimento = 1911 AND IdTransportista IS NULL;
INSERT IGNORE INTO GT_Remesa (IdRemesa, IdPrepedimento, Number, FechaRemesa, EDocument, UserCreated) VALUES
  (10303, 901, 3, '2026-01-13 09:00:00', 'COVE26A10303', 'admin');
INSERT IGNORE INTO GT_RemesaDetail (IdRemesaDetail, IdRemesa, IdInvoice, IdInvoiceDetail, Quantity) VALUES (10303, 10303, 1911, 1911, 10);
INSERT IGNORE INTO GT_PartialShipmentSubdivision (IdPartialShipmentSubdivision, IdPartialShipment, IdRemesa, Origen) VALUES (10302, 1, 10302, 'R');
INSERT IGNORE INTO ST_Container (IdContainer, Container, IdContainerType, IdRemesa, IdFacturaXPrepedimento) VALUES
  (10311, 'TCNU4030112', 10311, 10301, NULL), (10312, 'MRKU1911006', 10312, NULL, 1911);
INSERT IGNORE INTO ST_SealXContainer (IdSealXContainer, IdContainer, Seal) VALUES (10311, 10311, 'SEAL-301'), (10312, 10311, 'SEAL-301B');

-- The value manifest's documents (DocumentGeneralType.MOV, 68): Pag_ValueManifestByPed's attach and view buttons open
-- Pag_AttachFile and Pag_DocumentManager with DocType=MOV, whose value manifest box (ValueManifest.asmx) and files go
-- under the attachment type ValueManifest (Pag_DocumentManager's EnumeratedKey).
INSERT IGNORE INTO ST_DocumentType (IdDocumentType, Code, Nombre, Name) VALUES (68, 'MOV', 'Manifestación de valor', 'Value manifest');
INSERT IGNORE INTO ST_AttachmentType (IdAttachmentType, TypeKey, DisplayName, DisplayNameEn, MaximumCount) VALUES
  (6801, 'ValueManifest', 'Manifestación de valor', 'Value manifest', 0);
INSERT IGNORE INTO ST_AttachmentTypeXDocument (IdAttachmentType, DocCode, IdCompany, Mandatory, NotificationDefault) VALUES (6801, 'MOV', NULL, 0, 0);
-- The bank's payment error codes (TransferenciaPagos' register 40, Prepedimento's payment answer: PaymentErrorCatalogDAL)
CREATE TABLE IF NOT EXISTS ST_PaymentErrorCatalog (
  IdPaymentErrorCatalog INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ErrorCode VARCHAR(10) NOT NULL,
  ErrorDescription VARCHAR(250) NOT NULL,
  ErrorDescriptionEn VARCHAR(250) NOT NULL
);
INSERT IGNORE INTO ST_PaymentErrorCatalog (IdPaymentErrorCatalog, ErrorCode, ErrorDescription, ErrorDescriptionEn) VALUES
  (1, '001', 'Fondos insuficientes en la cuenta', 'Insufficient funds in the account'),
  (2, '002', 'La línea de captura no es válida', 'The capture line is not valid');
-- Pag_EspejoCASA's Generate: the consecutive its files are named by (EspejoCASAConsecutiveDAL, one row) and the log of
-- the files made (EspejoCASALogDAL: the company, its pedimentos' numbers, who made it)
CREATE TABLE IF NOT EXISTS ST_EspejoCASAConsecutive (
  IdEspejoCASAConsecutive INT AUTO_INCREMENT PRIMARY KEY,
  ConsecutiveNumber INT NOT NULL,
  Active TINYINT(1) NOT NULL DEFAULT 1,
  CreationDate DATETIME NULL,
  ModifiedDate DATETIME NULL
);
CREATE TABLE IF NOT EXISTS ST_EspejoCASALog (
  IdEspejoCASALog INT AUTO_INCREMENT PRIMARY KEY,
  IdCompania INT NOT NULL,
  Pedimentos TEXT NULL,
  CreatedBy VARCHAR(50) NULL,
  CreationDate DATETIME NULL,
  ModifiedDate DATETIME NULL,
  Active TINYINT(1) NOT NULL DEFAULT 1
);
-- The paid pedimentos seeded so far (seed.sql, 03, 04) passed the prevalidator 010 (PrevalidatorCode, their files'
-- register C002: Pag_SendNADFileFTP's Send and the schedules write it; none given, the file could not be written)
UPDATE GT_Prepedimento SET PrevalidatorCode = '010'
WHERE NumeroPedimento IS NOT NULL AND FechaPago IS NOT NULL AND PrevalidatorCode IS NULL;

-- VucemBLL's tasks (TaskVucemListarPedimentos, TaskVucemPedimentoCompleto): a company's VUCEM settings (the customs office,
-- patent and RFC whose pedimentos are listed, from MinimumDate on), each day's request to ListarPedimentos and the
-- transference of each pedimento it listed (SAT_StatusPedimento) by ConsultarPedimentoCompleto
CREATE TABLE IF NOT EXISTS ST_VucemSettings (
  IdVucemSettings INT AUTO_INCREMENT PRIMARY KEY,
  IdCompany INT NOT NULL,
  Name VARCHAR(100) NOT NULL,
  Aduana VARCHAR(3) NOT NULL,
  Patente VARCHAR(4) NOT NULL,
  RFC VARCHAR(13) NULL,
  MinimumDate DATE NOT NULL,
  Active TINYINT(1) NOT NULL DEFAULT 1
);
CREATE TABLE IF NOT EXISTS ST_VucemRequest (
  IdVucemRequest INT AUTO_INCREMENT PRIMARY KEY,
  IdVucemSettings INT NOT NULL,
  RequestDateUTC DATETIME NOT NULL,
  FechaInicial DATE NOT NULL,
  FechaFin DATE NOT NULL,
  Aduana VARCHAR(3) NULL,
  Patente VARCHAR(4) NULL,
  RFC VARCHAR(13) NULL,
  RecordsCount INT NOT NULL DEFAULT 0,
  Successful TINYINT(1) NOT NULL DEFAULT 0,
  Message TEXT NULL
);
CREATE TABLE IF NOT EXISTS ST_VucemTransference (
  IdVucemTransference INT AUTO_INCREMENT PRIMARY KEY,
  IdVucemRequest INT NOT NULL,
  IdStatusPedimento INT NOT NULL,              -- SAT_StatusPedimento
  Successful TINYINT(1) NOT NULL DEFAULT 0,
  Message TEXT NULL,
  LastTransferenceUTC DATETIME NULL
);
-- VucemBLL.TaskConsultarStatusPedimento: the SAT's state of each unpaid pedimento (ConsultarEstadoPedimentos: the operation
-- number of its query, its prevalidator and date) and each of its states (GALDARIOStatusSATDetail), the status of the
-- catalogue below it is: a state 2 (paid at the bank) the row ClaveBanco, else the row of its sub-state
CREATE TABLE IF NOT EXISTS GALDARIOStatusSAT (
  IdGALDARIOStatusSAT INT AUTO_INCREMENT PRIMARY KEY,
  IdPrepedimento INT NOT NULL,
  NumeroOperacion VARCHAR(30) NOT NULL,
  Pedimento VARCHAR(20) NULL,
  Aduana VARCHAR(3) NULL,
  Patente VARCHAR(4) NULL,
  NumeroPrevalidador VARCHAR(10) NULL,
  DescripcionPrevalidador VARCHAR(250) NULL,
  FechaEstado DATETIME NULL,
  ModifiedDate DATETIME NULL
);
CREATE TABLE IF NOT EXISTS GALDARIOStatusSATDetail (
  IdGALDARIOStatusSATDetail INT AUTO_INCREMENT PRIMARY KEY,
  IdGALDARIOEstatusSAT INT NOT NULL,
  IdStatus INT NOT NULL,
  Secuencia INT NOT NULL DEFAULT 0,
  IdRemesa INT NULL,
  Factura VARCHAR(50) NULL,
  Cantidad DECIMAL(18,4) NULL,
  Valor DECIMAL(18,4) NULL,
  ModifiedDate DATETIME NULL
);
CREATE TABLE IF NOT EXISTS StatusSAT (
  IdStatusSAT INT PRIMARY KEY,
  SubStatusCode INT NULL,
  ClaveBanco TINYINT(1) NOT NULL DEFAULT 0,
  Descripcion VARCHAR(100) NOT NULL,
  Description VARCHAR(100) NULL
);
INSERT IGNORE INTO StatusSAT (IdStatusSAT, SubStatusCode, ClaveBanco, Descripcion, Description) VALUES
  (1, NULL, 1, 'Pagado en banco', 'Paid at the bank'),
  (2, 310, 0, 'Desaduanado', 'Cleared'),
  (3, 320, 0, 'Reconocimiento aduanero', 'Customs inspection');
-- The SAAI M3 layouts the customs brokers leave on their FTP (the task TaskSAAIM3FTP, InfoLayoutSAAIM3FTPBLL): each valid
-- pedimento line stored (InsertarInfoLayoutSAAIM3FTP, into module 24's ST_InfoLayoutSAAIM3FTP), each line's result logged (InfoLayoutSAAIM3FTPLogDAL), the plants a
-- line may name (CatalogoPlantaLALADAL) and where the files taken are kept (AppSettings *_SAAIM3: the record keeping folder
-- of the FTP stand-in, files older than 30 days deleted)
DELIMITER //
CREATE OR REPLACE PROCEDURE InsertarInfoLayoutSAAIM3FTP(IN IdEntidadAgenteAduanal INT, IN IdCompania INT, IN TipoOperacion VARCHAR(1), IN NumeroPedimento VARCHAR(7), IN Patente VARCHAR(4), IN ClavePedimento VARCHAR(2), IN PedimentoOriginal VARCHAR(7), IN Observaciones VARCHAR(1000), IN Aduana VARCHAR(3), IN FechaPago DATETIME, IN ValorAduana DECIMAL(19,4), IN ValorComercial DECIMAL(19,4), IN IVA DECIMAL(19,4), IN FormaPagoIVA VARCHAR(3), IN DTA DECIMAL(19,4), IN FormaPagoDTA VARCHAR(3), IN IGI DECIMAL(19,4), IN FormaPagoIGI VARCHAR(3), IN IEPS DECIMAL(19,4), IN FormaPagoIEPS VARCHAR(3), IN COVE VARCHAR(50), IN NumeroFactura VARCHAR(50), IN FechaFactura DATETIME, IN DescripcionMercancia VARCHAR(1000), IN CodigoPlanta VARCHAR(20), IN DescripcionPlanta VARCHAR(200), IN TipoMercancia VARCHAR(50), IN Fraccion VARCHAR(20), IN Proveedor VARCHAR(200), IN DomicilioProveedor VARCHAR(500), IN IDFiscalProveedor VARCHAR(50), IN PaisVendedor VARCHAR(3), IN PaisOrigen VARCHAR(3), IN TipoCambio DECIMAL(19,5), IN ReferenciaAgenteAduanal VARCHAR(50), IN TipoFlete VARCHAR(2), IN AnticipoMN DECIMAL(24,5), IN AnticipoUSD DECIMAL(24,5), IN ImporteUSD DECIMAL(19,4), IN NumeroUnidades VARCHAR(50), IN UnidadMedida VARCHAR(50), IN Prevalid DECIMAL(19,4), IN FormaPagoPrevalid VARCHAR(3), IN IVAPRV DECIMAL(19,4), IN FormaPagoIVAPRV VARCHAR(3), IN Tratado VARCHAR(50), IN Cupo VARCHAR(50), IN HonorariosAgenteAduanal DECIMAL(23,4), IN FacturaFletesNac VARCHAR(40), IN MontoFletesNac DECIMAL(23,4), IN GastosComprobados DECIMAL(23,4), IN IVAHonorarios DECIMAL(23,4), IN ErogacionesExtranjero DECIMAL(23,4), IN AcarreosManiobras DECIMAL(23,4), IN Total DECIMAL(23,4), IN CuentaGastos VARCHAR(40), IN ProveedorCentralizado VARCHAR(200), IN Comentarios VARCHAR(1000), IN FechaCreacion DATETIME, IN FechaModificacion DATETIME)
BEGIN
  -- the pedimento's row of the layouts (module 24's table: by number, patent and customs office) takes the broker's account
  DECLARE id INT DEFAULT (SELECT MAX(IdInfoLayoutSAAIM3) FROM ST_InfoLayoutSAAIM3FTP l
                          WHERE l.NumeroPedimento = NumeroPedimento AND l.Patente = Patente AND l.Aduana = Aduana);
  IF id IS NULL THEN
    INSERT INTO ST_InfoLayoutSAAIM3FTP (NumeroPedimento, Patente, Aduana) VALUES (NumeroPedimento, Patente, Aduana);
    SET id = LAST_INSERT_ID();
  END IF;
  UPDATE ST_InfoLayoutSAAIM3FTP SET AnticipoMN = COALESCE(AnticipoMN, 0), AnticipoUSD = COALESCE(AnticipoUSD, 0),
    HonorariosAgenteAduanal = COALESCE(HonorariosAgenteAduanal, 0), FacturaFletesNac = FacturaFletesNac,
    MontoFletesNac = COALESCE(MontoFletesNac, 0), GastosComprobados = COALESCE(GastosComprobados, 0),
    IVAHonorarios = COALESCE(IVAHonorarios, 0), ErogacionesExtranjero = COALESCE(ErogacionesExtranjero, 0),
    AcarreosManiobras = COALESCE(AcarreosManiobras, 0), Total = COALESCE(Total, 0), CuentaGastos = CuentaGastos,
    ProveedorCentralizado = ProveedorCentralizado
  WHERE IdInfoLayoutSAAIM3 = id;
END //
DELIMITER ;
CREATE TABLE IF NOT EXISTS ST_InfoLayoutSAAIM3FTPLog (
  IdInfoLayoutSAAIM3FTPLog INT AUTO_INCREMENT PRIMARY KEY,
  NumeroPedimento VARCHAR(20) NULL,
  Aduana VARCHAR(10) NULL,
  Patente VARCHAR(10) NULL,
  IdCompania INT NOT NULL,
  IdEntidadDespacho INT NOT NULL,
  MensajeLog VARCHAR(500) NULL,
  Fecha DATETIME NOT NULL
);
CREATE TABLE IF NOT EXISTS ST_CatalogoPlantaBRINOVO (
  CodigoPlantaBRINOVO VARCHAR(20) NOT NULL PRIMARY KEY,
  Descripcion VARCHAR(200) NOT NULL
);
INSERT IGNORE INTO ST_CatalogoPlantaBRINOVO (CodigoPlantaBRINOVO, Descripcion) VALUES
  ('P001', 'Planta Monterrey'), ('P002', 'Planta Saltillo');
INSERT INTO AppSettings ([Key], Value, Description, Type, Category, Active) VALUES
  ('FTPURL_SAAIM3', '127.0.0.1:2121/expediente', 'FTP the SAAI M3 layouts taken are kept in', 'string', 'SAAIM3', 1),
  ('FTPUser_SAAIM3', 'aafronteriza', 'User of that FTP', 'string', 'SAAIM3', 1),
  ('FTPPassword_SAAIM3', 'aaf2026', 'Password of that FTP', 'string', 'SAAIM3', 1),
  ('FTPProtocol_SAAIM3', '1', 'Its protocol: 0 unknown, 1 FTP, 2 SFTP, 3 FTPS', 'string', 'SAAIM3', 1),
  ('FTPRKTime_SAAIM3', '30', 'Days a kept layout stays there', 'string', 'SAAIM3', 1)
ON DUPLICATE KEY UPDATE Value = VALUES(Value), Active = 1;
