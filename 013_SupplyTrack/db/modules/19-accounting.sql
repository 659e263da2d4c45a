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
-- Other rights its pages check that show a button or allow a job: CuentasBancarias 925, 926, 927, 928, 929, 930, 931,
-- 932, 933, 936.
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
  (906, NULL, 'P', 'Costos históricos', 'Historic costs', '/Forms/CostosHistoricos.aspx?IdParte=901&Tipo=Modelo'),
  (904, NULL, 'P', 'Costo estándar', 'Standard cost', '/Forms/CostoEstandar.aspx?IdParte=901'),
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
  (11908, NULL, 'P', 'Impuesto corporativo', 'Corporate tax', '/WEB/Forms/Pag_ImpuestoCorporativo.aspx'),
  (925, 924, 'R', 'Agregar y cambiar cuentas bancarias de clientes', 'Add and change customer bank accounts', NULL),
  (926, 924, 'R', 'Ver cuentas bancarias de clientes', 'See customer bank accounts', NULL),
  (927, 924, 'R', 'Agregar y cambiar cuentas bancarias de proveedores', 'Add and change supplier bank accounts', NULL),
  (928, 924, 'R', 'Ver cuentas bancarias de proveedores', 'See supplier bank accounts', NULL),
  (929, 924, 'R', 'Agregar y cambiar cuentas bancarias de almacenes', 'Add and change warehouse bank accounts', NULL),
  (930, 924, 'R', 'Ver cuentas bancarias de almacenes', 'See warehouse bank accounts', NULL),
  (931, 924, 'R', 'Agregar y cambiar cuentas bancarias de transportistas', 'Add and change carrier bank accounts', NULL),
  (932, 924, 'R', 'Ver cuentas bancarias de transportistas', 'See carrier bank accounts', NULL),
  (933, 924, 'R', 'Agregar y cambiar cuentas bancarias de agentes aduanales', 'Add and change customs broker bank accounts', NULL),
  (936, 924, 'R', 'Ver cuentas bancarias de agentes aduanales', 'See customs broker bank accounts', NULL);
INSERT IGNORE INTO GT_OBJECTSXGROUPS (IdGroup, IdObject) VALUES
  (1, 924), (1, 923), (1, 965), (1, 966), (1, 967), (1, 1603), (1, 962), (1, 963), (1, 964), (1, 1604), (1, 697), (1, 720),
  (1, 721), (1, 979), (1, 980), (1, 981), (1, 978), (1, 906), (1, 904), (1, 1709), (1, 1153), (1, 1154), (1, 11901),
  (1, 11902), (1, 11903), (1, 11904), (1, 11905), (1, 11906), (1, 11907), (1, 11908),
  (1, 925), (1, 926), (1, 927), (1, 928), (1, 929), (1, 930), (1, 931), (1, 932), (1, 933), (1, 936);

-- Related catalogue entries (a currency, IdCatalogoP, and the countries that use it, IdCatalogoH) and the currencies'
-- factors over a date range (FactorMoneda)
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
  DocumentType VARCHAR(2) NULL, GLAccount1 VARCHAR(10) NULL, DebitCredit1 VARCHAR(2) NULL, ItemText VARCHAR(50) NULL,
  GLAccount2 VARCHAR(10) NULL, DebitCredit2 VARCHAR(2) NULL, TaxCode VARCHAR(2) NULL, CostCenter VARCHAR(10) NULL,
  VatTaxCode VARCHAR(6) NULL, DebitCredit3 VARCHAR(2) NULL, SalesTaxCode VARCHAR(2) NULL,
  UNIQUE KEY (Patente, TipoOperacion)
);
CREATE TABLE IF NOT EXISTS ST_GLBatchJournal (
  Patente VARCHAR(10) NOT NULL,
  Pedimento VARCHAR(30) NOT NULL,
  Aduana VARCHAR(10) NOT NULL,
  Seccion VARCHAR(1) NULL,
  PostingDate DATETIME NULL,
  Company VARCHAR(10) NULL, PayingCompany VARCHAR(10) NULL, CurrencyCode VARCHAR(3) NULL, Vendor VARCHAR(10) NULL,
  DocumentType VARCHAR(2) NULL, GLAccount1 VARCHAR(10) NULL, DebitCredit1 VARCHAR(2) NULL, ItemText VARCHAR(50) NULL,
  GLAccount2 VARCHAR(10) NULL, DebitCredit2 VARCHAR(2) NULL, TaxCode VARCHAR(2) NULL, CostCenter VARCHAR(10) NULL,
  VatTaxCode VARCHAR(6) NULL, DebitCredit3 VARCHAR(2) NULL, SalesTaxCode VARCHAR(2) NULL,
  ReportUser VARCHAR(50) NULL, ReportSource VARCHAR(10) NULL, ReportDateStart DATETIME NULL, ReportDateEnd DATETIME NULL,
  PRIMARY KEY (Patente, Pedimento, Aduana)
);
-- the debit/credit posting keys are two characters ("40", "50"): a database made when they took one is widened
ALTER TABLE ST_GLBatchJournalConfiguration MODIFY DebitCredit1 VARCHAR(2) NULL, MODIFY DebitCredit2 VARCHAR(2) NULL, MODIFY DebitCredit3 VARCHAR(2) NULL;
ALTER TABLE ST_GLBatchJournal MODIFY DebitCredit1 VARCHAR(2) NULL, MODIFY DebitCredit2 VARCHAR(2) NULL, MODIFY DebitCredit3 VARCHAR(2) NULL;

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

-- The languages the catalogue popups edit in, and the banks (Pop_AddBanks): a bank is one id with its name in each language
-- (GenericCatalogBLL.Insert adds the row of each language under the id inserted), so an invoice's bank is found in either
CREATE TABLE IF NOT EXISTS CatBank (
  IdCatalog INT NOT NULL AUTO_INCREMENT,
  Name VARCHAR(100) NOT NULL,
  Description VARCHAR(200) NULL,
  Culture VARCHAR(2) NOT NULL DEFAULT 'es',
  Active TINYINT(1) NOT NULL DEFAULT 1,
  PRIMARY KEY (IdCatalog, Culture)
);

-- Catalogue entries (GT_CATALOGOS): banks (domain 9), currencies (domain 2; the dollar under the name the invoices and
-- the partners' services look it up by), a state of Mexico (domain 23, under the
-- country 193) and a city of it (domain 10, under the state); the seeded company's country (Mexico)
INSERT IGNORE INTO GT_CATALOGOS (IdCatalogo, IdDominio, IdCatalogoP, Codigo, Nombre, Name, StringVar1, Activo) VALUES
  (1911, 9, NULL, '002', 'Banamex', 'Banamex', '002', 1),
  (1912, 9, NULL, '012', 'BBVA México', 'BBVA Mexico', '012', 1),
  (1921, 23, 193, 'NL', 'Nuevo León', 'Nuevo Leon', 'NL', 1),
  (1931, 10, 1921, 'MTY', 'Monterrey', 'Monterrey', 'MTY', 1);
INSERT IGNORE INTO GT_CATALOGOS (IdCatalogo, IdDominio, Codigo, Nombre, Name, Descripcion, Description, StringVar1, StringVar2,
  StringVar3, Activo) VALUES
  (1901, 2, 'MXN', 'Peso mexicano', 'Mexican peso', 'Moneda de México', 'Currency of Mexico', '484', 'MXN', 'MX', 1),
  (1902, 2, 'USD', 'DOLAR ESTADOUNIDENSE', 'US dollar', 'Moneda de Estados Unidos', 'Currency of the United States', '840', 'USD', 'US', 1);
