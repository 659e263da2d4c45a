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
INSERT IGNORE INTO CatInvoiceType (Code, Culture, Name) VALUES
  ('V', 'es-MX', 'Venta'), ('V', 'en-US', 'Sales'), ('C', 'es-MX', 'Compra'), ('C', 'en-US', 'Purchase');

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
  Type CHAR(1) NULL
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
INSERT IGNORE INTO Factura (IdFactura, NumeroFactura, IdCompania, IdMoneda, Estatus, IdCliente, FechaFactura, Tipo) VALUES
  (601, 'EXP-601', 1, 2, 1, 901, '2026-03-25', 'V'), (602, 'EXP-602', 1, 2, 1, 901, '2026-03-27', 'V');
INSERT IGNORE INTO FacturaDetalle (IdFacturaDetalle, IdFactura, Item, IdParte, Cantidad, IdUnidadMedida) VALUES
  (601, 601, 1, 903, 10, 1), (602, 602, 1, 903, 4, 1);
INSERT IGNORE INTO DischargeScenarioItem (IdScenarioItem, IdScenario, IdCode) VALUES (603, 602, 901);
