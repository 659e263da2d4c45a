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
-- their successful records too
CREATE OR REPLACE PROCEDURE ST_WebServiceLogReport(IN initDate DATETIME, IN endDate DATETIME, IN IdWebService INT,
  IN addSuccessRecords TINYINT)
BEGIN
  SELECT d.Id_LogDetail AS IdLogDetail, d.Date AS TransferenceDateTime, COALESCE(d.LogError, '') AS LogText,
         COALESCE(w.DisplayName, w.Name) AS WebService, d.DocNumber
  FROM LogWebServiceDetail d JOIN LogWebService l ON l.Id_Log = d.Id_Log JOIN ST_WebService w ON w.IdWebService = l.IdWebService
  WHERE d.Date >= initDate AND d.Date < endDate
    AND (IdWebService IS NULL OR l.IdWebService = IdWebService)
    AND (addSuccessRecords = 1 OR COALESCE(d.LogError, '') <> '')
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
  SELECT v.NumeroPedimento, v.NumeroPartida, v.Fraccion, v.Descripcion, v.ValorDolares AS ValorComercialDolares,
         v.Cantidad AS CantidadUMTUMC, v.NumeroPermiso, v.FechaPago, v.ValorDolaresPermiso AS ValorDolaresFactura,
         (SELECT SUM(x.ValorDolares) FROM ST_vPartidasPedimento x WHERE x.NumeroPermiso = v.NumeroPermiso
            AND x.IdCompany = v.IdCompany AND (x.FechaPago < v.FechaPago OR (x.FechaPago = v.FechaPago
            AND x.IdDetallePrepedimento <= v.IdDetallePrepedimento))) AS SumatoriaDolares,
         v.CantidadPermiso AS Cantidad,
         (SELECT SUM(x.Cantidad) FROM ST_vPartidasPedimento x WHERE x.NumeroPermiso = v.NumeroPermiso
            AND x.IdCompany = v.IdCompany AND (x.FechaPago < v.FechaPago OR (x.FechaPago = v.FechaPago
            AND x.IdDetallePrepedimento <= v.IdDetallePrepedimento))) AS SumatoriaUMC,
         v.ValorDolaresPermiso - (SELECT SUM(x.ValorDolares) FROM ST_vPartidasPedimento x WHERE x.NumeroPermiso = v.NumeroPermiso
            AND x.IdCompany = v.IdCompany AND (x.FechaPago < v.FechaPago OR (x.FechaPago = v.FechaPago
            AND x.IdDetallePrepedimento <= v.IdDetallePrepedimento))) AS Saldo,
         v.CantidadUMT
  FROM ST_vPartidasPedimento v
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
-- with the model shipped (Output), and the pedimento items each discharged (Input); customer or invoice 0: any
CREATE OR REPLACE PROCEDURE ST_ReportInvoiceDischarge(IN IdCustomer INT, IN IdInvoice INT, IN InitDate DATETIME, IN EndDate DATETIME,
  IN IdCompany INT, IN Culture VARCHAR(10))
BEGIN
  SELECT DISTINCT f.IdFactura, f.NumeroFactura AS Invoice, f.FechaFactura AS InvoiceDate, c.RazonSocial AS Customer,
         c.RFC AS TaxId, m.NumeroParteCompania AS Model, m.DescParte AS Description, x.ModelQuantity AS Quantity
  FROM Factura f JOIN ST_InvoiceDischarge x ON x.IdFactura = f.IdFactura JOIN Parte m ON m.IdParte = x.IdModel
    LEFT JOIN GT_ENTIDADES c ON c.IdEntidad = f.IdCliente
  WHERE f.IdCompania = IdCompany AND f.FechaFactura >= InitDate AND f.FechaFactura < DATE_ADD(EndDate, INTERVAL 1 DAY)
    AND (IdCustomer IS NULL OR IdCustomer <= 0 OR f.IdCliente = IdCustomer) AND (IdInvoice IS NULL OR IdInvoice <= 0 OR f.IdFactura = IdInvoice)
  ORDER BY f.FechaFactura, f.NumeroFactura;
  SELECT f.IdFactura, f.NumeroFactura AS Invoice, v.NumeroPedimento AS ImpoExpoForm, v.ClavePedimento AS Code,
         v.FechaPago AS Date, v.NumeroParte AS Part, 'PZA' AS PMU, v.Fraccion AS HTSCode, x.PreviousQty, x.Incorporado,
         x.Scrap, x.Merma, x.PreviousQty - x.Incorporado - x.Scrap - x.Merma AS CurrentQty,
         v.ValorAduana AS CustomsValues, v.ValorComercial AS ComercialValue
  FROM Factura f JOIN ST_InvoiceDischarge x ON x.IdFactura = f.IdFactura
    JOIN ST_vPartidasPedimento v ON v.IdDetallePrepedimento = x.IdDetallePrepedimento
  WHERE f.IdCompania = IdCompany AND f.FechaFactura >= InitDate AND f.FechaFactura < DATE_ADD(EndDate, INTERVAL 1 DAY)
    AND (IdCustomer IS NULL OR IdCustomer <= 0 OR f.IdCliente = IdCustomer) AND (IdInvoice IS NULL OR IdInvoice <= 0 OR f.IdFactura = IdInvoice)
  ORDER BY f.NumeroFactura, v.NumeroPedimento;
