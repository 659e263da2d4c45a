-- Module 12 (sales invoices, CFDI and foreign trade complement): the rights its pages check and the menu's options
-- (GT_OBJECTS, granted to the seeded administrator's group 1), the CFD folios' table, and a few rows of what the
-- pages list. Re-runnable.

-- Pages (Type P, the menu's Role) and the rights inside them (Type R). The ids the pages check: the sales invoice
-- (FacturaVentaBLL) 742 access, 746 add and apply, 747 search, 1144 approve; inside Pag_AddSaleInvoice 1145 audit,
-- 1146 create order, 1303 edit the commercial terms, 1520 reopen, 1627 e-document, 1632/1633 audit number, 803 carrier
-- documents, 1399 the MAINX30 file of a closed invoice; Pag_CompleteInvoiceCFDI 1091 (1093 SCM); Pop_CFDIComplementoComercioExterior 1583; the CFDI searches 1660;
-- Pag_Adenda 1720 (1721 apply, 1722 apply and send); ReporteVentasDesglose 1588; the pages that check none get ids of module 12 (11201-11206).
-- Other rights its pages check that show a button or allow a job: Pag_AddSaleInvoice 1325, 1477, 1529, 1656, 1666,
-- 1676, 1677.
INSERT IGNORE INTO GT_OBJECTS (IdObject, IdObjectP, Type, Nombre, Name, Url) VALUES
  (742, NULL, 'P', 'Facturas de venta', 'Sales invoices', '/WEB/Forms/Pag_SaleInvoiceMenu.aspx'),
  (746, 742, 'R', 'Generar facturas de venta', 'Apply sales invoices', NULL),
  (747, 742, 'R', 'Consultar facturas de venta', 'Search sales invoices', NULL),
  (1144, 742, 'R', 'Autorizar facturas de venta', 'Approve sales invoices', NULL),
  (1145, 742, 'R', 'Auditar facturas de venta', 'Audit sales invoices', NULL),
  (1146, 742, 'R', 'Crear orden desde factura', 'Create order from invoice', NULL),
  (1303, 742, 'R', 'Editar términos comerciales', 'Edit commercial terms', NULL),
  (1520, 742, 'R', 'Reabrir facturas', 'Reopen invoices', NULL),
  (1627, 742, 'R', 'Documento electrónico', 'Electronic document', NULL),
  (1632, 742, 'R', 'Ver número de auditoría', 'See audit number', NULL),
  (1633, 742, 'R', 'Editar número de auditoría', 'Edit audit number', NULL),
  (803, 742, 'R', 'Documentos de transportista', 'Carrier documents', NULL),
  (1399, 742, 'R', 'Archivo MAINX30', 'MAINX30 file', NULL),
  (1091, NULL, 'P', 'Completar factura CFDI', 'Complete CFDI invoice', '/WEB/Forms/Pag_CompleteInvoiceCFDI.aspx'),
  (1093, 1091, 'R', 'Completar factura CFDI SCM', 'Complete CFDI invoice SCM', NULL),
  (1583, 1091, 'R', 'Complemento de comercio exterior', 'Foreign trade complement', NULL),
  (1660, NULL, 'P', 'Buscar facturas CFDI', 'Search CFDI invoices', '/WEB/Forms/Pag_SearchSaleInvoiceCFDI.aspx'),
  (1720, NULL, 'P', 'Adenda', 'Addenda', '/WEB/Forms/Pag_Adenda.aspx'),
  (1721, 1720, 'R', 'Aplicar adenda', 'Apply addenda', NULL),
  (1722, 1720, 'R', 'Aplicar y enviar adenda', 'Apply and send addenda', NULL),
  (1588, NULL, 'P', 'Reporte de ventas desglosado', 'Sales breakdown report', '/WEB/Reports/ReporteVentasDesglose.aspx'),
  (11201, NULL, 'P', 'Folios CFD', 'CFD folios', '/WEB/Forms/Pag_AddFoliosCFD.aspx'),
  (11202, NULL, 'P', 'Cargar CFDI', 'Load CFDI', '/WEB/Forms/Pag_LoadCfdi.aspx'),
  (11203, NULL, 'P', 'Comercio exterior', 'Foreign trade', '/WEB/Forms/Pag_ComercioExterior.aspx'),
  (11204, NULL, 'P', 'Completar factura', 'Complete invoice', '/WEB/Forms/Pag_CompleteInvoice.aspx'),
  (11205, NULL, 'P', 'Selección de transportista', 'Carrier selection', '/WEB/Forms/Pag_SaleCarrierSelection.aspx'),
  (11206, NULL, 'P', 'Buscar facturas de venta', 'Search sales invoices', '/WEB/Forms/Pag_SearchSaleInvoice.aspx'),
  (1325, 742, 'R', 'Detalle de cuenta corriente de la factura de venta', 'Sales invoice current account detail', NULL),
  (1477, 742, 'R', 'Ligar factura de venta a pedimento consolidado', 'Link sales invoice to a consolidated pedimento', NULL),
  (1529, 742, 'R', 'Bloquear PTG', 'Block PTG', NULL),
  (1656, 742, 'R', 'Copiar facturas de venta', 'Copy sales invoices', NULL),
  (1666, 742, 'R', 'Liberar mercancía de la factura de venta', 'Release the sales invoice merchandise', NULL),
  (1676, 742, 'R', 'Editar ubicaciones de entidades genéricas de la factura de venta', 'Edit dummy entity locations of the sales invoice', NULL),
  (1677, 742, 'R', 'Editar ubicaciones de la factura de venta', 'Edit sales invoice locations', NULL);
INSERT IGNORE INTO GT_OBJECTSXGROUPS (IdGroup, IdObject) VALUES
  (1, 742), (1, 746), (1, 747), (1, 1144), (1, 1145), (1, 1146), (1, 1303), (1, 1520), (1, 1627), (1, 1632),
  (1, 1633), (1, 803), (1, 1399), (1, 1091), (1, 1093), (1, 1583), (1, 1660), (1, 1720), (1, 1721), (1, 1722), (1, 1588), (1, 11201), (1, 11202),
  (1, 11203), (1, 11204), (1, 11205), (1, 11206),
  (1, 1325), (1, 1477), (1, 1529), (1, 1656), (1, 1666), (1, 1676), (1, 1677);

-- The settings the sale invoice pages read: temporary sale invoices allowed, the hours a carrier's event may be cancelled,
-- contingency mode (invoices outside the usual flow), remittances (remesas) and online discharges enabled, whether an
-- open sale invoice offers to update its lines' tariff items from the parts catalogue
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS TemporarySaleInvoice TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS EventCancellationTime INT NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS Contingencia TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS EnableRemesa TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS EnableDischargeOnline TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS ShowDialogtoUpdateHTSCodeSale TINYINT(1) NOT NULL DEFAULT 0;

-- CFD folio ranges the SAT approved for a supplier (FoliosCFD): serie, first and last folio, approval and validity
-- ST_FoliosCFD: in schema.sql

-- CFDIs loaded from their XML (InvoiceCFD): issuer (Supplier) and receiver (Company) RFCs, serie and folio, amounts;
-- IdInvoice the invoice completed from it (NULL: still to complete), Service an SCM (services) invoice
CREATE TABLE IF NOT EXISTS ST_InvoiceCFD (
  IdInvoiceCFD INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdInvoice INT NULL,
  InvoiceNumber VARCHAR(50) NOT NULL,
  Serie VARCHAR(20) NULL,
  Supplier VARCHAR(20) NOT NULL,
  Company VARCHAR(20) NOT NULL,
  Date DATETIME NULL,
  DateTransfer DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  Currency VARCHAR(5) NULL,
  SubTotal DECIMAL(18,4) NOT NULL DEFAULT 0,
  Impuestos DECIMAL(18,4) NOT NULL DEFAULT 0,
  Total DECIMAL(18,4) NOT NULL DEFAULT 0,
  Address VARCHAR(200) NULL,
  City VARCHAR(100) NULL,
  State VARCHAR(100) NULL,
  Country VARCHAR(100) NULL,
  ZipCode VARCHAR(10) NULL,
  Login VARCHAR(50) NULL,
  Log VARCHAR(1000) NULL,
  OK TINYINT(1) NOT NULL DEFAULT 1,
  Service TINYINT(1) NOT NULL DEFAULT 0
);

-- SAT's reasons for a transfer of goods (c_MotivoTraslado), the foreign trade complement's MotivoTraslado
CREATE TABLE IF NOT EXISTS CatMotivoTraslado (
  Codigo VARCHAR(2) NOT NULL PRIMARY KEY,
  Descripcion VARCHAR(200) NOT NULL,
  DescripcionEn VARCHAR(200) NOT NULL
);
INSERT IGNORE INTO CatMotivoTraslado (Codigo, Descripcion, DescripcionEn) VALUES
  ('01', 'Envío de mercancías facturadas con anterioridad', 'Shipment of goods invoiced before'),
  ('02', 'Reubicación de mercancías propias', 'Relocation of own goods'),
  ('03', 'Envío de mercancías objeto de contrato de consignación', 'Shipment of consigned goods'),
  ('99', 'Otros', 'Others');

-- Seed: two folio ranges of a seeded supplier and three CFDIs loaded by the administrator, still to complete (74: the
-- one Pag_CompleteInvoiceCFDI opens when no IdInvoiceCFD is given)
INSERT IGNORE INTO ST_FoliosCFD (IdFoliosCFD, IdCompany, IdEntidad, InitialFolio, FinalFolio, Serie, ApprovalDate, ApprovalYear, ApprovalNumber, Vigencia)
SELECT 1201, 1, IdEntidad, 1, 500, 'A', '2026-01-05', 2026, 120001, '2027-12-31' FROM GT_ENTIDADES WHERE Tipo = 'P' ORDER BY IdEntidad LIMIT 1;
INSERT IGNORE INTO ST_FoliosCFD (IdFoliosCFD, IdCompany, IdEntidad, InitialFolio, FinalFolio, Serie, ApprovalDate, ApprovalYear, ApprovalNumber, Vigencia)
SELECT 1202, 1, IdEntidad, 501, 1000, 'B', '2026-02-10', 2026, 120002, '2027-12-31' FROM GT_ENTIDADES WHERE Tipo = 'P' ORDER BY IdEntidad LIMIT 1;
INSERT IGNORE INTO ST_InvoiceCFD (IdInvoiceCFD, IdInvoice, InvoiceNumber, Serie, Supplier, Company, Date, Currency, SubTotal, Impuestos, Total, Login, Service) VALUES
  (74, NULL, '1201', 'A', 'PNO010101AA1', 'SDE010101AB1', '2026-03-02', 'MXN', 1000, 160, 1160, 'admin', 0),
  (1202, NULL, '1202', 'A', 'PNO010101AA1', 'SDE010101AB1', '2026-03-03', 'USD', 500, 0, 500, 'admin', 1),
  (1203, NULL, '120', 'A', 'PNO010101AA1', 'SDE010101AB1', '2026-03-04', 'MXN', 2500, 400, 2900, 'admin', 0);

-- Invoice number patterns (ST_InvoiceNumberPattern, as module 11 has it): a company's automatic numbering of its
-- purchase ('1') or sales ('2') invoices of a material type (-1: any); none seeded: invoice numbers are typed
-- ST_InvoiceNumberPattern: in schema.sql

-- Seed: the customer's plant the sale invoices go to, and two sale invoices (Compra 0, type V) to it
INSERT IGNORE INTO GT_UBICACIONES (IdUbicacion, IdEntidad, NumeroUbicacion, Descripcion, Domicilio, Ciudad, Estado, CP, Activo, IdPais, IdEstado, IdCiudad) VALUES
  (1201, 901, 'CLN01', 'Planta Cliente Norte', 'Av. Constitución 500', 'Monterrey', 'Nuevo León', '64000', 1, 193, 1921, 1931);
INSERT IGNORE INTO Factura (IdFactura, NumeroFactura, IdCompania, IdMoneda, Estatus, IdCliente, FechaFactura, Tipo, Activo, Compra,
  IdProveedor, IdUbicacionProveedor, IdUbicacionCliente, IdUbicacion, IdEntidadDestino, IdUbicacionCompania, IdIncoterm,
  FactorMoneda, TipoCambio, IndicadorEstado, ModoCreacion, Login, Subtotal, Impuestos, Total, ValorDolar, IdFormaPago) VALUES
  (1201, 'FV-1201', 1, 1902, 0, 901, '2026-03-05', 'V', 1, 0, 901, 1201, 1201, 1201, 901, 1, 27542, 1, 17.5, 'O', 'F', 'admin', 1000, 0, 1000, 1000, 27541),
  (1202, 'FV-1202', 1, 1901, 0, 901, '2026-03-06', 'V', 1, 0, 901, 1201, 1201, 1201, 901, 1, 27542, 0.058, 1, 'O', 'F', 'admin', 5000, 800, 5800, 336.4, 27541);

-- What a sale invoice keeps in Factura besides what the other invoice pages keep: payment terms and bank, contract,
-- estimated payment date, who made it, delivery number, temporary and miscellaneous invoices, its shipping notice,
-- audit number, authorization, template, flex field, whether the deliver-to city and state go on the documents, and
-- the order (ST_OrdenCompra) it was made for and the invoice it was made from (its ascendant); a purchase invoice
-- completed from a CFDI keeps the CFDI's serie, whether it has extra charges, and its carrier
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS IdFormaPago INT NULL;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS IdBanco INT NULL;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS IdContrato INT NULL;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS Contrato VARCHAR(50) NULL;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS FechaEstimadaPago DATETIME NULL;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS Elaboro VARCHAR(50) NULL;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS DeliveryNumber VARCHAR(50) NULL;
-- when the ImportPedimento service last gave a sale invoice's import pedimentos (FacturaDetalleVentaDAL.UpdateSendByImportPedimento)
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS LastDateSendByImportPedimento DATETIME NULL;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS Temporary TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS TypeMiscelaneous TINYINT(1) NULL;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS IdShippingNotice INT NULL;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS NumeroAuditoria VARCHAR(50) NULL;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS FechaAutorizacion DATETIME NULL;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS AutorizadoPor VARCHAR(50) NULL;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS Motivo VARCHAR(500) NULL;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS IdInvoiceTemplate INT NULL;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS FlexField1 VARCHAR(100) NULL;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS SentCity2 TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS SentState2 TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS IdOrden INT NULL;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS IdFacturaAscendente INT NULL;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS Serie VARCHAR(20) NULL;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS ExtraCharges TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS IdTransportista INT NULL;
-- the cargo release a sale or purchase invoice was made from (Pag_AddSaleInvoice's and Pag_AddPurchaseInvoice's invoice of a
-- cargo release, IdCrossDock; the sale invoice's cancel cancels the cargo release's invoice too)
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS IdCrossDock INT NULL;
-- a sale invoice line blocked (FacturaDetalleVentaDAL.BlockUnblockCTM, Pag_AddSaleInvoice)
ALTER TABLE FacturaDetalle ADD COLUMN IF NOT EXISTS BlockCTM TINYINT(1) NOT NULL DEFAULT 0;

-- The foreign trade complement of a sale invoice's CFDI (Pop_CFDIComplementoComercioExterior): the header
-- (ComercioExteriorOBJ: version, reason for transfer, operation, clave de pedimento, certificate of origin, reliable
-- exporter, incoterm, subdivision, remarks, total and exchange rate in USD), the entities of its issuer, receiver,
-- addressee and owner, the goods (MercanciasCFDI: part, tariff item, customs quantity and unit, unit and USD value) and
-- the goods' specific descriptions (brand, model, submodel, serial number)
CREATE TABLE IF NOT EXISTS ST_ComercioExterior (
  IdComercioExterior INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdFactura INT NOT NULL,
  Version VARCHAR(5) NULL,
  MotivoTraslado VARCHAR(2) NULL,
  TipoOperacion VARCHAR(2) NULL,
  ClaveDePedimento VARCHAR(10) NULL,
  CertificadoOrigen TINYINT(1) NOT NULL DEFAULT 0,
  NumCertificadoOrigen VARCHAR(50) NULL,
  NumeroExportadorConfiable VARCHAR(50) NULL,
  Incoterm VARCHAR(10) NULL,
  Subdivision TINYINT(1) NOT NULL DEFAULT 0,
  Observaciones VARCHAR(500) NULL,
  TotalUSD DECIMAL(18,4) NOT NULL DEFAULT 0,
  TipoCambioUSD DECIMAL(18,6) NOT NULL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS ST_EmisorCFDI (
  IdEmisorCFDI INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdComercioExterior INT NOT NULL,
  IdEntidad INT NOT NULL
);
CREATE TABLE IF NOT EXISTS ST_ReceptorCFDI (
  IdReceptorCFDI INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdComercioExterior INT NOT NULL,
  IdEntidad INT NOT NULL
);
CREATE TABLE IF NOT EXISTS ST_DestinatarioCFDI (
  IdDestinatarioCFDI INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdComercioExterior INT NOT NULL,
  IdEntidad INT NOT NULL
);
CREATE TABLE IF NOT EXISTS ST_PropietarioCFDI (
  IdPropietarioCFDI INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdComercioExterior INT NOT NULL,
  IdEntidad INT NOT NULL
);
CREATE TABLE IF NOT EXISTS ST_MercanciasCFDI (
  IdMercanciasCFDI INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdComercioExterior INT NOT NULL,
  NoIdentificacion INT NULL,                -- the part (Parte)
  IdFraccion INT NULL,
  CantidadAduana DECIMAL(18,4) NOT NULL DEFAULT 0,
  UnidadAduana VARCHAR(10) NULL,
  ValorUnitarioAduana DECIMAL(18,4) NOT NULL DEFAULT 0,
  ValorDolares DECIMAL(18,4) NOT NULL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS ST_DescripcionesEspecificasCFDI (
  IdDescripcionesEspecificasCFDI INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdMercanciasCFDI INT NOT NULL,
  Marca VARCHAR(50) NOT NULL,
  Modelo VARCHAR(50) NULL,
  SubModelo VARCHAR(50) NULL,
  NumeroSerie VARCHAR(50) NULL
);

DELIMITER //

-- clsFacturas.MercanciasCFDI: the goods of a sale invoice's foreign trade complement; nuevo = 1: taken from the invoice's
-- lines (their part, tariff item, quantity and value in USD), with a second result set of their total in USD;
-- nuevo = 0: those kept with the invoice's complement
CREATE OR REPLACE PROCEDURE ST_MercanciasCFDI(IN idfactura INT, IN nuevo TINYINT)
BEGIN
  IF nuevo THEN
    SELECT NULL AS IdMercanciasCFDI, d.IdParte, p.NumeroParteCompania AS NumeroParte, d.IdFraccion,
           COALESCE(d.Descripcion, p.DescParte) AS Descripcion, d.CantidadUMC, NULL AS UMC, d.CantidadUMC AS CantidadUMT,
           NULL AS UMT, d.PrecioUnitario * f.FactorMoneda AS ValorUnitarioAduana, d.Total * f.FactorMoneda AS ValorDolares
    FROM FacturaDetalle d JOIN Factura f ON f.IdFactura = d.IdFactura LEFT JOIN Parte p ON p.IdParte = d.IdParte
    WHERE d.IdFactura = idfactura ORDER BY d.Item;
    SELECT SUM(d.Total * f.FactorMoneda) AS TotalUSD
    FROM FacturaDetalle d JOIN Factura f ON f.IdFactura = d.IdFactura WHERE d.IdFactura = idfactura;
  ELSE
    SELECT m.IdMercanciasCFDI, m.NoIdentificacion AS IdParte, p.NumeroParteCompania AS NumeroParte, m.IdFraccion,
           p.DescParte AS Descripcion, NULL AS CantidadUMC, NULL AS UMC, m.CantidadAduana AS CantidadUMT, m.UnidadAduana AS UMT, m.ValorUnitarioAduana,
           m.ValorDolares
    FROM ST_MercanciasCFDI m JOIN ST_ComercioExterior c ON c.IdComercioExterior = m.IdComercioExterior
    LEFT JOIN Parte p ON p.IdParte = m.NoIdentificacion
    WHERE c.IdFactura = idfactura ORDER BY m.IdMercanciasCFDI;
  END IF;
END //

-- MaterialGroupBLL.UpdateDetalleOrdenDetalleFacturaMaterialNoCoded (Pag_AddSaleInvoice's not coded materials): the
-- material chosen for a not coded order line given to the line and to the invoice's lines that bill it
CREATE OR REPLACE PROCEDURE UpdateDetalleOrdenDetalleFacturaMaterialNoCoded(IN IdDetalleOrden INT,
  IN IdDefaultMaterial INT, IN IdFactura INT)
BEGIN
  UPDATE ST_PartesXOrdenCompra SET IdParte = IdDefaultMaterial WHERE IdPartesXOrdenCompra = IdDetalleOrden;
  UPDATE FacturaDetalle d JOIN ST_FacturaXOrdenCompra x ON x.IdDetalleFactura = d.IdDetalleFactura
  SET d.IdParte = IdDefaultMaterial WHERE x.IdPartesXOrdenCompra = IdDetalleOrden AND d.IdFactura = IdFactura;
END //

DELIMITER ;

-- The kinds of file a loaded CFDI comes as (ST_AttachmentType): its XML (IsCFDI) and its PDF (IsCFDIPDF), Pag_LoadCfdi's lists
INSERT IGNORE INTO ST_AttachmentType (IdAttachmentType, TypeKey, DisplayName, DisplayNameEn, MaximumCount, IsCFDI, IsCFDIPDF) VALUES
  (1201, 'CFDI', 'CFDI (XML)', 'CFDI (XML)', 1, 1, 0),
  (1202, 'CFDI', 'CFDI (PDF)', 'CFDI (PDF)', 1, 0, 1);

-- The lines of a loaded CFDI (InvoiceDetailCFD): its conceptos (quantity, unit, description, unit value, amount, tax),
-- the part they were matched to and the invoice line they became
CREATE TABLE IF NOT EXISTS ST_InvoiceDetailCFD (
  IdInvoiceDetailCFD INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdInvoiceCFD INT NOT NULL,
  Item INT NOT NULL,
  NoIdentificacion VARCHAR(50) NULL,
  Description VARCHAR(500) NULL,
  Quantity DECIMAL(18,4) NOT NULL DEFAULT 0,
  Unidad VARCHAR(20) NULL,
  UnitValue DECIMAL(18,4) NOT NULL DEFAULT 0,
  Importe DECIMAL(18,4) NOT NULL DEFAULT 0,
  Tax DECIMAL(18,4) NOT NULL DEFAULT 0,
  IdParte INT NULL,
  IdDetalleFactura INT NULL,
  Service TINYINT(1) NOT NULL DEFAULT 0
);
-- and the lines of the CFDI 1203 (folio A-120), whose load found no part for its second line: still to complete
INSERT IGNORE INTO ST_InvoiceDetailCFD (IdInvoiceDetailCFD, IdInvoiceCFD, Item, Description, Quantity, Unidad, UnitValue, Importe) VALUES
  (1201, 1203, 1, 'Tornillo hexagonal 1/4', 10, 'Pieza', 150, 1500),
  (1202, 1203, 2, 'Tornillo hexagonal 1/2', 4, 'Pieza', 250, 1000);

-- The documents a CFDI line was related to on Pag_CompleteInvoiceCFDI (InvoiceDetailCFDBLL.relateWithDocuments): a purchase
-- order or service line, a release or a max/min event, by its id and type
CREATE TABLE IF NOT EXISTS ST_InvoiceDetailCFDDocument (
  IdInvoiceDetailCFD INT NOT NULL,
  IdDocument INT NOT NULL,
  DocumentType VARCHAR(30) NOT NULL,
  PRIMARY KEY (IdInvoiceDetailCFD, IdDocument, DocumentType)
);

-- Seed: the fiscal address of the supplier whose CFDIs are loaded (Proveedora del Norte, RFC PNO010101AA1), the
-- location Pag_LoadCfdi's purchase invoice takes from the CFDI's DomicilioFiscal (street and postal code)
INSERT IGNORE INTO GT_UBICACIONES (IdUbicacion, IdEntidad, NumeroUbicacion, Descripcion, Domicilio, Ciudad, Estado, CP, IdPais, Activo) VALUES
  (1203, 9301, 'PNO01', 'Planta Proveedora del Norte', 'Av. Ruiz Cortines 2100', 'Monterrey', 'Nuevo León', '64440', 193, 1);
-- and a purchase invoice of that supplier (serie A, number 1260) that a loaded CFDI of the same folio is linked to
INSERT IGNORE INTO Factura (IdFactura, NumeroFactura, IdCompania, IdMoneda, Estatus, IdCliente, FechaFactura, Tipo, Activo, Compra,
  IdProveedor, IdUbicacionProveedor, IdUbicacionCliente, IdUbicacion, IdEntidadDestino, IdIncoterm, FactorMoneda, TipoCambio,
  IndicadorEstado, ModoCreacion, Login, Subtotal, Impuestos, Total, ValorDolar) VALUES
  (1203, '1260', 1, 1901, 0, 1, '2026-12-01', 'C', 1, 1, 9301, 1203, 1, 1, 1, 27542, 1, 17.5, 'O', 'F', 'admin', 1000, 160, 1160, 66.29);
-- The document types a loaded CFDI's files are attached to (AttachedFileBLL, by DocumentGeneralType's name and number):
-- the purchase invoice (Invoicing 198) and the services invoice (InvoicingScm 199)
INSERT IGNORE INTO ST_DocumentType (IdDocumentType, Code, Nombre, Name) VALUES
  (198, 'Invoicing', 'Factura', 'Invoice'), (199, 'InvoicingScm', 'Factura de servicios', 'Services invoice');
-- The CFDI load of Pag_LoadCfdi runs the PurchaseInvoice service inside the page: LogWebService needs the ST_WebService
-- row of the path it is called from, which WebServiceClass.InserLogWebService writes as DirSitio up to its last '/'
-- followed by the page's path (DirSitio http://127.0.0.1:PORT: 'http:/' + '/WEB/Forms/Pag_LoadCfdi.aspx')
INSERT IGNORE INTO ST_WebService (IdWebService, WebServiceName, Name, Url, DisplayName, Active) VALUES
  (1201, 'PurchaseInvoiceWS', 'PurchaseInvoice', 'http://WEB/Forms/Pag_LoadCfdi.aspx', 'Facturas de compra CFDI', 1);
-- The peso of the CFDIs: the CFDI load (PurchaseInvoice.CreateInvoice) takes an invoice's currency from GT_CATALOGOS
-- domain 2 by the name "PESO MEXICANO" (id 1901, module 19's row) and reads it back from CatCurrency by that id, and
-- Pag_CompleteInvoiceCFDI picks the currency named "MEXICAN PESO" ("PESO MEXICANO" in Spanish) for a CFDI's invoice: the peso under the
-- catalogue's id and that name (its ISO code finds the factors of domain 2's 1901, FactorMoneda.xml)
INSERT IGNORE INTO CatCurrency (IdCatalog, CodigoISO2, CodigoISO3, Name, Description, Nombre, Descripcion, Culture, Active) VALUES
  (1901, 'MX', 'MXN', 'MEXICAN PESO', 'Mexican peso', 'PESO MEXICANO', 'Peso mexicano', 'en', 1);
-- The incoterm a CFDI's invoice takes (PurchaseInvoice.CreateInvoice: GT_CATALOGOS domain 8, "No Aplica"), under the
-- same id in the incoterms the invoice pages list (CatIncoterm)
INSERT IGNORE INTO GT_CATALOGOS (IdCatalogo, IdDominio, Codigo, Nombre, Name, Descripcion, Description, Activo) VALUES
  (1201, 8, 'N/A', 'No Aplica', 'Not applicable', 'No aplica', 'Not applicable', 1);
INSERT IGNORE INTO CatIncoterm (IdCatalog, Name, Description, Active) VALUES (1201, 'N/A', 'No Aplica', 1);

-- ReporteVentasDesglose (ST_ReporteVentasDesglose, the sales report by period: the page reads DataSet1..DataSet13, its
-- report control the first three): the company (1); its sales invoices of the dates (2), those an export pedimento
-- took (3), those none took (4), those of V1 pedimentos, the transfer proofs (5); their value by customer (6), currency
-- (7), destination (8), pedimento key (9), month (10), exported or not (11), invoice type (12) and in all (13).
-- Values in the invoice's currency (ComercialValue) and in pesos (CurrencyConversion: by its exchange rate).
DELIMITER //
CREATE OR REPLACE PROCEDURE ST_ReporteVentasDesglose(IN IdCompany INT, IN FechaInicial DATETIME, IN FechaFinal DATETIME)
BEGIN
  CREATE OR REPLACE TEMPORARY TABLE tmpVentas AS
    SELECT f.IdFactura, f.NumeroFactura AS Invoice, f.FechaFactura AS InvoiceDate, c.RazonSocial AS Client,
           d.RazonSocial AS Destination, m.CodigoISO3 AS CurrencyType, f.TipoCambio AS ExchangeRate,
           COALESCE(f.Subtotal, 0) AS ComercialValue, COALESCE(f.Subtotal, 0) * COALESCE(f.TipoCambio, 1) AS CurrencyConversion,
           COALESCE(f.ValorMateriales, f.Subtotal, 0) AS MaterialsTotal, f.Tipo AS Expedition,
           (SELECT p.NumeroPedimento FROM FacturaXPedimento x JOIN GT_Prepedimento p ON p.IdPrepedimento = x.IdPrepedimento
            WHERE x.IdFactura = f.IdFactura AND p.TipoOperacion = 2 AND p.Activo = 1 LIMIT 1) AS PedimentNumberOnly,
           (SELECT k.Clave FROM FacturaXPedimento x JOIN GT_Prepedimento p ON p.IdPrepedimento = x.IdPrepedimento
              JOIN GT_ClavesPedimento k ON k.IdClave = p.IdClavePedimento
            WHERE x.IdFactura = f.IdFactura AND p.TipoOperacion = 2 AND p.Activo = 1 LIMIT 1) AS Clave,
           (SELECT p.FechaPresentacion FROM FacturaXPedimento x JOIN GT_Prepedimento p ON p.IdPrepedimento = x.IdPrepedimento
            WHERE x.IdFactura = f.IdFactura AND p.TipoOperacion = 2 AND p.Activo = 1 LIMIT 1) AS PresentationDate
    FROM Factura f LEFT JOIN GT_ENTIDADES c ON c.IdEntidad = f.IdCliente LEFT JOIN GT_ENTIDADES d ON d.IdEntidad = f.IdEntidadDestino
      LEFT JOIN CatCurrency m ON m.IdCatalog = f.IdMoneda
    WHERE f.IdCompania = IdCompany AND f.Compra = 0 AND f.Activo = 1
      AND (FechaInicial IS NULL OR f.FechaFactura >= FechaInicial) AND (FechaFinal IS NULL OR f.FechaFactura < FechaFinal + INTERVAL 1 DAY);
  SELECT e.RazonSocial AS Company, e.RFC, FechaInicial, FechaFinal AS ToDate FROM GT_ENTIDADES e WHERE e.IdEntidad = IdCompany;
  SELECT Invoice, InvoiceDate, Client, Destination, CurrencyType, ExchangeRate, ComercialValue, CurrencyConversion, MaterialsTotal
  FROM tmpVentas ORDER BY InvoiceDate, Invoice;
  SELECT Invoice, InvoiceDate, Client, PedimentNumberOnly, Clave, PresentationDate, ComercialValue, CurrencyConversion
  FROM tmpVentas WHERE PedimentNumberOnly IS NOT NULL ORDER BY InvoiceDate, Invoice;
  SELECT Invoice, InvoiceDate, Client, ComercialValue, CurrencyConversion FROM tmpVentas WHERE PedimentNumberOnly IS NULL ORDER BY InvoiceDate, Invoice;
  SELECT Invoice AS FolioCTM, Client AS ClientCTM, Destination AS CTMDestiny, InvoiceDate AS Date, ComercialValue, CurrencyConversion
  FROM tmpVentas WHERE Clave = 'V1' ORDER BY InvoiceDate, Invoice;
  SELECT Client, SUM(ComercialValue) AS ComercialValue, SUM(CurrencyConversion) AS CurrencyConversion FROM tmpVentas GROUP BY Client;
  SELECT CurrencyType, SUM(ComercialValue) AS ComercialValue, SUM(CurrencyConversion) AS CurrencyConversion FROM tmpVentas GROUP BY CurrencyType;
  SELECT Destination, SUM(ComercialValue) AS ComercialValue, SUM(CurrencyConversion) AS CurrencyConversion FROM tmpVentas GROUP BY Destination;
  SELECT Clave, SUM(ComercialValue) AS ComercialValue, SUM(CurrencyConversion) AS CurrencyConversion FROM tmpVentas GROUP BY Clave;
  SELECT DATE_FORMAT(InvoiceDate, '%Y-%m') AS Date, SUM(ComercialValue) AS ComercialValue, SUM(CurrencyConversion) AS CurrencyConversion
  FROM tmpVentas GROUP BY DATE_FORMAT(InvoiceDate, '%Y-%m');
  SELECT PedimentNumberOnly IS NOT NULL AS Export, SUM(ComercialValue) AS ComercialValue, SUM(CurrencyConversion) AS CurrencyConversion
  FROM tmpVentas GROUP BY PedimentNumberOnly IS NOT NULL;
  SELECT Expedition, SUM(ComercialValue) AS ComercialValue, SUM(CurrencyConversion) AS CurrencyConversion FROM tmpVentas GROUP BY Expedition;
  SELECT COUNT(*) AS Invoices, SUM(MaterialsTotal) AS MaterialsTotal, SUM(ComercialValue) AS ComercialValue, SUM(CurrencyConversion) AS CurrencyConversion
  FROM tmpVentas;
END //
DELIMITER ;

-- Pag_Adenda (AdendaDAL): a COVE addendum (adenda) sent to VUCEM for one invoice or a relation of invoices, the record of
-- each invoice in it (issuer and receiver as sent) and of each invoice line
CREATE TABLE IF NOT EXISTS ST_Adenda (
  IdAdenda INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  eDocument VARCHAR(50) NULL,
  NumeroRelacion VARCHAR(50) NULL,
  eMail VARCHAR(100) NULL,
  OperationType VARCHAR(20) NULL,
  RFCConsulta VARCHAR(20) NULL,
  Observaciones VARCHAR(500) NULL,
  NumeroAdenda VARCHAR(50) NULL,
  NumeroOperacion INT NOT NULL DEFAULT 0,
  Estatus INT NOT NULL DEFAULT 0,
  DateRequest DATETIME NULL,
  UserRequest VARCHAR(50) NULL
);
CREATE TABLE IF NOT EXISTS ST_AdendaInvoice (
  IdAdendaInvoice INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdAdenda INT NOT NULL,
  IdFactura INT NOT NULL,
  InvoiceNumber VARCHAR(50) NULL,
  IdCurrency INT NULL,
  EmisorIdUbicacion INT NULL, EmisorNombre VARCHAR(200) NULL, EmisorCalle VARCHAR(200) NULL, EmisorIdentificacion VARCHAR(50) NULL,
  EmisorNumExt VARCHAR(20) NULL, EmisorNumInt VARCHAR(20) NULL, EmisorIdPais INT NULL, EmisorIdEstado INT NULL, EmisorIdCiudad INT NULL,
  EmisorColonia VARCHAR(100) NULL, EmisorCodigoPostal VARCHAR(10) NULL,
  ReceptorIdUbicacion INT NULL, ReceptorNombre VARCHAR(200) NULL, ReceptorCalle VARCHAR(200) NULL, ReceptorIdentificacion VARCHAR(50) NULL,
  ReceptorNumExt VARCHAR(20) NULL, ReceptorNumInt VARCHAR(20) NULL, ReceptorIdPais INT NULL, ReceptorIdEstado INT NULL, ReceptorIdCiudad INT NULL,
  ReceptorColonia VARCHAR(100) NULL, ReceptorCodigoPostal VARCHAR(10) NULL,
  Subdivision TINYINT(1) NOT NULL DEFAULT 0,
  FactorMoneda DECIMAL(18,6) NOT NULL DEFAULT 1
);
CREATE TABLE IF NOT EXISTS ST_AdendaInvoiceDetail (
  IdAdendaInvoiceDetail INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdAdendaInvoice INT NOT NULL,
  IdDetalleFactura INT NULL,
  Item INT NULL,
  IdParte INT NULL,
  Descripcion VARCHAR(250) NULL,
  Cantidad DECIMAL(18,4) NOT NULL DEFAULT 0,
  IdUnidadMedida INT NULL,
  ValorUnitario DECIMAL(18,6) NOT NULL DEFAULT 0,
  ValorTotal DECIMAL(18,4) NOT NULL DEFAULT 0,
  ValorDolares DECIMAL(18,4) NOT NULL DEFAULT 0,
  Accesorios VARCHAR(200) NULL, Marca VARCHAR(50) NULL, Modelo VARCHAR(50) NULL, Submodelo VARCHAR(50) NULL, SerialNumber VARCHAR(100) NULL
);

-- The log of a sale invoice's CFDI uploaded again (Pop_SearchSaleInvoiceCFDI: who, when, the UUID and number before and
-- after, the XML uploaded)
CREATE TABLE IF NOT EXISTS ST_LogCfdiUpdate (
  IdLogCfdiUpdate INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Login VARCHAR(50) NULL,
  DateOfUpdate DATETIME NULL,
  IdFactura INT NOT NULL,
  PreviousUUID VARCHAR(50) NULL,
  NewUUID VARCHAR(50) NULL,
  XMLUploaded LONGTEXT NULL,
  PreviousInvoiceNumber VARCHAR(50) NULL,
  NewInvoiceNumber VARCHAR(50) NULL
);

-- The data-separated structures (DataSeparatedStructureBLL.GetStructure): a structure of a name, the size of each value
-- of its record types, and each record type's commands (SelectCommand gives the values, val0#, val1#, ... in UpdateCommand
-- take them; @IdFactura and @IdCompany are replaced first). Seed: MAINX30, the file Pag_AddSaleInvoice sends the customs
-- broker for a sale invoice: its header (AMainx30) and the invoice's record (IV01)
CREATE TABLE IF NOT EXISTS ST_DataSeparatedStructure (
  IdDataSeparatedStructure INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  StructureName VARCHAR(100) NOT NULL,
  `Separator` CHAR(1) NULL
);
CREATE TABLE IF NOT EXISTS ST_DataSeparatedType (
  IdDataSeparatedType INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdDataSeparatedStructure INT NOT NULL,
  Type VARCHAR(20) NOT NULL,
  `Index` INT NOT NULL,
  Size INT NOT NULL,
  SQLTypeValue VARCHAR(20) NULL
);
CREATE TABLE IF NOT EXISTS ST_DataSeparatedSQLCommand (
  IdDataSeparatedSQLCommand INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdDataSeparatedStructure INT NOT NULL,
  IdCompany INT NOT NULL DEFAULT -1,
  Type VARCHAR(20) NOT NULL,
  TypeFK VARCHAR(20) NULL,
  IsMultiple TINYINT(1) NOT NULL DEFAULT 0,
  SelectCommand TEXT NULL,
  InsertCommand TEXT NULL,
  UpdateCommand TEXT NULL
);
INSERT IGNORE INTO ST_DataSeparatedStructure (IdDataSeparatedStructure, StructureName, `Separator`) VALUES (1201, 'MAINX30', NULL);
INSERT IGNORE INTO ST_DataSeparatedType (IdDataSeparatedType, IdDataSeparatedStructure, Type, `Index`, Size, SQLTypeValue) VALUES
  (1201, 1201, 'AMainx30', 0, 13, 'varchar'), (1202, 1201, 'AMainx30', 1, 8, 'varchar'),
  (1203, 1201, 'IV01', 0, 20, 'varchar'), (1204, 1201, 'IV01', 1, 8, 'varchar'), (1205, 1201, 'IV01', 2, 15, 'varchar');
INSERT IGNORE INTO ST_DataSeparatedSQLCommand (IdDataSeparatedSQLCommand, IdDataSeparatedStructure, Type, SelectCommand, UpdateCommand) VALUES
  (1201, 1201, 'AMainx30', 'SELECT e.RFC, DATE_FORMAT(f.FechaFactura, ''%Y%m%d'') FROM Factura f JOIN GT_ENTIDADES e ON e.IdEntidad = @IdCompany WHERE f.IdFactura = @IdFactura', 'Aval0#val1#'),
  (1202, 1201, 'IV01', 'SELECT f.NumeroFactura, DATE_FORMAT(f.FechaFactura, ''%Y%m%d''), CAST(f.Total AS CHAR) FROM Factura f WHERE f.IdFactura = @IdFactura', 'IV01val0#val1#val2#');
