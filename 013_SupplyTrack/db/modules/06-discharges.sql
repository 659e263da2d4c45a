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
