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
