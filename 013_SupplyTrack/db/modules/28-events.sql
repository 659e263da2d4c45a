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
  ReceptorIdPais, IdCliente, IdUbicacionCliente) VALUES
  (53300, 'FC-53300', 1, 2, 0, '2026-12-01', 'F', 1, 1, 9001, 9001, 1, 'O', 'F', 'admin', 500, 500, 500, 1, 1, 1, 1);
INSERT IGNORE INTO FacturaDetalle (IdDetalleFactura, IdFactura, Item, IdParte, CantidadUMC, PrecioUnitario, Importe, Total, Descripcion) VALUES
  (53300, 53300, 10, 901, 200, 2.5, 500, 500, 'Lámina de acero rolada en frío');
-- a purchase and a sales invoice to which Pop_AddEditItemLite (?IdFactura=53301&Compra=1&IdProveedor=9001, and
-- ?IdFactura=53302&Compra=0) adds a line with missing data (ExceptionPurchaseInvoiceDetail, ExceptionSaleInvoiceDetail), or
-- whose line it edits to a net weight other than its quantity in kilograms (ExceptionNetWeightPurchaseInvoiceDetail,
-- ExceptionNetWeigthSaleInvoiceDetail): the purchase invoice's line 53303, the sales invoice's line 53302
INSERT IGNORE INTO Factura (IdFactura, NumeroFactura, IdCompania, IdMoneda, Estatus, Compra, IdProveedor, IdUbicacionProveedor, IdCliente,
  IdUbicacionCliente, IdUbicacion, FechaFactura, Tipo, Login) VALUES
  (53301, 'FC-53301', 1, 2, 0, 1, 9001, 9001, 1, 1, 1, '2026-12-01', 'C', 'admin'),
  (53302, 'FV-53302', 1, 2, 0, 0, 901, 901, 901, 901, 1, '2026-12-01', 'C', 'admin');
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
DELIMITER ;
