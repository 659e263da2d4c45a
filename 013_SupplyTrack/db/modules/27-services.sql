-- 27 web services (issue 52): the tables, procedures and rows that only the web services under Servicios/,
-- Servicios/V2/ and Reportes/ (and the autocompletes and handlers) use.

-- The services' own addresses, which each call is logged against (WebServiceClass.InserLogWebService: LogWebService
-- takes the IdWebService of the row whose Url is DirSitio up to its last "/" followed by the request's path). With the
-- site at the root of its address (DirSitio http://127.0.0.1:PORT) that is "http:/" + "/Servicios/X.asmx", whatever the port.
INSERT INTO ST_WebService (WebServiceName, Url, DisplayName, Active) SELECT 'ReporteCoberturas', 'http://Reportes/ReporteCoberturas.asmx', 'ReporteCoberturas', 1 FROM DUAL
  WHERE NOT EXISTS (SELECT 1 FROM ST_WebService WHERE Url = 'http://Reportes/ReporteCoberturas.asmx');
INSERT INTO ST_WebService (WebServiceName, Url, DisplayName, Active) SELECT 'BillOfMaterials', 'http://Servicios/BillOfMaterials.asmx', 'BillOfMaterials', 1 FROM DUAL
  WHERE NOT EXISTS (SELECT 1 FROM ST_WebService WHERE Url = 'http://Servicios/BillOfMaterials.asmx');
INSERT INTO ST_WebService (WebServiceName, Url, DisplayName, Active) SELECT 'CargoReleaseWS', 'http://Servicios/CargoReleaseWS.asmx', 'CargoReleaseWS', 1 FROM DUAL
  WHERE NOT EXISTS (SELECT 1 FROM ST_WebService WHERE Url = 'http://Servicios/CargoReleaseWS.asmx');
INSERT INTO ST_WebService (WebServiceName, Url, DisplayName, Active) SELECT 'CostCenterWS', 'http://Servicios/CostCenterWS.asmx', 'CostCenterWS', 1 FROM DUAL
  WHERE NOT EXISTS (SELECT 1 FROM ST_WebService WHERE Url = 'http://Servicios/CostCenterWS.asmx');
INSERT INTO ST_WebService (WebServiceName, Url, DisplayName, Active) SELECT 'Empaque', 'http://Servicios/Empaque.asmx', 'Empaque', 1 FROM DUAL
  WHERE NOT EXISTS (SELECT 1 FROM ST_WebService WHERE Url = 'http://Servicios/Empaque.asmx');
INSERT INTO ST_WebService (WebServiceName, Url, DisplayName, Active) SELECT 'ExchangeRate', 'http://Servicios/ExchangeRate.asmx', 'ExchangeRate', 1 FROM DUAL
  WHERE NOT EXISTS (SELECT 1 FROM ST_WebService WHERE Url = 'http://Servicios/ExchangeRate.asmx');
INSERT INTO ST_WebService (WebServiceName, Url, DisplayName, Active) SELECT 'FamiliesAndGroups', 'http://Servicios/FamiliesAndGroups.asmx', 'FamiliesAndGroups', 1 FROM DUAL
  WHERE NOT EXISTS (SELECT 1 FROM ST_WebService WHERE Url = 'http://Servicios/FamiliesAndGroups.asmx');
INSERT INTO ST_WebService (WebServiceName, Url, DisplayName, Active) SELECT 'InventoryLevel', 'http://Servicios/InventoryLevel.asmx', 'InventoryLevel', 1 FROM DUAL
  WHERE NOT EXISTS (SELECT 1 FROM ST_WebService WHERE Url = 'http://Servicios/InventoryLevel.asmx');
INSERT INTO ST_WebService (WebServiceName, Url, DisplayName, Active) SELECT 'InventoryReport', 'http://Servicios/InventoryReport.asmx', 'InventoryReport', 1 FROM DUAL
  WHERE NOT EXISTS (SELECT 1 FROM ST_WebService WHERE Url = 'http://Servicios/InventoryReport.asmx');
INSERT INTO ST_WebService (WebServiceName, Url, DisplayName, Active) SELECT 'InvoiceDelivery', 'http://Servicios/InvoiceDelivery.asmx', 'InvoiceDelivery', 1 FROM DUAL
  WHERE NOT EXISTS (SELECT 1 FROM ST_WebService WHERE Url = 'http://Servicios/InvoiceDelivery.asmx');
INSERT INTO ST_WebService (WebServiceName, Url, DisplayName, Active) SELECT 'Invoice_Broker', 'http://Servicios/Invoice_Broker.asmx', 'Invoice_Broker', 1 FROM DUAL
  WHERE NOT EXISTS (SELECT 1 FROM ST_WebService WHERE Url = 'http://Servicios/Invoice_Broker.asmx');
INSERT INTO ST_WebService (WebServiceName, Url, DisplayName, Active) SELECT 'LedgerAccounts', 'http://Servicios/LedgerAccounts.asmx', 'LedgerAccounts', 1 FROM DUAL
  WHERE NOT EXISTS (SELECT 1 FROM ST_WebService WHERE Url = 'http://Servicios/LedgerAccounts.asmx');
INSERT INTO ST_WebService (WebServiceName, Url, DisplayName, Active) SELECT 'MeasurementUnit', 'http://Servicios/MeasurementUnit.asmx', 'MeasurementUnit', 1 FROM DUAL
  WHERE NOT EXISTS (SELECT 1 FROM ST_WebService WHERE Url = 'http://Servicios/MeasurementUnit.asmx');
INSERT INTO ST_WebService (WebServiceName, Url, DisplayName, Active) SELECT 'MovementNotice', 'http://Servicios/MovementNotice.asmx', 'MovementNotice', 1 FROM DUAL
  WHERE NOT EXISTS (SELECT 1 FROM ST_WebService WHERE Url = 'http://Servicios/MovementNotice.asmx');
INSERT INTO ST_WebService (WebServiceName, Url, DisplayName, Active) SELECT 'PartsAndModels', 'http://Servicios/PartsAndModels.asmx', 'PartsAndModels', 1 FROM DUAL
  WHERE NOT EXISTS (SELECT 1 FROM ST_WebService WHERE Url = 'http://Servicios/PartsAndModels.asmx');
INSERT INTO ST_WebService (WebServiceName, Url, DisplayName, Active) SELECT 'Parts_Supplier', 'http://Servicios/Parts_Supplier.asmx', 'Parts_Supplier', 1 FROM DUAL
  WHERE NOT EXISTS (SELECT 1 FROM ST_WebService WHERE Url = 'http://Servicios/Parts_Supplier.asmx');
INSERT INTO ST_WebService (WebServiceName, Url, DisplayName, Active) SELECT 'PaymentBalance', 'http://Servicios/PaymentBalance.asmx', 'PaymentBalance', 1 FROM DUAL
  WHERE NOT EXISTS (SELECT 1 FROM ST_WebService WHERE Url = 'http://Servicios/PaymentBalance.asmx');
INSERT INTO ST_WebService (WebServiceName, Url, DisplayName, Active) SELECT 'PaymentTerms', 'http://Servicios/PaymentTerms.asmx', 'PaymentTerms', 1 FROM DUAL
  WHERE NOT EXISTS (SELECT 1 FROM ST_WebService WHERE Url = 'http://Servicios/PaymentTerms.asmx');
INSERT INTO ST_WebService (WebServiceName, Url, DisplayName, Active) SELECT 'PedimentoByInboundControlNumber', 'http://Servicios/PedimentoByInboundControlNumber.asmx', 'PedimentoByInboundControlNumber', 1 FROM DUAL
  WHERE NOT EXISTS (SELECT 1 FROM ST_WebService WHERE Url = 'http://Servicios/PedimentoByInboundControlNumber.asmx');
INSERT INTO ST_WebService (WebServiceName, Url, DisplayName, Active) SELECT 'PurchaseInvoice', 'http://Servicios/PurchaseInvoice.asmx', 'PurchaseInvoice', 1 FROM DUAL
  WHERE NOT EXISTS (SELECT 1 FROM ST_WebService WHERE Url = 'http://Servicios/PurchaseInvoice.asmx');
INSERT INTO ST_WebService (WebServiceName, Url, DisplayName, Active) SELECT 'PurchaseOrder', 'http://Servicios/PurchaseOrder.asmx', 'PurchaseOrder', 1 FROM DUAL
  WHERE NOT EXISTS (SELECT 1 FROM ST_WebService WHERE Url = 'http://Servicios/PurchaseOrder.asmx');
INSERT INTO ST_WebService (WebServiceName, Url, DisplayName, Active) SELECT 'PurchaseOrderService', 'http://Servicios/PurchaseOrderService.asmx', 'PurchaseOrderService', 1 FROM DUAL
  WHERE NOT EXISTS (SELECT 1 FROM ST_WebService WHERE Url = 'http://Servicios/PurchaseOrderService.asmx');
INSERT INTO ST_WebService (WebServiceName, Url, DisplayName, Active) SELECT 'QADReceptionRecord', 'http://Servicios/QADReceptionRecord.asmx', 'QADReceptionRecord', 1 FROM DUAL
  WHERE NOT EXISTS (SELECT 1 FROM ST_WebService WHERE Url = 'http://Servicios/QADReceptionRecord.asmx');
INSERT INTO ST_WebService (WebServiceName, Url, DisplayName, Active) SELECT 'QualityRejection', 'http://Servicios/QualityRejection.asmx', 'QualityRejection', 1 FROM DUAL
  WHERE NOT EXISTS (SELECT 1 FROM ST_WebService WHERE Url = 'http://Servicios/QualityRejection.asmx');
INSERT INTO ST_WebService (WebServiceName, Url, DisplayName, Active) SELECT 'ReleaseHeaderDetail', 'http://Servicios/ReleaseHeaderDetail.asmx', 'ReleaseHeaderDetail', 1 FROM DUAL
  WHERE NOT EXISTS (SELECT 1 FROM ST_WebService WHERE Url = 'http://Servicios/ReleaseHeaderDetail.asmx');
INSERT INTO ST_WebService (WebServiceName, Url, DisplayName, Active) SELECT 'SalesInvoice', 'http://Servicios/SalesInvoice.asmx', 'SalesInvoice', 1 FROM DUAL
  WHERE NOT EXISTS (SELECT 1 FROM ST_WebService WHERE Url = 'http://Servicios/SalesInvoice.asmx');
INSERT INTO ST_WebService (WebServiceName, Url, DisplayName, Active) SELECT 'SalesOrder', 'http://Servicios/SalesOrder.asmx', 'SalesOrder', 1 FROM DUAL
  WHERE NOT EXISTS (SELECT 1 FROM ST_WebService WHERE Url = 'http://Servicios/SalesOrder.asmx');
INSERT INTO ST_WebService (WebServiceName, Url, DisplayName, Active) SELECT 'SupplierLocation', 'http://Servicios/SupplierLocation.asmx', 'SupplierLocation', 1 FROM DUAL
  WHERE NOT EXISTS (SELECT 1 FROM ST_WebService WHERE Url = 'http://Servicios/SupplierLocation.asmx');
INSERT INTO ST_WebService (WebServiceName, Url, DisplayName, Active) SELECT 'Suppliers_ActiveCompanies', 'http://Servicios/Suppliers_ActiveCompanies.asmx', 'Suppliers_ActiveCompanies', 1 FROM DUAL
  WHERE NOT EXISTS (SELECT 1 FROM ST_WebService WHERE Url = 'http://Servicios/Suppliers_ActiveCompanies.asmx');
INSERT INTO ST_WebService (WebServiceName, Url, DisplayName, Active) SELECT 'TrackingWS', 'http://Servicios/TrackingWS.asmx', 'TrackingWS', 1 FROM DUAL
  WHERE NOT EXISTS (SELECT 1 FROM ST_WebService WHERE Url = 'http://Servicios/TrackingWS.asmx');
INSERT INTO ST_WebService (WebServiceName, Url, DisplayName, Active) SELECT 'ConsumptionByCountryOfOrigin', 'http://Servicios/V2/ConsumptionByCountryOfOrigin.asmx', 'ConsumptionByCountryOfOrigin', 1 FROM DUAL
  WHERE NOT EXISTS (SELECT 1 FROM ST_WebService WHERE Url = 'http://Servicios/V2/ConsumptionByCountryOfOrigin.asmx');
INSERT INTO ST_WebService (WebServiceName, Url, DisplayName, Active) SELECT 'WMSHeaderDetail', 'http://Servicios/WMSHeaderDetail.asmx', 'WMSHeaderDetail', 1 FROM DUAL
  WHERE NOT EXISTS (SELECT 1 FROM ST_WebService WHERE Url = 'http://Servicios/WMSHeaderDetail.asmx');
INSERT INTO ST_WebService (WebServiceName, Url, DisplayName, Active) SELECT 'WMSReceptionWS', 'http://Servicios/WMSReceptionWS.asmx', 'WMSReceptionWS', 1 FROM DUAL
  WHERE NOT EXISTS (SELECT 1 FROM ST_WebService WHERE Url = 'http://Servicios/WMSReceptionWS.asmx');
INSERT INTO ST_WebService (WebServiceName, Url, DisplayName, Active) SELECT 'YMSReceptionWS', 'http://Servicios/YMSReceptionWS.asmx', 'YMSReceptionWS', 1 FROM DUAL
  WHERE NOT EXISTS (SELECT 1 FROM ST_WebService WHERE Url = 'http://Servicios/YMSReceptionWS.asmx');

-- The ledger accounts and sub-accounts each cost center is charged to, and its warehouses (locations), as the CostCenterWS
-- web service stores them (CostCenterXAccountXSubAccountDAL, CostCenterXWarehouseDAL)
CREATE TABLE IF NOT EXISTS ST_CostCenterXAccountXSubAccount (
  IdCostCenterXAccountXSubAccount INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCostCenter INT NOT NULL,
  IdLedgerAccount INT NOT NULL,
  IdSubLedgerAccount INT NOT NULL
);
CREATE TABLE IF NOT EXISTS ST_CostCenterXWarehouse (
  IdCostCenterXWarehouse INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCostCenter INT NOT NULL,
  IdWarehouse INT NOT NULL
);

-- A company's own code and description of each unit of measure (catalogue domain 15), as the MeasurementUnit web
-- service stores them (DTSMeasurementUnitDAL)
CREATE TABLE IF NOT EXISTS ST_DTSMeasureUnit (
  IdDTSMeasureUnit INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCompany INT NOT NULL,
  IdMeasurementUnit INT NOT NULL,
  Code VARCHAR(50) NULL,
  Description VARCHAR(200) NULL
);

-- ==== hf: the WMS, YMS, QAD, quality, release, cargo release, inventory, package, movement notice, discharge and
-- consumption services
-- Two rejections of the demo company that QualityRejection.GetQualityRejection lists: one at a warehouse place of an
-- order's part, one found on a production line with its area, observation, cost center and accounts
INSERT IGNORE INTO ST_WMSRejection (IdRejection, IdCompany, Type, IdPart, IdOrder, Quantity, Date, Login, Comments, Plant, Returned) VALUES
  (2701, 1, 'W', 901, 9001, 12, '2026-11-20 10:00:00', 'admin', 'Empaque dañado', 0, 1);
INSERT IGNORE INTO ST_WMSRejection (IdRejection, IdCompany, Type, IdPart, Quantity, Date, Login, Comments, Plant, Returned, IdLine, IdLocal,
  IdObservation, IdCostCenter, IdSubAccount, IdAccount) VALUES
  (2702, 1, 'L', 902, 3, '2026-11-21 16:30:00', 'admin', 'Fuera de tolerancia', 1, 0, 1, 1170102, 1170202, 11701, 11701, 11701);
-- A warehouse reception of the window WMSHeaderDetail.GetWMSHeadersDetails lists (the service asks for 2011-04-06 to
-- 2011-07-14), with one line of the demo packing list
INSERT IGNORE INTO Reception (IdReception, IdCompany, Number, Date, IdLocation, Login, Remarks, TipoOperacion, Status) VALUES
  (2701, 1, 'REC-2701', '2011-05-10 09:30:00', 9003, 'admin', 'Recibo de prueba', 1, 'C');
INSERT IGNORE INTO ReceptionDetail (IdReceptionDetail, IdReception, IdPackingListDetail, QuantityCUM, Difference, QuantityWithoutStorage,
  WithoutInspection, WithoutPackage, JustifiedQuantity) VALUES (2701, 2701, 9001, 15, 0, 15, 1, 0, 0);
-- Each time a company's data was handed to OBRILIO (LogTransferenceDAL: DischargeResults_OBRILIO, BillOfMaterials_OBRILIO):
-- the kind of hand-over (OBRILIO_DISCHARGES, OBRILIO_BOM, ...), when, the company's number, and whether OBRILIO confirmed it
CREATE TABLE IF NOT EXISTS ST_LogTransference (
  IdLog INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Transference VARCHAR(50) NOT NULL,
  Date DATETIME NOT NULL,
  Company VARCHAR(50) NOT NULL,
  Confirmed TINYINT(1) NOT NULL DEFAULT 0
);
-- A demand the discharge could not cover (DischargeResults_OBRILIO lists it with the discharged ones)
INSERT IGNORE INTO ResultNotDischarge (IdRow, IdCompany, IdCustomer, IdInvoiceDetail, IdMaterial, IdUnit, Reason, RequiredQty, ScrapQty,
  WasteQty, Rollbacked, ModifiedDate, Type) VALUES (2701, 1, 901, 603, 902, 102, 'Sin saldo', 5, 0, 0, 0, '2026-03-20', 'O');
-- PhysicalInventory.GetPhysicalInventory (InventoryReportBLL.GetPhysicalInventory): the physical inventory counted at a
-- location (GT_UBICACIONES) in a year and month, each material with its storage location, description and quantity
DELIMITER //
CREATE OR REPLACE PROCEDURE ST_GetPhysicalInventory(IN IdUbicacionOBRILIO INT, IN Year INT, IN Month INT)
BEGIN
  SELECT c.NumeroEntidad AS CompanyNumber, u.NumeroUbicacion AS LocationNumber, i.Year, i.Month, i.StorageLocation,
         COALESCE(p.NumeroParteCompania, i.MaterialNumber) AS MaterialNumber, COALESCE(p.DescParte, '') AS Description, i.Quantity
  FROM InventoryReport i JOIN GT_ENTIDADES c ON c.IdEntidad = i.IdCompany
    LEFT JOIN GT_UBICACIONES u ON u.IdUbicacion = i.IdUbicacion LEFT JOIN Parte p ON p.IdParte = i.IdPart
  WHERE i.IdUbicacion = IdUbicacionOBRILIO AND i.Year = Year AND i.Month = Month AND i.IsTargetInventoryRecord = 0
  ORDER BY i.StorageLocation, MaterialNumber;
END //
DELIMITER ;
-- The addresses of PartConversion (its calls are logged against it) and the document type it hands to WSTransfer
-- (PartConversions: ConversionesUnidadesMedidaBLL.LoadXML; no XSD of its own)
INSERT INTO ST_WebService (WebServiceName, Url, DisplayName, Active) SELECT 'PartConversion', 'http://Servicios/V2/PartConversion.asmx', 'PartConversion', 1 FROM DUAL
  WHERE NOT EXISTS (SELECT 1 FROM ST_WebService WHERE Url = 'http://Servicios/V2/PartConversion.asmx');
INSERT INTO ST_WebService (WebServiceName, Name, Xsd, Xslt, DisplayName, Active) SELECT 'PartConversion', 'PartConversions', '', '', 'Conversiones de unidades', 1 FROM DUAL
  WHERE NOT EXISTS (SELECT 1 FROM ST_WebService WHERE Name = 'PartConversions');
-- The control number QAD (the ERP) gives a reception (QADReceptionRecord.UpdateRecordReception)
ALTER TABLE Reception ADD COLUMN IF NOT EXISTS ERPControl VARCHAR(50) NULL;
-- A storehouse at the yard location PATIO01, where WMSReceptionWS and CargoReleaseWS place the lines they receive
INSERT IGNORE INTO ST_Storehouse (IdStorehouse, IdLocation, StorehouseName, IsDefault, Active) VALUES (2701, 11701, 'Almacén patio', 1, 1);
-- What the demo reception REC-9001 put away at PLANTA01 (its line of the packing list PL-9001), which CargoReleaseWS releases
INSERT IGNORE INTO ST_StorageWMS (IdStorageWMS, IdReceptionDetail, IdPackingListDetail, IdLocation, Quantity, InStock, Date, Login) VALUES
  (2701, 1401, 9001, 9003, 13, 13, '2026-01-22 12:00:00', 'admin');
-- How much of each reception line (and of its storage) a cargo release's line took (RelCargoReleaseDetailReceptionDetailDAL:
-- CargoReleaseBLL.AddMerchandise, the CargoReleaseWS web service)
CREATE TABLE IF NOT EXISTS ST_RelCargoReleaseDetailReceptionDetail (
  IdRelCargoReleaseDetailReceptionDetail INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCargoReleaseDetail INT NOT NULL,
  IdReceptionDetail INT NOT NULL,
  IdStorageWMS INT NULL,
  Quantity DECIMAL(18,4) NOT NULL DEFAULT 0,
  QuantityReShipped DECIMAL(18,4) NOT NULL DEFAULT 0
);
-- The demo company lets the web services change its inventory (InventoryLevel.UpdateInventoryLevel)
UPDATE Settings SET AlterInventoryWS = 1 WHERE IdCompany = 1;
-- The demo company's movement notice settings (MovementNotice.AddMovementNotice): transfer between plants, movement New,
-- operation Exit, the customs broker's patent 1 (with its CURP) and customs office
UPDATE Settings SET IdMovementNoticeType = 2103, MovementType = 1, IdOperationTypeMovementNotice = 2102, IdPatentMovementNotice = 1,
  IdCustomMovementNotice = 9 WHERE IdCompany = 1 AND IdMovementNoticeType IS NULL;
