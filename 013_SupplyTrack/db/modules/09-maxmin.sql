-- Module 09 (max/min and inventory targets): the rights its pages check and the menu's options (GT_OBJECTS, granted to
-- the seeded administrator's group 1), the tables of the max/min configurations (header, chain of locations, contacts,
-- carriers, history), the merchandise requests' history, the inventory by location, the materials' target quantities
-- and the customer inventories, the target inventory report's procedure, and a few rows of what the pages list.
-- Re-runnable.

-- Pages (Type P, the menu's Role) and the rights inside them (Type R). The ids the pages check: Pag_MaxMinConfiguration
-- 1156 (1157 apply, 1158 search), the merchandise requests 1159 (1160 search, 1161 confirm, 1162 authorize, 1163
-- reject; Pag_MaxMinMerchandiseRequestMenu, Pag_SearchMaxMinMerchandiseRequest, Pag_MaxMinConfirmation), 1232 the
-- requests' exceptions, Pag_MaxMinConsole 1164, Pag_TargetInventory 1561 (1562 edit the target quantity),
-- TargetInventoryReport 1566, Pag_CustomerInventorySearch 1791; the pages that check none get ids of module 09
-- (10901-10904).
INSERT IGNORE INTO GT_OBJECTS (IdObject, IdObjectP, Type, Nombre, Name, Url) VALUES
  (1156, NULL, 'P', 'Configuración de máximos y mínimos', 'Max/min configuration', '/WEB/Forms/Pag_MaxMinConfiguration.aspx'),
  (1157, 1156, 'R', 'Guardar configuraciones de máximos y mínimos', 'Apply max/min configurations', NULL),
  (1158, 1156, 'R', 'Buscar configuraciones de máximos y mínimos', 'Search max/min configurations', NULL),
  (10901, NULL, 'P', 'Buscar configuraciones de máximos y mínimos', 'Search max/min configurations', '/WEB/Forms/Pag_SearchMaxMinConfiguration.aspx'),
  (1159, NULL, 'P', 'Solicitudes de mercancía de máximos y mínimos', 'Max/min merchandise requests', '/WEB/Forms/Pag_MaxMinMerchandiseRequestMenu.aspx'),
  (1160, 1159, 'R', 'Buscar solicitudes de mercancía', 'Search merchandise requests', NULL),
  (1161, 1159, 'R', 'Confirmar solicitudes de mercancía', 'Confirm merchandise requests', NULL),
  (1162, 1159, 'R', 'Autorizar solicitudes de mercancía', 'Authorize merchandise requests', NULL),
  (1163, 1159, 'R', 'Rechazar solicitudes de mercancía', 'Reject merchandise requests', NULL),
  (1232, 1159, 'R', 'Excepciones de solicitudes de mercancía', 'Exceptions of merchandise requests', NULL),
  (10902, NULL, 'P', 'Buscar solicitudes de mercancía', 'Search merchandise requests', '/WEB/Forms/Pag_SearchMaxMinMerchandiseRequest.aspx'),
  (1164, NULL, 'P', 'Consola de máximos y mínimos', 'Max min console', '/WEB/Forms/Pag_MaxMinConsole.aspx'),
  (1561, NULL, 'P', 'Inventario objetivo', 'Target inventory', '/WEB/Forms/Pag_TargetInventory.aspx'),
  (1562, 1561, 'R', 'Editar la cantidad objetivo', 'Edit the target quantity', NULL),
  (1566, NULL, 'P', 'Inventario objetivo contra inventario físico', 'Target against physical inventory', '/WEB/Reports/TargetInventoryReport.aspx'),
  (1791, NULL, 'P', 'Buscar inventarios de clientes', 'Search customer inventories', '/WEB/Forms/Pag_CustomerInventorySearch.aspx'),
  (10903, NULL, 'P', 'Inventario de cliente', 'Customer inventory', '/WEB/Forms/Pag_CustomerInventory.aspx'),
  (10904, NULL, 'P', 'Seleccionar evento de máximos y mínimos', 'Select a max/min event', '/WEB/Forms/SelectMaxMinEvent.aspx');
INSERT IGNORE INTO GT_OBJECTSXGROUPS (IdGroup, IdObject) VALUES
  (1, 1156), (1, 1157), (1, 1158), (1, 10901), (1, 1159), (1, 1160), (1, 1161), (1, 1162), (1, 1163), (1, 1232),
  (1, 10902), (1, 1164), (1, 1561), (1, 1562), (1, 1566), (1, 1791), (1, 10903), (1, 10904);

-- A max/min configuration: a supplier's part (IsPartSupplier) or a customer's model, valid from StartDate to EndDate
CREATE TABLE IF NOT EXISTS ST_MaxMinConfig (
  IdMaxMinConfig INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCompany INT NOT NULL,
  IdSupplierCustomer INT NOT NULL,
  IdPartModel INT NOT NULL,
  StartDate DATETIME NOT NULL,
  EndDate DATETIME NULL,
  IsPartSupplier TINYINT(1) NOT NULL DEFAULT 1,
  IdCUM INT NULL
);
-- The chain of locations of a configuration (Position O origin, I intermediate, D final destination): packing lot,
-- lead times (hours), consumption and the inventory levels that raise a merchandise request
CREATE TABLE IF NOT EXISTS ST_RelMaxMinConfigLocation (
  IdRelMaxMinConfigLocation INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdMaxMinConfig INT NOT NULL,
  IdLocation INT NOT NULL,
  AlsoNotify VARCHAR(500) NULL,
  AlsoNotifyLanguage VARCHAR(5) NULL,
  Quantity DECIMAL(18,5) NOT NULL DEFAULT 0,
  IdCUM INT NULL,
  IdPackage INT NULL,
  SupplierCapacity DECIMAL(18,5) NOT NULL DEFAULT 0,
  DedicatedPercentage DECIMAL(18,5) NOT NULL DEFAULT 0,
  LeadTime1 DECIMAL(18,5) NOT NULL DEFAULT 0,
  TransitTime DECIMAL(18,5) NOT NULL DEFAULT 0,
  HandlingTime DECIMAL(18,5) NOT NULL DEFAULT 0,
  TotalLeadTime DECIMAL(18,5) NOT NULL DEFAULT 0,
  MaximumQty DECIMAL(18,5) NOT NULL DEFAULT 0,
  MinimumQty DECIMAL(18,5) NOT NULL DEFAULT 0,
  SafetyQty DECIMAL(18,5) NOT NULL DEFAULT 0,
  MaximumTime DECIMAL(18,5) NOT NULL DEFAULT 0,
  MinimumTime DECIMAL(18,5) NOT NULL DEFAULT 0,
  SafetyTime DECIMAL(18,5) NOT NULL DEFAULT 0,
  IdPreviousLocation INT NULL,
  MinimumConsumptionQty DECIMAL(18,5) NOT NULL DEFAULT 0,
  MaximumConsumptionQty DECIMAL(18,5) NOT NULL DEFAULT 0,
  AverageConsumptionQty DECIMAL(18,5) NOT NULL DEFAULT 0,
  UpdateConsumptionFromRelease TINYINT(1) NOT NULL DEFAULT 0,
  Position CHAR(1) NOT NULL DEFAULT 'D',
  IdLastRelease INT NULL
);
-- The users notified of a location's requests, and its carriers
CREATE TABLE IF NOT EXISTS ST_RelMaxMinConfigContact (
  IdRelMaxMinConfigLocation INT NOT NULL,
  Login VARCHAR(50) NOT NULL,
  Email VARCHAR(100) NULL,
  PRIMARY KEY (IdRelMaxMinConfigLocation, Login)
);
CREATE TABLE IF NOT EXISTS ST_RelMaxMinConfigLocationTransportSupplier (
  IdRelMaxMinConfigLocation INT NOT NULL,
  IdTransportSupplier INT NOT NULL,
  PRIMARY KEY (IdRelMaxMinConfigLocation, IdTransportSupplier)
);
-- The levels a location had (a row each time they change)
CREATE TABLE IF NOT EXISTS ST_RelMaxMinConfigLocationHistory (
  IdRelMaxMinConfigLocationHistory INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdRelMaxMinConfigLocation INT NOT NULL,
  IdMaxMinConfig INT NOT NULL,
  IdLocation INT NOT NULL,
  Quantity DECIMAL(18,5) NOT NULL DEFAULT 0,
  IdCUM INT NULL,
  IdPackage INT NULL,
  SupplierCapacity DECIMAL(18,5) NOT NULL DEFAULT 0,
  DedicatedPercentage DECIMAL(18,5) NOT NULL DEFAULT 0,
  TransitTime DECIMAL(18,5) NOT NULL DEFAULT 0,
  HandlingTime DECIMAL(18,5) NOT NULL DEFAULT 0,
  TotalLeadTime DECIMAL(18,5) NOT NULL DEFAULT 0,
  MaximumQty DECIMAL(18,5) NOT NULL DEFAULT 0,
  MinimumQty DECIMAL(18,5) NOT NULL DEFAULT 0,
  SafetyQty DECIMAL(18,5) NOT NULL DEFAULT 0,
  MaximumTime DECIMAL(18,5) NOT NULL DEFAULT 0,
  MinimumTime DECIMAL(18,5) NOT NULL DEFAULT 0,
  SafetyTime DECIMAL(18,5) NOT NULL DEFAULT 0,
  IdPreviousLocation INT NULL,
  LeadTime1 DECIMAL(18,5) NOT NULL DEFAULT 0,
  MinimumConsumptionQty DECIMAL(18,5) NOT NULL DEFAULT 0,
  MaximumConsumptionQty DECIMAL(18,5) NOT NULL DEFAULT 0,
  AverageConsumptionQty DECIMAL(18,5) NOT NULL DEFAULT 0,
  Date DATETIME NULL
);
-- What happened to each merchandise request (Status N new, C confirmed, A authorized, R rejected) and who did it
CREATE TABLE IF NOT EXISTS ST_MaxMinEventHistory (
  IdMaxMinEventHistory INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdMaxMinEvent INT NOT NULL,
  Date DATETIME NOT NULL,
  Status CHAR(1) NOT NULL,
  Remarks VARCHAR(500) NULL,
  Login VARCHAR(50) NULL
);
-- The shifts of a supplier's location for a part (IdPartesXProveedor: the supplier's part, here its max/min configuration)
CREATE TABLE IF NOT EXISTS ST_RelPartModelSupplierCustomerLocation (
  IdRelPartModelSupplierCustomerLocation INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdPartesXProveedor INT NOT NULL,
  IdUbicacion INT NOT NULL,
  CycleTime DECIMAL(18,5) NOT NULL DEFAULT 0,
  HoursPerShift DECIMAL(18,5) NOT NULL DEFAULT 8,
  ShiftsPerDay DECIMAL(18,5) NOT NULL DEFAULT 3,
  PiecesPerDay DECIMAL(18,5) NOT NULL DEFAULT 0,
  Monday TINYINT(1) NOT NULL DEFAULT 1, Tuesday TINYINT(1) NOT NULL DEFAULT 1, Wednesday TINYINT(1) NOT NULL DEFAULT 1,
  Thursday TINYINT(1) NOT NULL DEFAULT 1, Friday TINYINT(1) NOT NULL DEFAULT 1, Saturday TINYINT(1) NOT NULL DEFAULT 0,
  Sunday TINYINT(1) NOT NULL DEFAULT 0
);
-- Whether a request's carrier is one of its location's carriers (Pag_MaxMinConfirmation)
ALTER TABLE ST_MaxMinEvent ADD COLUMN IF NOT EXISTS TransportSupplierDefault TINYINT(1) NOT NULL DEFAULT 1;
-- The target quantity of each material (MaterialTargetQuantity)
CREATE TABLE IF NOT EXISTS ST_MaterialTargetQuantities (
  IdMaterialTargetQuantity INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdParte INT NOT NULL,
  TargetQuantity DECIMAL(18,5) NOT NULL DEFAULT 0,
  IdProcessingFile INT NULL
);

