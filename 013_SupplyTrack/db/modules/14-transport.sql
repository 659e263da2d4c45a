-- Module 14 (transport documents, packing lists and bills of lading): the rights its pages check and the menu's
-- options (GT_OBJECTS, granted to the seeded administrator's group 1), the module's own tables and a few rows of what
-- its pages list. Re-runnable.

-- Pages (Type P, the menu's Role) and the rights inside them (Type R). The ids the pages check: DocumentoTransporte and
-- ConsultarDocumentoTransporte(Factura) 784 (803 new, a row of module 12, 804 search, 891 route, 892 link invoice, 893, 895 packages, 1085, 1248,
-- 1268 its buttons), PackingList and ConsultarPackingList 1086 (the package popups 895 or 1086, 1067 apply), the BL
-- master pages 1099 (1100 new, 1101 search), Pag_UpdateBL 1155, Pag_AddLORMETO 1062 (1063 apply), Pop_PackagesConfiguration
-- 1296/1297, Pop_UnpackMerchandise 1250/1251, Pop_AddPackingSettings 1188; Pag_PackIssues and Pag_SearchPackageSettings
-- check none and get ids of module 14 (11401, 11402).
-- Other rights its pages check that show a button or allow a job: DocumentoTransporte, PackingList 1092;
-- DocumentoTransporte 1294, 1295.
INSERT IGNORE INTO GT_OBJECTS (IdObject, IdObjectP, Type, Nombre, Name, Url) VALUES
  (784, NULL, 'P', 'Documentos de transporte', 'Transport documents', '/Formas/ConsultarDocumentoTransporte.aspx'),
  (804, 784, 'R', 'Buscar documentos de transporte', 'Search transport documents', NULL),
  (891, 784, 'R', 'Ruta', 'Route', NULL),
  (892, 784, 'R', 'Ligar factura', 'Link invoice', NULL),
  (893, 784, 'R', 'Packing list del documento', 'Packing list of the document', NULL),
  (895, 784, 'R', 'Paquetes', 'Packages', NULL),
  (1085, 784, 'R', 'Cargos extra', 'Extra charges', NULL),
  (1248, 784, 'R', 'Excepciones', 'Exceptions', NULL),
  (1268, 784, 'R', 'Cotización', 'Quotation', NULL),
  (1086, NULL, 'P', 'Packing list', 'Packing list', '/Formas/ConsultarPackingList.aspx'),
  (1067, 1086, 'R', 'Aplicar paquetes', 'Apply packages', NULL),
  (1098, 1086, 'R', 'Cambiar la fracción y el monto', 'Change the tariff item and amount', NULL),
  (1099, NULL, 'P', 'BL master', 'BL master', '/WEB/Forms/Pag_SearchBLMaster.aspx'),
  (1100, 1099, 'R', 'Nuevo BL master', 'New BL master', NULL),
  (1101, 1099, 'R', 'Buscar BL master', 'Search BL master', NULL),
  (1155, NULL, 'P', 'Actualizar BL', 'Update BL', '/WEB/Forms/Pag_UpdateBL.aspx'),
  (1062, NULL, 'P', 'LORMETO', 'LORMETO', NULL),
  (1063, 1062, 'R', 'Aplicar LORMETO', 'Apply LORMETO', NULL),
  (1188, 1086, 'R', 'Autorizar configuración de empaque', 'Authorize packing settings', NULL),
  (1250, 1086, 'R', 'Ver desempaque', 'See unpacking', NULL),
  (1251, 1086, 'R', 'Desempacar', 'Unpack', NULL),
  (1296, 1086, 'R', 'Crear configuración de paquetes', 'Create packages configuration', NULL),
  (1297, 1086, 'R', 'Ver configuración de paquetes', 'See packages configuration', NULL),
  (11401, NULL, 'P', 'Incidencias de empaque', 'Pack issues', '/WEB/Forms/Pag_PackIssues.aspx'),
  (11402, NULL, 'P', 'Buscar configuraciones de empaque', 'Search package settings', '/WEB/Forms/Pag_SearchPackageSettings.aspx'),
  (1092, 784, 'R', 'Cliente collect: equipos prepagados', 'Collect customer: prepaid equipment', NULL),
  (1294, 784, 'R', 'Contactos del emisor y del receptor', 'Issuer and receiver contacts', NULL),
  (1295, 784, 'R', 'Información del agente aduanal', 'Customs broker information', NULL);
INSERT IGNORE INTO GT_OBJECTSXGROUPS (IdGroup, IdObject) VALUES
  (1, 784), (1, 803), (1, 804), (1, 891), (1, 892), (1, 893), (1, 895), (1, 1085), (1, 1248), (1, 1268), (1, 1086), (1, 1067),
  (1, 1098), (1, 1099), (1, 1100), (1, 1101), (1, 1155), (1, 1062), (1, 1063), (1, 1188), (1, 1250), (1, 1251),
  (1, 1296), (1, 1297), (1, 11401), (1, 11402),
  (1, 1092), (1, 1294), (1, 1295);

-- GT_CATALOGOS domain 70706 (Parts.xml's SelectEquipo); the transport modes are the transport types of domain 3
INSERT IGNORE INTO GT_CATALOGOS (IdCatalogo, IdDominio, Codigo, Nombre, Name, Activo) VALUES
  (70706001, 70706, 'SEA', 'Marítimo', 'Sea', 1),
  (70706002, 70706, 'AIR', 'Aéreo', 'Air', 1);

-- A BL master (BLMasterDAL): the master bill of lading of a carrier (an entity of type T), with the company's number,
-- the transport mode and logistic route it may name; its number is unique in the company (BLL234)
CREATE TABLE IF NOT EXISTS ST_BLMaster (
  IdBLMaster INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCompany INT NOT NULL,
  BLMasterNumber VARCHAR(50) NOT NULL,
  IdCarrier INT NULL,
  IdTransportType INT NULL,
  IdLogisticRoute INT NULL,
  Active TINYINT(1) NOT NULL DEFAULT 1,
  UNIQUE KEY UX_BLMaster (IdCompany, BLMasterNumber)
);
-- The transport documents (BL houses) under a BL master (InsertRelBLMaster)
CREATE TABLE IF NOT EXISTS ST_RelBLMaster (
  IdBLMaster INT NOT NULL,
  IdDocumentoTransporte INT NOT NULL,
  PRIMARY KEY (IdBLMaster, IdDocumentoTransporte)
);
INSERT IGNORE INTO ST_BLMaster (IdBLMaster, IdCompany, BLMasterNumber, IdCarrier, IdTransportType) VALUES
  (9001, 1, 'MBL-9001', 9003, 4),
  (9002, 1, 'MBL-9002', 902, 210401);
INSERT IGNORE INTO ST_RelBLMaster (IdBLMaster, IdDocumentoTransporte) VALUES (9001, 9001);
UPDATE ST_DocumentoTransporte SET IdTipoTransporte = 3 WHERE IdDocumentoTransporte IN (9001, 9002) AND IdTipoTransporte IS NULL;

-- The shippers ('E') and receivers ('R') of a transport document: an entity's location each
-- (ST_AplicarEmbarcadoresXDocumentoTransporte, ST_AplicarReceptoresXDocumentoTransporte)
CREATE TABLE IF NOT EXISTS ST_UbicacionesXDocumentoTransporte (
  IdDocumentoTransporte INT NOT NULL,
  Tipo CHAR(1) NOT NULL,
  IdEntidad INT NOT NULL,
  IdUbicacion INT NOT NULL,
  PRIMARY KEY (IdDocumentoTransporte, Tipo, IdUbicacion)
);
INSERT IGNORE INTO ST_UbicacionesXDocumentoTransporte (IdDocumentoTransporte, Tipo, IdEntidad, IdUbicacion) VALUES
  (9001, 'E', 9001, 9001), (9001, 'R', 1, 1), (9002, 'E', 9002, 9002), (9002, 'R', 1, 1);

-- The use types of a package type (GT_CATALOGOS domain 11401, CatUseTypeDAL)
INSERT IGNORE INTO GT_CATALOGOS (IdCatalogo, IdDominio, Codigo, Nombre, Name, Activo) VALUES
  (11401001, 11401, 'R', 'Retornable', 'Returnable', 1),
  (11401002, 11401, 'D', 'Desechable', 'Disposable', 1);
-- The reasons of a LORMETO (merchandise lost, over, damaged... at a reception: GT_CATALOGOS domain 11402, CatLORMETOConceptDAL)
INSERT IGNORE INTO GT_CATALOGOS (IdCatalogo, IdDominio, Codigo, Nombre, Name, Activo) VALUES
  (11402001, 11402, 'F', 'Faltante', 'Missing', 1),
  (11402002, 11402, 'S', 'Sobrante', 'Over', 1),
  (11402003, 11402, 'D', 'Dañado', 'Damaged', 1);
-- The defect types of a PPM (parts per million defective at a reception: GT_CATALOGOS domain 11403, CatPPMConceptDAL)
INSERT IGNORE INTO GT_CATALOGOS (IdCatalogo, IdDominio, Codigo, Nombre, Name, Activo) VALUES
  (11403001, 11403, 'C', 'Defecto cosmético', 'Cosmetic defect', 1),
  (11403002, 11403, 'F', 'Defecto funcional', 'Functional defect', 1);

-- A packing list (PackingListDAL): the equipment (domain 13) of a transport document that carries its packages, with the
-- equipment's number and seals; ReShipped when it is shipped again from a cargo release
CREATE TABLE IF NOT EXISTS ST_PackingList (
  IdPackingList INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCompany INT NOT NULL,
  IdTransportDocument INT NULL,
  PackingListNumber VARCHAR(50) NULL,
  IdEquipmentType INT NULL,
  EquipmentNumber VARCHAR(50) NULL,
  SerialNumber VARCHAR(50) NULL,
  Brand VARCHAR(50) NULL,
  Plates VARCHAR(20) NULL,
  Driver VARCHAR(100) NULL,
  ReShipped TINYINT(1) NOT NULL DEFAULT 0,
  Active TINYINT(1) NOT NULL DEFAULT 1
);
INSERT IGNORE INTO ST_PackingList (IdPackingList, IdCompany, IdTransportDocument, PackingListNumber, IdEquipmentType, EquipmentNumber) VALUES
  (9001, 1, 9001, 'PL-9001', 10312, 'CAJA-53-001'),
  (9002, 1, 9002, 'PL-9002', 10311, 'MSCU-400001');

-- The lines of a packing list (PackingListDetailDAL): a part of an invoice line loaded in the equipment, its quantity
CREATE TABLE IF NOT EXISTS ST_PackingListDetail (
  IdPackingListDetail INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdPackingList INT NOT NULL,
  IdDetalleFactura INT NULL,
  IdPart INT NULL,
  Quantity DECIMAL(18,4) NOT NULL DEFAULT 0,
  QtyWhitoutPackage DECIMAL(18,4) NOT NULL DEFAULT 0,
  IdMeasureUnit INT NULL,
  Cantidad DECIMAL(18,4) NULL,
  TotalValue DECIMAL(18,4) NULL,
  CantidadXEmpaque DECIMAL(18,4) NULL,
  IdOriginLocation INT NULL,
  UnitWeight DECIMAL(18,4) NULL,
  IdCUM INT NULL,
  Height DECIMAL(18,4) NULL,
  Width DECIMAL(18,4) NULL,
  Length DECIMAL(18,4) NULL,
  IdReleaseDetail INT NULL,
  IdMaxMinEvent INT NULL
);
-- what the line was linked with (ST_InsertarDetallePackingList: the unit of measure, quantity, total value, quantity per
-- package, origin location, unit weight, commercial unit, the part's height, width and length, the release line and the
-- max/min event the callers give), on a database made before these columns
ALTER TABLE ST_PackingListDetail ADD COLUMN IF NOT EXISTS IdMeasureUnit INT NULL, ADD COLUMN IF NOT EXISTS Cantidad DECIMAL(18,4) NULL,
  ADD COLUMN IF NOT EXISTS TotalValue DECIMAL(18,4) NULL, ADD COLUMN IF NOT EXISTS CantidadXEmpaque DECIMAL(18,4) NULL,
  ADD COLUMN IF NOT EXISTS IdOriginLocation INT NULL, ADD COLUMN IF NOT EXISTS UnitWeight DECIMAL(18,4) NULL,
  ADD COLUMN IF NOT EXISTS IdCUM INT NULL, ADD COLUMN IF NOT EXISTS Height DECIMAL(18,4) NULL, ADD COLUMN IF NOT EXISTS Width DECIMAL(18,4) NULL,
  ADD COLUMN IF NOT EXISTS Length DECIMAL(18,4) NULL, ADD COLUMN IF NOT EXISTS IdReleaseDetail INT NULL, ADD COLUMN IF NOT EXISTS IdMaxMinEvent INT NULL;
INSERT IGNORE INTO ST_PackingListDetail (IdPackingListDetail, IdPackingList, IdDetalleFactura, IdPart, Quantity, QtyWhitoutPackage) VALUES
  (9001, 9001, 1911, 901, 15, 0),
  (9002, 9001, 1912, 902, 5, 5);

-- A delivery's issues reported on an invoice (Pag_PackIssues: PackageIssueDAL): failed collection (F) or package issues
-- (P), when, who and the comment, and the invoice lines it names
CREATE TABLE IF NOT EXISTS ST_PackageIssue (
  IdPackageIssue INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdInvoice INT NOT NULL,
  Type CHAR(1) NOT NULL,
  Date DATETIME NOT NULL,
  Login VARCHAR(50) NULL,
  Comment VARCHAR(1000) NULL
);
CREATE TABLE IF NOT EXISTS ST_PackageIssueDetail (
  IdPackageIssueDetail INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdPackageIssue INT NOT NULL,
  IdInvoiceDetail INT NOT NULL
);

-- The packages of a packing list (PackageIdentifierDAL: a package's number, its type and the part it holds) and the
-- serial numbers in each (RelPackageIdentifierSerialNumberDAL)
CREATE TABLE IF NOT EXISTS ST_PackageIdentifier (
  IdPackageIdentifier INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdPackingList INT NOT NULL,
  Number VARCHAR(50) NOT NULL,
  IdPackageType INT NULL,
  IdPart INT NULL,
  Quantity DECIMAL(18,4) NOT NULL DEFAULT 0,
  SerialNumber VARCHAR(50) NULL,
  Active TINYINT(1) NOT NULL DEFAULT 1
);
-- a package's serial numbers on board: each one of its invoice line's serial numbers (IdSerialNumber, FacturaDetalleNumerosSerie)
CREATE TABLE IF NOT EXISTS ST_RelPackageIdentifierSerialNumber (
  IdRelPackageIdentifierSerialNumber INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdPackageIdentifier INT NOT NULL,
  SerialNumber VARCHAR(50) NOT NULL
);
ALTER TABLE ST_RelPackageIdentifierSerialNumber ADD COLUMN IF NOT EXISTS IdSerialNumber INT NULL;
-- or a packing list line's serial number related with no package (Pop_AddRelPackListDetSerNum): the line, no package
ALTER TABLE ST_RelPackageIdentifierSerialNumber ADD COLUMN IF NOT EXISTS IdPackingListDetail INT NULL, MODIFY IdPackageIdentifier INT NULL;
INSERT IGNORE INTO ST_PackageIdentifier (IdPackageIdentifier, IdPackingList, Number, IdPackageType, IdPart, Quantity, SerialNumber) VALUES
  (9001, 9001, 'PKG-9001-1', 1, 901, 10, 'SN-PKG-0001'),
  (9002, 9001, 'PKG-9001-2', 2, 902, 5, NULL);
-- the serial numbers of invoice line 1911 (part MP-901, packed in PKG-9001-1 of PL-9001): SN-0001 and SN-0002 on board
INSERT IGNORE INTO FacturaDetalleNumerosSerie (IdSerialNumber, IdDetalleFactura, IdParte, SerialNumber) VALUES
  (9001, 1911, 901, 'SN-0001'), (9002, 1911, 901, 'SN-0002'), (9003, 1911, 901, 'SN-0003');
INSERT IGNORE INTO ST_RelPackageIdentifierSerialNumber (IdRelPackageIdentifierSerialNumber, IdPackageIdentifier, SerialNumber, IdSerialNumber) VALUES
  (9001, 9001, 'SN-0001', 9001), (9002, 9001, 'SN-0002', 9002);

-- The templates of a package type (PackageTypeTemplateDAL, Pop_AddPackageTypeTemplate): a named size and weight of the
-- package type for a use type (domain 11401), in a language, optionally for one part
CREATE TABLE IF NOT EXISTS ST_PackageTypeTemplate (
  IdCatalog INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdPackageType INT NOT NULL,
  IdCompany INT NOT NULL,
  Culture VARCHAR(5) NOT NULL,
  Name VARCHAR(100) NOT NULL,
  IdUseType INT NULL,
  IdPartModel INT NULL,
  Weight DECIMAL(18,4) NOT NULL DEFAULT 0,
  Lenght DECIMAL(18,4) NOT NULL DEFAULT 0,
  Width DECIMAL(18,4) NOT NULL DEFAULT 0,
  Height DECIMAL(18,4) NOT NULL DEFAULT 0,
  Active TINYINT(1) NOT NULL DEFAULT 1
);
INSERT IGNORE INTO ST_PackageTypeTemplate (IdCatalog, IdPackageType, IdCompany, Culture, Name, IdUseType, Weight, Lenght, Width, Height) VALUES
  (9001, 1, 1, 'es', 'Caja chica', 11401002, 0.5, 30, 20, 20),
  (9002, 2, 1, 'es', 'Tarima estándar', 11401001, 25, 120, 100, 15);

-- The log of the notifications sent (MensajeCorreo: GT_AplicarBitacoraNotificaciones writes it, GT_ConsultarBitacoraNotificaciones
-- reads an invoice's)
CREATE TABLE IF NOT EXISTS MensajeCorreo (
  IdMensajeCorreo INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Modulo VARCHAR(10) NOT NULL,
  IdDocumento VARCHAR(50) NULL,
  Login VARCHAR(50) NULL,
  Remitente VARCHAR(200) NULL,
  Asunto VARCHAR(500) NULL,
  Resultado VARCHAR(4000) NULL,
  Destinatarios VARCHAR(4000) NULL,
  Fecha DATETIME NOT NULL
);
-- Whether an SCM invoice was made for the transport document (the "by invoice" search, ConsultarDocumentoTransporteFactura,
-- leaves out what is invoiced already); a flag of the document, as its searches return it
ALTER TABLE ST_DocumentoTransporte ADD COLUMN IF NOT EXISTS Invoiced TINYINT(1) NOT NULL DEFAULT 0;
-- When a transport document last came in through WSTransfer's XML load (DocumentoTransporteDAL.UpdateLastTransference)
ALTER TABLE ST_DocumentoTransporte ADD COLUMN IF NOT EXISTS LastTransference DATETIME NULL;
-- How a document's extra charge is paid (TipoPago: P prepaid, C collect, F the freight's) and charged (Tipo: T total, Q the rate
-- table's, P a percentage of the freight, C by distance), as DocumentoTransporte and PackingList give them (ST_AplicarCargosExtraXDocumento)
ALTER TABLE ST_CargoExtraDocumento ADD COLUMN IF NOT EXISTS TipoPago VARCHAR(10) NULL, ADD COLUMN IF NOT EXISTS Tipo VARCHAR(10) NULL;
DELIMITER //
-- clsDocumentoTransporte.PantallaConsultaDT (the search pages of transport documents and packing lists): the
-- transport types (domain 3), the company's entities, the carriers (entities of type T) and the equipment (domain 13)
CREATE OR REPLACE PROCEDURE GT_PantallaConsultaDT(IN IdCompania INT, IN IdEntidadP INT, IN culture VARCHAR(10))
BEGIN
  SELECT c.IdCatalogo, CASE WHEN culture LIKE 'en%' THEN COALESCE(c.Name, c.Nombre) ELSE c.Nombre END AS Nombre
  FROM GT_CATALOGOS c WHERE c.IdDominio = 3 AND c.Activo = 1 ORDER BY 2;
  SELECT e.IdEntidad, e.NumeroEntidad, e.RazonSocial FROM GT_ENTIDADES e WHERE e.IdEntidad = IdCompania;
  SELECT e.IdEntidad AS IdTransportista, e.RazonSocial FROM GT_ENTIDADES e
  WHERE e.Tipo = 'T' AND e.Activo = 1 AND (e.IdEntidadP = IdCompania OR e.IdEntidad = IdCompania) ORDER BY e.RazonSocial;
  SELECT c.IdCatalogo, CASE WHEN culture LIKE 'en%' THEN COALESCE(c.Name, c.Nombre) ELSE c.Nombre END AS Nombre
  FROM GT_CATALOGOS c WHERE c.IdDominio = 13 AND c.Activo = 1 ORDER BY 2;
END //

-- The transport document searches' grid (ST_ConsultarDocumentosTransporteXGuia and ST_ConsultarDocumentosTransporte):
-- the documents of tmpDocumentosTransporte in the grid's columns, by number (porGuia 1) or latest departure first; the
-- transport type's name (of the type kept as text by name where the document has no IdTipoTransporte), the operation's
-- and the dates in the user's culture
CREATE OR REPLACE PROCEDURE ST_ConsultarDocumentosTransporteGrid(IN porGuia TINYINT, IN culture VARCHAR(10))
BEGIN
  DECLARE en TINYINT DEFAULT COALESCE(culture LIKE 'en%', 0);
  SELECT d.IdDocumentoTransporte, CONCAT(d.IdDocumentoTransporte, '&IdTipoTransporte=', COALESCE(d.IdTipoTransporte, 3)) AS Liga,
         COALESCE(IF(en, COALESCE(tt.Name, tt.Nombre), tt.Nombre), d.TipoTransporte) AS TipoTransporte, d.Guia1,
         (SELECT GROUP_CONCAT(e.RazonSocial) FROM ST_UbicacionesXDocumentoTransporte u JOIN GT_ENTIDADES e ON e.IdEntidad = u.IdEntidad
          WHERE u.IdDocumentoTransporte = d.IdDocumentoTransporte AND u.Tipo = 'E') AS Embarcador,
         CASE d.TipoOperacion WHEN 1 THEN IF(en, 'Import', 'Importación') WHEN 2 THEN IF(en, 'Export', 'Exportación')
           WHEN 3 THEN IF(en, 'Domestic purchase', 'Compra nacional') WHEN 4 THEN IF(en, 'Domestic sale', 'Venta nacional')
           WHEN 5 THEN IF(en, 'Change of location', 'Cambio de ubicación') END AS Operacion,
         DATE_FORMAT(d.FechaSalida, IF(en, '%m/%d/%Y', '%d/%m/%Y')) AS FechaSalida, t.RazonSocial AS Transportista, t.NumeroEntidad AS Carrier,
         (SELECT o.Name FROM ST_RutaLogistica r JOIN ST_Port o ON o.IdPort = r.IdOrigen WHERE r.IdRutaLogistica = d.IdRutaLogistica) AS Origen,
         (SELECT o.Name FROM ST_RutaLogistica r JOIN ST_Port o ON o.IdPort = r.IdDestinoFinal WHERE r.IdRutaLogistica = d.IdRutaLogistica) AS Destino,
         DATE_FORMAT(d.FechaETA, IF(en, '%m/%d/%Y %H:%i', '%d/%m/%Y %H:%i')) AS FechaETA, NULL AS FechaRTA,
         (SELECT l.NumeroUbicacion FROM GT_UBICACIONES l WHERE l.IdUbicacion = d.IdUbicacionFinal) AS UbicacionDestino,
         (SELECT GROUP_CONCAT(e.RazonSocial) FROM ST_UbicacionesXDocumentoTransporte u JOIN GT_ENTIDADES e ON e.IdEntidad = u.IdEntidad
          WHERE u.IdDocumentoTransporte = d.IdDocumentoTransporte AND u.Tipo = 'R') AS Receptor,
         COALESCE(d.TotalCollect, 0) AS TotalCollect, COALESCE(d.TotalPrepaid, 0) AS TotalPrepaid,
         (SELECT GROUP_CONCAT(p.EquipmentNumber) FROM ST_PackingList p WHERE p.IdTransportDocument = d.IdDocumentoTransporte AND p.Active = 1) AS Equipo,
         NULL AS UMC, NULL AS Plantilla,
         (SELECT MIN(m.BLMasterNumber) FROM ST_RelBLMaster r JOIN ST_BLMaster m ON m.IdBLMaster = r.IdBLMaster
          WHERE r.IdDocumentoTransporte = d.IdDocumentoTransporte) AS BLMasterNumber, d.Invoiced
  FROM tmpDocumentosTransporte x JOIN ST_DocumentoTransporte d ON d.IdDocumentoTransporte = x.IdDocumentoTransporte
  LEFT JOIN GT_ENTIDADES t ON t.IdEntidad = d.IdTransportista
  LEFT JOIN GT_CATALOGOS tt ON tt.IdCatalogo = COALESCE(d.IdTipoTransporte,
    (SELECT MIN(c.IdCatalogo) FROM GT_CATALOGOS c WHERE c.IdDominio = 3 AND c.Nombre = d.TipoTransporte))
  ORDER BY CASE WHEN porGuia = 1 THEN NULL ELSE d.FechaSalida END DESC, d.Guia1;
END //

-- clsDocumentoTransporte.Consultar by guide (the transport document and packing list searches, "by number"): the
-- company's transport documents whose number holds the typed text (of the user's carrier when the user is one), in
-- the grid's columns (Embarcador, Receptor: its shippers' and receivers' names; Origen, Destino: its route's ports;
-- UbicacionDestino: its final location; Equipo: the numbers of its packing lists' equipment), then its shippers and
-- receivers (the relations' rows)
CREATE OR REPLACE PROCEDURE ST_ConsultarDocumentosTransporteXGuia(IN Guia VARCHAR(50), IN culture VARCHAR(10),
  IN idCompania INT, IN idTransportista INT, IN IdProveedor INT)
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmpDocumentosTransporte;
  CREATE TEMPORARY TABLE tmpDocumentosTransporte (IdDocumentoTransporte INT PRIMARY KEY);
  INSERT INTO tmpDocumentosTransporte
  SELECT d.IdDocumentoTransporte FROM ST_DocumentoTransporte d
  WHERE d.Activo = 1 AND d.IdCompania = idCompania AND d.Guia1 LIKE CONCAT('%', Guia, '%')
    AND (COALESCE(idTransportista, -1) <= 0 OR d.IdTransportista = idTransportista)
    AND (COALESCE(IdProveedor, -1) <= 0 OR EXISTS (SELECT 1 FROM ST_UbicacionesXDocumentoTransporte s
                                                  WHERE s.IdDocumentoTransporte = d.IdDocumentoTransporte AND s.Tipo = 'E' AND s.IdEntidad = IdProveedor));
  CALL ST_ConsultarDocumentosTransporteGrid(1, culture);
  SELECT u.IdDocumentoTransporte, e.RazonSocial AS Embarcador
  FROM ST_UbicacionesXDocumentoTransporte u JOIN GT_ENTIDADES e ON e.IdEntidad = u.IdEntidad
  JOIN ST_DocumentoTransporte d ON d.IdDocumentoTransporte = u.IdDocumentoTransporte
  WHERE u.Tipo = 'E' AND d.Activo = 1 AND d.IdCompania = idCompania AND d.Guia1 LIKE CONCAT('%', Guia, '%');
  SELECT u.IdDocumentoTransporte, e.RazonSocial AS Receptor
  FROM ST_UbicacionesXDocumentoTransporte u JOIN GT_ENTIDADES e ON e.IdEntidad = u.IdEntidad
  JOIN ST_DocumentoTransporte d ON d.IdDocumentoTransporte = u.IdDocumentoTransporte
  WHERE u.Tipo = 'R' AND d.Activo = 1 AND d.IdCompania = idCompania AND d.Guia1 LIKE CONCAT('%', Guia, '%');
END //

-- clsDocumentoTransporte.ConsultarMaster (the transport document and packing list searches, "by master"): as by guide,
-- the company's transport documents under a BL master whose number holds the typed text
CREATE OR REPLACE PROCEDURE ST_ConsultarDocumentosTransporteXMaster(IN Master VARCHAR(50), IN culture VARCHAR(10),
  IN idCompania INT, IN idTransportista INT, IN IdProveedor INT)
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmpDocumentosTransporte;
  CREATE TEMPORARY TABLE tmpDocumentosTransporte (IdDocumentoTransporte INT PRIMARY KEY);
  INSERT IGNORE INTO tmpDocumentosTransporte
  SELECT d.IdDocumentoTransporte FROM ST_DocumentoTransporte d
    JOIN ST_RelBLMaster r ON r.IdDocumentoTransporte = d.IdDocumentoTransporte JOIN ST_BLMaster m ON m.IdBLMaster = r.IdBLMaster
  WHERE d.Activo = 1 AND d.IdCompania = idCompania AND m.BLMasterNumber LIKE CONCAT('%', Master, '%')
    AND (COALESCE(idTransportista, -1) <= 0 OR d.IdTransportista = idTransportista)
    AND (COALESCE(IdProveedor, -1) <= 0 OR EXISTS (SELECT 1 FROM ST_UbicacionesXDocumentoTransporte s
                                                  WHERE s.IdDocumentoTransporte = d.IdDocumentoTransporte AND s.Tipo = 'E' AND s.IdEntidad = IdProveedor));
  CALL ST_ConsultarDocumentosTransporteGrid(1, culture);
  SELECT u.IdDocumentoTransporte, e.RazonSocial AS Embarcador
  FROM ST_UbicacionesXDocumentoTransporte u JOIN GT_ENTIDADES e ON e.IdEntidad = u.IdEntidad
  JOIN tmpDocumentosTransporte x ON x.IdDocumentoTransporte = u.IdDocumentoTransporte WHERE u.Tipo = 'E';
  SELECT u.IdDocumentoTransporte, e.RazonSocial AS Receptor
  FROM ST_UbicacionesXDocumentoTransporte u JOIN GT_ENTIDADES e ON e.IdEntidad = u.IdEntidad
  JOIN tmpDocumentosTransporte x ON x.IdDocumentoTransporte = u.IdDocumentoTransporte WHERE u.Tipo = 'R';
END //

-- clsDocumentoTransporte.ConsultarGuiasXFactura (OldFacturas, an invoice whose lines are shipped): the active
-- transport documents whose packing lists carry the invoice's lines, with their type of transport
CREATE OR REPLACE PROCEDURE ST_ConsultarGuiasXFactura(IN IdFactura INT)
BEGIN
  SELECT DISTINCT d.IdDocumentoTransporte, d.Guia1, COALESCE(d.IdTipoTransporte, 3) AS IdTipoTransporte
  FROM FacturaDetalle fd JOIN ST_PackingListDetail l ON l.IdDetalleFactura = fd.IdDetalleFactura
    JOIN ST_PackingList p ON p.IdPackingList = l.IdPackingList AND p.Active = 1
    JOIN ST_DocumentoTransporte d ON d.IdDocumentoTransporte = p.IdTransportDocument AND d.Activo = 1
  WHERE fd.IdFactura = IdFactura ORDER BY d.IdDocumentoTransporte;
END //

-- clsDocumentoTransporte.ConsultarEmbarcadores / ConsultarReceptores (the transport document's PDF, Pag_DocumentManager):
-- its shippers' ('E') or receivers' ('R') locations with their entity (Ubicacion: the entity and location that
-- ImpresionDocumentos' shipper and receiver lists show)
CREATE OR REPLACE PROCEDURE ST_ConsultarUbicacionesXDocumentoTransporteTipo(IN idDocumentoTransporte INT, IN tipo CHAR(1))
BEGIN
  SELECT u.IdDocumentoTransporte, u.IdEntidad, u.IdUbicacion, e.NumeroEntidad, e.RazonSocial, l.NumeroUbicacion, l.Descripcion,
         l.Domicilio, l.Ciudad, l.Estado, l.CP, CONCAT(e.RazonSocial, ' - ', COALESCE(l.Descripcion, l.NumeroUbicacion, '')) AS Ubicacion
  FROM ST_UbicacionesXDocumentoTransporte u JOIN GT_ENTIDADES e ON e.IdEntidad = u.IdEntidad
    LEFT JOIN GT_UBICACIONES l ON l.IdUbicacion = u.IdUbicacion
  WHERE u.IdDocumentoTransporte = idDocumentoTransporte AND u.Tipo = tipo ORDER BY u.IdUbicacion;
END //
CREATE OR REPLACE PROCEDURE ST_ConsultarEmbarcadoresXDocumentoTransporte(IN idDocumentoTransporte INT)
BEGIN
  CALL ST_ConsultarUbicacionesXDocumentoTransporteTipo(idDocumentoTransporte, 'E');
END //
CREATE OR REPLACE PROCEDURE ST_ConsultarReceptoresXDocumentoTransporte(IN idDocumentoTransporte INT)
BEGIN
  CALL ST_ConsultarUbicacionesXDocumentoTransporteTipo(idDocumentoTransporte, 'R');
END //

-- clsDocumentoTransporte.ConsultarDatosImpresion (the transport document's PDF): the report by its type of transport
-- (Reporte: Road, Ocean for sea (M), Air (A); its first letter picks the tables' roles), the header with the shipper's
-- and receiver's locations given (the type of transport in the culture), the equipment (packing lists), the document's
-- extra charges (ST_CargoExtraDocumento, the service named in the culture) and, for sea, the packages'
-- lines or, for air, the route's ports
CREATE OR REPLACE PROCEDURE ST_ConsultarDatosImpresionDocumentoTransporte(IN idDocumentoTransporte INT,
  IN idUbicacionEmbarcador INT, IN idUbicacionReceptor INT, IN culture VARCHAR(10))
BEGIN
  DECLARE vTipo VARCHAR(10);
  SELECT c.Codigo INTO vTipo FROM ST_DocumentoTransporte d LEFT JOIN GT_CATALOGOS c ON c.IdCatalogo = d.IdTipoTransporte
  WHERE d.IdDocumentoTransporte = idDocumentoTransporte;
  SELECT CONCAT(CASE vTipo WHEN 'M' THEN 'OceanBill' WHEN 'A' THEN 'AirBill' ELSE 'RoadBill' END,
                CASE WHEN culture LIKE 'en%' THEN '_en' ELSE '_es' END, '.rpt') AS Reporte;
  SELECT d.IdDocumentoTransporte, d.Guia1, d.Guia2, d.Guia3, CASE WHEN culture LIKE 'en%' THEN COALESCE(tt.Name, d.TipoTransporte) ELSE d.TipoTransporte END AS TipoTransporte,
         COALESCE(d.FechaSalida, d.DateCreated, NOW()) AS FechaSalida,
         d.FechaETA, t.RazonSocial AS Transportista, d.TotalCollect, d.TotalPrepaid,
         ee.RazonSocial AS Embarcador, le.Domicilio AS DomicilioEmbarcador, le.Ciudad AS CiudadEmbarcador, le.Estado AS EstadoEmbarcador,
         er.RazonSocial AS Receptor, lr.Domicilio AS DomicilioReceptor, lr.Ciudad AS CiudadReceptor, lr.Estado AS EstadoReceptor,
         CAST(NULL AS CHAR(10)) AS IATADestino1, CAST(NULL AS CHAR(10)) AS IATADestino2, CAST(NULL AS CHAR(10)) AS IATADestino3
  FROM ST_DocumentoTransporte d LEFT JOIN GT_ENTIDADES t ON t.IdEntidad = d.IdTransportista LEFT JOIN GT_CATALOGOS tt ON tt.IdCatalogo = d.IdTipoTransporte
    LEFT JOIN GT_UBICACIONES le ON le.IdUbicacion = idUbicacionEmbarcador LEFT JOIN GT_ENTIDADES ee ON ee.IdEntidad = le.IdEntidad
    LEFT JOIN GT_UBICACIONES lr ON lr.IdUbicacion = idUbicacionReceptor LEFT JOIN GT_ENTIDADES er ON er.IdEntidad = lr.IdEntidad
  WHERE d.IdDocumentoTransporte = idDocumentoTransporte;
  SELECT p.IdPackingList, p.PackingListNumber, p.EquipmentNumber, CASE WHEN culture LIKE 'en%' THEN COALESCE(c.Name, c.Nombre) ELSE c.Nombre END AS Equipo, p.SerialNumber, p.Plates,
         CAST(NULL AS CHAR(50)) AS Volumen
  FROM ST_PackingList p LEFT JOIN GT_CATALOGOS c ON c.IdCatalogo = p.IdEquipmentType
  WHERE p.IdTransportDocument = idDocumentoTransporte AND p.Active = 1 ORDER BY p.IdPackingList;
  SELECT c.IdCargoExtraDocumento AS IdCargoXDocumento, COALESCE((SELECT sl.Name FROM CatServiceLanguage sl WHERE sl.IdService = s.IdService
           AND sl.Culture LIKE CONCAT(LEFT(culture, 2), '%') AND sl.Name <> '' LIMIT 1), s.Name) AS Servicio, c.Monto
  FROM ST_CargoExtraDocumento c LEFT JOIN CatService s ON s.IdService = c.IdServicio
  WHERE c.IdDocumentoTransporte = idDocumentoTransporte AND c.Activo = 1 ORDER BY c.IdCargoExtraDocumento;
  IF vTipo = 'A' THEN
    SELECT v.Orden, o.Name AS Puerto, o.LOCODE AS IATA
    FROM ST_DocumentoTransporte d JOIN ST_ViasXRutaLogistica v ON v.IdRutaLogistica = d.IdRutaLogistica
      LEFT JOIN ST_Port o ON o.IdPort = v.IdPuerto
    WHERE d.IdDocumentoTransporte = idDocumentoTransporte ORDER BY v.Orden;
  ELSE
    SELECT l.IdPackingList, pa.NumeroParteCompania AS NumeroParte,
           CASE WHEN culture LIKE 'en%' THEN COALESCE(pa.DescParteIngles, pa.DescParte) ELSE pa.DescParte END AS Descripcion, l.Quantity AS Cantidad
    FROM ST_PackingList p JOIN ST_PackingListDetail l ON l.IdPackingList = p.IdPackingList LEFT JOIN Parte pa ON pa.IdParte = l.IdPart
    WHERE p.IdTransportDocument = idDocumentoTransporte AND p.Active = 1 ORDER BY l.IdPackingList, l.IdPackingListDetail;
  END IF;
END //

-- clsDocumentoTransporte.ConsultarDatosImpresionPackingList (the packing list PDF of PackingList's notification): its
-- document, its header (equipment, carrier), its lines, and the numbers of the orders, invoices and releases of its lines
CREATE OR REPLACE PROCEDURE ST_ConsultarDatosImpresionPackingList(IN idPackingList INT, IN culture VARCHAR(10))
BEGIN
  SELECT d.IdDocumentoTransporte, d.Guia1, CASE WHEN culture LIKE 'en%' THEN COALESCE(tt.Name, d.TipoTransporte) ELSE d.TipoTransporte END AS TipoTransporte, d.FechaSalida, d.FechaETA
  FROM ST_PackingList p JOIN ST_DocumentoTransporte d ON d.IdDocumentoTransporte = p.IdTransportDocument
    LEFT JOIN GT_CATALOGOS tt ON tt.IdCatalogo = d.IdTipoTransporte
  WHERE p.IdPackingList = idPackingList;
  SELECT p.IdPackingList, p.PackingListNumber, p.EquipmentNumber, CASE WHEN culture LIKE 'en%' THEN COALESCE(c.Name, c.Nombre) ELSE c.Nombre END AS Equipo,
         p.SerialNumber, p.Brand, p.Plates,
         p.Driver, t.RazonSocial AS Transportista
  FROM ST_PackingList p LEFT JOIN GT_CATALOGOS c ON c.IdCatalogo = p.IdEquipmentType
    LEFT JOIN ST_DocumentoTransporte d ON d.IdDocumentoTransporte = p.IdTransportDocument
    LEFT JOIN GT_ENTIDADES t ON t.IdEntidad = d.IdTransportista
  WHERE p.IdPackingList = idPackingList;
  SELECT l.IdPackingListDetail, pa.NumeroParteCompania AS NumeroParte,
         CASE WHEN culture LIKE 'en%' THEN COALESCE(pa.DescParteIngles, pa.DescParte) ELSE pa.DescParte END AS Descripcion,
         l.Quantity AS Cantidad, f.NumeroFactura
  FROM ST_PackingListDetail l LEFT JOIN Parte pa ON pa.IdParte = l.IdPart
    LEFT JOIN FacturaDetalle fd ON fd.IdDetalleFactura = l.IdDetalleFactura LEFT JOIN Factura f ON f.IdFactura = fd.IdFactura
  WHERE l.IdPackingList = idPackingList ORDER BY l.IdPackingListDetail;
  SELECT DISTINCT o.NumeroOrden AS Number
  FROM ST_PackingListDetail l JOIN ST_FacturaXOrdenCompra x ON x.IdDetalleFactura = l.IdDetalleFactura
    JOIN ST_PartesXOrdenCompra od ON od.IdPartesXOrdenCompra = x.IdPartesXOrdenCompra JOIN ST_OrdenCompra o ON o.IdOrden = od.IdOrden
  WHERE l.IdPackingList = idPackingList;
  SELECT DISTINCT f.NumeroFactura AS Number
  FROM ST_PackingListDetail l JOIN FacturaDetalle fd ON fd.IdDetalleFactura = l.IdDetalleFactura JOIN Factura f ON f.IdFactura = fd.IdFactura
  WHERE l.IdPackingList = idPackingList;
  SELECT DISTINCT r.Number
  FROM ST_PackingListDetail l JOIN ST_FacturaXOrdenCompra x ON x.IdDetalleFactura = l.IdDetalleFactura
    JOIN ST_ReleaseDetail rd ON rd.IdReleaseDetail = x.IdReleaseDetail JOIN ST_Release r ON r.IdRelease = rd.IdRelease
  WHERE l.IdPackingList = idPackingList;
END //
-- ... and with the identifiers ticked (ImpresionDocumentos PL): the same data sets, then the packing list's package
-- identifiers (Identificadores) with their part (else their package's content's, stored after them)
CREATE OR REPLACE PROCEDURE ST_ConsultarDatosImpresionPackingListPackageIdentifier(IN idPackingList INT, IN culture VARCHAR(10))
BEGIN
  CALL ST_ConsultarDatosImpresionPackingList(idPackingList, culture);
  SELECT i.IdPackageIdentifier, i.Number, i.SerialNumber, i.Quantity, p.NumeroParteCompania AS NumeroParte
  FROM ST_PackageIdentifier i LEFT JOIN Parte p ON p.IdParte = COALESCE(i.IdPart, (SELECT c.IdPart FROM ST_PackageContent c
    WHERE c.IdBLPackage = i.IdBLPackage AND c.IdPart IS NOT NULL ORDER BY c.IdPackageContent LIMIT 1))
  WHERE i.IdPackingList = idPackingList AND i.Active = 1 ORDER BY i.Number;
END //

-- clsDocumentoTransporte.ConsultarOrdenesXDetallePacking (PackingList's line selected): the orders of the packing list
-- line's invoice line, who made them and when
CREATE OR REPLACE PROCEDURE SP_ConsultarOrdenesXDetallePacking(IN IdDetallePackingList INT)
BEGIN
  SELECT DISTINCT o.IdOrden AS IdOrdenCompra, o.NumeroOrden AS Orden, o.Login AS Genero,
         COALESCE(o.FechaCreacion, o.FechaOrden) AS FechaCreacion
  FROM ST_PackingListDetail l JOIN ST_FacturaXOrdenCompra x ON x.IdDetalleFactura = l.IdDetalleFactura
    JOIN ST_PartesXOrdenCompra d ON d.IdPartesXOrdenCompra = x.IdPartesXOrdenCompra JOIN ST_OrdenCompra o ON o.IdOrden = d.IdOrden
  WHERE l.IdPackingListDetail = IdDetallePackingList ORDER BY o.NumeroOrden;
END //

-- clsDocumentoTransporte.ValidarPackingRecibido (PackingList's line delete): whether the packing list line was received
-- (Recibida), what of it crossed (none kept: 0), the packages of its packing list and whether its document was received
-- in the yard (YMS) or any line of it in the warehouse (WMS)
CREATE OR REPLACE PROCEDURE ST_ValidarPackingRecibido(IN IdDetallePackingList INT)
BEGIN
  DECLARE vYMS BOOLEAN DEFAULT FALSE;
  DECLARE vWMS BOOLEAN DEFAULT FALSE;
  SELECT COALESCE(MAX(d.IdYMSReception IS NOT NULL), 0), COALESCE(MAX(x.Recibida), 0) INTO vYMS, vWMS
  FROM ST_PackingListDetail l JOIN ST_PackingList p ON p.IdPackingList = l.IdPackingList
    LEFT JOIN ST_DocumentoTransporte d ON d.IdDocumentoTransporte = p.IdTransportDocument
    LEFT JOIN ST_PackingListDetail x ON x.IdPackingList = p.IdPackingList
  WHERE l.IdPackingListDetail = IdDetallePackingList;
  SELECT l.Recibida, 0 AS CantCruzadaUMP,
         (SELECT COUNT(*) FROM ST_PackageIdentifier i WHERE i.IdPackingList = l.IdPackingList AND i.Active = 1) AS EmpaquesRelacionados,
         vYMS AS RecepcionYMS, vWMS AS RecepcionWMS
  FROM ST_PackingListDetail l WHERE l.IdPackingListDetail = IdDetallePackingList;
END //

-- clsDocumentoTransporte.EliminarDetallePackingList (PackingList's line delete, once confirmed, and its and
-- DocumentoTransporte's Delete of the ticked lines): the line taken off, when it is of the id the caller gives beside it
-- (the lines grid's IdPartesXOrdenCompra: the order line its invoice line bills; the callers name it the line's equipment
-- or invoice, so either of those is taken too); none given (-1, 0) takes the line given
CREATE OR REPLACE PROCEDURE ST_EliminarDetallePackingList(IN IdDetallePackingList INT, IN IdPartesXOrdenCompra INT)
BEGIN
  DELETE FROM ST_PackingListDetail WHERE IdPackingListDetail = IdDetallePackingList
    AND (IdPartesXOrdenCompra IS NULL OR IdPartesXOrdenCompra <= 0 OR ST_PackingListDetail.IdPackingList = IdPartesXOrdenCompra
         OR ST_PackingListDetail.IdOrderDetail = IdPartesXOrdenCompra
         OR EXISTS (SELECT 1 FROM ST_FacturaXOrdenCompra x WHERE x.IdDetalleFactura = ST_PackingListDetail.IdDetalleFactura
                    AND x.IdPartesXOrdenCompra = IdPartesXOrdenCompra)
         OR EXISTS (SELECT 1 FROM FacturaDetalle fd WHERE fd.IdDetalleFactura = ST_PackingListDetail.IdDetalleFactura
                    AND fd.IdFactura = IdPartesXOrdenCompra));
END //

-- clsDocumentoTransporte.EliminarPackingList (PackingList's equipment delete, once confirmed): whether its document was
-- received in the yard (YMS) or a line of it in the warehouse (WMS); when neither, the packing list is taken off
CREATE OR REPLACE PROCEDURE ST_EliminarPackingList(IN IdPackingList INT)
BEGIN
  DECLARE vYMS BOOLEAN DEFAULT FALSE;
  DECLARE vWMS BOOLEAN DEFAULT FALSE;
  SELECT COALESCE(MAX(d.IdYMSReception IS NOT NULL), 0) INTO vYMS
  FROM ST_PackingList p LEFT JOIN ST_DocumentoTransporte d ON d.IdDocumentoTransporte = p.IdTransportDocument
  WHERE p.IdPackingList = IdPackingList;
  SELECT COALESCE(MAX(l.Recibida), 0) INTO vWMS FROM ST_PackingListDetail l WHERE l.IdPackingList = IdPackingList;
  IF NOT vYMS AND NOT vWMS THEN
    UPDATE ST_PackingList p SET p.Active = 0 WHERE p.IdPackingList = IdPackingList;
  END IF;
  SELECT vYMS AS RecepcionYMS, vWMS AS RecepcionWMS;
END //

-- clsDocumentoTransporte.EliminiarCargosExtraXEquipo (PackingList's equipment delete): the document's charges of the
-- packing list taken off
CREATE OR REPLACE PROCEDURE ST_EliminiarCargosExtraXEquipo(IN IdDocumentoTransporte INT, IN IdPackingList INT)
BEGIN
  UPDATE ST_CargoExtraDocumento c SET c.Activo = 0
  WHERE c.IdDocumentoTransporte = IdDocumentoTransporte AND c.IdPackingList = IdPackingList;
END //

-- clsDocumentoTransporte.ImportarCargosExtraXTabulador (DocumentoTransporte's freight rate of an equipment): the packing
-- list's charges taken again from the rate table's costs and surcharges, in the document's currency (tipoCambio), when
-- the rate table is of the packing list's equipment (IdEquipment) and in force by the document's date (BlDate, its Fecha)
CREATE OR REPLACE PROCEDURE ST_ImportarCargosExtraXTabuladorNew(IN IdQuotation INT, IN IdBL INT, IN IdEquipment INT,
  IN BlDate DATETIME, IN IdPackingList INT, IN tipoCambio FLOAT, IN idMonedaTabulador INT)
BEGIN
  UPDATE ST_CargoExtraDocumento c SET c.Activo = 0 WHERE c.IdDocumentoTransporte = IdBL AND c.IdPackingList = IdPackingList
    AND EXISTS (SELECT 1 FROM GT_Tabulador tb WHERE tb.IdTabulador = IdQuotation
                AND (IdEquipment IS NULL OR IdEquipment <= 0 OR tb.IdEquipo IS NULL OR tb.IdEquipo = IdEquipment)
                AND (BlDate IS NULL OR tb.Fecha IS NULL OR DATE(tb.Fecha) <= DATE(BlDate)));
  INSERT INTO ST_CargoExtraDocumento (IdDocumentoTransporte, IdPackingList, IdServicio, IdAnexo, IdMoneda, Monto, MontoOriginal,
    Total, Quantity, OriginalQuantity)
  SELECT IdBL, IdPackingList, x.IdServicio, x.IdAnexo, COALESCE(d.IdMoneda, idMonedaTabulador), x.Costo * tipoCambio, x.Costo,
         x.Costo * tipoCambio, 1, 1
  FROM (SELECT t.IdServicio, t.IdAnexo, t.Costo FROM ST_CostoTabulador t WHERE t.IdTabulador = IdQuotation
        UNION ALL SELECT e.IdServicio, e.IdAnexo, COALESCE(NULLIF(e.Total, 0), e.Costo) FROM ST_CargoExtraTabulador e
        WHERE e.IdTabulador = IdQuotation) x
  JOIN ST_DocumentoTransporte d ON d.IdDocumentoTransporte = IdBL
  JOIN GT_Tabulador tb ON tb.IdTabulador = IdQuotation
  WHERE (IdEquipment IS NULL OR IdEquipment <= 0 OR tb.IdEquipo IS NULL OR tb.IdEquipo = IdEquipment)
    AND (BlDate IS NULL OR tb.Fecha IS NULL OR DATE(tb.Fecha) <= DATE(BlDate));
  SELECT c.IdCargoExtraDocumento, c.IdServicio, c.Monto FROM ST_CargoExtraDocumento c
  WHERE c.IdDocumentoTransporte = IdBL AND c.IdPackingList = IdPackingList AND c.Activo = 1;
END //

-- clsCatalogos.TipoCambioVigente (DocumentoTransporte's rate table of an equipment, before its charges are taken: the rate
-- table's currency to the document's): 1 from a currency to itself, else the company's (or every company's) exchange rate
-- (TipoCambio) in force on fecha (yyyyMMdd); 0 when there is none, which the page answers with ConversionFactorNeeded
CREATE OR REPLACE FUNCTION ST_TipoCambioVigente(idMonedaOrigen INT, idMonedaDestino INT, fecha VARCHAR(8), idCompania INT)
  RETURNS DECIMAL(18,6) READS SQL DATA
BEGIN
  IF idMonedaOrigen = idMonedaDestino THEN RETURN 1; END IF;
  RETURN COALESCE((SELECT t.TipoDeCambio FROM TipoCambio t
    WHERE t.IdMonedaOrigen = idMonedaOrigen AND t.IdMonedaDestino = idMonedaDestino AND (t.IdCompania IS NULL OR t.IdCompania = idCompania)
      AND (t.FechaInicial IS NULL OR DATE(t.FechaInicial) <= STR_TO_DATE(fecha, '%Y%m%d'))
      AND (t.FechaFinal IS NULL OR DATE(t.FechaFinal) >= STR_TO_DATE(fecha, '%Y%m%d'))
    ORDER BY t.FechaInicial DESC LIMIT 1), 0);
END //

-- clsDocumentoTransporte.PantallaEdicionDT (the transport document and packing list forms): the user's locations it
-- administers (the active locations given to the login, GT_UbicacionesXUsuario, as GT_BuscarUbicaciones reads them for
-- the location administrator, Perfil ADMUBIC, which the forms take when there is one), its entities, the service types
-- (none kept), the cargo types (CatTypeOfLoad), the currencies (domain 2) and the equipment (domain 13)
CREATE OR REPLACE PROCEDURE GT_ConsultarPantallaEdicionDT(IN IdCompania INT, IN IdEntidadP INT, IN Login VARCHAR(50),
  IN culture VARCHAR(10), IN IdTipoTransporte INT)
BEGIN
  SELECT x.IdUbicacion FROM GT_UbicacionesXUsuario x JOIN GT_UBICACIONES u ON u.IdUbicacion = x.IdUbicacion
  WHERE x.Login = Login AND x.Activo = 1 AND u.Activo = 1;
  SELECT e.IdEntidad, e.NumeroEntidad, e.RazonSocial FROM GT_ENTIDADES e WHERE e.IdEntidad = IdCompania;
  SELECT 0 AS IdCatalogo, '' AS Nombre FROM DUAL WHERE 1 = 0;
  SELECT l.IdCatalog AS IdCatalogo, l.Name AS TipoCarga FROM CatTypeOfLoad l
  WHERE l.Active = 1 AND LEFT(l.Culture, 2) = LEFT(COALESCE(NULLIF(culture, ''), 'es-MX'), 2) ORDER BY 2;
  SELECT c.IdCatalogo, CASE WHEN culture LIKE 'en%' THEN COALESCE(c.Name, c.Nombre) ELSE c.Nombre END AS Nombre
  FROM GT_CATALOGOS c WHERE c.IdDominio = 2 AND c.Activo = 1 ORDER BY 2;
  SELECT c.IdCatalogo, CASE WHEN culture LIKE 'en%' THEN COALESCE(c.Name, c.Nombre) ELSE c.Nombre END AS Nombre
  FROM GT_CATALOGOS c WHERE c.IdDominio = 13 AND c.Activo = 1
    AND (IdTipoTransporte IS NULL OR IdTipoTransporte <= 0 OR c.IdCatalogoP = IdTipoTransporte
         OR c.IdCatalogo IN (SELECT r.IdCatalogoP FROM GT_RelacionCatalogos r WHERE r.IdCatalogoH = IdTipoTransporte))
  ORDER BY 2;
END //

-- clsDocumentoTransporte.ConsultarAtributosTipoDocumento: the transport type's name and the captions of its guide
-- numbers (StringVar1-3 of its catalogue entry; empty: the form's own captions)
CREATE OR REPLACE PROCEDURE ST_ConsultarAtributosTipoDocumento(IN IdTipoDocumento INT, IN culture VARCHAR(10))
BEGIN
  SELECT '' AS Imagen, CASE WHEN culture LIKE 'en%' THEN COALESCE(c.Name, c.Nombre) ELSE c.Nombre END AS TipoTransporte,
         COALESCE(c.StringVar1, '') AS Guia1, COALESCE(c.StringVar2, '') AS Guia2, COALESCE(c.StringVar3, '') AS Guia3
  FROM GT_CATALOGOS c WHERE c.IdCatalogo = IdTipoDocumento;
END //

-- clsDocumentoTransporte.ConsultarProveedoresTransporte (the transport document forms' carriers): the active carriers
-- (entities of type T) of the entities listed (ids, comma separated) or of their parent company
CREATE OR REPLACE PROCEDURE ST_ConsultarProveedoresTransporte(IN entidadesPadre VARCHAR(1000))
BEGIN
  SELECT t.IdEntidad AS IdTransportista, t.NumeroEntidad, t.RazonSocial
  FROM GT_ENTIDADES t
  WHERE t.Tipo = 'T' AND t.Activo = 1
    AND (FIND_IN_SET(t.IdEntidadP, entidadesPadre) > 0
         OR t.IdEntidadP IN (SELECT e.IdEntidadP FROM GT_ENTIDADES e WHERE FIND_IN_SET(e.IdEntidad, entidadesPadre) > 0)
         OR t.IdEntidadP IN (SELECT e.IdEntidad FROM GT_ENTIDADES e WHERE FIND_IN_SET(e.IdEntidad, entidadesPadre) > 0 AND e.Tipo = 'C'))
  ORDER BY t.RazonSocial;
END //

-- clsDocumentoTransporte.Aplicar (the packing list and transport document forms' general data): adds the transport
-- document (IdDocumentoTransporte NULL) or changes it; -1 when another document of the company has its first guide number
CREATE OR REPLACE PROCEDURE ST_AplicarDocumentoTransporte(IN IdDocumentoTransporte INT, IN IdTipoTransporte INT,
  IN TipoOperacion INT, IN IdUbicacionFinal INT, IN IdRutaLogistica INT, IN IdTransportista INT, IN Guia1 VARCHAR(50),
  IN Guia2 VARCHAR(50), IN Guia3 VARCHAR(50), IN FechaSalida VARCHAR(20), IN FechaETA VARCHAR(20), IN IdCarrier INT,
  IN TotalCollect FLOAT, IN TotalPrepaid FLOAT, IN preembarcador VARCHAR(200), IN LugarRecepcion VARCHAR(200),
  IN LugarEntrega VARCHAR(200), IN Notificar1 VARCHAR(200), IN Notificar2 VARCHAR(200), IN NumeroOriginal VARCHAR(50),
  IN Activo TINYINT, IN IdEntidadFinal INT, IN DatosEmbarque VARCHAR(500), IN IdPatenteExpo INT, IN IdPatenteImpo INT,
  IN IdAduanaExpo INT, IN ContactoEmbarcador VARCHAR(50), IN ContactoReceptor VARCHAR(50), IN idCompania INT,
  IN IdMoneda INT, IN createdBy VARCHAR(50), IN strBLMaster VARCHAR(50))
BEGIN
  DECLARE tipo VARCHAR(50);
  DECLARE id INT DEFAULT IdDocumentoTransporte;
  SELECT c.Nombre INTO tipo FROM GT_CATALOGOS c WHERE c.IdCatalogo = IdTipoTransporte;
  IF EXISTS (SELECT 1 FROM ST_DocumentoTransporte d WHERE d.IdCompania = idCompania AND d.Guia1 = Guia1 AND d.Activo = 1
             AND (id IS NULL OR id <= 0 OR d.IdDocumentoTransporte <> id)) THEN
    SELECT -1;
  ELSEIF id IS NULL OR id <= 0 THEN
    INSERT INTO ST_DocumentoTransporte (IdCompania, Guia1, Guia2, Guia3, TipoTransporte, IdTipoTransporte, TipoOperacion,
      IdTransportista, FechaSalida, FechaETA, TotalCollect, TotalPrepaid, IdMoneda, CreatedBy, DateCreated, Activo,
      IdRutaLogistica, IdEntidadFinal, IdUbicacionFinal, Preembarcador, LugarRecepcion, LugarEntrega, Notificar1, Notificar2,
      NumeroOriginal, DatosEmbarque, IdPatenteExpo, IdPatenteImpo, IdAduanaExpo, ContactoEmbarcador, ContactoReceptor)
    VALUES (idCompania, COALESCE(Guia1, ''), Guia2, Guia3, tipo, IdTipoTransporte, TipoOperacion, IdTransportista,
      STR_TO_DATE(FechaSalida, '%Y%m%d %H:%i'), STR_TO_DATE(FechaETA, '%Y%m%d %H:%i'), COALESCE(TotalCollect, 0),
      COALESCE(TotalPrepaid, 0), IdMoneda, createdBy, NOW(), 1, NULLIF(IdRutaLogistica, -1), NULLIF(IdEntidadFinal, -1),
      NULLIF(IdUbicacionFinal, -1), preembarcador, LugarRecepcion, LugarEntrega, Notificar1, Notificar2, NumeroOriginal,
      DatosEmbarque, IdPatenteExpo, IdPatenteImpo, IdAduanaExpo, NULLIF(ContactoEmbarcador, '-1'), NULLIF(ContactoReceptor, '-1'));
    SET id = LAST_INSERT_ID();
  ELSE
    UPDATE ST_DocumentoTransporte d SET d.Guia1 = COALESCE(Guia1, ''), d.Guia2 = Guia2, d.Guia3 = Guia3,
      d.TipoOperacion = TipoOperacion, d.IdTransportista = IdTransportista, d.FechaSalida = STR_TO_DATE(FechaSalida, '%Y%m%d %H:%i'),
      d.FechaETA = STR_TO_DATE(FechaETA, '%Y%m%d %H:%i'), d.TotalCollect = COALESCE(TotalCollect, 0),
      d.TotalPrepaid = COALESCE(TotalPrepaid, 0), d.IdMoneda = IdMoneda, d.IdRutaLogistica = NULLIF(IdRutaLogistica, -1),
      d.IdEntidadFinal = NULLIF(IdEntidadFinal, -1), d.IdUbicacionFinal = NULLIF(IdUbicacionFinal, -1),
      d.Preembarcador = preembarcador, d.LugarRecepcion = LugarRecepcion, d.LugarEntrega = LugarEntrega,
      d.Notificar1 = Notificar1, d.Notificar2 = Notificar2, d.NumeroOriginal = NumeroOriginal, d.DatosEmbarque = DatosEmbarque,
      d.IdPatenteExpo = IdPatenteExpo, d.IdPatenteImpo = IdPatenteImpo, d.IdAduanaExpo = IdAduanaExpo,
      d.ContactoEmbarcador = NULLIF(ContactoEmbarcador, '-1'), d.ContactoReceptor = NULLIF(ContactoReceptor, '-1'),
      d.Activo = COALESCE(Activo, d.Activo)
    WHERE d.IdDocumentoTransporte = id;
  END IF;
  -- the BL master typed (its number): the document joins the company's BL master of that number (and leaves the one it had)
  IF id > 0 AND COALESCE(strBLMaster, '') <> '' THEN
    DELETE r FROM ST_RelBLMaster r JOIN ST_BLMaster m ON m.IdBLMaster = r.IdBLMaster
    WHERE r.IdDocumentoTransporte = id AND m.BLMasterNumber <> strBLMaster
      AND EXISTS (SELECT 1 FROM ST_BLMaster n WHERE n.IdCompany = idCompania AND n.BLMasterNumber = strBLMaster);
    INSERT IGNORE INTO ST_RelBLMaster (IdBLMaster, IdDocumentoTransporte)
    SELECT m.IdBLMaster, id FROM ST_BLMaster m WHERE m.IdCompany = idCompania AND m.BLMasterNumber = strBLMaster;
  END IF;
  SELECT id;
END //

-- ST_AplicarEmbarcadoresXDocumentoTransporte / ST_AplicarReceptoresXDocumentoTransporte: the document's shippers or
-- receivers, given as "IdEntidad-IdUbicacion," pairs, replace the ones it had
CREATE OR REPLACE PROCEDURE ST_AplicarUbicacionesXDocumento(IN idDocumentoTransporte INT, IN tipo CHAR(1), IN lista VARCHAR(2000))
BEGIN
  DECLARE resto VARCHAR(2000) DEFAULT lista;
  DECLARE par VARCHAR(50);
  DELETE FROM ST_UbicacionesXDocumentoTransporte WHERE ST_UbicacionesXDocumentoTransporte.IdDocumentoTransporte = idDocumentoTransporte
    AND ST_UbicacionesXDocumentoTransporte.Tipo = tipo;
  WHILE resto IS NOT NULL AND resto <> '' DO
    SET par = SUBSTRING_INDEX(resto, ',', 1);
    SET resto = IF(LOCATE(',', resto) > 0, SUBSTRING(resto, LOCATE(',', resto) + 1), '');
    IF par LIKE '%-%' THEN
      INSERT IGNORE INTO ST_UbicacionesXDocumentoTransporte (IdDocumentoTransporte, Tipo, IdEntidad, IdUbicacion)
      VALUES (idDocumentoTransporte, tipo, CAST(SUBSTRING_INDEX(par, '-', 1) AS INT), CAST(SUBSTRING_INDEX(par, '-', -1) AS INT));
    END IF;
  END WHILE;
END //
CREATE OR REPLACE PROCEDURE ST_AplicarEmbarcadoresXDocumentoTransporte(IN idDocumentoTransporte INT, IN embarcadores VARCHAR(2000))
BEGIN
  CALL ST_AplicarUbicacionesXDocumento(idDocumentoTransporte, 'E', embarcadores);
END //
CREATE OR REPLACE PROCEDURE ST_AplicarReceptoresXDocumentoTransporte(IN idDocumentoTransporte INT, IN receptores VARCHAR(2000))
BEGIN
  CALL ST_AplicarUbicacionesXDocumento(idDocumentoTransporte, 'R', receptores);
END //

-- clsEntidad.ConsultarEntidadYPadre (the packing list form's carrier card): an entity with its parent's name (Padre)
CREATE OR REPLACE PROCEDURE ST_ConsultarEntidadYPadre(IN IdEntidad INT)
BEGIN
  SELECT e.IdEntidad, e.NumeroEntidad, e.RazonSocial, e.RFC, e.Dir1, e.Dir2, e.Telefono1, e.Contacto, NULL AS email,
         e.pgWeb1, e.pgWeb1 AS pgWeb2, p.RazonSocial AS Padre
  FROM GT_ENTIDADES e LEFT JOIN GT_ENTIDADES p ON p.IdEntidad = e.IdEntidadP
  WHERE e.IdEntidad = IdEntidad;
END //
DELIMITER ;

-- The packing list form's equipment (clsDocumentoTransporte.AplicarPackingList): its payment type (C collect, P
-- prepaid), currency, amount, serial number, state and packages count
ALTER TABLE ST_PackingList ADD COLUMN IF NOT EXISTS TipoPago CHAR(1) NULL, ADD COLUMN IF NOT EXISTS IdMoneda INT NULL,
  ADD COLUMN IF NOT EXISTS TotalImporte DOUBLE NULL, ADD COLUMN IF NOT EXISTS EntidadFederativa VARCHAR(50) NULL,
  ADD COLUMN IF NOT EXISTS Bultos INT NULL;
-- and the cargo and service types the transport document page picks for it (its idCargoType, idServiceType)
ALTER TABLE ST_PackingList ADD COLUMN IF NOT EXISTS IdTipoCarga INT NULL, ADD COLUMN IF NOT EXISTS IdTipoServicio INT NULL;
-- and the rate table its freight comes from (PackingList.IdTabulator: DocumentoTransporteBLL.UpdateTransportSupplier, the
-- update BL window's rate table of each equipment)
ALTER TABLE ST_PackingList ADD COLUMN IF NOT EXISTS IdTabulador INT NULL;
-- and its freight (AplicarPackingList's Flete: the equipment's own amount, which its charges add to; PackingList.Freight)
ALTER TABLE ST_PackingList ADD COLUMN IF NOT EXISTS Flete DOUBLE NULL;
-- and its declared amount, in its currency and in USD, and its total in USD (AplicarPackingList's TotalImporteDeclarado,
-- TotalImporteDeclaradoUSD, TotalImporteUSD: the equipment grid's columns)
ALTER TABLE ST_PackingList ADD COLUMN IF NOT EXISTS ImporteDeclarado DOUBLE NULL, ADD COLUMN IF NOT EXISTS ImporteDeclaradoUSD DOUBLE NULL,
  ADD COLUMN IF NOT EXISTS TotalImporteUSD DOUBLE NULL;
ALTER TABLE ST_DocumentoTransporte ADD COLUMN IF NOT EXISTS RutaAceptada TINYINT(1) NULL;
-- The document's logistic route, final location (its entity and location) and arrival by route, which the transport
-- document and packing list forms save (clsDocumentoTransporte.Aplicar) and read back (Consultar); the third carrier and
-- the ship or flight the transport document page keeps (DocumentoTransporteDAL.UpdateCarrier3_Ship)
ALTER TABLE ST_DocumentoTransporte ADD COLUMN IF NOT EXISTS IdRutaLogistica INT NULL, ADD COLUMN IF NOT EXISTS IdEntidadFinal INT NULL,
  ADD COLUMN IF NOT EXISTS IdUbicacionFinal INT NULL, ADD COLUMN IF NOT EXISTS IdCarrier3 INT NULL,
  ADD COLUMN IF NOT EXISTS NameShip VARCHAR(100) NULL, ADD COLUMN IF NOT EXISTS IdShip INT NULL;
-- The document's informative data (pre-carriage by, places of receipt and delivery, notify 1 and 2, number of originals,
-- shipment data), the export and import patents, export customs and the shipper's and receiver's contacts (logins) that
-- clsDocumentoTransporte.Aplicar saves and Consultar reads back
ALTER TABLE ST_DocumentoTransporte ADD COLUMN IF NOT EXISTS Preembarcador VARCHAR(200) NULL,
  ADD COLUMN IF NOT EXISTS LugarRecepcion VARCHAR(200) NULL, ADD COLUMN IF NOT EXISTS LugarEntrega VARCHAR(200) NULL,
  ADD COLUMN IF NOT EXISTS Notificar1 VARCHAR(200) NULL, ADD COLUMN IF NOT EXISTS Notificar2 VARCHAR(200) NULL,
  ADD COLUMN IF NOT EXISTS NumeroOriginal VARCHAR(50) NULL, ADD COLUMN IF NOT EXISTS DatosEmbarque VARCHAR(500) NULL,
  ADD COLUMN IF NOT EXISTS IdPatenteExpo INT NULL, ADD COLUMN IF NOT EXISTS IdPatenteImpo INT NULL,
  ADD COLUMN IF NOT EXISTS IdAduanaExpo INT NULL, ADD COLUMN IF NOT EXISTS ContactoEmbarcador VARCHAR(50) NULL,
  ADD COLUMN IF NOT EXISTS ContactoReceptor VARCHAR(50) NULL;

DELIMITER //
-- clsDocumentoTransporte.AplicarPackingList (PackingList's "add equipment"): adds the document's equipment (IdPackingList
-- NULL) or changes it, a value left out (NULL, -1 for the lists) keeping the one it had (DocumentoTransporte's
-- recalcularMontoEquipo, after a charge is saved, passes only the equipment's amount); its id
CREATE OR REPLACE PROCEDURE ST_AplicarPackingList(IN IdPackingList INT, IN IdDocumentoTransporte INT, IN IdEquipo INT,
  IN TotalImporteDeclarado FLOAT, IN TotalImporteDeclaradoUSD FLOAT, IN TotalImporte FLOAT, IN TotalImporteUSD FLOAT,
  IN IdMoneda INT, IN NumeroEquipo VARCHAR(50), IN IdTabulador INT, IN TipoPago CHAR(1), IN NumeroSerie VARCHAR(50),
  IN EntidadFederativa VARCHAR(50), IN Bultos INT, IN Flete FLOAT, IN idCargoType INT, IN idServiceType INT)
BEGIN
  IF IdPackingList IS NULL OR IdPackingList <= 0 THEN
    INSERT INTO ST_PackingList (IdCompany, IdTransportDocument, PackingListNumber, IdEquipmentType, EquipmentNumber, SerialNumber,
      TipoPago, IdMoneda, TotalImporte, EntidadFederativa, Bultos, IdTipoCarga, IdTipoServicio, Flete, ImporteDeclarado,
      ImporteDeclaradoUSD, TotalImporteUSD, IdTabulador)
    SELECT d.IdCompania, d.IdDocumentoTransporte, NumeroEquipo, IdEquipo, NumeroEquipo, NumeroSerie, TipoPago, IdMoneda,
      TotalImporte, EntidadFederativa, Bultos, NULLIF(idCargoType, -1), NULLIF(idServiceType, -1), Flete, TotalImporteDeclarado,
      TotalImporteDeclaradoUSD, TotalImporteUSD, NULLIF(IdTabulador, -1)
    FROM ST_DocumentoTransporte d WHERE d.IdDocumentoTransporte = IdDocumentoTransporte;
    SELECT LAST_INSERT_ID();
  ELSE
    UPDATE ST_PackingList p SET p.IdEquipmentType = COALESCE(IdEquipo, p.IdEquipmentType),
      p.EquipmentNumber = COALESCE(NumeroEquipo, p.EquipmentNumber), p.SerialNumber = COALESCE(NumeroSerie, p.SerialNumber),
      p.TipoPago = COALESCE(TipoPago, p.TipoPago), p.IdMoneda = COALESCE(IdMoneda, p.IdMoneda), p.TotalImporte = COALESCE(TotalImporte, p.TotalImporte),
      p.EntidadFederativa = COALESCE(EntidadFederativa, p.EntidadFederativa), p.Bultos = COALESCE(Bultos, p.Bultos),
      p.IdTipoCarga = COALESCE(NULLIF(idCargoType, -1), p.IdTipoCarga), p.IdTipoServicio = COALESCE(NULLIF(idServiceType, -1), p.IdTipoServicio),
      p.Flete = COALESCE(Flete, p.Flete), p.ImporteDeclarado = COALESCE(TotalImporteDeclarado, p.ImporteDeclarado),
      p.ImporteDeclaradoUSD = COALESCE(TotalImporteDeclaradoUSD, p.ImporteDeclaradoUSD),
      p.TotalImporteUSD = COALESCE(TotalImporteUSD, p.TotalImporteUSD), p.IdTabulador = COALESCE(NULLIF(IdTabulador, -1), p.IdTabulador)
    WHERE p.IdPackingList = IdPackingList;
    SELECT IdPackingList;
  END IF;
END //

-- clsDocumentoTransporte.ConsultarPackingListXDocumento (PackingList's equipment grid): the document's equipment in the
-- grid's columns, with its freight (Flete, the Rate column a percentage extra charge is taken of)
CREATE OR REPLACE PROCEDURE ST_ConsultarPackingListXDocumento(IN IdDocumentoTransporte INT, IN culture VARCHAR(10))
BEGIN
  SELECT p.IdPackingList, p.IdEquipmentType AS IdEquipo, p.EquipmentNumber AS NumeroEquipo,
         CASE WHEN culture LIKE 'en%' THEN COALESCE(e.Name, e.Nombre) ELSE e.Nombre END AS Equipo,
         p.ImporteDeclarado, p.ImporteDeclaradoUSD, p.TotalImporte, CASE WHEN culture LIKE 'en%' THEN COALESCE(m.Name, m.Nombre) ELSE m.Nombre END AS Moneda, p.TotalImporteUSD,
         COALESCE(p.IdMoneda, -1) AS IdMoneda, p.IdTabulador, p.TipoPago, p.SerialNumber AS NumeroSerie,
         p.EntidadFederativa, p.Bultos, COALESCE(p.Flete, 0) AS Flete
  FROM ST_PackingList p LEFT JOIN GT_CATALOGOS e ON e.IdCatalogo = p.IdEquipmentType LEFT JOIN GT_CATALOGOS m ON m.IdCatalogo = p.IdMoneda
  WHERE p.IdTransportDocument = IdDocumentoTransporte AND p.Active = 1
  ORDER BY p.IdPackingList;
END //

-- clsDocumentoTransporte.ConsultarPackingListXDocumentoQuoted (DocumentoTransporte's equipment grid): the same (an amount
-- not typed: 0), with its freight (Flete: the equipment's own amount, which CalcularTotales adds to its charges, each
-- counted once in the services grid; TotalImporte already holds the charges, recalcularMontoEquipo), the cargo and service type of each equipment (the grid's last columns, which selecting an equipment puts back in its lists)
CREATE OR REPLACE PROCEDURE ST_ConsultarPackingListXDocumentoQuoted(IN IdDocumentoTransporte INT, IN culture VARCHAR(10))
BEGIN
  SELECT p.IdPackingList, p.IdEquipmentType AS IdEquipo, p.EquipmentNumber AS NumeroEquipo,
         CASE WHEN culture LIKE 'en%' THEN COALESCE(e.Name, e.Nombre) ELSE e.Nombre END AS Equipo,
         p.ImporteDeclarado, p.ImporteDeclaradoUSD, COALESCE(p.TotalImporte, 0) AS TotalImporte, CASE WHEN culture LIKE 'en%' THEN COALESCE(m.Name, m.Nombre) ELSE m.Nombre END AS Moneda,
         p.TotalImporteUSD,
         COALESCE(p.IdMoneda, -1) AS IdMoneda, p.IdTabulador, p.TipoPago, p.SerialNumber AS NumeroSerie,
         p.EntidadFederativa, p.Bultos, COALESCE(p.IdTipoCarga, -1) AS IdTipoCarga, COALESCE(p.IdTipoServicio, -1) AS IdTipoServicio,
         COALESCE(p.Flete, 0) AS Flete
  FROM ST_PackingList p LEFT JOIN GT_CATALOGOS e ON e.IdCatalogo = p.IdEquipmentType LEFT JOIN GT_CATALOGOS m ON m.IdCatalogo = p.IdMoneda
  WHERE p.IdTransportDocument = IdDocumentoTransporte AND p.Active = 1
  ORDER BY p.IdPackingList;
END //

-- clsDocumentoTransporte.ConsultarPackingList (PackingList's and DocumentoTransporte's lines grid): the invoice lines loaded
-- in the document's equipment, and the cargo release whose merchandise a line ships again (Pop_SearchNotShippedMerchandise's
-- Add); the release (of its release line) and max/min event a line was linked with, and the rest of what
-- ST_InsertarDetallePackingList kept of it, under the names it was given by; its order line (the one it was linked with,
-- else the first its invoice line bills, as PackingListDetailBLL.Delete pairs them; -1 for none: the lines' delete is given it)
CREATE OR REPLACE PROCEDURE ST_ConsultarPackingList(IN IdDocumentoTransporte INT, IN culture VARCHAR(10))
BEGIN
  SELECT l.IdPackingListDetail, l.IdPackingList, p.EquipmentNumber AS NumeroEquipo, pa.NumeroParteCompania AS NumeroParte,
         pa.DescParte AS Descripcion, l.Quantity AS Cantidad, r.NumeroUbicacion AS EntregarEn, cr.Number AS CargoRelease,
         COALESCE(cr.IdCargoRelease, -1) AS IdCargoRelease,
         f.IdProveedor, e.RazonSocial AS Proveedor, NULL AS Orden, f.NumeroFactura,
         CASE WHEN culture LIKE 'en%' THEN COALESCE(um.Name, um.Nombre) ELSE um.Nombre END AS UMC,
         l.Quantity * COALESCE(fd.PrecioUnitario, 0) AS Importe, m.CodigoISO3 AS Moneda,
         CASE WHEN fd.CantidadUMC > 0 THEN fd.NetWeight * l.Quantity / fd.CantidadUMC ELSE NULL END AS PesoNeto,
         COALESCE(l.IdOrderDetail, (SELECT MIN(x.IdPartesXOrdenCompra) FROM ST_FacturaXOrdenCompra x
           WHERE x.IdDetalleFactura = l.IdDetalleFactura), -1) AS IdPartesXOrdenCompra, l.Recibida, l.IdPackingListDetail AS IdDetallePackingList, l.IdDetalleFactura,
         COALESCE(rl.IdRelease, -1) AS IdRelease, l.IdMaxMinEvent,
         COALESCE(l.IdPackageType, -1) AS IdTipoEmpaque, COALESCE(l.IdMeasureUnit, -1) AS IdUnidadMedida, l.Cantidad AS CantidadLigada,
         l.TotalValue AS PrecioTotal, COALESCE(l.IdLocation, -1) AS IdUbicacion, l.CantidadXEmpaque, l.GrossWeight AS PesoBruto,
         COALESCE(l.IdOrderDetail, -1) AS IdDetalleOrden, COALESCE(l.IdOriginLocation, -1) AS IdUbicacionOrigen, l.UnitWeight AS PesoUnitario,
         COALESCE(l.IdCUM, -1) AS IdUMC, l.Height AS AltoParte, l.Width AS AnchoParte, l.Length AS LargoParte,
         COALESCE(l.IdReleaseDetail, -1) AS IdReleaseDetail, COALESCE(l.IdLocationUnpack, -1) AS IdLocationUnpack
  FROM ST_PackingListDetail l JOIN ST_PackingList p ON p.IdPackingList = l.IdPackingList LEFT JOIN Parte pa ON pa.IdParte = l.IdPart
  LEFT JOIN ST_ReleaseDetail rl ON rl.IdReleaseDetail = l.IdReleaseDetail
  LEFT JOIN FacturaDetalle fd ON fd.IdDetalleFactura = l.IdDetalleFactura LEFT JOIN Factura f ON f.IdFactura = fd.IdFactura
  LEFT JOIN GT_ENTIDADES e ON e.IdEntidad = f.IdProveedor LEFT JOIN GT_CATALOGOS um ON um.IdCatalogo = fd.IdUMC
  LEFT JOIN CatCurrency m ON m.IdCatalog = f.IdMoneda
  LEFT JOIN (SELECT u.IdDocumentoTransporte, MIN(g.NumeroUbicacion) AS NumeroUbicacion FROM ST_UbicacionesXDocumentoTransporte u
             JOIN GT_UBICACIONES g ON g.IdUbicacion = u.IdUbicacion WHERE u.Tipo = 'R' GROUP BY u.IdDocumentoTransporte) r
    ON r.IdDocumentoTransporte = p.IdTransportDocument
  LEFT JOIN CargoRelease cr ON cr.IdCargoRelease = (SELECT MIN(cd.IdCargoRelease) FROM ST_RelPackingListDetailRelCargoReleaseDetailReceptionDetail x
    JOIN ST_RelCargoReleaseDetailReceptionDetail rc ON rc.IdRelCargoReleaseDetailReceptionDetail = x.IdRelCargoReleaseDetailReceptionDetail
    JOIN CargoReleaseDetail cd ON cd.IdCargoReleaseDetail = rc.IdCargoReleaseDetail WHERE x.IdPackingListDetail = l.IdPackingListDetail)
  WHERE p.IdTransportDocument = IdDocumentoTransporte AND p.Active = 1
  ORDER BY p.IdPackingList, l.IdPackingListDetail;
END //

-- clsDocumentoTransporte.IsPackingListTipoPago: the document's equipment of a payment type
CREATE OR REPLACE PROCEDURE ST_ConsultarPackingListPorTipoPago(IN IdDocumentoTransporte INT, IN TipoPago CHAR(1))
BEGIN
  SELECT p.IdPackingList FROM ST_PackingList p
  WHERE p.IdTransportDocument = IdDocumentoTransporte AND p.TipoPago = TipoPago AND p.Active = 1;
END //

-- clsDocumentoTransporte.ActualizarDocumentoTransporteRutaAceptada / ActualizarTotalPrepaidCollect
CREATE OR REPLACE PROCEDURE ST_ActualizarDocumentoTransporteRutaAceptada(IN IdDocumentoTransporte INT, IN Aceptada TINYINT)
BEGIN
  UPDATE ST_DocumentoTransporte d SET d.RutaAceptada = Aceptada WHERE d.IdDocumentoTransporte = IdDocumentoTransporte;
END //
CREATE OR REPLACE PROCEDURE ST_ActualizarTotalPrepaidCollect(IN IdDocumentoTransporte INT, IN totalPrepaid FLOAT, IN totalCollect FLOAT)
BEGIN
  UPDATE ST_DocumentoTransporte d SET d.TotalPrepaid = totalPrepaid, d.TotalCollect = totalCollect
  WHERE d.IdDocumentoTransporte = IdDocumentoTransporte;
END //
DELIMITER ;

-- The packages of a packing list as BLPackageDAL keeps them: a group of like packages (a package type, how many, from a
-- package setting) whose identifiers (ST_PackageIdentifier.IdBLPackage; IdIdentifierP the package holding it) each
-- hold the parts of ST_PackageContent (Total: pieces in each package)
CREATE TABLE IF NOT EXISTS ST_PackageContent (
  IdPackageContent INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdBLPackage INT NOT NULL,
  IdPart INT NULL,
  IdInvoiceDetail INT NULL,
  Total INT NOT NULL DEFAULT 0
);
ALTER TABLE ST_PackageIdentifier ADD COLUMN IF NOT EXISTS IdBLPackage INT NULL, ADD COLUMN IF NOT EXISTS IdIdentifierP INT NULL,
  ADD COLUMN IF NOT EXISTS IdPackingListDetail INT NULL;
INSERT IGNORE INTO ST_BLPackage (IdBLPackage, IdPackingList, IdPackageSetting, IdPackageType, Quantity, BulkQuantity, GrossWeight, NetWeight) VALUES
  (9001, 9001, 1402, 1, 1, 1, 12, 10), (9002, 9001, 1401, 2, 1, 1, 30, 25);
INSERT IGNORE INTO ST_PackageContent (IdPackageContent, IdBLPackage, IdPart, IdInvoiceDetail, Total) VALUES
  (9001, 9001, 901, 1911, 10), (9002, 9002, 902, 1912, 5);
UPDATE ST_PackageIdentifier SET IdBLPackage = IdPackageIdentifier, IdPackingListDetail = IdPackageIdentifier
WHERE IdPackageIdentifier IN (9001, 9002) AND IdBLPackage IS NULL;
-- the packing list lines a package holds and how much of each (RelPackageIdentifierPackingListDetailDAL; a package of
-- Pop_AddCustomPackage holds several lines; ST_PackageIdentifier keeps its first line and, as Quantity, the sum of them)
CREATE TABLE IF NOT EXISTS ST_RelPackageIdentifierPackingListDetail (
  IdRelPackageIdentifierPackingListDetail INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdPackageIdentifier INT NOT NULL,
  IdPackingListDetail INT NOT NULL,
  QtyCUM DECIMAL(18,4) NOT NULL DEFAULT 0,
  KEY IX_RelPackageIdentifierPackingListDetail (IdPackageIdentifier)
);
INSERT IGNORE INTO ST_RelPackageIdentifierPackingListDetail (IdRelPackageIdentifierPackingListDetail, IdPackageIdentifier, IdPackingListDetail, QtyCUM) VALUES
  (9001, 9001, 9001, 10), (9002, 9002, 9002, 5);

DELIMITER //
-- clsDocumentoTransporte.ConsultarUbicacionesDestinoXDocumentoTransporte (opening a document in PackingList): the receiver
-- locations whose merchandise is still to be received (recibida 0), with whether the location is a yard or a warehouse
-- (none kept: a warehouse); none when the document has no packing list lines
CREATE OR REPLACE PROCEDURE ST_ConsultarUbicacionesDestinoXDocumentoTransporte(IN idDocumentoTransporte INT, IN culture VARCHAR(10),
  IN recibida TINYINT)
BEGIN
  SELECT u.IdUbicacion, l.NumeroUbicacion, l.Descripcion, 0 AS YMS, 1 AS WMS
  FROM ST_UbicacionesXDocumentoTransporte u LEFT JOIN GT_UBICACIONES l ON l.IdUbicacion = u.IdUbicacion
  WHERE u.IdDocumentoTransporte = idDocumentoTransporte AND u.Tipo = 'R' AND COALESCE(recibida, 0) = 0
    AND EXISTS (SELECT 1 FROM ST_PackingList p JOIN ST_PackingListDetail d ON d.IdPackingList = p.IdPackingList
                WHERE p.IdTransportDocument = idDocumentoTransporte);
END //

-- clsDocumentoTransporte.ExistenciaRecepcionesBL (DocumentoTransporte, before a BL is changed or deleted): 1 when a
-- reception took in a line of one of its packing lists, else 0
CREATE OR REPLACE PROCEDURE ST_ConsultarExistenciaRecepcionesBL(IN IdBL INT)
BEGIN
  SELECT CASE WHEN EXISTS (SELECT 1 FROM ReceptionDetail r JOIN ST_PackingListDetail l ON l.IdPackingListDetail = r.IdPackingListDetail
                           JOIN ST_PackingList p ON p.IdPackingList = l.IdPackingList WHERE p.IdTransportDocument = IdBL)
              THEN 1 ELSE 0 END AS Resultado;
END //

-- clsDocumentoTransporte.EliminarBL (DeleteBLL: Pag_AddPurchaseInvoice's confirmed delete of its carrier document,
-- WSTransfer's TransportDocuments rollback), once no reception took it in and its packing lists are taken off: the
-- document is taken off
CREATE OR REPLACE PROCEDURE ST_EliminarInfoBL(IN IdBL INT)
BEGIN
  UPDATE ST_DocumentoTransporte d SET d.Activo = 0 WHERE d.IdDocumentoTransporte = IdBL;
END //

-- clsDocumentoTransporte.EliminarCargosExtra (DocumentoTransporte's services and extra charges grids, a row's delete):
-- the document's extra charge (ST_CargoExtraDocumento, of module 11) is taken off
CREATE OR REPLACE PROCEDURE ST_EliminarCargosExtraDT(IN IdCargoXDocumento INT)
BEGIN
  UPDATE ST_CargoExtraDocumento c SET c.Activo = 0 WHERE c.IdCargoExtraDocumento = IdCargoXDocumento;
END //

-- clsDocumentoTransporte.AplicarCargosExtraXDocumento (DocumentoTransporte's and PackingList's extra charges grid, a row's
-- update; PackingList's percentage charges taken again): a new charge of the document and equipment (no id), or the
-- given charge with the values passed (a value left out keeps the one it had); the charge's id
CREATE OR REPLACE PROCEDURE ST_AplicarCargosExtraXDocumento(IN IdCargoXDocumento INT, IN IdDocumentoTransporte INT,
  IN Monto FLOAT, IN IdMoneda INT, IN TipoPago VARCHAR(10), IN IdServicio INT, IN Tipo VARCHAR(10), IN IdAnexo INT,
  IN Total FLOAT, IN IdPackingList INT, IN MontoOriginal FLOAT)
BEGIN
  IF IdCargoXDocumento IS NULL THEN
    INSERT INTO ST_CargoExtraDocumento (IdDocumentoTransporte, IdPackingList, IdServicio, IdAnexo, IdMoneda, Monto, MontoOriginal,
      Total, Quantity, OriginalQuantity, TipoPago, Tipo)
    VALUES (IdDocumentoTransporte, IdPackingList, IdServicio, IdAnexo, IdMoneda, COALESCE(Monto, 0), COALESCE(MontoOriginal, 0),
      COALESCE(Total, 0), 1, 1, NULLIF(TipoPago, ''), NULLIF(Tipo, ''));
    SELECT LAST_INSERT_ID();
  ELSE
    UPDATE ST_CargoExtraDocumento c SET
      c.IdDocumentoTransporte = COALESCE(IdDocumentoTransporte, c.IdDocumentoTransporte),
      c.IdPackingList = COALESCE(IdPackingList, c.IdPackingList), c.IdServicio = COALESCE(IdServicio, c.IdServicio),
      c.IdAnexo = COALESCE(IdAnexo, c.IdAnexo), c.IdMoneda = COALESCE(IdMoneda, c.IdMoneda), c.Monto = COALESCE(Monto, c.Monto),
      c.MontoOriginal = COALESCE(MontoOriginal, c.MontoOriginal), c.Total = COALESCE(Total, c.Total),
      c.TipoPago = COALESCE(NULLIF(TipoPago, ''), c.TipoPago), c.Tipo = COALESCE(NULLIF(Tipo, ''), c.Tipo)
    WHERE c.IdCargoExtraDocumento = IdCargoXDocumento;
    SELECT IdCargoXDocumento;
  END IF;
END //

-- clsServiciosTransporte.ConsultarServicios (DocumentoTransporte's and PackingList's DesplegarTiposCargo: the services list
-- of the extra charges grid's new row): the company's active services (CatService) of the transport type or of none, with
-- their name in the culture (CatServiceLanguage, by its language: the pages pass "es" or "en"); the load type (3, LCL)
-- has no column to filter by
CREATE OR REPLACE PROCEDURE GT_ConsultarServicios(IN IdCompania INT, IN Activo TINYINT, IN Culture VARCHAR(10), IN TipoCarga INT,
  IN IdTipoTransporte INT)
BEGIN
  SELECT s.IdService AS IdServicio,
         COALESCE((SELECT l.Name FROM CatServiceLanguage l WHERE l.IdService = s.IdService AND l.Culture LIKE CONCAT(LEFT(Culture, 2), '%')
                   AND l.Name <> '' LIMIT 1), s.Name) AS Nombre
  FROM CatService s
  WHERE (s.IdCompany IS NULL OR s.IdCompany = IdCompania) AND (Activo IS NULL OR Activo = 0 OR s.Active = 1)
    AND (s.IdTransportMode IS NULL OR IdTipoTransporte IS NULL OR IdTipoTransporte <= 0 OR s.IdTransportMode = IdTipoTransporte)
  ORDER BY 2;
END //

-- clsDocumentoTransporte.Consultar(id) (opening a document in PackingList): the document, its shippers, its receivers (in
-- the columns of the form's location grids) and its final location (with its route)
CREATE OR REPLACE PROCEDURE ST_ConsultarDocumentoTransporteXId(IN IdDocumentoTransporte INT, IN culture VARCHAR(10))
BEGIN
  SELECT d.IdDocumentoTransporte, d.Guia1, d.Guia2, d.Guia3, COALESCE(d.TipoOperacion, 1) AS TipoOperacion, d.IdTransportista,
         COALESCE(d.Preembarcador, '') AS Preembarcador, COALESCE(d.LugarEntrega, '') AS LugarEntrega,
         COALESCE(d.LugarRecepcion, '') AS LugarRecepcion, COALESCE(d.Notificar1, '') AS Notificar1, COALESCE(d.Notificar2, '') AS Notificar2,
         COALESCE(d.NumeroOriginal, '') AS NumeroOriginal, COALESCE(d.DatosEmbarque, '') AS DatosEmbarque, d.IdRutaLogistica,
         NULL AS FechaRTA, d.FechaSalida, DATE_FORMAT(d.FechaSalida, '%H') AS HoraS,
         DATE_FORMAT(d.FechaSalida, '%i') AS MinutoS, d.FechaETA, d.Activo, d.IdMoneda, d.IdPatenteExpo, d.IdPatenteImpo,
         d.IdAduanaExpo, d.ContactoEmbarcador, d.ContactoReceptor,
         (SELECT MIN(m.BLMasterNumber) FROM ST_RelBLMaster r JOIN ST_BLMaster m ON m.IdBLMaster = r.IdBLMaster
          WHERE r.IdDocumentoTransporte = d.IdDocumentoTransporte) AS BLMasterNumber
  FROM ST_DocumentoTransporte d WHERE d.IdDocumentoTransporte = IdDocumentoTransporte;
  SELECT e.NumeroEntidad, e.Tipo AS TipoEntidad, e.RazonSocial, l.NumeroUbicacion, l.Descripcion, l.Domicilio, NULL AS CP, l.Ciudad,
         l.Estado, (SELECT CASE WHEN culture LIKE 'en%' THEN COALESCE(c.Name, c.Nombre) ELSE c.Nombre END FROM GT_CATALOGOS c
         WHERE c.IdCatalogo = l.IdPais) AS Pais, u.IdEntidad, u.IdUbicacion
  FROM ST_UbicacionesXDocumentoTransporte u JOIN GT_ENTIDADES e ON e.IdEntidad = u.IdEntidad LEFT JOIN GT_UBICACIONES l ON l.IdUbicacion = u.IdUbicacion
  WHERE u.IdDocumentoTransporte = IdDocumentoTransporte AND u.Tipo = 'E';
  SELECT e.NumeroEntidad, e.Tipo AS TipoEntidad, e.RazonSocial, l.NumeroUbicacion, l.Descripcion, l.Domicilio, NULL AS CP, l.Ciudad,
         l.Estado, (SELECT CASE WHEN culture LIKE 'en%' THEN COALESCE(c.Name, c.Nombre) ELSE c.Nombre END FROM GT_CATALOGOS c
         WHERE c.IdCatalogo = l.IdPais) AS Pais, u.IdEntidad, u.IdUbicacion
  FROM ST_UbicacionesXDocumentoTransporte u JOIN GT_ENTIDADES e ON e.IdEntidad = u.IdEntidad LEFT JOIN GT_UBICACIONES l ON l.IdUbicacion = u.IdUbicacion
  WHERE u.IdDocumentoTransporte = IdDocumentoTransporte AND u.Tipo = 'R';
  SELECT e.NumeroEntidad, e.Tipo AS TipoEntidad, e.RazonSocial, l.NumeroUbicacion, l.Descripcion, l.Domicilio, NULL AS CP, l.Ciudad,
         l.Estado, (SELECT CASE WHEN culture LIKE 'en%' THEN COALESCE(c.Name, c.Nombre) ELSE c.Nombre END FROM GT_CATALOGOS c
         WHERE c.IdCatalogo = l.IdPais) AS Pais, d.IdEntidadFinal AS IdEntidad, d.IdUbicacionFinal AS IdUbicacion
  FROM ST_DocumentoTransporte d JOIN GT_ENTIDADES e ON e.IdEntidad = d.IdEntidadFinal LEFT JOIN GT_UBICACIONES l ON l.IdUbicacion = d.IdUbicacionFinal
  WHERE d.IdDocumentoTransporte = IdDocumentoTransporte AND d.IdUbicacionFinal IS NOT NULL;
END //

-- clsDocumentoTransporte.ConsultarFacturasXLigar: the invoices of the shippers' and receivers' entities that can be
-- loaded (none kept yet: empty, in the combo's columns); of the document's operation (txtIdTipoOperacion): supplier to
-- company (1 import, 3 national purchase) the purchase invoices, company to customer (2 export, 4 national sale) the sale
-- ones, a location change (5) both
CREATE OR REPLACE PROCEDURE ST_ConsultarFacturasXLigar(IN proveedores VARCHAR(2000), IN clientes VARCHAR(2000), IN TipoOperacion INT)
BEGIN
  SELECT f.IdFactura, f.NumeroFactura
  FROM Factura f
  WHERE f.Activo = 1
    AND ((f.Compra = 1 AND FIND_IN_SET(f.IdProveedor, proveedores) > 0) OR (f.Compra = 0 AND FIND_IN_SET(f.IdCliente, clientes) > 0))
    AND (TipoOperacion IS NULL OR TipoOperacion NOT IN (1, 2, 3, 4) OR f.Compra = CASE WHEN TipoOperacion IN (1, 3) THEN 1 ELSE 0 END)
    AND EXISTS (SELECT 1 FROM FacturaDetalle fd WHERE fd.IdFactura = f.IdFactura
                AND fd.CantidadUMC > (SELECT COALESCE(SUM(l.Quantity), 0) FROM ST_PackingListDetail l WHERE l.IdDetalleFactura = fd.IdDetalleFactura))
  ORDER BY f.NumeroFactura;
END //

-- clsDocumentoTransporte.ConsultarDetalleFacturasParaPL (PackingList, an invoice picked to load): its lines with a
-- quantity still to load, in the columns of the form's invoice lines grid (what is loaded: the packing list lines of it);
-- DocumentoTransporte's also reads the part, and the line's release and max-min event (none: -1, NULL)
CREATE OR REPLACE PROCEDURE ST_ConsultarDetalleFacturasParaPL(IN IdFactura INT)
BEGIN
  SELECT fd.IdDetalleFactura, NULL AS Orden, p.NumeroParteCompania AS Parte, fd.CantidadUMC AS CantidadFacturada,
         u.Nombre AS UMC, COALESCE(x.Embarcada, 0) AS CantidadEmbarcada, fd.CantidadUMC - COALESCE(x.Embarcada, 0) AS CantidadPorEmbarcar,
         pt.Description AS Empaque, NULL AS CantXEmpaque, fd.Bulks AS Empaques, fd.IdUMC AS IdUMP, fd.Descripcion,
         fd.IdFactura, fd.CantidadUMC - COALESCE(x.Embarcada, 0) AS CantidadUMP, fd.CantidadUMC * fd.PrecioUnitario AS CostoTotal,
         fd.PrecioUnitario, fd.NetWeight AS PesoNeto, fd.TotalWeight AS PesoBruto, NULL AS IdZona,
         CASE WHEN fd.CantidadUMC > 0 THEN fd.TotalWeight / fd.CantidadUMC ELSE 0 END AS PesoUnitario,
         fd.IdUMC, fd.TotalWeight AS GrossWeight, NULL AS TareaEquipo, NULL AS PesoBrutoEquipo, NULL AS VolumenEquipo,
         fd.IdParte, -1 AS IdRelease, NULL AS IdMaxMinEvent
  FROM FacturaDetalle fd
  LEFT JOIN Parte p ON p.IdParte = fd.IdParte
  LEFT JOIN GT_CATALOGOS u ON u.IdCatalogo = fd.IdUMC
  LEFT JOIN PackageType pt ON pt.IdPackageType = fd.IdPackageType AND pt.Culture = 'es-MX'
  LEFT JOIN (SELECT l.IdDetalleFactura, SUM(l.Quantity) AS Embarcada FROM ST_PackingListDetail l GROUP BY l.IdDetalleFactura) x
    ON x.IdDetalleFactura = fd.IdDetalleFactura
  WHERE fd.IdFactura = IdFactura AND fd.CantidadUMC > COALESCE(x.Embarcada, 0)
  ORDER BY fd.Item;
END //

-- clsDocumentoTransporte.ConsultarUbicacionesXRuta (PackingList, once its route is picked): the locations the
-- merchandise can be delivered to, of the entities given ("IdEntidad," list: the shippers' and the final location's),
-- where the route reaches: its final destination or a port it goes through (ST_ViasXRutaLogistica), by the port's city
-- (its id or name) or the postal code the route gives for it
CREATE OR REPLACE PROCEDURE ST_ConsultarUbicacionesXRuta(IN entidades VARCHAR(2000), IN IdRuta INT)
BEGIN
  SELECT u.IdUbicacion, CONCAT(u.NumeroUbicacion, ' - ', COALESCE(u.Descripcion, '')) AS Descripcion
  FROM GT_UBICACIONES u
  WHERE FIND_IN_SET(u.IdEntidad, entidades) > 0 AND COALESCE(u.Activo, 1) = 1
    AND (IdRuta IS NULL OR IdRuta <= 0 OR EXISTS (
         SELECT 1 FROM (SELECT r.IdDestinoFinal AS IdPort, r.CPDestinoFinal AS CP FROM ST_RutaLogistica r WHERE r.IdRutaLogistica = IdRuta
                        UNION ALL SELECT v.IdPuerto, v.CP FROM ST_ViasXRutaLogistica v WHERE v.IdRutaLogistica = IdRuta) x
         LEFT JOIN ST_Port p ON p.IdPort = x.IdPort
         WHERE (p.IdCity IS NOT NULL AND p.IdCity = u.IdCiudad) OR (NULLIF(p.City, '') IS NOT NULL AND p.City = u.Ciudad)
            OR (NULLIF(x.CP, '') IS NOT NULL AND x.CP = u.CP)))
  ORDER BY u.NumeroUbicacion;
END //

-- clsRutasLogisticas.ConsultarTiempoMaximoXRuta (PackingList and DocumentoTransporte, the route's step: the ETA): the
-- longest transit time in hours (HorasTransito) of the route's freight rate tables (of the document's carrier when it
-- has one; TiempoTransito in days D, weeks S or hours), else the route's own transit time
CREATE OR REPLACE PROCEDURE ST_ConsultarTiempoMaximoXRuta(IN IdRuta INT, IN IdDocumentoTransporte INT)
BEGIN
  SELECT COALESCE((SELECT MAX(t.TiempoTransito * CASE t.UMTiempo WHEN 'D' THEN 24 WHEN 'S' THEN 168 ELSE 1 END)
                   FROM GT_Tabulador t
                   WHERE t.IdRutaLogistica = r.IdRutaLogistica AND t.Activo = 1
                     AND (IdDocumentoTransporte IS NULL OR t.IdProveedorTransporte = COALESCE((SELECT d.IdTransportista FROM ST_DocumentoTransporte d
                          WHERE d.IdDocumentoTransporte = IdDocumentoTransporte), t.IdProveedorTransporte))),
                  r.TransitTime) AS HorasTransito
  FROM ST_RutaLogistica r WHERE r.IdRutaLogistica = IdRuta;
END //

-- clsDocumentoTransporte.CalcularFecha (PackingList, the ETA from the departure): a date ("yyyyMMdd HH:mm") plus an
-- interval (TipoIntervalo H hours, D days, M minutes) and a time difference in hours
CREATE OR REPLACE PROCEDURE GT_CalcularFecha(IN TipoIntervalo VARCHAR(2), IN Intervalo FLOAT, IN FechaIni VARCHAR(30), IN DifereciaHorario INT)
BEGIN
  SELECT DATE_ADD(STR_TO_DATE(FechaIni, '%Y%m%d %H:%i'),
                  INTERVAL ROUND(COALESCE(Intervalo, 0) * CASE TipoIntervalo WHEN 'D' THEN 1440 WHEN 'M' THEN 1 ELSE 60 END
                                 + COALESCE(DifereciaHorario, 0) * 60) MINUTE) AS Fecha;
END //

-- clsNotificaciones.ConsultarBitacoraNotificaciones (PackingList, an invoice linked to an equipment): the notifications
-- logged for the invoice (MensajeCorreo, modules FC purchase and FV sale invoice, as EnviarNotificacionFactura logs them)
CREATE OR REPLACE PROCEDURE GT_ConsultarBitacoraNotificaciones(IN idFactura INT)
BEGIN
  SELECT m.IdMensajeCorreo, m.Modulo, m.IdDocumento, m.Fecha
  FROM MensajeCorreo m WHERE m.Modulo IN ('FC', 'FV') AND m.IdDocumento = CAST(idFactura AS CHAR)
  ORDER BY m.IdMensajeCorreo;
END //

-- clsNotificaciones.AplicarBitacoraNotificaciones (every page and BLL that sends a notification: DT transport document,
-- FC/FV invoice, CR cargo release, RU/RW reception, PP pre-pedimento, CI instruction letter, CO certificate of origin,
-- CU user, releases and max-min events): logs the notification sent "en la tabla MensajeCorreo" (DocumentoTransporte's
-- own words): the module, the document (its id as text; a user's login for CU), who sent it, the sender's address, the
-- subject, the mail server's answer and the recipients (a comma list), with the time
CREATE OR REPLACE PROCEDURE GT_AplicarBitacoraNotificaciones(IN modulo VARCHAR(10), IN idDocumento VARCHAR(50), IN login VARCHAR(50),
  IN remitente VARCHAR(200), IN asunto VARCHAR(500), IN resultado VARCHAR(4000), IN destinatarios VARCHAR(4000))
BEGIN
  INSERT INTO MensajeCorreo (Modulo, IdDocumento, Login, Remitente, Asunto, Resultado, Destinatarios, Fecha)
  VALUES (modulo, idDocumento, login, remitente, asunto, resultado, destinatarios, NOW());
END //

-- clsFacturas.Consultar / ConsultarFacturaXId (PackingList and DocumentoTransporte, an invoice linked to an equipment:
-- whether it is a purchase, Compra; OldFacturas' search grid): the invoices by the filters given (NULL: any); Compra
-- '1' (or 'Compra', 'C') purchases, '0' (or 'Venta') sales. Each with the columns OldFacturas' grid keeps: its supplier
-- (a purchase) or customer (a sale) as IdProveedor with name and number, currency and incoterm (CatCurrency, CatIncoterm,
-- or the catalogue entry the old form picks them from), value, freight and others, total, where it is sent (the
-- location, its entity and the entity's type), bank, payment terms, dollar value, notes, buyer, type, carrier and the
-- supplier's or customer's location, the incoterm's place; as IdCliente a purchase's customer (the company where it holds none, as
-- ST_AplicaFactura saves a purchase) and a sale's company.
CREATE OR REPLACE PROCEDURE ST_ConsultarFacturas(IN IdFactura INT, IN IdProveedor INT, IN IdCompania INT, IN NumeroFactura VARCHAR(50),
  IN FechaFactura VARCHAR(30), IN IdIncoterm INT, IN IdUbicacionEnviara INT, IN IdCondicionesPago INT, IN IdMoneda INT,
  IN TipoCambio FLOAT, IN FactorMoneda FLOAT, IN IdBanco INT, IN Login VARCHAR(50), IN FleteOtros FLOAT, IN Activo TINYINT,
  IN Compra VARCHAR(10), IN culture VARCHAR(10), IN NumeroParte VARCHAR(50), IN NumeroOrden VARCHAR(50))
BEGIN
  SELECT f.IdFactura, f.NumeroFactura, f.IdCompania,
         CASE WHEN f.Compra = 1 THEN f.IdProveedor ELSE f.IdCliente END AS IdProveedor, e.RazonSocial AS Proveedor,
         e.NumeroEntidad AS NumeroProveedor, CASE WHEN f.Compra = 1 THEN COALESCE(f.IdCliente, f.IdCompania) ELSE f.IdCompania END AS IdCliente, f.FechaFactura, f.IdMoneda, COALESCE(m.CodigoISO3, IF(culture LIKE 'en%', COALESCE(gm.Name, gm.Nombre), gm.Nombre)) AS Moneda,
         f.IdIncoterm, COALESCE(i.Name, IF(culture LIKE 'en%', COALESCE(gi.Name, gi.Nombre), gi.Nombre)) AS Incoterm, f.Subtotal AS ValorFactura, f.Fletes AS FleteOtros,
         f.Total AS ValorTotal, f.IdUbicacion AS IdUbicacionEnviara, f.IdBanco, f.IdFormaPago AS IdCondicionesPago, f.TipoCambio,
         f.FactorMoneda, f.ValorDolar, f.Observaciones, d.Tipo AS IdTipoEntidad, u.IdEntidad, f.Login, f.Tipo, f.IdTransportista,
         CASE WHEN f.Compra = 1 THEN f.IdUbicacionProveedor ELSE f.IdUbicacionCliente END AS IdUbicacionProveedor, f.Compra, f.Activo,
         f.IdLugarIncoterm
  FROM Factura f
    LEFT JOIN GT_ENTIDADES e ON e.IdEntidad = CASE WHEN f.Compra = 1 THEN f.IdProveedor ELSE f.IdCliente END
    LEFT JOIN CatCurrency m ON m.IdCatalog = f.IdMoneda
    LEFT JOIN CatIncoterm i ON i.IdCatalog = f.IdIncoterm
    LEFT JOIN GT_CATALOGOS gm ON gm.IdCatalogo = f.IdMoneda AND m.IdCatalog IS NULL
    LEFT JOIN GT_CATALOGOS gi ON gi.IdCatalogo = f.IdIncoterm AND i.IdCatalog IS NULL
    LEFT JOIN GT_UBICACIONES u ON u.IdUbicacion = f.IdUbicacion
    LEFT JOIN GT_ENTIDADES d ON d.IdEntidad = u.IdEntidad
  WHERE (IdFactura IS NULL OR f.IdFactura = IdFactura)
    AND (IdProveedor IS NULL OR CASE WHEN f.Compra = 1 THEN f.IdProveedor ELSE f.IdCliente END = IdProveedor)
    AND (IdCompania IS NULL OR f.IdCompania = IdCompania)
    AND (NumeroFactura IS NULL OR f.NumeroFactura LIKE NumeroFactura)
    AND (IdMoneda IS NULL OR f.IdMoneda = IdMoneda)
    AND (Activo IS NULL OR f.Activo = Activo)
    AND (Compra IS NULL OR Compra = '' OR f.Compra = CASE WHEN Compra IN ('1', 'Compra', 'C') THEN 1 ELSE 0 END)
    AND (NumeroParte IS NULL OR EXISTS (SELECT 1 FROM FacturaDetalle fd JOIN Parte p ON p.IdParte = fd.IdParte
                                        WHERE fd.IdFactura = f.IdFactura AND p.NumeroParteCompania LIKE CONCAT(NumeroParte, '%')))
    AND (FechaFactura IS NULL OR DATE(f.FechaFactura) = STR_TO_DATE(FechaFactura, '%Y%m%d'))
    AND (IdIncoterm IS NULL OR f.IdIncoterm = IdIncoterm) AND (IdUbicacionEnviara IS NULL OR f.IdUbicacion = IdUbicacionEnviara)
    AND (IdCondicionesPago IS NULL OR f.IdFormaPago = IdCondicionesPago) AND (IdBanco IS NULL OR f.IdBanco = IdBanco)
    AND (TipoCambio IS NULL OR ABS(f.TipoCambio - TipoCambio) < 0.0001) AND (FactorMoneda IS NULL OR ABS(f.FactorMoneda - FactorMoneda) < 0.0001)
    AND (FleteOtros IS NULL OR ABS(f.Fletes - FleteOtros) < 0.0001) AND (Login IS NULL OR f.Login = Login)
    AND (NumeroOrden IS NULL OR EXISTS (SELECT 1 FROM ST_OrdenCompra o WHERE o.NumeroOrden LIKE CONCAT(NumeroOrden, '%') AND (o.IdOrden = f.IdOrden
         OR o.IdOrden IN (SELECT od.IdOrden FROM FacturaDetalle fd JOIN ST_FacturaXOrdenCompra x ON x.IdDetalleFactura = fd.IdDetalleFactura
                          JOIN ST_PartesXOrdenCompra od ON od.IdPartesXOrdenCompra = x.IdPartesXOrdenCompra WHERE fd.IdFactura = f.IdFactura))))
  ORDER BY f.NumeroFactura;
END //

-- clsDocumentoTransporte.InsertarDetallePackingList (PackingList's and DocumentoTransporte's "link to equipment"): a line
-- of the equipment for an invoice line; its part comes from the invoice line, its quantity is the quantity typed to ship
-- (cantidadUMC), all of it still without package; the line keeps what else it is given: package type, unit of measure,
-- quantity, total value, delivery location, quantity per package, gross weight, order line, origin location, unit
-- weight, commercial unit, the part's height, width and length, release line, max/min event and unpack location (a -1
-- id as none). CantidadEmpaques and PesoNeto (both callers pass 0) and idDetallePrepedimento (never given a value) are
-- not kept. The new line's id
CREATE OR REPLACE PROCEDURE ST_InsertarDetallePackingList(IN IdPackingList INT, IN IdDetalleFactura INT, IN IdTipoEmpaque INT,
  IN IdUnidadMedida INT, IN IdParte INT, IN Cantidad FLOAT, IN PrecioTotal FLOAT, IN IdUbicacion INT, IN CantidadEmpaques INT,
  IN CantidadXEmpaque FLOAT, IN PesoNeto FLOAT, IN PesoBruto FLOAT, IN idDetalleOrden INT, IN idDetallePrepedimento INT,
  IN IdUbicacionOrigen INT, IN PesoUnitario FLOAT, IN idUMC INT, IN cantidadUMC FLOAT, IN cantidadSinEmpaque FLOAT,
  IN altoParte FLOAT, IN anchoParte FLOAT, IN largoParte FLOAT, IN IdReleaseDetail INT, IN idMaxMinEvent INT, IN idLocationUnpack INT)
BEGIN
  INSERT INTO ST_PackingListDetail (IdPackingList, IdDetalleFactura, IdPart, Quantity, QtyWhitoutPackage, IdPackageType, IdMeasureUnit,
    Cantidad, TotalValue, IdLocation, CantidadXEmpaque, GrossWeight, IdOrderDetail, IdOriginLocation, UnitWeight, IdCUM, Height, Width,
    Length, IdReleaseDetail, IdMaxMinEvent, IdLocationUnpack)
  SELECT IdPackingList, fd.IdDetalleFactura, fd.IdParte, cantidadUMC, cantidadSinEmpaque, NULLIF(IdTipoEmpaque, -1),
         NULLIF(IdUnidadMedida, -1), Cantidad, PrecioTotal, NULLIF(IdUbicacion, -1), CantidadXEmpaque, PesoBruto,
         NULLIF(idDetalleOrden, -1), NULLIF(IdUbicacionOrigen, -1), PesoUnitario, NULLIF(idUMC, -1), altoParte, anchoParte,
         largoParte, NULLIF(IdReleaseDetail, -1), NULLIF(idMaxMinEvent, -1), NULLIF(idLocationUnpack, -1)
  FROM FacturaDetalle fd WHERE fd.IdDetalleFactura = IdDetalleFactura;
  SELECT LAST_INSERT_ID();
END //

-- clsDocumentoTransporte.ConsultarCargosXDocumento (PackingList's extra charges grid): the document's active charges
-- (ST_CargoExtraDocumento) in the columns of the grid's new row (PackingList's btnNuevoCargo): the service's name
-- (CatServiceLanguage, as GT_ConsultarServicios) and the payment type's (ST_FreightType: P prepaid, C collect) in the
-- culture, the currency's code, the equipment; the quoted total (MontoOriginal by OriginalQuantity) and what the charge
-- exceeds it by; Perfil (the user's type, PackingList's tipoPago(): C or P, none for the others) leaves out the charges
-- of the equipment paid by the other side (equipment of no payment type show to everyone)
CREATE OR REPLACE PROCEDURE ST_ConsultarCargosXDocumento(IN IdDocumento INT, IN culture VARCHAR(10), IN Perfil CHAR(1))
BEGIN
  SELECT c.IdCargoExtraDocumento AS IdCargoXDocumento, COALESCE(c.IdServicio, -1) AS IdCargoExtra, COALESCE(c.IdMoneda, -1) AS IdMoneda,
         c.Monto, NULL AS Fecha,
         COALESCE((SELECT sl.Name FROM CatServiceLanguage sl WHERE sl.IdService = s.IdService AND sl.Culture LIKE CONCAT(LEFT(culture, 2), '%')
                   AND sl.Name <> '' LIMIT 1), s.Name) AS TipoCargo,
         m.Codigo AS Moneda, COALESCE(c.TipoPago, '') AS TipoPago,
         CASE WHEN culture LIKE 'en%' THEN ft.Description ELSE ft.Descripcion END AS TipoPago_, c.Total, pl.EquipmentNumber AS NumeroEquipo,
         COALESCE(c.IdAnexo, -1) AS IdAnexo, COALESCE(c.IdPackingList, -1) AS IdPackingList, COALESCE(c.Tipo, '') AS Tipo, c.MontoOriginal,
         CAST(c.MontoOriginal * c.OriginalQuantity AS DECIMAL(18,4)) AS EstimatedTotal,
         CAST(c.Total - c.MontoOriginal * c.OriginalQuantity AS DECIMAL(18,4)) AS TotalDifference
  FROM ST_CargoExtraDocumento c
  LEFT JOIN ST_PackingList pl ON pl.IdPackingList = c.IdPackingList
  LEFT JOIN CatService s ON s.IdService = c.IdServicio
  LEFT JOIN GT_CATALOGOS m ON m.IdCatalogo = c.IdMoneda
  LEFT JOIN ST_FreightType ft ON ft.IdFreightType = CASE COALESCE(pl.TipoPago, c.TipoPago) WHEN 'P' THEN 1 WHEN 'C' THEN 2 END
  WHERE c.IdDocumentoTransporte = IdDocumento AND c.Activo = 1
    AND (NULLIF(Perfil, '') IS NULL OR pl.TipoPago IS NULL OR pl.TipoPago = Perfil)
  ORDER BY c.IdCargoExtraDocumento;
END //

-- clsDocumentoTransporte.ConsultarDocumentoTransporteRutaAceptada
CREATE OR REPLACE PROCEDURE ST_ConsultarDocumentoTransporteRutaAceptada(IN IdDocumentoTransporte INT)
BEGIN
  SELECT COALESCE(d.RutaAceptada, 0) AS RutaAceptada FROM ST_DocumentoTransporte d WHERE d.IdDocumentoTransporte = IdDocumentoTransporte;
END //
-- clsDocumentoTransporte.IsTransportDocumentRelatedToSCMInvoice (PackingList hides "create SCM invoice" when one bills it):
-- the service invoice lines that bill the document (RelFacturaDetalleServicioDocumento, module 11: IdTipoDocumento 3 a BL)
CREATE OR REPLACE PROCEDURE ST_ConsultarRelDetalleFacturaServicioDocumento(IN idDocumentoTransporte INT)
BEGIN
  SELECT r.IdDetalleServicio AS IdDetalleFactura FROM RelFacturaDetalleServicioDocumento r
  WHERE r.IdTipoDocumento = 3 AND r.IdDocumento = idDocumentoTransporte;
END //
DELIMITER ;

-- The packages a reception took in (RelReceptionPackageContentDAL: a package group's content received, what of it came and
-- the difference) that a LORMETO (Pop_AddLORMETOWhitPackage) justifies
CREATE TABLE IF NOT EXISTS ST_RelReceptionPackageContent (
  IdRelReceptionPackageContent INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdReception INT NOT NULL,
  IdBLPackage INT NOT NULL,
  IdPackageContent INT NOT NULL,
  IdYMSLocation INT NULL,
  InEquipment TINYINT(1) NOT NULL DEFAULT 1,
  ReceivedQuantity DECIMAL(18,5) NOT NULL DEFAULT 0,
  Difference DECIMAL(18,5) NOT NULL DEFAULT 0,
  JustifiedQuantity DECIMAL(18,5) NOT NULL DEFAULT 0,
  IdStorehouse INT NULL
);
INSERT IGNORE INTO ST_RelReceptionPackageContent (IdRelReceptionPackageContent, IdReception, IdBLPackage, IdPackageContent,
  ReceivedQuantity, Difference) VALUES (9001, 9001, 9001, 9001, 8, 2), (9002, 9001, 9002, 9002, 5, 0);
-- A LORMETO (DRMDAL): merchandise of a package (or one serial number of it) that a reception found missing, over or damaged,
-- its reason (domain 11402), the quantity justified and whether it waits to be sent again
CREATE TABLE IF NOT EXISTS ST_LORMETO (
  IdLORMETO INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdRelReceptionPackageContent INT NULL,
  IdReceptionDetail INT NULL,
  IdPackageIdentifier INT NULL,
  IdPackingListDetail INT NULL,
  IdSerialNumber INT NULL,
  IdCatLORMETOConcept INT NULL,
  Quantity DECIMAL(18,5) NOT NULL DEFAULT 0,
  Difference DECIMAL(18,5) NOT NULL DEFAULT 0,
  Remarks VARCHAR(500) NULL,
  Forward TINYINT(1) NOT NULL DEFAULT 0
);
-- Package settings of the parts the seeded packing list carries (ST_PackageSettings, db/schema.sql): a box of 5 pieces of
-- MP-902 and of 10 of MP-901 from supplier PROV001 (Pop_PackingListSettings' packages, Pop_AddPackages)
INSERT IGNORE INTO ST_PackageSettings (IdPackageSetting, SettingNumber, IdSupplier, IdPart, IdPackageType, Total, IdUMC) VALUES
  (1401, 1, 9001, 902, 1, 5, 102), (1402, 1, 9001, 901, 1, 10, 102);
-- A package level's net and gross weights (PackageSettingsBLL.Insert works them out; Pop_AddPackingSettings' tree shows them)
-- and MP-902's unit weight (the first level of its package settings takes it)
ALTER TABLE ST_PackageSettings ADD COLUMN IF NOT EXISTS NetWeight DECIMAL(18,5) NULL, ADD COLUMN IF NOT EXISTS GrossWeight DECIMAL(18,5) NULL;
-- why a package setting was authorized or not (Pop_AddPackingSettings' comments: PackageSettingsDAL.AuthorizePackageSettings,
-- DeAuthorizePackageSettings)
ALTER TABLE ST_PackageSettings ADD COLUMN IF NOT EXISTS Motivo VARCHAR(500) NULL;
-- a setting's level (1 the part's own package, 2 the one holding those, ...), its prefix, SKU and the dates it holds from and
-- to (Pop_AddPackingSettings)
ALTER TABLE ST_PackageSettings ADD COLUMN IF NOT EXISTS Level INT NOT NULL DEFAULT 1, ADD COLUMN IF NOT EXISTS Prefix VARCHAR(50) NULL,
  ADD COLUMN IF NOT EXISTS SKU VARCHAR(50) NULL, ADD COLUMN IF NOT EXISTS InitialDate DATETIME NULL, ADD COLUMN IF NOT EXISTS EndDate DATETIME NULL;
UPDATE Parte SET Peso = 0.25 WHERE IdParte = 902 AND Peso IS NULL;
-- A packing list's totals (PackingListBLL.UpdateTotals) and the invoice and order each package content comes from
-- (RelPackageContentInvoiceOrderDAL)
ALTER TABLE ST_PackingList ADD COLUMN IF NOT EXISTS TotalWeight DECIMAL(18,4) NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS TotalVolume DECIMAL(18,4) NOT NULL DEFAULT 0;
CREATE TABLE IF NOT EXISTS ST_RelPackageContentInvoiceOrder (
  IdRelPackageContentInvoiceOrder INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdPackageContent INT NOT NULL,
  IdInvoice INT NULL,
  IdOrder INT NULL,
  IdRelease INT NULL
);
DELIMITER //
-- clsDocumentoTransporte.ActualizaFleteEstimado (PackingListBLL.UpdateTotals, after a packing list's packages change): the
-- estimated freight of the equipment from its route's rates; no freight rates are kept for an equipment: nothing to change
CREATE OR REPLACE PROCEDURE ST_ActualizaFleteEstimado(IN idPackingList INT)
BEGIN
  SELECT idPackingList AS IdPackingList FROM DUAL WHERE 1 = 0;
END //
DELIMITER ;
-- A second equipment of the seeded documents with a line still to pack (5 pieces of MP-902), for packing by its settings
INSERT IGNORE INTO ST_PackingList (IdPackingList, IdCompany, IdTransportDocument, PackingListNumber, IdEquipmentType, EquipmentNumber)
VALUES (9003, 1, 9002, 'PL-9003', 10312, 'CAJA-53-003');
INSERT IGNORE INTO ST_PackingListDetail (IdPackingListDetail, IdPackingList, IdDetalleFactura, IdPart, Quantity, QtyWhitoutPackage)
VALUES (9003, 9003, 1912, 902, 5, 5);
-- A reception line of the seeded packing list PL-9001 for Pag_AddLORMETO (a reception's popup, opened by
-- Pag_WMSReception as Pop_AddLORMETO.aspx?IdReceptionDetail=1401&lormeto=1): reception REC-9001 (db/seed.sql) took 13
-- of the 15 pieces of MP-901 of line 9001, 2 missing to justify, all 13 put away (its storage row 2701 at PLANTA01,
-- db/modules/27-services.sql), none left without storage. (ReceptionDetail: in schema.sql)
INSERT IGNORE INTO ReceptionDetail (IdReceptionDetail, IdReception, IdPackingListDetail, QuantityCUM, Difference, QuantityWithoutStorage)
VALUES (1401, 9001, 9001, 13, -2, 0);
-- What a reception line's LORMETOs justify of its difference (DRMBLL.Insert adds each LORMETO's quantity and checks it
-- against the difference; Pag_AddLORMETO shows it; ReceptionDetailBLL.Select marks the line complete when they match)
ALTER TABLE ReceptionDetail ADD COLUMN IF NOT EXISTS JustifiedQuantity DECIMAL(18,4) NOT NULL DEFAULT 0;
-- The seeded document BL-9001 has a route and a final location (db/modules/11-invoices.sql) but no final entity: the final
-- location's entity, so that PackingList.aspx?IdDocumentoTransporte=9001 shows its final location with its route
UPDATE ST_DocumentoTransporte d JOIN GT_UBICACIONES u ON u.IdUbicacion = d.IdUbicacionFinal SET d.IdEntidadFinal = u.IdEntidad
WHERE d.IdDocumentoTransporte = 9001 AND d.IdEntidadFinal IS NULL;
DELIMITER //
-- clsDocumentoTransporte.Consultar by fields (the transport document searches' "by fields", and their first search when an
-- invoice or a cargo release opens them): the company's documents of the transport type, entity (a shipper or receiver of
-- it), carrier, route origin and destination port, part or invoice (number, series and date: one invoice) of a packing list
-- line, equipment type, operation, departure and ETA range (text dates: yyyy-mm-dd, yyyymmdd or the user's culture's),
-- arriving today, in transit (1: a line not received or none) or received (2), active or not; in the columns and result
-- sets of the search by number; the order (of a packing list line, of its invoice line: ST_FacturaXOrdenCompra, or of
-- its invoice), the release (of the line's order line) and the release reference (the invoice line's ReleaseNumber, as
-- Documents.asmx GetReleaseReferenceList offers it); scmRelated (ConsultarDocumentoTransporteFactura, the transport
-- documents by invoice, also the new SCM invoice from BLs): the invoice (number, series, date) is also the active SCM
-- invoice whose service lines bill the document (RelFacturaDetalleServicioDocumento, type 3 BL).
CREATE OR REPLACE PROCEDURE ST_ConsultarDocumentosTransporte(IN IdTipoTransporte INT, IN IdEmbarcador INT, IN IdReceptor INT,
  IN IdTransportista INT, IN IdOrigen INT, IN IdDestino INT, IN Parte VARCHAR(100), IN ArribanHoy TINYINT, IN Estatus INT,
  IN culture VARCHAR(10), IN IdEquipo INT, IN TipoOperacion INT, IN Factura VARCHAR(100), IN Activo TINYINT, IN IdCarrier INT,
  IN idCompania INT, IN Orden VARCHAR(100), IN FechaSalidaIni VARCHAR(30), IN FechaSalidaFin VARCHAR(30),
  IN FechaETAIni VARCHAR(30), IN FechaETAFin VARCHAR(30), IN `Release` VARCHAR(100), IN scmRelated TINYINT,
  IN Serie VARCHAR(50), IN invoiceDate DATETIME, IN ReleaseReference VARCHAR(100))
BEGIN
  DECLARE fmt VARCHAR(10) DEFAULT CASE WHEN culture LIKE 'en%' THEN '%m/%d/%Y' ELSE '%d/%m/%Y' END;
  DECLARE salIni DATE DEFAULT COALESCE(STR_TO_DATE(NULLIF(FechaSalidaIni, ''), '%Y-%m-%d'), IF(FechaSalidaIni REGEXP '^[0-9]{8}$', STR_TO_DATE(FechaSalidaIni, '%Y%m%d'), NULL), STR_TO_DATE(NULLIF(FechaSalidaIni, ''), fmt));
  DECLARE salFin DATE DEFAULT COALESCE(STR_TO_DATE(NULLIF(FechaSalidaFin, ''), '%Y-%m-%d'), IF(FechaSalidaFin REGEXP '^[0-9]{8}$', STR_TO_DATE(FechaSalidaFin, '%Y%m%d'), NULL), STR_TO_DATE(NULLIF(FechaSalidaFin, ''), fmt));
  DECLARE etaIni DATE DEFAULT COALESCE(STR_TO_DATE(NULLIF(FechaETAIni, ''), '%Y-%m-%d'), IF(FechaETAIni REGEXP '^[0-9]{8}$', STR_TO_DATE(FechaETAIni, '%Y%m%d'), NULL), STR_TO_DATE(NULLIF(FechaETAIni, ''), fmt));
  DECLARE etaFin DATE DEFAULT COALESCE(STR_TO_DATE(NULLIF(FechaETAFin, ''), '%Y-%m-%d'), IF(FechaETAFin REGEXP '^[0-9]{8}$', STR_TO_DATE(FechaETAFin, '%Y%m%d'), NULL), STR_TO_DATE(NULLIF(FechaETAFin, ''), fmt));
  DROP TEMPORARY TABLE IF EXISTS tmpDocumentosTransporte;
  CREATE TEMPORARY TABLE tmpDocumentosTransporte (IdDocumentoTransporte INT PRIMARY KEY);
  INSERT INTO tmpDocumentosTransporte
  SELECT d.IdDocumentoTransporte FROM ST_DocumentoTransporte d
  LEFT JOIN ST_RutaLogistica r ON r.IdRutaLogistica = d.IdRutaLogistica
  WHERE d.IdCompania = idCompania AND d.Activo = COALESCE(Activo, 1)
    AND (IdTipoTransporte IS NULL OR COALESCE(d.IdTipoTransporte, (SELECT MIN(c.IdCatalogo) FROM GT_CATALOGOS c
         WHERE c.IdDominio = 3 AND c.Nombre = d.TipoTransporte)) = IdTipoTransporte)
    AND (IdTransportista IS NULL OR d.IdTransportista = IdTransportista)
    AND (IdCarrier IS NULL OR d.IdCarrier3 = IdCarrier)
    AND (TipoOperacion IS NULL OR d.TipoOperacion = TipoOperacion)
    AND (IdOrigen IS NULL OR r.IdOrigen = IdOrigen)
    AND (IdDestino IS NULL OR r.IdDestinoFinal = IdDestino)
    AND (IdEmbarcador IS NULL OR EXISTS (SELECT 1 FROM ST_UbicacionesXDocumentoTransporte u
         WHERE u.IdDocumentoTransporte = d.IdDocumentoTransporte AND u.IdEntidad = IdEmbarcador))
    AND (IdReceptor IS NULL OR EXISTS (SELECT 1 FROM ST_UbicacionesXDocumentoTransporte u
         WHERE u.IdDocumentoTransporte = d.IdDocumentoTransporte AND u.Tipo = 'R' AND u.IdEntidad = IdReceptor))
    AND (NULLIF(Parte, '') IS NULL OR EXISTS (SELECT 1 FROM ST_PackingList p JOIN ST_PackingListDetail l ON l.IdPackingList = p.IdPackingList
         JOIN Parte pa ON pa.IdParte = l.IdPart WHERE p.IdTransportDocument = d.IdDocumentoTransporte AND pa.NumeroParteCompania LIKE CONCAT('%', Parte, '%')))
    AND (NULLIF(Factura, '') IS NULL AND NULLIF(Serie, '') IS NULL AND invoiceDate IS NULL OR EXISTS (SELECT 1 FROM ST_PackingList p
         JOIN ST_PackingListDetail l ON l.IdPackingList = p.IdPackingList
         JOIN FacturaDetalle fd ON fd.IdDetalleFactura = l.IdDetalleFactura JOIN Factura f ON f.IdFactura = fd.IdFactura
         WHERE p.IdTransportDocument = d.IdDocumentoTransporte AND f.NumeroFactura LIKE CONCAT('%', COALESCE(Factura, ''), '%')
         AND (NULLIF(Serie, '') IS NULL OR f.Serie = Serie) AND (invoiceDate IS NULL OR DATE(f.FechaFactura) = DATE(invoiceDate)))
         OR COALESCE(scmRelated, 0) = 1 AND EXISTS (SELECT 1 FROM RelFacturaDetalleServicioDocumento rs
         JOIN InvoiceServiceDetail sd ON sd.IdInvoiceServiceDetail = rs.IdDetalleServicio JOIN Factura sf ON sf.IdFactura = sd.IdInvoice
         WHERE rs.IdTipoDocumento = 3 AND rs.IdDocumento = d.IdDocumentoTransporte AND rs.Activo = 1 AND sf.Activo = 1
         AND sf.NumeroFactura LIKE CONCAT('%', COALESCE(Factura, ''), '%') AND (NULLIF(Serie, '') IS NULL OR sf.Serie = Serie)
         AND (invoiceDate IS NULL OR DATE(sf.FechaFactura) = DATE(invoiceDate))))
    AND (IdEquipo IS NULL OR EXISTS (SELECT 1 FROM ST_PackingList p WHERE p.IdTransportDocument = d.IdDocumentoTransporte
         AND p.Active = 1 AND p.IdEquipmentType = IdEquipo))
    AND (NULLIF(Orden, '') IS NULL OR EXISTS (SELECT 1 FROM ST_PackingList p JOIN ST_PackingListDetail l ON l.IdPackingList = p.IdPackingList
         LEFT JOIN FacturaDetalle fd ON fd.IdDetalleFactura = l.IdDetalleFactura LEFT JOIN Factura f ON f.IdFactura = fd.IdFactura
         LEFT JOIN ST_PartesXOrdenCompra od ON od.IdPartesXOrdenCompra = l.IdOrderDetail
         LEFT JOIN ST_FacturaXOrdenCompra x ON x.IdDetalleFactura = l.IdDetalleFactura
         LEFT JOIN ST_PartesXOrdenCompra xd ON xd.IdPartesXOrdenCompra = x.IdPartesXOrdenCompra
         JOIN ST_OrdenCompra o ON o.IdOrden IN (od.IdOrden, xd.IdOrden, f.IdOrden)
         WHERE p.IdTransportDocument = d.IdDocumentoTransporte AND o.NumeroOrden LIKE CONCAT('%', Orden, '%')))
    AND (NULLIF(`Release`, '') IS NULL OR EXISTS (SELECT 1 FROM ST_PackingList p JOIN ST_PackingListDetail l ON l.IdPackingList = p.IdPackingList
         JOIN ST_Release rl ON rl.IdOrderDetail = l.IdOrderDetail
         WHERE p.IdTransportDocument = d.IdDocumentoTransporte AND rl.Number LIKE CONCAT('%', `Release`, '%')))
    AND (NULLIF(ReleaseReference, '') IS NULL OR EXISTS (SELECT 1 FROM ST_PackingList p JOIN ST_PackingListDetail l ON l.IdPackingList = p.IdPackingList
         JOIN FacturaDetalle fd ON fd.IdDetalleFactura = l.IdDetalleFactura
         WHERE p.IdTransportDocument = d.IdDocumentoTransporte AND fd.ReleaseNumber LIKE CONCAT('%', ReleaseReference, '%')))
    AND (salIni IS NULL OR DATE(d.FechaSalida) >= salIni) AND (salFin IS NULL OR DATE(d.FechaSalida) <= salFin)
    AND (etaIni IS NULL OR DATE(d.FechaETA) >= etaIni) AND (etaFin IS NULL OR DATE(d.FechaETA) <= etaFin)
    AND (COALESCE(ArribanHoy, 0) = 0 OR DATE(d.FechaETA) = CURDATE())
    AND (Estatus IS NULL
         OR (Estatus = 1 AND NOT EXISTS (SELECT 1 FROM ST_PackingList p JOIN ST_PackingListDetail l ON l.IdPackingList = p.IdPackingList
             WHERE p.IdTransportDocument = d.IdDocumentoTransporte AND l.Recibida = 1))
         OR (Estatus = 2 AND EXISTS (SELECT 1 FROM ST_PackingList p JOIN ST_PackingListDetail l ON l.IdPackingList = p.IdPackingList
             WHERE p.IdTransportDocument = d.IdDocumentoTransporte AND l.Recibida = 1)));
  CALL ST_ConsultarDocumentosTransporteGrid(0, culture);
  SELECT u.IdDocumentoTransporte, e.RazonSocial AS Embarcador
  FROM tmpDocumentosTransporte x JOIN ST_UbicacionesXDocumentoTransporte u ON u.IdDocumentoTransporte = x.IdDocumentoTransporte
  JOIN GT_ENTIDADES e ON e.IdEntidad = u.IdEntidad WHERE u.Tipo = 'E';
  SELECT u.IdDocumentoTransporte, e.RazonSocial AS Receptor
  FROM tmpDocumentosTransporte x JOIN ST_UbicacionesXDocumentoTransporte u ON u.IdDocumentoTransporte = x.IdDocumentoTransporte
  JOIN GT_ENTIDADES e ON e.IdEntidad = u.IdEntidad WHERE u.Tipo = 'R';
  DROP TEMPORARY TABLE IF EXISTS tmpDocumentosTransporte;
END //
DELIMITER ;
DELIMITER //
-- clsDocumentoTransporte.ConsultarPlantillas (ConsultarDocumentoTransporte's and ConsultarPackingList's templates search,
-- txtAreaVisible 3): the company's documents by the same filters as the search by fields (ST_ConsultarDocumentosTransporte),
-- in the grid's columns and the columns a template is told by (transport type, route's ports, final location, carrier,
-- its number, shipper; the caller keeps the first of each run of equal ones), then their shippers and receivers
CREATE OR REPLACE PROCEDURE ST_ConsultarPlantillasDocumentosTransporte(IN IdTipoTransporte INT, IN IdEmbarcador INT,
  IN IdReceptor INT, IN IdTransportista INT, IN IdOrigen INT, IN IdDestino INT, IN Parte VARCHAR(100), IN ArribanHoy TINYINT,
  IN Estatus INT, IN culture VARCHAR(10), IN IdEquipo INT, IN TipoOperacion INT, IN Factura VARCHAR(100), IN Activo TINYINT,
  IN IdCarrier INT, IN idCompania INT, IN Orden VARCHAR(100), IN FechaSalidaIni VARCHAR(30), IN FechaSalidaFin VARCHAR(30),
  IN FechaETAIni VARCHAR(30), IN FechaETAFin VARCHAR(30), IN `Release` VARCHAR(100))
BEGIN
  DECLARE fmt VARCHAR(10) DEFAULT CASE WHEN culture LIKE 'en%' THEN '%m/%d/%Y' ELSE '%d/%m/%Y' END;
  DECLARE salIni DATE DEFAULT COALESCE(STR_TO_DATE(NULLIF(FechaSalidaIni, ''), '%Y-%m-%d'), IF(FechaSalidaIni REGEXP '^[0-9]{8}$', STR_TO_DATE(FechaSalidaIni, '%Y%m%d'), NULL), STR_TO_DATE(NULLIF(FechaSalidaIni, ''), fmt));
  DECLARE salFin DATE DEFAULT COALESCE(STR_TO_DATE(NULLIF(FechaSalidaFin, ''), '%Y-%m-%d'), IF(FechaSalidaFin REGEXP '^[0-9]{8}$', STR_TO_DATE(FechaSalidaFin, '%Y%m%d'), NULL), STR_TO_DATE(NULLIF(FechaSalidaFin, ''), fmt));
  DECLARE etaIni DATE DEFAULT COALESCE(STR_TO_DATE(NULLIF(FechaETAIni, ''), '%Y-%m-%d'), IF(FechaETAIni REGEXP '^[0-9]{8}$', STR_TO_DATE(FechaETAIni, '%Y%m%d'), NULL), STR_TO_DATE(NULLIF(FechaETAIni, ''), fmt));
  DECLARE etaFin DATE DEFAULT COALESCE(STR_TO_DATE(NULLIF(FechaETAFin, ''), '%Y-%m-%d'), IF(FechaETAFin REGEXP '^[0-9]{8}$', STR_TO_DATE(FechaETAFin, '%Y%m%d'), NULL), STR_TO_DATE(NULLIF(FechaETAFin, ''), fmt));
  DROP TEMPORARY TABLE IF EXISTS tmpPlantillas;
  CREATE TEMPORARY TABLE tmpPlantillas AS
  SELECT d.IdDocumentoTransporte, CONCAT(d.IdDocumentoTransporte, '&IdTipoTransporte=', COALESCE(d.IdTipoTransporte, 3)) AS Liga,
         d.TipoTransporte, d.Guia1,
         (SELECT MIN(u.IdEntidad) FROM ST_UbicacionesXDocumentoTransporte u WHERE u.IdDocumentoTransporte = d.IdDocumentoTransporte
          AND u.Tipo = 'E') AS IdEmbarcador,
         (SELECT GROUP_CONCAT(e.RazonSocial) FROM ST_UbicacionesXDocumentoTransporte u JOIN GT_ENTIDADES e ON e.IdEntidad = u.IdEntidad
          WHERE u.IdDocumentoTransporte = d.IdDocumentoTransporte AND u.Tipo = 'E') AS Embarcador, NULL AS Operacion,
         DATE_FORMAT(d.FechaSalida, IF(culture LIKE 'en%', '%m/%d/%Y', '%d/%m/%Y')) AS FechaSalida, t.RazonSocial AS Transportista, t.RazonSocial AS ProveedorTransporte,
         t.NumeroEntidad AS Carrier, o.Name AS Origen, ds.Name AS Destino, DATE_FORMAT(d.FechaETA, IF(culture LIKE 'en%', '%m/%d/%Y %H:%i', '%d/%m/%Y %H:%i')) AS FechaETA,
         NULL AS FechaRTA, l.NumeroUbicacion AS UbicacionDestino, l.NumeroUbicacion AS UbicacionFinal,
         (SELECT GROUP_CONCAT(e.RazonSocial) FROM ST_UbicacionesXDocumentoTransporte u JOIN GT_ENTIDADES e ON e.IdEntidad = u.IdEntidad
          WHERE u.IdDocumentoTransporte = d.IdDocumentoTransporte AND u.Tipo = 'R') AS Receptor,
         COALESCE(d.TotalCollect, 0) AS TotalCollect, COALESCE(d.TotalPrepaid, 0) AS TotalPrepaid, NULL AS Equipo, NULL AS UMC,
         NULL AS Plantilla, NULL AS BLMasterNumber, d.Invoiced
  FROM ST_DocumentoTransporte d
    LEFT JOIN GT_ENTIDADES t ON t.IdEntidad = d.IdTransportista
    LEFT JOIN ST_RutaLogistica r ON r.IdRutaLogistica = d.IdRutaLogistica
    LEFT JOIN ST_Port o ON o.IdPort = r.IdOrigen
    LEFT JOIN ST_Port ds ON ds.IdPort = r.IdDestinoFinal
    LEFT JOIN GT_UBICACIONES l ON l.IdUbicacion = d.IdUbicacionFinal
  WHERE d.IdCompania = idCompania AND d.Activo = COALESCE(Activo, 1)
    AND (IdTipoTransporte IS NULL OR COALESCE(d.IdTipoTransporte, (SELECT MIN(c.IdCatalogo) FROM GT_CATALOGOS c
         WHERE c.IdDominio = 3 AND c.Nombre = d.TipoTransporte)) = IdTipoTransporte)
    AND (IdTransportista IS NULL OR d.IdTransportista = IdTransportista)
    AND (IdEmbarcador IS NULL OR EXISTS (SELECT 1 FROM ST_UbicacionesXDocumentoTransporte u
         WHERE u.IdDocumentoTransporte = d.IdDocumentoTransporte AND u.IdEntidad = IdEmbarcador))
    AND (IdCarrier IS NULL OR d.IdCarrier3 = IdCarrier) AND (TipoOperacion IS NULL OR d.TipoOperacion = TipoOperacion)
    AND (IdOrigen IS NULL OR r.IdOrigen = IdOrigen) AND (IdDestino IS NULL OR r.IdDestinoFinal = IdDestino)
    AND (IdReceptor IS NULL OR EXISTS (SELECT 1 FROM ST_UbicacionesXDocumentoTransporte u
         WHERE u.IdDocumentoTransporte = d.IdDocumentoTransporte AND u.Tipo = 'R' AND u.IdEntidad = IdReceptor))
    AND (NULLIF(Parte, '') IS NULL OR EXISTS (SELECT 1 FROM ST_PackingList p JOIN ST_PackingListDetail l ON l.IdPackingList = p.IdPackingList
         JOIN Parte pa ON pa.IdParte = l.IdPart WHERE p.IdTransportDocument = d.IdDocumentoTransporte AND pa.NumeroParteCompania LIKE CONCAT('%', Parte, '%')))
    AND (NULLIF(Factura, '') IS NULL OR EXISTS (SELECT 1 FROM ST_PackingList p JOIN ST_PackingListDetail l ON l.IdPackingList = p.IdPackingList
         JOIN FacturaDetalle fd ON fd.IdDetalleFactura = l.IdDetalleFactura JOIN Factura f ON f.IdFactura = fd.IdFactura
         WHERE p.IdTransportDocument = d.IdDocumentoTransporte AND f.NumeroFactura LIKE CONCAT('%', Factura, '%')))
    AND (IdEquipo IS NULL OR EXISTS (SELECT 1 FROM ST_PackingList p WHERE p.IdTransportDocument = d.IdDocumentoTransporte
         AND p.Active = 1 AND p.IdEquipmentType = IdEquipo))
    AND (NULLIF(Orden, '') IS NULL OR EXISTS (SELECT 1 FROM ST_PackingList p JOIN ST_PackingListDetail l ON l.IdPackingList = p.IdPackingList
         LEFT JOIN FacturaDetalle fd ON fd.IdDetalleFactura = l.IdDetalleFactura LEFT JOIN Factura f ON f.IdFactura = fd.IdFactura
         LEFT JOIN ST_PartesXOrdenCompra od ON od.IdPartesXOrdenCompra = l.IdOrderDetail
         LEFT JOIN ST_FacturaXOrdenCompra x ON x.IdDetalleFactura = l.IdDetalleFactura
         LEFT JOIN ST_PartesXOrdenCompra xd ON xd.IdPartesXOrdenCompra = x.IdPartesXOrdenCompra
         JOIN ST_OrdenCompra o ON o.IdOrden IN (od.IdOrden, xd.IdOrden, f.IdOrden)
         WHERE p.IdTransportDocument = d.IdDocumentoTransporte AND o.NumeroOrden LIKE CONCAT('%', Orden, '%')))
    AND (NULLIF(`Release`, '') IS NULL OR EXISTS (SELECT 1 FROM ST_PackingList p JOIN ST_PackingListDetail l ON l.IdPackingList = p.IdPackingList
         JOIN ST_Release rl ON rl.IdOrderDetail = l.IdOrderDetail
         WHERE p.IdTransportDocument = d.IdDocumentoTransporte AND rl.Number LIKE CONCAT('%', `Release`, '%')))
    AND (salIni IS NULL OR DATE(d.FechaSalida) >= salIni) AND (salFin IS NULL OR DATE(d.FechaSalida) <= salFin)
    AND (etaIni IS NULL OR DATE(d.FechaETA) >= etaIni) AND (etaFin IS NULL OR DATE(d.FechaETA) <= etaFin)
    AND (COALESCE(ArribanHoy, 0) = 0 OR DATE(d.FechaETA) = CURDATE())
    AND (Estatus IS NULL
         OR (Estatus = 1 AND NOT EXISTS (SELECT 1 FROM ST_PackingList p JOIN ST_PackingListDetail l ON l.IdPackingList = p.IdPackingList
             WHERE p.IdTransportDocument = d.IdDocumentoTransporte AND l.Recibida = 1))
         OR (Estatus = 2 AND EXISTS (SELECT 1 FROM ST_PackingList p JOIN ST_PackingListDetail l ON l.IdPackingList = p.IdPackingList
             WHERE p.IdTransportDocument = d.IdDocumentoTransporte AND l.Recibida = 1)));
  SELECT * FROM tmpPlantillas
  ORDER BY TipoTransporte, Origen, Destino, UbicacionFinal, ProveedorTransporte, Carrier, IdEmbarcador, IdDocumentoTransporte;
  SELECT u.IdDocumentoTransporte, e.RazonSocial AS Embarcador
  FROM tmpPlantillas x JOIN ST_UbicacionesXDocumentoTransporte u ON u.IdDocumentoTransporte = x.IdDocumentoTransporte
  JOIN GT_ENTIDADES e ON e.IdEntidad = u.IdEntidad WHERE u.Tipo = 'E';
  SELECT u.IdDocumentoTransporte, e.RazonSocial AS Receptor
  FROM tmpPlantillas x JOIN ST_UbicacionesXDocumentoTransporte u ON u.IdDocumentoTransporte = x.IdDocumentoTransporte
  JOIN GT_ENTIDADES e ON e.IdEntidad = u.IdEntidad WHERE u.Tipo = 'R';
  DROP TEMPORARY TABLE IF EXISTS tmpPlantillas;
END //
-- clsDocumentoTransporte.ConsultarEquiposXDocumento (the templates search's rows): the document's equipment numbers
-- (its active packing lists') and their unit (none kept)
CREATE OR REPLACE PROCEDURE ST_ConsultarEquiposXDocumento(IN IdDocumentoTransporte INT)
BEGIN
  SELECT GROUP_CONCAT(p.EquipmentNumber) AS Equipo, NULL AS UMC
  FROM ST_PackingList p WHERE p.IdTransportDocument = IdDocumentoTransporte AND p.Active = 1
  HAVING COUNT(*) > 0;
END //
DELIMITER ;
DELIMITER //
-- clsDocumentoTransporte.ConsultarDatosBLCargoRelease (a cargo release opens the transport document searches and forms
-- with IdCargoRelease): its pickup location as the shipper, its destinations as the receivers and the first as the
-- final location (in the columns of the forms' location grids), its carrier, and the cargo release itself
CREATE OR REPLACE PROCEDURE ST_ConsultarInfoBLCargoRelease(IN idCargoRelease INT)
BEGIN
  SELECT e.NumeroEntidad, e.Tipo AS TipoEntidad, e.RazonSocial, l.NumeroUbicacion, l.Descripcion, l.Domicilio, l.CP, l.Ciudad,
         l.Estado, e.Pais, l.IdEntidad, l.IdUbicacion, COALESCE(l.IdPais, e.IdPais) AS IdPais
  FROM CargoRelease c JOIN GT_UBICACIONES l ON l.IdUbicacion = c.IdLocation JOIN GT_ENTIDADES e ON e.IdEntidad = l.IdEntidad
  WHERE c.IdCargoRelease = idCargoRelease;
  SELECT e.NumeroEntidad, e.Tipo AS TipoEntidad, e.RazonSocial, l.NumeroUbicacion, l.Descripcion, l.Domicilio, l.CP, l.Ciudad,
         l.Estado, e.Pais, l.IdEntidad, l.IdUbicacion, COALESCE(l.IdPais, e.IdPais) AS IdPais
  FROM RelCargoReleaseDestination r JOIN GT_UBICACIONES l ON l.IdUbicacion = r.IdDestinationLocation
  JOIN GT_ENTIDADES e ON e.IdEntidad = l.IdEntidad
  WHERE r.IdCargoRelease = idCargoRelease ORDER BY l.NumeroUbicacion;
  SELECT e.NumeroEntidad, e.Tipo AS TipoEntidad, e.RazonSocial, l.NumeroUbicacion, l.Descripcion, l.Domicilio, l.CP, l.Ciudad,
         l.Estado, e.Pais, l.IdEntidad, l.IdUbicacion, COALESCE(l.IdPais, e.IdPais) AS IdPais
  FROM RelCargoReleaseDestination r JOIN GT_UBICACIONES l ON l.IdUbicacion = r.IdDestinationLocation
  JOIN GT_ENTIDADES e ON e.IdEntidad = l.IdEntidad
  WHERE r.IdCargoRelease = idCargoRelease ORDER BY l.NumeroUbicacion LIMIT 1;
  SELECT t.IdEntidad AS IdTransportista, t.NumeroEntidad, t.RazonSocial
  FROM CargoRelease c JOIN GT_ENTIDADES t ON t.IdEntidad = c.IdTransportSupplier
  WHERE c.IdCargoRelease = idCargoRelease;
  SELECT c.IdCargoRelease, c.Number, c.PRONumber, c.TrackingNumber, c.Driver, c.IdTransportType, c.IdCurrency, c.IdLogisticRoute,
         c.TipoOperacion, c.Weight, c.Bundles
  FROM CargoRelease c WHERE c.IdCargoRelease = idCargoRelease;
END //
DELIMITER ;
-- when an equipment's packing list last came in through WSTransfer's TransportDocuments document
-- (PackingListDAL.UpdateLastTransference)
ALTER TABLE ST_PackingList ADD COLUMN IF NOT EXISTS LastTransference DATETIME NULL;
-- WSTransfer's TransportDocuments document (DocumentoTransporteBLL.LoadXML): its type without XSD or XSLT
INSERT IGNORE INTO ST_WebService (IdWebService, WebServiceName, Name, Url, Xsd, Xslt, DisplayName, Active) VALUES
  (1401, 'WSTransfer', 'TransportDocuments', NULL, '', '', 'Documentos de transporte', 1);
-- The pre-packing model (Pop_PackagesConfiguration, opened from Pag_AddPurchaseInvoice): the lines of a pre-packing list
-- (PrePackingListDetail: an invoice line or release line and how much of it no pre-package holds yet), its pre-packages
-- (PreBLPackage: a package setting, how many and their weights), what each holds (PrePackageContent) and the invoice,
-- order and release each content comes from (RelPrePackageContentInvoiceOrder); a list replaced by a new one keeps the new
-- one's id (SetPrePackingListHistory) and when it last came in through WSTransfer
CREATE TABLE IF NOT EXISTS ST_PrePackingListDetail (
  IdPrePackingListDetail INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdPrePackingList INT NULL,
  IdInvoiceDetail INT NULL,
  IdReleaseDetail INT NULL,
  IdDetalleOrden INT NULL,
  CantidadUMP DECIMAL(18,5) NOT NULL DEFAULT 0,
  CantidadsinEmpaque DECIMAL(18,5) NOT NULL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS ST_PreBLPackage (
  IdPreBLPackage INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdPrePackingList INT NULL,
  IdPackageSetting INT NULL,
  PackageQuantity INT NOT NULL DEFAULT 0,
  NetWeight DECIMAL(18,5) NOT NULL DEFAULT 0,
  GrossWeight DECIMAL(18,5) NOT NULL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS ST_PrePackageContent (
  IdPrePackageContent INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdPreBLPackage INT NOT NULL,
  IdPrePackingListDetail INT NULL,
  IdPart INT NULL,
  IdSupplier INT NULL,
  IdModel INT NULL,
  IdCustomer INT NULL,
  Description VARCHAR(500) NULL,
  QtyCUM DECIMAL(18,5) NOT NULL DEFAULT 0,
  IdCUM INT NULL
);
CREATE TABLE IF NOT EXISTS ST_RelPrePackageContentInvoiceOrder (
  IdPrePackageContent INT NOT NULL,
  IdInvoice INT NULL,
  IdOrder INT NULL,
  IdRelease INT NULL,
  IdReleaseDetail INT NULL
);
ALTER TABLE ST_PrePackingList ADD COLUMN IF NOT EXISTS IdPrePackingListNew INT NULL,
  ADD COLUMN IF NOT EXISTS LastTransference DATETIME NULL;
-- The right Pag_AddPurchaseInvoice checks before it shows the button that opens Pop_PackagesConfiguration for the invoice
-- (1350, under the purchase invoices' 775), granted to the seeded administrator's group
INSERT IGNORE INTO GT_OBJECTS (IdObject, IdObjectP, Type, Nombre, Name, Url) VALUES
  (1350, 775, 'R', 'Configurar paquetes de la factura', 'Configure the invoice packages', NULL);
INSERT IGNORE INTO GT_OBJECTSXGROUPS (IdGroup, IdObject) VALUES (1, 1350);
-- A box of 5 pieces of part 52772 from supplier 9001 (invoice FAC-53403's line, module 28): what Pop_PackagesConfiguration
-- offers to pack it in
INSERT IGNORE INTO ST_PackageSettings (IdPackageSetting, SettingNumber, IdSupplier, IdPart, IdPackageType, Total, IdUMC) VALUES
  (1403, 1, 9001, 52772, 1, 5, 70703);
-- clsNotificaciones.ConsultarDestinatariosCarrierSelection (PrePackingListBLL.SendNotification, Pop_PackagesConfiguration's
-- close of a pre-packing list): who the list's notification goes to: the user who closed it, when the company's
-- notification settings name recipients for it (actores: their actors, comma separated)
DELIMITER //
CREATE OR REPLACE PROCEDURE GT_ConsultarDestinatariosCarrierSelection(IN id INT, IN actores VARCHAR(500), IN login VARCHAR(50),
  IN idCompany INT)
BEGIN
  SELECT u.Email, COALESCE(u.IdiomaNotificacion, 'es') AS IdiomaNotificacion
  FROM GT_USERS u
  WHERE u.Login = login AND u.Email IS NOT NULL AND REPLACE(COALESCE(actores, ''), ',', '') <> ''
    AND EXISTS (SELECT 1 FROM ST_PrePackingList p WHERE p.IdPrePackingList = id AND (idCompany IS NULL OR idCompany <= 0 OR p.IdCompany = idCompany))
    AND (idCompany IS NULL OR idCompany <= 0 OR EXISTS (SELECT 1 FROM GT_USUARIOSXENTIDADES ue WHERE ue.Login = u.Login AND ue.IdEntidad = idCompany));
END //
DELIMITER ;
-- Pop_PackingListSettings' packages and packageless merchandise grids: the final location (a receiver's location of the
-- transport document) of a packing list line's packed merchandise and of its merchandise left out of packages; the
-- document of PL-9003 delivers to a second location of the company (NLD01), to choose from
ALTER TABLE ST_PackingListDetail ADD COLUMN IF NOT EXISTS IdLocation INT NULL, ADD COLUMN IF NOT EXISTS IdLocationUnpack INT NULL;
INSERT IGNORE INTO ST_UbicacionesXDocumentoTransporte (IdDocumentoTransporte, Tipo, IdEntidad, IdUbicacion) VALUES (9002, 'R', 1, 2);
-- clsNotificaciones.ConsultarDestinatariosNotificacionDocumentoTransporte and ...PackingList (DocumentoTransporte's,
-- PackingList's and Pop_6sPKYK's notices): who a transport document's notification goes to: the user who acted, when
-- the company's notification settings name recipients for it (actores: their actors, comma separated)
DELIMITER //
CREATE OR REPLACE PROCEDURE GT_ConsultarDestinatariosNotificacionDocumentoTransporte(IN id INT, IN actores VARCHAR(500),
  IN login VARCHAR(50), IN idCompany INT)
BEGIN
  SELECT u.Email, COALESCE(u.IdiomaNotificacion, 'es') AS IdiomaNotificacion
  FROM GT_USERS u
  WHERE (u.Login = login OR u.Login = (SELECT d.CreatedBy FROM ST_DocumentoTransporte d WHERE d.IdDocumentoTransporte = id))
    AND u.Email IS NOT NULL AND REPLACE(COALESCE(actores, ''), ',', '') <> ''
    AND (idCompany IS NULL OR idCompany <= 0 OR EXISTS (SELECT 1 FROM GT_USUARIOSXENTIDADES ue WHERE ue.Login = u.Login AND ue.IdEntidad = idCompany));
END //
CREATE OR REPLACE PROCEDURE GT_ConsultarDestinatariosNotificacionPackingList(IN id INT, IN actores VARCHAR(500),
  IN login VARCHAR(50), IN idCompany INT)
BEGIN
  SELECT u.Email, COALESCE(u.IdiomaNotificacion, 'es') AS IdiomaNotificacion
  FROM GT_USERS u
  WHERE (u.Login = login OR u.Login = (SELECT d.CreatedBy FROM ST_DocumentoTransporte d WHERE d.IdDocumentoTransporte = id))
    AND u.Email IS NOT NULL AND REPLACE(COALESCE(actores, ''), ',', '') <> ''
    AND (idCompany IS NULL OR idCompany <= 0 OR EXISTS (SELECT 1 FROM GT_USUARIOSXENTIDADES ue WHERE ue.Login = u.Login AND ue.IdEntidad = idCompany));
END //
-- clsNotificaciones.ConsultarDatosNotificacionDocumentoTransporte: the document (Guia1 for the subject and the
-- attachments' names, URG_Email the acting user's, the sender), then its shippers, receivers, final location and
-- equipment (its packing lists)
CREATE OR REPLACE PROCEDURE GT_ConsultarDatosNotificacionDocumentoTransporte(IN id INT, IN login VARCHAR(50), IN culture VARCHAR(10))
BEGIN
  SELECT d.IdDocumentoTransporte, d.Guia1,
         COALESCE(CASE WHEN culture LIKE 'en%' THEN COALESCE(tt.Name, tt.Nombre) ELSE tt.Nombre END, d.TipoTransporte) AS TipoTransporte,
         d.FechaSalida, d.FechaETA, t.RazonSocial AS Transportista, u.UserName AS URG_Nombre, u.Email AS URG_Email
  FROM ST_DocumentoTransporte d
  LEFT JOIN GT_ENTIDADES t ON t.IdEntidad = d.IdTransportista LEFT JOIN GT_CATALOGOS tt ON tt.IdCatalogo = d.IdTipoTransporte
  LEFT JOIN GT_USERS u ON u.Login = login
  WHERE d.IdDocumentoTransporte = id;
  SELECT x.IdDocumentoTransporte, e.RazonSocial AS Embarcador, l.NumeroUbicacion AS Ubicacion
  FROM ST_UbicacionesXDocumentoTransporte x JOIN GT_ENTIDADES e ON e.IdEntidad = x.IdEntidad
  LEFT JOIN GT_UBICACIONES l ON l.IdUbicacion = x.IdUbicacion
  WHERE x.IdDocumentoTransporte = id AND x.Tipo = 'E';
  SELECT x.IdDocumentoTransporte, e.RazonSocial AS Receptor, l.NumeroUbicacion AS Ubicacion
  FROM ST_UbicacionesXDocumentoTransporte x JOIN GT_ENTIDADES e ON e.IdEntidad = x.IdEntidad
  LEFT JOIN GT_UBICACIONES l ON l.IdUbicacion = x.IdUbicacion
  WHERE x.IdDocumentoTransporte = id AND x.Tipo = 'R';
  SELECT d.IdDocumentoTransporte, l.NumeroUbicacion AS UbicacionDestino, l.Domicilio
  FROM ST_DocumentoTransporte d JOIN GT_UBICACIONES l ON l.IdUbicacion = d.IdUbicacionFinal
  WHERE d.IdDocumentoTransporte = id;
  SELECT p.IdTransportDocument AS IdDocumentoTransporte, p.IdPackingList, p.EquipmentNumber AS NumeroEquipo, p.Plates
  FROM ST_PackingList p WHERE p.IdTransportDocument = id AND p.Active = 1;
END //
-- clsNotificaciones.ConsultarDatosNotificacionAutorizacionRuta (DocumentoTransporte.EnviarMailAutorizacion: the route
-- authorized, accepted or rejected): the document's number (Guia1, the subject's) and the acting user (URG_Email, the sender)
CREATE OR REPLACE PROCEDURE GT_ConsultarDatosNotificacionAutorizacionRuta(IN id INT, IN login VARCHAR(50))
BEGIN
  SELECT d.IdDocumentoTransporte, d.Guia1 AS Numero, u.UserName AS URG_Nombre, u.Email AS URG_Email
  FROM ST_DocumentoTransporte d LEFT JOIN GT_USERS u ON u.Login = login
  WHERE d.IdDocumentoTransporte = id;
END //
-- clsNotificaciones.ConsultarDatosNotificacionPackingList: the document (Guia1, URG_Email as above), then its equipment
CREATE OR REPLACE PROCEDURE GT_ConsultarDatosNotificacionPackingList(IN id INT, IN login VARCHAR(50), IN culture VARCHAR(10))
BEGIN
  SELECT d.IdDocumentoTransporte, d.Guia1, d.FechaSalida, u.UserName AS URG_Nombre, u.Email AS URG_Email
  FROM ST_DocumentoTransporte d LEFT JOIN GT_USERS u ON u.Login = login
  WHERE d.IdDocumentoTransporte = id;
  SELECT p.IdTransportDocument AS IdDocumentoTransporte, p.IdPackingList, p.PackingListNumber, p.EquipmentNumber AS NumeroEquipo
  FROM ST_PackingList p WHERE p.IdTransportDocument = id AND p.Active = 1;
END //
-- clsNotificaciones.ConsultarDatosNotificacionIssues (Pag_PackIssues' send): the invoice whose packages have issues (its
-- number) and its supplier (the one given where the invoice names none), and the address the notice goes to (the
-- supplier's contact user's)
CREATE OR REPLACE PROCEDURE GT_ConsultarDatosNotificacionIssues(IN idProveedor INT, IN idFactura INT)
BEGIN
  SELECT e.IdEntidad AS IdProveedor, e.RazonSocial AS Proveedor, u.UserName AS Contacto, u.Email, f.IdFactura, f.NumeroFactura
  FROM GT_ENTIDADES e LEFT JOIN GT_USERS u ON u.Login = e.Contacto LEFT JOIN Factura f ON f.IdFactura = idFactura
  WHERE e.IdEntidad = COALESCE(f.IdProveedor, idProveedor);
END //
-- clsNotificaciones.ConsultarDatosNotificacionPackageSettings (PackageSettingsBLL's notice): the supplier's package
-- setting of the part (Number for the subject)
CREATE OR REPLACE PROCEDURE GT_ConsultarDatosNotificacionPackageSettings(IN idSupplier INT, IN idPart INT)
BEGIN
  SELECT s.IdPackageSetting, s.SettingNumber AS Number, e.RazonSocial AS Supplier, p.NumeroParteCompania AS PartNumber,
         p.DescParte AS Description, s.Total
  FROM ST_PackageSettings s
  LEFT JOIN GT_ENTIDADES e ON e.IdEntidad = s.IdSupplier
  LEFT JOIN Parte p ON p.IdParte = s.IdPart
  WHERE s.IdSupplier = idSupplier AND s.IdPart = idPart
  ORDER BY s.SettingNumber DESC LIMIT 1;
END //
DELIMITER ;

-- The weight (kg) and volume (m3) an equipment type holds (EquipmentDAL.SelectOrderedByVolume: the equipment
-- Pop_SuggestedEquipment suggests for a pre-packing list's packages), given for the seeded 40 ft container and 53 ft trailer
ALTER TABLE ST_CatEquipmentType ADD COLUMN IF NOT EXISTS EquipmentWeight DECIMAL(18,4) NULL, ADD COLUMN IF NOT EXISTS VolumeCapacity DECIMAL(18,4) NULL;
UPDATE ST_CatEquipmentType SET EquipmentWeight = 26500, VolumeCapacity = 76 WHERE IdCatalog = 1 AND EquipmentWeight IS NULL;
UPDATE ST_CatEquipmentType SET EquipmentWeight = 20000, VolumeCapacity = 110 WHERE IdCatalog = 2 AND EquipmentWeight IS NULL;
-- what a bill of lading's packing list line ships again of what a cargo release line took of a reception line
-- (DocumentoTransporteBLL's reship: Pop_SearchNotShippedMerchandise's Add)
CREATE TABLE IF NOT EXISTS ST_RelPackingListDetailRelCargoReleaseDetailReceptionDetail (
  IdPackingListDetail INT NOT NULL,
  IdRelCargoReleaseDetailReceptionDetail INT NOT NULL,
  QuantityShipped DECIMAL(18,4) NOT NULL DEFAULT 0,
  PRIMARY KEY (IdPackingListDetail, IdRelCargoReleaseDetailReceptionDetail)
);
-- a cross-docking bill of lading: BL-13002 leaves the warehouse PLANTA01 (9003), where CR-16901 (16-cargo.sql) holds 10 of
-- part 901 received in REC-9001, for the customer's plant CLN01 (1201, its final location) in the trailer CAJA-13-002 (PL-13002), empty:
-- Pop_SearchNotShippedMerchandise, opened from DocumentoTransporte.aspx?IdDocumentoTransporte=13002 with the trailer
-- picked, lists what the cargo releases of its shipper's location hold and reships the lines picked into the trailer; with
-- no equipment picked (cross-docking), the equipment those cargo releases cross-dock: PL-9001 by CR-16901 to CLN01
INSERT IGNORE INTO ST_DocumentoTransporte (IdDocumentoTransporte, IdCompania, Guia1, TipoTransporte, IdTipoTransporte, TipoOperacion,
  IdTransportista, IdRutaLogistica, IdEntidadFinal, IdUbicacionFinal, IdMoneda, FechaSalida, FechaETA, TotalCollect, TotalPrepaid, CreatedBy, DateCreated, Activo) VALUES
  (13002, 1, 'BL-13002', 'Terrestre', 3, 1, 9003, 1501, 901, 1201, 1902, '2026-12-12 08:00:00', '2026-12-12 18:00:00', 0, 0, 'admin', '2026-12-11 10:00:00', 1);
INSERT IGNORE INTO ST_UbicacionesXDocumentoTransporte (IdDocumentoTransporte, Tipo, IdEntidad, IdUbicacion) VALUES
  (13002, 'E', 1, 9003), (13002, 'R', 901, 1201);
INSERT IGNORE INTO ST_PackingList (IdPackingList, IdCompany, IdTransportDocument, PackingListNumber, IdEquipmentType, EquipmentNumber, Active) VALUES
  (13002, 1, 13002, 'PL-13002', 10312, 'CAJA-13-002', 1);
-- The causes of a transport document's issues and the factors they are put down to (IdModule 'DT': DocumentoTransporte's
-- Add forums lists, loadCauses / loadCauseFactor), the factor's actor as DocumentoTransporteDAL.SelectCompany takes it:
-- 'T' the carrier, 'E' the shipper, 'R' the receiver
INSERT IGNORE INTO ST_Causa (IdCausa, IdDocumentType, Nombre, Name, IsDefault, Activo, IdModule) VALUES
  (1401, 144, 'Retraso en la salida del embarque', 'Shipment departure delay', 1, 1, 'DT'),
  (1402, 144, 'Documentación de transporte incompleta', 'Incomplete transport documents', 0, 1, 'DT');
INSERT IGNORE INTO ST_CauseFactor (IdCauseFactor, IdModule, IdActor, Nombre, Name) VALUES
  (1401, 'DT', 'T', 'Transportista', 'Carrier'), (1402, 'DT', 'E', 'Embarcador', 'Shipper'), (1403, 'DT', 'R', 'Receptor', 'Receiver');

-- Module 09's console: the last request of PN-1001 to Planta Monterrey (9101, seed.sql) confirmed, 200 in packages of 50,
-- shipped on 16/01/2026: invoice FAC-9091's line bills it (OC-9001's line) and travels in packing list PL-9091 of BL-9091
UPDATE ST_MaxMinEvent SET ConfirmedQty = 200, PackingLot = 50, ShippingDate = '2026-01-16 08:00:00' WHERE IdMaxMinEvent = 9101;
INSERT IGNORE INTO Factura (IdFactura, NumeroFactura, IdCompania, IdMoneda, Estatus, FechaFactura, Tipo, Compra, Activo, IdProveedor, IdUbicacionProveedor, IdUbicacionCliente) VALUES
  (9091, 'FAC-9091', 1, 1902, 0, '2026-01-15', 'F', 1, 1, 9001, 9091, 9003);
INSERT IGNORE INTO FacturaDetalle (IdDetalleFactura, IdFactura, Item, IdParte, CantidadUMC, IdUMC) VALUES (9091, 9091, 1, 9001, 200, 70703);
INSERT IGNORE INTO ST_FacturaXOrdenCompra (IdFacturaXOrdenCompra, IdDetalleFactura, IdPartesXOrdenCompra, Cantidad, CantidadEmbarcadaUMP, IdMaxMinEvent) VALUES
  (9091, 9091, 9001, 200, 200, 9101);
INSERT IGNORE INTO ST_DocumentoTransporte (IdDocumentoTransporte, IdCompania, Guia1, TipoTransporte, IdTipoTransporte, IdTransportista, FechaSalida, Activo) VALUES
  (9091, 1, 'BL-9091', 'Terrestre', 3, 9003, '2026-01-16 08:00:00', 1);
INSERT IGNORE INTO ST_PackingList (IdPackingList, IdCompany, IdTransportDocument, PackingListNumber) VALUES (9091, 1, 9091, 'PL-9091');
INSERT IGNORE INTO ST_PackingListDetail (IdPackingListDetail, IdPackingList, IdDetalleFactura, IdPart, Quantity) VALUES (9091, 9091, 9091, 9001, 200);
-- WSTransfer's PrePackingLists document (PrePackingListBLL.loadXML): its type without XSD or XSLT
INSERT IGNORE INTO ST_WebService (IdWebService, WebServiceName, Name, Url, Xsd, Xslt, DisplayName, Active) VALUES
  (1402, 'WSTransfer', 'PrePackingLists', NULL, '', '', 'Listas de pre empaque', 1);
