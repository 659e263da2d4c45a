-- Module 08 (purchase orders and releases): the rights of its pages, the procedures clsOrdenesCompra calls for the
-- order search (ConsultaOrdenesCompra), the order with its lines (DetalleOrdenCompra) and the order form (OrdenesCompra), and a few seed rows.
-- The orders, order lines and releases themselves are in schema.sql / seed.sql (ST_OrdenCompra, ST_PartesXOrdenCompra,
-- ST_Release). Re-runnable.
-- The rights the module's pages check (ids from the pages' own IsInRole calls; 10801-10803 for the pages that check none)
-- and their grant to the seeded administrator's group
-- Other rights its pages check that show a button or allow a job: ConsultaOrdenesCompra 1228, 1256, 1558.
INSERT IGNORE INTO GT_OBJECTS (IdObject, IdObjectP, Type, Nombre, Name, Url) VALUES
  (741, NULL, 'R', 'Ventas-OrdenesVenta', 'Ventas-OrdenesVenta', NULL),
  (757, NULL, 'R', 'Compras-ConsultarParteOC-Nueva', 'Compras-ConsultarParteOC-Nueva', NULL),
  (774, NULL, 'P', 'Compras-OrdenesCompra', 'Compras-OrdenesCompra', '/Formas/ConsultaOrdenesCompra.aspx'),
  (777, NULL, 'R', 'Compras-ConsultaOC-AltaOC', 'Compras-ConsultaOC-AltaOC', NULL),
  (778, NULL, 'R', 'Compras-ConsultaOC-Consultar', 'Compras-ConsultaOC-Consultar', NULL),
  (1108, NULL, 'P', 'Release-P', 'Release-P', '/WEB/Forms/Pag_ReleaseMenu.aspx'),
  (1109, NULL, 'R', 'Release-P-Apply', 'Release-P-Apply', NULL),
  (1110, NULL, 'R', 'Release-P-Delete', 'Release-P-Delete', NULL),
  (1111, NULL, 'P', 'Release-P-Search', 'Release-P-Search', '/WEB/Forms/Pag_SearchRelease.aspx'),
  (1112, NULL, 'R', 'Release-P-EditEvent', 'Release-P-EditEvent', NULL),
  (1113, NULL, 'R', 'Release-P-EditEventConfirmation', 'Release-P-EditEventConfirmation', NULL),
  (1114, NULL, 'R', 'Release-P-New', 'Release-P-New', NULL),
  (1115, NULL, 'R', 'Release-S', 'Release-S', NULL),
  (1116, NULL, 'R', 'Release-S-Apply', 'Release-S-Apply', NULL),
  (1117, NULL, 'R', 'Release-S-Delete', 'Release-S-Delete', NULL),
  (1118, NULL, 'R', 'Release-S-Search', 'Release-S-Search', NULL),
  (1119, NULL, 'R', 'Release-S-EditEvent', 'Release-S-EditEvent', NULL),
  (1120, NULL, 'R', 'Release-S-EditEventConfirmation', 'Release-S-EditEventConfirmation', NULL),
  (1121, NULL, 'R', 'Release-S-New', 'Release-S-New', NULL),
  (1122, NULL, 'R', 'Release-P-Authorize', 'Release-P-Authorize', NULL),
  (1123, NULL, 'R', 'Release-S-Authorize', 'Release-S-Authorize', NULL),
  (1124, NULL, 'R', 'ReleaseConfiguration-P', 'ReleaseConfiguration-P', NULL),
  (1125, NULL, 'R', 'ReleaseConfiguration-P-Apply', 'ReleaseConfiguration-P-Apply', NULL),
  (1126, NULL, 'P', 'ReleaseConfiguration-P-Search', 'ReleaseConfiguration-P-Search', '/WEB/Forms/Pag_SearchReleaseConfiguration.aspx'),
  (1127, NULL, 'R', 'ReleaseConfiguration-S', 'ReleaseConfiguration-S', NULL),
  (1128, NULL, 'R', 'ReleaseConfiguration-S-Apply', 'ReleaseConfiguration-S-Apply', NULL),
  (1129, NULL, 'R', 'ReleaseConfiguration-S-Search', 'ReleaseConfiguration-S-Search', NULL),
  (1132, NULL, 'R', 'ReleaseConfiguration-R', 'ReleaseConfiguration-R', NULL),
  (1133, NULL, 'R', 'ReleaseConfiguration-R-Apply', 'ReleaseConfiguration-R-Apply', NULL),
  (1134, NULL, 'R', 'ReleaseConfiguration-R-Search', 'ReleaseConfiguration-R-Search', NULL),
  (1135, NULL, 'R', 'Release-R', 'Release-R', NULL),
  (1136, NULL, 'R', 'Release-R-Apply', 'Release-R-Apply', NULL),
  (1137, NULL, 'R', 'Release-R-Delete', 'Release-R-Delete', NULL),
  (1138, NULL, 'R', 'Release-R-Search', 'Release-R-Search', NULL),
  (1139, NULL, 'R', 'Release-R-EditEvent', 'Release-R-EditEvent', NULL),
  (1140, NULL, 'R', 'Release-R-EditEventConfirmation', 'Release-R-EditEventConfirmation', NULL),
  (1141, NULL, 'R', 'Release-R-New', 'Release-R-New', NULL),
  (1142, NULL, 'R', 'Release-R-Authorize', 'Release-R-Authorize', NULL),
  (1189, NULL, 'P', 'NextReleaseEvent-P', 'NextReleaseEvent-P', '/WEB/Forms/Pag_NextReleaseEvent.aspx'),
  (1190, NULL, 'R', 'NextReleaseEvent-P-Confirm', 'NextReleaseEvent-P-Confirm', NULL),
  (1191, NULL, 'R', 'NextReleaseEvent-P-Authorize', 'NextReleaseEvent-P-Authorize', NULL),
  (1192, NULL, 'R', 'NextReleaseEvent-S', 'NextReleaseEvent-S', NULL),
  (1193, NULL, 'R', 'NextReleaseEvent-S-Confirm', 'NextReleaseEvent-S-Confirm', NULL),
  (1194, NULL, 'R', 'NextReleaseEvent-S-Authorize', 'NextReleaseEvent-S-Authorize', NULL),
  (1195, NULL, 'R', 'NextReleaseEvent-R', 'NextReleaseEvent-R', NULL),
  (1196, NULL, 'R', 'NextReleaseEvent-R-Confirm', 'NextReleaseEvent-R-Confirm', NULL),
  (1197, NULL, 'R', 'NextReleaseEvent-R-Authorize', 'NextReleaseEvent-R-Authorize', NULL),
  (1253, NULL, 'R', 'Compras-Nuevo-AltaOC', 'Compras-Nuevo-AltaOC', NULL),
  (1254, NULL, 'R', 'Compras-Consultar-Consultar', 'Compras-Consultar-Consultar', NULL),
  (1273, NULL, 'R', 'Release-EditClosed', 'Release-EditClosed', NULL),
  (1557, NULL, 'P', 'OrderShipmentStatus', 'OrderShipmentStatus', '/WEB/Forms/Pag_OrderShipmentStatus.aspx'),
  (10801, NULL, 'P', 'ReleaseOrderEvents', 'ReleaseOrderEvents', '/WEB/Forms/Pag_AddReleaseOrderEvents.aspx'),
  (10802, NULL, 'P', 'PurchaseOrderByQuote', 'PurchaseOrderByQuote', '/WEB/Forms/Pag_PurchaseOrderByQuote.aspx'),
  (10803, NULL, 'P', 'ConsumptionOrderBatchCases', 'ConsumptionOrderBatchCases', '/WEB/Reports/ConsumptionOrderBatchCases.aspx'),
  (1228, NULL, 'R', 'Compras-ConsultaOC-Nuevo', 'Compras-ConsultaOC-Nuevo', NULL),
  (1256, NULL, 'R', 'Compras-ConsultaOC-NuevoOC', 'Compras-ConsultaOC-NuevoOC', NULL),
  (1558, NULL, 'R', 'Ventas-ConsultarOV-ElijeVendedor', 'Ventas-ConsultarOV-ElijeVendedor', NULL);