-- Seed: supplier PROV001 (9001) ships part PN-1001 (9001) from its consignment warehouse (WMS location 9091, managed
-- by admin, who confirms its requests) to Planta Monterrey (9003), and PROV002 (9002) part PN-1002 (9002) from its
-- warehouse (9002); both by carrier TRANS001 (9003). The plant holds 120 and 900 pieces, the first under its minimum
-- (200), so the console shows a request of 380 (maximum 500 - 120). Both parts come in pieces (their units).
UPDATE Parte SET IdUMP = 70703, IdUMC = 70703 WHERE IdParte IN (9001, 9002) AND IdUMP IS NULL;
INSERT IGNORE INTO GT_UBICACIONES (IdUbicacion, IdEntidad, NumeroUbicacion, Descripcion, Domicilio, Ciudad, Estado, CP, YMS, WMS, LocationManager, Activo) VALUES
  (9091, 9001, 'CONSPROV001', 'Almacén de consignación Aceros del Norte', 'Av. Industrial 100', 'Monterrey', 'Nuevo León', '64000', 0, 1, 'admin', 1);
INSERT IGNORE INTO ST_MaxMinConfig (IdMaxMinConfig, IdCompany, IdSupplierCustomer, IdPartModel, StartDate, EndDate, IsPartSupplier) VALUES
  (9001, 1, 9001, 9001, '2026-01-01', NULL, 1),
  (9002, 1, 9002, 9002, '2026-01-01', NULL, 1);
