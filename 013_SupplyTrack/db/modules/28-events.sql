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
  (53731, 'SupplyTrack.Events.WMSReceptionReceivedQuantityDifferencesUnderCustomAgent', 'Cantidad recibida menor en la recepcion del agente aduanal', 1, 'WMS_QTY_UNDER_CUSTOMAGENT', 53701),
  (53732, 'SupplyTrack.Events.YMSReceptionBadEquipment', 'Equipo en mal estado en la recepcion de patio', 1, 'YMS_BAD_EQUIPMENT', 53702),
  (53733, 'SupplyTrack.Events.YMSReceptionCompany', 'Recepcion de patio de la compania creada', 1, 'YMS_COMPANY', 53702),
  (53734, 'SupplyTrack.Events.YMSReceptionCompanyClosed', 'Recepcion de patio de la compania cerrada', 1, 'YMS_COMPANY_CLOSED', 53702),
  (53735, 'SupplyTrack.Events.YMSReceptionCustomsAgentClosed', 'Recepcion de patio del agente aduanal cerrada', 1, 'YMS_CUSTOMSAGENT_CLOSED', 53702),
  (53736, 'SupplyTrack.Events.YMSReceptionEarlyArrival', 'Llegada anticipada a la recepcion de patio', 1, 'YMS_EARLY', 53702),
  (53737, 'SupplyTrack.Events.YMSReceptionLateArrival', 'Llegada tardia a la recepcion de patio', 1, 'YMS_LATE', 53702);
-- Two yard receptions of the demo company at its plant to close (Pag_AddYMSReception?idreception=N, close): 53701 with its
-- equipment in bad condition and the transport document BL-53701 due (ETA) the day before, 53702 with BL-53702 due after
INSERT IGNORE INTO YMSReception (IdYMSReception, IdCompany, Date, IdLocation, Login, DriverName, Receiver, Remarks, `Condition`) VALUES
  (53701, 1, '2026-12-05 09:00:00', 9003, 'admin', 'Pedro Ruiz', 'Vigilante 1', 'Caja con la puerta danada', 0),
  (53702, 1, '2026-12-05 11:00:00', 9003, 'admin', 'Luis Soto', 'Vigilante 2', 'Caja de materia prima', 1);
INSERT IGNORE INTO ST_DocumentoTransporte (IdDocumentoTransporte, IdCompania, Guia1, TipoTransporte, IdTransportista, FechaSalida, FechaETA, IdYMSReception, Activo) VALUES
  (53701, 1, 'BL-53701', 'Terrestre', 9003, '2026-12-02 08:00:00', '2026-12-04 08:00:00', 53701, 1),
  (53702, 1, 'BL-53702', 'Terrestre', 9003, '2026-12-03 08:00:00', '2026-12-07 08:00:00', 53702, 1);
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