INSERT IGNORE INTO GT_OBJECTSXGROUPS (IdGroup, IdObject) VALUES
  (1, 741),
  (1, 757),
  (1, 774),
  (1, 777),
  (1, 778),
  (1, 1108),
  (1, 1109),
  (1, 1110),
  (1, 1111),
  (1, 1112),
  (1, 1113),
  (1, 1114),
  (1, 1115),
  (1, 1116),
  (1, 1117),
  (1, 1118),
  (1, 1119),
  (1, 1120),
  (1, 1121),
  (1, 1122),
  (1, 1123),
  (1, 1124),
  (1, 1125),
  (1, 1126),
  (1, 1127),
  (1, 1128),
  (1, 1129),
  (1, 1132),
  (1, 1133),
  (1, 1134),
  (1, 1135),
  (1, 1136),
  (1, 1137),
  (1, 1138),
  (1, 1139),
  (1, 1140),
  (1, 1141),
  (1, 1142),
  (1, 1189),
  (1, 1190),
  (1, 1191),
  (1, 1192),
  (1, 1193),
  (1, 1194),
  (1, 1195),
  (1, 1196),
  (1, 1197),
  (1, 1253),
  (1, 1254),
  (1, 1273),
  (1, 1557),
  (1, 10801),
  (1, 10802),
  (1, 10803),
  (1, 1228),
  (1, 1256),
  (1, 1558);

DELIMITER //

-- clsOrdenesCompra.ConsultaOrdenCompra: the orders of the company by number, supplier, dates (order, delivery), part
-- (supplier's or the company's), business unit, creation mode, location (the company's location, which OrdenesCompra
-- stores in IdUbicacion), requisition, petitioner, area, flex field and state, buyer (the order's Login), cost center,
-- ledger and subledger accounts, service (Tipo S or Service) or material, the transfer agent's destination (IdUbicacion) and balance (Saldo 1:
-- a line the invoices have not taken whole; 0: none)
-- (Compra 1: purchase orders, those with a supplier; 0: sales orders, with a customer). Columns as the grid binds them;
-- UrlFacturas is the page the row's invoices button opens (Facturas, the invoices' redirector, sends an order to the
-- purchase or sales invoice search, which lists the order's invoices).
CREATE OR REPLACE PROCEDURE ST_MotorBusquedaOrdenCompra(IN IdProveedor INT, IN IdComprador VARCHAR(50), IN TipoOrden VARCHAR(5),
  IN IdUnidadN INT, IN numeroOrden VARCHAR(50), IN FecOrdenIni VARCHAR(8), IN FecOrdenFin VARCHAR(8), IN FecEntregaIni VARCHAR(8),
  IN FecEntregaFin VARCHAR(8), IN Culture CHAR(5), IN NumParteProv VARCHAR(50), IN NumPartePlanta VARCHAR(50), IN IdCompania INT,
  IN Activo TINYINT, IN Compra INT, IN ModoCreacion VARCHAR(5), IN IdUbicacionCompania INT, IN Saldo TINYINT,
  IN ReleaseNumber VARCHAR(50), IN Service TINYINT, IN Requisition VARCHAR(50), IN IdCostCenter INT, IN IdLedgerAccount INT,
  IN IdSubLedgerAccount INT, IN IdPetitioner INT, IN Area VARCHAR(100), IN Solicitante VARCHAR(100), IN IdUbicacionDestino INT,
  IN FlexField VARCHAR(100))
BEGIN
  SELECT o.IdOrden, CONCAT('Facturas.aspx?IdOrdenCompra=', o.IdOrden, '&TipoFactura=', CASE WHEN o.IdProveedor IS NULL THEN 'V' ELSE 'C' END) AS UrlFacturas, o.NumeroOrden AS Numero,
         CASE WHEN o.Abierta = 1 THEN 'A' ELSE 'C' END AS Tipo, o.FechaOrden, COALESCE(b.UserName, '') AS Comprador, COALESCE(o.Login, '') AS NumComprador,
         e.RazonSocial AS Proveedor, e.NumeroEntidad AS NumProveedor, COALESCE(o.FechaEntrega, o.FechaOrden) AS FechaEntrega, ci.Name AS Clave
  FROM ST_OrdenCompra o
  LEFT JOIN GT_ENTIDADES e ON e.IdEntidad = COALESCE(o.IdProveedor, o.IdCliente)
  LEFT JOIN CatIncoterm ci ON ci.IdCatalog = o.IdIncoterm
  LEFT JOIN GT_USERS b ON b.Login = o.Login
  WHERE o.IdCompania = IdCompania
    AND (IdComprador IS NULL OR IdComprador = '' OR o.Login = IdComprador)
    AND (IdCostCenter IS NULL OR IdCostCenter <= 0 OR o.IdCostCenter = IdCostCenter)
    AND (IdLedgerAccount IS NULL OR IdLedgerAccount <= 0 OR o.IdLedgerAccount = IdLedgerAccount)
    AND (IdSubLedgerAccount IS NULL OR IdSubLedgerAccount <= 0 OR o.IdSubLedgerAccount = IdSubLedgerAccount)
    AND (Service IS NULL OR Service = (o.Tipo = 'S' OR COALESCE(o.Service, 0) = 1))
    AND (IdUbicacionDestino IS NULL OR IdUbicacionDestino <= 0 OR o.IdUbicacion = IdUbicacionDestino)
    AND (Saldo IS NULL OR Saldo = EXISTS (SELECT 1 FROM ST_PartesXOrdenCompra d WHERE d.IdOrden = o.IdOrden
          AND d.CantidadUMC > COALESCE((SELECT SUM(f.Cantidad) FROM ST_FacturaXOrdenCompra f WHERE f.IdPartesXOrdenCompra = d.IdPartesXOrdenCompra), 0)))
    AND (Compra IS NULL OR (Compra = 1 AND o.IdProveedor IS NOT NULL) OR (Compra = 0 AND o.IdCliente IS NOT NULL))
    AND (Activo IS NULL OR o.Activo = Activo)
    AND (IdProveedor IS NULL OR o.IdProveedor = IdProveedor OR o.IdCliente = IdProveedor)
    AND (numeroOrden IS NULL OR o.NumeroOrden LIKE CONCAT('%', numeroOrden, '%'))
    AND (TipoOrden IS NULL OR (TipoOrden = 'A' AND o.Abierta = 1) OR (TipoOrden = 'C' AND o.Abierta = 0))
    AND (FecOrdenIni IS NULL OR o.FechaOrden >= STR_TO_DATE(FecOrdenIni, '%Y%m%d'))
    AND (FecOrdenFin IS NULL OR o.FechaOrden < STR_TO_DATE(FecOrdenFin, '%Y%m%d') + INTERVAL 1 DAY)
    AND (FecEntregaIni IS NULL OR o.FechaEntrega >= STR_TO_DATE(FecEntregaIni, '%Y%m%d'))
    AND (FecEntregaFin IS NULL OR o.FechaEntrega < STR_TO_DATE(FecEntregaFin, '%Y%m%d') + INTERVAL 1 DAY)
    AND (NumPartePlanta IS NULL OR NumPartePlanta = '' OR EXISTS (SELECT 1 FROM ST_PartesXOrdenCompra d JOIN Parte pa ON pa.IdParte = d.IdParte
                                          WHERE d.IdOrden = o.IdOrden AND pa.NumeroParteCompania LIKE CONCAT('%', NumPartePlanta, '%')))
    AND (ModoCreacion IS NULL OR ModoCreacion IN ('', '-1') OR o.ModoCreacion = ModoCreacion) AND (IdUbicacionCompania IS NULL OR IdUbicacionCompania <= 0 OR o.IdUbicacion = IdUbicacionCompania)
    AND (Requisition IS NULL OR Requisition = '' OR o.NoRequisicion LIKE CONCAT('%', Requisition, '%')) AND (Area IS NULL OR Area = '' OR o.AreaSolicitante LIKE CONCAT('%', Area, '%'))
    AND (Solicitante IS NULL OR Solicitante = '' OR o.Solicitante LIKE CONCAT('%', Solicitante, '%')) AND (FlexField IS NULL OR FlexField = '' OR o.FlexField1 LIKE CONCAT('%', FlexField, '%'))
    AND (NumParteProv IS NULL OR EXISTS (SELECT 1 FROM ST_PartesXOrdenCompra d WHERE d.IdOrden = o.IdOrden
                                        AND d.NumeroParteXProveedor LIKE CONCAT('%', NumParteProv, '%')))
    AND (ReleaseNumber IS NULL OR EXISTS (SELECT 1 FROM ST_PartesXOrdenCompra d JOIN ST_Release r ON r.IdOrderDetail = d.IdPartesXOrdenCompra
                                         WHERE d.IdOrden = o.IdOrden AND r.Number LIKE CONCAT('%', ReleaseNumber, '%')))
    AND (COALESCE(IdUnidadN, 0) <= 0 OR EXISTS (SELECT 1 FROM ST_PartesXOrdenCompra d JOIN GT_CatalogosXParte x ON x.IdParte = d.IdParte
                                               WHERE d.IdOrden = o.IdOrden AND x.IdCatalogo = IdUnidadN))
  ORDER BY o.FechaOrden DESC, o.NumeroOrden;