INSERT IGNORE INTO ST_RelMaxMinConfigLocation (IdRelMaxMinConfigLocation, IdMaxMinConfig, IdLocation, Quantity, LeadTime1, TransitTime,
  HandlingTime, TotalLeadTime, MaximumQty, MinimumQty, SafetyQty, IdPreviousLocation, AverageConsumptionQty, Position) VALUES
  (9001, 9001, 9091, 50, 24, 48, 8, 80, 0, 0, 0, NULL, 0, 'O'),
  (9002, 9001, 9003, 50, 0, 0, 0, 80, 500, 200, 50, 9091, 10, 'D'),
  (9003, 9002, 9002, 100, 24, 24, 8, 56, 0, 0, 0, NULL, 0, 'O'),
  (9004, 9002, 9003, 100, 0, 0, 0, 56, 1500, 600, 100, 9002, 20, 'D');
INSERT IGNORE INTO ST_RelMaxMinConfigLocationTransportSupplier (IdRelMaxMinConfigLocation, IdTransportSupplier) VALUES
  (9001, 9003), (9003, 9003);
INSERT IGNORE INTO ST_RelMaxMinConfigContact (IdRelMaxMinConfigLocation, Login, Email) VALUES (9002, 'admin', 'admin@127.0.0.1');
INSERT IGNORE INTO ST_Inventory (IdInventory, IdCompany, IdLocation, IdPart, IdSupplier, Stock, IdRelMaxMinConfigLocation, Date) VALUES
  (9001, 1, 9003, 9001, 9001, 120, 9002, '2026-03-01'),
  (9002, 1, 9003, 9002, 9002, 900, 9004, '2026-03-01');
