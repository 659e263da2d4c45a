-- Module 19 (landed cost, accounting, banking and currencies): the rights its pages check and the menu's options
-- (GT_OBJECTS, granted to the seeded administrator's group 1), the catalogue entries its drop-downs list (banks,
-- currencies, states, cities), the stored procedures of clsCuentasBancarias (bank accounts and the patents authorized
-- on them) and of the catalogue lookups they use, and a few rows of what the pages list. Re-runnable.

-- Pages (Type P, the menu's Role) and the rights inside them (Type R). The ids the pages check: CuentasBancarias
-- 924 (open the company's accounts) and 923 (add and change them); Autorizaciones 968 (module 01).
INSERT IGNORE INTO GT_OBJECTS (IdObject, IdObjectP, Type, Nombre, Name, Url) VALUES
  (924, NULL, 'P', 'Cuentas bancarias', 'Bank accounts', '/Forms/CuentasBancarias.aspx?IdEntidad=1&Master=normal'),
  (923, 924, 'R', 'Agregar y cambiar cuentas bancarias de compañías', 'Add and change company bank accounts', NULL);
INSERT IGNORE INTO GT_OBJECTSXGROUPS (IdGroup, IdObject) VALUES (1, 924), (1, 923);

-- Catalogue entries (GT_CATALOGOS): banks (domain 9), currencies (domain 2), a state of Mexico (domain 23, under the
-- country 1) and a city of it (domain 10, under the state); the seeded company's country (Mexico)
INSERT IGNORE INTO GT_CATALOGOS (IdCatalogo, IdDominio, IdCatalogoP, Codigo, Nombre, Name, StringVar1, Activo) VALUES
  (1911, 9, NULL, '002', 'Banamex', 'Banamex', '002', 1),
  (1912, 9, NULL, '012', 'BBVA México', 'BBVA Mexico', '012', 1),
  (1901, 2, NULL, 'MXN', 'Peso mexicano', 'Mexican peso', 'MXN', 1),
  (1902, 2, NULL, 'USD', 'Dólar americano', 'US dollar', 'USD', 1),
  (1921, 23, 1, 'NL', 'Nuevo León', 'Nuevo Leon', 'NL', 1),
  (1931, 10, 1921, 'MTY', 'Monterrey', 'Monterrey', 'MTY', 1);
UPDATE GT_ENTIDADES SET IdPais = 1 WHERE IdEntidad = 1 AND IdPais IS NULL;

-- Two accounts of the company (ids 1901, 1902) and an authorization of the patent 3945 on the first
INSERT IGNORE INTO ST_CuentasBancarias (IdCuenta, IdEntidad, IdBanco, Sucursal, NumeroCuenta, ABA, SWIFT, Ejecutivo, Domicilio,
  IdPais, IdEstado, IdCiudad, Telefono, Email, Activo, ResponsableCuenta, IdMoneda, MinimumBalance, DayBalance, ClaveBanco, PECE) VALUES
  (1901, 1, 1911, 'Monterrey Centro', '0123456789', NULL, 'BNMXMXMM', 'Laura Garza', 'Av. Juárez 100, Monterrey',
   1, 1921, 1931, '81 8100 0000', 'cuentas@supplytrack.mx', 1, 'admin', 1901, 50000, 1, '002', '00201'),
  (1902, 1, 1912, 'San Pedro', '9876543210', '021000021', 'BCMRMXMM', 'Jorge Treviño', 'Calzada del Valle 200, San Pedro',
   1, 1921, 1931, '81 8200 0000', 'dolares@supplytrack.mx', 1, 'admin', 1902, 10000, 15, '012', '01201');
INSERT IGNORE INTO ST_AutorizacionesCuentasBancarias (IdAutorizacion, IdCuenta, IdPatente, FechaInicial, FechaFinal, IsDefault) VALUES
  (1901, 1901, 1, '2026-01-01', '2026-12-31', 1);

DELIMITER //
-- clsCatalogos.ConsultaCatalogo(CNet, idDominio): the entries of a domain (2: the currencies), active ones
CREATE OR REPLACE PROCEDURE GT_ConsultarCatalogo(IN idDominio INT, IN idCatalogo INT, IN activo TINYINT, IN culture VARCHAR(10))
BEGIN
  SELECT c.IdCatalogo, c.IdDominio, c.IdCatalogoP, c.Codigo,
         CASE WHEN culture = 'en-US' THEN COALESCE(c.Name, c.Nombre) ELSE c.Nombre END AS Nombre,
         c.Descripcion, c.StringVar1, c.StringVar2, c.Activo
  FROM GT_CATALOGOS c
  WHERE (idDominio IS NULL OR c.IdDominio = idDominio) AND (idCatalogo IS NULL OR c.IdCatalogo = idCatalogo)
    AND (activo IS NULL OR activo = 0 OR c.Activo = 1)
  ORDER BY 5;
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
  WHERE (idCatalogo IS NULL OR c.IdCatalogo = idCatalogo) AND (idCatalogoP IS NULL OR c.IdCatalogoP = idCatalogoP)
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
DELIMITER ;
