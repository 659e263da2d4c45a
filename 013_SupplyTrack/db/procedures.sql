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

-- ReporteOrdenCarga: a cargo order's header, its invoices and their totals
CREATE OR REPLACE PROCEDURE ST_ReporteOrdenCarga(IN IdOrdenCarga INT, IN Culture VARCHAR(10))
BEGIN
  SELECT o.CargoOrderNumber AS NumeroOrden, o.CargoOrderNumber AS CodigoBarras, e.RazonSocial AS Compania, o.Carrier AS Transportista,
         o.Operator AS Operador, o.PlatesVehicle AS Placas, o.EquipmentNumber AS Equipo, o.GuideNumber AS Guia,
         o.BillTo AS CobrarA, o.DeliverTo AS EntregarA, o.DeliverInstructions AS Instrucciones, o.CreationDate AS FechaCreacion,
         o.OutDate AS FechaSalida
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
  FROM SAT_Pedimento p JOIN SAT_PedimentoFactura f ON f.IdSATPedimento = p.IdSATPedimento
    JOIN GT_ENTIDADES e ON e.IdEntidad = p.IdCompany
  WHERE p.ClaveTipoOperacion = ImportForm
    AND ((ReportBy = 'C' AND p.IdCompany = CompanyReport) OR (ReportBy = 'R' AND e.RFC = rfcCompany))
    AND (fechaInicial IS NULL OR p.FechaPago >= fechaInicial) AND (fechaFinal IS NULL OR p.FechaPago < fechaFinal + INTERVAL 1 DAY)
  ORDER BY p.FechaPago, p.NumeroPedimento, f.NumeroParte;
END //

-- ReportImportInventoryBalances: the balances of the imported lines (company, or RFC when idCompany is -1), by
-- supplier, part, clave, HTS code, patent, pedimento, customs and the entry / payment / invoice dates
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
  FROM SAT_Pedimento p JOIN SAT_PedimentoFactura f ON f.IdSATPedimento = p.IdSATPedimento
    JOIN GT_ENTIDADES e ON e.IdEntidad = p.IdCompany
    LEFT JOIN GT_ClavesPedimento c ON c.Clave = p.ClaveDocumento
  WHERE p.ClaveTipoOperacion = '1'
    AND ((idCompany IS NOT NULL AND idCompany <> -1 AND p.IdCompany = idCompany) OR ((idCompany IS NULL OR idCompany = -1) AND e.RFC = RFC))
    AND (IdSupplier IS NULL OR IdSupplier <= 0 OR f.IdProveedor = IdSupplier) AND (IdPart IS NULL OR IdPart <= 0 OR f.IdParte = IdPart)
    AND (IdCode IS NULL OR IdCode <= 0 OR c.IdClave = IdCode) AND (HTSCode IS NULL OR f.Fraccion = HTSCode)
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

-- ExportReport: the company's export pedimentos and their invoice lines (dates typed dd/mm/yyyy)
CREATE OR REPLACE PROCEDURE ST_ExportReport(IN identidadOperacion INT, IN pedimento VARCHAR(7), IN aduana VARCHAR(3),
  IN patente VARCHAR(4), IN culture VARCHAR(5), IN dateIni VARCHAR(20), IN dateFin VARCHAR(20))
BEGIN
  SELECT p.NumeroPedimento AS pedimento, p.ClaveDocumento AS clavepedimento, f.NumeroFactura AS numerofactura,
         f.Proveedor AS cliente, f.Modelo AS modelo, f.Cantidad AS cantidad, f.UMC AS ump, p.PatenteAduanal AS patente,
         p.AduanaDespacho AS aduana, p.FechaPago AS fechaPago, f.FechaFactura AS invoiceDate
  FROM SAT_Pedimento p JOIN SAT_PedimentoFactura f ON f.IdSATPedimento = p.IdSATPedimento
  WHERE p.IdCompany = identidadOperacion AND p.ClaveTipoOperacion = '2'
    AND (pedimento IS NULL OR p.NumeroPedimento = pedimento) AND (aduana IS NULL OR p.AduanaDespacho = aduana)
    AND (patente IS NULL OR p.PatenteAduanal = patente)
    AND (dateIni IS NULL OR p.FechaPago >= STR_TO_DATE(dateIni, '%d/%m/%Y'))
    AND (dateFin IS NULL OR p.FechaPago < STR_TO_DATE(dateFin, '%d/%m/%Y') + INTERVAL 1 DAY)
  ORDER BY p.FechaPago, p.NumeroPedimento, f.NumeroFactura;
END //

DELIMITER ;

-- BalanceReport (module 00): the patents and customs offices of its lists, the balance of the pedimento lines and
-- the rectifications it replaces them with (RectificationBLL)
DELIMITER //

