-- Module 02 (home, dashboards, content and help): the menu's pages and the rights its pages check (GT_OBJECTS, granted
-- to the seeded administrator's group 1), the help entries the Manual web service's stand-in answers with, the
-- transport operations the transport dashboards add up and the inventory the inventory dashboard shows. Re-runnable.
--
-- Rights the pages check: Pag_InventoryDashboard 1166, Pag_Dashboard 1787 (seed.sql; the sign-in only opens the
-- dashboard for a user with a ConfigurationDashboard row, so the administrator still lands on Bienvenida). The pages
-- that check none get ids of module 02 (10201-10210).
INSERT IGNORE INTO GT_OBJECTS (IdObject, IdObjectP, Type, Nombre, Name, Url) VALUES
  (1166, NULL, 'P', 'Tablero de inventario', 'Inventory dashboard', '/WEB/Forms/Pag_InventoryDashboard.aspx'),
  (10201, NULL, 'P', 'Acerca de', 'About', '/Forms/AcercaDe.aspx'),
  (10202, NULL, 'P', 'Análisis de transportistas', 'Carrier analysis', '/WEB/Forms/Pag_CarrierAnalysisDashboard.aspx'),
  (10203, NULL, 'P', 'Desempeño de transportistas', 'Carrier performance', '/WEB/Forms/Pag_CarrierPerformanceDashboard.aspx'),
  (10204, NULL, 'P', 'Editar contenido', 'Edit content', '/WEB/Forms/Pag_EditContent.aspx'),
  (10205, NULL, 'P', 'Administrar contenido', 'Content administration', '/WEB/Forms/Pag_GeneralContentAdmin.aspx'),
  (10206, NULL, 'P', 'Transporte global', 'Global transportation', '/WEB/Forms/Pag_GlobalTransportationDashboard.aspx'),
  (10207, NULL, 'P', 'Videos de ayuda', 'Help videos', '/WEB/Forms/Pag_HelpVideosIndex.aspx'),
  (10208, NULL, 'P', 'Análisis de transporte por ubicación', 'Transport location analysis', '/WEB/Forms/Pag_TransportLocationAnalysisDashboard.aspx'),
  (10209, NULL, 'P', 'Índice del manual de usuario', 'User manual index', '/WEB/Forms/Pag_UserManualIndex.aspx'),
  (10210, NULL, 'P', 'Manuales de usuario', 'User manuals', '/WEB/Forms/Pag_UserManuals.aspx');
INSERT IGNORE INTO GT_OBJECTSXGROUPS (IdGroup, IdObject) VALUES
  (1, 1166), (1, 1787), (1, 10201), (1, 10202), (1, 10203), (1, 10204), (1, 10205), (1, 10206), (1, 10207), (1, 10208),
  (1, 10209), (1, 10210);

-- The help entries (the e-learning Manual service: selectChildEntries / selectManualEntries). A parent entry groups
-- its children; a child shows to the users with the right IdObject (NULL: every user); FilePath is a manual's file,
-- VideoPath a help video.
CREATE TABLE IF NOT EXISTS UserManualEntries (
  IdUserManualEntry INT NOT NULL PRIMARY KEY,
  IdUserManualEntryP INT NULL,
  IdObject INT NULL,
  Culture VARCHAR(10) NOT NULL,
  Version VARCHAR(20) NULL,
  Name VARCHAR(200) NOT NULL,
  FilePath VARCHAR(300) NULL,
  PagePath VARCHAR(300) NULL,
  VideoPath VARCHAR(300) NULL
);
INSERT IGNORE INTO UserManualEntries (IdUserManualEntry, IdUserManualEntryP, IdObject, Culture, Version, Name, FilePath, PagePath, VideoPath) VALUES
  (1, NULL, NULL, 'es-MX', NULL, 'Inicio', NULL, NULL, NULL),
  (2, NULL, NULL, 'es-MX', NULL, 'Contenido', NULL, NULL, NULL),
  (3, 1, 1, 'es-MX', NULL, 'Manual de usuario básico', '/WEB/Forms/Pop_ViewManual.aspx?IdManual=1', '/Formas/Bienvenida.aspx', NULL),
  (4, 2, 10204, 'es-MX', NULL, 'Editar el contenido de la bienvenida', '/WEB/Forms/Pop_ViewManual.aspx?IdManual=1', '/WEB/Forms/Pag_EditContent.aspx', NULL),
  (5, 1, 1, 'es-MX', NULL, 'Video: la página de bienvenida', NULL, '/Formas/Bienvenida.aspx', '/Docs/Videos/Bienvenida.mp4'),
  (6, 2, 10204, 'es-MX', NULL, 'Video: editar un contenido', NULL, '/WEB/Forms/Pag_EditContent.aspx', '/Docs/Videos/EditContent.mp4'),
  (11, NULL, NULL, 'en-US', NULL, 'Start', NULL, NULL, NULL),
  (12, NULL, NULL, 'en-US', NULL, 'Content', NULL, NULL, NULL),
  (13, 11, 1, 'en-US', NULL, 'Basic user manual', '/WEB/Forms/Pop_ViewManual.aspx?IdManual=1', '/Formas/Bienvenida.aspx', NULL),
  (14, 12, 10204, 'en-US', NULL, 'Edit the welcome content', '/WEB/Forms/Pop_ViewManual.aspx?IdManual=1', '/WEB/Forms/Pag_EditContent.aspx', NULL),
  (15, 11, 1, 'en-US', NULL, 'Video: the welcome page', NULL, '/Formas/Bienvenida.aspx', '/Docs/Videos/Bienvenida.mp4'),
  (16, 12, 10204, 'en-US', NULL, 'Video: edit a content', NULL, '/WEB/Forms/Pag_EditContent.aspx', '/Docs/Videos/EditContent.mp4');


