-- The business events (issue 53): each event of the catalogue (ST_BusinessEvent: the runtime class's full name, its code
-- and document type, active), the placeholders its runtime fills, and for the demo company a notification template with
-- its content and recipients (the traffic notices list 9301), so that the action that raises it sends its notification
-- to the inbox of BRIMELORSite (stubs/NotificationCenter). One block per area of events.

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
