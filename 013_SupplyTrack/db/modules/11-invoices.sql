-- Module 11 (purchase invoices, TPS and service invoices): the rights its pages check and the menu's options
-- (GT_OBJECTS, granted to the seeded administrator's group 1), the columns and tables the purchase (SCM) invoices, their
-- part and service lines, the TPS invoices and the service orders use, and a few rows of what the pages list.
-- Re-runnable.

-- Pages (Type P, the menu's Role) and the rights inside them (Type R). The ids the pages check:
-- Pag_PurchaseInvoiceMenu 1000 (SCM; FacturaCompraBLL's rights: 1002 save, 1003 approve; 1001 search, 1301 new, 1174 new from BL, 1175 new from pedimento) and 1171
-- (extra charges; 1172, 1167, 1176, 1173, 1300 approve), 775 (purchase invoices; 780, 1230 new, 1308); Pag_AddPurchaseInvoice 1093 (SCM)
-- and 1091 (1230 its New, 1400 its MAINX30 of a closed invoice); Pag_CarrierInvoiceApproval 1102 (1103 approve, 1104 reject);
-- the pages that check none get ids of module 11 (11101-11106).
-- Other rights its pages check that show a button or allow a job: Pag_AddPurchaseInvoice 1079, 1080, 1270, 1271,
-- 1272, 1326, 1346, 1347, 1349, 1351, 1473, 1476, 1519, 1628, 1630, 1631, 1657, 1674, 1675;
-- Pag_SearchNotRelatedSCMInvoice 1180.
INSERT IGNORE INTO GT_OBJECTS (IdObject, IdObjectP, Type, Nombre, Name, Url) VALUES
  (1000, NULL, 'P', 'SCM factura', 'SCM invoice', '/WEB/Forms/Pag_PurchaseInvoiceMenu.aspx?SCM=1'),
  (1001, 1000, 'R', 'Buscar facturas SCM', 'Search SCM invoices', NULL),
  (1301, 1000, 'R', 'Nueva factura SCM', 'New SCM invoice', NULL),
  (1174, 1000, 'R', 'Nueva factura SCM desde BL', 'New SCM invoice from a BL', NULL),
  (1175, 1000, 'R', 'Nueva factura SCM desde pedimento', 'New SCM invoice from a pedimento', NULL),
  (1171, NULL, 'P', 'SCM factura extracharges', 'SCM invoice extracharges', '/WEB/Forms/Pag_PurchaseInvoiceMenu.aspx?SCM=2'),
  (1172, 1171, 'R', 'Buscar facturas SCM extracharges', 'Search SCM invoices extracharges', NULL),
  (1167, 1171, 'R', 'Nueva factura SCM extracharges', 'New SCM invoice extracharges', NULL),
  (1176, 1171, 'R', 'Nueva factura SCM extracharges desde BL', 'New SCM invoice extracharges from a BL', NULL),
  (1173, 1171, 'R', 'Nueva factura SCM extracharges desde pedimento', 'New SCM invoice extracharges from a pedimento', NULL),
  (1002, 1000, 'R', 'Guardar facturas SCM', 'Save SCM invoices', NULL),
  (1003, 1000, 'R', 'Aprobar facturas SCM', 'Approve SCM invoices', NULL),
  (1300, 1171, 'R', 'Aprobar facturas SCM extracharges', 'Approve SCM invoices extracharges', NULL),
  (1093, NULL, 'P', 'Factura SCM', 'SCM invoice', '/WEB/Forms/Pag_AddPurchaseInvoice.aspx?SCM=1'),
  (1091, NULL, 'P', 'Factura de compra', 'Purchase invoice', '/WEB/Forms/Pag_AddPurchaseInvoice.aspx'),
  (1102, NULL, 'P', 'Aprobación de facturas de transportista', 'Carrier invoice approval', '/WEB/Pag_CarrierInvoiceApproval.aspx'),
  (1103, 1102, 'R', 'Aprobar facturas de transportista', 'Approve carrier invoices', NULL),
  (1104, 1102, 'R', 'Rechazar facturas de transportista', 'Reject carrier invoices', NULL),
  (11101, NULL, 'P', 'Buscar facturas SCM', 'Search SCM invoices', '/WEB/Forms/Pag_SearchSCMInvoice.aspx'),
  (11102, NULL, 'P', 'TPS factura', 'TPS invoice', '/WEB/Forms/Pag_TPSInvoiceMenu.aspx'),
  (11103, NULL, 'P', 'Nueva TPS factura', 'New TPS invoice', '/WEB/Forms/Pag_AddTPSInvoice.aspx'),
  (11104, NULL, 'P', 'Buscar TPS facturas', 'Search TPS invoices', '/WEB/Forms/Pag_SearchTPSInvoice.aspx'),
  (11105, NULL, 'P', 'Factura de compra desde BL', 'Purchase invoice from a BL', '/WEB/Forms/Pag_PurchaseInvoiceFromBL.aspx'),
  (11106, NULL, 'P', 'Factura de compra de órdenes de servicio de BL', 'Purchase invoice of BL service orders', '/WEB/Forms/Pag_PurchaseInvoiceOrderServiceBL.aspx'),
  (1308, 775, 'R', 'Nueva factura de compra desde proformas', 'New purchase invoice from proformas', NULL),
  (1230, 775, 'R', 'Nueva factura de compra', 'New purchase invoice', NULL),
  (1400, 1091, 'R', 'MAINX30 de la factura de compra', 'Purchase invoice MAINX30', NULL),
  (1079, 1091, 'R', 'Auditar facturas de compra', 'Audit purchase invoices', NULL),
  (1080, 1091, 'R', 'Crear orden desde factura de compra', 'Create order from purchase invoice', NULL),
  (1180, 1000, 'R', 'Facturas SCM sin relacionar', 'Not related SCM invoices', NULL),
  (1270, 1091, 'R', 'Excepciones de facturas de compra', 'Purchase invoice exceptions', NULL),
  (1271, 1000, 'R', 'Excepciones de facturas SCM', 'SCM invoice exceptions', NULL),
  (1272, 1171, 'R', 'Excepciones de facturas SCM extracharges', 'SCM invoice extracharges exceptions', NULL),
  (1326, 1091, 'R', 'Detalle de cuenta corriente de la factura de compra', 'Purchase invoice current account detail', NULL),
  (1346, 1091, 'R', 'Nuevo documento de transportista', 'New carrier document', NULL),
  (1347, 1091, 'R', 'Documento de transportista existente', 'Existing carrier document', NULL),
  (1349, 1091, 'R', 'Refacturar', 'Rebilling', NULL),
  (1351, 1091, 'R', 'Etiquetas de código de barras', 'Barcode labels', NULL),
  (1473, 1091, 'R', 'Activar facturas de compra', 'Activate purchase invoices', NULL),
  (1476, 1091, 'R', 'Ligar factura de compra a pedimento consolidado', 'Link purchase invoice to a consolidated pedimento', NULL),
  (1519, 1091, 'R', 'Reabrir facturas de compra', 'Reopen purchase invoices', NULL),
  (1628, 1091, 'R', 'Documento electrónico de la factura de compra', 'Purchase invoice electronic document', NULL),
  (1630, 1091, 'R', 'Ver número de auditoría de la factura de compra', 'See the purchase invoice audit number', NULL),
  (1631, 1091, 'R', 'Editar número de auditoría de la factura de compra', 'Edit the purchase invoice audit number', NULL),
  (1657, 1091, 'R', 'Copiar facturas de compra', 'Copy purchase invoices', NULL),
  (1674, 1091, 'R', 'Editar ubicaciones de entidades genéricas de la factura de compra', 'Edit dummy entity locations of the purchase invoice', NULL),
  (1675, 1091, 'R', 'Editar ubicaciones de la factura de compra', 'Edit purchase invoice locations', NULL);
INSERT IGNORE INTO GT_OBJECTSXGROUPS (IdGroup, IdObject) VALUES
  (1, 1000), (1, 1001), (1, 1301), (1, 1174), (1, 1175), (1, 1171), (1, 1172), (1, 1167), (1, 1176), (1, 1173),
  (1, 1002), (1, 1003), (1, 1300), (1, 1093), (1, 1091), (1, 1102), (1, 1103), (1, 1104), (1, 11101), (1, 11102), (1, 11103), (1, 11104), (1, 11105),
  (1, 11106), (1, 1308), (1, 1230), (1, 1400),
  (1, 1079), (1, 1080), (1, 1180), (1, 1270), (1, 1271), (1, 1272), (1, 1326), (1, 1346), (1, 1347), (1, 1349),
  (1, 1351), (1, 1473), (1, 1476), (1, 1519), (1, 1628), (1, 1630), (1, 1631), (1, 1657), (1, 1674), (1, 1675);

-- The service lines of a TPS invoice (TPSInvoiceDetail): service, annex, quantity, unit price, total and its taxes
CREATE TABLE IF NOT EXISTS ST_TPSInvoiceDetail (
  IdTPSInvoiceDetail INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdTPSInvoice INT NOT NULL,
  Item INT NOT NULL,
  IdServicio INT NOT NULL,
  IdAnexo INT NULL,
  Cantidad DECIMAL(18,4) NOT NULL DEFAULT 1,
  PrecioUnitario DECIMAL(18,4) NOT NULL DEFAULT 0,
  Total DECIMAL(18,2) NOT NULL DEFAULT 0,
  Impuesto DECIMAL(18,2) NOT NULL DEFAULT 0,
  Comentarios VARCHAR(500) NULL
);
-- the contract and buyer of a line added in Pop_TPSInvoiceDetail
ALTER TABLE ST_TPSInvoiceDetail ADD COLUMN IF NOT EXISTS IdContrato INT NULL, ADD COLUMN IF NOT EXISTS IdComprador VARCHAR(50) NULL;
-- the taxes of a TPS invoice line (RelTPSInvoiceDetailTaxes): a copy of each tax ticked (ST_Tax) and its amount
CREATE TABLE IF NOT EXISTS ST_RelTPSInvoiceDetailTaxes (
  IdRelTPSInvoiceDetailTax INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdTPSInvoiceDetail INT NOT NULL,
  IdTax INT NOT NULL,
  Importe DECIMAL(18,4) NOT NULL DEFAULT 0,
  Activo TINYINT(1) NOT NULL DEFAULT 1
);

-- Two SCM (purchase) invoices of the seeded company, from the seeded suppliers to the Monterrey plant
INSERT IGNORE INTO Factura (IdFactura, NumeroFactura, IdCompania, Compra, IdMoneda, Estatus, Tipo, Serie, FechaFactura, IdProveedor,
  IdUbicacionProveedor, IdUbicacionCliente, IndicadorEstado, Activo, ExtraCharges, ValorServicios, Total, IdTPSInvoice,
  EmisorIdPais, ReceptorIdPais) VALUES
  (1101, 'SCM-1101', 1, 1, 1902, 0, 'S', 'A', '2026-11-20', 9001, 9001, 1, 'O', 1, 0, 1500.00, 1740.00, 9101, 193, 193),
  (1102, 'SCM-1102', 1, 1, 1901, 0, 'S', 'A', '2026-11-25', 9002, 9002, 1, 'O', 1, 0, 820.00, 951.20, NULL, 193, 193);
-- their customer (the company), destination, incoterm, currency factor and who made them, which approving one checks
UPDATE Factura SET IdCliente = 1, IdEntidadDestino = 1, IdUbicacion = 1, IdIncoterm = 1201, FactorMoneda = 1, Login = 'admin'
WHERE IdFactura IN (1101, 1102) AND IdCliente IS NULL;
INSERT IGNORE INTO ST_TPSInvoiceDetail (IdTPSInvoiceDetail, IdTPSInvoice, Item, IdServicio, IdAnexo, Cantidad, PrecioUnitario, Total, Impuesto, Comentarios) VALUES
  (1101, 9101, 10, 1101, NULL, 1, 1500.00, 1500.00, 240.00, NULL),
  (1102, 9101, 20, 1102, NULL, 2, 100.00, 200.00, 32.00, NULL);
-- their IVA 16% (Pag_AddTPSInvoice's taxes grid): each line's own copy of the tax, as Pop_TPSInvoiceDetail stores a tax ticked
INSERT IGNORE INTO ST_Tax (IdTax, Name, Rate, TaxOverTax, Template, InitialEffectiveDate, FinalEffectiveDate) VALUES
  (1101, 'IVA 16%', 16, 0, 0, '2020-01-01', '2099-12-31'), (1102, 'IVA 16%', 16, 0, 0, '2020-01-01', '2099-12-31');
INSERT IGNORE INTO ST_RelTPSInvoiceDetailTaxes (IdRelTPSInvoiceDetailTax, IdTPSInvoiceDetail, IdTax, Importe, Activo) VALUES
  (1101, 1101, 1101, 240.00, 1), (1102, 1102, 1102, 32.00, 1);

-- Incoterms do not apply to SCM invoices: a new one takes the incoterm named by Settings.NotApplyIncotermValue, a saved
-- one shows the one named by the IncotermNotApply text of the user's language: both name N/A, CatIncoterm's one row
-- (1201, module 12)
UPDATE Settings SET NotApplyIncotermValue = 'N/A' WHERE IdCompany = 1 AND NotApplyIncotermValue IS NULL;

-- The seeded company's city, state and zip code, which the purchase invoice copies as the receiver's
UPDATE GT_ENTIDADES SET Ciudad = 'Monterrey', Estado = 'Nuevo León', CP = '64000' WHERE IdEntidad = 1 AND CP IS NULL;
UPDATE GT_ENTIDADES SET Pais = 'México' WHERE IdEntidad = 1 AND Pais IS NULL;

-- The taxes the seeded suppliers' locations charge (ST_Tax 1: IVA 16%, by default) on their invoices' service lines
INSERT IGNORE INTO ST_TaxXLocation (IdLocation, IdTax, IsDefault) VALUES (9001, 1, 1), (9002, 1, 1);
-- in force from 2020 on (Pop_TPSInvoiceDetail copies a ticked tax with its dates)
UPDATE ST_Tax SET InitialEffectiveDate = '2020-01-01', FinalEffectiveDate = '2099-12-31' WHERE IdTax IN (1, 2) AND InitialEffectiveDate IS NULL;
-- The kind of document a TPS invoice's attached files are kept as (the purchase invoices' is module 03's)
INSERT IGNORE INTO GT_DocumentImage (IdDocumentImage, IdCompany, Class, Nombre, Name) VALUES
  (11101, 1, 'TPSInvoice', 'TPS factura', 'TPS invoice');

-- Two services the company invoices (customs services annex, module 03's GT_Annexe 10301)
INSERT IGNORE INTO CatService (IdService, IdCompany, IdAnnex, ServiceNumber, Name, Description, Active) VALUES
  (1101, 1, 10301, 'SRV-MAN', 'Maniobras', 'Maniobras de carga y descarga', 1),
  (1102, 1, 10301, 'SRV-ALM', 'Almacenaje', 'Almacenaje por día', 1);

-- The documents a service line of an invoice bills (RelFacturaDetalleServicioDocumentoDAL; IdTipoDocumento 1 import and 2
-- export pedimento, 3 BL; IdCargoExtra the document's charge it bills, IdTPSInvoice the TPS invoice behind it; IdInvoiceDetail
-- the line of the document it bills: a purchase invoice's line, a cargo release's invoice line)
CREATE TABLE IF NOT EXISTS RelFacturaDetalleServicioDocumento (
  IdRelFacturaDetalleServicioDocumento INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdDetalleServicio INT NOT NULL,
  IdTipoDocumento INT NOT NULL,
  IdDocumento INT NOT NULL,
  IdCargoExtra INT NULL,
  IdTPSInvoice INT NULL,
  IdCargoRelease INT NULL,
  IdReception INT NULL,
  IdInsurance INT NULL,
  IdInvoiceDetail INT NULL,
  ValorEstimado DECIMAL(18,4) NOT NULL DEFAULT 0,
  Module VARCHAR(10) NULL,
  Login VARCHAR(50) NULL,
  Activo TINYINT(1) NOT NULL DEFAULT 1
);
-- SCM-1101's freight line bills the seeded BL-9001 (quoted at 1450), so the carrier invoice approval lists it pending
INSERT IGNORE INTO InvoiceServiceDetail (IdInvoiceServiceDetail, IdInvoice, Item, IdService, IdAnnex, IdCurrency, Quantity, UnitaryPrice,
  Amount, Tax, Total, TotalServiceCurrency, ExchangeRate, CurrencyConversion, Comments) VALUES
  (1101, 1101, 10, 1101, 10301, 1902, 1, 1500.00, 1500.00, 240.00, 1740.00, 1740.00, 1, 1, 'Flete BL-9001');
INSERT IGNORE INTO RelFacturaDetalleServicioDocumento (IdRelFacturaDetalleServicioDocumento, IdDetalleServicio, IdTipoDocumento, IdDocumento,
  ValorEstimado, Module, Login) VALUES (1101, 1101, 3, 9001, 1450.00, 'SCM', 'admin');

-- FacturaBLL.isDocumentRelatedToAnotherInvoiceOfTheSameSupplier (the service line popups): whether a service line of
-- another active invoice of the same supplier as invoice idInvoiceException already bills the document
DELIMITER //
CREATE OR REPLACE FUNCTION ST_IsDocumentRelatedToSCMInvoice(idDocument INT, idDocumentType INT, idInvoiceException INT) RETURNS TINYINT(1)
READS SQL DATA
BEGIN
  RETURN EXISTS (SELECT 1 FROM RelFacturaDetalleServicioDocumento r
                 JOIN InvoiceServiceDetail d ON d.IdInvoiceServiceDetail = r.IdDetalleServicio
                 JOIN Factura f ON f.IdFactura = d.IdInvoice AND f.Activo = 1
                 JOIN Factura x ON x.IdFactura = idInvoiceException
                 WHERE r.Activo = 1 AND r.IdDocumento = idDocument AND r.IdTipoDocumento = idDocumentType
                   AND f.IdFactura <> idInvoiceException AND f.IdProveedor = x.IdProveedor);
END //
DELIMITER ;

-- The receptions (and their packages) a storage service line bills (InvoiceServiceDetailBLL)
CREATE TABLE IF NOT EXISTS ST_RelServiceInvoiceDetailReceptionDetail (
  IdServiceInvoiceDetail INT NOT NULL,
  IdReceptionDetail INT NOT NULL,
  PRIMARY KEY (IdServiceInvoiceDetail, IdReceptionDetail)
);
CREATE TABLE IF NOT EXISTS ST_RelServiceInvoiceDetailReceptionPackage (
  IdServiceInvoiceDetail INT NOT NULL,
  IdRelReceptionPackageContent INT NOT NULL,
  PRIMARY KEY (IdServiceInvoiceDetail, IdRelReceptionPackageContent)
);
-- The kinds of document the seeded services bill (1 import and 2 export pedimento, 3 BL, 4 purchase invoice, 5 storage
-- reception, 7 TPS invoice, 8 cargo release): handling (1101) all but storage, storage (1102) BLs, invoices, receptions
-- and cargo releases
INSERT IGNORE INTO ST_RelCatServiceCatDocument (IdService, IdDocumentType) VALUES
  (1101, 1), (1101, 2), (1101, 3), (1101, 4), (1101, 7), (1101, 8), (1102, 3), (1102, 4), (1102, 5), (1102, 8);
-- Two open service orders (Tipo 'S') of the seeded suppliers in dollars, whose services an SCM invoice bills
INSERT IGNORE INTO ST_OrdenCompra (IdOrden, IdCompania, NumeroOrden, Tipo, IdProveedor, IdCliente, FechaOrden, Abierta, Activo, IdMoneda) VALUES
  (1101, 1, 'OS-1101', 'S', 9001, 1, '2026-11-10', 1, 1, 1902), (1102, 1, 'OS-1102', 'S', 9002, 1, '2026-11-12', 1, 1, 1902);
-- The order lines a service line of an invoice bills (FacturaDetalleServicioDAL.InsertFacturaServicioXOrdenServicio,
-- FacturaDetalleOrdenDetalleDAL.SelectLogisticInvoiceDetailOrderDetail): the line, the order line and the quantity billed
CREATE TABLE IF NOT EXISTS ST_InvoiceServiceDetailXOrderDetail (
  IdInvoiceServiceDetailXOrderDetail INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdDetalleFacturaServicio INT NOT NULL,
  IdPartesXOrdenCompra INT NOT NULL,
  Cantidad DECIMAL(18,4) NOT NULL DEFAULT 0,
  FechaAplicacion DATETIME NULL
);
-- The service orders' lines: a service order line's part has the number of the service it orders (SRV-MAN, SRV-ALM)
INSERT IGNORE INTO Parte (IdParte, IdCompania, NumeroParteCompania, Tipo, DescParte, Activo, IdUMP, IdUMC) VALUES
  (1101, 1, 'SRV-MAN', 'P', 'Maniobras de carga y descarga', 1, 102, 102), (1102, 1, 'SRV-ALM', 'P', 'Almacenaje por día', 1, 102, 102);
-- the service each stands for (ST_RelPartService: ServiceBLL.LoadXML updates a known service's part, as a quote's service line)
INSERT IGNORE INTO ST_RelPartService (IdService, IdPart) VALUES (1101, 1101), (1102, 1102);
INSERT IGNORE INTO ST_PartesXOrdenCompra (IdPartesXOrdenCompra, IdOrden, Item, IdParte, CantidadUMC, PrecioUnitario) VALUES
  (1101, 1101, 10, 1101, 4, 350), (1102, 1101, 20, 1102, 30, 45), (1103, 1102, 10, 1101, 2, 300);
-- A BL's surcharges (BLSurchargesDAL: SCMInvoiceBLBLL, FacturaCompraBLL.CreateInvoiceFromBL): the service and annex
-- charged, its currency and amount; IdServiceDetail the SCM invoice's service line that billed it (NULL: not yet billed)
CREATE TABLE IF NOT EXISTS ST_BLSurcharges (
  IdBLSurcharge INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdBL INT NOT NULL,
  IdService INT NOT NULL,
  IdAnnex INT NOT NULL,
  IdCurrency INT NOT NULL,
  Amount DECIMAL(18,4) NOT NULL DEFAULT 0,
  Type VARCHAR(20) NULL,
  IdServiceDetail INT NULL
);
INSERT IGNORE INTO ST_BLSurcharges (IdBLSurcharge, IdBL, IdService, IdAnnex, IdCurrency, Amount, Type) VALUES
  (1101, 9001, 1101, 10301, 1902, 350.00, 'Maniobras');

-- The order lines a purchase invoice's part line bills (FacturaDetalleOrdenDetalleDAL, InvoiceXPurchaseOrder's table
-- ST_FacturaXOrdenCompra): the invoice line, the order line, the quantity billed and shipped, and the release line or
-- max-min event behind it. A reopened invoice shows each part line's orders (Pag_AddPurchaseInvoice), approving it rates
-- the supplier on them (SupplierPunctuation, FacturaDetalleDAL.SelectAllFromInvoice).
CREATE TABLE IF NOT EXISTS ST_FacturaXOrdenCompra (
  IdFacturaXOrdenCompra INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdDetalleFactura INT NOT NULL,
  IdPartesXOrdenCompra INT NOT NULL,
  Cantidad DECIMAL(18,4) NOT NULL DEFAULT 0,
  CantidadEmbarcadaUMP DECIMAL(18,4) NOT NULL DEFAULT 0,
  FechaAplicacion DATETIME NULL,
  IdReleaseDetail INT NULL,
  IdMaxMinEvent INT NULL
);
-- the line of module 10's INV-10931 bills line 1 of OC-10801 (OldFacturas' Desligar)
INSERT IGNORE INTO ST_FacturaXOrdenCompra (IdFacturaXOrdenCompra, IdDetalleFactura, IdPartesXOrdenCompra, Cantidad) VALUES
  (10931, 10931, 10801, 10);

-- A BL's route and final location (Packing.xml SelectObjectDocumentoTransporte: Pop_OrdersServiceBL finds the authorized
-- quote lines of the route's origin and destination; Pag_PurchaseInvoiceOrderServiceBL). ST_DocumentoTransporte is
-- db/schema.sql's: these two columns belong there.
ALTER TABLE ST_DocumentoTransporte ADD COLUMN IF NOT EXISTS IdRutaLogistica INT NULL, ADD COLUMN IF NOT EXISTS IdUbicacionFinal INT NULL;
-- the seeded BL-9001 (road, in US dollars) goes by the seeded road route RL-1501 (module 15: Nuevo Laredo 1503 to Monterrey 1502)
UPDATE ST_DocumentoTransporte SET IdRutaLogistica = 1501, IdUbicacionFinal = 1 WHERE IdDocumentoTransporte = 9001 AND IdRutaLogistica IS NULL;
UPDATE ST_DocumentoTransporte SET IdMoneda = 1902 WHERE IdDocumentoTransporte = 9001 AND IdMoneda IS NULL;
-- An authorized quote of the BL's route, each of its lines ordered on a line of the service order OS-1101 (the services
-- Pop_OrdersServiceBL offers for the BL)
INSERT IGNORE INTO ST_ServiceQuote (IdQuote, IdCompany, QuoteNumber, IdSupplier, IdCurrency, Date, DateStart, DateEnd, DateAuthorized, IdOrder) VALUES
  (1101, 1, 'COT-1101', 9001, 1902, '2026-11-01', '2026-11-01', '2027-11-01', '2026-11-02', 1101);
INSERT IGNORE INTO ST_ServiceQuoteDetail (IdQuoteDetail, IdQuote, Item, IdService, IdOrigin, IdDestination, IdTransport, Quantity, Cost,
  Premium, IdOrderDetail, AnnexType, TypeCost, IdCurrency) VALUES
  (1101, 1101, 1, 1101, 1503, 1502, 3, 4, 350, 0, 1101, '10301', 1, 1902),
  (1102, 1101, 2, 1102, 1503, 1502, 3, 30, 45, 0, 1102, '10301', 1, 1902);

-- A BL's charges (CargoExtraDAL: Pop_OrdersServiceBL, Pop_ConsultingServiceOrders add the service order lines chosen for
-- the BL; Pag_PurchaseInvoiceOrderServiceBL bills them): the BL and its packing list, the service, annex, currency, the
-- amount and quantity ordered against the quoted ones, the cost type and the order line
CREATE TABLE IF NOT EXISTS ST_CargoExtraDocumento (
  IdCargoExtraDocumento INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdDocumentoTransporte INT NOT NULL,
  IdPackingList INT NULL,
  IdServicio INT NULL,
  IdAnexo INT NULL,
  IdMoneda INT NULL,
  Monto DECIMAL(18,4) NOT NULL DEFAULT 0,
  MontoOriginal DECIMAL(18,4) NOT NULL DEFAULT 0,
  Total DECIMAL(18,4) NOT NULL DEFAULT 0,
  Quantity DECIMAL(18,4) NOT NULL DEFAULT 0,
  OriginalQuantity DECIMAL(18,4) NOT NULL DEFAULT 0,
  IdTypeCost INT NULL,
  IdOrderDetail INT NULL,
  IdInvoiceDetailService INT NULL,
  Activo TINYINT(1) NOT NULL DEFAULT 1
);

-- The insurances a BL travels under (InsuranceXBillLadingDAL: DocumentoTransporteBLL, Pag_PurchaseInvoiceOrderServiceBL)
CREATE TABLE IF NOT EXISTS ST_InsuranceXBillLading (
  IdInsuranceXBillLading INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdDocumentoTransporte INT NOT NULL,
  IdInsurance INT NOT NULL
);

-- clsOrdenesCompra.ConsultarOrdenXId (Pop_ConsultingServiceOrders): an order's header, then its lines (the line id first)
DELIMITER //
CREATE OR REPLACE PROCEDURE ST_ConsultarOrdenXId(IN idOrden INT, IN culture VARCHAR(10))
BEGIN
  SELECT o.IdOrden, o.NumeroOrden, o.Tipo, o.IdProveedor, p.NumeroEntidad AS NumeroProveedor, p.RazonSocial AS Proveedor,
         o.IdCliente, o.FechaOrden, o.Abierta, o.Activo
  FROM ST_OrdenCompra o LEFT JOIN GT_ENTIDADES p ON p.IdEntidad = o.IdProveedor
  WHERE o.IdOrden = idOrden;
  SELECT d.IdPartesXOrdenCompra, d.IdOrden, d.Item, d.IdParte, x.NumeroParteCompania,
         CASE WHEN culture LIKE 'en%' THEN COALESCE(x.DescParteIngles, x.DescParte) ELSE x.DescParte END AS DescParte, d.CantidadUMC,
         d.PrecioUnitario, d.CantidadUMC * d.PrecioUnitario AS Importe, d.NumeroParteXProveedor
  FROM ST_PartesXOrdenCompra d LEFT JOIN Parte x ON x.IdParte = d.IdParte
  WHERE d.IdOrden = idOrden
  ORDER BY d.Item;
END //
DELIMITER ;
-- The carrier's (TRANS001) office that bills the BLs it carries (Pag_PurchaseInvoiceOrderServiceBL's supplier: the invoice of a
-- BL's services is the carrier's), with the default tax of its invoices' service lines
INSERT IGNORE INTO GT_UBICACIONES (IdUbicacion, IdEntidad, NumeroUbicacion, Descripcion, Domicilio, Ciudad, Estado, CP, IdPais, Activo) VALUES
  (1101, 9003, 'TRANS001-MTY', 'Transportes Rápidos Monterrey', 'Av. Constitución 100', 'Monterrey', 'Nuevo León', '64000', 193, 1);
