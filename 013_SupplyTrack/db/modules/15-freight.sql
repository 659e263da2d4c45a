-- Module 15 (freight quotes, routes and rates): the rights its pages check and the menu's options (GT_OBJECTS, granted
-- to the seeded administrator's group 1), the service rates, the logistic routes and their vias, the transport suppliers'
-- contracts, the freight rate tables' costs and surcharges, the procedures clsRutasLogisticas and the rate table pages
-- call, and a few rows of what the pages list. Re-runnable.

-- Pages (Type P, the menu's Role) and the rights inside them (Type R). The ids the pages check: the logistic routes 783
-- (801 create, 802 search, 1105 see the routes of all; ConsultarRutaLogistica, RutasLogisticas), the freight rate tables
-- 873 (872 create; ConsultarTabuladores, Tabuladores), the service rates 1090 (Pag_AddServiceRate), the copy of freight
-- quotations 1177 (1178), the service quotes 1315 (1316 edit; Pag_QuoteMenu, Pag_Quote), the quotes by logistic route
-- 1334 (1335, 1336; Pag_QuoteLogisticRoute and its old copy), the surcharge rates 1745 (Pag_SurchargeRate); the value
-- rates page checks none and gets an id of module 15 (11501).
INSERT IGNORE INTO GT_OBJECTS (IdObject, IdObjectP, Type, Nombre, Name, Url) VALUES
  (783, NULL, 'P', 'Rutas logísticas', 'Logistic routes', '/Formas/ConsultarRutaLogistica.aspx'),
  (801, 783, 'R', 'Crear rutas logísticas', 'Create logistic routes', NULL),
  (802, 783, 'R', 'Buscar rutas logísticas', 'Search logistic routes', NULL),
  (1105, 783, 'R', 'Ver las rutas logísticas de todos', 'See everyone''s logistic routes', NULL),
  (873, 783, 'R', 'Tabuladores', 'Freight rate tables', NULL),
  (872, 873, 'R', 'Crear tabuladores', 'Create freight rate tables', NULL),
  (1090, NULL, 'P', 'Tarifas de servicios', 'Service rates', '/WEB/Forms/Pag_AddServiceRate.aspx'),
  (1177, NULL, 'P', 'Copiar cotizaciones de flete', 'Copy freight quotations', '/WEB/Forms/Pag_CopyFreightQuotation.aspx'),
  (1178, 1177, 'R', 'Crear copias de cotizaciones de flete', 'Create copies of freight quotations', NULL),
  (1315, NULL, 'P', 'Cotizaciones', 'Quotes', '/WEB/Forms/Pag_QuoteMenu.aspx'),
  (1316, 1315, 'R', 'Editar cotizaciones', 'Edit quotes', NULL),
  (1334, NULL, 'P', 'Cotizaciones por ruta logística', 'Quotes by logistic route', '/WEB/Forms/Pag_QuoteLogisticRoute.aspx'),
  (1335, 1334, 'R', 'Editar cotizaciones por ruta logística', 'Edit quotes by logistic route', NULL),
  (1336, 1334, 'R', 'Copiar cotizaciones por ruta logística', 'Copy quotes by logistic route', NULL),
  (1745, NULL, 'P', 'Tasas de recargos', 'Surcharge rates', '/WEB/Forms/Pag_SurchargeRate.aspx'),
  (11501, NULL, 'P', 'Tasas de valor', 'Value rates', '/WEB/Forms/Pag_AddValueRate.aspx');
INSERT IGNORE INTO GT_OBJECTSXGROUPS (IdGroup, IdObject) VALUES
  (1, 783), (1, 801), (1, 802), (1, 1105), (1, 873), (1, 872), (1, 1090), (1, 1177), (1, 1178), (1, 1315), (1, 1316),
  (1, 1334), (1, 1335), (1, 1336), (1, 1745), (1, 11501);

-- A service's rate (cost) over a period, by equipment type (ST_CatEquipmentType) and country (GT_CATALOGOS domain 1);
-- Type the kind of cost (T total, P percent of the freight, C by distance: Tabuladores, DocumentoTransporteBLL)
CREATE TABLE IF NOT EXISTS ST_ServiceRate (
  IdServiceRate INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdService INT NOT NULL,
  Cost DECIMAL(18,5) NOT NULL,
  Type VARCHAR(5) NULL,
  IdEquipment INT NOT NULL DEFAULT -1,
  IdCountry INT NOT NULL DEFAULT -1,
  InitialDate DATETIME NOT NULL,
  EndDate DATETIME NULL
);

-- Seed: two surcharge rates, two value rates of the company, two service rates
INSERT IGNORE INTO ST_TasaRecargos (IdTasaRecargos, Year, Month, Tasa) VALUES (1501, 2026, 1, 1.47000), (1502, 2026, 2, 1.47000);
INSERT IGNORE INTO ST_SalesInvoiceRate (Id_SalesInvoiceRate, IdCompany, Rate, DateStart, DateEnd, DateCreated, `User`) VALUES
  (1501, 1, 8.00000, '2025-01-01', '2025-12-31', '2025-01-01', 'admin'),
  (1502, 1, 10.00000, '2026-01-01', '2026-06-30', '2026-01-01', 'admin');
INSERT IGNORE INTO ST_ServiceRate (IdServiceRate, IdService, Cost, Type, IdEquipment, IdCountry, InitialDate, EndDate) VALUES
  (1501, 1101, 350.00000, 'T', 1, 193, '2026-01-01', NULL),
  (1502, 1102, 120.00000, 'C', 2, 2, '2026-01-01', '2026-12-31');

-- A logistic route (clsRutasLogisticas): its transport type (GT_CATALOGOS domain 3), origin and final destination
-- ports (ST_Port) with their postal codes, distance and its unit (domain 15), transit time, whether it is active and
-- seen by every company
CREATE TABLE IF NOT EXISTS ST_RutaLogistica (
  IdRutaLogistica INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCompany INT NOT NULL,
  Numero VARCHAR(50) NOT NULL,
  IdTipoTransporte INT NULL,
  IdOrigen INT NULL,
  CPOrigen VARCHAR(10) NULL,
  IdDestinoFinal INT NULL,
  CPDestinoFinal VARCHAR(10) NULL,
  Distancia DOUBLE NOT NULL DEFAULT 0,
  IdUMDistancia INT NULL,
  TransitTime DOUBLE NOT NULL DEFAULT 0,
  Activo TINYINT(1) NOT NULL DEFAULT 1,
  VisibleForEveryone TINYINT(1) NOT NULL DEFAULT 0,
  UNIQUE KEY UQ_RutaLogistica_Numero (IdCompany, Numero)
);
-- The ports a route goes through (Orden 1..n)
CREATE TABLE IF NOT EXISTS ST_ViasXRutaLogistica (
  IdRutaLogistica INT NOT NULL,
  Orden INT NOT NULL,
  IdPuerto INT NULL,
  CP VARCHAR(10) NULL,
  PRIMARY KEY (IdRutaLogistica, Orden)
);
-- A transport supplier's contracts (the freight rate tables name the one they belong to)
DELIMITER //
-- clsRutasLogisticas.Aplicar: a new route (idRutaLogistica NULL) or the route typed again; its id
CREATE OR REPLACE PROCEDURE ST_AplicarRutaLogistica(IN idRutaLogistica INT, IN idTipoTransporte INT, IN idOrigen INT,
  IN CPOrigen VARCHAR(10), IN idDestinoFinal INT, IN CPDestinoFinal VARCHAR(10), IN distancia DOUBLE, IN idUMDistancia INT,
  IN activo TINYINT, IN numero VARCHAR(50), IN idCompany INT, IN visibleParaTodos TINYINT, IN TransitTime DOUBLE)
BEGIN
  IF idRutaLogistica IS NULL THEN
    INSERT INTO ST_RutaLogistica (IdCompany, Numero, IdTipoTransporte, IdOrigen, CPOrigen, IdDestinoFinal, CPDestinoFinal,
                                  Distancia, IdUMDistancia, TransitTime, Activo, VisibleForEveryone)
    VALUES (idCompany, numero, idTipoTransporte, idOrigen, CPOrigen, idDestinoFinal, CPDestinoFinal, COALESCE(distancia, 0),
            idUMDistancia, COALESCE(TransitTime, 0), COALESCE(activo, 1), COALESCE(visibleParaTodos, 0));
    SELECT LAST_INSERT_ID();
  ELSE
    UPDATE ST_RutaLogistica r SET r.Numero = numero, r.IdTipoTransporte = idTipoTransporte, r.IdOrigen = idOrigen,
           r.CPOrigen = CPOrigen, r.IdDestinoFinal = idDestinoFinal, r.CPDestinoFinal = CPDestinoFinal,
           r.Distancia = COALESCE(distancia, 0), r.IdUMDistancia = idUMDistancia, r.TransitTime = COALESCE(TransitTime, 0),
           r.Activo = COALESCE(activo, 1), r.VisibleForEveryone = COALESCE(visibleParaTodos, 0)
    WHERE r.IdRutaLogistica = idRutaLogistica;
    SELECT idRutaLogistica;
  END IF;
END //
CREATE OR REPLACE PROCEDURE ST_EliminarViasXRutaLogistica(IN idRutaLogistica INT)
BEGIN
  DELETE FROM ST_ViasXRutaLogistica WHERE ST_ViasXRutaLogistica.IdRutaLogistica = idRutaLogistica;
END //
CREATE OR REPLACE PROCEDURE ST_AplicarViasXRutaLogistica(IN idRutaLogistica INT, IN Orden INT, IN idPuerto INT, IN CP VARCHAR(10))
BEGIN
  INSERT INTO ST_ViasXRutaLogistica (IdRutaLogistica, Orden, IdPuerto, CP) VALUES (idRutaLogistica, Orden, idPuerto, CP);
END //
-- A port's country (ST_Port.Country: its name as written, in Spanish) in the culture: the country catalogue's (domain 1)
-- English name for an English user
CREATE OR REPLACE FUNCTION ST_NombrePais(pais VARCHAR(100), culture VARCHAR(10)) RETURNS VARCHAR(100) READS SQL DATA
BEGIN
  RETURN CASE WHEN culture LIKE 'en%' THEN COALESCE((SELECT MIN(c.Name) FROM GT_CATALOGOS c WHERE c.IdDominio = 1
    AND c.Nombre = pais), pais) ELSE pais END;
END //
-- clsRutasLogisticas.Consultar: a route with its origin's and destination's port data and its distance's unit and
-- that unit's kind (IdCatalogoP)
CREATE OR REPLACE PROCEDURE ST_ConsultarRutaLogistica(IN idRutaLogistica INT, IN culture VARCHAR(10))
BEGIN
  SELECT r.IdRutaLogistica, r.Numero, r.IdTipoTransporte,
         CASE WHEN culture = 'en-US' THEN COALESCE(t.Name, t.Nombre) ELSE t.Nombre END AS TipoTransporte,
         r.IdOrigen, r.CPOrigen, o.LOCODE AS CodigosOrigen, ST_NombrePais(o.Country, culture) AS PaisOrigen, o.State AS EstadoOrigen,
         o.City AS CiudadOrigen, o.Name AS NombreOrigen,
         r.IdDestinoFinal, r.CPDestinoFinal, d.LOCODE AS CodigosDestino, ST_NombrePais(d.Country, culture) AS PaisDestino, d.State AS EstadoDestino,
         d.City AS CiudadDestino, d.Name AS NombreDestino,
         o.LOCODE AS LOCODEOrigen, NULL AS IATAOrigen, d.LOCODE AS LOCODEDestino, NULL AS IATADestino,
         r.Distancia, r.IdUMDistancia,
         CASE WHEN culture = 'en-US' THEN COALESCE(u.Name, u.Nombre) ELSE u.Nombre END AS UMDistancia,
         u.IdCatalogoP AS IdTipoUMDistancia,
         r.TransitTime, r.Activo, r.VisibleForEveryone
  FROM ST_RutaLogistica r
  LEFT JOIN GT_CATALOGOS t ON t.IdCatalogo = r.IdTipoTransporte
  LEFT JOIN GT_CATALOGOS u ON u.IdCatalogo = r.IdUMDistancia
  LEFT JOIN ST_Port o ON o.IdPort = r.IdOrigen
  LEFT JOIN ST_Port d ON d.IdPort = r.IdDestinoFinal
  WHERE r.IdRutaLogistica = idRutaLogistica;
END //
-- clsRutasLogisticas.ConsultarViasXRutaLogistica: a route's vias in order (Via: the port's name and place)
CREATE OR REPLACE PROCEDURE ST_ConsultarViasXRutaLogistica(IN idRutaLogistica INT, IN culture VARCHAR(10))
BEGIN
  SELECT v.Orden, v.IdPuerto, v.CP, p.LOCODE AS Codigos, ST_NombrePais(p.Country, culture) AS Pais, p.State AS Estado, p.City AS Ciudad,
         p.Name AS Nombre, CONCAT(p.Name, ', ', COALESCE(p.City, ''), ', ', COALESCE(ST_NombrePais(p.Country, culture), '')) AS Via
  FROM ST_ViasXRutaLogistica v LEFT JOIN ST_Port p ON p.IdPort = v.IdPuerto
  WHERE v.IdRutaLogistica = idRutaLogistica
  ORDER BY v.Orden;
