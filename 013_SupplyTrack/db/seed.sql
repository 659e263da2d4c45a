-- SupplyTrack on MariaDB: the seed data of the start path. Re-runnable: rows are added when missing; the seeded
-- user's password, the DEV_IP_LIST setting and the welcome content are set back to these values.
--
-- Sign in at /WEB/Public/SignIn.aspx with company "ST001 / SupplyTrack Demo, S.A. de C.V.", login admin and, in the
-- hash field, the user's password hash as SignIn compares it:
--   C063C70BEB61708E9C54129EC4ED0762BDCA34B9  (= PasswordTool.CreatePasswordHash("supplytrack", "SupplyTrackSalt"))

INSERT IGNORE INTO GT_ENTIDADES (IdEntidad, IdEntidadP, NumeroEntidad, Tipo, RazonSocial, NombreCorto, RFC, Dir1, Dir2, Telefono1, pgWeb1, URLLogo, Contacto, Activo)
VALUES (1, NULL, 'ST001', 'C', 'SupplyTrack Demo, S.A. de C.V.', 'SupplyTrack', 'SDE010101AB1',
        'Av. Industrial 100, Parque Industrial, Monterrey, N.L.', 'Av. Industrial 100, Monterrey, N.L., C.P. 64000', '81 8000 0000',
        '', '', 'admin', 1);

INSERT INTO GT_USERS (Login, UserName, Email, Telefono, IdiomaNotificacion, NumeroEmpleado, PasswordHash, Salt, FechaPassword, Active)
VALUES ('admin', 'Administrador SupplyTrack', 'admin@127.0.0.1', '81 8000 0001', 'es', '0001',
        'C063C70BEB61708E9C54129EC4ED0762BDCA34B9', 'SupplyTrackSalt', NOW(), 1)
ON DUPLICATE KEY UPDATE PasswordHash = VALUES(PasswordHash), Salt = VALUES(Salt), Active = 1;

INSERT IGNORE INTO GT_USUARIOSXENTIDADES (Login, IdEntidad) VALUES ('admin', 1);

-- Group (profile) "Empresa"/"Company": Bienvenida shows the content of setting IdCompanyContent to it
INSERT IGNORE INTO GT_GROUPS (IdGroup, Nombre, Descripcion, Name, Description, Code)
VALUES (1, 'Empresa', 'Usuarios de la empresa', 'Company', 'Company users', 'COMP');
INSERT IGNORE INTO GT_USERSXGROUPS (Login, IdGroup) VALUES ('admin', 1);

-- Objects: the pages of the menu (WEB/Resources/Menu/MainMenu*.xml, attribute Role = IdObject) and rights.
-- 1787 is the dashboard right that SignIn checks (not granted: the user lands on Bienvenida).
INSERT IGNORE INTO GT_OBJECTS (IdObject, IdObjectP, Type, Nombre, Name, Url) VALUES
  (1, NULL, 'P', 'Bienvenida', 'Welcome', '/Formas/Bienvenida.aspx'),
  (1787, NULL, 'R', 'Dashboard', 'Dashboard', NULL);
INSERT IGNORE INTO GT_OBJECTSXGROUPS (IdGroup, IdObject) VALUES (1, 1);

-- Application settings kept in the database (AppSettingsBLL.SelectAppSettingsByKey)
INSERT INTO AppSettings ([Key], Value, Description, Type, Category, Active) VALUES
  ('DEV_IP_LIST', '127.0.0.1', 'Addresses (comma separated) allowed to sign in', 'string', 'Security', 1)
ON DUPLICATE KEY UPDATE Value = VALUES(Value), Active = 1;

-- The welcome page's general content (IdContent 1 = every Id*Content setting of Web.config)
INSERT INTO GeneralContent (IdContent, Culture, Title, Content, IsPrivate) VALUES
  (1, 'es-MX', 'Bienvenido', '<h2>Bienvenido a SupplyTrack</h2><p>Aduanas, comercio exterior y cadena de suministro de SupplyTrack Demo.</p>', 0),
  (1, 'en-US', 'Welcome', '<h2>Welcome to SupplyTrack</h2><p>Customs, foreign trade and supply chain of SupplyTrack Demo.</p>', 0)
