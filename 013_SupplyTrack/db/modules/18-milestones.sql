-- Module 18 (milestones, tasks, notifications and exceptions): the rights its pages check and the menu's options
-- (GT_OBJECTS, granted to the seeded administrator's group 1), the module's own tables and a few rows of what its
-- pages list. Re-runnable.

-- Pages (Type P, the menu's Role) and the rights inside them (Type R). The ids the pages check: Pag_Comment 1200 (1187
-- hides its search: not granted), Pag_EventManagement 1165, Pag_Milestone 1339 (edit), Pag_AddNotificationsCopy 1263
-- (1264: every user's copies), Pop_WorkSchedule 1358-1362 (by the entity's type); the pages that check none get ids
-- of module 18 (11801-11813).
-- Other rights its pages check that show a button or allow a job: Pop_WorkSchedule 1363; Pop_ViewExceptions 1547,
-- 1548.
INSERT IGNORE INTO GT_OBJECTS (IdObject, IdObjectP, Type, Nombre, Name, Url) VALUES
  (11801, NULL, 'P', 'Causas de excepción', 'Exception causes', '/WEB/Forms/Pag_AddCauses.aspx'),
  (1263, NULL, 'P', 'Copias de notificaciones', 'Notification copies', '/WEB/Forms/Pag_AddNotificationsCopy.aspx'),
  (1264, 1263, 'R', 'Copias de notificaciones de todos los usuarios', 'Every user''s notification copies', NULL),
  (1200, NULL, 'P', 'Comentarios', 'Comments', '/WEB/Forms/Pag_Comment.aspx'),
  (1187, 1200, 'R', 'Comentarios sin búsqueda', 'Comments without search', NULL),
  (1165, NULL, 'P', 'Administración de eventos', 'Event management', '/WEB/Forms/Pag_EventManagement.aspx'),
  (1339, NULL, 'P', 'Hitos', 'Milestones', '/WEB/Forms/Pag_Milestone.aspx'),
  (11802, NULL, 'P', 'Configuración de hitos de la compañía', 'Company milestone configuration', '/WEB/Forms/Pag_MilestoneConfiguration.aspx'),
  (11803, NULL, 'P', 'Configuración de hitos por proveedor o cliente', 'Supplier or customer milestone configuration', '/WEB/Forms/Pag_MilestoneConfiguration.aspx?Custom=1'),
  (11804, NULL, 'P', 'Descripciones de hitos', 'Milestone descriptions', '/WEB/Forms/Pag_MilestoneConfigurationDescription.aspx'),
  (11805, NULL, 'P', 'Layout de configuración de hitos', 'Milestone configuration layout', '/WEB/Forms/Pag_MilestoneConfigurationLayout.aspx'),
  (11806, NULL, 'P', 'Confirmación de hitos', 'Milestone confirmation', '/WEB/Forms/Pag_MilestoneConfirmation.aspx'),
  (11807, NULL, 'P', 'Administración de hitos', 'Milestone management', '/WEB/Forms/Pag_MilestoneManagement.aspx'),
  (11808, NULL, 'P', 'Configuración de notificaciones', 'Notification configuration', '/WEB/Forms/Pag_NotificationConfiguration.aspx'),
  (11809, NULL, 'P', 'Ventana de servicio', 'Service window', '/WEB/Forms/Pag_ServiceWindow.aspx'),
  (11810, NULL, 'P', 'Ventana de sincronización', 'Sync window', '/WEB/Forms/Pag_SyncWindow.aspx'),
  (11811, NULL, 'P', 'Tarea programada', 'Scheduled task', '/WEB/Forms/Pag_TaskEdit.aspx'),
  (11812, NULL, 'P', 'Buscar tareas programadas', 'Search scheduled tasks', '/WEB/Forms/Pag_TaskSearch.aspx'),
  (1358, NULL, 'R', 'Horario de trabajo de ubicaciones', 'Locations'' work schedule', NULL),
  (1359, NULL, 'R', 'Horario de trabajo de proveedores', 'Suppliers'' work schedule', NULL),
  (1360, NULL, 'R', 'Horario de trabajo de maquiladoras', 'Maquiladoras'' work schedule', NULL),
  (1361, NULL, 'R', 'Horario de trabajo de transportistas', 'Carriers'' work schedule', NULL),
  (1362, NULL, 'R', 'Horario de trabajo de agentes aduanales', 'Customs brokers'' work schedule', NULL),
  (1363, NULL, 'R', 'Horario de trabajo de aseguradoras', 'Insurance companies'' work schedule', NULL),
  (1547, NULL, 'R', 'Acciones de excepciones', 'Exception actions', NULL),
  (1548, NULL, 'R', 'Agregar excepciones', 'Add exceptions', NULL);
INSERT IGNORE INTO GT_OBJECTSXGROUPS (IdGroup, IdObject) VALUES
  (1, 11801), (1, 1263), (1, 1264), (1, 1200), (1, 1165), (1, 1339), (1, 11802), (1, 11803), (1, 11804), (1, 11805),
  (1, 11806), (1, 11807), (1, 11808), (1, 11809), (1, 11810), (1, 11811), (1, 11812), (1, 1358), (1, 1359), (1, 1360),
  (1, 1361), (1, 1362),
  (1, 1363), (1, 1547), (1, 1548);

-- The addresses that get a copy of a user's notifications in a company (Pag_AddNotificationsCopy)
CREATE TABLE IF NOT EXISTS ST_NotificationsCopy (
  Login VARCHAR(50) NOT NULL,
  IdCompany INT NOT NULL,
  CopyMail VARCHAR(1000) NOT NULL,
  Active BIT NOT NULL DEFAULT 1,
  PRIMARY KEY (Login, IdCompany)
);
INSERT IGNORE INTO ST_NotificationsCopy (Login, IdCompany, CopyMail, Active) VALUES
  ('jperez', 1, 'jperez.copy@supplytrack.example', 1),
  ('operador', 1, 'supervisor@supplytrack.example', 0);

-- The evaluation criteria of the exception causes, and each cause's description by language (Pag_AddCauses)
CREATE TABLE IF NOT EXISTS ST_CriterioEvaluacion (
  IdCriterioEvaluacion INT PRIMARY KEY,
  Descripcion VARCHAR(200) NOT NULL,
  Description VARCHAR(200) NOT NULL
);
INSERT IGNORE INTO ST_CriterioEvaluacion (IdCriterioEvaluacion, Descripcion, Description) VALUES
  (1, 'Tiempo', 'Time'), (2, 'Calidad', 'Quality');
CREATE TABLE IF NOT EXISTS ST_CausaLng (
  IdCausaLng INT AUTO_INCREMENT PRIMARY KEY,
  IdCausa INT NOT NULL,
  Culture VARCHAR(10) NOT NULL,
  Description VARCHAR(500) NOT NULL,
  UNIQUE KEY (IdCausa, Culture)
);
INSERT IGNORE INTO ST_CausaLng (IdCausa, Culture, Description) VALUES
  (1, 'es-MX', 'Retraso del proveedor'), (1, 'en-US', 'Supplier delay'),
  (2, 'es-MX', 'Documentacion incompleta'), (2, 'en-US', 'Incomplete documents');

-- The disputes of an exception: the review requested with its reason, the reviewer's comment, open while Active
CREATE TABLE IF NOT EXISTS ST_ExceptionDispute (
  IdExceptionDispute INT AUTO_INCREMENT PRIMARY KEY,
  IdException INT NOT NULL,
  IdCompany INT NOT NULL,
  Reason VARCHAR(200) NULL,
  Requester VARCHAR(50) NULL,
  RequestDate DATETIME NULL,
  ReviewComment VARCHAR(200) NULL,
  ReviewedBy VARCHAR(50) NULL,
  ReviewDate DATETIME NULL,
  Approved TINYINT(1) NULL,
  IdFactorActor INT NULL,
  IdFactorEntity INT NULL,
  Active TINYINT(1) NOT NULL DEFAULT 1
);
-- an exception of module 09's max/min request 9002 (under shipment) to dispute
INSERT IGNORE INTO ST_ExceptionTrack (IdException, Compania, DocumentType, IdDocument, IdCausa, Critico, Status, Fecha, Observaciones, Login, CreatedBy) VALUES
  (1801, 1, 'MaxMinEvent', 9002, 9901, 0, 'A', '2026-11-29 12:00:00', 'Llegaron 80 de 100 piezas', 'admin', 'admin');
INSERT IGNORE INTO ST_ExceptionDispute (IdExceptionDispute, IdException, IdCompany, Reason, Requester, RequestDate, Active) VALUES
  (1, 1801, 1, 'El proveedor envió las 100 piezas', 'jperez', '2026-11-30 10:00:00', 1),
  (2, 401, 1, 'Revisión anterior', 'operador', '2026-11-20 09:00:00', 0);
-- a supplier delay on purchase order 9001 (POR) whose open dispute is reviewed in Pop_DisputeException (&DocType=POR&IdDispute=3)
INSERT IGNORE INTO ST_ExceptionTrack (IdException, Compania, DocumentType, IdDocument, IdCausa, Critico, Status, Fecha, Observaciones, Login, CreatedBy) VALUES
  (1802, 1, 'POR', 9001, 1, 1, 'A', '2026-12-01 08:00:00', 'La orden llegó 3 días tarde', 'admin', 'admin');
INSERT IGNORE INTO ST_ExceptionDispute (IdExceptionDispute, IdException, IdCompany, Reason, Requester, RequestDate, Active) VALUES
  (3, 1802, 1, 'El retraso fue de la aduana, no del proveedor', 'jperez', '2026-12-02 09:30:00', 1);
-- Who is told of the disputes (ExceptionDisputeBLL.SendNotification, module ED: a review requested, approved or rejected
-- on Pop_DisputeException): the company's personalized row, the notices' address
INSERT IGNORE INTO GT_ConfiguracionNotificaciones (IdConfiguracion, Modulo, Accion, IdCompany, Actor, Personalizada, IdiomaNotificacion) VALUES
  (1801, 'ED', 'Generar', 1, 'avisos@127.0.0.1', 1, 'es');

-- The company's inbound milestones customised for supplier 9001 (IdMilestoneConfigCustom: the company's milestone),
-- which Pag_MilestoneManagement offers for that supplier's documents, and its outbound one (1803) customised for
-- customer 901, which Pag_MilestoneConfiguration?Custom=1 lists under Salida for that customer
INSERT IGNORE INTO ST_MilestoneConfig (IdMilestoneConfig, IdCompany, IdSupplierCustomer, IdMilestoneConfigCustom, Code, Descripcion,
    Description, IdMilestoneStatus, IdDocumentType, Consecutive, IsBase, Exception, Enabled, Inbound, Active) VALUES
  (1801, 1, 9001, 1, 'ARR', 'Arribo a puerto', 'Port arrival', 1, 1, 1, 1, 0, 1, 1, 1),
  (1802, 1, 9001, 3, 'DLV', 'Entrega final', 'Final delivery', 2, 1, 3, 1, 0, 1, 1, 1),
  (1803, 1, NULL, NULL, 'EMB', 'Embarque al cliente', 'Shipment to customer', 1, 16, 1, 1, 0, 1, 0, 1),
  (1804, 1, 901, 1803, 'EMB', 'Embarque al cliente', 'Shipment to customer', 1, 16, 1, 1, 0, 1, 0, 1);

