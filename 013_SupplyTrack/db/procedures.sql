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

-- The shipment's invoices (ShipmentTraficoInvoices grid, ShipmentTraficoMerchandise invoice list)
DELIMITER //
CREATE OR REPLACE PROCEDURE GetInvoicesXShipmentTraficoXId(IN IdShipmentTrafico INT, IN Culture VARCHAR(10), IN OperationType VARCHAR(5))
BEGIN
  SELECT x.IdInvoiceXShipmentTrafico, x.IdInvoice, f.NumeroFactura, x.OrderNumber, x.OrderDate
  FROM ST_InvoiceXShipmentTrafico x JOIN Factura f ON f.IdFactura = x.IdInvoice
  WHERE x.IdShipmentTrafico = IdShipmentTrafico
  ORDER BY x.IdInvoiceXShipmentTrafico;
END //
DELIMITER ;

-- The pedimentos of a port entry's package line (ShipmentTraficoPDADF: its pedimento column and dialog), through the
-- invoice the line came with. Columns by position: 0 invoice, 1 IdPrepedimento, 2 pedimento, 3 operation type,
-- 4 consolidated shipment, 5 payment date, 6 IdFactura, 7 customs clearance date, 8 aduana, 9 modulated, 10 pedimento id.
DELIMITER //
CREATE OR REPLACE PROCEDURE ObtenerPedimentosXFactura(IN IdPortEntryDetail INT)
BEGIN
  SELECT f.NumeroFactura AS Factura, p.IdPrepedimento, CAST(p.IdPrepedimento AS CHAR) AS Pedimento, p.TipoOperacion,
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
DELIMITER ;

