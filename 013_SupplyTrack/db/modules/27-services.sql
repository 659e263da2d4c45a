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
-- The address of WSTraffic (GetTrafficData's calls are logged against it)
INSERT INTO ST_WebService (WebServiceName, Url, DisplayName, Active) SELECT 'WSTraffic', 'http://Servicios/V2/WSTraffic.asmx', 'WSTraffic', 1 FROM DUAL
  WHERE NOT EXISTS (SELECT 1 FROM ST_WebService WHERE Url = 'http://Servicios/V2/WSTraffic.asmx');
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
-- CR-16901's line (16-cargo.sql) took REC-9001's line 16901 whole
INSERT IGNORE INTO ST_RelCargoReleaseDetailReceptionDetail (IdRelCargoReleaseDetailReceptionDetail, IdCargoReleaseDetail, IdReceptionDetail,
  Quantity, QuantityReShipped) VALUES (16901, 16901, 16901, 10, 0);
-- The demo company lets the web services change its inventory (InventoryLevel.UpdateInventoryLevel)
UPDATE Settings SET AlterInventoryWS = 1 WHERE IdCompany = 1;
-- The demo company's movement notice settings (MovementNotice.AddMovementNotice): transfer between plants, movement New,
-- operation Exit, the customs broker's patent 1 (with its CURP) and customs office; the movement type as the catalogue's
-- sequence (A new, B removal: 21-entities.sql)
UPDATE Settings SET IdMovementNoticeType = 2103, MovementType = 'A', IdOperationTypeMovementNotice = 2102, IdPatentMovementNotice = 1,
  IdCustomMovementNotice = 240 WHERE IdCompany = 1 AND IdMovementNoticeType IS NULL;
UPDATE Settings SET MovementType = IF(MovementType = '2', 'B', 'A') WHERE MovementType IN ('1', '2');
UPDATE GT_Patentes SET CURP = 'GOAM800101HNLRRN09' WHERE IdPatente = 1 AND CURP IS NULL;
INSERT INTO ST_WebService (WebServiceName, Name, Xsd, Xslt, DisplayName, Active) SELECT 'MovementNotice', 'MovementNotice', '', '', 'Avisos de movimiento', 1 FROM DUAL
  WHERE NOT EXISTS (SELECT 1 FROM ST_WebService WHERE Name = 'MovementNotice');
INSERT INTO ST_WebService (WebServiceName, Name, Xsd, Xslt, DisplayName, Active) SELECT 'Services', 'Services', '', '', 'Servicios', 1 FROM DUAL
  WHERE NOT EXISTS (SELECT 1 FROM ST_WebService WHERE Name = 'Services');
-- BrimelorLicense.GetLicenseServiceNumber (LicenceBLL.SelectByLevel; CompanyTransaction, PFacturacionBLL.GetLicence): the
-- licences by level (BASIC, ADVANCED, PREMIER, ELITE) and the service number each is sold under
CREATE TABLE IF NOT EXISTS ST_Licence (
  IdLicence INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Level VARCHAR(20) NOT NULL,
  ServiceNumber VARCHAR(50) NOT NULL,
  Active TINYINT(1) NOT NULL DEFAULT 1
);
INSERT IGNORE INTO ST_Licence (IdLicence, Level, ServiceNumber) VALUES
  (2701, 'BASIC', 'ST-LIC-0001'), (2702, 'ADVANCED', 'ST-LIC-0002'), (2703, 'PREMIER', 'ST-LIC-0003'), (2704, 'ELITE', 'ST-LIC-0004');
-- WSUser.ConsultCreateEntityByUser (clsAcceso.InsertaUsuarioXEntidadExist, also SalesOrder, WSPurchaseOrder, OrdenVentaBLL):
-- the user joins the entity unless already in it
DELIMITER //
CREATE OR REPLACE PROCEDURE GT_InsertarUsuarioXEntidadExist(IN Login VARCHAR(50), IN IdEntidad INT)
BEGIN
  INSERT IGNORE INTO GT_USUARIOSXENTIDADES (Login, IdEntidad) SELECT u.Login, IdEntidad FROM GT_USERS u WHERE u.Login = Login;
END //
-- WSUser.CreateUserMLD (UserBLL.createUser: clsAcceso.InsertaUsuarioXEntidad): the new user joins its entity
CREATE OR REPLACE PROCEDURE GT_InsertarUsuarioXEntidad(IN Login VARCHAR(50), IN IdEntidad INT)
BEGIN
  INSERT IGNORE INTO GT_USUARIOSXENTIDADES (Login, IdEntidad) VALUES (Login, IdEntidad);
END //
-- WSEntityMLD.ConsultEntity (clsEntidad.ConsultarEntidadesByWS): the entities of the parent entity whose name, address,
-- postal code and short name hold what is given (an empty one: any)
CREATE OR REPLACE PROCEDURE GT_ConsultarEntidadesWS(IN razonSocial VARCHAR(200), IN direccion VARCHAR(200), IN codigoPostal VARCHAR(20),
  IN nombreCorto VARCHAR(50), IN culture VARCHAR(10), IN idEntidadP INT)
BEGIN
  SELECT e.IdEntidad, e.NumeroEntidad, e.RazonSocial, COALESCE(e.RFC, '') AS RFC, COALESCE(e.Dir1, '') AS Dir1, COALESCE(e.CP, '') AS CP,
         COALESCE(s.Nombre, e.Estado, '') AS Estado, COALESCE(IF(culture LIKE 'en%', p.Name, p.Nombre), e.Pais, '') AS Pais,
         e.Tipo, COALESCE(e.URLLogo, '') AS Logotipo
  FROM GT_ENTIDADES e LEFT JOIN GT_CATALOGOS s ON s.IdCatalogo = e.IdEstado LEFT JOIN GT_CATALOGOS p ON p.IdCatalogo = e.IdPais
  WHERE e.Activo = 1 AND (e.IdEntidadP = idEntidadP OR e.IdEntidad = idEntidadP)
    AND (COALESCE(razonSocial, '') = '' OR e.RazonSocial LIKE CONCAT('%', razonSocial, '%'))
    AND (COALESCE(direccion, '') = '' OR CONCAT_WS(' ', e.Dir1, e.Dir2) LIKE CONCAT('%', direccion, '%'))
    AND (COALESCE(codigoPostal, '') = '' OR e.CP = codigoPostal)
    AND (COALESCE(nombreCorto, '') = '' OR e.NombreCorto LIKE CONCAT('%', nombreCorto, '%'))
  ORDER BY e.RazonSocial;
END //
DELIMITER ;
-- WSUser.CreateUserMLD (UserBLL.createUser): the profile a user created from another web system gets (code Client)
INSERT IGNORE INTO GT_GROUPS (IdGroup, Nombre, Descripcion, Name, Description, Code) VALUES
  (2701, 'Clientes', 'Usuarios de clientes y socios', 'Clients', 'Client and partner users', 'Client');
-- CompanyTransaction.GetTransactionPerYear: a company's billing of a year when it is known (PFacturacionDAL), else its
-- purchase orders of the year, open or closed, with their currency (the demo's in dollars) and lines; a closed order of 2025
CREATE TABLE IF NOT EXISTS ST_PFacturacion (
  IdPruebaFacturacion INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCompania INT NOT NULL,
  Year INT NOT NULL,
  MontoPrFact DECIMAL(18,2) NOT NULL DEFAULT 0
);
INSERT IGNORE INTO ST_PFacturacion (IdPruebaFacturacion, IdCompania, Year, MontoPrFact) VALUES (2701, 1, 2024, 87500.00);
ALTER TABLE ST_OrdenCompra ADD COLUMN IF NOT EXISTS IdMoneda INT NULL;
UPDATE ST_OrdenCompra SET IdMoneda = 1902 WHERE IdOrden IN (9001, 9002, 10801) AND IdMoneda IS NULL;
INSERT IGNORE INTO ST_OrdenCompra (IdOrden, IdCompania, NumeroOrden, Tipo, IdProveedor, FechaOrden, Abierta, Activo, IdMoneda) VALUES
  (2701, 1, 'OC-2701', 'P', 9001, '2025-06-10', 0, 1, 1902);
INSERT IGNORE INTO ST_PartesXOrdenCompra (IdPartesXOrdenCompra, IdOrden, Item, IdParte, CantidadUMC, PrecioUnitario, NumeroParteXProveedor) VALUES
  (2701, 2701, 1, 9001, 400, 12.5, 'AN-LAM-1'), (2702, 2701, 2, 9002, 2000, 0.75, 'PI-TAP-50');
-- GeoLocation.UpdateGeoLocation: the Monterrey port (origin and destination) lies in the catalogue's city of Monterrey
UPDATE ST_Port SET IdCity = 1931 WHERE IdPort = 1502 AND IdCity IS NULL;
-- BillOfMaterials_OBRILIO.GetBillOfMaterials: when a BOM element or a substitute of it last changed (those changed since the
-- last hand-over to OBRILIO are handed over)
ALTER TABLE MaterialStructure ADD COLUMN IF NOT EXISTS ModifiedDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP ON UPDATE CURRENT_TIMESTAMP;
ALTER TABLE MaterialSubstitute ADD COLUMN IF NOT EXISTS ModifiedDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP ON UPDATE CURRENT_TIMESTAMP;
-- A substitute of the demo model's cable (BillOfMaterials_OBRILIO hands it over with its element)
INSERT IGNORE INTO MaterialSubstitute (IdMaterialSubstitute, IdMaterialStructure, IdPartModel, Priority, RequiredQty, ScrapQty, WasteQty) VALUES
  (2701, 1, 1003, 1, 2.5, 0.05, 0.01);
-- Parts_Supplier.AddPartsSupplier: the production lines a supplier's part goes to (ParteXProveedorXLineaDAL)
CREATE TABLE IF NOT EXISTS ST_ParteXProveedorXLinea (
  IdParteXProveedorXLinea INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdParteProveedor INT NOT NULL,
  IdLine INT NOT NULL
);
-- Parts_Supplier.AddPartsSupplier: the numeric ISO codes of Mexico and the United States (a supplier's part's country, Pais)
UPDATE GT_CATALOGOS SET StringVar4 = '484' WHERE IdCatalogo = 193 AND IdDominio = 1 AND StringVar4 IS NULL;
UPDATE GT_CATALOGOS SET StringVar4 = '840' WHERE IdCatalogo = 2 AND IdDominio = 1 AND StringVar4 IS NULL;
-- ==== hi: ConsumptionByCountryOfOrigin.AddConsumption: a consumption order keeps the countries of origin of its model and
-- its part (catalogue of countries), and the parts equivalent to its part (ConsumptionOrderDetailDAL), each with the day
-- it was sent
ALTER TABLE ST_ConsumptionOrder ADD COLUMN IF NOT EXISTS IdCompanyModelCountryOfOrigin INT NULL,
  ADD COLUMN IF NOT EXISTS IdCompanyPartCountryOfOrigin INT NULL;
CREATE TABLE IF NOT EXISTS ST_ConsumptionOrderDetail (
  IdConsumptionOrderDetail INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdConsumptionOrder INT NOT NULL,
  IdPartOriginal INT NOT NULL,
  Date DATETIME NULL
);
-- ==== hi: InventoryReport.ReceiveInventory: the document type it takes (InventoryReports) and its XSD
INSERT INTO ST_WebService (WebServiceName, Name, Xsd, Xslt, DisplayName, Active) SELECT 'InventoryReport', 'InventoryReports', '~/Servicios/XSD/InventoryReports.xsd', '', 'Inventario físico', 1 FROM DUAL
  WHERE NOT EXISTS (SELECT 1 FROM ST_WebService WHERE Name = 'InventoryReports');
-- ==== hi: Empaque.Package: a package setting keeps the use type, measures and weights the partners send
ALTER TABLE ST_PackageSettings ADD COLUMN IF NOT EXISTS IdUseType INT NULL, ADD COLUMN IF NOT EXISTS Large DECIMAL(18,5) NULL,
  ADD COLUMN IF NOT EXISTS Width DECIMAL(18,5) NULL, ADD COLUMN IF NOT EXISTS Height DECIMAL(18,5) NULL,
  ADD COLUMN IF NOT EXISTS UnitWeight DECIMAL(18,5) NULL, ADD COLUMN IF NOT EXISTS PackageWeight DECIMAL(18,5) NULL;
-- ==== hi: ReleaseHeaderDetail.AddReleaseHeaderDetail: a purchase order's delivery location, where its releases go (the
-- demo company's purchase orders deliver to PLANTA01: set at the end of the last module file, after every order is
-- loaded); the supplier location numbered as its supplier, which the service reads a release's events' supplier by
ALTER TABLE ST_OrdenCompra ADD COLUMN IF NOT EXISTS IdUbicacion INT NULL;
INSERT IGNORE INTO GT_UBICACIONES (IdUbicacion, IdEntidad, NumeroUbicacion, Descripcion, Domicilio, Ciudad, Estado, CP, IdPais, IdEstado, IdCiudad, Activo) VALUES
  (5201, 9001, 'PROV001', 'Planta Aceros del Norte (liberaciones)', 'Av. Acero 10', 'Monterrey', 'Nuevo León', '64000', 193, 1921, 1931, 1),
  (5202, 9002, 'PROV002', 'Bodega Plásticos Industriales (liberaciones)', 'Calle Resina 22', 'Saltillo', 'Coahuila', '25000', 193, 1923, 1933, 1);
-- ==== hi: InventoryEngineSynchronization.ashx (ExternalApplicationDAL.SelectExternalApplicationXEntity): the entities each
-- external application may synchronize, known to the engine's clients by the entity's guid (the demo company's for both
-- demo applications)
ALTER TABLE GT_ENTIDADES ADD COLUMN IF NOT EXISTS ObjectGuid CHAR(36) NULL;
UPDATE GT_ENTIDADES SET ObjectGuid = '5e3b1c52-0d1a-4c52-9a37-2f6e0c1d0001' WHERE IdEntidad = 1 AND ObjectGuid IS NULL;
CREATE TABLE IF NOT EXISTS ST_ExternalApplicationXEntity (
  IdExternalApplicationXEntity INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdExternalApplication INT NOT NULL,
  IdEntidad INT NOT NULL
);
INSERT IGNORE INTO ST_ExternalApplicationXEntity (IdExternalApplicationXEntity, IdExternalApplication, IdEntidad) VALUES (1, 1, 1), (2, 2, 1);
-- PurchaseOrderService.updatePurchaseOrderService: a pre-order's provisional number (the number it had before the ERP gave
-- it its purchase order number) and when the ERP authorized it; a pre-order of the demo company waiting for its number
ALTER TABLE ST_OrdenCompra ADD COLUMN IF NOT EXISTS NumeroOrdenProvisional VARCHAR(50) NULL;
ALTER TABLE ST_OrdenCompra ADD COLUMN IF NOT EXISTS LastTransfer DATETIME NULL;
INSERT IGNORE INTO ST_OrdenCompra (IdOrden, IdCompania, NumeroOrden, Tipo, IdProveedor, IdIncoterm, FechaOrden, Abierta, Activo, NumeroOrdenProvisional, IdMoneda)
  VALUES (2751, 1, 'PRE-2751', 'P', 9001, 1, '2026-11-20', 1, 1, 'PRE-2751', 1902);