-- The milestones of documents (by their ST_DocumentReference row and the configuration they fulfil), and the
-- milestones programmed after another one (source -> target, hours after it)
CREATE TABLE IF NOT EXISTS ST_Milestone (
  IdMilestone INT AUTO_INCREMENT PRIMARY KEY,
  IdMilestoneConfig INT NOT NULL,
  IdDocumentReference INT NOT NULL,
  MilestoneCode VARCHAR(50) NULL,
  Description VARCHAR(200) NULL,
  Exception TINYINT(1) NOT NULL DEFAULT 0,
  ExecutionDate DATETIME NULL,
  IdConfirmation INT NULL,
  IdException INT NULL,
  IdSupplierCustomerTarget INT NULL,
  Responsible VARCHAR(50) NULL,
  Manual TINYINT(1) NOT NULL DEFAULT 0,
  PendingSynchronization TINYINT(1) NOT NULL DEFAULT 0,
  Status VARCHAR(20) NULL,
  Notes VARCHAR(500) NULL
);
CREATE TABLE IF NOT EXISTS ST_MilestoneConfigProgram (
  IdMilestoneConfigProgram INT AUTO_INCREMENT PRIMARY KEY,
  IdMilestoneConfigSource INT NOT NULL,
  IdMilestoneConfigTarget INT NOT NULL,
  HoursAfterAmount DECIMAL(10,2) NULL,
  HoursBeforeDeliveryDate DECIMAL(10,2) NULL,
  Active TINYINT(1) NOT NULL DEFAULT 1,
  Description VARCHAR(200) NULL
);
INSERT IGNORE INTO ST_MilestoneConfigProgram (IdMilestoneConfigProgram, IdMilestoneConfigSource, IdMilestoneConfigTarget, HoursAfterAmount, Active, Description) VALUES
  (1, 1, 3, 48, 1, 'Entrega 48 h después del arribo'),
  (2, 1, 2, 24, 0, 'Retraso si no hay arribo en 24 h');
