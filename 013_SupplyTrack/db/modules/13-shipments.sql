-- Module 13 (shipments, shipping notices, clearance and port entry): the rights its pages check and the menu's options
-- (GT_OBJECTS, granted to the seeded administrator's group 1), the module's own tables and a few rows of what its pages
-- list. The shipment (traffic) tables of module 00 (ST_ShipmentTrafico, its legs, ST_PortEntry...) are in schema.sql.
-- Re-runnable.

-- Pages (Type P, the menu's Role) and the rights inside them (Type R). The ids the pages check: Pag_AddShippingNotice
-- 1391 (1392 edit, 1393 close, 1394 delete in the search, 1478, 1523, 1528, 1542 its other buttons), 1402 the shipping
-- notices before by region (not granted to group 1: holding it hides the "new" button of the shipping notice pages;
-- granted to desarrollo below),
-- Pag_Shipment 1749 (1750 the tracking number generated from the office's pattern, not granted to group 1 so that
-- the user types it; 1751 the date, 1788 apply changes on the shipment controls),
-- Pag_SearchShipment 1648 (1649 the purchase shipments), Pag_CustomsClearance 1774 (1775 clear), Pag_PortEntry 1727;
-- the pages that check none get ids of module 13 (11301-11305).
-- Other rights its pages check that show a button or allow a job: Pop_PartialShipments 1634, 1667, 1684, 1691, 1692,
-- 1716, 1717, 1718, 1719, 1723, 1724; ShipmentTraficoMerchandise 1752, 1754, 1766.
INSERT IGNORE INTO GT_OBJECTS (IdObject, IdObjectP, Type, Nombre, Name, Url) VALUES
  (1391, NULL, 'P', 'Aviso de embarque', 'Shipping notice', '/WEB/Forms/Pag_AddShippingNotice.aspx'),
  (1392, 1391, 'R', 'Editar avisos de embarque', 'Edit shipping notices', NULL),
  (1393, 1391, 'R', 'Cerrar avisos de embarque', 'Close shipping notices', NULL),
  (1394, 1391, 'R', 'Borrar avisos de embarque', 'Delete shipping notices', NULL),
  (1402, 1391, 'R', 'Avisos de embarque anticipados por región', 'Shipping notices before by region', NULL),
  (1478, 1391, 'R', 'Modificar el detalle enviado', 'Change the shipped detail', NULL),
  (1523, 1391, 'R', 'Crear factura del aviso de embarque', 'Create an invoice of the shipping notice', NULL),
  (1528, 1391, 'R', 'Agregar detalle por modelo', 'Add detail by model', NULL),
  (1542, 1391, 'R', 'Contenedores y sellos', 'Containers and seals', NULL),
  (11301, NULL, 'P', 'Buscar avisos de embarque', 'Search shipping notices', '/WEB/Forms/Pag_SearchShipping_Notice.aspx'),
  (11302, NULL, 'P', 'Avisos de embarque anticipados por región', 'Shipping notices before by region', '/WEB/Forms/Pag_ShippingNoticeBeforeByRegion.aspx'),
  (1749, NULL, 'P', 'Embarque', 'Shipment', '/WEB/Forms/Pag_Shipment.aspx'),
  (1750, 1749, 'R', 'Autogenerar el número de tráfico', 'Autogenerate the traffic number', NULL),
  (1751, 1749, 'R', 'Cambiar la fecha del embarque', 'Change the shipment date', NULL),
  (1788, 1749, 'R', 'Aplicar cambios en los controles del embarque', 'Apply changes on the shipment controls', NULL),
  (1648, NULL, 'P', 'Buscar embarques', 'Search shipments', '/WEB/Forms/Pag_SearchShipment.aspx'),
  (1649, 1648, 'R', 'Buscar embarques de compra', 'Search purchase shipments', NULL),
  (11303, NULL, 'P', 'Buscar embarques de tráfico', 'Search traffic shipments', '/WEB/Forms/Pag_SearchShipmentTrafico.aspx'),
  (11304, NULL, 'P', 'Rastreo', 'Tracking', '/WEB/Forms/Pag_Tracking.aspx'),
  (1774, NULL, 'P', 'Desaduanamiento', 'Customs clearance', '/WEB/Forms/Pag_CustomsClearance.aspx'),
  (1775, 1774, 'R', 'Desaduanar', 'Clear', NULL),
  (1727, NULL, 'P', 'Entrada a puerto', 'Port entry', '/WEB/Forms/Pag_PortEntry.aspx'),
  (1634, 1648, 'R', 'Reabrir embarques parciales', 'Reopen partial shipments', NULL),
  (1667, 1648, 'R', 'Liberación de mercancía de embarques de compra', 'Merchandise release of purchase shipments', NULL),
  (1684, 1648, 'R', 'Liberación de mercancía de embarques de venta', 'Merchandise release of sales shipments', NULL),
  (1691, 1648, 'R', 'Enviar embarques de compra a OPTIMA', 'Send purchase shipments to OPTIMA', NULL),
  (1692, 1648, 'R', 'Enviar embarques de venta a OPTIMA', 'Send sales shipments to OPTIMA', NULL),
  (1716, 1648, 'R', 'Descargar XML ITN de embarques de compra', 'Download the ITN XML of purchase shipments', NULL),
  (1717, 1648, 'R', 'Descargar XML ITN de embarques de venta', 'Download the ITN XML of sales shipments', NULL),
  (1718, 1648, 'R', 'Descargar XML RBS de embarques de compra', 'Download the RBS XML of purchase shipments', NULL),
  (1719, 1648, 'R', 'Descargar XML RBS de embarques de venta', 'Download the RBS XML of sales shipments', NULL),
  (1723, 1648, 'R', 'Enviar por correo el XML ITN de embarques de venta', 'Mail the ITN XML of sales shipments', NULL),
  (1724, 1648, 'R', 'Enviar por correo el XML ITN de embarques de compra', 'Mail the ITN XML of purchase shipments', NULL),
  (1752, 1749, 'R', 'Auditoría documental del embarque', 'Shipment documentary audit', NULL),
  (1754, 1749, 'R', 'Enviar notificación de la mercancía del embarque', 'Send the shipment merchandise notification', NULL),
  (1766, 1727, 'R', 'Auditoría documental de la entrada a puerto', 'Port entry documentary audit', NULL);
INSERT IGNORE INTO GT_OBJECTSXGROUPS (IdGroup, IdObject) VALUES
  (1, 1391), (1, 1392), (1, 1393), (1, 1394), (1, 1478), (1, 1523), (1, 1528), (1, 1542), (1, 11301), (1, 11302),
  (1, 1749), (1, 1751), (1, 1788), (1, 1648), (1, 1649), (1, 11303), (1, 11304), (1, 1774), (1, 1775),
  (1, 1727),
  (1, 1634), (1, 1667), (1, 1684), (1, 1691), (1, 1692), (1, 1716), (1, 1717), (1, 1718), (1, 1719), (1, 1723),
  (1, 1724), (1, 1752), (1, 1754), (1, 1766);
-- 1402 to group 1's other login (desarrollo) alone (the Apply of Pag_ShippingNoticeBeforeByRegion): holding it hides the
-- "new" and apply buttons of the shipping notice pages, which the seeded administrator keeps (a stored notice's transport
-- type, container changes and lines are stored by its Apply)
DELETE FROM GT_OBJECTSXUSERS WHERE Login = 'admin' AND IdObject = 1402;
INSERT IGNORE INTO GT_OBJECTSXUSERS (Login, IdObject) VALUES ('desarrollo', 1402);

-- The purchase orders of a shipment's invoice (ShipmentTraficoInvoices: taken from the invoice when it is added, typed
-- again in its grid; IdOrder -1 for a number no order holds)
CREATE TABLE IF NOT EXISTS ST_OrderXInvoiceXTrafico (
  IdOrderXInvoiceXTrafico INT AUTO_INCREMENT PRIMARY KEY,
  IdInvoiceXShipmentTrafico INT NOT NULL,
  IdOrder INT NOT NULL,
  OrderNumber VARCHAR(50) NULL,
  OrderDate VARCHAR(50) NULL,
  CreationDate DATETIME NULL,
  ModifiedDate DATETIME NULL,
  ModifiedUser VARCHAR(50) NULL
);

-- A shipping notice: what a company ships to a destination location (Ubicacion) of a customer, with its folio
CREATE TABLE IF NOT EXISTS ST_ShippingNotice (
  IdShippingNotice INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCompany INT NOT NULL,
  Folio VARCHAR(20) NULL,
  ShippingDate DATETIME NULL,
  IdDestinationLocation INT NULL,
  IdCustomer INT NULL,
  IdTransportType INT NULL,
  EntryNumber VARCHAR(50) NULL,
  SealNumber VARCHAR(50) NULL,
  DriverName VARCHAR(100) NULL,
  TrailerNumber VARCHAR(50) NULL,
  IdentificadorTransporte VARCHAR(50) NULL,
  Comment VARCHAR(500) NULL,
  Closed TINYINT(1) NOT NULL DEFAULT 0,
  DateClosed DATETIME NULL,
  UserClose VARCHAR(50) NULL,
  ManagerConfirmDate DATETIME NULL,
  UserPManagerConfirm VARCHAR(50) NULL,
  ShipmentDepConfirmDate DATETIME NULL,
  UserShipmentDepConfirm VARCHAR(50) NULL,
  CreatedDate DATETIME NOT NULL
);
-- A shipping notice's lines: the sales order lines shipped
CREATE TABLE IF NOT EXISTS ST_ShippingNoticeDetail (
  IdShippingNoticeDetail INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdShippingNotice INT NOT NULL,
  IdSalesOrder INT NULL,
  IdSalesOrderDetail INT NULL,
  IdParte INT NULL,
  IdModel INT NULL,
  LineNumber INT NULL,
  CustomerPO VARCHAR(50) NULL,
  Project VARCHAR(100) NULL,
  QuantityRequest DECIMAL(18,4) NOT NULL DEFAULT 0,
  QuantityShipped DECIMAL(18,4) NULL,
  TrackingNumber VARCHAR(50) NULL,
  Comments VARCHAR(500) NULL,
  IdUnitOfMeasure INT NULL,
  TotalWeight DECIMAL(18,4) NULL
);
-- The shipping windows (days and hours) of a max/min configuration's location
CREATE TABLE IF NOT EXISTS ST_ShippingSchedule (
  IdShippingSchedule INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdRelMaxMinConfigLocation INT NOT NULL,
  StartTime DATETIME NOT NULL,
  EndTime DATETIME NOT NULL,
  Mon TINYINT(1) NOT NULL DEFAULT 0, Tue TINYINT(1) NOT NULL DEFAULT 0, Wed TINYINT(1) NOT NULL DEFAULT 0,
  Thu TINYINT(1) NOT NULL DEFAULT 0, Fri TINYINT(1) NOT NULL DEFAULT 0, Sat TINYINT(1) NOT NULL DEFAULT 0,
  Sun TINYINT(1) NOT NULL DEFAULT 0
);

-- Seed: two shipping notices of the demo company (1) and the shipping windows of the seeded max/min origin 9001
INSERT IGNORE INTO ST_ShippingNotice (IdShippingNotice, IdCompany, Folio, ShippingDate, EntryNumber, DriverName, Comment, CreatedDate) VALUES
  (1, 1, '0000000001', '2026-11-02', 'EN-1001', 'Juan Pérez', 'Primer aviso', '2026-11-02'),
  (2, 1, '0000000002', '2026-11-09', 'EN-1002', 'Ana López', 'Segundo aviso', '2026-11-09');
INSERT IGNORE INTO ST_ShippingSchedule (IdShippingSchedule, IdRelMaxMinConfigLocation, StartTime, EndTime, Mon, Wed, Fri) VALUES
  (1, 9001, '2026-01-01 08:00', '2026-01-01 14:00', 1, 1, 1),
  (2, 9001, '2026-01-01 15:00', '2026-01-01 18:00', 1, 0, 1);

-- Shipping notice 0000013901 of customer 901 shipping 8 of SO-13901's line of the raw material P13-RESINA (material type
-- ROH): its close on Pag_AddShippingNotice, while the company creates consumptions on a notice's close and for a raw
-- material shipped (Pag_CompanySettings), makes the line's consumption (CreateConsumptionByShippingNoticeDetail)
INSERT IGNORE INTO Parte (IdParte, IdCompania, NumeroParteCompania, Tipo, DescParte, DescParteIngles, IdTipoMaterial, Activo, IdUMP, IdUMC) VALUES
  (13901, 1, 'P13-RESINA', 'P', 'Resina epóxica', 'Epoxy resin', 24621, 1, 102, 102);