-- PedimentoByInboundControlNumber.GetPedimentoByInboundControlNumber: the inbound control number of a purchase invoice of the
-- demo company that came in by an import pedimento
UPDATE Factura SET NoControl = 'ICN-1911' WHERE IdFactura = 1911 AND NoControl IS NULL;
INSERT INTO ST_WebService (WebServiceName, Name, Xsd, Xslt, DisplayName, Active) SELECT 'PedimentoByInboundControlNumber', 'PedimentoByInboundControlNumber', '', '',
  'Pedimento por número de control de entrada', 1 FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM ST_WebService WHERE Name = 'PedimentoByInboundControlNumber');
-- PaymentBalance.UpdatePaymentBalance: the payments the ERP made on a purchase invoice (PaymentDAL: reference, amount, date,
-- document type, the invoice's total, currency and exchange rate as the ERP gave them, the payment's currency and rate),
-- the payment document types by their acronym, and the ERP's acronym of each invoice status
CREATE TABLE IF NOT EXISTS ST_PaymentDocumentType (
  IdPaymentDocumentType INT NOT NULL PRIMARY KEY,
  Acronym VARCHAR(10) NOT NULL,
  Nombre VARCHAR(100) NOT NULL,
  Name VARCHAR(100) NOT NULL,
  Active TINYINT(1) NOT NULL DEFAULT 1
);
INSERT IGNORE INTO ST_PaymentDocumentType (IdPaymentDocumentType, Acronym, Nombre, Name) VALUES
  (1, 'TR', 'Transferencia', 'Wire transfer'), (2, 'CH', 'Cheque', 'Check'), (3, 'NC', 'Nota de crédito', 'Credit note');
CREATE TABLE IF NOT EXISTS ST_Payment (
  IdPayment INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdInvoice INT NOT NULL,
  ReferenceNumber VARCHAR(100) NULL,
  Amount DECIMAL(18,4) NOT NULL DEFAULT 0,
  Date DATETIME NULL,
  IdPaymentDocumentType INT NULL,
  InvoiceTotalAmount DECIMAL(18,4) NOT NULL DEFAULT 0,
  IdInvoiceCurrency INT NULL,
  InvoiceCurrencyChange DECIMAL(18,6) NOT NULL DEFAULT 0,
  InvoiceDate DATETIME NULL,
  IdPaymentCurrency INT NULL,
  PaymentCurrencyChange DECIMAL(18,6) NOT NULL DEFAULT 0,
  Active TINYINT(1) NOT NULL DEFAULT 1
);
ALTER TABLE ST_StatusInvoicesERP ADD COLUMN IF NOT EXISTS Acronym VARCHAR(10) NULL;
UPDATE ST_StatusInvoicesERP SET Acronym = CASE IdStatusInvoicesERP WHEN 1 THEN 'R' WHEN 2 THEN 'P' WHEN 3 THEN 'C' END WHERE Acronym IS NULL;
-- CustomBrokerInvoice_OBRILIO: when a customs broker's invoice to the company was handed to OBRILIO (confirmTransference);
-- an invoice of the demo company's customs broker not handed over yet, in US dollars at 30 days with no incoterm (the
-- entries of domains 2, 7 and 8 the old invoice page lists; the dollar and the term under the same ids in CatCurrency and
-- GT_PaymentCondition, which the hand-over reads)
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS OBRILIOTransferenceDate DATETIME NULL;
INSERT IGNORE INTO Factura (IdFactura, NumeroFactura, IdCompania, IdMoneda, FechaFactura, Tipo, Compra, IdProveedor, TipoCambio, FactorMoneda,
  ValorServicios, Subtotal, Impuestos, Retenciones, Total, ValorDolar, NoControl, Observaciones, Login, IdFormaPago, Contrato, IdUbicacionProveedor, IdUbicacionCliente, IdIncoterm)
  VALUES (2753, 'AAF-2753', 1, 1902, '2026-11-25', 'C', 1, 9103, 1, 1, 1250, 1250, 200, 25, 1425, 1425, 'CTRL-2753', 'Honorarios del pedimento 6000901',
  'admin', 27541, 'CT-AAF-01', 53701, 1, 1201);
-- Invoice_Broker.GetInvoces: the catalogue entries an invoice is handed over with (a payment term, domain 7, and an incoterm,
-- domain 8, under the names of the company's payment conditions and incoterms; the invoice types, domain 69, by their
-- letter); the city, state and country of the demo company's plant; a supplier's invoice of October with two lines, from
-- its plant in Monterrey (in US dollars and FCA, the entries of domains 2 and 8 the old invoice page lists, the incoterm
-- under the same id in CatIncoterm); each payment term of domain 7 a payment condition of its name (AddInvoiceCustomBroker's)
INSERT INTO GT_CATALOGOS (IdCatalogo, IdDominio, Codigo, Nombre, Name, Descripcion, Description, StringVar1, Activo) VALUES
  (27541, 7, '30', '30 días', '30 days', '30 días', '30 days', '30', 1)
ON DUPLICATE KEY UPDATE Descripcion = VALUES(Descripcion), Description = VALUES(Description), StringVar1 = VALUES(StringVar1);
INSERT IGNORE INTO GT_CATALOGOS (IdCatalogo, IdDominio, Codigo, Nombre, Name, StringVar1, Activo) VALUES
  (27542, 8, 'FCA', 'FCA', 'FCA', NULL, 1), (1, 8, 'EXW', 'EXW', 'EXW', NULL, 1), (27547, 8, 'DAP', 'DAP', 'DAP', NULL, 1),
  (27543, 69, 'C', 'FACTURA', 'INVOICE', 'C', 1), (27544, 69, 'R', 'NOTA DE CREDITO', 'CREDIT MEMO', 'R', 1);
INSERT IGNORE INTO CatIncoterm (IdCatalog, Name, Description, Active) VALUES (27542, 'FCA', 'Free Carrier', 1);
INSERT IGNORE INTO GT_PaymentCondition (IdPaymentCondition, Nombre, Name, Descripcion, Description, RequiredQuantity, IdPeriod) VALUES
  (27541, '30 días', '30 days', 'Pago a 30 días', 'Payment in 30 days', 30, 1),
  (2490, 'Por definir', 'To be defined', 'Por definir', 'To be defined', 0, 1), (2491, 'Transferencia electrónica', 'Wire transfer', 'Transferencia electrónica', 'Wire transfer', 0, 1),
  (24612, 'Cheque', 'Check', 'Cheque', 'Check', 0, 1);
UPDATE GT_UBICACIONES SET IdCiudad = 1931, IdEstado = 1921, IdPais = 193 WHERE IdUbicacion = 1 AND IdCiudad IS NULL;
INSERT IGNORE INTO GT_ENTIDADES (IdEntidad, IdEntidadP, NumeroEntidad, Tipo, RazonSocial, NombreCorto, RFC, Activo)
  VALUES (92754, 1, 'PROV2754', 'P', 'Laminados del Norte, S.A. de C.V.', 'Laminados Norte', 'LNO990101BB2', 1);
INSERT IGNORE INTO GT_UBICACIONES (IdUbicacion, IdEntidad, NumeroUbicacion, Descripcion, Domicilio, Ciudad, Estado, CP, Activo, IdPais, IdEstado, IdCiudad)
  VALUES (92754, 92754, 'UBPROV2754', 'Planta Laminados del Norte', 'Av. Constitución 100', 'Monterrey', 'Nuevo León', '64000', 1, 193, 1921, 1931);
INSERT IGNORE INTO Factura (IdFactura, NumeroFactura, IdCompania, IdMoneda, FechaFactura, Tipo, Compra, IdProveedor, IdUbicacionProveedor,
  IdUbicacion, IdIncoterm, IdFormaPago, TipoCambio, FactorMoneda, ValorMateriales, Subtotal, Impuestos, Total, ValorDolar, NoControl, Login, IdUbicacionCliente)
  VALUES (2754, 'AN-2754', 1, 1902, '2026-10-15', 'C', 1, 92754, 92754, 1, 27542, 27541, 1, 1, 1500, 1500, 240, 1740, 1740, 'CTRL-2754', 'admin', 1);
INSERT IGNORE INTO FacturaDetalle (IdDetalleFactura, IdFactura, Item, IdParte, CantidadUMC, IdUMC, PrecioUnitario, Importe, Impuesto, Total, Descripcion) VALUES
  (2754, 2754, 1, 901, 100, 102, 12.5, 1250, 200, 1450, 'Lamina de acero'),
  (2755, 2754, 2, 902, 1000, 102, 0.25, 250, 40, 290, 'Tapon plastico');
-- SalesOrder.AddSalesOrders (SAPMeasurementUnitDAL): the units of measure of a company's ERP by their code, each the
-- catalogue's unit (domain 15) it stands for; the demo company's ERP says PC for a piece
CREATE TABLE IF NOT EXISTS ST_SAPMeasurementUnit (
  IdSAPMeasurementUnit INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCompany INT NOT NULL,
  Code VARCHAR(20) NOT NULL,
  IdMeasurementUnit INT NOT NULL
);
INSERT IGNORE INTO ST_SAPMeasurementUnit (IdSAPMeasurementUnit, IdCompany, Code, IdMeasurementUnit) VALUES (2755, 1, 'PC', 70703);
-- SalesOrder.AddSalesOrders: a sales order's (ST_OrdenCompra, Tipo V) customer location, company location and recipient's
-- location, seller, dates, currency, payment term, whether it is a service order, its cost center and remarks, and its
-- comments as a chain of blocks of up to 200 characters (CommentBlockDAL: each block knows the one before it)
ALTER TABLE ST_OrdenCompra ADD COLUMN IF NOT EXISTS IdUbicacionProveedor INT NULL, ADD COLUMN IF NOT EXISTS IdUbicacionCompania INT NULL,
  ADD COLUMN IF NOT EXISTS IdUbicacion INT NULL, ADD COLUMN IF NOT EXISTS Login VARCHAR(50) NULL, ADD COLUMN IF NOT EXISTS FechaFinal DATETIME NULL,
  ADD COLUMN IF NOT EXISTS FechaCreacion DATETIME NULL, ADD COLUMN IF NOT EXISTS FechaEntrega DATETIME NULL, ADD COLUMN IF NOT EXISTS IdMoneda INT NULL,
  ADD COLUMN IF NOT EXISTS IdFormaPago INT NULL, ADD COLUMN IF NOT EXISTS Service TINYINT(1) NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS IdCostCenter INT NULL, ADD COLUMN IF NOT EXISTS Observaciones VARCHAR(1000) NULL, ADD COLUMN IF NOT EXISTS IdCommentBlock INT NULL;
CREATE TABLE IF NOT EXISTS ST_CommentBlock (
  IdCommentBlock INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  CommentText VARCHAR(200) NOT NULL,
  IdPrevCommentBlock INT NULL
);
-- The customs broker's location a company ships a customer's sales orders to (CustomBrokerbyCustomerDAL: SalesOrder's lines
-- give their order that ship-to location)
CREATE TABLE IF NOT EXISTS ST_CustomBrokerbyCustomer (
  IdCustomBrokerbyCustomer INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCompany INT NOT NULL,
  IdCustomer INT NOT NULL,
  IdShipToLocation INT NOT NULL,
  ModifiedDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);
-- The customs broker a customer's part is sent through (PartsXSupplierDAL.UpdateCustomBroker)
ALTER TABLE GT_PartesProveedor ADD COLUMN IF NOT EXISTS IdCustomBroker INT NULL;
-- SalesOrder.AddSalesOrders: an order line's purchase unit and quantity, its unit of measure, the quantity confirmed, its
-- description, delivery date, whether it is blocked, its comments and when the ERP last changed it
ALTER TABLE ST_PartesXOrdenCompra ADD COLUMN IF NOT EXISTS IdUMC INT NULL, ADD COLUMN IF NOT EXISTS IdUMP INT NULL,
  ADD COLUMN IF NOT EXISTS CantidadUMP DECIMAL(18,4) NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS CantidadOrden DECIMAL(18,4) NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS Descripcion VARCHAR(250) NULL, ADD COLUMN IF NOT EXISTS FechaEntrega DATETIME NULL,
  ADD COLUMN IF NOT EXISTS Bloqueado TINYINT(1) NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS IdCommentBlock INT NULL,
  ADD COLUMN IF NOT EXISTS ModificationDate DATETIME NULL;
-- PurchaseOrder.AddPurchaseOrders (NumberERPDAL): the number a company's ERP gives another SupplyTrack company (a supplier
-- that is a company of the site: its purchase order is the other's sales transaction), with that company's and location's numbers
CREATE TABLE IF NOT EXISTS ST_NumberERP (
  IdNumberERP INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCompany INT NOT NULL,
  NumberInERP VARCHAR(50) NOT NULL,
  NumberCompany VARCHAR(50) NOT NULL,
  NumberLocation VARCHAR(50) NULL
);
-- PurchaseOrder.AddPurchaseOrders stores the orders of the companies implemented in SupplyTrack (Settings.CompaniesImplemented:
-- their ids, comma separated): the demo company is
UPDATE Settings SET CompaniesImplemented = '1' WHERE IdCompany = 1 AND CompaniesImplemented IS NULL;
-- PurchaseOrder.AddPurchaseOrders: an order's recipient may be the company itself (type of recipient C, domain 26)
INSERT IGNORE INTO GT_CATALOGOS (IdCatalogo, IdDominio, Codigo, Nombre, Name, StringVar1, Activo) VALUES (27545, 26, 'C', 'Compañía', 'Company', 'C', 1);
-- PurchaseOrder.AddPurchaseOrders: a purchase order's (ST_OrdenCompra, Tipo P) authorizer (the login of the employee number
-- sent), requisition, requesting area and petitioner, revision, printing and start dates, spot buy and its cause, and ledger
-- accounts
ALTER TABLE ST_OrdenCompra ADD COLUMN IF NOT EXISTS Authorized VARCHAR(50) NULL, ADD COLUMN IF NOT EXISTS NoRequisicion VARCHAR(50) NULL,
  ADD COLUMN IF NOT EXISTS AreaSolicitante VARCHAR(100) NULL, ADD COLUMN IF NOT EXISTS Solicitante VARCHAR(50) NULL,
  ADD COLUMN IF NOT EXISTS FechaRevision DATETIME NULL, ADD COLUMN IF NOT EXISTS FechaImpresion DATETIME NULL, ADD COLUMN IF NOT EXISTS FechaInicial DATETIME NULL,
  ADD COLUMN IF NOT EXISTS SpotBuy TINYINT(1) NULL, ADD COLUMN IF NOT EXISTS IdCauseSpotBuy INT NULL,
  ADD COLUMN IF NOT EXISTS IdLedgerAccount INT NULL, ADD COLUMN IF NOT EXISTS IdSubLedgerAccount INT NULL;
