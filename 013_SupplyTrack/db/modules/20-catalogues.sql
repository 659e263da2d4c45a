-- Module 20 (customs catalogues): the rights its pages check, the tables and stored procedures clsCatalogos runs for the
-- customs offices (aduanas, GT_CATALOGOS domain 44, their country as IdCatalogoP) and their ports, and a few seed rows.

-- Rights: the catalogue pages' 843 (open, module 01 seeds it), 854 (apply) and 855 (search); Patentes 908-920;
-- Restricciones 836 (module 07 seeds it); Pag_CatalogoRegla8va 1581; the other pages' own checks (named 'Derecho n'
-- where no file names them) and 12001-12003 for the menu pages that check none
INSERT IGNORE INTO GT_OBJECTS (IdObject, IdObjectP, Type, Nombre, Name, Url) VALUES
  (854, NULL, 'R', 'Aplicar catálogos', 'Apply catalogues', NULL),
  (855, NULL, 'R', 'Buscar en catálogos', 'Search catalogues', NULL),
  (908, NULL, 'P', 'Patentes', 'Patents', '/Formas/Patentes.aspx'),
  (1581, NULL, 'P', 'Catálogo Regla 8va', 'Rule 8 catalogue', '/WEB/Forms/Pag_CatalogoRegla8va.aspx'),
  (866, NULL, 'P', 'Actualizaciones de tarifa', 'Tariff updates', '/Forms/ActualizacionesTarifa.aspx'),
  (791, NULL, 'P', 'Funciones LOCODE', 'LOCODE functions', '/Formas/FuncionesLOCODE.aspx'),
  (1518, NULL, 'P', 'Asignar agente aduanal', 'Assign customs broker', '/WEB/Forms/Pag_AsignarAgenteAduanal.aspx'),
  (1564, NULL, 'P', 'Patentes por entidad', 'Patents by entity', '/Formas/Patentes1.aspx'),
  (938, NULL, 'P', 'Perfil aduanero por entidad', 'Customs profile by entity', '/Formas/PerfilAduaneroEntidad.aspx'),
  (1365, NULL, 'P', 'Impuestos por ubicación', 'Taxes by location', '/Formas/UbicacionesImpuestos.aspx'),
  (12001, NULL, 'P', 'Impuestos', 'Taxes', '/Formas/Impuestos.aspx'),
  (12002, NULL, 'P', 'Contribuciones por clave de pedimento', 'Contributions by pedimento key', '/WEB/Forms/Pag_ContributionsByPedimentoKey.aspx'),
  (12003, NULL, 'P', 'Conversiones del agente aduanal', 'Customs broker conversions', '/WEB/Forms/Pag_ConversionesAgenteAduanal.aspx'),
  (817, NULL, 'R', 'Derecho 817', 'Right 817', NULL),
  (818, NULL, 'R', 'Derecho 818', 'Right 818', NULL),
  (1267, NULL, 'R', 'Derecho 1267', 'Right 1267', NULL),
  (1275, NULL, 'R', 'Derecho 1275', 'Right 1275', NULL),
  (1276, NULL, 'R', 'Derecho 1276', 'Right 1276', NULL),
  (1277, NULL, 'R', 'Derecho 1277', 'Right 1277', NULL),
  (1299, NULL, 'R', 'Derecho 1299', 'Right 1299', NULL),
  (1509, NULL, 'R', 'Derecho 1509', 'Right 1509', NULL),
  (1629, NULL, 'R', 'Derecho 1629', 'Right 1629', NULL),
  (1763, NULL, 'R', 'Derecho 1763', 'Right 1763', NULL),
  (909, NULL, 'R', 'Derecho 909', 'Right 909', NULL),
  (910, NULL, 'R', 'Derecho 910', 'Right 910', NULL),
  (911, NULL, 'R', 'Derecho 911', 'Right 911', NULL),
  (912, NULL, 'R', 'Derecho 912', 'Right 912', NULL),
  (914, NULL, 'R', 'Derecho 914', 'Right 914', NULL),
  (915, NULL, 'R', 'Derecho 915', 'Right 915', NULL),
  (916, NULL, 'R', 'Derecho 916', 'Right 916', NULL),
  (917, NULL, 'R', 'Derecho 917', 'Right 917', NULL),
  (918, NULL, 'R', 'Derecho 918', 'Right 918', NULL),
  (919, NULL, 'R', 'Derecho 919', 'Right 919', NULL),
  (920, NULL, 'R', 'Derecho 920', 'Right 920', NULL),
  (1563, NULL, 'R', 'Derecho 1563', 'Right 1563', NULL),
  (939, NULL, 'R', 'Derecho 939', 'Right 939', NULL),
  (941, NULL, 'R', 'Derecho 941', 'Right 941', NULL),
  (942, NULL, 'R', 'Derecho 942', 'Right 942', NULL),
  (943, NULL, 'R', 'Derecho 943', 'Right 943', NULL),
  (944, NULL, 'R', 'Derecho 944', 'Right 944', NULL),
  (945, NULL, 'R', 'Derecho 945', 'Right 945', NULL),
  (946, NULL, 'R', 'Derecho 946', 'Right 946', NULL),
  (1364, NULL, 'R', 'Derecho 1364', 'Right 1364', NULL),
  (1366, NULL, 'R', 'Derecho 1366', 'Right 1366', NULL),
  (1367, NULL, 'R', 'Derecho 1367', 'Right 1367', NULL),
  (1368, NULL, 'R', 'Derecho 1368', 'Right 1368', NULL),
  (1369, NULL, 'R', 'Derecho 1369', 'Right 1369', NULL);
INSERT IGNORE INTO GT_OBJECTSXGROUPS (IdGroup, IdObject) VALUES
  (1, 854), (1, 855), (1, 908), (1, 1581), (1, 866), (1, 791), (1, 1518), (1, 1564), (1, 938), (1, 1365), (1, 12001), (1, 12002), (1, 12003), (1, 817), (1, 818), (1, 1267), (1, 1275), (1, 1276), (1, 1277), (1, 1299), (1, 1509), (1, 1629), (1, 1763), (1, 909), (1, 910), (1, 911), (1, 912), (1, 914), (1, 915), (1, 916), (1, 917), (1, 918), (1, 919), (1, 920), (1, 1563), (1, 939), (1, 941), (1, 942), (1, 943), (1, 944), (1, 945), (1, 946), (1, 1364), (1, 1366), (1, 1367), (1, 1368), (1, 1369);

