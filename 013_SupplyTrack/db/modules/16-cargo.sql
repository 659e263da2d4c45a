-- Module 16 (cargo releases, pickups and cargo orders): the rights of its pages, the tables and procedures of cargo
-- releases, pickups and cargo order scanning, and a few seed rows. CargoRelease, CargoOrder, CargoOrderDetail,
-- ST_PickupRequest and ST_PortEntry* are in schema.sql / seed.sql. Re-runnable.
-- The rights the module's pages check (ids from the pages' own IsInRole calls; 11601-11604 for the pages that check
-- none) and their grant to the seeded administrator's group
INSERT IGNORE INTO GT_OBJECTS (IdObject, IdObjectP, Type, Nombre, Name, Url) VALUES
  (1071, NULL, 'P', 'Liberacion de carga', 'Cargo release', '/WEB/Forms/Pag_CargoReleaseMenu.aspx'),
  (1072, NULL, 'R', 'Liberacion de carga-Nueva', 'Cargo release-New', NULL),
  (1073, NULL, 'P', 'Liberacion de carga-Consultar', 'Cargo release-Search', '/WEB/Forms/Pag_SearchCargoRelease.aspx'),
  (1074, NULL, 'R', 'Liberacion de carga-Borrar', 'Cargo release-Delete', NULL),
  (1538, NULL, 'R', 'Liberacion de carga-Editar cerrada', 'Cargo release-Edit closed', NULL),
  (1737, NULL, 'P', 'Orden de carga', 'Cargo order', '/WEB/Forms/Pag_SearchCargoOrder.aspx'),
  (1738, NULL, 'R', 'Orden de carga-Cerrar', 'Cargo order-Close', NULL),
  (1748, NULL, 'R', 'Orden de carga-Editar', 'Cargo order-Edit', NULL),
  (1755, NULL, 'P', 'Escanear orden de carga', 'Scan cargo order', '/WEB/Forms/Pag_ScanCargoOrder.aspx'),
  (1758, NULL, 'R', 'Monitor de ordenes de carga-Escanear', 'Cargo order monitor-Scan', NULL),
  (1759, NULL, 'R', 'Escanear orden de carga-Bulto', 'Scan cargo order-Package', NULL),
  (11601, NULL, 'P', 'Monitor de ordenes de carga', 'Cargo order monitor', '/WEB/Forms/Pag_CargoOrderMonitor.aspx'),
  (11602, NULL, 'P', 'Liberacion del transportista', 'Carrier release', '/WEB/Forms/Pag_CarrierRelease.aspx'),
  (11603, NULL, 'P', 'Confirmacion de recoleccion', 'Pickup confirmation', '/WEB/Forms/Pag_PickupConfirmation.aspx'),
  (11604, NULL, 'P', 'Solicitudes de recoleccion', 'Pickup requests', '/WEB/Forms/Pag_PickupRequest.aspx');
INSERT IGNORE INTO GT_OBJECTSXGROUPS (IdGroup, IdObject) VALUES
  (1, 1071), (1, 1072), (1, 1073), (1, 1074), (1, 1538), (1, 1737), (1, 1738), (1, 1748), (1, 1755), (1, 1758), (1, 1759),
  (1, 11601), (1, 11602), (1, 11603), (1, 11604);
-- The company settings the cargo release and cargo order pages read (SettingsDAL): containers required in a cross dock
-- release, locations restricted by user, the cargo order monitor's refresh time (ms) and its count of last scanned orders
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS ContainerRequiredInCrossDock TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS RestrictLocationsByUserInCrossDock TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS TimeRefreshCOM INT NOT NULL DEFAULT 60000;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS LastCargoOrderScan INT NOT NULL DEFAULT 10;
-- A cargo release's own data (Pag_AddCargoRelease): carrier, PRO and tracking numbers, driver, customer, weight and
-- packages, transport type, currency, route, ITN, remarks, who made it, its status (O open, F closed: Pag_AddCargoRelease, FacturaBLL) and operation
ALTER TABLE CargoRelease
  ADD COLUMN IF NOT EXISTS Login VARCHAR(50) NULL,
  ADD COLUMN IF NOT EXISTS IdTransportSupplier INT NOT NULL DEFAULT -1,
  ADD COLUMN IF NOT EXISTS PRONumber VARCHAR(50) NULL,
  ADD COLUMN IF NOT EXISTS TrackingNumber VARCHAR(50) NULL,
  ADD COLUMN IF NOT EXISTS Driver VARCHAR(100) NULL,
  ADD COLUMN IF NOT EXISTS DriverLicense VARCHAR(50) NULL,
  ADD COLUMN IF NOT EXISTS EntryNumber VARCHAR(50) NULL,
  ADD COLUMN IF NOT EXISTS IdCustomer INT NULL,
  ADD COLUMN IF NOT EXISTS Weight DOUBLE NULL,
  ADD COLUMN IF NOT EXISTS UnitOfMeasure INT NULL,
  ADD COLUMN IF NOT EXISTS Bundles INT NULL,
  ADD COLUMN IF NOT EXISTS IdPackageType INT NULL,
  ADD COLUMN IF NOT EXISTS PackingList TINYINT(1) NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS IdTransportType INT NOT NULL DEFAULT -1,
  ADD COLUMN IF NOT EXISTS IdCurrency INT NOT NULL DEFAULT -1,
  ADD COLUMN IF NOT EXISTS IdLogisticRoute INT NOT NULL DEFAULT -1,
  ADD COLUMN IF NOT EXISTS ITN VARCHAR(30) NULL,
  ADD COLUMN IF NOT EXISTS TipoOperacion CHAR(1) NULL,
  ADD COLUMN IF NOT EXISTS IdentificadorTransporte VARCHAR(50) NULL,
  ADD COLUMN IF NOT EXISTS Remarks VARCHAR(1000) NULL,
  ADD COLUMN IF NOT EXISTS DocumentStatus CHAR(1) NOT NULL DEFAULT 'O',
  ADD COLUMN IF NOT EXISTS ReShipped TINYINT(1) NOT NULL DEFAULT 0;
-- a closed release sent to the outside service of Web.config's LicenseWebService (Pag_AddCargoRelease's send to external), and when
ALTER TABLE CargoRelease
  ADD COLUMN IF NOT EXISTS SentToExternal TINYINT(1) NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS SentToExternalDate DATETIME NULL;
