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

-- The shared report controls of WEB/Controls (module 00): two rows of what each report lists, for company 1
INSERT IGNORE INTO GT_ClavesPedimento (IdClave, Clave) VALUES (1, 'A1'), (2, 'IN');
INSERT IGNORE INTO Parte (IdParte, IdCompania, NumeroParteCompania, Tipo, DescParte, Activo) VALUES
  (1001, 1, 'MOD-100', 'M', 'Arnes electrico modelo 100', 1),
  (1002, 1, 'CAB-200', 'P', 'Cable calibre 18', 1),
  (1003, 1, 'TER-300', 'P', 'Terminal de cobre', 1);
INSERT IGNORE INTO SAT_Pedimento (IdSATPedimento, PatenteAduanal, NumeroPedimento, AduanaDespacho, ClaveDocumento,
  ClaveTipoOperacion, RfcContribuyente, DataSource, IdCompany, FechaPago, Impuestos) VALUES
  (1001, '3420', '6001001', '240', 'IN', '1', 'SDE010101AB1', 'S', 1, '2026-11-10', 1250.00),
  (1002, '3420', '6001002', '240', 'A1', '2', 'SDE010101AB1', 'S', 1, '2026-11-20', 0.00),
  (1003, '3420', '6001003', '240', 'IN', '1', 'SDE010101AB1', 'S', 1, '2026-11-15', 480.00),
  (1004, '3420', '6001004', '240', 'A1', '2', 'SDE010101AB1', 'S', 1, '2026-11-25', 0.00);
INSERT IGNORE INTO SAT_PedimentoFactura (IdSATPedimentoFactura, IdSATPedimento, NumeroFactura, FechaFactura, UUID, IdParte,
  NumeroParte, Descripcion, Marca, Modelo, SubModelo, NumeroSerie, Proveedor, IdProveedor, PaisOrigen, Fraccion, Cantidad,
  CantidadDescargada, UMC, PrecioUnitario, ValorDolares, ValorAduana, PesoBruto, PesoNeto) VALUES
  (1, 1001, 'INV-5001', '2026-11-08', NULL, 1002, 'CAB-200', 'Cable calibre 18', 'Wirex', 'W18', 'W18-A', 'SN-0001',
   'Wirex Supply Inc.', NULL, 'USA', '85444299', 1000, 400, 'MTR', 0.5000, 500.00, 9250.00, 120.0000, 110.0000),
  (2, 1002, 'EXP-7001', '2026-11-19', NULL, 1001, 'MOD-100', 'Arnes electrico modelo 100', 'SupplyTrack', 'MOD-100', 'MOD-100-B', 'SN-0002',
   'Cliente Norte LLC', NULL, 'MEX', '85443002', 50, 0, 'PZA', 25.0000, 1250.00, 23125.00, 60.0000, 55.0000),
  (3, 1003, 'INV-5002', '2026-11-14', NULL, 1003, 'TER-300', 'Terminal de cobre', 'Termix', 'T3', 'T3-C', 'SN-0003',
   'Termix Components Co.', NULL, 'CHN', '85369099', 2000, 0, 'PZA', 0.1000, 200.00, 3700.00, 15.0000, 14.0000),
  (4, 1004, 'EXP-7002', '2026-11-24', NULL, 1001, 'MOD-100', 'Arnes electrico modelo 100', 'SupplyTrack', 'MOD-100', 'MOD-100-B', 'SN-0004',
   'Cliente Norte LLC', NULL, 'MEX', '85443002', 20, 0, 'PZA', 25.0000, 500.00, 9250.00, 24.0000, 22.0000);
INSERT IGNORE INTO ResultReport (IdResultReport, IdCompania, ReportName, ReportDate, Active, BalanceValueBefore, BalanceQtyBefore,
  InventoryValue, FrozenInventoryValue, NotFrozenInventoryValue, DischargeValue, BalanceValueAfter, BalanceQtyAfter, GAPValue,
  TotalInventoryValue) VALUES
  (1, 1, 'Conciliacion octubre 2026', '2026-10-31', 1, 15000.00, 3000, 9000.00, 2000.00, 7000.00, 5000.00, 10000.00, 2000, -1000.00, 9000.00),
  (2, 1, 'Conciliacion noviembre 2026', '2026-11-30', 1, 10000.00, 2000, 8500.00, 1500.00, 7000.00, 1500.00, 8500.00, 1700, 0.00, 8500.00);
INSERT IGNORE INTO ResultReportItem (IdResultReportItem, IdResultReport, IdCompania, TipoOperacion, TipoFiltro, TypeD, Regula,
  Patente, NumeroPedimento, Aduana, Clave, Fraccion, Material, FolioCTM, FechaPago, Cantidad, CantidadDescargada, ValorDolares,
  Discharged) VALUES
  (1, 2, 1, 1, NULL, NULL, NULL, '3420', '6001001', '240', 'IN', '85444299', 'CAB-200', NULL, '2026-11-10', 1000, 400, 200.00, 1),
  (2, 2, 1, 1, NULL, NULL, NULL, '3420', '6001001', '240', 'IN', '85444299', 'TER-300', NULL, '2026-11-10', 500, 500, 150.00, 1),
  (3, 2, 1, 1, NULL, NULL, NULL, '3420', '6001001', '240', 'IN', '85444299', 'CAB-200', NULL, '2026-11-10', 300, 0, 150.00, 0),
  (4, 2, 1, 1, NULL, NULL, NULL, '3420', '6001001', '240', 'IN', '85444299', 'TER-300', NULL, '2026-11-10', 120, 20, 36.00, 0);
