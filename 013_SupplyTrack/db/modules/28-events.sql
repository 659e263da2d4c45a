-- The business events (issue 53): each event of the catalogue (ST_BusinessEvent: the runtime class's full name, its code
-- and document type, active), the placeholders its runtime fills, and for the demo company a notification template with
-- its content and recipients (the traffic notices list 9301), so that the action that raises it sends its notification
-- to the inbox of BRIMELORSite (stubs/NotificationCenter). One block per area of events.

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
-- the comments a pedimento was authorized with (PedimentoDAL.UpdateMotiveAuthorizeReject, the Prepedimento page's authorization)
ALTER TABLE GT_Prepedimento ADD COLUMN IF NOT EXISTS MotiveAuthorize VARCHAR(500) NULL;
-- clsPrepedimento.ActualizarEstatusPrepedimento (the Prepedimento page's authorization, A, and ObservacionesNoAutorizado's
-- rejection, N, which raise ImportExportFormAuthorized/Rejected): the pedimento authorized or not
DELIMITER //
CREATE OR REPLACE PROCEDURE GT_ActualizaEstatusPrepedimento(IN idPrepedimento INT, IN estatus VARCHAR(1), IN login VARCHAR(50))
BEGIN
  UPDATE GT_Prepedimento p SET p.Autorizado = IF(estatus = 'A', 1, 0) WHERE p.IdPrepedimento = idPrepedimento;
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
-- checks the pedimento's attached documentation, ImportExportFormDocumentation, when the company has one; none is seeded)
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
-- under R8-2026-5322, past the 1,000 authorized (ImportExportFormWithHTSCodeReachesAuthorizedValues: the close asks first)
INSERT IGNORE INTO ST_FraccionAutorizada (IdFraccionAutorizada, IdCompania, NumeroAutorizacion, IdCountry, IdFraccion, HTSCode, Descripcion,
  Cantidad, IdUMC, CUM, ValorDolaresFactura, FechaInicio, FechaFin, CantidadNotificacion, ValorDolaresNotificacion, FechaNotificacion, Activo) VALUES
  (53201, 1, 'R8-2026-5321', 1, 70701, '73181599', 'Tornillos de acero', 50000, 70701, 'KG', 250000, '2026-01-01', '2026-12-31', 45000, NULL, '2026-12-01', 1),
  (53202, 1, 'R8-2026-5322', 1, 70701, '73181599', 'Tornillos de acero', 1000, 70701, 'KG', 25000, '2026-01-01', '2026-12-31', NULL, NULL, NULL, 1);
INSERT IGNORE INTO GT_Prepedimento (IdPrepedimento, IdCompany, TipoOperacion, IdClavePedimento, FechaPresentacion, FechaPago, NumeroPedimento,
  IdAduanaDespacho, ClaveAduana, IdPatente, Patente, FechaEntrada, Referencia, IdEntidadDespacho, IdRegimen, IdEntidadOperacion, Activo, Estatus) VALUES
  (53201, 1, 1, 901, '2026-12-01', '2026-12-01', '6053201', 240, '240', 3901, '3901', '2026-12-02', 'REF-53201', 9103, 7, 1, 1, 'P');
INSERT IGNORE INTO GT_PartidasXPedimentoSAAIM3 (IdPartida, IdPrepedimento, NumeroPartida, IdFraccion, Fraccion, Descripcion, ValorAduana,
  CantidadUMC, CantidadUMT, ValorComercial, ValorUSD, IdPaisVendedorComprador, IdPaisOrigenDestino) VALUES
  (53201, 53201, 1, 70701, '73181599', 'Tornillo de acero', 19000, 46000, 46000, 19000, 1000, 2, 2),
  (53202, 53201, 2, 70701, '73181599', 'Tornillo de acero', 9500, 1200, 1200, 9500, 500, 2, 2);
-- its line of invoice F-53201 of Aceros del Norte (a Mexican supplier) for the steel screw, declared under 7318.16.99 while
-- the part's fraction is 7318.15.99, sold and originating in the United States (the close's checks against the invoice:
-- material without annex classification, fraction and seller/origin countries differing), and its line 2, in no partida
-- yet, to link to partida 2 on Pop_LinkInvoiceImportExport (ImportExportFormItemHTSCodeDifferentToImportExportFormDetail)
INSERT IGNORE INTO Factura (IdFactura, NumeroFactura, IdCompania, IdMoneda, Estatus, FechaFactura, Tipo, Compra, IdProveedor) VALUES
  (53201, 'F-53201', 1, 2, 0, '2026-11-28', 'I', 1, 9001);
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
-- confirm on TransferenciaPagos (ImportExportFormPaymentProcessed, RemesaModulated)
INSERT IGNORE INTO GT_Prepedimento (IdPrepedimento, IdCompany, TipoOperacion, IdClavePedimento, Consolidated, FechaPresentacion, FechaPago,
  NumeroPedimento, IdAduanaDespacho, ClaveAduana, IdPatente, Patente, FechaEntrada, Referencia, IdEntidadDespacho, IdRegimen, IdEntidadOperacion, Activo, Estatus) VALUES
  (53210, 1, 1, 901, 1, '2026-12-01', '2026-12-01', '6053210', 240, '240', 3901, '3901', '2026-12-02', 'REF-53210', 9103, 7, 1, 1, 'P');
INSERT IGNORE INTO GT_Remesa (IdRemesa, IdPrepedimento, Number, FechaRemesa, Bundles, UserCreated) VALUES
  (53210, 53210, 1, '2026-12-02 09:00:00', 4, 'admin');
-- Invoice F-53202 of Aceros del Norte: 500 kg of cold-rolled steel sheet (7209.16.01), which a SAAI M3 file naming it takes
-- as the line of its partida of that fraction (GT_AplicarDetallePrepedimentoSAAIM): a TL partida without an origin
-- certificate of the line, the line's unit (kg) differing from the partida's and its quantity from the partida's
INSERT IGNORE INTO Factura (IdFactura, NumeroFactura, IdCompania, IdMoneda, Estatus, FechaFactura, Tipo, Compra, IdProveedor) VALUES
  (53202, 'F-53202', 1, 2, 0, '2026-12-05', 'I', 1, 9001);
INSERT IGNORE INTO FacturaDetalle (IdDetalleFactura, IdFactura, Item, IdParte, CantidadUMC, IdUMC, IdFraccion, PrecioUnitario, Total) VALUES
  (53202, 53202, 1, 52772, 500, 10325, 10301, 2.4, 1200),
  (53203, 53202, 2, 52771, 1000, 10326, 10302, 0.1, 100);
-- its screws' line (7318.15.01) has a NAFTA origin certificate that expired in 2025
-- (ImportExportFormWithOriginCertificateExpiredVigency, for a TL partida of that fraction)
INSERT IGNORE INTO ST_CertificadoOrigen (IdCertificadoOrigen, IdCompania, TipoCertificado, Referencia, Vigencia, FechaIni, FechaFin, NumHojas,
  Activo, IsCertificate, FechaCreacion) VALUES
  (53201, 1, 'TLC', 'CO-53201', 1, '2025-01-01', '2025-12-31', 1, 1, 1, '2025-01-01');
INSERT IGNORE INTO ST_CertificadoOrigenDetalle (IdCertificadoOrigenDetalle, IdCertificadoOrigen, IdDetalleFactura, IdParte, IdFraccion,
  FechaInicial, FechaFinal) VALUES
  (53201, 53201, 53203, 52771, 10302, '2025-01-01', '2025-12-31');