UPDATE CargoRelease SET Login = 'admin', PRONumber = CONCAT('PRO-', IdCargoRelease), TipoOperacion = '1' WHERE IdCargoRelease IN (9001, 9002) AND Login IS NULL;
-- The locations a cargo release goes to (RelCargoReleaseDestinationDAL)
CREATE TABLE IF NOT EXISTS RelCargoReleaseDestination (
  IdCargoRelease INT NOT NULL,
  IdDestinationLocation INT NOT NULL,
  PRIMARY KEY (IdCargoRelease, IdDestinationLocation)
);
INSERT IGNORE INTO RelCargoReleaseDestination (IdCargoRelease, IdDestinationLocation) VALUES (9001, 9003), (9002, 9003);
-- A cargo release's lines (CargoReleaseDetailsDAL): the part or model, quantities required, shipped and missing, the
-- release line or packing list line it comes from, its carrier and status (A authorized, P pending)
CREATE TABLE IF NOT EXISTS CargoReleaseDetail (
  IdCargoReleaseDetail INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCargoRelease INT NOT NULL,
  Item INT NOT NULL DEFAULT 1,
  IdPart INT NOT NULL DEFAULT -1,
  IdModel INT NOT NULL DEFAULT -1,
  IdSupplier INT NOT NULL DEFAULT -1,
  IdCustomer INT NOT NULL DEFAULT -1,
  IdDestinationLocation INT NOT NULL DEFAULT -1,
  IdReleaseDetail INT NOT NULL DEFAULT -1,
  IdPackingListDetail INT NOT NULL DEFAULT -1,
  IdInvoiceDetail INT NOT NULL DEFAULT -1,
  EquipmentNumber VARCHAR(50) NULL,
  Description VARCHAR(500) NULL,
  RequiredQuantity DECIMAL(18,6) NOT NULL DEFAULT 0,
  ShippedQuantity DECIMAL(18,6) NOT NULL DEFAULT 0,
  MissingQuantity DECIMAL(18,6) NOT NULL DEFAULT 0,
  IdCarrier INT NULL,
  Remarks VARCHAR(500) NULL,
  Status CHAR(1) NOT NULL DEFAULT 'A'
);
-- A cargo order's containers (ST_Container of module 03, ContainerDAL.SelectContainerByIdCargoOrder)
ALTER TABLE ST_Container ADD COLUMN IF NOT EXISTS IdCargoOrder INT NULL;
ALTER TABLE CargoReleaseDetail ADD COLUMN IF NOT EXISTS IdPackingList INT NOT NULL DEFAULT 0;
-- and the payment type (P prepaid, C collect) a cross dock's equipment is shipped with (CargoReleaseBLL.AddCrossDocking)
ALTER TABLE CargoReleaseDetail ADD COLUMN IF NOT EXISTS PaymentType CHAR(1) NULL;
-- The cross dock settings the cargo release pages read (SettingsDAL): a transport document and an invoice made on a
-- cross dock, the cross dock sent to the external web service, the release's default carrier, the purchase invoice's
-- item updated
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS CreateTransportDocumentOnCrossDock TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS CreateInvoiceInCrossDock TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS SendCrossDockToExternalWebService TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS DefaultCarrierOnRelease TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS UpdatePurchaseInvoiceItem TINYINT(1) NOT NULL DEFAULT 0;
-- The carrier given to a release event (Pag_CarrierRelease, CarrierReleaseDAL.UpdateCarrier)
ALTER TABLE ST_ReleaseDetail ADD COLUMN IF NOT EXISTS IdCarrier INT NULL;
-- Cargo order scanning (Pag_ScanCargoOrder, the cargo order monitor): a cargo order's lines are port entry package lines
-- (ST_PortEntryDetail, Quantity packages each); each package scanned as entry detail-item-package is kept in
-- ST_CargoOrderScan; an order is open (Status 'O') until closed ('C')
ALTER TABLE CargoOrder
  ADD COLUMN IF NOT EXISTS Status CHAR(1) NOT NULL DEFAULT 'O',
  ADD COLUMN IF NOT EXISTS IdDestinoFinal INT NULL;
ALTER TABLE CargoOrderDetail
  ADD COLUMN IF NOT EXISTS IdPortEntryDetail INT NULL,
  ADD COLUMN IF NOT EXISTS CreationDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP;
CREATE TABLE IF NOT EXISTS ST_CargoOrderScan (
  IdCargoOrder INT NOT NULL,
  IdPortEntryDetail INT NOT NULL,
  Item INT NOT NULL,
  NoBulto INT NOT NULL,
  ScanDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  PRIMARY KEY (IdCargoOrder, IdPortEntryDetail, NoBulto)
);
UPDATE CargoOrderDetail SET IdPortEntryDetail = IdCargoOrderDetail WHERE IdCargoOrderDetail IN (1, 2) AND IdPortEntryDetail IS NULL;
UPDATE CargoOrder SET IdOfficeLocation = 9003 WHERE IdCargoOrder IN (1, 2) AND IdOfficeLocation = -1;
-- Pag_CargoOrder's final destinations (the company's locations) with their country, state and city (LlenarEditarDestino):
-- PLANTA01 in Monterrey, Nuevo León (1931, 1921: 19-accounting.sql); NLD01 in Nuevo Laredo, Tamaulipas (55102, 55100: 28-events.sql)
UPDATE GT_UBICACIONES SET IdPais = 193, IdEstado = 1921, IdCiudad = 1931 WHERE IdUbicacion = 9003 AND IdCiudad IS NULL;
UPDATE GT_UBICACIONES SET IdPais = 193, IdEstado = 55100, IdCiudad = 55102 WHERE IdUbicacion = 2 AND IdCiudad IS NULL;
DELIMITER //
-- Pag_ScanCargoOrder: each package of a cargo order's port entry lines (1 to the line's Quantity), scanned or not
CREATE OR REPLACE PROCEDURE GetScannedItems(IN IdCargoOrder INT)
BEGIN
  WITH RECURSIVE n (NoBulto) AS (SELECT 1 UNION ALL SELECT NoBulto + 1 FROM n WHERE NoBulto < 10000)
  SELECT d.IdPortEntryDetail, e.Number AS NumeroEntrada, pd.Item, n.NoBulto, d.NumeroFactura, pd.GrossWeightKg,
         CASE WHEN s.NoBulto IS NULL THEN 'False' ELSE 'True' END AS Escaneado
  FROM CargoOrderDetail d
    JOIN ST_PortEntryDetail pd ON pd.IdPortEntryDetail = d.IdPortEntryDetail
    JOIN ST_PortEntry e ON e.IdPortEntry = pd.IdPortEntry
    JOIN n ON n.NoBulto <= pd.Quantity
    LEFT JOIN ST_CargoOrderScan s ON s.IdCargoOrder = d.IdCargoOrder AND s.IdPortEntryDetail = d.IdPortEntryDetail AND s.NoBulto = n.NoBulto
  WHERE d.IdCargoOrder = IdCargoOrder
  ORDER BY d.IdPortEntryDetail, n.NoBulto;
END //
-- Pag_CargoOrder's port entry lines to add (EntryDetailAvailable): the lines no cargo order carries yet, of the shipment
-- (NULL: any) of the order's type of operation (the page's 1 import, 2 export: the shipment's I, E) and office
CREATE OR REPLACE PROCEDURE ST_SelectEntryDetailToCargoOrder(IN OperationType CHAR(1), IN culture VARCHAR(10), IN IdOffice INT,
  IN IdShipment INT)
BEGIN
  SELECT pd.IdPortEntryDetail, CONCAT(e.Number, '/', pd.Item) AS Entrada, s.TrackingNumber AS Trafico,
         CASE WHEN culture LIKE 'en%' THEN c.Name ELSE c.Nombre END AS TipoEmpaque, pd.Quantity, pd.GrossWeightKg
  FROM ST_PortEntryDetail pd JOIN ST_PortEntry e ON e.IdPortEntry = pd.IdPortEntry
    LEFT JOIN ST_ShipmentTrafico s ON s.IdShipmentTrafico = e.IdShipmentTrafico
    LEFT JOIN GT_CATALOGOS c ON c.IdCatalogo = pd.IdPackingType
  WHERE NOT EXISTS (SELECT 1 FROM CargoOrderDetail d WHERE d.IdPortEntryDetail = pd.IdPortEntryDetail)
    AND (IdShipment IS NULL OR e.IdShipmentTrafico = IdShipment)
    AND (OperationType IS NULL OR s.OperationType IN (OperationType, CASE OperationType WHEN '1' THEN 'I' WHEN '2' THEN 'E' END))
    AND (IdOffice IS NULL OR IdOffice <= 0 OR s.IdOfficeLocation IS NULL OR s.IdOfficeLocation = IdOffice)
  ORDER BY e.Number, pd.Item;