END //
-- clsRutasLogisticas.Consultar (search): the company's routes (and those seen by all) by transport type, origin and
-- destination ports, their cities and countries (the city's state's), postal codes and number; Tabuladores: how many
-- freight rate tables the route has; a user who does not see all routes (verTodas: not a company user, no right 801/1105)
-- sees those with a freight rate table of his carrier (idProveedorTransporte, a user of type T) or his entity (idEntidad)
CREATE OR REPLACE PROCEDURE ST_ConsultarRutasLogisticas(IN idPaisOrigen INT, IN idPaisDestino INT, IN idCdOrigen INT,
  IN idCdDestino INT, IN idOrigen INT, IN idDestino INT, IN CPOrigen VARCHAR(10), IN CPDestino VARCHAR(10),
  IN idTipoTransporte INT, IN activo TINYINT, IN culture VARCHAR(10), IN numero VARCHAR(50), IN idProveedorTransporte INT,
  IN idEntidad INT, IN idCompany INT, IN verTodas TINYINT, IN lstIdCities VARCHAR(4000), IN includelstIdCities TINYINT)
BEGIN
  SELECT r.IdRutaLogistica, r.Numero,
         CASE WHEN culture = 'en-US' THEN COALESCE(t.Name, t.Nombre) ELSE t.Nombre END AS TipoTransporte,
         CONCAT(COALESCE(o.Name, ''), ', ', COALESCE(o.City, ''), ', ', COALESCE(ST_NombrePais(o.Country, culture), '')) AS Origen,
         CONCAT(COALESCE(d.Name, ''), ', ', COALESCE(d.City, ''), ', ', COALESCE(ST_NombrePais(d.Country, culture), '')) AS Destino,
         (SELECT COUNT(*) FROM GT_Tabulador tb WHERE tb.IdRutaLogistica = r.IdRutaLogistica) AS Tabuladores
  FROM ST_RutaLogistica r
  LEFT JOIN GT_CATALOGOS t ON t.IdCatalogo = r.IdTipoTransporte
  LEFT JOIN ST_Port o ON o.IdPort = r.IdOrigen
  LEFT JOIN ST_Port d ON d.IdPort = r.IdDestinoFinal
  WHERE (r.IdCompany = idCompany OR r.VisibleForEveryone = 1)
    AND (idTipoTransporte IS NULL OR r.IdTipoTransporte = idTipoTransporte)
    AND (idOrigen IS NULL OR idOrigen <= 0 OR r.IdOrigen = idOrigen)
    AND (idDestino IS NULL OR idDestino <= 0 OR r.IdDestinoFinal = idDestino)
    AND (CPOrigen IS NULL OR r.CPOrigen = CPOrigen) AND (CPDestino IS NULL OR r.CPDestinoFinal = CPDestino)
    AND (idCdOrigen IS NULL OR idCdOrigen <= 0 OR o.IdCity = idCdOrigen)
    AND (idCdDestino IS NULL OR idCdDestino <= 0 OR d.IdCity = idCdDestino)
    AND (idPaisOrigen IS NULL OR idPaisOrigen <= 0 OR (SELECT es.IdCatalogoP FROM GT_CATALOGOS ci
         JOIN GT_CATALOGOS es ON es.IdCatalogo = ci.IdCatalogoP WHERE ci.IdCatalogo = o.IdCity) = idPaisOrigen)
    AND (idPaisDestino IS NULL OR idPaisDestino <= 0 OR (SELECT es.IdCatalogoP FROM GT_CATALOGOS ci
         JOIN GT_CATALOGOS es ON es.IdCatalogo = ci.IdCatalogoP WHERE ci.IdCatalogo = d.IdCity) = idPaisDestino)
    AND (numero IS NULL OR r.Numero LIKE CONCAT(numero, '%'))
    AND (activo IS NULL OR activo = 0 OR r.Activo = 1)
    AND (COALESCE(includelstIdCities, 0) = 0 OR COALESCE(lstIdCities, '') = '' OR FIND_IN_SET(d.IdCity, REPLACE(lstIdCities, ' ', '')) > 0)
    AND (COALESCE(verTodas, 0) = 1 OR (COALESCE(idProveedorTransporte, -1) <= 0 AND COALESCE(idEntidad, -1) <= 0)
         OR EXISTS (SELECT 1 FROM GT_Tabulador tb WHERE tb.IdRutaLogistica = r.IdRutaLogistica
                    AND (COALESCE(idProveedorTransporte, -1) <= 0 OR tb.IdProveedorTransporte = idProveedorTransporte)
                    AND (COALESCE(idEntidad, -1) <= 0 OR tb.IdEntidad = idEntidad)))
  ORDER BY r.Numero;