ON DUPLICATE KEY UPDATE Title = VALUES(Title), Content = VALUES(Content);

-- Pages as the action log names them (LogActionBLL looks the page up by its file name)
INSERT IGNORE INTO WebForms (IdWebForm, WebFormName) VALUES
  (1, 'SignIn.aspx'), (2, 'Bienvenida.aspx'), (3, 'Tick.ashx'), (4, 'Pag_TaskSearch.aspx'), (5, 'Pag_TaskEdit.aspx');

-- One task, due when first seeded, every 5 minutes
INSERT IGNORE INTO Tasks (IdTask, TaskCode, TaskData, Active, NextExecutionDateUTC, MaxBusyMinutes, MaxErrors, CountErrors,
                          AdditionAmount, AdditionUnit, HoursRangeUTC, RecoverySeconds, StatusText, StatusSemaphore)
VALUES (1, 'Heartbeat', '', 1, UTC_TIMESTAMP() - INTERVAL 1 MINUTE, 5, 10, 0, 5, 'MIN', NULL, 60, 'Pending', 'GREEN');

-- Shared user controls (module 00): packing types (GT_CATALOGOS domain 27), a location's storehouses, a port entry with
-- two package lines, the causes and dynamic actors of purchase-order exceptions (document type POR = 1), milestone
-- statuses and an inbound milestone configuration of the company (a base milestone and its exception).
INSERT IGNORE INTO GT_CATALOGOS (IdCatalogo, IdDominio, Codigo, Nombre, Name, Descripcion, Description, Activo) VALUES
  (2701, 27, 'CAJ', 'Caja', 'Box', 'Caja', 'Box', 1),
  (2702, 27, 'TAR', 'Tarima', 'Pallet', 'Tarima', 'Pallet', 1);
INSERT IGNORE INTO ST_Storehouse (IdStorehouse, IdLocation, StorehouseName, IdStatusWMS, IsDefault, Active) VALUES
  (1, 1, 'Almacen general', NULL, 1, 1),
  (2, 1, 'Almacen fiscal', NULL, 0, 1);
INSERT IGNORE INTO ST_PortEntry (IdPortEntry, IdCompany, IdShipmentTrafico, Number, Reference, ArrivalDate, IdReceivedBy) VALUES
  (1, 1, 1, 'PE-0001', 'REF-0001', '2026-01-10 09:00:00', 'admin');
INSERT IGNORE INTO ST_PortEntryDetail (IdPortEntryDetail, IdPortEntry, Item, OriginalItem, IdPackingType, Quantity, IdStoreLocation,
                                       GrossWeightKg, GrossWeightLb, Brand, IdShipmentEquipment) VALUES
  (1, 1, 1, 1, 2701, 10, 1, 120.5000, 265.6567, 'MARCA A', 1),
  (2, 1, 2, 2, 2702, 4, 2, 800.0000, 1763.6960, 'MARCA B', 2);
INSERT IGNORE INTO ST_DocumentType (IdDocumentType, Code, Nombre, Name) VALUES
  (1, 'POR', 'Orden de compra', 'Purchase order'), (62, 'POE', 'Entrada a puerto', 'Port entry'), (64, 'TRA', 'Trafico', 'Shipment');
INSERT IGNORE INTO ST_Causa (IdCausa, IdDocumentType, Nombre, Name, IsDefault, Activo) VALUES
  (1, 1, 'Retraso del proveedor', 'Supplier delay', 1, 1),
  (2, 1, 'Documentacion incompleta', 'Incomplete documents', 0, 1);
INSERT IGNORE INTO ST_DynamicActors (IdDynamicActor, Code, DisplayName, DisplayNameEn, Description) VALUES
  (1, 'SUPPLIER', 'Proveedor', 'Supplier', 'Supplier of the document'),
  (2, 'CARRIER', 'Transportista', 'Carrier', 'Carrier of the document');