INSERT IGNORE INTO ST_TaxXLocation (IdLocation, IdTax, IsDefault) VALUES (1101, 1, 1);
-- The office of the seeded TPS invoices' supplier (PROV101) that bills them to the Monterrey plant: the TPS line popup takes
-- the taxes of the invoice's supplier location, and hands the location's id as the supplier of the contract search
-- (Pop_SearchContract): the office bears its entity's id (as UBPROV001 does), and PROV101 has contract CT-1101
INSERT IGNORE INTO GT_UBICACIONES (IdUbicacion, IdEntidad, NumeroUbicacion, Descripcion, Domicilio, Ciudad, Estado, CP, IdPais, Activo) VALUES
  (9101, 9101, 'UBPROV101', 'Logística Global del Bajío Laredo', 'Av. Héroes 20', 'Nuevo Laredo', 'Tamaulipas', '88000', 193, 1);
INSERT IGNORE INTO ST_TaxXLocation (IdLocation, IdTax, IsDefault) VALUES (9101, 1, 1);
UPDATE ST_TPSInvoice SET IdProveedorUbicacion = 9101, IdClienteUbicacion = 1 WHERE IdTPSInvoice IN (9101, 9102) AND IdProveedorUbicacion IS NULL;
INSERT IGNORE INTO ST_Contratos (IdContrato, IdEntidad, Numero, FechaInicial, FechaFinal, Activo) VALUES
  (1101, 9101, 'CT-1101', '2026-01-01', '2027-12-31', 1);

