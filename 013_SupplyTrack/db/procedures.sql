-- SupplyTrack on MariaDB: the stored procedures that the start path calls through SqlHelper
-- (MELTEMEX.SupplyTrack.Clases.clsAcceso and the sign-in page), with the parameter names the callers pass
-- (without the @). Inside a procedure a parameter hides a column of the same name: columns are always qualified.
-- Re-runnable: each procedure is replaced.
DELIMITER //

-- SignIn.validarPassword: the stored password hash of an active user
CREATE OR REPLACE PROCEDURE GT_CheckPassword(IN login VARCHAR(50))
BEGIN
  SELECT u.PasswordHash FROM GT_USERS u WHERE u.Login = login AND u.Active = 1;
END //

-- clsAcceso.LogueaUsuario: records the user's session as signed in
CREATE OR REPLACE PROCEDURE GT_AplicaUsuarioLogeado(IN Login VARCHAR(50), IN Ip VARCHAR(50), IN IdSession VARCHAR(100))
BEGIN
  REPLACE INTO GT_USUARIOSLOGUEADOS (Login, IdSession, Ip, Fecha) VALUES (Login, IdSession, Ip, NOW());
END //

-- clsAcceso.DeslogueaUsuario: removes the user's session
CREATE OR REPLACE PROCEDURE GT_EliminaUsuarioDeLogueo(IN Login VARCHAR(50), IN IdSession VARCHAR(100))
BEGIN
  DELETE FROM GT_USUARIOSLOGUEADOS WHERE GT_USUARIOSLOGUEADOS.Login = Login
    AND (IdSession IS NULL OR GT_USUARIOSLOGUEADOS.IdSession = IdSession);
END //

-- clsAcceso.ConsultaEntidadesXUsuario: the user's entities in the company (the company or its children)
CREATE OR REPLACE PROCEDURE GT_ConsultarEntidadesXUsuario(IN login VARCHAR(50), IN IdCompania INT)
BEGIN
  SELECT e.IdEntidad, e.NumeroEntidad, e.Tipo, e.RazonSocial, e.NombreCorto
  FROM GT_USUARIOSXENTIDADES ue JOIN GT_ENTIDADES e ON e.IdEntidad = ue.IdEntidad
  WHERE ue.Login = login AND e.Activo = 1 AND (e.IdEntidad = IdCompania OR e.IdEntidadP = IdCompania);
END //

-- clsAcceso.ConsultaAccesoUsuario (LoginInfo rights): ids of the objects the user may access,
-- through the user's groups or granted to the user
CREATE OR REPLACE PROCEDURE gt_sp_Select_UserAccess(IN login VARCHAR(50))
BEGIN
  SELECT og.IdObject FROM GT_USERSXGROUPS ug JOIN GT_OBJECTSXGROUPS og ON og.IdGroup = ug.IdGroup
    JOIN GT_USERS u ON u.Login = ug.Login
  WHERE ug.Login = login AND u.Active = 1
  UNION
  SELECT ou.IdObject FROM GT_OBJECTSXUSERS ou JOIN GT_USERS u ON u.Login = ou.Login
  WHERE ou.Login = login AND u.Active = 1
  ORDER BY 1;
END //