INSERT IGNORE INTO ST_DynamicActorsXDocumentType (IdDynamicActor, IdDocumentType, IsDefault) VALUES (1, 1, 1), (2, 1, 0);
INSERT IGNORE INTO ST_MilestoneStatus (IdMilestoneStatus, StatusCode, StatusCodeEn) VALUES
  (1, 'En transito', 'In transit'),
  (2, 'Entregado', 'Delivered');
INSERT IGNORE INTO ST_MilestoneConfig (IdMilestoneConfig, IdCompany, Code, Descripcion, Description, IdMilestoneStatus, IdDocumentType,
                                       Consecutive, IsBase, Exception, Enabled, Inbound, Active) VALUES
  (1, 1, 'ARR', 'Arribo a puerto', 'Port arrival', 1, 1, 1, 1, 0, 1, 1, 1),
  (2, 1, 'ARR-DLY', 'Retraso en arribo', 'Arrival delay', 1, 1, 1, 0, 1, 1, 1, 1),
  (3, 1, 'DLV', 'Entrega final', 'Final delivery', 2, 1, 2, 1, 0, 1, 1, 1);
-- Currencies (CatCurrency): the freight and service currency lists of the trafic and service-detail controls
INSERT IGNORE INTO CatCurrency (IdCatalog, CodigoISO2, CodigoISO3, Name, Description, Culture, Active) VALUES
  (1, 'MX', 'MXN', 'Peso mexicano', 'Mexican peso', 'es-MX', 1),
  (2, 'US', 'USD', 'Dolar americano', 'US dollar', 'es-MX', 1);
-- Shipment legs of the seeded shipments 1 and 2 (ST_ShipmentTrafico): freight, cargo, box and equipment types, each
-- leg with two equipments, and the clearance dispatch dates.
INSERT IGNORE INTO ST_FreightType (IdFreightType, Descripcion, Description) VALUES (1, 'Prepagado', 'Prepaid'), (2, 'Por cobrar', 'Collect');
INSERT IGNORE INTO ST_ChargeType (IdChargeType, Code, Descripcion, Description) VALUES (1, 'FCL', 'Carga completa', 'Full load'), (2, 'LCL', 'Carga consolidada', 'Consolidated load');
INSERT IGNORE INTO ST_TipoCaja (IdTipoCaja, Descripcion, Description) VALUES (1, 'Seca', 'Dry van'), (2, 'Refrigerada', 'Reefer');
INSERT IGNORE INTO ST_CatEquipmentType (IdCatalog, Code, Descripcion, Description) VALUES (1, '40HC', 'Contenedor 40 pies', '40 ft container'), (2, '53TR', 'Caja 53 pies', '53 ft trailer');
INSERT IGNORE INTO ST_ShipmentTraficoPEPO (IdShipmentTraficoPEPO, IdShipmentTrafico, CarrierName, BLMasterGuide, BLHouseGuide, AmountFreight,
       IdCurrency, IdFreightType, Bulks, GenericDescription, ShipmentDate, IdShipmentTransportType, Linea1, Linea2, ArrivalPOSDate) VALUES
  (1, 1, 'Naviera del Pacifico', 'MBL-0001', 'HBL-0001', 1500.0000, 2, 1, 12, 'Partes automotrices', '2026-01-02 10:00:00', 1, 'MSC', 'V-101', '2026-01-05 08:00:00'),
  (2, 2, 'Transportes del Norte', 'MBL-0002', 'HBL-0002', 800.0000, 1, 2, 4, 'Arneses', '2026-01-03 12:00:00', 1, 'TDN', 'XYZ-123', '2026-01-04 09:00:00');
INSERT IGNORE INTO ST_ShipmentTraficoPOPD (IdShipmentTraficoPOPD, IdShipmentTrafico, ETA, DateArrivalPort, ETAPreAlert, DepartureDate,
       IdShipmentTransportType, Transhipment, Transbordo, Linea1, Linea2) VALUES
  (1, 1, '2026-01-09 08:00:00', '2026-01-10 09:00:00', '2026-01-09 08:00:00', '2026-01-06 18:00:00', 1, 0, 0, 'MSC', 'V-101'),
  (2, 2, '2026-01-06 08:00:00', NULL, NULL, '2026-01-04 18:00:00', 1, 0, 1, 'TDN', 'XYZ-123');
