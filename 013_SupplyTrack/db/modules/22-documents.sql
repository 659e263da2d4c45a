-- Module 22 (documents, images and record keeping): the rights its pages check and the menu's options (GT_OBJECTS,
-- granted to the seeded administrator's group 1), the document reference procedure the attach-file page runs, the
-- attachment types of purchase orders, transfer proofs, images, the letters of instructions and their progress, the
-- record keeping counts of historic operations, and a few rows of what the pages list. Re-runnable.

-- Pages (Type P, the menu's Role) and the rights inside them (Type R). The ids the pages check: CartaInstrucciones and
-- ConsultarCI 785 (805 apply, 806 search), ImpresionDocumentos 977 and 1515, Pag_DocumentManager's buttons 1613, 1614,
-- 1622 and 1661, Pag_GenerateRKDocumentsForHistoricOperations 1690, Pag_RecordKeepingConfigFTP 1725, the list of
-- documents' apply 1653 and delete 1654, the attach-file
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
  (1653, 12203, 'R', 'Aplicar relaciones de documentos', 'Apply lists of documents', NULL),
  (1654, 12203, 'R', 'Borrar relaciones de documentos', 'Delete lists of documents', NULL),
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
  (1, 1725), (1, 12202), (1, 12203), (1, 1653), (1, 1654), (1, 12204), (1, 12205), (1, 12206), (1, 12207), (1, 1278), (1, 1279), (1, 1280),
  (1, 1281), (1, 1282), (1, 1283), (1, 1284), (1, 1285), (1, 1286), (1, 1287), (1, 1288), (1, 1289), (1, 1290),
  (1, 1291), (1, 1292), (1, 1293);

-- The files a purchase order takes (Pag_AttachFile?DocType=POR) and two attached to order OC-9001
INSERT IGNORE INTO ST_AttachmentType (IdAttachmentType, TypeKey, DisplayName, DisplayNameEn, MaximumCount) VALUES
  (12201, 'Order', 'Orden de compra firmada', 'Signed purchase order', 0),
  (12202, 'Image', 'Imagen', 'Image', 0);
INSERT IGNORE INTO ST_AttachmentTypeXDocument (IdAttachmentType, DocCode, IdCompany, Mandatory, NotificationDefault) VALUES
  (12201, 'POR', NULL, 0, 0), (12202, 'POR', NULL, 0, 0);
-- (FileData zipped, one entry named by FileName, as BinaryFileBLL.UploadFile stores it: 'OC-9001 firma', 'OC-9001 anexo')
INSERT INTO ST_BinaryFile (FileGUID, FileName, FileType, FileLength, FileData) VALUES
  ('c2200000-0000-0000-0000-000000000001', 'OC-9001-firmada.txt', 'text/plain', 13, 0x504B03041400000008000048615C3FF611440F0000000D000000130000004F432D393030312D6669726D6164612E747874F377D6B53430305448CB2CCA4D0400504B010214031400000008000048615C3FF611440F0000000D0000001300000000000000000000008001000000004F432D393030312D6669726D6164612E747874504B0506000000000100010041000000400000000000),
  ('c2200000-0000-0000-0000-000000000002', 'OC-9001-anexo.txt', 'text/plain', 13, 0x504B03041400000008000048615C706C82A20F0000000D000000110000004F432D393030312D616E65786F2E747874F377D6B53430305448CC4BADC80700504B010214031400000008000048615C706C82A20F0000000D0000001100000000000000000000008001000000004F432D393030312D616E65786F2E747874504B050600000000010001003F0000003E0000000000)
  ON DUPLICATE KEY UPDATE FileLength = VALUES(FileLength), FileData = VALUES(FileData);
INSERT IGNORE INTO ST_AttachedFile (IdAttachedFile, DocumentType, DocumentID, IdAttachmentType, FileName, FileGUID, Description) VALUES
  (12201, 'POR', 9001, 12201, 'OC-9001-firmada.txt', 'c2200000-0000-0000-0000-000000000001', 'Orden firmada'),
  (12202, 'POR', 9001, 12201, 'OC-9001-anexo.txt', 'c2200000-0000-0000-0000-000000000002', 'Anexo');

-- The files a sales order takes (ConsultaOrdenesCompra?TipoOrden=V opens Pag_AttachFile?DocType=SOR, the sales
-- order's document code, ST_DocumentType 14 as DocumentGeneralType.SOR)
INSERT IGNORE INTO ST_DocumentType (IdDocumentType, Code, Nombre, Name) VALUES (14, 'SOR', 'Orden de venta', 'Sales order');
INSERT IGNORE INTO ST_AttachmentType (IdAttachmentType, TypeKey, DisplayName, DisplayNameEn, MaximumCount) VALUES
  (12203, 'SalesOrder', 'Orden de venta del cliente', 'Customer sales order', 0);
INSERT IGNORE INTO ST_AttachmentTypeXDocument (IdAttachmentType, DocCode, IdCompany, Mandatory, NotificationDefault) VALUES
  (12203, 'SOR', NULL, 0, 0), (12202, 'SOR', NULL, 0, 0);

-- The files of each other document the pages open Pag_AttachFile with (DocType=..., written or built from
-- DocumentGeneralType's name; the Image=1 openers list the code's 'Image' types): a shipment (Pag_Shipment's Imagen, TRA)
-- takes its shipment file and commercial invoice (the documentary audit's types of document 64) and images; a location
-- notice (Pag_MovementNoticeLocation, ATL) its notice and acknowledgment; the others images. Each code is a document type
-- (AttachedFileBLL.AttachFile looks it up by code; ids of DocumentGeneralType, TPSInvoice's 403 being Prepedimentos';
-- PURCHASEINVOICE, Pag_PurchaseInvoiceFromBL's, is PurchaseInvoice's, as the codes compare without case).
INSERT IGNORE INTO ST_DocumentType (IdDocumentType, Code, Nombre, Name) VALUES
  (24, 'PMS', 'Pedimento', 'Import/export form'), (46, 'SNO', 'Aviso de embarque', 'Shipping notice'),
  (56, 'ATL', 'Aviso de domicilio', 'Movement notice location'), (63, 'CAO', 'Orden de carga', 'Cargo order'),
  (65, 'CAT', 'Tipo de equipo', 'Equipment type'), (66, 'PED', 'Detalle de entrada a puerto', 'Port entry detail'),
  (67, 'PEE', 'Equipo de entrada a puerto', 'Port entry equipment'), (105, 'Cash', 'Deposito', 'Deposit'),
  (107, 'Catalogos', 'Catalogo', 'Catalogue'), (112, 'CommercialInvoice', 'Factura comercial', 'Commercial invoice'),
  (129, 'Custom', 'Forma aduanera', 'Customs form'), (143, 'DocumenteTransporte', 'Documento de transporte', 'Transport document'),
  (144, 'DocumentoTransporte', 'Documento de transporte', 'Transport document'), (170, 'FormadeOrigen', 'Certificado de origen', 'Certificate of origin'),
  (172, 'FreightQuotes', 'Cotizacion de flete', 'Freight quote'), (190, 'Incrementables', 'Incrementables', 'Incrementables'),
  (191, 'Invoice', 'Factura', 'Invoice'),
  (263, 'PartesModelos', 'Parte', 'Part'), (292, 'PurchInvoice', 'Factura de compra', 'Purchase invoice'),
  (294, 'PurchaseInvoice', 'Factura de compra', 'Purchase invoice'), (305, 'Quotation', 'Cotizacion', 'Quotation'),
  (314, 'Recepcion', 'Recepcion de almacen', 'Warehouse reception'), (334, 'SCMInvoice', 'Factura SCM', 'SCM invoice'),
  (342, 'SaleInvoice', 'Factura de venta', 'Sales invoice'), (344, 'SalesInvoice', 'Factura de venta', 'Sales invoice'),
  (371, 'TransferProof', 'Constancia de transferencia', 'Transfer proof'),
  (372, 'TransferenciasEntreCuentasBancarias', 'Transferencia entre cuentas bancarias', 'Transfer between bank accounts'),
  (22403, 'TPSInvoice', 'Factura TPS', 'TPS invoice');
INSERT IGNORE INTO ST_AttachmentTypeXDocument (IdAttachmentType, DocCode, IdCompany, Mandatory, NotificationDefault) VALUES
  (10510, 'TRA', NULL, 0, 0), (10511, 'TRA', NULL, 0, 0), (12202, 'TRA', NULL, 0, 0), (2103, 'ATL', NULL, 0, 0), (2104, 'ATL', NULL, 0, 0),
  (12202, 'CAO', NULL, 0, 0), (12202, 'CAT', NULL, 0, 0), (12202, 'PED', NULL, 0, 0), (12202, 'PEE', NULL, 0, 0), (12202, 'SNO', NULL, 0, 0),
  (12202, 'PMS', NULL, 0, 0), (12202, 'Cash', NULL, 0, 0), (12202, 'Catalogos', NULL, 0, 0), (12202, 'CommercialInvoice', NULL, 0, 0),
  (12202, 'Custom', NULL, 0, 0), (12202, 'DocumenteTransporte', NULL, 0, 0), (12202, 'DocumentoTransporte', NULL, 0, 0),
  (12202, 'FormadeOrigen', NULL, 0, 0), (12202, 'FreightQuotes', NULL, 0, 0), (12202, 'Incrementables', NULL, 0, 0),
  (12202, 'Invoice', NULL, 0, 0), (12202, 'PartesModelos', NULL, 0, 0),
  (12202, 'PurchInvoice', NULL, 0, 0), (12202, 'PurchaseInvoice', NULL, 0, 0), (12202, 'Quotation', NULL, 0, 0),
  (12202, 'Recepcion', NULL, 0, 0), (12202, 'SCMInvoice', NULL, 0, 0), (12202, 'SaleInvoice', NULL, 0, 0),
  (12202, 'SalesInvoice', NULL, 0, 0), (12202, 'TransferProof', NULL, 0, 0), (12202, 'TransferenciasEntreCuentasBancarias', NULL, 0, 0),
  (12202, 'TPSInvoice', NULL, 0, 0);
-- The documents Pag_DocumentManager picks a document of (its ddlDocType switch: POR, SOR, GALDARIO and MOV are seeded with
-- their files elsewhere): a document type of each other code, under DocumentGeneralType's id where no other row holds the
-- code, whose files are images
INSERT IGNORE INTO ST_DocumentType (IdDocumentType, Code, Nombre, Name) VALUES
  (4, 'COR', 'Certificado de origen', 'Certificate of origin'), (6, 'PQU', 'Cotizacion de compra', 'Purchase quote'),
  (7, 'LPO', 'Orden de compra logistica', 'Logistic purchase order'), (10, 'CRE', 'Liberacion de carga', 'Cargo release'),
  (16, 'SEI', 'Factura de venta', 'Sales invoice'), (18, 'AOR', 'Declaracion de origen', 'Affidavit of origin'),
  (23, 'LBE', 'Cargos extra de factura logistica', 'Logistic invoice extra charges');
INSERT IGNORE INTO ST_AttachmentTypeXDocument (IdAttachmentType, DocCode, IdCompany, Mandatory, NotificationDefault) VALUES
  (12202, 'PIN', NULL, 0, 0), (12202, 'TDO', NULL, 0, 0), (12202, 'YRE', NULL, 0, 0), (12202, 'WRE', NULL, 0, 0),
  (12202, 'PQU', NULL, 0, 0), (12202, 'LPO', NULL, 0, 0), (12202, 'CRE', NULL, 0, 0), (12202, 'LBI', NULL, 0, 0),
  (12202, 'COR', NULL, 0, 0), (12202, 'SEI', NULL, 0, 0), (12202, 'AOR', NULL, 0, 0), (12202, 'LBE', NULL, 0, 0);
-- a cargo release's files (Pag_AddCargoRelease's Add file opens Pag_AttachFile?DocType=CargoRelease, DocumentGeneralType's
-- name, as AttachedFileBLL reads a cargo release's files)
INSERT IGNORE INTO ST_DocumentType (IdDocumentType, Code, Nombre, Name) VALUES (103, 'CargoRelease', 'Liberacion de carga', 'Cargo release');
INSERT IGNORE INTO ST_AttachmentTypeXDocument (IdAttachmentType, DocCode, IdCompany, Mandatory, NotificationDefault) VALUES
  (12202, 'CargoRelease', NULL, 0, 0);
-- The shipment's own files (Pag_Shipment's pre-alert, dispatch and yard buttons open Pag_AttachFile?DocType=TRA&AType=key,
-- whose type LoadDocType takes by its key: SelectAttachmentTypeByEnumeratedKey)
INSERT IGNORE INTO ST_AttachmentType (IdAttachmentType, TypeKey, DisplayName, DisplayNameEn, MaximumCount) VALUES
  (10512, 'PreAlert', 'Prealerta', 'Pre-alert', 0), (10513, 'RevBL', 'Revision de BL', 'BL review', 0),
  (10514, 'PrevRequest', 'Solicitud de previo', 'Previous inspection request', 0), (10515, 'Prev', 'Previo', 'Previous inspection', 0),
  (10516, 'DocGlosa', 'Glosa del expediente', 'File audit', 0), (10517, 'AdvRequest', 'Solicitud de anticipo', 'Advance request', 0),
  (10518, 'DispatchAppoiment', 'Cita de despacho', 'Dispatch appointment', 0), (10519, 'Decons', 'Desconsolidacion', 'Deconsolidation', 0),
  (10520, 'TransReq', 'Requerimiento de transporte', 'Transport requirement', 0), (10521, 'EIR', 'EIR (intercambio de equipo)', 'EIR (equipment interchange)', 0),
  (10522, 'REC', 'Recepcion', 'Reception', 0);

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
  DescriptionEn VARCHAR(100) NULL,     -- the English description (SelectActiveDestinations, by the finder's culture)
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
-- where the goods of a proof go (code A: the destination whose reference is a document, as the proof lines' load reads
-- it; any other code takes a pedimento), and the lines of CTM-2026-001: one settled by invoice EXP-901, one still pending
INSERT IGNORE INTO ST_TransferProofDestination (IdTransferProofDestination, Code, Description, DescriptionEn, AppliesDocument, AppliesPedimento) VALUES
  (1, 'EXP', 'Exportación', 'Export', 0, 1), (2, 'A', 'Mercado nacional', 'National market', 1, 0);
INSERT IGNORE INTO ST_TransferProofDetail (IdTransferProofDetail, IdTransferProof, Item, IdTransferProofDestination, IdPart, Quantity, IdMeasureUnit, ReferenceDocument) VALUES
  (12201, 12201, 1, 1, 901, 120, NULL, 'EXP-901'), (12202, 12201, 2, 2, 902, 35, NULL, NULL);

-- TransferProofReport (DataSetHelper, by name: IdCompany, FechaInicial, FechaFinal; no date is no limit): the company's
-- proofs issued in the dates, a row a line (DataSet1: number, customer, date, period (its two dates, which the report writes
-- in the user's culture: the procedure is handed none), type O ordinary / C
-- complementary, model, destination, quantity and what is pending: all of a line no invoice has taken yet), and the
-- invoices that took the lines (DataSet2: the line's reference document, the invoice's customer and date)
DELIMITER //
CREATE OR REPLACE PROCEDURE ST_Constancias_De_Transferencia_Report(IN IdCompany INT, IN FechaInicial DATETIME, IN FechaFinal DATETIME)
BEGIN
  SELECT t.IdTransferProof, t.Number AS Folio, e.NumeroEntidad AS ClaveCliente, e.RazonSocial AS NombreCliente, t.IssueDate AS Fecha,
         t.PeriodStartDate AS PeriodoInicial, t.PeriodEndDate AS PeriodoFinal,
         CASE WHEN t.IsComplementary = 1 THEN 'C' ELSE 'O' END AS Tipo, d.Item, p.NumeroParteCompania AS Modelo,
         x.Description AS Destino, d.Quantity AS CantidadModelo,
         CASE WHEN f.IdFactura IS NULL THEN d.Quantity ELSE 0 END AS CantidadPendiente
  FROM ST_TransferProof t
    JOIN GT_ENTIDADES e ON e.IdEntidad = t.IdCustomer
    LEFT JOIN ST_TransferProofDetail d ON d.IdTransferProof = t.IdTransferProof
    LEFT JOIN Parte p ON p.IdParte = d.IdPart
    LEFT JOIN ST_TransferProofDestination x ON x.IdTransferProofDestination = d.IdTransferProofDestination
    LEFT JOIN Factura f ON f.NumeroFactura = d.ReferenceDocument AND f.IdCompania = t.IdCompany
  WHERE t.Active = 1 AND t.IdCompany = IdCompany
    AND (FechaInicial IS NULL OR t.IssueDate >= FechaInicial) AND (FechaFinal IS NULL OR t.IssueDate < FechaFinal + INTERVAL 1 DAY)
  ORDER BY t.IssueDate, t.Number, d.Item;
  SELECT t.IdTransferProof, t.Number AS Folio, d.Item, f.NumeroFactura, c.NumeroEntidad AS ClaveClienteRelacionado,
         f.FechaFactura, d.Quantity AS CantidadTomada
  FROM ST_TransferProof t
    JOIN ST_TransferProofDetail d ON d.IdTransferProof = t.IdTransferProof
    JOIN Factura f ON f.NumeroFactura = d.ReferenceDocument AND f.IdCompania = t.IdCompany
    LEFT JOIN GT_ENTIDADES c ON c.IdEntidad = f.IdCliente
  WHERE t.Active = 1 AND t.IdCompany = IdCompany
    AND (FechaInicial IS NULL OR t.IssueDate >= FechaInicial) AND (FechaFinal IS NULL OR t.IssueDate < FechaFinal + INTERVAL 1 DAY)
  ORDER BY t.IssueDate, t.Number, d.Item;
END //
DELIMITER ;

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
  (12202, 9103, 1, '127.0.0.1:2121/expediente', 'aafronteriza', 'aaf2026', 1);
-- whether a pedimento's files went to its customs broker's FTP (PedimentoDAL.UpdateSendToCustomsBroker, Pag_DocumentManager,
-- which logs the sending: LogActionBLL looks the page up by its file name)
ALTER TABLE GT_Prepedimento ADD COLUMN IF NOT EXISTS EnviadoAA TINYINT(1) NOT NULL DEFAULT 0;
INSERT IGNORE INTO WebForms (IdWebForm, WebFormName) VALUES (12201, 'Pag_DocumentManager.aspx');
-- and the task's (TaskSendFilesToCustomsBroker run from Pag_TaskExecute; the tick's Tick.ashx is the seed's)
INSERT IGNORE INTO WebForms (IdWebForm, WebFormName) VALUES (12202, 'Pag_TaskExecute.aspx');
-- the pedimento's files (GALDARIO: the payment files) and pedimento 6000901's payment confirmation, zipped as
-- BinaryFileBLL.UploadFile stores it (Pag_DocumentManager?IdImportExportForm=901 lists it to send to its customs broker)
INSERT IGNORE INTO ST_AttachmentTypeXDocument (IdAttachmentType, DocCode, IdCompany, Mandatory, NotificationDefault) VALUES
  (76, 'GALDARIO', NULL, 0, 0), (77, 'GALDARIO', NULL, 0, 0);
INSERT INTO ST_BinaryFile (FileGUID, FileName, FileType, FileLength, FileData) VALUES
  ('c2200000-0000-0000-0000-000000000003', 'pago-6000901.txt', 'text/plain', 12, 0x504B030414000000080000002C5C85D982A40E0000000C000000100000007061676F2D363030303930312E7478740B484CCF5730333030B034300400504B0102140314000000080000002C5C85D982A40E0000000C0000001000000000000000000000008001000000007061676F2D363030303930312E747874504B050600000000010001003E0000003C0000000000)
  ON DUPLICATE KEY UPDATE FileLength = VALUES(FileLength), FileData = VALUES(FileData);
INSERT IGNORE INTO ST_AttachedFile (IdAttachedFile, DocumentType, DocumentID, IdAttachmentType, FileName, FileGUID, Description) VALUES
  (12203, 'GALDARIO', 901, 77, 'pago-6000901.txt', 'c2200000-0000-0000-0000-000000000003', 'Pago');

-- The reports and pages a document is shown in (URLDocumentBLL, Pop_DocumentReports?type=X&id=N): by document type and
-- report code, {0} standing for the document's id
CREATE TABLE IF NOT EXISTS ST_URLDocument (
  IdURLDocument INT AUTO_INCREMENT PRIMARY KEY,
  DocumentType VARCHAR(50) NOT NULL,
  ReportCode VARCHAR(20) NOT NULL,
  URL VARCHAR(500) NOT NULL,
  ShowInList TINYINT(1) NOT NULL DEFAULT 1
);
INSERT IGNORE INTO ST_URLDocument (IdURLDocument, DocumentType, ReportCode, URL, ShowInList) VALUES
  (12201, 'POR', 'PDF', '/Formas/ImpresionDocumentos.aspx?Tipo=O&Id={0}', 1),
  (12202, 'POR', 'FILES', '/WEB/Forms/Pag_AttachFile.aspx?DocType=POR&Id={0}', 1);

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
         d.CantidadUMC * d.PrecioUnitario AS Importe,
         CASE WHEN culture LIKE 'en%' THEN COALESCE(x.DescParteIngles, x.DescParte) ELSE x.DescParte END AS Descripcion
  FROM ST_PartesXOrdenCompra d LEFT JOIN Parte x ON x.IdParte = d.IdParte
  WHERE d.IdOrden = idOrden ORDER BY d.Item;
END //

-- The printed invoice (clsFacturas: ImpresionDocumentos Tipo F and AF, the invoice's notification from OldFacturas,
-- DocumentoTransporte and the invoice services, Pag_AddPurchaseInvoice's export invoice): its header (Encabezado: the
-- company, the supplier or customer and where it is delivered, with their cities and states, which a sales invoice's
-- print may blank; where originalDestination, the sales invoice's original destination: its customer's location
-- (IdUbicacionCliente) instead of the one it is delivered to, where it has one) and its lines; the two below give them to the procedures that follow
CREATE OR REPLACE PROCEDURE ST_FacturaImpresionEncabezado(IN idFactura INT, IN culture VARCHAR(10), IN originalDestination TINYINT)
BEGIN
  SELECT f.IdFactura, f.NumeroFactura, f.Serie, DATE_FORMAT(f.FechaFactura, IF(culture LIKE 'en%', '%m/%d/%Y', '%d/%m/%Y')) AS FechaFactura, f.Compra,
    m.CodigoISO3 AS Moneda, COALESCE(i.Name, gi.Nombre) AS Incoterm, f.TipoCambio, f.ValorMateriales, f.ValorServicios, f.Subtotal,
    f.Impuestos, f.Fletes, f.Total, f.ValorDolar, f.Observaciones, f.EDocument AS COVE,
    c.RazonSocial AS Compania, c.RFC AS CompaniaRFC, c.Dir1 AS CompaniaDireccion,
    p.RazonSocial AS Proveedor, p.RFC AS Proveedor_RFC, p.Dir1 AS Proveedor_Direccion, p.Ciudad AS Proveedor_Ciudad, p.Estado AS Proveedor_Estado,
    IF(culture LIKE 'en%', COALESCE((SELECT pp.Name FROM GT_CATALOGOS pp WHERE pp.IdDominio = 1 AND pp.Nombre = p.Pais LIMIT 1), p.Pais), p.Pais) AS Proveedor_Pais, cl.RazonSocial AS Cliente, cl.RFC AS Cliente_RFC, COALESCE(cu.Domicilio, cl.Dir1) AS Cliente_Direccion, COALESCE(cu.Ciudad, cl.Ciudad) AS Cliente_Ciudad,
    COALESCE(cu.Estado, cl.Estado) AS Cliente_Estado, COALESCE(IF(culture LIKE 'en%', COALESCE(cp.Name, cp.Nombre), cp.Nombre), IF(culture LIKE 'en%', COALESCE((SELECT clp.Name FROM GT_CATALOGOS clp WHERE clp.IdDominio = 1 AND clp.Nombre = cl.Pais LIMIT 1), cl.Pais), cl.Pais)) AS Cliente_Pais, u.Descripcion AS DeliverTo, u.Domicilio AS DeliverTo_Direccion,
    u.Ciudad AS DeliverTo_Ciudad, u.Estado AS DeliverTo_Estado, culture AS culture
  FROM Factura f
    LEFT JOIN GT_ENTIDADES c ON c.IdEntidad = f.IdCompania
    LEFT JOIN GT_ENTIDADES p ON p.IdEntidad = f.IdProveedor
    LEFT JOIN GT_ENTIDADES cl ON cl.IdEntidad = f.IdCliente
    LEFT JOIN GT_UBICACIONES cu ON cu.IdUbicacion = f.IdUbicacionCliente LEFT JOIN GT_CATALOGOS cp ON cp.IdCatalogo = cu.IdPais
    LEFT JOIN GT_UBICACIONES u ON u.IdUbicacion = CASE WHEN originalDestination = 1 THEN COALESCE(f.IdUbicacionCliente, f.IdUbicacion)
                                                       ELSE f.IdUbicacion END
    LEFT JOIN CatCurrency m ON m.IdCatalog = f.IdMoneda
    LEFT JOIN CatIncoterm i ON i.IdCatalog = f.IdIncoterm
    LEFT JOIN GT_CATALOGOS gi ON gi.IdCatalogo = f.IdIncoterm AND i.IdCatalog IS NULL
  WHERE f.IdFactura = idFactura;
END //
CREATE OR REPLACE PROCEDURE ST_FacturaImpresionDetalle(IN idFactura INT, IN culture VARCHAR(10))
BEGIN
  SELECT d.IdDetalleFactura, d.Item, x.NumeroParteCompania AS NumeroParte,
    CASE WHEN culture LIKE 'en%' THEN COALESCE(NULLIF(d.DescripcionEN, ''), x.DescParteIngles, NULLIF(d.Descripcion, ''), x.DescParte)
         ELSE COALESCE(NULLIF(d.Descripcion, ''), x.DescParte) END AS Descripcion,
    COALESCE(fr.Fraccion, x.Fraccion) AS Fraccion, d.CantidadUMC, IF(culture LIKE 'en%', COALESCE(u.Name, u.Nombre), u.Nombre) AS UMC, d.PrecioUnitario, d.Importe, d.Impuesto, d.Total,
    d.NetWeight AS PesoNeto, d.IdDetalleFactura AS IdDetalle, (SELECT GROUP_CONCAT(DISTINCT o.NumeroOrden ORDER BY o.NumeroOrden SEPARATOR ', ')
      FROM ST_FacturaXOrdenCompra xo JOIN ST_PartesXOrdenCompra po ON po.IdPartesXOrdenCompra = xo.IdPartesXOrdenCompra
      JOIN ST_OrdenCompra o ON o.IdOrden = po.IdOrden WHERE xo.IdDetalleFactura = d.IdDetalleFactura) AS Orden_Anexo
  FROM FacturaDetalle d LEFT JOIN Parte x ON x.IdParte = d.IdParte LEFT JOIN GT_Fracciones fr ON fr.IdFraccion = d.IdFraccion
    LEFT JOIN GT_CATALOGOS u ON u.IdCatalogo = d.IdUMC
  WHERE d.IdFactura = idFactura
  UNION ALL -- an SCM or service invoice's lines (InvoiceServiceDetail), by their service
  SELECT s.IdInvoiceServiceDetail, s.Item, c.ServiceNumber, COALESCE((SELECT sl.Name FROM CatServiceLanguage sl WHERE sl.IdService = c.IdService
           AND sl.Culture LIKE CONCAT(LEFT(culture, 2), '%') AND sl.Name <> '' LIMIT 1), c.Name), NULL, s.Quantity, NULL, s.UnitaryPrice, s.Amount, s.Tax,
    s.Total, 0, s.IdInvoiceServiceDetail, NULL
  FROM InvoiceServiceDetail s LEFT JOIN CatService c ON c.IdService = s.IdService
  WHERE s.IdInvoice = idFactura ORDER BY Item;
END //
-- clsFacturas.ConsultarDatosImpresion: header, extra charges, lines, serial numbers (none kept), the transport
-- documents whose packing lists carry its lines, and its retentions
CREATE OR REPLACE PROCEDURE ST_ConsultarDatosImpresionFactura(IN idFactura INT, IN culture VARCHAR(10), IN desgloseImpuestos TINYINT)
BEGIN
  CALL ST_FacturaImpresionEncabezado(idFactura, culture, 0);
  SELECT c.IdCargo, g.Nombre AS Cargo, c.Importe FROM GT_CargosAdicionales c LEFT JOIN GT_CATALOGOS g ON g.IdCatalogo = c.IdCargo
  WHERE c.IdFactura = idFactura;
  CALL ST_FacturaImpresionDetalle(idFactura, culture);
  SELECT '' AS NumeroSerie, 0 AS IdDetalleFactura FROM DUAL WHERE 1 = 0;
  SELECT DISTINCT t.IdDocumentoTransporte, t.Guia1 FROM ST_PackingListDetail l JOIN FacturaDetalle d ON d.IdDetalleFactura = l.IdDetalleFactura
    JOIN ST_PackingList pl ON pl.IdPackingList = l.IdPackingList JOIN ST_DocumentoTransporte t ON t.IdDocumentoTransporte = pl.IdTransportDocument
  WHERE d.IdFactura = idFactura;
  SELECT r.Name AS Retencion, x.Amount FROM ST_RelRetentionInvoice x JOIN CatRetention r ON r.IdCatalog = x.IdRetention WHERE x.IdInvoice = idFactura;
END //
-- FacturaBLL.PrintCustomBrokerInvoice (Tipo F of an SCM invoice, forms "Custom broker invoice" and "SCM invoice extra
-- charges"): header, taxes (Impuestos by tax; ImpuestosDetalle by tax and line when disaggregateTaxes), service lines,
-- the pedimentos, transport documents and other invoices they bill (document types 1-2, 3 and 4), and its retentions
CREATE OR REPLACE PROCEDURE ST_SelectCustomBrokerInvoicePrintData(IN idInvoice INT, IN culture VARCHAR(10), IN disaggregateTaxes TINYINT)
BEGIN
  CALL ST_FacturaImpresionEncabezado(idInvoice, culture, 0);
  SELECT IF(disaggregateTaxes = 1, d.Item, NULL) AS Item, t.Name AS Impuesto, SUM(x.Importe) AS Importe
  FROM InvoiceServiceDetail d JOIN ST_TaxXInvoiceDetail x ON x.IdFacturaDetalleServicio = d.IdInvoiceServiceDetail JOIN ST_Tax t ON t.IdTax = x.IdTax
  WHERE d.IdInvoice = idInvoice GROUP BY IF(disaggregateTaxes = 1, d.Item, NULL), t.Name ORDER BY 1, 2;
  CALL ST_FacturaImpresionDetalle(idInvoice, culture);
  SELECT DISTINCT d.Item, p.IdPrepedimento, p.NumeroPedimento FROM InvoiceServiceDetail d
    JOIN RelFacturaDetalleServicioDocumento r ON r.IdDetalleServicio = d.IdInvoiceServiceDetail AND r.Activo = 1 AND r.IdTipoDocumento IN (1, 2)
    JOIN GT_Prepedimento p ON p.IdPrepedimento = r.IdDocumento WHERE d.IdInvoice = idInvoice;
  SELECT DISTINCT d.Item, t.IdDocumentoTransporte, t.Guia1 FROM InvoiceServiceDetail d
    JOIN RelFacturaDetalleServicioDocumento r ON r.IdDetalleServicio = d.IdInvoiceServiceDetail AND r.Activo = 1 AND r.IdTipoDocumento = 3
    JOIN ST_DocumentoTransporte t ON t.IdDocumentoTransporte = r.IdDocumento WHERE d.IdInvoice = idInvoice;
  SELECT DISTINCT d.Item, o.IdFactura, o.NumeroFactura FROM InvoiceServiceDetail d
    JOIN RelFacturaDetalleServicioDocumento r ON r.IdDetalleServicio = d.IdInvoiceServiceDetail AND r.Activo = 1 AND r.IdTipoDocumento = 4
    JOIN Factura o ON o.IdFactura = r.IdDocumento WHERE d.IdInvoice = idInvoice;
  SELECT r.Name AS Retencion, x.Amount FROM ST_RelRetentionInvoice x JOIN CatRetention r ON r.IdCatalog = x.IdRetention WHERE x.IdInvoice = idInvoice;
END //
-- clsFacturas.ConsultarDatosImpresionAuditoria (Tipo AF): header, advances, service lines, the pedimentos that hold it,
-- its documents (none kept), part lines, serial numbers, retentions, the quantities released and of max/min (none
-- kept), its value against its order's, price variations and received quantities (none kept)
CREATE OR REPLACE PROCEDURE ST_ConsultarDatosImpresionAuditoriaFactura(IN idFactura INT, IN culture VARCHAR(10))
BEGIN
  CALL ST_FacturaImpresionEncabezado(idFactura, culture, 0);
  SELECT f.Anticipos FROM Factura f WHERE f.IdFactura = idFactura;
  SELECT d.Item, d.Descripcion, d.Total FROM FacturaDetalle d WHERE d.IdFactura = idFactura AND d.IdParte IS NULL ORDER BY d.Item;
  SELECT p.IdPrepedimento, p.NumeroPedimento FROM FacturaXPedimento x JOIN GT_Prepedimento p ON p.IdPrepedimento = x.IdPrepedimento
  WHERE x.IdFactura = idFactura;
  SELECT '' AS Documento FROM DUAL WHERE 1 = 0;
  CALL ST_FacturaImpresionDetalle(idFactura, culture);
  SELECT '' AS NumeroSerie, 0 AS IdDetalleFactura FROM DUAL WHERE 1 = 0;
  SELECT r.Name AS Retencion, x.Amount FROM ST_RelRetentionInvoice x JOIN CatRetention r ON r.IdCatalog = x.IdRetention WHERE x.IdInvoice = idFactura;
  SELECT 0 AS Cantidad FROM DUAL WHERE 1 = 0;
  SELECT 0 AS Cantidad FROM DUAL WHERE 1 = 0;
  SELECT f.Total AS ValorFactura, (SELECT SUM(d.CantidadUMC * d.PrecioUnitario) FROM ST_PartesXOrdenCompra d WHERE d.IdOrden = f.IdOrden) AS ValorOrden
  FROM Factura f WHERE f.IdFactura = idFactura;
  SELECT 0 AS Variacion FROM DUAL WHERE 1 = 0;
  SELECT 0 AS Cantidad FROM DUAL WHERE 1 = 0;
END //
-- clsFacturas.ConsultarFacturaVentaUSMX / ConsultarFacturaCompraUSMX (Tipo F in US format): header, lines, totals; the
-- sales invoice printed non dutiable (nonDutiable) also carries the company's value rate in force on its date
-- (ST_SalesInvoiceRate, which ImpresionDocumentos requires before it prints one); the sales invoice of a company set to
-- print the original destination (_OriginalDestination, Settings.SetOriginalDestination) shows its customer's location
-- as DeliverTo; the purchase invoice (ST_ConsultarFacturaCompraCombinada) gives its totals also in pesos (an
-- invoice in pesos its own, the others by its exchange rate, TipoCambio) unless the company hides the MXN currency (hideMXNCurrency, Settings.HideMXNCurrency)
CREATE OR REPLACE PROCEDURE ST_ConsultarFacturaVentaUSMX(IN idFactura INT, IN _culture VARCHAR(10), IN _OriginalDestination TINYINT, IN nonDutiable TINYINT)
BEGIN
  CALL ST_FacturaImpresionEncabezado(idFactura, _culture, _OriginalDestination);
  CALL ST_FacturaImpresionDetalle(idFactura, _culture);
  SELECT f.ValorMateriales, f.Fletes, f.Impuestos, f.Total,
         CASE WHEN nonDutiable = 1 THEN (SELECT r.Rate FROM ST_SalesInvoiceRate r WHERE r.IdCompany = f.IdCompania
           AND r.DateStart <= f.FechaFactura AND (r.DateEnd IS NULL OR r.DateEnd >= f.FechaFactura) ORDER BY r.DateStart DESC LIMIT 1)
         END AS NonDutiableRate
  FROM Factura f WHERE f.IdFactura = idFactura;
END //
CREATE OR REPLACE PROCEDURE ST_ConsultarFacturaCompraCombinada(IN idFactura INT, IN _culture VARCHAR(10), IN hideMXNCurrency TINYINT)
BEGIN
  CALL ST_FacturaImpresionEncabezado(idFactura, _culture, 0);
  CALL ST_FacturaImpresionDetalle(idFactura, _culture);
  SELECT f.ValorMateriales, f.Fletes, f.Impuestos, f.Total,
         CASE WHEN hideMXNCurrency = 1 THEN NULL ELSE f.TipoCambio END AS TipoCambio,
         CASE WHEN hideMXNCurrency = 1 THEN NULL ELSE f.ValorMateriales * x.Factor END AS ValorMaterialesMXN,
         CASE WHEN hideMXNCurrency = 1 THEN NULL ELSE f.Fletes * x.Factor END AS FletesMXN,
         CASE WHEN hideMXNCurrency = 1 THEN NULL ELSE f.Impuestos * x.Factor END AS ImpuestosMXN,
         CASE WHEN hideMXNCurrency = 1 THEN NULL ELSE f.Total * x.Factor END AS TotalMXN
  FROM Factura f JOIN (SELECT CASE WHEN m.CodigoISO3 = 'MXN' THEN 1 ELSE COALESCE(g.TipoCambio, 1) END AS Factor
                       FROM Factura g LEFT JOIN CatCurrency m ON m.IdCatalog = g.IdMoneda WHERE g.IdFactura = idFactura) x
  WHERE f.IdFactura = idFactura;
END //
-- clsFacturas.ConsultarFacturaVentaBrasil (Tipo F full format and packing list): header, lines, totals and the
-- invoice's Brazilian data (none kept: empty)
CREATE OR REPLACE PROCEDURE ST_ConsultarFacturaVentaBrasil(IN idfactura INT, IN culture VARCHAR(10), IN TipoFormato VARCHAR(50))
BEGIN
  CALL ST_FacturaImpresionEncabezado(idfactura, culture, 0);
  CALL ST_FacturaImpresionDetalle(idfactura, culture);
  SELECT f.ValorMateriales, f.Fletes, f.Impuestos, f.Total FROM Factura f WHERE f.IdFactura = idfactura;
  SELECT '' AS Dato FROM DUAL WHERE 1 = 0;
END //
-- clsFacturas.ConsultarFacturaExportacion (Pag_AddPurchaseInvoice's export invoice): header and lines
CREATE OR REPLACE PROCEDURE ST_ConsultarFacturaExportacion(IN idFactura INT, IN culture VARCHAR(10))
BEGIN
  CALL ST_FacturaImpresionEncabezado(idFactura, culture, 0);
  CALL ST_FacturaImpresionDetalle(idFactura, culture);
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
-- (Documento zipped, one entry named by Archivo, as the Imagenes popup stores it and VisorImagenes reads it: a 4x3 JPEG)
INSERT INTO ST_Imagenes (IdImagen, TipoDocumento, IdDocumento, Descripcion, Archivo, Documento) VALUES
  (12201, 3, 901, 'Vista frontal', 'pieza-frente.jpg', 0x504B03041400000008000048615C609B6826BE01000079020000100000007069657A612D6672656E74652E6A7067FB7FE3FF0306012F374F370646460606462064F87F9BC199818D85958D95858D8D958D9D9D8D834B808B8B93934B848F9F47405C4442425C444C4C4A56555E4A5A59464C4C414741594D5D534B53525ED74057C340554353036408233B3B3B170797301797B08694989406C9E0FF0106410E06660616664625062641466641C6FF4718E481EE64650403062860646206BA979D83938B1BA860AB000313233333130B332B2B0B0B50B61628CFC022C82AA468E8C8261C98C8AE542862D438712187B2D3C683A241173FA818271535717289894B484AA9AAA96B686A99989A995B585A39BBB8BAB97B787A058784868547444625A7A4A6A5676466159794969557545635B7B4B6B57774764D9A3C65EAB4E93366CE5AB478C9D265CB57AC5CB569F396ADDBB6EFD8B9EBD0E123478F1D3F71F2D4A5CB57AE5EBB7EE3E6AD878F1E3F79FAECF98B97AF3E7EFAFCE5EBB7EF3F7EFE02F98B9181991106B0FA4B10E82F26161666167690BF1899CA410A045958150DD9841C03D9130B85958C1A39449C262EDC789053D938E8836852D1452E31159387AA1F415E03FB8C388F3591E533B8C710FEBAC5C0C3CC088C3C6641067B86071A8BBA7E3EFE26FCFF2600504B010214031400000008000048615C609B6826BE010000790200001000000000000000000000008001000000007069657A612D6672656E74652E6A7067504B050600000000010001003E000000EC0100000000),
  (12202, 3, 901, 'Vista lateral', 'pieza-lado.jpg', 0x504B03041400000008000048615C609B6826BE010000790200000E0000007069657A612D6C61646F2E6A7067FB7FE3FF0306012F374F370646460606462064F87F9BC199818D85958D95858D8D958D9D9D8D834B808B8B93934B848F9F47405C4442425C444C4C4A56555E4A5A59464C4C414741594D5D534B53525ED74057C340554353036408233B3B3B170797301797B08694989406C9E0FF0106410E06660616664625062641466641C6FF4718E481EE64650403062860646206BA979D83938B1BA860AB000313233333130B332B2B0B0B50B61628CFC022C82AA468E8C8261C98C8AE542862D438712187B2D3C683A241173FA818271535717289894B484AA9AAA96B686A99989A995B585A39BBB8BAB97B787A058784868547444625A7A4A6A5676466159794969557545635B7B4B6B57774764D9A3C65EAB4E93366CE5AB478C9D265CB57AC5CB569F396ADDBB6EFD8B9EBD0E123478F1D3F71F2D4A5CB57AE5EBB7EE3E6AD878F1E3F79FAECF98B97AF3E7EFAFCE5EBB7EF3F7EFE02F98B9181991106B0FA4B10E82F26161666167690BF1899CA410A045958150DD9841C03D9130B85958C1A39449C262EDC789053D938E8836852D1452E31159387AA1F415E03FB8C388F3591E533B8C710FEBAC5C0C3CC088C3C6641067B86071A8BBA7E3EFE26FCFF2600504B010214031400000008000048615C609B6826BE010000790200000E00000000000000000000008001000000007069657A612D6C61646F2E6A7067504B050600000000010001003C000000EA0100000000)
  ON DUPLICATE KEY UPDATE Documento = VALUES(Documento);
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
-- AcuseDigitalizacionBLL.ConsultarAcuseDigitalizacion (Pag_DocumentManager's receipt download, Pag_DownloadFile): a
-- digitized file's VUCEM receipt (its eDocument, name and dates)
CREATE OR REPLACE PROCEDURE ST_ConsultarAcuseDigitalizacion(IN IdAttachedFile INT)
BEGIN
  SELECT a.IdAttachedFile, a.eDocument, a.FileName AS NombreDocumento, a.Description AS Descripcion,
         COALESCE(a.eDocumentDate, a.DigitalizationDate) AS FechaRegistro
  FROM ST_AttachedFile a WHERE a.IdAttachedFile = IdAttachedFile AND a.eDocument IS NOT NULL;
END //
-- MigrarDocumentos: the images whose file is still only in the Imagenes folder (Archivo its path there), and storing
-- one's file zipped under its name
CREATE OR REPLACE PROCEDURE ST_ConsultFilesDontLoad()
BEGIN
  SELECT i.IdImagen, i.Archivo FROM ST_Imagenes i WHERE i.Activo = 1 AND i.Documento IS NULL ORDER BY i.IdImagen;
END //
CREATE OR REPLACE PROCEDURE ST_UpdateDocument(IN IdImagen INT, IN FileName VARCHAR(260), IN Archivo LONGBLOB)
BEGIN
  UPDATE ST_Imagenes SET Documento = Archivo, Archivo = FileName WHERE ST_Imagenes.IdImagen = IdImagen;
END //
-- clsAcceso.ConsultarDocumento (ConsultarDocumento?doc=): the company's documents of a kind whose number holds the
-- text typed: purchase (OC) and sales (OV) orders, purchase (FC) and sales (FV) invoices, transport documents (DT: the
-- transport type goes with the id), pedimentos (PP), certificates of origin (CO); a user of an entity (identidad, not the
-- company) sees the documents of that entity, or of the entities his login is given (GT_USUARIOSXENTIDADES)
CREATE OR REPLACE PROCEDURE ST_ConsultarDocumento(IN tipoReferencia VARCHAR(5), IN referencia VARCHAR(50), IN idcompania INT,
  IN login VARCHAR(50), IN identidad INT)
BEGIN
  SELECT x.IDREFERENCIA, x.REFERENCIA, x.DESCRIPCION, x.DESCRIPCION AS IdTipoTrans FROM (
    SELECT o.IdOrden AS IDREFERENCIA, o.NumeroOrden AS REFERENCIA, DATE_FORMAT(o.FechaOrden, '%d/%m/%Y') AS DESCRIPCION,
           COALESCE(o.IdProveedor, o.IdCliente) AS IdEntidad
    FROM ST_OrdenCompra o WHERE o.Activo = 1 AND o.IdCompania = idcompania AND o.Tipo = CASE tipoReferencia WHEN 'OC' THEN 'P' WHEN 'OV' THEN 'V' END
    UNION ALL
    SELECT f.IdFactura, f.NumeroFactura, DATE_FORMAT(f.FechaFactura, '%d/%m/%Y'), COALESCE(f.IdProveedor, f.IdCliente) FROM Factura f
    WHERE f.Activo = 1 AND f.IdCompania = idcompania AND f.Compra = CASE tipoReferencia WHEN 'FC' THEN 1 WHEN 'FV' THEN 0 END
    UNION ALL
    SELECT d.IdDocumentoTransporte, d.Guia1, CAST(d.IdTipoTransporte AS CHAR), d.IdTransportista FROM ST_DocumentoTransporte d
    WHERE tipoReferencia = 'DT' AND d.Activo = 1 AND d.IdCompania = idcompania
    UNION ALL
    SELECT p.IdPrepedimento, p.NumeroPedimento, DATE_FORMAT(p.FechaPago, '%d/%m/%Y'), COALESCE(p.IdEntidadOperacion, p.IdEntidadDespacho)
    FROM GT_Prepedimento p
    WHERE tipoReferencia = 'PP' AND p.IdCompany = idcompania
    UNION ALL
    SELECT c.IdCertificadoOrigen, c.Referencia, DATE_FORMAT(c.FechaIni, '%d/%m/%Y'), c.IdExportador FROM ST_CertificadoOrigen c
    WHERE tipoReferencia = 'CO' AND c.Activo = 1 AND c.IdCompania = idcompania) x
  WHERE (referencia IS NULL OR x.REFERENCIA LIKE CONCAT('%', referencia, '%'))
    AND (identidad IS NULL OR identidad <= 0 OR identidad = idcompania OR x.IdEntidad = identidad
         OR EXISTS (SELECT 1 FROM GT_USUARIOSXENTIDADES ue WHERE ue.Login = login AND ue.IdEntidad = x.IdEntidad))
  ORDER BY x.REFERENCIA;
END //
DELIMITER ;

-- Letters of instructions (cartas de instrucciones: CartaInstrucciones, ConsultarCI, RegistrarAvancesCI): the letter
-- to a location of an entity, its numbered instructions (Estatus N new, R received, P in process, T finished, C
-- closed), the users it is sent to and the progress recorded on each instruction (Avance in %, a reference document:
-- TipoReferencia O order, F invoice, DT transport document)
CREATE TABLE IF NOT EXISTS GT_CartaInstrucciones (
  IdCartaInstrucciones INT AUTO_INCREMENT PRIMARY KEY,
  IdCompania INT NOT NULL,
  Numero INT NOT NULL,
  FechaHora DATETIME NOT NULL,
  Tipo VARCHAR(2) NOT NULL,            -- I import, E export, C change of location, M handling of goods
  Elaboro VARCHAR(50) NOT NULL,        -- GT_USERS
  IdUbicacion INT NOT NULL,            -- GT_UBICACIONES
  Activo TINYINT(1) NOT NULL DEFAULT 1
);
CREATE TABLE IF NOT EXISTS GT_Instrucciones (
  IdInstruccion INT AUTO_INCREMENT PRIMARY KEY,
  IdCartaInstrucciones INT NOT NULL,
  Numero INT NOT NULL,
  Instruccion VARCHAR(2000) NOT NULL,
  Estatus CHAR(1) NOT NULL DEFAULT 'N'
);
CREATE TABLE IF NOT EXISTS GT_UsuariosXCartaInstrucciones (
  IdCartaInstrucciones INT NOT NULL,
  Login VARCHAR(50) NOT NULL,
  PRIMARY KEY (IdCartaInstrucciones, Login)
);
CREATE TABLE IF NOT EXISTS GT_AvancesXInstruccion (
  IdAvance INT AUTO_INCREMENT PRIMARY KEY,
  IdInstruccion INT NOT NULL,
  Fecha DATETIME NOT NULL,
  Login VARCHAR(50) NOT NULL,
  Avance INT NOT NULL,
  Nota VARCHAR(1000) NULL,
  TipoReferencia VARCHAR(2) NULL,
  IdReferencia INT NULL
);
-- The kinds of entity a letter goes to (catalogue domain 26: StringVar1 is GT_ENTIDADES.Tipo)
INSERT IGNORE INTO GT_CATALOGOS (IdCatalogo, IdDominio, Codigo, Nombre, Name, StringVar1, Activo) VALUES
  (12201, 26, 'L', 'Cliente', 'Customer', 'L', 1), (12202, 26, 'P', 'Proveedor', 'Supplier', 'P', 1),
  (12203, 26, 'T', 'Transportista', 'Carrier', 'T', 1);
-- The supplier Aceros del Norte's contact (who a letter to its plant goes to)
UPDATE GT_ENTIDADES SET Contacto = 'admin', LoginContacto = 'admin' WHERE IdEntidad = 9001 AND Contacto IS NULL;
-- Two letters to the supplier's plant, sent to admin; the first instruction already half done
INSERT IGNORE INTO GT_CartaInstrucciones (IdCartaInstrucciones, IdCompania, Numero, FechaHora, Tipo, Elaboro, IdUbicacion) VALUES
  (12201, 1, 1, '2026-03-02 09:00', 'I', 'admin', 9001), (12202, 1, 2, '2026-03-05 16:30', 'E', 'admin', 9001);
INSERT IGNORE INTO GT_Instrucciones (IdInstruccion, IdCartaInstrucciones, Numero, Instruccion, Estatus) VALUES
  (12201, 12201, 1, 'Recibir la lámina de la orden OC-9001 y revisar empaques', 'P'),
  (12202, 12201, 2, 'Separar las tapas dañadas', 'N'),
  (12203, 12202, 1, 'Cargar la caja del embarque de exportación', 'N');
INSERT IGNORE INTO GT_UsuariosXCartaInstrucciones (IdCartaInstrucciones, Login) VALUES (12201, 'admin'), (12202, 'admin');
INSERT IGNORE INTO GT_AvancesXInstruccion (IdAvance, IdInstruccion, Fecha, Login, Avance, Nota, TipoReferencia, IdReferencia) VALUES
  (12201, 12201, '2026-03-03 10:15', 'admin', 50, 'Recibida la mitad', NULL, NULL);

DELIMITER //
-- clsCartaInstrucciones: a letter saved (a new one takes the company's next number), read, its instructions and users
CREATE OR REPLACE PROCEDURE GT_AplicarCartaInstrucciones(IN IdCartaInstrucciones INT, IN Numero INT, IN FechaHora VARCHAR(20),
  IN Tipo VARCHAR(2), IN Elaboro VARCHAR(50), IN IdCompania INT, IN IdUbicacion INT, IN Activo TINYINT)
BEGIN
  DECLARE vId INT DEFAULT IdCartaInstrucciones;
  IF vId IS NULL THEN
    INSERT INTO GT_CartaInstrucciones (IdCompania, Numero, FechaHora, Tipo, Elaboro, IdUbicacion, Activo)
    SELECT IdCompania, COALESCE(MAX(c.Numero), 0) + 1, STR_TO_DATE(FechaHora, '%Y%m%d %H:%i'), Tipo, Elaboro, IdUbicacion, COALESCE(Activo, 1)
    FROM GT_CartaInstrucciones c WHERE c.IdCompania = IdCompania;
    SET vId = LAST_INSERT_ID();
  ELSE
    UPDATE GT_CartaInstrucciones c SET c.FechaHora = STR_TO_DATE(FechaHora, '%Y%m%d %H:%i'), c.Tipo = Tipo, c.Elaboro = Elaboro,
      c.IdUbicacion = IdUbicacion, c.Activo = COALESCE(Activo, 1)
    WHERE c.IdCartaInstrucciones = vId;
  END IF;
  SELECT c.IdCartaInstrucciones, c.Numero FROM GT_CartaInstrucciones c WHERE c.IdCartaInstrucciones = vId;
END //
-- the letter (0: with its location's entity and address), the users of its location with those it is sent to (1) and
-- its instructions (2)
CREATE OR REPLACE PROCEDURE GT_ConsultarCartaInstrucciones(IN IdCartaInstrucciones INT, IN Culture VARCHAR(10))
BEGIN
  SELECT c.IdCartaInstrucciones, c.Numero,
         DATE_FORMAT(c.FechaHora, CASE WHEN Culture LIKE 'en%' THEN '%m/%d/%Y' ELSE '%d/%m/%Y' END) AS Fecha,
         DATE_FORMAT(c.FechaHora, '%H:%i') AS Hora, c.Tipo, c.Elaboro, COALESCE(us.UserName, c.Elaboro) AS NombreElaboro,
         e.Tipo AS TipoEntidad, COALESCE(CASE WHEN Culture LIKE 'en%' THEN k.Name ELSE k.Nombre END, e.Tipo) AS DescripcionTipoEntidad,
         e.IdEntidad, e.RazonSocial AS EntidadUbicacion, u.IdUbicacion,
         CONCAT(u.Descripcion, ' - ', COALESCE(u.Ciudad, '')) AS DescripcionUbicacion, u.NumeroUbicacion,
         '' AS NombreTipoUbicacion, COALESCE(u.Domicilio, '') AS Domicilio, COALESCE(u.Ciudad, '') AS Ciudad,
         COALESCE(u.Estado, '') AS Estado, '' AS NombrePais, COALESCE(u.CP, '') AS CP
  FROM GT_CartaInstrucciones c
    JOIN GT_UBICACIONES u ON u.IdUbicacion = c.IdUbicacion
    JOIN GT_ENTIDADES e ON e.IdEntidad = u.IdEntidad
    LEFT JOIN GT_CATALOGOS k ON k.IdDominio = 26 AND k.StringVar1 = e.Tipo
    LEFT JOIN GT_USERS us ON us.Login = c.Elaboro
  WHERE c.IdCartaInstrucciones = IdCartaInstrucciones;
  SELECT x.Login, COALESCE(us.UserName, x.Login) AS UserName, us.Email, MAX(x.Enviar) = 1 AS Enviar
  FROM (SELECT a.Login, 0 AS Enviar FROM GT_UsuariosAdminUbicacion a JOIN GT_CartaInstrucciones c ON c.IdUbicacion = a.IdUbicacion
        WHERE c.IdCartaInstrucciones = IdCartaInstrucciones
        UNION ALL SELECT d.Login, 1 FROM GT_UsuariosXCartaInstrucciones d WHERE d.IdCartaInstrucciones = IdCartaInstrucciones) x
    LEFT JOIN GT_USERS us ON us.Login = x.Login
  GROUP BY x.Login, us.UserName, us.Email ORDER BY 2;
  SELECT i.Numero, i.IdInstruccion, i.Instruccion, i.Estatus FROM GT_Instrucciones i
  WHERE i.IdCartaInstrucciones = IdCartaInstrucciones ORDER BY i.Numero;
END //
CREATE OR REPLACE PROCEDURE GT_ConsultarDetalleCartaInstrucciones(IN IdCartaInstrucciones INT)
BEGIN
  SELECT i.Numero, i.IdInstruccion, i.Instruccion, i.Estatus FROM GT_Instrucciones i
  WHERE i.IdCartaInstrucciones = IdCartaInstrucciones ORDER BY i.Numero;
END //
-- a new instruction (the letter's next number; returns its id) or the new text of one (returns its letter's id, which
-- CartaInstrucciones notifies)
CREATE OR REPLACE PROCEDURE GT_AplicarDetalleCartaInstrucciones(IN IdInstruccion INT, IN IdCartaInstrucciones INT,
  IN Instruccion VARCHAR(2000), IN Estatus CHAR(1))
BEGIN
  IF IdInstruccion IS NULL THEN
    INSERT INTO GT_Instrucciones (IdCartaInstrucciones, Numero, Instruccion, Estatus)
    SELECT IdCartaInstrucciones, COALESCE(MAX(i.Numero), 0) + 1, Instruccion, COALESCE(Estatus, 'N')
    FROM GT_Instrucciones i WHERE i.IdCartaInstrucciones = IdCartaInstrucciones;
    SELECT LAST_INSERT_ID();
  ELSE
    UPDATE GT_Instrucciones i SET i.Instruccion = Instruccion WHERE i.IdInstruccion = IdInstruccion;
    SELECT i.IdCartaInstrucciones FROM GT_Instrucciones i WHERE i.IdInstruccion = IdInstruccion;
  END IF;
END //
CREATE OR REPLACE PROCEDURE GT_EliminarInstrucciones(IN IdInstrucciones VARCHAR(4000))
BEGIN
  DELETE FROM GT_AvancesXInstruccion WHERE FIND_IN_SET(IdInstruccion, IdInstrucciones) > 0;
  DELETE FROM GT_Instrucciones WHERE FIND_IN_SET(IdInstruccion, IdInstrucciones) > 0;
END //
CREATE OR REPLACE PROCEDURE GT_AplicarUsuariosXCartaInstrucciones(IN IdCartaInstrucciones INT, IN Login VARCHAR(50))
BEGIN
  INSERT IGNORE INTO GT_UsuariosXCartaInstrucciones (IdCartaInstrucciones, Login) VALUES (IdCartaInstrucciones, Login);
END //
CREATE OR REPLACE PROCEDURE GT_EliminarUsuariosXCartaInstrucciones(IN IdCartaInstrucciones INT)
BEGIN
  DELETE FROM GT_UsuariosXCartaInstrucciones WHERE GT_UsuariosXCartaInstrucciones.IdCartaInstrucciones = IdCartaInstrucciones;
END //
-- clsAcceso.ConsultarContactoyAdministradoresUbicacion: the users who administer a location and its entity's contact
CREATE OR REPLACE PROCEDURE GT_ConsultarContactoyAdministradoresUbicacion(IN idUbicacion INT)
BEGIN
  SELECT us.Login, us.UserName, us.Email FROM GT_USERS us
  WHERE us.Login IN (SELECT a.Login FROM GT_UsuariosAdminUbicacion a WHERE a.IdUbicacion = idUbicacion)
     OR us.Login IN (SELECT e.LoginContacto FROM GT_UBICACIONES u JOIN GT_ENTIDADES e ON e.IdEntidad = u.IdEntidad WHERE u.IdUbicacion = idUbicacion);
END //
-- clsEntidad.ConsultarEntidadesHijas: the entities under one (of a kind, active or not)
CREATE OR REPLACE PROCEDURE GT_ConsultarEntidadesHijas(IN IdEntidadP INT, IN tipo VARCHAR(10), IN activo TINYINT)
BEGIN
  SELECT e.IdEntidad, e.NumeroEntidad, e.RazonSocial, e.Tipo, e.Activo FROM GT_ENTIDADES e
  WHERE e.IdEntidadP = IdEntidadP AND (tipo IS NULL OR e.Tipo = tipo) AND (activo IS NULL OR activo = 0 OR e.Activo = 1)
  ORDER BY e.RazonSocial;
END //

-- A letter's instructions with their progress (ConsultarCI: those received by the user, 0 and 1, and those the user
-- made, 2 and 3; -1 and empty criteria are no filter; dates yyyyMMdd; Estatus a list of statuses)
CREATE OR REPLACE PROCEDURE GT_ConsultarInstrucciones(IN IdCompania INT, IN TipoEntidad VARCHAR(10), IN IdEntidad INT,
  IN IdUbicacion INT, IN Numero VARCHAR(20), IN FechaIni VARCHAR(8), IN FechaFin VARCHAR(8), IN Tipo VARCHAR(2),
  IN Estatus VARCHAR(50), IN Login VARCHAR(50), IN RecibirInstrucciones TINYINT, IN Culture VARCHAR(10))
BEGIN
  CREATE OR REPLACE TEMPORARY TABLE tmpCI AS
  SELECT c.IdCartaInstrucciones, CAST(c.Numero AS CHAR(20)) AS Numero,
         DATE_FORMAT(c.FechaHora, CASE WHEN Culture LIKE 'en%' THEN '%m/%d/%Y %H:%i' ELSE '%d/%m/%Y %H:%i' END) AS FechaInstruccion,
         e.RazonSocial AS EntidadUbicacion, c.Tipo, COALESCE(us.UserName, c.Elaboro) AS Elaboro,
         CONCAT(u.Descripcion, ' - ', COALESCE(u.Ciudad, '')) AS Ubicacion, i.IdInstruccion, CAST(i.Instruccion AS CHAR(4000)) AS Instruccion,
         i.Estatus, i.Numero AS NumeroInstruccion, c.Elaboro AS LoginElaboro,
         EXISTS (SELECT 1 FROM GT_UsuariosXCartaInstrucciones d WHERE d.IdCartaInstrucciones = c.IdCartaInstrucciones AND d.Login = Login) AS Recibida
  FROM GT_CartaInstrucciones c
    JOIN GT_Instrucciones i ON i.IdCartaInstrucciones = c.IdCartaInstrucciones
    JOIN GT_UBICACIONES u ON u.IdUbicacion = c.IdUbicacion
    JOIN GT_ENTIDADES e ON e.IdEntidad = u.IdEntidad
    LEFT JOIN GT_USERS us ON us.Login = c.Elaboro
  WHERE c.IdCompania = IdCompania AND c.Activo = 1
    AND (TipoEntidad IS NULL OR TipoEntidad = '-1' OR e.Tipo = TipoEntidad)
    AND (IdEntidad IS NULL OR IdEntidad = -1 OR e.IdEntidad = IdEntidad)
    AND (IdUbicacion IS NULL OR IdUbicacion = -1 OR c.IdUbicacion = IdUbicacion)
    AND (Numero IS NULL OR Numero = '' OR CAST(c.Numero AS CHAR(20)) = Numero)
    AND (FechaIni IS NULL OR FechaIni = '' OR c.FechaHora >= STR_TO_DATE(FechaIni, '%Y%m%d'))
    AND (FechaFin IS NULL OR FechaFin = '' OR c.FechaHora < STR_TO_DATE(FechaFin, '%Y%m%d') + INTERVAL 1 DAY)
    AND (Tipo IS NULL OR Tipo = '-1' OR c.Tipo = Tipo)
    AND (Estatus IS NULL OR Estatus = '' OR FIND_IN_SET(i.Estatus, Estatus) > 0);
  SELECT t.IdCartaInstrucciones, t.Numero, t.FechaInstruccion, t.EntidadUbicacion, t.Tipo, t.Elaboro, t.Ubicacion,
         t.IdInstruccion, t.Instruccion, t.Estatus
  FROM tmpCI t WHERE t.Recibida = 1 ORDER BY t.IdCartaInstrucciones, t.NumeroInstruccion;
  CALL GT_AvancesDeInstrucciones(1, Culture);
  SELECT t.IdCartaInstrucciones, t.Numero, t.FechaInstruccion, t.EntidadUbicacion, t.Tipo, t.Elaboro, t.Ubicacion,
         t.IdInstruccion, t.Instruccion, t.Estatus
  FROM tmpCI t WHERE t.LoginElaboro = Login ORDER BY t.IdCartaInstrucciones, t.NumeroInstruccion;
  CALL GT_AvancesDeInstrucciones(0, Culture);
  DROP TEMPORARY TABLE tmpCI;
END //
-- the progress of the instructions in tmpCI (received ones, or those the user made): Referencia is what the search's
-- links show (an order's and invoice's number end in 1, a purchase; a transport document's ends in ",its transport type";
-- a reception at a location, RU, is a warehouse reception by its number)
CREATE OR REPLACE PROCEDURE GT_AvancesDeInstrucciones(IN Recibidas TINYINT, IN Culture VARCHAR(10))
BEGIN
  SELECT a.IdAvance, a.IdInstruccion, DATE_FORMAT(a.Fecha, CASE WHEN Culture LIKE 'en%' THEN '%m/%d/%Y %H:%i' ELSE '%d/%m/%Y %H:%i' END) AS Fecha, COALESCE(us.UserName, a.Login) AS Registro,
         a.Avance, COALESCE(a.Nota, '') AS Nota, COALESCE(a.TipoReferencia, '') AS TipoReferencia, a.IdReferencia,
         COALESCE(CASE a.TipoReferencia WHEN 'O' THEN CONCAT(o.NumeroOrden, '1') WHEN 'F' THEN CONCAT(f.NumeroFactura, '1')
           WHEN 'DT' THEN CONCAT(dt.Guia1, ',', COALESCE(dt.IdTipoTransporte, '')) WHEN 'RU' THEN r.Number WHEN 'PP' THEN pp.Referencia
           WHEN 'CO' THEN co.Referencia END, '') AS Referencia
  FROM GT_AvancesXInstruccion a
    LEFT JOIN GT_USERS us ON us.Login = a.Login
    LEFT JOIN ST_OrdenCompra o ON a.TipoReferencia = 'O' AND o.IdOrden = a.IdReferencia
    LEFT JOIN Factura f ON a.TipoReferencia = 'F' AND f.IdFactura = a.IdReferencia
    LEFT JOIN ST_DocumentoTransporte dt ON a.TipoReferencia = 'DT' AND dt.IdDocumentoTransporte = a.IdReferencia
    LEFT JOIN Reception r ON a.TipoReferencia = 'RU' AND r.IdReception = a.IdReferencia
    LEFT JOIN GT_Prepedimento pp ON a.TipoReferencia = 'PP' AND pp.IdPrepedimento = a.IdReferencia
    LEFT JOIN ST_CertificadoOrigen co ON a.TipoReferencia = 'CO' AND co.IdCertificadoOrigen = a.IdReferencia
  WHERE a.IdInstruccion IN (SELECT t.IdInstruccion FROM tmpCI t WHERE (Recibidas = 1 AND t.Recibida = 1) OR (Recibidas = 0))
  ORDER BY a.IdInstruccion, a.Fecha;
END //
CREATE OR REPLACE PROCEDURE GT_ActualizaEstatusInstruccion(IN IdInstruccion INT, IN Estatus CHAR(1))
BEGIN
  UPDATE GT_Instrucciones i SET i.Estatus = Estatus WHERE i.IdInstruccion = IdInstruccion;
END //

-- RegistrarAvancesCI: an instruction with its letter (0) and its progress (1)
CREATE OR REPLACE PROCEDURE GT_ConsultarInstruccionXId(IN IdInstruccion INT, IN Culture VARCHAR(10))
BEGIN
  SELECT i.IdInstruccion, c.Numero, DATE_FORMAT(c.FechaHora, CASE WHEN Culture LIKE 'en%' THEN '%m/%d/%Y %H:%i' ELSE '%d/%m/%Y %H:%i' END) AS FechaInstruccion,
         c.Tipo, COALESCE(us.UserName, c.Elaboro) AS Elaboro, e.RazonSocial AS EntidadUbicacion,
         CONCAT(u.Descripcion, ' - ', COALESCE(u.Ciudad, '')) AS Ubicacion, i.Estatus, i.Instruccion
  FROM GT_Instrucciones i
    JOIN GT_CartaInstrucciones c ON c.IdCartaInstrucciones = i.IdCartaInstrucciones
    JOIN GT_UBICACIONES u ON u.IdUbicacion = c.IdUbicacion
    JOIN GT_ENTIDADES e ON e.IdEntidad = u.IdEntidad
    LEFT JOIN GT_USERS us ON us.Login = c.Elaboro
  WHERE i.IdInstruccion = IdInstruccion;
  CALL GT_AvancesDeInstruccion(IdInstruccion, Culture);
END //
-- an instruction's progress: the date as shown and as the edit row's date and time boxes take it, who recorded it, the
-- percentage, the note and the reference document (its kind and number)
CREATE OR REPLACE PROCEDURE GT_AvancesDeInstruccion(IN IdInstruccion INT, IN Culture VARCHAR(10))
BEGIN
  SELECT a.IdAvance, a.IdInstruccion,
         DATE_FORMAT(a.Fecha, CASE WHEN Culture LIKE 'en%' THEN '%m/%d/%Y %H:%i' ELSE '%d/%m/%Y %H:%i' END) AS Fecha,
         DATE_FORMAT(a.Fecha, CASE WHEN Culture LIKE 'en%' THEN '%m/%d/%Y' ELSE '%d/%m/%Y' END) AS FechaCorta,
         DATE_FORMAT(a.Fecha, '%H:%i') AS Hora, COALESCE(us.UserName, a.Login) AS Registro, a.Avance, COALESCE(a.Nota, '') AS Nota,
         COALESCE(a.TipoReferencia, '') AS TipoReferencia, a.IdReferencia,
         COALESCE(CASE a.TipoReferencia WHEN 'O' THEN o.NumeroOrden WHEN 'F' THEN f.NumeroFactura WHEN 'DT' THEN dt.Guia1
           WHEN 'RU' THEN r.Number WHEN 'PP' THEN pp.Referencia WHEN 'CO' THEN co.Referencia END, '') AS Referencia
  FROM GT_AvancesXInstruccion a
    LEFT JOIN GT_USERS us ON us.Login = a.Login
    LEFT JOIN ST_OrdenCompra o ON a.TipoReferencia = 'O' AND o.IdOrden = a.IdReferencia
    LEFT JOIN Factura f ON a.TipoReferencia = 'F' AND f.IdFactura = a.IdReferencia
    LEFT JOIN ST_DocumentoTransporte dt ON a.TipoReferencia = 'DT' AND dt.IdDocumentoTransporte = a.IdReferencia
    LEFT JOIN Reception r ON a.TipoReferencia = 'RU' AND r.IdReception = a.IdReferencia
    LEFT JOIN GT_Prepedimento pp ON a.TipoReferencia = 'PP' AND pp.IdPrepedimento = a.IdReferencia
    LEFT JOIN ST_CertificadoOrigen co ON a.TipoReferencia = 'CO' AND co.IdCertificadoOrigen = a.IdReferencia
  WHERE a.IdInstruccion = IdInstruccion ORDER BY a.Fecha, a.IdAvance;
END //
CREATE OR REPLACE PROCEDURE GT_ConsultarAvancesXInstruccion(IN IdInstruccion INT, IN Culture VARCHAR(10))
BEGIN
  CALL GT_AvancesDeInstruccion(IdInstruccion, Culture);
  SELECT i.Estatus FROM GT_Instrucciones i WHERE i.IdInstruccion = IdInstruccion;
END //
-- the instruction's status after its progress changes: T at 100 %, P with any progress, else N
CREATE OR REPLACE PROCEDURE GT_EstatusXAvances(IN IdInstruccion INT)
BEGIN
  UPDATE GT_Instrucciones i
  SET i.Estatus = (SELECT CASE WHEN MAX(a.Avance) >= 100 THEN 'T' WHEN COUNT(*) > 0 THEN 'P' ELSE 'N' END
                   FROM GT_AvancesXInstruccion a WHERE a.IdInstruccion = IdInstruccion)
  WHERE i.IdInstruccion = IdInstruccion AND i.Estatus <> 'C';
END //
-- a new progress entry (IdAvance null: date yyyyMMdd HH:mm, the user's login) or the new values of one
CREATE OR REPLACE PROCEDURE GT_AplicarAvancesXInstruccion(IN IdAvance INT, IN IdInstruccion INT, IN Fecha VARCHAR(20),
  IN Login VARCHAR(50), IN Avance INT, IN Nota VARCHAR(1000), IN TipoReferencia VARCHAR(2), IN IdReferencia INT)
BEGIN
  DECLARE vInstruccion INT DEFAULT IdInstruccion;
  IF IdAvance IS NULL THEN
    INSERT INTO GT_AvancesXInstruccion (IdInstruccion, Fecha, Login, Avance, Nota, TipoReferencia, IdReferencia)
    VALUES (IdInstruccion, STR_TO_DATE(Fecha, '%Y%m%d %H:%i'), Login, Avance, Nota, NULLIF(TipoReferencia, ''), IdReferencia);
  ELSE
    SELECT a.IdInstruccion INTO vInstruccion FROM GT_AvancesXInstruccion a WHERE a.IdAvance = IdAvance;
    UPDATE GT_AvancesXInstruccion a SET a.Fecha = STR_TO_DATE(Fecha, '%Y%m%d %H:%i'), a.Avance = Avance, a.Nota = Nota,
      a.TipoReferencia = NULLIF(TipoReferencia, ''), a.IdReferencia = IdReferencia
    WHERE a.IdAvance = IdAvance;
  END IF;
  CALL GT_EstatusXAvances(vInstruccion);
END //
CREATE OR REPLACE PROCEDURE GT_EliminarAvancesXInstruccion(IN IdInstruccion INT, IN IdAvances VARCHAR(4000))
BEGIN
  DELETE FROM GT_AvancesXInstruccion WHERE GT_AvancesXInstruccion.IdInstruccion = IdInstruccion AND FIND_IN_SET(IdAvance, IdAvances) > 0;
  CALL GT_EstatusXAvances(IdInstruccion);
END //
-- the document a progress entry refers to, by its kind (O order, F invoice, DT transport document, RU reception, PP pedimento,
-- CO certificate of origin) and number; with the columns Referencias.aspx's grdReferencia shows when more than one matches
-- (O/F: date, purchase, supplier, customer; RU: date, the location's entity, the location; PP: patent, pedimento, customs,
-- operation; CO: exporter, importer, treaty)
CREATE OR REPLACE PROCEDURE GT_ConsultarIDReferencia(IN TipoReferencia VARCHAR(2), IN Referencia VARCHAR(50), IN Culture VARCHAR(10))
BEGIN
  IF TipoReferencia = 'DT' THEN
    -- Referencias.aspx's grdDocumentosTransporte: the documents, their shippers and their receivers
    SELECT dt.IdDocumentoTransporte AS IdReferencia, dt.Guia1 AS Referencia, dt.FechaSalida AS Fecha, dt.TipoTransporte
    FROM ST_DocumentoTransporte dt WHERE dt.Guia1 = Referencia;
    SELECT x.IdDocumentoTransporte, e.RazonSocial FROM ST_DocumentoTransporte dt JOIN ST_UbicacionesXDocumentoTransporte x
      ON x.IdDocumentoTransporte = dt.IdDocumentoTransporte AND x.Tipo = 'E' LEFT JOIN GT_ENTIDADES e ON e.IdEntidad = x.IdEntidad WHERE dt.Guia1 = Referencia;
    SELECT x.IdDocumentoTransporte, e.RazonSocial FROM ST_DocumentoTransporte dt JOIN ST_UbicacionesXDocumentoTransporte x
      ON x.IdDocumentoTransporte = dt.IdDocumentoTransporte AND x.Tipo = 'R' LEFT JOIN GT_ENTIDADES e ON e.IdEntidad = x.IdEntidad WHERE dt.Guia1 = Referencia;
  ELSEIF TipoReferencia = 'PP' THEN
    -- a pedimento by its reference: patent, pedimento, customs office, operation (1 import, 2 export)
    SELECT p.IdPrepedimento AS IdReferencia, p.Referencia, p.Patente AS Fecha, p.NumeroPedimento AS Tipo, p.ClaveAduana AS Proveedor,
           p.TipoOperacion AS Cliente
    FROM GT_Prepedimento p WHERE p.Referencia = Referencia;
  ELSEIF TipoReferencia = 'CO' THEN
    -- a certificate of origin (not a history copy) by its reference: exporter, importer, treaty
    SELECT c.IdCertificadoOrigen AS IdReferencia, c.Referencia, ex.RazonSocial AS Fecha, im.RazonSocial AS Tipo,
           CASE WHEN Culture LIKE 'en%' THEN COALESCE(t.Name, t.Nombre) ELSE t.Nombre END AS Proveedor, NULL AS Cliente
    FROM ST_CertificadoOrigen c LEFT JOIN GT_ENTIDADES ex ON ex.IdEntidad = c.IdExportador
      LEFT JOIN GT_ENTIDADES im ON im.IdEntidad = c.IdImportador LEFT JOIN GT_CATALOGOS t ON t.IdCatalogo = c.IdTratado
    WHERE c.Referencia = Referencia AND c.IdCOValid IS NULL;
  ELSE
  SELECT o.IdOrden AS IdReferencia, o.NumeroOrden AS Referencia, o.FechaOrden AS Fecha, IF(o.IdProveedor IS NULL, 'False', 'True') AS Tipo,
         p.RazonSocial AS Proveedor, c.RazonSocial AS Cliente
  FROM ST_OrdenCompra o LEFT JOIN GT_ENTIDADES p ON p.IdEntidad = o.IdProveedor LEFT JOIN GT_ENTIDADES c ON c.IdEntidad = o.IdCliente
  WHERE TipoReferencia = 'O' AND o.NumeroOrden = Referencia
  UNION ALL SELECT f.IdFactura, f.NumeroFactura, f.FechaFactura, IF(f.Compra, 'True', 'False'), p.RazonSocial, c.RazonSocial
  FROM Factura f LEFT JOIN GT_ENTIDADES p ON p.IdEntidad = f.IdProveedor LEFT JOIN GT_ENTIDADES c ON c.IdEntidad = f.IdCliente
  WHERE TipoReferencia = 'F' AND f.NumeroFactura = Referencia
  UNION ALL SELECT r.IdReception, r.Number, r.Date, e.RazonSocial, u.Descripcion, NULL
  FROM Reception r LEFT JOIN GT_UBICACIONES u ON u.IdUbicacion = r.IdLocation LEFT JOIN GT_ENTIDADES e ON e.IdEntidad = u.IdEntidad
  WHERE TipoReferencia = 'RU' AND r.Number = Referencia;
  END IF;
END //
DELIMITER ;
-- One order number and one transport document number each matching two records (a purchase and a sale; two documents
-- with their shippers and receivers): RegistrarAvancesCI opens Referencias.aspx to pick one
INSERT IGNORE INTO ST_OrdenCompra (IdOrden, IdCompania, NumeroOrden, Tipo, IdProveedor, IdCliente, FechaOrden, Abierta, Activo) VALUES
  (14201, 1, 'OC-14201', 'P', 9001, NULL, '2026-04-01', 1, 1), (14202, 1, 'OC-14201', 'V', NULL, 901, '2026-04-02', 1, 1);
INSERT IGNORE INTO ST_DocumentoTransporte (IdDocumentoTransporte, IdCompania, Guia1, TipoTransporte, FechaSalida) VALUES
  (14201, 1, 'BL-14201', 'Terrestre', '2026-04-03'), (14202, 1, 'BL-14201', 'Maritimo', '2026-04-04');
INSERT IGNORE INTO ST_UbicacionesXDocumentoTransporte (IdDocumentoTransporte, Tipo, IdEntidad, IdUbicacion) VALUES
  (14201, 'E', 9001, 9001), (14201, 'R', 1, 1), (14202, 'E', 9002, 9002), (14202, 'R', 1, 1);

-- clsDocumentoTransporte.ConsultarDatosImpresionInstruccionesEmbarque (ImpresionDocumentos, Tipo IE: the shipping
-- instruction letter of a transport document, which the packing list prints): the document with its carrier and the
-- company (Encabezado), the shipper and receivers (PerfilesAduaneros), its equipment and invoices (none kept here)
DELIMITER //
CREATE OR REPLACE PROCEDURE ST_ConsultarDatosImpresionInstruccionesEmbarque(IN idDocumentoTransporte INT, IN idCompania INT, IN culture VARCHAR(10))
BEGIN
  SELECT d.IdDocumentoTransporte, d.Guia1, d.Guia2,
         COALESCE(CASE WHEN culture LIKE 'en%' THEN COALESCE(tt.Name, tt.Nombre) ELSE tt.Nombre END, d.TipoTransporte) AS TipoTransporte,
         d.FechaSalida, d.FechaETA, t.RazonSocial AS Transportista,
         c.RazonSocial AS Compania, c.RFC AS RFCCompania, c.Dir1 AS DomicilioCompania
  FROM ST_DocumentoTransporte d
    LEFT JOIN GT_CATALOGOS tt ON tt.IdCatalogo = d.IdTipoTransporte
    LEFT JOIN GT_ENTIDADES t ON t.IdEntidad = d.IdTransportista
    LEFT JOIN GT_ENTIDADES c ON c.IdEntidad = idCompania
  WHERE d.IdDocumentoTransporte = idDocumentoTransporte;
  SELECT x.Tipo, e.RazonSocial, e.RFC, u.Descripcion AS Ubicacion, u.Domicilio, u.Ciudad, u.Estado, u.CP
  FROM ST_UbicacionesXDocumentoTransporte x
    LEFT JOIN GT_ENTIDADES e ON e.IdEntidad = x.IdEntidad
    LEFT JOIN GT_UBICACIONES u ON u.IdUbicacion = x.IdUbicacion
  WHERE x.IdDocumentoTransporte = idDocumentoTransporte;
  SELECT CAST(NULL AS CHAR(50)) AS Equipo, CAST(NULL AS CHAR(50)) AS Placas FROM DUAL WHERE 1 = 0;
  SELECT CAST(NULL AS CHAR(50)) AS NumeroFactura, CAST(NULL AS DATETIME) AS FechaFactura FROM DUAL WHERE 1 = 0;
END //
DELIMITER ;

-- Pag_GenerateRKDocumentsForHistoricOperations: the paid pedimentos (GT_Prepedimento) and the invoices whose record keeping
-- files are still to be generated: those with no active attached file of that kind (ST_AttachedFile, GALDARIO as the page
-- attaches them, DODA its DODA XML files, by the attachment type's key the page attaches), among those that have what the
-- page makes the file from (a consolidated pedimento's remittances for its consolidated notices, one COVE file each; a list
-- of documents, a DODA with its integration number, digitalization files, DODA files, a numbered AVC); the invoices: INV by the attachment
-- type's id
DELIMITER //
CREATE OR REPLACE PROCEDURE ST_PedimentosSinArchivoRK(IN TypeKey VARCHAR(50))
BEGIN
  SELECT p.IdPrepedimento, p.NumeroPedimento, p.FechaPago FROM GT_Prepedimento p
  WHERE p.FechaPago <= NOW()
    AND (TypeKey IS NULL OR NOT EXISTS (SELECT 1 FROM ST_AttachedFile a JOIN ST_AttachmentType t ON t.IdAttachmentType = a.IdAttachmentType
                     WHERE a.DocumentType = IF(TypeKey LIKE 'DODAXML%', 'DODA', 'GALDARIO') AND a.DocumentID = p.IdPrepedimento AND a.Active = 1 AND t.TypeKey = TypeKey))
    AND CASE TypeKey WHEN 'COVE' THEN p.Consolidated = 1 AND EXISTS (SELECT 1 FROM GT_Remesa r WHERE r.IdPrepedimento = p.IdPrepedimento)
      WHEN 'ListOfDocuments' THEN EXISTS (SELECT 1 FROM ST_ListDocumentDetail l WHERE l.IdPrepedimento = p.IdPrepedimento)
      WHEN 'DODA' THEN EXISTS (SELECT 1 FROM DODADetail x JOIN ST_DODA d ON d.IdDoda = x.IdDODA
                               WHERE x.IdPrepedimento = p.IdPrepedimento AND x.Active = 1 AND d.IntegrationNumber <> '')
      WHEN 'DigitalXMLResponse' THEN EXISTS (SELECT 1 FROM ST_DigitalizationFiles g WHERE g.IdPrepedimento = p.IdPrepedimento)
      WHEN 'DODAXMLRequest' THEN EXISTS (SELECT 1 FROM DODADetail x JOIN ST_DODA d ON d.IdDoda = x.IdDODA JOIN DODAFiles f ON f.IdDODA = x.IdDODA
                                          WHERE x.IdPrepedimento = p.IdPrepedimento AND x.Active = 1 AND d.Active = 1)
      WHEN 'DODAXMLResponse' THEN EXISTS (SELECT 1 FROM DODADetail x JOIN DODAFiles f ON f.IdDODA = x.IdDODA WHERE x.IdPrepedimento = p.IdPrepedimento AND x.Active = 1)
      WHEN 'AVC' THEN EXISTS (SELECT 1 FROM AVCDetalle d JOIN AVC a ON a.IdAVC = d.IdAVC WHERE d.IdPedimento = p.IdPrepedimento AND a.NumeroAVC <> '')
      ELSE TRUE END
  ORDER BY p.IdPrepedimento;
END //
-- Step 0: every kind (0 the paid pedimentos, 1 complete pedimento, 2 simplified pedimento, 3 consolidated notice, 4 list
-- of documents, 5 DODA, 6 calculation sheet, 7 value manifest, 8 digital XML response, 9 DODA XML request, 10 DODA
-- response); step n: kind n alone (11 the AVC)
CREATE OR REPLACE PROCEDURE ST_GetDocumentsRKForHistoricOperations(IN Step INT)
BEGIN
  DECLARE i INT DEFAULT CASE WHEN COALESCE(Step, 0) = 0 THEN 0 ELSE Step END;
  WHILE i <= CASE WHEN COALESCE(Step, 0) = 0 THEN 10 ELSE Step END DO
    CALL ST_PedimentosSinArchivoRK(ELT(i + 1, NULL, 'ImportExportForm', 'ImportExportFormSimplified', 'COVE', 'ListOfDocuments',
      'DODA', 'SpreadSheet', 'ValueManifest', 'DigitalXMLResponse', 'DODAXMLRequest', 'DODAXMLResponse', 'AVC'));
    SET i = i + 1;
  END WHILE;
END //
CREATE OR REPLACE PROCEDURE GetDocumentsRKForHistoricInvoices(IN tipo INT)
BEGIN
  SELECT f.IdFactura, f.NumeroFactura FROM Factura f
  WHERE f.Activo = 1 AND f.IndicadorEstado = 'C'
    AND NOT EXISTS (SELECT 1 FROM ST_AttachedFile a WHERE a.DocumentType = 'INV' AND a.DocumentID = f.IdFactura AND a.IdAttachmentType = tipo AND a.Active = 1)
  ORDER BY f.IdFactura;
END //
DELIMITER ;

-- The pedimento files it generates and attaches (AttachFiles by key: the complete and the simplified pedimento)
INSERT IGNORE INTO ST_AttachmentType (IdAttachmentType, TypeKey, DisplayName, DisplayNameEn, MaximumCount) VALUES
  (22901, 'ImportExportForm', 'Pedimento completo', 'Complete pedimento', 0),
  (22902, 'ImportExportFormSimplified', 'Pedimento simplificado', 'Simplified pedimento', 0);
-- and each other kind of file the code takes by its key (SelectAttachmentTypeByKey: with no row, a NullReferenceException
-- or a file left unattached): the VUCEM COVE, DODA, value manifest and digitalization requests, answers and acknowledgments
-- (COVEFilesBLL, COVEInfoBLL, AcuseCOVEBLL, DODAFilesBLL, MVFilesBLL, AcuseDigitalizacionBLL, DigitalizationFilesBLL), the
-- files Pag_DocumentManager, TransferenciaPagos, Pag_DODA, Pag_GenerateRKDocumentsForHistoricOperations and FacturasLiteBLL
-- attach, and Prepedimento's delete signature SAAI M3 file
INSERT IGNORE INTO ST_AttachmentType (IdAttachmentType, TypeKey, DisplayName, DisplayNameEn, MaximumCount) VALUES
  (22903, 'COVE', 'COVE', 'COVE', 0),
  (22904, 'COVEXMLRequest', 'Solicitud XML del COVE', 'COVE XML request', 0),
  (22905, 'COVEXMLResponse', 'Respuesta XML del COVE', 'COVE XML response', 0),
  (22906, 'COVEDetail', 'Detalle del COVE', 'COVE detail', 0),
  (22907, 'COVE Acknowledgment', 'Acuse del COVE', 'COVE acknowledgment', 0),
  (22908, 'DODA', 'DODA', 'DODA', 0),
  (22909, 'DODAXMLRequest', 'Solicitud XML del DODA', 'DODA XML request', 0),
  (22910, 'DODAXMLResponse', 'Respuesta XML del DODA', 'DODA XML response', 0),
  (22911, 'MOVXMLRequest', 'Solicitud XML de la manifestación de valor', 'Value manifest XML request', 0),
  (22912, 'MOVXMLResponse', 'Respuesta XML de la manifestación de valor', 'Value manifest XML response', 0),
  (22913, 'MOVAcknowledgment', 'Acuse de la manifestación de valor', 'Value manifest acknowledgment', 0),
  (22914, 'DigitalXMLResponse', 'Respuesta XML de la digitalización', 'Digitalization XML response', 0),
  (22915, 'DigitalizationAcknowledgment', 'Acuse de digitalización', 'Digitalization acknowledgment', 0),
  (22916, 'AVC', 'Aviso de cruce (AVC)', 'Crossing notice (AVC)', 0),
  (22917, 'ListOfDocuments', 'Relación de documentos', 'List of documents', 0),
  (22918, 'SpreadSheet', 'Hoja de cálculo', 'Spreadsheet', 0),
  (22919, 'PedimentoParteII', 'Pedimento parte II', 'Import/export form part II', 0),
  (22920, 'InvoiceUS', 'Factura americana', 'US invoice', 0),
  (22921, 'PackingList', 'Lista de empaque', 'Packing list', 0),
  (22922, 'VirtualInvoice', 'Factura virtual', 'Virtual invoice', 0),
  (22923, 'TransportDocument', 'Documento de transporte', 'Transport document', 0),
  (22924, 'CrossDockDocument', 'Documento de cross dock', 'Cross dock document', 0),
  (22925, 'SAAIM3DeleteSignature', 'Archivo de firma de eliminación SAAI M3', 'SAAI M3 delete signature file', 0);
-- the document type a pedimento's DODA XML requests and answers are attached under (the page's XML req DODA and Respuesta
-- DODA: AttachFile with DocumentGeneralType.DODA, which stores nothing for a type no row holds)
INSERT IGNORE INTO ST_DocumentType (IdDocumentType, Code, Nombre, Name) VALUES (133, 'DODA', 'DODA', 'DODA');
-- Report 74 (Recursos/xmlReportes.xml: the complete pedimento in the customs broker's format, Reportes.LoadReport for
-- AttachedFileBLL.GetPedimentoComplete and ImpresionDocumentos PAA): the 22 data sets of its layout in the order
-- clsPrepedimento.ST_GetPedimentoAgenteAduanal names them: the pedimento (Encabezado, with the barcode texts whose URLs the
-- page fills in), its contributions (CuadroLiquidacion, totals), the suppliers and invoices (with their COVE), carriers,
-- seals and guides of its remittances, its lines (Partidas); the others, which the seeded pedimentos do not hold, no rows
DELIMITER //
CREATE OR REPLACE PROCEDURE ST_GetPedimentoFormatoAgenteAduanal(IN IdPrepedimento INT)
BEGIN
  SELECT p.IdPrepedimento, p.NumeroPedimento, p.Patente, p.ClaveAduana AS Aduana, c.Clave, IF(p.TipoOperacion = 1, 'IMP', 'EXP') AS TipoOperacion,
         p.Referencia, p.FechaPago, p.FechaPresentacion, p.FechaEntrada, p.TipoCambio, p.ValorDolares, p.ValorAduana, p.ValorComercial,
         p.Fletes, p.Seguros, p.Embalajes, p.OtrosIncrementables, p.PesoBruto, p.Bultos, p.MarcasBultos, p.Observaciones,
         p.ElectronicAcknowledge AS AcuseElectronico, e.RazonSocial AS Importador, e.RFC, e.Dir1 AS Domicilio,
         CAST(CONCAT_WS(' ', p.Patente, p.NumeroPedimento, p.ClaveAduana) AS CHAR(500)) AS BarCODE, CAST('' AS CHAR(1000)) AS BarCODEURL,
         CAST(p.NumeroPedimento AS CHAR(500)) AS BarCodeLineaCaptura, CAST('' AS CHAR(1000)) AS BarCodeLineaCapturaURL,
         CAST(CONCAT_WS('|', p.Patente, p.NumeroPedimento, p.ClaveAduana) AS CHAR(1000)) AS UrlQRPedimento
  FROM GT_Prepedimento p LEFT JOIN GT_ClavesPedimento c ON c.IdClave = p.IdClavePedimento LEFT JOIN GT_ENTIDADES e ON e.IdEntidad = p.IdCompany
  WHERE p.IdPrepedimento = IdPrepedimento;
  SELECT q.Clave AS Concepto, CAST(NULL AS DECIMAL(18,6)) AS Tasa FROM GT_ContribucionesXPedimentoSAAIM3 x JOIN GT_Cuotas q ON q.IdCuota = x.IdCuota
  WHERE x.IdPrepedimento = IdPrepedimento GROUP BY q.Clave;
  SELECT CAST(NULL AS CHAR(10)) AS Concepto, CAST(NULL AS DECIMAL(18,6)) AS Tasa FROM DUAL WHERE 1 = 0;
  SELECT q.Clave AS Concepto, x.IdFormaPago AS FormaPago, SUM(x.Importe) AS Importe
  FROM GT_ContribucionesXPedimentoSAAIM3 x JOIN GT_Cuotas q ON q.IdCuota = x.IdCuota
  WHERE x.IdPrepedimento = IdPrepedimento GROUP BY q.Clave, x.IdFormaPago;
  SELECT SUM(CASE WHEN COALESCE(x.IdFormaPago, 0) = 0 THEN x.Importe ELSE 0 END) AS Efectivo,
         SUM(CASE WHEN COALESCE(x.IdFormaPago, 0) <> 0 THEN x.Importe ELSE 0 END) AS Otros, SUM(x.Importe) AS Total
  FROM GT_ContribucionesXPedimentoSAAIM3 x WHERE x.IdPrepedimento = IdPrepedimento;
  SELECT DISTINCT e.RazonSocial AS Proveedor, e.RFC, e.Dir1 AS Domicilio
  FROM GT_DetallePrepedimento d JOIN Factura f ON f.NumeroFactura = d.NumeroFactura JOIN GT_ENTIDADES e ON e.IdEntidad = f.IdProveedor
  WHERE d.IdPrepedimento = IdPrepedimento;
  SELECT DISTINCT f.NumeroFactura, f.FechaFactura, CAST(f.EDocument AS CHAR(100)) AS NumeroCodigo
  FROM GT_DetallePrepedimento d JOIN Factura f ON f.NumeroFactura = d.NumeroFactura WHERE d.IdPrepedimento = IdPrepedimento;
  SELECT CAST(NULL AS CHAR(250)) AS Destinatario FROM DUAL WHERE 1 = 0;
  SELECT DISTINCT r.IdentificadorTransporte AS Transporte FROM GT_Remesa r WHERE r.IdPrepedimento = IdPrepedimento AND r.IdentificadorTransporte IS NOT NULL;
  SELECT DISTINCT r.Seals AS Candado FROM GT_Remesa r WHERE r.IdPrepedimento = IdPrepedimento AND r.Seals IS NOT NULL;
  SELECT DISTINCT r.Number AS Guia FROM GT_Remesa r WHERE r.IdPrepedimento = IdPrepedimento AND r.Number IS NOT NULL;
  SELECT CAST(NULL AS CHAR(50)) AS Contenedor FROM DUAL WHERE 1 = 0;
  SELECT CAST(NULL AS CHAR(10)) AS Identificador FROM DUAL WHERE 1 = 0;
  SELECT CAST(NULL AS CHAR(50)) AS Cuenta FROM DUAL WHERE 1 = 0;
  SELECT CAST(NULL AS CHAR(50)) AS Descargo FROM DUAL WHERE 1 = 0;
  SELECT CAST(NULL AS CHAR(50)) AS Compensacion FROM DUAL WHERE 1 = 0;
  SELECT CAST(NULL AS CHAR(50)) AS DocumentoPago FROM DUAL WHERE 1 = 0;
  SELECT d.NumeroPartida, d.Fraccion, d.Descripcion, d.Cantidad, d.CantidadUMT, d.PrecioUnitario, d.ValorDolares, d.ValorAduana,
         d.ValorComercial, d.NumeroFactura
  FROM GT_DetallePrepedimento d WHERE d.IdPrepedimento = IdPrepedimento ORDER BY d.NumeroPartida;
  SELECT CAST(NULL AS CHAR(10)) AS Identificador FROM DUAL WHERE 1 = 0;
  SELECT CAST(NULL AS CHAR(10)) AS Contribucion FROM DUAL WHERE 1 = 0;
  SELECT CAST(NULL AS CHAR(30)) AS Rectificacion FROM DUAL WHERE 1 = 0;
  SELECT CAST(NULL AS CHAR(50)) AS Permiso FROM DUAL WHERE 1 = 0;
END //
DELIMITER ;

-- ImpresionDocumentos POET (ST_ReporteImpresionEtiquetas): the labels of a warehouse entry, a line a label, with the
-- entry's and the line's numbers as barcodes (the page turns CodigoBarras and CodigoBarras2 into their images' URLs)
DELIMITER //
CREATE OR REPLACE PROCEDURE ST_ReporteImpresionEtiquetas(IN IdPortEntry INT, IN Culture VARCHAR(10))
BEGIN
  SELECT e.Number AS EntryNumber, e.Reference, e.ArrivalDate, d.Item, d.Quantity, d.Brand, d.GrossWeightKg, s.TrackingNumber,
         CAST(e.Number AS CHAR(500)) AS CodigoBarras, CAST(CONCAT(e.Number, '-', d.Item) AS CHAR(500)) AS CodigoBarras2
  FROM ST_PortEntry e JOIN ST_PortEntryDetail d ON d.IdPortEntry = e.IdPortEntry
    LEFT JOIN ST_ShipmentTrafico s ON s.IdShipmentTrafico = e.IdShipmentTrafico
  WHERE e.IdPortEntry = IdPortEntry ORDER BY d.Item;
END //
-- ImpresionDocumentos' simplified pedimento (ST_ReportePedimentoSimplificado, also AttachedFileBLL): 8 data sets in the
-- report's order: the pedimento (Pedimento: its barcode texts, whose URLs the page fills in), its contributions paid in
-- cash (contribuciones0) and otherwise (contribuciones2), the differences (DiferenciasContribuciones), the COVEs of its
-- invoices (NumerosDeCove), its e-documents (EDocument), carriers (Transportista) and guides (Guias)
CREATE OR REPLACE PROCEDURE ST_ReportePedimentoSimplificado(IN Param1 INT, IN LoginActual VARCHAR(50))
BEGIN
  SELECT p.IdPrepedimento, p.NumeroPedimento, p.Patente, p.ClaveAduana AS Aduana, c.Clave, IF(p.TipoOperacion = 1, 'IMP', 'EXP') AS TipoOperacion,
         p.FechaPago, p.FechaPresentacion, p.TipoCambio, p.ValorDolares, p.ValorAduana, p.ValorComercial, COALESCE(p.PesoBruto, 0) AS PesoBruto, p.Bultos,
         p.ElectronicAcknowledge AS AcuseElectronico, e.RazonSocial AS Importador, e.RFC, LoginActual AS Usuario,
         CAST(CONCAT_WS(' ', p.Patente, p.NumeroPedimento, p.ClaveAduana) AS CHAR(500)) AS BarCODE, CAST('' AS CHAR(1000)) AS BarCODEURL,
         CAST(p.NumeroPedimento AS CHAR(500)) AS BarCodeLineaCaptura, CAST('' AS CHAR(1000)) AS BarCodeLineaCapturaURL,
         CAST(CONCAT_WS('|', p.Patente, p.NumeroPedimento, p.ClaveAduana) AS CHAR(1000)) AS UrlQRPedimento
  FROM GT_Prepedimento p LEFT JOIN GT_ClavesPedimento c ON c.IdClave = p.IdClavePedimento LEFT JOIN GT_ENTIDADES e ON e.IdEntidad = p.IdCompany
  WHERE p.IdPrepedimento = Param1;
  SELECT q.Clave AS Concepto, x.IdFormaPago AS FormaPago, SUM(x.Importe) AS Importe
  FROM GT_ContribucionesXPedimentoSAAIM3 x JOIN GT_Cuotas q ON q.IdCuota = x.IdCuota
  WHERE x.IdPrepedimento = Param1 AND COALESCE(x.IdFormaPago, 0) = 0 GROUP BY q.Clave, x.IdFormaPago;
  SELECT q.Clave AS Concepto, x.IdFormaPago AS FormaPago, SUM(x.Importe) AS Importe
  FROM GT_ContribucionesXPedimentoSAAIM3 x JOIN GT_Cuotas q ON q.IdCuota = x.IdCuota
  WHERE x.IdPrepedimento = Param1 AND COALESCE(x.IdFormaPago, 0) <> 0 GROUP BY q.Clave, x.IdFormaPago;
  SELECT q.Clave AS Concepto, SUM(x.Importe) AS Importe, CAST(0 AS DECIMAL(18,2)) AS Diferencia
  FROM GT_ContribucionesXPedimentoSAAIM3 x JOIN GT_Cuotas q ON q.IdCuota = x.IdCuota
  WHERE x.IdPrepedimento = Param1 GROUP BY q.Clave;
  SELECT DISTINCT f.NumeroFactura, CAST(f.EDocument AS CHAR(100)) AS NumeroCodigo
  FROM GT_DetallePrepedimento d JOIN Factura f ON f.NumeroFactura = d.NumeroFactura
  WHERE d.IdPrepedimento = Param1 AND f.EDocument IS NOT NULL;
  SELECT r.EDocument FROM GT_Remesa r WHERE r.IdPrepedimento = Param1 AND r.EDocument IS NOT NULL;
  SELECT DISTINCT r.IdentificadorTransporte AS Transportista FROM GT_Remesa r WHERE r.IdPrepedimento = Param1 AND r.IdentificadorTransporte IS NOT NULL;
  SELECT DISTINCT r.Seals AS Guia FROM GT_Remesa r WHERE r.IdPrepedimento = Param1 AND r.Seals IS NOT NULL;
END //
DELIMITER ;

-- The value manifest's partidas valued by another method than the transaction value (ImpresionDocumentos, format MV:
-- ValoracionDistintaDAL, ValoracionDistintaDetalleDAL): whether the taxable base includes them, and each partida's
-- numbering, determined value, goods, method, reason and attached document
CREATE TABLE IF NOT EXISTS ST_ValoracionDistinta (
  IdValoracionDistinta INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdPrepedimento INT NOT NULL,
  BaseGravable TINYINT(1) NOT NULL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS ST_ValoracionDistintaDetalle (
  IdValoracionDistintaDetalle INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdValoracionDistinta INT NOT NULL,
  Numeracion VARCHAR(50) NULL,
  ValorDeterminado DECIMAL(18,4) NOT NULL DEFAULT 0,
  Mercancias VARCHAR(250) NULL,
  MetodoValoracion VARCHAR(100) NULL,
  Motivo VARCHAR(500) NULL,
  Anexo TINYINT(1) NOT NULL DEFAULT 0,
  NumeroAnexo VARCHAR(50) NULL
);
-- Pag_AttachFile's related invoices: the invoices of the pedimento a file is related to (AttachedFileDAL.InsertAttFileInvoice)
CREATE TABLE IF NOT EXISTS ST_AttachedFileInvoice (
  IdAttachedFileInvoice INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdAttachedFile INT NOT NULL,
  IdInvoice INT NOT NULL,
  IdPrepedimento INT NULL
);
-- A file's VUCEM digitalisation (VucemBLL: the operation number, then the eDocument and its original chain)
ALTER TABLE ST_AttachedFile ADD COLUMN IF NOT EXISTS NumeroOperacion VARCHAR(50) NULL, ADD COLUMN IF NOT EXISTS StatusDigitalization INT NULL,
  ADD COLUMN IF NOT EXISTS UserDigitalization VARCHAR(50) NULL, ADD COLUMN IF NOT EXISTS RFCDigitalizacionVUCEM VARCHAR(20) NULL,
  ADD COLUMN IF NOT EXISTS TipoDigitalizacionVUCEM VARCHAR(20) NULL, ADD COLUMN IF NOT EXISTS CadenaOriginal TEXT NULL;
-- An attachment type's VUCEM document type (digitalisation) and the prefix of the names of the files generated of it
ALTER TABLE ST_AttachmentType ADD COLUMN IF NOT EXISTS IdTipoDocumentoVUCEM INT NULL, ADD COLUMN IF NOT EXISTS Prefix VARCHAR(20) NULL;
-- the VUCEM document type of each type Pag_DocumentManager offers (SelectAttachmentsByDocument of its documents), which its
-- Digitalizar sends (without one: "El tipo de documento no es válido."); VUCEM's catalogue is not in the project, the ids
-- are chosen, one a kind: payment request and confirmation, value manifest, signed purchase order, image, sales order
UPDATE ST_AttachmentType SET IdTipoDocumentoVUCEM = CASE IdAttachmentType WHEN 76 THEN 1 WHEN 77 THEN 2 WHEN 6801 THEN 3
  WHEN 12201 THEN 4 WHEN 12202 THEN 5 WHEN 12203 THEN 6 END WHERE IdAttachmentType IN (76, 77, 6801, 12201, 12202, 12203);
-- The VUCEM digitalisation of an attached file (DigitalizationFilesDAL): the request and response XML, and the file's pedimento
CREATE TABLE IF NOT EXISTS ST_DigitalizationFiles (
  IdDigitalizationFiles INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdAttachedFile INT NOT NULL UNIQUE,
  IdPrepedimento INT NULL,
  XMLRequest MEDIUMTEXT NULL,
  XMLResponse MEDIUMTEXT NULL
);

-- A document relation's line holds a container or, for a pedimento without remittances, an invoice (ListDocumentDetailDAL,
-- ReportRelacionDocumentos): db/schema.sql's ST_ListDocumentDetail.IdContainer may be empty
ALTER TABLE ST_ListDocumentDetail MODIFY IdContainer INT NULL;
-- clsNotificaciones.ConsultarDestinatariosNotificacionCartaInstrucciones (CartaInstrucciones' notice): who a letter of
-- instructions' notification goes to: the user who acted and the one who made the letter (id), users of the company,
-- when the company's notification settings name recipients for it (actores: their actors, comma separated)
DELIMITER //
CREATE OR REPLACE PROCEDURE GT_ConsultarDestinatariosNotificacionCartaInstrucciones(IN id INT, IN actores VARCHAR(500),
  IN login VARCHAR(50), IN idCompany INT)
BEGIN
  SELECT u.Email, COALESCE(u.IdiomaNotificacion, 'es') AS IdiomaNotificacion
  FROM GT_USERS u
  WHERE (u.Login = login OR u.Login = (SELECT c.Elaboro FROM GT_CartaInstrucciones c WHERE c.IdCartaInstrucciones = id))
    AND u.Email IS NOT NULL AND REPLACE(COALESCE(actores, ''), ',', '') <> ''
    AND (idCompany IS NULL OR idCompany <= 0 OR EXISTS (SELECT 1 FROM GT_USUARIOSXENTIDADES ue WHERE ue.Login = u.Login AND ue.IdEntidad = idCompany));
END //
-- clsNotificaciones.ConsultarDatosNotificacionCartaInstrucciones: the letter (Numero for the subject, URG_Email the
-- acting user's, the sender), then its instructions
CREATE OR REPLACE PROCEDURE GT_ConsultarDatosNotificacionCartaInstrucciones(IN id INT, IN login VARCHAR(50), IN culture VARCHAR(10))
BEGIN
  SELECT c.IdCartaInstrucciones, c.Numero, c.FechaHora, c.Tipo, l.NumeroUbicacion AS Ubicacion, c.Elaboro,
         u.UserName AS URG_Nombre, u.Email AS URG_Email
  FROM GT_CartaInstrucciones c
  LEFT JOIN GT_UBICACIONES l ON l.IdUbicacion = c.IdUbicacion
  LEFT JOIN GT_USERS u ON u.Login = login
  WHERE c.IdCartaInstrucciones = id;
  SELECT i.IdCartaInstrucciones, i.Numero, i.Instruccion, i.Estatus
  FROM GT_Instrucciones i WHERE i.IdCartaInstrucciones = id ORDER BY i.Numero;
END //
DELIMITER ;

-- A file's VUCEM digitalization receipt (AcuseDigitalizacionDAL: SATDocumentoVUCEM's registration stores the applicant,
-- the document and its seal, the consult adds the operation number and the eDocument; Pag_DocumentManager's receipt link
-- shows once it has one)
CREATE TABLE IF NOT EXISTS ST_AcuseDigitalizacion (
  IdAcuseDigitalizacion INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdAttachedFile INT NOT NULL,
  RFCSolicitante VARCHAR(20) NULL,
  NombreSolicitante VARCHAR(250) NULL,
  VUCEMDocumentCode INT NULL,
  CadenaOriginal TEXT NULL,
  DocumentName VARCHAR(260) NULL,
  SelloDigital TEXT NULL,
  RFCConsulta VARCHAR(250) NULL,
  FechaRegistro DATETIME NULL,
  NumeroOperacion VARCHAR(50) NULL,
  eDocument VARCHAR(50) NULL,
  UserModified VARCHAR(50) NULL,
  ModifiedDate DATETIME NULL
);
-- WSTransfer's AttachedDocuments document (AttachedFileBLL.LoadXML): its type without XSD or XSLT
INSERT IGNORE INTO ST_WebService (IdWebService, WebServiceName, Name, Url, Xsd, Xslt, DisplayName, Active) VALUES
  (2201, 'WSTransfer', 'AttachedDocuments', NULL, '', '', 'Documentos adjuntos', 1);
-- The file an AttachedDocuments document attaches (AttachedFileBLL.loadAttachedDocument -> AttachFile(code, code, ...)) takes
-- the attachment type keyed by its document's code (each code DocumentBLL.GetDocumentID finds a document by)
INSERT IGNORE INTO ST_AttachmentType (IdAttachmentType, TypeKey, DisplayName, DisplayNameEn, MaximumCount) VALUES
  (12204, 'POR', 'Archivo enviado de la orden de compra', 'Purchase order file sent', 0),
  (12205, 'PQU', 'Archivo enviado de la cotización de compra', 'Purchase quote file sent', 0),
  (12206, 'LPO', 'Archivo enviado de la orden de compra logística', 'Logistic purchase order file sent', 0),
  (12207, 'PIN', 'Archivo enviado de la factura de compra', 'Purchase invoice file sent', 0),
  (12208, 'WRE', 'Archivo enviado de la recepción de almacén', 'Warehouse reception file sent', 0),
  (12209, 'TDO', 'Archivo enviado del documento de transporte', 'Transport document file sent', 0),
  (12210, 'LBI', 'Archivo enviado de la factura logística', 'Logistic invoice file sent', 0);
INSERT IGNORE INTO ST_AttachmentTypeXDocument (IdAttachmentType, DocCode, IdCompany, Mandatory, NotificationDefault) VALUES
  (12204, 'POR', NULL, 0, 0), (12205, 'PQU', NULL, 0, 0), (12206, 'LPO', NULL, 0, 0), (12207, 'PIN', NULL, 0, 0),
  (12208, 'WRE', NULL, 0, 0), (12209, 'TDO', NULL, 0, 0), (12210, 'LBI', NULL, 0, 0);