-- InvoiceFromKentico.TransferSellInvoice: the catalogue entries its sales invoices take by name (the US dollar as the portal
-- names it is domain 2's 1902 of module 19; a customer's location type, domain 14, is the one entry its name finds,
-- 'Ubicación cliente' 21856 below)
-- the customer's location the portal's invoices go to (its entity number as the location's number, of type customer location)
INSERT IGNORE INTO GT_UBICACIONES (IdUbicacion, IdEntidad, NumeroUbicacion, Descripcion, Domicilio, CP, Activo, IdTipoUbicacion, IdPais, IdEstado, IdCiudad)
  VALUES (2757, 901, 'CL901', 'CL901', 'Av. Norte 1', '64000', 1, 21856, 193, 1921, 1931);
-- the demo company's automatic sales number pattern, which numbers the portal's sales invoices (KEN-2758, KEN-2759, ...)
INSERT INTO ST_NumberPattern (IdCompany, InvoiceType, Prefix, NumberLength, StartNumber, Automatic)
  SELECT 1, 1, 'KEN-', 4, 2757, 1 FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM ST_NumberPattern WHERE IdCompany = 1 AND InvoiceType = 1);
-- ==== hj: InventoryEngineSynchronization.ashx SyncWindowOpen / SyncWindowClose (SyncWindowDAL, ResultReportDAL,
-- SynchronizationDAL.SelectVersionsForObject): a reconciliation window is a row of ST_SyncWindow with the guid the client
-- closes it by and the companies' ids of a window controlled by RFC; SyncWindowDAL's object queries read it as the view
-- SyncWindow (open while Pending). A result report the client's engine sends at the close is a ResultReport row known by
-- its guid, with the server's version of it.
ALTER TABLE ST_SyncWindow
  ADD COLUMN IF NOT EXISTS ObjectGuid CHAR(36) NULL,
  ADD COLUMN IF NOT EXISTS CompaniesIDs VARCHAR(500) NULL;
CREATE OR REPLACE VIEW SyncWindow AS
  SELECT IdSyncWindow, ObjectGuid, CAST(Status = 'Pending' AS UNSIGNED) AS Active, IdCompany, Responsible, Status,
         RequestDataBaseControlBy, CompaniesIDs, OpenDate, CloseDate
  FROM ST_SyncWindow;
ALTER TABLE ResultReport
  ADD COLUMN IF NOT EXISTS ObjectGuid CHAR(36) NULL,
  ADD COLUMN IF NOT EXISTS ObjectVersion BIGINT NOT NULL DEFAULT 1,
  ADD COLUMN IF NOT EXISTS SyncNumber INT NULL;
CREATE UNIQUE INDEX IF NOT EXISTS UX_ResultReport_ObjectGuid ON ResultReport (ObjectGuid);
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
         d.CustomerInvoice AS CustomsInvoice, p.NumeroParteCompania AS PartNumbers, COALESCE(so.NumeroOrden, CAST(d.IdSalesOrder AS CHAR)) AS SO_SV, d.LineNumber,
         d.QuantityRequest, d.CarriersShippingInstructions, d.TrackingNumber, d.QuantityOfBundles, d.QuantityShipped,
         '' AS TypeBXS_SKID, NULL AS NumberOfSKID, '' AS PackingListNumber, d.QuantityBoxesPerSKID AS QtyBoxesPerSKID, d.QuantityPiecesPerBox AS QtyOfPiecesPerBox,
         d.Comments AS Comentario, d.WeightPerBox, d.TotalWeight, d.SKIDHeight, d.SKIDWidth, d.SKIDLength
  FROM ST_ShippingNotice n JOIN ST_ShippingNoticeDetail d ON d.IdShippingNotice = n.IdShippingNotice
    LEFT JOIN GT_ENTIDADES c ON c.IdEntidad = n.IdCustomer LEFT JOIN GT_CATALOGOS t ON t.IdCatalogo = n.IdTransportType
    LEFT JOIN Parte p ON p.IdParte = d.IdParte LEFT JOIN ST_OrdenCompra so ON so.IdOrden = d.IdSalesOrder
  WHERE n.IdShippingNotice = IdShippingNotice
  ORDER BY d.LineNumber, d.IdShippingNoticeDetail;
END //
DELIMITER ;
-- a shipping notice with a line that its Excel report lists
INSERT IGNORE INTO ST_ShippingNotice (IdShippingNotice, IdCompany, Folio, ShippingDate, IdCustomer, EntryNumber, SealNumber, DriverName,
  TrailerNumber, Comment, Closed, CreatedDate) VALUES (2701, 1, '0000002701', '2026-12-01', 901, 'EN-2701', 'SL-2701', 'Luis Garza', 'TR-55', 'Aviso de reporte', 0, '2026-12-01');
INSERT IGNORE INTO ST_ShippingNoticeDetail (IdShippingNoticeDetail, IdShippingNotice, IdParte, LineNumber, CustomerPO, Project, QuantityRequest,
  QuantityShipped, TrackingNumber, Comments, TotalWeight, IdSalesOrder, IdSalesOrderDetail, SKID, IdUnitOfMeasure, LastModification) VALUES (2701, 2701, 903, 1, 'PO-CLI-77', 'Proyecto Norte', 50, 50, 'TRK-2701', 'Completo', 125.5, 13903, 13903, 0, 102, '2026-12-02 09:00');
-- the sales order line it ships, as a notice's lines come from (SO-2701 of the customer's PO-CLI-77: 50 of PT-903 at 12)
INSERT IGNORE INTO ST_OrdenCompra (IdOrden, IdCompania, NumeroOrden, Tipo, IdCliente, FechaOrden, Abierta, Activo, IdMoneda, Login) VALUES
  (13903, 1, 'SO-2701', 'V', 901, '2026-11-28', 1, 1, 1902, 'admin');
INSERT IGNORE INTO ST_PartesXOrdenCompra (IdPartesXOrdenCompra, IdOrden, Item, IdParte, CantidadUMC, CantidadUMP, IdUMP, IdUMC, PrecioUnitario) VALUES
  (13903, 13903, 10, 903, 50, 50, 102, 102, 12);
-- the seller of SO-13901 (module 13's notice 0000013901), whose sales invoice takes it (ShippingNoticeBLL.GetSeller)
UPDATE ST_OrdenCompra SET Login = 'admin' WHERE IdOrden = 13901 AND Login IS NULL;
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
-- releases; and its exceptions raised in the window (when one is asked, the supplier's: the entity it blames or the
-- purchase order, POR, it was raised on), one row each,
-- then a count by cause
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
    AND (idsupplier IS NULL OR idsupplier <= 0 OR x.IdFactorEntity = idsupplier
         OR (x.DocumentType = 'POR' AND EXISTS (SELECT 1 FROM ST_OrdenCompra o WHERE o.IdOrden = x.IdDocument AND o.IdProveedor = idsupplier)))
  ORDER BY x.Fecha;
  SELECT CASE WHEN culture LIKE 'en%' THEN COALESCE(c.Name, c.Nombre) ELSE c.Nombre END AS Cause,
         COUNT(*) AS Exceptions, SUM(x.Critico) AS Critical
  FROM ST_ExceptionTrack x LEFT JOIN ST_Causa c ON c.IdCausa = x.IdCausa
  WHERE x.Compania = idcompany AND x.Fecha >= dateini AND x.Fecha < DATE_ADD(dateend, INTERVAL 1 DAY)
    AND (idsupplier IS NULL OR idsupplier <= 0 OR x.IdFactorEntity = idsupplier
         OR (x.DocumentType = 'POR' AND EXISTS (SELECT 1 FROM ST_OrdenCompra o WHERE o.IdOrden = x.IdDocument AND o.IdProveedor = idsupplier)))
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

-- Documents.asmx GetSalesReleaseList, GetLogisticBillingList, GetLogisticBillingExtraChargesList: two sales releases on the
-- sales order line 2401, and a logistic service invoice of supplier 9001 with extra charges
INSERT IGNORE INTO ST_Release (IdRelease, IdCompany, Number, IdOrderDetail, IdSupplierLocation, IdCustomerLocation, IdOriginLocation,
  IdDestinationLocation, Date, Type, Status, CreationMode, Closed, OrderQuantity, CreatedBy) VALUES
  (52801, 1, 'RLV-52801', 2401, 1, 9003, 1, 9003, '2026-12-01', 'S', 'A', 'M', 0, 10, 'admin'),
  (52802, 1, 'RLV-52802', 2401, 1, 9003, 1, 9003, '2026-12-08', 'S', 'A', 'M', 0, 10, 'admin');
INSERT IGNORE INTO Factura (IdFactura, NumeroFactura, IdCompania, IdMoneda, FechaFactura, Tipo, Compra, IdProveedor, IdCliente, TipoCambio,
  FactorMoneda, ValorServicios, Subtotal, Impuestos, Total, ValorDolar, ExtraCharges, Login, IdUbicacionProveedor, IdUbicacionCliente) VALUES
  (52801, 'SRV-52801', 1, 1902, '2026-12-02', 'S', 1, 9001, 1, 1, 1, 800, 800, 128, 928, 928, 1, 'admin', 9001, 1);
-- Invoices.asmx SelectInvoiceRelationForAdenda (Pag_Adenda): two sales invoices of customer 901 in the invoice relation REL-52801
INSERT IGNORE INTO Factura (IdFactura, NumeroFactura, IdCompania, IdMoneda, FechaFactura, Tipo, Compra, IdCliente, TipoCambio, FactorMoneda,
  Subtotal, Total, NumeroRelacionFacturas, Login, IdUbicacionProveedor, IdUbicacionCliente, IdIncoterm, IdFormaPago, IdUbicacionCompania, IdUbicacion) VALUES
  (52802, 'FV-52802', 1, 1902, '2026-12-03', 'V', 0, 901, 1, 1, 500, 580, 'REL-52801', 'admin', 1, 1201, 27542, 27541, 1, 1201),
  (52803, 'FV-52803', 1, 1902, '2026-12-03', 'V', 0, 901, 1, 1, 700, 812, 'REL-52801', 'admin', 1, 1201, 27542, 27541, 1, 1201);
-- Catalogos.asmx GetConversionFactor: purchase order OC-52801 of supplier 901 with a line of part 70703 (the supplier's part
-- 70701), whose pieces weigh 0.0125 kg each from that supplier
INSERT IGNORE INTO ST_OrdenCompra (IdOrden, IdCompania, NumeroOrden, Tipo, IdProveedor, FechaOrden, IdMoneda) VALUES (52801, 1, 'OC-52801', 'P', 901, '2026-12-01', 1902);
INSERT IGNORE INTO ST_PartesXOrdenCompra (IdPartesXOrdenCompra, IdOrden, Item, IdParte, CantidadUMC, CantidadUMP, IdUMP, IdUMC) VALUES
  (52801, 52801, 1, 70703, 400, 400, 70703, 70703);
INSERT IGNORE INTO GT_ConversionesUnidadesMedida (IdConversion, IdUMOrigen, IdUMDestino, Factor, IdParteProveedor, IdParte, Activo)
  VALUES (52801, 70703, 70701, 0.012500, 70701, NULL, 1);
-- SsPKYK.asmx GetSolutionList, GetWasteList (Pop_6sPKYK's solutions of an exception's case): the solutions and the wastes
-- (of a solution, or of none), named in Spanish and English
CREATE TABLE IF NOT EXISTS ST_CaseSolution (
  IDCaseSolution INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Code VARCHAR(20) NULL,
  Nombre VARCHAR(200) NOT NULL,
  Name VARCHAR(200) NOT NULL,
  Active TINYINT(1) NOT NULL DEFAULT 1
);
CREATE TABLE IF NOT EXISTS ST_Waste (
  IDWaste INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IDCaseSolution INT NULL,
  Code VARCHAR(20) NULL,
  Nombre VARCHAR(200) NOT NULL,
  Name VARCHAR(200) NOT NULL,
  Active TINYINT(1) NOT NULL DEFAULT 1
);
INSERT IGNORE INTO ST_CaseSolution (IDCaseSolution, Code, Nombre, Name) VALUES
  (1, 'REPROG', 'Reprogramar el embarque', 'Reschedule the shipment'), (2, 'PROVALT', 'Proveedor alterno', 'Alternate supplier');
INSERT IGNORE INTO ST_Waste (IDWaste, IDCaseSolution, Code, Nombre, Name) VALUES
  (1, NULL, 'ESPERA', 'Tiempo de espera', 'Waiting time'), (2, NULL, 'TRANSP', 'Transporte innecesario', 'Unnecessary transport'),
  (3, 1, 'INVENT', 'Inventario en exceso', 'Excess inventory');
-- Documents.asmx GetSalesOrderDetailList, GetSalesOrderWithDetail, GetSalesOrderWithDetailsList (Pag_AddShippingNotice's
-- sales order and item): a sales order's shipment status (FlexField1, as OrdenVentaBLL.UpdateShipmentStatus sets it; none:
-- not shipped); two sales orders of customer 901 with lines, SO-52602 shipped (status 30)
ALTER TABLE ST_OrdenCompra ADD COLUMN IF NOT EXISTS FlexField1 VARCHAR(100) NULL;
INSERT IGNORE INTO ST_OrdenCompra (IdOrden, IdCompania, NumeroOrden, Tipo, IdCliente, FechaOrden, Abierta, Activo, FlexField1, IdMoneda) VALUES
  (52601, 1, 'SO-52601', 'V', 901, '2026-12-01', 1, 1, NULL, 1902), (52602, 1, 'SO-52602', 'V', 901, '2026-12-02', 1, 1, '30', 1902);
