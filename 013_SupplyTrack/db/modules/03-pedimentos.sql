-- Module 03 (pedimentos and prepedimentos): the rights its pages check and the menu's options (GT_OBJECTS, granted to
-- the seeded administrator's group 1), the module's own tables and stored procedures, and a few rows of what its pages
-- list. Re-runnable.

-- Pages (Type P, the menu's Role) and the rights inside them (Type R). The ids the pages check: ConsultarPrepedimentos
-- 835 (844 new, 845 search, 982/983/985/986 the columns of the result; Prepedimento's 1539, 1550 close, 1551 authorize,
-- 1638, 1641 delete, 1662 modulate, 1744), ContribucionesPorPartida 1797/1798,
-- Pag_ReportePedimentos 1673, Pag_ReportePedimentosEliminados 1672, Pop_AddInvoicesToRemesas 1756, Pop_LinkInvoicePedimento
-- 1623-1626, ReportePedimentos 987, ReportePedimentosBRINOVO 1761, Par 748 (757, 758, 897, 901-907, 1003, 1544, 1568,
-- 1570, 1658), ConsultaObservaciones PermissionType 11/18/23; the pages that check none get ids of module 03 (10301-).
-- Other rights its pages check that show a button or allow a job: Prepedimento 1305, 1341, 1521, 1573, 1609, 1640,
-- 1703, 1746; Pag_PrepedimentoContent 1806, 1808.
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
  (1539, 835, 'R', 'Relación de documentos', 'Documents relation', NULL),
  (1550, 835, 'R', 'Cerrar pedimento', 'Close pedimento', NULL),
  (1551, 835, 'R', 'Autorizar pedimento', 'Authorize pedimento', NULL),
  (1638, 835, 'R', 'Modificar firma de validación', 'Change the validation signature', NULL),
  (1641, 835, 'R', 'Eliminar pedimento', 'Delete pedimento', NULL),
  (1662, 835, 'R', 'Modular pedimento', 'Modulate pedimento', NULL),
  (1744, 835, 'R', 'Editar valores del encabezado', 'Edit the header values', NULL),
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
  (10307, NULL, 'P', 'Cargar pedimento de layout', 'Upload pedimento from layout', '/WEB/Forms/Pag_UploadPedimentoFromLayout.aspx'),
  (1305, 835, 'R', 'Desligar facturas del pedimento', 'Unlink invoices from the pedimento', NULL),
  (1341, 835, 'R', 'Operación IE full (PAA)', 'IE full operation (PAA)', NULL),
  (1521, 835, 'R', 'Abrir pedimento', 'Open pedimento', NULL),
  (1573, 835, 'R', 'Abrir remesas', 'Open remittances', NULL),
  (1609, 835, 'R', 'Cambiar la UMT de las partidas', 'Change the items'' tariff unit', NULL),
  (1640, 835, 'R', 'Pagar pedimento', 'Pay pedimento', NULL),
  (1703, 835, 'R', 'Aplicar partidas', 'Apply items', NULL),
  (1746, 835, 'R', 'Ver el detalle de auditoría', 'See the audit detail', NULL),
  (1806, 835, 'R', 'Generar archivo SAAI M3', 'Generate the SAAI M3 file', NULL),
  (1808, 835, 'R', 'Espejo SAAI M3', 'SAAI M3 mirror', NULL);
INSERT IGNORE INTO GT_OBJECTSXGROUPS (IdGroup, IdObject) VALUES
  (1, 835), (1, 844), (1, 845), (1, 982), (1, 983), (1, 985), (1, 986), (1, 1797), (1, 1798), (1, 1756), (1, 1623),
  (1, 1624), (1, 1625), (1, 1626), (1, 1673), (1, 1672), (1, 987), (1, 1761), (1, 748), (1, 757), (1, 758), (1, 897),
  (1, 901), (1, 903), (1, 905), (1, 907), (1, 1003), (1, 1544), (1, 1568), (1, 1570), (1, 1658), (1, 11), (1, 18),
  (1, 23), (1, 10301), (1, 10302), (1, 10303), (1, 10304), (1, 10305), (1, 10306), (1, 10307), (1, 1539), (1, 1550),
  (1, 1551), (1, 1638), (1, 1641), (1, 1662), (1, 1744),
  (1, 1305), (1, 1341), (1, 1521), (1, 1573), (1, 1609), (1, 1640), (1, 1703), (1, 1746), (1, 1806), (1, 1808);

-- What the search, the reports and the forms of the module read of a pedimento beside what db/schema.sql gives
ALTER TABLE GT_Prepedimento
  ADD COLUMN IF NOT EXISTS IdEntidadDespacho INT NULL,
  ADD COLUMN IF NOT EXISTS IdRegimen INT NULL,
  ADD COLUMN IF NOT EXISTS Activo TINYINT(1) NOT NULL DEFAULT 1,
  ADD COLUMN IF NOT EXISTS Autorizado TINYINT(1) NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS Estatus CHAR(1) NOT NULL DEFAULT 'P',           -- P pending, C paid, S payment requested
  ADD COLUMN IF NOT EXISTS FechaEliminacion DATETIME NULL,
  ADD COLUMN IF NOT EXISTS UsuarioEliminacion VARCHAR(50) NULL,
  ADD COLUMN IF NOT EXISTS MotivoEliminacion VARCHAR(250) NULL,
  ADD COLUMN IF NOT EXISTS MotivoRectificacion VARCHAR(500) NULL,        -- the rectification's reason and key (Prepedimento)
  ADD COLUMN IF NOT EXISTS ClavePedimentoRectificacion VARCHAR(20) NULL;
-- the seeded pedimentos: dispatched by the seeded customs broker, regime IMD; 9002 deleted
UPDATE GT_Prepedimento SET IdEntidadDespacho = 9103, IdRegimen = 7 WHERE IdPrepedimento IN (901, 902, 9001, 9002) AND IdEntidadDespacho IS NULL;
UPDATE GT_Prepedimento SET Estatus = 'C' WHERE IdPrepedimento IN (901, 902);
-- two deleted pedimentos: 9031 today (in the deleted-pedimentos report's default interval, this month), 9032 in March
INSERT IGNORE INTO GT_Prepedimento (IdPrepedimento, IdCompany, TipoOperacion, IdClavePedimento, FechaPresentacion, FechaPago,
  NumeroPedimento, IdAduanaDespacho, ClaveAduana, IdPatente, Patente, Referencia, IdEntidadDespacho, IdRegimen, Activo,
  FechaEliminacion, UsuarioEliminacion, MotivoEliminacion) VALUES
  (9031, 1, 1, 1, '2026-03-02', '2026-03-02', '26 24 3420 6000131', 240, '240', 9101, '3420', 'REF-9031', 9103, 7, 0,
   CURDATE(), 'admin', 'Capturado dos veces'),
  (9032, 1, 2, 1, '2026-03-09', '2026-03-09', '26 24 3420 6000132', 240, '240', 9101, '3420', 'REF-9032', 9103, 7, 0,
   '2026-03-10', 'admin', 'Operación cancelada');
-- their patent 3420 is seed.sql's 9101 (the patent list's value); rows loaded before held 3901
UPDATE GT_Prepedimento SET IdPatente = 9101 WHERE IdPrepedimento IN (9031, 9032) AND IdPatente = 3901;

DELIMITER //
-- clsPrepedimento.ConsultarPrepedimentos (both overloads): the company's pedimentos by reference, number, operation,
-- entities, clave, regime, customs office, patent, payment dates and status, with (saaim3 1) or without their SAAI M3
-- items, with (relatedToInvoiceDetails 1) or without items related to invoice lines, only those no SCM invoice's service
-- line relates to yet (notRelatedToSCMOnly 1: the SCM=1 search Pag_PurchaseInvoiceFromBL makes one from; the relation is
-- RelFacturaDetalleServicioDocumento, module 11, document type 1 or 2), and by tracking number (a guide of
-- (first, second or third) of the transport documents that carry its invoices, the traffic of its invoices, or its own
-- guides, its Tracking number dialog's), with the columns of the result grid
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
         DATE_FORMAT(p.FechaPago, IF(culture LIKE 'en%', '%m/%d/%Y', '%d/%m/%Y')) AS FECHAPAGO, DATE_FORMAT(p.FechaPresentacion, IF(culture LIKE 'en%', '%m/%d/%Y', '%d/%m/%Y')) AS FECHAPRESENTACION,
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
    AND (notRelatedToSCMOnly IS NULL OR notRelatedToSCMOnly = 0 OR NOT EXISTS (SELECT 1 FROM RelFacturaDetalleServicioDocumento r
         WHERE r.Activo = 1 AND r.IdTipoDocumento IN (1, 2) AND r.IdDocumento = p.IdPrepedimento))
    AND (idUbicacion IS NULL OR p.IdUbicacion = idUbicacion) AND (createdBy IS NULL OR createdBy = '' OR p.CreatedBy = createdBy)
    AND (multiLocation IS NULL OR p.MultiUbicacion = multiLocation) AND (sentToCustomBroker IS NULL OR sentToCustomBroker = 0 OR p.EnviadoAA = 1)
    AND (saaim3 IS NULL OR EXISTS (SELECT 1 FROM GT_PartidasXPedimentoSAAIM3 x WHERE x.IdPrepedimento = p.IdPrepedimento) = saaim3)
    AND (relatedToInvoiceDetails IS NULL OR EXISTS (SELECT 1 FROM GT_DetallePrepedimento dp
         WHERE dp.IdPrepedimento = p.IdPrepedimento AND dp.IdDetalleFactura IS NOT NULL) = relatedToInvoiceDetails)
    AND (trackingNumber IS NULL OR trackingNumber = '' OR EXISTS (SELECT 1 FROM FacturaXPedimento fx
         JOIN FacturaDetalle fd ON fd.IdFactura = fx.IdFactura JOIN ST_PackingListDetail l ON l.IdDetalleFactura = fd.IdDetalleFactura
         JOIN ST_PackingList pl ON pl.IdPackingList = l.IdPackingList JOIN ST_DocumentoTransporte t ON t.IdDocumentoTransporte = pl.IdTransportDocument
         WHERE fx.IdPrepedimento = p.IdPrepedimento AND CONCAT_WS(' ', t.Guia1, t.Guia2, t.Guia3) LIKE CONCAT('%', trackingNumber, '%'))
      OR EXISTS (SELECT 1 FROM FacturaXPedimento fx JOIN ST_InvoiceXShipmentTrafico sx ON sx.IdInvoice = fx.IdFactura
         JOIN ST_ShipmentTrafico st ON st.IdShipmentTrafico = sx.IdShipmentTrafico
         WHERE fx.IdPrepedimento = p.IdPrepedimento AND st.TrackingNumber LIKE CONCAT('%', trackingNumber, '%'))
      OR EXISTS (SELECT 1 FROM GT_GuiasXPedimento g WHERE g.IdPrepedimento = p.IdPrepedimento AND g.Guia LIKE CONCAT('%', trackingNumber, '%')))
  ORDER BY p.FechaPago DESC, p.IdPrepedimento DESC;
END //

-- PedimentoBLL.GetPedimentoReport (Pag_ReportePedimentos): the company's active pedimentos by the filter (the opening
-- date: the presentation, as the SAAI M3 opening file gives it; the validation date: its SAAI M3 file's sending), then their
-- values by clave, their contributions by kind and their operations by customs office (the report's four charts); when no
-- date is given, the interval picked (Intervalo, its code or text: SemanaActual this week, from Sunday; MesActual this
-- month) on the date type picked (TipoFecha, its code or text: FechaPresentacion, else FechaPago)
CREATE OR REPLACE PROCEDURE ST_GetPedimentoReport(IN IdEntidadOperacion INT, IN Cultura VARCHAR(10), IN IdEntidadDespacho INT,
  IN IdPatente INT, IN NumeroPedimento VARCHAR(30), IN TipoOperacion TINYINT, IN Consolidado TINYINT, IN IdClavePedReal INT,
  IN IdRegimenReal INT, IN IdAduanaDespacho INT, IN IdTranspEntradaReal INT, IN IdTranspArribo INT, IN IdTranspSalida INT,
  IN StartFechaPresentacion VARCHAR(8), IN EndFechaPresentacion VARCHAR(8), IN StartFechaOriginal VARCHAR(8),
  IN EndFechaOriginal VARCHAR(8), IN StartFechaPago VARCHAR(8), IN EndFechaPago VARCHAR(8), IN StartFechaApertura VARCHAR(8),
  IN EndFechaApertura VARCHAR(8), IN StartFechaValidacion VARCHAR(8), IN EndFechaValidacion VARCHAR(8), IN PedCerrado TINYINT,
  IN PedAutorizado TINYINT, IN Estatus TINYINT, IN NumeroFactura VARCHAR(50), IN SetUp TINYINT, IN TipoFecha VARCHAR(50),
  IN Intervalo VARCHAR(50))
BEGIN
  DECLARE codigo VARCHAR(50) DEFAULT (SELECT MIN(i.CodigoIntervalo) FROM IntervaloFechaReportes i WHERE Intervalo IN (i.CodigoIntervalo, i.Descripcion));
  DECLARE desde DATE DEFAULT CASE codigo WHEN 'SemanaActual' THEN CURDATE() - INTERVAL DAYOFWEEK(CURDATE()) - 1 DAY
                                         WHEN 'MesActual' THEN DATE_FORMAT(CURDATE(), '%Y-%m-01') END;
  DECLARE presentacion TINYINT DEFAULT EXISTS (SELECT 1 FROM TiposFechaReportes t WHERE t.CodigoReporte = 'ReportePedimentos'
                                                 AND t.Codigo = 'FechaPresentacion' AND TipoFecha IN (t.Codigo, t.Descripcion));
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
      AND (Consolidado IS NULL OR p.Consolidated = Consolidado)
      AND (IdTranspEntradaReal IS NULL OR IdTranspEntradaReal <= 0 OR p.IdTransporteEntrada = IdTranspEntradaReal)
      AND (IdTranspArribo IS NULL OR IdTranspArribo <= 0 OR p.IdTransporteArribo = IdTranspArribo)
      AND (IdTranspSalida IS NULL OR IdTranspSalida <= 0 OR p.IdTransporteSalida = IdTranspSalida)
      AND (StartFechaOriginal IS NULL OR p.FechaOriginal >= StartFechaOriginal)
      AND (EndFechaOriginal IS NULL OR p.FechaOriginal < DATE_ADD(EndFechaOriginal, INTERVAL 1 DAY))
      AND (PedCerrado IS NULL OR (p.Estatus = 'C') = (PedCerrado = 1)) AND (Estatus IS NULL OR (p.Estatus = 'C') = (Estatus = 1))
      AND (PedAutorizado IS NULL OR p.Autorizado = PedAutorizado)
      AND (StartFechaPago IS NULL OR p.FechaPago >= StartFechaPago)
      AND (EndFechaPago IS NULL OR p.FechaPago < DATE_ADD(EndFechaPago, INTERVAL 1 DAY))
      AND (StartFechaPresentacion IS NULL OR p.FechaPresentacion >= StartFechaPresentacion)
      AND (EndFechaPresentacion IS NULL OR p.FechaPresentacion < DATE_ADD(EndFechaPresentacion, INTERVAL 1 DAY))
      AND (StartFechaApertura IS NULL OR p.FechaPresentacion >= StartFechaApertura)
      AND (EndFechaApertura IS NULL OR p.FechaPresentacion < DATE_ADD(EndFechaApertura, INTERVAL 1 DAY))
      AND (StartFechaValidacion IS NULL AND EndFechaValidacion IS NULL OR EXISTS (SELECT 1 FROM GT_RelatedFilesSAAIM3ToPedimento v
           WHERE v.IdPrepedimento = p.IdPrepedimento AND (StartFechaValidacion IS NULL OR v.SendDate >= StartFechaValidacion)
             AND (EndFechaValidacion IS NULL OR v.SendDate < DATE_ADD(EndFechaValidacion, INTERVAL 1 DAY))))
      AND (desde IS NULL OR COALESCE(StartFechaPresentacion, EndFechaPresentacion, StartFechaOriginal, EndFechaOriginal, StartFechaPago,
           EndFechaPago, StartFechaApertura, EndFechaApertura, StartFechaValidacion, EndFechaValidacion) IS NOT NULL
           OR IF(presentacion, p.FechaPresentacion, p.FechaPago) >= desde
           AND IF(presentacion, p.FechaPresentacion, p.FechaPago) < IF(codigo = 'MesActual', desde + INTERVAL 1 MONTH, desde + INTERVAL 7 DAY))
      AND (NumeroFactura IS NULL OR NumeroFactura = '' OR EXISTS (SELECT 1 FROM GT_DetallePrepedimento d
           WHERE d.IdPrepedimento = p.IdPrepedimento AND d.NumeroFactura LIKE CONCAT('%', NumeroFactura, '%')));
  SELECT t.NumeroPedimento AS "Pedimento", t.Referencia AS "Referencia",
         IF(t.TipoOperacion = 1, 'IMP', 'EXP') AS "Operación", t.Clave AS "Clave", t.ClaveAduana AS "Aduana",
         t.Patente AS "Patente", DATE_FORMAT(t.FechaPago, IF(Cultura LIKE 'en%', '%m/%d/%Y', '%d/%m/%Y')) AS "Fecha de pago", ed.RazonSocial AS "Entidad de despacho",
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
-- office, number, patent, clave, operation and the dates they were deleted and presented; when no date is given, the
-- interval picked (Intervalo SemanaActual: this week, from Sunday; MesActual: this month) on the date type picked (Tipo
-- FechaApertura: the presentation, else FechaEliminacion)
CREATE OR REPLACE PROCEDURE ST_GetPedimentosEliminados(IN IdCompany INT, IN Tipo VARCHAR(50), IN SetUp TINYINT,
  IN Intervalo VARCHAR(50), IN Culture VARCHAR(10), IN Aduana INT, IN Pedimento INT, IN Patente INT, IN Clave INT,
  IN Operacion INT, IN tipoPedimento INT, IN AperturafechaEliminado VARCHAR(8), IN FinalfechaEliminado VARCHAR(8),
  IN AperturafechaApertura VARCHAR(8), IN FinalfechaApertura VARCHAR(8))
BEGIN
  DECLARE desde DATE DEFAULT CASE Intervalo WHEN 'SemanaActual' THEN CURDATE() - INTERVAL DAYOFWEEK(CURDATE()) - 1 DAY
                                            WHEN 'MesActual' THEN DATE_FORMAT(CURDATE(), '%Y-%m-01') END;
  SELECT p.NumeroPedimento AS "Pedimento", p.Referencia AS "Referencia", IF(p.TipoOperacion = 1, 'IMP', 'EXP') AS "Operación",
         cp.Clave AS "Clave", p.ClaveAduana AS "Aduana", p.Patente AS "Patente",
         DATE_FORMAT(p.FechaPresentacion, IF(Culture LIKE 'en%', '%m/%d/%Y', '%d/%m/%Y')) AS "Fecha de presentación",
         DATE_FORMAT(p.FechaEliminacion, IF(Culture LIKE 'en%', '%m/%d/%Y', '%d/%m/%Y')) AS "Fecha de eliminación", p.UsuarioEliminacion AS "Usuario",
         p.MotivoEliminacion AS "Motivo"
  FROM GT_Prepedimento p LEFT JOIN GT_ClavesPedimento cp ON cp.IdClave = p.IdClavePedimento
  WHERE p.Activo = 0 AND (IdCompany IS NULL OR p.IdCompany = IdCompany)
    AND (Aduana IS NULL OR Aduana <= 0 OR p.IdAduanaDespacho = Aduana)
    AND (Pedimento IS NULL OR Pedimento <= 0 OR p.NumeroPedimento LIKE CONCAT('%', Pedimento, '%'))
    AND (Patente IS NULL OR Patente <= 0 OR p.IdPatente = Patente)
    AND (Clave IS NULL OR Clave <= 0 OR p.IdClavePedimento = Clave)
    AND (Operacion IS NULL OR Operacion <= 0 OR p.TipoOperacion = Operacion)
    AND (tipoPedimento IS NULL OR tipoPedimento <= 0 OR p.Consolidated = IF(tipoPedimento = 1, 1, 0))
    AND (AperturafechaEliminado IS NULL OR p.FechaEliminacion >= AperturafechaEliminado)
    AND (FinalfechaEliminado IS NULL OR p.FechaEliminacion < DATE_ADD(FinalfechaEliminado, INTERVAL 1 DAY))
    AND (AperturafechaApertura IS NULL OR p.FechaPresentacion >= AperturafechaApertura)
    AND (FinalfechaApertura IS NULL OR p.FechaPresentacion < DATE_ADD(FinalfechaApertura, INTERVAL 1 DAY))
    AND (desde IS NULL OR COALESCE(AperturafechaEliminado, FinalfechaEliminado, AperturafechaApertura, FinalfechaApertura) IS NOT NULL
         OR IF(Tipo = 'FechaApertura', p.FechaPresentacion, p.FechaEliminacion) >= desde
         AND IF(Tipo = 'FechaApertura', p.FechaPresentacion, p.FechaEliminacion) < IF(Intervalo = 'MesActual', desde + INTERVAL 1 MONTH, desde + INTERVAL 7 DAY))
  ORDER BY p.FechaEliminacion DESC;
END //

-- clsPrepedimento.ConsultarFacturasSinPrepedimento / ConsultarTraficosSinPrepedimento (resultado 'F' invoices, else
-- traffics): the company's active invoices that no pedimento holds yet (FacturaXPedimento), by number and operation, with
-- the traffic carrying each (ST_InvoiceXShipmentTrafico); else the company's traffics carrying such invoices, by the number
-- typed: the tracking number (Trafico, which the popup also shows as its number), date and shipper of each; both of the
-- pedimento's operation (tipoOperacion 1 import: purchase invoices, traffics I; 2 export: sale invoices, traffics E); of
-- the goods' location the pedimento already has (idUbicacion: Factura.IdUbicacion) and of the pedimento's location
-- (IdUbicacionExportador: the company's location of the invoice, IdUbicacionCompania or the buyer's location of a purchase,
-- the seller's of a sale), unless the pedimento serves several locations (multiLocation), and whose CFDI foreign trade
-- complement, where it has one, names the pedimento's key (Code: ST_ComercioExterior.ClaveDePedimento); and none of
-- whose lines is classified in another country's tariff than the pedimento's country of operation (idPaisOperacion: the
-- importer/exporter's country, Prepedimento's ViewState IdPaisOperacion)
CREATE OR REPLACE PROCEDURE ST_ConsultarTraficosSinPrepedimento(IN idCompania INT, IN idUbicacion VARCHAR(20),
  IN login VARCHAR(50), IN trafico VARCHAR(50), IN factura VARCHAR(50), IN resultado CHAR(1), IN tipoOperacion VARCHAR(5),
  IN idPaisOperacion INT, IN IdUbicacionExportador INT, IN Code VARCHAR(50), IN multiLocation TINYINT, IN IdPrepedimento INT)
BEGIN
  IF resultado = 'F' THEN
  SELECT f.IdFactura, f.NumeroFactura, f.FechaFactura, e.RazonSocial AS Entidad, t.TrackingNumber AS Trafico,
         t.IdShipmentTrafico AS IdTrafico, f.StatusCOVE, f.RequestCOVE, f.EDocument AS eDocument
  FROM Factura f LEFT JOIN GT_ENTIDADES e ON e.IdEntidad = f.IdCliente
       LEFT JOIN ST_ShipmentTrafico t ON t.IdShipmentTrafico = (SELECT MIN(x.IdShipmentTrafico) FROM ST_InvoiceXShipmentTrafico x WHERE x.IdInvoice = f.IdFactura)
  WHERE f.Activo = 1 AND (idCompania IS NULL OR f.IdCompania = idCompania)
    AND (factura IS NULL OR factura = '' OR f.NumeroFactura LIKE CONCAT(factura, '%'))
    AND (TRIM(tipoOperacion) NOT IN ('1', '2') OR tipoOperacion IS NULL OR f.Compra = (TRIM(tipoOperacion) = '1'))
    AND NOT EXISTS (SELECT 1 FROM FacturaXPedimento fp WHERE fp.IdFactura = f.IdFactura AND fp.IdPrepedimento IS NOT NULL
                    AND (IdPrepedimento IS NULL OR fp.IdPrepedimento <> IdPrepedimento))
    AND (idUbicacion IS NULL OR idUbicacion = '' OR multiLocation = 1 OR f.IdUbicacion IS NULL OR f.IdUbicacion = idUbicacion)
    AND (idPaisOperacion IS NULL OR idPaisOperacion <= 0 OR NOT EXISTS (SELECT 1 FROM FacturaDetalle fd JOIN GT_Fracciones fr
         ON fr.IdFraccion = fd.IdFraccion WHERE fd.IdFactura = f.IdFactura AND fr.IdPais <> idPaisOperacion))
    AND (IdUbicacionExportador IS NULL OR IdUbicacionExportador <= 0 OR multiLocation = 1
         OR COALESCE(f.IdUbicacionCompania, IF(f.Compra = 1, f.IdUbicacionCliente, f.IdUbicacionProveedor)) IS NULL
         OR COALESCE(f.IdUbicacionCompania, IF(f.Compra = 1, f.IdUbicacionCliente, f.IdUbicacionProveedor)) = IdUbicacionExportador)
    AND (Code IS NULL OR NOT EXISTS (SELECT 1 FROM ST_ComercioExterior ce WHERE ce.IdFactura = f.IdFactura
         AND ce.ClaveDePedimento IS NOT NULL AND ce.ClaveDePedimento <> '' AND ce.ClaveDePedimento <> Code)
         OR NOT EXISTS (SELECT 1 FROM GT_ClavesPedimento k WHERE k.Clave = Code))
  ORDER BY f.NumeroFactura;
  ELSE
  SELECT t.IdShipmentTrafico AS IdTrafico, t.TrackingNumber AS Trafico, t.TrackingNumber AS NumeroFactura, t.CreatedDate AS FechaFactura,
         e.RazonSocial AS Entidad
  FROM ST_ShipmentTrafico t LEFT JOIN GT_ENTIDADES e ON e.IdEntidad = t.IdShipmentOf
  WHERE t.IdCompany = idCompania AND (trafico IS NULL OR trafico = '' OR t.TrackingNumber LIKE CONCAT(trafico, '%'))
    AND (TRIM(tipoOperacion) NOT IN ('1', '2') OR tipoOperacion IS NULL OR t.OperationType = IF(TRIM(tipoOperacion) = '1', 'I', 'E'))
    AND EXISTS (SELECT 1 FROM ST_InvoiceXShipmentTrafico x JOIN Factura f ON f.IdFactura = x.IdInvoice WHERE x.IdShipmentTrafico = t.IdShipmentTrafico
                AND f.Activo = 1 AND NOT EXISTS (SELECT 1 FROM FacturaXPedimento fp WHERE fp.IdFactura = f.IdFactura AND fp.IdPrepedimento IS NOT NULL)
                AND (idUbicacion IS NULL OR idUbicacion = '' OR multiLocation = 1 OR f.IdUbicacion IS NULL OR f.IdUbicacion = idUbicacion)
                AND (idPaisOperacion IS NULL OR idPaisOperacion <= 0 OR NOT EXISTS (SELECT 1 FROM FacturaDetalle fd JOIN GT_Fracciones fr
                     ON fr.IdFraccion = fd.IdFraccion WHERE fd.IdFactura = f.IdFactura AND fr.IdPais <> idPaisOperacion))
                AND (IdUbicacionExportador IS NULL OR IdUbicacionExportador <= 0 OR multiLocation = 1
                     OR COALESCE(f.IdUbicacionCompania, IF(f.Compra = 1, f.IdUbicacionCliente, f.IdUbicacionProveedor)) IS NULL
                     OR COALESCE(f.IdUbicacionCompania, IF(f.Compra = 1, f.IdUbicacionCliente, f.IdUbicacionProveedor)) = IdUbicacionExportador)
                            AND (Code IS NULL OR NOT EXISTS (SELECT 1 FROM ST_ComercioExterior ce WHERE ce.IdFactura = f.IdFactura
                                 AND ce.ClaveDePedimento IS NOT NULL AND ce.ClaveDePedimento <> '' AND ce.ClaveDePedimento <> Code)
                     OR NOT EXISTS (SELECT 1 FROM GT_ClavesPedimento k WHERE k.Clave = Code)))
  ORDER BY t.TrackingNumber;
  END IF;
END //

-- clsCatalogos.ConsultarObservaciones (ConsultaObservaciones): the observations catalogue (GT_CATALOGOS domain 4) by
-- text and document type (StringVar3, where the page's Aplicar stores it), in the user's language
CREATE OR REPLACE PROCEDURE ST_ObservacionesConsultar(IN text2Consult VARCHAR(200), IN tipoDocumento VARCHAR(50),
  IN activo TINYINT, IN culture VARCHAR(10))
BEGIN
  SELECT c.IdCatalogo, IF(culture LIKE 'en%', IFNULL(c.Name, c.Nombre), c.Nombre) AS Nombre,
         IF(culture LIKE 'en%', IFNULL(c.Description, c.Descripcion), c.Descripcion) AS Descripcion
  FROM GT_CATALOGOS c
  WHERE c.IdDominio = 4 AND (activo IS NULL OR c.Activo = activo)
    AND (tipoDocumento IS NULL OR tipoDocumento = '' OR c.StringVar3 IS NULL OR c.StringVar3 = tipoDocumento)
    AND (text2Consult IS NULL OR text2Consult = '' OR c.Nombre LIKE CONCAT('%', text2Consult, '%')
         OR c.Descripcion LIKE CONCAT('%', text2Consult, '%'))
  ORDER BY c.Nombre;
END //
DELIMITER ;
INSERT IGNORE INTO GT_CATALOGOS (IdCatalogo, IdDominio, Codigo, Nombre, Name, Descripcion, Description, Activo) VALUES
  (10301, 4, 'OBS1', 'Mercancía con etiquetado pendiente', 'Goods pending labelling', 'La mercancía llega sin etiquetas NOM', 'The goods arrive without NOM labels', 1),
  (10302, 4, 'OBS2', 'Revisión en origen', 'Inspection at origin', 'Se realizó revisión en origen', 'Inspected at origin', 1);

-- The contributions of the seeded pedimento 901 (header level), as SAAIM3 computed them
INSERT IGNORE INTO GT_Cuotas (IdCuota, Clave, TipoAplicacion, Aplicacion, Descripcion, Description, IdPais) VALUES
  (10301, 'DTA', 'E', 0.008, 'Derecho de trámite aduanero', 'Customs processing fee', 193),
  (10302, 'IVA', 'P', 16, 'Impuesto al valor agregado', 'Value added tax', 193),
  (10303, 'IGI', 'P', 0, 'Impuesto general de importación', 'General import duty', 193);
-- their SAT codes (Annex 22 appendix 12: 1 DTA, 3 IVA, 6 IGI/IGE), which the contributions' calculation looks them up by
UPDATE GT_Cuotas SET CodigoAduana = CASE Clave WHEN 'DTA' THEN '1' WHEN 'IVA' THEN '3' WHEN 'IGI' THEN '6' END
  WHERE IdCuota IN (10301, 10302, 10303) AND CodigoAduana IS NULL;
INSERT IGNORE INTO GT_TasasXPedimentoSAAIM3 (IdTasasXPedimentoSAAIM3, IdPrepedimento, IdPartida, IdCuota, TipoTasa, Tasa, FormaPago) VALUES
  (10301, 901, NULL, 10301, '4', 0.0080, '0'), (10302, 901, NULL, 10302, '1', 16.0000, '0');
INSERT IGNORE INTO GT_ContribucionesXPedimentoSAAIM3 (IdContribucionesXPedimento, IdPrepedimento, IdPartida, IdCuota, IdFormaPago, Importe, TipoTasa, Tasa) VALUES
  (10301, 901, NULL, 10301, 0, 457.00, '4', 0.0080), (10302, 901, NULL, 10302, 0, 9214.00, '1', 16.0000);
-- The IVA rate a partida's contributions are computed with (ApplicationSettings.CuotaIVA, of rate type TipoTasaIVA 1, a
-- percentage, as SAAIM3 keeps it above)
INSERT INTO AppSettings ([Key], Value, Description, Type, Category, Active) VALUES
  ('CuotaIVA', '16', 'IVA rate (percentage) of a partida', 'decimal', 'Customs', 1)
ON DUPLICATE KEY UPDATE Value = VALUES(Value), Active = 1;

DELIMITER //
-- clsPrepedimento.ConsultarDesgloseContribucionesEncabezado / ConsultarDesgloseContribucionesPartida: a pedimento's
-- contributions at header level (IdPartida NULL) or by item, with their rate and payment form (by item also the payment
-- form's catalogue entry, which ContribucionesPorPartida's editable grid shows picked); at header level each contribution
-- with its own rate row: the n-th of its tax with the n-th rate of that tax (the window stores them in pairs)
CREATE OR REPLACE PROCEDURE GT_ConsultarContribucionesEncabezadoXPrepedimento(IN idPrepedimento INT)
BEGIN
  SELECT c.IdContribucionesXPedimento, c.IdCuota, IFNULL(t.IdTasasXPedimentoSAAIM3, -1) AS IdTasasXPedimentoSAAIM3,
         cu.Clave AS Contribucion, CAST(c.IdFormaPago AS CHAR) AS FormaPago, c.Importe, c.TipoTasa, c.Tasa
  FROM GT_ContribucionesXPedimentoSAAIM3 c JOIN GT_Cuotas cu ON cu.IdCuota = c.IdCuota
    LEFT JOIN GT_TasasXPedimentoSAAIM3 t ON t.IdPrepedimento = c.IdPrepedimento AND t.IdCuota = c.IdCuota AND t.IdPartida IS NULL
      AND (SELECT COUNT(*) FROM GT_TasasXPedimentoSAAIM3 t2 WHERE t2.IdPrepedimento = t.IdPrepedimento AND t2.IdCuota = t.IdCuota AND t2.IdPartida IS NULL AND t2.IdTasasXPedimentoSAAIM3 <= t.IdTasasXPedimentoSAAIM3)
        = (SELECT COUNT(*) FROM GT_ContribucionesXPedimentoSAAIM3 c2 WHERE c2.IdPrepedimento = c.IdPrepedimento AND c2.IdCuota = c.IdCuota AND c2.IdPartida IS NULL AND c2.IdContribucionesXPedimento <= c.IdContribucionesXPedimento)
  WHERE c.IdPrepedimento = idPrepedimento AND c.IdPartida IS NULL
  ORDER BY cu.Clave;
END //
CREATE OR REPLACE PROCEDURE GT_ConsultarContribucionesPartidaXPrepedimento(IN idPrepedimento INT)
BEGIN
  SELECT c.IdContribucionesXPedimento, c.IdPartida, c.IdCuota, IFNULL(t.IdTasasXPedimentoSAAIM3, -1) AS IdTasasXPedimentoSAAIM3,
         cu.Clave AS Contribucion, CAST(c.IdFormaPago AS CHAR) AS FormaPago, c.Importe, c.TipoTasa, c.Tasa,
         IFNULL((SELECT MIN(g.IdCatalogo) FROM GT_CATALOGOS g WHERE g.IdDominio = 43 AND g.Codigo = CAST(c.IdFormaPago AS CHAR)), -1) AS IdFormaPagoCatalogo,
         (SELECT x.NumeroPartida FROM GT_PartidasXPedimentoSAAIM3 x WHERE x.IdPartida = c.IdPartida) AS NumeroPartida
  FROM GT_ContribucionesXPedimentoSAAIM3 c JOIN GT_Cuotas cu ON cu.IdCuota = c.IdCuota
    LEFT JOIN GT_TasasXPedimentoSAAIM3 t ON t.IdPrepedimento = c.IdPrepedimento AND t.IdCuota = c.IdCuota AND t.IdPartida = c.IdPartida
  WHERE c.IdPrepedimento = idPrepedimento AND c.IdPartida IS NOT NULL
  ORDER BY c.IdPartida, cu.Clave;
END //
-- ContribucionesPorPartida's filter by tax (clsPrepedimento.ConsultarDesgloseContribucionesPartidaXTaxName): the items'
-- contributions of one tax (GT_Cuotas)
CREATE OR REPLACE PROCEDURE GT_ConsultarContribucionesPartidaXPrepedimentoYTaxName(IN idPrepedimento INT, IN idCuota INT)
BEGIN
  SELECT c.IdContribucionesXPedimento, c.IdPartida, c.IdCuota, IFNULL(t.IdTasasXPedimentoSAAIM3, -1) AS IdTasasXPedimentoSAAIM3,
         cu.Clave AS Contribucion, CAST(c.IdFormaPago AS CHAR) AS FormaPago, c.Importe, c.TipoTasa, c.Tasa,
         IFNULL((SELECT MIN(g.IdCatalogo) FROM GT_CATALOGOS g WHERE g.IdDominio = 43 AND g.Codigo = CAST(c.IdFormaPago AS CHAR)), -1) AS IdFormaPagoCatalogo,
         (SELECT x.NumeroPartida FROM GT_PartidasXPedimentoSAAIM3 x WHERE x.IdPartida = c.IdPartida) AS NumeroPartida
  FROM GT_ContribucionesXPedimentoSAAIM3 c JOIN GT_Cuotas cu ON cu.IdCuota = c.IdCuota
    LEFT JOIN GT_TasasXPedimentoSAAIM3 t ON t.IdPrepedimento = c.IdPrepedimento AND t.IdCuota = c.IdCuota AND t.IdPartida = c.IdPartida
  WHERE c.IdPrepedimento = idPrepedimento AND c.IdPartida IS NOT NULL AND c.IdCuota = idCuota
  ORDER BY c.IdPartida;
END //
-- Prepedimento's actions on a pedimento: the reason and key of a rectification (AplicarMotivoRectificacion); the expiry
-- of the pedimento's key from the payment date (yyyyMMdd) and its term in days (D) or months (M), for a key the
-- signed-in company may use (CalcularVencimientoPedimento); the factor from an invoice unit to a pedimento unit, of a
-- supplier's part or general (ConsultarConversion); the treaty rate of a tariff item for a country (ConsultarTL); the
-- payment form of an item (ActualizarFormaPagoSugerida); details removed (ids comma separated) with the header's values
-- of those left, its dollars at the exchange rate the page shows (EliminarDetallesPrepedimento); the comments of all
-- its items removed (EliminarTodoPedimentoDetailNote, ComentariosXPartida); the transport documents that carry its
-- invoices, with the traffic, supplier or customer and carrier (ConsultarGuiasXPrepedimento, GuiasPorPrepedimento)
CREATE OR REPLACE PROCEDURE GT_AplicarMotivoRectificacion(IN idPrepedimento INT, IN motivoRectificacion VARCHAR(500), IN clavePedimento VARCHAR(20))
BEGIN
  UPDATE GT_Prepedimento p SET p.MotivoRectificacion = motivoRectificacion, p.ClavePedimentoRectificacion = clavePedimento
  WHERE p.IdPrepedimento = idPrepedimento;
END //
CREATE OR REPLACE PROCEDURE GT_CalcularVencimientoPedimento(IN fechaPago VARCHAR(8), IN idClavePedimento VARCHAR(20), IN culture VARCHAR(10), IN IdCompany INT)
BEGIN
  SELECT DATE_FORMAT(CASE WHEN c.PeriodoTemporalidad = 'M' THEN STR_TO_DATE(fechaPago, '%Y%m%d') + INTERVAL c.CantidadTemporalidad MONTH
                          ELSE STR_TO_DATE(fechaPago, '%Y%m%d') + INTERVAL c.CantidadTemporalidad DAY END, IF(culture LIKE 'en%', '%m/%d/%Y', '%d/%m/%Y')) AS FechaVencimiento,
         c.CantidadTemporalidad, c.PeriodoTemporalidad
  FROM GT_ClavesPedimento c WHERE c.IdClave = idClavePedimento
    -- a key the company may use (as ConsultarClavesPedimentoXEntidad gives an entity's): of its country and, where it
    -- holds customs profiles with keys, of those profiles' keys
    AND (IdCompany IS NULL OR c.IdPais IS NULL OR NOT EXISTS (SELECT 1 FROM GT_ENTIDADES e WHERE e.IdEntidad = IdCompany
         AND e.IdPais IS NOT NULL AND e.IdPais <> c.IdPais))
    AND (IdCompany IS NULL OR NOT EXISTS (SELECT 1 FROM GT_PerfilesAduanerosXEntidad pe JOIN GT_ClavesPedimentoXPerfilAduanero pk
         ON pk.IdPerfil = pe.IdPerfil WHERE pe.IdEntidad = IdCompany)
         OR c.IdClave IN (SELECT pk.IdClave FROM GT_PerfilesAduanerosXEntidad pe JOIN GT_ClavesPedimentoXPerfilAduanero pk
         ON pk.IdPerfil = pe.IdPerfil WHERE pe.IdEntidad = IdCompany));
END //
-- ConsultarConversion: a supplier's part of 0 or NULL are the general conversions (Actualizar UMC pedimento asks by both)
CREATE OR REPLACE PROCEDURE GT_ConsultarConversion(IN IdUMCFactura INT, IN IdUMCPedimento INT, IN IdParteProveedor INT)
BEGIN
  SELECT c.IdConversion, c.Factor FROM GT_ConversionesUnidadesMedida c
  WHERE c.Activo = 1 AND c.IdUMOrigen = IdUMCFactura AND c.IdUMDestino = IdUMCPedimento AND IFNULL(c.IdParteProveedor, 0) = IFNULL(IdParteProveedor, 0);
END //
CREATE OR REPLACE PROCEDURE GT_ConsultarTL(IN IdPais INT, IN IdFraccion INT)
BEGIN
  SELECT t.Tasa, t.ClaveTratado FROM GT_FraccionesTratados t JOIN GT_Fracciones f ON f.Fraccion = t.Fraccion AND f.IdPais = t.IdPais
  WHERE f.IdFraccion = IdFraccion AND t.IdPaisTratado = IdPais AND t.Activo = 1
    AND (t.VigenciaFin IS NULL OR t.VigenciaFin >= CURDATE()) ORDER BY t.Tasa LIMIT 1;
END //
CREATE OR REPLACE PROCEDURE GT_ActualizarFormaPagoSugerida(IN idPartida INT, IN idFormaPagoSugerida INT)
BEGIN
  UPDATE GT_PartidasXPedimentoSAAIM3 x SET x.IdFormaPago = idFormaPagoSugerida WHERE x.IdPartida = idPartida;
END //
CREATE OR REPLACE PROCEDURE GT_EliminarDetallePrepedimento_(IN detallesPrepedimento VARCHAR(4000), IN idPrepedimento INT, IN tipoCambio FLOAT)
BEGIN
  DELETE FROM GT_DetallePrepedimento WHERE GT_DetallePrepedimento.IdPrepedimento = idPrepedimento
    AND FIND_IN_SET(GT_DetallePrepedimento.IdDetallePrepedimento, REPLACE(detallesPrepedimento, ' ', '')) > 0;
  UPDATE GT_Prepedimento p SET
    p.ValorComercial = (SELECT COALESCE(SUM(d.ValorComercial), 0) FROM GT_DetallePrepedimento d WHERE d.IdPrepedimento = idPrepedimento),
    p.ValorAduana = (SELECT COALESCE(SUM(d.ValorAduana), 0) FROM GT_DetallePrepedimento d WHERE d.IdPrepedimento = idPrepedimento),
    -- the dollars: the commercial value left at the page's exchange rate (the lines' own dollars without one)
    p.ValorDolares = (SELECT IF(tipoCambio > 0, ROUND(COALESCE(SUM(d.ValorComercial), 0) / tipoCambio, 2), COALESCE(SUM(d.ValorDolares), 0))
                      FROM GT_DetallePrepedimento d WHERE d.IdPrepedimento = idPrepedimento)
  WHERE p.IdPrepedimento = idPrepedimento;
END //
CREATE OR REPLACE PROCEDURE ST_EliminarComentariosXPartida(IN IdPedimento INT)
BEGIN
  DELETE n FROM GT_PedimentoDetailNote n JOIN GT_PartidasXPedimentoSAAIM3 x ON x.IdPartida = n.IdReference WHERE x.IdPrepedimento = IdPedimento;
END //
-- GuiasPorPrepedimento: the guides of the pedimento's invoices' transport documents, their transport type in the user's
-- language (its GT_CATALOGOS domain 3 entry, by id or by the Spanish name the document keeps, else that text)
CREATE OR REPLACE PROCEDURE GT_ConsultarGuiasXPrepedimento(IN idPrepedimento INT, IN culture VARCHAR(10))
BEGIN
  SELECT DISTINCT (SELECT MIN(st.TrackingNumber) FROM ST_InvoiceXShipmentTrafico sx JOIN ST_ShipmentTrafico st ON st.IdShipmentTrafico = sx.IdShipmentTrafico
                   WHERE sx.IdInvoice = f.IdFactura) AS Trafico, f.NumeroFactura AS Factura, e.RazonSocial AS Proveedor, t.Guia1 AS Guia,
    CASE WHEN culture LIKE 'en%' THEN COALESCE(tt.Name, tt.Nombre, t.TipoTransporte) ELSE COALESCE(tt.Nombre, t.TipoTransporte) END AS TipoTransporte,
    c.NumeroEntidad AS Codigo, c.RazonSocial AS ProveedorTransporte
  FROM FacturaXPedimento fx JOIN Factura f ON f.IdFactura = fx.IdFactura
    JOIN FacturaDetalle d ON d.IdFactura = f.IdFactura JOIN ST_PackingListDetail l ON l.IdDetalleFactura = d.IdDetalleFactura
    JOIN ST_PackingList pl ON pl.IdPackingList = l.IdPackingList JOIN ST_DocumentoTransporte t ON t.IdDocumentoTransporte = pl.IdTransportDocument
    LEFT JOIN GT_ENTIDADES e ON e.IdEntidad = CASE WHEN f.Compra = 1 THEN f.IdProveedor ELSE f.IdCliente END
    LEFT JOIN GT_ENTIDADES c ON c.IdEntidad = t.IdTransportista
    LEFT JOIN GT_CATALOGOS tt ON tt.IdDominio = 3 AND (tt.IdCatalogo = t.IdTipoTransporte OR t.IdTipoTransporte IS NULL AND tt.Nombre = t.TipoTransporte)
  WHERE fx.IdPrepedimento = idPrepedimento
  ORDER BY Factura, Guia;
END //
-- ReportePedimentos' Excel (clsPrepedimento.ConsultarRptPedimentos): the company's pedimentos by the filters given
-- (payment dates yyyyMMdd), those with (transferencia 1) or without their SAAI M3 items, one row a detail with its
-- invoice, part, item and the item's contributions by tax; then their number (Pedimentos). ConsultarPedimentosConFacturas:
-- the pedimentos by the same filters with the invoices linked to them.
CREATE OR REPLACE PROCEDURE GT_ConsultarRptPedimentos(IN idCompania INT, IN tipoOperacion VARCHAR(5), IN patente VARCHAR(10),
  IN aduanaDespacho VARCHAR(10), IN fechaPagoInicial VARCHAR(8), IN fechaPagoFinal VARCHAR(8), IN clavePedimento VARCHAR(5),
  IN regimen VARCHAR(10), IN transferencia TINYINT, IN estatus VARCHAR(5), IN autorizado TINYINT, IN culture VARCHAR(10))
BEGIN
  CREATE OR REPLACE TEMPORARY TABLE tmpRptPedimentos AS
  SELECT p.IdPrepedimento FROM GT_Prepedimento p LEFT JOIN GT_ClavesPedimento cp ON cp.IdClave = p.IdClavePedimento
  WHERE p.Activo = 1 AND p.IdCompany = idCompania AND (tipoOperacion IS NULL OR p.TipoOperacion = tipoOperacion)
    AND (patente IS NULL OR p.Patente = patente) AND (aduanaDespacho IS NULL OR p.ClaveAduana = aduanaDespacho)
    AND (fechaPagoInicial IS NULL OR p.FechaPago >= fechaPagoInicial) AND (fechaPagoFinal IS NULL OR p.FechaPago < DATE_ADD(fechaPagoFinal, INTERVAL 1 DAY))
    AND (clavePedimento IS NULL OR cp.Clave = clavePedimento) AND (estatus IS NULL OR p.Estatus = estatus)
    AND (regimen IS NULL OR (SELECT r.Codigo FROM GT_CATALOGOS r WHERE r.IdCatalogo = p.IdRegimen) = regimen)
    AND (autorizado IS NULL OR p.Autorizado = autorizado)
    AND (transferencia IS NULL OR EXISTS (SELECT 1 FROM GT_PartidasXPedimentoSAAIM3 x WHERE x.IdPrepedimento = p.IdPrepedimento) = transferencia);
  SELECT IF(p.TipoOperacion = 1, 'IMP', 'EXP') AS TipoOperacion, p.Patente, p.NumeroPedimento, p.ClaveAduana AS AduanaSeccion, p.Referencia,
    cp.Clave, p.FechaEntrada, p.FechaPago, p.ValorDolares AS ValorUSD, p.ValorAduana, p.ValorComercial, p.TipoCambio,
    COALESCE(p.Fletes, 0) + COALESCE(p.Seguros, 0) + COALESCE(p.Embalajes, 0) + COALESCE(p.OtrosIncrementables, 0) AS Incrementables,
    p.Seguros, p.Fletes, p.Embalajes, p.OtrosIncrementables, e.NumeroEntidad, e.RazonSocial, d.NumeroFactura, m.CodigoISO3 AS Moneda,
    f.FactorMoneda, pa.NumeroParteCompania, d.Fraccion, fd.CantidadUMC,
    IF(culture LIKE 'en%', COALESCE(u.Name, u.Nombre), u.Nombre) AS UMC, d.Cantidad AS CantidadUMP,
    IF(culture LIKE 'en%', COALESCE(u.Name, u.Nombre), u.Nombre) AS UMP,
    d.CantidadUMT, IF(culture LIKE 'en%', COALESCE(ut.Name, ut.Nombre), ut.Nombre) AS UMT, d.PrecioUnitario,
    fd.Total AS ValorFactura, x.TipoTasa AS Identificador, x.IdSector AS Sector, x.Tasa,
    c.DTA, c.CC, c.IVA, c.ISAN, c.IEPS, c.IGI, c.REC, c.OTROS, c.MULT, c.TRESCIENTOSTRES, c.BSS, c.EUR, c.ITV, x.NumeroPartida
  FROM tmpRptPedimentos t JOIN GT_Prepedimento p ON p.IdPrepedimento = t.IdPrepedimento
    LEFT JOIN GT_ClavesPedimento cp ON cp.IdClave = p.IdClavePedimento
    LEFT JOIN GT_ENTIDADES e ON e.IdEntidad = p.IdEntidadOperacion
    LEFT JOIN GT_DetallePrepedimento d ON d.IdPrepedimento = p.IdPrepedimento
    LEFT JOIN FacturaDetalle fd ON fd.IdDetalleFactura = d.IdDetalleFactura
    LEFT JOIN Factura f ON f.IdFactura = fd.IdFactura
    LEFT JOIN CatCurrency m ON m.IdCatalog = f.IdMoneda
    LEFT JOIN GT_CATALOGOS u ON u.IdCatalogo = fd.IdUMC
    LEFT JOIN Parte pa ON pa.IdParte = d.IdParte
    LEFT JOIN GT_PartidasXPedimentoSAAIM3 x ON x.IdPartida = d.IdPartida
    LEFT JOIN GT_CATALOGOS ut ON ut.IdCatalogo = x.IdUMT
    LEFT JOIN (SELECT k.IdPartida, SUM(IF(q.Clave = 'DTA', k.Importe, 0)) AS DTA, SUM(IF(q.Clave = 'CC', k.Importe, 0)) AS CC,
        SUM(IF(q.Clave = 'IVA', k.Importe, 0)) AS IVA, SUM(IF(q.Clave = 'ISAN', k.Importe, 0)) AS ISAN, SUM(IF(q.Clave = 'IEPS', k.Importe, 0)) AS IEPS,
        SUM(IF(q.Clave IN ('IGI', 'IGE'), k.Importe, 0)) AS IGI, SUM(IF(q.Clave = 'REC', k.Importe, 0)) AS REC,
        SUM(IF(q.Clave IN ('DTA', 'CC', 'IVA', 'ISAN', 'IEPS', 'IGI', 'IGE', 'REC', 'MULT', '303', 'BSS', 'EUR', 'ITV'), 0, k.Importe)) AS OTROS,
        SUM(IF(q.Clave = 'MULT', k.Importe, 0)) AS MULT, SUM(IF(q.Clave = '303', k.Importe, 0)) AS TRESCIENTOSTRES,
        SUM(IF(q.Clave = 'BSS', k.Importe, 0)) AS BSS, SUM(IF(q.Clave = 'EUR', k.Importe, 0)) AS EUR, SUM(IF(q.Clave = 'ITV', k.Importe, 0)) AS ITV
      FROM GT_ContribucionesXPedimentoSAAIM3 k JOIN GT_Cuotas q ON q.IdCuota = k.IdCuota WHERE k.IdPartida IS NOT NULL GROUP BY k.IdPartida) c
      ON c.IdPartida = x.IdPartida
  ORDER BY p.NumeroPedimento, x.NumeroPartida, d.IdDetallePrepedimento;
  SELECT COUNT(*) AS Pedimentos FROM tmpRptPedimentos;
  DROP TEMPORARY TABLE tmpRptPedimentos;
END //
CREATE OR REPLACE PROCEDURE ST_ConsultarPedimentosConFacturas(IN idCompania INT, IN tipoOperacion VARCHAR(5), IN patente VARCHAR(10),
  IN aduanaDespacho VARCHAR(10), IN fechaPagoInicial VARCHAR(8), IN fechaPagoFinal VARCHAR(8), IN clavePedimento VARCHAR(5),
  IN regimen VARCHAR(10), IN transferencia TINYINT, IN estatus VARCHAR(5), IN autorizado TINYINT, IN culture VARCHAR(10))
BEGIN
  SELECT p.NumeroPedimento, p.Referencia, cp.Clave, p.FechaPago, f.NumeroFactura, f.FechaFactura, e.RazonSocial, f.Total AS ValorFactura
  FROM GT_Prepedimento p LEFT JOIN GT_ClavesPedimento cp ON cp.IdClave = p.IdClavePedimento
    JOIN FacturaXPedimento fx ON fx.IdPrepedimento = p.IdPrepedimento JOIN Factura f ON f.IdFactura = fx.IdFactura
    LEFT JOIN GT_ENTIDADES e ON e.IdEntidad = CASE WHEN f.Compra = 1 THEN f.IdProveedor ELSE f.IdCliente END
  WHERE p.Activo = 1 AND p.IdCompany = idCompania AND (tipoOperacion IS NULL OR p.TipoOperacion = tipoOperacion)
    AND (patente IS NULL OR p.Patente = patente) AND (aduanaDespacho IS NULL OR p.ClaveAduana = aduanaDespacho)
    AND (fechaPagoInicial IS NULL OR p.FechaPago >= fechaPagoInicial) AND (fechaPagoFinal IS NULL OR p.FechaPago < DATE_ADD(fechaPagoFinal, INTERVAL 1 DAY))
    AND (clavePedimento IS NULL OR cp.Clave = clavePedimento) AND (estatus IS NULL OR p.Estatus = estatus)
    AND (regimen IS NULL OR (SELECT r.Codigo FROM GT_CATALOGOS r WHERE r.IdCatalogo = p.IdRegimen) = regimen)
    AND (autorizado IS NULL OR p.Autorizado = autorizado)
    AND (transferencia IS NULL OR EXISTS (SELECT 1 FROM GT_PartidasXPedimentoSAAIM3 x WHERE x.IdPrepedimento = p.IdPrepedimento) = transferencia)
  ORDER BY p.NumeroPedimento, f.NumeroFactura;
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
-- the invoice lines a remittance carries (RemesaDetail; its invoices are those of its lines)
CREATE TABLE IF NOT EXISTS GT_RemesaDetail (
  IdRemesaDetail INT AUTO_INCREMENT PRIMARY KEY,
  IdRemesa INT NOT NULL,
  IdInvoice INT NOT NULL,
  IdInvoiceDetail INT NOT NULL,
  Quantity DECIMAL(18,4) NOT NULL DEFAULT 0,
  IdPartialShipmentDetail INT NULL
);
INSERT IGNORE INTO GT_Remesa (IdRemesa, IdPrepedimento, Number, FechaRemesa, Seals, IdentificadorTransporte, EDocument, PesoBruto, Bundles, UserCreated) VALUES
  (10301, 901, 1, '2026-01-12 10:00:00', 'SEAL-301', 'TRK-7781', 'COVE26A10301', 1250.500, 12, 'admin'),
  (10302, 901, 2, '2026-01-12 15:30:00', 'SEAL-302', 'TRK-7790', 'COVE26A10302', 830.000, 8, 'admin');
INSERT IGNORE INTO GT_RemesaDetail (IdRemesaDetail, IdRemesa, IdInvoice, IdInvoiceDetail, Quantity) VALUES (10301, 10301, 9001, 9001, 500), (10302, 10302, 9002, 9002, 40);
-- their invoices' COVEs, as the remittance carries them to the customs broker's system
UPDATE Factura SET EDocument = CASE IdFactura WHEN 9001 THEN 'COVE26A10301' ELSE 'COVE26A10302' END WHERE IdFactura IN (9001, 9002) AND EDocument IS NULL;

DELIMITER //
-- clsPedimentos.GetRemesas (Pag_ReporteRemesas): the company's remittances with their pedimento and invoices, by
-- operation, clave, invoice, remittance number, customs office (its clave), patent (the GT_PATENTES id picked: the
-- pedimentos of its number), pedimento and dates (the opening: the pedimento's presentation; the COVE's: its invoices'
-- DateRequestCOVE); when no date is given, the interval picked (Intervalo SemanaActual: this week, from Sunday; MesActual:
-- this month) on the date type picked (Tipo FechaPago: the pedimento's payment, else FechaRemesa)
CREATE OR REPLACE PROCEDURE ST_ReporteRemesas(IN IdCompany INT, IN OperationType INT, IN IdClavePedimento INT, IN Factura VARCHAR(50),
  IN FechaAperturaInicial VARCHAR(8), IN FechaFacturaInicial VARCHAR(8), IN FechaFacturaFinal VARCHAR(8),
  IN FechaAperturaFinal VARCHAR(8), IN FechaPagoInicial VARCHAR(8), IN FechaPagoFinal VARCHAR(8), IN COVE VARCHAR(50),
  IN FechaCOVEInicial VARCHAR(8), IN FechaCOVEFinal VARCHAR(8), IN Remesa INT, IN FechaRemesaInicial VARCHAR(8),
  IN FechaRemesaFinal VARCHAR(8), IN Tipo VARCHAR(50), IN Intervalo VARCHAR(50), IN Patente VARCHAR(10), IN Aduana VARCHAR(10),
  IN IdEntity INT, IN Culture VARCHAR(10), IN SetUp TINYINT, IN Pedimento VARCHAR(30))
BEGIN
  DECLARE desde DATE DEFAULT CASE Intervalo WHEN 'SemanaActual' THEN CURDATE() - INTERVAL DAYOFWEEK(CURDATE()) - 1 DAY
                                            WHEN 'MesActual' THEN DATE_FORMAT(CURDATE(), '%Y-%m-01') END;
  SELECT p.NumeroPedimento AS "Pedimento", p.Patente AS "Patente", p.ClaveAduana AS "Aduana", r.Number AS "Remesa",
         DATE_FORMAT(r.FechaRemesa, IF(Culture LIKE 'en%', '%m/%d/%Y %H:%i', '%d/%m/%Y %H:%i')) AS "Fecha de remesa",
         (SELECT GROUP_CONCAT(f.NumeroFactura SEPARATOR ', ') FROM (SELECT DISTINCT IdRemesa, IdInvoice AS IdFactura FROM GT_RemesaDetail) rf JOIN Factura f ON f.IdFactura = rf.IdFactura
          WHERE rf.IdRemesa = r.IdRemesa) AS "Facturas",
         r.EDocument AS "COVE", r.Seals AS "Sellos", r.IdentificadorTransporte AS "Transporte", r.PesoBruto AS "Peso bruto",
         r.Bundles AS "Bultos"
  FROM GT_Remesa r JOIN GT_Prepedimento p ON p.IdPrepedimento = r.IdPrepedimento
  WHERE p.Activo = 1 AND (IdCompany IS NULL OR p.IdCompany = IdCompany)
    AND (OperationType IS NULL OR OperationType <= 0 OR p.TipoOperacion = OperationType)
    AND (IdClavePedimento IS NULL OR IdClavePedimento <= 0 OR p.IdClavePedimento = IdClavePedimento)
    AND (Remesa IS NULL OR Remesa <= 0 OR r.Number = Remesa)
    AND (Pedimento IS NULL OR Pedimento = '' OR p.NumeroPedimento LIKE CONCAT('%', Pedimento, '%'))
    AND (Patente IS NULL OR Patente IN ('', '-1') OR p.Patente = (SELECT g.Numero FROM GT_PATENTES g WHERE g.IdPatente = Patente))
    AND (Aduana IS NULL OR Aduana IN ('', '-1') OR p.ClaveAduana = Aduana)
    AND (COVE IS NULL OR COVE = '' OR r.EDocument LIKE CONCAT('%', COVE, '%'))
    AND (Factura IS NULL OR Factura = '' OR EXISTS (SELECT 1 FROM (SELECT DISTINCT IdRemesa, IdInvoice AS IdFactura FROM GT_RemesaDetail) rf JOIN Factura f ON f.IdFactura = rf.IdFactura
         WHERE rf.IdRemesa = r.IdRemesa AND f.NumeroFactura LIKE CONCAT('%', Factura, '%')))
    AND (FechaFacturaInicial IS NULL AND FechaFacturaFinal IS NULL OR EXISTS (SELECT 1 FROM GT_RemesaDetail rf JOIN Factura f ON f.IdFactura = rf.IdInvoice
         WHERE rf.IdRemesa = r.IdRemesa AND (FechaFacturaInicial IS NULL OR f.FechaFactura >= FechaFacturaInicial)
           AND (FechaFacturaFinal IS NULL OR f.FechaFactura < DATE_ADD(FechaFacturaFinal, INTERVAL 1 DAY))))
    AND (FechaRemesaInicial IS NULL OR r.FechaRemesa >= FechaRemesaInicial)
    AND (FechaRemesaFinal IS NULL OR r.FechaRemesa < DATE_ADD(FechaRemesaFinal, INTERVAL 1 DAY))
    AND (FechaPagoInicial IS NULL OR p.FechaPago >= FechaPagoInicial)
    AND (FechaPagoFinal IS NULL OR p.FechaPago < DATE_ADD(FechaPagoFinal, INTERVAL 1 DAY))
    AND (FechaAperturaInicial IS NULL OR p.FechaPresentacion >= FechaAperturaInicial)
    AND (FechaAperturaFinal IS NULL OR p.FechaPresentacion < DATE_ADD(FechaAperturaFinal, INTERVAL 1 DAY))
    AND (FechaCOVEInicial IS NULL AND FechaCOVEFinal IS NULL OR EXISTS (SELECT 1 FROM GT_RemesaDetail rf JOIN Factura f ON f.IdFactura = rf.IdInvoice
         WHERE rf.IdRemesa = r.IdRemesa AND (FechaCOVEInicial IS NULL OR f.DateRequestCOVE >= FechaCOVEInicial)
           AND (FechaCOVEFinal IS NULL OR f.DateRequestCOVE < DATE_ADD(FechaCOVEFinal, INTERVAL 1 DAY))))
    AND (desde IS NULL OR COALESCE(FechaAperturaInicial, FechaAperturaFinal, FechaFacturaInicial, FechaFacturaFinal, FechaPagoInicial,
         FechaPagoFinal, FechaCOVEInicial, FechaCOVEFinal, FechaRemesaInicial, FechaRemesaFinal) IS NOT NULL
         OR IF(Tipo = 'FechaPago', p.FechaPago, r.FechaRemesa) >= desde
         AND IF(Tipo = 'FechaPago', p.FechaPago, r.FechaRemesa) < IF(Intervalo = 'MesActual', desde + INTERVAL 1 MONTH, desde + INTERVAL 7 DAY))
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

-- The partidas of the seeded pedimentos 901 and 902 and the comments typed on 901's (ComentariosXPartida)
INSERT IGNORE INTO GT_PartidasXPedimentoSAAIM3 (IdPartida, IdPrepedimento, NumeroPartida, ValorAduana, Tasa) VALUES
  (10301, 901, 1, 47600.00, 0.0000), (10302, 901, 2, 9520.00, 0.0000), (10303, 902, 1, 38100.00, 0.0000), (10304, 902, 2, 3810.00, 0.0000);
CREATE TABLE IF NOT EXISTS GT_PedimentoDetailNote (
  IdNote INT AUTO_INCREMENT PRIMARY KEY,
  IdReference INT NOT NULL,                      -- the partida
  Note VARCHAR(1000) NOT NULL,
  CreadoXUsuario TINYINT(1) NOT NULL DEFAULT 0
);
-- the notes of a pedimento's header (PedimentoNoteDAL; IdReference: the pedimento)
CREATE TABLE IF NOT EXISTS GT_PedimentoNote (
  IdNote INT AUTO_INCREMENT PRIMARY KEY,
  IdReference INT NOT NULL,
  Note VARCHAR(1000) NOT NULL,
  CreadoXUsuario TINYINT(1) NOT NULL DEFAULT 0
);
-- the SAT's status of a pedimento (patent, number, customs section) and the pedimento it was matched to (SATPedimentoDAL)
CREATE TABLE IF NOT EXISTS SAT_StatusPedimento (
  IdStatus INT AUTO_INCREMENT PRIMARY KEY,
  Patente VARCHAR(4) NOT NULL,
  Pedimento VARCHAR(7) NOT NULL,
  SeccionAduanera VARCHAR(3) NOT NULL,
  RevisionDate DATETIME NULL,
  Status CHAR(1) NULL,
  IdPedimento INT NULL,                          -- GT_Prepedimento
  Transferred TINYINT(1) NOT NULL DEFAULT 0,
  Attempts INT NOT NULL DEFAULT 0
);
INSERT IGNORE INTO GT_PedimentoDetailNote (IdNote, IdReference, Note, CreadoXUsuario) VALUES
  (10301, 10301, 'Lámina rolada en caliente, según factura INV-A901', 0),
  (10302, 10302, 'Tornillería de acero', 0);

-- What a partida holds beside its number, fraction id, payment form, customs value and rate (Pop_PartidasXPedimento)
ALTER TABLE GT_PartidasXPedimentoSAAIM3
  ADD COLUMN IF NOT EXISTS Fraccion VARCHAR(10) NULL,
  ADD COLUMN IF NOT EXISTS Descripcion VARCHAR(250) NULL,
  ADD COLUMN IF NOT EXISTS Subdivision VARCHAR(5) NULL,
  ADD COLUMN IF NOT EXISTS Vinculacion VARCHAR(5) NULL,
  ADD COLUMN IF NOT EXISTS IdMetodoValoracion INT NULL,
  ADD COLUMN IF NOT EXISTS IdPaisVendedorComprador INT NULL,
  ADD COLUMN IF NOT EXISTS IdPaisOrigenDestino INT NULL,
  ADD COLUMN IF NOT EXISTS CantidadUMC DECIMAL(18,4) NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS IdUMC INT NULL,
  ADD COLUMN IF NOT EXISTS CantidadUMT DECIMAL(18,4) NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS IdUMT INT NULL,
  ADD COLUMN IF NOT EXISTS PrecioUnitario DECIMAL(18,6) NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS ValorComercial DECIMAL(18,2) NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS ValorUSD DECIMAL(18,2) NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS ValorAgregado DECIMAL(18,2) NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS TipoTasa VARCHAR(2) NULL,                 -- the rate the grid applies: IG, AL, TL or PS
  ADD COLUMN IF NOT EXISTS IdSector INT NULL;
UPDATE GT_PartidasXPedimentoSAAIM3 x SET x.Fraccion = (SELECT MIN(d.Fraccion) FROM GT_DetallePrepedimento d
  WHERE d.IdPrepedimento = x.IdPrepedimento AND d.NumeroPartida = x.NumeroPartida) WHERE x.Fraccion IS NULL;
-- 901's and 902's partidas: pieces weighed in kilograms, from and sold by the United States (its full data sent to the customs broker's system)
UPDATE GT_PartidasXPedimentoSAAIM3 SET IdUMC = 70703, IdUMT = 70701, IdPaisOrigenDestino = 2, IdPaisVendedorComprador = 2
WHERE IdPartida IN (10301, 10302, 10303, 10304) AND IdUMC IS NULL;

-- The identifiers of a pedimento (header, IdPartida NULL, or of a partida) with their three complements, and the
-- catalogue of identifiers (SAT's Annex 22 appendix 8) the pages pick them from (IdentificadoresXPedimento)
ALTER TABLE GT_IdentificadoresXPedimento
  ADD COLUMN IF NOT EXISTS IdIdentificador INT NULL,
  ADD COLUMN IF NOT EXISTS Complemento2 VARCHAR(50) NULL,
  ADD COLUMN IF NOT EXISTS Complemento3 VARCHAR(50) NULL,
  ADD COLUMN IF NOT EXISTS Origen CHAR(1) NULL;                  -- F typed in the form, S from SAAI M3
CREATE TABLE IF NOT EXISTS GT_Identificadores (
  IdIdentificador INT AUTO_INCREMENT PRIMARY KEY,
  Clave VARCHAR(3) NOT NULL,
  Descripcion VARCHAR(250) NOT NULL,
  Description VARCHAR(250) NULL,
  Activo TINYINT(1) NOT NULL DEFAULT 1
);
INSERT IGNORE INTO GT_Identificadores (IdIdentificador, Clave, Descripcion, Description) VALUES
  (10301, 'AF', 'Activo fijo', 'Fixed assets'),
  (10302, 'EB', 'Empaques y embalajes', 'Packing'),
  (10303, 'PO', 'Pedimento con orden de compra', 'Purchase order'),
  (10304, 'TL', 'Tratado de libre comercio', 'Free trade agreement'),
  (10305, 'IM', 'Programa IMMEX', 'IMMEX programme'),
  (10306, 'CR', 'Recinto fiscalizado', 'Bonded warehouse'),
  (10307, 'PC', 'Pedimento consolidado', 'Consolidated pedimento'),
  (10308, 'RC', 'Remesas del pedimento consolidado', 'Consolidated pedimento remittances');
UPDATE GT_IdentificadoresXPedimento SET IdIdentificador = (SELECT i.IdIdentificador FROM GT_Identificadores i
  WHERE i.Clave = GT_IdentificadoresXPedimento.Identificador LIMIT 1) WHERE IdIdentificador IS NULL;
INSERT IGNORE INTO GT_IdentificadoresXPedimento (IdIdentificadoresXPedimento, IdPrepedimento, IdPartida, Identificador,
  Complemento1, IdIdentificador, Origen) VALUES
  (10301, 901, NULL, 'IM', '2024-1234', 10305, 'S'),
  (10302, 901, 10301, 'TL', 'USA', 10304, 'S');

DELIMITER //
-- clsPrepedimento.ConsultarIdentificadoresXPedimentoSAAIM3: a pedimento's identifiers, header (ItemLevel 0) and
-- partida (ItemLevel 1), with the partida's number and fraction and the identifier's description in the user's language
CREATE OR REPLACE PROCEDURE GT_ConsultarIdentificadoresXPedimentoSAAIM3(IN idPrepedimento INT, IN culture VARCHAR(10))
BEGIN
  SELECT x.IdIdentificadoresXPedimento, IF(x.IdPartida IS NULL, 0, 1) AS ItemLevel, x.IdPartida,
         p.NumeroPartida AS Partida, p.Fraccion, x.Identificador,
         IF(culture LIKE 'en%', IFNULL(i.Description, i.Descripcion), i.Descripcion) AS Descripcion,
         x.Complemento1, x.Complemento2, x.Complemento3
  FROM GT_IdentificadoresXPedimento x
    LEFT JOIN GT_Identificadores i ON i.IdIdentificador = x.IdIdentificador
    LEFT JOIN GT_PartidasXPedimentoSAAIM3 p ON p.IdPartida = x.IdPartida
  WHERE x.IdPrepedimento = idPrepedimento
  ORDER BY IF(x.IdPartida IS NULL, 0, 1), p.NumeroPartida, x.Identificador;
END //
-- clsCatalogos.ConsultarClavesPedimento: the claves de pedimento (all of them: the table holds no country, operation
-- nor description)
CREATE OR REPLACE PROCEDURE GT_ConsultarClavesPedimento(IN idPais INT, IN clave VARCHAR(3), IN tipoOperacion INT,
  IN descripcion VARCHAR(250), IN description VARCHAR(250), IN activo TINYINT, IN culture VARCHAR(10), IN Consolidated TINYINT)
BEGIN
  -- the pedimento keys catalogue (module 20) lists these columns in this order (its grid's cells 1-17)
  SELECT c.IdClave, c.IdPais, COALESCE(CASE WHEN culture LIKE 'en%' THEN p.Name ELSE p.Nombre END, '') AS Pais, c.Clave,
         c.TipoOperacion, c.Descripcion, c.Description, c.CantidadTemporalidad, c.PeriodoTemporalidad,
         DATE_FORMAT(c.FechaInicial, IF(culture LIKE 'en%', '%m/%d/%Y', '%d/%m/%Y')) AS FechaInicial,
         DATE_FORMAT(c.FechaFinal, IF(culture LIKE 'en%', '%m/%d/%Y', '%d/%m/%Y')) AS FechaFinal,
         c.Fundamento, c.FundamentoEn, IF(c.Activo = 1, 'True', 'False') AS Activo, IF(c.National = 1, 'True', 'False') AS National,
         IF(c.Consolidated = 1, 'True', 'False') AS Consolidated, IF(c.Virtual = 1, 'True', 'False') AS Virtual,
         IF(c.ActivoFijo = 1, 'True', 'False') AS ActivoFijo
  FROM GT_ClavesPedimento c LEFT JOIN GT_CATALOGOS p ON p.IdCatalogo = c.IdPais
  WHERE (clave IS NULL OR clave = '' OR c.Clave = clave)
    AND (idPais IS NULL OR c.IdPais IS NULL OR c.IdPais = idPais)
    AND (tipoOperacion IS NULL OR c.TipoOperacion IS NULL OR c.TipoOperacion = tipoOperacion OR c.TipoOperacion = 3)
    AND (descripcion IS NULL OR c.Descripcion LIKE descripcion)
    AND (description IS NULL OR c.Description LIKE description)
    AND (activo IS NULL OR activo = 0 OR c.Activo = 1)
  ORDER BY c.Clave;
END //
-- clsPrepedimento.ConsultarDetalleXPrepedimento: the invoice items of a pedimento (of one partida when idPartida is
-- given), ordered by partida (Seccion): columns 9 and 10 are the item's fraction and its partida's; the units are its
-- partida's; no line is left out of the totals by the EB rule (IsEBRule); BlockDischarge is the line's block for the
-- discharges as text ('1' blocked), which the page shows as Sí/No
CREATE OR REPLACE PROCEDURE GT_ConsultarDetallePrepedimento(IN idPrepedimento INT, IN idPartida INT, IN culture VARCHAR(10))
BEGIN
  SELECT d.IdDetallePrepedimento, f.IdFactura, d.NumeroFactura, d.NumeroPartida AS Item, d.Fraccion,
         pa.NumeroParteCompania AS Parte, d.Descripcion, '' AS PaisOrigen, d.NumeroPermiso AS CertificadoOrigen,
         d.Fraccion AS FraccionFactura, IFNULL(x.Fraccion, d.Fraccion) AS FraccionPartida,
         d.Cantidad AS CantidadUMC, IFNULL(IF(culture LIKE 'en%', COALESCE(uf.Name, uf.Nombre, uc.Name, uc.Nombre), COALESCE(uf.Nombre, uc.Nombre)), '') AS UMC,
         d.Cantidad AS CantidadUMCPedimento,
         IFNULL(IF(culture LIKE 'en%', COALESCE(uc.Name, uc.Nombre), uc.Nombre), '') AS UMCPedimento,
         d.CantidadUMT, IFNULL(IF(culture LIKE 'en%', COALESCE(ut.Name, ut.Nombre), ut.Nombre), '') AS UMT,
         d.PrecioUnitario, d.ValorDolares AS ImporteUSD, d.ValorComercial, d.ValorAduana,
         IFNULL(d.ValorAgregadoUnitario, 0.00) AS ValorAgregado, IFNULL(d.Seccion, d.NumeroPartida) AS Seccion, IFNULL(x.Tasa, 0) AS Tasa, 'C' AS TipoFactura,
         'False' AS IsEBRule, CAST(d.BlockDischarge AS CHAR) AS BlockDischarge, f.EDocument, f.IdProveedor
  FROM GT_DetallePrepedimento d
    LEFT JOIN GT_PartidasXPedimentoSAAIM3 x ON x.IdPrepedimento = d.IdPrepedimento AND x.NumeroPartida = d.NumeroPartida
    LEFT JOIN GT_CATALOGOS uc ON uc.IdCatalogo = x.IdUMC
    LEFT JOIN GT_CATALOGOS uf ON uf.IdCatalogo = d.IdUMCFactura
    LEFT JOIN GT_CATALOGOS ut ON ut.IdCatalogo = x.IdUMT
    LEFT JOIN Parte pa ON pa.IdParte = d.IdParte
    LEFT JOIN Factura f ON f.NumeroFactura = d.NumeroFactura AND f.IdCompania = (SELECT p.IdCompany FROM GT_Prepedimento p WHERE p.IdPrepedimento = d.IdPrepedimento)
  WHERE d.IdPrepedimento = idPrepedimento AND (idPartida IS NULL OR x.IdPartida = idPartida)
  ORDER BY d.NumeroPartida, d.IdDetallePrepedimento;
END //
DELIMITER ;

DELIMITER //
-- clsPrepedimento.AgregarComentariosIdentificadoresXPedimento: a packing identifier (EB) on a partida of a pedimento of
-- the signed-in company writes the partida's comment that names it (the comment the EB delete takes away again)
CREATE OR REPLACE PROCEDURE ST_AgregarComentariosIdentificadoresXPedimento(IN IdCompania INT, IN IdPartida INT,
  IN IdPedimento INT, IN Culture VARCHAR(5))
BEGIN
  INSERT INTO GT_PedimentoDetailNote (IdReference, Note, CreadoXUsuario)
  SELECT x.IdPartida, CONCAT('EB ', IF(Culture = 'en', 'Packing: ', 'Empaques: '), IFNULL(x.Complemento1, '')), 0
  FROM GT_IdentificadoresXPedimento x
  WHERE x.IdPartida = IdPartida AND x.IdPrepedimento = IdPedimento AND x.Identificador = 'EB'
    AND (IdCompania IS NULL OR EXISTS (SELECT 1 FROM GT_Prepedimento p WHERE p.IdPrepedimento = x.IdPrepedimento AND p.IdCompany = IdCompania))
    AND NOT EXISTS (SELECT 1 FROM GT_PedimentoDetailNote n WHERE n.IdReference = x.IdPartida AND n.Note LIKE 'EB%');
END //
DELIMITER ;

DELIMITER //
-- clsCuotas.Consultar: the contributions catalogue (GT_Cuotas) by clave
CREATE OR REPLACE PROCEDURE ST_ConsultarCuotas(IN clave VARCHAR(20), IN descripcion VARCHAR(250), IN description VARCHAR(250),
  IN idPais INT, IN activo TINYINT, IN codigoAduana VARCHAR(10), IN codigoNumerico VARCHAR(10))
BEGIN
  -- the quotas catalogue (module 20, Cuotas) lists these columns in this order (its grid's cells 1-13); it passes
  -- clave and codigoAduana as 'X%', descripcion and description as '%x%'
  SELECT q.IdCuota, q.Clave, q.CodigoAduana, q.CodigoNumerico, q.Nivel, q.Descripcion, q.Description, q.TipoAplicacion,
         q.Aplicacion, q.IdMoneda, q.TipoOperacion, q.IdPais, IF(q.Activo = 1, 'True', 'False') AS Activo
  FROM GT_Cuotas q
  WHERE (clave IS NULL OR clave = '' OR q.Clave LIKE clave)
    AND (descripcion IS NULL OR q.Descripcion LIKE descripcion) AND (description IS NULL OR q.Description LIKE description)
    AND (idPais IS NULL OR q.IdPais IS NULL OR q.IdPais = idPais) AND (activo IS NULL OR activo = 0 OR q.Activo = 1)
    AND (codigoAduana IS NULL OR q.CodigoAduana LIKE codigoAduana) AND (codigoNumerico IS NULL OR q.CodigoNumerico = codigoNumerico)
  ORDER BY q.Clave;
END //
DELIMITER ;

DELIMITER //
-- PedimentoBLL.GetContribucionesReport (Pag_ContributionsReport): the contributions of the company's pedimentos by
-- the filter, then their amounts by payment form, by clave de pedimento and by contribution, and the totals; when no payment
-- (original payment) date is given, its interval picked (IdPaymentDateInterval, IdPDOriginalInterval: the IntervaloFechaReportes
-- id of SemanaActual, this week from Sunday, or MesActual, this month)
CREATE OR REPLACE PROCEDURE ST_ContributionsReport(IN IdCompany INT, IN Culture VARCHAR(10), IN PedimentoNumber VARCHAR(30),
  IN IdPedimentoCode INT, IN IdRegimen INT, IN IdCustoms INT, IN IdContribution INT, IN OriginalPedimento VARCHAR(30),
  IN IdOriginalPCode INT, IN IdPaymentType INT, IN OperationType VARCHAR(1), IN PedimentoType VARCHAR(1),
  IN IdPaymentDateInterval INT, IN IdPDOriginalInterval INT, IN PaymentDate DATETIME, IN ToPaymentDate DATETIME,
  IN OriginalPD DATETIME, IN ToOriginalPD DATETIME)
BEGIN
  DECLARE pago VARCHAR(50) DEFAULT (SELECT MIN(i.CodigoIntervalo) FROM IntervaloFechaReportes i WHERE i.IdIntervalo = IdPaymentDateInterval);
  DECLARE original VARCHAR(50) DEFAULT (SELECT MIN(i.CodigoIntervalo) FROM IntervaloFechaReportes i WHERE i.IdIntervalo = IdPDOriginalInterval);
  DECLARE desdePago DATE DEFAULT CASE pago WHEN 'SemanaActual' THEN CURDATE() - INTERVAL DAYOFWEEK(CURDATE()) - 1 DAY
                                           WHEN 'MesActual' THEN DATE_FORMAT(CURDATE(), '%Y-%m-01') END;
  DECLARE desdeOriginal DATE DEFAULT CASE original WHEN 'SemanaActual' THEN CURDATE() - INTERVAL DAYOFWEEK(CURDATE()) - 1 DAY
                                                   WHEN 'MesActual' THEN DATE_FORMAT(CURDATE(), '%Y-%m-01') END;
  CREATE OR REPLACE TEMPORARY TABLE tmpContrib AS
    SELECT p.NumeroPedimento, p.Referencia, cp.Clave AS ClavePedimento, p.ClaveAduana, p.FechaPago,
           IF(p.TipoOperacion = 1, 'IMP', 'EXP') AS Operacion, cu.Clave AS Concepto, CAST(c.IdFormaPago AS CHAR) AS FormaPago,
           c.Importe, c.TipoTasa, c.Tasa
    FROM GT_ContribucionesXPedimentoSAAIM3 c
      JOIN GT_Prepedimento p ON p.IdPrepedimento = c.IdPrepedimento
      JOIN GT_Cuotas cu ON cu.IdCuota = c.IdCuota
      LEFT JOIN GT_ClavesPedimento cp ON cp.IdClave = p.IdClavePedimento
      LEFT JOIN GT_Prepedimento o ON o.IdPrepedimento = p.IdPrepedimentoRectificado
    WHERE p.Activo = 1 AND (IdCompany IS NULL OR p.IdCompany = IdCompany)
      AND (PedimentoNumber IS NULL OR p.NumeroPedimento LIKE CONCAT('%', PedimentoNumber, '%'))
      AND (OriginalPedimento IS NULL OR o.NumeroPedimento LIKE CONCAT('%', OriginalPedimento, '%'))
      AND (IdOriginalPCode IS NULL OR IdOriginalPCode <= 0 OR o.IdClavePedimento = IdOriginalPCode)
      AND (OriginalPD IS NULL OR p.FechaOriginal >= OriginalPD)
      AND (ToOriginalPD IS NULL OR p.FechaOriginal < DATE_ADD(ToOriginalPD, INTERVAL 1 DAY))
      AND (IdPedimentoCode IS NULL OR IdPedimentoCode <= 0 OR p.IdClavePedimento = IdPedimentoCode)
      AND (IdRegimen IS NULL OR IdRegimen <= 0 OR p.IdRegimen = IdRegimen)
      AND (IdCustoms IS NULL OR IdCustoms <= 0 OR p.IdAduanaDespacho = IdCustoms)
      AND (IdContribution IS NULL OR IdContribution <= 0 OR c.IdCuota = IdContribution)
      AND (IdPaymentType IS NULL OR IdPaymentType < 0 OR c.IdFormaPago = IdPaymentType)
      AND (OperationType IS NULL OR OperationType = 'B' OR p.TipoOperacion = IF(OperationType = 'E', 2, 1))
      AND (PedimentoType IS NULL OR PedimentoType = 'B' OR p.Consolidated = IF(PedimentoType = 'C', 1, 0))
      AND (PaymentDate IS NULL OR p.FechaPago >= PaymentDate)
      AND (ToPaymentDate IS NULL OR p.FechaPago < DATE_ADD(ToPaymentDate, INTERVAL 1 DAY))
      AND (desdePago IS NULL OR COALESCE(PaymentDate, ToPaymentDate) IS NOT NULL OR p.FechaPago >= desdePago
           AND p.FechaPago < IF(pago = 'MesActual', desdePago + INTERVAL 1 MONTH, desdePago + INTERVAL 7 DAY))
      AND (desdeOriginal IS NULL OR COALESCE(OriginalPD, ToOriginalPD) IS NOT NULL OR p.FechaOriginal >= desdeOriginal
           AND p.FechaOriginal < IF(original = 'MesActual', desdeOriginal + INTERVAL 1 MONTH, desdeOriginal + INTERVAL 7 DAY));
  SELECT NumeroPedimento AS "Pedimento", Referencia AS "Referencia", ClavePedimento AS "Clave", ClaveAduana AS "Aduana",
         DATE_FORMAT(FechaPago, IF(Culture LIKE 'en%', '%m/%d/%Y', '%d/%m/%Y')) AS "Fecha de pago", Operacion AS "Operación", Concepto AS "Contribución",
         TipoTasa AS "Tipo de tasa", Tasa AS "Tasa", FormaPago AS "Forma de pago", Importe AS "Importe"
  FROM tmpContrib ORDER BY FechaPago, NumeroPedimento, Concepto;
  SELECT FormaPago AS PaymentType, SUM(Importe) AS Amount FROM tmpContrib GROUP BY FormaPago;
  SELECT IFNULL(ClavePedimento, '') AS Concept, SUM(Importe) AS Amount FROM tmpContrib GROUP BY ClavePedimento;
  SELECT Concepto AS Concept, SUM(Importe) AS Amount FROM tmpContrib GROUP BY Concepto;
  SELECT Concepto AS Concept, FormaPago AS PaymentType, SUM(Importe) AS Amount, COUNT(DISTINCT NumeroPedimento) AS Pedimentos
  FROM tmpContrib GROUP BY Concepto, FormaPago;
  DROP TEMPORARY TABLE tmpContrib;
END //
DELIMITER ;

-- The US entry types (Pag_PedimentosUSA: 1-5 imports, 6-8 exports, as TypePedimento numbers them) and the US entries
-- captured for a DODA (IdDODA) with their value
CREATE TABLE IF NOT EXISTS GT_PedimentoType (
  IdPedimentoType INT PRIMARY KEY,
  Code VARCHAR(10) NOT NULL,
  Descripcion VARCHAR(100) NOT NULL,
  Description VARCHAR(100) NOT NULL,
  OperationType INT NOT NULL
);
INSERT IGNORE INTO GT_PedimentoType (IdPedimentoType, Code, Descripcion, Description, OperationType) VALUES
  (1, '1', 'Previa de importación', 'Import pre-entry', 1), (2, '2', 'COFEPRI', 'COFEPRI', 1), (3, '3', 'PEE', 'PEE', 1),
  (4, '4', 'Opción 4', 'Option 4', 1), (5, '5', 'In-bond', 'In-bond', 1), (6, '6', 'Definitivo completo', 'Final, complete', 2),
  (7, '7', 'Definitivo consolidado', 'Final, consolidated', 2), (8, '8', 'Opción 4', 'Option 4', 2);
CREATE TABLE IF NOT EXISTS GT_PedimentoUSA (
  IdPedimentoUSA INT AUTO_INCREMENT PRIMARY KEY,
  IdDODA INT NOT NULL,
  IdAVC INT NULL,
  IdPedimentoType INT NOT NULL,
  Value VARCHAR(50) NULL,
  Active TINYINT(1) NOT NULL DEFAULT 1
);
INSERT IGNORE INTO GT_PedimentoUSA (IdPedimentoUSA, IdDODA, IdPedimentoType, Value) VALUES
  (10301, 1, 1, 'ENT-26-0001'), (10302, 1, 3, 'PEE-26-0007'),
  -- DODA 1 went through the gate (the page locks its entries); DODA 70701 (module 07) has not
  (10311, 70701, 1, 'X2026011512'), (10312, 70701, 5, '123456789');

-- The kinds of scanned document a company keeps for each class of document (CatDocumentImage: Class is the
-- Object's class name, e.g. FacturaCompra), read by Pag_UpdatePaymentDate
CREATE TABLE IF NOT EXISTS GT_DocumentImage (
  IdDocumentImage INT AUTO_INCREMENT PRIMARY KEY,
  IdCompany INT NOT NULL,
  Class VARCHAR(50) NOT NULL,
  Nombre VARCHAR(100) NOT NULL,
  Name VARCHAR(100) NOT NULL,
  Activo TINYINT(1) NOT NULL DEFAULT 1
);
INSERT IGNORE INTO GT_DocumentImage (IdDocumentImage, IdCompany, Class, Nombre, Name) VALUES
  (10301, 1, 'FacturaCompra', 'Factura de compra escaneada', 'Scanned purchase invoice'),
  (10302, 1, 'Pedimento', 'Pedimento pagado', 'Paid pedimento');

-- Payment conditions (CatPaymentCondition) and the annexes of services (CatAnnexe, Type S) Pag_UpdatePaymentDate filters by
CREATE TABLE IF NOT EXISTS GT_PaymentCondition (
  IdPaymentCondition INT AUTO_INCREMENT PRIMARY KEY,
  Nombre VARCHAR(100) NOT NULL,
  Name VARCHAR(100) NOT NULL,
  Descripcion VARCHAR(200) NULL,
  Description VARCHAR(200) NULL,
  Activo TINYINT(1) NOT NULL DEFAULT 1
);
INSERT IGNORE INTO GT_PaymentCondition (IdPaymentCondition, Nombre, Name, Descripcion, Description) VALUES
  (10301, 'Contado', 'Cash', 'Pago de contado', 'Cash payment');
CREATE TABLE IF NOT EXISTS GT_Annexe (
  IdAnnexe INT AUTO_INCREMENT PRIMARY KEY,
  Type CHAR(1) NOT NULL,                 -- S services
  Nombre VARCHAR(100) NOT NULL,
  Name VARCHAR(100) NOT NULL,
  Activo TINYINT(1) NOT NULL DEFAULT 1
);
INSERT IGNORE INTO GT_Annexe (IdAnnexe, Type, Nombre, Name) VALUES
  (10301, 'S', 'Servicios aduanales', 'Customs services'), (10302, 'S', 'Fletes', 'Freight');

-- What the link of an invoice to a pedimento records beside the two ids (Pop_LinkInvoicePedimento): customs office,
-- patent, regime, carrier, remittance, transport id, seals and customs broker
ALTER TABLE FacturaXPedimento
  ADD COLUMN IF NOT EXISTS IdAduana INT NULL,
  ADD COLUMN IF NOT EXISTS IdPatente INT NULL,
  ADD COLUMN IF NOT EXISTS IdEntidadesXPatente INT NULL,
  ADD COLUMN IF NOT EXISTS IdRegimen INT NULL,
  ADD COLUMN IF NOT EXISTS IdTransportista INT NULL,
  ADD COLUMN IF NOT EXISTS Remesa INT NULL,
  ADD COLUMN IF NOT EXISTS IdentificadorTransporte VARCHAR(50) NULL,
  ADD COLUMN IF NOT EXISTS Seals VARCHAR(200) NULL,
  ADD COLUMN IF NOT EXISTS AAduanal VARCHAR(150) NULL;

-- Containers (of a DODA, remittance, shipping notice, partial shipment, cargo release or invoice's link to a
-- pedimento) and their seals (ContainerDAL), as Pop_LinkInvoicePedimento records them for an invoice
CREATE TABLE IF NOT EXISTS ST_Container (
  IdContainer INT AUTO_INCREMENT PRIMARY KEY,
  Container VARCHAR(20) NOT NULL,
  IdContainerType INT NULL,
  IdDODA INT NULL,
  IdRemesa INT NULL,
  IdShippingNotice INT NULL,
  IdPartialShipment INT NULL,
  IdCargoRelease INT NULL,
  IdFacturaXPrepedimento INT NULL,
  Active TINYINT(1) NOT NULL DEFAULT 1
);
CREATE TABLE IF NOT EXISTS ST_SealXContainer (
  IdSealXContainer INT AUTO_INCREMENT PRIMARY KEY,
  IdContainer INT NOT NULL,
  Seal VARCHAR(50) NOT NULL,
  Active TINYINT(1) NOT NULL DEFAULT 1
);
INSERT IGNORE INTO ST_Container (IdContainer, Container, IdFacturaXPrepedimento) VALUES (10301, 'MSKU1234565', 8001);
INSERT IGNORE INTO ST_SealXContainer (IdSealXContainer, IdContainer, Seal) VALUES (10301, 10301, 'SEAL-301');
-- an invoice's customs instructions (patent, customs office, regime, carrier) are kept before any pedimento holds it
ALTER TABLE FacturaXPedimento MODIFY IdPrepedimento INT NULL;
-- container types (GT_CATALOGOS domain 13), the equipment a container of an invoice's link is
INSERT IGNORE INTO GT_CATALOGOS (IdCatalogo, IdDominio, Codigo, Nombre, Name, Activo) VALUES
  (10311, 13, '40HC', 'Contenedor 40 pies high cube', '40 ft high cube container', 1),
  (10312, 13, '53TR', 'Caja seca 53 pies', '53 ft dry van', 1);
-- the contribution the company pays on clave A1 (the DTA), which the pedimento form computes (PedimentoBLL.CalcularContribuciones)
INSERT IGNORE INTO GT_ContribucionesXClavePedimento (IdContribucionesXClavePedimento, IdClavePedimento, IdContribucion, IdCompany) VALUES
  (10301, 1, 10301, 1);

DELIMITER //
-- clsPrepedimento.ConsultarPartidasXPrepedimentoResumen with resumen false (Pop_PartidasXPedimento): a pedimento's partidas with their
-- fraction, values, rate, payment form and identifiers, then the pedimento's totals; FraccionValida: the partida has a
-- fraction and it is in the tariff of the pedimento's country of operation (idPaisOperacion; the grid shows it red if not)
CREATE OR REPLACE PROCEDURE ConsultarPartidasXPrepedimentoCompleto(IN IdPedimento INT, IN idPaisOperacion INT, IN Culture VARCHAR(10))
BEGIN
  SELECT x.IdPartida, x.IdPrepedimento AS IdPrePedimento, IFNULL(x.Fraccion, '') AS Fraccion, x.Descripcion, x.Subdivision,
         x.Vinculacion, IF(Culture LIKE 'en%', COALESCE(mv.Name, mv.Nombre), mv.Nombre) AS MetodoValoracion,
         IF(Culture LIKE 'en%', COALESCE(pvc.Name, pvc.Nombre), pvc.Nombre) AS PaisVendedorComprador,
         IF(Culture LIKE 'en%', COALESCE(pod.Name, pod.Nombre), pod.Nombre) AS PaisOrigenDestino,
         x.CantidadUMC, IF(Culture LIKE 'en%', COALESCE(umc.Name, umc.Nombre), umc.Nombre) AS UMC, x.CantidadUMT,
         IF(Culture LIKE 'en%', COALESCE(umt.Name, umt.Nombre), umt.Nombre) AS UMT, x.PrecioUnitario, x.ValorComercial,
         x.ValorAduana,
         x.ValorUSD, x.ValorAgregado, x.Tasa, IFNULL(x.TipoTasa, '') AS TipoTasa,
         ROUND(x.ValorAduana * x.Tasa / 100, 0) AS TotalADV,
         (SELECT GROUP_CONCAT(i.Identificador SEPARATOR ', ') FROM GT_IdentificadoresXPedimento i WHERE i.IdPartida = x.IdPartida) AS Identificadores,
         0 AS IVA, 0 AS DTA, 0 AS CC, 0 AS Otros, 'False' AS Transferencia,
         IFNULL(CAST(x.IdFormaPago AS CHAR), '') AS IdFormaPago,
         IF(x.Fraccion IS NULL OR idPaisOperacion > 0 AND NOT EXISTS (SELECT 1 FROM GT_Fracciones fr WHERE fr.Fraccion = x.Fraccion
            AND fr.IdPais = idPaisOperacion), 'False', 'True') AS FraccionValida,
         IFNULL(x.TipoTasa, '') AS TipoTasaTexto
  FROM GT_PartidasXPedimentoSAAIM3 x
    LEFT JOIN GT_CATALOGOS mv ON mv.IdCatalogo = x.IdMetodoValoracion
    LEFT JOIN GT_CATALOGOS pvc ON pvc.IdCatalogo = x.IdPaisVendedorComprador
    LEFT JOIN GT_CATALOGOS pod ON pod.IdCatalogo = x.IdPaisOrigenDestino
    LEFT JOIN GT_CATALOGOS umc ON umc.IdCatalogo = x.IdUMC
    LEFT JOIN GT_CATALOGOS umt ON umt.IdCatalogo = x.IdUMT
  WHERE x.IdPrepedimento = IdPedimento
  ORDER BY x.NumeroPartida;
  SELECT IFNULL(SUM(x.ValorComercial), 0) AS TotalComercial, IFNULL(SUM(x.ValorAduana), 0) AS TotalAduana,
         IFNULL(SUM(ROUND(x.ValorAduana * x.Tasa / 100, 0)), 0) AS TotalADV, IFNULL(SUM(x.ValorUSD), 0) AS TotalUSD,
         IFNULL(SUM(x.ValorAgregado), 0) AS TotalVAgregado
  FROM GT_PartidasXPedimentoSAAIM3 x WHERE x.IdPrepedimento = IdPedimento;
END //
-- clsPrepedimento.ConsultarMetodoValoracion: the valuation methods (GT_CATALOGOS domain 10303) that serve the operation
-- (1 import, 2 export; StringVar1 1, 2 or 3 both, as GT_ConsultarMetodosValoracion's) in the user's language; p1 and p2
-- are never given (clsPrepedimento.ConsultarMetodoValoracion leaves its array's [1] and [2] empty)
CREATE OR REPLACE PROCEDURE ST_ConsultarMetodoValoracion(IN IdTipoOperacion INT, IN p1 INT, IN p2 INT, IN culture VARCHAR(10))
BEGIN
  SELECT c.IdCatalogo AS IdMetodoValoracion, IF(culture LIKE 'en%', IFNULL(c.Name, c.Nombre), c.Nombre) AS Nombre
  FROM GT_CATALOGOS c WHERE c.IdDominio = 10303 AND c.Activo = 1
    AND (IdTipoOperacion IS NULL OR IdTipoOperacion NOT IN (1, 2) OR COALESCE(c.StringVar1, '3') IN (CAST(IdTipoOperacion AS CHAR), '3'))
  ORDER BY c.Codigo;
END //
-- clsPrepedimento.ConsultarCodigosXDominioCatalogo: the codes of a domain (43: the payment forms), as id and code: those
-- of the domain the entity (the importer/exporter, or the company) holds (GT_CATALOGOSXENTIDAD), all of the domain when
-- it holds none; Tipo is always 'A' (Pop_PartidasXPedimento.aspx.cs:232, Prepedimento.aspx.cs:698)
CREATE OR REPLACE PROCEDURE ST_ConsultarCodigosXDominioCatalogo(IN IdDominio INT, IN Tipo VARCHAR(5), IN IdEntidad INT)
BEGIN
  SELECT c.IdCatalogo AS IdCodigo, c.Codigo FROM GT_CATALOGOS c WHERE c.IdDominio = IdDominio AND c.Activo = 1
    AND (IdEntidad IS NULL OR IdEntidad <= 0
         OR NOT EXISTS (SELECT 1 FROM GT_CATALOGOSXENTIDAD x WHERE x.IdEntidad = IdEntidad AND x.IdDominio = IdDominio)
         OR EXISTS (SELECT 1 FROM GT_CATALOGOSXENTIDAD x WHERE x.IdEntidad = IdEntidad AND x.IdCatalogo = c.IdCatalogo))
  ORDER BY c.Codigo;
END //
-- clsPrepedimento.ConsultarUnidadesMedida: the units of measure (GT_CATALOGOS domain 10330, the Annex 22 units); with an
-- invoice unit (ConsultarUMCFactura, Actualizar UMC pedimento) that unit if it is one: none, and the page converts the quantity;
-- those of the pedimento's country of operation (IdPaisOperacion: the importer/exporter's country, Prepedimento's ViewState
-- IdPaisOperacion, Pop_PartidasXPedimento's EntidadOperacionIdPais; 193 elsewhere): a unit related to countries
-- (GT_RelacionCatalogos: the country, its units, as an aduana's or a state's) serves those, one related to none every
-- country. Tipo is always 'A' (SupplyTrack/Prepedimento.aspx.cs:331, Pop_PartidasXPedimento.aspx.cs:256, Pop_GenerateDetailsDischarge.aspx.cs:448,582,
-- Pag_ConversionesAgenteAduanal.aspx.cs:282, Pop_AddInvoicesToRemesas.aspx.cs:1784, project/Controllers/Formas/Prepedimento.aspx.cs:672)
CREATE OR REPLACE PROCEDURE GT_ConsultarUMCFactura(IN IdPaisOperacion INT, IN IdUMCFactura INT, IN Tipo VARCHAR(5), IN culture VARCHAR(10))
BEGIN
  SELECT c.IdCatalogo, IF(culture LIKE 'en%', IFNULL(c.Name, c.Nombre), c.Nombre) AS Nombre
  FROM GT_CATALOGOS c WHERE c.IdDominio = 10330 AND c.Activo = 1 AND (IdUMCFactura IS NULL OR c.IdCatalogo = IdUMCFactura)
    AND (IdPaisOperacion IS NULL OR IdPaisOperacion <= 0
         OR NOT EXISTS (SELECT 1 FROM GT_RelacionCatalogos r JOIN GT_CATALOGOS p ON p.IdCatalogo = r.IdCatalogoP AND p.IdDominio = 1
                        WHERE r.IdCatalogoH = c.IdCatalogo)
         OR EXISTS (SELECT 1 FROM GT_RelacionCatalogos r WHERE r.IdCatalogoH = c.IdCatalogo AND r.IdCatalogoP = IdPaisOperacion))
  ORDER BY c.Codigo;
END //
DELIMITER ;
-- valuation methods; the payment forms (domain 43) ContribucionesPorPartida lists by their code: those the contributions'
-- calculation gives (ApplicationSettings: 0, DTA's 9, DFC's 12, IVA's 21)
INSERT IGNORE INTO GT_CATALOGOS (IdCatalogo, IdDominio, Codigo, Nombre, Name, Activo) VALUES
  (10321, 10303, '1', 'Valor de transacción', 'Transaction value', 1),
  (10322, 10303, '2', 'Mercancías idénticas', 'Identical goods', 1),
  (10323, 43, '0', 'Efectivo', 'Cash', 1),
  (10324, 43, '9', 'Exento', 'Exempt', 1),
  (10328, 43, '12', 'Compensación', 'Offset', 1), (10329, 43, '21', 'Crédito en IVA e IEPS', 'VAT and IEPS credit', 1);
INSERT IGNORE INTO GT_CATALOGOS (IdCatalogo, IdDominio, Codigo, Nombre, Name, Activo) VALUES
  (10325, 10330, '1', 'Kilo', 'Kilogram', 1), (10326, 10330, '6', 'Pieza', 'Piece', 1),
  (10327, 16, 'S1', 'Sector 1', 'Sector 1', 1);
UPDATE GT_CATALOGOS SET StringVar1 = Nombre WHERE IdCatalogo = 10327 AND StringVar1 IS NULL;
-- the operation a valuation method serves (StringVar1: 1 import, 2 export, 3 both, ST_ConsultarMetodoValoracion narrows
-- by it): the transaction value both, the identical goods' value (Ley Aduanera art. 72, a customs value) imports'
UPDATE GT_CATALOGOS SET StringVar1 = IF(IdCatalogo = 10322, '1', '3') WHERE IdCatalogo IN (10321, 10322) AND StringVar1 IS NULL;
-- the countries whose pedimentos use each unit (GT_ConsultarUMCFactura, GT_ConsultarUMAnexo22): the kilo Mexico's and the
-- United States', the piece (Annex 22 code 6) Mexico's
INSERT IGNORE INTO GT_RelacionCatalogos (IdCatalogoP, IdCatalogoH) VALUES (193, 10325), (2, 10325), (193, 10326);
-- the units' description (Pag_GeneralSettings' material types of a company of material type MLD, domain 34, trim it)
UPDATE GT_CATALOGOS SET Descripcion = Nombre, Description = Name WHERE IdCatalogo IN (10325, 10326) AND Descripcion IS NULL;

DELIMITER //
-- clsEntidad.ConsultarCatalogoXEntidad: the entries of a domain an entity holds (GT_CATALOGOSXENTIDAD, 21-entities.sql:
-- the sectors, domain 16, the entities page checks for it; the company is the entity of its IdCompania)
CREATE OR REPLACE PROCEDURE GT_ConsultarCatalogoXEntidad(IN idEntidad INT, IN idDominio INT, IN culture VARCHAR(10))
BEGIN
  SELECT c.IdCatalogo, c.Codigo, IFNULL(c.StringVar1, c.Nombre) AS StringVar1, c.Nombre, c.Name,
         CONCAT(c.Codigo, ' - ', CASE WHEN culture LIKE 'en%' THEN COALESCE(c.Name, c.Nombre) ELSE c.Nombre END) AS NombreCompleto
  FROM GT_CATALOGOS c JOIN GT_CATALOGOSXENTIDAD x ON x.IdCatalogo = c.IdCatalogo AND x.IdEntidad = idEntidad
  WHERE c.IdDominio = idDominio AND c.Activo = 1 ORDER BY c.Codigo;
END //
DELIMITER ;

-- What a remittance records beside its number, date, seals and transport (Pop_AddInvoicesToRemesas): the partial
-- shipment it carries, its bundles and their marks, and when it went through customs; and its invoice items
ALTER TABLE GT_Remesa
  ADD COLUMN IF NOT EXISTS IdPartialShipment INT NULL,
  ADD COLUMN IF NOT EXISTS BrandsNumbersBulks VARCHAR(500) NULL,
  ADD COLUMN IF NOT EXISTS FechaModulacion DATETIME NULL;

DELIMITER //
-- clsPrepedimento.ConsultarUMAnexo22: the units of measure of Annex 22 (GT_CATALOGOS domain 10330) with their description,
-- those of the country of operation as GT_ConsultarUMCFactura's (the callers pass 193)
CREATE OR REPLACE PROCEDURE GT_ConsultarUMAnexo22(IN IdPaisOperacion INT, IN culture VARCHAR(10))
BEGIN
  SELECT c.IdCatalogo, c.Codigo, IF(culture LIKE 'en%', IFNULL(c.Name, c.Nombre), c.Nombre) AS Descripcion
  FROM GT_CATALOGOS c WHERE c.IdDominio = 10330 AND c.Activo = 1
    AND (IdPaisOperacion IS NULL OR IdPaisOperacion <= 0
         OR NOT EXISTS (SELECT 1 FROM GT_RelacionCatalogos r JOIN GT_CATALOGOS p ON p.IdCatalogo = r.IdCatalogoP AND p.IdDominio = 1
                        WHERE r.IdCatalogoH = c.IdCatalogo)
         OR EXISTS (SELECT 1 FROM GT_RelacionCatalogos r WHERE r.IdCatalogoH = c.IdCatalogo AND r.IdCatalogoP = IdPaisOperacion))
  ORDER BY c.Codigo;
END //
DELIMITER ;
-- Mexican fractions (country 193, as the partida grid looks them up) a partida of a pedimento is classified in
INSERT IGNORE INTO GT_Fracciones (IdFraccion, IdPais, Fraccion, Descripcion, IdUMT, Arancel, Activo) VALUES
  (10301, 193, '72091601', 'Productos laminados planos de hierro o acero, en frío', 10325, 0, 1),
  (10302, 193, '73181501', 'Tornillos y pernos, incluso con sus tuercas', 10326, 5, 1);
UPDATE GT_PartidasXPedimentoSAAIM3 SET IdFraccion = 10301 WHERE IdPartida IN (10301, 10303) AND IdFraccion IS NULL;
UPDATE GT_PartidasXPedimentoSAAIM3 SET IdFraccion = 10302 WHERE IdPartida IN (10302, 10304) AND IdFraccion IS NULL;
-- The module's pages that write the action log (LogActionBLL looks the page up by its file name)
INSERT IGNORE INTO WebForms (IdWebForm, WebFormName) VALUES
  (10301, 'IdentificadoresXPedimento.aspx'), (10302, 'Pop_PartidasXPedimento.aspx'), (10303, 'Prepedimento.aspx'),
  (10304, 'Pop_LinkInvoicePedimento.aspx'), (10305, 'ComentariosXPartida.aspx'), (10306, 'Pop_GroupPedimentoItems.aspx'),
  (10307, 'Prepedimento0.aspx');

-- The header Prepedimento.aspx stores (clsPrepedimento.AplicarPrepedimento): the importer/exporter, the goods' and the
-- pedimento's locations, exchange rate, transports, entry customs, weight, packages, values and the user who typed it
ALTER TABLE GT_Prepedimento
  ADD COLUMN IF NOT EXISTS IdEntidadOperacion INT NULL,
  ADD COLUMN IF NOT EXISTS IdUbicacion INT NULL,
  ADD COLUMN IF NOT EXISTS IdUbicacionPedimento INT NULL,
  ADD COLUMN IF NOT EXISTS TipoCambio DECIMAL(18,4) NULL,
  ADD COLUMN IF NOT EXISTS MultiUbicacion TINYINT(1) NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS IdDestinoOrigen INT NULL,
  ADD COLUMN IF NOT EXISTS IdTransporteEntrada INT NULL,
  ADD COLUMN IF NOT EXISTS IdTransporteArribo INT NULL,
  ADD COLUMN IF NOT EXISTS IdTransporteSalida INT NULL,
  ADD COLUMN IF NOT EXISTS IdAduanaES INT NULL,
  ADD COLUMN IF NOT EXISTS PesoBruto DECIMAL(18,4) NULL,
  ADD COLUMN IF NOT EXISTS Bultos INT NULL,
  ADD COLUMN IF NOT EXISTS ElectronicPayment TINYINT(1) NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS ValorDolares DECIMAL(18,4) NULL,
  ADD COLUMN IF NOT EXISTS ValorComercial DECIMAL(18,4) NULL,
  ADD COLUMN IF NOT EXISTS ValorAduana DECIMAL(18,4) NULL,
  ADD COLUMN IF NOT EXISTS IncrementablesM3 DECIMAL(18,4) NULL,
  ADD COLUMN IF NOT EXISTS ValorSeguros INT NULL,
  ADD COLUMN IF NOT EXISTS FechaVencimiento DATETIME NULL,
  ADD COLUMN IF NOT EXISTS FechaExtraccion DATETIME NULL,
  ADD COLUMN IF NOT EXISTS Observaciones VARCHAR(500) NULL,
  ADD COLUMN IF NOT EXISTS MarcasBultos VARCHAR(500) NULL,
  ADD COLUMN IF NOT EXISTS PartnerPedimentoNumber VARCHAR(50) NULL,
  ADD COLUMN IF NOT EXISTS IdRFCFacturacionXAduana INT NULL,
  ADD COLUMN IF NOT EXISTS IdRecintoFiscalizado INT NULL,
  ADD COLUMN IF NOT EXISTS Login VARCHAR(50) NULL,
  ADD COLUMN IF NOT EXISTS ElectronicAcknowledgePedComplete VARCHAR(50) NULL,
  ADD COLUMN IF NOT EXISTS CreationDate DATETIME NULL;
-- The snapshot of the importer/exporter, the dispatching entity, the customs agent and both locations that the header
-- keeps as typed in its dialogs when it was applied (Prepedimento's "Editar entidad/ubicación"), and the SAT pedimento
-- file it was made from
ALTER TABLE GT_Prepedimento
  ADD COLUMN IF NOT EXISTS EntidadOperacionRazonSocial VARCHAR(250) NULL,
  ADD COLUMN IF NOT EXISTS EntidadOperacionNumeroEntidad VARCHAR(250) NULL,
  ADD COLUMN IF NOT EXISTS EntidadOperacionRFC VARCHAR(250) NULL,
  ADD COLUMN IF NOT EXISTS EntidadOperacionTelefono VARCHAR(250) NULL,
  ADD COLUMN IF NOT EXISTS EntidadOperacionContacto VARCHAR(250) NULL,
  ADD COLUMN IF NOT EXISTS EntidadOperacionEmail VARCHAR(250) NULL,
  ADD COLUMN IF NOT EXISTS EntidadOperacionIdPais INT NULL,
  ADD COLUMN IF NOT EXISTS EntidadOperacionIdEstado INT NULL,
  ADD COLUMN IF NOT EXISTS EntidadOperacionIdCiudad INT NULL,
  ADD COLUMN IF NOT EXISTS EntidadOperacionCurp VARCHAR(250) NULL,
  ADD COLUMN IF NOT EXISTS EntidadOperacionStreet VARCHAR(250) NULL,
  ADD COLUMN IF NOT EXISTS EntidadOperacionExtNumber VARCHAR(250) NULL,
  ADD COLUMN IF NOT EXISTS EntidadOperacionIntNumber VARCHAR(250) NULL,
  ADD COLUMN IF NOT EXISTS EntidadOperacionNeighborhood VARCHAR(250) NULL,
  ADD COLUMN IF NOT EXISTS EntidadOperacionEstado VARCHAR(250) NULL,
  ADD COLUMN IF NOT EXISTS EntidadOperacionCiudad VARCHAR(250) NULL,
  ADD COLUMN IF NOT EXISTS EntidadOperacionCodigoPostal VARCHAR(250) NULL,
  ADD COLUMN IF NOT EXISTS UbicacionMercanciaNumeroUbicacion VARCHAR(250) NULL,
  ADD COLUMN IF NOT EXISTS UbicacionMercanciaTipoUbicacion VARCHAR(250) NULL,
  ADD COLUMN IF NOT EXISTS UbicacionMercanciaDescripcion VARCHAR(250) NULL,
  ADD COLUMN IF NOT EXISTS UbicacionMercanciaDireccion VARCHAR(250) NULL,
  ADD COLUMN IF NOT EXISTS UbicacionMercanciaCP VARCHAR(250) NULL,
  ADD COLUMN IF NOT EXISTS UbicacionMercanciaIdPais INT NULL,
  ADD COLUMN IF NOT EXISTS UbicacionMercanciaIdEstado INT NULL,
  ADD COLUMN IF NOT EXISTS UbicacionMercanciaIdCiudad INT NULL,
  ADD COLUMN IF NOT EXISTS UbicacionMercanciaEstado VARCHAR(250) NULL,
  ADD COLUMN IF NOT EXISTS UbicacionMercanciaCiudad VARCHAR(250) NULL,
  ADD COLUMN IF NOT EXISTS UbicacionPedimentoNumeroUbicacion VARCHAR(250) NULL,
  ADD COLUMN IF NOT EXISTS UbicacionPedimentoTipoUbicacion VARCHAR(250) NULL,
  ADD COLUMN IF NOT EXISTS UbicacionPedimentoDescripcion VARCHAR(250) NULL,
  ADD COLUMN IF NOT EXISTS UbicacionPedimentoDireccion VARCHAR(250) NULL,
  ADD COLUMN IF NOT EXISTS UbicacionPedimentoCP VARCHAR(250) NULL,
  ADD COLUMN IF NOT EXISTS UbicacionPedimentoIdPais INT NULL,
  ADD COLUMN IF NOT EXISTS UbicacionPedimentoIdEstado INT NULL,
  ADD COLUMN IF NOT EXISTS UbicacionPedimentoIdCiudad INT NULL,
  ADD COLUMN IF NOT EXISTS UbicacionPedimentoEstado VARCHAR(250) NULL,
  ADD COLUMN IF NOT EXISTS UbicacionPedimentoCiudad VARCHAR(250) NULL,
  ADD COLUMN IF NOT EXISTS EntidadDespachoRazonSocial VARCHAR(250) NULL,
  ADD COLUMN IF NOT EXISTS EntidadDespachoNumeroEntidad VARCHAR(250) NULL,
  ADD COLUMN IF NOT EXISTS EntidadDespachoRFC VARCHAR(250) NULL,
  ADD COLUMN IF NOT EXISTS EntidadDespachoDireccion VARCHAR(250) NULL,
  ADD COLUMN IF NOT EXISTS EntidadDespachoTelefono VARCHAR(250) NULL,
  ADD COLUMN IF NOT EXISTS EntidadDespachoContacto VARCHAR(250) NULL,
  ADD COLUMN IF NOT EXISTS EntidadDespachoEmail VARCHAR(250) NULL,
  ADD COLUMN IF NOT EXISTS EntidadDespachoIdPais INT NULL,
  ADD COLUMN IF NOT EXISTS EntidadDespachoIdEstado INT NULL,
  ADD COLUMN IF NOT EXISTS EntidadDespachoIdCiudad INT NULL,
  ADD COLUMN IF NOT EXISTS EntidadDespachoEstado VARCHAR(250) NULL,
  ADD COLUMN IF NOT EXISTS EntidadDespachoCiudad VARCHAR(250) NULL,
  ADD COLUMN IF NOT EXISTS EntidadDespachoCodigoPostal VARCHAR(250) NULL,
  ADD COLUMN IF NOT EXISTS AgenteAduanalNombre VARCHAR(250) NULL,
  ADD COLUMN IF NOT EXISTS AgenteAduanalRFC VARCHAR(250) NULL,
  ADD COLUMN IF NOT EXISTS AgenteAduanalCurp VARCHAR(250) NULL,
  ADD COLUMN IF NOT EXISTS IdPedimentoSat INT NULL;
-- 901's reference and its goods' arrival by road (as sent with its remittances to the customs broker's system)
UPDATE GT_Prepedimento SET IdTransporteArribo = 3, Referencia = 'REF-901' WHERE IdPrepedimento = 901 AND IdTransporteArribo IS NULL;

DELIMITER //
-- clsPrepedimento.AplicarPrepedimento (Prepedimento's btnAplicarEncabezado): adds the pedimento's header (idPrepedimento
-- NULL) or changes it, and returns its id. The company is the importer/exporter's (the entity itself when it is the
-- company, else its parent); the patent's number and the customs office's code are copied from their catalogues; the
-- entities', agent's and locations' snapshot fields are kept as passed (SelectObjectPedimento reads them back).
CREATE OR REPLACE PROCEDURE GT_AplicarPrepedimento(
  IN idPrepedimento INT, IN tipoOperacion VARCHAR(250), IN referencia VARCHAR(250), IN idEntidadOperacion INT,
  IN idEntidadDespacho INT, IN idUbicacion INT, IN tipoCambio DECIMAL(18,4), IN activo TINYINT,
  IN numeroPedimento VARCHAR(250), IN idClavePedimento INT, IN idRegimen INT, IN idPatente INT,
  IN idAduanaDespacho INT, IN fechaPago VARCHAR(250), IN IdUbicacionPedimento INT, IN DateExtraction VARCHAR(250),
  IN multiLocation TINYINT, IN idDestinoOrigen INT, IN idTransporteEntrada INT, IN idTransporteArribo INT,
  IN idTransporteSalida INT, IN idAduana INT, IN fechaPresentacion VARCHAR(250), IN pesoBruto DECIMAL(18,4),
  IN valorUSD DECIMAL(18,4), IN fechaVencimiento VARCHAR(250), IN Observaciones VARCHAR(500),
  IN incrementables DECIMAL(18,4), IN valorComercial DECIMAL(18,4), IN valorAduana DECIMAL(18,4), IN seguros INT,
  IN fletes INT, IN embalajes INT, IN otrosIncrementables INT, IN marcasBultos VARCHAR(500), IN CreatedBy CHAR(1),
  IN IdPedimentoARectificar INT, IN FechaOriginal VARCHAR(250), IN PartnerPedimentoNumber VARCHAR(250),
  IN Login VARCHAR(250), IN bulks INT, IN ElectronicPayment TINYINT, IN fechaPagoRectificacion VARCHAR(250),
  IN EntidadOperacionRazonSocial VARCHAR(250), IN EntidadOperacionNumeroEntidad VARCHAR(250),
  IN EntidadOperacionRFC VARCHAR(250), IN EntidadOperacionTelefono VARCHAR(250),
  IN EntidadOperacionContacto VARCHAR(250), IN EntidadOperacionEmail VARCHAR(250), IN EntidadOperacionIdPais INT,
  IN EntidadOperacionIdEstado INT, IN EntidadOperacionIdCiudad INT, IN EntidadOperacionCurp VARCHAR(250),
  IN UbicacionMercanciaNumeroUbicacion VARCHAR(250), IN UbicacionMercanciaTipoUbicacion VARCHAR(250),
  IN UbicacionMercanciaDescripcion VARCHAR(250), IN UbicacionMercanciaDireccion VARCHAR(250),
  IN UbicacionMercanciaCP VARCHAR(250), IN UbicacionMercanciaIdPais INT, IN UbicacionMercanciaIdEstado INT,
  IN UbicacionMercanciaIdCiudad INT, IN UbicacionPedimentoNumeroUbicacion VARCHAR(250),
  IN UbicacionPedimentoTipoUbicacion VARCHAR(250), IN UbicacionPedimentoDescripcion VARCHAR(250),
  IN UbicacionPedimentoDireccion VARCHAR(250), IN UbicacionPedimentoCP VARCHAR(250), IN UbicacionPedimentoIdPais INT,
  IN UbicacionPedimentoIdEstado INT, IN UbicacionPedimentoIdCiudad INT, IN EntidadDespachoRazonSocial VARCHAR(250),
  IN EntidadDespachoNumeroEntidad VARCHAR(250), IN EntidadDespachoRFC VARCHAR(250),
  IN EntidadDespachoDireccion VARCHAR(250), IN EntidadDespachoTelefono VARCHAR(250),
  IN EntidadDespachoContacto VARCHAR(250), IN EntidadDespachoEmail VARCHAR(250), IN EntidadDespachoIdPais INT,
  IN EntidadDespachoIdEstado INT, IN EntidadDespachoIdCiudad INT, IN AgenteAduanalNombre VARCHAR(250),
  IN AgenteAduanalRFC VARCHAR(250), IN AgenteAduanalCurp VARCHAR(250), IN EntidadOperacionStreet VARCHAR(250),
  IN EntidadOperacionExtNumber VARCHAR(250), IN EntidadOperacionIntNumber VARCHAR(250),
  IN EntidadOperacionNeighborhood VARCHAR(250), IN IdPedimentoSat INT, IN IdRFCFacturacionXAduana INT,
  IN IdRecintoFiscalizado INT, IN EntidadOperacionEstado VARCHAR(250), IN EntidadOperacionCiudad VARCHAR(250),
  IN UbicacionMercanciaEstado VARCHAR(250), IN UbicacionMercanciaCiudad VARCHAR(250),
  IN UbicacionPedimentoEstado VARCHAR(250), IN UbicacionPedimentoCiudad VARCHAR(250),
  IN EntidadDespachoEstado VARCHAR(250), IN EntidadDespachoCiudad VARCHAR(250),
  IN EntidadDespachoCodigoPostal VARCHAR(250), IN EntidadOperacionCodigoPostal VARCHAR(250), IN ValorSeguros INT)
BEGIN
  DECLARE vIdCompany INT;
  DECLARE vPatente VARCHAR(4);
  DECLARE vClaveAduana VARCHAR(3);
  SELECT COALESCE(CASE WHEN e.Tipo = 'C' THEN e.IdEntidad ELSE e.IdEntidadP END, 1) INTO vIdCompany
    FROM GT_ENTIDADES e WHERE e.IdEntidad = idEntidadOperacion;
  SELECT MAX(p.Numero) INTO vPatente FROM GT_PATENTES p WHERE p.IdPatente = idPatente;
  SELECT MAX(LEFT(c.StringVar1, 3)) INTO vClaveAduana FROM GT_CATALOGOS c WHERE c.IdCatalogo = idAduanaDespacho;
  IF idPrepedimento IS NULL OR idPrepedimento <= 0 THEN
    INSERT INTO GT_Prepedimento (IdCompany, TipoOperacion, IdClavePedimento, IdPrepedimentoRectificado, Rectificacion,
        FechaPresentacion, FechaPago, FechaOriginal, NumeroPedimento, IdAduanaDespacho, ClaveAduana, IdPatente, Patente,
        FechaEntrada, Referencia, IdEntidadDespacho, IdRegimen, Activo, CreatedBy, IdEntidadOperacion, IdUbicacion,
        IdUbicacionPedimento, TipoCambio, MultiUbicacion, IdDestinoOrigen, IdTransporteEntrada, IdTransporteArribo,
        IdTransporteSalida, IdAduanaES, PesoBruto, Bultos, ElectronicPayment, ValorDolares, ValorComercial, ValorAduana,
        IncrementablesM3, ValorSeguros, Seguros, Fletes, Embalajes, OtrosIncrementables, FechaVencimiento, FechaExtraccion,
        Observaciones, MarcasBultos, PartnerPedimentoNumber, IdRFCFacturacionXAduana, IdRecintoFiscalizado, Login, CreationDate,
        EntidadOperacionRazonSocial, EntidadOperacionNumeroEntidad, EntidadOperacionRFC,
          EntidadOperacionTelefono, EntidadOperacionContacto, EntidadOperacionEmail, EntidadOperacionIdPais,
          EntidadOperacionIdEstado, EntidadOperacionIdCiudad, EntidadOperacionCurp, EntidadOperacionStreet,
          EntidadOperacionExtNumber, EntidadOperacionIntNumber, EntidadOperacionNeighborhood,
          EntidadOperacionEstado, EntidadOperacionCiudad, EntidadOperacionCodigoPostal,
          UbicacionMercanciaNumeroUbicacion, UbicacionMercanciaTipoUbicacion, UbicacionMercanciaDescripcion,
          UbicacionMercanciaDireccion, UbicacionMercanciaCP, UbicacionMercanciaIdPais,
          UbicacionMercanciaIdEstado, UbicacionMercanciaIdCiudad, UbicacionMercanciaEstado,
          UbicacionMercanciaCiudad, UbicacionPedimentoNumeroUbicacion, UbicacionPedimentoTipoUbicacion,
          UbicacionPedimentoDescripcion, UbicacionPedimentoDireccion, UbicacionPedimentoCP,
          UbicacionPedimentoIdPais, UbicacionPedimentoIdEstado, UbicacionPedimentoIdCiudad,
          UbicacionPedimentoEstado, UbicacionPedimentoCiudad, EntidadDespachoRazonSocial,
          EntidadDespachoNumeroEntidad, EntidadDespachoRFC, EntidadDespachoDireccion, EntidadDespachoTelefono,
          EntidadDespachoContacto, EntidadDespachoEmail, EntidadDespachoIdPais, EntidadDespachoIdEstado,
          EntidadDespachoIdCiudad, EntidadDespachoEstado, EntidadDespachoCiudad, EntidadDespachoCodigoPostal,
          AgenteAduanalNombre, AgenteAduanalRFC, AgenteAduanalCurp, IdPedimentoSat)
      VALUES (COALESCE(vIdCompany, 1), CAST(tipoOperacion AS INT), idClavePedimento, IdPedimentoARectificar,
        IdPedimentoARectificar IS NOT NULL, COALESCE(fechaPresentacion, NOW()), COALESCE(fechaPagoRectificacion, fechaPago),
        FechaOriginal, numeroPedimento, idAduanaDespacho, vClaveAduana, idPatente, vPatente, fechaPresentacion, referencia,
        idEntidadDespacho, idRegimen, COALESCE(activo, 1), COALESCE(CreatedBy, 'U'), idEntidadOperacion, idUbicacion,
        IdUbicacionPedimento, tipoCambio, COALESCE(multiLocation, 0), idDestinoOrigen, idTransporteEntrada,
        idTransporteArribo, idTransporteSalida, idAduana, pesoBruto, bulks, COALESCE(ElectronicPayment, 0), valorUSD,
        valorComercial, valorAduana, incrementables, ValorSeguros, seguros, fletes, embalajes, otrosIncrementables,
        fechaVencimiento, DateExtraction, Observaciones, marcasBultos, PartnerPedimentoNumber, IdRFCFacturacionXAduana,
        IdRecintoFiscalizado, Login, NOW(), EntidadOperacionRazonSocial, EntidadOperacionNumeroEntidad,
          EntidadOperacionRFC, EntidadOperacionTelefono, EntidadOperacionContacto, EntidadOperacionEmail,
          EntidadOperacionIdPais, EntidadOperacionIdEstado, EntidadOperacionIdCiudad, EntidadOperacionCurp,
          EntidadOperacionStreet, EntidadOperacionExtNumber, EntidadOperacionIntNumber,
          EntidadOperacionNeighborhood, EntidadOperacionEstado, EntidadOperacionCiudad,
          EntidadOperacionCodigoPostal, UbicacionMercanciaNumeroUbicacion, UbicacionMercanciaTipoUbicacion,
          UbicacionMercanciaDescripcion, UbicacionMercanciaDireccion, UbicacionMercanciaCP,
          UbicacionMercanciaIdPais, UbicacionMercanciaIdEstado, UbicacionMercanciaIdCiudad,
          UbicacionMercanciaEstado, UbicacionMercanciaCiudad, UbicacionPedimentoNumeroUbicacion,
          UbicacionPedimentoTipoUbicacion, UbicacionPedimentoDescripcion, UbicacionPedimentoDireccion,
          UbicacionPedimentoCP, UbicacionPedimentoIdPais, UbicacionPedimentoIdEstado,
          UbicacionPedimentoIdCiudad, UbicacionPedimentoEstado, UbicacionPedimentoCiudad,
          EntidadDespachoRazonSocial, EntidadDespachoNumeroEntidad, EntidadDespachoRFC,
          EntidadDespachoDireccion, EntidadDespachoTelefono, EntidadDespachoContacto, EntidadDespachoEmail,
          EntidadDespachoIdPais, EntidadDespachoIdEstado, EntidadDespachoIdCiudad, EntidadDespachoEstado,
          EntidadDespachoCiudad, EntidadDespachoCodigoPostal, AgenteAduanalNombre, AgenteAduanalRFC,
          AgenteAduanalCurp, IdPedimentoSat);
    SELECT LAST_INSERT_ID();
  ELSE
    UPDATE GT_Prepedimento g SET g.IdClavePedimento = idClavePedimento, g.FechaPago = COALESCE(fechaPagoRectificacion, fechaPago),
        g.FechaOriginal = FechaOriginal, g.NumeroPedimento = numeroPedimento, g.IdAduanaDespacho = idAduanaDespacho,
        g.ClaveAduana = vClaveAduana, g.IdPatente = idPatente, g.Patente = vPatente,
        g.FechaPresentacion = COALESCE(fechaPresentacion, g.FechaPresentacion), g.FechaEntrada = fechaPresentacion,
        g.Referencia = referencia, g.IdEntidadDespacho = idEntidadDespacho, g.IdRegimen = idRegimen,
        g.Activo = COALESCE(activo, g.Activo), g.IdEntidadOperacion = idEntidadOperacion, g.IdUbicacion = idUbicacion,
        g.IdUbicacionPedimento = IdUbicacionPedimento, g.TipoCambio = tipoCambio, g.MultiUbicacion = COALESCE(multiLocation, 0),
        g.IdDestinoOrigen = idDestinoOrigen, g.IdTransporteEntrada = idTransporteEntrada, g.IdTransporteArribo = idTransporteArribo,
        g.IdTransporteSalida = idTransporteSalida, g.IdAduanaES = idAduana, g.PesoBruto = pesoBruto, g.Bultos = bulks,
        g.ElectronicPayment = COALESCE(ElectronicPayment, 0), g.ValorDolares = valorUSD, g.ValorComercial = valorComercial,
        g.ValorAduana = valorAduana, g.IncrementablesM3 = incrementables, g.ValorSeguros = ValorSeguros, g.Seguros = seguros,
        g.Fletes = fletes, g.Embalajes = embalajes, g.OtrosIncrementables = otrosIncrementables,
        g.FechaVencimiento = fechaVencimiento, g.FechaExtraccion = DateExtraction, g.Observaciones = Observaciones,
        g.MarcasBultos = marcasBultos, g.PartnerPedimentoNumber = PartnerPedimentoNumber,
        g.IdRFCFacturacionXAduana = IdRFCFacturacionXAduana, g.IdRecintoFiscalizado = IdRecintoFiscalizado,
        g.EntidadOperacionRazonSocial = EntidadOperacionRazonSocial,
        g.EntidadOperacionNumeroEntidad = EntidadOperacionNumeroEntidad, g.EntidadOperacionRFC = EntidadOperacionRFC,
        g.EntidadOperacionTelefono = EntidadOperacionTelefono, g.EntidadOperacionContacto = EntidadOperacionContacto,
        g.EntidadOperacionEmail = EntidadOperacionEmail, g.EntidadOperacionIdPais = EntidadOperacionIdPais,
        g.EntidadOperacionIdEstado = EntidadOperacionIdEstado, g.EntidadOperacionIdCiudad = EntidadOperacionIdCiudad,
        g.EntidadOperacionCurp = EntidadOperacionCurp, g.EntidadOperacionStreet = EntidadOperacionStreet,
        g.EntidadOperacionExtNumber = EntidadOperacionExtNumber,
        g.EntidadOperacionIntNumber = EntidadOperacionIntNumber,
        g.EntidadOperacionNeighborhood = EntidadOperacionNeighborhood,
        g.EntidadOperacionEstado = EntidadOperacionEstado, g.EntidadOperacionCiudad = EntidadOperacionCiudad,
        g.EntidadOperacionCodigoPostal = EntidadOperacionCodigoPostal,
        g.UbicacionMercanciaNumeroUbicacion = UbicacionMercanciaNumeroUbicacion,
        g.UbicacionMercanciaTipoUbicacion = UbicacionMercanciaTipoUbicacion,
        g.UbicacionMercanciaDescripcion = UbicacionMercanciaDescripcion,
        g.UbicacionMercanciaDireccion = UbicacionMercanciaDireccion, g.UbicacionMercanciaCP = UbicacionMercanciaCP,
        g.UbicacionMercanciaIdPais = UbicacionMercanciaIdPais,
        g.UbicacionMercanciaIdEstado = UbicacionMercanciaIdEstado,
        g.UbicacionMercanciaIdCiudad = UbicacionMercanciaIdCiudad,
        g.UbicacionMercanciaEstado = UbicacionMercanciaEstado, g.UbicacionMercanciaCiudad = UbicacionMercanciaCiudad,
        g.UbicacionPedimentoNumeroUbicacion = UbicacionPedimentoNumeroUbicacion,
        g.UbicacionPedimentoTipoUbicacion = UbicacionPedimentoTipoUbicacion,
        g.UbicacionPedimentoDescripcion = UbicacionPedimentoDescripcion,
        g.UbicacionPedimentoDireccion = UbicacionPedimentoDireccion, g.UbicacionPedimentoCP = UbicacionPedimentoCP,
        g.UbicacionPedimentoIdPais = UbicacionPedimentoIdPais,
        g.UbicacionPedimentoIdEstado = UbicacionPedimentoIdEstado,
        g.UbicacionPedimentoIdCiudad = UbicacionPedimentoIdCiudad,
        g.UbicacionPedimentoEstado = UbicacionPedimentoEstado, g.UbicacionPedimentoCiudad = UbicacionPedimentoCiudad,
        g.EntidadDespachoRazonSocial = EntidadDespachoRazonSocial,
        g.EntidadDespachoNumeroEntidad = EntidadDespachoNumeroEntidad, g.EntidadDespachoRFC = EntidadDespachoRFC,
        g.EntidadDespachoDireccion = EntidadDespachoDireccion, g.EntidadDespachoTelefono = EntidadDespachoTelefono,
        g.EntidadDespachoContacto = EntidadDespachoContacto, g.EntidadDespachoEmail = EntidadDespachoEmail,
        g.EntidadDespachoIdPais = EntidadDespachoIdPais, g.EntidadDespachoIdEstado = EntidadDespachoIdEstado,
        g.EntidadDespachoIdCiudad = EntidadDespachoIdCiudad, g.EntidadDespachoEstado = EntidadDespachoEstado,
        g.EntidadDespachoCiudad = EntidadDespachoCiudad, g.EntidadDespachoCodigoPostal = EntidadDespachoCodigoPostal,
        g.AgenteAduanalNombre = AgenteAduanalNombre, g.AgenteAduanalRFC = AgenteAduanalRFC,
        g.AgenteAduanalCurp = AgenteAduanalCurp, g.IdPedimentoSat = IdPedimentoSat
      WHERE g.IdPrepedimento = idPrepedimento;
    SELECT idPrepedimento;
  END IF;
END //

-- clsPrepedimento.ST_InsertarIdentificadoresXPedimentoEncabezado (a new pedimento's header): a rectification takes the
-- header identifiers of the pedimento it rectifies; returns the pedimento's header identifiers
CREATE OR REPLACE PROCEDURE ST_InsertarIdentificadoresXPedimentoEncabezado(IN IdPrepedimento INT)
BEGIN
  INSERT INTO GT_IdentificadoresXPedimento (IdPrepedimento, IdPartida, Identificador, Complemento1, IdIdentificador,
      Complemento2, Complemento3, Origen)
    SELECT p.IdPrepedimento, NULL, o.Identificador, o.Complemento1, o.IdIdentificador, o.Complemento2, o.Complemento3, o.Origen
    FROM GT_Prepedimento p JOIN GT_IdentificadoresXPedimento o ON o.IdPrepedimento = p.IdPrepedimentoRectificado AND o.IdPartida IS NULL
    WHERE p.IdPrepedimento = IdPrepedimento
      AND NOT EXISTS (SELECT 1 FROM GT_IdentificadoresXPedimento x WHERE x.IdPrepedimento = p.IdPrepedimento AND x.IdPartida IS NULL);
  SELECT i.IdIdentificadoresXPedimento, i.Identificador, i.Complemento1, i.Complemento2, i.Complemento3
  FROM GT_IdentificadoresXPedimento i WHERE i.IdPrepedimento = IdPrepedimento AND i.IdPartida IS NULL;
END //

-- clsPrepedimento.ConsultarRegimenesXClavePedimento (Prepedimento, a pedimento key picked): the regimes (GT_CATALOGOS
-- domain 38, code in StringVar1) of the operation: imports' codes begin with I, exports' with E; those the key allows
-- (GT_CatalogosXClavePedimento) when it names any
CREATE OR REPLACE PROCEDURE GT_ConsultarRegimenesXClavePedimento(IN idClavePedimento INT, IN tipoOperacion VARCHAR(10), IN culture VARCHAR(10))
BEGIN
  SELECT c.IdCatalogo, c.StringVar1 AS Clave, IF(culture LIKE 'en%', COALESCE(c.Name, c.Nombre), c.Nombre) AS Nombre
  FROM GT_CATALOGOS c
  WHERE c.IdDominio = 38 AND c.Activo = 1 AND c.StringVar1 LIKE CONCAT(IF(TRIM(tipoOperacion) = '2', 'E', 'I'), '%')
    AND (idClavePedimento IS NULL OR NOT EXISTS (SELECT 1 FROM GT_CatalogosXClavePedimento k WHERE k.IdClave = idClavePedimento)
         OR c.IdCatalogo IN (SELECT k.IdCatalogo FROM GT_CatalogosXClavePedimento k WHERE k.IdClave = idClavePedimento))
  ORDER BY c.StringVar1;
END //
DELIMITER ;
-- The seeded customs broker (9103, who dispatches the module's pedimentos) is Mexican: the header of a pedimento keeps
-- its country
UPDATE GT_ENTIDADES SET IdPais = 193 WHERE IdEntidad = 9103 AND IdPais IS NULL;
-- and the state and city of the importer (the company, Monterrey) and of the broker (Nuevo Laredo) by their catalogue ids,
-- which the header's "Editar entidad" dialog picks in its state and city lists (its Aceptar reads the ones picked)
UPDATE GT_ENTIDADES SET IdEstado = 1921, IdCiudad = 1931 WHERE IdEntidad = 1 AND IdEstado IS NULL AND IFNULL(Estado, 'Nuevo León') = 'Nuevo León';
UPDATE GT_ENTIDADES SET IdEstado = 55100, Estado = 'Tamaulipas', IdCiudad = 55102, Ciudad = 'Nuevo Laredo'
  WHERE IdEntidad = 9103 AND IdEstado IS NULL;

-- The RFCs a customs broker bills a pedimento with (RFCFacturacionXAduanaDAL; Prepedimento's ddlRFCFacturacion): of the
-- broker (IdEntidad) or of one of its patents (IdEntidadesXPatente)
CREATE TABLE IF NOT EXISTS GT_RFCFacturacionXAduana (
  IdRFCFacturacionXAduana INT AUTO_INCREMENT PRIMARY KEY,
  IdEntidad INT NULL,
  IdEntidadesXPatente INT NULL,
  RFCFacturacion VARCHAR(20) NOT NULL,
  IdCompania INT NULL,
  Activo TINYINT(1) NOT NULL DEFAULT 1
);
INSERT IGNORE INTO GT_RFCFacturacionXAduana (IdRFCFacturacionXAduana, IdEntidad, IdEntidadesXPatente, RFCFacturacion, IdCompania) VALUES
  (10301, 9103, NULL, 'AAF010101AB1', 1),
  (10302, NULL, 9101, 'PEGJ700101AB1', 1);
-- Patent 3420 of the seeded customs broker, also the company's (Pag_ReporteRemesas' patents), clears at Nuevo Laredo
-- (240), where the seeded pedimentos are; patent 3901, whose pedimentos the company holds, is one of the company's
INSERT INTO GT_ADUANASXPATENTE (IdPatente, IdAduana)
  SELECT 9101, 240 FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM GT_ADUANASXPATENTE WHERE IdPatente = 9101 AND IdAduana = 240);
UPDATE GT_PATENTES SET IdCompany = 1 WHERE IdPatente = 3901 AND IdCompany IS NULL;
-- The pedimento numbers a patent's DML hands out (NumeroPedimentoDMLDAL): NumeroPedimentoUsado marks the number of a
-- stored pedimento as used
CREATE TABLE IF NOT EXISTS GT_NumeroPedimentoDML (
  IdNumeroPedimentoDML INT AUTO_INCREMENT PRIMARY KEY,
  IdPatente INT NOT NULL,
  IdAduana INT NULL,
  Numero VARCHAR(20) NOT NULL,
  Usado TINYINT(1) NOT NULL DEFAULT 0,
  IdPrepedimento INT NULL
);
-- The bonded warehouses (recintos fiscalizados) of a customs office a pedimento's goods are cleared in (RecintoFiscalizadoDAL;
-- Prepedimento's ddlRecintoFiscalizado, by the customs office picked)
CREATE TABLE IF NOT EXISTS GT_RecintoFiscalizado (
  IdRecintoFiscalizado INT AUTO_INCREMENT PRIMARY KEY,
  IdAduana INT NOT NULL,
  Clave VARCHAR(10) NOT NULL,
  Nombre VARCHAR(200) NULL,
  Activo TINYINT(1) NOT NULL DEFAULT 1
);
INSERT IGNORE INTO GT_RecintoFiscalizado (IdRecintoFiscalizado, IdAduana, Clave, Nombre) VALUES
  (10301, 240, '011', 'Recinto fiscalizado Puente II'),
  (10302, 240, '068', 'Recinto fiscalizado Terminal Ferroviaria');
-- Whether a pedimento stored on Prepedimento gets the CR identifier (its bonded warehouse) by itself
-- (SettingsDAL.SelectAgregarIdentificadorCR, PedimentoBLL.AgregarIdentificadorRecintoFiscalizado); off unless set
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS AgregarIdentificadorCR TINYINT(1) NOT NULL DEFAULT 0;
-- Whether a stored pedimento shows its payment requisition (SettingsDAL.SelectShowPaymentRequisition); off unless set
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS ShowPaymentRequisition TINYINT(1) NOT NULL DEFAULT 0;

DELIMITER //
-- clsPrepedimento.ConsultarPartidasXPrepedimentoResumen (Prepedimento, a stored pedimento): its partidas' summary; a
-- partida without a description takes its fraction's in the tariff of the pedimento's country of operation (idPaisOperacion)
CREATE OR REPLACE PROCEDURE ConsultarPartidasXPrepedimentoResumen(IN IdPedimento INT, IN idPaisOperacion INT, IN Culture VARCHAR(10))
BEGIN
  SELECT x.IdPartida, x.NumeroPartida AS Partida, x.Fraccion,
         COALESCE(NULLIF(x.Descripcion, ''), (SELECT MIN(fr.Descripcion) FROM GT_Fracciones fr WHERE fr.Fraccion = x.Fraccion
                  AND fr.IdPais = idPaisOperacion)) AS Descripcion, x.CantidadUMC, x.CantidadUMT, x.PrecioUnitario,
         x.ValorUSD, x.ValorComercial, x.ValorAduana, x.TipoTasa, x.Tasa
  FROM GT_PartidasXPedimentoSAAIM3 x WHERE x.IdPrepedimento = IdPedimento ORDER BY x.NumeroPartida;
END //
DELIMITER ;
-- The original pedimentos a pedimento discharges (its 512 records, PrepedimentoDescargoDAL; Prepedimento lists them)
CREATE TABLE IF NOT EXISTS GT_PrepedimentoDescargo (
  IdPrepedimentoDescargo INT AUTO_INCREMENT PRIMARY KEY,
  IdPrepedimento INT NOT NULL,
  NumeroPedimentoOriginal INT NOT NULL,
  IdPatenteOriginal INT NULL,
  IdAduanaOriginal INT NULL,
  IdClaveOriginal INT NULL,
  IdFraccionOriginal INT NULL,
  IdUnidadMedidaOriginal INT NULL,
  CantidadDescargada DECIMAL(18,4) NULL,
  FechaOperacionOriginal DATETIME NULL,
  Activo TINYINT(1) NOT NULL DEFAULT 1
);
-- the original pedimento's year as typed (Pop_AddPrepedimentoDescargos' txtAnioPedimento; ST_CreatePedimentoDescargo)
ALTER TABLE GT_PrepedimentoDescargo ADD COLUMN IF NOT EXISTS AnioPedimentoOriginal VARCHAR(4) NULL;
-- The seeded pedimentos are the company's own imports/exports (their importer/exporter is the company, 1) and go through
-- the seeded customs broker's patent 3420 at Nuevo Laredo (240), as their numbers say
UPDATE GT_Prepedimento SET IdEntidadOperacion = 1 WHERE IdPrepedimento IN (901, 902, 9001, 9002, 9031, 9032) AND IdEntidadOperacion IS NULL;
UPDATE GT_Prepedimento SET IdPatente = 9101, Patente = '3420' WHERE IdPrepedimento IN (9001, 9002) AND IdPatente IS NULL;
UPDATE GT_Prepedimento SET IdAduanaDespacho = 240, ClaveAduana = '240' WHERE IdPrepedimento IN (9001, 9002) AND IdAduanaDespacho IS NULL;

-- Prepedimento's remesas grid: what a remittance keeps besides its number (comments, sent to the customs broker, bonded
-- warehouse, the invoice comment flag, vehicle, who changed it)
ALTER TABLE GT_Remesa
  ADD COLUMN IF NOT EXISTS Comments VARCHAR(1000) NULL,
  ADD COLUMN IF NOT EXISTS SentCustomBroker TINYINT(1) NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS DateSentCustomBroker DATETIME NULL,
  ADD COLUMN IF NOT EXISTS IdRecintoFiscalizado INT NULL,
  ADD COLUMN IF NOT EXISTS AgregarComentarioFactura TINYINT(1) NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS Vehicle VARCHAR(50) NULL,
  ADD COLUMN IF NOT EXISTS LoginModificacion VARCHAR(50) NULL,
  ADD COLUMN IF NOT EXISTS FechaModificacion DATETIME NULL;
ALTER TABLE GT_RemesaDetail
  ADD COLUMN IF NOT EXISTS IdUMC INT NULL;

DELIMITER //
-- clsPrepedimento.ST_GetRemesas: a pedimento's remittances as Prepedimento's remesas grid shows them
CREATE OR REPLACE PROCEDURE ST_GetRemesa(IN IdPrepedimento INT)
BEGIN
  SELECT r.IdRemesa, r.IdPrepedimento, r.Number, r.FechaRemesa AS DateCreation,
         (SELECT GROUP_CONCAT(c.Container SEPARATOR '/') FROM ST_Container c WHERE c.IdRemesa = r.IdRemesa AND c.Active = 1) AS Containers,
         r.IdentificadorTransporte, r.Bundles, r.PesoBruto, r.IdRecintoFiscalizado,
         (SELECT CONCAT(f.Clave, ' - ', COALESCE(f.Nombre, '')) FROM GT_RecintoFiscalizado f WHERE f.IdRecintoFiscalizado = r.IdRecintoFiscalizado) AS RecintoFiscalizado,
         IF(r.SentCustomBroker = 1, 'true', 'false') AS SentCustomBroker, r.EDocument, r.Comments, r.BrandsNumbersBulks,
         r.AgregarComentarioFactura = 1 AS AgregarComentarioFactura
  FROM GT_Remesa r WHERE r.IdPrepedimento = IdPrepedimento ORDER BY r.Number, r.IdRemesa;
END //
-- clsPrepedimento.ST_GetRemesasDetail: the invoices each remittance of a pedimento carries
CREATE OR REPLACE PROCEDURE ST_GetRemesaDetail(IN IdPrepedimento INT)
BEGIN
  SELECT x.IdRemesaDetail, x.IdRemesa, x.Number, x.NumeroFactura, x.eDocument, x.FechaFactura, x.Name, x.FactorMoneda,
         x.Vinculo, x.ComercialValue, x.CurrencyName
  FROM (
    SELECT MIN(d.IdRemesaDetail) AS IdRemesaDetail, r.IdRemesa, r.Number, f.NumeroFactura, f.EDocument AS eDocument, f.FechaFactura,
           e.RazonSocial AS Name, f.FactorMoneda, CAST(NULL AS CHAR(10)) AS Vinculo, SUM(d.Quantity * fd.PrecioUnitario) AS ComercialValue,
           m.Nombre AS CurrencyName
    FROM GT_RemesaDetail d JOIN GT_Remesa r ON r.IdRemesa = d.IdRemesa JOIN Factura f ON f.IdFactura = d.IdInvoice
    LEFT JOIN FacturaDetalle fd ON fd.IdDetalleFactura = d.IdInvoiceDetail
    LEFT JOIN GT_ENTIDADES e ON e.IdEntidad = IF(f.Compra = 1, f.IdProveedor, f.IdCliente)
    LEFT JOIN GT_CATALOGOS m ON m.IdCatalogo = f.IdMoneda
    WHERE r.IdPrepedimento = IdPrepedimento
    GROUP BY r.IdRemesa, r.Number, f.IdFactura, f.NumeroFactura, f.EDocument, f.FechaFactura, e.RazonSocial, f.FactorMoneda, m.Nombre
  ) x ORDER BY x.Number, x.NumeroFactura;
END //
-- clsPrepedimento.ST_GetClavesEquipment: the equipment types (the container types of ST_Container)
CREATE OR REPLACE PROCEDURE ST_GetClavesEquipment()
BEGIN
  SELECT DISTINCT c.IdCatalogo, c.Nombre FROM GT_CATALOGOS c JOIN ST_Container x ON x.IdContainerType = c.IdCatalogo ORDER BY c.Nombre;
END //
-- clsPrepedimento.ST_EliminaRemesa / ST_EliminaRemesaDetail: a remittance (with its invoice lines) or one line taken out
CREATE OR REPLACE PROCEDURE ST_EliminaRemesa(IN IdRemesa INT)
BEGIN
  DELETE FROM GT_RemesaDetail WHERE GT_RemesaDetail.IdRemesa = IdRemesa;
  DELETE FROM GT_Remesa WHERE GT_Remesa.IdRemesa = IdRemesa;
END //
CREATE OR REPLACE PROCEDURE ST_EliminaRemesaDetail(IN IdRemesaDetail INT)
BEGIN
  DELETE FROM GT_RemesaDetail WHERE GT_RemesaDetail.IdRemesaDetail = IdRemesaDetail;
END //
DELIMITER ;

-- Prepedimento's remesas and partidas dialogs: which partial shipments a remittance (or a partida) is split into
CREATE TABLE IF NOT EXISTS GT_PartialShipmentSubdivision (
  IdPartialShipmentSubdivision INT AUTO_INCREMENT PRIMARY KEY,
  IdPartialShipment INT NOT NULL,
  IdRemesa INT NULL,
  IdDetallePrepedimento INT NULL,
  Origen CHAR(1) NOT NULL DEFAULT 'R',
  FechaCreacion DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- Pop_AddInvoicesToRemesas' searches: purchase invoices no remittance carries yet, one found by its number, one by the
-- traffic that carries it (TR-10321) and one for a partial shipment to carry (ST_PartialShipment is module 13's, loaded later)
INSERT IGNORE INTO Factura (IdFactura, NumeroFactura, IdCompania, IdMoneda, Estatus, FechaFactura, Tipo, Compra, IdProveedor, IndicadorEstado,
  IdUbicacionProveedor, IdCliente, IdUbicacionCliente, EmisorIdPais, ReceptorIdPais) VALUES
  (10321, 'FAC-10321', 1, 1901, 1, '2026-03-16', 'F', 1, 9001, 'O', 9001, 1, 1, 193, 193),
  (10322, 'FAC-10322', 1, 1901, 1, '2026-03-17', 'F', 1, 9001, 'O', 9001, 1, 1, 193, 193),
  (10323, 'FAC-10323', 1, 1901, 1, '2026-03-18', 'F', 1, 9001, 'O', 9001, 1, 1, 193, 193);
INSERT IGNORE INTO FacturaDetalle (IdDetalleFactura, IdFactura, Item, IdParte, CantidadUMC, IdUMC, PrecioUnitario, Importe, Total, Descripcion, IdFraccion) VALUES
  (10321, 10321, 1, 901, 120, 10326, 2.5, 300, 300, 'Lámina de acero', 10301),
  (10322, 10321, 2, 902, 800, 10326, 0.1, 80, 80, 'Tornillo', 10302),
  (10323, 10322, 1, 901, 60, 10326, 2.5, 150, 150, 'Lámina de acero', 10301),
  (10324, 10323, 1, 902, 500, 10326, 0.1, 50, 50, 'Tornillo', 10302);
INSERT IGNORE INTO ST_ShipmentTrafico (IdShipmentTrafico, TrackingNumber, IdCompany, IdShipmentOf, Inbound, OperationType, Status, CreatedDate) VALUES
  (10321, 'TR-10321', 1, 1, 'I', 'I', 1, '2026-03-17');
INSERT IGNORE INTO ST_InvoiceXShipmentTrafico (IdInvoiceXShipmentTrafico, IdShipmentTrafico, IdInvoice) VALUES (10321, 10321, 10322);

-- The number of the last remittance a pedimento was given (GT_UpdateRemesaNumber keeps it, SelectRemesaNumber reads it:
-- Prepedimento numbers the next one from it when the company numbers its remittances itself)
ALTER TABLE GT_Prepedimento ADD COLUMN IF NOT EXISTS NumeroRemesa INT NOT NULL DEFAULT 0;
-- Whether a consolidated pedimento's remittances were closed (Prepedimento's Close remesa: UpdatePedimentoToConsolidatedClose)
ALTER TABLE GT_Prepedimento ADD COLUMN IF NOT EXISTS ConsolidatedClose TINYINT(1) NOT NULL DEFAULT 0;
-- How the pedimento was made ('U': typed by the user, whose items' IVA and DTA Prepedimento computes again when it removes
-- items: PedimentoDAL.GetModoCreacionPedimento)
ALTER TABLE GT_Prepedimento ADD COLUMN IF NOT EXISTS ModoCreacion CHAR(1) NULL;

DELIMITER //
-- clsPrepedimento.GT_UpdateRemesaNumber (Prepedimento, a remittance stored from the remesas grid's new row): the
-- pedimento keeps the number of the remittance last given to it
CREATE OR REPLACE PROCEDURE GT_UpdateRemesaNumber(IN idPrepedimento INT, IN number INT)
BEGIN
  UPDATE GT_Prepedimento SET NumeroRemesa = number WHERE GT_Prepedimento.IdPrepedimento = idPrepedimento;
END //
-- clsPrepedimento.OpenRemesas (Prepedimento's Open remesas, after its confirm): a consolidated pedimento's remittances,
-- closed by Close remesa (UpdatePedimentoToConsolidatedClose), open again
CREATE OR REPLACE PROCEDURE remesaOpen(IN IdPrepedimento INT)
BEGIN
  UPDATE GT_Prepedimento p SET p.ConsolidatedClose = 0 WHERE p.IdPrepedimento = IdPrepedimento;
END //
-- FacturaDetalleBLL.SelectCantidadDisponibleUMCFacturaDetalleToRemesa (Pop_AddInvoicesToRemesas): how much of an invoice
-- line no remittance carries yet, in the unit the factor converts the line's unit to
CREATE OR REPLACE FUNCTION SelectCantidadDisponibleUMCFacturaDetalleToRemesa(IDFACTURA INT, IDDETALLEFACTURA INT, Factor DECIMAL(18,6))
RETURNS DECIMAL(18,4) READS SQL DATA
BEGIN
  RETURN IFNULL((SELECT (fd.CantidadUMC - IFNULL((SELECT SUM(d.Quantity) FROM GT_RemesaDetail d WHERE d.IdInvoiceDetail = fd.IdDetalleFactura), 0)) * Factor
                 FROM FacturaDetalle fd WHERE fd.IdDetalleFactura = IDDETALLEFACTURA AND fd.IdFactura = IDFACTURA), 0);
END //
-- FacturaDetalleBLL.ExisteDetalleFacturaEnRemesaXPrepedimento: the remittance line of the pedimento that carries the
-- invoice line (0: none)
CREATE OR REPLACE FUNCTION ExisteDetalleFacturaEnRemesaXPrepedimento(IdPrepedimento INT, IdDetalleFactura INT)
RETURNS INT READS SQL DATA
BEGIN
  RETURN IFNULL((SELECT MIN(d.IdRemesaDetail) FROM GT_RemesaDetail d JOIN GT_Remesa r ON r.IdRemesa = d.IdRemesa
                 WHERE r.IdPrepedimento = IdPrepedimento AND d.IdInvoiceDetail = IdDetalleFactura), 0);
END //
DELIMITER ;

-- The unit of measure the pedimento's weights are in (Prepedimento reads it before an invoice's or traffic's lines are
-- shown): the Annex 22 kilogram (GT_CATALOGOS 10325). Module 25 adds the column too (both IF NOT EXISTS).
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS DefaultUnitMeasureKg INT NULL;
UPDATE Settings SET DefaultUnitMeasureKg = 10325 WHERE IdCompany = 1 AND DefaultUnitMeasureKg IS NULL;

DELIMITER //
-- clsPrepedimento.ConsultarDetalleTraficoParaPrepedimento and PedimentoBLL.ConsultarDetalleParaPrepedimentoXFactura
-- (Prepedimento, a traffic or an invoice typed or picked): 1) the goods' locations of the invoices found (one row each),
-- 2) their lines as grdDetalleTrafico shows them (traffic, invoice, fraction, part, quantities and units, country, rates,
-- the ids the partidas are made from), 3) the mistakes (FacturaInexistente: no such invoice of the company).
-- The invoices are the company's active ones by id or number, or those the traffic (ST_ShipmentTrafico) carries that no
-- pedimento holds yet (FacturaXPedimento, as ST_ConsultarTraficosSinPrepedimento lists the traffics), of the pedimento's
-- operation (tipoOperacion 1 purchase, 2 sale) and importer/exporter (idEntidadOperacion: the buyer of a purchase, the seller
-- of a sale, where the invoice names it), issued by the payment date (fechaPago yyyyMMdd), of the goods' location the
-- pedimento has (idUbicacion) unless it serves several (multiLocation), and whose CFDI foreign trade complement, where it
-- has one, names the pedimento's key (code). A line's fraction (and its UMT) is taken where it is of the pedimento's country
-- of operation (idPaisOperacion), else the part's fraction number
CREATE OR REPLACE PROCEDURE ST_ConsultarDetalleTraficoParaPrepedimento(IN idCompania INT, IN idEntidadOperacion INT,
  IN idTrafico INT, IN trafico VARCHAR(50), IN idFactura INT, IN factura VARCHAR(50), IN idUbicacion INT, IN login VARCHAR(50),
  IN tipoOperacion VARCHAR(10), IN fechaPago VARCHAR(20), IN culture VARCHAR(10), IN idPaisOperacion INT, IN code VARCHAR(10),
  IN multiLocation TINYINT)
BEGIN
  CREATE OR REPLACE TEMPORARY TABLE tmpDetTraf AS
    SELECT f.IdFactura, f.NumeroFactura, f.EDocument, f.Tipo, f.IdUbicacion, f.IdProveedor, f.FactorMoneda,
           (SELECT t.TrackingNumber FROM ST_InvoiceXShipmentTrafico x JOIN ST_ShipmentTrafico t ON t.IdShipmentTrafico = x.IdShipmentTrafico
            WHERE x.IdInvoice = f.IdFactura ORDER BY t.IdShipmentTrafico = idTrafico OR t.TrackingNumber = trafico DESC, t.TrackingNumber LIMIT 1) AS Trafico
    FROM Factura f
    WHERE f.IdCompania = idCompania AND f.Activo = 1
      AND (idFactura IS NULL OR idFactura <= 0 OR f.IdFactura = idFactura)
      AND (factura IS NULL OR factura = '' OR f.NumeroFactura = factura)
      AND (((idTrafico IS NULL OR idTrafico <= 0) AND (trafico IS NULL OR trafico = ''))
           OR EXISTS (SELECT 1 FROM ST_InvoiceXShipmentTrafico x JOIN ST_ShipmentTrafico t ON t.IdShipmentTrafico = x.IdShipmentTrafico
                      WHERE x.IdInvoice = f.IdFactura AND (t.IdShipmentTrafico = idTrafico OR t.TrackingNumber = trafico))
              AND NOT EXISTS (SELECT 1 FROM FacturaXPedimento fp WHERE fp.IdFactura = f.IdFactura AND fp.IdPrepedimento IS NOT NULL))
      AND ((idFactura IS NOT NULL AND idFactura > 0) OR (factura IS NOT NULL AND factura <> '')
           OR (idTrafico IS NOT NULL AND idTrafico > 0) OR (trafico IS NOT NULL AND trafico <> ''))
      AND (TRIM(tipoOperacion) NOT IN ('1', '2') OR tipoOperacion IS NULL OR f.Compra = (TRIM(tipoOperacion) = '1'))
      AND (idEntidadOperacion IS NULL OR idEntidadOperacion <= 0 OR IF(f.Compra = 1, f.IdCliente, f.IdProveedor) IS NULL
           OR IF(f.Compra = 1, f.IdCliente, f.IdProveedor) = idEntidadOperacion)
      AND (fechaPago IS NULL OR fechaPago = '' OR f.FechaFactura IS NULL OR DATE(f.FechaFactura) <= fechaPago)
      AND (idUbicacion IS NULL OR idUbicacion <= 0 OR multiLocation = 1 OR f.IdUbicacion IS NULL OR f.IdUbicacion = idUbicacion)
      AND (code IS NULL OR NOT EXISTS (SELECT 1 FROM ST_ComercioExterior ce WHERE ce.IdFactura = f.IdFactura
           AND ce.ClaveDePedimento IS NOT NULL AND ce.ClaveDePedimento <> '' AND ce.ClaveDePedimento <> code)
           OR NOT EXISTS (SELECT 1 FROM GT_ClavesPedimento k WHERE k.Clave = code));
  SELECT DISTINCT IFNULL(t.IdUbicacion, IF(idUbicacion > 0, idUbicacion, NULL)) AS IdUbicacion FROM tmpDetTraf t;
  SELECT IFNULL(t.Trafico, IFNULL(NULLIF(trafico, ''), t.NumeroFactura)) AS Trafico, d.Item, t.IdFactura, t.NumeroFactura,
         t.EDocument, t.Tipo AS TipoFactura, COALESCE(fr.Fraccion, p.Fraccion) AS Fraccion, d.IdDetalleFactura,
         p.NumeroParteCompania AS NumeroParte,
         CASE WHEN culture LIKE 'en%' THEN COALESCE(d.DescripcionEN, d.Descripcion, p.DescParteIngles, p.DescParte)
              ELSE COALESCE(d.Descripcion, p.DescParte) END AS Descripcion,
         d.CantidadUMC, d.IdUMC, IFNULL(fr.IdUMT, d.IdUMC) AS IdUMT,
         CASE WHEN fr.IdUMT IS NULL OR fr.IdUMT = d.IdUMC THEN d.CantidadUMC ELSE d.NetWeight END AS CantidadUMT,
         NULL AS CertificadoOrigen, p.IdPais AS IdPaisOrigen, d.IdDetalleFactura AS IdDetFactConsol,
         IFNULL(d.IdParte, 0) AS IdParte, IFNULL(d.IdParte, 0) AS IdParteProveedor, NULL AS IdDocumento,
         1 AS FactorUMCaUMP, t.FactorMoneda, NULL AS IdPaisVendedor, NULL AS IdTratado, NULL AS IdSector, NULL AS IdCertificadoOrigen,
         NULL AS NumeroPartida, d.PrecioUnitario, t.IdProveedor, d.ValorAgregadoUnitario,
         (SELECT MIN(c.IdCatalogo) FROM GT_CATALOGOS c WHERE c.IdDominio = 10303 AND c.Codigo = '1') AS IdMetodoValoracion
  FROM tmpDetTraf t JOIN FacturaDetalle d ON d.IdFactura = t.IdFactura
  LEFT JOIN Parte p ON p.IdParte = d.IdParte
  LEFT JOIN GT_Fracciones fr ON fr.IdFraccion = d.IdFraccion AND (idPaisOperacion IS NULL OR idPaisOperacion <= 0 OR fr.IdPais = idPaisOperacion)
  ORDER BY t.NumeroFactura, d.Item;
  SELECT 'FacturaInexistente' AS Mistake FROM DUAL
  WHERE NOT EXISTS (SELECT 1 FROM tmpDetTraf) AND ((idFactura IS NOT NULL AND idFactura > 0) OR (factura IS NOT NULL AND factura <> ''));
  DROP TEMPORARY TABLE tmpDetTraf;
END //
CREATE OR REPLACE PROCEDURE ST_ConsultarDetalleParaPrepedimentoXFactura(IN idCompania INT, IN idEntidadOperacion INT,
  IN idFactura INT, IN factura VARCHAR(50), IN idUbicacion INT, IN tipoOperacion VARCHAR(10), IN culture VARCHAR(10),
  IN idPaisOperacion INT, IN code VARCHAR(10), IN multiLocation TINYINT)
BEGIN
  CALL ST_ConsultarDetalleTraficoParaPrepedimento(idCompania, idEntidadOperacion, NULL, NULL, idFactura, factura, idUbicacion, NULL,
    tipoOperacion, NULL, culture, idPaisOperacion, code, multiLocation);
END //
-- clsPrepedimento.ConsultarDetalleParaPrepedimentoShipmentTrafico (Prepedimento's btnAddShipmentTrafico): the same, of
-- the invoices of the shipment traffic picked
CREATE OR REPLACE PROCEDURE ST_ConsultarDetalleParaPrepedimentoXTrafico(IN idCompania INT, IN idEntidadOperacion INT, IN idTrafico INT,
  IN trafico VARCHAR(50), IN idFactura INT, IN factura VARCHAR(50), IN idUbicacion INT, IN login VARCHAR(50), IN tipoOperacion VARCHAR(10),
  IN fechaPago VARCHAR(20), IN culture VARCHAR(10), IN idPaisOperacion INT, IN Code VARCHAR(10), IN multiLocation TINYINT, IN IdShipmentTrafico INT)
BEGIN
  CALL ST_ConsultarDetalleTraficoParaPrepedimento(idCompania, idEntidadOperacion, IFNULL(IdShipmentTrafico, idTrafico), trafico, idFactura,
    factura, idUbicacion, login, tipoOperacion, fechaPago, culture, idPaisOperacion, Code, multiLocation);
END //
-- PedimentoBLL.ConsultarDetalleParaPrepedimentoXFacturaRemesa (Prepedimento of a consolidated pedimento with remittances):
-- the same result sets as ST_ConsultarDetalleTraficoParaPrepedimento, of the invoices the pedimento carries (FacturaXPedimento)
CREATE OR REPLACE PROCEDURE ST_ConsultarDetalleParaPrepedimentoXFacturaRemesa(IN idCompania INT, IN idPrepedimento INT,
  IN idUbicacion INT, IN culture VARCHAR(10))
BEGIN
  CREATE OR REPLACE TEMPORARY TABLE tmpDetTraf AS
    SELECT f.IdFactura, f.NumeroFactura, f.EDocument, f.Tipo, f.IdUbicacion, f.IdProveedor, f.FactorMoneda,
           (SELECT MIN(t.TrackingNumber) FROM ST_InvoiceXShipmentTrafico x JOIN ST_ShipmentTrafico t ON t.IdShipmentTrafico = x.IdShipmentTrafico
            WHERE x.IdInvoice = f.IdFactura) AS Trafico
    FROM Factura f WHERE f.IdCompania = idCompania AND f.Activo = 1 AND f.IdFactura IN (SELECT x.IdFactura FROM FacturaXPedimento x WHERE x.IdPrepedimento = idPrepedimento);
  SELECT DISTINCT IFNULL(t.IdUbicacion, IF(idUbicacion > 0, idUbicacion, NULL)) AS IdUbicacion FROM tmpDetTraf t;
  SELECT IFNULL(t.Trafico, t.NumeroFactura) AS Trafico, d.Item, t.IdFactura, t.NumeroFactura,
         t.EDocument, t.Tipo AS TipoFactura, COALESCE(fr.Fraccion, p.Fraccion) AS Fraccion, d.IdDetalleFactura,
         p.NumeroParteCompania AS NumeroParte,
         CASE WHEN culture LIKE 'en%' THEN COALESCE(d.DescripcionEN, d.Descripcion, p.DescParteIngles, p.DescParte)
              ELSE COALESCE(d.Descripcion, p.DescParte) END AS Descripcion,
         d.CantidadUMC AS CantidadUMC, d.IdUMC, IFNULL(fr.IdUMT, d.IdUMC) AS IdUMT,
         CASE WHEN fr.IdUMT IS NULL OR fr.IdUMT = d.IdUMC THEN d.CantidadUMC ELSE d.NetWeight END AS CantidadUMT,
         NULL AS CertificadoOrigen, p.IdPais AS IdPaisOrigen, d.IdDetalleFactura AS IdDetFactConsol,
         IFNULL(d.IdParte, 0) AS IdParte, IFNULL(d.IdParte, 0) AS IdParteProveedor, NULL AS IdDocumento,
         1 AS FactorUMCaUMP, t.FactorMoneda, NULL AS IdPaisVendedor, NULL AS IdTratado, NULL AS IdSector, NULL AS IdCertificadoOrigen,
         NULL AS NumeroPartida, d.PrecioUnitario, t.IdProveedor, d.ValorAgregadoUnitario,
         (SELECT MIN(c.IdCatalogo) FROM GT_CATALOGOS c WHERE c.IdDominio = 10303 AND c.Codigo = '1') AS IdMetodoValoracion
  FROM tmpDetTraf t JOIN FacturaDetalle d ON d.IdFactura = t.IdFactura
  LEFT JOIN Parte p ON p.IdParte = d.IdParte LEFT JOIN GT_Fracciones fr ON fr.IdFraccion = d.IdFraccion
  ORDER BY t.NumeroFactura, d.Item;
  SELECT 'FacturaInexistente' AS Mistake FROM DUAL WHERE 1 = 0;
  DROP TEMPORARY TABLE tmpDetTraf;
END //
-- PedimentoBLL.ConsultarDetalleParaPrepedimentoXEmbarque (Prepedimento, a shipment picked): the same, of the shipment's
-- items (their invoice line and the quantity shipped), with the shipment and item each comes from
CREATE OR REPLACE PROCEDURE ST_ConsultarDetalleParaPrepedimentoXEmbarque(IN idCompania INT, IN idPartialShipment INT,
  IN idUbicacion INT, IN culture VARCHAR(10))
BEGIN
  CREATE OR REPLACE TEMPORARY TABLE tmpDetTraf AS
    SELECT f.IdFactura, f.NumeroFactura, f.EDocument, f.Tipo, f.IdUbicacion, f.IdProveedor, f.FactorMoneda,
           (SELECT MIN(t.TrackingNumber) FROM ST_InvoiceXShipmentTrafico x JOIN ST_ShipmentTrafico t ON t.IdShipmentTrafico = x.IdShipmentTrafico
            WHERE x.IdInvoice = f.IdFactura) AS Trafico
    FROM Factura f WHERE f.IdCompania = idCompania AND f.Activo = 1 AND f.IdFactura IN (SELECT fd.IdFactura FROM ST_PartialShipmentDetail s JOIN FacturaDetalle fd ON fd.IdDetalleFactura = s.IdDetalleFactura
                                          WHERE s.IdPartialShipment = idPartialShipment AND s.Active = 1);
  SELECT DISTINCT IFNULL(t.IdUbicacion, IF(idUbicacion > 0, idUbicacion, NULL)) AS IdUbicacion FROM tmpDetTraf t;
  SELECT IFNULL(t.Trafico, t.NumeroFactura) AS Trafico, d.Item, t.IdFactura, t.NumeroFactura,
         t.EDocument, t.Tipo AS TipoFactura, COALESCE(fr.Fraccion, p.Fraccion) AS Fraccion, d.IdDetalleFactura,
         p.NumeroParteCompania AS NumeroParte,
         CASE WHEN culture LIKE 'en%' THEN COALESCE(d.DescripcionEN, d.Descripcion, p.DescParteIngles, p.DescParte)
              ELSE COALESCE(d.Descripcion, p.DescParte) END AS Descripcion,
         s.CantidadUMC AS CantidadUMC, d.IdUMC, IFNULL(fr.IdUMT, d.IdUMC) AS IdUMT,
         CASE WHEN fr.IdUMT IS NULL OR fr.IdUMT = d.IdUMC THEN s.CantidadUMC ELSE d.NetWeight END AS CantidadUMT,
         NULL AS CertificadoOrigen, p.IdPais AS IdPaisOrigen, d.IdDetalleFactura AS IdDetFactConsol,
         IFNULL(d.IdParte, 0) AS IdParte, IFNULL(d.IdParte, 0) AS IdParteProveedor, NULL AS IdDocumento,
         1 AS FactorUMCaUMP, t.FactorMoneda, NULL AS IdPaisVendedor, NULL AS IdTratado, NULL AS IdSector, NULL AS IdCertificadoOrigen,
         NULL AS NumeroPartida, d.PrecioUnitario, t.IdProveedor, d.ValorAgregadoUnitario,
         (SELECT MIN(c.IdCatalogo) FROM GT_CATALOGOS c WHERE c.IdDominio = 10303 AND c.Codigo = '1') AS IdMetodoValoracion,
         CAST(s.IdPartialShipment AS CHAR) AS IdPartialShipment, s.IdPartialShipmentDetail
  FROM tmpDetTraf t JOIN FacturaDetalle d ON d.IdFactura = t.IdFactura
  JOIN ST_PartialShipmentDetail s ON s.IdDetalleFactura = d.IdDetalleFactura AND s.IdPartialShipment = idPartialShipment AND s.Active = 1
  LEFT JOIN Parte p ON p.IdParte = d.IdParte LEFT JOIN GT_Fracciones fr ON fr.IdFraccion = d.IdFraccion
  ORDER BY t.NumeroFactura, d.Item;
  SELECT 'FacturaInexistente' AS Mistake FROM DUAL WHERE 1 = 0;
  DROP TEMPORARY TABLE tmpDetTraf;
END //
-- clsPedimentos.ObtenerTasaTratados / ObtenerTasaSector / ObtenerTasaIgiIge (Prepedimento's lines, the rates offered):
-- the treaty rate (TL) is the lowest current rate the tariff updates keep for the fraction (GT_FraccionesTratados,
-- 20-catalogues.sql) in the part's country, as GT_ConsultarTratadosXParte reads them; 0 when none (the page offers none);
-- the sector rate (PS) the lowest current PROSEC rate of the fraction (GT_Prosec) in a sector of the part's company
-- (GT_CATALOGOSXENTIDAD, domain 16, the sector's code or key its PROSEC number), none (NULL) when there is none; the
-- IGI/IGE the fraction's import (Arancel) or export (ArancelExportacion) duty by the operation (1 import, 2 export), 0
-- when it has none (the page writes it into the IGI box as it comes)
CREATE OR REPLACE PROCEDURE GT_ObtenerTasaTratados(IN IdParte INT, IN Fraccion VARCHAR(20))
BEGIN
  SELECT COALESCE(MIN(t.Tasa), 0) AS Tasa
  FROM GT_FraccionesTratados t LEFT JOIN Parte p ON p.IdParte = IdParte
  WHERE t.Fraccion = Fraccion AND t.Activo = 1 AND (t.IdPais IS NULL OR p.IdPais IS NULL OR t.IdPais = p.IdPais)
    AND (t.VigenciaFin IS NULL OR t.VigenciaFin >= CURDATE());
END //
CREATE OR REPLACE PROCEDURE GT_ObtenerTasaSector(IN IdParte INT, IN Fraccion VARCHAR(20))
BEGIN
  SELECT MIN(pr.Tasa) AS Tasa
  FROM Parte p JOIN GT_CATALOGOSXENTIDAD x ON x.IdEntidad = p.IdCompania AND x.IdDominio = 16
    JOIN GT_CATALOGOS c ON c.IdCatalogo = x.IdCatalogo
    JOIN GT_Prosec pr ON pr.Fraccion = Fraccion AND pr.Activo = 1 AND pr.Numero IN (c.Codigo, c.StringVar1)
  WHERE p.IdParte = IdParte AND (pr.FechaHasta IS NULL OR pr.FechaHasta >= CURDATE());
END //
CREATE OR REPLACE PROCEDURE GT_ObtenerTasaIgiIge(IN Fraccion VARCHAR(20), IN TipoOperacion VARCHAR(10))
BEGIN
  SELECT IFNULL(MAX(IF(TRIM(TipoOperacion) = '2', f.ArancelExportacion, f.Arancel)), 0) AS Tasa FROM GT_Fracciones f WHERE f.Fraccion = Fraccion AND f.Activo = 1;
END //
-- clsCatalogos.ConsultaCatalogoCodigoAduana (Prepedimento's lines, the country of origin): a domain's entries (1: the
-- countries) with their customs code and name
CREATE OR REPLACE PROCEDURE GT_ConsultaCatalogoCodigoAduana(IN idDominio INT, IN activo TINYINT)
BEGIN
  SELECT c.IdCatalogo, c.Codigo, c.Nombre, c.Name, c.StringVar1, CONCAT(IFNULL(c.StringVar1, c.Codigo), ' - ', c.Nombre) AS StringVar2
  FROM GT_CATALOGOS c WHERE c.IdDominio = idDominio AND (activo IS NULL OR c.Activo = activo) ORDER BY c.Nombre;
END //
DELIMITER ;

DELIMITER //
-- clsPartes.ConsultarIdFraccion (Prepedimento, the lines made partidas): the fraction typed, of the operation's country
-- first (the seeded Mexican fractions carry 193); "update rates" reads its import rate (TIGI, whole) and export rate
-- (TIGE, whole)
CREATE OR REPLACE PROCEDURE GT_ConsultarIdFraccion(IN Fraccion VARCHAR(20), IN IdPais INT)
BEGIN
  SELECT f.IdFraccion, f.Fraccion, f.Descripcion, f.IdUMT, f.Arancel, CAST(f.Arancel AS SIGNED) AS TIGI,
         CAST(f.ArancelExportacion AS SIGNED) AS TIGE FROM GT_Fracciones f
  WHERE f.Fraccion = Fraccion AND f.Activo = 1 ORDER BY (f.IdPais = IdPais) DESC, f.IdFraccion LIMIT 1;
END //
DELIMITER ;

DELIMITER //
-- clsPrepedimento.AplicarDetallePrepedimento2 (Prepedimento's btnAgregarDetalle, each invoice line checked): the line
-- becomes a pedimento line (GT_DetallePrepedimento) in the partida of the pedimento with its fraction, units, valuation
-- method, country of origin and rate (a new partida, numbered after the last, when none has them); the partida adds up
-- its lines' quantities and values (commercial value in pesos at the exchange rate) and the invoice is linked to the
-- pedimento (FacturaXPedimento). Returns the pedimento line's id. The caller names the invoice's quantity
-- "@CantidadUMCFactura " (a space at the end), which SqlHelper does not match to a parameter of that name: the
-- procedure's CantidadFactura stays NULL and the value is taken from cantidadUMC.
-- The partida given (idPartidaP) takes the line when it is one of the pedimento's (else the pedimento's partida numbered
-- seccion: TransferenciaSAAIM3 passes its 551's sequence for a traffic's line); the line keeps its invoice item,
-- reception line, section, UMP and factor, treaty, certificate line, supplier part and unit added value, the invoice's
-- unit (IdUMCFactura), its quantity in the UMP (CantidadInicialUMP) and its balance (SaldoActual: CurrentQuantity when
-- given, as the Annex 24 loads and Prepedimento's exports pass it; -1 or none: the quantity added), and an import's line
-- (tipoOperacion 1) the pedimento's expiry (the temporary imports' term the discharges and audits read). The invoice's
-- link keeps the pedimento's country of operation (idPaisOperacion: Prepedimento's ViewState IdPaisOperacion, the
-- importer/exporter's country; the loads' country), as the SAAI M3 505 keeps it (GT_ConsultarFacturasPedimentoSAAIM3 reads it).
CREATE OR REPLACE PROCEDURE GT_AplicarDetallePrepedimento_(IN idPrepedimento INT, IN idFactura INT, IN item INT,
  IN idDetalleFactura INT, IN idDetalleRecepcion INT, IN seccion INT, IN idParte INT, IN cantidadUMC DECIMAL(18,4),
  IN cantidadUMT DECIMAL(18,4), IN idUMC INT, IN idUMT INT, IN idUMP INT, IN precioUnitario DECIMAL(18,6),
  IN factorUMCaUMP FLOAT, IN factorMoneda FLOAT, IN idMetodoValoracion INT, IN idFraccionReal INT, IN identificador VARCHAR(5),
  IN tasa FLOAT, IN idPaisVendedorComprador INT, IN idPaisOrigenDestino INT, IN idTratado INT, IN idSector INT,
  IN idDetalleCertificadoOrigen INT, IN idParteProveedor INT, IN tipoCambio FLOAT, IN tipoOperacion VARCHAR(10),
  IN idPaisOperacion INT, IN valorAgregadoUnitario FLOAT, IN CantidadFactura DECIMAL(18,4), IN IdUMCFactura INT,
  IN CurrentQuantity DECIMAL(18,4), IN CantidadInicialUMP DECIMAL(18,4), IN EXECFROMDML TINYINT, IN EXECFROMPS TINYINT,
  IN idPartidaP INT)
BEGIN
  DECLARE vIdPartida INT;
  DECLARE vNumero INT;
  DECLARE vFraccion VARCHAR(20);
  DECLARE vTC DECIMAL(18,6) DEFAULT IF(IFNULL(tipoCambio, 0) > 0, tipoCambio, 1);
  DECLARE vPrecio DECIMAL(18,6);
  DECLARE vUSD DECIMAL(18,2);
  -- the page passes Int32.MinValue (or -1) for a list left on none
  DECLARE vUMC INT DEFAULT IF(idUMC > 0, idUMC, NULL);
  DECLARE vUMT INT DEFAULT IF(idUMT > 0, idUMT, NULL);
  DECLARE vMetodo INT DEFAULT IF(idMetodoValoracion > 0, idMetodoValoracion, NULL);
  DECLARE vPaisVC INT DEFAULT IF(idPaisVendedorComprador > 0, idPaisVendedorComprador, NULL);
  DECLARE vPaisOD INT DEFAULT IF(idPaisOrigenDestino > 0, idPaisOrigenDestino, NULL);
  DECLARE vSector INT DEFAULT IF(idSector > 0, idSector, NULL);
  SELECT f.Fraccion INTO vFraccion FROM GT_Fracciones f WHERE f.IdFraccion = idFraccionReal;
  SELECT IFNULL(NULLIF(precioUnitario, 0), d.PrecioUnitario) INTO vPrecio FROM FacturaDetalle d WHERE d.IdDetalleFactura = idDetalleFactura;
  SET vUSD = ROUND(IFNULL(vPrecio, 0) * IFNULL(NULLIF(CantidadFactura, 0), cantidadUMC) * IFNULL(NULLIF(factorMoneda, 0), 1), 2);
  SELECT MIN(x.IdPartida) INTO vIdPartida FROM GT_PartidasXPedimentoSAAIM3 x
  WHERE x.IdPrepedimento = idPrepedimento AND (x.IdPartida = idPartidaP OR x.NumeroPartida = seccion);
  IF vIdPartida IS NULL THEN
  SELECT MIN(x.IdPartida) INTO vIdPartida FROM GT_PartidasXPedimentoSAAIM3 x
  WHERE x.IdPrepedimento = idPrepedimento AND x.IdFraccion <=> idFraccionReal AND x.IdUMC <=> vUMC AND x.IdUMT <=> vUMT
    AND x.IdMetodoValoracion <=> vMetodo AND x.IdPaisOrigenDestino <=> vPaisOD
    AND x.TipoTasa <=> NULLIF(identificador, '') AND x.Tasa = IFNULL(tasa, 0) AND x.IdSector <=> vSector;
  END IF;
  IF vIdPartida IS NULL THEN
    SELECT IFNULL(MAX(x.NumeroPartida), 0) + 1 INTO vNumero FROM GT_PartidasXPedimentoSAAIM3 x WHERE x.IdPrepedimento = idPrepedimento;
    INSERT INTO GT_PartidasXPedimentoSAAIM3 (IdPrepedimento, NumeroPartida, IdFraccion, Fraccion, Descripcion, IdMetodoValoracion,
        IdPaisVendedorComprador, IdPaisOrigenDestino, IdUMC, IdUMT, Tasa, TipoTasa, IdSector)
      VALUES (idPrepedimento, vNumero, idFraccionReal, vFraccion,
        (SELECT LEFT(f.Descripcion, 250) FROM GT_Fracciones f WHERE f.IdFraccion = idFraccionReal), vMetodo,
        vPaisVC, vPaisOD, vUMC, vUMT, IFNULL(tasa, 0), NULLIF(identificador, ''), vSector);
    SET vIdPartida = LAST_INSERT_ID();
  ELSE
    SELECT x.NumeroPartida INTO vNumero FROM GT_PartidasXPedimentoSAAIM3 x WHERE x.IdPartida = vIdPartida;
  END IF;
  INSERT INTO GT_DetallePrepedimento (IdPrepedimento, NumeroPartida, IdPartida, IdDetalleFactura, NumeroFactura, FechaFactura,
      IdParte, Descripcion, Fraccion, Cantidad, CantidadUMT, SaldoActual, PrecioUnitario, ValorDolares, ValorComercial, ValorAduana,
      Item, IdReceptionDetail, Seccion, IdUMP, FactorUMCaUMP, IdTratado, IdDetalleCertificadoOrigen, IdParteProveedor, ValorAgregadoUnitario,
      IdUMCFactura, CantidadUMP, FechaVencimiento)
    SELECT idPrepedimento, vNumero, vIdPartida, d.IdDetalleFactura, f.NumeroFactura, f.FechaFactura, IFNULL(NULLIF(idParte, 0), d.IdParte),
           d.Descripcion, vFraccion, cantidadUMC, cantidadUMT, IF(CurrentQuantity >= 0, CurrentQuantity, cantidadUMC), vPrecio, vUSD,
           ROUND(vUSD * vTC, 2), ROUND(vUSD * vTC, 2),
           IF(item > 0, item, d.Item), IF(idDetalleRecepcion > 0, idDetalleRecepcion, NULL), IF(seccion > 0, seccion, NULL),
           IF(idUMP > 0, idUMP, NULL), factorUMCaUMP, IF(idTratado > 0, idTratado, NULL),
           IF(idDetalleCertificadoOrigen > 0, idDetalleCertificadoOrigen, NULL), IF(idParteProveedor > 0, idParteProveedor, NULL),
           valorAgregadoUnitario, IF(IdUMCFactura > 0, IdUMCFactura, NULL), IF(CantidadInicialUMP >= 0, CantidadInicialUMP, NULL),
           IF(TRIM(tipoOperacion) = '1', (SELECT p.FechaVencimiento FROM GT_Prepedimento p WHERE p.IdPrepedimento = idPrepedimento), NULL)
    FROM FacturaDetalle d JOIN Factura f ON f.IdFactura = d.IdFactura WHERE d.IdDetalleFactura = idDetalleFactura;
  SELECT LAST_INSERT_ID() INTO vNumero;
  UPDATE GT_PartidasXPedimentoSAAIM3 x
    JOIN (SELECT p.IdPartida, SUM(p.Cantidad) AS Cantidad, SUM(p.CantidadUMT) AS CantidadUMT, SUM(p.ValorDolares) AS USD,
                 SUM(p.ValorComercial) AS Comercial, SUM(p.ValorAduana) AS Aduana
          FROM GT_DetallePrepedimento p WHERE p.IdPartida = vIdPartida GROUP BY p.IdPartida) s ON s.IdPartida = x.IdPartida
    SET x.CantidadUMC = s.Cantidad, x.CantidadUMT = s.CantidadUMT, x.ValorUSD = s.USD, x.ValorComercial = s.Comercial,
        x.ValorAduana = s.Aduana, x.PrecioUnitario = IF(s.Cantidad > 0, s.Comercial / s.Cantidad, 0)
  WHERE x.IdPartida = vIdPartida;
  IF NOT EXISTS (SELECT 1 FROM FacturaXPedimento fx WHERE fx.IdFactura = idFactura AND fx.IdPrepedimento = idPrepedimento) THEN
    INSERT INTO FacturaXPedimento (IdFactura, IdPrepedimento, IdPaisOperacion) VALUES (idFactura, idPrepedimento, IF(idPaisOperacion > 0, idPaisOperacion, NULL));
  ELSE
    UPDATE FacturaXPedimento fx SET fx.IdPaisOperacion = IF(idPaisOperacion > 0, idPaisOperacion, NULL)
    WHERE fx.IdFactura = idFactura AND fx.IdPrepedimento = idPrepedimento AND fx.IdPaisOperacion IS NULL;
  END IF;
  SELECT vNumero AS IdDetallePrepedimento;
END //
DELIMITER ;

DELIMITER //
-- clsPrepedimento.UpdateCalcularPesoBrutoyBultos (Prepedimento, after its invoice lines are added): the pedimento's
-- gross weight and packages are those of the invoice lines it carries (kept as typed when the lines give none)
CREATE OR REPLACE PROCEDURE GT_UpdateCalcularPesoBrutoYBultos(IN idPrepedimento INT)
BEGIN
  UPDATE GT_Prepedimento p
    JOIN (SELECT d.IdPrepedimento, SUM(fd.TotalWeight) AS Peso, SUM(fd.Bulks) AS Bultos
          FROM GT_DetallePrepedimento d JOIN FacturaDetalle fd ON fd.IdDetalleFactura = d.IdDetalleFactura
          WHERE d.IdPrepedimento = idPrepedimento GROUP BY d.IdPrepedimento) s ON s.IdPrepedimento = p.IdPrepedimento
    SET p.PesoBruto = IF(s.Peso > 0, s.Peso, p.PesoBruto), p.Bultos = IF(s.Bultos > 0, s.Bultos, p.Bultos)
  WHERE p.IdPrepedimento = idPrepedimento;
END //
DELIMITER ;

-- The customs broker's system Prepedimento sends a pedimento to: SIS's web service for the full pedimento and its
-- remittances (the patent's rows, ST_PatenteSettings in module 20), none ('') for its status. Module 25 adds the columns
-- too (both IF NOT EXISTS).
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS CustomBrokerWebService TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS CustomBrokerWebServiceRemesa TEXT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS CustomBrokerWebServiceStatusPedimento TEXT NULL;
UPDATE Settings SET CustomBrokerWebService = IFNULL(CustomBrokerWebService, 'SISWebService'),
  CustomBrokerWebServiceRemesa = IFNULL(CustomBrokerWebServiceRemesa, 'SISWebServiceRemesa'),
  CustomBrokerWebServiceStatusPedimento = IFNULL(CustomBrokerWebServiceStatusPedimento, '') WHERE IdCompany = 1;

-- The taxes a fraction pays (FraccionesXImpuesto; PedimentoBLL.fraccionexcenta reads whether its imports are exempt of IVA
-- when the pedimento's contributions are calculated): none seeded, so every fraction pays IVA
CREATE TABLE IF NOT EXISTS GT_FraccionesXImpuesto (
  IdFraccion INT NOT NULL PRIMARY KEY,
  IVAImpo DECIMAL(9,4) NULL,
  IVAImpoFF DECIMAL(9,4) NULL,
  IGImpoFF DECIMAL(9,4) NULL,
  IVAExpo DECIMAL(9,4) NULL,
  IVAExpoFF DECIMAL(9,4) NULL,
  ObsImpuestosImpo VARCHAR(1000) NULL,
  ObsCuotasCompensatorias VARCHAR(1000) NULL,
  CuposImportacion VARCHAR(1000) NULL,
  CuposExportacion VARCHAR(1000) NULL,
  ObsImpo VARCHAR(1000) NULL,
  ObsExpo VARCHAR(1000) NULL
);

-- ReportePedimentosBRINOVO (ObtenerInformacionReportePedimentosBRINOVO): the company's pedimentos paid in the dates (NULL:
-- open), imports (DataSet1) and exports (DataSet2), an invoice item a row, with the pedimento's contributions (IVA, DTA,
-- IGI, IEPS, PRV) and their payment method; columns named after the report's parameters
DELIMITER //
CREATE OR REPLACE PROCEDURE ObtenerInformacionReportePedimentosBRINOVO(IN IdCompania INT, IN FechaPagoInicial DATETIME,
  IN FechaPagoFinal DATETIME)
BEGIN
  CREATE OR REPLACE TEMPORARY TABLE tmpBRINOVO AS
    SELECT p.TipoOperacion AS Op, p.NumeroPedimento, p.Patente, c.Clave AS ClavePedimento, o.NumeroPedimento AS PedimentoOriginal,
           p.Observaciones, p.ClaveAduana AS Aduana, p.FechaPago, p.ValorAduana, p.ValorComercial,
           (SELECT SUM(x.Importe) FROM GT_ContribucionesXPedimentoSAAIM3 x JOIN GT_Cuotas q ON q.IdCuota = x.IdCuota WHERE x.IdPrepedimento = p.IdPrepedimento AND q.Clave = 'IVA') AS IVA,
           (SELECT MIN(x.IdFormaPago) FROM GT_ContribucionesXPedimentoSAAIM3 x JOIN GT_Cuotas q ON q.IdCuota = x.IdCuota WHERE x.IdPrepedimento = p.IdPrepedimento AND q.Clave = 'IVA') AS FormaPagoIVA,
           (SELECT SUM(x.Importe) FROM GT_ContribucionesXPedimentoSAAIM3 x JOIN GT_Cuotas q ON q.IdCuota = x.IdCuota WHERE x.IdPrepedimento = p.IdPrepedimento AND q.Clave = 'DTA') AS DTA,
           (SELECT MIN(x.IdFormaPago) FROM GT_ContribucionesXPedimentoSAAIM3 x JOIN GT_Cuotas q ON q.IdCuota = x.IdCuota WHERE x.IdPrepedimento = p.IdPrepedimento AND q.Clave = 'DTA') AS FormaPagoDTA,
           (SELECT SUM(x.Importe) FROM GT_ContribucionesXPedimentoSAAIM3 x JOIN GT_Cuotas q ON q.IdCuota = x.IdCuota WHERE x.IdPrepedimento = p.IdPrepedimento AND q.Clave = 'IGI') AS IGI,
           (SELECT MIN(x.IdFormaPago) FROM GT_ContribucionesXPedimentoSAAIM3 x JOIN GT_Cuotas q ON q.IdCuota = x.IdCuota WHERE x.IdPrepedimento = p.IdPrepedimento AND q.Clave = 'IGI') AS FormaPagoIGI,
           (SELECT SUM(x.Importe) FROM GT_ContribucionesXPedimentoSAAIM3 x JOIN GT_Cuotas q ON q.IdCuota = x.IdCuota WHERE x.IdPrepedimento = p.IdPrepedimento AND q.Clave = 'IEPS') AS IEPS,
           (SELECT MIN(x.IdFormaPago) FROM GT_ContribucionesXPedimentoSAAIM3 x JOIN GT_Cuotas q ON q.IdCuota = x.IdCuota WHERE x.IdPrepedimento = p.IdPrepedimento AND q.Clave = 'IEPS') AS FormaPagoIEPS,
           (SELECT SUM(x.Importe) FROM GT_ContribucionesXPedimentoSAAIM3 x JOIN GT_Cuotas q ON q.IdCuota = x.IdCuota WHERE x.IdPrepedimento = p.IdPrepedimento AND q.Clave = 'PRV') AS Prevalid,
           (SELECT MIN(x.IdFormaPago) FROM GT_ContribucionesXPedimentoSAAIM3 x JOIN GT_Cuotas q ON q.IdCuota = x.IdCuota WHERE x.IdPrepedimento = p.IdPrepedimento AND q.Clave = 'PRV') AS FormaPagoPrevalid,
           f.EDocument AS COVE, d.NumeroFactura, d.FechaFactura, d.Descripcion AS DescripcionMercancia, e.RazonSocial AS ProveedorExportador,
           CONCAT_WS(', ', e.Dir1, e.Ciudad, e.Estado) AS Domicilio, e.RFC AS IDFiscal, d.Fraccion AS FraccionArancelaria,
           p.TipoCambio AS TipoCambioPedimento, p.Referencia AS ReferenciaAgenteAduanal, d.ValorDolares AS ImporteUSD,
           d.Cantidad AS NumeroUnidades, d.NumeroPartida AS Num
    FROM GT_Prepedimento p LEFT JOIN GT_ClavesPedimento c ON c.IdClave = p.IdClavePedimento
      LEFT JOIN GT_Prepedimento o ON o.IdPrepedimento = p.IdPrepedimentoRectificado
      LEFT JOIN GT_DetallePrepedimento d ON d.IdPrepedimento = p.IdPrepedimento
      LEFT JOIN Factura f ON f.NumeroFactura = d.NumeroFactura AND f.IdCompania = p.IdCompany
      LEFT JOIN GT_ENTIDADES e ON e.IdEntidad = IF(p.TipoOperacion = 1, f.IdProveedor, f.IdCliente)
    WHERE p.IdCompany = IdCompania AND p.Activo = 1
      AND (FechaPagoInicial IS NULL OR p.FechaPago >= FechaPagoInicial)
      AND (FechaPagoFinal IS NULL OR p.FechaPago < FechaPagoFinal + INTERVAL 1 DAY);
  SELECT * FROM tmpBRINOVO WHERE Op = 1 ORDER BY FechaPago, NumeroPedimento, Num;
  SELECT * FROM tmpBRINOVO WHERE Op = 2 ORDER BY FechaPago, NumeroPedimento, Num;
END //
-- ImpresionDocumentos AP (clsPrepedimento.ConsultarRptAuditoria, GT_ReporteAuditoriaPedimento): the pedimento's audit:
-- its head (Encabezado), items (Detalle: in English the part's English description, else the line's) and identifiers
-- (Identificadores)
CREATE OR REPLACE PROCEDURE GT_ReporteAuditoriaPedimento(IN idPrepedimento INT, IN culture VARCHAR(10))
BEGIN
  SELECT p.IdPrepedimento, p.NumeroPedimento, p.Patente, p.ClaveAduana AS Aduana, c.Clave, IF(p.TipoOperacion = 1, 'IMP', 'EXP') AS TipoOperacion,
         p.FechaPago, p.FechaPresentacion, p.TipoCambio, p.ValorDolares, p.ValorComercial, p.ValorAduana, p.PesoBruto, p.Bultos,
         e.RazonSocial AS Compania, e.RFC
  FROM GT_Prepedimento p LEFT JOIN GT_ClavesPedimento c ON c.IdClave = p.IdClavePedimento LEFT JOIN GT_ENTIDADES e ON e.IdEntidad = p.IdCompany
  WHERE p.IdPrepedimento = idPrepedimento;
  SELECT d.IdPrepedimento, d.NumeroPartida, d.NumeroFactura, d.FechaFactura, pa.NumeroParteCompania AS NumeroParte,
         CASE WHEN culture LIKE 'en%' THEN COALESCE(NULLIF(pa.DescParteIngles, ''), d.Descripcion) ELSE d.Descripcion END AS Descripcion,
         d.Fraccion, d.Cantidad, d.CantidadUMT, d.PrecioUnitario, d.ValorDolares, d.ValorComercial, d.ValorAduana
  FROM GT_DetallePrepedimento d LEFT JOIN Parte pa ON pa.IdParte = d.IdParte
  WHERE d.IdPrepedimento = idPrepedimento ORDER BY d.NumeroPartida;
  SELECT i.IdPrepedimento, i.IdPartida, i.Identificador, i.Complemento1, i.Complemento2, i.Complemento3
  FROM GT_IdentificadoresXPedimento i WHERE i.IdPrepedimento = idPrepedimento ORDER BY i.IdPartida, i.Identificador;
END //
-- Prepedimento's remittance print (clsPrepedimento.ST_ReporteRemesa, ReportRemesa): the remittance's seals one a row
-- (RemesaSeals, from its comma-separated Seals), then the remittance with its pedimento and invoice lines (RemesaDS)
CREATE OR REPLACE PROCEDURE ST_ReporteRemesa(IN IdRemesa INT)
BEGIN
  SELECT TRIM(s.Seal) AS Seal FROM (
    SELECT SUBSTRING_INDEX(SUBSTRING_INDEX(r.Seals, ',', n.n), ',', -1) AS Seal
    FROM GT_Remesa r JOIN (SELECT 1 AS n UNION ALL SELECT 2 UNION ALL SELECT 3 UNION ALL SELECT 4 UNION ALL SELECT 5 UNION ALL SELECT 6
                           UNION ALL SELECT 7 UNION ALL SELECT 8 UNION ALL SELECT 9 UNION ALL SELECT 10) n
      ON n.n <= 1 + LENGTH(r.Seals) - LENGTH(REPLACE(r.Seals, ',', ''))
    WHERE r.IdRemesa = IdRemesa AND r.Seals IS NOT NULL AND r.Seals <> '') s;
  SELECT r.IdRemesa, r.Number AS Remesa, r.FechaRemesa, r.IdentificadorTransporte, r.EDocument, r.PesoBruto, r.Bundles,
         r.BrandsNumbersBulks, r.Vehicle, r.Comments, p.NumeroPedimento, p.Patente, p.ClaveAduana AS Aduana, c.Clave,
         e.RazonSocial AS Compania, e.RFC, f.NumeroFactura, fd.Item, pa.NumeroParteCompania AS NumeroParte, fd.Descripcion, d.Quantity
  FROM GT_Remesa r JOIN GT_Prepedimento p ON p.IdPrepedimento = r.IdPrepedimento
    LEFT JOIN GT_ClavesPedimento c ON c.IdClave = p.IdClavePedimento LEFT JOIN GT_ENTIDADES e ON e.IdEntidad = p.IdCompany
    LEFT JOIN GT_RemesaDetail d ON d.IdRemesa = r.IdRemesa LEFT JOIN Factura f ON f.IdFactura = d.IdInvoice
    LEFT JOIN FacturaDetalle fd ON fd.IdDetalleFactura = d.IdInvoiceDetail LEFT JOIN Parte pa ON pa.IdParte = fd.IdParte
  WHERE r.IdRemesa = IdRemesa ORDER BY d.IdRemesaDetail;
END //
DELIMITER ;

-- A pedimento item kept out of the discharges (Prepedimento's block), and the values of its partida it carries
-- (Pop_PartidasXPedimento, IdentificadoresXPedimento: subdivision, link, valuation method, identifier, rate, sector)
ALTER TABLE GT_DetallePrepedimento ADD COLUMN IF NOT EXISTS BlockDischarge TINYINT(1) NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS Subdivision INT NULL, ADD COLUMN IF NOT EXISTS Vinculacion INT NULL, ADD COLUMN IF NOT EXISTS IdMetodoValoracion INT NULL,
  ADD COLUMN IF NOT EXISTS Identificador CHAR(1) NULL, ADD COLUMN IF NOT EXISTS Tasa DECIMAL(18,6) NULL, ADD COLUMN IF NOT EXISTS IdSector INT NULL;
-- the warehouse reception line a pedimento item came in by (Pag_AddPurchaseInvoice's reverse rebilling clears it)
ALTER TABLE GT_DetallePrepedimento ADD COLUMN IF NOT EXISTS IdReceptionDetail INT NULL;
-- what Prepedimento passes of each invoice line it adds (GT_AplicarDetallePrepedimento_) besides the partida's values: the
-- invoice's item, its section, the unit of the goods' quantity and its factor, the treaty, certificate of origin line
-- and supplier part it is charged to, its unit added value and the invoice's unit (schema.sql's IdUMCFactura)
ALTER TABLE GT_DetallePrepedimento ADD COLUMN IF NOT EXISTS IdUMCFactura INT NULL;
ALTER TABLE GT_DetallePrepedimento ADD COLUMN IF NOT EXISTS Item INT NULL, ADD COLUMN IF NOT EXISTS Seccion INT NULL,
  ADD COLUMN IF NOT EXISTS IdUMP INT NULL, ADD COLUMN IF NOT EXISTS FactorUMCaUMP DECIMAL(18,6) NULL, ADD COLUMN IF NOT EXISTS IdTratado INT NULL,
  ADD COLUMN IF NOT EXISTS IdDetalleCertificadoOrigen INT NULL, ADD COLUMN IF NOT EXISTS IdParteProveedor INT NULL,
  ADD COLUMN IF NOT EXISTS ValorAgregadoUnitario DECIMAL(18,6) NULL;
-- the header values were typed on Prepedimento's header edit (PedimentoDAL.UpdateHeaderValues; 0: the items' sum)
ALTER TABLE GT_Prepedimento ADD COLUMN IF NOT EXISTS ValoresManuales TINYINT(1) NOT NULL DEFAULT 0;

DELIMITER //
-- PedimentoDAL.AgruparPartidasXPedimento (Pop_GroupPedimentoItems' Continue): the pedimento's partidas of the same
-- fraction, units, valuation method, country of origin, rate and sector become the first of them (their items with it;
-- the others' rates, contributions and identifiers go), numbered again from 1 and totalled from the partidas grouped (a
-- partida typed in Pop_PartidasXPedimento, with no items, adds its own quantities and values)
CREATE OR REPLACE PROCEDURE ST_AgruparPartidasXPedimento(IN idPrepedimento INT)
BEGIN
  CREATE OR REPLACE TEMPORARY TABLE tmpGrupo AS
    SELECT x.IdPartida, (SELECT MIN(y.IdPartida) FROM GT_PartidasXPedimentoSAAIM3 y WHERE y.IdPrepedimento = x.IdPrepedimento
             AND y.IdFraccion <=> x.IdFraccion AND y.IdUMC <=> x.IdUMC AND y.IdUMT <=> x.IdUMT AND y.IdMetodoValoracion <=> x.IdMetodoValoracion
             AND y.IdPaisOrigenDestino <=> x.IdPaisOrigenDestino AND y.TipoTasa <=> x.TipoTasa AND y.Tasa <=> x.Tasa
             AND y.IdSector <=> x.IdSector) AS IdGrupo
    FROM GT_PartidasXPedimentoSAAIM3 x WHERE x.IdPrepedimento = idPrepedimento;
  CREATE OR REPLACE TEMPORARY TABLE tmpSuma AS
    SELECT g.IdGrupo, SUM(y.CantidadUMC) AS Cantidad, SUM(y.CantidadUMT) AS CantidadUMT, SUM(y.ValorUSD) AS USD,
           SUM(y.ValorComercial) AS Comercial, SUM(y.ValorAduana) AS Aduana, SUM(y.ValorAgregado) AS Agregado
    FROM tmpGrupo g JOIN GT_PartidasXPedimentoSAAIM3 y ON y.IdPartida = g.IdPartida GROUP BY g.IdGrupo;
  DELETE FROM tmpGrupo WHERE IdGrupo = IdPartida;
  UPDATE GT_DetallePrepedimento d JOIN tmpGrupo g ON g.IdPartida = d.IdPartida SET d.IdPartida = g.IdGrupo;
  DELETE c FROM GT_ContribucionesXPedimentoSAAIM3 c JOIN tmpGrupo g ON g.IdPartida = c.IdPartida;
  DELETE t FROM GT_TasasXPedimentoSAAIM3 t JOIN tmpGrupo g ON g.IdPartida = t.IdPartida;
  DELETE i FROM GT_IdentificadoresXPedimento i JOIN tmpGrupo g ON g.IdPartida = i.IdPartida;
  DELETE x FROM GT_PartidasXPedimentoSAAIM3 x JOIN tmpGrupo g ON g.IdPartida = x.IdPartida;
  DROP TEMPORARY TABLE tmpGrupo;
  SET @numero := 0;
  UPDATE GT_PartidasXPedimentoSAAIM3 x SET x.NumeroPartida = (@numero := @numero + 1)
  WHERE x.IdPrepedimento = idPrepedimento ORDER BY x.NumeroPartida, x.IdPartida;
  UPDATE GT_PartidasXPedimentoSAAIM3 x JOIN tmpSuma s ON s.IdGrupo = x.IdPartida
    SET x.CantidadUMC = s.Cantidad, x.CantidadUMT = s.CantidadUMT, x.ValorUSD = s.USD, x.ValorComercial = s.Comercial,
        x.ValorAduana = s.Aduana, x.ValorAgregado = s.Agregado, x.PrecioUnitario = IF(s.Cantidad > 0, s.Comercial / s.Cantidad, 0);
  DROP TEMPORARY TABLE tmpSuma;
  UPDATE GT_DetallePrepedimento d JOIN GT_PartidasXPedimentoSAAIM3 x ON x.IdPartida = d.IdPartida SET d.NumeroPartida = x.NumeroPartida
  WHERE d.IdPrepedimento = idPrepedimento;
  SELECT COUNT(*) FROM GT_PartidasXPedimentoSAAIM3 x WHERE x.IdPrepedimento = idPrepedimento;
END //
DELIMITER ;

DELIMITER //
-- PedimentoDAL.GenerarPartidasXPedimento (Prepedimento's Create partidas): the pedimento's partidas (with their rates,
-- contributions, identifiers and notes) are made again from its items, one for each fraction, subdivision, link,
-- valuation method, rate and sector, numbered in the items' order and totalled from them
CREATE OR REPLACE PROCEDURE ST_CrearPartidasXPedimento(IN idPrepedimento INT)
BEGIN
  DELETE FROM GT_ContribucionesXPedimentoSAAIM3 WHERE GT_ContribucionesXPedimentoSAAIM3.IdPrepedimento = idPrepedimento AND IdPartida IS NOT NULL;
  DELETE FROM GT_TasasXPedimentoSAAIM3 WHERE GT_TasasXPedimentoSAAIM3.IdPrepedimento = idPrepedimento AND IdPartida IS NOT NULL;
  DELETE FROM GT_IdentificadoresXPedimento WHERE GT_IdentificadoresXPedimento.IdPrepedimento = idPrepedimento AND IdPartida IS NOT NULL;
  DELETE FROM GT_ObservacionesXPedimento WHERE GT_ObservacionesXPedimento.IdPrepedimento = idPrepedimento AND IdPartida IS NOT NULL;
  DELETE FROM GT_PartidasXPedimentoSAAIM3 WHERE GT_PartidasXPedimentoSAAIM3.IdPrepedimento = idPrepedimento;
  UPDATE GT_DetallePrepedimento d
    JOIN (SELECT g.IdDetallePrepedimento, DENSE_RANK() OVER (ORDER BY g.Primero) AS Numero
          FROM (SELECT i.IdDetallePrepedimento, MIN(i.IdDetallePrepedimento) OVER (PARTITION BY i.Fraccion, i.Subdivision, i.Vinculacion,
                       i.IdMetodoValoracion, i.Tasa, i.IdSector) AS Primero
                FROM GT_DetallePrepedimento i WHERE i.IdPrepedimento = idPrepedimento) g) n ON n.IdDetallePrepedimento = d.IdDetallePrepedimento
    SET d.NumeroPartida = n.Numero;
  INSERT INTO GT_PartidasXPedimentoSAAIM3 (IdPrepedimento, NumeroPartida, IdFraccion, Fraccion, Descripcion, Subdivision, Vinculacion,
      IdMetodoValoracion, Tasa, IdSector, CantidadUMC, CantidadUMT, ValorUSD, ValorComercial, ValorAduana, PrecioUnitario)
    SELECT idPrepedimento, d.NumeroPartida, (SELECT MIN(f.IdFraccion) FROM GT_Fracciones f WHERE f.Fraccion = MIN(d.Fraccion)),
           MIN(d.Fraccion), MIN(d.Descripcion), MIN(d.Subdivision), MIN(d.Vinculacion), MIN(d.IdMetodoValoracion), COALESCE(MIN(d.Tasa), 0),
           MIN(d.IdSector), SUM(d.Cantidad), SUM(d.CantidadUMT), SUM(d.ValorDolares), COALESCE(SUM(d.ValorComercial), 0),
           COALESCE(SUM(d.ValorAduana), 0), IF(SUM(d.Cantidad) > 0, SUM(d.ValorComercial) / SUM(d.Cantidad), 0)
    FROM GT_DetallePrepedimento d WHERE d.IdPrepedimento = idPrepedimento GROUP BY d.NumeroPartida;
  UPDATE GT_DetallePrepedimento d JOIN GT_PartidasXPedimentoSAAIM3 x ON x.IdPrepedimento = d.IdPrepedimento AND x.NumeroPartida = d.NumeroPartida
    SET d.IdPartida = x.IdPartida
  WHERE d.IdPrepedimento = idPrepedimento;
  SELECT COUNT(*) FROM GT_PartidasXPedimentoSAAIM3 x WHERE x.IdPrepedimento = idPrepedimento;
END //

-- PedimentoDAL.LigarPartidasXPedimento (Prepedimento's Link invoices): each item of the pedimento not in a partida goes to
-- the partida of its fraction, and the partidas are totalled again; an item with none (error 1) or several (error 2, their
-- numbers) stays out and is listed with its part and invoice
CREATE OR REPLACE PROCEDURE ST_LigarPartidasXPedimento(IN idPrepedimento INT)
BEGIN
  CREATE OR REPLACE TEMPORARY TABLE tmpLiga AS
    SELECT d.IdDetallePrepedimento, COALESCE(pt.NumeroParteCompania, d.Descripcion) AS Item, d.NumeroFactura AS Factura,
           COUNT(x.IdPartida) AS Partidas, MIN(x.IdPartida) AS IdPartida,
           GROUP_CONCAT(x.NumeroPartida ORDER BY x.NumeroPartida SEPARATOR ',') AS Secciones
    FROM GT_DetallePrepedimento d LEFT JOIN Parte pt ON pt.IdParte = d.IdParte
      LEFT JOIN GT_PartidasXPedimentoSAAIM3 x ON x.IdPrepedimento = d.IdPrepedimento AND x.Fraccion = d.Fraccion
    WHERE d.IdPrepedimento = idPrepedimento AND d.IdPartida IS NULL
    GROUP BY d.IdDetallePrepedimento, pt.NumeroParteCompania, d.Descripcion, d.NumeroFactura;
  UPDATE GT_DetallePrepedimento d JOIN tmpLiga l ON l.IdDetallePrepedimento = d.IdDetallePrepedimento AND l.Partidas = 1
    JOIN GT_PartidasXPedimentoSAAIM3 x ON x.IdPartida = l.IdPartida
    SET d.IdPartida = x.IdPartida, d.NumeroPartida = x.NumeroPartida;
  UPDATE GT_PartidasXPedimentoSAAIM3 x
    JOIN (SELECT p.IdPartida, SUM(p.Cantidad) AS Cantidad, SUM(p.CantidadUMT) AS CantidadUMT, SUM(p.ValorDolares) AS USD,
                 SUM(p.ValorComercial) AS Comercial, SUM(p.ValorAduana) AS Aduana
          FROM GT_DetallePrepedimento p WHERE p.IdPrepedimento = idPrepedimento AND p.IdPartida IS NOT NULL GROUP BY p.IdPartida) s
      ON s.IdPartida = x.IdPartida
    SET x.CantidadUMC = s.Cantidad, x.CantidadUMT = s.CantidadUMT, x.ValorUSD = s.USD, x.ValorComercial = s.Comercial,
        x.ValorAduana = s.Aduana, x.PrecioUnitario = IF(s.Cantidad > 0, s.Comercial / s.Cantidad, 0);
  SELECT IF(l.Partidas = 0, 1, 2) AS ErrorCode, l.Item, l.Factura, l.Secciones FROM tmpLiga l WHERE l.Partidas <> 1
  ORDER BY l.IdDetallePrepedimento;
  DROP TEMPORARY TABLE tmpLiga;
END //
DELIMITER ;

-- Prepedimento's payment requisition file (PedimentoBLL.UpdateFilePaymentRequisition): the consecutive number of a patent's
-- files of the day (ConsecutiveNumberXPaymentRequisitionBLL), and the file made for each pedimento
CREATE TABLE IF NOT EXISTS ST_ConsecutiveNumberXPaymentRequisition (
  IdConsecutiveNumberXPaymentRequisition INT AUTO_INCREMENT PRIMARY KEY,
  PatentNumber INT NOT NULL,
  ConsecutiveNumber INT NOT NULL DEFAULT 1,
  JustinianoDay INT NOT NULL,
  ConsecutiveNumberStarting INT NULL,
  ConsecutiveNumberEnding INT NULL
);
CREATE TABLE IF NOT EXISTS GT_RelatedFilesPaymentRequisitionToPedimento (
  IdRelatedFilesPaymentRequisitionToPedimento INT AUTO_INCREMENT PRIMARY KEY,
  IdPrepedimento INT NOT NULL,
  FileNameGenerated VARCHAR(100) NOT NULL,
  SendDate DATETIME NOT NULL,
  Error TINYINT(1) NOT NULL DEFAULT 0
);
-- WSTransfer's Pedimentos document (PedimentoBLL.LoadXML) and GenericOutbound request (a pedimento's or its remittances'
-- XML asked for by number: WebServiceClassBLL.getXML): their types without XSD or XSLT, and the numeric codes of the
-- fees its contributions name (the SAT's fee codes: DTA 1, IVA 3, IGI 6)
INSERT IGNORE INTO ST_WebService (IdWebService, WebServiceName, Name, Url, Xsd, Xslt, DisplayName, Active) VALUES
  (301, 'WSTransfer', 'Pedimentos', NULL, '', '', 'Pedimentos', 1), (302, 'WSTransfer', 'GenericOutbound', NULL, '', '', 'GenericOutbound', 1);
UPDATE GT_Cuotas SET CodigoNumerico = CASE Clave WHEN 'DTA' THEN '1' WHEN 'IVA' THEN '3' ELSE '6' END
WHERE IdCuota IN (10301, 10302, 10303) AND CodigoNumerico IS NULL;
-- clsNotificaciones.ConsultarDestinatariosNotificacionPrepedimento (Prepedimento's, ObservacionesNoAutorizado's and
-- Pop_6sPKYK's notices; PedimentoBLL's GLOSA and layout loads): who a prepedimento's notification goes to: the user who
-- acted, when the company's notification settings name recipients for it (actores: their actors, comma separated)
DELIMITER //
CREATE OR REPLACE PROCEDURE GT_ConsultarDestinatariosNotificacionPrepedimento(IN id INT, IN actores VARCHAR(500),
  IN login VARCHAR(50), IN idCompany INT)
BEGIN
  SELECT u.Email, COALESCE(u.IdiomaNotificacion, 'es') AS IdiomaNotificacion
  FROM GT_USERS u
  WHERE (u.Login = login OR u.Login = (SELECT p.Autorizo FROM GT_Prepedimento p WHERE p.IdPrepedimento = id))
    AND u.Email IS NOT NULL AND REPLACE(COALESCE(actores, ''), ',', '') <> ''
    AND (idCompany IS NULL OR idCompany <= 0 OR EXISTS (SELECT 1 FROM GT_USUARIOSXENTIDADES ue WHERE ue.Login = u.Login AND ue.IdEntidad = idCompany));
END //
-- clsNotificaciones.ConsultarDatosNotificacionPrepedimento: the prepedimento's data merged into its notification
-- (Referencia for the subject) and the acting user's (URG_Email, the sender)
CREATE OR REPLACE PROCEDURE GT_ConsultarDatosNotificacionPrepedimento(IN id INT, IN login VARCHAR(50), IN culture VARCHAR(10))
BEGIN
  SELECT p.IdPrepedimento, p.Referencia, p.NumeroPedimento, p.FechaPago, u.Login AS URG_Login, u.UserName AS URG_Nombre,
         u.Email AS URG_Email
  FROM GT_Prepedimento p LEFT JOIN GT_USERS u ON u.Login = login
  WHERE p.IdPrepedimento = id;
END //
DELIMITER ;

DELIMITER //
-- clsPartes.ConsultarProsec (Prepedimento's "update rates", for each line with a sector chosen): the PROSEC rate of the
-- line's fraction in the sector (a GT_CATALOGOS entry of domain 16, whose code or key is the PROSEC sector number)
CREATE OR REPLACE PROCEDURE GT_ConsultarProsec(IN IdFraccion INT, IN IdSector INT)
BEGIN
  SELECT p.IdProsec, p.Fraccion, p.Numero, p.Tasa
  FROM GT_Fracciones f JOIN GT_Prosec p ON p.Fraccion = f.Fraccion AND p.Activo = 1
    JOIN GT_CATALOGOS c ON c.IdCatalogo = IdSector AND p.Numero IN (c.Codigo, c.StringVar1)
  WHERE f.IdFraccion = IdFraccion
  ORDER BY p.FechaOficial DESC;
END //
DELIMITER ;
-- who authorized or rejected a pedimento and when (GT_ActualizaEstatusPrepedimento; PedimentoBLL.GetStatusPedimento reads a
-- rejection from them)
ALTER TABLE GT_Prepedimento ADD COLUMN IF NOT EXISTS FechaAutorizacion DATETIME NULL, ADD COLUMN IF NOT EXISTS Autorizo VARCHAR(50) NULL;

DELIMITER //
-- clsPrepedimento.EliminarPrepedimento (Prepedimento's delete button, after PedimentoBLL's discharge and ITN checks): a
-- pedimento is deleted as the deleted-pedimentos report lists it (Activo 0, the day it was deleted) and gives its invoices
-- back (FacturaXPedimento). Refused, as its caller reads the error, when one of its remittances has gone through customs
-- (ClosedRemesa, 44443), when it is closed (paid: Estatus C; BLL334, 44444) or when a bank statement names its payment
-- (BLL336, 44445)
CREATE OR REPLACE PROCEDURE GT_EliminarPrepedimento(IN idPrepedimento INT)
BEGIN
  IF EXISTS (SELECT 1 FROM GT_Remesa r WHERE r.IdPrepedimento = idPrepedimento AND r.FechaModulacion IS NOT NULL) THEN
    SIGNAL SQLSTATE '45000' SET MYSQL_ERRNO = 44443, MESSAGE_TEXT = 'ClosedRemesa';
  END IF;
  IF EXISTS (SELECT 1 FROM GT_Prepedimento p WHERE p.IdPrepedimento = idPrepedimento AND p.Estatus = 'C') THEN
    SIGNAL SQLSTATE '45000' SET MYSQL_ERRNO = 44444, MESSAGE_TEXT = 'BLL334';
  END IF;
  IF EXISTS (SELECT 1 FROM ST_BankStatement s WHERE s.IdImportExportForm = idPrepedimento) THEN
    SIGNAL SQLSTATE '45000' SET MYSQL_ERRNO = 44445, MESSAGE_TEXT = 'BLL336';
  END IF;
  UPDATE GT_Prepedimento p SET p.Activo = 0, p.FechaEliminacion = NOW() WHERE p.IdPrepedimento = idPrepedimento;
  DELETE FROM FacturaXPedimento WHERE FacturaXPedimento.IdPrepedimento = idPrepedimento;
END //

-- clsPrepedimento.ConsultarIncrementablesXPrepedimentoXConcepto (Prepedimento, when the incrementables popup closes): one
-- row, the pedimento's incrementables in dollars (as their sums stand on its header) by concept and their total (none: no
-- total)
CREATE OR REPLACE PROCEDURE GT_ConsultarIncrementablesXPrepedimentoXConcepto(IN idPrepedimento INT)
BEGIN
  SELECT SUM(i.Importe * i.FactorMoneda) AS Total,
         COALESCE(SUM(IF(i.Incrementable = 'S', i.Importe * i.FactorMoneda, 0)), 0) AS Seguros,
         COALESCE(SUM(IF(i.Incrementable = 'F', i.Importe * i.FactorMoneda, 0)), 0) AS Fletes,
         COALESCE(SUM(IF(i.Incrementable = 'E', i.Importe * i.FactorMoneda, 0)), 0) AS Embalajes,
         COALESCE(SUM(IF(i.Incrementable NOT IN ('S', 'F', 'E'), i.Importe * i.FactorMoneda, 0)), 0) AS Otros
  FROM GT_IncrementablesXPrepedimento i WHERE i.IdPrepedimento = idPrepedimento;
END //

-- clsPrepedimento.ActualizarValorAduanaPartidas (after the incrementables change the lines' customs values): each partida's
-- customs value is its lines', and the pedimento's is theirs
CREATE OR REPLACE PROCEDURE GT_ActualizarValorAduanaPartidas(IN idPrepedimento INT)
BEGIN
  UPDATE GT_PartidasXPedimentoSAAIM3 x
    JOIN (SELECT d.IdPartida, SUM(d.ValorAduana) AS Aduana FROM GT_DetallePrepedimento d
          WHERE d.IdPrepedimento = idPrepedimento GROUP BY d.IdPartida) s ON s.IdPartida = x.IdPartida
    SET x.ValorAduana = s.Aduana
  WHERE x.IdPrepedimento = idPrepedimento;
  UPDATE GT_Prepedimento p SET
    p.ValorAduana = (SELECT COALESCE(SUM(d.ValorAduana), 0) FROM GT_DetallePrepedimento d WHERE d.IdPrepedimento = idPrepedimento)
  WHERE p.IdPrepedimento = idPrepedimento;
END //

-- clsCatalogos.ConsultarCatalogoXCodigo (Prepedimento's "Entrada / salida" and its transport boxes, Prepedimentico): the
-- catalogue entry of the domain (3: the transport types) that holds the code typed, of the code type given (A: customs,
-- as ST_Codigos keeps them), none when no entry holds it
CREATE OR REPLACE PROCEDURE ConsultarCatalogoXCodigo(IN Codigo VARCHAR(50), IN Tipo CHAR(1), IN IdDominio INT)
BEGIN
  SELECT c.IdCatalogo, c.IdDominio, x.Codigo, c.Nombre, c.Name FROM ST_Codigos x JOIN GT_CATALOGOS c ON c.IdCatalogo = x.IdCatalogo
  WHERE x.Codigo = Codigo AND x.Tipo = Tipo AND c.IdDominio = IdDominio AND x.Activo = 1
  ORDER BY c.IdCatalogo;
END //
DELIMITER ;

-- The document type PedimentoBLL.AttachFileToPedimento attaches the files Prepedimento generates under (the SAAI M3, desist,
-- delete signature and payment requisition files); the pedimento's files window (Pag_AttachFile?DocType=GALDARIO) lists them
INSERT IGNORE INTO ST_DocumentType (IdDocumentType, Code, Nombre, Name) VALUES
  (404, 'ShipmentDocument', 'Pedimento (archivos generados)', 'Import/export form (generated files)');
-- seed.sql's two import pedimentos' merchandise location (their invoices AN-1911 / AN-1912 deliver to MTY01)
UPDATE GT_Prepedimento SET IdUbicacion = 1 WHERE IdPrepedimento IN (901, 902) AND IdUbicacion IS NULL;
-- WSTransfer's ElectronicPaymentsResponse document (PedimentoBLL.LoadElectronicPaymentXML): its type without XSD or XSLT
INSERT IGNORE INTO ST_WebService (IdWebService, WebServiceName, Name, Url, Xsd, Xslt, DisplayName, Active) VALUES
  (303, 'WSTransfer', 'ElectronicPaymentsResponse', NULL, '', '', 'Pagos electrónicos', 1);
