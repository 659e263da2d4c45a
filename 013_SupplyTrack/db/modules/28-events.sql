-- The business events (issue 53): each event of the catalogue (ST_BusinessEvent: the runtime class's full name, its code
-- and document type, active), the placeholders its runtime fills, and for the demo company a notification template with
-- its content and recipients (the traffic notices list 9301), so that the action that raises it sends its notification
-- to the inbox of BRIMELORSite (stubs/NotificationCenter). One block per area of events.

-- A scheduled milestone (the tick's MilestoneProgrammed task, seed.sql): program 1 (final delivery 48 h after the port
-- arrival) on purchase order 9002, started on 2026-11-29, so due; the tick makes its milestone (configuration 3) and sends
-- the notification of that configuration to the traffic notices list (9301)
INSERT IGNORE INTO ST_DocumentReference (IdDocumentReference, IdPurchaseOrder) VALUES (2801, 9002);
INSERT IGNORE INTO ST_MilestoneProgrammed (IdMilestoneProgrammed, IdMilestoneConfigProgram, IdDocumentReference, StartDate, Active)
  VALUES (2801, 1, 2801, '2026-11-29 09:00:00', 1);
INSERT IGNORE INTO ST_NotificationTemplate (IdNotificationTemplate, TemplateCode, ModifiedDate, Active) VALUES
  (2801, 'DLV_NOTICE', '2026-12-01 09:00:00', 1);
INSERT IGNORE INTO ST_NotificationRecipient (IdNotificationRecipient, IdNotificationTemplate, IdDistributionList, IdMilestoneConfig, SendEmail, SendInbox, SendUpdate, Active) VALUES
  (2801, 2801, 9301, 3, 1, 1, 0, 1);
INSERT IGNORE INTO ST_NotificationContent (IdNotificationContent, IdNotificationTemplate, Culture, Subject, Body, IsDefault, Active, ModifiedDate) VALUES
  (2801, 2801, 'es-MX', 'Entrega final programada', 'La orden debe haber llegado a su destino final', 1, 1, '2026-12-01 09:00:00'),
  (2802, 2801, 'en-US', 'Scheduled final delivery', 'The order is due at its final destination', 0, 1, '2026-12-01 09:00:00');

-- Orders, invoice line exceptions and release events (hj): a purchase or sales invoice line with missing data or a
-- different net weight (the invoice line's document types PID and SED), a purchase order created from a logistic invoice
-- or from a purchase invoice, blocked or unblocked by export licenses or missing the HTS code of a part, and a release
-- event confirmed with another quantity or date than required or not confirmed, each with its template to the traffic
-- notices list 9301 of the demo company. Ids 53300-53399.
INSERT IGNORE INTO ST_DocumentType (IdDocumentType, Code, Nombre, Name) VALUES
  (53300, 'PID', 'Detalle de factura de compra', 'Purchase invoice line'),
  (53301, 'SED', 'Detalle de factura de venta', 'Sales invoice line');
INSERT IGNORE INTO ST_BusinessEvent (IdBusinessEvent, ClassName, Description, Active, EventCode, IdDocumentType) VALUES
  (53300, 'SupplyTrack.Events.ExceptionPurchaseInvoiceDetail', 'Excepción por datos faltantes en la partida de la factura de compra', 1, 'PID_EXCEPTION', 53300),
  (53301, 'SupplyTrack.Events.ExceptionSaleInvoiceDetail', 'Excepción por datos faltantes en la partida de la factura de venta', 1, 'SED_EXCEPTION', 53301),
  (53302, 'SupplyTrack.Events.ExceptionNetWeightPurchaseInvoiceDetail', 'Excepción por diferencia de peso neto en la partida de la factura de compra', 1, 'PID_NET_WEIGHT', 53300),
  (53303, 'SupplyTrack.Events.ExceptionNetWeigthSaleInvoiceDetail', 'Excepción por diferencia de peso neto en la partida de la factura de venta', 1, 'SED_NET_WEIGHT', 53301),
  (53304, 'SupplyTrack.Events.InsertedPurchaseOrderEvent', 'Orden de compra creada desde una factura logística', 1, 'POR_INSERTED', 1),
  (53305, 'SupplyTrack.Events.PurchaseOrderCreatedFromInvoice', 'Orden de compra creada desde una factura de compra', 1, 'POR_FROM_INVOICE', 1),
  (53306, 'SupplyTrack.Events.PurchaseOrderDetailBlockedExportLicenses', 'Partida de orden de compra bloqueada por licencias de exportación', 1, 'POR_DETAIL_BLOCKED', 1),
  (53307, 'SupplyTrack.Events.PurchaseOrderDetailUnblockedExportLicenses', 'Partida de orden de compra desbloqueada por licencias de exportación', 1, 'POR_DETAIL_UNBLOCKED', 1),
  (53308, 'SupplyTrack.Events.PurchaseOrderMissingHTSCode', 'Orden de compra con parte sin fracción arancelaria', 1, 'POR_MISSING_HTS', 1),
  (53309, 'SupplyTrack.Events.ReleaseEventNotConfimed', 'Evento de liberación sin confirmación final', 1, 'REL_EVENT_NOT_CONFIRMED', 10801),
  (53310, 'SupplyTrack.Events.ReleaseEventQuantityConfirmedLessThanRequired', 'Evento de liberación confirmado con cantidad menor a la requerida', 1, 'REL_EVENT_QTY_LESS', 10801),
  (53311, 'SupplyTrack.Events.ReleaseEventQuantityConfirmedGreaterThanRequired', 'Evento de liberación confirmado con cantidad mayor a la requerida', 1, 'REL_EVENT_QTY_GREATER', 10801),
  (53312, 'SupplyTrack.Events.ReleaseEventDateConfirmedLaterThanRequired', 'Evento de liberación confirmado con fecha posterior a la requerida', 1, 'REL_EVENT_DATE_LATER', 10801),
  (53313, 'SupplyTrack.Events.ReleaseEventDateConfirmedEarlierThanRequired', 'Evento de liberación confirmado con fecha anterior a la requerida', 1, 'REL_EVENT_DATE_EARLIER', 10801);
INSERT IGNORE INTO ST_BusinessEventReplacement (IdBusinessEventReplacement, IdBusinessEvent, Placeholder) VALUES
  (53300, 53300, '#DocumentNumber#'), (53301, 53300, '#DocumentURL#'), (53302, 53301, '#DocumentNumber#'),
  (53303, 53301, '#DocumentURL#'), (53304, 53302, '#DocumentNumber#'), (53305, 53302, '#DocumentURL#'),
  (53306, 53303, '#DocumentNumber#'), (53307, 53303, '#DocumentURL#'), (53308, 53305, '#DocumentNumber#'),
  (53309, 53305, '#DocumentURL#'), (53310, 53306, '#DocumentNumber#'), (53311, 53306, '#DocumentURL#'),
  (53312, 53306, '#HTSNumber#'), (53313, 53306, '#PartNumber#'), (53314, 53308, '#DocumentNumber#'),
  (53315, 53308, '#DocumentURL#'), (53316, 53309, '#DocumentNumber#'), (53317, 53309, '#DocumentURL#'),
  (53318, 53309, '#ReleaseEventDate#'), (53319, 53310, '#DocumentNumber#'), (53320, 53310, '#DocumentURL#'),
  (53321, 53310, '#ReleaseEventDate#'), (53322, 53311, '#DocumentNumber#'), (53323, 53311, '#DocumentURL#'),
  (53324, 53311, '#ReleaseEventDate#'), (53325, 53312, '#DocumentNumber#'), (53326, 53312, '#DocumentURL#'),
  (53327, 53312, '#ReleaseEventDate#'), (53328, 53313, '#DocumentNumber#'), (53329, 53313, '#DocumentURL#'),
  (53330, 53313, '#ReleaseEventDate#');
INSERT IGNORE INTO ST_NotificationTemplate (IdNotificationTemplate, TemplateCode, ModifiedDate, Active) VALUES
  (53300, 'PID_EXCEPTION', '2026-12-11 09:00:00', 1), (53301, 'SED_EXCEPTION', '2026-12-11 09:00:00', 1),
  (53302, 'PID_NET_WEIGHT', '2026-12-11 09:00:00', 1), (53303, 'SED_NET_WEIGHT', '2026-12-11 09:00:00', 1),
  (53304, 'POR_INSERTED', '2026-12-11 09:00:00', 1), (53305, 'POR_FROM_INVOICE', '2026-12-11 09:00:00', 1),
  (53306, 'POR_DETAIL_BLOCKED', '2026-12-11 09:00:00', 1), (53307, 'POR_DETAIL_UNBLOCKED', '2026-12-11 09:00:00', 1),
  (53308, 'POR_MISSING_HTS', '2026-12-11 09:00:00', 1), (53309, 'REL_EVENT_NOT_CONFIRMED', '2026-12-11 09:00:00', 1),
  (53310, 'REL_EVENT_QTY_LESS', '2026-12-11 09:00:00', 1), (53311, 'REL_EVENT_QTY_GREATER', '2026-12-11 09:00:00', 1),
  (53312, 'REL_EVENT_DATE_LATER', '2026-12-11 09:00:00', 1), (53313, 'REL_EVENT_DATE_EARLIER', '2026-12-11 09:00:00', 1);
INSERT IGNORE INTO ST_NotificationRecipient (IdNotificationRecipient, IdNotificationTemplate, IdDistributionList, IdBusinessEvent, SendEmail, SendInbox, SendUpdate, Active) VALUES
  (53300, 53300, 9301, 53300, 1, 1, 0, 1), (53301, 53301, 9301, 53301, 1, 1, 0, 1), (53302, 53302, 9301, 53302, 1, 1, 0, 1),
  (53303, 53303, 9301, 53303, 1, 1, 0, 1), (53304, 53304, 9301, 53304, 1, 1, 0, 1), (53305, 53305, 9301, 53305, 1, 1, 0, 1),
  (53306, 53306, 9301, 53306, 1, 1, 0, 1), (53307, 53307, 9301, 53307, 1, 1, 0, 1), (53308, 53308, 9301, 53308, 1, 1, 0, 1),
  (53309, 53309, 9301, 53309, 1, 1, 0, 1), (53310, 53310, 9301, 53310, 1, 1, 0, 1), (53311, 53311, 9301, 53311, 1, 1, 0, 1),
  (53312, 53312, 9301, 53312, 1, 1, 0, 1), (53313, 53313, 9301, 53313, 1, 1, 0, 1);
INSERT IGNORE INTO ST_NotificationContent (IdNotificationContent, IdNotificationTemplate, Culture, Subject, Body, IsDefault, Active, ModifiedDate) VALUES
  (53300, 53300, 'es-MX', 'Excepción en la factura de compra #DocumentNumber#', 'A una partida de la factura de compra <a href="#DocumentURL#">#DocumentNumber#</a> le faltan datos.', 1, 1, '2026-12-11 09:00:00'),
  (53301, 53300, 'en-US', 'Exception in purchase invoice #DocumentNumber#', 'A line of purchase invoice <a href="#DocumentURL#">#DocumentNumber#</a> is missing data.', 0, 1, '2026-12-11 09:00:00'),
  (53302, 53301, 'es-MX', 'Excepción en la factura de venta #DocumentNumber#', 'A una partida de la factura de venta <a href="#DocumentURL#">#DocumentNumber#</a> le faltan datos.', 1, 1, '2026-12-11 09:00:00'),
  (53303, 53301, 'en-US', 'Exception in sales invoice #DocumentNumber#', 'A line of sales invoice <a href="#DocumentURL#">#DocumentNumber#</a> is missing data.', 0, 1, '2026-12-11 09:00:00'),
  (53304, 53302, 'es-MX', 'Diferencia de peso neto en la factura de compra #DocumentNumber#', 'El peso neto de una partida de la factura de compra <a href="#DocumentURL#">#DocumentNumber#</a> no corresponde a su cantidad.', 1, 1, '2026-12-11 09:00:00'),
  (53305, 53302, 'en-US', 'Net weight difference in purchase invoice #DocumentNumber#', 'The net weight of a line of purchase invoice <a href="#DocumentURL#">#DocumentNumber#</a> does not match its quantity.', 0, 1, '2026-12-11 09:00:00'),
  (53306, 53303, 'es-MX', 'Diferencia de peso neto en la factura de venta #DocumentNumber#', 'El peso neto de una partida de la factura de venta <a href="#DocumentURL#">#DocumentNumber#</a> no corresponde a su cantidad.', 1, 1, '2026-12-11 09:00:00'),
  (53307, 53303, 'en-US', 'Net weight difference in sales invoice #DocumentNumber#', 'The net weight of a line of sales invoice <a href="#DocumentURL#">#DocumentNumber#</a> does not match its quantity.', 0, 1, '2026-12-11 09:00:00'),
  (53308, 53304, 'es-MX', 'Orden de compra creada desde una factura logística', 'Se creó una orden de compra al recibir una factura logística.', 1, 1, '2026-12-11 09:00:00'),
  (53309, 53304, 'en-US', 'Purchase order created from a logistic invoice', 'A purchase order was created on receiving a logistic invoice.', 0, 1, '2026-12-11 09:00:00'),
  (53310, 53305, 'es-MX', 'Orden de compra #DocumentNumber# creada desde factura', 'Se creó la orden de compra <a href="#DocumentURL#">#DocumentNumber#</a> desde una factura de compra.', 1, 1, '2026-12-11 09:00:00'),
  (53311, 53305, 'en-US', 'Purchase order #DocumentNumber# created from invoice', 'Purchase order <a href="#DocumentURL#">#DocumentNumber#</a> was created from a purchase invoice.', 0, 1, '2026-12-11 09:00:00'),
  (53312, 53306, 'es-MX', 'Orden de compra #DocumentNumber# bloqueada por licencias de exportación', 'La parte #PartNumber# (fracción #HTSNumber#) de la orden de compra <a href="#DocumentURL#">#DocumentNumber#</a> quedó bloqueada por licencias de exportación.', 1, 1, '2026-12-11 09:00:00'),
  (53313, 53306, 'en-US', 'Purchase order #DocumentNumber# blocked by export licenses', 'Part #PartNumber# (HTS #HTSNumber#) of purchase order <a href="#DocumentURL#">#DocumentNumber#</a> is blocked by export licenses.', 0, 1, '2026-12-11 09:00:00'),
  (53314, 53307, 'es-MX', 'Partida de orden de compra desbloqueada', 'Una partida de orden de compra quedó desbloqueada por licencias de exportación.', 1, 1, '2026-12-11 09:00:00'),
  (53315, 53307, 'en-US', 'Purchase order line unblocked', 'A purchase order line was unblocked by export licenses.', 0, 1, '2026-12-11 09:00:00'),
  (53316, 53308, 'es-MX', 'Orden de compra #DocumentNumber# sin fracción arancelaria', 'Una parte de la orden de compra <a href="#DocumentURL#">#DocumentNumber#</a> no tiene fracción arancelaria.', 1, 1, '2026-12-11 09:00:00'),
  (53317, 53308, 'en-US', 'Purchase order #DocumentNumber# missing HTS code', 'A part of purchase order <a href="#DocumentURL#">#DocumentNumber#</a> has no HTS code.', 0, 1, '2026-12-11 09:00:00'),
  (53318, 53309, 'es-MX', 'Evento de liberación #DocumentNumber# sin confirmación final', 'El evento del #ReleaseEventDate# de la liberación <a href="#DocumentURL#">#DocumentNumber#</a> no tiene cita de confirmación final.', 1, 1, '2026-12-11 09:00:00'),
  (53319, 53309, 'en-US', 'Release event #DocumentNumber# not confirmed', 'The event of #ReleaseEventDate# of release <a href="#DocumentURL#">#DocumentNumber#</a> has no final confirmation.', 0, 1, '2026-12-11 09:00:00'),
  (53320, 53310, 'es-MX', 'Liberación #DocumentNumber#: cantidad confirmada menor', 'El evento del #ReleaseEventDate# de la liberación <a href="#DocumentURL#">#DocumentNumber#</a> se confirmó con menos cantidad de la requerida.', 1, 1, '2026-12-11 09:00:00'),
  (53321, 53310, 'en-US', 'Release #DocumentNumber#: less quantity confirmed', 'The event of #ReleaseEventDate# of release <a href="#DocumentURL#">#DocumentNumber#</a> was confirmed with less quantity than required.', 0, 1, '2026-12-11 09:00:00'),
  (53322, 53311, 'es-MX', 'Liberación #DocumentNumber#: cantidad confirmada mayor', 'El evento del #ReleaseEventDate# de la liberación <a href="#DocumentURL#">#DocumentNumber#</a> se confirmó con más cantidad de la requerida.', 1, 1, '2026-12-11 09:00:00'),
  (53323, 53311, 'en-US', 'Release #DocumentNumber#: greater quantity confirmed', 'The event of #ReleaseEventDate# of release <a href="#DocumentURL#">#DocumentNumber#</a> was confirmed with more quantity than required.', 0, 1, '2026-12-11 09:00:00'),
  (53324, 53312, 'es-MX', 'Liberación #DocumentNumber#: fecha confirmada posterior', 'El evento del #ReleaseEventDate# de la liberación <a href="#DocumentURL#">#DocumentNumber#</a> se confirmó para una fecha posterior a la requerida.', 1, 1, '2026-12-11 09:00:00'),
  (53325, 53312, 'en-US', 'Release #DocumentNumber#: later date confirmed', 'The event of #ReleaseEventDate# of release <a href="#DocumentURL#">#DocumentNumber#</a> was confirmed for a later date than required.', 0, 1, '2026-12-11 09:00:00'),
  (53326, 53313, 'es-MX', 'Liberación #DocumentNumber#: fecha confirmada anterior', 'El evento del #ReleaseEventDate# de la liberación <a href="#DocumentURL#">#DocumentNumber#</a> se confirmó para una fecha anterior a la requerida.', 1, 1, '2026-12-11 09:00:00'),
  (53327, 53313, 'en-US', 'Release #DocumentNumber#: earlier date confirmed', 'The event of #ReleaseEventDate# of release <a href="#DocumentURL#">#DocumentNumber#</a> was confirmed for an earlier date than required.', 0, 1, '2026-12-11 09:00:00');
-- a purchase invoice of supplier 9001 whose line has no order line yet, from which Pag_AddPurchaseInvoice
-- (?SCM=1&IdInvoice=53300, "new order") creates a purchase order (PurchaseOrderCreatedFromInvoice)
INSERT IGNORE INTO Factura (IdFactura, NumeroFactura, IdCompania, IdMoneda, Estatus, FechaFactura, Tipo, Compra, Activo, IdProveedor,
  IdUbicacionProveedor, IdUbicacion, IndicadorEstado, ModoCreacion, Login, ValorMateriales, Subtotal, Total, EmisorIdPais,
  ReceptorIdPais, IdCliente, IdUbicacionCliente, IdIncoterm, IdFormaPago) VALUES
  (53300, 'FC-53300', 1, 1902, 0, '2026-12-01', 'F', 1, 1, 9001, 9001, 1, 'O', 'F', 'admin', 500, 500, 500, 193, 193, 1, 1, 27542, 27541);
INSERT IGNORE INTO FacturaDetalle (IdDetalleFactura, IdFactura, Item, IdParte, CantidadUMC, PrecioUnitario, Importe, Total, Descripcion) VALUES
  (53300, 53300, 10, 901, 200, 2.5, 500, 500, 'Lámina de acero rolada en frío');
-- a purchase and a sales invoice to which Pop_AddEditItemLite (?IdFactura=53301&Compra=1&IdProveedor=9001, and
-- ?IdFactura=53302&Compra=0) adds a line with missing data (ExceptionPurchaseInvoiceDetail, ExceptionSaleInvoiceDetail), or
-- whose line it edits to a net weight other than its quantity in kilograms (ExceptionNetWeightPurchaseInvoiceDetail,
-- ExceptionNetWeigthSaleInvoiceDetail): the purchase invoice's line 53303, the sales invoice's line 53302
INSERT IGNORE INTO Factura (IdFactura, NumeroFactura, IdCompania, IdMoneda, Estatus, Compra, IdProveedor, IdUbicacionProveedor, IdCliente,
  IdUbicacionCliente, IdUbicacion, FechaFactura, Tipo, Login, IdUbicacionCompania, IdIncoterm, IdFormaPago) VALUES
  (53301, 'FC-53301', 1, 1902, 0, 1, 9001, 9091, 1, 1, 1, '2026-12-01', 'C', 'admin', NULL, NULL, NULL),
  (53302, 'FV-53302', 1, 1902, 0, 0, 901, 1201, 901, 1201, 1, '2026-12-01', 'C', 'admin', 1, 27542, 27541);
INSERT IGNORE INTO FacturaDetalle (IdDetalleFactura, IdFactura, Item, IdParte, CantidadUMC, PrecioUnitario, Importe, Total, Descripcion) VALUES
  (53302, 53302, 10, 902, 100, 2.5, 250, 250, 'Tornillo hexagonal 1/4'),
  (53303, 53301, 10, 902, 100, 2.5, 250, 250, 'Tornillo hexagonal 1/4');
-- the partners' order response (WSTransfer.DataTransfer, document orderResponse: OrdenCompraBLL.UpdateLicenseRequirements)
-- that blocks purchase order OC-9001 by export licenses (PurchaseOrderDetailBlockedExportLicenses for each of its lines):
-- the service's address as the call logs it, and the document type without XSD or XSLT
INSERT IGNORE INTO ST_WebService (IdWebService, WebServiceName, Name, Url, Xsd, Xslt, DisplayName, Active) VALUES
  (53300, 'WSTransfer', NULL, 'http://Servicios/V2/WSTransfer.asmx', NULL, NULL, 'WSTransfer', 1),
  (53301, 'WSTransfer', 'orderResponse', NULL, '', '', 'Respuesta de orden (licencias de exportación)', 1);
-- OperationDataDAL.EnsureOperationDataOfOrder (OperationDataBLL.BlockOrderHeader): the lock row (ST_OperationData, POR)
-- of each line of an order, made unlocked when it has none, and the order's lock rows
DELIMITER //
CREATE OR REPLACE PROCEDURE ST_EnsureOperationDataOfOrder(IN IdOrder INT, IN LoginModified VARCHAR(50))
BEGIN
  INSERT INTO ST_OperationData (DocumentType, IdDocument, DocumentNumber, IdDetail, IdParte, Blocked, LoginModified, ModifiedDate)
  SELECT 'POR', d.IdOrden, o.NumeroOrden, d.IdPartesXOrdenCompra, d.IdParte, 0, LoginModified, NOW()
  FROM ST_PartesXOrdenCompra d JOIN ST_OrdenCompra o ON o.IdOrden = d.IdOrden
  WHERE d.IdOrden = IdOrder
    AND NOT EXISTS (SELECT 1 FROM ST_OperationData x WHERE x.DocumentType = 'POR' AND x.IdDetail = d.IdPartesXOrdenCompra);
  SELECT od.IdOperationData, od.DocumentType AS StringDocumentType, od.IdDocument, od.DocumentNumber, od.IdDetail, od.IdParte,
         od.Blocked, od.IdExceptionBlocked, COALESCE(od.Remark, '') AS Remark, COALESCE(od.LoginModified, '') AS LoginModified,
         COALESCE(od.ModifiedDate, NOW()) AS ModifiedDate
  FROM ST_OperationData od
  WHERE od.DocumentType = 'POR' AND od.IdDocument = IdOrder
  ORDER BY od.IdOperationData;
END //
-- OperationDataDAL.EnsureOperationDataOfOrderDetail (OperationDataBLL.BlockOrderDetail): the lock of one order line, made when
-- missing
CREATE OR REPLACE PROCEDURE ST_EnsureOperationDataOfOrderDetail(IN IdPurchaseOrderDetail INT, IN LoginModified VARCHAR(50))
BEGIN
  INSERT INTO ST_OperationData (DocumentType, IdDocument, DocumentNumber, IdDetail, IdParte, Blocked, LoginModified, ModifiedDate)
  SELECT 'POR', d.IdOrden, o.NumeroOrden, d.IdPartesXOrdenCompra, d.IdParte, 0, LoginModified, NOW()
  FROM ST_PartesXOrdenCompra d JOIN ST_OrdenCompra o ON o.IdOrden = d.IdOrden
  WHERE d.IdPartesXOrdenCompra = IdPurchaseOrderDetail
    AND NOT EXISTS (SELECT 1 FROM ST_OperationData x WHERE x.DocumentType = 'POR' AND x.IdDetail = d.IdPartesXOrdenCompra);
  SELECT od.IdOperationData, od.DocumentType AS StringDocumentType, od.IdDocument, od.DocumentNumber, od.IdDetail, od.IdParte,
         od.Blocked, od.IdExceptionBlocked, COALESCE(od.Remark, '') AS Remark, COALESCE(od.LoginModified, '') AS LoginModified,
         COALESCE(od.ModifiedDate, NOW()) AS ModifiedDate
  FROM ST_OperationData od
  WHERE od.DocumentType = 'POR' AND od.IdDetail = IdPurchaseOrderDetail
  ORDER BY od.IdOperationData;
END //
DELIMITER ;

-- Area: shipments (trafico), port entries, cargo orders and cargo releases (helper hm, ids 53600-53699). Each event of the
-- list below is configured from its one row: the catalogue row, its placeholders (Placeholders, a JSON list: those its
-- runtime's FillReplacements sets), a template (IdNotificationTemplate = the event's id) with es-MX and en-US content
-- (the event's id and id + 50) and its recipient, the traffic notices list 9301 of company 1.
CREATE TEMPORARY TABLE hm_Event (
  IdBusinessEvent INT PRIMARY KEY, ClassName VARCHAR(200), Description VARCHAR(200), EventCode VARCHAR(50),
  IdDocumentType INT NULL, SubjectEs VARCHAR(500), BodyEs TEXT, SubjectEn VARCHAR(500), BodyEn TEXT, Placeholders TEXT
);
-- what the runtimes of a shipment's status (ShipmentStatus*) fill, and what those of a shipment's stretch, equipment,
-- invoice, port entry and cargo order fill
SET @hm_status = '["#UserName#","#CreationDate#","#ShipmentOf#","#DocumentNumber#","#DocumentURL#","#ShipmentDate#","#ShippingPoint#","#Carrier#","#TransportTypePEPOS#","#Bulks#","#BLHouse#","#BLMaster#","#OriginPortDeparture#","#LineAirlineShipPEPOS#","#TractorShipPlanePEPOS#","#CargoTypePEPOS#","#EquipmentTypePEPOS#","#EquipmentNumberPEPOS#","#BoxTypePEPOS#","#ArrivalDatePOS#","#DepartureDatePOS#","#TransportTypePOSPDA#","#CargoTypePOSPDA#","#EquipmentTypePOSPDA#","#EquipmentNumberPOSPDA#","#BoxTypePOSPDA#","#ETA#","#DestArrivalPort#","#LineAirlineShipPOSPDA#","#TractorShipPlanePOSPDA#","#ArrivalDatePOSPDA#","#GoodsArrivalDate#","#ReceivedBy#","#ReceivedDate#","#FinalDestination#"]';
SET @hm_shipment = '["#UserName#","#DocumentNumber#","#OfficeNumber#","#OperationType#","#Inbound#","#ReceivedBy#","#ShipmentOf#","#CreationDate#","#DocumentURL#"]';
SET @hm_pepo = '["#UserName#","#DocumentNumber#","#DocumentURL#","#CarrierNumber1#","#BLHouse#","#BLMaster#","#ShippingPoint#","#FreightPaidUntil#","#LineAirline#","#TractorShipPlane#"]';
SET @hm_popd = '["#UserName#","#DocumentNumber#","#DocumentURL#","#ETA#","#ArrivalDate#","#TransportType#","#DestArrivalPort#","#DepartureDate#","#LineAirline#","#TractorShipPlane#"]';
SET @hm_equipment = '["#UserName#","#DocumentNumber#","#DocumentURL#","#EquipmentNumber#","#CargoType#","#EquipmentType#","#DryRefrigerated#"]';
SET @hm_pdadespacho = '["#UserName#","#DocumentNumber#","#DocumentURL#","#ApplicationDateAdvance#","#ApplicationDatePrevio#","#WarehouseDate#","#PrevioDate#","#BLDate#"]';
SET @hm_eir = '["#UserName#","#DocumentNumber#","#DocumentURL#","#EntryNumber#","#EntryURL#","#CargoOrderNumber#","#CargoOrderURL#","#EIRNumber#","#EIRDate#"]';
SET @hm_portentry = '["#UserName#","#DocumentNumber#","#DocumentURL#","#EntryNumber#","#EntryURL#","#ReportURL#"]';
SET @hm_cargoorder = '["#DocumentNumber#","#DocumentURL#","#UserName#"]';
INSERT INTO hm_Event VALUES
  (53601, 'SupplyTrack.Events.ShipmentCreated', 'Trafico creado', 'SHIPMENT_CREATED', 64,
   'Trafico #DocumentNumber# creado', '<p>#UserName# creó el tráfico #DocumentNumber# (#OperationType#, #Inbound#) de #ShipmentOf# en la oficina #OfficeNumber# el #CreationDate#; lo recibe #ReceivedBy#. #DocumentURL#</p>',
   'Shipment #DocumentNumber# created', '<p>#UserName# created shipment #DocumentNumber# (#OperationType#, #Inbound#) of #ShipmentOf# at office #OfficeNumber# on #CreationDate#; received by #ReceivedBy#. #DocumentURL#</p>', @hm_shipment),
  (53602, 'SupplyTrack.Events.ShipmentCreatedHeader', 'Encabezado de trafico guardado', 'SHIPMENT_HEADER', 64,
   'Trafico #DocumentNumber#: encabezado', '<p>#UserName#: tráfico #DocumentNumber# (#OperationType#) de #ShipmentOf#, estatus #Status#, creado el #CreationDate#.#LineBreak#Origen #ShippingPoint#, puerto #OriginPortDeparture#, arribo #DestArrivalPort#, destino #FinalDestination#. #DocumentURL#</p>',
   'Shipment #DocumentNumber#: header', '<p>#UserName#: shipment #DocumentNumber# (#OperationType#) of #ShipmentOf#, status #Status#, created on #CreationDate#.#LineBreak#Origin #ShippingPoint#, port #OriginPortDeparture#, arrival #DestArrivalPort#, destination #FinalDestination#. #DocumentURL#</p>',
   '["#DocumentNumber#","#CreationDate#","#ShipmentOf#","#Status#","#UserName#","#OperationType#","#DocumentURL#","#ShippingPoint#","#OriginPortDeparture#","#DestArrivalPort#","#FinalDestination#","#LineBreak#"]'),
  (53603, 'SupplyTrack.Events.ShipmentModified', 'Trafico modificado', 'SHIPMENT_MODIFIED', 64,
   'Trafico #DocumentNumber# modificado', '<p>#UserName# modificó el tráfico #DocumentNumber# (#OperationType#, #Inbound#) de #ShipmentOf# en la oficina #OfficeNumber#, creado el #CreationDate#; lo recibe #ReceivedBy#. #DocumentURL#</p>',
   'Shipment #DocumentNumber# modified', '<p>#UserName# modified shipment #DocumentNumber# (#OperationType#, #Inbound#) of #ShipmentOf# at office #OfficeNumber#, created on #CreationDate#; received by #ReceivedBy#. #DocumentURL#</p>', @hm_shipment),
  (53613, 'SupplyTrack.Events.PortEntryCreated', 'Entrada a puerto creada', 'PORT_ENTRY_CREATED', 62,
   'Trafico #DocumentNumber#: entrada #EntryNumber# creada', '<p>#UserName# registró la entrada a puerto #EntryNumber# del tráfico #DocumentNumber#. #EntryURL# #ReportURL# #DocumentURL#</p>',
   'Shipment #DocumentNumber#: entry #EntryNumber# created', '<p>#UserName# recorded port entry #EntryNumber# of shipment #DocumentNumber#. #EntryURL# #ReportURL# #DocumentURL#</p>', @hm_portentry),
  (53614, 'SupplyTrack.Events.PortEntryModified', 'Entrada a puerto modificada', 'PORT_ENTRY_MODIFIED', 62,
   'Trafico #DocumentNumber#: entrada #EntryNumber# modificada', '<p>#UserName# modificó la entrada a puerto #EntryNumber# del tráfico #DocumentNumber#. #EntryURL# #ReportURL# #DocumentURL#</p>',
   'Shipment #DocumentNumber#: entry #EntryNumber# modified', '<p>#UserName# modified port entry #EntryNumber# of shipment #DocumentNumber#. #EntryURL# #ReportURL# #DocumentURL#</p>', @hm_portentry),
  (53615, 'SupplyTrack.Events.PortEntryHazmat', 'Mercancia peligrosa en la entrada a puerto', 'PORT_ENTRY_HAZMAT', 62,
   'Trafico #DocumentNumber#: material peligroso en la entrada #EntryNumber#', '<p>#UserName# marcó material peligroso en la entrada #EntryNumber# del tráfico #DocumentNumber#: #Comments#. #EntryURL# #ReportURL#</p>',
   'Shipment #DocumentNumber#: hazardous material in entry #EntryNumber#', '<p>#UserName# marked hazardous material in entry #EntryNumber# of shipment #DocumentNumber#: #Comments#. #EntryURL# #ReportURL#</p>',
   '["#UserName#","#DocumentNumber#","#DocumentURL#","#EntryNumber#","#EntryURL#","#ReportURL#","#Comments#"]'),
  (53616, 'SupplyTrack.Events.PortEntryDamaged', 'Mercancia danada en la entrada a puerto', 'PORT_ENTRY_DAMAGED', 62,
   'Trafico #DocumentNumber#: mercancía dañada en la entrada #EntryNumber#', '<p>#UserName# marcó mercancía dañada en la entrada #EntryNumber# del tráfico #DocumentNumber#: #Comments#. #EntryURL# #ReportURL#</p>',
   'Shipment #DocumentNumber#: damaged goods in entry #EntryNumber#', '<p>#UserName# marked damaged goods in entry #EntryNumber# of shipment #DocumentNumber#: #Comments#. #EntryURL# #ReportURL#</p>',
   '["#UserName#","#DocumentNumber#","#DocumentURL#","#EntryNumber#","#EntryURL#","#ReportURL#","#Comments#"]'),
  (53617, 'SupplyTrack.Events.PEPOCreated', 'Tramo punto de embarque - puerto de origen creado', 'PEPO_CREATED', 64,
   'Trafico #DocumentNumber#: salida del punto de embarque', '<p>#UserName# registró la salida de #ShippingPoint# del tráfico #DocumentNumber#: transportista #CarrierNumber1# (#LineAirline#, #TractorShipPlane#), BL #BLHouse# / #BLMaster#, flete pagado hasta #FreightPaidUntil#. #DocumentURL#</p>',
   'Shipment #DocumentNumber#: departure from the shipping point', '<p>#UserName# recorded the departure from #ShippingPoint# of shipment #DocumentNumber#: carrier #CarrierNumber1# (#LineAirline#, #TractorShipPlane#), BL #BLHouse# / #BLMaster#, freight paid until #FreightPaidUntil#. #DocumentURL#</p>', @hm_pepo),
  (53618, 'SupplyTrack.Events.PEPOModified', 'Tramo punto de embarque - puerto de origen modificado', 'PEPO_MODIFIED', 64,
   'Trafico #DocumentNumber#: salida del punto de embarque modificada', '<p>#UserName# modificó la salida de #ShippingPoint# del tráfico #DocumentNumber#: transportista #CarrierNumber1# (#LineAirline#, #TractorShipPlane#), BL #BLHouse# / #BLMaster#, flete pagado hasta #FreightPaidUntil#. #DocumentURL#</p>',
   'Shipment #DocumentNumber#: departure from the shipping point modified', '<p>#UserName# modified the departure from #ShippingPoint# of shipment #DocumentNumber#: carrier #CarrierNumber1# (#LineAirline#, #TractorShipPlane#), BL #BLHouse# / #BLMaster#, freight paid until #FreightPaidUntil#. #DocumentURL#</p>', @hm_pepo),
  (53619, 'SupplyTrack.Events.POPDCreated', 'Tramo puerto de origen - puerto de destino creado', 'POPD_CREATED', 64,
   'Trafico #DocumentNumber#: en camino a #DestArrivalPort#', '<p>#UserName# registró el tramo a #DestArrivalPort# del tráfico #DocumentNumber# (#TransportType#, #LineAirline#, #TractorShipPlane#): salida #DepartureDate#, ETA #ETA#, arribo #ArrivalDate#. #DocumentURL#</p>',
   'Shipment #DocumentNumber#: on its way to #DestArrivalPort#', '<p>#UserName# recorded the stretch to #DestArrivalPort# of shipment #DocumentNumber# (#TransportType#, #LineAirline#, #TractorShipPlane#): departure #DepartureDate#, ETA #ETA#, arrival #ArrivalDate#. #DocumentURL#</p>', @hm_popd),
  (53620, 'SupplyTrack.Events.POPDModified', 'Tramo puerto de origen - puerto de destino modificado', 'POPD_MODIFIED', 64,
   'Trafico #DocumentNumber#: tramo a #DestArrivalPort# modificado', '<p>#UserName# modificó el tramo a #DestArrivalPort# del tráfico #DocumentNumber# (#TransportType#, #LineAirline#, #TractorShipPlane#): salida #DepartureDate#, ETA #ETA#, arribo #ArrivalDate#. #DocumentURL#</p>',
   'Shipment #DocumentNumber#: stretch to #DestArrivalPort# modified', '<p>#UserName# modified the stretch to #DestArrivalPort# of shipment #DocumentNumber# (#TransportType#, #LineAirline#, #TractorShipPlane#): departure #DepartureDate#, ETA #ETA#, arrival #ArrivalDate#. #DocumentURL#</p>', @hm_popd),
  (53621, 'SupplyTrack.Events.EquipmentAdded', 'Equipo agregado al trafico', 'EQUIPMENT_ADDED', 64,
   'Trafico #DocumentNumber#: equipo #EquipmentNumber# agregado', '<p>#UserName# agregó el equipo #EquipmentNumber# (#EquipmentType#, #CargoType#, #DryRefrigerated#) al tráfico #DocumentNumber#. #DocumentURL#</p>',
   'Shipment #DocumentNumber#: equipment #EquipmentNumber# added', '<p>#UserName# added equipment #EquipmentNumber# (#EquipmentType#, #CargoType#, #DryRefrigerated#) to shipment #DocumentNumber#. #DocumentURL#</p>', @hm_equipment),
  (53622, 'SupplyTrack.Events.EquipmentModified', 'Equipo del trafico modificado', 'EQUIPMENT_MODIFIED', 64,
   'Trafico #DocumentNumber#: equipo #EquipmentNumber# modificado', '<p>#UserName# modificó el equipo #EquipmentNumber# (#EquipmentType#, #CargoType#, #DryRefrigerated#) del tráfico #DocumentNumber#. #DocumentURL#</p>',
   'Shipment #DocumentNumber#: equipment #EquipmentNumber# modified', '<p>#UserName# modified equipment #EquipmentNumber# (#EquipmentType#, #CargoType#, #DryRefrigerated#) of shipment #DocumentNumber#. #DocumentURL#</p>', @hm_equipment),
  (53623, 'SupplyTrack.Events.InvoiceAddedToShipment', 'Factura agregada al trafico', 'INVOICE_ADDED_SHIPMENT', 64,
   'Trafico #DocumentNumber#: factura #InvoiceNumber# agregada', '<p>#UserName# agregó la factura #InvoiceNumber# al tráfico #DocumentNumber#. #InvoiceURL# #DocumentURL#</p>',
   'Shipment #DocumentNumber#: invoice #InvoiceNumber# added', '<p>#UserName# added invoice #InvoiceNumber# to shipment #DocumentNumber#. #InvoiceURL# #DocumentURL#</p>',
   '["#UserName#","#DocumentNumber#","#DocumentURL#","#InvoiceNumber#","#InvoiceURL#"]'),
  (53624, 'SupplyTrack.Events.PDADespachoCreated', 'Despacho en puerto de arribo creado', 'PDA_DESPACHO_CREATED', 64,
   'Trafico #DocumentNumber#: despacho registrado', '<p>#UserName# registró el despacho del tráfico #DocumentNumber#: solicitud de anticipo #ApplicationDateAdvance#, de previo #ApplicationDatePrevio#, almacén #WarehouseDate#, previo #PrevioDate#, BL #BLDate#. #DocumentURL#</p>',
   'Shipment #DocumentNumber#: clearance recorded', '<p>#UserName# recorded the clearance of shipment #DocumentNumber#: advance request #ApplicationDateAdvance#, inspection request #ApplicationDatePrevio#, warehouse #WarehouseDate#, inspection #PrevioDate#, BL #BLDate#. #DocumentURL#</p>', @hm_pdadespacho),
  (53625, 'SupplyTrack.Events.PDADespachoModified', 'Despacho en puerto de arribo modificado', 'PDA_DESPACHO_MODIFIED', 64,
   'Trafico #DocumentNumber#: despacho modificado', '<p>#UserName# modificó el despacho del tráfico #DocumentNumber#: solicitud de anticipo #ApplicationDateAdvance#, de previo #ApplicationDatePrevio#, almacén #WarehouseDate#, previo #PrevioDate#, BL #BLDate#. #DocumentURL#</p>',
   'Shipment #DocumentNumber#: clearance modified', '<p>#UserName# modified the clearance of shipment #DocumentNumber#: advance request #ApplicationDateAdvance#, inspection request #ApplicationDatePrevio#, warehouse #WarehouseDate#, inspection #PrevioDate#, BL #BLDate#. #DocumentURL#</p>', @hm_pdadespacho),
  (53626, 'SupplyTrack.Events.PDDFCreated', 'Tramo puerto de arribo - destino final creado', 'PDDF_CREATED', 64,
   'Trafico #DocumentNumber#: orden de carga #CargoOrderNumber# al destino final', '<p>#UserName# registró la orden de carga #CargoOrderNumber# de la entrada #EntryNumber# del tráfico #DocumentNumber#. #CargoOrderURL# #EntryURL# #DocumentURL#</p>',
   'Shipment #DocumentNumber#: cargo order #CargoOrderNumber# to the final destination', '<p>#UserName# recorded cargo order #CargoOrderNumber# of entry #EntryNumber# of shipment #DocumentNumber#. #CargoOrderURL# #EntryURL# #DocumentURL#</p>',
   '["#UserName#","#DocumentNumber#","#DocumentURL#","#EntryNumber#","#EntryURL#","#CargoOrderNumber#","#CargoOrderURL#"]'),
  (53627, 'SupplyTrack.Events.EIRAdded', 'EIR agregado', 'EIR_ADDED', 64,
   'Trafico #DocumentNumber#: EIR #EIRNumber# agregado', '<p>#UserName# agregó el EIR #EIRNumber# del #EIRDate# a la orden de carga #CargoOrderNumber# (entrada #EntryNumber#) del tráfico #DocumentNumber#. #CargoOrderURL# #DocumentURL#</p>',
   'Shipment #DocumentNumber#: EIR #EIRNumber# added', '<p>#UserName# added EIR #EIRNumber# of #EIRDate# to cargo order #CargoOrderNumber# (entry #EntryNumber#) of shipment #DocumentNumber#. #CargoOrderURL# #DocumentURL#</p>', @hm_eir),
  (53628, 'SupplyTrack.Events.EIRModified', 'EIR modificado', 'EIR_MODIFIED', 64,
   'Trafico #DocumentNumber#: EIR #EIRNumber# modificado', '<p>#UserName# modificó el EIR #EIRNumber# del #EIRDate# de la orden de carga #CargoOrderNumber# (entrada #EntryNumber#) del tráfico #DocumentNumber#. #CargoOrderURL# #DocumentURL#</p>',
   'Shipment #DocumentNumber#: EIR #EIRNumber# modified', '<p>#UserName# modified EIR #EIRNumber# of #EIRDate# of cargo order #CargoOrderNumber# (entry #EntryNumber#) of shipment #DocumentNumber#. #CargoOrderURL# #DocumentURL#</p>', @hm_eir),
  (53629, 'SupplyTrack.Events.CargoOrderModified', 'Orden de carga modificada', 'CARGO_ORDER_MODIFIED', NULL,
   'Orden de carga #DocumentNumber# modificada', '<p>#UserName# modificó la orden de carga #DocumentNumber#. #DocumentURL#</p>',
   'Cargo order #DocumentNumber# modified', '<p>#UserName# modified cargo order #DocumentNumber#. #DocumentURL#</p>', @hm_cargoorder),
  (53630, 'SupplyTrack.Events.CargoOrderClosed', 'Orden de carga cerrada', 'CARGO_ORDER_CLOSED', NULL,
   'Orden de carga #DocumentNumber# cerrada', '<p>#UserName# cerró la orden de carga #DocumentNumber#. #DocumentURL#</p>',
   'Cargo order #DocumentNumber# closed', '<p>#UserName# closed cargo order #DocumentNumber#. #DocumentURL#</p>', @hm_cargoorder),
  (53631, 'SupplyTrack.Events.CargoOrderDifCityFreight', 'Orden de carga con flete a otra ciudad', 'CARGO_ORDER_DIF_CITY', NULL,
   'Orden de carga #DocumentNumber#: flete a otra ciudad', '<p>#UserName# registró la orden de carga #DocumentNumber# con flete a una ciudad distinta. #DocumentURL#</p>',
   'Cargo order #DocumentNumber#: freight to another city', '<p>#UserName# recorded cargo order #DocumentNumber# with freight to a different city. #DocumentURL#</p>', @hm_cargoorder),
  (53632, 'SupplyTrack.Events.CargoReleaseCreated', 'Liberacion de carga creada', 'CARGO_RELEASE_CREATED', NULL,
   'Liberación de carga #DocumentNumber# creada', '<p>Se creó la liberación de carga #DocumentNumber#. #DocumentURL#</p>',
   'Cargo release #DocumentNumber# created', '<p>Cargo release #DocumentNumber# was created. #DocumentURL#</p>', '["#DocumentNumber#","#DocumentURL#"]'),
  (53633, 'SupplyTrack.Events.CargoReleaseAuthorized', 'Liberacion de carga autorizada', 'CARGO_RELEASE_AUTHORIZED', NULL,
   'Liberación de carga #DocumentNumber# autorizada', '<p>Se autorizó la liberación de carga #DocumentNumber#. #DocumentURL#</p>',
   'Cargo release #DocumentNumber# authorized', '<p>Cargo release #DocumentNumber# was authorized. #DocumentURL#</p>', '["#DocumentNumber#","#DocumentURL#"]'),
  (53634, 'SupplyTrack.Events.CargoReleaseClosed', 'Liberacion de carga cerrada', 'CARGO_RELEASE_CLOSED', NULL,
   'Liberación de carga #DocumentNumber# cerrada', '<p>Se cerró la liberación de carga #DocumentNumber#. #DocumentURL#</p>',
   'Cargo release #DocumentNumber# closed', '<p>Cargo release #DocumentNumber# was closed. #DocumentURL#</p>', '["#DocumentNumber#","#DocumentURL#"]'),
  (53635, 'SupplyTrack.Events.CargoReleaseInvoiceCreated', 'Factura de la liberacion de carga creada', 'CARGO_RELEASE_INVOICE', NULL,
   'Liberación de carga #DocumentNumber#: factura #InvoiceNumber#', '<p>#UserName# facturó la liberación de carga #DocumentNumber# con la factura #InvoiceNumber#.</p>',
   'Cargo release #DocumentNumber#: invoice #InvoiceNumber#', '<p>#UserName# invoiced cargo release #DocumentNumber# with invoice #InvoiceNumber#.</p>', '["#DocumentNumber#","#InvoiceNumber#","#UserName#"]'),
  (53636, 'SupplyTrack.Events.CargoReleaseOpened', 'Liberacion de carga reabierta', 'CARGO_RELEASE_OPENED', NULL,
   'Liberación de carga #DocumentNumber# reabierta', '<p>#UserName# reabrió la liberación de carga #DocumentNumber#. #DocumentURL#</p>',
   'Cargo release #DocumentNumber# reopened', '<p>#UserName# reopened cargo release #DocumentNumber#. #DocumentURL#</p>', '["#DocumentNumber#","#DocumentURL#","#UserName#"]');
-- a shipment's status events (ShipmentTraficoBLL.AsignarEstatusTrafico, Pag_Shipment's new shipment): one template
-- each, the status named in its subject
INSERT INTO hm_Event
  SELECT Id, CONCAT('SupplyTrack.Events.', Class), CONCAT('Trafico ', StatusEs), Code, 64,
    CONCAT('Trafico #DocumentNumber#: ', StatusEs),
    CONCAT('<p>#UserName#: el tráfico #DocumentNumber# de #ShipmentOf# (creado el #CreationDate#) está ', StatusEs, '. Origen #ShippingPoint#, arribo #DestArrivalPort# (ETA #ETA#), destino final #FinalDestination#. #DocumentURL#</p>'),
    CONCAT('Shipment #DocumentNumber#: ', StatusEn),
    CONCAT('<p>#UserName#: shipment #DocumentNumber# of #ShipmentOf# (created on #CreationDate#) is ', StatusEn, '. Origin #ShippingPoint#, arrival #DestArrivalPort# (ETA #ETA#), final destination #FinalDestination#. #DocumentURL#</p>'),
    @hm_status
  FROM (SELECT 53604 Id, 'ShipmentStatusPending' Class, 'SHIPMENT_PENDING' Code, 'pendiente de embarque' StatusEs, 'pending shipment' StatusEn
    UNION ALL SELECT 53605, 'ShipmentStatusInTransitPO', 'SHIPMENT_IN_TRANSIT_PO', 'en tránsito al puerto de origen', 'in transit to the port of origin'
    UNION ALL SELECT 53606, 'ShipmentStatusInPOS', 'SHIPMENT_IN_POS', 'en el puerto de origen', 'at the port of origin'
    UNION ALL SELECT 53607, 'ShipmentStatusInTransitPDA', 'SHIPMENT_IN_TRANSIT_PDA', 'en tránsito al puerto de arribo', 'in transit to the port of arrival'
    UNION ALL SELECT 53608, 'ShipmentStatusInPDA', 'SHIPMENT_IN_PDA', 'en el puerto de arribo', 'at the port of arrival'
    UNION ALL SELECT 53609, 'ShipmentStatusInDispatchProcess', 'SHIPMENT_IN_DISPATCH', 'en proceso de despacho', 'in the dispatch process'
    UNION ALL SELECT 53610, 'ShipmentStatusPartiallyDispatched', 'SHIPMENT_PARTIALLY_DISPATCHED', 'despachado parcialmente', 'partially dispatched'
    UNION ALL SELECT 53611, 'ShipmentStatusCompletelyDispatched', 'SHIPMENT_COMPLETELY_DISPATCHED', 'despachado por completo', 'completely dispatched'
    UNION ALL SELECT 53612, 'ShipmentStatusShipmentsDelivered', 'SHIPMENT_DELIVERED', 'entregado', 'delivered') s;
INSERT IGNORE INTO ST_BusinessEvent (IdBusinessEvent, ClassName, Description, Active, EventCode, IdDocumentType)
  SELECT IdBusinessEvent, ClassName, Description, 1, EventCode, IdDocumentType FROM hm_Event;
INSERT INTO ST_BusinessEventReplacement (IdBusinessEvent, Placeholder)
  SELECT e.IdBusinessEvent, p.Placeholder FROM hm_Event e,
    JSON_TABLE(e.Placeholders, '$[*]' COLUMNS (Placeholder VARCHAR(100) PATH '$')) p
  WHERE NOT EXISTS (SELECT 1 FROM ST_BusinessEventReplacement r WHERE r.IdBusinessEvent = e.IdBusinessEvent AND r.Placeholder = p.Placeholder);
INSERT IGNORE INTO ST_NotificationTemplate (IdNotificationTemplate, TemplateCode, ModifiedDate, Active)
  SELECT IdBusinessEvent, EventCode, '2026-12-01 09:00:00', 1 FROM hm_Event;
INSERT IGNORE INTO ST_NotificationRecipient (IdNotificationRecipient, IdNotificationTemplate, IdDistributionList, IdBusinessEvent, SendEmail, SendInbox, SendUpdate, Active)
  SELECT IdBusinessEvent, IdBusinessEvent, 9301, IdBusinessEvent, 1, 1, 0, 1 FROM hm_Event;
INSERT IGNORE INTO ST_NotificationContent (IdNotificationContent, IdNotificationTemplate, Culture, Subject, Body, IsDefault, Active, ModifiedDate)
  SELECT IdBusinessEvent, IdBusinessEvent, 'es-MX', SubjectEs, BodyEs, 1, 1, '2026-12-01 09:00:00' FROM hm_Event
  UNION ALL SELECT IdBusinessEvent + 50, IdBusinessEvent, 'en-US', SubjectEn, BodyEn, 0, 1, '2026-12-01 09:00:00' FROM hm_Event;
DROP TEMPORARY TABLE hm_Event;
-- The document reference that NotificationTemplateBLL.SendNotification reads when an event brings neither a milestone
-- nor an exception (id 0, as hi's block seeds it: the demo company's pedimento 901)
SET @hm_sql_mode = @@SESSION.sql_mode;
SET SESSION sql_mode = CONCAT(@@SESSION.sql_mode, ',NO_AUTO_VALUE_ON_ZERO');
INSERT IGNORE INTO ST_DocumentReference (IdDocumentReference, IdPedimento) VALUES (0, 901);
SET SESSION sql_mode = @hm_sql_mode;
-- NotificationTemplateBLL.AddIdsPadreShipment finds a cargo order event's shipments in ST_CargoOrder and
-- ST_CargoOrderDetail: the cargo orders' tables CargoOrder and CargoOrderDetail under those names
CREATE OR REPLACE VIEW ST_CargoOrder AS SELECT * FROM CargoOrder;
CREATE OR REPLACE VIEW ST_CargoOrderDetail AS SELECT * FROM CargoOrderDetail;

-- Purchases (hk): the purchase invoice events (fiscal, miscellaneous and transit: created, opened, closed, authorized,
-- canceled; COVE required and generated; quantities against the release; price against the order; from a delivery) and
-- the purchase release events (created, confirmed, authorized, blocked by export licenses), each with its template to the
-- traffic notices list 9301 of the demo company; the purchase invoice's document type (PIN). Ids 53400-53499.
INSERT IGNORE INTO ST_DocumentType (IdDocumentType, Code, Nombre, Name) VALUES (53400, 'PIN', 'Factura de compra', 'Purchase invoice');
INSERT IGNORE INTO ST_BusinessEvent (IdBusinessEvent, ClassName, Description, Active, EventCode, IdDocumentType) VALUES
  (53400, 'SupplyTrack.Events.PurchaseFiscalInvoiceAuthorized', 'Factura de compra fiscal autorizada', 1, 'PFI_AUTHORIZED', 53400),
  (53401, 'SupplyTrack.Events.PurchaseFiscalInvoiceCanceled', 'Factura de compra fiscal cancelada', 1, 'PFI_CANCELED', 53400),
  (53402, 'SupplyTrack.Events.PurchaseFiscalInvoiceClosed', 'Factura de compra fiscal cerrada', 1, 'PFI_CLOSED', 53400),
  (53403, 'SupplyTrack.Events.PurchaseFiscalInvoiceOpened', 'Factura de compra fiscal reabierta', 1, 'PFI_OPENED', 53400),
  (53404, 'SupplyTrack.Events.PurchaseInvoiceAuthorized', 'Factura de compra autorizada', 1, 'PIN_AUTHORIZED', 53400),
  (53405, 'SupplyTrack.Events.PurchaseInvoiceCOVEGenerated', 'COVE generado de la factura de compra', 1, 'PIN_COVE_GENERATED', 53400),
  (53406, 'SupplyTrack.Events.PurchaseInvoiceCOVERequired', 'Factura de compra requiere COVE', 1, 'PIN_COVE_REQUIRED', 53400),
  (53407, 'SupplyTrack.Events.PurchaseInvoiceCanceled', 'Factura de compra cancelada', 1, 'PIN_CANCELED', 53400),
  (53408, 'SupplyTrack.Events.PurchaseInvoiceClosed', 'Factura de compra cerrada', 1, 'PIN_CLOSED', 53400),
  (53409, 'SupplyTrack.Events.PurchaseInvoiceCreated', 'Factura de compra creada', 1, 'PIN_CREATED', 53400),
  (53410, 'SupplyTrack.Events.PurchaseInvoiceDetailPartQuantityOver', 'Factura de compra con cantidad mayor a la confirmada', 1, 'PIN_QTY_OVER', 53400),
  (53411, 'SupplyTrack.Events.PurchaseInvoiceDetailPartQuantityShort', 'Factura de compra con cantidad menor a la confirmada', 1, 'PIN_QTY_SHORT', 53400),
  (53412, 'SupplyTrack.Events.PurchaseInvoiceFromDelivery', 'Factura de compra recibida por entrega', 1, 'PIN_FROM_DELIVERY', 53400),
  (53413, 'SupplyTrack.Events.PurchaseInvoiceOpened', 'Factura de compra reabierta', 1, 'PIN_OPENED', 53400),
  (53414, 'SupplyTrack.Events.PurchaseInvoicePartUnitaryPriceDifferentToOrder', 'Precio unitario de la factura de compra distinto al de la orden', 1, 'PIN_PRICE_DIFF', 53400),
  (53415, 'SupplyTrack.Events.PurchaseInvoiceWithoutReleaseEvent', 'Factura de compra sin evento de liberación', 1, 'PIN_NO_RELEASE', 53400),
  (53416, 'SupplyTrack.Events.PurchaseReleaseAuthorized', 'Liberación de compra autorizada', 1, 'REL_AUTHORIZED', 10801),
  (53417, 'SupplyTrack.Events.PurchaseReleaseBlockedExportLicenses', 'Liberación de compra bloqueada por licencias de exportación', 1, 'REL_BLOCKED_LICENSES', 10801),
  (53418, 'SupplyTrack.Events.PurchaseReleaseConfirmed', 'Liberación de compra confirmada', 1, 'REL_CONFIRMED', 10801),
  (53419, 'SupplyTrack.Events.PurchaseReleaseCreated', 'Liberación de compra creada', 1, 'REL_CREATED', 10801),
  (53421, 'SupplyTrack.Events.PurchasetransitInvoiceAuthorized', 'Factura de compra de tránsito autorizada', 1, 'PTI_AUTHORIZED', 53400),
  (53422, 'SupplyTrack.Events.PurchasetransitInvoiceClosed', 'Factura de compra de tránsito cerrada', 1, 'PTI_CLOSED', 53400),
  (53423, 'SupplyTrack.Events.PurchasetransitInvoiceCreated', 'Factura de compra de tránsito creada', 1, 'PTI_CREATED', 53400),
  (53424, 'SupplyTrack.Events.PurchasetransitInvoiceOpened', 'Factura de compra de tránsito reabierta', 1, 'PTI_OPENED', 53400);
INSERT IGNORE INTO ST_BusinessEventReplacement (IdBusinessEventReplacement, IdBusinessEvent, Placeholder) VALUES
  (53400, 53400, '#DocumentNumber#'), (53401, 53400, '#DocumentURL#'), (53402, 53400, '#UserName#'),
  (53403, 53400, '#GoodLocation#'), (53404, 53401, '#DocumentNumber#'), (53405, 53401, '#DocumentURL#'),
  (53406, 53401, '#UserName#'), (53407, 53402, '#DocumentNumber#'), (53408, 53402, '#DocumentURL#'),
  (53409, 53402, '#UserName#'), (53410, 53403, '#DocumentNumber#'), (53411, 53403, '#DocumentURL#'),
  (53412, 53403, '#UserName#'), (53413, 53404, '#DocumentNumber#'), (53414, 53404, '#DocumentURL#'),
  (53415, 53404, '#UserName#'), (53416, 53404, '#GoodLocation#'), (53417, 53405, '#NumberofCOVE#'),
  (53418, 53405, '#DocumentNumber#'), (53419, 53405, '#DocumentURL#'), (53420, 53406, '#DocumentNumber#'),
  (53421, 53406, '#DocumentURL#'), (53422, 53407, '#DocumentNumber#'), (53423, 53407, '#DocumentURL#'),
  (53424, 53407, '#UserName#'), (53425, 53408, '#DocumentNumber#'), (53426, 53408, '#DocumentURL#'),
  (53427, 53408, '#UserName#'), (53428, 53409, '#DocumentNumber#'), (53429, 53409, '#DocumentURL#'),
  (53430, 53409, '#UserName#'), (53431, 53410, '#DocumentNumber#'), (53432, 53410, '#DocumentURL#'),
  (53433, 53411, '#DocumentNumber#'), (53434, 53411, '#DocumentURL#'), (53435, 53412, '#ControlNumber#'),
  (53436, 53413, '#DocumentNumber#'), (53437, 53413, '#DocumentURL#'), (53438, 53413, '#UserName#'),
  (53439, 53414, '#InvoiceNumber#'), (53440, 53414, '#DocumentNumber#'), (53441, 53414, '#PartNumber#'),
  (53442, 53414, '#DocumentItem#'), (53443, 53416, '#DocumentNumber#'), (53444, 53416, '#DocumentURL#'),
  (53445, 53417, '#DocumentNumber#'), (53446, 53417, '#DocumentURL#'), (53447, 53418, '#DocumentNumber#'),
  (53448, 53418, '#DocumentURL#'), (53449, 53419, '#DocumentNumber#'), (53450, 53419, '#DocumentURL#'),
  (53451, 53421, '#DocumentNumber#'), (53452, 53421, '#DocumentURL#'), (53453, 53421, '#UserName#'),
  (53454, 53421, '#GoodLocation#'), (53455, 53422, '#DocumentNumber#'), (53456, 53422, '#DocumentURL#'),
  (53457, 53422, '#UserName#'), (53458, 53423, '#DocumentNumber#'), (53459, 53423, '#DocumentURL#'),
  (53460, 53423, '#UserName#'), (53461, 53424, '#DocumentNumber#'), (53462, 53424, '#DocumentURL#'),
  (53463, 53424, '#UserName#');
INSERT IGNORE INTO ST_NotificationTemplate (IdNotificationTemplate, TemplateCode, ModifiedDate, Active) VALUES
  (53400, 'PFI_AUTHORIZED', '2026-12-01 09:00:00', 1),
  (53401, 'PFI_CANCELED', '2026-12-01 09:00:00', 1),
  (53402, 'PFI_CLOSED', '2026-12-01 09:00:00', 1),
  (53403, 'PFI_OPENED', '2026-12-01 09:00:00', 1),
  (53404, 'PIN_AUTHORIZED', '2026-12-01 09:00:00', 1),
  (53405, 'PIN_COVE_GENERATED', '2026-12-01 09:00:00', 1),
  (53406, 'PIN_COVE_REQUIRED', '2026-12-01 09:00:00', 1),
  (53407, 'PIN_CANCELED', '2026-12-01 09:00:00', 1),
  (53408, 'PIN_CLOSED', '2026-12-01 09:00:00', 1),
  (53409, 'PIN_CREATED', '2026-12-01 09:00:00', 1),
  (53410, 'PIN_QTY_OVER', '2026-12-01 09:00:00', 1),
  (53411, 'PIN_QTY_SHORT', '2026-12-01 09:00:00', 1),
  (53412, 'PIN_FROM_DELIVERY', '2026-12-01 09:00:00', 1),
  (53413, 'PIN_OPENED', '2026-12-01 09:00:00', 1),
  (53414, 'PIN_PRICE_DIFF', '2026-12-01 09:00:00', 1),
  (53415, 'PIN_NO_RELEASE', '2026-12-01 09:00:00', 1),
  (53416, 'REL_AUTHORIZED', '2026-12-01 09:00:00', 1),
  (53417, 'REL_BLOCKED_LICENSES', '2026-12-01 09:00:00', 1),
  (53418, 'REL_CONFIRMED', '2026-12-01 09:00:00', 1),
  (53419, 'REL_CREATED', '2026-12-01 09:00:00', 1),
  (53421, 'PTI_AUTHORIZED', '2026-12-01 09:00:00', 1),
  (53422, 'PTI_CLOSED', '2026-12-01 09:00:00', 1),
  (53423, 'PTI_CREATED', '2026-12-01 09:00:00', 1),
  (53424, 'PTI_OPENED', '2026-12-01 09:00:00', 1);
INSERT IGNORE INTO ST_NotificationRecipient (IdNotificationRecipient, IdNotificationTemplate, IdDistributionList, IdBusinessEvent, SendEmail, SendInbox, SendUpdate, Active) VALUES
  (53400, 53400, 9301, 53400, 1, 1, 0, 1),
  (53401, 53401, 9301, 53401, 1, 1, 0, 1),
  (53402, 53402, 9301, 53402, 1, 1, 0, 1),
  (53403, 53403, 9301, 53403, 1, 1, 0, 1),
  (53404, 53404, 9301, 53404, 1, 1, 0, 1),
  (53405, 53405, 9301, 53405, 1, 1, 0, 1),
  (53406, 53406, 9301, 53406, 1, 1, 0, 1),
  (53407, 53407, 9301, 53407, 1, 1, 0, 1),
  (53408, 53408, 9301, 53408, 1, 1, 0, 1),
  (53409, 53409, 9301, 53409, 1, 1, 0, 1),
  (53410, 53410, 9301, 53410, 1, 1, 0, 1),
  (53411, 53411, 9301, 53411, 1, 1, 0, 1),
  (53412, 53412, 9301, 53412, 1, 1, 0, 1),
  (53413, 53413, 9301, 53413, 1, 1, 0, 1),
  (53414, 53414, 9301, 53414, 1, 1, 0, 1),
  (53415, 53415, 9301, 53415, 1, 1, 0, 1),
  (53416, 53416, 9301, 53416, 1, 1, 0, 1),
  (53417, 53417, 9301, 53417, 1, 1, 0, 1),
  (53418, 53418, 9301, 53418, 1, 1, 0, 1),
  (53419, 53419, 9301, 53419, 1, 1, 0, 1),
  (53421, 53421, 9301, 53421, 1, 1, 0, 1),
  (53422, 53422, 9301, 53422, 1, 1, 0, 1),
  (53423, 53423, 9301, 53423, 1, 1, 0, 1),
  (53424, 53424, 9301, 53424, 1, 1, 0, 1);
INSERT IGNORE INTO ST_NotificationContent (IdNotificationContent, IdNotificationTemplate, Culture, Subject, Body, IsDefault, Active, ModifiedDate) VALUES
  (53400, 53400, 'es-MX', 'Factura fiscal #DocumentNumber# autorizada',
   '<p>#UserName# autorizó la factura fiscal <a href="#DocumentURL#">#DocumentNumber#</a> para #GoodLocation#.</p>', 1, 1, '2026-12-01 09:00:00'),
  (53450, 53400, 'en-US', 'Fiscal invoice #DocumentNumber# authorized',
   '<p>#UserName# authorized the fiscal invoice <a href="#DocumentURL#">#DocumentNumber#</a> for #GoodLocation#.</p>', 0, 1, '2026-12-01 09:00:00'),
  (53401, 53401, 'es-MX', 'Factura fiscal #DocumentNumber# cancelada',
   '<p>#UserName# canceló la factura fiscal <a href="#DocumentURL#">#DocumentNumber#</a>.</p>', 1, 1, '2026-12-01 09:00:00'),
  (53451, 53401, 'en-US', 'Fiscal invoice #DocumentNumber# canceled',
   '<p>#UserName# canceled the fiscal invoice <a href="#DocumentURL#">#DocumentNumber#</a>.</p>', 0, 1, '2026-12-01 09:00:00'),
  (53402, 53402, 'es-MX', 'Factura fiscal #DocumentNumber# cerrada',
   '<p>#UserName# cerró la factura fiscal <a href="#DocumentURL#">#DocumentNumber#</a>.</p>', 1, 1, '2026-12-01 09:00:00'),
  (53452, 53402, 'en-US', 'Fiscal invoice #DocumentNumber# closed',
   '<p>#UserName# closed the fiscal invoice <a href="#DocumentURL#">#DocumentNumber#</a>.</p>', 0, 1, '2026-12-01 09:00:00'),
  (53403, 53403, 'es-MX', 'Factura fiscal #DocumentNumber# reabierta',
   '<p>#UserName# reabrió la factura fiscal <a href="#DocumentURL#">#DocumentNumber#</a>.</p>', 1, 1, '2026-12-01 09:00:00'),
  (53453, 53403, 'en-US', 'Fiscal invoice #DocumentNumber# reopened',
   '<p>#UserName# reopened the fiscal invoice <a href="#DocumentURL#">#DocumentNumber#</a>.</p>', 0, 1, '2026-12-01 09:00:00'),
  (53404, 53404, 'es-MX', 'Factura de compra #DocumentNumber# autorizada',
   '<p>#UserName# autorizó la factura de compra <a href="#DocumentURL#">#DocumentNumber#</a> para #GoodLocation#.</p>', 1, 1, '2026-12-01 09:00:00'),
  (53454, 53404, 'en-US', 'Purchase invoice #DocumentNumber# authorized',
   '<p>#UserName# authorized the purchase invoice <a href="#DocumentURL#">#DocumentNumber#</a> for #GoodLocation#.</p>', 0, 1, '2026-12-01 09:00:00'),
  (53405, 53405, 'es-MX', 'COVE #NumberofCOVE# de la factura #DocumentNumber#',
   '<p>Se generó el COVE #NumberofCOVE# de la factura de compra <a href="#DocumentURL#">#DocumentNumber#</a>.</p>', 1, 1, '2026-12-01 09:00:00'),
  (53455, 53405, 'en-US', 'COVE #NumberofCOVE# of invoice #DocumentNumber#',
   '<p>The COVE #NumberofCOVE# of the purchase invoice <a href="#DocumentURL#">#DocumentNumber#</a> was generated.</p>', 0, 1, '2026-12-01 09:00:00'),
  (53406, 53406, 'es-MX', 'La factura #DocumentNumber# requiere COVE',
   '<p>La factura de compra <a href="#DocumentURL#">#DocumentNumber#</a> requiere COVE.</p>', 1, 1, '2026-12-01 09:00:00'),
  (53456, 53406, 'en-US', 'Invoice #DocumentNumber# requires a COVE',
   '<p>The purchase invoice <a href="#DocumentURL#">#DocumentNumber#</a> requires a COVE.</p>', 0, 1, '2026-12-01 09:00:00'),
  (53407, 53407, 'es-MX', 'Factura de compra #DocumentNumber# cancelada',
   '<p>#UserName# canceló la factura de compra <a href="#DocumentURL#">#DocumentNumber#</a>.</p>', 1, 1, '2026-12-01 09:00:00'),
  (53457, 53407, 'en-US', 'Purchase invoice #DocumentNumber# canceled',
   '<p>#UserName# canceled the purchase invoice <a href="#DocumentURL#">#DocumentNumber#</a>.</p>', 0, 1, '2026-12-01 09:00:00'),
  (53408, 53408, 'es-MX', 'Factura de compra #DocumentNumber# cerrada',
   '<p>#UserName# cerró la factura de compra <a href="#DocumentURL#">#DocumentNumber#</a>.</p>', 1, 1, '2026-12-01 09:00:00'),
  (53458, 53408, 'en-US', 'Purchase invoice #DocumentNumber# closed',
   '<p>#UserName# closed the purchase invoice <a href="#DocumentURL#">#DocumentNumber#</a>.</p>', 0, 1, '2026-12-01 09:00:00'),
  (53409, 53409, 'es-MX', 'Factura de compra #DocumentNumber# creada',
   '<p>#UserName# creó la factura de compra <a href="#DocumentURL#">#DocumentNumber#</a>.</p>', 1, 1, '2026-12-01 09:00:00'),
  (53459, 53409, 'en-US', 'Purchase invoice #DocumentNumber# created',
   '<p>#UserName# created the purchase invoice <a href="#DocumentURL#">#DocumentNumber#</a>.</p>', 0, 1, '2026-12-01 09:00:00'),
  (53410, 53410, 'es-MX', 'Factura #DocumentNumber#: cantidad mayor a la confirmada',
   '<p>La factura de compra <a href="#DocumentURL#">#DocumentNumber#</a> factura más piezas que las confirmadas en la liberación.</p>', 1, 1, '2026-12-01 09:00:00'),
  (53460, 53410, 'en-US', 'Invoice #DocumentNumber#: quantity over the confirmed',
   '<p>The purchase invoice <a href="#DocumentURL#">#DocumentNumber#</a> bills more parts than the release confirmed.</p>', 0, 1, '2026-12-01 09:00:00'),
  (53411, 53411, 'es-MX', 'Factura #DocumentNumber#: cantidad menor a la confirmada',
   '<p>La factura de compra <a href="#DocumentURL#">#DocumentNumber#</a> factura menos piezas que las confirmadas en la liberación.</p>', 1, 1, '2026-12-01 09:00:00'),
  (53461, 53411, 'en-US', 'Invoice #DocumentNumber#: quantity short of the confirmed',
   '<p>The purchase invoice <a href="#DocumentURL#">#DocumentNumber#</a> bills fewer parts than the release confirmed.</p>', 0, 1, '2026-12-01 09:00:00'),
  (53412, 53412, 'es-MX', 'Factura de compra recibida: control #ControlNumber#',
   '<p>Se recibió por entrega la factura de compra con número de control #ControlNumber#.</p>', 1, 1, '2026-12-01 09:00:00'),
  (53462, 53412, 'en-US', 'Purchase invoice received: control #ControlNumber#',
   '<p>The purchase invoice with control number #ControlNumber# was received by delivery.</p>', 0, 1, '2026-12-01 09:00:00'),
  (53413, 53413, 'es-MX', 'Factura de compra #DocumentNumber# reabierta',
   '<p>#UserName# reabrió la factura de compra <a href="#DocumentURL#">#DocumentNumber#</a>.</p>', 1, 1, '2026-12-01 09:00:00'),
  (53463, 53413, 'en-US', 'Purchase invoice #DocumentNumber# reopened',
   '<p>#UserName# reopened the purchase invoice <a href="#DocumentURL#">#DocumentNumber#</a>.</p>', 0, 1, '2026-12-01 09:00:00'),
  (53414, 53414, 'es-MX', 'Factura #InvoiceNumber#: precio distinto a la orden #DocumentNumber#',
   '<p>La partida #DocumentItem# (#PartNumber#) de la factura #InvoiceNumber# tiene un precio unitario distinto al de la orden #DocumentNumber#.</p>', 1, 1, '2026-12-01 09:00:00'),
  (53464, 53414, 'en-US', 'Invoice #InvoiceNumber#: price different to order #DocumentNumber#',
   '<p>Item #DocumentItem# (#PartNumber#) of invoice #InvoiceNumber# has a unit price different to order #DocumentNumber#.</p>', 0, 1, '2026-12-01 09:00:00'),
  (53415, 53415, 'es-MX', 'Factura de compra sin evento de liberación',
   '<p>Se facturó una partida sin evento de liberación.</p>', 1, 1, '2026-12-01 09:00:00'),
  (53465, 53415, 'en-US', 'Purchase invoice without release event',
   '<p>An item was billed without a release event.</p>', 0, 1, '2026-12-01 09:00:00'),
  (53416, 53416, 'es-MX', 'Liberación #DocumentNumber# autorizada',
   '<p>Se autorizó la liberación <a href="#DocumentURL#">#DocumentNumber#</a>.</p>', 1, 1, '2026-12-01 09:00:00'),
  (53466, 53416, 'en-US', 'Release #DocumentNumber# authorized',
   '<p>The release <a href="#DocumentURL#">#DocumentNumber#</a> was authorized.</p>', 0, 1, '2026-12-01 09:00:00'),
  (53417, 53417, 'es-MX', 'Liberación #DocumentNumber# bloqueada por licencias de exportación',
   '<p>La liberación <a href="#DocumentURL#">#DocumentNumber#</a> quedó bloqueada por licencias de exportación.</p>', 1, 1, '2026-12-01 09:00:00'),
  (53467, 53417, 'en-US', 'Release #DocumentNumber# blocked by export licenses',
   '<p>The release <a href="#DocumentURL#">#DocumentNumber#</a> was blocked by export licenses.</p>', 0, 1, '2026-12-01 09:00:00'),
  (53418, 53418, 'es-MX', 'Liberación #DocumentNumber# confirmada',
   '<p>Se confirmó la liberación <a href="#DocumentURL#">#DocumentNumber#</a>.</p>', 1, 1, '2026-12-01 09:00:00'),
  (53468, 53418, 'en-US', 'Release #DocumentNumber# confirmed',
   '<p>The release <a href="#DocumentURL#">#DocumentNumber#</a> was confirmed.</p>', 0, 1, '2026-12-01 09:00:00'),
  (53419, 53419, 'es-MX', 'Liberación #DocumentNumber# creada',
   '<p>Se creó la liberación <a href="#DocumentURL#">#DocumentNumber#</a>.</p>', 1, 1, '2026-12-01 09:00:00'),
  (53469, 53419, 'en-US', 'Release #DocumentNumber# created',
   '<p>The release <a href="#DocumentURL#">#DocumentNumber#</a> was created.</p>', 0, 1, '2026-12-01 09:00:00'),
  (53421, 53421, 'es-MX', 'Factura de tránsito #DocumentNumber# autorizada',
   '<p>#UserName# autorizó la factura de tránsito <a href="#DocumentURL#">#DocumentNumber#</a> para #GoodLocation#.</p>', 1, 1, '2026-12-01 09:00:00'),
  (53471, 53421, 'en-US', 'Transit invoice #DocumentNumber# authorized',
   '<p>#UserName# authorized the transit invoice <a href="#DocumentURL#">#DocumentNumber#</a> for #GoodLocation#.</p>', 0, 1, '2026-12-01 09:00:00'),
  (53422, 53422, 'es-MX', 'Factura de tránsito #DocumentNumber# cerrada',
   '<p>#UserName# cerró la factura de tránsito <a href="#DocumentURL#">#DocumentNumber#</a>.</p>', 1, 1, '2026-12-01 09:00:00'),
  (53472, 53422, 'en-US', 'Transit invoice #DocumentNumber# closed',
   '<p>#UserName# closed the transit invoice <a href="#DocumentURL#">#DocumentNumber#</a>.</p>', 0, 1, '2026-12-01 09:00:00'),
  (53423, 53423, 'es-MX', 'Factura de tránsito #DocumentNumber# creada',
   '<p>#UserName# creó la factura de tránsito <a href="#DocumentURL#">#DocumentNumber#</a>.</p>', 1, 1, '2026-12-01 09:00:00'),
  (53473, 53423, 'en-US', 'Transit invoice #DocumentNumber# created',
   '<p>#UserName# created the transit invoice <a href="#DocumentURL#">#DocumentNumber#</a>.</p>', 0, 1, '2026-12-01 09:00:00'),
  (53424, 53424, 'es-MX', 'Factura de tránsito #DocumentNumber# reabierta',
   '<p>#UserName# reabrió la factura de tránsito <a href="#DocumentURL#">#DocumentNumber#</a>.</p>', 1, 1, '2026-12-01 09:00:00'),
  (53474, 53424, 'en-US', 'Transit invoice #DocumentNumber# reopened',
   '<p>#UserName# reopened the transit invoice <a href="#DocumentURL#">#DocumentNumber#</a>.</p>', 0, 1, '2026-12-01 09:00:00');
-- whether a purchase invoice is of goods in transit (FacturaCompra.TransitType: its events are the transit ones)
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS TransitType TINYINT(1) NULL;
-- three open purchase invoices of supplier 9001 with one line each, which Pag_AddPurchaseInvoice?IdInvoice=N closes,
-- authorizes, reopens and cancels (FAC-53400 fiscal, FAC-53401 miscellaneous, FAC-53402 of goods in transit)
INSERT IGNORE INTO Factura (IdFactura, NumeroFactura, IdCompania, IdMoneda, Estatus, FechaFactura, Tipo, Compra, Activo,
  IdProveedor, IdUbicacionProveedor, IdCliente, IdUbicacionCliente, IdUbicacion, IdEntidadDestino, IdIncoterm, EmisorIdPais,
  ReceptorIdPais, IndicadorEstado, ModoCreacion, Login, TypeMiscelaneous, TransitType, ValorMateriales, Subtotal, Total, IdFormaPago) VALUES
  (53400, 'FAC-53400', 1, 1902, 0, '2026-12-01', 'F', 1, 1, 9001, 9001, 1, 1, 1, 1, 27542, 193, 193, 'O', 'F', 'admin', NULL, NULL, 500, 500, 500, 27541),
  (53401, 'FAC-53401', 1, 1902, 0, '2026-12-02', 'F', 1, 1, 9001, 9001, 1, 1, 1, 1, 27542, 193, 193, 'O', 'F', 'admin', 1, NULL, 300, 300, 300, 27541),
  (53402, 'FAC-53402', 1, 1902, 0, '2026-12-03', 'F', 1, 1, 9001, 9001, 1, 1, 1, 1, 27542, 193, 193, 'O', 'F', 'admin', NULL, 1, 400, 400, 400, 27541);
-- (in pieces, of the part's fraction 72091601: what Pop_AddEditInvoiceItem needs to store a line again when it is edited)
INSERT IGNORE INTO FacturaDetalle (IdDetalleFactura, IdFactura, Item, IdParte, CantidadUMC, IdUMC, CantidadUMP, IdUMP, IdFraccion, PrecioUnitario, Importe, Total, Descripcion) VALUES
  (53400, 53400, 10, 52772, 20, 70703, 20, 70703, 10301, 25, 500, 500, 'Lamina rolada'),
  (53401, 53401, 10, 52772, 10, 70703, 10, 70703, 10301, 30, 300, 300, 'Lamina rolada'),
  (53402, 53402, 10, 52772, 10, 70703, 10, 70703, 10301, 40, 400, 400, 'Lamina rolada');
-- the global insurance policy a purchase invoice is covered by (FacturaCompraBLL.GlobalInsuranceToRelate on its close)
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS IdInsurance INT NULL;
-- Pag_AddPurchaseInvoice's reopening writes the action log (LogActionBLL reads the page's form by its file name)
INSERT IGNORE INTO WebForms (IdWebForm, WebFormName) VALUES (53400, 'Pag_AddPurchaseInvoice.aspx');
-- a purchase order OC-53400 of supplier 9001 with its line released by REL-53400 (20 pieces confirmed), and two open
-- invoices billing the release line (FAC-53403 10 pieces: short; FAC-53404 30 pieces: over), which
-- Pag_AddPurchaseInvoice?IdInvoice=N closes (PurchaseInvoiceDetailPartQuantityShort / Over)
INSERT IGNORE INTO ST_OrdenCompra (IdOrden, IdCompania, NumeroOrden, Tipo, IdProveedor, IdCliente, FechaOrden, Abierta, Activo, IdMoneda) VALUES
  (53400, 1, 'OC-53400', 'P', 9001, NULL, '2026-12-01', 1, 1, 1902);
INSERT IGNORE INTO ST_PartesXOrdenCompra (IdPartesXOrdenCompra, IdOrden, Item, IdParte, CantidadUMC, CantidadUMP, IdUMC, IdUMP,
  PrecioUnitario, NumeroParteXProveedor) VALUES
  (53400, 53400, 10, 52772, 100, 100, 70703, 70703, 40, 'AN-LAM-52');
INSERT IGNORE INTO ST_Release (IdRelease, IdCompany, Number, IdOrderDetail, IdSupplierLocation, IdCustomerLocation, IdOriginLocation,
  IdDestinationLocation, Date, Type, Status, CreationMode, Closed, Accumulated, OrderQuantity, CreatedBy) VALUES
  (53400, 1, 'REL-53400', 53400, 9001, 1, 9001, 1, '2026-12-01', 'P', 'A', 'M', 0, 0, 100, 'admin');
INSERT IGNORE INTO ST_ReleaseDetail (IdReleaseDetail, IdRelease, IdReleaseDetailP, Item, Date, Quantity, Accumulated, Firm, Status,
  ConfirmedDate, ConfirmedQuantity, CreatedBy) VALUES
  (53400, 53400, -1, 1, '2026-12-05', 20, 20, 1, 'C', '2026-12-05', 20, 'admin');
INSERT IGNORE INTO Factura (IdFactura, NumeroFactura, IdCompania, IdMoneda, Estatus, FechaFactura, Tipo, Compra, Activo,
  IdProveedor, IdUbicacionProveedor, IdCliente, IdUbicacionCliente, IdUbicacion, IdEntidadDestino, IdIncoterm, EmisorIdPais,
  ReceptorIdPais, IndicadorEstado, ModoCreacion, Login, ValorMateriales, Subtotal, Total, IdFormaPago) VALUES
  (53403, 'FAC-53403', 1, 1902, 0, '2026-12-06', 'F', 1, 1, 9001, 9001, 1, 1, 1, 1, 27542, 193, 193, 'O', 'F', 'admin', 400, 400, 400, 27541),
  (53404, 'FAC-53404', 1, 1902, 0, '2026-12-06', 'F', 1, 1, 9001, 9001, 1, 1, 1, 1, 27542, 193, 193, 'O', 'F', 'admin', 1200, 1200, 1200, 27541);
INSERT IGNORE INTO FacturaDetalle (IdDetalleFactura, IdFactura, Item, IdParte, CantidadUMC, IdUMC, PrecioUnitario, Importe, Total, Descripcion) VALUES
  (53403, 53403, 10, 52772, 10, 70703, 40, 400, 400, 'Lamina rolada'),
  (53404, 53404, 10, 52772, 30, 70703, 40, 1200, 1200, 'Lamina rolada');
INSERT IGNORE INTO ST_FacturaXOrdenCompra (IdFacturaXOrdenCompra, IdDetalleFactura, IdPartesXOrdenCompra, Cantidad, IdReleaseDetail) VALUES
  (53403, 53403, 53400, 10, 53400), (53404, 53404, 53400, 30, 53400);
-- an open invoice FAC-53405 of supplier 9001 without lines, to which Pag_AddPurchaseInvoice's item grid adds a line of
-- OC-53400 (PurchaseInvoicePartUnitaryPriceDifferentToOrder at a price other than the order's; PurchaseInvoiceWithoutReleaseEvent
-- without a release line)
INSERT IGNORE INTO Factura (IdFactura, NumeroFactura, IdCompania, IdMoneda, Estatus, FechaFactura, Tipo, Compra, Activo,
  IdProveedor, IdUbicacionProveedor, IdCliente, IdUbicacionCliente, IdUbicacion, IdEntidadDestino, IdIncoterm, EmisorIdPais,
  ReceptorIdPais, IndicadorEstado, ModoCreacion, Login, IdFormaPago) VALUES
  (53405, 'FAC-53405', 1, 1902, 0, '2026-12-07', 'F', 1, 1, 9001, 9001, 1, 1, 1, 1, 27542, 193, 193, 'O', 'F', 'admin', 27541);

-- Area: the import/export form (pedimento) and its customs documents (affidavit of origin, DODA, partial shipment,
-- document list, remittance): each event's catalogue row (document type 402, GALDARIO: the pedimento), the placeholders
-- its runtime fills, a template with its es-MX and en-US content and the traffic notices list (9301) of company 1 as its
-- recipient, sent to the inbox. Ids 53200-53299.
INSERT IGNORE INTO ST_BusinessEvent (IdBusinessEvent, ClassName, Description, Active, EventCode, IdDocumentType) VALUES
  (53200, 'SupplyTrack.Events.ImportExportFormAuthorized', 'Pedimento autorizado', 1, 'IEF_AUTHORIZED', 402),
  (53201, 'SupplyTrack.Events.ImportExportFormClosed', 'Pedimento cerrado', 1, 'IEF_CLOSED', 402),
  (53202, 'SupplyTrack.Events.ImportExportFormCompanyCertificatedProfilePaymentTypeDifferenteToCredito', 'Empresa certificada con forma de pago distinta a credito', 1, 'IEF_CERT_PAYMENT_NOT_CREDIT', 402),
  (53203, 'SupplyTrack.Events.ImportExportFormCompanyNotCertificatedProfilePaymentTypeEqualToCredito', 'Empresa no certificada con forma de pago credito', 1, 'IEF_NOTCERT_PAYMENT_CREDIT', 402),
  (53204, 'SupplyTrack.Events.ImportExportFormControlDetected', 'Pedimento con control detectado', 1, 'IEF_CONTROL_DETECTED', 402),
  (53205, 'SupplyTrack.Events.ImportExportFormCreated', 'Pedimento creado', 1, 'IEF_CREATED', 402),
  (53206, 'SupplyTrack.Events.ImportExportFormDeleted', 'Pedimento eliminado', 1, 'IEF_DELETED', 402),
  (53207, 'SupplyTrack.Events.ImportExportFormDetailHTSCodeDifferentToInvoiceDetail', 'Fraccion de la partida del pedimento distinta a la de la factura', 1, 'IEF_DET_HTS_DIFF_INVOICE', 402),
  (53208, 'SupplyTrack.Events.ImportExportFormDetailUMCQuantityDifferentToInvoiceDetail', 'Cantidad UMC de la partida distinta a la de la factura', 1, 'IEF_DET_UMC_QTY_DIFF_INVOICE', 402),
  (53209, 'SupplyTrack.Events.ImportExportFormDifferentOriginCountry', 'Pais de origen distinto', 1, 'IEF_DIFF_ORIGIN_COUNTRY', 402),
  (53210, 'SupplyTrack.Events.ImportExportFormDifferentOriginDestinationCountry', 'Pais de origen y destino distintos', 1, 'IEF_DIFF_ORIGIN_DEST_COUNTRY', 402),
  (53211, 'SupplyTrack.Events.ImportExportFormDifferentSellerBuyerCountry', 'Pais del vendedor/comprador distinto', 1, 'IEF_DIFF_SELLER_BUYER_COUNTRY', 402),
  (53212, 'SupplyTrack.Events.ImportExportFormDifferentSellerCountry', 'Pais del vendedor distinto', 1, 'IEF_DIFF_SELLER_COUNTRY', 402),
  (53213, 'SupplyTrack.Events.ImportExportFormHTSCodeAutomaticallyCreated', 'Fraccion arancelaria creada automaticamente', 1, 'IEF_HTS_AUTO_CREATED', 402),
  (53214, 'SupplyTrack.Events.ImportExportFormIGIRateGreatherThanTradeAgreement', 'Tasa IGI mayor a la del tratado', 1, 'IEF_IGI_GT_TRADE_AGREEMENT', 402),
  (53215, 'SupplyTrack.Events.ImportExportFormIncompleteAttachedDocumentation', 'Documentacion anexa incompleta', 1, 'IEF_INCOMPLETE_DOCS', 402),
  (53216, 'SupplyTrack.Events.ImportExportFormInvalidInvoiceSupplierRFC', 'RFC del proveedor de la factura invalido', 1, 'IEF_INVALID_SUPPLIER_RFC', 402),
  (53217, 'SupplyTrack.Events.ImportExportFormInvalidRecipientCompanyRFC', 'RFC del destinatario invalido', 1, 'IEF_INVALID_RECIPIENT_RFC', 402),
  (53218, 'SupplyTrack.Events.ImportExportFormInvoiceRelatedMaterialWithoutAnnexClasification', 'Material de la factura sin clasificacion de anexo', 1, 'IEF_MATERIAL_WITHOUT_ANNEX', 402),
  (53219, 'SupplyTrack.Events.ImportExportFormItemHTSCodeDifferentToImportExportFormDetail', 'Fraccion de la parte distinta a la de la partida', 1, 'IEF_ITEM_HTS_DIFF_DETAIL', 402),
  (53220, 'SupplyTrack.Events.ImportExportFormItemUMCDifferentToInvoiceDetail', 'UMC de la parte distinta a la de la factura', 1, 'IEF_ITEM_UMC_DIFF_INVOICE', 402),
  (53221, 'SupplyTrack.Events.ImportExportFormItemUMCQuantityDifferentToImportExportDetailUMC', 'Cantidad UMC de la parte distinta a la de la partida', 1, 'IEF_ITEM_UMC_QTY_DIFF_DETAIL', 402),
  (53222, 'SupplyTrack.Events.AffidavitOrigenAuthorized', 'Declaracion de origen autorizada', 1, 'AFFIDAVIT_AUTHORIZED', NULL),
  (53223, 'SupplyTrack.Events.AffidavitOrigenHTSDifferences', 'Declaracion de origen con diferencias de fraccion', 1, 'AFFIDAVIT_HTS_DIFF', NULL),
  (53224, 'SupplyTrack.Events.DODAModulated', 'DODA modulado', 1, 'DODA_MODULATED', NULL),
  (53225, 'SupplyTrack.Events.HTSCodeChangedAndWasRelatedToImportExportForm', 'Fraccion cambiada en parte relacionada a pedimentos', 1, 'HTS_CHANGED_IN_IEF', NULL),
  (53226, 'SupplyTrack.Events.ImportExportFormMLValuesDifferentsToM3Values', 'Valores ML distintos a los del M3', 1, 'IEF_ML_DIFF_M3', 402),
  (53227, 'SupplyTrack.Events.ImportExportFormModulated', 'Pedimento modulado', 1, 'IEF_MODULATED', 402),
  (53228, 'SupplyTrack.Events.ImportExportFormNewRemesa', 'Nueva remesa del pedimento', 1, 'IEF_NEW_REMESA', 402),
  (53229, 'SupplyTrack.Events.ImportExportFormOpened', 'Pedimento reabierto', 1, 'IEF_OPENED', 402),
  (53230, 'SupplyTrack.Events.ImportExportFormPaymentProcessed', 'Pago del pedimento procesado', 1, 'IEF_PAYMENT_PROCESSED', 402),
  (53231, 'SupplyTrack.Events.ImportExportFormRejected', 'Pedimento rechazado', 1, 'IEF_REJECTED', 402),
  (53232, 'SupplyTrack.Events.ImportExportFormRelatedInvoiceWithoutSerialNumber', 'Factura relacionada sin numero de serie', 1, 'IEF_INVOICE_WITHOUT_SERIAL', 402),
  (53233, 'SupplyTrack.Events.ImportExportFormUrgentRegimeChangeDueDischarge', 'Cambio de regimen urgente por descargo', 1, 'IEF_URGENT_REGIME_CHANGE', 402),
  (53234, 'SupplyTrack.Events.ImportExportFormWithHTSCodeAuthorizationOnTop', 'Fraccion autorizada cerca de su tope', 1, 'IEF_HTS_AUTH_ON_TOP', 402),
  (53235, 'SupplyTrack.Events.ImportExportFormWithHTSCodeReachesAuthorizedValues', 'Fraccion autorizada alcanza sus valores autorizados', 1, 'IEF_HTS_REACHES_AUTHORIZED', 402),
  (53236, 'SupplyTrack.Events.ImportExportFormWithOriginCertificateExpiredVigency', 'Certificado de origen vencido', 1, 'IEF_ORIGIN_CERT_EXPIRED', 402),
  (53237, 'SupplyTrack.Events.ImportExportFormWithPSItemIdentifierWhithoutAuthorization', 'Identificador PS sin autorizacion', 1, 'IEF_PS_WITHOUT_AUTH', 402),
  (53238, 'SupplyTrack.Events.ImportExportFormWithoutElectronicSignature', 'Pedimento sin firma electronica', 1, 'IEF_WITHOUT_SIGNATURE', 402),
  (53239, 'SupplyTrack.Events.ImportExportFormWithoutOriginCertificate', 'Pedimento sin certificado de origen', 1, 'IEF_WITHOUT_ORIGIN_CERT', 402),
  (53240, 'SupplyTrack.Events.ImportExportFormWrongCodeAnnexI', 'Clave de pedimento incorrecta (anexo I)', 1, 'IEF_WRONG_CODE_ANNEX_I', 402),
  (53241, 'SupplyTrack.Events.ImportExportFormWrongCodeAnnexIV', 'Clave de pedimento incorrecta (anexo IV)', 1, 'IEF_WRONG_CODE_ANNEX_IV', 402),
  (53242, 'SupplyTrack.Events.PartialShipmentModulated', 'Parte II modulada', 1, 'PARTIAL_SHIPMENT_MODULATED', NULL),
  (53243, 'SupplyTrack.Events.RelacionDocumentosModulated', 'Relacion de documentos modulada', 1, 'DOC_LIST_MODULATED', NULL),
  (53244, 'SupplyTrack.Events.RemesaModulated', 'Remesa modulada', 1, 'REMESA_MODULATED', NULL);
-- the placeholders (re-runnable: a placeholder the event already has is not added again)
INSERT INTO ST_BusinessEventReplacement (IdBusinessEvent, Placeholder)
SELECT v.IdBusinessEvent, v.Placeholder FROM (SELECT 0 AS IdBusinessEvent, '' AS Placeholder UNION ALL VALUES
  (53200, '#DocumentNumber#'), (53200, '#DocumentURL#'), (53201, '#DocumentNumber#'), (53201, '#DocumentURL#'),
  (53202, '#CatalogueName#'), (53202, '#DocumentNumber#'), (53202, '#DocumentURL#'),
  (53202, '#GALDARIOCustomsProfile#'), (53203, '#CatalogueName#'), (53203, '#DocumentNumber#'),
  (53203, '#DocumentURL#'), (53203, '#GALDARIOCustomsProfile#'), (53205, '#DocumentNumber#'),
  (53205, '#DocumentURL#'), (53206, '#DocumentNumber#'), (53206, '#DocumentURL#'), (53207, '#DocumentNumber#'),
  (53207, '#DocumentURL#'), (53207, '#HTSNumber#'), (53207, '#PartNumber#'), (53208, '#DocumentNumber#'),
  (53208, '#DocumentURL#'), (53209, '#DocumentNumber#'), (53209, '#DocumentURL#'), (53210, '#DocumentNumber#'),
  (53210, '#DocumentURL#'), (53211, '#DocumentNumber#'), (53211, '#DocumentURL#'), (53212, '#DocumentNumber#'),
  (53212, '#DocumentURL#'), (53213, '#CompanyName#'), (53213, '#CountryName#'), (53213, '#DocumentNumber#'),
  (53213, '#DocumentURL#'), (53213, '#HTSNumber#'), (53214, '#DocumentNumber#'), (53214, '#DocumentURL#'),
  (53214, '#OriginCertificateNumber#'), (53214, '#PartNumber#'), (53215, '#DocumentNumber#'),
  (53215, '#DocumentURL#'), (53215, '#ReportName#'), (53215, '#ReportURL#'), (53216, '#CompanyName#'),
  (53216, '#DocumentNumber#'), (53216, '#DocumentURL#'), (53218, '#DocumentNumber#'), (53218, '#DocumentURL#'),
  (53218, '#GALDARIOCode#'), (53218, '#PartNumber#'), (53218, '#PartURL#'), (53219, '#DocumentNumber#'),
  (53219, '#DocumentURL#'), (53219, '#HTSNumber#'), (53219, '#PartNumber#'), (53220, '#CatalogueName#'),
  (53220, '#DocumentNumber#'), (53220, '#DocumentURL#'), (53221, '#DocumentNumber#'), (53221, '#DocumentURL#'),
  (53222, '#DocumentNumber#'), (53222, '#DocumentURL#'), (53223, '#DocumentNumber#'), (53223, '#DocumentURL#'),
  (53224, '#DocumentNumber#'), (53224, '#DocumentURL#'), (53224, '#UserName#'), (53225, '#DocumentLinkList#'),
  (53225, '#DocumentNumberList#'), (53225, '#HTSNumber#'), (53225, '#PartNumber#'), (53226, '#DocumentNumber#'),
  (53226, '#DocumentURL#'), (53227, '#DocumentNumber#'), (53227, '#DocumentURL#'), (53228, '#DocumentNumber#'),
  (53228, '#DocumentURL#'), (53229, '#DocumentNumber#'), (53229, '#DocumentURL#'), (53229, '#UserName#'),
  (53230, '#DocumentNumber#'), (53230, '#DocumentURL#'), (53231, '#DocumentNumber#'), (53231, '#DocumentURL#'),
  (53232, '#DocumentNumber#'), (53232, '#DocumentURL#'), (53232, '#InvoiceNumber#'), (53232, '#InvoiceURL#'),
  (53232, '#PartNumber#'), (53233, '#CompanyName#'), (53233, '#DocumentNumber#'), (53233, '#DocumentURL#'),
  (53234, '#AuthorizationNumber#'), (53234, '#AuthorizationQuantity#'), (53234, '#AuthorizationValueDollars#'),
  (53234, '#DocumentNumber#'), (53234, '#DocumentURL#'), (53234, '#HTSCode#'), (53234, '#MeasurementUnit#'),
  (53234, '#NotificationDate#'), (53235, '#AuthorizationEndDate#'), (53235, '#AuthorizationInitialDate#'),
  (53235, '#AuthorizationNumber#'), (53235, '#AuthorizationQuantity#'), (53235, '#AuthorizationValueDollars#'),
  (53235, '#DocumentNumber#'), (53235, '#DocumentURL#'), (53235, '#HTSCode#'), (53235, '#MeasurementUnit#'),
  (53236, '#CompanyName#'), (53236, '#DocumentNumber#'), (53236, '#DocumentURL#'),
  (53236, '#OriginCertificateNumber#'), (53236, '#PartNumber#'), (53237, '#DocumentNumber#'),
  (53237, '#DocumentURL#'), (53238, '#DocumentNumber#'), (53238, '#DocumentURL#'), (53239, '#DocumentNumber#'),
  (53239, '#DocumentURL#'), (53240, '#DocumentNumber#'), (53240, '#DocumentURL#'), (53240, '#PartNumber#'),
  (53240, '#PartURL#'), (53241, '#DocumentNumber#'), (53241, '#DocumentURL#'), (53241, '#PartNumber#'),
  (53241, '#PartURL#'), (53242, '#DocumentNumber#'), (53242, '#DocumentURL#'), (53243, '#DocumentNumber#'),
  (53243, '#DocumentURL#'), (53244, '#DocumentNumber#'), (53244, '#DocumentURL#'), (53244, '#UserName#')) v
WHERE v.IdBusinessEvent > 0 AND NOT EXISTS (SELECT 1 FROM ST_BusinessEventReplacement r
  WHERE r.IdBusinessEvent = v.IdBusinessEvent AND r.Placeholder = v.Placeholder);
INSERT IGNORE INTO ST_NotificationTemplate (IdNotificationTemplate, TemplateCode, ModifiedDate, Active) VALUES
  (53200, 'IEF_AUTHORIZED', '2026-12-01 09:00:00', 1),
  (53201, 'IEF_CLOSED', '2026-12-01 09:00:00', 1),
  (53202, 'IEF_CERT_PAYMENT_NOT_CREDIT', '2026-12-01 09:00:00', 1),
  (53203, 'IEF_NOTCERT_PAYMENT_CREDIT', '2026-12-01 09:00:00', 1),
  (53204, 'IEF_CONTROL_DETECTED', '2026-12-01 09:00:00', 1),
  (53205, 'IEF_CREATED', '2026-12-01 09:00:00', 1),
  (53206, 'IEF_DELETED', '2026-12-01 09:00:00', 1),
  (53207, 'IEF_DET_HTS_DIFF_INVOICE', '2026-12-01 09:00:00', 1),
  (53208, 'IEF_DET_UMC_QTY_DIFF_INVOICE', '2026-12-01 09:00:00', 1),
  (53209, 'IEF_DIFF_ORIGIN_COUNTRY', '2026-12-01 09:00:00', 1),
  (53210, 'IEF_DIFF_ORIGIN_DEST_COUNTRY', '2026-12-01 09:00:00', 1),
  (53211, 'IEF_DIFF_SELLER_BUYER_COUNTRY', '2026-12-01 09:00:00', 1),
  (53212, 'IEF_DIFF_SELLER_COUNTRY', '2026-12-01 09:00:00', 1),
  (53213, 'IEF_HTS_AUTO_CREATED', '2026-12-01 09:00:00', 1),
  (53214, 'IEF_IGI_GT_TRADE_AGREEMENT', '2026-12-01 09:00:00', 1),
  (53215, 'IEF_INCOMPLETE_DOCS', '2026-12-01 09:00:00', 1),
  (53216, 'IEF_INVALID_SUPPLIER_RFC', '2026-12-01 09:00:00', 1),
  (53217, 'IEF_INVALID_RECIPIENT_RFC', '2026-12-01 09:00:00', 1),
  (53218, 'IEF_MATERIAL_WITHOUT_ANNEX', '2026-12-01 09:00:00', 1),
  (53219, 'IEF_ITEM_HTS_DIFF_DETAIL', '2026-12-01 09:00:00', 1),
  (53220, 'IEF_ITEM_UMC_DIFF_INVOICE', '2026-12-01 09:00:00', 1),
  (53221, 'IEF_ITEM_UMC_QTY_DIFF_DETAIL', '2026-12-01 09:00:00', 1),
  (53222, 'AFFIDAVIT_AUTHORIZED', '2026-12-01 09:00:00', 1),
  (53223, 'AFFIDAVIT_HTS_DIFF', '2026-12-01 09:00:00', 1),
  (53224, 'DODA_MODULATED', '2026-12-01 09:00:00', 1),
  (53225, 'HTS_CHANGED_IN_IEF', '2026-12-01 09:00:00', 1),
  (53226, 'IEF_ML_DIFF_M3', '2026-12-01 09:00:00', 1),
  (53227, 'IEF_MODULATED', '2026-12-01 09:00:00', 1),
  (53228, 'IEF_NEW_REMESA', '2026-12-01 09:00:00', 1),
  (53229, 'IEF_OPENED', '2026-12-01 09:00:00', 1),
  (53230, 'IEF_PAYMENT_PROCESSED', '2026-12-01 09:00:00', 1),
  (53231, 'IEF_REJECTED', '2026-12-01 09:00:00', 1),
  (53232, 'IEF_INVOICE_WITHOUT_SERIAL', '2026-12-01 09:00:00', 1),
  (53233, 'IEF_URGENT_REGIME_CHANGE', '2026-12-01 09:00:00', 1),
  (53234, 'IEF_HTS_AUTH_ON_TOP', '2026-12-01 09:00:00', 1),
  (53235, 'IEF_HTS_REACHES_AUTHORIZED', '2026-12-01 09:00:00', 1),
  (53236, 'IEF_ORIGIN_CERT_EXPIRED', '2026-12-01 09:00:00', 1),
  (53237, 'IEF_PS_WITHOUT_AUTH', '2026-12-01 09:00:00', 1),
  (53238, 'IEF_WITHOUT_SIGNATURE', '2026-12-01 09:00:00', 1),
  (53239, 'IEF_WITHOUT_ORIGIN_CERT', '2026-12-01 09:00:00', 1),
  (53240, 'IEF_WRONG_CODE_ANNEX_I', '2026-12-01 09:00:00', 1),
  (53241, 'IEF_WRONG_CODE_ANNEX_IV', '2026-12-01 09:00:00', 1),
  (53242, 'PARTIAL_SHIPMENT_MODULATED', '2026-12-01 09:00:00', 1),
  (53243, 'DOC_LIST_MODULATED', '2026-12-01 09:00:00', 1),
  (53244, 'REMESA_MODULATED', '2026-12-01 09:00:00', 1);
INSERT IGNORE INTO ST_NotificationRecipient (IdNotificationRecipient, IdNotificationTemplate, IdDistributionList, IdBusinessEvent, SendEmail, SendInbox, SendUpdate, Active) VALUES
  (53200, 53200, 9301, 53200, 1, 1, 0, 1),
  (53201, 53201, 9301, 53201, 1, 1, 0, 1),
  (53202, 53202, 9301, 53202, 1, 1, 0, 1),
  (53203, 53203, 9301, 53203, 1, 1, 0, 1),
  (53204, 53204, 9301, 53204, 1, 1, 0, 1),
  (53205, 53205, 9301, 53205, 1, 1, 0, 1),
  (53206, 53206, 9301, 53206, 1, 1, 0, 1),
  (53207, 53207, 9301, 53207, 1, 1, 0, 1),
  (53208, 53208, 9301, 53208, 1, 1, 0, 1),
  (53209, 53209, 9301, 53209, 1, 1, 0, 1),
  (53210, 53210, 9301, 53210, 1, 1, 0, 1),
  (53211, 53211, 9301, 53211, 1, 1, 0, 1),
  (53212, 53212, 9301, 53212, 1, 1, 0, 1),
  (53213, 53213, 9301, 53213, 1, 1, 0, 1),
  (53214, 53214, 9301, 53214, 1, 1, 0, 1),
  (53215, 53215, 9301, 53215, 1, 1, 0, 1),
  (53216, 53216, 9301, 53216, 1, 1, 0, 1),
  (53217, 53217, 9301, 53217, 1, 1, 0, 1),
  (53218, 53218, 9301, 53218, 1, 1, 0, 1),
  (53219, 53219, 9301, 53219, 1, 1, 0, 1),
  (53220, 53220, 9301, 53220, 1, 1, 0, 1),
  (53221, 53221, 9301, 53221, 1, 1, 0, 1),
  (53222, 53222, 9301, 53222, 1, 1, 0, 1),
  (53223, 53223, 9301, 53223, 1, 1, 0, 1),
  (53224, 53224, 9301, 53224, 1, 1, 0, 1),
  (53225, 53225, 9301, 53225, 1, 1, 0, 1),
  (53226, 53226, 9301, 53226, 1, 1, 0, 1),
  (53227, 53227, 9301, 53227, 1, 1, 0, 1),
  (53228, 53228, 9301, 53228, 1, 1, 0, 1),
  (53229, 53229, 9301, 53229, 1, 1, 0, 1),
  (53230, 53230, 9301, 53230, 1, 1, 0, 1),
  (53231, 53231, 9301, 53231, 1, 1, 0, 1),
  (53232, 53232, 9301, 53232, 1, 1, 0, 1),
  (53233, 53233, 9301, 53233, 1, 1, 0, 1),
  (53234, 53234, 9301, 53234, 1, 1, 0, 1),
  (53235, 53235, 9301, 53235, 1, 1, 0, 1),
  (53236, 53236, 9301, 53236, 1, 1, 0, 1),
  (53237, 53237, 9301, 53237, 1, 1, 0, 1),
  (53238, 53238, 9301, 53238, 1, 1, 0, 1),
  (53239, 53239, 9301, 53239, 1, 1, 0, 1),
  (53240, 53240, 9301, 53240, 1, 1, 0, 1),
  (53241, 53241, 9301, 53241, 1, 1, 0, 1),
  (53242, 53242, 9301, 53242, 1, 1, 0, 1),
  (53243, 53243, 9301, 53243, 1, 1, 0, 1),
  (53244, 53244, 9301, 53244, 1, 1, 0, 1);
INSERT IGNORE INTO ST_NotificationContent (IdNotificationContent, IdNotificationTemplate, Culture, Subject, Body, IsDefault, Active, ModifiedDate) VALUES
  (53200, 53200, 'es-MX', 'Pedimento #DocumentNumber# autorizado', '<p>Pedimento #DocumentNumber# autorizado</p><p><a href="#DocumentURL#">Ver documento</a></p>', 1, 1, '2026-12-01 09:00:00'),
  (53201, 53200, 'en-US', 'Import/export form #DocumentNumber# authorized', '<p>Import/export form #DocumentNumber# authorized</p><p><a href="#DocumentURL#">View document</a></p>', 0, 1, '2026-12-01 09:00:00'),
  (53202, 53201, 'es-MX', 'Pedimento #DocumentNumber# cerrado', '<p>Pedimento #DocumentNumber# cerrado</p><p><a href="#DocumentURL#">Ver documento</a></p>', 1, 1, '2026-12-01 09:00:00'),
  (53203, 53201, 'en-US', 'Import/export form #DocumentNumber# closed', '<p>Import/export form #DocumentNumber# closed</p><p><a href="#DocumentURL#">View document</a></p>', 0, 1, '2026-12-01 09:00:00'),
  (53204, 53202, 'es-MX', 'Pedimento #DocumentNumber#: empresa certificada (#GALDARIOCustomsProfile#) con forma de pago #CatalogueName#', '<p>Pedimento #DocumentNumber#: empresa certificada (#GALDARIOCustomsProfile#) con forma de pago #CatalogueName#</p><p><a href="#DocumentURL#">Ver documento</a></p>', 1, 1, '2026-12-01 09:00:00'),
  (53205, 53202, 'en-US', 'Import/export form #DocumentNumber#: certified company (#GALDARIOCustomsProfile#) with payment type #CatalogueName#', '<p>Import/export form #DocumentNumber#: certified company (#GALDARIOCustomsProfile#) with payment type #CatalogueName#</p><p><a href="#DocumentURL#">View document</a></p>', 0, 1, '2026-12-01 09:00:00'),
  (53206, 53203, 'es-MX', 'Pedimento #DocumentNumber#: empresa no certificada (#GALDARIOCustomsProfile#) con forma de pago #CatalogueName#', '<p>Pedimento #DocumentNumber#: empresa no certificada (#GALDARIOCustomsProfile#) con forma de pago #CatalogueName#</p><p><a href="#DocumentURL#">Ver documento</a></p>', 1, 1, '2026-12-01 09:00:00'),
  (53207, 53203, 'en-US', 'Import/export form #DocumentNumber#: not certified company (#GALDARIOCustomsProfile#) with payment type #CatalogueName#', '<p>Import/export form #DocumentNumber#: not certified company (#GALDARIOCustomsProfile#) with payment type #CatalogueName#</p><p><a href="#DocumentURL#">View document</a></p>', 0, 1, '2026-12-01 09:00:00'),
  (53208, 53204, 'es-MX', 'Pedimento con control detectado', '<p>Pedimento con control detectado</p>', 1, 1, '2026-12-01 09:00:00'),
  (53209, 53204, 'en-US', 'Import/export form with control detected', '<p>Import/export form with control detected</p>', 0, 1, '2026-12-01 09:00:00'),
  (53210, 53205, 'es-MX', 'Pedimento #DocumentNumber# creado', '<p>Pedimento #DocumentNumber# creado</p><p><a href="#DocumentURL#">Ver documento</a></p>', 1, 1, '2026-12-01 09:00:00'),
  (53211, 53205, 'en-US', 'Import/export form #DocumentNumber# created', '<p>Import/export form #DocumentNumber# created</p><p><a href="#DocumentURL#">View document</a></p>', 0, 1, '2026-12-01 09:00:00'),
  (53212, 53206, 'es-MX', 'Pedimento #DocumentNumber# eliminado', '<p>Pedimento #DocumentNumber# eliminado</p><p><a href="#DocumentURL#">Ver documento</a></p>', 1, 1, '2026-12-01 09:00:00'),
  (53213, 53206, 'en-US', 'Import/export form #DocumentNumber# deleted', '<p>Import/export form #DocumentNumber# deleted</p><p><a href="#DocumentURL#">View document</a></p>', 0, 1, '2026-12-01 09:00:00'),
  (53214, 53207, 'es-MX', 'Pedimento #DocumentNumber#: la fraccion #HTSNumber# de la parte #PartNumber# difiere de la factura', '<p>Pedimento #DocumentNumber#: la fraccion #HTSNumber# de la parte #PartNumber# difiere de la factura</p><p><a href="#DocumentURL#">Ver documento</a></p>', 1, 1, '2026-12-01 09:00:00'),
  (53215, 53207, 'en-US', 'Import/export form #DocumentNumber#: HTS code #HTSNumber# of part #PartNumber# differs from the invoice', '<p>Import/export form #DocumentNumber#: HTS code #HTSNumber# of part #PartNumber# differs from the invoice</p><p><a href="#DocumentURL#">View document</a></p>', 0, 1, '2026-12-01 09:00:00'),
  (53216, 53208, 'es-MX', 'Pedimento #DocumentNumber#: cantidad UMC distinta a la factura', '<p>Pedimento #DocumentNumber#: cantidad UMC distinta a la factura</p><p><a href="#DocumentURL#">Ver documento</a></p>', 1, 1, '2026-12-01 09:00:00'),
  (53217, 53208, 'en-US', 'Import/export form #DocumentNumber#: UMC quantity differs from the invoice', '<p>Import/export form #DocumentNumber#: UMC quantity differs from the invoice</p><p><a href="#DocumentURL#">View document</a></p>', 0, 1, '2026-12-01 09:00:00'),
  (53218, 53209, 'es-MX', 'Pedimento #DocumentNumber#: pais de origen distinto', '<p>Pedimento #DocumentNumber#: pais de origen distinto</p><p><a href="#DocumentURL#">Ver documento</a></p>', 1, 1, '2026-12-01 09:00:00'),
  (53219, 53209, 'en-US', 'Import/export form #DocumentNumber#: different origin country', '<p>Import/export form #DocumentNumber#: different origin country</p><p><a href="#DocumentURL#">View document</a></p>', 0, 1, '2026-12-01 09:00:00'),
  (53220, 53210, 'es-MX', 'Pedimento #DocumentNumber#: pais de origen/destino distinto', '<p>Pedimento #DocumentNumber#: pais de origen/destino distinto</p><p><a href="#DocumentURL#">Ver documento</a></p>', 1, 1, '2026-12-01 09:00:00'),
  (53221, 53210, 'en-US', 'Import/export form #DocumentNumber#: different origin/destination country', '<p>Import/export form #DocumentNumber#: different origin/destination country</p><p><a href="#DocumentURL#">View document</a></p>', 0, 1, '2026-12-01 09:00:00'),
  (53222, 53211, 'es-MX', 'Pedimento #DocumentNumber#: pais del vendedor/comprador distinto', '<p>Pedimento #DocumentNumber#: pais del vendedor/comprador distinto</p><p><a href="#DocumentURL#">Ver documento</a></p>', 1, 1, '2026-12-01 09:00:00'),
  (53223, 53211, 'en-US', 'Import/export form #DocumentNumber#: different seller/buyer country', '<p>Import/export form #DocumentNumber#: different seller/buyer country</p><p><a href="#DocumentURL#">View document</a></p>', 0, 1, '2026-12-01 09:00:00'),
  (53224, 53212, 'es-MX', 'Pedimento #DocumentNumber#: pais del vendedor distinto', '<p>Pedimento #DocumentNumber#: pais del vendedor distinto</p><p><a href="#DocumentURL#">Ver documento</a></p>', 1, 1, '2026-12-01 09:00:00'),
  (53225, 53212, 'en-US', 'Import/export form #DocumentNumber#: different seller country', '<p>Import/export form #DocumentNumber#: different seller country</p><p><a href="#DocumentURL#">View document</a></p>', 0, 1, '2026-12-01 09:00:00'),
  (53226, 53213, 'es-MX', 'Fraccion #HTSNumber# (#CountryName#) creada automaticamente para #CompanyName#', '<p>Fraccion #HTSNumber# (#CountryName#) creada automaticamente para #CompanyName#</p><p><a href="#DocumentURL#">Ver documento</a></p>', 1, 1, '2026-12-01 09:00:00'),
  (53227, 53213, 'en-US', 'HTS code #HTSNumber# (#CountryName#) automatically created for #CompanyName#', '<p>HTS code #HTSNumber# (#CountryName#) automatically created for #CompanyName#</p><p><a href="#DocumentURL#">View document</a></p>', 0, 1, '2026-12-01 09:00:00'),
  (53228, 53214, 'es-MX', 'Pedimento #DocumentNumber#: tasa IGI de la parte #PartNumber# mayor a la del tratado (certificado #OriginCertificateNumber#)', '<p>Pedimento #DocumentNumber#: tasa IGI de la parte #PartNumber# mayor a la del tratado (certificado #OriginCertificateNumber#)</p><p><a href="#DocumentURL#">Ver documento</a></p>', 1, 1, '2026-12-01 09:00:00'),
  (53229, 53214, 'en-US', 'Import/export form #DocumentNumber#: IGI rate of part #PartNumber# greater than the trade agreement (certificate #OriginCertificateNumber#)', '<p>Import/export form #DocumentNumber#: IGI rate of part #PartNumber# greater than the trade agreement (certificate #OriginCertificateNumber#)</p><p><a href="#DocumentURL#">View document</a></p>', 0, 1, '2026-12-01 09:00:00'),
  (53230, 53215, 'es-MX', 'Pedimento #DocumentNumber#: documentacion incompleta (#ReportName#)', '<p>Pedimento #DocumentNumber#: documentacion incompleta (#ReportName#)</p><p><a href="#DocumentURL#">Ver documento</a></p>', 1, 1, '2026-12-01 09:00:00'),
  (53231, 53215, 'en-US', 'Import/export form #DocumentNumber#: incomplete attached documentation (#ReportName#)', '<p>Import/export form #DocumentNumber#: incomplete attached documentation (#ReportName#)</p><p><a href="#DocumentURL#">View document</a></p>', 0, 1, '2026-12-01 09:00:00'),
  (53232, 53216, 'es-MX', 'Pedimento #DocumentNumber#: RFC invalido del proveedor #CompanyName#', '<p>Pedimento #DocumentNumber#: RFC invalido del proveedor #CompanyName#</p><p><a href="#DocumentURL#">Ver documento</a></p>', 1, 1, '2026-12-01 09:00:00'),
  (53233, 53216, 'en-US', 'Import/export form #DocumentNumber#: invalid RFC of supplier #CompanyName#', '<p>Import/export form #DocumentNumber#: invalid RFC of supplier #CompanyName#</p><p><a href="#DocumentURL#">View document</a></p>', 0, 1, '2026-12-01 09:00:00'),
  (53234, 53217, 'es-MX', 'Pedimento con RFC del destinatario invalido', '<p>Pedimento con RFC del destinatario invalido</p>', 1, 1, '2026-12-01 09:00:00'),
  (53235, 53217, 'en-US', 'Import/export form with invalid recipient RFC', '<p>Import/export form with invalid recipient RFC</p>', 0, 1, '2026-12-01 09:00:00'),
  (53236, 53218, 'es-MX', 'Pedimento #DocumentNumber#: la parte #PartNumber# no tiene clasificacion de anexo (clave #GALDARIOCode#)', '<p>Pedimento #DocumentNumber#: la parte #PartNumber# no tiene clasificacion de anexo (clave #GALDARIOCode#)</p><p><a href="#DocumentURL#">Ver documento</a></p>', 1, 1, '2026-12-01 09:00:00'),
  (53237, 53218, 'en-US', 'Import/export form #DocumentNumber#: part #PartNumber# has no annex classification (code #GALDARIOCode#)', '<p>Import/export form #DocumentNumber#: part #PartNumber# has no annex classification (code #GALDARIOCode#)</p><p><a href="#DocumentURL#">View document</a></p>', 0, 1, '2026-12-01 09:00:00'),
  (53238, 53219, 'es-MX', 'Pedimento #DocumentNumber#: la parte #PartNumber# tiene fraccion distinta a #HTSNumber#', '<p>Pedimento #DocumentNumber#: la parte #PartNumber# tiene fraccion distinta a #HTSNumber#</p><p><a href="#DocumentURL#">Ver documento</a></p>', 1, 1, '2026-12-01 09:00:00'),
  (53239, 53219, 'en-US', 'Import/export form #DocumentNumber#: part #PartNumber# has an HTS code different from #HTSNumber#', '<p>Import/export form #DocumentNumber#: part #PartNumber# has an HTS code different from #HTSNumber#</p><p><a href="#DocumentURL#">View document</a></p>', 0, 1, '2026-12-01 09:00:00'),
  (53240, 53220, 'es-MX', 'Pedimento #DocumentNumber#: UMC #CatalogueName# distinta a la factura', '<p>Pedimento #DocumentNumber#: UMC #CatalogueName# distinta a la factura</p><p><a href="#DocumentURL#">Ver documento</a></p>', 1, 1, '2026-12-01 09:00:00'),
  (53241, 53220, 'en-US', 'Import/export form #DocumentNumber#: UMC #CatalogueName# differs from the invoice', '<p>Import/export form #DocumentNumber#: UMC #CatalogueName# differs from the invoice</p><p><a href="#DocumentURL#">View document</a></p>', 0, 1, '2026-12-01 09:00:00'),
  (53242, 53221, 'es-MX', 'Pedimento #DocumentNumber#: cantidad UMC distinta a la partida', '<p>Pedimento #DocumentNumber#: cantidad UMC distinta a la partida</p><p><a href="#DocumentURL#">Ver documento</a></p>', 1, 1, '2026-12-01 09:00:00'),
  (53243, 53221, 'en-US', 'Import/export form #DocumentNumber#: UMC quantity differs from the form line', '<p>Import/export form #DocumentNumber#: UMC quantity differs from the form line</p><p><a href="#DocumentURL#">View document</a></p>', 0, 1, '2026-12-01 09:00:00'),
  (53244, 53222, 'es-MX', 'Declaracion de origen #DocumentNumber# autorizada', '<p>Declaracion de origen #DocumentNumber# autorizada</p><p><a href="#DocumentURL#">Ver documento</a></p>', 1, 1, '2026-12-01 09:00:00'),
  (53245, 53222, 'en-US', 'Origin affidavit #DocumentNumber# authorized', '<p>Origin affidavit #DocumentNumber# authorized</p><p><a href="#DocumentURL#">View document</a></p>', 0, 1, '2026-12-01 09:00:00'),
  (53246, 53223, 'es-MX', 'Declaracion de origen #DocumentNumber# con diferencias de fraccion', '<p>Declaracion de origen #DocumentNumber# con diferencias de fraccion</p><p><a href="#DocumentURL#">Ver documento</a></p>', 1, 1, '2026-12-01 09:00:00'),
  (53247, 53223, 'en-US', 'Origin affidavit #DocumentNumber# with HTS differences', '<p>Origin affidavit #DocumentNumber# with HTS differences</p><p><a href="#DocumentURL#">View document</a></p>', 0, 1, '2026-12-01 09:00:00'),
  (53248, 53224, 'es-MX', 'DODA #DocumentNumber# modulado por #UserName#', '<p>DODA #DocumentNumber# modulado por #UserName#</p><p><a href="#DocumentURL#">Ver documento</a></p>', 1, 1, '2026-12-01 09:00:00'),
  (53249, 53224, 'en-US', 'DODA #DocumentNumber# modulated by #UserName#', '<p>DODA #DocumentNumber# modulated by #UserName#</p><p><a href="#DocumentURL#">View document</a></p>', 0, 1, '2026-12-01 09:00:00'),
  (53250, 53225, 'es-MX', 'La fraccion de la parte #PartNumber# cambio a #HTSNumber# (pedimentos #DocumentNumberList#)', '<p>La fraccion de la parte #PartNumber# cambio a #HTSNumber# (pedimentos #DocumentNumberList#)</p>', 1, 1, '2026-12-01 09:00:00'),
  (53251, 53225, 'en-US', 'HTS code of part #PartNumber# changed to #HTSNumber# (forms #DocumentNumberList#)', '<p>HTS code of part #PartNumber# changed to #HTSNumber# (forms #DocumentNumberList#)</p>', 0, 1, '2026-12-01 09:00:00'),
  (53252, 53226, 'es-MX', 'Pedimento #DocumentNumber#: valores ML distintos al M3', '<p>Pedimento #DocumentNumber#: valores ML distintos al M3</p><p><a href="#DocumentURL#">Ver documento</a></p>', 1, 1, '2026-12-01 09:00:00'),
  (53253, 53226, 'en-US', 'Import/export form #DocumentNumber#: ML values differ from M3', '<p>Import/export form #DocumentNumber#: ML values differ from M3</p><p><a href="#DocumentURL#">View document</a></p>', 0, 1, '2026-12-01 09:00:00'),
  (53254, 53227, 'es-MX', 'Pedimento #DocumentNumber# modulado', '<p>Pedimento #DocumentNumber# modulado</p><p><a href="#DocumentURL#">Ver documento</a></p>', 1, 1, '2026-12-01 09:00:00'),
  (53255, 53227, 'en-US', 'Import/export form #DocumentNumber# modulated', '<p>Import/export form #DocumentNumber# modulated</p><p><a href="#DocumentURL#">View document</a></p>', 0, 1, '2026-12-01 09:00:00'),
  (53256, 53228, 'es-MX', 'Pedimento #DocumentNumber#: nueva remesa', '<p>Pedimento #DocumentNumber#: nueva remesa</p><p><a href="#DocumentURL#">Ver documento</a></p>', 1, 1, '2026-12-01 09:00:00'),
  (53257, 53228, 'en-US', 'Import/export form #DocumentNumber#: new remittance', '<p>Import/export form #DocumentNumber#: new remittance</p><p><a href="#DocumentURL#">View document</a></p>', 0, 1, '2026-12-01 09:00:00'),
  (53258, 53229, 'es-MX', 'Pedimento #DocumentNumber# abierto por #UserName#', '<p>Pedimento #DocumentNumber# abierto por #UserName#</p><p><a href="#DocumentURL#">Ver documento</a></p>', 1, 1, '2026-12-01 09:00:00'),
  (53259, 53229, 'en-US', 'Import/export form #DocumentNumber# opened by #UserName#', '<p>Import/export form #DocumentNumber# opened by #UserName#</p><p><a href="#DocumentURL#">View document</a></p>', 0, 1, '2026-12-01 09:00:00'),
  (53260, 53230, 'es-MX', 'Pago del pedimento #DocumentNumber# procesado', '<p>Pago del pedimento #DocumentNumber# procesado</p><p><a href="#DocumentURL#">Ver documento</a></p>', 1, 1, '2026-12-01 09:00:00'),
  (53261, 53230, 'en-US', 'Import/export form #DocumentNumber# payment processed', '<p>Import/export form #DocumentNumber# payment processed</p><p><a href="#DocumentURL#">View document</a></p>', 0, 1, '2026-12-01 09:00:00'),
  (53262, 53231, 'es-MX', 'Pedimento #DocumentNumber# rechazado', '<p>Pedimento #DocumentNumber# rechazado</p><p><a href="#DocumentURL#">Ver documento</a></p>', 1, 1, '2026-12-01 09:00:00'),
  (53263, 53231, 'en-US', 'Import/export form #DocumentNumber# rejected', '<p>Import/export form #DocumentNumber# rejected</p><p><a href="#DocumentURL#">View document</a></p>', 0, 1, '2026-12-01 09:00:00'),
  (53264, 53232, 'es-MX', 'Pedimento #DocumentNumber#: factura #InvoiceNumber# sin numero de serie de la parte #PartNumber#', '<p>Pedimento #DocumentNumber#: factura #InvoiceNumber# sin numero de serie de la parte #PartNumber#</p><p><a href="#DocumentURL#">Ver documento</a></p>', 1, 1, '2026-12-01 09:00:00'),
  (53265, 53232, 'en-US', 'Import/export form #DocumentNumber#: invoice #InvoiceNumber# without serial number of part #PartNumber#', '<p>Import/export form #DocumentNumber#: invoice #InvoiceNumber# without serial number of part #PartNumber#</p><p><a href="#DocumentURL#">View document</a></p>', 0, 1, '2026-12-01 09:00:00'),
  (53266, 53233, 'es-MX', 'Pedimento #DocumentNumber#: cambio de regimen urgente (#CompanyName#)', '<p>Pedimento #DocumentNumber#: cambio de regimen urgente (#CompanyName#)</p><p><a href="#DocumentURL#">Ver documento</a></p>', 1, 1, '2026-12-01 09:00:00'),
  (53267, 53233, 'en-US', 'Import/export form #DocumentNumber#: urgent regime change (#CompanyName#)', '<p>Import/export form #DocumentNumber#: urgent regime change (#CompanyName#)</p><p><a href="#DocumentURL#">View document</a></p>', 0, 1, '2026-12-01 09:00:00'),
  (53268, 53234, 'es-MX', 'Pedimento #DocumentNumber#: la fraccion #HTSCode# (autorizacion #AuthorizationNumber#) llega a su aviso', '<p>Pedimento #DocumentNumber#: la fraccion #HTSCode# (autorizacion #AuthorizationNumber#) llega a su aviso</p><p><a href="#DocumentURL#">Ver documento</a></p>', 1, 1, '2026-12-01 09:00:00'),
  (53269, 53234, 'en-US', 'Import/export form #DocumentNumber#: HTS code #HTSCode# (authorization #AuthorizationNumber#) reaches its notice', '<p>Import/export form #DocumentNumber#: HTS code #HTSCode# (authorization #AuthorizationNumber#) reaches its notice</p><p><a href="#DocumentURL#">View document</a></p>', 0, 1, '2026-12-01 09:00:00'),
  (53270, 53235, 'es-MX', 'Pedimento #DocumentNumber#: la fraccion #HTSCode# alcanza lo autorizado (#AuthorizationNumber#)', '<p>Pedimento #DocumentNumber#: la fraccion #HTSCode# alcanza lo autorizado (#AuthorizationNumber#)</p><p><a href="#DocumentURL#">Ver documento</a></p>', 1, 1, '2026-12-01 09:00:00'),
  (53271, 53235, 'en-US', 'Import/export form #DocumentNumber#: HTS code #HTSCode# reaches its authorized values (#AuthorizationNumber#)', '<p>Import/export form #DocumentNumber#: HTS code #HTSCode# reaches its authorized values (#AuthorizationNumber#)</p><p><a href="#DocumentURL#">View document</a></p>', 0, 1, '2026-12-01 09:00:00'),
  (53272, 53236, 'es-MX', 'Pedimento #DocumentNumber#: certificado #OriginCertificateNumber# de la parte #PartNumber# vencido', '<p>Pedimento #DocumentNumber#: certificado #OriginCertificateNumber# de la parte #PartNumber# vencido</p><p><a href="#DocumentURL#">Ver documento</a></p>', 1, 1, '2026-12-01 09:00:00'),
  (53273, 53236, 'en-US', 'Import/export form #DocumentNumber#: origin certificate #OriginCertificateNumber# of part #PartNumber# expired', '<p>Import/export form #DocumentNumber#: origin certificate #OriginCertificateNumber# of part #PartNumber# expired</p><p><a href="#DocumentURL#">View document</a></p>', 0, 1, '2026-12-01 09:00:00'),
  (53274, 53237, 'es-MX', 'Pedimento #DocumentNumber#: identificador PS sin autorizacion', '<p>Pedimento #DocumentNumber#: identificador PS sin autorizacion</p><p><a href="#DocumentURL#">Ver documento</a></p>', 1, 1, '2026-12-01 09:00:00'),
  (53275, 53237, 'en-US', 'Import/export form #DocumentNumber#: PS identifier without authorization', '<p>Import/export form #DocumentNumber#: PS identifier without authorization</p><p><a href="#DocumentURL#">View document</a></p>', 0, 1, '2026-12-01 09:00:00'),
  (53276, 53238, 'es-MX', 'Pedimento #DocumentNumber# sin firma electronica', '<p>Pedimento #DocumentNumber# sin firma electronica</p><p><a href="#DocumentURL#">Ver documento</a></p>', 1, 1, '2026-12-01 09:00:00'),
  (53277, 53238, 'en-US', 'Import/export form #DocumentNumber# without electronic signature', '<p>Import/export form #DocumentNumber# without electronic signature</p><p><a href="#DocumentURL#">View document</a></p>', 0, 1, '2026-12-01 09:00:00'),
  (53278, 53239, 'es-MX', 'Pedimento #DocumentNumber# sin certificado de origen', '<p>Pedimento #DocumentNumber# sin certificado de origen</p><p><a href="#DocumentURL#">Ver documento</a></p>', 1, 1, '2026-12-01 09:00:00'),
  (53279, 53239, 'en-US', 'Import/export form #DocumentNumber# without origin certificate', '<p>Import/export form #DocumentNumber# without origin certificate</p><p><a href="#DocumentURL#">View document</a></p>', 0, 1, '2026-12-01 09:00:00'),
  (53280, 53240, 'es-MX', 'Pedimento #DocumentNumber#: clave incorrecta para la parte #PartNumber# (anexo I)', '<p>Pedimento #DocumentNumber#: clave incorrecta para la parte #PartNumber# (anexo I)</p><p><a href="#DocumentURL#">Ver documento</a></p>', 1, 1, '2026-12-01 09:00:00'),
  (53281, 53240, 'en-US', 'Import/export form #DocumentNumber#: wrong code for part #PartNumber# (annex I)', '<p>Import/export form #DocumentNumber#: wrong code for part #PartNumber# (annex I)</p><p><a href="#DocumentURL#">View document</a></p>', 0, 1, '2026-12-01 09:00:00'),
  (53282, 53241, 'es-MX', 'Pedimento #DocumentNumber#: clave incorrecta para la parte #PartNumber# (anexo IV)', '<p>Pedimento #DocumentNumber#: clave incorrecta para la parte #PartNumber# (anexo IV)</p><p><a href="#DocumentURL#">Ver documento</a></p>', 1, 1, '2026-12-01 09:00:00'),
  (53283, 53241, 'en-US', 'Import/export form #DocumentNumber#: wrong code for part #PartNumber# (annex IV)', '<p>Import/export form #DocumentNumber#: wrong code for part #PartNumber# (annex IV)</p><p><a href="#DocumentURL#">View document</a></p>', 0, 1, '2026-12-01 09:00:00'),
  (53284, 53242, 'es-MX', 'Parte II #DocumentNumber# modulada', '<p>Parte II #DocumentNumber# modulada</p><p><a href="#DocumentURL#">Ver documento</a></p>', 1, 1, '2026-12-01 09:00:00'),
  (53285, 53242, 'en-US', 'Partial shipment #DocumentNumber# modulated', '<p>Partial shipment #DocumentNumber# modulated</p><p><a href="#DocumentURL#">View document</a></p>', 0, 1, '2026-12-01 09:00:00'),
  (53286, 53243, 'es-MX', 'Relacion de documentos #DocumentNumber# modulada', '<p>Relacion de documentos #DocumentNumber# modulada</p><p><a href="#DocumentURL#">Ver documento</a></p>', 1, 1, '2026-12-01 09:00:00'),
  (53287, 53243, 'en-US', 'Document list #DocumentNumber# modulated', '<p>Document list #DocumentNumber# modulated</p><p><a href="#DocumentURL#">View document</a></p>', 0, 1, '2026-12-01 09:00:00'),
  (53288, 53244, 'es-MX', 'Remesa #DocumentNumber# modulada por #UserName#', '<p>Remesa #DocumentNumber# modulada por #UserName#</p><p><a href="#DocumentURL#">Ver documento</a></p>', 1, 1, '2026-12-01 09:00:00'),
  (53289, 53244, 'en-US', 'Remittance #DocumentNumber# modulated by #UserName#', '<p>Remittance #DocumentNumber# modulated by #UserName#</p><p><a href="#DocumentURL#">View document</a></p>', 0, 1, '2026-12-01 09:00:00');
-- clsPrepedimento.ActualizarEstatusPrepedimento (the Prepedimento page's authorization, A, and ObservacionesNoAutorizado's
-- rejection, N, which raise ImportExportFormAuthorized/Rejected): the pedimento authorized or not
DELIMITER //
CREATE OR REPLACE PROCEDURE GT_ActualizaEstatusPrepedimento(IN idPrepedimento INT, IN estatus VARCHAR(1), IN login VARCHAR(50))
BEGIN
  UPDATE GT_Prepedimento p SET p.Autorizado = IF(estatus = 'A', 1, 0), p.FechaAutorizacion = NOW(), p.Autorizo = login WHERE p.IdPrepedimento = idPrepedimento;
END //
DELIMITER ;
-- clsPrepedimento.ConsultarRptValidacion (the Prepedimento page's close, whose ImportExportFormMLValuesDifferentsToM3Values
-- compares them; ImpresionDocumentos' validation report): a pedimento's values as its lines hold them (ML) and as its SAAI
-- M3 partidas hold them (Real), then its partidas, invoices, lines, contributions and identifiers
DELIMITER //
CREATE OR REPLACE PROCEDURE GT_ReporteValidacionPedimento(IN idPrepedimento INT, IN culture VARCHAR(10))
BEGIN
  SELECT p.IdPrepedimento, p.NumeroPedimento, p.Patente, p.ClaveAduana,
         (SELECT SUM(d.ValorDolares) FROM GT_DetallePrepedimento d WHERE d.IdPrepedimento = p.IdPrepedimento) AS ValorUSD,
         (SELECT SUM(d.ValorAduana) FROM GT_DetallePrepedimento d WHERE d.IdPrepedimento = p.IdPrepedimento) AS ValorAduana,
         (SELECT SUM(d.ValorComercial) FROM GT_DetallePrepedimento d WHERE d.IdPrepedimento = p.IdPrepedimento) AS ValorComercial,
         (SELECT SUM(x.ValorUSD) FROM GT_PartidasXPedimentoSAAIM3 x WHERE x.IdPrepedimento = p.IdPrepedimento) AS ValorUSDReal,
         (SELECT SUM(x.ValorAduana) FROM GT_PartidasXPedimentoSAAIM3 x WHERE x.IdPrepedimento = p.IdPrepedimento) AS ValorAduanaReal,
         (SELECT SUM(x.ValorComercial) FROM GT_PartidasXPedimentoSAAIM3 x WHERE x.IdPrepedimento = p.IdPrepedimento) AS ValorComercialReal
  FROM GT_Prepedimento p WHERE p.IdPrepedimento = idPrepedimento;
  SELECT x.IdPartida, x.NumeroPartida, x.Fraccion, x.Descripcion, x.CantidadUMC, x.CantidadUMT, x.ValorUSD, x.ValorAduana, x.ValorComercial
  FROM GT_PartidasXPedimentoSAAIM3 x WHERE x.IdPrepedimento = idPrepedimento ORDER BY x.NumeroPartida;
  SELECT f.IdFactura, f.NumeroFactura FROM FacturaXPedimento x JOIN Factura f ON f.IdFactura = x.IdFactura
  WHERE x.IdPrepedimento = idPrepedimento ORDER BY f.NumeroFactura;
  SELECT d.IdDetallePrepedimento, d.NumeroPartida, d.NumeroFactura, d.Fraccion, d.Descripcion, d.Cantidad, d.ValorDolares,
         d.ValorAduana, d.ValorComercial
  FROM GT_DetallePrepedimento d WHERE d.IdPrepedimento = idPrepedimento ORDER BY d.NumeroPartida, d.IdDetallePrepedimento;
  SELECT c.IdPartida, q.Clave, c.IdFormaPago, c.Importe FROM GT_ContribucionesXPedimentoSAAIM3 c
  LEFT JOIN GT_Cuotas q ON q.IdCuota = c.IdCuota WHERE c.IdPrepedimento = idPrepedimento ORDER BY c.IdContribucionesXPedimento;
  SELECT i.IdPartida, i.Identificador, i.Complemento1, i.Complemento2, i.Complemento3 FROM GT_IdentificadoresXPedimento i
  WHERE i.IdPrepedimento = idPrepedimento ORDER BY i.IdIdentificadoresXPedimento;
END //
DELIMITER ;
-- The company's active validation rule of a type (RuleValidationDAL.SelectRuleValidation: the Prepedimento page's close
-- checks the pedimento's attached documentation, ImportExportFormDocumentation, when the company has one: the demo
-- company's is seeded with the pedimento rules below)
CREATE TABLE IF NOT EXISTS ST_RuleValidation (
  IdRuleValidation INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCompany INT NOT NULL,
  ValidationTypeCode VARCHAR(100) NOT NULL,
  IdRuleItem INT NOT NULL DEFAULT -1,
  Active TINYINT(1) NOT NULL DEFAULT 1
);
-- An open import pedimento of the demo company to close on the Prepedimento page (6053201): its partida 1 (steel screws,
-- a fraction with restrictions, ImportExportFormControlDetected) declares 46,000 kg under rule 8 authorization
-- R8-2026-5321, past its notice quantity (ImportExportFormWithHTSCodeAuthorizationOnTop); its partida 2 declares 1,200
-- under R8-2026-5322, past the 1,000 authorized (ImportExportFormWithHTSCodeReachesAuthorizedValues: the close asks first);
-- both authorize the 9802 fraction 98020019 (module 20's), as the Rule 8 catalogue (Pag_CatalogoRegla8va) stores one
INSERT IGNORE INTO ST_FraccionAutorizada (IdFraccionAutorizada, IdCompania, NumeroAutorizacion, IdCountry, IdFraccion, HTSCode, Descripcion,
  Cantidad, IdUMC, CUM, ValorDolaresFactura, FechaInicio, FechaFin, CantidadNotificacion, ValorDolaresNotificacion, FechaNotificacion, Activo) VALUES
  (53201, 1, 'R8-2026-5321', 193, 20082, '98020019', 'TORNILLOS DE ACERO', 50000, 70701, 'KG', 250000, '2026-01-01', '2026-12-31', 45000, NULL, '2026-12-01', 1),
  (53202, 1, 'R8-2026-5322', 193, 20082, '98020019', 'TORNILLOS DE ACERO', 1000, 70701, 'KG', 25000, '2026-01-01', '2026-12-31', NULL, NULL, NULL, 1);
INSERT IGNORE INTO GT_Prepedimento (IdPrepedimento, IdCompany, TipoOperacion, IdClavePedimento, FechaPresentacion, FechaPago, NumeroPedimento,
  IdAduanaDespacho, ClaveAduana, IdPatente, Patente, FechaEntrada, Referencia, IdEntidadDespacho, IdRegimen, IdEntidadOperacion, Activo, Estatus) VALUES
  (53201, 1, 1, 2, '2026-12-01', '2026-12-01', '6053201', 240, '240', 3901, '3901', '2026-12-02', 'REF-53201', 9103, 7, 1, 1, 'P');
INSERT IGNORE INTO GT_PartidasXPedimentoSAAIM3 (IdPartida, IdPrepedimento, NumeroPartida, IdFraccion, Fraccion, Descripcion, ValorAduana,
  CantidadUMC, CantidadUMT, ValorComercial, ValorUSD, IdPaisVendedorComprador, IdPaisOrigenDestino) VALUES
  (53201, 53201, 1, 70701, '73181599', 'Tornillo de acero', 19000, 46000, 46000, 19000, 1000, 2, 2),
  (53202, 53201, 2, 70701, '73181599', 'Tornillo de acero', 9500, 1200, 1200, 9500, 500, 2, 2);
-- its line of invoice F-53201 of Aceros del Norte (a Mexican supplier) for the steel screw, declared under 7318.16.99 while
-- the part's fraction is 7318.15.99, sold and originating in the United States (the close's checks against the invoice:
-- material without annex classification, fraction and seller/origin countries differing), and its line 2, in no partida
-- yet, to link to partida 2 on Pop_LinkInvoiceImportExport (ImportExportFormItemHTSCodeDifferentToImportExportFormDetail)
INSERT IGNORE INTO Factura (IdFactura, NumeroFactura, IdCompania, IdMoneda, Estatus, FechaFactura, Tipo, Compra, IdProveedor, IdUbicacionProveedor, IdUbicacionCliente) VALUES
  (53201, 'F-53201', 1, 1902, 0, '2026-11-28', 'I', 1, 9001, 9001, 1);
INSERT IGNORE INTO FacturaDetalle (IdDetalleFactura, IdFactura, Item, IdParte, CantidadUMC, IdFraccion) VALUES (53201, 53201, 1, 70701, 46000, NULL),
  (53204, 53201, 2, 70701, 1200, 70702);
INSERT IGNORE INTO GT_DetallePrepedimento (IdDetallePrepedimento, IdPrepedimento, NumeroPartida, NumeroFactura, IdParte, Descripcion, Fraccion,
  Cantidad, CantidadUMT, PrecioUnitario, ValorDolares, ValorComercial, ValorAduana, IdDetalleFactura, IdPartida) VALUES
  (53201, 53201, 1, 'F-53201', 70701, 'Tornillo de acero', '73181699', 46000, 46000, 0.0217, 1000, 19000, 19000, 53201, 53201),
  (53202, 53201, 2, 'F-53201', 70701, 'Tornillo de acero', '73181599', 1200, 1200, 0.4167, 500, 9500, 9500, 53204, NULL);
INSERT IGNORE INTO GT_PermisosXPartida (IdPermisoXPartida, IdPartida, IdPermiso, NumeroPermiso, ValorComercialDolares, CantidadUMTUMC) VALUES
  (53201, 53201, 70701, 'R8-2026-5321', 1000, 46000),
  (53202, 53202, 70701, 'R8-2026-5322', 500, 1200);
-- An affidavit of origin of the demo company to sign (AffidavitOrigen.aspx?IdAffidavitOrigen=53201, supplier 12302): its
-- steel screw declared under 7419 at origin while the part's fraction is 7318 (AffidavitOrigenHTSDifferences); the
-- administrator's authorized signature, which the signing asks for (ST_UserSign, Pag_UserSign)
INSERT IGNORE INTO ST_AffidavitOrigin (IdAffidavitOrigin, IdCompany, Reference, Validity, StartDate, EndDate, IdOriginEntity, CreationDate, Active) VALUES
  (53201, 1, 'AFF-2026-53201', 1, '2026-01-01', '2026-12-31', 12302, '2026-12-01', 1);
INSERT IGNORE INTO ST_AffidavitOriginDetail (IdAffidavitOriginDetail, IdAffidavitOrigin, IdPart, PartDescription, PartDescriptionEng, HTSOrigin) VALUES
  (53201, 53201, 70701, 'Tornillo de acero', 'Steel screw', '74199999');
INSERT IGNORE INTO ST_UserSign (IdUserSign, Login, IdCompany, ImageExt, Authotized, AuthorizedDate, ChangeDate) VALUES
  (53201, 'admin', 1, 'png', 1, '2026-12-01', '2026-12-01');
-- A consolidated import pedimento of the demo company (6053210) with its remittance 1, whose payment the bank's files
-- confirm on TransferenciaPagos (ImportExportFormPaymentProcessed, RemesaModulated); it holds the electronic acknowledge
-- its remittances go under (Prepedimento lists them for a consolidated pedimento that has it). Its invoice F-53210 of Aceros
-- del Norte (two lines: steel sheet and supports) goes on the remittance, sealed and on its truck, the sheet's line on it:
-- Prepedimento's STCB remesas sends it to the customs broker's system (patent 3901) and Close remesa then closes the pedimento
INSERT IGNORE INTO GT_Prepedimento (IdPrepedimento, IdCompany, TipoOperacion, IdClavePedimento, Consolidated, FechaPresentacion, FechaPago,
  NumeroPedimento, IdAduanaDespacho, ClaveAduana, IdPatente, Patente, FechaEntrada, Referencia, IdEntidadDespacho, IdRegimen, IdEntidadOperacion, Activo, Estatus,
  ElectronicAcknowledge) VALUES
  (53210, 1, 1, 2, 1, '2026-12-01', '2026-12-01', '6053210', 240, '240', 3901, '3901', '2026-12-02', 'REF-53210', 9103, 7, 1, 1, 'P', 'AE53210K');
INSERT IGNORE INTO GT_Remesa (IdRemesa, IdPrepedimento, Number, FechaRemesa, Seals, IdentificadorTransporte, Bundles, UserCreated) VALUES
  (53210, 53210, 1, '2026-12-02 09:00:00', 'SEAL-53210', 'TRK-53210', 4, 'admin');
INSERT IGNORE INTO Factura (IdFactura, NumeroFactura, IdCompania, IdMoneda, Estatus, FechaFactura, Tipo, Compra, IdProveedor, IdUbicacionProveedor, IdUbicacionCliente, EDocument) VALUES
  (53210, 'F-53210', 1, 1902, 0, '2026-12-01', 'I', 1, 9001, 9001, 1, 'COVE26A53210');
INSERT IGNORE INTO FacturaDetalle (IdDetalleFactura, IdFactura, Item, IdParte, CantidadUMC, IdUMC, IdFraccion, PrecioUnitario, Total) VALUES
  (53210, 53210, 1, 52772, 400, 10325, 10301, 2.4, 960),
  (53211, 53210, 2, 52771, 600, 10326, 10302, 0.1, 60);
INSERT IGNORE INTO FacturaXPedimento (IdFacturaXPrepedimento, IdFactura, IdPrepedimento) VALUES (53210, 53210, 53210);
INSERT IGNORE INTO GT_RemesaDetail (IdRemesaDetail, IdRemesa, IdInvoice, IdInvoiceDetail, Quantity) VALUES (53210, 53210, 53210, 53210, 400);
-- its partida, the sheet's line on the remittance (the SAAI M3 validation file, Pag_GenerateValidationFile, writes it)
INSERT IGNORE INTO GT_PartidasXPedimentoSAAIM3 (IdPartida, IdPrepedimento, NumeroPartida, IdFraccion, Fraccion, Descripcion, ValorAduana,
  CantidadUMC, IdUMC, CantidadUMT, ValorComercial, ValorUSD, IdPaisVendedorComprador, IdPaisOrigenDestino) VALUES
  (53210, 53210, 1, 10301, '72091601', 'Lamina rolada', 18240, 400, 10325, 400, 18240, 960, 193, 193);
-- Invoice F-53202 of Aceros del Norte: 500 kg of cold-rolled steel sheet (7209.16.01), which a SAAI M3 file naming it takes
-- as the line of its partida of that fraction (GT_AplicarDetallePrepedimentoSAAIM): a TL partida without an origin
-- certificate of the line, the line's unit (kg) differing from the partida's and its quantity from the partida's
INSERT IGNORE INTO Factura (IdFactura, NumeroFactura, IdCompania, IdMoneda, Estatus, FechaFactura, Tipo, Compra, IdProveedor, IdUbicacionProveedor, IdUbicacionCliente) VALUES
  (53202, 'F-53202', 1, 1902, 0, '2026-12-05', 'I', 1, 9001, 9001, 1);
INSERT IGNORE INTO FacturaDetalle (IdDetalleFactura, IdFactura, Item, IdParte, CantidadUMC, IdUMC, IdFraccion, PrecioUnitario, Total) VALUES
  (53202, 53202, 1, 52772, 500, 10325, 10301, 2.4, 1200),
  (53203, 53202, 2, 52771, 1000, 10326, 10302, 0.1, 100);
-- its screws' line (7318.15.01) has a NAFTA origin certificate that expired in 2025
-- (ImportExportFormWithOriginCertificateExpiredVigency, for a TL partida of that fraction); the line of F-54502 (below)
-- has a T-MEC certificate of 2026 (ImportExportFormIGIRateGreatherThanTradeAgreement, for an IG partida)
-- Both are import certificates of the supplier (Aceros del Norte) to the company under T-MEC, as the import search lists them
INSERT IGNORE INTO ST_CertificadoOrigen (IdCertificadoOrigen, IdCompania, TipoCertificado, Referencia, Vigencia, FechaIni, FechaFin, NumHojas,
  Activo, IsCertificate, FechaCreacion, IdPaisOperacion, IdPaisImportacion, IdExportador, IdImportador, IdTratado) VALUES
  (53201, 1, 'Imp', 'CO-53201', 1, '2025-01-01', '2025-12-31', 1, 1, 1, '2025-01-01', 193, 193, 9001, 1, 20021),
  (54500, 1, 'Imp', 'CO-54500', 1, '2026-01-01', '2026-12-31', 1, 1, 1, '2026-01-01', 193, 193, 9001, 1, 20021);
INSERT IGNORE INTO ST_CertificadoOrigenDetalle (IdCertificadoOrigenDetalle, IdCertificadoOrigen, IdDetalleFactura, IdParte, IdFraccion,
  FechaInicial, FechaFinal) VALUES
  (53201, 53201, 53203, 52771, 10302, '2025-01-01', '2025-12-31'),
  (54500, 54500, 54502, 54502, 10301, '2026-01-01', '2026-12-31');

-- Releases (helper hp, ids 53800-53899): the release events that Pag_AddRelease and ReleaseHeaderDetail.asmx raise (a
-- purchase release created, confirmed, finally authorized; an event finally confirmed with another quantity or date than
-- confirmed) use the catalogue rows, templates and recipients above (hj 53309-53313, hk 53416-53419). An event's first
-- and final confirmation (ReleaseDetail: ReleaseBLL.AcceptFinal, the page's final confirmation grid)
ALTER TABLE ST_ReleaseDetail ADD COLUMN IF NOT EXISTS ConfirmedDate DATETIME NULL;
ALTER TABLE ST_ReleaseDetail ADD COLUMN IF NOT EXISTS FinalConfirmedDate DATETIME NULL;
ALTER TABLE ST_ReleaseDetail ADD COLUMN IF NOT EXISTS FinalConfirmedQuantity DECIMAL(18,4) NOT NULL DEFAULT 0;
ALTER TABLE ST_ReleaseDetail ADD COLUMN IF NOT EXISTS FinalConfirmationDate DATETIME NULL;
ALTER TABLE ST_ReleaseDetail ADD COLUMN IF NOT EXISTS FinalConfirmedBy VARCHAR(50) NULL;
ALTER TABLE ST_ReleaseDetail ADD COLUMN IF NOT EXISTS DockCloseTime DATETIME NULL;
ALTER TABLE ST_ReleaseDetail ADD COLUMN IF NOT EXISTS FinalAuthorizedBy VARCHAR(50) NULL;
-- two closed purchase releases of OC-53400's line, REL-53800 and REL-53802, whose firm event is confirmed and authorized
-- (50 pieces on 2026-12-20; 30 pieces on 2026-12-21) and has the supplier's final date and quantity (40 pieces on
-- 2026-12-22: less and later; 35 pieces on 2026-12-19: more and earlier), which Pag_AddRelease?IdRelease=N's final
-- confirmation accepts
INSERT IGNORE INTO ST_Release (IdRelease, IdCompany, Number, IdOrderDetail, IdSupplierLocation, IdCustomerLocation, IdOriginLocation,
  IdDestinationLocation, Date, Type, Status, CreationMode, Closed, Accumulated, OrderQuantity, CreatedBy) VALUES
  (53800, 1, 'REL-53800', 53400, 9001, 1, 9001, 1, '2026-12-10', 'P', 'A', 'M', 1, 0, 100, 'admin'),
  (53802, 1, 'REL-53802', 53400, 9001, 1, 9001, 1, '2026-12-10', 'P', 'A', 'M', 1, 0, 100, 'admin');
INSERT IGNORE INTO ST_ReleaseDetail (IdReleaseDetail, IdRelease, IdReleaseDetailP, Item, Date, Quantity, Accumulated, Firm, Status,
  ConfirmedDate, ConfirmedQuantity, FinalConfirmedDate, FinalConfirmedQuantity, CreatedBy) VALUES
  (53800, 53800, -1, 1, '2026-12-20 09:00:00', 50, 50, 1, 'A', '2026-12-20 09:00:00', 50, '2026-12-22 09:00:00', 40, 'admin'),
  (53803, 53802, -1, 1, '2026-12-21 09:00:00', 30, 30, 1, 'A', '2026-12-21 09:00:00', 30, '2026-12-19 09:00:00', 35, 'admin');
-- a closed purchase release REL-53801 whose event is finally confirmed (40 of 50 pieces on 2026-12-22), waiting for its
-- final authorization on Pag_AddRelease?IdRelease=53801
INSERT IGNORE INTO ST_Release (IdRelease, IdCompany, Number, IdOrderDetail, IdSupplierLocation, IdCustomerLocation, IdOriginLocation,
  IdDestinationLocation, Date, Type, Status, CreationMode, Closed, Accumulated, OrderQuantity, CreatedBy) VALUES
  (53801, 1, 'REL-53801', 53400, 9001, 1, 9001, 1, '2026-12-10', 'P', 'C', 'M', 1, 0, 100, 'admin');
INSERT IGNORE INTO ST_ReleaseDetail (IdReleaseDetail, IdRelease, IdReleaseDetailP, Item, Date, Quantity, Accumulated, Firm, Status,
  ConfirmedDate, ConfirmedQuantity, FinalConfirmedDate, FinalConfirmedQuantity, FinalConfirmationDate, FinalConfirmedBy, CreatedBy) VALUES
  (53802, 53801, -1, 1, '2026-12-20 09:00:00', 50, 50, 1, 'C', '2026-12-20 09:00:00', 50, '2026-12-22 09:00:00', 40,
   '2026-12-11 09:00:00', 'admin', 'admin');
-- a purchase order OC-53800 of supplier 9001 whose line (the part of OC-53400, 100 pieces) is blocked by export licenses
-- (its lock row): the first release of that line, made on Pag_AddRelease?Tipo=P&IdDetalleOrden=53800 (an event and
-- btnApply), sends PurchaseReleaseCreated and PurchaseReleaseBlockedExportLicenses
INSERT IGNORE INTO ST_OrdenCompra (IdOrden, IdCompania, NumeroOrden, Tipo, IdProveedor, IdCliente, FechaOrden, Abierta, Activo, IdMoneda) VALUES
  (53800, 1, 'OC-53800', 'P', 9001, NULL, '2026-12-01', 1, 1, 1902);
INSERT IGNORE INTO ST_PartesXOrdenCompra (IdPartesXOrdenCompra, IdOrden, Item, IdParte, CantidadUMC, CantidadUMP, IdUMC, IdUMP,
  PrecioUnitario, NumeroParteXProveedor) VALUES
  (53800, 53800, 10, 52772, 100, 100, 70703, 70703, 40, 'AN-LAM-52');
INSERT IGNORE INTO ST_OperationData (IdOperationData, DocumentType, IdDocument, DocumentNumber, IdDetail, IdParte, Blocked, Remark,
  LoginModified, ModifiedDate) VALUES
  (53800, 'POR', 53800, 'OC-53800', 53800, 52772, 1, 'Licencia de exportación pendiente', 'admin', '2026-12-01 09:00:00');

-- Shipment status events (hr, ids 54000-54099): shipment TR-54000 in the dispatch process (status 6), whose
-- port entry has two package lines, the first of them already on cargo order CO-54000 to Planta Monterrey: a save on
-- its final destination grid (Pag_Shipment, ShipmentTraficoPDADF) finds it partially dispatched (ShipmentStatusPartiallyDispatched)
INSERT IGNORE INTO ST_ShipmentTrafico (IdShipmentTrafico, TrackingNumber, IdCompany, IdShipmentOf, Inbound, OperationType, Status,
  IsUrgent, CreatedDate) VALUES (54000, 'TR-54000', 1, 1, 'I', 'I', '6', 0, '2026-12-01');
INSERT IGNORE INTO ST_ShipmentTraficoPEPO (IdShipmentTraficoPEPO, IdShipmentTrafico, CarrierName, ShipmentDate, ArrivalPOSDate)
  VALUES (54000, 54000, 'Transportes del Norte', '2026-12-01 10:00', '2026-12-02 08:00');
INSERT IGNORE INTO ST_ShipmentTraficoPOPD (IdShipmentTraficoPOPD, IdShipmentTrafico, ETA, DepartureDate, DateArrivalPort,
  IdShipmentTransportType, Linea1) VALUES (54000, 54000, '2026-12-03 08:00', '2026-12-02 18:00', '2026-12-03 09:00', 1, 'Transportes del Norte');
INSERT IGNORE INTO ST_ShipmentTraficoPDADespacho (IdShipmentTraficoPDADespacho, IdShipmentTrafico, PrevioDate, DispatchAppointment)
  VALUES (54000, 54000, '2026-12-04 10:00', '2026-12-05 08:00');
INSERT IGNORE INTO ST_PortEntry (IdPortEntry, IdCompany, IdShipmentTrafico, Number, Reference, ArrivalDate, IdReceivedBy) VALUES
  (54000, 1, 54000, 'PE-54000', 'REF-54000', '2026-12-03 11:00', 'admin');
INSERT IGNORE INTO ST_InvoiceXShipmentTrafico (IdInvoiceXShipmentTrafico, IdShipmentTrafico, IdInvoice, OrderNumber) VALUES
  (54000, 54000, 9001, 'PO-1001');
INSERT IGNORE INTO ST_ShipmentEquipment (IdShipmentEquipment, IdShipmentTrafico, EquipmentNumber, IdEquipmentType) VALUES
  (54000, 54000, 'TRL-54000', 2);
INSERT IGNORE INTO ST_InvoiceMerchandiseTrafico (IdInvoiceMerchandiseTrafico, IdShipmentTrafico, IdInvoiceXShipmentTrafico,
  IdShipmentEquipment) VALUES (54000, 54000, 54000, 54000);
INSERT IGNORE INTO ST_PortEntryDetail (IdPortEntryDetail, IdPortEntry, Item, OriginalItem, IdPackingType, Quantity, IdStoreLocation,
  IdInvoiceMerchandiseTrafico, IdShipmentEquipment) VALUES
  (54000, 54000, 1, 1, 2702, 4, 1, 54000, 54000), (54001, 54000, 2, 2, 2702, 6, 1, 54000, 54000);
INSERT IGNORE INTO CargoOrder (IdCargoOrder, IdCompany, CargoOrderNumber, OperationType, IdShipmentTransportType, Carrier,
  EquipmentNumber, GuideNumber, IdDestinoFinal, CreationDate, OutDate) VALUES
  (54000, 1, 'CO-54000', '1', 1, 'Transportes del Norte', 'TRL-54000', 'G-54000', 1, '2026-12-05', '2026-12-05');
INSERT IGNORE INTO ST_ShipmentTraficoPDADF (IdShipmentTraficoPDADF, IdShipmentTrafico, IdPortEntryDetail, IdCargoOrder)
  VALUES (54000, 54000, 54000, 54000);

-- Cargo releases (hq): the events of Pag_AddCargoRelease (CargoReleaseCreated, CargoReleaseClosed on its close,
-- CargoReleaseAuthorized on its lines' authorization, CargoReleaseInvoiceCreated) and CargoReleaseOpened (a purchase invoice
-- billed on a release cancelled on Pag_AddPurchaseInvoice) are configured in hm's block above (53632-53636). Ids 53900-53999.
-- the cargo type a release's close reads from the company's settings (a name of the cargo types, domain 32)
UPDATE Settings SET DefaultCargoType = 'General cargo' WHERE IdCompany = 1 AND DefaultCargoType IS NULL;
-- an open cargo release CR-53900 of location 9001 to 9003 with one line shipped in full and not yet authorized, which
-- Pag_AddCargoRelease?IdCargoRelease=53900 closes (CargoReleaseClosed) and whose line it then authorizes
-- (CargoReleaseAuthorized)
INSERT IGNORE INTO CargoRelease (IdCargoRelease, IdCompany, Number, Date, IdLocation, Login, TipoOperacion, DocumentStatus) VALUES
  (53900, 1, 'CR-53900', '2026-12-08', 9001, 'admin', '1', 'O');
INSERT IGNORE INTO RelCargoReleaseDestination (IdCargoRelease, IdDestinationLocation) VALUES (53900, 9003);
INSERT IGNORE INTO CargoReleaseDetail (IdCargoReleaseDetail, IdCargoRelease, Item, IdPart, IdSupplier, IdDestinationLocation,
  Description, RequiredQuantity, ShippedQuantity, Status) VALUES
  (53900, 53900, 1, 52772, 9001, 9003, 'Lamina rolada', 10, 10, 'P');
-- two open purchase invoices of supplier 9001 billed on the lines of two closed cargo releases (FAC-53900 on CR-53901,
-- FAC-53901 on CR-53902): cancelling FAC-53900 on Pag_AddPurchaseInvoice?IdInvoice=53900 reopens CR-53901 only
-- (CargoReleaseOpened)
INSERT IGNORE INTO Factura (IdFactura, NumeroFactura, IdCompania, IdMoneda, Estatus, FechaFactura, Tipo, Compra, Activo,
  IdProveedor, IdUbicacionProveedor, IdCliente, IdUbicacionCliente, IdUbicacion, IdEntidadDestino, IdIncoterm, EmisorIdPais,
  ReceptorIdPais, IndicadorEstado, ModoCreacion, Login, ValorMateriales, Subtotal, Total) VALUES
  (53900, 'FAC-53900', 1, 1902, 0, '2026-12-08', 'F', 1, 1, 9001, 9001, 1, 1, 1, 1, 27542, 193, 193, 'O', 'F', 'admin', 250, 250, 250),
  (53901, 'FAC-53901', 1, 1902, 0, '2026-12-08', 'F', 1, 1, 9001, 9001, 1, 1, 1, 1, 27542, 193, 193, 'O', 'F', 'admin', 250, 250, 250);
INSERT IGNORE INTO FacturaDetalle (IdDetalleFactura, IdFactura, Item, IdParte, CantidadUMC, PrecioUnitario, Importe, Total, Descripcion) VALUES
  (53900, 53900, 10, 52772, 10, 25, 250, 250, 'Lamina rolada'),
  (53901, 53901, 10, 52772, 10, 25, 250, 250, 'Lamina rolada');
INSERT IGNORE INTO CargoRelease (IdCargoRelease, IdCompany, Number, Date, IdLocation, Login, TipoOperacion, DocumentStatus) VALUES
  (53901, 1, 'CR-53901', '2026-12-08', 9001, 'admin', '1', 'F'),
  (53902, 1, 'CR-53902', '2026-12-08', 9001, 'admin', '1', 'F');
INSERT IGNORE INTO RelCargoReleaseDestination (IdCargoRelease, IdDestinationLocation) VALUES (53901, 9003), (53902, 9003);
INSERT IGNORE INTO CargoReleaseDetail (IdCargoReleaseDetail, IdCargoRelease, Item, IdPart, IdSupplier, IdDestinationLocation,
  IdInvoiceDetail, Description, RequiredQuantity, ShippedQuantity, Status) VALUES
  (53901, 53901, 1, 52772, 9001, 9003, 53900, 'Lamina rolada', 10, 10, 'A'),
  (53902, 53902, 1, 52772, 9001, 9003, 53901, 'Lamina rolada', 10, 10, 'A');
-- the right Pag_AddPurchaseInvoice checks to show its cancel button (1348), granted to the seeded administrator's group
INSERT IGNORE INTO GT_OBJECTS (IdObject, IdObjectP, Type, Nombre, Name, Url) VALUES
  (1348, NULL, 'R', 'Factura de compra-Cancelar', 'Purchase invoice-Cancel', NULL);
INSERT IGNORE INTO GT_OBJECTSXGROUPS (IdGroup, IdObject) VALUES (1, 1348);
-- when and by whom a cargo release's line was authorized (CargoReleaseDetailsDAL.statusUpdateAutorize)
ALTER TABLE CargoReleaseDetail ADD COLUMN IF NOT EXISTS DateAuthorized DATETIME NULL, ADD COLUMN IF NOT EXISTS Authorized VARCHAR(50) NULL;

-- Area hn: the warehouse (WMS) and yard (YMS) receptions, the transport documents (BL) and the logistic (freight)
-- invoices, and a cargo order's received data changed (ids 53700-53799). Document types of their documents; each event
-- (id 537NN) has its template 537NN with its es-MX content 537NN and en-US content 537NN+40, sent to the traffic
-- notices list 9301 of the demo company (recipient 537NN). The placeholders are those each runtime's FillReplacements sets.
INSERT IGNORE INTO ST_DocumentType (IdDocumentType, Code, Nombre, Name) VALUES
  (53701, 'WRE', 'Recepcion de almacen', 'Warehouse reception'),
  (53702, 'YRE', 'Recepcion de patio', 'Yard reception'),
  (53703, 'TDO', 'Documento de transporte', 'Transport document'),
  (53704, 'LBI', 'Factura logistica', 'Logistic invoice');
-- the pages whose actions write the action log (LogActionBLL.InsertLogAction reads the page's form by its name)
INSERT IGNORE INTO WebForms (IdWebForm, WebFormName) VALUES (53701, 'Pag_WMSReception.aspx');
INSERT IGNORE INTO ST_BusinessEvent (IdBusinessEvent, ClassName, Description, Active, EventCode, IdDocumentType) VALUES
  (53701, 'SupplyTrack.Events.LogisticBillingInternationalCanceled', 'Factura logistica internacional cancelada', 1, 'LB_INT_CANCELED', 53704),
  (53702, 'SupplyTrack.Events.LogisticBillingNationalCanceled', 'Factura logistica nacional cancelada', 1, 'LB_NAT_CANCELED', 53704),
  (53703, 'SupplyTrack.Events.LogisticBillingNationalClosed', 'Factura logistica nacional cerrada', 1, 'LB_NAT_CLOSED', 53704),
  (53704, 'SupplyTrack.Events.LogisticBillingNotRelatedToServiceQuote', 'Factura logistica sin cotizacion de servicio', 1, 'LB_NO_QUOTE', 53704),
  (53705, 'SupplyTrack.Events.LogisticBillingServiceDetailsCostDifferentToServiceQuote', 'Costo de servicios de la factura logistica distinto a la cotizacion', 1, 'LB_COST_DIFF', 53704),
  (53706, 'SupplyTrack.Events.LogisticBillingWithPremiumFreight', 'Factura logistica con flete premium', 1, 'LB_PREMIUM', 53704),
  (53707, 'SupplyTrack.Events.ReceivedModified', 'Datos de recibido del embarque modificados', 1, 'RECEIVED_MODIFIED', NULL),
  (53708, 'SupplyTrack.Events.TransportDocumentCarrierDifferentToPartDefaultCarrier', 'Transportista del documento distinto al del numero de parte', 1, 'TD_CARRIER_DIFF', 53703),
  (53709, 'SupplyTrack.Events.TransportDocumentCostsDifferentsToServiceQuote', 'Costos del documento de transporte distintos a la cotizacion', 1, 'TD_COST_DIFF', 53703),
  (53710, 'SupplyTrack.Events.TransportDocumentEarlierShipment', 'Documento de transporte embarcado antes de lo previsto', 1, 'TD_EARLIER', 53703),
  (53711, 'SupplyTrack.Events.TransportDocumentEquipmentDifferentToPartDefaultEquipment', 'Equipo del documento distinto al del numero de parte', 1, 'TD_EQUIPMENT_DIFF', 53703),
  (53712, 'SupplyTrack.Events.TransportDocumentInternationalClosed', 'Documento de transporte internacional cerrado', 1, 'TD_INT_CLOSED', 53703),
  (53713, 'SupplyTrack.Events.TransportDocumentInternationalCreated', 'Documento de transporte internacional creado', 1, 'TD_INT_CREATED', 53703),
  (53714, 'SupplyTrack.Events.TransportDocumentLaterShipment', 'Documento de transporte embarcado despues de lo previsto', 1, 'TD_LATER', 53703),
  (53715, 'SupplyTrack.Events.TransportDocumentNationalClosed', 'Documento de transporte nacional cerrado', 1, 'TD_NAT_CLOSED', 53703),
  (53716, 'SupplyTrack.Events.TransportDocumentNationalCreated', 'Documento de transporte nacional creado', 1, 'TD_NAT_CREATED', 53703),
  (53717, 'SupplyTrack.Events.TransportDocumentNotLinkedToServiceQuote', 'Documento de transporte sin cotizacion de servicio', 1, 'TD_NO_QUOTE', 53703),
  (53718, 'SupplyTrack.Events.TransportDocumentTransportTypeDifferentToPartDefaultTransport', 'Tipo de transporte distinto al del numero de parte', 1, 'TD_TRANSPORT_DIFF', 53703),
  (53719, 'SupplyTrack.Events.TransportDocumentWithPremiumFreight', 'Documento de transporte con flete premium', 1, 'TD_PREMIUM', 53703),
  (53720, 'SupplyTrack.Events.WMSCompanyReceptionClosed', 'Recepcion de almacen de la compania cerrada', 1, 'WMS_COMPANY_CLOSED', 53701),
  (53721, 'SupplyTrack.Events.WMSCustomAgentReceptionClosed', 'Recepcion de almacen del agente aduanal cerrada', 1, 'WMS_CUSTOMAGENT_CLOSED', 53701),
  (53722, 'SupplyTrack.Events.WMSReceptionCreated', 'Recepcion de almacen creada', 1, 'WMS_CREATED', 53701),
  (53723, 'SupplyTrack.Events.WMSReceptionEarlyArrivalCompany', 'Llegada anticipada a la recepcion de almacen de la compania', 1, 'WMS_EARLY_COMPANY', 53701),
  (53724, 'SupplyTrack.Events.WMSReceptionEarlyArrivalCustomAgent', 'Llegada anticipada a la recepcion de almacen del agente aduanal', 1, 'WMS_EARLY_CUSTOMAGENT', 53701),
  (53725, 'SupplyTrack.Events.WMSReceptionLateArrivalCompany', 'Llegada tardia a la recepcion de almacen de la compania', 1, 'WMS_LATE_COMPANY', 53701),
  (53726, 'SupplyTrack.Events.WMSReceptionLateArrivalCustomAgent', 'Llegada tardia a la recepcion de almacen del agente aduanal', 1, 'WMS_LATE_CUSTOMAGENT', 53701),
  (53727, 'SupplyTrack.Events.WMSReceptionOpened', 'Recepcion de almacen reabierta', 1, 'WMS_OPENED', 53701),
  (53728, 'SupplyTrack.Events.WMSReceptionReceivedQuantityDifferencesOverCompany', 'Cantidad recibida mayor en la recepcion de la compania', 1, 'WMS_QTY_OVER_COMPANY', 53701),
  (53729, 'SupplyTrack.Events.WMSReceptionReceivedQuantityDifferencesOverCustomAgent', 'Cantidad recibida mayor en la recepcion del agente aduanal', 1, 'WMS_QTY_OVER_CUSTOMAGENT', 53701),
  (53730, 'SupplyTrack.Events.WMSReceptionReceivedQuantityDifferencesUnderCompany', 'Cantidad recibida menor en la recepcion de la compania', 1, 'WMS_QTY_UNDER_COMPANY', 53701),
  (53731, 'SupplyTrack.Events.WMSReceptionReceivedQuantityDifferencesUnderCustomAgent', 'Cantidad recibida menor en la recepcion del agente aduanal', 1, 'WMS_QTY_UNDER_CUSTOMAGENT', 53701),
  (53732, 'SupplyTrack.Events.YMSReceptionBadEquipment', 'Equipo en mal estado en la recepcion de patio', 1, 'YMS_BAD_EQUIPMENT', 53702),
  (53733, 'SupplyTrack.Events.YMSReceptionCompany', 'Recepcion de patio de la compania creada', 1, 'YMS_COMPANY', 53702),
  (53734, 'SupplyTrack.Events.YMSReceptionCompanyClosed', 'Recepcion de patio de la compania cerrada', 1, 'YMS_COMPANY_CLOSED', 53702),
  (53735, 'SupplyTrack.Events.YMSReceptionCustomsAgentClosed', 'Recepcion de patio del agente aduanal cerrada', 1, 'YMS_CUSTOMSAGENT_CLOSED', 53702),
  (53736, 'SupplyTrack.Events.YMSReceptionEarlyArrival', 'Llegada anticipada a la recepcion de patio', 1, 'YMS_EARLY', 53702),
  (53737, 'SupplyTrack.Events.YMSReceptionLateArrival', 'Llegada tardia a la recepcion de patio', 1, 'YMS_LATE', 53702);
-- the acronym by which the close of a warehouse reception names an invoice line's ERP status (UpdateIdStatusInvoiceDetailERP)
ALTER TABLE ST_StatusInvoiceDetailERP ADD COLUMN IF NOT EXISTS Acronym VARCHAR(10) NULL;
-- Receptions to close, of the demo company at its plant (location 9003) and at the warehouse of its customs broker AA3420
-- (location 53701). Yard (Pag_AddYMSReception?idreception=N, close): 53701 with its equipment in bad condition and the
-- transport document BL-53701 due (ETA) the day before, 53702 with BL-53702 due after, 53704 at the broker's with none.
-- Warehouse (Pag_WMSReception?idReception=N&idLocation=L, close): REC-53701 at the plant, its line 53701 on BL-53703 due
-- the day before 5 pieces short, its line 53702 on BL-53704 due two days after 3 pieces over; REC-53702 at the broker's,
-- 2 short on BL-53703 and 4 over on BL-53704 (packing lists of the invoice line 1911 of the seeded invoice)
INSERT IGNORE INTO GT_UBICACIONES (IdUbicacion, IdEntidad, NumeroUbicacion, Descripcion, Ciudad, Estado, YMS, WMS, LocationManager, Activo) VALUES
  (53701, 9103, 'BOD-AA3420', 'Bodega del agente aduanal AA3420', 'Nuevo Laredo', 'Tamaulipas', 1, 1, 'admin', 1);
UPDATE GT_Ubicaciones SET IdPais = 193, IdEstado = 55100, IdCiudad = 55102 WHERE IdUbicacion = 53701 AND IdCiudad IS NULL;
INSERT IGNORE INTO YMSReception (IdYMSReception, IdCompany, Date, IdLocation, Login, DriverName, Receiver, Remarks, `Condition`) VALUES
  (53701, 1, '2026-12-05 09:00:00', 9003, 'admin', 'Pedro Ruiz', 'Vigilante 1', 'Caja con la puerta danada', 0),
  (53702, 1, '2026-12-05 11:00:00', 9003, 'admin', 'Luis Soto', 'Vigilante 2', 'Caja de materia prima', 1),
  (53704, 1, '2026-12-05 13:00:00', 53701, 'admin', 'Jose Vela', 'Vigilante AA', 'Caja del agente aduanal', 1);
INSERT IGNORE INTO ST_DocumentoTransporte (IdDocumentoTransporte, IdCompania, Guia1, TipoTransporte, IdTipoTransporte, IdTransportista, FechaSalida, FechaETA, IdYMSReception, Activo) VALUES
  (53701, 1, 'BL-53701', 'Terrestre', 3, 9003, '2026-12-02 08:00:00', '2026-12-04 08:00:00', 53701, 1),
  (53702, 1, 'BL-53702', 'Terrestre', 3, 9003, '2026-12-03 08:00:00', '2026-12-07 08:00:00', 53702, 1),
  (53703, 1, 'BL-53703', 'Terrestre', 3, 9003, '2026-12-01 08:00:00', '2026-12-04 08:00:00', NULL, 1),
  (53704, 1, 'BL-53704', 'Terrestre', 3, 9003, '2026-12-02 08:00:00', '2026-12-07 08:00:00', NULL, 1);
INSERT IGNORE INTO ST_PackingList (IdPackingList, IdCompany, IdTransportDocument, PackingListNumber, Active) VALUES
  (53701, 1, 53703, 'PL-53701', 1), (53702, 1, 53704, 'PL-53702', 1);
INSERT IGNORE INTO ST_PackingListDetail (IdPackingListDetail, IdPackingList, IdDetalleFactura, IdPart, Quantity, QtyWhitoutPackage) VALUES
  (53701, 53701, 1911, 901, 20, 0), (53702, 53702, 1911, 901, 10, 0), (53703, 53701, 1911, 901, 12, 0), (53704, 53702, 1911, 901, 6, 0);
INSERT IGNORE INTO Reception (IdReception, IdCompany, Number, Date, IdLocation, Login, Remarks, TipoOperacion, ImportExportFormNumber, Status) VALUES
  (53701, 1, 'REC-53701', '2026-12-05 10:00:00', 9003, 'admin', 'Recibo con diferencias', 1, '6000901', 'O'),
  (53702, 1, 'REC-53702', '2026-12-05 12:00:00', 53701, 'admin', 'Recibo del agente aduanal', 1, '6000901', 'O');
INSERT IGNORE INTO ReceptionDetail (IdReceptionDetail, IdReception, IdPackingListDetail, QuantityCUM, Difference, QuantityWithoutStorage,
  WithoutInspection, WithoutPackage, JustifiedQuantity) VALUES
  (53701, 53701, 53701, 15, -5, 15, 1, 0, 0), (53702, 53701, 53702, 13, 3, 13, 1, 0, 0),
  (53703, 53702, 53703, 10, -2, 10, 1, 0, 0), (53704, 53702, 53704, 10, 4, 10, 1, 0, 0);
INSERT INTO ST_BusinessEventReplacement (IdBusinessEvent, Placeholder)
SELECT r.IdBusinessEvent, r.Placeholder FROM (
  SELECT 53720 AS IdBusinessEvent, '#DocumentNumber#' AS Placeholder UNION ALL SELECT 53720, '#DocumentURL#' UNION ALL SELECT 53720, '#EntityType#'
  UNION ALL SELECT 53701, '#DocumentNumber#'
  UNION ALL SELECT 53701, '#DocumentURL#'
  UNION ALL SELECT 53702, '#DocumentNumber#'
  UNION ALL SELECT 53702, '#DocumentURL#'
  UNION ALL SELECT 53703, '#DocumentNumber#'
  UNION ALL SELECT 53703, '#DocumentURL#'
  UNION ALL SELECT 53704, '#DocumentNumber#'
  UNION ALL SELECT 53704, '#DocumentURL#'
  UNION ALL SELECT 53705, '#DocumentNumber#'
  UNION ALL SELECT 53705, '#DocumentURL#'
  UNION ALL SELECT 53706, '#DocumentNumber#'
  UNION ALL SELECT 53706, '#DocumentURL#'
  UNION ALL SELECT 53707, '#CargoOrderNumber#'
  UNION ALL SELECT 53707, '#CargoOrderURL#'
  UNION ALL SELECT 53707, '#DocumentNumber#'
  UNION ALL SELECT 53707, '#DocumentURL#'
  UNION ALL SELECT 53707, '#EntryNumber#'
  UNION ALL SELECT 53707, '#EntryURL#'
  UNION ALL SELECT 53707, '#ReceivedBy#'
  UNION ALL SELECT 53707, '#ReceivedDate#'
  UNION ALL SELECT 53707, '#UserName#'
  UNION ALL SELECT 53708, '#CarrierNumber1#'
  UNION ALL SELECT 53708, '#CarrierNumber2#'
  UNION ALL SELECT 53709, '#DocumentNumber#'
  UNION ALL SELECT 53709, '#DocumentURL#'
  UNION ALL SELECT 53710, '#DocumentNumber#'
  UNION ALL SELECT 53710, '#DocumentURL#'
  UNION ALL SELECT 53711, '#CatalogueName#'
  UNION ALL SELECT 53712, '#DocumentNumber#'
  UNION ALL SELECT 53712, '#DocumentURL#'
  UNION ALL SELECT 53713, '#DocumentNumber#'
  UNION ALL SELECT 53713, '#DocumentURL#'
  UNION ALL SELECT 53714, '#DocumentNumber#'
  UNION ALL SELECT 53714, '#DocumentURL#'
  UNION ALL SELECT 53715, '#DocumentNumber#'
  UNION ALL SELECT 53715, '#DocumentURL#'
  UNION ALL SELECT 53716, '#DocumentNumber#'
  UNION ALL SELECT 53716, '#DocumentURL#'
  UNION ALL SELECT 53717, '#DocumentNumber#'
  UNION ALL SELECT 53717, '#DocumentURL#'
  UNION ALL SELECT 53718, '#CatalogueName#'
  UNION ALL SELECT 53718, '#CompanyName#'
  UNION ALL SELECT 53718, '#DocumentURL#'
  UNION ALL SELECT 53719, '#DocumentNumber#'
  UNION ALL SELECT 53719, '#DocumentURL#'
  UNION ALL SELECT 53721, '#DocumentNumber#' UNION ALL SELECT 53721, '#DocumentURL#' UNION ALL SELECT 53721, '#EntityType#'
  UNION ALL SELECT 53722, '#DocumentNumber#' UNION ALL SELECT 53722, '#DocumentURL#' UNION ALL SELECT 53722, '#EntityType#'
  UNION ALL SELECT 53723, '#DocumentNumber#' UNION ALL SELECT 53723, '#DocumentURL#' UNION ALL SELECT 53723, '#DocumentItem#'
  UNION ALL SELECT 53724, '#DocumentNumber#' UNION ALL SELECT 53724, '#DocumentURL#' UNION ALL SELECT 53724, '#DocumentItem#'
  UNION ALL SELECT 53725, '#DocumentNumber#' UNION ALL SELECT 53725, '#DocumentURL#' UNION ALL SELECT 53725, '#DocumentItem#'
  UNION ALL SELECT 53726, '#DocumentNumber#' UNION ALL SELECT 53726, '#DocumentURL#' UNION ALL SELECT 53726, '#DocumentItem#'
  UNION ALL SELECT 53727, '#DocumentNumber#' UNION ALL SELECT 53727, '#DocumentURL#' UNION ALL SELECT 53727, '#EntityType#' UNION ALL SELECT 53727, '#UserName#'
  UNION ALL SELECT 53728, '#DocumentNumber#' UNION ALL SELECT 53728, '#DocumentURL#'
  UNION ALL SELECT 53729, '#DocumentNumber#' UNION ALL SELECT 53729, '#DocumentURL#'
  UNION ALL SELECT 53730, '#DocumentNumber#' UNION ALL SELECT 53730, '#DocumentURL#'
  UNION ALL SELECT 53731, '#DocumentNumber#' UNION ALL SELECT 53731, '#DocumentURL#'
  UNION ALL SELECT 53732, '#DocumentNumber#' UNION ALL SELECT 53732, '#DocumentURL#' UNION ALL SELECT 53732, '#CatalogueName#'
  UNION ALL SELECT 53733, '#DocumentNumber#' UNION ALL SELECT 53733, '#DocumentURL#'
  UNION ALL SELECT 53734, '#DocumentNumber#' UNION ALL SELECT 53734, '#DocumentURL#' UNION ALL SELECT 53734, '#UserName#'
  UNION ALL SELECT 53735, '#DocumentNumber#' UNION ALL SELECT 53735, '#DocumentURL#' UNION ALL SELECT 53735, '#UserName#'
  UNION ALL SELECT 53736, '#DocumentNumber#' UNION ALL SELECT 53736, '#DocumentURL#'
  UNION ALL SELECT 53737, '#DocumentNumber#' UNION ALL SELECT 53737, '#DocumentURL#'
) r WHERE NOT EXISTS (SELECT 1 FROM ST_BusinessEventReplacement x WHERE x.IdBusinessEvent = r.IdBusinessEvent AND x.Placeholder = r.Placeholder);
INSERT IGNORE INTO ST_NotificationTemplate (IdNotificationTemplate, TemplateCode, ModifiedDate, Active)
SELECT IdBusinessEvent, EventCode, '2026-12-10 09:00:00', 1 FROM ST_BusinessEvent WHERE IdBusinessEvent BETWEEN 53700 AND 53799;
INSERT IGNORE INTO ST_NotificationRecipient (IdNotificationRecipient, IdNotificationTemplate, IdDistributionList, IdBusinessEvent, SendEmail, SendInbox, SendUpdate, Active)
SELECT IdBusinessEvent, IdBusinessEvent, 9301, IdBusinessEvent, 1, 1, 0, 1 FROM ST_BusinessEvent WHERE IdBusinessEvent BETWEEN 53700 AND 53799;
INSERT IGNORE INTO ST_NotificationContent (IdNotificationContent, IdNotificationTemplate, Culture, Subject, Body, IsDefault, Active, ModifiedDate) VALUES
  (53701, 53701, 'es-MX', 'Factura logistica #DocumentNumber# cancelada', '<p>La factura logistica internacional <a href="#DocumentURL#">#DocumentNumber#</a> fue cancelada.</p>', 1, 1, '2026-12-10 09:00:00'),
  (53741, 53701, 'en-US', 'Logistic invoice #DocumentNumber# canceled', '<p>The international logistic invoice <a href="#DocumentURL#">#DocumentNumber#</a> was canceled.</p>', 0, 1, '2026-12-10 09:00:00'),
  (53702, 53702, 'es-MX', 'Factura logistica #DocumentNumber# cancelada', '<p>La factura logistica nacional <a href="#DocumentURL#">#DocumentNumber#</a> fue cancelada.</p>', 1, 1, '2026-12-10 09:00:00'),
  (53742, 53702, 'en-US', 'Logistic invoice #DocumentNumber# canceled', '<p>The national logistic invoice <a href="#DocumentURL#">#DocumentNumber#</a> was canceled.</p>', 0, 1, '2026-12-10 09:00:00'),
  (53703, 53703, 'es-MX', 'Factura logistica #DocumentNumber# cerrada', '<p>La factura logistica nacional <a href="#DocumentURL#">#DocumentNumber#</a> fue cerrada.</p>', 1, 1, '2026-12-10 09:00:00'),
  (53743, 53703, 'en-US', 'Logistic invoice #DocumentNumber# closed', '<p>The national logistic invoice <a href="#DocumentURL#">#DocumentNumber#</a> was closed.</p>', 0, 1, '2026-12-10 09:00:00'),
  (53704, 53704, 'es-MX', 'Factura logistica #DocumentNumber# sin cotizacion', '<p>La factura logistica <a href="#DocumentURL#">#DocumentNumber#</a> no esta ligada a una cotizacion de servicio.</p>', 1, 1, '2026-12-10 09:00:00'),
  (53744, 53704, 'en-US', 'Logistic invoice #DocumentNumber# without quote', '<p>The logistic invoice <a href="#DocumentURL#">#DocumentNumber#</a> is not related to a service quote.</p>', 0, 1, '2026-12-10 09:00:00'),
  (53705, 53705, 'es-MX', 'Factura logistica #DocumentNumber#: costo distinto a la cotizacion', '<p>El costo de los servicios de la factura logistica <a href="#DocumentURL#">#DocumentNumber#</a> es distinto al de su cotizacion.</p>', 1, 1, '2026-12-10 09:00:00'),
  (53745, 53705, 'en-US', 'Logistic invoice #DocumentNumber#: cost different to the quote', '<p>The service cost of logistic invoice <a href="#DocumentURL#">#DocumentNumber#</a> differs from its quote.</p>', 0, 1, '2026-12-10 09:00:00'),
  (53706, 53706, 'es-MX', 'Factura logistica #DocumentNumber# con flete premium', '<p>La factura logistica <a href="#DocumentURL#">#DocumentNumber#</a> incluye flete premium.</p>', 1, 1, '2026-12-10 09:00:00'),
  (53746, 53706, 'en-US', 'Logistic invoice #DocumentNumber# with premium freight', '<p>The logistic invoice <a href="#DocumentURL#">#DocumentNumber#</a> includes premium freight.</p>', 0, 1, '2026-12-10 09:00:00'),
  (53707, 53707, 'es-MX', 'Recibido modificado: #DocumentNumber#', '<p>#UserName# modifico el recibido de <a href="#DocumentURL#">#DocumentNumber#</a> (orden de carga <a href="#CargoOrderURL#">#CargoOrderNumber#</a>, entrada <a href="#EntryURL#">#EntryNumber#</a>): recibido por #ReceivedBy# el #ReceivedDate#.</p>', 1, 1, '2026-12-10 09:00:00'),
  (53747, 53707, 'en-US', 'Received data modified: #DocumentNumber#', '<p>#UserName# modified the received data of <a href="#DocumentURL#">#DocumentNumber#</a> (cargo order <a href="#CargoOrderURL#">#CargoOrderNumber#</a>, entry <a href="#EntryURL#">#EntryNumber#</a>): received by #ReceivedBy# on #ReceivedDate#.</p>', 0, 1, '2026-12-10 09:00:00'),
  (53708, 53708, 'es-MX', 'Transportista #CarrierNumber1# distinto al de la parte (#CarrierNumber2#)', '<p>El documento de transporte viaja con el transportista #CarrierNumber1# y la parte lo tiene con #CarrierNumber2#.</p>', 1, 1, '2026-12-10 09:00:00'),
  (53748, 53708, 'en-US', 'Carrier #CarrierNumber1# different to the part default (#CarrierNumber2#)', '<p>The transport document travels with carrier #CarrierNumber1# and the part default carrier is #CarrierNumber2#.</p>', 0, 1, '2026-12-10 09:00:00'),
  (53709, 53709, 'es-MX', 'Documento de transporte #DocumentNumber#: costos distintos a la cotizacion', '<p>Los costos del documento de transporte <a href="#DocumentURL#">#DocumentNumber#</a> son distintos a los de su cotizacion.</p>', 1, 1, '2026-12-10 09:00:00'),
  (53749, 53709, 'en-US', 'Transport document #DocumentNumber#: costs different to the quote', '<p>The costs of transport document <a href="#DocumentURL#">#DocumentNumber#</a> differ from its quote.</p>', 0, 1, '2026-12-10 09:00:00'),
  (53710, 53710, 'es-MX', 'Documento de transporte #DocumentNumber# embarcado antes', '<p>El documento de transporte <a href="#DocumentURL#">#DocumentNumber#</a> salio antes de lo previsto.</p>', 1, 1, '2026-12-10 09:00:00'),
  (53750, 53710, 'en-US', 'Transport document #DocumentNumber# shipped early', '<p>The transport document <a href="#DocumentURL#">#DocumentNumber#</a> left earlier than planned.</p>', 0, 1, '2026-12-10 09:00:00'),
  (53711, 53711, 'es-MX', 'Equipo distinto al de la parte: #CatalogueName#', '<p>El documento de transporte usa un equipo distinto al de la parte (#CatalogueName#).</p>', 1, 1, '2026-12-10 09:00:00'),
  (53751, 53711, 'en-US', 'Equipment different to the part default: #CatalogueName#', '<p>The transport document uses an equipment different to the part default (#CatalogueName#).</p>', 0, 1, '2026-12-10 09:00:00'),
  (53712, 53712, 'es-MX', 'Documento de transporte #DocumentNumber# cerrado', '<p>El documento de transporte internacional <a href="#DocumentURL#">#DocumentNumber#</a> fue cerrado.</p>', 1, 1, '2026-12-10 09:00:00'),
  (53752, 53712, 'en-US', 'Transport document #DocumentNumber# closed', '<p>The international transport document <a href="#DocumentURL#">#DocumentNumber#</a> was closed.</p>', 0, 1, '2026-12-10 09:00:00'),
  (53713, 53713, 'es-MX', 'Documento de transporte #DocumentNumber# creado', '<p>Se creo el documento de transporte internacional <a href="#DocumentURL#">#DocumentNumber#</a>.</p>', 1, 1, '2026-12-10 09:00:00'),
  (53753, 53713, 'en-US', 'Transport document #DocumentNumber# created', '<p>The international transport document <a href="#DocumentURL#">#DocumentNumber#</a> was created.</p>', 0, 1, '2026-12-10 09:00:00'),
  (53714, 53714, 'es-MX', 'Documento de transporte #DocumentNumber# embarcado tarde', '<p>El documento de transporte <a href="#DocumentURL#">#DocumentNumber#</a> salio despues de lo previsto.</p>', 1, 1, '2026-12-10 09:00:00'),
  (53754, 53714, 'en-US', 'Transport document #DocumentNumber# shipped late', '<p>The transport document <a href="#DocumentURL#">#DocumentNumber#</a> left later than planned.</p>', 0, 1, '2026-12-10 09:00:00'),
  (53715, 53715, 'es-MX', 'Documento de transporte #DocumentNumber# cerrado', '<p>El documento de transporte nacional <a href="#DocumentURL#">#DocumentNumber#</a> fue cerrado.</p>', 1, 1, '2026-12-10 09:00:00'),
  (53755, 53715, 'en-US', 'Transport document #DocumentNumber# closed', '<p>The national transport document <a href="#DocumentURL#">#DocumentNumber#</a> was closed.</p>', 0, 1, '2026-12-10 09:00:00'),
  (53716, 53716, 'es-MX', 'Documento de transporte #DocumentNumber# creado', '<p>Se creo el documento de transporte nacional <a href="#DocumentURL#">#DocumentNumber#</a>.</p>', 1, 1, '2026-12-10 09:00:00'),
  (53756, 53716, 'en-US', 'Transport document #DocumentNumber# created', '<p>The national transport document <a href="#DocumentURL#">#DocumentNumber#</a> was created.</p>', 0, 1, '2026-12-10 09:00:00'),
  (53717, 53717, 'es-MX', 'Documento de transporte #DocumentNumber# sin cotizacion', '<p>El documento de transporte <a href="#DocumentURL#">#DocumentNumber#</a> no esta ligado a una cotizacion de servicio.</p>', 1, 1, '2026-12-10 09:00:00'),
  (53757, 53717, 'en-US', 'Transport document #DocumentNumber# without quote', '<p>The transport document <a href="#DocumentURL#">#DocumentNumber#</a> is not linked to a service quote.</p>', 0, 1, '2026-12-10 09:00:00'),
  (53718, 53718, 'es-MX', 'Tipo de transporte distinto al de la parte (#CatalogueName#)', '<p>El <a href="#DocumentURL#">documento de transporte</a> de #CompanyName# viaja en un tipo de transporte distinto al de la parte (#CatalogueName#).</p>', 1, 1, '2026-12-10 09:00:00'),
  (53758, 53718, 'en-US', 'Transport type different to the part default (#CatalogueName#)', '<p>The <a href="#DocumentURL#">transport document</a> of #CompanyName# travels in a transport type different to the part default (#CatalogueName#).</p>', 0, 1, '2026-12-10 09:00:00'),
  (53719, 53719, 'es-MX', 'Documento de transporte #DocumentNumber# con flete premium', '<p>El documento de transporte <a href="#DocumentURL#">#DocumentNumber#</a> viaja con flete premium.</p>', 1, 1, '2026-12-10 09:00:00'),
  (53759, 53719, 'en-US', 'Transport document #DocumentNumber# with premium freight', '<p>The transport document <a href="#DocumentURL#">#DocumentNumber#</a> travels with premium freight.</p>', 0, 1, '2026-12-10 09:00:00'),
  (53732, 53732, 'es-MX', 'Recepcion de patio #DocumentNumber#: equipo en mal estado', '<p>En la recepcion de patio <a href="#DocumentURL#">#DocumentNumber#</a> el equipo #CatalogueName# llego en mal estado.</p>', 1, 1, '2026-12-10 09:00:00'),
  (53772, 53732, 'en-US', 'Yard reception #DocumentNumber#: equipment in bad condition', '<p>In yard reception <a href="#DocumentURL#">#DocumentNumber#</a> the equipment #CatalogueName# arrived in bad condition.</p>', 0, 1, '2026-12-10 09:00:00'),
  (53733, 53733, 'es-MX', 'Recepcion de patio #DocumentNumber# creada', '<p>Se creo la recepcion de patio <a href="#DocumentURL#">#DocumentNumber#</a> de la compania.</p>', 1, 1, '2026-12-10 09:00:00'),
  (53773, 53733, 'en-US', 'Yard reception #DocumentNumber# created', '<p>The company yard reception <a href="#DocumentURL#">#DocumentNumber#</a> was created.</p>', 0, 1, '2026-12-10 09:00:00'),
  (53734, 53734, 'es-MX', 'Recepcion de patio #DocumentNumber# cerrada por #UserName#', '<p>#UserName# cerro la recepcion de patio <a href="#DocumentURL#">#DocumentNumber#</a> de la compania.</p>', 1, 1, '2026-12-10 09:00:00'),
  (53774, 53734, 'en-US', 'Yard reception #DocumentNumber# closed by #UserName#', '<p>#UserName# closed the company yard reception <a href="#DocumentURL#">#DocumentNumber#</a>.</p>', 0, 1, '2026-12-10 09:00:00'),
  (53735, 53735, 'es-MX', 'Recepcion de patio #DocumentNumber# cerrada por #UserName#', '<p>#UserName# cerro la recepcion de patio <a href="#DocumentURL#">#DocumentNumber#</a> del agente aduanal.</p>', 1, 1, '2026-12-10 09:00:00'),
  (53775, 53735, 'en-US', 'Yard reception #DocumentNumber# closed by #UserName#', '<p>#UserName# closed the customs broker yard reception <a href="#DocumentURL#">#DocumentNumber#</a>.</p>', 0, 1, '2026-12-10 09:00:00'),
  (53736, 53736, 'es-MX', 'Llegada anticipada a la recepcion de patio #DocumentNumber#', '<p>Un documento de transporte de la recepcion de patio <a href="#DocumentURL#">#DocumentNumber#</a> llego antes de su ETA.</p>', 1, 1, '2026-12-10 09:00:00'),
  (53776, 53736, 'en-US', 'Early arrival at yard reception #DocumentNumber#', '<p>A transport document of yard reception <a href="#DocumentURL#">#DocumentNumber#</a> arrived before its ETA.</p>', 0, 1, '2026-12-10 09:00:00'),
  (53737, 53737, 'es-MX', 'Llegada tardia a la recepcion de patio #DocumentNumber#', '<p>Un documento de transporte de la recepcion de patio <a href="#DocumentURL#">#DocumentNumber#</a> llego despues de su ETA.</p>', 1, 1, '2026-12-10 09:00:00'),
  (53777, 53737, 'en-US', 'Late arrival at yard reception #DocumentNumber#', '<p>A transport document of yard reception <a href="#DocumentURL#">#DocumentNumber#</a> arrived after its ETA.</p>', 0, 1, '2026-12-10 09:00:00'),
  (53720, 53720, 'es-MX', 'Recepcion #DocumentNumber# cerrada (#EntityType#)', '<p>La recepcion de almacen <a href="#DocumentURL#">#DocumentNumber#</a> de la #EntityType# fue cerrada.</p>', 1, 1, '2026-12-10 09:00:00'),
  (53760, 53720, 'en-US', 'Reception #DocumentNumber# closed (#EntityType#)', '<p>The #EntityType# warehouse reception <a href="#DocumentURL#">#DocumentNumber#</a> was closed.</p>', 0, 1, '2026-12-10 09:00:00'),
  (53721, 53721, 'es-MX', 'Recepcion #DocumentNumber# cerrada (#EntityType#)', '<p>La recepcion de almacen <a href="#DocumentURL#">#DocumentNumber#</a> del #EntityType# fue cerrada.</p>', 1, 1, '2026-12-10 09:00:00'),
  (53761, 53721, 'en-US', 'Reception #DocumentNumber# closed (#EntityType#)', '<p>The #EntityType# warehouse reception <a href="#DocumentURL#">#DocumentNumber#</a> was closed.</p>', 0, 1, '2026-12-10 09:00:00'),
  (53722, 53722, 'es-MX', 'Recepcion #DocumentNumber# creada (#EntityType#)', '<p>Se creo la recepcion de almacen <a href="#DocumentURL#">#DocumentNumber#</a> (#EntityType#).</p>', 1, 1, '2026-12-10 09:00:00'),
  (53762, 53722, 'en-US', 'Reception #DocumentNumber# created (#EntityType#)', '<p>The warehouse reception <a href="#DocumentURL#">#DocumentNumber#</a> (#EntityType#) was created.</p>', 0, 1, '2026-12-10 09:00:00'),
  (53723, 53723, 'es-MX', 'Llegada anticipada: recepcion #DocumentNumber# partida #DocumentItem#', '<p>La partida #DocumentItem# de la recepcion <a href="#DocumentURL#">#DocumentNumber#</a> llego antes de su ETA.</p>', 1, 1, '2026-12-10 09:00:00'),
  (53763, 53723, 'en-US', 'Early arrival: reception #DocumentNumber# item #DocumentItem#', '<p>Item #DocumentItem# of reception <a href="#DocumentURL#">#DocumentNumber#</a> arrived before its ETA.</p>', 0, 1, '2026-12-10 09:00:00'),
  (53724, 53724, 'es-MX', 'Llegada anticipada: recepcion #DocumentNumber# partida #DocumentItem#', '<p>La partida #DocumentItem# de la recepcion <a href="#DocumentURL#">#DocumentNumber#</a> del agente aduanal llego antes de su ETA.</p>', 1, 1, '2026-12-10 09:00:00'),
  (53764, 53724, 'en-US', 'Early arrival: reception #DocumentNumber# item #DocumentItem#', '<p>Item #DocumentItem# of the customs broker reception <a href="#DocumentURL#">#DocumentNumber#</a> arrived before its ETA.</p>', 0, 1, '2026-12-10 09:00:00'),
  (53725, 53725, 'es-MX', 'Llegada tardia: recepcion #DocumentNumber# partida #DocumentItem#', '<p>La partida #DocumentItem# de la recepcion <a href="#DocumentURL#">#DocumentNumber#</a> llego despues de su ETA.</p>', 1, 1, '2026-12-10 09:00:00'),
  (53765, 53725, 'en-US', 'Late arrival: reception #DocumentNumber# item #DocumentItem#', '<p>Item #DocumentItem# of reception <a href="#DocumentURL#">#DocumentNumber#</a> arrived after its ETA.</p>', 0, 1, '2026-12-10 09:00:00'),
  (53726, 53726, 'es-MX', 'Llegada tardia: recepcion #DocumentNumber# partida #DocumentItem#', '<p>La partida #DocumentItem# de la recepcion <a href="#DocumentURL#">#DocumentNumber#</a> del agente aduanal llego despues de su ETA.</p>', 1, 1, '2026-12-10 09:00:00'),
  (53766, 53726, 'en-US', 'Late arrival: reception #DocumentNumber# item #DocumentItem#', '<p>Item #DocumentItem# of the customs broker reception <a href="#DocumentURL#">#DocumentNumber#</a> arrived after its ETA.</p>', 0, 1, '2026-12-10 09:00:00'),
  (53727, 53727, 'es-MX', 'Recepcion #DocumentNumber# reabierta por #UserName#', '<p>#UserName# reabrio la recepcion de almacen <a href="#DocumentURL#">#DocumentNumber#</a> (#EntityType#).</p>', 1, 1, '2026-12-10 09:00:00'),
  (53767, 53727, 'en-US', 'Reception #DocumentNumber# reopened by #UserName#', '<p>#UserName# reopened the warehouse reception <a href="#DocumentURL#">#DocumentNumber#</a> (#EntityType#).</p>', 0, 1, '2026-12-10 09:00:00'),
  (53728, 53728, 'es-MX', 'Recepcion #DocumentNumber#: se recibio de mas', '<p>En la recepcion <a href="#DocumentURL#">#DocumentNumber#</a> se recibio mas de lo enviado.</p>', 1, 1, '2026-12-10 09:00:00'),
  (53768, 53728, 'en-US', 'Reception #DocumentNumber#: over received', '<p>Reception <a href="#DocumentURL#">#DocumentNumber#</a> received more than was shipped.</p>', 0, 1, '2026-12-10 09:00:00'),
  (53729, 53729, 'es-MX', 'Recepcion #DocumentNumber#: se recibio de mas', '<p>En la recepcion del agente aduanal <a href="#DocumentURL#">#DocumentNumber#</a> se recibio mas de lo enviado.</p>', 1, 1, '2026-12-10 09:00:00'),
  (53769, 53729, 'en-US', 'Reception #DocumentNumber#: over received', '<p>The customs broker reception <a href="#DocumentURL#">#DocumentNumber#</a> received more than was shipped.</p>', 0, 1, '2026-12-10 09:00:00'),
  (53730, 53730, 'es-MX', 'Recepcion #DocumentNumber#: se recibio de menos', '<p>En la recepcion <a href="#DocumentURL#">#DocumentNumber#</a> se recibio menos de lo enviado.</p>', 1, 1, '2026-12-10 09:00:00'),
  (53770, 53730, 'en-US', 'Reception #DocumentNumber#: under received', '<p>Reception <a href="#DocumentURL#">#DocumentNumber#</a> received less than was shipped.</p>', 0, 1, '2026-12-10 09:00:00'),
  (53731, 53731, 'es-MX', 'Recepcion #DocumentNumber#: se recibio de menos', '<p>En la recepcion del agente aduanal <a href="#DocumentURL#">#DocumentNumber#</a> se recibio menos de lo enviado.</p>', 1, 1, '2026-12-10 09:00:00'),
  (53771, 53731, 'en-US', 'Reception #DocumentNumber#: under received', '<p>The customs broker reception <a href="#DocumentURL#">#DocumentNumber#</a> received less than was shipped.</p>', 0, 1, '2026-12-10 09:00:00');

-- Sales, sales invoices, shipping notices, traffic, max/min levels and catalogues (hl: 53500-53599): the events the
-- program raises (Monedas/ConceptosCostos, MilestoneConfirmationBLL, ShipmentTraficoPDADF, the max/min checks of the
-- receptions and releases, the order web services, the purchase and sales invoice BLLs, the COVE envelopes,
-- Pag_AddShippingNotice), each with its template for the demo company sent to the traffic notices list 9301.
-- SalesOrderCreated, SalesOrderDetailBlockedExportLicenses, SalesOrderDetailUnblockedExportLicenses and
-- UnitOfMeasureCreated are raised nowhere in the program and have no row.
INSERT IGNORE INTO ST_DocumentType (IdDocumentType, Code, Nombre, Name) VALUES (53501, 'ShippingNotice', 'Aviso de embarque', 'Shipping notice');
INSERT IGNORE INTO ST_BusinessEvent (IdBusinessEvent, ClassName, Description, Active, EventCode, IdDocumentType) VALUES
  (53500, 'SupplyTrack.Events.CurrencyCreated', 'Moneda creada', 1, 'CURRENCY_CREATED', NULL),
  (53501, 'SupplyTrack.Events.Confirmation', 'Confirmacion de hito', 1, 'MILESTONE_CONFIRMATION', NULL),
  (53502, 'SupplyTrack.Events.GoodsReceived', 'Mercancia recibida', 1, 'GOODS_RECEIVED', 64),
  (53503, 'SupplyTrack.Events.SIAdded', 'Instrucciones de embarque agregadas', 1, 'SI_ADDED', 64),
  (53504, 'SupplyTrack.Events.MaxMinEventPartMaximumLevel', 'Parte sobre su nivel maximo', 1, 'MAXMIN_MAXIMUM', 9901),
  (53505, 'SupplyTrack.Events.MaxMinEventPartMinimumLevel', 'Parte bajo su nivel minimo', 1, 'MAXMIN_MINIMUM', 9901),
  (53506, 'SupplyTrack.Events.NewMeasurementUnit', 'Unidad de medida nueva en una orden', 1, 'NEW_MEASUREMENT_UNIT', 1),
  (53507, 'SupplyTrack.Events.PartModelHazmatPurchaseClosed', 'Factura de compra con material peligroso cerrada', 1, 'HAZMAT_PURCHASE_CLOSED', 198),
  (53508, 'SupplyTrack.Events.PartModelHazmatPurchaseInvoice', 'Factura de compra con material peligroso', 1, 'HAZMAT_PURCHASE_INVOICE', 198),
  (53509, 'SupplyTrack.Events.PartModelHazmatSaleClosed', 'Factura de venta con material peligroso cerrada', 1, 'HAZMAT_SALE_CLOSED', 198),
  (53510, 'SupplyTrack.Events.PartModelHazmatSaleInvoice', 'Factura de venta con material peligroso', 1, 'HAZMAT_SALE_INVOICE', 198),
  (53511, 'SupplyTrack.Events.SalesInvoiceAuthorized', 'Factura de venta autorizada', 1, 'SALES_INVOICE_AUTHORIZED', 198),
  (53512, 'SupplyTrack.Events.SalesInvoiceCOVEGenerated', 'COVE de factura de venta generado', 1, 'SALES_INVOICE_COVE_GENERATED', 198),
  (53513, 'SupplyTrack.Events.SalesInvoiceCOVERequired', 'Factura de venta requiere COVE', 1, 'SALES_INVOICE_COVE_REQUIRED', 198),
  (53514, 'SupplyTrack.Events.SalesInvoiceCanceled', 'Factura de venta cancelada', 1, 'SALES_INVOICE_CANCELED', 198),
  (53515, 'SupplyTrack.Events.SalesInvoiceClosed', 'Factura de venta cerrada', 1, 'SALES_INVOICE_CLOSED', 198),
  (53516, 'SupplyTrack.Events.SalesInvoiceCreated', 'Factura de venta creada', 1, 'SALES_INVOICE_CREATED', 198),
  (53517, 'SupplyTrack.Events.SalesInvoiceModulated', 'Factura de venta modulada', 1, 'SALES_INVOICE_MODULATED', 198),
  (53518, 'SupplyTrack.Events.SalesInvoiceOpened', 'Factura de venta reabierta', 1, 'SALES_INVOICE_OPENED', 198),
  (53519, 'SupplyTrack.Events.SalesInvoicePartUnitaryPriceDifferentToOrder', 'Precio unitario de factura de venta distinto al de la orden', 1, 'SALES_INVOICE_PRICE_DIFFERENT', 198),
  (53520, 'SupplyTrack.Events.SalesInvoicesNotDischarge', 'Facturas de venta sin descargo', 1, 'SALES_INVOICES_NOT_DISCHARGE', 198),
  (53521, 'SupplyTrack.Events.SalesOrderAuthorized', 'Orden de venta autorizada', 1, 'SALES_ORDER_AUTHORIZED', 14),
  (53522, 'SupplyTrack.Events.SalesOrderCreatedFromInvoice', 'Orden de venta creada desde factura', 1, 'SALES_ORDER_FROM_INVOICE', 14),
  (53523, 'SupplyTrack.Events.SalesOrderMissingHTSCode', 'Orden de venta sin fraccion arancelaria', 1, 'SALES_ORDER_MISSING_HTS', 14),
  (53524, 'SupplyTrack.Events.ShippingNoticeActualBOMNotUpdated', 'Aviso de embarque con BOM real sin actualizar', 1, 'SHIPPING_NOTICE_BOM_NOT_UPDATED', 53501),
  (53525, 'SupplyTrack.Events.ShippingNoticeCreated', 'Aviso de embarque creado', 1, 'SHIPPING_NOTICE_CREATED', 53501),
  (53526, 'SupplyTrack.Events.ShippingNoticeFirstConfirmation', 'Primera confirmacion de aviso de embarque', 1, 'SHIPPING_NOTICE_FIRST_CONFIRMATION', 53501),
  (53527, 'SupplyTrack.Events.ShippingNoticeModifiedAtClosing', 'Aviso de embarque modificado al cerrar', 1, 'SHIPPING_NOTICE_MODIFIED_AT_CLOSING', 53501),
  (53528, 'SupplyTrack.Events.ShippingNoticeSecondConfirmation', 'Segunda confirmacion de aviso de embarque', 1, 'SHIPPING_NOTICE_SECOND_CONFIRMATION', 53501);
INSERT IGNORE INTO ST_BusinessEventReplacement (IdBusinessEventReplacement, IdBusinessEvent, Placeholder) VALUES
  (53500, 53500, '#CurrencyName#'), (53501, 53501, '#MilestoneName#'), (53502, 53501, '#DocumentName#'), (53503, 53501, '#DocumentURL#'),
  (53504, 53501, '#DocumentNumber#'), (53505, 53501, '#CompanyName#'), (53506, 53501, '#ActionURL#'), (53507, 53502, '#UserName#'),
  (53508, 53502, '#DocumentNumber#'), (53509, 53502, '#DocumentURL#'), (53510, 53502, '#EntryNumber#'), (53511, 53502, '#EntryURL#'),
  (53512, 53502, '#CargoOrderNumber#'), (53513, 53502, '#CargoOrderURL#'), (53514, 53502, '#ReceivedBy#'), (53515, 53502, '#ReceivedDate#'),
  (53516, 53503, '#UserName#'), (53517, 53503, '#DocumentNumber#'), (53518, 53503, '#DocumentURL#'), (53519, 53503, '#EntryNumber#'),
  (53520, 53503, '#EntryURL#'), (53521, 53503, '#CargoOrderNumber#'), (53522, 53503, '#CargoOrderURL#'), (53523, 53503, '#SI#'),
  (53524, 53504, '#PartNumber#'), (53525, 53504, '#CompanyName#'), (53526, 53504, '#PartURL#'), (53527, 53504, '#CompanyURL#'),
  (53528, 53505, '#PartNumber#'), (53529, 53505, '#CompanyName#'), (53530, 53505, '#PartURL#'), (53531, 53505, '#CompanyURL#'),
  (53532, 53506, '#CompanyNumber#'), (53533, 53506, '#MeasurementUnit#'), (53534, 53507, '#UserName#'), (53535, 53507, '#DocumentNumber#'),
  (53536, 53507, '#DocumentURL#'), (53537, 53508, '#UserName#'), (53538, 53508, '#DocumentNumber#'), (53539, 53508, '#DocumentURL#'),
  (53540, 53509, '#UserName#'), (53541, 53509, '#DocumentNumber#'), (53542, 53509, '#DocumentURL#'), (53543, 53510, '#UserName#'),
  (53544, 53510, '#DocumentNumber#'), (53545, 53510, '#DocumentURL#'), (53546, 53511, '#UserName#'), (53547, 53511, '#DocumentNumber#'),
  (53548, 53511, '#DocumentURL#'), (53549, 53511, '#GoodLocation#'), (53550, 53512, '#DocumentNumber#'), (53551, 53512, '#DocumentURL#'),
  (53552, 53512, '#NumberofCOVE#'), (53553, 53513, '#DocumentNumber#'), (53554, 53513, '#DocumentURL#'), (53555, 53514, '#UserName#'),
  (53556, 53514, '#DocumentNumber#'), (53557, 53514, '#DocumentURL#'), (53558, 53515, '#UserName#'), (53559, 53515, '#DocumentNumber#'),
  (53560, 53515, '#DocumentURL#'), (53561, 53515, '#PartNumber#'), (53562, 53515, '#HTSNumber#'), (53563, 53516, '#UserName#'),
  (53564, 53516, '#DocumentNumber#'), (53565, 53516, '#DocumentURL#'), (53566, 53517, '#UserName#'), (53567, 53517, '#DocumentNumber#'),
  (53568, 53517, '#DocumentURL#'), (53569, 53518, '#UserName#'), (53570, 53518, '#DocumentNumber#'), (53571, 53518, '#DocumentURL#'),
  (53572, 53519, '#InvoiceNumber#'), (53573, 53519, '#DocumentNumber#'), (53574, 53519, '#DocumentItem#'), (53575, 53519, '#PartNumber#'),
  (53576, 53520, '#ModelNumber#'), (53577, 53520, '#ReasonNotdischarge#'), (53578, 53521, '#DocumentNumber#'), (53579, 53521, '#DocumentURL#'),
  (53580, 53522, '#DocumentNumber#'), (53581, 53522, '#DocumentURL#'), (53582, 53523, '#DocumentNumber#'), (53583, 53523, '#DocumentURL#'),
  (53584, 53524, '#DocumentNumber#'), (53585, 53524, '#DocumentURL#'), (53586, 53525, '#UserName#'), (53587, 53525, '#DocumentNumber#'),
  (53588, 53525, '#DocumentURL#'), (53589, 53525, '#CompanyName#'), (53590, 53526, '#UserName#'), (53591, 53526, '#DocumentNumber#'),
  (53592, 53526, '#DocumentURL#'), (53593, 53526, '#CompanyName#'), (53594, 53527, '#DocumentNumber#'), (53595, 53527, '#DocumentURL#'),
  (53596, 53528, '#UserName#'), (53597, 53528, '#DocumentNumber#'), (53598, 53528, '#DocumentURL#'), (53599, 53528, '#CompanyName#');
INSERT IGNORE INTO ST_NotificationTemplate (IdNotificationTemplate, TemplateCode, ModifiedDate, Active) VALUES
  (53500, 'CURRENCY_CREATED', '2026-12-12 00:00:00', 1), (53501, 'MILESTONE_CONFIRMATION', '2026-12-12 00:00:00', 1), (53502, 'GOODS_RECEIVED', '2026-12-12 00:00:00', 1),
  (53503, 'SI_ADDED', '2026-12-12 00:00:00', 1), (53504, 'MAXMIN_MAXIMUM', '2026-12-12 00:00:00', 1), (53505, 'MAXMIN_MINIMUM', '2026-12-12 00:00:00', 1),
  (53506, 'NEW_MEASUREMENT_UNIT', '2026-12-12 00:00:00', 1), (53507, 'HAZMAT_PURCHASE_CLOSED', '2026-12-12 00:00:00', 1), (53508, 'HAZMAT_PURCHASE_INVOICE', '2026-12-12 00:00:00', 1),
  (53509, 'HAZMAT_SALE_CLOSED', '2026-12-12 00:00:00', 1), (53510, 'HAZMAT_SALE_INVOICE', '2026-12-12 00:00:00', 1), (53511, 'SALES_INVOICE_AUTHORIZED', '2026-12-12 00:00:00', 1),
  (53512, 'SALES_INVOICE_COVE_GENERATED', '2026-12-12 00:00:00', 1), (53513, 'SALES_INVOICE_COVE_REQUIRED', '2026-12-12 00:00:00', 1), (53514, 'SALES_INVOICE_CANCELED', '2026-12-12 00:00:00', 1),
  (53515, 'SALES_INVOICE_CLOSED', '2026-12-12 00:00:00', 1), (53516, 'SALES_INVOICE_CREATED', '2026-12-12 00:00:00', 1), (53517, 'SALES_INVOICE_MODULATED', '2026-12-12 00:00:00', 1),
  (53518, 'SALES_INVOICE_OPENED', '2026-12-12 00:00:00', 1), (53519, 'SALES_INVOICE_PRICE_DIFFERENT', '2026-12-12 00:00:00', 1), (53520, 'SALES_INVOICES_NOT_DISCHARGE', '2026-12-12 00:00:00', 1),
  (53521, 'SALES_ORDER_AUTHORIZED', '2026-12-12 00:00:00', 1), (53522, 'SALES_ORDER_FROM_INVOICE', '2026-12-12 00:00:00', 1), (53523, 'SALES_ORDER_MISSING_HTS', '2026-12-12 00:00:00', 1),
  (53524, 'SHIPPING_NOTICE_BOM_NOT_UPDATED', '2026-12-12 00:00:00', 1), (53525, 'SHIPPING_NOTICE_CREATED', '2026-12-12 00:00:00', 1), (53526, 'SHIPPING_NOTICE_FIRST_CONFIRMATION', '2026-12-12 00:00:00', 1),
  (53527, 'SHIPPING_NOTICE_MODIFIED_AT_CLOSING', '2026-12-12 00:00:00', 1), (53528, 'SHIPPING_NOTICE_SECOND_CONFIRMATION', '2026-12-12 00:00:00', 1);
INSERT IGNORE INTO ST_NotificationRecipient (IdNotificationRecipient, IdNotificationTemplate, IdDistributionList, IdBusinessEvent, SendEmail, SendInbox, SendUpdate, Active) VALUES
  (53500, 53500, 9301, 53500, 1, 1, 0, 1), (53501, 53501, 9301, 53501, 1, 1, 0, 1), (53502, 53502, 9301, 53502, 1, 1, 0, 1), (53503, 53503, 9301, 53503, 1, 1, 0, 1),
  (53504, 53504, 9301, 53504, 1, 1, 0, 1), (53505, 53505, 9301, 53505, 1, 1, 0, 1), (53506, 53506, 9301, 53506, 1, 1, 0, 1), (53507, 53507, 9301, 53507, 1, 1, 0, 1),
  (53508, 53508, 9301, 53508, 1, 1, 0, 1), (53509, 53509, 9301, 53509, 1, 1, 0, 1), (53510, 53510, 9301, 53510, 1, 1, 0, 1), (53511, 53511, 9301, 53511, 1, 1, 0, 1),
  (53512, 53512, 9301, 53512, 1, 1, 0, 1), (53513, 53513, 9301, 53513, 1, 1, 0, 1), (53514, 53514, 9301, 53514, 1, 1, 0, 1), (53515, 53515, 9301, 53515, 1, 1, 0, 1),
  (53516, 53516, 9301, 53516, 1, 1, 0, 1), (53517, 53517, 9301, 53517, 1, 1, 0, 1), (53518, 53518, 9301, 53518, 1, 1, 0, 1), (53519, 53519, 9301, 53519, 1, 1, 0, 1),
  (53520, 53520, 9301, 53520, 1, 1, 0, 1), (53521, 53521, 9301, 53521, 1, 1, 0, 1), (53522, 53522, 9301, 53522, 1, 1, 0, 1), (53523, 53523, 9301, 53523, 1, 1, 0, 1),
  (53524, 53524, 9301, 53524, 1, 1, 0, 1), (53525, 53525, 9301, 53525, 1, 1, 0, 1), (53526, 53526, 9301, 53526, 1, 1, 0, 1), (53527, 53527, 9301, 53527, 1, 1, 0, 1),
  (53528, 53528, 9301, 53528, 1, 1, 0, 1);
INSERT IGNORE INTO ST_NotificationContent (IdNotificationContent, IdNotificationTemplate, Culture, Subject, Body, IsDefault, Active, ModifiedDate) VALUES
  (53500, 53500, 'es-MX', 'Moneda creada: #CurrencyName#', 'Se dio de alta la moneda #CurrencyName#.', 1, 1, '2026-12-12 00:00:00'),
  (53550, 53500, 'en-US', 'Currency created: #CurrencyName#', 'The currency #CurrencyName# was created.', 0, 1, '2026-12-12 00:00:00'),
  (53501, 53501, 'es-MX', 'Confirmar #MilestoneName# de #DocumentName# #DocumentNumber#', '#CompanyName#: confirme el hito #MilestoneName# de #DocumentName# <a href="#DocumentURL#">#DocumentNumber#</a> en <a href="#ActionURL#">este enlace</a>.', 1, 1, '2026-12-12 00:00:00'),
  (53551, 53501, 'en-US', 'Confirm #MilestoneName# of #DocumentName# #DocumentNumber#', '#CompanyName#: confirm the milestone #MilestoneName# of #DocumentName# <a href="#DocumentURL#">#DocumentNumber#</a> at <a href="#ActionURL#">this link</a>.', 0, 1, '2026-12-12 00:00:00'),
  (53502, 53502, 'es-MX', 'Mercancia recibida: #DocumentNumber# orden de carga #CargoOrderNumber#', '#UserName# registro la recepcion del trafico <a href="#DocumentURL#">#DocumentNumber#</a>, entrada <a href="#EntryURL#">#EntryNumber#</a>, orden de carga <a href="#CargoOrderURL#">#CargoOrderNumber#</a>: recibio #ReceivedBy# el #ReceivedDate#.', 1, 1, '2026-12-12 00:00:00'),
  (53552, 53502, 'en-US', 'Goods received: #DocumentNumber# cargo order #CargoOrderNumber#', '#UserName# recorded the receipt of shipment <a href="#DocumentURL#">#DocumentNumber#</a>, entry <a href="#EntryURL#">#EntryNumber#</a>, cargo order <a href="#CargoOrderURL#">#CargoOrderNumber#</a>: received by #ReceivedBy# on #ReceivedDate#.', 0, 1, '2026-12-12 00:00:00'),
  (53503, 53503, 'es-MX', 'SI #SI# agregada al trafico #DocumentNumber#', '#UserName# agrego la SI #SI# al trafico <a href="#DocumentURL#">#DocumentNumber#</a>, entrada <a href="#EntryURL#">#EntryNumber#</a>, orden de carga <a href="#CargoOrderURL#">#CargoOrderNumber#</a>.', 1, 1, '2026-12-12 00:00:00'),
  (53553, 53503, 'en-US', 'SI #SI# added to shipment #DocumentNumber#', '#UserName# added SI #SI# to shipment <a href="#DocumentURL#">#DocumentNumber#</a>, entry <a href="#EntryURL#">#EntryNumber#</a>, cargo order <a href="#CargoOrderURL#">#CargoOrderNumber#</a>.', 0, 1, '2026-12-12 00:00:00'),
  (53504, 53504, 'es-MX', 'Nivel maximo excedido: #PartNumber#', 'La parte <a href="#PartURL#">#PartNumber#</a> del proveedor <a href="#CompanyURL#">#CompanyName#</a> supero su nivel maximo.', 1, 1, '2026-12-12 00:00:00'),
  (53554, 53504, 'en-US', 'Maximum level exceeded: #PartNumber#', 'Part <a href="#PartURL#">#PartNumber#</a> of supplier <a href="#CompanyURL#">#CompanyName#</a> went over its maximum level.', 0, 1, '2026-12-12 00:00:00'),
  (53505, 53505, 'es-MX', 'Nivel minimo alcanzado: #PartNumber#', 'La parte <a href="#PartURL#">#PartNumber#</a> del proveedor <a href="#CompanyURL#">#CompanyName#</a> quedo bajo su nivel minimo.', 1, 1, '2026-12-12 00:00:00'),
  (53555, 53505, 'en-US', 'Minimum level reached: #PartNumber#', 'Part <a href="#PartURL#">#PartNumber#</a> of supplier <a href="#CompanyURL#">#CompanyName#</a> fell below its minimum level.', 0, 1, '2026-12-12 00:00:00'),
  (53506, 53506, 'es-MX', 'Unidad de medida nueva: #MeasurementUnit#', 'La compania #CompanyNumber# recibio una orden con la unidad de medida #MeasurementUnit#, que no existe en el catalogo.', 1, 1, '2026-12-12 00:00:00'),
  (53556, 53506, 'en-US', 'New unit of measure: #MeasurementUnit#', 'Company #CompanyNumber# got an order with the unit of measure #MeasurementUnit#, which is not in the catalogue.', 0, 1, '2026-12-12 00:00:00'),
  (53507, 53507, 'es-MX', 'Factura de compra con material peligroso cerrada: #DocumentNumber#', '#UserName#: se cerro la factura de compra con material peligroso <a href="#DocumentURL#">#DocumentNumber#</a>.', 1, 1, '2026-12-12 00:00:00'),
  (53557, 53507, 'en-US', 'Hazmat purchase invoice closed: #DocumentNumber#', '#UserName#: the hazmat purchase invoice was closed <a href="#DocumentURL#">#DocumentNumber#</a>.', 0, 1, '2026-12-12 00:00:00'),
  (53508, 53508, 'es-MX', 'Factura de compra con material peligroso: #DocumentNumber#', '#UserName#: se registro la factura de compra con material peligroso <a href="#DocumentURL#">#DocumentNumber#</a>.', 1, 1, '2026-12-12 00:00:00'),
  (53558, 53508, 'en-US', 'Hazmat purchase invoice: #DocumentNumber#', '#UserName#: the hazmat purchase invoice was recorded <a href="#DocumentURL#">#DocumentNumber#</a>.', 0, 1, '2026-12-12 00:00:00'),
  (53509, 53509, 'es-MX', 'Factura de venta con material peligroso cerrada: #DocumentNumber#', '#UserName#: se cerro la factura de venta con material peligroso <a href="#DocumentURL#">#DocumentNumber#</a>.', 1, 1, '2026-12-12 00:00:00'),
  (53559, 53509, 'en-US', 'Hazmat sales invoice closed: #DocumentNumber#', '#UserName#: the hazmat sales invoice was closed <a href="#DocumentURL#">#DocumentNumber#</a>.', 0, 1, '2026-12-12 00:00:00'),
  (53510, 53510, 'es-MX', 'Factura de venta con material peligroso: #DocumentNumber#', '#UserName#: se registro la factura de venta con material peligroso <a href="#DocumentURL#">#DocumentNumber#</a>.', 1, 1, '2026-12-12 00:00:00'),
  (53560, 53510, 'en-US', 'Hazmat sales invoice: #DocumentNumber#', '#UserName#: the hazmat sales invoice was recorded <a href="#DocumentURL#">#DocumentNumber#</a>.', 0, 1, '2026-12-12 00:00:00'),
  (53511, 53511, 'es-MX', 'Factura de venta autorizada: #DocumentNumber# (#GoodLocation#)', '#UserName#: se autorizo la factura de venta <a href="#DocumentURL#">#DocumentNumber#</a>.', 1, 1, '2026-12-12 00:00:00'),
  (53561, 53511, 'en-US', 'Sales invoice authorized: #DocumentNumber# (#GoodLocation#)', '#UserName#: the sales invoice was authorized <a href="#DocumentURL#">#DocumentNumber#</a>.', 0, 1, '2026-12-12 00:00:00'),
  (53512, 53512, 'es-MX', 'COVE #NumberofCOVE# de la factura #DocumentNumber#', 'Se genero el COVE #NumberofCOVE# de la factura de venta <a href="#DocumentURL#">#DocumentNumber#</a>.', 1, 1, '2026-12-12 00:00:00'),
  (53562, 53512, 'en-US', 'COVE #NumberofCOVE# of invoice #DocumentNumber#', 'The COVE #NumberofCOVE# of sales invoice <a href="#DocumentURL#">#DocumentNumber#</a> was generated.', 0, 1, '2026-12-12 00:00:00'),
  (53513, 53513, 'es-MX', 'La factura #DocumentNumber# requiere COVE', 'La factura de venta <a href="#DocumentURL#">#DocumentNumber#</a> requiere COVE.', 1, 1, '2026-12-12 00:00:00'),
  (53563, 53513, 'en-US', 'Invoice #DocumentNumber# requires a COVE', 'Sales invoice <a href="#DocumentURL#">#DocumentNumber#</a> requires a COVE.', 0, 1, '2026-12-12 00:00:00'),
  (53514, 53514, 'es-MX', 'Factura de venta cancelada: #DocumentNumber#', '#UserName#: se cancelo la factura de venta <a href="#DocumentURL#">#DocumentNumber#</a>.', 1, 1, '2026-12-12 00:00:00'),
  (53564, 53514, 'en-US', 'Sales invoice canceled: #DocumentNumber#', '#UserName#: the sales invoice was canceled <a href="#DocumentURL#">#DocumentNumber#</a>.', 0, 1, '2026-12-12 00:00:00'),
  (53515, 53515, 'es-MX', 'Factura de venta cerrada: #DocumentNumber#', '#UserName#: se cerro la factura de venta <a href="#DocumentURL#">#DocumentNumber#</a>.', 1, 1, '2026-12-12 00:00:00'),
  (53565, 53515, 'en-US', 'Sales invoice closed: #DocumentNumber#', '#UserName#: the sales invoice was closed <a href="#DocumentURL#">#DocumentNumber#</a>.', 0, 1, '2026-12-12 00:00:00'),
  (53516, 53516, 'es-MX', 'Factura de venta creada: #DocumentNumber#', '#UserName#: se creo la factura de venta <a href="#DocumentURL#">#DocumentNumber#</a>.', 1, 1, '2026-12-12 00:00:00'),
  (53566, 53516, 'en-US', 'Sales invoice created: #DocumentNumber#', '#UserName#: the sales invoice was created <a href="#DocumentURL#">#DocumentNumber#</a>.', 0, 1, '2026-12-12 00:00:00'),
  (53517, 53517, 'es-MX', 'Factura de venta modulada: #DocumentNumber#', '#UserName#: se modulo la factura de venta <a href="#DocumentURL#">#DocumentNumber#</a>.', 1, 1, '2026-12-12 00:00:00'),
  (53567, 53517, 'en-US', 'Sales invoice modulated: #DocumentNumber#', '#UserName#: the sales invoice was modulated <a href="#DocumentURL#">#DocumentNumber#</a>.', 0, 1, '2026-12-12 00:00:00'),
  (53518, 53518, 'es-MX', 'Factura de venta reabierta: #DocumentNumber#', '#UserName#: se reabrio la factura de venta <a href="#DocumentURL#">#DocumentNumber#</a>.', 1, 1, '2026-12-12 00:00:00'),
  (53568, 53518, 'en-US', 'Sales invoice reopened: #DocumentNumber#', '#UserName#: the sales invoice was reopened <a href="#DocumentURL#">#DocumentNumber#</a>.', 0, 1, '2026-12-12 00:00:00'),
  (53519, 53519, 'es-MX', 'Precio distinto a la orden: factura #InvoiceNumber# parte #PartNumber#', 'La parte #PartNumber# de la factura #InvoiceNumber# tiene un precio unitario distinto al de la orden #DocumentNumber# partida #DocumentItem#.', 1, 1, '2026-12-12 00:00:00'),
  (53569, 53519, 'en-US', 'Price different to the order: invoice #InvoiceNumber# part #PartNumber#', 'Part #PartNumber# of invoice #InvoiceNumber# has a unit price different to order #DocumentNumber# item #DocumentItem#.', 0, 1, '2026-12-12 00:00:00'),
  (53520, 53520, 'es-MX', 'Facturas sin descargo: #ModelNumber#', 'Los modelos #ModelNumber# no se descargaron: #ReasonNotdischarge#', 1, 1, '2026-12-12 00:00:00'),
  (53570, 53520, 'en-US', 'Invoices not discharged: #ModelNumber#', 'Models #ModelNumber# were not discharged: #ReasonNotdischarge#', 0, 1, '2026-12-12 00:00:00'),
  (53521, 53521, 'es-MX', 'Orden de venta autorizada: #DocumentNumber#', 'Se autorizo la orden de venta <a href="#DocumentURL#">#DocumentNumber#</a>.', 1, 1, '2026-12-12 00:00:00'),
  (53571, 53521, 'en-US', 'Sales order authorized: #DocumentNumber#', 'The sales order <a href="#DocumentURL#">#DocumentNumber#</a> was authorized.', 0, 1, '2026-12-12 00:00:00'),
  (53522, 53522, 'es-MX', 'Orden de venta creada desde factura: #DocumentNumber#', 'Se creo la orden de venta <a href="#DocumentURL#">#DocumentNumber#</a> desde una factura.', 1, 1, '2026-12-12 00:00:00'),
  (53572, 53522, 'en-US', 'Sales order created from an invoice: #DocumentNumber#', 'The sales order <a href="#DocumentURL#">#DocumentNumber#</a> was created from an invoice.', 0, 1, '2026-12-12 00:00:00'),
  (53523, 53523, 'es-MX', 'Orden de venta sin fraccion arancelaria: #DocumentNumber#', 'La orden de venta <a href="#DocumentURL#">#DocumentNumber#</a> tiene partes sin fraccion arancelaria.', 1, 1, '2026-12-12 00:00:00'),
  (53573, 53523, 'en-US', 'Sales order missing HTS code: #DocumentNumber#', 'Sales order <a href="#DocumentURL#">#DocumentNumber#</a> has parts without an HTS code.', 0, 1, '2026-12-12 00:00:00'),
  (53524, 53524, 'es-MX', 'BOM real sin actualizar: aviso #DocumentNumber#', 'El BOM real del aviso de embarque <a href="#DocumentURL#">#DocumentNumber#</a> no se actualizo.', 1, 1, '2026-12-12 00:00:00'),
  (53574, 53524, 'en-US', 'Actual BOM not updated: notice #DocumentNumber#', 'The actual BOM of shipping notice <a href="#DocumentURL#">#DocumentNumber#</a> was not updated.', 0, 1, '2026-12-12 00:00:00'),
  (53525, 53525, 'es-MX', 'Aviso de embarque creado: #DocumentNumber#', '#UserName# (#CompanyName#): creo el aviso de embarque <a href="#DocumentURL#">#DocumentNumber#</a>.', 1, 1, '2026-12-12 00:00:00'),
  (53575, 53525, 'en-US', 'Shipping notice created: #DocumentNumber#', '#UserName# (#CompanyName#): created the shipping notice <a href="#DocumentURL#">#DocumentNumber#</a>.', 0, 1, '2026-12-12 00:00:00'),
  (53526, 53526, 'es-MX', 'Primera confirmacion del aviso #DocumentNumber#', '#UserName# (#CompanyName#): hizo la primera confirmacion del aviso de embarque <a href="#DocumentURL#">#DocumentNumber#</a>.', 1, 1, '2026-12-12 00:00:00'),
  (53576, 53526, 'en-US', 'First confirmation of notice #DocumentNumber#', '#UserName# (#CompanyName#): made the first confirmation of the shipping notice <a href="#DocumentURL#">#DocumentNumber#</a>.', 0, 1, '2026-12-12 00:00:00'),
  (53527, 53527, 'es-MX', 'Aviso de embarque modificado al cerrar: #DocumentNumber#', 'El aviso de embarque <a href="#DocumentURL#">#DocumentNumber#</a> se modifico al cerrarlo.', 1, 1, '2026-12-12 00:00:00'),
  (53577, 53527, 'en-US', 'Shipping notice modified at closing: #DocumentNumber#', 'Shipping notice <a href="#DocumentURL#">#DocumentNumber#</a> was modified at closing.', 0, 1, '2026-12-12 00:00:00'),
  (53528, 53528, 'es-MX', 'Segunda confirmacion del aviso #DocumentNumber#', '#UserName# (#CompanyName#): hizo la segunda confirmacion del aviso de embarque <a href="#DocumentURL#">#DocumentNumber#</a>.', 1, 1, '2026-12-12 00:00:00'),
  (53578, 53528, 'en-US', 'Second confirmation of notice #DocumentNumber#', '#UserName# (#CompanyName#): made the second confirmation of the shipping notice <a href="#DocumentURL#">#DocumentNumber#</a>.', 0, 1, '2026-12-12 00:00:00');

-- Sales invoice and shipping notice page actions (hu: 54100-54199): the events of Pag_AddSaleInvoice and
-- Pag_AddShippingNotice reuse hl's rows above. The close of a shipping notice marks its lines valid
-- (ShippingNoticeBLL.Update); notice 2701's line was changed after the notice was made, so its close is a change at closing.
ALTER TABLE ST_ShippingNoticeDetail ADD COLUMN IF NOT EXISTS Valid TINYINT(1) NOT NULL DEFAULT 0;
INSERT IGNORE INTO ST_ShippingNoticeHistory (IdShippingNoticeHistory, IdShippingNoticeDetail, Date, Description, Login) VALUES
  (54100, 2701, '2026-12-02 09:00', 'Cantidad enviada: 50', 'admin');
-- notice 2701 goes to its customer's location CLN01 (1201), which the page shows once the notice is closed
UPDATE ST_ShippingNotice SET IdDestinationLocation = 1201 WHERE IdShippingNotice = 2701 AND IdDestinationLocation IS NULL;
-- reopening a sales invoice writes the action log of its page
INSERT IGNORE INTO WebForms (IdWebForm, WebFormName) VALUES (54100, 'Pag_AddSaleInvoice.aspx');
-- the sales invoice FV-54100 of the demo company (a copy of FV-1201) with a line of the hazardous part HZ-54100: its close
-- is also a hazmat sale closed (SelectObjectFactura's Hazmat); its units (pieces), which its lines on a notice's sales invoice take
INSERT IGNORE INTO Parte (IdParte, IdCompania, NumeroParteCompania, Tipo, DescParte, Activo, Hazmat, IdUMP, IdUMC) VALUES
  (54100, 1, 'HZ-54100', 'P', 'Solvente inflamable', 1, 1, 102, 102);
CREATE TEMPORARY TABLE hu_factura AS SELECT * FROM Factura WHERE IdFactura = 1201;
UPDATE hu_factura SET IdFactura = 54100, NumeroFactura = 'FV-54100', IndicadorEstado = 'O';
INSERT IGNORE INTO Factura SELECT * FROM hu_factura;
DROP TEMPORARY TABLE hu_factura;
INSERT IGNORE INTO FacturaDetalle (IdDetalleFactura, IdFactura, Item, IdParte, CantidadUMC, IdUMC, PrecioUnitario, Importe, Total, IdFraccion)
  VALUES (54100, 54100, 1, 54100, 10, 102, 100, 1000, 1000, 10301);

-- Logistic invoices' close and cancel (hv, ids 54200-54299): the events of the catalogue rows above (hn 53701-53706), raised
-- on Pag_AddPurchaseInvoice?SCM=1&IdInvoice=N. Two open logistic (service) invoices of supplier 9001, each with one service
-- line related to no service quote: SRV-54200 from its location 9001 to the plant 9003 (the same country: national), which
-- the page closes (LogisticBillingNationalClosed, LogisticBillingNotRelatedToServiceQuote) or cancels
-- (LogisticBillingNationalCanceled); SRV-54201 from its Laredo, Texas warehouse (location 54200, United States) to the plant
-- MTY01 (location 1, Mexico): international, which the page cancels (LogisticBillingInternationalCanceled); its number of
-- its own (module 14's pages find the supplier's UBPROV001 by the number's beginning)
INSERT IGNORE INTO GT_UBICACIONES (IdUbicacion, IdEntidad, NumeroUbicacion, Descripcion, Domicilio, Ciudad, Estado, CP, IdPais, Activo) VALUES
  (54200, 9001, 'LRD-54200', 'Bodega Aceros del Norte Laredo', '1200 Industrial Blvd', 'Laredo', 'Texas', '78045', 2, 1);
INSERT IGNORE INTO Factura (IdFactura, NumeroFactura, IdCompania, Compra, IdMoneda, Estatus, Tipo, Serie, FechaFactura, IdProveedor, IdCliente,
  IdUbicacionProveedor, IdUbicacion, IdUbicacionCliente, IdEntidadDestino, IdIncoterm, IndicadorEstado, Activo, ExtraCharges, ValorServicios,
  Subtotal, Impuestos, Total, TipoCambio, FactorMoneda, EmisorIdPais, ReceptorIdPais, Login) VALUES
  (54200, 'SRV-54200', 1, 1, 1902, 0, 'S', 'A', '2026-12-10', 9001, 1, 9001, 9003, 9003, 1, 1201, 'O', 1, 0, 700.00, 700.00, 112.00, 812.00,
   1, 1, 193, 193, 'admin'),
  (54201, 'SRV-54201', 1, 1, 1902, 0, 'S', 'A', '2026-12-10', 9001, 1, 54200, 1, 1, 1, 1201, 'O', 1, 0, 1500.00, 1500.00, 0, 1500.00,
   1, 1, 2, 193, 'admin'),
  (54202, 'SRV-54202', 1, 1, 1902, 0, 'S', 'A', '2026-12-10', 9001, 1, 9001, 9003, 9003, 1, 1201, 'O', 1, 0, 800.00, 800.00, 128.00, 928.00,
   1, 1, 193, 193, 'admin');
INSERT IGNORE INTO InvoiceServiceDetail (IdInvoiceServiceDetail, IdInvoice, Item, IdService, IdAnnex, IdCurrency, Quantity, UnitaryPrice,
  Amount, Tax, Total, TotalServiceCurrency, ExchangeRate, CurrencyConversion, Comments) VALUES
  (54200, 54200, 10, 1101, 10301, 1902, 2, 350.00, 700.00, 112.00, 812.00, 812.00, 1, 1, 'Maniobras de carga'),
  (54201, 54201, 10, 1101, 10301, 1902, 1, 1500.00, 1500.00, 0, 1500.00, 1500.00, 1, 1, 'Flete Laredo - Monterrey'),
  (54202, 54202, 10, 1101, 10301, 1902, 2, 400.00, 800.00, 128.00, 928.00, 928.00, 1, 1, 'Maniobras con flete premium');
-- the lines' tax (IVA 16%), which the invoice's recalculation (FacturaCompraBLL.CalculateInvoice) reads from the line's taxes
INSERT IGNORE INTO ST_TaxXInvoiceDetail (IdTaxXInvoiceDetail, IdTax, IdFacturaDetalleServicio, Importe) VALUES
  (54200, 1, 54200, 112.00), (54202, 1, 54202, 128.00);
-- SRV-54202 (national, 9001 to the plant 9003), whose maneuvers line bills the line of the service order OS-54200 (2 at 400)
-- quoted in COT-54200 at 350 with premium freight: its close sends LogisticBillingNationalClosed,
-- LogisticBillingServiceDetailsCostDifferentToServiceQuote (400 over the quote's 350) and LogisticBillingWithPremiumFreight.
-- A service line's quote (FacturaDetalleServicio.IdQuotation) is that of the quote line of the order line it bills.
INSERT IGNORE INTO ST_OrdenCompra (IdOrden, IdCompania, NumeroOrden, Tipo, IdProveedor, IdCliente, FechaOrden, Abierta, Activo, IdMoneda) VALUES
  (54200, 1, 'OS-54200', 'S', 9001, 1, '2026-12-01', 1, 1, 1902);
INSERT IGNORE INTO ST_PartesXOrdenCompra (IdPartesXOrdenCompra, IdOrden, Item, IdParte, CantidadUMC, PrecioUnitario) VALUES
  (54200, 54200, 10, 1101, 2, 400);
INSERT IGNORE INTO ST_InvoiceServiceDetailXOrderDetail (IdInvoiceServiceDetailXOrderDetail, IdDetalleFacturaServicio, IdPartesXOrdenCompra, Cantidad)
  VALUES (54200, 54202, 54200, 2);
INSERT IGNORE INTO ST_ServiceQuote (IdQuote, IdCompany, QuoteNumber, IdSupplier, IdCurrency, Date, DateStart, DateEnd, DateAuthorized, IdOrder, Premium)
  VALUES (54200, 1, 'COT-54200', 9001, 1902, '2026-12-01', '2026-12-01', '2027-12-01', '2026-12-01', 54200, 'Y');
INSERT IGNORE INTO ST_ServiceQuoteDetail (IdQuoteDetail, IdQuote, Item, IdService, Quantity, Cost, Premium, IdOrderDetail, IdCurrency) VALUES
  (54200, 54200, 1, 1101, 2, 350, 1, 54200, 1902);

-- Invoice creation and COVE (hx, ids 54400-54499): PurchaseInvoiceCreated, PurchasetransitInvoiceCreated,
-- CargoReleaseInvoiceCreated, SalesInvoiceCreated and the purchase and sales COVE events are configured in hk's, hm's and
-- hl's blocks above (53405, 53406, 53409, 53423, 53635, 53512, 53513, 53516).
-- The invoices a cargo release's close makes (FacturaBLL.CreateInvoicesFromCargoRelease, when the company's settings
-- create an invoice on a cross dock): one invoice a supplier (purchase release) or customer (sales release) of the
-- release's shipped lines not yet invoiced, each line billed at the price of the invoice line its goods came in on (the
-- packing list line's) and on that line's order line, and each line of the release keeping its invoice line; the invoice
-- is of goods in transit or miscellaneous as the invoices its goods came in on are. Its number is provisional: the
-- company's invoice number pattern of its material type renumbers it. Returns the invoices made.
DELIMITER //
CREATE OR REPLACE PROCEDURE ST_CreateInvoicesFromCargoRelease(IN pIdCargoRelease INT, IN pLogin VARCHAR(50))
BEGIN
  DECLARE vPurchase TINYINT;
  DECLARE vFirst INT;
  DECLARE vCount INT;
  SELECT CASE WHEN COALESCE(TipoOperacion, 1) = 1 THEN 1 ELSE 0 END INTO vPurchase FROM CargoRelease WHERE IdCargoRelease = pIdCargoRelease;
  CREATE OR REPLACE TEMPORARY TABLE tmp_CRLines AS
    SELECT d.IdCargoReleaseDetail, d.Item, d.IdPart, d.Description, d.ShippedQuantity,
           CASE WHEN vPurchase = 1 THEN d.IdSupplier ELSE d.IdCustomer END AS IdPartner,
           d.IdDestinationLocation, s.IdDetalleFactura AS IdSourceDetail, s.IdUMC, COALESCE(s.PrecioUnitario, 0) AS PrecioUnitario, s.IdFraccion,
           sf.IdMoneda, sf.IdIncoterm, sf.TransitType, sf.TypeMiscelaneous
    FROM CargoReleaseDetail d
    LEFT JOIN ST_PackingListDetail p ON p.IdPackingListDetail = d.IdPackingListDetail
    LEFT JOIN FacturaDetalle s ON s.IdDetalleFactura = p.IdDetalleFactura
    LEFT JOIN Factura sf ON sf.IdFactura = s.IdFactura
    WHERE d.IdCargoRelease = pIdCargoRelease AND d.IdInvoiceDetail <= 0 AND d.ShippedQuantity > 0
      AND (CASE WHEN vPurchase = 1 THEN d.IdSupplier ELSE d.IdCustomer END) > 0;
  CREATE OR REPLACE TEMPORARY TABLE tmp_CRInvoices (IdPartner INT PRIMARY KEY, IdFactura INT);
  INSERT INTO Factura (NumeroFactura, IdCompania, IdMoneda, Estatus, FechaFactura, Tipo, Activo, Compra, IdProveedor,
         IdUbicacionProveedor, IdCliente, IdUbicacionCliente, IdUbicacion, IdEntidadDestino, IdUbicacionCompania, IdIncoterm,
         FactorMoneda, TipoCambio, IndicadorEstado, Status, ModoCreacion, Login, Elaboro, CreationDate, EmisorIdPais,
         ReceptorIdPais, TransitType, TypeMiscelaneous, ValorMateriales, ValorServicios, Subtotal, Total)
  SELECT CONCAT(c.Number, '-', l.IdPartner), c.IdCompany, COALESCE(MAX(l.IdMoneda), NULLIF(c.IdCurrency, -1), st.IdCurrency),
         0, NOW(), 'C', 1, vPurchase,
         CASE WHEN vPurchase = 1 THEN l.IdPartner ELSE c.IdCompany END,
         CASE WHEN vPurchase = 1 THEN COALESCE((SELECT MIN(u.IdUbicacion) FROM GT_UBICACIONES u WHERE u.IdUbicacion = c.IdLocation AND u.IdEntidad = l.IdPartner),
                                               (SELECT MIN(u.IdUbicacion) FROM GT_UBICACIONES u WHERE u.IdEntidad = l.IdPartner))
              ELSE c.IdLocation END,
         CASE WHEN vPurchase = 1 THEN c.IdCompany ELSE l.IdPartner END,
         MIN(l.IdDestinationLocation), MIN(l.IdDestinationLocation),
         (SELECT u.IdEntidad FROM GT_UBICACIONES u WHERE u.IdUbicacion = MIN(l.IdDestinationLocation)),
         CASE WHEN vPurchase = 1 THEN MIN(l.IdDestinationLocation) ELSE c.IdLocation END,
         COALESCE(MAX(l.IdIncoterm), st.IdIncoterm), 1, 1, 'O', '0', 'A', COALESCE(pLogin, c.Login), COALESCE(pLogin, c.Login), NOW(),
         (SELECT COALESCE(e.IdPais, 1) FROM GT_ENTIDADES e WHERE e.IdEntidad = CASE WHEN vPurchase = 1 THEN l.IdPartner ELSE c.IdCompany END),
         (SELECT COALESCE(e.IdPais, 1) FROM GT_ENTIDADES e WHERE e.IdEntidad = CASE WHEN vPurchase = 1 THEN c.IdCompany ELSE l.IdPartner END),
         MAX(l.TransitType), MAX(l.TypeMiscelaneous),
         SUM(l.ShippedQuantity * l.PrecioUnitario), 0, SUM(l.ShippedQuantity * l.PrecioUnitario), SUM(l.ShippedQuantity * l.PrecioUnitario)
  FROM tmp_CRLines l JOIN CargoRelease c ON c.IdCargoRelease = pIdCargoRelease
  LEFT JOIN Settings st ON st.IdCompany = c.IdCompany
  GROUP BY l.IdPartner, c.Number, c.IdCompany, c.IdCurrency, c.IdLocation, c.Login, st.IdCurrency, st.IdIncoterm
  ORDER BY l.IdPartner;
  SET vCount = ROW_COUNT(), vFirst = LAST_INSERT_ID();
  INSERT INTO tmp_CRInvoices (IdPartner, IdFactura)
    SELECT CASE WHEN f.Compra = 1 THEN f.IdProveedor ELSE f.IdCliente END, f.IdFactura
    FROM Factura f JOIN CargoRelease c ON c.IdCargoRelease = pIdCargoRelease
    WHERE f.IdCompania = c.IdCompany AND f.Compra = vPurchase AND f.ModoCreacion = 'A' AND f.IndicadorEstado = 'O'
      AND f.NumeroFactura = CONCAT(c.Number, '-', CASE WHEN f.Compra = 1 THEN f.IdProveedor ELSE f.IdCliente END)
      AND vCount > 0 AND f.IdFactura >= vFirst;
  INSERT INTO FacturaDetalle (IdFactura, Item, IdParte, CantidadUMC, IdUMC, PrecioUnitario, Importe, Total, Descripcion, IdFraccion)
    SELECT i.IdFactura, l.Item, l.IdPart, l.ShippedQuantity, l.IdUMC, l.PrecioUnitario, l.ShippedQuantity * l.PrecioUnitario,
           l.ShippedQuantity * l.PrecioUnitario, l.Description, l.IdFraccion
    FROM tmp_CRLines l JOIN tmp_CRInvoices i ON i.IdPartner = l.IdPartner
    ORDER BY l.IdCargoReleaseDetail;
  INSERT INTO ST_FacturaXOrdenCompra (IdDetalleFactura, IdPartesXOrdenCompra, Cantidad, CantidadEmbarcadaUMP, FechaAplicacion)
    SELECT fd.IdDetalleFactura, x.IdPartesXOrdenCompra, l.ShippedQuantity, l.ShippedQuantity, NOW()
    FROM tmp_CRLines l JOIN tmp_CRInvoices i ON i.IdPartner = l.IdPartner
    JOIN FacturaDetalle fd ON fd.IdFactura = i.IdFactura AND fd.Item = l.Item AND fd.IdParte = l.IdPart
    JOIN (SELECT IdDetalleFactura, MIN(IdPartesXOrdenCompra) AS IdPartesXOrdenCompra FROM ST_FacturaXOrdenCompra GROUP BY IdDetalleFactura) x
      ON x.IdDetalleFactura = l.IdSourceDetail;
  UPDATE CargoReleaseDetail d
    JOIN tmp_CRLines l ON l.IdCargoReleaseDetail = d.IdCargoReleaseDetail
    JOIN tmp_CRInvoices i ON i.IdPartner = l.IdPartner
    JOIN FacturaDetalle fd ON fd.IdFactura = i.IdFactura AND fd.Item = l.Item AND fd.IdParte = l.IdPart
    SET d.IdInvoiceDetail = fd.IdDetalleFactura;
  SELECT f.IdFactura, f.NumeroFactura, f.IdCompania, f.Compra, COALESCE(f.IdProveedor, 0) AS IdProveedor,
         COALESCE(f.IdCliente, 0) AS IdCliente, f.IndicadorEstado, f.Login, COALESCE(f.IdTransportista, -1) AS IdTransportista,
         COALESCE(f.IdMoneda, -1) AS IdMoneda, f.TypeMiscelaneous, f.TransitType
  FROM tmp_CRInvoices i JOIN Factura f ON f.IdFactura = i.IdFactura
  ORDER BY f.IdFactura;
  DROP TEMPORARY TABLE tmp_CRLines;
  DROP TEMPORARY TABLE tmp_CRInvoices;
END //
DELIMITER ;
-- the demo company's number pattern of its purchase invoices of sheet steel (material type 6, part P52-LAMINA): the
-- cargo releases' invoices below are numbered FCR-1, FCR-2, ... (the purchase invoice page's own numbering, any
-- material type, is not set)
INSERT IGNORE INTO ST_InvoiceNumberPattern (IdInvoiceNumberPattern, IdCompany, OperationType, IdMaterialType, Prefix, NextNumber, Active)
  VALUES (54400, 1, '1', 6, 'FCR-', 1, 1);
-- the purchase order OC-54400 of supplier 9001 for 50 sheets of steel at 40, and two closed invoices of the supplier
-- billing 10 sheets of it each: FAC-54400 of goods in transit and FAC-54402 miscellaneous
INSERT IGNORE INTO ST_OrdenCompra (IdOrden, IdCompania, NumeroOrden, Tipo, IdProveedor, IdCliente, FechaOrden, Abierta, Activo, IdMoneda) VALUES
  (54400, 1, 'OC-54400', 'P', 9001, NULL, '2026-12-01', 1, 1, 1902);
INSERT IGNORE INTO ST_PartesXOrdenCompra (IdPartesXOrdenCompra, IdOrden, Item, IdParte, CantidadUMC, CantidadUMP, IdUMC, IdUMP,
  PrecioUnitario, NumeroParteXProveedor) VALUES
  (54400, 54400, 10, 52772, 50, 50, 70703, 70703, 40, 'AN-LAM-52');
INSERT IGNORE INTO Factura (IdFactura, NumeroFactura, IdCompania, IdMoneda, Estatus, FechaFactura, Tipo, Compra, Activo,
  IdProveedor, IdUbicacionProveedor, IdCliente, IdUbicacionCliente, IdUbicacion, IdEntidadDestino, IdIncoterm, EmisorIdPais,
  ReceptorIdPais, IndicadorEstado, ModoCreacion, Login, TypeMiscelaneous, TransitType, ValorMateriales, Subtotal, Total) VALUES
  (54400, 'FAC-54400', 1, 1902, 0, '2026-12-05', 'F', 1, 1, 9001, 9001, 1, 1, 1, 1, 27542, 193, 193, 'F', 'F', 'admin', NULL, 1, 400, 400, 400),
  (54402, 'FAC-54402', 1, 1902, 0, '2026-12-05', 'F', 1, 1, 9001, 9001, 1, 1, 1, 1, 27542, 193, 193, 'F', 'F', 'admin', 1, NULL, 400, 400, 400);
INSERT IGNORE INTO FacturaDetalle (IdDetalleFactura, IdFactura, Item, IdParte, CantidadUMC, IdUMC, PrecioUnitario, Importe, Total, Descripcion) VALUES
  (54400, 54400, 10, 52772, 10, 70703, 40, 400, 400, 'Lamina rolada'),
  (54402, 54402, 10, 52772, 10, 70703, 40, 400, 400, 'Lamina rolada');
INSERT IGNORE INTO ST_FacturaXOrdenCompra (IdFacturaXOrdenCompra, IdDetalleFactura, IdPartesXOrdenCompra, Cantidad, CantidadEmbarcadaUMP) VALUES
  (54400, 54400, 54400, 10, 10), (54402, 54402, 54400, 10, 10);
-- the packing list PL-54400 whose lines brought those sheets, and two open cargo releases of them from the supplier's
-- location 9001 to the plant 9003, shipped in full and not yet invoiced: Pag_AddCargoRelease?IdCargoRelease=54400 closes
-- CR-54400 (its invoice of goods in transit: PurchasetransitInvoiceCreated, CargoReleaseInvoiceCreated) and
-- ?IdCargoRelease=54401 CR-54401 (its miscellaneous invoice: PurchaseInvoiceCreated, CargoReleaseInvoiceCreated), when the
-- company creates an invoice on a cross dock (Pag_CompanySettings: Settings.CreateInvoiceInCrossDock)
INSERT IGNORE INTO ST_PackingList (IdPackingList, IdCompany, PackingListNumber, ReShipped, Active) VALUES (54400, 1, 'PL-54400', 0, 1);
-- the seeded packing lists' payment type (P prepaid, as DocumentoTransporte's packing list form stores P or C), which a
-- cargo release line of theirs gives the equipment of the BL made of it (DocumentoTransporteBLL.RelateQuotationToEquipment)
UPDATE ST_PackingList SET TipoPago = 'P' WHERE IdPackingList IN (9001, 9002, 9003, 13002, 24001, 53701, 54400) AND TipoPago IS NULL;
INSERT IGNORE INTO ST_PackingListDetail (IdPackingListDetail, IdPackingList, IdDetalleFactura, IdPart, Quantity, QtyWhitoutPackage) VALUES
  (54400, 54400, 54400, 52772, 10, 0), (54401, 54400, 54402, 52772, 10, 0);
INSERT IGNORE INTO CargoRelease (IdCargoRelease, IdCompany, Number, Date, IdLocation, Login, TipoOperacion, DocumentStatus) VALUES
  (54400, 1, 'CR-54400', '2026-12-11', 9001, 'admin', '1', 'O'),
  (54401, 1, 'CR-54401', '2026-12-11', 9001, 'admin', '1', 'O');
INSERT IGNORE INTO RelCargoReleaseDestination (IdCargoRelease, IdDestinationLocation) VALUES (54400, 9003), (54401, 9003);
INSERT IGNORE INTO CargoReleaseDetail (IdCargoReleaseDetail, IdCargoRelease, Item, IdPart, IdSupplier, IdDestinationLocation,
  IdPackingListDetail, IdPackingList, Description, RequiredQuantity, ShippedQuantity, Status) VALUES
  (54400, 54400, 1, 52772, 9001, 9003, 54400, 54400, 'Lamina rolada', 10, 10, 'P'),
  (54401, 54401, 1, 52772, 9001, 9003, 54401, 54400, 'Lamina rolada', 10, 10, 'P');
-- a closed export sales invoice FV-54401 of the demo company (issued in Mexico) to customer CL901's plant CLN01 (received
-- in the United States), a copy of FV-1201 with a line of screws, whose COVE Pag_AsignarAgenteAduanal requests as
-- exporter (SalesInvoiceCOVERequired, SalesInvoiceCOVEGenerated)
CREATE TEMPORARY TABLE hx_factura AS SELECT * FROM Factura WHERE IdFactura = 1201;
UPDATE hx_factura SET IdFactura = 54401, NumeroFactura = 'FV-54401', IndicadorEstado = 'F', EmisorIdPais = 193, ReceptorIdPais = 2,
  ObjectGuid = UUID(), Subtotal = 200, Total = 200, ValorDolar = 200;
INSERT IGNORE INTO Factura SELECT * FROM hx_factura;
DROP TEMPORARY TABLE hx_factura;
INSERT IGNORE INTO FacturaDetalle (IdDetalleFactura, IdFactura, Item, IdParte, CantidadUMC, PrecioUnitario, Importe, Total, Descripcion)
  VALUES (54401, 54401, 1, 902, 100, 2, 200, 200, 'Tornillo hexagonal 1/4');

-- Area hw: the transport documents' events (ids 54300-54399). Their events, placeholders, templates and recipients are
-- area hn's (537NN above); here what their raisers need. A transport document saved in DocumentoTransporte.aspx sends
-- TransportDocumentNationalCreated or ...InternationalCreated; its close (the page's btnCloseSend: CloseBL) marks it
-- closed and sends TransportDocumentNationalClosed or ...InternationalClosed by its shipper's and consignee's countries,
-- then the close's rules (TransportDocumentOnCloseBusinessEvents: without extra charges, TransportDocumentNotLinkedToServiceQuote).
-- #CatalogueName2#: the second equipment TransportDocumentEquipmentDifferentToPartDefaultEquipment's runtime fills.
ALTER TABLE ST_DocumentoTransporte ADD COLUMN IF NOT EXISTS Closed TINYINT(1) NOT NULL DEFAULT 0;
INSERT IGNORE INTO ST_BusinessEventReplacement (IdBusinessEventReplacement, IdBusinessEvent, Placeholder) VALUES (54300, 53711, '#CatalogueName2#');
-- Open documents to close (the page offers the close of a document whose packing lists hold goods), carrier TRANS001:
-- BL-54300 national (Aceros del Norte's UBPROV001 to the demo company's plant, both in Mexico) shipping a line of the
-- seeded invoice AN-1911; BL-54301 international (UBPROV001 to the Laredo warehouse of the US customer CL12301), BL-54302
-- and BL-54303 national, shipping the line of invoice AN-54300 (part MP-901) released by REL-54300, its pickup confirmed
-- for 2026-12-15: BL-54301 and BL-54302 left on 2026-12-10, before it (their close sends TransportDocumentEarlierShipment),
-- BL-54303 on 2026-12-20, after it (TransportDocumentLaterShipment)
INSERT IGNORE INTO GT_UBICACIONES (IdUbicacion, IdEntidad, NumeroUbicacion, Descripcion, Domicilio, Ciudad, Estado, CP, IdPais, Activo) VALUES
  (54300, 12301, 'CL12301-LRD', 'Almacen del cliente CL12301 en Laredo', '500 Mines Rd', 'Laredo', 'Texas', '78045', 2, 1);
INSERT IGNORE INTO ST_DocumentoTransporte (IdDocumentoTransporte, IdCompania, Guia1, TipoTransporte, IdTipoTransporte, TipoOperacion,
  IdTransportista, FechaSalida, FechaETA, TotalCollect, TotalPrepaid, CreatedBy, DateCreated, Activo) VALUES
  (54300, 1, 'BL-54300', 'Terrestre', 3, 1, 9003, '2026-12-10 08:00:00', '2026-12-11 08:00:00', 0, 0, 'admin', '2026-12-09 10:00:00', 1),
  (54301, 1, 'BL-54301', 'Terrestre', 3, 2, 9003, '2026-12-10 09:00:00', '2026-12-12 09:00:00', 0, 0, 'admin', '2026-12-09 10:00:00', 1),
  (54302, 1, 'BL-54302', 'Terrestre', 3, 1, 9003, '2026-12-10 08:00:00', '2026-12-11 08:00:00', 0, 0, 'admin', '2026-12-09 10:00:00', 1),
  (54303, 1, 'BL-54303', 'Terrestre', 3, 1, 9003, '2026-12-20 08:00:00', '2026-12-21 08:00:00', 0, 0, 'admin', '2026-12-09 10:00:00', 1);
INSERT IGNORE INTO ST_UbicacionesXDocumentoTransporte (IdDocumentoTransporte, Tipo, IdEntidad, IdUbicacion) VALUES
  (54300, 'E', 9001, 9001), (54300, 'R', 1, 9003), (54301, 'E', 9001, 9001), (54301, 'R', 12301, 54300),
  (54302, 'E', 9001, 9001), (54302, 'R', 1, 9003), (54303, 'E', 9001, 9001), (54303, 'R', 1, 9003);
INSERT IGNORE INTO Factura (IdFactura, NumeroFactura, IdCompania, Compra, IdMoneda, Estatus, Tipo, FechaFactura, IdProveedor, IdCliente,
  IdUbicacionProveedor, IdUbicacionCliente, IdUbicacion, Activo) VALUES (54300, 'AN-54300', 1, 1, 1902, 0, 'F', '2026-12-08', 9001, 1, 9001, 9003, 9003, 1);
INSERT IGNORE INTO FacturaDetalle (IdDetalleFactura, IdFactura, Item, IdParte, CantidadUMC, IdUMC, PrecioUnitario) VALUES
  (54300, 54300, 1, 901, 10, 102, 12.5);
-- the purchase order line it invoices (OC-54300; Pag_AddPurchaseInvoice reads the order of each invoiced order line)
INSERT IGNORE INTO ST_OrdenCompra (IdOrden, IdCompania, NumeroOrden, Tipo, IdProveedor, IdCliente, FechaOrden, Abierta, Activo, IdMoneda) VALUES
  (54300, 1, 'OC-54300', 'P', 9001, NULL, '2026-12-01', 1, 1, 1902);
INSERT IGNORE INTO ST_PartesXOrdenCompra (IdPartesXOrdenCompra, IdOrden, Item, IdParte, CantidadUMC, CantidadUMP, IdUMC, IdUMP,
  PrecioUnitario) VALUES (54300, 54300, 1, 901, 10, 10, 102, 102, 12.5);
INSERT IGNORE INTO ST_Release (IdRelease, IdCompany, Number, IdOrderDetail, IdSupplierLocation, IdCustomerLocation, IdOriginLocation,
  IdDestinationLocation, Date, Type, Status, CreationMode, Closed, OrderQuantity, CreatedBy) VALUES
  (54300, 1, 'REL-54300', -1, 9001, 9003, 9001, 9003, '2026-12-08', 'P', 'A', 'M', 0, 10, 'admin');
INSERT IGNORE INTO ST_ReleaseDetail (IdReleaseDetail, IdRelease, Item, Date, Quantity, ConfirmedQuantity, ConfirmedDate) VALUES
  (54300, 54300, 1, '2026-12-15 09:00:00', 10, 10, '2026-12-15 09:00:00');
INSERT IGNORE INTO ST_FacturaXOrdenCompra (IdFacturaXOrdenCompra, IdDetalleFactura, IdPartesXOrdenCompra, Cantidad, IdReleaseDetail) VALUES
  (54300, 54300, 54300, 10, 54300);
INSERT IGNORE INTO ST_PackingList (IdPackingList, IdCompany, IdTransportDocument, PackingListNumber, EquipmentNumber, Active) VALUES
  (54300, 1, 54300, 'PL-54300', 'CAJA-54300', 1), (54301, 1, 54301, 'PL-54301', 'CAJA-54301', 1), (54302, 1, 54302, 'PL-54302', 'CAJA-54302', 1),
  (54303, 1, 54303, 'PL-54303', 'CAJA-54303', 1);
INSERT IGNORE INTO ST_PackingListDetail (IdPackingListDetail, IdPackingList, IdDetalleFactura, IdPart, Quantity, QtyWhitoutPackage) VALUES
  (54300, 54300, 1911, 901, 5, 5), (54301, 54301, 54300, 901, 5, 5), (54302, 54302, 54300, 901, 5, 5), (54303, 54303, 54300, 901, 5, 5);

-- Purchase orders and the warehouse close (ja, ids 54700-54799): the close of an international logistic invoice
-- (LogisticBillingInternationalClosed, document type LBI of hn's block) with its template to the traffic notices list 9301
-- of the demo company. The order events (PurchaseOrderMissingHTSCode, PurchaseOrderDetailUnblockedExportLicenses,
-- InsertedPurchaseOrderEvent) use hj's rows (53304, 53307, 53308) and ReceivedModified hn's (53707).
INSERT IGNORE INTO ST_BusinessEvent (IdBusinessEvent, ClassName, Description, Active, EventCode, IdDocumentType) VALUES
  (54700, 'SupplyTrack.Events.LogisticBillingInternationalClosed', 'Factura logística internacional cerrada', 1, 'LB_INT_CLOSED', 53704);
INSERT IGNORE INTO ST_BusinessEventReplacement (IdBusinessEventReplacement, IdBusinessEvent, Placeholder) VALUES
  (54700, 54700, '#DocumentNumber#'), (54701, 54700, '#DocumentURL#');
INSERT IGNORE INTO ST_NotificationTemplate (IdNotificationTemplate, TemplateCode, ModifiedDate, Active) VALUES
  (54700, 'LB_INT_CLOSED', '2026-12-12 09:00:00', 1);
INSERT IGNORE INTO ST_NotificationRecipient (IdNotificationRecipient, IdNotificationTemplate, IdDistributionList, IdBusinessEvent, SendEmail, SendInbox, SendUpdate, Active) VALUES
  (54700, 54700, 9301, 54700, 1, 1, 0, 1);
INSERT IGNORE INTO ST_NotificationContent (IdNotificationContent, IdNotificationTemplate, Culture, Subject, Body, IsDefault, Active, ModifiedDate) VALUES
  (54700, 54700, 'es-MX', 'Factura logística internacional #DocumentNumber# cerrada', 'Se cerró la factura logística internacional <a href="#DocumentURL#">#DocumentNumber#</a>.', 1, 1, '2026-12-12 09:00:00'),
  (54701, 54700, 'en-US', 'International logistic invoice #DocumentNumber# closed', 'International logistic invoice <a href="#DocumentURL#">#DocumentNumber#</a> was closed.', 0, 1, '2026-12-12 09:00:00');
-- an open logistic invoice SRV-54700 of supplier 9001 from its Laredo, Texas warehouse (location 54200) to the plant MTY01
-- (location 1, Mexico), with one freight line related to no service quote, which Pag_AddPurchaseInvoice?SCM=1&IdInvoice=54700
-- closes (LogisticBillingInternationalClosed)
INSERT IGNORE INTO Factura (IdFactura, NumeroFactura, IdCompania, Compra, IdMoneda, Estatus, Tipo, Serie, FechaFactura, IdProveedor, IdCliente,
  IdUbicacionProveedor, IdUbicacion, IdUbicacionCliente, IdEntidadDestino, IdIncoterm, IndicadorEstado, Activo, ExtraCharges, ValorServicios,
  Subtotal, Impuestos, Total, TipoCambio, FactorMoneda, EmisorIdPais, ReceptorIdPais, Login) VALUES
  (54700, 'SRV-54700', 1, 1, 1902, 0, 'S', 'A', '2026-12-11', 9001, 1, 54200, 1, 1, 1, 1201, 'O', 1, 0, 1800.00, 1800.00, 0, 1800.00,
   1, 1, 2, 193, 'admin');
INSERT IGNORE INTO InvoiceServiceDetail (IdInvoiceServiceDetail, IdInvoice, Item, IdService, IdAnnex, IdCurrency, Quantity, UnitaryPrice,
  Amount, Tax, Total, TotalServiceCurrency, ExchangeRate, CurrencyConversion, Comments) VALUES
  (54700, 54700, 10, 1101, 10301, 1902, 1, 1800.00, 1800.00, 0, 1800.00, 1800.00, 1, 1, 'Flete Laredo - Monterrey');
-- the causes by which the close of a warehouse reception scores its supplier (SupplierPunctuation.PunctuateWithReception:
-- CausaBLL.SelectCausaByName of the cause's name, for the warehouse reception document type WRE), with their description
-- by language, which the cause lists show (SelectAllCausasLng)
INSERT IGNORE INTO ST_Causa (IdCausa, IdDocumentType, Nombre, Name, IsDefault, Activo) VALUES
  (54700, 53701, 'Envío incompleto en la recepción', 'Undershipment', 0, 1),
  (54701, 53701, 'Envío excedente en la recepción', 'Overshipment', 0, 1),
  (54702, 53701, 'Entrega tardía', 'LateDelivery', 0, 1),
  (54703, 53701, 'Entrega anticipada', 'EarlyDelivery', 0, 1);
INSERT IGNORE INTO ST_CausaLng (IdCausa, Culture, Description) VALUES
  (54700, 'es-MX', 'Envío incompleto en la recepción'), (54700, 'en-US', 'Short shipment on receipt'),
  (54701, 'es-MX', 'Envío excedente en la recepción'), (54701, 'en-US', 'Over shipment on receipt'),
  (54702, 'es-MX', 'Entrega tardía'), (54702, 'en-US', 'Late delivery'),
  (54703, 'es-MX', 'Entrega anticipada'), (54703, 'en-US', 'Early delivery');
-- a purchase order OC-54700 of supplier 9001 whose line is of a part without its tariff item (fraction) P54700: the
-- first release of that line, made on Pag_AddRelease?Tipo=P&IdDetalleOrden=54700 (an event and btnApply), sends
-- PurchaseOrderMissingHTSCode
INSERT IGNORE INTO Parte (IdParte, IdCompania, NumeroParteCompania, Tipo, DescParte, DescParteIngles, IdUMP, IdTipoMaterial, Fraccion, Activo) VALUES
  (54700, 1, 'P54700-BUJE', 'P', 'Buje de bronce sin clasificar', 'Unclassified bronze bushing', 70703, 6, NULL, 1);
INSERT IGNORE INTO GT_PARTESPROVEEDOR (IdParteProveedor, IdParte, IdEntidad, NumeroParteProveedor, Fraccion, Tipo, Activo) VALUES
  (54700, 54700, 9001, 'AN-BUJ-547', NULL, 'P', 1);
INSERT IGNORE INTO GT_PARTESUMT (IdParte, IdUMT) VALUES (54700, 70703);
INSERT IGNORE INTO ST_OrdenCompra (IdOrden, IdCompania, NumeroOrden, Tipo, IdProveedor, IdCliente, FechaOrden, Abierta, Activo, IdMoneda) VALUES
  (54700, 1, 'OC-54700', 'P', 9001, NULL, '2026-12-01', 1, 1, 1902);
INSERT IGNORE INTO ST_PartesXOrdenCompra (IdPartesXOrdenCompra, IdOrden, Item, IdParte, CantidadUMC, CantidadUMP, IdUMC, IdUMP,
  PrecioUnitario, NumeroParteXProveedor) VALUES
  (54700, 54700, 10, 54700, 60, 60, 70703, 70703, 12, 'AN-BUJ-547');
-- clsOrdenesCompra.Consultar / Aplicar (the partners' logistic invoices, WSTransfer LogisticInvoices: FacturaCompraBLL.LoadXML
-- looks for the service order a line bills by its number and makes it when missing, InsertedPurchaseOrderEvent): the
-- company's orders by number, supplier, kind, login, order and delivery dates (yyyyMMdd), currency, payment, location and
-- incoterm; an order made (or changed when its id is given) with its term and confirmation dates and its petitioner (IdPetitioner:
-- the login Facturas passes, kept as the order's Solicitante, which the orders' search narrows by) and its kind (IdTipoOrden:
-- A open, as OrdenesCompra makes it; C closed, the order Facturas and FacturaCompraBLL make for an invoice already billed:
-- Abierta, which the order's header, search and print read back as A/C), its id answered
DELIMITER //
CREATE OR REPLACE PROCEDURE ST_OrdenCompraConsultar(IN IdOrdenCompra INT, IN Login VARCHAR(50), IN IdProveedor INT, IN IdCompania INT,
  IN FechaCreacion VARCHAR(30), IN FechaEntrega VARCHAR(30), IN IdTipoOrden VARCHAR(10), IN NumeroOrdenCompra VARCHAR(50), IN IdMoneda INT,
  IN IdFormaPago INT, IN IdUbicacion INT, IN IdIncoterm INT, IN Activo INT, IN Compra INT, IN Culture VARCHAR(10), IN Servicio INT)
BEGIN
  SELECT o.IdOrden AS IdOrdenCompra, o.NumeroOrden AS NumeroOrdenCompra, o.IdProveedor, o.IdCompania, o.FechaOrden, o.Tipo, o.Activo
  FROM ST_OrdenCompra o
  WHERE o.IdCompania = IdCompania
    AND (IdOrdenCompra IS NULL OR IdOrdenCompra <= 0 OR o.IdOrden = IdOrdenCompra)
    AND (IdProveedor IS NULL OR IdProveedor <= 0 OR o.IdProveedor = IdProveedor)
    AND (NumeroOrdenCompra IS NULL OR NumeroOrdenCompra = '' OR o.NumeroOrden = NumeroOrdenCompra)
    AND (Activo IS NULL OR o.Activo = Activo)
    AND (Compra IS NULL OR (Compra = 1 AND o.Tipo IN ('P', 'S')) OR (Compra = 0 AND o.Tipo = 'V'))
    AND (Servicio IS NULL OR (Servicio = 1 AND o.Tipo = 'S') OR (Servicio = 0 AND o.Tipo <> 'S'))
    AND (NULLIF(Login, '') IS NULL OR o.Login = Login)
    AND (NULLIF(FechaCreacion, '') IS NULL OR DATE(o.FechaOrden) = STR_TO_DATE(FechaCreacion, '%Y%m%d'))
    AND (NULLIF(FechaEntrega, '') IS NULL OR DATE(o.FechaEntrega) = STR_TO_DATE(FechaEntrega, '%Y%m%d'))
    AND (IdMoneda IS NULL OR IdMoneda <= 0 OR o.IdMoneda = IdMoneda) AND (IdFormaPago IS NULL OR IdFormaPago <= 0 OR o.IdFormaPago = IdFormaPago)
    AND (IdUbicacion IS NULL OR IdUbicacion <= 0 OR o.IdUbicacion = IdUbicacion) AND (IdIncoterm IS NULL OR IdIncoterm <= 0 OR o.IdIncoterm = IdIncoterm)
  ORDER BY o.IdOrden;
END //
CREATE OR REPLACE PROCEDURE ST_OrdenCompraAplicar(IN IdOrdenCompra INT, IN Login VARCHAR(50), IN IdProveedor INT, IN IdCompania INT,
  IN FechaCreacion VARCHAR(30), IN FechaEntrega VARCHAR(30), IN IdTipoOrden VARCHAR(10), IN NumeroOrdenCompra VARCHAR(50), IN IdMoneda INT,
  IN IdFormaPago INT, IN IdUbicacion INT, IN IdIncoterm INT, IN Activo INT, IN Compra BIT, IN Observaciones VARCHAR(500),
  IN Culture VARCHAR(10), IN ModoCreacion VARCHAR(1), IN IdUbicacionCompania INT, IN FechaInicial VARCHAR(30), IN FechaFinal VARCHAR(30),
  IN FechaConfirmacion VARCHAR(30), IN IdUbicacionProveedor INT, IN SpotBuy BIT, IN IdCausaSpotBuy INT, IN IdPetitioner VARCHAR(50),
  IN Requisition VARCHAR(50), IN Service BIT, IN IdCostCenter INT, IN IdLedgerAccount INT, IN IdSubLedgerAccount INT, IN IdContrato INT)
BEGIN
  DECLARE vOrden INT DEFAULT NULLIF(IdOrdenCompra, -1);
  DECLARE vFecha DATETIME DEFAULT COALESCE(STR_TO_DATE(FechaCreacion, '%Y%m%d'), NOW());
  -- the delivery date given (OrdenesCompra's), else the order's date; a sales order's (Compra 0) entity is its customer
  DECLARE vEntrega DATETIME DEFAULT COALESCE(STR_TO_DATE(FechaEntrega, '%Y%m%d'), STR_TO_DATE(FechaCreacion, '%Y%m%d'), NOW());
  IF vOrden IS NULL OR vOrden <= 0 THEN
    INSERT INTO ST_OrdenCompra (IdCompania, NumeroOrden, Tipo, IdProveedor, IdCliente, IdIncoterm, FechaOrden, Abierta, Activo, IdUbicacionCompania,
      IdUbicacionProveedor, IdUbicacion, IdMoneda, IdFormaPago, FechaEntrega, Login, Observaciones, ModoCreacion, NoRequisicion, SpotBuy,
      IdCauseSpotBuy, FechaCreacion, Service, IdCostCenter, IdLedgerAccount, IdSubLedgerAccount, FechaInicial, FechaFinal, FechaConfirmacion,
      Solicitante)
    VALUES (IdCompania, NumeroOrdenCompra, CASE WHEN Compra = 0 THEN 'V' WHEN Service = 1 THEN 'S' ELSE 'P' END,
      CASE WHEN Compra = 0 THEN NULL ELSE NULLIF(IdProveedor, -1) END, CASE WHEN Compra = 0 THEN NULLIF(IdProveedor, -1) END,
      NULLIF(IdIncoterm, -1), vFecha, CASE WHEN IdTipoOrden = 'C' THEN 0 ELSE 1 END, COALESCE(Activo, 1), NULLIF(IdUbicacionCompania, -1), NULLIF(IdUbicacionProveedor, -1),
      NULLIF(IdUbicacion, -1), NULLIF(IdMoneda, -1), NULLIF(IdFormaPago, -1), vEntrega, Login, Observaciones, ModoCreacion, Requisition,
      COALESCE(SpotBuy, 0), IdCausaSpotBuy, NOW(), COALESCE(Service, 0), IdCostCenter, IdLedgerAccount, IdSubLedgerAccount,
      STR_TO_DATE(FechaInicial, '%Y%m%d'), STR_TO_DATE(FechaFinal, '%Y%m%d'), STR_TO_DATE(FechaConfirmacion, '%Y%m%d'),
      NULLIF(NULLIF(TRIM(IdPetitioner), ''), '-1'));
    SET vOrden = LAST_INSERT_ID();
  ELSE
    UPDATE ST_OrdenCompra o SET o.NumeroOrden = COALESCE(NumeroOrdenCompra, o.NumeroOrden), o.IdProveedor = CASE WHEN Compra = 0 THEN o.IdProveedor ELSE COALESCE(NULLIF(IdProveedor, -1), o.IdProveedor) END,
      o.IdCliente = CASE WHEN Compra = 0 THEN COALESCE(NULLIF(IdProveedor, -1), o.IdCliente) ELSE o.IdCliente END, o.FechaEntrega = COALESCE(STR_TO_DATE(FechaEntrega, '%Y%m%d'), o.FechaEntrega),
      o.IdMoneda = COALESCE(NULLIF(IdMoneda, -1), o.IdMoneda), o.IdFormaPago = COALESCE(NULLIF(IdFormaPago, -1), o.IdFormaPago),
      o.IdUbicacion = COALESCE(NULLIF(IdUbicacion, -1), o.IdUbicacion), o.IdIncoterm = COALESCE(NULLIF(IdIncoterm, -1), o.IdIncoterm),
      o.Activo = COALESCE(Activo, o.Activo), o.Observaciones = COALESCE(Observaciones, o.Observaciones), o.Login = COALESCE(Login, o.Login),
      o.FechaInicial = COALESCE(STR_TO_DATE(FechaInicial, '%Y%m%d'), o.FechaInicial), o.FechaFinal = COALESCE(STR_TO_DATE(FechaFinal, '%Y%m%d'), o.FechaFinal),
      o.FechaConfirmacion = COALESCE(STR_TO_DATE(FechaConfirmacion, '%Y%m%d'), o.FechaConfirmacion),
      o.Solicitante = COALESCE(NULLIF(NULLIF(TRIM(IdPetitioner), ''), '-1'), o.Solicitante),
      o.Abierta = CASE IdTipoOrden WHEN 'A' THEN 1 WHEN 'C' THEN 0 ELSE o.Abierta END
    WHERE o.IdOrden = vOrden;
  END IF;
  SELECT vOrden;
END //
DELIMITER ;

-- Pedimento rules still not raised (hy, ids 54500-54599): the close of a pedimento (Prepedimento.aspx?IdPrepedimento=N
-- &IdTipoOperacion=1, close) and the SAAI M3 file (TransferenciaSAAIM3) check it against its annexes, its importer's
-- customs profiles and its invoices; the events use the catalogue rows, templates and recipients above (53200-53244).
-- The annexes a part is classified under and the lists a pedimento key belongs to (GT_CATALOGOS domain 34, the annexes
-- ClavesPedimento lists; PedimentoBLL finds them by name): annex I and annex IV, and the list of the keys for temporary
-- imports of annex I goods (IT)
INSERT IGNORE INTO GT_CATALOGOS (IdCatalogo, IdDominio, Codigo, Nombre, Name, Descripcion, Description, Activo) VALUES
  (54500, 34, 'ANX-I', 'I', 'I', 'Anexo I: mercancías', 'Annex I: goods', 1),
  (54501, 34, 'ANX-IV', 'IV', 'IV', 'Anexo IV: activo fijo', 'Annex IV: fixed assets', 1),
  (54502, 34, 'ANX-IT', 'IT', 'IT', 'Claves de importación temporal de mercancías del anexo I', 'Temporary import keys of annex I goods', 1);
-- the key AF (fixed assets) in the annex I list (IT) and the key BO in the annex IV list (IV)
INSERT IGNORE INTO GT_ClavesPedimento (IdClave, Clave, IdPais, TipoOperacion, Descripcion, Description, FechaInicial, Activo) VALUES
  (54500, 'AF', 193, 1, 'Importación temporal de activo fijo', 'Temporary import of fixed assets', '2020-01-01', 1),
  (54501, 'BO', 193, 1, 'Importación temporal de mercancías del anexo IV', 'Temporary import of annex IV goods', '2020-01-01', 1);
-- the temporary import keys' term (18 months), which tells them from the definitive ones (the import balances report's Temporal)
UPDATE GT_ClavesPedimento SET CantidadTemporalidad = 18, PeriodoTemporalidad = 'M' WHERE IdClave IN (2, 54500, 54501) AND CantidadTemporalidad IS NULL;
-- and the regime their pedimentos hold, IMD (7), in the pedimento search's regime list (ConsultarPrepedimentos)
INSERT IGNORE INTO GT_CatalogosXClavePedimento (IdClave, IdCatalogo) VALUES (54500, 54502), (54501, 54501), (54500, 7), (54501, 7);
-- an importer of the demo company certified AAA (customs profile, domain 46)
INSERT IGNORE INTO GT_CATALOGOS (IdCatalogo, IdDominio, IdCatalogoP, Codigo, Nombre, Name, Descripcion, Description, Activo) VALUES
  (54503, 46, 193, 'AAA', 'AAA', 'AAA', 'Empresa certificada en IVA e IEPS, rubro AAA', 'VAT and IEPS certified company, AAA', 1);
INSERT IGNORE INTO GT_ENTIDADES (IdEntidad, IdEntidadP, NumeroEntidad, Tipo, RazonSocial, NombreCorto, RFC, IdPais, Activo) VALUES
  (54500, 1, 'IMP54500', 'L', 'Importadora Certificada del Norte, S.A. de C.V.', 'Imp. Certificada', 'ICN010101AB5', 193, 1);
INSERT IGNORE INTO GT_PerfilesAduanerosXEntidad (IdPerfilXEntidad, IdEntidad, IdPerfil, Autorizacion, FechaAutorizacion) VALUES
  (54500, 54500, 54503, 'IVA-AAA-54500', '2026-01-15');
-- a part of annex IV (MP-54500) and one of annex I (MP-54501), each billed by Aceros del Norte on its own invoice
INSERT IGNORE INTO Parte (IdParte, IdCompania, NumeroParteCompania, Tipo, DescParte, Fraccion, IdAnexo, Activo) VALUES
  (54500, 1, 'MP-54500', 'P', 'Lámina de acero rolada (activo fijo)', '72091601', 54501, 1),
  (54501, 1, 'MP-54501', 'P', 'Lámina de acero rolada', '72091601', 54500, 1);
INSERT IGNORE INTO Factura (IdFactura, NumeroFactura, IdCompania, IdMoneda, Estatus, FechaFactura, Tipo, Compra, IdProveedor, IdUbicacionProveedor, IdUbicacionCliente) VALUES
  (54500, 'F-54500', 1, 1902, 0, '2026-12-03', 'I', 1, 9001, 9001, 1),
  (54501, 'F-54501', 1, 1902, 0, '2026-12-03', 'I', 1, 9001, 9001, 1);
INSERT IGNORE INTO FacturaDetalle (IdDetalleFactura, IdFactura, Item, IdParte, CantidadUMC, IdUMC, IdFraccion, PrecioUnitario, Total) VALUES
  (54500, 54500, 1, 54500, 100, 10325, 10301, 2.4, 240),
  (54501, 54501, 1, 54501, 200, 10325, 10301, 2.4, 480);
-- Open import pedimentos to close: 6054500 (key AF) of the certified importer, its IVA paid in cash (form 0), with the
-- annex IV part without serial numbers (ImportExportFormRelatedInvoiceWithoutSerialNumber, ImportExportFormWrongCodeAnnexI,
-- ImportExportFormCompanyCertificatedProfilePaymentTypeDifferenteToCredito); 6054501 (key BO) with the annex I part
-- (ImportExportFormWrongCodeAnnexIV)
INSERT IGNORE INTO GT_Prepedimento (IdPrepedimento, IdCompany, TipoOperacion, IdClavePedimento, FechaPresentacion, FechaPago, NumeroPedimento,
  IdAduanaDespacho, ClaveAduana, IdPatente, Patente, FechaEntrada, Referencia, IdEntidadDespacho, IdRegimen, IdEntidadOperacion, Activo, Estatus) VALUES
  (54500, 1, 1, 54500, '2026-12-04', '2026-12-04', '6054500', 240, '240', 3901, '3901', '2026-12-05', 'REF-54500', 9103, 7, 54500, 1, 'P'),
  (54501, 1, 1, 54501, '2026-12-04', '2026-12-04', '6054501', 240, '240', 3901, '3901', '2026-12-05', 'REF-54501', 9103, 7, 1, 1, 'P');
INSERT IGNORE INTO FacturaXPedimento (IdFacturaXPrepedimento, IdFactura, IdPrepedimento) VALUES (54500, 54500, 54500), (54501, 54501, 54501);
-- paid at the exchange rate their partidas' values were taken at (19: ValorComercial over ValorDolares)
UPDATE GT_Prepedimento SET TipoCambio = 19 WHERE IdPrepedimento IN (54500, 54501) AND TipoCambio IS NULL;
INSERT IGNORE INTO GT_PartidasXPedimentoSAAIM3 (IdPartida, IdPrepedimento, NumeroPartida, IdFraccion, Fraccion, Descripcion, ValorAduana,
  CantidadUMC, IdUMC, CantidadUMT, ValorComercial, ValorUSD, IdPaisVendedorComprador, IdPaisOrigenDestino) VALUES
  (54500, 54500, 1, 10301, '72091601', 'Lámina de acero rolada', 4560, 100, 10325, 100, 4560, 240, 193, 193),
  (54501, 54501, 1, 10301, '72091601', 'Lámina de acero rolada', 9120, 200, 10325, 200, 9120, 480, 193, 193);
INSERT IGNORE INTO GT_DetallePrepedimento (IdDetallePrepedimento, IdPrepedimento, NumeroPartida, NumeroFactura, IdParte, Descripcion, Fraccion,
  Cantidad, CantidadUMT, PrecioUnitario, ValorDolares, ValorComercial, ValorAduana, IdDetalleFactura, IdPartida) VALUES
  (54500, 54500, 1, 'F-54500', 54500, 'Lámina de acero rolada', '72091601', 100, 100, 2.4, 240, 4560, 4560, 54500, 54500),
  (54501, 54501, 1, 'F-54501', 54501, 'Lámina de acero rolada', '72091601', 200, 200, 2.4, 480, 9120, 9120, 54501, 54501);
INSERT IGNORE INTO GT_ContribucionesXPedimentoSAAIM3 (IdContribucionesXPedimento, IdPrepedimento, IdPartida, IdCuota, IdFormaPago, Importe, TipoTasa, Tasa) VALUES
  (54500, 54500, NULL, 10302, 0, 730, '1', 16);
-- An open import pedimento 6054502 (key IN) whose partida 1 takes 250 kg of the 300 kg line of invoice F-54502 (the rest
-- goes on another pedimento); the line has a T-MEC origin certificate (CO-54500, above). Its SAAI M3 file transferred again
-- (TransferenciaSAAIM3) declares the partida IG with its IGI rate (556), above the fraction's tariff:
-- ImportExportFormIGIRateGreatherThanTradeAgreement and ImportExportFormDetailUMCQuantityDifferentToInvoiceDetail
INSERT IGNORE INTO Parte (IdParte, IdCompania, NumeroParteCompania, Tipo, DescParte, Fraccion, Activo) VALUES
  (54502, 1, 'MP-54502', 'P', 'Lámina de acero rolada en caliente', '72091601', 1);
UPDATE Parte SET IdUMP = 70701, IdUMC = 70701 WHERE IdParte IN (54500, 54501, 54502) AND IdUMP IS NULL;
INSERT IGNORE INTO Factura (IdFactura, NumeroFactura, IdCompania, IdMoneda, Estatus, FechaFactura, Tipo, Compra, IdProveedor, IdUbicacionProveedor, IdUbicacionCliente) VALUES
  (54502, 'F-54502', 1, 1902, 0, '2026-12-03', 'I', 1, 9001, 9001, 1);
INSERT IGNORE INTO FacturaDetalle (IdDetalleFactura, IdFactura, Item, IdParte, CantidadUMC, IdUMC, IdFraccion, PrecioUnitario, Total) VALUES
  (54502, 54502, 1, 54502, 300, 10325, 10301, 2.4, 720);
INSERT IGNORE INTO GT_Prepedimento (IdPrepedimento, IdCompany, TipoOperacion, IdClavePedimento, FechaPresentacion, FechaPago, NumeroPedimento,
  IdAduanaDespacho, ClaveAduana, IdPatente, Patente, FechaEntrada, Referencia, IdEntidadDespacho, IdRegimen, IdEntidadOperacion, Activo, Estatus) VALUES
  (54502, 1, 1, 2, '2026-12-04', '2026-12-04', '6054502', 240, '240', 3901, '3901', '2026-12-05', 'REF-54502', 9103, 7, 1, 1, 'P');
INSERT IGNORE INTO FacturaXPedimento (IdFacturaXPrepedimento, IdFactura, IdPrepedimento) VALUES (54502, 54502, 54502);
INSERT IGNORE INTO GT_PartidasXPedimentoSAAIM3 (IdPartida, IdPrepedimento, NumeroPartida, IdFraccion, Fraccion, Descripcion, ValorAduana,
  CantidadUMC, IdUMC, CantidadUMT, ValorComercial, ValorUSD, IdPaisVendedorComprador, IdPaisOrigenDestino) VALUES
  (54502, 54502, 1, 10301, '72091601', 'Lámina de acero rolada en caliente', 11400, 250, 10325, 250, 11400, 600, 193, 193);
INSERT IGNORE INTO GT_DetallePrepedimento (IdDetallePrepedimento, IdPrepedimento, NumeroPartida, NumeroFactura, IdParte, Descripcion, Fraccion,
  Cantidad, CantidadUMT, PrecioUnitario, ValorDolares, ValorComercial, ValorAduana, IdDetalleFactura, IdPartida) VALUES
  (54502, 54502, 1, 'F-54502', 54502, 'Lámina de acero rolada en caliente', '72091601', 250, 250, 2.4, 600, 11400, 11400, 54502, 54502);
-- An export invoice EXP-54503 of ten gabinetes GM-1 (model 903) to Cliente Norte whose goods stay in Mexico (final
-- destination N): its discharge on Pag_DischargeOnline (scenario "Temporales IMMEX") takes the materials of the seeded
-- temporary import pedimentos to a national destination (ImportExportFormUrgentRegimeChangeDueDischarge)
INSERT IGNORE INTO Factura (IdFactura, NumeroFactura, IdCompania, IdMoneda, Estatus, IdCliente, FechaFactura, Tipo, Compra, FinalDestinationType,
  IdUbicacionProveedor, IdUbicacionCliente, IdUbicacionCompania) VALUES
  (54503, 'EXP-54503', 1, 1902, 1, 901, '2026-03-30', 'V', 0, 'N', 1, 1201, 1);
INSERT IGNORE INTO FacturaDetalle (IdDetalleFactura, IdFactura, Item, IdParte, CantidadUMC, IdUMC) VALUES (54503, 54503, 1, 903, 10, 102);
-- The demo company's documentation rule for its pedimentos (ST_RuleValidation ImportExportFormDocumentation, checked by
-- the Prepedimento page's close: ImportExportFormIncompleteAttachedDocumentation): a tree of rule items (RuleItem.Validate:
-- AND/OR/CASE/WHEN/THEN/ELSE of their items; EQUALS/CONTAINS of the pedimento's key, operation, transport, identifiers
-- and attachment types). A pedimento of key AF must have its SAAI M3 file (attachment type 72); any other is complete.
CREATE TABLE IF NOT EXISTS ST_RuleItem (
  IdRuleItem INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdParentItem INT NULL,
  ConstraintCode VARCHAR(20) NOT NULL,
  IdAttachmentType INT NULL,
  IdImportExportFormCode INT NULL,
  IdOperationType INT NULL,
  IdTransportType INT NULL,
  IdHeadIdentifier INT NULL,
  IdItemIdentifier INT NULL
);
INSERT IGNORE INTO ST_RuleItem (IdRuleItem, IdParentItem, ConstraintCode, IdAttachmentType, IdImportExportFormCode) VALUES
  (54500, NULL, 'CASE', NULL, NULL),
  (54501, 54500, 'WHEN', NULL, NULL), (54502, 54501, 'EQUALS', NULL, 54500),
  (54503, 54500, 'THEN', NULL, NULL), (54504, 54503, 'CONTAINS', 72, NULL),
  (54505, 54500, 'ELSE', NULL, NULL), (54506, 54505, 'TRUE', NULL, NULL);
INSERT IGNORE INTO ST_RuleValidation (IdRuleValidation, IdCompany, ValidationTypeCode, IdRuleItem, Active) VALUES
  (54500, 1, 'ImportExportFormDocumentation', 54500, 1);

-- Area jd: the transport document a cargo release's close makes (ids 54900-54999). Its events (TransportDocumentNationalCreated,
-- ...InternationalCreated) are area hn's (53716, 53713 above).
-- DocumentoTransporteBLL.CreateTransportDocumentFromCargoRelease (Pag_AddCargoRelease's close, when the company's settings
-- create a transport document on a cross dock): one document of the release's carrier (its tracking number, else its
-- number), of the release's transport type (else the company's), shipped from the release's location to its destination,
-- and one packing list of the company's default equipment and cargo type, with the release's shipped lines: each of the
-- invoice line its goods came in on (a new packing list) or of the invoice line the close has just made for it. Returns
-- the document made, -1 when there is no release.
DELIMITER //
CREATE OR REPLACE PROCEDURE ST_CreateTransportDocumentFromCargoRelease(IN pIdCargoRelease INT, IN pTransportType VARCHAR(50),
  IN pCreatedBy VARCHAR(50), IN pEquipment VARCHAR(200), IN pCargoType VARCHAR(200), IN pNewPackingList TINYINT, IN pTipoOperacion INT)
BEGIN
  DECLARE vId INT DEFAULT -1;
  DECLARE vIdPackingList INT;
  DECLARE vDestination INT;
  SELECT MIN(IdDestinationLocation) INTO vDestination FROM RelCargoReleaseDestination WHERE IdCargoRelease = pIdCargoRelease;
  INSERT INTO ST_DocumentoTransporte (IdCompania, Guia1, TipoTransporte, IdTipoTransporte, TipoOperacion, IdTransportista, FechaSalida,
         CreatedBy, DateCreated, IdUbicacionFinal, IdEntidadFinal, NameShip, Activo)
  SELECT c.IdCompany, COALESCE(NULLIF(c.TrackingNumber, ''), c.Number), t.Nombre, t.IdCatalogo, pTipoOperacion,
         NULLIF(c.IdTransportSupplier, -1), NOW(), COALESCE(pCreatedBy, c.Login), NOW(), vDestination,
         (SELECT u.IdEntidad FROM GT_UBICACIONES u WHERE u.IdUbicacion = vDestination), COALESCE(NULLIF(c.IdentificadorTransporte, ''), c.Number), 1
  FROM CargoRelease c
  LEFT JOIN GT_CATALOGOS t ON t.IdCatalogo = COALESCE((SELECT k.IdCatalogo FROM GT_CATALOGOS k WHERE k.IdDominio = 3 AND k.IdCatalogo = c.IdTransportType),
    (SELECT MIN(k.IdCatalogo) FROM GT_CATALOGOS k WHERE k.IdDominio = 3 AND pTransportType IN (k.Nombre, k.Name, k.Codigo)))
  WHERE c.IdCargoRelease = pIdCargoRelease;
  IF ROW_COUNT() > 0 THEN
    SET vId = LAST_INSERT_ID();
    INSERT INTO ST_UbicacionesXDocumentoTransporte (IdDocumentoTransporte, Tipo, IdEntidad, IdUbicacion)
      SELECT vId, 'E', COALESCE(u.IdEntidad, c.IdCompany), c.IdLocation
      FROM CargoRelease c LEFT JOIN GT_UBICACIONES u ON u.IdUbicacion = c.IdLocation
      WHERE c.IdCargoRelease = pIdCargoRelease AND c.IdLocation IS NOT NULL
      UNION ALL
      SELECT vId, 'R', u.IdEntidad, u.IdUbicacion FROM GT_UBICACIONES u WHERE u.IdUbicacion = vDestination;
    INSERT INTO ST_PackingList (IdCompany, IdTransportDocument, PackingListNumber, IdEquipmentType, EquipmentNumber, Bultos, IdTipoCarga,
           TotalWeight, TotalVolume, ReShipped, ReceptionYMS, Active)
    SELECT c.IdCompany, vId, c.Number,
           (SELECT MIN(k.IdCatalogo) FROM GT_CATALOGOS k WHERE k.IdDominio = 13 AND pEquipment IN (k.Nombre, k.Name, k.Codigo)),
           COALESCE(NULLIF(c.IdentificadorTransporte, ''), c.Number), COALESCE(c.Bundles, 0),
           (SELECT MIN(k.IdCatalogo) FROM GT_CATALOGOS k WHERE k.IdDominio = 32 AND pCargoType IN (k.Nombre, k.Name, k.Codigo)),
           COALESCE(c.Weight, 0), 0, 0, 0, 1
    FROM CargoRelease c WHERE c.IdCargoRelease = pIdCargoRelease;
    SET vIdPackingList = LAST_INSERT_ID();
    INSERT INTO ST_PackingListDetail (IdPackingList, IdDetalleFactura, IdPart, Quantity, QtyWhitoutPackage, PackagesQuantity, GrossWeight,
           IdPackageType, CountryOfOrigin)
    SELECT vIdPackingList, CASE WHEN pNewPackingList = 0 AND d.IdInvoiceDetail > 0 THEN d.IdInvoiceDetail ELSE p.IdDetalleFactura END,
           d.IdPart, d.ShippedQuantity, d.ShippedQuantity, p.PackagesQuantity, p.GrossWeight, p.IdPackageType, p.CountryOfOrigin
    FROM CargoReleaseDetail d LEFT JOIN ST_PackingListDetail p ON p.IdPackingListDetail = d.IdPackingListDetail
    WHERE d.IdCargoRelease = pIdCargoRelease AND d.ShippedQuantity > 0
    ORDER BY d.IdCargoReleaseDetail;
  END IF;
  SELECT vId;
END //
DELIMITER ;
-- two open cargo releases of the packing list PL-54400's sheets (its line 54400, of invoice FAC-54400) with the carrier
-- TRANS001 (9003), shipped in full and not yet invoiced, to close in Pag_AddCargoRelease when the company creates a
-- transport document on a cross dock (Pag_CompanySettings: Settings.CreateTransportDocumentOnCrossDock, and its transport
-- type Settings.TransportType, e.g. Terrestre: type 3, as the releases name none):
-- ?IdCargoRelease=54900 CR-54900 from the supplier's location 9001 to the plant 9003, both in Mexico (its document
-- BL-54900: TransportDocumentNationalCreated); ?IdCargoRelease=54901 CR-54901 to the Laredo warehouse 54300 of the US
-- customer CL12301 (BL-54901: TransportDocumentInternationalCreated)
INSERT IGNORE INTO CargoRelease (IdCargoRelease, IdCompany, Number, Date, IdLocation, Login, IdTransportSupplier, TrackingNumber,
  IdTransportType, IdentificadorTransporte, Weight, Bundles, TipoOperacion, DocumentStatus) VALUES
  (54900, 1, 'CR-54900', '2026-12-11', 9001, 'admin', 9003, 'BL-54900', -1, 'CAJA-54900', 500, 2, '1', 'O'),
  (54901, 1, 'CR-54901', '2026-12-11', 9001, 'admin', 9003, 'BL-54901', -1, 'CAJA-54901', 250, 1, '1', 'O');
INSERT IGNORE INTO RelCargoReleaseDestination (IdCargoRelease, IdDestinationLocation) VALUES (54900, 9003), (54901, 54300);
INSERT IGNORE INTO CargoReleaseDetail (IdCargoReleaseDetail, IdCargoRelease, Item, IdPart, IdSupplier, IdDestinationLocation,
  IdPackingListDetail, IdPackingList, Description, RequiredQuantity, ShippedQuantity, Status) VALUES
  (54900, 54900, 1, 52772, 9001, 9003, 54400, 54400, 'Lamina rolada', 6, 6, 'P'),
  (54901, 54901, 1, 52772, 9001, 54300, 54400, 54400, 'Lamina rolada', 4, 4, 'P');

-- jc (ids 54800-54899): the punctuation an exception gave (ExceptionsTrackDAL.UpdateExceptionPunctuation, Pag_CarrierRelease's
-- carrier change of a release event when its cause factor names an actor)
ALTER TABLE ST_ExceptionTrack ADD COLUMN IF NOT EXISTS IdPunctuation INT NULL;
-- an open exception (not critical) raised on line 16013 of the closed order OC-2701's purchase invoice 16012 (as
-- Pag_CarrierRelease's carrier change of a closed order raises it: 'DetalleFactura' of the invoice line); the page's
-- closed-order list marks that invoice's exception button, not 16011's
INSERT IGNORE INTO ST_ExceptionTrack (IdException, Compania, DocumentType, IdDocument, IdCausa, Critico, Status, Fecha, Observaciones, Login, CreatedBy) VALUES
  (54800, 1, 'DetalleFactura', 16013, 2, 0, 'A', '2026-12-11 10:00:00', 'Documentos incompletos de la partida', 'admin', 'admin');
-- a sales cargo release CR-54800 (TipoOperacion 2) of the demo company from its plant MTY01 to customer CL901's plant CLN01:
-- 10 sheets of steel that came in on PL-54400 (FAC-54400's line, at 40 on OC-54400), shipped and not yet invoiced, and the
-- company's number pattern of its sales invoices of sheet steel (material type 6): Pag_AddCargoRelease?IdCargoRelease=54800
-- closes it and makes the sales invoice FVCR-1 of CL901
INSERT IGNORE INTO CargoRelease (IdCargoRelease, IdCompany, Number, Date, IdLocation, Login, TipoOperacion, DocumentStatus) VALUES
  (54800, 1, 'CR-54800', '2026-12-11', 1, 'admin', '2', 'O');
INSERT IGNORE INTO CargoReleaseDetail (IdCargoReleaseDetail, IdCargoRelease, Item, IdPart, IdCustomer, IdDestinationLocation,
  IdPackingListDetail, IdPackingList, Description, RequiredQuantity, ShippedQuantity, Status)
  VALUES (54800, 54800, 1, 52772, 901, 1201, 54400, 54400, 'Lamina rolada', 10, 10, 'P');
INSERT IGNORE INTO RelCargoReleaseDestination (IdCargoRelease, IdDestinationLocation) VALUES (54800, 1201);
INSERT IGNORE INTO ST_InvoiceNumberPattern (IdInvoiceNumberPattern, IdCompany, OperationType, IdMaterialType, Prefix, NextNumber, Active)
  VALUES (54800, 1, '2', 6, 'FVCR-', 1, 1);

-- Sales and parts events (hz, ids 54600-54699): the events of hl's rows above raised by the sales order lines, the sales
-- and purchase invoices' hazardous lines, the max/min levels, the order services' new units, the final destination grid
-- of Pag_Shipment, the milestone confirmations and the shipping notices' consumptions.
-- FAC-54600, an open purchase invoice of supplier 9001 (as FAC-53400) with a line of the hazardous part HZ-54100, which
-- Pag_AddPurchaseInvoice?IdInvoice=54600 closes (PartModelHazmatPurchaseClosed)
INSERT IGNORE INTO Factura (IdFactura, NumeroFactura, IdCompania, IdMoneda, Estatus, FechaFactura, Tipo, Compra, Activo,
  IdProveedor, IdUbicacionProveedor, IdCliente, IdUbicacionCliente, IdUbicacion, IdEntidadDestino, IdIncoterm, EmisorIdPais,
  ReceptorIdPais, IndicadorEstado, ModoCreacion, Login, ValorMateriales, Subtotal, Total) VALUES
  (54600, 'FAC-54600', 1, 1902, 0, '2026-12-08', 'F', 1, 1, 9001, 9001, 1, 1, 1, 1, 27542, 193, 193, 'O', 'F', 'admin', 500, 500, 500);
INSERT IGNORE INTO FacturaDetalle (IdDetalleFactura, IdFactura, Item, IdParte, CantidadUMC, PrecioUnitario, Importe, Total, Descripcion) VALUES
  (54600, 54600, 10, 54100, 20, 25, 500, 500, 'Solvente inflamable');
-- FV-54601, an open sales invoice of customer 901 without lines (as FV-1201), to which Pag_AddSaleInvoice's item grid adds
-- the line of sales order SO-54600 for the hazardous part HZ-54100 (10 at 100) at another price
-- (PartModelHazmatSaleInvoice, SalesInvoicePartUnitaryPriceDifferentToOrder); its seller, whom notice 0000054600's sales invoice takes
-- (Pag_AddSaleInvoice's popup of Create invoice from SNO: ShippingNoticeBLL.GetSeller)
INSERT IGNORE INTO ST_OrdenCompra (IdOrden, IdCompania, NumeroOrden, Tipo, IdCliente, FechaOrden, Abierta, Activo, IdMoneda, Login) VALUES
  (54600, 1, 'SO-54600', 'V', 901, '2026-12-08', 1, 1, 1902, 'admin');
INSERT IGNORE INTO ST_PartesXOrdenCompra (IdPartesXOrdenCompra, IdOrden, Item, IdParte, CantidadUMC, CantidadUMP, IdUMC, IdUMP, PrecioUnitario) VALUES
  (54600, 54600, 10, 54100, 10, 10, 102, 102, 100);
INSERT IGNORE INTO Factura (IdFactura, NumeroFactura, IdCompania, IdMoneda, Estatus, IdCliente, FechaFactura, Tipo, Activo, Compra,
  IdProveedor, IdUbicacionProveedor, IdUbicacionCliente, IdUbicacion, IdEntidadDestino, IdUbicacionCompania, IdIncoterm,
  FactorMoneda, TipoCambio, IndicadorEstado, ModoCreacion, Login, Subtotal, Impuestos, Total, ValorDolar, IdFormaPago) VALUES
  (54601, 'FV-54601', 1, 1902, 0, 901, '2026-12-08', 'V', 1, 0, 901, 1201, 1201, 1201, 901, 1, 27542, 1, 17.5, 'O', 'F', 'admin', 0, 0, 0, 0, 27541);
-- FAC-54602, an open purchase invoice of supplier 9001 without lines, to which Pag_AddPurchaseInvoice's item grid adds
-- the line of purchase order OC-54600 for the hazardous part HZ-54100 (PartModelHazmatPurchaseInvoice)
INSERT IGNORE INTO ST_OrdenCompra (IdOrden, IdCompania, NumeroOrden, Tipo, IdProveedor, FechaOrden, Abierta, Activo, IdMoneda) VALUES
  (54601, 1, 'OC-54600', 'P', 9001, '2026-12-08', 1, 1, 1902);
INSERT IGNORE INTO ST_PartesXOrdenCompra (IdPartesXOrdenCompra, IdOrden, Item, IdParte, CantidadUMC, CantidadUMP, IdUMC, IdUMP, PrecioUnitario) VALUES
  (54601, 54601, 10, 54100, 20, 20, 102, 102, 25);
INSERT IGNORE INTO Factura (IdFactura, NumeroFactura, IdCompania, IdMoneda, Estatus, FechaFactura, Tipo, Compra, Activo,
  IdProveedor, IdUbicacionProveedor, IdCliente, IdUbicacionCliente, IdUbicacion, IdEntidadDestino, IdIncoterm, EmisorIdPais,
  ReceptorIdPais, IndicadorEstado, ModoCreacion, Login) VALUES
  (54602, 'FAC-54602', 1, 1902, 0, '2026-12-08', 'F', 1, 1, 9001, 9001, 1, 1, 1, 1, 27542, 193, 193, 'O', 'F', 'admin');
-- the document type the Confirmation event names a purchase order's milestone confirmation by (its #DocumentName#: the
-- document reference's DocumentGeneralType, PurchaseOrder), sent by Pag_MilestoneManagement's approvals
INSERT IGNORE INTO ST_DocumentType (IdDocumentType, Code, Nombre, Name) VALUES (54600, 'PurchaseOrder', 'Orden de compra', 'Purchase order');
-- shipping notice 0000054600 of customer 901 shipping 5 of SO-54600's line (HZ-54100), with no actual BOM: its close on
-- Pag_AddShippingNotice?IdShippingNotice=54600, while the company creates consumptions on a notice's close (Pag_CompanySettings,
-- shipping notice settings), is refused and sends ShippingNoticeActualBOMNotUpdated
INSERT IGNORE INTO ST_ShippingNotice (IdShippingNotice, IdCompany, Folio, ShippingDate, IdCustomer, IdDestinationLocation, EntryNumber,
  DriverName, Comment, Closed, CreatedDate) VALUES
  (54600, 1, '0000054600', '2026-12-09', 901, 1201, 'EN-54600', 'Luis Garza', 'Solvente a CLN01', 0, '2026-12-09');
INSERT IGNORE INTO ST_ShippingNoticeDetail (IdShippingNoticeDetail, IdShippingNotice, IdSalesOrder, IdSalesOrderDetail, IdParte, LineNumber,
  QuantityRequest, QuantityShipped, SKID, IdUnitOfMeasure, LastModification) VALUES (54600, 54600, 54600, 54600, 54100, 1, 5, 5, 0, 102, '2026-12-09');
-- The max/min levels on a cargo release's close (CargoReleaseBLL.CloseCargoRelease): a release line's warehouse status (the
-- inventory it leaves); CR-54600, an open cargo release of the plant 9003 (to the customer's CLN01) whose close on
-- Pag_AddCargoRelease?IdCargoRelease=54600 finds the plant under the minimum of part 9001 of supplier 9001 (120 in stock, the
-- seeded configuration's minimum 200: MaxMinEventPartMinimumLevel) and over the maximum of HZ-54100 (configured here at the
-- plant, fed from 9091: maximum 10, 50 in stock: MaxMinEventPartMaximumLevel)
ALTER TABLE CargoReleaseDetail ADD COLUMN IF NOT EXISTS IdStatusWMS INT NULL;
INSERT IGNORE INTO ST_MaxMinConfig (IdMaxMinConfig, IdCompany, IdSupplierCustomer, IdPartModel, StartDate, IsPartSupplier) VALUES
  (54600, 1, 9001, 54100, '2026-01-01', 1);
INSERT IGNORE INTO ST_RelMaxMinConfigLocation (IdRelMaxMinConfigLocation, IdMaxMinConfig, IdLocation, Quantity, TotalLeadTime, MaximumQty,
  MinimumQty, SafetyQty, IdPreviousLocation, Position) VALUES
  (54600, 54600, 9091, 10, 24, 0, 0, 0, NULL, 'O'), (54601, 54600, 9003, 10, 24, 10, 2, 1, 9091, 'D');
INSERT IGNORE INTO ST_Inventory (IdInventory, IdCompany, IdLocation, IdPart, IdSupplier, Stock, IdRelMaxMinConfigLocation, Date) VALUES
  (54600, 1, 9003, 54100, 9001, 50, 54601, '2026-12-01');
INSERT IGNORE INTO CargoRelease (IdCargoRelease, IdCompany, Number, Date, IdLocation, Login, TipoOperacion, DocumentStatus) VALUES
  (54600, 1, 'CR-54600', '2026-12-09', 9003, 'admin', '1', 'O');
INSERT IGNORE INTO RelCargoReleaseDestination (IdCargoRelease, IdDestinationLocation) VALUES (54600, 1201);
INSERT IGNORE INTO CargoReleaseDetail (IdCargoReleaseDetail, IdCargoRelease, Item, IdPart, IdSupplier, IdDestinationLocation,
  Description, RequiredQuantity, ShippedQuantity, Status, IdStatusWMS) VALUES
  (54600, 54600, 1, 9001, 9001, 1201, 'Parte 9001', 30, 30, 'P', 1),
  (54601, 54600, 2, 54100, 9001, 1201, 'Solvente inflamable', 5, 5, 'P', 1);

-- Area jf: the service quote rules of a transport document's close (ids 55000-55099). Their events, templates and
-- recipients are area hn's (53709 TransportDocumentCostsDifferentsToServiceQuote, 53719 TransportDocumentWithPremiumFreight);
-- here what the close's rules read (TransportDocumentOnCloseBusinessEvents): the document's extra charges
-- (ST_CargoExtraDocumento), each of a line of service order OS-55000 of the carrier TRANS001 (9003), on which a line of the
-- carrier's quote was ordered, and billed by a line of the carrier's service invoice, whose services' value is set
-- against the quote's cost. Two open national documents of TRANS001 (UBPROV001 to the demo company's plant) shipping a
-- line of invoice AN-1911, as hw's BL-54300: BL-55000, whose handling charge (quoted at 1000 on COT-55000) SRV-55000 bills
-- at 1200 (its close sends TransportDocumentCostsDifferentsToServiceQuote), and BL-55001, whose freight charge was ordered
-- on a premium freight line of COT-55001 (800) that SRV-55001 bills at 800 (TransportDocumentWithPremiumFreight)
INSERT IGNORE INTO ST_DocumentoTransporte (IdDocumentoTransporte, IdCompania, Guia1, TipoTransporte, IdTipoTransporte, TipoOperacion,
  IdTransportista, FechaSalida, FechaETA, TotalCollect, TotalPrepaid, CreatedBy, DateCreated, Activo) VALUES
  (55000, 1, 'BL-55000', 'Terrestre', 3, 1, 9003, '2026-12-10 08:00:00', '2026-12-11 08:00:00', 0, 0, 'admin', '2026-12-09 10:00:00', 1),
  (55001, 1, 'BL-55001', 'Terrestre', 3, 1, 9003, '2026-12-10 08:00:00', '2026-12-11 08:00:00', 0, 0, 'admin', '2026-12-09 10:00:00', 1);
INSERT IGNORE INTO ST_UbicacionesXDocumentoTransporte (IdDocumentoTransporte, Tipo, IdEntidad, IdUbicacion) VALUES
  (55000, 'E', 9001, 9001), (55000, 'R', 1, 9003), (55001, 'E', 9001, 9001), (55001, 'R', 1, 9003);
INSERT IGNORE INTO ST_PackingList (IdPackingList, IdCompany, IdTransportDocument, PackingListNumber, Active) VALUES
  (55000, 1, 55000, 'PL-55000', 1), (55001, 1, 55001, 'PL-55001', 1);
INSERT IGNORE INTO ST_PackingListDetail (IdPackingListDetail, IdPackingList, IdDetalleFactura, IdPart, Quantity, QtyWhitoutPackage) VALUES
  (55000, 55000, 1911, 901, 5, 5), (55001, 55001, 1911, 901, 5, 5);
INSERT IGNORE INTO ST_OrdenCompra (IdOrden, IdCompania, NumeroOrden, Tipo, IdProveedor, IdCliente, FechaOrden, Abierta, Activo, IdMoneda) VALUES
  (55000, 1, 'OS-55000', 'S', 9003, 1, '2026-12-01', 1, 1, 1902);
INSERT IGNORE INTO ST_PartesXOrdenCompra (IdPartesXOrdenCompra, IdOrden, Item, IdParte, CantidadUMC, PrecioUnitario) VALUES
  (55000, 55000, 10, 1101, 1, 1000), (55001, 55000, 20, 1101, 1, 800);
INSERT IGNORE INTO ST_ServiceQuote (IdQuote, IdCompany, QuoteNumber, IdSupplier, IdCurrency, Date, DateStart, DateEnd, DateAuthorized, IdOrder) VALUES
  (55000, 1, 'COT-55000', 9003, 1902, '2026-12-01', '2026-12-01', '2027-12-01', '2026-12-02', 55000),
  (55001, 1, 'COT-55001', 9003, 1902, '2026-12-01', '2026-12-01', '2027-12-01', '2026-12-02', 55000);
INSERT IGNORE INTO ST_ServiceQuoteDetail (IdQuoteDetail, IdQuote, Item, IdService, IdOrigin, IdDestination, IdTransport, Quantity, Cost,
  Premium, IdOrderDetail, AnnexType, TypeCost, IdCurrency) VALUES
  (55000, 55000, 1, 1101, 1503, 1502, 3, 1, 1000, 0, 55000, '10301', 1, 1902),
  (55001, 55001, 1, 1101, 1503, 1502, 3, 1, 800, 1, 55001, '10301', 1, 1902);
INSERT IGNORE INTO Factura (IdFactura, NumeroFactura, IdCompania, Compra, IdMoneda, Estatus, Tipo, Serie, FechaFactura, IdProveedor, IdCliente,
  IdUbicacionProveedor, IdUbicacion, IndicadorEstado, Activo, ExtraCharges, ValorServicios, Subtotal, Impuestos, Total, TipoCambio, FactorMoneda,
  Login, IdUbicacionCliente) VALUES
  (55000, 'SRV-55000', 1, 1, 1902, 0, 'S', 'A', '2026-12-11', 9003, 1, 1101, 1, 'O', 1, 0, 1200.00, 1200.00, 0, 1200.00, 1, 1, 'admin', 1),
  (55001, 'SRV-55001', 1, 1, 1902, 0, 'S', 'A', '2026-12-11', 9003, 1, 1101, 1, 'O', 1, 0, 800.00, 800.00, 0, 800.00, 1, 1, 'admin', 1);
INSERT IGNORE INTO InvoiceServiceDetail (IdInvoiceServiceDetail, IdInvoice, Item, IdService, IdAnnex, IdCurrency, Quantity, UnitaryPrice,
  Amount, Tax, Total, TotalServiceCurrency, ExchangeRate, CurrencyConversion, Comments) VALUES
  (55000, 55000, 10, 1101, 10301, 1902, 1, 1200.00, 1200.00, 0, 1200.00, 1200.00, 1, 1, 'Maniobras BL-55000'),
  (55001, 55001, 10, 1101, 10301, 1902, 1, 800.00, 800.00, 0, 800.00, 800.00, 1, 1, 'Flete premium BL-55001');
INSERT IGNORE INTO ST_CargoExtraDocumento (IdCargoExtraDocumento, IdDocumentoTransporte, IdPackingList, IdServicio, IdAnexo, IdMoneda, Monto,
  MontoOriginal, Total, Quantity, OriginalQuantity, IdTypeCost, IdOrderDetail, IdInvoiceDetailService) VALUES
  (55000, 55000, 55000, 1101, 10301, 1902, 1200, 1000, 1200, 1, 1, 1, 55000, 55000),
  (55001, 55001, 55001, 1101, 10301, 1902, 800, 800, 800, 1, 1, 1, 55001, 55001);

-- Shipment TR-61301's legs on Pag_Shipment (jh, ids 55100-55199): its shipping point and port of origin (Laredo, 1503)
-- and port of destination (Nuevo Laredo, 1501) show as "city, state, country, LOCODE" (SelectOrigenDestino, the city's
-- state and country by SelectCatalogoByCatalogoXCatalogo): the two ports' cities (domain 10) under their states (domain 23)
-- under the seeded countries Mexico (193) and the United States (2)
INSERT IGNORE INTO GT_CATALOGOS (IdCatalogo, IdDominio, IdCatalogoP, Codigo, Nombre, Name, StringVar1, Activo) VALUES
  (55100, 23, 193, 'TAM', 'Tamaulipas', 'Tamaulipas', 'TAM', 1),
  (55101, 23, 2, 'TX', 'Texas', 'Texas', 'TX', 1),
  (55102, 10, 55100, 'NLD', 'Nuevo Laredo', 'Nuevo Laredo', 'NLD', 1),
  (55103, 10, 55101, 'LRD', 'Laredo', 'Laredo', 'LRD', 1);
UPDATE ST_Port SET IdCity = 55102 WHERE IdPort = 1501 AND IdCity IS NULL;
UPDATE ST_Port SET IdCity = 55103 WHERE IdPort = 1503 AND IdCity IS NULL;
-- The seeded states' codes as a CFDI carries them in its address (estado: SAT's c_Estado, the ISO 3166-2 code), by which
-- InvoiceFromKentico finds a customer's state and TransactionStatus2 answers a location's state (StringVar2)
UPDATE GT_CATALOGOS SET StringVar2 = CASE IdCatalogo WHEN 1921 THEN 'NLE' WHEN 1923 THEN 'COA' WHEN 55100 THEN 'TAM'
  WHEN 55101 THEN 'TX' WHEN 71561 THEN 'COL' END WHERE IdDominio = 23 AND IdCatalogo IN (1921, 1923, 55100, 55101, 71561) AND StringVar2 IS NULL;
-- The seeded locations that hold their state and city as text only take them from the catalogue, as their text gives them
-- (Invoice_Broker.GetInvoces and TransactionStatus2 write a location's address from IdPais, IdEstado and IdCiudad); Querétaro,
-- state and city, under Mexico
INSERT IGNORE INTO GT_CATALOGOS (IdCatalogo, IdDominio, IdCatalogoP, Codigo, Nombre, Name, StringVar1, StringVar2, Activo) VALUES
  (1924, 23, 193, 'QRO', 'Querétaro', 'Queretaro', 'QRO', 'QUE', 1), (1934, 10, 1924, 'QRO', 'Querétaro', 'Queretaro', 'QRO', NULL, 1);
UPDATE GT_UBICACIONES u JOIN GT_CATALOGOS s ON s.IdDominio = 23 AND s.Nombre = u.Estado
  JOIN GT_CATALOGOS c ON c.IdDominio = 10 AND c.IdCatalogoP = s.IdCatalogo AND c.Nombre = u.Ciudad
  SET u.IdPais = COALESCE(u.IdPais, s.IdCatalogoP), u.IdEstado = s.IdCatalogo, u.IdCiudad = c.IdCatalogo
  WHERE u.IdEstado IS NULL AND u.IdCiudad IS NULL;
-- TR-61301's package line came in trailer TRL-61301 with the merchandise of its invoice (FAC-9001, as TR-54000's lines), so
-- the merchandise control lists it under that invoice with its total of packages received, in the general warehouse
INSERT IGNORE INTO ST_InvoiceMerchandiseTrafico (IdInvoiceMerchandiseTrafico, IdShipmentTrafico, IdInvoiceXShipmentTrafico,
  IdShipmentEquipment) VALUES (55100, 61301, 61301, 61301);
UPDATE ST_PortEntryDetail SET IdInvoiceMerchandiseTrafico = 55100, IdShipmentEquipment = 61301, IdStoreLocation = COALESCE(IdStoreLocation, 1)
  WHERE IdPortEntryDetail = 61301 AND IdInvoiceMerchandiseTrafico IS NULL;
-- and the trailer kept from the port of destination on (the equipment leg, grdEquipment), without transhipment
INSERT IGNORE INTO ST_ShipmentTraficoEquipment (IdShipmentTraficoEquipment, IdShipmentTrafico, Transbordo) VALUES (55100, 61301, 0);
INSERT IGNORE INTO ST_ShipmentEquipment (IdShipmentEquipment, IdShipmentTrafico, IdShipmentTraficoEquipment, EquipmentNumber,
  IdEquipmentType) VALUES (55100, 61301, 55100, 'TRL-61301', 2);

-- Area ji: a part's default carrier, transport type and equipment on a transport document's close (ids 55200-55299).
-- Their events, templates and recipients are area hn's (53708 TransportDocumentCarrierDifferentToPartDefaultCarrier, 53711
-- ...EquipmentDifferentToPartDefaultEquipment, 53718 ...TransportTypeDifferentToPartDefaultTransport). A partner's purchase
-- order document stores them on the part/supplier (OrdenCompraBLL.ProcessesPartBySupplier: DefaultCarrier, TransportType,
-- EquipmentType); the close's rules read them back (SelectValidPartXSupplier) for each packed line's part and supplier.
ALTER TABLE GT_PartesProveedor ADD COLUMN IF NOT EXISTS IdCarrier INT NULL;
ALTER TABLE GT_PartesProveedor ADD COLUMN IF NOT EXISTS TransportType INT NULL;
ALTER TABLE GT_PartesProveedor ADD COLUMN IF NOT EXISTS IdEquipment INT NULL;
-- part P55200-BRIDA of Aceros del Norte (9001), by default carried by TR902 (902) by sea (4) in a 40 ft high cube container
-- (10311); BL-55200, an open national document of TRANS001 (9003), road (3), as hw's BL-54300, packs a line of its invoice
-- AN-55200 in a 53 ft dry van (10312): its close on DocumentoTransporte.aspx?IdDocumentoTransporte=55200&IdTipoTransporte=3
-- sends the three events
INSERT IGNORE INTO Parte (IdParte, IdCompania, NumeroParteCompania, Tipo, DescParte, DescParteIngles, IdUMP, IdTipoMaterial, Fraccion, Activo) VALUES
  (55200, 1, 'P55200-BRIDA', 'P', 'Brida de acero', 'Steel flange', 70703, 6, '73079199', 1);
UPDATE Parte SET IdUMC = 70703 WHERE IdParte IN (54700, 55200) AND IdUMC IS NULL;
INSERT IGNORE INTO GT_PartesProveedor (IdParteProveedor, IdParte, IdEntidad, NumeroParteProveedor, Tipo, Activo, IdCarrier, TransportType, IdEquipment) VALUES
  (55200, 55200, 9001, 'AN-BRI-552', 'P', 1, 902, 4, 10311);
INSERT IGNORE INTO Factura (IdFactura, NumeroFactura, IdCompania, Compra, IdMoneda, Estatus, Tipo, FechaFactura, IdProveedor, IdCliente,
  IdUbicacionProveedor, IdUbicacionCliente, IdUbicacion, Activo) VALUES (55200, 'AN-55200', 1, 1, 1902, 0, 'F', '2026-12-08', 9001, 1, 9001, 9003, 9003, 1);
INSERT IGNORE INTO FacturaDetalle (IdDetalleFactura, IdFactura, Item, IdParte, CantidadUMC, IdUMC, PrecioUnitario) VALUES
  (55200, 55200, 1, 55200, 10, 102, 30);
INSERT IGNORE INTO ST_DocumentoTransporte (IdDocumentoTransporte, IdCompania, Guia1, TipoTransporte, IdTipoTransporte, TipoOperacion,
  IdTransportista, FechaSalida, FechaETA, TotalCollect, TotalPrepaid, CreatedBy, DateCreated, Activo) VALUES
  (55200, 1, 'BL-55200', 'Terrestre', 3, 1, 9003, '2026-12-10 08:00:00', '2026-12-11 08:00:00', 0, 0, 'admin', '2026-12-09 10:00:00', 1);
INSERT IGNORE INTO ST_UbicacionesXDocumentoTransporte (IdDocumentoTransporte, Tipo, IdEntidad, IdUbicacion) VALUES
  (55200, 'E', 9001, 9001), (55200, 'R', 1, 9003);
INSERT IGNORE INTO ST_PackingList (IdPackingList, IdCompany, IdTransportDocument, PackingListNumber, IdEquipmentType, Active) VALUES
  (55200, 1, 55200, 'PL-55200', 10312, 1);
INSERT IGNORE INTO ST_PackingListDetail (IdPackingListDetail, IdPackingList, IdDetalleFactura, IdPart, Quantity, QtyWhitoutPackage) VALUES
  (55200, 55200, 55200, 55200, 10, 10);
-- the order line AN-55200's line bills (OC-55200, no release yet), which the packing list's Nuevo empaque relates the
-- package content to
INSERT IGNORE INTO ST_OrdenCompra (IdOrden, IdCompania, NumeroOrden, Tipo, IdProveedor, IdCliente, FechaOrden, Abierta, Activo, IdMoneda) VALUES
  (55200, 1, 'OC-55200', 'P', 9001, NULL, '2026-12-01', 1, 1, 1902);
INSERT IGNORE INTO ST_PartesXOrdenCompra (IdPartesXOrdenCompra, IdOrden, Item, IdParte, CantidadUMC, CantidadUMP, IdUMC, IdUMP,
  PrecioUnitario) VALUES (55200, 55200, 1, 55200, 10, 10, 102, 102, 30);
INSERT IGNORE INTO ST_FacturaXOrdenCompra (IdFacturaXOrdenCompra, IdDetalleFactura, IdPartesXOrdenCompra, Cantidad, CantidadEmbarcadaUMP) VALUES
  (55200, 55200, 55200, 10, 10);
-- every invoice has the login of who made it (Pag_FacturasLite's header shows it: FillCustomerSupplierLogin): the seeded
-- invoices that name none were made by admin
UPDATE Factura SET Login = 'admin' WHERE Login IS NULL;
-- every invoice has its issuer's and receiver's country, as the invoice pages write them (EnvelopeCOVEBLL's COVE reads
-- them): the issuer's location's (the supplier's of a purchase, the company's of a sale), else its entity's, and the
-- entity's of the receiver's location; the seeded invoices that name none
UPDATE Factura f LEFT JOIN GT_UBICACIONES ue ON ue.IdUbicacion = IF(f.Compra = 1, f.IdUbicacionProveedor, f.IdUbicacionCompania)
  LEFT JOIN GT_ENTIDADES ee ON ee.IdEntidad = IF(f.Compra = 1, ue.IdEntidad, f.IdCompania)
  LEFT JOIN GT_UBICACIONES ur ON ur.IdUbicacion = f.IdUbicacionCliente LEFT JOIN GT_ENTIDADES er ON er.IdEntidad = ur.IdEntidad
SET f.EmisorIdPais = COALESCE(f.EmisorIdPais, ue.IdPais, ee.IdPais), f.ReceptorIdPais = COALESCE(f.ReceptorIdPais, er.IdPais);
-- The seeded parts and the invoice, order and shipping notice lines that used units of other catalogues (the piece 102 of
-- domain 5, the Annex 22's piece 10326 and kilo 10325) use those of the unit lists their pages show (domain 15: the piece
-- 70703, the kilogram 70701), as Partes.aspx and Pop_AddEditInvoiceItem list them
UPDATE Parte SET IdUMP = 70703 WHERE IdUMP = 102;
UPDATE Parte SET IdUMC = 70703 WHERE IdUMC = 102;
UPDATE FacturaDetalle SET IdUMC = IF(IdUMC = 10325, 70701, 70703) WHERE IdUMC IN (102, 10325, 10326);
UPDATE ST_PartesXOrdenCompra SET IdUMC = 70703 WHERE IdUMC = 102;
UPDATE ST_PartesXOrdenCompra SET IdUMP = 70703 WHERE IdUMP = 102;
-- and the seeded sales order lines that name no unit take their part's (a shipping notice line added from one stores the
-- order line's IdUMC as its unit: Pag_AddShippingNotice's Add detail on SO-10811 line 2 stored -1)
UPDATE ST_PartesXOrdenCompra d JOIN ST_OrdenCompra o ON o.IdOrden = d.IdOrden AND o.Tipo = 'V' JOIN Parte p ON p.IdParte = d.IdParte
SET d.IdUMC = COALESCE(d.IdUMC, p.IdUMC), d.IdUMP = COALESCE(d.IdUMP, p.IdUMP) WHERE d.IdUMC IS NULL OR d.IdUMP IS NULL;
UPDATE ST_ShippingNoticeDetail SET IdUnitOfMeasure = 70703 WHERE IdUnitOfMeasure = 102;
-- and the Annex 22 units the pedimento pages list (domain 10330) are reached from those two by a general conversion of 1 (the
-- piece to the piece, the kilogram to the kilo), by which Pop_AddInvoicesToRemesas checks the quantity of a line it puts into
-- a remittance in a customs unit and shows it not exceeded (SelectFactorUMCtoUMT: none marks it with its Exception button)
INSERT IGNORE INTO GT_ConversionesUnidadesMedida (IdConversion, IdUMOrigen, IdUMDestino, Factor, IdParteProveedor, IdParte, Activo) VALUES
  (2801, 70703, 10326, 1, NULL, NULL, 1), (2802, 70701, 10325, 1, NULL, NULL, 1);
-- Each seeded recipient of an event's or a milestone's notification (those above and 18-milestones.sql's) has a list of
-- its own, as Pop_Notifications gives each recipient it adds (type RL, under the recipient's id), whose one item is the
-- traffic notices list 9301: recipients given to one event's notification there are that event's, not every event's
INSERT IGNORE INTO ST_DistributionList (IdDistributionList, IdCompany, Type, Active, CreatedBy)
  SELECT IdNotificationRecipient, 1, 'RL', 1, 'admin' FROM ST_NotificationRecipient WHERE IdDistributionList = 9301;
INSERT IGNORE INTO ST_DistributionItem (IdDistributionItem, IdDistributionList, RecipientType, RecipientDistributionList, RecipientDynamicUser, Active)
  SELECT IdNotificationRecipient, IdNotificationRecipient, 'DL', 9301, 0, 1 FROM ST_NotificationRecipient WHERE IdDistributionList = 9301;
UPDATE ST_NotificationRecipient SET IdDistributionList = IdNotificationRecipient WHERE IdDistributionList = 9301;
-- The paid pedimentos the later modules seeded (12, 13, 19, 21, 24, 27 and this file) passed the prevalidator 010 too, as
-- 04-customs.sql gives those seeded before it (register C002 of Pag_SendNADFileFTP's file)
UPDATE GT_Prepedimento SET PrevalidatorCode = '010'
WHERE NumeroPedimento IS NOT NULL AND FechaPago IS NOT NULL AND PrevalidatorCode IS NULL;

-- The events' descriptions in English (DescriptionEn), which Pag_NotificationConfiguration shows an English user
ALTER TABLE ST_BusinessEvent ADD COLUMN IF NOT EXISTS DescriptionEn VARCHAR(200) NULL;
CREATE TEMPORARY TABLE hm_EventEn (Id INT PRIMARY KEY, DescriptionEn VARCHAR(200) NOT NULL);
INSERT INTO hm_EventEn (Id, DescriptionEn) VALUES
  (9301, 'Pickup request sent'), (9302, 'Daily summary'),
  (53200, 'Pedimento authorized'), (53201, 'Pedimento closed'), (53202, 'Certified company with a payment method other than credit'),
  (53203, 'Non-certified company with credit payment method'), (53204, 'Pedimento with control detected'), (53205, 'Pedimento created'),
  (53206, 'Pedimento deleted'), (53207, 'Pedimento line tariff code different from the invoice''s'),
  (53208, 'Line UMC quantity different from the invoice''s'), (53209, 'Different country of origin'),
  (53210, 'Different countries of origin and destination'), (53211, 'Different seller/buyer country'), (53212, 'Different seller country'),
  (53213, 'Tariff code created automatically'), (53214, 'IGI rate higher than the treaty''s'), (53215, 'Incomplete attached documentation'),
  (53216, 'Invalid RFC of the invoice supplier'), (53217, 'Invalid RFC of the recipient'), (53218, 'Invoice material without annex classification'),
  (53219, 'Part tariff code different from the line''s'), (53220, 'Part UMC different from the invoice''s'),
  (53221, 'Part UMC quantity different from the line''s'), (53222, 'Declaration of origin authorized'),
  (53223, 'Declaration of origin with tariff code differences'), (53224, 'DODA modulated'),
  (53225, 'Tariff code changed on a part related to pedimentos'), (53226, 'ML values different from the M3''s'), (53227, 'Pedimento modulated'),
  (53228, 'New remittance of the pedimento'), (53229, 'Pedimento reopened'), (53230, 'Pedimento payment processed'), (53231, 'Pedimento rejected'),
  (53232, 'Related invoice without serial number'), (53233, 'Urgent regime change due to discharge'),
  (53234, 'Authorized tariff code close to its limit'), (53235, 'Authorized tariff code reaches its authorized values'),
  (53236, 'Certificate of origin expired'), (53237, 'PS identifier without authorization'), (53238, 'Pedimento without electronic signature'),
  (53239, 'Pedimento without certificate of origin'), (53240, 'Wrong pedimento key (annex I)'), (53241, 'Wrong pedimento key (annex IV)'),
  (53242, 'Part II modulated'), (53243, 'Document list modulated'), (53244, 'Remittance modulated'),
  (53300, 'Exception for missing data on the purchase invoice line'), (53301, 'Exception for missing data on the sales invoice line'),
  (53302, 'Exception for net weight difference on the purchase invoice line'), (53303, 'Exception for net weight difference on the sales invoice line'),
  (53304, 'Purchase order created from a logistics invoice'), (53305, 'Purchase order created from a purchase invoice'),
  (53306, 'Purchase order line blocked by export licenses'), (53307, 'Purchase order line unblocked by export licenses'),
  (53308, 'Purchase order with a part without tariff code'), (53309, 'Release event without final confirmation'),
  (53310, 'Release event confirmed with a quantity lower than required'), (53311, 'Release event confirmed with a quantity higher than required'),
  (53312, 'Release event confirmed with a date later than required'), (53313, 'Release event confirmed with a date earlier than required'),
  (53400, 'Fiscal purchase invoice authorized'), (53401, 'Fiscal purchase invoice canceled'), (53402, 'Fiscal purchase invoice closed'),
  (53403, 'Fiscal purchase invoice reopened'), (53404, 'Purchase invoice authorized'), (53405, 'COVE generated from the purchase invoice'),
  (53406, 'Purchase invoice requires COVE'), (53407, 'Purchase invoice canceled'), (53408, 'Purchase invoice closed'), (53409, 'Purchase invoice created'),
  (53410, 'Purchase invoice with a quantity higher than confirmed'), (53411, 'Purchase invoice with a quantity lower than confirmed'),
  (53412, 'Purchase invoice received by delivery'), (53413, 'Purchase invoice reopened'),
  (53414, 'Purchase invoice unit price different from the order''s'), (53415, 'Purchase invoice without release event'),
  (53416, 'Purchase release authorized'), (53417, 'Purchase release blocked by export licenses'), (53418, 'Purchase release confirmed'),
  (53419, 'Purchase release created'), (53421, 'Transit purchase invoice authorized'), (53422, 'Transit purchase invoice closed'),
  (53423, 'Transit purchase invoice created'), (53424, 'Transit purchase invoice reopened'),
  (53500, 'Currency created'), (53501, 'Milestone confirmation'), (53502, 'Merchandise received'), (53503, 'Shipping instructions added'),
  (53504, 'Part above its maximum level'), (53505, 'Part below its minimum level'), (53506, 'New unit of measure on an order'),
  (53507, 'Purchase invoice with hazardous material closed'), (53508, 'Purchase invoice with hazardous material'),
  (53509, 'Sales invoice with hazardous material closed'), (53510, 'Sales invoice with hazardous material'), (53511, 'Sales invoice authorized'),
  (53512, 'Sales invoice COVE generated'), (53513, 'Sales invoice requires COVE'), (53514, 'Sales invoice canceled'), (53515, 'Sales invoice closed'),
  (53516, 'Sales invoice created'), (53517, 'Sales invoice modulated'), (53518, 'Sales invoice reopened'),
  (53519, 'Sales invoice unit price different from the order''s'), (53520, 'Sales invoices without discharge'), (53521, 'Sales order authorized'),
  (53522, 'Sales order created from an invoice'), (53523, 'Sales order without tariff code'), (53524, 'Shipping notice with actual BOM not updated'),
  (53525, 'Shipping notice created'), (53526, 'First shipping notice confirmation'), (53527, 'Shipping notice modified on closing'),
  (53528, 'Second shipping notice confirmation'),
  (53601, 'Shipment created'), (53602, 'Shipment header saved'), (53603, 'Shipment modified'), (53604, 'Shipment pending shipment'),
  (53605, 'Shipment in transit to the port of origin'), (53606, 'Shipment at the port of origin'), (53607, 'Shipment in transit to the port of arrival'),
  (53608, 'Shipment at the port of arrival'), (53609, 'Shipment in the dispatch process'), (53610, 'Shipment partially dispatched'),
  (53611, 'Shipment completely dispatched'), (53612, 'Shipment delivered'), (53613, 'Port entry created'), (53614, 'Port entry modified'),
  (53615, 'Hazardous merchandise at the port entry'), (53616, 'Damaged merchandise at the port entry'),
  (53617, 'Shipping point - port of origin leg created'), (53618, 'Shipping point - port of origin leg modified'),
  (53619, 'Port of origin - port of destination leg created'), (53620, 'Port of origin - port of destination leg modified'),
  (53621, 'Equipment added to the shipment'), (53622, 'Shipment equipment modified'), (53623, 'Invoice added to the shipment'),
  (53624, 'Dispatch at the port of arrival created'), (53625, 'Dispatch at the port of arrival modified'),
  (53626, 'Port of arrival - final destination leg created'), (53627, 'EIR added'), (53628, 'EIR modified'), (53629, 'Cargo order modified'),
  (53630, 'Cargo order closed'), (53631, 'Cargo order with freight to another city'), (53632, 'Cargo release created'),
  (53633, 'Cargo release authorized'), (53634, 'Cargo release closed'), (53635, 'Cargo release invoice created'), (53636, 'Cargo release reopened'),
  (53701, 'International logistics invoice canceled'), (53702, 'Domestic logistics invoice canceled'), (53703, 'Domestic logistics invoice closed'),
  (53704, 'Logistics invoice without service quotation'), (53705, 'Logistics invoice service cost different from the quotation'),
  (53706, 'Logistics invoice with premium freight'), (53707, 'Shipment receipt data modified'),
  (53708, 'Document carrier different from the part number''s'), (53709, 'Transport document costs different from the quotation'),
  (53710, 'Transport document shipped earlier than planned'), (53711, 'Document equipment different from the part number''s'),
  (53712, 'International transport document closed'), (53713, 'International transport document created'),
  (53714, 'Transport document shipped later than planned'), (53715, 'Domestic transport document closed'),
  (53716, 'Domestic transport document created'), (53717, 'Transport document without service quotation'),
  (53718, 'Transport type different from the part number''s'), (53719, 'Transport document with premium freight'),
  (53720, 'Company warehouse reception closed'), (53721, 'Customs broker warehouse reception closed'), (53722, 'Warehouse reception created'),
  (53723, 'Early arrival at the company warehouse reception'), (53724, 'Early arrival at the customs broker warehouse reception'),
  (53725, 'Late arrival at the company warehouse reception'), (53726, 'Late arrival at the customs broker warehouse reception'),
  (53727, 'Warehouse reception reopened'), (53728, 'Higher quantity received at the company reception'),
  (53729, 'Higher quantity received at the customs broker reception'), (53730, 'Lower quantity received at the company reception'),
  (53731, 'Lower quantity received at the customs broker reception'), (53732, 'Equipment in bad condition at the yard reception'),
  (53733, 'Company yard reception created'), (53734, 'Company yard reception closed'), (53735, 'Customs broker yard reception closed'),
  (53736, 'Early arrival at the yard reception'), (53737, 'Late arrival at the yard reception'), (54700, 'International logistics invoice closed');
UPDATE ST_BusinessEvent e JOIN hm_EventEn n ON n.Id = e.IdBusinessEvent SET e.DescriptionEn = n.DescriptionEn;
DROP TEMPORARY TABLE hm_EventEn;
-- supplier part AN-LAM-52 (52772) waits 2 days for a release event's final confirmation (the task
-- TickCheckPendignReleaseEventsToConfirm: release event 53400, confirmed for 2026-12-05, is then not confirmed)
UPDATE GT_PartesProveedor SET DaysNotification = 2 WHERE IdParteProveedor = 52772 AND DaysNotification IS NULL;
-- ReleaseHeaderDetail.AddReleaseHeaderDetail: the demo company's purchase orders, all loaded now, deliver to PLANTA01
UPDATE ST_OrdenCompra SET IdUbicacion = 9003 WHERE IdCompania = 1 AND Tipo = 'P' AND IdUbicacion IS NULL;