INSERT IGNORE INTO ST_OrdenCompra (IdOrden, IdCompania, NumeroOrden, Tipo, IdCliente, FechaOrden, Abierta, Activo, IdMoneda) VALUES
  (13901, 1, 'SO-13901', 'V', 901, '2026-12-08', 1, 1, 1902);
-- the order line's quantity and units in the part's unit (24-massloading.sql's columns, loaded after this file)
ALTER TABLE ST_PartesXOrdenCompra ADD COLUMN IF NOT EXISTS CantidadUMP DECIMAL(18,4) NULL, ADD COLUMN IF NOT EXISTS IdUMP INT NULL, ADD COLUMN IF NOT EXISTS IdUMC INT NULL;
INSERT IGNORE INTO ST_PartesXOrdenCompra (IdPartesXOrdenCompra, IdOrden, Item, IdParte, CantidadUMC, CantidadUMP, IdUMP, IdUMC, PrecioUnitario) VALUES
  (13901, 13901, 10, 13901, 8, 8, 102, 102, 40);
INSERT IGNORE INTO ST_ShippingNotice (IdShippingNotice, IdCompany, Folio, ShippingDate, IdCustomer, IdDestinationLocation, EntryNumber,
  DriverName, Comment, Closed, CreatedDate) VALUES
  (13901, 1, '0000013901', '2026-12-10', 901, 1201, 'EN-13901', 'Luis Garza', 'Resina a CLN01', 0, '2026-12-10');
INSERT IGNORE INTO ST_ShippingNoticeDetail (IdShippingNoticeDetail, IdShippingNotice, IdSalesOrder, IdSalesOrderDetail, IdParte, LineNumber,
  QuantityRequest, QuantityShipped, IdUnitOfMeasure) VALUES (13901, 13901, 13901, 13901, 13901, 1, 8, 8, 102);
-- what Pag_AddShippingNotice's Add detail (and a line edited in its grid, or sent by the ShippingNotice document) types
-- into a notice's line besides the columns above: the customer's invoice, the carrier's instructions, its SKIDs, boxes,
-- bundles, weights and measures, the packing list line it came from, its delivery time and when it was last changed
ALTER TABLE ST_ShippingNoticeDetail ADD COLUMN IF NOT EXISTS CustomerInvoice VARCHAR(50) NULL,
  ADD COLUMN IF NOT EXISTS CarriersShippingInstructions VARCHAR(500) NULL, ADD COLUMN IF NOT EXISTS PackagePercentWeight DECIMAL(18,4) NULL,
  ADD COLUMN IF NOT EXISTS QuantityOfBundles DECIMAL(18,4) NULL, ADD COLUMN IF NOT EXISTS SKID TINYINT(1) NULL,
  ADD COLUMN IF NOT EXISTS SKIDNumber VARCHAR(50) NULL, ADD COLUMN IF NOT EXISTS IdPackingListDetail INT NULL,
  ADD COLUMN IF NOT EXISTS QuantityBoxesPerSKID DECIMAL(18,4) NULL, ADD COLUMN IF NOT EXISTS QuantityPiecesPerBox DECIMAL(18,4) NULL,
  ADD COLUMN IF NOT EXISTS WeightPerBox DECIMAL(18,4) NULL, ADD COLUMN IF NOT EXISTS SKIDHeight DECIMAL(18,4) NULL,
  ADD COLUMN IF NOT EXISTS SKIDLength DECIMAL(18,4) NULL, ADD COLUMN IF NOT EXISTS SKIDWidth DECIMAL(18,4) NULL,
  ADD COLUMN IF NOT EXISTS DeliveryTime DATETIME NULL, ADD COLUMN IF NOT EXISTS LastModification DATETIME NULL;
-- the sales invoice a notice makes (Create invoice from SNO: FacturaVentaBLL.CreateInvoice, else Pag_AddSaleInvoice's
-- popup) reads the line's SKID as Add detail types it, the order's seller (its Login: 27-services.sql), the company's sales number pattern
-- of the lines' material type (P13-RESINA's ROH: FV13-1, ...) and the company's own location (numbered as the company)
UPDATE ST_ShippingNoticeDetail SET SKID = 0, LastModification = '2026-12-10' WHERE IdShippingNoticeDetail = 13901 AND SKID IS NULL;
INSERT IGNORE INTO ST_InvoiceNumberPattern (IdInvoiceNumberPattern, IdCompany, OperationType, IdMaterialType, Prefix, NextNumber, Active)
  VALUES (13901, 1, '2', 24621, 'FV13-', 1, 1);
INSERT IGNORE INTO GT_UBICACIONES (IdUbicacion, IdEntidad, NumeroUbicacion, Descripcion, Domicilio, Ciudad, Estado, CP, Activo, IdPais, IdEstado, IdCiudad)
  VALUES (13902, 1, 'ST001', 'ST001', 'Av. Industrial 100, Monterrey, N.L.', 'Monterrey', 'Nuevo León', '64000', 1, 193, 1921, 1931);

-- The company's setting Pag_AddShippingNotice reads when a notice's lines change: send the sales order to the notice
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS TransmitSalesOrderToShippingNotice TINYINT(1) NOT NULL DEFAULT 0;

