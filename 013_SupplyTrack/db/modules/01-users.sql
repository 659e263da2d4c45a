-- Module 01 (users, rights and sign-in): the rights its pages check and the menu's options (GT_OBJECTS, granted to
-- the seeded administrator's group 1), a second group and user without them, the tables of permits, operation data
-- (locks), user signs, FIEL and broadcast messages, the stored procedures of clsAcceso (users, profiles and what they
-- may open) and of the user action report, and a few rows of what the pages list. Re-runnable.
--
-- Second user: company ST001, login "operador", profile 2 (Operaciones), password "operador1"; the sign-in hash field
-- takes 7D58EAD075C637387A83C1D6F3E95975AF4DA8E0 (= PasswordTool.CreatePasswordHash("operador1", "SupplyTrackSalt")).

-- Pages (Type P, the menu's Role) and the rights inside them (Type R, under their page). The ids the pages check:
-- Accesos 682 (1789 change access, 1220 type the login, 1260 login column, 1524 edit, 1525 add, 1526 deactivate
-- users, 1527 delete profiles), CambiarPassword PermissionType.ModificarPassword (22), Pag_Permissions 843,
-- Pag_FIELXUsuario 1765, Pag_UserActionReport 1680 (all entities), Autorizaciones 968-973 (by the account's entity
-- type); the pages that check none get ids of module 01 (10101-10106).
-- Other rights its pages check that show a button or allow a job: Accesos 953, 954, 955, 956, 957, 958.
INSERT IGNORE INTO GT_OBJECTS (IdObject, IdObjectP, Type, Nombre, Name, Url) VALUES
  (682, NULL, 'P', 'Usuarios y perfiles', 'Users and profiles', '/Forms/Accesos.aspx'),
  (1789, 682, 'R', 'Cambiar los accesos de usuarios y perfiles', 'Change the access of users and profiles', NULL),
  (1220, 682, 'R', 'Capturar el login de un usuario nuevo', 'Type the login of a new user', NULL),
  (1260, 682, 'R', 'Ver el login de los usuarios', 'See the users'' login', NULL),
  (1524, 682, 'R', 'Editar usuarios y perfiles', 'Edit users and profiles', NULL),
  (1525, 682, 'R', 'Agregar usuarios y perfiles', 'Add users and profiles', NULL),
  (1526, 682, 'R', 'Desactivar usuarios', 'Deactivate users', NULL),
  (1527, 682, 'R', 'Eliminar perfiles', 'Delete profiles', NULL),
  (22, NULL, 'P', 'Cambiar contraseña', 'Change password', '/Forms/CambiarPassword.aspx'),
  (843, NULL, 'P', 'Permisos', 'Permits', '/WEB/Forms/Pag_Permissions.aspx'),
  (1765, NULL, 'P', 'FIEL por usuario', 'FIEL by user', '/WEB/Forms/Pag_FIELXUsuario.aspx'),
  (10101, NULL, 'P', 'Desbloquear operaciones', 'Unblock operations', '/WEB/Forms/Pag_UnblockOperation.aspx'),
  (10102, NULL, 'P', 'Listas de distribución', 'Distribution lists', '/WEB/Forms/Pag_DistributionList.aspx'),
  (10103, NULL, 'P', 'Reporte de acciones de usuario', 'User action report', '/WEB/Reports/Pag_UserActionReport.aspx'),
  (1680, 10103, 'R', 'Acciones de usuarios de todas las entidades', 'Actions of the users of every entity', NULL),
  (10104, NULL, 'P', 'Configuración del usuario', 'User settings', '/WEB/Forms/Pag_UserSettings.aspx'),
  (10105, NULL, 'P', 'Firma del usuario', 'User sign', '/WEB/Forms/Pag_UserSign.aspx'),
  (10106, NULL, 'P', 'Mensaje a los usuarios', 'Broadcast message', '/WEB/Forms/Pag_BroadcastMessage.aspx'),
  (968, NULL, 'R', 'Autorizaciones de cuentas de compañías', 'Authorizations of company accounts', NULL),
  (969, NULL, 'R', 'Autorizaciones de cuentas de agentes aduanales', 'Authorizations of customs broker accounts', NULL),
  (970, NULL, 'R', 'Autorizaciones de cuentas de clientes', 'Authorizations of customer accounts', NULL),
  (971, NULL, 'R', 'Autorizaciones de cuentas de proveedores', 'Authorizations of supplier accounts', NULL),
  (972, NULL, 'R', 'Autorizaciones de cuentas de transportistas', 'Authorizations of carrier accounts', NULL),
  (973, NULL, 'R', 'Autorizaciones de cuentas de almacenes', 'Authorizations of warehouse accounts', NULL),
  (953, 682, 'R', 'Usuarios de clientes', 'Users of customers', NULL),
  (954, 682, 'R', 'Usuarios de proveedores', 'Users of suppliers', NULL),
  (955, 682, 'R', 'Usuarios de almacenes', 'Users of warehouses', NULL),
  (956, 682, 'R', 'Usuarios de transportistas', 'Users of carriers', NULL),
  (957, 682, 'R', 'Usuarios de agentes aduanales', 'Users of customs brokers', NULL),
  (958, 682, 'R', 'Usuarios de compañías', 'Users of companies', NULL);
INSERT IGNORE INTO GT_OBJECTSXGROUPS (IdGroup, IdObject) VALUES
  (1, 682), (1, 1789), (1, 1220), (1, 1260), (1, 1524), (1, 1525), (1, 1526), (1, 1527), (1, 22), (1, 843), (1, 1765),
  (1, 10101), (1, 10102), (1, 10103), (1, 1680), (1, 10104), (1, 10105), (1, 10106),
  (1, 968), (1, 969), (1, 970), (1, 971), (1, 972), (1, 973),
  (1, 953), (1, 954), (1, 955), (1, 956), (1, 957), (1, 958);

-- Profile 2 "Operaciones" and its user "operador": the welcome page and the password change only (no permits, 843)
INSERT IGNORE INTO GT_GROUPS (IdGroup, Nombre, Descripcion, Name, Description, Code)
VALUES (2, 'Operaciones', 'Usuarios de operaciones', 'Operations', 'Operations users', 'OPER');
-- The profile Accesos gives each user it adds (code SysOper)
INSERT IGNORE INTO GT_GROUPS (IdGroup, Nombre, Descripcion, Name, Description, Code)
VALUES (10101, 'Operador del sistema', 'Usuarios nuevos', 'System operator', 'New users', 'SysOper');
INSERT INTO GT_USERS (Login, UserName, Email, Telefono, IdiomaNotificacion, NumeroEmpleado, PasswordHash, Salt, FechaPassword, Active)
VALUES ('operador', 'Operador de Trafico', 'operador@127.0.0.1', '81 8000 0003', 'es', '0003',
        '7D58EAD075C637387A83C1D6F3E95975AF4DA8E0', 'SupplyTrackSalt', NOW(), 1)
ON DUPLICATE KEY UPDATE PasswordHash = VALUES(PasswordHash), Salt = VALUES(Salt), Active = 1;
INSERT IGNORE INTO GT_USUARIOSXENTIDADES (Login, IdEntidad) VALUES ('operador', 1);
INSERT IGNORE INTO GT_USERSXGROUPS (Login, IdGroup) VALUES ('operador', 2);
INSERT IGNORE INTO GT_OBJECTSXGROUPS (IdGroup, IdObject) VALUES (2, 1), (2, 22);

-- Permits (Pag_Permissions): a permit's code, the entity that grants it and its description
INSERT IGNORE INTO Permisos (IdPermiso, ClavePermiso, ProporcionadPor, Descripcion) VALUES
  (10101, 'SE-PP-0101', 'SE', 'Permiso previo de importación de acero'),
  (10102, 'SENER-IM-02', 'SENER', 'Permiso de importación de hidrocarburos');

-- Distribution lists (Pag_DistributionList): who made them and when
ALTER TABLE ST_DistributionList ADD COLUMN IF NOT EXISTS CreatedBy VARCHAR(50) NULL;
ALTER TABLE ST_DistributionList ADD COLUMN IF NOT EXISTS CreatedDate DATETIME NULL;
INSERT IGNORE INTO ST_DistributionList (IdDistributionList, IdCompany, Name, Description, Type, Active, CreatedBy, CreatedDate) VALUES
  (10101, 1, 'Supervisores', 'Supervisores de operaciones', 'DL', 1, 'admin', NOW()),
  (10102, 1, 'Aduanas', 'Avisos de aduanas', 'DL', 1, 'admin', NOW());
INSERT IGNORE INTO ST_DistributionItem (IdDistributionItem, IdDistributionList, RecipientType, RecipientLogin, RecipientMail, Active) VALUES
  (10101, 10101, 'U', 'admin', NULL, 1),
  (10102, 10101, 'M', NULL, 'aduanas@127.0.0.1', 1);

-- Operation data (Pag_UnblockOperation): the lock of a document's detail (a purchase order's item), by document type
-- (ST_DocumentType's code, POR seeded in seed.sql)
CREATE TABLE IF NOT EXISTS ST_OperationData (
  IdOperationData INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  DocumentType VARCHAR(10) NOT NULL,       -- DocumentGeneralType code (POR purchase order, ...)
  IdDocument INT NULL,
  DocumentNumber VARCHAR(50) NULL,
  IdDetail INT NOT NULL DEFAULT -1,        -- the order item (ST_PartesXOrdenCompra)
  IdParte INT NOT NULL DEFAULT -1,
  Blocked TINYINT(1) NOT NULL DEFAULT 0,
  IdExceptionBlocked INT NULL,
  Remark VARCHAR(500) NULL,
  LoginModified VARCHAR(50) NULL,
  ModifiedDate DATETIME NULL
);
INSERT IGNORE INTO Parte (IdParte, IdCompania, NumeroParteCompania, Tipo, DescParte, Activo) VALUES
  (10101, 1, 'BRK-10101', 'P', 'Soporte de freno', 1),
  (10102, 1, 'BRK-10102', 'P', 'Balata delantera', 1);
INSERT IGNORE INTO ST_PartesXOrdenCompra (IdPartesXOrdenCompra, IdOrden, Item, IdParte, CantidadUMC) VALUES
  (10101, 10101, 1, 10101, 500), (10102, 10101, 2, 10102, 1200);
INSERT IGNORE INTO ST_OperationData (IdOperationData, DocumentType, IdDocument, DocumentNumber, IdDetail, IdParte, Blocked, Remark, LoginModified, ModifiedDate) VALUES
  (10101, 'POR', 10101, 'OC-10101', 10101, 10101, 1, 'Falta certificado de calidad', 'admin', NOW()),
  (10102, 'POR', 10101, 'OC-10101', 10102, 10102, 1, 'Precio por confirmar', 'admin', NOW());

-- User signs (Pag_UserSign), FIEL by user (Pag_FIELXUsuario) and broadcast messages (Pag_BroadcastMessage)
CREATE TABLE IF NOT EXISTS ST_UserSign (
  IdUserSign INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Login VARCHAR(50) NOT NULL,
  IdCompany INT NULL,
  Image LONGBLOB NULL,
  ImageExt VARCHAR(10) NULL,
  Authotized TINYINT(1) NOT NULL DEFAULT 0,
  AuthorizedDate DATETIME NULL,
  ChangeDate DATETIME NULL
);
CREATE TABLE IF NOT EXISTS ST_FIELXUser (
  IdFIELXUser INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  UserLogin VARCHAR(50) NOT NULL,
  IdCompany INT NOT NULL,
  RFC VARCHAR(20) NOT NULL,
  Name VARCHAR(200) NULL,
  KeyFile LONGBLOB NULL,
  KeyFileName VARCHAR(200) NULL,
  CertificateFile LONGBLOB NULL,
  CertificateFileName VARCHAR(200) NULL,
  PasswordFiel VARCHAR(200) NULL,
  PasswordWS VARCHAR(200) NULL,
  Active TINYINT(1) NOT NULL DEFAULT 1
);
CREATE TABLE IF NOT EXISTS ST_MVTipoFigura (
  IdMVTipoFigura INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Clave VARCHAR(10) NOT NULL,
  DescripcionDefault VARCHAR(200) NULL,
  Descripcion VARCHAR(200) NULL,
  Description VARCHAR(200) NULL
);
CREATE TABLE IF NOT EXISTS ST_FIELXUserRFCConsult (
  IdFIELXUserRFCConsult INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdFIELXUser INT NOT NULL,
  RFC VARCHAR(20) NOT NULL,
  Nombre VARCHAR(200) NULL,
  IdMVTipoFigura INT NULL
);
INSERT IGNORE INTO ST_MVTipoFigura (IdMVTipoFigura, Clave, DescripcionDefault, Descripcion, Description) VALUES
  (1, '1', 'Agente aduanal', 'Agente aduanal', 'Customs broker'),
  (2, '2', 'Importador', 'Importador', 'Importer');
-- the admin's e.firmas: 10101 is SupplyTrack Demo's (module 04 gives it ST_FIEL 401's key, certificate and passwords);
-- 10102 carries a 2048-bit test key (PKCS#8, 3DES, password fiel10102) and its self-signed certificate, valid to 2036
INSERT IGNORE INTO ST_FIELXUser (IdFIELXUser, UserLogin, IdCompany, RFC, Name, KeyFileName, CertificateFileName, Active) VALUES
  (10101, 'admin', 1, 'SDE010101AB1', 'Administrador SupplyTrack', 'sde010101ab1.key', 'sde010101ab1.cer', 1);
INSERT IGNORE INTO ST_FIELXUser (IdFIELXUser, UserLogin, IdCompany, RFC, Name, KeyFileName, CertificateFileName, PasswordFiel, PasswordWS, Active, KeyFile, CertificateFile) VALUES
  (10102, 'admin', 1, 'AAA010101AAA', 'Agencia Aduanal Demo', 'aaa010101aaa.key', 'aaa010101aaa.cer', 'fiel10102', 'ws10102', 0,
   0x3082051C304E06092A864886F70D01050D3041302906092A864886F70D01050C301C04084B9F4C09016715C902020800300C06082A864886F70D02090500301406082A864886F70D0307040889CBFA3028F50BBA048204C8D76FEA86C4C6E1654D8070E6F9C0D380F3074DC5080903BA003D58056CF0087390C85E6DE6BD3F516AA5433D37ECC358474D004BD3A52BC5CDAEDFA2AD6CF0208B6629A56A78746FFDD69933E914625EB92302C7AC85C76CCE2A272B0EF4E0997BA2F9B2BD7C7CAEE8DC073755BAD76235A78F9F9C8B396B22ED083551ED430B6273462F053117B7435D4C01065C2B5D05C41A8BBB9A1FCF7E6EA7848DD590F19C460293D976E499529C68217ACCC975B38FE5707C0F0B5706F98651951E57F0C4A3C3EE2D29CB7B863346F7118981CC09E38E462A1B71E8317EBAC7AF6258662B2E7CC2A91C103128C628C63E19034EE59A5EBF4D714E2856B37D668A9F38EE81AFF32F5F80D014E3C457A99945C2D8B57ECC5355A66DD0D924F8F884B64C155FA9E69772E12E44AE240A7E4844BE785772F227843B32620100E208557BEF0F96D848021FAF94D46F5524DF8C815111215C611B9AFD77A16CA6E18A924DA8AE7F9C27C579390AC3FAAEDD23540EE4E72421021757260C3E35867053DBB8E245E55D076B08CC2DD2627C670958F99DC82F1EA3C578E1F3B2E8AE0349EA5118E51A271F009DE1271D9081AEDD4C91437BD60DAF9F7C1C407F9B4635320577AC2C51E400597FFFCBDC494BBB31D5FDC2DDC63A5F09F64F3272285C0036466F6D38BF2C5B40A141EB1021F9587774B35B2CAE32722BD459A6DF02DA23BFBCABA4E1FC8C34246C5CDCAB69E149CB904FC6B64F15CDC4B2B0A66912E98AE7A2F4D2B37D7D73C9E9B66C685F29360266D377289DA5B2555254A619E1B7A4557ACA1A01A812FCED19039643167F5558400205A651AB0B3DCF2E46B891866EF22B3E5D41761E253CB8A6DAB55206CD06699345309A49878380CB1367EDF81A410AA164A3DE3F5A57E64A71ABBAE39B9AAC5A7ECF772003360836150DF6C9094B426E65CEC10DEDEDCAB4471B727A126A7C7E11FB305B4633A718AE6640EEE2762E47ACF6DC2D5FF2057F75B3F556EC5D77235563CA3D2D181FECF63C1D3BA604201AA91121B107EDAAF817EDF4D5015287FE8E8FFF68E601DF0AD1116156B5719BB88F892253157A80AF072AFA0B33CE9BEE06BC258112F5628054AC90346D483A469327E1A3B29DFC564016896547BFCC04BA9FBDE9A19FB69667FE05339F1908523B3FFEAE62F1CA6B0A3802ACAE15AF9CE53577C49819F472FEAD7722E9E85004E266A1BEC5B96524EE1DA6C32C7337E5EB147FC7219C082721BEB580C496CA87939D768BBCB65969616346BE215279B0A6A4BC027B7AA2F9D83B73CF0DAD0C8CEC59ECC50F6EDE9D71DAB1B2442507EC10E527C2534797573FF293233A1280C3741BFD1D50817225FB2906769FD992FFA1C5C6349EE825DA2DE88C4C33602A938167789E622FDB10F0E9577CE2EDB82EF481EDF34639E2AE1D87CB9EECF5EC8D2F99F4EE0002948F56A4FC8E3658627CB7EB931F87EE419CA902ED44EA71F9F8CAC3AD2CA2DA93AD55E264B0BBCF019E533E725EF94775402F0BE614AB42246D8F2C1D96461E92C4CD9F4371C519639E0020B4436B911E0C59B4E8DF20D5F785A8758C482AA3B1ECA327B1E72E46AC8097A6CBC8DC5202556393B549ACA96F3E2C01F4DCB54CA970DC47ACC4EC2303A807CE963455CBE1ED34B1DBFB2CA2C7969C0D1CAB84F4C8A3A15622C7B93928C40D5FBAB7FD01CAFFB9F44AE38BBDCAA052989ACFCB918D7F1F97,
   0x3082034D30820235A00302010202143330303031303030303030353030303130313032300D06092A864886F70D01010B05003036311D301B06035504030C144147454E43494120414455414E414C2044454D4F31153013060355042D0C0C414141303130313031414141301E170D3236313231363232303134355A170D3336313230383232303134355A3036311D301B06035504030C144147454E43494120414455414E414C2044454D4F31153013060355042D0C0C41414130313031303141414130820122300D06092A864886F70D01010105000382010F003082010A0282010100B9655E2AC7E871473C1F04CD7636C919E39D58E1C35E83248BBECF7D424171D007733F21A2E6530DD6BCC559A05BA952E25FDB9F42D9A0FF5D9FF80E5746E0391AFDBAD214A3B1772835159CF00FEA1794A5C20B90CD1D48F9A8A3D8DDD950E953B14679EC381B09F75EBE1C2A1737D40118BBDF0437D2C13962B5E260A1ACC72ADD185F4430B62A42CF584D8CE17DD62F49D382DC9CAE347691EB2F3C547ABA91416A635FB00E034A402D13B5FA136B4D6085A086F46C8FDB9AE9EB9E20393722C4B54B26CF58A5201BD1B481907BC7CAD8196D3A32B4E8083A22564829E64400E1429A4EB17BE0F261DF5B3A09F678A942C2978AADA1DD2AC864C36AE9DEDB0203010001A3533051301D0603551D0E041604148EF3CC7981E94DAADDEEBC0EA3D2C3C3A8ACCD08301F0603551D230418301680148EF3CC7981E94DAADDEEBC0EA3D2C3C3A8ACCD08300F0603551D130101FF040530030101FF300D06092A864886F70D01010B05000382010100562D37B57D17FDB60D7EE2153E61692FBE101EE559209E7BF4D7C29EC0C670FB45C4743B7DECB1E809C909D32377F413568F0E82AD6719FC2BA25D76448B99C9E03559891F24B6E4390815975C13DF71118041C5C4FC9861875F407A98B177DB608C86DD5A89A277F833429E4A2E8DEA6571164D9E8CB4FB2B5BCEB1DC1DF3F21E35BF8446B1126EFBA670A9A05EFC128931C3897D9EBF012C413BDE99DC79960CF8AC8B262188FADA66B03882B8590A965D0C7DBD344D6B37AC40B1DAA4A5C7E068F95554A2C08B5001E8DC2C2EFF7534B632D0C9CA581857F9F3A483E0123B252E4E314C22CBFFD543E178BB770F9FDA579653F882AE422D2581C43B74FFA1);
CREATE TABLE IF NOT EXISTS ST_BroadcastMessage (
  IdBroadcastMessage INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  BroadcastDate DATETIME NOT NULL,
  BroadcastMessage TEXT NULL,
  IdCompany INT NULL
);

-- The user action report: what the seeded user did (LogAction), the pages and actions it names
INSERT IGNORE INTO WebForms (IdWebForm, WebFormName) VALUES
  (10101, 'Pag_Permissions.aspx'), (10102, 'Pag_DistributionList.aspx'), (10103, 'CambiarPassword.aspx'),
  (10104, 'Pag_UnblockOperation.aspx');
INSERT IGNORE INTO Actions (IdAction, ActionDescription) VALUES (0, 'Apply'), (1, 'Delete');
INSERT IGNORE INTO LogAction (IdLogAction, Login, Id_action, Action_date, Ip, Id_form, Description, IdDocument) VALUES
  (10101, 'admin', 2, NOW() - INTERVAL 1 DAY, '127.0.0.1', 10102, ' DistributionList, Name=Supervisores', 10101),
  (10102, 'admin', 3, NOW() - INTERVAL 1 DAY, '127.0.0.1', 10104, ' OperationDataClass, Blocked=True', 10101);

-- The observations of a prepedimento not authorized (ObservacionesNoAutorizado, opened from Prepedimento): each
-- observation on a field (Campo) and the justifications that answer it (IdAuditoriaPadre)
CREATE TABLE IF NOT EXISTS GT_AuditoriaPrepedimento (
  IdAuditoria INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdAuditoriaPadre INT NULL,
  IdPrepedimento INT NOT NULL,
  Campo VARCHAR(100) NOT NULL,
  Observaciones VARCHAR(2000) NULL,
  Login VARCHAR(50) NULL,
  Fecha DATETIME NOT NULL,
  Estatus CHAR(1) NULL           -- R rejected (observation), J justified
);
INSERT IGNORE INTO GT_AuditoriaPrepedimento (IdAuditoria, IdAuditoriaPadre, IdPrepedimento, Campo, Observaciones, Login, Fecha, Estatus) VALUES
  (10101, NULL, 901, 'FechaPago', 'La fecha de pago no coincide con el banco', 'admin', NOW() - INTERVAL 2 DAY, 'R'),
  (10102, NULL, 901, 'IdClavePedimento', 'Revisar la clave de pedimento', 'admin', NOW() - INTERVAL 2 DAY, 'R');

DELIMITER //

-- clsAcceso.ConsultaObjetos: the objects (pages P and rights R) with their name in the culture
CREATE OR REPLACE PROCEDURE gt_sp_Select_Objects(IN idObject INT, IN culture VARCHAR(10))
BEGIN
  SELECT o.IdObject, o.IdObjectP, o.Type, CASE WHEN culture LIKE 'es%' THEN o.Nombre ELSE o.Name END AS ObjectDescription,
         o.Nombre, o.Name, o.Url
  FROM GT_OBJECTS o
  WHERE idObject IS NULL OR o.IdObject = idObject
  ORDER BY o.IdObject;
END //

-- clsAcceso.ConsultarObjetosXPadre: the rights under a page
CREATE OR REPLACE PROCEDURE GT_ConsultarObjetosXPadre(IN IdObjectP INT, IN culture VARCHAR(10))
BEGIN
  SELECT o.IdObject, o.IdObjectP, o.Type, CASE WHEN culture LIKE 'es%' THEN o.Nombre ELSE o.Name END AS ObjectDescription
  FROM GT_OBJECTS o WHERE o.IdObjectP = IdObjectP ORDER BY o.IdObject;
END //

-- clsAcceso.ConsultaGrupos: the profiles, in the grid's columns (mId the group; Login/UserName its Spanish name and
-- description, Name/Description the English ones); the filters typed in the grid's footer narrow them; in the order of
-- the name in the user's language (culture)
CREATE OR REPLACE PROCEDURE gt_sp_Select_Groups(IN idGroup INT, IN nombre VARCHAR(50), IN descripcion VARCHAR(200),
  IN name VARCHAR(50), IN description VARCHAR(200), IN culture VARCHAR(10), IN Code VARCHAR(20))
BEGIN
  SELECT g.IdGroup AS mId, g.Nombre AS Login, NULL AS Email, g.Descripcion AS UserName, g.Name, g.Description, g.Code,
         NULL AS Telefono, NULL AS IdiomaNotificacion, NULL AS NumeroEmpleado, g.Nombre, g.Descripcion,
         CASE WHEN g.IdGroup = 1 THEN 'True' ELSE 'False' END AS NoBorrable, 1 AS Active
  FROM GT_GROUPS g
  WHERE (idGroup IS NULL OR g.IdGroup = idGroup)
    AND (nombre IS NULL OR g.Nombre LIKE CONCAT('%', nombre, '%'))
    AND (descripcion IS NULL OR g.Descripcion LIKE CONCAT('%', descripcion, '%'))
    AND (name IS NULL OR g.Name LIKE CONCAT('%', name, '%'))
    AND (description IS NULL OR g.Description LIKE CONCAT('%', description, '%'))
    AND (Code IS NULL OR g.Code LIKE CONCAT('%', Code, '%'))
  ORDER BY CASE WHEN culture LIKE 'en%' THEN COALESCE(g.Name, g.Nombre) ELSE g.Nombre END;
END //

-- clsAcceso.ConsultaUsuarios: the users (all, or those of an entity / a location), active ones only when Active is
-- true, in the grid's columns (mId the login); the footer's filters narrow them
CREATE OR REPLACE PROCEDURE gt_sp_Select_Users(IN login VARCHAR(50), IN IdEntidad INT, IN IdUbicacion INT, IN Active TINYINT,
  IN nombre VARCHAR(100), IN descripcion VARCHAR(100), IN email VARCHAR(100), IN telefono VARCHAR(30), IN IdiomaNotificacion VARCHAR(5))
BEGIN
  SELECT u.Login AS mId, u.Login, u.Email, u.UserName, u.Login AS Name, u.UserName AS Description, NULL AS Code,
         u.Telefono, u.IdiomaNotificacion, u.NumeroEmpleado, u.Login AS Nombre, u.UserName AS Descripcion, 0 AS NoBorrable,
         CASE WHEN u.Active = 1 THEN 'True' ELSE 'False' END AS Active
  FROM GT_USERS u
  WHERE (login IS NULL OR u.Login = login)
    AND (Active IS NULL OR Active = 0 OR u.Active = 1)
    AND (IdEntidad IS NULL OR EXISTS (SELECT 1 FROM GT_USUARIOSXENTIDADES ue WHERE ue.Login = u.Login AND ue.IdEntidad = IdEntidad))
    AND (IdUbicacion IS NULL OR EXISTS (SELECT 1 FROM GT_UbicacionesXUsuario x WHERE x.Login = u.Login AND x.IdUbicacion = IdUbicacion AND x.Activo = 1))
    AND (nombre IS NULL OR u.Login LIKE CONCAT('%', nombre, '%'))
    AND (descripcion IS NULL OR u.UserName LIKE CONCAT('%', descripcion, '%'))
    AND (email IS NULL OR u.Email LIKE CONCAT('%', email, '%'))
    AND (telefono IS NULL OR u.Telefono LIKE CONCAT('%', telefono, '%'))
    AND (IdiomaNotificacion IS NULL OR u.IdiomaNotificacion = IdiomaNotificacion)
  ORDER BY u.Login;
END //

-- clsAcceso.ConsultaUsuariosXGrupo: the profiles of a user (GroupName, IdGroup) or the users of a profile (UserName, Login),
-- narrowed by the users' login, name, e-mail, phone and notice language as gt_sp_Select_Users does, and to the users of
-- the company (idCompania: those of its entities)
CREATE OR REPLACE PROCEDURE gt_sp_Select_UsersXGroups(IN login VARCHAR(50), IN idGroup INT, IN Active TINYINT, IN culture VARCHAR(10),
  IN nombre VARCHAR(100), IN descripcion VARCHAR(100), IN email VARCHAR(100), IN telefono VARCHAR(30),
  IN IdiomaNotificacion VARCHAR(5), IN idCompania INT)
BEGIN
  SELECT g.IdGroup, CASE WHEN culture LIKE 'en%' THEN g.Name ELSE g.Nombre END AS GroupName, u.Login, u.UserName
  FROM GT_USERSXGROUPS ug
    JOIN GT_GROUPS g ON g.IdGroup = ug.IdGroup
    JOIN GT_USERS u ON u.Login = ug.Login
  WHERE (login IS NULL OR ug.Login = login) AND (idGroup IS NULL OR ug.IdGroup = idGroup)
    AND (Active IS NULL OR Active = 0 OR u.Active = 1)
    AND (nombre IS NULL OR u.Login LIKE CONCAT('%', nombre, '%'))
    AND (descripcion IS NULL OR u.UserName LIKE CONCAT('%', descripcion, '%'))
    AND (email IS NULL OR u.Email LIKE CONCAT('%', email, '%'))
    AND (telefono IS NULL OR u.Telefono LIKE CONCAT('%', telefono, '%'))
    AND (IdiomaNotificacion IS NULL OR u.IdiomaNotificacion = IdiomaNotificacion)
    AND (idCompania IS NULL OR EXISTS (SELECT 1 FROM GT_USUARIOSXENTIDADES ue JOIN GT_ENTIDADES e ON e.IdEntidad = ue.IdEntidad
         WHERE ue.Login = u.Login AND idCompania IN (e.IdEntidad, e.IdEntidadP)))
  ORDER BY g.IdGroup, u.Login;
END //

-- clsAcceso.ConsultaObjetosXGrupo / ConsultaObjetosXUsuario: the objects a profile / a user has (Type 'C': the pages
-- and rights with no parent granted; 'B' with IdObjectP: the rights under that page)
CREATE OR REPLACE PROCEDURE gt_sp_Select_ObjectsXGroups(IN idObject INT, IN idGroup INT, IN Type CHAR(1), IN IdObjectP INT, IN culture VARCHAR(10))
BEGIN
  SELECT o.IdObject, o.IdObjectP, o.Type, CASE WHEN culture LIKE 'es%' THEN o.Nombre ELSE o.Name END AS ObjectDescription
  FROM GT_OBJECTSXGROUPS og JOIN GT_OBJECTS o ON o.IdObject = og.IdObject
  WHERE og.IdGroup = idGroup AND (idObject IS NULL OR o.IdObject = idObject)
    AND ((IdObjectP IS NULL AND (o.IdObjectP IS NULL OR NOT EXISTS (SELECT 1 FROM GT_OBJECTSXGROUPS pg
           WHERE pg.IdGroup = idGroup AND pg.IdObject = o.IdObjectP))) OR o.IdObjectP = IdObjectP)
  ORDER BY o.IdObject;
END //
CREATE OR REPLACE PROCEDURE gt_sp_Select_ObjectsXUsers(IN login VARCHAR(50), IN idObject INT, IN Type CHAR(1), IN IdObjectP INT, IN culture VARCHAR(10))
BEGIN
  SELECT o.IdObject, o.IdObjectP, o.Type, CASE WHEN culture LIKE 'es%' THEN o.Nombre ELSE o.Name END AS ObjectDescription
  FROM GT_OBJECTSXUSERS ou JOIN GT_OBJECTS o ON o.IdObject = ou.IdObject
  WHERE ou.Login = login AND (idObject IS NULL OR o.IdObject = idObject)
    AND ((IdObjectP IS NULL AND (o.IdObjectP IS NULL OR NOT EXISTS (SELECT 1 FROM GT_OBJECTSXUSERS pu
           WHERE pu.Login = login AND pu.IdObject = o.IdObjectP))) OR o.IdObjectP = IdObjectP)
  ORDER BY o.IdObject;
END //

-- clsAcceso: grant and take back objects and profiles
CREATE OR REPLACE PROCEDURE gt_sp_Insert_ObjectsXGroups(IN idGroup INT, IN idObject INT)
BEGIN
  INSERT IGNORE INTO GT_OBJECTSXGROUPS (IdGroup, IdObject) VALUES (idGroup, idObject);
END //
CREATE OR REPLACE PROCEDURE gt_sp_Delete_ObjectsXGroups(IN idGroup INT, IN idObject INT)
BEGIN
  DELETE FROM GT_OBJECTSXGROUPS WHERE GT_OBJECTSXGROUPS.IdGroup = idGroup AND GT_OBJECTSXGROUPS.IdObject = idObject;
END //
CREATE OR REPLACE PROCEDURE gt_sp_Insert_ObjectsXUsers(IN login VARCHAR(50), IN idObject INT)
BEGIN
  INSERT IGNORE INTO GT_OBJECTSXUSERS (Login, IdObject) VALUES (login, idObject);
END //
CREATE OR REPLACE PROCEDURE gt_sp_Delete_ObjectsXUsers(IN login VARCHAR(50), IN idObject INT)
BEGIN
  DELETE FROM GT_OBJECTSXUSERS WHERE GT_OBJECTSXUSERS.Login = login AND GT_OBJECTSXUSERS.IdObject = idObject;
END //
CREATE OR REPLACE PROCEDURE gt_sp_Insert_UsersXGroups(IN login VARCHAR(50), IN idGroup INT)
BEGIN
  INSERT IGNORE INTO GT_USERSXGROUPS (Login, IdGroup) VALUES (login, idGroup);
END //
CREATE OR REPLACE PROCEDURE gt_sp_Delete_UsersXGroups(IN login VARCHAR(50), IN idGroup INT)
BEGIN
  DELETE FROM GT_USERSXGROUPS WHERE GT_USERSXGROUPS.Login = login AND GT_USERSXGROUPS.IdGroup = idGroup;
END //
-- clsAcceso.AplicaGrupos (Accesos' profiles): a profile added (no idGroup) or changed; its id
CREATE OR REPLACE PROCEDURE gt_sp_Apply_Groups(IN idGroup INT, IN groupName VARCHAR(50), IN groupDescription VARCHAR(200),
  IN groupNameEn VARCHAR(50), IN groupDescriptionEn VARCHAR(200), IN Code VARCHAR(20))
BEGIN
  IF idGroup IS NULL THEN
    INSERT INTO GT_GROUPS (Nombre, Descripcion, Name, Description, Code) VALUES (groupName, groupDescription, groupNameEn, groupDescriptionEn, Code);
    SELECT LAST_INSERT_ID();
  ELSE
    UPDATE GT_GROUPS g SET g.Nombre = groupName, g.Descripcion = groupDescription, g.Name = groupNameEn,
      g.Description = groupDescriptionEn, g.Code = Code WHERE g.IdGroup = idGroup;
    SELECT idGroup;
  END IF;
END //
-- clsAcceso.EliminarGrupos (Accesos): a profile, its users and its rights removed
CREATE OR REPLACE PROCEDURE GT_EliminarGrupos(IN IdGroup INT)
BEGIN
  DELETE FROM GT_USERSXGROUPS WHERE GT_USERSXGROUPS.IdGroup = IdGroup;
  DELETE FROM GT_OBJECTSXGROUPS WHERE GT_OBJECTSXGROUPS.IdGroup = IdGroup;
  DELETE FROM GT_GROUPS WHERE GT_GROUPS.IdGroup = IdGroup;
END //
-- a user added (action I) or changed: clsAcceso.GenerarPasswordAleatorio (Accesos' new user) gives the new password's
-- hash and salt only; InvoiceDelivery.asmx and the order and invoice files add the seller of an unknown e-mail
CREATE OR REPLACE PROCEDURE GT_sp_Apply_Users(IN action CHAR(1), IN login VARCHAR(50), IN username VARCHAR(100),
  IN passwordHash VARCHAR(200), IN salt VARCHAR(20), IN Email VARCHAR(100), IN idiomaNotificacion VARCHAR(5), IN active TINYINT)
BEGIN
  IF action = 'I' THEN
    INSERT INTO GT_USERS (Login, UserName, Email, IdiomaNotificacion, PasswordHash, Salt, FechaPassword, Active)
    VALUES (login, COALESCE(username, login), Email, idiomaNotificacion, passwordHash, salt, NOW(), COALESCE(active, 1));
  ELSE
    UPDATE GT_USERS u SET u.UserName = COALESCE(username, u.UserName), u.Email = COALESCE(Email, u.Email),
      u.IdiomaNotificacion = COALESCE(idiomaNotificacion, u.IdiomaNotificacion), u.PasswordHash = COALESCE(passwordHash, u.PasswordHash),
      u.Salt = CASE WHEN passwordHash IS NULL THEN u.Salt ELSE salt END,
      u.FechaPassword = CASE WHEN passwordHash IS NULL THEN u.FechaPassword ELSE NOW() END, u.Active = COALESCE(active, u.Active)
    WHERE u.Login = login;
  END IF;
END //
-- the users of a location (Accesos?IdUbicacion=: clsAcceso.InsertarUbicacionXUsuario links one, DesligarUsuarioUbicacion
-- unlinks it: Activo 0)
CREATE TABLE IF NOT EXISTS GT_UbicacionesXUsuario (
  IdUbicacion INT NOT NULL,
  Login VARCHAR(50) NOT NULL,
  Activo TINYINT(1) NOT NULL DEFAULT 1,
  PRIMARY KEY (IdUbicacion, Login)
) //
CREATE OR REPLACE PROCEDURE GT_InsertarUbicacionXUsuario(IN IdUbicacion INT, IN Login VARCHAR(50))
BEGIN
  INSERT INTO GT_UbicacionesXUsuario (IdUbicacion, Login) VALUES (IdUbicacion, Login) ON DUPLICATE KEY UPDATE Activo = 1;
END //
CREATE OR REPLACE PROCEDURE GT_DesligarUsuarioUbicacion(IN IdUbicacion INT, IN Login VARCHAR(50))
BEGIN
  UPDATE GT_UbicacionesXUsuario x SET x.Activo = 0 WHERE x.IdUbicacion = IdUbicacion AND x.Login = Login;
END //
-- clsAcceso.DesbloqueaUsuario (Pag_CustomSettings' unlock): the user's signed-in sessions (every user's when none is
-- given) removed, so the user may sign in again
CREATE OR REPLACE PROCEDURE GT_DesbloqueaUsuarioDeLogueo(IN Login VARCHAR(50))
BEGIN
  DELETE FROM GT_USUARIOSLOGUEADOS WHERE Login IS NULL OR GT_USUARIOSLOGUEADOS.Login = Login;
END //

-- clsNotificaciones.ConsultarConfiguracionNotificaciones (CambiarPassword, Accesos): the notifications configured for
-- a module and action of a company (the seed rows: 25-settings.sql)
CREATE TABLE IF NOT EXISTS GT_ConfiguracionNotificaciones (
  IdConfiguracion INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Modulo VARCHAR(10) NOT NULL,
  Accion VARCHAR(50) NOT NULL,
  IdCompany INT NOT NULL,
  Actor VARCHAR(100) NULL,
  Personalizada TINYINT(1) NOT NULL DEFAULT 0,
  IdiomaNotificacion VARCHAR(5) NULL
) //
CREATE OR REPLACE PROCEDURE GT_ConsultarConfiguracionNotificaciones(IN modulo VARCHAR(10), IN accion VARCHAR(50), IN idCompany INT)
BEGIN
  SELECT c.Actor, CASE WHEN c.Personalizada = 1 THEN 'True' ELSE 'False' END AS Personalizada, c.IdiomaNotificacion
  FROM GT_ConfiguracionNotificaciones c
  WHERE c.Modulo = modulo AND c.Accion = accion AND c.IdCompany = idCompany;
END //

-- Pag_UserActionReport (LogActionBLL.GetUserActionReport): the logged actions of the users, by e-mail, action, dates
-- (yyyyMMdd), document, entity of the user and page; -1 (the filters' "(---)") is no filter
CREATE OR REPLACE PROCEDURE ST_GetUserActionReport(IN EMail VARCHAR(100), IN IdAction INT, IN ActionDateInicio VARCHAR(8),
  IN ActionDateFinal VARCHAR(8), IN Document VARCHAR(50), IN idEntidad INT, IN IdForm INT)
BEGIN
  SELECT COALESCE(u.Email, la.Login) AS EMail, la.Login, COALESCE(a.ActionDescription, CAST(la.Id_action AS CHAR)) AS Action,
         la.Action_date AS ActionDate, la.Ip AS UserIP, wf.WebFormName AS FormName, la.IdDocument AS Document, la.Description
  FROM LogAction la
    LEFT JOIN GT_USERS u ON u.Login = la.Login
    LEFT JOIN Actions a ON a.IdAction = la.Id_action
    LEFT JOIN WebForms wf ON wf.IdWebForm = la.Id_form
  WHERE (EMail IS NULL OR u.Email LIKE CONCAT('%', EMail, '%') OR la.Login = EMail)
    AND (IdAction IS NULL OR IdAction = -1 OR la.Id_action = IdAction)
    AND (ActionDateInicio IS NULL OR la.Action_date >= STR_TO_DATE(ActionDateInicio, '%Y%m%d'))
    AND (ActionDateFinal IS NULL OR la.Action_date < STR_TO_DATE(ActionDateFinal, '%Y%m%d') + INTERVAL 1 DAY)
    AND (Document IS NULL OR CAST(la.IdDocument AS CHAR) = Document)
    AND (IdForm IS NULL OR IdForm = -1 OR la.Id_form = IdForm)
    AND (idEntidad IS NULL OR EXISTS (SELECT 1 FROM GT_USUARIOSXENTIDADES ue WHERE ue.Login = la.Login AND ue.IdEntidad = idEntidad))
  ORDER BY la.Action_date DESC, la.IdLogAction DESC;
END //

-- ObservacionesNoAutorizado (clsPrepedimento.ConsultarAuditoriaPrepedimento): a prepedimento's observations, each
-- followed by its justifications (padres: the pedimento's fields to reject, each with its observation, if any, and an
-- empty IdAuditoria for a new one)
CREATE OR REPLACE PROCEDURE GT_ConsultarAuditoriaPrepedimento(IN idPrepedimento INT, IN culture VARCHAR(10), IN padres TINYINT)
BEGIN
  IF padres = 1 THEN
    SELECT a.IdAuditoria, NULL AS IdAuditoriaPadre, f.Campo, IF(culture LIKE 'en%', f.Name, f.Nombre) AS NombreCampo, a.Fecha,
           a.Login AS Usuario, a.Observaciones, a.Estatus
    FROM (SELECT 1 AS Orden, 'NumeroPedimento' AS Campo, 'Número de pedimento' AS Nombre, 'Pedimento number' AS Name
          UNION ALL SELECT 2, 'TipoOperacion', 'Tipo de operación', 'Operation type'
          UNION ALL SELECT 3, 'IdClavePedimento', 'Clave de pedimento', 'Pedimento key'
          UNION ALL SELECT 4, 'IdRegimen', 'Régimen', 'Regime'
          UNION ALL SELECT 5, 'IdAduanaDespacho', 'Aduana de despacho', 'Customs office'
          UNION ALL SELECT 6, 'IdPatente', 'Patente', 'Patent'
          UNION ALL SELECT 7, 'FechaEntrada', 'Fecha de entrada', 'Entry date'
          UNION ALL SELECT 8, 'FechaPago', 'Fecha de pago', 'Payment date'
          UNION ALL SELECT 9, 'TipoCambio', 'Tipo de cambio', 'Exchange rate'
          UNION ALL SELECT 10, 'PesoBruto', 'Peso bruto', 'Gross weight'
          UNION ALL SELECT 11, 'Bultos', 'Bultos', 'Packages'
          UNION ALL SELECT 12, 'ValorComercial', 'Valor comercial', 'Commercial value'
          UNION ALL SELECT 13, 'ValorAduana', 'Valor en aduana', 'Customs value') f
      LEFT JOIN GT_AuditoriaPrepedimento a ON a.IdPrepedimento = idPrepedimento AND a.IdAuditoriaPadre IS NULL AND a.Campo = f.Campo
    ORDER BY f.Orden, a.IdAuditoria;
  ELSE
    SELECT a.IdAuditoria, a.IdAuditoriaPadre, a.Campo, a.Campo AS NombreCampo, a.Fecha, a.Login AS Usuario, a.Observaciones, a.Estatus
    FROM GT_AuditoriaPrepedimento a
    WHERE a.IdPrepedimento = idPrepedimento
    ORDER BY COALESCE(a.IdAuditoriaPadre, a.IdAuditoria), a.IdAuditoria;
  END IF;
END //
-- Prepedimento's audit report (clsPrepedimento.ST_Auditoria_Pedimentos, an Excel of AuditoriaPedimentos.rdlc): the
-- pedimento's audit observations and their answers
CREATE OR REPLACE PROCEDURE ST_Auditoria_Pedimentos(IN IdPrepedimento INT)
BEGIN
  SELECT p.NumeroPedimento, a.IdAuditoria, a.IdAuditoriaPadre, a.Campo, a.Observaciones, a.Login, a.Fecha, a.Estatus
  FROM GT_AuditoriaPrepedimento a JOIN GT_Prepedimento p ON p.IdPrepedimento = a.IdPrepedimento
  WHERE a.IdPrepedimento = IdPrepedimento ORDER BY COALESCE(a.IdAuditoriaPadre, a.IdAuditoria), a.IdAuditoria;
END //

-- clsPrepedimento.AplicarAuditoriaPrepedimento: an observation (R) or a justification (J, under idAuditoriaPadre); its id
CREATE OR REPLACE PROCEDURE GT_AplicarAuditoriaPrepedimento(IN idAuditoria INT, IN idAuditoriaPadre INT, IN idPrepedimento INT,
  IN campo VARCHAR(100), IN observaciones VARCHAR(2000), IN login VARCHAR(50), IN estatus CHAR(1))
BEGIN
  IF idAuditoria IS NULL THEN
    INSERT INTO GT_AuditoriaPrepedimento (IdAuditoriaPadre, IdPrepedimento, Campo, Observaciones, Login, Fecha, Estatus)
    VALUES (idAuditoriaPadre, idPrepedimento, campo, observaciones, login, NOW(), estatus);
    SELECT LAST_INSERT_ID();
  ELSE
    UPDATE GT_AuditoriaPrepedimento SET Observaciones = observaciones, Login = login, Fecha = NOW()
    WHERE GT_AuditoriaPrepedimento.IdAuditoria = idAuditoria;
    SELECT idAuditoria;
  END IF;
END //

DELIMITER ;

-- The transport types a user supervises (Accesos?SupervisorTransporte=: TransportTypeDAL.SelectTransportTypeByUser)
CREATE TABLE IF NOT EXISTS ST_UserXTransportType (
  IdTransportType INT NOT NULL,
  Login VARCHAR(50) NOT NULL,
  PRIMARY KEY (IdTransportType, Login)
);

-- Accesos (users): a user's locations of the entity picked, an entity of the company (clsUbicacion.ConsultarUbicacionesXUsuarioXEntidad, the
-- user's links in GT_UbicacionesXUsuario), and a user activated or deactivated (clsAcceso.ActivarDesactivarUsuario)
DELIMITER //
CREATE OR REPLACE PROCEDURE GT_ConsultarUbicacionesXUsuarioXEntidad(IN IdCompania INT, IN IdEntidad INT, IN Login VARCHAR(50))
BEGIN
  SELECT u.IdUbicacion, CONCAT(u.NumeroUbicacion, ' - ', COALESCE(u.Descripcion, '')) AS Ubicacion
  FROM GT_UbicacionesXUsuario x JOIN GT_UBICACIONES u ON u.IdUbicacion = x.IdUbicacion
  WHERE x.Activo = 1 AND x.Login = Login AND u.IdEntidad = IdEntidad
    AND (IdCompania IS NULL OR IdCompania <= 0 OR EXISTS (SELECT 1 FROM GT_ENTIDADES e WHERE e.IdEntidad = u.IdEntidad
      AND (e.IdEntidad = IdCompania OR e.IdEntidadP = IdCompania)));
END //
CREATE OR REPLACE PROCEDURE GT_ActivarDesactivarUsuario(IN Login VARCHAR(50), IN Active TINYINT)
BEGIN
  UPDATE GT_USERS u SET u.Active = Active WHERE u.Login = Login;
END //
DELIMITER ;
-- clsNotificaciones.ConsultarDatosNotificacionCreacionUsuarios (CambiarPassword's notice): the users a user's notice may
-- go to by actor: U the user (U_Password, filled by the page), EU the contact of the user's entity (id), COM the
-- company's contact, URG the acting user (usuario)
DELIMITER //
CREATE OR REPLACE PROCEDURE GT_ConsultarDatosNotificacionCreacionUsuarios(IN login VARCHAR(50), IN usuario VARCHAR(50),
  IN idCompany INT, IN id INT)
BEGIN
  SELECT u.Login AS U_Login, u.UserName AS U_Nombre, u.Email AS U_Email, u.IdiomaNotificacion AS U_IdiomaNotificacion,
         CAST(NULL AS CHAR(100)) AS U_Password,
         eu.Login AS EU_Login, eu.Email AS EU_Email, eu.IdiomaNotificacion AS EU_IdiomaNotificacion,
         com.Login AS COM_Login, com.Email AS COM_Email, com.IdiomaNotificacion AS COM_IdiomaNotificacion,
         r.Login AS URG_Login, r.UserName AS URG_Nombre, r.Email AS URG_Email, r.IdiomaNotificacion AS URG_IdiomaNotificacion
  FROM (SELECT 1 AS x) one
  LEFT JOIN GT_USERS u ON u.Login = login
  LEFT JOIN GT_ENTIDADES e ON e.IdEntidad = id
  LEFT JOIN GT_USERS eu ON eu.Login = e.Contacto
  LEFT JOIN GT_ENTIDADES c ON c.IdEntidad = idCompany
  LEFT JOIN GT_USERS com ON com.Login = c.Contacto
  LEFT JOIN GT_USERS r ON r.Login = usuario;
END //
DELIMITER ;