UPDATE GT_ENTIDADES SET IdPais = 193 WHERE IdEntidad = 1 AND IdPais IS NULL;
-- a currency's ISO number (Pop_AddCurrencies' CodigoISONum: 124 of the Canadian dollar)
ALTER TABLE CatCurrency ADD COLUMN IF NOT EXISTS CodigoISONum VARCHAR(3) NULL;
-- The months ConciliacionBancaria lists (domain 59, StringVar1 the month's number)
INSERT IGNORE INTO GT_CATALOGOS (IdCatalogo, IdDominio, Codigo, Nombre, Name, StringVar1, Activo) VALUES
  (1961, 59, '01', 'Enero', 'January', '01', 1), (1962, 59, '02', 'Febrero', 'February', '02', 1),
  (1963, 59, '03', 'Marzo', 'March', '03', 1), (1964, 59, '04', 'Abril', 'April', '04', 1),
  (1965, 59, '05', 'Mayo', 'May', '05', 1), (1966, 59, '06', 'Junio', 'June', '06', 1),
  (1967, 59, '07', 'Julio', 'July', '07', 1), (1968, 59, '08', 'Agosto', 'August', '08', 1),
  (1969, 59, '09', 'Septiembre', 'September', '09', 1), (1970, 59, '10', 'Octubre', 'October', '10', 1),
  (1971, 59, '11', 'Noviembre', 'November', '11', 1), (1972, 59, '12', 'Diciembre', 'December', '12', 1);

-- Two accounts of the company (ids 1901, 1902) and an authorization of the patent 3945 on the first
INSERT IGNORE INTO ST_CuentasBancarias (IdCuenta, IdEntidad, IdBanco, Sucursal, NumeroCuenta, ABA, SWIFT, Ejecutivo, Domicilio,
  IdPais, IdEstado, IdCiudad, Telefono, Email, Activo, ResponsableCuenta, IdMoneda, MinimumBalance, DayBalance, ClaveBanco, PECE) VALUES
  (1901, 1, 1911, 'Monterrey Centro', '0123456789', NULL, 'BNMXMXMM', 'Laura Garza', 'Av. Juárez 100, Monterrey',
   193, 1921, 1931, '81 8100 0000', 'cuentas@supplytrack.mx', 1, 'admin', 1901, 50000, 1, '002', '00201'),
  (1902, 1, 1912, 'San Pedro', '9876543210', '021000021', 'BCMRMXMM', 'Jorge Treviño', 'Calzada del Valle 200, San Pedro',
   193, 1921, 1931, '81 8200 0000', 'dolares@supplytrack.mx', 1, 'admin', 1902, 10000, 15, '012', '01201');
-- The countries of the currencies, two factors of the dollar and one of the peso (the invoices' current factor: the
-- last one begun, ST_ConsultarFactorMoneda and SelectExchangeFM)
INSERT IGNORE INTO GT_RelacionCatalogos (IdCatalogoP, IdCatalogoH) VALUES (1901, 193), (1902, 2);
INSERT IGNORE INTO GT_FactorMoneda (IdFactorMoneda, IdMoneda, Factor, FechaInicial, FechaFinal) VALUES
  (1901, 1902, 1.000000, '2026-01-01', '2026-01-31'),
  (1902, 1902, 1.000000, '2026-02-01', '2026-02-28'),
  (1903, 1901, 0.054054, '2026-01-01', '2026-02-28');
-- The accounts of the imports of patent 3901 (the seeded pedimentos 901 and 902) and of patent 3420's
INSERT IGNORE INTO ST_GLBatchJournalConfiguration (IdRow, Patente, TipoOperacion, Company, PayingCompany, CurrencyCode, Vendor,
  DocumentType, GLAccount1, DebitCredit1, ItemText, GLAccount2, DebitCredit2, TaxCode, CostCenter, VatTaxCode, DebitCredit3, SalesTaxCode) VALUES
  (1901, '3901', '1', 'ST01', 'ST01', 'MXN', '100390', 'KR', '510010', 'D', 'Impuestos de importación', '210020', 'C', 'V0', 'CC1000', 'IVA16', 'D', 'S0'),
  (1902, '3420', '1', 'ST01', 'ST01', 'MXN', '100342', 'KR', '510010', 'D', 'Impuestos de importación', '210020', 'C', 'V0', 'CC2000', 'IVA16', 'D', 'S0');
INSERT IGNORE INTO CatBank (IdCatalog, Name, Description, Culture, Active) VALUES
  (1901, 'Banamex', 'Banco Nacional de México', 'es', 1), (1902, 'BBVA México', 'BBVA México, S.A.', 'es', 1),
  (1901, 'Banamex', 'National Bank of Mexico', 'en', 1), (1902, 'BBVA Mexico', 'BBVA Mexico', 'en', 1);
-- Two official exchange rates from dollars to pesos (TipoCambio's list) and one from pesos to dollars (a charge in pesos on a
-- BL in dollars, DocumentoTransporte)
INSERT IGNORE INTO TipoCambio (IdTipoCambio, IdCompania, IdMonedaOrigen, IdMonedaDestino, TipoDeCambio, FechaInicial, FechaFinal) VALUES
  (1901, NULL, 1902, 1901, 17.150000, '2026-01-01', '2026-01-31'),
  (1902, NULL, 1902, 1901, 17.250000, '2026-02-01', '2026-02-28'),
  (1903, NULL, 1901, 1902, 0.057971, '2026-02-01', '2026-02-28');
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
         c.Descripcion, CASE WHEN culture = 'en-US' AND c.StringVar1 = c.Nombre THEN COALESCE(c.Name, c.StringVar1) ELSE c.StringVar1 END AS StringVar1, c.Activo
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
  SELECT c.IdCuenta, c.IdBanco, CASE WHEN culture LIKE 'en%' THEN COALESCE(b.Name, b.Nombre) ELSE b.Nombre END AS Banco,
         c.Sucursal, c.NumeroCuenta, c.ABA, c.SWIFT, c.Ejecutivo, c.Domicilio,
         c.IdPais, c.IdEstado, c.IdCiudad, c.Telefono, c.Fax, c.Email,
         CASE WHEN c.Activo = 1 THEN 'True' ELSE 'False' END AS Activo, c.ResponsableCuenta, c.IdMoneda,
         c.MinimumBalance, c.DayBalance, c.ClaveBanco, c.PECE, c.IdEntidad, e.RazonSocial, e.RFC AS TaxID, e.RFC,
         COALESCE(m.StringVar2, m.Codigo) AS Moneda,
         IFNULL((SELECT mv.Saldo FROM ST_Movimiento mv WHERE mv.IdCuenta = c.IdCuenta ORDER BY mv.Fecha DESC, mv.IdMovimiento DESC LIMIT 1), 0) AS Saldo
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
    AND (banco IS NULL OR banco = '' OR CASE WHEN culture LIKE 'en%' THEN COALESCE(b.Name, b.Nombre) ELSE b.Nombre END LIKE CONCAT('%', banco, '%'))
    AND (razonSocial IS NULL OR razonSocial = '' OR e.RazonSocial LIKE CONCAT('%', razonSocial, '%'))
    AND (Moneda IS NULL OR Moneda = '' OR COALESCE(m.StringVar2, m.Codigo) = Moneda)
    AND (idcuenta IS NOT NULL OR activo IS NULL OR activo = 0 OR c.Activo = 1)
  ORDER BY Banco, c.NumeroCuenta;
END //

-- clsCuentasBancarias.Consultar(CNet, idCuenta, culture): an account with its owner (Autorizaciones' heading)
CREATE OR REPLACE PROCEDURE ST_ConsultarCuentaBancariaXId(IN idCuenta INT, IN culture VARCHAR(10))
BEGIN
  SELECT c.IdCuenta, c.IdEntidad, e.Tipo AS TipoEntidad, e.RazonSocial,
         CASE WHEN culture LIKE 'en%' THEN COALESCE(b.Name, b.Nombre) ELSE b.Nombre END AS Banco, c.Sucursal, c.NumeroCuenta,
         c.IdMoneda, COALESCE(m.StringVar2, m.Codigo) AS Moneda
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
-- range) and company (official ones when none); currencies named and dates written in the culture
CREATE OR REPLACE PROCEDURE GT_ConsultarTipoCambio(IN idMonedaOrigen INT, IN idMonedaDestino INT, IN fechaInicial VARCHAR(8),
  IN fechaFinal VARCHAR(8), IN culture VARCHAR(10), IN idCompania INT)
BEGIN
  SELECT t.IdTipoCambio, t.IdMonedaOrigen, IF(culture LIKE 'en%', COALESCE(mo.Name, mo.Nombre), mo.Nombre) AS MonedaOrigen, t.IdMonedaDestino,
         IF(culture LIKE 'en%', COALESCE(md.Name, md.Nombre), md.Nombre) AS MonedaDestino,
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
-- GT_AplicarRelacionCatalogo: in 20-catalogues.sql
-- GT_EliminarRelacionesCatalogoH: in 20-catalogues.sql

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

-- clsFacturas.ConsultarFactorMoneda (the invoices of OldFacturas, module 10): the factor typed in FactorMoneda for the
-- currency (GT_CATALOGOS domain 2) in force on the invoice's date (yyyyMMdd; today when none): the last one begun by then
CREATE OR REPLACE PROCEDURE ST_ConsultarFactorMoneda(IN idMoneda INT, IN fecha VARCHAR(8))
BEGIN
  SELECT f.Factor FROM GT_FactorMoneda f
  WHERE f.IdMoneda = idMoneda AND f.FechaInicial <= COALESCE(CAST(NULLIF(fecha, '') AS DATE), CURDATE())
  ORDER BY f.FechaInicial DESC LIMIT 1;
END //
DELIMITER ;

-- Landed cost of a purchase invoice (Pop_LandedCost, Pop_LandedCostConcept and the part charts): the charges of the
-- pedimento its invoices came in (insurance, warehouse, duties, release...), each billed by a service invoice; a charge
-- is shared among the lines of the pedimento's invoices by value (method P) or by weight (method W)
CREATE TABLE IF NOT EXISTS ST_LandedCostCharge (
  IdLandedCostCharge INT AUTO_INCREMENT PRIMARY KEY,
  IdPrepedimento INT NOT NULL,          -- GT_Prepedimento: its invoices (FacturaXPedimento) share the charge
  IdService INT NOT NULL,               -- CatService: the concept
  DocumentName VARCHAR(50) NOT NULL,    -- Insurance, InternationalWarehouse, ImportExportDuties, CargoRelease, ...
  IdDocument INT NOT NULL DEFAULT -1,   -- the document charged (policy, reception, pedimento, release)
  Number VARCHAR(50) NULL,
  Participant VARCHAR(200) NULL,        -- who gave the service
  OriginCharge INT NOT NULL,            -- 2 foreign (origin) charge, 3 domestic (destination) charge
  Supplier VARCHAR(200) NULL,
  IdChargeInvoice INT NOT NULL DEFAULT -1, -- the service invoice (Factura) that billed it; -1: InvoiceNumber only
  InvoiceNumber VARCHAR(50) NULL,
  PaymentType VARCHAR(20) NULL,         -- resource key: Prepaid, Collect
  Amount DECIMAL(18,4) NOT NULL         -- in the invoices' currency
);
-- Each invoice line's share of each cost: its own value (Materials, cost type 1) and of each charge of its pedimento
CREATE OR REPLACE VIEW ST_LandedCostShare AS
SELECT d.IdDetalleFactura, d.IdFactura, 0 AS IdLandedCostCharge, 0 AS IdService, 'Materials' AS DocumentName,
       d.CantidadUMC * d.PrecioUnitario AS ByPrice, d.CantidadUMC * d.PrecioUnitario AS ByWeight
FROM FacturaDetalle d
UNION ALL
SELECT d.IdDetalleFactura, d.IdFactura, c.IdLandedCostCharge, c.IdService, c.DocumentName,
       COALESCE(c.Amount * d.CantidadUMC * d.PrecioUnitario / NULLIF(t.Valor, 0), 0),
       COALESCE(c.Amount * d.TotalWeight / NULLIF(t.Peso, 0), 0)
FROM ST_LandedCostCharge c
JOIN FacturaXPedimento x ON x.IdPrepedimento = c.IdPrepedimento
JOIN FacturaDetalle d ON d.IdFactura = x.IdFactura
JOIN (SELECT x2.IdPrepedimento, SUM(d2.CantidadUMC * d2.PrecioUnitario) AS Valor, SUM(d2.TotalWeight) AS Peso
      FROM FacturaXPedimento x2 JOIN FacturaDetalle d2 ON d2.IdFactura = x2.IdFactura GROUP BY x2.IdPrepedimento) t
  ON t.IdPrepedimento = c.IdPrepedimento;

-- The concepts, two purchase invoices of Aceros del Norte (9001) in the seeded pedimento 901 with their lines, the
-- charges of that pedimento and a service invoice that billed the duties
INSERT IGNORE INTO CatService (IdService, IdCompany, IdAnnex, ServiceNumber, Name, Description, Active) VALUES
  (1911, 1, NULL, 'SEG', 'Seguro de carga', 'Cargo insurance', 1),
  (1912, 1, NULL, 'ALM', 'Almacenaje', 'Warehousing', 1),
  (1913, 1, NULL, 'IMP', 'Impuestos de importación', 'Import duties', 1),
  (1914, 1, NULL, 'LIB', 'Liberación de carga', 'Cargo release', 1);
-- their parts: a service order line's part has the number of the service it orders (ST_SelectInfoPurchaseOrderByQuote)
INSERT IGNORE INTO Parte (IdParte, IdCompania, NumeroParteCompania, Tipo, DescParte, Activo, IdUMP, IdUMC) VALUES
  (1911, 1, 'SEG', 'P', 'Seguro de carga', 1, 70703, 70703), (1912, 1, 'ALM', 'P', 'Almacenaje', 1, 70703, 70703),
  (1913, 1, 'IMP', 'P', 'Impuestos de importación', 1, 70703, 70703), (1914, 1, 'LIB', 'P', 'Liberación de carga', 1, 70703, 70703);
INSERT IGNORE INTO ST_RelPartService (IdService, IdPart) VALUES (1911, 1911), (1912, 1912), (1913, 1913), (1914, 1914);
INSERT IGNORE INTO GT_UBICACIONES (IdUbicacion, IdEntidad, NumeroUbicacion, Descripcion, Domicilio, Ciudad, Estado, CP, IdPais, Activo) VALUES
  (902, 902, 'UBTR902', 'Transportes del Bajío', 'Carretera 57 km 10', 'Querétaro', 'Querétaro', '76000', 193, 1);
INSERT IGNORE INTO Factura (IdFactura, NumeroFactura, IdCompania, IdMoneda, Estatus, FechaFactura, IdProveedor, Compra, IdUbicacionProveedor, IdUbicacionCliente) VALUES
  (1911, 'AN-1911', 1, 1902, 1, '2026-01-08', 9001, 1, 9001, 1),
  (1912, 'AN-1912', 1, 1902, 1, '2026-01-09', 9001, 1, 9001, 1),
  (1913, 'AA-1913', 1, 1902, 1, '2026-01-14', 902, 1, 902, 1);
INSERT IGNORE INTO FacturaDetalle (IdDetalleFactura, IdFactura, Item, IdParte, CantidadUMC, TotalWeight, PrecioUnitario) VALUES
  (1911, 1911, 1, 901, 100, 800, 12.5),
  (1912, 1911, 2, 902, 1000, 200, 0.25),
  (1913, 1912, 1, 901, 50, 400, 12.5);
-- the purchase order of Aceros del Norte (9001) whose two lines AN-1911 bills (OC-1911, in dollars, no release yet): the
-- order line each packing list line of AN-1911 carries (PL-9001, BL-11701's PL-11701 and PL-11704, PL-54300, ...), which
-- the packing list's Nuevo empaque (BLPackageBLL.CreatePackages) relates the package content to, as PL-54301's
INSERT IGNORE INTO ST_OrdenCompra (IdOrden, IdCompania, NumeroOrden, Tipo, IdProveedor, IdCliente, FechaOrden, Abierta, Activo, IdMoneda) VALUES
  (1911, 1, 'OC-1911', 'P', 9001, NULL, '2026-01-02', 1, 1, 1902);
INSERT IGNORE INTO ST_PartesXOrdenCompra (IdPartesXOrdenCompra, IdOrden, Item, IdParte, CantidadUMC, CantidadUMP, IdUMC, IdUMP,
  PrecioUnitario) VALUES (1911, 1911, 1, 901, 100, 100, 70703, 70703, 12.5), (1912, 1911, 2, 902, 1000, 1000, 70703, 70703, 0.25);
INSERT IGNORE INTO ST_FacturaXOrdenCompra (IdFacturaXOrdenCompra, IdDetalleFactura, IdPartesXOrdenCompra, Cantidad, CantidadEmbarcadaUMP) VALUES
  (1911, 1911, 1911, 100, 100), (1912, 1912, 1912, 1000, 1000);
INSERT IGNORE INTO FacturaXPedimento (IdFacturaXPrepedimento, IdFactura, IdPrepedimento) VALUES
  (1911, 1911, 901), (1912, 1912, 901);
INSERT IGNORE INTO ST_LandedCostCharge (IdLandedCostCharge, IdPrepedimento, IdService, DocumentName, IdDocument, Number,
  Participant, OriginCharge, Supplier, IdChargeInvoice, InvoiceNumber, PaymentType, Amount) VALUES
  (1911, 901, 1911, 'Insurance', -1, 'POL-1911', 'Seguros Atlas', 2, 'Seguros Atlas', -1, 'SA-1911', 'Prepaid', 120),
  (1912, 901, 1912, 'InternationalWarehouse', -1, 'REC-1912', 'Bodegas Laredo', 2, 'Bodegas Laredo', -1, 'BL-1912', 'Collect', 300),
  (1913, 901, 1913, 'ImportExportDuties', 901, '6000901', 'Agencia Aduanal 3901', 3, 'Agencia Aduanal 3901', 1913, 'AA-1913', 'Prepaid', 450),
  (1914, 901, 1914, 'CargoRelease', -1, 'LIB-1914', 'Agencia Aduanal 3901', 3, 'Agencia Aduanal 3901', -1, 'AA-1914', 'Collect', 180);

-- Costs of a part (CostoEstandar, CostosHistoricos, EstructuraCostos): its standard costs, its historical costs by
-- supplier (customer, for a model) and the structure of a historical cost (materials VM and added value VA concepts,
-- GT_CATALOGOS domain 5 with the kind in StringVar1)
CREATE TABLE IF NOT EXISTS GT_CostoEstandar (
  IdCostoEstandar INT AUTO_INCREMENT PRIMARY KEY,
  IdParte INT NOT NULL,
  Costo DECIMAL(18,5) NOT NULL,
  VigenciaIni DATETIME NULL,
  VigenciaFin DATETIME NULL,
  IdMoneda INT NULL                     -- GT_CATALOGOS domain 2
);
CREATE TABLE IF NOT EXISTS GT_CostoHistorico (
  IdCostoHistorico INT AUTO_INCREMENT PRIMARY KEY,
  IdParte INT NOT NULL,
  IdEntidad INT NULL,                   -- GT_ENTIDADES: the supplier (customer of a model); NULL: all
  Costo DECIMAL(18,5) NOT NULL,
  VigenciaIni DATETIME NULL,
  VigenciaFin DATETIME NULL,
  IdMoneda INT NULL
);
CREATE TABLE IF NOT EXISTS GT_EstructuraCostos (
  IdEstructuraCostos INT AUTO_INCREMENT PRIMARY KEY,
  IdCostoHistorico INT NOT NULL,        -- GT_CostoHistorico
  IdConcepto INT NOT NULL,              -- GT_CATALOGOS domain 62
  Importe DECIMAL(18,5) NOT NULL
);
INSERT IGNORE INTO GT_CATALOGOS (IdCatalogo, IdDominio, Codigo, Nombre, Name, StringVar1, Activo) VALUES
  (1951, 62, 'MP', 'Materia prima', 'Raw material', 'VM', 1),
  (1952, 62, 'EMP', 'Empaque', 'Packing', 'VM', 1),
  (1953, 62, 'MO', 'Mano de obra', 'Labor', 'VA', 1),
  (1954, 62, 'GI', 'Gastos indirectos', 'Overhead', 'VA', 1);
INSERT IGNORE INTO GT_CostoEstandar (IdCostoEstandar, IdParte, Costo, VigenciaIni, VigenciaFin, IdMoneda) VALUES
  (1901, 901, 12.40, '2026-01-01', '2026-06-30', 1902),
  (1902, 901, 12.75, '2026-07-01', '2026-12-31', 1902);
INSERT IGNORE INTO GT_CostoHistorico (IdCostoHistorico, IdParte, IdEntidad, Costo, VigenciaIni, VigenciaFin, IdMoneda) VALUES
  (1901, 901, 9001, 12.50, '2026-01-01', '2026-03-31', 1902),
  (1902, 903, 901, 85.00, '2026-01-01', '2026-06-30', 1902);
INSERT IGNORE INTO GT_EstructuraCostos (IdEstructuraCostos, IdCostoHistorico, IdConcepto, Importe) VALUES
  (1901, 1902, 1951, 60.00), (1902, 1902, 1953, 25.00);

DELIMITER //
-- clsPartes.ConsultarCostoEstandarXParte: a part's standard costs, dates as the culture writes them
CREATE OR REPLACE PROCEDURE GT_ConsultarCostoEstandarXParte(IN IdParte INT, IN Culture VARCHAR(10))
BEGIN
  SELECT c.IdCostoEstandar, CAST(c.Costo AS DECIMAL(18,5)) AS CostoEstandar,
         DATE_FORMAT(c.VigenciaIni, CASE WHEN Culture LIKE 'en%' THEN '%m/%d/%Y' ELSE '%d/%m/%Y' END) AS VigenciaIni,
         DATE_FORMAT(c.VigenciaFin, CASE WHEN Culture LIKE 'en%' THEN '%m/%d/%Y' ELSE '%d/%m/%Y' END) AS VigenciaFin,
         c.IdMoneda, CASE WHEN Culture LIKE 'en%' THEN COALESCE(m.Name, m.Nombre) ELSE m.Nombre END AS Moneda
  FROM GT_CostoEstandar c LEFT JOIN GT_CATALOGOS m ON m.IdCatalogo = c.IdMoneda
  WHERE c.IdParte = IdParte
  ORDER BY c.VigenciaIni;
END //

-- clsPartes.AplicarCostoEstandar: adds (no id) or changes a standard cost (dates yyyyMMdd); -1 when another of the part
-- overlaps its dates
CREATE OR REPLACE PROCEDURE GT_AplicarCostoEstandar(IN IdCostoEstandar INT, IN IdParte INT, IN Costo DOUBLE,
  IN VigenciaIni VARCHAR(8), IN VigenciaFin VARCHAR(8), IN IdMoneda INT, IN Culture VARCHAR(10))
BEGIN
  DECLARE desde DATETIME DEFAULT STR_TO_DATE(NULLIF(VigenciaIni, ''), '%Y%m%d');
  DECLARE hasta DATETIME DEFAULT STR_TO_DATE(NULLIF(VigenciaFin, ''), '%Y%m%d');
  IF EXISTS (SELECT 1 FROM GT_CostoEstandar c WHERE c.IdParte = IdParte
               AND (IdCostoEstandar IS NULL OR c.IdCostoEstandar <> IdCostoEstandar)
               AND (hasta IS NULL OR c.VigenciaIni IS NULL OR c.VigenciaIni <= hasta)
               AND (desde IS NULL OR c.VigenciaFin IS NULL OR c.VigenciaFin >= desde)) THEN
    SELECT -1;
  ELSEIF IdCostoEstandar IS NULL THEN
    INSERT INTO GT_CostoEstandar (IdParte, Costo, VigenciaIni, VigenciaFin, IdMoneda) VALUES (IdParte, Costo, desde, hasta, IdMoneda);
    SELECT LAST_INSERT_ID();
  ELSE
    UPDATE GT_CostoEstandar c SET c.Costo = Costo, c.VigenciaIni = desde, c.VigenciaFin = hasta, c.IdMoneda = IdMoneda
    WHERE c.IdCostoEstandar = IdCostoEstandar;
    SELECT IdCostoEstandar;
  END IF;
END //

-- clsPartes.EliminarCostoEstandar
CREATE OR REPLACE PROCEDURE GT_EliminarCostoEstandar(IN IdCostoEstandar INT)
BEGIN
  DELETE FROM GT_CostoEstandar WHERE GT_CostoEstandar.IdCostoEstandar = IdCostoEstandar;
END //

-- clsPartes.ConsultarEntidadesXParte: the part's suppliers
CREATE OR REPLACE PROCEDURE GT_ConsultarEntidadesXParte(IN IdParte INT)
BEGIN
  SELECT DISTINCT e.IdEntidad, e.RazonSocial
  FROM GT_PartesProveedor p JOIN GT_ENTIDADES e ON e.IdEntidad = p.IdEntidad
  WHERE p.IdParte = IdParte AND p.Activo = 1
  UNION
  SELECT e.IdEntidad, e.RazonSocial
  FROM GT_CostoHistorico h JOIN GT_ENTIDADES e ON e.IdEntidad = h.IdEntidad
  WHERE h.IdParte = IdParte
  ORDER BY 2;
END //

-- clsPartes.ConsultarCostoHistoricoXParte: a part's historical costs by supplier (-1: all) valid in the dates (yyyyMMdd),
-- with the materials (VM) and added value (VA) of their cost structure, and Diferencia ('True': the structure does not
-- add up to the cost; the grid shows both values in red)
CREATE OR REPLACE PROCEDURE GT_ConsultarCostoHistoricoXParte(IN IdParte INT, IN IdEntidad INT, IN VigenciaIni VARCHAR(8),
  IN VigenciaFin VARCHAR(8), IN Culture VARCHAR(10))
BEGIN
  DECLARE fmt VARCHAR(10) DEFAULT CASE WHEN Culture LIKE 'en%' THEN '%m/%d/%Y' ELSE '%d/%m/%Y' END;
  SELECT h.IdCostoHistorico, e.RazonSocial AS Entidad, DATE_FORMAT(h.VigenciaIni, fmt) AS VigenciaIni,
         DATE_FORMAT(h.VigenciaFin, fmt) AS VigenciaFin, CAST(h.Costo AS DECIMAL(18,5)) AS Costo,
         CAST(COALESCE(SUM(CASE WHEN k.StringVar1 = 'VM' THEN s.Importe END), 0) AS DECIMAL(18,5)) AS ValorMateriales,
         CAST(COALESCE(SUM(CASE WHEN k.StringVar1 = 'VA' THEN s.Importe END), 0) AS DECIMAL(18,5)) AS ValorAgregado,
         CASE WHEN Culture LIKE 'en%' THEN COALESCE(m.Name, m.Nombre) ELSE m.Nombre END AS Moneda, h.IdEntidad, h.IdMoneda,
         CASE WHEN COUNT(s.IdEstructuraCostos) > 0 AND SUM(s.Importe) <> h.Costo THEN 'True' ELSE 'False' END AS Diferencia
  FROM GT_CostoHistorico h
  LEFT JOIN GT_ENTIDADES e ON e.IdEntidad = h.IdEntidad
  LEFT JOIN GT_CATALOGOS m ON m.IdCatalogo = h.IdMoneda
  LEFT JOIN GT_EstructuraCostos s ON s.IdCostoHistorico = h.IdCostoHistorico
  LEFT JOIN GT_CATALOGOS k ON k.IdCatalogo = s.IdConcepto
  WHERE h.IdParte = IdParte AND (IdEntidad IS NULL OR IdEntidad <= 0 OR h.IdEntidad = IdEntidad)
    AND (NULLIF(VigenciaFin, '') IS NULL OR h.VigenciaIni IS NULL OR h.VigenciaIni <= STR_TO_DATE(VigenciaFin, '%Y%m%d'))
    AND (NULLIF(VigenciaIni, '') IS NULL OR h.VigenciaFin IS NULL OR h.VigenciaFin >= STR_TO_DATE(VigenciaIni, '%Y%m%d'))
  GROUP BY h.IdCostoHistorico
  ORDER BY h.VigenciaIni;
END //

-- clsPartes.AplicarCostoHistorico: adds (no id) or changes a historical cost; -1 when another of the part and supplier
-- overlaps its dates
CREATE OR REPLACE PROCEDURE GT_AplicarCostoHistorico(IN IdCostoHistorico INT, IN IdParte INT, IN Costo DOUBLE,
  IN VigenciaIni VARCHAR(8), IN VigenciaFin VARCHAR(8), IN IdMoneda INT, IN IdEntidad INT)
BEGIN
  DECLARE desde DATETIME DEFAULT STR_TO_DATE(NULLIF(VigenciaIni, ''), '%Y%m%d');
  DECLARE hasta DATETIME DEFAULT STR_TO_DATE(NULLIF(VigenciaFin, ''), '%Y%m%d');
  DECLARE entidad INT DEFAULT CASE WHEN IdEntidad > 0 THEN IdEntidad END;
  IF EXISTS (SELECT 1 FROM GT_CostoHistorico h WHERE h.IdParte = IdParte AND h.IdEntidad <=> entidad
               AND (IdCostoHistorico IS NULL OR h.IdCostoHistorico <> IdCostoHistorico)
               AND (hasta IS NULL OR h.VigenciaIni IS NULL OR h.VigenciaIni <= hasta)
               AND (desde IS NULL OR h.VigenciaFin IS NULL OR h.VigenciaFin >= desde)) THEN
    SELECT -1;
  ELSEIF IdCostoHistorico IS NULL THEN
    INSERT INTO GT_CostoHistorico (IdParte, IdEntidad, Costo, VigenciaIni, VigenciaFin, IdMoneda)
    VALUES (IdParte, entidad, Costo, desde, hasta, IdMoneda);
    SELECT LAST_INSERT_ID();
  ELSE
    UPDATE GT_CostoHistorico h SET h.IdEntidad = entidad, h.Costo = Costo, h.VigenciaIni = desde, h.VigenciaFin = hasta,
           h.IdMoneda = IdMoneda
    WHERE h.IdCostoHistorico = IdCostoHistorico;
    SELECT IdCostoHistorico;
  END IF;
END //

-- clsPartes.EliminarCostosHistoricos: the cost and its structure
CREATE OR REPLACE PROCEDURE GT_EliminarCostosHistoricos(IN IdCostoHistorico INT)
BEGIN
  DELETE FROM GT_EstructuraCostos WHERE GT_EstructuraCostos.IdCostoHistorico = IdCostoHistorico;
  DELETE FROM GT_CostoHistorico WHERE GT_CostoHistorico.IdCostoHistorico = IdCostoHistorico;
END //

-- clsPartes.ConsultarEstructuraCostos (IdParte is the historical cost's id): its concepts, the amount under its kind
CREATE OR REPLACE PROCEDURE GT_ConsultarEstructuraCostos(IN IdParte INT)
BEGIN
  SELECT s.IdEstructuraCostos, k.StringVar1 AS Tipo, s.IdConcepto, k.Nombre AS Concepto,
         CASE WHEN k.StringVar1 = 'VM' THEN s.Importe END AS ValorMateriales,
         CASE WHEN k.StringVar1 = 'VA' THEN s.Importe END AS ValorAgregado
  FROM GT_EstructuraCostos s JOIN GT_CATALOGOS k ON k.IdCatalogo = s.IdConcepto
  WHERE s.IdCostoHistorico = IdParte
  ORDER BY k.StringVar1 DESC, k.Nombre;
END //

-- clsPartes.AplicarEstructuraCostos: adds (no id) or changes a concept of the structure; gives its id
CREATE OR REPLACE PROCEDURE GT_AplicarEstructuraCostos(IN IdEstructuraCostos INT, IN IdParte INT, IN IdConcepto INT,
  IN Importe DOUBLE)
BEGIN
  IF IdEstructuraCostos IS NULL THEN
    INSERT INTO GT_EstructuraCostos (IdCostoHistorico, IdConcepto, Importe) VALUES (IdParte, IdConcepto, Importe);
    SELECT LAST_INSERT_ID();
  ELSE
    UPDATE GT_EstructuraCostos s SET s.IdConcepto = IdConcepto, s.Importe = Importe
    WHERE s.IdEstructuraCostos = IdEstructuraCostos;
    SELECT IdEstructuraCostos;
  END IF;
END //

-- clsPartes.EliminarEstructuraCostos: the concepts whose ids are in the comma-separated list
CREATE OR REPLACE PROCEDURE GT_EliminarEstructuraCostos(IN IdParte INT, IN IdsEstructuraCostos VARCHAR(4000))
BEGIN
  DELETE FROM GT_EstructuraCostos
  WHERE GT_EstructuraCostos.IdCostoHistorico = IdParte AND FIND_IN_SET(IdEstructuraCostos, IdsEstructuraCostos) > 0;
END //
DELIMITER ;

-- Incrementables of a pedimento (Incrementables, opened from the Prepedimento page): insurance S, freight F, packing E and
-- other O charges with the invoice that billed them, in their currency, its factor to dollars, and in pesos at the
-- official rate of the pedimento's payment date (TipoCambio, 1902 to 1901); their sums go to the pedimento's header
CREATE TABLE IF NOT EXISTS GT_IncrementablesXPrepedimento (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  IdPrepedimento INT NOT NULL,
  Incrementable CHAR(1) NOT NULL,        -- S, F, E, O
  Descripcion VARCHAR(200) NULL,
  Factura VARCHAR(50) NULL,
  Fecha DATETIME NULL,
  Importe DECIMAL(18,4) NOT NULL,
  IdMoneda INT NULL,                     -- GT_CATALOGOS domain 2
  FactorMoneda DECIMAL(18,6) NOT NULL DEFAULT 1,
  IdInsurance INT NULL,                  -- ST_Insurance
  Archivo VARCHAR(200) NULL              -- a file under Imagenes/
);
-- The module's pages that write the action log (LogActionBLL looks the page up by its file name)
INSERT IGNORE INTO WebForms (IdWebForm, WebFormName) VALUES (11901, 'Incrementables.aspx');
INSERT IGNORE INTO GT_IncrementablesXPrepedimento (Id, IdPrepedimento, Incrementable, Descripcion, Factura, Fecha, Importe,
  IdMoneda, FactorMoneda) VALUES
  (1901, 902, 'F', 'Flete Laredo - Monterrey', 'TB-1901', '2026-02-05', 350.00, 1902, 1),
  (1902, 902, 'S', 'Seguro de la carga', 'SA-1902', '2026-02-05', 40.00, 1902, 1);

-- Advance payments of an invoice (Pop_AddAdvancedPayment, opened from the invoice pages; AdvancedPaymentDAL)
CREATE TABLE IF NOT EXISTS ST_AdvancedPayment (
  IdAdvancedPayment INT AUTO_INCREMENT PRIMARY KEY,
  IdFactura INT NOT NULL,               -- Factura
  Reference VARCHAR(100) NOT NULL,
  Quantity DECIMAL(18,4) NOT NULL,
  Date DATETIME NULL
);
INSERT IGNORE INTO ST_AdvancedPayment (IdAdvancedPayment, IdFactura, Reference, Quantity, Date) VALUES
  (1901, 1911, 'ANT-1911-A', 500.00, '2026-01-05'), (1902, 1911, 'ANT-1911-B', 250.00, '2026-01-07');

-- Decrementables of a pedimento (Decrementables, opened from the Prepedimento page; DecrementablesDAL): one row a pedimento,
-- in a currency of CatCurrency with the factor the page gives it (SelectExchangeFM)
CREATE TABLE IF NOT EXISTS GT_DecrementablesXPrepedimento (
  IdDecrementablesXPrepedimento INT AUTO_INCREMENT PRIMARY KEY,
  IdPrepedimento INT NOT NULL,
  DecrementablesXFletes DECIMAL(18,4) NULL,
  DecrementablesXSeguros DECIMAL(18,4) NULL,
  DecrementablesXCarga DECIMAL(18,4) NULL,
  DecrementablesXDescarga DECIMAL(18,4) NULL,
  OtrosDecrementables DECIMAL(18,4) NULL,
  Fecha DATETIME NULL,
  IdMoneda INT NULL,                     -- CatCurrency
  FactorMoneda DOUBLE NOT NULL DEFAULT 0
);
INSERT IGNORE INTO GT_DecrementablesXPrepedimento (IdDecrementablesXPrepedimento, IdPrepedimento, DecrementablesXFletes,
  DecrementablesXSeguros, DecrementablesXCarga, DecrementablesXDescarga, OtrosDecrementables, Fecha, IdMoneda, FactorMoneda) VALUES
  (1901, 901, 120.00, 15.00, NULL, 30.00, NULL, '2026-01-10', 1902, 1),
  (1902, 902, 80.00, NULL, 25.00, NULL, 10.00, '2026-02-05', 1902, 1);

DELIMITER //
-- clsPrepedimento.ConsultarIncrementablesXPrepedimento
CREATE OR REPLACE PROCEDURE GT_ConsultarIncrementablesXPrepedimento(IN idPrepedimento INT, IN culture VARCHAR(10))
BEGIN
  SELECT i.Id, i.Incrementable,
         CASE i.Incrementable WHEN 'S' THEN CASE WHEN culture LIKE 'en%' THEN 'Insurance' ELSE 'Seguros' END
                              WHEN 'F' THEN CASE WHEN culture LIKE 'en%' THEN 'Freight' ELSE 'Fletes' END
                              WHEN 'E' THEN CASE WHEN culture LIKE 'en%' THEN 'Packing' ELSE 'Embalajes' END
                              ELSE CASE WHEN culture LIKE 'en%' THEN 'Other' ELSE 'Otros' END END AS NombreIncrementable,
         i.Descripcion, i.Factura,
         DATE_FORMAT(i.Fecha, CASE WHEN culture LIKE 'en%' THEN '%m/%d/%Y' ELSE '%d/%m/%Y' END) AS Fecha,
         i.IdMoneda, CASE WHEN culture LIKE 'en%' THEN COALESCE(m.Name, m.Nombre) ELSE m.Nombre END AS Moneda,
         CAST(i.Importe AS DECIMAL(18,4)) AS Importe, CAST(i.FactorMoneda AS DECIMAL(18,4)) AS FactorMoneda,
         CAST(i.Importe * i.FactorMoneda AS DECIMAL(18,4)) AS ImporteUSD,
         CAST(i.Importe * i.FactorMoneda * COALESCE((SELECT t.TipoDeCambio FROM TipoCambio t
                 WHERE t.IdMonedaOrigen = 1902 AND t.IdMonedaDestino = 1901 AND t.FechaInicial <= COALESCE(p.FechaPago, NOW())
                 ORDER BY t.FechaInicial DESC LIMIT 1), 1) AS DECIMAL(18,4)) AS ImporteMN,
         COALESCE(i.IdInsurance, -1) AS IdInsurance, i.Archivo
  FROM GT_IncrementablesXPrepedimento i
  JOIN GT_Prepedimento p ON p.IdPrepedimento = i.IdPrepedimento
  LEFT JOIN GT_CATALOGOS m ON m.IdCatalogo = i.IdMoneda
  WHERE i.IdPrepedimento = idPrepedimento
  ORDER BY i.Incrementable, i.Id;
END //

-- clsPrepedimento.AplicarIncrementablesXPrepedimento: adds (no id) or changes one (date yyyyMMdd); gives its id
CREATE OR REPLACE PROCEDURE GT_AplicarIncrementablesXPrepedimento(IN id INT, IN idPrepedimento INT, IN incrementable CHAR(1),
  IN descripcion VARCHAR(200), IN factura VARCHAR(50), IN fecha VARCHAR(20), IN importe DOUBLE, IN idMoneda INT,
  IN factorMoneda DOUBLE, IN idInsurance INT)
BEGIN
  DECLARE f DATETIME DEFAULT STR_TO_DATE(NULLIF(fecha, ''), '%Y%m%d');
  IF id IS NULL OR id <= 0 THEN
    INSERT INTO GT_IncrementablesXPrepedimento (IdPrepedimento, Incrementable, Descripcion, Factura, Fecha, Importe, IdMoneda,
      FactorMoneda, IdInsurance)
    VALUES (idPrepedimento, incrementable, descripcion, factura, f, importe, idMoneda, factorMoneda, NULLIF(idInsurance, -1));
    SELECT LAST_INSERT_ID();
  ELSE
    UPDATE GT_IncrementablesXPrepedimento i SET i.Incrementable = incrementable, i.Descripcion = descripcion,
           i.Factura = factura, i.Fecha = f, i.Importe = importe, i.IdMoneda = idMoneda, i.FactorMoneda = factorMoneda,
           i.IdInsurance = NULLIF(idInsurance, -1)
    WHERE i.Id = id;
    SELECT id;
  END IF;
END //

-- clsPrepedimento: the sums of the pedimento's incrementables (in dollars) to its header; gives their total
CREATE OR REPLACE PROCEDURE GT_AplicarIncrementablesXPrepedimentoEnGT_Prepedimento(IN idPrepedimento INT)
BEGIN
  UPDATE GT_Prepedimento p SET
    p.Seguros = (SELECT SUM(i.Importe * i.FactorMoneda) FROM GT_IncrementablesXPrepedimento i WHERE i.IdPrepedimento = p.IdPrepedimento AND i.Incrementable = 'S'),
    p.Fletes = (SELECT SUM(i.Importe * i.FactorMoneda) FROM GT_IncrementablesXPrepedimento i WHERE i.IdPrepedimento = p.IdPrepedimento AND i.Incrementable = 'F'),
    p.Embalajes = (SELECT SUM(i.Importe * i.FactorMoneda) FROM GT_IncrementablesXPrepedimento i WHERE i.IdPrepedimento = p.IdPrepedimento AND i.Incrementable = 'E'),
    p.OtrosIncrementables = (SELECT SUM(i.Importe * i.FactorMoneda) FROM GT_IncrementablesXPrepedimento i WHERE i.IdPrepedimento = p.IdPrepedimento AND i.Incrementable = 'O')
  WHERE p.IdPrepedimento = idPrepedimento;
  SELECT COALESCE(SUM(i.Importe * i.FactorMoneda), 0) FROM GT_IncrementablesXPrepedimento i WHERE i.IdPrepedimento = idPrepedimento;
END //

-- clsPrepedimento.EliminarIncrementablesXPrepedimento: deletes the ones whose ids are in the comma-separated list, gives
-- the files they had (none: no row) and puts the sums back on the header
CREATE OR REPLACE PROCEDURE GT_EliminarIncrementablesXPrepedimento(IN incrementables VARCHAR(4000))
BEGIN
  DECLARE ped INT DEFAULT (SELECT MIN(i.IdPrepedimento) FROM GT_IncrementablesXPrepedimento i WHERE FIND_IN_SET(i.Id, incrementables) > 0);
  SELECT i.Archivo FROM GT_IncrementablesXPrepedimento i WHERE FIND_IN_SET(i.Id, incrementables) > 0 AND COALESCE(i.Archivo, '') <> '';
  DELETE FROM GT_IncrementablesXPrepedimento WHERE FIND_IN_SET(Id, incrementables) > 0;
  IF ped IS NOT NULL THEN CALL GT_AplicarIncrementablesXPrepedimentoEnGT_Prepedimento(ped); END IF;
END //
-- clsPrepedimento (after an incrementable changes): each partida's customs value is its commercial value plus its share
-- (by commercial value) of the header's incrementables in pesos, at the rate its dollar and commercial values give
CREATE OR REPLACE PROCEDURE GT_RecalculaValorAduanaXPartida(IN idPrepedimento INT)
BEGIN
  UPDATE GT_DetallePrepedimento d
  JOIN GT_Prepedimento p ON p.IdPrepedimento = d.IdPrepedimento
  JOIN (SELECT x.IdPrepedimento, SUM(x.ValorComercial) AS Total FROM GT_DetallePrepedimento x GROUP BY x.IdPrepedimento) t
    ON t.IdPrepedimento = d.IdPrepedimento
  SET d.ValorAduana = ROUND(COALESCE(d.ValorComercial, 0) + COALESCE(d.ValorComercial / NULLIF(t.Total, 0), 0)
        * (COALESCE(p.Seguros, 0) + COALESCE(p.Fletes, 0) + COALESCE(p.Embalajes, 0) + COALESCE(p.OtrosIncrementables, 0))
        * COALESCE(d.ValorComercial / NULLIF(d.ValorDolares, 0), 1), 0)
  WHERE d.IdPrepedimento = idPrepedimento;
END //
DELIMITER ;

-- Payment terms (Pop_AddPaymentTerms): how many periods of which kind each term gives, and the kinds of period
ALTER TABLE GT_PaymentCondition ADD COLUMN IF NOT EXISTS RequiredQuantity INT NOT NULL DEFAULT 0;
ALTER TABLE GT_PaymentCondition ADD COLUMN IF NOT EXISTS IdPeriod INT NULL;
CREATE TABLE IF NOT EXISTS ST_PaymentPeriod (
  IdPaymentPeriod INT PRIMARY KEY,
  Nombre VARCHAR(50) NOT NULL,
  Name VARCHAR(50) NOT NULL,
  DaysQuantity INT NOT NULL,
  Activo TINYINT(1) NOT NULL DEFAULT 1
);
INSERT IGNORE INTO ST_PaymentPeriod (IdPaymentPeriod, Nombre, Name, DaysQuantity) VALUES
  (1, 'Días', 'Days', 1), (2, 'Semanas', 'Weeks', 7), (3, 'Meses', 'Months', 30);
UPDATE GT_PaymentCondition SET IdPeriod = 1 WHERE IdPaymentCondition = 10301 AND IdPeriod IS NULL;

-- Bank account movements (Pop_AddPrepaid): deposits D made as advances to a supplier (on the supplier's account), with
-- the balance still free, and the advances applied to an invoice (how much of each)
CREATE TABLE IF NOT EXISTS ST_Movimiento (
  IdMovimiento INT AUTO_INCREMENT PRIMARY KEY,
  IdCuenta INT NOT NULL,                -- ST_CuentasBancarias
  Fecha DATETIME NULL,
  Tipo CHAR(1) NOT NULL,                -- D deposit, R withdrawal
  Referencia VARCHAR(50) NULL,
  Concepto VARCHAR(200) NULL,
  Importe DECIMAL(18,2) NOT NULL,
  Saldo DECIMAL(18,2) NOT NULL DEFAULT 0,
  IdMovimientoP INT NULL,               -- the movement it was taken from
  IdFactura INT NULL,
  Login VARCHAR(50) NULL,
  Activo TINYINT(1) NOT NULL DEFAULT 1
);
CREATE TABLE IF NOT EXISTS ST_RelFacturaMovimiento (
  IdFactura INT NOT NULL,
  IdMovimiento INT NOT NULL,
  Cantidad DECIMAL(18,2) NOT NULL,
  PRIMARY KEY (IdFactura, IdMovimiento)
);
-- the payment movement (Tipo P) that took an advance's amount applied to the invoice (FacturaCompraBLL.InsertAdvancePayment)
ALTER TABLE ST_RelFacturaMovimiento ADD COLUMN IF NOT EXISTS IdMovimientoPago INT NULL;
-- The balance of a bank account in a month (yyyyMM), which each movement of the month moves (SaldoDAL)
CREATE TABLE IF NOT EXISTS ST_Saldo (
  IdSaldo INT AUTO_INCREMENT PRIMARY KEY,
  IdCuenta INT NOT NULL,
  Mes CHAR(6) NOT NULL,
  Saldo DECIMAL(18,2) NOT NULL DEFAULT 0,
  UNIQUE KEY UX_Saldo (IdCuenta, Mes)
);
-- An account of the supplier Aceros del Norte (9001), two advances paid into it and one applied to its invoice AN-1911
INSERT IGNORE INTO ST_CuentasBancarias (IdCuenta, IdEntidad, IdBanco, Sucursal, NumeroCuenta, Activo, IdMoneda) VALUES
  (1903, 9001, 1912, 'Saltillo', '5550001111', 1, 1902);
INSERT IGNORE INTO ST_Movimiento (IdMovimiento, IdCuenta, Fecha, Tipo, Referencia, Concepto, Importe, Saldo, Login) VALUES
  (1901, 1903, '2025-12-15', 'D', 'ANT-1901', 'Anticipo pedido de lámina', 800, 600, 'admin'),
  (1902, 1903, '2026-01-05', 'D', 'ANT-1902', 'Anticipo pedido de tornillos', 150, 150, 'admin'),
  (1904, 1903, '2025-12-15', 'P', 'AN-1911', 'AN-1911', -200, 0, 'admin');
INSERT IGNORE INTO ST_RelFacturaMovimiento (IdFactura, IdMovimiento, Cantidad, IdMovimientoPago) VALUES (1911, 1901, 200, 1904);
INSERT IGNORE INTO ST_Saldo (IdCuenta, Mes, Saldo) VALUES (1903, '202512', -200);

-- A statement of the dollar account 1902 for February 2026: the opening balance, a deposit and the payment of the
-- seeded pedimento 902 (patent 3901, customs 240)
INSERT IGNORE INTO ST_BankStatementFile (IdFile, IdAccount, IdCompany, FileName, Login, UploadDate) VALUES
  (1901, 1902, 1, 'estado-1902-202602.txt', 'admin', '2026-03-01');
INSERT IGNORE INTO ST_BankStatement (IdBankStatement, IdFile, OperationDate, ReferenceNumber, Description, TransactionCode,
  Deposits, Withdrawal, Balance, ImportExportNumber, Patent, CustomOffice, Section, IdImportExportForm) VALUES
  (1901, 1901, '2026-01-31', 'SALDO', 'Saldo anterior', 0, 0, 0, 25000, NULL, NULL, NULL, NULL, NULL),
  (1902, 1901, '2026-02-03', 'DEP-0203', 'Depósito cliente', 1, 12000, 0, 37000, NULL, NULL, NULL, NULL, NULL),
  (1903, 1901, '2026-02-10', 'PECE-6000902', 'Pago de pedimento 6000902', 2, 0, 4800, 32200, '6000902', '3901', '240', '0', 902);
-- Pedimento 902's contributions (header level; the cuotas of module 03), which its payment above matches
INSERT IGNORE INTO GT_ContribucionesXPedimentoSAAIM3 (IdContribucionesXPedimento, IdPrepedimento, IdPartida, IdCuota, IdFormaPago, Importe, TipoTasa, Tasa) VALUES
  (1901, 902, NULL, 10301, 0, 335.00, '4', 0.0080), (1902, 902, NULL, 10302, 0, 4465.00, '1', 16.0000);

DELIMITER //
-- clsCuentasBancarias.ConsultarDatosImpresionConciliacionBancaria: an account's statement of a month (or, with day, from
-- the day after that day of the month before to that day; the page passes the month's last day): the heading with the
-- opening balance, the lines (the opening balance first, with no type, then each movement's amount, deposits less
-- withdrawals; an empty one is stored as -1), and their patents and customs offices. A line's type (ConciliacionBancaria's
-- grid): D deposit, R withdrawal, I or E the payment of the company's import or export pedimento it matched, with that
-- pedimento's contributions (IGI, IVA, DTA, PRV, CNT, the others) and id; IdMovimiento the account's movement of that day,
-- type and amount that Depositos edits
CREATE OR REPLACE PROCEDURE ST_ConsultarDatosImpresionConciliacionBancaria(IN idCuenta INT, IN mes INT, IN anio INT,
  IN idCompania INT, IN culture VARCHAR(10), IN day INT)
BEGIN
  DECLARE mesIni DATE DEFAULT MAKEDATE(anio, 1) + INTERVAL (mes - 1) MONTH;
  DECLARE hasta DATE DEFAULT CASE WHEN day IS NULL THEN LAST_DAY(mesIni) ELSE LEAST(LAST_DAY(mesIni), mesIni + INTERVAL (day - 1) DAY) END;
  DECLARE desde DATE DEFAULT CASE WHEN day IS NULL OR hasta = LAST_DAY(mesIni) THEN mesIni ELSE hasta - INTERVAL 1 MONTH + INTERVAL 1 DAY END;
  DECLARE saldo DECIMAL(18,2) DEFAULT COALESCE((SELECT s.Balance FROM ST_BankStatement s JOIN ST_BankStatementFile f ON f.IdFile = s.IdFile
      WHERE f.IdAccount = idCuenta AND s.OperationDate < desde ORDER BY s.OperationDate DESC, s.IdBankStatement DESC LIMIT 1), 0);
  SELECT c.IdCuenta, c.NumeroCuenta AS Cuenta_NumeroCuenta, CASE WHEN culture LIKE 'en%' THEN COALESCE(b.Name, b.Nombre) ELSE b.Nombre END AS Cuenta_Banco,
         e.RazonSocial AS Cuenta_Entidad,
         saldo AS Cuenta_SaldoInicial, desde AS FechaInicial, hasta AS FechaFinal, CAST(NULL AS CHAR(200)) AS Periodo
  FROM ST_CuentasBancarias c LEFT JOIN GT_CATALOGOS b ON b.IdCatalogo = c.IdBanco LEFT JOIN GT_ENTIDADES e ON e.IdEntidad = c.IdEntidad
  WHERE c.IdCuenta = idCuenta AND (idCompania IS NULL OR c.IdEntidad = idCompania OR e.IdEntidadP = idCompania);
  SELECT desde AS Fecha, NULL AS Referencia, CASE WHEN culture LIKE 'en%' THEN 'Opening balance' ELSE 'Saldo inicial' END AS Descripcion,
         saldo AS Importe, NULL AS Pedimento, NULL AS Patente, NULL AS Aduana, saldo AS Saldo, NULL AS Tipo, NULL AS IGI, NULL AS IVA,
         NULL AS DTA, NULL AS PRV, NULL AS CNT, NULL AS Otros, NULL AS IdPedimento, NULL AS IdMovimiento, 0 AS Orden
  UNION ALL
  SELECT s.OperationDate, s.ReferenceNumber, s.Description, GREATEST(COALESCE(s.Deposits, 0), 0) - GREATEST(COALESCE(s.Withdrawal, 0), 0),
         s.ImportExportNumber, s.Patent, s.CustomOffice, s.Balance,
         CASE WHEN p.IdPrepedimento IS NOT NULL THEN IF(p.TipoOperacion = 1, 'I', 'E') WHEN s.Deposits > 0 THEN 'D' ELSE 'R' END,
         NULLIF(SUM(IF(q.Clave IN ('IGI', 'IGE'), x.Importe, 0)), 0), NULLIF(SUM(IF(q.Clave = 'IVA', x.Importe, 0)), 0),
         NULLIF(SUM(IF(q.Clave = 'DTA', x.Importe, 0)), 0), NULLIF(SUM(IF(q.Clave = 'PRV', x.Importe, 0)), 0),
         NULLIF(SUM(IF(q.Clave = 'CNT', x.Importe, 0)), 0),
         NULLIF(SUM(IF(q.Clave IN ('IGI', 'IGE', 'IVA', 'DTA', 'PRV', 'CNT'), 0, COALESCE(x.Importe, 0))), 0), p.IdPrepedimento,
         (SELECT MIN(m.IdMovimiento) FROM ST_Movimiento m WHERE m.IdCuenta = idCuenta AND m.Activo = 1 AND DATE(m.Fecha) = s.OperationDate
            AND m.Tipo = IF(s.Deposits > 0, 'D', 'R') AND ABS(m.Importe) = GREATEST(COALESCE(s.Deposits, 0), COALESCE(s.Withdrawal, 0))),
         s.IdBankStatement
  FROM ST_BankStatement s JOIN ST_BankStatementFile f ON f.IdFile = s.IdFile
  LEFT JOIN GT_Prepedimento p ON p.IdPrepedimento = s.IdImportExportForm
  LEFT JOIN GT_ContribucionesXPedimentoSAAIM3 x ON x.IdPrepedimento = p.IdPrepedimento AND x.IdPartida IS NULL
  LEFT JOIN GT_Cuotas q ON q.IdCuota = x.IdCuota
  WHERE f.IdAccount = idCuenta AND s.OperationDate >= desde AND s.OperationDate < hasta + INTERVAL 1 DAY
  GROUP BY s.IdBankStatement
  ORDER BY Fecha, Orden;
  SELECT s.Patent AS Patente, COUNT(*) AS Pagos, SUM(GREATEST(COALESCE(s.Withdrawal, 0), 0)) AS Importe
  FROM ST_BankStatement s JOIN ST_BankStatementFile f ON f.IdFile = s.IdFile
  WHERE f.IdAccount = idCuenta AND s.OperationDate >= desde AND s.OperationDate < hasta + INTERVAL 1 DAY AND s.Patent IS NOT NULL
  GROUP BY s.Patent;
  SELECT s.CustomOffice AS Aduana, COUNT(*) AS Pagos, SUM(GREATEST(COALESCE(s.Withdrawal, 0), 0)) AS Importe
  FROM ST_BankStatement s JOIN ST_BankStatementFile f ON f.IdFile = s.IdFile
  WHERE f.IdAccount = idCuenta AND s.OperationDate >= desde AND s.OperationDate < hasta + INTERVAL 1 DAY AND s.CustomOffice IS NOT NULL
  GROUP BY s.CustomOffice;
END //
DELIMITER ;

DELIMITER //
-- Report 69 (Recursos/xmlReportes.xml: the statement of account CuentasBancarias opens in Formas/Reportes.aspx, with
-- the values Reportes.GeneraURL hands: company, culture, initial date, its month's first day, final date, account):
-- the account's movements of the bank statements loaded for it in the period, each with the account's holder, number,
-- bank, branch and currency, its withdrawal, deposit and balance, and the balances before and at the end of the period
-- (the page's heading): the balance before is the bank's last one before the month's first day plus the month's
-- movements before the initial date (an empty amount, stored as -1 by Pag_BankConciliation, counts as 0)
CREATE OR REPLACE PROCEDURE ST_ReporteEstadoCuenta(IN IdCompany INT, IN Cultura VARCHAR(10), IN FechaInicial VARCHAR(20),
  IN FechaInicialMes VARCHAR(20), IN FechaFinal VARCHAR(20), IN IdCuenta INT)
BEGIN
  DECLARE desde DATETIME DEFAULT COALESCE(CAST(NULLIF(FechaInicial, '') AS DATETIME), '1900-01-01');
  DECLARE hasta DATETIME DEFAULT COALESCE(CAST(NULLIF(FechaFinal, '') AS DATETIME), '9000-12-31');
  DECLARE mes DATETIME DEFAULT LEAST(COALESCE(CAST(NULLIF(FechaInicialMes, '') AS DATETIME), desde), desde);
  DECLARE saldoInicial DECIMAL(18,2) DEFAULT COALESCE((SELECT s.Balance FROM ST_BankStatement s JOIN ST_BankStatementFile f ON f.IdFile = s.IdFile
      WHERE f.IdAccount = IdCuenta AND s.OperationDate < mes ORDER BY s.OperationDate DESC, s.IdBankStatement DESC LIMIT 1), 0)
    + COALESCE((SELECT SUM(GREATEST(COALESCE(s.Deposits, 0), 0) - GREATEST(COALESCE(s.Withdrawal, 0), 0)) FROM ST_BankStatement s JOIN ST_BankStatementFile f ON f.IdFile = s.IdFile
      WHERE f.IdAccount = IdCuenta AND s.OperationDate >= mes AND s.OperationDate < desde), 0);
  DECLARE saldoFinal DECIMAL(18,2) DEFAULT COALESCE((SELECT s.Balance FROM ST_BankStatement s JOIN ST_BankStatementFile f ON f.IdFile = s.IdFile
      WHERE f.IdAccount = IdCuenta AND s.OperationDate < hasta + INTERVAL 1 DAY ORDER BY s.OperationDate DESC, s.IdBankStatement DESC LIMIT 1), saldoInicial);
  SELECT e.RazonSocial, c.NumeroCuenta, CASE WHEN Cultura LIKE 'en%' THEN COALESCE(b.Name, b.Nombre) ELSE b.Nombre END AS Banco, c.Sucursal,
         COALESCE(m.StringVar2, m.Codigo) AS Moneda, s.OperationDate AS Fecha,
         s.Description AS Concepto, GREATEST(COALESCE(s.Withdrawal, 0), 0) AS Retiro, GREATEST(COALESCE(s.Deposits, 0), 0) AS Deposito,
         saldoInicial AS SaldoInicial, saldoFinal AS SaldoFinal, s.Balance AS SaldoAcumulado
  FROM ST_CuentasBancarias c
  JOIN GT_ENTIDADES e ON e.IdEntidad = c.IdEntidad
  JOIN ST_BankStatementFile f ON f.IdAccount = c.IdCuenta
  JOIN ST_BankStatement s ON s.IdFile = f.IdFile
  LEFT JOIN GT_CATALOGOS b ON b.IdCatalogo = c.IdBanco
  LEFT JOIN GT_CATALOGOS m ON m.IdCatalogo = c.IdMoneda
  WHERE c.IdCuenta = IdCuenta AND s.OperationDate >= desde AND s.OperationDate < hasta + INTERVAL 1 DAY
    AND (IdCompany IS NULL OR c.IdEntidad = IdCompany OR e.IdEntidadP = IdCompany)
  ORDER BY s.OperationDate, s.IdBankStatement;
END //
DELIMITER ;

DELIMITER //
-- clsPartes.GetReporteActivosFijos (Pag_ReporteActivosFijos): the company's fixed assets, the pedimento partidas marked
-- ActivoFijo, with their invoice, pedimento (and its rectification) and part; by part number, description, invoice,
-- pedimento prefixes and by invoice or payment dates (yyyyMMdd; TipoFecha FechaFactura or FechaPago), or, when no date is
-- given, in the default interval (SemanaActual: this week, from Sunday; MesActual: this month; AnioActual: this year;
-- otherwise all); by the part's material type
-- (IdTipo), the line's brand and model, the asset's serial number and TAG, the invoice's COVE; a partida's invoice line
-- (IdDetalleFactura) gives its brand and model and one row for each asset Pag_ActivosFijos tagged on it: its serial number
-- (NS) and TAG, a TAG given to the line alone, a serial number without a TAG
CREATE OR REPLACE PROCEDURE GT_ReporteActivosFijos(IN BusquedaAvanzada VARCHAR(5), IN IdCompany INT, IN Material VARCHAR(100),
  IN Descripcion VARCHAR(250), IN IdTipo INT, IN Marca VARCHAR(100), IN Modelo VARCHAR(100), IN NS VARCHAR(100),
  IN TAG VARCHAR(100), IN Factura VARCHAR(50), IN COVE VARCHAR(50), IN FechaFacturaI VARCHAR(8), IN FechaFacturaF VARCHAR(8),
  IN Pedimento VARCHAR(30), IN FechaPagoI VARCHAR(8), IN FechaPagoF VARCHAR(8), IN IdEntidad INT, IN TipoFecha VARCHAR(30),
  IN Cultura VARCHAR(10), IN Intervalo VARCHAR(30), IN TipoSesion VARCHAR(5))
BEGIN
  DECLARE desde DATE DEFAULT CASE WHEN Intervalo = 'SemanaActual' THEN CURDATE() - INTERVAL DAYOFWEEK(CURDATE()) - 1 DAY
                                  WHEN Intervalo = 'MesActual' THEN DATE_FORMAT(CURDATE(), '%Y-%m-01')
                                  WHEN Intervalo = 'AnioActual' THEN DATE_FORMAT(CURDATE(), '%Y-01-01') END;
  SELECT COALESCE(f.IdFactura, -1) AS IdFactura, p.IdPrepedimento AS IdPedimento,
         COALESCE(p.IdPrepedimentoRectificado, -1) AS IdRectificacion, p.TipoOperacion AS Operacion, COALESCE(d.IdParte, -1) AS IdParte,
         pa.NumeroParteCompania AS Material,
         CASE WHEN Cultura LIKE 'en%' THEN COALESCE(pa.DescParteIngles, d.Descripcion) ELSE d.Descripcion END AS Descripcion,
         fd.Marca, fd.Modelo, a.SerialNumber AS NS, a.TagNumber AS TAG,
         d.NumeroFactura AS Factura, d.FechaFactura, p.NumeroPedimento AS Pedimento, p.FechaPago, d.Fraccion,
         d.Cantidad, d.ValorDolares, d.ValorAduana, COALESCE(pr.NumeroPedimento, '') AS PedimentoRectificacion
  FROM GT_DetallePrepedimento d
  JOIN GT_Prepedimento p ON p.IdPrepedimento = d.IdPrepedimento
  LEFT JOIN GT_Prepedimento pr ON pr.IdPrepedimento = p.IdPrepedimentoRectificado
  LEFT JOIN Parte pa ON pa.IdParte = d.IdParte
  LEFT JOIN Factura f ON f.NumeroFactura = d.NumeroFactura AND f.IdCompania = p.IdCompany
  LEFT JOIN FacturaDetalle fd ON fd.IdDetalleFactura = d.IdDetalleFactura
  LEFT JOIN (SELECT t.IdDetalleFactura, s.SerialNumber, t.TagNumber FROM ST_TagNumberXSerialNumberActivosFijos t
               LEFT JOIN ST_SerialNumberActivosFijos s ON s.IdSerialNumber = t.IdSerialNumber
             UNION ALL
             SELECT s.IdDetalleFactura, s.SerialNumber, NULL FROM ST_SerialNumberActivosFijos s
             WHERE NOT EXISTS (SELECT 1 FROM ST_TagNumberXSerialNumberActivosFijos t WHERE t.IdSerialNumber = s.IdSerialNumber)) a
    ON a.IdDetalleFactura = d.IdDetalleFactura
  WHERE d.ActivoFijo = 1 AND p.IdCompany = IdCompany
    AND (TipoSesion = 'C' OR COALESCE(IdEntidad, -1) <= 0 OR p.IdEntidadOperacion = IdEntidad OR p.IdEntidadDespacho = IdEntidad)
    AND (NULLIF(Material, '') IS NULL OR pa.NumeroParteCompania LIKE CONCAT(Material, '%'))
    AND (NULLIF(Descripcion, '') IS NULL OR d.Descripcion LIKE CONCAT('%', Descripcion, '%'))
    AND (NULLIF(Factura, '') IS NULL OR d.NumeroFactura LIKE CONCAT(Factura, '%'))
    AND (COALESCE(IdTipo, -1) <= 0 OR pa.IdTipoMaterial = IdTipo)
    AND (NULLIF(Marca, '') IS NULL OR fd.Marca LIKE CONCAT('%', Marca, '%'))
    AND (NULLIF(Modelo, '') IS NULL OR fd.Modelo LIKE CONCAT('%', Modelo, '%'))
    AND (NULLIF(NS, '') IS NULL OR a.SerialNumber LIKE CONCAT(NS, '%'))
    AND (NULLIF(TAG, '') IS NULL OR a.TagNumber LIKE CONCAT(TAG, '%'))
    AND (NULLIF(COVE, '') IS NULL OR f.EDocument LIKE CONCAT(COVE, '%'))
    AND (NULLIF(Pedimento, '') IS NULL OR p.NumeroPedimento LIKE CONCAT('%', Pedimento, '%'))
    AND (NULLIF(FechaFacturaI, '') IS NULL OR d.FechaFactura >= STR_TO_DATE(FechaFacturaI, '%Y%m%d'))
    AND (NULLIF(FechaFacturaF, '') IS NULL OR d.FechaFactura < STR_TO_DATE(FechaFacturaF, '%Y%m%d') + INTERVAL 1 DAY)
    AND (NULLIF(FechaPagoI, '') IS NULL OR p.FechaPago >= STR_TO_DATE(FechaPagoI, '%Y%m%d'))
    AND (NULLIF(FechaPagoF, '') IS NULL OR p.FechaPago < STR_TO_DATE(FechaPagoF, '%Y%m%d') + INTERVAL 1 DAY)
    AND (desde IS NULL OR COALESCE(NULLIF(FechaFacturaI, ''), NULLIF(FechaFacturaF, ''), NULLIF(FechaPagoI, ''), NULLIF(FechaPagoF, '')) IS NOT NULL
         OR (CASE WHEN TipoFecha = 'FechaPago' THEN p.FechaPago ELSE d.FechaFactura END) >= desde
         AND (CASE WHEN TipoFecha = 'FechaPago' THEN p.FechaPago ELSE d.FechaFactura END) < CASE Intervalo
             WHEN 'SemanaActual' THEN desde + INTERVAL 7 DAY WHEN 'MesActual' THEN desde + INTERVAL 1 MONTH ELSE desde + INTERVAL 1 YEAR END)
  ORDER BY p.FechaPago, p.NumeroPedimento, d.NumeroPartida, a.TagNumber, a.SerialNumber;
END //
DELIMITER ;
-- A pedimento of the company importing a machine as a fixed asset (the report's second row): a press of invoice AN-1921's
-- line (below), whose serial number and TAGs the report lists
INSERT IGNORE INTO GT_Prepedimento (IdPrepedimento, IdCompany, TipoOperacion, IdClavePedimento, FechaPresentacion, FechaPago,
  NumeroPedimento, IdAduanaDespacho, ClaveAduana, IdPatente, Patente, Referencia, Activo, IdEntidadOperacion, IdEntidadDespacho) VALUES
  (1901, 1, 1, 2, '2026-03-02', '2026-03-03', '6001901', 240, '240', 3901, '3901', 'REF-1901', 1, 1, 9103);
INSERT IGNORE INTO GT_DetallePrepedimento (IdDetallePrepedimento, IdPrepedimento, NumeroPartida, NumeroFactura, FechaFactura,
  IdParte, Descripcion, Fraccion, Cantidad, CantidadUMT, SaldoActual, PrecioUnitario, ValorDolares, ValorComercial, ValorAduana,
  ActivoFijo, IdDetalleFactura) VALUES
  (1901, 1901, 1, 'AN-1921', '2026-03-01', NULL, 'Prensa hidráulica de 50 toneladas', '84623901', 1, 1, 1, 18500, 18500,
   351500, 352000, 1, 1921);
-- its partida (the SAAI M3 validation file, Pag_GenerateValidationFile, writes it), the line sitting in it
INSERT IGNORE INTO GT_PartidasXPedimentoSAAIM3 (IdPartida, IdPrepedimento, NumeroPartida, Fraccion, Descripcion, ValorAduana,
  CantidadUMC, IdUMC, CantidadUMT, ValorComercial, ValorUSD, IdPaisVendedorComprador, IdPaisOrigenDestino) VALUES
  (1901, 1901, 1, '84623901', 'Prensa hidráulica de 50 toneladas', 352000, 1, 70703, 1, 351500, 18500, 193, 193);
UPDATE GT_DetallePrepedimento SET IdPartida = 1901, Sec = '1' WHERE IdDetallePrepedimento = 1901 AND IdPartida IS NULL;

-- Pag_ActivosFijos (ActivosFijosDAL): the serial numbers of a fixed-asset invoice line (at most its quantity) and the TAG
-- numbers given to a serial number or to the line alone, with where the asset stands; the line's brand and models
CREATE TABLE IF NOT EXISTS ST_SerialNumberActivosFijos (
  IdSerialNumber INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdFactura INT NOT NULL,
  IdDetalleFactura INT NOT NULL,
  SerialNumber VARCHAR(100) NOT NULL
);
CREATE TABLE IF NOT EXISTS ST_TagNumberXSerialNumberActivosFijos (
  IdTagNumberXSerialNumber INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdSerialNumber INT NULL,
  IdDetalleFactura INT NOT NULL,
  TagNumber VARCHAR(100) NULL,
  Location VARCHAR(200) NULL,
  Comments VARCHAR(500) NULL
);
ALTER TABLE FacturaDetalle ADD COLUMN IF NOT EXISTS Marca VARCHAR(50) NULL, ADD COLUMN IF NOT EXISTS Modelo VARCHAR(50) NULL,
  ADD COLUMN IF NOT EXISTS SubModelo VARCHAR(50) NULL;
-- A purchase invoice of two presses (not linked to a pedimento, FacturaXPedimento, so its serial numbers may change;
-- pedimento 6001901's fixed-asset partida above covers its line): one serial number with its TAG and one TAG alone
INSERT IGNORE INTO Factura (IdFactura, NumeroFactura, IdCompania, IdMoneda, Estatus, FechaFactura, IdProveedor, Compra, IdUbicacionProveedor, IdUbicacionCliente) VALUES
  (1921, 'AN-1921', 1, 1902, 1, '2026-03-01', 9001, 1, 9001, 1);
INSERT IGNORE INTO FacturaDetalle (IdDetalleFactura, IdFactura, Item, IdParte, CantidadUMC, PrecioUnitario, Descripcion, Marca, Modelo, SubModelo) VALUES
  (1921, 1921, 1, NULL, 2, 18500, 'Prensa hidráulica de 50 toneladas', 'Hidropres', 'HP-50', 'HP-50T');
INSERT IGNORE INTO ST_SerialNumberActivosFijos (IdSerialNumber, IdFactura, IdDetalleFactura, SerialNumber) VALUES
  (1921, 1921, 1921, 'HP50-0001');
INSERT IGNORE INTO ST_TagNumberXSerialNumberActivosFijos (IdTagNumberXSerialNumber, IdSerialNumber, IdDetalleFactura, TagNumber, Location, Comments) VALUES
  (1921, 1921, 1921, 'AF-0001', 'Nave 1', NULL),
  (1922, NULL, 1921, 'AF-0002', 'Nave 2', 'Sin número de serie');
-- the images of a TAG (Pag_ActivosFijos' Upload image): files of the fixed asset document (AFI, DocumentGeneralType 61) under
-- the attachment type its code reads by the key ActivosFijos
INSERT IGNORE INTO ST_DocumentType (IdDocumentType, Code, Nombre, Name) VALUES (61, 'AFI', 'Activo fijo', 'Fixed asset');
INSERT IGNORE INTO ST_AttachmentType (IdAttachmentType, TypeKey, DisplayName, DisplayNameEn, MaximumCount) VALUES
  (1901, 'ActivosFijos', 'Imagen del activo fijo', 'Fixed asset image', 0);
INSERT IGNORE INTO ST_AttachmentTypeXDocument (IdAttachmentType, DocCode, IdCompany, Mandatory, NotificationDefault) VALUES
  (1901, 'AFI', NULL, 0, 0);

-- Pag_ConsumerPriceIndex (ConsumerPriceIndexDAL): a country's consumer price index of a month, with its surcharge and
-- extension; one a country and month
CREATE TABLE IF NOT EXISTS ST_ConsumerPriceIndex (
  IdConsumerPriceIndex INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCountry INT NOT NULL,               -- GT_CATALOGOS domain 1
  Month INT NOT NULL,
  Year INT NOT NULL,
  Value DECIMAL(18,6) NOT NULL,
  Surcharge DECIMAL(18,6) NOT NULL,
  Extension DECIMAL(18,6) NULL,
  UNIQUE KEY UQ_ConsumerPriceIndex (IdCountry, Year, Month)
);
INSERT IGNORE INTO ST_ConsumerPriceIndex (IdConsumerPriceIndex, IdCountry, Month, Year, Value, Surcharge, Extension) VALUES
  (1901, 193, 1, 2026, 140.405000, 0.550000, NULL), (1902, 193, 2, 2026, 140.913000, 0.550000, NULL);

-- The corporate tax report (Pag_ImpuestoCorporativo, Maps/ImpuestoCorporativo.xml): two pedimentos of the company paid in
-- May 2026 as a GLOSA load's data stage holds them (header 501, contributions 510: 1 DTA, 3 IVA, 6 IGI, 15 PRV; invoice
-- 505, entry date 506, item 551); the first is also on the SAT's web (SAT_Pedimento and its IVA), the second is not.
INSERT IGNORE INTO ST_GLOSA501 (IdGLOSA501, IdField, Patente, Pedimento, CustomSection, OperationType, KeyDocument, RFC,
  ContributorName, ContributorStreet, ContributorCP, ExchangeType, RealPaymentDate, CompanyNumber) VALUES
  (19001, 19001, '3420', '6001901', '240', '1', 'A1', 'SDE010101AB1', 'SupplyTrack Demo, S.A. de C.V.', 'Av. Industrial 100', '64000', 18.500000, '2026-05-12', 'ST001'),
  (19002, 19001, '3420', '6001902', '240', '1', 'A1', 'SDE010101AB1', 'SupplyTrack Demo, S.A. de C.V.', 'Av. Industrial 100', '64000', 18.250000, '2026-05-20', 'ST001');
INSERT IGNORE INTO ST_GLOSA510 (IdGLOSA510, IdField, Patente, Pedimento, CustomSection, KeyContributions, MethodPayment, Ammount, RealPaymentDate) VALUES
  (19001, 19001, '3420', '6001901', '240', 1, 0, 350.000000, '2026-05-12'),
  (19002, 19001, '3420', '6001901', '240', 3, 0, 4120.000000, '2026-05-12'),
  (19003, 19001, '3420', '6001901', '240', 6, 0, 900.000000, '2026-05-12'),
  (19004, 19001, '3420', '6001901', '240', 15, 0, 290.000000, '2026-05-12'),
  (19005, 19001, '3420', '6001902', '240', 1, 0, 210.000000, '2026-05-20'),
  (19006, 19001, '3420', '6001902', '240', 3, 0, 2560.000000, '2026-05-20'),
  (19007, 19001, '3420', '6001902', '240', 15, 0, 290.000000, '2026-05-20');
INSERT IGNORE INTO ST_GLOSA505 (IdGLOSA505, IdField, Patente, Pedimento, CustomSection, InvoiceDate, InvoiceNumber, Currency,
  DollarValue, InvoiceCountry, SupplierRFC, Supplier, RealPaymentDate) VALUES
  (19001, 19001, '3420', '6001901', '240', '2026-05-08', 'INV-1901', 'USD', 1351.35, 'USA', 'WSI990101AA1', 'Wirex Supply Inc.', '2026-05-12'),
  (19002, 19001, '3420', '6001902', '240', '2026-05-15', 'INV-1902', 'USD', 876.71, 'CHN', 'TCC990101BB2', 'Termix Components Co.', '2026-05-20');
INSERT IGNORE INTO ST_GLOSA506 (IdGLOSA506, IdField, Patente, Pedimento, CustomSection, TypeDate, OperationDate, RealPaymentDate) VALUES
  (19001, 19001, '3420', '6001901', '240', 1, '2026-05-10', '2026-05-12'),
  (19002, 19001, '3420', '6001902', '240', 1, '2026-05-18', '2026-05-20');
INSERT IGNORE INTO ST_GLOSA551 (IdGLOSA551, IdField, Patente, Pedimento, CustomSection, Fraction, FractionSecuency, CustomValue, RealPaymentDate) VALUES
  (19001, 19001, '3420', '6001901', '240', '85444299', 1, 25000.000000, '2026-05-12'),
  (19002, 19001, '3420', '6001902', '240', '85369099', 1, 16000.000000, '2026-05-20');
INSERT IGNORE INTO SAT_Pedimento (IdSATPedimento, PatenteAduanal, NumeroPedimento, AduanaDespacho, ClaveDocumento,
  ClaveTipoOperacion, RfcContribuyente, DataSource, IdCompany, FechaPago) VALUES
  (1901, '3420', '6001901', '240', 'A1', '1', 'SDE010101AB1', 'S', 1, '2026-05-12');
INSERT IGNORE INTO SAT_PedimentoContribucion (IdSATPedimentoContribucion, IdSATPedimento, ClaveContribucion, ClaveFormaPago, Importe) VALUES
  (1901, 1901, '3', '0', 4120.00);

-- The exchange rate series the task TaskConsultaTipoCambio asks the rates API for (each one's rate from a currency to
-- another, stored in TipoCambio both ways) and those of the task UpdateCurrencyFactorMISAVO (each one the factor of a
-- currency, a CatCurrency id, in dollars: GT_FactorMoneda); their series as the rates API (stubs/RatesServer) names them
CREATE TABLE IF NOT EXISTS TipoCambioMisavo (
  IdTipoCambioMisavo INT AUTO_INCREMENT PRIMARY KEY,
  IdSerie VARCHAR(20) NOT NULL,
  Descripcion VARCHAR(200) NULL,
  IdMonedaOrigen INT NOT NULL,
  IdMonedaDestino INT NOT NULL
);
CREATE TABLE IF NOT EXISTS FactorMonedaMisavo (
  IdFactorMonedaMisavo INT AUTO_INCREMENT PRIMARY KEY,
  IdSerieDolares VARCHAR(20) NOT NULL,
  IdCurrency INT NOT NULL
);
INSERT IGNORE INTO TipoCambioMisavo (IdTipoCambioMisavo, IdSerie, Descripcion, IdMonedaOrigen, IdMonedaDestino) VALUES
  (1, 'SF43718', 'Dólar a peso (FIX)', 1902, 1901);
INSERT IGNORE INTO FactorMonedaMisavo (IdFactorMonedaMisavo, IdSerieDolares, IdCurrency) VALUES (1, 'MXNUSD', 1901);
-- WSTransfer's Currencies, ExchangeRates and Payment_Terms documents (CatCurrencyBLL, TipoCambioBLL, PaymentTermBLL): their types without XSD or XSLT
INSERT IGNORE INTO ST_WebService (IdWebService, WebServiceName, Name, Url, Xsd, Xslt, DisplayName, Active) VALUES
  (1901, 'WSTransfer', 'Currencies', NULL, '', '', 'Monedas', 1), (1902, 'WSTransfer', 'ExchangeRates', NULL, '', '', 'Tipos de cambio', 1),
  (1903, 'WSTransfer', 'Payment_Terms', NULL, '', '', 'Condiciones de pago', 1);
