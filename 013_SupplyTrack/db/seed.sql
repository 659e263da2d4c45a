-- SupplyTrack on MariaDB: the seed data of the start path. Re-runnable: rows are added when missing; the seeded
-- user's password, the DEV_IP_LIST setting and the welcome content are set back to these values.
--
-- Sign in at /WEB/Public/SignIn.aspx with company "ST001 / SupplyTrack Demo, S.A. de C.V.", login admin and, in the
-- hash field, the user's password hash as SignIn compares it:
--   C063C70BEB61708E9C54129EC4ED0762BDCA34B9  (= PasswordTool.CreatePasswordHash("supplytrack", "SupplyTrackSalt"))

INSERT IGNORE INTO GT_ENTIDADES (IdEntidad, IdEntidadP, NumeroEntidad, Tipo, RazonSocial, NombreCorto, RFC, Dir1, Dir2, Telefono1, pgWeb1, URLLogo, Contacto, Activo)
VALUES (1, NULL, 'ST001', 'C', 'SupplyTrack Demo, S.A. de C.V.', 'SupplyTrack', 'SDE010101AB1',
        'Av. Industrial 100, Parque Industrial, Monterrey, N.L.', 'Av. Industrial 100, Monterrey, N.L., C.P. 64000', '81 8000 0000',
        '', '', 'admin', 1);

INSERT INTO GT_USERS (Login, UserName, Email, Telefono, IdiomaNotificacion, NumeroEmpleado, PasswordHash, Salt, FechaPassword, Active)
VALUES ('admin', 'Administrador SupplyTrack', 'admin@127.0.0.1', '81 8000 0001', 'es', '0001',
        'C063C70BEB61708E9C54129EC4ED0762BDCA34B9', 'SupplyTrackSalt', NOW(), 1)
ON DUPLICATE KEY UPDATE PasswordHash = VALUES(PasswordHash), Salt = VALUES(Salt), Active = 1;

INSERT IGNORE INTO GT_USUARIOSXENTIDADES (Login, IdEntidad) VALUES ('admin', 1);

-- Group (profile) "Empresa"/"Company": Bienvenida shows the content of setting IdCompanyContent to it
INSERT IGNORE INTO GT_GROUPS (IdGroup, Nombre, Descripcion, Name, Description, Code)
VALUES (1, 'Empresa', 'Usuarios de la empresa', 'Company', 'Company users', 'COMP');
INSERT IGNORE INTO GT_USERSXGROUPS (Login, IdGroup) VALUES ('admin', 1);

-- Objects: the pages of the menu (WEB/Resources/Menu/MainMenu*.xml, attribute Role = IdObject) and rights.
-- 1787 is the dashboard right that SignIn checks (not granted: the user lands on Bienvenida).
INSERT IGNORE INTO GT_OBJECTS (IdObject, IdObjectP, Type, Nombre, Name, Url) VALUES
  (1, NULL, 'P', 'Bienvenida', 'Welcome', '/Formas/Bienvenida.aspx'),
  (1787, NULL, 'R', 'Dashboard', 'Dashboard', NULL);
INSERT IGNORE INTO GT_OBJECTSXGROUPS (IdGroup, IdObject) VALUES (1, 1);

-- Application settings kept in the database (AppSettingsBLL.SelectAppSettingsByKey)
INSERT INTO AppSettings ([Key], Value, Description, Type, Category, Active) VALUES
  ('DEV_IP_LIST', '127.0.0.1', 'Addresses (comma separated) allowed to sign in', 'string', 'Security', 1)
ON DUPLICATE KEY UPDATE Value = VALUES(Value), Active = 1;

-- The welcome page's general content (IdContent 1 = every Id*Content setting of Web.config)
INSERT INTO GeneralContent (IdContent, Culture, Title, Content, IsPrivate) VALUES
  (1, 'es-MX', 'Bienvenido', '<h2>Bienvenido a SupplyTrack</h2><p>Aduanas, comercio exterior y cadena de suministro de SupplyTrack Demo.</p>', 0),
  (1, 'en-US', 'Welcome', '<h2>Welcome to SupplyTrack</h2><p>Customs, foreign trade and supply chain of SupplyTrack Demo.</p>', 0)
ON DUPLICATE KEY UPDATE Title = VALUES(Title), Content = VALUES(Content);