END //

-- clsOrdenesCompra.ConsultarDatos: the order's header (DetalleOrdenCompra): its currency, payment terms, location and
-- notes as OrdenesCompra stored them; Tipo A open / C closed, Compra 1 purchase
CREATE OR REPLACE PROCEDURE ST_ConsultarDatosOrdenCompra(IN IdOrdenCompra INT)
BEGIN
  SELECT o.IdOrden, o.NumeroOrden AS Numero, p.RazonSocial AS Proveedor, c.RazonSocial AS Cliente,
         o.FechaOrden AS FechaCreacion, COALESCE(o.FechaEntrega, o.FechaOrden) AS FechaEntrega, COALESCE(m.Nombre, '') AS Moneda,
         COALESCE(fp.Nombre, '') AS FormaPago, ci.Name AS Incoterm, COALESCE(u.Descripcion, '') AS Ubicacion,
         COALESCE(o.Observaciones, '') AS Observacion, CASE WHEN o.Abierta = 1 THEN 'A' ELSE 'C' END AS Tipo,
         CASE WHEN o.IdProveedor IS NOT NULL THEN 1 ELSE 0 END AS Compra
  FROM ST_OrdenCompra o
  LEFT JOIN GT_ENTIDADES p ON p.IdEntidad = o.IdProveedor
  LEFT JOIN GT_ENTIDADES c ON c.IdEntidad = o.IdCliente
  LEFT JOIN CatIncoterm ci ON ci.IdCatalog = o.IdIncoterm
  LEFT JOIN GT_CATALOGOS m ON m.IdCatalogo = o.IdMoneda LEFT JOIN GT_CATALOGOS fp ON fp.IdCatalogo = o.IdFormaPago
  LEFT JOIN GT_UBICACIONES u ON u.IdUbicacion = o.IdUbicacion
  WHERE o.IdOrden = IdOrdenCompra;
END //