INSERT IGNORE INTO ST_PartesXOrdenCompra (IdPartesXOrdenCompra, IdOrden, Item, IdParte, CantidadUMC, PrecioUnitario) VALUES
  (52601, 52601, 1, 70703, 100, 2.5), (52602, 52601, 2, 9001, 40, 12.5), (52603, 52602, 1, 70703, 60, 2.5);
-- Documents.asmx GetITNList: the EEIs (electronic export information) the company filed, with the ITN AES gave them
-- (InternalTransactionNumber) and the shipment's reference and entry numbers
CREATE TABLE IF NOT EXISTS ST_EEI (
  IdEEI INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCompany INT NOT NULL,
  ShipmentReferenceNumber VARCHAR(50) NULL,
  InternalTransactionNumber VARCHAR(30) NULL,
  EntryNumber VARCHAR(30) NULL
);
INSERT IGNORE INTO ST_EEI (IdEEI, IdCompany, ShipmentReferenceNumber, InternalTransactionNumber, EntryNumber) VALUES
  (52601, 1, 'SRN-52601', 'X20261201526010', 'ENT-52601'), (52602, 1, 'SRN-52602', 'X20261202526020', 'ENT-52602');
-- Pag_SearchEEI and WSTransfer's EEI document (EEIBLL.LoadXML): the whole EEI as AES gets it (its XML, shown through
-- Recursos/Plantillas/AESView.xslt), its commodity lines (EEIDetailDAL) and its parties (EEIPartiesDAL)
ALTER TABLE ST_EEI ADD COLUMN IF NOT EXISTS BatchControlNumber VARCHAR(100) NULL, ADD COLUMN IF NOT EXISTS BatchID VARCHAR(100) NULL, ADD COLUMN IF NOT EXISTS CarrierID VARCHAR(100) NULL, ADD COLUMN IF NOT EXISTS CarrierName VARCHAR(100) NULL, ADD COLUMN IF NOT EXISTS CountryOfUltimateDestiantion VARCHAR(100) NULL, ADD COLUMN IF NOT EXISTS EquipmentNumber VARCHAR(100) NULL, ADD COLUMN IF NOT EXISTS EstimatedDateofExport VARCHAR(100) NULL, ADD COLUMN IF NOT EXISTS FilingOptionIndicator VARCHAR(100) NULL, ADD COLUMN IF NOT EXISTS ForeignTradeZoneIdentifier VARCHAR(100) NULL, ADD COLUMN IF NOT EXISTS HazardousMaterialIndicator VARCHAR(100) NULL, ADD COLUMN IF NOT EXISTS InbondCode VARCHAR(100) NULL, ADD COLUMN IF NOT EXISTS MarksandNumbers VARCHAR(500) NULL, ADD COLUMN IF NOT EXISTS MessageType VARCHAR(100) NULL, ADD COLUMN IF NOT EXISTS ModeofTransportation VARCHAR(100) NULL, ADD COLUMN IF NOT EXISTS PortofExportation VARCHAR(100) NULL, ADD COLUMN IF NOT EXISTS PortofUnlading VARCHAR(100) NULL, ADD COLUMN IF NOT EXISTS Receiver VARCHAR(100) NULL, ADD COLUMN IF NOT EXISTS RelatedCompanyIndicator VARCHAR(100) NULL, ADD COLUMN IF NOT EXISTS RoutedExportTransaction VARCHAR(100) NULL, ADD COLUMN IF NOT EXISTS SealNumber VARCHAR(100) NULL, ADD COLUMN IF NOT EXISTS Sender VARCHAR(100) NULL, ADD COLUMN IF NOT EXISTS ShipmentFilingActionRequest VARCHAR(100) NULL, ADD COLUMN IF NOT EXISTS TransportationReferenceNumber VARCHAR(100) NULL, ADD COLUMN IF NOT EXISTS USStateofOriginCode VARCHAR(100) NULL, ADD COLUMN IF NOT EXISTS VesselName VARCHAR(100) NULL, ADD COLUMN IF NOT EXISTS XML LONGTEXT NULL;
CREATE TABLE IF NOT EXISTS ST_EEIDetail (
  IdEEIDetail INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdEEI INT NOT NULL,
  LineNumber VARCHAR(100) NULL,
  CommodityDescription VARCHAR(500) NULL,
  LineItemFilingActionRequestIndicator VARCHAR(100) NULL,
  LicenseCode VARCHAR(100) NULL,
  ForeignDomesticOriginIndicator VARCHAR(100) NULL,
  ScheduleBHTSNumber VARCHAR(100) NULL,
  UnitofMeasure1 VARCHAR(100) NULL,
  Quantity1 VARCHAR(100) NULL,
  ValueofGoods2 VARCHAR(100) NULL,
  UnitofMeasure2 VARCHAR(100) NULL,
  Quantity2 VARCHAR(100) NULL,
  ShippingWeight VARCHAR(100) NULL,
  VehicleIdentificationNumber VARCHAR(100) NULL,
  VehicleIDQualifier VARCHAR(100) NULL,
  VehicleTitleNumber VARCHAR(100) NULL,
  VehicleTitleStateCode VARCHAR(100) NULL,
  DDTCITARExemptionNumber VARCHAR(100) NULL,
  DDTCRegistrationNumber VARCHAR(100) NULL,
  DDTCSignificantMilitaryEquipmentIndicator VARCHAR(100) NULL,
  DDTCEligiblePartyCertificationIndicator VARCHAR(100) NULL,
  DDTCUSMLCategoryCode VARCHAR(100) NULL,
  DDTCUnitofMeasureCode VARCHAR(100) NULL,
  DDTCQuantity VARCHAR(100) NULL,
  IdPackingListDetail INT NULL,
  ExportInformationCode VARCHAR(100) NULL,
  ExportControlClassificationNumber VARCHAR(100) NULL,
  ExportLicenseNumber VARCHAR(100) NULL,
  Weight VARCHAR(100) NULL,
  USStateofOriginCode VARCHAR(100) NULL
);
CREATE TABLE IF NOT EXISTS ST_EEIParties (
  IdEEIParties INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdEEI INT NOT NULL,
  USPPIID VARCHAR(100) NULL,
  USPPIIDType VARCHAR(100) NULL,
  USPPIName VARCHAR(100) NULL,
  PartyID VARCHAR(100) NULL,
  PartyIDType VARCHAR(100) NULL,
  PartyType VARCHAR(100) NULL,
  PartyName VARCHAR(100) NULL,
  ContactIdentification VARCHAR(100) NULL,
  ToBeSoldEnRouteIndicator VARCHAR(100) NULL,
  AddressforParty VARCHAR(500) NULL,
  ContactPhoneNumberforParty VARCHAR(100) NULL,
  City VARCHAR(100) NULL,
  StateCode VARCHAR(100) NULL,
  CountryCode VARCHAR(100) NULL,
  PostalCode VARCHAR(100) NULL,
  USPPIIRSNumber VARCHAR(100) NULL,
  USPPIIRSIDType VARCHAR(100) NULL
);
-- WSTransfer's EEI document (EEIBLL.LoadXML): its type without XSD or XSLT
INSERT IGNORE INTO ST_WebService (IdWebService, WebServiceName, Name, Url, Xsd, Xslt, DisplayName, Active) VALUES
  (2710, 'WSTransfer', 'EEI', NULL, '', '', 'EEI', 1);
