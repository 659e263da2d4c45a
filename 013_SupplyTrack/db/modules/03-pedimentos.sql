-- Module 03 (pedimentos and prepedimentos): the rights its pages check and the menu's options (GT_OBJECTS, granted to
-- the seeded administrator's group 1), the module's own tables and stored procedures, and a few rows of what its pages
-- list. Re-runnable.

-- Pages (Type P, the menu's Role) and the rights inside them (Type R). The ids the pages check: ConsultarPrepedimentos
-- 835 (844 new, 845 search, 982/983/985/986 the columns of the result), ContribucionesPorPartida 1797/1798,
-- Pag_ReportePedimentos 1673, Pag_ReportePedimentosEliminados 1672, Pop_AddInvoicesToRemesas 1756, Pop_LinkInvoicePedimento
-- 1623-1626, ReportePedimentos 987, ReportePedimentosBRINOVO 1761, Par 748 (757, 758, 897, 901-907, 1003, 1544, 1568,
-- 1570, 1658), ConsultaObservaciones PermissionType 11/18/23; the pages that check none get ids of module 03 (10301-).
INSERT IGNORE INTO GT_OBJECTS (IdObject, IdObjectP, Type, Nombre, Name, Url) VALUES
  (835, NULL, 'P', 'Pedimentos', 'Pedimentos', '/Formas/ConsultarPrepedimentos.aspx'),
  (844, 835, 'R', 'Nuevo pedimento', 'New pedimento', NULL),
  (845, 835, 'R', 'Buscar pedimentos', 'Search pedimentos', NULL),
  (982, 835, 'R', 'Ver pedimentos de la compañía', 'See the company''s pedimentos', NULL),
  (983, 835, 'R', 'Ver pedimentos del agente aduanal', 'See the customs broker''s pedimentos', NULL),
  (985, 835, 'R', 'Ver pedimentos del cliente', 'See the customer''s pedimentos', NULL),
  (986, 835, 'R', 'Ver pedimentos del proveedor', 'See the supplier''s pedimentos', NULL),
  (1797, 835, 'R', 'Editar contribuciones por partida', 'Edit contributions by item', NULL),
  (1798, 835, 'R', 'Agregar contribuciones por partida', 'Add contributions by item', NULL),
  (1756, 835, 'R', 'Agregar facturas a remesas', 'Add invoices to remittances', NULL),
  (1623, 835, 'R', 'Ligar facturas de venta', 'Link sales invoices', NULL),
  (1624, 835, 'R', 'Desligar facturas de venta', 'Unlink sales invoices', NULL),
  (1625, 835, 'R', 'Ligar facturas de compra', 'Link purchase invoices', NULL),
  (1626, 835, 'R', 'Desligar facturas de compra', 'Unlink purchase invoices', NULL),
  (1673, NULL, 'P', 'Reporte de pedimentos', 'Pedimentos report', '/WEB/Reports/Pag_ReportePedimentos.aspx'),
  (1672, NULL, 'P', 'Reporte de pedimentos eliminados', 'Deleted pedimentos report', '/WEB/Reports/Pag_ReportePedimentosEliminados.aspx'),
  (987, NULL, 'P', 'Reporte de pedimentos (clásico)', 'Pedimentos report (classic)', '/Formas/ReportePedimentos.aspx'),
  (1761, NULL, 'P', 'Reporte de pedimentos BRINOVO', 'BRINOVO pedimentos report', '/WEB/Reports/ReportePedimentosBRINOVO.aspx'),
  (748, NULL, 'P', 'Partes del pedimento', 'Pedimento parts', '/Forms/Par.aspx'),
  (757, 748, 'R', 'Nueva parte', 'New part', NULL),
  (758, 748, 'R', 'Buscar partes', 'Search parts', NULL),
  (897, 748, 'R', 'Editar partes', 'Edit parts', NULL),
  (901, 748, 'R', 'Unidades de medida de la parte', 'Part units', NULL),
  (903, 748, 'R', 'Líneas de producción de la parte', 'Part production lines', NULL),
  (905, 748, 'R', 'Tarifa de la parte', 'Part tariff', NULL),
  (907, 748, 'R', 'Tipos de material de la parte', 'Part material types', NULL),
  (1003, 748, 'R', 'Inspección de la parte', 'Part inspection', NULL),
  (1544, 748, 'R', 'Capturar el número de parte', 'Type the part number', NULL),
  (1568, 748, 'R', 'Permisos de la parte', 'Part permits', NULL),
  (1570, 748, 'R', 'UMP de la parte', 'Part UMP', NULL),
  (1658, 748, 'R', 'Consultar partes', 'Consult parts', NULL),
  (11, NULL, 'P', 'Observaciones de secuencia', 'Sequence observations', '/Formas/ConsultaObservaciones.aspx'),
  (18, 11, 'R', 'Crear observaciones de secuencia', 'Create sequence observations', NULL),
  (23, 11, 'R', 'Códigos de rechazo TOA', 'TOA refusal codes', NULL),
  (10301, NULL, 'P', 'Facturas sin pedimento', 'Invoices without pedimento', '/Formas/ConsultarFacturasSinPrepedimento.aspx?IdUbicacionPedimento=-1'),
  (10302, NULL, 'P', 'Tráficos sin pedimento', 'Traffics without pedimento', '/Formas/ConsultarTraficosSinPrepedimento.aspx?IdUbicacionPedimento=-1'),
  (10303, NULL, 'P', 'Reporte de contribuciones', 'Contributions report', '/WEB/Reports/Pag_ContributionsReport.aspx'),
  (10304, NULL, 'P', 'Pedimentos USA', 'USA pedimentos', '/WEB/Forms/Pag_PedimentosUSA.aspx'),
  (10305, NULL, 'P', 'Reporte de remesas', 'Remittances report', '/WEB/Reports/Pag_ReporteRemesas.aspx'),
  (10306, NULL, 'P', 'Actualizar fecha de pago', 'Update payment date', '/WEB/Forms/Pag_UpdatePaymentDate.aspx'),
  (10307, NULL, 'P', 'Cargar pedimento de layout', 'Upload pedimento from layout', '/WEB/Forms/Pag_UploadPedimentoFromLayout.aspx');
INSERT IGNORE INTO GT_OBJECTSXGROUPS (IdGroup, IdObject) VALUES
  (1, 835), (1, 844), (1, 845), (1, 982), (1, 983), (1, 985), (1, 986), (1, 1797), (1, 1798), (1, 1756), (1, 1623),
  (1, 1624), (1, 1625), (1, 1626), (1, 1673), (1, 1672), (1, 987), (1, 1761), (1, 748), (1, 757), (1, 758), (1, 897),
  (1, 901), (1, 903), (1, 905), (1, 907), (1, 1003), (1, 1544), (1, 1568), (1, 1570), (1, 1658), (1, 11), (1, 18),
  (1, 23), (1, 10301), (1, 10302), (1, 10303), (1, 10304), (1, 10305), (1, 10306), (1, 10307);

-- What the search, the reports and the forms of the module read of a pedimento beside what db/schema.sql gives
ALTER TABLE GT_Prepedimento
  ADD COLUMN IF NOT EXISTS IdEntidadDespacho INT NULL,
  ADD COLUMN IF NOT EXISTS IdRegimen INT NULL,
  ADD COLUMN IF NOT EXISTS Activo TINYINT(1) NOT NULL DEFAULT 1,
  ADD COLUMN IF NOT EXISTS Autorizado TINYINT(1) NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS Estatus CHAR(1) NOT NULL DEFAULT 'P',           -- P pending, C paid, S payment requested
  ADD COLUMN IF NOT EXISTS FechaEliminacion DATETIME NULL,
  ADD COLUMN IF NOT EXISTS UsuarioEliminacion VARCHAR(50) NULL,
  ADD COLUMN IF NOT EXISTS MotivoEliminacion VARCHAR(250) NULL;
-- the seeded pedimentos: dispatched by the seeded customs broker, regime IMD; 9002 deleted
UPDATE GT_Prepedimento SET IdEntidadDespacho = 9103, IdRegimen = 7 WHERE IdPrepedimento IN (901, 902, 9001, 9002) AND IdEntidadDespacho IS NULL;
UPDATE GT_Prepedimento SET Estatus = 'C' WHERE IdPrepedimento IN (901, 902);
INSERT IGNORE INTO GT_Prepedimento (IdPrepedimento, IdCompany, TipoOperacion, IdClavePedimento, FechaPresentacion, FechaPago,
  NumeroPedimento, IdAduanaDespacho, ClaveAduana, IdPatente, Patente, Referencia, IdEntidadDespacho, IdRegimen, Activo,
  FechaEliminacion, UsuarioEliminacion, MotivoEliminacion) VALUES
  (9031, 1, 1, 1, '2026-03-02', '2026-03-02', '26 24 3420 6000131', 240, '240', 3901, '3420', 'REF-9031', 9103, 7, 0,
   '2026-03-05', 'admin', 'Capturado dos veces'),
  (9032, 1, 2, 1, '2026-03-09', '2026-03-09', '26 24 3420 6000132', 240, '240', 3901, '3420', 'REF-9032', 9103, 7, 0,
   '2026-03-10', 'admin', 'Operación cancelada');

DELIMITER //
-- clsPrepedimento.ConsultarPrepedimentos (both overloads): the company's pedimentos by reference, number, operation,
-- entities, clave, regime, customs office, patent, payment dates and status, with the columns of the result grid
CREATE OR REPLACE PROCEDURE GT_ConsultarPrepedimentos(IN idEntidadOperacion INT, IN idEntidadDespacho INT,
  IN tipoOperacion VARCHAR(5), IN referencia VARCHAR(50), IN idClavePedimento INT, IN fechaPagoInicial VARCHAR(8),
  IN fechaPagoFinal VARCHAR(8), IN culture VARCHAR(10), IN Activo TINYINT, IN Prepedimento TINYINT, IN estatus VARCHAR(1),
  IN idUbicacion INT, IN numeroPedimento VARCHAR(30), IN idRegimen INT, IN idAduanaDespacho INT, IN patente VARCHAR(10),
  IN autorizado TINYINT, IN notRelatedToSCMOnly TINYINT, IN createdBy CHAR(1), IN saaim3 TINYINT,
  IN relatedToInvoiceDetails TINYINT, IN multiLocation TINYINT, IN trackingNumber VARCHAR(50), IN consolidado INT,
  IN sentToCustomBroker TINYINT)
BEGIN
  SELECT p.IdPrepedimento AS IDPREPEDIMENTO, p.Referencia AS REFERENCIA, p.NumeroPedimento AS NUMERO,
         p.TipoOperacion AS IDTIPOOPERACION,
         CASE p.TipoOperacion WHEN 1 THEN IF(culture LIKE 'en%', 'Import', 'Importación') ELSE IF(culture LIKE 'en%', 'Export', 'Exportación') END AS OPERACION,
         eo.RazonSocial AS ENTIDADOPERACION, ed.RazonSocial AS ENTIDADDESPACHO,
         DATE_FORMAT(p.FechaPago, '%d/%m/%Y') AS FECHAPAGO, DATE_FORMAT(p.FechaPresentacion, '%d/%m/%Y') AS FECHAPRESENTACION,
         cp.Clave AS CLAVEPEDIMENTO, p.ClaveAduana AS ADUANA, r.Codigo AS REGIMEN, NULL AS IDCUENTAGASTOS, 1 AS TRANSFERENCIA
  FROM GT_Prepedimento p
    JOIN GT_ENTIDADES eo ON eo.IdEntidad = p.IdCompany
    LEFT JOIN GT_ENTIDADES ed ON ed.IdEntidad = p.IdEntidadDespacho
    LEFT JOIN GT_ClavesPedimento cp ON cp.IdClave = p.IdClavePedimento
    LEFT JOIN GT_CATALOGOS r ON r.IdCatalogo = p.IdRegimen
  WHERE (idEntidadOperacion IS NULL OR p.IdCompany = idEntidadOperacion)
    AND (idEntidadDespacho IS NULL OR p.IdEntidadDespacho = idEntidadDespacho)
    AND (tipoOperacion IS NULL OR p.TipoOperacion = tipoOperacion)
    AND (referencia IS NULL OR referencia = '' OR p.Referencia LIKE CONCAT('%', referencia, '%'))
    AND (idClavePedimento IS NULL OR p.IdClavePedimento = idClavePedimento)
    AND (fechaPagoInicial IS NULL OR p.FechaPago >= fechaPagoInicial)
    AND (fechaPagoFinal IS NULL OR p.FechaPago < DATE_ADD(fechaPagoFinal, INTERVAL 1 DAY))
    AND (Activo IS NULL OR p.Activo = Activo)
    AND (estatus IS NULL OR p.Estatus = estatus)
    AND (numeroPedimento IS NULL OR numeroPedimento = '' OR p.NumeroPedimento LIKE CONCAT('%', numeroPedimento, '%'))
    AND (idRegimen IS NULL OR p.IdRegimen = idRegimen)
    AND (idAduanaDespacho IS NULL OR p.IdAduanaDespacho = idAduanaDespacho)
    AND (patente IS NULL OR patente = '' OR p.Patente = patente)
    AND (autorizado IS NULL OR p.Autorizado = autorizado)
    AND (consolidado IS NULL OR consolidado = 0 OR p.Consolidated = IF(consolidado = 1, 1, 0))
  ORDER BY p.FechaPago DESC, p.IdPrepedimento DESC;
END //

-- PedimentoBLL.GetPedimentoReport (Pag_ReportePedimentos): the company's active pedimentos by the filter, then their
-- values by clave, their contributions by kind and their operations by customs office (the report's four charts)
CREATE OR REPLACE PROCEDURE ST_GetPedimentoReport(IN IdEntidadOperacion INT, IN Cultura VARCHAR(10), IN IdEntidadDespacho INT,
  IN IdPatente INT, IN NumeroPedimento VARCHAR(30), IN TipoOperacion TINYINT, IN Consolidado TINYINT, IN IdClavePedReal INT,
  IN IdRegimenReal INT, IN IdAduanaDespacho INT, IN IdTranspEntradaReal INT, IN IdTranspArribo INT, IN IdTranspSalida INT,
  IN StartFechaPresentacion VARCHAR(8), IN EndFechaPresentacion VARCHAR(8), IN StartFechaOriginal VARCHAR(8),
  IN EndFechaOriginal VARCHAR(8), IN StartFechaPago VARCHAR(8), IN EndFechaPago VARCHAR(8), IN StartFechaApertura VARCHAR(8),
  IN EndFechaApertura VARCHAR(8), IN StartFechaValidacion VARCHAR(8), IN EndFechaValidacion VARCHAR(8), IN PedCerrado TINYINT,
  IN PedAutorizado TINYINT, IN Estatus TINYINT, IN NumeroFactura VARCHAR(50), IN SetUp TINYINT, IN TipoFecha VARCHAR(50),
  IN Intervalo VARCHAR(50))
BEGIN
  CREATE OR REPLACE TEMPORARY TABLE tmpPedRpt AS
    SELECT p.IdPrepedimento, p.NumeroPedimento, p.Referencia, p.TipoOperacion, cp.Clave, p.ClaveAduana, p.Patente,
           p.FechaPago, p.FechaPresentacion, p.IdCompany, p.IdEntidadDespacho
    FROM GT_Prepedimento p LEFT JOIN GT_ClavesPedimento cp ON cp.IdClave = p.IdClavePedimento
    WHERE p.Activo = 1 AND (IdEntidadOperacion IS NULL OR p.IdCompany = IdEntidadOperacion)
      AND (IdEntidadDespacho IS NULL OR IdEntidadDespacho <= 0 OR p.IdEntidadDespacho = IdEntidadDespacho)
      AND (IdPatente IS NULL OR IdPatente <= 0 OR p.IdPatente = IdPatente)
      AND (NumeroPedimento IS NULL OR NumeroPedimento = '' OR p.NumeroPedimento LIKE CONCAT('%', NumeroPedimento, '%'))
      AND (TipoOperacion IS NULL OR TipoOperacion = 0 OR p.TipoOperacion = TipoOperacion)
      AND (IdClavePedReal IS NULL OR IdClavePedReal <= 0 OR p.IdClavePedimento = IdClavePedReal)
      AND (IdRegimenReal IS NULL OR IdRegimenReal <= 0 OR p.IdRegimen = IdRegimenReal)
      AND (IdAduanaDespacho IS NULL OR IdAduanaDespacho <= 0 OR p.IdAduanaDespacho = IdAduanaDespacho)
      AND (StartFechaPago IS NULL OR p.FechaPago >= StartFechaPago)
      AND (EndFechaPago IS NULL OR p.FechaPago < DATE_ADD(EndFechaPago, INTERVAL 1 DAY))
      AND (StartFechaPresentacion IS NULL OR p.FechaPresentacion >= StartFechaPresentacion)
      AND (EndFechaPresentacion IS NULL OR p.FechaPresentacion < DATE_ADD(EndFechaPresentacion, INTERVAL 1 DAY))
      AND (NumeroFactura IS NULL OR NumeroFactura = '' OR EXISTS (SELECT 1 FROM GT_DetallePrepedimento d
           WHERE d.IdPrepedimento = p.IdPrepedimento AND d.NumeroFactura LIKE CONCAT('%', NumeroFactura, '%')));
  SELECT t.NumeroPedimento AS "Pedimento", t.Referencia AS "Referencia",
         IF(t.TipoOperacion = 1, 'IMP', 'EXP') AS "Operación", t.Clave AS "Clave", t.ClaveAduana AS "Aduana",
         t.Patente AS "Patente", DATE_FORMAT(t.FechaPago, '%d/%m/%Y') AS "Fecha de pago", ed.RazonSocial AS "Entidad de despacho",
         (SELECT SUM(d.ValorDolares) FROM GT_DetallePrepedimento d WHERE d.IdPrepedimento = t.IdPrepedimento) AS "Valor USD",
         (SELECT SUM(d.ValorComercial) FROM GT_DetallePrepedimento d WHERE d.IdPrepedimento = t.IdPrepedimento) AS "Valor Comercial",
         (SELECT SUM(d.ValorAduana) FROM GT_DetallePrepedimento d WHERE d.IdPrepedimento = t.IdPrepedimento) AS "Valor Aduana"
  FROM tmpPedRpt t LEFT JOIN GT_ENTIDADES ed ON ed.IdEntidad = t.IdEntidadDespacho
  ORDER BY t.FechaPago, t.NumeroPedimento;
  SELECT IFNULL(t.Clave, '') AS Clave, IFNULL(SUM(d.ValorDolares), 0) AS "Valor USD",
         IFNULL(SUM(d.ValorComercial), 0) AS "Valor Comercial", IFNULL(SUM(d.ValorAduana), 0) AS "Valor Aduana"
  FROM tmpPedRpt t LEFT JOIN GT_DetallePrepedimento d ON d.IdPrepedimento = t.IdPrepedimento GROUP BY t.Clave;
  SELECT IFNULL(cu.Clave, CAST(c.IdCuota AS CHAR)) AS RowType, SUM(c.Importe) AS Importe
  FROM tmpPedRpt t JOIN GT_ContribucionesXPedimentoSAAIM3 c ON c.IdPrepedimento = t.IdPrepedimento
    LEFT JOIN GT_Cuotas cu ON cu.IdCuota = c.IdCuota GROUP BY IFNULL(cu.Clave, CAST(c.IdCuota AS CHAR));
  SELECT IFNULL(t.ClaveAduana, '') AS Puerto, COUNT(*) AS Operaciones FROM tmpPedRpt t GROUP BY t.ClaveAduana;
  DROP TEMPORARY TABLE tmpPedRpt;
END //

-- PedimentoBLL.GetPedimentosEliminados (Pag_ReportePedimentosEliminados): the company's deleted pedimentos by customs
-- office, number, patent, clave, operation and the dates they were deleted and presented
CREATE OR REPLACE PROCEDURE ST_GetPedimentosEliminados(IN IdCompany INT, IN Tipo VARCHAR(50), IN SetUp TINYINT,
  IN Intervalo VARCHAR(50), IN Culture VARCHAR(10), IN Aduana INT, IN Pedimento INT, IN Patente INT, IN Clave INT,
  IN Operacion INT, IN tipoPedimento INT, IN AperturafechaEliminado VARCHAR(8), IN FinalfechaEliminado VARCHAR(8),
  IN AperturafechaApertura VARCHAR(8), IN FinalfechaApertura VARCHAR(8))
BEGIN
  SELECT p.NumeroPedimento AS "Pedimento", p.Referencia AS "Referencia", IF(p.TipoOperacion = 1, 'IMP', 'EXP') AS "Operación",
         cp.Clave AS "Clave", p.ClaveAduana AS "Aduana", p.Patente AS "Patente",
         DATE_FORMAT(p.FechaPresentacion, '%d/%m/%Y') AS "Fecha de presentación",
         DATE_FORMAT(p.FechaEliminacion, '%d/%m/%Y') AS "Fecha de eliminación", p.UsuarioEliminacion AS "Usuario",
         p.MotivoEliminacion AS "Motivo"
  FROM GT_Prepedimento p LEFT JOIN GT_ClavesPedimento cp ON cp.IdClave = p.IdClavePedimento
  WHERE p.Activo = 0 AND (IdCompany IS NULL OR p.IdCompany = IdCompany)
    AND (Aduana IS NULL OR Aduana <= 0 OR p.IdAduanaDespacho = Aduana)
    AND (Patente IS NULL OR Patente <= 0 OR p.IdPatente = Patente)
    AND (Clave IS NULL OR Clave <= 0 OR p.IdClavePedimento = Clave)
    AND (Operacion IS NULL OR Operacion <= 0 OR p.TipoOperacion = Operacion)
    AND (tipoPedimento IS NULL OR tipoPedimento <= 0 OR p.Consolidated = IF(tipoPedimento = 1, 1, 0))
    AND (AperturafechaEliminado IS NULL OR p.FechaEliminacion >= AperturafechaEliminado)
    AND (FinalfechaEliminado IS NULL OR p.FechaEliminacion < DATE_ADD(FinalfechaEliminado, INTERVAL 1 DAY))
    AND (AperturafechaApertura IS NULL OR p.FechaPresentacion >= AperturafechaApertura)
    AND (FinalfechaApertura IS NULL OR p.FechaPresentacion < DATE_ADD(FinalfechaApertura, INTERVAL 1 DAY))
  ORDER BY p.FechaEliminacion DESC;
END //

-- clsPrepedimento.ConsultarFacturasSinPrepedimento / ConsultarTraficosSinPrepedimento (resultado 'F' invoices, else
-- traffics): the company's active invoices that no pedimento holds yet (FacturaXPedimento), by number and operation
CREATE OR REPLACE PROCEDURE ST_ConsultarTraficosSinPrepedimento(IN idCompania INT, IN idUbicacion VARCHAR(20),
  IN login VARCHAR(50), IN trafico VARCHAR(50), IN factura VARCHAR(50), IN resultado CHAR(1), IN tipoOperacion VARCHAR(5),
  IN idPaisOperacion INT, IN IdUbicacionExportador INT, IN Code VARCHAR(50), IN multiLocation TINYINT, IN IdPrepedimento INT)
BEGIN
  SELECT f.IdFactura, f.NumeroFactura, f.FechaFactura, e.RazonSocial AS Entidad, CAST(f.IdFactura AS CHAR) AS Trafico,
         f.IdFactura AS IdTrafico, 1 AS StatusCOVE, '' AS RequestCOVE, '' AS eDocument
  FROM Factura f LEFT JOIN GT_ENTIDADES e ON e.IdEntidad = f.IdCliente
  WHERE f.Activo = 1 AND (idCompania IS NULL OR f.IdCompania = idCompania)
    AND (factura IS NULL OR factura = '' OR f.NumeroFactura LIKE CONCAT(factura, '%'))
    AND NOT EXISTS (SELECT 1 FROM FacturaXPedimento fp WHERE fp.IdFactura = f.IdFactura
                    AND (IdPrepedimento IS NULL OR fp.IdPrepedimento <> IdPrepedimento))
  ORDER BY f.NumeroFactura;
END //

-- clsCatalogos.ConsultarObservaciones (ConsultaObservaciones): the observations catalogue (GT_CATALOGOS domain 4) by
-- text and document type, in the user's language
CREATE OR REPLACE PROCEDURE ST_ObservacionesConsultar(IN text2Consult VARCHAR(200), IN tipoDocumento VARCHAR(50),
  IN activo TINYINT, IN culture VARCHAR(10))
BEGIN
  SELECT c.IdCatalogo, IF(culture LIKE 'en%', IFNULL(c.Name, c.Nombre), c.Nombre) AS Nombre,
         IF(culture LIKE 'en%', IFNULL(c.Description, c.Descripcion), c.Descripcion) AS Descripcion
  FROM GT_CATALOGOS c
  WHERE c.IdDominio = 4 AND (activo IS NULL OR c.Activo = activo)
    AND (tipoDocumento IS NULL OR tipoDocumento = '' OR c.StringVar4 IS NULL OR c.StringVar4 = tipoDocumento)
    AND (text2Consult IS NULL OR text2Consult = '' OR c.Nombre LIKE CONCAT('%', text2Consult, '%')
         OR c.Descripcion LIKE CONCAT('%', text2Consult, '%'))
  ORDER BY c.Nombre;
END //
DELIMITER ;
INSERT IGNORE INTO GT_CATALOGOS (IdCatalogo, IdDominio, Codigo, Nombre, Name, Descripcion, Description, Activo) VALUES
  (10301, 4, 'OBS1', 'Mercancía con etiquetado pendiente', 'Goods pending labelling', 'La mercancía llega sin etiquetas NOM', 'The goods arrive without NOM labels', 1),
  (10302, 4, 'OBS2', 'Revisión en origen', 'Inspection at origin', 'Se realizó revisión en origen', 'Inspected at origin', 1);

-- The contributions of the seeded pedimento 901 (header level), as SAAIM3 computed them
INSERT IGNORE INTO GT_Cuotas (IdCuota, Clave, TipoAplicacion) VALUES (10301, 'DTA', 'E'), (10302, 'IVA', 'P'), (10303, 'IGI', 'P');
INSERT IGNORE INTO GT_TasasXPedimentoSAAIM3 (IdTasasXPedimentoSAAIM3, IdPrepedimento, IdPartida, IdCuota, TipoTasa, Tasa, FormaPago) VALUES
  (10301, 901, NULL, 10301, '4', 0.0080, '0'), (10302, 901, NULL, 10302, '1', 16.0000, '0');
INSERT IGNORE INTO GT_ContribucionesXPedimentoSAAIM3 (IdContribucionesXPedimento, IdPrepedimento, IdPartida, IdCuota, IdFormaPago, Importe, TipoTasa, Tasa) VALUES
  (10301, 901, NULL, 10301, 0, 457.00, '4', 0.0080), (10302, 901, NULL, 10302, 0, 9214.00, '1', 16.0000);

DELIMITER //
-- clsPrepedimento.ConsultarDesgloseContribucionesEncabezado / ConsultarDesgloseContribucionesPartida: a pedimento's
-- contributions at header level (IdPartida NULL) or by item, with their rate and payment form
CREATE OR REPLACE PROCEDURE GT_ConsultarContribucionesEncabezadoXPrepedimento(IN idPrepedimento INT)
BEGIN
  SELECT c.IdContribucionesXPedimento, c.IdCuota, IFNULL(t.IdTasasXPedimentoSAAIM3, -1) AS IdTasasXPedimentoSAAIM3,
         cu.Clave AS Contribucion, CAST(c.IdFormaPago AS CHAR) AS FormaPago, c.Importe, c.TipoTasa, c.Tasa
  FROM GT_ContribucionesXPedimentoSAAIM3 c JOIN GT_Cuotas cu ON cu.IdCuota = c.IdCuota
    LEFT JOIN GT_TasasXPedimentoSAAIM3 t ON t.IdPrepedimento = c.IdPrepedimento AND t.IdCuota = c.IdCuota AND t.IdPartida IS NULL
  WHERE c.IdPrepedimento = idPrepedimento AND c.IdPartida IS NULL
  ORDER BY cu.Clave;
END //
CREATE OR REPLACE PROCEDURE GT_ConsultarContribucionesPartidaXPrepedimento(IN idPrepedimento INT)
BEGIN
  SELECT c.IdContribucionesXPedimento, c.IdPartida, c.IdCuota, IFNULL(t.IdTasasXPedimentoSAAIM3, -1) AS IdTasasXPedimentoSAAIM3,
         cu.Clave AS Contribucion, CAST(c.IdFormaPago AS CHAR) AS FormaPago, c.Importe, c.TipoTasa, c.Tasa
  FROM GT_ContribucionesXPedimentoSAAIM3 c JOIN GT_Cuotas cu ON cu.IdCuota = c.IdCuota
    LEFT JOIN GT_TasasXPedimentoSAAIM3 t ON t.IdPrepedimento = c.IdPrepedimento AND t.IdCuota = c.IdCuota AND t.IdPartida = c.IdPartida
  WHERE c.IdPrepedimento = idPrepedimento AND c.IdPartida IS NOT NULL
  ORDER BY c.IdPartida, cu.Clave;
END //
DELIMITER ;

-- A pedimento's remittances (remesas): number, date, seals, transport and the invoices each carries
CREATE TABLE IF NOT EXISTS GT_Remesa (
  IdRemesa INT AUTO_INCREMENT PRIMARY KEY,
  IdPrepedimento INT NOT NULL,
  Number INT NOT NULL,
  FechaRemesa DATETIME NULL,
  Seals VARCHAR(200) NULL,
  IdentificadorTransporte VARCHAR(50) NULL,
  EDocument VARCHAR(50) NULL,
  PesoBruto DECIMAL(18,3) NULL,
  Bundles INT NULL,
  UserCreated VARCHAR(50) NULL
);
CREATE TABLE IF NOT EXISTS GT_RemesaFactura (
  IdRemesaFactura INT AUTO_INCREMENT PRIMARY KEY,
  IdRemesa INT NOT NULL,
  IdFactura INT NOT NULL
);
INSERT IGNORE INTO GT_Remesa (IdRemesa, IdPrepedimento, Number, FechaRemesa, Seals, IdentificadorTransporte, EDocument, PesoBruto, Bundles, UserCreated) VALUES
  (10301, 901, 1, '2026-01-12 10:00:00', 'SEAL-301', 'TRK-7781', 'COVE26A10301', 1250.500, 12, 'admin'),
  (10302, 901, 2, '2026-01-12 15:30:00', 'SEAL-302', 'TRK-7790', 'COVE26A10302', 830.000, 8, 'admin');
INSERT IGNORE INTO GT_RemesaFactura (IdRemesaFactura, IdRemesa, IdFactura) VALUES (10301, 10301, 9001), (10302, 10302, 9002);

DELIMITER //
-- clsPedimentos.GetRemesas (Pag_ReporteRemesas): the company's remittances with their pedimento and invoices, by
-- operation, clave, invoice, remittance number, customs office, patent, pedimento and dates
CREATE OR REPLACE PROCEDURE ST_ReporteRemesas(IN IdCompany INT, IN OperationType INT, IN IdClavePedimento INT, IN Factura VARCHAR(50),
  IN FechaAperturaInicial VARCHAR(8), IN FechaFacturaInicial VARCHAR(8), IN FechaFacturaFinal VARCHAR(8),
  IN FechaAperturaFinal VARCHAR(8), IN FechaPagoInicial VARCHAR(8), IN FechaPagoFinal VARCHAR(8), IN COVE VARCHAR(50),
  IN FechaCOVEInicial VARCHAR(8), IN FechaCOVEFinal VARCHAR(8), IN Remesa INT, IN FechaRemesaInicial VARCHAR(8),
  IN FechaRemesaFinal VARCHAR(8), IN Tipo VARCHAR(50), IN Intervalo VARCHAR(50), IN Patente VARCHAR(10), IN Aduana VARCHAR(10),
  IN IdEntity INT, IN Culture VARCHAR(10), IN SetUp TINYINT, IN Pedimento VARCHAR(30))
BEGIN
  SELECT p.NumeroPedimento AS "Pedimento", p.Patente AS "Patente", p.ClaveAduana AS "Aduana", r.Number AS "Remesa",
         DATE_FORMAT(r.FechaRemesa, '%d/%m/%Y %H:%i') AS "Fecha de remesa",
         (SELECT GROUP_CONCAT(f.NumeroFactura SEPARATOR ', ') FROM GT_RemesaFactura rf JOIN Factura f ON f.IdFactura = rf.IdFactura
          WHERE rf.IdRemesa = r.IdRemesa) AS "Facturas",
         r.EDocument AS "COVE", r.Seals AS "Sellos", r.IdentificadorTransporte AS "Transporte", r.PesoBruto AS "Peso bruto",
         r.Bundles AS "Bultos"
  FROM GT_Remesa r JOIN GT_Prepedimento p ON p.IdPrepedimento = r.IdPrepedimento
  WHERE p.Activo = 1 AND (IdCompany IS NULL OR p.IdCompany = IdCompany)
    AND (OperationType IS NULL OR OperationType <= 0 OR p.TipoOperacion = OperationType)
    AND (IdClavePedimento IS NULL OR IdClavePedimento <= 0 OR p.IdClavePedimento = IdClavePedimento)
    AND (Remesa IS NULL OR Remesa <= 0 OR r.Number = Remesa)
    AND (Pedimento IS NULL OR Pedimento = '' OR p.NumeroPedimento LIKE CONCAT('%', Pedimento, '%'))
    AND (Patente IS NULL OR Patente = '' OR p.Patente = Patente)
    AND (COVE IS NULL OR COVE = '' OR r.EDocument LIKE CONCAT('%', COVE, '%'))
    AND (Factura IS NULL OR Factura = '' OR EXISTS (SELECT 1 FROM GT_RemesaFactura rf JOIN Factura f ON f.IdFactura = rf.IdFactura
         WHERE rf.IdRemesa = r.IdRemesa AND f.NumeroFactura LIKE CONCAT('%', Factura, '%')))
    AND (FechaRemesaInicial IS NULL OR r.FechaRemesa >= FechaRemesaInicial)
    AND (FechaRemesaFinal IS NULL OR r.FechaRemesa < DATE_ADD(FechaRemesaFinal, INTERVAL 1 DAY))
    AND (FechaPagoInicial IS NULL OR p.FechaPago >= FechaPagoInicial)
    AND (FechaPagoFinal IS NULL OR p.FechaPago < DATE_ADD(FechaPagoFinal, INTERVAL 1 DAY))
  ORDER BY p.NumeroPedimento, r.Number;
  -- the remittances by month of imports and of exports (the report's chart)
  SELECT DATE_FORMAT(r.FechaRemesa, '%Y-%m') AS Mes, COUNT(*) AS conteo
  FROM GT_Remesa r JOIN GT_Prepedimento p ON p.IdPrepedimento = r.IdPrepedimento
  WHERE p.Activo = 1 AND p.TipoOperacion = 1 AND (IdCompany IS NULL OR p.IdCompany = IdCompany) GROUP BY DATE_FORMAT(r.FechaRemesa, '%Y-%m');
  SELECT DATE_FORMAT(r.FechaRemesa, '%Y-%m') AS Mes, COUNT(*) AS conteo
  FROM GT_Remesa r JOIN GT_Prepedimento p ON p.IdPrepedimento = r.IdPrepedimento
  WHERE p.Activo = 1 AND p.TipoOperacion = 2 AND (IdCompany IS NULL OR p.IdCompany = IdCompany) GROUP BY DATE_FORMAT(r.FechaRemesa, '%Y-%m');
END //
DELIMITER ;

-- The partidas of the seeded pedimento 901 and the comments typed on them (ComentariosXPartida)
INSERT IGNORE INTO GT_PartidasXPedimentoSAAIM3 (IdPartida, IdPrepedimento, NumeroPartida, ValorAduana, Tasa) VALUES
  (10301, 901, 1, 47600.00, 0.0000), (10302, 901, 2, 9520.00, 0.0000);
CREATE TABLE IF NOT EXISTS GT_PedimentoDetailNote (
  IdNote INT AUTO_INCREMENT PRIMARY KEY,
  IdReference INT NOT NULL,                      -- the partida
  Note VARCHAR(1000) NOT NULL,
  CreadoXUsuario TINYINT(1) NOT NULL DEFAULT 0
);
INSERT IGNORE INTO GT_PedimentoDetailNote (IdNote, IdReference, Note, CreadoXUsuario) VALUES
  (10301, 10301, 'Lámina rolada en caliente, según factura INV-A901', 0),
  (10302, 10302, 'Tornillería de acero', 0);