-- A program due before the document's delivery date (MilestoneBLL.GetDeliveryDate): the final delivery 24 h before the
-- date purchase order 9001 is due
INSERT IGNORE INTO ST_MilestoneConfigProgram (IdMilestoneConfigProgram, IdMilestoneConfigSource, IdMilestoneConfigTarget, HoursBeforeDeliveryDate, Active, Description) VALUES
  (3, 1, 3, 24, 1, 'Entrega final 24 h antes de la fecha de entrega');
ALTER TABLE ST_OrdenCompra ADD COLUMN IF NOT EXISTS FechaEntrega DATETIME NULL;
UPDATE ST_OrdenCompra SET FechaEntrega = '2026-12-20 12:00' WHERE IdOrden = 9001 AND FechaEntrega IS NULL;

-- The users responsible of a milestone of the company (IdMilestoneConfig) or of its customisation (IdMilestoneConfigCustom)
CREATE TABLE IF NOT EXISTS ST_MilestoneResponsible (
  IdMilestoneResponsible INT AUTO_INCREMENT PRIMARY KEY,
  IdMilestoneConfig INT NULL,
  IdMilestoneConfigCustom INT NULL,
  Login VARCHAR(50) NOT NULL,
  Active TINYINT(1) NOT NULL DEFAULT 1
);
INSERT IGNORE INTO ST_MilestoneResponsible (IdMilestoneResponsible, IdMilestoneConfig, Login, Active) VALUES
  (1, 1, 'jperez', 1), (2, 3, 'operador', 1);