-- clsOrdenesCompra.ConsultaDetalleOrdenCompra: the order's lines with their parts (DetalleOrdenCompra's grid): the part's
-- fraction and the one its supplier (a sales order's customer) gives it, the line's quantities and its unit (UMC)
CREATE OR REPLACE PROCEDURE ST_ConsultaDetalleOrdenCompra(IN IdOrdenCompra INT)
BEGIN
  SELECT d.IdPartesXOrdenCompra, d.Item, pa.NumeroParteCompania, COALESCE(pa.Fraccion, '') AS FraccionPlanta,
         COALESCE((SELECT MIN(pp.Fraccion) FROM GT_PartesProveedor pp WHERE pp.IdParte = d.IdParte AND pp.IdEntidad = e.IdEntidad), '') AS FraccionProveedor,
         pa.DescParte AS Descripcion, COALESCE(d.CantidadUMP, d.CantidadUMC) AS CantidadUMP, d.CantidadUMC, d.PrecioUnitario, COALESCE(umc.Nombre, '') AS UnidadM,
         '' AS Departamento, e.RazonSocial AS Proveedor, d.NumeroParteXProveedor AS ParteProv
  FROM ST_PartesXOrdenCompra d
  JOIN ST_OrdenCompra o ON o.IdOrden = d.IdOrden
  LEFT JOIN Parte pa ON pa.IdParte = d.IdParte
  LEFT JOIN GT_ENTIDADES e ON e.IdEntidad = COALESCE(o.IdProveedor, o.IdCliente)
  LEFT JOIN GT_CATALOGOS umc ON umc.IdCatalogo = d.IdUMC
  WHERE d.IdOrden = IdOrdenCompra
  ORDER BY d.Item;
END //

-- clsOrdenesCompra.ConsultarIdOrden (OldFacturas' order of an invoice): the active orders of that number, purchase
-- (tipoOrden 'C': purchase and service orders) or sales ('V')
CREATE OR REPLACE PROCEDURE GT_ConsultarIdOrden(IN NumeroOrdenCompra VARCHAR(50), IN tipoOrden CHAR(1))
BEGIN
  SELECT o.IdOrden AS IdOrdenCompra, o.NumeroOrden AS NumeroOrdenCompra FROM ST_OrdenCompra o
  WHERE o.NumeroOrden = NumeroOrdenCompra AND o.Activo = 1
    AND (tipoOrden IS NULL OR (tipoOrden = 'V' AND o.Tipo = 'V') OR (tipoOrden <> 'V' AND o.Tipo <> 'V'));
END //

-- clsOrdenesCompra.Consultar by id (OldFacturas takes an order's header): the order (active ones when Activo) with its
-- supplier or customer, terms, buyer and the entity of its delivery location
CREATE OR REPLACE PROCEDURE ST_ConsultarOrdenCompraXId(IN IdOrdenCompra INT, IN Activo TINYINT)
BEGIN
  SELECT o.IdOrden AS IdOrdenCompra, o.NumeroOrden AS NumeroOrdenCompra, CASE WHEN o.Tipo = 'V' THEN 0 ELSE 1 END AS Compra,
         CASE WHEN o.Tipo = 'V' THEN COALESCE(o.IdCliente, o.IdProveedor) ELSE o.IdProveedor END AS IdProveedor, o.IdIncoterm,
         o.IdFormaPago, o.IdMoneda, o.Login, e.Tipo AS TipoEntidad, u.IdEntidad, o.IdUbicacion, o.IdUbicacionCompania,
         o.FechaOrden, o.FechaEntrega, o.Tipo
  FROM ST_OrdenCompra o LEFT JOIN GT_UBICACIONES u ON u.IdUbicacion = o.IdUbicacion LEFT JOIN GT_ENTIDADES e ON e.IdEntidad = u.IdEntidad
  WHERE o.IdOrden = IdOrdenCompra AND (COALESCE(Activo, 0) = 0 OR o.Activo = 1);
END //

-- clsOrdenesCompra.ConsultarDetallesOrdenCompra (OldFacturas' lines of the order to invoice): the order's lines (one, or
-- those of a part number) with what the invoices have not taken yet of each (CantidadPendiente) and their units
CREATE OR REPLACE PROCEDURE ST_OrdenCompraConsultarDetalles(IN IdOrdenCompra INT, IN IdPartesXOrdenCompra INT,
  IN NumeroParte VARCHAR(50))
BEGIN
  SELECT d.IdOrden AS IdOrdenCompra, o.NumeroOrden, d.Item, pa.NumeroParteCompania AS NumeroParte,
         COALESCE(d.Descripcion, pa.DescParte) AS Descripcion, d.FechaEntrega, d.CantidadUMC AS CantidadOrdenada,
         d.CantidadUMC - COALESCE(x.Facturada, 0) AS CantidadPendiente, d.CantidadUMC - COALESCE(x.Facturada, 0) AS CantidadPendienteUMC,
         ump.Nombre AS UMP, umc.Nombre AS UMC, d.PrecioUnitario, NULL AS ReleaseNumber, d.IdPartesXOrdenCompra, d.IdParte,
         d.IdUMP, d.IdUMC, CASE WHEN COALESCE(d.CantidadUMC, 0) = 0 OR COALESCE(d.CantidadUMP, 0) = 0 THEN 1
                               ELSE d.CantidadUMP / d.CantidadUMC END AS FactorConversion,
         d.CantidadUMC, d.CantidadUMP, d.Bloqueado, COALESCE(d.CantidadUMCOriginal, d.CantidadUMC) AS CantidadUMCOriginal
  FROM ST_PartesXOrdenCompra d JOIN ST_OrdenCompra o ON o.IdOrden = d.IdOrden
    LEFT JOIN Parte pa ON pa.IdParte = d.IdParte
    LEFT JOIN GT_CATALOGOS ump ON ump.IdCatalogo = d.IdUMP LEFT JOIN GT_CATALOGOS umc ON umc.IdCatalogo = d.IdUMC
    LEFT JOIN (SELECT f.IdPartesXOrdenCompra, SUM(f.Cantidad) AS Facturada FROM ST_FacturaXOrdenCompra f
               GROUP BY f.IdPartesXOrdenCompra) x ON x.IdPartesXOrdenCompra = d.IdPartesXOrdenCompra
  WHERE (IdOrdenCompra IS NULL OR d.IdOrden = IdOrdenCompra)
    AND (IdPartesXOrdenCompra IS NULL OR d.IdPartesXOrdenCompra = IdPartesXOrdenCompra)
    AND (COALESCE(NumeroParte, '') = '' OR pa.NumeroParteCompania = NumeroParte)
  ORDER BY d.Item;
END //

-- clsOrdenesCompra.DeterminarSiguienteItemDetalleOrden (ConsultarParteOC's new provisional part): the item an order's
-- next line takes, ten past its last (NULL: no line yet)
CREATE OR REPLACE PROCEDURE ST_DeterminarSiguienteItemDetalleOrden(IN IdOrdenCompra INT)
BEGIN
  SELECT MAX(d.Item) + 10 AS Item FROM ST_PartesXOrdenCompra d WHERE d.IdOrden = IdOrdenCompra;
END //

-- clsOrdenesCompra.AplicaDetalleOrdenCompra (OldFacturas' automatic order from an invoice's lines): an order line
-- added (or the one given changed), with its part, quantities, price, units and block, and the quantity it was first
-- ordered in (CantidadUMCOriginal, kept when the line is changed); its id
CREATE OR REPLACE PROCEDURE ST_OrdenCompraAplicaDetalle(IN IdPartesXOrdenCompra INT, IN Item INT, IN IdParte INT,
  IN IdOrdenCompra INT, IN CantidadRequeridaUMC FLOAT, IN CantidadRequeridaUMP FLOAT, IN PrecioUnitario FLOAT,
  IN IdDepartamento INT, IN Incremento INT, IN IdUMP INT, IN IdUMC INT, IN bloqueado TINYINT, IN CantidadUMCOriginal FLOAT,
  IN ActualizarExistente TINYINT)
BEGIN
  DECLARE vId INT DEFAULT IdPartesXOrdenCompra;
  -- the order's supplier's (or customer's) number of the part: the one it gives it, else the one on its orders
  DECLARE vEntidad INT DEFAULT (SELECT COALESCE(o.IdProveedor, o.IdCliente) FROM ST_OrdenCompra o WHERE o.IdOrden = IdOrdenCompra);
  DECLARE vNumero VARCHAR(50) DEFAULT COALESCE(
    (SELECT MIN(pp.NumeroParteProveedor) FROM GT_PartesProveedor pp WHERE pp.IdParte = IdParte AND pp.IdEntidad = vEntidad),
    (SELECT MAX(d.NumeroParteXProveedor) FROM ST_PartesXOrdenCompra d JOIN ST_OrdenCompra o ON o.IdOrden = d.IdOrden
     WHERE d.IdParte = IdParte AND COALESCE(o.IdProveedor, o.IdCliente) = vEntidad));
  -- the setting UpdateOrderDetailItem (ActualizarExistente): the order's line of that item and part is changed, not repeated
  IF vId IS NULL AND COALESCE(ActualizarExistente, 0) = 1 THEN
    SET vId = (SELECT MIN(d.IdPartesXOrdenCompra) FROM ST_PartesXOrdenCompra d WHERE d.IdOrden = IdOrdenCompra AND d.Item = Item AND d.IdParte = IdParte);
  END IF;
  IF vId IS NULL THEN
    INSERT INTO ST_PartesXOrdenCompra (IdOrden, Item, IdParte, CantidadUMC, CantidadUMP, PrecioUnitario, IdUMP, IdUMC, Bloqueado,
      CantidadUMCOriginal, ModificationDate, NumeroParteXProveedor)
    SELECT IdOrdenCompra, COALESCE(Item, MAX(d.Item) + COALESCE(NULLIF(Incremento, 0), 1), 1), IdParte, COALESCE(CantidadRequeridaUMC, 0),
           COALESCE(CantidadRequeridaUMP, CantidadRequeridaUMC, 0), COALESCE(PrecioUnitario, 0), IdUMP, IdUMC, COALESCE(bloqueado, 0),
           COALESCE(CantidadUMCOriginal, CantidadRequeridaUMC), NOW(), vNumero
    FROM ST_PartesXOrdenCompra d WHERE d.IdOrden = IdOrdenCompra;
    SET vId = LAST_INSERT_ID();
  ELSE
    UPDATE ST_PartesXOrdenCompra d
    SET d.IdParte = COALESCE(IdParte, d.IdParte), d.CantidadUMC = COALESCE(CantidadRequeridaUMC, d.CantidadUMC),
        d.CantidadUMP = COALESCE(CantidadRequeridaUMP, d.CantidadUMP), d.PrecioUnitario = COALESCE(PrecioUnitario, d.PrecioUnitario),
        d.IdUMP = COALESCE(IdUMP, d.IdUMP), d.IdUMC = COALESCE(IdUMC, d.IdUMC), d.Bloqueado = COALESCE(bloqueado, d.Bloqueado),
        d.CantidadUMCOriginal = COALESCE(d.CantidadUMCOriginal, CantidadUMCOriginal), d.ModificationDate = NOW()
    WHERE d.IdPartesXOrdenCompra = vId;
  END IF;
  SELECT vId;
END //

-- clsOrdenesCompra.VerificaItem (OrdenesCompra's line added): how many lines of the order, other than the one given,
-- have that item number
CREATE OR REPLACE PROCEDURE ST_OrdenCompraVerificaItem(IN IdPartesXOrdenCompra INT, IN Item INT, IN IdOrdenCompra INT)
BEGIN
  SELECT COUNT(*) FROM ST_PartesXOrdenCompra d
  WHERE d.IdOrden = IdOrdenCompra AND d.Item = Item AND (IdPartesXOrdenCompra IS NULL OR d.IdPartesXOrdenCompra <> IdPartesXOrdenCompra);
END //

-- clsOrdenesCompra.BorraDetalleOrdenCompra (OrdenesCompra's line removed): the order line
CREATE OR REPLACE PROCEDURE ST_OrdenCompraBorraDetalle(IN IdPartesXOrdenCompra INT)
BEGIN
  DELETE FROM ST_PartesXOrdenCompra WHERE ST_PartesXOrdenCompra.IdPartesXOrdenCompra = IdPartesXOrdenCompra;
END //

-- clsOrdenesCompra.selectInfoPurchaseOrderByQuote (Pag_PurchaseOrderByQuote's add): a quote line as the order's next
-- line (ten past its last item): the service's part (the company's part numbered as the service), its cost, quantity,
-- name and the quote's start as delivery
CREATE OR REPLACE PROCEDURE ST_SelectInfoPurchaseOrderByQuote(IN IdQuoteDetail INT, IN IdOrdenCompra INT, IN Culture VARCHAR(10))
BEGIN
  SELECT COALESCE((SELECT MAX(x.Item) FROM ST_PartesXOrdenCompra x WHERE x.IdOrden = IdOrdenCompra), 0) + 10 AS Item,
         p.IdParte, d.Cost AS PrecioUnitario, d.Quantity AS CantidadUMP, d.Quantity AS CantidadUMC,
         CASE WHEN Culture LIKE 'en%' THEN COALESCE(s.Description, s.Name) ELSE s.Name END AS Description,
         p.IdUMC, p.IdUMP, COALESCE(q.DateStart, q.Date) AS FechaEntrega
  FROM ST_ServiceQuoteDetail d JOIN ST_ServiceQuote q ON q.IdQuote = d.IdQuote
    JOIN CatService s ON s.IdService = d.IdService
    JOIN Parte p ON p.NumeroParteCompania = s.ServiceNumber AND p.IdCompania = q.IdCompany
  WHERE d.IdQuoteDetail = IdQuoteDetail;
END //

-- clsOrdenesCompra.ConsultarOrdenCompraSinFacturar (ConsultaFacturaOC): the open orders of a supplier (or customer) that
-- an invoice can take (Compra 1: purchase and service orders, 0: sales orders); the columns the picker's grid binds (Numero is what it hands back),
-- currency and payment term in the culture, location and buyer
CREATE OR REPLACE PROCEDURE ST_OrdenCompraSinFacturar(IN IdProveedor INT, IN IdCompania INT, IN Compra INT, IN Culture VARCHAR(10))
BEGIN
  SELECT o.IdOrden, o.NumeroOrden AS Numero, o.FechaOrden, COALESCE(o.FechaEntrega, o.FechaOrden) AS FechaEntrega,
         COALESCE(CASE WHEN Culture LIKE 'en%' THEN COALESCE(m.Name, m.Nombre) ELSE m.Nombre END, '') AS Moneda,
         COALESCE(CASE WHEN Culture LIKE 'en%' THEN COALESCE(fp.Name, fp.Nombre) ELSE fp.Nombre END, '') AS FormaPago,
         COALESCE(u.Descripcion, '') AS Ubicacion, ci.Name AS Incoterm, COALESCE(b.UserName, '') AS Comprador
  FROM ST_OrdenCompra o LEFT JOIN CatIncoterm ci ON ci.IdCatalog = o.IdIncoterm
    LEFT JOIN GT_CATALOGOS m ON m.IdCatalogo = o.IdMoneda LEFT JOIN GT_CATALOGOS fp ON fp.IdCatalogo = o.IdFormaPago
    LEFT JOIN GT_UBICACIONES u ON u.IdUbicacion = o.IdUbicacion LEFT JOIN GT_USERS b ON b.Login = o.Login
  WHERE o.IdCompania = IdCompania AND o.Activo = 1 AND o.Abierta = 1
    AND (IdProveedor IS NULL OR o.IdProveedor = IdProveedor OR o.IdCliente = IdProveedor)
    AND (Compra IS NULL OR (Compra = 1 AND o.Tipo IN ('P', 'S')) OR (Compra = 0 AND o.Tipo = 'V'))
  ORDER BY o.NumeroOrden;
END //

-- clsPartes.OrdenesCompraConsultarPartes (ConsultarParteOC, an order's part picker): the company's active parts by
-- number (the provisional number too), the supplier's number (its part/supplier's or its order lines'), description
-- (Spanish, English), the description in the culture, with the supplier's number of the part: the one the order's supplier
-- (TipoOrden Compra) or customer (Venta) gives it, else the one on its orders, else any supplier's; the part's units and
-- the price the supplier gives it (else its last order line's price); with a supplier or customer, only the parts it gives
-- or has on its orders; the next item of the order is Item
CREATE OR REPLACE PROCEDURE ST_OrdenesCompraConsultarPartes(IN IdCompania INT, IN NumeroParte VARCHAR(50), IN Provisional VARCHAR(50),
  IN NumeroParteProveedor VARCHAR(50), IN Descripcion VARCHAR(250), IN DescripcionIngles VARCHAR(250), IN Activo TINYINT,
  IN IdProveedor INT, IN IdCliente INT, IN TipoOrden VARCHAR(10), IN Culture VARCHAR(10))
BEGIN
  DECLARE vIdEntidad INT DEFAULT CASE WHEN TipoOrden = 'Venta' THEN IdCliente ELSE COALESCE(IdProveedor, IdCliente) END;
  SELECT p.IdParte, p.NumeroParteCompania,
         CASE WHEN Culture LIKE 'en%' THEN COALESCE(NULLIF(p.DescParteIngles, ''), p.DescParte) ELSE p.DescParte END AS DescParte, COALESCE(p.Fraccion, '') AS FraccionPlanta,
         COALESCE((SELECT MIN(pp.NumeroParteProveedor) FROM GT_PartesProveedor pp WHERE pp.IdParte = p.IdParte AND pp.IdEntidad = vIdEntidad),
           (SELECT MAX(d.NumeroParteXProveedor) FROM ST_PartesXOrdenCompra d WHERE d.IdParte = p.IdParte),
           (SELECT MIN(pp.NumeroParteProveedor) FROM GT_PartesProveedor pp WHERE pp.IdParte = p.IdParte)) AS NumeroParteXProveedor,
         COALESCE(p.IdUMC, -1) AS IdUMC, COALESCE(p.IdUMP, -1) AS IdUMP,
         COALESCE((SELECT MIN(pp.Precio) FROM GT_PartesProveedor pp WHERE pp.IdParte = p.IdParte AND pp.IdEntidad = vIdEntidad),
           (SELECT d.PrecioUnitario FROM ST_PartesXOrdenCompra d JOIN ST_OrdenCompra o ON o.IdOrden = d.IdOrden
            WHERE d.IdParte = p.IdParte AND vIdEntidad IN (o.IdProveedor, o.IdCliente) ORDER BY d.IdPartesXOrdenCompra DESC LIMIT 1), 0) AS PrecioUnitario, 0 AS Item
  FROM Parte p
  WHERE p.IdCompania = IdCompania AND (Activo IS NULL OR p.Activo = Activo)
    AND (vIdEntidad IS NULL OR EXISTS (SELECT 1 FROM GT_PartesProveedor pp WHERE pp.IdParte = p.IdParte AND pp.IdEntidad = vIdEntidad)
         OR EXISTS (SELECT 1 FROM ST_PartesXOrdenCompra d JOIN ST_OrdenCompra o ON o.IdOrden = d.IdOrden
                    WHERE d.IdParte = p.IdParte AND vIdEntidad IN (o.IdProveedor, o.IdCliente)))
    AND (NumeroParte IS NULL OR p.NumeroParteCompania LIKE CONCAT('%', NumeroParte, '%'))
    AND (Provisional IS NULL OR Provisional = '' OR p.NumeroParteCompania LIKE CONCAT('%', Provisional, '%'))
    AND (NumeroParteProveedor IS NULL OR NumeroParteProveedor = ''
         OR EXISTS (SELECT 1 FROM GT_PartesProveedor pp WHERE pp.IdParte = p.IdParte AND pp.NumeroParteProveedor LIKE CONCAT('%', NumeroParteProveedor, '%'))
         OR EXISTS (SELECT 1 FROM ST_PartesXOrdenCompra d WHERE d.IdParte = p.IdParte AND d.NumeroParteXProveedor LIKE CONCAT('%', NumeroParteProveedor, '%')))
    AND (Descripcion IS NULL OR p.DescParte LIKE CONCAT('%', Descripcion, '%'))
    AND (DescripcionIngles IS NULL OR DescripcionIngles = '' OR p.DescParteIngles LIKE CONCAT('%', DescripcionIngles, '%'))
  ORDER BY p.NumeroParteCompania;
END //

-- clsPartes.ConsultaOrdenCompraPorPartes (ConsultarParteOC opened without a window): the same list by the number typed,
-- the company's (TipoParte Pl, none) or the supplier's (Pr)
CREATE OR REPLACE PROCEDURE ST_ConsultaOrdenCompraPorPartes(IN NumeroParte VARCHAR(50), IN TipoParte VARCHAR(5), IN Activo TINYINT,
  IN IdCompania INT, IN IdProveedor INT, IN Culture VARCHAR(10))
BEGIN
  CALL ST_OrdenesCompraConsultarPartes(IdCompania, CASE WHEN TipoParte = 'Pr' THEN NULL ELSE NumeroParte END, NULL,
    CASE WHEN TipoParte = 'Pr' THEN NumeroParte END, NULL, NULL, Activo, IdProveedor, NULL, NULL, Culture);
END //

-- clsPrepedimento.ConsultarUMAnexo22 (Pop_AddItemFromOrder's unit of measure list): the units of measure of Annex 22
-- (GT_CATALOGOS domain 10330), named in the culture
-- GT_ConsultarUMAnexo22: in 03-pedimentos.sql

DELIMITER ;

-- The company settings the module's pages read by name (SettingsBLL.SelectColumnValueFromSettinsByColumnName*):
-- whether pre-packing lists come from the invoices (1: the release page shows no pre-packing button nor checks its events' packages), the release's file load button, the digits of an order item and the
-- order statuses the shipment status page takes as shipped / not shipped
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS InvoiceCreatePrePackingList TINYINT(1) NOT NULL DEFAULT 1;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS MostrarBotonCargarArchivo TINYINT(1) NOT NULL DEFAULT 1;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS LongitudItemOrden INT NOT NULL DEFAULT 4;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS ShippedOrderStatusValues VARCHAR(100) NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS NotShippedOrderStatusValues VARCHAR(100) NULL;

-- The factors a release exception is put down to (ST_CauseFactor, schema.sql; IdModule 'RC': releases) and the causes of
-- a release's exceptions (the release page's causes: IdModule 'RC')
INSERT IGNORE INTO ST_CauseFactor (IdCauseFactor, IdModule, IdActor, Nombre, Name) VALUES
  (1, 'RC', 'SUPPLIER', 'Proveedor', 'Supplier'), (2, 'RC', 'CARRIER', 'Transportista', 'Carrier');
INSERT IGNORE INTO ST_DocumentType (IdDocumentType, Code, Nombre, Name) VALUES (10801, 'Release', 'Liberacion', 'Release');
-- the codes Pag_AddRelease opens a release's exceptions by (Pop_ViewExceptions?DocType=PrePlan for Tipo P, else
-- SupplyRelease): the same document, whose causes are the release's
INSERT IGNORE INTO ST_DocumentType (IdDocumentType, Code, Nombre, Name) VALUES
  (10802, 'SupplyRelease', 'Liberacion', 'Release'), (10803, 'PrePlan', 'Liberacion', 'Release');
INSERT IGNORE INTO ST_Causa (IdCausa, IdDocumentType, Nombre, Name, IsDefault, Activo, IdModule) VALUES
  (10801, 10801, 'Retraso en la liberacion', 'Release delay', 1, 1, 'RC'),
  (10802, 10801, 'Cantidad liberada distinta', 'Different released quantity', 0, 1, 'RC');

-- An order line's purchase quantity and units (in pieces: the seeded OC-9001/OC-9002 lines too), which invoicing a line reads
ALTER TABLE ST_PartesXOrdenCompra ADD COLUMN IF NOT EXISTS CantidadUMP DECIMAL(18,4) NULL, ADD COLUMN IF NOT EXISTS IdUMP INT NULL, ADD COLUMN IF NOT EXISTS IdUMC INT NULL;
UPDATE ST_PartesXOrdenCompra SET CantidadUMP = CantidadUMC, IdUMP = 70703, IdUMC = 70703 WHERE IdPartesXOrdenCompra IN (9001, 9002) AND IdUMC IS NULL;
-- A purchase order with two lines that have no release yet (the seeded OC-9001/OC-9002 lines have theirs)
INSERT IGNORE INTO ST_OrdenCompra (IdOrden, IdCompania, NumeroOrden, Tipo, IdProveedor, IdCliente, IdIncoterm, FechaOrden, Abierta, Activo) VALUES
  (10801, 1, 'OC-10801', 'P', 9001, NULL, 1, '2026-03-02', 1, 1);
INSERT IGNORE INTO ST_PartesXOrdenCompra (IdPartesXOrdenCompra, IdOrden, Item, IdParte, CantidadUMC, PrecioUnitario, NumeroParteXProveedor,
  CantidadUMP, IdUMP, IdUMC) VALUES
  (10801, 10801, 1, 9001, 300, 12.5, 'AN-LAM-1', 300, 102, 102),
  (10802, 10801, 2, 9002, 800, 0.75, 'PI-TAP-50', 800, 102, 102);
-- A line of PROV002's order OC-10821 with two releases, REL-10822 following REL-10821 (IdPreviousRelease): Pag_AddRelease's
-- Delete refuses REL-10821 while REL-10822 follows it, and deletes REL-10822 with its event; REL-10821 is authorized,
-- REL-10822 new (N), its first confirmation not typed yet: each event has the date and quantity it was made with as its
-- confirmed ones, as the page makes an event (a confirmation is typed over them)
ALTER TABLE ST_OrdenCompra ADD COLUMN IF NOT EXISTS IdMoneda INT NULL;
INSERT IGNORE INTO ST_OrdenCompra (IdOrden, IdCompania, NumeroOrden, Tipo, IdProveedor, IdCliente, IdIncoterm, FechaOrden, Abierta, Activo, IdMoneda) VALUES
  (10821, 1, 'OC-10821', 'P', 9002, NULL, 27542, '2026-03-09', 1, 1, 1902);
-- who bought OC-10801 (admin) and OC-10821 (desarrollo), the cost center and the ledger and subledger accounts OC-10821 is
-- charged to (ConsultaOrdenesCompra's buyer, cost center and account filters; the columns module 27 also adds)
ALTER TABLE ST_OrdenCompra ADD COLUMN IF NOT EXISTS Login VARCHAR(50) NULL, ADD COLUMN IF NOT EXISTS IdCostCenter INT NULL,
  ADD COLUMN IF NOT EXISTS IdLedgerAccount INT NULL, ADD COLUMN IF NOT EXISTS IdSubLedgerAccount INT NULL;
UPDATE ST_OrdenCompra SET Login = 'admin' WHERE IdOrden = 10801 AND Login IS NULL;
UPDATE ST_OrdenCompra SET Login = 'desarrollo', IdCostCenter = 11701, IdLedgerAccount = 11701, IdSubLedgerAccount = 11701
WHERE IdOrden = 10821 AND Login IS NULL;
INSERT IGNORE INTO ST_PartesXOrdenCompra (IdPartesXOrdenCompra, IdOrden, Item, IdParte, CantidadUMC, PrecioUnitario, NumeroParteXProveedor,
  CantidadUMP, IdUMP, IdUMC) VALUES
  (10821, 10821, 1, 9002, 400, 0.75, 'PI-TAP-50', 400, 102, 102);
INSERT IGNORE INTO ST_Release (IdRelease, IdCompany, Number, IdOrderDetail, IdSupplierLocation, IdCustomerLocation, IdOriginLocation,
                               IdDestinationLocation, IdPreviousRelease, Date, Type, Status, CreationMode, Closed, Accumulated, OrderQuantity, CreatedBy) VALUES
  (10821, 1, 'REL-10821', 10821, 9002, 9003, 9002, 9003, -1, '2026-03-10', 'P', 'A', 'M', 0, 0, 400, 'admin'),
  (10822, 1, 'REL-10822', 10821, 9002, 9003, 9002, 9003, 10821, '2026-03-11', 'P', 'N', 'M', 0, 0, 400, 'admin');
ALTER TABLE ST_ReleaseDetail ADD COLUMN IF NOT EXISTS ConfirmedDate DATETIME NULL;
INSERT IGNORE INTO ST_ReleaseDetail (IdReleaseDetail, IdRelease, IdReleaseDetailP, Item, Date, Quantity, Firm, Status, ConfirmedDate, ConfirmedQuantity, CreatedBy) VALUES
  (10821, 10821, -1, 1, '2026-03-20 09:00:00', 200, 1, 'A', '2026-03-20 09:00:00', 200, 'admin'),
  (10822, 10822, -1, 1, '2026-03-27 09:00:00', 200, 1, 'N', '2026-03-27 09:00:00', 200, 'admin');

-- A release's status changes (ReleaseHistoricalStatusDAL: who, when, the status and the remarks)
CREATE TABLE IF NOT EXISTS ST_ReleaseHistoricalStatus (
  IdReleaseHistoricalStatus INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdRelease INT NOT NULL,
  Login VARCHAR(50) NULL,
  Remarks VARCHAR(500) NULL,
  Status VARCHAR(2) NULL,
  Date DATETIME NULL
);

-- ConsumptionOrderBatchCases: the consumption generation task (not active: the tick does not run it) and two of its
-- runs whose messages the report sorts into cases
INSERT IGNORE INTO Tasks (IdTask, TaskCode, TaskData, Active, NextExecutionDateUTC, MaxBusyMinutes, MaxErrors, CountErrors,
                          AdditionAmount, AdditionUnit, HoursRangeUTC, RecoverySeconds, StatusText, StatusSemaphore)
VALUES (801, 'GenerateConsumption', '', 0, '2026-12-01 06:00:00', 5, 10, 0, 1, 'DAY', NULL, 60, 'Done', 'GREEN');
INSERT IGNORE INTO TaskLog (IdTaskLog, IdTask, ExecutionDateUTC, EndDateUTC, ResultMessage, Error) VALUES
  (801, 801, '2026-12-01 06:00:00', '2026-12-01 06:01:00', 'Successful execution\nSales order SO-0801 has no actual BOM for model M07-ENSAMBLE', 0),
  (802, 801, '2026-12-02 06:00:00', '2026-12-02 06:01:00', 'Sales order SO-0802 has no actual BOM for model M07-ENSAMBLE', 0);
-- WSTransfer's ReleaseOrders document (ReleaseBLL.LoadXML): its type without XSD or XSLT
INSERT IGNORE INTO ST_WebService (IdWebService, WebServiceName, Name, Url, Xsd, Xslt, DisplayName, Active) VALUES
  (801, 'WSTransfer', 'ReleaseOrders', NULL, '', '', 'Liberaciones', 1);
-- WSTransfer's OperationDataList document (OperationDataBLL.LoadOperationXML: a document's lock set or lifted, the
-- document found by its type and number, e.g. a release, PRE): its type without XSD or XSLT
INSERT IGNORE INTO ST_WebService (IdWebService, WebServiceName, Name, Url, Xsd, Xslt, DisplayName, Active) VALUES
  (802, 'WSTransfer', 'OperationDataList', NULL, '', '', 'OperationDataList', 1);
-- when a release last came in (ReleaseDAL.UpdateLastTransference), and a supplier location that confirms its releases
-- finally by itself (UbicacionDAL.SelectAutoReleaseFinalConfirmation)
ALTER TABLE ST_Release ADD COLUMN IF NOT EXISTS LastTransference DATETIME NULL;
-- the ERP transfer a release came with (Pag_AddRelease, ReleaseHeaderDetail: ERPTransferNumber, ERPTransferDate)
ALTER TABLE ST_Release ADD COLUMN IF NOT EXISTS ERPTransferNumber VARCHAR(50) NULL, ADD COLUMN IF NOT EXISTS ERPTransferDate DATETIME NULL;
UPDATE ST_Release SET ERPTransferNumber = 'ERP-10821', ERPTransferDate = '2026-03-10 08:30:00' WHERE IdRelease = 10821 AND ERPTransferNumber IS NULL;
ALTER TABLE GT_UBICACIONES ADD COLUMN IF NOT EXISTS AutoReleaseFinalConfirmation TINYINT(1) NOT NULL DEFAULT 0;
-- clsNotificaciones.SelectReleaseNotificationData (ReleaseBLL.SendMail): the release, its order, part and supplier, the
-- companies of its supplier, customer, origin and destination locations (Supplier_, Customer_, Origin_, Destination_: the
-- lines of ReleaseNotification.xslt, as UpdateBLL fills them) and the user it is sent from (User_Email: the planner or the
-- company's contact, ReleaseBLL.SelectLoginToSendMail)
DELIMITER //
CREATE OR REPLACE PROCEDURE ST_SelectReleaseNotificationData(IN idRelease INT, IN login VARCHAR(50), IN culture VARCHAR(10))
BEGIN
  SELECT r.IdRelease, r.Number, r.Date, r.DateMax, o.NumeroOrden AS OrderNumber, p.NumeroParteCompania AS PartNumber,
         CASE WHEN culture LIKE 'en%' THEN COALESCE(NULLIF(p.DescParteIngles, ''), p.DescParte) ELSE p.DescParte END AS PartDescription, e.NumeroEntidad AS SupplierNumber, e.RazonSocial AS Supplier, u.Login AS User_Login,
         u.UserName AS User_Name, u.Email AS User_Email,
         (SELECT x.RazonSocial FROM GT_UBICACIONES l JOIN GT_ENTIDADES x ON x.IdEntidad = l.IdEntidad WHERE l.IdUbicacion = r.IdSupplierLocation) AS Supplier_,
         (SELECT x.RazonSocial FROM GT_UBICACIONES l JOIN GT_ENTIDADES x ON x.IdEntidad = l.IdEntidad WHERE l.IdUbicacion = r.IdCustomerLocation) AS Customer_,
         (SELECT x.RazonSocial FROM GT_UBICACIONES l JOIN GT_ENTIDADES x ON x.IdEntidad = l.IdEntidad WHERE l.IdUbicacion = r.IdOriginLocation) AS Origin_,
         (SELECT x.RazonSocial FROM GT_UBICACIONES l JOIN GT_ENTIDADES x ON x.IdEntidad = l.IdEntidad WHERE l.IdUbicacion = r.IdDestinationLocation) AS Destination_
  FROM ST_Release r LEFT JOIN ST_PartesXOrdenCompra d ON d.IdPartesXOrdenCompra = r.IdOrderDetail
       LEFT JOIN ST_OrdenCompra o ON o.IdOrden = d.IdOrden LEFT JOIN Parte p ON p.IdParte = d.IdParte
       LEFT JOIN GT_ENTIDADES e ON e.IdEntidad = COALESCE(o.IdProveedor, o.IdCliente) LEFT JOIN GT_USERS u ON u.Login = login
  WHERE r.IdRelease = idRelease;
END //
DELIMITER ;
-- ReleaseBLL.ReleasePrintData (the release's PDF its notification carries): the release (Header) with its ERP transfer,
-- its order and the order's incoterm, part, supplier with its RFC and zip code, and locations, its events (Details) and
-- those of the release it follows (PreviousReleaseDetails)
DELIMITER //
CREATE OR REPLACE PROCEDURE ST_SelectReleasePrintData(IN idRelease INT, IN culture VARCHAR(10))
BEGIN
  SELECT r.IdRelease, r.Number, r.Date, r.DateMax, r.Type, o.NumeroOrden AS OrderNumber, p.NumeroParteCompania AS PartNumber,
         CASE WHEN culture LIKE 'en%' THEN COALESCE(NULLIF(p.DescParteIngles, ''), p.DescParte) ELSE p.DescParte END AS PartDescription, e.NumeroEntidad AS SupplierNumber, e.RazonSocial AS Supplier,
         ls.NumeroUbicacion AS SupplierLocation, lc.NumeroUbicacion AS CustomerLocation, ec.RazonSocial AS Customer,
         lo.NumeroUbicacion AS Origin, ld.NumeroUbicacion AS Destination, r.OrderQuantity AS OrderedQuantity, r.Accumulated, r.Status,
         r.ERPTransferNumber, r.ERPTransferDate, ci.Name AS Incoterm, e.RFC AS SupplierTaxId, e.CP AS SupplierZipCode
  FROM ST_Release r LEFT JOIN ST_PartesXOrdenCompra d ON d.IdPartesXOrdenCompra = r.IdOrderDetail
       LEFT JOIN ST_OrdenCompra o ON o.IdOrden = d.IdOrden LEFT JOIN Parte p ON p.IdParte = d.IdParte LEFT JOIN CatIncoterm ci ON ci.IdCatalog = o.IdIncoterm
       LEFT JOIN GT_ENTIDADES e ON e.IdEntidad = COALESCE(o.IdProveedor, o.IdCliente)
       LEFT JOIN GT_UBICACIONES ls ON ls.IdUbicacion = r.IdSupplierLocation LEFT JOIN GT_UBICACIONES lc ON lc.IdUbicacion = r.IdCustomerLocation
       LEFT JOIN GT_ENTIDADES ec ON ec.IdEntidad = lc.IdEntidad
       LEFT JOIN GT_UBICACIONES lo ON lo.IdUbicacion = r.IdOriginLocation LEFT JOIN GT_UBICACIONES ld ON ld.IdUbicacion = r.IdDestinationLocation
  WHERE r.IdRelease = idRelease;
  SELECT d.IdRelease, d.Item, d.Date, d.Quantity, d.Firm, d.ConfirmedQuantity, d.ConfirmedDate, d.Accumulated, d.Status FROM ST_ReleaseDetail d
  WHERE d.IdRelease = idRelease AND d.IdReleaseDetailP = -1 ORDER BY d.Date;
  SELECT d.IdRelease, d.Item, d.Date, d.Quantity, d.Firm, d.ConfirmedQuantity, d.ConfirmedDate, d.Accumulated, d.Status FROM ST_ReleaseDetail d
  JOIN ST_Release r ON r.IdPreviousRelease = d.IdRelease
  WHERE r.IdRelease = idRelease AND d.IdReleaseDetailP = -1 ORDER BY d.Date;
END //
DELIMITER ;
-- clsNotificaciones.SelectReleaseNotificationRecipients (ReleaseBLL.SendNotification, Pop_6sPKYK): who the release's
-- notification goes to (the user who acts, when the company's notification settings name recipients for it: actores,
-- comma separated) and, second, their notification languages
DELIMITER //
CREATE OR REPLACE PROCEDURE ST_SelectReleaseNotificationRecipients(IN idRelease INT, IN actores VARCHAR(500), IN login VARCHAR(50),
  IN idCompany INT, IN eventName VARCHAR(100))
BEGIN
  -- the user, the planner and buyer of the release's part and supplier (PartesProveedor's), and with PER the company's
  -- personalized addresses of the event (RC, RV, RR)
  CREATE OR REPLACE TEMPORARY TABLE tmpReleaseRecipients AS
  SELECT u.Login, u.Email, COALESCE(u.IdiomaNotificacion, 'es') AS NotificationLanguage
  FROM GT_USERS u
  WHERE u.Email IS NOT NULL AND REPLACE(COALESCE(actores, ''), ',', '') <> ''
    AND (u.Login = login OR u.Login IN (SELECT x.Login FROM ST_Release r JOIN ST_PartesXOrdenCompra d ON d.IdPartesXOrdenCompra = r.IdOrderDetail
           JOIN ST_OrdenCompra o ON o.IdOrden = d.IdOrden JOIN GT_PartesProveedor pp ON pp.IdParte = d.IdParte AND pp.IdEntidad = COALESCE(o.IdProveedor, o.IdCliente)
           JOIN (SELECT pl.IdParteProveedor, pl.Login FROM ST_PartXPlanner pl UNION SELECT pb.IdParteProveedor, pb.Login FROM ST_PartXBuyer pb) x ON x.IdParteProveedor = pp.IdParteProveedor
           WHERE r.IdRelease = idRelease))
  UNION
  SELECT NULL, c.Actor, COALESCE(c.IdiomaNotificacion, 'es') FROM GT_ConfiguracionNotificaciones c
  WHERE actores LIKE '%,PER,%' AND c.Personalizada = 1 AND c.Modulo = eventName AND c.IdCompany = idCompany;
  SELECT t.Login, t.Email, t.NotificationLanguage FROM tmpReleaseRecipients t;
  SELECT DISTINCT t.NotificationLanguage FROM tmpReleaseRecipients t;
  DROP TEMPORARY TABLE tmpReleaseRecipients;
END //
DELIMITER ;

-- Pag_OrderShipmentStatus (OrdenVentaDAL.SelectShipmentStatusOfSalesOrder, UpdateFlexField1): a sales order's shipment
-- status (FlexField1); the company's statuses taken as shipped / not shipped (the row edit's choices); two sales orders of
-- customer CL901, SO-10811 shipped (status 30) and SO-10812 not shipped yet (status 10)
ALTER TABLE ST_OrdenCompra ADD COLUMN IF NOT EXISTS FlexField1 VARCHAR(100) NULL;
UPDATE Settings SET ShippedOrderStatusValues = '30,40' WHERE IdCompany = 1 AND ShippedOrderStatusValues IS NULL;
UPDATE Settings SET NotShippedOrderStatusValues = '10,20' WHERE IdCompany = 1 AND NotShippedOrderStatusValues IS NULL;
INSERT IGNORE INTO ST_OrdenCompra (IdOrden, IdCompania, NumeroOrden, Tipo, IdCliente, FechaOrden, Abierta, Activo, FlexField1, IdMoneda) VALUES
  (10811, 1, 'SO-10811', 'V', 901, '2026-03-05', 1, 1, '30', 1902), (10812, 1, 'SO-10812', 'V', 901, '2026-03-06', 1, 1, '10', 1902);
INSERT IGNORE INTO ST_PartesXOrdenCompra (IdPartesXOrdenCompra, IdOrden, Item, IdParte, CantidadUMC, PrecioUnitario, CantidadUMP) VALUES
  (10811, 10811, 1, 901, 120, 8.5, 120), (10812, 10811, 2, 902, 500, 0.3, 500), (10813, 10812, 1, 901, 75, 8.5, 75);
-- WSTransfer's PurchaseOrders, SalesOrders and EventReleaseConfirmations documents (OrdenCompraBLL, OrdenVentaBLL, ReleaseBLL): their types without XSD or XSLT
INSERT IGNORE INTO ST_WebService (IdWebService, WebServiceName, Name, Url, Xsd, Xslt, DisplayName, Active) VALUES
  (803, 'WSTransfer', 'PurchaseOrders', NULL, '', '', 'Órdenes de compra', 1), (804, 'WSTransfer', 'SalesOrders', NULL, '', '', 'Órdenes de venta', 1),
  (805, 'WSTransfer', 'EventReleaseConfirmations', NULL, '', '', 'Confirmaciones de liberaciones', 1);
