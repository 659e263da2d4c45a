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
INSERT IGNORE INTO ST_FIEL (IdFIEL, IdCompany, RFC, Name, Code, Password, PasswordWS, ANAMUser, ANAMPassword, Active) VALUES
  (401, 1, 'SDE010101AB1', 'SupplyTrack Demo, S.A. de C.V.', 'FIEL-401', 'fiel401', 'ws401', 'anam.sde', 'anam2026', 1),
  (402, 1, 'CNO010101AB1', 'Cliente Norte, S.A. de C.V.', 'FIEL-402', 'fiel402', 'ws402', 'anam.cno', 'anam2026', 1);
INSERT IGNORE INTO ST_ReportFrecuencyType (IdReportFrecuencyType, Culture, FrecuencyName, FrecuencyDescription) VALUES
  (1, 'es-MX', 'Diario', 'Cada n días'), (2, 'es-MX', 'Semanal', 'Cada n semanas'), (3, 'es-MX', 'Mensual', 'Cada n meses'),
  (1, 'en-US', 'Daily', 'Every n days'), (2, 'en-US', 'Weekly', 'Every n weeks'), (3, 'en-US', 'Monthly', 'Every n months');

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
INSERT IGNORE INTO StatusAVCML (IdStatusAVCML, Code, Description, Active) VALUES
  (1, 'NEWNS', 'Nuevo no enviado', 1), (2, 'MODNS', 'Modificado no enviado', 1), (3, 'SENTD', 'Enviado', 1),
  (4, 'DELTD', 'Eliminado', 1), (5, 'ERROR', 'Error', 1);
UPDATE AVC SET IdAduana = 9, IdPatente = 1, IdRFCFirma = 401, IdModalidadCruce = 1, IdLastStatusAVCML = 3,
  IdLastStatusANAMAVC = -1, FechaVigencia = '2026-12-31', FastID = CONCAT('FAST', IdAVC)
WHERE IdAVC IN (901, 902) AND IdAduana IS NULL;
-- a third notice, new and not yet sent to ANAM (AVC.asmx SendAVCAPIM registers it and gets its number)
INSERT IGNORE INTO AVC (IdAVC, IdCompany, NumeroAVC, FechaEmision, ClaveAduana, TipoOperacion, TipoDocumento, ModalidadCruce, TAG,
  NumeroGafete, Contenedor, Candados, NumeroPedimento, CartaPorte, DatosAdicionales, ValidacionAgencia, IdAduana, IdPatente,
  IdRFCFirma, IdTipoDocumento, IdModalidadCruce, IdLastStatusANAMAVC, IdLastStatusAVCML, FastID, FechaVigencia) VALUES
  (903, 1, NULL, '2026-03-20 08:00', '240', '1', 'Pedimento', 'Vehicular', 'TAG903', 'GAF903', 'CAJA-903', 'C9', '6000901', 'CP-903',
   '', NULL, 9, 1, 401, 1, 1, -1, 1, 'FAST903', '2026-12-31');
INSERT IGNORE INTO AVCDetalle (IdAVCDetail, IdAVC, IdPedimento, IdTypePedimentoAVC, NumPedimento, Patente, RFC, Consecutivo, Action) VALUES
  (901, 901, 901, 1, '6000901', '3901', 'SDE010101AB1', 1, 'A'),
  (902, 902, 902, 1, '6000902', '3901', 'SDE010101AB1', 1, 'A'),
  (903, 903, 901, 1, '6000901', '3901', 'SDE010101AB1', 1, 'A');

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

-- The invoices a value manifest by period covers (Pop_FacturasManifestacionValor, clsPrepedimento
-- .ConsultarManifestacionValorXPeriodo): the company's purchase invoices of the period (or of a saved manifest) with
-- their currency
DELIMITER //
CREATE OR REPLACE PROCEDURE GT_ManifestacionValorXPeriodo(IN IdCompany INT, IN IdManifestacionValorXPeriodo INT,
  IN FechaInicial DATETIME, IN FechaFinal DATETIME, IN IdRegimen INT, IN IdProveedor INT, IN PopUp TINYINT, IN IdPatente INT)
BEGIN
  SELECT f.IdFactura, f.NumeroFactura, f.FechaFactura, COALESCE(m.Codigo, 'USD') AS Moneda
  FROM Factura f
  LEFT JOIN GT_CATALOGOS m ON m.IdCatalogo = f.IdMoneda AND m.IdDominio = 2
  WHERE f.IdCompania = IdCompany
    AND (FechaInicial IS NULL OR FechaInicial = '0001-01-01' OR f.FechaFactura >= FechaInicial)
    AND (FechaFinal IS NULL OR FechaFinal = '0001-01-01' OR f.FechaFactura <= FechaFinal)
  ORDER BY f.FechaFactura, f.NumeroFactura;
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
-- a DODA's US import/export forms (PedimentoUSA, Pop_PedimentosUSA) and CFDI carta porte folios (CartaPorteByDODA)
CREATE TABLE IF NOT EXISTS PedimentoUSA (
  IdPedimentoUSA INT AUTO_INCREMENT PRIMARY KEY,
  IdDODA INT NULL,
  IdAVC INT NULL,
  IdPedimentoType INT NULL,
  PedimentoType VARCHAR(50) NULL,
  Value VARCHAR(50) NULL,
  Active TINYINT(1) NOT NULL DEFAULT 1
);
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
-- the patent 3901 of the seeded pedimentos clears at Nuevo Laredo (Pag_DODA lists it for the aduana)
INSERT IGNORE INTO GT_AduanasXPatente (IdPatente, IdAduana) VALUES (3901, 9);
INSERT IGNORE INTO ST_DODA (IdDoda, IdCompany, IntegrationNumber, TransactionNumber, IdRFCFirma, TransporteID, CAAT, FastID,
  NumeroGafeteUnico, OperationType, IdStatusML, IdStatusSAT, IdPatent, IdCustoms, IdSection, IdCarrier, NumeroPedimento, CreatedBy, FechaEmision) VALUES
  (401, 1, 'IN2600000401', 'TX-DODA-401', 401, 'TX-4F52A1', 'CAAT902', 'FAST401', 'GAF401', 1, 2, 11, 1, 9, 1, 902, '6000901', 'admin', '2026-01-14'),
  (402, 1, NULL, 'TX-DODA-402', 401, 'TX-7H21B9', 'CAAT902', 'FAST402', 'GAF402', 1, 1, NULL, 1, 9, 1, 902, '6000902', 'admin', '2026-02-12');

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