-- The entry numbers (US customs) a customs broker's patent hands out to shipments
CREATE TABLE IF NOT EXISTS ST_EntryNumber (
  IdEntryNumber INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  EntryNumber VARCHAR(50) NOT NULL,
  IdPatente INT NULL,                  -- GT_EntidadesXPatente
  IdProcessingFile INT NULL,
  Used TINYINT(1) NOT NULL DEFAULT 0,
  Origin CHAR(1) NOT NULL DEFAULT 'M',
  Cancelled TINYINT(1) NOT NULL DEFAULT 0,
  SentToBroker TINYINT(1) NOT NULL DEFAULT 0
);
-- A partial shipment's USA customs data (ports, entry and invoice types, consignee, dates)
CREATE TABLE IF NOT EXISTS ST_USAShipment (
  IdUSAShipment INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdPartialShipment INT NOT NULL,
  IdPortEntryCode INT NOT NULL DEFAULT -1, IdPortArrivalCode INT NOT NULL DEFAULT -1, IdTransportType INT NOT NULL DEFAULT -1,
  IdPortLading INT NOT NULL DEFAULT -1, IdPortDestinationCode INT NOT NULL DEFAULT -1, IdEntryType INT NOT NULL DEFAULT -1,
  IdInvoiceType INT NOT NULL DEFAULT -1, IdConsignee INT NOT NULL DEFAULT -1,
  ArrivalDate DATETIME NULL,
  ManifestDate DATETIME NULL,
  PersonInCharge VARCHAR(100) NULL
);
INSERT IGNORE INTO ST_EntryNumber (IdEntryNumber, EntryNumber, IdPatente) VALUES
  (1, 'ABC-1234567-8', NULL),
  (2, 'ABC-1234568-6', NULL);

DELIMITER //
-- ShipmentTraficoBLL.GetInformationSearchTrafico (Pag_SearchShipmentTrafico): the company's shipments by tracking
-- number (part of it), customs broker, office, operation type and direction ('A': all), creation dates, who received
-- them and status; its legs' carrier, transport types, guides, points, ports and dates, its equipment's number and
-- types, its port entry's number, its cargo orders, and its invoices: the invoice, their orders (the page sends the
-- patterns %x%), supplier and customer (the company itself where the invoice names none) and a part of their lines
-- (-1 or NULL: any)
CREATE OR REPLACE PROCEDURE ST_SearchTrafico(IN TrackingNumber TEXT, IN IdCompany INT, IN IdCustomsBroker INT,
  IN OperationType TEXT, IN IdOffice INT, IN Inbound TEXT, IN FechaIniCrea DATETIME, IN FechaFinCrea DATETIME,
  IN RecibidoPor TEXT, IN IdCarrier INT, IN TransportTypePEPO INT, IN GuiaHouse TEXT, IN GuiaMaster TEXT, IN TipoCarga INT,
  IN EquipmentNumber TEXT, IN TipoContenedor INT, IN TipoCaja INT, IN PuntoEmbarque INT, IN PuertoOrigen INT,
  IN FechaIniOut DATETIME, IN FechaFinOut DATETIME, IN FechaIniEmb DATETIME, IN FechaFinEmb DATETIME,
  IN TransportTypePOPD INT, IN PuertoDestino INT, IN FechaArriboIni DATETIME, IN FechaArriboFin DATETIME,
  IN FechaIniDep DATETIME, IN FechaFinDep DATETIME, IN CargoOrderNum TEXT, IN EntryNumber TEXT, IN OrdenCompraVenta TEXT,
  IN NumFactura INT, IN IdProveedor INT, IN IdModeloParte INT, IN IdCliente INT, IN IdShipmentOf INT, IN Estatus TEXT,
  IN CarrierName TEXT, IN Culture TEXT)
BEGIN
  SELECT s.IdShipmentTrafico, s.TrackingNumber, s.OperationType, s.Inbound, s.Status, s.ReceivedBy,
         DATE_FORMAT(s.CreatedDate, IF(Culture LIKE 'en%', '%m/%d/%Y', '%d/%m/%Y')) AS CreatedDate
  FROM ST_ShipmentTrafico s
  WHERE s.IdCompany = IdCompany
    AND (TrackingNumber IS NULL OR s.TrackingNumber LIKE CONCAT('%', TrackingNumber, '%'))
    AND (IdCustomsBroker IS NULL OR IdCustomsBroker <= 0 OR s.IdCustomsBroker = IdCustomsBroker)
    AND (IdOffice IS NULL OR IdOffice <= 0 OR s.IdOfficeLocation = IdOffice)
    AND (OperationType IS NULL OR OperationType IN ('', 'A') OR s.OperationType = IF(OperationType = 'O', 'E', OperationType))
    AND (Inbound IS NULL OR Inbound IN ('', 'A') OR s.Inbound = Inbound)
    AND (FechaIniCrea IS NULL OR s.CreatedDate >= FechaIniCrea)
    AND (FechaFinCrea IS NULL OR s.CreatedDate < DATE_ADD(FechaFinCrea, INTERVAL 1 DAY))
    AND (RecibidoPor IS NULL OR s.ReceivedBy = RecibidoPor)
    AND (IdShipmentOf IS NULL OR IdShipmentOf <= 0 OR s.IdShipmentOf = IdShipmentOf)
    AND (Estatus IS NULL OR s.Status LIKE Estatus)
    AND (COALESCE(IdCarrier, -1) <= 0 AND CarrierName IS NULL AND COALESCE(TransportTypePEPO, -1) <= 0 AND GuiaHouse IS NULL
         AND GuiaMaster IS NULL AND COALESCE(PuntoEmbarque, -1) <= 0 AND COALESCE(PuertoOrigen, -1) <= 0 AND FechaIniEmb IS NULL
         AND FechaFinEmb IS NULL
      OR EXISTS (SELECT 1 FROM ST_ShipmentTraficoPEPO pe WHERE pe.IdShipmentTrafico = s.IdShipmentTrafico
        AND (COALESCE(IdCarrier, -1) <= 0 OR pe.IdCarrier = IdCarrier) AND (CarrierName IS NULL OR pe.CarrierName LIKE CarrierName)
        AND (COALESCE(TransportTypePEPO, -1) <= 0 OR pe.IdShipmentTransportType = TransportTypePEPO)
        AND (GuiaHouse IS NULL OR pe.BLHouseGuide LIKE GuiaHouse) AND (GuiaMaster IS NULL OR pe.BLMasterGuide LIKE GuiaMaster)
        AND (COALESCE(PuntoEmbarque, -1) <= 0 OR pe.IdShippingPoint = PuntoEmbarque)
        AND (COALESCE(PuertoOrigen, -1) <= 0 OR pe.IdOriginPort = PuertoOrigen)
        AND (FechaIniEmb IS NULL OR pe.ShipmentDate >= FechaIniEmb)
        AND (FechaFinEmb IS NULL OR pe.ShipmentDate < DATE_ADD(FechaFinEmb, INTERVAL 1 DAY))))
    AND (COALESCE(TransportTypePOPD, -1) <= 0 AND COALESCE(PuertoDestino, -1) <= 0 AND FechaIniOut IS NULL AND FechaFinOut IS NULL
         AND FechaArriboIni IS NULL AND FechaArriboFin IS NULL
      OR EXISTS (SELECT 1 FROM ST_ShipmentTraficoPOPD pd WHERE pd.IdShipmentTrafico = s.IdShipmentTrafico
        AND (COALESCE(TransportTypePOPD, -1) <= 0 OR pd.IdShipmentTransportType = TransportTypePOPD)
        AND (COALESCE(PuertoDestino, -1) <= 0 OR pd.IdDestinationPort = PuertoDestino)
        AND (FechaIniOut IS NULL OR pd.DepartureDate >= FechaIniOut)
        AND (FechaFinOut IS NULL OR pd.DepartureDate < DATE_ADD(FechaFinOut, INTERVAL 1 DAY))
        AND (FechaArriboIni IS NULL OR pd.DateArrivalPort >= FechaArriboIni)
        AND (FechaArriboFin IS NULL OR pd.DateArrivalPort < DATE_ADD(FechaArriboFin, INTERVAL 1 DAY))))
    AND (FechaIniDep IS NULL AND FechaFinDep IS NULL
      OR EXISTS (SELECT 1 FROM ST_ShipmentTraficoPDADespacho dd WHERE dd.IdShipmentTrafico = s.IdShipmentTrafico
        AND (FechaIniDep IS NULL OR dd.WarehouseDate >= FechaIniDep)
        AND (FechaFinDep IS NULL OR dd.WarehouseDate < DATE_ADD(FechaFinDep, INTERVAL 1 DAY))))
    AND (EquipmentNumber IS NULL AND COALESCE(TipoCarga, -1) <= 0 AND COALESCE(TipoContenedor, -1) <= 0 AND COALESCE(TipoCaja, -1) <= 0
      OR EXISTS (SELECT 1 FROM ST_ShipmentEquipment se WHERE se.IdShipmentTrafico = s.IdShipmentTrafico
        AND (EquipmentNumber IS NULL OR se.EquipmentNumber LIKE CONCAT('%', EquipmentNumber, '%'))
        AND (COALESCE(TipoCarga, -1) <= 0 OR se.IdCargoType = TipoCarga)
        AND (COALESCE(TipoContenedor, -1) <= 0 OR se.IdEquipmentType = TipoContenedor)
        AND (COALESCE(TipoCaja, -1) <= 0 OR se.IdBoxType = TipoCaja)))
    AND (EntryNumber IS NULL OR EXISTS (SELECT 1 FROM ST_PortEntry pn
      WHERE pn.IdShipmentTrafico = s.IdShipmentTrafico AND pn.Number LIKE EntryNumber))
    AND (CargoOrderNum IS NULL OR EXISTS (SELECT 1 FROM ST_ShipmentTraficoPDADF df JOIN CargoOrder co ON co.IdCargoOrder = df.IdCargoOrder
      WHERE df.IdShipmentTrafico = s.IdShipmentTrafico AND co.CargoOrderNumber LIKE CargoOrderNum))
    AND (OrdenCompraVenta IS NULL AND COALESCE(NumFactura, -1) <= 0 AND COALESCE(IdProveedor, -1) <= 0
         AND COALESCE(IdModeloParte, -1) <= 0 AND COALESCE(IdCliente, -1) <= 0
      OR EXISTS (SELECT 1 FROM ST_InvoiceXShipmentTrafico ix LEFT JOIN Factura f ON f.IdFactura = ix.IdInvoice
        WHERE ix.IdShipmentTrafico = s.IdShipmentTrafico
        AND (OrdenCompraVenta IS NULL OR ix.OrderNumber LIKE OrdenCompraVenta OR EXISTS (SELECT 1 FROM ST_OrderXInvoiceXTrafico ox
          WHERE ox.IdInvoiceXShipmentTrafico = ix.IdInvoiceXShipmentTrafico AND ox.OrderNumber LIKE OrdenCompraVenta))
        AND (COALESCE(NumFactura, -1) <= 0 OR ix.IdInvoice = NumFactura)
        AND (COALESCE(IdProveedor, -1) <= 0 OR COALESCE(f.IdProveedor, f.IdCompania) = IdProveedor)
        AND (COALESCE(IdCliente, -1) <= 0 OR COALESCE(f.IdCliente, f.IdCompania) = IdCliente)
        AND (COALESCE(IdModeloParte, -1) <= 0 OR EXISTS (SELECT 1 FROM FacturaDetalle fd
          WHERE fd.IdFactura = ix.IdInvoice AND fd.IdParte = IdModeloParte))))
  ORDER BY s.IdShipmentTrafico DESC;