-- A shipment's legs as the dashboard's card shows them (TarjetaTrafico, ShipmentTraficoBLL.GetInfoTramosTrafico): 17 result
-- sets in the order the card reads them: 0 the shipment, 1 ship from, 2 its address, 3 the purchase orders, 4 the PEPO
-- leg, 5 its equipment, 6 the port of origin, 7 the POPD leg, 8 its equipment, 9 the clearance leg, 10 its pedimentos,
-- 11 its events, 12 (none), 13 the lines sent to the final destination, 14 the modulations, 15 the final destination,
-- 16 the suppliers. QUERY is ALL.
DELIMITER //
CREATE OR REPLACE PROCEDURE ST_GetInfoTramosTrafico(IN IDSHIPMENTTRAFICO INT, IN CULTURE VARCHAR(10), IN QUERY VARCHAR(10))
BEGIN
  SELECT s.IdShipmentTrafico, s.TrackingNumber, s.Status, s.OperationType FROM ST_ShipmentTrafico s WHERE s.IdShipmentTrafico = IDSHIPMENTTRAFICO;
  SELECT e.RazonSocial AS ShipFrom FROM ST_ShipmentTrafico s JOIN GT_ENTIDADES e ON e.IdEntidad = s.IdShipmentOf
    WHERE s.IdShipmentTrafico = IDSHIPMENTTRAFICO;
  SELECT CONCAT_WS(', ', e.Dir1, e.Dir2) AS UbicacionGeo FROM ST_ShipmentTrafico s JOIN GT_ENTIDADES e ON e.IdEntidad = s.IdShipmentOf
    WHERE s.IdShipmentTrafico = IDSHIPMENTTRAFICO;
  SELECT x.OrderNumber FROM ST_InvoiceXShipmentTrafico x WHERE x.IdShipmentTrafico = IDSHIPMENTTRAFICO AND x.OrderNumber IS NOT NULL;
  SELECT p.ShipmentDate AS FECHAEMBARQUE, p.BLMasterGuide AS GUIA, p.BLHouseGuide AS GUIAHOUSE,
         COALESCE(c.RazonSocial, p.CarrierName) AS PEPOSENTIDAD
    FROM ST_ShipmentTraficoPEPO p LEFT JOIN GT_ENTIDADES c ON c.IdEntidad = p.IdCarrier WHERE p.IdShipmentTrafico = IDSHIPMENTTRAFICO;
  SELECT se.EquipmentNumber AS EquipmentNumberPEPOS FROM ST_ShipmentEquipment se
    WHERE se.IdShipmentTrafico = IDSHIPMENTTRAFICO AND se.IdShipmentTraficoPEPO IS NOT NULL;
  SELECT '' AS UbiGeoPOS FROM ST_ShipmentTraficoPEPO p WHERE p.IdShipmentTrafico = IDSHIPMENTTRAFICO AND p.IdOriginPort IS NOT NULL;
  SELECT p.ETA, p.DateArrivalPort AS FECHAARRIBO, p.Linea1 AS LINEATRASPORTE FROM ST_ShipmentTraficoPOPD p
    WHERE p.IdShipmentTrafico = IDSHIPMENTTRAFICO;
  SELECT se.EquipmentNumber AS EquipmentNumberPOSPDA FROM ST_ShipmentEquipment se
    WHERE se.IdShipmentTrafico = IDSHIPMENTTRAFICO AND se.IdShipmentTraficoPOPD IS NOT NULL;
  SELECT e.ArrivalDate AS FECHADFI, c.RazonSocial AS PDAENTIDAD, '' AS UbiGeO, '' AS UbiGeoPDA
    FROM ST_PortEntry e LEFT JOIN GT_ENTIDADES c ON c.IdEntidad = e.IdCompany WHERE e.IdShipmentTrafico = IDSHIPMENTTRAFICO;
  SELECT DISTINCT p.IdPrepedimento, CAST(p.IdPrepedimento AS CHAR) AS NumeroPedimento, p.TipoOperacion
    FROM ST_InvoiceXShipmentTrafico x JOIN FacturaXPedimento fp ON fp.IdFactura = x.IdInvoice
      JOIN GT_Prepedimento p ON p.IdPrepedimento = fp.IdPrepedimento
    WHERE x.IdShipmentTrafico = IDSHIPMENTTRAFICO;
  SELECT d.DispatchAppointment AS CITADESPACHO, d.DeconsolidationDate AS DESCONSOLIDACION,
         (SELECT MAX(a.CreatedDate) FROM ST_AuditXDocumentType a WHERE a.IdShipmentTrafico = d.IdShipmentTrafico) AS DOCCOMPLETOS,
         (SELECT MIN(e.ArrivalDate) FROM ST_PortEntry e WHERE e.IdShipmentTrafico = d.IdShipmentTrafico) AS LLEGADAMERCANCIA,
         NULL AS PEDIMENTOPAGADO, d.PrevioDate AS PREVIO, d.WarehouseDate AS RECINTOFISCALIZADO, NULL AS REMESACONCLUIDA,
         d.BLDate AS REVALIDACIONBL, d.ApplicationDateAdvance AS SOLICITUDANTICIPO, d.ApplicationDatePrevio AS SOLICITUDPREVIO
    FROM ST_ShipmentTraficoPDADespacho d WHERE d.IdShipmentTrafico = IDSHIPMENTTRAFICO;
  SELECT 1 AS Nothing FROM DUAL WHERE 1 = 0;
  SELECT c.CargoOrderNumber AS ORDEN, p.IdCargoOrder, c.OperationType, NULL AS ETA, p.ReceiptDate AS FECHARECIBO, p.ReceivedBy,
         c.GuideNumber AS GUIA, c.EquipmentNumber AS NOEQUIPO, '' AS TEQUIPO
    FROM ST_ShipmentTraficoPDADF p JOIN CargoOrder c ON c.IdCargoOrder = p.IdCargoOrder WHERE p.IdShipmentTrafico = IDSHIPMENTTRAFICO;
  SELECT NULL AS FechaModulacion FROM DUAL WHERE 1 = 0;
  SELECT DISTINCT p.ReceivedBy AS ENTIDAD, '' AS UbiGeO FROM ST_ShipmentTraficoPDADF p
    WHERE p.IdShipmentTrafico = IDSHIPMENTTRAFICO AND p.ReceiptDate IS NOT NULL;
  SELECT e.RazonSocial AS ShipmentOf FROM ST_ShipmentTrafico s JOIN GT_ENTIDADES e ON e.IdEntidad = s.IdShipmentOf
    WHERE s.IdShipmentTrafico = IDSHIPMENTTRAFICO;
END //
DELIMITER ;