-- The amount each tax of an invoice line comes to (FacturaCompraBLL.CalculateServicesDetails/CalculatePartsDetails write it
-- when the invoice is recalculated: RelFacturaDetalleTaxDAL.Update); ST_TaxXInvoiceDetail is module 10's table
ALTER TABLE ST_TaxXInvoiceDetail ADD COLUMN IF NOT EXISTS Importe DECIMAL(18,4) NOT NULL DEFAULT 0;
-- SCM-1101's freight line's IVA 16% (the recalculation of Pag_AddPurchaseInvoice's Aply reads it)
INSERT IGNORE INTO ST_TaxXInvoiceDetail (IdTaxXInvoiceDetail, IdTax, IdFacturaDetalleServicio, Importe) VALUES (1101, 1, 1101, 240.00);

-- An annex's classification within its type (PN own national, PI own international, TN third-party national, TI
-- third-party international): a service line typed on the SCM invoice (Out_AddPurchaseInvoiceServiceDetails) takes the
-- PN annex of its service's annex type
ALTER TABLE GT_Annexe ADD COLUMN IF NOT EXISTS Clasificacion CHAR(2) NULL;
UPDATE GT_Annexe SET Clasificacion = 'PN' WHERE IdAnnexe = 10301 AND Clasificacion IS NULL;
UPDATE GT_Annexe SET Clasificacion = 'TN' WHERE IdAnnexe = 10302 AND Clasificacion IS NULL;