-- clsAcceso.ConsultarDatosUsuario (SignIn, Bienvenida): the user, the profile (group) in the culture,
-- the user's entity in the company and that entity's contact
CREATE OR REPLACE PROCEDURE ST_ObtenerDatosUsuario(IN login VARCHAR(50), IN idCompania INT, IN culture VARCHAR(10))
BEGIN
  SELECT e.IdEntidad, e.Tipo, e.NumeroEntidad, e.RazonSocial, COALESCE(e.NombreCorto, '') AS NombreCorto, e.RFC,
         e.Dir1, e.Dir2, e.Telefono1, COALESCE(e.pgWeb1, '') AS pgWeb1, COALESCE(e.URLLogo, '') AS URLLogo,
         u.Login AS LOGIN, u.UserName, COALESCE(u.FechaPassword, NOW()) AS FechaPassword,
         g.IdGroup, CASE WHEN culture LIKE 'es%' THEN g.Nombre ELSE g.Name END AS Perfil,
         c.UserName AS Contacto, c.Login AS LoginContacto, c.Email AS email, c.Telefono AS TelefonoContacto,
         CASE WHEN culture LIKE 'es%' THEN cg.Nombre ELSE cg.Name END AS PerfilContacto
  FROM GT_USERS u
    JOIN GT_USUARIOSXENTIDADES ue ON ue.Login = u.Login
    JOIN GT_ENTIDADES e ON e.IdEntidad = ue.IdEntidad AND (e.IdEntidad = idCompania OR e.IdEntidadP = idCompania)
    LEFT JOIN GT_GROUPS g ON g.IdGroup = (SELECT MIN(x.IdGroup) FROM GT_USERSXGROUPS x WHERE x.Login = u.Login)
    LEFT JOIN GT_USERS c ON c.Login = e.Contacto
    LEFT JOIN GT_GROUPS cg ON cg.IdGroup = (SELECT MIN(y.IdGroup) FROM GT_USERSXGROUPS y WHERE y.Login = c.Login)
  WHERE u.Login = login
  ORDER BY CASE WHEN e.IdEntidad = idCompania THEN 0 ELSE 1 END
  LIMIT 1;
END //

-- The mass-loading upload (Pag_DataMassLoading)
-- Upload (Pag_DataMassLoading, SqlHelper.ExecuteDataset): a new processing file (IdProcessingFile 0) or one to append
-- to, with the detail of the uploaded file; returns the processing file's id
CREATE OR REPLACE PROCEDURE ST_InsertDataMassLoading_ProcessingFiles(IN TotalRecords INT, IN IdTableByProcessType INT,
  IN ProcessStatusType VARCHAR(50), IN IdCompany INT, IN UploaderUser VARCHAR(50), IN ProcessingFile LONGBLOB,
  IN ProcessingFileLengthKB DECIMAL(18,2), IN Culture VARCHAR(10), IN IdProcessingFile INT, IN IdProcessParent INT)
BEGIN
  DECLARE id INT DEFAULT IdProcessingFile;
  IF id IS NULL OR id = 0 THEN
    INSERT INTO ProcessingFiles (ProcessStatusType, IdCompany, IdTableByProcessType, IdProcessParent, UploaderUser,
      ProcessingFile, ProcessingFileLengthKB, TotalRecords, ProcessedRecords, Hits, Culture, UploadDateUTC,
      LastModificationDateUTC)
    VALUES (ProcessStatusType, IdCompany, IdTableByProcessType, IdProcessParent, UploaderUser, ProcessingFile,
      ProcessingFileLengthKB, 0, 0, 0, Culture, UTC_TIMESTAMP(), UTC_TIMESTAMP());
    SET id = LAST_INSERT_ID();
  END IF;
  INSERT INTO ProcessingFilesDetails (IdProcessingFile, IdTableByProcessType, ProcessStatusType, ProcessingFile,
    ProcessingFileLengthKB, TotalRecords)
  VALUES (id, IdTableByProcessType, ProcessStatusType, ProcessingFile, ProcessingFileLengthKB, TotalRecords);
  UPDATE ProcessingFiles SET ProcessingFiles.TotalRecords = ProcessingFiles.TotalRecords + TotalRecords,
    ProcessingFiles.LastModificationDateUTC = UTC_TIMESTAMP()
  WHERE ProcessingFiles.IdProcessingFile = id;
  SELECT id AS IdProcessingFile;
END //

-- Upload (Bulk.BulkInsert): one staging row of the PartsByProductionLine file
CREATE OR REPLACE PROCEDURE ST_DataMassLoading_PartsByProductionLine(IN LineNumber VARCHAR(50),
  IN MaterialNumber VARCHAR(50), IN IdProcessingFile INT)
BEGIN
  INSERT INTO DataMassLoading_PartsByProductionLine (IdProcessingFile, LineNumber, MaterialNumber)
  VALUES (IdProcessingFile, LineNumber, MaterialNumber);
END //

