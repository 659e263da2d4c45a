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