END //
DELIMITER ;

-- A partial shipment (embarque parcial) of a company: its vehicle, containers, transport identifier and entry number
-- or ITN (Compra 1: a purchase shipment), as Pag_SearchShipment lists them
CREATE TABLE IF NOT EXISTS ST_PartialShipment (
  IdPartialShipment INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCompania INT NOT NULL,
  ShipmentNumber BIGINT NULL,
  PlateNumber VARCHAR(50) NULL,
  SerialNumber VARCHAR(50) NULL,
  VehicleModel VARCHAR(50) NULL,
  Containers VARCHAR(200) NULL,
  IdContainerType INT NULL,
  IdTransportista INT NULL,
  IdCountry INT NULL,
  IdentificadorTransporte VARCHAR(50) NULL,
  EntryNumber VARCHAR(50) NULL,
  ITN VARCHAR(50) NULL,
  ITNStatus INT NULL,
  Compra TINYINT(1) NOT NULL DEFAULT 0,
  Modulated TINYINT(1) NOT NULL DEFAULT 0,   -- its pedimento went through the customs' modulation
  CreatedDate DATETIME NOT NULL
);
INSERT IGNORE INTO ST_PartialShipment (IdPartialShipment, IdCompania, ShipmentNumber, PlateNumber, Containers, IdentificadorTransporte, EntryNumber, ITN, Compra, CreatedDate) VALUES
  (1, 1, 1001, 'ABC-123', 'MSKU1234565', 'TRK-01', 'ABC-1234567-8', NULL, 0, '2026-11-03'),
  (2, 1, 1002, 'XYZ-987', 'TGHU7654321', 'TRK-02', NULL, 'X20261103000001', 1, '2026-11-05');

-- The tracking events of a company's shipments: where a transport document's (way bill's) merchandise was, when
CREATE TABLE IF NOT EXISTS ST_Tracking (
  IdTracking INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCompany INT NOT NULL,
  IdTransportCompany INT NULL,
  IdDocumentoTransporte INT NULL,
  WayBillNumber VARCHAR(50) NULL,
  Date DATETIME NOT NULL,
  Origin VARCHAR(100) NULL,
  Destination VARCHAR(100) NULL,
  Sender VARCHAR(100) NULL,
  Receiver VARCHAR(100) NULL,
  Status VARCHAR(50) NULL,
  Latitude DOUBLE NOT NULL DEFAULT 0,
  Longitude DOUBLE NOT NULL DEFAULT 0
);
INSERT IGNORE INTO ST_Tracking (IdTracking, IdCompany, WayBillNumber, Date, Origin, Destination, Status) VALUES
  (1, 1, 'WB-0001', '2026-11-03 09:00', 'Laredo, TX', 'Nuevo Laredo, Tamps.', 'En tránsito'),
  (2, 1, 'WB-0001', '2026-11-04 15:30', 'Nuevo Laredo, Tamps.', 'Planta Monterrey', 'Entregado');

-- The traffic number patterns of an office (prefix, sequence) by operation type: Pag_Shipment generates the tracking
-- number from the office's active pattern
CREATE TABLE IF NOT EXISTS ST_TraficoNumberPattern (
  IdTraficoNumberPattern INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdOfficeTrafico INT NOT NULL,
  OperationType CHAR(1) NOT NULL,
  Prefix VARCHAR(20) NULL,
  SequenceLength INT NULL,
  InitialValue BIGINT NOT NULL DEFAULT 1,
  Active TINYINT(1) NOT NULL DEFAULT 1
);
-- and the ones Pop_PartialShipments reads: the partial shipment's containers go in the RB System / IMX SOL files
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS SelectContainerRBSystemFile TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS SelectContainerIMXSOLFile TINYINT(1) NOT NULL DEFAULT 0;

DELIMITER //
-- ShipmentTraficoBLL.AsignarEstatusTrafico (a port entry, a POPD leg, a cargo order line, a receipt saved): the
-- shipment's status from the furthest of its legs: '8' delivered (each package line of its port entries sent to the final
-- destination and every one received), '7.b' completely dispatched (each package line in a cargo order, PDADF), '7.a'
-- partially dispatched (some), '6' in the dispatch process (a PDA dispatch date), '5' at the port of arrival (POPD
-- arrival date), '4' in transit to it (POPD departure date), '3' at the port of origin (PEPO arrival date), '2' in transit
-- to it (a port entry); else as it was
CREATE OR REPLACE PROCEDURE ActualizaEstatusShipmentTrafico(IN IdShipmentTrafico INT)
BEGIN
  DECLARE vLines INT; DECLARE vSent INT; DECLARE vReceived INT; DECLARE vStatus VARCHAR(5) DEFAULT NULL;
  SELECT COUNT(*) INTO vLines FROM ST_PortEntryDetail d JOIN ST_PortEntry p ON p.IdPortEntry = d.IdPortEntry
    WHERE p.IdShipmentTrafico = IdShipmentTrafico;
  SELECT COUNT(DISTINCT f.IdPortEntryDetail), COUNT(DISTINCT IF(f.ReceiptDate IS NULL, NULL, f.IdPortEntryDetail))
    INTO vSent, vReceived FROM ST_ShipmentTraficoPDADF f WHERE f.IdShipmentTrafico = IdShipmentTrafico;
  IF vSent > 0 AND vSent >= vLines AND vReceived >= vSent THEN SET vStatus = '8';
  ELSEIF vSent > 0 AND vSent >= vLines THEN SET vStatus = '7.b';
  ELSEIF vSent > 0 THEN SET vStatus = '7.a';
  ELSEIF EXISTS (SELECT 1 FROM ST_ShipmentTraficoPDADespacho d WHERE d.IdShipmentTrafico = IdShipmentTrafico
      AND COALESCE(d.BLDate, d.ApplicationDatePrevio, d.PrevioDate, d.ApplicationDateAdvance, d.WarehouseDate,
                   d.DeconsolidationDate, d.DispatchAppointment, d.FileGLOSA, d.TransportRequirement) IS NOT NULL) THEN SET vStatus = '6';
  ELSEIF EXISTS (SELECT 1 FROM ST_ShipmentTraficoPOPD o WHERE o.IdShipmentTrafico = IdShipmentTrafico AND o.DateArrivalPort IS NOT NULL) THEN SET vStatus = '5';
  ELSEIF EXISTS (SELECT 1 FROM ST_ShipmentTraficoPOPD o WHERE o.IdShipmentTrafico = IdShipmentTrafico AND o.DepartureDate IS NOT NULL) THEN SET vStatus = '4';
  ELSEIF EXISTS (SELECT 1 FROM ST_ShipmentTraficoPEPO e WHERE e.IdShipmentTrafico = IdShipmentTrafico AND e.ArrivalPOSDate IS NOT NULL) THEN SET vStatus = '3';
  ELSEIF EXISTS (SELECT 1 FROM ST_PortEntry p WHERE p.IdShipmentTrafico = IdShipmentTrafico) THEN SET vStatus = '2';
  END IF;
  UPDATE ST_ShipmentTrafico s SET s.Status = vStatus, s.ModifiedDate = NOW()
  WHERE s.IdShipmentTrafico = IdShipmentTrafico AND vStatus IS NOT NULL AND s.Status <> vStatus;
