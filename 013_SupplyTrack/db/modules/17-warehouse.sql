-- Module 17 (warehouse and yard, WMS and YMS): the rights its pages check and the menu's options (GT_OBJECTS, granted
-- to the seeded administrator's group 1), the module's own tables and a few rows of what its pages list. Re-runnable.

-- Pages (Type P, the menu's Role) and the rights inside them (Type R). The ids the pages check: WMS receptions 860
-- (859 save, 1274 reject lines, 1475 receive without order, 1474 and 1257 the reverse of a reception: shown, enabled), YMS receptions 1059 (1060, 1061), WMS relocation 1072,
-- warehouse withdrawals 1075 (1076, 1078), WMS locations 1007-1009 (and the +9 of each kind), YMS locations 1004-1006
-- (ObjectRol), the cross-dock report 1471; the pages that check none get ids of module 17 (11701-11704). Not in the
-- menu: UbicacionesAlmacenamientoXUbicacion, a location's popup (IdUbicacion from the locations page), and
-- Pag_WMSConfirmationMobile, reached only with the reception the mobile reception page (not in the source) keeps.
-- Other rights its pages check that show a button or allow a job: Pag_AddYMSLocation 1014, 1015, 1023, 1024, 1032,
-- 1033, 1041, 1042, 1050, 1051; Pag_AddWMSLocation 1017, 1018, 1026, 1027, 1035, 1036, 1044, 1045, 1053, 1054;
-- Pag_WMSReception 1096, 1522; WMSCrossDockReport 1574.
INSERT IGNORE INTO GT_OBJECTS (IdObject, IdObjectP, Type, Nombre, Name, Url) VALUES
  (860, NULL, 'P', 'Recepción de almacén (WMS)', 'Warehouse reception (WMS)', '/WEB/Forms/Pag_WMSReceptionPending.aspx'),
  (859, 860, 'R', 'Guardar recepciones', 'Save receptions', NULL),
  (1274, 860, 'R', 'Rechazar líneas de recepción', 'Reject reception lines', NULL),
  (1475, 860, 'R', 'Recibir sin orden', 'Receive without order', NULL),
  (1474, 860, 'R', 'Ver reversa de recepciones', 'Show reception reverse', NULL),
  (1257, 860, 'R', 'Reversar recepciones', 'Reverse receptions', NULL),
  (1059, NULL, 'P', 'Recepción de patio (YMS)', 'Yard reception (YMS)', '/WEB/Forms/Pag_YMSReceptionPending.aspx'),
  (1060, 1059, 'R', 'Guardar recepciones de patio', 'Save yard receptions', NULL),
  (1061, 1059, 'R', 'Borrar recepciones de patio', 'Delete yard receptions', NULL),
  (1072, NULL, 'P', 'Reubicación WMS', 'WMS relocation', '/WEB/Forms/Pag_WMSRelocation.aspx'),
  (1075, NULL, 'P', 'Salidas de almacén', 'Warehouse withdrawals', '/WEB/Forms/Pag_SearchWWithdrawal.aspx'),
  (1076, 1075, 'R', 'Guardar salidas de almacén', 'Save warehouse withdrawals', NULL),
  (1078, 1075, 'R', 'Borrar salidas de almacén', 'Delete warehouse withdrawals', NULL),
  (1004, NULL, 'P', 'Ubicaciones de patio', 'Yard locations', '/WEB/Forms/Pag_AddYMSLocation.aspx'),
  (1005, 1004, 'R', 'Modificar ubicaciones de patio', 'Update yard locations', NULL),
  (1006, 1004, 'R', 'Borrar ubicaciones de patio', 'Delete yard locations', NULL),
  (1007, NULL, 'P', 'Ubicaciones de almacén', 'Warehouse locations', '/WEB/Forms/Pag_AddWMSLocation.aspx'),
  (1008, 1007, 'R', 'Modificar ubicaciones de almacén', 'Update warehouse locations', NULL),
  (1009, 1007, 'R', 'Borrar ubicaciones de almacén', 'Delete warehouse locations', NULL),
  (1471, NULL, 'P', 'Reporte de cross dock', 'Cross-dock report', '/WEB/Reports/WMSCrossDockReport.aspx'),
  (11701, NULL, 'P', 'Menú de recepciones WMS', 'WMS receptions menu', '/WEB/Forms/Pag_WMSReceptionMenu.aspx'),
  (11702, NULL, 'P', 'Menú de recepciones YMS', 'YMS receptions menu', '/WEB/Forms/Pag_YMSReceptionMenu.aspx'),
  (11703, NULL, 'P', 'Menú de salidas de almacén', 'Warehouse withdrawals menu', '/WEB/Forms/Pag_WWithdrawalMenu.aspx'),
  (11704, NULL, 'P', 'Reporte de inventario', 'Inventory report', '/WEB/Reports/InventoryReport.aspx'),
  (1014, 1004, 'R', 'Modificar ubicaciones de patio unitizadas', 'Update unitized yard locations', NULL),
  (1015, 1004, 'R', 'Borrar ubicaciones de patio unitizadas', 'Delete unitized yard locations', NULL),
  (1017, 1007, 'R', 'Modificar ubicaciones de almacén unitizadas', 'Update unitized warehouse locations', NULL),
  (1018, 1007, 'R', 'Borrar ubicaciones de almacén unitizadas', 'Delete unitized warehouse locations', NULL),
  (1023, 1004, 'R', 'Modificar ubicaciones de patio OOG', 'Update OOG yard locations', NULL),
  (1024, 1004, 'R', 'Borrar ubicaciones de patio OOG', 'Delete OOG yard locations', NULL),
  (1026, 1007, 'R', 'Modificar ubicaciones de almacén OOG', 'Update OOG warehouse locations', NULL),
  (1027, 1007, 'R', 'Borrar ubicaciones de almacén OOG', 'Delete OOG warehouse locations', NULL),
  (1032, 1004, 'R', 'Modificar ubicaciones de patio unitizadas FTL', 'Update unitized FTL yard locations', NULL),
  (1033, 1004, 'R', 'Borrar ubicaciones de patio unitizadas FTL', 'Delete unitized FTL yard locations', NULL),
  (1035, 1007, 'R', 'Modificar ubicaciones de almacén unitizadas FTL', 'Update unitized FTL warehouse locations', NULL),
  (1036, 1007, 'R', 'Borrar ubicaciones de almacén unitizadas FTL', 'Delete unitized FTL warehouse locations', NULL),
  (1041, 1004, 'R', 'Modificar ubicaciones de patio unitizadas LTL', 'Update unitized LTL yard locations', NULL),
  (1042, 1004, 'R', 'Borrar ubicaciones de patio unitizadas LTL', 'Delete unitized LTL yard locations', NULL),
  (1044, 1007, 'R', 'Modificar ubicaciones de almacén unitizadas LTL', 'Update unitized LTL warehouse locations', NULL),
  (1045, 1007, 'R', 'Borrar ubicaciones de almacén unitizadas LTL', 'Delete unitized LTL warehouse locations', NULL),
  (1050, 1004, 'R', 'Modificar ubicaciones de patio OOG FTL', 'Update OOG FTL yard locations', NULL),
  (1051, 1004, 'R', 'Borrar ubicaciones de patio OOG FTL', 'Delete OOG FTL yard locations', NULL),
  (1053, 1007, 'R', 'Modificar ubicaciones de almacén OOG FTL', 'Update OOG FTL warehouse locations', NULL),
  (1054, 1007, 'R', 'Borrar ubicaciones de almacén OOG FTL', 'Delete OOG FTL warehouse locations', NULL),
  (1096, 860, 'R', 'Generar prepedimento de la recepción', 'Generate the reception''s prepedimento', NULL),
  (1522, 860, 'R', 'Abrir recepciones cerradas', 'Open closed receptions', NULL),
  (1574, 1471, 'R', 'Reporte de cross dock de almacén', 'WMS cross-dock report', NULL);
INSERT IGNORE INTO GT_OBJECTSXGROUPS (IdGroup, IdObject) VALUES
  (1, 860), (1, 859), (1, 1274), (1, 1475), (1, 1474), (1, 1257), (1, 1059), (1, 1060), (1, 1061), (1, 1072), (1, 1075), (1, 1076),
  (1, 1078), (1, 1004), (1, 1005), (1, 1006), (1, 1007), (1, 1008), (1, 1009), (1, 1471), (1, 11701), (1, 11702),
  (1, 11703), (1, 11704),
  (1, 1014), (1, 1015), (1, 1017), (1, 1018), (1, 1023), (1, 1024), (1, 1026), (1, 1027), (1, 1032), (1, 1033),
  (1, 1035), (1, 1036), (1, 1041), (1, 1042), (1, 1044), (1, 1045), (1, 1050), (1, 1051), (1, 1053), (1, 1054),
  (1, 1096), (1, 1522), (1, 1574);

-- A yard (YMS) and a warehouse (WMS) location of the company, managed by the seeded administrator
INSERT IGNORE INTO GT_UBICACIONES (IdUbicacion, IdEntidad, NumeroUbicacion, Descripcion, Domicilio, Ciudad, Estado, CP, IdPais, IdEstado, IdCiudad, YMS, WMS, LocationManager, Activo) VALUES
  (11701, 1, 'PATIO01', 'Patio de recepción', 'Av. Industrial 100', 'Monterrey', 'Nuevo León', '64000', 193, 1921, 1931, 1, 0, 'admin', 1),
  (11702, 1, 'ALM01', 'Almacén general', 'Av. Industrial 100', 'Monterrey', 'Nuevo León', '64000', 193, 1921, 1931, 0, 1, 'admin', 1);

-- The guard houses of a yard location (CatGuardHouseDAL) and the yard's own places (YMSLocationDAL)
CREATE TABLE IF NOT EXISTS ST_CatGuardHouse (
  IdCatalog INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdLocation INT NOT NULL,
  Descripcion VARCHAR(100) NOT NULL,
  Description VARCHAR(100) NOT NULL,
  Active TINYINT(1) NOT NULL DEFAULT 1
);
CREATE TABLE IF NOT EXISTS ST_YMSLocation (
  IdYMSLocation INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdLocation INT NOT NULL,
  IdYMSLocationP INT NULL,
  Code VARCHAR(50) NOT NULL,
  Description VARCHAR(200) NULL,
  ERPCode VARCHAR(50) NULL,
  CanRecive TINYINT(1) NOT NULL DEFAULT 1
);
-- a place's full code, its parents' codes before its own (YMSLocationBLL.Insert / Update)
ALTER TABLE ST_YMSLocation ADD COLUMN IF NOT EXISTS STCode VARCHAR(200) NULL;
-- The transports (tractor, box, container) that came in with a yard reception (YMSInOutDAL): IdEquipment the type
-- (ST_CatEquipmentType), Identifier its plates or number, Loaded, and when it went out
CREATE TABLE IF NOT EXISTS ST_YMSInOut (
  IdYMSInOut INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdYMSReception INT NOT NULL,
  IdEquipment INT NULL,
  Identifier VARCHAR(50) NULL,
  Loaded TINYINT(1) NOT NULL DEFAULT 0,
  `Out` TINYINT(1) NOT NULL DEFAULT 0,
  DateIn DATETIME NULL,
  DateOut DATETIME NULL
);
-- The equipments (of a packing list / BL master) received in a yard reception, at a place of the yard
CREATE TABLE IF NOT EXISTS ST_YMSReceptionDetail (
  IdYMSReceptionDetail INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdYMSReception INT NOT NULL,
  IdYMSLocation INT NULL,
  IdPackingList INT NULL,
  IdBLMaster INT NULL,
  TransportType VARCHAR(50) NULL,
  TransportSupplier VARCHAR(100) NULL,
  TrackingNumber VARCHAR(50) NULL,
  EquipmentNumber VARCHAR(50) NULL,
  EquipmentDescription VARCHAR(100) NULL,
  Brand VARCHAR(50) NULL,
  SerialNumber VARCHAR(50) NULL,
  Active TINYINT(1) NOT NULL DEFAULT 1
);
INSERT IGNORE INTO ST_CatGuardHouse (IdCatalog, IdLocation, Descripcion, Description) VALUES
  (11701, 11701, 'Caseta norte', 'North guard house'), (11702, 11701, 'Caseta sur', 'South guard house');
INSERT IGNORE INTO ST_YMSLocation (IdYMSLocation, IdLocation, Code, Description) VALUES
  (11703, 11701, 'A-01', 'Andén 1'), (11702, 11701, 'A-02', 'Andén 2');
-- Two yard receptions at PATIO01
INSERT IGNORE INTO YMSReception (IdYMSReception, IdCompany, Date, IdLocation, Login, DriverName, Receiver, IdCatGuardHouse, Remarks) VALUES
  (11701, 1, '2026-12-01 09:00:00', 11701, 'admin', 'Juan Pérez', 'Vigilante 1', 11701, 'Caja de materia prima'),
  (11702, 1, '2026-12-02 10:30:00', 11701, 'admin', 'Luis Gómez', 'Vigilante 2', 11702, 'Contenedor de refacciones');
INSERT IGNORE INTO ST_YMSInOut (IdYMSInOut, IdYMSReception, IdEquipment, Identifier, Loaded, DateIn) VALUES
  (11701, 11701, 2, 'TRK-1001', 1, '2026-12-01 09:00:00'), (11702, 11702, 1, 'MSCU1234567', 1, '2026-12-02 10:30:00');
-- Two cost centers a warehouse withdrawal is charged to
INSERT IGNORE INTO CostCenter (IdCostCenter, IdCompany, CostCenterNumber, Description) VALUES
  (11701, 1, 'CC-PROD', 'Producción'), (11702, 1, 'CC-MANT', 'Mantenimiento');

-- The storage places of a location (UbicacionesAlmacenamientoXUbicacion: key, Spanish and English description, active)
CREATE TABLE IF NOT EXISTS GT_UbicacionesAlmacenamiento (
  IdUbicacionAlmacenamiento INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdUbicacion INT NOT NULL,
  Clave VARCHAR(50) NOT NULL,
  Descripcion VARCHAR(200) NULL,
  Description VARCHAR(200) NULL,
  Activo TINYINT(1) NOT NULL DEFAULT 1
);
INSERT IGNORE INTO GT_UbicacionesAlmacenamiento (IdUbicacionAlmacenamiento, IdUbicacion, Clave, Descripcion, Description) VALUES
  (11701, 11702, 'R01-N1', 'Rack 1 nivel 1', 'Rack 1 level 1'), (11702, 11702, 'R01-N2', 'Rack 1 nivel 2', 'Rack 1 level 2');
DELIMITER //
-- GT_ConsultarUbicacionesAlmacenamientoXUbicacion: the location's storage places by key and descriptions (a part of
-- them; NULL: any) and active flag
CREATE OR REPLACE PROCEDURE GT_ConsultarUbicacionesAlmacenamientoXUbicacion(IN IdUbicacion INT, IN Clave VARCHAR(50),
  IN Descripcion VARCHAR(200), IN Description VARCHAR(200), IN Activo TINYINT)
