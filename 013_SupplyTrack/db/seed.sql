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

-- Module 00 (shared user controls): what the autocompletes find, two of each. Users "Perez" (Users.asmx), the
-- distribution lists "Avisos" and their e-mails (GetRecipients), suppliers "Proveedora" (Supplier.asmx), invoices
-- FAC-93.. of pedimento 9301 (Documents.asmx GetInvoiceByPedimento, Invoices.asmx), two business events (one of a
-- document type; no runtime class raises them) for the events drop-down
INSERT IGNORE INTO GT_USERS (Login, UserName, Email, Telefono, IdiomaNotificacion, NumeroEmpleado, Active) VALUES
  ('jperez', 'Juan Perez Operaciones', 'jperez@127.0.0.1', '81 8000 0002', 'es', '0002', 1),
  ('mperez', 'Maria Perez Trafico', 'mperez@127.0.0.1', '81 8000 0003', 'en', '0003', 1);
INSERT IGNORE INTO GT_USUARIOSXENTIDADES (Login, IdEntidad) VALUES ('jperez', 1), ('mperez', 1);
INSERT IGNORE INTO ST_DistributionList (IdDistributionList, IdCompany, Name, Description, Type, Active) VALUES
  (9301, 1, 'Avisos Trafico', 'Avisos de trafico', 'DL', 1),
  (9302, 1, 'Avisos Almacen', 'Avisos de almacen', 'DL', 1);
INSERT IGNORE INTO ST_DistributionItem (IdDistributionItem, IdDistributionList, RecipientType, RecipientLogin, RecipientMail, Active) VALUES
  (9301, 9301, 'Mail', NULL, 'avisos.trafico@127.0.0.1', 1),
  (9302, 9302, 'Mail', NULL, 'avisos.almacen@127.0.0.1', 1),
  (9303, 9301, 'Login', 'jperez', NULL, 1);
INSERT IGNORE INTO GT_ENTIDADES (IdEntidad, IdEntidadP, NumeroEntidad, Tipo, RazonSocial, NombreCorto, RFC, Activo) VALUES
  (9301, 1, 'PROV9301', 'P', 'Proveedora del Norte, S.A. de C.V.', 'Proveedora Norte', 'PNO010101AA1', 1),
  (9302, 1, 'PROV9302', 'P', 'Proveedora del Sur, S.A. de C.V.', 'Proveedora Sur', 'PSU010101AA1', 1);
INSERT IGNORE INTO Factura (IdFactura, NumeroFactura, IdCompania, IdMoneda, Estatus) VALUES
  (9301, 'FAC-9301', 1, 1, 0),
  (9302, 'FAC-9302', 1, 1, 0);
INSERT IGNORE INTO FacturaXPedimento (IdFacturaXPrepedimento, IdFactura, IdPrepedimento) VALUES
  (9301, 9301, 9301),
  (9302, 9302, 9301);
INSERT IGNORE INTO ST_DocumentType (IdDocumentType, Code, Nombre, Name) VALUES (9301, 'PR', 'Solicitud de recoleccion', 'Pickup request');
INSERT IGNORE INTO ST_BusinessEvent (IdBusinessEvent, ClassName, Description, Active, EventCode, IdDocumentType) VALUES
  (9301, 'SupplyTrack.Events.PickupRequestSent', 'Solicitud de recoleccion enviada', 1, 'PR_SENT', 9301),
  (9302, 'SupplyTrack.Events.DailySummary', 'Resumen diario', 1, 'DAILY_SUMMARY', NULL);
