-- Module 07 (parts, BOM, tariff classification and units): the rights its pages check, the columns its pages read on
-- the shared Parte table, its own tables (suppliers' parts, unit conversions, tariff fractions, parts by catalogue, the
-- material-HTS relation), the stored procedures clsPartes runs for them and a few seed rows of each.

-- Rights: those the pages check (ConsultarPartes 757/758, ConversionesUM 749/759/760, MaterialGroups 1576-1578,
-- MissingConversionsReport 1572, Pag_BillOfMaterials 1396-1398, Pag_FraccionesXSectores 1762, HTS config log 1594,
-- Pag_PartsByProductionLines 1560, Pag_PartsFeedConfigFTP 1796, ParteCatalogos 900/902, PartesFraccion 836,
-- PartesProveedor 1231/896/982/983, Pop_IdentificadoresXMaterial 1571, Pop_PermisosXMaterial 1568) and one of its own
-- (10701-10710) for each menu page that checks none.
INSERT IGNORE INTO GT_OBJECTS (IdObject, IdObjectP, Type, Nombre, Name, Url) VALUES
  (757, NULL, 'R', 'Nueva parte', 'New part', NULL),
  (758, NULL, 'P', 'Consultar partes', 'Search parts', '/Formas/ConsultarPartes.aspx'),
  (749, NULL, 'P', 'Conversiones de unidades de medida', 'Unit of measure conversions', '/Formas/ConversionesUM.aspx'),
  (759, NULL, 'R', 'Aplicar conversiones', 'Apply conversions', NULL),
  (760, NULL, 'R', 'Buscar conversiones', 'Search conversions', NULL),
  (1576, NULL, 'P', 'Grupos de materiales', 'Material groups', '/WEB/Forms/MaterialGroups.aspx'),
  (1577, NULL, 'R', 'Aplicar grupos de materiales', 'Apply material groups', NULL),
  (1578, NULL, 'R', 'Buscar grupos de materiales', 'Search material groups', NULL),
  (1572, NULL, 'P', 'Reporte de conversiones faltantes', 'Missing conversions report', '/WEB/Reports/MissingConversionsReport.aspx'),
  (1396, NULL, 'P', 'Lista de materiales', 'Bill of materials', '/WEB/Forms/Pag_BillOfMaterials.aspx'),
  (1397, NULL, 'R', 'Aplicar lista de materiales', 'Apply bill of materials', NULL),
  (1398, NULL, 'R', 'Eliminar de la lista de materiales', 'Delete from bill of materials', NULL),
  (1762, NULL, 'P', 'Fracciones por sector', 'Tariff codes by sector', '/WEB/Forms/Pag_FraccionesXSectores.aspx'),
  (1594, NULL, 'P', 'Bitácora de configuración HTS', 'HTS configuration log', '/WEB/Reports/Pag_HTSConfigReportLog.aspx'),
  (1560, NULL, 'P', 'Partes por línea de producción', 'Parts by production line', '/WEB/Forms/Pag_PartsByProductionLines.aspx'),
  (1796, NULL, 'P', 'FTP de alimentación de partes', 'Parts feed FTP', '/WEB/Forms/Pag_PartsFeedConfigFTP.aspx'),
  (900, NULL, 'R', 'UENs por parte', 'Business units by part', NULL),
  (902, NULL, 'R', 'Almacenes internos por parte', 'Internal warehouses by part', NULL),
  (836, NULL, 'P', 'Partes por fracción', 'Parts by tariff code', '/Forms/PartesFraccion.aspx'),
  (1231, NULL, 'R', 'Aplicar partes por proveedor', 'Apply parts by supplier', NULL),
  (896, NULL, 'R', 'Proveedores de la parte', 'Suppliers of the part', NULL),
  (982, NULL, 'R', 'Detalle de cliente', 'Customer detail', NULL),
  (983, NULL, 'R', 'Detalle de proveedor', 'Supplier detail', NULL),
  (1571, NULL, 'R', 'Identificadores por material', 'Identifiers by material', NULL),
  (1568, NULL, 'R', 'Permisos por material', 'Permits by material', NULL),
  (10701, NULL, 'P', 'Reporte de materiales', 'Material report', '/WEB/Reports/MaterialReport.aspx'),
  (10702, NULL, 'P', 'Carga de factores de conversión por proveedor', 'Conversion factors by supplier load', '/WEB/Forms/PagLoadFactorConversionBySupplier.aspx'),
  (10703, NULL, 'P', 'Carga de unidades de medida', 'Measurement units load', '/WEB/Forms/Pag_AddLoadMeasurementUnits.aspx'),
  (10704, NULL, 'P', 'NIU', 'NIU', '/WEB/Forms/Pag_AddNIU.aspx'),
  (10705, NULL, 'P', 'Líneas de producción', 'Production lines', '/WEB/Forms/Pag_AddProductionLine.aspx'),
  (10706, NULL, 'P', 'Fracciones por entidad', 'Tariff codes by entity', '/WEB/Forms/Pag_FraccionesXEntidad.aspx'),
  (10707, NULL, 'P', 'Carga de códigos aduanales', 'Customs codes load', '/WEB/Forms/Pag_LoadCustomsCodes.aspx'),
  (10708, NULL, 'P', 'Carga de factores de conversión', 'Conversion factors load', '/WEB/Forms/Pag_LoadFactorConversion.aspx'),
  (10709, NULL, 'P', 'Reporte de partes y modelos', 'Parts and models report', '/WEB/Reports/PartsModelsReport.aspx'),
  (10710, NULL, 'P', 'Simulador de pronóstico de piezas', 'Forecast pieces simulator', '/WEB/Reports/SimulatorForecastPiecesPartsReport.aspx');
INSERT IGNORE INTO GT_OBJECTSXGROUPS (IdGroup, IdObject) VALUES
  (1, 757), (1, 758), (1, 749), (1, 759), (1, 760), (1, 1576), (1, 1577), (1, 1578), (1, 1572), (1, 1396), (1, 1397),
  (1, 1398), (1, 1762), (1, 1594), (1, 1560), (1, 1796), (1, 900), (1, 902), (1, 836), (1, 1231), (1, 896), (1, 982),
  (1, 983), (1, 1571), (1, 1568), (1, 10701), (1, 10702), (1, 10703), (1, 10704), (1, 10705), (1, 10706), (1, 10707),
  (1, 10708), (1, 10709), (1, 10710);

-- What the part pages read of a part besides the shared columns
ALTER TABLE Parte ADD COLUMN IF NOT EXISTS DescParteIngles VARCHAR(250) NULL;
ALTER TABLE Parte ADD COLUMN IF NOT EXISTS IdUMP INT NULL;
ALTER TABLE Parte ADD COLUMN IF NOT EXISTS Fraccion VARCHAR(20) NULL;
ALTER TABLE Parte ADD COLUMN IF NOT EXISTS IdPais INT NULL;
-- What the part form (Partes.aspx, class Par) keeps of a part besides (clsPartes.Aplicar / AplicarSoloParte)
ALTER TABLE Parte ADD COLUMN IF NOT EXISTS IdAnexo INT NULL, ADD COLUMN IF NOT EXISTS NumeroSerie VARCHAR(50) NULL,
  ADD COLUMN IF NOT EXISTS IdTipoMaterial INT NULL, ADD COLUMN IF NOT EXISTS IdProyecto INT NULL,
  ADD COLUMN IF NOT EXISTS DescripcionFraccion VARCHAR(500) NULL, ADD COLUMN IF NOT EXISTS TIGI DECIMAL(9,4) NULL,
  ADD COLUMN IF NOT EXISTS TIGE DECIMAL(9,4) NULL, ADD COLUMN IF NOT EXISTS Peso DECIMAL(18,6) NULL,
  ADD COLUMN IF NOT EXISTS PesoNeto DECIMAL(18,6) NULL, ADD COLUMN IF NOT EXISTS IdModeloEquivalente INT NULL,
  ADD COLUMN IF NOT EXISTS NumerosSerie TINYINT(1) NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS Vehiculo TINYINT(1) NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS AGranel TINYINT(1) NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS Commodity TINYINT(1) NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS Alto DECIMAL(18,6) NULL, ADD COLUMN IF NOT EXISTS Ancho DECIMAL(18,6) NULL,
  ADD COLUMN IF NOT EXISTS Largo DECIMAL(18,6) NULL, ADD COLUMN IF NOT EXISTS NivelCritico INT NULL,
  ADD COLUMN IF NOT EXISTS LineStopper TINYINT(1) NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS Grupo INT NULL,
  ADD COLUMN IF NOT EXISTS Familia INT NULL, ADD COLUMN IF NOT EXISTS SensitiveMaterial TINYINT(1) NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS ECCN VARCHAR(20) NULL, ADD COLUMN IF NOT EXISTS TipoLicencia INT NULL,
  ADD COLUMN IF NOT EXISTS HTSNonDutiable VARCHAR(20) NULL, ADD COLUMN IF NOT EXISTS ValorNonDutiable DECIMAL(18,6) NULL,
  ADD COLUMN IF NOT EXISTS ValorDutiable DECIMAL(18,6) NULL, ADD COLUMN IF NOT EXISTS Hazmat TINYINT(1) NOT NULL DEFAULT 0;

-- Units of measure (GT_CATALOGOS domain 15; sinUMP: the unit the invoice services give a line that names none) and the
-- part seed rows of the module
INSERT IGNORE INTO GT_CATALOGOS (IdCatalogo, IdDominio, Codigo, Nombre, Name, Activo) VALUES
  (70701, 15, 'KG', 'Kilogramo', 'Kilogram', 1),
  (70702, 15, 'LB', 'Libra', 'Pound', 1),
  (70703, 15, 'PZ', 'Pieza', 'Piece', 1),
  (70706, 15, 'sinUMP', 'sinUMP', 'sinUMP', 1),
  (70704, 28, 'UEN1', 'UEN Automotriz', 'Automotive business unit', 1),
  (70705, 28, 'UEN2', 'UEN Electrónica', 'Electronics business unit', 1);
UPDATE GT_CATALOGOS SET Descripcion = CONCAT(Codigo, ' - ', Nombre), Description = CONCAT(Codigo, ' - ', Name)
WHERE IdCatalogo IN (70701, 70702, 70703, 70706) AND IdDominio = 15 AND Descripcion IS NULL;
INSERT IGNORE INTO Parte (IdParte, IdCompania, NumeroParteCompania, Tipo, DescParte, Activo) VALUES
  (70701, 1, 'P07-TORNILLO', 'P', 'Tornillo de acero 1/4', 1),
  (70702, 1, 'P07-TUERCA', 'P', 'Tuerca hexagonal 1/4', 1),
  (70703, 1, 'M07-ENSAMBLE', 'M', 'Ensamble de soporte', 1),
  (70704, 1, 'P07-ARANDELA', 'P', 'Arandela plana 1/4', 1);
UPDATE Parte SET DescParteIngles = 'Steel screw 1/4', IdUMP = 70703, Fraccion = '73181599', IdPais = 193 WHERE IdParte = 70701 AND DescParteIngles IS NULL;
UPDATE Parte SET DescParteIngles = 'Hex nut 1/4', IdUMP = 70703, Fraccion = '73181699', IdPais = 193 WHERE IdParte = 70702 AND DescParteIngles IS NULL;
UPDATE Parte SET DescParteIngles = 'Bracket assembly', IdUMP = 70703 WHERE IdParte = 70703 AND DescParteIngles IS NULL;
-- the seed's raw materials are used by the piece (70703), the unit of the pedimento items the discharge engine draws on, so
-- the forecast simulator (SimulatorForecastPiecesPartsReport) discharges a quantity of them
UPDATE Parte SET IdUMP = 70703 WHERE IdParte IN (901, 902) AND IdUMP IS NULL;

-- Tariff fractions of a country (GT_CATALOGOS domain 1)
-- GT_Fracciones is in schema.sql (modules 03 and 07)
INSERT IGNORE INTO GT_Fracciones (IdFraccion, IdPais, Fraccion, Descripcion, IdUMT, Arancel, Activo) VALUES
  (70701, 193, '73181599', 'Los demás tornillos y pernos', 70701, 5, 1),
  (70702, 193, '73181699', 'Las demás tuercas', 70701, 5, 1);