BEGIN
  SELECT a.IdUbicacionAlmacenamiento, a.Clave, a.Descripcion, a.Description, a.Activo
  FROM GT_UbicacionesAlmacenamiento a
  WHERE a.IdUbicacion = IdUbicacion AND a.Activo = Activo
    AND (Clave IS NULL OR a.Clave LIKE CONCAT('%', Clave, '%'))
    AND (Descripcion IS NULL OR a.Descripcion LIKE CONCAT('%', Descripcion, '%'))
    AND (Description IS NULL OR a.Description LIKE CONCAT('%', Description, '%'))
  ORDER BY a.Clave;
END //
-- GT_AplicarUbicacionesAlmacenamientoXUbicacion: saves a storage place (new when the id is not positive); its id
CREATE OR REPLACE PROCEDURE GT_AplicarUbicacionesAlmacenamientoXUbicacion(IN IdUbicacionAlmacenamiento INT, IN IdUbicacion INT,
  IN Clave VARCHAR(50), IN Descripcion VARCHAR(200), IN Description VARCHAR(200), IN Activo TINYINT)
BEGIN
  IF IdUbicacionAlmacenamiento > 0 THEN
    UPDATE GT_UbicacionesAlmacenamiento a SET a.Clave = Clave, a.Descripcion = Descripcion, a.Description = Description,
           a.Activo = Activo
    WHERE a.IdUbicacionAlmacenamiento = IdUbicacionAlmacenamiento;
    SELECT IdUbicacionAlmacenamiento;
  ELSE
    INSERT INTO GT_UbicacionesAlmacenamiento (IdUbicacion, Clave, Descripcion, Description, Activo)
    VALUES (IdUbicacion, Clave, Descripcion, Description, Activo);
    SELECT LAST_INSERT_ID();
  END IF;