END //
DELIMITER ;

-- The customs clearances (desaduanamientos) of a shipment's pedimentos: by remittance (IdRemesa, consolidated
-- pedimentos), by pedimento (IdPrepedimento alone), by DODA or by partial shipment (Pag_CustomsClearance)
CREATE TABLE IF NOT EXISTS ST_Desaduanamiento (
  IdDesaduanamiento INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdRemesa INT NULL,
  IdPrepedimento INT NULL,
  IdDODA INT NULL,
  IdPartialShipment INT NULL,
  TrackingNumber VARCHAR(50) NULL,
  IntegrationNumber VARCHAR(50) NULL,
  FechaDesaduanamiento DATETIME NOT NULL,
  Login VARCHAR(50) NULL,
  FechaCreacion DATETIME NOT NULL,
  FechaModificacion DATETIME NULL,
  Active TINYINT(1) NOT NULL DEFAULT 1
);
-- the second remittance of the seeded pedimento 901 (shipment TR-0001's invoice 9002) cleared, and pedimento 902
INSERT IGNORE INTO ST_Desaduanamiento (IdDesaduanamiento, IdRemesa, IdPrepedimento, TrackingNumber, FechaDesaduanamiento, Login, FechaCreacion) VALUES
  (1, 10302, 901, 'TR-0001', '2026-01-13 09:30', 'admin', '2026-01-13'),
  (2, NULL, 902, NULL, '2026-02-11 12:00', 'admin', '2026-02-11');

-- The US customs catalogs (tables in schema.sql): two of each, and the demo company's USA defaults (exports: Laredo
-- entry and arrival, lading at Nuevo Laredo, type 01 entry and commercial invoice)
INSERT IGNORE INTO ST_CountryPortCode (IdCountryPortCode, Code, City) VALUES (1, 2304, 'Laredo, TX'), (2, 2402, 'El Paso, TX');
INSERT IGNORE INTO ST_PortLading (IdPortLading, Code, Name) VALUES (1, '20195', 'Nuevo Laredo'), (2, '20199', 'Ciudad Juárez');
INSERT IGNORE INTO ST_USAEntryType (IdEntryType, Code, Descripcion, Description) VALUES
  (1, '01', 'Consumo', 'Consumption'), (2, '11', 'Consumo informal', 'Informal consumption');
INSERT IGNORE INTO ST_USAInvoiceType (IdInvoiceType, Code, Descripcion, Description) VALUES
  (1, 'C', 'Factura comercial', 'Commercial invoice'), (2, 'P', 'Factura pro forma', 'Pro forma invoice');
INSERT IGNORE INTO ST_USATransportType (IdTransportType, CodeUSA, Descripcion, Description) VALUES
  (1, 30, 'Camión', 'Truck'), (2, 20, 'Ferrocarril', 'Rail');
UPDATE Settings SET IdDefaultPortEntryCodeExp = 1, IdDefaultPortArrivalCodeExp = 1, IdDefaultPortLadingExp = 1,
  IdDefaultPortDestinationExp = 2, IdDefaultEntryTypeExp = 1, IdDefaultInvoiceTypeExp = 1, PersonInChargeEXP = 'Juan Pérez'
WHERE IdCompany = 1 AND IdDefaultPortEntryCodeExp = -1;
-- the pedimento a partial shipment goes out with
ALTER TABLE ST_PartialShipment ADD COLUMN IF NOT EXISTS IdPrepedimento INT NOT NULL DEFAULT -1;

-- The changes of a shipping notice's line (who, when, what), as Pop_HistoryShippingNotice lists them; two of line 1
CREATE TABLE IF NOT EXISTS ST_ShippingNoticeHistory (
  IdShippingNoticeHistory INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdShippingNoticeDetail INT NOT NULL,
  Date DATETIME NOT NULL,
  Description VARCHAR(500) NULL,
  Login VARCHAR(50) NULL
);
INSERT IGNORE INTO ST_ShippingNoticeHistory (IdShippingNoticeHistory, IdShippingNoticeDetail, Date, Description, Login) VALUES
  (1, 1, '2026-11-02 10:00', 'Cantidad enviada: 10', 'admin'),
  (2, 1, '2026-11-03 12:30', 'Cantidad enviada: 12', 'admin');
