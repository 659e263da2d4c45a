-- Module 24 (data mass loading and transfers): the rights its pages check and the menu's options (GT_OBJECTS, granted
-- to the seeded administrator's group 1), the process types of the mass loading (ProcessParent, in Spanish and English)
-- and their tables (TablesByProcessType: the process each uploaded .csv feeds), the upload procedures of the staging
-- tables, and a few rows of what the pages list. Re-runnable.

-- Pages (Type P, the menu's Role) and the rights inside them (Type R). The ids the pages check: 1556 (start, pause,
-- cancel and delete one's own processing files), Pag_GroupMassUpdate 1580, GroupMassUpdateHistory 1579 (or 1471),
-- TransferGaldaRioFile 1600 (module 04's row), Pag_HojaCalculo 1793 (the pre-pedimento's worksheet popup); the pages
-- that check none get ids of module 24 (12401-12405). The test page LoadRuleValidation signs its caller in from its query
-- string (login, password, idEntityLogin, idCompanySite) and has no menu option.
INSERT IGNORE INTO GT_OBJECTS (IdObject, IdObjectP, Type, Nombre, Name, Url) VALUES
  (12401, NULL, 'P', 'Carga masiva de datos', 'Data mass loading', '/WEB/Forms/Pag_DataMassLoading.aspx'),
  (1556, 12401, 'R', 'Iniciar, pausar y cancelar cargas masivas', 'Start, pause and cancel mass loadings', NULL),
  (12402, NULL, 'P', 'Buscar cargas masivas', 'Search data mass loadings', '/WEB/Forms/Pag_SearchDataMassLoading.aspx'),
  (12403, NULL, 'P', 'Layouts genéricos', 'Generic layouts', '/WEB/Forms/Pag_GenericLayout.aspx'),
  (1580, NULL, 'P', 'Actualización masiva por grupo', 'Group mass update', '/WEB/Forms/Pag_GroupMassUpdate.aspx'),
  (1579, NULL, 'P', 'Historial de actualización masiva por grupo', 'Group mass update history', '/WEB/Reports/GroupMassUpdateHistory.aspx'),
  (12404, NULL, 'P', 'Transferencias', 'Transfers', '/Formas/Transferencias.aspx'),
  (12405, NULL, 'P', 'Bitácora de transferencias', 'Transfers log', '/Formas/ConsultaBitacoraTransferencias.aspx'),
  (1793, NULL, 'R', 'Hoja de cálculo del valor en aduana', 'Customs value worksheet', NULL);
INSERT IGNORE INTO GT_OBJECTSXGROUPS (IdGroup, IdObject) VALUES
  (1, 12401), (1, 1556), (1, 12402), (1, 12403), (1, 1580), (1, 1579), (1, 1600), (1, 12404), (1, 12405), (1, 1793);

-- The process types a user picks in Pag_DataMassLoading (ProcessTypeDAL.SelectProcessTypeLng), one row per culture
CREATE TABLE IF NOT EXISTS ProcessParent (
  IdProcessParent INT NOT NULL,
  Culture VARCHAR(10) NOT NULL,
  ProcessParentDescription VARCHAR(100) NOT NULL,
  PRIMARY KEY (IdProcessParent, Culture)
);

-- The tables of each process type, in the order of the upload's switch (Pag_DataMassLoading's saveFile); 15,
-- InvoiceDetail, is the one whose start updates the invoices' weights (Start_OnClick). LayoutFile: the layout the
-- grid's download gives: a .csv of the columns the upload reads, in their order (the header line the upload skips).
INSERT IGNORE INTO TablesByProcessType (IdTableByProcessType, IdProcessParent, ProcessType, LayoutFile) VALUES
  (1, 1, 'Actual_BOM', '~/Layout/DataMassLoading/Actual_BOM.csv'),
  (2, 2, 'InventoryAdjusments', '~/Layout/DataMassLoading/InventoryAdjusments.csv'),
  (3, 3, 'ConsumptionOrders', '~/Layout/DataMassLoading/ConsumptionOrders.csv'),
  (4, 4, 'MaterialVariances', '~/Layout/DataMassLoading/MaterialVariances.csv'),
  (5, 5, 'PartsByProductionLine', '~/Layout/DataMassLoading/PartsByProductionLine.csv'),
  (6, 6, 'MaterialTargetQuantities', '~/Layout/DataMassLoading/MaterialTargetQuantities.csv'),
  (7, 7, 'PartsGroup', '~/Layout/DataMassLoading/PartsGroup.csv'),
  (8, 8, 'MaterialGroup', '~/Layout/DataMassLoading/MaterialGroup.csv'),
  (9, 9, 'ConsumptionsByInvoice', '~/Layout/DataMassLoading/ConsumptionsByInvoice.csv'),
  (10, 10, 'PermisosXMaterial', '~/Layout/DataMassLoading/PermisosXMaterial.csv'),
  (11, 11, 'IdentificadoresXMaterial', '~/Layout/DataMassLoading/IdentificadoresXMaterial.csv'),
  (12, 12, 'RelInvoicesToPedimento', '~/Layout/DataMassLoading/RelInvoicesToPedimento.csv'),
  (13, 13, 'EntryNumbers', '~/Layout/DataMassLoading/EntryNumbers.csv'),
  (14, 14, 'Invoice', '~/Layout/DataMassLoading/Invoice.csv'),
  (15, 14, 'InvoiceDetail', '~/Layout/DataMassLoading/InvoiceDetail.csv'),
  (16, 15, 'UpdateMaterialDescriptionSpanish', '~/Layout/DataMassLoading/UpdateMaterialDescriptionSpanish.csv'),
  (17, 16, 'MaterialSubstitute', '~/Layout/DataMassLoading/MaterialSubstitute.csv'),
  (18, 17, 'Standard_BOM', '~/Layout/DataMassLoading/Standard_BOM.csv'),
  (19, 18, 'Materials', '~/Layout/DataMassLoading/Materials.csv'),
  (20, 19, 'MaterialsXSupplierCustomer', '~/Layout/DataMassLoading/MaterialsXSupplierCustomer.csv'),
  (21, 20, 'Order', '~/Layout/DataMassLoading/Order.csv'),
  (22, 20, 'OrderDetail', '~/Layout/DataMassLoading/OrderDetail.csv'),
  (23, 21, 'InventarioFisico', '~/Layout/DataMassLoading/InventarioFisico.csv'),
  (24, 22, 'ConsumptionsByScrap', '~/Layout/DataMassLoading/ConsumptionsByScrap.csv'),
  (25, 23, 'UnitsOfMeasure', '~/Layout/DataMassLoading/UnitsOfMeasure.csv'),
  (26, 24, 'UOMConversions', '~/Layout/DataMassLoading/UOMConversions.csv'),
  (27, 25, 'PrepedimentoHeader', '~/Layout/DataMassLoading/PrepedimentoHeader.csv'),
  (28, 26, 'TransferProof', '~/Layout/DataMassLoading/TransferProof.csv'),
  (29, 26, 'TransferProofDetail', '~/Layout/DataMassLoading/TransferProofDetail.csv'),
  (30, 26, 'TransferProofSettling', '~/Layout/DataMassLoading/TransferProofSettling.csv'),
  (31, 27, 'Partidas', '~/Layout/DataMassLoading/Partidas.csv'),
  (32, 28, 'Entities', '~/Layout/DataMassLoading/Entities.csv'),
  (33, 29, 'Locations', '~/Layout/DataMassLoading/Locations.csv'),
  (34, 30, 'ComentariosXPartida', '~/Layout/DataMassLoading/ComentariosXPartida.csv'),
  (35, 31, 'InfoLayoutSAAIM3FTP', '~/Layout/DataMassLoading/InfoLayoutSAAIM3FTP.csv'),
  (36, 32, 'InvoiceXImportExportForm', '~/Layout/DataMassLoading/InvoiceXImportExportForm.csv'),
  (37, 33, 'FacturaPedimentoA24', '~/Layout/DataMassLoading/FacturaPedimentoA24.csv'),
  (38, 34, 'NumerosPedimento', '~/Layout/DataMassLoading/NumerosPedimento.csv'),
  (39, 35, 'IdentificadoresXFraccion', '~/Layout/DataMassLoading/IdentificadoresXFraccion.csv'),
  (40, 36, 'NormasXFraccion', '~/Layout/DataMassLoading/NormasXFraccion.csv'),
  (41, 37, 'FraccionesxMateriales', '~/Layout/DataMassLoading/FraccionesxMateriales.csv');
INSERT IGNORE INTO ProcessParent (IdProcessParent, Culture, ProcessParentDescription) VALUES
  (1, 'en-US', 'Actual BOM'), (1, 'es-MX', 'BOM real'),
  (2, 'en-US', 'Inventory adjustments'), (2, 'es-MX', 'Ajustes de inventario'),
  (3, 'en-US', 'Consumption orders'), (3, 'es-MX', 'Órdenes de consumo'),
  (4, 'en-US', 'Material variances'), (4, 'es-MX', 'Variaciones de materiales'),
  (5, 'en-US', 'Parts by production line'), (5, 'es-MX', 'Partes por línea de producción'),
  (6, 'en-US', 'Material target quantities'), (6, 'es-MX', 'Cantidades objetivo de materiales'),
  (7, 'en-US', 'Parts groups'), (7, 'es-MX', 'Grupos de partes'),
  (8, 'en-US', 'Material groups'), (8, 'es-MX', 'Grupos de materiales'),
  (9, 'en-US', 'Consumptions by invoice'), (9, 'es-MX', 'Consumos por factura'),
  (10, 'en-US', 'Permits by material'), (10, 'es-MX', 'Permisos por material'),
  (11, 'en-US', 'Identifiers by material'), (11, 'es-MX', 'Identificadores por material'),
  (12, 'en-US', 'Invoices to pedimentos'), (12, 'es-MX', 'Facturas a pedimentos'),
  (13, 'en-US', 'Entry numbers'), (13, 'es-MX', 'Números de entrada'),
  (14, 'en-US', 'Invoices'), (14, 'es-MX', 'Facturas'),
  (15, 'en-US', 'Material descriptions in Spanish'), (15, 'es-MX', 'Descripciones de materiales en español'),
  (16, 'en-US', 'Material substitutes'), (16, 'es-MX', 'Sustitutos de materiales'),
  (17, 'en-US', 'Standard BOM'), (17, 'es-MX', 'BOM estándar'),
  (18, 'en-US', 'Materials'), (18, 'es-MX', 'Materiales'),
  (19, 'en-US', 'Materials by supplier or customer'), (19, 'es-MX', 'Materiales por proveedor o cliente'),
  (20, 'en-US', 'Orders'), (20, 'es-MX', 'Órdenes'),
  (21, 'en-US', 'Physical inventory'), (21, 'es-MX', 'Inventario físico'),
  (22, 'en-US', 'Consumptions by scrap'), (22, 'es-MX', 'Consumos por scrap'),
  (23, 'en-US', 'Units of measure'), (23, 'es-MX', 'Unidades de medida'),
  (24, 'en-US', 'Unit of measure conversions'), (24, 'es-MX', 'Conversiones de unidades de medida'),
  (25, 'en-US', 'Prepedimento headers'), (25, 'es-MX', 'Encabezados de prepedimento'),
  (26, 'en-US', 'Transfer proofs'), (26, 'es-MX', 'Constancias de transferencia'),
  (27, 'en-US', 'Pedimento items'), (27, 'es-MX', 'Partidas'),
  (28, 'en-US', 'Entities'), (28, 'es-MX', 'Entidades'),
  (29, 'en-US', 'Locations'), (29, 'es-MX', 'Ubicaciones'),
  (30, 'en-US', 'Comments by item'), (30, 'es-MX', 'Comentarios por partida'),
  (31, 'en-US', 'SAAI M3 FTP layout'), (31, 'es-MX', 'Layout SAAI M3 FTP'),
  (32, 'en-US', 'Invoices by pedimento'), (32, 'es-MX', 'Facturas por pedimento'),
  (33, 'en-US', 'Annex 24 invoices'), (33, 'es-MX', 'Facturas del anexo 24'),
  (34, 'en-US', 'Pedimento numbers'), (34, 'es-MX', 'Números de pedimento'),
  (35, 'en-US', 'Identifiers by HTS code'), (35, 'es-MX', 'Identificadores por fracción'),
  (36, 'en-US', 'Standards by HTS code'), (36, 'es-MX', 'Normas por fracción'),
  (37, 'en-US', 'HTS codes by material'), (37, 'es-MX', 'Fracciones por material');
