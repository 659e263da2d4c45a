-- Module 19 (landed cost, accounting, banking and currencies): the rights its pages check and the menu's options
-- (GT_OBJECTS, granted to the seeded administrator's group 1), the catalogue entries its drop-downs list (banks,
-- currencies, states, cities), the stored procedures of clsCuentasBancarias (bank accounts and the patents authorized
-- on them) and of the catalogue lookups they use, and a few rows of what the pages list. Re-runnable.

-- Pages (Type P, the menu's Role) and the rights inside them (Type R). The ids the pages check: CuentasBancarias
-- 924 (open the company's accounts) and 923 (add and change them; Autorizaciones 968, module 01); TipoCambio 965
-- (966 apply, 967 search, 1603 delete); FactorMoneda 962 (963, 964, 1604); Monedas 697 (720, 721); ConceptosCostos
-- 979 (980, 981); EstructuraCostos and CostosHistoricos 978 (906); CostoEstandar 904; Pag_ReporteActivosFijos 1709;
-- the landed cost charts 1153 (purchase invoices) and 1154 (sales invoices); the pages that check none get ids of
-- module 19 (11901-11909).
INSERT IGNORE INTO GT_OBJECTS (IdObject, IdObjectP, Type, Nombre, Name, Url) VALUES
  (924, NULL, 'P', 'Cuentas bancarias', 'Bank accounts', '/Forms/CuentasBancarias.aspx?IdEntidad=1&Master=normal'),
  (923, 924, 'R', 'Agregar y cambiar cuentas bancarias de compañías', 'Add and change company bank accounts', NULL),
  (965, NULL, 'P', 'Tipo de cambio', 'Exchange rate', '/Formas/TipoCambio.aspx'),
  (966, 965, 'R', 'Aplicar tipos de cambio', 'Apply exchange rates', NULL),
  (967, 965, 'R', 'Buscar tipos de cambio', 'Search exchange rates', NULL),
  (1603, 965, 'R', 'Eliminar tipos de cambio', 'Delete exchange rates', NULL),
  (962, NULL, 'P', 'Factor moneda', 'Currency factor', '/Formas/FactorMoneda.aspx'),
  (963, 962, 'R', 'Aplicar factores de moneda', 'Apply currency factors', NULL),
  (964, 962, 'R', 'Buscar factores de moneda', 'Search currency factors', NULL),
  (1604, 962, 'R', 'Eliminar factores de moneda', 'Delete currency factors', NULL),
  (697, NULL, 'P', 'Monedas', 'Currencies', '/Formas/Monedas.aspx'),
  (720, 697, 'R', 'Aplicar monedas', 'Apply currencies', NULL),
  (721, 697, 'R', 'Buscar monedas', 'Search currencies', NULL),
  (979, NULL, 'P', 'Conceptos de costos', 'Cost concepts', '/Formas/ConceptosCostos.aspx'),
  (980, 979, 'R', 'Aplicar conceptos de costos', 'Apply cost concepts', NULL),
  (981, 979, 'R', 'Buscar conceptos de costos', 'Search cost concepts', NULL),
  (978, NULL, 'R', 'Estructura de costos', 'Cost structure', NULL),
  (906, NULL, 'P', 'Costos históricos', 'Historic costs', '/Forms/CostosHistoricos.aspx'),
  (904, NULL, 'P', 'Costo estándar', 'Standard cost', '/Forms/CostoEstandar.aspx'),
  (1709, NULL, 'P', 'Reporte de activos fijos', 'Fixed assets report', '/WEB/Reports/Pag_ReporteActivosFijos.aspx'),
  (1153, NULL, 'R', 'Costo de importación de facturas de compra', 'Landed cost of purchase invoices', NULL),
  (1154, NULL, 'R', 'Costo de importación de facturas de venta', 'Landed cost of sales invoices', NULL),
  (11901, NULL, 'P', 'Conciliación bancaria', 'Bank conciliation', '/Formas/ConciliacionBancaria.aspx'),
  (11902, NULL, 'P', 'Conciliación de pagos', 'Bank payment conciliation', '/WEB/Forms/Pag_BankConciliation.aspx'),
  (11903, NULL, 'P', 'Pólizas contables', 'GL batch journal', '/WEB/Forms/Pag_GLBatchJournal.aspx'),
  (11904, NULL, 'P', 'Configuración de pólizas contables', 'GL batch journal configuration', '/WEB/Pag_GLBatchJournalConfiguration.aspx'),
  (11905, NULL, 'P', 'Costo de importación por año', 'Landed cost by year', '/WEB/Forms/Pag_LandedCostYear.aspx'),
  (11906, NULL, 'P', 'Índice nacional de precios al consumidor', 'Consumer price index', '/WEB/Forms/Pag_ConsumerPriceIndex.aspx'),
  (11907, NULL, 'P', 'Activos fijos', 'Fixed assets', '/WEB/Forms/Pag_ActivosFijos.aspx'),
  (11908, NULL, 'P', 'Impuesto corporativo', 'Corporate tax', '/WEB/Forms/Pag_ImpuestoCorporativo.aspx');
INSERT IGNORE INTO GT_OBJECTSXGROUPS (IdGroup, IdObject) VALUES
  (1, 924), (1, 923), (1, 965), (1, 966), (1, 967), (1, 1603), (1, 962), (1, 963), (1, 964), (1, 1604), (1, 697), (1, 720),
  (1, 721), (1, 979), (1, 980), (1, 981), (1, 978), (1, 906), (1, 904), (1, 1709), (1, 1153), (1, 1154), (1, 11901),
  (1, 11902), (1, 11903), (1, 11904), (1, 11905), (1, 11906), (1, 11907), (1, 11908);

-- Related catalogue entries (a currency, IdCatalogoP, and the countries that use it, IdCatalogoH) and the currencies'
-- factors over a date range (FactorMoneda)
CREATE TABLE IF NOT EXISTS GT_RelacionCatalogos (
  IdCatalogoP INT NOT NULL,
  IdCatalogoH INT NOT NULL,
  PRIMARY KEY (IdCatalogoP, IdCatalogoH)
);
CREATE TABLE IF NOT EXISTS GT_FactorMoneda (
  IdFactorMoneda INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdMoneda INT NOT NULL,                -- GT_CATALOGOS domain 2
  Factor DECIMAL(18,6) NOT NULL,
  FechaInicial DATE NOT NULL,
  FechaFinal DATE NULL
);

-- GL batch journals: the accounts a patent's pedimentos of an operation type post to, and the accounts typed for a
-- pedimento when its journal was produced
CREATE TABLE IF NOT EXISTS ST_GLBatchJournalConfiguration (
  IdRow INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Patente VARCHAR(10) NOT NULL,
  TipoOperacion VARCHAR(1) NOT NULL,
  Company VARCHAR(10) NULL, PayingCompany VARCHAR(10) NULL, CurrencyCode VARCHAR(3) NULL, Vendor VARCHAR(10) NULL,
  DocumentType VARCHAR(2) NULL, GLAccount1 VARCHAR(10) NULL, DebitCredit1 VARCHAR(1) NULL, ItemText VARCHAR(50) NULL,
  GLAccount2 VARCHAR(10) NULL, DebitCredit2 VARCHAR(1) NULL, TaxCode VARCHAR(2) NULL, CostCenter VARCHAR(10) NULL,
  VatTaxCode VARCHAR(6) NULL, DebitCredit3 VARCHAR(1) NULL, SalesTaxCode VARCHAR(2) NULL,
  UNIQUE KEY (Patente, TipoOperacion)
);
CREATE TABLE IF NOT EXISTS ST_GLBatchJournal (
  Patente VARCHAR(10) NOT NULL,
  Pedimento VARCHAR(30) NOT NULL,
  Aduana VARCHAR(10) NOT NULL,
  Seccion VARCHAR(1) NULL,
  PostingDate DATETIME NULL,
  Company VARCHAR(10) NULL, PayingCompany VARCHAR(10) NULL, CurrencyCode VARCHAR(3) NULL, Vendor VARCHAR(10) NULL,
  DocumentType VARCHAR(2) NULL, GLAccount1 VARCHAR(10) NULL, DebitCredit1 VARCHAR(1) NULL, ItemText VARCHAR(50) NULL,
  GLAccount2 VARCHAR(10) NULL, DebitCredit2 VARCHAR(1) NULL, TaxCode VARCHAR(2) NULL, CostCenter VARCHAR(10) NULL,
  VatTaxCode VARCHAR(6) NULL, DebitCredit3 VARCHAR(1) NULL, SalesTaxCode VARCHAR(2) NULL,
  ReportUser VARCHAR(50) NULL, ReportSource VARCHAR(10) NULL, ReportDateStart DATETIME NULL, ReportDateEnd DATETIME NULL,
  PRIMARY KEY (Patente, Pedimento, Aduana)
);

-- Bank statement files uploaded for an account and their lines, each matched to the pedimento its payment names
CREATE TABLE IF NOT EXISTS ST_BankStatementFile (
  IdFile INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdAccount INT NOT NULL,               -- ST_CuentasBancarias
  IdCompany INT NULL,
  FileName VARCHAR(200) NOT NULL,
  Login VARCHAR(50) NULL,
  UploadDate DATETIME NULL
);
CREATE TABLE IF NOT EXISTS ST_BankStatement (
  IdBankStatement INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdFile INT NOT NULL,
  OperationDate DATETIME NULL,
  ReferenceNumber VARCHAR(30) NULL,
  Description VARCHAR(200) NULL,
  TransactionCode INT NULL,
  BranchOffice INT NULL,
  Deposits DECIMAL(18,2) NULL,
  Withdrawal DECIMAL(18,2) NULL,
  Balance DECIMAL(18,2) NULL,
  OperationNumber INT NULL,
  ImportExportNumber VARCHAR(30) NULL,
  Patent VARCHAR(10) NULL,
  CustomOffice VARCHAR(10) NULL,
  Section VARCHAR(10) NULL,
  IdImportExportForm INT NULL           -- GT_Prepedimento
);

-- The languages the catalogue popups edit in, and the banks (Pop_AddBanks) by language
CREATE TABLE IF NOT EXISTS CatBank (
  IdCatalog INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Name VARCHAR(100) NOT NULL,
  Description VARCHAR(200) NULL,
  Culture VARCHAR(2) NOT NULL DEFAULT 'es',
  Active TINYINT(1) NOT NULL DEFAULT 1
);

-- Catalogue entries (GT_CATALOGOS): banks (domain 9), currencies (domain 2), a state of Mexico (domain 23, under the
-- country 1) and a city of it (domain 10, under the state); the seeded company's country (Mexico)
INSERT IGNORE INTO GT_CATALOGOS (IdCatalogo, IdDominio, IdCatalogoP, Codigo, Nombre, Name, StringVar1, Activo) VALUES
  (1911, 9, NULL, '002', 'Banamex', 'Banamex', '002', 1),
  (1912, 9, NULL, '012', 'BBVA México', 'BBVA Mexico', '012', 1),
  (1921, 23, 1, 'NL', 'Nuevo León', 'Nuevo Leon', 'NL', 1),
  (1931, 10, 1921, 'MTY', 'Monterrey', 'Monterrey', 'MTY', 1);
INSERT IGNORE INTO GT_CATALOGOS (IdCatalogo, IdDominio, Codigo, Nombre, Name, Descripcion, Description, StringVar1, StringVar2,
  StringVar3, Activo) VALUES
  (1901, 2, 'MXN', 'Peso mexicano', 'Mexican peso', 'Moneda de México', 'Currency of Mexico', '484', 'MXN', 'MX', 1),
  (1902, 2, 'USD', 'Dólar americano', 'US dollar', 'Moneda de Estados Unidos', 'Currency of the United States', '840', 'USD', 'US', 1);
UPDATE GT_ENTIDADES SET IdPais = 1 WHERE IdEntidad = 1 AND IdPais IS NULL;

-- Two accounts of the company (ids 1901, 1902) and an authorization of the patent 3945 on the first
INSERT IGNORE INTO ST_CuentasBancarias (IdCuenta, IdEntidad, IdBanco, Sucursal, NumeroCuenta, ABA, SWIFT, Ejecutivo, Domicilio,
  IdPais, IdEstado, IdCiudad, Telefono, Email, Activo, ResponsableCuenta, IdMoneda, MinimumBalance, DayBalance, ClaveBanco, PECE) VALUES
  (1901, 1, 1911, 'Monterrey Centro', '0123456789', NULL, 'BNMXMXMM', 'Laura Garza', 'Av. Juárez 100, Monterrey',
   1, 1921, 1931, '81 8100 0000', 'cuentas@supplytrack.mx', 1, 'admin', 1901, 50000, 1, '002', '00201'),
  (1902, 1, 1912, 'San Pedro', '9876543210', '021000021', 'BCMRMXMM', 'Jorge Treviño', 'Calzada del Valle 200, San Pedro',
   1, 1921, 1931, '81 8200 0000', 'dolares@supplytrack.mx', 1, 'admin', 1902, 10000, 15, '012', '01201');
-- The countries of the currencies and two factors of the dollar
INSERT IGNORE INTO GT_RelacionCatalogos (IdCatalogoP, IdCatalogoH) VALUES (1901, 1), (1902, 2);
INSERT IGNORE INTO GT_FactorMoneda (IdFactorMoneda, IdMoneda, Factor, FechaInicial, FechaFinal) VALUES
  (1901, 1902, 1.000000, '2026-01-01', '2026-01-31'),
  (1902, 1902, 1.000000, '2026-02-01', '2026-02-28');
-- The accounts of the imports of patent 3901 (the seeded pedimentos 901 and 902) and of patent 3420's
INSERT IGNORE INTO ST_GLBatchJournalConfiguration (IdRow, Patente, TipoOperacion, Company, PayingCompany, CurrencyCode, Vendor,
  DocumentType, GLAccount1, DebitCredit1, ItemText, GLAccount2, DebitCredit2, TaxCode, CostCenter, VatTaxCode, DebitCredit3, SalesTaxCode) VALUES
  (1901, '3901', '1', 'ST01', 'ST01', 'MXN', '100390', 'KR', '510010', 'D', 'Impuestos de importación', '210020', 'C', 'V0', 'CC1000', 'IVA16', 'D', 'S0'),
  (1902, '3420', '1', 'ST01', 'ST01', 'MXN', '100342', 'KR', '510010', 'D', 'Impuestos de importación', '210020', 'C', 'V0', 'CC2000', 'IVA16', 'D', 'S0');
INSERT IGNORE INTO CatBank (IdCatalog, Name, Description, Culture, Active) VALUES
  (1901, 'Banamex', 'Banco Nacional de México', 'es', 1), (1902, 'BBVA México', 'BBVA México, S.A.', 'es', 1),
  (1903, 'Banamex', 'National Bank of Mexico', 'en', 1), (1904, 'BBVA Mexico', 'BBVA Mexico', 'en', 1);
-- Two official exchange rates from dollars to pesos (TipoCambio's list)
INSERT IGNORE INTO TipoCambio (IdTipoCambio, IdCompania, IdMonedaOrigen, IdMonedaDestino, TipoDeCambio, FechaInicial, FechaFinal) VALUES
  (1901, NULL, 1902, 1901, 17.150000, '2026-01-01', '2026-01-31'),
  (1902, NULL, 1902, 1901, 17.250000, '2026-02-01', '2026-02-28');
INSERT IGNORE INTO ST_AutorizacionesCuentasBancarias (IdAutorizacion, IdCuenta, IdPatente, FechaInicial, FechaFinal, IsDefault) VALUES
  (1901, 1901, 1, '2026-01-01', '2026-12-31', 1);

DELIMITER //
-- clsCatalogos.ConsultaCatalogo(CNet, idDominio) and clsCatalogos.Consultar(CNet, idDominio, nombre, descripcion, name,
-- description[, stringVar1], activo): the entries of a domain (2: the currencies, with their ISO numeric, 3- and 2-letter
-- codes in StringVar1-3) by name and description prefixes; active ones unless activo is 0
CREATE OR REPLACE PROCEDURE GT_ConsultarCatalogo(IN idDominio INT, IN nombre VARCHAR(200), IN descripcion VARCHAR(500),
  IN name VARCHAR(200), IN description VARCHAR(500), IN activo TINYINT, IN stringVar1 VARCHAR(200), IN culture VARCHAR(10))
BEGIN
  SELECT c.IdCatalogo, c.IdDominio, c.IdCatalogoP, c.Codigo,
         CASE WHEN culture = 'en-US' THEN COALESCE(c.Name, c.Nombre) ELSE c.Nombre END AS Nombre, c.Name,
         c.Descripcion, c.Description, c.StringVar1, c.StringVar2, c.StringVar3, c.StringVar4,
         c.StringVar1 AS ISONumerico, c.StringVar2 AS ISO3, c.StringVar3 AS ISO2,
         CASE WHEN c.Activo = 1 THEN 'True' ELSE 'False' END AS Activo, c.Codigo AS CodigosAduana, c.StringVar4 AS OtrosCodigos
  FROM GT_CATALOGOS c
  WHERE (idDominio IS NULL OR c.IdDominio = idDominio)
    AND (nombre IS NULL OR c.Nombre LIKE nombre) AND (descripcion IS NULL OR c.Descripcion LIKE descripcion)
    AND (name IS NULL OR c.Name LIKE name) AND (description IS NULL OR c.Description LIKE description)
    AND (stringVar1 IS NULL OR c.StringVar1 LIKE stringVar1)
    AND (activo IS NULL OR activo = 0 OR c.Activo = 1)
  ORDER BY c.Nombre;
END //

-- clsCatalogos.ConsultaCatalogo(CNet, idCatalogo, idCatalogoP, idDominioH, activo, culture): the children of an
-- entry in a domain (the states of a country, 23; the cities of a state, 10)
CREATE OR REPLACE PROCEDURE GT_ConsultarCatalogoHXCatalogoP(IN idCatalogo INT, IN idCatalogoP INT, IN idDominioH INT,
  IN activo TINYINT, IN culture VARCHAR(10))
BEGIN
  SELECT c.IdCatalogo, c.IdDominio, c.IdCatalogoP, c.Codigo,
         CASE WHEN culture = 'en-US' THEN COALESCE(c.Name, c.Nombre) ELSE c.Nombre END AS Nombre,
         c.Descripcion, c.StringVar1, c.Activo
  FROM GT_CATALOGOS c
  WHERE (idCatalogo IS NULL OR c.IdCatalogo = idCatalogo)
    AND (idCatalogoP IS NULL OR c.IdCatalogoP = idCatalogoP
         OR c.IdCatalogo IN (SELECT r.IdCatalogoH FROM GT_RelacionCatalogos r WHERE r.IdCatalogoP = idCatalogoP))
    AND (idDominioH IS NULL OR c.IdDominio = idDominioH) AND (activo IS NULL OR activo = 0 OR c.Activo = 1)
  ORDER BY 5;
END //

-- clsCuentasBancarias.Consultar (every overload): the accounts of an entity, or of the entities of a company, by bank,
-- branch, number, ABA, SWIFT (prefixes), bank or owner name, currency code, id; active ones unless activo is 0
CREATE OR REPLACE PROCEDURE ST_ConsultarCuentasBancarias(IN idEntidad INT, IN idBanco INT, IN sucursal VARCHAR(100),
  IN numeroCuenta VARCHAR(50), IN ABA VARCHAR(30), IN SWIFT VARCHAR(30), IN activo TINYINT, IN culture VARCHAR(10),
  IN idcuenta INT, IN SaldoMCero DOUBLE, IN Moneda VARCHAR(10), IN idCompania INT, IN banco VARCHAR(100),
  IN razonSocial VARCHAR(200))
BEGIN
  SELECT c.IdCuenta, c.IdBanco, b.Nombre AS Banco, c.Sucursal, c.NumeroCuenta, c.ABA, c.SWIFT, c.Ejecutivo, c.Domicilio,
         c.IdPais, c.IdEstado, c.IdCiudad, c.Telefono, c.Fax, c.Email,
         CASE WHEN c.Activo = 1 THEN 'True' ELSE 'False' END AS Activo, c.ResponsableCuenta, c.IdMoneda,
         c.MinimumBalance, c.DayBalance, c.ClaveBanco, c.PECE, c.IdEntidad, e.RazonSocial, e.RFC AS TaxID,
         m.Codigo AS Moneda
  FROM ST_CuentasBancarias c
    JOIN GT_ENTIDADES e ON e.IdEntidad = c.IdEntidad
    LEFT JOIN GT_CATALOGOS b ON b.IdCatalogo = c.IdBanco
    LEFT JOIN GT_CATALOGOS m ON m.IdCatalogo = c.IdMoneda
  WHERE (idcuenta IS NULL OR c.IdCuenta = idcuenta)
    AND (idEntidad IS NULL OR c.IdEntidad = idEntidad)
    AND (idCompania IS NULL OR c.IdEntidad = idCompania OR e.IdEntidadP = idCompania)
    AND (idBanco IS NULL OR c.IdBanco = idBanco)
    AND (sucursal IS NULL OR c.Sucursal LIKE sucursal)
    AND (numeroCuenta IS NULL OR c.NumeroCuenta LIKE numeroCuenta)
    AND (ABA IS NULL OR c.ABA LIKE ABA)
    AND (SWIFT IS NULL OR c.SWIFT LIKE SWIFT)
    AND (banco IS NULL OR banco = '' OR b.Nombre LIKE CONCAT('%', banco, '%'))
    AND (razonSocial IS NULL OR razonSocial = '' OR e.RazonSocial LIKE CONCAT('%', razonSocial, '%'))
    AND (Moneda IS NULL OR Moneda = '' OR m.Codigo = Moneda)
    AND (idcuenta IS NOT NULL OR activo IS NULL OR activo = 0 OR c.Activo = 1)
  ORDER BY b.Nombre, c.NumeroCuenta;
END //

-- clsCuentasBancarias.Consultar(CNet, idCuenta, culture): an account with its owner (Autorizaciones' heading)
CREATE OR REPLACE PROCEDURE ST_ConsultarCuentaBancariaXId(IN idCuenta INT, IN culture VARCHAR(10))
BEGIN
  SELECT c.IdCuenta, c.IdEntidad, e.Tipo AS TipoEntidad, e.RazonSocial, b.Nombre AS Banco, c.Sucursal, c.NumeroCuenta,
         c.IdMoneda, m.Codigo AS Moneda
  FROM ST_CuentasBancarias c
    JOIN GT_ENTIDADES e ON e.IdEntidad = c.IdEntidad
    LEFT JOIN GT_CATALOGOS b ON b.IdCatalogo = c.IdBanco
    LEFT JOIN GT_CATALOGOS m ON m.IdCatalogo = c.IdMoneda
  WHERE c.IdCuenta = idCuenta;
END //

-- clsCuentasBancarias.ConsultaNumeroCuentaDuplicada: an account of the entity with the same bank, branch and number
CREATE OR REPLACE PROCEDURE ST_ConsultarNumeroCuentaDuplicada(IN NumeroCuenta VARCHAR(50), IN IdEntidad INT, IN IdBanco INT,
  IN Sucursal VARCHAR(100))
BEGIN
  SELECT c.IdCuenta FROM ST_CuentasBancarias c
  WHERE c.NumeroCuenta = NumeroCuenta AND c.IdEntidad = IdEntidad AND c.IdBanco = IdBanco AND c.Sucursal = Sucursal;
END //

-- clsCuentasBancarias.Aplicar: adds the account (no id) or changes it; gives its id
CREATE OR REPLACE PROCEDURE ST_AplicarCuentasBancarias(IN idCuenta INT, IN idEntidad INT, IN idBanco INT, IN sucursal VARCHAR(100),
  IN numeroCuenta VARCHAR(50), IN ABA VARCHAR(30), IN SWIFT VARCHAR(30), IN ejecutivo VARCHAR(100), IN domicilio VARCHAR(200),
  IN idPais INT, IN idEstado INT, IN idCiudad INT, IN telefono VARCHAR(30), IN fax VARCHAR(30), IN email VARCHAR(100),
  IN activo TINYINT, IN ResponsableCuenta VARCHAR(100), IN IdMoneda INT, IN MinimumBalance DECIMAL(18,2),
  IN DayBalance INT, IN ClaveBanco VARCHAR(20), IN PECE VARCHAR(20))
BEGIN
  IF idCuenta IS NULL THEN
    INSERT INTO ST_CuentasBancarias (IdEntidad, IdBanco, Sucursal, NumeroCuenta, ABA, SWIFT, Ejecutivo, Domicilio, IdPais,
      IdEstado, IdCiudad, Telefono, Fax, Email, Activo, ResponsableCuenta, IdMoneda, MinimumBalance, DayBalance, ClaveBanco, PECE)
    VALUES (idEntidad, idBanco, sucursal, numeroCuenta, ABA, SWIFT, ejecutivo, domicilio, idPais, idEstado, idCiudad,
      telefono, fax, email, IFNULL(activo, 1), ResponsableCuenta, IdMoneda, MinimumBalance, DayBalance, ClaveBanco, PECE);
    SELECT LAST_INSERT_ID() AS IdCuenta;
  ELSE
    UPDATE ST_CuentasBancarias c SET c.IdBanco = idBanco, c.Sucursal = sucursal, c.NumeroCuenta = numeroCuenta, c.ABA = ABA,
      c.SWIFT = SWIFT, c.Ejecutivo = ejecutivo, c.Domicilio = domicilio, c.IdPais = idPais, c.IdEstado = idEstado,
      c.IdCiudad = idCiudad, c.Telefono = telefono, c.Fax = fax, c.Email = email, c.Activo = IFNULL(activo, 1),
      c.ResponsableCuenta = ResponsableCuenta, c.IdMoneda = IdMoneda, c.MinimumBalance = MinimumBalance,
      c.DayBalance = DayBalance, c.ClaveBanco = ClaveBanco, c.PECE = PECE
    WHERE c.IdCuenta = idCuenta;
    SELECT idCuenta AS IdCuenta;
  END IF;
END //

-- clsCuentasBancarias.ConsultarAutorizaciones: the patents authorized on an account (by patent, from/to dates)
CREATE OR REPLACE PROCEDURE ST_ConsultarAutorizacionesCuentasBancarias(IN idCuenta INT, IN idPatente INT,
  IN fechaInicial VARCHAR(8), IN fechaFinal VARCHAR(8), IN culture VARCHAR(10))
BEGIN
  SELECT a.IdAutorizacion, p.Nombre AS EntidadDespacho, p.Numero AS Patente, a.FechaInicial, a.FechaFinal, a.IdPatente,
         a.IdCuenta, a.IsDefault
  FROM ST_AutorizacionesCuentasBancarias a JOIN GT_Patentes p ON p.IdPatente = a.IdPatente
  WHERE a.IdCuenta = idCuenta AND (idPatente IS NULL OR a.IdPatente = idPatente)
    AND (fechaInicial IS NULL OR a.FechaInicial >= CAST(fechaInicial AS DATE))
    AND (fechaFinal IS NULL OR a.FechaFinal IS NULL OR a.FechaFinal <= CAST(fechaFinal AS DATE))
  ORDER BY p.Numero, a.FechaInicial;
END //

-- clsCuentasBancarias.AplicarAutorizacion: adds or changes a patent's authorization on an account; -1 when another
-- authorization of the same patent on the account overlaps its validity
CREATE OR REPLACE PROCEDURE ST_AplicarAutorizacionesCuentasBancarias(IN idAutorizacion INT, IN idCuenta INT, IN idPatente INT,
  IN fechaInicial VARCHAR(8), IN fechaFinal VARCHAR(8))
BEGIN
  DECLARE desde DATE DEFAULT CAST(fechaInicial AS DATE);
  DECLARE hasta DATE DEFAULT CAST(fechaFinal AS DATE);
  IF EXISTS (SELECT 1 FROM ST_AutorizacionesCuentasBancarias a
             WHERE a.IdCuenta = idCuenta AND a.IdPatente = idPatente AND (idAutorizacion IS NULL OR a.IdAutorizacion <> idAutorizacion)
               AND (hasta IS NULL OR a.FechaInicial <= hasta) AND (a.FechaFinal IS NULL OR a.FechaFinal >= desde)) THEN
    SELECT -1 AS IdAutorizacion;
  ELSEIF idAutorizacion IS NULL THEN
    INSERT INTO ST_AutorizacionesCuentasBancarias (IdCuenta, IdPatente, FechaInicial, FechaFinal) VALUES (idCuenta, idPatente, desde, hasta);
    SELECT LAST_INSERT_ID() AS IdAutorizacion;
  ELSE
    UPDATE ST_AutorizacionesCuentasBancarias a SET a.IdPatente = idPatente, a.FechaInicial = desde, a.FechaFinal = hasta
    WHERE a.IdAutorizacion = idAutorizacion;
    SELECT idAutorizacion AS IdAutorizacion;
  END IF;
END //

-- clsCuentasBancarias.EliminarAutorizacion
CREATE OR REPLACE PROCEDURE ST_EliminarAutorizacionCuentaBancaria(IN idAutorizacion INT)
BEGIN
  DELETE FROM ST_AutorizacionesCuentasBancarias WHERE ST_AutorizacionesCuentasBancarias.IdAutorizacion = idAutorizacion;
END //
-- clsCatalogos.ConsultarTipoCambio (TipoCambio): the exchange rates by currencies, dates (yyyyMMdd: rates valid in the
-- range) and company (official ones when none); dates as the culture writes them
CREATE OR REPLACE PROCEDURE GT_ConsultarTipoCambio(IN idMonedaOrigen INT, IN idMonedaDestino INT, IN fechaInicial VARCHAR(8),
  IN fechaFinal VARCHAR(8), IN culture VARCHAR(10), IN idCompania INT)
BEGIN
  SELECT t.IdTipoCambio, t.IdMonedaOrigen, mo.Nombre AS MonedaOrigen, t.IdMonedaDestino, md.Nombre AS MonedaDestino,
         DATE_FORMAT(t.FechaInicial, IF(culture = 'en-US', '%m/%d/%Y', '%d/%m/%Y')) AS FechaInicial,
         DATE_FORMAT(t.FechaFinal, IF(culture = 'en-US', '%m/%d/%Y', '%d/%m/%Y')) AS FechaFinal,
         t.TipoDeCambio AS TipoCambio, t.IdCompania
  FROM TipoCambio t
    LEFT JOIN GT_CATALOGOS mo ON mo.IdCatalogo = t.IdMonedaOrigen
    LEFT JOIN GT_CATALOGOS md ON md.IdCatalogo = t.IdMonedaDestino
  WHERE (idMonedaOrigen IS NULL OR t.IdMonedaOrigen = idMonedaOrigen)
    AND (idMonedaDestino IS NULL OR t.IdMonedaDestino = idMonedaDestino)
    AND (fechaInicial IS NULL OR fechaInicial = '' OR t.FechaFinal IS NULL OR t.FechaFinal >= CAST(fechaInicial AS DATE))
    AND (fechaFinal IS NULL OR fechaFinal = '' OR t.FechaInicial <= CAST(fechaFinal AS DATE))
    AND ((idCompania IS NULL AND t.IdCompania IS NULL) OR t.IdCompania = idCompania)
  ORDER BY t.FechaInicial DESC;
END //

-- clsCatalogos.AplicarTipoCambio: adds or changes an exchange rate; -1 when another rate of the same currencies and
-- company overlaps its dates
CREATE OR REPLACE PROCEDURE GT_AplicarTipoCambio(IN idTipoCambio INT, IN idMonedaOrigen INT, IN idMonedaDestino INT,
  IN tipoCambio DOUBLE, IN fechaInicial VARCHAR(8), IN fechaFinal VARCHAR(8), IN idCompania INT)
BEGIN
  DECLARE desde DATE DEFAULT CAST(fechaInicial AS DATE);
  DECLARE hasta DATE DEFAULT CAST(NULLIF(fechaFinal, '') AS DATE);
  IF EXISTS (SELECT 1 FROM TipoCambio t WHERE t.IdMonedaOrigen = idMonedaOrigen AND t.IdMonedaDestino = idMonedaDestino
               AND ((idCompania IS NULL AND t.IdCompania IS NULL) OR t.IdCompania = idCompania)
               AND (idTipoCambio IS NULL OR t.IdTipoCambio <> idTipoCambio)
               AND (hasta IS NULL OR t.FechaInicial <= hasta) AND (t.FechaFinal IS NULL OR t.FechaFinal >= desde)) THEN
    SELECT -1 AS IdTipoCambio;
  ELSEIF idTipoCambio IS NULL THEN
    INSERT INTO TipoCambio (IdCompania, IdMonedaOrigen, IdMonedaDestino, TipoDeCambio, FechaInicial, FechaFinal)
    VALUES (idCompania, idMonedaOrigen, idMonedaDestino, ROUND(tipoCambio, 6), desde, hasta);
    SELECT LAST_INSERT_ID() AS IdTipoCambio;
  ELSE
    UPDATE TipoCambio t SET t.IdMonedaOrigen = idMonedaOrigen, t.IdMonedaDestino = idMonedaDestino,
      t.TipoDeCambio = ROUND(tipoCambio, 6), t.FechaInicial = desde, t.FechaFinal = hasta, t.IdCompania = idCompania
    WHERE t.IdTipoCambio = idTipoCambio;
    SELECT idTipoCambio AS IdTipoCambio;
  END IF;
END //

-- clsCatalogos.EliminarTipoCambio
CREATE OR REPLACE PROCEDURE GT_EliminarTipoCambio(IN idTipoCambio INT)
BEGIN
  DELETE FROM TipoCambio WHERE TipoCambio.IdTipoCambio = idTipoCambio;
END //
-- clsCatalogos.AplicarRelacion / EliminarRelacionesH (Monedas: the countries of a currency)
CREATE OR REPLACE PROCEDURE GT_AplicarRelacionCatalogo(IN idCatalogoP INT, IN idCatalogoH INT)
BEGIN
  INSERT IGNORE INTO GT_RelacionCatalogos (IdCatalogoP, IdCatalogoH) VALUES (idCatalogoP, idCatalogoH);
END //
CREATE OR REPLACE PROCEDURE GT_EliminarRelacionesCatalogoH(IN idCatalogoP INT, IN idDominioH INT)
BEGIN
  DELETE r FROM GT_RelacionCatalogos r JOIN GT_CATALOGOS h ON h.IdCatalogo = r.IdCatalogoH
  WHERE r.IdCatalogoP = idCatalogoP AND h.IdDominio = idDominioH;
END //

-- clsCatalogos.ConsultarFactorMoneda (FactorMoneda): a currency's factors valid in the date range (yyyyMMdd)
CREATE OR REPLACE PROCEDURE GT_ConsultarFactorMoneda(IN idMoneda INT, IN fechaInicial VARCHAR(8), IN fechaFinal VARCHAR(8),
  IN culture VARCHAR(10))
BEGIN
  SELECT f.IdFactorMoneda, f.IdMoneda, CASE WHEN culture = 'en-US' THEN COALESCE(m.Name, m.Nombre) ELSE m.Nombre END AS Moneda,
         f.Factor, DATE_FORMAT(f.FechaInicial, IF(culture = 'en-US', '%m/%d/%Y', '%d/%m/%Y')) AS FechaInicial,
         DATE_FORMAT(f.FechaFinal, IF(culture = 'en-US', '%m/%d/%Y', '%d/%m/%Y')) AS FechaFinal
  FROM GT_FactorMoneda f LEFT JOIN GT_CATALOGOS m ON m.IdCatalogo = f.IdMoneda
  WHERE (idMoneda IS NULL OR idMoneda <= 0 OR f.IdMoneda = idMoneda)
    AND (fechaInicial IS NULL OR fechaInicial = '' OR f.FechaFinal IS NULL OR f.FechaFinal >= CAST(fechaInicial AS DATE))
    AND (fechaFinal IS NULL OR fechaFinal = '' OR f.FechaInicial <= CAST(fechaFinal AS DATE))
  ORDER BY f.FechaInicial DESC;
END //

-- clsCatalogos.AplicarFactorMoneda: adds or changes a factor; -1 when another factor of the currency overlaps its dates
CREATE OR REPLACE PROCEDURE GT_AplicarFactorMoneda(IN idFactorMoneda INT, IN idMoneda INT, IN factor DECIMAL(18,6),
  IN fechaInicial VARCHAR(8), IN fechaFinal VARCHAR(8))
BEGIN
  DECLARE desde DATE DEFAULT CAST(fechaInicial AS DATE);
  DECLARE hasta DATE DEFAULT CAST(NULLIF(fechaFinal, '') AS DATE);
  IF EXISTS (SELECT 1 FROM GT_FactorMoneda f WHERE f.IdMoneda = idMoneda
               AND (idFactorMoneda IS NULL OR f.IdFactorMoneda <> idFactorMoneda)
               AND (hasta IS NULL OR f.FechaInicial <= hasta) AND (f.FechaFinal IS NULL OR f.FechaFinal >= desde)) THEN
    SELECT -1 AS IdFactorMoneda;
  ELSEIF idFactorMoneda IS NULL THEN
    INSERT INTO GT_FactorMoneda (IdMoneda, Factor, FechaInicial, FechaFinal) VALUES (idMoneda, factor, desde, hasta);
    SELECT LAST_INSERT_ID() AS IdFactorMoneda;
  ELSE
    UPDATE GT_FactorMoneda f SET f.IdMoneda = idMoneda, f.Factor = factor, f.FechaInicial = desde, f.FechaFinal = hasta
    WHERE f.IdFactorMoneda = idFactorMoneda;
    SELECT idFactorMoneda AS IdFactorMoneda;
  END IF;
END //

-- clsCatalogos.EliminarFactorMoneda
CREATE OR REPLACE PROCEDURE GT_EliminarFactorMoneda(IN idFactorMoneda INT)
BEGIN
  DELETE FROM GT_FactorMoneda WHERE GT_FactorMoneda.IdFactorMoneda = idFactorMoneda;
END //
DELIMITER ;