-- how the partial shipment was made (Pop_PartialShipments' "created by" choice)
ALTER TABLE ST_PartialShipment ADD COLUMN IF NOT EXISTS CreatedBy VARCHAR(50) NULL;
-- the pedimento items a partial shipment carries (Pop_PartialShipments' merchandise)
CREATE TABLE IF NOT EXISTS ST_PartialShipmentDetail (
  IdPartialShipmentDetail INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdPartialShipment INT NOT NULL,
  IdPrepedimento INT NULL,
  IdDetallePrepedimento INT NULL,
  IdRemesa INT NULL,
  IdDetalleFactura INT NULL,
  NumeroParte VARCHAR(50) NULL,
  Descripcion VARCHAR(250) NULL,
  NumeroFactura VARCHAR(50) NULL,
  CantidadUMC DECIMAL(18,4) NOT NULL DEFAULT 0,
  Value DECIMAL(18,4) NOT NULL DEFAULT 0,
  GrossWeight DECIMAL(18,4) NOT NULL DEFAULT 0,
  Active TINYINT(1) NOT NULL DEFAULT 1
);

-- The rights the popups check: complement a purchase (1714) or sale (1715) partial shipment (Pop_ComplementShipment),
-- add a port entry's detail (1728, Pop_AddEntryDetail)
INSERT IGNORE INTO GT_OBJECTS (IdObject, IdObjectP, Type, Nombre, Name, Url) VALUES
  (1714, 1648, 'R', 'Complementar embarques de compra', 'Complement purchase shipments', NULL),
  (1715, 1648, 'R', 'Complementar embarques de venta', 'Complement sale shipments', NULL),
  (1728, 1727, 'R', 'Agregar detalle de entrada a puerto', 'Add port entry detail', NULL);
INSERT IGNORE INTO GT_OBJECTSXGROUPS (IdGroup, IdObject) VALUES (1, 1714), (1, 1715), (1, 1728);
-- a partial shipment's export complement (the EEI's exporter, USPPI, consignee, ports, transport and filing option)
CREATE TABLE IF NOT EXISTS ST_ComplementShipment (
  IdComplementShipment INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdPartialShipment INT NOT NULL,
  IdExporter INT NOT NULL DEFAULT -1,
  USPPI VARCHAR(50) NULL,
  ExportDate DATETIME NULL,
  IdConsignee INT NOT NULL DEFAULT -1,
  IdExportPort INT NOT NULL DEFAULT -1,
  IdTransportType INT NOT NULL DEFAULT -1,
  PortUnloading INT NOT NULL DEFAULT -1,
  FilingOption INT NOT NULL DEFAULT 0,
  SEDLabel VARCHAR(50) NULL
);
-- what Pop_PartialShipments types into a new partial shipment besides the columns above (vehicle data, comments, bulks,
-- the entry number picked, the carrier typed by name, the login that saved it) and its items' number and TUM quantity
ALTER TABLE ST_PartialShipment ADD COLUMN IF NOT EXISTS DatosVehiculo VARCHAR(200) NULL;
ALTER TABLE ST_PartialShipment ADD COLUMN IF NOT EXISTS Comentario VARCHAR(500) NULL;
ALTER TABLE ST_PartialShipment ADD COLUMN IF NOT EXISTS Bultos BIGINT NULL;
ALTER TABLE ST_PartialShipment ADD COLUMN IF NOT EXISTS IdEntryNumber INT NOT NULL DEFAULT -1;
ALTER TABLE ST_PartialShipment ADD COLUMN IF NOT EXISTS NombreTransportista VARCHAR(200) NULL;
ALTER TABLE ST_PartialShipment ADD COLUMN IF NOT EXISTS Login VARCHAR(50) NULL;
-- the carrier's location as Pop_PartialShipments' "Editar ubicación transportista" dialog gives it for the shipment
ALTER TABLE ST_PartialShipment ADD COLUMN IF NOT EXISTS TransportistaRazonSocial VARCHAR(200) NULL,
  ADD COLUMN IF NOT EXISTS TransportistaDireccion VARCHAR(300) NULL, ADD COLUMN IF NOT EXISTS TransportistaRFC VARCHAR(20) NULL,
  ADD COLUMN IF NOT EXISTS TransportistaCurp VARCHAR(20) NULL, ADD COLUMN IF NOT EXISTS TransportistaIdEstado INT NOT NULL DEFAULT -1,
  ADD COLUMN IF NOT EXISTS TransportistaIdCiudad INT NOT NULL DEFAULT -1, ADD COLUMN IF NOT EXISTS TransportistaCAAT VARCHAR(20) NULL;
-- the MAINX30 files of a partial shipment sent to its customs broker, with the broker's response file and log
-- (ITNProcessDAL: MAINX30BLL; Pop_PartialShipments' delete, open and cancel of a sending ask for the last one)
CREATE TABLE IF NOT EXISTS ST_ITNProcess (
  IdITNProcess INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdPartialShipment INT NOT NULL,
  Mainx30Text LONGTEXT NULL,
  ITNResponseLog LONGTEXT NULL,
  ITNResponseFileName VARCHAR(260) NULL,
  ITNResponseFileText LONGTEXT NULL,
  KEY IX_ITNProcess_PartialShipment (IdPartialShipment)
);
ALTER TABLE ST_PartialShipmentDetail ADD COLUMN IF NOT EXISTS Item INT NOT NULL DEFAULT 0;
ALTER TABLE ST_PartialShipmentDetail ADD COLUMN IF NOT EXISTS CantidadUMT DECIMAL(18,4) NOT NULL DEFAULT 0;
ALTER TABLE ST_PartialShipmentDetail ADD COLUMN IF NOT EXISTS IdRemesaDetail INT NULL;
-- an item's quantity in a second tariff unit (Pop_ComplementShipment's export complement)
ALTER TABLE ST_PartialShipmentDetail ADD COLUMN IF NOT EXISTS CantidadUMT2 DECIMAL(18,4) NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS IdUMT2 INT NULL;

-- ImpresionDocumentos ST (ReporteShipmentTrafico, ST_ReporteShipmentTrafico): the shipment's traffic sheet, 14 data sets
-- in the report's order: page head, head, origin leg (PEPO), equipment, invoices (each with the orders stored on it), goods, destination leg (POPD: the
-- report adds the origin's lines when it has none), the customs leg before and at clearance and its bundles, the
-- equipment of each leg, the dispatch and the goods' head; the office, shipper, operation, inbound/outbound, transport types
-- and transhipment by their names in the user's language (Culture)
DELIMITER //
CREATE OR REPLACE PROCEDURE ST_ReporteShipmentTrafico(IN IdShipmentTrafico INT, IN Culture VARCHAR(10))
BEGIN
  SELECT s.TrackingNumber AS NumeroTrafico, s.CreatedDate AS FechaFormato, e.RazonSocial AS Compania
  FROM ST_ShipmentTrafico s LEFT JOIN GT_ENTIDADES e ON e.IdEntidad = s.IdCompany WHERE s.IdShipmentTrafico = IdShipmentTrafico;
  SELECT s.TrackingNumber AS NumeroTrafico, b.RazonSocial AS AgenciaAduanal, COALESCE(o.Descripcion, CAST(s.IdOfficeLocation AS CHAR)) AS Oficina,
         COALESCE(so.RazonSocial, CAST(s.IdShipmentOf AS CHAR)) AS EmbarqueDe,
         CASE s.OperationType WHEN 'I' THEN IF(Culture LIKE 'en%', 'Import', 'Importación')
                              WHEN 'E' THEN IF(Culture LIKE 'en%', 'Export', 'Exportación') ELSE s.OperationType END AS TipoOperacion,
         CASE s.Inbound WHEN 'I' THEN IF(Culture LIKE 'en%', 'Inbound', 'Entrada')
                        WHEN 'E' THEN IF(Culture LIKE 'en%', 'Outbound', 'Salida') ELSE s.Inbound END AS Transito,
         s.ReceivedBy AS RecibidoYCapturado, s.Status, s.IsUrgent
  FROM ST_ShipmentTrafico s LEFT JOIN GT_ENTIDADES b ON b.IdEntidad = s.IdCustomsBroker
    LEFT JOIN GT_UBICACIONES o ON o.IdUbicacion = s.IdOfficeLocation LEFT JOIN GT_ENTIDADES so ON so.IdEntidad = s.IdShipmentOf
  WHERE s.IdShipmentTrafico = IdShipmentTrafico;
  SELECT p.CarrierName, p.BLMasterGuide, p.BLHouseGuide, p.AmountFreight, p.Bulks, p.GenericDescription, p.ShipmentDate,
         (SELECT COALESCE(IF(Culture LIKE 'en%', t.DescriptionEN, t.Description), t.CODE) FROM ST_ShipmentTransportType t
          WHERE t.IdShipmentTransportType = p.IdShipmentTransportType) AS TipoTransporte, p.Linea1, p.Linea2, p.ArrivalPOSDate
  FROM ST_ShipmentTraficoPEPO p WHERE p.IdShipmentTrafico = IdShipmentTrafico;
  SELECT q.IdShipmentTraficoEquipment, q.Transbordo FROM ST_ShipmentTraficoEquipment q WHERE q.IdShipmentTrafico = IdShipmentTrafico;
  SELECT f.NumeroFactura, f.FechaFactura, COALESCE(o.OrderNumber, x.OrderNumber) AS OrderNumber, COALESCE(o.OrderDate, x.OrderDate) AS OrderDate
  FROM ST_InvoiceXShipmentTrafico x JOIN Factura f ON f.IdFactura = x.IdInvoice
    LEFT JOIN ST_OrderXInvoiceXTrafico o ON o.IdInvoiceXShipmentTrafico = x.IdInvoiceXShipmentTrafico
  WHERE x.IdShipmentTrafico = IdShipmentTrafico ORDER BY x.IdInvoiceXShipmentTrafico, o.IdOrderXInvoiceXTrafico;
  SELECT f.NumeroFactura, pa.NumeroParteCompania AS NumeroParte,
         CASE WHEN Culture LIKE 'en%' THEN COALESCE(NULLIF(d.DescripcionEN, ''), d.Descripcion) ELSE d.Descripcion END AS Descripcion,
         d.CantidadUMC AS Cantidad, d.Total
  FROM ST_InvoiceXShipmentTrafico x JOIN FacturaDetalle d ON d.IdFactura = x.IdInvoice JOIN Factura f ON f.IdFactura = x.IdInvoice
    LEFT JOIN Parte pa ON pa.IdParte = d.IdParte
  WHERE x.IdShipmentTrafico = IdShipmentTrafico;
  SELECT o.Linea1 AS LAB, o.Linea2,
         (SELECT COALESCE(IF(Culture LIKE 'en%', t.DescriptionEN, t.Description), t.CODE) FROM ST_ShipmentTransportType t
          WHERE t.IdShipmentTransportType = o.IdShipmentTransportType) AS TipoTransporte,
         IF(o.Transhipment = 1, IF(Culture LIKE 'en%', 'Yes', 'Sí'), 'No') AS Transhipment,
         o.ETA, o.DateArrivalPort, o.DepartureDate
  FROM ST_ShipmentTraficoPOPD o WHERE o.IdShipmentTrafico = IdShipmentTrafico;
  SELECT a.ReceiptDate, a.ReceivedBy, a.EIRNumber, a.EIRDate, a.SpecialInstructions FROM ST_ShipmentTraficoPDADF a
  WHERE a.IdShipmentTrafico = IdShipmentTrafico AND a.IdCargoOrder IS NULL;
  SELECT a.ReceiptDate, a.ReceivedBy, a.EIRNumber, a.EIRDate, a.SpecialInstructions FROM ST_ShipmentTraficoPDADF a
  WHERE a.IdShipmentTrafico = IdShipmentTrafico AND a.IdCargoOrder IS NOT NULL;
  SELECT a.QuantityBundlesScanned, a.ReceiptDate FROM ST_ShipmentTraficoPDADF a WHERE a.IdShipmentTrafico = IdShipmentTrafico;
  SELECT q.IdShipmentTraficoEquipment, q.Transbordo FROM ST_ShipmentTraficoEquipment q WHERE q.IdShipmentTrafico = IdShipmentTrafico AND q.Transbordo = 0;
  SELECT q.IdShipmentTraficoEquipment, q.Transbordo FROM ST_ShipmentTraficoEquipment q WHERE q.IdShipmentTrafico = IdShipmentTrafico AND q.Transbordo = 1;
  SELECT d.BLDate, d.ApplicationDatePrevio, d.PrevioDate, d.WarehouseDate, d.DeconsolidationDate, d.DispatchAppointment, d.TransportRequirement
  FROM ST_ShipmentTraficoPDADespacho d WHERE d.IdShipmentTrafico = IdShipmentTrafico;
  SELECT COUNT(DISTINCT x.IdInvoice) AS Facturas, p.GenericDescription, p.Bulks
  FROM ST_ShipmentTrafico s LEFT JOIN ST_ShipmentTraficoPEPO p ON p.IdShipmentTrafico = s.IdShipmentTrafico
    LEFT JOIN ST_InvoiceXShipmentTrafico x ON x.IdShipmentTrafico = s.IdShipmentTrafico
  WHERE s.IdShipmentTrafico = IdShipmentTrafico GROUP BY p.GenericDescription, p.Bulks;
END //
DELIMITER ;

-- ReportPortEntry and PortEntryBLL.ConsultarPortEntry (ST_ConsultarDatosEntradaAlmacen): the warehouse entry's head
-- (DataSet1: its Supplier the report fills in), the invoices of its shipment (DataSet2), its lines (DataSet3), their
-- equipment (DataSet4) and the damaged or hazardous ones (DataSet5)
DELIMITER //
CREATE OR REPLACE PROCEDURE ST_ConsultarDatosEntradaAlmacen(IN culture VARCHAR(10), IN IdPortEntry INT)
BEGIN
  SELECT e.Number AS EntryNumber, e.Reference, e.ArrivalDate, e.IdReceivedBy AS ReceivedBy, e.MaterialDescription,
         e.MaterialQtyDiscr, e.GeneralComments, e.CreationDate AS CreatedDate, e.ModifiedDate AS DateLastUpdate,
         s.TrackingNumber, CAST('' AS CHAR(200)) AS Supplier
  FROM ST_PortEntry e LEFT JOIN ST_ShipmentTrafico s ON s.IdShipmentTrafico = e.IdShipmentTrafico
  WHERE e.IdPortEntry = IdPortEntry;
  SELECT f.NumeroFactura, f.FechaFactura, x.OrderNumber
  FROM ST_PortEntry e JOIN ST_InvoiceXShipmentTrafico x ON x.IdShipmentTrafico = e.IdShipmentTrafico JOIN Factura f ON f.IdFactura = x.IdInvoice
  WHERE e.IdPortEntry = IdPortEntry;
  SELECT d.Item, COALESCE(CASE WHEN culture LIKE 'en%' THEN k.Name ELSE k.Nombre END, CAST(d.IdPackingType AS CHAR)) AS PackingType,
         d.Quantity, d.GrossWeightKg, d.GrossWeightLb, d.Brand, d.ShipmentsNumber
  FROM ST_PortEntryDetail d LEFT JOIN GT_CATALOGOS k ON k.IdCatalogo = d.IdPackingType WHERE d.IdPortEntry = IdPortEntry ORDER BY d.Item;
  SELECT d.Item, q.EquipmentNumber FROM ST_PortEntryDetail d JOIN ST_ShipmentEquipment q ON q.IdShipmentEquipment = d.IdShipmentEquipment
  WHERE d.IdPortEntry = IdPortEntry ORDER BY d.Item;
  SELECT d.Item, d.DamagedMaterial, d.DamagedMaterialComments, d.HazMat, d.HazMatComments
  FROM ST_PortEntryDetail d WHERE d.IdPortEntry = IdPortEntry AND (d.DamagedMaterial = 1 OR d.HazMat = 1) ORDER BY d.Item;
END //
DELIMITER ;

-- How much of each invoice line a port entry line (ST_PortEntryDetail) carries when the invoice's merchandise comes
-- divided (InvoiceSubdivisionTraficoDAL: ShipmentTraficoMerchandise)
CREATE TABLE IF NOT EXISTS ST_InvoiceSubdivisionTrafico (
  IdInvoiceSubdivisionTrafico INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdInvoiceMerchandiseTrafico INT NULL,
  IdInvoiceDetail INT NOT NULL,
  IdPortEntryDetail INT NOT NULL,
  QuantityRequired DECIMAL(18,4) NOT NULL DEFAULT 0,
  CreationDate DATETIME NULL,
  ModifiedDate DATETIME NULL,
  ModifiedUser VARCHAR(50) NULL
);

-- The shipment types a location takes (ShipmentTypeLocationDAL: Pop_ShipmentTypeConfiguration; GT_CATALOGOS entries)
CREATE TABLE IF NOT EXISTS ST_ShipmentTypeLocation (
  IdLocation INT NOT NULL,
  IdShipmentType INT NOT NULL,
  PRIMARY KEY (IdLocation, IdShipmentType)
);

-- The icon (an img tag) Pag_PortEntry shows for a shipment's transport type (ShipmentTransportTypeDAL)
ALTER TABLE ST_ShipmentTransportType ADD COLUMN IF NOT EXISTS Image VARCHAR(300) NULL;
-- the customs broker the shipment's MAINX30 is sent to (Pop_PartialShipments: PartialShipmentDAL.UpdateShipmentCustomBroker)
ALTER TABLE ST_PartialShipment ADD COLUMN IF NOT EXISTS IdCustomBroker INT NULL;
-- the day's consecutive of the MAINX30 files sent (MAINX30ConsecutiveDAL: one row, the day it counts and the shipment it
-- was first taken for)
CREATE TABLE IF NOT EXISTS ST_MAINX30Consecutive (
  IdMainX30Consecutive INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ConsecutiveNumber INT NOT NULL,
  ShipmentNumber BIGINT NULL,
  JulianoDay INT NOT NULL
);
-- the days before shipping a supplier's part is noticed (Pag_ShippingNoticeBeforeByRegion; none: NULL)
ALTER TABLE GT_PartesProveedor ADD COLUMN IF NOT EXISTS DaysNotification INT NULL;
-- the seeded partial shipment 1 goes out with pedimento 6000901 by carrier 902, whose CAAT Pag_DODA gives its DODA line
UPDATE ST_PartialShipment SET IdTransportista = 902, IdPrepedimento = 901 WHERE IdPartialShipment = 1 AND IdTransportista IS NULL;