-- The name of each table of a process type that has several (Pag_DataMassLoading's grid); a process type's only table
-- takes the process type's name (ProcessParent)
CREATE TABLE IF NOT EXISTS TablesByProcessTypeName (
  IdTableByProcessType INT NOT NULL PRIMARY KEY,
  Nombre VARCHAR(100) NOT NULL,
  Name VARCHAR(100) NOT NULL
);
INSERT IGNORE INTO TablesByProcessTypeName (IdTableByProcessType, Nombre, Name) VALUES
  (14, 'Facturas: encabezados', 'Invoices: headers'), (15, 'Facturas: partidas', 'Invoices: items'),
  (21, 'Órdenes: encabezados', 'Orders: headers'), (22, 'Órdenes: partidas', 'Orders: items'),
  (28, 'Constancias de transferencia: encabezados', 'Transfer proofs: headers'),
  (29, 'Constancias de transferencia: partidas', 'Transfer proofs: items'),
  (30, 'Constancias de transferencia: liquidaciones', 'Transfer proofs: settlements');

-- Staging rows of the MaterialTargetQuantities file: IsValid NULL until the process has taken the row
CREATE TABLE IF NOT EXISTS DataMassLoading_MaterialTargetQuantities (
  IdDataMassLoading_MaterialTargetQuantities INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdProcessingFile INT NOT NULL,
  MaterialNumber VARCHAR(50) NULL,
  TargetQuantity VARCHAR(50) NULL,
  IdParte INT NULL,
  IsValid TINYINT(1) NULL,
  LogMessage TEXT NULL
);

-- Staging rows of the PartsGroup file (a part put in a material group)
CREATE TABLE IF NOT EXISTS DataMassLoading_PartsGroup (
  IdPartsGroup INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdProcessingFile INT NOT NULL,
  Name VARCHAR(100) NULL,
  MaterialNumber VARCHAR(50) NULL,
  Revision VARCHAR(20) NULL,
  Deleted CHAR(1) NULL,
  IdParte INT NULL,
  IdMaterialGroup INT NULL,
  IsValid TINYINT(1) NULL,
  LogMessage TEXT NULL
);

-- Staging rows of the IdentificadoresXFraccion file, and the identifiers each HTS code carries (per pedimento key and
-- operation, NULL: all; Origin D: from a mass loading)
CREATE TABLE IF NOT EXISTS DataMassLoading_IdentificadoresXFraccion (
  IdDataMassLoading_IdentificadoresXFraccion INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdProcessingFile INT NOT NULL,
  Fraccion VARCHAR(20) NULL,
  ClaveIdentificador VARCHAR(3) NULL,
  Complemento1 VARCHAR(50) NULL,
  Complemento2 VARCHAR(50) NULL,
  Complemento3 VARCHAR(50) NULL,
  ClavePedimento VARCHAR(3) NULL,
  TipoOperacion VARCHAR(1) NULL,
  IsValid TINYINT(1) NULL,
  LogMessage TEXT NULL
);
-- GT_IdentificadoresXFraccion: in schema.sql

-- Staging rows of the IdentificadoresXMaterial file (TipoMaterial NULL: the material's own type)
CREATE TABLE IF NOT EXISTS DataMassLoading_IdentificadoresXMaterial (
  IdDataMassLoading_IdentificadoresXMaterial INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdProcessingFile INT NOT NULL,
  NumeroMaterial VARCHAR(50) NULL,
  TipoMaterial VARCHAR(5) NULL,
  ClaveIdentificador VARCHAR(5) NULL,
  Complemento1 VARCHAR(100) NULL,
  Complemento2 VARCHAR(100) NULL,
  Complemento3 VARCHAR(100) NULL,
  ClavePedimento VARCHAR(5) NULL,
  Deleted CHAR(1) NULL,
  Empresa VARCHAR(50) NULL,
  IdParte INT NULL,
  IdIdentificador INT NULL,
  IsValid TINYINT(1) NULL,
  LogMessage TEXT NULL
);

-- Staging rows of the PermisosXMaterial file (Tipo NULL: the material's own type)
CREATE TABLE IF NOT EXISTS DataMassLoading_PermisosXMaterial (
  IdDataMassLoading_PermisosXMaterial INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdProcessingFile INT NOT NULL,
  NumeroMaterial VARCHAR(50) NULL,
  Tipo CHAR(1) NULL,
  ClavePermiso VARCHAR(50) NULL,
  NumeroPermiso VARCHAR(50) NULL,
  FirmaDescargo VARCHAR(50) NULL,
  ValorComercialDolares VARCHAR(30) NULL,
  CantidadUMTUMC VARCHAR(30) NULL,
  Deleted CHAR(1) NULL,
  Empresa VARCHAR(50) NULL,
  IdParte INT NULL,
  IdPermiso INT NULL,
  IsValid TINYINT(1) NULL,
  LogMessage TEXT NULL
);

-- Staging rows of the UpdateMaterialDescriptionSpanish file (MaterialType NULL: the material's own type)
CREATE TABLE IF NOT EXISTS DataMassLoading_UpdateMaterialDescriptionSpanish (
  IdDataMassLoading_UpdateMaterialDescriptionSpanish INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdProcessingFile INT NOT NULL,
  MaterialNumber VARCHAR(100) NULL,
  MaterialType CHAR(1) NULL,
  SpanishDescription VARCHAR(500) NULL,
  IsValid TINYINT(1) NULL,
  LogMessage TEXT NULL
);

-- Staging rows of the FraccionesxMateriales file: the material (Type P: the layout's PartNumber, M: its MaterialNumber),
-- its Mexican HTS code (the layout's Fraccion) and the code's country
CREATE TABLE IF NOT EXISTS DataMassLoading_FraccionesxMateriales (
  IdDataMassLoading_FraccionesxMateriales INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdProcessingFile INT NOT NULL,
  MaterialNumber VARCHAR(50) NULL,
  Type CHAR(1) NULL,
  HTS VARCHAR(20) NULL,
  Country VARCHAR(5) NULL,
  IsValid TINYINT(1) NULL,
  LogMessage TEXT NULL
);

-- Staging rows of the UnitsOfMeasure file: the unit's code (English and Spanish) and its description in both languages
-- (the layout's Unidad and Nombre), its kind and its customs codes (none in the layout)
CREATE TABLE IF NOT EXISTS DataMassLoading_UnitsOfMeasure (
  IdDataMassLoadingUnitsOfMeasure INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdProcessingFile INT NOT NULL,
  UMCodeEnglish VARCHAR(255) NULL,
  UMCodeSpanish VARCHAR(255) NULL,
  DescriptionEnglish VARCHAR(500) NULL,
  DescriptionSpanish VARCHAR(500) NULL,
  UMType VARCHAR(2) NULL,
  MXCustomsCode VARCHAR(50) NULL,
  COVECode VARCHAR(5) NULL,
  USCustomsCode VARCHAR(3) NULL,
  FDACode VARCHAR(3) NULL,
  IsValid TINYINT(1) NULL,
  LogMessage TEXT NULL
);

-- The group mass update (Pag_GroupMassUpdate): a material group's tariff configuration, its HTS code by country, its
-- identifiers and permits, the history of its changes (GroupMassUpdateHistory) and the group of each material
CREATE TABLE IF NOT EXISTS ST_MaterialGroupTarifa (
  IdFraccionesXMaterialGroup INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdMaterialGroup INT NOT NULL,
  IdFraccion INT NULL,
  IdTipoMaterial INT NULL,
  IdUMT INT NULL,
  IdPais INT NULL,
  IdPartType INT NULL,
  IdTipoMaterialML INT NULL,
  Description VARCHAR(500) NULL
);
CREATE TABLE IF NOT EXISTS ST_GroupHTSCode (
  IdMaterialGroup INT NOT NULL,
  IdPais INT NOT NULL,
  IdHTSCode INT NOT NULL,
  Blocked TINYINT(1) NOT NULL DEFAULT 0,
  PRIMARY KEY (IdMaterialGroup, IdPais)
);
CREATE TABLE IF NOT EXISTS ST_IdentificadoresXGrupo (
  IdIdentificadoresXMaterialGroup INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdMaterialGroup INT NOT NULL,
  IdIdentificador INT NOT NULL,
  Complemento1 VARCHAR(100) NULL,
  Complemento2 VARCHAR(100) NULL,
  Complemento3 VARCHAR(100) NULL
);
CREATE TABLE IF NOT EXISTS ST_PermisosXMaterialGroup (
  IdPermisosXMaterialGroup INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdMaterialGroup INT NOT NULL,
  IdPermiso INT NOT NULL
);
CREATE TABLE IF NOT EXISTS ST_MaterialGroupHistoric (
  IdMaterialGroupHistoric INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdMaterialGroup INT NOT NULL,
  IdMaterial INT NULL,
  IdDetalleFactura INT NULL,
  IdFraccionOld INT NULL, IdFraccionNew INT NULL,
  IdTipoMaterialOld INT NULL, IdTipoMaterialNew INT NULL,
  IdUMTOld INT NULL, IdUMTNew INT NULL,
  IdPaisOld INT NULL, IdPaisNew INT NULL,
  IdTipoMaterialMLOld INT NULL, IdTipoMaterialMLNew INT NULL,
  UserLogin VARCHAR(50) NULL,
  ModifiedDate DATETIME NOT NULL
);
-- a part's material group is the one Partes.aspx keeps (Parte.Grupo, module 07), read here under the name the group's statements use
ALTER TABLE Parte ADD COLUMN IF NOT EXISTS IdGroup INT AS (Grupo) VIRTUAL;

-- The pedimento files sent to the customs agency (TransferGaldaRioFileBLL): when, sent or not, the tries, the agency's
-- answer and transaction id
CREATE TABLE IF NOT EXISTS ST_TransferGaldaRioFile (
  IdEnvio INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdPrepedimento INT NOT NULL,
  Fecha DATETIME NOT NULL,
  Enviado TINYINT(1) NULL,
  Intentos INT NOT NULL DEFAULT 1,
  Resultado VARCHAR(1000) NULL,
  IDTransaccion VARCHAR(50) NULL,
  IdSchedule INT NULL
);

-- The customs value worksheets (Pag_HojaCalculo): a pre-pedimento's (IdPrepedimento) or a company's template of a regime
-- (IsTemplate, IdRegimen, IdCompany)
CREATE TABLE IF NOT EXISTS ST_HojaCalculo (
  IdHojaCalculo INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdRegimen INT NULL,
  IdPrepedimento INT NULL,
  IdCompany INT NULL,
  IsTemplate TINYINT(1) NOT NULL DEFAULT 0,
  ImporterCompanyName VARCHAR(200) NULL,
  ImporterLastName VARCHAR(100) NULL,
  ImporterMothersLastName VARCHAR(100) NULL,
  ImporterName VARCHAR(100) NULL,
  ImporterStreet VARCHAR(200) NULL,
  ImporterExtNumber VARCHAR(20) NULL,
  ImporterIntNumber VARCHAR(20) NULL,
  ImporterRFC VARCHAR(20) NULL,
  ImporterZipCode VARCHAR(10) NULL,
  ImporterLocation VARCHAR(100) NULL,
  IsNationalTrading TINYINT(1) NOT NULL DEFAULT 0,
  IsLinkagePrice TINYINT(1) NOT NULL DEFAULT 0,
  IsRestricted TINYINT(1) NOT NULL DEFAULT 0,
  IsConsideration TINYINT(1) NOT NULL DEFAULT 0,
  IsRoyalty TINYINT(1) NOT NULL DEFAULT 0,
  NoRelatedExpenses INT NOT NULL DEFAULT 0,
  Freight INT NOT NULL DEFAULT 0,
  BuildingExpenses INT NOT NULL DEFAULT 0,
  Contributions INT NOT NULL DEFAULT 0,
  Dividends INT NOT NULL DEFAULT 0,
  IsNotTrading TINYINT(1) NOT NULL DEFAULT 0,
  IsNotNationalDestiny TINYINT(1) NOT NULL DEFAULT 0,
  ExistsLinkage TINYINT(1) NOT NULL DEFAULT 0,
  ExistsRestriction TINYINT(1) NOT NULL DEFAULT 0,
  ExistsConsideration TINYINT(1) NOT NULL DEFAULT 0,
  IsIdenticalMethod TINYINT(1) NOT NULL DEFAULT 0,
  IsSimilarMethod TINYINT(1) NOT NULL DEFAULT 0,
  IsUnitaryPriceMethod TINYINT(1) NOT NULL DEFAULT 0,
  IsRebuiltMethod TINYINT(1) NOT NULL DEFAULT 0,
  IsLawMethod TINYINT(1) NOT NULL DEFAULT 0,
  RepresentativeName VARCHAR(200) NULL,
  RepresentativeRFC VARCHAR(20) NULL,
  ReviewedBy VARCHAR(50) NULL,
  ReviewedDate DATETIME NULL
);

-- The rows a release events file load leaves for checking (Pag_AddReleaseOrderEvents' load, Pop_ErrorsResultsLayoutLoaded)
CREATE TABLE IF NOT EXISTS ST_TemporalLoadRelease (
  IdTemporalLoadRelease INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdLoad INT NOT NULL,
  ReleaseNumber VARCHAR(50) NULL,
  IsValidDate TINYINT(1) NOT NULL DEFAULT 1,
  IsValidQuantity TINYINT(1) NOT NULL DEFAULT 1,
  IsValidAccumulated TINYINT(1) NOT NULL DEFAULT 1,
  IsValidType TINYINT(1) NOT NULL DEFAULT 1,
  IsValidTime TINYINT(1) NOT NULL DEFAULT 1
);

-- The transfers between bank accounts (Transferencias, clsTransferencias.Aplicar): from a charge account to a deposit
-- account, the deposit type, amount, currency, operation folio (one per charge account), date, hour and comments
CREATE TABLE IF NOT EXISTS ST_Transferencias (
  IdTransferencia INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCuentaBancariaOrigen INT NOT NULL,
  IdCuentaBancariaDestino INT NOT NULL,
  IdTipoDeposito INT NULL,
  ImporteDeclarado DECIMAL(18,2) NOT NULL,
  IdMoneda INT NULL,
  FolioOperacion VARCHAR(50) NOT NULL,
  Fecha DATETIME NULL,
  Comentarios VARCHAR(500) NULL,
  UNIQUE KEY UQ_TransferenciaFolio (IdCuentaBancariaOrigen, FolioOperacion)
);

-- The deposit types a transfer is made as (GT_CATALOGOS domain 11, CatalNames.Tipos_de_Depositos: Transferencias' list)
INSERT IGNORE INTO GT_CATALOGOS (IdCatalogo, IdDominio, Codigo, Nombre, Name, Activo) VALUES
  (2411, 11, 'SPEI', 'Transferencia SPEI', 'SPEI transfer', 1),
  (2412, 11, 'CHQ', 'Depósito en cheque', 'Check deposit', 1);
-- the balance the company's peso account 0123456789 opens the year with, which a transfer charged to it may take
INSERT IGNORE INTO ST_Movimiento (IdMovimiento, IdCuenta, Fecha, Tipo, Referencia, Concepto, Importe, Saldo, Login) VALUES
  (2401, 1901, '2026-01-02', 'D', 'SALDO-2401', 'Saldo inicial', 50000, 50000, 'admin');

-- The log of the files a company transferred (ConsultaBitacoraTransferencias): SAAI M3 files, payments (PAGO) and
-- payment requests (S.PAGO), with who sent them, when and the pedimento they were for
CREATE TABLE IF NOT EXISTS GT_BitacoraTransferencias (
  IdBitacora INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCompania INT NOT NULL,
  Fecha DATETIME NOT NULL,
  Usuario VARCHAR(50) NOT NULL,
  Archivo VARCHAR(200) NOT NULL,
  Tipo VARCHAR(10) NOT NULL,
  Pedimento VARCHAR(30) NULL
);

-- The generic layouts (Pag_GenericLayout): each Excel layout a company loads, its file to download, and the cells of
-- each sheet with the table and field the value goes to
CREATE TABLE IF NOT EXISTS ST_Layout (
  IdLayout INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Description VARCHAR(200) NOT NULL,
  Descripcion VARCHAR(200) NULL,
  PathFileLayout VARCHAR(300) NULL,
  Active TINYINT(1) NOT NULL DEFAULT 1
);
CREATE TABLE IF NOT EXISTS ST_LayoutDetail (
  IdLayoutDetail INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdLayout INT NOT NULL,
  SheetName VARCHAR(100) NOT NULL,
  Cell VARCHAR(10) NOT NULL,
  `Table` VARCHAR(100) NOT NULL,
  Field VARCHAR(100) NOT NULL,
  SQLType VARCHAR(30) NOT NULL,
  Optional TINYINT(1) NOT NULL DEFAULT 0,
  DefaultValue VARCHAR(100) NULL,
  DescripcionError VARCHAR(200) NULL,
  OrderField INT NOT NULL DEFAULT 0,
  IsDataSerie TINYINT(1) NOT NULL DEFAULT 0,
  IdSerie INT NULL,
  IdLayoutForeignKey INT NULL,
  SQLTypeFK VARCHAR(30) NULL,
  ValidateUniqueSerieValue TINYINT(1) NOT NULL DEFAULT 0
);
-- Each load of a layout's file (LayoutBLL.LoadValues: Pag_UploadPedimentoFromLayout's Import-Export Form): who, when, the file
CREATE TABLE IF NOT EXISTS ST_LayoutLoad (
  IdLayoutLoad INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdLayout INT NOT NULL,
  LoadedBy VARCHAR(50) NULL,
  LoadedDate DATETIME NULL,
  FileName VARCHAR(250) NULL
);
-- What a load left (LayoutLoadDetail): an error of a field or of a row (DetailTypeCode), or a pedimento it stands for
CREATE TABLE IF NOT EXISTS ST_LayoutLoadDetail (
  IdLayoutLoadDetail INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdLayoutLoad INT NOT NULL,
  DetailTypeCode VARCHAR(20) NULL,
  IdImportExportForm INT NULL
);
-- The rules a layout's rows are checked with on upload (Pag_UploadPedimentoFromLayout, LayoutBLL): a condition on the
-- row's values (@Variable replaced by the value of its field), or a trigger/update run after the load; and their variables
CREATE TABLE IF NOT EXISTS ST_BusinessRule (
  IdBusinessRule INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdLayout INT NOT NULL,
  SheetName VARCHAR(100) NOT NULL,
  `Table` VARCHAR(100) NOT NULL,
  IdSerie INT NULL,
  BusinesRule TEXT NOT NULL,
  RuleErrorMessage VARCHAR(500) NULL,
  IsTrigger TINYINT(1) NOT NULL DEFAULT 0,
  IsUpdate TINYINT(1) NOT NULL DEFAULT 0,
  IsTableRule TINYINT(1) NOT NULL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS ST_BusinessRuleVariables (
  IdBusinessRuleVariable INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdBusinessRule INT NOT NULL,
  Variable VARCHAR(100) NOT NULL,
  Field VARCHAR(100) NULL
);

DELIMITER //
-- Upload (Pag_DataMassLoading's saveFile, Bulk.BulkInsert) of a PartsByProductionLine file: one staging row
-- (columns PartNumber, ProductionLine of the layout)
CREATE OR REPLACE PROCEDURE ST_DataMassLoading_PartsByProductionLines(IN PartNumber VARCHAR(50),
  IN ProductionLine VARCHAR(50), IN IdProcessingFile INT)
BEGIN
  INSERT INTO DataMassLoading_PartsByProductionLine (IdProcessingFile, LineNumber, MaterialNumber)
  VALUES (IdProcessingFile, ProductionLine, PartNumber);
END //
-- Upload of a MaterialTargetQuantities file (layout MaterialNumber, Amount)
CREATE OR REPLACE PROCEDURE ST_DataMassLoading_MaterialTargetQuantities(IN MaterialNumber VARCHAR(50), IN Amount DECIMAL(18,5),
  IN IdProcessingFile INT)
BEGIN
  INSERT INTO DataMassLoading_MaterialTargetQuantities (IdProcessingFile, MaterialNumber, TargetQuantity)
  VALUES (IdProcessingFile, MaterialNumber, CAST(Amount AS CHAR));
END //
-- Upload of an UpdateMaterialDescriptionSpanish file (layout MaterialNumber, Descripcion)
CREATE OR REPLACE PROCEDURE ST_DataMassLoading_UpdateMaterialDescriptionSpanish(IN MaterialNumber VARCHAR(100),
  IN Descripcion VARCHAR(500), IN IdProcessingFile INT)
BEGIN
  INSERT INTO DataMassLoading_UpdateMaterialDescriptionSpanish (IdProcessingFile, MaterialNumber, SpanishDescription)
  VALUES (IdProcessingFile, MaterialNumber, Descripcion);
END //
-- MaterialGroupBLL.UpdateInformacionArancelariaMaterialGroup: the group's tariff data (type of material, HTS code and
-- its country, and its tariff unit, which a part keeps in GT_PartesUMT) given to the group itself (its default material);
-- a value not given (NULL) leaves its own
CREATE OR REPLACE PROCEDURE UpdateInformacionArancelariaMaterialGroup(IN IdMaterialGroup INT, IN IdTipoMaterialNew INT,
  IN IdFraccionNew INT, IN IdUMTNew INT, IN IdPais INT)
BEGIN
  UPDATE Parte p LEFT JOIN GT_Fracciones f ON f.IdFraccion = IdFraccionNew
  SET p.IdTipoMaterial = COALESCE(IdTipoMaterialNew, p.IdTipoMaterial),
      p.Fraccion = COALESCE(f.Fraccion, p.Fraccion), p.DescripcionFraccion = COALESCE(f.Descripcion, p.DescripcionFraccion),
      p.IdPais = CASE WHEN f.IdFraccion IS NULL THEN p.IdPais ELSE COALESCE(IdPais, p.IdPais) END
  WHERE p.IdParte = (SELECT g.IdDefaultMaterial FROM MaterialGroup g WHERE g.IdMaterial = IdMaterialGroup);
  IF IdUMTNew IS NOT NULL THEN
    DELETE FROM GT_PartesUMT WHERE IdParte = (SELECT g.IdDefaultMaterial FROM MaterialGroup g WHERE g.IdMaterial = IdMaterialGroup);
    INSERT IGNORE INTO GT_PartesUMT (IdParte, IdUMT) SELECT g.IdDefaultMaterial, IdUMTNew FROM MaterialGroup g
    WHERE g.IdMaterial = IdMaterialGroup AND g.IdDefaultMaterial IS NOT NULL;
  END IF;
END //
-- MaterialGroupTarifaBLL.UpdateRelatedParts / UpdateRelatedInvoices (Pag_GroupMassUpdate's "update materials" and
-- "update invoices"): the group's tariff data and US material type (IdPartType) given to its materials (ActualizarPartes)
-- or its HTS code to their invoice lines (ActualizarFacturas), a history row of the group kept for each material or line
-- changed with its value before
CREATE OR REPLACE PROCEDURE ST_InsertMaterialGroupHistoric(IN IdMaterialGroup INT, IN IdTipoMaterialNew INT,
  IN IdFraccionNew INT, IN IdUMTNew INT, IN IdPais INT, IN UserLogin VARCHAR(50), IN `Option` VARCHAR(30),
  IN IdPartType INT, IN IdTipoMaterialMLNew INT)
BEGIN
  IF `Option` = 'ActualizarPartes' THEN
    INSERT INTO ST_MaterialGroupHistoric (IdMaterialGroup, IdMaterial, IdFraccionOld, IdFraccionNew, IdTipoMaterialOld,
      IdTipoMaterialNew, IdUMTOld, IdUMTNew, IdPaisOld, IdPaisNew, IdTipoMaterialMLNew, UserLogin, ModifiedDate)
    SELECT IdMaterialGroup, p.IdParte, fo.IdFraccion, IdFraccionNew, p.IdTipoMaterial, IdTipoMaterialNew,
           (SELECT MIN(u.IdUMT) FROM GT_PartesUMT u WHERE u.IdParte = p.IdParte), IdUMTNew, p.IdPais,
           IdPais, IdTipoMaterialMLNew, UserLogin, NOW()
    FROM Parte p LEFT JOIN GT_Fracciones fo ON fo.Fraccion = p.Fraccion AND fo.IdPais = p.IdPais
    WHERE p.IdGroup = IdMaterialGroup;
    UPDATE Parte p LEFT JOIN GT_Fracciones f ON f.IdFraccion = IdFraccionNew
    SET p.IdTipoMaterial = COALESCE(IdTipoMaterialNew, p.IdTipoMaterial),
        p.Fraccion = COALESCE(f.Fraccion, p.Fraccion), p.DescripcionFraccion = COALESCE(f.Descripcion, p.DescripcionFraccion),
        p.IdPais = CASE WHEN f.IdFraccion IS NULL THEN p.IdPais ELSE COALESCE(IdPais, p.IdPais) END
    WHERE p.IdGroup = IdMaterialGroup;
    IF IdUMTNew IS NOT NULL THEN
      DELETE u FROM GT_PartesUMT u JOIN Parte p ON p.IdParte = u.IdParte WHERE p.IdGroup = IdMaterialGroup;
      INSERT IGNORE INTO GT_PartesUMT (IdParte, IdUMT) SELECT p.IdParte, IdUMTNew FROM Parte p WHERE p.IdGroup = IdMaterialGroup;
    END IF;
    UPDATE Parte p SET p.IdPartType = IdPartType WHERE p.IdGroup = IdMaterialGroup AND IdPartType IS NOT NULL;
  ELSEIF `Option` = 'ActualizarFacturas' AND IdFraccionNew IS NOT NULL THEN
    INSERT INTO ST_MaterialGroupHistoric (IdMaterialGroup, IdMaterial, IdDetalleFactura, IdFraccionOld, IdFraccionNew,
      IdPaisNew, UserLogin, ModifiedDate)
    SELECT IdMaterialGroup, d.IdParte, d.IdDetalleFactura, d.IdFraccion, IdFraccionNew, IdPais, UserLogin, NOW()
    FROM FacturaDetalle d JOIN Parte p ON p.IdParte = d.IdParte WHERE p.IdGroup = IdMaterialGroup;
    UPDATE FacturaDetalle d JOIN Parte p ON p.IdParte = d.IdParte SET d.IdFraccion = IdFraccionNew
    WHERE p.IdGroup = IdMaterialGroup;
  END IF;
END //
-- GroupMassUpdateHistory (MaterialGroupHistoricBLL.GetMaterialGroupHistory): the changes of the group (NULL: all) made
-- between the dates (the page passes them as dates), with the group, types of material, HTS codes, units and countries before and after by name
-- in the user's language (Culture)
CREATE OR REPLACE PROCEDURE ST_GetMaterialGroupHistory(IN StartDate DATETIME, IN EndDate DATETIME, IN IdGroupMaterial INT,
  IN Culture TEXT)
BEGIN
  DECLARE fromDate DATETIME DEFAULT StartDate;
  DECLARE toDate DATETIME DEFAULT EndDate;
  SELECT g.Name AS GroupName, fa.NumeroFactura AS InvoiceNumber, fd.Item AS InvoiceItem, p.NumeroParteCompania AS MaterialNumber,
         CASE WHEN Culture LIKE 'en%' THEN COALESCE(tmo.Name, tmo.Nombre) ELSE tmo.Nombre END AS OldMaterialType,
         CASE WHEN Culture LIKE 'en%' THEN COALESCE(tmn.Name, tmn.Nombre) ELSE tmn.Nombre END AS NewMaterialType,
         fo.Fraccion AS OldHTSCode, fn.Fraccion AS NewHTSCode,
         CASE WHEN Culture LIKE 'en%' THEN COALESCE(uo.Name, uo.Nombre) ELSE uo.Nombre END AS OldTUM,
         CASE WHEN Culture LIKE 'en%' THEN COALESCE(un.Name, un.Nombre) ELSE un.Nombre END AS NewTUM,
         CASE WHEN Culture LIKE 'en%' THEN COALESCE(po.Name, po.Nombre) ELSE po.Nombre END AS OldCountry,
         CASE WHEN Culture LIKE 'en%' THEN COALESCE(pn.Name, pn.Nombre) ELSE pn.Nombre END AS NewCountry, h.UserLogin AS `User`,
         h.ModifiedDate
  FROM ST_MaterialGroupHistoric h JOIN MaterialGroup g ON g.IdMaterial = h.IdMaterialGroup
    LEFT JOIN Parte p ON p.IdParte = h.IdMaterial
    LEFT JOIN FacturaDetalle fd ON fd.IdDetalleFactura = h.IdDetalleFactura LEFT JOIN Factura fa ON fa.IdFactura = fd.IdFactura
    LEFT JOIN GT_CATALOGOS tmo ON tmo.IdCatalogo = h.IdTipoMaterialOld LEFT JOIN GT_CATALOGOS tmn ON tmn.IdCatalogo = h.IdTipoMaterialNew
    LEFT JOIN GT_Fracciones fo ON fo.IdFraccion = h.IdFraccionOld LEFT JOIN GT_Fracciones fn ON fn.IdFraccion = h.IdFraccionNew
    LEFT JOIN GT_CATALOGOS uo ON uo.IdCatalogo = h.IdUMTOld LEFT JOIN GT_CATALOGOS un ON un.IdCatalogo = h.IdUMTNew
    LEFT JOIN GT_CATALOGOS po ON po.IdCatalogo = h.IdPaisOld LEFT JOIN GT_CATALOGOS pn ON pn.IdCatalogo = h.IdPaisNew
  WHERE (IdGroupMaterial IS NULL OR IdGroupMaterial <= 0 OR h.IdMaterialGroup = IdGroupMaterial)
    AND (fromDate IS NULL OR h.ModifiedDate >= fromDate)
    AND (toDate IS NULL OR h.ModifiedDate < DATE_ADD(toDate, INTERVAL 1 DAY))
  ORDER BY h.ModifiedDate, h.IdMaterialGroupHistoric;
END //
-- clsPrepedimento.ConsultarBitacoraTransferencias: the company's transfers of a kind (NULL: all), between the dates
-- (yyyyMMdd, NULL: open) and whose file name holds the text given
CREATE OR REPLACE PROCEDURE GT_ConsultarBitacoraTransferencias(IN idCompania INT, IN fechaInicial VARCHAR(8),
  IN fechaFinal VARCHAR(8), IN tipo VARCHAR(10), IN archivo VARCHAR(200), IN culture VARCHAR(10))
BEGIN
  SELECT b.Fecha, b.Usuario, b.Archivo, b.Tipo, b.Pedimento
  FROM GT_BitacoraTransferencias b
  WHERE b.IdCompania = idCompania
    AND (tipo IS NULL OR b.Tipo = tipo)
    AND (fechaInicial IS NULL OR b.Fecha >= STR_TO_DATE(fechaInicial, '%Y%m%d'))
    AND (fechaFinal IS NULL OR b.Fecha < DATE_ADD(STR_TO_DATE(fechaFinal, '%Y%m%d'), INTERVAL 1 DAY))
    AND (archivo IS NULL OR b.Archivo LIKE CONCAT('%', archivo, '%'))
  ORDER BY b.Fecha DESC;
END //
-- Upload of a PartsGroup file (layout GroupName, PartNumber, Revision, Deleted)
CREATE OR REPLACE PROCEDURE ST_DataMassLoading_PartsGroup(IN GroupName VARCHAR(100), IN PartNumber VARCHAR(50),
  IN Revision VARCHAR(20), IN Deleted CHAR(1), IN IdProcessingFile INT)
BEGIN
  INSERT INTO DataMassLoading_PartsGroup (IdProcessingFile, Name, MaterialNumber, Revision, Deleted)
  VALUES (IdProcessingFile, GroupName, PartNumber, Revision, Deleted);
END //
-- Upload of an IdentificadoresXFraccion file (layout Fraccion, Identificador, ValorIdentificador: the identifier's
-- first complement)
CREATE OR REPLACE PROCEDURE ST_DataMassLoading_IdentificadoresXFraccion(IN Fraccion VARCHAR(20), IN Identificador VARCHAR(3),
  IN ValorIdentificador VARCHAR(50), IN IdProcessingFile INT)
BEGIN
  INSERT INTO DataMassLoading_IdentificadoresXFraccion (IdProcessingFile, Fraccion, ClaveIdentificador, Complemento1)
  VALUES (IdProcessingFile, Fraccion, Identificador, ValorIdentificador);
END //
-- Upload of an IdentificadoresXMaterial file (layout MaterialNumber, AlowIDKey, Deleted, Empresa)
CREATE OR REPLACE PROCEDURE ST_DataMassLoading_IdentificadoresXMaterial(IN MaterialNumber VARCHAR(50), IN AlowIDKey VARCHAR(5),
  IN Deleted CHAR(1), IN Empresa VARCHAR(50), IN IdProcessingFile INT)
BEGIN
  INSERT INTO DataMassLoading_IdentificadoresXMaterial (IdProcessingFile, NumeroMaterial, ClaveIdentificador, Deleted, Empresa)
  VALUES (IdProcessingFile, MaterialNumber, AlowIDKey, Deleted, Empresa);
END //
-- TransferGaldaRioFile (the report's data): the company's pedimento sends, by pedimento number, transaction, patent,
-- customs, result, sent or not and send dates (NULL: any)
CREATE OR REPLACE PROCEDURE ST_SelectTransferGaldaRioFile(IN idCompany INT, IN culture VARCHAR(10), IN Screen TINYINT,
  IN Estado VARCHAR(100), IN IDTransaccion VARCHAR(50), IN Pedimento VARCHAR(30), IN Enviado TINYINT, IN Patente VARCHAR(10),
  IN Aduana VARCHAR(10), IN FechaEnvio DATETIME, IN FechaEnvioF DATETIME)
BEGIN
  SELECT p.NumeroPedimento, p.Patente, p.ClaveAduana AS Aduana, t.Intentos, t.Resultado AS Estatus, t.Resultado AS Mensaje,
         t.Fecha, t.IDTransaccion, t.Enviado
  FROM ST_TransferGaldaRioFile t JOIN GT_Prepedimento p ON p.IdPrepedimento = t.IdPrepedimento
  WHERE p.IdCompany = idCompany
    AND (Estado IS NULL OR t.Resultado LIKE CONCAT('%', Estado, '%'))
    AND (IDTransaccion IS NULL OR t.IDTransaccion = IDTransaccion)
    AND (Pedimento IS NULL OR p.NumeroPedimento LIKE CONCAT('%', Pedimento, '%'))
    AND (Enviado IS NULL OR t.Enviado = Enviado)
    AND (Patente IS NULL OR p.Patente = Patente)
    AND (Aduana IS NULL OR p.ClaveAduana = Aduana)
    AND (FechaEnvio IS NULL OR t.Fecha >= FechaEnvio)
    AND (FechaEnvioF IS NULL OR t.Fecha < DATE_ADD(FechaEnvioF, INTERVAL 1 DAY))
  ORDER BY t.Fecha DESC;
END //
-- clsPrepedimento.ConsultarHojaCalculoValorAduana (Pag_HojaCalculo; its print, ImpresionDocumentos HC, and
-- AttachedFileBLL): the pre-pedimento's customs value worksheet data, eight result sets: heading (price paid, freight,
-- insurance, packing, other increments, customs value, patent, and the first goods', invoice's and supplier's columns,
-- empty, that the print copies into it with Anexo), goods (its partidas: fraction, UMC, origin and seller countries),
-- invoices (type, place of issue: the supplier's city, state and country), suppliers (street, number, city, state,
-- country), identifiers, signature, annex, goods again
CREATE OR REPLACE PROCEDURE GT_HojaCalculoValorAduana(IN idPrepedimento INT, IN fechaElaboracion VARCHAR(20),
  IN userLogin VARCHAR(50))
BEGIN
  DECLARE precio DECIMAL(18,2) DEFAULT COALESCE((SELECT SUM(d.CantidadUMC * d.PrecioUnitario) FROM FacturaXPedimento x
    JOIN FacturaDetalle d ON d.IdFactura = x.IdFactura WHERE x.IdPrepedimento = idPrepedimento), 0);
  SELECT precio AS PrecioPagado, precio AS PrecioPagado1, COALESCE(p.Seguros, 0) AS Seguros, COALESCE(p.Fletes, 0) AS Fletes,
         COALESCE(p.Embalajes, 0) AS Embalajes, COALESCE(p.OtrosIncrementables, 0) AS OtrosIncrementables,
         precio + COALESCE(p.Seguros, 0) + COALESCE(p.Fletes, 0) + COALESCE(p.Embalajes, 0) + COALESCE(p.OtrosIncrementables, 0) AS ValorAduana,
         p.Patente AS Patente_Numero, p.NumeroPedimento, fechaElaboracion AS FechaElaboracion, userLogin AS Usuario,
         CAST(NULL AS CHAR(250)) AS Descripcion, CAST(NULL AS CHAR(20)) AS Fraccion, CAST(NULL AS DECIMAL(18,4)) AS CantidadUMC,
         CAST(NULL AS CHAR(100)) AS UMC, CAST(NULL AS CHAR(10)) AS PaisOrigen, CAST(NULL AS CHAR(10)) AS PaisVendedor,
         CAST(NULL AS CHAR(100)) AS PaisOrigenFull, CAST(NULL AS CHAR(100)) AS PaisVendedorFull, CAST(NULL AS SIGNED) AS NumeroPartida,
         CAST(NULL AS CHAR(50)) AS NumeroFactura, CAST(NULL AS DATETIME) AS FechaFactura, CAST(NULL AS CHAR(10)) AS TipoFactura,
         CAST(NULL AS CHAR(250)) AS LugarEmisionFactura, CAST(NULL AS CHAR(250)) AS Proveedor_RazonSocial,
         CAST(NULL AS CHAR(20)) AS Proveedor_RFC, CAST(NULL AS CHAR(200)) AS Proveedor_Calle, CAST(NULL AS CHAR(20)) AS Proveedor_NoExt,
         CAST(NULL AS CHAR(10)) AS Proveedor_CP, CAST(NULL AS CHAR(100)) AS Proveedor_Ciudad, CAST(NULL AS CHAR(100)) AS Proveedor_Estado,
         CAST(NULL AS CHAR(100)) AS Proveedor_Pais, 0 AS Anexo
  FROM GT_Prepedimento p WHERE p.IdPrepedimento = idPrepedimento;
  SELECT x.NumeroPartida, x.Fraccion, x.Descripcion, x.CantidadUMC, x.CantidadUMC AS Cantidad, x.PrecioUnitario, umc.Nombre AS UMC,
         po.Codigo AS PaisOrigen, pv.Codigo AS PaisVendedor, po.Nombre AS PaisOrigenFull, pv.Nombre AS PaisVendedorFull
  FROM GT_PartidasXPedimentoSAAIM3 x LEFT JOIN GT_CATALOGOS umc ON umc.IdCatalogo = x.IdUMC
    LEFT JOIN GT_CATALOGOS po ON po.IdCatalogo = x.IdPaisOrigenDestino LEFT JOIN GT_CATALOGOS pv ON pv.IdCatalogo = x.IdPaisVendedorComprador
  WHERE x.IdPrepedimento = idPrepedimento ORDER BY x.NumeroPartida;
  SELECT f.NumeroFactura, f.FechaFactura, f.Total, f.Tipo AS TipoFactura, CONCAT_WS(', ', e.Ciudad, e.Estado, e.Pais) AS LugarEmisionFactura
  FROM Factura f JOIN FacturaXPedimento x ON x.IdFactura = f.IdFactura LEFT JOIN GT_ENTIDADES e ON e.IdEntidad = f.IdProveedor
  WHERE x.IdPrepedimento = idPrepedimento;
  SELECT DISTINCT e.NumeroEntidad, e.RazonSocial, e.RFC, e.Dir1 AS Calle, '' AS NoExt, e.CP, e.Ciudad, e.Estado, e.Pais
  FROM Factura f JOIN FacturaXPedimento x ON x.IdFactura = f.IdFactura
    JOIN GT_ENTIDADES e ON e.IdEntidad = f.IdProveedor WHERE x.IdPrepedimento = idPrepedimento;
  SELECT i.Clave, i.Descripcion FROM GT_IdentificadoresXPedimento ip JOIN GT_Identificadores i ON i.IdIdentificador = ip.IdIdentificador
    WHERE ip.IdPrepedimento = idPrepedimento;
  SELECT userLogin AS Usuario, fechaElaboracion AS FechaElaboracion;
  SELECT p.NumeroPedimento, p.ClaveAduana FROM GT_Prepedimento p WHERE p.IdPrepedimento = idPrepedimento;
  SELECT p.NumeroParteCompania AS NumeroParte, d.Descripcion, d.CantidadUMC AS Cantidad FROM FacturaDetalle d
    LEFT JOIN Parte p ON p.IdParte = d.IdParte JOIN FacturaXPedimento x ON x.IdFactura = d.IdFactura WHERE x.IdPrepedimento = idPrepedimento;
END //
-- clsPrepedimento.ConsultarMetodoValoracion (ImpresionDocumentos HC, Pag_HojaCalculo's print): the codes of the valuation
-- methods of the pre-pedimento's partidas, comma separated ('1': transaction value)
CREATE OR REPLACE FUNCTION GT_MetodoValoracionXPedimento(idPrepedimento INT) RETURNS VARCHAR(100) READS SQL DATA
  RETURN (SELECT GROUP_CONCAT(DISTINCT c.Codigo ORDER BY c.Codigo SEPARATOR ',') FROM GT_PartidasXPedimentoSAAIM3 x
          JOIN GT_CATALOGOS c ON c.IdCatalogo = x.IdMetodoValoracion WHERE x.IdPrepedimento = idPrepedimento);
-- clsTransferencias.Aplicar: a new transfer (IdTransferencia NULL) or the update of one (Fecha yyyyMMdd, Hora HH:mm);
-- returns its id
CREATE OR REPLACE PROCEDURE ST_AplicaTransferencias(IN IdTransferencia INT, IN IdCuentaBancariaOrigen INT,
  IN IdCuentaBancariaDestino INT, IN IdTipoDeposito INT, IN ImporteDeclarado DECIMAL(18,2), IN IdMoneda INT,
  IN FolioOperacion VARCHAR(50), IN Fecha VARCHAR(8), IN Hora VARCHAR(5), IN Comentarios VARCHAR(500))
BEGIN
  DECLARE cuando DATETIME DEFAULT STR_TO_DATE(CONCAT(COALESCE(Fecha, DATE_FORMAT(NOW(), '%Y%m%d')), ' ', COALESCE(Hora, '00:00')), '%Y%m%d %H:%i');
  IF IdTransferencia IS NULL OR IdTransferencia <= 0 THEN
    INSERT INTO ST_Transferencias (IdCuentaBancariaOrigen, IdCuentaBancariaDestino, IdTipoDeposito, ImporteDeclarado, IdMoneda,
      FolioOperacion, Fecha, Comentarios)
    VALUES (IdCuentaBancariaOrigen, IdCuentaBancariaDestino, IdTipoDeposito, ImporteDeclarado, IdMoneda, FolioOperacion, cuando,
      Comentarios);
    SELECT LAST_INSERT_ID() AS IdTransferencia;
  ELSE
    UPDATE ST_Transferencias t SET t.IdCuentaBancariaOrigen = IdCuentaBancariaOrigen, t.IdCuentaBancariaDestino = IdCuentaBancariaDestino,
      t.IdTipoDeposito = IdTipoDeposito, t.ImporteDeclarado = ImporteDeclarado, t.IdMoneda = IdMoneda,
      t.FolioOperacion = FolioOperacion, t.Fecha = cuando, t.Comentarios = Comentarios
    WHERE t.IdTransferencia = IdTransferencia;
    SELECT IdTransferencia;
  END IF;
END //
-- Upload of a PermisosXMaterial file (layout MaterialNumber, AllowPermisosKey, Deleted, Empresa)
CREATE OR REPLACE PROCEDURE ST_DataMassLoading_PermisosXMaterial(IN MaterialNumber VARCHAR(50), IN AllowPermisosKey VARCHAR(50),
  IN Deleted CHAR(1), IN Empresa VARCHAR(50), IN IdProcessingFile INT)
BEGIN
  INSERT INTO DataMassLoading_PermisosXMaterial (IdProcessingFile, NumeroMaterial, ClavePermiso, Deleted, Empresa)
  VALUES (IdProcessingFile, MaterialNumber, AllowPermisosKey, Deleted, Empresa);
END //
-- Upload of a FraccionesxMateriales file (layout Fraccion, PartNumber, MaterialNumber: a part's number or a model's;
-- the HTS code is Mexico's, as the Materials file's MexicanHTS)
CREATE OR REPLACE PROCEDURE ST_DataMassLoading_FraccionesxMateriales(IN Fraccion VARCHAR(20), IN PartNumber VARCHAR(50),
  IN MaterialNumber VARCHAR(50), IN IdProcessingFile INT)
BEGIN
  INSERT INTO DataMassLoading_FraccionesxMateriales (IdProcessingFile, MaterialNumber, Type, HTS, Country)
  VALUES (IdProcessingFile, COALESCE(PartNumber, MaterialNumber),
    CASE WHEN PartNumber IS NOT NULL THEN 'P' WHEN MaterialNumber IS NOT NULL THEN 'M' END, Fraccion, 'MX');
END //
-- Upload of a UnitsOfMeasure file (layout Unidad, Nombre: the unit's code and its name, the same in both languages)
CREATE OR REPLACE PROCEDURE ST_DataMassLoading_UnitsOfMeasure(IN Unidad VARCHAR(255), IN Nombre VARCHAR(500),
  IN IdProcessingFile INT)
BEGIN
  INSERT INTO DataMassLoading_UnitsOfMeasure (IdProcessingFile, UMCodeEnglish, UMCodeSpanish, DescriptionEnglish, DescriptionSpanish)
  VALUES (IdProcessingFile, Unidad, Unidad, Nombre, Nombre);
END //
DELIMITER ;

-- A production line and a part of the seeded company, for a parts-by-line file to name
INSERT IGNORE INTO Line (IdLine, IdCompany, Number, Description) VALUES (2401, 1, 'L-24A', 'Línea 24A');
INSERT IGNORE INTO Parte (IdParte, IdCompania, NumeroParteCompania, Tipo, DescParte, Grupo) VALUES (2401, 1, 'P-24001', 'P', 'Parte 24001', 1);
-- Two transfers of the seeded company in its log
INSERT IGNORE INTO GT_BitacoraTransferencias (IdBitacora, IdCompania, Fecha, Usuario, Archivo, Tipo, Pedimento) VALUES
  (2401, 1, '2026-11-03 10:15:00', 'admin', 'M3924001.001', 'SAAIM3', '26 24 3924 6000001'),
  (2402, 1, '2026-11-04 12:30:00', 'admin', 'PAGO24002.txt', 'PAGO', '26 24 3924 6000002');
-- Two generic layouts and their cells. Production lines: one line a row of its sheet Lines (A number, B description), of
-- the company loading it. Import-Export Form (Pag_UploadPedimentoFromLayout, PedimentoBLL.ValidarRectificacion): its
-- third sheet, Pedimento, one pedimento a row: A number, C patent, D customs office and E section (the SAT pedimento's
-- AduanaDespacho is D and E), which the page lists back as patent, customs office, section and number (ViewDocuments);
-- its first two sheets (Facturas, Detalle Facturas) load nothing here.
INSERT IGNORE INTO ST_Layout (IdLayout, Description, Descripcion, PathFileLayout) VALUES
  (2401, 'Import-Export Form', 'Pedimento', '~/Layout/ImportExportForm.xlsx'),
  (2402, 'Production lines', 'Líneas de producción', '~/Layout/ProductionLines.xlsx');
INSERT IGNORE INTO ST_LayoutDetail (IdLayoutDetail, IdLayout, SheetName, Cell, `Table`, Field, SQLType, OrderField, IsDataSerie, DefaultValue) VALUES
  (2401, 2402, 'Lines', 'A', 'Line', 'Number', 'varchar', 1, 1, NULL),
  (2402, 2402, 'Lines', 'B', 'Line', 'Description', 'varchar', 2, 1, NULL),
  (2403, 2402, 'Lines', '', 'Line', 'IdCompany', 'int', 3, 1, '@Company'),
  (2404, 2401, 'Pedimento', 'C', 'ST_ImportExportFormLayout', 'Patente', 'varchar', 1, 1, NULL),
  (2405, 2401, 'Pedimento', 'D', 'ST_ImportExportFormLayout', 'NumeroAduana', 'varchar', 2, 1, NULL),
  (2406, 2401, 'Pedimento', 'E', 'ST_ImportExportFormLayout', 'Seccion', 'varchar', 3, 1, NULL),
  (2407, 2401, 'Pedimento', 'A', 'ST_ImportExportFormLayout', 'NumeroPedimento', 'varchar', 4, 1, NULL),
  (2408, 2401, 'Pedimento', '', 'ST_ImportExportFormLayout', 'IdCompany', 'int', 5, 1, '@Company');
-- The pedimentos an Import-Export Form layout loaded (its Pedimento sheet's rows)
CREATE TABLE IF NOT EXISTS ST_ImportExportFormLayout (
  IdImportExportFormLayout INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCompany INT NOT NULL,
  Patente VARCHAR(4) NOT NULL,
  NumeroAduana VARCHAR(2) NOT NULL,
  Seccion VARCHAR(1) NOT NULL,
  NumeroPedimento VARCHAR(7) NOT NULL
);
-- The names of a processing file's statuses (ProcessingFiles.ProcessStatusType, the codes ProcessStatusTool writes) in both
-- languages, which the mass loading searches show
CREATE TABLE IF NOT EXISTS ProcessStatusName (
  ProcessStatusType VARCHAR(30) NOT NULL PRIMARY KEY,
  Nombre VARCHAR(50) NOT NULL,
  Name VARCHAR(50) NOT NULL
);
INSERT IGNORE INTO ProcessStatusName (ProcessStatusType, Nombre, Name) VALUES
  ('Pending', 'Pendiente', 'Pending'), ('Queue', 'En cola', 'Queued'), ('InProgress', 'En proceso', 'In progress'),
  ('Running', 'En proceso', 'In progress'), ('Processing', 'En proceso', 'In progress'), ('Paused', 'Pausado', 'Paused'),
  ('Cancelled', 'Cancelado', 'Cancelled'), ('Canceled', 'Cancelado', 'Cancelled'), ('CANCEL', 'Cancelado', 'Cancelled'),
  ('Completed', 'Completado', 'Completed'), ('Complete', 'Completado', 'Completed'), ('Completado', 'Completado', 'Completed'),
  ('Finished', 'Terminado', 'Finished'),
  ('Processed', 'Procesado', 'Processed'), ('Error', 'Error', 'Error'), ('Failed', 'Fallido', 'Failed'),
  ('Successful', 'Exitoso', 'Successful'), ('FinalizedSuccessfully', 'Finalizado exitosamente', 'Finalized successfully'),
  ('DataMassLoading', 'Datos cargados', 'Data loaded'), ('SuccesfullyFinished', 'Terminado exitosamente', 'Successfully finished'),
  ('FileProcessed', 'Archivo procesado', 'File processed'), ('Inactivo', 'Inactivo', 'Inactive');
-- Two processing files of the seeded company: a parts-by-line file processed (its good row and its bad one) and a
-- target quantities file not started
INSERT IGNORE INTO ProcessingFiles (IdProcessingFile, ProcessStatusType, IdCompany, IdTableByProcessType, IdProcessParent,
  UploaderUser, ProcessingFileLengthKB, TotalRecords, ProcessedRecords, Hits, Culture, UploadDateUTC, LastStatusChangedUTC,
  LastModificationDateUTC) VALUES
  (2401, 'Completed', 1, 5, 5, 'admin', 1, 2, 2, 1, 'es-MX', '2026-11-02 16:00:00', '2026-11-02 16:01:00', '2026-11-02 16:01:00'),
  (2402, 'Pending', 1, 6, 6, 'admin', 1, 1, 0, 0, 'es-MX', '2026-11-05 17:00:00', NULL, '2026-11-05 17:00:00');
INSERT IGNORE INTO ProcessingFilesDetails (IdProcessingFilesDetails, IdProcessingFile, IdTableByProcessType, ProcessStatusType,
  ProcessingFileLengthKB, TotalRecords, ProcessedRecords, Hits) VALUES
  (2401, 2401, 5, 'Completed', 1, 2, 2, 1), (2402, 2402, 6, 'Pending', 1, 1, 0, 0);
INSERT IGNORE INTO DataMassLoading_PartsByProductionLine (IdDataMassLoading_PartsByProductionLine, IdProcessingFile, LineNumber,
  MaterialNumber, IdLine, IdParte, IsValid, LogMessage) VALUES
  (2401, 2401, 'L-24A', 'P-24001', 2401, 2401, 1, NULL), (2402, 2401, 'L-99', 'P-24001', NULL, 2401, 0, 'Número de línea inválido :L-99<br> ');
INSERT IGNORE INTO DataMassLoading_MaterialTargetQuantities (IdDataMassLoading_MaterialTargetQuantities, IdProcessingFile,
  MaterialNumber, TargetQuantity) VALUES (2401, 2402, 'P-24001', '200');
-- A release events load (2401) with a good row and one of a bad date and quantity
INSERT IGNORE INTO ST_TemporalLoadRelease (IdTemporalLoadRelease, IdLoad, ReleaseNumber, IsValidDate, IsValidQuantity) VALUES
  (2401, 2401, 'REL-2401', 1, 1), (2402, 2401, 'REL-2402', 0, 0);

-- Staging rows of the Entities file (the layout's Clave: the entity's number, Nombre: its corporate name, and the
-- columns EntitiesProcessFile checks: type, short name, RFC, street, numbers, neighborhood, zip code, business line,
-- default invoice type, country, state, city, phone, active)
CREATE TABLE IF NOT EXISTS DataMassLoading_Entities (
  IdDataMassLoading_Entities INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdProcessingFile INT NOT NULL,
  Tipo VARCHAR(5) NULL,
  NumeroEntidad VARCHAR(50) NULL,
  RazonSocial VARCHAR(200) NULL,
  NombreCorto VARCHAR(100) NULL,
  RFC VARCHAR(20) NULL,
  Dir1 VARCHAR(200) NULL,
  ExtNumber VARCHAR(20) NULL,
  IntNumber VARCHAR(20) NULL,
  Neighborhood VARCHAR(100) NULL,
  CP VARCHAR(10) NULL,
  Giro VARCHAR(100) NULL,
  DefaultInvoiceType VARCHAR(100) NULL,
  Pais VARCHAR(50) NULL,
  Estado VARCHAR(100) NULL,
  Ciudad VARCHAR(100) NULL,
  Telefono1 VARCHAR(30) NULL,
  Activo VARCHAR(1) NULL,
  IsValid TINYINT(1) NULL,
  LogMessage TEXT NULL
);
DELIMITER //
-- Upload of an Entities file (layout Clave, Nombre, Tipo, NombreCorto, RFC, Calle, NumeroExterior, NumeroInterior, Colonia,
-- CP, Giro, TipoFactura, Pais, Estado, Ciudad, Telefono, Activo)
CREATE OR REPLACE PROCEDURE ST_DataMassLoading_Entidades(IN Clave VARCHAR(50), IN Nombre VARCHAR(200), IN Tipo VARCHAR(5),
  IN NombreCorto VARCHAR(100), IN RFC VARCHAR(20), IN Calle VARCHAR(200), IN NumeroExterior VARCHAR(20),
  IN NumeroInterior VARCHAR(20), IN Colonia VARCHAR(100), IN CP VARCHAR(10), IN Giro VARCHAR(100), IN TipoFactura VARCHAR(100),
  IN Pais VARCHAR(50), IN Estado VARCHAR(100), IN Ciudad VARCHAR(100), IN Telefono VARCHAR(30), IN Activo VARCHAR(1),
  IN IdProcessingFile INT)
BEGIN
  INSERT INTO DataMassLoading_Entities (IdProcessingFile, NumeroEntidad, RazonSocial, Tipo, NombreCorto, RFC, Dir1, ExtNumber,
    IntNumber, Neighborhood, CP, Giro, DefaultInvoiceType, Pais, Estado, Ciudad, Telefono1, Activo)
  VALUES (IdProcessingFile, Clave, Nombre, Tipo, NombreCorto, RFC, Calle, NumeroExterior, NumeroInterior, Colonia, CP, Giro,
    TipoFactura, Pais, Estado, Ciudad, Telefono, Activo);
END //
DELIMITER ;

-- Staging rows of the Locations file (the layout's Clave: the location's number, Descripcion, and the columns
-- LocationsProcessFile checks: type, entity, street, numbers, neighborhood, zip code, country, state, city, aduana, active)
CREATE TABLE IF NOT EXISTS DataMassLoading_Locations (
  IdDataMassLoading_Locations INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdProcessingFile INT NOT NULL,
  TipoUbicacion VARCHAR(100) NULL,
  Entidad VARCHAR(50) NULL,
  NumeroUbicacion VARCHAR(50) NULL,
  Descripcion VARCHAR(200) NULL,
  Domicilio VARCHAR(200) NULL,
  ExtNumber VARCHAR(20) NULL,
  IntNumber VARCHAR(20) NULL,
  Neighborhood VARCHAR(100) NULL,
  CP VARCHAR(10) NULL,
  Pais VARCHAR(50) NULL,
  Estado VARCHAR(100) NULL,
  Ciudad VARCHAR(100) NULL,
  Aduana VARCHAR(10) NULL,
  Activo VARCHAR(1) NULL,
  Nacional VARCHAR(1) NULL,
  YMS VARCHAR(1) NULL,
  WMS VARCHAR(1) NULL,
  TimeLimit VARCHAR(30) NULL,
  Bank VARCHAR(1) NULL,
  CanReceive VARCHAR(1) NULL,
  Inspection VARCHAR(1) NULL,
  AutoReleaseFinalConfirmation VARCHAR(1) NULL,
  IsRecintoFiscal VARCHAR(1) NULL,
  IsValid TINYINT(1) NULL,
  LogMessage TEXT NULL
);
DELIMITER //
-- Upload of a Locations file (layout Clave, Descripcion, TipoUbicacion, Entidad, Calle, NumeroExterior, NumeroInterior,
-- Colonia, CP, Pais, Estado, Ciudad, Aduana, Activo)
CREATE OR REPLACE PROCEDURE ST_DataMassLoading_Ubicaciones(IN Clave VARCHAR(50), IN Descripcion VARCHAR(200),
  IN TipoUbicacion VARCHAR(100), IN Entidad VARCHAR(50), IN Calle VARCHAR(200), IN NumeroExterior VARCHAR(20),
  IN NumeroInterior VARCHAR(20), IN Colonia VARCHAR(100), IN CP VARCHAR(10), IN Pais VARCHAR(50), IN Estado VARCHAR(100),
  IN Ciudad VARCHAR(100), IN Aduana VARCHAR(10), IN Activo VARCHAR(1), IN IdProcessingFile INT)
BEGIN
  INSERT INTO DataMassLoading_Locations (IdProcessingFile, NumeroUbicacion, Descripcion, TipoUbicacion, Entidad, Domicilio,
    ExtNumber, IntNumber, Neighborhood, CP, Pais, Estado, Ciudad, Aduana, Activo)
  VALUES (IdProcessingFile, Clave, Descripcion, TipoUbicacion, Entidad, Calle, NumeroExterior, NumeroInterior, Colonia, CP,
    Pais, Estado, Ciudad, Aduana, Activo);
END //
DELIMITER ;

-- Staging rows of the Standard_BOM file (StandardBOMProcessFile): the model (PartModelParent), the material and its type
-- (P part, M model), the quantities, the item, its unit and the dates, as text
CREATE TABLE IF NOT EXISTS DataMassLoading_StandardBOM (
  IdDataMassLoading_StandardBOM INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdProcessingFile INT NOT NULL,
  PartModelParent VARCHAR(50) NULL,
  PartModel VARCHAR(50) NULL,
  MaterialType VARCHAR(5) NULL,
  RequiredQuantity VARCHAR(30) NULL,
  WasteQuantity VARCHAR(30) NULL,
  ScrapQuantity VARCHAR(30) NULL,
  Item VARCHAR(10) NULL,
  ItemDisplay VARCHAR(10) NULL,
  UOM VARCHAR(20) NULL,
  UOMBase VARCHAR(20) NULL,
  BaseQuantity VARCHAR(30) NULL,
  StartDate VARCHAR(30) NULL,
  EndDate VARCHAR(30) NULL,
  TRP CHAR(1) NULL,
  Deleted CHAR(1) NULL,
  IsValid TINYINT(1) NULL,
  LogMessage TEXT NULL
);
DELIMITER //
-- Upload of a Standard_BOM file (layout PartNumber: the model, Material, QuantityRequired, Scrap, TRP, Deleted,
-- MaterialType, StartDate, Item, UOM)
CREATE OR REPLACE PROCEDURE ST_DataMassLoading_StandardBOM(IN PartNumber VARCHAR(50), IN Material VARCHAR(50),
  IN QuantityRequired DECIMAL(18,6), IN Scrap DECIMAL(18,6), IN TRP CHAR(1), IN Deleted CHAR(1), IN MaterialType VARCHAR(5),
  IN StartDate VARCHAR(30), IN Item VARCHAR(10), IN UOM VARCHAR(20), IN IdProcessingFile INT)
BEGIN
  INSERT INTO DataMassLoading_StandardBOM (IdProcessingFile, PartModelParent, PartModel, RequiredQuantity, ScrapQuantity, TRP,
    Deleted, MaterialType, StartDate, Item, UOM)
  VALUES (IdProcessingFile, PartNumber, Material, CAST(QuantityRequired AS CHAR), CAST(Scrap AS CHAR), TRP, Deleted,
    MaterialType, StartDate, Item, UOM);
END //
DELIMITER ;

-- Staging rows of the MaterialGroup file (MaterialGroupProcessFile): the group's name, its description in a culture
-- (es-MX, en-US) and the material the layout names
CREATE TABLE IF NOT EXISTS DataMassLoading_MaterialGroup (
  IdDataMassLoading_MaterialGroup INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdProcessingFile INT NOT NULL,
  Name VARCHAR(100) NULL,
  MaterialNumber VARCHAR(50) NULL,
  Deleted CHAR(1) NULL,
  Description VARCHAR(200) NULL,
  Culture VARCHAR(10) NULL,
  IdMaterialGroup INT NULL,
  IsValid TINYINT(1) NULL,
  LogMessage TEXT NULL
);
DELIMITER //
-- Upload of a MaterialGroup file (layout GroupName, MaterialNumber, Deleted, Description, Culture)
CREATE OR REPLACE PROCEDURE ST_DataMassLoading_MaterialGroup(IN GroupName VARCHAR(100), IN MaterialNumber VARCHAR(50),
  IN Deleted CHAR(1), IN Description VARCHAR(200), IN Culture VARCHAR(10), IN IdProcessingFile INT)
BEGIN
  INSERT INTO DataMassLoading_MaterialGroup (IdProcessingFile, Name, MaterialNumber, Deleted, Description, Culture)
  VALUES (IdProcessingFile, GroupName, MaterialNumber, Deleted, Description, Culture);
END //
DELIMITER ;

-- Staging rows of the MaterialSubstitute file (MaterialSubstituteProcessFile): the model, the material of its BOM (the
-- layout's MaterialReference) and the element's start date, the substitute (SubstituteMaterial) and its type (P part,
-- M model), its quantities
CREATE TABLE IF NOT EXISTS DataMassLoading_MaterialSubstitute (
  IdDataMassLoading_MaterialSubstitute INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdProcessingFile INT NOT NULL,
  ModelNumber VARCHAR(50) NULL,
  MaterialNumber VARCHAR(50) NULL,
  StartDate VARCHAR(30) NULL,
  EndDate VARCHAR(30) NULL,
  MaterialSubstituteNumber VARCHAR(50) NULL,
  MaterialSubstituteType VARCHAR(5) NULL,
  RequiredQty DECIMAL(18,6) NOT NULL DEFAULT 0,
  ScrapQty DECIMAL(18,6) NOT NULL DEFAULT 0,
  WasteQty DECIMAL(18,6) NOT NULL DEFAULT 0,
  Priority INT NOT NULL DEFAULT 1,
  IsValid TINYINT(1) NULL,
  LogMessage TEXT NULL
);
DELIMITER //
-- Upload of a MaterialSubstitute file (layout MaterialReference, SubstituteMaterial, ModelNumber, StartDate, SubstituteType,
-- RequiredQty)
CREATE OR REPLACE PROCEDURE ST_DataMassLoading_MaterialSubstitute(IN MaterialReference VARCHAR(50),
  IN SubstituteMaterial VARCHAR(50), IN ModelNumber VARCHAR(50), IN StartDate VARCHAR(30), IN SubstituteType VARCHAR(5),
  IN RequiredQty DECIMAL(18,6), IN IdProcessingFile INT)
BEGIN
  INSERT INTO DataMassLoading_MaterialSubstitute (IdProcessingFile, MaterialNumber, MaterialSubstituteNumber, ModelNumber,
    StartDate, MaterialSubstituteType, RequiredQty)
  VALUES (IdProcessingFile, MaterialReference, SubstituteMaterial, ModelNumber, StartDate, SubstituteType, COALESCE(RequiredQty, 0));
END //
DELIMITER ;

-- Staging rows of the Materials file (MaterialProcessFile): the company's number, the material's type (P part, M model)
-- and number, its descriptions, unit (PUM), country of origin, Mexican HTS code and sizes and weights, as text
CREATE TABLE IF NOT EXISTS DataMassLoading_Material (
  IdDataMassLoading_Material INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdProcessingFile INT NOT NULL,
  Company VARCHAR(50) NULL,
  Type VARCHAR(5) NULL,
  MaterialNumber VARCHAR(50) NULL,
  SpanishDescription VARCHAR(500) NULL,
  EnglishDescription VARCHAR(500) NULL,
  PUM VARCHAR(20) NULL,
  Country VARCHAR(10) NULL,
  MexicanHTS VARCHAR(20) NULL,
  USHTS VARCHAR(20) NULL,
  High VARCHAR(30) NULL,
  Width VARCHAR(30) NULL,
  Length VARCHAR(30) NULL,
  NetWeight VARCHAR(30) NULL,
  Weight VARCHAR(30) NULL,
  ProcurementType VARCHAR(20) NULL,
  SupplierPartNumber VARCHAR(50) NULL,
  Deleted CHAR(1) NULL,
  IsValid TINYINT(1) NULL,
  LogMessage TEXT NULL
);
DELIMITER //
-- Upload of a Materials file (layout MaterialNumber, IntercompanyMaterialSupplierCustomer, SupplierPartNumber, Description,
-- TypeResearch, CountryResearch: the country of origin, Classification, DescriptionSpanish, DescriptionEnglish, Category,
-- NorteAmericano, Udm: the unit, Umc, Good, UpgUsd, UpgMnx, the two dates of the last price change, Deleted, and the
-- company's number, the material's type and its Mexican HTS code)
CREATE OR REPLACE PROCEDURE ST_DataMassLoading_Material(IN MaterialNumber VARCHAR(50),
  IN IntercompanyMaterialSupplierCustomer VARCHAR(50), IN SupplierPartNumber VARCHAR(50), IN Description VARCHAR(500),
  IN TypeResearch VARCHAR(50), IN CountryResearch VARCHAR(10), IN Classification CHAR(1), IN DescriptionSpanish VARCHAR(500),
  IN DescriptionEnglish VARCHAR(500), IN Category VARCHAR(50), IN NorteAmericano CHAR(1), IN Udm VARCHAR(20), IN Umc CHAR(5),
  IN Good VARCHAR(50), IN UpgUsd DECIMAL(18,6), IN UpgMnx DECIMAL(18,6), IN FechaUltimaModificacionDolares DATETIME,
  IN FechaUltimaModificacionMN DATETIME, IN Deleted CHAR(1), IN Company VARCHAR(50), IN Type VARCHAR(5), IN MexicanHTS VARCHAR(20),
  IN IdProcessingFile INT)
BEGIN
  INSERT INTO DataMassLoading_Material (IdProcessingFile, Company, Type, MaterialNumber, SpanishDescription, EnglishDescription,
    PUM, Country, MexicanHTS, SupplierPartNumber, Deleted,
    IntercompanyMaterialSupplierCustomer, TypeResearch, Classification, Category, NorteAmericano, Umc, Good, UpgUsd,
    UpgMnx, FechaUltimaModificacionDolares, FechaUltimaModificacionMN)
  VALUES (IdProcessingFile, Company, Type, MaterialNumber, COALESCE(DescriptionSpanish, Description), DescriptionEnglish, Udm,
    CountryResearch, MexicanHTS, SupplierPartNumber, Deleted,
    IntercompanyMaterialSupplierCustomer, TypeResearch, Classification, Category, NorteAmericano, Umc, Good, UpgUsd,
    UpgMnx, FechaUltimaModificacionDolares, FechaUltimaModificacionMN);
END //
DELIMITER ;

-- Staging rows of the NormasXFraccion file (NormasXFraccionProcessFile): the HTS code, the standard's permit key (the
-- layout's Norma), the identifier declared with it and its complements, the permit's number, the pedimento key and
-- operation (NULL: all)
CREATE TABLE IF NOT EXISTS DataMassLoading_NormasXFraccion (
  IdDataMassLoading_NormasXFraccion INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdProcessingFile INT NOT NULL,
  Fraccion VARCHAR(20) NULL,
  ClavePermiso VARCHAR(50) NULL,
  NumeroPermiso VARCHAR(50) NULL,
  ClaveIdentificador VARCHAR(5) NULL,
  Complemento1 VARCHAR(50) NULL,
  Complemento2 VARCHAR(50) NULL,
  Complemento3 VARCHAR(50) NULL,
  ClavePedimento VARCHAR(5) NULL,
  TipoOperacion VARCHAR(1) NULL,
  IsValid TINYINT(1) NULL,
  LogMessage TEXT NULL
);
DELIMITER //
-- Upload of a NormasXFraccion file (layout Fraccion, Norma: the permit's key, Identificador, NumeroPermiso, Complemento)
CREATE OR REPLACE PROCEDURE ST_DataMassLoading_NormasXFraccion(IN Fraccion VARCHAR(20), IN Norma VARCHAR(50),
  IN Identificador VARCHAR(5), IN NumeroPermiso VARCHAR(50), IN Complemento VARCHAR(50), IN IdProcessingFile INT)
BEGIN
  INSERT INTO DataMassLoading_NormasXFraccion (IdProcessingFile, Fraccion, ClavePermiso, ClaveIdentificador, NumeroPermiso,
    Complemento1)
  VALUES (IdProcessingFile, Fraccion, Norma, Identificador, NumeroPermiso, Complemento);
END //
DELIMITER ;

-- Staging rows of the UOMConversions file (UOMConversionsProcessFile): the units (domain 15, by name or code), the factor
-- (the layout's FinalQuantity over its InitialQuantity) and what the conversion is for: a part (PartNumber) or a
-- supplier's part (with SupplierNumber), a model (the layout's MaterialNumber) or a customer's model (CustomerNumber);
-- none: every material
CREATE TABLE IF NOT EXISTS DataMassLoading_UOMConversions (
  IdDataMassLoadingUOMConversions INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdProcessingFile INT NOT NULL,
  OriginUnit VARCHAR(255) NULL,
  DestinationUnit VARCHAR(255) NULL,
  Factor VARCHAR(50) NULL,
  PartNumber VARCHAR(50) NULL,
  SupplierNumber VARCHAR(50) NULL,
  ModelNumber VARCHAR(50) NULL,
  CustomerNumber VARCHAR(50) NULL,
  IsValid TINYINT(1) NULL,
  LogMessage TEXT NULL
);

DELIMITER //
-- Upload of a UOMConversions file (layout ConversionType, ConversionSystem, PartNumber, MaterialNumber, InitialQuantity,
-- FinalQuantity, OriginUnit, DestinationUnit, SupplierNumber, CustomerNumber)
CREATE OR REPLACE PROCEDURE ST_DataMassLoading_UOMConversions(IN ConversionType VARCHAR(50), IN ConversionSystem VARCHAR(50),
  IN PartNumber VARCHAR(50), IN MaterialNumber VARCHAR(50), IN InitialQuantity DECIMAL(18,6), IN FinalQuantity DECIMAL(18,6),
  IN OriginUnit VARCHAR(255), IN DestinationUnit VARCHAR(255), IN SupplierNumber VARCHAR(50), IN CustomerNumber VARCHAR(50),
  IN IdProcessingFile INT)
BEGIN
  INSERT INTO DataMassLoading_UOMConversions (IdProcessingFile, OriginUnit, DestinationUnit, Factor, PartNumber, SupplierNumber,
    ModelNumber, CustomerNumber,
    ConversionType, ConversionSystem)
  VALUES (IdProcessingFile, OriginUnit, DestinationUnit, CAST(FinalQuantity / NULLIF(InitialQuantity, 0) AS VARCHAR(50)),
    PartNumber, SupplierNumber, MaterialNumber, CustomerNumber,
    ConversionType, ConversionSystem);
END //
DELIMITER ;

-- Staging rows of the NumerosPedimento file (NumeroPedimentoProcessFile): a pedimento number a patent's DML hands out
-- (GT_NumeroPedimentoDML), the patent by its number and the customs office by its code (NULL: any)
CREATE TABLE IF NOT EXISTS DataMassLoading_NumeroPedimento (
  IdDataMassLoading_NumeroPedimento INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdProcessingFile INT NOT NULL,
  NumeroPedimento VARCHAR(20) NULL,
  FechaPedimento DATETIME NULL,
  Patente VARCHAR(10) NULL,
  Aduana VARCHAR(10) NULL,
  IsValid TINYINT(1) NULL,
  LogMessage TEXT NULL
);
DELIMITER //
-- Upload of a NumerosPedimento file (layout Pedimento, FecPedimento, Patente, Aduana)
CREATE OR REPLACE PROCEDURE ST_DataMassLoading_NumeroPedimento(IN Pedimento VARCHAR(20), IN FecPedimento DATETIME,
  IN Patente VARCHAR(10), IN Aduana VARCHAR(10), IN IdProcessingFile INT)
BEGIN
  INSERT INTO DataMassLoading_NumeroPedimento (IdProcessingFile, NumeroPedimento, FechaPedimento, Patente, Aduana)
  VALUES (IdProcessingFile, Pedimento, FecPedimento, Patente, Aduana);
END //
DELIMITER ;

-- Staging rows of the ComentariosXPartida file (ComentariosXPartidaProcessFile): a comment on a partida (Item: its number)
-- of the pedimento of that number, patent and customs office (by code)
CREATE TABLE IF NOT EXISTS DataMassLoading_ComentariosXPartida (
  IdDataMassLoading_ComentariosXPartida INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdProcessingFile INT NOT NULL,
  NumeroPedimento VARCHAR(20) NULL,
  Patente VARCHAR(10) NULL,
  Aduana VARCHAR(10) NULL,
  Item VARCHAR(10) NULL,
  Comentario VARCHAR(4000) NULL,
  IsValid TINYINT(1) NULL,
  LogMessage TEXT NULL
);
DELIMITER //
-- Upload of a ComentariosXPartida file (layout Pedimento, Empresa, Partida, CompanyNumber, MaterialNumber, Comment, Deleted,
-- Patente, Aduana)
CREATE OR REPLACE PROCEDURE ST_DataMassLoading_ComentariosXPartida(IN Pedimento VARCHAR(20), IN Empresa VARCHAR(50),
  IN Partida VARCHAR(10), IN CompanyNumber VARCHAR(50), IN MaterialNumber VARCHAR(50), IN Comment VARCHAR(4000),
  IN Deleted CHAR(1), IN Patente VARCHAR(10), IN Aduana VARCHAR(10), IN IdProcessingFile INT)
BEGIN
  INSERT INTO DataMassLoading_ComentariosXPartida (IdProcessingFile, NumeroPedimento, Patente, Aduana, Item, Comentario,
    Empresa, CompanyNumber, MaterialNumber, Deleted)
  VALUES (IdProcessingFile, Pedimento, Patente, Aduana, Partida, Comment,
    Empresa, CompanyNumber, MaterialNumber, Deleted);
END //
DELIMITER ;

-- A material variance's origin (W: WSTransfer's MaterialVariances document), its unit's id, its key and the consumption
-- order it became (MaterialVariancesBLL.CreateConsumption: used once the order is made)
ALTER TABLE MaterialVariance ADD COLUMN IF NOT EXISTS Origin CHAR(1) NULL, ADD COLUMN IF NOT EXISTS IdUOM INT NULL,
  ADD COLUMN IF NOT EXISTS ObjectGUID VARCHAR(50) NULL, ADD COLUMN IF NOT EXISTS IdConsumptionOrder INT NULL,
  ADD COLUMN IF NOT EXISTS Used TINYINT(1) NOT NULL DEFAULT 0;
-- Staging rows of the MaterialVariances file (MaterialVariancesProcessFile): a part (by number), the change of its
-- quantity (the new amount less the old one) on a work order, in a unit (domain 15, by name or code; else the part's)
CREATE TABLE IF NOT EXISTS DataMassLoading_MaterialVariances (
  IdDataMassLoading_MaterialVariances INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdProcessingFile INT NOT NULL,
  PartNumber VARCHAR(50) NULL,
  VarianceQuantity DECIMAL(18,4) NULL,
  WorkOrder VARCHAR(50) NULL,
  UnitOfMeasurement VARCHAR(50) NULL,
  ModifiedDate VARCHAR(30) NULL,
  IsValid TINYINT(1) NULL,
  LogMessage TEXT NULL
);
DELIMITER //
-- Upload of a MaterialVariances file (layout MaterialNumber, AmountOld, AmountNew, DateVariation, ModificationType, Deleted,
-- WorkOrder, UnitOfMeasurement)
CREATE OR REPLACE PROCEDURE ST_DataMassLoading_MaterialVariances(IN MaterialNumber VARCHAR(50), IN AmountOld DECIMAL(18,4),
  IN AmountNew DECIMAL(18,4), IN DateVariation DATETIME, IN ModificationType VARCHAR(50), IN Deleted CHAR(1),
  IN WorkOrder VARCHAR(50), IN UnitOfMeasurement VARCHAR(50), IN IdProcessingFile INT)
BEGIN
  INSERT INTO DataMassLoading_MaterialVariances (IdProcessingFile, PartNumber, VarianceQuantity, WorkOrder, UnitOfMeasurement,
    DateVariation, ModificationType, Deleted)
  VALUES (IdProcessingFile, MaterialNumber, AmountNew - COALESCE(AmountOld, 0), WorkOrder, UnitOfMeasurement,
    DateVariation, ModificationType, Deleted);
END //
DELIMITER ;

-- Staging rows of the MaterialsXSupplierCustomer file (MaterialsSupplierCutomerProcessFile): a company's material (by
-- number) as a supplier (P) or customer (L) of it knows it: its number there, unit (by name) and country of origin
CREATE TABLE IF NOT EXISTS DataMassLoading_MaterialsSupplierCustomer (
  IdDataMassLoading_MaterialsSupplierCustomer INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdProcessingFile INT NOT NULL,
  Company VARCHAR(50) NULL,
  MaterialNumber VARCHAR(50) NULL,
  EntityType CHAR(1) NULL,
  SupplierCustomer VARCHAR(50) NULL,
  SupplierCustomerMaterialNumber VARCHAR(50) NULL,
  CUM VARCHAR(50) NULL,
  Factor INT NOT NULL DEFAULT 1,
  OriginCountry VARCHAR(10) NULL,
  IsValid TINYINT(1) NULL,
  LogMessage TEXT NULL
);
DELIMITER //
-- Upload of a MaterialsXSupplierCustomer file (layout MaterialNumber, RFCSupplierCustomer, SupplierPartNumber, Description,
-- TypeResearch, CountryResearch, Classification, DescriptionSpanish, DescriptionEnglish, Category, NorteAmericano, Umc,
-- Deleted, Company, EntityType)
CREATE OR REPLACE PROCEDURE ST_DataMassLoading_MaterialsSupplierCustomer(IN MaterialNumber VARCHAR(50),
  IN RFCSupplierCustomer VARCHAR(50), IN SupplierPartNumber VARCHAR(50), IN Description VARCHAR(500),
  IN TypeResearch VARCHAR(50), IN CountryResearch VARCHAR(10), IN Classification CHAR(1), IN DescriptionSpanish VARCHAR(500),
  IN DescriptionEnglish VARCHAR(500), IN Category VARCHAR(50), IN NorteAmericano CHAR(1), IN Umc VARCHAR(50),
  IN Deleted CHAR(1), IN Company VARCHAR(50), IN EntityType CHAR(1), IN IdProcessingFile INT)
BEGIN
  INSERT INTO DataMassLoading_MaterialsSupplierCustomer (IdProcessingFile, Company, MaterialNumber, EntityType, SupplierCustomer,
    SupplierCustomerMaterialNumber, CUM, OriginCountry,
    Description, TypeResearch, Classification, DescriptionSpanish, DescriptionEnglish, Category, NorteAmericano,
    Deleted)
  VALUES (IdProcessingFile, Company, MaterialNumber, COALESCE(NULLIF(EntityType, ''), 'P'), RFCSupplierCustomer,
    SupplierPartNumber, NULLIF(Umc, ''), NULLIF(CountryResearch, ''),
    Description, TypeResearch, Classification, DescriptionSpanish, DescriptionEnglish, Category, NorteAmericano,
    Deleted);
END //
DELIMITER ;

-- Staging rows of the EntryNumbers file (EntryNumberProcessFile): an entry number (the layout's Pedimento) of a
-- customs broker's patent (NumeroPatente, after the layout's columns) that must be an American one; the rest of the
-- layout (the pedimento's date, company, keys and totals) is taken and not kept
CREATE TABLE IF NOT EXISTS DataMassLoading_EntryNumbers (
  IdDataMassLoadingEntryNumbers INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdProcessingFile INT NOT NULL,
  EntryNumber VARCHAR(50) NULL,
  NumeroPatente VARCHAR(10) NULL,
  IsValid TINYINT(1) NULL,
  LogMessage TEXT NULL
);

-- An American customs broker's patent, whose entry numbers the EntryNumbers file loads
INSERT IGNORE INTO GT_Patentes (IdPatente, Numero, Nombre, Tipo, IdPais, Pais, Activo) VALUES
  (2413, '2413', 'Border Customs Brokers Inc.', '1', 2, 'Estados Unidos', 1);
INSERT IGNORE INTO GT_EntidadesXPatente (IdEntidadesXPatente, IdPatente, IdEntidad, Activo) VALUES (2413, 2413, 1, 1);

DELIMITER //
-- Upload of an EntryNumbers file (the layout's columns; its second TOTALDTAINCREMENTABLES pair comes under the column
-- name the page gives it and is not taken)
CREATE OR REPLACE PROCEDURE ST_DataMassLoading_EntryNumbers(IN Pedimento VARCHAR(50), IN FechaPedimento DATETIME,
  IN Empresa VARCHAR(50), IN ClaveDoc VARCHAR(10), IN ClaveEstructura VARCHAR(10),
  IN ComplementoEstructura VARCHAR(50), IN TIPOCAMBIO DECIMAL(18,6), IN PRECIOPAGADOValue DECIMAL(18,6),
  IN PRECIOPAGADOCurrency VARCHAR(50), IN TOTALVALORESValue DECIMAL(18,6), IN TOTALVALORESCurrency VARCHAR(50),
  IN TOTALINCREMENTABLESValue DECIMAL(18,6), IN TOTALINCREMENTABLESCurrency VARCHAR(50),
  IN TOTALDECREMENTABLESValue DECIMAL(18,6), IN TOTALDECREMENTABLESCurrency VARCHAR(50),
  IN COMPENSACIONESValue DECIMAL(18,6), IN COMPENSACIONESCurrency VARCHAR(50),
  IN TOTALCONTRIBUCIONESValue DECIMAL(18,6), IN TOTALCONTRIBUCIONESCurrency VARCHAR(50), IN PAIS VARCHAR(50),
  IN TIPOCAMBIOBASE DECIMAL(18,6), IN TOTALDTAVALORESValue DECIMAL(18,6), IN TOTALDTAVALORESCurrency VARCHAR(50),
  IN TOTALDTAINCREMENTABLESValue DECIMAL(18,6), IN TOTALDTAINCREMENTABLESCurrency VARCHAR(50),
  IN COMPENSACIONESDTAValue DECIMAL(18,6), IN COMPENSACIONESDTACurrency VARCHAR(50),
  IN TOTALDTACONTRIBUCIONESValue DECIMAL(18,6), IN TOTALDTACONTRIBUCIONESCurrency VARCHAR(50),
  IN TOTALPBVALORESValue DECIMAL(18,6), IN TOTALPBVALORESCurrency VARCHAR(50),
  IN TOTALPBINCREMENTABLESValue DECIMAL(18,6), IN TOTALPBINCREMENTABLESCurrency VARCHAR(50),
  IN TOTALPBDECREMENTABLESValue DECIMAL(18,6), IN TOTALPBDECREMENTABLESCurrency VARCHAR(50),
  IN COMPENSACIONESPBValue DECIMAL(18,6), IN COMPENSACIONESPBCurrency VARCHAR(50),
  IN TOTALPBCONTRIBUCIONESValue DECIMAL(18,6), IN TOTALPBCONTRIBUCIONESCurrency VARCHAR(50), IN FACTURA VARCHAR(50),
  IN MONVAL VARCHAR(50), IN NumeroPatente VARCHAR(50), IN IdProcessingFile INT)
BEGIN
  INSERT INTO DataMassLoading_EntryNumbers (IdProcessingFile, EntryNumber, NumeroPatente,
    FechaPedimento, Empresa, ClaveDoc, ClaveEstructura, ComplementoEstructura, TIPOCAMBIO, PRECIOPAGADOValue,
    PRECIOPAGADOCurrency, TOTALVALORESValue, TOTALVALORESCurrency, TOTALINCREMENTABLESValue,
    TOTALINCREMENTABLESCurrency, TOTALDECREMENTABLESValue, TOTALDECREMENTABLESCurrency, COMPENSACIONESValue,
    COMPENSACIONESCurrency, TOTALCONTRIBUCIONESValue, TOTALCONTRIBUCIONESCurrency, PAIS, TIPOCAMBIOBASE,
    TOTALDTAVALORESValue, TOTALDTAVALORESCurrency, TOTALDTAINCREMENTABLESValue, TOTALDTAINCREMENTABLESCurrency,
    COMPENSACIONESDTAValue, COMPENSACIONESDTACurrency, TOTALDTACONTRIBUCIONESValue, TOTALDTACONTRIBUCIONESCurrency,
    TOTALPBVALORESValue, TOTALPBVALORESCurrency, TOTALPBINCREMENTABLESValue, TOTALPBINCREMENTABLESCurrency,
    TOTALPBDECREMENTABLESValue, TOTALPBDECREMENTABLESCurrency, COMPENSACIONESPBValue, COMPENSACIONESPBCurrency,
    TOTALPBCONTRIBUCIONESValue, TOTALPBCONTRIBUCIONESCurrency, FACTURA, MONVAL)
  VALUES (IdProcessingFile, NULLIF(TRIM(Pedimento), ''), NULLIF(TRIM(NumeroPatente), ''),
    FechaPedimento, Empresa, ClaveDoc, ClaveEstructura, ComplementoEstructura, TIPOCAMBIO, PRECIOPAGADOValue,
    PRECIOPAGADOCurrency, TOTALVALORESValue, TOTALVALORESCurrency, TOTALINCREMENTABLESValue,
    TOTALINCREMENTABLESCurrency, TOTALDECREMENTABLESValue, TOTALDECREMENTABLESCurrency, COMPENSACIONESValue,
    COMPENSACIONESCurrency, TOTALCONTRIBUCIONESValue, TOTALCONTRIBUCIONESCurrency, PAIS, TIPOCAMBIOBASE,
    TOTALDTAVALORESValue, TOTALDTAVALORESCurrency, TOTALDTAINCREMENTABLESValue, TOTALDTAINCREMENTABLESCurrency,
    COMPENSACIONESDTAValue, COMPENSACIONESDTACurrency, TOTALDTACONTRIBUCIONESValue, TOTALDTACONTRIBUCIONESCurrency,
    TOTALPBVALORESValue, TOTALPBVALORESCurrency, TOTALPBINCREMENTABLESValue, TOTALPBINCREMENTABLESCurrency,
    TOTALPBDECREMENTABLESValue, TOTALPBDECREMENTABLESCurrency, COMPENSACIONESPBValue, COMPENSACIONESPBCurrency,
    TOTALPBCONTRIBUCIONESValue, TOTALPBCONTRIBUCIONESCurrency, FACTURA, MONVAL);
END //
DELIMITER ;

-- Staging rows of the Actual_BOM file (MaterialStructureActualProcessFile): a material (the layout's PartNumber, a part
-- P) of a model (its MaterialNumber, a model M) on an item of a sales order, in a unit of a kind, from a start date,
-- with the revision, scrap and flex field; the ids the process finds for them and the actual BOM it replaces. The file's
-- rows are stored only when none of them is wrong.
CREATE TABLE IF NOT EXISTS DataMassLoading_ActualBOM (
  IdDataMassLoading_ActualBOM INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdProcessingFile INT NOT NULL,
  LineNumber INT NULL,
  PartNumber VARCHAR(50) NULL,
  ModelNumber VARCHAR(50) NULL,
  SalesOrderNumber VARCHAR(50) NULL,
  Item INT NULL,
  REV VARCHAR(50) NULL,
  RequiredQuantity INT NOT NULL DEFAULT 0,
  Scrap DECIMAL(18,6) NOT NULL DEFAULT 0,
  UOM VARCHAR(50) NULL,
  TypeUOM VARCHAR(50) NULL,
  StartDate VARCHAR(50) NULL,
  Subassembly TINYINT(1) NOT NULL DEFAULT 0,
  FlexField VARCHAR(255) NULL,
  IdPart INT NULL,
  IdModel INT NULL,
  IdSalesOrderDetail INT NULL,
  IdUOM INT NULL,
  IdPreviousMaterialStructure INT NULL,
  IsValid TINYINT(1) NULL,
  LogMessage TEXT NULL
);

-- What the mass loadings of actual BOMs keep of a BOM line besides schema.sql's columns: the sales order line (or the
-- sales invoice line) it is for, its revision, unit id, origin ('D' mass loading), flex field, file and date
ALTER TABLE MaterialStructureActual
  ADD COLUMN IF NOT EXISTS IdOrderDetail INT NULL,
  ADD COLUMN IF NOT EXISTS IdInvoiceDetail INT NULL,
  ADD COLUMN IF NOT EXISTS REV VARCHAR(50) NULL,
  ADD COLUMN IF NOT EXISTS IdUOM INT NULL,
  ADD COLUMN IF NOT EXISTS Origin CHAR(1) NULL,
  ADD COLUMN IF NOT EXISTS FlexField1 VARCHAR(255) NULL,
  ADD COLUMN IF NOT EXISTS IdProcessingFile INT NULL,
  ADD COLUMN IF NOT EXISTS ModifiedDate DATETIME NULL;

-- A sales order of the company with its model (M07-ENSAMBLE) on item 1, whose actual BOM the Actual_BOM file loads
INSERT IGNORE INTO ST_OrdenCompra (IdOrden, IdCompania, NumeroOrden, Tipo, FechaOrden, IdMoneda) VALUES (2401, 1, 'SO-2401', 'V', '2026-03-01', 1902);
INSERT IGNORE INTO ST_PartesXOrdenCompra (IdPartesXOrdenCompra, IdOrden, Item, IdParte, CantidadUMC) VALUES (2401, 2401, 1, 70703, 10);

DELIMITER //
-- Upload of an Actual_BOM file (layout PartNumber, MaterialNumber, Quantity, DestinationCountry, Silicon, MaterialProcessed,
-- IsValidTariffAssignment, IsValidAlternativeMaterial, GroupItemReference, QuantityItemsForBox, AmountItemsForBox,
-- SalesOrderNumber, Item, REV, UOM, TypeUOM, StartDate, Subassembly, FlexField, Scrap); LineNumber: the row's place in the file
CREATE OR REPLACE PROCEDURE ST_DataMassLoading_ActualBOM(IN PartNumber VARCHAR(50), IN MaterialNumber VARCHAR(50),
  IN Quantity DECIMAL(18,6), IN DestinationCountry VARCHAR(50), IN Silicon VARCHAR(10), IN MaterialProcessed VARCHAR(10),
  IN IsValidTariffAssignment VARCHAR(10), IN IsValidAlternativeMaterial VARCHAR(10), IN GroupItemReference VARCHAR(50),
  IN QuantityItemsForBox DECIMAL(18,6), IN AmountItemsForBox DECIMAL(18,6), IN SalesOrderNumber VARCHAR(50),
  IN Item DECIMAL(18,6), IN REV VARCHAR(50), IN UOM VARCHAR(50), IN TypeUOM VARCHAR(50), IN StartDate VARCHAR(50),
  IN Subassembly VARCHAR(10), IN FlexField VARCHAR(255), IN Scrap DECIMAL(18,6), IN IdProcessingFile INT)
BEGIN
  INSERT INTO DataMassLoading_ActualBOM (IdProcessingFile, LineNumber, PartNumber, ModelNumber, SalesOrderNumber, Item, REV,
    RequiredQuantity, Scrap, UOM, TypeUOM, StartDate, Subassembly, FlexField,
    DestinationCountry, Silicon, MaterialProcessed, IsValidTariffAssignment, IsValidAlternativeMaterial,
    GroupItemReference, QuantityItemsForBox, AmountItemsForBox)
  VALUES (IdProcessingFile,
    (SELECT COUNT(*) + 1 FROM DataMassLoading_ActualBOM b WHERE b.IdProcessingFile = IdProcessingFile),
    PartNumber, MaterialNumber, SalesOrderNumber, Item, NULLIF(REV, ''), COALESCE(Quantity, 0), COALESCE(Scrap, 0), UOM,
    TypeUOM, StartDate, CASE WHEN UPPER(Subassembly) IN ('1', 'Y', 'S', 'TRUE') THEN 1 ELSE 0 END, FlexField,
    DestinationCountry, Silicon, MaterialProcessed, IsValidTariffAssignment, IsValidAlternativeMaterial,
    GroupItemReference, QuantityItemsForBox, AmountItemsForBox);
END //
DELIMITER ;

-- Staging rows of the ConsumptionOrders file (ConsumptionsOrderProcessFile): what a work order of a model (the layout's
-- MaterialNumber) consumed of a part (its PartNumber) on a date (OrderDate): the product quantity (Quantity), the
-- incorporated, scrap, wastage and variance quantities, the model's and the part's units, the sales order if any
CREATE TABLE IF NOT EXISTS DataMassLoading_ConsumptionOrders (
  IdDataMassLoading_ConsumptionOrders INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdProcessingFile INT NOT NULL,
  WorkOrderNumber VARCHAR(50) NULL,
  SalesOrderNumber VARCHAR(50) NULL,
  IdSalesOrder INT NULL,
  ModelNumber VARCHAR(50) NULL,
  IdModel INT NULL,
  ModelUnitOfMeasure VARCHAR(50) NULL,
  IdModelUnitOfMeasure INT NULL,
  PartNumber VARCHAR(50) NULL,
  IdPart INT NULL,
  PartUnitOfMeasure VARCHAR(50) NULL,
  IdPartUnitOfMeasure INT NULL,
  ProductQuantity DECIMAL(18,4) NULL,
  Incorporated DECIMAL(18,4) NULL,
  Scrap DECIMAL(18,4) NULL,
  Wastage DECIMAL(18,4) NULL,
  Variance DECIMAL(18,4) NULL,
  Date VARCHAR(50) NULL,
  IsValid TINYINT(1) NULL,
  LogMessage TEXT NULL
);

-- What a consumption order loaded from a file keeps besides schema.sql's columns: the model's and the part's units, the file
ALTER TABLE ST_ConsumptionOrder
  ADD COLUMN IF NOT EXISTS IdModelUnitOfMeasure INT NULL,
  ADD COLUMN IF NOT EXISTS IdPartUnitOfMeasure INT NULL,
  ADD COLUMN IF NOT EXISTS IdProcessingFile INT NULL;

DELIMITER //
-- Upload of a ConsumptionOrders file (layout PartNumber, MaterialNumber, OrderDate, Quantity, CertificateOfOrigin,
-- WorkOrderNumber, SalesOrderNumber, ModelUnitOfMeasure, PartUnitOfMeasure, Incorporated, Scrap, Wastage, Variance)
CREATE OR REPLACE PROCEDURE ST_DataMassLoading_ConsumptionOrders(IN PartNumber VARCHAR(50), IN MaterialNumber VARCHAR(50),
  IN OrderDate DATETIME, IN Quantity DECIMAL(18,4), IN CertificateOfOrigin VARCHAR(10), IN WorkOrderNumber VARCHAR(50),
  IN SalesOrderNumber VARCHAR(50), IN ModelUnitOfMeasure VARCHAR(50), IN PartUnitOfMeasure VARCHAR(50),
  IN Incorporated DECIMAL(18,4), IN Scrap DECIMAL(18,4), IN Wastage DECIMAL(18,4), IN Variance DECIMAL(18,4),
  IN IdProcessingFile INT)
BEGIN
  INSERT INTO DataMassLoading_ConsumptionOrders (IdProcessingFile, WorkOrderNumber, SalesOrderNumber, ModelNumber,
    ModelUnitOfMeasure, PartNumber, PartUnitOfMeasure, ProductQuantity, Incorporated, Scrap, Wastage, Variance, Date,
    CertificateOfOrigin)
  VALUES (IdProcessingFile, WorkOrderNumber, NULLIF(SalesOrderNumber, ''), MaterialNumber, ModelUnitOfMeasure, PartNumber,
    PartUnitOfMeasure, Quantity, Incorporated, Scrap, Wastage, Variance, DATE_FORMAT(OrderDate, '%Y-%m-%d'),
    CertificateOfOrigin);
END //
DELIMITER ;

-- Staging rows of the ConsumptionsByScrap file (ConsumptionsByScrapProcessFile): the material (the layout's PartNumber)
-- of a model (its MaterialNumber), both of the material type given (P or M), consumed by scrap on an item of a sales
-- invoice (InvoiceNumber) of the company (its number), the required (Quantity) and scrap quantities in a unit, the
-- revision date (Date); a sales order and its item, a reference number, start and end dates if any
CREATE TABLE IF NOT EXISTS DataMassLoading_ConsumptionsByScrap (
  IdDataMassLoadingConsumptionsByScrap INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdProcessingFile INT NOT NULL,
  Company VARCHAR(50) NULL,
  SalesInvoiceNumber VARCHAR(50) NULL,
  SalesInvoiceItem VARCHAR(20) NULL,
  SalesOrderNumber VARCHAR(50) NULL,
  SalesOrderItem VARCHAR(20) NULL,
  ReferenceNumber VARCHAR(50) NULL,
  ModelNumber VARCHAR(50) NULL,
  Material VARCHAR(50) NULL,
  MaterialType VARCHAR(10) NULL,
  RequiredQty VARCHAR(50) NULL,
  ScrapQty VARCHAR(50) NULL,
  UOM VARCHAR(50) NULL,
  RevisionDate VARCHAR(50) NULL,
  StartDate VARCHAR(50) NULL,
  EndDate VARCHAR(50) NULL,
  Identifier VARCHAR(50) NULL,
  FlexField VARCHAR(255) NULL,
  IsValid TINYINT(1) NULL,
  LogMessage TEXT NULL
);

-- The consumptions by scrap of a material on a sales invoice's item (ConsumptionsByScrap), as the discharge takes them
CREATE TABLE IF NOT EXISTS ST_ConsumptionsByScrap (
  IdConsumptionsByScrap INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCompany INT NULL,
  IdInvoiceDetail INT NOT NULL,
  IdMaterial INT NOT NULL,
  RequiredQty DECIMAL(18,6) NOT NULL DEFAULT 0,
  ScrapQty DECIMAL(18,6) NOT NULL DEFAULT 0,
  IdMeasureUnit INT NULL,
  Discharged TINYINT(1) NOT NULL DEFAULT 0,
  IdProcessingFile INT NULL
);

DELIMITER //
-- Upload of a ConsumptionsByScrap file (layout InvoiceNumber, Date, PartNumber, MaterialNumber, Quantity, Amount, Silicon,
-- GrupoArticulo, ValorReferencia, CantidadConversion, QuantityItemsForBox, AmountItemsForBox, Company, SalesInvoiceItem,
-- MaterialType, ScrapQty, UOM, SalesOrderNumber, SalesOrderItem, ReferenceNumber, StartDate, EndDate, Identifier, FlexField)
CREATE OR REPLACE PROCEDURE ST_DataMassLoading_ConsumptionsByScrap(IN InvoiceNumber VARCHAR(50), IN Date DATETIME,
  IN PartNumber VARCHAR(50), IN MaterialNumber VARCHAR(50), IN Quantity DECIMAL(18,6), IN Amount DECIMAL(18,6),
  IN Silicon VARCHAR(10), IN GrupoArticulo VARCHAR(50), IN ValorReferencia VARCHAR(50), IN CantidadConversion DECIMAL(18,6),
  IN QuantityItemsForBox DECIMAL(18,6), IN AmountItemsForBox DECIMAL(18,6), IN Company VARCHAR(50),
  IN SalesInvoiceItem VARCHAR(20), IN MaterialType VARCHAR(10), IN ScrapQty VARCHAR(50), IN UOM VARCHAR(50),
  IN SalesOrderNumber VARCHAR(50), IN SalesOrderItem VARCHAR(20), IN ReferenceNumber VARCHAR(50), IN StartDate VARCHAR(50),
  IN EndDate VARCHAR(50), IN Identifier VARCHAR(50), IN FlexField VARCHAR(255), IN IdProcessingFile INT)
BEGIN
  INSERT INTO DataMassLoading_ConsumptionsByScrap (IdProcessingFile, Company, SalesInvoiceNumber, SalesInvoiceItem,
    SalesOrderNumber, SalesOrderItem, ReferenceNumber, ModelNumber, Material, MaterialType, RequiredQty, ScrapQty, UOM,
    RevisionDate, StartDate, EndDate, Identifier, FlexField,
    Amount, Silicon, GrupoArticulo, ValorReferencia, CantidadConversion, QuantityItemsForBox, AmountItemsForBox)
  VALUES (IdProcessingFile, Company, InvoiceNumber, SalesInvoiceItem, NULLIF(SalesOrderNumber, ''), NULLIF(SalesOrderItem, ''),
    NULLIF(ReferenceNumber, ''), MaterialNumber, PartNumber, MaterialType, CAST(Quantity AS VARCHAR(50)), ScrapQty, UOM,
    DATE_FORMAT(Date, '%Y-%m-%d'), NULLIF(StartDate, ''), NULLIF(EndDate, ''), Identifier, FlexField,
    Amount, Silicon, GrupoArticulo, ValorReferencia, CantidadConversion, QuantityItemsForBox, AmountItemsForBox);
END //
DELIMITER ;

-- Staging rows of the ConsumptionsByInvoice file (ActualBOMByInvoiceProccesFile): a material (the layout's PartNumber)
-- of a model (its MaterialNumber) on an item of a sales invoice (InvoiceNumber) and of a sales order, the required
-- (Quantity) and scrap quantities in a unit, the revision, start and end dates; the ids the process finds for them
CREATE TABLE IF NOT EXISTS DataMassLoading_ActualBOMConsumptionsByInvoice (
  IdDataMassLoading_ActualBOMConsumptionsByInvoice INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdProcessingFile INT NOT NULL,
  SalesInvoiceNumber VARCHAR(50) NULL,
  SalesInvoiceItem VARCHAR(20) NULL,
  SalesOrderNumber VARCHAR(50) NULL,
  SalesOrderItem VARCHAR(20) NULL,
  ModelNumber VARCHAR(50) NULL,
  PartNumber VARCHAR(50) NULL,
  RequiredQty DECIMAL(18,6) NOT NULL DEFAULT 0,
  ScrapQty DECIMAL(18,6) NOT NULL DEFAULT 0,
  UOM VARCHAR(50) NULL,
  RevisionDate VARCHAR(50) NULL,
  StartDate VARCHAR(50) NULL,
  EndDate VARCHAR(50) NULL,
  Identifier VARCHAR(50) NULL,
  FlexField VARCHAR(255) NULL,
  IdModel INT NULL,
  IdPart INT NULL,
  IdUOM INT NULL,
  IdSalesOrder INT NULL,
  IdSalesOrderItem INT NULL,
  IdSalesInvoice INT NULL,
  IdSalesInvoiceItem INT NULL,
  IsValid TINYINT(1) NULL,
  LogMessage TEXT NULL
);

-- Whether the consumption of an actual BOM line was generated, the line used, when it was sent
ALTER TABLE MaterialStructureActual
  ADD COLUMN IF NOT EXISTS Consumption TINYINT(1) NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS Used TINYINT(1) NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS DateSent DATETIME NULL;

-- A sales invoice of the company with the model M07-ENSAMBLE on item 1 (10 pieces), whose consumptions the
-- ConsumptionsByInvoice file loads against sales order SO-2401
INSERT IGNORE INTO Factura (IdFactura, NumeroFactura, IdCompania, IdMoneda, Tipo, Compra, FechaFactura, IdCliente, IdUbicacionProveedor, IdUbicacionCliente, IdUbicacionCompania)
  VALUES (2401, 'SI-2401', 1, 1902, 'V', 0, '2026-03-02', 901, 1, 1201, 1);
INSERT IGNORE INTO FacturaDetalle (IdDetalleFactura, IdFactura, Item, IdParte, CantidadUMC) VALUES (2401, 2401, 1, 70703, 10);

DELIMITER //
-- Upload of a ConsumptionsByInvoice file (layout InvoiceNumber, InvoiceDate, PartNumber, MaterialNumber, Quantity,
-- DestinationCountry, Silicon, MaterialProcessed, IsValidTariffAssignment, IsValidAlternativeMaterial, SalesInvoiceItem,
-- SalesOrderNumber, SalesOrderItem, UOM, ScrapQty, RevisionDate, StartDate, EndDate, Identifier, FlexField)
CREATE OR REPLACE PROCEDURE ST_DataMassLoading_ActualBOMConsumptionByInvoice(IN InvoiceNumber VARCHAR(50),
  IN InvoiceDate DATETIME, IN PartNumber VARCHAR(50), IN MaterialNumber VARCHAR(50), IN Quantity DECIMAL(18,6),
  IN DestinationCountry VARCHAR(50), IN Silicon VARCHAR(10), IN MaterialProcessed VARCHAR(10),
  IN IsValidTariffAssignment VARCHAR(10), IN IsValidAlternativeMaterial VARCHAR(10), IN SalesInvoiceItem VARCHAR(20),
  IN SalesOrderNumber VARCHAR(50), IN SalesOrderItem VARCHAR(20), IN UOM VARCHAR(50), IN ScrapQty DECIMAL(18,6),
  IN RevisionDate VARCHAR(50), IN StartDate VARCHAR(50), IN EndDate VARCHAR(50), IN Identifier VARCHAR(50),
  IN FlexField VARCHAR(255), IN IdProcessingFile INT)
BEGIN
  INSERT INTO DataMassLoading_ActualBOMConsumptionsByInvoice (IdProcessingFile, SalesInvoiceNumber, SalesInvoiceItem,
    SalesOrderNumber, SalesOrderItem, ModelNumber, PartNumber, RequiredQty, ScrapQty, UOM, RevisionDate, StartDate, EndDate,
    Identifier, FlexField,
    InvoiceDate, DestinationCountry, Silicon, MaterialProcessed, IsValidTariffAssignment, IsValidAlternativeMaterial)
  VALUES (IdProcessingFile, InvoiceNumber, SalesInvoiceItem, SalesOrderNumber, NULLIF(SalesOrderItem, ''), MaterialNumber,
    PartNumber, COALESCE(Quantity, 0), COALESCE(ScrapQty, 0), UOM, NULLIF(RevisionDate, ''), NULLIF(StartDate, ''),
    NULLIF(EndDate, ''), Identifier, FlexField,
    InvoiceDate, DestinationCountry, Silicon, MaterialProcessed, IsValidTariffAssignment, IsValidAlternativeMaterial);
END //
DELIMITER ;

-- Staging rows of the InventoryAdjusments file (InventoryAdjustmentProcessFile): a part's adjustment (MaterialNumber,
-- Quantity in its unit PUM, the adjustment's unit AUM and the factor between them, reference, explanation, class, date
-- and type); the process stores a good row in ST_InventoryAdjustment
CREATE TABLE IF NOT EXISTS DataMassLoading_InventoryAdjustments (
  IdDataMassLoading_InventoryAdjustment INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdProcessingFile INT NOT NULL,
  MaterialNumber VARCHAR(50) NULL,
  Quantity DECIMAL(18,6) NULL,
  PUM VARCHAR(50) NULL,
  AUM VARCHAR(50) NULL,
  ConversionFactor DECIMAL(18,6) NULL,
  ConversionSupplier VARCHAR(50) NULL,
  Reference VARCHAR(50) NULL,
  Explanation VARCHAR(250) NULL,
  Class VARCHAR(30) NULL,
  ModifiedDate VARCHAR(50) NULL,
  AdjustmentType VARCHAR(30) NULL,
  IsValid TINYINT(1) NULL,
  LogMessage TEXT NULL
);

DELIMITER //
-- Upload of an InventoryAdjusments file (layout MaterialNumber, Quantity, PUM, AUM, ConversionFactor, ConversionSupplier,
-- Reference, Explanation, Class, ModifiedDate, AdjustmentType)
CREATE OR REPLACE PROCEDURE ST_DataMassLoading_InventoryAdjustment(IN MaterialNumber VARCHAR(50), IN Quantity DECIMAL(18,6),
  IN PUM VARCHAR(50), IN AUM VARCHAR(50), IN ConversionFactor DECIMAL(18,6), IN ConversionSupplier VARCHAR(50),
  IN Reference VARCHAR(50), IN Explanation VARCHAR(250), IN Class VARCHAR(30), IN ModifiedDate VARCHAR(50),
  IN AdjustmentType VARCHAR(30), IN IdProcessingFile INT)
BEGIN
  INSERT INTO DataMassLoading_InventoryAdjustments (IdProcessingFile, MaterialNumber, Quantity, PUM, AUM, ConversionFactor,
    ConversionSupplier, Reference, Explanation, Class, ModifiedDate, AdjustmentType)
  VALUES (IdProcessingFile, MaterialNumber, Quantity, PUM, AUM, ConversionFactor, ConversionSupplier, Reference, Explanation,
    Class, ModifiedDate, AdjustmentType);
END //
DELIMITER ;

-- Staging rows of the OrderDetail file (OrderDetailProcessFile): a line (item, part or model, quantities in its units,
-- unit price, description, delivery date) of an order of the company found by its number and its supplier's or
-- customer's location; the process adds the line to the order (or changes the order's line of that item and part)
CREATE TABLE IF NOT EXISTS DataMassLoading_OrderDetail (
  IdDataMassLoadingOrderDetail INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdProcessingFile INT NOT NULL,
  NumeroOrden VARCHAR(50) NULL,
  TipoOperacion VARCHAR(10) NULL,
  ProveedorCliente VARCHAR(50) NULL,
  UbicacionProveedorCliente VARCHAR(50) NULL,
  Item VARCHAR(20) NULL,
  TipoMaterial VARCHAR(10) NULL,
  ParteModelo VARCHAR(50) NULL,
  PrecioUnitario VARCHAR(50) NULL,
  CantidadUMP VARCHAR(50) NULL,
  CantidadUMC VARCHAR(50) NULL,
  CantidadOrden VARCHAR(50) NULL,
  Descripcion VARCHAR(250) NULL,
  UMC VARCHAR(50) NULL,
  UMP VARCHAR(50) NULL,
  FechaEntrega VARCHAR(50) NULL,
  CantidadUMCOriginal VARCHAR(50) NULL,
  Comentarios VARCHAR(500) NULL,
  IsValid TINYINT(1) NULL,
  LogMessage TEXT NULL
);

-- What an order line loaded from a file keeps besides schema.sql's columns: its quantities in the part's and the
-- order's units and those units, its description and delivery date, and the file it came from
ALTER TABLE ST_PartesXOrdenCompra
  ADD COLUMN IF NOT EXISTS CantidadUMP DECIMAL(18,4) NULL,
  ADD COLUMN IF NOT EXISTS CantidadOrden DECIMAL(18,4) NULL,
  ADD COLUMN IF NOT EXISTS IdUMP INT NULL,
  ADD COLUMN IF NOT EXISTS IdUMC INT NULL,
  ADD COLUMN IF NOT EXISTS Descripcion VARCHAR(250) NULL,
  ADD COLUMN IF NOT EXISTS FechaEntrega DATETIME NULL,
  ADD COLUMN IF NOT EXISTS IdProcessingFile INT NULL;

-- The GenerateConsumption task (Pag_TaskEdit, task 801 of 08-orders.sql: MaterialStructureActualBLL.GenerateConsumptions)
-- counts its tries of an actual BOM line (AttempCountConsumption; it stops at the company's
-- MaxAttemptCountGenerateConsumption); the shipped sales order SO-2402 (status 30) of 20 pieces of M07-ENSAMBLE, whose
-- actual BOM (2.5 pieces of MP-901 a model) waits for the task to make its consumption
ALTER TABLE MaterialStructureActual ADD COLUMN IF NOT EXISTS AttempCountConsumption INT NOT NULL DEFAULT 0;
INSERT IGNORE INTO ST_OrdenCompra (IdOrden, IdCompania, NumeroOrden, Tipo, IdCliente, FechaOrden, Abierta, Activo, FlexField1, IdMoneda)
  VALUES (2402, 1, 'SO-2402', 'V', 901, '2026-12-01', 1, 1, '30', 1902);
INSERT IGNORE INTO ST_PartesXOrdenCompra (IdPartesXOrdenCompra, IdOrden, Item, IdParte, CantidadUMC, CantidadOrden, PrecioUnitario)
  VALUES (2402, 2402, 1, 70703, 20, 20, 2.5);
INSERT IGNORE INTO MaterialStructureActual (IdMaterialStructureActual, IdCompany, IdModel, IdSalesOrder, SalesOrder, SalesOrderItem,
  IdPart, RequiredQty, ScrapQty, UnitOfMeasure, StartDate, IdOrderDetail, IdUOM, Origin)
  VALUES (2402, 1, 70703, 2402, 'SO-2402', '1', 901, 2.5, 0.1, 'PZ', '2026-12-01', 2402, 70703, 'D');

DELIMITER //
-- Upload of an OrderDetail file (layout NumeroOrden, TipoOperacion, ProveedorCliente, UbicacionProveedorCliente, Item,
-- TipoMaterial, ParteModelo, PrecioUnitario, CantidadUMP, CantidadUMC, CantidadOrden, Descripcion, UMC, UMP, FechaEntrega,
-- CantidadUMCOriginal, Comentarios)
CREATE OR REPLACE PROCEDURE ST_DataMassLoading_OrderDetails(IN NumeroOrden VARCHAR(50), IN TipoOperacion VARCHAR(10),
  IN ProveedorCliente VARCHAR(50), IN UbicacionProveedorCliente VARCHAR(50), IN Item VARCHAR(20), IN TipoMaterial VARCHAR(10),
  IN ParteModelo VARCHAR(50), IN PrecioUnitario VARCHAR(50), IN CantidadUMP VARCHAR(50), IN CantidadUMC VARCHAR(50),
  IN CantidadOrden VARCHAR(50), IN Descripcion VARCHAR(250), IN UMC VARCHAR(50), IN UMP VARCHAR(50), IN FechaEntrega VARCHAR(50),
  IN CantidadUMCOriginal VARCHAR(50), IN Comentarios VARCHAR(500), IN IdProcessingFile INT)
BEGIN
  INSERT INTO DataMassLoading_OrderDetail (IdProcessingFile, NumeroOrden, TipoOperacion, ProveedorCliente,
    UbicacionProveedorCliente, Item, TipoMaterial, ParteModelo, PrecioUnitario, CantidadUMP, CantidadUMC, CantidadOrden,
    Descripcion, UMC, UMP, FechaEntrega, CantidadUMCOriginal, Comentarios)
  VALUES (IdProcessingFile, NumeroOrden, TipoOperacion, ProveedorCliente, UbicacionProveedorCliente, Item, TipoMaterial,
    ParteModelo, PrecioUnitario, CantidadUMP, CantidadUMC, CantidadOrden, Descripcion, UMC, UMP, FechaEntrega,
    CantidadUMCOriginal, Comentarios);
END //
DELIMITER ;

-- Staging rows of the InventarioFisico file (InventarioFisicoProcessFile): a material's counted quantity and amount in a
-- unit, of a type, at a company's plant (the company found by the number of one of its locations) and storage location,
-- for a year and month; once the file's rows are checked, its good ones replace the company's physical inventory of that
-- month (InventoryReport)
CREATE TABLE IF NOT EXISTS DataMassLoading_InventarioFisico (
  IdDataMassLoadingInventarioFisico INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdProcessingFile INT NOT NULL,
  Company VARCHAR(50) NULL,
  StorageLocation VARCHAR(50) NULL,
  MaterialNumber VARCHAR(50) NULL,
  MaterialType VARCHAR(20) NULL,
  Description VARCHAR(250) NULL,
  Quantity VARCHAR(50) NULL,
  UnitOfMeasurement VARCHAR(50) NULL,
  Amount VARCHAR(50) NULL,
  Year VARCHAR(10) NULL,
  Month VARCHAR(10) NULL,
  Consignment VARCHAR(50) NULL,
  SpecialStock VARCHAR(50) NULL,
  IsValid TINYINT(1) NULL,
  LogMessage TEXT NULL
);

-- The material types (catalogue domain 21) an inventory row names (CatMaterialTypeDAL.SelectMaterialType, by code or name):
-- raw material and finished goods
INSERT IGNORE INTO GT_CATALOGOS (IdCatalogo, IdDominio, Codigo, Nombre, Name, Descripcion, Description, StringVar1, Activo) VALUES
  (24621, 21, 'ROH', 'Materia prima', 'Raw material', 'Materia prima', 'Raw material', 'ROH', 1),
  (24622, 21, 'FERT', 'Producto terminado', 'Finished product', 'Producto terminado', 'Finished product', 'FERT', 1);
-- The company's material types counted as models in its physical inventory (Settings.InventoryReportModelTypes, a
-- column 25-settings.sql adds too, loaded after this file)
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS InventoryReportModelTypes VARCHAR(200) NULL;
UPDATE Settings SET InventoryReportModelTypes = 'FERT' WHERE IdCompany = 1 AND InventoryReportModelTypes IS NULL;

-- What a physical inventory row loaded from a file keeps besides schema.sql's columns: the material's type and unit,
-- amount (and its currency), description and consignment quantity, whether it came from SAP or was exploded (and the
-- model it was exploded from), and its file
ALTER TABLE InventoryReport ADD COLUMN IF NOT EXISTS IdMaterialType INT NULL, ADD COLUMN IF NOT EXISTS IdUnitOfMeasurement INT NULL,
  ADD COLUMN IF NOT EXISTS Amount DECIMAL(18,4) NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS Currency VARCHAR(10) NULL,
  ADD COLUMN IF NOT EXISTS Description VARCHAR(200) NULL, ADD COLUMN IF NOT EXISTS Consignment DECIMAL(18,4) NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS IsFromSAP TINYINT(1) NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS IsExploded TINYINT(1) NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS IdPartModelParent INT NULL, ADD COLUMN IF NOT EXISTS IdProcessingFile INT NULL;

DELIMITER //
-- Upload of an InventarioFisico file (layout Company, StorageLocation, MaterialNumber, MaterialType, Description, Quantity,
-- UnitOfMeasurement, Amount, Year, Month, Consignment, SpecialStock)
CREATE OR REPLACE PROCEDURE ST_DataMassLoading_InventarioFisico(IN Company VARCHAR(50), IN StorageLocation VARCHAR(50),
  IN MaterialNumber VARCHAR(50), IN MaterialType VARCHAR(20), IN Description VARCHAR(250), IN Quantity VARCHAR(50),
  IN UnitOfMeasurement VARCHAR(50), IN Amount VARCHAR(50), IN Year VARCHAR(10), IN Month VARCHAR(10),
  IN Consignment VARCHAR(50), IN SpecialStock VARCHAR(50), IN IdProcessingFile INT)
BEGIN
  INSERT INTO DataMassLoading_InventarioFisico (IdProcessingFile, Company, StorageLocation, MaterialNumber, MaterialType,
    Description, Quantity, UnitOfMeasurement, Amount, Year, Month, Consignment, SpecialStock)
  VALUES (IdProcessingFile, Company, StorageLocation, MaterialNumber, MaterialType, Description, Quantity, UnitOfMeasurement,
    Amount, Year, Month, Consignment, SpecialStock);
END //
DELIMITER ;

-- Staging rows of the Order file (OrderProcessFile): an order's header (number, purchase 1 or sale 2, open A or closed
-- C with its validity, dates, the supplier or customer and its location, incoterm, currency, way to pay, the seller's
-- e-mail, the company and its location, the shipper and its location, requester, requisition, area, revision date and
-- spot buy cause, remarks); the process adds the order of the company (or changes the one of that number)
CREATE TABLE IF NOT EXISTS DataMassLoading_Order (
  IdDataMassLoadingOrder INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdProcessingFile INT NOT NULL,
  NumeroOrden VARCHAR(50) NULL,
  TipoOperacion VARCHAR(10) NULL,
  TipoOrden VARCHAR(10) NULL,
  FechaOrden VARCHAR(50) NULL,
  FechaEntrega VARCHAR(50) NULL,
  FechaConfirmacion VARCHAR(50) NULL,
  FechaInicial VARCHAR(50) NULL,
  FechaFinal VARCHAR(50) NULL,
  ProveedorCliente VARCHAR(50) NULL,
  UbicacionProveedorCliente VARCHAR(50) NULL,
  Incoterm VARCHAR(50) NULL,
  Moneda VARCHAR(50) NULL,
  Email VARCHAR(100) NULL,
  Compania VARCHAR(50) NULL,
  UbicacionCompania VARCHAR(50) NULL,
  EntidadEmbarque VARCHAR(50) NULL,
  UbicacionEmbarque VARCHAR(50) NULL,
  Solicitante VARCHAR(100) NULL,
  NoRequisicion VARCHAR(50) NULL,
  AreaSolicitante VARCHAR(100) NULL,
  FechaRevision VARCHAR(50) NULL,
  CausaSpotBuy VARCHAR(100) NULL,
  FormaPago VARCHAR(50) NULL,
  Observaciones VARCHAR(500) NULL,
  IsValid TINYINT(1) NULL,
  LogMessage TEXT NULL
);

-- What an order loaded from a file keeps besides schema.sql's columns: the company's, the supplier's or customer's and
-- the shipping locations, currency, way to pay, dates, seller, remarks, creation mode ('D' mass loading), requisition,
-- requester and area, spot buy and its cause, and the file it came from
ALTER TABLE ST_OrdenCompra
  ADD COLUMN IF NOT EXISTS IdUbicacionCompania INT NULL,
  ADD COLUMN IF NOT EXISTS IdUbicacionProveedor INT NULL,
  ADD COLUMN IF NOT EXISTS IdUbicacion INT NULL,
  ADD COLUMN IF NOT EXISTS IdMoneda INT NULL,
  ADD COLUMN IF NOT EXISTS IdFormaPago INT NULL,
  ADD COLUMN IF NOT EXISTS FechaEntrega DATETIME NULL,
  ADD COLUMN IF NOT EXISTS FechaConfirmacion DATETIME NULL,
  ADD COLUMN IF NOT EXISTS FechaInicial DATETIME NULL,
  ADD COLUMN IF NOT EXISTS FechaFinal DATETIME NULL,
  ADD COLUMN IF NOT EXISTS FechaRevision DATETIME NULL,
  ADD COLUMN IF NOT EXISTS Login VARCHAR(50) NULL,
  ADD COLUMN IF NOT EXISTS Observaciones VARCHAR(500) NULL,
  ADD COLUMN IF NOT EXISTS ModoCreacion CHAR(1) NULL,
  ADD COLUMN IF NOT EXISTS NoRequisicion VARCHAR(50) NULL,
  ADD COLUMN IF NOT EXISTS Solicitante VARCHAR(100) NULL,
  ADD COLUMN IF NOT EXISTS AreaSolicitante VARCHAR(100) NULL,
  ADD COLUMN IF NOT EXISTS SpotBuy TINYINT(1) NULL,
  ADD COLUMN IF NOT EXISTS IdCauseSpotBuy INT NULL,
  ADD COLUMN IF NOT EXISTS IdProcessingFile INT NULL;

-- The ways to pay (domain 7) an order names (a wire transfer: 2491, code 03, below)
INSERT INTO GT_CATALOGOS (IdCatalogo, IdDominio, Codigo, Nombre, Name, Descripcion, Description, StringVar1, Activo) VALUES
  (24612, 7, 'CHEQUE', 'Cheque', 'Check', 'Cheque', 'Check', 'CHEQUE', 1)
ON DUPLICATE KEY UPDATE Descripcion = VALUES(Descripcion), Description = VALUES(Description), StringVar1 = VALUES(StringVar1);

DELIMITER //
-- Upload of an Order file (layout NumeroOrden, TipoOperacion, TipoOrden, FechaOrden, FechaEntrega, FechaConfirmacion,
-- FechaInicial, FechaFinal, ProveedorCliente, UbicacionProveedorCliente, Incoterm, Moneda, Email, Compania,
-- UbicacionCompania, EntidadEmbarque, UbicacionEmbarque, Solicitante, NoRequisicion, AreaSolicitante, FechaRevision,
-- CausaSpotBuy, FormaPago, Observaciones)
CREATE OR REPLACE PROCEDURE ST_DataMassLoading_Order(IN NumeroOrden VARCHAR(50), IN TipoOperacion VARCHAR(10),
  IN TipoOrden VARCHAR(10), IN FechaOrden VARCHAR(50), IN FechaEntrega VARCHAR(50), IN FechaConfirmacion VARCHAR(50),
  IN FechaInicial VARCHAR(50), IN FechaFinal VARCHAR(50), IN ProveedorCliente VARCHAR(50),
  IN UbicacionProveedorCliente VARCHAR(50), IN Incoterm VARCHAR(50), IN Moneda VARCHAR(50), IN Email VARCHAR(100),
  IN Compania VARCHAR(50), IN UbicacionCompania VARCHAR(50), IN EntidadEmbarque VARCHAR(50), IN UbicacionEmbarque VARCHAR(50),
  IN Solicitante VARCHAR(100), IN NoRequisicion VARCHAR(50), IN AreaSolicitante VARCHAR(100), IN FechaRevision VARCHAR(50),
  IN CausaSpotBuy VARCHAR(100), IN FormaPago VARCHAR(50), IN Observaciones VARCHAR(500), IN IdProcessingFile INT)
BEGIN
  INSERT INTO DataMassLoading_Order (IdProcessingFile, NumeroOrden, TipoOperacion, TipoOrden, FechaOrden, FechaEntrega,
    FechaConfirmacion, FechaInicial, FechaFinal, ProveedorCliente, UbicacionProveedorCliente, Incoterm, Moneda, Email, Compania,
    UbicacionCompania, EntidadEmbarque, UbicacionEmbarque, Solicitante, NoRequisicion, AreaSolicitante, FechaRevision,
    CausaSpotBuy, FormaPago, Observaciones)
  VALUES (IdProcessingFile, NumeroOrden, TipoOperacion, TipoOrden, FechaOrden, FechaEntrega, FechaConfirmacion, FechaInicial,
    FechaFinal, ProveedorCliente, UbicacionProveedorCliente, Incoterm, Moneda, Email, Compania, UbicacionCompania,
    EntidadEmbarque, UbicacionEmbarque, Solicitante, NoRequisicion, AreaSolicitante, FechaRevision, CausaSpotBuy, FormaPago,
    Observaciones);
END //
DELIMITER ;

-- Staging rows of the Invoice file (InvoiceProcessFile): an invoice header (the layout's Factura, its date, incoterm and
-- currency; after its columns the invoice type, the operation 1 purchase / 2 sale, the supplier or customer number, the
-- buyer or seller's e-mail, the company's office entity and location and the way of payment) that becomes a purchase
-- or sales invoice of the company; the layout's previous invoice number and updated flag are kept as they came
CREATE TABLE IF NOT EXISTS DataMassLoading_Invoice (
  IdDataMassLoading_Invoice INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdProcessingFile INT NOT NULL,
  NumeroFactura VARCHAR(50) NULL,
  PreviousFactura VARCHAR(50) NULL,
  FechaFactura DATETIME NULL,
  Incoterm VARCHAR(50) NULL,
  Moneda VARCHAR(50) NULL,
  FacturaUpdated VARCHAR(10) NULL,
  TipoFactura CHAR(1) NULL,
  TipoOpeacion INT NULL,
  EntidadClienteProveedor VARCHAR(50) NULL,
  BuyerSeller VARCHAR(100) NULL,
  EntidadOficina VARCHAR(50) NULL,
  UbicacionOficina VARCHAR(50) NULL,
  FormaPago VARCHAR(50) NULL,
  IsValid TINYINT(1) NULL,
  LogMessage TEXT NULL
);

-- The ways of payment (domain 7) an Invoice file names
INSERT IGNORE INTO GT_CATALOGOS (IdCatalogo, IdDominio, Codigo, Nombre, Name, Descripcion, Description, StringVar1, Activo) VALUES
  (2490, 7, '99', 'Por definir', 'To be defined', 'Por definir', 'To be defined', '99', 1),
  (2491, 7, '03', 'Transferencia electrónica', 'Wire transfer', 'Transferencia electrónica', 'Wire transfer', '03', 1);

DELIMITER //
-- Upload of an Invoice file (layout Factura, PreviousFactura, FechaFactura, IncoTermFactura, MonedaFactura,
-- FacturaUpdated, TipoFactura, TipoOperacion, EntidadClienteProveedor, BuyerSeller, EntidadOficina, UbicacionOficina,
-- FormaPago)
CREATE OR REPLACE PROCEDURE ST_DataMassLoading_Invoice(IN Factura VARCHAR(50), IN PreviousFactura VARCHAR(50),
  IN FechaFactura DATETIME, IN IncoTermFactura VARCHAR(50), IN MonedaFactura VARCHAR(50), IN FacturaUpdated VARCHAR(10),
  IN TipoFactura VARCHAR(10), IN TipoOperacion INT, IN EntidadClienteProveedor VARCHAR(50), IN BuyerSeller VARCHAR(100),
  IN EntidadOficina VARCHAR(50), IN UbicacionOficina VARCHAR(50), IN FormaPago VARCHAR(50), IN IdProcessingFile INT)
BEGIN
  INSERT INTO DataMassLoading_Invoice (IdProcessingFile, NumeroFactura, PreviousFactura, FechaFactura, Incoterm, Moneda,
    FacturaUpdated, TipoFactura, TipoOpeacion, EntidadClienteProveedor, BuyerSeller, EntidadOficina, UbicacionOficina,
    FormaPago)
  VALUES (IdProcessingFile, TRIM(Factura), NULLIF(PreviousFactura, ''), FechaFactura, IncoTermFactura, MonedaFactura,
    FacturaUpdated, UPPER(LEFT(TRIM(TipoFactura), 1)), TipoOperacion, EntidadClienteProveedor, BuyerSeller,
    EntidadOficina, UbicacionOficina, FormaPago);
END //
DELIMITER ;

-- Staging rows of the InvoiceXImportExportForm file (InvoiceXImportExportFormProcessFile): an invoice (the layout's
-- prefix and invoice number) on a pedimento (its Pedimento; after its columns the pedimento's patent and customs
-- office, the operation 1 import / 2 export, the supplier's or customer's e-mail and tax id), dated, valued and in the
-- currency of the layout's pedimento date, paid price and its currency; the customer's country from its Country. The
-- rest of the layout (the pedimento's keys, exchange rates and totals) is taken and not kept.
CREATE TABLE IF NOT EXISTS DataMassLoading_InvoiceXImportExportForm (
  IdDataMassLoading_InvoiceXImportExportForm INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdProcessingFile INT NOT NULL,
  InvoiceNumber VARCHAR(50) NULL,
  ImportExportForm VARCHAR(50) NULL,
  Patent VARCHAR(10) NULL,
  Customs VARCHAR(10) NULL,
  OperationType VARCHAR(10) NULL,
  InvoiceDate DATETIME NULL,
  TotalInvoice DECIMAL(18,6) NULL,
  Currency VARCHAR(10) NULL,
  EmailClientSupplier VARCHAR(100) NULL,
  TaxIdClientSupplier VARCHAR(50) NULL,
  CountryClientSupplier VARCHAR(50) NULL,
  IsValid TINYINT(1) NULL,
  LogMessage TEXT NULL
);

-- The default location of an entity the file adds as a customer (EntidadDAL.UpdateDefaultLocation) or a location loaded
-- by WSTransfer names (UpdateIdEntidadP)
ALTER TABLE GT_ENTIDADES ADD COLUMN IF NOT EXISTS IdDefaultLocation INT NULL;

-- The invoices related to their pedimento by the InvoiceXImportExportForm file (Origin D: from a mass loading)
CREATE TABLE IF NOT EXISTS InvoiceXImportExportForm (
  IdInvoiceXImportExportForm INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdInvoice INT NOT NULL,
  IdImportExportForm INT NOT NULL,
  Origin CHAR(1) NULL,
  IdProcessingFile INT NULL,
  FechaCreacion DATETIME NULL,
  FechaModificacion DATETIME NULL
);

-- An import pedimento of the company at its Monterrey location, whose invoices the InvoiceXImportExportForm file loads
INSERT IGNORE INTO GT_Prepedimento (IdPrepedimento, IdCompany, TipoOperacion, IdClavePedimento, NumeroPedimento, Patente,
  ClaveAduana, IdUbicacion, FechaPresentacion, FechaPago, Estatus, IdEntidadOperacion, IdEntidadDespacho) VALUES
  (2490, 1, 1, 1, '6002490', '3420', '240', 1, '2026-03-02', '2026-03-02', 'P', 1, 9103);

DELIMITER //
-- Upload of an InvoiceXImportExportForm file (layout Invoice, PrefixInvoice, CompanyNumberPed, Pedimento, DatePed, Hour,
-- ClaveDoc, ClaveEstructura, ComplementoEstructura, TrackingNumber, ExchangeRate, PriceValue, PriceCurrency, the
-- pedimento's totals and their currencies, Country, ExchangeRateBase, its DTA totals and their currencies, Patent,
-- Customs, OperationType, EmailClientSupplier, TaxIdClientSupplier)
CREATE OR REPLACE PROCEDURE ST_DataMassLoading_InvoiceXImportExportForm(IN Invoice VARCHAR(50), IN PrefixInvoice VARCHAR(20),
  IN CompanyNumberPed VARCHAR(50), IN Pedimento VARCHAR(50), IN DatePed DATETIME, IN Hour DATETIME, IN ClaveDoc VARCHAR(10),
  IN ClaveEstructura VARCHAR(10), IN ComplementoEstructura VARCHAR(50), IN TrackingNumber VARCHAR(50),
  IN ExchangeRate VARCHAR(50), IN PriceValue DECIMAL(18,6), IN PriceCurrency VARCHAR(10),
  IN TotalValuesValue DECIMAL(18,6), IN TotalValuesCurrency VARCHAR(10), IN TotalIncreasableValue DECIMAL(18,6),
  IN TotalIncreasableCurrency VARCHAR(10), IN TotalDecreasableValue DECIMAL(18,6), IN TotalDecreasableCurrency VARCHAR(10),
  IN Compensations VARCHAR(50), IN TotalContributionsValue DECIMAL(18,6), IN TotalContributionsCurrency VARCHAR(10),
  IN Country VARCHAR(50), IN ExchangeRateBase DECIMAL(18,6), IN TotalDtaValuesValue DECIMAL(18,6),
  IN TotalDtaValuesCurrency DECIMAL(18,6), IN TotalDtaIncreasableValue VARCHAR(50), IN TotalDtaIncreasableCurrency VARCHAR(10),
  IN TotalDtaDecreasableValue DECIMAL(18,6), IN TotalDtaDecreasableCurrency VARCHAR(10),
  IN TotalDtaCompensationsValue DECIMAL(18,6), IN TotalDtaCompensationsCurrency VARCHAR(10),
  IN TotalDtaContributionsValue DECIMAL(18,6), IN TotalDtaContributionsCurrency VARCHAR(10), IN Patent VARCHAR(10),
  IN Customs VARCHAR(10), IN OperationType VARCHAR(10), IN EmailClientSupplier VARCHAR(100),
  IN TaxIdClientSupplier VARCHAR(50), IN IdProcessingFile INT)
BEGIN
  INSERT INTO DataMassLoading_InvoiceXImportExportForm (IdProcessingFile, InvoiceNumber, ImportExportForm, Patent, Customs,
    OperationType, InvoiceDate, TotalInvoice, Currency, EmailClientSupplier, TaxIdClientSupplier, CountryClientSupplier,
    CompanyNumberPed, Hour, ClaveDoc, ClaveEstructura, ComplementoEstructura, TrackingNumber, ExchangeRate,
    TotalValuesValue, TotalValuesCurrency, TotalIncreasableValue, TotalIncreasableCurrency, TotalDecreasableValue,
    TotalDecreasableCurrency, Compensations, TotalContributionsValue, TotalContributionsCurrency, ExchangeRateBase,
    TotalDtaValuesValue, TotalDtaValuesCurrency, TotalDtaIncreasableValue, TotalDtaIncreasableCurrency,
    TotalDtaDecreasableValue, TotalDtaDecreasableCurrency, TotalDtaCompensationsValue, TotalDtaCompensationsCurrency,
    TotalDtaContributionsValue, TotalDtaContributionsCurrency)
  VALUES (IdProcessingFile, CONCAT(COALESCE(TRIM(PrefixInvoice), ''), TRIM(Invoice)), TRIM(Pedimento), Patent, Customs,
    OperationType, DatePed, PriceValue, PriceCurrency, EmailClientSupplier, TaxIdClientSupplier, Country,
    CompanyNumberPed, Hour, ClaveDoc, ClaveEstructura, ComplementoEstructura, TrackingNumber, ExchangeRate,
    TotalValuesValue, TotalValuesCurrency, TotalIncreasableValue, TotalIncreasableCurrency, TotalDecreasableValue,
    TotalDecreasableCurrency, Compensations, TotalContributionsValue, TotalContributionsCurrency, ExchangeRateBase,
    TotalDtaValuesValue, TotalDtaValuesCurrency, TotalDtaIncreasableValue, TotalDtaIncreasableCurrency,
    TotalDtaDecreasableValue, TotalDtaDecreasableCurrency, TotalDtaCompensationsValue, TotalDtaCompensationsCurrency,
    TotalDtaContributionsValue, TotalDtaContributionsCurrency);
END //
DELIMITER ;

-- Staging rows of the RelInvoicesToPedimento file (RelInvoiceToPedimento): an item of an invoice (the layout's Invoice;
-- after its columns the item and its part number) put on a pedimento (its Pedimento, customs office and patent) with the
-- quantity in the pedimento's commercial unit (CantidadUMCPedimento, also the invoice's quantity taken); the layout's
-- dates and percentage are kept as they came. Left out of the layout: the pedimento's item, the units, HTS code, country,
-- rate and its identifier, sector and valuation method (-1: none), which the process then takes from the invoice's item.
CREATE TABLE IF NOT EXISTS DataMassLoading_RelInvoicesToPedimento (
  IdDataMassLoadingRelInvoicesToPedimento INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdProcessingFile INT NOT NULL,
  NumeroPedimento VARCHAR(50) NULL,
  FechaPedimento DATETIME NULL,
  FechaTransferenciaM3FTP DATETIME NULL,
  Aduana VARCHAR(10) NULL,
  Patente VARCHAR(10) NULL,
  SecPartida VARCHAR(10) NULL,
  NumeroFactura VARCHAR(50) NULL,
  NumeroClienteProveedor VARCHAR(50) NULL,
  Item INT NOT NULL DEFAULT 0,
  NumeroParte VARCHAR(50) NULL,
  PorcPed DECIMAL(18,6) NULL,
  CantidadUMCFactura DECIMAL(18,6) NOT NULL DEFAULT 0,
  CantidadUMCPedimento DECIMAL(18,6) NOT NULL DEFAULT 0,
  CantidadUMT DECIMAL(18,6) NOT NULL DEFAULT 0,
  CantidadUMPInicial DECIMAL(18,6) NOT NULL DEFAULT -1,
  CantidadUMPActual DECIMAL(18,6) NOT NULL DEFAULT -1,
  UMCPedimento VARCHAR(10) NULL,
  UMT VARCHAR(10) NULL,
  UMPlanta VARCHAR(10) NULL,
  Fraccion VARCHAR(20) NULL,
  CodigoPaisOrigen VARCHAR(10) NULL,
  Identificador VARCHAR(5) NULL,
  Sector VARCHAR(10) NULL,
  Tasa DECIMAL(18,6) NOT NULL DEFAULT 0,
  ValuationMethod INT NOT NULL DEFAULT -1,
  UpdateRelationship TINYINT(1) NOT NULL DEFAULT 0,
  IsValid TINYINT(1) NULL,
  LogMessage TEXT NULL
);

-- A closed purchase invoice of supplier PR903 at the company's Monterrey location with part MP-901 on its item 1 (the
-- supplier's part PR903-901), which the RelInvoicesToPedimento file puts on pedimento 6002490
INSERT IGNORE INTO GT_UBICACIONES (IdUbicacion, IdEntidad, NumeroUbicacion, Descripcion, Domicilio, Ciudad, Estado, CP, IdPais, Activo) VALUES
  (903, 903, 'UBPR903', 'Proveedora Industrial', 'Av. Industria 903', 'Monterrey', 'Nuevo León', '64000', 193, 1);
INSERT IGNORE INTO Factura (IdFactura, NumeroFactura, IdCompania, IdMoneda, IdCliente, FechaFactura, Tipo, Compra,
  IdProveedor, IdUbicacion, IdUbicacionCompania, IndicadorEstado, ModoCreacion, IdUbicacionProveedor, IdUbicacionCliente) VALUES
  (2490, 'REL-2490', 1, 1902, 1, '2026-03-01', 'C', 1, 903, 1, 1, 'A', 'F', 903, 1);
INSERT IGNORE INTO FacturaDetalle (IdDetalleFactura, IdFactura, Item, IdParte, CantidadUMC, PrecioUnitario, Importe, Total,
  Descripcion) VALUES (2490, 2490, 1, 901, 5, 10, 50, 50, 'MP-901');
INSERT IGNORE INTO GT_PartesProveedor (IdParteProveedor, IdParte, IdEntidad, NumeroParteProveedor) VALUES
  (2490, 901, 903, 'PR903-901');

DELIMITER //
-- Upload of a RelInvoicesToPedimento file (layout Pedimento, FechaPedimento, FechaTransferenciaM3FTP, Invoice, PorcPed,
-- Aduana, Patente, Item, NumeroParte, CantidadUMCPedimento)
CREATE OR REPLACE PROCEDURE ST_DataMassLoading_RelInvoicesToPedimento(IN Pedimento VARCHAR(50), IN FechaPedimento DATETIME,
  IN FechaTransferenciaM3FTP DATETIME, IN Invoice VARCHAR(50), IN PorcPed DECIMAL(18,6), IN Aduana VARCHAR(10),
  IN Patente VARCHAR(10), IN Item INT, IN NumeroParte VARCHAR(50), IN CantidadUMCPedimento DECIMAL(18,6),
  IN IdProcessingFile INT)
BEGIN
  INSERT INTO DataMassLoading_RelInvoicesToPedimento (IdProcessingFile, NumeroPedimento, FechaPedimento,
    FechaTransferenciaM3FTP, NumeroFactura, PorcPed, Aduana, Patente, Item, NumeroParte, CantidadUMCFactura,
    CantidadUMCPedimento)
  VALUES (IdProcessingFile, TRIM(Pedimento), FechaPedimento, FechaTransferenciaM3FTP, TRIM(Invoice), PorcPed, Aduana,
    Patente, COALESCE(Item, 0), TRIM(NumeroParte), COALESCE(CantidadUMCPedimento, 0), COALESCE(CantidadUMCPedimento, 0));
END //
DELIMITER ;

DELIMITER //
-- The items of a pedimento added up again from their lines (quantities, value in dollars) after a mass loading put an
-- invoice's item on it (PedimentoDAL.ActualizarPartidasXPedimentoSAAIM3_DML); the items' ids
CREATE OR REPLACE PROCEDURE GT_ActualizarPartidasXPedimentoSAAIM3V2_DML(IN pIdPrepedimento INT)
BEGIN
  UPDATE GT_PartidasXPedimentoSAAIM3 x
    JOIN (SELECT d.IdPartida, SUM(d.Cantidad) AS Cantidad, SUM(COALESCE(d.CantidadUMT, 0)) AS CantidadUMT,
                 SUM(COALESCE(d.ValorDolares, 0)) AS ValorDolares
          FROM GT_DetallePrepedimento d WHERE d.IdPrepedimento = pIdPrepedimento AND d.IdPartida IS NOT NULL
          GROUP BY d.IdPartida) t ON t.IdPartida = x.IdPartida
  SET x.CantidadUMC = t.Cantidad, x.CantidadUMT = t.CantidadUMT, x.ValorUSD = t.ValorDolares
  WHERE x.IdPrepedimento = pIdPrepedimento;
  SELECT x.IdPartida FROM GT_PartidasXPedimentoSAAIM3 x WHERE x.IdPrepedimento = pIdPrepedimento ORDER BY x.NumeroPartida;
END //
DELIMITER ;

-- Staging rows of the InvoiceDetail file (InvoiceDetailsProcessFile): an item (the layout's CustomerLine) of a company's
-- invoice (its Invoice) with the part of a purchase invoice (its PartNumber) or the model of a sale (its MaterialNumber,
-- when no part is given), its quantity, unit price and unit (taken as both the commercial and the plant unit)
CREATE TABLE IF NOT EXISTS DataMassLoading_InvoiceDetail (
  IdDataMassLoading_FacturaDetalle INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdProcessingFile INT NOT NULL,
  NumeroFactura VARCHAR(50) NULL,
  PartNumber VARCHAR(50) NULL,
  MaterialNumber VARCHAR(50) NULL,
  NumeroMaterial VARCHAR(50) NULL,
  Item INT NOT NULL DEFAULT 0,
  CantidadUMC DECIMAL(18,6) NOT NULL DEFAULT 0,
  CantidadUMP DECIMAL(18,6) NOT NULL DEFAULT 0,
  PrecioUnitario DECIMAL(18,6) NOT NULL DEFAULT 0,
  UMC VARCHAR(20) NULL,
  UMP VARCHAR(20) NULL,
  IsValid TINYINT(1) NULL,
  LogMessage TEXT NULL
);
-- the line's serial numbers, comma-separated, as the file gives them (stored one a row in FacturaDetalleNumerosSerie)
ALTER TABLE DataMassLoading_InvoiceDetail ADD COLUMN IF NOT EXISTS NumerosSerie TEXT NULL;

-- Part P07-TORNILLO bought from supplier PR903 (its part PR903-TORN), which the InvoiceDetail file puts on invoice
-- REL-2490
INSERT IGNORE INTO GT_PartesProveedor (IdParteProveedor, IdParte, IdEntidad, NumeroParteProveedor) VALUES
  (2491, 70701, 903, 'PR903-TORN');

DELIMITER //
-- Upload of an InvoiceDetail file (layout Invoice, PartNumber, MaterialNumber, CustomerLine, Cantidad, Price, Unidad,
-- NumerosSerie)
CREATE OR REPLACE PROCEDURE ST_DataMassLoading_InvoiceDetail(IN Invoice VARCHAR(50), IN PartNumber VARCHAR(50),
  IN MaterialNumber VARCHAR(50), IN CustomerLine DECIMAL(18,6), IN Cantidad DECIMAL(18,6), IN Price DECIMAL(18,6),
  IN Unidad VARCHAR(20), IN NumerosSerie TEXT, IN IdProcessingFile INT)
BEGIN
  INSERT INTO DataMassLoading_InvoiceDetail (IdProcessingFile, NumeroFactura, PartNumber, MaterialNumber, NumeroMaterial,
    Item, CantidadUMC, CantidadUMP, PrecioUnitario, UMC, UMP, NumerosSerie)
  VALUES (IdProcessingFile, TRIM(Invoice), PartNumber, MaterialNumber,
    COALESCE(NULLIF(TRIM(PartNumber), ''), TRIM(MaterialNumber)), COALESCE(CustomerLine, 0), COALESCE(Cantidad, 0),
    COALESCE(Cantidad, 0), COALESCE(Price, 0), TRIM(Unidad), TRIM(Unidad), NumerosSerie);
END //
DELIMITER ;

-- Staging rows of the TransferProof file (TransferProofProcessFile): a transfer proof's header, its customer (the
-- entity's number, one that issues transfer proofs), folio, issue date (dd-MM-yyyy or dd/MM/yyyy), period month and
-- year, whether it is complementary (S/N) and its ADACE, as the file gives them; the process checks them and stores or
-- changes the company's proof of that folio (ST_TransferProof, module 22)
CREATE TABLE IF NOT EXISTS DataMassLoading_TransferProof (
  IdDataMassLoadingTransferProof INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdProcessingFile INT NOT NULL,
  CustomerNumber VARCHAR(50) NULL,
  Folio VARCHAR(100) NULL,
  ExpeditionDate VARCHAR(50) NULL,
  PeriodMonth VARCHAR(20) NULL,
  PeriodYear VARCHAR(20) NULL,
  IsComplementary VARCHAR(10) NULL,
  ADACE VARCHAR(100) NULL,
  IsValid TINYINT(1) NULL,
  LogMessage TEXT NULL
);

DELIMITER //
-- Upload of a TransferProof file (layout CustomerNumber, Folio, ExpeditionDate, PeriodMonth, PeriodYear, IsComplementary,
-- ADACE)
CREATE OR REPLACE PROCEDURE ST_DataMassLoading_TransferProof(IN CustomerNumber VARCHAR(50), IN Folio VARCHAR(100),
  IN ExpeditionDate VARCHAR(50), IN PeriodMonth VARCHAR(20), IN PeriodYear VARCHAR(20), IN IsComplementary VARCHAR(10),
  IN ADACE VARCHAR(100), IN IdProcessingFile INT)
BEGIN
  INSERT INTO DataMassLoading_TransferProof (IdProcessingFile, CustomerNumber, Folio, ExpeditionDate, PeriodMonth,
    PeriodYear, IsComplementary, ADACE)
  VALUES (IdProcessingFile, NULLIF(TRIM(CustomerNumber), ''), NULLIF(TRIM(Folio), ''), NULLIF(TRIM(ExpeditionDate), ''),
    NULLIF(TRIM(PeriodMonth), ''), NULLIF(TRIM(PeriodYear), ''), NULLIF(TRIM(IsComplementary), ''), NULLIF(TRIM(ADACE), ''));
END //
DELIMITER ;

-- Staging rows of the TransferProofDetail file (TransferProofDetailProcessFile): a line of a transfer proof (its folio
-- and item), its destination's code, the model's number, the quantity, and its reference: a document (destination A) or
-- a pedimento (patent, number, customs office and date dd-MM-yyyy); the process stores or changes the proof's line
-- (ST_TransferProofDetail) and its reference (ST_TransferProofReference)
CREATE TABLE IF NOT EXISTS DataMassLoading_TransferProofDetail (
  IdDataMassLoadingTransferProofDetail INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdProcessingFile INT NOT NULL,
  Folio VARCHAR(100) NULL,
  Item VARCHAR(20) NULL,
  Destination VARCHAR(20) NULL,
  ModelNumber VARCHAR(50) NULL,
  Quantity VARCHAR(30) NULL,
  Document VARCHAR(100) NULL,
  Patente VARCHAR(20) NULL,
  Pedimento VARCHAR(20) NULL,
  AduanaSeccion VARCHAR(20) NULL,
  FechaPedimento VARCHAR(50) NULL,
  IsValid TINYINT(1) NULL,
  LogMessage TEXT NULL
);

-- The references of a transfer proof's line: the document or the pedimento (patent, number, customs office, date) that
-- covers it
CREATE TABLE IF NOT EXISTS ST_TransferProofReference (
  IdTransferProofReference INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdTransferProofDetail INT NOT NULL,
  Document VARCHAR(50) NULL,
  Patente VARCHAR(4) NULL,
  Pedimento VARCHAR(7) NULL,
  AduanaSeccion VARCHAR(3) NULL,
  FechaPedimento DATETIME NULL
);

DELIMITER //
-- Upload of a TransferProofDetail file (layout Folio, Item, Destination, ModelNumber, Quantity, Document, Patente,
-- Pedimento, AduanaSeccion, FechaPedimento)
CREATE OR REPLACE PROCEDURE ST_DataMassLoading_TransferProofDetail(IN Folio VARCHAR(100), IN Item VARCHAR(20),
  IN Destination VARCHAR(20), IN ModelNumber VARCHAR(50), IN Quantity VARCHAR(30), IN Document VARCHAR(100),
  IN Patente VARCHAR(20), IN Pedimento VARCHAR(20), IN AduanaSeccion VARCHAR(20), IN FechaPedimento VARCHAR(50),
  IN IdProcessingFile INT)
BEGIN
  INSERT INTO DataMassLoading_TransferProofDetail (IdProcessingFile, Folio, Item, Destination, ModelNumber, Quantity,
    Document, Patente, Pedimento, AduanaSeccion, FechaPedimento)
  VALUES (IdProcessingFile, NULLIF(TRIM(Folio), ''), NULLIF(TRIM(Item), ''), NULLIF(TRIM(Destination), ''),
    NULLIF(TRIM(ModelNumber), ''), NULLIF(TRIM(Quantity), ''), NULLIF(TRIM(Document), ''), NULLIF(TRIM(Patente), ''),
    NULLIF(TRIM(Pedimento), ''), NULLIF(TRIM(AduanaSeccion), ''), NULLIF(TRIM(FechaPedimento), ''));
END //
DELIMITER ;

-- The OEM transfer proof layout uploaded (site/Layout/TransferProof.xml, Pag_GenericLayout), a row at a time: a proof
-- stores or changes the company's active proof of that number, its customer the company's entity of that number (else
-- LAYOUT_ERROR_Customer); a line the line of that item of the company's proof of that number (else
-- LAYOUT_ERROR_TransferProof), its destination by code, its part the company's of that number (else LAYOUT_ERROR_Model)
DELIMITER //
CREATE OR REPLACE PROCEDURE ST_TransferProofLayout(IN IdCompany INT, IN Number VARCHAR(50), IN CustomerNumber VARCHAR(50),
  IN AdministrationCode VARCHAR(20), IN IssueDate DATETIME, IN PeriodStartDate DATETIME, IN PeriodEndDate DATETIME,
  IN IsComplementary TINYINT)
BEGIN
  DECLARE customer INT DEFAULT (SELECT MIN(e.IdEntidad) FROM GT_ENTIDADES e WHERE e.NumeroEntidad = CustomerNumber AND e.IdEntidadP = IdCompany);
  DECLARE msg VARCHAR(128);
  IF customer IS NULL THEN
    SET msg = CONCAT('LAYOUT_ERROR_Customer|', CustomerNumber);
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = msg;
  END IF;
  IF EXISTS (SELECT 1 FROM ST_TransferProof tp WHERE tp.IdCompany = IdCompany AND tp.Number = Number AND tp.Active = 1) THEN
    UPDATE ST_TransferProof tp SET tp.IdCustomer = customer, tp.AdministrationCode = NULLIF(AdministrationCode, ''), tp.IssueDate = IssueDate,
           tp.PeriodStartDate = PeriodStartDate, tp.PeriodEndDate = PeriodEndDate, tp.IsComplementary = COALESCE(IsComplementary, 0)
    WHERE tp.IdCompany = IdCompany AND tp.Number = Number AND tp.Active = 1;
  ELSE
    INSERT INTO ST_TransferProof (IdCompany, IdCustomer, Number, AdministrationCode, IssueDate, PeriodStartDate, PeriodEndDate, IsComplementary)
    VALUES (IdCompany, customer, Number, NULLIF(AdministrationCode, ''), IssueDate, PeriodStartDate, PeriodEndDate, COALESCE(IsComplementary, 0));
  END IF;
END //
CREATE OR REPLACE PROCEDURE ST_TransferProofDetailLayout(IN IdCompany INT, IN Number VARCHAR(50), IN Item INT,
  IN Destination VARCHAR(10), IN PartNumber VARCHAR(50), IN Quantity DECIMAL(18,4), IN ReferenceDocument VARCHAR(50))
BEGIN
  DECLARE proof INT DEFAULT (SELECT MIN(tp.IdTransferProof) FROM ST_TransferProof tp WHERE tp.IdCompany = IdCompany AND tp.Number = Number AND tp.Active = 1);
  DECLARE part INT DEFAULT (SELECT MIN(p.IdParte) FROM Parte p WHERE p.IdCompania = IdCompany AND p.NumeroParteCompania = PartNumber);
  DECLARE destinationId INT DEFAULT (SELECT MIN(d.IdTransferProofDestination) FROM ST_TransferProofDestination d WHERE d.Code = Destination AND d.Active = 1);
  DECLARE msg VARCHAR(128);
  IF proof IS NULL THEN
    SET msg = CONCAT('LAYOUT_ERROR_TransferProof|', Number);
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = msg;
  END IF;
  IF part IS NULL THEN
    SET msg = CONCAT('LAYOUT_ERROR_Model|', PartNumber);
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = msg;
  END IF;
  IF EXISTS (SELECT 1 FROM ST_TransferProofDetail d WHERE d.IdTransferProof = proof AND d.Item = Item) THEN
    UPDATE ST_TransferProofDetail d SET d.IdTransferProofDestination = destinationId, d.IdPart = part, d.Quantity = Quantity,
           d.ReferenceDocument = NULLIF(ReferenceDocument, '')
    WHERE d.IdTransferProof = proof AND d.Item = Item;
  ELSE
    INSERT INTO ST_TransferProofDetail (IdTransferProof, Item, IdTransferProofDestination, IdPart, Quantity, ReferenceDocument)
    VALUES (proof, Item, destinationId, part, Quantity, NULLIF(ReferenceDocument, ''));
  END IF;
END //
DELIMITER ;

-- Staging rows of the TransferProofSettling file (TransferProofSettlingProcessFile): a transfer proof's line (its folio
-- and item) settled against the customer's sales invoices, by hand (Automatic N: the invoice, its item, order and
-- reference and the quantity) or automatically (S); the settlings of the proofs' lines (ST_TransferProofSettling)
CREATE TABLE IF NOT EXISTS DataMassLoading_TransferProofSettling (
  IdDataMassLoadingTransferProofSettling INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdProcessingFile INT NOT NULL,
  Folio VARCHAR(100) NULL,
  Item VARCHAR(20) NULL,
  Quantity VARCHAR(30) NULL,
  InvoiceNumber VARCHAR(50) NULL,
  InvoiceItem VARCHAR(20) NULL,
  OrderNumber VARCHAR(50) NULL,
  ReferenceNumber VARCHAR(50) NULL,
  Automatic VARCHAR(10) NULL,
  IsValid TINYINT(1) NULL,
  LogMessage TEXT NULL
);
CREATE TABLE IF NOT EXISTS ST_TransferProofSettling (
  IdTransferProofSettling INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdTransferProofDetail INT NOT NULL,
  IdInvoiceDetail INT NOT NULL,
  SettledQuantity DECIMAL(18,4) NOT NULL
);

-- A transfer proof of March 2026 to the customer CL901 with a line of part 902, and a line of that part on the
-- customer's sales invoice FV-1202 of March, which the settling of the proof's line takes (in pieces, of the part's
-- fraction, at 0.10: what Pop_AddEditInvoiceItem needs to store it again when the line is edited)
INSERT IGNORE INTO ST_TransferProof (IdTransferProof, IdCompany, IdCustomer, Number, AdministrationCode, IssueDate, PeriodStartDate, PeriodEndDate, IsComplementary) VALUES
  (2430, 1, 901, 'CTM-2403-001', '080', '2026-04-05', '2026-03-01', '2026-03-31', 0);
INSERT IGNORE INTO ST_TransferProofDetail (IdTransferProofDetail, IdTransferProof, Item, IdTransferProofDestination, IdPart, Quantity) VALUES
  (2430, 2430, 1, 2, 902, 20);
INSERT IGNORE INTO FacturaDetalle (IdDetalleFactura, IdFactura, Item, IdParte, CantidadUMC, IdUMC, CantidadUMP, IdUMP, IdFraccion, PrecioUnitario, Importe, Total) VALUES
  (24301, 1202, 1, 902, 35, 70703, 35, 70703, 10302, 0.10, 3.50, 3.50);

DELIMITER //
-- Upload of a TransferProofSettling file (layout Folio, Item, Quantity, InvoiceNumber, InvoiceItem, OrderNumber,
-- ReferenceNumber, Automatic)
CREATE OR REPLACE PROCEDURE ST_DataMassLoading_TransferProofSettling(IN Folio VARCHAR(100), IN Item VARCHAR(20),
  IN Quantity VARCHAR(30), IN InvoiceNumber VARCHAR(50), IN InvoiceItem VARCHAR(20), IN OrderNumber VARCHAR(50),
  IN ReferenceNumber VARCHAR(50), IN Automatic VARCHAR(10), IN IdProcessingFile INT)
BEGIN
  INSERT INTO DataMassLoading_TransferProofSettling (IdProcessingFile, Folio, Item, Quantity, InvoiceNumber, InvoiceItem,
    OrderNumber, ReferenceNumber, Automatic)
  VALUES (IdProcessingFile, NULLIF(TRIM(Folio), ''), NULLIF(TRIM(Item), ''), NULLIF(TRIM(Quantity), ''),
    NULLIF(TRIM(InvoiceNumber), ''), NULLIF(TRIM(InvoiceItem), ''), NULLIF(TRIM(OrderNumber), ''),
    NULLIF(TRIM(ReferenceNumber), ''), NULLIF(TRIM(Automatic), ''));
END //

-- The automatic settling of a transfer proof's line: what the line still has unsettled is taken, in invoice date order,
-- from the lines of the same part on the proof customer's sales invoices of the company (not cancelled, dated up to the
-- proof's period end) that still have quantity not settled; the settlings made are returned (the invoice's number as
-- ReferenceDocument, the quantity taken, and on each row how many were made as TotalDetailTransfer)
CREATE OR REPLACE PROCEDURE ST_SettleTransferProof(IN pIdTransferProofDetail INT)
BEGIN
  DECLARE pending DECIMAL(18,4);
  DECLARE done INT DEFAULT 0;
  DECLARE vIdDetalle INT;
  DECLARE vAvailable DECIMAL(18,4);
  DECLARE vTake DECIMAL(18,4);
  DECLARE vCount INT DEFAULT 0;
  DECLARE cur CURSOR FOR
    SELECT fd.IdDetalleFactura,
           fd.CantidadUMC - COALESCE((SELECT SUM(s.SettledQuantity) FROM ST_TransferProofSettling s WHERE s.IdInvoiceDetail = fd.IdDetalleFactura), 0)
    FROM ST_TransferProofDetail d
      JOIN ST_TransferProof t ON t.IdTransferProof = d.IdTransferProof
      JOIN Factura f ON f.IdCliente = t.IdCustomer AND f.IdCompania = t.IdCompany AND f.Compra = 0
           AND COALESCE(f.IndicadorEstado, '') <> 'C' AND f.FechaFactura <= t.PeriodEndDate + INTERVAL 1 DAY
      JOIN FacturaDetalle fd ON fd.IdFactura = f.IdFactura AND fd.IdParte = d.IdPart
    WHERE d.IdTransferProofDetail = pIdTransferProofDetail
    ORDER BY f.FechaFactura, fd.IdDetalleFactura;
  DECLARE CONTINUE HANDLER FOR NOT FOUND SET done = 1;
  CREATE TEMPORARY TABLE IF NOT EXISTS tmp_settled (IdTransferProofDetail INT, ReferenceDocument VARCHAR(50), Quantity DECIMAL(18,4));
  DELETE FROM tmp_settled;
  SELECT d.Quantity - COALESCE((SELECT SUM(s.SettledQuantity) FROM ST_TransferProofSettling s WHERE s.IdTransferProofDetail = d.IdTransferProofDetail), 0)
    INTO pending FROM ST_TransferProofDetail d WHERE d.IdTransferProofDetail = pIdTransferProofDetail;
  OPEN cur;
  settle: LOOP
    FETCH cur INTO vIdDetalle, vAvailable;
    IF done = 1 OR pending IS NULL OR pending <= 0 THEN LEAVE settle; END IF;
    IF vAvailable > 0 THEN
      SET vTake = LEAST(vAvailable, pending);
      INSERT INTO ST_TransferProofSettling (IdTransferProofDetail, IdInvoiceDetail, SettledQuantity)
      VALUES (pIdTransferProofDetail, vIdDetalle, vTake);
      INSERT INTO tmp_settled SELECT pIdTransferProofDetail, f.NumeroFactura, vTake
        FROM FacturaDetalle fd JOIN Factura f ON f.IdFactura = fd.IdFactura WHERE fd.IdDetalleFactura = vIdDetalle;
      SET pending = pending - vTake, vCount = vCount + 1;
    END IF;
  END LOOP;
  CLOSE cur;
  SELECT IdTransferProofDetail, ReferenceDocument, Quantity, vCount AS TotalDetailTransfer FROM tmp_settled;
  DROP TEMPORARY TABLE tmp_settled;
END //
DELIMITER ;

-- Staging rows of the InfoLayoutSAAIM3FTP file (InfoLayoutSAAIM3FTPProcessFile): a pedimento (number, patent, customs
-- office) and the amounts of its customs broker's account (advances, fees, national freight, proven expenses, VAT on
-- fees, expenses abroad, carriage, total, the expenses account and the centralized supplier), as the file gives them;
-- the process changes them on the pedimento's row of the brokers' SAAI M3 layouts (ST_InfoLayoutSAAIM3FTP)
CREATE TABLE IF NOT EXISTS DataMassLoading_InfoLayoutSAAIM3FTP (
  IdDataMassLoading_InfoLayoutSAAIM3FTP INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdProcessingFile INT NOT NULL,
  Pedimento VARCHAR(20) NULL,
  Patente VARCHAR(10) NULL,
  Aduana VARCHAR(10) NULL,
  AnticipoMN VARCHAR(30) NULL,
  AnticipoUSD VARCHAR(30) NULL,
  HonorariosAgenteAduanal VARCHAR(30) NULL,
  FacturaFletesNac VARCHAR(100) NULL,
  MontoFletesNac VARCHAR(30) NULL,
  GastosComprobados VARCHAR(30) NULL,
  IVAHonorarios VARCHAR(30) NULL,
  ErogacionesExtranjero VARCHAR(30) NULL,
  Acarreos VARCHAR(30) NULL,
  Total VARCHAR(30) NULL,
  CuentaGastos VARCHAR(100) NULL,
  ProveedorCentralizado VARCHAR(100) NULL,
  IsValid TINYINT(1) NULL,
  LogMessage TEXT NULL
);

-- The pedimentos the customs brokers' SAAI M3 layouts brought (by number, patent and customs office) with the amounts of
-- the broker's account; the file that last changed them
CREATE TABLE IF NOT EXISTS ST_InfoLayoutSAAIM3FTP (
  IdInfoLayoutSAAIM3 INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  NumeroPedimento VARCHAR(20) NOT NULL,
  Patente VARCHAR(4) NOT NULL,
  Aduana VARCHAR(3) NOT NULL,
  AnticipoMN DECIMAL(18,4) NOT NULL DEFAULT 0,
  AnticipoUSD DECIMAL(18,4) NOT NULL DEFAULT 0,
  HonorariosAgenteAduanal DECIMAL(18,4) NOT NULL DEFAULT 0,
  FacturaFletesNac VARCHAR(40) NULL,
  MontoFletesNac DECIMAL(18,4) NOT NULL DEFAULT 0,
  GastosComprobados DECIMAL(18,4) NOT NULL DEFAULT 0,
  IVAHonorarios DECIMAL(18,4) NOT NULL DEFAULT 0,
  ErogacionesExtranjero DECIMAL(18,4) NOT NULL DEFAULT 0,
  AcarreosManiobras DECIMAL(18,4) NOT NULL DEFAULT 0,
  Total DECIMAL(18,4) NOT NULL DEFAULT 0,
  CuentaGastos VARCHAR(40) NULL,
  ProveedorCentralizado VARCHAR(100) NULL,
  IdProcessingFile INT NULL
);
-- The layout row of pedimento 6000901 of patent 3901 at customs office 240, whose amounts the file changes
INSERT IGNORE INTO ST_InfoLayoutSAAIM3FTP (IdInfoLayoutSAAIM3, NumeroPedimento, Patente, Aduana) VALUES (2431, '6000901', '3901', '240');

DELIMITER //
-- A pedimento paid on Prepedimento, when the company copies its pedimentos to the layouts (Settings.CopyToInfoLayoutM3,
-- clsPrepedimento.DuplicarPedimentoMLtoInfoLayout): its row, if it has none, by number, patent and customs office
CREATE OR REPLACE PROCEDURE DuplicarPedimentoMLtoInfoLayout(IN idPrepedimento INT, IN idCompania INT)
BEGIN
  INSERT INTO ST_InfoLayoutSAAIM3FTP (NumeroPedimento, Patente, Aduana)
  SELECT p.NumeroPedimento, p.Patente, p.ClaveAduana FROM GT_Prepedimento p
  WHERE p.IdPrepedimento = idPrepedimento AND p.IdCompany = idCompania AND p.NumeroPedimento IS NOT NULL
    AND NOT EXISTS (SELECT 1 FROM ST_InfoLayoutSAAIM3FTP l WHERE l.NumeroPedimento = p.NumeroPedimento AND l.Patente = p.Patente AND l.Aduana = p.ClaveAduana);
END //
-- Upload of an InfoLayoutSAAIM3FTP file (layout Pedimento, Patente, Aduana, AnticipoMN, AnticipoUSD,
-- HonorariosAgenteAduanal, FacturaFletesNac, MontoFletesNac, GastosComprobados, IVAHonorarios, ErogacionesExtranjero,
-- Acarreos, Total, CuentaGastos, ProveedorCentralizado)
CREATE OR REPLACE PROCEDURE ST_DataMassLoading_InfoLayoutSAAIM3FTP(IN Pedimento VARCHAR(20), IN Patente VARCHAR(10),
  IN Aduana VARCHAR(10), IN AnticipoMN VARCHAR(30), IN AnticipoUSD VARCHAR(30), IN HonorariosAgenteAduanal VARCHAR(30),
  IN FacturaFletesNac VARCHAR(100), IN MontoFletesNac VARCHAR(30), IN GastosComprobados VARCHAR(30),
  IN IVAHonorarios VARCHAR(30), IN ErogacionesExtranjero VARCHAR(30), IN Acarreos VARCHAR(30), IN Total VARCHAR(30),
  IN CuentaGastos VARCHAR(100), IN ProveedorCentralizado VARCHAR(100), IN IdProcessingFile INT)
BEGIN
  INSERT INTO DataMassLoading_InfoLayoutSAAIM3FTP (IdProcessingFile, Pedimento, Patente, Aduana, AnticipoMN, AnticipoUSD,
    HonorariosAgenteAduanal, FacturaFletesNac, MontoFletesNac, GastosComprobados, IVAHonorarios, ErogacionesExtranjero,
    Acarreos, Total, CuentaGastos, ProveedorCentralizado)
  VALUES (IdProcessingFile, NULLIF(TRIM(Pedimento), ''), NULLIF(TRIM(Patente), ''), NULLIF(TRIM(Aduana), ''),
    NULLIF(TRIM(AnticipoMN), ''), NULLIF(TRIM(AnticipoUSD), ''), NULLIF(TRIM(HonorariosAgenteAduanal), ''),
    NULLIF(TRIM(FacturaFletesNac), ''), NULLIF(TRIM(MontoFletesNac), ''), NULLIF(TRIM(GastosComprobados), ''),
    NULLIF(TRIM(IVAHonorarios), ''), NULLIF(TRIM(ErogacionesExtranjero), ''), NULLIF(TRIM(Acarreos), ''),
    NULLIF(TRIM(Total), ''), NULLIF(TRIM(CuentaGastos), ''), NULLIF(TRIM(ProveedorCentralizado), ''));
END //
DELIMITER ;

-- Staging rows of the Partidas file (PartidasProcessFile): a partida of a pedimento of the company (its number, patent
-- and customs office), its HTS code, description, subdivision, linkage, valuation method, units and quantities,
-- countries, values, notes, suggested payment form, identifier with its complements and contribution (payment form,
-- amount, rate type and rate), as the file gives them; the process checks them against the catalogues and stores or
-- changes the pedimento's partida of that number (GT_PartidasXPedimentoSAAIM3, by ST_AplicarPartidasDML)
CREATE TABLE IF NOT EXISTS DataMassLoading_Partidas (
  IdDataMassLoadingPartidas INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdProcessingFile INT NOT NULL,
  NumeroPedimento VARCHAR(100) NULL,
  Patente VARCHAR(100) NULL,
  AduanaSeccion VARCHAR(100) NULL,
  NumeroPartida VARCHAR(100) NULL,
  Fraccion VARCHAR(100) NULL,
  Descripcion VARCHAR(500) NULL,
  Subdivision VARCHAR(100) NULL,
  Vinculacion VARCHAR(100) NULL,
  MetodoValoracion VARCHAR(100) NULL,
  UMC VARCHAR(100) NULL,
  CantidadUMC VARCHAR(100) NULL,
  UMT VARCHAR(100) NULL,
  CantidadUMT VARCHAR(100) NULL,
  PaisVC VARCHAR(100) NULL,
  PaisOD VARCHAR(100) NULL,
  ValorUSDExpo_ValorAduanaImpo VARCHAR(100) NULL,
  ValorComercial VARCHAR(100) NULL,
  PrecioUnitario VARCHAR(100) NULL,
  ValorAgregado VARCHAR(100) NULL,
  Observaciones VARCHAR(1000) NULL,
  FormaPagoSugerida VARCHAR(100) NULL,
  Identificador VARCHAR(100) NULL,
  Complemento1 VARCHAR(100) NULL,
  Complemento2 VARCHAR(100) NULL,
  Complemento3 VARCHAR(100) NULL,
  Contribucion VARCHAR(100) NULL,
  FormaPago VARCHAR(100) NULL,
  Importe VARCHAR(100) NULL,
  TipoTasa VARCHAR(100) NULL,
  Tasa VARCHAR(100) NULL,
  IsValid TINYINT(1) NULL,
  LogMessage TEXT NULL
);

DELIMITER //
-- Upload of a Partidas file (layout NumeroPedimento, Patente, AduanaSeccion, NumeroPartida, Fraccion, Descripcion,
-- Subdivision, Vinculacion, MetodoValoracion, UMC, CantidadUMC, UMT, CantidadUMT, PaisVC, PaisOD, ValorUSDExpo_ValorAduanaImpo,
-- ValorComercial, PrecioUnitario, ValorAgregado, Observaciones, FormaPagoSugerida, Identificador, Complemento1, Complemento2,
-- Complemento3, Contribucion, FormaPago, Importe, TipoTasa, Tasa)
CREATE OR REPLACE PROCEDURE ST_DataMassLoading_Partidas(IN NumeroPedimento VARCHAR(100), IN Patente VARCHAR(100), IN AduanaSeccion VARCHAR(100), IN NumeroPartida VARCHAR(100),
  IN Fraccion VARCHAR(100), IN Descripcion VARCHAR(500), IN Subdivision VARCHAR(100), IN Vinculacion VARCHAR(100),
  IN MetodoValoracion VARCHAR(100), IN UMC VARCHAR(100), IN CantidadUMC VARCHAR(100), IN UMT VARCHAR(100),
  IN CantidadUMT VARCHAR(100), IN PaisVC VARCHAR(100), IN PaisOD VARCHAR(100), IN ValorUSDExpo_ValorAduanaImpo VARCHAR(100),
  IN ValorComercial VARCHAR(100), IN PrecioUnitario VARCHAR(100), IN ValorAgregado VARCHAR(100), IN Observaciones VARCHAR(1000),
  IN FormaPagoSugerida VARCHAR(100), IN Identificador VARCHAR(100), IN Complemento1 VARCHAR(100), IN Complemento2 VARCHAR(100),
  IN Complemento3 VARCHAR(100), IN Contribucion VARCHAR(100), IN FormaPago VARCHAR(100), IN Importe VARCHAR(100),
  IN TipoTasa VARCHAR(100), IN Tasa VARCHAR(100), IN IdProcessingFile INT)
BEGIN
  INSERT INTO DataMassLoading_Partidas (IdProcessingFile, NumeroPedimento, Patente, AduanaSeccion, NumeroPartida, Fraccion, Descripcion, Subdivision, Vinculacion,
    MetodoValoracion, UMC, CantidadUMC, UMT, CantidadUMT, PaisVC, PaisOD, ValorUSDExpo_ValorAduanaImpo,
    ValorComercial, PrecioUnitario, ValorAgregado, Observaciones, FormaPagoSugerida, Identificador, Complemento1, Complemento2,
    Complemento3, Contribucion, FormaPago, Importe, TipoTasa, Tasa)
  VALUES (IdProcessingFile, NULLIF(TRIM(NumeroPedimento), ''), NULLIF(TRIM(Patente), ''), NULLIF(TRIM(AduanaSeccion), ''), NULLIF(TRIM(NumeroPartida), ''), NULLIF(TRIM(Fraccion), ''),
    NULLIF(TRIM(Descripcion), ''), NULLIF(TRIM(Subdivision), ''), NULLIF(TRIM(Vinculacion), ''), NULLIF(TRIM(MetodoValoracion), ''), NULLIF(TRIM(UMC), ''),
    NULLIF(TRIM(CantidadUMC), ''), NULLIF(TRIM(UMT), ''), NULLIF(TRIM(CantidadUMT), ''), NULLIF(TRIM(PaisVC), ''), NULLIF(TRIM(PaisOD), ''),
    NULLIF(TRIM(ValorUSDExpo_ValorAduanaImpo), ''), NULLIF(TRIM(ValorComercial), ''), NULLIF(TRIM(PrecioUnitario), ''), NULLIF(TRIM(ValorAgregado), ''), NULLIF(TRIM(Observaciones), ''),
    NULLIF(TRIM(FormaPagoSugerida), ''), NULLIF(TRIM(Identificador), ''), NULLIF(TRIM(Complemento1), ''), NULLIF(TRIM(Complemento2), ''), NULLIF(TRIM(Complemento3), ''),
    NULLIF(TRIM(Contribucion), ''), NULLIF(TRIM(FormaPago), ''), NULLIF(TRIM(Importe), ''), NULLIF(TRIM(TipoTasa), ''), NULLIF(TRIM(Tasa), ''));
END //

-- A partida of a mass loading stored on its pedimento (GT_PartidasXPedimentoSAAIM3): the one of that number changed,
-- else a new one; the value in dollars is the customs value of an import and the dollar value of an export. Returns
-- the partida's number (PartidaXPedimentoBLL.AplicarPartidasDTML reads it as a short). DividirObs (set by the BLL for an
-- observation of 120 characters or more) keeps its first 120, as the BLL's comment says. IdEntidadOperacion (the loading
-- company) becomes the pedimento's operation entity when it has none.
CREATE OR REPLACE PROCEDURE ST_AplicarPartidasDML(IN IdPrepedimento INT, IN NumeroPartida INT, IN IdFraccion INT,
  IN Descripcion VARCHAR(500), IN Subdivision INT, IN Vinculacion INT, IN IdCatalogoMetVal INT, IN IdCatalogoUMC INT,
  IN CantidadUMC DECIMAL(18,4), IN IdCatalogoUMT INT, IN CantidadUMT DECIMAL(18,4), IN IdCatalogoPaisVC INT,
  IN IdCatalogoPaisOD INT, IN ValorAduana_USD DECIMAL(18,4), IN ValorComercial DECIMAL(18,4),
  IN PrecioUnitario DECIMAL(18,6), IN ValorAgregado DECIMAL(18,4), IN Identificador VARCHAR(10), IN IdIdentificador INT,
  IN Tasa DECIMAL(18,4), IN IdCatalogoFormaPagoSugerida INT, IN IdCatalogoFormaPago INT, IN Observaciones VARCHAR(1000),
  IN Complemento1 VARCHAR(100), IN Complemento2 VARCHAR(100), IN Complemento3 VARCHAR(100), IN Importe DECIMAL(18,4),
  IN IdCuotaContribucion INT, IN TipoTasa VARCHAR(2), IN IdEntidadOperacion INT, IN DividirObs INT)
BEGIN
  DECLARE vId INT;
  DECLARE vImpo INT;
  SELECT CASE WHEN p.TipoOperacion = 1 THEN 1 ELSE 0 END INTO vImpo FROM GT_Prepedimento p WHERE p.IdPrepedimento = IdPrepedimento;
  -- the loading's entity (the company, IdEntidadOperacion) is the pedimento's operation entity where it holds none
  UPDATE GT_Prepedimento p SET p.IdEntidadOperacion = IdEntidadOperacion
  WHERE p.IdPrepedimento = IdPrepedimento AND p.IdEntidadOperacion IS NULL AND IdEntidadOperacion > 0;
  SELECT MIN(x.IdPartida) INTO vId FROM GT_PartidasXPedimentoSAAIM3 x
    WHERE x.IdPrepedimento = IdPrepedimento AND x.NumeroPartida = NumeroPartida;
  IF vId IS NULL THEN
    SELECT COALESCE(MAX(x.IdPartida), 0) + 1 INTO vId FROM GT_PartidasXPedimentoSAAIM3 x;
    INSERT INTO GT_PartidasXPedimentoSAAIM3 (IdPartida, IdPrepedimento, NumeroPartida) VALUES (vId, IdPrepedimento, NumeroPartida);
  END IF;
  UPDATE GT_PartidasXPedimentoSAAIM3 x
  SET x.IdFraccion = IdFraccion, x.Fraccion = (SELECT f.Fraccion FROM GT_Fracciones f WHERE f.IdFraccion = IdFraccion),
      x.Descripcion = LEFT(Descripcion, 250), x.Subdivision = Subdivision, x.Vinculacion = Vinculacion,
      x.IdMetodoValoracion = IdCatalogoMetVal, x.IdUMC = IdCatalogoUMC, x.CantidadUMC = COALESCE(CantidadUMC, 0),
      x.IdUMT = IdCatalogoUMT, x.CantidadUMT = COALESCE(CantidadUMT, 0), x.IdPaisVendedorComprador = IdCatalogoPaisVC,
      x.IdPaisOrigenDestino = IdCatalogoPaisOD,
      x.ValorAduana = CASE WHEN vImpo = 1 THEN COALESCE(ValorAduana_USD, 0) ELSE x.ValorAduana END,
      x.ValorUSD = CASE WHEN vImpo = 1 THEN x.ValorUSD ELSE COALESCE(ValorAduana_USD, 0) END,
      x.ValorComercial = COALESCE(ValorComercial, 0), x.PrecioUnitario = COALESCE(PrecioUnitario, 0),
      x.ValorAgregado = COALESCE(ValorAgregado, 0), x.IdFormaPago = COALESCE(IdCatalogoFormaPago, IdCatalogoFormaPagoSugerida),
      x.Tasa = COALESCE(Tasa, x.Tasa), x.TipoTasa = COALESCE(TipoTasa, x.TipoTasa),
      x.Observaciones = CASE WHEN DividirObs = 1 THEN LEFT(Observaciones, 120) ELSE Observaciones END
  WHERE x.IdPartida = vId;
  -- the row's identifier (with its complements) and its contribution (quota, amount, payment form, rate), each kept once
  -- on the partida: a row of the layout that repeats them changes their complements or amount
  IF NULLIF(TRIM(Identificador), '') IS NOT NULL THEN
    UPDATE GT_IdentificadoresXPedimento i SET i.Complemento1 = NULLIF(Complemento1, ''), i.Complemento2 = NULLIF(Complemento2, ''),
        i.Complemento3 = NULLIF(Complemento3, '')
      WHERE i.IdPrepedimento = IdPrepedimento AND i.IdPartida = vId AND i.Identificador = TRIM(Identificador);
    IF ROW_COUNT() = 0 AND NOT EXISTS (SELECT 1 FROM GT_IdentificadoresXPedimento i WHERE i.IdPrepedimento = IdPrepedimento
        AND i.IdPartida = vId AND i.Identificador = TRIM(Identificador)) THEN
      INSERT INTO GT_IdentificadoresXPedimento (IdPrepedimento, IdPartida, Identificador, Complemento1, IdIdentificador,
          Complemento2, Complemento3, Origen)
        VALUES (IdPrepedimento, vId, TRIM(Identificador), NULLIF(Complemento1, ''),
          COALESCE(IdIdentificador, (SELECT MIN(c.IdIdentificador) FROM GT_Identificadores c WHERE c.Clave = TRIM(Identificador))),
          NULLIF(Complemento2, ''), NULLIF(Complemento3, ''), 'S');
    END IF;
  END IF;
  IF IdCuotaContribucion IS NOT NULL THEN
    UPDATE GT_ContribucionesXPedimentoSAAIM3 c SET c.Importe = COALESCE(Importe, c.Importe),
        c.IdFormaPago = COALESCE(IdCatalogoFormaPago, IdCatalogoFormaPagoSugerida, c.IdFormaPago), c.TipoTasa = COALESCE(TipoTasa, c.TipoTasa),
        c.Tasa = COALESCE(Tasa, c.Tasa)
      WHERE c.IdPrepedimento = IdPrepedimento AND c.IdPartida = vId AND c.IdCuota = IdCuotaContribucion;
    IF NOT EXISTS (SELECT 1 FROM GT_ContribucionesXPedimentoSAAIM3 c WHERE c.IdPrepedimento = IdPrepedimento AND c.IdPartida = vId
        AND c.IdCuota = IdCuotaContribucion) THEN
      INSERT INTO GT_ContribucionesXPedimentoSAAIM3 (IdPrepedimento, IdPartida, IdCuota, IdFormaPago, Importe, TipoTasa, Tasa)
        VALUES (IdPrepedimento, vId, IdCuotaContribucion, COALESCE(IdCatalogoFormaPago, IdCatalogoFormaPagoSugerida, 0),
          COALESCE(Importe, 0), TipoTasa, Tasa);
    END IF;
  END IF;
  SELECT NumeroPartida;
END //
DELIMITER ;

-- Staging rows of the PrepedimentoHeader file (PrepedimentoHeaderProcessFile): a pedimento's header (number, patent,
-- customs office, clearing entity, reference, operation, key, regime, destination, exchange rate, transports, dates,
-- values and increments, weight, marks, locations, notes, electronic payment key, the rectified pedimento's data,
-- tracking number, packages and acknowledgement), as the file gives them; the process checks them against the
-- catalogues and stores the company's pre-pedimento (GT_Prepedimento, by ST_AplicarPrepedimentoDML)
CREATE TABLE IF NOT EXISTS DataMassLoading_PrepedimentoHeader (
  IdDataMassLoading_PrepedimentoHeader INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdProcessingFile INT NOT NULL,
  NumeroPedimento VARCHAR(100) NULL,
  Patente VARCHAR(100) NULL,
  AduanaSeccion VARCHAR(100) NULL,
  NumeroEntidadDespacho VARCHAR(100) NULL,
  Referencia VARCHAR(100) NULL,
  TipoOperacion VARCHAR(100) NULL,
  ClavePedimento VARCHAR(100) NULL,
  Regimen VARCHAR(100) NULL,
  DestinoOrigen VARCHAR(100) NULL,
  TipoCambio VARCHAR(100) NULL,
  TransporteEntradaSalida VARCHAR(100) NULL,
  TransporteArribo VARCHAR(100) NULL,
  TransporteSalida VARCHAR(100) NULL,
  FechaPresentacion VARCHAR(100) NULL,
  FechaPago VARCHAR(100) NULL,
  FechaVencimiento VARCHAR(100) NULL,
  ValorComercial VARCHAR(100) NULL,
  ValorAduana VARCHAR(100) NULL,
  ValorDolares VARCHAR(100) NULL,
  Incrementables VARCHAR(100) NULL,
  Seguros VARCHAR(100) NULL,
  Fletes VARCHAR(100) NULL,
  Embalajes VARCHAR(100) NULL,
  OtrosIncrementables VARCHAR(100) NULL,
  PesoBruto VARCHAR(100) NULL,
  MarcasBultos VARCHAR(500) NULL,
  NumeroUbicacionMercancia VARCHAR(100) NULL,
  Observaciones VARCHAR(500) NULL,
  ClavePagoElectronico VARCHAR(100) NULL,
  NumeroPedimentoOriginal VARCHAR(100) NULL,
  PatenteAduanalOriginal VARCHAR(100) NULL,
  AduanaSeccionOriginal VARCHAR(100) NULL,
  ClaveDocumentoOriginal VARCHAR(100) NULL,
  FechaOperacionOriginal VARCHAR(100) NULL,
  FechaPagoRectificacion VARCHAR(100) NULL,
  MotivoRectificacion VARCHAR(500) NULL,
  NumeroUbicacionPedimento VARCHAR(100) NULL,
  TrackingNumber VARCHAR(100) NULL,
  Bulks VARCHAR(100) NULL,
  FechaOriginalCambioRegimen_Regularizacion VARCHAR(100) NULL,
  ElectronicAcknowledgePedComplete VARCHAR(100) NULL,
  IsValid TINYINT(1) NULL,
  LogMessage TEXT NULL
);

-- The goods' destinations a pre-pedimento names (domain 24101, by their SAT code)
INSERT IGNORE INTO GT_CATALOGOS (IdCatalogo, IdDominio, Codigo, Nombre, StringVar1, Activo) VALUES
  (24101, 24101, '1', 'Destino interior del país', '1', 1), (24102, 24101, '2', 'Franja o región fronteriza', '2', 1);
-- What a pre-pedimento of a mass loading (ST_AplicarPrepedimentoDML) also keeps and SelectObjectPedimento gives back: its
-- tracking number, the SAAI M3 date and transfer marks, the real regime, electronic and modulated marks, and the original
-- pedimento of a rectification (number, patent, customs section, key, operation and payment dates)
ALTER TABLE GT_Prepedimento
  ADD COLUMN IF NOT EXISTS TrackingNumber VARCHAR(50) NULL,
  ADD COLUMN IF NOT EXISTS DateSAAIM3 DATETIME NULL,
  ADD COLUMN IF NOT EXISTS Transferencia TINYINT(1) NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS TransferenciaOBRILIO TINYINT(1) NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS IdRegimenReal INT NULL,
  ADD COLUMN IF NOT EXISTS Electronico VARCHAR(10) NULL,
  ADD COLUMN IF NOT EXISTS Modulado TINYINT(1) NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS NumeroPedimentoOriginal VARCHAR(30) NULL,
  ADD COLUMN IF NOT EXISTS PatenteAduanalOriginal VARCHAR(10) NULL,
  ADD COLUMN IF NOT EXISTS AduanaSeccionOriginal VARCHAR(10) NULL,
  ADD COLUMN IF NOT EXISTS ClaveDocumentoOriginal VARCHAR(10) NULL,
  ADD COLUMN IF NOT EXISTS FechaOperacionOriginal DATETIME NULL,
  ADD COLUMN IF NOT EXISTS FechaPagoRectificacion DATETIME NULL;

DELIMITER //
-- Upload of a PrepedimentoHeader file (layout NumeroPedimento, Patente, AduanaSeccion, NumeroEntidadDespacho, Referencia, TipoOperacion, ClavePedimento, Regimen,
-- DestinoOrigen, TipoCambio, TransporteEntradaSalida, TransporteArribo, TransporteSalida, FechaPresentacion, FechaPago, FechaVencimiento,
-- ValorComercial, ValorAduana, ValorDolares, Incrementables, Seguros, Fletes, Embalajes, OtrosIncrementables,
-- PesoBruto, MarcasBultos, NumeroUbicacionMercancia, Observaciones, ClavePagoElectronico, NumeroPedimentoOriginal, PatenteAduanalOriginal,
-- AduanaSeccionOriginal, ClaveDocumentoOriginal, FechaOperacionOriginal, FechaPagoRectificacion, MotivoRectificacion, NumeroUbicacionPedimento, TrackingNumber, Bulks, FechaOriginalCambioRegimen_Regularizacion, ElectronicAcknowledgePedComplete)
CREATE OR REPLACE PROCEDURE ST_DataMassLoading_PrepedimentoHeader(IN NumeroPedimento VARCHAR(100), IN Patente VARCHAR(100), IN AduanaSeccion VARCHAR(100), IN NumeroEntidadDespacho VARCHAR(100),
  IN Referencia VARCHAR(100), IN TipoOperacion VARCHAR(100), IN ClavePedimento VARCHAR(100), IN Regimen VARCHAR(100),
  IN DestinoOrigen VARCHAR(100), IN TipoCambio VARCHAR(100), IN TransporteEntradaSalida VARCHAR(100), IN TransporteArribo VARCHAR(100),
  IN TransporteSalida VARCHAR(100), IN FechaPresentacion VARCHAR(100), IN FechaPago VARCHAR(100), IN FechaVencimiento VARCHAR(100),
  IN ValorComercial VARCHAR(100), IN ValorAduana VARCHAR(100), IN ValorDolares VARCHAR(100), IN Incrementables VARCHAR(100),
  IN Seguros VARCHAR(100), IN Fletes VARCHAR(100), IN Embalajes VARCHAR(100), IN OtrosIncrementables VARCHAR(100),
  IN PesoBruto VARCHAR(100), IN MarcasBultos VARCHAR(500), IN NumeroUbicacionMercancia VARCHAR(100), IN Observaciones VARCHAR(500),
  IN ClavePagoElectronico VARCHAR(100), IN NumeroPedimentoOriginal VARCHAR(100), IN PatenteAduanalOriginal VARCHAR(100), IN AduanaSeccionOriginal VARCHAR(100),
  IN ClaveDocumentoOriginal VARCHAR(100), IN FechaOperacionOriginal VARCHAR(100), IN FechaPagoRectificacion VARCHAR(100), IN MotivoRectificacion VARCHAR(500),
  IN NumeroUbicacionPedimento VARCHAR(100), IN TrackingNumber VARCHAR(100), IN Bulks VARCHAR(100), IN FechaOriginalCambioRegimen_Regularizacion VARCHAR(100),
  IN ElectronicAcknowledgePedComplete VARCHAR(100), IN IdProcessingFile INT)
BEGIN
  INSERT INTO DataMassLoading_PrepedimentoHeader (IdProcessingFile, NumeroPedimento, Patente, AduanaSeccion, NumeroEntidadDespacho, Referencia, TipoOperacion,
    ClavePedimento, Regimen, DestinoOrigen, TipoCambio, TransporteEntradaSalida, TransporteArribo,
    TransporteSalida, FechaPresentacion, FechaPago, FechaVencimiento, ValorComercial, ValorAduana,
    ValorDolares, Incrementables, Seguros, Fletes, Embalajes, OtrosIncrementables,
    PesoBruto, MarcasBultos, NumeroUbicacionMercancia, Observaciones, ClavePagoElectronico, NumeroPedimentoOriginal,
    PatenteAduanalOriginal, AduanaSeccionOriginal, ClaveDocumentoOriginal, FechaOperacionOriginal, FechaPagoRectificacion, MotivoRectificacion,
    NumeroUbicacionPedimento, TrackingNumber, Bulks, FechaOriginalCambioRegimen_Regularizacion, ElectronicAcknowledgePedComplete)
  VALUES (IdProcessingFile, NULLIF(TRIM(NumeroPedimento), ''), NULLIF(TRIM(Patente), ''), NULLIF(TRIM(AduanaSeccion), ''), NULLIF(TRIM(NumeroEntidadDespacho), ''),
    NULLIF(TRIM(Referencia), ''), NULLIF(TRIM(TipoOperacion), ''), NULLIF(TRIM(ClavePedimento), ''), NULLIF(TRIM(Regimen), ''),
    NULLIF(TRIM(DestinoOrigen), ''), NULLIF(TRIM(TipoCambio), ''), NULLIF(TRIM(TransporteEntradaSalida), ''), NULLIF(TRIM(TransporteArribo), ''),
    NULLIF(TRIM(TransporteSalida), ''), NULLIF(TRIM(FechaPresentacion), ''), NULLIF(TRIM(FechaPago), ''), NULLIF(TRIM(FechaVencimiento), ''),
    NULLIF(TRIM(ValorComercial), ''), NULLIF(TRIM(ValorAduana), ''), NULLIF(TRIM(ValorDolares), ''), NULLIF(TRIM(Incrementables), ''),
    NULLIF(TRIM(Seguros), ''), NULLIF(TRIM(Fletes), ''), NULLIF(TRIM(Embalajes), ''), NULLIF(TRIM(OtrosIncrementables), ''),
    NULLIF(TRIM(PesoBruto), ''), NULLIF(TRIM(MarcasBultos), ''), NULLIF(TRIM(NumeroUbicacionMercancia), ''), NULLIF(TRIM(Observaciones), ''),
    NULLIF(TRIM(ClavePagoElectronico), ''), NULLIF(TRIM(NumeroPedimentoOriginal), ''), NULLIF(TRIM(PatenteAduanalOriginal), ''), NULLIF(TRIM(AduanaSeccionOriginal), ''),
    NULLIF(TRIM(ClaveDocumentoOriginal), ''), NULLIF(TRIM(FechaOperacionOriginal), ''), NULLIF(TRIM(FechaPagoRectificacion), ''), NULLIF(TRIM(MotivoRectificacion), ''),
    NULLIF(TRIM(NumeroUbicacionPedimento), ''), NULLIF(TRIM(TrackingNumber), ''), NULLIF(TRIM(Bulks), ''), NULLIF(TRIM(FechaOriginalCambioRegimen_Regularizacion), ''),
    NULLIF(TRIM(ElectronicAcknowledgePedComplete), ''));
END //

-- A pre-pedimento of a mass loading stored (PedimentoBLL.AplicarPrepedimentoDTML): the one of that id changed, else a
-- new one of the company (status P, created by D); dates come as dd/MM/yyyy; the extraction date, multi-location,
-- electronic payment, the complete pedimento's acknowledgment and the rectification's reason are kept too, and the
-- header's snapshots of the entities, agent and locations and its SAT pedimento file (GT_Prepedimento's snapshot columns,
-- as GT_AplicarPrepedimento keeps them), its tracking number, SAAI M3 marks and a rectification's original pedimento (one
-- given empty keeps the stored one; the Login the code passes is always null).
-- Returns the pre-pedimento's id.
CREATE OR REPLACE PROCEDURE ST_AplicarPrepedimentoDML(IN idPrepedimento VARCHAR(500), IN tipoOperacion VARCHAR(500), IN referencia VARCHAR(500), IN idEntidadOperacion VARCHAR(500),
  IN idEntidadDespacho VARCHAR(500), IN idUbicacion VARCHAR(500), IN tipoCambio VARCHAR(500), IN activo VARCHAR(500),
  IN numeroPedimento VARCHAR(500), IN idClavePedimento VARCHAR(500), IN idRegimen VARCHAR(500), IN idPatente VARCHAR(500),
  IN idAduanaDespacho VARCHAR(500), IN fechaPago VARCHAR(500), IN IdUbicacionPedimento VARCHAR(500), IN DateExtraction VARCHAR(500),
  IN multiLocation VARCHAR(500), IN idDestinoOrigen VARCHAR(500), IN idTransporteEntrada VARCHAR(500), IN idTransporteArribo VARCHAR(500),
  IN idTransporteSalida VARCHAR(500), IN idAduana VARCHAR(500), IN fechaPresentacion VARCHAR(500), IN pesoBruto VARCHAR(500),
  IN valorUSD VARCHAR(500), IN fechaVencimiento VARCHAR(500), IN Observaciones VARCHAR(500), IN incrementables VARCHAR(500),
  IN valorComercial VARCHAR(500), IN valorAduana VARCHAR(500), IN seguros VARCHAR(500), IN fletes VARCHAR(500),
  IN embalajes VARCHAR(500), IN otrosIncrementables VARCHAR(500), IN marcasBultos VARCHAR(500), IN trackingNumber VARCHAR(500),
  IN CreatedBy VARCHAR(500), IN IdPedimentoARectificar VARCHAR(500), IN FechaOriginal VARCHAR(500), IN Login VARCHAR(500),
  IN bulks VARCHAR(500), IN ElectronicPayment VARCHAR(500), IN fechaPagoRectificacion VARCHAR(500), IN EntidadOperacionRazonSocial VARCHAR(500),
  IN EntidadOperacionNumeroEntidad VARCHAR(500), IN EntidadOperacionRFC VARCHAR(500), IN EntidadOperacionTelefono VARCHAR(500), IN EntidadOperacionContacto VARCHAR(500),
  IN EntidadOperacionEmail VARCHAR(500), IN EntidadOperacionIdPais VARCHAR(500), IN EntidadOperacionIdEstado VARCHAR(500), IN EntidadOperacionIdCiudad VARCHAR(500),
  IN EntidadOperacionCurp VARCHAR(500), IN UbicacionMercanciaNumeroUbicacion VARCHAR(500), IN UbicacionMercanciaTipoUbicacion VARCHAR(500), IN UbicacionMercanciaDescripcion VARCHAR(500),
  IN UbicacionMercanciaDireccion VARCHAR(500), IN UbicacionMercanciaCP VARCHAR(500), IN UbicacionMercanciaIdPais VARCHAR(500), IN UbicacionMercanciaIdEstado VARCHAR(500),
  IN UbicacionMercanciaIdCiudad VARCHAR(500), IN UbicacionPedimentoNumeroUbicacion VARCHAR(500), IN UbicacionPedimentoTipoUbicacion VARCHAR(500), IN UbicacionPedimentoDescripcion VARCHAR(500),
  IN UbicacionPedimentoDireccion VARCHAR(500), IN UbicacionPedimentoCP VARCHAR(500), IN UbicacionPedimentoIdPais VARCHAR(500), IN UbicacionPedimentoIdEstado VARCHAR(500),
  IN UbicacionPedimentoIdCiudad VARCHAR(500), IN EntidadDespachoRazonSocial VARCHAR(500), IN EntidadDespachoNumeroEntidad VARCHAR(500), IN EntidadDespachoRFC VARCHAR(500),
  IN EntidadDespachoDireccion VARCHAR(500), IN EntidadDespachoTelefono VARCHAR(500), IN EntidadDespachoContacto VARCHAR(500), IN EntidadDespachoEmail VARCHAR(500),
  IN EntidadDespachoIdPais VARCHAR(500), IN EntidadDespachoIdEstado VARCHAR(500), IN EntidadDespachoIdCiudad VARCHAR(500), IN AgenteAduanalNombre VARCHAR(500),
  IN AgenteAduanalRFC VARCHAR(500), IN AgenteAduanalCurp VARCHAR(500), IN EntidadOperacionStreet VARCHAR(500), IN EntidadOperacionExtNumber VARCHAR(500),
  IN EntidadOperacionIntNumber VARCHAR(500), IN EntidadOperacionNeighborhood VARCHAR(500), IN IdPedimentoSat VARCHAR(500), IN DateSAAIM3 VARCHAR(500),
  IN Transferencia VARCHAR(500), IN TransferenciaOBRILIO VARCHAR(500), IN ElectronicAcknowledgePedComplete VARCHAR(500), IN FechaOperacionOriginal VARCHAR(500),
  IN IdRegimenReal VARCHAR(500), IN Electronico VARCHAR(500), IN MotivoRectificacion VARCHAR(500), IN NumeroPedimentoOriginal VARCHAR(500),
  IN PatenteAduanalOriginal VARCHAR(500), IN AduanaSeccionOriginal VARCHAR(500), IN ClaveDocumentoOriginal VARCHAR(500), IN Rectificacion VARCHAR(500),
  IN Estatus VARCHAR(500), IN Modulado VARCHAR(500), IN EntidadOperacionEstado VARCHAR(500), IN EntidadOperacionCiudad VARCHAR(500),
  IN UbicacionMercanciaEstado VARCHAR(500), IN UbicacionMercanciaCiudad VARCHAR(500), IN UbicacionPedimentoEstado VARCHAR(500), IN UbicacionPedimentoCiudad VARCHAR(500),
  IN EntidadDespachoEstado VARCHAR(500), IN EntidadDespachoCiudad VARCHAR(500), IN EntidadDespachoCodigoPostal VARCHAR(500), IN EntidadOperacionCodigoPostal VARCHAR(500))
BEGIN
  DECLARE vId INT;
  SET vId = CASE WHEN idPrepedimento > 0 THEN CAST(idPrepedimento AS SIGNED) ELSE NULL END;
  IF vId IS NULL OR NOT EXISTS (SELECT 1 FROM GT_Prepedimento g WHERE g.IdPrepedimento = vId) THEN
    SELECT COALESCE(MAX(g.IdPrepedimento), 0) + 1 INTO vId FROM GT_Prepedimento g;
    INSERT INTO GT_Prepedimento (IdPrepedimento, IdCompany, TipoOperacion, IdClavePedimento, FechaPresentacion, FechaPago,
      CreatedBy, Estatus)
    VALUES (vId, CAST(idEntidadOperacion AS SIGNED), CAST(tipoOperacion AS SIGNED), CAST(idClavePedimento AS SIGNED),
      COALESCE(STR_TO_DATE(fechaPresentacion, '%d/%m/%Y'), STR_TO_DATE(fechaPago, '%d/%m/%Y')),
      STR_TO_DATE(fechaPago, '%d/%m/%Y'), 'D', 'P');
  END IF;
  -- the parameters read through a derived row, since inside the UPDATE a name the table also has is its column
  UPDATE GT_Prepedimento p JOIN (SELECT tipoOperacion AS v_tipoOperacion, referencia AS v_referencia, idEntidadOperacion AS v_idEntidadOperacion, idEntidadDespacho AS v_idEntidadDespacho,
      idUbicacion AS v_idUbicacion, tipoCambio AS v_tipoCambio, activo AS v_activo, numeroPedimento AS v_numeroPedimento,
      idClavePedimento AS v_idClavePedimento, idRegimen AS v_idRegimen, idPatente AS v_idPatente, idAduanaDespacho AS v_idAduanaDespacho,
      fechaPago AS v_fechaPago, IdUbicacionPedimento AS v_IdUbicacionPedimento, idDestinoOrigen AS v_idDestinoOrigen, idTransporteEntrada AS v_idTransporteEntrada,
      idTransporteArribo AS v_idTransporteArribo, idTransporteSalida AS v_idTransporteSalida, idAduana AS v_idAduana, fechaPresentacion AS v_fechaPresentacion,
      pesoBruto AS v_pesoBruto, valorUSD AS v_valorUSD, fechaVencimiento AS v_fechaVencimiento, Observaciones AS v_Observaciones,
      incrementables AS v_incrementables, valorComercial AS v_valorComercial, valorAduana AS v_valorAduana, seguros AS v_seguros,
      fletes AS v_fletes, embalajes AS v_embalajes, otrosIncrementables AS v_otrosIncrementables, marcasBultos AS v_marcasBultos,
      IdPedimentoARectificar AS v_IdPedimentoARectificar, FechaOriginal AS v_FechaOriginal, bulks AS v_bulks, Rectificacion AS v_Rectificacion,
      DateExtraction AS v_DateExtraction, multiLocation AS v_multiLocation, ElectronicPayment AS v_ElectronicPayment,
      ElectronicAcknowledgePedComplete AS v_ElectronicAcknowledgePedComplete, MotivoRectificacion AS v_MotivoRectificacion,
      EntidadOperacionRazonSocial AS v_EntidadOperacionRazonSocial, EntidadOperacionNumeroEntidad AS v_EntidadOperacionNumeroEntidad,
      EntidadOperacionRFC AS v_EntidadOperacionRFC, EntidadOperacionTelefono AS v_EntidadOperacionTelefono,
      EntidadOperacionContacto AS v_EntidadOperacionContacto, EntidadOperacionEmail AS v_EntidadOperacionEmail,
      EntidadOperacionCurp AS v_EntidadOperacionCurp, EntidadOperacionStreet AS v_EntidadOperacionStreet,
      EntidadOperacionExtNumber AS v_EntidadOperacionExtNumber, EntidadOperacionIntNumber AS v_EntidadOperacionIntNumber,
      EntidadOperacionNeighborhood AS v_EntidadOperacionNeighborhood, EntidadOperacionEstado AS v_EntidadOperacionEstado,
      EntidadOperacionCiudad AS v_EntidadOperacionCiudad, EntidadOperacionCodigoPostal AS v_EntidadOperacionCodigoPostal,
      UbicacionMercanciaNumeroUbicacion AS v_UbicacionMercanciaNumeroUbicacion, UbicacionMercanciaTipoUbicacion AS v_UbicacionMercanciaTipoUbicacion,
      UbicacionMercanciaDescripcion AS v_UbicacionMercanciaDescripcion, UbicacionMercanciaDireccion AS v_UbicacionMercanciaDireccion,
      UbicacionMercanciaCP AS v_UbicacionMercanciaCP, UbicacionMercanciaEstado AS v_UbicacionMercanciaEstado,
      UbicacionMercanciaCiudad AS v_UbicacionMercanciaCiudad, UbicacionPedimentoNumeroUbicacion AS v_UbicacionPedimentoNumeroUbicacion,
      UbicacionPedimentoTipoUbicacion AS v_UbicacionPedimentoTipoUbicacion, UbicacionPedimentoDescripcion AS v_UbicacionPedimentoDescripcion,
      UbicacionPedimentoDireccion AS v_UbicacionPedimentoDireccion, UbicacionPedimentoCP AS v_UbicacionPedimentoCP,
      UbicacionPedimentoEstado AS v_UbicacionPedimentoEstado, UbicacionPedimentoCiudad AS v_UbicacionPedimentoCiudad,
      EntidadDespachoRazonSocial AS v_EntidadDespachoRazonSocial, EntidadDespachoNumeroEntidad AS v_EntidadDespachoNumeroEntidad,
      EntidadDespachoRFC AS v_EntidadDespachoRFC, EntidadDespachoDireccion AS v_EntidadDespachoDireccion,
      EntidadDespachoTelefono AS v_EntidadDespachoTelefono, EntidadDespachoContacto AS v_EntidadDespachoContacto,
      EntidadDespachoEmail AS v_EntidadDespachoEmail, EntidadDespachoEstado AS v_EntidadDespachoEstado,
      EntidadDespachoCiudad AS v_EntidadDespachoCiudad, EntidadDespachoCodigoPostal AS v_EntidadDespachoCodigoPostal,
      AgenteAduanalNombre AS v_AgenteAduanalNombre, AgenteAduanalRFC AS v_AgenteAduanalRFC, AgenteAduanalCurp AS v_AgenteAduanalCurp,
      EntidadOperacionIdPais AS v_EntidadOperacionIdPais, EntidadOperacionIdEstado AS v_EntidadOperacionIdEstado,
      EntidadOperacionIdCiudad AS v_EntidadOperacionIdCiudad, UbicacionMercanciaIdPais AS v_UbicacionMercanciaIdPais,
      UbicacionMercanciaIdEstado AS v_UbicacionMercanciaIdEstado, UbicacionMercanciaIdCiudad AS v_UbicacionMercanciaIdCiudad,
      UbicacionPedimentoIdPais AS v_UbicacionPedimentoIdPais, UbicacionPedimentoIdEstado AS v_UbicacionPedimentoIdEstado,
      UbicacionPedimentoIdCiudad AS v_UbicacionPedimentoIdCiudad, EntidadDespachoIdPais AS v_EntidadDespachoIdPais,
      EntidadDespachoIdEstado AS v_EntidadDespachoIdEstado, EntidadDespachoIdCiudad AS v_EntidadDespachoIdCiudad, IdPedimentoSat AS v_IdPedimentoSat,
      trackingNumber AS v_trackingNumber, DateSAAIM3 AS v_DateSAAIM3, Transferencia AS v_Transferencia, TransferenciaOBRILIO AS v_TransferenciaOBRILIO,
      IdRegimenReal AS v_IdRegimenReal, Electronico AS v_Electronico, Modulado AS v_Modulado, NumeroPedimentoOriginal AS v_NumeroPedimentoOriginal,
      PatenteAduanalOriginal AS v_PatenteAduanalOriginal, AduanaSeccionOriginal AS v_AduanaSeccionOriginal, ClaveDocumentoOriginal AS v_ClaveDocumentoOriginal,
      FechaOperacionOriginal AS v_FechaOperacionOriginal, fechaPagoRectificacion AS v_fechaPagoRectificacion) v
  SET p.TipoOperacion = CAST(v.v_tipoOperacion AS SIGNED), p.Referencia = v.v_referencia,
      p.IdEntidadOperacion = CAST(v.v_idEntidadOperacion AS SIGNED), p.IdEntidadDespacho = NULLIF(CAST(v.v_idEntidadDespacho AS SIGNED), 0),
      p.IdUbicacion = NULLIF(CAST(v.v_idUbicacion AS SIGNED), 0), p.TipoCambio = CAST(v.v_tipoCambio AS DECIMAL(18,4)),
      p.Activo = COALESCE(CAST(v.v_activo AS SIGNED), 1), p.NumeroPedimento = v.v_numeroPedimento,
      p.IdClavePedimento = CAST(v.v_idClavePedimento AS SIGNED), p.IdRegimen = NULLIF(CAST(v.v_idRegimen AS SIGNED), 0),
      p.IdPatente = NULLIF(CAST(v.v_idPatente AS SIGNED), 0),
      p.Patente = (SELECT t.Numero FROM GT_Patentes t WHERE t.IdPatente = CAST(v.v_idPatente AS SIGNED)),
      p.IdAduanaDespacho = NULLIF(CAST(v.v_idAduanaDespacho AS SIGNED), 0),
      p.ClaveAduana = (SELECT COALESCE(c.StringVar1, c.Codigo) FROM GT_CATALOGOS c WHERE c.IdCatalogo = CAST(v.v_idAduanaDespacho AS SIGNED)),
      p.FechaPago = STR_TO_DATE(v.v_fechaPago, '%d/%m/%Y'),
      p.FechaPresentacion = COALESCE(STR_TO_DATE(v.v_fechaPresentacion, '%d/%m/%Y'), p.FechaPresentacion),
      p.FechaVencimiento = STR_TO_DATE(v.v_fechaVencimiento, '%d/%m/%Y'),
      p.IdUbicacionPedimento = NULLIF(CAST(v.v_IdUbicacionPedimento AS SIGNED), 0),
      p.IdDestinoOrigen = NULLIF(CAST(v.v_idDestinoOrigen AS SIGNED), 0),
      p.IdTransporteEntrada = NULLIF(CAST(v.v_idTransporteEntrada AS SIGNED), 0),
      p.IdTransporteArribo = NULLIF(CAST(v.v_idTransporteArribo AS SIGNED), 0),
      p.IdTransporteSalida = NULLIF(CAST(v.v_idTransporteSalida AS SIGNED), 0), p.IdAduanaES = NULLIF(CAST(v.v_idAduana AS SIGNED), 0),
      p.PesoBruto = CAST(v.v_pesoBruto AS DECIMAL(18,4)), p.ValorDolares = CAST(v.v_valorUSD AS DECIMAL(18,4)),
      p.ValorComercial = CAST(v.v_valorComercial AS DECIMAL(18,4)), p.ValorAduana = CAST(v.v_valorAduana AS DECIMAL(18,4)),
      p.IncrementablesM3 = CAST(v.v_incrementables AS DECIMAL(18,4)), p.Seguros = CAST(v.v_seguros AS DECIMAL(18,2)),
      p.Fletes = CAST(v.v_fletes AS DECIMAL(18,2)), p.Embalajes = CAST(v.v_embalajes AS DECIMAL(18,2)),
      p.OtrosIncrementables = CAST(v.v_otrosIncrementables AS DECIMAL(18,2)), p.MarcasBultos = v.v_marcasBultos,
      p.Observaciones = v.v_Observaciones, p.Bultos = CAST(v.v_bulks AS SIGNED),
      p.Rectificacion = COALESCE(CAST(v.v_Rectificacion AS SIGNED), 0),
      p.IdPrepedimentoRectificado = NULLIF(CAST(v.v_IdPedimentoARectificar AS SIGNED), 0),
      p.FechaOriginal = STR_TO_DATE(v.v_FechaOriginal, '%d/%m/%Y'),
      p.FechaExtraccion = COALESCE(CAST(NULLIF(v.v_DateExtraction, '') AS DATETIME), p.FechaExtraccion),
      p.MultiUbicacion = CASE WHEN v.v_multiLocation IN ('1', 'True', 'true') THEN 1 WHEN v.v_multiLocation IN ('0', 'False', 'false') THEN 0 ELSE p.MultiUbicacion END,
      p.ElectronicPayment = CASE WHEN v.v_ElectronicPayment IN ('1', 'True', 'true') THEN 1 WHEN v.v_ElectronicPayment IN ('0', 'False', 'false') THEN 0 ELSE p.ElectronicPayment END,
      p.ElectronicAcknowledgePedComplete = COALESCE(NULLIF(TRIM(v.v_ElectronicAcknowledgePedComplete), ''), p.ElectronicAcknowledgePedComplete),
      p.MotivoRectificacion = COALESCE(NULLIF(TRIM(v.v_MotivoRectificacion), ''), p.MotivoRectificacion),
      p.EntidadOperacionRazonSocial = COALESCE(NULLIF(TRIM(v.v_EntidadOperacionRazonSocial), ''), p.EntidadOperacionRazonSocial),
      p.EntidadOperacionNumeroEntidad = COALESCE(NULLIF(TRIM(v.v_EntidadOperacionNumeroEntidad), ''), p.EntidadOperacionNumeroEntidad),
      p.EntidadOperacionRFC = COALESCE(NULLIF(TRIM(v.v_EntidadOperacionRFC), ''), p.EntidadOperacionRFC),
      p.EntidadOperacionTelefono = COALESCE(NULLIF(TRIM(v.v_EntidadOperacionTelefono), ''), p.EntidadOperacionTelefono),
      p.EntidadOperacionContacto = COALESCE(NULLIF(TRIM(v.v_EntidadOperacionContacto), ''), p.EntidadOperacionContacto),
      p.EntidadOperacionEmail = COALESCE(NULLIF(TRIM(v.v_EntidadOperacionEmail), ''), p.EntidadOperacionEmail),
      p.EntidadOperacionCurp = COALESCE(NULLIF(TRIM(v.v_EntidadOperacionCurp), ''), p.EntidadOperacionCurp),
      p.EntidadOperacionStreet = COALESCE(NULLIF(TRIM(v.v_EntidadOperacionStreet), ''), p.EntidadOperacionStreet),
      p.EntidadOperacionExtNumber = COALESCE(NULLIF(TRIM(v.v_EntidadOperacionExtNumber), ''), p.EntidadOperacionExtNumber),
      p.EntidadOperacionIntNumber = COALESCE(NULLIF(TRIM(v.v_EntidadOperacionIntNumber), ''), p.EntidadOperacionIntNumber),
      p.EntidadOperacionNeighborhood = COALESCE(NULLIF(TRIM(v.v_EntidadOperacionNeighborhood), ''), p.EntidadOperacionNeighborhood),
      p.EntidadOperacionEstado = COALESCE(NULLIF(TRIM(v.v_EntidadOperacionEstado), ''), p.EntidadOperacionEstado),
      p.EntidadOperacionCiudad = COALESCE(NULLIF(TRIM(v.v_EntidadOperacionCiudad), ''), p.EntidadOperacionCiudad),
      p.EntidadOperacionCodigoPostal = COALESCE(NULLIF(TRIM(v.v_EntidadOperacionCodigoPostal), ''), p.EntidadOperacionCodigoPostal),
      p.UbicacionMercanciaNumeroUbicacion = COALESCE(NULLIF(TRIM(v.v_UbicacionMercanciaNumeroUbicacion), ''), p.UbicacionMercanciaNumeroUbicacion),
      p.UbicacionMercanciaTipoUbicacion = COALESCE(NULLIF(TRIM(v.v_UbicacionMercanciaTipoUbicacion), ''), p.UbicacionMercanciaTipoUbicacion),
      p.UbicacionMercanciaDescripcion = COALESCE(NULLIF(TRIM(v.v_UbicacionMercanciaDescripcion), ''), p.UbicacionMercanciaDescripcion),
      p.UbicacionMercanciaDireccion = COALESCE(NULLIF(TRIM(v.v_UbicacionMercanciaDireccion), ''), p.UbicacionMercanciaDireccion),
      p.UbicacionMercanciaCP = COALESCE(NULLIF(TRIM(v.v_UbicacionMercanciaCP), ''), p.UbicacionMercanciaCP),
      p.UbicacionMercanciaEstado = COALESCE(NULLIF(TRIM(v.v_UbicacionMercanciaEstado), ''), p.UbicacionMercanciaEstado),
      p.UbicacionMercanciaCiudad = COALESCE(NULLIF(TRIM(v.v_UbicacionMercanciaCiudad), ''), p.UbicacionMercanciaCiudad),
      p.UbicacionPedimentoNumeroUbicacion = COALESCE(NULLIF(TRIM(v.v_UbicacionPedimentoNumeroUbicacion), ''), p.UbicacionPedimentoNumeroUbicacion),
      p.UbicacionPedimentoTipoUbicacion = COALESCE(NULLIF(TRIM(v.v_UbicacionPedimentoTipoUbicacion), ''), p.UbicacionPedimentoTipoUbicacion),
      p.UbicacionPedimentoDescripcion = COALESCE(NULLIF(TRIM(v.v_UbicacionPedimentoDescripcion), ''), p.UbicacionPedimentoDescripcion),
      p.UbicacionPedimentoDireccion = COALESCE(NULLIF(TRIM(v.v_UbicacionPedimentoDireccion), ''), p.UbicacionPedimentoDireccion),
      p.UbicacionPedimentoCP = COALESCE(NULLIF(TRIM(v.v_UbicacionPedimentoCP), ''), p.UbicacionPedimentoCP),
      p.UbicacionPedimentoEstado = COALESCE(NULLIF(TRIM(v.v_UbicacionPedimentoEstado), ''), p.UbicacionPedimentoEstado),
      p.UbicacionPedimentoCiudad = COALESCE(NULLIF(TRIM(v.v_UbicacionPedimentoCiudad), ''), p.UbicacionPedimentoCiudad),
      p.EntidadDespachoRazonSocial = COALESCE(NULLIF(TRIM(v.v_EntidadDespachoRazonSocial), ''), p.EntidadDespachoRazonSocial),
      p.EntidadDespachoNumeroEntidad = COALESCE(NULLIF(TRIM(v.v_EntidadDespachoNumeroEntidad), ''), p.EntidadDespachoNumeroEntidad),
      p.EntidadDespachoRFC = COALESCE(NULLIF(TRIM(v.v_EntidadDespachoRFC), ''), p.EntidadDespachoRFC),
      p.EntidadDespachoDireccion = COALESCE(NULLIF(TRIM(v.v_EntidadDespachoDireccion), ''), p.EntidadDespachoDireccion),
      p.EntidadDespachoTelefono = COALESCE(NULLIF(TRIM(v.v_EntidadDespachoTelefono), ''), p.EntidadDespachoTelefono),
      p.EntidadDespachoContacto = COALESCE(NULLIF(TRIM(v.v_EntidadDespachoContacto), ''), p.EntidadDespachoContacto),
      p.EntidadDespachoEmail = COALESCE(NULLIF(TRIM(v.v_EntidadDespachoEmail), ''), p.EntidadDespachoEmail),
      p.EntidadDespachoEstado = COALESCE(NULLIF(TRIM(v.v_EntidadDespachoEstado), ''), p.EntidadDespachoEstado),
      p.EntidadDespachoCiudad = COALESCE(NULLIF(TRIM(v.v_EntidadDespachoCiudad), ''), p.EntidadDespachoCiudad),
      p.EntidadDespachoCodigoPostal = COALESCE(NULLIF(TRIM(v.v_EntidadDespachoCodigoPostal), ''), p.EntidadDespachoCodigoPostal),
      p.AgenteAduanalNombre = COALESCE(NULLIF(TRIM(v.v_AgenteAduanalNombre), ''), p.AgenteAduanalNombre),
      p.AgenteAduanalRFC = COALESCE(NULLIF(TRIM(v.v_AgenteAduanalRFC), ''), p.AgenteAduanalRFC),
      p.AgenteAduanalCurp = COALESCE(NULLIF(TRIM(v.v_AgenteAduanalCurp), ''), p.AgenteAduanalCurp),
      p.EntidadOperacionIdPais = COALESCE(NULLIF(CAST(NULLIF(TRIM(v.v_EntidadOperacionIdPais), '') AS SIGNED), 0), p.EntidadOperacionIdPais),
      p.EntidadOperacionIdEstado = COALESCE(NULLIF(CAST(NULLIF(TRIM(v.v_EntidadOperacionIdEstado), '') AS SIGNED), 0), p.EntidadOperacionIdEstado),
      p.EntidadOperacionIdCiudad = COALESCE(NULLIF(CAST(NULLIF(TRIM(v.v_EntidadOperacionIdCiudad), '') AS SIGNED), 0), p.EntidadOperacionIdCiudad),
      p.UbicacionMercanciaIdPais = COALESCE(NULLIF(CAST(NULLIF(TRIM(v.v_UbicacionMercanciaIdPais), '') AS SIGNED), 0), p.UbicacionMercanciaIdPais),
      p.UbicacionMercanciaIdEstado = COALESCE(NULLIF(CAST(NULLIF(TRIM(v.v_UbicacionMercanciaIdEstado), '') AS SIGNED), 0), p.UbicacionMercanciaIdEstado),
      p.UbicacionMercanciaIdCiudad = COALESCE(NULLIF(CAST(NULLIF(TRIM(v.v_UbicacionMercanciaIdCiudad), '') AS SIGNED), 0), p.UbicacionMercanciaIdCiudad),
      p.UbicacionPedimentoIdPais = COALESCE(NULLIF(CAST(NULLIF(TRIM(v.v_UbicacionPedimentoIdPais), '') AS SIGNED), 0), p.UbicacionPedimentoIdPais),
      p.UbicacionPedimentoIdEstado = COALESCE(NULLIF(CAST(NULLIF(TRIM(v.v_UbicacionPedimentoIdEstado), '') AS SIGNED), 0), p.UbicacionPedimentoIdEstado),
      p.UbicacionPedimentoIdCiudad = COALESCE(NULLIF(CAST(NULLIF(TRIM(v.v_UbicacionPedimentoIdCiudad), '') AS SIGNED), 0), p.UbicacionPedimentoIdCiudad),
      p.EntidadDespachoIdPais = COALESCE(NULLIF(CAST(NULLIF(TRIM(v.v_EntidadDespachoIdPais), '') AS SIGNED), 0), p.EntidadDespachoIdPais),
      p.EntidadDespachoIdEstado = COALESCE(NULLIF(CAST(NULLIF(TRIM(v.v_EntidadDespachoIdEstado), '') AS SIGNED), 0), p.EntidadDespachoIdEstado),
      p.EntidadDespachoIdCiudad = COALESCE(NULLIF(CAST(NULLIF(TRIM(v.v_EntidadDespachoIdCiudad), '') AS SIGNED), 0), p.EntidadDespachoIdCiudad),
      p.IdPedimentoSat = COALESCE(NULLIF(CAST(NULLIF(TRIM(v.v_IdPedimentoSat), '') AS SIGNED), 0), p.IdPedimentoSat),
      p.TrackingNumber = COALESCE(NULLIF(TRIM(v.v_trackingNumber), ''), p.TrackingNumber),
      p.DateSAAIM3 = COALESCE(CASE WHEN CAST(NULLIF(TRIM(v.v_DateSAAIM3), '') AS DATETIME) > '1900-01-01' THEN CAST(TRIM(v.v_DateSAAIM3) AS DATETIME) END, p.DateSAAIM3),
      p.Transferencia = CASE WHEN v.v_Transferencia IN ('1', 'True', 'true') THEN 1 WHEN v.v_Transferencia IN ('0', 'False', 'false') THEN 0 ELSE p.Transferencia END,
      p.TransferenciaOBRILIO = CASE WHEN v.v_TransferenciaOBRILIO IN ('1', 'True', 'true') THEN 1 WHEN v.v_TransferenciaOBRILIO IN ('0', 'False', 'false') THEN 0 ELSE p.TransferenciaOBRILIO END,
      p.IdRegimenReal = COALESCE(NULLIF(CAST(NULLIF(TRIM(v.v_IdRegimenReal), '') AS SIGNED), 0), p.IdRegimenReal),
      p.Electronico = COALESCE(NULLIF(TRIM(v.v_Electronico), ''), p.Electronico),
      p.Modulado = CASE WHEN v.v_Modulado IN ('1', 'True', 'true') THEN 1 WHEN v.v_Modulado IN ('0', 'False', 'false') THEN 0 ELSE p.Modulado END,
      p.NumeroPedimentoOriginal = COALESCE(NULLIF(TRIM(v.v_NumeroPedimentoOriginal), ''), p.NumeroPedimentoOriginal),
      p.PatenteAduanalOriginal = COALESCE(NULLIF(TRIM(v.v_PatenteAduanalOriginal), ''), p.PatenteAduanalOriginal),
      p.AduanaSeccionOriginal = COALESCE(NULLIF(TRIM(v.v_AduanaSeccionOriginal), ''), p.AduanaSeccionOriginal),
      p.ClaveDocumentoOriginal = COALESCE(NULLIF(TRIM(v.v_ClaveDocumentoOriginal), ''), p.ClaveDocumentoOriginal),
      p.FechaOperacionOriginal = COALESCE(CASE WHEN CAST(NULLIF(TRIM(v.v_FechaOperacionOriginal), '') AS DATETIME) > '1900-01-01' THEN CAST(TRIM(v.v_FechaOperacionOriginal) AS DATETIME) END, p.FechaOperacionOriginal),
      p.FechaPagoRectificacion = COALESCE(STR_TO_DATE(NULLIF(TRIM(v.v_fechaPagoRectificacion), ''), '%d/%m/%Y'), p.FechaPagoRectificacion)
  WHERE p.IdPrepedimento = vId;
  SELECT vId;
END //
DELIMITER ;

-- Staging rows of the FacturaPedimentoA24 file (FacturaPedimentoA24ProcessFile): an Annex 24 invoice's item (the
-- layout's Factura; after its columns, in the order of the page's grid, the pedimento with its customs office and
-- patent, the operation 1 purchase / 2 sale, the invoice's date, currency and its factor, incoterm, supplier or customer
-- number, the part with its description, item, HTS code, quantities and units, price, identifier, rate and country of
-- origin) put on its pedimento. The layout's A24 and FacturaPadre are kept as they came.
CREATE TABLE IF NOT EXISTS DataMassLoading_FacturaPedimentoA24 (
  IdDataMassLoadingFacturaPedimentoA24 INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdProcessingFile INT NOT NULL,
  NumeroFactura VARCHAR(50) NULL,
  A24 VARCHAR(10) NULL,
  FacturaPadre VARCHAR(50) NULL,
  NumeroPedimento VARCHAR(50) NULL,
  Aduana VARCHAR(10) NULL,
  Patente VARCHAR(10) NULL,
  TipoOperacion VARCHAR(10) NULL,
  ClavePedimento VARCHAR(10) NULL,
  FechaFactura DATETIME NULL,
  Moneda VARCHAR(10) NULL,
  FactorMoneda DECIMAL(18,6) NOT NULL DEFAULT 1,
  Incoterm VARCHAR(10) NULL,
  NumeroClienteProveedor VARCHAR(50) NULL,
  NumeroParte VARCHAR(50) NULL,
  Descripcion VARCHAR(500) NULL,
  ItemFactura INT NOT NULL DEFAULT 0,
  Fraccion VARCHAR(20) NULL,
  CantUMCPedimento DECIMAL(18,6) NOT NULL DEFAULT 0,
  UMC VARCHAR(10) NULL,
  CantUMPFactura DECIMAL(18,6) NOT NULL DEFAULT 0,
  CantUMPFacturaActual VARCHAR(30) NULL,
  UMP VARCHAR(10) NULL,
  PrecioUnitario DECIMAL(18,6) NOT NULL DEFAULT 0,
  CantidadUMT DECIMAL(18,6) NOT NULL DEFAULT 0,
  UMT VARCHAR(10) NULL,
  Identificador VARCHAR(5) NULL,
  Tasa DECIMAL(18,6) NOT NULL DEFAULT 0,
  CodigoPaisOrigen VARCHAR(10) NULL,
  IsValid TINYINT(1) NULL,
  LogMessage TEXT NULL
);

-- What a FacturaPedimentoA24 file of the company loads on: the customs agency at Nuevo Laredo with its location (the
-- company's port of entry and exit of its Annex 24 settings), an import and an export pedimento of the company at that
-- location, part MP-A24 bought from supplier PR903 (its part PR903-A24, made in the United States) and model MOD-A24
-- sold to customer CL901 (its number CL901-A24, made in Mexico)
INSERT IGNORE INTO GT_ENTIDADES (IdEntidad, IdEntidadP, NumeroEntidad, Tipo, RazonSocial, NombreCorto, RFC, Dir1, Activo) VALUES
  (24024, 1, 'AGNLD01', 'A', 'Agencia Aduanal del Puente, S.C. (Nuevo Laredo)', 'AA Puente NLD', 'APU970303DD4',
   'Av. Puente Colombia 12', 1);
INSERT IGNORE INTO GT_UBICACIONES (IdUbicacion, IdEntidad, NumeroUbicacion, Descripcion, Domicilio, Ciudad, Estado, CP, YMS, WMS,
  LocationManager, Activo) VALUES
  (24024, 24024, 'NLD-PUENTE', 'Puente Colombia', 'Av. Puente Colombia 12', 'Nuevo Laredo', 'Tamaulipas', '88000', 0, 0, NULL, 1);
INSERT IGNORE INTO GT_Prepedimento (IdPrepedimento, IdCompany, TipoOperacion, IdClavePedimento, NumeroPedimento, Patente,
  ClaveAduana, IdUbicacion, TipoCambio, FechaPresentacion, FechaPago, Estatus, IdEntidadOperacion, IdEntidadDespacho) VALUES
  (24024, 1, 1, 1, '6002424', '3420', '240', 24024, 17.5, '2026-03-02', '2026-03-02', 'P', 1, 24024),
  (24025, 1, 2, 1, '6002425', '3420', '240', 24024, 17.5, '2026-03-03', '2026-03-03', 'P', 1, 24024);
INSERT IGNORE INTO Parte (IdParte, IdCompania, NumeroParteCompania, Tipo, DescParte, Activo) VALUES
  (24024, 1, 'MP-A24', 'P', 'Tornillo hexagonal de acero', 1), (24025, 1, 'MOD-A24', 'M', 'Ensamble de tornillería', 1);
INSERT IGNORE INTO GT_PartesProveedor (IdParteProveedor, IdParte, IdEntidad, NumeroParteProveedor, IdPais, Activo) VALUES
  (24024, 24024, 903, 'PR903-A24', 2, 1), (24025, 24025, 901, 'CL901-A24', 193, 1);

DELIMITER //
-- Upload of a FacturaPedimentoA24 file (layout Factura, A24, FacturaPadre, NumeroPedimento, Aduana, Patente,
-- TipoOperacion, ClavePedimento, FechaFactura, Moneda, FactorMoneda, Incoterm, NumeroClienteProveedor, NumeroParte,
-- Descripcion, ItemFactura, Fraccion, CantUMCPedimento, UMC, CantUMPFactura, CantUMPFacturaActual, UMP, PrecioUnitario,
-- CantidadUMT, UMT, Identificador, Tasa, CodigoPaisOrigen)
CREATE OR REPLACE PROCEDURE ST_DataMassLoading_FacturaPedimentoA24(IN Factura VARCHAR(50), IN A24 VARCHAR(10),
  IN FacturaPadre VARCHAR(50), IN NumeroPedimento VARCHAR(50), IN Aduana VARCHAR(10), IN Patente VARCHAR(10),
  IN TipoOperacion VARCHAR(10), IN ClavePedimento VARCHAR(10), IN FechaFactura DATETIME, IN Moneda VARCHAR(10),
  IN FactorMoneda DECIMAL(18,6), IN Incoterm VARCHAR(10), IN NumeroClienteProveedor VARCHAR(50), IN NumeroParte VARCHAR(50),
  IN Descripcion VARCHAR(500), IN ItemFactura INT, IN Fraccion VARCHAR(20), IN CantUMCPedimento DECIMAL(18,6),
  IN UMC VARCHAR(10), IN CantUMPFactura DECIMAL(18,6), IN CantUMPFacturaActual VARCHAR(30), IN UMP VARCHAR(10),
  IN PrecioUnitario DECIMAL(18,6), IN CantidadUMT DECIMAL(18,6), IN UMT VARCHAR(10), IN Identificador VARCHAR(5),
  IN Tasa DECIMAL(18,6), IN CodigoPaisOrigen VARCHAR(10), IN IdProcessingFile INT)
BEGIN
  INSERT INTO DataMassLoading_FacturaPedimentoA24 (IdProcessingFile, NumeroFactura, A24, FacturaPadre, NumeroPedimento,
    Aduana, Patente, TipoOperacion, ClavePedimento, FechaFactura, Moneda, FactorMoneda, Incoterm, NumeroClienteProveedor,
    NumeroParte, Descripcion, ItemFactura, Fraccion, CantUMCPedimento, UMC, CantUMPFactura, CantUMPFacturaActual, UMP,
    PrecioUnitario, CantidadUMT, UMT, Identificador, Tasa, CodigoPaisOrigen)
  VALUES (IdProcessingFile, TRIM(Factura), A24, FacturaPadre, TRIM(NumeroPedimento), TRIM(Aduana), TRIM(Patente),
    TRIM(TipoOperacion), ClavePedimento, FechaFactura, TRIM(Moneda), COALESCE(FactorMoneda, 1), TRIM(Incoterm),
    TRIM(NumeroClienteProveedor), TRIM(NumeroParte), Descripcion, COALESCE(ItemFactura, 0), TRIM(Fraccion),
    COALESCE(CantUMCPedimento, 0), TRIM(UMC), COALESCE(CantUMPFactura, 0), CantUMPFacturaActual, TRIM(UMP),
    COALESCE(PrecioUnitario, 0), COALESCE(CantidadUMT, 0), TRIM(UMT), Identificador, COALESCE(Tasa, 0),
    TRIM(CodigoPaisOrigen));
END //
DELIMITER ;

-- Two sends of pedimento files to the customs agency (TransferGaldaRioFile lists them) and two changes of a group's
-- material (GroupMassUpdateHistory lists them)
INSERT IGNORE INTO ST_TransferGaldaRioFile (IdEnvio, IdPrepedimento, Fecha, Enviado, Intentos, Resultado, IDTransaccion) VALUES
  (2401, 901, '2026-01-12 11:00:00', 1, 1, 'Recibido', 'TX-2401'),
  (2402, 902, '2026-02-10 11:00:00', 0, 3, 'Error de conexion', NULL);
INSERT IGNORE INTO ST_MaterialGroupHistoric (IdMaterialGroupHistoric, IdMaterialGroup, IdMaterial, UserLogin, ModifiedDate) VALUES
  (2401, 1, 2401, 'admin', '2026-11-03 10:00:00'),
  (2402, 1, 2401, 'admin', '2026-11-04 10:00:00');

-- The VUCEM requests (VucemDAL): the layout "Lista importación exportación forma VUCEM" (ListarPedimentosVucemLayout,
-- Pag_GenericLayout) makes one for the company each time it is brought or loaded (CreateLayoutRequest), and the
-- pedimentos asked of VUCEM under a request (patent, customs section, number) are its transferences
CREATE TABLE IF NOT EXISTS ST_VucemRequest (
  IdVucemRequest INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCompany INT NOT NULL,
  IdVucemSettings INT NULL,
  RFC VARCHAR(13) NULL,
  Patente VARCHAR(4) NULL,
  Aduana VARCHAR(3) NULL,
  FechaInicial DATE NULL,
  FechaFin DATE NULL,
  RequestDateUTC DATETIME NOT NULL,
  RecordsCount INT NOT NULL DEFAULT 0,
  Successful TINYINT(1) NOT NULL DEFAULT 0,
  Message VARCHAR(500) NULL
);
CREATE TABLE IF NOT EXISTS ST_VucemTransference (
  IdVucemTransference INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdVucemRequest INT NOT NULL,
  IdStatusPedimento INT NULL,
  Patente VARCHAR(4) NOT NULL,
  SeccionAduanera VARCHAR(3) NOT NULL,
  Pedimento VARCHAR(7) NOT NULL,
  LastTransferenceUTC DATETIME NULL,
  Successful TINYINT(1) NOT NULL DEFAULT 0,
  Message VARCHAR(500) NULL
);
-- A transport document a partner's Update (WSTransfer, DocumentType TransportDocument) sends notice of: BL-24001 leaves
-- Aceros del Norte's plant (9001) for the company's plant Planta Monterrey (1) by road with the carrier 24001 (whose
-- contact is the traffic user mperez), its departure and arrival, and its trailer PL-24001 with a line of the
-- supplier's invoice FAC-24001 to that plant: what UpdateBLL.CompleteFillTransportDocumentsXML reads of it
INSERT IGNORE INTO GT_ENTIDADES (IdEntidad, IdEntidadP, NumeroEntidad, Tipo, RazonSocial, NombreCorto, RFC, Contacto, LoginContacto, Activo) VALUES
  (24001, 1, 'TR24001', 'T', 'Autotransportes del Norte, S.A. de C.V.', 'Autotransportes del Norte', 'ANO010101AB1', 'mperez', 'mperez', 1);
-- its location, which the invoice pages show of an invoice's carrier (Show_Carrier reads the location's country)
INSERT IGNORE INTO GT_UBICACIONES (IdUbicacion, IdEntidad, NumeroUbicacion, Descripcion, Domicilio, Ciudad, Estado, CP, IdPais, Activo) VALUES
  (24001, 24001, 'UBTR24001', 'Autotransportes del Norte, Monterrey', 'Av. Constitución 2400', 'Monterrey', 'Nuevo León', '64000', 193, 1);
INSERT IGNORE INTO Factura (IdFactura, NumeroFactura, IdCompania, IdMoneda, Estatus, FechaFactura, Tipo, Compra, Activo, IdProveedor,
  IdUbicacionProveedor, IdUbicacion, IdUbicacionCliente) VALUES (24001, 'FAC-24001', 1, 1902, 0, '2026-12-10', 'F', 1, 1, 9001, 9001, 1, 1);
INSERT IGNORE INTO FacturaDetalle (IdDetalleFactura, IdFactura, Item, IdParte, CantidadUMC, PrecioUnitario, Importe, Total, Descripcion) VALUES
  (24001, 24001, 10, 902, 400, 0.1, 40, 40, 'Tornillo hexagonal 1/4');
INSERT IGNORE INTO ST_DocumentoTransporte (IdDocumentoTransporte, IdCompania, Guia1, TipoTransporte, IdTipoTransporte, TipoOperacion,
  IdTransportista, FechaSalida, FechaETA, CreatedBy, DateCreated, Activo) VALUES
  (24001, 1, 'BL-24001', 'Terrestre', 3, 1, 24001, '2026-12-14 09:00:00', '2026-12-15 17:30:00', 'admin', '2026-12-12 10:00:00', 1);
INSERT IGNORE INTO ST_UbicacionesXDocumentoTransporte (IdDocumentoTransporte, Tipo, IdEntidad, IdUbicacion) VALUES
  (24001, 'E', 9001, 9001), (24001, 'R', 1, 1);
INSERT IGNORE INTO ST_PackingList (IdPackingList, IdCompany, IdTransportDocument, PackingListNumber, IdEquipmentType, EquipmentNumber, Active) VALUES
  (24001, 1, 24001, 'PL-24001', 10312, 'CAJA-53-240', 1);
INSERT IGNORE INTO ST_PackingListDetail (IdPackingListDetail, IdPackingList, IdDetalleFactura, IdPart, Quantity, QtyWhitoutPackage) VALUES
  (24001, 24001, 24001, 902, 400, 400);
-- the order line FAC-24001's line bills (OC-24001, no release yet), which the packing list's Nuevo empaque relates the
-- package content to
INSERT IGNORE INTO ST_OrdenCompra (IdOrden, IdCompania, NumeroOrden, Tipo, IdProveedor, IdCliente, FechaOrden, Abierta, Activo, IdMoneda) VALUES
  (24001, 1, 'OC-24001', 'P', 9001, NULL, '2026-12-01', 1, 1, 1902);
INSERT IGNORE INTO ST_PartesXOrdenCompra (IdPartesXOrdenCompra, IdOrden, Item, IdParte, CantidadUMC, CantidadUMP, IdUMC, IdUMP,
  PrecioUnitario) VALUES (24001, 24001, 10, 902, 400, 400, 70703, 70703, 0.1);
INSERT IGNORE INTO ST_FacturaXOrdenCompra (IdFacturaXOrdenCompra, IdDetalleFactura, IdPartesXOrdenCompra, Cantidad, CantidadEmbarcadaUMP) VALUES
  (24001, 24001, 24001, 400, 400);
-- The other transport documents a partner's Update sends notice of, BL-9002 and BL-54301, hold what the notice reads as
-- BL-24001 does: their parties carry their contact user (the notice reads its name, mail and phone): BL-9002's shipper
-- Plásticos Industriales (9002), BL-54301's receiver, the US customer CL12301, and their carrier TRANS001 (9003), whose
-- contact is the traffic user mperez; BL-9002 its arrival and, on its first trailer PL-9002, the line of the supplier's
-- invoice FAC-9002 to the company's Planta Monterrey
UPDATE GT_ENTIDADES SET Contacto = 'admin', LoginContacto = 'admin' WHERE IdEntidad IN (9002, 12301) AND Contacto IS NULL;
UPDATE GT_ENTIDADES SET Contacto = 'mperez', LoginContacto = 'mperez' WHERE IdEntidad = 9003 AND Contacto IS NULL;
UPDATE ST_DocumentoTransporte SET FechaETA = '2026-02-12 09:00:00' WHERE IdDocumentoTransporte = 9002 AND FechaETA IS NULL;
UPDATE Factura SET IdUbicacion = 1 WHERE IdFactura = 9002 AND IdUbicacion IS NULL;
INSERT IGNORE INTO ST_PackingListDetail (IdPackingListDetail, IdPackingList, IdDetalleFactura, IdPart, Quantity, QtyWhitoutPackage) VALUES
  (24002, 9002, 9002, NULL, 40, 40);
-- FAC-9002's line bills the line of its supplier's order OC-9002 (the order line Nuevo empaque relates the content to)
INSERT IGNORE INTO ST_FacturaXOrdenCompra (IdFacturaXOrdenCompra, IdDetalleFactura, IdPartesXOrdenCompra, Cantidad, CantidadEmbarcadaUMP) VALUES
  (9002, 9002, 9002, 40, 40);

-- what the invoice pages keep of a line's serial number besides its text (PartModelSerialNumberDAL): its tag number,
-- whether a package took it out (BLPackageBLL) and its transport document
ALTER TABLE FacturaDetalleNumerosSerie
  ADD COLUMN IF NOT EXISTS TagNumber VARCHAR(100) NULL,
  ADD COLUMN IF NOT EXISTS Sent TINYINT(1) NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS IdTransportDocument INT NULL;

-- The layout columns the mass loading uploads keep in their staging rows besides those their processing reads (each
-- upload procedure stores every column of its layout)
ALTER TABLE DataMassLoading_Material ADD COLUMN IF NOT EXISTS IntercompanyMaterialSupplierCustomer VARCHAR(50) NULL;
ALTER TABLE DataMassLoading_Material ADD COLUMN IF NOT EXISTS TypeResearch VARCHAR(50) NULL;
ALTER TABLE DataMassLoading_Material ADD COLUMN IF NOT EXISTS Classification CHAR(1) NULL;
ALTER TABLE DataMassLoading_Material ADD COLUMN IF NOT EXISTS Category VARCHAR(50) NULL;
ALTER TABLE DataMassLoading_Material ADD COLUMN IF NOT EXISTS NorteAmericano CHAR(1) NULL;
ALTER TABLE DataMassLoading_Material ADD COLUMN IF NOT EXISTS Umc CHAR(5) NULL;
ALTER TABLE DataMassLoading_Material ADD COLUMN IF NOT EXISTS Good VARCHAR(50) NULL;
ALTER TABLE DataMassLoading_Material ADD COLUMN IF NOT EXISTS UpgUsd DECIMAL(18,6) NULL;
ALTER TABLE DataMassLoading_Material ADD COLUMN IF NOT EXISTS UpgMnx DECIMAL(18,6) NULL;
ALTER TABLE DataMassLoading_Material ADD COLUMN IF NOT EXISTS FechaUltimaModificacionDolares DATETIME NULL;
ALTER TABLE DataMassLoading_Material ADD COLUMN IF NOT EXISTS FechaUltimaModificacionMN DATETIME NULL;
ALTER TABLE DataMassLoading_UOMConversions ADD COLUMN IF NOT EXISTS ConversionType VARCHAR(50) NULL;
ALTER TABLE DataMassLoading_UOMConversions ADD COLUMN IF NOT EXISTS ConversionSystem VARCHAR(50) NULL;
ALTER TABLE DataMassLoading_ComentariosXPartida ADD COLUMN IF NOT EXISTS Empresa VARCHAR(50) NULL;
ALTER TABLE DataMassLoading_ComentariosXPartida ADD COLUMN IF NOT EXISTS CompanyNumber VARCHAR(50) NULL;
ALTER TABLE DataMassLoading_ComentariosXPartida ADD COLUMN IF NOT EXISTS MaterialNumber VARCHAR(50) NULL;
ALTER TABLE DataMassLoading_ComentariosXPartida ADD COLUMN IF NOT EXISTS Deleted CHAR(1) NULL;
ALTER TABLE DataMassLoading_MaterialVariances ADD COLUMN IF NOT EXISTS DateVariation DATETIME NULL;
ALTER TABLE DataMassLoading_MaterialVariances ADD COLUMN IF NOT EXISTS ModificationType VARCHAR(50) NULL;
ALTER TABLE DataMassLoading_MaterialVariances ADD COLUMN IF NOT EXISTS Deleted CHAR(1) NULL;
ALTER TABLE DataMassLoading_MaterialsSupplierCustomer ADD COLUMN IF NOT EXISTS Description VARCHAR(500) NULL;
ALTER TABLE DataMassLoading_MaterialsSupplierCustomer ADD COLUMN IF NOT EXISTS TypeResearch VARCHAR(50) NULL;
ALTER TABLE DataMassLoading_MaterialsSupplierCustomer ADD COLUMN IF NOT EXISTS Classification CHAR(1) NULL;
ALTER TABLE DataMassLoading_MaterialsSupplierCustomer ADD COLUMN IF NOT EXISTS DescriptionSpanish VARCHAR(500) NULL;
ALTER TABLE DataMassLoading_MaterialsSupplierCustomer ADD COLUMN IF NOT EXISTS DescriptionEnglish VARCHAR(500) NULL;
ALTER TABLE DataMassLoading_MaterialsSupplierCustomer ADD COLUMN IF NOT EXISTS Category VARCHAR(50) NULL;
ALTER TABLE DataMassLoading_MaterialsSupplierCustomer ADD COLUMN IF NOT EXISTS NorteAmericano CHAR(1) NULL;
ALTER TABLE DataMassLoading_MaterialsSupplierCustomer ADD COLUMN IF NOT EXISTS Deleted CHAR(1) NULL;
ALTER TABLE DataMassLoading_EntryNumbers ADD COLUMN IF NOT EXISTS FechaPedimento DATETIME NULL;
ALTER TABLE DataMassLoading_EntryNumbers ADD COLUMN IF NOT EXISTS Empresa VARCHAR(50) NULL;
ALTER TABLE DataMassLoading_EntryNumbers ADD COLUMN IF NOT EXISTS ClaveDoc VARCHAR(10) NULL;
ALTER TABLE DataMassLoading_EntryNumbers ADD COLUMN IF NOT EXISTS ClaveEstructura VARCHAR(10) NULL;
ALTER TABLE DataMassLoading_EntryNumbers ADD COLUMN IF NOT EXISTS ComplementoEstructura VARCHAR(50) NULL;
ALTER TABLE DataMassLoading_EntryNumbers ADD COLUMN IF NOT EXISTS TIPOCAMBIO DECIMAL(18,6) NULL;
ALTER TABLE DataMassLoading_EntryNumbers ADD COLUMN IF NOT EXISTS PRECIOPAGADOValue DECIMAL(18,6) NULL;
ALTER TABLE DataMassLoading_EntryNumbers ADD COLUMN IF NOT EXISTS PRECIOPAGADOCurrency VARCHAR(50) NULL;
ALTER TABLE DataMassLoading_EntryNumbers ADD COLUMN IF NOT EXISTS TOTALVALORESValue DECIMAL(18,6) NULL;
ALTER TABLE DataMassLoading_EntryNumbers ADD COLUMN IF NOT EXISTS TOTALVALORESCurrency VARCHAR(50) NULL;
ALTER TABLE DataMassLoading_EntryNumbers ADD COLUMN IF NOT EXISTS TOTALINCREMENTABLESValue DECIMAL(18,6) NULL;
ALTER TABLE DataMassLoading_EntryNumbers ADD COLUMN IF NOT EXISTS TOTALINCREMENTABLESCurrency VARCHAR(50) NULL;
ALTER TABLE DataMassLoading_EntryNumbers ADD COLUMN IF NOT EXISTS TOTALDECREMENTABLESValue DECIMAL(18,6) NULL;
ALTER TABLE DataMassLoading_EntryNumbers ADD COLUMN IF NOT EXISTS TOTALDECREMENTABLESCurrency VARCHAR(50) NULL;
ALTER TABLE DataMassLoading_EntryNumbers ADD COLUMN IF NOT EXISTS COMPENSACIONESValue DECIMAL(18,6) NULL;
ALTER TABLE DataMassLoading_EntryNumbers ADD COLUMN IF NOT EXISTS COMPENSACIONESCurrency VARCHAR(50) NULL;
ALTER TABLE DataMassLoading_EntryNumbers ADD COLUMN IF NOT EXISTS TOTALCONTRIBUCIONESValue DECIMAL(18,6) NULL;
ALTER TABLE DataMassLoading_EntryNumbers ADD COLUMN IF NOT EXISTS TOTALCONTRIBUCIONESCurrency VARCHAR(50) NULL;
ALTER TABLE DataMassLoading_EntryNumbers ADD COLUMN IF NOT EXISTS PAIS VARCHAR(50) NULL;
ALTER TABLE DataMassLoading_EntryNumbers ADD COLUMN IF NOT EXISTS TIPOCAMBIOBASE DECIMAL(18,6) NULL;
ALTER TABLE DataMassLoading_EntryNumbers ADD COLUMN IF NOT EXISTS TOTALDTAVALORESValue DECIMAL(18,6) NULL;
ALTER TABLE DataMassLoading_EntryNumbers ADD COLUMN IF NOT EXISTS TOTALDTAVALORESCurrency VARCHAR(50) NULL;
ALTER TABLE DataMassLoading_EntryNumbers ADD COLUMN IF NOT EXISTS TOTALDTAINCREMENTABLESValue DECIMAL(18,6) NULL;
ALTER TABLE DataMassLoading_EntryNumbers ADD COLUMN IF NOT EXISTS TOTALDTAINCREMENTABLESCurrency VARCHAR(50) NULL;
ALTER TABLE DataMassLoading_EntryNumbers ADD COLUMN IF NOT EXISTS COMPENSACIONESDTAValue DECIMAL(18,6) NULL;
ALTER TABLE DataMassLoading_EntryNumbers ADD COLUMN IF NOT EXISTS COMPENSACIONESDTACurrency VARCHAR(50) NULL;
ALTER TABLE DataMassLoading_EntryNumbers ADD COLUMN IF NOT EXISTS TOTALDTACONTRIBUCIONESValue DECIMAL(18,6) NULL;
ALTER TABLE DataMassLoading_EntryNumbers ADD COLUMN IF NOT EXISTS TOTALDTACONTRIBUCIONESCurrency VARCHAR(50) NULL;
ALTER TABLE DataMassLoading_EntryNumbers ADD COLUMN IF NOT EXISTS TOTALPBVALORESValue DECIMAL(18,6) NULL;
ALTER TABLE DataMassLoading_EntryNumbers ADD COLUMN IF NOT EXISTS TOTALPBVALORESCurrency VARCHAR(50) NULL;
ALTER TABLE DataMassLoading_EntryNumbers ADD COLUMN IF NOT EXISTS TOTALPBINCREMENTABLESValue DECIMAL(18,6) NULL;
ALTER TABLE DataMassLoading_EntryNumbers ADD COLUMN IF NOT EXISTS TOTALPBINCREMENTABLESCurrency VARCHAR(50) NULL;
ALTER TABLE DataMassLoading_EntryNumbers ADD COLUMN IF NOT EXISTS TOTALPBDECREMENTABLESValue DECIMAL(18,6) NULL;
ALTER TABLE DataMassLoading_EntryNumbers ADD COLUMN IF NOT EXISTS TOTALPBDECREMENTABLESCurrency VARCHAR(50) NULL;
ALTER TABLE DataMassLoading_EntryNumbers ADD COLUMN IF NOT EXISTS COMPENSACIONESPBValue DECIMAL(18,6) NULL;
ALTER TABLE DataMassLoading_EntryNumbers ADD COLUMN IF NOT EXISTS COMPENSACIONESPBCurrency VARCHAR(50) NULL;
ALTER TABLE DataMassLoading_EntryNumbers ADD COLUMN IF NOT EXISTS TOTALPBCONTRIBUCIONESValue DECIMAL(18,6) NULL;
ALTER TABLE DataMassLoading_EntryNumbers ADD COLUMN IF NOT EXISTS TOTALPBCONTRIBUCIONESCurrency VARCHAR(50) NULL;
ALTER TABLE DataMassLoading_EntryNumbers ADD COLUMN IF NOT EXISTS FACTURA VARCHAR(50) NULL;
ALTER TABLE DataMassLoading_EntryNumbers ADD COLUMN IF NOT EXISTS MONVAL VARCHAR(50) NULL;
ALTER TABLE DataMassLoading_ActualBOM ADD COLUMN IF NOT EXISTS DestinationCountry VARCHAR(50) NULL;
ALTER TABLE DataMassLoading_ActualBOM ADD COLUMN IF NOT EXISTS Silicon VARCHAR(10) NULL;
ALTER TABLE DataMassLoading_ActualBOM ADD COLUMN IF NOT EXISTS MaterialProcessed VARCHAR(10) NULL;
ALTER TABLE DataMassLoading_ActualBOM ADD COLUMN IF NOT EXISTS IsValidTariffAssignment VARCHAR(10) NULL;
ALTER TABLE DataMassLoading_ActualBOM ADD COLUMN IF NOT EXISTS IsValidAlternativeMaterial VARCHAR(10) NULL;
ALTER TABLE DataMassLoading_ActualBOM ADD COLUMN IF NOT EXISTS GroupItemReference VARCHAR(50) NULL;
ALTER TABLE DataMassLoading_ActualBOM ADD COLUMN IF NOT EXISTS QuantityItemsForBox DECIMAL(18,6) NULL;
ALTER TABLE DataMassLoading_ActualBOM ADD COLUMN IF NOT EXISTS AmountItemsForBox DECIMAL(18,6) NULL;
ALTER TABLE DataMassLoading_ConsumptionOrders ADD COLUMN IF NOT EXISTS CertificateOfOrigin VARCHAR(10) NULL;
ALTER TABLE DataMassLoading_ConsumptionsByScrap ADD COLUMN IF NOT EXISTS Amount DECIMAL(18,6) NULL;
ALTER TABLE DataMassLoading_ConsumptionsByScrap ADD COLUMN IF NOT EXISTS Silicon VARCHAR(10) NULL;
ALTER TABLE DataMassLoading_ConsumptionsByScrap ADD COLUMN IF NOT EXISTS GrupoArticulo VARCHAR(50) NULL;
ALTER TABLE DataMassLoading_ConsumptionsByScrap ADD COLUMN IF NOT EXISTS ValorReferencia VARCHAR(50) NULL;
ALTER TABLE DataMassLoading_ConsumptionsByScrap ADD COLUMN IF NOT EXISTS CantidadConversion DECIMAL(18,6) NULL;
ALTER TABLE DataMassLoading_ConsumptionsByScrap ADD COLUMN IF NOT EXISTS QuantityItemsForBox DECIMAL(18,6) NULL;
ALTER TABLE DataMassLoading_ConsumptionsByScrap ADD COLUMN IF NOT EXISTS AmountItemsForBox DECIMAL(18,6) NULL;
ALTER TABLE DataMassLoading_ActualBOMConsumptionsByInvoice ADD COLUMN IF NOT EXISTS InvoiceDate DATETIME NULL;
ALTER TABLE DataMassLoading_ActualBOMConsumptionsByInvoice ADD COLUMN IF NOT EXISTS DestinationCountry VARCHAR(50) NULL;
ALTER TABLE DataMassLoading_ActualBOMConsumptionsByInvoice ADD COLUMN IF NOT EXISTS Silicon VARCHAR(10) NULL;
ALTER TABLE DataMassLoading_ActualBOMConsumptionsByInvoice ADD COLUMN IF NOT EXISTS MaterialProcessed VARCHAR(10) NULL;
ALTER TABLE DataMassLoading_ActualBOMConsumptionsByInvoice ADD COLUMN IF NOT EXISTS IsValidTariffAssignment VARCHAR(10) NULL;
ALTER TABLE DataMassLoading_ActualBOMConsumptionsByInvoice ADD COLUMN IF NOT EXISTS IsValidAlternativeMaterial VARCHAR(10) NULL;
ALTER TABLE DataMassLoading_InvoiceXImportExportForm ADD COLUMN IF NOT EXISTS CompanyNumberPed VARCHAR(50) NULL;
ALTER TABLE DataMassLoading_InvoiceXImportExportForm ADD COLUMN IF NOT EXISTS Hour DATETIME NULL;
ALTER TABLE DataMassLoading_InvoiceXImportExportForm ADD COLUMN IF NOT EXISTS ClaveDoc VARCHAR(10) NULL;
ALTER TABLE DataMassLoading_InvoiceXImportExportForm ADD COLUMN IF NOT EXISTS ClaveEstructura VARCHAR(10) NULL;
ALTER TABLE DataMassLoading_InvoiceXImportExportForm ADD COLUMN IF NOT EXISTS ComplementoEstructura VARCHAR(50) NULL;
ALTER TABLE DataMassLoading_InvoiceXImportExportForm ADD COLUMN IF NOT EXISTS TrackingNumber VARCHAR(50) NULL;
ALTER TABLE DataMassLoading_InvoiceXImportExportForm ADD COLUMN IF NOT EXISTS ExchangeRate VARCHAR(50) NULL;
ALTER TABLE DataMassLoading_InvoiceXImportExportForm ADD COLUMN IF NOT EXISTS TotalValuesValue DECIMAL(18,6) NULL;
ALTER TABLE DataMassLoading_InvoiceXImportExportForm ADD COLUMN IF NOT EXISTS TotalValuesCurrency VARCHAR(10) NULL;
ALTER TABLE DataMassLoading_InvoiceXImportExportForm ADD COLUMN IF NOT EXISTS TotalIncreasableValue DECIMAL(18,6) NULL;
ALTER TABLE DataMassLoading_InvoiceXImportExportForm ADD COLUMN IF NOT EXISTS TotalIncreasableCurrency VARCHAR(10) NULL;
ALTER TABLE DataMassLoading_InvoiceXImportExportForm ADD COLUMN IF NOT EXISTS TotalDecreasableValue DECIMAL(18,6) NULL;
ALTER TABLE DataMassLoading_InvoiceXImportExportForm ADD COLUMN IF NOT EXISTS TotalDecreasableCurrency VARCHAR(10) NULL;
ALTER TABLE DataMassLoading_InvoiceXImportExportForm ADD COLUMN IF NOT EXISTS Compensations VARCHAR(50) NULL;
ALTER TABLE DataMassLoading_InvoiceXImportExportForm ADD COLUMN IF NOT EXISTS TotalContributionsValue DECIMAL(18,6) NULL;
ALTER TABLE DataMassLoading_InvoiceXImportExportForm ADD COLUMN IF NOT EXISTS TotalContributionsCurrency VARCHAR(10) NULL;
ALTER TABLE DataMassLoading_InvoiceXImportExportForm ADD COLUMN IF NOT EXISTS ExchangeRateBase DECIMAL(18,6) NULL;
ALTER TABLE DataMassLoading_InvoiceXImportExportForm ADD COLUMN IF NOT EXISTS TotalDtaValuesValue DECIMAL(18,6) NULL;
ALTER TABLE DataMassLoading_InvoiceXImportExportForm ADD COLUMN IF NOT EXISTS TotalDtaValuesCurrency DECIMAL(18,6) NULL;
ALTER TABLE DataMassLoading_InvoiceXImportExportForm ADD COLUMN IF NOT EXISTS TotalDtaIncreasableValue VARCHAR(50) NULL;
ALTER TABLE DataMassLoading_InvoiceXImportExportForm ADD COLUMN IF NOT EXISTS TotalDtaIncreasableCurrency VARCHAR(10) NULL;
ALTER TABLE DataMassLoading_InvoiceXImportExportForm ADD COLUMN IF NOT EXISTS TotalDtaDecreasableValue DECIMAL(18,6) NULL;
ALTER TABLE DataMassLoading_InvoiceXImportExportForm ADD COLUMN IF NOT EXISTS TotalDtaDecreasableCurrency VARCHAR(10) NULL;
ALTER TABLE DataMassLoading_InvoiceXImportExportForm ADD COLUMN IF NOT EXISTS TotalDtaCompensationsValue DECIMAL(18,6) NULL;
ALTER TABLE DataMassLoading_InvoiceXImportExportForm ADD COLUMN IF NOT EXISTS TotalDtaCompensationsCurrency VARCHAR(10) NULL;
ALTER TABLE DataMassLoading_InvoiceXImportExportForm ADD COLUMN IF NOT EXISTS TotalDtaContributionsValue DECIMAL(18,6) NULL;
ALTER TABLE DataMassLoading_InvoiceXImportExportForm ADD COLUMN IF NOT EXISTS TotalDtaContributionsCurrency VARCHAR(10) NULL;