INSERT IGNORE INTO ST_ShipmentTraficoEquipment (IdShipmentTraficoEquipment, IdShipmentTrafico, Transbordo) VALUES (1, 1, 0), (2, 2, 1);
INSERT IGNORE INTO ST_ShipmentEquipment (IdShipmentEquipment, IdShipmentTrafico, IdShipmentTraficoPEPO, IdShipmentTraficoPOPD,
       IdShipmentTraficoEquipment, EquipmentNumber, IdEquipmentType, IdCargoType, IdBoxType) VALUES
  (1, 1, 1, NULL, NULL, 'MSCU1234567', 1, 1, 1),
  (2, 1, 1, NULL, NULL, 'MSCU7654321', 1, 1, 2),
  (3, 1, NULL, 1, NULL, 'MSCU1234567', 1, 1, 1),
  (4, 1, NULL, 1, NULL, 'MSCU7654321', 1, 1, 2),
  (5, 1, NULL, NULL, 1, 'MSCU1234567', 1, 1, 1),
  (6, 1, NULL, NULL, 1, 'MSCU7654321', 1, 1, 2);
INSERT IGNORE INTO ST_ShipmentTraficoPDADespacho (IdShipmentTraficoPDADespacho, IdShipmentTrafico, BLDate, ApplicationDatePrevio, PrevioDate,
       ApplicationDateAdvance, DispatchAppointment) VALUES
  (1, 1, '2026-01-08 00:00:00', '2026-01-10 10:00:00', '2026-01-11 10:00:00', '2026-01-10 12:00:00', '2026-01-12 08:00:00'),
  (2, 2, '2026-01-04 00:00:00', NULL, NULL, NULL, '2026-01-07 08:00:00');
-- The shipments' invoices (Factura) with their purchase orders, the audit that completed shipment 1's file and its
-- digitalised documents.
INSERT IGNORE INTO Factura (IdFactura, NumeroFactura, IdCompania, IdMoneda, Estatus) VALUES
  (9001, 'INV-9001', 1, 2, 0),
  (9002, 'INV-9002', 1, 2, 0);
INSERT IGNORE INTO ST_InvoiceXShipmentTrafico (IdInvoiceXShipmentTrafico, IdShipmentTrafico, IdInvoice, OrderNumber, OrderDate) VALUES
  (1, 1, 9001, 'PO-1001', '05/01/2026'),
  (2, 1, 9002, 'PO-1002,PO-1003', '05/01/2026,06/01/2026');
INSERT IGNORE INTO ST_AuditXDocumentType (IdAuditXDocumentType, IdShipmentTrafico, IdDocumentType, Login, CreatedDate) VALUES
  (1, 1, 1, 'admin', '2026-01-09 11:30:00');
INSERT IGNORE INTO ST_AttachedFile (IdAttachedFile, DocumentType, DocumentID, FileName, FileGUID, eDocument, eDocumentDate, DigitalizationDate) VALUES
  (1, 'TRA', 1, 'BL-0001.pdf', 'a1b2c3d4-0000-0000-0000-000000000001', 'COVE0001', '2026-01-09 12:00:00', '2026-01-09 12:00:00'),
  (2, 'TRA', 1, 'Factura-9001.pdf', 'a1b2c3d4-0000-0000-0000-000000000002', 'COVE0002', '2026-01-09 13:00:00', NULL);
-- Shipment 1's package lines on their way to the final destination: one received, one pending
INSERT IGNORE INTO ST_ShipmentTraficoPDADF (IdShipmentTraficoPDADF, IdShipmentTrafico, IdPortEntryDetail, IdCargoOrder, QuantityBundlesScanned,
       ReceiptDate, ReceivedBy, EIRNumber, EIRDate, SpecialInstructions) VALUES
  (1, 1, 1, 1, 10, '2026-01-14 16:00:00', 'Juan Perez', 'EIR-0001', '2026-01-14 17:00:00', 'Entregar en anden 3'),
  (2, 1, 2, 2, NULL, NULL, NULL, NULL, NULL, NULL);
