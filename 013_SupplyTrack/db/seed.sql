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

-- Module 00 (shared controls): two shipments of the demo company, waiting for pick-up (Status 1), that the dashboard
-- controls show; the first one marked urgent
INSERT IGNORE INTO ST_ShipmentTrafico (IdShipmentTrafico, TrackingNumber, IdCompany, IdShipmentOf, Inbound, OperationType, Status,
                                       IsUrgent, SendNotification, CreatedDate)
VALUES (1, 'TR-0001', 1, 1, 'I', 'I', '1', 1, 0, NOW()),
       (2, 'TR-0002', 1, 1, 'E', 'E', '1', 0, 0, NOW());

-- Global notification placeholders (NotificationBody lists them; the second one only in exception notifications)
INSERT IGNORE INTO ST_GlobalReplacement (IdGlobalReplacement, Placeholder, Description, Exception)
VALUES (1, '#CompanyName#', 'Company name', 0),
       (2, '#ExceptionNumber#', 'Exception number', 1);