END //
DELIMITER ;

-- The storage places of a warehouse location (WMSLocationDAL): code, parent, status its merchandise takes, whether it
-- receives and whether it holds rejected merchandise
CREATE TABLE IF NOT EXISTS ST_WMSLocation (
  IdWMSLocation INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdLocation INT NOT NULL,
  IdWMSLocationP INT NULL,
  Code VARCHAR(50) NOT NULL,
  Description VARCHAR(200) NULL,
  ERPCode VARCHAR(50) NULL,
  IdStatusWMS INT NULL,
  CanRecive TINYINT(1) NOT NULL DEFAULT 1,
  Predeterminado TINYINT(1) NOT NULL DEFAULT 0,
  Rejected TINYINT(1) NOT NULL DEFAULT 0
);
INSERT IGNORE INTO ST_WMSLocation (IdWMSLocation, IdLocation, Code, Description, IdStatusWMS, Predeterminado, Rejected) VALUES
  (11701, 11702, 'R01-N1', 'Rack 1 nivel 1', 1, 1, 0), (11702, 11702, 'REJ-01', 'Rechazos', 2, 0, 1),
  (11703, 11702, 'R01-N2', 'Rack 1 nivel 2', 1, 0, 0);
-- the parts a storage place is for (RelPartWMSLocationDAL: Pag_AddWMSLocation's part relations, copied with the place,
-- deleted with it)
CREATE TABLE IF NOT EXISTS ST_RelPartWMSLocation (
  IdWMSLocation INT NOT NULL,
  IdPart INT NOT NULL,
  PRIMARY KEY (IdWMSLocation, IdPart)
);
-- Received lines sent to a submaquila supplier with the process they undergo (Pag_WMSReception's submaquila dialog:
-- SubMaquilaDAL; dropped with the reception's line)
CREATE TABLE IF NOT EXISTS ST_SubMaquilaMovement (
  IdSubMaquilaMovement INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdReceptionDetail INT NOT NULL,
  IdSupplier INT NOT NULL,
  ProcessDescription VARCHAR(500) NULL
);
-- A storage place's code under its parents' (WMSLocationBLL: "parent / code", unique at the location)
ALTER TABLE ST_WMSLocation ADD COLUMN IF NOT EXISTS STCode VARCHAR(500) NULL;
UPDATE ST_WMSLocation SET STCode = Code WHERE STCode IS NULL AND IdWMSLocationP IS NULL;
-- The statuses a storage place of ALM01 and of PLANTA01 (where the seeded receptions' stock is) takes (Pag_AddWMSLocation's
-- status list; of ST_InventoryStatusWMS)
INSERT IGNORE INTO ST_RelStatusWMS (IdUbicacion, IdStatusWMS, Code, Description, Name) VALUES
  (11702, 1, 'DISP', 'Disponible', 'Available'), (11702, 2, 'INSP', 'En inspección', 'In inspection'), (11702, 3, 'RES', 'Reservado', 'Reserved'),
  (9003, 1, 'DISP', 'Disponible', 'Available'), (9003, 2, 'INSP', 'En inspección', 'In inspection'), (9003, 3, 'RES', 'Reservado', 'Reserved');
-- The status changes merchandise may take when it is moved to a storage place of another status (RelStatusWMSDAL,
-- StorageWMSBLL.ValidateStatusWMS: Pag_WMSRelocation refuses any other): into and out of inspection and reserve
CREATE TABLE IF NOT EXISTS ST_RelStatusWMSStatusWMS (
  IdStatusWMSP INT NOT NULL,
  IdStatusWMSH INT NOT NULL,
  PRIMARY KEY (IdStatusWMSP, IdStatusWMSH)
);
INSERT IGNORE INTO ST_RelStatusWMSStatusWMS (IdStatusWMSP, IdStatusWMSH) VALUES (1, 2), (2, 1), (1, 3), (3, 1);

-- Merchandise received into a warehouse reception (Pop_SearchReceptionMerchandise): a packing list line reaching its
-- receiver location is pending until a reception takes it in; what the reception typed for it (tracking and control
-- numbers, packages, weight, origin) stays on the line
ALTER TABLE ST_PackingListDetail ADD COLUMN IF NOT EXISTS Recibida TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE ST_PackingListDetail ADD COLUMN IF NOT EXISTS DateRTA DATETIME NULL;
ALTER TABLE ST_PackingListDetail ADD COLUMN IF NOT EXISTS TrackingNumber VARCHAR(50) NULL;
ALTER TABLE ST_PackingListDetail ADD COLUMN IF NOT EXISTS ControlNumber VARCHAR(50) NULL;
ALTER TABLE ST_PackingListDetail ADD COLUMN IF NOT EXISTS PackagesQuantity INT NULL;
ALTER TABLE ST_PackingListDetail ADD COLUMN IF NOT EXISTS GrossWeight DECIMAL(18,4) NULL;
ALTER TABLE ST_PackingListDetail ADD COLUMN IF NOT EXISTS PackagePercentWeight DECIMAL(18,4) NULL;
ALTER TABLE ST_PackingListDetail ADD COLUMN IF NOT EXISTS IdPackageType INT NULL;
ALTER TABLE ST_PackingListDetail ADD COLUMN IF NOT EXISTS CountryOfOrigin INT NULL;
-- ReceptionDetail: in schema.sql
-- a reception line's quantity on pedimentos (ReceptionDetailDAL.updateImpoExpoQty: 0 once a reverse rebilling undoes it)
ALTER TABLE ReceptionDetail ADD COLUMN IF NOT EXISTS QtyImpoExpo DECIMAL(18,4) NULL;
-- The packages of a transport document (BLPackageDAL): none are seeded, the seeded merchandise comes as packing list lines
-- Two storehouses of ALM01, and a packing list (BL-11701 to ALM01) of the seeded invoice AN-1911 with two lines pending
INSERT IGNORE INTO ST_Storehouse (IdStorehouse, IdLocation, StorehouseName, IdStatusWMS, IsDefault) VALUES
  (11701, 11702, 'Materia prima', 1, 1), (11702, 11702, 'Refacciones', 1, 0);
INSERT IGNORE INTO ST_DocumentoTransporte (IdDocumentoTransporte, IdCompania, Guia1, TipoTransporte, IdTipoTransporte) VALUES
  (11701, 1, 'BL-11701', 'Terrestre', 3);
INSERT IGNORE INTO ST_UbicacionesXDocumentoTransporte (IdDocumentoTransporte, Tipo, IdEntidad, IdUbicacion) VALUES
  (11701, 'E', 9001, 9001), (11701, 'R', 1, 11702);
-- and a second equipment of it (PL-11702, empty), each with its freight payment (TipoPago: P prepaid, C collect), which
-- Pop_AddCrossDocking shows for an equipment taken in (PL-11704, below)
INSERT IGNORE INTO ST_PackingList (IdPackingList, IdCompany, IdTransportDocument, PackingListNumber, IdEquipmentType, EquipmentNumber, TipoPago) VALUES
  (11701, 1, 11701, 'PL-11701', 10312, 'CAJA-53-117', 'P'), (11702, 1, 11701, 'PL-11702', 10312, 'CAJA-53-118', 'C');
UPDATE ST_PackingList SET TipoPago = 'P' WHERE IdPackingList = 11701 AND TipoPago IS NULL;
-- Whether a yard reception took the equipment in (YMSReceptionBLL: an equipment is received in the yard once)
ALTER TABLE ST_PackingList ADD COLUMN IF NOT EXISTS ReceptionYMS TINYINT(1) NOT NULL DEFAULT 0;
-- An equipment in transit to the yard PATIO01 (BL-11702, PL-11703), which a yard reception receives at a place of the yard
-- (Pop_SearchEquipmentsInTransit, Pag_AddYMSReception)
INSERT IGNORE INTO ST_DocumentoTransporte (IdDocumentoTransporte, IdCompania, Guia1, TipoTransporte, IdTipoTransporte) VALUES
  (11702, 1, 'BL-11702', 'Terrestre', 3);
INSERT IGNORE INTO ST_UbicacionesXDocumentoTransporte (IdDocumentoTransporte, Tipo, IdEntidad, IdUbicacion) VALUES
  (11702, 'E', 9001, 9001), (11702, 'R', 1, 11701);
INSERT IGNORE INTO ST_PackingList (IdPackingList, IdCompany, IdTransportDocument, PackingListNumber, IdEquipmentType, EquipmentNumber, TipoPago) VALUES
  (11703, 1, 11702, 'PL-11703', 10312, 'CAJA-53-119', 'P');
INSERT IGNORE INTO ST_PackingListDetail (IdPackingListDetail, IdPackingList, IdDetalleFactura, IdPart, Quantity, QtyWhitoutPackage) VALUES
  (11701, 11701, 1911, 901, 20, 20), (11702, 11701, 1912, 902, 10, 10);
-- A third equipment of BL-11701 (PL-11704, CAJA-53-120) whose two lines ALM01 (11702) took in without a storage place
-- (REC-11701, available), and the cargo release that leaves ALM01 for PLANTA01 (CR-11701):
-- Pop_AddCrossDocking?idCargoRelease=11701&idLocation=11702 puts the equipment ticked on it (Aplicar: a cargo release
-- line for each part taken in, CargoReleaseBLL.AddCrossDocking)
INSERT IGNORE INTO ST_PackingList (IdPackingList, IdCompany, IdTransportDocument, PackingListNumber, IdEquipmentType, EquipmentNumber, TipoPago) VALUES
  (11704, 1, 11701, 'PL-11704', 10312, 'CAJA-53-120', 'P');
INSERT IGNORE INTO ST_PackingListDetail (IdPackingListDetail, IdPackingList, IdDetalleFactura, IdPart, Quantity, QtyWhitoutPackage) VALUES
  (11703, 11704, 1911, 901, 8, 8), (11704, 11704, 1912, 902, 5, 5);
INSERT IGNORE INTO Reception (IdReception, IdCompany, Number, Date, IdLocation, Login, TipoOperacion, Status) VALUES
  (11701, 1, 'REC-11701', '2026-12-01 09:00:00', 11702, 'admin', '1', 'O');
INSERT IGNORE INTO ReceptionDetail (IdReceptionDetail, IdReception, IdPackingListDetail, QuantityCUM, QuantityWithoutStorage, IdStatusWMS) VALUES
  (11701, 11701, 11703, 8, 8, 1), (11702, 11701, 11704, 5, 5, 1);
INSERT IGNORE INTO CargoRelease (IdCargoRelease, IdCompany, Number, Date, IdLocation, Login, TrackingNumber, TipoOperacion, DocumentStatus) VALUES
  (11701, 1, 'CR-11701', '2026-12-02', 11702, 'admin', 'TRK-11701', '1', 'O');
INSERT IGNORE INTO RelCargoReleaseDestination (IdCargoRelease, IdDestinationLocation) VALUES (11701, 9003);
-- Whether the company's receptions, relocations and withdrawals change the inventory (SettingsDAL.SelectInventoryModificationFlag)
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS AlterInventory TINYINT(1) NOT NULL DEFAULT 1;
-- The stock an inventory row had after each warehouse movement (InventoryHistoricalMovementDAL)
CREATE TABLE IF NOT EXISTS ST_InventoryHistoricalMovement (
  IdInventoryHistoricalMovement INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdInventory INT NOT NULL,
  Stock DECIMAL(18,5) NOT NULL DEFAULT 0,
  Date DATETIME NOT NULL
);
-- Merchandise placed at a storage place (StorageWMSDAL, Pag_WMSRelocation): a quantity of a reception line put at a
-- place of the warehouse, what of it is still there (InStock), and the storage it was moved from (IdStorageWMSP)
CREATE TABLE IF NOT EXISTS ST_StorageWMS (
  IdStorageWMS INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdStorageWMSP INT NULL,
  IdReceptionDetail INT NULL,
  IdPackingListDetail INT NULL,
  IdBLPackage INT NULL,
  IdPackageIdentifier INT NULL,
  IdLocation INT NOT NULL,
  IdWMSLocation INT NOT NULL,
  IdStatusWMS INT NULL,
  Quantity DECIMAL(18,4) NOT NULL DEFAULT 0,
  InStock DECIMAL(18,4) NOT NULL DEFAULT 0,
  Date DATETIME NULL,
  Login VARCHAR(50) NULL
);
-- The placed merchandise a withdrawal line took (RelWWithdrawalDetailReceptionDetailDAL): the reception line, the storage
-- it came from and how much
CREATE TABLE IF NOT EXISTS ST_RelWWithdrawalDetailReceptionDetail (
  IdRelWWithdrawalDetailReceptionDetail INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdWWithdrawalDetail INT NOT NULL,
  IdReceptionDetail INT NOT NULL,
  IdStorageWMS INT NULL,
  Quantity DECIMAL(18,4) NOT NULL DEFAULT 0
);
-- The storage place a package identifier, its serial numbers and a pre-package identifier are at (taken off when a WMS
-- reception is reversed: Pag_WMSReception)
ALTER TABLE ST_PackageIdentifier ADD COLUMN IF NOT EXISTS IdStorageWMS INT NULL;
ALTER TABLE ST_RelPackageIdentifierSerialNumber ADD COLUMN IF NOT EXISTS IdStorageWMS INT NULL;
CREATE TABLE IF NOT EXISTS ST_PrePackageIdentifier (
  IdPrePackageIdentifier INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdPreBLPackage INT NOT NULL,
  Number VARCHAR(50) NOT NULL,
  IdStorageWMS INT NULL,
  Active TINYINT(1) NOT NULL DEFAULT 1
);
-- Rejected merchandise (WMSRejectionDAL, Pop_WmsRejection): of a reception line put at a rejects place of the warehouse
-- (Type W) or found on a production line (Type L, with its area, observation and the cost center, sub account and account
-- it is charged to)
CREATE TABLE IF NOT EXISTS ST_WMSRejection (
  IdRejection INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCompany INT NOT NULL,
  Type CHAR(1) NOT NULL,
  IdPart INT NOT NULL,
  IdOrder INT NULL,
  Quantity DECIMAL(18,4) NOT NULL DEFAULT 0,
  Date DATETIME NULL,
  Login VARCHAR(50) NULL,
  Comments VARCHAR(500) NULL,
  Plant TINYINT(1) NOT NULL DEFAULT 0,
  Returned TINYINT(1) NOT NULL DEFAULT 0,
  IdWMSLocation INT NULL,
  IdLine INT NULL,
  IdLocal INT NULL,
  IdObservation INT NULL,
  IdCostCenter INT NULL,
  IdSubAccount INT NULL,
  IdAccount INT NULL
);
-- The areas where a line rejection is found (GT_CATALOGOS domain 11701) and its observations (domain 11702); an account
-- and sub account of the cost center CC-PROD
INSERT IGNORE INTO GT_CATALOGOS (IdCatalogo, IdDominio, Codigo, Nombre, Name) VALUES
  (1170101, 11701, 'REC', 'Andén de recibo', 'Receiving dock'), (1170102, 11701, 'ENS', 'Ensamble', 'Assembly'),
  (1170201, 11702, 'DAN', 'Material dañado', 'Damaged material'), (1170202, 11702, 'ESP', 'Fuera de especificación', 'Out of specification');
INSERT IGNORE INTO LedgerAccount (IdLedgerAccount, IdCompany, Number) VALUES (11701, 1, '5101-001');
INSERT IGNORE INTO SubLedgerAccount (IdSubLedgerAccount, IdLedgerAccount, IdCostCenter, IdCompany, Number) VALUES (11701, 11701, 11701, 1, '5101-001-01');

-- The seeded administrator works at the yard PATIO01 (the yard locations ConsultarUbicaciones?SearchYMSLocations=true
-- and Pag_AddYMSReception offer the user: UbicacionDAL.SelectAvailableUserLocationsForYMS)
INSERT IGNORE INTO GT_UbicacionesXUsuario (IdUbicacion, Login) VALUES (11701, 'admin');

-- A withdrawal's status (WWithdrawal.StatusValue): O open, F closed (WWithdrawalBLL.CloseWWithdrawal)
ALTER TABLE ST_WWithdrawal ADD COLUMN IF NOT EXISTS Status CHAR(1) NOT NULL DEFAULT 'O';

-- A line of withdrawal SAL-9101 that took package PKG-9001-1 of reception line 2701 out of its storage at PLANTA01
-- (Pop_WWithdrawalDetails?IdWWithdrawalDetail=9101&IdLocation=9003)
INSERT IGNORE INTO ST_WWithdrawalDetails (IdWWithdrawalDetail, IdWWithdrawal, Item, IdPackingList, IdPart, IdSupplier, RequiredQuantity,
  ShippedQuantity) VALUES (9101, 9101, 1, 9001, 901, 9001, 10, 10);
INSERT IGNORE INTO ST_StorageWMS (IdStorageWMS, IdReceptionDetail, IdPackingListDetail, IdBLPackage, IdPackageIdentifier, IdLocation, Quantity,
  InStock, Date, Login) VALUES (9101, 2701, 9001, 9001, 9001, 9003, 10, 0, '2026-01-26 12:00:00', 'admin');
INSERT IGNORE INTO ST_RelWWithdrawalDetailReceptionDetail (IdRelWWithdrawalDetailReceptionDetail, IdWWithdrawalDetail, IdReceptionDetail,
  IdStorageWMS, Quantity) VALUES (9101, 9101, 2701, 9101, 10);
-- The stock of the merchandise seeded at PLANTA01 and ALM01, which a withdrawal's line (and a cargo release's) reads and
-- takes out of ST_Inventory by location, part, supplier and unit (WWithdrawalDetailsBLL.SelectAvailableQuantity: the
-- apply window's available inventory): PLANTA01's storage 2701 (13 of MP-901, REC-9001), ALM01's REC-11701 lines taken
-- in available without a storage place (8 of MP-901, 5 of MP-902); all of AN-1911 (supplier 9001, pieces 70703)
INSERT IGNORE INTO ST_Inventory (IdInventory, IdCompany, IdLocation, IdPart, IdSupplier, IdCUM, Stock, IdStatusWMS, Date) VALUES
  (11701, 1, 9003, 901, 9001, 70703, 13, NULL, '2026-01-22 12:00:00'), (11702, 1, 11702, 901, 9001, 70703, 8, 1, '2026-12-01 09:00:00'),
  (11703, 1, 11702, 902, 9001, 70703, 5, 1, '2026-12-01 09:00:00');

-- WMSCrossDockReport (ReasonBLL.GenerateWMSCrossDockReport, ST_WMSCrossDockReport): the company's WMS reception lines with
-- their packing list line (shipped quantity, packages, vehicle), transport document, invoice, part, supplier and the
-- reception's pedimento, by the filter's searches (ids NULL or not above 0: any; the release, that the invoice line was
-- billed on: ST_FacturaXOrdenCompra), the cross dock (the cargo release that took the line: ST_RelCargoReleaseDetailReceptionDetail),
-- the pedimento number (GALDARIONumber: the reception's) and dates (text as the page gives them); each line with the number of
-- its release and of its cross dock, found the same ways
DELIMITER //
CREATE OR REPLACE PROCEDURE ST_WMSCrossDockReport(IN IdCompany INT, IN IdOrdenCompra INT, IN IdRelease INT, IN IdInvoice INT,
  IN IdPart INT, IN IdTransportD INT, IN IdReception INT, IN Serie VARCHAR(50), IN InvoiceDate VARCHAR(40), IN StartDate VARCHAR(40),
  IN EndDate VARCHAR(40), IN IdInvoiceTemp INT, IN Status VARCHAR(10), IN Vehicle VARCHAR(50), IN IdSupplier INT, IN CDNumber VARCHAR(50),
  IN Custom VARCHAR(10), IN Patent VARCHAR(10), IN Code VARCHAR(10), IN GALDARIONumber VARCHAR(50), IN DispatchDate VARCHAR(40),
  IN Culture VARCHAR(10))
BEGIN
  SELECT r.Number AS ReceptionNumber, u.Descripcion AS Location, r.Date AS ReceptionDate, r.Login AS Received,
         dt.Guia1 AS TransportDocument, rd.QuantityCUM AS QuantityReceived, pl.Bultos AS Packages, s.RazonSocial AS Supplier,
         o.NumeroOrden AS `Order`,
         (SELECT MIN(rl.Number) FROM ST_FacturaXOrdenCompra x JOIN ST_ReleaseDetail d ON d.IdReleaseDetail = x.IdReleaseDetail
            JOIN ST_Release rl ON rl.IdRelease = d.IdRelease WHERE x.IdDetalleFactura = pld.IdDetalleFactura) AS `Release`,
         (SELECT MIN(cr.Number) FROM ST_RelCargoReleaseDetailReceptionDetail x JOIN CargoReleaseDetail d ON d.IdCargoReleaseDetail = x.IdCargoReleaseDetail
            JOIN CargoRelease cr ON cr.IdCargoRelease = d.IdCargoRelease WHERE x.IdReceptionDetail = rd.IdReceptionDetail) AS CrossDockNumber,
         f.NumeroFactura AS Invoice,
         pa.NumeroParteCompania AS PartNumber,
         CASE WHEN Culture LIKE 'en%' THEN COALESCE(pa.DescParteIngles, pa.DescParte) ELSE pa.DescParte END AS DescriptionMaterial,
         um.Codigo AS CUM, pld.Quantity AS QuantityShipped,
         rd.Difference, r.Status, pl.EquipmentNumber AS Vehicle, ped.ClaveAduana AS Custom, ped.Patente AS Patent,
         c.Clave AS ClavePedimento, r.ImportExportFormNumber AS Pedimento, dt.FechaSalida AS DispatchDate, pld.PackagesQuantity AS PackagesQS
  FROM Reception r JOIN ReceptionDetail rd ON rd.IdReception = r.IdReception
    JOIN ST_PackingListDetail pld ON pld.IdPackingListDetail = rd.IdPackingListDetail
    LEFT JOIN ST_PackingList pl ON pl.IdPackingList = pld.IdPackingList
    LEFT JOIN ST_DocumentoTransporte dt ON dt.IdDocumentoTransporte = pl.IdTransportDocument
    LEFT JOIN FacturaDetalle fd ON fd.IdDetalleFactura = pld.IdDetalleFactura LEFT JOIN Factura f ON f.IdFactura = fd.IdFactura
    LEFT JOIN ST_OrdenCompra o ON o.IdOrden = f.IdOrden LEFT JOIN Parte pa ON pa.IdParte = pld.IdPart
    LEFT JOIN GT_CATALOGOS um ON um.IdCatalogo = fd.IdUMC LEFT JOIN GT_ENTIDADES s ON s.IdEntidad = f.IdProveedor
    LEFT JOIN GT_UBICACIONES u ON u.IdUbicacion = r.IdLocation
    LEFT JOIN GT_Prepedimento ped ON ped.IdPrepedimento = (SELECT MIN(x.IdPrepedimento) FROM GT_Prepedimento x
      WHERE x.IdCompany = r.IdCompany AND x.NumeroPedimento = r.ImportExportFormNumber)
    LEFT JOIN GT_ClavesPedimento c ON c.IdClave = ped.IdClavePedimento
  WHERE r.IdCompany = IdCompany AND (COALESCE(IdOrdenCompra, 0) <= 0 OR f.IdOrden = IdOrdenCompra)
    AND (COALESCE(IdRelease, 0) <= 0 OR EXISTS (SELECT 1 FROM ST_FacturaXOrdenCompra x JOIN ST_ReleaseDetail d ON d.IdReleaseDetail = x.IdReleaseDetail
                                               WHERE x.IdDetalleFactura = pld.IdDetalleFactura AND d.IdRelease = IdRelease))
    AND (COALESCE(IdInvoice, 0) <= 0 OR f.IdFactura = IdInvoice) AND (COALESCE(IdInvoiceTemp, 0) <= 0 OR f.IdFactura = IdInvoiceTemp)
    AND (COALESCE(IdPart, 0) <= 0 OR pld.IdPart = IdPart) AND (COALESCE(IdTransportD, 0) <= 0 OR pl.IdTransportDocument = IdTransportD)
    AND (COALESCE(IdReception, 0) <= 0 OR r.IdReception = IdReception) AND (Serie IS NULL OR f.Serie = Serie)
    AND (InvoiceDate IS NULL OR DATE(f.FechaFactura) = DATE(ST_FechaTexto(InvoiceDate)))
    AND (StartDate IS NULL OR r.Date >= ST_FechaTexto(StartDate)) AND (EndDate IS NULL OR r.Date < ST_FechaTexto(EndDate) + INTERVAL 1 DAY)
    AND (Status IS NULL OR r.Status = Status) AND (Vehicle IS NULL OR pl.EquipmentNumber LIKE CONCAT('%', Vehicle, '%'))
    AND (COALESCE(IdSupplier, 0) <= 0 OR f.IdProveedor = IdSupplier) AND (Custom IS NULL OR ped.ClaveAduana = Custom)
    AND (Patent IS NULL OR ped.Patente = Patent) AND (Code IS NULL OR c.Clave = Code)
    AND (DispatchDate IS NULL OR DATE(dt.FechaSalida) = DATE(ST_FechaTexto(DispatchDate)))
    AND (GALDARIONumber IS NULL OR r.ImportExportFormNumber LIKE CONCAT('%', GALDARIONumber, '%'))
    AND (CDNumber IS NULL OR EXISTS (SELECT 1 FROM ST_RelCargoReleaseDetailReceptionDetail x JOIN CargoReleaseDetail d ON d.IdCargoReleaseDetail = x.IdCargoReleaseDetail
         JOIN CargoRelease cr ON cr.IdCargoRelease = d.IdCargoRelease WHERE x.IdReceptionDetail = rd.IdReceptionDetail AND cr.Number LIKE CONCAT('%', CDNumber, '%')))
  ORDER BY r.Date, r.Number, rd.IdReceptionDetail;
END //
DELIMITER ;

-- ImpresionDocumentos WW (Pag_AddWWithdrawal's print: clsWWithdrawal.ConsultarDatosImpresionWWithdrawal): the withdrawal's
-- location (Ubicacion), its header with its cost center and status (Encabezado) and its lines with their part and supplier (Detalles)
DELIMITER //
CREATE OR REPLACE PROCEDURE ST_ConsultarDatosImpresionWWithdrawal(IN IdWWithdrawal INT, IN culture VARCHAR(10))
BEGIN
  SELECT u.IdUbicacion, u.NumeroUbicacion, u.Descripcion, u.Domicilio, u.Ciudad, u.Estado, u.CP, e.RazonSocial
  FROM ST_WWithdrawal w JOIN GT_UBICACIONES u ON u.IdUbicacion = w.IdLocation LEFT JOIN GT_ENTIDADES e ON e.IdEntidad = u.IdEntidad
  WHERE w.IdWWithdrawal = IdWWithdrawal;
  SELECT w.IdWWithdrawal, w.Number, w.Date, w.Login, w.Remarks, c.CostCenterNumber AS CostCenter,
         CASE w.Status WHEN 'O' THEN IF(culture LIKE 'en%', 'Open', 'Abierto') WHEN 'F' THEN IF(culture LIKE 'en%', 'Closed', 'Cerrado')
           ELSE w.Status END AS Status
  FROM ST_WWithdrawal w LEFT JOIN CostCenter c ON c.IdCostCenter = w.IdCostCenter WHERE w.IdWWithdrawal = IdWWithdrawal;
  SELECT d.Item, p.NumeroParteCompania AS NumeroParte,
         CASE WHEN culture LIKE 'en%' THEN COALESCE(p.DescParteIngles, p.DescParte) ELSE p.DescParte END AS Descripcion,
         d.RequiredQuantity, d.ShippedQuantity, d.PendingQuantity, d.MissingQuantity, d.Remarks, s.RazonSocial AS Proveedor
  FROM ST_WWithdrawalDetails d LEFT JOIN Parte p ON p.IdParte = COALESCE(d.IdPart, d.IdModel) LEFT JOIN GT_ENTIDADES s ON s.IdEntidad = d.IdSupplier
  WHERE d.IdWWithdrawal = IdWWithdrawal ORDER BY d.Item;
END //
DELIMITER ;
-- clsNotificaciones.ConsultarDatosNotificacionRecepcionUbicacion (ReceptionBLL.EnviarNotificacion: a reception at a
-- location, Pag_WMSReception, Pop_SearchReceptionMerchandise): the reception with the user who acts (URG_) and its
-- documents (the packing lists of its lines)
DELIMITER //
CREATE OR REPLACE PROCEDURE GT_ConsultarDatosNotificacionRecepcionUbicacion(IN id INT, IN login VARCHAR(50), IN culture VARCHAR(10))
BEGIN
  SELECT r.IdReception AS IdRecepcion, r.Number AS Numero, r.Date AS Fecha, l.NumeroUbicacion, l.Descripcion AS Ubicacion, r.Remarks,
         u.Login AS URG_Login, u.Email AS URG_Email, u.IdiomaNotificacion AS URG_IdiomaNotificacion
  FROM Reception r LEFT JOIN GT_UBICACIONES l ON l.IdUbicacion = r.IdLocation LEFT JOIN GT_USERS u ON u.Login = login
  WHERE r.IdReception = id;
  SELECT DISTINCT d.IdReception AS IdRecepcion, p.IdPackingList, p.PackingListNumber, p.EquipmentNumber
  FROM ReceptionDetail d JOIN ST_PackingListDetail pd ON pd.IdPackingListDetail = d.IdPackingListDetail
    JOIN ST_PackingList p ON p.IdPackingList = pd.IdPackingList
  WHERE d.IdReception = id;
END //
-- clsNotificaciones.ConsultarDatosNotificacionRecepcionUbicacionYMS (YMSReceptionBLL.EnviarNotificacion, Pag_AddYMSReception):
-- the yard reception (its number is its id) with the user who acts and its documents (its lines)
CREATE OR REPLACE PROCEDURE GT_ConsultarDatosNotificacionRecepcionUbicacionYMS(IN id INT, IN login VARCHAR(50), IN culture VARCHAR(10))
BEGIN
  SELECT r.IdYMSReception, r.IdYMSReception AS Numero, r.Date AS Fecha, l.NumeroUbicacion, l.Descripcion AS Ubicacion,
         r.DriverName, r.Receiver, r.Remarks, u.Login AS URG_Login, u.Email AS URG_Email, u.IdiomaNotificacion AS URG_IdiomaNotificacion
  FROM YMSReception r LEFT JOIN GT_UBICACIONES l ON l.IdUbicacion = r.IdLocation LEFT JOIN GT_USERS u ON u.Login = login
  WHERE r.IdYMSReception = id;
  SELECT d.IdYMSReception, d.TransportType, d.TransportSupplier, d.TrackingNumber, d.EquipmentNumber, d.EquipmentDescription
  FROM ST_YMSReceptionDetail d WHERE d.IdYMSReception = id AND d.Active = 1;
END //
-- clsNotificaciones.ConsultarDatosNotificacionWWithdrawal (WWithdrawalBLL.EnviarNotificacion, Pag_AddWWithdrawal): the
-- withdrawal with the user who acts and its lines
CREATE OR REPLACE PROCEDURE GT_ConsultarDatosNotificacionWWithdrawal(IN id INT, IN login VARCHAR(50), IN culture VARCHAR(10))
BEGIN
  SELECT w.IdWWithdrawal, w.Number AS Numero, w.Date AS Fecha, l.NumeroUbicacion, l.Descripcion AS Ubicacion, w.Remarks,
         u.Login AS URG_Login, u.Email AS URG_Email, u.IdiomaNotificacion AS URG_IdiomaNotificacion
  FROM ST_WWithdrawal w LEFT JOIN GT_UBICACIONES l ON l.IdUbicacion = w.IdLocation LEFT JOIN GT_USERS u ON u.Login = login
  WHERE w.IdWWithdrawal = id;
  SELECT d.IdWWithdrawal, d.Item, p.NumeroParteCompania AS NumeroParte,
         CASE WHEN culture LIKE 'en%' THEN COALESCE(p.DescParteIngles, p.DescParte) ELSE p.DescParte END AS Descripcion, d.RequiredQuantity, d.ShippedQuantity
  FROM ST_WWithdrawalDetails d LEFT JOIN Parte p ON p.IdParte = COALESCE(d.IdPart, d.IdModel)
  WHERE d.IdWWithdrawal = id ORDER BY d.Item;
END //
-- clsNotificaciones.ConsultarDestinatariosRecepcionUbicacion, ...RecepcionUbicacionYMS and ...WWithdrawal: who the
-- document's notification goes to: the user who acts, when the company's notification settings name recipients for it
-- (actores: their actors, comma separated; Pop_6sPKYK reads the Login too)
CREATE OR REPLACE PROCEDURE GT_ConsultarDestinatariosRecepcionUbicacion(IN id INT, IN actores VARCHAR(500), IN login VARCHAR(50),
  IN idCompany INT)
BEGIN
  SELECT u.Login, u.Email, COALESCE(u.IdiomaNotificacion, 'es') AS IdiomaNotificacion
  FROM GT_USERS u
  WHERE (u.Login = login OR u.Login = (SELECT r.Login FROM Reception r WHERE r.IdReception = id))
    AND u.Email IS NOT NULL AND REPLACE(COALESCE(actores, ''), ',', '') <> ''
    AND (idCompany IS NULL OR idCompany <= 0 OR EXISTS (SELECT 1 FROM GT_USUARIOSXENTIDADES ue WHERE ue.Login = u.Login AND ue.IdEntidad = idCompany));
END //
CREATE OR REPLACE PROCEDURE GT_ConsultarDestinatariosRecepcionUbicacionYMS(IN id INT, IN actores VARCHAR(500), IN login VARCHAR(50),
  IN idCompany INT)
BEGIN
  SELECT u.Email, COALESCE(u.IdiomaNotificacion, 'es') AS IdiomaNotificacion
  FROM GT_USERS u
  WHERE (u.Login = login OR u.Login = (SELECT r.Login FROM YMSReception r WHERE r.IdYMSReception = id))
    AND u.Email IS NOT NULL AND REPLACE(COALESCE(actores, ''), ',', '') <> ''
    AND (idCompany IS NULL OR idCompany <= 0 OR EXISTS (SELECT 1 FROM GT_USUARIOSXENTIDADES ue WHERE ue.Login = u.Login AND ue.IdEntidad = idCompany));
END //
CREATE OR REPLACE PROCEDURE GT_ConsultarDestinatariosWWithdrawal(IN id INT, IN actores VARCHAR(500), IN login VARCHAR(50),
  IN idCompany INT)
BEGIN
  SELECT u.Email, COALESCE(u.IdiomaNotificacion, 'es') AS IdiomaNotificacion
  FROM GT_USERS u
  WHERE (u.Login = login OR u.Login = (SELECT w.Login FROM ST_WWithdrawal w WHERE w.IdWWithdrawal = id))
    AND u.Email IS NOT NULL AND REPLACE(COALESCE(actores, ''), ',', '') <> ''
    AND (idCompany IS NULL OR idCompany <= 0 OR EXISTS (SELECT 1 FROM GT_USUARIOSXENTIDADES ue WHERE ue.Login = u.Login AND ue.IdEntidad = idCompany));
END //
DELIMITER ;
-- the WMS statuses as Pop_AddStatusWMS keeps them (CatStatusWMSDAL): a description, a type (W: the status moves the
-- location's max/min, ReceptionBLL and StorageWMSBLL) and whether it is still offered (its delete)
ALTER TABLE ST_InventoryStatusWMS ADD COLUMN IF NOT EXISTS Description VARCHAR(200) NULL;
ALTER TABLE ST_InventoryStatusWMS ADD COLUMN IF NOT EXISTS Type CHAR(1) NULL;
ALTER TABLE ST_InventoryStatusWMS ADD COLUMN IF NOT EXISTS Active TINYINT(1) NOT NULL DEFAULT 1;
-- the package identifiers a withdrawal line takes out (RelWWithdrawalDetailPackageIdentifierDAL: Pop_SearchMerchandiseWWithdrawal's
-- Add; Pag_AddWWithdrawal's deletes)
CREATE TABLE IF NOT EXISTS ST_RelWWithdrawalDetailPackageIdentifier (
  IdRelWWithdrawalDetailPackageIdentifier INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdWWithdrawalDetail INT NOT NULL,
  IdPackageIdentifier INT NOT NULL,
  KEY IX_RelWWithdrawalDetailPackageIdentifier (IdPackageIdentifier)
);
-- the goods of a YMS reception's equipment kept outside it, at a yard location (YMSReceptionGoodDAL: YMSReceptionDetailBLL)
CREATE TABLE IF NOT EXISTS ST_YMSReceptionGood (
  IdYMSReceptionGood INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdYMSReception INT NOT NULL,
  IdPackingList INT NULL,
  IdPackingListDetail INT NULL,
  IdPackageIdentifier INT NULL,
  IdYMSLocation INT NULL,
  InEquipment TINYINT(1) NOT NULL DEFAULT 0,
  Date DATETIME NULL,
  Login VARCHAR(50) NULL,
  Active TINYINT(1) NOT NULL DEFAULT 1
);
-- whether a package's serial number was shipped again (RelPackageIdentifierSerialNumberDAL.Update: the reships)
ALTER TABLE ST_RelPackageIdentifierSerialNumber ADD COLUMN IF NOT EXISTS ReShipped TINYINT(1) NOT NULL DEFAULT 0;
-- the models a storage place keeps (RelModelWMSLocationDAL: Pag_AddWMSLocation)
CREATE TABLE IF NOT EXISTS ST_RelModelWMSLocation (
  IdRelModelWMSLocation INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdWMSLocation INT NOT NULL,
  IdModel INT NOT NULL,
  UNIQUE KEY UX_RelModelWMSLocation (IdWMSLocation, IdModel)
);
-- WSTransfer's WMSReceptions and Containers documents (ReceptionBLL, EquipmentBLL): their types without XSD or XSLT
INSERT IGNORE INTO ST_WebService (IdWebService, WebServiceName, Name, Url, Xsd, Xslt, DisplayName, Active) VALUES
  (1701, 'WSTransfer', 'WMSReceptions', NULL, '', '', 'Recepciones WMS', 1), (1702, 'WSTransfer', 'Containers', NULL, '', '', 'Contenedores', 1);
