-- Module 22 (documents, images and record keeping): the rights its pages check and the menu's options (GT_OBJECTS,
-- granted to the seeded administrator's group 1), the document reference procedure the attach-file page runs, the
-- attachment types of purchase orders, and a few rows of what the pages list. Re-runnable.

-- Pages (Type P, the menu's Role) and the rights inside them (Type R). The ids the pages check: CartaInstrucciones and
-- ConsultarCI 785 (805 apply, 806 search), ImpresionDocumentos 977 and 1515, Pag_DocumentManager's buttons 1613, 1614,
-- 1622 and 1661, Pag_GenerateRKDocumentsForHistoricOperations 1690, Pag_RecordKeepingConfigFTP 1725, the attach-file
-- rights by document 1278-1293; the pages that check none get ids of module 22 (12201-12207).
INSERT IGNORE INTO GT_OBJECTS (IdObject, IdObjectP, Type, Nombre, Name, Url) VALUES
  (785, NULL, 'P', 'Cartas de instrucciones', 'Instruction letters', '/Formas/CartaInstrucciones.aspx'),
  (805, 785, 'R', 'Aplicar cartas de instrucciones', 'Apply instruction letters', NULL),
  (806, 785, 'R', 'Consultar cartas de instrucciones', 'Search instruction letters', NULL),
  (977, NULL, 'R', 'Imprimir documentos de embarque', 'Print shipment documents', NULL),
  (1515, NULL, 'R', 'Formato automotriz por defecto', 'Automotive default format', NULL),
  (12201, NULL, 'P', 'Administrador de documentos', 'Document manager', '/WEB/Forms/Pag_DocumentManager.aspx'),
  (1613, 12201, 'R', 'Quitar documentos', 'Remove documents', NULL),
  (1614, 12201, 'R', 'Digitalizar documentos', 'Digitize documents', NULL),
  (1622, 12201, 'R', 'Generar documentos', 'Generate documents', NULL),
  (1661, 12201, 'R', 'Borrar archivos de pedimentos pagados', 'Delete files of paid pedimentos', NULL),
  (1690, NULL, 'P', 'Generar documentos de operaciones históricas', 'Generate documents of historic operations', '/WEB/Forms/Pag_GenerateRKDocumentsForHistoricOperations.aspx'),
  (1725, NULL, 'P', 'Configuración FTP de expediente', 'Record keeping FTP settings', '/WEB/Forms/Pag_RecordKeepingConfigFTP.aspx'),
  (12202, NULL, 'P', 'Migrar documentos', 'Migrate documents', '/WEB/Forms/MigrarDocumentos.aspx'),
  (12203, NULL, 'P', 'Relación de documentos', 'List of documents', '/WEB/Forms/Pag_RelacionDocumentos.aspx'),
  (12204, NULL, 'P', 'Buscar relaciones de documentos', 'Search lists of documents', '/WEB/Forms/Pag_SearchListDocuments.aspx'),
  (12205, NULL, 'P', 'Constancia de transferencia', 'Transfer proof', '/WEB/Forms/Pag_TransferProof.aspx'),
  (12206, NULL, 'P', 'Buscar constancias de transferencia', 'Search transfer proofs', '/WEB/Forms/Pag_TransferProofSearch.aspx'),
  (12207, NULL, 'P', 'Reporte de constancias de transferencia', 'Transfer proof report', '/WEB/Reports/TransferProofReport.aspx'),
  (1278, NULL, 'R', 'Adjuntar archivos 1', 'Attach files 1', NULL), (1279, NULL, 'R', 'Adjuntar archivos 2', 'Attach files 2', NULL),
  (1280, NULL, 'R', 'Adjuntar archivos 3', 'Attach files 3', NULL), (1281, NULL, 'R', 'Adjuntar archivos 4', 'Attach files 4', NULL),
  (1282, NULL, 'R', 'Adjuntar archivos 5', 'Attach files 5', NULL), (1283, NULL, 'R', 'Adjuntar archivos 6', 'Attach files 6', NULL),
  (1284, NULL, 'R', 'Adjuntar archivos 7', 'Attach files 7', NULL), (1285, NULL, 'R', 'Adjuntar archivos 8', 'Attach files 8', NULL),
  (1286, NULL, 'R', 'Adjuntar archivos 9', 'Attach files 9', NULL), (1287, NULL, 'R', 'Adjuntar archivos 10', 'Attach files 10', NULL),
  (1288, NULL, 'R', 'Adjuntar archivos 11', 'Attach files 11', NULL), (1289, NULL, 'R', 'Adjuntar archivos 12', 'Attach files 12', NULL),
  (1290, NULL, 'R', 'Adjuntar archivos 13', 'Attach files 13', NULL), (1291, NULL, 'R', 'Adjuntar archivos 14', 'Attach files 14', NULL),
  (1292, NULL, 'R', 'Adjuntar archivos 15', 'Attach files 15', NULL), (1293, NULL, 'R', 'Adjuntar archivos 16', 'Attach files 16', NULL);
INSERT IGNORE INTO GT_OBJECTSXGROUPS (IdGroup, IdObject) VALUES
  (1, 785), (1, 805), (1, 806), (1, 977), (1, 1515), (1, 12201), (1, 1613), (1, 1614), (1, 1622), (1, 1661), (1, 1690),
  (1, 1725), (1, 12202), (1, 12203), (1, 12204), (1, 12205), (1, 12206), (1, 12207), (1, 1278), (1, 1279), (1, 1280),
  (1, 1281), (1, 1282), (1, 1283), (1, 1284), (1, 1285), (1, 1286), (1, 1287), (1, 1288), (1, 1289), (1, 1290),
  (1, 1291), (1, 1292), (1, 1293);

-- The files a purchase order takes (Pag_AttachFile?DocType=POR) and two attached to order OC-9001
INSERT IGNORE INTO ST_AttachmentType (IdAttachmentType, TypeKey, DisplayName, DisplayNameEn, MaximumCount) VALUES
  (12201, 'Order', 'Orden de compra firmada', 'Signed purchase order', 0),
  (12202, 'Image', 'Imagen', 'Image', 0);
INSERT IGNORE INTO ST_AttachmentTypeXDocument (IdAttachmentType, DocCode, IdCompany, Mandatory, NotificationDefault) VALUES
  (12201, 'POR', NULL, 0, 0), (12202, 'POR', NULL, 0, 0);
INSERT IGNORE INTO ST_BinaryFile (FileGUID, FileName, FileType, FileLength, FileData) VALUES
  ('c2200000-0000-0000-0000-000000000001', 'OC-9001-firmada.txt', 'text/plain', 13, 'OC-9001 firma'),
  ('c2200000-0000-0000-0000-000000000002', 'OC-9001-anexo.txt', 'text/plain', 12, 'OC-9001 anexo');
INSERT IGNORE INTO ST_AttachedFile (IdAttachedFile, DocumentType, DocumentID, IdAttachmentType, FileName, FileGUID, Description) VALUES
  (12201, 'POR', 9001, 12201, 'OC-9001-firmada.txt', 'c2200000-0000-0000-0000-000000000001', 'Orden firmada'),
  (12202, 'POR', 9001, 12201, 'OC-9001-anexo.txt', 'c2200000-0000-0000-0000-000000000002', 'Anexo');

-- The attachment type keys whose files the company relates to invoices (SettingsBLL.SelectAttachmentFileInvoice)
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS AttachmentFileInvoice VARCHAR(500) NULL;

-- Transfer proofs (constancias de transferencia de mercancías) of the company to its customers: header, lines and
-- the lines' destinations; the customers that issue them (GT_ENTIDADES.EmitsCTM)
ALTER TABLE GT_ENTIDADES ADD COLUMN IF NOT EXISTS EmitsCTM TINYINT(1) NOT NULL DEFAULT 0;
UPDATE GT_ENTIDADES SET EmitsCTM = 1 WHERE IdEntidad = 901;
CREATE TABLE IF NOT EXISTS ST_TransferProof (
  IdTransferProof INT AUTO_INCREMENT PRIMARY KEY,
  IdCompany INT NOT NULL,
  IdCustomer INT NOT NULL,             -- GT_ENTIDADES
  Number VARCHAR(50) NOT NULL,
  AdministrationCode VARCHAR(20) NULL, -- the ARACE that issues it
  IssueDate DATETIME NOT NULL,
  PeriodStartDate DATETIME NOT NULL,
  PeriodEndDate DATETIME NOT NULL,
  IsComplementary TINYINT(1) NOT NULL DEFAULT 0,
  Active TINYINT(1) NOT NULL DEFAULT 1
);
CREATE TABLE IF NOT EXISTS ST_TransferProofDestination (
  IdTransferProofDestination INT PRIMARY KEY,
  Code VARCHAR(10) NOT NULL,
  Description VARCHAR(100) NOT NULL,
  AppliesDocument TINYINT(1) NOT NULL DEFAULT 0,
  AppliesPedimento TINYINT(1) NOT NULL DEFAULT 0,
  Active TINYINT(1) NOT NULL DEFAULT 1
);
CREATE TABLE IF NOT EXISTS ST_TransferProofDetail (
  IdTransferProofDetail INT AUTO_INCREMENT PRIMARY KEY,
  IdTransferProof INT NOT NULL,
  Item INT NOT NULL,
  IdTransferProofDestination INT NOT NULL,
  IdPart INT NOT NULL,                 -- GT_Partes
  Quantity DECIMAL(18,4) NOT NULL,
  IdMeasureUnit INT NULL,
  ReferenceDocument VARCHAR(50) NULL
);
INSERT IGNORE INTO ST_TransferProof (IdTransferProof, IdCompany, IdCustomer, Number, AdministrationCode, IssueDate, PeriodStartDate, PeriodEndDate, IsComplementary) VALUES
  (12201, 1, 901, 'CTM-2026-001', '080', '2026-02-10', '2026-01-01', '2026-01-31', 0),
  (12202, 1, 901, 'CTM-2026-002', '080', '2026-03-10', '2026-02-01', '2026-02-28', 1);

-- The FTP servers that receive the company's record keeping files, by dispatching entity
CREATE TABLE IF NOT EXISTS ST_RecordKeepingConfigFTP (
  IdRecordKeepingConfigFTP INT AUTO_INCREMENT PRIMARY KEY,
  IdEntidadDespacho INT NOT NULL,      -- GT_ENTIDADES
  IdCompany INT NOT NULL,
  URLServerFTP VARCHAR(200) NOT NULL,
  UserFTP VARCHAR(50) NOT NULL,
  PasswordFTP VARCHAR(50) NOT NULL,
  Protocolo INT NOT NULL DEFAULT 1
);
INSERT IGNORE INTO ST_RecordKeepingConfigFTP (IdRecordKeepingConfigFTP, IdEntidadDespacho, IdCompany, URLServerFTP, UserFTP, PasswordFTP, Protocolo) VALUES
  (12201, 1, 1, 'ftp://127.0.0.1/expediente', 'expediente', 'expediente1', 1),
  (12202, 9103, 1, 'ftp://127.0.0.1/agencia', 'agencia', 'agencia1', 1);

-- Whether the printed purchase order shows the company's message (ImpresionDocumentos, Tipo O)
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS ShowMessageOrderReport TINYINT(1) NOT NULL DEFAULT 0;

-- clsOrdenesCompra.ConsultarDatosImpresion (ImpresionDocumentos, Tipo O): the printed purchase order's header
-- (Encabezado) and lines (Detalle); the times it was printed (OrdenCompraDAL.UpdateNumberOfPrints)
ALTER TABLE ST_OrdenCompra ADD COLUMN IF NOT EXISTS NumberOfPrints INT NOT NULL DEFAULT 0;
DELIMITER //
CREATE OR REPLACE PROCEDURE ST_ConsultarDatosImpresionOrden(IN idOrden INT, IN culture VARCHAR(10), IN showMessage TINYINT)
BEGIN
  SELECT o.IdOrden, o.NumeroOrden, o.Tipo, o.FechaOrden, c.RazonSocial AS Compania, p.RazonSocial AS Proveedor, showMessage AS ShowMessage
  FROM ST_OrdenCompra o LEFT JOIN GT_ENTIDADES c ON c.IdEntidad = o.IdCompania LEFT JOIN GT_ENTIDADES p ON p.IdEntidad = o.IdProveedor
  WHERE o.IdOrden = idOrden;
  SELECT d.Item, x.NumeroParteCompania AS NumeroParte, d.NumeroParteXProveedor, d.CantidadUMC, d.PrecioUnitario,
         d.CantidadUMC * d.PrecioUnitario AS Importe
  FROM ST_PartesXOrdenCompra d LEFT JOIN Parte x ON x.IdParte = d.IdParte
  WHERE d.IdOrden = idOrden ORDER BY d.Item;
END //
DELIMITER ;

-- Images of documents (clsImagenes, the Imagenes popup: ?Tipo=origin table&Id=document): the file zipped, by origin
-- table (DetallesTablasOrigen) and document; two of part MP-901
CREATE TABLE IF NOT EXISTS ST_Imagenes (
  IdImagen INT AUTO_INCREMENT PRIMARY KEY,
  TipoDocumento INT NOT NULL,
  IdDocumento INT NOT NULL,
  Descripcion VARCHAR(200) NULL,
  Archivo VARCHAR(260) NOT NULL,
  Documento LONGBLOB NULL,
  Activo TINYINT(1) NOT NULL DEFAULT 1,
  Fecha DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);
INSERT IGNORE INTO ST_Imagenes (IdImagen, TipoDocumento, IdDocumento, Descripcion, Archivo) VALUES
  (12201, 3, 901, 'Vista frontal', 'pieza-frente.jpg'), (12202, 3, 901, 'Vista lateral', 'pieza-lado.jpg');
DELIMITER //
CREATE OR REPLACE PROCEDURE ST_InsertarImagen(IN TipoDocumento INT, IN IdDocumento INT, IN Descripcion VARCHAR(200), IN Archivo VARCHAR(260), IN Documento LONGBLOB)
BEGIN
  INSERT INTO ST_Imagenes (TipoDocumento, IdDocumento, Descripcion, Archivo, Documento) VALUES (TipoDocumento, IdDocumento, Descripcion, Archivo, Documento);
  SELECT LAST_INSERT_ID();
END //
CREATE OR REPLACE PROCEDURE ST_EliminarImagen(IN IdImagen INT)
BEGIN
  UPDATE ST_Imagenes SET Activo = 0 WHERE ST_Imagenes.IdImagen = IdImagen;
END //
-- the document's images: the grid shows the description (0), the id (1) and a check to delete (2)
CREATE OR REPLACE PROCEDURE ST_ConsultarImagenes(IN TipoDocumento INT, IN IdDocumento INT)
BEGIN
  SELECT i.Descripcion, i.IdImagen, i.Archivo FROM ST_Imagenes i
  WHERE i.Activo = 1 AND i.TipoDocumento = TipoDocumento AND i.IdDocumento = IdDocumento ORDER BY i.IdImagen;
END //
CREATE OR REPLACE PROCEDURE ST_ConsultarImagen(IN IdImagen INT)
BEGIN
  SELECT i.IdImagen, i.Descripcion, i.Archivo, i.Documento FROM ST_Imagenes i WHERE i.IdImagen = IdImagen;
END //
DELIMITER ;
