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

-- Two tasks, due when first seeded: the heartbeat every 5 minutes, the programmed milestones every minute (for admin)
INSERT IGNORE INTO Tasks (IdTask, TaskCode, TaskData, Active, NextExecutionDateUTC, MaxBusyMinutes, MaxErrors, CountErrors,
                          AdditionAmount, AdditionUnit, HoursRangeUTC, RecoverySeconds, StatusText, StatusSemaphore)
VALUES (1, 'Heartbeat', '', 1, UTC_TIMESTAMP() - INTERVAL 1 MINUTE, 5, 10, 0, 5, 'MIN', NULL, 60, 'Pending', 'GREEN'),
       (2, 'MilestoneProgrammed', 'admin', 1, UTC_TIMESTAMP() - INTERVAL 1 MINUTE, 5, 10, 0, 1, 'MIN', NULL, 60, 'Pending', 'GREEN');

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
-- The shipments' invoices (the seeded invoices 9001 and 9002) with their purchase orders, the audit that completed
-- shipment 1's file and its digitalised documents.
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
-- Invoice 9001 of shipment 1 cleared by the seeded pedimento 9001 (the trafic controls' pedimento columns and payment dates)
INSERT IGNORE INTO FacturaXPedimento (IdFacturaXPrepedimento, IdFactura, IdPrepedimento) VALUES (8001, 9001, 9001);
-- The shared report user controls (module 00): two rows of what each report lists, for the company ST001 (ids 901+)
INSERT IGNORE INTO GT_ENTIDADES (IdEntidad, IdEntidadP, NumeroEntidad, Tipo, RazonSocial, NombreCorto, RFC, Activo) VALUES
  (901, 1, 'CL901', 'L', 'Cliente Norte, S.A. de C.V.', 'Cliente Norte', 'CNO010101AB1', 1),
  (902, 1, 'TR902', 'T', 'Transportes del Bajío, S.A. de C.V.', 'Transp. Bajío', 'TBA010101AB2', 1),
  (903, 1, 'PR903', 'P', 'Proveedora Industrial, S.A. de C.V.', 'Prov. Industrial', 'PIN010101AB3', 1);
INSERT IGNORE INTO Parte (IdParte, IdCompania, NumeroParteCompania, Tipo, DescParte, Activo) VALUES
  (901, 1, 'MP-901', 'P', 'Lámina de acero rolada en frío', 1),
  (902, 1, 'MP-902', 'P', 'Tornillo hexagonal 1/4', 1),
  (903, 1, 'PT-903', 'M', 'Gabinete metálico GM-1', 1),
  (904, 1, 'PT-904', 'M', 'Gabinete metálico GM-2', 1);
INSERT IGNORE INTO GT_ClavesPedimento (IdClave, Clave) VALUES (901, 'IN'), (902, 'V1');
-- two temporary import pedimentos with two items each (balances, expiry, a Regla 8a permit)
INSERT IGNORE INTO GT_Prepedimento (IdPrepedimento, IdCompany, TipoOperacion, IdClavePedimento, Rectificacion, Consolidated,
  FechaPresentacion, FechaPago, NumeroPedimento, IdAduanaDespacho, ClaveAduana, IdPatente, Patente, FechaEntrada) VALUES
  (901, 1, 1, 901, 0, 0, '2026-01-12', '2026-01-12', '6000901', 240, '240', 3901, '3901', '2026-01-13'),
  (902, 1, 1, 901, 0, 0, '2026-02-09', '2026-02-10', '6000902', 240, '240', 3901, '3901', '2026-02-11');
INSERT IGNORE INTO GT_DetallePrepedimento (IdDetallePrepedimento, IdPrepedimento, NumeroPartida, NumeroFactura, FechaFactura,
  IdParte, Descripcion, Fraccion, Cantidad, CantidadUMT, SaldoActual, PrecioUnitario, ValorDolares, ValorComercial,
  ValorAduana, FechaVencimiento, NumeroPermiso, ValorDolaresPermiso, CantidadPermiso, ActivoFijo) VALUES
  (901, 901, 1, 'INV-A901', '2026-01-05', 901, 'Lámina de acero rolada en frío', '72091601', 1000, 1000, 400, 2.5, 2500, 47500, 47600, '2027-07-12', 'R8-2026-001', 10000, 5000, 0),
  (902, 901, 2, 'INV-A901', '2026-01-05', 902, 'Tornillo hexagonal 1/4', '73181501', 5000, 12.5, 5000, 0.1, 500, 9500, 9520, '2027-07-12', NULL, NULL, NULL, 0),
  (903, 902, 1, 'INV-A902', '2026-02-02', 901, 'Lámina de acero rolada en frío', '72091601', 800, 800, 800, 2.5, 2000, 38000, 38100, '2027-08-10', 'R8-2026-001', 10000, 5000, 0),
  (904, 902, 2, 'INV-A902', '2026-02-02', 902, 'Tornillo hexagonal 1/4', '73181501', 2000, 5, 1500, 0.1, 200, 3800, 3810, '2027-08-10', NULL, NULL, NULL, 1);
INSERT IGNORE INTO ST_InventoryAdjustment (IdInventoryAdjustment, IdCompany, AdjustmentType, IdPart, Quantity, PartUnitOfMeasure,
  AdjustmentUnitOfMeasure, Reference, Explanation, Class, ModifiedDate) VALUES
  (901, 1, 'Entrada', 901, 25, 'KG', 'KG', 'AJ-901', 'Conteo físico mayor al sistema', 'Conteo', '2026-03-02 10:00'),
  (902, 1, 'Salida', 902, 120, 'PZA', 'PZA', 'AJ-902', 'Material dañado', 'Merma', '2026-03-05 16:30');
INSERT IGNORE INTO ST_WebService (IdWebService, WebServiceName, Name, Url, DisplayName, Active) VALUES
  (901, 'LogisticInvoicesWS', 'LogisticInvoices', '/Servicios/V2/WSTransfer.asmx?LogisticInvoices', 'Facturas', 1),
  (902, 'PartsModelsWS', 'PartsModels', '/Servicios/V2/WSTransfer.asmx?PartsModels', 'Partes', 1);
INSERT IGNORE INTO LogWebService (Id_Log, IdWebService, Login, IP, Path, Description, DateExecution, Notified) VALUES
  (901, 901, 'admin', '127.0.0.1', '/Servicios/V2/WSTransfer.asmx?LogisticInvoices', 'LogisticInvoices', '2026-03-10 09:00', 0),
  (902, 902, 'admin', '127.0.0.1', '/Servicios/V2/WSTransfer.asmx?PartsModels', 'PartsModels', '2026-03-11 11:00', 0);
INSERT IGNORE INTO LogWebServiceDetail (Id_LogDetail, Id_Log, Date, LogError, Element, DocReference, DocNumber) VALUES
  (901, 901, '2026-03-10 09:00', 'La moneda USX no existe', NULL, 'Factura', 'INV-W901'),
  (902, 902, '2026-03-11 11:00', 'La parte MP-999 no existe', NULL, 'Parte', 'MP-999'),
  (903, 902, '2026-03-11 11:01', '', NULL, 'Parte', 'MP-901');
INSERT IGNORE INTO ST_MaterialStructure (IdMaterialStructure, IdCompany, IdModel, IdPart, Quantity, Waste, Scrap, Standard, StartDate, EndDate) VALUES
  (901, 1, 903, 901, 2.5, 0.1, 0.05, 1, '2026-01-01', NULL),
  (902, 1, 903, 902, 12, 0, 0.5, 1, '2026-01-01', NULL);
INSERT IGNORE INTO ST_ConsumptionOrder (IdConsumptionOrder, IdCompany, WorkOrderNumber, IdSalesOrder, SalesOrderNumber, IdShippingNotice,
  IdModel, IdPart, ProductQuantity, Incorporated, Scrap, Wastage, Variance, Date, Origin) VALUES
  (901, 1, 'WO-901', NULL, NULL, NULL, 903, 901, 100, 250, 5, 10, 0, '2026-03-03', 'W'),
  (902, 1, 'WO-901', NULL, NULL, NULL, 903, 902, 100, 1200, 50, 0, 0, '2026-03-03', 'W');
INSERT IGNORE INTO Factura (IdFactura, NumeroFactura, IdCompania, IdMoneda, Estatus, IdCliente, FechaFactura, IdUbicacionProveedor, IdUbicacionCliente) VALUES
  (901, 'EXP-901', 1, 2, 1, 901, '2026-03-15', 1, 1201),
  (902, 'EXP-902', 1, 2, 1, 901, '2026-03-20', 1, 1201);
INSERT IGNORE INTO ST_InvoiceDischarge (IdInvoiceDischarge, IdFactura, IdModel, ModelQuantity, IdDetallePrepedimento, PreviousQty, Incorporado, Scrap, Merma) VALUES
  (901, 901, 903, 100, 901, 1000, 250, 5, 10),
  (902, 902, 903, 120, 901, 735, 300, 6, 12);
INSERT IGNORE INTO PackageType (IdPackageType, Culture, IdCatalogo, Code, Description, Active) VALUES
  (1, 'es-MX', NULL, 'CJ', 'Caja', 1), (1, 'en-US', NULL, 'BX', 'Box', 1),
  (2, 'es-MX', NULL, 'TA', 'Tarima', 1), (2, 'en-US', NULL, 'PL', 'Pallet', 1);
INSERT IGNORE INTO ST_BuyerPackage (IdBuyerPackage, IdCompany, TrackingNumber, FTN, IdPackageType, IdCarrier, IdSupplier, IdPart,
  IdOrder, OrderNumber, Project, Quantity, ImportDate) VALUES
  (901, 1, '1Z999AA10123456784', 'FTN-901', 1, 902, 903, 901, NULL, 'PO-901', 'Gabinetes 2026', 40, '2026-03-04'),
  (902, 1, '1Z999AA10123456785', 'FTN-902', 2, 902, 903, 902, NULL, 'PO-902', 'Gabinetes 2026', 3, '2026-03-06');
INSERT IGNORE INTO AVC (IdAVC, IdCompany, NumeroAVC, FechaEmision, ClaveAduana, TipoOperacion, TipoDocumento, ModalidadCruce, TAG,
  NumeroGafete, Contenedor, Candados, NumeroPedimento, CartaPorte, DatosAdicionales, ValidacionAgencia) VALUES
  (901, 1, 'AVC26000901', '2026-03-12 08:00', '240', 'Importación', 'Pedimento', 'Vehicular', 'TAG901', 'GAF901', 'CAJA-901', 'C1,C2', '6000901', 'CP-901', '', 'VAL-901'),
  (902, 1, 'AVC26000902', '2026-03-13 08:00', '240', 'Importación', 'Pedimento', 'Vehicular', 'TAG902', 'GAF902', 'CAJA-902', 'C3', '6000902', 'CP-902', '', 'VAL-902');
INSERT IGNORE INTO ST_MVDatosAcuse (IdMVDatosAcuse, IdNManifestacionValor, nombreORazonSocialSolicitante, rfcSolicitante, fechaYHoraRecepcion,
  rfcImportador, nombreORazonSocialImportador, operacion, eDocument, coves, selloDigitalSolicitante, selloDigitalVentanilla, cadenaOriginal, Mensaje) VALUES
  (901, 901, 'SupplyTrack Demo, S.A. de C.V.', 'SDE010101AB1', '2026-03-12 10:00', 'SDE010101AB1', 'SupplyTrack Demo, S.A. de C.V.', 'Importación', '0170260000901', 'COVE260000901', 'sello-s-901', 'sello-v-901', '||901||', 'Recibida'),
  (902, 902, 'SupplyTrack Demo, S.A. de C.V.', 'SDE010101AB1', '2026-03-13 10:00', 'SDE010101AB1', 'SupplyTrack Demo, S.A. de C.V.', 'Importación', '0170260000902', 'COVE260000902', 'sello-s-902', 'sello-v-902', '||902||', 'Recibida');
INSERT IGNORE INTO ST_MVCove (IdMVCove, IdNManifestacionValor, COVE, Incoterm, Vinculacion, MetodoValoracion, NumeroPedimento, Patente, ClaveAduana,
  Incrementables, Decrementables, PrecioPagado, PrecioPorPagar, CompensoPago, FechaPago, FormaPago, Moneda, TipoCambio, EDocument) VALUES
  (901, 901, 'COVE260000901', 'FCA', 'No', 'Valor de transacción', '6000901', '3901', '240', 150, 0, 2500, 0, 0, '2026-01-10', 'Transferencia', 'USD', 17.1, '0170260000901'),
  (902, 901, 'COVE260000902', 'FCA', 'No', 'Valor de transacción', '6000901', '3901', '240', 0, 20, 500, 100, 0, '2026-01-10', 'Transferencia', 'USD', 17.1, '0170260000902');
INSERT IGNORE INTO GT_ContenedoresXPedimento (IdContenedorXPedimento, IdPrepedimento, NumeroContenedor) VALUES
  (901, 901, 'MSKU9010001'), (902, 902, 'MSKU9020001');
INSERT IGNORE INTO GT_PartialShipment (IdPartialShipment, IdPrepedimento, Consecutivo, PlateNumber, CodigoBarras, FechaSalida) VALUES
  (901, 901, 1, 'TX-4F52A1 PLACA-CAJA 82UP3K', '3901600090101', '2026-01-14 07:30'),
  (902, 901, 2, 'TX-7H21B9', '3901600090102', '2026-01-15 07:30');
INSERT IGNORE INTO Settings (IdCompany) VALUES (1);
INSERT IGNORE INTO GT_CATALOGOS (IdCatalogo, IdDominio, Codigo, Nombre, Name, StringVar1, Activo) VALUES
  (240, 44, '240', 'Nuevo Laredo, Tamps.', 'Nuevo Laredo, Tamps.', '240', 1),
  (800, 44, '800', 'Colombia, N.L.', 'Colombia, N.L.', '800', 1);
INSERT IGNORE INTO GT_Patentes (IdPatente, Numero, Patente, Nombre) VALUES
  (3901, '3901', '3901', 'Agencia Aduanal Norte'), (3902, '3902', '3902', 'Agencia Aduanal Frontera');
INSERT IGNORE INTO ST_ListDocument (IdListDocument, IdCompany, Folio, IdAduana, IdPatente, IdCarrier, CAAT, OperationType, ReleaseDate, Modulated, Login, ModifiedDate) VALUES
  (901, 1, 'RD-901', 240, 3901, 902, 'CAAT902', '1', '2026-01-14', 0, 'admin', '2026-01-14'),
  (902, 1, 'RD-902', 240, 3901, 902, 'CAAT902', '1', '2026-02-12', 0, 'admin', '2026-02-12');
INSERT IGNORE INTO ST_ListDocumentDetail (IdListDocumentDetail, IdListDocument, IdPrepedimento, IdContainer, IdFactura) VALUES
  (901, 901, 901, 901, NULL), (902, 902, 902, 902, NULL);
-- What the search boxes of quotes, TPS invoices, withdrawals, max/min events, ships and carriers, freight quotations,
-- insurances, pickup requests, patents, pre-packing lists and users find (two of each): a freight forwarder, an
-- insurance company and a customs broker of the company, the air and sea transport types, two planners
INSERT IGNORE INTO GT_ENTIDADES (IdEntidad, IdEntidadP, NumeroEntidad, Tipo, RazonSocial, NombreCorto, RFC, Dir1, Activo) VALUES
  (9101, 1, 'PROV101', 'P', 'Logística Global del Bajío, S.A. de C.V.', 'Logística Global', 'LGB990101AA1', 'Blvd. Aeropuerto 300', 1),
  (9102, 1, 'PROV102', 'P', 'Seguros de Carga Monterrey, S.A.', 'Seguros Carga', 'SCM980202BB2', 'Av. Constitución 500', 1),
  (9103, 1, 'AA3420', 'A', 'Agencia Aduanal Fronteriza, S.C.', 'AA Fronteriza', 'AAF970303CC3', 'Av. Puente Colombia 12', 1);
INSERT IGNORE INTO ST_ServiceQuote (IdQuote, IdCompany, QuoteNumber, IdSupplier, IdCurrency, Date, DateStart, DateEnd, SupplierQuoteNumber, SupplierQuoteDate, Premium, Buyer) VALUES
  (9101, 1, 'COT-9101', 9101, 1902, '2026-01-10', '2026-01-10', '2026-12-31', 'LG-Q-501', '2026-01-08', 'N', 'admin'),
  (9102, 1, 'COT-9102', 9101, 1902, '2026-02-05', '2026-02-05', '2026-12-31', 'LG-Q-502', '2026-02-03', 'Y', 'admin');
INSERT IGNORE INTO ST_TPSInvoice (IdTPSInvoice, IdCompania, NumeroFactura, FechaFactura, IdEntidadElaboro, IdMoneda, ValorServicios, Comentarios) VALUES
  (9101, 1, 'TPS-9101', '2026-01-25', 9101, 2, 1500.00, 'Flete Laredo - Monterrey'),
  (9102, 1, 'TPS-9102', '2026-02-20', 9101, 2, 2300.00, 'Flete Nuevo Laredo - Saltillo');
INSERT IGNORE INTO ST_WWithdrawal (IdWWithdrawal, IdCompany, Number, Date, Login, Remarks) VALUES
  (9101, 1, 'SAL-9101', '2026-01-26', 'admin', NULL),
  (9102, 1, 'SAL-9102', '2026-02-21', 'admin', NULL);
INSERT IGNORE INTO ST_MaxMinEvent (IdMaxMinEvent, IdCompany, Date, DeliveryDate, RequiredQty, Status, Actor) VALUES
  (9101, 1, '2026-01-12', '2026-01-19', 200, 'P', 'admin'),
  (9102, 1, '2026-02-09', '2026-02-16', 350, 'P', 'admin');
INSERT IGNORE INTO ST_ShipmentTransportType (IdShipmentTransportType, CODE, Description) VALUES
  (1, 'AIR', 'Aéreo'), (2, 'SEA', 'Marítimo'), (3, 'LAND', 'Terrestre');
INSERT IGNORE INTO ST_Carrier3 (IdCarrier3, IdCompany, NombreCorto, Nombre, Tipo, UrlPage, Activo) VALUES
  (9101, 1, 'MAERSK', 'Maersk Line', 2, 'www.maersk.com', 1),
  (9102, 1, 'MSC', 'Mediterranean Shipping Company', 2, 'www.msc.com', 1),
  (9103, 1, 'AEROMEX', 'Aeroméxico Cargo', 1, 'www.aeromexicocargo.com', 1),
  (9104, 1, 'LUFTHANSA', 'Lufthansa Cargo', 1, 'www.lufthansa-cargo.com', 1);
INSERT IGNORE INTO ST_Ship (IdShip, IdCarrier3, ShipName) VALUES
  (9101, 9101, 'MAERSK ESSEN'), (9102, 9102, 'MSC OSCAR');
INSERT IGNORE INTO GT_Tabulador (IdTabulador, NumReferencia, IdEntidad, IdProveedorTransporte, IdMoneda, TiempoTransito, UMTiempo, MontoMinimo, Fecha, Activo, Valida, CreadoPor) VALUES
  (9101, 'TAB-9101', 1, 9101, 2, 2, 'D', 850, '2026-01-05', 1, 1, 'admin'),
  (9102, 'TAB-9102', 1, 9101, 2, 3, 'D', 1200, '2026-02-01', 1, 1, 'admin');
INSERT IGNORE INTO ST_Insurance (IdInsurance, IdCompany, InsuranceNumber, Description, IdInsuranceSupplier, InsuranceType, IdCurrency, Percentage, Minimum, StartValidityDate, EndValidityDate) VALUES
  (9101, 1, 'POL-9101', 'Póliza de carga terrestre', 2111, 'P', 2, 0.35, 50, '2026-01-01', '2026-12-31'),
  (9102, 1, 'POL-9102', 'Póliza de carga marítima', 2111, 'P', 2, 0.45, 75, '2026-01-01', '2026-12-31');
INSERT IGNORE INTO ST_PickupRequest (IdPickupRequest, IdCompany, Date, Login, IdSupplier, IdCarrier, SpecialInstructions, Sent, Active) VALUES
  (9101, 1, '2026-01-27', 'admin', 9101, 9101, 'Recolectar en andén 3', 1, 1),
  (9102, 1, '2026-02-22', 'admin', 9101, 9101, NULL, 0, 1);
INSERT IGNORE INTO GT_Patentes (IdPatente, Numero, Nombre, CURP, RFC, Tipo, IdPais, Pais, Activo) VALUES
  (9101, '3420', 'Juan Pérez Garza', 'PEGJ700101HNLRRN09', 'PEGJ700101AB1', '1', 1, 'México', 1),
  (9102, '3945', 'María López Treviño', 'LOTM750202MNLPRR01', 'LOTM750202CD2', '1', 1, 'México', 1);
INSERT IGNORE INTO GT_EntidadesXPatente (IdEntidadesXPatente, IdPatente, IdEntidad, Activo) VALUES
  (9101, 9101, 9103, 1), (9102, 9102, 9103, 1);
INSERT IGNORE INTO ST_PrePackingList (IdPrePackingList, IdCompany, PrePackingListNumber, IdSupplier, CreationDate, Closed) VALUES
  (9101, 1, 'PPL-9101', 9101, '2026-01-23', 0),
  (9102, 1, 'PPL-9102', 9101, '2026-02-18', 1);
INSERT IGNORE INTO GT_GROUPS (IdGroup, Nombre, Descripcion, Name, Description, Code) VALUES
  (9101, 'Planeadores', 'Planeadores de materiales', 'Planners', 'Material planners', 'PL');
INSERT IGNORE INTO GT_USERS (Login, UserName, Email, IdiomaNotificacion, Active) VALUES
  ('planner1', 'Laura Planeadora', 'planner1@127.0.0.1', 'es', 1),
  ('planner2', 'Carlos Planeador', 'planner2@127.0.0.1', 'es', 1);
INSERT IGNORE INTO GT_USERSXGROUPS (Login, IdGroup) VALUES ('planner1', 9101), ('planner2', 9101);
INSERT IGNORE INTO GT_USUARIOSXENTIDADES (Login, IdEntidad) VALUES ('planner1', 1), ('planner2', 1);
-- What the shared search boxes find (two of each): two suppliers and a carrier of the company, a location of each
-- supplier and a plant of the company (with its yard), two parts, invoices, BLs, incoterms, purchase orders with a
-- line each, releases, WMS and YMS receptions, cargo releases and pedimentos
INSERT IGNORE INTO GT_ENTIDADES (IdEntidad, IdEntidadP, NumeroEntidad, Tipo, RazonSocial, NombreCorto, RFC, Dir1, Ciudad, Estado, Pais, IdPais, CP, Activo) VALUES
  (9001, 1, 'PROV001', 'P', 'Aceros del Norte, S.A. de C.V.', 'Aceros Norte', 'ANO990101AA1', 'Av. Acero 10', 'Monterrey', 'Nuevo León', 'México', 1, '64000', 1),
  (9002, 1, 'PROV002', 'P', 'Plásticos Industriales, S.A. de C.V.', 'Plásticos', 'PIN980202BB2', 'Calle Resina 22', 'Saltillo', 'Coahuila', 'México', 1, '25000', 1),
  (9003, 1, 'TRANS001', 'T', 'Transportes Rápidos, S.A. de C.V.', 'Transportes', 'TRA970303CC3', 'Carretera 57 km 5', 'San Luis Potosí', 'San Luis Potosí', 'México', 1, '78000', 1);
INSERT IGNORE INTO GT_UBICACIONES (IdUbicacion, IdEntidad, NumeroUbicacion, Descripcion, Domicilio, Ciudad, Estado, CP, YMS, WMS, LocationManager, Activo) VALUES
  (9001, 9001, 'UBPROV001', 'Planta Aceros del Norte', 'Av. Acero 10', 'Monterrey', 'Nuevo León', '64000', 0, 0, NULL, 1),
  (9002, 9002, 'UBPROV002', 'Bodega Plásticos Industriales', 'Calle Resina 22', 'Saltillo', 'Coahuila', '25000', 0, 0, NULL, 1),
  (9003, 1, 'PLANTA01', 'Planta Monterrey', 'Av. Industrial 100', 'Monterrey', 'Nuevo León', '64000', 1, 1, 'admin', 1);
INSERT IGNORE INTO Parte (IdParte, IdCompania, NumeroParteCompania, Tipo, DescParte, Activo) VALUES
  (9001, 1, 'PN-1001', 'P', 'Lámina de acero 1 mm', 1),
  (9002, 1, 'PN-1002', 'P', 'Tapa de plástico 50 mm', 1);
INSERT IGNORE INTO Factura (IdFactura, NumeroFactura, IdCompania, IdMoneda, Estatus, FechaFactura, Tipo, TemporaryNumber, Activo, IdUbicacionProveedor, IdUbicacionCliente) VALUES
  (9001, 'FAC-9001', 1, 2, 0, '2026-01-15', 'F', 'T-9001', 1, 9001, 1),
  (9002, 'FAC-9002', 1, 2, 0, '2026-02-10', 'F', 'T-9002', 1, 9002, 1);
INSERT IGNORE INTO ST_DocumentoTransporte (IdDocumentoTransporte, IdCompania, Guia1, TipoTransporte, IdTransportista, FechaSalida, Activo) VALUES
  (9001, 1, 'BL-9001', 'Terrestre', 9003, '2026-01-16', 1),
  (9002, 1, 'BL-9002', 'Terrestre', 9003, '2026-02-11', 1);
INSERT IGNORE INTO CatIncoterm (IdCatalog, Name, Description, Active) VALUES
  (1, 'EXW', 'Ex Works', 1), (2, 'FCA', 'Free Carrier', 1), (3, 'DAP', 'Delivered At Place', 1);
INSERT IGNORE INTO ST_OrdenCompra (IdOrden, IdCompania, NumeroOrden, Tipo, IdProveedor, IdCliente, IdIncoterm, FechaOrden, Abierta, Activo) VALUES
  (9001, 1, 'OC-9001', 'P', 9001, NULL, 1, '2026-01-05', 1, 1),
  (9002, 1, 'OC-9002', 'P', 9002, NULL, 2, '2026-02-01', 1, 1);
INSERT IGNORE INTO ST_PartesXOrdenCompra (IdPartesXOrdenCompra, IdOrden, Item, IdParte, CantidadUMC, PrecioUnitario, NumeroParteXProveedor) VALUES
  (9001, 9001, 1, 9001, 500, 12.5, 'AN-LAM-1'),
  (9002, 9002, 2, 9002, 1000, 0.75, 'PI-TAP-50');
INSERT IGNORE INTO ST_Release (IdRelease, IdCompany, Number, IdOrderDetail, IdSupplierLocation, IdCustomerLocation, IdOriginLocation,
                               IdDestinationLocation, Date, Type, Status, CreationMode, Closed, Accumulated, OrderQuantity, CreatedBy) VALUES
  (9001, 1, 'REL-9001', 9001, 9001, 9003, 9001, 9003, '2026-01-20', 'P', 'A', 'M', 0, 0, 500, 'admin'),
  (9002, 1, 'REL-9002', 9002, 9002, 9003, 9002, 9003, '2026-02-15', 'P', 'A', 'M', 0, 0, 1000, 'admin');
INSERT IGNORE INTO Reception (IdReception, IdCompany, Number, Date, IdLocation, Login) VALUES
  (9001, 1, 'REC-9001', '2026-01-22', 9003, 'admin'), (9002, 1, 'REC-9002', '2026-02-17', 9003, 'admin');
INSERT IGNORE INTO YMSReception (IdYMSReception, IdCompany, Date, IdLocation) VALUES
  (9001, 1, '2026-01-21', 9003), (9002, 1, '2026-02-16', 9003);
INSERT IGNORE INTO CargoRelease (IdCargoRelease, IdCompany, Number, Date, IdLocation) VALUES
  (9001, 1, 'CR-9001', '2026-01-18', 9001), (9002, 1, 'CR-9002', '2026-02-13', 9002);
INSERT IGNORE INTO GT_ClavesPedimento (IdClave, Clave) VALUES (1, 'A1');
INSERT IGNORE INTO GT_Prepedimento (IdPrepedimento, IdCompany, TipoOperacion, IdClavePedimento, FechaPresentacion, FechaPago, NumeroPedimento, Referencia) VALUES
  (9001, 1, 1, 1, '2026-01-19', '2026-01-19', '26 24 3420 6000123', 'REF-9001'),
  (9002, 1, 2, 1, '2026-02-14', '2026-02-14', '26 24 3420 6000124', 'REF-9002');
-- Module 00 (shared controls): two shipments of the demo company, waiting for pick-up (Status 1), that the dashboard
-- controls show; the first one marked urgent
INSERT IGNORE INTO ST_ShipmentTrafico (IdShipmentTrafico, TrackingNumber, IdCompany, IdShipmentOf, Inbound, OperationType, Status,
                                       IsUrgent, SendNotification, CreatedDate)
VALUES (1, 'TR-0001', 1, 1, 'I', 'I', '1', 1, 0, NOW()),
       (2, 'TR-0002', 1, 1, 'E', 'E', '1', 0, 0, NOW());

-- Global notification placeholders (NotificationBody lists them; the second one only in exception notifications)
INSERT IGNORE INTO ST_GlobalReplacement (IdGlobalReplacement, Placeholder, Description, Exception)
VALUES (1, '#CompanyName#', 'Company name', 0),
       (2, '#ExceptionNumber#', 'Exception number', 1);
-- Module 00 report filters: what their drop-downs list
-- General catalog: countries (1), transport types (3), material types (21), regímenes (38), aduanas (44)
INSERT IGNORE INTO GT_CATALOGOS (IdCatalogo, IdDominio, Codigo, Nombre, Name, Descripcion, Description, StringVar1, Activo) VALUES
  (1, 1, 'MX', 'México', 'Mexico', 'México', 'Mexico', 'MEX', 1),
  (2, 1, 'US', 'Estados Unidos', 'United States', 'Estados Unidos de América', 'United States of America', 'USA', 1),
  (3, 3, 'T', 'Terrestre', 'Road', 'Autotransporte', 'Road freight', '7', 1),
  (4, 3, 'M', 'Marítimo', 'SEA', 'Transporte marítimo', 'Sea freight', '1', 1),
  (5, 21, 'MAQ', 'Maquinaria', 'Machinery', 'Maquinaria y equipo', 'Machinery and equipment', NULL, 1),
  (6, 21, 'HER', 'Herramienta', 'Tooling', 'Herramienta', 'Tooling', NULL, 1),
  (7, 38, 'IMD', 'Importación definitiva', 'Definitive import', 'Importación definitiva', 'Definitive import', 'IMD', 1),
  (8, 38, 'ITE', 'Importación temporal', 'Temporary import', 'Importación temporal (IMMEX)', 'Temporary import (IMMEX)', 'ITE', 1),
  (9, 44, '240', 'Nuevo Laredo', 'Nuevo Laredo', 'Aduana de Nuevo Laredo', 'Nuevo Laredo customs', '240', 1),
  (10, 44, '800', 'Colombia', 'Colombia', 'Aduana de Colombia, N.L.', 'Colombia, N.L. customs', '800', 1);

-- The company's customs brokers' patents and the aduanas they clear at
INSERT IGNORE INTO GT_PATENTES (IdPatente, IdCompany, Numero, Nombre, RFC, Activo) VALUES
  (1, 1, '3945', 'Agencia Aduanal del Norte', 'AAN900101AA1', 1),
  (2, 1, '1627', 'Despachos Aduanales Frontera', 'DAF900101BB2', 1);
INSERT IGNORE INTO GT_PATENTESXENTIDAD (IdPatente, IdEntidad) VALUES (1, 1), (2, 1);
INSERT IGNORE INTO GT_ADUANASXPATENTE (IdPatente, IdAduana) VALUES (1, 9), (1, 10), (2, 9);

-- Claves de pedimento
INSERT IGNORE INTO GT_ClavesPedimento (IdClave, Clave) VALUES (1, 'A1'), (2, 'IN');

-- Date types of the reports and date intervals, in Spanish and English
INSERT IGNORE INTO TiposFechaReportes (IdTipoFecha, Codigo, CodigoReporte, Descripcion, Cultura) VALUES
  (1, 'FechaPago', 'ReportePedimentos', 'Fecha de pago', 'es-MX'),
  (2, 'FechaPago', 'ReportePedimentos', 'Payment date', 'en-US'),
  (3, 'FechaPresentacion', 'ReportePedimentos', 'Fecha de presentación', 'es-MX'),
  (4, 'FechaPresentacion', 'ReportePedimentos', 'Presentation date', 'en-US'),
  (5, 'FechaRemesa', 'Remesas', 'Fecha de remesa', 'es-MX'),
  (6, 'FechaRemesa', 'Remesas', 'Shipment date', 'en-US'),
  (7, 'FechaPago', 'Remesas', 'Fecha de pago', 'es-MX'),
  (8, 'FechaPago', 'Remesas', 'Payment date', 'en-US'),
  (9, 'FechaApertura', 'PedimentosEliminados', 'Fecha de apertura', 'es-MX'),
  (10, 'FechaApertura', 'PedimentosEliminados', 'Opening date', 'en-US'),
  (11, 'FechaEliminacion', 'PedimentosEliminados', 'Fecha de eliminación', 'es-MX'),
  (12, 'FechaEliminacion', 'PedimentosEliminados', 'Deletion date', 'en-US'),
  (13, 'FechaFactura', 'ActivosFijos', 'Fecha de factura', 'es-MX'),
  (14, 'FechaFactura', 'ActivosFijos', 'Invoice date', 'en-US'),
  (15, 'FechaPago', 'ActivosFijos', 'Fecha de pago', 'es-MX'),
  (16, 'FechaPago', 'ActivosFijos', 'Payment date', 'en-US');
INSERT IGNORE INTO IntervaloFechaReportes (IdIntervalo, CodigoIntervalo, Descripcion, Cultura) VALUES
  (1, 'SemanaActual', 'Semana actual', 'es-MX'),
  (2, 'SemanaActual', 'Current week', 'en-US'),
  (3, 'MesActual', 'Mes actual', 'es-MX'),
  (4, 'MesActual', 'Current month', 'en-US');
-- The company's settings row with its report defaults (the rest keep their defaults)
INSERT IGNORE INTO Settings (IdCompany) VALUES (1);
UPDATE Settings SET TipoFechaRemesa = 5, IntervaloFechaRemesa = 3, DateTypeDefaultPedimentosEliminados = 'FechaEliminacion',
       IntervalDefaultPedimentosEliminados = 'MesActual', DateTypeDefaultAssets = 'FechaFactura', IntervalDefaultAssets = 'MesActual'
WHERE IdCompany = 1 AND TipoFechaRemesa IS NULL;

-- Material groups
INSERT IGNORE INTO MaterialGroup (IdMaterial, IdCompany, Type, Name, IsPartType, Active) VALUES
  (1, 1, 'P', 'MP', 1, 1),
  (2, 1, 'P', 'PT', 1, 1);
INSERT IGNORE INTO MaterialGroupLng (IdMaterial, Culture, Description) VALUES
  (1, 'es-MX', 'Materia prima'), (1, 'en-US', 'Raw material'),
  (2, 'es-MX', 'Producto terminado'), (2, 'en-US', 'Finished good');

-- The company's production lines
INSERT IGNORE INTO Line (IdLine, IdCompany, Number, Description) VALUES
  (1, 1, 'L01', 'Línea de ensamble 1'),
  (2, 1, 'L02', 'Línea de ensamble 2');

-- The company's locations and its inventory's storage locations
INSERT IGNORE INTO GT_UBICACIONES (IdUbicacion, IdEntidad, NumeroUbicacion, Descripcion, Domicilio, CP, IdAduana, Activo) VALUES
  (1, 1, 'MTY01', 'Planta Monterrey', 'Av. Industrial 100, Monterrey, N.L.', '64000', 10, 1),
  (2, 1, 'NLD01', 'Almacén Nuevo Laredo', 'Carretera Nacional km 5, Nuevo Laredo, Tamps.', '88000', 9, 1);
INSERT IGNORE INTO InventoryReport (IdInventoryReport, IdCompany, IdUbicacion, MaterialNumber, StorageLocation, Quantity, IsTargetInventoryRecord, Year, Month) VALUES
  (1, 1, 1, 'MP-1001', 'SL01', 100, 1, 2026, 1),
  (2, 1, 2, 'PT-2001', 'SL02', 40, 1, 2026, 1);

-- Certificate of origin statuses
INSERT IGNORE INTO CertificateOriginStatus (IdCertificateOriginStatus, Culture, Code) VALUES
  (1, 'es-MX', 'Vigente'), (1, 'en-US', 'Valid'),
  (2, 'es-MX', 'Vencido'), (2, 'en-US', 'Expired');

-- Actions of the action log (BLLAction)
INSERT IGNORE INTO Actions (IdAction, ActionDescription) VALUES (2, 'Insert'), (3, 'Update');
-- Module 00 (shared user controls): what the autocompletes find, two of each. Users "Perez" (Users.asmx), the
-- distribution lists "Avisos" and their e-mails (GetRecipients), suppliers "Proveedora" (Supplier.asmx), invoices
-- FAC-93.. of pedimento 9301 (Documents.asmx GetInvoiceByPedimento, Invoices.asmx), two business events (one of a
-- document type; no runtime class raises them) for the events drop-down
INSERT IGNORE INTO GT_USERS (Login, UserName, Email, Telefono, IdiomaNotificacion, NumeroEmpleado, Active) VALUES
  ('jperez', 'Juan Perez Operaciones', 'jperez@127.0.0.1', '81 8000 0002', 'es', '0002', 1),
  ('mperez', 'Maria Perez Trafico', 'mperez@127.0.0.1', '81 8000 0003', 'en', '0003', 1);
INSERT IGNORE INTO GT_USUARIOSXENTIDADES (Login, IdEntidad) VALUES ('jperez', 1), ('mperez', 1);
INSERT IGNORE INTO ST_DistributionList (IdDistributionList, IdCompany, Name, Description, Type, Active) VALUES
  (9301, 1, 'Avisos Trafico', 'Avisos de trafico', 'DL', 1),
  (9302, 1, 'Avisos Almacen', 'Avisos de almacen', 'DL', 1);
INSERT IGNORE INTO ST_DistributionItem (IdDistributionItem, IdDistributionList, RecipientType, RecipientLogin, RecipientMail, Active) VALUES
  (9301, 9301, 'Mail', NULL, 'avisos.trafico@127.0.0.1', 1),
  (9302, 9302, 'Mail', NULL, 'avisos.almacen@127.0.0.1', 1),
  (9303, 9301, 'Login', 'jperez', NULL, 1);
INSERT IGNORE INTO GT_ENTIDADES (IdEntidad, IdEntidadP, NumeroEntidad, Tipo, RazonSocial, NombreCorto, RFC, Activo) VALUES
  (9301, 1, 'PROV9301', 'P', 'Proveedora del Norte, S.A. de C.V.', 'Proveedora Norte', 'PNO010101AA1', 1),
  (9302, 1, 'PROV9302', 'P', 'Proveedora del Sur, S.A. de C.V.', 'Proveedora Sur', 'PSU010101AA1', 1);
INSERT IGNORE INTO Factura (IdFactura, NumeroFactura, IdCompania, IdMoneda, Estatus, IdProveedor, IdUbicacionProveedor, IdUbicacionCliente) VALUES
  (9301, 'FAC-9301', 1, 1, 0, 9301, 1203, 1),
  (9302, 'FAC-9302', 1, 1, 0, 9301, 1203, 1);
INSERT IGNORE INTO FacturaXPedimento (IdFacturaXPrepedimento, IdFactura, IdPrepedimento) VALUES
  (9301, 9301, 9301),
  (9302, 9302, 9301);
INSERT IGNORE INTO ST_DocumentType (IdDocumentType, Code, Nombre, Name) VALUES (9301, 'PickupRequest', 'Solicitud de recoleccion', 'Pickup request');
INSERT IGNORE INTO ST_BusinessEvent (IdBusinessEvent, ClassName, Description, Active, EventCode, IdDocumentType) VALUES
  (9301, 'SupplyTrack.Events.PickupRequestSent', 'Solicitud de recoleccion enviada', 1, 'PR_SENT', 9301),
  (9302, 'SupplyTrack.Events.DailySummary', 'Resumen diario', 1, 'DAILY_SUMMARY', NULL);
-- The shared report controls of WEB/Controls (module 00): two rows of what each report lists, for company 1
INSERT IGNORE INTO GT_ClavesPedimento (IdClave, Clave) VALUES (1, 'A1'), (2, 'IN');
INSERT IGNORE INTO Parte (IdParte, IdCompania, NumeroParteCompania, Tipo, DescParte, Activo) VALUES
  (1001, 1, 'MOD-100', 'M', 'Arnes electrico modelo 100', 1),
  (1002, 1, 'CAB-200', 'P', 'Cable calibre 18', 1),
  (1003, 1, 'TER-300', 'P', 'Terminal de cobre', 1);
INSERT IGNORE INTO SAT_Pedimento (IdSATPedimento, PatenteAduanal, NumeroPedimento, AduanaDespacho, ClaveDocumento,
  ClaveTipoOperacion, RfcContribuyente, DataSource, IdCompany, FechaPago, Impuestos) VALUES
  (1001, '3420', '6001001', '240', 'IN', '1', 'SDE010101AB1', 'S', 1, '2026-11-10', 1250.00),
  (1002, '3420', '6001002', '240', 'A1', '2', 'SDE010101AB1', 'S', 1, '2026-11-20', 0.00),
  (1003, '3420', '6001003', '240', 'IN', '1', 'SDE010101AB1', 'S', 1, '2026-11-15', 480.00),
  (1004, '3420', '6001004', '240', 'A1', '2', 'SDE010101AB1', 'S', 1, '2026-11-25', 0.00);
INSERT IGNORE INTO SAT_PedimentoFactura (IdSATPedimentoFactura, IdSATPedimento, NumeroFactura, FechaFactura, UUID, IdParte,
  NumeroParte, Descripcion, Marca, Modelo, SubModelo, NumeroSerie, Proveedor, IdProveedor, PaisOrigen, Fraccion, Cantidad,
  CantidadDescargada, UMC, PrecioUnitario, ValorDolares, ValorAduana, PesoBruto, PesoNeto) VALUES
  (1, 1001, 'INV-5001', '2026-11-08', NULL, 1002, 'CAB-200', 'Cable calibre 18', 'Wirex', 'W18', 'W18-A', 'SN-0001',
   'Wirex Supply Inc.', NULL, 'USA', '85444299', 1000, 400, 'MTR', 0.5000, 500.00, 9250.00, 120.0000, 110.0000),
  (2, 1002, 'EXP-7001', '2026-11-19', NULL, 1001, 'MOD-100', 'Arnes electrico modelo 100', 'SupplyTrack', 'MOD-100', 'MOD-100-B', 'SN-0002',
   'Cliente Norte LLC', NULL, 'MEX', '85443002', 50, 0, 'PZA', 25.0000, 1250.00, 23125.00, 60.0000, 55.0000),
  (3, 1003, 'INV-5002', '2026-11-14', NULL, 1003, 'TER-300', 'Terminal de cobre', 'Termix', 'T3', 'T3-C', 'SN-0003',
   'Termix Components Co.', NULL, 'CHN', '85369099', 2000, 0, 'PZA', 0.1000, 200.00, 3700.00, 15.0000, 14.0000),
  (4, 1004, 'EXP-7002', '2026-11-24', NULL, 1001, 'MOD-100', 'Arnes electrico modelo 100', 'SupplyTrack', 'MOD-100', 'MOD-100-B', 'SN-0004',
   'Cliente Norte LLC', NULL, 'MEX', '85443002', 20, 0, 'PZA', 25.0000, 500.00, 9250.00, 24.0000, 22.0000);
INSERT IGNORE INTO ResultReport (IdResultReport, IdCompania, ReportName, ReportDate, Active, BalanceValueBefore, BalanceQtyBefore,
  InventoryValue, FrozenInventoryValue, NotFrozenInventoryValue, DischargeValue, BalanceValueAfter, BalanceQtyAfter, GAPValue,
  TotalInventoryValue) VALUES
  (1, 1, 'Conciliacion octubre 2026', '2026-10-31', 1, 15000.00, 3000, 9000.00, 2000.00, 7000.00, 5000.00, 10000.00, 2000, -1000.00, 9000.00),
  (2, 1, 'Conciliacion noviembre 2026', '2026-11-30', 1, 10000.00, 2000, 8500.00, 1500.00, 7000.00, 1500.00, 8500.00, 1700, 0.00, 8500.00);
INSERT IGNORE INTO ResultReportItem (IdResultReportItem, IdResultReport, IdCompania, TipoOperacion, TipoFiltro, TypeD, Regula,
  Patente, NumeroPedimento, Aduana, Clave, Fraccion, Material, FolioCTM, FechaPago, Cantidad, CantidadDescargada, ValorDolares,
  Discharged) VALUES
  (1, 2, 1, 1, NULL, NULL, NULL, '3420', '6001001', '240', 'IN', '85444299', 'CAB-200', NULL, '2026-11-10', 1000, 400, 200.00, 1),
  (2, 2, 1, 1, NULL, NULL, NULL, '3420', '6001001', '240', 'IN', '85444299', 'TER-300', NULL, '2026-11-10', 500, 500, 150.00, 1),
  (3, 2, 1, 1, NULL, NULL, NULL, '3420', '6001001', '240', 'IN', '85444299', 'CAB-200', NULL, '2026-11-10', 300, 0, 150.00, 0),
  (4, 2, 1, 1, NULL, NULL, NULL, '3420', '6001001', '240', 'IN', '85444299', 'TER-300', NULL, '2026-11-10', 120, 20, 36.00, 0);
INSERT IGNORE INTO MaterialVariance (IdMaterialVariance, IdCompany, IdPart, WorkOrder, Quantity, UnitOfMeasure, ModifiedDate) VALUES
  (1, 1, 1002, 'WO-0001', 12.5000, 'MTR', '2026-11-12'),
  (2, 1, 1003, 'WO-0001', -4.0000, 'PZA', '2026-11-13');
INSERT IGNORE INTO MaterialStructureActual (IdMaterialStructureActual, IdCompany, IdModel, IdSalesOrder, SalesOrder, SalesOrderItem,
  IdPart, Identifier, RequiredQty, ScrapQty, WasteQty, UnitOfMeasure, StartDate, EndDate) VALUES
  (1, 1, 1001, 1, 'SO-9001', '10', 1002, 'A', 2.500000, 0.050000, 0.010000, 'MTR', '2026-11-01', NULL),
  (2, 1, 1001, 1, 'SO-9001', '20', 1003, 'B', 4.000000, 0.000000, 0.000000, 'PZA', '2026-11-01', NULL);
INSERT IGNORE INTO CargoOrder (IdCargoOrder, IdCompany, CargoOrderNumber, OperationType, IdShipmentTransportType, Carrier, Operator,
  PlatesVehicle, EquipmentNumber, GuideNumber, BillTo, DeliverTo, DeliverInstructions, CreationDate, OutDate) VALUES
  (1, 1, 'CO-0001', '2', 1, 'Transportes del Norte', 'Juan Perez', 'NL-1234', 'TRL-55', 'G-0001', 'C', 'A', 'Entregar en aduana 240', '2026-11-19', '2026-11-20'),
  (2, 1, 'CO-0002', '1', 1, 'Transportes del Norte', 'Luis Garza', 'NL-5678', 'TRL-56', 'G-0002', 'A', 'C', 'Entregar en planta', '2026-11-09', '2026-11-10');
INSERT IGNORE INTO CargoOrderDetail (IdCargoOrderDetail, IdCargoOrder, NumeroFactura, Bultos, PesoBruto, Valor) VALUES
  (1, 1, 'EXP-7001', 5, 60.0000, 1250.00),
  (2, 1, 'EXP-7002', 2, 20.0000, 400.00),
  (3, 2, 'INV-5001', 10, 120.0000, 500.00),
  (4, 2, 'INV-5002', 3, 35.0000, 180.00);
INSERT IGNORE INTO MaterialStructure (IdMaterialStructure, IdCompany, IdPartModelParent, IdPartModel, Item, RequiredQty, ScrapQty,
  WasteQty, IdUM, StartDate, EndDate) VALUES
  (1, 1, 1001, 1002, 10, 2.500000, 0.050000, 0.010000, 101, '2026-01-01', NULL),
  (2, 1, 1001, 1003, 20, 4.000000, 0.000000, 0.000000, 102, '2026-01-01', NULL);
INSERT IGNORE INTO GT_CATALOGOS (IdCatalogo, IdDominio, Codigo, Nombre, Name, Activo) VALUES
  (101, 5, 'MTR', 'Metro', 'Meter', 1),
  (102, 5, 'PZA', 'Pieza', 'Piece', 1);
INSERT IGNORE INTO GT_Patentes (IdPatente, IdCompany, IdEntidad, Numero, Nombre, Activo) VALUES
  (3, 1, NULL, '3420', 'Agencia Aduanal del Norte', 1),
  (4, 1, NULL, '1234', 'Agencia Aduanal del Golfo', 1);
INSERT IGNORE INTO Tipo_ReporteSaldo (IdTipoReporteSaldos, Codigo, Descripcion, Cultura) VALUES
  (1, 'S', 'Con saldo', 'es-MX'), (2, 'T', 'Todos', 'es-MX'), (3, 'S', 'With balance', 'en-US'), (4, 'T', 'All', 'en-US');
INSERT IGNORE INTO GT_CATALOGOS (IdCatalogo, IdDominio, Codigo, Nombre, Name, Activo) VALUES
  (201, 1, 'USA', 'Estados Unidos', 'United States', 1),
  (202, 1, 'CHN', 'China', 'China', 1);

-- The languages
INSERT IGNORE INTO CatLanguage (IdCatalog, Nombre, Name, Description, Active) VALUES
  ('es', 'Español', 'Spanish', 'es-MX', 1), ('en', 'Inglés', 'English', 'en-US', 1);