-- A service's name and description in each culture of CatLanguage (ServiceDAL: WSTransfer's Services document)
CREATE TABLE IF NOT EXISTS CatServiceLanguage (
  IdService INT NOT NULL,
  Culture VARCHAR(10) NOT NULL,
  Name VARCHAR(100) NULL,
  Description VARCHAR(200) NULL,
  PRIMARY KEY (IdService, Culture)
);

-- Pag_AddPurchaseInvoice's rebilling (FacturaCompraDAL.InsertPurchaseInvoiceRebilling): a copy of the purchase invoice and
-- its lines, the copy holding the rebilled invoice as its ascendant; its id back
DELIMITER //
CREATE OR REPLACE PROCEDURE ST_RebillPurchaseInvoice(IN IdFactura INT)
BEGIN
  SELECT GROUP_CONCAT(COLUMN_NAME ORDER BY ORDINAL_POSITION) INTO @cols FROM information_schema.COLUMNS
  WHERE TABLE_SCHEMA = DATABASE() AND LOWER(TABLE_NAME) = 'factura'
    AND COLUMN_NAME NOT IN ('IdFactura', 'IdFacturaAscendente', 'CreationDate', 'ObjectGuid', 'ObjectVersion');
  SET @sql = CONCAT('INSERT INTO Factura (', @cols, ', IdFacturaAscendente, CreationDate) SELECT ', @cols,
                    ', IdFactura, NOW() FROM Factura WHERE IdFactura = ?');
  SET @id = IdFactura;
  PREPARE s FROM @sql; EXECUTE s USING @id; DEALLOCATE PREPARE s;
  SET @new = LAST_INSERT_ID();
  SELECT GROUP_CONCAT(COLUMN_NAME ORDER BY ORDINAL_POSITION) INTO @cols FROM information_schema.COLUMNS
  WHERE TABLE_SCHEMA = DATABASE() AND LOWER(TABLE_NAME) = 'facturadetalle'
    AND COLUMN_NAME NOT IN ('IdDetalleFactura', 'IdFactura', 'ObjectGuid', 'ObjectVersion');
  SET @sql = CONCAT('INSERT INTO FacturaDetalle (', @cols, ', IdFactura) SELECT ', @cols,
                    ', ? FROM FacturaDetalle WHERE IdFactura = ? ORDER BY IdDetalleFactura');
  PREPARE s FROM @sql; EXECUTE s USING @new, @id; DEALLOCATE PREPARE s;
  SELECT @new AS IdFactura;
