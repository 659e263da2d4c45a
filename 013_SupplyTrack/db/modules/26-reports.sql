-- Module 26 (reports and test pages): the rights its pages check and the menu's options (GT_OBJECTS, granted to the
-- seeded administrator's group 1), the invoices' ERP statuses the reports page filters by, and a few rows. Re-runnable.

-- Pages (Type P, the menu's Role) and rights (Type R). The ids the pages check: Formas/Reportes 1471 (all reports),
-- its export report control 1545, AnualReport 1589, ScheduleReport 1567; the pages that check none get ids of module 26
-- (12601-12607).
INSERT IGNORE INTO GT_OBJECTS (IdObject, IdObjectP, Type, Nombre, Name, Url) VALUES
  (1471, NULL, 'P', 'Reportes', 'Reports', '/Formas/Reportes.aspx'),
  (1545, 1471, 'R', 'Reporte de exportaciones', 'Export report', NULL),
  (1589, NULL, 'P', 'Reporte anual', 'Anual report', '/WEB/Reports/AnualReport.aspx'),
  (1567, NULL, 'P', 'Programar reportes', 'Schedule reports', '/WEB/Reports/ScheduleReport.aspx'),
  (12601, NULL, 'P', 'Reporte complementario INEGI', 'INEGI complementary report', '/WEB/Reports/INEGIComplementaryReport.aspx'),
  (12602, NULL, 'P', 'Prueba', 'Test', '/Test/Prueba.aspx'),
  (12603, NULL, 'P', 'Prueba de lista de partes', 'Part list test', '/WEB/Forms/Pag_TestListPart.aspx'),
  (12604, NULL, 'P', 'Prueba de velocidad', 'Speed test', '/Test/SpeedTest.aspx'),
  (12605, NULL, 'P', 'Prueba de servicios web externos', 'External web services test', '/WEB/Forms/WebServiceExternalTest.aspx'),
  (12606, NULL, 'P', 'Prueba de API', 'API test', '/WEB/Forms/Pag_TestAPI.aspx'),
  (12607, NULL, 'P', 'Prueba de configuración de hitos', 'Milestone configuration test', '/Test/TestMilestoneConfig.aspx');
INSERT IGNORE INTO GT_OBJECTSXGROUPS (IdGroup, IdObject) VALUES
  (1, 1471), (1, 1545), (1, 1589), (1, 1567), (1, 12601), (1, 12602), (1, 12603), (1, 12604), (1, 12605), (1, 12606),
  (1, 12607);

-- The ERP statuses of invoices (StatusInvoiceERPDAL.SelectStatus: the reports page's invoice status filter)
CREATE TABLE IF NOT EXISTS ST_StatusInvoicesERP (
  IdStatusInvoicesERP INT NOT NULL PRIMARY KEY,
  Nombre VARCHAR(100) NOT NULL,
  Name VARCHAR(100) NOT NULL
);
INSERT IGNORE INTO ST_StatusInvoicesERP (IdStatusInvoicesERP, Nombre, Name) VALUES
  (1, 'Registrada', 'Registered'), (2, 'Pagada', 'Paid'), (3, 'Cancelada', 'Cancelled');