INSERT IGNORE INTO MaterialVariance (IdMaterialVariance, IdCompany, IdPart, WorkOrder, Quantity, UnitOfMeasure, ModifiedDate) VALUES
  (1, 1, 1002, 'WO-0001', 12.5000, 'MTR', '2026-11-12'),
  (2, 1, 1003, 'WO-0001', -4.0000, 'PZA', '2026-11-13');
INSERT IGNORE INTO MaterialStructureActual (IdMaterialStructureActual, IdCompany, IdModel, IdSalesOrder, SalesOrder, SalesOrderItem,
  IdPart, Identifier, RequiredQty, ScrapQty, WasteQty, UnitOfMeasure, StartDate, EndDate) VALUES
  (1, 1, 1001, 1, 'SO-9001', '10', 1002, 'A', 2.500000, 0.050000, 0.010000, 'MTR', '2026-11-01', NULL),
  (2, 1, 1001, 1, 'SO-9001', '20', 1003, 'B', 4.000000, 0.000000, 0.000000, 'PZA', '2026-11-01', NULL);
INSERT IGNORE INTO CargoOrder (IdCargoOrder, IdCompany, CargoOrderNumber, OperationType, IdShipmentTransportType, Carrier, Operator,
  PlatesVehicle, EquipmentNumber, GuideNumber, BillTo, DeliverTo, DeliverInstructions, CreationDate, OutDate) VALUES
  (1, 1, 'CO-0001', 'E', 1, 'Transportes del Norte', 'Juan Perez', 'NL-1234', 'TRL-55', 'G-0001', 'C', 'A', 'Entregar en aduana 240', '2026-11-19', '2026-11-20'),
  (2, 1, 'CO-0002', 'I', 1, 'Transportes del Norte', 'Luis Garza', 'NL-5678', 'TRL-56', 'G-0002', 'A', 'C', 'Entregar en planta', '2026-11-09', '2026-11-10');
INSERT IGNORE INTO CargoOrderDetail (IdCargoOrderDetail, IdCargoOrder, NumeroFactura, Bultos, PesoBruto, Valor) VALUES
  (1, 1, 'EXP-7001', 5, 60.0000, 1250.00),
  (2, 1, 'EXP-7002', 2, 20.0000, 400.00),
  (3, 2, 'INV-5001', 10, 120.0000, 500.00),
  (4, 2, 'INV-5002', 3, 35.0000, 180.00);
INSERT IGNORE INTO MaterialStructure (IdMaterialStructure, IdCompany, IdPartModelParent, IdPartModel, Item, RequiredQty, ScrapQty,
  WasteQty, IdUM, StartDate, EndDate) VALUES
  (1, 1, 1001, 1002, 10, 2.500000, 0.050000, 0.010000, 101, '2026-01-01', NULL),
  (2, 1, 1001, 1003, 20, 4.000000, 0.000000, 0.000000, 102, '2026-01-01', NULL);
INSERT IGNORE INTO Catalogo (IdCatalogo, IdDominio, Clave, Nombre, Name, Activo) VALUES
  (101, 5, 'MTR', 'Metro', 'Meter', 1),
  (102, 5, 'PZA', 'Pieza', 'Piece', 1);
INSERT IGNORE INTO GT_Patentes (IdPatente, IdCompany, IdEntidad, Numero, Nombre, Activo) VALUES
  (1, 1, NULL, '3420', 'Agencia Aduanal del Norte', 1),
  (2, 1, NULL, '1234', 'Agencia Aduanal del Golfo', 1);
INSERT IGNORE INTO GT_AduanasXPatente (IdAduanaXPatente, IdPatente, Clave, Nombre) VALUES
  (1, 1, '240', 'Nuevo Laredo'), (2, 1, '800', 'Colombia'), (3, 2, '430', 'Veracruz');
INSERT IGNORE INTO Tipo_ReporteSaldo (IdTipoReporteSaldos, Codigo, Descripcion, Cultura) VALUES
  (1, 'S', 'Con saldo', 'es-MX'), (2, 'T', 'Todos', 'es-MX'), (3, 'S', 'With balance', 'en-US'), (4, 'T', 'All', 'en-US');
INSERT IGNORE INTO Catalogo (IdCatalogo, IdDominio, Clave, Nombre, Name, Activo) VALUES
  (201, 1, 'USA', 'Estados Unidos', 'United States', 1),
  (202, 1, 'CHN', 'China', 'China', 1);
