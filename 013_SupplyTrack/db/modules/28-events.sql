-- The business events (issue 53): each event of the catalogue (ST_BusinessEvent: the runtime class's full name, its code
-- and document type, active), the placeholders its runtime fills, and for the demo company a notification template with
-- its content and recipients (the traffic notices list 9301), so that the action that raises it sends its notification
-- to the inbox of BRIMELORSite (stubs/NotificationCenter). One block per area of events.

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
-- the document reference 0, "no document": NotificationTemplateBLL.SendNotification reads it for an event that brings
-- neither a milestone nor an exception (ShipmentCreatedHeader alone makes its own reference): the demo company's
-- pedimento 901, as the pedimento events' block has it
SET @hn_sql_mode = @@SESSION.sql_mode;
SET SESSION sql_mode = CONCAT(@@SESSION.sql_mode, ',NO_AUTO_VALUE_ON_ZERO');
INSERT IGNORE INTO ST_DocumentReference (IdDocumentReference, IdPedimento) VALUES (0, 901);
SET SESSION sql_mode = @hn_sql_mode;
INSERT IGNORE INTO ST_BusinessEvent (IdBusinessEvent, ClassName, Description, Active, EventCode, IdDocumentType) VALUES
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
  (53731, 'SupplyTrack.Events.WMSReceptionReceivedQuantityDifferencesUnderCustomAgent', 'Cantidad recibida menor en la recepcion del agente aduanal', 1, 'WMS_QTY_UNDER_CUSTOMAGENT', 53701);
INSERT INTO ST_BusinessEventReplacement (IdBusinessEvent, Placeholder)
SELECT r.IdBusinessEvent, r.Placeholder FROM (
  SELECT 53720 AS IdBusinessEvent, '#DocumentNumber#' AS Placeholder UNION ALL SELECT 53720, '#DocumentURL#' UNION ALL SELECT 53720, '#EntityType#'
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
) r WHERE NOT EXISTS (SELECT 1 FROM ST_BusinessEventReplacement x WHERE x.IdBusinessEvent = r.IdBusinessEvent AND x.Placeholder = r.Placeholder);
INSERT IGNORE INTO ST_NotificationTemplate (IdNotificationTemplate, TemplateCode, ModifiedDate, Active)
SELECT IdBusinessEvent, EventCode, '2026-12-10 09:00:00', 1 FROM ST_BusinessEvent WHERE IdBusinessEvent BETWEEN 53700 AND 53799;
INSERT IGNORE INTO ST_NotificationRecipient (IdNotificationRecipient, IdNotificationTemplate, IdDistributionList, IdBusinessEvent, SendEmail, SendInbox, SendUpdate, Active)
SELECT IdBusinessEvent, IdBusinessEvent, 9301, IdBusinessEvent, 1, 1, 0, 1 FROM ST_BusinessEvent WHERE IdBusinessEvent BETWEEN 53700 AND 53799;
INSERT IGNORE INTO ST_NotificationContent (IdNotificationContent, IdNotificationTemplate, Culture, Subject, Body, IsDefault, Active, ModifiedDate) VALUES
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
