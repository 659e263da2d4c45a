-- Module 26 (reports and test pages): the rights its pages check and the menu's options (GT_OBJECTS, granted to the
-- seeded administrator's group 1), the invoices' ERP statuses the reports page filters by, the regions the part list
-- test reads, the scheduled reports, and a few rows of each. Re-runnable.

-- Pages (Type P, the menu's Role) and rights (Type R). The ids the pages check: Formas/Reportes 1471 (all reports),
-- its export report control 1545, AnualReport 1589, ScheduleReport 1567; the pages that check none get ids of module 26
-- (12601-12605). TestPage and TestMilestoneConfig sign their caller in from the query string (login, password,
-- idCompanySite), not from the session, so they have no menu option.
INSERT IGNORE INTO GT_OBJECTS (IdObject, IdObjectP, Type, Nombre, Name, Url) VALUES
  (1471, NULL, 'P', 'Reportes', 'Reports', '/Formas/Reportes.aspx'),
  (1545, 1471, 'R', 'Reporte de exportaciones', 'Export report', NULL),
  (1589, NULL, 'P', 'Reporte anual', 'Anual report', '/WEB/Reports/AnualReport.aspx'),
  (1567, NULL, 'P', 'Programar reportes', 'Schedule reports', '/WEB/Reports/ScheduleReport.aspx'),
  (12601, NULL, 'P', 'Reporte complementario INEGI', 'INEGI complementary report', '/WEB/Reports/INEGIComplementaryReport.aspx'),
  (12602, NULL, 'P', 'Prueba', 'Test', '/Test/Prueba.aspx'),
  (12603, NULL, 'P', 'Prueba de lista de partes', 'Part list test', '/WEB/Forms/Pag_TestListPart.aspx'),
  (12604, NULL, 'P', 'Prueba de velocidad', 'Speed test', '/Test/SpeedTest.aspx'),
  (12605, NULL, 'P', 'Prueba de servicios web externos', 'External web services test', '/WEB/Forms/WebServiceExternalTest.aspx');
INSERT IGNORE INTO GT_OBJECTSXGROUPS (IdGroup, IdObject) VALUES
  (1, 1471), (1, 1545), (1, 1589), (1, 1567), (1, 12601), (1, 12602), (1, 12603), (1, 12604), (1, 12605);

-- The ERP statuses of invoices (StatusInvoiceERPDAL.SelectStatus: the reports page's invoice status filter)
CREATE TABLE IF NOT EXISTS ST_StatusInvoicesERP (
  IdStatusInvoicesERP INT NOT NULL PRIMARY KEY,
  Nombre VARCHAR(100) NOT NULL,
  Name VARCHAR(100) NOT NULL
);
INSERT IGNORE INTO ST_StatusInvoicesERP (IdStatusInvoicesERP, Nombre, Name) VALUES
  (1, 'Registrada', 'Registered'), (2, 'Pagada', 'Paid'), (3, 'Cancelada', 'Cancelled');

-- Regions and their countries (RegionDAL: the part list test page reads them)
CREATE TABLE IF NOT EXISTS ST_Region (
  IdRegion INT NOT NULL PRIMARY KEY,
  Nombre VARCHAR(100) NOT NULL,
  Name VARCHAR(100) NOT NULL
);
CREATE TABLE IF NOT EXISTS ST_CountryRegion (
  IdRegion INT NOT NULL,
  IdCountry INT NOT NULL,
  PRIMARY KEY (IdRegion, IdCountry)
);
INSERT IGNORE INTO ST_Region (IdRegion, Nombre, Name) VALUES (1, 'Norteamérica', 'North America'), (2, 'Europa', 'Europe');
INSERT IGNORE INTO ST_CountryRegion (IdRegion, IdCountry) VALUES (1, 1), (1, 2), (2, 3);

-- Scheduled reports (ScheduleReport): the modules and the reports that can be scheduled, the schedules (time, time zone,
-- frequency, attachment type, next execution), their receivers and the filters kept with them
CREATE TABLE IF NOT EXISTS ST_ReportModule (
  IdModule INT NOT NULL PRIMARY KEY,
  Nombre VARCHAR(100) NOT NULL,
  Name VARCHAR(100) NOT NULL
);
CREATE TABLE IF NOT EXISTS ST_ScheduledReport (
  IdReport INT NOT NULL PRIMARY KEY,
  IdModule INT NOT NULL,
  ReportName VARCHAR(100) NOT NULL,
  Descripcion VARCHAR(200) NOT NULL,
  Description VARCHAR(200) NOT NULL,
  DataSourceStoredProcedure VARCHAR(100) NULL
);
CREATE TABLE IF NOT EXISTS ST_ScheduledReportConfig (
  IdScheduledReportConfig INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdReport INT NOT NULL,
  IdCompany INT NULL,
  Login VARCHAR(50) NULL,
  ExecutionHour INT NOT NULL,
  ExecutionMinute INT NOT NULL,
  ExecutionTimeZoneUTC VARCHAR(100) NULL,
  StartDateUTC DATETIME NULL,
  EndDateUTC DATETIME NULL,
  IdReportFrecuency INT NOT NULL,
  EachValue INT NOT NULL DEFAULT 0,
  FrecuencyValues VARCHAR(100) NULL,
  AttachmentType VARCHAR(20) NULL,
  Active TINYINT(1) NOT NULL DEFAULT 1,
  NextExecutionUTC DATETIME NULL,
  LastExecutionUTC DATETIME NULL,
  LastExecutionResult VARCHAR(500) NULL
);
CREATE TABLE IF NOT EXISTS ST_ReportReceiver (
  IdScheduledReportConfig INT NOT NULL,
  ReceiverEmail VARCHAR(200) NOT NULL
);
CREATE TABLE IF NOT EXISTS ST_ScheduledReportConfigParameters (
  IdScheduledReportConfigParameter INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdScheduledReportConfig INT NOT NULL,
  ParameterName VARCHAR(100) NOT NULL,
  ParameterValue VARCHAR(500) NULL,
  ParameterDataType VARCHAR(50) NULL,
  ParameterResourceName VARCHAR(100) NULL
);
INSERT IGNORE INTO ST_ReportModule (IdModule, Nombre, Name) VALUES (1, 'Inventarios', 'Inventories'), (2, 'Comercio exterior', 'Foreign trade');
INSERT IGNORE INTO ST_ScheduledReport (IdReport, IdModule, ReportName, Descripcion, Description, DataSourceStoredProcedure) VALUES
  (1, 1, 'TargetInventoryVsPhysicalInventory', 'Inventario objetivo', 'Target inventory', 'ST_TargetInventoryReport'),
  (2, 2, 'HTSConfigurationReport', 'Bitácora de configuración de fracciones', 'HTS configuration log', NULL),
  (3, 2, 'CertificateOfOriginResponse', 'Bitácora de certificados de origen', 'Certificate of origin log', NULL);
INSERT IGNORE INTO ST_ScheduledReportConfig (IdScheduledReportConfig, IdReport, IdCompany, Login, ExecutionHour, ExecutionMinute,
  ExecutionTimeZoneUTC, StartDateUTC, EndDateUTC, IdReportFrecuency, EachValue, FrecuencyValues, AttachmentType, Active, NextExecutionUTC) VALUES
  (1, 1, 1, 'admin', 8, 0, 'America/Mexico_City', '2026-01-01', '2027-12-31', 1, 7, NULL, 'EXCEL', 1, '2026-12-14 08:00:00'),
  (2, 2, 1, 'admin', 9, 30, 'America/Mexico_City', '2026-01-01', '2027-12-31', 1, 1, NULL, 'PDF', 1, '2026-12-12 09:30:00');
INSERT IGNORE INTO ST_ReportReceiver (IdScheduledReportConfig, ReceiverEmail)
  SELECT 1, 'planeacion@supplytrack.test' FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM ST_ReportReceiver WHERE IdScheduledReportConfig = 1);