-- The types of load (CatTypeOfLoadDAL.SelectTypeOfLoad): the operation types of the transport dashboards.
CREATE TABLE IF NOT EXISTS CatTypeOfLoad (
  IdCatalog INT NOT NULL,
  Culture VARCHAR(10) NOT NULL,
  Name VARCHAR(100) NOT NULL,
  Description VARCHAR(200) NULL,
  TypeOfLoadShort VARCHAR(20) NOT NULL,
  Active TINYINT(1) NOT NULL DEFAULT 1,
  PRIMARY KEY (IdCatalog, Culture)
);
INSERT IGNORE INTO CatTypeOfLoad (IdCatalog, Culture, Name, Description, TypeOfLoadShort) VALUES
  (1, 'es-MX', 'Carga completa', 'Caja seca de 53 pies', 'FTL'),
  (2, 'es-MX', 'Carga consolidada', 'Carga parcial consolidada', 'LTL'),
  (3, 'es-MX', 'Carga expeditada', 'Servicio urgente', 'EXP'),
  (1, 'en-US', 'Full truckload', '53 ft dry van', 'FTL'),
  (2, 'en-US', 'Less than truckload', 'Consolidated partial load', 'LTL'),
  (3, 'en-US', 'Expedited', 'Urgent service', 'EXP');