-- The causes an exception milestone may have (one of them the default), with their cause factor
CREATE TABLE IF NOT EXISTS ST_MilestoneConfigCause (
  IdMilestoneConfigCause INT AUTO_INCREMENT PRIMARY KEY,
  IdMilestoneConfig INT NOT NULL,
  IdCausa INT NOT NULL,
  IdCauseFactor INT NULL,
  DefaultCause TINYINT(1) NOT NULL DEFAULT 0
);
INSERT IGNORE INTO ST_MilestoneConfigCause (IdMilestoneConfigCause, IdMilestoneConfig, IdCausa, IdCauseFactor, DefaultCause) VALUES
  (1, 2, 1, NULL, 1), (2, 2, 2, NULL, 0);

-- The authorised tariff items of the company under rule 8 (FraccionAutorizada: Pag_CatalogoRegla8va of module 20 lists
-- them) with the quantity, dollar value and date at which Pop_NotificacionRegla8va (?IdFraccionAutorizada=N) has the
-- user told; the right 1581 (module 20) opens it
CREATE TABLE IF NOT EXISTS ST_FraccionAutorizada (
  IdFraccionAutorizada INT AUTO_INCREMENT PRIMARY KEY,
  IdCompania INT NOT NULL,
  NumeroAutorizacion VARCHAR(50) NOT NULL,
  IdCountry INT NOT NULL DEFAULT 193,
  IdFraccion INT NOT NULL DEFAULT -1,
  HTSCode VARCHAR(20) NOT NULL,
  Descripcion VARCHAR(500) NULL,
  Cantidad DECIMAL(18,4) NOT NULL DEFAULT 0,
  IdUMC INT NOT NULL DEFAULT -1,
  CUM VARCHAR(20) NULL,
  ValorDolaresFactura DECIMAL(18,4) NOT NULL DEFAULT 0,
  FechaInicio DATETIME NULL,
  FechaFin DATETIME NULL,
  CantidadNotificacion DECIMAL(18,4) NULL,
  ValorDolaresNotificacion DECIMAL(18,4) NULL,
  FechaNotificacion DATETIME NULL,
  Activo TINYINT(1) NOT NULL DEFAULT 1
);
-- two of module 20's 9802 fraction 98020019 (20082), in kilograms (70701) and pieces (70703), as the Rule 8 catalogue stores one
INSERT IGNORE INTO ST_FraccionAutorizada (IdFraccionAutorizada, IdCompania, NumeroAutorizacion, IdFraccion, HTSCode, Descripcion, Cantidad,
    IdUMC, ValorDolaresFactura, FechaInicio, FechaFin, CantidadNotificacion, ValorDolaresNotificacion, FechaNotificacion, Activo) VALUES
  (1801, 1, 'R8-2026-0001', 20082, '98020019', 'PARTES PARA ARNESES AUTOMOTRICES', 50000, 70701, 250000, '2026-01-01', '2026-12-31', 45000, NULL, NULL, 1),
  (1802, 1, 'R8-2026-0002', 20082, '98020019', 'INSUMOS PARA FABRICACIÓN DE PLÁSTICOS', 12000, 70703, 80000, '2026-03-01', '2027-02-28', NULL, 70000, '2027-01-31', 0);

