-- Module 06 (IMMEX / Annex 24 discharges): the rights its pages check and the menu's options (GT_OBJECTS, granted to
-- the seeded administrator's group 1), the module's own tables and a few rows of what its pages list. Re-runnable.

-- Pages (Type P, the menu's Role). The ids the pages check: Pag_DischargeScenarios 1333, Pag_ManualRollback 1584,
-- OperacionesSinBOM 1601, SummaryMovementsA31 1606, ReporteDescargaV2 1655, Pag_ReporteVolumetrico 1664,
-- Pag_Annex24Export 1706; the pages that check none get ids of module 06 (10601-10610).
INSERT IGNORE INTO GT_OBJECTS (IdObject, IdObjectP, Type, Nombre, Name, Url) VALUES
  (1333, NULL, 'P', 'Escenarios de descarga', 'Discharge scenarios', '/WEB/Forms/Pag_DischargeScenarios.aspx'),
  (10601, NULL, 'P', 'Descarga en línea', 'Online discharge', '/WEB/Forms/Pag_DischargeOnline.aspx'),
  (10602, NULL, 'P', 'Reversa de descargas', 'Discharges rollback', '/WEB/Forms/Pag_DischargesRollback.aspx'),
  (1584, NULL, 'P', 'Reversa manual', 'Manual rollback', '/WEB/Forms/Pag_ManualRollback.aspx'),
  (10603, NULL, 'P', 'Descarga manual', 'Manual discharge', '/WEB/Forms/Pag_DischargeManual.aspx'),
  (10604, NULL, 'P', 'Descarga por destrucción', 'Discharge for destruction', '/WEB/Forms/Pag_DischargeForDestruction.aspx'),
  (10605, NULL, 'P', 'Buscar descargas por destrucción', 'Search discharges for destruction', '/WEB/Forms/Pag_SearchDischargeForDestruction.aspx'),
  (10606, NULL, 'P', 'Regularización de descargas', 'Discharge regularization', '/WEB/Forms/Pag_DischargeRegularization.aspx'),
  (1706, NULL, 'P', 'Exportar Anexo 24', 'Annex 24 export', '/WEB/Forms/Pag_Annex24Export.aspx'),
  (10607, NULL, 'P', 'Reporte de descargos', 'Discharge report', '/WEB/Reports/DischargeReport.aspx'),
  (1655, NULL, 'P', 'Reporte de descarga', 'Discharge report V2', '/WEB/Reports/ReporteDescargaV2.aspx'),
  (1601, NULL, 'P', 'Operaciones sin BOM', 'Operations without BOM', '/WEB/Reports/OperacionesSinBOM.aspx'),
  (10610, NULL, 'P', 'Pedimentos sin consumos', 'Pedimentos without consumptions', '/WEB/Reports/PedimentosSinConsumos.aspx'),
  (1606, NULL, 'P', 'Resumen de movimientos A31', 'Summary of movements A31', '/WEB/Reports/SummaryMovementsA31.aspx'),
  (10608, NULL, 'P', 'RAOCE', 'RAOCE', '/WEB/Reports/Pag_RAOCE.aspx'),
  (1664, NULL, 'P', 'Reporte volumétrico', 'Volumetric report', '/WEB/Reports/Pag_ReporteVolumetrico.aspx'),
  (10609, NULL, 'P', 'Reporte de submaquila', 'Submaquila report', '/WEB/Forms/Pag_SubMaquilaReport.aspx');
INSERT IGNORE INTO GT_OBJECTSXGROUPS (IdGroup, IdObject) VALUES
  (1, 1333), (1, 10601), (1, 10602), (1, 1584), (1, 10603), (1, 10604), (1, 10605), (1, 10606), (1, 1706), (1, 10607), (1, 1655), (1, 1601), (1, 10610), (1, 1606), (1, 10608), (1, 1664), (1, 10609);

-- The claves de pedimento a discharge scenario takes (DischargeScenarioDAL's items)
CREATE TABLE IF NOT EXISTS DischargeScenarioItem (
  IdScenarioItem INT AUTO_INCREMENT PRIMARY KEY,
  IdScenario INT NOT NULL,
  IdCode INT NOT NULL
);
INSERT IGNORE INTO DischargeScenario (IdScenario, IdCompany, Name, PresetCode, Active) VALUES
  (601, 1, 'Definitivas', NULL, 1), (602, 1, 'Temporales IMMEX', 'TemporaryImports', 1);
INSERT IGNORE INTO DischargeScenarioItem (IdScenarioItem, IdScenario, IdCode) VALUES (601, 601, 1), (602, 602, 2);

-- The company's discharge scenario (Pag_CompanySettings, Pag_DischargeOnline) and the marks the discharge leaves on an
-- invoice: Discharged, and the destination of its goods (FinalDestinationType N national, F foreign)
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS IdDischargeScenario INT NULL;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS Discharged TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS FinalDestinationType CHAR(1) NULL;
INSERT IGNORE INTO Settings (IdCompany) VALUES (1);
UPDATE Settings SET IdDischargeScenario = 602 WHERE IdCompany = 1 AND IdDischargeScenario IS NULL;
INSERT IGNORE INTO CatInvoiceType (IdCatalog, Code, Culture, Name) VALUES
  (2, 'V', 'es-MX', 'Venta'), (2, 'V', 'en-US', 'Sales'), (1, 'C', 'es-MX', 'Compra'), (1, 'C', 'en-US', 'Purchase');

-- What the discharge engine (DischargeEngine, DischargesOnlineBLL, DischargeManualBLL) leaves: the pedimento items an
-- output (an invoice item, Type O online, D destruction, S system) took materials from, and what it could not cover
CREATE TABLE IF NOT EXISTS ResultDischarge (
  IdRow INT AUTO_INCREMENT PRIMARY KEY,
  IdCompany INT NOT NULL,
  IdInputCustomsForm INT NOT NULL,
  IdInputCustomsFormDetail INT NOT NULL,
  IdInputInvoiceDetail INT NULL,
  IdInputSupplier INT NULL,
  IdOutputCustomer INT NOT NULL,
  IdOutputCustomsForm INT NULL,
  IdOutputCustomsFormDetail INT NULL,
  IdOutputInvoiceDetail INT NOT NULL,
  IdOutputDestruction INT NULL,
  IdOutputDestructionDetail INT NULL,
  IdMaterial INT NOT NULL,
  IdUnit INT NOT NULL,
  PreviousQuantity DECIMAL(18,6) NOT NULL,
  RequiredQty DECIMAL(18,6) NOT NULL,
  ScrapQty DECIMAL(18,6) NOT NULL,
  WasteQty DECIMAL(18,6) NOT NULL,
  CurrentQuantity DECIMAL(18,6) NOT NULL,
  OriginalQuantity DECIMAL(18,6) NOT NULL,
  IdOriginalUnit INT NOT NULL,
  Rollbacked TINYINT(1) NOT NULL DEFAULT 0,
  ModifiedDate DATETIME NOT NULL,
  IdSyncWindow INT NULL,
  Type CHAR(1) NULL,
  IdResultReport INT NULL
);
CREATE TABLE IF NOT EXISTS ResultNotDischarge (
  IdRow INT AUTO_INCREMENT PRIMARY KEY,
  IdCompany INT NOT NULL,
  IdCustomer INT NOT NULL,
  IdCustomsForm INT NULL,
  IdInvoiceDetail INT NOT NULL,
  IdDestruction INT NULL,
  IdDestructionDetail INT NULL,
  IdMaterial INT NOT NULL,
  IdUnit INT NOT NULL,
  Reason VARCHAR(500) NULL,
  RequiredQty DECIMAL(18,6) NOT NULL,
  ScrapQty DECIMAL(18,6) NOT NULL,
  WasteQty DECIMAL(18,6) NOT NULL,
  Rollbacked TINYINT(1) NOT NULL DEFAULT 0,
  ModifiedDate DATETIME NOT NULL,
  Type CHAR(1) NULL
);
-- The invoices discharged and the pedimento items each took (ST_ReportInvoiceDischarge): the seed's ST_InvoiceDischarge
-- rows and what the discharge engine left (ResultDischarge, not rolled back, of an invoice item: its part and quantity)
CREATE OR REPLACE VIEW ST_vInvoiceDischarge AS
  SELECT IdFactura, IdModel, ModelQuantity, IdDetallePrepedimento, PreviousQty, Incorporado, Scrap, Merma FROM ST_InvoiceDischarge
  UNION ALL
  SELECT fd.IdFactura, fd.IdParte, fd.CantidadUMC, r.IdInputCustomsFormDetail, r.PreviousQuantity, r.RequiredQty, r.ScrapQty, r.WasteQty
  FROM ResultDischarge r JOIN FacturaDetalle fd ON fd.IdDetalleFactura = r.IdOutputInvoiceDetail
  WHERE r.Rollbacked = 0 AND r.IdOutputDestruction IS NULL;
-- the pedimento item an invoice item's not-discharged row went out with (Prepedimento: ResultNotDischargeDAL.UpdateResultNotDischarge)
ALTER TABLE ResultNotDischarge ADD COLUMN IF NOT EXISTS IdCustomsFormDetail INT NULL;

-- The invoices waiting for their online discharge (PendingDischargeDAL: a sales invoice closed on Pag_AddSaleInvoice or
-- sent to InvoiceDelivery with EnableDischargeOnline), its origin, the process status (1 pending, then finished or error)
-- and its dates and message
CREATE TABLE IF NOT EXISTS PendingDischarge (
  IdPendingDischarge INT AUTO_INCREMENT PRIMARY KEY,
  IdCompany INT NOT NULL,
  IdInvoice INT NOT NULL,
  IdProcessStatusType INT NOT NULL,
  Origin CHAR(1) NULL,
  CreateDate DATETIME NOT NULL,
  StartDate DATETIME NULL,
  FinishDate DATETIME NULL,
  UpdateUser VARCHAR(50) NULL,
  Message VARCHAR(4000) NULL
);

-- Destructions of materials (Pag_DischargeForDestruction): folio, date, who, whether discharged; their invoices
CREATE TABLE IF NOT EXISTS ST_Destruction (
  IdDestruction INT AUTO_INCREMENT PRIMARY KEY,
  IdCompany INT NOT NULL,
  Folio VARCHAR(50) NOT NULL,
  Date DATETIME NOT NULL,
  `User` VARCHAR(50) NULL,
  Discharged TINYINT(1) NOT NULL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS ST_DestructionDetail (
  IdDestructionDetail INT AUTO_INCREMENT PRIMARY KEY,
  IdDestruction INT NOT NULL,
  IdInvoice INT NOT NULL,
  Quantity DECIMAL(18,4) NOT NULL DEFAULT 0
);
INSERT IGNORE INTO ST_Destruction (IdDestruction, IdCompany, Folio, Date, `User`, Discharged) VALUES
  (601, 1, 'DES-601', '2026-03-02', 'admin', 0), (602, 1, 'DES-602', '2026-03-09', 'admin', 0);

-- Two export invoices of gabinetes GM-1 (model 903, whose bill of materials takes MP-901 and MP-902) to discharge
-- against the temporary import pedimentos 901 and 902 of the seed
INSERT IGNORE INTO Factura (IdFactura, NumeroFactura, IdCompania, IdMoneda, Estatus, IdCliente, FechaFactura, Tipo, Compra, IdUbicacionProveedor, IdUbicacionCliente, IdUbicacionCompania) VALUES
  (601, 'EXP-601', 1, 1902, 1, 901, '2026-03-25', 'V', 0, 1, 1201, 1), (602, 'EXP-602', 1, 1902, 1, 901, '2026-03-27', 'V', 0, 1, 1201, 1);
INSERT IGNORE INTO FacturaDetalle (IdDetalleFactura, IdFactura, Item, IdParte, CantidadUMC, IdUMC) VALUES
  (601, 601, 1, 903, 10, 102), (602, 602, 1, 903, 4, 102);
-- The destruction DES-602 takes the second invoice (its print lists it)
INSERT IGNORE INTO ST_DestructionDetail (IdDestructionDetail, IdDestruction, IdInvoice, Quantity) VALUES (602, 602, 602, 4);

-- The discharge report's types of report (Annex 31 codes) and periods (1-12 the months, 13-18 the bimesters)
CREATE TABLE IF NOT EXISTS ST_DischargeType (
  IdDischargeType INT PRIMARY KEY,
  Code VARCHAR(5) NOT NULL,
  CustomDestination VARCHAR(100) NOT NULL,
  Active TINYINT(1) NOT NULL DEFAULT 1
);
INSERT IGNORE INTO ST_DischargeType (IdDischargeType, Code, CustomDestination, Active) VALUES
  (1, 'EXP', 'Retorno al extranjero', 1), (2, 'CTM', 'Transferencias', 1), (3, 'DES', 'Destrucción', 1);
CREATE TABLE IF NOT EXISTS ST_DischargePeriod (
  IdDischargePeriod INT PRIMARY KEY,
  Code VARCHAR(5) NOT NULL,
  Period VARCHAR(50) NOT NULL,
  Active TINYINT(1) NOT NULL DEFAULT 1
);
INSERT IGNORE INTO ST_DischargePeriod (IdDischargePeriod, Code, Period, Active) VALUES
  (1, '1', 'Enero', 1), (2, '2', 'Febrero', 1), (3, '3', 'Marzo', 1), (4, '4', 'Abril', 1);

-- The storehouses' type (SM: the submaquila storehouses Pag_SubMaquilaReport sends material to)
ALTER TABLE ST_Storehouse ADD COLUMN IF NOT EXISTS Type VARCHAR(5) NULL;
INSERT IGNORE INTO ST_Storehouse (IdStorehouse, IdLocation, StorehouseName, IsDefault, Active, Type) VALUES
  (601, 1, 'Submaquila Norte', 1, 1, 'SM'), (602, 1, 'Submaquila Bajío', 0, 1, 'SM');

-- The volume of operations of a year (Pag_ReporteVolumetrico): the company's pedimentos by month, counted and valued
-- (USD) as imports and exports; the same two tables again for the charts. The filter's patent, paid or not (Estatus C:
-- paid), aduana (IdAduanaDespacho, or its clave), transport type (entrada, arribo or salida) and with or without
-- related invoices (FacturaXPedimento); NULL (the filter left on '(-----)' or both): any. Culture is not read: the data
-- sets give month numbers, counts and values, no names.
DELIMITER //
CREATE OR REPLACE PROCEDURE ST_GetVolumeOfOperations(IN Year VARCHAR(4), IN Payed INT, IN IdPatente INT, IN IdCustom INT,
  IN IdTransportType INT, IN RelatedInvoices INT, IN Culture VARCHAR(10), IN IdCompany INT)
BEGIN
  SELECT MONTH(p.FechaPago) AS Month, SUM(p.TipoOperacion = 1) AS Import, SUM(p.TipoOperacion = 2) AS Export
  FROM GT_Prepedimento p
  WHERE p.IdCompany = IdCompany AND YEAR(p.FechaPago) = Year AND (IdPatente IS NULL OR p.IdPatente = IdPatente)
    AND (Payed IS NULL OR (p.Estatus = 'C') = (Payed = 1)) AND (IdCustom IS NULL OR IdCustom <= 0 OR p.IdAduanaDespacho = IdCustom
         OR p.ClaveAduana = (SELECT a.StringVar1 FROM GT_CATALOGOS a WHERE a.IdCatalogo = IdCustom))
    AND (IdTransportType IS NULL OR IdTransportType <= 0 OR IdTransportType IN (p.IdTransporteEntrada, p.IdTransporteArribo, p.IdTransporteSalida))
    AND (RelatedInvoices IS NULL OR EXISTS (SELECT 1 FROM FacturaXPedimento x WHERE x.IdPrepedimento = p.IdPrepedimento) = (RelatedInvoices = 1))
  GROUP BY MONTH(p.FechaPago) ORDER BY Month;
  SELECT MONTH(p.FechaPago) AS Month,
         SUM(CASE WHEN p.TipoOperacion = 1 THEN (SELECT COALESCE(SUM(d.ValorDolares), 0) FROM GT_DetallePrepedimento d WHERE d.IdPrepedimento = p.IdPrepedimento) ELSE 0 END) AS Import,
         SUM(CASE WHEN p.TipoOperacion = 2 THEN (SELECT COALESCE(SUM(d.ValorDolares), 0) FROM GT_DetallePrepedimento d WHERE d.IdPrepedimento = p.IdPrepedimento) ELSE 0 END) AS Export
  FROM GT_Prepedimento p
  WHERE p.IdCompany = IdCompany AND YEAR(p.FechaPago) = Year AND (IdPatente IS NULL OR p.IdPatente = IdPatente)
    AND (Payed IS NULL OR (p.Estatus = 'C') = (Payed = 1)) AND (IdCustom IS NULL OR IdCustom <= 0 OR p.IdAduanaDespacho = IdCustom
         OR p.ClaveAduana = (SELECT a.StringVar1 FROM GT_CATALOGOS a WHERE a.IdCatalogo = IdCustom))
    AND (IdTransportType IS NULL OR IdTransportType <= 0 OR IdTransportType IN (p.IdTransporteEntrada, p.IdTransporteArribo, p.IdTransporteSalida))
    AND (RelatedInvoices IS NULL OR EXISTS (SELECT 1 FROM FacturaXPedimento x WHERE x.IdPrepedimento = p.IdPrepedimento) = (RelatedInvoices = 1))
  GROUP BY MONTH(p.FechaPago) ORDER BY Month;
  SELECT MONTH(p.FechaPago) AS Month, SUM(p.TipoOperacion = 1) AS Import, SUM(p.TipoOperacion = 2) AS Export
  FROM GT_Prepedimento p
  WHERE p.IdCompany = IdCompany AND YEAR(p.FechaPago) = Year AND (IdPatente IS NULL OR p.IdPatente = IdPatente)
    AND (Payed IS NULL OR (p.Estatus = 'C') = (Payed = 1)) AND (IdCustom IS NULL OR IdCustom <= 0 OR p.IdAduanaDespacho = IdCustom
         OR p.ClaveAduana = (SELECT a.StringVar1 FROM GT_CATALOGOS a WHERE a.IdCatalogo = IdCustom))
    AND (IdTransportType IS NULL OR IdTransportType <= 0 OR IdTransportType IN (p.IdTransporteEntrada, p.IdTransporteArribo, p.IdTransporteSalida))
    AND (RelatedInvoices IS NULL OR EXISTS (SELECT 1 FROM FacturaXPedimento x WHERE x.IdPrepedimento = p.IdPrepedimento) = (RelatedInvoices = 1))
  GROUP BY MONTH(p.FechaPago) ORDER BY Month;
  SELECT MONTH(p.FechaPago) AS Month,
         SUM(CASE WHEN p.TipoOperacion = 1 THEN (SELECT COALESCE(SUM(d.ValorDolares), 0) FROM GT_DetallePrepedimento d WHERE d.IdPrepedimento = p.IdPrepedimento) ELSE 0 END) AS Import,
         SUM(CASE WHEN p.TipoOperacion = 2 THEN (SELECT COALESCE(SUM(d.ValorDolares), 0) FROM GT_DetallePrepedimento d WHERE d.IdPrepedimento = p.IdPrepedimento) ELSE 0 END) AS Export
  FROM GT_Prepedimento p
  WHERE p.IdCompany = IdCompany AND YEAR(p.FechaPago) = Year AND (IdPatente IS NULL OR p.IdPatente = IdPatente)
    AND (Payed IS NULL OR (p.Estatus = 'C') = (Payed = 1)) AND (IdCustom IS NULL OR IdCustom <= 0 OR p.IdAduanaDespacho = IdCustom
         OR p.ClaveAduana = (SELECT a.StringVar1 FROM GT_CATALOGOS a WHERE a.IdCatalogo = IdCustom))
    AND (IdTransportType IS NULL OR IdTransportType <= 0 OR IdTransportType IN (p.IdTransporteEntrada, p.IdTransporteArribo, p.IdTransporteSalida))
    AND (RelatedInvoices IS NULL OR EXISTS (SELECT 1 FROM FacturaXPedimento x WHERE x.IdPrepedimento = p.IdPrepedimento) = (RelatedInvoices = 1))
  GROUP BY MONTH(p.FechaPago) ORDER BY Month;
END //
DELIMITER ;

-- The Annex 24 export (A24ExportDAL, Pag_Annex24Export): the company's pedimentos paid between two dates (NULL: open)
-- as the Annex 24 files list them: pedimento headers, their invoices and invoice items, the items (partidas) and
-- their balances, the materials, and the transfers (CTM: clave V1) with their items; the materials' description in the
-- culture given, and so the invoice items' (ST_DetalleFacturaA24: in English the part's English description where it has
-- one, else the line's); Cultura of the invoice, pedimento item and transfer lists is not read: they give numbers, dates
-- and codes, no names
DELIMITER //
CREATE OR REPLACE PROCEDURE ST_EncabezadoPedimentoA24(IN Company INT, IN FechaInicio DATETIME, IN FechaFinal DATETIME)
BEGIN
  SELECT p.Patente, p.NumeroPedimento AS Pedimento, p.ClaveAduana AS Aduana, c.Clave, p.TipoOperacion, p.FechaPago
  FROM GT_Prepedimento p LEFT JOIN GT_ClavesPedimento c ON c.IdClave = p.IdClavePedimento
  WHERE p.IdCompany = Company AND (FechaInicio IS NULL OR p.FechaPago >= FechaInicio)
    AND (FechaFinal IS NULL OR p.FechaPago < FechaFinal + INTERVAL 1 DAY)
  ORDER BY p.FechaPago, p.NumeroPedimento;
END //
CREATE OR REPLACE PROCEDURE ST_EncabezadoFacturaA24(IN Company INT, IN FechaInicio DATETIME, IN FechaFinal DATETIME, IN Cultura VARCHAR(10))
BEGIN
  SELECT DISTINCT p.Patente, p.NumeroPedimento AS Pedimento, p.ClaveAduana AS Aduana, d.NumeroFactura, d.FechaFactura
  FROM GT_Prepedimento p JOIN GT_DetallePrepedimento d ON d.IdPrepedimento = p.IdPrepedimento
  WHERE p.IdCompany = Company AND (FechaInicio IS NULL OR p.FechaPago >= FechaInicio)
    AND (FechaFinal IS NULL OR p.FechaPago < FechaFinal + INTERVAL 1 DAY)
  ORDER BY p.NumeroPedimento, d.NumeroFactura;
END //
CREATE OR REPLACE PROCEDURE ST_DetalleFacturaA24(IN Company INT, IN FechaInicio DATETIME, IN FechaFinal DATETIME, IN Cultura VARCHAR(10))
BEGIN
  SELECT p.NumeroPedimento AS Pedimento, d.NumeroFactura, pa.NumeroParteCompania AS NumeroParte,
         IF(Cultura LIKE 'en%', COALESCE(NULLIF(pa.DescParteIngles, ''), d.Descripcion), d.Descripcion) AS Descripcion, d.Cantidad,
         d.PrecioUnitario, d.ValorDolares
  FROM GT_Prepedimento p JOIN GT_DetallePrepedimento d ON d.IdPrepedimento = p.IdPrepedimento
    LEFT JOIN Parte pa ON pa.IdParte = d.IdParte
  WHERE p.IdCompany = Company AND (FechaInicio IS NULL OR p.FechaPago >= FechaInicio)
    AND (FechaFinal IS NULL OR p.FechaPago < FechaFinal + INTERVAL 1 DAY)
  ORDER BY p.NumeroPedimento, d.NumeroPartida;
END //
CREATE OR REPLACE PROCEDURE ST_PartidasA24(IN Company INT, IN FechaInicio DATETIME, IN FechaFinal DATETIME)
BEGIN
  SELECT p.Patente, p.NumeroPedimento AS Pedimento, p.ClaveAduana AS Aduana, d.NumeroPartida, d.Fraccion, d.Cantidad,
         d.CantidadUMT, d.ValorComercial, d.ValorAduana
  FROM GT_Prepedimento p JOIN GT_DetallePrepedimento d ON d.IdPrepedimento = p.IdPrepedimento
  WHERE p.IdCompany = Company AND (FechaInicio IS NULL OR p.FechaPago >= FechaInicio)
    AND (FechaFinal IS NULL OR p.FechaPago < FechaFinal + INTERVAL 1 DAY)
  ORDER BY p.NumeroPedimento, d.NumeroPartida;
END //
CREATE OR REPLACE PROCEDURE ST_DetallePedimentoA24(IN Company INT, IN FechaInicio DATETIME, IN FechaFinal DATETIME, IN Cultura VARCHAR(10))
BEGIN
  SELECT p.NumeroPedimento AS Pedimento, d.NumeroPartida, pa.NumeroParteCompania AS NumeroParte, d.Cantidad, d.SaldoActual,
         d.FechaVencimiento
  FROM GT_Prepedimento p JOIN GT_DetallePrepedimento d ON d.IdPrepedimento = p.IdPrepedimento
    LEFT JOIN Parte pa ON pa.IdParte = d.IdParte
  WHERE p.IdCompany = Company AND (FechaInicio IS NULL OR p.FechaPago >= FechaInicio)
    AND (FechaFinal IS NULL OR p.FechaPago < FechaFinal + INTERVAL 1 DAY)
  ORDER BY p.NumeroPedimento, d.NumeroPartida;
END //
CREATE OR REPLACE PROCEDURE ST_MaterialesA24(IN IdCompany INT, IN Culture VARCHAR(10))
BEGIN
  SELECT pa.NumeroParteCompania AS NumeroParte, IF(Culture LIKE 'en%', COALESCE(pa.DescParteIngles, pa.DescParte), pa.DescParte) AS Descripcion, pa.Tipo
  FROM Parte pa WHERE pa.IdCompania = IdCompany AND pa.Activo = 1 ORDER BY pa.NumeroParteCompania;
END //
CREATE OR REPLACE PROCEDURE ST_CTM_A24(IN IdCompany INT, IN StartDate DATETIME, IN EndDate DATETIME, IN Culture VARCHAR(10))
BEGIN
  SELECT p.Patente, p.NumeroPedimento AS Pedimento, p.ClaveAduana AS Aduana, p.TipoOperacion, p.FechaPago
  FROM GT_Prepedimento p JOIN GT_ClavesPedimento c ON c.IdClave = p.IdClavePedimento
  WHERE p.IdCompany = IdCompany AND c.Clave = 'V1' AND (StartDate IS NULL OR p.FechaPago >= StartDate)
    AND (EndDate IS NULL OR p.FechaPago < EndDate + INTERVAL 1 DAY)
  ORDER BY p.FechaPago;
END //
CREATE OR REPLACE PROCEDURE ST_CTM_Detail_A24(IN IdCompany INT, IN StartDate DATETIME, IN EndDate DATETIME)
BEGIN
  SELECT p.NumeroPedimento AS Pedimento, d.NumeroPartida, d.Fraccion, d.Cantidad, d.ValorDolares
  FROM GT_Prepedimento p JOIN GT_ClavesPedimento c ON c.IdClave = p.IdClavePedimento
    JOIN GT_DetallePrepedimento d ON d.IdPrepedimento = p.IdPrepedimento
  WHERE p.IdCompany = IdCompany AND c.Clave = 'V1' AND (StartDate IS NULL OR p.FechaPago >= StartDate)
    AND (EndDate IS NULL OR p.FechaPago < EndDate + INTERVAL 1 DAY)
  ORDER BY p.NumeroPedimento, d.NumeroPartida;
END //
DELIMITER ;

-- The materials a discharge used (ReporteDescargaV2): each discharged pedimento item (not rolled back) with the
-- invoice item that took it, between two dates (NULL: open); Tipo NULL all, 'C' system (online/destruction),
-- 'R' regularization; of the discharge (result report) chosen, NULL or -1 any. RFC, always the signed-in company's
-- own with its id, narrows nothing more and is not read.
DELIMITER //
CREATE OR REPLACE PROCEDURE ST_ReporteDescargaV2(IN IdCompany INT, IN RFC VARCHAR(20), IN Tipo VARCHAR(1), IN IdResultReport INT,
  IN FechaInicial DATETIME, IN FechaFinal DATETIME)
BEGIN
  SELECT f.NumeroFactura, f.FechaFactura, pm.NumeroParteCompania AS Modelo, pa.NumeroParteCompania AS Material,
         p.NumeroPedimento, p.ClaveAduana AS Aduana, p.Patente, c.Clave, d.NumeroPartida, d.Fraccion,
         r.PreviousQuantity, r.RequiredQty, r.ScrapQty, r.WasteQty, r.CurrentQuantity, r.Type, r.ModifiedDate
  FROM ResultDischarge r
    JOIN GT_DetallePrepedimento d ON d.IdDetallePrepedimento = r.IdInputCustomsFormDetail
    JOIN GT_Prepedimento p ON p.IdPrepedimento = d.IdPrepedimento
    LEFT JOIN GT_ClavesPedimento c ON c.IdClave = p.IdClavePedimento
    LEFT JOIN Parte pa ON pa.IdParte = r.IdMaterial
    LEFT JOIN FacturaDetalle fd ON fd.IdDetalleFactura = r.IdOutputInvoiceDetail
    LEFT JOIN Factura f ON f.IdFactura = fd.IdFactura
    LEFT JOIN Parte pm ON pm.IdParte = fd.IdParte
  WHERE r.IdCompany = IdCompany AND r.Rollbacked = 0
    AND (Tipo IS NULL OR (Tipo = 'C' AND r.Type IN ('O', 'D', 'S')) OR (Tipo = 'R' AND r.Type = 'R'))
    AND (FechaInicial IS NULL OR r.ModifiedDate >= FechaInicial)
    AND (FechaFinal IS NULL OR r.ModifiedDate < FechaFinal + INTERVAL 1 DAY)
    AND (IdResultReport IS NULL OR IdResultReport = -1 OR r.IdResultReport = IdResultReport)
    AND (RFC IS NULL OR RFC = '' OR EXISTS (SELECT 1 FROM GT_ENTIDADES ce WHERE ce.IdEntidad = r.IdCompany AND ce.RFC = RFC))
  ORDER BY r.IdRow;
END //
DELIMITER ;

-- Manual discharges of regularizations (Pag_DischargeRegularization): what a regularization pedimento item (clave A3)
-- took of a discharge result (ResultDischarge), typed by the user; the item's balance (SaldoActual) goes down by it
CREATE TABLE IF NOT EXISTS ResultDischargeDetail (
  IdResultDischargeDetail INT AUTO_INCREMENT PRIMARY KEY,
  IdResultDischarge INT NOT NULL,
  IdDetallePrepedimento INT NOT NULL,
  RequiredQty DECIMAL(18,6) NOT NULL DEFAULT 0,
  ScrapQty DECIMAL(18,6) NOT NULL DEFAULT 0,
  WasteQty DECIMAL(18,6) NOT NULL DEFAULT 0,
  ModifiedDate DATETIME NOT NULL
);
-- A regularization (A3) of the gabinetes GM-1 sold in the country (NAC-603, 4 pieces: its two discharge results of
-- the temporary imports 901 and 902), and an export (RT, return) pedimento of EXP-602 to discharge and roll back by
-- hand (Pag_ManualRollback, patent 3420 at customs 240)
INSERT IGNORE INTO GT_ClavesPedimento (IdClave, Clave) VALUES (603, 'A3'), (604, 'RT');
INSERT IGNORE INTO GT_Prepedimento (IdPrepedimento, IdCompany, TipoOperacion, IdClavePedimento, Rectificacion, Consolidated,
  FechaPresentacion, FechaPago, NumeroPedimento, IdAduanaDespacho, ClaveAduana, IdPatente, Patente, FechaEntrada, Referencia,
  IdEntidadOperacion, IdEntidadDespacho) VALUES
  (603, 1, 1, 603, 0, 0, '2026-03-30', '2026-03-30', '6000603', 240, '240', 9101, '3420', '2026-03-30', 'REF-603', 1, 9103),
  (604, 1, 2, 604, 0, 0, '2026-03-27', '2026-03-27', '6000604', 240, '240', 9101, '3420', '2026-03-27', 'REF-604', 1, 9103);
-- paid, so validated by the prevalidator 010 (their import-export file's register C002)
UPDATE GT_Prepedimento SET PrevalidatorCode = '010' WHERE IdPrepedimento IN (603, 604) AND PrevalidatorCode IS NULL;
INSERT IGNORE INTO GT_DetallePrepedimento (IdDetallePrepedimento, IdPrepedimento, NumeroPartida, NumeroFactura, FechaFactura,
  IdParte, Descripcion, Fraccion, Cantidad, CantidadUMT, SaldoActual, PrecioUnitario, ValorDolares, ValorComercial,
  ValorAduana, FechaVencimiento, NumeroPermiso, ValorDolaresPermiso, CantidadPermiso, ActivoFijo) VALUES
  (603, 603, 1, 'NAC-603', '2026-03-20', 901, 'Lámina de acero rolada en frío', '72091601', 10.6, 10.6, 10.6, 2.5, 26.5, 503.5, 504, NULL, NULL, NULL, NULL, 0),
  (604, 603, 2, 'NAC-603', '2026-03-20', 902, 'Tornillo hexagonal 1/4', '73181501', 50, 0.125, 50, 0.1, 5, 95, 95, NULL, NULL, NULL, NULL, 0);
-- 603's partidas, one for each of its lines (the SAAI M3 validation file, Pag_GenerateValidationFile, writes them)
INSERT IGNORE INTO GT_PartidasXPedimentoSAAIM3 (IdPartida, IdPrepedimento, NumeroPartida, IdFraccion, Fraccion, Descripcion, ValorAduana,
  CantidadUMC, IdUMC, CantidadUMT, ValorComercial, ValorUSD, IdPaisVendedorComprador, IdPaisOrigenDestino) VALUES
  (603, 603, 1, 10301, '72091601', 'Lámina de acero rolada en frío', 504, 10.6, 70703, 10.6, 503.5, 26.5, 2, 2),
  (604, 603, 2, 10302, '73181501', 'Tornillo hexagonal 1/4', 95, 50, 70703, 0.125, 95, 5, 2, 2);
INSERT IGNORE INTO FacturaXPedimento (IdFacturaXPrepedimento, IdFactura, IdPrepedimento) VALUES (604, 602, 604);
INSERT IGNORE INTO Factura (IdFactura, NumeroFactura, IdCompania, IdMoneda, Estatus, IdCliente, FechaFactura, Tipo, Compra, Discharged, FinalDestinationType,
  IdUbicacionProveedor, IdUbicacionCliente, IdUbicacionCompania) VALUES
  (603, 'NAC-603', 1, 1902, 1, 901, '2026-03-20', 'V', 0, 1, 'N', 1, 1201, 1);
INSERT IGNORE INTO FacturaDetalle (IdDetalleFactura, IdFactura, Item, IdParte, CantidadUMC, IdUMC, CantidadActual) VALUES
  (603, 603, 1, 903, 4, 102, 0);
INSERT IGNORE INTO ResultDischarge (IdRow, IdCompany, IdInputCustomsForm, IdInputCustomsFormDetail, IdOutputCustomer,
  IdOutputInvoiceDetail, IdMaterial, IdUnit, PreviousQuantity, RequiredQty, ScrapQty, WasteQty, CurrentQuantity,
  OriginalQuantity, IdOriginalUnit, Rollbacked, ModifiedDate, Type) VALUES
  (603, 1, 901, 901, 901, 603, 901, 102, 410.6, 10, 0.4, 0.2, 400, 10.6, 102, 0, '2026-03-20', 'O'),
  (604, 1, 902, 904, 901, 603, 902, 102, 1550, 48, 0, 2, 1500, 50, 102, 0, '2026-03-20', 'O');
-- both of the discharge the report 'Conciliacion octubre 2026' (seed.sql's ResultReport 1) gave
UPDATE ResultDischarge SET IdResultReport = 1 WHERE IdRow IN (603, 604) AND IdResultReport IS NULL;

-- OperacionesSinBOM (GT_OperacionesSinBOM): the items of the company's pedimentos paid in the dates whose material has
-- no bill of materials: imports ('1') whose part no BOM takes, exports ('2') whose model has none; the BOM is the
-- engineering one (MaterialStructure) or, ActualBOM 1, the actual one (MaterialStructureActual). Columns named after
-- the report's parameters.
DELIMITER //
CREATE OR REPLACE PROCEDURE GT_OperacionesSinBOM(IN IdCompany INT, IN FechaInicial DATETIME, IN FechaFinal DATETIME,
  IN Operation VARCHAR(1), IN ActualBOM TINYINT)
BEGIN
  SELECT p.Patente AS Patent, p.NumeroPedimento AS VideoPedimento, p.ClaveAduana AS Customs, p.IdAduanaDespacho AS Section,
         c.Clave AS Code, p.FechaPago AS PaymentDate, p.FechaPresentacion AS PresentationDate,
         d.NumeroFactura AS FacturaCompraVenta, e.RazonSocial AS ProveedorCliente, d.FechaFactura AS InvoiceDate,
         pa.NumeroParteCompania AS PartNumberModel, tm.Nombre AS MaterialType, d.Fraccion AS FraccionArancelaria,
         d.Cantidad AS PMUQuantity, ump.Codigo AS PMU, d.Cantidad AS QuantityUMC, umc.Codigo AS CMU, d.CantidadUMT AS QtyUMT
  FROM GT_Prepedimento p JOIN GT_DetallePrepedimento d ON d.IdPrepedimento = p.IdPrepedimento
    LEFT JOIN GT_ClavesPedimento c ON c.IdClave = p.IdClavePedimento LEFT JOIN Parte pa ON pa.IdParte = d.IdParte
    LEFT JOIN GT_CATALOGOS tm ON tm.IdCatalogo = pa.IdTipoMaterial LEFT JOIN GT_CATALOGOS ump ON ump.IdCatalogo = pa.IdUMP
    LEFT JOIN GT_CATALOGOS umc ON umc.IdCatalogo = pa.IdUMC
    LEFT JOIN Factura f ON f.NumeroFactura = d.NumeroFactura AND f.IdCompania = p.IdCompany
    LEFT JOIN GT_ENTIDADES e ON e.IdEntidad = IF(p.TipoOperacion = 1, f.IdProveedor, f.IdCliente)
  WHERE p.IdCompany = IdCompany AND p.Activo = 1 AND p.TipoOperacion = IF(Operation = '2', 2, 1)
    AND (FechaInicial IS NULL OR p.FechaPago >= FechaInicial) AND (FechaFinal IS NULL OR p.FechaPago < FechaFinal + INTERVAL 1 DAY)
    AND NOT (COALESCE(ActualBOM, 0) = 0 AND EXISTS (SELECT 1 FROM MaterialStructure m WHERE m.IdCompany = p.IdCompany
               AND IF(p.TipoOperacion = 1, m.IdPartModel, m.IdPartModelParent) = d.IdParte))
    AND NOT (COALESCE(ActualBOM, 0) = 1 AND EXISTS (SELECT 1 FROM MaterialStructureActual m WHERE m.IdCompany = p.IdCompany
               AND IF(p.TipoOperacion = 1, m.IdPart, m.IdModel) = d.IdParte))
  ORDER BY p.FechaPago, p.NumeroPedimento, d.NumeroPartida;
END //
-- PedimentosSinConsumos (ST_SelectPedimentosSinConsumos): the company's pedimentos of a type (1 imports, 2 exports)
-- paid in the dates none of whose items a discharge took (ResultDischarge not rolled back: an import item as its input,
-- an export's invoice as its output), then those pedimentos' items; columns named after the report's parameters; the
-- pedimento key's description and the material type in the culture given. Screen (on screen or exported) changes nothing
-- of what the data sets give and is not read.
CREATE OR REPLACE PROCEDURE ST_SelectPedimentosSinConsumos(IN idCompany INT, IN Screen TINYINT, IN Type INT, IN culture VARCHAR(10),
  IN fechaPagoInicial DATE, IN fechaPagoFinal DATE)
BEGIN
  CREATE OR REPLACE TEMPORARY TABLE tmpPedSinConsumo AS
    SELECT p.IdPrepedimento FROM GT_Prepedimento p
    WHERE p.IdCompany = idCompany AND p.Activo = 1 AND p.TipoOperacion = COALESCE(Type, 2)
      AND (fechaPagoInicial IS NULL OR p.FechaPago >= fechaPagoInicial)
      AND (fechaPagoFinal IS NULL OR p.FechaPago < fechaPagoFinal + INTERVAL 1 DAY)
      AND NOT EXISTS (SELECT 1 FROM GT_DetallePrepedimento d JOIN ResultDischarge r ON r.Rollbacked = 0
                        AND (r.IdInputCustomsFormDetail = d.IdDetallePrepedimento
                             OR r.IdOutputInvoiceDetail IN (SELECT fd.IdDetalleFactura FROM FacturaDetalle fd JOIN Factura f ON f.IdFactura = fd.IdFactura
                                                            WHERE f.NumeroFactura = d.NumeroFactura AND f.IdCompania = p.IdCompany))
                      WHERE d.IdPrepedimento = p.IdPrepedimento);
  SELECT p.NumeroPedimento AS Pedimento, p.Patente, IF(culture LIKE 'es%', c.Descripcion, COALESCE(c.Description, c.Descripcion)) AS Description, p.ClaveAduana AS Aduana,
         p.IdAduanaDespacho AS Seccion, c.Clave, p.FechaPago, p.FechaPresentacion
  FROM tmpPedSinConsumo t JOIN GT_Prepedimento p ON p.IdPrepedimento = t.IdPrepedimento
    LEFT JOIN GT_ClavesPedimento c ON c.IdClave = p.IdClavePedimento
  ORDER BY p.FechaPago, p.NumeroPedimento;
  SELECT p.NumeroPedimento AS Pedimento, d.NumeroFactura, e.RazonSocial AS Proveedor, e.RazonSocial AS Cliente, d.FechaFactura,
         pa.NumeroParteCompania AS NumerodeParte, pa.NumeroParteCompania AS Modelo,
         IF(culture LIKE 'es%', tm.Nombre, COALESCE(tm.Name, tm.Nombre)) AS TipoMaterial, d.Fraccion,
         d.Cantidad AS CantidadUMP, ump.Codigo AS UMP, d.Cantidad AS CantidadUMC, umc.Codigo AS UMC, d.CantidadUMT AS CantidadUMT,
         umc.Codigo AS UMT, NULL AS SO
  FROM tmpPedSinConsumo t JOIN GT_Prepedimento p ON p.IdPrepedimento = t.IdPrepedimento
    JOIN GT_DetallePrepedimento d ON d.IdPrepedimento = p.IdPrepedimento LEFT JOIN Parte pa ON pa.IdParte = d.IdParte
    LEFT JOIN GT_CATALOGOS tm ON tm.IdCatalogo = pa.IdTipoMaterial LEFT JOIN GT_CATALOGOS ump ON ump.IdCatalogo = pa.IdUMP
    LEFT JOIN GT_CATALOGOS umc ON umc.IdCatalogo = pa.IdUMC
    LEFT JOIN Factura f ON f.NumeroFactura = d.NumeroFactura AND f.IdCompania = p.IdCompany
    LEFT JOIN GT_ENTIDADES e ON e.IdEntidad = IF(p.TipoOperacion = 1, f.IdProveedor, f.IdCliente)
  ORDER BY p.NumeroPedimento, d.NumeroPartida;
END //
-- Pag_DischargeForDestruction's print (ST_ReportDischargeForDestructions): the destruction with its company (DataSet1),
-- then its invoices with what the discharge took of each pedimento item (DataSet2; none before the discharge)
CREATE OR REPLACE PROCEDURE ST_ReportDischargeForDestructions(IN IdDestruction INT)
BEGIN
  SELECT e.RazonSocial AS Company, e.RFC, CONCAT_WS(', ', e.Dir1, e.Dir2, e.Ciudad, e.Estado, e.CP) AS CompanyAddress,
         d.Folio, d.Date
  FROM ST_Destruction d JOIN GT_ENTIDADES e ON e.IdEntidad = d.IdCompany
  WHERE d.IdDestruction = IdDestruction;
  SELECT f.NumeroFactura, f.FechaFactura, dd.Quantity, pa.NumeroParteCompania AS Material, p.NumeroPedimento AS Pedimento,
         pd.NumeroPartida, r.RequiredQty, r.ScrapQty, r.WasteQty
  FROM ST_DestructionDetail dd JOIN Factura f ON f.IdFactura = dd.IdInvoice
    LEFT JOIN ResultDischarge r ON r.IdOutputDestruction = dd.IdDestruction AND r.Rollbacked = 0
      AND r.IdOutputInvoiceDetail IN (SELECT fd.IdDetalleFactura FROM FacturaDetalle fd WHERE fd.IdFactura = f.IdFactura)
    LEFT JOIN Parte pa ON pa.IdParte = r.IdMaterial
    LEFT JOIN GT_DetallePrepedimento pd ON pd.IdDetallePrepedimento = r.IdInputCustomsFormDetail
    LEFT JOIN GT_Prepedimento p ON p.IdPrepedimento = pd.IdPrepedimento
  WHERE dd.IdDestruction = IdDestruction
  ORDER BY f.NumeroFactura, r.IdRow;
END //
DELIMITER ;

-- SummaryMovementsA31 (GT_SummaryMovementsA31, the annex 31 VAT and IEPS credit summary of a period): the company given
-- (IdCompany > 0) or every company of the RFC. The pedimentos paid in the dates: the company (DataSet1); the credit
-- charged by the imports (2) and discharged by the exports (3), by pedimento key; the balance (4); the movements, a
-- pedimento a row (5); goods and fixed assets (6); the IVA and IEPS paid (not by credit, payment form 21) (7); the
-- totals (8). Columns named after the report's parameters.
DELIMITER //
CREATE OR REPLACE PROCEDURE GT_SummaryMovementsA31(IN IdCompany INT, IN FechaInicial DATETIME, IN FechaFinal DATETIME,
  IN Culture VARCHAR(10), IN RFC VARCHAR(20))
BEGIN
  CREATE OR REPLACE TEMPORARY TABLE tmpA31 AS
    SELECT p.IdPrepedimento, p.TipoOperacion, p.NumeroPedimento AS Pedimento, c.Clave AS ClaveDocumento,
           IF(Culture LIKE 'es%', c.Descripcion, c.Description) AS Descripcion, p.FechaPago, p.ClaveAduana AS CustomsDestination,
           COALESCE(p.ValorComercial, (SELECT SUM(d.ValorComercial) FROM GT_DetallePrepedimento d WHERE d.IdPrepedimento = p.IdPrepedimento), 0) AS ValorComercialMXN,
           EXISTS (SELECT 1 FROM GT_DetallePrepedimento d WHERE d.IdPrepedimento = p.IdPrepedimento AND d.ActivoFijo = 1) AS ActivoFijo,
           COALESCE((SELECT SUM(x.Importe) FROM GT_ContribucionesXPedimentoSAAIM3 x JOIN GT_Cuotas q ON q.IdCuota = x.IdCuota
                     WHERE x.IdPrepedimento = p.IdPrepedimento AND q.Clave = 'IVA' AND x.IdFormaPago = 21), 0) AS VatCredit,
           COALESCE((SELECT SUM(x.Importe) FROM GT_ContribucionesXPedimentoSAAIM3 x JOIN GT_Cuotas q ON q.IdCuota = x.IdCuota
                     WHERE x.IdPrepedimento = p.IdPrepedimento AND q.Clave = 'IEPS' AND x.IdFormaPago = 21), 0) AS IEPSCredit,
           COALESCE((SELECT SUM(x.Importe) FROM GT_ContribucionesXPedimentoSAAIM3 x JOIN GT_Cuotas q ON q.IdCuota = x.IdCuota
                     WHERE x.IdPrepedimento = p.IdPrepedimento AND q.Clave IN ('IVA', 'IEPS') AND COALESCE(x.IdFormaPago, 0) <> 21), 0) AS Payment
    FROM GT_Prepedimento p LEFT JOIN GT_ClavesPedimento c ON c.IdClave = p.IdClavePedimento
    WHERE p.Activo = 1 AND (p.IdCompany = IdCompany OR (COALESCE(IdCompany, -1) <= 0 AND p.IdCompany IN (SELECT e.IdEntidad FROM GT_ENTIDADES e WHERE e.RFC = RFC)))
      AND (FechaInicial IS NULL OR p.FechaPago >= FechaInicial) AND (FechaFinal IS NULL OR p.FechaPago < FechaFinal + INTERVAL 1 DAY);
  SELECT e.RazonSocial AS Company, e.RFC AS TaxId FROM GT_ENTIDADES e
  WHERE e.IdEntidad = IdCompany OR (COALESCE(IdCompany, -1) <= 0 AND e.RFC = RFC) LIMIT 1;
  SELECT ClaveDocumento, Descripcion, SUM(VatCredit) AS VatCredit, SUM(IEPSCredit) AS IEPSCredit, SUM(VatCredit + IEPSCredit) AS TaxCredit
  FROM tmpA31 WHERE TipoOperacion = 1 GROUP BY ClaveDocumento, Descripcion;
  SELECT ClaveDocumento, Descripcion, SUM(VatCredit) AS VatCredit, SUM(IEPSCredit) AS IEPSCredit, SUM(VatCredit + IEPSCredit) AS TaxCredit
  FROM tmpA31 WHERE TipoOperacion = 2 GROUP BY ClaveDocumento, Descripcion;
  SELECT SUM(IF(TipoOperacion = 1, VatCredit, -VatCredit)) AS VatCredit, SUM(IF(TipoOperacion = 1, IEPSCredit, -IEPSCredit)) AS IEPSCredit,
         COALESCE(SUM(IF(TipoOperacion = 1, VatCredit + IEPSCredit, -(VatCredit + IEPSCredit))), 0) AS Balance
  FROM tmpA31;
  SELECT Pedimento, ClaveDocumento, FechaPago, CustomsDestination, ValorComercialMXN, VatCredit, IEPSCredit FROM tmpA31 ORDER BY FechaPago, Pedimento;
  SELECT IF(ActivoFijo, 'ActivoFijo', 'Mercancia') AS Tipo, SUM(ValorComercialMXN) AS ValorComercialMXN, SUM(VatCredit) AS VatCredit,
         SUM(IEPSCredit) AS IEPSCredit
  FROM tmpA31 GROUP BY ActivoFijo;
  SELECT Pedimento, FechaPago, Payment FROM tmpA31 WHERE Payment <> 0 ORDER BY FechaPago, Pedimento;
  SELECT SUM(ValorComercialMXN) AS ValorComercialMXN, SUM(VatCredit) AS VatCredit, SUM(IEPSCredit) AS IEPSCredit, SUM(Payment) AS Payment
  FROM tmpA31;
END //
DELIMITER ;

-- Pag_RAOCE (PedimentoBLL.GetRAOCE, ST_GetRAOCE): the company's pedimentos paid in the dates (NULL: open), a row each with
-- its items' dollar and commercial values, its partidas' added value and the contributions paid (the yearly foreign trade
-- operations report)
DELIMITER //
CREATE OR REPLACE PROCEDURE ST_GetRAOCE(IN StartDate DATETIME, IN EndDate DATETIME, IN IdCompany INT, IN Culture VARCHAR(10))
BEGIN
  SELECT e.RazonSocial AS Company, p.Patente AS Patent, p.NumeroPedimento AS PedimentoNumber, p.ClaveAduana AS Custom,
         c.Clave AS PedimentoCode, p.FechaPago AS PedimentoPaymentDate,
         IF(p.TipoOperacion = 1, IF(Culture = 'es-MX', 'Importación', 'Import'), IF(Culture = 'es-MX', 'Exportación', 'Export')) AS PedimentoType,
         COALESCE((SELECT SUM(x.ValorAgregado) FROM GT_PartidasXPedimentoSAAIM3 x WHERE x.IdPrepedimento = p.IdPrepedimento), 0) AS AddedValue,
         COALESCE((SELECT SUM(d.ValorDolares) FROM GT_DetallePrepedimento d WHERE d.IdPrepedimento = p.IdPrepedimento), 0) AS DollarValue,
         COALESCE((SELECT SUM(d.ValorComercial) FROM GT_DetallePrepedimento d WHERE d.IdPrepedimento = p.IdPrepedimento), 0) AS CommercialValue,
         COALESCE((SELECT SUM(x.Importe) FROM GT_ContribucionesXPedimentoSAAIM3 x WHERE x.IdPrepedimento = p.IdPrepedimento), 0) AS TaxesPaid,
         p.TipoCambio AS ExchangeRate
  FROM GT_Prepedimento p LEFT JOIN GT_ClavesPedimento c ON c.IdClave = p.IdClavePedimento LEFT JOIN GT_ENTIDADES e ON e.IdEntidad = p.IdCompany
  WHERE p.IdCompany = IdCompany AND p.Activo = 1 AND (StartDate IS NULL OR p.FechaPago >= StartDate)
    AND (EndDate IS NULL OR p.FechaPago < EndDate + INTERVAL 1 DAY)
  ORDER BY p.FechaPago, p.NumeroPedimento;
END //
DELIMITER ;

DELIMITER //
-- clsRecepcionUbicacion.ConsultarSubmaquilaReport (Pag_SubMaquilaReport's report, the SubMaquila.rpt): what was received
-- of the part (-1: any) from the supplier (its invoice's supplier), at the storehouse (-1: any), under the IMMEX program given
CREATE OR REPLACE PROCEDURE ST_ConsultarSubmaquilaReport(IN IdParte INT, IN IdProveedor INT, IN IdAlmacen INT, IN NumeroIMMEX VARCHAR(50))
BEGIN
  SELECT NumeroIMMEX AS NumeroIMMEX, r.Number AS Recepcion, r.Date AS Fecha, p.NumeroParteCompania AS NumeroParte, p.DescParte AS Descripcion,
         e.RazonSocial AS Proveedor, f.NumeroFactura, s.StorehouseName AS Almacen, rd.QuantityCUM AS Cantidad
  FROM ReceptionDetail rd
    JOIN Reception r ON r.IdReception = rd.IdReception
    JOIN ST_PackingListDetail d ON d.IdPackingListDetail = rd.IdPackingListDetail
    JOIN Parte p ON p.IdParte = d.IdPart
    LEFT JOIN FacturaDetalle fd ON fd.IdDetalleFactura = d.IdDetalleFactura
    LEFT JOIN Factura f ON f.IdFactura = fd.IdFactura
    LEFT JOIN GT_ENTIDADES e ON e.IdEntidad = f.IdProveedor
    LEFT JOIN ST_Storehouse s ON s.IdStorehouse = rd.IdStorehouse
  WHERE (IdParte = -1 OR d.IdPart = IdParte) AND f.IdProveedor = IdProveedor AND (IdAlmacen = -1 OR rd.IdStorehouse = IdAlmacen)
  ORDER BY r.Date, r.Number;
END //
DELIMITER ;

-- The items Pop_GenerateDetailsDischarge adds to a pedimento for one of its discharges (512 records): the discharge, the
-- original pedimento's item they take and their quantity in the part's unit (SelectDetailsByDescargo sums it)
ALTER TABLE GT_DetallePrepedimento ADD COLUMN IF NOT EXISTS IdPrepedimentoDescargo INT NULL,
  ADD COLUMN IF NOT EXISTS IdDetallePrepedimentoOriginal INT NULL, ADD COLUMN IF NOT EXISTS CantidadUMP DECIMAL(18,4) NULL;
-- Pop_GenerateDetailsDischarge writes the action log when its Apply copies the invoice (LogActionBLL looks the page up by its file name)
INSERT IGNORE INTO WebForms (IdWebForm, WebFormName) VALUES (10601, 'Pop_GenerateDetailsDischarge.aspx');
-- The invoice INV-A902 the seeded pedimento 6000902's items came with (supplier 903), its lines for MP-901 (Kilo) and
-- MP-902 (Pieza): Pop_GenerateDetailsDischarge copies the invoice of the item a discharge takes onto the pedimento
INSERT IGNORE INTO Factura (IdFactura, NumeroFactura, IdCompania, IdMoneda, Estatus, IdProveedor, FechaFactura, Tipo) VALUES
  (605, 'INV-A902', 1, 1902, 1, 903, '2026-02-02', 'C');
INSERT IGNORE INTO FacturaDetalle (IdDetalleFactura, IdFactura, Item, IdParte, CantidadUMC, IdUMC) VALUES
  (605, 605, 1, 901, 800, 10325), (606, 605, 2, 902, 2000, 10326);
ALTER TABLE GT_DetallePrepedimento ADD COLUMN IF NOT EXISTS IdDetalleFactura INT NULL;
UPDATE GT_DetallePrepedimento SET IdDetalleFactura = 605 WHERE IdDetallePrepedimento = 903 AND IdDetalleFactura IS NULL;
UPDATE GT_DetallePrepedimento SET IdDetalleFactura = 606 WHERE IdDetallePrepedimento = 904 AND IdDetalleFactura IS NULL;
-- The automatic discharge (FacturaVentaBLL.TaskAutomaticDischarges): a consumption order used by a discharge, and which
-- discharge and invoice item used it
ALTER TABLE ST_ConsumptionOrder ADD COLUMN IF NOT EXISTS Used TINYINT(1) NOT NULL DEFAULT 0;
CREATE TABLE IF NOT EXISTS ST_DischargeConsumption (
  IdDischargeConsumption INT AUTO_INCREMENT PRIMARY KEY,
  IdConsumptionOrder INT NOT NULL,
  IdDischarge INT NULL,
  IdCompany INT NOT NULL,
  IdInvoiceDetail INT NULL
);
-- WSTransfer's Consumptions and Inventory_Adjustments documents (ConsumptionOrderBLL, InventoryAdjustmentBLL): their types without XSD or XSLT
INSERT IGNORE INTO ST_WebService (IdWebService, WebServiceName, Name, Url, Xsd, Xslt, DisplayName, Active) VALUES
  (601, 'WSTransfer', 'Consumptions', NULL, '', '', 'Consumos', 1), (602, 'WSTransfer', 'Inventory_Adjustments', NULL, '', '', 'Ajustes de inventario', 1);