END //

-- clsPrepedimento.ST_ReportBillOfMaterialsWithoutWasteScrap: the bill of materials (standard or actual) of a model at a
-- date, or the structures holding a part valid in a date range; quantities without waste and/or scrap when asked
CREATE OR REPLACE PROCEDURE ST_ReportBillOfMaterialsWithoutWasteScrap(IN dtpStartDate DATETIME, IN dtpEndDate DATETIME,
  IN PartModel INT, IN BOM INT, IN Nivel INT, IN IdCompany INT, IN Scrap TINYINT, IN Waste TINYINT)
BEGIN
  SELECT Nivel AS Level, m.NumeroParteCompania AS Model, p.NumeroParteCompania AS Part, p.DescParte AS Description,
         s.Quantity, s.Waste, s.Scrap,
         s.Quantity + CASE WHEN Waste = 1 THEN 0 ELSE s.Waste END + CASE WHEN Scrap = 1 THEN 0 ELSE s.Scrap END AS TotalQuantity,
         s.StartDate, s.EndDate
  FROM ST_MaterialStructure s JOIN Parte m ON m.IdParte = s.IdModel JOIN Parte p ON p.IdParte = s.IdPart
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

-- ReportAVC: the crossing notice (CodigoBarrasURL is filled by the report with the QR of CodigoBarras)
CREATE OR REPLACE PROCEDURE ST_AVCReport(IN culture VARCHAR(10), IN IdAVC INT)
BEGIN
  SELECT a.IdAVC, a.NumeroAVC AS FolioAVC, a.FechaEmision AS EmisionDate, a.NumeroAVC AS CodigoBarras,
         CAST('' AS CHAR(500)) AS CodigoBarrasURL, a.ClaveAduana AS Aduana, a.TipoOperacion AS OperationType,
         a.TipoDocumento AS DocumentType, a.ModalidadCruce, CONCAT(COALESCE(a.TAG, ''), ' / ', COALESCE(a.NumeroGafete, '')) AS TAGUniqueBadge,
         a.Contenedor AS Containers, a.Candados AS Seals, a.NumeroPedimento AS InformationDocType, a.CartaPorte AS FolioFiscal,
         a.DatosAdicionales AS AditionalData, a.ValidacionAgencia AS FolioValidationAgency, e.RazonSocial AS Company
  FROM AVC a JOIN GT_ENTIDADES e ON e.IdEntidad = a.IdCompany
  WHERE a.IdAVC = IdAVC;
END //