-- The pedimento contributions (PedimentoBLL.CalcularContribuciones, clsPrepedimento, clsActionLog)
-- PedimentoBLL.CalcularContribuciones: the factor de actualización of the month the pedimento is paid, -1 when none is known
CREATE OR REPLACE PROCEDURE GT_ConsultarFactorActualizacion(IN idPrepedimento INT)
BEGIN
  SELECT COALESCE((SELECT f.Factor FROM GT_FactorActualizacion f JOIN GT_Prepedimento p
                   ON f.Anio = YEAR(p.FechaPago) AND f.Mes = MONTH(p.FechaPago)
                   WHERE p.IdPrepedimento = idPrepedimento), -1) AS Factor;
END //

-- clsPrepedimento.InsertarTasaXPedimentoSAAIM3: a rate of the pedimento (header when idPartida is NULL)
CREATE OR REPLACE PROCEDURE GT_InsertarTasaXPedimentoSAAIM3(IN idPrepedimento INT, IN idPartida INT, IN idCuota INT,
  IN tipoTasa VARCHAR(10), IN tasa DECIMAL(18,4), IN idPaisOperacion INT, IN tipoOperacion INT, IN actDetalles TINYINT,
  IN idTasasXPedimento INT, IN formaPago VARCHAR(10))
BEGIN
  INSERT INTO GT_TasasXPedimentoSAAIM3 (IdPrepedimento, IdPartida, IdCuota, TipoTasa, Tasa, FormaPago)
  VALUES (idPrepedimento, idPartida, idCuota, tipoTasa, tasa, formaPago);
END //

-- clsPrepedimento.InsertarContribucionXPedimentoSAAIM3: a contribution of the pedimento (header when idPartida is NULL)
CREATE OR REPLACE PROCEDURE GT_InsertarContribucionXPedimentoSAAIM3(IN idPrepedimento INT, IN idPartida INT, IN idCuota INT,
  IN formaPago VARCHAR(10), IN importe DECIMAL(18,2), IN idPaisOperacion INT, IN tipoTasa VARCHAR(10), IN tasa DECIMAL(18,4),
  IN idTasasXPedimento INT)
BEGIN
  INSERT INTO GT_ContribucionesXPedimentoSAAIM3 (IdPrepedimento, IdPartida, IdCuota, IdFormaPago, Importe, TipoTasa, Tasa)
  VALUES (idPrepedimento, idPartida, idCuota, formaPago, importe, tipoTasa, tasa);
END //

-- PedimentoBLL.CalcularContribuciones: who computed the pedimento's contributions and when
CREATE OR REPLACE PROCEDURE GT_InsertarBitacoraCalculoContribuciones(IN idPrepedimento INT, IN idLogin VARCHAR(50))
BEGIN
  INSERT INTO GT_BitacoraCalculoContribuciones (IdPrepedimento, Login, Fecha) VALUES (idPrepedimento, idLogin, NOW());
END //

-- clsActionLog.Insert
CREATE OR REPLACE PROCEDURE gt_sp_Insert_ActionLog(IN login VARCHAR(50), IN idAction INT, IN description VARCHAR(500), IN idDocument INT)
BEGIN
  INSERT INTO GT_ActionLog (Login, IdAction, Description, IdDocument, Fecha) VALUES (login, idAction, description, idDocument, NOW());
END //

DELIMITER ;

-- Module 00 report filters: the lists their drop-downs read through SqlHelper
DELIMITER //