-- The quote lines of a supplier that a part bought from it may use at a premium (Pop_ExcepcionesPremium, opened from
-- PartesProveedor with ?IdSupplier=N&IdParte=N): part 901 from supplier 9101, two lines of its quote 9102, one of them
-- already a premium exception
CREATE TABLE IF NOT EXISTS ST_PremiumExceptionPxS (
  IdPartxSupplier INT NOT NULL,
  IdQuoteDetail INT NOT NULL,
  PRIMARY KEY (IdPartxSupplier, IdQuoteDetail)
);
INSERT IGNORE INTO GT_PartesProveedor (IdParteProveedor, IdParte, IdEntidad, NumeroParteProveedor, Tipo, Activo) VALUES
  (1801, 901, 9101, 'LGB-901', 'P', 1);
INSERT IGNORE INTO ST_ServiceQuoteDetail (IdQuoteDetail, IdQuote, Item, IdService, IdOrigin, IdDestination, Quantity, Cost, Premium, TransitTime) VALUES
  (1801, 9102, 1, 1101, 1501, 1502, 1, 3500, 500, 24),
  (1802, 9102, 2, 1102, 1503, 1502, 1, 1800, 0, 48);
INSERT IGNORE INTO ST_PremiumExceptionPxS (IdPartxSupplier, IdQuoteDetail) VALUES (1801, 1801);

-- A milestone's confirmation asked of the supplier for a document (Pag_MilestoneManagement's "send approvals"): the
-- columns the confirmations carry beside the shared table's three (schema.sql)
ALTER TABLE ST_MilestoneConfirmation ADD COLUMN IF NOT EXISTS GuidMilestoneConfirmation VARCHAR(36) NULL;
ALTER TABLE ST_MilestoneConfirmation ADD COLUMN IF NOT EXISTS Status VARCHAR(20) NOT NULL DEFAULT 'Pending';
ALTER TABLE ST_MilestoneConfirmation ADD COLUMN IF NOT EXISTS IdCause INT NULL;
ALTER TABLE ST_MilestoneConfirmation ADD COLUMN IF NOT EXISTS CreatedDate DATETIME NULL;
ALTER TABLE ST_MilestoneConfirmation ADD COLUMN IF NOT EXISTS Active TINYINT(1) NOT NULL DEFAULT 1;
ALTER TABLE ST_MilestoneConfirmation ADD COLUMN IF NOT EXISTS IdSourceMilestone INT NULL;
ALTER TABLE ST_MilestoneConfirmation ADD COLUMN IF NOT EXISTS LastReminderDate DATETIME NULL;