DELIMITER //
-- ShipmentTraficoBLL.GetInformationMerchandiseAuxiliar (Pag_PortEntry's web method ConsultarInfoEncabezadoDetalles, as
-- XML): the merchandise that arrived with the shipment (its invoices' merchandise) with the invoice and the equipment
-- it came in, named in the culture
CREATE OR REPLACE PROCEDURE GetInformationMerchandiseAuxiliar(IN IdShipmentTrafico INT, IN Culture TEXT)
BEGIN
  SELECT m.IdInvoiceMerchandiseTrafico, f.IdFactura, f.NumeroFactura, se.IdShipmentEquipment, se.EquipmentNumber AS NumeroEquipo,
         CASE WHEN Culture LIKE 'en%' THEN et.Description ELSE et.Descripcion END AS TipoEquipo
  FROM ST_InvoiceMerchandiseTrafico m
    JOIN ST_InvoiceXShipmentTrafico x ON x.IdInvoiceXShipmentTrafico = m.IdInvoiceXShipmentTrafico
    LEFT JOIN Factura f ON f.IdFactura = x.IdInvoice
    LEFT JOIN ST_ShipmentEquipment se ON se.IdShipmentEquipment = m.IdShipmentEquipment
    LEFT JOIN ST_CatEquipmentType et ON et.IdCatalog = se.IdEquipmentType
  WHERE m.IdShipmentTrafico = IdShipmentTrafico
  ORDER BY f.NumeroFactura, m.IdInvoiceMerchandiseTrafico;
END //
DELIMITER ;
-- the supplier and incoterm of shipment 1's invoices, which ShipmentTraficoMerchandise shows when one is subdivided
UPDATE Factura SET IdProveedor = IdFactura, IdIncoterm = 27542 WHERE IdFactura IN (9001, 9002) AND IdProveedor IS NULL;
-- how the invoice's merchandise a package line carries was taken (ShipmentTraficoMerchandise: FC whole, IC/PI by items)
ALTER TABLE ST_InvoiceMerchandiseTrafico ADD COLUMN IF NOT EXISTS InvoiceSubdivision CHAR(2) NULL;
-- an inbound shipment of invoice FAC-9002 in trailer TRL-13001 with no port entry yet, which Pag_PortEntry's new entry
-- finds and receives
INSERT IGNORE INTO ST_ShipmentTrafico (IdShipmentTrafico, TrackingNumber, IdCompany, IdShipmentOf, Inbound, OperationType, Status, CreatedDate) VALUES
  (13001, 'TR-13001', 1, 1, 'I', 'I', 1, '2026-12-01');
INSERT IGNORE INTO ST_InvoiceXShipmentTrafico (IdInvoiceXShipmentTrafico, IdShipmentTrafico, IdInvoice, OrderNumber) VALUES (13001, 13001, 9002, 'PO-1002');
-- the seeded export shipment TR-0002 carries the company's invoice EXP-901, which Pag_SearchShipmentTrafico's exports list
INSERT IGNORE INTO ST_InvoiceXShipmentTrafico (IdInvoiceXShipmentTrafico, IdShipmentTrafico, IdInvoice) VALUES (13002, 2, 901);
INSERT IGNORE INTO ST_ShipmentTraficoEquipment (IdShipmentTraficoEquipment, IdShipmentTrafico, Transbordo) VALUES (13001, 13001, 0);
INSERT IGNORE INTO ST_ShipmentEquipment (IdShipmentEquipment, IdShipmentTrafico, IdShipmentTraficoEquipment, EquipmentNumber, IdEquipmentType) VALUES
  (13001, 13001, 13001, 'TRL-13001', 1);
-- a consolidated import pedimento (6001310) whose remittance 1 carries two lines of invoice AN-1911, which
-- Pop_PartialShipments lists when the remittance is picked (DetailsWithoutShipmentConsolidated)
INSERT IGNORE INTO GT_Prepedimento (IdPrepedimento, IdCompany, TipoOperacion, IdClavePedimento, Consolidated, FechaPresentacion, FechaPago,
  NumeroPedimento, IdAduanaDespacho, ClaveAduana, IdPatente, Patente, FechaEntrada, Referencia, IdEntidadDespacho, IdRegimen, IdEntidadOperacion, Activo, Estatus) VALUES
  (1310, 1, 1, 2, 1, '2026-12-01', '2026-12-01', '6001310', 240, '240', 3901, '3901', '2026-12-02', 'REF-1310', 9103, 7, 1, 1, 'P');
INSERT IGNORE INTO GT_Remesa (IdRemesa, IdPrepedimento, Number, FechaRemesa, Bundles, UserCreated) VALUES (1310, 1310, 1, '2026-12-02 09:00:00', 3, 'admin');
INSERT IGNORE INTO GT_RemesaDetail (IdRemesaDetail, IdRemesa, IdInvoice, IdInvoiceDetail, Quantity) VALUES (1310, 1310, 1911, 1911, 60), (1311, 1310, 1911, 1912, 400);
-- its partidas, one for each line of the remittance (the SAAI M3 validation file, Pag_GenerateValidationFile, writes them)
INSERT IGNORE INTO GT_PartidasXPedimentoSAAIM3 (IdPartida, IdPrepedimento, NumeroPartida, IdFraccion, Fraccion, Descripcion, ValorAduana,
  CantidadUMC, IdUMC, CantidadUMT, ValorComercial, ValorUSD, IdPaisVendedorComprador, IdPaisOrigenDestino) VALUES
  (1310, 1310, 1, 10301, '72091601', 'Lámina de acero rolada en frío', 14250, 60, 70703, 60, 14250, 750, 2, 2),
  (1311, 1310, 2, 10302, '73181501', 'Tornillo hexagonal 1/4', 1900, 400, 70703, 400, 1900, 100, 2, 2);
-- ImpresionDocumentos Tipo=HSN (Pop_HistoryShippingNotice's Print): the history of a shipping notice's line, each change
-- with its date, who made it and what it was, with the notice's folio and the line's part, order and tracking number
DELIMITER //
CREATE OR REPLACE PROCEDURE ST_ConsultarDatosShippingNoticeHistory(IN IdShippingNoticeDetail INT)
BEGIN
  SELECT n.Folio, d.LineNumber, p.NumeroParteCompania AS PartNumber, d.CustomerPO, d.TrackingNumber, h.Date, h.Login, h.Description
  FROM ST_ShippingNoticeHistory h JOIN ST_ShippingNoticeDetail d ON d.IdShippingNoticeDetail = h.IdShippingNoticeDetail
    JOIN ST_ShippingNotice n ON n.IdShippingNotice = d.IdShippingNotice LEFT JOIN Parte p ON p.IdParte = d.IdParte
  WHERE h.IdShippingNoticeDetail = IdShippingNoticeDetail
  ORDER BY h.Date, h.IdShippingNoticeHistory;
END //
DELIMITER ;
-- Pop_PartialShipments' pedimentos dialog (ObtenerPedimentosXEmbarque): the items of the shipment's pedimento (its own or
-- its merchandise's) that it can be subdivided into, with the item's id (cell 0), no remittance (cell 1, -1), the
-- pedimento's number, the item's number, description and quantity
DELIMITER //
CREATE OR REPLACE PROCEDURE ObtenerPedimentosXEmbarque(IN IdPartialShipment INT, IN Culture VARCHAR(10))
BEGIN
  SELECT d.IdDetallePrepedimento, -1 AS IdRemesa, p.NumeroPedimento, d.NumeroPartida,
         CASE WHEN Culture LIKE 'en%' THEN COALESCE(pa.DescParteIngles, d.Descripcion) ELSE d.Descripcion END AS Descripcion, d.Cantidad
  FROM GT_DetallePrepedimento d JOIN GT_Prepedimento p ON p.IdPrepedimento = d.IdPrepedimento LEFT JOIN Parte pa ON pa.IdParte = d.IdParte
  WHERE d.IdPrepedimento IN (SELECT s.IdPrepedimento FROM ST_PartialShipment s WHERE s.IdPartialShipment = IdPartialShipment
                             UNION SELECT s.IdPrepedimento FROM ST_PartialShipmentDetail s WHERE s.IdPartialShipment = IdPartialShipment AND s.Active = 1)
  ORDER BY p.NumeroPedimento, d.NumeroPartida;
END //
DELIMITER ;
-- the port entry's receipt PDF that Pag_Shipment's Send notification attaches (PortEntryBLL.AdjuntarPDFEntrada) goes under
-- DocumentGeneralType.PortEntry, which AttachedFileBLL.AttachFile looks up by that code (DocumentGeneralType's id 282)
INSERT IGNORE INTO ST_DocumentType (IdDocumentType, Code, Nombre, Name) VALUES (282, 'PortEntry', 'Entrada a puerto', 'Port entry');
-- The mail bodies EmailTemplateBLL fills by code (#Name# placeholders replaced): the port entry notice Pag_Shipment's
-- Send notification mails (PortEntry, PortEntryEnglish)
CREATE TABLE IF NOT EXISTS ST_EmailTemplate (
  Code VARCHAR(50) NOT NULL PRIMARY KEY,
  Text TEXT NOT NULL
);
INSERT IGNORE INTO ST_EmailTemplate (Code, Text) VALUES
  ('PortEntry', '<html><body><h3>#Subject#</h3><p>Entrada a puerto #PortEntryNumber# del #DatePortEntry# (#OperationType#, #TransportType#), recibida por #ReceivedBy# el #ArrivalDate# en #Location#.</p><p>Cliente: #Customer#<br/>Proveedor: #Supplier#<br/>Transportista: #Carrier#<br/>BL master: #BLMaster#, BL house: #BLHouse#<br/>Referencia: #Reference#<br/>Mercancía: #MaterialDescription#</p>#Discrepancia#<table>#DocumentsAudit#</table><p>#Comments#</p><p><a href="#URLPortEntry#">#PortEntryNumber#</a></p><p>Enviado por #Sender# a #To#, #Date#</p></body></html>'),
  ('PortEntryEnglish', '<html><body><h3>#Subject#</h3><p>Port entry #PortEntryNumber# of #DatePortEntry# (#OperationType#, #TransportType#), received by #ReceivedBy# on #ArrivalDate# at #Location#.</p><p>Customer: #Customer#<br/>Supplier: #Supplier#<br/>Carrier: #Carrier#<br/>Master BL: #BLMaster#, house BL: #BLHouse#<br/>Reference: #Reference#<br/>Material: #MaterialDescription#</p>#Discrepancia#<table>#DocumentsAudit#</table><p>#Comments#</p><p><a href="#URLPortEntry#">#PortEntryNumber#</a></p><p>Sent by #Sender# to #To#, #Date#</p></body></html>');
-- and the result of a SAAI M3 layout taken from a customs broker's FTP (InfoLayoutSAAIM3FTPBLL.SendMail: without errors,
-- with errors, their list attached)
INSERT IGNORE INTO ST_EmailTemplate (Code, Text) VALUES
  ('AgenteAduanalFTPBien', '<html><body><h3>#Subject#</h3><p>El archivo #FileName# fue procesado correctamente.</p><p>Enviado por #Sender#, #Date#</p></body></html>'),
  ('AgenteAduanalFTPError', '<html><body><h3>#Subject#</h3><p>#Contenido#: #FileName#. Se adjunta la lista de errores.</p><p>Enviado por #Sender#, #Date#</p></body></html>');
-- WSTransfer's ShippingNotices document (ShippingNoticeBLL.LoadXML): its type without XSD or XSLT
INSERT IGNORE INTO ST_WebService (IdWebService, WebServiceName, Name, Url, Xsd, Xslt, DisplayName, Active) VALUES
  (1301, 'WSTransfer', 'ShippingNotices', NULL, '', '', 'Avisos de embarque', 1);