END //
-- clsRutasLogisticas.ConsultarDocTransporteXRuta: the transport documents that travel the route (none is kept by route
-- here: an empty list, so a route can always be edited)
CREATE OR REPLACE PROCEDURE ST_ConsultarDocTransporteXRuta(IN idRutaLogistica INT)
BEGIN
  SELECT r.IdRutaLogistica FROM ST_RutaLogistica r WHERE r.IdRutaLogistica = idRutaLogistica AND 1 = 0;
END //
-- clsEntidad.ConsultarProveedoresTransporte: the transport suppliers (Tipo T) of a company (IdEntidadP), those with an
-- active service of the transport type when one is given (GT_SERVICIOSTRANSPORTE, the Servicios page)
CREATE OR REPLACE PROCEDURE GT_ConsultarProveedoresTransporte(IN idEntidadP INT, IN idTipoTransporte INT, IN activo TINYINT)
BEGIN
  SELECT e.IdEntidad, e.NumeroEntidad, e.RazonSocial, e.RFC
  FROM GT_ENTIDADES e
  WHERE e.Tipo = 'T' AND (idEntidadP IS NULL OR e.IdEntidadP = idEntidadP OR e.IdEntidadP IS NULL)
    AND (activo IS NULL OR activo = 0 OR e.Activo = 1)
    AND (idTipoTransporte IS NULL OR idTipoTransporte <= 0 OR EXISTS (SELECT 1 FROM GT_SERVICIOSTRANSPORTE s
         WHERE s.IdEntidad = e.IdEntidad AND s.IdTipoTransporte = idTipoTransporte AND s.Activo = 1))
  ORDER BY e.RazonSocial;