-- The freight operations the transport dashboards add up (TransportAccumulated, view ST_TransportAccumulated: these rows
-- and the freight of the cargo orders and shipments the program records, 16-cargo.sql): one row an operation of a
-- carrier (an entity of type T) at a location of the company, for a purchase (P, inbound) or a sale (S, outbound), on
-- a route with an equipment and a type of load; EstimatedTotal is the quoted freight, Total the billed one
-- (Total - EstimatedTotal the overcharges); Miles, WeightKg, FuelSurcharge and Late feed the carrier's KPIs.
CREATE TABLE IF NOT EXISTS ST_TransportOperation (
  IdTransportAccumulated INT NOT NULL PRIMARY KEY,
  IdCompany INT NOT NULL,
  Type CHAR(1) NOT NULL,
  IdLocation INT NOT NULL,
  Date DATE NOT NULL,
  IdTransportSupplier INT NOT NULL,
  IdLogisticRoute INT NOT NULL,
  LogisticRouteNumber VARCHAR(50) NOT NULL,
  IdEquipment INT NOT NULL,
  EquipmentName VARCHAR(50) NOT NULL,
  IdOperationType INT NOT NULL,
  EstimatedTotal DECIMAL(18,3) NOT NULL,
  Total DECIMAL(18,3) NOT NULL,
  Miles DECIMAL(18,3) NOT NULL DEFAULT 0,
  WeightKg DECIMAL(18,3) NOT NULL DEFAULT 0,
  FuelSurcharge DECIMAL(18,3) NOT NULL DEFAULT 0,
  Late TINYINT(1) NOT NULL DEFAULT 0
);
-- Operations dated from the first day of the current month back (so that the dashboards' default month and year
-- have figures; a reload dates them again): carriers 902 and 9003, locations 1 (Planta Monterrey) and 2 (Almacén Nuevo Laredo).
INSERT INTO ST_TransportOperation (IdTransportAccumulated, IdCompany, Type, IdLocation, Date, IdTransportSupplier,
  IdLogisticRoute, LogisticRouteNumber, IdEquipment, EquipmentName, IdOperationType, EstimatedTotal, Total, Miles, WeightKg, FuelSurcharge, Late) VALUES
  (1, 1, 'P', 1, DATE_FORMAT(CURDATE(), '%Y-%m-01') + INTERVAL 1 DAY, 902, 1, 'NLD-MTY', 1, 'Caja 53', 1, 18000, 18500, 140, 20000, 900, 0),
  (2, 1, 'P', 1, DATE_FORMAT(CURDATE(), '%Y-%m-01') + INTERVAL 8 DAY, 902, 1, 'NLD-MTY', 2, 'Torton', 2, 9000, 9000, 140, 8000, 450, 1),
  (3, 1, 'S', 1, DATE_FORMAT(CURDATE(), '%Y-%m-01') + INTERVAL 3 DAY, 9003, 2, 'MTY-SLP', 1, 'Caja 53', 1, 25000, 24500, 320, 22000, 1300, 0),
  (4, 1, 'S', 2, DATE_FORMAT(CURDATE(), '%Y-%m-01') + INTERVAL 9 DAY, 9003, 3, 'NLD-LRD', 1, 'Caja 53', 3, 7000, 7600, 10, 15000, 200, 1),
  (5, 1, 'P', 2, DATE_FORMAT(CURDATE(), '%Y-%m-01') + INTERVAL 2 DAY, 902, 3, 'NLD-LRD', 2, 'Torton', 2, 5000, 5200, 10, 6000, 150, 0),
  (6, 1, 'P', 1, DATE_FORMAT(CURDATE(), '%Y-%m-01') - INTERVAL 1 MONTH + INTERVAL 4 DAY, 902, 1, 'NLD-MTY', 1, 'Caja 53', 1, 18000, 19200, 140, 21000, 900, 1),
  (7, 1, 'S', 1, DATE_FORMAT(CURDATE(), '%Y-%m-01') - INTERVAL 1 MONTH + INTERVAL 10 DAY, 9003, 2, 'MTY-SLP', 1, 'Caja 53', 1, 25000, 25000, 320, 23000, 1300, 0),
  (8, 1, 'P', 1, DATE_FORMAT(CURDATE(), '%Y-%m-01') - INTERVAL 2 MONTH + INTERVAL 6 DAY, 902, 1, 'NLD-MTY', 2, 'Torton', 2, 9000, 9400, 140, 7000, 450, 0)
ON DUPLICATE KEY UPDATE Date = VALUES(Date), EstimatedTotal = VALUES(EstimatedTotal), Total = VALUES(Total);

-- The WMS statuses by which the inventory dashboard (InventoryDashboardDAL) shows a location's stock (ST_Inventory).
CREATE TABLE IF NOT EXISTS ST_InventoryStatusWMS (
  IdStatusWMS INT NOT NULL,
  Culture VARCHAR(10) NOT NULL,
  Name VARCHAR(100) NOT NULL,
  PRIMARY KEY (IdStatusWMS, Culture)
);
INSERT IGNORE INTO ST_InventoryStatusWMS (IdStatusWMS, Culture, Name) VALUES
  (1, 'es-MX', 'Disponible'), (2, 'es-MX', 'En inspección'), (3, 'es-MX', 'Reservado'),
  (1, 'en-US', 'Available'), (2, 'en-US', 'In inspection'), (3, 'en-US', 'Reserved');

-- How many shipments Pag_Dashboard's list shows at a time (NumItemsDashboard; its + shows as many more)
INSERT INTO AppSettings ([Key], Value, Description, Type, Category, Active) VALUES
  ('NumItemsDashboard', '10', 'Shipments the dashboard lists at a time', 'int', 'Dashboard', 1)
ON DUPLICATE KEY UPDATE Value = VALUES(Value), Active = 1;
-- ShipmentTraficoBLL.SetFilterDashboard (FiltrosDashboard, Pag_Dashboard's OK): the company's shipments, the newest first
DELIMITER //
CREATE OR REPLACE PROCEDURE SetFilterDashboard(IN IdCompany INT)
BEGIN
  SELECT s.IdShipmentTrafico FROM ST_ShipmentTrafico s WHERE s.IdCompany = IdCompany ORDER BY s.CreatedDate DESC, s.IdShipmentTrafico DESC;
END //
DELIMITER ;