-- A part as a supplier (Tipo P) or customer (L) knows it: its number, fraction, unit and price there
CREATE TABLE IF NOT EXISTS GT_PartesProveedor (
  IdParteProveedor INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdParte INT NOT NULL,
  IdEntidad INT NOT NULL,
  NumeroParteProveedor VARCHAR(50) NOT NULL,
  Fraccion VARCHAR(20) NULL,
  IdPais INT NULL,
  IdUnidadMedida INT NULL,
  DescripcionFraccion VARCHAR(500) NULL,
  Tipo CHAR(1) NOT NULL DEFAULT 'P',
  MetodoValoracion INT NULL,
  Precio DECIMAL(18,6) NULL,
  IdMoneda INT NULL,
  Porcentaje DECIMAL(9,4) NULL,
  Activo TINYINT(1) NOT NULL DEFAULT 1
);
INSERT IGNORE INTO GT_PartesProveedor (IdParteProveedor, IdParte, IdEntidad, NumeroParteProveedor, Fraccion, IdPais, Tipo) VALUES
  (70701, 70703, 901, 'CN-ENS-0703', '73269099', 193, 'M');
-- The planner (login) of a supplier's part (PartXPlanner: PartesProveedor's planner; PartsXSupplier.IdPlanner, whom
-- ReleaseBLL.SelectLoginToSendMail sends the release notification from)
CREATE TABLE IF NOT EXISTS ST_PartXPlanner (
  IdParteProveedor INT NOT NULL PRIMARY KEY,
  Login VARCHAR(50) NOT NULL
);
-- its buyer (PartXBuyer: PartesProveedor's buyer) and the carriers it was given as default, with their expiration
-- (HistoricCarrier: PartesProveedor's default carrier of a material)
CREATE TABLE IF NOT EXISTS ST_PartXBuyer (
  IdParteProveedor INT NOT NULL PRIMARY KEY,
  Login VARCHAR(50) NOT NULL
);
CREATE TABLE IF NOT EXISTS ST_HistoricCarrier (
  IdHistoricCarrier INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdParteProveedor INT NULL,
  IdParte INT NOT NULL,
  IdProveedor INT NOT NULL,
  IdCarrier INT NOT NULL,
  ExpirationDate DATETIME NULL,
  ModifiedDate DATETIME NOT NULL
);

-- Unit of measure conversions, general or of a part / a supplier's part
CREATE TABLE IF NOT EXISTS GT_ConversionesUnidadesMedida (
  IdConversion INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdUMOrigen INT NOT NULL,
  IdUMDestino INT NOT NULL,
  Factor DECIMAL(18,6) NOT NULL,
  IdParteProveedor INT NULL,
  IdParte INT NULL,
  Activo TINYINT(1) NOT NULL DEFAULT 1,
  Fecha DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);
INSERT IGNORE INTO GT_ConversionesUnidadesMedida (IdConversion, IdUMOrigen, IdUMDestino, Factor, IdParteProveedor, IdParte, Activo) VALUES
  (70701, 70701, 70702, 2.204620, NULL, NULL, 1),
  (70702, 70703, 70701, 0.015000, NULL, 70701, 1);

-- The catalogue entries (UENs domain 28, internal warehouses) a part belongs to
CREATE TABLE IF NOT EXISTS GT_CatalogosXParte (
  IdParte INT NOT NULL,
  IdCatalogo INT NOT NULL,
  PRIMARY KEY (IdParte, IdCatalogo)
);
INSERT IGNORE INTO GT_CatalogosXParte (IdParte, IdCatalogo) VALUES (70701, 70704), (70702, 70704);

DELIMITER //
-- clsPartes.ConsultarConversionesUnidadesMedida (ConversionesUM): the conversions of the units, part, supplier's part
-- and factor given (NULL: any), the active ones when Activo; names of the units in the culture
CREATE OR REPLACE PROCEDURE GT_ConsultarConversionesUnidadesMedida(IN IdUMOrigen INT, IN IdUMDestino INT, IN IdParteProveedor INT,
  IN NumeroParte VARCHAR(50), IN Activo TINYINT, IN Culture VARCHAR(10), IN IdParte INT, IN IdCompania INT, IN Factor DOUBLE)
BEGIN
  SELECT c.IdConversion, c.IdUMOrigen,
         CASE WHEN Culture = 'en-US' THEN COALESCE(o.Name, o.Nombre) ELSE o.Nombre END AS UMOrigen,
         c.IdUMDestino, CASE WHEN Culture = 'en-US' THEN COALESCE(d.Name, d.Nombre) ELSE d.Nombre END AS UMDestino,
         c.Factor, c.IdParteProveedor, pp.NumeroParteProveedor AS ParteProveedor, pp.DescripcionFraccion AS Descripcion,
         c.Activo, c.Activo AS Editable, c.Fecha, p.NumeroParteCompania, c.IdParte
  FROM GT_ConversionesUnidadesMedida c
  JOIN GT_CATALOGOS o ON o.IdCatalogo = c.IdUMOrigen
  JOIN GT_CATALOGOS d ON d.IdCatalogo = c.IdUMDestino
  LEFT JOIN GT_PartesProveedor pp ON pp.IdParteProveedor = c.IdParteProveedor
  LEFT JOIN Parte p ON p.IdParte = c.IdParte
  WHERE (IdUMOrigen IS NULL OR IdUMOrigen <= 0 OR c.IdUMOrigen = IdUMOrigen)
    AND (IdUMDestino IS NULL OR IdUMDestino <= 0 OR c.IdUMDestino = IdUMDestino)
    AND (IdParteProveedor IS NULL OR c.IdParteProveedor = IdParteProveedor)
    AND (IdParte IS NULL OR c.IdParte = IdParte)
    AND (NumeroParte IS NULL OR pp.NumeroParteProveedor = NumeroParte OR p.NumeroParteCompania = NumeroParte)
    AND (Factor IS NULL OR Factor < -1e30 OR c.Factor = Factor)
    AND (Activo IS NULL OR Activo = 0 OR c.Activo = 1)
    AND (IdCompania IS NULL OR p.IdParte IS NULL OR p.IdCompania = IdCompania)
  ORDER BY c.IdConversion;
END //

-- clsPartes.AplicarConversionesUnidadesMedida: adds a conversion (IdConversion NULL, or Actualizar 0) or changes the one
-- given (Actualizar 1: the page's row picked); -1 when another conversion of the same units, part and supplier's part exists
CREATE OR REPLACE PROCEDURE GT_AplicarConversionesUnidadesMedida(IN IdConversion INT, IN IdUMOrigen INT, IN IdUMDestino INT,
  IN Factor DECIMAL(18,6), IN IdParteProveedor INT, IN Activo TINYINT, IN IdParte INT, IN Actualizar TINYINT)
BEGIN
  IF EXISTS (SELECT 1 FROM GT_ConversionesUnidadesMedida c WHERE c.IdUMOrigen = IdUMOrigen AND c.IdUMDestino = IdUMDestino
             AND c.IdParteProveedor <=> IdParteProveedor AND c.IdParte <=> IdParte
             AND (IdConversion IS NULL OR c.IdConversion <> IdConversion)) THEN
    SELECT -1;
  ELSEIF IdConversion IS NULL OR COALESCE(Actualizar, 1) = 0 THEN
    INSERT INTO GT_ConversionesUnidadesMedida (IdUMOrigen, IdUMDestino, Factor, IdParteProveedor, IdParte, Activo, Fecha)
    VALUES (IdUMOrigen, IdUMDestino, Factor, IdParteProveedor, IdParte, COALESCE(Activo, 1), NOW());
    SELECT LAST_INSERT_ID();
  ELSE
    UPDATE GT_ConversionesUnidadesMedida c SET c.IdUMOrigen = IdUMOrigen, c.IdUMDestino = IdUMDestino, c.Factor = Factor,
           c.IdParteProveedor = IdParteProveedor, c.IdParte = IdParte, c.Activo = COALESCE(Activo, 1), c.Fecha = NOW()
    WHERE c.IdConversion = IdConversion;
    SELECT IdConversion;
  END IF;
END //

-- clsPartes.ConsultarParte: the company's part by id
CREATE OR REPLACE PROCEDURE GT_ConsultarParte(IN IdParte INT, IN IdCompania INT)
BEGIN
  SELECT p.IdParte, p.NumeroParteCompania, p.DescParte, p.DescParteIngles, p.Tipo
  FROM Parte p WHERE p.IdParte = IdParte AND (IdCompania IS NULL OR p.IdCompania = IdCompania);
END //

-- clsPartes.ConsultarParteProveedor: a supplier's part of the company by id (the part's description in the culture)
CREATE OR REPLACE PROCEDURE GT_ConsultarParteProveedor(IN IdParteProveedor INT, IN IdCompania INT, IN Culture VARCHAR(10))
BEGIN
  SELECT pp.IdParteProveedor, pp.NumeroParteProveedor AS ParteProveedor,
         COALESCE(NULLIF(pp.DescripcionFraccion, ''), CASE WHEN Culture LIKE 'en%' THEN COALESCE(NULLIF(p.DescParteIngles, ''), p.DescParte) ELSE p.DescParte END) AS Descripcion,
         pp.IdParte, pp.IdEntidad
  FROM GT_PartesProveedor pp JOIN Parte p ON p.IdParte = pp.IdParte
  WHERE pp.IdParteProveedor = IdParteProveedor AND (IdCompania IS NULL OR p.IdCompania = IdCompania);
END //
DELIMITER ;

DELIMITER //
-- clsPartes.ConsultarCatalogosXParte (ParteCatalogos): the part's entries of a domain (all its entries when no domain)
CREATE OR REPLACE PROCEDURE GT_ConsultarCatalogosXParte(IN IdParte INT, IN IdDominio INT, IN Culture VARCHAR(10))
BEGIN
  SELECT c.IdCatalogo, c.StringVar1 AS Codigo, c.StringVar2 AS Siglas,
         CASE WHEN Culture = 'en-US' THEN COALESCE(c.Name, c.Nombre) ELSE c.Nombre END AS Nombre, c.IdDominio
  FROM GT_CatalogosXParte x JOIN GT_CATALOGOS c ON c.IdCatalogo = x.IdCatalogo
  WHERE x.IdParte = IdParte AND (IdDominio IS NULL OR c.IdDominio = IdDominio)
  ORDER BY 4;
END //
-- clsPartes.InsertarParteXCatalogo / EliminarParteXCatalogo: relates a part to a catalogue entry / ends the relation
CREATE OR REPLACE PROCEDURE GT_InsertarParteXCatalogo(IN IdParte INT, IN IdCatalogo INT)
BEGIN
  INSERT IGNORE INTO GT_CatalogosXParte (IdParte, IdCatalogo) VALUES (IdParte, IdCatalogo);
END //
CREATE OR REPLACE PROCEDURE GT_EliminarParteXCatalogo(IN IdParte INT, IN IdCatalogo INT)
BEGIN
  DELETE FROM GT_CatalogosXParte WHERE GT_CatalogosXParte.IdParte = IdParte AND GT_CatalogosXParte.IdCatalogo = IdCatalogo;
END //
DELIMITER ;

-- Seed production lines of the company (Line, db/schema.sql)
INSERT IGNORE INTO Line (IdLine, IdCompany, Number, Description) VALUES
  (70701, 1, 'L07-A', 'Línea de ensamble A'),
  (70702, 1, 'L07-B', 'Línea de ensamble B');

-- The HTS codes (GT_Fracciones) a material has had: current while DateEnd is NULL; Blocked keeps it from changes
CREATE TABLE IF NOT EXISTS RelMaterialHTSCode (
  IdRelMaterialHTSCode INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdPartModel INT NOT NULL,
  IdFraccion INT NOT NULL,
  DateIni DATETIME NOT NULL,
  DateEnd DATETIME NULL,
  ChangedBy VARCHAR(50) NULL,
  Blocked TINYINT(1) NOT NULL DEFAULT 0
);
INSERT IGNORE INTO RelMaterialHTSCode (IdRelMaterialHTSCode, IdPartModel, IdFraccion, DateIni, DateEnd, ChangedBy) VALUES
  (70701, 70701, 70702, '2026-01-05', '2026-02-01', 'admin'),
  (70702, 70701, 70701, '2026-02-01', NULL, 'admin'),
  (70703, 70702, 70702, '2026-02-01', NULL, 'admin');

-- Specific sectors (PROSEC) and their fractions (Pag_FraccionesXSectores)
CREATE TABLE IF NOT EXISTS GT_SectoresEspecificos (
  IdSectorEspecifico INT NOT NULL PRIMARY KEY,
  Descripcion VARCHAR(200) NOT NULL
);
CREATE TABLE IF NOT EXISTS GT_FraccionesXSectoresEsp (
  IdFraccionesXSectoresEsp INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdFraccion INT NOT NULL,
  IdSectorEspecifico INT NOT NULL,
  CreationDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);
INSERT IGNORE INTO GT_SectoresEspecificos (IdSectorEspecifico, Descripcion) VALUES
  (70701, 'I - Industria Eléctrica'),
  (70702, 'II - Industria Electrónica'),
  (70703, 'XIX - Industria Automotriz y de Autopartes');
INSERT IGNORE INTO GT_FraccionesXSectoresEsp (IdFraccionesXSectoresEsp, IdFraccion, IdSectorEspecifico) VALUES
  (70701, 70701, 70703),
  (70702, 70702, 70703);

-- The lines of a DODA (customs crossing document) and their NIU (Pag_AddNIU)
-- DODADetail (Pag_AddNIU): in schema.sql
INSERT IGNORE INTO DODADetail (IdDODADetail, IdDODA, DTANIU, PedimentNumber, RemesaNumber) VALUES
  (70701, 70701, NULL, '26 24 3421 6000101', '1'),
  (70702, 70701, NULL, '26 24 3421 6000101', '2');
-- their DODA, by rail (transport type 225, which with 311 is the one Pag_DODA offers the NIU of its lines for: its NIU
-- link opens Pop_AddNIU, Pag_AddNIU's markup)
INSERT IGNORE INTO GT_Catalogos (IdCatalogo, IdDominio, Codigo, Nombre, Name, Descripcion, Description) VALUES
  (225, 3, 'F', 'Ferroviario', 'Rail', 'Transporte ferroviario', 'Rail freight');
INSERT IGNORE INTO ST_DODA (IdDoda, IdCompany, TransactionNumber, IdRFCFirma, TransporteID, CAAT, FastID, NumeroGafeteUnico,
  OperationType, IdStatusML, IdPatent, IdCustoms, IdSection, IdCarrier, NumeroPedimento, CreatedBy, FechaEmision, IdTransportType) VALUES
  (70701, 1, 'TX-DODA-70701', 401, 'TX-RAIL01', 'CAAT902', 'FAST70701', 'GAF70701', 1, 1, 1, 240, 240, 902, '6000101', 'admin', '2026-03-02', 225);

DELIMITER //
-- clsPartes.ConsultarPartesFraccion (PartesFraccion): the company's parts with their fraction of the country (NULL:
-- any), by plant number (NumParteCompania) or supplier number (NumParteProveedor) and fraction typed: the plant's
-- fraction of the part and each supplier's
CREATE OR REPLACE PROCEDURE GT_ConsultarPartesFraccion(IN IdPais INT, IN NumParteCompania VARCHAR(50), IN NumParteProveedor VARCHAR(50),
  IN Fraccion VARCHAR(20), IN Sector VARCHAR(50), IN IdCompania INT)
BEGIN
  SELECT * FROM (
    SELECT '' AS Anexo, p.NumeroParteCompania AS NumParte, p.DescParte, p.Tipo, um.Nombre AS UMP, p.Fraccion AS Fraccion,
           f.Descripcion AS DescripcionFraccion, umt.Nombre AS UMT, f.Arancel AS DefaultDuty, '' AS CCode, '' AS Restricciones,
           p.IdParte, p.IdPais
    FROM Parte p
    LEFT JOIN GT_Fracciones f ON f.Fraccion = p.Fraccion AND f.IdPais = p.IdPais
    LEFT JOIN GT_CATALOGOS um ON um.IdCatalogo = p.IdUMP
    LEFT JOIN GT_CATALOGOS umt ON umt.IdCatalogo = f.IdUMT
    WHERE p.IdCompania = IdCompania AND p.Fraccion IS NOT NULL AND p.Fraccion <> ''
      AND (NumParteCompania IS NULL OR NumParteCompania = '' OR p.NumeroParteCompania LIKE CONCAT('%', NumParteCompania, '%'))
      AND (NumParteProveedor IS NULL OR NumParteProveedor = '')
    UNION ALL
    SELECT '', pp.NumeroParteProveedor, p.DescParte, p.Tipo, um.Nombre, pp.Fraccion, COALESCE(NULLIF(pp.DescripcionFraccion, ''), f.Descripcion),
           umt.Nombre, f.Arancel, '', '', p.IdParte, pp.IdPais
    FROM GT_PartesProveedor pp JOIN Parte p ON p.IdParte = pp.IdParte
    LEFT JOIN GT_Fracciones f ON f.Fraccion = pp.Fraccion AND f.IdPais = pp.IdPais
    LEFT JOIN GT_CATALOGOS um ON um.IdCatalogo = pp.IdUnidadMedida
    LEFT JOIN GT_CATALOGOS umt ON umt.IdCatalogo = f.IdUMT
    WHERE p.IdCompania = IdCompania AND pp.Fraccion IS NOT NULL AND pp.Fraccion <> ''
      AND (NumParteProveedor IS NULL OR NumParteProveedor = '' OR pp.NumeroParteProveedor LIKE CONCAT('%', NumParteProveedor, '%'))
      AND (NumParteCompania IS NULL OR NumParteCompania = '' OR p.NumeroParteCompania LIKE CONCAT('%', NumParteCompania, '%'))
  ) x
  WHERE (IdPais IS NULL OR IdPais <= 0 OR x.IdPais = IdPais)
    AND (Sector IS NULL OR Sector = '' OR EXISTS (SELECT 1 FROM GT_Prosec pr WHERE pr.Fraccion = x.Fraccion AND pr.Numero = Sector AND pr.Activo = 1))
    AND (Fraccion IS NULL OR Fraccion = '' OR x.Fraccion LIKE CONCAT(Fraccion, '%'))
  ORDER BY x.NumParte;
END //
-- clsPartes.ConsultarTratadosXParte / ConsultarProsecXParte (PartesFraccion's row): the treaty and PROSEC rates of the
-- part's fraction, as the tariff updates keep them (GT_FraccionesTratados, GT_Prosec: 20-catalogues.sql); Vigente, the
-- date the PROSEC rate holds from
CREATE OR REPLACE PROCEDURE GT_ConsultarTratadosXParte(IN IdParte INT)
BEGIN
  SELECT t.Tratado, COALESCE(c.Nombre, '') AS Pais, COALESCE(t.Tasa, 0) AS Tasa
  FROM Parte p JOIN GT_FraccionesTratados t ON t.Fraccion = p.Fraccion AND (t.IdPais IS NULL OR p.IdPais IS NULL OR t.IdPais = p.IdPais)
    LEFT JOIN GT_CATALOGOS c ON c.IdCatalogo = t.IdPaisTratado
  WHERE p.IdParte = IdParte AND (t.VigenciaFin IS NULL OR t.VigenciaFin >= CURDATE())
  ORDER BY t.Tratado;
END //
CREATE OR REPLACE PROCEDURE GT_ConsultarProsecXParte(IN IdParte INT)
BEGIN
  SELECT pr.Numero AS Sector, COALESCE(pr.Tasa, 0) AS Tasa, CAST(DATE(pr.FechaOficial) AS CHAR(10)) AS Vigente
  FROM Parte p JOIN GT_Prosec pr ON pr.Fraccion = p.Fraccion AND pr.Activo = 1
  WHERE p.IdParte = IdParte AND (pr.FechaHasta IS NULL OR pr.FechaHasta >= CURDATE())
  ORDER BY pr.Numero;
END //
DELIMITER ;

-- The FTP where a company's parts feed is left (Pag_PartsFeedConfigFTP)
CREATE TABLE IF NOT EXISTS PartsFeedConfigFTP (
  IdPartsFeedConfigFTP INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdEntidad INT NOT NULL,
  URLServerFTP VARCHAR(200) NULL,
  UserFTP VARCHAR(100) NULL,
  PasswordFTP VARCHAR(100) NULL,
  Directory VARCHAR(200) NULL,
  Protocolo VARCHAR(10) NULL,
  ClientName VARCHAR(100) NULL,
  Entidades VARCHAR(500) NULL,
  Cultura VARCHAR(10) NULL,
  Puerto INT NULL,
  Eliminar TINYINT(1) NOT NULL DEFAULT 0
);

-- Permits (Pop_PermisosXMaterial; the table Permisos is in schema.sql)
INSERT IGNORE INTO Permisos (IdPermiso, ClavePermiso, ProporcionadPor, Descripcion) VALUES
  (70701, 'C1', 'SE', 'Permiso previo de importación'),
  (70702, 'S1', 'SEMARNAT', 'Autorización de importación de residuos');

-- The permits of a material (Pop_PermisosXMaterial) and its FDA classification (Pop_FDAClassification)
CREATE TABLE IF NOT EXISTS GT_PermisosXMaterial (
  IdPermisoXMaterial INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdPermiso INT NOT NULL,
  IdParte INT NOT NULL,
  NumeroPermiso VARCHAR(50) NULL,
  FirmaDescargo VARCHAR(50) NULL,
  ValorComercialDolares DECIMAL(18,2) NULL,
  CantidadUMTUMC DECIMAL(18,6) NULL
);
INSERT IGNORE INTO GT_PermisosXMaterial (IdPermisoXMaterial, IdPermiso, IdParte, NumeroPermiso, ValorComercialDolares, CantidadUMTUMC) VALUES
  (70701, 70701, 70701, 'SE-2026-0001', 10000, 500),
  (70702, 70702, 70701, 'SEM-2026-0002', 5000, 200);
CREATE TABLE IF NOT EXISTS FDAClassification (
  IdFDAClassification INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdParte INT NOT NULL,
  ProductCode VARCHAR(20) NULL,
  Marker VARCHAR(100) NULL,
  IdFDAStorageStatus INT NULL,
  IdPaisFDA INT NULL
);
-- A company's own description of a tariff fraction and whether it uses it (Pag_FraccionesXEntidad)
CREATE TABLE IF NOT EXISTS FraccionesXEntidad (
  IdFraccionesXEntidad INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdFraccion INT NOT NULL,
  IdEntidad INT NOT NULL,
  Descripcion VARCHAR(500) NULL,
  Active TINYINT(1) NOT NULL DEFAULT 1
);
-- The affirmations of compliance (code and qualifier) of an FDA classification (Pop_FDAClassification)
CREATE TABLE IF NOT EXISTS FDAAffirmation (
  IdFDAAffirmation INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdFDAClassification INT NOT NULL,
  Code VARCHAR(20) NULL,
  Qualifier VARCHAR(100) NULL
);
-- The service a part stands for (ServiceDAL: SalesInvoice.asmx and PurchaseInvoice bill a part's line as its service,
-- Pop_AddInvoiceDetailFromOrderService takes the part of a service)
CREATE TABLE IF NOT EXISTS ST_RelPartService (
  IdService INT NOT NULL,
  IdPart INT NOT NULL,
  PRIMARY KEY (IdService, IdPart)
);

DELIMITER //
-- The part form's grid (Partes.aspx): a part with the columns the grid shows and reads back
DELIMITER ;
CREATE OR REPLACE VIEW GT_vPartesGrid AS
  SELECT p.IdCompania, p.IdParte, p.NumeroParteCompania, p.DescParte, p.DescParteIngles, p.Tipo, COALESCE(p.IdUMP, -1) AS IdUMP, um.Codigo AS UMP,
         p.Fraccion, COALESCE(p.IdAnexo, -1) AS IdAnexo, p.NumeroSerie, p.Activo, an.Nombre AS Anexo,
         CASE WHEN p.Tipo = 'P' THEN 'True' ELSE 'False' END AS TipoP,
         COALESCE(p.IdProyecto, -1) AS IdProyecto, COALESCE(p.IdTipoMaterial, -1) AS IdTipoMaterial, tm.Nombre AS DescripcionMaterial,
         COALESCE(p.IdPais, -1) AS IdPais, p.DescripcionFraccion, p.TIGI, p.TIGE, p.Peso, p.IdModeloEquivalente, p.NumerosSerie,
         p.Vehiculo, p.AGranel, p.Commodity, p.Alto, p.Ancho, p.Largo, COALESCE(p.NivelCritico, -1) AS NivelCritico, p.LineStopper,
         COALESCE(p.Grupo, -1) AS Grupo, COALESCE(p.Familia, -1) AS Familia, COALESCE(cs.Name, p.DescParte) AS Nombre, cs.Classification AS Clasificacion,
         cs.IdTransportMode AS TipoTransporte, rps.IdService AS IdServicio, p.SensitiveMaterial, p.ECCN, COALESCE(p.TipoLicencia, -1) AS TipoLicencia,
         p.HTSNonDutiable, p.ValorNonDutiable, p.ValorDutiable, p.Hazmat, p.PesoNeto
  FROM Parte p
  LEFT JOIN GT_CATALOGOS um ON um.IdCatalogo = p.IdUMP
  LEFT JOIN GT_CATALOGOS an ON an.IdCatalogo = p.IdAnexo
  LEFT JOIN GT_CATALOGOS tm ON tm.IdCatalogo = p.IdTipoMaterial
  LEFT JOIN ST_RelPartService rps ON rps.IdPart = p.IdParte
  LEFT JOIN CatService cs ON cs.IdService = rps.IdService;
DELIMITER //
-- clsPartes.ConsultarXIdParte: the part, with the grid's columns
CREATE OR REPLACE PROCEDURE GT_ConsultarPartesXIdParte(IN IdParte INT)
BEGIN
  SELECT * FROM GT_vPartesGrid p WHERE p.IdParte = IdParte;
END //
-- clsPartes.Consultar (the part form's grid after a save or a search): the company's parts of the type whose number /
-- descriptions / fraction / serial number hold what is typed, with the grid's columns
CREATE OR REPLACE PROCEDURE GT_ConsultarPartes(IN NumeroParte VARCHAR(50), IN IdUMP INT, IN IdUMC INT, IN Fraccion VARCHAR(20), IN IdAnexo INT,
  IN IdSector INT, IN NumeroSerie VARCHAR(50), IN Descripcion VARCHAR(250), IN DescripcionIngles VARCHAR(250), IN IdCompania INT,
  IN Activo TINYINT, IN Tipo VARCHAR(1))
BEGIN
  SELECT * FROM GT_vPartesGrid p
  WHERE p.IdCompania = IdCompania AND (Tipo IS NULL OR Tipo = '' OR p.Tipo = Tipo)
    AND (NumeroParte IS NULL OR p.NumeroParteCompania LIKE CONCAT('%', NumeroParte, '%'))
    AND (Descripcion IS NULL OR Descripcion = '' OR p.DescParte LIKE CONCAT('%', Descripcion, '%'))
    AND (DescripcionIngles IS NULL OR DescripcionIngles = '' OR p.DescParteIngles LIKE CONCAT('%', DescripcionIngles, '%'))
    AND (Fraccion IS NULL OR Fraccion = '' OR p.Fraccion LIKE CONCAT(Fraccion, '%'))
    AND (NumeroSerie IS NULL OR NumeroSerie = '' OR p.NumeroSerie LIKE CONCAT('%', NumeroSerie, '%'))
    AND (IdUMP IS NULL OR p.IdUMP = IdUMP) AND (IdAnexo IS NULL OR p.IdAnexo = IdAnexo)
    AND (Activo IS NULL OR Activo = 0 OR p.Activo = 1)
  ORDER BY p.NumeroParteCompania;
END //
-- clsPartes.Aplicar / AplicarSoloParte (Partes.aspx): adds the part (no IdParte) or changes it; gives its id.
-- TipoParte 1 is a part (P), 0 a model (M), 2 a service (S)
CREATE OR REPLACE PROCEDURE GT_AplicarPartes(IN IdParte INT, IN NumeroParte VARCHAR(50), IN IdUMP INT, IN IdUMC INT, IN Fraccion VARCHAR(20),
  IN IdAnexo INT, IN NumeroSerie VARCHAR(50), IN Descripcion VARCHAR(250), IN DescripcionIngles VARCHAR(250), IN IdCompania INT,
  IN Activo TINYINT, IN IdTipoMaterial INT, IN Peso DOUBLE, IN TipoParte INT, IN IdProyecto INT, IN IdPais INT,
  IN DescripcionFraccion VARCHAR(500), IN TIGI DOUBLE, IN TIGE DOUBLE, IN IdModeloEquivalente INT, IN NumerosSerie TINYINT,
  IN Vehiculo TINYINT, IN AGranel TINYINT, IN Commodity TINYINT, IN Alto DOUBLE, IN Ancho DOUBLE, IN Largo DOUBLE, IN NivelCritico INT,
  IN LineStopper TINYINT, IN Grupo INT, IN Familia INT, IN SensitiveMaterial TINYINT, IN ECCN VARCHAR(20), IN TipoLicencia INT,
  IN TipoMaterialUS INT, IN TipoProcurement INT, IN HTSNonDutiable VARCHAR(20), IN ValorNonDutiable DECIMAL(18,6),
  IN ValorDutiable DECIMAL(18,6), IN IdPaisEntidad INT, IN Hazmat TINYINT, IN PesoNeto DOUBLE, IN ReplicateAsModel TINYINT)
BEGIN
  DECLARE vId INT DEFAULT IdParte;
  IF vId IS NULL OR vId <= 0 THEN
    INSERT INTO Parte (IdCompania, NumeroParteCompania, Tipo, DescParte, Activo) VALUES
      (IdCompania, NumeroParte, CASE TipoParte WHEN 0 THEN 'M' WHEN 2 THEN 'S' ELSE 'P' END, Descripcion, COALESCE(Activo, 1));
    SET vId = LAST_INSERT_ID();
  END IF;
  UPDATE Parte p SET p.NumeroParteCompania = NumeroParte, p.DescParte = Descripcion, p.DescParteIngles = DescripcionIngles,
    p.Activo = COALESCE(Activo, 1), p.IdUMP = NULLIF(IdUMP, -1), p.Fraccion = NULLIF(Fraccion, ''),
    -- no country picked (-1): the company's country (IdPaisEntidad) when the fraction is one of that country's
    p.IdPais = COALESCE(NULLIF(IdPais, -1), (SELECT MIN(f.IdPais) FROM GT_Fracciones f WHERE f.Fraccion = NULLIF(Fraccion, '')
      AND f.IdPais = NULLIF(IdPaisEntidad, -1))),
    p.IdAnexo = NULLIF(IdAnexo, -1), p.NumeroSerie = NumeroSerie, p.IdTipoMaterial = NULLIF(IdTipoMaterial, -1),
    p.IdProyecto = NULLIF(IdProyecto, -1), p.DescripcionFraccion = DescripcionFraccion, p.TIGI = TIGI, p.TIGE = TIGE, p.Peso = Peso,
    p.PesoNeto = PesoNeto, p.IdModeloEquivalente = NULLIF(IdModeloEquivalente, -1), p.NumerosSerie = COALESCE(NumerosSerie, 0),
    p.Vehiculo = COALESCE(Vehiculo, 0), p.AGranel = COALESCE(AGranel, 0), p.Commodity = COALESCE(Commodity, 0), p.Alto = Alto,
    p.Ancho = Ancho, p.Largo = Largo, p.NivelCritico = NULLIF(NivelCritico, -1), p.LineStopper = COALESCE(LineStopper, 0),
    p.Grupo = NULLIF(Grupo, -1), p.Familia = NULLIF(Familia, -1), p.SensitiveMaterial = COALESCE(SensitiveMaterial, 0), p.ECCN = ECCN,
    p.TipoLicencia = NULLIF(TipoLicencia, -1), p.HTSNonDutiable = HTSNonDutiable,
    -- the form passes decimal.MinValue for an empty value (it reaches here as the lowest DECIMAL(18,6)): none kept
    p.ValorNonDutiable = CASE WHEN ValorNonDutiable <= -999999999999 THEN NULL ELSE ValorNonDutiable END,
    p.ValorDutiable = CASE WHEN ValorDutiable <= -999999999999 THEN NULL ELSE ValorDutiable END, p.Hazmat = COALESCE(Hazmat, 0),
    p.IdPartType = NULLIF(TipoMaterialUS, -1), p.IdProcurementType = NULLIF(TipoProcurement, -1)
  WHERE p.IdParte = vId;
  SELECT vId;
END //
CREATE OR REPLACE PROCEDURE GT_AplicarSoloParte(IN IdParte INT, IN NumeroParte VARCHAR(50), IN IdUMP INT, IN IdUMC INT, IN Fraccion VARCHAR(20),
  IN IdAnexo INT, IN NumeroSerie VARCHAR(50), IN Descripcion VARCHAR(250), IN DescripcionIngles VARCHAR(250), IN IdCompania INT,
  IN Activo TINYINT, IN IdTipoMaterial INT, IN Peso DOUBLE, IN TipoParte INT, IN IdProyecto INT, IN IdPais INT,
  IN DescripcionFraccion VARCHAR(500), IN TIGI DOUBLE, IN TIGE DOUBLE, IN IdModeloEquivalente INT, IN NumerosSerie TINYINT,
  IN Vehiculo TINYINT, IN AGranel TINYINT, IN Commodity TINYINT, IN Alto DOUBLE, IN Ancho DOUBLE, IN Largo DOUBLE, IN NivelCritico INT,
  IN LineStopper TINYINT, IN Grupo INT, IN Familia INT, IN SensitiveMaterial TINYINT, IN ECCN VARCHAR(20), IN TipoLicencia INT,
  IN TipoMaterialUS INT, IN TipoProcurement INT, IN HTSNonDutiable VARCHAR(20), IN ValorNonDutiable DECIMAL(18,6),
  IN ValorDutiable DECIMAL(18,6), IN IdPaisEntidad INT, IN Hazmat TINYINT, IN PesoNeto DOUBLE, IN ReplicateAsModel TINYINT)
BEGIN
  CALL GT_AplicarPartes(IdParte, NumeroParte, IdUMP, IdUMC, Fraccion, IdAnexo, NumeroSerie, Descripcion, DescripcionIngles, IdCompania,
    Activo, IdTipoMaterial, Peso, TipoParte, IdProyecto, IdPais, DescripcionFraccion, TIGI, TIGE, IdModeloEquivalente, NumerosSerie,
    Vehiculo, AGranel, Commodity, Alto, Ancho, Largo, NivelCritico, LineStopper, Grupo, Familia, SensitiveMaterial, ECCN, TipoLicencia,
    TipoMaterialUS, TipoProcurement, HTSNonDutiable, ValorNonDutiable, ValorDutiable, IdPaisEntidad, Hazmat, PesoNeto, ReplicateAsModel);
END //
-- clsPartes.ConsultarXProveedores (PartesProveedor): the part's suppliers (customers of a model) with its number,
-- fraction and unit there; only those of the entity when IdEntidad is given
CREATE OR REPLACE PROCEDURE GT_ConsultarPartesXProveedores(IN IdParte INT, IN Culture VARCHAR(10), IN IdEntidad INT)
BEGIN
  SELECT pp.IdParteProveedor, e.RazonSocial AS Entidad, e.NumeroEntidad, pp.NumeroParteProveedor, pp.Fraccion,
         CASE WHEN Culture = 'en-US' THEN COALESCE(pa.Name, pa.Nombre) ELSE pa.Nombre END AS Pais,
         CASE WHEN Culture = 'en-US' THEN COALESCE(um.Name, um.Nombre) ELSE um.Nombre END AS UMC,
         pp.Precio, CASE WHEN Culture = 'en-US' THEN COALESCE(mo.Name, mo.Nombre) ELSE mo.Nombre END AS Moneda, pp.Alto, pp.Ancho, pp.Largo, pp.IdEntidad, pp.IdPais,
         pp.IdUnidadMedida AS IdUMC, pp.DescripcionFraccion,
         (SELECT x.Login FROM ST_PartXPlanner x WHERE x.IdParteProveedor = pp.IdParteProveedor) AS Planner,
         (SELECT b.Login FROM ST_PartXBuyer b WHERE b.IdParteProveedor = pp.IdParteProveedor) AS Buyer, pp.TransportType AS IdTipoTransporte,
         pp.IdEquipment AS IdEquipo, pp.Porcentaje, pp.DaysNotification AS DiasAntesNotificacion, pp.IdCarrier, pp.VencimientoCarrier,
         pp.IdCustomBroker AS IdAgenteAduanal, pp.VencimientoAgenteAduanal, pp.MetodoValoracion, pp.Peso, pp.SOLMEREN,
         pp.REV, pp.Status, pp.SupplierData, pp.IdSpecialProgram, pp.IdEligibilityStatus,
         pp.CertificateNumber, pp.EligibilityStartDate, pp.EligibilityEndDate
  FROM GT_PartesProveedor pp
  LEFT JOIN GT_ENTIDADES e ON e.IdEntidad = pp.IdEntidad
  LEFT JOIN GT_CATALOGOS pa ON pa.IdCatalogo = pp.IdPais
  LEFT JOIN GT_CATALOGOS um ON um.IdCatalogo = pp.IdUnidadMedida
  LEFT JOIN GT_CATALOGOS mo ON mo.IdCatalogo = pp.IdMoneda
  WHERE pp.IdParte = IdParte AND (IdEntidad IS NULL OR pp.IdEntidad = IdEntidad)
  ORDER BY pp.IdParteProveedor;
END //
-- clsPartes.AplicarPartesProveedor (PartesProveedor's Apply): adds the supplier's part (IdParteProveedor NULL or <= 0) or
-- changes it; gives its id. A fraction of a country that the country's fractions hold becomes the material's current HTS
-- code there (RelMaterialHTSCode: the former one ends), as ParteModeloBLL.UpdateRelMaterialHTSCodeV2 relates them.
CREATE OR REPLACE PROCEDURE GT_AplicarPartesProveedor(IN IdParteProveedor INT, IN IdParte INT, IN IdEntidad INT,
  IN NumeroParteProveedor VARCHAR(50), IN Fraccion VARCHAR(20), IN IdPais INT, IN IdUnidadMedida INT,
  IN DescripcionFraccion VARCHAR(500), IN Tipo VARCHAR(1), IN MetodoValoracion INT, IN Precio DECIMAL(18,6), IN IdMoneda INT,
  IN Alto DOUBLE, IN Ancho DOUBLE, IN Largo DOUBLE, IN Peso DOUBLE, IN Planner VARCHAR(50), IN Buyer VARCHAR(50),
  IN IdTipoTransporte INT, IN IdEquipo INT, IN Porcentaje DECIMAL(9,4), IN DiasAntesNotificacion INT, IN IdCarrier INT,
  IN VencimientoCarrier DATETIME, IN IdAgenteAduanal VARCHAR(50), IN VencimientoAgenteAduanal DATETIME, IN Seller VARCHAR(50),
  IN SOLMEREN VARCHAR(50), IN REV VARCHAR(50), IN Status VARCHAR(50), IN SupplierData VARCHAR(200), IN IdProgramManager VARCHAR(50),
  IN IdSpecialProgram INT, IN IdEligibilityStatus INT, IN CertificateNumber VARCHAR(50), IN EligibilityStartDate DATETIME,
  IN EligibilityEndDate DATETIME)
BEGIN
  DECLARE vId INT;
  DECLARE vFraccion INT;
  IF IdParteProveedor IS NULL OR IdParteProveedor <= 0 THEN
    INSERT INTO GT_PartesProveedor (IdParte, IdEntidad, NumeroParteProveedor, Fraccion, IdPais, IdUnidadMedida, DescripcionFraccion,
      Tipo, MetodoValoracion, Precio, IdMoneda, Porcentaje)
    VALUES (IdParte, IdEntidad, NumeroParteProveedor, Fraccion, IdPais, IdUnidadMedida, DescripcionFraccion, COALESCE(Tipo, 'P'),
      MetodoValoracion, Precio, IdMoneda, Porcentaje);
    SET vId = LAST_INSERT_ID();
  ELSE
    UPDATE GT_PartesProveedor pp SET pp.IdEntidad = IdEntidad, pp.NumeroParteProveedor = NumeroParteProveedor, pp.Fraccion = Fraccion,
      pp.IdPais = IdPais, pp.IdUnidadMedida = IdUnidadMedida, pp.DescripcionFraccion = DescripcionFraccion,
      pp.MetodoValoracion = MetodoValoracion, pp.Precio = Precio, pp.IdMoneda = IdMoneda, pp.Porcentaje = Porcentaje
    WHERE pp.IdParteProveedor = IdParteProveedor;
    SET vId = IdParteProveedor;
  END IF;
  -- the rest of the form (empty: NULL, -1, ''); planner and buyer also in their tables (the page's PartXPlanner/PartXBuyer
  -- insert then finds them and changes them)
  UPDATE GT_PartesProveedor pp SET pp.Alto = Alto, pp.Ancho = Ancho, pp.Largo = Largo, pp.Peso = Peso,
    pp.TransportType = NULLIF(IdTipoTransporte, -1), pp.IdEquipment = NULLIF(IdEquipo, -1), pp.DaysNotification = DiasAntesNotificacion,
    pp.IdCarrier = CASE WHEN IdCarrier > 0 THEN IdCarrier END, pp.VencimientoCarrier = VencimientoCarrier,
    pp.IdCustomBroker = NULLIF(NULLIF(IdAgenteAduanal, ''), '-1'), pp.VencimientoAgenteAduanal = VencimientoAgenteAduanal,
    pp.Seller = NULLIF(Seller, ''), pp.SOLMEREN = NULLIF(SOLMEREN, ''), pp.REV = NULLIF(REV, ''), pp.Status = NULLIF(Status, ''),
    pp.SupplierData = NULLIF(SupplierData, ''), pp.IdProgramManager = NULLIF(NULLIF(IdProgramManager, ''), '-1'),
    pp.IdSpecialProgram = NULLIF(IdSpecialProgram, -1), pp.IdEligibilityStatus = NULLIF(IdEligibilityStatus, -1),
    pp.CertificateNumber = NULLIF(CertificateNumber, ''), pp.EligibilityStartDate = EligibilityStartDate,
    pp.EligibilityEndDate = EligibilityEndDate
  WHERE pp.IdParteProveedor = vId;
  -- a price with its currency goes to the part's cost history (HistoricalCost: the page reads the latest back), as
  -- PartsXSupplierBLL keeps it: when it differs from the open one, that one ends and the new one starts
  IF IdMoneda > 0 AND Precio >= 0 AND NOT EXISTS (SELECT 1 FROM HistoricalCost h WHERE h.IdPart = IdParte AND h.IdSupplier = IdEntidad
      AND h.EndDateExpiration IS NULL AND h.Cost = Precio AND h.IdCurrency = IdMoneda) THEN
    UPDATE HistoricalCost h SET h.EndDateExpiration = NOW() WHERE h.IdPart = IdParte AND h.IdSupplier = IdEntidad AND h.EndDateExpiration IS NULL;
    INSERT INTO HistoricalCost (IdPart, IdSupplier, Cost, IdCurrency, InitialDateExpiration) VALUES (IdParte, IdEntidad, Precio, IdMoneda, NOW());
  END IF;
  IF NULLIF(Planner, '') IS NOT NULL THEN
    REPLACE INTO ST_PartXPlanner (IdParteProveedor, Login) VALUES (vId, Planner);
  END IF;
  IF NULLIF(Buyer, '') IS NOT NULL THEN
    REPLACE INTO ST_PartXBuyer (IdParteProveedor, Login) VALUES (vId, Buyer);
  END IF;
  SET vFraccion = (SELECT f.IdFraccion FROM GT_Fracciones f WHERE f.Fraccion = Fraccion AND f.IdPais = IdPais LIMIT 1);
  IF vFraccion IS NOT NULL AND NOT EXISTS (SELECT 1 FROM RelMaterialHTSCode r WHERE r.IdPartModel = IdParte AND r.IdFraccion = vFraccion AND r.DateEnd IS NULL) THEN
    UPDATE RelMaterialHTSCode r JOIN GT_Fracciones f ON f.IdFraccion = r.IdFraccion SET r.DateEnd = NOW()
    WHERE r.IdPartModel = IdParte AND f.IdPais = IdPais AND r.DateEnd IS NULL;
    INSERT INTO RelMaterialHTSCode (IdPartModel, IdFraccion, DateIni, ChangedBy) VALUES (IdParte, vFraccion, NOW(), Planner);
  END IF;
  SELECT vId;
END //
-- clsPartes.EliminarParteXProveedor
CREATE OR REPLACE PROCEDURE GT_EliminarParteXProveedor(IN IdParteProveedor INT)
BEGIN
  DELETE FROM GT_PartesProveedor WHERE GT_PartesProveedor.IdParteProveedor = IdParteProveedor;
END //
-- clsCatalogos.ConsultarMetodosValoracion: the valuation methods (GT_CATALOGOS domain 70703) that serve the operation
-- (PartesProveedor: 1 a supplier's part, import, 2 a customer's, export; StringVar1 1, 2 or 3 both)
CREATE OR REPLACE PROCEDURE GT_ConsultarMetodosValoracion(IN tipoOperacion VARCHAR(10), IN culture VARCHAR(10))
BEGIN
  SELECT c.IdCatalogo, CASE WHEN culture = 'en-US' THEN COALESCE(c.Name, c.Nombre) ELSE c.Nombre END AS MetodoValoracion
  FROM GT_CATALOGOS c WHERE c.IdDominio = 70703 AND c.Activo = 1
    AND (tipoOperacion IS NULL OR tipoOperacion NOT IN ('1', '2') OR COALESCE(c.StringVar1, '3') IN (tipoOperacion, '3'))
  ORDER BY 2;
END //
-- clsCatalogos.ConsultaLinea: the company's production lines
CREATE OR REPLACE PROCEDURE GT_ConsultaLineaXCompania(IN IdCompany INT)
BEGIN
  SELECT l.IdLine, l.Number, l.Description FROM Line l WHERE l.IdCompany = IdCompany ORDER BY l.Number;
END //
DELIMITER ;
-- (StringVar1: the operation a method serves, 1 import, 2 export, 3 both, which GT_ConsultarMetodosValoracion narrows by)
INSERT IGNORE INTO GT_CATALOGOS (IdCatalogo, IdDominio, Codigo, Nombre, Name, StringVar1, Activo) VALUES
  (70721, 70703, '1', 'Valor de transacción', 'Transaction value', '3', 1),
  (70722, 70703, '2', 'Valor de mercancías idénticas', 'Identical goods value', '3', 1);
UPDATE GT_CATALOGOS SET StringVar1 = '3' WHERE IdCatalogo IN (70721, 70722) AND StringVar1 IS NULL;
-- PartesProveedor's special programs (domain 70704) and eligibility statuses (70705) of a supplier's part
INSERT IGNORE INTO GT_CATALOGOS (IdCatalogo, IdDominio, Codigo, Nombre, Name, Activo) VALUES
  (70751, 70704, 'USMCA', 'T-MEC', 'USMCA', 1),
  (70752, 70704, 'GSP', 'Sistema Generalizado de Preferencias', 'Generalized System of Preferences', 1),
  (70761, 70705, 'E', 'Elegible', 'Eligible', 1),
  (70762, 70705, 'N', 'No elegible', 'Not eligible', 1);

DELIMITER //
-- clsOrdenesCompra.ConsultarEntidadXTipo (PartesProveedor's customs brokers): the company's entities of a type
CREATE OR REPLACE PROCEDURE GT_ConsultarEntidadXTipo(IN tipo CHAR(1), IN IdCompania INT, IN activo TINYINT)
BEGIN
  SELECT e.IdEntidad, e.NumeroEntidad, e.RazonSocial FROM GT_ENTIDADES e
  WHERE e.Tipo = tipo AND (e.IdEntidadP = IdCompania OR e.IdEntidad = IdCompania) AND (activo IS NULL OR activo = 0 OR e.Activo = 1)
  ORDER BY e.RazonSocial;
END //
DELIMITER ;

DELIMITER //
-- clsEntidad.Consultar / ConsultarDatosEntidad (PartesProveedor's supplier picked): GT_ConsultarEntidad, procedures.sql
DELIMITER ;

-- The substitutes of a bill-of-materials element, by priority (Pag_BillOfMaterials, Pop_AddMaterialSubstitute)
CREATE TABLE IF NOT EXISTS MaterialSubstitute (
  IdMaterialSubstitute INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdMaterialStructure INT NOT NULL,
  IdPartModel INT NOT NULL,
  Priority INT NOT NULL DEFAULT 1,
  RequiredQty DECIMAL(18,6) NOT NULL DEFAULT 0,
  ScrapQty DECIMAL(18,6) NOT NULL DEFAULT 0,
  WasteQty DECIMAL(18,6) NOT NULL DEFAULT 0
);
-- The seeded model's bill of materials: two screws and a nut
INSERT IGNORE INTO MaterialStructure (IdMaterialStructure, IdCompany, IdPartModelParent, IdPartModel, Item, RequiredQty, ScrapQty, WasteQty, IdUM, StartDate) VALUES
  (70701, 1, 70703, 70701, 1, 2, 0, 0, 70703, '2026-01-01'),
  (70702, 1, 70703, 70702, 2, 1, 0, 0, 70703, '2026-01-01');

-- The lead times of a supplier's part (PartsXSupplierDAL.UpdatePart) and the units of measure it may come in
ALTER TABLE GT_PartesProveedor ADD COLUMN IF NOT EXISTS DedicatedTime DECIMAL(9,2) NULL;
ALTER TABLE GT_PartesProveedor ADD COLUMN IF NOT EXISTS TransitTime DECIMAL(9,2) NULL;
ALTER TABLE GT_PartesProveedor ADD COLUMN IF NOT EXISTS HandlingTime DECIMAL(9,2) NULL;
ALTER TABLE GT_PartesProveedor ADD COLUMN IF NOT EXISTS TotalLeadTime DECIMAL(9,2) NULL;
-- PartesProveedor's measures (cm, kg), seller, SOLMEREN, REV, status, supplier data, program manager, special program,
-- eligibility and certificate, and the expirations of its default carrier and customs broker (GT_AplicarPartesProveedor;
-- the defaults themselves, transport type, equipment and days before notice are the columns modules 13, 27, 28 add)
ALTER TABLE GT_PartesProveedor ADD COLUMN IF NOT EXISTS Alto DOUBLE NULL, ADD COLUMN IF NOT EXISTS Ancho DOUBLE NULL,
  ADD COLUMN IF NOT EXISTS Largo DOUBLE NULL, ADD COLUMN IF NOT EXISTS Peso DOUBLE NULL, ADD COLUMN IF NOT EXISTS Seller VARCHAR(50) NULL,
  ADD COLUMN IF NOT EXISTS SOLMEREN VARCHAR(50) NULL, ADD COLUMN IF NOT EXISTS REV VARCHAR(50) NULL, ADD COLUMN IF NOT EXISTS Status VARCHAR(50) NULL,
  ADD COLUMN IF NOT EXISTS SupplierData VARCHAR(200) NULL, ADD COLUMN IF NOT EXISTS IdProgramManager VARCHAR(50) NULL,
  ADD COLUMN IF NOT EXISTS IdSpecialProgram INT NULL, ADD COLUMN IF NOT EXISTS IdEligibilityStatus INT NULL,
  ADD COLUMN IF NOT EXISTS CertificateNumber VARCHAR(50) NULL, ADD COLUMN IF NOT EXISTS EligibilityStartDate DATETIME NULL,
  ADD COLUMN IF NOT EXISTS EligibilityEndDate DATETIME NULL, ADD COLUMN IF NOT EXISTS VencimientoCarrier DATETIME NULL,
  ADD COLUMN IF NOT EXISTS VencimientoAgenteAduanal DATETIME NULL;
CREATE TABLE IF NOT EXISTS GT_PartesProveedorUMT (
  IdParteProveedor INT NOT NULL,
  IdUMT INT NOT NULL,
  PRIMARY KEY (IdParteProveedor, IdUMT)
);
DELIMITER //
CREATE OR REPLACE PROCEDURE GT_ConsultarPartesProveedorUMT(IN IdParteProveedor INT)
BEGIN
  SELECT u.IdUMT, c.Nombre FROM GT_PartesProveedorUMT u JOIN GT_CATALOGOS c ON c.IdCatalogo = u.IdUMT
  WHERE u.IdParteProveedor = IdParteProveedor;
END //
CREATE OR REPLACE PROCEDURE GT_InsertarPartesProveedorUMT(IN IdParteProveedor INT, IN IdUMT INT)
BEGIN
  INSERT IGNORE INTO GT_PartesProveedorUMT (IdParteProveedor, IdUMT) VALUES (IdParteProveedor, IdUMT);
END //
CREATE OR REPLACE PROCEDURE GT_EliminarPartesProveedorUMT(IN IdParteProveedor INT)
BEGIN
  DELETE FROM GT_PartesProveedorUMT WHERE GT_PartesProveedorUMT.IdParteProveedor = IdParteProveedor;
END //
DELIMITER ;

-- The FDA measurement units (GT_CATALOGOS domain 70702) related to a unit of measure (Pop_FDACodes)
CREATE TABLE IF NOT EXISTS FDAMeasurementUnitCatalogo (
  IdCatalogo INT NOT NULL,
  IdFDAMeasurementUnit INT NOT NULL,
  PRIMARY KEY (IdCatalogo, IdFDAMeasurementUnit)
);
-- FDA storage statuses (domain 70701, Pop_FDAClassification) and FDA measurement units (domain 70702, Pop_FDACodes)
INSERT IGNORE INTO GT_CATALOGOS (IdCatalogo, IdDominio, Codigo, Nombre, Name, Activo) VALUES
  (70731, 70701, 'A', 'Ambiente', 'Ambient', 1),
  (70732, 70701, 'R', 'Refrigerado', 'Refrigerated', 1),
  (70733, 70701, 'F', 'Congelado', 'Frozen', 1),
  (70741, 70702, 'KG', 'Kilogramo', 'Kilogram', 1),
  (70742, 70702, 'LB', 'Libra', 'Pound', 1),
  (70743, 70702, 'PCS', 'Piezas', 'Pieces', 1);
INSERT IGNORE INTO FDAMeasurementUnitCatalogo (IdCatalogo, IdFDAMeasurementUnit) VALUES (70701, 70741);

-- The costs a supplier has given a part over time (PartesProveedor's current price)
CREATE TABLE IF NOT EXISTS HistoricalCost (
  IdHistoricalCost INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdPart INT NOT NULL,
  IdSupplier INT NOT NULL,
  Cost DECIMAL(18,6) NOT NULL,
  IdCurrency INT NULL,
  InitialDateExpiration DATETIME NULL,
  EndDateExpiration DATETIME NULL
);

-- The default customs brokers a customer's model has had (PartesProveedor: HistoricCustomBrokerDAL)
CREATE TABLE IF NOT EXISTS HistoricCustomBroker (
  IdHistoricCustomBroker INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdParteProveedor INT NOT NULL,
  CustomBroker VARCHAR(50) NULL,
  CustomBrokerExpiration DATETIME NULL,
  ModifiedDate DATETIME NOT NULL
);

-- The customs identifiers given to a material (Pop_IdentificadoresXMaterial)
CREATE TABLE IF NOT EXISTS GT_IdentificadoresXMaterial (
  IdIdentificadorXMaterial INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdParte INT NOT NULL,
  IdIdentificador INT NOT NULL,
  Identificador VARCHAR(5) NOT NULL,
  Descripcion VARCHAR(200) NULL,
  Complemento1 VARCHAR(50) NULL,
  Complemento2 VARCHAR(50) NULL,
  Complemento3 VARCHAR(50) NULL,
  IdClavePedimento INT NULL
);

DELIMITER //
-- clsPrepedimento.ConsultarUMAnexo22 (the part form's tariff unit list): the units of measure (domain 15) with their Annex 22 code
-- GT_ConsultarUMAnexo22 (the Annex 22 units, domain 10330): in 03-pedimentos.sql
DELIMITER ;

-- The part form's (Partes.aspx) lists: critical levels, export license types, US material (part) types, procurement types
CREATE TABLE IF NOT EXISTS CriticalLevel (
  IdCriticalLevel INT NOT NULL PRIMARY KEY,
  Code VARCHAR(10) NOT NULL,
  Description VARCHAR(100) NOT NULL,
  DescriptionEn VARCHAR(100) NULL
);
INSERT IGNORE INTO CriticalLevel (IdCriticalLevel, Code, Description, DescriptionEn) VALUES
  (70701, 'A', 'Crítico', 'Critical'), (70702, 'B', 'Normal', 'Normal');
CREATE TABLE IF NOT EXISTS TypeLicense (
  IdTypeLicense INT NOT NULL PRIMARY KEY,
  Description VARCHAR(300) NOT NULL
);
INSERT IGNORE INTO TypeLicense (IdTypeLicense, Description) VALUES
  (70701, 'NLR - No License Required'), (70702, 'EAR99 - Subject to the EAR, not on the Commerce Control List');
CREATE TABLE IF NOT EXISTS PartType (
  IdPartType INT NOT NULL PRIMARY KEY,
  Code VARCHAR(10) NOT NULL,
  Description VARCHAR(100) NOT NULL,
  DescriptionEn VARCHAR(100) NULL
);
INSERT IGNORE INTO PartType (IdPartType, Code, Description, DescriptionEn) VALUES
  (70701, 'RM', 'Materia prima', 'Raw material'), (70702, 'FG', 'Producto terminado', 'Finished good');
CREATE TABLE IF NOT EXISTS ProcurementType (
  IdProcurementType INT NOT NULL PRIMARY KEY,
  Description VARCHAR(100) NOT NULL,
  DescriptionEn VARCHAR(100) NULL
);
INSERT IGNORE INTO ProcurementType (IdProcurementType, Description, DescriptionEn) VALUES
  (70701, 'Compra', 'Purchased'), (70702, 'Fabricación', 'Manufactured');

-- The tariff units of measure of a part (clsPartes.*PartesUMT, the part form)
CREATE TABLE IF NOT EXISTS GT_PartesUMT (
  IdParte INT NOT NULL,
  IdUMT INT NOT NULL,
  PRIMARY KEY (IdParte, IdUMT)
);
DELIMITER //
-- clsPartes.EliminarCatalogosXParte / AplicarCatalogosXParte (the part form's business units and production lines)
-- (the form saves again the lines, domain 25, and families, 24, it shows; the business units, 28, kept by ParteCatalogos stay)
CREATE OR REPLACE PROCEDURE GT_EliminarCatalogosXParte(IN IdParte INT)
BEGIN
  DELETE FROM GT_CatalogosXParte WHERE GT_CatalogosXParte.IdParte = IdParte
    AND GT_CatalogosXParte.IdCatalogo IN (SELECT c.IdCatalogo FROM GT_CATALOGOS c WHERE c.IdDominio IN (24, 25));
END //
CREATE OR REPLACE PROCEDURE GT_AplicarCatalogosXParte(IN IdParte INT, IN IdCatalogo INT, IN IdDominio INT)
BEGIN
  -- the entry of the list's domain (the part form: production lines 25, families 24)
  INSERT IGNORE INTO GT_CatalogosXParte (IdParte, IdCatalogo)
  SELECT IdParte, c.IdCatalogo FROM GT_CATALOGOS c WHERE c.IdCatalogo = IdCatalogo AND (IdDominio IS NULL OR IdDominio <= 0 OR c.IdDominio = IdDominio);
END //
-- clsPartes.ConsultarPartesUMT / InsertarPartesUMT / EliminarPartesUMT
CREATE OR REPLACE PROCEDURE GT_ConsultarPartesUMT(IN IdParte INT)
BEGIN
  SELECT u.IdParte, u.IdUMT, c.Codigo, c.Nombre FROM GT_PartesUMT u LEFT JOIN GT_CATALOGOS c ON c.IdCatalogo = u.IdUMT
  WHERE u.IdParte = IdParte;
END //
CREATE OR REPLACE PROCEDURE GT_InsertarPartesUMT(IN IdParte INT, IN IdUMT INT)
BEGIN
  INSERT IGNORE INTO GT_PartesUMT (IdParte, IdUMT) VALUES (IdParte, IdUMT);
END //
CREATE OR REPLACE PROCEDURE GT_EliminarPartesUMT(IN IdParte INT)
BEGIN
  DELETE FROM GT_PartesUMT WHERE GT_PartesUMT.IdParte = IdParte;
END //
-- clsFacturas.ActualizarFraccionDetalles (the part form, after its tariff unit is kept): the invoice lines of the part;
-- FacturaDetalle keeps no fraction of its own (its lines read the part's), so there is nothing to copy to them
CREATE OR REPLACE PROCEDURE ST_ActualizaFraccionDetalleFactura(IN IdParte INT)
BEGIN
  SELECT d.IdDetalleFactura, d.IdFactura, d.IdParte, p.Fraccion
  FROM FacturaDetalle d JOIN Parte p ON p.IdParte = d.IdParte
  WHERE d.IdParte = IdParte;
END //
DELIMITER ;

-- Non-coded part numbers of a company and their default logistic route (PartsInfoBLL, the part form's route)
CREATE TABLE IF NOT EXISTS PartsInfo (
  IdPartsInfo INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCompany INT NOT NULL,
  PartNumber VARCHAR(50) NOT NULL,
  IdDefaultRoute INT NULL
);

-- PartsModelsReport (Reportes' report 75, "Parts and models"): the company's parts (Type P) or models (M) with their
-- descriptions, Mexican HTS code (the part's fraction) and American one (its current HTS code of the United States,
-- RelMaterialHTSCode), units of purchase (IdUMP), tariff (the fraction's IdUMT) and commerce (IdUMC), material type
-- (domain 21), weights and status; every filter left empty (NULL, 0, -1) takes all
ALTER TABLE Parte ADD COLUMN IF NOT EXISTS IdUMC INT NULL;
-- the part form's US material type (PartType) and procurement type (ProcurementType), which GT_AplicarPartes keeps and
-- SelectObjectParteModelo reads back
ALTER TABLE Parte ADD COLUMN IF NOT EXISTS IdPartType INT NULL, ADD COLUMN IF NOT EXISTS IdProcurementType INT NULL;
UPDATE Parte SET IdTipoMaterial = 5, IdUMC = 70703, PesoNeto = 0.010, Peso = 0.012 WHERE IdParte = 70701 AND IdTipoMaterial IS NULL;
UPDATE Parte SET IdTipoMaterial = 5, IdUMC = 70703, PesoNeto = 0.005, Peso = 0.006 WHERE IdParte = 70702 AND IdTipoMaterial IS NULL;
UPDATE Parte SET IdTipoMaterial = 6, IdUMC = 70703, PesoNeto = 2.500, Peso = 3.000 WHERE IdParte = 70703 AND IdTipoMaterial IS NULL;
-- the parts seeded without units that notice, order and invoice lines use have both, as their lines: MP-901, MP-902, PT-903,
-- PT-904 (Pag_MaxMinConfiguration's destination takes its unit) and module 01's brake parts, P07-ARANDELA in this
-- module's pieces (70703, the unit list's: domain 15)
UPDATE Parte SET IdUMP = 70703, IdUMC = 70703 WHERE IdParte IN (901, 902, 903, 904, 10101, 10102) AND IdUMC IS NULL;
UPDATE Parte SET IdUMP = 70703, IdUMC = 70703 WHERE IdParte = 70704 AND IdUMC IS NULL;
INSERT IGNORE INTO GT_Fracciones (IdFraccion, IdPais, Fraccion, Descripcion, IdUMT, Arancel, Activo) VALUES
  (70703, 2, '7318152065', 'Other screws and bolts, of iron or steel', 70701, 0, 1);
INSERT IGNORE INTO RelMaterialHTSCode (IdRelMaterialHTSCode, IdPartModel, IdFraccion, DateIni, DateEnd, ChangedBy) VALUES
  (70704, 70701, 70703, '2026-02-01', NULL, 'admin');
DELIMITER //
CREATE OR REPLACE PROCEDURE ST_PartModelReport(IN Type VARCHAR(1), IN MaterialNumber VARCHAR(50), IN DescriptionSpanish VARCHAR(250),
  IN DescriptionEnglish VARCHAR(250), IN AmericanHTS VARCHAR(20), IN MexicanHTS VARCHAR(20), IN IdMaterialType INT,
  IN MaterialDescription VARCHAR(200), IN Active VARCHAR(1), IN IdPUM INT, IN PUMDescription VARCHAR(200), IN IdTUM INT,
  IN TUMDescription VARCHAR(200), IN IdCUM INT, IN CUMDescription VARCHAR(200), IN NetWeight DECIMAL(18,6),
  IN ToNetWeight DECIMAL(18,6), IN GrossWeight DECIMAL(18,6), IN ToGrossWeight DECIMAL(18,6), IN IdCompany INT,
  IN Culture VARCHAR(10))
BEGIN
  SELECT r.MaterialNumber, r.Type, r.DescriptionSpanish, r.DescriptionEnglish, r.MexicanHTSCode, r.AmericanHTSCode,
         r.PUM, r.PUMDescription, r.TUM, r.TUMDescription, r.CUM, r.CUMDescription, r.MaterialType, r.MaterialTypeDescription,
         r.NetWeight, r.GrossWeight, r.Active
  FROM (
    SELECT p.NumeroParteCompania AS MaterialNumber, p.Tipo AS Type, p.DescParte AS DescriptionSpanish,
           p.DescParteIngles AS DescriptionEnglish, p.Fraccion AS MexicanHTSCode,
           (SELECT f.Fraccion FROM RelMaterialHTSCode h JOIN GT_Fracciones f ON f.IdFraccion = h.IdFraccion
            WHERE h.IdPartModel = p.IdParte AND h.DateEnd IS NULL AND f.IdPais = 2 LIMIT 1) AS AmericanHTSCode,
           p.IdUMP, up.Codigo AS PUM, IF(Culture = 'en-US', COALESCE(up.Name, up.Nombre), up.Nombre) AS PUMDescription,
           ut.IdCatalogo AS IdUMT, ut.Codigo AS TUM, IF(Culture = 'en-US', COALESCE(ut.Name, ut.Nombre), ut.Nombre) AS TUMDescription,
           p.IdUMC, uc.Codigo AS CUM, IF(Culture = 'en-US', COALESCE(uc.Name, uc.Nombre), uc.Nombre) AS CUMDescription,
           p.IdTipoMaterial, mt.Codigo AS MaterialType,
           IF(Culture = 'en-US', COALESCE(mt.Name, mt.Nombre), mt.Nombre) AS MaterialTypeDescription,
           p.PesoNeto AS NetWeight, p.Peso AS GrossWeight, p.Activo AS Active
    FROM Parte p
      LEFT JOIN GT_CATALOGOS up ON up.IdCatalogo = p.IdUMP
      LEFT JOIN GT_CATALOGOS ut ON ut.IdCatalogo = (SELECT f.IdUMT FROM GT_Fracciones f
                                                    WHERE f.Fraccion = p.Fraccion AND f.IdPais = p.IdPais LIMIT 1)
      LEFT JOIN GT_CATALOGOS uc ON uc.IdCatalogo = p.IdUMC
      LEFT JOIN GT_CATALOGOS mt ON mt.IdCatalogo = p.IdTipoMaterial
    WHERE p.IdCompania = IdCompany
  ) r
  WHERE (Type IS NULL OR Type = '' OR r.Type = Type)
    AND (MaterialNumber IS NULL OR r.MaterialNumber LIKE CONCAT('%', MaterialNumber, '%'))
    AND (DescriptionSpanish IS NULL OR r.DescriptionSpanish LIKE CONCAT('%', DescriptionSpanish, '%'))
    AND (DescriptionEnglish IS NULL OR r.DescriptionEnglish LIKE CONCAT('%', DescriptionEnglish, '%'))
    AND (AmericanHTS IS NULL OR r.AmericanHTSCode LIKE CONCAT('%', AmericanHTS, '%'))
    AND (MexicanHTS IS NULL OR r.MexicanHTSCode LIKE CONCAT('%', MexicanHTS, '%'))
    AND (IdMaterialType IS NULL OR IdMaterialType <= 0 OR r.IdTipoMaterial = IdMaterialType)
    AND (MaterialDescription IS NULL OR r.MaterialTypeDescription LIKE CONCAT('%', MaterialDescription, '%'))
    AND (Active IS NULL OR Active = '' OR r.Active = Active)
    AND (IdPUM IS NULL OR IdPUM <= 0 OR r.IdUMP = IdPUM)
    AND (PUMDescription IS NULL OR r.PUMDescription LIKE CONCAT('%', PUMDescription, '%'))
    AND (IdTUM IS NULL OR IdTUM <= 0 OR r.IdUMT = IdTUM)
    AND (TUMDescription IS NULL OR r.TUMDescription LIKE CONCAT('%', TUMDescription, '%'))
    AND (IdCUM IS NULL OR IdCUM <= 0 OR r.IdUMC = IdCUM)
    AND (CUMDescription IS NULL OR r.CUMDescription LIKE CONCAT('%', CUMDescription, '%'))
    AND (NetWeight IS NULL OR NetWeight < 0 OR r.NetWeight >= NetWeight)
    AND (ToNetWeight IS NULL OR ToNetWeight < 0 OR r.NetWeight <= ToNetWeight)
    AND (GrossWeight IS NULL OR GrossWeight < 0 OR r.GrossWeight >= GrossWeight)
    AND (ToGrossWeight IS NULL OR ToGrossWeight < 0 OR r.GrossWeight <= ToGrossWeight)
  ORDER BY r.MaterialNumber;
END //
DELIMITER ;

-- MaterialReport (ST_SelectMaterial): the company's materials of a type (P part, M model; NULL both), their columns
-- named after the report's parameters (GenerateParameters)
DELIMITER //
CREATE OR REPLACE PROCEDURE ST_SelectMaterial(IN idCompany INT, IN culture VARCHAR(10), IN Screen TINYINT, IN Type VARCHAR(1))
BEGIN
  SELECT p.NumeroParteCompania AS CompanyMaterial, p.DescParte AS Descripcion, p.DescParteIngles AS Description,
         ump.Codigo AS UMP, p.Fraccion AS MexicanHTS, p.HTSNonDutiable AS AmericanHTS, umt.Codigo AS UMT,
         IF(culture LIKE 'es%', umt.Nombre, umt.Name) AS UMTDescription, ax.Nombre AS ClasificationAnnex,
         IF(culture LIKE 'es%', tm.Nombre, tm.Name) AS MaterialType, p.ECCN, p.Activo AS Active
  FROM Parte p LEFT JOIN GT_CATALOGOS ump ON ump.IdCatalogo = p.IdUMP LEFT JOIN GT_CATALOGOS umt ON umt.IdCatalogo = p.IdUMC
    LEFT JOIN GT_CATALOGOS ax ON ax.IdCatalogo = p.IdAnexo LEFT JOIN GT_CATALOGOS tm ON tm.IdCatalogo = p.IdTipoMaterial
  WHERE p.IdCompania = idCompany AND (Type IS NULL OR Type = '' OR p.Tipo = Type)
  ORDER BY p.Tipo, p.NumeroParteCompania;
END //
-- MissingConversionsReport (ST_SelectMissingConversionsUMPCatalogoBOM): the parts of the company's actual BOMs whose
-- unit there is not the part's purchase unit (UMP) and no active conversion (the part's or a general one) goes from it
-- to the UMP (a unit of measure by its code: of domain 15, the UMP's and ConversionesUM's)
CREATE OR REPLACE PROCEDURE ST_SelectMissingConversionsUMPCatalogoBOM(IN idCompany INT, IN culture VARCHAR(10), IN Screen TINYINT)
BEGIN
  SELECT DISTINCT p.NumeroParteCompania AS NumeroParte, CASE WHEN culture LIKE 'en%' THEN COALESCE(NULLIF(p.DescParteIngles, ''), p.DescParte) ELSE p.DescParte END AS Descripcion,
         COALESCE(bu.Codigo, a.UnitOfMeasure) AS UMActualBOM, ump.Codigo AS UMPCatalogo
  FROM MaterialStructureActual a JOIN Parte p ON p.IdParte = a.IdPart
    LEFT JOIN GT_CATALOGOS bu ON bu.IdCatalogo = a.IdUOM LEFT JOIN GT_CATALOGOS ump ON ump.IdCatalogo = p.IdUMP
  WHERE a.IdCompany = idCompany
    AND NOT (COALESCE(a.IdUOM, -1) = COALESCE(p.IdUMP, -2) OR COALESCE(a.UnitOfMeasure, '') = COALESCE(ump.Codigo, '-'))
    AND NOT EXISTS (SELECT 1 FROM GT_ConversionesUnidadesMedida c
                    WHERE c.Activo = 1 AND c.IdUMDestino = p.IdUMP AND (c.IdParte IS NULL OR c.IdParte = p.IdParte)
                      AND (c.IdUMOrigen = a.IdUOM OR c.IdUMOrigen = (SELECT u.IdCatalogo FROM GT_CATALOGOS u WHERE u.IdDominio = 15 AND u.Codigo = a.UnitOfMeasure LIMIT 1)))
  ORDER BY p.NumeroParteCompania;
END //
DELIMITER ;
-- whether an element of the bill of materials goes to the ERP (Pag_BillOfMaterials' EnableERP)
ALTER TABLE MaterialStructure ADD COLUMN IF NOT EXISTS ERPEnable TINYINT(1) NOT NULL DEFAULT 0;

-- The HTS configuration log (MaterialHTSConfigDetail): a line of each loaded parts' HTS file, with its message, read by
-- Pag_HTSConfigReportLog (ST_HTSConfigurationReport: the company's lines of the filters given, NULL all; the dates as
-- the page hands them over, text)
CREATE TABLE IF NOT EXISTS MaterialHTSConfigDetail (
  IdMaterialHTSConfigDetail INT AUTO_INCREMENT PRIMARY KEY,
  IdCompany INT NOT NULL,
  FileName VARCHAR(255) NULL,
  LoadDate DATETIME NOT NULL,
  PartNum VARCHAR(50) NULL,
  PartDescSpanish VARCHAR(500) NULL,
  PartDescEnglish VARCHAR(500) NULL,
  UM VARCHAR(20) NULL,
  USHTSCode VARCHAR(20) NULL,
  CanHTS VARCHAR(20) NULL,
  HTSMexImp VARCHAR(20) NULL,
  HTSMexExp VARCHAR(20) NULL,
  ValidRegister TINYINT(1) NOT NULL DEFAULT 1,
  LogMessage VARCHAR(1000) NULL
);
INSERT IGNORE INTO MaterialHTSConfigDetail (IdMaterialHTSConfigDetail, IdCompany, FileName, LoadDate, PartNum, PartDescSpanish,
  PartDescEnglish, UM, USHTSCode, CanHTS, HTSMexImp, HTSMexExp, ValidRegister, LogMessage) VALUES
  (1, 1, 'FraccionesMateriales.xlsx', '2026-11-16 10:00:00', 'P-1001', 'Tornillo de acero', 'Steel screw', 'PZA', '7318.15.20', '7318.15.00', '73181504', '73181504', 1, NULL),
  (2, 1, 'FraccionesMateriales.xlsx', '2026-11-16 10:00:00', 'P-1002', 'Arnés eléctrico', 'Wire harness', 'PZA', '8544.30.00', '8544.30.00', '85443099', NULL, 0, 'Fracción de exportación no encontrada');
DELIMITER //
CREATE OR REPLACE PROCEDURE ST_HTSConfigurationReport(IN FileName VARCHAR(255), IN PartNumber VARCHAR(50), IN StartDate VARCHAR(40),
  IN EndDate VARCHAR(40), IN PartDescSpanish VARCHAR(500), IN PartDescEnglish VARCHAR(500), IN UM VARCHAR(20), IN USHTSCode VARCHAR(20),
  IN ImpMexHTSCode VARCHAR(20), IN ExpMexHTSCode VARCHAR(20), IN CanHTSCode VARCHAR(20), IN ValidRegister VARCHAR(5), IN IdCompany INT)
BEGIN
  SELECT d.FileName, d.LoadDate, d.PartNum, d.PartDescSpanish, d.PartDescEnglish, d.UM, d.USHTSCode, d.CanHTS, d.HTSMexImp,
         d.HTSMexExp, d.ValidRegister, d.LogMessage
  FROM MaterialHTSConfigDetail d
  WHERE d.IdCompany = IdCompany AND (FileName IS NULL OR d.FileName LIKE CONCAT('%', FileName, '%'))
    AND (PartNumber IS NULL OR d.PartNum LIKE CONCAT('%', PartNumber, '%'))
    AND (StartDate IS NULL OR d.LoadDate >= ST_FechaTexto(LEFT(StartDate, 10)))
    AND (EndDate IS NULL OR d.LoadDate < ST_FechaTexto(LEFT(EndDate, 10)) + INTERVAL 1 DAY)
    AND (PartDescSpanish IS NULL OR d.PartDescSpanish LIKE CONCAT('%', PartDescSpanish, '%'))
    AND (PartDescEnglish IS NULL OR d.PartDescEnglish LIKE CONCAT('%', PartDescEnglish, '%'))
    AND (UM IS NULL OR d.UM = UM) AND (USHTSCode IS NULL OR d.USHTSCode LIKE CONCAT('%', USHTSCode, '%'))
    AND (ImpMexHTSCode IS NULL OR d.HTSMexImp LIKE CONCAT('%', ImpMexHTSCode, '%'))
    AND (ExpMexHTSCode IS NULL OR d.HTSMexExp LIKE CONCAT('%', ExpMexHTSCode, '%'))
    AND (CanHTSCode IS NULL OR d.CanHTS LIKE CONCAT('%', CanHTSCode, '%'))
    AND (ValidRegister IS NULL OR d.ValidRegister = (ValidRegister IN ('True', '1')))
  ORDER BY d.LoadDate, d.IdMaterialHTSConfigDetail;
END //
DELIMITER ;

-- Pop_IdentificadoresXMaterial's add, edit and delete write the action log (LogActionBLL reads the page's form by its file name)
INSERT IGNORE INTO WebForms (IdWebForm, WebFormName) VALUES (10701, 'Pop_IdentificadoresXMaterial.aspx');

DELIMITER //
-- clsPartes.ConsultarTipoXIDParte (Partes.aspx's load: a service part 'S' hides its material fields): the part's type
CREATE OR REPLACE PROCEDURE GT_ConsultarTipoXIdParte(IN IdParte INT)
BEGIN
  SELECT p.Tipo FROM Parte p WHERE p.IdParte = IdParte;
END //
-- clsPartes.ValidarInsert (PartesProveedor's save, for each production line ticked): how many times the supplier part's
-- part is already on the line (PartsByProductionLines)
CREATE OR REPLACE PROCEDURE GT_ValidarUbicacionXParte(IN IdParteProveedor INT, IN IdUbicacion INT)
BEGIN
  SELECT COUNT(*) FROM PartsByProductionLines l JOIN GT_PartesProveedor pp ON pp.IdParte = l.IdParte
  WHERE pp.IdParteProveedor = IdParteProveedor AND l.IdLine = IdUbicacion;
END //
-- clsPartes.GuardarUbicacionXParte (the same, when it is not yet there): puts the supplier part's part on the line
CREATE OR REPLACE PROCEDURE GT_GuardarUbicacionXParte(IN IdParteProveedor INT, IN IdUbicacion INT)
BEGIN
  INSERT INTO PartsByProductionLines (IdLine, IdParte) SELECT IdUbicacion, pp.IdParte FROM GT_PartesProveedor pp
  WHERE pp.IdParteProveedor = IdParteProveedor;
END //
DELIMITER ;

-- The invoice INV-A901 the seeded pedimento 6000901's items 901 and 902 came with (supplier 903, as INV-A902's of 6000902):
-- the forecast simulator (SimulatorForecastPiecesPartsReport) shows the invoice, supplier, part and price of the items it takes
INSERT IGNORE INTO Factura (IdFactura, NumeroFactura, IdCompania, IdMoneda, Estatus, IdProveedor, FechaFactura, Tipo) VALUES
  (70901, 'INV-A901', 1, 1902, 1, 903, '2026-01-05', 'C');
INSERT IGNORE INTO FacturaDetalle (IdDetalleFactura, IdFactura, Item, IdParte, CantidadUMC, IdUMC, PrecioUnitario) VALUES
  (70901, 70901, 1, 901, 1000, 10325, 2.5), (70902, 70901, 2, 902, 5000, 10326, 0.1);
UPDATE GT_DetallePrepedimento SET IdDetalleFactura = 70901 WHERE IdDetallePrepedimento = 901 AND IdDetalleFactura IS NULL;
UPDATE GT_DetallePrepedimento SET IdDetalleFactura = 70902 WHERE IdDetallePrepedimento = 902 AND IdDetalleFactura IS NULL;

-- PartsFeedBLL.TaskPartsFeed (task TaskPartsFeed): each parts feed file read from a company's FTP (Pag_PartsFeedConfigFTP)
-- and its lines, with what applying each line to the company's parts gave
CREATE TABLE IF NOT EXISTS PartsFeed (
  IdPartsFeed INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  FileName VARCHAR(300) NULL,
  FileRecords INT NOT NULL DEFAULT 0,
  StartDateUTC DATETIME NULL,
  EndDateUTC DATETIME NULL
);
CREATE TABLE IF NOT EXISTS PartsFeedDetail (
  IdPartsFeedDetail INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdPartsFeed INT NOT NULL,
  Status VARCHAR(50) NULL,
  ProductNumber VARCHAR(50) NULL,
  ProductDescription VARCHAR(500) NULL,
  USHTSClassification1 VARCHAR(20) NULL,
  MXHSClassification1 VARCHAR(20) NULL,
  FTA VARCHAR(50) NULL,
  FTAStartDate DATETIME NULL,
  FTAEndDate DATETIME NULL,
  FTANotApplicable TINYINT(1) NOT NULL DEFAULT 0,
  LogMessage TEXT NULL,
  IsValid TINYINT(1) NOT NULL DEFAULT 0
);
-- the certification statuses the parts feed gives a supplier's part under USMCA (01 certified, 50 not applicable)
INSERT IGNORE INTO GT_CATALOGOS (IdCatalogo, IdDominio, Codigo, Nombre, Name, Activo) VALUES
  (70763, 70705, '01', 'Certificado', 'Certified', 1),
  (70764, 70705, '50', 'No aplica', 'Not applicable', 1);
-- WSTransfer's BOM, BOM_Actual, modelMasterHeader and MaterialVariances documents (MaterialStructureBLL, MaterialStructureActualBLL, ParteModeloBLL, MaterialVariancesBLL): their types without XSD or XSLT
INSERT IGNORE INTO ST_WebService (IdWebService, WebServiceName, Name, Url, Xsd, Xslt, DisplayName, Active) VALUES
  (701, 'WSTransfer', 'BOM', NULL, '', '', 'Estructuras de materiales', 1), (702, 'WSTransfer', 'BOM_Actual', NULL, '', '', 'Estructuras de materiales reales', 1),
  (703, 'WSTransfer', 'modelMasterHeader', NULL, '', '', 'Modelos', 1), (704, 'WSTransfer', 'MaterialVariances', NULL, '', '', 'Variaciones de materiales', 1);