-- Two new merchandise requests (the first from the configuration above) waiting for their supplier's confirmation
INSERT IGNORE INTO ST_MaxMinEvent (IdMaxMinEvent, IdCompany, IdPartModel, IdSupplierCustomer, IdOriginLocation, IdDestinationLocation,
  Date, DeliveryDate, ShippingDate, RequiredQty, ConfirmedQty, PackingLot, Status, IdTransportSupplier, IdRelMaxMinConfigLocation) VALUES
  (9001, 1, 9001, 9001, 9091, 9003, '2026-03-01', '2026-03-05', '2026-03-05', 380, 0, 50, 'N', 9003, 9001),
  (9002, 1, 9002, 9002, 9002, 9003, '2026-03-02', '2026-03-06', '2026-03-06', 600, 0, 100, 'N', 9003, 9003);
INSERT IGNORE INTO ST_MaxMinEventHistory (IdMaxMinEventHistory, IdMaxMinEvent, Date, Status, Login) VALUES
  (9001, 9001, '2026-03-01', 'N', 'admin'), (9002, 9002, '2026-03-02', 'N', 'admin');
INSERT IGNORE INTO ST_MaterialTargetQuantities (IdMaterialTargetQuantity, IdParte, TargetQuantity) VALUES
  (9001, 9001, 400), (9002, 9002, 1200);