END //
-- clsCatalogos.Consultar: the entries of a domain (idDominioP) related to a catalogue entry (idCatalogoH: the equipment
-- of a transport type), through GT_RelacionCatalogos or IdCatalogoP
CREATE OR REPLACE PROCEDURE GT_ConsultarCatalogoPXCatalogoH(IN idCatalogoH INT, IN idDominioP INT, IN activo TINYINT,
  IN culture VARCHAR(10))
BEGIN
  SELECT c.IdCatalogo, c.IdDominio, c.Codigo,
         CASE WHEN culture = 'en-US' THEN COALESCE(c.Name, c.Nombre) ELSE c.Nombre END AS Nombre, c.StringVar1, c.Activo
  FROM GT_CATALOGOS c
  WHERE c.IdDominio = idDominioP AND (activo IS NULL OR activo = 0 OR c.Activo = 1)
    AND (idCatalogoH IS NULL OR c.IdCatalogoP = idCatalogoH
         OR c.IdCatalogo IN (SELECT r.IdCatalogoP FROM GT_RelacionCatalogos r WHERE r.IdCatalogoH = idCatalogoH))
  ORDER BY 4;
END //
-- clsRutasLogisticas.ConsultarTabulador: a route's freight rate tables (GT_Tabulador) by entity, transport supplier,
-- equipment, cargo type, service and currency (NULL any), with their names
CREATE OR REPLACE PROCEDURE ST_ConsultarTabuladores(IN idRutaLogistica INT, IN idEntidad INT, IN idProveedorTransporte INT,
  IN idEquipo INT, IN idTipoCarga INT, IN idServicio INT, IN idMoneda INT, IN valida TINYINT, IN activo TINYINT,
  IN culture VARCHAR(10), IN idVerTambien INT, IN numReferencia VARCHAR(50))