-- the seeded EEIs as they came (Pag_SearchEEI's view of one)
UPDATE ST_EEI SET Sender = '1', MessageType = 'EEI',
  XML = CONCAT('<EEI><messageType>EEI</messageType><sender>1</sender><SHIPMENTREFERENCENUMBER>', ShipmentReferenceNumber,
    '</SHIPMENTREFERENCENUMBER><INTERNALTRANSACTIONNUMBER>', InternalTransactionNumber, '</INTERNALTRANSACTIONNUMBER><ENTRYNUMBER>',
    EntryNumber, '</ENTRYNUMBER><PORTOFEXPORTATION>2304</PORTOFEXPORTATION><COUNTRYOFULTIMATEDESTIANTION>MX</COUNTRYOFULTIMATEDESTIANTION></EEI>')
WHERE IdEEI IN (52601, 52602) AND XML IS NULL;
-- WSCompanyUser.asmx GetGroupByIndustrySector: the industry sectors a company registers under, each with the user group
-- (GT_GROUPS) its users start in (IndustrySectorDAL)
CREATE TABLE IF NOT EXISTS ST_IndustrySector (
  IndustrySectorID INT NOT NULL PRIMARY KEY,
  Nombre VARCHAR(100) NOT NULL,
  Name VARCHAR(100) NOT NULL,
  GroupID INT NOT NULL
);
-- Documents.asmx GetImportExportConsolidatedList, GetInvoiceByAFI: two consolidated pedimentos of the company (an import,
-- an export, of the company by its customs broker AA3420, patent 3420's agency); the import one carries invoice AFI-52601's fixed asset
INSERT IGNORE INTO GT_Prepedimento (IdPrepedimento, IdCompany, TipoOperacion, IdClavePedimento, FechaPresentacion, FechaPago,
  NumeroPedimento, IdAduanaDespacho, ClaveAduana, IdPatente, Patente, Referencia, Consolidated, IdEntidadOperacion, IdEntidadDespacho, Activo) VALUES
  (52601, 1, 1, 1, '2026-12-01', '2026-12-01', '6052601', 240, '240', 9101, '3420', 'REF-52601', 1, 1, 9103, 1),
  (52602, 1, 2, 1, '2026-12-02', '2026-12-02', '6052602', 240, '240', 9101, '3420', 'REF-52602', 1, 1, 9103, 1);
INSERT IGNORE INTO Factura (IdFactura, NumeroFactura, IdCompania, IdMoneda, FechaFactura, Tipo, Compra, IdProveedor, Activo, IdUbicacionProveedor, IdUbicacionCliente) VALUES
  (52601, 'AFI-52601', 1, 1902, '2026-11-28', 'F', 1, 9001, 1, 9001, 1);
INSERT IGNORE INTO GT_DetallePrepedimento (IdDetallePrepedimento, IdPrepedimento, NumeroPartida, NumeroFactura, FechaFactura,
  Descripcion, Fraccion, Cantidad, CantidadUMT, PrecioUnitario, ValorDolares, ActivoFijo) VALUES
  (52601, 52601, 1, 'AFI-52601', '2026-11-28', 'Montacargas electrico', '84271001', 1, 1, 24000, 24000, 1);
-- its partida (the SAAI M3 validation file, Pag_GenerateValidationFile, writes it), the line sitting in it
INSERT IGNORE INTO GT_PartidasXPedimentoSAAIM3 (IdPartida, IdPrepedimento, NumeroPartida, Fraccion, Descripcion, ValorAduana,
  CantidadUMC, IdUMC, CantidadUMT, ValorComercial, ValorUSD, IdPaisVendedorComprador, IdPaisOrigenDestino) VALUES
  (52601, 52601, 1, '84271001', 'Montacargas electrico', 0, 1, 70703, 1, 0, 24000, 193, 193);
UPDATE GT_DetallePrepedimento SET IdPartida = 52601, Sec = '1' WHERE IdDetallePrepedimento = 52601 AND IdPartida IS NULL;
-- Documents.asmx GetContainers: a container of cargo release CR-9001
INSERT IGNORE INTO ST_Container (IdContainer, Container, IdCargoRelease, Active) VALUES (52601, 'TGHU5260117', 9001, 1);
-- SsPKYK.asmx GetWasteList (and the other autocompletes that sign in with appSettings WebServiceCN_User /
-- WebServiceCN_Password when no session carries a user: WebServiceClass.GetLoginInfo compares the setting with the
-- user's password hash): the service user of the demo company, password "wscn2026" with the seeded salt
INSERT IGNORE INTO GT_USERS (Login, UserName, Email, IdiomaNotificacion, PasswordHash, Salt, FechaPassword, Active)
  VALUES ('wscn', 'Servicios web SupplyTrack', 'wscn@127.0.0.1', 'es', 'D96291C86E65E2DFBC1468D7668D33BD479E2274', 'SupplyTrackSalt', NOW(), 1);
INSERT IGNORE INTO GT_USUARIOSXENTIDADES (Login, IdEntidad) VALUES ('wscn', 1);
-- CustomBrokerInvoice_OBRILIO getCustomBrokerInvoices: the service lines (maneuvers and five days of storage) and the VAT
-- retention of the customs broker's invoice 2753
INSERT IGNORE INTO InvoiceServiceDetail (IdInvoiceServiceDetail, IdInvoice, Item, IdService, IdAnnex, IdCurrency, Quantity, UnitaryPrice,
  Amount, Tax, Total, TotalServiceCurrency, ExchangeRate, CurrencyConversion, Comments) VALUES
  (2753, 2753, 10, 1101, 10301, 1902, 1, 750, 750, 120, 870, 870, 1, 1, 'Maniobras del pedimento 6000901'),
  (2754, 2753, 20, 1102, 10301, 1902, 5, 100, 500, 80, 580, 580, 1, 1, 'Almacenaje, 5 días');
INSERT IGNORE INTO ST_TaxXInvoiceDetail (IdTaxXInvoiceDetail, IdTax, IdFacturaDetalleServicio, Importe) VALUES (2753, 1, 2753, 120), (2754, 1, 2754, 80);
INSERT IGNORE INTO ST_RelRetentionInvoice (IdRelRetentionInvoice, IdInvoice, IdRetention, Amount) VALUES (2753, 2753, 2, 25);
-- ==== hg: the multi-company report searches of Documents.asmx (GetListtxtSearchAduana, GetListtxtSearchPuertoAduenero,
-- GetListtxtSearchTipoTransporte: the companies' ids, comma separated, and the text typed; they answer the ids found)
DELIMITER //
-- the customs offices (catalogue domain 44) whose code or name holds the text, where the companies clear pedimentos or have
-- a location
CREATE OR REPLACE PROCEDURE GetListtxtSearchAduana(IN IdsCompanies TEXT, IN VALUE TEXT)
BEGIN
  SELECT a.IdCatalogo AS IdAduana FROM GT_CATALOGOS a
  WHERE a.IdDominio = 44 AND a.Activo = 1
    AND (a.Codigo LIKE CONCAT('%', VALUE, '%') OR a.Nombre LIKE CONCAT('%', VALUE, '%') OR a.Name LIKE CONCAT('%', VALUE, '%'))
    AND (EXISTS (SELECT 1 FROM GT_Prepedimento p WHERE p.IdAduanaDespacho = a.IdCatalogo AND FIND_IN_SET(p.IdCompany, REPLACE(IdsCompanies, ' ', '')) > 0)
      OR EXISTS (SELECT 1 FROM GT_UBICACIONES u WHERE u.IdAduana = a.IdCatalogo AND FIND_IN_SET(u.IdEntidad, REPLACE(IdsCompanies, ' ', '')) > 0))
  ORDER BY a.Codigo, a.IdCatalogo;
END //
-- the companies' active locations at a customs office (customs ports) whose number or description holds the text
CREATE OR REPLACE PROCEDURE GetListtxtSearchPuertoAduenero(IN IdsCompanies TEXT, IN VALUE TEXT)
BEGIN
  SELECT u.IdUbicacion FROM GT_UBICACIONES u
  WHERE u.Activo = 1 AND u.IdAduana IS NOT NULL AND FIND_IN_SET(u.IdEntidad, REPLACE(IdsCompanies, ' ', '')) > 0
    AND (u.NumeroUbicacion LIKE CONCAT('%', VALUE, '%') OR u.Descripcion LIKE CONCAT('%', VALUE, '%'))
  ORDER BY u.NumeroUbicacion;
END //
-- the shipment transport types whose code or description in the user's language (CULTURE) holds the text, that the
-- companies' shipments (their legs to the port of export and to the destination) or cargo orders travel by
CREATE OR REPLACE PROCEDURE GetListtxtSearchTipoTransporte(IN IdsCompanies TEXT, IN VALUE TEXT, IN CULTURE TEXT)
BEGIN
  SELECT t.IdShipmentTransportType FROM ST_ShipmentTransportType t
  WHERE (t.CODE LIKE CONCAT('%', VALUE, '%')
     OR CASE WHEN CULTURE LIKE 'en%' THEN COALESCE(t.DescriptionEN, t.Description) ELSE t.Description END LIKE CONCAT('%', VALUE, '%'))
    AND (EXISTS (SELECT 1 FROM ST_ShipmentTraficoPEPO pe JOIN ST_ShipmentTrafico s ON s.IdShipmentTrafico = pe.IdShipmentTrafico
                 WHERE pe.IdShipmentTransportType = t.IdShipmentTransportType AND FIND_IN_SET(s.IdCompany, REPLACE(IdsCompanies, ' ', '')) > 0)
      OR EXISTS (SELECT 1 FROM ST_ShipmentTraficoPOPD pd JOIN ST_ShipmentTrafico s ON s.IdShipmentTrafico = pd.IdShipmentTrafico
                 WHERE pd.IdShipmentTransportType = t.IdShipmentTransportType AND FIND_IN_SET(s.IdCompany, REPLACE(IdsCompanies, ' ', '')) > 0)
      OR EXISTS (SELECT 1 FROM CargoOrder o
                 WHERE o.IdShipmentTransportType = t.IdShipmentTransportType AND FIND_IN_SET(o.IdCompany, REPLACE(IdsCompanies, ' ', '')) > 0))
  ORDER BY t.IdShipmentTransportType;
END //
-- Catalogos.asmx InsertUpdateFactor (clsPartes.ConsultarFactorConversion): the conversions from one unit to another of a
-- supplier's part (NULL: the general ones, of no supplier's part nor part)
CREATE OR REPLACE PROCEDURE GT_ConsultarFactorConversion(IN IdUMOrigen INT, IN IdUMDestino INT, IN IdParteProveedor INT)
BEGIN
  SELECT c.IdConversion, c.IdUMOrigen, c.IdUMDestino, c.Factor, c.IdParteProveedor, c.IdParte, c.Activo FROM GT_ConversionesUnidadesMedida c
  WHERE c.IdUMOrigen = IdUMOrigen AND c.IdUMDestino = IdUMDestino
    AND (c.IdParteProveedor = IdParteProveedor OR (IdParteProveedor IS NULL AND c.IdParteProveedor IS NULL AND c.IdParte IS NULL))
  ORDER BY c.IdConversion;
END //
DELIMITER ;
-- ShippingNotice.asmx GetListTrackingNumber: the tracking numbers of the demo cargo releases
UPDATE CargoRelease SET TrackingNumber = CONCAT('TRK-', IdCargoRelease) WHERE IdCargoRelease IN (9001, 9002) AND TrackingNumber IS NULL;
-- Users.asmx GetRecipients: a dynamic recipient of purchase orders' milestones (document type 1), the order's buyer (the
-- company's buyer, CNYBUY, of DynamicActorsEngine's codes)
INSERT IGNORE INTO ST_DynamicActors (IdDynamicActor, Code, DisplayName, DisplayNameEn, Description, IsDynamicRecipient) VALUES
  (52951, 'CNYBUY', 'Comprador de la orden', 'Order buyer', 'Buyer of the purchase order', 1);
INSERT IGNORE INTO ST_DynamicActorsXDocumentType (IdDynamicActor, IdDocumentType, IsDefault) VALUES (52951, 1, 0);
-- CargoOrder.asmx GetListCargoOrderClose: two closed cargo orders of the demo company
INSERT IGNORE INTO CargoOrder (IdCargoOrder, IdCompany, CargoOrderNumber, OperationType, CreationDate, OutDate, Status) VALUES
  (52951, 1, 'CO-52951', '1', '2026-11-20 08:00:00', '2026-11-20 17:00:00', 'C'),
  (52952, 1, 'CO-52952', '2', '2026-11-27 08:00:00', '2026-11-27 16:30:00', 'C');
-- SalesInvoice.AddSalesInvoices: a company's ERP invoice types (TipoFactura) and the invoice type each stands for
CREATE TABLE IF NOT EXISTS ST_CatInvoiceERPType (
  IdInvoiceERPType INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCompany INT NOT NULL,
  ERPType VARCHAR(10) NOT NULL,
  IdInvoiceType INT NOT NULL,
  Description VARCHAR(100) NULL
);
-- InvoiceDelivery.AddInvoice: the document type it takes (InvoiceDelivery) and its XSD
INSERT INTO ST_WebService (WebServiceName, Name, Xsd, Xslt, DisplayName, Active) SELECT 'InvoiceDelivery', 'InvoiceDelivery', '~/Servicios/V2/XSD/InvoiceDelivery.xsd', '',
  'Factura de entrega', 1 FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM ST_WebService WHERE Name = 'InvoiceDelivery');
-- InvoiceDelivery.AddInvoice: a delivery invoice's type is one of the invoice types (domain 67, the type's code in
-- StringVar1); the sales invoice's
INSERT IGNORE INTO GT_CATALOGOS (IdCatalogo, IdDominio, Codigo, Nombre, Name, StringVar1, Activo) VALUES (27571, 67, 'V', 'Factura de venta', 'Sales invoice', 'V', 1);
-- InvoiceDelivery.AddInvoice: a model and a part of the demo company with their tariff item and unit, the model bought by
-- its customer CL901 as CN-SOP-52 and the part sold by its supplier PROV001 as AN-LAM-52, and a sales order to CL901 and a
-- purchase order from PROV001 with a line of each, which delivery sales and purchase invoices bill
INSERT IGNORE INTO Parte (IdParte, IdCompania, NumeroParteCompania, Tipo, DescParte, DescParteIngles, IdUMP, IdTipoMaterial, Fraccion, Activo) VALUES
  (52771, 1, 'M52-SOPORTE', 'M', 'Soporte de lamina', 'Sheet bracket', 70703, 6, '73181501', 1),
  (52772, 1, 'P52-LAMINA', 'P', 'Lamina rolada', 'Rolled sheet', 70703, 6, '72091601', 1);
UPDATE Parte SET IdUMC = 70703 WHERE IdParte IN (52771, 52772) AND IdUMC IS NULL;
INSERT IGNORE INTO GT_PARTESPROVEEDOR (IdParteProveedor, IdParte, IdEntidad, NumeroParteProveedor, Fraccion, Tipo, Activo) VALUES
  (52771, 52771, 901, 'CN-SOP-52', '73181501', 'M', 1), (52772, 52772, 9001, 'AN-LAM-52', '72091601', 'P', 1);
INSERT IGNORE INTO GT_PARTESUMT (IdParte, IdUMT) VALUES (52771, 70703), (52772, 70703);
INSERT IGNORE INTO ST_OrdenCompra (IdOrden, IdCompania, NumeroOrden, Tipo, IdProveedor, IdCliente, FechaOrden, Abierta, Activo, IdMoneda) VALUES
  (52771, 1, 'SO-52771', 'V', NULL, 901, '2026-12-01', 1, 1, 1902), (52772, 1, 'OC-52772', 'P', 9001, NULL, '2026-12-01', 1, 1, 1902);
INSERT IGNORE INTO ST_PartesXOrdenCompra (IdPartesXOrdenCompra, IdOrden, Item, IdParte, CantidadUMC, PrecioUnitario, NumeroParteXProveedor,
  CantidadUMP, IdUMP, IdUMC) VALUES
  (52771, 52771, 10, 52771, 20, 100, 'CN-SOP-52', NULL, NULL, NULL), (52772, 52772, 10, 52772, 50, 40, 'AN-LAM-52', 50, 70703, 70703);
-- InvoiceDelivery.AddInvoice: the demo company's delivery invoices are stored open (indicator O, status 0), so a partner
-- sends one again to change it
UPDATE Settings SET InvoiceDeliveryIndicadorEstado = 'O', InvoiceDeliveryStatus = '0' WHERE IdCompany = 1 AND InvoiceDeliveryIndicadorEstado IS NULL;
-- InvoiceDelivery.AddInvoice: an invoice's material type (the type its lines' parts share, FacturaDAL.UpdateIdTipoMaterialFactura)
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS IdTipoMaterial INT NULL;
-- Dashboard.asmx MapMarkers (DashboardMap): the places of the shipments it is given, as many as the setting NumItemsMap
-- says, one marker each: ST_ObtenerUbicacionesMapa gives where a shipment is by its status (etapa 1 the origin while it
-- waits or goes to the port of shipment, status 1-2: the pick-up's shipping point, else its shipper's address; 2 the
-- port of shipment, 3-4; 3 the port of arrival, 5-6; 4 its final destinations, 7.a, 7.b and 8: the locations its cargo
-- orders deliver to, one row each, the city or else the address), with the coordinates kept for a port
-- (ST_PortDestino), the transport type of the leg and whether it is urgent; IdDestino is the port (0 for an address,
-- whose coordinates are not kept)
INSERT INTO AppSettings ([Key], Value, Description, Type, Category, Active) VALUES
  ('NumItemsMap', '50', 'Shipments shown at most on the dashboard map', 'int', 'Dashboard', 1)
ON DUPLICATE KEY UPDATE Active = 1;
DELIMITER //
CREATE OR REPLACE PROCEDURE ST_ObtenerUbicacionesMapa(IN IDSHIPMENTTRAFICO INT)
BEGIN
  DECLARE vEtapa INT;
  SELECT CASE WHEN s.Status IN ('1', '2') THEN 1 WHEN s.Status IN ('3', '4') THEN 2 WHEN s.Status IN ('5', '6') THEN 3
              WHEN s.Status IN ('7.a', '7.b', '8') THEN 4 END INTO vEtapa
    FROM ST_ShipmentTrafico s WHERE s.IdShipmentTrafico = IDSHIPMENTTRAFICO;
  IF vEtapa = 4 THEN
    SELECT DISTINCT s.IdShipmentTrafico AS IdTrafico, 0 AS IdDestino, u.Descripcion AS Nombre, '' AS Latitude, '' AS Longitude,
           COALESCE(u.Ciudad, u.Domicilio) AS ciudad, u.Estado AS estado, COALESCE(pa.Nombre, '') AS pais, 4 AS etapa,
           c.IdShipmentTransportType AS TipoTransporte, IF(s.IsUrgent = 1, 'True', 'False') AS IsUrgent
      FROM ST_ShipmentTrafico s JOIN ST_ShipmentTraficoPDADF p ON p.IdShipmentTrafico = s.IdShipmentTrafico
        JOIN CargoOrder c ON c.IdCargoOrder = p.IdCargoOrder JOIN GT_UBICACIONES u ON u.IdUbicacion = c.IdDestinoFinal
        LEFT JOIN GT_CATALOGOS pa ON pa.IdCatalogo = u.IdPais
      WHERE s.IdShipmentTrafico = IDSHIPMENTTRAFICO;
  ELSEIF vEtapa IS NOT NULL THEN
    SELECT s.IdShipmentTrafico AS IdTrafico, COALESCE(o.IdPort, 0) AS IdDestino, COALESCE(o.Name, e.RazonSocial) AS Nombre,
           COALESCE(d.Latitud, '') AS Latitude, COALESCE(d.Longitud, '') AS Longitude, COALESCE(o.City, e.Ciudad) AS ciudad,
           COALESCE(o.State, e.Estado) AS estado, COALESCE(o.Country, e.Pais) AS pais, vEtapa AS etapa,
           IF(vEtapa = 3, pd.IdShipmentTransportType, pe.IdShipmentTransportType) AS TipoTransporte,
           IF(s.IsUrgent = 1, 'True', 'False') AS IsUrgent
      FROM ST_ShipmentTrafico s
        LEFT JOIN ST_ShipmentTraficoPEPO pe ON pe.IdShipmentTrafico = s.IdShipmentTrafico
        LEFT JOIN ST_ShipmentTraficoPOPD pd ON pd.IdShipmentTrafico = s.IdShipmentTrafico
        LEFT JOIN ST_Port o ON o.IdPort = CASE vEtapa WHEN 1 THEN pe.IdShippingPoint WHEN 2 THEN pe.IdOriginPort ELSE pd.IdDestinationPort END
        LEFT JOIN ST_PortDestino d ON d.IdPort = o.IdPort
        LEFT JOIN GT_ENTIDADES e ON e.IdEntidad = s.IdShipmentOf AND vEtapa = 1
      WHERE s.IdShipmentTrafico = IDSHIPMENTTRAFICO AND (o.IdPort IS NOT NULL OR COALESCE(e.Ciudad, e.Dir1) IS NOT NULL)
      LIMIT 1;
  END IF;
