-- The business events (issue 53): each event of the catalogue (ST_BusinessEvent: the runtime class's full name, its code
-- and document type, active), the placeholders its runtime fills, and for the demo company a notification template with
-- its content and recipients (the traffic notices list 9301), so that the action that raises it sends its notification
-- to the inbox of BRIMELORSite (stubs/NotificationCenter). One block per area of events.

-- Area: shipments (trafico), port entries, cargo orders and cargo releases (helper hm, ids 53600-53699). Each event of the
-- list below is configured from its one row: the catalogue row, its placeholders (Placeholders, a JSON list: those its
-- runtime's FillReplacements sets), a template (IdNotificationTemplate = the event's id) with es-MX and en-US content
-- (53600+n and 53650+n) and its recipient, the traffic notices list 9301 of company 1.
CREATE TEMPORARY TABLE hm_Event (
  IdBusinessEvent INT PRIMARY KEY, ClassName VARCHAR(200), Description VARCHAR(200), EventCode VARCHAR(50),
  IdDocumentType INT NULL, SubjectEs VARCHAR(500), BodyEs TEXT, SubjectEn VARCHAR(500), BodyEn TEXT, Placeholders TEXT
);
INSERT INTO hm_Event VALUES
  (53601, 'SupplyTrack.Events.ShipmentCreated', 'Trafico creado', 'SHIPMENT_CREATED', 64,
   'Trafico #DocumentNumber# creado', '<p>#UserName# creó el tráfico #DocumentNumber# (#OperationType#, #Inbound#) de #ShipmentOf# en la oficina #OfficeNumber# el #CreationDate#; lo recibe #ReceivedBy#. #DocumentURL#</p>',
   'Shipment #DocumentNumber# created', '<p>#UserName# created shipment #DocumentNumber# (#OperationType#, #Inbound#) of #ShipmentOf# at office #OfficeNumber# on #CreationDate#; received by #ReceivedBy#. #DocumentURL#</p>',
   '["#UserName#","#DocumentNumber#","#OfficeNumber#","#OperationType#","#Inbound#","#ReceivedBy#","#ShipmentOf#","#CreationDate#","#DocumentURL#"]'),
  (53602, 'SupplyTrack.Events.ShipmentCreatedHeader', 'Encabezado de trafico guardado', 'SHIPMENT_HEADER', 64,
   'Trafico #DocumentNumber#: encabezado', '<p>#UserName#: tráfico #DocumentNumber# (#OperationType#) de #ShipmentOf#, estatus #Status#, creado el #CreationDate#.#LineBreak#Origen #ShippingPoint#, puerto #OriginPortDeparture#, arribo #DestArrivalPort#, destino #FinalDestination#. #DocumentURL#</p>',
   'Shipment #DocumentNumber#: header', '<p>#UserName#: shipment #DocumentNumber# (#OperationType#) of #ShipmentOf#, status #Status#, created on #CreationDate#.#LineBreak#Origin #ShippingPoint#, port #OriginPortDeparture#, arrival #DestArrivalPort#, destination #FinalDestination#. #DocumentURL#</p>',
   '["#DocumentNumber#","#CreationDate#","#ShipmentOf#","#Status#","#UserName#","#OperationType#","#DocumentURL#","#ShippingPoint#","#OriginPortDeparture#","#DestArrivalPort#","#FinalDestination#","#LineBreak#"]'),
  (53603, 'SupplyTrack.Events.ShipmentModified', 'Trafico modificado', 'SHIPMENT_MODIFIED', 64,
   'Trafico #DocumentNumber# modificado', '<p>#UserName# modificó el tráfico #DocumentNumber# (#OperationType#, #Inbound#) de #ShipmentOf# en la oficina #OfficeNumber#, creado el #CreationDate#; lo recibe #ReceivedBy#. #DocumentURL#</p>',
   'Shipment #DocumentNumber# modified', '<p>#UserName# modified shipment #DocumentNumber# (#OperationType#, #Inbound#) of #ShipmentOf# at office #OfficeNumber#, created on #CreationDate#; received by #ReceivedBy#. #DocumentURL#</p>',
   '["#UserName#","#DocumentNumber#","#OfficeNumber#","#OperationType#","#Inbound#","#ReceivedBy#","#ShipmentOf#","#CreationDate#","#DocumentURL#"]'),
  (53604, 'SupplyTrack.Events.ShipmentStatusPending', 'Trafico en estatus pendiente', 'SHIPMENT_PENDING', 64,
   'Trafico #DocumentNumber# pendiente', '<p>#UserName#: el tráfico #DocumentNumber# de #ShipmentOf# (creado el #CreationDate#) está pendiente de embarque desde #ShippingPoint#; destino final #FinalDestination#. #DocumentURL#</p>',
   'Shipment #DocumentNumber# pending', '<p>#UserName#: shipment #DocumentNumber# of #ShipmentOf# (created on #CreationDate#) is pending shipment from #ShippingPoint#; final destination #FinalDestination#. #DocumentURL#</p>',
   '["#UserName#","#CreationDate#","#ShipmentOf#","#DocumentNumber#","#DocumentURL#","#ShipmentDate#","#ShippingPoint#","#Carrier#","#TransportTypePEPOS#","#Bulks#","#BLHouse#","#BLMaster#","#OriginPortDeparture#","#LineAirlineShipPEPOS#","#TractorShipPlanePEPOS#","#CargoTypePEPOS#","#EquipmentTypePEPOS#","#EquipmentNumberPEPOS#","#BoxTypePEPOS#","#ArrivalDatePOS#","#DepartureDatePOS#","#TransportTypePOSPDA#","#CargoTypePOSPDA#","#EquipmentTypePOSPDA#","#EquipmentNumberPOSPDA#","#BoxTypePOSPDA#","#ETA#","#DestArrivalPort#","#LineAirlineShipPOSPDA#","#TractorShipPlanePOSPDA#","#ArrivalDatePOSPDA#","#GoodsArrivalDate#","#ReceivedBy#","#ReceivedDate#","#FinalDestination#"]');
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