BEGIN
  SELECT t.IdTabulador, t.NumReferencia, t.IdEntidad, t.IdProveedorTransporte, p.RazonSocial AS ProveedorTransporte,
         t.IdEquipo, CASE WHEN culture LIKE 'en%' THEN COALESCE(e.Name, e.Nombre) ELSE e.Nombre END AS Equipo, t.IdTipoCarga,
         t.IdServicio, t.IdMoneda, CASE WHEN culture LIKE 'en%' THEN COALESCE(m.Name, m.Nombre) ELSE m.Nombre END AS Moneda, t.MontoMinimo,
         t.TiempoTransito, t.UMTiempo, t.TipoRango, t.Fecha, t.Activo, t.Valida
  FROM GT_Tabulador t
  LEFT JOIN GT_ENTIDADES p ON p.IdEntidad = t.IdProveedorTransporte
  LEFT JOIN GT_CATALOGOS e ON e.IdCatalogo = t.IdEquipo
  LEFT JOIN GT_CATALOGOS m ON m.IdCatalogo = t.IdMoneda
  WHERE (idRutaLogistica IS NULL OR t.IdRutaLogistica = idRutaLogistica)
    AND (idEntidad IS NULL OR t.IdEntidad = idEntidad)
    AND (idProveedorTransporte IS NULL OR t.IdProveedorTransporte = idProveedorTransporte)
    AND (idEquipo IS NULL OR t.IdEquipo = idEquipo) AND (idTipoCarga IS NULL OR t.IdTipoCarga = idTipoCarga)
    AND (idServicio IS NULL OR t.IdServicio = idServicio) AND (idMoneda IS NULL OR t.IdMoneda = idMoneda)
    AND (valida IS NULL OR t.Valida = valida) AND (activo IS NULL OR activo = 0 OR t.Activo = 1)
    AND (numReferencia IS NULL OR t.NumReferencia LIKE CONCAT(numReferencia, '%'))
  ORDER BY t.NumReferencia;
