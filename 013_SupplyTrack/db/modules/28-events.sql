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
INSERT IGNORE INTO YMSReception (IdYMSReception, IdCompany, Date, IdLocation, Login, DriverName, Receiver, Remarks, `Condition`) VALUES
  (53701, 1, '2026-12-05 09:00:00', 9003, 'admin', 'Pedro Ruiz', 'Vigilante 1', 'Caja con la puerta danada', 0),
  (53702, 1, '2026-12-05 11:00:00', 9003, 'admin', 'Luis Soto', 'Vigilante 2', 'Caja de materia prima', 1),
  (53704, 1, '2026-12-05 13:00:00', 53701, 'admin', 'Jose Vela', 'Vigilante AA', 'Caja del agente aduanal', 1);
INSERT IGNORE INTO ST_DocumentoTransporte (IdDocumentoTransporte, IdCompania, Guia1, TipoTransporte, IdTransportista, FechaSalida, FechaETA, IdYMSReception, Activo) VALUES
  (53701, 1, 'BL-53701', 'Terrestre', 9003, '2026-12-02 08:00:00', '2026-12-04 08:00:00', 53701, 1),
  (53702, 1, 'BL-53702', 'Terrestre', 9003, '2026-12-03 08:00:00', '2026-12-07 08:00:00', 53702, 1),
  (53703, 1, 'BL-53703', 'Terrestre', 9003, '2026-12-01 08:00:00', '2026-12-04 08:00:00', NULL, 1),
  (53704, 1, 'BL-53704', 'Terrestre', 9003, '2026-12-02 08:00:00', '2026-12-07 08:00:00', NULL, 1);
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