-- ReporteManifestacionValorDetalle: a value manifest's importer, requester, acknowledgment, pedimentos, adjustments,
-- prices, totals and e-documents (eleven result sets)
CREATE OR REPLACE PROCEDURE ST_ReportmanifestacionValorDetalle(IN IdNMV INT, IN Culture VARCHAR(10))
BEGIN
  SELECT a.rfcImportador, a.nombreORazonSocialImportador FROM ST_MVDatosAcuse a WHERE a.IdNManifestacionValor = IdNMV
    ORDER BY a.IdMVDatosAcuse DESC LIMIT 1;
  SELECT a.rfcSolicitante, a.nombreORazonSocialSolicitante FROM ST_MVDatosAcuse a WHERE a.IdNManifestacionValor = IdNMV
    ORDER BY a.IdMVDatosAcuse DESC LIMIT 1;
  SELECT c.COVE AS pCOVE, c.COVE, c.Incoterm, c.Vinculacion, c.MetodoValoracion FROM ST_MVCove c WHERE c.IdNManifestacionValor = IdNMV;
  SELECT c.COVE, c.NumeroPedimento, c.Patente, c.ClaveAduana FROM ST_MVCove c WHERE c.IdNManifestacionValor = IdNMV;
  SELECT c.COVE, c.Incrementables AS Importe FROM ST_MVCove c WHERE c.IdNManifestacionValor = IdNMV AND c.Incrementables <> 0;
  SELECT c.COVE, c.Decrementables AS Importe FROM ST_MVCove c WHERE c.IdNManifestacionValor = IdNMV AND c.Decrementables <> 0;
  SELECT c.COVE, c.FechaPago, c.PrecioPagado AS Total, c.FormaPago, c.Moneda, c.TipoCambio FROM ST_MVCove c WHERE c.IdNManifestacionValor = IdNMV;
  SELECT c.COVE, c.PrecioPorPagar AS Total, c.Moneda FROM ST_MVCove c WHERE c.IdNManifestacionValor = IdNMV AND c.PrecioPorPagar <> 0;
  SELECT c.COVE, c.CompensoPago AS Total FROM ST_MVCove c WHERE c.IdNManifestacionValor = IdNMV AND c.CompensoPago <> 0;
  SELECT SUM(c.PrecioPagado) AS TotalPrecioPagado, SUM(c.PrecioPorPagar) AS TotalPrecioPorPagar,
         SUM(c.Incrementables) AS TotalIncrementables, SUM(c.Decrementables) AS TotalDecrementables
    FROM ST_MVCove c WHERE c.IdNManifestacionValor = IdNMV;
  SELECT c.COVE, c.EDocument FROM ST_MVCove c WHERE c.IdNManifestacionValor = IdNMV AND c.EDocument IS NOT NULL;
END //

-- its subreport: the same sets of one COVE
CREATE OR REPLACE PROCEDURE ST_SubReportManifestacionValorDetalle(IN IdNMV INT, IN Culture VARCHAR(10), IN COVE VARCHAR(20))
BEGIN
  SELECT c.COVE, c.Incoterm, c.Vinculacion, c.MetodoValoracion FROM ST_MVCove c WHERE c.IdNManifestacionValor = IdNMV AND c.COVE = COVE;
  SELECT c.COVE, c.NumeroPedimento, c.Patente, c.ClaveAduana FROM ST_MVCove c WHERE c.IdNManifestacionValor = IdNMV AND c.COVE = COVE;
  SELECT c.COVE, c.Incrementables AS Importe FROM ST_MVCove c WHERE c.IdNManifestacionValor = IdNMV AND c.COVE = COVE;
  SELECT c.COVE, c.Decrementables AS Importe FROM ST_MVCove c WHERE c.IdNManifestacionValor = IdNMV AND c.COVE = COVE;
  SELECT c.COVE, c.FechaPago, c.PrecioPagado AS Total, c.FormaPago, c.Moneda, c.TipoCambio FROM ST_MVCove c WHERE c.IdNManifestacionValor = IdNMV AND c.COVE = COVE;
  SELECT c.COVE, c.PrecioPorPagar AS Total, c.Moneda FROM ST_MVCove c WHERE c.IdNManifestacionValor = IdNMV AND c.COVE = COVE;
  SELECT c.COVE, c.CompensoPago AS Total FROM ST_MVCove c WHERE c.IdNManifestacionValor = IdNMV AND c.COVE = COVE;
END //

-- PartialShipmentsReport: the partial shipment (parte II) of a pedimento (its bar code image is added by the report),
-- the pedimento's items and its containers
CREATE OR REPLACE PROCEDURE ST_ReportePartialShipments(IN IdPartialShipment INT, IN IdPrepedimento INT)
BEGIN
  SELECT ps.IdPartialShipment, ps.Consecutivo, pp.NumeroPedimento, pp.ClaveAduana AS Aduana, pp.Patente, e.RazonSocial AS Compania,
         e.RFC, ps.FechaSalida, ps.PlateNumber, ps.CodigoBarras, CAST('' AS CHAR(10000)) AS ImgCodigoBarras
  FROM GT_PartialShipment ps JOIN GT_Prepedimento pp ON pp.IdPrepedimento = ps.IdPrepedimento
    JOIN GT_ENTIDADES e ON e.IdEntidad = pp.IdCompany
  WHERE ps.IdPartialShipment = IdPartialShipment AND ps.IdPrepedimento = IdPrepedimento;
  SELECT d.NumeroPartida, d.Fraccion, d.Descripcion, d.Cantidad, d.CantidadUMT, d.ValorComercial
  FROM GT_DetallePrepedimento d WHERE d.IdPrepedimento = IdPrepedimento ORDER BY d.NumeroPartida;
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