-- Pages as the action log names them (LogActionBLL looks the page up by its file name)
INSERT IGNORE INTO WebForms (IdWebForm, WebFormName) VALUES
  (1, 'SignIn.aspx'), (2, 'Bienvenida.aspx'), (3, 'Tick.ashx'), (4, 'Pag_TaskSearch.aspx'), (5, 'Pag_TaskEdit.aspx');

-- One task, due when first seeded, every 5 minutes
INSERT IGNORE INTO Tasks (IdTask, TaskCode, TaskData, Active, NextExecutionDateUTC, MaxBusyMinutes, MaxErrors, CountErrors,
                          AdditionAmount, AdditionUnit, HoursRangeUTC, RecoverySeconds, StatusText, StatusSemaphore)
VALUES (1, 'Heartbeat', '', 1, UTC_TIMESTAMP() - INTERVAL 1 MINUTE, 5, 10, 0, 5, 'MIN', NULL, 60, 'Pending', 'GREEN');

-- Module 00 report filters: what their drop-downs list
-- General catalog: countries (1), transport types (3), material types (21), regímenes (38), aduanas (44)
INSERT IGNORE INTO GT_CATALOGOS (IdCatalogo, IdDominio, Codigo, Nombre, Name, Descripcion, Description, StringVar1, Activo) VALUES
  (1, 1, 'MX', 'México', 'Mexico', 'México', 'Mexico', 'MEX', 1),
  (2, 1, 'US', 'Estados Unidos', 'United States', 'Estados Unidos de América', 'United States of America', 'USA', 1),
  (3, 3, 'T', 'Terrestre', 'Road', 'Autotransporte', 'Road freight', '7', 1),
  (4, 3, 'M', 'Marítimo', 'Sea', 'Transporte marítimo', 'Sea freight', '1', 1),
  (5, 21, 'MAQ', 'Maquinaria', 'Machinery', 'Maquinaria y equipo', 'Machinery and equipment', NULL, 1),
  (6, 21, 'HER', 'Herramienta', 'Tooling', 'Herramienta', 'Tooling', NULL, 1),
  (7, 38, 'IMD', 'Importación definitiva', 'Definitive import', 'Importación definitiva', 'Definitive import', 'IMD', 1),
  (8, 38, 'ITE', 'Importación temporal', 'Temporary import', 'Importación temporal (IMMEX)', 'Temporary import (IMMEX)', 'ITE', 1),
  (9, 44, '240', 'Nuevo Laredo', 'Nuevo Laredo', 'Aduana de Nuevo Laredo', 'Nuevo Laredo customs', '240', 1),
  (10, 44, '800', 'Colombia', 'Colombia', 'Aduana de Colombia, N.L.', 'Colombia, N.L. customs', '800', 1);

-- The company's customs brokers' patents and the aduanas they clear at
INSERT IGNORE INTO GT_PATENTES (IdPatente, IdCompany, Numero, Nombre, RFC, Activo) VALUES
  (1, 1, '3945', 'Agencia Aduanal del Norte', 'AAN900101AA1', 1),
  (2, 1, '1627', 'Despachos Aduanales Frontera', 'DAF900101BB2', 1);
INSERT IGNORE INTO GT_PATENTESXENTIDAD (IdPatente, IdEntidad) VALUES (1, 1), (2, 1);
INSERT IGNORE INTO GT_ADUANASXPATENTE (IdPatente, IdAduana) VALUES (1, 9), (1, 10), (2, 9);

-- Claves de pedimento
INSERT IGNORE INTO GT_ClavesPedimento (IdClave, Clave) VALUES (1, 'A1'), (2, 'IN');

