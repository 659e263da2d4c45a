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
  ReceptorIdPais, IndicadorEstado, ModoCreacion, Login, TypeMiscelaneous, TransitType, ValorMateriales, Subtotal, Total) VALUES
  (53400, 'FAC-53400', 1, 2, 0, '2026-12-01', 'F', 1, 1, 9001, 9001, 1, 1, 1, 1, 1, 1, 1, 'O', 'F', 'admin', NULL, NULL, 500, 500, 500),
  (53401, 'FAC-53401', 1, 2, 0, '2026-12-02', 'F', 1, 1, 9001, 9001, 1, 1, 1, 1, 1, 1, 1, 'O', 'F', 'admin', 1, NULL, 300, 300, 300),
  (53402, 'FAC-53402', 1, 2, 0, '2026-12-03', 'F', 1, 1, 9001, 9001, 1, 1, 1, 1, 1, 1, 1, 'O', 'F', 'admin', NULL, 1, 400, 400, 400);
INSERT IGNORE INTO FacturaDetalle (IdDetalleFactura, IdFactura, Item, IdParte, CantidadUMC, PrecioUnitario, Importe, Total, Descripcion) VALUES
  (53400, 53400, 10, 52772, 20, 25, 500, 500, 'Lamina rolada'),
  (53401, 53401, 10, 52772, 10, 30, 300, 300, 'Lamina rolada'),
  (53402, 53402, 10, 52772, 10, 40, 400, 400, 'Lamina rolada');
-- the global insurance policy a purchase invoice is covered by (FacturaCompraBLL.GlobalInsuranceToRelate on its close)
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS IdInsurance INT NULL;
-- Pag_AddPurchaseInvoice's reopening writes the action log (LogActionBLL reads the page's form by its file name)
INSERT IGNORE INTO WebForms (IdWebForm, WebFormName) VALUES (53400, 'Pag_AddPurchaseInvoice.aspx');
-- a purchase order OC-53400 of supplier 9001 with its line released by REL-53400 (20 pieces confirmed), and two open
-- invoices billing the release line (FAC-53403 10 pieces: short; FAC-53404 30 pieces: over), which
-- Pag_AddPurchaseInvoice?IdInvoice=N closes (PurchaseInvoiceDetailPartQuantityShort / Over)
INSERT IGNORE INTO ST_OrdenCompra (IdOrden, IdCompania, NumeroOrden, Tipo, IdProveedor, IdCliente, FechaOrden, Abierta, Activo) VALUES
  (53400, 1, 'OC-53400', 'P', 9001, NULL, '2026-12-01', 1, 1);
INSERT IGNORE INTO ST_PartesXOrdenCompra (IdPartesXOrdenCompra, IdOrden, Item, IdParte, CantidadUMC, CantidadUMP, IdUMC, IdUMP,
  PrecioUnitario, NumeroParteXProveedor) VALUES
  (53400, 53400, 10, 52772, 100, 100, 70703, 70703, 40, 'AN-LAM-52');
INSERT IGNORE INTO ST_Release (IdRelease, IdCompany, Number, IdOrderDetail, IdSupplierLocation, IdCustomerLocation, IdOriginLocation,
  IdDestinationLocation, Date, Type, Status, CreationMode, Closed, Accumulated, OrderQuantity, CreatedBy) VALUES
  (53400, 1, 'REL-53400', 53400, 9001, 1, 9001, 1, '2026-12-01', 'P', 'A', 'M', 0, 0, 100, 'admin');
INSERT IGNORE INTO ST_ReleaseDetail (IdReleaseDetail, IdRelease, IdReleaseDetailP, Item, Date, Quantity, Accumulated, Firm, Status,
  ConfirmedQuantity, CreatedBy) VALUES
  (53400, 53400, -1, 1, '2026-12-05', 20, 20, 1, 'C', 20, 'admin');
INSERT IGNORE INTO Factura (IdFactura, NumeroFactura, IdCompania, IdMoneda, Estatus, FechaFactura, Tipo, Compra, Activo,
  IdProveedor, IdUbicacionProveedor, IdCliente, IdUbicacionCliente, IdUbicacion, IdEntidadDestino, IdIncoterm, EmisorIdPais,
  ReceptorIdPais, IndicadorEstado, ModoCreacion, Login, ValorMateriales, Subtotal, Total) VALUES
  (53403, 'FAC-53403', 1, 2, 0, '2026-12-06', 'F', 1, 1, 9001, 9001, 1, 1, 1, 1, 1, 1, 1, 'O', 'F', 'admin', 400, 400, 400),
  (53404, 'FAC-53404', 1, 2, 0, '2026-12-06', 'F', 1, 1, 9001, 9001, 1, 1, 1, 1, 1, 1, 1, 'O', 'F', 'admin', 1200, 1200, 1200);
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
  ReceptorIdPais, IndicadorEstado, ModoCreacion, Login) VALUES
  (53405, 'FAC-53405', 1, 2, 0, '2026-12-07', 'F', 1, 1, 9001, 9001, 1, 1, 1, 1, 1, 1, 1, 'O', 'F', 'admin');

-- Cargo releases (hq): the events of Pag_AddCargoRelease (CargoReleaseCreated, CargoReleaseAuthorized on its close,
-- CargoReleaseClosed on its lines' authorization, CargoReleaseInvoiceCreated) and CargoReleaseOpened (a purchase invoice
-- billed on a release cancelled on Pag_AddPurchaseInvoice) are configured in hm's block above (53632-53636). Ids 53900-53999.
-- the cargo type a release's close reads from the company's settings (a name of the cargo types, domain 32)
UPDATE Settings SET DefaultCargoType = 'General cargo' WHERE IdCompany = 1 AND DefaultCargoType IS NULL;
-- an open cargo release CR-53900 of location 9001 to 9003 with one line shipped in full and not yet authorized, which
-- Pag_AddCargoRelease?IdCargoRelease=53900 closes (CargoReleaseAuthorized) and whose line it then authorizes
-- (CargoReleaseClosed)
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
  (53900, 'FAC-53900', 1, 2, 0, '2026-12-08', 'F', 1, 1, 9001, 9001, 1, 1, 1, 1, 1, 1, 1, 'O', 'F', 'admin', 250, 250, 250),
  (53901, 'FAC-53901', 1, 2, 0, '2026-12-08', 'F', 1, 1, 9001, 9001, 1, 1, 1, 1, 1, 1, 1, 'O', 'F', 'admin', 250, 250, 250);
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