-- Module 00 (shared controls): ShipmentTraficoBLL.GetInfoTramosTrafico (DashboardTimeline): the legs of a shipment, one
-- result set each in the order the timeline reads them: 0 the shipment, 1 ship-from, 2 its address, 3 orders, 4-5 pick-up
-- to port of shipment (guide, equipment), 6 port of shipment, 7-8 to the port of arrival (carrier, equipment), 9-12 at the
-- port of arrival (pedimentos, customs events), 13 to the final destination, 14 customs clearances, 15 final destination,
-- 16 the shipper. The legs after the pick-up come from their own tables as those join; until then they are empty.
CREATE OR REPLACE PROCEDURE ST_GetInfoTramosTrafico(IN IDSHIPMENTTRAFICO INT, IN CULTURE VARCHAR(10), IN QUERY VARCHAR(20))
BEGIN
  SELECT st.IdShipmentTrafico, st.TrackingNumber, st.Status, st.OperationType
    FROM ST_ShipmentTrafico st WHERE st.IdShipmentTrafico = IDSHIPMENTTRAFICO;
  SELECT e.NombreCorto AS ShipFrom
    FROM ST_ShipmentTrafico st INNER JOIN GT_ENTIDADES e ON e.IdEntidad = st.IdShipmentOf
   WHERE st.IdShipmentTrafico = IDSHIPMENTTRAFICO;
  SELECT e.Dir1 AS UbicacionGeo
    FROM ST_ShipmentTrafico st INNER JOIN GT_ENTIDADES e ON e.IdEntidad = st.IdShipmentOf
   WHERE st.IdShipmentTrafico = IDSHIPMENTTRAFICO;
  SELECT CAST(NULL AS CHAR(50)) AS OrderNumber FROM DUAL WHERE 1 = 0;
  SELECT CAST(NULL AS CHAR(200)) AS PEPOSENTIDAD, CAST(NULL AS CHAR(50)) AS GUIA, CAST(NULL AS CHAR(50)) AS GUIAHOUSE,
         CAST(NULL AS DATETIME) AS FECHAEMBARQUE FROM DUAL WHERE 1 = 0;
  SELECT CAST(NULL AS CHAR(50)) AS EquipmentNumberPEPOS FROM DUAL WHERE 1 = 0;
  SELECT CAST(NULL AS CHAR(200)) AS UbiGeoPOS FROM DUAL WHERE 1 = 0;
  SELECT CAST(NULL AS CHAR(200)) AS LINEATRASPORTE, CAST(NULL AS DATETIME) AS FECHAARRIBO, CAST(NULL AS DATETIME) AS ETA
    FROM DUAL WHERE 1 = 0;
  SELECT CAST(NULL AS CHAR(50)) AS EquipmentNumberPOSPDA FROM DUAL WHERE 1 = 0;
  SELECT CAST(NULL AS CHAR(200)) AS PDAENTIDAD, CAST(NULL AS CHAR(200)) AS UbiGeO, CAST(NULL AS CHAR(200)) AS UbiGeoPDA,
         CAST(NULL AS DATETIME) AS FECHADFI FROM DUAL WHERE 1 = 0;
  SELECT CAST(NULL AS CHAR(30)) AS NumeroPedimento, CAST(NULL AS SIGNED) AS IdPrepedimento, CAST(NULL AS CHAR(1)) AS TipoOperacion
    FROM DUAL WHERE 1 = 0;
  SELECT CAST(NULL AS DATETIME) AS LLEGADAMERCANCIA, CAST(NULL AS DATETIME) AS REVALIDACIONBL, CAST(NULL AS DATETIME) AS DESCONSOLIDACION,
         CAST(NULL AS DATETIME) AS RECINTOFISCALIZADO, CAST(NULL AS DATETIME) AS DOCCOMPLETOS, CAST(NULL AS DATETIME) AS SOLICITUDPREVIO,
         CAST(NULL AS DATETIME) AS PREVIO, CAST(NULL AS DATETIME) AS SOLICITUDANTICIPO, CAST(NULL AS DATETIME) AS PEDIMENTOPAGADO,
         CAST(NULL AS DATETIME) AS CITADESPACHO, CAST(NULL AS DATETIME) AS REMESACONCLUIDA FROM DUAL WHERE 1 = 0;
  SELECT CAST(NULL AS CHAR(50)) AS Evento FROM DUAL WHERE 1 = 0;
  SELECT CAST(NULL AS CHAR(50)) AS ORDEN, CAST(NULL AS SIGNED) AS IdCargoOrder, CAST(NULL AS CHAR(50)) AS GUIA,
         CAST(NULL AS CHAR(50)) AS NOEQUIPO, CAST(NULL AS CHAR(50)) AS TEQUIPO, CAST(NULL AS DATETIME) AS ETA,
         CAST(NULL AS DATETIME) AS FECHARECIBO, CAST(NULL AS CHAR(100)) AS ReceivedBy, CAST(NULL AS CHAR(1)) AS OperationType
    FROM DUAL WHERE 1 = 0;
  SELECT CAST(NULL AS DATETIME) AS FechaModulacion FROM DUAL WHERE 1 = 0;
  SELECT CAST(NULL AS CHAR(200)) AS ENTIDAD, CAST(NULL AS CHAR(200)) AS UbiGeO FROM DUAL WHERE 1 = 0;
  SELECT e.RazonSocial AS ShipmentOf
    FROM ST_ShipmentTrafico st INNER JOIN GT_ENTIDADES e ON e.IdEntidad = st.IdShipmentOf
   WHERE st.IdShipmentTrafico = IDSHIPMENTTRAFICO;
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