END //
DELIMITER ;
-- Dashboard.asmx Tramo* (a shipment's legs, ST_GetInfoTramosTrafico) and MapMarkers: shipment TR-61301 of supplier Aceros
-- del Norte delivered (status 8) from Laredo by land through Nuevo Laredo (guide, trailer, ETA and arrival, port entry,
-- customs events, its invoice's pedimento) to Planta Monterrey by cargo order CO-61301; TR-61302 at the port of arrival
-- (status 5); the two ports' coordinates
INSERT IGNORE INTO ST_PortDestino (IdPort, Nombre, Name, Latitud, Longitud) VALUES
  (1501, 'Nuevo Laredo', 'Nuevo Laredo', '27.4779', '-99.5496'), (1503, 'Laredo', 'Laredo', '27.5306', '-99.4803');
INSERT IGNORE INTO ST_ShipmentTrafico (IdShipmentTrafico, TrackingNumber, IdCompany, IdShipmentOf, Inbound, OperationType, Status,
  IsUrgent, CreatedDate) VALUES
  (61301, 'TR-61301', 1, 9001, 'I', 'I', '8', 0, '2026-11-02'), (61302, 'TR-61302', 1, 9001, 'I', 'I', '5', 1, '2026-11-20');
INSERT IGNORE INTO ST_ShipmentTraficoPEPO (IdShipmentTraficoPEPO, IdShipmentTrafico, CarrierName, BLMasterGuide, BLHouseGuide,
  IdShippingPoint, ShipmentDate, IdShipmentTransportType, IdOriginPort) VALUES
  (61301, 61301, 'Transportes del Norte', 'BL-61301', 'HB-61301', 1503, '2026-11-03 10:00', 1, 1503),
  (61302, 61302, 'Transportes del Norte', 'BL-61302', NULL, 1503, '2026-11-21 09:00', 1, 1503);
INSERT IGNORE INTO ST_ShipmentTraficoPOPD (IdShipmentTraficoPOPD, IdShipmentTrafico, IdDestinationPort, ETA, DateArrivalPort,
  IdShipmentTransportType, Linea1) VALUES
  (61301, 61301, 1501, '2026-11-04 08:00', '2026-11-04 09:30', 1, 'Transportes del Norte'),
  (61302, 61302, 1501, '2026-11-22 08:00', NULL, 1, 'Transportes del Norte');
INSERT IGNORE INTO ST_ShipmentEquipment (IdShipmentEquipment, IdShipmentTrafico, IdShipmentTraficoPEPO, IdShipmentTraficoPOPD,
  EquipmentNumber, IdEquipmentType) VALUES (61301, 61301, 61301, 61301, 'TRL-61301', 2);
INSERT IGNORE INTO ST_PortEntry (IdPortEntry, IdCompany, IdShipmentTrafico, Number, Reference, ArrivalDate, IdReceivedBy) VALUES
  (61301, 1, 61301, 'PE-61301', 'REF-61301', '2026-11-04 11:00', 'admin');
INSERT IGNORE INTO ST_PortEntryDetail (IdPortEntryDetail, IdPortEntry, Item, OriginalItem, IdPackingType, Quantity) VALUES
  (61301, 61301, 1, 1, 2702, 4);
INSERT IGNORE INTO ST_ShipmentTraficoPDADespacho (IdShipmentTraficoPDADespacho, IdShipmentTrafico, PrevioDate, DispatchAppointment)
  VALUES (61301, 61301, '2026-11-05 10:00', '2026-11-06 08:00');
INSERT IGNORE INTO ST_InvoiceXShipmentTrafico (IdInvoiceXShipmentTrafico, IdShipmentTrafico, IdInvoice, OrderNumber) VALUES
  (61301, 61301, 9001, 'OC-61301');
INSERT IGNORE INTO CargoOrder (IdCargoOrder, IdCompany, CargoOrderNumber, OperationType, IdShipmentTransportType, Carrier,
  EquipmentNumber, GuideNumber, IdDestinoFinal, CreationDate, OutDate) VALUES
  (61301, 1, 'CO-61301', '1', 1, 'Transportes del Norte', 'TRL-61301', 'G-61301', 1, '2026-11-06', '2026-11-06');
INSERT IGNORE INTO ST_ShipmentTraficoPDADF (IdShipmentTraficoPDADF, IdShipmentTrafico, IdPortEntryDetail, IdCargoOrder,
  ReceiptDate, ReceivedBy) VALUES (61301, 61301, 61301, 61301, '2026-11-07 12:00', 'Almacén Planta Monterrey');
-- ==== ha: ReleaseHeaderDetail.AddReleaseHeaderDetail for an order line that has no release yet: the service first makes
-- the line's base release (ReleaseBLL.CreateReleseBase: numbered after the release sent, with the company's base prefix)
-- with no events of its own, which the company's releases may then be (AllowInsertEmptyRelease), its one event of the
-- cumulative quantity, and the base purchase invoice of that event in the order's currency (the demo orders' dollar,
-- GT_CATALOGOS domain 2's 1902, under that id in CatCurrency, as module 12 gives the peso 1901) with the line's part in
-- the line's unit (the pieces of OC-2701's lines)
UPDATE Settings SET AllowInsertEmptyRelease = 1, PrefijoReleaseBase = COALESCE(PrefijoReleaseBase, 'BASE') WHERE IdCompany = 1;
INSERT IGNORE INTO CatCurrency (IdCatalog, CodigoISO2, CodigoISO3, Name, Description, Nombre, Descripcion, Culture, Active) VALUES
  (1902, 'US', 'USD', 'US DOLLAR', 'US dollar', 'DOLAR ESTADOUNIDENSE', 'Dólar estadounidense', 'en', 1);
UPDATE ST_PartesXOrdenCompra SET IdUMC = 70703, IdUMP = 70703, CantidadUMP = CantidadUMC WHERE IdOrden = 2701 AND IdUMC IS NULL;
-- ==== hb: InventoryEngineSynchronization.ashx DataSynchronization and SyncWindowClose with a result report (SyncObjectDAL's
-- object type commands, SynchronizationDAL, ResultPositiveDAL, ResultNegativeDAL): each of the 30 object types the server
-- sends the client's inventory engine is a row known by its guid with a version, which the tables keep as ObjectGuid (a new
-- row takes a new guid) and ObjectVersion (the close of a window raises the version of what it changes)
ALTER TABLE GT_CATALOGOS ADD COLUMN IF NOT EXISTS ObjectGuid CHAR(36) NULL DEFAULT (UUID()), ADD COLUMN IF NOT EXISTS ObjectVersion BIGINT NOT NULL DEFAULT 1;
ALTER TABLE GT_ConversionesUnidadesMedida ADD COLUMN IF NOT EXISTS ObjectGuid CHAR(36) NULL DEFAULT (UUID()), ADD COLUMN IF NOT EXISTS ObjectVersion BIGINT NOT NULL DEFAULT 1;
ALTER TABLE ST_TransferProofDestination ADD COLUMN IF NOT EXISTS ObjectGuid CHAR(36) NULL DEFAULT (UUID()), ADD COLUMN IF NOT EXISTS ObjectVersion BIGINT NOT NULL DEFAULT 1;
ALTER TABLE GT_Patentes ADD COLUMN IF NOT EXISTS ObjectGuid CHAR(36) NULL DEFAULT (UUID()), ADD COLUMN IF NOT EXISTS ObjectVersion BIGINT NOT NULL DEFAULT 1;
ALTER TABLE CatCurrency ADD COLUMN IF NOT EXISTS ObjectGuid CHAR(36) NULL DEFAULT (UUID()), ADD COLUMN IF NOT EXISTS ObjectVersion BIGINT NOT NULL DEFAULT 1;
ALTER TABLE GT_FormasPago ADD COLUMN IF NOT EXISTS ObjectGuid CHAR(36) NULL DEFAULT (UUID()), ADD COLUMN IF NOT EXISTS ObjectVersion BIGINT NOT NULL DEFAULT 1;
ALTER TABLE GT_ENTIDADES MODIFY ObjectGuid CHAR(36) NULL DEFAULT (UUID()), ADD COLUMN IF NOT EXISTS ObjectVersion BIGINT NOT NULL DEFAULT 1;
ALTER TABLE GT_Fracciones ADD COLUMN IF NOT EXISTS ObjectGuid CHAR(36) NULL DEFAULT (UUID()), ADD COLUMN IF NOT EXISTS ObjectVersion BIGINT NOT NULL DEFAULT 1;
ALTER TABLE GT_ClavesPedimento ADD COLUMN IF NOT EXISTS ObjectGuid CHAR(36) NULL DEFAULT (UUID()), ADD COLUMN IF NOT EXISTS ObjectVersion BIGINT NOT NULL DEFAULT 1;
ALTER TABLE Parte ADD COLUMN IF NOT EXISTS ObjectGuid CHAR(36) NULL DEFAULT (UUID()), ADD COLUMN IF NOT EXISTS ObjectVersion BIGINT NOT NULL DEFAULT 1;
ALTER TABLE MaterialStructure ADD COLUMN IF NOT EXISTS ObjectGuid CHAR(36) NULL DEFAULT (UUID()), ADD COLUMN IF NOT EXISTS ObjectVersion BIGINT NOT NULL DEFAULT 1;
ALTER TABLE MaterialSubstitute ADD COLUMN IF NOT EXISTS ObjectGuid CHAR(36) NULL DEFAULT (UUID()), ADD COLUMN IF NOT EXISTS ObjectVersion BIGINT NOT NULL DEFAULT 1;
ALTER TABLE InventoryReport ADD COLUMN IF NOT EXISTS ObjectGuid CHAR(36) NULL DEFAULT (UUID()), ADD COLUMN IF NOT EXISTS ObjectVersion BIGINT NOT NULL DEFAULT 1;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS ObjectGuid CHAR(36) NULL DEFAULT (UUID()), ADD COLUMN IF NOT EXISTS ObjectVersion BIGINT NOT NULL DEFAULT 1;
ALTER TABLE FacturaDetalle ADD COLUMN IF NOT EXISTS ObjectGuid CHAR(36) NULL DEFAULT (UUID()), ADD COLUMN IF NOT EXISTS ObjectVersion BIGINT NOT NULL DEFAULT 1;
ALTER TABLE ST_ConsumptionsByScrap ADD COLUMN IF NOT EXISTS ObjectGuid CHAR(36) NULL DEFAULT (UUID()), ADD COLUMN IF NOT EXISTS ObjectVersion BIGINT NOT NULL DEFAULT 1;
ALTER TABLE ST_TransferProof ADD COLUMN IF NOT EXISTS ObjectGuid CHAR(36) NULL DEFAULT (UUID()), ADD COLUMN IF NOT EXISTS ObjectVersion BIGINT NOT NULL DEFAULT 1;
ALTER TABLE ST_TransferProofDetail ADD COLUMN IF NOT EXISTS ObjectGuid CHAR(36) NULL DEFAULT (UUID()), ADD COLUMN IF NOT EXISTS ObjectVersion BIGINT NOT NULL DEFAULT 1;
ALTER TABLE ST_TransferProofSettling ADD COLUMN IF NOT EXISTS ObjectGuid CHAR(36) NULL DEFAULT (UUID()), ADD COLUMN IF NOT EXISTS ObjectVersion BIGINT NOT NULL DEFAULT 1;
ALTER TABLE GT_Prepedimento ADD COLUMN IF NOT EXISTS ObjectGuid CHAR(36) NULL DEFAULT (UUID()), ADD COLUMN IF NOT EXISTS ObjectVersion BIGINT NOT NULL DEFAULT 1;
ALTER TABLE GT_PartidasXPedimentoSAAIM3 ADD COLUMN IF NOT EXISTS ObjectGuid CHAR(36) NULL DEFAULT (UUID()), ADD COLUMN IF NOT EXISTS ObjectVersion BIGINT NOT NULL DEFAULT 1;
ALTER TABLE GT_DetallePrepedimento ADD COLUMN IF NOT EXISTS ObjectGuid CHAR(36) NULL DEFAULT (UUID()), ADD COLUMN IF NOT EXISTS ObjectVersion BIGINT NOT NULL DEFAULT 1;
ALTER TABLE ResultReport MODIFY ObjectGuid CHAR(36) NULL DEFAULT (UUID());
ALTER TABLE ST_CompanyCertification ADD COLUMN IF NOT EXISTS ObjectGuid CHAR(36) NULL DEFAULT (UUID()), ADD COLUMN IF NOT EXISTS ObjectVersion BIGINT NOT NULL DEFAULT 1;
ALTER TABLE ST_CompanyCertificationDetail ADD COLUMN IF NOT EXISTS ObjectGuid CHAR(36) NULL DEFAULT (UUID()), ADD COLUMN IF NOT EXISTS ObjectVersion BIGINT NOT NULL DEFAULT 1;
UPDATE GT_ENTIDADES SET ObjectGuid = UUID() WHERE ObjectGuid IS NULL;
UPDATE ResultReport SET ObjectGuid = UUID() WHERE ObjectGuid IS NULL;
-- The engine's discharges (positive results) and what it could not discharge (negative results) a window's close stores:
-- the lines, bill of materials, conversions and result report they name by guid, and their own guid and version
ALTER TABLE ResultDischarge ADD COLUMN IF NOT EXISTS ObjectGuid CHAR(36) NULL DEFAULT (UUID()), ADD COLUMN IF NOT EXISTS ObjectVersion BIGINT NOT NULL DEFAULT 1,
  ADD COLUMN IF NOT EXISTS IdOutputTransferProofSettling INT NULL, ADD COLUMN IF NOT EXISTS IdMaterialStructure INT NULL,
  ADD COLUMN IF NOT EXISTS TotalQty DECIMAL(18,6) NULL, ADD COLUMN IF NOT EXISTS ModelQuantity DECIMAL(18,6) NULL,
  ADD COLUMN IF NOT EXISTS IdConversionBOMtoModel INT NULL, ADD COLUMN IF NOT EXISTS FactorBOMtoModel DECIMAL(18,6) NULL,
  ADD COLUMN IF NOT EXISTS IdConversionBOMtoPart INT NULL, ADD COLUMN IF NOT EXISTS FactorBOMtoPart DECIMAL(18,6) NULL,
  ADD COLUMN IF NOT EXISTS DischargeType VARCHAR(10) NULL, ADD COLUMN IF NOT EXISTS IdResultReport INT NULL;
