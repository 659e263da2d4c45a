-- SupplyTrack on MariaDB: the stored procedures that the start path calls through SqlHelper
-- (MELTEMEX.SupplyTrack.Clases.clsAcceso and the sign-in page), with the parameter names the callers pass
-- (without the @). Inside a procedure a parameter hides a column of the same name: columns are always qualified.
-- Re-runnable: each procedure is replaced.
DELIMITER //

-- SignIn.validarPassword: the stored password hash of an active user (and its salt, which CambiarPassword reads)
CREATE OR REPLACE PROCEDURE GT_CheckPassword(IN login VARCHAR(50))
BEGIN
  SELECT u.PasswordHash, u.Salt FROM GT_USERS u WHERE u.Login = login AND u.Active = 1;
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

-- clsPrepedimento.InsertarTasaXPedimentoSAAIM3 (the pedimento pages and the SAAI M3 import): a rate of the
-- pedimento (IdPartida NULL: the header's, 509) or of a partida (556); the import gives the contribution's code (its
-- numeric code or its id) instead of the quota id: the quota of that code of the pedimento's country (idPaisOperacion,
-- GT_Cuotas.IdPais; one of no country after) and operation (tipoOperacion 1 import, 2 export: GT_Cuotas.TipoOperacion,
-- 3 or none both; the IGI and the IGE share code 6), as GT_InsertarDiferenciasContribucionXPedimentoSAAIM3 finds it; the
-- pages give the quota id (and 193, or their payment form's stand-in 1/-1, and no operation); given idTasasXPedimento
-- (Pop_ContribucionesPorPedimento's row edited), that rate is the one saved; the payment form kept is its key (the pages give
-- the list's text, "21 - Credito IVA e IEPS"); with actDetalles a partida's IGI rate is also
-- put on the partida and its items
CREATE OR REPLACE PROCEDURE GT_InsertarTasaXPedimentoSAAIM3(IN idPrepedimento INT, IN idPartida INT, IN idCuota INT,
  IN tipoTasa VARCHAR(10), IN tasa DECIMAL(18,4), IN idPaisOperacion INT, IN tipoOperacion INT, IN actDetalles TINYINT,
  IN idTasasXPedimento INT, IN formaPago VARCHAR(100), IN contribucion VARCHAR(10))
BEGIN
  DECLARE vCuota INT DEFAULT COALESCE(idCuota, (SELECT q.IdCuota FROM GT_Cuotas q
    WHERE (q.CodigoNumerico = contribucion OR q.IdCuota = contribucion OR q.Clave = contribucion)
      AND (idPaisOperacion IS NULL OR idPaisOperacion <= 0 OR q.IdPais IS NULL OR q.IdPais = idPaisOperacion)
      AND (tipoOperacion IS NULL OR tipoOperacion NOT IN (1, 2) OR q.TipoOperacion IS NULL OR q.TipoOperacion IN (tipoOperacion, 3))
    ORDER BY q.IdPais IS NULL, q.TipoOperacion IS NULL OR q.TipoOperacion = 3, q.IdCuota LIMIT 1), 0);
  IF idTasasXPedimento > 0 THEN
    UPDATE GT_TasasXPedimentoSAAIM3 t SET t.TipoTasa = tipoTasa, t.Tasa = tasa, t.FormaPago = SUBSTRING_INDEX(formaPago, ' ', 1)
    WHERE t.IdTasasXPedimentoSAAIM3 = idTasasXPedimento;
  ELSE
    INSERT INTO GT_TasasXPedimentoSAAIM3 (IdPrepedimento, IdPartida, IdCuota, TipoTasa, Tasa, FormaPago)
    VALUES (idPrepedimento, idPartida, vCuota, tipoTasa, tasa, SUBSTRING_INDEX(formaPago, ' ', 1));
  END IF;
  IF actDetalles = 1 AND idPartida IS NOT NULL AND EXISTS (SELECT 1 FROM GT_Cuotas q WHERE q.IdCuota = vCuota AND q.Clave = 'IGI') THEN
    UPDATE GT_PartidasXPedimentoSAAIM3 x SET x.Tasa = tasa WHERE x.IdPartida = idPartida;
    UPDATE GT_DetallePrepedimento d SET d.Tasa = tasa WHERE d.IdPartida = idPartida;
  END IF;
END //

-- clsPrepedimento.InsertarContribucionXPedimentoSAAIM3 (likewise): a contribution paid of the pedimento (510) or a partida (557)
-- (given idTasasXPedimento: the contribution of that rate, the n-th of its tax with the n-th rate);
-- the import's code is the quota of that code of the pedimento's country (idPaisOperacion) and operation (the pedimento's,
-- GT_Prepedimento.TipoOperacion: the IGI and the IGE share code 6)
CREATE OR REPLACE PROCEDURE GT_InsertarContribucionXPedimentoSAAIM3(IN idPrepedimento INT, IN idPartida INT, IN idCuota INT,
  IN formaPago VARCHAR(100), IN importe DECIMAL(18,2), IN idPaisOperacion INT, IN tipoTasa VARCHAR(10), IN tasa DECIMAL(18,4),
  IN idTasasXPedimento INT, IN contribucion VARCHAR(10))
BEGIN
  DECLARE vTipoOperacion INT DEFAULT (SELECT p.TipoOperacion FROM GT_Prepedimento p WHERE p.IdPrepedimento = idPrepedimento);
  IF idTasasXPedimento > 0 THEN
    UPDATE GT_ContribucionesXPedimentoSAAIM3 c JOIN GT_TasasXPedimentoSAAIM3 t
      ON t.IdPrepedimento = c.IdPrepedimento AND t.IdCuota = c.IdCuota AND t.IdPartida <=> c.IdPartida
    SET c.IdFormaPago = SUBSTRING_INDEX(formaPago, ' ', 1), c.Importe = importe, c.TipoTasa = tipoTasa, c.Tasa = tasa
    WHERE t.IdTasasXPedimentoSAAIM3 = idTasasXPedimento
      AND (SELECT COUNT(*) FROM GT_TasasXPedimentoSAAIM3 t2 WHERE t2.IdPrepedimento = t.IdPrepedimento AND t2.IdCuota = t.IdCuota AND t2.IdPartida <=> t.IdPartida AND t2.IdTasasXPedimentoSAAIM3 <= t.IdTasasXPedimentoSAAIM3)
        = (SELECT COUNT(*) FROM GT_ContribucionesXPedimentoSAAIM3 c2 WHERE c2.IdPrepedimento = c.IdPrepedimento AND c2.IdCuota = c.IdCuota AND c2.IdPartida <=> c.IdPartida AND c2.IdContribucionesXPedimento <= c.IdContribucionesXPedimento);
  ELSE
    INSERT INTO GT_ContribucionesXPedimentoSAAIM3 (IdPrepedimento, IdPartida, IdCuota, IdFormaPago, Importe, TipoTasa, Tasa)
    VALUES (idPrepedimento, idPartida, COALESCE(idCuota, (SELECT q.IdCuota FROM GT_Cuotas q
              WHERE (q.CodigoNumerico = contribucion OR q.IdCuota = contribucion OR q.Clave = contribucion)
                AND (idPaisOperacion IS NULL OR idPaisOperacion <= 0 OR q.IdPais IS NULL OR q.IdPais = idPaisOperacion)
                AND (vTipoOperacion IS NULL OR vTipoOperacion NOT IN (1, 2) OR q.TipoOperacion IS NULL OR q.TipoOperacion IN (vTipoOperacion, 3))
              ORDER BY q.IdPais IS NULL, q.TipoOperacion IS NULL OR q.TipoOperacion = 3, q.IdCuota LIMIT 1), 0),
            SUBSTRING_INDEX(formaPago, ' ', 1), importe, tipoTasa, tasa);
  END IF;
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

-- The shared report user controls (module 00). A company given as -1 with an RFC reads every company of that RFC;
-- the pedimento items come from the view ST_vPartidasPedimento (schema.sql).

-- ReportInventoryAdjustment (EXEC text): the adjustments of the type, part, reference and class between the dates
CREATE OR REPLACE PROCEDURE ST_ReportInventoryAdjustment(IN AdjustmentType VARCHAR(30), IN IdPart INT, IN Reference VARCHAR(50),
  IN Class VARCHAR(30), IN DateI DATETIME, IN DateF DATETIME)
BEGIN
  SELECT a.AdjustmentType, p.NumeroParteCompania AS Part, a.Quantity, a.PartUnitOfMeasure, a.AdjustmentUnitOfMeasure,
         a.Reference, a.Explanation, a.Class, a.ModifiedDate
  FROM ST_InventoryAdjustment a JOIN Parte p ON p.IdParte = a.IdPart
  WHERE (AdjustmentType IS NULL OR AdjustmentType = '' OR a.AdjustmentType LIKE CONCAT('%', AdjustmentType, '%'))
    AND (IdPart IS NULL OR a.IdPart = IdPart)
    AND (Reference IS NULL OR Reference = '' OR a.Reference LIKE CONCAT('%', Reference, '%'))
    AND (Class IS NULL OR Class = '' OR a.Class LIKE CONCAT('%', Class, '%'))
    AND (DateI IS NULL OR a.ModifiedDate >= DateI)
    AND (DateF IS NULL OR a.ModifiedDate < DATE_ADD(DateF, INTERVAL 1 DAY))
  ORDER BY a.ModifiedDate, p.NumeroParteCompania;
END //

-- ReportWebServiceLog (EXEC text): the web service calls between the dates, their errors, and with addSuccessRecords
-- their successful records too (an empty LogError, or the texts WebServiceClass writes on success: the information
-- received, in either language, and the notification sent)
CREATE OR REPLACE PROCEDURE ST_WebServiceLogReport(IN initDate DATETIME, IN endDate DATETIME, IN IdWebService INT,
  IN addSuccessRecords TINYINT)
BEGIN
  SELECT d.Id_LogDetail AS IdLogDetail, d.Date AS TransferenceDateTime, COALESCE(d.LogError, '') AS LogText,
         COALESCE(w.DisplayName, w.Name) AS WebService, d.DocNumber
  FROM LogWebServiceDetail d JOIN LogWebService l ON l.Id_Log = d.Id_Log JOIN ST_WebService w ON w.IdWebService = l.IdWebService
  WHERE d.Date >= initDate AND d.Date < endDate
    AND (IdWebService IS NULL OR l.IdWebService = IdWebService)
    AND (addSuccessRecords = 1 OR COALESCE(d.LogError, '') NOT IN ('', 'Se recibió la información', 'The information was received',
                                                                    'Notification sent successfully'))
  ORDER BY d.Date, d.Id_LogDetail;
END //

-- RptProximosXVencer: the imported items with a balance paid between the dates whose expiry is within the days given
-- (all of them when no days are given), with the days left
CREATE OR REPLACE PROCEDURE GT_RptProximosXVencer(IN IdCompany INT, IN rfcCompany VARCHAR(20), IN StartDate DATETIME,
  IN days_of_expiration INT, IN cultura VARCHAR(10), IN EndDate DATETIME)
BEGIN
  SELECT v.IdPrepedimento, v.IdDetallePrepedimento, v.Compania, v.NumeroPedimento, v.ClaveAduana AS Aduana, v.Patente,
         v.ClavePedimento, v.FechaPago, v.NumeroFactura, v.FechaFactura, v.NumeroParte, v.Descripcion, v.Fraccion,
         v.NumeroPartida AS Item, v.SaldoActual, v.PrecioUnitario, v.ValorDolares AS ValorUSD, v.ValorComercial,
         v.ValorAduana, v.FechaVencimiento, DATEDIFF(v.FechaVencimiento, CURDATE()) AS EstimadoVencimiento,
         v.Rectificacion, CAST(NULL AS CHAR(20)) AS PedimentoOriginal, v.FechaOriginal
  FROM ST_vPartidasPedimento v
  WHERE (v.IdCompany = IdCompany OR (IdCompany = -1 AND v.RFC = rfcCompany))
    AND v.TipoOperacion = 1 AND v.SaldoActual > 0
    AND v.FechaPago >= StartDate AND (EndDate IS NULL OR v.FechaPago < DATE_ADD(EndDate, INTERVAL 1 DAY))
    AND (days_of_expiration IS NULL OR v.FechaVencimiento <= DATE_ADD(CURDATE(), INTERVAL days_of_expiration DAY))
  ORDER BY v.FechaVencimiento, v.NumeroPedimento, v.NumeroPartida;
END //

-- RectificationBLL.SelectRowsByIdPrepedimentoProximosXVencer (EXEC text): the rows of the rectifying pedimento
CREATE OR REPLACE PROCEDURE SelectRowsByIdPrepedimentoProximosXVencer(IN IdPrepedimento INT, IN days_of_expiration INT,
  IN cultura VARCHAR(10))
BEGIN
  SELECT v.IdPrepedimento, v.IdDetallePrepedimento, v.Compania, v.NumeroPedimento, v.ClaveAduana AS Aduana, v.Patente,
         v.ClavePedimento, v.FechaPago, v.NumeroFactura, v.FechaFactura, v.NumeroParte, v.Descripcion, v.Fraccion,
         v.NumeroPartida AS Item, v.SaldoActual, v.PrecioUnitario, v.ValorDolares AS ValorUSD, v.ValorComercial,
         v.ValorAduana, v.FechaVencimiento, DATEDIFF(v.FechaVencimiento, CURDATE()) AS EstimadoVencimiento,
         v.Rectificacion, CAST(NULL AS CHAR(20)) AS PedimentoOriginal, v.FechaOriginal
  FROM ST_vPartidasPedimento v
  WHERE v.IdPrepedimento = IdPrepedimento AND v.SaldoActual > 0
    AND (days_of_expiration IS NULL OR v.FechaVencimiento <= DATE_ADD(CURDATE(), INTERVAL days_of_expiration DAY));
END //

-- ReportInitialInventory (EXEC text): the imported items still in balance paid up to the date (SAT's initial inventory
-- layout: type, patent, pedimento, customs section, entry date, tariff code, value, fixed asset, report to replace)
CREATE OR REPLACE PROCEDURE ST_ReportInitialInventory(IN idCompany INT, IN paymentDate DATETIME, IN reportNumber VARCHAR(24),
  IN RFC VARCHAR(20))
BEGIN
  SELECT 'IN' AS Tipo, v.Patente, v.NumeroPedimento, v.ClaveAduana AS ClaveSeccionAduanera,
         COALESCE(v.FechaEntrada, v.FechaPago) AS FechaEntrada, v.Fraccion AS FraccionArancelaria,
         v.ValorComercial, CASE WHEN v.ActivoFijo = 1 THEN 'S' ELSE 'N' END AS ActivoFijo, reportNumber AS NumeroInforme
  FROM ST_vPartidasPedimento v
  WHERE (CASE WHEN RFC IS NULL THEN v.IdCompany = idCompany ELSE v.RFC = RFC END)
    AND v.TipoOperacion = 1 AND v.SaldoActual > 0 AND v.FechaPago < DATE_ADD(paymentDate, INTERVAL 1 DAY)
  ORDER BY v.FechaPago, v.NumeroPedimento, v.NumeroPartida;
END //

-- SaldoReglaOctava (EXEC text): the items charged to a Regla 8a permit with the permit's running balance in dollars
CREATE OR REPLACE PROCEDURE ST_SaldoReglaOctava(IN CompanyReport INT, IN NumeroPedimento VARCHAR(20), IN NumeroPartida VARCHAR(10),
  IN Fraccion VARCHAR(10), IN Descripcion VARCHAR(250), IN NumeroCertificado VARCHAR(30), IN FechaPago DATETIME,
  IN rfcCompany VARCHAR(20))
BEGIN
  -- the items that carry the permit, and the C1 (rule 8) permits put on the partidas (GT_PermisosXPartida, Pop_PermisosXPartida)
  WITH p8 AS (
    SELECT w.IdCompany, w.RFC, w.NumeroPedimento, w.NumeroPartida, w.Fraccion, w.Descripcion, w.ValorDolares, w.Cantidad,
           w.NumeroPermiso, w.FechaPago, w.ValorDolaresPermiso, w.CantidadPermiso, w.CantidadUMT, w.IdDetallePrepedimento
    FROM ST_vPartidasPedimento w
    UNION ALL
    SELECT pp.IdCompany, e.RFC, pp.NumeroPedimento, pa.NumeroPartida, pa.Fraccion,
           COALESCE(pa.Descripcion, (SELECT MIN(d.Descripcion) FROM GT_DetallePrepedimento d WHERE d.IdPartida = pa.IdPartida)), x.ValorComercialDolares,
           x.CantidadUMTUMC, x.NumeroPermiso, pp.FechaPago, fa.ValorDolaresFactura, fa.Cantidad, pa.CantidadUMT, x.IdPermisoXPartida
    FROM GT_PermisosXPartida x JOIN Permisos pe ON pe.IdPermiso = x.IdPermiso AND pe.ClavePermiso = 'C1'
      JOIN GT_PartidasXPedimentoSAAIM3 pa ON pa.IdPartida = x.IdPartida
      JOIN GT_Prepedimento pp ON pp.IdPrepedimento = pa.IdPrepedimento
      JOIN GT_ENTIDADES e ON e.IdEntidad = pp.IdCompany
      LEFT JOIN ST_FraccionAutorizada fa ON fa.NumeroAutorizacion = x.NumeroPermiso AND fa.IdCompania = pp.IdCompany)
  SELECT v.NumeroPedimento, v.NumeroPartida, v.Fraccion, v.Descripcion, v.ValorDolares AS ValorComercialDolares,
         v.Cantidad AS CantidadUMTUMC, v.NumeroPermiso, v.FechaPago, v.ValorDolaresPermiso AS ValorDolaresFactura,
         (SELECT SUM(x.ValorDolares) FROM p8 x WHERE x.NumeroPermiso = v.NumeroPermiso
            AND x.IdCompany = v.IdCompany AND (x.FechaPago < v.FechaPago OR (x.FechaPago = v.FechaPago
            AND x.IdDetallePrepedimento <= v.IdDetallePrepedimento))) AS SumatoriaDolares,
         v.CantidadPermiso AS Cantidad,
         (SELECT SUM(x.Cantidad) FROM p8 x WHERE x.NumeroPermiso = v.NumeroPermiso
            AND x.IdCompany = v.IdCompany AND (x.FechaPago < v.FechaPago OR (x.FechaPago = v.FechaPago
            AND x.IdDetallePrepedimento <= v.IdDetallePrepedimento))) AS SumatoriaUMC,
         v.ValorDolaresPermiso - (SELECT SUM(x.ValorDolares) FROM p8 x WHERE x.NumeroPermiso = v.NumeroPermiso
            AND x.IdCompany = v.IdCompany AND (x.FechaPago < v.FechaPago OR (x.FechaPago = v.FechaPago
            AND x.IdDetallePrepedimento <= v.IdDetallePrepedimento))) AS Saldo,
         v.CantidadUMT
  FROM p8 v
  WHERE (v.IdCompany = CompanyReport OR (CompanyReport = -1 AND v.RFC = rfcCompany))
    AND v.NumeroPermiso IS NOT NULL
    AND (NumeroPedimento IS NULL OR v.NumeroPedimento LIKE CONCAT('%', NumeroPedimento, '%'))
    AND (NumeroPartida IS NULL OR v.NumeroPartida = NumeroPartida)
    AND (Fraccion IS NULL OR v.Fraccion LIKE CONCAT(Fraccion, '%'))
    AND (Descripcion IS NULL OR v.Descripcion LIKE CONCAT('%', Descripcion, '%'))
    AND (NumeroCertificado IS NULL OR v.NumeroPermiso = NumeroCertificado)
    AND (FechaPago IS NULL OR v.FechaPago < DATE_ADD(FechaPago, INTERVAL 1 DAY))
  ORDER BY v.NumeroPermiso, v.FechaPago, v.IdDetallePrepedimento;
END //

-- clsPrepedimento.ST_ReportInvoiceDischarge: the company's export invoices of the customer (or invoice) between the dates
-- with the model shipped (Output, its description in the user's language), and the pedimento items each discharged
-- (Input); customer or invoice 0: any
CREATE OR REPLACE PROCEDURE ST_ReportInvoiceDischarge(IN IdCustomer INT, IN IdInvoice INT, IN InitDate DATETIME, IN EndDate DATETIME,
  IN IdCompany INT, IN Culture VARCHAR(10))
BEGIN
  SELECT DISTINCT f.IdFactura, f.NumeroFactura AS Invoice, f.FechaFactura AS InvoiceDate, c.RazonSocial AS Customer,
         c.RFC AS TaxId, m.NumeroParteCompania AS Model,
         CASE WHEN Culture LIKE 'en%' THEN COALESCE(NULLIF(m.DescParteIngles, ''), m.DescParte) ELSE m.DescParte END AS Description,
         x.ModelQuantity AS Quantity
  FROM Factura f JOIN ST_vInvoiceDischarge x ON x.IdFactura = f.IdFactura JOIN Parte m ON m.IdParte = x.IdModel
    LEFT JOIN GT_ENTIDADES c ON c.IdEntidad = f.IdCliente
  WHERE f.IdCompania = IdCompany AND f.FechaFactura >= InitDate AND f.FechaFactura < DATE_ADD(EndDate, INTERVAL 1 DAY)
    AND (IdCustomer IS NULL OR IdCustomer <= 0 OR f.IdCliente = IdCustomer) AND (IdInvoice IS NULL OR IdInvoice <= 0 OR f.IdFactura = IdInvoice)
  ORDER BY f.FechaFactura, f.NumeroFactura;
  SELECT f.IdFactura, f.NumeroFactura AS Invoice, v.NumeroPedimento AS ImpoExpoForm, v.ClavePedimento AS Code,
         v.FechaPago AS Date, v.NumeroParte AS Part, 'PZA' AS PMU, v.Fraccion AS HTSCode, x.PreviousQty, x.Incorporado,
         x.Scrap, x.Merma, x.PreviousQty - x.Incorporado - x.Scrap - x.Merma AS CurrentQty,
         v.ValorAduana AS CustomsValues, v.ValorComercial AS ComercialValue
  FROM Factura f JOIN ST_vInvoiceDischarge x ON x.IdFactura = f.IdFactura
    JOIN ST_vPartidasPedimento v ON v.IdDetallePrepedimento = x.IdDetallePrepedimento
  WHERE f.IdCompania = IdCompany AND f.FechaFactura >= InitDate AND f.FechaFactura < DATE_ADD(EndDate, INTERVAL 1 DAY)
    AND (IdCustomer IS NULL OR IdCustomer <= 0 OR f.IdCliente = IdCustomer) AND (IdInvoice IS NULL OR IdInvoice <= 0 OR f.IdFactura = IdInvoice)
  ORDER BY f.NumeroFactura, v.NumeroPedimento;
END //

-- clsPrepedimento.ST_ReportBillOfMaterialsWithoutWasteScrap: the bill of materials (standard, MaterialStructure, or actual,
-- MaterialStructureActual) of a model at a date, or the structures holding a part valid in a date range; quantities
-- without waste and/or scrap when asked
CREATE OR REPLACE PROCEDURE ST_ReportBillOfMaterialsWithoutWasteScrap(IN dtpStartDate DATETIME, IN dtpEndDate DATETIME,
  IN PartModel INT, IN BOM INT, IN Nivel INT, IN IdCompany INT, IN Scrap TINYINT, IN Waste TINYINT)
BEGIN
  SELECT Nivel AS Level, m.NumeroParteCompania AS Model, p.NumeroParteCompania AS Part, p.DescParte AS Description,
         s.Quantity, s.Waste, s.Scrap,
         s.Quantity + CASE WHEN Waste = 1 THEN 0 ELSE s.Waste END + CASE WHEN Scrap = 1 THEN 0 ELSE s.Scrap END AS TotalQuantity,
         s.StartDate, s.EndDate
  FROM (SELECT IdCompany, IdPartModelParent AS IdModel, IdPartModel AS IdPart, RequiredQty AS Quantity, WasteQty AS Waste,
               ScrapQty AS Scrap, 1 AS Standard, StartDate, EndDate FROM MaterialStructure
        UNION ALL SELECT IdCompany, IdModel, IdPart, RequiredQty, WasteQty, ScrapQty, 0, StartDate, EndDate FROM MaterialStructureActual) s
    JOIN Parte m ON m.IdParte = s.IdModel JOIN Parte p ON p.IdParte = s.IdPart
  WHERE s.IdCompany = IdCompany AND s.Standard = BOM
    AND (CASE WHEN dtpEndDate IS NULL
              THEN (PartModel IS NULL OR s.IdModel = PartModel)
                   AND (dtpStartDate IS NULL OR (s.StartDate <= dtpStartDate AND (s.EndDate IS NULL OR s.EndDate >= dtpStartDate)))
              ELSE (PartModel IS NULL OR s.IdPart = PartModel)
                   AND (dtpStartDate IS NULL OR s.StartDate >= dtpStartDate) AND s.StartDate < DATE_ADD(dtpEndDate, INTERVAL 1 DAY)
         END)
  ORDER BY m.NumeroParteCompania, p.NumeroParteCompania;
END //

-- ConsumptionOrderBLL.SelectForReport (ReportConsumption): the consumptions of the filters (-1/NULL: any)
CREATE OR REPLACE PROCEDURE ST_SelectConsumptionOrderForReport(IN IdCompany INT, IN Origin CHAR(1), IN DateInit DATETIME,
  IN DateEnd DATETIME, IN IdModel INT, IN IdPart INT, IN IdSalesOrder INT, IN WorkOrderNumber VARCHAR(50), IN IdShippingNotice INT)
BEGIN
  SELECT c.IdConsumptionOrder, c.WorkOrderNumber, c.SalesOrderNumber, m.NumeroParteCompania AS CompanyModelNumber,
         p.NumeroParteCompania AS CompanyPartNumber, p.DescParte AS Description, c.ProductQuantity, c.Incorporated,
         c.Scrap, c.Wastage, c.Variance, c.Date, c.Origin
  FROM ST_ConsumptionOrder c JOIN Parte m ON m.IdParte = c.IdModel JOIN Parte p ON p.IdParte = c.IdPart
  WHERE c.IdCompany = IdCompany AND (Origin IS NULL OR c.Origin = Origin)
    AND (DateInit IS NULL OR c.Date >= DateInit) AND (DateEnd IS NULL OR c.Date < DATE_ADD(DateEnd, INTERVAL 1 DAY))
    AND (IdModel IS NULL OR IdModel <= 0 OR c.IdModel = IdModel) AND (IdPart IS NULL OR IdPart <= 0 OR c.IdPart = IdPart)
    AND (IdSalesOrder IS NULL OR IdSalesOrder <= 0 OR c.IdSalesOrder = IdSalesOrder)
    AND (WorkOrderNumber IS NULL OR WorkOrderNumber = '' OR c.WorkOrderNumber = WorkOrderNumber)
    AND (IdShippingNotice IS NULL OR IdShippingNotice <= 0 OR c.IdShippingNotice = IdShippingNotice)
  ORDER BY c.Date, c.WorkOrderNumber, p.NumeroParteCompania;
END //

-- ReportBuyers: the packages received of the filters, with the column Formato the screen format drops
CREATE OR REPLACE PROCEDURE ST_GetBuyersReport(IN TrackingNumber VARCHAR(50), IN FTN VARCHAR(50), IN Type VARCHAR(10),
  IN Carrier INT, IN Supplier INT, IN PartNumber INT, IN PO INT, IN Project VARCHAR(50), IN Culture VARCHAR(10),
  IN Formato VARCHAR(20), IN ImpDateFrom VARCHAR(10), IN ImpDateTo VARCHAR(10))
BEGIN
  SELECT b.TrackingNumber, b.FTN, t.Description AS PackageType, ca.RazonSocial AS Carrier, su.RazonSocial AS Supplier,
         pa.NumeroParteCompania AS PartNumber, b.OrderNumber AS PO, b.Project, b.Quantity, b.ImportDate, Formato
  FROM ST_BuyerPackage b
    LEFT JOIN PackageType t ON t.IdPackageType = b.IdPackageType AND t.Culture = Culture
    LEFT JOIN GT_ENTIDADES ca ON ca.IdEntidad = b.IdCarrier LEFT JOIN GT_ENTIDADES su ON su.IdEntidad = b.IdSupplier
    LEFT JOIN Parte pa ON pa.IdParte = b.IdPart
  WHERE (TrackingNumber IS NULL OR b.TrackingNumber LIKE CONCAT('%', TrackingNumber, '%'))
    AND (FTN IS NULL OR b.FTN LIKE CONCAT('%', FTN, '%')) AND (Type IS NULL OR b.IdPackageType = Type)
    AND (Carrier IS NULL OR b.IdCarrier = Carrier) AND (Supplier IS NULL OR b.IdSupplier = Supplier)
    AND (PartNumber IS NULL OR b.IdPart = PartNumber) AND (PO IS NULL OR b.IdOrder = PO)
    AND (Project IS NULL OR b.Project LIKE CONCAT('%', Project, '%'))
    AND (ImpDateFrom IS NULL OR b.ImportDate >= STR_TO_DATE(ImpDateFrom, '%m-%d-%Y'))
    AND (ImpDateTo IS NULL OR b.ImportDate < DATE_ADD(STR_TO_DATE(ImpDateTo, '%m-%d-%Y'), INTERVAL 1 DAY))
  ORDER BY b.ImportDate, b.TrackingNumber;
END //

-- ReportAVC: the crossing notice (CodigoBarrasURL is filled by the report with the QR of CodigoBarras), its document type
-- and crossing mode in the user's language
CREATE OR REPLACE PROCEDURE ST_AVCReport(IN culture VARCHAR(10), IN IdAVC INT)
BEGIN
  SELECT a.IdAVC, a.NumeroAVC AS FolioAVC, a.FechaEmision AS EmisionDate, a.NumeroAVC AS CodigoBarras,
         CAST('' AS CHAR(500)) AS CodigoBarrasURL,
         COALESCE(a.ClaveAduana, (SELECT c.StringVar1 FROM GT_CATALOGOS c WHERE c.IdCatalogo = a.IdAduana)) AS Aduana,
         CASE WHEN a.TipoOperacion IN ('1', 'Importación', 'Importacion') THEN IF(culture LIKE 'en%', 'Import', 'Importación')
              WHEN a.TipoOperacion IN ('2', 'Exportación', 'Exportacion') THEN IF(culture LIKE 'en%', 'Export', 'Exportación')
              ELSE a.TipoOperacion END AS OperationType,
         COALESCE(CASE WHEN culture LIKE 'en%' THEN COALESCE(td.Description, td.Descripcion) ELSE td.Descripcion END, a.TipoDocumento) AS DocumentType,
         COALESCE(CASE WHEN culture LIKE 'en%' THEN COALESCE(mc.Description, mc.Descripcion) ELSE mc.Descripcion END, a.ModalidadCruce) AS ModalidadCruce, CONCAT(COALESCE(a.TAG, ''), ' / ', COALESCE(a.NumeroGafete, '')) AS TAGUniqueBadge,
         a.Contenedor AS Containers, a.Candados AS Seals, a.NumeroPedimento AS InformationDocType, a.CartaPorte AS FolioFiscal,
         a.DatosAdicionales AS AditionalData, a.ValidacionAgencia AS FolioValidationAgency, e.RazonSocial AS Company
  FROM AVC a JOIN GT_ENTIDADES e ON e.IdEntidad = a.IdCompany
    LEFT JOIN TipoDocumentoAVC td ON td.IdTipoDocumento = a.IdTipoDocumento
    LEFT JOIN ModalidadCruce mc ON mc.IdModalidadCruce = a.IdModalidadCruce
  WHERE a.IdAVC = IdAVC;
END //

-- ReporteManifestacionValorDetalle: a value manifest's importer, requester, acknowledgment, pedimentos, adjustments,
-- prices, totals and e-documents (eleven result sets). The importer and requester are the last acknowledgment's; a
-- manifest not sent yet (the Enviar dialog's preview) has none, so its own importer (GT_ENTIDADES) and its e.firma's RFC and name are read
CREATE OR REPLACE PROCEDURE ST_ReportmanifestacionValorDetalle(IN IdNMV INT, IN Culture VARCHAR(10))
BEGIN
  SELECT x.rfcImportador, x.nombreORazonSocialImportador FROM (
    SELECT a.rfcImportador, a.nombreORazonSocialImportador, a.IdMVDatosAcuse AS k FROM ST_MVDatosAcuse a WHERE a.IdNManifestacionValor = IdNMV
    UNION ALL SELECT e.RFC, e.RazonSocial, 0 FROM ST_NManifestacionValor m JOIN GT_ENTIDADES e ON e.IdEntidad = m.IdImportadorExportador
      WHERE m.IdNManifestacionValor = IdNMV) x ORDER BY x.k DESC LIMIT 1;
  SELECT x.rfcSolicitante, x.nombreORazonSocialSolicitante FROM (
    SELECT a.rfcSolicitante, a.nombreORazonSocialSolicitante, a.IdMVDatosAcuse AS k FROM ST_MVDatosAcuse a WHERE a.IdNManifestacionValor = IdNMV
    UNION ALL SELECT f.RFC, f.Name, 0 FROM ST_NManifestacionValor m JOIN ST_FIELXUser f ON f.IdFIELXUser = m.IdFIELXUser
      WHERE m.IdNManifestacionValor = IdNMV) x ORDER BY x.k DESC LIMIT 1;
  SELECT c.Cove AS pCOVE, c.Cove AS COVE, i.Clave AS Incoterm, IF(c.ExisteVinculacion = 1, IF(Culture LIKE 'en%', 'Yes', 'Sí'), 'No') AS Vinculacion,
         IF(Culture LIKE 'en%', COALESCE(v.Description, v.Descripcion), v.Descripcion) AS MetodoValoracion
    FROM ST_MVInformacionCove c LEFT JOIN ST_MVINCOTERM i ON i.IdMVINCOTERM = c.IdMVINCOTERM
    LEFT JOIN ST_MVMetodoValoracion v ON v.IdMVMetodoValoracion = c.IdMetodoValoracion WHERE c.IdNManifestacionValor = IdNMV;
  SELECT c.Cove AS COVE, p.NumeroPedimento, p.Patente, p.Aduana AS ClaveAduana FROM ST_MVInformacionCove c
    JOIN ST_MVPedimentos p ON p.IdMVInformacionCove = c.IdMVInformacionCove WHERE c.IdNManifestacionValor = IdNMV;
  SELECT c.Cove AS COVE, x.Importe FROM ST_MVInformacionCove c JOIN ST_MVIncrementables x ON x.IdMVInformacionCove = c.IdMVInformacionCove
    WHERE c.IdNManifestacionValor = IdNMV;
  SELECT c.Cove AS COVE, x.Importe FROM ST_MVInformacionCove c JOIN ST_MVDecrementables x ON x.IdMVInformacionCove = c.IdMVInformacionCove
    WHERE c.IdNManifestacionValor = IdNMV;
  SELECT c.Cove AS COVE, x.FechaPago, x.Total, COALESCE(l.Descripcion, t.DescripcionDefault) AS FormaPago, m.StringVar2 AS Moneda, x.TipoCambio
    FROM ST_MVInformacionCove c JOIN ST_MVPrecioPagado x ON x.IdMVInformacionCove = c.IdMVInformacionCove
    LEFT JOIN ST_MVTipoPago t ON t.IdMVTipoPago = x.IdTipoPago LEFT JOIN ST_MVTipoPagoLng l ON l.IdMVTipoPago = x.IdTipoPago AND l.Culture = Culture
    LEFT JOIN GT_CATALOGOS m ON m.IdCatalogo = x.IdTipoMoneda WHERE c.IdNManifestacionValor = IdNMV;
  SELECT c.Cove AS COVE, x.Total, m.StringVar2 AS Moneda FROM ST_MVInformacionCove c JOIN ST_MVPrecioPorPagar x ON x.IdMVInformacionCove = c.IdMVInformacionCove
    LEFT JOIN GT_CATALOGOS m ON m.IdCatalogo = x.IdTipoMoneda WHERE c.IdNManifestacionValor = IdNMV;
  SELECT c.Cove AS COVE, x.Fecha, x.Motivo, x.PrestacionMercancia FROM ST_MVInformacionCove c
    JOIN ST_MVCompensoPago x ON x.IdMVInformacionCove = c.IdMVInformacionCove WHERE c.IdNManifestacionValor = IdNMV;
  SELECT (SELECT COALESCE(TRUNCATE(SUM(x.Total) * (SELECT TRUNCATE(COALESCE(TipoCambioP, 1), 3) FROM ST_NManifestacionValor WHERE IdNManifestacionValor = IdNMV), 3), 0) FROM ST_MVPrecioPagado x JOIN ST_MVInformacionCove c ON c.IdMVInformacionCove = x.IdMVInformacionCove WHERE c.IdNManifestacionValor = IdNMV) AS TotalPrecioPagado,
         (SELECT COALESCE(TRUNCATE(SUM(x.Total) * (SELECT TRUNCATE(COALESCE(TipoCambioP, 1), 3) FROM ST_NManifestacionValor WHERE IdNManifestacionValor = IdNMV), 3), 0) FROM ST_MVPrecioPorPagar x JOIN ST_MVInformacionCove c ON c.IdMVInformacionCove = x.IdMVInformacionCove WHERE c.IdNManifestacionValor = IdNMV) AS TotalPrecioPorPagar,
         (SELECT COALESCE(SUM(x.Importe), 0) FROM ST_MVIncrementables x JOIN ST_MVInformacionCove c ON c.IdMVInformacionCove = x.IdMVInformacionCove WHERE c.IdNManifestacionValor = IdNMV) AS TotalIncrementables,
         (SELECT COALESCE(SUM(x.Importe), 0) FROM ST_MVDecrementables x JOIN ST_MVInformacionCove c ON c.IdMVInformacionCove = x.IdMVInformacionCove WHERE c.IdNManifestacionValor = IdNMV) AS TotalDecrementables;
  SELECT c.Cove AS COVE, m.eDocument AS EDocument FROM ST_MVInformacionCove c JOIN ST_NManifestacionValor m ON m.IdNManifestacionValor = c.IdNManifestacionValor
    WHERE c.IdNManifestacionValor = IdNMV AND m.eDocument IS NOT NULL;
END //

-- its subreport: the same sets of one COVE
CREATE OR REPLACE PROCEDURE ST_SubReportManifestacionValorDetalle(IN IdNMV INT, IN Culture VARCHAR(10), IN COVE VARCHAR(20))
BEGIN
  SELECT c.Cove AS COVE, i.Clave AS Incoterm, IF(c.ExisteVinculacion = 1, IF(Culture LIKE 'en%', 'Yes', 'Sí'), 'No') AS Vinculacion,
         IF(Culture LIKE 'en%', COALESCE(v.Description, v.Descripcion), v.Descripcion) AS MetodoValoracion
    FROM ST_MVInformacionCove c LEFT JOIN ST_MVINCOTERM i ON i.IdMVINCOTERM = c.IdMVINCOTERM
    LEFT JOIN ST_MVMetodoValoracion v ON v.IdMVMetodoValoracion = c.IdMetodoValoracion WHERE c.IdNManifestacionValor = IdNMV AND c.Cove = COVE;
  SELECT c.Cove AS COVE, p.NumeroPedimento, p.Patente, p.Aduana AS ClaveAduana FROM ST_MVInformacionCove c
    JOIN ST_MVPedimentos p ON p.IdMVInformacionCove = c.IdMVInformacionCove WHERE c.IdNManifestacionValor = IdNMV AND c.Cove = COVE;
  SELECT c.Cove AS COVE, x.Importe FROM ST_MVInformacionCove c JOIN ST_MVIncrementables x ON x.IdMVInformacionCove = c.IdMVInformacionCove
    WHERE c.IdNManifestacionValor = IdNMV AND c.Cove = COVE;
  SELECT c.Cove AS COVE, x.Importe FROM ST_MVInformacionCove c JOIN ST_MVDecrementables x ON x.IdMVInformacionCove = c.IdMVInformacionCove
    WHERE c.IdNManifestacionValor = IdNMV AND c.Cove = COVE;
  SELECT c.Cove AS COVE, x.FechaPago, x.Total, COALESCE(l.Descripcion, t.DescripcionDefault) AS FormaPago, m.StringVar2 AS Moneda, x.TipoCambio
    FROM ST_MVInformacionCove c JOIN ST_MVPrecioPagado x ON x.IdMVInformacionCove = c.IdMVInformacionCove
    LEFT JOIN ST_MVTipoPago t ON t.IdMVTipoPago = x.IdTipoPago LEFT JOIN ST_MVTipoPagoLng l ON l.IdMVTipoPago = x.IdTipoPago AND l.Culture = Culture
    LEFT JOIN GT_CATALOGOS m ON m.IdCatalogo = x.IdTipoMoneda WHERE c.IdNManifestacionValor = IdNMV AND c.Cove = COVE;
  SELECT c.Cove AS COVE, x.Total, m.StringVar2 AS Moneda FROM ST_MVInformacionCove c JOIN ST_MVPrecioPorPagar x ON x.IdMVInformacionCove = c.IdMVInformacionCove
    LEFT JOIN GT_CATALOGOS m ON m.IdCatalogo = x.IdTipoMoneda WHERE c.IdNManifestacionValor = IdNMV AND c.Cove = COVE;
  SELECT c.Cove AS COVE, x.Fecha, x.Motivo, x.PrestacionMercancia FROM ST_MVInformacionCove c
    JOIN ST_MVCompensoPago x ON x.IdMVInformacionCove = c.IdMVInformacionCove WHERE c.IdNManifestacionValor = IdNMV AND c.Cove = COVE;
END //

-- PartialShipmentsReport: the partial shipment (parte II, as Pop_PartialShipments stores it) of a pedimento (the one
-- Pop_GeneratePartialShipmentReport picked: its own or its items'; its consecutive number, its creation as the exit; the
-- bar code patente + pedimento + consecutive, whose image is added by the report), the pedimento's items it carries (its
-- own lines: their pedimento item, or the invoice line's, with the quantities shipped) and the pedimento's containers
CREATE OR REPLACE PROCEDURE ST_ReportePartialShipments(IN IdPartialShipment INT, IN IdPrepedimento INT)
BEGIN
  SELECT ps.IdPartialShipment, ps.ShipmentNumber AS Consecutivo, pp.NumeroPedimento, pp.ClaveAduana AS Aduana, pp.Patente, e.RazonSocial AS Compania,
         e.RFC, ps.CreatedDate AS FechaSalida, ps.PlateNumber,
         CONCAT(pp.Patente, pp.NumeroPedimento, LPAD(ps.ShipmentNumber, GREATEST(2, CHAR_LENGTH(ps.ShipmentNumber)), '0')) AS CodigoBarras,
         CAST('' AS CHAR(10000)) AS ImgCodigoBarras
  FROM ST_PartialShipment ps JOIN GT_Prepedimento pp ON pp.IdPrepedimento = IdPrepedimento
    JOIN GT_ENTIDADES e ON e.IdEntidad = pp.IdCompany
  WHERE ps.IdPartialShipment = IdPartialShipment;
  SELECT d.NumeroPartida, d.Fraccion, d.Descripcion, s.CantidadUMC AS Cantidad, s.CantidadUMT, d.ValorComercial
  FROM ST_PartialShipmentDetail s JOIN GT_DetallePrepedimento d ON d.IdPrepedimento = IdPrepedimento
    AND (d.IdDetallePrepedimento = s.IdDetallePrepedimento OR (COALESCE(s.IdDetallePrepedimento, 0) <= 0 AND d.IdDetalleFactura = s.IdDetalleFactura))
  WHERE s.IdPartialShipment = IdPartialShipment AND s.Active = 1 ORDER BY d.NumeroPartida;
  SELECT c.NumeroContenedor FROM GT_ContenedoresXPedimento c WHERE c.IdPrepedimento = IdPrepedimento;
END //

-- ReportRelacionDocumentos (EXEC text): the header, the pedimentos and the containers of a document relation
CREATE OR REPLACE PROCEDURE ST_ReporteRelacionDocumentos(IN IdPrepedimentos VARCHAR(1000), IN IdAduanaDespacho INT, IN IdPatente INT,
  IN IdContainers VARCHAR(1000), IN CAAT VARCHAR(20), IN DateRelease DATETIME, IN IdListDoc INT)
BEGIN
  SELECT l.Folio AS NumOP, l.Folio AS CodigoBarras, CAST('' AS CHAR(500)) AS CodigoBarrasURL, CAAT AS CAAT,
         CONCAT(COALESCE(c.StringVar1, ''), ' ', c.Nombre) AS AduanaDespacho, p.Patente AS NumPatenteOAutorizacion,
         p.Nombre AS NombreAgenteOAduanal, DateRelease AS FechaEmision
  FROM ST_ListDocument l LEFT JOIN GT_CATALOGOS c ON c.IdCatalogo = IdAduanaDespacho
    LEFT JOIN GT_Patentes p ON p.IdPatente = IdPatente
  WHERE l.IdListDocument = IdListDoc;
  SELECT ROW_NUMBER() OVER (ORDER BY pp.NumeroPedimento) AS Consecutivo, pp.NumeroPedimento, '' AS NumeroCove
  FROM GT_Prepedimento pp WHERE FIND_IN_SET(pp.IdPrepedimento, IdPrepedimentos) > 0;
  SELECT ct.NumeroContenedor AS NumeroContenedores
  FROM GT_ContenedoresXPedimento ct WHERE FIND_IN_SET(ct.IdContenedorXPedimento, IdContainers) > 0;
END //

-- Module 00 (shared controls): ShipmentTraficoBLL.GetInfoTramosTrafico: the legs of a shipment, one result set each.
-- QUERY 'ALL' (DashboardTimeline, TarjetaTrafico) gives them all in the order they read them: 0 the shipment, 1
-- ship-from, 2 its address, 3 orders, 4-5 pick-up to port of shipment (guide, equipment: ST_ShipmentTraficoPEPO), 6
-- port of shipment, 7-8 to the port of arrival (carrier, equipment: ST_ShipmentTraficoPOPD), 9 at the port of arrival
-- (port entry, the port), 10 its pedimentos, 11 its customs events (ST_ShipmentTraficoPDADespacho, its pedimentos
-- paid), 12 (none), 13 to the final destination (the cargo orders of ST_ShipmentTraficoPDADF, one row each, scanned
-- (ESTATUS 0) when closed), 14 customs clearances, 15 final destinations (each cargo order's location), 16 the shipper.
-- The Dashboard service's Tramo* methods ask one leg each and read its sets from 0, in the same order: PE 0-3 and 16;
-- PEPOS 4-5; POS 6; POSPDA 7-8; PDA 9-11 and 14; PDADF 0, 8 and 13; DF 13 and 15; so do the dashboard page's dialogs
-- that their answers open: EQPEPOS 5, EQPOPDA and EQPDADF 8 (Equipo, Numero), PEDIPDA 10, EVENPDA 11 and 14, COPDADF
-- 13, UBPDADF 15. Any other QUERY: all.
CREATE OR REPLACE PROCEDURE ST_GetInfoTramosTrafico(IN IDSHIPMENTTRAFICO INT, IN CULTURE VARCHAR(10), IN QUERY VARCHAR(20))
BEGIN
  DECLARE q VARCHAR(20) DEFAULT IF(QUERY IN ('PE', 'PEPOS', 'POS', 'POSPDA', 'PDA', 'PDADF', 'DF', 'EQPEPOS', 'EQPOPDA', 'EQPDADF',
    'PEDIPDA', 'EVENPDA', 'COPDADF', 'UBPDADF'), QUERY, 'ALL');
  IF q IN ('ALL', 'PE', 'PDADF') THEN
    SELECT s.IdShipmentTrafico, s.TrackingNumber, s.Status, s.OperationType FROM ST_ShipmentTrafico s WHERE s.IdShipmentTrafico = IDSHIPMENTTRAFICO;
  END IF;
  IF q IN ('ALL', 'PE') THEN
    SELECT e.NombreCorto AS ShipFrom FROM ST_ShipmentTrafico s JOIN GT_ENTIDADES e ON e.IdEntidad = s.IdShipmentOf
      WHERE s.IdShipmentTrafico = IDSHIPMENTTRAFICO;
    SELECT e.Dir1 AS UbicacionGeo FROM ST_ShipmentTrafico s JOIN GT_ENTIDADES e ON e.IdEntidad = s.IdShipmentOf
      WHERE s.IdShipmentTrafico = IDSHIPMENTTRAFICO;
    SELECT x.OrderNumber FROM ST_InvoiceXShipmentTrafico x WHERE x.IdShipmentTrafico = IDSHIPMENTTRAFICO AND x.OrderNumber IS NOT NULL;
  END IF;
  IF q IN ('ALL', 'PEPOS') THEN
    SELECT p.ShipmentDate AS FECHAEMBARQUE, p.BLMasterGuide AS GUIA, p.BLHouseGuide AS GUIAHOUSE,
           COALESCE(c.RazonSocial, p.CarrierName) AS PEPOSENTIDAD
      FROM ST_ShipmentTraficoPEPO p LEFT JOIN GT_ENTIDADES c ON c.IdEntidad = p.IdCarrier WHERE p.IdShipmentTrafico = IDSHIPMENTTRAFICO;
  END IF;
  IF q IN ('ALL', 'PEPOS', 'EQPEPOS') THEN
    SELECT se.EquipmentNumber AS EquipmentNumberPEPOS, COALESCE(CASE WHEN CULTURE LIKE 'en%' THEN t.Description ELSE t.Descripcion END, t.Code, '') AS Equipo, se.EquipmentNumber AS Numero
      FROM ST_ShipmentEquipment se LEFT JOIN ST_CatEquipmentType t ON t.IdCatalog = se.IdEquipmentType
      WHERE se.IdShipmentTrafico = IDSHIPMENTTRAFICO AND se.IdShipmentTraficoPEPO IS NOT NULL;
  END IF;
  IF q IN ('ALL', 'POS') THEN
    SELECT CONCAT_WS(', ', o.Name, NULLIF(o.City, o.Name), o.State, o.Country) AS UbiGeoPOS
      FROM ST_ShipmentTraficoPEPO p JOIN ST_Port o ON o.IdPort = p.IdOriginPort WHERE p.IdShipmentTrafico = IDSHIPMENTTRAFICO;
  END IF;
  IF q IN ('ALL', 'POSPDA') THEN
    SELECT p.ETA, p.DateArrivalPort AS FECHAARRIBO, p.Linea1 AS LINEATRASPORTE FROM ST_ShipmentTraficoPOPD p
      WHERE p.IdShipmentTrafico = IDSHIPMENTTRAFICO;
  END IF;
  IF q IN ('ALL', 'POSPDA', 'PDADF', 'EQPOPDA', 'EQPDADF') THEN
    SELECT se.EquipmentNumber AS EquipmentNumberPOSPDA, COALESCE(CASE WHEN CULTURE LIKE 'en%' THEN t.Description ELSE t.Descripcion END, t.Code, '') AS Equipo, se.EquipmentNumber AS Numero
      FROM ST_ShipmentEquipment se LEFT JOIN ST_CatEquipmentType t ON t.IdCatalog = se.IdEquipmentType
      WHERE se.IdShipmentTrafico = IDSHIPMENTTRAFICO AND se.IdShipmentTraficoPOPD IS NOT NULL;
  END IF;
  IF q IN ('ALL', 'PDA') THEN
    SELECT e.ArrivalDate AS FECHADFI, c.RazonSocial AS PDAENTIDAD, CONCAT_WS(', ', c.Ciudad, c.Estado, c.Pais) AS UbiGeO,
           (SELECT CONCAT_WS(', ', o.Name, NULLIF(o.City, o.Name), o.State, o.Country) FROM ST_ShipmentTraficoPOPD pd
             JOIN ST_Port o ON o.IdPort = pd.IdDestinationPort WHERE pd.IdShipmentTrafico = e.IdShipmentTrafico LIMIT 1) AS UbiGeoPDA
      FROM ST_PortEntry e LEFT JOIN GT_ENTIDADES c ON c.IdEntidad = e.IdCompany WHERE e.IdShipmentTrafico = IDSHIPMENTTRAFICO;
  END IF;
  IF q IN ('ALL', 'PDA', 'PEDIPDA') THEN
    SELECT DISTINCT p.IdPrepedimento, COALESCE(p.NumeroPedimento, CAST(p.IdPrepedimento AS CHAR)) AS NumeroPedimento, p.TipoOperacion,
           p.ClaveAduana AS Aduana, p.Patente, k.Clave, p.FechaPago
      FROM ST_InvoiceXShipmentTrafico x JOIN FacturaXPedimento fp ON fp.IdFactura = x.IdInvoice
        JOIN GT_Prepedimento p ON p.IdPrepedimento = fp.IdPrepedimento LEFT JOIN GT_ClavesPedimento k ON k.IdClave = p.IdClavePedimento
      WHERE x.IdShipmentTrafico = IDSHIPMENTTRAFICO;
  END IF;
  IF q IN ('ALL', 'PDA', 'EVENPDA') THEN
    SELECT d.DispatchAppointment AS CITADESPACHO, d.DeconsolidationDate AS DESCONSOLIDACION,
           (SELECT MAX(a.CreatedDate) FROM ST_AuditXDocumentType a WHERE a.IdShipmentTrafico = d.IdShipmentTrafico) AS DOCCOMPLETOS,
           (SELECT MIN(e.ArrivalDate) FROM ST_PortEntry e WHERE e.IdShipmentTrafico = d.IdShipmentTrafico) AS LLEGADAMERCANCIA,
           (SELECT MAX(pp.FechaPago) FROM ST_InvoiceXShipmentTrafico x JOIN FacturaXPedimento fp ON fp.IdFactura = x.IdInvoice
             JOIN GT_Prepedimento pp ON pp.IdPrepedimento = fp.IdPrepedimento WHERE x.IdShipmentTrafico = d.IdShipmentTrafico) AS PEDIMENTOPAGADO,
           d.PrevioDate AS PREVIO, d.WarehouseDate AS RECINTOFISCALIZADO, NULL AS REMESACONCLUIDA, NULL AS DESADUANAMIENTO,
           d.BLDate AS REVALIDACIONBL, d.ApplicationDateAdvance AS SOLICITUDANTICIPO, d.ApplicationDatePrevio AS SOLICITUDPREVIO
      FROM ST_ShipmentTraficoPDADespacho d WHERE d.IdShipmentTrafico = IDSHIPMENTTRAFICO;
  END IF;
  IF q = 'ALL' THEN
    SELECT 1 AS Nothing FROM DUAL WHERE 1 = 0;
  END IF;
  IF q IN ('ALL', 'PDADF', 'DF', 'COPDADF') THEN
    SELECT c.CargoOrderNumber AS ORDEN, c.IdCargoOrder, c.OperationType, NULL AS ETA, MAX(p.ReceiptDate) AS FECHARECIBO,
           MAX(p.ReceivedBy) AS ReceivedBy, c.GuideNumber AS GUIA, c.EquipmentNumber AS NOEQUIPO,
           COALESCE((SELECT CASE WHEN CULTURE LIKE 'en%' THEN t.Description ELSE t.Descripcion END FROM ST_ShipmentEquipment se JOIN ST_CatEquipmentType t ON t.IdCatalog = se.IdEquipmentType
             WHERE se.IdShipmentTrafico = IDSHIPMENTTRAFICO AND se.EquipmentNumber = c.EquipmentNumber LIMIT 1), '') AS TEQUIPO,
           IF(c.Status = 'C', 0, 1) AS ESTATUS
      FROM ST_ShipmentTraficoPDADF p JOIN CargoOrder c ON c.IdCargoOrder = p.IdCargoOrder WHERE p.IdShipmentTrafico = IDSHIPMENTTRAFICO
      GROUP BY c.IdCargoOrder, c.CargoOrderNumber, c.OperationType, c.GuideNumber, c.EquipmentNumber, c.Status;
  END IF;
  IF q IN ('ALL', 'PDA', 'EVENPDA') THEN
    SELECT NULL AS FechaModulacion, '' AS DODA FROM DUAL WHERE 1 = 0;
  END IF;
  IF q IN ('ALL', 'DF', 'UBPDADF') THEN
    SELECT c.IdCargoOrder, COALESCE(u.Descripcion, MAX(p.ReceivedBy)) AS ENTIDAD, CONCAT_WS(', ', u.Domicilio, u.Ciudad, u.Estado) AS UbiGeO
      FROM ST_ShipmentTraficoPDADF p JOIN CargoOrder c ON c.IdCargoOrder = p.IdCargoOrder
        LEFT JOIN GT_UBICACIONES u ON u.IdUbicacion = c.IdDestinoFinal
      WHERE p.IdShipmentTrafico = IDSHIPMENTTRAFICO
      GROUP BY c.IdCargoOrder, u.IdUbicacion, u.Descripcion, u.Domicilio, u.Ciudad, u.Estado
      HAVING u.IdUbicacion IS NOT NULL OR MAX(p.ReceiptDate) IS NOT NULL;
  END IF;
  IF q IN ('ALL', 'PE') THEN
    SELECT e.RazonSocial AS ShipmentOf FROM ST_ShipmentTrafico s LEFT JOIN GT_ENTIDADES e ON e.IdEntidad = s.IdShipmentOf
      WHERE s.IdShipmentTrafico = IDSHIPMENTTRAFICO;
  END IF;
END //

DELIMITER ;

-- Module 00 report filters: the lists their drop-downs read through SqlHelper
DELIMITER //

-- clsEntidad.ConsultarPatentes (idCompany: the company's patents) and ConsultarPatentesXEntidad (idEntidad: the
-- entity's patents): IdPatente, Numero, Nombre of the active ones (activo 1) or all, by the search's number, name, RFC and
-- CURP (prefixes, as clsEntidad passes them), type (the one the entity holds it as, else the patent's own) and country
CREATE OR REPLACE PROCEDURE GT_ConsultarPatentesXEntidad(IN idEntidad INT, IN numero VARCHAR(10), IN nombre VARCHAR(200),
  IN tipo VARCHAR(10), IN idPais INT, IN activo TINYINT, IN culture VARCHAR(10), IN rfc VARCHAR(20), IN curp VARCHAR(20),
  IN idCompany INT)
BEGIN
  SELECT p.IdPatente, p.Numero, p.Nombre, p.RFC, p.CURP, p.Activo, p.IdCompany, p.IdEntidad,
         CONCAT(p.Numero, ' - ', p.Nombre) AS DisplayPatente, COALESCE(h.Tipo, p.Tipo) AS Tipo, p.IdPais, IF(culture LIKE 'en%', COALESCE(c.Name, c.Nombre, p.Pais), COALESCE(p.Pais, c.Nombre)) AS Pais
  FROM GT_PATENTES p LEFT JOIN GT_CATALOGOS c ON c.IdCatalogo = p.IdPais
  LEFT JOIN GT_EntidadesXPatente h ON h.IdPatente = p.IdPatente AND h.IdEntidad = idEntidad AND h.Activo = 1
  WHERE (idCompany IS NULL OR p.IdCompany = idCompany)
    AND (idEntidad IS NULL OR p.IdEntidad = idEntidad
         OR p.IdPatente IN (SELECT pe.IdPatente FROM GT_PATENTESXENTIDAD pe WHERE pe.IdEntidad = idEntidad)
         OR p.IdPatente IN (SELECT x.IdPatente FROM GT_EntidadesXPatente x WHERE x.IdEntidad = idEntidad AND x.Activo = 1))
    AND (activo IS NULL OR activo = 0 OR p.Activo = 1)
    AND (numero IS NULL OR p.Numero = numero)
    AND (nombre IS NULL OR p.Nombre LIKE CONCAT('%', nombre, '%'))
    AND (rfc IS NULL OR p.RFC LIKE rfc) AND (curp IS NULL OR p.CURP LIKE curp)
    AND (tipo IS NULL OR COALESCE(h.Tipo, p.Tipo) = tipo) AND (idPais IS NULL OR p.IdPais = idPais)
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

-- clsPrepedimento.ConsultarClavesPedimentoXEntidad: the claves de pedimento (IdClave, Clave), one when idClavePedimento,
-- valid on the payment date (fechaPago yyyyMMdd: between the key's FechaInicial and FechaFinal), of the entity's
-- country (GT_ENTIDADES.IdPais) and, where the entity holds customs profiles with keys, of those profiles' keys
-- (GT_ClavesPedimentoXPerfilAduanero); of the operation (tipoOperacion 1 import, 2 export: keys of it or of both, 3),
-- consolidable when Consolidated is 1, and of the regime idRegimen (GT_CatalogosXClavePedimento, domain 38)
CREATE OR REPLACE PROCEDURE GT_ConsultarClavesPedimentoXEntidad(IN idEntidad INT, IN tipoOperacion VARCHAR(10),
  IN fechaPago VARCHAR(30), IN Consolidated TINYINT, IN idClavePedimento INT, IN idRegimen INT)
BEGIN
  SELECT k.IdClave, k.Clave
  FROM GT_ClavesPedimento k
  WHERE (idClavePedimento IS NULL OR k.IdClave = idClavePedimento)
    AND (idEntidad IS NULL OR k.IdPais IS NULL OR NOT EXISTS (SELECT 1 FROM GT_ENTIDADES e WHERE e.IdEntidad = idEntidad
         AND e.IdPais IS NOT NULL AND e.IdPais <> k.IdPais))
    AND (idEntidad IS NULL OR NOT EXISTS (SELECT 1 FROM GT_PerfilesAduanerosXEntidad pe JOIN GT_ClavesPedimentoXPerfilAduanero pk
         ON pk.IdPerfil = pe.IdPerfil WHERE pe.IdEntidad = idEntidad)
         OR k.IdClave IN (SELECT pk.IdClave FROM GT_PerfilesAduanerosXEntidad pe JOIN GT_ClavesPedimentoXPerfilAduanero pk
         ON pk.IdPerfil = pe.IdPerfil WHERE pe.IdEntidad = idEntidad))
    AND (tipoOperacion IS NULL OR TRIM(tipoOperacion) NOT IN ('1', '2') OR k.TipoOperacion IS NULL OR k.TipoOperacion = 3
         OR k.TipoOperacion = TRIM(tipoOperacion))
    AND (Consolidated IS NULL OR Consolidated = 0 OR k.Consolidated = 1)
    AND (idRegimen IS NULL OR idRegimen <= 0
         OR EXISTS (SELECT 1 FROM GT_CatalogosXClavePedimento x WHERE x.IdClave = k.IdClave AND x.IdCatalogo = idRegimen))
    AND (fechaPago IS NULL OR fechaPago = '' OR (k.FechaInicial IS NULL OR k.FechaInicial <= fechaPago)
         AND (k.FechaFinal IS NULL OR k.FechaFinal >= fechaPago))
  ORDER BY k.Clave;
END //

-- clsCatalogos.ConsultaCatalogo: the entries of a domain (or one entry), Nombre in the culture given; the kinds of unit of
-- a module (stringVar2) and the units of a kind (stringVar3) that clsCatalogos' unit lookups give
CREATE OR REPLACE PROCEDURE GT_ConsultaCatalogo(IN idCatalogo INT, IN idDominio INT, IN activo TINYINT, IN culture VARCHAR(10),
  IN stringVar2 VARCHAR(200), IN stringVar3 VARCHAR(200), IN stringVar1 VARCHAR(200))
BEGIN
  SELECT c.IdCatalogo, c.IdDominio, c.Codigo,
         CASE WHEN culture = 'en-US' THEN COALESCE(c.Name, c.Nombre) ELSE c.Nombre END AS Nombre,
         CASE WHEN culture = 'en-US' THEN COALESCE(c.Description, c.Descripcion) ELSE c.Descripcion END AS Descripcion,
         c.StringVar1, c.StringVar2, c.StringVar3, c.StringVar4, c.Activo
  FROM GT_CATALOGOS c
  WHERE (idCatalogo IS NULL OR c.IdCatalogo = idCatalogo)
    AND (idDominio IS NULL OR c.IdDominio = idDominio)
    AND (activo IS NULL OR activo = 0 OR c.Activo = 1)
    AND (stringVar2 IS NULL OR c.StringVar2 = stringVar2) AND (stringVar3 IS NULL OR c.StringVar3 = stringVar3)
    AND (stringVar1 IS NULL OR c.StringVar1 = stringVar1)
  ORDER BY 4;
END //

-- clsCatalogos.ConsultarCatalogosXClavePedimento: in db/modules/20-catalogues.sql

DELIMITER ;

-- The shared report controls of WEB/Controls (module 00). The reports that run "EXEC proc @a, ..." as text are
-- called as CALL proc(@a, ...) (Microsoft.ApplicationBlocks.Data.SqlHelper).
DELIMITER //

-- ReportResultNoDischarge: the pedimento lines the discharge result could not cover, of the RFC's companies
CREATE OR REPLACE PROCEDURE ST_ResultNoDischargeReport(IN RFC VARCHAR(20), IN IdResultReport INT)
BEGIN
  SELECT i.IdResultReport, r.ReportName, e.NumeroEntidad AS Compania, i.Patente, i.NumeroPedimento, i.Aduana, i.Clave,
         i.Fraccion, i.Material, i.FechaPago, i.Cantidad, i.CantidadDescargada,
         i.Cantidad - i.CantidadDescargada AS CantidadPendiente, i.ValorDolares
  FROM ResultReportItem i
    JOIN GT_ENTIDADES e ON e.IdEntidad = i.IdCompania
    LEFT JOIN ResultReport r ON r.IdResultReport = i.IdResultReport
  WHERE i.Discharged = 0 AND (RFC IS NULL OR e.RFC = RFC)
    AND (IdResultReport IS NULL OR i.IdResultReport = IdResultReport)
  ORDER BY i.NumeroPedimento, i.Material;
END //

-- FormResultReport: the concepts of a reconciliation result and their USD values
CREATE OR REPLACE PROCEDURE ST_GetResultReport(IN IdResultReport INT, IN Culture VARCHAR(10))
BEGIN
  SELECT c.Orden, CASE WHEN Culture LIKE 'es%' THEN c.Concepto ELSE c.Concept END AS Concept,
         CASE c.Orden WHEN 1 THEN r.BalanceValueBefore WHEN 2 THEN r.InventoryValue WHEN 3 THEN r.FrozenInventoryValue
           WHEN 4 THEN r.NotFrozenInventoryValue WHEN 5 THEN r.DischargeValue WHEN 6 THEN r.BalanceValueAfter
           WHEN 7 THEN r.GAPValue ELSE r.TotalInventoryValue END AS Value
  FROM ResultReport r CROSS JOIN (
    SELECT 1 AS Orden, 'Saldo antes de la descarga' AS Concepto, 'Balance before discharge' AS Concept
    UNION ALL SELECT 2, 'Valor del inventario', 'Inventory value'
    UNION ALL SELECT 3, 'Inventario congelado', 'Frozen inventory'
    UNION ALL SELECT 4, 'Inventario no congelado', 'Not frozen inventory'
    UNION ALL SELECT 5, 'Valor descargado', 'Discharge value'
    UNION ALL SELECT 6, 'Saldo despues de la descarga', 'Balance after discharge'
    UNION ALL SELECT 7, 'Diferencia', 'GAP'
    UNION ALL SELECT 8, 'Valor total del inventario', 'Total inventory value') c
  WHERE r.IdResultReport = IdResultReport
  ORDER BY c.Orden;
END //

-- ReportResultDischarge: the pedimento lines discharged, by operation (1 import, 2 export), filter (T transfer,
-- F domestic sales; the control passes the char 0 for none), destruction (D), regularization, company (IdCompania,
-- -1: every company of the RFC) and period
CREATE OR REPLACE PROCEDURE ST_ResultDischargeReport(IN TipoOperacion INT, IN TipoFiltro VARCHAR(1), IN IdCompania INT,
  IN RFC VARCHAR(20), IN TypeD VARCHAR(1), IN Regula VARCHAR(1), IN FechaInicio DATETIME, IN FechaFin DATETIME,
  IN Patente VARCHAR(4), IN NumeroPedimento VARCHAR(7), IN Aduana VARCHAR(3), IN FolioCTM VARCHAR(50), IN Clave VARCHAR(3),
  IN Fraccion VARCHAR(10), IN Material VARCHAR(50), IN Culture VARCHAR(10))
BEGIN
  SELECT e.NumeroEntidad AS Compania, i.Patente, i.NumeroPedimento, i.Aduana, i.Clave, i.Fraccion, i.Material,
         i.FolioCTM, i.FechaPago, i.Cantidad, i.CantidadDescargada, i.Cantidad - i.CantidadDescargada AS Saldo,
         i.ValorDolares
  FROM ResultReportItem i JOIN GT_ENTIDADES e ON e.IdEntidad = i.IdCompania
  WHERE i.Discharged = 1 AND i.TipoOperacion = TipoOperacion
    AND (IdCompania IS NULL OR IdCompania = -1 OR i.IdCompania = IdCompania) AND (RFC IS NULL OR e.RFC = RFC)
    AND (TipoFiltro IS NULL OR TipoFiltro NOT IN ('T', 'F') OR i.TipoFiltro = TipoFiltro) AND (TypeD IS NULL OR i.TypeD = TypeD)
    AND (Regula IS NULL OR i.Regula = Regula)
    AND (FechaInicio IS NULL OR i.FechaPago >= FechaInicio) AND (FechaFin IS NULL OR i.FechaPago < FechaFin + INTERVAL 1 DAY)
    AND (Patente IS NULL OR i.Patente = Patente) AND (NumeroPedimento IS NULL OR i.NumeroPedimento = NumeroPedimento)
    AND (Aduana IS NULL OR i.Aduana = Aduana) AND (FolioCTM IS NULL OR i.FolioCTM = FolioCTM)
    AND (Clave IS NULL OR i.Clave = Clave) AND (Fraccion IS NULL OR i.Fraccion = Fraccion)
    AND (Material IS NULL OR i.Material = Material)
  ORDER BY i.FechaPago, i.NumeroPedimento, i.Material;
END //

-- clsPrepedimento.ST_ReportValuesAudit (ReportValuesAudit): the pedimentos of the company paid in the period and their
-- invoices, six tables (pedimentos, invoices, their totals per pedimento, the pedimentos without invoices, the
-- invoices whose value differs from the pedimento's, and the grand totals)
CREATE OR REPLACE PROCEDURE ST_ReportValuesAuditSAT(IN dateStart DATETIME, IN dateEnd DATETIME, IN Patente VARCHAR(4),
  IN Pedimento VARCHAR(7), IN AduanaSec VARCHAR(3), IN ClaveDocumento VARCHAR(3), IN TipoOperacion INT, IN ClaveCompany INT)
BEGIN
  CREATE OR REPLACE TEMPORARY TABLE tmpValuesAudit AS
    SELECT p.IdSATPedimento, p.PatenteAduanal AS Patente, p.NumeroPedimento AS Pedimento, p.AduanaDespacho AS Aduana,
           p.ClaveDocumento AS Clave, p.ClaveTipoOperacion AS TipoOperacion, p.FechaPago, p.Impuestos
    FROM SAT_Pedimento p
    WHERE p.IdCompany = ClaveCompany AND p.FechaPago >= dateStart AND p.FechaPago < dateEnd + INTERVAL 1 DAY
      AND (Patente IS NULL OR p.PatenteAduanal = Patente) AND (Pedimento IS NULL OR p.NumeroPedimento = Pedimento)
      AND (AduanaSec IS NULL OR p.AduanaDespacho = AduanaSec) AND (ClaveDocumento IS NULL OR p.ClaveDocumento = ClaveDocumento)
      AND (TipoOperacion IS NULL OR p.ClaveTipoOperacion = TipoOperacion);
  SELECT t.Patente, t.Pedimento, t.Aduana, t.Clave, t.TipoOperacion, t.FechaPago,
         COALESCE(SUM(f.ValorAduana), 0) AS ValorAduana, COALESCE(SUM(f.ValorDolares), 0) AS ValorDolares, t.Impuestos
  FROM tmpValuesAudit t LEFT JOIN SAT_PedimentoFactura f ON f.IdSATPedimento = t.IdSATPedimento
  GROUP BY t.IdSATPedimento, t.Patente, t.Pedimento, t.Aduana, t.Clave, t.TipoOperacion, t.FechaPago, t.Impuestos
  ORDER BY t.FechaPago, t.Pedimento;
  SELECT t.Pedimento, f.NumeroFactura AS Factura, f.FechaFactura, f.Proveedor, f.ValorDolares, f.ValorAduana
  FROM tmpValuesAudit t JOIN SAT_PedimentoFactura f ON f.IdSATPedimento = t.IdSATPedimento
  ORDER BY t.Pedimento, f.NumeroFactura;
  SELECT t.Pedimento, COUNT(f.IdSATPedimentoFactura) AS Facturas, COALESCE(SUM(f.ValorDolares), 0) AS ValorDolares
  FROM tmpValuesAudit t LEFT JOIN SAT_PedimentoFactura f ON f.IdSATPedimento = t.IdSATPedimento
  GROUP BY t.IdSATPedimento, t.Pedimento ORDER BY t.Pedimento;
  SELECT t.Patente, t.Pedimento, t.Aduana FROM tmpValuesAudit t
  WHERE NOT EXISTS (SELECT 1 FROM SAT_PedimentoFactura f WHERE f.IdSATPedimento = t.IdSATPedimento);
  SELECT t.Pedimento, f.NumeroFactura AS Factura, f.ValorDolares, f.ValorAduana
  FROM tmpValuesAudit t JOIN SAT_PedimentoFactura f ON f.IdSATPedimento = t.IdSATPedimento
  WHERE f.ValorAduana < f.ValorDolares;
  SELECT COUNT(DISTINCT t.IdSATPedimento) AS Pedimentos, COALESCE(SUM(f.ValorDolares), 0) AS ValorDolares,
         COALESCE(SUM(f.ValorAduana), 0) AS ValorAduana
  FROM tmpValuesAudit t LEFT JOIN SAT_PedimentoFactura f ON f.IdSATPedimento = t.IdSATPedimento;
  DROP TEMPORARY TABLE tmpValuesAudit;
END //

-- clsPrepedimento.ST_ReportMaterialVariance (ReportMaterialVariance): the changes of a material's quantity
CREATE OR REPLACE PROCEDURE ST_ReportMaterialVariance(IN IdPart INT, IN WorkOrder VARCHAR(50), IN ModifiedDateStart DATETIME,
  IN ModifiedDateEnd DATETIME, IN IdCompany INT)
BEGIN
  SELECT p.NumeroParteCompania AS Parte, v.Quantity AS Cantidad, v.WorkOrder AS Orden, v.ModifiedDate AS Fecha,
         v.UnitOfMeasure AS Unidad
  FROM MaterialVariance v JOIN Parte p ON p.IdParte = v.IdPart
  WHERE v.IdCompany = IdCompany AND (IdPart IS NULL OR v.IdPart = IdPart) AND (WorkOrder IS NULL OR v.WorkOrder = WorkOrder)
    AND (ModifiedDateStart IS NULL OR v.ModifiedDate >= ModifiedDateStart)
    AND (ModifiedDateEnd IS NULL OR v.ModifiedDate < ModifiedDateEnd + INTERVAL 1 DAY)
  ORDER BY v.ModifiedDate, p.NumeroParteCompania;
END //

-- MaterialStructureActualBLL.SelectforReport (ReportMaterialStructure, actual BOM): a model's materials on a sales order
CREATE OR REPLACE PROCEDURE ST_GetReportMaterialStructureActual(IN IdModel INT, IN IdSalesOrder INT, IN IdCompany INT)
BEGIN
  SELECT m.NumeroParteCompania AS ModelNumber, m.DescParte AS ModelDescription, a.SalesOrder, a.SalesOrderItem,
         p.NumeroParteCompania AS PartNumber, p.DescParte AS PartDescription, a.Identifier, a.RequiredQty, a.ScrapQty,
         a.WasteQty, a.RequiredQty + a.ScrapQty + a.WasteQty AS TotalQty, a.UnitOfMeasure, a.StartDate, a.EndDate
  FROM MaterialStructureActual a JOIN Parte m ON m.IdParte = a.IdModel JOIN Parte p ON p.IdParte = a.IdPart
  WHERE a.IdCompany = IdCompany AND (IdModel IS NULL OR IdModel <= 0 OR a.IdModel = IdModel)
    AND (IdSalesOrder IS NULL OR IdSalesOrder <= 0 OR a.IdSalesOrder = IdSalesOrder)
  ORDER BY m.NumeroParteCompania, a.SalesOrder, a.SalesOrderItem;
END //

-- ReporteOrdenCarga: a cargo order's header (with its ETA, freight type, cost and currency, transport, cargo and box type,
-- transhipment and equipment change, named in the culture's language, its office and transfer), its invoices and their totals
CREATE OR REPLACE PROCEDURE ST_ReporteOrdenCarga(IN IdOrdenCarga INT, IN Culture VARCHAR(10))
BEGIN
  SELECT o.CargoOrderNumber AS NumeroOrden, o.CargoOrderNumber AS CodigoBarras, e.RazonSocial AS Compania, o.Carrier AS Transportista,
         o.Operator AS Operador, o.PlatesVehicle AS Placas, o.EquipmentNumber AS Equipo, o.GuideNumber AS Guia,
         o.BillTo AS CobrarA, o.DeliverTo AS EntregarA, o.DeliverInstructions AS Instrucciones, o.CreationDate AS FechaCreacion,
         o.OutDate AS FechaSalida, o.ETA,
         (SELECT IF(Culture LIKE 'en%', t.Description, t.Descripcion) FROM ST_FreightType t WHERE t.IdFreightType = o.IdFreightType) AS TipoFlete,
         o.AmountFreight AS CostoFlete, (SELECT IF(Culture LIKE 'en%', c.Name, c.Nombre) FROM CatCurrency c WHERE c.IdCatalog = o.IdCurrency) AS MonedaFlete,
         (SELECT IF(Culture LIKE 'en%', t.DescriptionEN, t.Description) FROM ST_ShipmentTransportType t
          WHERE t.IdShipmentTransportType = o.IdShipmentTransportType) AS TipoTransporte,
         (SELECT IF(Culture LIKE 'en%', t.Description, t.Descripcion) FROM ST_ChargeType t WHERE t.IdChargeType = o.IdCargoType) AS TipoCarga,
         (SELECT IF(Culture LIKE 'en%', t.Description, t.Descripcion) FROM ST_TipoCaja t WHERE t.IdTipoCaja = o.IdBoxType) AS BoxType,
         IF(o.Transhipment = 1, IF(Culture LIKE 'en%', 'Yes', 'Sí'), 'No') AS Transbordo,
         IF(o.Transbordo = 1, IF(Culture LIKE 'en%', 'Yes', 'Sí'), 'No') AS CambioEquipo,
         (SELECT u.NumeroUbicacion FROM GT_UBICACIONES u WHERE u.IdUbicacion = o.IdOfficeLocation) AS Oficina, o.Transfer
  FROM CargoOrder o JOIN GT_ENTIDADES e ON e.IdEntidad = o.IdCompany
  WHERE o.IdCargoOrder = IdOrdenCarga;
  SELECT d.NumeroFactura AS Factura, d.Bultos, d.PesoBruto, d.Valor
  FROM CargoOrderDetail d WHERE d.IdCargoOrder = IdOrdenCarga ORDER BY d.NumeroFactura;
  SELECT COUNT(*) AS Facturas, COALESCE(SUM(d.Bultos), 0) AS Bultos, COALESCE(SUM(d.PesoBruto), 0) AS PesoBruto,
         COALESCE(SUM(d.Valor), 0) AS Valor
  FROM CargoOrderDetail d WHERE d.IdCargoOrder = IdOrdenCarga;
END //

-- ReportPedimentoFacturas: the invoice lines of the pedimentos (type 1 import, 2 export) by payment date, pedimento,
-- invoice, invoice date, part, brand, model, submodel and serial number
CREATE OR REPLACE PROCEDURE ST_PedimentoFacturasReport(IN culture VARCHAR(10), IN initPaymentDate DATETIME,
  IN endPaymentDate DATETIME, IN impoExpoNumber VARCHAR(7), IN invoiceNumber VARCHAR(50), IN initInvoiceDate DATETIME,
  IN endInvoiceDate DATETIME, IN partNumber VARCHAR(50), IN brand VARCHAR(50), IN subModel VARCHAR(50), IN model VARCHAR(50),
  IN serialNumber VARCHAR(50), IN type VARCHAR(1), IN formato VARCHAR(10))
BEGIN
  SELECT p.NumeroPedimento AS ImportExportForm, p.PatenteAduanal AS Patent, p.AduanaDespacho AS CustomsPort,
         p.FechaPago AS PaymentDate, p.ClaveDocumento AS Clave, f.NumeroFactura AS InvoiceNumber, f.FechaFactura AS InvoiceDate,
         f.UUID, f.NumeroParte AS PartNumber, f.Descripcion, f.Marca AS Brand, f.Modelo AS Model, f.SubModelo AS SubModel,
         f.NumeroSerie AS SerialNumbers, f.Cantidad AS QuantityCUM, f.UMC AS CUM, f.PrecioUnitario AS UnitaryPrice,
         f.ValorDolares AS TotalUSD, f.PaisOrigen AS CountryOrigin, f.Fraccion AS HTSMX, f.PesoBruto AS GrossWeight,
         f.PesoNeto AS NetWeight, f.ValorAduana AS DutiableValue
  FROM SAT_Pedimento p JOIN SAT_PedimentoFactura f ON f.IdSATPedimento = p.IdSATPedimento
  WHERE (type IS NULL OR type = '' OR p.ClaveTipoOperacion = type)
    AND (initPaymentDate IS NULL OR p.FechaPago >= initPaymentDate) AND (endPaymentDate IS NULL OR p.FechaPago < endPaymentDate + INTERVAL 1 DAY)
    AND (impoExpoNumber IS NULL OR p.NumeroPedimento = impoExpoNumber) AND (invoiceNumber IS NULL OR f.NumeroFactura = invoiceNumber)
    AND (initInvoiceDate IS NULL OR f.FechaFactura >= initInvoiceDate) AND (endInvoiceDate IS NULL OR f.FechaFactura < endInvoiceDate + INTERVAL 1 DAY)
    AND (partNumber IS NULL OR f.NumeroParte = partNumber) AND (brand IS NULL OR f.Marca = brand)
    AND (subModel IS NULL OR f.SubModelo = subModel) AND (model IS NULL OR f.Modelo = model)
    AND (serialNumber IS NULL OR f.NumeroSerie = serialNumber)
  ORDER BY p.FechaPago, p.NumeroPedimento, f.NumeroFactura;
END //

-- ReporteMovimientosInventario: the inventory movements (pedimento invoice lines) of a company (ReportBy 'C') or of the
-- companies of an RFC ('R') in the period, imports (1) or exports (2)
CREATE OR REPLACE PROCEDURE ST_ReporteMovimientosInventario(IN culture VARCHAR(10), IN fechaInicial DATETIME,
  IN fechaFinal DATETIME, IN CompanyReport INT, IN rfcCompany VARCHAR(20), IN ImportForm VARCHAR(1), IN ReportBy VARCHAR(1))
BEGIN
  SELECT e.NumeroEntidad AS Compania, p.PatenteAduanal AS Patente, p.NumeroPedimento AS Pedimento, p.AduanaDespacho AS Aduana,
         p.ClaveDocumento AS Clave, p.FechaPago, f.NumeroFactura AS Factura, f.NumeroParte AS Parte, f.Descripcion,
         f.Cantidad, f.CantidadDescargada, f.Cantidad - f.CantidadDescargada AS Saldo, f.UMC, f.ValorDolares
  FROM SAT_Pedimento p JOIN SAT_vPedimentoLinea f ON f.IdSATPedimento = p.IdSATPedimento
    JOIN GT_ENTIDADES e ON e.IdEntidad = COALESCE(p.IdCompany, (SELECT MIN(ce.IdEntidad) FROM GT_ENTIDADES ce WHERE ce.Tipo = 'C' AND ce.RFC = p.RfcContribuyente))
  WHERE p.ClaveTipoOperacion = ImportForm
    AND ((ReportBy = 'C' AND e.IdEntidad = CompanyReport) OR (ReportBy = 'R' AND e.RFC = rfcCompany))
    AND (fechaInicial IS NULL OR p.FechaPago >= fechaInicial) AND (fechaFinal IS NULL OR p.FechaPago < fechaFinal + INTERVAL 1 DAY)
  ORDER BY p.FechaPago, p.NumeroPedimento, f.NumeroParte;
END //

-- ReportImportInventoryBalances: the balances of the imported lines (company, or RFC when idCompany is -1), by
-- supplier, part, clave (a virtual one, when Virtual; a temporary one, with a term, when Temporal is 1, a definitive one
-- when 0), HTS code, patent, pedimento, customs and the entry / payment / invoice dates
CREATE OR REPLACE PROCEDURE ST_ReportImportInventoryBalances(IN idCompany INT, IN RFC VARCHAR(20), IN IdSupplier INT,
  IN IdPart INT, IN IdCode INT, IN Virtual TINYINT, IN Temporal TINYINT, IN HTSCode VARCHAR(10), IN Patent VARCHAR(4),
  IN Document VARCHAR(7), IN Customs VARCHAR(3), IN EntryDateStart DATETIME, IN EntryDateEnd DATETIME,
  IN PaymentDateStart DATETIME, IN PaymentDateEnd DATETIME, IN InvoiceDateStart DATETIME, IN InvoiceDateEnd DATETIME,
  IN EntryExpireStart DATETIME, IN EntryExpireEnd DATETIME, IN PaymentExpireStart DATETIME, IN PaymentExpireEnd DATETIME,
  IN InvoiceExpireStart DATETIME, IN InvoiceExpireEnd DATETIME, IN CurrentQuantityZero TINYINT)
BEGIN
  SELECT e.NumeroEntidad AS Compania, p.PatenteAduanal AS Patente, p.NumeroPedimento AS Pedimento, p.AduanaDespacho AS Aduana,
         p.ClaveDocumento AS Clave, p.FechaPago, f.NumeroFactura AS Factura, f.FechaFactura, f.Proveedor, f.NumeroParte AS Parte,
         f.Descripcion, f.Fraccion, f.Cantidad, f.CantidadDescargada, f.Cantidad - f.CantidadDescargada AS Saldo, f.UMC,
         f.ValorDolares
  FROM SAT_Pedimento p JOIN SAT_vPedimentoLinea f ON f.IdSATPedimento = p.IdSATPedimento
    JOIN GT_ENTIDADES e ON e.IdEntidad = COALESCE(p.IdCompany, (SELECT MIN(ce.IdEntidad) FROM GT_ENTIDADES ce WHERE ce.Tipo = 'C' AND ce.RFC = p.RfcContribuyente))
    LEFT JOIN GT_ClavesPedimento c ON c.Clave = p.ClaveDocumento
  WHERE p.ClaveTipoOperacion = '1'
    AND ((idCompany IS NOT NULL AND idCompany <> -1 AND e.IdEntidad = idCompany) OR ((idCompany IS NULL OR idCompany = -1) AND e.RFC = RFC))
    AND (IdSupplier IS NULL OR IdSupplier <= 0 OR f.IdProveedor = IdSupplier) AND (IdPart IS NULL OR IdPart <= 0 OR f.IdParte = IdPart)
    AND (IdCode IS NULL OR IdCode <= 0 OR c.IdClave = IdCode) AND (HTSCode IS NULL OR f.Fraccion = HTSCode)
    AND (COALESCE(Virtual, 0) = 0 OR c.Virtual = 1)
    AND (Temporal IS NULL OR (Temporal = 1 AND COALESCE(c.CantidadTemporalidad, 0) > 0) OR (Temporal = 0 AND COALESCE(c.CantidadTemporalidad, 0) = 0))
    AND (Patent IS NULL OR p.PatenteAduanal = Patent) AND (Document IS NULL OR p.NumeroPedimento = Document)
    AND (Customs IS NULL OR p.AduanaDespacho = Customs)
    AND (EntryDateStart IS NULL OR p.FechaPago >= EntryDateStart) AND (EntryDateEnd IS NULL OR p.FechaPago < EntryDateEnd + INTERVAL 1 DAY)
    AND (PaymentDateStart IS NULL OR p.FechaPago >= PaymentDateStart) AND (PaymentDateEnd IS NULL OR p.FechaPago < PaymentDateEnd + INTERVAL 1 DAY)
    AND (InvoiceDateStart IS NULL OR f.FechaFactura >= InvoiceDateStart) AND (InvoiceDateEnd IS NULL OR f.FechaFactura < InvoiceDateEnd + INTERVAL 1 DAY)
    AND (EntryExpireStart IS NULL OR p.FechaPago >= EntryExpireStart - INTERVAL 18 MONTH)
    AND (EntryExpireEnd IS NULL OR p.FechaPago < EntryExpireEnd - INTERVAL 18 MONTH)
    AND (PaymentExpireStart IS NULL OR p.FechaPago >= PaymentExpireStart - INTERVAL 18 MONTH)
    AND (PaymentExpireEnd IS NULL OR p.FechaPago < PaymentExpireEnd - INTERVAL 18 MONTH)
    AND (InvoiceExpireStart IS NULL OR f.FechaFactura >= InvoiceExpireStart - INTERVAL 18 MONTH)
    AND (InvoiceExpireEnd IS NULL OR f.FechaFactura < InvoiceExpireEnd - INTERVAL 18 MONTH)
    AND (CurrentQuantityZero IS NULL OR (CurrentQuantityZero = 1 AND f.Cantidad = f.CantidadDescargada)
         OR (CurrentQuantityZero = 0 AND f.Cantidad > f.CantidadDescargada))
  ORDER BY p.FechaPago, p.NumeroPedimento, f.NumeroParte;
END //

-- ReportDictamenImportacionExportacion: the company's pedimentos of the operation (1 import, 2 export) paid in the period
CREATE OR REPLACE PROCEDURE ST_ReportDictamenImportacionExportacion(IN idCompany INT, IN OperationType VARCHAR(1),
  IN StartDate DATETIME, IN EndDate DATETIME, IN Patent VARCHAR(4))
BEGIN
  SELECT p.PatenteAduanal AS Patente, p.NumeroPedimento AS Pedimento, p.AduanaDespacho AS Aduana, p.ClaveDocumento AS Clave,
         p.FechaPago, COUNT(f.IdSATPedimentoFactura) AS Facturas, COALESCE(SUM(f.ValorDolares), 0) AS ValorDolares,
         COALESCE(SUM(f.ValorAduana), 0) AS ValorAduana, p.Impuestos
  FROM SAT_Pedimento p LEFT JOIN SAT_PedimentoFactura f ON f.IdSATPedimento = p.IdSATPedimento
  WHERE p.IdCompany = idCompany AND p.ClaveTipoOperacion = OperationType
    AND p.FechaPago >= StartDate AND p.FechaPago < EndDate + INTERVAL 1 DAY AND (Patent IS NULL OR p.PatenteAduanal = Patent)
  GROUP BY p.IdSATPedimento, p.PatenteAduanal, p.NumeroPedimento, p.AduanaDespacho, p.ClaveDocumento, p.FechaPago, p.Impuestos
  ORDER BY p.FechaPago, p.NumeroPedimento;
END //

-- ExportReport: the company's export pedimentos and their invoice lines (dates typed in the user's culture: en mm/dd/yyyy,
-- else dd/mm/yyyy)
CREATE OR REPLACE PROCEDURE ST_ExportReport(IN identidadOperacion INT, IN pedimento VARCHAR(7), IN aduana VARCHAR(3),
  IN patente VARCHAR(4), IN culture VARCHAR(5), IN dateIni VARCHAR(20), IN dateFin VARCHAR(20))
BEGIN
  DECLARE fmt VARCHAR(10) DEFAULT CASE WHEN culture LIKE 'en%' THEN '%m/%d/%Y' ELSE '%d/%m/%Y' END;
  SELECT p.NumeroPedimento AS pedimento, p.ClaveDocumento AS clavepedimento, f.NumeroFactura AS numerofactura,
         f.Proveedor AS cliente, f.Modelo AS modelo, f.Cantidad AS cantidad, f.UMC AS ump, p.PatenteAduanal AS patente,
         p.AduanaDespacho AS aduana, p.FechaPago AS fechaPago, f.FechaFactura AS invoiceDate
  FROM SAT_Pedimento p JOIN SAT_PedimentoFactura f ON f.IdSATPedimento = p.IdSATPedimento
  WHERE p.IdCompany = identidadOperacion AND p.ClaveTipoOperacion = '2'
    AND (pedimento IS NULL OR p.NumeroPedimento = pedimento) AND (aduana IS NULL OR p.AduanaDespacho = aduana)
    AND (patente IS NULL OR p.PatenteAduanal = patente)
    AND (dateIni IS NULL OR p.FechaPago >= STR_TO_DATE(dateIni, fmt))
    AND (dateFin IS NULL OR p.FechaPago < STR_TO_DATE(dateFin, fmt) + INTERVAL 1 DAY)
  ORDER BY p.FechaPago, p.NumeroPedimento, f.NumeroFactura;
END //

DELIMITER ;

-- BalanceReport (module 00): the patents and customs offices of its lists, the balance of the pedimento lines and
-- the rectifications it replaces them with (RectificationBLL)
DELIMITER //



-- BalanceReport: the pedimento lines (IdPedimento, IdDetallePrepedimento) of the company's RFC and their balance;
-- TipoReporte 'S': only the lines with balance; -1 (or null, or an empty list's '') filters nothing
CREATE OR REPLACE PROCEDURE GT_BalanceReport(IN culture VARCHAR(10), IN fechaInicial DATETIME, IN fechaFinal DATETIME,
  IN CompanyReport INT, IN rfcCompany VARCHAR(20), IN ImportForm VARCHAR(1), IN TipoReporte VARCHAR(10),
  IN NumeroPedimento INT, IN IdParte INT, IN NumeroFactura VARCHAR(50), IN IdProveedor INT, IN IdPais VARCHAR(10),
  IN Patente VARCHAR(10), IN Aduana VARCHAR(3))
BEGIN
  SELECT p.IdSATPedimento AS IdPedimento, f.IdSATPedimentoFactura AS IdDetallePrepedimento, p.PatenteAduanal AS Patente,
         p.NumeroPedimento, p.AduanaDespacho AS Aduana, p.ClaveDocumento AS clave_pedimento, p.FechaPago,
         f.NumeroFactura, f.Proveedor, f.PaisOrigen, f.NumeroParte, f.Descripcion, f.Cantidad, f.CantidadDescargada,
         f.Cantidad - f.CantidadDescargada AS Saldo, f.UMC, f.ValorDolares
  FROM SAT_Pedimento p JOIN SAT_vPedimentoLinea f ON f.IdSATPedimento = p.IdSATPedimento
    JOIN GT_ENTIDADES e ON e.IdEntidad = COALESCE(p.IdCompany, (SELECT MIN(ce.IdEntidad) FROM GT_ENTIDADES ce WHERE ce.Tipo = 'C' AND ce.RFC = p.RfcContribuyente))
  WHERE p.ClaveTipoOperacion = ImportForm
    AND ((CompanyReport IS NOT NULL AND CompanyReport <> -1 AND e.IdEntidad = CompanyReport)
         OR ((CompanyReport IS NULL OR CompanyReport = -1) AND e.RFC = rfcCompany))
    AND (fechaInicial IS NULL OR p.FechaPago >= fechaInicial) AND (fechaFinal IS NULL OR p.FechaPago < fechaFinal + INTERVAL 1 DAY)
    AND (TipoReporte IS NULL OR TipoReporte <> 'S' OR f.Cantidad > f.CantidadDescargada)
    AND (NumeroPedimento IS NULL OR NumeroPedimento = -1 OR p.NumeroPedimento = NumeroPedimento)
    AND (IdParte IS NULL OR IdParte = -1 OR f.IdParte = IdParte)
    AND (NumeroFactura IS NULL OR NumeroFactura = '-1' OR f.NumeroFactura = NumeroFactura)
    AND (IdProveedor IS NULL OR IdProveedor = -1 OR f.IdProveedor = IdProveedor)
    AND (IdPais IS NULL OR IdPais IN ('', '-1') OR f.PaisOrigen = (SELECT c.Codigo FROM GT_CATALOGOS c WHERE c.IdCatalogo = IdPais))
    AND (Patente IS NULL OR Patente IN ('', '-1') OR p.PatenteAduanal = (SELECT t.Numero FROM GT_Patentes t WHERE t.IdPatente = Patente))
    AND (Aduana IS NULL OR Aduana IN ('', '-1') OR p.AduanaDespacho = Aduana)
  ORDER BY p.FechaPago, p.NumeroPedimento, f.IdSATPedimentoFactura;
END //

-- RectificationBLL.SelectRowsByIdPrepedimento: the lines of a pedimento, as GT_BalanceReport gives them
CREATE OR REPLACE PROCEDURE ST_SelectRowByIdPrepedimento(IN culture VARCHAR(10), IN idPrepedimento INT)
BEGIN
  SELECT p.IdSATPedimento AS IdPedimento, f.IdSATPedimentoFactura AS IdDetallePrepedimento, p.PatenteAduanal AS Patente,
         p.NumeroPedimento, p.AduanaDespacho AS Aduana, p.ClaveDocumento AS clave_pedimento, p.FechaPago,
         f.NumeroFactura, f.Proveedor, f.PaisOrigen, f.NumeroParte, f.Descripcion, f.Cantidad, f.CantidadDescargada,
         f.Cantidad - f.CantidadDescargada AS Saldo, f.UMC, f.ValorDolares
  FROM SAT_Pedimento p JOIN SAT_PedimentoFactura f ON f.IdSATPedimento = p.IdSATPedimento
  WHERE p.IdSATPedimento = idPrepedimento
  ORDER BY f.IdSATPedimentoFactura;
END //

-- RectificationBLL.SelectValidRectifications: the rectifications (GT_Prepedimento) of the period whose original pedimento
-- is not among the processed ones (ListaPedimentosProcesados: ids separated by commas), by the balance report's number,
-- patent and customs office, and with a line of its part, invoice, supplier and origin country (its partida's) (with
-- balance, TipoReporte 'S'); of the report's company (CompanyReport), else of the companies of its RFC, as GT_BalanceReport
CREATE OR REPLACE PROCEDURE ST_SelectValidRectifications(IN culture VARCHAR(10), IN fechaInicial DATETIME,
  IN fechaFinal DATETIME, IN CompanyReport INT, IN rfcCompany VARCHAR(20), IN ImportForm VARCHAR(1),
  IN TipoReporte VARCHAR(10), IN NumeroPedimento INT, IN IdParte INT, IN NumeroFactura VARCHAR(50), IN IdProveedor INT,
  IN IdPais VARCHAR(10), IN ListaPedimentosProcesados VARCHAR(4000), IN Patente VARCHAR(10), IN Aduana VARCHAR(3))
BEGIN
  SELECT r.IdPrepedimento, r.IdPrepedimentoRectificado AS IdPedimento, c.Clave AS clave_pedimento, r.FechaPago
  FROM GT_Prepedimento r JOIN GT_ENTIDADES e ON e.IdEntidad = r.IdCompany
    LEFT JOIN GT_ClavesPedimento c ON c.IdClave = r.IdClavePedimento
  WHERE r.Rectificacion = 1 AND r.IdPrepedimentoRectificado IS NOT NULL AND r.TipoOperacion = ImportForm
    AND ((CompanyReport IS NOT NULL AND CompanyReport <> -1 AND r.IdCompany = CompanyReport)
         OR ((CompanyReport IS NULL OR CompanyReport = -1) AND e.RFC = rfcCompany))
    AND (fechaInicial IS NULL OR r.FechaPago >= fechaInicial) AND (fechaFinal IS NULL OR r.FechaPago < fechaFinal + INTERVAL 1 DAY)
    AND (ListaPedimentosProcesados IS NULL OR ListaPedimentosProcesados = ''
         OR FIND_IN_SET(r.IdPrepedimentoRectificado, ListaPedimentosProcesados) = 0)
    AND (NumeroPedimento IS NULL OR NumeroPedimento = -1 OR r.NumeroPedimento = NumeroPedimento)
    AND (Patente IS NULL OR Patente IN ('', '-1') OR r.IdPatente = Patente) AND (Aduana IS NULL OR Aduana IN ('', '-1') OR r.ClaveAduana = Aduana)
    AND ((COALESCE(IdParte, -1) = -1 AND COALESCE(NumeroFactura, '-1') = '-1' AND COALESCE(IdProveedor, -1) = -1
          AND COALESCE(IdPais, '-1') IN ('', '-1') AND COALESCE(TipoReporte, '') <> 'S')
      OR EXISTS (SELECT 1 FROM GT_DetallePrepedimento d LEFT JOIN Factura f ON f.NumeroFactura = d.NumeroFactura AND f.IdCompania = r.IdCompany
                WHERE d.IdPrepedimento = r.IdPrepedimento AND (TipoReporte IS NULL OR TipoReporte <> 'S' OR d.SaldoActual > 0)
                  AND (IdParte IS NULL OR IdParte = -1 OR d.IdParte = IdParte) AND (NumeroFactura IS NULL OR NumeroFactura = '-1' OR d.NumeroFactura = NumeroFactura)
                  AND (IdProveedor IS NULL OR IdProveedor = -1 OR f.IdProveedor = IdProveedor)
                  AND (IdPais IS NULL OR IdPais IN ('', '-1') OR EXISTS (SELECT 1 FROM GT_PartidasXPedimentoSAAIM3 x
                       WHERE x.IdPartida = d.IdPartida AND x.IdPaisOrigenDestino = IdPais))));
END //

DELIMITER ;

-- Shared user controls (module 00): the box types (ShipmentTrafico* equipment lists) and a shipment's equipment by leg
-- (the equipment grids of ShipmentTraficoPEPO, ShipmentTraficoPOPD and ShipmentTraficoEquipment), named in the culture.
DELIMITER //
CREATE OR REPLACE PROCEDURE ST_ConsultarTiposCaja(IN culture VARCHAR(10))
BEGIN
  SELECT t.IdTipoCaja, CASE WHEN culture LIKE 'en%' THEN t.Description ELSE t.Descripcion END AS Descripcion
  FROM ST_TipoCaja t ORDER BY t.IdTipoCaja;
END //

CREATE OR REPLACE PROCEDURE GetShipmentEquipmentByLeg(IN leg CHAR(4), IN pIdShipmentTrafico INT, IN pCulture VARCHAR(10))
BEGIN
  SELECT se.IdShipmentEquipment, se.EquipmentNumber,
         CASE WHEN pCulture LIKE 'en%' THEN et.Description ELSE et.Descripcion END AS EquipmentType,
         CASE WHEN pCulture LIKE 'en%' THEN ct.Description ELSE ct.Descripcion END AS CargoType,
         CASE WHEN pCulture LIKE 'en%' THEN bt.Description ELSE bt.Descripcion END AS BoxType,
         se.IdEquipmentType, se.IdCargoType, se.IdBoxType
  FROM ST_ShipmentEquipment se
    LEFT JOIN ST_CatEquipmentType et ON et.IdCatalog = se.IdEquipmentType
    LEFT JOIN ST_ChargeType ct ON ct.IdChargeType = se.IdCargoType
    LEFT JOIN ST_TipoCaja bt ON bt.IdTipoCaja = se.IdBoxType
  WHERE se.IdShipmentTrafico = pIdShipmentTrafico
    AND ((leg = 'PEPO' AND se.IdShipmentTraficoPEPO IS NOT NULL)
      OR (leg = 'POPD' AND se.IdShipmentTraficoPOPD IS NOT NULL)
      OR (leg = 'EQ' AND se.IdShipmentTraficoEquipment IS NOT NULL))
  ORDER BY se.IdShipmentEquipment;
END //

CREATE OR REPLACE PROCEDURE GetShipmentEquipmentPEPOByIdShipmentTrafico(IN IdShipmentTrafico INT, IN Culture VARCHAR(10))
BEGIN
  CALL GetShipmentEquipmentByLeg('PEPO', IdShipmentTrafico, Culture);
END //

CREATE OR REPLACE PROCEDURE GetShipmentEquipmentPOPDByIdShipmentTrafico(IN IdShipmentTrafico INT, IN Culture VARCHAR(10))
BEGIN
  CALL GetShipmentEquipmentByLeg('POPD', IdShipmentTrafico, Culture);
END //

CREATE OR REPLACE PROCEDURE GetShipmentTraficoEquipmentByIdShipmentTrafico(IN IdShipmentTrafico INT, IN Culture VARCHAR(10))
BEGIN
  CALL GetShipmentEquipmentByLeg('EQ', IdShipmentTrafico, Culture);
END //
DELIMITER ;

-- The shipment's invoices (ShipmentTraficoInvoices grid, ShipmentTraficoMerchandise invoice list): of an import ('I' or
-- '1') its purchase invoices, of an export ('0') its sales invoices, with the orders Edit stores (ST_OrderXInvoiceXTrafico), comma separated
DELIMITER //
CREATE OR REPLACE PROCEDURE GetInvoicesXShipmentTraficoXId(IN IdShipmentTrafico INT, IN Culture VARCHAR(10), IN OperationType VARCHAR(5))
BEGIN
  SELECT x.IdInvoiceXShipmentTrafico, x.IdInvoice, f.NumeroFactura, COALESCE(o.OrderNumber, x.OrderNumber) AS OrderNumber, COALESCE(o.OrderDate, x.OrderDate) AS OrderDate
  FROM ST_InvoiceXShipmentTrafico x JOIN Factura f ON f.IdFactura = x.IdInvoice
    LEFT JOIN (SELECT IdInvoiceXShipmentTrafico, GROUP_CONCAT(OrderNumber ORDER BY IdOrderXInvoiceXTrafico) AS OrderNumber, GROUP_CONCAT(COALESCE(OrderDate, '')
      ORDER BY IdOrderXInvoiceXTrafico) AS OrderDate FROM ST_OrderXInvoiceXTrafico GROUP BY IdInvoiceXShipmentTrafico) o ON o.IdInvoiceXShipmentTrafico = x.IdInvoiceXShipmentTrafico
  WHERE x.IdShipmentTrafico = IdShipmentTrafico
    AND (OperationType IS NULL OR OperationType = '' OR f.Compra = CASE WHEN OperationType IN ('I', '1') THEN 1 ELSE 0 END)
  ORDER BY x.IdInvoiceXShipmentTrafico;
END //
DELIMITER ;

-- The pedimentos of a port entry's package line (ShipmentTraficoPDADF: its pedimento column and dialog), through the
-- invoice the line came with. Columns by position: 0 invoice, 1 IdPrepedimento, 2 pedimento, 3 operation type,
-- 4 consolidated shipment, 5 payment date, 6 IdFactura, 7 customs clearance date, 8 aduana, 9 modulated, 10 pedimento id.
DELIMITER //
CREATE OR REPLACE PROCEDURE ObtenerPedimentosXFactura(IN IdPortEntryDetail INT)
BEGIN
  SELECT f.NumeroFactura AS Factura, p.IdPrepedimento, p.NumeroPedimento AS Pedimento, p.TipoOperacion,
         '' AS Remesa, p.FechaPago, f.IdFactura, p.FechaPago AS FechaDesaduanamiento, '' AS Aduana,
         CASE WHEN p.FechaPago IS NULL THEN 'False' ELSE 'True' END AS Modulado, CAST(p.IdPrepedimento AS CHAR) AS IdPedimento
  FROM ST_PortEntryDetail d
    JOIN ST_InvoiceMerchandiseTrafico m ON m.IdInvoiceMerchandiseTrafico = d.IdInvoiceMerchandiseTrafico
    JOIN ST_InvoiceXShipmentTrafico x ON x.IdInvoiceXShipmentTrafico = m.IdInvoiceXShipmentTrafico
    JOIN Factura f ON f.IdFactura = x.IdInvoice
    JOIN FacturaXPedimento fp ON fp.IdFactura = f.IdFactura
    JOIN GT_Prepedimento p ON p.IdPrepedimento = fp.IdPrepedimento
  WHERE d.IdPortEntryDetail = IdPortEntryDetail
  ORDER BY p.IdPrepedimento;
END //
DELIMITER ;

-- A shipment's merchandise by port entry package line (ShipmentTraficoMerchandise grids), named in the culture
DELIMITER //
CREATE OR REPLACE PROCEDURE GetShipmentTraficoMerchandiseByIdShipmentTrafico(IN IdShipmentTrafico INT, IN Culture VARCHAR(10))
BEGIN
  SELECT d.IdPortEntryDetail, e.Number AS NumeroEntrada, e.IdPortEntry, f.NumeroFactura, f.IdFactura, '' AS Proveedor,
         CASE WHEN Culture LIKE 'en%' THEN et.Description ELSE et.Descripcion END AS TipoEquipo, se.EquipmentNumber AS NumeroEquipo,
         d.Item AS ItemEntrada, CASE WHEN Culture LIKE 'en%' THEN COALESCE(pk.Name, pk.Nombre) ELSE pk.Nombre END AS TipoBulto,
         d.Quantity AS BultosRecibidos, s.StorehouseName AS Ubicacion, d.GrossWeightKg AS PesoKg, d.GrossWeightLb AS PesoLb,
         d.Brand AS Marca, d.HazMat, d.DamagedMaterial, d.HazMatComments, d.DamagedMaterialComments, e.ArrivalDate,
         e.MaterialQtyDiscr, e.MaterialDescription, e.Reference, e.GeneralComments, e.IdReceivedBy AS CreatedBy,
         (SELECT COUNT(*) FROM ST_PortEntryDetail d2 WHERE d2.IdPortEntry = e.IdPortEntry) AS NumDetalles
  FROM ST_PortEntry e
    JOIN ST_PortEntryDetail d ON d.IdPortEntry = e.IdPortEntry
    LEFT JOIN ST_InvoiceMerchandiseTrafico m ON m.IdInvoiceMerchandiseTrafico = d.IdInvoiceMerchandiseTrafico
    LEFT JOIN ST_InvoiceXShipmentTrafico x ON x.IdInvoiceXShipmentTrafico = m.IdInvoiceXShipmentTrafico
    LEFT JOIN Factura f ON f.IdFactura = x.IdInvoice
    LEFT JOIN ST_ShipmentEquipment se ON se.IdShipmentEquipment = COALESCE(d.IdShipmentEquipment, m.IdShipmentEquipment)
    LEFT JOIN ST_CatEquipmentType et ON et.IdCatalog = se.IdEquipmentType
    LEFT JOIN GT_CATALOGOS pk ON pk.IdCatalogo = d.IdPackingType
    LEFT JOIN ST_Storehouse s ON s.IdStorehouse = d.IdStoreLocation
  WHERE e.IdShipmentTrafico = IdShipmentTrafico
  ORDER BY f.NumeroFactura, d.Item;
END //

-- clsPrepedimento.ConsultarPrepedimento (AuditoriaIncrementables; the Prepedimento page's header): a pedimento and its
-- incrementables, as SupplyTrack holds them (...ST) and as the SAT holds them (the newest SAT_Pedimento of its patente,
-- number and aduana: the pedimento's M3 file; without one, its own, in each and in their total); the factor is the
-- incrementables over the dollar value of its items.
-- For the Prepedimento page also its header (ids the page looks its lists up with, flags as 'True'/'False', dates as
-- the page's date fields take them in the culture given: mm/dd/yyyy in en-US, else dd/mm/yyyy; values as 0 when none),
-- then its rates and contributions (second result), its contributions' totals by key and form of payment (third), the
-- pedimentos that rectify it (eighth) and its contributions by key and form of payment (ninth)
CREATE OR REPLACE PROCEDURE GT_ConsultarPrepedimento(IN idPrepedimento INT, IN culture VARCHAR(10))
BEGIN
  DECLARE fmt VARCHAR(10) DEFAULT CASE WHEN culture = 'en-US' THEN '%m/%d/%Y' ELSE '%d/%m/%Y' END;
  SELECT p.IdPrepedimento, p.Patente, p.NumeroPedimento, p.ClaveAduana, DATE_FORMAT(p.FechaPago, fmt) AS FechaPago,
         p.Seguros AS SegurosST, COALESCE(e.TotalSeguros, p.Seguros, 0) AS Seguros, p.Fletes AS FletesST,
         COALESCE(e.TotalFletes, p.Fletes, 0) AS Fletes, p.Embalajes AS EmbalajesST, COALESCE(e.TotalEmbalajes, p.Embalajes, 0) AS Embalajes,
         p.OtrosIncrementables AS OtrosIncrementablesST, COALESCE(e.TotalOtrosIncrementables, p.OtrosIncrementables, 0) AS OtrosIncrementables,
         COALESCE(p.Seguros, 0) + COALESCE(p.Fletes, 0) + COALESCE(p.Embalajes, 0) + COALESCE(p.OtrosIncrementables, 0) AS IncrementablesST,
         COALESCE(e.TotalSeguros, p.Seguros, 0) + COALESCE(e.TotalFletes, p.Fletes, 0) + COALESCE(e.TotalEmbalajes, p.Embalajes, 0) + COALESCE(e.TotalOtrosIncrementables, p.OtrosIncrementables, 0) AS Incrementables,
         COALESCE(ROUND((COALESCE(p.Seguros, 0) + COALESCE(p.Fletes, 0) + COALESCE(p.Embalajes, 0) + COALESCE(p.OtrosIncrementables, 0))
               / NULLIF(v.Valor, 0), 4), 0) AS FactorIncrementablesST,
         COALESCE(ROUND((COALESCE(e.TotalSeguros, p.Seguros, 0) + COALESCE(e.TotalFletes, p.Fletes, 0) + COALESCE(e.TotalEmbalajes, p.Embalajes, 0) + COALESCE(e.TotalOtrosIncrementables, p.OtrosIncrementables, 0))
               / NULLIF(v.Valor, 0), 4), 0) AS FactorIncrementables,
         p.TipoOperacion, p.Referencia, IF(p.Autorizado = 1, 'True', 'False') AS Autorizado, 'False' AS RelatedToSCM,
         IF(p.MultiUbicacion = 1, 'True', 'False') AS MultiUbicacion, IF(p.Consolidated = 1, 'True', 'False') AS Consolidated,
         IF(p.Estatus = 'C', 'True', 'False') AS Cerrado, '' AS StatusCBS,
         IF(EXISTS (SELECT 1 FROM GT_Prepedimento r WHERE r.IdPrepedimentoRectificado = p.IdPrepedimento), 'True', 'False') AS Rectificado,
         IF(p.Rectificacion = 1, 'True', 'False') AS Rectificacion,
         (SELECT MAX(r.IdPrepedimento) FROM GT_Prepedimento r WHERE r.IdPrepedimentoRectificado = p.IdPrepedimento) AS IdPedimentoActual,
         (SELECT MAX(r.NumeroPedimento) FROM GT_Prepedimento r WHERE r.IdPrepedimentoRectificado = p.IdPrepedimento) AS PedimentoActual,
         p.IdPrepedimentoRectificado AS IdPedimentoRectificacion, o.NumeroPedimento AS PedimentoRectificacion, '' AS MotivoRectificacion,
         COALESCE(p.IdEntidadOperacion, -1) AS IdEntidadOperacion, eo.RFC AS RFCEntidadOperacion, p.IdEntidadDespacho,
         p.IdUbicacion, p.IdUbicacionPedimento, p.IdClavePedimento, p.IdRegimen, p.IdPatente, p.IdAduanaDespacho,
         p.IdRecintoFiscalizado, ad.StringVar1 AS AduanaPrincipal, es.StringVar1 AS AduanaES, p.IdDestinoOrigen,
         de.Codigo AS DestinoOrigen, p.IdTransporteEntrada, te.Nombre AS TransporteEntrada, p.IdTransporteArribo,
         ta.Nombre AS TransporteArribo, p.IdTransporteSalida, ts.Nombre AS TransporteSalida, p.PesoBruto, p.Bultos AS Bulks,
         DATE_FORMAT(p.FechaPresentacion, fmt) AS FechaPresentacion, DATE_FORMAT(p.FechaOriginal, fmt) AS FechaOriginal,
         '' AS FechaPagoRectificacion, DATE_FORMAT(p.FechaVencimiento, fmt) AS FechaVencimiento,
         DATE_FORMAT(p.FechaExtraccion, fmt) AS DateExtraction, COALESCE(p.TipoCambio, 0) AS TipoCambio,
         COALESCE(p.ValorDolares, v.Valor, 0) AS ValorUSD, COALESCE(v.Valor, 0) AS ValorUSDST,
         COALESCE(p.ValorComercial, 0) AS ValorComercial, COALESCE(p.ValorComercial, 0) AS ValorComercialST,
         COALESCE(p.ValorAduana, 0) AS ValorAduana, COALESCE(p.ValorAduana, 0) AS ValorAduanaST, COALESCE(p.ValorSeguros, 0) AS ValorSeguros,
         0 AS Decrementables, 0 AS ADV, 0 AS ADVST, p.MarcasBultos, p.Observaciones, p.PartnerPedimentoNumber,
         IF(p.Activo = 1, 'True', 'False') AS Activo, p.Estatus, COALESCE(p.CreatedBy, 'U') AS CreatedBy,
         p.ElectronicAcknowledgePedComplete, IF(p.ElectronicPayment = 1, 'True', 'False') AS Electronico,
         CASE p.TipoOperacion WHEN 1 THEN 'IMP' ELSE 'EXP' END AS Operacion,
         '' AS Banco, '' AS CodigoBanco, '' AS Caja, '' AS Turno, COALESCE(pp.LineaCaptura, '') AS LineaCaptura, '' AS NumeroTransaccionSAT,
         '' AS FechaPagoBanco, '' AS HoraPagoBanco, COALESCE(pp.PagoTotal, 0) AS ImportePagoPECE, 0 AS PagoEfectivo, 0 AS PagoTotal,
         '' AS FechaAutorizacion, '' AS NombreAutorizo, COALESCE(p.MotiveAuthorize, '') AS MotiveAuthorize
  FROM GT_Prepedimento p
    LEFT JOIN (SELECT d.IdPrepedimento, SUM(d.ValorDolares) AS Valor FROM GT_DetallePrepedimento d GROUP BY d.IdPrepedimento) v
      ON v.IdPrepedimento = p.IdPrepedimento
    LEFT JOIN SAT_Pedimento s ON s.IdSATPedimento = (SELECT n.IdSATPedimento FROM SAT_Pedimento n
        WHERE n.PatenteAduanal = p.Patente AND n.NumeroPedimento = p.NumeroPedimento AND n.AduanaDespacho = p.ClaveAduana
        ORDER BY n.ModifiedDate DESC, n.IdSATPedimento DESC LIMIT 1)
    LEFT JOIN SAT_PedimentoEncabezado e ON e.IdSATPedimento = s.IdSATPedimento
    LEFT JOIN GT_Prepedimento o ON o.IdPrepedimento = p.IdPrepedimentoRectificado
    LEFT JOIN GT_ENTIDADES eo ON eo.IdEntidad = p.IdEntidadOperacion
    LEFT JOIN GT_CATALOGOS ad ON ad.IdCatalogo = p.IdAduanaDespacho
    LEFT JOIN GT_CATALOGOS es ON es.IdCatalogo = p.IdAduanaES
    LEFT JOIN GT_CATALOGOS de ON de.IdCatalogo = p.IdDestinoOrigen
    LEFT JOIN GT_CATALOGOS te ON te.IdCatalogo = p.IdTransporteEntrada
    LEFT JOIN GT_CATALOGOS ta ON ta.IdCatalogo = p.IdTransporteArribo
    LEFT JOIN GT_CATALOGOS ts ON ts.IdCatalogo = p.IdTransporteSalida
    LEFT JOIN GT_PagoPedimentoSAAIM3 pp ON pp.IdPrepedimento = p.IdPrepedimento
  WHERE p.IdPrepedimento = idPrepedimento;
  SELECT c.IdPartida, cu.Clave AS Contribucion, c.TipoTasa, c.Tasa, CAST(c.IdFormaPago AS CHAR) AS FormaPago, c.Importe
  FROM GT_ContribucionesXPedimentoSAAIM3 c JOIN GT_Cuotas cu ON cu.IdCuota = c.IdCuota
  WHERE c.IdPrepedimento = idPrepedimento AND c.IdPartida IS NULL
  ORDER BY cu.Clave;
  SELECT cu.Clave AS Contribucion, CAST(c.IdFormaPago AS CHAR) AS FormaPago, SUM(c.Importe) AS Importe
  FROM GT_ContribucionesXPedimentoSAAIM3 c JOIN GT_Cuotas cu ON cu.IdCuota = c.IdCuota WHERE c.IdPrepedimento = idPrepedimento
  GROUP BY cu.Clave, c.IdFormaPago;
  -- results 3 to 6 are not read by the page
  SELECT idPrepedimento AS IdPrepedimento FROM DUAL WHERE 1 = 0;
  SELECT idPrepedimento AS IdPrepedimento FROM DUAL WHERE 1 = 0;
  SELECT idPrepedimento AS IdPrepedimento FROM DUAL WHERE 1 = 0;
  SELECT idPrepedimento AS IdPrepedimento FROM DUAL WHERE 1 = 0;
  -- 7: its rectification history, a row per pedimento and the one that rectifies it (none: the pedimento alone)
  SELECT p.IdPrepedimento AS IdPedimento1, p.NumeroPedimento AS Pedimento1, k.Clave AS ClavePedimento1,
         r.IdPrepedimento AS IdPedimento2, r.NumeroPedimento AS Pedimento2, DATE_FORMAT(r.FechaPago, fmt) AS FechaPago2
  FROM GT_Prepedimento p LEFT JOIN GT_ClavesPedimento k ON k.IdClave = p.IdClavePedimento
    LEFT JOIN GT_Prepedimento r ON r.IdPrepedimentoRectificado = p.IdPrepedimento
  WHERE p.IdPrepedimento = idPrepedimento OR p.IdPrepedimento = (SELECT q.IdPrepedimentoRectificado FROM GT_Prepedimento q WHERE q.IdPrepedimento = idPrepedimento)
  ORDER BY p.IdPrepedimento;
  -- 8: its contributions by key and form of payment (0: cash)
  SELECT cu.Clave, c.IdFormaPago AS FormaPago, SUM(c.Importe) AS Importe
  FROM GT_ContribucionesXPedimentoSAAIM3 c JOIN GT_Cuotas cu ON cu.IdCuota = c.IdCuota
  WHERE c.IdPrepedimento = idPrepedimento
  GROUP BY cu.Clave, c.IdFormaPago ORDER BY cu.Clave;
END //

DELIMITER ;

-- module 03 (pedimentos): the shared procedures its pages call
DELIMITER //
-- clsEntidad.Consultar (every overload): the entities by id, number, corporate number, name, short name, RFC, type
-- and company (the company itself, or its children when IdCompania is given), active or not; a user of an entity of the
-- company (IdEntidadUsuario) sees that entity's own, and with ConsultarDeEntidadPadre (the pages' "see any" rights) its
-- parent's
CREATE OR REPLACE PROCEDURE GT_ConsultarEntidad(IN idEntidad INT, IN numeroEntidad VARCHAR(50), IN numeroCorporativo VARCHAR(50),
  IN razonSocial VARCHAR(200), IN tipo CHAR(1), IN idCompania INT, IN activo TINYINT, IN NombreCorto VARCHAR(50),
  IN culture VARCHAR(10), IN ConsultarDeEntidadPadre TINYINT, IN IdEntidadUsuario INT, IN mostrarCompania TINYINT,
  IN Compania INT, IN RFC VARCHAR(20), IN idPais INT, IN isDummy TINYINT)
BEGIN
  SELECT e.IdEntidad AS IDENTIDAD, e.IdEntidadP, e.NumeroEntidad, e.Tipo, e.RazonSocial, e.NombreCorto, e.RFC,
         e.Dir1, e.Dir2, e.Telefono1, e.Contacto, e.Activo,
         COALESCE(CASE WHEN culture LIKE 'en%' THEN COALESCE(ci.Name, ci.Nombre) ELSE ci.Nombre END, e.Ciudad) AS Ciudad,
         COALESCE(CASE WHEN culture LIKE 'en%' THEN COALESCE(es.Name, es.Nombre) ELSE es.Nombre END, e.Estado) AS Estado,
         COALESCE(CASE WHEN culture LIKE 'en%' THEN COALESCE(p.Name, p.Nombre) ELSE p.Nombre END, e.Pais) AS Pais, e.CP, e.IdPais,
         e.NumeroCorporativo, e.IdEstado, e.IdCiudad, e.Productor, e.IsDummy, e.URLLogo, e.Telefono2, e.Fax, e.Email,
         e.pgWeb1, e.pgWeb2, e.Siglas, e.CURP, e.IdGiro, e.IdDefaultLocation, e.IdDefaultInvoiceType, e.CAAT,
         e.RepresentanteLegal, e.RFCRepresentanteLegal, e.Vinculo, e.IdTimeZone, e.NEEC, e.CTPAT, e.NumeroGafeteUnico, e.EmitsCTM, e.LoginContacto
  FROM GT_ENTIDADES e LEFT JOIN GT_CATALOGOS p ON p.IdCatalogo = e.IdPais
    LEFT JOIN GT_CATALOGOS es ON es.IdCatalogo = e.IdEstado LEFT JOIN GT_CATALOGOS ci ON ci.IdCatalogo = e.IdCiudad
  WHERE (idEntidad IS NULL OR e.IdEntidad = idEntidad)
    AND (numeroEntidad IS NULL OR numeroEntidad IN ('', '%') OR e.NumeroEntidad LIKE numeroEntidad)
    AND (numeroCorporativo IS NULL OR numeroCorporativo IN ('', '%') OR e.NumeroCorporativo LIKE numeroCorporativo)
    AND (razonSocial IS NULL OR razonSocial IN ('', '%', '%%') OR e.RazonSocial LIKE razonSocial)
    AND (NombreCorto IS NULL OR NombreCorto IN ('', '%', '%%') OR e.NombreCorto LIKE NombreCorto)
    AND (RFC IS NULL OR RFC IN ('', '%', '%%') OR e.RFC LIKE RFC)
    AND (tipo IS NULL OR tipo IN ('', 'X') OR e.Tipo = tipo)
    AND (activo IS NULL OR e.Activo = activo)
    AND (idPais IS NULL OR idPais <= 0 OR e.IdPais = idPais)
    AND (idCompania IS NULL OR e.IdEntidad = idCompania OR e.IdEntidadP = idCompania OR e.Tipo <> 'C')
    AND (IdEntidadUsuario IS NULL OR IdEntidadUsuario <= 0 OR e.IdEntidad = IdEntidadUsuario OR e.IdEntidadP = IdEntidadUsuario
         OR e.Tipo = 'C' OR (ConsultarDeEntidadPadre = 1
                             AND e.IdEntidadP = (SELECT u.IdEntidadP FROM GT_ENTIDADES u WHERE u.IdEntidad = IdEntidadUsuario)))
    AND (mostrarCompania IS NULL OR mostrarCompania = 1 OR tipo = 'C' OR idCompania IS NULL OR e.IdEntidad <> idCompania)
  ORDER BY e.RazonSocial;
END //

-- clsCatalogos.Aplicar: adds (idCatalogo NULL) or changes a catalogue entry of a domain; returns its id
CREATE OR REPLACE PROCEDURE GT_AplicarCatalogo(IN idCatalogo INT, IN iddominio INT, IN nombre VARCHAR(200), IN name VARCHAR(200),
  IN descripcion VARCHAR(500), IN description VARCHAR(500), IN activo TINYINT, IN stringVar1 VARCHAR(200),
  IN stringVar2 VARCHAR(200), IN stringVar3 VARCHAR(200), IN stringVar4 VARCHAR(200))
BEGIN
  IF idCatalogo IS NULL OR idCatalogo <= 0 THEN
    INSERT INTO GT_CATALOGOS (IdDominio, Nombre, Name, Descripcion, Description, Activo, StringVar1, StringVar2, StringVar3, StringVar4)
      VALUES (iddominio, nombre, name, descripcion, description, IFNULL(activo, 1), stringVar1, stringVar2, stringVar3, stringVar4);
    SELECT LAST_INSERT_ID();
  ELSE
    UPDATE GT_CATALOGOS c SET c.Nombre = nombre, c.Name = name, c.Descripcion = descripcion, c.Description = description,
      c.Activo = IFNULL(activo, c.Activo), c.StringVar1 = stringVar1, c.StringVar2 = stringVar2, c.StringVar3 = stringVar3,
      c.StringVar4 = stringVar4
    WHERE c.IdCatalogo = idCatalogo;
    SELECT idCatalogo;
  END IF;
END //
DELIMITER ;

DELIMITER //
-- clsUbicacion.Consultar (module 08's order search and others): the active locations of an entity (its own or those of
-- the entities under it), filtered by the search fields given; DescripcionyCiudad is what the drop-downs show (the pedimento's location
-- list of Prepedimento also shows the location's number: DescripcionyCiudadyNumero)
CREATE OR REPLACE PROCEDURE GT_ConsultarUbicaciones(IN IdEntidad INT, IN IdTipoUbicacion INT, IN NumeroUbicacion VARCHAR(50),
  IN Descripcion VARCHAR(200), IN Domicilio VARCHAR(300), IN IdCiudad INT, IN Estado VARCHAR(100), IN IdPais INT, IN CP VARCHAR(10),
  IN Activo TINYINT, IN Culture VARCHAR(10))
BEGIN
  SELECT u.IdUbicacion, u.IdEntidad, u.NumeroUbicacion, u.Descripcion, u.Domicilio, u.Ciudad, u.Estado, u.CP, u.Activo,
         CONCAT(u.Descripcion, ' - ', COALESCE(u.Ciudad, '')) AS DescripcionyCiudad,
         CONCAT(u.Descripcion, ' - ', COALESCE(u.Ciudad, ''), ' (', COALESCE(u.NumeroUbicacion, ''), ')') AS DescripcionyCiudadyNumero,
         COALESCE(u.IdTipoUbicacion, -1) AS IdTipoUbicacion, COALESCE(u.IdPais, -1) AS IdPais, COALESCE(u.IdEstado, -1) AS IdEstado,
         COALESCE(u.IdCiudad, -1) AS IdCiudad, u.IdAduana, u.YMS, u.WMS, u.TimeLimit, u.Bank, u.CanReceive, u.IdTimeZone, u.Inspection,
         u.Nacional, u.AutoReleaseFinalConfirmation, u.IsRecintoFiscal,
         CASE WHEN Culture LIKE 'en%' THEN COALESCE(t.Name, t.Nombre) ELSE t.Nombre END AS TipoUbicacion
  FROM GT_UBICACIONES u JOIN GT_ENTIDADES e ON e.IdEntidad = u.IdEntidad
    LEFT JOIN GT_CATALOGOS t ON t.IdCatalogo = u.IdTipoUbicacion
  WHERE (IdEntidad IS NULL OR u.IdEntidad = IdEntidad OR e.IdEntidadP = IdEntidad)
    AND (Activo IS NULL OR u.Activo = Activo)
    AND (NumeroUbicacion IS NULL OR u.NumeroUbicacion LIKE CONCAT('%', NumeroUbicacion, '%'))
    AND (Descripcion IS NULL OR u.Descripcion LIKE CONCAT('%', Descripcion, '%'))
    AND (IdTipoUbicacion IS NULL OR IdTipoUbicacion <= 0 OR u.IdTipoUbicacion = IdTipoUbicacion)
    AND (Domicilio IS NULL OR u.Domicilio LIKE CONCAT('%', Domicilio, '%')) AND (Estado IS NULL OR u.Estado LIKE CONCAT('%', Estado, '%'))
    AND (IdCiudad IS NULL OR IdCiudad <= 0 OR u.IdCiudad = IdCiudad) AND (IdPais IS NULL OR IdPais <= 0 OR u.IdPais = IdPais)
    AND (CP IS NULL OR u.CP LIKE CONCAT(CP, '%'))
  ORDER BY u.Descripcion;
END //
DELIMITER ;

DELIMITER //
-- clsEntidad.Consultar(cNet, IdEntidad, culture) (module 08's order shipment status page, the company's name; the packing
-- list's operation type, from its shipper's and receiver's countries): an entity; with the street (Dir1), state, city
-- (-1: none) and CURP the pedimento's header keeps of its importer/exporter and customs broker (Prepedimento)
CREATE OR REPLACE PROCEDURE GT_ConsultarEntidadXIdEntidad(IN IdEntidad INT, IN culture VARCHAR(10))
BEGIN
  SELECT e.IdEntidad, e.IdEntidadP, e.NumeroEntidad, e.Tipo, e.RazonSocial, e.NombreCorto, e.RFC, e.Dir1, e.Activo,
         e.Dir2, e.Telefono1, e.pgWeb1, CAST(NULL AS CHAR(200)) AS pgWeb2, e.Contacto, CAST(NULL AS CHAR(100)) AS email, culture AS culture, e.Ciudad, e.Estado, e.Pais, e.CP, e.IdPais,
         e.Dir1 AS Street, CAST('' AS CHAR(20)) AS ExtNumber, CAST('' AS CHAR(20)) AS IntNumber, CAST('' AS CHAR(100)) AS Neigh,
         COALESCE(e.IdEstado, -1) AS IdEstado, COALESCE(e.IdCiudad, -1) AS IdCiudad, e.CURP
  FROM GT_ENTIDADES e WHERE e.IdEntidad = IdEntidad;
END //
DELIMITER ;

DELIMITER //
-- clsCodigo.Consultar (Pag_SearchShipment's countries: idDominio, culture): the general catalog's entries (GT_CATALOGOS)
-- of a domain, or the one asked for; the other overloads (a code type, or the official Annex 22 mark, given: the Codigos
-- page, the prepedimento's transport codes, the discharges' units) the codes of ST_Codigos (module 21) of the catalogue
-- entry, country, domain and code, name and description prefixes given, with the country's name
CREATE OR REPLACE PROCEDURE ST_ConsultarCodigo(IN idCatalogo INT, IN tipo CHAR(10), IN activo TINYINT, IN culture VARCHAR(10), IN idDominio INT,
  IN idPais INT, IN codigo VARCHAR(60), IN nombre VARCHAR(210), IN name VARCHAR(210), IN descripcion VARCHAR(410),
  IN description VARCHAR(410), IN OfficialAnnex22 TINYINT)
BEGIN
  IF tipo IS NULL AND OfficialAnnex22 IS NULL THEN
    SELECT c.IdCatalogo, c.IdDominio, c.Codigo, c.Nombre, COALESCE(c.Name, c.Nombre) AS Name, c.Descripcion,
           c.Description, c.StringVar1, c.Activo
    FROM GT_CATALOGOS c
    WHERE (idCatalogo IS NULL OR c.IdCatalogo = idCatalogo)
      AND (idDominio IS NULL OR c.IdDominio = idDominio)
      AND (activo IS NULL OR c.Activo = activo)
    ORDER BY c.Nombre;
  ELSE
    SELECT x.IdCodigo, x.IdPais, CASE WHEN culture LIKE 'en%' THEN COALESCE(p.Name, p.Nombre) ELSE p.Nombre END AS Pais, x.Codigo,
           x.Nombre, x.Descripcion, x.Name, x.Description, x.Activo, x.OfficialAnnex22, x.IdCatalogo, x.Tipo
    FROM ST_Codigos x JOIN GT_CATALOGOS c ON c.IdCatalogo = x.IdCatalogo LEFT JOIN GT_CATALOGOS p ON p.IdCatalogo = x.IdPais
    WHERE (idCatalogo IS NULL OR x.IdCatalogo = idCatalogo)
      AND (idDominio IS NULL OR c.IdDominio = idDominio)
      AND (idPais IS NULL OR x.IdPais = idPais)
      AND (tipo IS NULL OR x.Tipo = tipo)
      AND (codigo IS NULL OR x.Codigo LIKE codigo)
      AND (nombre IS NULL OR x.Nombre LIKE nombre)
      AND (name IS NULL OR x.Name LIKE name)
      AND (descripcion IS NULL OR x.Descripcion LIKE descripcion)
      AND (description IS NULL OR x.Description LIKE description)
      AND (activo IS NULL OR x.Activo = activo)
      AND (OfficialAnnex22 IS NULL OR OfficialAnnex22 = 0 OR x.OfficialAnnex22 = 1)
    ORDER BY x.Codigo;
  END IF;
END //
DELIMITER ;

DELIMITER //
-- clsUbicacion.BuscarUbicaciones (Pag_Shipment shows its office: IdUbicacion; the other overloads: the entity, the
-- location's number, name, description, city, state, the entity's country): the company's locations with their entity's
-- name (int.MinValue and -1 ids: any); with the entity's country (in the user's language) and type (the transport
-- document's shippers and receivers); Login, and Entidad as ConsultarUbicaciones gives it (the login of a location
-- administrator, Perfil ADMUBIC): the locations given to that user (GT_UbicacionesXUsuario)
CREATE OR REPLACE PROCEDURE GT_BuscarUbicaciones(IN IdCompania INT, IN IdEntidad INT, IN IdUbicacion INT,
  IN NumeroUbicacion VARCHAR(50), IN Login VARCHAR(50), IN Entidad VARCHAR(200), IN RazonSocial VARCHAR(200),
  IN Descripcion VARCHAR(200), IN Ciudad VARCHAR(100), IN Estado VARCHAR(100), IN Pais VARCHAR(100), IN Culture VARCHAR(10))
BEGIN
  SELECT u.IdUbicacion, u.IdEntidad, u.NumeroUbicacion, u.Descripcion, u.Domicilio, u.Ciudad, u.Estado, u.CP, u.Activo,
         e.RazonSocial, e.NumeroEntidad, e.RFC,
         COALESCE(CASE WHEN Culture LIKE 'en%' THEN COALESCE(p.Name, p.Nombre) ELSE p.Nombre END, e.Pais) AS Pais, e.Tipo AS TipoEntidad,
         CONCAT_WS(', ', NULLIF(u.Ciudad, ''), NULLIF(u.Estado, ''),
                   NULLIF(COALESCE(CASE WHEN Culture LIKE 'en%' THEN COALESCE(p.Name, p.Nombre) ELSE p.Nombre END, e.Pais), '')) AS CiudadEstadoPais
  FROM GT_UBICACIONES u JOIN GT_ENTIDADES e ON e.IdEntidad = u.IdEntidad
    LEFT JOIN GT_CATALOGOS p ON p.IdCatalogo = e.IdPais
  WHERE (IdUbicacion IS NULL OR IdUbicacion <= 0 OR u.IdUbicacion = IdUbicacion)
    AND (IdEntidad IS NULL OR IdEntidad <= 0 OR u.IdEntidad = IdEntidad)
    AND (IdCompania IS NULL OR IdCompania <= 0 OR e.IdEntidad = IdCompania OR e.IdEntidadP = IdCompania)
    AND (Login IS NULL OR Login = '' OR EXISTS (SELECT 1 FROM GT_UbicacionesXUsuario x WHERE x.IdUbicacion = u.IdUbicacion
         AND x.Login = Login AND x.Activo = 1))
    AND (Entidad IS NULL OR Entidad = '' OR EXISTS (SELECT 1 FROM GT_UbicacionesXUsuario x WHERE x.IdUbicacion = u.IdUbicacion
         AND x.Login = Entidad AND x.Activo = 1))
    AND (NumeroUbicacion IS NULL OR u.NumeroUbicacion LIKE CONCAT('%', NumeroUbicacion, '%'))
    AND (RazonSocial IS NULL OR e.RazonSocial LIKE CONCAT('%', RazonSocial, '%'))
    AND (Descripcion IS NULL OR u.Descripcion LIKE CONCAT('%', Descripcion, '%'))
    AND (Ciudad IS NULL OR u.Ciudad LIKE CONCAT('%', Ciudad, '%'))
    AND (Estado IS NULL OR u.Estado LIKE CONCAT('%', Estado, '%'))
    AND (Pais IS NULL OR e.Pais LIKE CONCAT('%', Pais, '%'))
  ORDER BY u.Descripcion;
END //
DELIMITER ;

DELIMITER //
-- clsUbicacion.ST_ConsultarDatosUbicacion: a location's number and address (by id, else by number) for the quote pages
-- (the country, GT_UBICACIONES.IdPais, named in the user's language)
CREATE OR REPLACE PROCEDURE ST_ConsultarDatosUbicacion(IN NumeroUbicacion VARCHAR(50), IN IdUbicacion INT, IN Tipo INT,
  IN Culture VARCHAR(10))
BEGIN
  SELECT u.IdUbicacion, u.IdEntidad, u.NumeroUbicacion, COALESCE(u.Descripcion, u.NumeroUbicacion) AS Descripcion,
         COALESCE(u.Domicilio, '') AS Domicilio,
         COALESCE(u.CP, '') AS CP, COALESCE(u.Ciudad, '') AS Ciudad, COALESCE(u.Estado, '') AS Estado,
         COALESCE(CASE WHEN Culture LIKE 'en%' THEN COALESCE(p.Name, p.Nombre) ELSE p.Nombre END, '') AS Pais
  FROM GT_UBICACIONES u LEFT JOIN GT_CATALOGOS p ON p.IdCatalogo = u.IdPais
  WHERE (IdUbicacion IS NOT NULL AND IdUbicacion > 0 AND u.IdUbicacion = IdUbicacion)
     OR ((IdUbicacion IS NULL OR IdUbicacion <= 0) AND u.NumeroUbicacion = NumeroUbicacion);
END //
DELIMITER ;

DELIMITER //
-- clsUbicacion.ConsultarUbicacionXId: a location with its entity (UbicacionesImpuestos, the prepedimento and packing
-- list pages read its description, entity and address; Prepedimento also its country, state, city and location type,
-- the letters of instructions its kind's and country's names)
CREATE OR REPLACE PROCEDURE GT_ConsultarUbicacionXId(IN IdUbicacion INT, IN Culture VARCHAR(10))
BEGIN
  SELECT u.IdUbicacion, u.IdEntidad, u.NumeroUbicacion, COALESCE(u.Descripcion, u.NumeroUbicacion) AS Descripcion,
         COALESCE(u.Domicilio, '') AS Domicilio,
         COALESCE(u.Ciudad, '') AS Ciudad, COALESCE(u.Estado, '') AS Estado, COALESCE(u.CP, '') AS CP, u.IdAduana, u.Activo,
         e.NumeroEntidad, e.RazonSocial, e.Tipo,
         COALESCE(u.IdPais, -1) AS IdPais, COALESCE(u.IdEstado, -1) AS IdEstado, COALESCE(u.IdCiudad, -1) AS IdCiudad,
         COALESCE(CASE WHEN Culture LIKE 'en%' THEN COALESCE(p.Name, p.Nombre) ELSE p.Nombre END, '') AS NombrePais,
         COALESCE(CASE WHEN Culture LIKE 'en%' THEN COALESCE(t.Name, t.Nombre) ELSE t.Nombre END, '') AS NombreTipoUbicacion
  FROM GT_UBICACIONES u LEFT JOIN GT_ENTIDADES e ON e.IdEntidad = u.IdEntidad
    LEFT JOIN GT_CATALOGOS p ON p.IdCatalogo = u.IdPais
    LEFT JOIN GT_CATALOGOS t ON t.IdCatalogo = u.IdTipoUbicacion
  WHERE u.IdUbicacion = IdUbicacion;
END //
DELIMITER ;

-- clsDestinos.ConsultarFuncionesLOCODE (Destinos, ConsultarOrigenesDestinos): the LOCODE functions, active or not, with
-- their text in the culture (DescripcionCodigo: "code - text"), or (the other overload) the one of the transport type
DELIMITER //
-- (the LOCODE functions catalogue, module 20's FuncionesLOCODE, also searches by code and descriptions, all transport
-- types for -1, and lists both descriptions, the transport type's name and Activo as True/False; activo 0: all)
CREATE OR REPLACE PROCEDURE ST_ConsultarFuncionesLOCODE(IN activo TINYINT, IN culture VARCHAR(10), IN idTipoTransporte INT,
  IN codigo VARCHAR(5), IN descripcion VARCHAR(100), IN description VARCHAR(100))
BEGIN
  SELECT f.Codigo, CASE WHEN culture LIKE 'en%' THEN f.Description ELSE f.Descripcion END AS Descripcion,
         CONCAT(f.Codigo, ' - ', CASE WHEN culture LIKE 'en%' THEN f.Description ELSE f.Descripcion END) AS DescripcionCodigo,
         f.IdTipoTransporte, f.Activo, f.Descripcion AS DescripcionEs, f.Description,
         COALESCE(CASE WHEN culture LIKE 'en%' THEN t.Name ELSE t.Nombre END, '') AS TipoTransporte,
         IF(f.Activo = 1, 'True', 'False') AS ActivoTexto
  FROM ST_FuncionesLOCODE f LEFT JOIN GT_CATALOGOS t ON t.IdCatalogo = f.IdTipoTransporte
  WHERE (activo IS NULL OR activo = 0 OR f.Activo = 1)
    AND (idTipoTransporte IS NULL OR idTipoTransporte = -1 OR f.IdTipoTransporte = idTipoTransporte)
    AND (codigo IS NULL OR codigo = '' OR f.Codigo LIKE CONCAT(codigo, '%'))
    AND (descripcion IS NULL OR descripcion = '' OR f.Descripcion LIKE CONCAT('%', descripcion, '%'))
    AND (description IS NULL OR description = '' OR f.Description LIKE CONCAT('%', description, '%'))
  ORDER BY f.Codigo;
END //
DELIMITER ;