-- module 03 --
DELIMITER //
-- clsEntidad.Consultar (every overload): the entities by id, number, corporate number, name, short name, RFC, type
-- and company (the company itself, or its children when IdCompania is given), active or not
CREATE OR REPLACE PROCEDURE GT_ConsultarEntidad(IN idEntidad INT, IN numeroEntidad VARCHAR(50), IN numeroCorporativo VARCHAR(50),
  IN razonSocial VARCHAR(200), IN tipo CHAR(1), IN idCompania INT, IN activo TINYINT, IN NombreCorto VARCHAR(50),
  IN culture VARCHAR(10), IN ConsultarDeEntidadPadre TINYINT, IN IdEntidadUsuario INT, IN mostrarCompania TINYINT,
  IN Compania INT, IN RFC VARCHAR(20), IN idPais INT, IN isDummy TINYINT)
BEGIN
  SELECT e.IdEntidad AS IDENTIDAD, e.IdEntidadP, e.NumeroEntidad, e.Tipo, e.RazonSocial, e.NombreCorto, e.RFC,
         e.Dir1, e.Dir2, e.Telefono1, e.Contacto, e.Activo, e.Ciudad, e.Estado, e.Pais, e.CP
  FROM GT_ENTIDADES e
  WHERE (idEntidad IS NULL OR e.IdEntidad = idEntidad)
    AND (numeroEntidad IS NULL OR numeroEntidad IN ('', '%') OR e.NumeroEntidad LIKE numeroEntidad)
    AND (numeroCorporativo IS NULL OR numeroCorporativo IN ('', '%') OR e.NumeroEntidad LIKE numeroCorporativo)
    AND (razonSocial IS NULL OR razonSocial IN ('', '%', '%%') OR e.RazonSocial LIKE razonSocial)
    AND (NombreCorto IS NULL OR NombreCorto IN ('', '%', '%%') OR e.NombreCorto LIKE NombreCorto)
    AND (RFC IS NULL OR RFC = '' OR e.RFC = RFC)
    AND (tipo IS NULL OR tipo = '' OR e.Tipo = tipo)
    AND (activo IS NULL OR e.Activo = activo)
    AND (idCompania IS NULL OR e.IdEntidad = idCompania OR e.IdEntidadP = idCompania OR e.Tipo <> 'C')
  ORDER BY e.RazonSocial;
END //
DELIMITER ;