UPDATE GT_Patentes SET CURP = 'GOAM800101HNLRRN09' WHERE IdPatente = 1 AND CURP IS NULL;
INSERT INTO ST_WebService (WebServiceName, Name, Xsd, Xslt, DisplayName, Active) SELECT 'MovementNotice', 'MovementNotice', '', '', 'Avisos de movimiento', 1 FROM DUAL
  WHERE NOT EXISTS (SELECT 1 FROM ST_WebService WHERE Name = 'MovementNotice');
-- ShipmentTrafico.ApplyPEPOCabecera: the shipper references (who a shipment is of) that a trafic's PEPO leg names
-- (ST_ShipmentTraficoPEPO.IdShipperReferences); a new name is added when a leg is applied with it
CREATE TABLE IF NOT EXISTS ST_ShipperReference (
  IdShipperReference INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ShipmentOf VARCHAR(200) NOT NULL,
  Active TINYINT(1) NOT NULL DEFAULT 1
);
INSERT IGNORE INTO ST_ShipperReference (IdShipperReference, ShipmentOf, Active) VALUES (1, 'Aceros del Norte, S.A. de C.V.', 1), (2, 'Arneses de Juárez', 1);
-- DownloadReport.ashx (ShippingNoticeExcelReport, Pag_AddShippingNotice's Excel link; ImpresionDocumentos' shipping notice
-- detail): a shipping notice's lines with its header (number, date, entry, customer, seal, trailer, transport type, driver),
-- each line's customer PO, project, part, sales order, quantities, tracking number, weight and comment; Item is numbered
-- by the caller
DELIMITER //
CREATE OR REPLACE PROCEDURE ST_ConsultarDatosShippingNoticeDetail(IN IdShippingNotice INT)
BEGIN
  SELECT n.Folio, '' AS Numero_Factura, d.Project, n.ShippingDate AS Date, n.EntryNumber, n.DriverName AS DriverNumber,
         c.RazonSocial AS Customer, n.SealNumber, n.TrailerNumber, t.Nombre AS TransporType, 0 AS Item, d.CustomerPO,
         '' AS CustomsInvoice, p.NumeroParteCompania AS PartNumbers, CAST(d.IdSalesOrder AS CHAR) AS SO_SV, d.LineNumber,
         d.QuantityRequest, '' AS CarriersShippingInstructions, d.TrackingNumber, NULL AS QuantityOfBundles, d.QuantityShipped,
         '' AS TypeBXS_SKID, NULL AS NumberOfSKID, '' AS PackingListNumber, NULL AS QtyBoxesPerSKID, NULL AS QtyOfPiecesPerBox,
         d.Comments AS Comentario, NULL AS WeightPerBox, d.TotalWeight, NULL AS SKIDHeight, NULL AS SKIDWidth, NULL AS SKIDLength
  FROM ST_ShippingNotice n JOIN ST_ShippingNoticeDetail d ON d.IdShippingNotice = n.IdShippingNotice
    LEFT JOIN GT_ENTIDADES c ON c.IdEntidad = n.IdCustomer LEFT JOIN GT_CATALOGOS t ON t.IdCatalogo = n.IdTransportType
    LEFT JOIN Parte p ON p.IdParte = d.IdParte
  WHERE n.IdShippingNotice = IdShippingNotice
  ORDER BY d.LineNumber, d.IdShippingNoticeDetail;