-- Date types of the reports and date intervals, in Spanish and English
INSERT IGNORE INTO TiposFechaReportes (IdTipoFecha, Codigo, CodigoReporte, Descripcion, Cultura) VALUES
  (1, 'FechaPago', 'ReportePedimentos', 'Fecha de pago', 'es-MX'),
  (2, 'FechaPago', 'ReportePedimentos', 'Payment date', 'en-US'),
  (3, 'FechaPresentacion', 'ReportePedimentos', 'Fecha de presentación', 'es-MX'),
  (4, 'FechaPresentacion', 'ReportePedimentos', 'Presentation date', 'en-US'),
  (5, 'FechaRemesa', 'Remesas', 'Fecha de remesa', 'es-MX'),
  (6, 'FechaRemesa', 'Remesas', 'Shipment date', 'en-US'),
  (7, 'FechaPago', 'Remesas', 'Fecha de pago', 'es-MX'),
  (8, 'FechaPago', 'Remesas', 'Payment date', 'en-US'),
  (9, 'FechaApertura', 'PedimentosEliminados', 'Fecha de apertura', 'es-MX'),
  (10, 'FechaApertura', 'PedimentosEliminados', 'Opening date', 'en-US'),
  (11, 'FechaEliminacion', 'PedimentosEliminados', 'Fecha de eliminación', 'es-MX'),
  (12, 'FechaEliminacion', 'PedimentosEliminados', 'Deletion date', 'en-US'),
  (13, 'FechaFactura', 'ActivosFijos', 'Fecha de factura', 'es-MX'),
  (14, 'FechaFactura', 'ActivosFijos', 'Invoice date', 'en-US'),
  (15, 'FechaPago', 'ActivosFijos', 'Fecha de pago', 'es-MX'),
  (16, 'FechaPago', 'ActivosFijos', 'Payment date', 'en-US');
INSERT IGNORE INTO IntervaloFechaReportes (IdIntervalo, CodigoIntervalo, Descripcion, Cultura) VALUES
  (1, 'SemanaActual', 'Semana actual', 'es-MX'),
  (2, 'SemanaActual', 'Current week', 'en-US'),
  (3, 'MesActual', 'Mes actual', 'es-MX'),
  (4, 'MesActual', 'Current month', 'en-US');
-- The company's settings row with its report defaults (the rest keep their defaults)
INSERT IGNORE INTO Settings (IdCompany) VALUES (1);
UPDATE Settings SET TipoFechaRemesa = 5, IntervaloFechaRemesa = 3, DateTypeDefaultPedimentosEliminados = 'FechaEliminacion',
       IntervalDefaultPedimentosEliminados = 'MesActual', DateTypeDefaultAssets = 'FechaFactura', IntervalDefaultAssets = 'MesActual'
WHERE IdCompany = 1 AND TipoFechaRemesa IS NULL;

-- Material groups
INSERT IGNORE INTO MaterialGroup (IdMaterial, IdCompany, Type, Name, IsPartType, Active) VALUES
  (1, 1, 'P', 'MP', 1, 1),
  (2, 1, 'P', 'PT', 1, 1);
INSERT IGNORE INTO MaterialGroupLng (IdMaterial, Culture, Description) VALUES
  (1, 'es-MX', 'Materia prima'), (1, 'en-US', 'Raw material'),
  (2, 'es-MX', 'Producto terminado'), (2, 'en-US', 'Finished good');

-- The company's production lines
INSERT IGNORE INTO Line (IdLine, IdCompany, Number, Description) VALUES
  (1, 1, 'L01', 'Línea de ensamble 1'),
  (2, 1, 'L02', 'Línea de ensamble 2');

-- The company's locations and its inventory's storage locations
INSERT IGNORE INTO GT_UBICACIONES (IdUbicacion, IdEntidad, NumeroUbicacion, Descripcion, Domicilio, CP, IdAduana, Activo) VALUES
  (1, 1, 'MTY01', 'Planta Monterrey', 'Av. Industrial 100, Monterrey, N.L.', '64000', 10, 1),
  (2, 1, 'NLD01', 'Almacén Nuevo Laredo', 'Carretera Nacional km 5, Nuevo Laredo, Tamps.', '88000', 9, 1);
INSERT IGNORE INTO InventoryReport (IdInventoryReport, IdCompany, IdUbicacion, MaterialNumber, StorageLocation, Quantity, IsTargetInventoryRecord, Year, Month) VALUES
  (1, 1, 1, 'MP-1001', 'SL01', 100, 1, 2026, 1),
  (2, 1, 2, 'PT-2001', 'SL02', 40, 1, 2026, 1);

-- Certificate of origin statuses
INSERT IGNORE INTO CertificateOriginStatus (IdCertificateOriginStatus, Culture, Code) VALUES
  (1, 'es-MX', 'Vigente'), (1, 'en-US', 'Valid'),
  (2, 'es-MX', 'Vencido'), (2, 'en-US', 'Expired');

-- Actions of the action log (BLLAction)
INSERT IGNORE INTO Actions (IdAction, ActionDescription) VALUES (2, 'Insert'), (3, 'Update');