-- A patent's sending to its customs broker's web services (the patents catalogue's check)
CREATE TABLE IF NOT EXISTS ST_PatenteSettings (
  IdPatenteSettings INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdPatente INT NOT NULL,
  IdWebServicePedimento INT NOT NULL DEFAULT 0,
  IdWebServicePedimentoStatus INT NOT NULL DEFAULT 0,
  IdWebServicePedimentoRemesas INT NOT NULL DEFAULT 0,
  IdWebServicePedimentoConsolidado INT NOT NULL DEFAULT 0,
  Active TINYINT(1) NOT NULL DEFAULT 0
);
-- Patent 3901 sends its pedimentos and remittances to the customs broker's system (SIS): its stand-in
-- stubs/CustomsBrokerSystem on the site's seventh port (seed-external.sql sets the port)
INSERT INTO WebServiceExternal (Name, URL, XsdPath, XsltPath, RootElement) VALUES
  ('SISWebService', 'http://127.0.0.1:8087/SIS', '~/Recursos/Plantillas/CustomBrokerSystem.xsd', '~/Recursos/Plantillas/CustomBrokerSystem.xsl', 'Pedimentos'),
  ('SISWebServiceRemesa', 'http://127.0.0.1:8087/SIS', '~/Recursos/Plantillas/CustomBrokerSystem.xsd', '~/Recursos/Plantillas/CustomBrokerSystem.xsl', 'PedimentosRemesas')
ON DUPLICATE KEY UPDATE XsdPath = VALUES(XsdPath), XsltPath = VALUES(XsltPath), RootElement = VALUES(RootElement);
INSERT INTO ST_PatenteSettings (IdPatente, IdWebServicePedimento, IdWebServicePedimentoRemesas, Active)
SELECT 3901, (SELECT IdWebServiceExternal FROM WebServiceExternal WHERE Name = 'SISWebService'),
       (SELECT IdWebServiceExternal FROM WebServiceExternal WHERE Name = 'SISWebServiceRemesa'), 1
WHERE NOT EXISTS (SELECT 1 FROM ST_PatenteSettings WHERE IdPatente = 3901);
-- A patent's consecutive numbers of each kind (SAAIM3, AvisoTraslado, ArchivoPago)
CREATE TABLE IF NOT EXISTS ST_ConsecutiveNumbersXPatente (
  IdPatente INT NOT NULL,
  Kind VARCHAR(20) NOT NULL,
  ConsecutiveNumberStarting INT NULL,
  ConsecutiveNumberEnding INT NULL,
  PRIMARY KEY (IdPatente, Kind)
);
-- its id (the page tells a kind it has from one to add by it)
ALTER TABLE ST_ConsecutiveNumbersXPatente ADD COLUMN IF NOT EXISTS IdConsecutiveNumbersXPatente INT NOT NULL AUTO_INCREMENT UNIQUE;
-- the last movement notice file number given and its day (ConsecutiveNumberXMovementNoticeBLL.GetConsecutiveNumber,
-- Pag_SearchMovementNotice's file: one a day from 1, or from the start of the patent's range up to its end)
ALTER TABLE ST_ConsecutiveNumbersXPatente ADD COLUMN IF NOT EXISTS ConsecutiveNumber INT NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS JulianoDay INT NULL;
-- Patent 3901's SAAI M3 file numbers (Patentes1's range of consecutive numbers, the file name's consecutive)
INSERT IGNORE INTO GT_ConsecutiveNumberXPatentSAAIm3 (IdConsecutiveNumberXPatentSAAIm3, PatentNumber, IdPatente, ConsecutiveNumber, JustinianoDay,
  ConsecutiveNumberStarting, ConsecutiveNumberEnding) VALUES (3901, 3901, 3901, 0, 0, 1, 500);

-- The ports of an aduana (ST_Port, the destinations' ports ConsultarOrigenesDestinos finds by name)
CREATE TABLE IF NOT EXISTS GT_PuertosXAduana (
  IdAduana INT NOT NULL,
  IdPuerto INT NOT NULL,
  PRIMARY KEY (IdAduana, IdPuerto)
);

DELIMITER //
-- clsCatalogos.ConsultarAduanas: the aduanas (domain 44) of a country, by key (StringVar1), Spanish or English name (Aduana: key and name, as the locations page lists them)
CREATE OR REPLACE PROCEDURE GT_ConsultarAduanas(IN idPais INT, IN clave VARCHAR(50), IN nombre VARCHAR(200),
  IN name VARCHAR(200), IN activo TINYINT, IN culture VARCHAR(10))
BEGIN
  SELECT a.IdCatalogo AS IdAduana, p.IdCatalogo AS IdPais, CASE WHEN culture LIKE 'en%' THEN COALESCE(p.Name, p.Nombre) ELSE p.Nombre END AS Pais,
         a.StringVar1 AS Clave, a.Nombre, a.Name,
         CASE WHEN a.Activo = 1 THEN 'True' ELSE 'False' END AS Activo,
         CONCAT(a.StringVar1, ' - ', CASE WHEN culture = 'en-US' THEN COALESCE(a.Name, a.Nombre) ELSE a.Nombre END) AS Aduana
  FROM GT_CATALOGOS a
  LEFT JOIN GT_CATALOGOS p ON p.IdCatalogo = COALESCE((SELECT MIN(r.IdCatalogoP) FROM GT_RelacionCatalogos r
    JOIN GT_CATALOGOS c ON c.IdCatalogo = r.IdCatalogoP AND c.IdDominio = 1 WHERE r.IdCatalogoH = a.IdCatalogo), a.IdCatalogoP)
  WHERE a.IdDominio = 44 AND (idPais IS NULL OR p.IdCatalogo = idPais)
    AND (clave IS NULL OR a.StringVar1 LIKE clave) AND (nombre IS NULL OR a.Nombre LIKE nombre)
    AND (name IS NULL OR a.Name LIKE name) AND (activo IS NULL OR a.Activo = activo)
  ORDER BY a.StringVar1;
END //
-- clsCatalogos.EliminarRelacionesP / EliminarRelacionesH / AplicarRelacion: related entries (an aduana's country, a treaty's
-- countries) in GT_RelacionCatalogos (module 19's table of related entries); an aduana's seeded country is its IdCatalogoP
CREATE OR REPLACE PROCEDURE GT_EliminarRelacionesCatalogoP(IN idCatalogoH INT, IN idDominioP INT)
BEGIN
  DELETE r FROM GT_RelacionCatalogos r JOIN GT_CATALOGOS p ON p.IdCatalogo = r.IdCatalogoP
  WHERE r.IdCatalogoH = idCatalogoH AND p.IdDominio = idDominioP;
END //
CREATE OR REPLACE PROCEDURE GT_EliminarRelacionesCatalogoH(IN idCatalogoP INT, IN idDominioH INT)
BEGIN
  DELETE r FROM GT_RelacionCatalogos r JOIN GT_CATALOGOS h ON h.IdCatalogo = r.IdCatalogoH
  WHERE r.IdCatalogoP = idCatalogoP AND h.IdDominio = idDominioH;
END //
CREATE OR REPLACE PROCEDURE GT_AplicarRelacionCatalogo(IN idCatalogoP INT, IN idCatalogoH INT)
BEGIN
  INSERT IGNORE INTO GT_RelacionCatalogos (IdCatalogoP, IdCatalogoH) SELECT idCatalogoP, idCatalogoH FROM DUAL WHERE idCatalogoP > 0;
END //
-- clsCatalogos.Consultar (by parent domain): the entries of a domain (customs zones, 40) with their parent in another
-- domain (their country, 1), by name, description and key (StringVar1)
CREATE OR REPLACE PROCEDURE GT_ConsultarCatalogoHXDominioP(IN idDominioH INT, IN nombre VARCHAR(200), IN descripcion VARCHAR(500),
  IN name VARCHAR(200), IN description VARCHAR(500), IN activo TINYINT, IN idDominioP INT, IN idCatalogoP INT,
  IN stringVar1 VARCHAR(200), IN culture VARCHAR(10))
BEGIN
  SELECT h.IdCatalogo, p.IdCatalogo AS IdPais, CASE WHEN culture LIKE 'en%' THEN COALESCE(p.Name, p.Nombre) ELSE p.Nombre END AS Pais,
         h.StringVar1 AS Codigo, h.Nombre, h.Descripcion, h.Name,
         h.Description, CASE WHEN h.Activo = 1 THEN 'True' ELSE 'False' END AS Activo
  FROM GT_CATALOGOS h
  LEFT JOIN GT_CATALOGOS p ON p.IdCatalogo = COALESCE((SELECT MIN(r.IdCatalogoP) FROM GT_RelacionCatalogos r
    JOIN GT_CATALOGOS c ON c.IdCatalogo = r.IdCatalogoP AND c.IdDominio = idDominioP WHERE r.IdCatalogoH = h.IdCatalogo), h.IdCatalogoP)
  WHERE h.IdDominio = idDominioH AND (idCatalogoP IS NULL OR idCatalogoP = -1 OR p.IdCatalogo = idCatalogoP)
    AND (nombre IS NULL OR h.Nombre LIKE nombre) AND (descripcion IS NULL OR h.Descripcion LIKE descripcion)
    AND (name IS NULL OR h.Name LIKE name) AND (description IS NULL OR h.Description LIKE description)
    AND (stringVar1 IS NULL OR h.StringVar1 LIKE stringVar1) AND (activo IS NULL OR activo = 0 OR h.Activo = 1)
  ORDER BY h.Nombre;
END //
-- clsCatalogos.ConsultarCiudadesXCatalogo: the cities (domain 10) related to an entry (a customs zone's cities)
CREATE OR REPLACE PROCEDURE GT_ConsultarCiudadesXCatalogo(IN idCatalogo INT, IN activo TINYINT, IN culture VARCHAR(10))
BEGIN
  SELECT c.IdCatalogo, CASE WHEN culture LIKE 'en%' THEN COALESCE(c.Name, c.Nombre) ELSE c.Nombre END AS Nombre
  FROM GT_RelacionCatalogos r JOIN GT_CATALOGOS c ON c.IdCatalogo = r.IdCatalogoH AND c.IdDominio = 10
  WHERE r.IdCatalogoP = idCatalogo AND (activo IS NULL OR activo = 0 OR c.Activo = 1);
END //
-- clsEntidad.AduanasXPatenteConsulta / EliminarAduanasXPatente: the aduanas a patent clears at
CREATE OR REPLACE PROCEDURE GT_AduanasXPatenteConsultar(IN idPatente INT, IN culture VARCHAR(10))
BEGIN
  SELECT a.IdCatalogo AS IdAduana, p.Nombre AS Pais, a.StringVar1 AS Clave,
         CASE WHEN culture LIKE 'en%' THEN COALESCE(a.Name, a.Nombre) ELSE a.Nombre END AS Nombre
  FROM GT_ADUANASXPATENTE x JOIN GT_CATALOGOS a ON a.IdCatalogo = x.IdAduana
  LEFT JOIN GT_CATALOGOS p ON p.IdCatalogo = a.IdCatalogoP
  WHERE x.IdPatente = idPatente ORDER BY a.StringVar1;
END //
CREATE OR REPLACE PROCEDURE GT_EliminarAduanasXPatente(IN idPatente INT, IN aduanas VARCHAR(1000))
BEGIN
  DELETE FROM GT_ADUANASXPATENTE WHERE GT_ADUANASXPATENTE.IdPatente = idPatente AND FIND_IN_SET(GT_ADUANASXPATENTE.IdAduana, aduanas);
END //
-- clsEntidad.AplicarAduanasXPatente (the add-aduanas popup)
CREATE OR REPLACE PROCEDURE GT_AplicarAduanasXPatente(IN idPatente INT, IN idAduana INT)
BEGIN
  INSERT IGNORE INTO GT_ADUANASXPATENTE (IdPatente, IdAduana) VALUES (idPatente, idAduana);
END //
-- clsCatalogos.ConsultarTratados: the treaties (domain 45) by name, description and member countries (ids, comma separated)
CREATE OR REPLACE PROCEDURE GT_ConsultarTratados(IN nombre VARCHAR(200), IN name VARCHAR(200), IN activo TINYINT,
  IN paises VARCHAR(500), IN descripcion VARCHAR(500), IN description VARCHAR(500))
BEGIN
  SELECT t.IdCatalogo AS IdTratado, t.IdCatalogo, t.Nombre, t.Name, CASE WHEN t.Activo = 1 THEN 'True' ELSE 'False' END AS Activo,
         t.Descripcion, t.Description
  FROM GT_CATALOGOS t
  WHERE t.IdDominio = 45 AND (nombre IS NULL OR nombre = '' OR t.Nombre LIKE CONCAT('%', nombre, '%'))
    AND (name IS NULL OR name = '' OR t.Name LIKE CONCAT('%', name, '%')) AND (activo IS NULL OR activo = 0 OR t.Activo = 1)
    AND (descripcion IS NULL OR descripcion = '' OR t.Descripcion LIKE CONCAT('%', descripcion, '%'))
    AND (description IS NULL OR description = '' OR t.Description LIKE CONCAT('%', description, '%'))
    AND (paises IS NULL OR paises = '' OR EXISTS (SELECT 1 FROM GT_RelacionCatalogos r
         WHERE r.IdCatalogoP = t.IdCatalogo AND FIND_IN_SET(r.IdCatalogoH, paises)))
  ORDER BY t.Nombre;
END //
-- clsCatalogos.ConsultarPuertosXAduana / EliminarPuertosXAduana / AplicarPuertosXAduana
CREATE OR REPLACE PROCEDURE GT_ConsultarPuertosXAduana(IN idAduana INT, IN culture VARCHAR(10))
BEGIN
  SELECT p.LOCODE AS Codigos, CASE WHEN culture LIKE 'en%' THEN COALESCE(pa.Name, pa.Nombre, p.Country) ELSE COALESCE(pa.Nombre, p.Country) END AS Pais,
         CASE WHEN culture LIKE 'en%' THEN COALESCE(es.Name, es.Nombre, p.State) ELSE COALESCE(es.Nombre, p.State) END AS Estado,
         CASE WHEN culture LIKE 'en%' THEN COALESCE(ci.Name, ci.Nombre, p.City) ELSE COALESCE(ci.Nombre, p.City) END AS Ciudad,
         CASE WHEN culture LIKE 'en%' THEN COALESCE(d.Name, d.Nombre, p.Name) ELSE COALESCE(d.Nombre, p.Name) END AS Puerto,
         p.IdPort AS IdPuerto
  FROM GT_PuertosXAduana x JOIN ST_Port p ON p.IdPort = x.IdPuerto
  LEFT JOIN ST_PortDestino d ON d.IdPort = p.IdPort
  LEFT JOIN GT_CATALOGOS ci ON ci.IdCatalogo = p.IdCity
  LEFT JOIN GT_CATALOGOS es ON es.IdCatalogo = ci.IdCatalogoP
  LEFT JOIN GT_CATALOGOS pa ON pa.IdCatalogo = es.IdCatalogoP
  WHERE x.IdAduana = idAduana;
END //
CREATE OR REPLACE PROCEDURE GT_EliminarPuertosXAduana(IN idAduana INT)
BEGIN
  DELETE FROM GT_PuertosXAduana WHERE GT_PuertosXAduana.IdAduana = idAduana;
END //
CREATE OR REPLACE PROCEDURE GT_AplicarPuertosXAduana(IN idAduana INT, IN idPuerto INT)
BEGIN
  INSERT IGNORE INTO GT_PuertosXAduana (IdAduana, IdPuerto) VALUES (idAduana, idPuerto);
END //
DELIMITER ;

-- Seed: the seeded aduanas are in Mexico; one port of Nuevo Laredo
UPDATE GT_CATALOGOS SET IdCatalogoP = 193 WHERE IdDominio = 44 AND IdCatalogoP IS NULL;
INSERT IGNORE INTO GT_PuertosXAduana (IdAduana, IdPuerto) VALUES (240, 1501);
INSERT IGNORE INTO GT_RelacionCatalogos (IdCatalogoP, IdCatalogoH) VALUES (20021, 193), (20021, 2), (20022, 193), (193, 20031), (193, 20032);

-- The identifiers' country and kind (A applies to pedimento keys, as the customs profiles page asks for)
ALTER TABLE GT_Identificadores ADD COLUMN IF NOT EXISTS IdPais INT NULL;
ALTER TABLE GT_Identificadores ADD COLUMN IF NOT EXISTS Tipo VARCHAR(10) NULL;
ALTER TABLE GT_Identificadores ADD COLUMN IF NOT EXISTS Nivel VARCHAR(20) NULL;
ALTER TABLE GT_Identificadores ADD COLUMN IF NOT EXISTS Complemento VARCHAR(250) NULL;
ALTER TABLE GT_Identificadores ADD COLUMN IF NOT EXISTS ComplementoEn VARCHAR(250) NULL;
ALTER TABLE GT_Identificadores ADD COLUMN IF NOT EXISTS FechaInicial DATE NULL;
ALTER TABLE GT_Identificadores ADD COLUMN IF NOT EXISTS FechaFinal DATE NULL;
ALTER TABLE GT_Identificadores ADD COLUMN IF NOT EXISTS Fundamento VARCHAR(500) NULL;
ALTER TABLE GT_Identificadores ADD COLUMN IF NOT EXISTS FundamentoEn VARCHAR(500) NULL;

DELIMITER //
-- clsCatalogos.ConsultarHijosCatalogo: the entries of a domain under a parent (a country's states, 23; a state's cities, 10)
CREATE OR REPLACE PROCEDURE GT_ConsultarHijosCatalogo(IN IdCatalogoPadre INT, IN IdDominioHijos INT, IN Activo TINYINT,
  IN Culture VARCHAR(10))
BEGIN
  SELECT c.IdCatalogo, CASE WHEN Culture LIKE 'en%' THEN COALESCE(c.Name, c.Nombre) ELSE c.Nombre END AS Nombre, c.Codigo,
         c.StringVar1, c.Activo
  FROM GT_CATALOGOS c
  WHERE (IdCatalogoPadre IS NULL OR c.IdCatalogoP = IdCatalogoPadre
         OR c.IdCatalogo IN (SELECT r.IdCatalogoH FROM GT_RelacionCatalogos r WHERE r.IdCatalogoP = IdCatalogoPadre))
    AND (IdDominioHijos IS NULL OR c.IdDominio = IdDominioHijos) AND (Activo IS NULL OR Activo = 0 OR c.Activo = 1);
END //
-- clsCatalogos.ConsultarIdentificadores: the identifiers of a country by key, kind and description
CREATE OR REPLACE PROCEDURE GT_ConsultarIdentificadores(IN idPais INT, IN clave VARCHAR(10), IN tipo VARCHAR(10),
  IN descripcion VARCHAR(250), IN description VARCHAR(250), IN activo TINYINT, IN culture VARCHAR(10))
BEGIN
  SELECT i.IdIdentificador, i.IdPais, CASE WHEN culture LIKE 'en%' THEN COALESCE(p.Name, p.Nombre) ELSE p.Nombre END AS Pais, i.Clave, i.Tipo, i.Descripcion, i.Description, i.Nivel,
         i.Complemento, i.ComplementoEn, DATE_FORMAT(i.FechaInicial, IF(culture LIKE 'en%', '%m/%d/%Y', '%d/%m/%Y')) AS FechaInicial,
         DATE_FORMAT(i.FechaFinal, IF(culture LIKE 'en%', '%m/%d/%Y', '%d/%m/%Y')) AS FechaFinal, i.Fundamento, i.FundamentoEn,
         CASE WHEN i.Activo = 1 THEN 'True' ELSE 'False' END AS Activo,
         CONCAT(i.Clave, ' - ', CASE WHEN culture LIKE 'en%' THEN COALESCE(i.Description, i.Descripcion) ELSE i.Descripcion END) AS Identificador
  FROM GT_Identificadores i LEFT JOIN GT_CATALOGOS p ON p.IdCatalogo = i.IdPais
  WHERE (idPais IS NULL OR idPais = -1 OR i.IdPais IS NULL OR i.IdPais = idPais) AND (clave IS NULL OR clave = '' OR i.Clave LIKE CONCAT(clave, '%'))
    AND (tipo IS NULL OR tipo = '-1' OR i.Tipo IS NULL OR i.Tipo = tipo)
    AND (descripcion IS NULL OR i.Descripcion LIKE CONCAT('%', descripcion, '%'))
    AND (description IS NULL OR i.Description LIKE CONCAT('%', description, '%'))
    AND (activo IS NULL OR activo = 0 OR i.Activo = 1)
  ORDER BY i.Clave;
END //
-- clsCatalogos.AplicarIdentificador: adds (no id) or changes an identifier; dates come as yyyyMMdd; -1 when another
-- identifier with the same key and country is valid in the same period
CREATE OR REPLACE PROCEDURE GT_AplicarIdentificador(IN idIdentificador INT, IN idPais INT, IN clave VARCHAR(10), IN tipo VARCHAR(10),
  IN descripcion VARCHAR(250), IN description VARCHAR(250), IN nivel VARCHAR(20), IN complemento VARCHAR(250),
  IN complementoEn VARCHAR(250), IN fechaInicial VARCHAR(20), IN fechaFinal VARCHAR(20), IN fundamento VARCHAR(500),
  IN fundamentoEn VARCHAR(500), IN activo TINYINT)
BEGIN
  DECLARE fi DATE DEFAULT STR_TO_DATE(NULLIF(fechaInicial, ''), '%Y%m%d');
  DECLARE ff DATE DEFAULT STR_TO_DATE(NULLIF(fechaFinal, ''), '%Y%m%d');
  IF EXISTS (SELECT 1 FROM GT_Identificadores k WHERE k.Clave = clave AND k.IdPais <=> idPais
             AND (idIdentificador IS NULL OR idIdentificador <= 0 OR k.IdIdentificador <> idIdentificador)
             AND (k.FechaFinal IS NULL OR fi IS NULL OR k.FechaFinal >= fi) AND (ff IS NULL OR k.FechaInicial IS NULL OR k.FechaInicial <= ff)) THEN
    SELECT -1;
  ELSEIF idIdentificador IS NULL OR idIdentificador <= 0 THEN
    INSERT INTO GT_Identificadores (IdPais, Clave, Tipo, Descripcion, Description, Nivel, Complemento, ComplementoEn,
      FechaInicial, FechaFinal, Fundamento, FundamentoEn, Activo)
    VALUES (idPais, clave, tipo, descripcion, description, nivel, complemento, complementoEn,
      STR_TO_DATE(NULLIF(fechaInicial, ''), '%Y%m%d'), STR_TO_DATE(NULLIF(fechaFinal, ''), '%Y%m%d'), fundamento, fundamentoEn, IFNULL(activo, 1));
    SELECT LAST_INSERT_ID();
  ELSE
    UPDATE GT_Identificadores i SET i.IdPais = idPais, i.Clave = clave, i.Tipo = tipo, i.Descripcion = descripcion,
      i.Description = description, i.Nivel = nivel, i.Complemento = complemento, i.ComplementoEn = complementoEn,
      i.FechaInicial = STR_TO_DATE(NULLIF(fechaInicial, ''), '%Y%m%d'), i.FechaFinal = STR_TO_DATE(NULLIF(fechaFinal, ''), '%Y%m%d'),
      i.Fundamento = fundamento, i.FundamentoEn = fundamentoEn, i.Activo = IFNULL(activo, i.Activo)
    WHERE i.IdIdentificador = idIdentificador;
    SELECT idIdentificador;
  END IF;
END //
DELIMITER ;

-- The header contributions a pedimento key may carry (Pag_ContributionsByPedimentoKey): module 03 seeds DTA, IVA, IGI
INSERT IGNORE INTO GT_Cuotas (IdCuota, Clave, TipoAplicacion, Aplicacion, CodigoAduana, CodigoNumerico, Descripcion, Description, IdPais) VALUES
  (2002, 'PRV', 'E', 290, '15', '15', 'Prevalidación', 'Prevalidation', 193);

-- Customs profiles (GT_CATALOGOS domain 46) and the pedimento keys each allows
CREATE TABLE IF NOT EXISTS GT_ClavesPedimentoXPerfilAduanero (
  IdPerfil INT NOT NULL,
  IdClave INT NOT NULL,
  PRIMARY KEY (IdPerfil, IdClave)
);

DELIMITER //
-- clsEntidad.ConsultarAduanasParaAgregar: a country's aduanas a patent does not clear at yet
CREATE OR REPLACE PROCEDURE GT_ConsultarAduanasParaAgregar(IN idPais INT, IN idPatente INT, IN culture VARCHAR(10))
BEGIN
  SELECT a.IdCatalogo AS IdAduana, a.StringVar1 AS Clave,
         CASE WHEN culture LIKE 'en%' THEN COALESCE(a.Name, a.Nombre) ELSE a.Nombre END AS Nombre
  FROM GT_CATALOGOS a
  WHERE a.IdDominio = 44 AND a.Activo = 1
    AND (idPais IS NULL OR COALESCE((SELECT MIN(r.IdCatalogoP) FROM GT_RelacionCatalogos r JOIN GT_CATALOGOS c
         ON c.IdCatalogo = r.IdCatalogoP AND c.IdDominio = 1 WHERE r.IdCatalogoH = a.IdCatalogo), a.IdCatalogoP) = idPais)
    AND a.IdCatalogo NOT IN (SELECT x.IdAduana FROM GT_ADUANASXPATENTE x WHERE x.IdPatente = idPatente)
  ORDER BY a.StringVar1;
END //
-- clsCatalogos.ConsultarClavesPedimentoParaAgregar: the pedimento keys a customs profile does not allow yet
CREATE OR REPLACE PROCEDURE GT_ConsultarClavesPedimentoParaAgregar(IN idPais INT, IN idPerfil INT, IN culture VARCHAR(10))
BEGIN
  SELECT k.IdClave, k.Clave, COALESCE(CASE WHEN culture LIKE 'en%' THEN k.Description ELSE k.Descripcion END, k.Clave) AS Nombre
  FROM GT_ClavesPedimento k
  WHERE (idPais IS NULL OR k.IdPais IS NULL OR k.IdPais = idPais) AND k.Activo = 1 AND k.IdClave NOT IN (SELECT x.IdClave FROM GT_ClavesPedimentoXPerfilAduanero x WHERE x.IdPerfil = idPerfil)
  ORDER BY k.Clave;
END //
-- clsCatalogos.ConsultarIdentificadoresParaAgregar: the identifiers a pedimento key does not carry yet for the operation
-- (1 import, 2 export; 3 both: not yet for both)
CREATE OR REPLACE PROCEDURE GT_ConsultarIdentificadoresParaAgregar(IN idPais INT, IN idClave INT, IN tipoOperacion VARCHAR(10),
  IN culture VARCHAR(10), IN idCompany INT)
BEGIN
  SELECT i.IdIdentificador, i.Clave, CASE WHEN culture LIKE 'en%' THEN COALESCE(i.Description, i.Descripcion) ELSE i.Descripcion END AS Descripcion,
         i.Nivel, CASE WHEN culture LIKE 'en%' THEN COALESCE(i.ComplementoEn, i.Complemento) ELSE i.Complemento END AS Complemento
  FROM GT_Identificadores i
  WHERE i.Activo = 1 AND (idPais IS NULL OR i.IdPais IS NULL OR i.IdPais = idPais)
    AND i.IdIdentificador NOT IN (SELECT x.IdIdentificador FROM GT_IdentificadoresXClavePedimento x
                                  WHERE x.IdClave = idClave AND x.IdCompania IN (0, idCompany)
                                    AND (COALESCE(tipoOperacion, '') NOT IN ('1', '2') OR x.TipoOperacion = tipoOperacion)
                                  GROUP BY x.IdIdentificador
                                  HAVING COALESCE(tipoOperacion, '') <> '3' OR COUNT(DISTINCT x.TipoOperacion) >= 2)
  ORDER BY i.Clave;
END //
-- clsCatalogos.ConsultarPerfilesAduaneros: the customs profiles (domain 46) by name and description
CREATE OR REPLACE PROCEDURE GT_ConsultarPerfilesAduaneros(IN idPais INT, IN nombre VARCHAR(200), IN name VARCHAR(200),
  IN descripcion VARCHAR(500), IN description VARCHAR(500), IN activo TINYINT, IN culture VARCHAR(10))
BEGIN
  -- the customs profiles page's grid cells 1-9: IdPais, Pais, IdIdentificador (StringVar2), Identificador, names, descriptions, Activo
  SELECT p.IdCatalogo AS IdPerfil, p.IdCatalogoP AS IdPais, COALESCE(CASE WHEN culture LIKE 'en%' THEN c.Name ELSE c.Nombre END, '') AS Pais,
         COALESCE(p.StringVar2, '-1') AS IdIdentificador, COALESCE(i.Clave, '') AS Identificador, CASE WHEN culture LIKE 'en%' THEN COALESCE(p.Name, p.Nombre) ELSE p.Nombre END AS Perfil, p.Nombre, p.Name,
         p.Descripcion, p.Description, CASE WHEN p.Activo = 1 THEN 'True' ELSE 'False' END AS Activo
  FROM GT_CATALOGOS p LEFT JOIN GT_CATALOGOS c ON c.IdCatalogo = p.IdCatalogoP
    LEFT JOIN GT_Identificadores i ON i.IdIdentificador = p.StringVar2
  WHERE p.IdDominio = 46 AND (idPais IS NULL OR p.IdCatalogoP = idPais)
    AND (nombre IS NULL OR p.Nombre LIKE nombre) AND (name IS NULL OR p.Name LIKE name)
    AND (descripcion IS NULL OR p.Descripcion LIKE descripcion) AND (description IS NULL OR p.Description LIKE description)
    AND (activo IS NULL OR activo = 0 OR p.Activo = 1)
  ORDER BY p.Nombre;
END //
DELIMITER ;
INSERT IGNORE INTO GT_CATALOGOS (IdCatalogo, IdDominio, IdCatalogoP, Codigo, Nombre, Name, Descripcion, Description, Activo) VALUES
  (20031, 40, 193, 'ZF', 'Zona fronteriza norte', 'Northern border zone', 'Franja fronteriza norte', 'Northern border strip', 1),
  (20032, 40, 193, 'RF', 'Región fronteriza sur', 'Southern border region', 'Región fronteriza sur', 'Southern border region', 1),
  (20021, 45, NULL, 'TLCAN', 'T-MEC', 'USMCA', 'Tratado entre México, Estados Unidos y Canadá', 'United States-Mexico-Canada Agreement', 1),
  (20022, 45, NULL, 'TLCUE', 'TLCUEM', 'EU-Mexico FTA', 'Tratado de libre comercio con la Unión Europea', 'EU-Mexico free trade agreement', 1),
  (20011, 46, 193, 'IMMEX', 'Perfil IMMEX', 'IMMEX profile', 'Operaciones IMMEX', 'IMMEX operations', 1),
  (20012, 46, 193, 'DEF', 'Perfil definitivo', 'Definitive profile', 'Importaciones definitivas', 'Definitive imports', 1);
UPDATE GT_CATALOGOS SET StringVar1 = Codigo WHERE IdCatalogo IN (20031, 20032) AND StringVar1 IS NULL;
-- The kinds of patent (PatenteType: Code as GT_PATENTES.Tipo) and the kinds of entity each is kept for
CREATE TABLE IF NOT EXISTS GT_TiposPatente (
  Code INT NOT NULL PRIMARY KEY,
  Nombre VARCHAR(100) NOT NULL,
  Name VARCHAR(100) NOT NULL,
  CustomBroker TINYINT(1) NOT NULL DEFAULT 0,
  Customer TINYINT(1) NOT NULL DEFAULT 0,
  Company TINYINT(1) NOT NULL DEFAULT 0,
  Supplier TINYINT(1) NOT NULL DEFAULT 0,
  Carrier TINYINT(1) NOT NULL DEFAULT 0,
  Active TINYINT(1) NOT NULL DEFAULT 1
);
INSERT IGNORE INTO GT_TiposPatente (Code, Nombre, Name, CustomBroker, Customer, Company, Supplier, Carrier) VALUES
  (1, 'Agente aduanal', 'Customs broker', 1, 1, 1, 1, 1),
  (2, 'Apoderado aduanal', 'Customs agent', 1, 1, 1, 1, 0);
-- The customs profiles an entity holds, with their authorization (PerfilAduaneroEntidad; the sector, domain 16, for "PP" profiles)
CREATE TABLE IF NOT EXISTS GT_PerfilesAduanerosXEntidad (
  IdPerfilXEntidad INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdEntidad INT NOT NULL,
  IdPerfil INT NOT NULL,
  Autorizacion VARCHAR(50) NOT NULL,
  FechaAutorizacion DATETIME NOT NULL,
  IdSector INT NULL,
  UNIQUE KEY (IdEntidad, IdPerfil)
);
DELIMITER //
-- clsEntidad.ConsultarPerfilesAduanerosXEntidad / ConsultarPerfilesAduanerosXFiltros: an entity's profiles, filtered
CREATE OR REPLACE PROCEDURE GT_ConsultarPerfilesAduanerosXEntidad(IN idEntidad INT, IN culture VARCHAR(10), IN idPerfil INT,
  IN Autorizacion VARCHAR(50), IN DateAutorization DATETIME)
BEGIN
  SELECT x.IdPerfilXEntidad, x.IdPerfil, CASE WHEN culture LIKE 'en%' THEN COALESCE(p.Name, p.Nombre) ELSE p.Nombre END AS Perfil,
         p.Nombre AS NombrePerfil, x.Autorizacion, x.FechaAutorizacion, x.IdSector, s.Nombre AS Sector
  FROM GT_PerfilesAduanerosXEntidad x JOIN GT_CATALOGOS p ON p.IdCatalogo = x.IdPerfil
  LEFT JOIN GT_CATALOGOS s ON s.IdCatalogo = x.IdSector
  WHERE x.IdEntidad = idEntidad AND (idPerfil IS NULL OR x.IdPerfil = idPerfil)
    AND (Autorizacion IS NULL OR x.Autorizacion LIKE CONCAT('%', Autorizacion, '%'))
    AND (DateAutorization IS NULL OR DATE(x.FechaAutorizacion) = DATE(DateAutorization))
  ORDER BY Perfil;
END //
-- clsEntidad.AplicarPerfilesAduanerosXEntidad: a new profile of the entity (no id) or the change of one
CREATE OR REPLACE PROCEDURE GT_AplicarPerfilesAduanerosXEntidad(IN idPerfilXEntidad INT, IN idEntidad INT, IN idPerfil INT,
  IN autorizacion VARCHAR(50), IN fechaAutorizacion VARCHAR(8), IN idSector INT)
BEGIN
  IF idPerfilXEntidad IS NULL THEN
    INSERT INTO GT_PerfilesAduanerosXEntidad (IdEntidad, IdPerfil, Autorizacion, FechaAutorizacion, IdSector)
    VALUES (idEntidad, idPerfil, autorizacion, STR_TO_DATE(fechaAutorizacion, '%Y%m%d'), idSector);
  ELSE
    UPDATE GT_PerfilesAduanerosXEntidad x SET x.IdPerfil = idPerfil, x.Autorizacion = autorizacion,
      x.FechaAutorizacion = STR_TO_DATE(fechaAutorizacion, '%Y%m%d'), x.IdSector = idSector
    WHERE x.IdPerfilXEntidad = idPerfilXEntidad;
  END IF;
END //
-- clsEntidad.EliminarPerfilesAduanerosXEntidad: the profiles of a comma-separated list of ids
CREATE OR REPLACE PROCEDURE GT_EliminarPerfilesAduanerosXEntidad(IN perfiles VARCHAR(4000))
BEGIN
  DELETE FROM GT_PerfilesAduanerosXEntidad WHERE FIND_IN_SET(IdPerfilXEntidad, perfiles) > 0;
END //
DELIMITER ;
-- The permits declared on a pedimento's partidas (Pop_PermisosXPartida)
CREATE TABLE IF NOT EXISTS GT_PermisosXPartida (
  IdPermisoXPartida INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdPartida INT NOT NULL,
  IdPermiso INT NOT NULL,
  NumeroPermiso VARCHAR(50) NULL,
  FirmaDescargo VARCHAR(50) NULL,
  ValorComercialDolares DECIMAL(18,2) NULL,
  CantidadUMTUMC DECIMAL(18,6) NULL
);

-- COVE requests (Pag_AsignarAgenteAduanal): the RFCs that may consult the company's COVEs at VUCEM
INSERT IGNORE INTO ST_RFCConsultXUser (IdRFCConsultXUser, IdCompania, RFC, Name, UserLogin, Active) VALUES
  (2001, 1, 'AAF970303CC3', 'Agencia Aduanal Fronteriza', 'admin', 1),
  (2002, 1, 'SDE010101AB1', 'SupplyTrack Demo', 'admin', 1);
-- an invoice's COVE (Pag_AsignarAgenteAduanal, EnvelopeCOVEBLL): StatusCOVE 1 requested (RequestCOVE: VUCEM's operation
-- number), 2 answered (eDocument: the COVE), 3 with errors, 4 deleted
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS StatusCOVE INT NULL;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS RequestCOVE INT NULL;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS DateRequestCOVE DATETIME NULL;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS UserRequestCOVE VARCHAR(50) NULL;
-- FAC-9001 and FAC-9002 hold their answered COVEs (03-pedimentos.sql's remittances)
UPDATE Factura SET StatusCOVE = 2 WHERE IdFactura IN (9001, 9002) AND EDocument IS NOT NULL AND StatusCOVE IS NULL;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS CoveReqQty INT NOT NULL DEFAULT 0;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS COVExML TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS Sello TEXT NULL;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS Subdivided TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS NumeroRelacionFacturas VARCHAR(50) NULL;
ALTER TABLE Factura ADD COLUMN IF NOT EXISTS Adenda VARCHAR(50) NULL;
-- the filters the page writes in SQL Server's words (len(eDocument) = 0)
CREATE FUNCTION IF NOT EXISTS LEN(s TEXT) RETURNS INT DETERMINISTIC RETURN CHAR_LENGTH(s);
-- the XML sent to VUCEM and its answer, per invoice (COVEFilesDAL)
CREATE TABLE IF NOT EXISTS ST_COVEFiles (
  IdCOVEFile INT AUTO_INCREMENT PRIMARY KEY,
  IdFactura INT NOT NULL,
  XMLSent LONGTEXT NULL,
  XMLResponse LONGTEXT NULL
);
-- VUCEM's acknowledgment of a COVE (AcuseCOVEDAL)
CREATE TABLE IF NOT EXISTS ST_AcuseCOVE (
  IdAcuseCOVE INT AUTO_INCREMENT PRIMARY KEY,
  IdFactura INT NOT NULL,
  NumeroCOVE VARCHAR(30) NULL,
  Adenda VARCHAR(30) NULL,
  FechaRegistro DATETIME NULL,
  SelloDigital TEXT NULL,
  CadenaOriginal TEXT NULL,
  RFCsolicitante VARCHAR(20) NULL,
  Solicitante VARCHAR(200) NULL,
  Leyenda VARCHAR(500) NULL,
  FechaModificacion DATETIME NULL,
  UsuarioModificacion VARCHAR(50) NULL
);
-- ST_COVEInfo: in schema.sql (modules 04 and 20)
-- a remittance of the open pedimento 6000603 carrying invoice PRO-10911 (Pag_AsignarAgenteAduanal?IdRemesa=20001)
INSERT IGNORE INTO GT_Remesa (IdRemesa, IdPrepedimento, Number, FechaRemesa, UserCreated) VALUES (20001, 603, 1, '2026-03-05 09:00:00', 'admin');
INSERT IGNORE INTO GT_RemesaDetail (IdRemesaDetail, IdRemesa, IdInvoice, IdInvoiceDetail, Quantity) VALUES (20001, 20001, 10911, 10911, 200);
-- the customs broker's e.firma (ST_FIEL 403, module 04) files COVEs as importer (5) and exporter (4) with its VUCEM password
UPDATE ST_FIEL SET TipoFiguraImpo = 5, TipoFiguraExpo = 4, PasswordWS = COALESCE(PasswordWS, 'ws403') WHERE IdFIEL = 403 AND TipoFiguraImpo = 0;
CREATE TABLE IF NOT EXISTS ST_COVEInfoDetail (
  IdCOVEInfoDetail INT AUTO_INCREMENT PRIMARY KEY,
  IdCOVEInfo INT NOT NULL,
  DescripcionMercancia VARCHAR(500) NULL,
  UMC VARCHAR(10) NULL,
  CantidadUMC DECIMAL(18,4) NULL,
  Moneda VARCHAR(5) NULL,
  ValorUnitario DECIMAL(18,6) NULL,
  Total DECIMAL(18,4) NULL,
  TotalDolares DECIMAL(18,4) NULL
);
-- whether COVE answers are simulated from files instead of asking VUCEM (no: the VUCEM stand-in answers)
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS SimulateResponseForCOVE TINYINT(1) NOT NULL DEFAULT 0;
-- the invoices PRO-10911/10912 (supplier Aceros del Norte to the company) are issued and received in Mexico: the COVE's
-- issuer and addressee countries (FacturaCongelado)
UPDATE Factura SET EmisorIdPais = 193, ReceptorIdPais = 193 WHERE IdFactura IN (10911, 10912) AND EmisorIdPais IS NULL;
-- the VUCEM keys of the seeded units of measure (Pop_CoveCode's): the COVE's lines carry their unit by it
INSERT IGNORE INTO ST_COVEMeasurementUnit (IdCatalogo, ClaveUM) VALUES (70701, 'KGM'), (70702, 'LBR'), (70703, 'H87');
-- the units of measure (domain 15) Pag_CatalogoRegla8va lists name themselves with their description: none is NULL
UPDATE GT_CATALOGOS SET Descripcion = COALESCE(Descripcion, ''), Description = COALESCE(Description, '')
WHERE IdDominio = 15 AND (Descripcion IS NULL OR Description IS NULL);

-- The pedimento keys catalogue (ClavesPedimento; GT_ClavesPedimento's columns are in schema.sql): the regimes (domain
-- 38) and annexes (domain 34) a key applies to, the identifiers a key carries (AgregarIdentificadores) with their
-- complements, and the keys of a customs profile (AgregarClavesPedimento)
CREATE TABLE IF NOT EXISTS GT_CatalogosXClavePedimento (
  IdClave INT NOT NULL,
  IdCatalogo INT NOT NULL,
  PRIMARY KEY (IdClave, IdCatalogo)
);
CREATE TABLE IF NOT EXISTS GT_IdentificadoresXClavePedimento (
  IdClave INT NOT NULL,
  IdIdentificador INT NOT NULL,
  TipoOperacion VARCHAR(10) NOT NULL DEFAULT '',
  IdCompania INT NOT NULL DEFAULT 0,
  Complemento1 VARCHAR(250) NULL,
  Complemento2 VARCHAR(250) NULL,
  Complemento3 VARCHAR(250) NULL,
  PRIMARY KEY (IdClave, IdIdentificador, TipoOperacion, IdCompania)
);
DELIMITER //
-- clsCatalogos.ConsultarRegimenesXPais: a country's regimes (domain 38; a regime with no country serves every one) of the
-- operation given (1 imports, codes beginning with I; 2 exports, with E)
CREATE OR REPLACE PROCEDURE GT_ConsultarRegimenesXPais(IN idPais INT, IN tipoOperacion VARCHAR(10), IN activo TINYINT, IN culture VARCHAR(10))
BEGIN
  SELECT r.IdCatalogo, CASE WHEN culture LIKE 'en%' THEN COALESCE(r.Name, r.Nombre) ELSE r.Nombre END AS Nombre,
         CONCAT(COALESCE(r.Codigo, ''), ' - ', CASE WHEN culture LIKE 'en%' THEN COALESCE(r.Name, r.Nombre) ELSE r.Nombre END) AS Regimen
  FROM GT_CATALOGOS r
  WHERE r.IdDominio = 38 AND (idPais IS NULL OR r.IdCatalogoP IS NULL OR r.IdCatalogoP = idPais)
    AND (tipoOperacion IS NULL OR tipoOperacion NOT IN ('1', '2') OR COALESCE(r.StringVar1, r.Codigo) LIKE CONCAT(IF(tipoOperacion = '2', 'E', 'I'), '%'))
    AND (activo IS NULL OR activo = 0 OR r.Activo = 1);
END //
-- clsCatalogos.AplicarClavesPedimento: adds (idClave NULL) or changes a pedimento key and returns its id; -1 when
-- another key with the same code and country is valid in the same period
CREATE OR REPLACE PROCEDURE GT_AplicarClavesPedimento(IN idClave INT, IN idPais INT, IN clave VARCHAR(3), IN descripcion VARCHAR(250),
  IN description VARCHAR(250), IN tipoOperacion INT, IN cantidadTemporalidad INT, IN periodoTemporalidad VARCHAR(1),
  IN fechaInicial VARCHAR(8), IN fechaFinal VARCHAR(8), IN fundamento VARCHAR(500), IN fundamentoEn VARCHAR(500),
  IN activo TINYINT, IN National TINYINT, IN Consolidated TINYINT, IN Virtual TINYINT, IN ActivoFijo TINYINT)
BEGIN
  DECLARE fi DATE DEFAULT STR_TO_DATE(fechaInicial, '%Y%m%d');
  DECLARE ff DATE DEFAULT STR_TO_DATE(fechaFinal, '%Y%m%d');
  IF EXISTS (SELECT 1 FROM GT_ClavesPedimento k WHERE k.Clave = clave AND k.IdPais = idPais
             AND (idClave IS NULL OR k.IdClave <> idClave)
             AND (k.FechaFinal IS NULL OR fi IS NULL OR k.FechaFinal >= fi) AND (ff IS NULL OR k.FechaInicial IS NULL OR k.FechaInicial <= ff)) THEN
    SELECT -1;
  ELSE
    IF idClave IS NULL THEN
      SET idClave = (SELECT COALESCE(MAX(k.IdClave), 0) + 1 FROM GT_ClavesPedimento k);
      INSERT INTO GT_ClavesPedimento (IdClave, Clave) VALUES (idClave, clave);
    END IF;
    UPDATE GT_ClavesPedimento k SET k.IdPais = idPais, k.Clave = clave, k.Descripcion = descripcion, k.Description = description,
      k.TipoOperacion = tipoOperacion, k.CantidadTemporalidad = cantidadTemporalidad, k.PeriodoTemporalidad = periodoTemporalidad,
      k.FechaInicial = fi, k.FechaFinal = ff, k.Fundamento = fundamento, k.FundamentoEn = fundamentoEn, k.Activo = COALESCE(activo, 1),
      k.National = COALESCE(National, 0), k.Consolidated = COALESCE(Consolidated, 0), k.Virtual = COALESCE(Virtual, 0),
      k.ActivoFijo = COALESCE(ActivoFijo, 0)
    WHERE k.IdClave = idClave;
    SELECT idClave;
  END IF;
END //
CREATE OR REPLACE PROCEDURE GT_EliminarCatalogosXClavePedimento(IN idClave INT)
BEGIN
  DELETE FROM GT_CatalogosXClavePedimento WHERE GT_CatalogosXClavePedimento.IdClave = idClave;
END //
CREATE OR REPLACE PROCEDURE GT_AplicarCatalogosXClavePedimento(IN idClave INT, IN idCatalogo INT)
BEGIN
  INSERT IGNORE INTO GT_CatalogosXClavePedimento (IdClave, IdCatalogo) VALUES (idClave, idCatalogo);
END //
-- clsCatalogos.ConsultarCatalogosXClavePedimento: the regimes and annexes of a key (of one domain when given); with no
-- key (the report filters, the validation file), the active entries of the domain (38: the regímenes) with their clave;
-- the regimes of the operation given (1 imports, codes beginning with I; 2 exports, with E)
CREATE OR REPLACE PROCEDURE GT_ConsultarCatalogosXClavePedimento(IN idClave INT, IN idDominio INT, IN culture VARCHAR(10), IN tipoOperacion VARCHAR(10))
BEGIN
  SELECT c.IdCatalogo, c.IdDominio, c.Codigo, c.StringVar1 AS Clave,
         CASE WHEN culture LIKE 'en%' THEN COALESCE(c.Name, c.Nombre) ELSE c.Nombre END AS Nombre
  FROM GT_CATALOGOS c
  WHERE (idDominio IS NULL OR c.IdDominio = idDominio)
    AND ((idClave IS NOT NULL AND idClave > 0 AND c.IdCatalogo IN (SELECT x.IdCatalogo FROM GT_CatalogosXClavePedimento x WHERE x.IdClave = idClave))
      OR ((idClave IS NULL OR idClave <= 0) AND c.Activo = 1))
    AND (tipoOperacion IS NULL OR tipoOperacion NOT IN ('1', '2') OR c.IdDominio <> 38 OR c.StringVar1 LIKE CONCAT(IF(tipoOperacion = '2', 'E', 'I'), '%'))
  ORDER BY c.StringVar1, c.IdCatalogo;
END //
-- clsCatalogos.ConsultarIdentificadoresXClavePedimento: the identifiers of a key for the company (its grid's cells:
-- IdClave, IdIdentificador, Clave, Descripcion, the three complements, TipoOperacion)
CREATE OR REPLACE PROCEDURE GT_ConsultarIdentificadoresXClavePedimento(IN idClave INT, IN culture VARCHAR(10), IN IdCompania INT)
BEGIN
  SELECT x.IdClave, x.IdIdentificador, i.Clave,
         CASE WHEN culture LIKE 'en%' THEN COALESCE(i.Description, i.Descripcion) ELSE i.Descripcion END AS Descripcion,
         x.Complemento1, x.Complemento2, x.Complemento3, x.TipoOperacion
  FROM GT_IdentificadoresXClavePedimento x JOIN GT_Identificadores i ON i.IdIdentificador = x.IdIdentificador
  WHERE x.IdClave = idClave AND (IdCompania IS NULL OR x.IdCompania IN (0, IdCompania))
  ORDER BY i.Clave;
END //
-- clsCatalogos.AplicarIdentificadoresXClavePedimento (AgregarIdentificadores)
CREATE OR REPLACE PROCEDURE GT_AplicarIdentificadoresXClavePedimento(IN idClave INT, IN idIdentificador INT, IN tipoOperacion VARCHAR(10), IN IdCompania INT)
BEGIN
  INSERT IGNORE INTO GT_IdentificadoresXClavePedimento (IdClave, IdIdentificador, TipoOperacion, IdCompania)
  VALUES (idClave, idIdentificador, COALESCE(tipoOperacion, ''), COALESCE(IdCompania, 0));
END //
-- clsCatalogos.AplicarClavesPedimentoXPerfilAduanero (AgregarClavesPedimento)
CREATE OR REPLACE PROCEDURE GT_AplicarClavesPedimentoXPerfilAduanero(IN idPerfil INT, IN idClave INT)
BEGIN
  INSERT IGNORE INTO GT_ClavesPedimentoXPerfilAduanero (IdPerfil, IdClave) VALUES (idPerfil, idClave);
END //
DELIMITER ;
-- the seeded keys A1, IN and V1 are Mexico's (import, temporary import, virtual export) from 2020
-- A1 serves imports and exports (3, both); A1 and IN may be consolidated (pedimentos 52601, 52602, 1310, 53210 are)
UPDATE GT_ClavesPedimento SET IdPais = 193, TipoOperacion = 3, Consolidated = 1, Descripcion = 'Importación o exportación definitiva', Description = 'Definitive import or export', FechaInicial = '2020-01-01' WHERE IdClave = 1 AND IdPais IS NULL;
UPDATE GT_ClavesPedimento SET IdPais = 193, TipoOperacion = 1, Consolidated = 1, Descripcion = 'Importación temporal IMMEX', Description = 'IMMEX temporary import', FechaInicial = '2020-01-01' WHERE IdClave = 2 AND IdPais IS NULL;
UPDATE GT_ClavesPedimento SET IdPais = 193, TipoOperacion = 2, Descripcion = 'Operación virtual', Description = 'Virtual operation', FechaInicial = '2020-01-01', Virtual = 1 WHERE IdClave = 902 AND IdPais IS NULL;
-- the keys 06-discharges.sql seeds, A3 (regularization) and RT (return), named in both languages
UPDATE GT_ClavesPedimento SET Descripcion = 'Regularización de mercancías', Description = 'Regularization of goods' WHERE IdClave = 603 AND Descripcion IS NULL;
UPDATE GT_ClavesPedimento SET Descripcion = 'Retorno de mercancías', Description = 'Return of goods' WHERE IdClave = 604 AND Descripcion IS NULL;
-- the regimes of the keys (ConsultarPrepedimentos' regime list): IMD (7), which the seeded A1 and IN pedimentos hold; the
-- export regimes of the export keys: EXD (9) of A1, ETE (11) of V1
INSERT IGNORE INTO GT_CatalogosXClavePedimento (IdClave, IdCatalogo) VALUES (1, 7), (2, 7), (1, 9), (902, 11);

-- The customs profiles page (PerfilesAduaneros): a profile is a GT_CATALOGOS row of domain 46 (its country as
-- IdCatalogoP, its identifier's id in StringVar2) with the pedimento keys of GT_ClavesPedimentoXPerfilAduanero
DELIMITER //
-- clsCatalogos.AplicarPerfilesAduaneros: adds (idPerfil NULL) or changes a profile and returns its id
CREATE OR REPLACE PROCEDURE GT_AplicarPerfilesAduaneros(IN idPerfil INT, IN idPais INT, IN idIdentificador INT, IN nombre VARCHAR(200),
  IN name VARCHAR(200), IN descripcion VARCHAR(500), IN description VARCHAR(500), IN activo TINYINT)
BEGIN
  IF idPerfil IS NULL THEN
    INSERT INTO GT_CATALOGOS (IdDominio, IdCatalogoP, Nombre, Name, Descripcion, Description, StringVar2, Activo)
    VALUES (46, idPais, nombre, name, descripcion, description, IF(idIdentificador = -1, NULL, idIdentificador), COALESCE(activo, 1));
    SET idPerfil = LAST_INSERT_ID();
  ELSE
    UPDATE GT_CATALOGOS c SET c.IdCatalogoP = idPais, c.Nombre = nombre, c.Name = name, c.Descripcion = descripcion,
      c.Description = description, c.StringVar2 = IF(idIdentificador = -1, NULL, idIdentificador), c.Activo = COALESCE(activo, 1)
    WHERE c.IdCatalogo = idPerfil AND c.IdDominio = 46;
  END IF;
  SELECT idPerfil;
END //
-- clsCatalogos.ConsultarClavesPedimentoXPerfilAduanero: the keys of a profile (grid: Clave, Descripcion, the delete box)
CREATE OR REPLACE PROCEDURE GT_ConsultarClavesPedimentoXPerfilAduanero(IN idPerfil INT, IN culture VARCHAR(10))
BEGIN
  SELECT k.IdClave, k.Clave, COALESCE(CASE WHEN culture LIKE 'en%' THEN k.Description ELSE k.Descripcion END, '') AS Descripcion
  FROM GT_ClavesPedimentoXPerfilAduanero x JOIN GT_ClavesPedimento k ON k.IdClave = x.IdClave
  WHERE x.IdPerfil = idPerfil ORDER BY k.Clave;
END //
-- clsCatalogos.EliminarClavesPedimentoXPerfilAduanero: takes the listed keys ("1,2,") off a profile
CREATE OR REPLACE PROCEDURE GT_EliminarClavesPedimentoXPerfilAduanero(IN idPerfil INT, IN claves VARCHAR(4000))
BEGIN
  DELETE FROM GT_ClavesPedimentoXPerfilAduanero
  WHERE GT_ClavesPedimentoXPerfilAduanero.IdPerfil = idPerfil AND FIND_IN_SET(GT_ClavesPedimentoXPerfilAduanero.IdClave, claves);
END //
DELIMITER ;
INSERT IGNORE INTO GT_ClavesPedimentoXPerfilAduanero (IdPerfil, IdClave) VALUES (20012, 1);
-- The customs forms catalogue (FormasAduaneras): a country's forms with their operation type (1 import, 2 export,
-- 3 both), descriptions, date in force and address
CREATE TABLE IF NOT EXISTS GT_FormasAduaneras (
  IdFormaAduanera INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdPais INT NOT NULL,
  Nombre VARCHAR(100) NOT NULL,
  TipoOperacion INT NULL,
  Descripcion VARCHAR(500) NULL,
  Description VARCHAR(500) NULL,
  FechaEntradaVigencia DATE NULL,
  URL VARCHAR(500) NULL,
  Activo TINYINT(1) NOT NULL DEFAULT 1
);
DELIMITER //
-- clsCatalogos.AplicarFormasAduaneras: adds (idFormaAduanera NULL) or changes a form and returns its id
CREATE OR REPLACE PROCEDURE GT_AplicarFormasAduaneras(IN idFormaAduanera INT, IN idPais INT, IN nombre VARCHAR(100), IN tipoOperacion INT,
  IN descripcion VARCHAR(500), IN description VARCHAR(500), IN fechaEntradaVigencia VARCHAR(8), IN url VARCHAR(500), IN activo TINYINT)
BEGIN
  IF idFormaAduanera IS NULL THEN
    INSERT INTO GT_FormasAduaneras (IdPais, Nombre, TipoOperacion, Descripcion, Description, FechaEntradaVigencia, URL, Activo)
    VALUES (idPais, nombre, tipoOperacion, descripcion, description, STR_TO_DATE(fechaEntradaVigencia, '%Y%m%d'), url, COALESCE(activo, 1));
    SET idFormaAduanera = LAST_INSERT_ID();
  ELSE
    UPDATE GT_FormasAduaneras f SET f.IdPais = idPais, f.Nombre = nombre, f.TipoOperacion = tipoOperacion, f.Descripcion = descripcion,
      f.Description = description, f.FechaEntradaVigencia = STR_TO_DATE(fechaEntradaVigencia, '%Y%m%d'), f.URL = url, f.Activo = COALESCE(activo, 1)
    WHERE f.IdFormaAduanera = idFormaAduanera;
  END IF;
  SELECT idFormaAduanera;
END //
-- clsCatalogos.ConsultarFormasAduaneras: the forms by country and name (its grid's cells 1-10)
CREATE OR REPLACE PROCEDURE GT_ConsultarFormasAduaneras(IN idPais INT, IN nombre VARCHAR(110), IN activo TINYINT, IN culture VARCHAR(10))
BEGIN
  SELECT f.IdFormaAduanera, f.IdPais, COALESCE(CASE WHEN culture LIKE 'en%' THEN p.Name ELSE p.Nombre END, '') AS Pais, f.Nombre,
         f.TipoOperacion, CASE f.TipoOperacion WHEN 1 THEN IF(culture LIKE 'en%', 'Import', 'Importación')
           WHEN 2 THEN IF(culture LIKE 'en%', 'Export', 'Exportación') ELSE IF(culture LIKE 'en%', 'Both', 'Ambos') END AS TipoOperacionTexto,
         f.Descripcion, f.Description, DATE_FORMAT(f.FechaEntradaVigencia, IF(culture LIKE 'en%', '%m/%d/%Y', '%d/%m/%Y')) AS FechaEntradaVigencia,
         COALESCE(f.URL, '') AS URL, IF(f.Activo = 1, 'True', 'False') AS Activo
  FROM GT_FormasAduaneras f LEFT JOIN GT_CATALOGOS p ON p.IdCatalogo = f.IdPais
  WHERE (idPais IS NULL OR idPais = -1 OR f.IdPais = idPais) AND (nombre IS NULL OR f.Nombre LIKE nombre)
    AND (activo IS NULL OR activo = 0 OR f.Activo = 1)
  ORDER BY f.Nombre;
END //
DELIMITER ;
INSERT IGNORE INTO GT_FormasAduaneras (IdFormaAduanera, IdPais, Nombre, TipoOperacion, Descripcion, Description, FechaEntradaVigencia, URL) VALUES
  (2001, 193, 'Pedimento', 3, 'Formato de pedimento', 'Pedimento form', '2020-01-01', 'http://127.0.0.1/formas/pedimento'),
  (2002, 193, 'Manifestación de valor', 1, 'Manifestación de valor en aduana', 'Customs value declaration', '2020-01-01', NULL);
-- The LOCODE functions catalogue (FuncionesLOCODE): clsDestinos.AplicarFuncionesLOCODE adds a function or changes the
-- one of that code (ST_ConsultarFuncionesLOCODE is in procedures.sql)
DELIMITER //
CREATE OR REPLACE PROCEDURE ST_AplicarFuncionesLOCODE(IN codigo VARCHAR(5), IN descripcion VARCHAR(100), IN description VARCHAR(100),
  IN idTipoTransporte INT, IN activo TINYINT)
BEGIN
  INSERT INTO ST_FuncionesLOCODE (Codigo, Descripcion, Description, IdTipoTransporte, Activo)
  VALUES (codigo, descripcion, description, IF(idTipoTransporte = -1, NULL, idTipoTransporte), COALESCE(activo, 1))
  ON DUPLICATE KEY UPDATE Descripcion = VALUES(Descripcion), Description = VALUES(Description),
    IdTipoTransporte = VALUES(IdTipoTransporte), Activo = VALUES(Activo);
END //
DELIMITER ;
-- The quotas catalogue (Cuotas; GT_Cuotas's columns are in schema.sql, ST_ConsultarCuotas in 03-pedimentos.sql):
-- clsCuotas.Aplicar adds (idCuota NULL) or changes a contribution and returns its id
DELIMITER //
CREATE OR REPLACE PROCEDURE ST_AplicarCuotas(IN idCuota INT, IN clave VARCHAR(20), IN descripcion VARCHAR(250), IN description VARCHAR(250),
  IN nivel VARCHAR(10), IN codigoAduana VARCHAR(10), IN codigoNumerico VARCHAR(10), IN tipoAplicacion CHAR(1), IN aplicacion DECIMAL(18,6),
  IN idMoneda INT, IN tipoOperacion INT, IN idPais INT, IN activo TINYINT)
BEGIN
  IF idCuota IS NULL THEN
    SET idCuota = (SELECT COALESCE(MAX(q.IdCuota), 0) + 1 FROM GT_Cuotas q);
    INSERT INTO GT_Cuotas (IdCuota, Clave) VALUES (idCuota, clave);
  END IF;
  UPDATE GT_Cuotas q SET q.Clave = clave, q.Descripcion = descripcion, q.Description = description, q.Nivel = nivel,
    q.CodigoAduana = codigoAduana, q.CodigoNumerico = codigoNumerico, q.TipoAplicacion = tipoAplicacion, q.Aplicacion = aplicacion,
    q.IdMoneda = IF(idMoneda = -1, NULL, idMoneda), q.TipoOperacion = tipoOperacion, q.IdPais = IF(idPais = -1, NULL, idPais),
    q.Activo = COALESCE(activo, 1)
  WHERE q.IdCuota = idCuota;
  SELECT idCuota;
END //
DELIMITER ;
-- The Rule 8 catalogue (Pag_CatalogoRegla8va): the company's authorized 9802 fractions (ST_FraccionAutorizada, module 18's
-- db file; FraccionAutorizadaDAL, Maps/FraccionAutorizada.xml), two 9802 fractions of Mexico (country 193)
-- to authorize and two authorized ones. Mexico is country 193, as the page
-- sends it (desplegarDatosTarifa, the row's "Select") and module 18's table defaults it
INSERT IGNORE INTO GT_Fracciones (IdFraccion, IdPais, Fraccion, Descripcion, Activo) VALUES
  (20081, 193, '98020001', 'Mercancías para la industria eléctrica (Regla 8a)', 1),
  (20082, 193, '98020019', 'Mercancías para la industria automotriz (Regla 8a)', 1);
INSERT IGNORE INTO ST_FraccionAutorizada (IdFraccionAutorizada, IdCompania, IdFraccion, HTSCode, IdCountry, NumeroAutorizacion,
  FechaInicio, FechaFin, IdUMC, Cantidad, ValorDolaresFactura, Descripcion) VALUES
  (20081, 1, 20081, '98020001', 193, 'R8-2026-001', '2026-01-01', '2026-12-31', 70701, 1000, 25000, 'MATERIAL ELECTRICO'),
  (20082, 1, 20082, '98020019', 193, 'R8-2026-002', '2026-01-01', '2026-12-31', 70703, 500, 12000, 'PARTES AUTOMOTRICES');
-- The customs broker conversions (Pag_ConversionesAgenteAduanal): the factor a customs broker converts a part's unit by
-- (ConversionesUnidadesMedidaDAL's *CustomBrokerConversion statements, Maps/CustomBrokerConversion.xml). Pop_AddInvoicesToRemesas
-- puts an invoice line whose unit is no customs unit into a remittance by the part's default one, and Prepedimento keeps the
-- one of a line made a partida: from the line's unit to the pedimento's, so broker AA3420's (9103) go from the piece the
-- seeded invoice lines of MP-901 and MP-902 are in (70703, domain 15) to the Annex 22 piece (10326)
CREATE TABLE IF NOT EXISTS ST_ConversionesAgenteAduanal (
  IdConversion INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCustomsBroker INT NOT NULL,
  IdParte INT NOT NULL,
  IdUnidadOrigen INT NOT NULL,
  IdUnidadDestino INT NOT NULL,
  Factor DECIMAL(18,6) NOT NULL,
  IsDefault TINYINT(1) NOT NULL DEFAULT 0,
  Activo TINYINT(1) NOT NULL DEFAULT 1
);
INSERT IGNORE INTO ST_ConversionesAgenteAduanal (IdConversion, IdCustomsBroker, IdParte, IdUnidadOrigen, IdUnidadDestino, Factor, IsDefault) VALUES
  (2001, 9103, 901, 70703, 10326, 1, 1),
  (2002, 9103, 902, 70703, 10326, 1, 1);

-- The tariff updates (ActualizacionesTarifa) bring from the tariff service (007's Tarifa client) the treaty rates, the
-- PROSEC rates, the non-tariff restrictions (with the standards and annexes) and the descriptions of the fractions of
-- the company's parts; the restrictions page (Restricciones) lists them by part. Restriction types: 1 certificates,
-- 2 permits, 3 standards (NOMs), 4 quotas, 5 prohibitions, 6 authorizations, 7 annexes (the page's columns in order).
CREATE TABLE IF NOT EXISTS GT_FraccionesTratados (
  IdFraccionTratado INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Fraccion VARCHAR(20) NOT NULL,
  IdPais INT NULL,
  IdPaisTratado INT NULL,
  ClaveTratado VARCHAR(20) NULL,
  Tratado VARCHAR(200) NULL,
  Tasa DECIMAL(9,4) NULL,
  VigenciaIni DATE NULL,
  VigenciaFin DATE NULL,
  IdTipo INT NULL,
  Activo TINYINT(1) NOT NULL DEFAULT 1
);
CREATE TABLE IF NOT EXISTS GT_Prosec (
  IdProsec INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Fraccion VARCHAR(20) NOT NULL,
  Numero VARCHAR(50) NOT NULL,
  Tasa DECIMAL(9,4) NULL,
  FechaOficial DATE NULL,
  FechaHasta DATE NULL,
  Descripcion VARCHAR(500) NULL,
  Activo TINYINT(1) NOT NULL DEFAULT 1
);
CREATE TABLE IF NOT EXISTS GT_FraccionesXRestricciones (
  IdFraccionXRestriccion INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Fraccion VARCHAR(20) NOT NULL,
  Tipo INT NOT NULL,
  Descripcion VARCHAR(1000) NULL,
  ClaveAnexo VARCHAR(20) NULL,
  Justificacion VARCHAR(1000) NULL,
  Secretaria VARCHAR(100) NULL,
  SecretariaLink VARCHAR(300) NULL,
  Publicacion VARCHAR(100) NULL,
  Activo TINYINT(1) NOT NULL DEFAULT 1
);
-- two restrictions of the screw's fraction (P07-TORNILLO, 73181599) as a tariff update leaves them
INSERT IGNORE INTO GT_FraccionesXRestricciones (IdFraccionXRestriccion, Fraccion, Tipo, Descripcion, ClaveAnexo, Justificacion, Secretaria,
  SecretariaLink, Publicacion) VALUES
  (2001, '73181599', 3, 'NOM-050-SCFI-2004 Información comercial', '', 'Etiquetado', '', '', '2004-06-01'),
  (2002, '73181599', 2, 'Permiso previo de importación (acero)', '', 'Acuerdo SE', 'SE', '', '2020-01-01');

DELIMITER //
-- clsPartes.ConsultarFracciones: the fractions of the company's parts (and their suppliers' numbers) of the country
CREATE OR REPLACE PROCEDURE GT_ConsultarFracciones(IN IdPais INT, IN IdCompania INT)
BEGIN
  SELECT DISTINCT x.Fraccion FROM (
    SELECT p.Fraccion, p.IdPais FROM Parte p WHERE p.IdCompania = IdCompania
    UNION ALL
    SELECT pp.Fraccion, pp.IdPais FROM GT_PartesProveedor pp JOIN Parte p ON p.IdParte = pp.IdParte WHERE p.IdCompania = IdCompania
  ) x
  WHERE x.Fraccion IS NOT NULL AND x.Fraccion <> '' AND (IdPais IS NULL OR IdPais <= 0 OR x.IdPais IS NULL OR x.IdPais = IdPais)
  ORDER BY x.Fraccion;
END //
CREATE OR REPLACE PROCEDURE GT_EliminarFraccionesTratados()
BEGIN
  DELETE FROM GT_FraccionesTratados;
END //
-- one treaty rate of a fraction; the treaty's country by its ISO key (Codigo or ISO3 in StringVar1): its key back when
-- there is no such country, else nothing
CREATE OR REPLACE PROCEDURE GT_ActualizarTratados(IN ClaveISOPais VARCHAR(10), IN Tratado VARCHAR(200), IN Fraccion VARCHAR(20),
  IN Tasa DECIMAL(9,4), IN VigenciaIni VARCHAR(10), IN VigenciaFin VARCHAR(10), IN IdTipo INT, IN Activo TINYINT, IN IdPais INT,
  IN ClaveTratado VARCHAR(20))
BEGIN
  DECLARE v_pais INT DEFAULT NULL;
  SELECT MIN(c.IdCatalogo) INTO v_pais FROM GT_CATALOGOS c
  WHERE c.IdDominio = 1 AND (c.Codigo = ClaveISOPais OR c.StringVar1 = ClaveISOPais);
  IF v_pais IS NULL THEN
    SELECT ClaveISOPais AS PaisNoEncontrado;
  ELSE
    INSERT INTO GT_FraccionesTratados (Fraccion, IdPais, IdPaisTratado, ClaveTratado, Tratado, Tasa, VigenciaIni, VigenciaFin, IdTipo, Activo)
    VALUES (Fraccion, IdPais, v_pais, ClaveTratado, Tratado, Tasa, VigenciaIni, VigenciaFin, IdTipo, COALESCE(Activo, 1));
    SELECT '' AS PaisNoEncontrado;
  END IF;
END //
CREATE OR REPLACE PROCEDURE GT_EliminarProsec()
BEGIN
  DELETE FROM GT_Prosec;
END //
CREATE OR REPLACE PROCEDURE GT_ActualizarProsec(IN Fraccion VARCHAR(20), IN Numero VARCHAR(50), IN Tasa DECIMAL(9,4),
  IN FechaOficial VARCHAR(10), IN FechaHasta VARCHAR(10), IN Descripcion VARCHAR(500), IN Activo TINYINT)
BEGIN
  INSERT INTO GT_Prosec (Fraccion, Numero, Tasa, FechaOficial, FechaHasta, Descripcion, Activo)
  VALUES (Fraccion, Numero, Tasa, FechaOficial, FechaHasta, Descripcion, COALESCE(Activo, 1));
END //
CREATE OR REPLACE PROCEDURE GT_EliminarFraccionesXRestricciones()
BEGIN
  DELETE FROM GT_FraccionesXRestricciones;
END //
CREATE OR REPLACE PROCEDURE GT_ActualizarRestricciones(IN Fraccion VARCHAR(20), IN Tipo INT, IN Descripcion VARCHAR(1000),
  IN ClaveAnexo VARCHAR(20), IN Justificacion VARCHAR(1000), IN Secretaria VARCHAR(100), IN SecretariaLink VARCHAR(300),
  IN Publicacion VARCHAR(100), IN Activo TINYINT)
BEGIN
  INSERT INTO GT_FraccionesXRestricciones (Fraccion, Tipo, Descripcion, ClaveAnexo, Justificacion, Secretaria, SecretariaLink, Publicacion, Activo)
  VALUES (Fraccion, Tipo, Descripcion, ClaveAnexo, Justificacion, Secretaria, SecretariaLink, Publicacion, COALESCE(Activo, 1));
END //
-- clsPartes.ConsultaGeneralRestricciones (Restricciones, from PartesFraccion's "restrictions" view) and
-- ConsultarRestriccionesXParte (?Ventana=1&IdParte=): the company's parts whose fraction has restrictions, one row a
-- part with its restrictions of each type
CREATE OR REPLACE PROCEDURE GT_ConsultaGeneralRestricciones(IN IdPais INT, IN NumeroParte VARCHAR(50), IN NumParteProveedor VARCHAR(50),
  IN Fraccion VARCHAR(20), IN Sector VARCHAR(50), IN IdCompania INT)
BEGIN
  SELECT p.IdParte, p.NumeroParteCompania AS NumParte, p.DescParte, um.Nombre AS UMP, p.Fraccion, f.Descripcion AS DescripcionFraccion,
         umt.Nombre AS UMT,
         GROUP_CONCAT(CASE WHEN r.Tipo = 1 THEN r.Descripcion END SEPARATOR '; ') AS Certificados,
         GROUP_CONCAT(CASE WHEN r.Tipo = 2 THEN r.Descripcion END SEPARATOR '; ') AS Permisos,
         GROUP_CONCAT(CASE WHEN r.Tipo = 3 THEN r.Descripcion END SEPARATOR '; ') AS Normas,
         GROUP_CONCAT(CASE WHEN r.Tipo = 4 THEN r.Descripcion END SEPARATOR '; ') AS Cupos,
         GROUP_CONCAT(CASE WHEN r.Tipo = 5 THEN r.Descripcion END SEPARATOR '; ') AS Prohibiciones,
         GROUP_CONCAT(CASE WHEN r.Tipo = 6 THEN r.Descripcion END SEPARATOR '; ') AS Autorizaciones,
         GROUP_CONCAT(CASE WHEN r.Tipo = 7 THEN r.Descripcion END SEPARATOR '; ') AS Anexos
  FROM Parte p
  JOIN GT_FraccionesXRestricciones r ON r.Fraccion = p.Fraccion AND r.Activo = 1
  LEFT JOIN GT_Fracciones f ON f.IdFraccion = (SELECT MIN(x.IdFraccion) FROM GT_Fracciones x WHERE x.Fraccion = p.Fraccion)
  LEFT JOIN GT_CATALOGOS um ON um.IdCatalogo = p.IdUMP
  LEFT JOIN GT_CATALOGOS umt ON umt.IdCatalogo = f.IdUMT
  WHERE p.IdCompania = IdCompania
    AND (IdPais IS NULL OR IdPais <= 0 OR p.IdPais IS NULL OR p.IdPais = IdPais)
    AND (NumeroParte IS NULL OR NumeroParte = '' OR p.NumeroParteCompania LIKE CONCAT('%', NumeroParte, '%'))
    AND (Fraccion IS NULL OR Fraccion = '' OR p.Fraccion LIKE CONCAT(Fraccion, '%'))
  GROUP BY p.IdParte, p.NumeroParteCompania, p.DescParte, um.Nombre, p.Fraccion, f.Descripcion, umt.Nombre
  ORDER BY p.NumeroParteCompania;
END //
CREATE OR REPLACE PROCEDURE GT_ConsultarRestriccionesXParte(IN IdParte INT)
BEGIN
  SELECT p.IdParte, p.NumeroParteCompania AS NumParte, p.DescParte, um.Nombre AS UMP, p.Fraccion, f.Descripcion AS DescripcionFraccion,
         umt.Nombre AS UMT,
         GROUP_CONCAT(CASE WHEN r.Tipo = 1 THEN r.Descripcion END SEPARATOR '; ') AS Certificados,
         GROUP_CONCAT(CASE WHEN r.Tipo = 2 THEN r.Descripcion END SEPARATOR '; ') AS Permisos,
         GROUP_CONCAT(CASE WHEN r.Tipo = 3 THEN r.Descripcion END SEPARATOR '; ') AS Normas,
         GROUP_CONCAT(CASE WHEN r.Tipo = 4 THEN r.Descripcion END SEPARATOR '; ') AS Cupos,
         GROUP_CONCAT(CASE WHEN r.Tipo = 5 THEN r.Descripcion END SEPARATOR '; ') AS Prohibiciones,
         GROUP_CONCAT(CASE WHEN r.Tipo = 6 THEN r.Descripcion END SEPARATOR '; ') AS Autorizaciones,
         GROUP_CONCAT(CASE WHEN r.Tipo = 7 THEN r.Descripcion END SEPARATOR '; ') AS Anexos
  FROM Parte p
  JOIN GT_FraccionesXRestricciones r ON r.Fraccion = p.Fraccion AND r.Activo = 1
  LEFT JOIN GT_Fracciones f ON f.IdFraccion = (SELECT MIN(x.IdFraccion) FROM GT_Fracciones x WHERE x.Fraccion = p.Fraccion)
  LEFT JOIN GT_CATALOGOS um ON um.IdCatalogo = p.IdUMP
  LEFT JOIN GT_CATALOGOS umt ON umt.IdCatalogo = f.IdUMT
  WHERE p.IdParte = IdParte
  GROUP BY p.IdParte, p.NumeroParteCompania, p.DescParte, um.Nombre, p.Fraccion, f.Descripcion, umt.Nombre;
END //
DELIMITER ;

-- The standards (NOMs and their permits) each fraction calls for, per pedimento key and operation (NULL: all), that
-- Pop_AddNormasXFraccion (?IdPrepedimento=) offers on the pedimento's partidas of that fraction (NormasXFraccionDAL):
-- the permit to declare, or the identifier to declare with the exception typed in its first complement
CREATE TABLE IF NOT EXISTS GT_NormasXFraccion (
  IdNormaXFraccion INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdPermiso INT NULL,
  IdFraccion INT NOT NULL,
  IdClavePedimento INT NULL,
  TipoOperacion VARCHAR(1) NULL,
  NumeroPermiso VARCHAR(50) NULL,
  IdIdentificador INT NULL,
  Complemento1 VARCHAR(50) NULL,
  Complemento2 VARCHAR(50) NULL,
  Complemento3 VARCHAR(50) NULL,
  Origin CHAR(1) NULL,
  IdProcessingFile INT NULL
);
-- the steel sheet's fraction of pedimento 901's partida 1 (module 03's seed) calls for a permit and a standard
-- (exception identifier EN); both its fractions carry an identifier (Pop_AddIdentificadoresXFraccion)
INSERT IGNORE INTO GT_Identificadores (IdIdentificador, Clave, Descripcion, Activo) VALUES
  (2001, 'EN', 'No aplicación de NOM', 1);
-- the seeded identifiers' kind (Identificadores' cboTipo: A profile authorization, O other authorizations, T rate
-- identifier, I informative)
UPDATE GT_Identificadores SET Tipo = CASE Clave WHEN 'TL' THEN 'T' WHEN 'IM' THEN 'A' WHEN 'CR' THEN 'O' WHEN 'EN' THEN 'O' ELSE 'I' END
WHERE IdIdentificador IN (2001, 10301, 10302, 10303, 10304, 10305, 10306, 10307, 10308) AND Tipo IS NULL;
INSERT IGNORE INTO GT_NormasXFraccion (IdNormaXFraccion, IdPermiso, IdFraccion, IdClavePedimento, TipoOperacion, NumeroPermiso,
  IdIdentificador, Complemento1, Complemento2, Complemento3, Origin) VALUES
  (2001, 10101, 10301, NULL, NULL, 'SE-2026-0001', 2001, NULL, 'NOM-050', NULL, 'M');
-- (GT_IdentificadoresXFraccion: in schema.sql)
INSERT IGNORE INTO GT_IdentificadoresXFraccion (IdIdentificadorXFraccion, IdIdentificador, IdFraccion, IdClavePedimento, TipoOperacion,
  Complemento1, Complemento2, Complemento3, Origin) VALUES
  (2001, 10304, 10301, NULL, NULL, 'TLCAN', NULL, NULL, 'M'),
  (2002, 10302, 10302, NULL, '1', NULL, NULL, NULL, 'M');

-- The COVEs of invoice relations sent (LogCOVERelacionFacturasDAL, Pag_AsignarAgenteAduanal): who sent one and when, its
-- remarks, and the COVE data of each of its invoices
CREATE TABLE IF NOT EXISTS ST_LogCOVERelacionFacturas (
  IdLogCoveRelacionFacturas INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Login VARCHAR(50) NULL,
  DateLog DATETIME NULL,
  Comments TEXT NULL
);
CREATE TABLE IF NOT EXISTS ST_LogCOVERelacionFacturasDetails (
  IdLogCOVERelacionFacturasDetails INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdLogCoveRelacionFacturas INT NOT NULL,
  IdCoveInfo INT NULL,
  IdFactura INT NULL
);

-- ValoresTipoOperacion (PrepedimentoDescargoBLL.GenerateValoresTipoOperacionReport, ST_ValoresTipoOperacion): the company's
-- pedimentos of the operation (1 import, 2 export) paid in the dates (text as the page gives them; NULL open), a row each
-- with their dollar, commercial and customs values as the pedimento's partidas (ML), its items (Details) and the SAT's
-- data stage (SAT) give them
DELIMITER //
CREATE OR REPLACE PROCEDURE ST_ValoresTipoOperacion(IN IdCompany INT, IN TipoOperacion VARCHAR(5), IN FechaInicio VARCHAR(40),
  IN FechaFinal VARCHAR(40), IN Screen TINYINT)
BEGIN
  SELECT e.RFC AS ContributorRFC, p.Patente, p.NumeroPedimento AS PedimentNumber, p.ClaveAduana AS AduanaDespacho,
         c.Clave AS KeyPediment, p.TipoOperacion AS OperationTypeCode, p.FechaPago AS PaymentDate, p.FechaEntrada AS ArrivingDate,
         (SELECT SUM(x.ValorUSD) FROM GT_PartidasXPedimentoSAAIM3 x WHERE x.IdPrepedimento = p.IdPrepedimento) AS USDValueML,
         (SELECT SUM(d.ValorDolares) FROM GT_DetallePrepedimento d WHERE d.IdPrepedimento = p.IdPrepedimento) AS USDValueDetails,
         (SELECT SUM(f.ValorDolares) FROM SAT_PedimentoFactura f WHERE f.IdSATPedimento = s.IdSATPedimento) AS USDValueSAT,
         (SELECT SUM(x.ValorComercial) FROM GT_PartidasXPedimentoSAAIM3 x WHERE x.IdPrepedimento = p.IdPrepedimento) AS CommercialValueML,
         (SELECT SUM(d.ValorComercial) FROM GT_DetallePrepedimento d WHERE d.IdPrepedimento = p.IdPrepedimento) AS CommercialValueDetails,
         (SELECT SUM(f.PrecioUnitario * f.Cantidad) FROM SAT_PedimentoFactura f WHERE f.IdSATPedimento = s.IdSATPedimento) AS CommercialValueSAT,
         (SELECT SUM(x.ValorAduana) FROM GT_PartidasXPedimentoSAAIM3 x WHERE x.IdPrepedimento = p.IdPrepedimento) AS CustomsValueML,
         (SELECT SUM(d.ValorAduana) FROM GT_DetallePrepedimento d WHERE d.IdPrepedimento = p.IdPrepedimento) AS CustomsValueDetails,
         (SELECT SUM(f.ValorAduana) FROM SAT_PedimentoFactura f WHERE f.IdSATPedimento = s.IdSATPedimento) AS CustomsValueSAT
  FROM GT_Prepedimento p LEFT JOIN GT_ClavesPedimento c ON c.IdClave = p.IdClavePedimento LEFT JOIN GT_ENTIDADES e ON e.IdEntidad = p.IdCompany
    LEFT JOIN SAT_Pedimento s ON s.IdSATPedimento = (SELECT MIN(y.IdSATPedimento) FROM SAT_Pedimento y WHERE y.NumeroPedimento = p.NumeroPedimento
      AND y.PatenteAduanal = p.Patente AND y.AduanaDespacho = p.ClaveAduana)
  WHERE p.IdCompany = IdCompany AND p.Activo = 1 AND (TipoOperacion IS NULL OR TipoOperacion = '' OR p.TipoOperacion = TipoOperacion)
    AND (FechaInicio IS NULL OR FechaInicio = '' OR p.FechaPago >= ST_FechaTexto(FechaInicio))
    AND (FechaFinal IS NULL OR FechaFinal = '' OR p.FechaPago < ST_FechaTexto(FechaFinal) + INTERVAL 1 DAY)
  ORDER BY p.FechaPago, p.NumeroPedimento;
END //
DELIMITER ;

-- The COVE acknowledgment's print (AcuseCOVEBLL.GenerarAcuseCOVE, Pag_DownloadFile?Tipo=AcknowledgmentCOVE&Id=IdFactura;
-- clsCOVE.ConsultarAcuseCOVE): the invoice's latest acknowledgment with the invoice's number and date
DELIMITER //
CREATE OR REPLACE PROCEDURE ConsultarAcuseCOVE(IN IdFactura INT, IN IdCompania INT)
BEGIN
  SELECT a.IdAcuseCOVE, a.IdFactura, f.NumeroFactura, f.FechaFactura, a.NumeroCOVE, a.Adenda, a.FechaRegistro, a.SelloDigital,
         a.CadenaOriginal, a.RFCsolicitante, a.Solicitante, a.Leyenda
  FROM ST_AcuseCOVE a JOIN Factura f ON f.IdFactura = a.IdFactura
  WHERE a.IdFactura = IdFactura AND f.IdCompania = IdCompania ORDER BY a.IdAcuseCOVE DESC LIMIT 1;
END //
-- The COVE's detail print (COVEInfoBLL.GenerarCOVEInfo, Pag_DownloadFile?Tipo=DownloadCOVEInfo&Id=IdFactura;
-- clsCOVE.ConsultarCOVEInfo): the invoice's COVE (DataSet1), its goods (DataSet2) and its issuer and addressee (DataSet3)
CREATE OR REPLACE PROCEDURE ConsultarCOVEInfo(IN IdFactura INT)
BEGIN
  SELECT c.IdCOVEInfo, c.COVE, c.TipoOperacion, c.NumeroFactura, c.TipoFigura, c.FechaExpedicion, c.Observaciones, c.RFCConsulta,
         c.Patente, c.RelacionFacturas, c.Subdivision
  FROM ST_COVEInfo c WHERE c.IdFactura = IdFactura ORDER BY c.IdCOVEInfo DESC LIMIT 1;
  SELECT d.DescripcionMercancia, d.UMC, d.CantidadUMC, d.Moneda, d.ValorUnitario, d.Total, d.TotalDolares
  FROM ST_COVEInfoDetail d WHERE d.IdCOVEInfo = (SELECT MAX(c.IdCOVEInfo) FROM ST_COVEInfo c WHERE c.IdFactura = IdFactura)
  ORDER BY d.IdCOVEInfoDetail;
  SELECT c.IdentificadorProveedor, c.RazonSocialProveedor, c.IdentificadorDestinatario, c.RazonSocialDestinatario
  FROM ST_COVEInfo c WHERE c.IdFactura = IdFactura ORDER BY c.IdCOVEInfo DESC LIMIT 1;
END //
DELIMITER ;
-- invoice AN-1911's COVE (ST_COVEInfo 10401, module 04): its acknowledgment, two goods and its issuer and addressee
INSERT IGNORE INTO ST_AcuseCOVE (IdAcuseCOVE, IdFactura, NumeroCOVE, FechaRegistro, SelloDigital, CadenaOriginal, RFCsolicitante, Solicitante)
VALUES (10401, 1911, 'COVE260001911', '2026-01-10 10:00:00', 'c2VsbG8gZGlnaXRhbA==', '|COVE260001911|AN-1911|', 'CNO010101AB1', 'CLIENTE NORTE SA DE CV');
INSERT IGNORE INTO ST_COVEInfoDetail (IdCOVEInfoDetail, IdCOVEInfo, DescripcionMercancia, UMC, CantidadUMC, Moneda, ValorUnitario, Total, TotalDolares) VALUES
  (10401, 10401, 'Tornillo de acero', '6', 1000, 'USD', 0.25, 250, 250),
  (10402, 10401, 'Arnés eléctrico', '6', 50, 'USD', 12.5, 625, 625);
UPDATE ST_COVEInfo SET IdentificadorProveedor = 'ANO990101XY1', RazonSocialProveedor = 'ACEROS DEL NORTE SA DE CV',
  IdentificadorDestinatario = 'CNO010101AB1', RazonSocialDestinatario = 'CLIENTE NORTE SA DE CV'
WHERE IdCOVEInfo = 10401 AND IdentificadorProveedor IS NULL;
-- The tariff updates of FraccionBLL's tasks (TaskConsultaFraccionesEDICOMEX: EDICOMEX's file; TaskActualizarFracciones:
-- tariff@ccess's service): a fraction of Mexico by its number (with its NICO) updated or added with its description, unit
-- (Annex 22 key), import and export duties and the date of its update; its treaty rates, restrictions and PROSEC rates; and
-- each run of the service (WSTariffaccessHistoricDAL; its last updated run gives the date the next one asks from)
ALTER TABLE GT_Fracciones ADD COLUMN IF NOT EXISTS FechaActualizacion DATETIME NULL;
CREATE TABLE IF NOT EXISTS ST_WSTariffaccessHistoric (
  IdWSTariffaccessHistoric INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ExecutionDate DATETIME NOT NULL,
  EndDate DATETIME NULL,
  Updated TINYINT(1) NOT NULL DEFAULT 0,
  Message VARCHAR(1000) NULL
);
DELIMITER //
CREATE OR REPLACE PROCEDURE InsertarFraccionesEdicomex(IN Fraccion VARCHAR(20), IN DFraccion VARCHAR(500), IN Unidad VARCHAR(10),
  IN Igi VARCHAR(30), IN Ige VARCHAR(30), IN Fecha VARCHAR(30))
BEGIN
  DECLARE vIdUMT INT;
  SELECT MIN(c.IdCatalogo) INTO vIdUMT FROM GT_CATALOGOS c WHERE c.IdDominio = 10330 AND c.Codigo = Unidad AND c.Activo = 1;
  UPDATE GT_Fracciones f SET f.Descripcion = DFraccion, f.IdUMT = COALESCE(vIdUMT, f.IdUMT), f.Arancel = NULLIF(Igi, ''),
    f.ArancelExportacion = NULLIF(Ige, ''), f.FechaActualizacion = NULLIF(Fecha, ''), f.Activo = 1
  WHERE f.Fraccion = Fraccion AND f.IdPais = 193;
  IF ROW_COUNT() = 0 THEN
    INSERT INTO GT_Fracciones (IdPais, Fraccion, Descripcion, IdUMT, Arancel, ArancelExportacion, FechaActualizacion, Activo)
    VALUES (193, Fraccion, DFraccion, vIdUMT, NULLIF(Igi, ''), NULLIF(Ige, ''), NULLIF(Fecha, ''), 1);
  END IF;
END //
CREATE OR REPLACE PROCEDURE InsertarFraccionesEdicomexConNico(IN Fraccion VARCHAR(20), IN DFraccion VARCHAR(500), IN Unidad VARCHAR(10),
  IN Igi VARCHAR(30), IN Ige VARCHAR(30), IN Fecha VARCHAR(30))
BEGIN
  CALL InsertarFraccionesEdicomex(Fraccion, DFraccion, Unidad, Igi, Ige, Fecha);
END //
CREATE OR REPLACE PROCEDURE InsertarFraccionesTariffaccess2(IN Fraccion VARCHAR(20), IN DFraccion VARCHAR(500), IN Unidad VARCHAR(10),
  IN Igi VARCHAR(30), IN Ige VARCHAR(30), IN Fecha VARCHAR(30))
BEGIN
  CALL InsertarFraccionesEdicomex(Fraccion, DFraccion, Unidad, Igi, Ige, Fecha);
END //
CREATE OR REPLACE PROCEDURE InsertarFXTTariffaccess(IN IdFraccion INT, IN Tratado VARCHAR(200), IN PaisTratado VARCHAR(10),
  IN TasaTratado DECIMAL(9,4), IN VigenciaIni DATETIME, IN VigenciaFin DATETIME, IN Activo TINYINT)
BEGIN
  INSERT INTO GT_FraccionesTratados (Fraccion, IdPais, IdPaisTratado, ClaveTratado, Tratado, Tasa, VigenciaIni, VigenciaFin, Activo)
  SELECT f.Fraccion, f.IdPais, (SELECT MIN(c.IdCatalogo) FROM GT_CATALOGOS c WHERE c.IdDominio = 1 AND (c.Codigo = PaisTratado OR c.StringVar1 = PaisTratado)),
         Tratado, Tratado, TasaTratado, VigenciaIni, VigenciaFin, COALESCE(Activo, 1)
  FROM GT_Fracciones f WHERE f.IdFraccion = IdFraccion;
END //
CREATE OR REPLACE PROCEDURE InsertarFXRTariffaccess(IN IdFraccion INT, IN Restriccion VARCHAR(1000), IN TipoRestriccion INT,
  IN Justificacion VARCHAR(1000), IN Activo TINYINT)
BEGIN
  INSERT INTO GT_FraccionesXRestricciones (Fraccion, Tipo, Descripcion, Justificacion, Activo)
  SELECT f.Fraccion, TipoRestriccion, Restriccion, Justificacion, COALESCE(Activo, 1) FROM GT_Fracciones f WHERE f.IdFraccion = IdFraccion;
END //
CREATE OR REPLACE PROCEDURE InsertarFXSTariffaccess(IN IdFraccion INT, IN Sector VARCHAR(50), IN TasaSector DECIMAL(9,4),
  IN VigenciaIni DATETIME, IN VigenciaFin DATETIME, IN Activo TINYINT)
BEGIN
  INSERT INTO GT_Prosec (Fraccion, Numero, Tasa, FechaOficial, FechaHasta, Activo)
  SELECT f.Fraccion, Sector, TasaSector, VigenciaIni, VigenciaFin, COALESCE(Activo, 1) FROM GT_Fracciones f WHERE f.IdFraccion = IdFraccion;
END //
DELIMITER ;