END //
-- Pag_ScanCargoOrder: a package of the cargo order scanned
CREATE OR REPLACE PROCEDURE UpdateScannedItem(IN IdCargoOrder INT, IN Item INT, IN NoBulto INT, IN IdPortEntryDetail INT)
BEGIN
  INSERT IGNORE INTO ST_CargoOrderScan (IdCargoOrder, IdPortEntryDetail, Item, NoBulto) VALUES (IdCargoOrder, IdPortEntryDetail, Item, NoBulto);
END //
DELIMITER ;
DELIMITER //
-- clsUbicacion.BuscaUbicacionesCompañiaActual (Pag_CargoOrder's final destinations): the current company's own locations
CREATE OR REPLACE PROCEDURE GT_BuscarUbicacionesCompaniaActual(IN Culture VARCHAR(10), IN IdCompania INT)
BEGIN
  SELECT u.IdUbicacion, u.NumeroUbicacion, u.Descripcion, COALESCE(u.Domicilio, '') AS Domicilio, COALESCE(u.Ciudad, '') AS Ciudad,
         COALESCE(u.Estado, '') AS Estado, COALESCE((SELECT CASE WHEN Culture LIKE 'en%' THEN COALESCE(c.Name, c.Nombre) ELSE c.Nombre END
         FROM GT_CATALOGOS c WHERE c.IdCatalogo = u.IdPais), '') AS Pais, u.CP
  FROM GT_UBICACIONES u WHERE u.IdEntidad = IdCompania AND u.Activo = 1 ORDER BY u.NumeroUbicacion;
END //
DELIMITER ;
DELIMITER //
-- clsUbicacion.BuscarUbicacionesShipment (Pag_CargoOrder's final destinations of the shipments it carries): the
-- locations of the shipment's company, where its final destination leg ends
CREATE OR REPLACE PROCEDURE GT_BuscarUbicacionesShipment(IN IdShipment INT, IN Culture VARCHAR(10))
BEGIN
  SELECT u.IdUbicacion, u.NumeroUbicacion, u.Descripcion, COALESCE(u.Domicilio, '') AS Domicilio, COALESCE(u.Ciudad, '') AS Ciudad,
         COALESCE(u.Estado, '') AS Estado, COALESCE((SELECT CASE WHEN Culture LIKE 'en%' THEN COALESCE(c.Name, c.Nombre) ELSE c.Nombre END
         FROM GT_CATALOGOS c WHERE c.IdCatalogo = u.IdPais), '') AS Pais, u.CP
  FROM ST_ShipmentTrafico s JOIN GT_UBICACIONES u ON u.IdEntidad = s.IdCompany
  WHERE s.IdShipmentTrafico = IdShipment AND u.Activo = 1 ORDER BY u.NumeroUbicacion;
END //
DELIMITER ;
DELIMITER //
-- clsUbicacion.BuscarUbicacionesFromTrafico (Pag_CargoOrder opened from a shipment: the cargo order's office): the
-- shipment's office location with its entity's name, RFC and country
CREATE OR REPLACE PROCEDURE GT_BuscarUbicacionesFromTrafico(IN IdShipment INT, IN Culture VARCHAR(10))
BEGIN
  SELECT u.IdUbicacion, u.NumeroUbicacion, u.Descripcion, COALESCE(u.Domicilio, '') AS Domicilio, COALESCE(u.Ciudad, '') AS Ciudad,
         COALESCE(u.CP, '') AS CP, COALESCE(u.Estado, '') AS Estado,
         COALESCE((SELECT CASE WHEN Culture LIKE 'en%' THEN COALESCE(c.Name, c.Nombre) ELSE c.Nombre END FROM GT_CATALOGOS c
                   WHERE c.IdCatalogo = u.IdPais), e.Pais, '') AS Pais, e.RazonSocial, e.RFC
  FROM ST_ShipmentTrafico s JOIN GT_UBICACIONES u ON u.IdUbicacion = s.IdOfficeLocation JOIN GT_ENTIDADES e ON e.IdEntidad = u.IdEntidad
  WHERE s.IdShipmentTrafico = IdShipment;
END //
DELIMITER ;
DELIMITER //
-- Pag_CargoOrder: a cargo order's lines (the port entry lines it carries) with their entry number, invoice, packages,
-- gross weight and value, of an order of the page's operation (?OperationType= 1 import, 2 export, as CargoOrder keeps it)
CREATE OR REPLACE PROCEDURE ST_SelectCargoOrderDetail(IN IdCargoOrder INT, IN OperationType VARCHAR(1))
BEGIN
  SELECT d.IdCargoOrderDetail, COALESCE(e.Number, '') AS NumeroEntrada, d.NumeroFactura, d.Bultos, d.PesoBruto, d.Valor
  FROM CargoOrderDetail d
    LEFT JOIN ST_PortEntryDetail pd ON pd.IdPortEntryDetail = d.IdPortEntryDetail
    LEFT JOIN ST_PortEntry e ON e.IdPortEntry = pd.IdPortEntry
    JOIN CargoOrder o ON o.IdCargoOrder = d.IdCargoOrder
  WHERE d.IdCargoOrder = IdCargoOrder
    AND (OperationType IS NULL OR OperationType = '' OR o.OperationType = OperationType)
  ORDER BY d.IdCargoOrderDetail;
END //
DELIMITER ;
-- A cargo order built on its page (Pag_CargoOrder): freight type, cost and currency, freight paid to, transfer and
-- transhipment, equipment, cargo and box type, ETA and the final destination's own data
ALTER TABLE CargoOrder
  ADD COLUMN IF NOT EXISTS IdFreightType INT NOT NULL DEFAULT -1,
  ADD COLUMN IF NOT EXISTS AmountFreight DECIMAL(18,2) NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS IdCurrency INT NOT NULL DEFAULT -1,
  ADD COLUMN IF NOT EXISTS IdFreightPaidTo INT NULL,
  ADD COLUMN IF NOT EXISTS Transbordo TINYINT(1) NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS Transhipment TINYINT(1) NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS IdEquipment INT NULL,
  ADD COLUMN IF NOT EXISTS Transfer VARCHAR(50) NULL,
  ADD COLUMN IF NOT EXISTS ETA DATETIME NULL,
  ADD COLUMN IF NOT EXISTS IdCargoType INT NOT NULL DEFAULT -1,
  ADD COLUMN IF NOT EXISTS IdBoxType INT NOT NULL DEFAULT -1,
  ADD COLUMN IF NOT EXISTS DFRazonSocial VARCHAR(200) NULL,
  ADD COLUMN IF NOT EXISTS DFTaxId VARCHAR(30) NULL,
  ADD COLUMN IF NOT EXISTS DFDireccion VARCHAR(300) NULL,
  ADD COLUMN IF NOT EXISTS DFCiudad INT NOT NULL DEFAULT -1,
  ADD COLUMN IF NOT EXISTS DFCodigoPostal VARCHAR(10) NULL,
  ADD COLUMN IF NOT EXISTS DFEstado INT NOT NULL DEFAULT -1,
  ADD COLUMN IF NOT EXISTS DFPais INT NOT NULL DEFAULT -1;
-- The freight operations the transport dashboards add up (02-home.sql): the seeded operations, each cargo order with
-- freight (its office location, out date, carrier by number or name, equipment, cargo type and the boxes' gross weight)
-- and each shipment's first leg with freight (the shipment's office, its date, carrier and equipment). The program keeps
-- no quote, route, miles, fuel surcharge or lateness of them: the quote is the freight itself, the route -1 and the others 0.
CREATE OR REPLACE VIEW ST_TransportAccumulated AS
  SELECT IdTransportAccumulated, IdCompany, Type, IdLocation, Date, IdTransportSupplier, IdLogisticRoute, LogisticRouteNumber,
         IdEquipment, EquipmentName, IdOperationType, EstimatedTotal, Total, Miles, WeightKg, FuelSurcharge, Late
  FROM ST_TransportOperation
  UNION ALL
  SELECT -o.IdCargoOrder, o.IdCompany, IF(o.OperationType IN ('2', 'E'), 'S', 'P'), o.IdOfficeLocation, DATE(o.OutDate),
         COALESCE((SELECT MIN(e.IdEntidad) FROM GT_ENTIDADES e WHERE e.Tipo = 'T' AND o.Carrier IN (e.NumeroEntidad, e.RazonSocial, e.NombreCorto)), -1),
         -1, '', COALESCE(o.IdEquipment, -1), COALESCE((SELECT c.Nombre FROM GT_CATALOGOS c WHERE c.IdCatalogo = o.IdEquipment), ''),
         o.IdCargoType, o.AmountFreight, o.AmountFreight, 0,
         COALESCE((SELECT SUM(d.PesoBruto) FROM CargoOrderDetail d WHERE d.IdCargoOrder = o.IdCargoOrder), 0), 0, 0
  FROM CargoOrder o
  WHERE o.AmountFreight > 0 AND o.OutDate IS NOT NULL
  UNION ALL
  SELECT -1000000 - l.IdShipmentTraficoPEPO, s.IdCompany, IF(s.OperationType = 'E', 'S', 'P'), COALESCE(s.IdOfficeLocation, -1),
         DATE(COALESCE(l.ShipmentDate, s.CreatedDate)), COALESCE(l.IdCarrier, -1), -1, '', COALESCE(q.IdEquipmentType, -1),
         COALESCE((SELECT t.Code FROM ST_CatEquipmentType t WHERE t.IdCatalog = q.IdEquipmentType), ''), COALESCE(q.IdCargoType, -1),
         l.AmountFreight, l.AmountFreight, 0, 0, 0, 0
  FROM ST_ShipmentTraficoPEPO l JOIN ST_ShipmentTrafico s ON s.IdShipmentTrafico = l.IdShipmentTrafico
    LEFT JOIN ST_ShipmentEquipment q ON q.IdShipmentEquipment = (SELECT MIN(x.IdShipmentEquipment) FROM ST_ShipmentEquipment x
                                                                WHERE x.IdShipmentTrafico = s.IdShipmentTrafico)
  WHERE l.AmountFreight > 0;
-- The cargo order numbers an office gives by operation (1 import, 2 export; CargoOrderNumberPatternDAL): prefix, digits
-- and first number
INSERT IGNORE INTO ST_CargoOrderNumberPattern (IdCargoOrderNumberPattern, IdOfficeLocation, OperationType, Prefix, SequenceLength, InitialValue, Active) VALUES
  (1, 9003, '1', 'OCI-', 5, 1, 1), (2, 9003, '2', 'OCE-', 5, 1, 1);
DELIMITER //
-- Pag_SearchCargoOrder: the company's cargo orders of the operation, by the filters given (NULL / -1 / 'T': any; PDADF is
-- the transport type the page's ddlTipoTransporte gives; the entry and traffic numbers, those of its lines' port entries),
-- with the id and operation its link to Pag_CargoOrder takes
CREATE OR REPLACE PROCEDURE ST_SearchCargoOrder(IN IdCompany INT, IN CargoOrderNumber VARCHAR(50), IN IdOfficeLocation INT,
  IN OperationType VARCHAR(1), IN IdDestinoFinal INT, IN Carrier VARCHAR(150), IN EquipmentNumber VARCHAR(50), IN PlatesVehicle VARCHAR(20),
  IN IdEquipment INT, IN Operator VARCHAR(100), IN GuideNumber VARCHAR(50), IN IdFreightPaidTo INT, IN OutDate DATETIME,
  IN OutDateTo DATETIME, IN IdFreightType INT, IN AmountFreight DECIMAL(18,2), IN AmountFreightTo DECIMAL(18,2), IN IdCurrency INT,
  IN BillTo VARCHAR(1), IN DetiverTo VARCHAR(1), IN DeliverInstructions VARCHAR(500), IN Transfer VARCHAR(50),
  IN TrackingNumber VARCHAR(50), IN EntryNumber VARCHAR(50), IN IdFactura INT, IN Transbordo VARCHAR(1), IN ETA DATETIME, IN PDADF INT)
BEGIN
  SELECT o.IdCargoOrder, o.CargoOrderNumber, COALESCE(u.NumeroUbicacion, '') AS Office, o.OutDate, o.Carrier, o.Operator,
         o.PlatesVehicle, o.GuideNumber, o.AmountFreight, o.Status, o.OperationType
  FROM CargoOrder o LEFT JOIN GT_UBICACIONES u ON u.IdUbicacion = o.IdOfficeLocation
  WHERE o.IdCompany = IdCompany AND o.OperationType = OperationType
    AND (CargoOrderNumber IS NULL OR o.CargoOrderNumber LIKE CONCAT('%', CargoOrderNumber, '%'))
    AND (IdOfficeLocation <= 0 OR o.IdOfficeLocation = IdOfficeLocation)
    AND (Carrier IS NULL OR o.Carrier LIKE CONCAT('%', Carrier, '%'))
    AND (EquipmentNumber IS NULL OR o.EquipmentNumber = EquipmentNumber)
    AND (PlatesVehicle IS NULL OR o.PlatesVehicle = PlatesVehicle)
    AND (Operator IS NULL OR o.Operator LIKE CONCAT('%', Operator, '%'))
    AND (GuideNumber IS NULL OR o.GuideNumber = GuideNumber)
    AND (OutDate IS NULL OR o.OutDate >= OutDate) AND (OutDateTo IS NULL OR o.OutDate < OutDateTo + INTERVAL 1 DAY)
    AND (IdFreightType <= 0 OR o.IdFreightType = IdFreightType) AND (IdCurrency <= 0 OR o.IdCurrency = IdCurrency)
    AND (AmountFreight < 0 OR o.AmountFreight >= AmountFreight) AND (AmountFreightTo < 0 OR o.AmountFreight <= AmountFreightTo)
    AND (BillTo IS NULL OR BillTo IN ('', 'T') OR o.BillTo = BillTo)
    AND (DetiverTo IS NULL OR DetiverTo IN ('', 'T') OR o.DeliverTo = DetiverTo)
    AND (Transbordo IS NULL OR Transbordo IN ('', 'T') OR o.Transbordo = (Transbordo = 'Y'))
    AND (IdEquipment IS NULL OR IdEquipment <= 0 OR o.IdEquipment = IdEquipment)
    AND (IdFreightPaidTo IS NULL OR IdFreightPaidTo <= 0 OR o.IdFreightPaidTo = IdFreightPaidTo)
    AND (DeliverInstructions IS NULL OR o.DeliverInstructions LIKE CONCAT('%', DeliverInstructions, '%'))
    AND (Transfer IS NULL OR o.Transfer LIKE CONCAT('%', Transfer, '%'))
    AND (PDADF IS NULL OR PDADF <= 0 OR o.IdShipmentTransportType = PDADF)
    AND (ETA IS NULL OR DATE(o.ETA) = DATE(ETA))
    AND (IdFactura IS NULL OR IdFactura <= 0 OR EXISTS (SELECT 1 FROM CargoOrderDetail d JOIN Factura f ON f.NumeroFactura = d.NumeroFactura
         WHERE d.IdCargoOrder = o.IdCargoOrder AND f.IdFactura = IdFactura))
    AND (EntryNumber IS NULL AND TrackingNumber IS NULL OR EXISTS (SELECT 1 FROM CargoOrderDetail d
         JOIN ST_PortEntryDetail pd ON pd.IdPortEntryDetail = d.IdPortEntryDetail JOIN ST_PortEntry e ON e.IdPortEntry = pd.IdPortEntry
         LEFT JOIN ST_ShipmentTrafico t ON t.IdShipmentTrafico = e.IdShipmentTrafico WHERE d.IdCargoOrder = o.IdCargoOrder
         AND (EntryNumber IS NULL OR e.Number LIKE CONCAT('%', EntryNumber, '%')) AND (TrackingNumber IS NULL OR t.TrackingNumber LIKE CONCAT('%', TrackingNumber, '%'))))
  ORDER BY o.IdCargoOrder DESC;
END //
DELIMITER ;
-- Pickups of release events (Pag_CarrierRelease, Pag_PickupConfirmation): when an event was finally authorized (only
-- then its carrier is chosen), the company's default carrier, the events a pickup request groups and each pickup's
-- confirmation (date, packages and package type confirmed; IdPreBLPackage is the event or cargo release line picked up)
ALTER TABLE ST_ReleaseDetail ADD COLUMN IF NOT EXISTS FinalAuthorizationDate DATETIME NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS DefaultCarrier INT NULL;
CREATE TABLE IF NOT EXISTS ST_PickupRequestDetail (
  IdPickupRequest INT NOT NULL,
  IdReleaseDetail INT NOT NULL DEFAULT 0,
  IdCargoReleaseDetail INT NOT NULL DEFAULT 0,
  PRIMARY KEY (IdPickupRequest, IdReleaseDetail, IdCargoReleaseDetail)
);
CREATE TABLE IF NOT EXISTS ST_PickupConfirmation (
  IdPickupConfirmation INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdPickupRequest INT NOT NULL,
  IdPreBLPackage INT NOT NULL,
  TypeEvent CHAR(1) NOT NULL DEFAULT 'R',
  PickupConfirmationDate DATETIME NULL,
  ConfirmedQty INT NOT NULL DEFAULT 0,
  IdPackTypeConfirmed INT NOT NULL DEFAULT -1,
  Date DATETIME NOT NULL,
  Login VARCHAR(50) NULL
);
-- Two authorized release events (of module 08's releases REL-9001 and REL-9002) waiting for a carrier, confirmed as made
-- (their confirmed date and quantity, which Pag_AddRelease shows; the column is 08-orders.sql's)
INSERT IGNORE INTO ST_ReleaseDetail (IdReleaseDetail, IdRelease, IdReleaseDetailP, Item, Date, Quantity, Firm, Status, CreatedBy, FinalAuthorizationDate,
  ConfirmedDate, ConfirmedQuantity) VALUES
  (9001, 9001, -1, 1, '2026-12-20 09:00:00', 100, 1, 'A', 'admin', '2026-12-10 12:00:00', '2026-12-20 09:00:00', 100),
  (9002, 9002, -1, 1, '2026-12-21 09:00:00', 250, 1, 'A', 'admin', '2026-12-10 12:00:00', '2026-12-21 09:00:00', 250);
-- Two events of the same releases whose carrier's pickup was requested (pickup requests 9101, 9102), to confirm on
-- Pag_PickupConfirmation
INSERT IGNORE INTO ST_ReleaseDetail (IdReleaseDetail, IdRelease, IdReleaseDetailP, Item, Date, Quantity, Firm, Status, CreatedBy, FinalAuthorizationDate, IdCarrier,
  ConfirmedDate, ConfirmedQuantity) VALUES
  (9003, 9001, -1, 2, '2026-12-22 09:00:00', 80, 1, 'A', 'admin', '2026-12-10 12:00:00', 9101, '2026-12-22 09:00:00', 80),
  (9004, 9002, -1, 2, '2026-12-23 09:00:00', 120, 1, 'A', 'admin', '2026-12-10 12:00:00', 9101, '2026-12-23 09:00:00', 120);
INSERT IGNORE INTO ST_PickupRequestDetail (IdPickupRequest, IdReleaseDetail, IdCargoReleaseDetail) VALUES (9101, 9003, 0), (9102, 9004, 0);
-- ==== ht: the closed purchase order OC-2701's purchase invoices (module 27's order, its lines' parts) awaiting a carrier
-- on Pag_CarrierRelease's closed orders (Factura.IdTransportista, NULL: none yet), received at the company's plant MTY01
INSERT IGNORE INTO Factura (IdFactura, NumeroFactura, IdCompania, IdMoneda, Estatus, FechaFactura, Tipo, Compra, Activo, IdProveedor, IndicadorEstado, IdOrden,
  IdUbicacionProveedor, IdUbicacionCliente, IdUbicacionCompania) VALUES
  (16011, 'FAC-16011', 1, 1902, 1, '2025-06-20', 'F', 1, 1, 9001, 'O', 2701, 9001, 1, 1),
  (16012, 'FAC-16012', 1, 1902, 1, '2025-06-27', 'F', 1, 1, 9001, 'O', 2701, 9001, 1, 1);
INSERT IGNORE INTO FacturaDetalle (IdDetalleFactura, IdFactura, Item, IdParte, CantidadUMC, IdUMC, PrecioUnitario, Importe, Total) VALUES
  (16011, 16011, 1, 9001, 200, 70703, 12.5, 2500, 2500), (16012, 16011, 2, 9002, 1000, 70703, 0.75, 750, 750),
  (16013, 16012, 1, 9001, 200, 70703, 12.5, 2500, 2500);
-- clsNotificaciones.ConsultarDatosNotificacionCargoRelease (CargoReleaseBLL.EnviarNotificacion: Pag_AddCargoRelease's send
-- notification, authorize and cancel): the cargo release with the user who acts (URG_) and its lines
DELIMITER //
CREATE OR REPLACE PROCEDURE GT_ConsultarDatosNotificacionCargoRelease(IN id INT, IN login VARCHAR(50), IN culture VARCHAR(10))
BEGIN
  SELECT c.IdCargoRelease, c.Number AS Numero, c.Date AS Fecha, c.PRONumber, c.TrackingNumber, c.Driver, c.Remarks,
         u.Login AS URG_Login, u.Email AS URG_Email, u.IdiomaNotificacion AS URG_IdiomaNotificacion
  FROM CargoRelease c LEFT JOIN GT_USERS u ON u.Login = login
  WHERE c.IdCargoRelease = id;
  SELECT d.IdCargoRelease, d.Item, d.EquipmentNumber, d.Description, d.RequiredQuantity, d.ShippedQuantity, d.MissingQuantity, d.Remarks
  FROM CargoReleaseDetail d WHERE d.IdCargoRelease = id ORDER BY d.Item;
END //
-- clsNotificaciones.ConsultarDatosNotificacionCargoReleasePickUpNotification (the cargo release pickup notice of
-- Pag_CarrierRelease, Pag_SaleCarrierSelection and SupplyTrackGeneratePickupRequest): the cargo release of the line given
-- (id: its IdCargoReleaseDetail) with the user who acts (URG_), and that line
CREATE OR REPLACE PROCEDURE GT_ConsultarDatosNotificacionCargoReleasePickUpNotification(IN id INT, IN login VARCHAR(50), IN culture VARCHAR(10))
BEGIN
  SELECT c.IdCargoRelease, c.Number AS Numero, c.Date AS Fecha, c.PRONumber, c.TrackingNumber, c.Driver, c.Remarks,
         u.Login AS URG_Login, u.Email AS URG_Email, u.IdiomaNotificacion AS URG_IdiomaNotificacion
  FROM CargoReleaseDetail d JOIN CargoRelease c ON c.IdCargoRelease = d.IdCargoRelease LEFT JOIN GT_USERS u ON u.Login = login
  WHERE d.IdCargoReleaseDetail = id;
  SELECT d.IdCargoRelease, d.Item, d.EquipmentNumber, d.Description, d.RequiredQuantity, d.ShippedQuantity, d.MissingQuantity, d.Remarks
  FROM CargoReleaseDetail d WHERE d.IdCargoReleaseDetail = id;
END //
-- clsNotificaciones.ConsultarDestinatariosCargoRelease: who the cargo release's notification goes to: the user who acts,
-- when the company's notification settings name recipients for it (actores: their actors, comma separated)
CREATE OR REPLACE PROCEDURE GT_ConsultarDestinatariosCargoRelease(IN id INT, IN actores VARCHAR(500), IN login VARCHAR(50),
  IN idCompany INT)
BEGIN
  SELECT u.Email, COALESCE(u.IdiomaNotificacion, 'es') AS IdiomaNotificacion
  FROM GT_USERS u
  WHERE u.Login = login AND u.Email IS NOT NULL AND REPLACE(COALESCE(actores, ''), ',', '') <> ''
    AND EXISTS (SELECT 1 FROM CargoRelease c WHERE c.IdCargoRelease = id AND (idCompany IS NULL OR idCompany <= 0 OR c.IdCompany = idCompany))
    AND (idCompany IS NULL OR idCompany <= 0 OR EXISTS (SELECT 1 FROM GT_USUARIOSXENTIDADES ue WHERE ue.Login = u.Login AND ue.IdEntidad = idCompany));
END //
-- clsCargoRelease.ConsultarDatosImpresionCargoRelase (ImpresionDocumentos?Tipo=CR, AttachedFileBLL.GetCargoRelease): the
-- cargo release's print-out: its header with the location it leaves from, its carrier, entry number, destinations,
-- containers and status (in the culture's language), and its lines with their part and supplier
CREATE OR REPLACE PROCEDURE ST_ConsultarDatosImpresionCargoRelease(IN IdCargoRelease INT, IN Culture VARCHAR(10))
BEGIN
  SELECT c.IdCargoRelease, c.Number, c.Date, c.PRONumber, c.TrackingNumber, c.Driver, c.DriverLicense, c.Weight, c.Bundles,
         c.Remarks, c.Login, u.NumeroUbicacion, u.Descripcion AS Ubicacion, u.Domicilio, t.RazonSocial AS Carrier, c.EntryNumber,
         (SELECT GROUP_CONCAT(l.Descripcion ORDER BY l.Descripcion SEPARATOR ', ') FROM RelCargoReleaseDestination r
          JOIN GT_UBICACIONES l ON l.IdUbicacion = r.IdDestinationLocation WHERE r.IdCargoRelease = c.IdCargoRelease) AS Destination,
         (SELECT GROUP_CONCAT(k.Container ORDER BY k.IdContainer SEPARATOR ', ') FROM ST_Container k
          WHERE k.IdCargoRelease = c.IdCargoRelease AND k.Active = 1) AS Container,
         CASE c.DocumentStatus WHEN 'O' THEN IF(Culture LIKE 'en%', 'Open', 'Abierto') WHEN 'F' THEN IF(Culture LIKE 'en%', 'Closed', 'Cerrado')
           ELSE c.DocumentStatus END AS Status
  FROM CargoRelease c LEFT JOIN GT_UBICACIONES u ON u.IdUbicacion = c.IdLocation LEFT JOIN GT_ENTIDADES t ON t.IdEntidad = c.IdTransportSupplier
  WHERE c.IdCargoRelease = IdCargoRelease;
  SELECT d.IdCargoRelease, d.Item, d.EquipmentNumber, d.Description, d.RequiredQuantity, d.ShippedQuantity, d.MissingQuantity, d.Remarks,
         p.NumeroParteCompania AS PartNumber, s.RazonSocial AS Supplier
  FROM CargoReleaseDetail d LEFT JOIN Parte p ON p.IdParte = IF(d.IdPart > 0, d.IdPart, d.IdModel) LEFT JOIN GT_ENTIDADES s ON s.IdEntidad = d.IdSupplier
  WHERE d.IdCargoRelease = IdCargoRelease ORDER BY d.Item;
END //
-- clsCargoRelease.DeterminaCargoReleaseCrossDocking (the transport document made from cargo releases): 1 when any of the
-- cargo releases (ids, comma separated) ships packing list lines straight on (cross dock), 0 otherwise
CREATE OR REPLACE PROCEDURE ST_DeterminaCargoReleaseCrossDocking(IN IdsCargoRelease VARCHAR(1000))
BEGIN
  SELECT EXISTS (SELECT 1 FROM CargoReleaseDetail d
                 WHERE FIND_IN_SET(d.IdCargoRelease, REPLACE(IdsCargoRelease, ' ', '')) AND d.IdPackingListDetail > 0);
END //
DELIMITER ;
-- An import shipment (arrived by land) with a port entry whose two lines (on one trailer, of invoice FAC-9001) no cargo order carries yet (office PLANTA01)
-- (Pag_CargoOrder's port entry lines to add; the order then shows the shipment's carrier and its close reads the trailer);
-- its office, customs broker and first leg, as a shipment saved on Pag_Shipment has (whose merchandise 'Gestión entrada' opens the port entry)
INSERT IGNORE INTO ST_ShipmentTrafico (IdShipmentTrafico, TrackingNumber, IdCompany, IdOfficeLocation, IdCustomsBroker, OperationType, CreatedDate) VALUES
  (1601, 'TR-1601', 1, 9003, 9103, 'I', '2026-12-01 09:00');
INSERT IGNORE INTO ST_ShipmentTraficoPEPO (IdShipmentTraficoPEPO, IdShipmentTrafico, CarrierName, IdShipmentTransportType, Linea1) VALUES
  (1601, 1601, 'Transportes del Norte', 1, 'Transportes del Norte');
INSERT IGNORE INTO ST_ShipmentTraficoPOPD (IdShipmentTraficoPOPD, IdShipmentTrafico, IdShipmentTransportType, Linea1) VALUES
  (1601, 1601, 1, 'Transportes del Norte');
INSERT IGNORE INTO ST_ShipmentEquipment (IdShipmentEquipment, IdShipmentTrafico, EquipmentNumber, IdEquipmentType) VALUES
  (1601, 1601, 'TRLR1601', 1);
INSERT IGNORE INTO ST_PortEntry (IdPortEntry, IdCompany, IdShipmentTrafico, Number, Reference, ArrivalDate, IdReceivedBy) VALUES
  (1601, 1, 1601, 'PE-1601', 'REF-1601', '2026-12-02 10:00', 'admin');
INSERT IGNORE INTO ST_InvoiceXShipmentTrafico (IdInvoiceXShipmentTrafico, IdShipmentTrafico, IdInvoice, OrderNumber) VALUES (1601, 1601, 9001, 'PO-1001');
INSERT IGNORE INTO ST_InvoiceMerchandiseTrafico (IdInvoiceMerchandiseTrafico, IdShipmentTrafico, IdInvoiceXShipmentTrafico, IdShipmentEquipment) VALUES (1601, 1601, 1601, 1601);
INSERT IGNORE INTO ST_PortEntryDetail (IdPortEntryDetail, IdPortEntry, Item, OriginalItem, IdPackingType, Quantity, GrossWeightKg,
  IdShipmentEquipment, IdInvoiceMerchandiseTrafico) VALUES (1601, 1601, 1, 1, 2702, 3, 450, 1601, 1601), (1602, 1601, 2, 2, 2701, 5, 120, 1601, 1601);
-- A purchase invoice made of a cargo release's lines (Pag_AddPurchaseInvoice?IdCargoRelease=16901&IdProveedor=9001&IdCliente=1
-- &IdCompania=1, FacturaCompraBLL.GetInvoiceDetail): a packing list line knows its purchase order line, a
-- release line its unit; CR-16901 releases 10 of part 901 received (REC-9001) on such a line of PL-9001 (OC-54300's line),
-- cross-docking the equipment PL-9001 to the customer's plant CLN01 (1201: BL-13002's cross-docking, 14-transport.sql),
-- which the invoice saved bills and takes as its line (CargoReleaseDAL.LinkInvoicesToCargoRelease); the packing list line
-- carries the invoice line that bills that order line (AN-54300's, 28-events.sql), which the close of REC-9001 reads
-- (Pag_WMSReception); its reception line's relation is in 27-services.sql, beside its table
ALTER TABLE ST_PackingListDetail ADD COLUMN IF NOT EXISTS IdOrderDetail INT NULL;
ALTER TABLE CargoReleaseDetail ADD COLUMN IF NOT EXISTS IdCUM INT NULL;
INSERT IGNORE INTO ST_PackingListDetail (IdPackingListDetail, IdPackingList, IdDetalleFactura, IdPart, Quantity, IdOrderDetail) VALUES (16901, 9001, 54300, 901, 10, 54300);
INSERT IGNORE INTO ReceptionDetail (IdReceptionDetail, IdReception, IdPackingListDetail, QuantityCUM, Difference, QuantityWithoutStorage) VALUES
  (16901, 9001, 16901, 10, 0, 10);
INSERT IGNORE INTO CargoRelease (IdCargoRelease, IdCompany, Number, Date, IdLocation, Login, TrackingNumber, TipoOperacion, DocumentStatus) VALUES
  (16901, 1, 'CR-16901', '2026-12-10', 9003, 'admin', 'BL-16901', '1', 'O');
INSERT IGNORE INTO CargoReleaseDetail (IdCargoReleaseDetail, IdCargoRelease, Item, IdPart, IdSupplier, IdPackingListDetail, IdPackingList,
  IdDestinationLocation, IdCUM, EquipmentNumber, Description, RequiredQuantity, ShippedQuantity, Status) VALUES
  (16901, 16901, 1, 901, 9001, 16901, 9001, 1201, 102, 'CAJA-16901', 'Parte 901 de PL-9001', 10, 10, 'A');
-- The pickup request notice and its cancellation (report 48 of Recursos/xmlReportes.xml, Reportes.LoadReport; its
-- print: ImpresionDocumentos Tipo=PR), run with the company, the language and then, as each caller hands them (each
-- NULL or '' when not given): SupplyTrackGeneratePickupRequest and the print the pickup request (P3); Pag_CarrierRelease
-- the carrier (P3), days ahead (P4) and the release event (P5), the cargo release line (P6) or the closed order's
-- invoice (P8); Pag_EventManagement the days ahead (P4, events due by then) and the release event or cargo release line.
-- Its rows: the pickup request's events (ST_PickupRequestDetail), else the release event's (with the last pickup request
-- that holds it and its release's part), the cargo release line's or the invoice's lines (their description in the
-- language given), with the carrier (P3's, else the event's or the request's) and the supplier
DELIMITER //
CREATE OR REPLACE PROCEDURE ST_CarrierAndTrafficNotification(IN Param1 INT, IN Param2 VARCHAR(10), IN P3 VARCHAR(20), IN P4 VARCHAR(20),
  IN P5 VARCHAR(20), IN P6 VARCHAR(20), IN P7 VARCHAR(20), IN P8 VARCHAR(20))
BEGIN
  IF COALESCE(P5, '') = '' AND COALESCE(P6, '') = '' AND COALESCE(P8, '') = '' THEN
    SELECT p.IdPickupRequest, p.Date AS RequestDate, p.SpecialInstructions, c.RazonSocial AS Carrier, s.RazonSocial AS Supplier,
           r.Number AS ReleaseNumber, d.Item, d.Date AS EventDate, d.Quantity, cr.Number AS CargoReleaseNumber, cd.Description,
           cd.RequiredQuantity, NULL AS InvoiceNumber
    FROM ST_PickupRequest p
      JOIN ST_PickupRequestDetail q ON q.IdPickupRequest = p.IdPickupRequest
      LEFT JOIN ST_ReleaseDetail d ON d.IdReleaseDetail = q.IdReleaseDetail
      LEFT JOIN ST_Release r ON r.IdRelease = d.IdRelease
      LEFT JOIN CargoReleaseDetail cd ON cd.IdCargoReleaseDetail = q.IdCargoReleaseDetail
      LEFT JOIN CargoRelease cr ON cr.IdCargoRelease = cd.IdCargoRelease
      LEFT JOIN GT_ENTIDADES c ON c.IdEntidad = p.IdCarrier
      LEFT JOIN GT_ENTIDADES s ON s.IdEntidad = p.IdSupplier
    WHERE p.IdCompany = Param1 AND p.Active = 1 AND p.IdPickupRequest = P3
    ORDER BY q.IdReleaseDetail, q.IdCargoReleaseDetail;
  ELSEIF COALESCE(P5, '') <> '' THEN
    SELECT q.IdPickupRequest, q.Date AS RequestDate, q.SpecialInstructions, c.RazonSocial AS Carrier, s.RazonSocial AS Supplier,
           r.Number AS ReleaseNumber, d.Item, d.Date AS EventDate, d.Quantity, NULL AS CargoReleaseNumber,
           IF(Param2 LIKE 'en%', COALESCE(NULLIF(pa.DescParteIngles, ''), pa.DescParte), pa.DescParte) AS Description,
           NULL AS RequiredQuantity, NULL AS InvoiceNumber
    FROM ST_ReleaseDetail d
      JOIN ST_Release r ON r.IdRelease = d.IdRelease
      LEFT JOIN ST_PickupRequest q ON q.IdPickupRequest = (SELECT MAX(x.IdPickupRequest) FROM ST_PickupRequestDetail xd
        JOIN ST_PickupRequest x ON x.IdPickupRequest = xd.IdPickupRequest WHERE xd.IdReleaseDetail = d.IdReleaseDetail AND x.Active = 1)
      LEFT JOIN GT_ENTIDADES c ON c.IdEntidad = COALESCE(NULLIF(P3, ''), d.IdCarrier, q.IdCarrier)
      LEFT JOIN GT_UBICACIONES us ON us.IdUbicacion = r.IdSupplierLocation
      LEFT JOIN GT_ENTIDADES s ON s.IdEntidad = COALESCE(q.IdSupplier, us.IdEntidad)
      LEFT JOIN ST_PartesXOrdenCompra od ON od.IdPartesXOrdenCompra = r.IdOrderDetail LEFT JOIN Parte pa ON pa.IdParte = od.IdParte
    WHERE r.IdCompany = Param1 AND d.IdReleaseDetail = P5
      AND (COALESCE(P4, '') IN ('', '0') OR d.Date < DATE_ADD(CURDATE(), INTERVAL P4 + 1 DAY));
  ELSEIF COALESCE(P6, '') <> '' THEN
    SELECT NULL AS IdPickupRequest, NULL AS RequestDate, NULL AS SpecialInstructions, c.RazonSocial AS Carrier, s.RazonSocial AS Supplier,
           NULL AS ReleaseNumber, cd.Item, cr.Date AS EventDate, cd.ShippedQuantity AS Quantity, cr.Number AS CargoReleaseNumber,
           cd.Description, cd.RequiredQuantity, NULL AS InvoiceNumber
    FROM CargoReleaseDetail cd
      JOIN CargoRelease cr ON cr.IdCargoRelease = cd.IdCargoRelease
      LEFT JOIN GT_ENTIDADES c ON c.IdEntidad = NULLIF(P3, '')
      LEFT JOIN GT_ENTIDADES s ON s.IdEntidad = cd.IdSupplier
    WHERE cr.IdCompany = Param1 AND cd.IdCargoReleaseDetail = P6;
  ELSE
    SELECT NULL AS IdPickupRequest, f.FechaFactura AS RequestDate, NULL AS SpecialInstructions, c.RazonSocial AS Carrier,
           s.RazonSocial AS Supplier, NULL AS ReleaseNumber, fd.Item, NULL AS EventDate, fd.CantidadUMC AS Quantity,
           NULL AS CargoReleaseNumber,
           CASE WHEN Param2 LIKE 'en%' THEN COALESCE(NULLIF(fd.DescripcionEN, ''), NULLIF(pa.DescParteIngles, ''), fd.Descripcion, pa.DescParte)
                ELSE COALESCE(fd.Descripcion, pa.DescParte) END AS Description, fd.CantidadUMC AS RequiredQuantity,
           f.NumeroFactura AS InvoiceNumber
    FROM Factura f
      JOIN FacturaDetalle fd ON fd.IdFactura = f.IdFactura
      LEFT JOIN Parte pa ON pa.IdParte = fd.IdParte
      LEFT JOIN GT_ENTIDADES c ON c.IdEntidad = COALESCE(NULLIF(P3, ''), f.IdTransportista)
      LEFT JOIN GT_ENTIDADES s ON s.IdEntidad = f.IdProveedor
    WHERE f.IdCompania = Param1 AND f.IdFactura = P8
    ORDER BY fd.Item;
  END IF;
END //
DELIMITER ;
-- Whom a pickup request is sent to (SendPickUpRequest): the users of its carrier (9101's dispatcher; 9003's, who is sent the
-- cancellation when a closed order's invoice is moved from 9003 to another carrier) and the company's users of the TRANSIT group
-- (UserProfile.TRANSIT)
INSERT IGNORE INTO GT_USERS (Login, UserName, Email, IdiomaNotificacion, Active) VALUES
  ('despacho9101', 'Despacho Logística Global', 'despacho9101@127.0.0.1', 'es', 1),
  ('transito1', 'Tráfico en tránsito', 'transito1@127.0.0.1', 'en', 1),
  ('despacho9003', 'Despacho Transportes Rápidos', 'despacho9003@127.0.0.1', 'es', 1);
INSERT IGNORE INTO GT_USUARIOSXENTIDADES (Login, IdEntidad) VALUES ('despacho9101', 9101), ('transito1', 1), ('despacho9003', 9003);
INSERT IGNORE INTO GT_GROUPS (IdGroup, Nombre, Descripcion, Name, Description, Code) VALUES
  (1601, 'Tránsito', 'Usuarios de tráfico en tránsito', 'Transit', 'Transit traffic users', 'TRANSIT');
INSERT IGNORE INTO GT_USERSXGROUPS (Login, IdGroup) VALUES ('transito1', 1601);
-- and the company's traffic users (UserProfile.Traffic: Pag_CarrierRelease's and Pag_SaleCarrierSelection's traffic notices)
INSERT IGNORE INTO GT_GROUPS (IdGroup, Nombre, Descripcion, Name, Description, Code) VALUES
  (1602, 'Tráfico', 'Usuarios de tráfico', 'Traffic', 'Traffic users', 'Traffic');
INSERT IGNORE INTO GT_USERSXGROUPS (Login, IdGroup) VALUES ('mperez', 1602);
-- the package identifiers (the root of each package taken) a cargo release line carries (RelCargoReleaseDetailPackageIdentifierDAL:
-- Pop_SearchMerchandizeCargoRelease's Add, the CargoRelease service; Pag_AddCargoRelease's deletes)
CREATE TABLE IF NOT EXISTS ST_RelCargoReleaseDetailPackageIdentifier (
  IdRelCargoReleaseDetailPackageIdentifier INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCargoReleaseDetail INT NOT NULL,
  IdPackageIdentifier INT NOT NULL,
  KEY IX_RelCargoReleaseDetailPackageIdentifier (IdPackageIdentifier)
);
-- An SCM invoice of the carrier TRANS001 (9003) whose handling line bills the cargo release CR-9002 (document kind 8), so
-- Pag_AddCargoRelease shows its SCM invoice button, whose list opens the invoice (SelectSCMInvoice); with its customer (the
-- company), destination, incoterm, currency factor and who made it, which approving or rejecting it (Pag_CarrierInvoiceApproval) checks
INSERT IGNORE INTO Factura (IdFactura, NumeroFactura, IdCompania, Compra, IdMoneda, Estatus, Tipo, Serie, FechaFactura, IdProveedor,
  IdUbicacionProveedor, IdUbicacionCliente, IndicadorEstado, Activo, ExtraCharges, ValorServicios, Total, EmisorIdPais, ReceptorIdPais,
  IdCliente, IdEntidadDestino, IdUbicacion, IdIncoterm, FactorMoneda, Login) VALUES
  (16021, 'SCM-16021', 1, 1, 1902, 0, 'S', 'A', '2026-12-05', 9003, 1101, 1, 'O', 1, 0, 800.00, 928.00, 193, 193, 1, 1, 1, 1201, 1, 'admin');
INSERT IGNORE INTO InvoiceServiceDetail (IdInvoiceServiceDetail, IdInvoice, Item, IdService, IdAnnex, IdCurrency, Quantity, UnitaryPrice,
  Amount, Tax, Total, TotalServiceCurrency, ExchangeRate, CurrencyConversion, Comments) VALUES
  (16021, 16021, 10, 1101, 10301, 1902, 1, 800.00, 800.00, 128.00, 928.00, 928.00, 1, 1, 'Maniobras CR-9002');
INSERT IGNORE INTO ST_TaxXInvoiceDetail (IdTaxXInvoiceDetail, IdTax, IdFacturaDetalleServicio, Importe) VALUES (16021, 1, 16021, 128.00);
INSERT IGNORE INTO RelFacturaDetalleServicioDocumento (IdRelFacturaDetalleServicioDocumento, IdDetalleServicio, IdTipoDocumento, IdDocumento,
  IdCargoRelease, ValorEstimado, Module, Login) VALUES (16021, 16021, 8, 9002, 9002, 800.00, 'SCM', 'admin');
-- The ETA of the two seeded cargo orders (db/seed.sql), by which Pag_SearchCargoOrder's ETA filter finds them
UPDATE CargoOrder SET ETA = '2026-11-22 09:00:00' WHERE IdCargoOrder = 1 AND ETA IS NULL;
UPDATE CargoOrder SET ETA = '2026-11-12 14:00:00' WHERE IdCargoOrder = 2 AND ETA IS NULL;
-- The export invoices EXP-7001 and EXP-7002 that the seeded cargo order CO-0001 carries (its lines name them), sold to
-- Cliente Norte: the customer the cargo order monitor shows for it
INSERT IGNORE INTO Factura (IdFactura, NumeroFactura, IdCompania, IdMoneda, Estatus, FechaFactura, Tipo, Compra, Activo, IdCliente,
  IdUbicacionCliente, IdUbicacionCompania) VALUES
  (16001, 'EXP-7001', 1, 1902, 1, '2026-11-19', 'V', 0, 1, 901, 1201, 1),
  (16002, 'EXP-7002', 1, 1902, 1, '2026-11-24', 'V', 0, 1, 901, 1201, 1);