-- The business events linked to a milestone of the configuration (Pag_MilestoneConfigurationLayout's event rows), active
-- or not: milestone 1 (port arrival) is linked to the pickup request sent
CREATE TABLE IF NOT EXISTS ST_BusinessEventXMilestoneConfig (
  IdBusinessEvent INT NOT NULL,
  IdMilestoneConfig INT NOT NULL,
  Active TINYINT(1) NOT NULL DEFAULT 1,
  PRIMARY KEY (IdBusinessEvent, IdMilestoneConfig)
);
INSERT IGNORE INTO ST_BusinessEventXMilestoneConfig (IdBusinessEvent, IdMilestoneConfig, Active) VALUES (9301, 1, 1), (9302, 1, 0);

-- The work schedule of an entity (Pop_WorkSchedule?idEntity=N; ST_WorkSchedule of schema.sql keeps a location's): the
-- entity whose year it is (NULL: a location's), and the schedule of supplier 9001 (Aceros del Norte) for 2026 with two holidays
INSERT IGNORE INTO ST_WorkSchedule (IdWorkSchedule, IdLocation, IdEntity, WorkScheduleYear, Sunday, Monday, Tuesday, Wednesday, Thursday, Friday, Saturday) VALUES
  (1801, -1, 9001, 2026, 0, 1, 1, 1, 1, 1, 1);
INSERT IGNORE INTO ST_WorkScheduleHoliday (IdWorkSchedule, Date) VALUES (1801, '2026-09-16'), (1801, '2026-12-25');

-- The causatives a max/min event's exception (module 09's MaxMinEvent, document type 223) may have in its dispute
-- (Pop_DisputeException&DocType=MaxMinEvent): the supplier (the default) or the carrier
INSERT IGNORE INTO ST_DynamicActorsXDocumentType (IdDynamicActor, IdDocumentType, IsDefault) VALUES (1, 223, 1), (2, 223, 0);

-- A notification of the company's port arrival (milestone 1) to the traffic notices list (9301), with its Spanish and
-- English content: the layout page offers its template, Pop_Notifications?IdMilestoneConfig=1 shows it
INSERT IGNORE INTO ST_NotificationTemplate (IdNotificationTemplate, TemplateCode, ModifiedDate, Active) VALUES
  (1801, 'ARR_NOTICE', '2026-12-01 09:00:00', 1);
INSERT IGNORE INTO ST_NotificationRecipient (IdNotificationRecipient, IdNotificationTemplate, IdDistributionList, IdMilestoneConfig, SendEmail, SendInbox, SendUpdate, Active) VALUES
  (1801, 1801, 9301, 1, 1, 1, 0, 1);
INSERT IGNORE INTO ST_NotificationContent (IdNotificationContent, IdNotificationTemplate, Culture, Subject, Body, IsDefault, Active, ModifiedDate) VALUES
  (1801, 1801, 'es-MX', 'Arribo a puerto', 'La orden llegó a puerto', 1, 1, '2026-12-01 09:00:00'),
  (1802, 1801, 'en-US', 'Port arrival', 'The order arrived at the port', 0, 1, '2026-12-01 09:00:00');

-- The cost of a quote line by period (Pop_VarianceInTime?IdQuoteDetail=N): quote line 1801 (the premium route above)
-- costs 3500 in the first half of 2026 and 3800 in the second
CREATE TABLE IF NOT EXISTS ST_ServiceQuoteDetailCostVariance (
  IdServiceQuoteDetailCostVariance INT AUTO_INCREMENT PRIMARY KEY,
  IdQuoteDetail INT NOT NULL,
  DateStart DATETIME NOT NULL,
  DateEnd DATETIME NOT NULL,
  Cost DECIMAL(18,4) NOT NULL DEFAULT 0
);
INSERT IGNORE INTO ST_ServiceQuoteDetailCostVariance (IdServiceQuoteDetailCostVariance, IdQuoteDetail, DateStart, DateEnd, Cost) VALUES
  (1801, 1801, '2026-01-01', '2026-06-30', 3500), (1802, 1801, '2026-07-01', '2026-12-31', 3800);

-- An exception's causative (Pop_ViewExceptions' row: the dynamic actor, user and entity it blames; ST_ExceptionTrack of
-- schema.sql keeps the exception)

-- The GUID of an exception (ST_ExceptionTrack of schema.sql) by which the portal's update page opens it
-- (Pop_ExceptionUpdate?GUID=..., the exception's notification): given when an exception milestone raises it
ALTER TABLE ST_ExceptionTrack ADD COLUMN IF NOT EXISTS GUIDMLUpdate VARCHAR(36) NULL;

-- The causes and causatives a purchase invoice line's exception (DocumentType PID) may be given in its dispute
-- (Pop_DisputeException&DocType=PID): missing data, or a wrong tariff item (the causes by the document type of code PID,
-- 53300); the supplier (the default) or the carrier (the causatives by the document type's number, 33)
INSERT IGNORE INTO ST_Causa (IdCausa, IdDocumentType, Nombre, Name, IsDefault, Activo) VALUES
  (1801, 53300, 'Datos de la partida incompletos', 'Line data incomplete', 0, 1),
  (1802, 53300, 'Fracción arancelaria equivocada', 'Wrong tariff item', 0, 1);
INSERT IGNORE INTO ST_DynamicActorsXDocumentType (IdDynamicActor, IdDocumentType, IsDefault) VALUES (1, 33, 1), (2, 33, 0);

-- The causes and causatives a warehouse reception line's exception (DocumentType RecepcionDetalle, 315: the line's
-- exception button of Pag_WMSReception opens Pop_ViewExceptions?DocType=RecepcionDetalle, whose "Nuevo" raises one):
-- missing or damaged merchandise; the supplier (the default) or the carrier
INSERT IGNORE INTO ST_DocumentType (IdDocumentType, Code, Nombre, Name) VALUES
  (315, 'RecepcionDetalle', 'Detalle de recepcion de almacen', 'Warehouse reception line');
INSERT IGNORE INTO ST_Causa (IdCausa, IdDocumentType, Nombre, Name, IsDefault, Activo) VALUES
  (1803, 315, 'Mercancía faltante', 'Missing merchandise', 1, 1),
  (1804, 315, 'Mercancía dañada', 'Damaged merchandise', 0, 1);
INSERT IGNORE INTO ST_DynamicActorsXDocumentType (IdDynamicActor, IdDocumentType, IsDefault) VALUES (1, 315, 1), (2, 315, 0);

-- The service windows announced to the users (Pag_ServiceWindow): from when to when the service stops, and the further
-- addresses told
CREATE TABLE IF NOT EXISTS ST_ServiceWindow (
  IdServiceWindow INT AUTO_INCREMENT PRIMARY KEY,
  IdCompany INT NOT NULL,
  StartDate DATETIME NOT NULL,
  EndDate DATETIME NOT NULL,
  AdditionalEMails VARCHAR(1000) NULL,
  CreatedDate DATETIME NULL
);
INSERT IGNORE INTO ST_ServiceWindow (IdServiceWindow, IdCompany, StartDate, EndDate, AdditionalEMails, CreatedDate) VALUES
  (1801, 1, '2026-11-14 22:00:00', '2026-11-15 02:00:00', NULL, '2026-11-10 09:00:00'),
  (1802, 1, '2026-12-05 23:00:00', '2026-12-06 01:00:00', 'sistemas@supplytrack.example', '2026-12-01 09:00:00');

-- The comments written on a document (Pag_Comment): by whom and when, the document's number, whether the packaging is
-- outdated, and the document it is on
CREATE TABLE IF NOT EXISTS ST_Comment (
  IdComment INT AUTO_INCREMENT PRIMARY KEY,
  Date DATETIME NULL,
  Login VARCHAR(50) NULL,
  CommentText VARCHAR(2000) NULL,
  DocumentNumber VARCHAR(100) NULL,
  OutdatedPackaging TINYINT(1) NOT NULL DEFAULT 0,
  IdOrdenCompra INT NULL, IdFactura INT NULL, IdRelease INT NULL, IdDocumentoTransporte INT NULL, IdPrepedimento INT NULL,
  IdYMSReception INT NULL, IdReception INT NULL, IdWWithdrawal INT NULL, IdCargoRelease INT NULL, IdBLMaster INT NULL
);
INSERT IGNORE INTO ST_Comment (IdComment, Date, Login, CommentText, DocumentNumber, OutdatedPackaging, IdOrdenCompra) VALUES
  (1801, '2026-12-02 10:00:00', 'jperez', 'Orden confirmada por el proveedor', 'OC-9001', 0, 9001),
  (1802, '2026-12-03 16:30:00', 'operador', 'Empaque dañado en la última entrega', 'OC-9001', 1, 9001);

-- MilestoneConfigDAL.DeleteConfigurationBase (Pag_MilestoneConfiguration's delete): a base milestone configuration and its
-- suppliers' customizations deleted when no milestone was made of it; 1 when deleted, 0 when kept
DELIMITER //
CREATE OR REPLACE PROCEDURE ST_DeleteConfigurationBase(IN pIdMilestoneConfig INT)
BEGIN
  IF EXISTS (SELECT 1 FROM ST_Milestone m WHERE m.IdMilestoneConfig = pIdMilestoneConfig
             OR m.IdMilestoneConfig IN (SELECT c.IdMilestoneConfig FROM ST_MilestoneConfig c WHERE c.IdMilestoneConfigCustom = pIdMilestoneConfig)) THEN
    SELECT 0;
  ELSE
    DELETE FROM ST_MilestoneConfig WHERE IdMilestoneConfigCustom = pIdMilestoneConfig;
    DELETE FROM ST_MilestoneConfig WHERE IdMilestoneConfig = pIdMilestoneConfig;
    SELECT 1;
  END IF;
END //
-- MilestoneConfigurationLayout's upload (Pag_MilestoneConfigurationLayout): a row of the layout stores the company's
-- milestone of that code and transaction type (its description in the user's language, place, exception, status and
-- document type by their codes; LAYOUT_ERROR_StatusCode / LAYOUT_ERROR_DocumentCode when a code is not known), or adds it
CREATE OR REPLACE PROCEDURE ST_MilestoneConfigurationLayout(IN pIdCompany INT, IN pIsInbound TINYINT, IN pCulture VARCHAR(10),
  IN pConsecutive INT, IN pCode VARCHAR(50), IN pDescription VARCHAR(200), IN pException TINYINT, IN pStatusCode VARCHAR(50),
  IN pDocumentCode VARCHAR(50))
BEGIN
  DECLARE status INT DEFAULT (SELECT MIN(s.IdMilestoneStatus) FROM ST_MilestoneStatus s WHERE pStatusCode IN (s.StatusCode, s.StatusCodeEn));
  DECLARE documentType INT DEFAULT (SELECT MIN(d.IdDocumentType) FROM ST_DocumentType d WHERE d.Code = pDocumentCode);
  DECLARE msg VARCHAR(128);
  IF status IS NULL AND COALESCE(pStatusCode, '') <> '' THEN
    SET msg = CONCAT('LAYOUT_ERROR_StatusCode|', pStatusCode);
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = msg;
  END IF;
  IF documentType IS NULL AND COALESCE(pDocumentCode, '') <> '' THEN
    SET msg = CONCAT('LAYOUT_ERROR_DocumentCode|', pDocumentCode);
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = msg;
  END IF;
  IF EXISTS (SELECT 1 FROM ST_MilestoneConfig m WHERE m.IdCompany = pIdCompany AND m.Inbound = pIsInbound AND m.Code = pCode AND m.IdSupplierCustomer IS NULL) THEN
    UPDATE ST_MilestoneConfig m
    SET m.Description = CASE WHEN pCulture LIKE 'en%' THEN pDescription ELSE m.Description END,
        m.Descripcion = CASE WHEN pCulture LIKE 'en%' THEN m.Descripcion ELSE pDescription END,
        m.Consecutive = pConsecutive, m.Exception = COALESCE(pException, 0), m.IdMilestoneStatus = status,
        m.IdDocumentType = documentType, m.ModifiedDate = NOW()
    WHERE m.IdCompany = pIdCompany AND m.Inbound = pIsInbound AND m.Code = pCode AND m.IdSupplierCustomer IS NULL;
  ELSE
    INSERT INTO ST_MilestoneConfig (IdCompany, Code, Descripcion, Description, IdMilestoneStatus, IdDocumentType, Consecutive, IsBase,
      Exception, Enabled, Inbound, Active, ModifiedDate)
    VALUES (pIdCompany, pCode, pDescription, pDescription, status, documentType, pConsecutive, 0, COALESCE(pException, 0), 1, pIsInbound, 1, NOW());
  END IF;
END //
DELIMITER ;

-- The notifications are sent in each recipient's language (NotificationTemplateBLL.SendNotification: a message a culture
-- of the template's contents, the rest the default one), and Pop_Notifications lets a template hold several contents and
-- default any of them
INSERT INTO AppSettings ([Key], Value, Description, Type, Category, Active) VALUES
  ('ALLOW_SEVERAL_TEMPLATES_AND_TRANSLATIONS', 'true', 'Notifications sent in each recipient''s language; several templates and translations an event', 'bool', 'Notifications', 1)
ON DUPLICATE KEY UPDATE Value = VALUES(Value), Active = 1;
-- milestone ARR (1801) reminds its pending confirmations every 24 hours (the task TickMilestoneReminders)
UPDATE ST_MilestoneConfig SET ReminderIntervalHours = 24 WHERE IdMilestoneConfig = 1801 AND ReminderIntervalHours IS NULL;
-- WSTransfer's Milestones and Inbox documents (MilestoneBLL, InboxBLL): their types without XSD or XSLT
INSERT IGNORE INTO ST_WebService (IdWebService, WebServiceName, Name, Url, Xsd, Xslt, DisplayName, Active) VALUES
  (1801, 'WSTransfer', 'Milestones', NULL, '', '', 'Hitos', 1), (1802, 'WSTransfer', 'Inbox', NULL, '', '', 'Bandeja de entrada', 1);
