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

-- What the shared search boxes find (two of each): two suppliers and a carrier of the company, a location of each
-- supplier and a plant of the company (with its yard), two parts, invoices, BLs, incoterms, purchase orders with a
-- line each, releases, WMS and YMS receptions, cargo releases and pedimentos
INSERT IGNORE INTO GT_ENTIDADES (IdEntidad, IdEntidadP, NumeroEntidad, Tipo, RazonSocial, NombreCorto, RFC, Dir1, Ciudad, Estado, Pais, CP, Activo) VALUES
  (9001, 1, 'PROV001', 'P', 'Aceros del Norte, S.A. de C.V.', 'Aceros Norte', 'ANO990101AA1', 'Av. Acero 10', 'Monterrey', 'Nuevo León', 'México', '64000', 1),
  (9002, 1, 'PROV002', 'P', 'Plásticos Industriales, S.A. de C.V.', 'Plásticos', 'PIN980202BB2', 'Calle Resina 22', 'Saltillo', 'Coahuila', 'México', '25000', 1),
  (9003, 1, 'TRANS001', 'T', 'Transportes Rápidos, S.A. de C.V.', 'Transportes', 'TRA970303CC3', 'Carretera 57 km 5', 'San Luis Potosí', 'San Luis Potosí', 'México', '78000', 1);
INSERT IGNORE INTO GT_UBICACIONES (IdUbicacion, IdEntidad, NumeroUbicacion, Descripcion, Domicilio, Ciudad, Estado, CP, YMS, WMS, LocationManager, Activo) VALUES
  (9001, 9001, 'UBPROV001', 'Planta Aceros del Norte', 'Av. Acero 10', 'Monterrey', 'Nuevo León', '64000', 0, 0, NULL, 1),
  (9002, 9002, 'UBPROV002', 'Bodega Plásticos Industriales', 'Calle Resina 22', 'Saltillo', 'Coahuila', '25000', 0, 0, NULL, 1),
  (9003, 1, 'PLANTA01', 'Planta Monterrey', 'Av. Industrial 100', 'Monterrey', 'Nuevo León', '64000', 1, 1, 'admin', 1);
INSERT IGNORE INTO Parte (IdParte, IdCompania, NumeroParteCompania, Tipo, DescParte, Activo) VALUES
  (9001, 1, 'PN-1001', 'P', 'Lámina de acero 1 mm', 1),
  (9002, 1, 'PN-1002', 'P', 'Tapa de plástico 50 mm', 1);
INSERT IGNORE INTO Factura (IdFactura, NumeroFactura, IdCompania, IdMoneda, Estatus, FechaFactura, Tipo, TemporaryNumber, Activo) VALUES
  (9001, 'FAC-9001', 1, 2, 0, '2026-01-15', 'F', 'T-9001', 1),
  (9002, 'FAC-9002', 1, 2, 0, '2026-02-10', 'F', 'T-9002', 1);
INSERT IGNORE INTO ST_DocumentoTransporte (IdDocumentoTransporte, IdCompania, Guia1, TipoTransporte, IdTransportista, FechaSalida, Activo) VALUES
  (9001, 1, 'BL-9001', 'Terrestre', 9003, '2026-01-16', 1),
  (9002, 1, 'BL-9002', 'Terrestre', 9003, '2026-02-11', 1);
INSERT IGNORE INTO CatIncoterm (IdCatalog, Name, Description, Active) VALUES
  (1, 'EXW', 'Ex Works', 1), (2, 'FCA', 'Free Carrier', 1), (3, 'DAP', 'Delivered At Place', 1);
INSERT IGNORE INTO ST_OrdenCompra (IdOrden, IdCompania, NumeroOrden, Tipo, IdProveedor, IdCliente, IdIncoterm, FechaOrden, Abierta, Activo) VALUES
  (9001, 1, 'OC-9001', 'P', 9001, NULL, 1, '2026-01-05', 1, 1),
  (9002, 1, 'OC-9002', 'P', 9002, NULL, 2, '2026-02-01', 1, 1);
INSERT IGNORE INTO ST_PartesXOrdenCompra (IdPartesXOrdenCompra, IdOrden, Item, IdParte, CantidadUMC, PrecioUnitario, NumeroParteXProveedor) VALUES
  (9001, 9001, 1, 9001, 500, 12.5, 'AN-LAM-1'),
  (9002, 9002, 2, 9002, 1000, 0.75, 'PI-TAP-50');
INSERT IGNORE INTO ST_Release (IdRelease, IdCompany, Number, IdOrderDetail, IdSupplierLocation, IdCustomerLocation, IdOriginLocation,
                               IdDestinationLocation, Date, Type, Status, CreationMode, Closed, Accumulated, OrderQuantity, CreatedBy) VALUES
  (9001, 1, 'REL-9001', 9001, 9001, 9003, 9001, 9003, '2026-01-20', 'P', 'A', 'M', 0, 0, 500, 'admin'),
  (9002, 1, 'REL-9002', 9002, 9002, 9003, 9002, 9003, '2026-02-15', 'P', 'A', 'M', 0, 0, 1000, 'admin');
INSERT IGNORE INTO Reception (IdReception, IdCompany, Number, Date, IdLocation) VALUES
  (9001, 1, 'REC-9001', '2026-01-22', 9003), (9002, 1, 'REC-9002', '2026-02-17', 9003);
INSERT IGNORE INTO YMSReception (IdYMSReception, IdCompany, Date, IdLocation) VALUES
  (9001, 1, '2026-01-21', 9003), (9002, 1, '2026-02-16', 9003);
INSERT IGNORE INTO CargoRelease (IdCargoRelease, IdCompany, Number, Date, IdLocation) VALUES
  (9001, 1, 'CR-9001', '2026-01-18', 9001), (9002, 1, 'CR-9002', '2026-02-13', 9002);
INSERT IGNORE INTO GT_ClavesPedimento (IdClave, Clave) VALUES (1, 'A1');
INSERT IGNORE INTO GT_Prepedimento (IdPrepedimento, IdCompany, TipoOperacion, IdClavePedimento, FechaPresentacion, FechaPago, NumeroPedimento, Referencia) VALUES
  (9001, 1, 1, 1, '2026-01-19', '2026-01-19', '26 24 3420 6000123', 'REF-9001'),
  (9002, 1, 2, 1, '2026-02-14', '2026-02-14', '26 24 3420 6000124', 'REF-9002');