END //
DELIMITER ;

-- The seed's purchase invoices FAC-9301 and FAC-9302 (of pedimento 9301) have their invoice date (Pag_AddPurchaseInvoice)
UPDATE Factura SET FechaFactura = '2026-01-05' WHERE IdFactura IN (9301, 9302) AND FechaFactura IS NULL;

-- ImpresionDocumentos (Tipo BC, Pag_AddPurchaseInvoice's bar code label button, OpenBarCodePrint): one label a part line of
-- the invoice, its number and the line's part, description and quantity, the bar code text invoice number-item
DELIMITER //
CREATE OR REPLACE PROCEDURE ST_BarCodeLabel(IN culture VARCHAR(10), IN idFactura INT)
BEGIN
  SELECT f.NumeroFactura, d.Item, x.NumeroParteCompania AS NumeroParte,
    CASE WHEN culture LIKE 'en%' THEN COALESCE(d.DescripcionEN, x.DescParteIngles, d.Descripcion, x.DescParte)
         ELSE COALESCE(d.Descripcion, x.DescParte) END AS Descripcion,
    d.CantidadUMC, CONCAT(f.NumeroFactura, '-', d.Item) AS CodigoBarras
  FROM Factura f JOIN FacturaDetalle d ON d.IdFactura = f.IdFactura LEFT JOIN Parte x ON x.IdParte = d.IdParte
  WHERE f.IdFactura = idFactura AND d.IdParte IS NOT NULL ORDER BY d.Item;
END //
DELIMITER ;
