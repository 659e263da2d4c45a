-- Module 26 (reports and test pages): the rights its pages check and the menu's options (GT_OBJECTS, granted to the
-- seeded administrator's group 1), the invoices' ERP statuses the reports page filters by, the regions the part list
-- test reads, the scheduled reports, and a few rows of each. Re-runnable.

-- Pages (Type P, the menu's Role) and rights (Type R). The ids the pages check: Formas/Reportes 1471 (all reports),
-- its export report control 1545, its web service log control 1511, AnualReport 1589, ScheduleReport 1567; the pages that check none get ids of module 26
-- (12601-12605). TestPage and TestMilestoneConfig sign their caller in from the query string (login, password,
-- idCompanySite), not from the session, so they have no menu option.
-- Other rights its pages check that show a button or allow a job: Reportes 1340, 1405, 1406, 1407, 1409, 1411, 1412,
-- 1413, 1414, 1415, 1417, 1418, 1420, 1422, 1423, 1424, 1425, 1426, 1427, 1428, 1429, 1430, 1431, 1432, 1433, 1434,
-- 1435, 1436, 1437, 1438, 1439, 1440, 1441, 1442, 1443, 1444, 1445, 1447, 1448, 1449, 1450, 1453, 1454, 1456, 1457,
-- 1458, 1463, 1464, 1467, 1468, 1469, 1470, 1510, 1552, 1612, 1621, 1645, 1646, 1693.
INSERT IGNORE INTO GT_OBJECTS (IdObject, IdObjectP, Type, Nombre, Name, Url) VALUES
  (1471, NULL, 'P', 'Reportes', 'Reports', '/Formas/Reportes.aspx'),
  (1545, 1471, 'R', 'Reporte de exportaciones', 'Export report', NULL),
  (1511, 1471, 'R', 'Bitácora de servicios web', 'Web service log', NULL),
  (1589, NULL, 'P', 'Reporte anual', 'Anual report', '/WEB/Reports/AnualReport.aspx'),
  (1567, NULL, 'P', 'Programar reportes', 'Schedule reports', '/WEB/Reports/ScheduleReport.aspx'),
  (12601, NULL, 'P', 'Reporte complementario INEGI', 'INEGI complementary report', '/WEB/Reports/INEGIComplementaryReport.aspx'),
  (12602, NULL, 'P', 'Prueba', 'Test', '/Test/Prueba.aspx'),
  (12603, NULL, 'P', 'Prueba de lista de partes', 'Part list test', '/WEB/Forms/Pag_TestListPart.aspx'),
  (12604, NULL, 'P', 'Prueba de velocidad', 'Speed test', '/Test/SpeedTest.aspx'),
  (12605, NULL, 'P', 'Prueba de servicios web externos', 'External web services test', '/WEB/Forms/WebServiceExternalTest.aspx'),
  (1340, 1471, 'R', 'Reporte: Auditoría GLOSA contra Cyrito en la lista', 'Report: GLOSA against Cyrito audit in the list', NULL),
  (1405, 1471, 'R', 'Reporte: Expediciones asociadas', 'Report: Associated expeditions', NULL),
  (1406, 1471, 'R', 'Reporte: Resumen de cumplimiento', 'Report: Compliance summary', NULL),
  (1407, 1471, 'R', 'Reporte: Ítems activos por proveedor', 'Report: Active items by supplier', NULL),
  (1409, 1471, 'R', 'Reporte: Clasificación de órdenes', 'Report: Purchase order classification', NULL),
  (1411, 1471, 'R', 'Reporte: Porcentaje de embarques', 'Report: Percent part shipped', NULL),
  (1412, 1471, 'R', 'Reporte: Desempeño del proveedor', 'Report: Supplier rating', NULL),
  (1413, 1471, 'R', 'Reporte: Embarques por parte y proveedor', 'Report: Supplier cost by part', NULL),
  (1414, 1471, 'R', 'Reporte: Embarques próximos por proveedor', 'Report: Upcoming releases', NULL),
  (1415, 1471, 'R', 'Reporte: Embarques próximos forecast', 'Report: Upcoming released forecast', NULL),
  (1417, 1471, 'R', 'Reporte: Precio spot', 'Report: Spot buy price', NULL),
  (1418, 1471, 'R', 'Reporte: Movimientos de órdenes de compra', 'Report: Purchase order movements', NULL),
  (1420, 1471, 'R', 'Reporte: Back order diario', 'Report: Daily back order', NULL),
  (1422, 1471, 'R', 'Reporte: Lead time real', 'Report: Real lead time', NULL),
  (1423, 1471, 'R', 'Reporte: Reporte de cobertura', 'Report: Coverage report', NULL),
  (1424, 1471, 'R', 'Reporte: Expedición', 'Report: Expedition', NULL),
  (1425, 1471, 'R', 'Reporte: Próximas entregas de proveedores', 'Report: Upcoming supplier deliveries', NULL),
  (1426, 1471, 'R', 'Reporte: BL con faltantes o sobrantes', 'Report: BL under/over shipment', NULL),
  (1427, 1471, 'R', 'Reporte: BL entrantes', 'Report: Incoming BL', NULL),
  (1428, 1471, 'R', 'Reporte: Compras anuales', 'Report: Annual purchases', NULL),
  (1429, 1471, 'R', 'Reporte: Estatus de releases', 'Report: Release status', NULL),
  (1430, 1471, 'R', 'Reporte: Partes críticas rechazadas', 'Report: Critical rejected parts', NULL),
  (1431, 1471, 'R', 'Reporte: Salidas', 'Report: Outgoing', NULL),
  (1432, 1471, 'R', 'Reporte: Reporte de partes', 'Report: Parts report', NULL),
  (1433, 1471, 'R', 'Reporte: Notificación de tráfico al transportista', 'Report: Carrier traffic notification', NULL),
  (1434, 1471, 'R', 'Reporte: Liberaciones de carga rechazadas', 'Report: Rejected cargo releases', NULL),
  (1435, 1471, 'R', 'Reporte: Bitácora de tránsito', 'Report: Transit log', NULL),
  (1436, 1471, 'R', 'Reporte: Llegadas tarde y temprano', 'Report: Late and early', NULL),
  (1437, 1471, 'R', 'Reporte: Recepciones de almacén', 'Report: Warehouse receptions', NULL),
  (1438, 1471, 'R', 'Reporte: Inventario de patio', 'Report: Yard inventory', NULL),
  (1439, 1471, 'R', 'Reporte: Embarques premium', 'Report: Premium shipments', NULL),
  (1440, 1471, 'R', 'Reporte: Compras anuales de servicios', 'Report: Annual service purchases', NULL),
  (1441, 1471, 'R', 'Reporte: Documentos sin factura de servicio', 'Report: Documents without service invoice', NULL),
  (1442, 1471, 'R', 'Reporte: Facturas en tránsito', 'Report: Transit invoices', NULL),
  (1443, 1471, 'R', 'Reporte: Proveedores (declaración)', 'Report: Vendors (affidavit)', NULL),
  (1444, 1471, 'R', 'Reporte: Diferencias entre factura y orden de compra', 'Report: Invoice and purchase order differences', NULL),
  (1445, 1471, 'R', 'Reporte: Estatus de facturas', 'Report: Invoice status', NULL),
  (1447, 1471, 'R', 'Reporte: Releases sin factura', 'Report: Releases without invoice', NULL),
  (1448, 1471, 'R', 'Reporte: Facturas sin BL', 'Report: Invoices without BL', NULL),
  (1449, 1471, 'R', 'Reporte: Diferencias de cantidad entre release y BL', 'Report: Release and BL quantity differences', NULL),
  (1450, 1471, 'R', 'Reporte: Estado de cuenta', 'Report: Statement of account', NULL),
  (1453, 1471, 'R', 'Reporte: Auditoría GLOSA contra Cyrito', 'Report: GLOSA against Cyrito audit', NULL),
  (1454, 1471, 'R', 'Reporte: Diagnóstico de transferencia de pedimentos', 'Report: Pedimentos transfer diagnosis', NULL),
  (1456, 1471, 'R', 'Reporte: Partes y modelos', 'Report: Parts and models', NULL),
  (1457, 1471, 'R', 'Reporte: Cuenta de gastos', 'Report: Expenditure account', NULL),
  (1458, 1471, 'R', 'Reporte: Lista de facturación', 'Report: Billing list', NULL),
  (1463, 1471, 'R', 'Reporte: Descarga de facturas', 'Report: Invoice discharge', NULL),
  (1464, 1471, 'R', 'Reporte: Compradores', 'Report: Buyers', NULL),
  (1467, 1471, 'R', 'Reporte: Lista de materiales sin merma ni desperdicio', 'Report: Bill of materials without waste or scrap', NULL),
  (1468, 1471, 'R', 'Reporte: Variación de materiales', 'Report: Material variance', NULL),
  (1469, 1471, 'R', 'Reporte: Consumos', 'Report: Consumption', NULL),
  (1470, 1471, 'R', 'Reporte: Ajustes de inventario', 'Report: Inventory adjustment', NULL),
  (1510, 1471, 'R', 'Reporte: Facturas por pedimento', 'Report: Invoices by pedimento', NULL),
  (1552, 1471, 'R', 'Reporte: Reporte de inventario', 'Report: Inventory report', NULL),
  (1612, 1471, 'R', 'Reporte: Resultado sin descarga', 'Report: Result without discharge', NULL),
  (1621, 1471, 'R', 'Reporte: Resultado de descarga', 'Report: Discharge result', NULL),
  (1645, 1471, 'R', 'Reporte: Saldos', 'Report: Balance report', NULL),
  (1646, 1471, 'R', 'Reporte: Movimientos de inventario', 'Report: Inventory movements', NULL),
  (1693, 1471, 'R', 'Reporte: Reporte de resultados', 'Report: Result report', NULL);
INSERT IGNORE INTO GT_OBJECTSXGROUPS (IdGroup, IdObject) VALUES
  (1, 1471), (1, 1545), (1, 1511), (1, 1589), (1, 1567), (1, 12601), (1, 12602), (1, 12603), (1, 12604), (1, 12605),
  (1, 1340), (1, 1405), (1, 1406), (1, 1407), (1, 1409), (1, 1411), (1, 1412), (1, 1413), (1, 1414), (1, 1415),
  (1, 1417), (1, 1418), (1, 1420), (1, 1422), (1, 1423), (1, 1424), (1, 1425), (1, 1426), (1, 1427), (1, 1428),
  (1, 1429), (1, 1430), (1, 1431), (1, 1432), (1, 1433), (1, 1434), (1, 1435), (1, 1436), (1, 1437), (1, 1438),
  (1, 1439), (1, 1440), (1, 1441), (1, 1442), (1, 1443), (1, 1444), (1, 1445), (1, 1447), (1, 1448), (1, 1449),
  (1, 1450), (1, 1453), (1, 1454), (1, 1456), (1, 1457), (1, 1458), (1, 1463), (1, 1464), (1, 1467), (1, 1468),
  (1, 1469), (1, 1470), (1, 1510), (1, 1552), (1, 1612), (1, 1621), (1, 1645), (1, 1646), (1, 1693);

-- The milestone cause the test page (Test/Prueba.aspx) updates on Aplicar: cause row 2712 of the company's customs delay
-- milestone 1849, first the supplier's delay (cause 1, the default); Aplicar puts it down to cause 137 and factor 10
INSERT IGNORE INTO ST_Causa (IdCausa, IdDocumentType, Nombre, Name, IsDefault, Activo) VALUES
  (137, 1, 'Retraso en el despacho aduanal', 'Customs clearance delay', 0, 1);
INSERT IGNORE INTO ST_CauseFactor (IdCauseFactor, IdModule, IdActor, Nombre, Name) VALUES (10, 'RC', NULL, 'Aduana', 'Customs');
INSERT IGNORE INTO ST_MilestoneConfig (IdMilestoneConfig, IdCompany, Code, Descripcion, Description, IdMilestoneStatus, IdDocumentType,
    Consecutive, IsBase, Exception, Enabled, Inbound, Active) VALUES
  (1849, 1, 'CUS-DLY', 'Retraso en aduana', 'Customs delay', 1, 1, 1, 0, 1, 1, 1, 1);
INSERT IGNORE INTO ST_MilestoneConfigCause (IdMilestoneConfigCause, IdMilestoneConfig, IdCausa, IdCauseFactor, DefaultCause) VALUES
  (2712, 1849, 1, NULL, 1);

-- The ERP statuses of invoices (StatusInvoiceERPDAL.SelectStatus: the reports page's invoice status filter)
CREATE TABLE IF NOT EXISTS ST_StatusInvoicesERP (
  IdStatusInvoicesERP INT NOT NULL PRIMARY KEY,
  Nombre VARCHAR(100) NOT NULL,
  Name VARCHAR(100) NOT NULL
);
INSERT IGNORE INTO ST_StatusInvoicesERP (IdStatusInvoicesERP, Nombre, Name) VALUES
  (1, 'Registrada', 'Registered'), (2, 'Pagada', 'Paid'), (3, 'Cancelada', 'Cancelled');

-- The terms (validity, FechaInicial-FechaFinal) of two purchase orders of module 08, which report 22's term dates filter by
UPDATE ST_OrdenCompra SET FechaInicial = '2026-01-05', FechaFinal = '2026-06-30' WHERE IdOrden = 9001 AND FechaFinal IS NULL;
UPDATE ST_OrdenCompra SET FechaInicial = '2026-02-01', FechaFinal = '2026-12-31' WHERE IdOrden = 9002 AND FechaFinal IS NULL;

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
INSERT IGNORE INTO ST_CountryRegion (IdRegion, IdCountry) VALUES (1, 193), (1, 2), (2, 3);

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
-- The certificate of origin log scheduled for the expired certificates (its status filter, CertificateOriginStatus 2),
-- with each filter the page saves and reads back (btnSaveFilterCertificateOrigin_Click): the others empty, both registers (-1)
INSERT IGNORE INTO ST_ScheduledReportConfig (IdScheduledReportConfig, IdReport, IdCompany, Login, ExecutionHour, ExecutionMinute,
  ExecutionTimeZoneUTC, StartDateUTC, EndDateUTC, IdReportFrecuency, EachValue, FrecuencyValues, AttachmentType, Active, NextExecutionUTC) VALUES
  (3, 3, 1, 'admin', 7, 0, 'America/Mexico_City', '2026-01-01', '2027-12-31', 1, 1, NULL, 'EXCEL', 1, '2026-12-14 07:00:00');
INSERT IGNORE INTO ST_ScheduledReportConfigParameters (IdScheduledReportConfigParameter, IdScheduledReportConfig, ParameterName, ParameterValue,
  ParameterDataType, ParameterResourceName) VALUES (2601, 3, '@IdCertificateStatus', '2', 'Int', 'COStatus'),
  (2602, 3, '@FileName', NULL, 'VarChar', 'FileName'), (2603, 3, '@PartNumber', NULL, 'VarChar', 'PartNum'),
  (2604, 3, '@StartDate', NULL, 'DateTime', 'StartDate'), (2605, 3, '@EndDate', NULL, 'DateTime', 'EndDate'),
  (2606, 3, '@ValidRegister', '-1', 'Bit', 'ValidRegisters'), (2607, 3, '@TerminationDate', NULL, 'DateTime', 'TerminationDate'),
  (2608, 3, '@EffectiveDate', NULL, 'DateTime', 'EffectiveDate'), (2609, 3, '@CertificateOrigin', NULL, 'VarChar', 'CertificateOrigin'),
  (2610, 3, '@DUNSNumber', NULL, 'VarChar', 'DUNSNumber'), (2611, 3, '@IdNAFTACountry', NULL, 'Int', 'NAFTACountry'),
  (2612, 3, '@IdMfrCountry', NULL, 'Int', 'MfrCountry');

-- INEGIComplementaryReport (PedimentoBLL.GetInformationForINEGI): the company's pedimentos (by its RFC when a load gave
-- none) paid in the period with their values summed from their lines (SAT_vPedimentoLinea); -1 (or null) filters nothing. The customs office (catalogue
-- 44 id) and the pedimento code (GT_ClavesPedimento id) are matched by their claves; SAT_Pedimento keeps no added value (0).
DELIMITER //
CREATE OR REPLACE PROCEDURE ST_INEGIComplementaryReport(IN PedimentoNumber VARCHAR(20), IN IdPatent INT, IN IdCustoms INT,
  IN IdPedimentoCode INT, IN StartDate DATETIME, IN EndDate DATETIME, IN IdCompany INT, IN type VARCHAR(5),
  IN ExchangeRate DECIMAL(18,6), IN ToExchangeRate DECIMAL(18,6), IN AddedValue DECIMAL(18,2), IN ToAddedValue DECIMAL(18,2),
  IN DollarValue DECIMAL(18,2), IN ToDollarValue DECIMAL(18,2), IN CommercialValue DECIMAL(18,2), IN ToCommercialValue DECIMAL(18,2),
  IN CustomsValue DECIMAL(18,2), IN ToCustomsValue DECIMAL(18,2), IN TaxesPaid DECIMAL(18,2), IN ToTaxesPaid DECIMAL(18,2),
  IN Culture VARCHAR(10))
BEGIN
  SELECT * FROM (
    SELECT p.NumeroPedimento AS PedimentoNumber, p.PatenteAduanal AS Patent, p.AduanaDespacho AS Customs,
           p.ClaveDocumento AS PedimentoCode, p.FechaPago AS PaymentDate,
           CASE p.ClaveTipoOperacion WHEN '1' THEN 'IMP' WHEN '2' THEN 'EXP' END AS PedimentoType,
           CAST(COALESCE(SUM(f.ValorAduana) / NULLIF(SUM(f.ValorDolares), 0), 0) AS DECIMAL(18,6)) AS ExchangeRate,
           CAST(0 AS DECIMAL(18,2)) AS AddedValue, CAST(COALESCE(SUM(f.ValorDolares), 0) AS DECIMAL(18,2)) AS DollarValue,
           CAST(COALESCE(SUM(f.Cantidad * f.PrecioUnitario), 0) AS DECIMAL(18,2)) AS CommercialValue,
           CAST(COALESCE(SUM(f.ValorAduana), 0) AS DECIMAL(18,2)) AS CustomsValue, CAST(COALESCE(p.Impuestos, 0) AS DECIMAL(18,2)) AS TaxesPaid
    FROM SAT_Pedimento p LEFT JOIN SAT_vPedimentoLinea f ON f.IdSATPedimento = p.IdSATPedimento
    WHERE COALESCE(p.IdCompany, (SELECT MIN(ce.IdEntidad) FROM GT_ENTIDADES ce WHERE ce.Tipo = 'C' AND ce.RFC = p.RfcContribuyente)) = IdCompany
      AND (PedimentoNumber IS NULL OR p.NumeroPedimento = PedimentoNumber)
      AND (IdPatent IS NULL OR IdPatent <= 0 OR p.PatenteAduanal = (SELECT pa.Numero FROM GT_Patentes pa WHERE pa.IdPatente = IdPatent))
      AND (StartDate IS NULL OR p.FechaPago >= StartDate) AND (EndDate IS NULL OR p.FechaPago < EndDate + INTERVAL 1 DAY)
      AND (type IS NULL OR type = '' OR p.ClaveTipoOperacion = type)
      AND (IdCustoms IS NULL OR IdCustoms <= 0 OR p.AduanaDespacho = (SELECT a.StringVar1 FROM GT_CATALOGOS a WHERE a.IdCatalogo = IdCustoms))
      AND (IdPedimentoCode IS NULL OR IdPedimentoCode <= 0 OR p.ClaveDocumento = (SELECT k.Clave FROM GT_ClavesPedimento k WHERE k.IdClave = IdPedimentoCode))
    GROUP BY p.IdSATPedimento, p.NumeroPedimento, p.PatenteAduanal, p.AduanaDespacho, p.ClaveDocumento, p.FechaPago, p.ClaveTipoOperacion, p.Impuestos
  ) r
  WHERE (ExchangeRate IS NULL OR ExchangeRate < 0 OR r.ExchangeRate >= ExchangeRate) AND (ToExchangeRate IS NULL OR ToExchangeRate < 0 OR r.ExchangeRate <= ToExchangeRate)
    AND (AddedValue IS NULL OR AddedValue < 0 OR r.AddedValue >= AddedValue) AND (ToAddedValue IS NULL OR ToAddedValue < 0 OR r.AddedValue <= ToAddedValue)
    AND (DollarValue IS NULL OR DollarValue < 0 OR r.DollarValue >= DollarValue) AND (ToDollarValue IS NULL OR ToDollarValue < 0 OR r.DollarValue <= ToDollarValue)
    AND (CommercialValue IS NULL OR CommercialValue < 0 OR r.CommercialValue >= CommercialValue) AND (ToCommercialValue IS NULL OR ToCommercialValue < 0 OR r.CommercialValue <= ToCommercialValue)
    AND (CustomsValue IS NULL OR CustomsValue < 0 OR r.CustomsValue >= CustomsValue) AND (ToCustomsValue IS NULL OR ToCustomsValue < 0 OR r.CustomsValue <= ToCustomsValue)
    AND (TaxesPaid IS NULL OR TaxesPaid < 0 OR r.TaxesPaid >= TaxesPaid) AND (ToTaxesPaid IS NULL OR ToTaxesPaid < 0 OR r.TaxesPaid <= ToTaxesPaid)
  ORDER BY r.PaymentDate, r.PedimentoNumber;
END //
DELIMITER ;

-- AnualReport (GT_AnualReport, 24 data sets DataSet1..DataSet24): the company's foreign trade of the period from its SAT
-- pedimentos and their lines (SAT_vPedimentoLinea), the company given (IdCompany > 0; a load's pedimento by its RFC) or
-- every company of its RFC (IdCompany -1, RFC).
-- The report's layout (AnualReport.rdlc) is not in the first commit: the columns are named after the report's
-- parameters (GenerateParameters). Keys: IN/AF temporary imports (AF active fixed), A1 definitive, F4/F5 change of
-- regime; operation 1 import, 2 export; values in MXN (ValorAduana), USD (ValorDolares) and thousands of each.
DELIMITER //
CREATE OR REPLACE PROCEDURE GT_AnualReport(IN IdCompanySession INT, IN IdCompany INT, IN RFC VARCHAR(20),
  IN FechaInicial DATETIME, IN FechaFinal DATETIME)
BEGIN
  CREATE OR REPLACE TEMPORARY TABLE tmpAnualReport AS
    SELECT p.IdSATPedimento, p.PatenteAduanal AS Patent, p.NumeroPedimento AS Pediment, p.AduanaDespacho AS Customs,
           p.ClaveDocumento AS Clave, p.ClaveTipoOperacion AS Operation, p.FechaPago,
           CASE WHEN p.ClaveTipoOperacion = '2' THEN 'EXP'
                WHEN p.ClaveDocumento IN ('F4', 'F5') THEN 'CR'
                WHEN p.ClaveDocumento IN ('IN', 'AF', 'H2', 'BO') THEN 'IT' ELSE 'ID' END AS Regime,
           CASE WHEN p.ClaveDocumento = 'AF' THEN 'AF' ELSE 'MP' END AS Annex,
           CASE WHEN p.ClaveDocumento = 'AF' THEN 'II' ELSE 'I' END AS Section,
           f.NumeroFactura AS Invoice, f.FechaFactura AS InvoiceDate, f.NumeroParte AS PartNumber, f.Descripcion AS PartDescription2,
           f.Fraccion AS FraccionHTS, f.UMC AS KeyUMT, f.Cantidad AS Quantity,
           CAST(f.Cantidad * f.PrecioUnitario AS DECIMAL(18,2)) AS ComercialValue, f.ValorDolares AS ValueDollars, f.ValorAduana AS ValueCustoms
    FROM SAT_Pedimento p JOIN SAT_vPedimentoLinea f ON f.IdSATPedimento = p.IdSATPedimento
    WHERE (COALESCE(p.IdCompany, (SELECT MIN(ce.IdEntidad) FROM GT_ENTIDADES ce WHERE ce.Tipo = 'C' AND ce.RFC = p.RfcContribuyente)) = IdCompany OR (IdCompany <= 0 AND p.RfcContribuyente = RFC))
      AND p.FechaPago >= FechaInicial AND p.FechaPago < FechaFinal + INTERVAL 1 DAY;

  -- 1 general data of the company
  SELECT e.RazonSocial AS Company, e.RFC AS OrderSupplierTaxID, e.Dir1 AS RecipientAddress, e.CP, e.Pais AS Country,
         e.Estado AS State, e.Telefono1 AS Telephone, e.Fax, 'IMMEX' AS Profile, e.NombreCorto AS Sector
  FROM GT_ENTIDADES e WHERE e.IdEntidad = CASE WHEN IdCompany > 0 THEN IdCompany ELSE IdCompanySession END;
  -- 2 period of the report
  SELECT FechaInicial AS FromDate, FechaFinal AS ToDate;
  -- 3, 4 trade balance in thousands of pesos and of dollars
  SELECT CAST(SUM(CASE WHEN Regime <> 'EXP' THEN ValueCustoms ELSE 0 END) / 1000 AS DECIMAL(18,3)) AS TotalImportaciones,
         CAST(SUM(CASE WHEN Regime = 'EXP' THEN ValueCustoms ELSE 0 END) / 1000 AS DECIMAL(18,3)) AS TotalExport,
         CAST(SUM(CASE WHEN Regime = 'EXP' THEN ValueCustoms ELSE -ValueCustoms END) / 1000 AS DECIMAL(18,3)) AS Saldo
  FROM tmpAnualReport;
  SELECT CAST(SUM(CASE WHEN Regime <> 'EXP' THEN ValueDollars ELSE 0 END) / 1000 AS DECIMAL(18,3)) AS TotalImportaciones,
         CAST(SUM(CASE WHEN Regime = 'EXP' THEN ValueDollars ELSE 0 END) / 1000 AS DECIMAL(18,3)) AS TotalExport,
         CAST(SUM(CASE WHEN Regime = 'EXP' THEN ValueDollars ELSE -ValueDollars END) / 1000 AS DECIMAL(18,3)) AS Saldo
  FROM tmpAnualReport;
  -- 5-10 imports by regime and annex, by pedimento
  SELECT Patent, Pediment, Customs, Section, Clave, Annex, SUM(ComercialValue) AS ComercialValue, SUM(ValueDollars) AS ValueDollars, SUM(ValueCustoms) AS ValueCustoms
  FROM tmpAnualReport WHERE Regime = 'IT' AND Annex = 'MP' GROUP BY Patent, Pediment, Customs, Section, Clave, Annex ORDER BY Pediment;
  SELECT Patent, Pediment, Customs, Section, Clave, Annex, SUM(ComercialValue) AS ComercialValue, SUM(ValueDollars) AS ValueDollars, SUM(ValueCustoms) AS ValueCustoms
  FROM tmpAnualReport WHERE Regime = 'IT' AND Annex = 'AF' GROUP BY Patent, Pediment, Customs, Section, Clave, Annex ORDER BY Pediment;
  SELECT Patent, Pediment, Customs, Section, Clave, Annex, SUM(ComercialValue) AS ComercialValue, SUM(ValueDollars) AS ValueDollars, SUM(ValueCustoms) AS ValueCustoms
  FROM tmpAnualReport WHERE Regime = 'ID' AND Annex = 'MP' GROUP BY Patent, Pediment, Customs, Section, Clave, Annex ORDER BY Pediment;
  SELECT Patent, Pediment, Customs, Section, Clave, Annex, SUM(ComercialValue) AS ComercialValue, SUM(ValueDollars) AS ValueDollars, SUM(ValueCustoms) AS ValueCustoms
  FROM tmpAnualReport WHERE Regime = 'ID' AND Annex = 'AF' GROUP BY Patent, Pediment, Customs, Section, Clave, Annex ORDER BY Pediment;
  SELECT Patent, Pediment, Customs, Section, Clave, Annex, SUM(ComercialValue) AS ComercialValue, SUM(ValueDollars) AS ValueDollars, SUM(ValueCustoms) AS ValueCustoms
  FROM tmpAnualReport WHERE Regime = 'CR' AND Annex = 'MP' GROUP BY Patent, Pediment, Customs, Section, Clave, Annex ORDER BY Pediment;
  SELECT Patent, Pediment, Customs, Section, Clave, Annex, SUM(ComercialValue) AS ComercialValue, SUM(ValueDollars) AS ValueDollars, SUM(ValueCustoms) AS ValueCustoms
  FROM tmpAnualReport WHERE Regime = 'CR' AND Annex = 'AF' GROUP BY Patent, Pediment, Customs, Section, Clave, Annex ORDER BY Pediment;
  -- 11, 12 direct (own pedimentos) and indirect (virtual, V-keys) imports of annex 1
  SELECT Patent, Pediment, Customs, Clave, SUM(ValueCustoms) AS ValueCustoms, SUM(ValueDollars) AS ValueCustomsUSD
  FROM tmpAnualReport WHERE Regime <> 'EXP' AND Clave NOT LIKE 'V%' GROUP BY Patent, Pediment, Customs, Clave ORDER BY Pediment;
  SELECT Patent, Pediment, Customs, Clave, SUM(ValueCustoms) AS ValueCustoms, SUM(ValueDollars) AS ValueCustomsUSD
  FROM tmpAnualReport WHERE Regime <> 'EXP' AND Clave LIKE 'V%' GROUP BY Patent, Pediment, Customs, Clave ORDER BY Pediment;
  -- 13 exports by pedimento
  SELECT Patent, Pediment, Customs, Section, Clave, Annex, SUM(ComercialValue) AS ComercialValue, SUM(ValueDollars) AS ValueDollars, SUM(ValueCustoms) AS ValueCustoms
  FROM tmpAnualReport WHERE Regime = 'EXP' GROUP BY Patent, Pediment, Customs, Section, Clave, Annex ORDER BY Pediment;
  -- 14 imports by regime and annex (temporary total, active fixed, raw material, definitive, change of regime)
  SELECT SUM(CASE WHEN Regime = 'IT' THEN ValueCustoms ELSE 0 END) AS TotalImportacionesTemporales,
         SUM(CASE WHEN Regime = 'IT' AND Annex = 'AF' THEN ValueCustoms ELSE 0 END) AS ImportacionesTemporalesAF,
         SUM(CASE WHEN Regime = 'IT' AND Annex = 'MP' THEN ValueCustoms ELSE 0 END) AS ImportacionesTempRawMaterial,
         SUM(CASE WHEN Regime = 'ID' AND Annex = 'AF' THEN ValueCustoms ELSE 0 END) AS ImportacionesDefinitivasAF,
         SUM(CASE WHEN Regime = 'ID' AND Annex = 'MP' THEN ValueCustoms ELSE 0 END) AS ImportacionesDefRawMaterial,
         SUM(CASE WHEN Regime = 'CR' AND Annex = 'AF' THEN ValueCustoms ELSE 0 END) AS CambioRegimenAF,
         SUM(CASE WHEN Regime = 'CR' AND Annex = 'MP' THEN ValueCustoms ELSE 0 END) AS CambioRegimenRawMaterial
  FROM tmpAnualReport;
  -- 15, 16 imported and exported parts
  SELECT PartNumber, PartDescription2, FraccionHTS AS RateDescription, KeyUMT AS UnitOfMeasure, SUM(Quantity) AS Quantity, SUM(ValueDollars) AS CustomsValueUSD
  FROM tmpAnualReport WHERE Regime <> 'EXP' GROUP BY PartNumber, PartDescription2, FraccionHTS, KeyUMT ORDER BY PartNumber;
  SELECT PartNumber, PartDescription2, FraccionHTS AS RateDescription, KeyUMT AS UnitOfMeasure, SUM(Quantity) AS Quantity, SUM(ValueDollars) AS CustomsValueUSD
  FROM tmpAnualReport WHERE Regime = 'EXP' GROUP BY PartNumber, PartDescription2, FraccionHTS, KeyUMT ORDER BY PartNumber;
  -- 17 goods produced (the exported parts) by tariff item, 18 their sales (no domestic sales are kept: 0)
  SELECT FraccionHTS, KeyUMT, SUM(Quantity) AS ProducedGoods, SUM(Quantity) AS TotalGoods
  FROM tmpAnualReport WHERE Regime = 'EXP' GROUP BY FraccionHTS, KeyUMT ORDER BY FraccionHTS;
  SELECT CAST(0 AS DECIMAL(18,2)) AS DomesticSales, COALESCE(SUM(ValueCustoms), 0) AS Export, COALESCE(SUM(ValueCustoms), 0) AS TotalSales,
         CAST(CASE WHEN SUM(ValueCustoms) > 0 THEN 100 ELSE 0 END AS DECIMAL(5,2)) AS PorcentajeExportacion
  FROM tmpAnualReport WHERE Regime = 'EXP';
  -- 19-22 imports and exports by customs office and by patent
  SELECT Customs, COUNT(DISTINCT IdSATPedimento) AS Pediment, SUM(ValueCustoms) AS ValueCustoms, SUM(ValueDollars) AS ValueDollars
  FROM tmpAnualReport WHERE Regime <> 'EXP' GROUP BY Customs ORDER BY Customs;
  SELECT Patent, COUNT(DISTINCT IdSATPedimento) AS Pediment, SUM(ValueCustoms) AS ValueCustoms, SUM(ValueDollars) AS ValueDollars
  FROM tmpAnualReport WHERE Regime <> 'EXP' GROUP BY Patent ORDER BY Patent;
  SELECT Customs, COUNT(DISTINCT IdSATPedimento) AS Pediment, SUM(ValueCustoms) AS ValueCustoms, SUM(ValueDollars) AS ValueDollars
  FROM tmpAnualReport WHERE Regime = 'EXP' GROUP BY Customs ORDER BY Customs;
  SELECT Patent, COUNT(DISTINCT IdSATPedimento) AS Pediment, SUM(ValueCustoms) AS ValueCustoms, SUM(ValueDollars) AS ValueDollars
  FROM tmpAnualReport WHERE Regime = 'EXP' GROUP BY Patent ORDER BY Patent;
  -- 23, 24 import and export invoices
  SELECT Pediment, Invoice, InvoiceDate, SUM(ComercialValue) AS ComercialValue, SUM(ValueDollars) AS ValueDollars, SUM(ValueCustoms) AS ValueCustoms
  FROM tmpAnualReport WHERE Regime <> 'EXP' GROUP BY Pediment, Invoice, InvoiceDate ORDER BY InvoiceDate, Invoice;
  SELECT Pediment, Invoice, InvoiceDate, SUM(ComercialValue) AS ComercialValue, SUM(ValueDollars) AS ValueDollars, SUM(ValueCustoms) AS ValueCustoms
  FROM tmpAnualReport WHERE Regime = 'EXP' GROUP BY Pediment, Invoice, InvoiceDate ORDER BY InvoiceDate, Invoice;
  DROP TEMPORARY TABLE tmpAnualReport;
END //
DELIMITER ;

-- The documentary audit report (Formas/Reportes.aspx, rptDocumentaryAudit): the import and export forms' document types
-- (the codes DocumentGeneralType Pedimento/PedimentoExportacion give), the documents their audit asks for (signed
-- receipt, merchandise photographs) and one received for the seeded import form 6000901
INSERT IGNORE INTO ST_DocumentType (IdDocumentType, Code, Nombre, Name) VALUES
  (2601, 'Pedimento', 'Pedimento', 'Import/export form'), (2602, 'PedimentoExportacion', 'Pedimento de exportación', 'Export form');
INSERT IGNORE INTO ST_DocumentaryAudit (IdDocumentaryAudit, IdCompany, IdDocumentType, IdAttachmentType, Active) VALUES
  (2601, 1, 2601, 1, 1), (2602, 1, 2601, 2, 1), (2603, 1, 2602, 1, 1);
INSERT IGNORE INTO ST_AttachedFile (IdAttachedFile, DocumentType, DocumentID, IdAttachmentType, FileName, FileGUID, Active) VALUES
  (2601, 'Pedimento', '901', 1, 'acuse-6000901.pdf', 'f2601000-0000-0000-0000-000000000901', 1);

-- The regularization by model report (Formas/Reportes.aspx, rptRegularizationByModelForecast): the company's scenario of
-- the preset Present (no claves: it takes every import), the finished good PT-903's unit (piece, the unit the discharge
-- engine reads its bill of materials in) and its bill of materials in MaterialStructure, as ST_MaterialStructure has it
INSERT IGNORE INTO DischargeScenario (IdScenario, IdCompany, Name, PresetCode, Active) VALUES (2601, 1, 'Presente', 'Present', 1);
UPDATE Parte SET IdUMP = 70703 WHERE IdParte = 903 AND IdUMP IS NULL;
INSERT IGNORE INTO MaterialStructure (IdMaterialStructure, IdCompany, IdPartModelParent, IdPartModel, Item, RequiredQty, ScrapQty, WasteQty, IdUM, StartDate) VALUES
  (2601, 1, 903, 901, 10, 2.5, 0.05, 0.1, 102, '2026-01-01'), (2602, 1, 903, 902, 20, 12, 0.5, 0, 102, '2026-01-01');

-- The reports of Formas/Reportes.aspx whose section its filter switch shows and whose values Reportes.GeneraURL hands to
-- their procedure (Recursos/xmlReportes.xml 5, 17, 18, 22, 35, 50, 62), in GeneraURL's order; a value not typed comes empty
-- (no filter), dates as yyyy/MM/dd; the parts' descriptions in the culture given (English when it has one).
DELIMITER //
-- 5 certificates of origin: the company's certificates of the operation (Imp/Exp) by exporter, importer, part of a line
-- and period (the certificate's validity or its creation), certificates (COFilter 0), the others (1) or all (2)
CREATE OR REPLACE PROCEDURE ST_ReporteCertificadoOrigen(IN IdCompany VARCHAR(20), IN Cultura VARCHAR(10),
  IN IdExportEntity VARCHAR(20), IN IdImportEntity VARCHAR(20), IN IdPartCompany VARCHAR(20), IN StartDate VARCHAR(20),
  IN EndDate VARCHAR(20), IN OperationType VARCHAR(3), IN COFilter VARCHAR(2))
BEGIN
  SELECT c.IdCertificadoOrigen, c.Referencia, c.TipoCertificado, c.FechaIni, c.FechaFin, c.Vigencia, c.IsCertificate,
         ex.RazonSocial AS Exportador, im.RazonSocial AS Importador, c.RepresLegal, c.FechaCreacion,
         (SELECT COUNT(*) FROM ST_CertificadoOrigenDetalle d WHERE d.IdCertificadoOrigen = c.IdCertificadoOrigen) AS Partidas
  FROM ST_CertificadoOrigen c
  LEFT JOIN GT_ENTIDADES ex ON ex.IdEntidad = c.IdExportador
  LEFT JOIN GT_ENTIDADES im ON im.IdEntidad = c.IdImportador
  WHERE c.IdCompania = IdCompany AND c.Activo = 1 AND c.TipoCertificado = OperationType
    AND (NULLIF(IdExportEntity, '') IS NULL OR c.IdExportador = IdExportEntity)
    AND (NULLIF(IdImportEntity, '') IS NULL OR c.IdImportador = IdImportEntity
         OR EXISTS (SELECT 1 FROM ST_ImportadoresXCertificadoOrigen i WHERE i.IdCertificadoOrigen = c.IdCertificadoOrigen AND i.IdImportador = IdImportEntity))
    AND (NULLIF(IdPartCompany, '') IS NULL OR EXISTS (SELECT 1 FROM ST_CertificadoOrigenDetalle d
         WHERE d.IdCertificadoOrigen = c.IdCertificadoOrigen AND d.IdParte = IdPartCompany))
    AND (NULLIF(StartDate, '') IS NULL OR COALESCE(c.FechaFin, c.FechaCreacion) >= CAST(StartDate AS DATETIME))
    AND (NULLIF(EndDate, '') IS NULL OR COALESCE(c.FechaIni, c.FechaCreacion) < CAST(EndDate AS DATETIME) + INTERVAL 1 DAY)
    AND (COFilter = '2' OR c.IsCertificate = (COFilter = '0'))
  ORDER BY c.Referencia;
END //

-- 17 release demand behavior: the events of the releases (type P part, S model) by part, order, the four locations
-- and the events' dates, each with its quantity, confirmed and received quantities
CREATE OR REPLACE PROCEDURE ST_ReporteComportamientoDemanda(IN ReleaseType VARCHAR(1), IN PartModelNumber VARCHAR(50),
  IN OrderNumber VARCHAR(50), IN IdPartModel VARCHAR(20), IN IdOrder VARCHAR(20), IN IdSupplierLocation VARCHAR(20),
  IN IdCustomerLocation VARCHAR(20), IN IdOriginLocation VARCHAR(20), IN IdDestinationLocation VARCHAR(20),
  IN IdCompany VARCHAR(20), IN Culture VARCHAR(10), IN InitialDate VARCHAR(20), IN EndDate VARCHAR(20))
BEGIN
  SELECT r.Number AS ReleaseNumber, r.Type, o.NumeroOrden AS OrderNumber, p.NumeroParteCompania AS PartModel,
         CASE WHEN Culture LIKE 'en%' THEN COALESCE(NULLIF(p.DescParteIngles, ''), p.DescParte) ELSE p.DescParte END AS Description,
         us.NumeroUbicacion AS Supplier, uc.NumeroUbicacion AS Customer,
         uo.NumeroUbicacion AS Origin, ud.NumeroUbicacion AS Destination, d.Date, d.Quantity, d.ConfirmedQuantity,
         d.ReceivedQuantity, r.Status
  FROM ST_Release r
  JOIN ST_ReleaseDetail d ON d.IdRelease = r.IdRelease AND d.IdReleaseDetailP = -1
  JOIN ST_PartesXOrdenCompra l ON l.IdPartesXOrdenCompra = r.IdOrderDetail
  JOIN ST_OrdenCompra o ON o.IdOrden = l.IdOrden
  JOIN Parte p ON p.IdParte = l.IdParte
  LEFT JOIN GT_UBICACIONES us ON us.IdUbicacion = r.IdSupplierLocation
  LEFT JOIN GT_UBICACIONES uc ON uc.IdUbicacion = r.IdCustomerLocation
  LEFT JOIN GT_UBICACIONES uo ON uo.IdUbicacion = r.IdOriginLocation
  LEFT JOIN GT_UBICACIONES ud ON ud.IdUbicacion = r.IdDestinationLocation
  WHERE r.IdCompany = IdCompany
    AND (NULLIF(ReleaseType, '') IS NULL OR r.Type = ReleaseType)
    AND (NULLIF(IdPartModel, '') IS NULL OR l.IdParte = IdPartModel)
    AND (NULLIF(PartModelNumber, '') IS NULL OR p.NumeroParteCompania = PartModelNumber)
    AND (NULLIF(OrderNumber, '') IS NULL OR o.NumeroOrden = OrderNumber)
    AND (NULLIF(IdOrder, '') IS NULL OR o.IdOrden = IdOrder)
    AND (NULLIF(IdSupplierLocation, '') IS NULL OR r.IdSupplierLocation = IdSupplierLocation)
    AND (NULLIF(IdCustomerLocation, '') IS NULL OR r.IdCustomerLocation = IdCustomerLocation)
    AND (NULLIF(IdOriginLocation, '') IS NULL OR r.IdOriginLocation = IdOriginLocation)
    AND (NULLIF(IdDestinationLocation, '') IS NULL OR r.IdDestinationLocation = IdDestinationLocation)
    AND (NULLIF(InitialDate, '') IS NULL OR d.Date >= CAST(InitialDate AS DATETIME))
    AND (NULLIF(EndDate, '') IS NULL OR d.Date < CAST(EndDate AS DATETIME) + INTERVAL 1 DAY)
  ORDER BY p.NumeroParteCompania, d.Date, r.Number;
END //

-- 18 release status: the releases with the same filters (their dates), by status, the last of each chain only
-- (ShowLast True: no release follows it) or all, each with its last status change (date and login), in the columns the
-- page's Excel (Reportes.SetColumnNames) drops, orders and renames
CREATE OR REPLACE PROCEDURE ST_ReporteEstatusLiberaciones(IN ReleaseType VARCHAR(1), IN PartModelNumber VARCHAR(50),
  IN OrderNumber VARCHAR(50), IN IdPartModel VARCHAR(20), IN IdOrder VARCHAR(20), IN IdSupplierLocation VARCHAR(20),
  IN IdCustomerLocation VARCHAR(20), IN IdOriginLocation VARCHAR(20), IN IdDestinationLocation VARCHAR(20),
  IN IdCompany VARCHAR(20), IN Culture VARCHAR(10), IN InitialDate VARCHAR(20), IN EndDate VARCHAR(20),
  IN Status VARCHAR(2), IN ShowLast VARCHAR(5))
BEGIN
  SELECT r.IdRelease, h.Date AS ApprovalDate, h.Login AS ApprovedBy, r.IdSupplierLocation, r.IdCustomerLocation,
         r.IdOriginLocation, r.IdDestinationLocation, r.IdOrderDetail, o.Tipo AS OrderType,
         us.NumeroUbicacion AS SupplierNumber, us.Descripcion AS SupplierName, uc.NumeroUbicacion AS CustomerNumber,
         uc.Descripcion AS CustomerName, uo.NumeroUbicacion AS OriginNumber, uo.Descripcion AS OriginName,
         ud.NumeroUbicacion AS DestinationNumber, ud.Descripcion AS DestinationName, o.NumeroOrden AS NumeroOrdenCompra,
         p.NumeroParteCompania AS PartNumber,
         CASE WHEN Culture LIKE 'en%' THEN COALESCE(NULLIF(p.DescParteIngles, ''), p.DescParte) ELSE p.DescParte END AS PartDescription,
         r.Type AS ReleaseType,
         r.Number AS ReleaseNumber, r.Date AS ReleaseDate, r.Status, h.Date AS StatusDate, COALESCE(h.Login, r.CreatedBy) AS StatusLogin
  FROM ST_Release r
  JOIN ST_PartesXOrdenCompra l ON l.IdPartesXOrdenCompra = r.IdOrderDetail
  JOIN ST_OrdenCompra o ON o.IdOrden = l.IdOrden
  JOIN Parte p ON p.IdParte = l.IdParte
  LEFT JOIN ST_ReleaseHistoricalStatus h ON h.IdReleaseHistoricalStatus = (SELECT MAX(x.IdReleaseHistoricalStatus)
       FROM ST_ReleaseHistoricalStatus x WHERE x.IdRelease = r.IdRelease)
  LEFT JOIN GT_UBICACIONES us ON us.IdUbicacion = r.IdSupplierLocation
  LEFT JOIN GT_UBICACIONES uc ON uc.IdUbicacion = r.IdCustomerLocation
  LEFT JOIN GT_UBICACIONES uo ON uo.IdUbicacion = r.IdOriginLocation
  LEFT JOIN GT_UBICACIONES ud ON ud.IdUbicacion = r.IdDestinationLocation
  WHERE r.IdCompany = IdCompany
    AND (NULLIF(ReleaseType, '') IS NULL OR r.Type = ReleaseType)
    AND (NULLIF(IdPartModel, '') IS NULL OR l.IdParte = IdPartModel)
    AND (NULLIF(PartModelNumber, '') IS NULL OR p.NumeroParteCompania = PartModelNumber)
    AND (NULLIF(OrderNumber, '') IS NULL OR o.NumeroOrden = OrderNumber)
    AND (NULLIF(IdOrder, '') IS NULL OR o.IdOrden = IdOrder)
    AND (NULLIF(IdSupplierLocation, '') IS NULL OR r.IdSupplierLocation = IdSupplierLocation)
    AND (NULLIF(IdCustomerLocation, '') IS NULL OR r.IdCustomerLocation = IdCustomerLocation)
    AND (NULLIF(IdOriginLocation, '') IS NULL OR r.IdOriginLocation = IdOriginLocation)
    AND (NULLIF(IdDestinationLocation, '') IS NULL OR r.IdDestinationLocation = IdDestinationLocation)
    AND (NULLIF(InitialDate, '') IS NULL OR r.Date >= CAST(InitialDate AS DATETIME))
    AND (NULLIF(EndDate, '') IS NULL OR r.Date < CAST(EndDate AS DATETIME) + INTERVAL 1 DAY)
    AND (NULLIF(Status, '') IS NULL OR r.Status = Status)
    AND (ShowLast <> 'True' OR NOT EXISTS (SELECT 1 FROM ST_Release n WHERE n.IdPreviousRelease = r.IdRelease))
  ORDER BY o.NumeroOrden, r.Number;
END //

-- 22 active items by supplier: the lines of the company's active orders (Type P purchase, S service, V sales) by supplier, part,
-- order, order date, term (the order's end date, FechaFinal) and the dates of their releases' events (delivery), with their
-- quantity, price and cost
CREATE OR REPLACE PROCEDURE ST_ReporteItemsActivosProveedor(IN IdCompany VARCHAR(20), IN Cultura VARCHAR(10),
  IN IdProveedor VARCHAR(20), IN IdParte VARCHAR(20), IN IdOrden VARCHAR(20), IN OrderDateIni VARCHAR(20),
  IN OrderDateFin VARCHAR(20), IN TermDateIni VARCHAR(20), IN TermDateFin VARCHAR(20), IN DeliveryDateIni VARCHAR(20),
  IN DeliveryDateFin VARCHAR(20), IN Type VARCHAR(1))
BEGIN
  SELECT e.NumeroEntidad AS SupplierNumber, e.RazonSocial AS Supplier, o.NumeroOrden AS OrderNumber, o.FechaOrden AS OrderDate,
         o.FechaFinal AS TermDate, l.Item, p.NumeroParteCompania AS PartNumber,
         CASE WHEN Cultura LIKE 'en%' THEN COALESCE(NULLIF(p.DescParteIngles, ''), p.DescParte) ELSE p.DescParte END AS Description,
         l.CantidadUMC AS Quantity,
         l.PrecioUnitario AS UnitPrice, CAST(l.CantidadUMC * l.PrecioUnitario AS DECIMAL(18,2)) AS Cost
  FROM ST_OrdenCompra o
  JOIN ST_PartesXOrdenCompra l ON l.IdOrden = o.IdOrden
  JOIN Parte p ON p.IdParte = l.IdParte
  LEFT JOIN GT_ENTIDADES e ON e.IdEntidad = o.IdProveedor
  WHERE o.IdCompania = IdCompany AND o.Activo = 1 AND p.Activo = 1
    AND (NULLIF(Type, '') IS NULL OR o.Tipo = Type)
    AND (NULLIF(IdProveedor, '') IS NULL OR o.IdProveedor = IdProveedor)
    AND (NULLIF(IdParte, '') IS NULL OR l.IdParte = IdParte)
    AND (NULLIF(IdOrden, '') IS NULL OR o.IdOrden = IdOrden)
    AND (NULLIF(OrderDateIni, '') IS NULL OR o.FechaOrden >= CAST(OrderDateIni AS DATETIME))
    AND (NULLIF(OrderDateFin, '') IS NULL OR o.FechaOrden < CAST(OrderDateFin AS DATETIME) + INTERVAL 1 DAY)
    AND (NULLIF(TermDateIni, '') IS NULL OR o.FechaFinal >= CAST(TermDateIni AS DATETIME))
    AND (NULLIF(TermDateFin, '') IS NULL OR o.FechaFinal < CAST(TermDateFin AS DATETIME) + INTERVAL 1 DAY)
    AND (NULLIF(DeliveryDateIni, '') IS NULL AND NULLIF(DeliveryDateFin, '') IS NULL OR EXISTS (SELECT 1 FROM ST_Release r
         JOIN ST_ReleaseDetail d ON d.IdRelease = r.IdRelease WHERE r.IdOrderDetail = l.IdPartesXOrdenCompra
         AND (NULLIF(DeliveryDateIni, '') IS NULL OR d.Date >= CAST(DeliveryDateIni AS DATETIME))
         AND (NULLIF(DeliveryDateFin, '') IS NULL OR d.Date < CAST(DeliveryDateFin AS DATETIME) + INTERVAL 1 DAY)))
  ORDER BY e.RazonSocial, o.NumeroOrden, l.Item;
END //

-- 35 daily back order: the release events due before today not fully received, by the destination location's number
-- (the warehouse) and the planner of the supplier's part (ST_PartXPlanner), with the quantity still owed
CREATE OR REPLACE PROCEDURE ST_ReporteBackOrderDiario(IN IdCompany VARCHAR(20), IN Cultura VARCHAR(10),
  IN NumeroAlmacen VARCHAR(50), IN Planner VARCHAR(50))
BEGIN
  SELECT ud.NumeroUbicacion AS Warehouse, o.NumeroOrden AS OrderNumber, r.Number AS ReleaseNumber,
         p.NumeroParteCompania AS PartNumber,
         CASE WHEN Cultura LIKE 'en%' THEN COALESCE(NULLIF(p.DescParteIngles, ''), p.DescParte) ELSE p.DescParte END AS Description,
         e.RazonSocial AS Supplier, d.Date AS DueDate,
         d.Quantity, d.ReceivedQuantity, d.Quantity - d.ReceivedQuantity AS BackOrder,
         (SELECT x.Login FROM GT_PartesProveedor pp JOIN ST_PartXPlanner x ON x.IdParteProveedor = pp.IdParteProveedor
          WHERE pp.IdParte = l.IdParte AND pp.IdEntidad = o.IdProveedor LIMIT 1) AS Planner
  FROM ST_Release r
  JOIN ST_ReleaseDetail d ON d.IdRelease = r.IdRelease AND d.IdReleaseDetailP = -1
  JOIN ST_PartesXOrdenCompra l ON l.IdPartesXOrdenCompra = r.IdOrderDetail
  JOIN ST_OrdenCompra o ON o.IdOrden = l.IdOrden
  JOIN Parte p ON p.IdParte = l.IdParte
  LEFT JOIN GT_ENTIDADES e ON e.IdEntidad = o.IdProveedor
  LEFT JOIN GT_UBICACIONES ud ON ud.IdUbicacion = r.IdDestinationLocation
  WHERE r.IdCompany = IdCompany AND d.Date < CURDATE() AND d.ReceivedQuantity < d.Quantity
    AND (NULLIF(NumeroAlmacen, '') IS NULL OR ud.NumeroUbicacion = NumeroAlmacen)
    AND (NULLIF(Planner, '') IS NULL OR EXISTS (SELECT 1 FROM GT_PartesProveedor pp JOIN ST_PartXPlanner x
         ON x.IdParteProveedor = pp.IdParteProveedor WHERE pp.IdParte = l.IdParte AND pp.IdEntidad = o.IdProveedor AND x.Login = Planner))
  ORDER BY ud.NumeroUbicacion, d.Date, r.Number;
END //

-- 50 part number transit log: the part's release events confirmed and not all received (in transit), by part
CREATE OR REPLACE PROCEDURE ST_ReporteBitacoraTransito(IN IdCompany VARCHAR(20), IN Cultura VARCHAR(10), IN IdPart VARCHAR(20))
BEGIN
  SELECT p.NumeroParteCompania AS PartNumber,
         CASE WHEN Cultura LIKE 'en%' THEN COALESCE(NULLIF(p.DescParteIngles, ''), p.DescParte) ELSE p.DescParte END AS Description,
         o.NumeroOrden AS OrderNumber,
         r.Number AS ReleaseNumber, d.Date, d.ConfirmedQuantity, d.ReceivedQuantity,
         d.ConfirmedQuantity - d.ReceivedQuantity AS InTransit, uo.NumeroUbicacion AS Origin, ud.NumeroUbicacion AS Destination
  FROM ST_Release r
  JOIN ST_ReleaseDetail d ON d.IdRelease = r.IdRelease AND d.IdReleaseDetailP = -1
  JOIN ST_PartesXOrdenCompra l ON l.IdPartesXOrdenCompra = r.IdOrderDetail
  JOIN ST_OrdenCompra o ON o.IdOrden = l.IdOrden
  JOIN Parte p ON p.IdParte = l.IdParte
  LEFT JOIN GT_UBICACIONES uo ON uo.IdUbicacion = r.IdOriginLocation
  LEFT JOIN GT_UBICACIONES ud ON ud.IdUbicacion = r.IdDestinationLocation
  WHERE r.IdCompany = IdCompany AND d.ConfirmedQuantity > d.ReceivedQuantity
    AND (NULLIF(IdPart, '') IS NULL OR l.IdParte = IdPart)
  ORDER BY p.NumeroParteCompania, d.Date;
END //
-- 62 invoice status: the company's purchase invoices (the temporary one or the invoice picked, of the supplier, series and
-- invoice dates given) with their ERP status in the user's language: cancelled (3) when no longer active, paid (2) when
-- a payment is recorded for it, registered (1) otherwise; StatusInvoiceERP (ST_StatusInvoicesERP) keeps only those of it
CREATE OR REPLACE PROCEDURE ST_ReporteEstatusFacturas(IN IdCompany VARCHAR(20), IN Cultura VARCHAR(10),
  IN IdInvoice VARCHAR(20), IN StartDate VARCHAR(20), IN EndDate VARCHAR(20), IN IdSupplier VARCHAR(20),
  IN StatusInvoiceERP VARCHAR(10), IN Serie VARCHAR(20), IN IdInvoiceTemp VARCHAR(20))
BEGIN
  SELECT e.NumeroEntidad AS SupplierNumber, e.RazonSocial AS Supplier, f.Serie, f.NumeroFactura AS InvoiceNumber,
         f.FechaFactura AS InvoiceDate, f.Total, f.FechaEstimadaPago AS EstimatedPaymentDate,
         COALESCE((SELECT SUM(py.Amount) FROM ST_Payment py WHERE py.IdInvoice = f.IdFactura AND py.Active = 1), 0) AS PaidAmount,
         CASE WHEN Cultura LIKE 'en%' THEN s.Name ELSE s.Nombre END AS Status
  FROM (SELECT i.*, CASE WHEN i.Activo = 0 THEN 3
                         WHEN EXISTS (SELECT 1 FROM ST_Payment py WHERE py.IdInvoice = i.IdFactura AND py.Active = 1) THEN 2
                         ELSE 1 END AS IdStatusInvoicesERP
        FROM Factura i WHERE i.IdCompania = IdCompany AND i.Compra = 1) f
  JOIN ST_StatusInvoicesERP s ON s.IdStatusInvoicesERP = f.IdStatusInvoicesERP
  LEFT JOIN GT_ENTIDADES e ON e.IdEntidad = f.IdProveedor
  WHERE (NULLIF(IdInvoice, '') IS NULL OR f.IdFactura = IdInvoice)
    AND (NULLIF(IdInvoiceTemp, '') IS NULL OR f.IdFactura = IdInvoiceTemp)
    AND (NULLIF(IdSupplier, '') IS NULL OR f.IdProveedor = IdSupplier)
    AND (NULLIF(Serie, '') IS NULL OR f.Serie = Serie)
    AND (NULLIF(StatusInvoiceERP, '') IS NULL OR f.IdStatusInvoicesERP = StatusInvoiceERP)
    AND (NULLIF(StartDate, '') IS NULL OR f.FechaFactura >= CAST(StartDate AS DATETIME))
    AND (NULLIF(EndDate, '') IS NULL OR f.FechaFactura < CAST(EndDate AS DATETIME) + INTERVAL 1 DAY)
  ORDER BY e.RazonSocial, f.FechaFactura, f.NumeroFactura;
END //
DELIMITER ;
-- Each run of a scheduled report (ScheduledReportBLL.SendScheduledReports, task SendScheduledReports): started, ended, result
CREATE TABLE IF NOT EXISTS ST_ScheduledReportLog (
  IdScheduledReportLog INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdScheduledReportConfig INT NOT NULL,
  StartExecutionDateUTC DATETIME NOT NULL,
  EndExecutionDateUTC DATETIME NULL,
  ExecutionResult VARCHAR(500) NULL
);
-- the logs' data of reports 2 and 3 (the procedures their report pages run); the filters of schedule 1 as ScheduleReport
-- saves them for the target inventory report (with target and inventory, the rest empty, in Spanish)
UPDATE ST_ScheduledReport SET DataSourceStoredProcedure = 'ST_HTSConfigurationReport' WHERE IdReport = 2 AND DataSourceStoredProcedure IS NULL;
UPDATE ST_ScheduledReport SET DataSourceStoredProcedure = 'ST_CertificateOfOriginConfigReport' WHERE IdReport = 3 AND DataSourceStoredProcedure IS NULL;
INSERT IGNORE INTO ST_ScheduledReportConfigParameters (IdScheduledReportConfigParameter, IdScheduledReportConfig, ParameterName, ParameterValue,
  ParameterDataType, ParameterResourceName) VALUES (2621, 1, '@withTarget', 'True', 'Bit', 'WithTargetQuantity'),
  (2622, 1, '@withInventory', 'True', 'Bit', 'WithInventoryInformation'), (2623, 1, '@IdGroup', NULL, 'Int', 'MaterialGroup'),
  (2624, 1, '@Material', NULL, 'VarChar', 'Material'), (2625, 1, '@IdProductionLine', NULL, 'Int', 'ProductionLine'),
  (2626, 1, '@IdCompanyLocation', NULL, 'Int', 'CompanyKey'), (2627, 1, '@TargetQtyFrom', NULL, 'Decimal', 'TargetQuantity'),
  (2628, 1, '@TargetQtyTo', NULL, 'Decimal', 'To'), (2629, 1, '@StorageLocation', NULL, 'VarChar', 'StorageLocation'),
  (2630, 1, '@UnrestrictedQtyFrom', NULL, 'Decimal', 'QuantityUnrestricted'), (2631, 1, '@UnrestrictedQtyTo', NULL, 'Decimal', 'To'),
  (2632, 1, '@Culture', 'es-MX', 'VarChar', 'CultureLbl');