END //
-- clsRutasLogisticas.ConsultarTabulador (ActivaValidacion: whether a validated rate table keeps its state and date;
-- PackingList's chosen rate table, DesplegarDatosTabulador: its currency, service, cargo type, transit time, range and unit)
CREATE OR REPLACE PROCEDURE ST_ConsultarTabulador(IN idTabulador INT, IN culture VARCHAR(10))
BEGIN
  SELECT t.IdTabulador, t.NumReferencia, t.IdRutaLogistica, t.IdProveedorTransporte, t.Activo, t.Valida, t.Fecha,
         t.IdMoneda, t.IdServicio, t.IdTipoCarga, t.TiempoTransito, t.UMTiempo, t.TipoRango,
         CASE WHEN culture LIKE 'en%' THEN COALESCE(u.Name, u.Nombre) ELSE u.Nombre END AS UC
  FROM GT_Tabulador t LEFT JOIN GT_CATALOGOS u ON u.IdCatalogo = t.IdUC WHERE t.IdTabulador = idTabulador;
END //
-- clsRutasLogisticas.ConsultarPackingListXTabulador: the packing lists charged by a rate table (no packing list names one
-- here: an empty list, so a validated rate table can be changed)
CREATE OR REPLACE PROCEDURE ST_ConsultarPackingListXTabulador(IN idTabulador INT)
BEGIN
  SELECT t.IdTabulador FROM GT_Tabulador t WHERE t.IdTabulador = idTabulador AND 1 = 0;
END //
-- clsRutasLogisticas.ConsultarCargosExtraXTabulador (PackingList's next step after a rate table was chosen, its extra charges
-- grid): the rate table's surcharges (ST_CargoExtraTabulador) with their service's name, Total at index 6 (UpdateOld sums it)
CREATE OR REPLACE PROCEDURE ST_ConsultarCargosExtraXTabulador(IN idTabulador INT)
BEGIN
  SELECT e.Id, e.IdTabulador, COALESCE(e.IdServicio, -1) AS IdServicio, s.Name AS Servicio, COALESCE(e.IdAnexo, -1) AS IdAnexo,
         COALESCE(e.IdPais, -1) AS IdPais, e.Total, e.Costo, e.Tipo
  FROM ST_CargoExtraTabulador e LEFT JOIN CatService s ON s.IdService = e.IdServicio
  WHERE e.IdTabulador = idTabulador ORDER BY e.Id;
END //
-- A new quote's header (insertObjectServiceQuote: Pag_Quote's and Pag_CopyQuote's Apply), refused, as the pages read the
-- error, when the company holds a quote of that number (DuplicateQuoteNumber) or the supplier one of that supplier's quote
-- number (DuplicateSupplierQuoteNumber)
CREATE OR REPLACE PROCEDURE ST_InsertServiceQuote(IN IdCompany INT, IN QuoteNumber VARCHAR(50), IN IdSupplier INT,
  IN LocationSupplier INT, IN Customer INT, IN LocationCustomer INT, IN IdCurrency INT, IN pDate DATETIME, IN DateStart DATETIME,
  IN DateEnd DATETIME, IN DateAuthorized DATETIME, IN SupplierQuoteNumber VARCHAR(50), IN SupplierQuoteDate DATETIME,
  IN Comments VARCHAR(500), IN Buyer VARCHAR(50))
BEGIN
  IF EXISTS (SELECT 1 FROM ST_ServiceQuote q WHERE q.IdCompany = IdCompany AND q.QuoteNumber = QuoteNumber) THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'DuplicateQuoteNumber';
  END IF;
  IF NULLIF(SupplierQuoteNumber, '') IS NOT NULL AND EXISTS (SELECT 1 FROM ST_ServiceQuote q WHERE q.IdCompany = IdCompany
      AND q.IdSupplier = IdSupplier AND q.SupplierQuoteNumber = SupplierQuoteNumber) THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'DuplicateSupplierQuoteNumber';
  END IF;
  INSERT INTO ST_ServiceQuote (IdCompany, QuoteNumber, IdSupplier, LocationSupplier, Customer, LocationCustomer, IdCurrency, Date,
    DateStart, DateEnd, DateAuthorized, SupplierQuoteNumber, SupplierQuoteDate, Comments, Buyer)
  VALUES (IdCompany, QuoteNumber, IdSupplier, LocationSupplier, Customer, LocationCustomer, IdCurrency, pDate, DateStart, DateEnd,
    DateAuthorized, SupplierQuoteNumber, SupplierQuoteDate, Comments, Buyer);
END //
DELIMITER ;

-- Seed: ports, the distance units (GT_CATALOGOS domain 15) and two routes
-- The kinds of unit of the freight rate tables (domain 67, module TAB in StringVar2; StringVar1 D distance, P weight): a
-- unit (domain 15) names its kind in IdCatalogoP and StringVar3. The road cargo types (32) and service types (42) (IdCatalogoP
-- the transport type, their name in StringVar1) and the route types (53) a rate table is made of; the cost types of a quote's
-- line (73), and its transit time units (domain 15, StringVar3 the kind the quote page names, 1149620).
INSERT IGNORE INTO GT_CATALOGOS (IdCatalogo, IdDominio, IdCatalogoP, Codigo, Nombre, Name, StringVar1, StringVar2, Activo) VALUES
  (71511, 67, NULL, 'DIS', 'Distancia', 'Distance', 'D', 'TAB', 1),
  (71512, 67, NULL, 'PES', 'Peso', 'Weight', 'P', 'TAB', 1),
  (71521, 32, 3, 'CG', 'Carga general', 'General cargo', 'Carga general', NULL, 1),
  (71522, 32, 3, 'CR', 'Carga refrigerada', 'Refrigerated cargo', 'Carga refrigerada', NULL, 1),
  (71531, 42, 3, 'FTL', 'Caja completa', 'Full truckload', 'Caja completa', NULL, 1),
  (71532, 42, 3, 'LTL', 'Carga consolidada', 'Less than truckload', 'Carga consolidada', NULL, 1),
  (71541, 53, NULL, 'SEN', 'Sencillo', 'One way', NULL, NULL, 1),
  (71542, 53, NULL, 'RED', 'Redondo', 'Round trip', NULL, NULL, 1),
  (71551, 73, NULL, 'FIJ', 'Fijo', 'Fixed', NULL, NULL, 1),
  (71552, 73, NULL, 'VAR', 'Variable', 'Variable', NULL, NULL, 1);
-- the ports' cities (domain 10), by which ConsultarRutaLogistica's Cd origen / Cd destino find the routes: Monterrey (1931),
-- Manzanillo under its state Colima (domain 23) of Mexico (193); Nuevo Laredo's and Laredo's are set by module 28
INSERT IGNORE INTO GT_CATALOGOS (IdCatalogo, IdDominio, IdCatalogoP, Codigo, Nombre, Name, Activo) VALUES
  (71561, 23, 193, 'COL', 'Colima', 'Colima', 1),
  (71562, 10, 71561, 'ZLO', 'Manzanillo', 'Manzanillo', 1);
-- The English names of the seeded services (CatService of modules 11 and 19; CatServiceLanguage, module 11), which
-- the services lists (Pag_AddServiceRate, CatService.xml's SelectService) show an English user
INSERT IGNORE INTO CatServiceLanguage (IdService, Culture, Name, Description) VALUES
  (1101, 'en-US', 'Handling', 'Loading and unloading handling'), (1102, 'en-US', 'Storage', 'Storage per day'),
  (1911, 'en-US', 'Cargo insurance', 'Cargo insurance'), (1912, 'en-US', 'Warehousing', 'Warehousing'),
  (1913, 'en-US', 'Import duties', 'Import duties'), (1914, 'en-US', 'Cargo release', 'Cargo release');
INSERT IGNORE INTO ST_Port (IdPort, Name, LOCODE, City, State, Country, IdCity) VALUES
  (1501, 'Nuevo Laredo', 'MXNLD', 'Nuevo Laredo', 'Tamaulipas', 'México', NULL),
  (1502, 'Monterrey', 'MXMTY', 'Monterrey', 'Nuevo León', 'México', 1931),
  (1503, 'Laredo', 'USLRD', 'Laredo', 'Texas', 'Estados Unidos', NULL),
  (1504, 'Manzanillo', 'MXZLO', 'Manzanillo', 'Colima', 'México', 71562);
INSERT IGNORE INTO GT_CATALOGOS (IdCatalogo, IdDominio, IdCatalogoP, Codigo, Nombre, Name, StringVar3, StringVar4, Activo) VALUES
  (71501, 15, 71511, 'KM', 'Kilómetro', 'Kilometer', '71511', 'D', 1),
  (71502, 15, 71511, 'MI', 'Milla', 'Mile', '71511', 'D', 1),
  (71503, 15, 71512, 'TON', 'Tonelada', 'Ton', '71512', 'P', 1),
  (71504, 15, NULL, 'DIA', 'Día', 'Day', '1149620', 'T', 1),
  (71505, 15, NULL, 'HR', 'Hora', 'Hour', '1149620', 'T', 1),
  (71506, 15, NULL, 'CCM', 'Centímetro cúbico', 'Cubic centimeter', NULL, 'V', 1);
-- described as the unit lists show them (the part page and the invoice line popup list domain 15 by its description)
UPDATE GT_CATALOGOS SET Descripcion = CONCAT(Codigo, ' - ', Nombre), Description = CONCAT(Codigo, ' - ', Name)
WHERE IdCatalogo BETWEEN 71501 AND 71506 AND IdDominio = 15 AND Descripcion IS NULL;
INSERT IGNORE INTO ST_RutaLogistica (IdRutaLogistica, IdCompany, Numero, IdTipoTransporte, IdOrigen, CPOrigen, IdDestinoFinal,
  CPDestinoFinal, Distancia, IdUMDistancia, Activo, VisibleForEveryone) VALUES
  (1501, 1, 'RL-1501', 3, 1503, '78040', 1502, '64000', 240, 71501, 1, 0),
  (1502, 1, 'RL-1502', 4, 1504, '28200', 1502, '64000', 1050, 71501, 1, 0),
  (1503, 1, 'RL-1503', 3, 1502, '64000', 1502, '64000', 25, 71501, 1, 0);
INSERT IGNORE INTO ST_ViasXRutaLogistica (IdRutaLogistica, Orden, IdPuerto, CP) VALUES (1501, 1, 1501, '88000');
-- The pages whose saves write the action log (LogActionBLL finds the page's form by its name)
INSERT IGNORE INTO WebForms (IdWebForm, WebFormName) VALUES (11501, 'Pag_SurchargeRate.aspx');
-- Two freight rate tables of the seeded road route (transport supplier TRANS001, 40 ft container, US dollars), and the
-- equipment a road route takes (GT_RelacionCatalogos: equipment 10311, 10312 of transport type 3; the container, 10311, of
-- sea transport, 4, too)
INSERT IGNORE INTO GT_RelacionCatalogos (IdCatalogoP, IdCatalogoH) VALUES (10311, 3), (10312, 3), (10311, 4);
INSERT IGNORE INTO GT_Tabulador (IdTabulador, NumReferencia, IdEntidad, IdProveedorTransporte, IdRutaLogistica, IdEquipo,
  IdTipoTransporte, IdMoneda, TiempoTransito, UMTiempo, MontoMinimo, TipoRango, Fecha, Activo, Valida, CreadoPor,
  IdTipoCarga, IdServicio, IdUC, IdTipoRuta, IdContrato) VALUES
  (1501, 'TAB-1501', 1, 9003, 1501, 10311, 3, 1902, 1, 'D', 500, 'P', '2026-01-15', 1, 1, 'admin', 71521, 71531, 71501, 71541, 1501),
  (1502, 'TAB-1502', 1, 9003, 1501, 10312, 3, 1902, 2, 'D', 650, 'P', '2026-02-15', 1, 1, 'admin', 71521, 71531, 71501, 71541, 1501);

-- A freight rate table's cost ranges (De-Hasta, the cost of a service and its annex) and surcharges (a service's cost
-- in a country, Tipo how it is charged, Total)
CREATE TABLE IF NOT EXISTS ST_CostoTabulador (
  Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdTabulador INT NOT NULL,
  IdServicio INT NULL,
  IdAnexo INT NULL,
  De DECIMAL(18,4) NOT NULL DEFAULT 0,
  Hasta DECIMAL(18,4) NOT NULL DEFAULT 0,
  Costo DECIMAL(18,4) NOT NULL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS ST_CargoExtraTabulador (
  Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdTabulador INT NOT NULL,
  IdServicio INT NULL,
  IdAnexo INT NULL,
  IdPais INT NULL,
  Costo DECIMAL(18,4) NOT NULL DEFAULT 0,
  Tipo VARCHAR(10) NULL,
  Total DECIMAL(18,4) NOT NULL DEFAULT 0
);
-- The annex of a rate table's cost and surcharge lines (Tabuladores' CargarAnexos lists the annexes of type TRANSPORT, one
-- of which each line requires): transport, beside module 03's services annexes (type S)
ALTER TABLE GT_Annexe MODIFY Type VARCHAR(20) NOT NULL;
INSERT IGNORE INTO GT_Annexe (IdAnnexe, Type, Nombre, Name) VALUES (1501, 'TRANSPORT', 'Transporte', 'Transport');
INSERT IGNORE INTO ST_CostoTabulador (Id, IdTabulador, IdServicio, IdAnexo, De, Hasta, Costo) VALUES
  (1501, 1501, 1101, 1501, 0, 0, 1200), (1502, 1502, 1101, 1501, 0, 0, 1450);
INSERT IGNORE INTO ST_CargoExtraTabulador (Id, IdTabulador, IdServicio, IdAnexo, IdPais, Costo, Tipo, Total) VALUES
  (1501, 1501, 1102, NULL, NULL, 85, 'T', 85), (1502, 1501, 1101, NULL, NULL, 40, 'T', 40);
-- The contracts of transport suppliers 9003 and 902 that their freight rate tables name (Tabuladores: one is required on a
-- rate table of the company's own)
INSERT IGNORE INTO ST_Contratos (IdContrato, IdEntidad, Numero, FechaInicial, FechaFinal, Activo) VALUES
  (1501, 9003, 'CT-1501', '2026-01-01', '2026-12-31', 1), (1502, 902, 'CT-1502', '2026-01-01', '2026-12-31', 1);

-- When a quote last came in through the quotation web service (ServiceQuoteDAL.UpdateLastTransference)
ALTER TABLE ST_ServiceQuote ADD COLUMN IF NOT EXISTS LastTransference DATETIME NULL;

-- The units of an equipment type's weight and volume capacities (EquipmentDAL.InsertEquipment, an order's equipment loaded
-- by WSTransfer), which Pag_Quote's line shows beside the capacities
ALTER TABLE ST_CatEquipmentType ADD COLUMN IF NOT EXISTS IdUnitWeight INT NULL, ADD COLUMN IF NOT EXISTS IdUnitVolume INT NULL;

-- A via's distance from the port before (ViasXRutaLogisticaDAL.InsertViasXRutaLogistica)
ALTER TABLE ST_ViasXRutaLogistica ADD COLUMN IF NOT EXISTS DistanciaTramo DOUBLE NULL;
-- The logistic routes' document type of the transfer web service (WSTransfer.DataTransfer, document LogisticRoutes:
-- RutaLogisticaBLL.LoadXML), without XSD or XSLT
INSERT IGNORE INTO ST_WebService (IdWebService, WebServiceName, Name, Url, Xsd, Xslt, DisplayName, Active) VALUES
  (1501, 'WSTransfer', 'LogisticRoutes', NULL, '', '', 'Rutas logísticas', 1);
-- Two lines of COT-9101 over the seeded routes, which Pag_QuoteLogisticRoute lists by route and equipment
INSERT IGNORE INTO ST_ServiceQuoteDetail (IdQuoteDetail, IdQuote, Item, IdService, IdLogisticRoute, IdEquipment, IdTransport,
  Quantity, Cost, Premium) VALUES
  (1501, 9101, 1, 1101, 1501, 10311, 3, 1, 1200, 0), (1502, 9101, 2, 1101, 1502, 10312, 4, 1, 1450, 0);
-- The supplier's location and the company's location of the seeded quotes COT-9101 and COT-9102, which Pag_Quote shows
-- and requires (vldUbicacionProv, vldUbicacionComp) before its buttons post
UPDATE ST_ServiceQuote SET LocationSupplier = 1102, Customer = 1, LocationCustomer = 9003
  WHERE IdQuote IN (9101, 9102) AND LocationSupplier IS NULL AND LocationCustomer IS NULL;
-- WSTransfer's Quotations document (ServiceQuoteBLL.LoadXML): its type without XSD or XSLT
INSERT IGNORE INTO ST_WebService (IdWebService, WebServiceName, Name, Url, Xsd, Xslt, DisplayName, Active) VALUES
  (1502, 'WSTransfer', 'Quotations', NULL, '', '', 'Cotizaciones', 1);
