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

-- What the search boxes of quotes, TPS invoices, withdrawals, max/min events, ships and carriers, freight quotations,
-- insurances, pickup requests, patents, pre-packing lists and users find (two of each): a freight forwarder, an
-- insurance company and a customs broker of the company, the air and sea transport types, two planners
INSERT IGNORE INTO GT_ENTIDADES (IdEntidad, IdEntidadP, NumeroEntidad, Tipo, RazonSocial, NombreCorto, RFC, Dir1, Activo) VALUES
  (9101, 1, 'PROV101', 'P', 'Logística Global del Bajío, S.A. de C.V.', 'Logística Global', 'LGB990101AA1', 'Blvd. Aeropuerto 300', 1),
  (9102, 1, 'PROV102', 'P', 'Seguros de Carga Monterrey, S.A.', 'Seguros Carga', 'SCM980202BB2', 'Av. Constitución 500', 1),
  (9103, 1, 'AA3420', 'A', 'Agencia Aduanal Fronteriza, S.C.', 'AA Fronteriza', 'AAF970303CC3', 'Av. Puente Colombia 12', 1);
INSERT IGNORE INTO ST_ServiceQuote (IdQuote, IdCompany, QuoteNumber, IdSupplier, IdCurrency, Date, DateStart, DateEnd, SupplierQuoteNumber, SupplierQuoteDate, Premium, Buyer) VALUES
  (9101, 1, 'COT-9101', 9101, 2, '2026-01-10', '2026-01-10', '2026-12-31', 'LG-Q-501', '2026-01-08', 'N', 'admin'),
  (9102, 1, 'COT-9102', 9101, 2, '2026-02-05', '2026-02-05', '2026-12-31', 'LG-Q-502', '2026-02-03', 'Y', 'admin');
INSERT IGNORE INTO ST_TPSInvoice (IdTPSInvoice, IdCompania, NumeroFactura, FechaFactura, IdEntidadElaboro, IdMoneda, ValorServicios, Comentarios) VALUES
  (9101, 1, 'TPS-9101', '2026-01-25', 9101, 2, 1500.00, 'Flete Laredo - Monterrey'),
  (9102, 1, 'TPS-9102', '2026-02-20', 9101, 2, 2300.00, 'Flete Nuevo Laredo - Saltillo');
INSERT IGNORE INTO ST_WWithdrawal (IdWWithdrawal, IdCompany, Number, Date, Login, Remarks) VALUES
  (9101, 1, 'SAL-9101', '2026-01-26', 'admin', NULL),
  (9102, 1, 'SAL-9102', '2026-02-21', 'admin', NULL);
INSERT IGNORE INTO ST_MaxMinEvent (IdMaxMinEvent, IdCompany, Date, DeliveryDate, RequiredQty, Status, Actor) VALUES
  (9101, 1, '2026-01-12', '2026-01-19', 200, 'P', 'admin'),
  (9102, 1, '2026-02-09', '2026-02-16', 350, 'P', 'admin');
INSERT IGNORE INTO ST_ShipmentTransportType (IdShipmentTransportType, CODE, Description) VALUES
  (1, 'AIR', 'Aéreo'), (2, 'SEA', 'Marítimo'), (3, 'LAND', 'Terrestre');
INSERT IGNORE INTO ST_Carrier3 (IdCarrier3, IdCompany, NombreCorto, Nombre, Tipo, UrlPage, Activo) VALUES
  (9101, 1, 'MAERSK', 'Maersk Line', 2, 'www.maersk.com', 1),
  (9102, 1, 'MSC', 'Mediterranean Shipping Company', 2, 'www.msc.com', 1),
  (9103, 1, 'AEROMEX', 'Aeroméxico Cargo', 1, 'www.aeromexicocargo.com', 1),
  (9104, 1, 'LUFTHANSA', 'Lufthansa Cargo', 1, 'www.lufthansa-cargo.com', 1);
INSERT IGNORE INTO ST_Ship (IdShip, IdCarrier3, ShipName) VALUES
  (9101, 9101, 'MAERSK ESSEN'), (9102, 9102, 'MSC OSCAR');
INSERT IGNORE INTO GT_Tabulador (IdTabulador, NumReferencia, IdEntidad, IdProveedorTransporte, IdMoneda, TiempoTransito, UMTiempo, MontoMinimo, Fecha, Activo, Valida, CreadoPor) VALUES
  (9101, 'TAB-9101', 1, 9101, 2, 2, 'D', 850, '2026-01-05', 1, 1, 'admin'),
  (9102, 'TAB-9102', 1, 9101, 2, 3, 'D', 1200, '2026-02-01', 1, 1, 'admin');
INSERT IGNORE INTO ST_Insurance (IdInsurance, IdCompany, InsuranceNumber, Description, IdInsuranceSupplier, InsuranceType, IdCurrency, Percentage, Minimum, StartValidityDate, EndValidityDate) VALUES
  (9101, 1, 'POL-9101', 'Póliza de carga terrestre', 9102, 'P', 2, 0.35, 50, '2026-01-01', '2026-12-31'),
  (9102, 1, 'POL-9102', 'Póliza de carga marítima', 9102, 'P', 2, 0.45, 75, '2026-01-01', '2026-12-31');
INSERT IGNORE INTO ST_PickupRequest (IdPickupRequest, IdCompany, Date, Login, IdSupplier, IdCarrier, SpecialInstructions, Sent, Active) VALUES
  (9101, 1, '2026-01-27', 'admin', 9101, 9101, 'Recolectar en andén 3', 1, 1),
  (9102, 1, '2026-02-22', 'admin', 9101, 9101, NULL, 0, 1);
INSERT IGNORE INTO GT_Patentes (IdPatente, Numero, Nombre, CURP, RFC, Tipo, IdPais, Pais, Activo) VALUES
  (9101, '3420', 'Juan Pérez Garza', 'PEGJ700101HNLRRN09', 'PEGJ700101AB1', '1', 1, 'México', 1),
  (9102, '3945', 'María López Treviño', 'LOTM750202MNLPRR01', 'LOTM750202CD2', '1', 1, 'México', 1);
INSERT IGNORE INTO GT_EntidadesXPatente (IdEntidadesXPatente, IdPatente, IdEntidad, Activo) VALUES
  (9101, 9101, 9103, 1), (9102, 9102, 9103, 1);
INSERT IGNORE INTO ST_PrePackingList (IdPrePackingList, IdCompany, PrePackingListNumber, IdSupplier, CreationDate, Closed) VALUES
  (9101, 1, 'PPL-9101', 9101, '2026-01-23', 0),
  (9102, 1, 'PPL-9102', 9101, '2026-02-18', 1);
INSERT IGNORE INTO GT_GROUPS (IdGroup, Nombre, Descripcion, Name, Description, Code) VALUES
  (9101, 'Planeadores', 'Planeadores de materiales', 'Planners', 'Material planners', 'PL');
INSERT IGNORE INTO GT_USERS (Login, UserName, Email, IdiomaNotificacion, Active) VALUES
  ('planner1', 'Laura Planeadora', 'planner1@127.0.0.1', 'es', 1),
  ('planner2', 'Carlos Planeador', 'planner2@127.0.0.1', 'es', 1);
INSERT IGNORE INTO GT_USERSXGROUPS (Login, IdGroup) VALUES ('planner1', 9101), ('planner2', 9101);
INSERT IGNORE INTO GT_USUARIOSXENTIDADES (Login, IdEntidad) VALUES ('planner1', 1), ('planner2', 1);
