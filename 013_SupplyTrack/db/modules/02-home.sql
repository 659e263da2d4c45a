-- Module 02 (home, dashboards, content and help): the menu's pages and the rights its pages check (GT_OBJECTS, granted
-- to the seeded administrator's group 1), the help entries the Manual web service's stand-in answers with, the
-- transport operations the transport dashboards add up and the inventory the inventory dashboard shows. Re-runnable.
--
-- Rights the pages check: Pag_InventoryDashboard 1166, Pag_Dashboard 1787 (seed.sql; the sign-in only opens the
-- dashboard for a user with a ConfigurationDashboard row, so the administrator still lands on Bienvenida). The pages
-- that check none get ids of module 02 (10201-10210).
INSERT IGNORE INTO GT_OBJECTS (IdObject, IdObjectP, Type, Nombre, Name, Url) VALUES
  (1166, NULL, 'P', 'Tablero de inventario', 'Inventory dashboard', '/WEB/Forms/Pag_InventoryDashboard.aspx'),
  (10201, NULL, 'P', 'Acerca de', 'About', '/Forms/AcercaDe.aspx'),
  (10202, NULL, 'P', 'Análisis de transportistas', 'Carrier analysis', '/WEB/Forms/Pag_CarrierAnalysisDashboard.aspx'),
  (10203, NULL, 'P', 'Desempeño de transportistas', 'Carrier performance', '/WEB/Forms/Pag_CarrierPerformanceDashboard.aspx'),
  (10204, NULL, 'P', 'Editar contenido', 'Edit content', '/WEB/Forms/Pag_EditContent.aspx'),
  (10205, NULL, 'P', 'Administrar contenido', 'Content administration', '/WEB/Forms/Pag_GeneralContentAdmin.aspx'),
  (10206, NULL, 'P', 'Transporte global', 'Global transportation', '/WEB/Forms/Pag_GlobalTransportationDashboard.aspx'),
  (10207, NULL, 'P', 'Videos de ayuda', 'Help videos', '/WEB/Forms/Pag_HelpVideosIndex.aspx'),
  (10208, NULL, 'P', 'Análisis de transporte por ubicación', 'Transport location analysis', '/WEB/Forms/Pag_TransportLocationAnalysisDashboard.aspx'),
  (10209, NULL, 'P', 'Índice del manual de usuario', 'User manual index', '/WEB/Forms/Pag_UserManualIndex.aspx'),
  (10210, NULL, 'P', 'Manuales de usuario', 'User manuals', '/WEB/Forms/Pag_UserManuals.aspx');
INSERT IGNORE INTO GT_OBJECTSXGROUPS (IdGroup, IdObject) VALUES
  (1, 1166), (1, 1787), (1, 10201), (1, 10202), (1, 10203), (1, 10204), (1, 10205), (1, 10206), (1, 10207), (1, 10208),
  (1, 10209), (1, 10210);

-- The help entries (the e-learning Manual service: selectChildEntries / selectManualEntries). A parent entry groups
-- its children; a child shows to the users with the right IdObject (NULL: every user); FilePath is a manual's file,
-- VideoPath a help video.
CREATE TABLE IF NOT EXISTS UserManualEntries (
  IdUserManualEntry INT NOT NULL PRIMARY KEY,
  IdUserManualEntryP INT NULL,
  IdObject INT NULL,
  Culture VARCHAR(10) NOT NULL,
  Version VARCHAR(20) NULL,
  Name VARCHAR(200) NOT NULL,
  FilePath VARCHAR(300) NULL,
  PagePath VARCHAR(300) NULL,
  VideoPath VARCHAR(300) NULL
);
INSERT IGNORE INTO UserManualEntries (IdUserManualEntry, IdUserManualEntryP, IdObject, Culture, Version, Name, FilePath, PagePath, VideoPath) VALUES
  (1, NULL, NULL, 'es-MX', NULL, 'Inicio', NULL, NULL, NULL),
  (2, NULL, NULL, 'es-MX', NULL, 'Contenido', NULL, NULL, NULL),
  (3, 1, 1, 'es-MX', NULL, 'Manual de usuario básico', '/WEB/Forms/Pop_ViewManual.aspx?IdManual=1', '/Formas/Bienvenida.aspx', NULL),
  (4, 2, 10204, 'es-MX', NULL, 'Editar el contenido de la bienvenida', '/WEB/Forms/Pop_ViewManual.aspx?IdManual=1', '/WEB/Forms/Pag_EditContent.aspx', NULL),
  (5, 1, 1, 'es-MX', NULL, 'Video: la página de bienvenida', NULL, '/Formas/Bienvenida.aspx', '/Docs/Videos/Bienvenida.mp4'),
  (6, 2, 10204, 'es-MX', NULL, 'Video: editar un contenido', NULL, '/WEB/Forms/Pag_EditContent.aspx', '/Docs/Videos/EditContent.mp4'),
  (11, NULL, NULL, 'en-US', NULL, 'Start', NULL, NULL, NULL),
  (12, NULL, NULL, 'en-US', NULL, 'Content', NULL, NULL, NULL),
  (13, 11, 1, 'en-US', NULL, 'Basic user manual', '/WEB/Forms/Pop_ViewManual.aspx?IdManual=1', '/Formas/Bienvenida.aspx', NULL),
  (14, 12, 10204, 'en-US', NULL, 'Edit the welcome content', '/WEB/Forms/Pop_ViewManual.aspx?IdManual=1', '/WEB/Forms/Pag_EditContent.aspx', NULL),
  (15, 11, 1, 'en-US', NULL, 'Video: the welcome page', NULL, '/Formas/Bienvenida.aspx', '/Docs/Videos/Bienvenida.mp4'),
  (16, 12, 10204, 'en-US', NULL, 'Video: edit a content', NULL, '/WEB/Forms/Pag_EditContent.aspx', '/Docs/Videos/EditContent.mp4');

-- The address of the Manual service (ApplicationSettings.WSUrlManualsModule): its stand-in in this site, open to the
-- server's own call (WEB/Public). 8080 is scripts/start.sh's default port; another port needs this row set to it.
INSERT INTO AppSettings ([Key], Value, Description, Type, Category, Active) VALUES
  ('WSUrlManualsModule', 'http://127.0.0.1:8080/WEB/Public/Manual/Manual.asmx', 'Manual web service (user manuals and help videos)', 'string', 'WebService', 1)
ON DUPLICATE KEY UPDATE Active = 1;