END //
DELIMITER ;
-- a shipping notice with a line that its Excel report lists
INSERT IGNORE INTO ST_ShippingNotice (IdShippingNotice, IdCompany, Folio, ShippingDate, IdCustomer, EntryNumber, SealNumber, DriverName,
  TrailerNumber, Comment, Closed, CreatedDate) VALUES (2701, 1, '0000002701', '2026-12-01', 901, 'EN-2701', 'SL-2701', 'Luis Garza', 'TR-55', 'Aviso de reporte', 0, '2026-12-01');
INSERT IGNORE INTO ST_ShippingNoticeDetail (IdShippingNoticeDetail, IdShippingNotice, IdParte, LineNumber, CustomerPO, Project, QuantityRequest,
  QuantityShipped, TrackingNumber, Comments, TotalWeight) VALUES (2701, 2701, 903, 1, 'PO-CLI-77', 'Proyecto Norte', 50, 50, 'TRK-2701', 'Completo', 125.5);
-- ReporteCoberturas.InsertReporteCoberturas: a part's coverage report of a supplier at a company's warehouse, as the partner
-- sends it (inventory at the plant, received and in transit, daily requirement, the six requirements, the coverage it
-- reckons) with what the company's data add (in the yard, rejected on the line and in the warehouse, the real quantity and
-- coverage, the days to the next release); the rejections a report has counted (ST_WMSRejection.IdReporteCoberturas)
CREATE TABLE IF NOT EXISTS ST_ReporteCoberturas (
  IdReporteCoberturas INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCompania INT NOT NULL,
  IdParte INT NOT NULL,
  IdProveedor INT NOT NULL,
  IdUbicacionAlmacen INT NULL,
  Login VARCHAR(50) NULL,
  InventarioExistentePlanta DECIMAL(18,4) NOT NULL DEFAULT 0,
  InventarioExistenteRecibido DECIMAL(18,4) NOT NULL DEFAULT 0,
  InventarioExistenteTransito DECIMAL(18,4) NOT NULL DEFAULT 0,
  ReqDiarioPromedio DECIMAL(18,4) NOT NULL DEFAULT 0,
  ETAestimado DATETIME NULL,
  Req1 DECIMAL(18,4) NULL, Req2 DECIMAL(18,4) NULL, Req3 DECIMAL(18,4) NULL,
  Req4 DECIMAL(18,4) NULL, Req5 DECIMAL(18,4) NULL, Req6 DECIMAL(18,4) NULL,
  FechaCobertura DATETIME NULL,
  DiasCubiertos INT NULL,
  CantReciboProgramada INT NULL,
  FechaEntregaProgramada DATETIME NULL,
  YMS INT NOT NULL DEFAULT 0,
  CantidadRechazoLP DECIMAL(18,4) NOT NULL DEFAULT 0,
  CantidadRechazoWMS DECIMAL(18,4) NOT NULL DEFAULT 0,
  CantidadReal DECIMAL(18,4) NOT NULL DEFAULT 0,
  CoberturaReal DATETIME NULL,
  DiasCoberturaReal INT NULL,
  DiasEntregaReal INT NULL,
  ConfEmbarqueLeadTime DATETIME NULL,
  CreatedDate DATETIME NULL
);
ALTER TABLE ST_WMSRejection ADD COLUMN IF NOT EXISTS IdReporteCoberturas INT NULL;
-- OperationsAnalysis.GetOperations / GetExceptions (OperationsAnalysisDAL, the operations analysis of BrimelorD's dashboards):
-- a company's operations in a window, by supplier (all, or the one asked): its purchase orders, purchase invoices and
-- releases; and its exceptions raised in the window, one row each, then a count by cause
DELIMITER //
CREATE OR REPLACE PROCEDURE ST_GetOperationsDashboard(IN idcompany INT, IN dateini DATETIME, IN dateend DATETIME, IN idsupplier INT, IN culture VARCHAR(10))
BEGIN
  SELECT e.IdEntidad AS IdSupplier, e.NumeroEntidad AS SupplierNumber, e.RazonSocial AS SupplierName,
         (SELECT COUNT(*) FROM ST_OrdenCompra o WHERE o.IdCompania = idcompany AND o.IdProveedor = e.IdEntidad AND o.Tipo = 'P'
            AND o.FechaOrden >= dateini AND o.FechaOrden < DATE_ADD(dateend, INTERVAL 1 DAY)) AS PurchaseOrders,
         (SELECT COUNT(*) FROM Factura f WHERE f.IdCompania = idcompany AND f.IdProveedor = e.IdEntidad AND f.Compra = 1
            AND f.FechaFactura >= dateini AND f.FechaFactura < DATE_ADD(dateend, INTERVAL 1 DAY)) AS PurchaseInvoices,
         (SELECT COUNT(*) FROM ST_Release r JOIN ST_PartesXOrdenCompra x ON x.IdPartesXOrdenCompra = r.IdOrderDetail
            JOIN ST_OrdenCompra o ON o.IdOrden = x.IdOrden WHERE r.IdCompany = idcompany AND o.IdProveedor = e.IdEntidad
            AND r.Date >= dateini AND r.Date < DATE_ADD(dateend, INTERVAL 1 DAY)) AS Releases
  FROM GT_ENTIDADES e
  WHERE e.Tipo = 'P' AND e.Activo = 1 AND e.IdEntidadP = idcompany AND (idsupplier IS NULL OR idsupplier <= 0 OR e.IdEntidad = idsupplier)
  ORDER BY e.RazonSocial;
END //
CREATE OR REPLACE PROCEDURE ST_GetExceptionsDashboard(IN idcompany INT, IN dateini DATETIME, IN dateend DATETIME, IN idsupplier INT, IN culture VARCHAR(10))
BEGIN
  SELECT x.IdException, x.DocumentType, x.IdDocument, x.Fecha, x.Critico, x.Status, x.Observaciones,
         CASE WHEN culture LIKE 'en%' THEN COALESCE(c.Name, c.Nombre) ELSE c.Nombre END AS Cause
  FROM ST_ExceptionTrack x LEFT JOIN ST_Causa c ON c.IdCausa = x.IdCausa
  WHERE x.Compania = idcompany AND x.Fecha >= dateini AND x.Fecha < DATE_ADD(dateend, INTERVAL 1 DAY)
  ORDER BY x.Fecha;
  SELECT CASE WHEN culture LIKE 'en%' THEN COALESCE(c.Name, c.Nombre) ELSE c.Nombre END AS Cause,
         COUNT(*) AS Exceptions, SUM(x.Critico) AS Critical
  FROM ST_ExceptionTrack x LEFT JOIN ST_Causa c ON c.IdCausa = x.IdCausa
  WHERE x.Compania = idcompany AND x.Fecha >= dateini AND x.Fecha < DATE_ADD(dateend, INTERVAL 1 DAY)
  GROUP BY 1 ORDER BY 2 DESC;
END //
DELIMITER ;
-- UpdateMilestones and WSMilestone: a pending confirmation of supplier 9001's port arrival (milestone 1801) on purchase order
-- 9001, which its responsibles confirm or reject
INSERT IGNORE INTO ST_DocumentReference (IdDocumentReference, IdPurchaseOrder) VALUES (2701, 9001);
INSERT IGNORE INTO ST_MilestoneConfirmation (IdMilestoneConfirmation, IdMilestoneConfig, IdDocumentReference, GuidMilestoneConfirmation, Status, CreatedDate, Active)
  VALUES (2701, 1801, 2701, '2701c0de-0000-4000-8000-000000002701', 'Pending', '2026-12-01 09:00:00', 1);
-- The milestones a milestone program schedules on a document once its source milestone is made (WSMilestone and
-- UpdateMilestones confirm a milestone; MilestoneConfigProgramBLL.CreateMilestoneProgrammed): the program, the document
-- reference, when its hours start, whether it is active and the milestone it made
CREATE TABLE IF NOT EXISTS ST_MilestoneProgrammed (
  IdMilestoneProgrammed INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdMilestoneConfigProgram INT NOT NULL,
  IdDocumentReference INT NOT NULL,
  StartDate DATETIME NOT NULL,
  Active TINYINT(1) NOT NULL DEFAULT 1,
  IdGeneratedMilestone INT NULL
);