-- Shipment 1's merchandise: each invoice's goods in an equipment, received as the port entry's package lines 1 and 2
INSERT IGNORE INTO ST_InvoiceMerchandiseTrafico (IdInvoiceMerchandiseTrafico, IdShipmentTrafico, IdInvoiceXShipmentTrafico, IdShipmentEquipment) VALUES
  (1, 1, 1, 5),
  (2, 1, 2, 6);
UPDATE ST_PortEntryDetail SET IdInvoiceMerchandiseTrafico = IdPortEntryDetail WHERE IdPortEntryDetail IN (1, 2) AND IdInvoiceMerchandiseTrafico IS NULL;
INSERT IGNORE INTO FacturaDetalle (IdDetalleFactura, IdFactura, Item, CantidadUMC, Bulks, TotalWeight, IdPackageType) VALUES
  (9001, 9001, 1, 500.0000, 10, 120.5000, 2701),
  (9002, 9002, 1, 40.0000, 4, 800.0000, 2702);
-- The files a port entry carries: its photographs and the signed receipt, the receipt sent by default with the notice
INSERT IGNORE INTO ST_AttachmentType (IdAttachmentType, TypeKey, DisplayName, DisplayNameEn, MaximumCount) VALUES
  (1, 'PortEntry', 'Acuse de recibo firmado', 'Signed receipt', 1),
  (2, 'PortEntry', 'Fotografias de la mercancia', 'Merchandise photographs', 0);
INSERT IGNORE INTO ST_AttachmentTypeXDocument (IdAttachmentType, DocCode, IdCompany, Mandatory, NotificationDefault) VALUES
  (1, 'POE', NULL, 1, 1),
  (2, 'POE', NULL, 1, 0);
INSERT IGNORE INTO ST_AttachedFile (IdAttachedFile, DocumentType, DocumentID, IdAttachmentType, FileName, FileGUID) VALUES
  (3, 'POE', 1, 1, 'Acuse-PE-0001.pdf', 'a1b2c3d4-0000-0000-0000-000000000003'),
  (4, 'POE', 1, 2, 'Foto-PE-0001.jpg', 'a1b2c3d4-0000-0000-0000-000000000004');
-- Two modulated DODAs of the company (the DODAModulated business event names them)
INSERT IGNORE INTO ST_DODA (IdDoda, IdCompany, IntegrationNumber, TransactionNumber, OperationType, NumeroPedimento, IdStatusML, FechaModulacion, CreatedBy) VALUES
  (1, 1, 'INT-0001', 'DODA-0001', 1, '26 47 3001 6000001', 3, '2026-01-12 10:00:00', 'admin'),
  (2, 1, 'INT-0002', 'DODA-0002', 2, '26 47 3001 6000002', 3, '2026-01-13 11:00:00', 'admin');
-- A pedimento key and two pedimentos, the first paid and covering invoice INV-9001 of shipment 1 (the
-- ImportExportFormModulated event, the trafic controls' pedimento columns and payment dates)
INSERT IGNORE INTO GT_ClavesPedimento (IdClave, Clave) VALUES (1, 'A1');
INSERT IGNORE INTO GT_Prepedimento (IdPrepedimento, IdCompany, TipoOperacion, IdClavePedimento, Rectificacion, Consolidated,
       FechaPresentacion, FechaPago) VALUES
  (1, 1, 1, 1, 0, 0, '2026-01-11 09:00:00', '2026-01-11 12:00:00'),
  (2, 1, 2, 1, 0, 0, '2026-01-12 09:00:00', '2026-01-13 12:00:00');
INSERT IGNORE INTO FacturaXPedimento (IdFacturaXPrepedimento, IdFactura, IdPrepedimento) VALUES (9001, 9001, 1);