ALTER TABLE ResultNotDischarge ADD COLUMN IF NOT EXISTS ObjectGuid CHAR(36) NULL DEFAULT (UUID()), ADD COLUMN IF NOT EXISTS ObjectVersion BIGINT NOT NULL DEFAULT 1,
  ADD COLUMN IF NOT EXISTS IdCustomsFormDetail INT NULL, ADD COLUMN IF NOT EXISTS IdTransferProofSettling INT NULL,
  ADD COLUMN IF NOT EXISTS IdMaterialStructure INT NULL, ADD COLUMN IF NOT EXISTS TotalQty DECIMAL(18,6) NULL,
  ADD COLUMN IF NOT EXISTS IdResultReport INT NULL, ADD COLUMN IF NOT EXISTS IdSyncWindow INT NULL;
CREATE UNIQUE INDEX IF NOT EXISTS UX_ResultDischarge_ObjectGuid ON ResultDischarge (ObjectGuid);
CREATE UNIQUE INDEX IF NOT EXISTS UX_ResultNotDischarge_ObjectGuid ON ResultNotDischarge (ObjectGuid);
CREATE INDEX IF NOT EXISTS IX_FacturaDetalle_ObjectGuid ON FacturaDetalle (ObjectGuid);
CREATE INDEX IF NOT EXISTS IX_GT_DetallePrepedimento_ObjectGuid ON GT_DetallePrepedimento (ObjectGuid);
-- The guids the demo engine knows the seeded lines by: export invoice EXP-601's line of model PT-903 (10 pieces) and
-- the temporary import pedimento 901's line of MP-901, the materials, the piece, and the seeded result report
UPDATE FacturaDetalle SET ObjectGuid = 'f0c7a601-0000-4000-8000-000000000601' WHERE IdDetalleFactura = 601;
UPDATE GT_DetallePrepedimento SET ObjectGuid = 'e1d0a901-0000-4000-8000-000000000901' WHERE IdDetallePrepedimento = 901;
UPDATE Parte SET ObjectGuid = CONCAT('a7e00000-0000-4000-8000-000000000', IdParte) WHERE IdParte IN (901, 902, 903);
UPDATE GT_CATALOGOS SET ObjectGuid = 'c4a70000-0000-4000-8000-000000000102' WHERE IdCatalogo = 102;
-- A scrap of MP-901 consumed by EXP-601's line, transfer proof CTM-2026-001's line of MP-902 settled by the sales
-- invoice FV-1202, and the pedimento key IN under the company's certification, so every object type has rows to sync
INSERT IGNORE INTO ST_ConsumptionsByScrap (IdConsumptionsByScrap, IdCompany, IdInvoiceDetail, IdMaterial, RequiredQty, ScrapQty, IdMeasureUnit, Discharged) VALUES
  (52901, 1, 601, 901, 2.5, 0.05, 102, 0);
INSERT IGNORE INTO ST_TransferProofSettling (IdTransferProofSettling, IdTransferProofDetail, IdInvoiceDetail, SettledQuantity) VALUES (52901, 12202, 24301, 35);
INSERT IGNORE INTO ST_CompanyCertificationDetail (IdCompanyCertification, IdClave, Temporality) VALUES (2, 2, 18);
-- A data synchronization of a client: the versions of objects its engine holds (ObjectExists: the server still has it)
CREATE TABLE IF NOT EXISTS ST_Synchronization (
  IdSynchronization INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCompany INT NOT NULL,
  IdUser VARCHAR(50) NULL,
  StartDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);
CREATE TABLE IF NOT EXISTS ST_SynchronizationVersion (
  IdSynchronization INT NOT NULL,
  ObjectType VARCHAR(50) NOT NULL,
  ObjectGuid CHAR(36) NOT NULL,
  ObjectVersion BIGINT NOT NULL,
  ObjectExists TINYINT(1) NOT NULL DEFAULT 0,
  PRIMARY KEY (IdSynchronization, ObjectType, ObjectGuid)
);
-- Every synced object of the server by its type: its company (NULL: a catalogue every company shares), guid, version,
-- date, description and, of an invoice or pedimento line, what is left of it to discharge
CREATE OR REPLACE VIEW SyncObjects AS
  SELECT 'Country' AS ObjectType, NULL AS IdCompany, ObjectGuid, ObjectVersion, NULL AS ObjectDate, Nombre AS ObjectDescription, NULL AS AvailableQuantity FROM GT_CATALOGOS WHERE IdDominio = 1
  UNION ALL SELECT 'MeasureUnit', NULL, ObjectGuid, ObjectVersion, NULL, CONCAT(Codigo, ' ', Nombre), NULL FROM GT_CATALOGOS WHERE IdDominio = 5
  UNION ALL SELECT 'MeasureUnitConversion', p.IdCompania, c.ObjectGuid, c.ObjectVersion, c.Fecha, CONCAT(c.IdUMOrigen, '>', c.IdUMDestino, ' x ', c.Factor), NULL
    FROM GT_ConversionesUnidadesMedida c LEFT JOIN Parte p ON p.IdParte = c.IdParte
  UNION ALL SELECT 'CustomsPort', NULL, ObjectGuid, ObjectVersion, NULL, CONCAT(COALESCE(StringVar1, Codigo), ' ', Nombre), NULL FROM GT_CATALOGOS WHERE IdDominio = 44
  UNION ALL SELECT 'Destination', NULL, ObjectGuid, ObjectVersion, NULL, CONCAT(Code, ' ', Description), NULL FROM ST_TransferProofDestination
  UNION ALL SELECT 'Patent', IdCompany, ObjectGuid, ObjectVersion, NULL, CONCAT(Numero, ' ', COALESCE(Nombre, '')), NULL FROM GT_Patentes
  UNION ALL SELECT 'Currency', NULL, ObjectGuid, ObjectVersion, NULL, CONCAT(CodigoISO3, ' ', COALESCE(Name, '')), NULL FROM CatCurrency
  UNION ALL SELECT 'PaymentForm', NULL, ObjectGuid, ObjectVersion, NULL, CONCAT(Clave, ' ', Descripcion), NULL FROM GT_FormasPago
  UNION ALL SELECT 'Entity', NULL, ObjectGuid, ObjectVersion, NULL, CONCAT(NumeroEntidad, ' ', RazonSocial), NULL FROM GT_ENTIDADES
  UNION ALL SELECT 'TariffItem', NULL, ObjectGuid, ObjectVersion, NULL, CONCAT(Fraccion, ' ', COALESCE(Descripcion, '')), NULL FROM GT_Fracciones
  UNION ALL SELECT 'CustomsCode', NULL, ObjectGuid, ObjectVersion, NULL, Clave, NULL FROM GT_ClavesPedimento
  UNION ALL SELECT 'MaterialType', NULL, ObjectGuid, ObjectVersion, NULL, CONCAT(Codigo, ' ', Nombre), NULL FROM GT_CATALOGOS WHERE IdDominio = 21
  UNION ALL SELECT 'Material', IdCompania, ObjectGuid, ObjectVersion, NULL, CONCAT(NumeroParteCompania, ' ', COALESCE(DescParte, '')), NULL FROM Parte
  UNION ALL SELECT 'MaterialStructure', s.IdCompany, s.ObjectGuid, s.ObjectVersion, s.StartDate, CONCAT(pp.NumeroParteCompania, ' > ', pc.NumeroParteCompania, ' x ', s.RequiredQty), NULL
    FROM MaterialStructure s LEFT JOIN Parte pp ON pp.IdParte = s.IdPartModelParent LEFT JOIN Parte pc ON pc.IdParte = s.IdPartModel
  UNION ALL SELECT 'MaterialSubstitute', s.IdCompany, x.ObjectGuid, x.ObjectVersion, s.StartDate, CONCAT(p.NumeroParteCompania, ' #', x.Priority), NULL
    FROM MaterialSubstitute x JOIN MaterialStructure s ON s.IdMaterialStructure = x.IdMaterialStructure LEFT JOIN Parte p ON p.IdParte = x.IdPartModel
  UNION ALL SELECT 'PhysicalInventory', IdCompany, ObjectGuid, ObjectVersion, NULL, CONCAT(Year, '-', Month, ' ', COALESCE(MaterialNumber, ''), ' ', Quantity), NULL FROM InventoryReport
  UNION ALL SELECT 'Invoice', IdCompania, ObjectGuid, ObjectVersion, FechaFactura, NumeroFactura, NULL FROM Factura
  UNION ALL SELECT 'InvoiceDetail', f.IdCompania, d.ObjectGuid, d.ObjectVersion, f.FechaFactura, CONCAT(f.NumeroFactura, ' #', d.Item), COALESCE(d.CantidadActual, d.CantidadUMC)
    FROM FacturaDetalle d JOIN Factura f ON f.IdFactura = d.IdFactura
  UNION ALL SELECT 'ScrapByInvoice', IdCompany, ObjectGuid, ObjectVersion, NULL, CONCAT(IdInvoiceDetail, ' ', IdMaterial, ' ', ScrapQty), NULL FROM ST_ConsumptionsByScrap
  UNION ALL SELECT 'TransferProof', IdCompany, ObjectGuid, ObjectVersion, IssueDate, Number, NULL FROM ST_TransferProof
  UNION ALL SELECT 'TransferProofDetail', t.IdCompany, d.ObjectGuid, d.ObjectVersion, t.IssueDate, CONCAT(t.Number, ' #', d.Item), NULL
    FROM ST_TransferProofDetail d JOIN ST_TransferProof t ON t.IdTransferProof = d.IdTransferProof
  UNION ALL SELECT 'TransferProofReconciliation', t.IdCompany, s.ObjectGuid, s.ObjectVersion, t.IssueDate, CONCAT(t.Number, ' #', d.Item, ' ', s.SettledQuantity), NULL
    FROM ST_TransferProofSettling s JOIN ST_TransferProofDetail d ON d.IdTransferProofDetail = s.IdTransferProofDetail JOIN ST_TransferProof t ON t.IdTransferProof = d.IdTransferProof
  UNION ALL SELECT 'ImportExportForm', IdCompany, ObjectGuid, ObjectVersion, FechaPago, COALESCE(NumeroPedimento, CONCAT('#', IdPrepedimento)), NULL FROM GT_Prepedimento
  UNION ALL SELECT 'Partida', p.IdCompany, x.ObjectGuid, x.ObjectVersion, p.FechaPago, CONCAT(COALESCE(p.NumeroPedimento, ''), ' #', x.NumeroPartida), NULL
    FROM GT_PartidasXPedimentoSAAIM3 x JOIN GT_Prepedimento p ON p.IdPrepedimento = x.IdPrepedimento
  UNION ALL SELECT 'ImportExportFormDetail', p.IdCompany, d.ObjectGuid, d.ObjectVersion, p.FechaPago, CONCAT(COALESCE(p.NumeroPedimento, ''), ' #', d.NumeroPartida), d.SaldoActual
    FROM GT_DetallePrepedimento d JOIN GT_Prepedimento p ON p.IdPrepedimento = d.IdPrepedimento
  UNION ALL SELECT 'ResultReport', IdCompania, ObjectGuid, ObjectVersion, ReportDate, ReportName, NULL FROM ResultReport
  UNION ALL SELECT 'ResultPositive', IdCompany, ObjectGuid, ObjectVersion, ModifiedDate, CONCAT(IdOutputInvoiceDetail, ' < ', IdInputCustomsFormDetail, ' ', CurrentQuantity), NULL FROM ResultDischarge
  UNION ALL SELECT 'ResultNegative', IdCompany, ObjectGuid, ObjectVersion, ModifiedDate, Reason, NULL FROM ResultNotDischarge
  UNION ALL SELECT 'CompanyCertification', IdCompany, ObjectGuid, ObjectVersion, StartDate, CONCAT(IdCertification, ' ', StartDate), NULL FROM ST_CompanyCertification
  UNION ALL SELECT 'CompanyCertificationDetail', c.IdCompany, d.ObjectGuid, d.ObjectVersion, c.StartDate, CONCAT(d.IdClave, ' ', d.Temporality), NULL
    FROM ST_CompanyCertificationDetail d JOIN ST_CompanyCertification c ON c.IdCompanyCertification = d.IdCompanyCertification;
DELIMITER //
-- Whether a synced object of a company (NULL: shared) goes to the requested company, or to the companies of its RFC when
-- the client's database is controlled by RFC (DischargeMode R)
CREATE OR REPLACE FUNCTION ST_SyncCompanyMatch(IdObjectCompany INT, IdCompany INT, DischargeMode VARCHAR(1), TaxID VARCHAR(20))
RETURNS TINYINT DETERMINISTIC READS SQL DATA
BEGIN
  RETURN IdObjectCompany IS NULL OR IdObjectCompany = IdCompany
    OR (DischargeMode = 'R' AND EXISTS (SELECT 1 FROM GT_ENTIDADES e WHERE e.IdEntidad = IdObjectCompany AND e.RFC = TaxID));