-- clsEntidad.ConsultarPatentes (idCompany) / ConsultarPatentesXEntidad (idEntidad: the broker's patents)
CREATE OR REPLACE PROCEDURE GT_ConsultarPatentesXEntidad(IN idEntidad INT, IN numero VARCHAR(4), IN nombre VARCHAR(150),
  IN tipo VARCHAR(1), IN idPais INT, IN activo TINYINT, IN culture VARCHAR(10), IN rfc VARCHAR(20), IN curp VARCHAR(20),
  IN idCompany INT)
BEGIN
  SELECT p.IdPatente, p.Numero, p.Nombre, p.IdCompany, p.IdEntidad
  FROM GT_Patentes p
  WHERE (idCompany IS NULL OR p.IdCompany = idCompany) AND (idEntidad IS NULL OR p.IdEntidad = idEntidad)
    AND (activo IS NULL OR p.Activo = activo) AND (numero IS NULL OR p.Numero = numero)
  ORDER BY p.Numero;
END //

-- clsEntidad.ConsultarAduanasXPatente
CREATE OR REPLACE PROCEDURE GT_ConsultarAduanasXPatente(IN idPatente INT, IN culture VARCHAR(10))
BEGIN
  SELECT a.Clave, a.Nombre FROM GT_AduanasXPatente a WHERE a.IdPatente = idPatente ORDER BY a.Clave;
END //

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
  FROM SAT_Pedimento p JOIN SAT_PedimentoFactura f ON f.IdSATPedimento = p.IdSATPedimento
    JOIN GT_ENTIDADES e ON e.IdEntidad = p.IdCompany
  WHERE p.ClaveTipoOperacion = ImportForm
    AND ((CompanyReport IS NOT NULL AND CompanyReport <> -1 AND p.IdCompany = CompanyReport)
         OR ((CompanyReport IS NULL OR CompanyReport = -1) AND e.RFC = rfcCompany))
    AND (fechaInicial IS NULL OR p.FechaPago >= fechaInicial) AND (fechaFinal IS NULL OR p.FechaPago < fechaFinal + INTERVAL 1 DAY)
    AND (TipoReporte IS NULL OR TipoReporte <> 'S' OR f.Cantidad > f.CantidadDescargada)
    AND (NumeroPedimento IS NULL OR NumeroPedimento = -1 OR p.NumeroPedimento = NumeroPedimento)
    AND (IdParte IS NULL OR IdParte = -1 OR f.IdParte = IdParte)
    AND (NumeroFactura IS NULL OR NumeroFactura = '-1' OR f.NumeroFactura = NumeroFactura)
    AND (IdProveedor IS NULL OR IdProveedor = -1 OR f.IdProveedor = IdProveedor)
    AND (IdPais IS NULL OR IdPais IN ('', '-1') OR f.PaisOrigen = (SELECT c.Clave FROM Catalogo c WHERE c.IdCatalogo = IdPais))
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
-- is not among the processed ones (ListaPedimentosProcesados: ids separated by commas)
CREATE OR REPLACE PROCEDURE ST_SelectValidRectifications(IN culture VARCHAR(10), IN fechaInicial DATETIME,
  IN fechaFinal DATETIME, IN CompanyReport INT, IN rfcCompany VARCHAR(20), IN ImportForm VARCHAR(1),
  IN TipoReporte VARCHAR(10), IN NumeroPedimento INT, IN IdParte INT, IN NumeroFactura VARCHAR(50), IN IdProveedor INT,
  IN IdPais VARCHAR(10), IN ListaPedimentosProcesados VARCHAR(4000), IN Patente VARCHAR(10), IN Aduana VARCHAR(3))
BEGIN
  SELECT r.IdPrepedimento, r.IdPrepedimentoRectificado AS IdPedimento, c.Clave AS clave_pedimento, r.FechaPago
  FROM GT_Prepedimento r JOIN GT_ENTIDADES e ON e.IdEntidad = r.IdCompany
    LEFT JOIN GT_ClavesPedimento c ON c.IdClave = r.IdClavePedimento
  WHERE r.Rectificacion = 1 AND r.IdPrepedimentoRectificado IS NOT NULL AND r.TipoOperacion = ImportForm
    AND e.RFC = rfcCompany
    AND (fechaInicial IS NULL OR r.FechaPago >= fechaInicial) AND (fechaFinal IS NULL OR r.FechaPago < fechaFinal + INTERVAL 1 DAY)
    AND (ListaPedimentosProcesados IS NULL OR ListaPedimentosProcesados = ''
         OR FIND_IN_SET(r.IdPrepedimentoRectificado, ListaPedimentosProcesados) = 0);
END //

DELIMITER ;