-- Planta Monterrey works Monday to Friday (no holidays kept)
INSERT IGNORE INTO ST_WorkSchedule (IdWorkSchedule, IdLocation, WorkScheduleYear, Sunday, Monday, Tuesday, Wednesday, Thursday, Friday, Saturday) VALUES
  (9001, 9003, 2026, 0, 1, 1, 1, 1, 1, 0);
-- The exceptions of a request whose confirmed quantity is under or over the required one (MaxMinEventBLL.AutomaticAuthorization
-- finds these causes by their English name)
INSERT IGNORE INTO ST_DocumentType (IdDocumentType, Code, Nombre, Name) VALUES (9901, 'MaxMinEvent', 'Evento de máximos y mínimos', 'Max/min event');
INSERT IGNORE INTO ST_Causa (IdCausa, IdDocumentType, Nombre, Name, IsDefault, Activo) VALUES
  (9901, 9901, 'Envío incompleto', 'Under Shipment', 0, 1),
  (9902, 9901, 'Envío excedente', 'Over Shipment', 0, 1);

-- The notices of a request (MaxMinEventBLL.SendNotification: Pag_MaxMinConfirmation's confirmation, authorization,
-- rejection and critical exception, when the company's notification settings of EC name recipients for the action:
-- actores, comma separated): who it goes to (the user who acts) and, second, their notification languages; then the
-- request with its part, supplier, locations and the user it is sent from (User_Email), the lines of
-- MaxMinConfirmationNotification.xslt
DELIMITER //
CREATE OR REPLACE PROCEDURE ST_SelectMaxMinConfirmationRecipients(IN idMaxMinEvent INT, IN actores VARCHAR(500), IN login VARCHAR(50), IN idCompany INT)
BEGIN
  CALL ST_SelectReleaseNotificationRecipients(idMaxMinEvent, actores, login, idCompany, NULL); -- the same recipients as a release's
END //
CREATE OR REPLACE PROCEDURE ST_SelectMaxMinConfirmationNotificationData(IN idMaxMinEvent INT, IN login VARCHAR(50), IN culture VARCHAR(10))
BEGIN
  SELECT e.IdMaxMinEvent, e.Date, e.ShippingDate, e.RequiredQty, e.ConfirmedQty, p.NumeroParteCompania AS PartNumber,
         CASE WHEN culture LIKE 'en%' THEN COALESCE(NULLIF(p.DescParteIngles, ''), p.DescParte) ELSE p.DescParte END AS PartDescription, s.NumeroEntidad AS SupplierNumber, s.RazonSocial AS Supplier,
         o.Descripcion AS Origin, d.Descripcion AS Destination, u.Login AS User_Login, u.UserName AS User_Name, u.Email AS User_Email
  FROM ST_MaxMinEvent e LEFT JOIN Parte p ON p.IdParte = e.IdPartModel LEFT JOIN GT_ENTIDADES s ON s.IdEntidad = e.IdSupplierCustomer
       LEFT JOIN GT_UBICACIONES o ON o.IdUbicacion = e.IdOriginLocation LEFT JOIN GT_UBICACIONES d ON d.IdUbicacion = e.IdDestinationLocation
       LEFT JOIN GT_USERS u ON u.Login = login
  WHERE e.IdMaxMinEvent = idMaxMinEvent;
END //
DELIMITER ;