-- clsEntidad.ConsultarPatentes (idCompany: the company's patents) and ConsultarPatentesXEntidad (idEntidad: the
-- entity's patents): IdPatente, Numero, Nombre of the active ones (activo 1) or all
CREATE OR REPLACE PROCEDURE GT_ConsultarPatentesXEntidad(IN idEntidad INT, IN numero VARCHAR(10), IN nombre VARCHAR(200),
  IN tipo VARCHAR(10), IN idPais INT, IN activo TINYINT, IN culture VARCHAR(10), IN rfc VARCHAR(20), IN curp VARCHAR(20),
  IN idCompany INT)
BEGIN
  SELECT p.IdPatente, p.Numero, p.Nombre, p.RFC, p.CURP, p.Activo
  FROM GT_PATENTES p
  WHERE (idCompany IS NULL OR p.IdCompany = idCompany)
    AND (idEntidad IS NULL OR p.IdPatente IN (SELECT pe.IdPatente FROM GT_PATENTESXENTIDAD pe WHERE pe.IdEntidad = idEntidad))
    AND (activo IS NULL OR activo = 0 OR p.Activo = 1)
    AND (numero IS NULL OR p.Numero = numero)
    AND (nombre IS NULL OR p.Nombre LIKE CONCAT('%', nombre, '%'))
    AND (rfc IS NULL OR p.RFC = rfc)
  ORDER BY p.Numero;
END //

-- clsEntidad.ConsultarAduanasXPatente: the aduanas (GT_CATALOGOS domain 44) a patent clears at
CREATE OR REPLACE PROCEDURE GT_ConsultarAduanasXPatente(IN idPatente INT, IN culture VARCHAR(10))
BEGIN
  SELECT c.IdCatalogo AS IdAduana, c.StringVar1 AS Clave,
         CASE WHEN culture = 'en-US' THEN COALESCE(c.Name, c.Nombre) ELSE c.Nombre END AS Nombre
  FROM GT_ADUANASXPATENTE ap JOIN GT_CATALOGOS c ON c.IdCatalogo = ap.IdAduana
  WHERE ap.IdPatente = idPatente AND c.Activo = 1
  ORDER BY c.StringVar1;
END //

-- clsPrepedimento.ConsultarClavesPedimentoXEntidad: the claves de pedimento (IdClave, Clave), one when idClavePedimento
CREATE OR REPLACE PROCEDURE GT_ConsultarClavesPedimentoXEntidad(IN idEntidad INT, IN tipoOperacion VARCHAR(10),
  IN fechaPago VARCHAR(30), IN Consolidated TINYINT, IN idClavePedimento INT, IN idRegimen INT)
BEGIN
  SELECT k.IdClave, k.Clave
  FROM GT_ClavesPedimento k
  WHERE (idClavePedimento IS NULL OR k.IdClave = idClavePedimento)
  ORDER BY k.Clave;
END //

-- clsCatalogos.ConsultaCatalogo: the entries of a domain (or one entry), Nombre in the culture given
CREATE OR REPLACE PROCEDURE GT_ConsultaCatalogo(IN idCatalogo INT, IN idDominio INT, IN activo TINYINT, IN culture VARCHAR(10))
BEGIN
  SELECT c.IdCatalogo, c.IdDominio, c.Codigo,
         CASE WHEN culture = 'en-US' THEN COALESCE(c.Name, c.Nombre) ELSE c.Nombre END AS Nombre,
         CASE WHEN culture = 'en-US' THEN COALESCE(c.Description, c.Descripcion) ELSE c.Descripcion END AS Descripcion,
         c.StringVar1, c.StringVar2, c.StringVar3, c.StringVar4, c.Activo
  FROM GT_CATALOGOS c
  WHERE (idCatalogo IS NULL OR c.IdCatalogo = idCatalogo)
    AND (idDominio IS NULL OR c.IdDominio = idDominio)
    AND (activo IS NULL OR activo = 0 OR c.Activo = 1)
  ORDER BY 4;
END //

-- clsCatalogos.ConsultarCatalogosXClavePedimento: the entries of a domain (38: the regímenes) with their clave
CREATE OR REPLACE PROCEDURE GT_ConsultarCatalogosXClavePedimento(IN idClave INT, IN idDominio INT, IN culture VARCHAR(10),
  IN tipoOperacion VARCHAR(10))
BEGIN
  SELECT c.IdCatalogo, c.StringVar1 AS Clave,
         CASE WHEN culture = 'en-US' THEN COALESCE(c.Name, c.Nombre) ELSE c.Nombre END AS Nombre
  FROM GT_CATALOGOS c
  WHERE c.IdDominio = idDominio AND c.Activo = 1
  ORDER BY c.StringVar1;
END //

DELIMITER ;