END //
-- SyncObjectDAL.SelectSyncObjects (one command an object type): the company's objects of the type the client's engine
-- does not hold at their version, with the guid of their company; a result report, positive or negative result with its
-- own columns and the guids of what it names
CREATE OR REPLACE PROCEDURE ST_SelectSyncObjects(IN IdSynchronization INT, IN ObjectType VARCHAR(50), IN IdCompany INT,
  IN DischargeMode VARCHAR(1), IN TaxID VARCHAR(20))
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_SyncObjects;
  CREATE TEMPORARY TABLE tmp_SyncObjects AS
    SELECT o.ObjectType, o.ObjectGuid, o.ObjectVersion, o.ObjectDate, o.ObjectDescription, o.AvailableQuantity, c.ObjectGuid AS CompanyGuid
    FROM SyncObjects o JOIN GT_ENTIDADES c ON c.IdEntidad = COALESCE(o.IdCompany, IdCompany)
    WHERE o.ObjectType = ObjectType AND o.ObjectGuid IS NOT NULL AND ST_SyncCompanyMatch(o.IdCompany, IdCompany, DischargeMode, TaxID)
      AND NOT EXISTS (SELECT 1 FROM ST_SynchronizationVersion v WHERE v.IdSynchronization = IdSynchronization
                        AND v.ObjectType = o.ObjectType AND v.ObjectGuid = o.ObjectGuid AND v.ObjectVersion >= o.ObjectVersion);
  IF ObjectType = 'ResultReport' THEN
    SELECT t.ObjectVersion, t.ObjectDate, t.ObjectDescription, t.ObjectGuid, t.CompanyGuid AS IdCompany, r.ObjectGuid AS IdResultReport,
           r.ReportName, r.ReportDate, t.CompanyGuid AS IdCompania, r.Active, r.BalanceValueBefore, r.BalanceQtyBefore, r.InventoryValue,
           r.FrozenInventoryValue, r.NotFrozenInventoryValue, r.DischargeValue, r.BalanceValueAfter, r.BalanceQtyAfter, r.GAPValue,
           r.TotalInventoryValue, COALESCE(r.SyncNumber, 0) AS SyncNumber
    FROM tmp_SyncObjects t JOIN ResultReport r ON r.ObjectGuid = t.ObjectGuid;
  ELSEIF ObjectType IN ('ResultPositive', 'ResultNegative') THEN
    SELECT t.ObjectVersion, t.ObjectDate, t.ObjectDescription, t.ObjectGuid, t.CompanyGuid AS IdCompany,
           fi.ObjectGuid AS IdInvoiceDetailInput, di.ObjectGuid AS IdImportExportFormDetailInput, fo.ObjectGuid AS IdInvoiceDetailOutput,
           do_.ObjectGuid AS IdImportExportFormDetailOutput, ts.ObjectGuid AS IdTransferProofReconciliationOutput,
           ms.ObjectGuid AS IdMaterialStructure, cm.ObjectGuid AS IdMeasureUnitConversionBOMtoModel, r.FactorBOMtoModel,
           cp.ObjectGuid AS IdMeasureUnitConversionBOMtoPart, r.FactorBOMtoPart, rr.ObjectGuid AS IdResultReport,
           m.ObjectGuid AS IdMaterial, u.ObjectGuid AS IdUnit, r.CurrentQuantity, r.PreviousQuantity, r.RequiredQty AS RequiredQuantity,
           r.ScrapQty AS ScrapQuantity, r.TotalQty AS TotalQuantity, r.WasteQty AS WasteQuantity, r.ModelQuantity, r.OriginalQuantity,
           COALESCE(fo.CantidadActual, fo.CantidadUMC) AS AvailableQuantity_InvoiceDetailOutput, r.Type, r.DischargeType, r.Reason, r.Active
    FROM tmp_SyncObjects t
      JOIN (SELECT ObjectGuid, IdInputInvoiceDetail, IdInputCustomsFormDetail, IdOutputInvoiceDetail, IdOutputCustomsFormDetail,
                   IdOutputTransferProofSettling, IdMaterialStructure, IdConversionBOMtoModel, COALESCE(FactorBOMtoModel, 1) AS FactorBOMtoModel,
                   IdConversionBOMtoPart, COALESCE(FactorBOMtoPart, 1) AS FactorBOMtoPart, IdResultReport, IdMaterial, IdUnit, CurrentQuantity,
                   PreviousQuantity, RequiredQty, ScrapQty, WasteQty, COALESCE(TotalQty, RequiredQty + ScrapQty + WasteQty) AS TotalQty,
                   COALESCE(ModelQuantity, 0) AS ModelQuantity, OriginalQuantity, COALESCE(Type, 'O') AS Type, DischargeType, NULL AS Reason,
                   1 - Rollbacked AS Active
            FROM ResultDischarge
            UNION ALL
            SELECT ObjectGuid, NULL, NULL, IdInvoiceDetail, IdCustomsFormDetail, IdTransferProofSettling, IdMaterialStructure, NULL, 1, NULL, 1,
                   IdResultReport, IdMaterial, IdUnit, 0, 0, RequiredQty, ScrapQty, WasteQty, COALESCE(TotalQty, RequiredQty + ScrapQty + WasteQty),
                   0, 0, COALESCE(Type, 'O'), NULL, Reason, 1 - Rollbacked
            FROM ResultNotDischarge) r ON r.ObjectGuid = t.ObjectGuid
      LEFT JOIN FacturaDetalle fi ON fi.IdDetalleFactura = r.IdInputInvoiceDetail
      LEFT JOIN GT_DetallePrepedimento di ON di.IdDetallePrepedimento = r.IdInputCustomsFormDetail
      LEFT JOIN FacturaDetalle fo ON fo.IdDetalleFactura = r.IdOutputInvoiceDetail
      LEFT JOIN GT_DetallePrepedimento do_ ON do_.IdDetallePrepedimento = r.IdOutputCustomsFormDetail
      LEFT JOIN ST_TransferProofSettling ts ON ts.IdTransferProofSettling = r.IdOutputTransferProofSettling
      LEFT JOIN MaterialStructure ms ON ms.IdMaterialStructure = r.IdMaterialStructure
      LEFT JOIN GT_ConversionesUnidadesMedida cm ON cm.IdConversion = r.IdConversionBOMtoModel
      LEFT JOIN GT_ConversionesUnidadesMedida cp ON cp.IdConversion = r.IdConversionBOMtoPart
      LEFT JOIN ResultReport rr ON rr.IdResultReport = r.IdResultReport
      LEFT JOIN Parte m ON m.IdParte = r.IdMaterial LEFT JOIN GT_CATALOGOS u ON u.IdCatalogo = r.IdUnit;
  ELSE
    SELECT ObjectVersion, ObjectDate, ObjectDescription, ObjectGuid, CompanyGuid AS IdCompany, ObjectGuid AS IdInvoiceDetail,
           ObjectGuid AS IdImportExportFormDetail, AvailableQuantity
    FROM tmp_SyncObjects;
  END IF;
  DROP TEMPORARY TABLE tmp_SyncObjects;
END //
DELIMITER ;

-- The calls WSTalmero.Send makes to the eHub gateway (WebServiceCallDAL: a release's confirmation sent, its answer or error)
CREATE TABLE IF NOT EXISTS ST_WebServiceCall (
  IdWebServiceCall INT AUTO_INCREMENT PRIMARY KEY,
  EventDate DATETIME NOT NULL,
  WebServiceURL VARCHAR(500) NULL,
  Success TINYINT(1) NOT NULL DEFAULT 0,
  ApplicationCode VARCHAR(50) NULL,
  EmailSubject VARCHAR(250) NULL,
  Filename VARCHAR(250) NULL,
  InputMessage LONGTEXT NULL,
  RecipientID VARCHAR(100) NULL,
  SchemaName VARCHAR(250) NULL,
  SchemaType VARCHAR(50) NULL,
  SenderID VARCHAR(100) NULL,
  TrackingID CHAR(36) NULL,
  InboxCount INT NOT NULL DEFAULT 0,
  OutboxCount INT NOT NULL DEFAULT 0,
  OutputData LONGTEXT NULL,
  ErrorMessage TEXT NULL,
  ErrorData LONGTEXT NULL
);
-- WSTransfer's PackageSettings document (PackageSettingsBLL.LoadXML): its type without XSD or XSLT, and when a package
-- setting last came in (PackageSettingsDAL.UpdateLastTransference)
INSERT IGNORE INTO ST_WebService (IdWebService, WebServiceName, Name, Url, Xsd, Xslt, DisplayName, Active) VALUES
  (2701, 'WSTransfer', 'PackageSettings', NULL, '', '', 'Configuración de empaques', 1);
ALTER TABLE ST_PackageSettings ADD COLUMN IF NOT EXISTS LastTransference DATETIME NULL;
-- WSTransfer's SAAIValues document (PedimentoBLL.LoadSaaiXML): its type without XSD or XSLT; the document kept for its
-- pedimento (PedimentoSaaiBLL.SaveXML); the data-separated structure SAAIM_DSV_NAME names (DefaultStructure) by which
-- DataSeparatedStructureBLL stores each record type (valN is the record's field N, @IdPedimento the pedimento found):
-- 503, the pedimento's guides (number, M master or H house; cleared before the first is stored), and 551, its partidas
-- (number, description)
INSERT IGNORE INTO ST_WebService (IdWebService, WebServiceName, Name, Url, Xsd, Xslt, DisplayName, Active) VALUES
  (2702, 'WSTransfer', 'SAAIValues', NULL, '', '', 'SAAIValues', 1);
CREATE TABLE IF NOT EXISTS GT_PedimentoSaai (
  IdPedimentoSaai INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdPedimento INT NOT NULL,
  XMLSAAI LONGTEXT NULL
);
INSERT IGNORE INTO ST_DataSeparatedStructure (IdDataSeparatedStructure, StructureName, `Separator`) VALUES (2701, 'DefaultStructure', NULL);
INSERT IGNORE INTO ST_DataSeparatedType (IdDataSeparatedType, IdDataSeparatedStructure, Type, `Index`, Size, SQLTypeValue) VALUES
  (2701, 2701, '503', 3, 50, 'string'), (2702, 2701, '503', 4, 1, 'string'), (2703, 2701, '551', 4, 4, 'int'),
  (2704, 2701, '551', 6, 250, 'string');
INSERT IGNORE INTO ST_DataSeparatedSQLCommand (IdDataSeparatedSQLCommand, IdDataSeparatedStructure, Type, IsMultiple, SelectCommand,
  InsertCommand, UpdateCommand) VALUES
  (2701, 2701, '503', 1, 'SELECT IdGuiaXPedimento FROM GT_GuiasXPedimento WHERE IdPrepedimento = @IdPedimento AND Guia = ''val3''',
   'INSERT INTO GT_GuiasXPedimento (IdPrepedimento, Guia, IdentificadorGuia) VALUES (@IdPedimento, ''val3'', ''val4'')',
   'UPDATE GT_GuiasXPedimento SET IdentificadorGuia = ''val4'' WHERE IdPrepedimento = @IdPedimento AND Guia = ''val3'''),
  (2702, 2701, '551', 1, 'SELECT IdPartida FROM GT_PartidasXPedimentoSAAIM3 WHERE IdPrepedimento = @IdPedimento AND NumeroPartida = val4',
   'INSERT INTO GT_PartidasXPedimentoSAAIM3 (IdPrepedimento, NumeroPartida, Descripcion) VALUES (@IdPedimento, val4, ''val6'')',
   'UPDATE GT_PartidasXPedimentoSAAIM3 SET Descripcion = ''val6'' WHERE IdPrepedimento = @IdPedimento AND NumeroPartida = val4');
-- the package use types (GT_CATALOGOS domain 60) a package setting names
INSERT IGNORE INTO GT_CATALOGOS (IdCatalogo, IdDominio, Codigo, Nombre, Name, Activo) VALUES
  (2761, 60, 'RET', 'Retornable', 'Returnable', 1), (2762, 60, 'EXP', 'Expendable', 'Expendable', 1);
-- WSTransfer's Update document (UpdateBLL.LoadXML: a partner's note on a purchase order, release, invoice or transport
-- document, sent to the receivers' inbox with its template under Recursos/Plantillas): its type without XSD or XSLT
INSERT IGNORE INTO ST_WebService (IdWebService, WebServiceName, Name, Url, Xsd, Xslt, DisplayName, Active) VALUES
  (2709, 'WSTransfer', 'Update', NULL, '', '', 'Update', 1);
-- InventoryReportBLL.ExplodeInventory (after InventoryReport.ReceiveInventory stores a counted month): whom the company
-- tells that the month's inventory was exploded (Settings.ExplodedPhysicalInventoryNotification, PhisycalInventory.htm)
UPDATE Settings SET ExplodedPhysicalInventoryNotification = 'inventarios@127.0.0.1' WHERE IdCompany = 1 AND ExplodedPhysicalInventoryNotification IS NULL;
-- Servicios/V2/ServiceTransfer.svc (DataTransfer, DataTransferText): each call's document and the address it came from
-- (CallWCF_LogDAL: stored on arrival, marked transferred once WSTransfer took it), and the addresses it takes documents
-- from (CallWCFValidDomainDAL): this machine's
CREATE TABLE IF NOT EXISTS ST_CallWCF_Log (
  IdCallWCF_Log INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Domain VARCHAR(100) NULL,
  Date DATETIME NULL,
  Data LONGTEXT NULL,
  Transferred TINYINT(1) NOT NULL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS ST_CallWCFValidDomain (
  Domain VARCHAR(100) NOT NULL PRIMARY KEY
);
INSERT IGNORE INTO ST_CallWCFValidDomain (Domain) VALUES ('127.0.0.1');
-- The country, state and city (GT_CATALOGOS 1, 23, 10) of the seeded locations the company's purchase invoices name, from
-- the city each is in (Invoice_Broker.GetInvoces writes every invoice's addresses with them)
UPDATE GT_Ubicaciones SET IdPais = 193, IdEstado = 1921, IdCiudad = 1931 WHERE IdUbicacion IN (903, 1203, 9091) AND IdCiudad IS NULL;
-- SupplierLocation.AddSupplierLocation: a location's type (domain 14) and a supplier's line of business (domain 49) by
-- the English names of the service's LocationType and GiroType
INSERT IGNORE INTO GT_CATALOGOS (IdCatalogo, IdDominio, Nombre, Name, Activo) VALUES
  (21851, 14, 'Ubicación agente aduanal', 'CUSTOM BROKER LOCATION', 1),
  (21852, 14, 'Almacén centro de distribución', 'LOCATION WAREHOUSE DISTRIBUTION CENTER', 1),
  (21853, 14, 'Ubicación compañía', 'COMPANY LOCATION', 1),
  (21854, 14, 'Almacén fiscal', 'LOCATION CUSTOM BONDED WAREHOUSE', 1),
  (21855, 14, 'Almacén mixto normal y fiscal', 'MIXT WAREHOUSE NORMAL AND CUSTOM BONDED', 1),
  (21856, 14, 'Ubicación cliente', 'CLIENT LOCATION', 1),
  (21857, 14, 'Ubicación agente de carga', 'LOCATION FORWARDING', 1),
  (21858, 14, 'Patio de transportista', 'LOCATION TRANSPORT COMPANY LOT', 1),
  (21859, 14, 'Ubicación proveedor', 'SUPPLIER LOCATION', 1),
  (21861, 49, 'Comercializador', 'TRADER', 1), (21862, 49, 'Comercializador / productor', 'TRADER / PRODUCER', 1),
  (21863, 49, 'Productor', 'PRODUCER', 1), (21864, 49, 'Servicios', 'SERVICES', 1);
-- YMSReceptionWS.AddYMSReception: the vehicle plates of a yard reception
ALTER TABLE YMSReception ADD COLUMN IF NOT EXISTS VehiclePlates VARCHAR(50) NULL;