-- Customer inventories: a customer's count of our models on a date (ObjectGuid: the pages' links), its lines and what
-- the sales invoices settled of each line
CREATE TABLE IF NOT EXISTS ST_CustomerInventory (
  IdCustomerInventory INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ObjectGuid CHAR(36) NOT NULL,
  IdCompany INT NOT NULL,
  IdCustomer INT NOT NULL,
  Number VARCHAR(50) NOT NULL,
  IssueDate DATETIME NOT NULL,
  Closed TINYINT(1) NOT NULL DEFAULT 0,
  CreatedBy VARCHAR(50) NULL
);
CREATE TABLE IF NOT EXISTS ST_CustomerInventoryDetail (
  IdCustomerInventoryDetail INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ObjectGuid CHAR(36) NOT NULL,
  IdCustomerInventory INT NOT NULL,
  IdModel INT NOT NULL,
  IdUnit INT NULL,
  Quantity DECIMAL(18,5) NOT NULL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS ST_CustomerInventorySettling (
  IdCustomerInventorySettling INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCustomerInventoryDetail INT NOT NULL,
  IdSalesInvoice INT NULL,
  InvoiceNumber VARCHAR(50) NULL,
  InvoiceDate DATETIME NULL,
  SettledQuantity DECIMAL(18,5) NOT NULL DEFAULT 0
);
-- Cliente Norte (CL901) counted the cabinets GM-1 and GM-2 in two inventories; the first line is half settled
INSERT IGNORE INTO ST_CustomerInventory (IdCustomerInventory, ObjectGuid, IdCompany, IdCustomer, Number, IssueDate, Closed, CreatedBy) VALUES
  (9001, '9b0c2f4e-0901-4c1a-9d01-000000009001', 1, 901, 'INV-CL-9001', '2026-02-27', 0, 'admin'),
  (9002, '9b0c2f4e-0901-4c1a-9d01-000000009002', 1, 901, 'INV-CL-9002', '2026-03-31', 0, 'admin');
INSERT IGNORE INTO ST_CustomerInventoryDetail (IdCustomerInventoryDetail, ObjectGuid, IdCustomerInventory, IdModel, IdUnit, Quantity) VALUES
  (9001, '9b0c2f4e-0902-4c1a-9d01-000000009001', 9001, 903, 102, 40),
  (9002, '9b0c2f4e-0902-4c1a-9d01-000000009002', 9001, 904, 102, 25),
  (9003, '9b0c2f4e-0902-4c1a-9d01-000000009003', 9002, 903, 102, 32);
INSERT IGNORE INTO ST_CustomerInventorySettling (IdCustomerInventorySettling, IdCustomerInventoryDetail, InvoiceNumber, InvoiceDate, SettledQuantity) VALUES
  (9001, 9001, 'FV-9001', '2026-03-10', 20);

-- The physical (unrestricted) stock counted of the seeded materials at Planta Monterrey
INSERT IGNORE INTO InventoryReport (IdInventoryReport, IdCompany, IdUbicacion, IdPart, MaterialNumber, StorageLocation, Quantity, IsTargetInventoryRecord, Year, Month) VALUES
  (9001, 1, 9003, 9001, 'PN-1001', 'ALM01', 350, 0, 2026, 3),
  (9002, 1, 9003, 9002, 'PN-1002', 'ALM01', 1300, 0, 2026, 3);

DELIMITER //
-- TargetInventoryReport (InventoryReportBLL.generateTargetInventoryReport): each material's target quantity against
-- its counted unrestricted stock (InventoryReport) by company location and storage location, with the difference;
-- filters: material (a part of its number), material group (IdGroup), production line, location, storage location and
-- quantity ranges; withTarget / withInventory: only materials with a target / a count
CREATE OR REPLACE PROCEDURE ST_TargetInventoryReport(IN withTarget TINYINT, IN withInventory TINYINT, IN Material VARCHAR(50),
  IN IdGroup INT, IN IdProductionLine INT, IN IdCompanyLocation INT, IN TargetQtyFrom DECIMAL(18,5), IN TargetQtyTo DECIMAL(18,5),
  IN StorageLocation VARCHAR(50), IN UnrestrictedQtyFrom DECIMAL(18,5), IN UnrestrictedQtyTo DECIMAL(18,5), IN Culture VARCHAR(10),
  IN Screen TINYINT)
BEGIN
  SELECT x.MaterialNumber, x.MaterialGroup, x.Line, x.Company, x.StorageLocation, x.MaterialDescription, x.PUM,
         x.TargetQty, x.UnrestrictedQty, x.UnrestrictedQty - x.TargetQty AS Difference, 0 AS ValueUnrestricted, '' AS Currency
  FROM (
    SELECT p.NumeroParteCompania AS MaterialNumber, CASE WHEN Culture LIKE 'en%' THEN COALESCE(NULLIF(p.DescParteIngles, ''), p.DescParte) ELSE p.DescParte END AS MaterialDescription,
           (SELECT MIN(l.Number) FROM PartsByProductionLines pl JOIN Line l ON l.IdLine = pl.IdLine WHERE pl.IdParte = p.IdParte) AS Line,
           COALESCE(u.NumeroUbicacion, '') AS Company, COALESCE(r.StorageLocation, '') AS StorageLocation,
           COALESCE(CASE WHEN Culture LIKE 'en%' THEN COALESCE(um.Name, um.Nombre) ELSE um.Nombre END, '') AS PUM, COALESCE(g.Description, '') AS MaterialGroup,
           COALESCE(t.TargetQuantity, 0) AS TargetQty, COALESCE(r.Quantity, 0) AS UnrestrictedQty, t.IdParte AS HasTarget,
           r.IdInventoryReport AS HasInventory, r.IdUbicacion
    FROM Parte p
    LEFT JOIN ST_MaterialTargetQuantities t ON t.IdParte = p.IdParte
    LEFT JOIN InventoryReport r ON r.IsTargetInventoryRecord = 0 AND (r.IdPart = p.IdParte OR r.IdPart IS NULL AND r.MaterialNumber = p.NumeroParteCompania)
    LEFT JOIN GT_UBICACIONES u ON u.IdUbicacion = r.IdUbicacion
    LEFT JOIN GT_CATALOGOS um ON um.IdCatalogo = p.IdUMP
    LEFT JOIN MaterialGroupLng g ON g.IdMaterial = p.IdGroup AND g.Culture = IF(Culture LIKE 'en%', 'en-US', 'es-MX')
    WHERE p.Activo = 1 AND p.Tipo = 'P'
      AND (Material IS NULL OR p.NumeroParteCompania LIKE CONCAT('%', Material, '%'))
      AND (COALESCE(IdProductionLine, 0) <= 0 OR EXISTS (SELECT 1 FROM PartsByProductionLines pl WHERE pl.IdParte = p.IdParte AND pl.IdLine = IdProductionLine))
      AND (COALESCE(IdGroup, 0) <= 0 OR p.IdGroup = IdGroup)
  ) x
  WHERE (COALESCE(withTarget, 0) = 0 OR x.HasTarget IS NOT NULL)
    AND (COALESCE(withInventory, 0) = 0 OR x.HasInventory IS NOT NULL)
    AND (COALESCE(IdCompanyLocation, 0) <= 0 OR x.IdUbicacion = IdCompanyLocation)
    AND (StorageLocation IS NULL OR x.StorageLocation = StorageLocation)
    AND (TargetQtyFrom IS NULL OR x.TargetQty >= TargetQtyFrom) AND (TargetQtyTo IS NULL OR x.TargetQty <= TargetQtyTo)
    AND (UnrestrictedQtyFrom IS NULL OR x.UnrestrictedQty >= UnrestrictedQtyFrom) AND (UnrestrictedQtyTo IS NULL OR x.UnrestrictedQty <= UnrestrictedQtyTo)
  ORDER BY x.MaterialNumber, x.Company, x.StorageLocation;
END //
DELIMITER ;
