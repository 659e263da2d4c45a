-- Module 21 (entities, locations, carriers, services and other catalogues): the rights its pages check, the tables
-- and statements' data they keep, and a few seed rows.

-- Rights: the numbers the pages check (named 'Derecho n': no file names them), PermissionType's 2-21 (README) for the
-- entity searches, and 12101 for the menu pages that check none
INSERT IGNORE INTO GT_OBJECTS (IdObject, IdObjectP, Type, Nombre, Name, Url) VALUES
  (2, NULL, 'R', 'Derecho 2', 'Right 2', NULL),
  (3, NULL, 'R', 'Derecho 3', 'Right 3', NULL),
  (4, NULL, 'R', 'Derecho 4', 'Right 4', NULL),
  (5, NULL, 'R', 'Derecho 5', 'Right 5', NULL),
  (6, NULL, 'R', 'Derecho 6', 'Right 6', NULL),
  (7, NULL, 'R', 'Derecho 7', 'Right 7', NULL),
  (8, NULL, 'R', 'Derecho 8', 'Right 8', NULL),
  (9, NULL, 'R', 'Derecho 9', 'Right 9', NULL),
  (10, NULL, 'R', 'Derecho 10', 'Right 10', NULL),
  (12, NULL, 'R', 'Derecho 12', 'Right 12', NULL),
  (13, NULL, 'R', 'Derecho 13', 'Right 13', NULL),
  (14, NULL, 'R', 'Derecho 14', 'Right 14', NULL),
  (15, NULL, 'R', 'Derecho 15', 'Right 15', NULL),
  (16, NULL, 'R', 'Derecho 16', 'Right 16', NULL),
  (17, NULL, 'R', 'Derecho 17', 'Right 17', NULL),
  (19, NULL, 'R', 'Derecho 19', 'Right 19', NULL),
  (20, NULL, 'R', 'Derecho 20', 'Right 20', NULL),
  (21, NULL, 'R', 'Derecho 21', 'Right 21', NULL),
  (683, NULL, 'R', 'Derecho 683', 'Right 683', NULL),
  (684, NULL, 'R', 'Derecho 684', 'Right 684', NULL),
  (685, NULL, 'R', 'Derecho 685', 'Right 685', NULL),
  (722, NULL, 'R', 'Derecho 722', 'Right 722', NULL),
  (723, NULL, 'R', 'Derecho 723', 'Right 723', NULL),
  (724, NULL, 'R', 'Derecho 724', 'Right 724', NULL),
  (725, NULL, 'R', 'Derecho 725', 'Right 725', NULL),
  (726, NULL, 'R', 'Derecho 726', 'Right 726', NULL),
  (728, NULL, 'R', 'Derecho 728', 'Right 728', NULL),
  (729, NULL, 'R', 'Derecho 729', 'Right 729', NULL),
  (730, NULL, 'R', 'Derecho 730', 'Right 730', NULL),
  (731, NULL, 'R', 'Derecho 731', 'Right 731', NULL),
  (732, NULL, 'R', 'Derecho 732', 'Right 732', NULL),
  (733, NULL, 'R', 'Derecho 733', 'Right 733', NULL),
  (734, NULL, 'R', 'Derecho 734', 'Right 734', NULL),
  (735, NULL, 'R', 'Derecho 735', 'Right 735', NULL),
  (736, NULL, 'R', 'Derecho 736', 'Right 736', NULL),
  (737, NULL, 'R', 'Derecho 737', 'Right 737', NULL),
  (792, NULL, 'R', 'Derecho 792', 'Right 792', NULL),
  (793, NULL, 'R', 'Derecho 793', 'Right 793', NULL),
  (819, NULL, 'R', 'Derecho 819', 'Right 819', NULL),
  (820, NULL, 'R', 'Derecho 820', 'Right 820', NULL),
  (821, NULL, 'R', 'Derecho 821', 'Right 821', NULL),
  (822, NULL, 'R', 'Derecho 822', 'Right 822', NULL),
  (878, NULL, 'R', 'Derecho 878', 'Right 878', NULL),
  (879, NULL, 'R', 'Derecho 879', 'Right 879', NULL),
  (880, NULL, 'R', 'Derecho 880', 'Right 880', NULL),
  (881, NULL, 'R', 'Derecho 881', 'Right 881', NULL),
  (883, NULL, 'R', 'Derecho 883', 'Right 883', NULL),
  (884, NULL, 'R', 'Derecho 884', 'Right 884', NULL),
  (885, NULL, 'R', 'Derecho 885', 'Right 885', NULL),
  (886, NULL, 'R', 'Derecho 886', 'Right 886', NULL),
  (887, NULL, 'R', 'Derecho 887', 'Right 887', NULL),
  (888, NULL, 'R', 'Derecho 888', 'Right 888', NULL),
  (889, NULL, 'R', 'Derecho 889', 'Right 889', NULL),
  (890, NULL, 'R', 'Derecho 890', 'Right 890', NULL),
  (947, NULL, 'R', 'Derecho 947', 'Right 947', NULL),
  (948, NULL, 'R', 'Derecho 948', 'Right 948', NULL),
  (974, NULL, 'R', 'Derecho 974', 'Right 974', NULL),
  (975, NULL, 'R', 'Derecho 975', 'Right 975', NULL),
  (976, NULL, 'R', 'Derecho 976', 'Right 976', NULL),
  (984, NULL, 'R', 'Derecho 984', 'Right 984', NULL),
  (1004, NULL, 'R', 'Derecho 1004', 'Right 1004', NULL),
  (1007, NULL, 'R', 'Derecho 1007', 'Right 1007', NULL),
  (1010, NULL, 'R', 'Derecho 1010', 'Right 1010', NULL),
  (1011, NULL, 'R', 'Derecho 1011', 'Right 1011', NULL),
  (1012, NULL, 'R', 'Derecho 1012', 'Right 1012', NULL),
  (1013, NULL, 'R', 'Derecho 1013', 'Right 1013', NULL),
  (1016, NULL, 'R', 'Derecho 1016', 'Right 1016', NULL),
  (1019, NULL, 'R', 'Derecho 1019', 'Right 1019', NULL),
  (1020, NULL, 'R', 'Derecho 1020', 'Right 1020', NULL),
  (1021, NULL, 'R', 'Derecho 1021', 'Right 1021', NULL),
  (1022, NULL, 'R', 'Derecho 1022', 'Right 1022', NULL),
  (1025, NULL, 'R', 'Derecho 1025', 'Right 1025', NULL),
  (1028, NULL, 'R', 'Derecho 1028', 'Right 1028', NULL),
  (1029, NULL, 'R', 'Derecho 1029', 'Right 1029', NULL),
  (1030, NULL, 'R', 'Derecho 1030', 'Right 1030', NULL),
  (1031, NULL, 'R', 'Derecho 1031', 'Right 1031', NULL),
  (1034, NULL, 'R', 'Derecho 1034', 'Right 1034', NULL),
  (1037, NULL, 'R', 'Derecho 1037', 'Right 1037', NULL),
  (1039, NULL, 'R', 'Derecho 1039', 'Right 1039', NULL),
  (1040, NULL, 'R', 'Derecho 1040', 'Right 1040', NULL),
  (1043, NULL, 'R', 'Derecho 1043', 'Right 1043', NULL),
  (1046, NULL, 'R', 'Derecho 1046', 'Right 1046', NULL),
  (1047, NULL, 'R', 'Derecho 1047', 'Right 1047', NULL),
  (1048, NULL, 'R', 'Derecho 1048', 'Right 1048', NULL),
  (1049, NULL, 'R', 'Derecho 1049', 'Right 1049', NULL),
  (1052, NULL, 'R', 'Derecho 1052', 'Right 1052', NULL),
  (1055, NULL, 'R', 'Derecho 1055', 'Right 1055', NULL),
  (1056, NULL, 'R', 'Derecho 1056', 'Right 1056', NULL),
  (1057, NULL, 'R', 'Derecho 1057', 'Right 1057', NULL),
  (1082, NULL, 'R', 'Derecho 1082', 'Right 1082', NULL),
  (1083, NULL, 'R', 'Derecho 1083', 'Right 1083', NULL),
  (1084, NULL, 'R', 'Derecho 1084', 'Right 1084', NULL),
  (1087, NULL, 'R', 'Derecho 1087', 'Right 1087', NULL),
  (1168, NULL, 'R', 'Derecho 1168', 'Right 1168', NULL),
  (1169, NULL, 'R', 'Derecho 1169', 'Right 1169', NULL),
  (1170, NULL, 'R', 'Derecho 1170', 'Right 1170', NULL),
  (1199, NULL, 'R', 'Derecho 1199', 'Right 1199', NULL),
  (1320, NULL, 'R', 'Derecho 1320', 'Right 1320', NULL),
  (1352, NULL, 'R', 'Derecho 1352', 'Right 1352', NULL),
  (1353, NULL, 'R', 'Derecho 1353', 'Right 1353', NULL),
  (1354, NULL, 'R', 'Derecho 1354', 'Right 1354', NULL),
  (1355, NULL, 'R', 'Derecho 1355', 'Right 1355', NULL),
  (1356, NULL, 'R', 'Derecho 1356', 'Right 1356', NULL),
  (1357, NULL, 'R', 'Derecho 1357', 'Right 1357', NULL),
  (1382, NULL, 'R', 'Derecho 1382', 'Right 1382', NULL),
  (1383, NULL, 'R', 'Derecho 1383', 'Right 1383', NULL),
  (1384, NULL, 'R', 'Derecho 1384', 'Right 1384', NULL),
  (1385, NULL, 'R', 'Derecho 1385', 'Right 1385', NULL),
  (1386, NULL, 'R', 'Derecho 1386', 'Right 1386', NULL),
  (1387, NULL, 'R', 'Derecho 1387', 'Right 1387', NULL),
  (1388, NULL, 'R', 'Derecho 1388', 'Right 1388', NULL),
  (1590, NULL, 'R', 'Derecho 1590', 'Right 1590', NULL),
  (1591, NULL, 'R', 'Derecho 1591', 'Right 1591', NULL),
  (1681, NULL, 'R', 'Derecho 1681', 'Right 1681', NULL),
  (1730, NULL, 'R', 'Derecho 1730', 'Right 1730', NULL),
  (1731, NULL, 'R', 'Derecho 1731', 'Right 1731', NULL),
  (1732, NULL, 'R', 'Derecho 1732', 'Right 1732', NULL),
  (1733, NULL, 'R', 'Derecho 1733', 'Right 1733', NULL),
  (1734, NULL, 'R', 'Derecho 1734', 'Right 1734', NULL),
  (1735, NULL, 'R', 'Derecho 1735', 'Right 1735', NULL),
  (1767, NULL, 'R', 'Derecho 1767', 'Right 1767', NULL),
  (1772, NULL, 'R', 'Derecho 1772', 'Right 1772', NULL),
  (12101, NULL, 'P', 'Referencias', 'References', '/Formas/Referencias.aspx'),
  (12102, NULL, 'P', 'Reporte de avisos de movimiento', 'Movement notice report', '/WEB/Reports/MovementNoticeReport.aspx');
INSERT IGNORE INTO GT_OBJECTSXGROUPS (IdGroup, IdObject) VALUES
  (1, 2), (1, 3), (1, 4), (1, 5), (1, 6), (1, 7), (1, 8), (1, 9), (1, 10), (1, 12), (1, 13), (1, 14), (1, 15), (1, 16), (1, 17), (1, 19), (1, 20), (1, 21), (1, 683), (1, 684), (1, 685), (1, 722), (1, 723), (1, 724), (1, 725), (1, 726), (1, 728), (1, 729), (1, 730), (1, 731), (1, 732), (1, 733), (1, 734), (1, 735), (1, 736), (1, 737), (1, 792), (1, 793), (1, 819), (1, 820), (1, 821), (1, 822), (1, 878), (1, 879), (1, 880), (1, 881), (1, 883), (1, 884), (1, 885), (1, 886), (1, 887), (1, 888), (1, 889), (1, 890), (1, 947), (1, 948), (1, 974), (1, 975), (1, 976), (1, 984), (1, 1004), (1, 1007), (1, 1010), (1, 1011), (1, 1012), (1, 1013), (1, 1016), (1, 1019), (1, 1020), (1, 1021), (1, 1022), (1, 1025), (1, 1028), (1, 1029), (1, 1030), (1, 1031), (1, 1034), (1, 1037), (1, 1039), (1, 1040), (1, 1043), (1, 1046), (1, 1047), (1, 1048), (1, 1049), (1, 1052), (1, 1055), (1, 1056), (1, 1057), (1, 1082), (1, 1083), (1, 1084), (1, 1087), (1, 1168), (1, 1169), (1, 1170), (1, 1199), (1, 1320), (1, 1352), (1, 1353), (1, 1354), (1, 1355), (1, 1356), (1, 1357), (1, 1382), (1, 1383), (1, 1384), (1, 1385), (1, 1386), (1, 1387), (1, 1388), (1, 1590), (1, 1591), (1, 1681), (1, 1730), (1, 1731), (1, 1732), (1, 1733), (1, 1734), (1, 1735), (1, 1767), (1, 1772), (1, 12101), (1, 12102);

-- The entity types the entities page offers (CatalogoBLL.SelectTypeEntity: GT_CATALOGOS domain 2101, chosen here; the
-- type's letter in StringVar1)
INSERT IGNORE INTO GT_CATALOGOS (IdCatalogo, IdDominio, Nombre, Name, StringVar1, Activo) VALUES
  (210101, 2101, 'Proveedor', 'Supplier', 'P', 1),
  (210102, 2101, 'Cliente', 'Customer', 'L', 1),
  (210103, 2101, 'Transportista', 'Carrier', 'T', 1),
  (210104, 2101, 'Compañía', 'Company', 'C', 1),
  (210105, 2101, 'Agente aduanal', 'Customs broker', 'A', 1),
  (210106, 2101, 'Almacén', 'Warehouse', 'M', 1),
  (210107, 2101, 'Servicios', 'Services', 'X', 1);

-- Air transport in the transport types (GT_CATALOGOS domain 3, "Tipos de Transporte"): its name, AIR, is what the
-- air/sea carriers search box and its popups (Pop_SearchCarrier3, Pop_AddCarrier3) read of a transport document's type
INSERT IGNORE INTO GT_CATALOGOS (IdCatalogo, IdDominio, Codigo, Nombre, Name, Activo) VALUES
  (210401, 3, 'A', 'Aéreo', 'AIR', 1);

-- Business lines (giros, GT_CATALOGOS domain 49, as the entities page reads them)
INSERT IGNORE INTO GT_CATALOGOS (IdCatalogo, IdDominio, Nombre, Name, Activo) VALUES
  (210201, 49, 'Manufactura', 'Manufacturing', 1),
  (210202, 49, 'Comercio', 'Trade', 1);

-- Street addresses of entities and locations (AddressDAL)
CREATE TABLE IF NOT EXISTS ST_Address (
  IdAddress INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdEntity INT NULL,
  IdLocation INT NULL,
  Street VARCHAR(200) NULL,
  ExtNumber VARCHAR(20) NULL,
  IntNumber VARCHAR(20) NULL,
  Neighborhood VARCHAR(100) NULL
);

-- Location types (GT_CATALOGOS domain 14, as the locations page reads them)
INSERT IGNORE INTO GT_CATALOGOS (IdCatalogo, IdDominio, Nombre, Name, Activo) VALUES
  (210301, 14, 'Planta', 'Plant', 1),
  (210302, 14, 'Almacén', 'Warehouse', 1);

-- A location's reception time limit and time zone, and whether it is a bank, receives merchandise and is inspected (the
-- locations page keeps them, its grid shows them)
ALTER TABLE GT_UBICACIONES ADD COLUMN IF NOT EXISTS TimeLimit DATETIME NOT NULL DEFAULT '2000-01-01 00:00:00',
  ADD COLUMN IF NOT EXISTS Bank TINYINT(1) NOT NULL DEFAULT 0, ADD COLUMN IF NOT EXISTS CanReceive TINYINT(1) NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS IdTimeZone INT NULL, ADD COLUMN IF NOT EXISTS Inspection TINYINT(1) NOT NULL DEFAULT 0;

DELIMITER //
-- clsUbicacion.ConsultarNumeroUbicacion (the locations page): an entity's location of that number, if any
CREATE OR REPLACE PROCEDURE GT_ConsultarNumeroUbicacion(IN IdEntidad INT, IN NumeroUbicacion VARCHAR(50))
BEGIN
  SELECT u.IdUbicacion, u.NumeroUbicacion FROM GT_UBICACIONES u
  WHERE u.IdEntidad = IdEntidad AND u.NumeroUbicacion = NumeroUbicacion;
END //

-- clsUbicacion.Aplicar (the locations page): adds (IdUbicacion NULL) or changes an entity's location; returns its id
CREATE OR REPLACE PROCEDURE GT_AplicarUbicaciones(IN IdUbicacion INT, IN IdTipoUbicacion INT, IN IdEntidad INT,
  IN NumeroUbicacion VARCHAR(50), IN Descripcion VARCHAR(200), IN Domicilio VARCHAR(300), IN IdCiudad INT, IN Estado VARCHAR(100),
  IN Ciudad VARCHAR(100), IN IdPais INT, IN IdEstado INT, IN CP VARCHAR(10), IN Activo TINYINT, IN Nacional TINYINT,
  IN IdAduana INT, IN YMS TINYINT, IN WMS TINYINT, IN TimeLimit DATETIME, IN Bank TINYINT, IN CanReceive TINYINT,
  IN IdTimeZone INT, IN Inspection TINYINT, IN AutoReleaseFinalConfirmation TINYINT, IN RecintoFiscal TINYINT)
BEGIN
  IF IdUbicacion IS NULL OR IdUbicacion <= 0 THEN
    INSERT INTO GT_UBICACIONES (IdEntidad, IdTipoUbicacion, NumeroUbicacion, Descripcion, Domicilio, IdCiudad, Ciudad, IdEstado,
      Estado, IdPais, CP, Activo, Nacional, IdAduana, YMS, WMS, TimeLimit, Bank, CanReceive, IdTimeZone, Inspection,
      AutoReleaseFinalConfirmation, IsRecintoFiscal)
    VALUES (IdEntidad, IdTipoUbicacion, NumeroUbicacion, Descripcion, Domicilio, IdCiudad, Ciudad, IdEstado, Estado, IdPais, CP,
      IFNULL(Activo, 1), IFNULL(Nacional, 0), IdAduana, IFNULL(YMS, 0), IFNULL(WMS, 0), IFNULL(TimeLimit, '2000-01-01'),
      IFNULL(Bank, 0), IFNULL(CanReceive, 0), IdTimeZone, IFNULL(Inspection, 0), IFNULL(AutoReleaseFinalConfirmation, 0),
      IFNULL(RecintoFiscal, 0));
    SELECT LAST_INSERT_ID();
  ELSE
    UPDATE GT_UBICACIONES u SET u.IdTipoUbicacion = IdTipoUbicacion, u.NumeroUbicacion = NumeroUbicacion,
      u.Descripcion = Descripcion, u.Domicilio = Domicilio, u.IdCiudad = IdCiudad, u.Ciudad = Ciudad, u.IdEstado = IdEstado,
      u.Estado = Estado, u.IdPais = IdPais, u.CP = CP, u.Activo = IFNULL(Activo, u.Activo), u.Nacional = IFNULL(Nacional, 0),
      u.IdAduana = IdAduana, u.YMS = IFNULL(YMS, 0), u.WMS = IFNULL(WMS, 0), u.TimeLimit = IFNULL(TimeLimit, u.TimeLimit),
      u.Bank = IFNULL(Bank, 0), u.CanReceive = IFNULL(CanReceive, 0), u.IdTimeZone = IdTimeZone, u.Inspection = IFNULL(Inspection, 0),
      u.AutoReleaseFinalConfirmation = IFNULL(AutoReleaseFinalConfirmation, 0), u.IsRecintoFiscal = IFNULL(RecintoFiscal, 0)
    WHERE u.IdUbicacion = IdUbicacion;
    SELECT IdUbicacion;
  END IF;
END //
DELIMITER ;

-- The catalogue entries an entity is related to (the entities page's sectors, GT_CATALOGOS domain 16)
CREATE TABLE IF NOT EXISTS GT_CATALOGOSXENTIDAD (
  IdEntidad INT NOT NULL,
  IdCatalogo INT NOT NULL,
  IdDominio INT NOT NULL,
  PRIMARY KEY (IdEntidad, IdCatalogo)
);
-- the demo company's PROSEC sector (03-pedimentos.sql's 10327), which its pedimento lines and tariff updates read
INSERT IGNORE INTO GT_CATALOGOSXENTIDAD (IdEntidad, IdCatalogo, IdDominio) VALUES (1, 10327, 16);

DELIMITER //
-- clsEntidad.EliminarRelacionesCatalogosXEntidad / InsertarCatalogoXEntidad (the entities page's sectors)
CREATE OR REPLACE PROCEDURE GT_EliminarRelacionesCatalogosXEntidad(IN IdEntidad INT, IN IdDominio INT)
BEGIN
  DELETE FROM GT_CATALOGOSXENTIDAD WHERE GT_CATALOGOSXENTIDAD.IdEntidad = IdEntidad AND GT_CATALOGOSXENTIDAD.IdDominio = IdDominio;
END //

CREATE OR REPLACE PROCEDURE GT_InsertarCatalogoXEntidad(IN IdEntidad INT, IN IdCatalogo INT, IN IdDominio INT)
BEGIN
  INSERT IGNORE INTO GT_CATALOGOSXENTIDAD (IdEntidad, IdCatalogo, IdDominio) VALUES (IdEntidad, IdCatalogo, IdDominio);
END //

-- clsEntidad.ConsultarCatalogosXEntidades: the entries of a domain an entity is related to
CREATE OR REPLACE PROCEDURE GT_ConsultarCatalogosXEntidades(IN IdEntidad INT, IN IdDominio INT)
BEGIN
  SELECT x.IdCatalogo, c.Nombre, c.Name FROM GT_CATALOGOSXENTIDAD x JOIN GT_CATALOGOS c ON c.IdCatalogo = x.IdCatalogo
  WHERE x.IdEntidad = IdEntidad AND x.IdDominio = IdDominio;
END //

-- clsEntidad.ConsultarPaisdEntidad (DocumentoTransporte's shipper and receiver, the certificate of origin): the entity's
-- country (-1: none)
CREATE OR REPLACE PROCEDURE GT_ConsultarPaisdEntidad(IN idEntidad INT)
BEGIN
  SELECT COALESCE(MAX(e.IdPais), -1) AS IdPais FROM GT_ENTIDADES e WHERE e.IdEntidad = idEntidad;
END //
-- clsEntidad.ConsultarEntidadPadre (ConsultarTabuladores of a carrier): the entity the carrier belongs to, with its type
CREATE OR REPLACE PROCEDURE GT_ConsultarEntidadPadre(IN IdEntidadH INT)
BEGIN
  SELECT p.IdEntidad, p.Tipo, p.NumeroEntidad, p.RazonSocial FROM GT_ENTIDADES h JOIN GT_ENTIDADES p ON p.IdEntidad = h.IdEntidadP
  WHERE h.IdEntidad = IdEntidadH;
END //
-- clsEntidad.ConsultarProductores (Entidades of the producers, ProdExt): the producers (Productor) of the entity given,
-- by the search's fields (patterns, as GT_ConsultarEntidad takes them), in GT_ConsultarEntidad's columns
CREATE OR REPLACE PROCEDURE GT_ConsultarProductores(IN numeroEntidad VARCHAR(50), IN numeroCorporativo VARCHAR(50),
  IN razonSocial VARCHAR(200), IN tipo CHAR(1), IN IdCompania INT, IN activo TINYINT, IN NombreCorto VARCHAR(50),
  IN culture VARCHAR(10), IN RFC VARCHAR(20), IN isDummy VARCHAR(5))
BEGIN
  SELECT e.IdEntidad AS IDENTIDAD, e.IdEntidadP, e.NumeroEntidad, e.Tipo, e.RazonSocial, e.NombreCorto, e.RFC,
         e.Dir1, e.Dir2, e.Telefono1, e.Contacto, e.Activo, e.Ciudad, e.Estado,
         COALESCE(CASE WHEN culture LIKE 'en%' THEN COALESCE(p.Name, p.Nombre) ELSE p.Nombre END, e.Pais) AS Pais, e.CP, e.IdPais,
         e.NumeroCorporativo, e.IdEstado, e.IdCiudad, e.Productor, e.IsDummy, e.URLLogo, e.Telefono2, e.Fax, e.Email,
         e.pgWeb1, e.pgWeb2, e.Siglas, e.CURP, e.IdGiro, e.IdDefaultLocation, e.IdDefaultInvoiceType, e.CAAT,
         e.RepresentanteLegal, e.RFCRepresentanteLegal, e.Vinculo, e.IdTimeZone, e.NEEC, e.CTPAT, e.NumeroGafeteUnico, e.EmitsCTM, e.LoginContacto
  FROM GT_ENTIDADES e LEFT JOIN GT_CATALOGOS p ON p.IdCatalogo = e.IdPais
  WHERE e.Productor = 1 AND (IdCompania IS NULL OR e.IdEntidadP = IdCompania)
    AND (numeroEntidad IS NULL OR numeroEntidad IN ('', '%') OR e.NumeroEntidad LIKE numeroEntidad)
    AND (numeroCorporativo IS NULL OR numeroCorporativo IN ('', '%') OR e.NumeroCorporativo LIKE numeroCorporativo)
    AND (razonSocial IS NULL OR razonSocial IN ('', '%', '%%', '%%%') OR e.RazonSocial LIKE razonSocial)
    AND (NombreCorto IS NULL OR NombreCorto IN ('', '%', '%%') OR e.NombreCorto LIKE NombreCorto)
    AND (RFC IS NULL OR RFC IN ('', '%', '%%') OR e.RFC LIKE RFC)
    AND (tipo IS NULL OR tipo IN ('', 'X') OR e.Tipo = tipo) AND (activo IS NULL OR e.Activo = activo)
  ORDER BY e.RazonSocial;
END //
-- clsEntidad.ConsultarPatentesXPais (DocumentoTransporte's and PackingList's import and export patents): the active
-- customs broker patents of the country
CREATE OR REPLACE PROCEDURE ST_ConsultarPatentesXPais(IN IdPais INT)
BEGIN
  SELECT p.IdPatente, CONCAT(p.Numero, ' - ', COALESCE(p.Nombre, '')) AS Nombre, p.Numero
  FROM GT_PATENTES p WHERE p.IdPais = IdPais AND p.Activo = 1 ORDER BY p.Numero;
END //
DELIMITER ;

-- Entities' DUNS numbers (DUNSXEntidadDAL)
CREATE TABLE IF NOT EXISTS ST_DUNSXEntidad (
  IdDUNSXEntidad INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  DUNS VARCHAR(20) NOT NULL,
  IdEntidad INT NOT NULL
);

-- An entity's contracts (clsContrato): number, dates, buyer, incoterm, payment form and currency

DELIMITER //
-- clsContrato.Consultar: an entity's contracts by number (a prefix) and dates
CREATE OR REPLACE PROCEDURE ST_ConsultarContratos(IN idEntidad INT, IN numero VARCHAR(50), IN fechaInicial DATETIME,
  IN fechaFinal DATETIME, IN activo TINYINT, IN culture VARCHAR(10))
BEGIN
  SELECT c.IdContrato, c.IdEntidad, c.Numero,
         DATE_FORMAT(c.FechaInicial, CASE WHEN culture LIKE 'es%' THEN '%d/%m/%Y' ELSE '%m/%d/%Y' END) AS FechaInicial,
         DATE_FORMAT(c.FechaFinal, CASE WHEN culture LIKE 'es%' THEN '%d/%m/%Y' ELSE '%m/%d/%Y' END) AS FechaFinal, c.Activo, c.Comprador, c.IdIncoterm, c.IdFormaPago, c.IdMoneda
  FROM ST_Contratos c
  WHERE (idEntidad IS NULL OR c.IdEntidad = idEntidad)
    AND (numero IS NULL OR numero IN ('', '%') OR c.Numero LIKE numero)
    AND (fechaInicial IS NULL OR c.FechaInicial >= fechaInicial)
    AND (fechaFinal IS NULL OR c.FechaFinal <= fechaFinal)
    AND (activo IS NULL OR c.Activo = activo)
  ORDER BY c.Numero;
END //

-- A date the contracts page gives as text: yyyyMMdd, or as typed in the page's culture (MM/dd/yyyy, else dd/MM/yyyy); the
-- typed date as clsContrato's SmallDateTime parameter hands it over (yyyy-MM-dd hh:mm:ss)
CREATE OR REPLACE FUNCTION ST_FechaTexto(f VARCHAR(20)) RETURNS DATETIME DETERMINISTIC
  RETURN CASE WHEN f IS NULL OR f = '' THEN NULL WHEN f REGEXP '^[0-9]{8}$' THEN STR_TO_DATE(f, '%Y%m%d')
              WHEN f REGEXP '^[0-9]{4}-[0-9]{2}-[0-9]{2}' THEN CAST(f AS DATETIME)
              ELSE COALESCE(STR_TO_DATE(f, '%m/%d/%Y'), STR_TO_DATE(f, '%d/%m/%Y')) END //

-- clsContrato.Aplicar: adds (idContrato NULL) or changes a contract; returns its id
CREATE OR REPLACE PROCEDURE ST_AplicarContratos(IN idContrato INT, IN idEntidad INT, IN numero VARCHAR(50), IN fechaInicial VARCHAR(20),
  IN fechaFinal VARCHAR(20), IN activo TINYINT, IN Comprador VARCHAR(50), IN idIncoterm INT, IN idFormaPago INT, IN idMoneda INT)
BEGIN
  IF idContrato IS NULL OR idContrato <= 0 THEN
    INSERT INTO ST_Contratos (IdEntidad, Numero, FechaInicial, FechaFinal, Activo, Comprador, IdIncoterm, IdFormaPago, IdMoneda)
      VALUES (idEntidad, numero, ST_FechaTexto(fechaInicial), ST_FechaTexto(fechaFinal), IFNULL(activo, 1), Comprador, idIncoterm, idFormaPago, idMoneda);
    SELECT LAST_INSERT_ID();
  ELSE
    UPDATE ST_Contratos c SET c.Numero = numero, c.FechaInicial = ST_FechaTexto(fechaInicial),
      c.FechaFinal = ST_FechaTexto(fechaFinal),
      c.Activo = IFNULL(activo, c.Activo), c.Comprador = Comprador, c.IdIncoterm = idIncoterm, c.IdFormaPago = idFormaPago,
      c.IdMoneda = idMoneda
    WHERE c.IdContrato = idContrato;
    SELECT idContrato;
  END IF;
END //
DELIMITER ;

-- The entities a contract is for (ContratoDAL.InsertContratoXEntidad)
CREATE TABLE IF NOT EXISTS ST_ContratoXEntidad (
  IdContrato INT NOT NULL,
  IdEntidad INT NOT NULL,
  PRIMARY KEY (IdContrato, IdEntidad)
);

-- ST_RelCatServiceCatDocument: in schema.sql (modules 11 and 21)

-- The movement notices' catalogue entries (MovementNoticeLngDAL: category, type, order, text in Spanish and English)
CREATE TABLE IF NOT EXISTS ST_MovementNoticeLng (
  IdMovementNoticeLng INT NOT NULL PRIMARY KEY,
  Category VARCHAR(50) NOT NULL,
  Type VARCHAR(5) NULL,
  Sequence VARCHAR(10) NULL,
  Descripcion VARCHAR(200) NOT NULL,
  Description VARCHAR(200) NOT NULL,
  Active TINYINT(1) NOT NULL DEFAULT 1
);
INSERT IGNORE INTO ST_MovementNoticeLng (IdMovementNoticeLng, Category, Type, Sequence, Descripcion, Description) VALUES
  (1, 'TipoDomicilio', 'L', '1', 'Planta', 'Plant'),
  (2, 'TipoDomicilio', 'L', '2', 'Bodega', 'Warehouse'),
  -- the location notice's movement types (Pag_MovementNoticeLocation's dialog of Validate and Generate validation file)
  (3, 'TipoMovimiento', 'L', '1', 'Alta', 'New'),
  (4, 'TipoMovimiento', 'L', '2', 'Baja', 'Removal');

-- A location's movement notice data (MovementNoticeLocationDAL): patent, address type, validity, who prepares it
CREATE TABLE IF NOT EXISTS ST_MovementNoticeLocation (
  IdMovementNoticeLocation INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdUbicacion INT NOT NULL,
  IdCompany INT NOT NULL,
  IdPatente INT NULL,
  IdAddressType INT NULL,
  StartDateValidity DATETIME NULL,
  EndDateValidity DATETIME NULL,
  NameElaborate VARCHAR(200) NULL,
  CURP VARCHAR(20) NULL,
  Acknowledgement VARCHAR(50) NULL,
  ClavePlanta VARCHAR(20) NULL
);

-- the location notice file's signature and its certificate's serial number (UpdateFirmaElectronicaSerieMNL)
ALTER TABLE ST_MovementNoticeLocation ADD COLUMN IF NOT EXISTS FirmaElectronica TEXT NULL, ADD COLUMN IF NOT EXISTS NumeroSerie VARCHAR(50) NULL;
-- and the movement type picked in the page's dialog (ST_MovementNoticeLng TipoMovimiento L: Alta, Baja), which the file's 2202 record reads
ALTER TABLE ST_MovementNoticeLocation ADD COLUMN IF NOT EXISTS IdMovementType INT NULL;
-- How often (seconds) and how many times the validator's answer to a movement notice file sent by Validate is looked for
-- (MovementNoticeLocationBLL.CheckResponse, MovementNoticeBLL.CheckResponse)
INSERT INTO AppSettings ([Key], Value, Description, Type, Category, Active) VALUES
  ('ResponseTimeOfValidation', '5', 'Seconds between two looks for the validator''s answer to a movement notice', 'int', 'Customs', 1),
  ('NumberOfTimesOfResponse', '5', 'Times the validator''s answer to a movement notice is looked for', 'int', 'Customs', 1)
ON DUPLICATE KEY UPDATE Value = VALUES(Value), Active = 1;
-- The incoterms a global insurance covers (IncotermXInsuranceDAL, Pag_AddInsurance)
CREATE TABLE IF NOT EXISTS ST_IncotermXInsurance (
  IdInsurance INT NOT NULL,
  IdIncoterm INT NOT NULL,
  PRIMARY KEY (IdInsurance, IdIncoterm)
);

-- Two insurance companies (type S, the type Pag_AddInsurance's supplier check asks for) of the seeded company
INSERT IGNORE INTO GT_ENTIDADES (IdEntidad, IdEntidadP, NumeroEntidad, Tipo, RazonSocial, NombreCorto, RFC, Activo) VALUES
  (2111, 1, 'ASEG2111', 'S', 'Aseguradora del Golfo, S.A.', 'Aseg. Golfo', 'AGO010101AB1', 1),
  (2112, 1, 'ASEG2112', 'S', 'Seguros Fronterizos, S.A.', 'Seg. Fronterizos', 'SFR010101AB2', 1);

-- Corporate groups (CorporateDAL) and the companies in each (CorporateCompanyDAL), with two corporates
CREATE TABLE IF NOT EXISTS ST_Corporate (
  IdCorporate INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  CorporateName VARCHAR(200) NOT NULL,
  CorporateNumber VARCHAR(50) NOT NULL,
  Active TINYINT(1) NOT NULL DEFAULT 1,
  CreatedDate DATETIME NULL,
  ModifiedDate DATETIME NULL,
  ModifiedUser VARCHAR(50) NULL
);
CREATE TABLE IF NOT EXISTS ST_CorporateCompany (
  IdCorporateCompany INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCorporate INT NOT NULL,
  IdCompany INT NOT NULL,
  CreationDate DATETIME NULL,
  ModifiedDate DATETIME NULL,
  ModifiedUser VARCHAR(50) NULL
);
INSERT IGNORE INTO ST_Corporate (IdCorporate, CorporateName, CorporateNumber, Active, CreatedDate, ModifiedUser) VALUES
  (2101, 'Grupo Industrial del Norte', 'CORP2101', 1, '2026-01-05', 'admin'),
  (2102, 'Grupo Logístico del Bajío', 'CORP2102', 1, '2026-01-05', 'admin');

-- Movement notices (avisos de traslado, MovementNoticeDAL) between two locations, with their catalogue entries
-- (operation, transfer and movement types) and two notices of the seeded company, under the customs broker's patent 1 and
-- its CURP that the company's movement notice settings give (27-services.sql), which their file's 2198 register signs with
INSERT IGNORE INTO ST_MovementNoticeLng (IdMovementNoticeLng, Category, Type, Sequence, Descripcion, Description) VALUES
  (2101, 'TipoOperacion', 'M', '1', 'Entrada', 'Entry'),
  (2102, 'TipoOperacion', 'M', '2', 'Salida', 'Exit'),
  (2103, 'TipoTraslado', 'M', '1', 'Traslado entre plantas', 'Transfer between plants'),
  (2104, 'TipoTraslado', 'M', '2', 'Traslado a submaquila', 'Transfer to submaquila'),
  (2105, 'TipoMovimiento', 'M', '1', 'Alta', 'New'),
  (2106, 'TipoMovimiento', 'M', '2', 'Baja', 'Removal');
CREATE TABLE IF NOT EXISTS ST_MovementNotice (
  IdMovementNotice INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCompany INT NOT NULL,
  Folio VARCHAR(50) NULL,
  ControlNumber VARCHAR(50) NULL,
  CreationDate DATETIME NULL,
  MovementDate DATETIME NULL,
  IdOperationType INT NULL,
  IdMovementNoticeType INT NULL,
  IdMovementType INT NULL,
  IdOriginLocation INT NULL,
  IdDestinationLocation INT NULL,
  IdPatente INT NULL,
  Acknowledgement VARCHAR(50) NULL,
  NameElaborate VARCHAR(200) NULL,
  CURP VARCHAR(20) NULL
);
-- the notice's file signature and its certificate's serial number (MovementNoticeDAL.UpdateFirmaElectronicaSerie)
ALTER TABLE ST_MovementNotice ADD COLUMN IF NOT EXISTS FirmaElectronica TEXT NULL, ADD COLUMN IF NOT EXISTS NumeroSerie VARCHAR(50) NULL;
INSERT IGNORE INTO ST_MovementNotice (IdMovementNotice, IdCompany, Folio, ControlNumber, CreationDate, IdOperationType,
  IdMovementNoticeType, IdMovementType, IdOriginLocation, IdDestinationLocation, NameElaborate, IdPatente, CURP) VALUES
  (2101, 1, 'AT-2101', 'CN2101', '2026-02-10', 2102, 2103, 2105, 1, 2, 'admin', 1, 'GOAM800101HNLRRN09'),
  (2102, 1, 'AT-2102', 'CN2102', '2026-03-05', 2101, 2103, NULL, 2, 1, 'admin', 1, 'GOAM800101HNLRRN09');

-- The movement notice reports (EXEC text): ST_HeadersMovementNoticeReport (MovementNoticeReport) gives the company's
-- notices of the folios (comma list), control number, origin and destination locations and notice (N: created) and
-- release (L: moved) dates given; ST_GetMovementNoticeReportData (MovementNoticeReport1) those created between the dates,
-- of the operation and transfer types given (0: any), with the types' text in the culture and the dates in the SQL
-- Server style given (103 dd/mm/yyyy, else mm/dd/yyyy), who made each and his CURP, its customs office and the origin's
-- and destination's RFC, name and address
DELIMITER //
CREATE OR REPLACE PROCEDURE ST_HeadersMovementNoticeReport(IN CompanyReport INT, IN avisos VARCHAR(4000), IN nocontrol VARCHAR(50),
  IN idUbOrigen INT, IN idUbDestino INT, IN fechaInicialN DATETIME, IN fechaFinalN DATETIME, IN fechaInicialL DATETIME,
  IN fechaFinalL DATETIME)
BEGIN
  SELECT n.IdMovementNotice, n.Folio, n.ControlNumber, n.CreationDate, n.MovementDate, o.NumeroUbicacion AS UbicacionOrigen,
         d.NumeroUbicacion AS UbicacionDestino, n.Acknowledgement, n.NameElaborate
  FROM ST_MovementNotice n
  LEFT JOIN GT_UBICACIONES o ON o.IdUbicacion = n.IdOriginLocation
  LEFT JOIN GT_UBICACIONES d ON d.IdUbicacion = n.IdDestinationLocation
  WHERE n.IdCompany = CompanyReport
    AND (avisos IS NULL OR avisos = '' OR FIND_IN_SET(n.Folio, REPLACE(avisos, ' ', '')) > 0)
    AND (nocontrol IS NULL OR nocontrol = '' OR n.ControlNumber = nocontrol)
    AND (idUbOrigen IS NULL OR idUbOrigen <= 0 OR n.IdOriginLocation = idUbOrigen)
    AND (idUbDestino IS NULL OR idUbDestino <= 0 OR n.IdDestinationLocation = idUbDestino)
    AND (fechaInicialN IS NULL OR n.CreationDate >= fechaInicialN)
    AND (fechaFinalN IS NULL OR n.CreationDate < DATE_ADD(fechaFinalN, INTERVAL 1 DAY))
    AND (fechaInicialL IS NULL OR n.MovementDate >= fechaInicialL)
    AND (fechaFinalL IS NULL OR n.MovementDate < DATE_ADD(fechaFinalL, INTERVAL 1 DAY))
  ORDER BY n.CreationDate, n.Folio;
END //
CREATE OR REPLACE PROCEDURE ST_GetMovementNoticeReportData(IN culture VARCHAR(10), IN formatoFecha INT, IN fechaInicial DATETIME,
  IN fechaFinal DATETIME, IN idOperationType INT, IN idMovementNoticeType INT, IN idCompany INT)
BEGIN
  SELECT n.Folio, n.ControlNumber,
         DATE_FORMAT(n.CreationDate, CASE WHEN formatoFecha = 103 THEN '%d/%m/%Y' ELSE '%m/%d/%Y' END) AS CreationDate,
         CASE WHEN culture LIKE 'es%' THEN op.Descripcion ELSE op.Description END AS TipoOperacion,
         CASE WHEN culture LIKE 'es%' THEN tr.Descripcion ELSE tr.Description END AS TipoTraslado,
         o.NumeroUbicacion AS UbicacionOrigen, d.NumeroUbicacion AS UbicacionDestino,
         n.NameElaborate, n.CURP, CONCAT(COALESCE(a.StringVar1, a.Codigo), ' - ', a.Nombre) AS Aduana,
         eo.RFC AS OriginLocationRFC, eo.RazonSocial AS OriginLocationRazonSocial, o.Domicilio AS OriginLocationDomicilio,
         ed.RFC AS DestinationLocationRFC, ed.RazonSocial AS DestinationLocationRazonSocial, d.Domicilio AS DestinationLocationDomicilio
  FROM ST_MovementNotice n
  LEFT JOIN ST_MovementNoticeLng op ON op.IdMovementNoticeLng = n.IdOperationType
  LEFT JOIN ST_MovementNoticeLng tr ON tr.IdMovementNoticeLng = n.IdMovementNoticeType
  LEFT JOIN GT_UBICACIONES o ON o.IdUbicacion = n.IdOriginLocation LEFT JOIN GT_ENTIDADES eo ON eo.IdEntidad = o.IdEntidad
  LEFT JOIN GT_UBICACIONES d ON d.IdUbicacion = n.IdDestinationLocation LEFT JOIN GT_ENTIDADES ed ON ed.IdEntidad = d.IdEntidad
  LEFT JOIN GT_CATALOGOS a ON a.IdCatalogo = n.IdCustoms
  WHERE n.IdCompany = idCompany
    AND (fechaInicial IS NULL OR n.CreationDate >= fechaInicial)
    AND (fechaFinal IS NULL OR n.CreationDate < DATE_ADD(fechaFinal, INTERVAL 1 DAY))
    AND (idOperationType IS NULL OR idOperationType <= 0 OR n.IdOperationType = idOperationType)
    AND (idMovementNoticeType IS NULL OR idMovementNoticeType <= 0 OR n.IdMovementNoticeType = idMovementNoticeType)
  ORDER BY n.CreationDate, n.Folio;
END //
DELIMITER ;

-- A carrier's transport services (clsServiciosTransporte, the Servicios page an entity's row opens): transport type,
-- executive, phone and mail; two services of the seeded carrier 902, the road services of TRANS001 (9003, its
-- rate tables') and of TR24001 (road document BL-24001)
CREATE TABLE IF NOT EXISTS GT_SERVICIOSTRANSPORTE (
  IdServicio INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdEntidad INT NOT NULL,
  IdTipoTransporte INT NOT NULL,
  Ejecutivo VARCHAR(100) NOT NULL,
  Telefono VARCHAR(50) NULL,
  Email VARCHAR(100) NULL,
  Activo TINYINT(1) NOT NULL DEFAULT 1
);
INSERT IGNORE INTO GT_SERVICIOSTRANSPORTE (IdServicio, IdEntidad, IdTipoTransporte, Ejecutivo, Telefono, Email, Activo) VALUES
  (2101, 902, 3, 'Laura Garza', '8181002101', 'lgarza@example.mx', 1),
  (2102, 902, 4, 'Jorge Treviño', '8181002102', 'jtrevino@example.mx', 1),
  (2103, 9003, 3, 'Mario Salas', '4448002103', 'msalas@example.mx', 1),
  (2104, 24001, 3, 'Martha Pérez', '8181002104', 'mperez@example.mx', 1);

DELIMITER //
-- clsServiciosTransporte.Aplicar: adds (IdServicio NULL) or changes a service; returns its id
CREATE OR REPLACE PROCEDURE GT_AplicarServiciosTransporte(IN IdServicio INT, IN IdEntidad INT, IN IdTipoTransporte INT,
  IN Ejecutivo VARCHAR(100), IN Telefono VARCHAR(50), IN Email VARCHAR(100), IN Activo TINYINT)
BEGIN
  IF IdServicio IS NULL OR IdServicio <= 0 THEN
    INSERT INTO GT_SERVICIOSTRANSPORTE (IdEntidad, IdTipoTransporte, Ejecutivo, Telefono, Email, Activo)
      VALUES (IdEntidad, IdTipoTransporte, Ejecutivo, Telefono, Email, IFNULL(Activo, 1));
    SELECT LAST_INSERT_ID();
  ELSE
    UPDATE GT_SERVICIOSTRANSPORTE s SET s.IdTipoTransporte = IdTipoTransporte, s.Ejecutivo = Ejecutivo, s.Telefono = Telefono,
      s.Email = Email, s.Activo = IFNULL(Activo, s.Activo)
    WHERE s.IdServicio = IdServicio;
    SELECT IdServicio;
  END IF;
END //

-- clsServiciosTransporte.Consultar: an entity's services, of a transport type and an executive (a prefix) when given
-- (TodosTiposTransporte: every type), active or not, with the type's name in the culture (the page's grid columns)
CREATE OR REPLACE PROCEDURE GT_ConsultarServiciosTransporte(IN IdEntidad INT, IN IdTipoTransporte INT, IN Ejecutivo VARCHAR(100),
  IN Activo TINYINT, IN TodosTiposTransporte TINYINT, IN Culture VARCHAR(10))
BEGIN
  SELECT CASE WHEN Culture LIKE 'en%' THEN COALESCE(c.Name, c.Nombre) ELSE c.Nombre END AS TipoTransporte, s.Ejecutivo,
         s.Telefono, s.Email, s.IdServicio, s.IdTipoTransporte, s.Activo
  FROM GT_SERVICIOSTRANSPORTE s LEFT JOIN GT_CATALOGOS c ON c.IdCatalogo = s.IdTipoTransporte
  WHERE s.IdEntidad = IdEntidad
    AND (TodosTiposTransporte = 1 OR IdTipoTransporte IS NULL OR IdTipoTransporte <= 0 OR s.IdTipoTransporte = IdTipoTransporte)
    AND (Ejecutivo IS NULL OR Ejecutivo = '' OR s.Ejecutivo LIKE CONCAT(Ejecutivo, '%'))
    AND (Activo IS NULL OR s.Activo = Activo)
  ORDER BY TipoTransporte, s.Ejecutivo;
END //
DELIMITER ;

-- The codes a catalogue entry has for each country (clsCodigo, the Codigos page: type I standard, A customs, O other),
-- with its names and descriptions in Spanish and English; two customs codes of the land and sea transport types and the
-- seeded countries' standard codes (Entidades checks an entity's country by its code: MEX)
CREATE TABLE IF NOT EXISTS ST_Codigos (
  IdCodigo INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCatalogo INT NOT NULL,
  IdPais INT NULL,
  Codigo VARCHAR(50) NOT NULL,
  Nombre VARCHAR(200) NULL,
  Name VARCHAR(200) NULL,
  Descripcion VARCHAR(400) NULL,
  Description VARCHAR(400) NULL,
  Tipo CHAR(1) NOT NULL,
  Activo TINYINT(1) NOT NULL DEFAULT 1,
  OfficialAnnex22 TINYINT(1) NOT NULL DEFAULT 0,
  UNIQUE KEY UQ_Codigos (IdCatalogo, IdPais, Codigo, Tipo)
);
INSERT IGNORE INTO ST_Codigos (IdCodigo, IdCatalogo, IdPais, Codigo, Nombre, Name, Descripcion, Description, Tipo, Activo, OfficialAnnex22) VALUES
  (2101, 3, 193, '7', 'Carretero', 'Road', 'Transporte carretero', 'Road transport', 'A', 1, 1),
  (2102, 4, 193, '1', 'Marítimo', 'Sea', 'Transporte marítimo', 'Sea transport', 'A', 1, 1),
  (2111, 193, 193, 'MEX', 'México', 'Mexico', 'México', 'Mexico', 'I', 1, 0),
  (2112, 2, 2, 'USA', 'Estados Unidos', 'United States', 'Estados Unidos', 'United States', 'I', 1, 0),
  (2114, 202, 202, 'CHN', 'China', 'China', 'China', 'China', 'I', 1, 0);
-- The customs code (1) of the customs unit Kilo (GT_CATALOGOS 10325), the unit the original pedimentos a pedimento
-- discharges (record 512) are stored with: Pop_AddPrepedimentoDescargos' edited row shows it
-- (CustomCodeBLL.selectCatalogueCustomCodeTraffic) among the customs units its list holds
INSERT IGNORE INTO ST_Codigos (IdCodigo, IdCatalogo, IdPais, Codigo, Nombre, Name, Descripcion, Description, Tipo, Activo, OfficialAnnex22) VALUES
  (601, 10325, 193, '1', 'Kilo', 'Kilo', 'Kilogramo', 'Kilogram', 'A', 1, 1);

DELIMITER //
-- clsCodigo.Aplicar: adds (idCodigo NULL) or changes a code; returns its id (a repeated code: SQL Server's 2627)
CREATE OR REPLACE PROCEDURE ST_AplicarCodigo(IN idCodigo INT, IN idCatalogo INT, IN idPais INT, IN codigo VARCHAR(50),
  IN nombre VARCHAR(200), IN name VARCHAR(200), IN descripcion VARCHAR(400), IN description VARCHAR(400), IN tipo CHAR(1),
  IN activo TINYINT, IN OfficialAnnex22 TINYINT)
BEGIN
  IF idCodigo IS NULL OR idCodigo <= 0 THEN
    INSERT INTO ST_Codigos (IdCatalogo, IdPais, Codigo, Nombre, Name, Descripcion, Description, Tipo, Activo, OfficialAnnex22)
      VALUES (idCatalogo, idPais, codigo, nombre, name, descripcion, description, tipo, IFNULL(activo, 1), IFNULL(OfficialAnnex22, 0));
    SELECT LAST_INSERT_ID();
  ELSE
    UPDATE ST_Codigos c SET c.IdPais = idPais, c.Codigo = codigo, c.Nombre = nombre, c.Name = name, c.Descripcion = descripcion,
      c.Description = description, c.Activo = IFNULL(activo, c.Activo), c.OfficialAnnex22 = IFNULL(OfficialAnnex22, 0)
    WHERE c.IdCodigo = idCodigo;
    SELECT idCodigo;
  END IF;
END //

-- clsCatalogos.ConsultarDominio (the Codigos page's label): a domain's id and the resource key of its singular name
CREATE OR REPLACE PROCEDURE GT_ConsultarDominio(IN idDominio INT)
BEGIN
  SELECT idDominio AS IdDominio, CASE idDominio WHEN 1 THEN 'Pais' WHEN 3 THEN 'TipoTransporte' ELSE 'Catalogo' END AS EtiquetaSingular;
END //

-- clsDestinos.Consultar (ConsultarOrigenesDestinos, from the destinations' ports): the active ports whose name is like the
-- one given, of the country given (its city's state's) and with a UN/LOCODE function of the transport type given, names in
-- the user's language, in the page's grid order (LOCODE, country, state, city, port, functions, IATA, id)
CREATE OR REPLACE PROCEDURE ST_ConsultarDestinosXTipoTransporte(IN idTipoTransporte INT, IN idPais INT, IN nombre VARCHAR(100),
  IN activo TINYINT, IN culture VARCHAR(10))
BEGIN
  SELECT p.LOCODE, CASE WHEN culture LIKE 'en%' THEN COALESCE(pa.Name, pa.Nombre, p.Country) ELSE COALESCE(pa.Nombre, p.Country) END AS Pais,
         CASE WHEN culture LIKE 'en%' THEN COALESCE(es.Name, es.Nombre, p.State) ELSE COALESCE(es.Nombre, p.State) END AS Estado,
         CASE WHEN culture LIKE 'en%' THEN COALESCE(ci.Name, ci.Nombre, p.City) ELSE COALESCE(ci.Nombre, p.City) END AS Ciudad,
         CASE WHEN culture LIKE 'en%' THEN COALESCE(d.Name, d.Nombre, p.Name) ELSE COALESCE(d.Nombre, p.Name) END AS Puerto,
         CAST(NULL AS CHAR(10)) AS Funciones, d.IATA, p.IdPort AS ID, p.IdPort AS IdDestino
  FROM ST_Port p
  LEFT JOIN ST_PortDestino d ON d.IdPort = p.IdPort
  LEFT JOIN GT_CATALOGOS ci ON ci.IdCatalogo = p.IdCity
  LEFT JOIN GT_CATALOGOS es ON es.IdCatalogo = ci.IdCatalogoP
  LEFT JOIN GT_CATALOGOS pa ON pa.IdCatalogo = es.IdCatalogoP
  WHERE (activo IS NULL OR p.Active = activo)
    AND (nombre IS NULL OR p.Name LIKE nombre OR p.LOCODE LIKE nombre OR d.Nombre LIKE nombre OR d.Name LIKE nombre)
    AND (idPais IS NULL OR pa.IdCatalogo = idPais)
    AND (idTipoTransporte IS NULL OR idTipoTransporte <= 0 OR EXISTS (SELECT 1 FROM ST_FuncionesLOCODEXOrigenDestino fx
         JOIN ST_FuncionesLOCODE fl ON fl.Codigo = fx.Codigo WHERE fx.IdDestino = p.IdPort AND fl.IdTipoTransporte = idTipoTransporte))
  ORDER BY Puerto;
END //
DELIMITER ;

-- Movement notices recorded from the customs file (Pag_MovementNoticeTransference): the notice's customs office, its
-- goods lines (ST_MovementNoticeDetail), the file sent for each (RelatedFileMovementNoticeDAL) and the attachment type
-- the file is kept under; the movement types as the file writes them (A new, B removal)
ALTER TABLE ST_MovementNotice ADD COLUMN IF NOT EXISTS IdCustoms INT NULL;
UPDATE ST_MovementNoticeLng SET Sequence = 'A' WHERE IdMovementNoticeLng = 2105;
UPDATE ST_MovementNoticeLng SET Sequence = 'B' WHERE IdMovementNoticeLng = 2106;
CREATE TABLE IF NOT EXISTS ST_MovementNoticeDetail (
  IdMovementNoticeDetail INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdMovementNotice INT NOT NULL,
  Sequence INT NULL,
  IdPart INT NULL,
  IdMeasurementUnit INT NULL,
  Quantity DECIMAL(18,6) NULL,
  DollarValue DECIMAL(18,6) NULL,
  ReferenceNumber VARCHAR(50) NULL        -- the item's reference number the MovementNotice web service finds it by
);
CREATE TABLE IF NOT EXISTS ST_RelatedFileMovementNotice (
  IdRelatedFileMovementNotice INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdMovementNotice INT NOT NULL,
  FileNameGenerated VARCHAR(260) NULL,
  SendDate DATETIME NULL,
  Error TINYINT(1) NOT NULL DEFAULT 0,
  XmlValidatorResponse TEXT NULL
);
INSERT IGNORE INTO ST_AttachmentType (IdAttachmentType, TypeKey, DisplayName, DisplayNameEn, MaximumCount) VALUES
  (2101, 'Movement Notice', 'Aviso de traslado', 'Movement notice', 0),
  (2102, 'Movement Notice Acknowledgment', 'Acuse del aviso de traslado', 'Movement notice acknowledgment', 0);
-- The customs unit of measure code 1 (kilo) of the kilogram, which the file's goods lines name
INSERT IGNORE INTO ST_Codigos (IdCodigo, IdCatalogo, IdPais, Codigo, Nombre, Name, Descripcion, Description, Tipo, Activo, OfficialAnnex22) VALUES
  (2103, 70701, 193, '1', 'Kilo', 'Kilo', 'Kilogramo', 'Kilogram', 'A', 1, 1);
-- The document type the notice's file is attached under (DocumentGeneralType.MovementNotice)
INSERT IGNORE INTO ST_DocumentType (IdDocumentType, Code, Nombre, Name) VALUES (2101, 'MovementNotice', 'Aviso de traslado', 'Movement notice');

-- A pedimento's suppliers or buyers and its addressees as declared (Pop_EditarProveedorCompradorDestinatario:
-- PrepedimentoProveedorCompradorDAL, PrepedimentoDatosDestinatarioDAL), one of each for pedimento 603
CREATE TABLE IF NOT EXISTS ST_PrepedimentoProveedorComprador (
  IdPrepedimentoProveedorComprador INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdPrepedimento INT NOT NULL,
  RazonSocial VARCHAR(200) NULL,
  TaxId VARCHAR(30) NULL,
  Direccion VARCHAR(300) NULL,
  ExtNumber VARCHAR(20) NULL,
  IntNumber VARCHAR(20) NULL,
  Neighborhood VARCHAR(100) NULL,
  CP VARCHAR(10) NULL,
  IdPais INT NULL,
  IdEstado INT NULL,
  IdCiudad INT NULL,
  Vinculacion TINYINT(1) NOT NULL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS ST_PrepedimentoDatosDestinatario (
  IdPrepedimentoDatosDestinatario INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdPrepedimento INT NOT NULL,
  RazonSocial VARCHAR(200) NULL,
  RFC VARCHAR(30) NULL,
  Direccion VARCHAR(300) NULL,
  ExtNumber VARCHAR(20) NULL,
  IntNumber VARCHAR(20) NULL,
  Neighborhood VARCHAR(100) NULL,
  CP VARCHAR(10) NULL,
  IdPais INT NULL,
  IdEstado INT NULL,
  IdCiudad INT NULL
);
INSERT IGNORE INTO ST_PrepedimentoProveedorComprador (IdPrepedimentoProveedorComprador, IdPrepedimento, RazonSocial, TaxId, Direccion,
  ExtNumber, CP, IdPais, Vinculacion) VALUES
  (2101, 603, 'Steel Supply Inc.', 'SSI990101', 'Main St.', '100', '78040', 2, 0);
INSERT IGNORE INTO ST_PrepedimentoDatosDestinatario (IdPrepedimentoDatosDestinatario, IdPrepedimento, RazonSocial, RFC, Direccion,
  ExtNumber, CP, IdPais) VALUES
  (2101, 603, 'Distribuidora del Norte, S.A. de C.V.', 'DNO010101AA1', 'Av. Juárez', '21', '64000', 193);

-- Two paid customs documents (one import, one export) dispatched for the supplier Aceros del Norte (9001), which a
-- service invoice of that supplier reconciles (Pop_AddImpoReferences, Pop_AddExpoReferences of the SCM invoice)
INSERT IGNORE INTO GT_Prepedimento (IdPrepedimento, IdCompany, TipoOperacion, IdClavePedimento, FechaPresentacion, FechaPago,
  NumeroPedimento, Referencia, IdEntidadDespacho, IdEntidadOperacion) VALUES
  (2101, 1, 1, 1, '2026-04-06', '2026-04-06', '26 24 3420 6002101', 'REF-2101', 9001, 1),
  (2102, 1, 2, 1, '2026-04-08', '2026-04-08', '26 24 3420 6002102', 'REF-2102', 9001, 1);
UPDATE GT_Prepedimento SET Autorizado = 1 WHERE IdPrepedimento = 2101;

-- The destinations page (Forms/Destinos.aspx, clsDestinos): a destination is a port (ST_Port, which the ports search and
-- the origins and destinations search list) in a city of the catalogue (GT_CATALOGOS: city -> state -> country by
-- IdCatalogoP), with its IATA code, its names in Spanish and English and its coordinates (ST_PortDestino) and the UN/LOCODE
-- functions it has, official or not (ST_FuncionesLOCODEXOrigenDestino)
CREATE TABLE IF NOT EXISTS ST_PortDestino (
  IdPort INT NOT NULL PRIMARY KEY,
  IATA VARCHAR(10) NULL,
  Nombre VARCHAR(100) NULL,
  Name VARCHAR(100) NULL,
  Latitud VARCHAR(20) NULL,
  Longitud VARCHAR(20) NULL
);
CREATE TABLE IF NOT EXISTS ST_FuncionesLOCODEXOrigenDestino (
  IdDestino INT NOT NULL,
  Codigo VARCHAR(5) NOT NULL,
  Oficial TINYINT(1) NOT NULL DEFAULT 1,
  PRIMARY KEY (IdDestino, Codigo)
);
-- the seeded ports' functions (ConsultarOrigenesDestinos lists a port under the transport types of its functions)
INSERT IGNORE INTO ST_FuncionesLOCODEXOrigenDestino (IdDestino, Codigo, Oficial) VALUES
  (1501, '3', 1), (1501, 'B', 1), (1502, '2', 1), (1502, '3', 1), (1502, '4', 1), (1503, '3', 1), (1503, 'B', 1),
  (1504, '1', 1), (1504, '2', 1);
DELIMITER //
-- clsDestinos.Aplicar: keeps a destination (new when idDestino is null) and gives its id
CREATE OR REPLACE PROCEDURE ST_AplicarDestinos(IN idDestino INT, IN idCiudad INT, IN LOCODE VARCHAR(10), IN nombre VARCHAR(100),
  IN IATA VARCHAR(10), IN activo TINYINT, IN name VARCHAR(100), IN latitud VARCHAR(20), IN longitud VARCHAR(20))
BEGIN
  DECLARE vId INT DEFAULT idDestino;
  DECLARE vCiudad, vEstado, vPais VARCHAR(200);
  SELECT c.Nombre, e.Nombre, p.Nombre INTO vCiudad, vEstado, vPais
  FROM GT_CATALOGOS c LEFT JOIN GT_CATALOGOS e ON e.IdCatalogo = c.IdCatalogoP LEFT JOIN GT_CATALOGOS p ON p.IdCatalogo = e.IdCatalogoP
  WHERE c.IdCatalogo = idCiudad;
  IF vId IS NULL OR vId <= 0 THEN
    INSERT INTO ST_Port (Name, LOCODE, City, State, Country, IdCity, Active)
    VALUES (nombre, NULLIF(LOCODE, ''), vCiudad, vEstado, vPais, idCiudad, COALESCE(activo, 1));
    SET vId = LAST_INSERT_ID();
  ELSE
    UPDATE ST_Port SET Name = nombre, LOCODE = NULLIF(LOCODE, ''), City = vCiudad, State = vEstado, Country = vPais,
      IdCity = idCiudad, Active = COALESCE(activo, 1) WHERE IdPort = vId;
  END IF;
  REPLACE INTO ST_PortDestino (IdPort, IATA, Nombre, Name, Latitud, Longitud)
  VALUES (vId, NULLIF(IATA, ''), nombre, name, latitud, longitud);
  SELECT vId;
END //
-- clsDestinos.Consultar (the destinations page's search): the destinations of the country, state, city, LOCODE, names,
-- IATA code, coordinates and functions given (any when not given), active or not, in the page's grid order
CREATE OR REPLACE PROCEDURE ST_ConsultarDestinos(IN idPais INT, IN idEstado INT, IN idCiudad INT, IN LOCODE VARCHAR(20),
  IN nombre VARCHAR(110), IN IATA VARCHAR(10), IN activo TINYINT, IN culture VARCHAR(10), IN funcionesOficiales VARCHAR(100),
  IN funcionesSinRegistro VARCHAR(100), IN name VARCHAR(110), IN latitud VARCHAR(30), IN longitud VARCHAR(30))
BEGIN
  SELECT pa.IdCatalogo AS IdPais,
         CASE WHEN culture LIKE 'en%' THEN COALESCE(pa.Name, pa.Nombre, p.Country) ELSE COALESCE(pa.Nombre, p.Country) END AS Pais,
         es.IdCatalogo AS IdEstado,
         CASE WHEN culture LIKE 'en%' THEN COALESCE(es.Name, es.Nombre, p.State) ELSE COALESCE(es.Nombre, p.State) END AS Estado,
         p.IdCity AS IdCiudad,
         CASE WHEN culture LIKE 'en%' THEN COALESCE(ci.Name, ci.Nombre, p.City) ELSE COALESCE(ci.Nombre, p.City) END AS Ciudad, p.LOCODE, d.IATA, COALESCE(d.Nombre, p.Name) AS Nombre,
         COALESCE(d.Name, p.Name) AS Name, p.Active AS Activo, d.Latitud, d.Longitud, p.IdPort AS IdDestino
  FROM ST_Port p
  LEFT JOIN ST_PortDestino d ON d.IdPort = p.IdPort
  LEFT JOIN GT_CATALOGOS ci ON ci.IdCatalogo = p.IdCity
  LEFT JOIN GT_CATALOGOS es ON es.IdCatalogo = ci.IdCatalogoP
  LEFT JOIN GT_CATALOGOS pa ON pa.IdCatalogo = es.IdCatalogoP
  WHERE (activo IS NULL OR p.Active = activo)
    AND (idPais IS NULL OR pa.IdCatalogo = idPais)
    AND (idEstado IS NULL OR es.IdCatalogo = idEstado)
    AND (idCiudad IS NULL OR p.IdCity = idCiudad)
    AND (LOCODE IS NULL OR p.LOCODE LIKE LOCODE)
    AND (nombre IS NULL OR COALESCE(d.Nombre, p.Name) LIKE nombre)
    AND (name IS NULL OR COALESCE(d.Name, p.Name) LIKE name)
    AND (IATA IS NULL OR d.IATA = IATA)
    AND (latitud IS NULL OR d.Latitud LIKE latitud)
    AND (longitud IS NULL OR d.Longitud LIKE longitud)
    AND (funcionesOficiales IS NULL OR EXISTS (SELECT 1 FROM ST_FuncionesLOCODEXOrigenDestino f WHERE f.IdDestino = p.IdPort
         AND f.Oficial = 1 AND FIND_IN_SET(f.Codigo, funcionesOficiales) > 0))
    AND (funcionesSinRegistro IS NULL OR EXISTS (SELECT 1 FROM ST_FuncionesLOCODEXOrigenDestino f WHERE f.IdDestino = p.IdPort
         AND f.Oficial = 0 AND FIND_IN_SET(f.Codigo, funcionesSinRegistro) > 0))
  ORDER BY Pais, Estado, Ciudad, Nombre;
END //
-- clsDestinos: a destination's UN/LOCODE functions (read, removed, added one by one)
CREATE OR REPLACE PROCEDURE ST_ConsultarFuncionesLOCODEXOrigenDestino(IN idDestino INT)
BEGIN
  SELECT f.IdDestino, f.Codigo, f.Oficial FROM ST_FuncionesLOCODEXOrigenDestino f WHERE f.IdDestino = idDestino ORDER BY f.Codigo;
END //
CREATE OR REPLACE PROCEDURE ST_EliminarFuncionesLOCODEXOrigenDestino(IN idDestino INT)
BEGIN
  DELETE FROM ST_FuncionesLOCODEXOrigenDestino WHERE ST_FuncionesLOCODEXOrigenDestino.IdDestino = idDestino;
END //
CREATE OR REPLACE PROCEDURE ST_AplicarFuncionesLOCODEXOrigenDestino(IN idDestino INT, IN codigo VARCHAR(5), IN oficial TINYINT)
BEGIN
  REPLACE INTO ST_FuncionesLOCODEXOrigenDestino (IdDestino, Codigo, Oficial) VALUES (idDestino, codigo, COALESCE(oficial, 1));
END //
DELIMITER ;

-- The deposits page (Formas/Depositos.aspx, clsCuentasBancarias): deposits (D) and withdrawals (R) of a bank account
-- (ST_Movimiento of module 19), each with the account's balance after it (the latest one's is the account's balance, as
-- ST_ConsultarCuentasBancarias reads it)
DELIMITER //
-- clsCuentasBancarias.AplicarMovimiento: keeps a movement (new when idMovimiento is null; fecha yyyyMMdd HH:mm:ss) and
-- gives its id
CREATE OR REPLACE PROCEDURE ST_AplicarMovimientoCuentas(IN idMovimiento INT, IN idCuenta INT, IN idPedimento INT,
  IN referencia VARCHAR(50), IN fecha VARCHAR(30), IN importe DECIMAL(18,2), IN concepto VARCHAR(200), IN login VARCHAR(50),
  IN tipo CHAR(1))
BEGIN
  DECLARE vId INT DEFAULT idMovimiento;
  DECLARE vSaldo DECIMAL(18,2);
  DECLARE vSigno INT DEFAULT CASE WHEN tipo = 'R' THEN -1 ELSE 1 END;
  IF vId IS NULL OR vId <= 0 THEN
    SELECT COALESCE((SELECT m.Saldo FROM ST_Movimiento m WHERE m.IdCuenta = idCuenta AND m.Activo = 1
                     ORDER BY m.Fecha DESC, m.IdMovimiento DESC LIMIT 1), 0) INTO vSaldo;
    SELECT COALESCE(MAX(x.IdMovimiento), 0) + 1 INTO vId FROM ST_Movimiento x;
    INSERT INTO ST_Movimiento (IdMovimiento, IdCuenta, Fecha, Tipo, Referencia, Concepto, Importe, Saldo, Login, Activo)
    VALUES (vId, idCuenta, STR_TO_DATE(fecha, '%Y%m%d %H:%i:%s'), tipo, referencia, concepto, importe, vSaldo + vSigno * importe, login, 1);
  ELSE
    UPDATE ST_Movimiento m SET m.Saldo = m.Saldo - (CASE WHEN m.Tipo = 'R' THEN -1 ELSE 1 END) * m.Importe + vSigno * importe,
      m.Fecha = STR_TO_DATE(fecha, '%Y%m%d %H:%i:%s'), m.Tipo = tipo, m.Referencia = referencia, m.Concepto = concepto,
      m.Importe = importe, m.Login = login
    WHERE m.IdMovimiento = vId;
  END IF;
  SELECT vId;
END //
-- clsCuentasBancarias.EliminarMovimiento: a movement is cancelled, and with eliminarImagenes its images too (the files
-- Pag_AttachFile keeps for it as DocType Cash)
CREATE OR REPLACE PROCEDURE ST_EliminarMovimientoCuentas(IN idMovimiento INT, IN eliminarImagenes TINYINT)
BEGIN
  UPDATE ST_Movimiento SET Activo = 0 WHERE ST_Movimiento.IdMovimiento = idMovimiento;
  IF eliminarImagenes = 1 THEN
    UPDATE ST_AttachedFile f SET f.Active = 0 WHERE f.DocumentType = 'Cash' AND f.DocumentID = idMovimiento;
  END IF;
END //
-- clsCuentasBancarias.ConsultarSaldoMinimo: the account, when its balance is under its minimum balance
CREATE OR REPLACE PROCEDURE ST_ConsultarSaldoMinimo(IN idCuenta INT, IN activo TINYINT)
BEGIN
  SELECT c.IdCuenta, s.Saldo, c.MinimumBalance
  FROM ST_CuentasBancarias c
  JOIN (SELECT COALESCE((SELECT m.Saldo FROM ST_Movimiento m WHERE m.IdCuenta = idCuenta AND m.Activo = 1
                         ORDER BY m.Fecha DESC, m.IdMovimiento DESC LIMIT 1), 0) AS Saldo) s
  WHERE c.IdCuenta = idCuenta AND (activo IS NULL OR c.Activo = activo) AND c.MinimumBalance IS NOT NULL
    AND s.Saldo < c.MinimumBalance;
END //
-- clsCuentasBancarias.ConsultarMovimientos (the deposits page's search): the active movements of the account,
-- reference, day (yyyyMMdd), type, id and dates given, in the page's grid order; the date as the culture writes it
CREATE OR REPLACE PROCEDURE ST_ConsultarMovimientosCuentas(IN idCuenta VARCHAR(20), IN referencia VARCHAR(50), IN fecha VARCHAR(8),
  IN tipo VARCHAR(1), IN culture VARCHAR(10), IN idmovimiento INT, IN fechaInical DATETIME, IN fechaFinal DATETIME)
BEGIN
  SELECT c.NumeroCuenta, b.Nombre AS Banco, e.RazonSocial AS Entidad,
         CASE WHEN m.Tipo = 'R' THEN (CASE WHEN culture LIKE 'es%' THEN 'Retiro' ELSE 'Withdrawal' END)
              ELSE (CASE WHEN culture LIKE 'es%' THEN 'Depósito' ELSE 'Deposit' END) END AS TipoMovimiento,
         m.Referencia, DATE_FORMAT(m.Fecha, CASE WHEN culture LIKE 'es%' THEN '%d/%m/%Y %H:%i' ELSE '%m/%d/%Y %H:%i' END) AS Fecha,
         m.Importe, mo.Codigo AS Moneda, CAST(NULL AS CHAR(10)) AS Imagen, m.IdCuenta, c.Sucursal, e.RazonSocial, m.Tipo,
         m.Concepto, m.IdMovimiento, m.Saldo
  FROM ST_Movimiento m
  JOIN ST_CuentasBancarias c ON c.IdCuenta = m.IdCuenta
  LEFT JOIN GT_ENTIDADES e ON e.IdEntidad = c.IdEntidad
  LEFT JOIN GT_CATALOGOS b ON b.IdCatalogo = c.IdBanco
  LEFT JOIN GT_CATALOGOS mo ON mo.IdCatalogo = c.IdMoneda
  WHERE m.Activo = 1
    AND (idCuenta IS NULL OR m.IdCuenta = idCuenta)
    AND (referencia IS NULL OR m.Referencia LIKE CONCAT('%', referencia, '%'))
    AND (fecha IS NULL OR DATE(m.Fecha) = STR_TO_DATE(fecha, '%Y%m%d'))
    AND (tipo IS NULL OR m.Tipo = tipo)
    AND (idmovimiento IS NULL OR m.IdMovimiento = idmovimiento)
    AND (fechaInical IS NULL OR m.Fecha >= fechaInical)
    AND (fechaFinal IS NULL OR m.Fecha < fechaFinal + INTERVAL 1 DAY)
  ORDER BY m.Fecha DESC, m.IdMovimiento DESC;
END //
-- clsNotificaciones.ConsultarDestinatariosFinances: who a finance notification (a deposit or withdrawal, DW; a balance
-- under its minimum, BA) goes to: the acting user and the one who made the movement (id), users of the company, when the
-- company's notification settings name recipients for it (actores: their actors, comma separated), and with PER the
-- company's personalized addresses of the notice's area (modulo: DW or BA)
CREATE OR REPLACE PROCEDURE GT_ConsultarDestinatariosFinances(IN id INT, IN actores VARCHAR(500), IN login VARCHAR(50),
  IN idCompany INT, IN modulo VARCHAR(10))
BEGIN
  SELECT u.Email, COALESCE(u.IdiomaNotificacion, 'es') AS IdiomaNotificacion
  FROM GT_USERS u
  WHERE (u.Login = login OR u.Login = (SELECT m.Login FROM ST_Movimiento m WHERE m.IdMovimiento = id))
    AND u.Email IS NOT NULL AND REPLACE(COALESCE(actores, ''), ',', '') <> ''
    AND (idCompany IS NULL OR idCompany <= 0 OR EXISTS (SELECT 1 FROM GT_USUARIOSXENTIDADES ue WHERE ue.Login = u.Login AND ue.IdEntidad = idCompany))
  UNION
  SELECT c.Actor, COALESCE(c.IdiomaNotificacion, 'es') FROM GT_ConfiguracionNotificaciones c
  WHERE actores LIKE '%,PER,%' AND c.Personalizada = 1 AND c.Modulo = modulo AND c.IdCompany = idCompany;
END //
DELIMITER ;

-- An entity's punctuations (PunctuationEntidadDAL): a manual one given on Pag_PunctuateSupplier for a cause, under the
-- cause's evaluation criterion, with its event and who gave it
CREATE TABLE IF NOT EXISTS ST_PunctuationEntidad (
  IdPunctuation INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdEntidad INT NOT NULL,
  IdCriterioEvaluacion INT NULL,
  Punctuation INT NOT NULL DEFAULT 0,
  Fecha DATETIME NULL,
  Codigo VARCHAR(50) NULL,
  Evento VARCHAR(100) NULL,
  Login VARCHAR(50) NULL,
  ManualCreation TINYINT(1) NOT NULL DEFAULT 0,
  IdOrden INT NULL
);

-- The parts of a supplier (and the models of a customer) inspected at a location every so many receptions
-- (Pop_AddRelLocationPart, from the locations page; PackingListDetailBLL and BLPackageBLL count the receptions)
CREATE TABLE IF NOT EXISTS ST_RelPartLocationSupplier (
  IdLocation INT NOT NULL,
  IdPart INT NOT NULL,
  IdSupplier INT NOT NULL,
  Frequency INT NOT NULL DEFAULT 1,
  ReceptionCounter INT NOT NULL DEFAULT 0,
  PRIMARY KEY (IdLocation, IdPart, IdSupplier)
);
CREATE TABLE IF NOT EXISTS ST_RelModelLocationCustomer (
  IdLocation INT NOT NULL,
  IdModel INT NOT NULL,
  IdCustomer INT NOT NULL,
  Frequency INT NOT NULL DEFAULT 1,
  ReceptionCounter INT NOT NULL DEFAULT 0,
  PRIMARY KEY (IdLocation, IdModel, IdCustomer)
);

-- The errors the movement notices' validator answers with, by type and code, and their description (ErrorCatalogMovementNoticeDAL)
CREATE TABLE IF NOT EXISTS ST_ErrorCatalogMovementNotice (
  ErrorType INT NOT NULL,
  ErrorCode VARCHAR(10) NOT NULL,
  ErrorDescription VARCHAR(300) NOT NULL,
  PRIMARY KEY (ErrorType, ErrorCode)
);

-- The movement notice's print (ImpresionDocumentos Tipo ATR, MovementNoticeBLL.Report, ST_MovementNoticeReport): the notice's
-- header (Header: operation '1' entry / '2' exit, as its catalogue entry's sequence, the origin's and destination's
-- locations and RFCs; Barcode the space the print's PDF417 code goes in) and its lines (Details)
DELIMITER //
CREATE OR REPLACE PROCEDURE ST_MovementNoticeReport(IN IdMovementNotice INT)
BEGIN
  SELECT n.IdMovementNotice, n.Folio, n.ControlNumber, n.CreationDate, n.MovementDate, op.Sequence AS TipoOperacion,
         op.Descripcion AS Operacion, tt.Descripcion AS TipoTraslado, tm.Descripcion AS TipoMovimiento,
         o.NumeroUbicacion AS UbicacionOrigen, o.Domicilio AS DomicilioOrigen, eo.RazonSocial AS EntidadOrigen, eo.RFC AS RFCEntidadOrigen,
         d.NumeroUbicacion AS UbicacionDestino, d.Domicilio AS DomicilioDestino, ed.RazonSocial AS EntidadDestino, ed.RFC AS RFCEntidadDestino,
         n.Acknowledgement, n.NameElaborate, n.CURP, CAST(NULL AS BINARY) AS Barcode
  FROM ST_MovementNotice n
    LEFT JOIN ST_MovementNoticeLng op ON op.IdMovementNoticeLng = n.IdOperationType
    LEFT JOIN ST_MovementNoticeLng tt ON tt.IdMovementNoticeLng = n.IdMovementNoticeType
    LEFT JOIN ST_MovementNoticeLng tm ON tm.IdMovementNoticeLng = n.IdMovementType
    LEFT JOIN GT_UBICACIONES o ON o.IdUbicacion = n.IdOriginLocation LEFT JOIN GT_ENTIDADES eo ON eo.IdEntidad = o.IdEntidad
    LEFT JOIN GT_UBICACIONES d ON d.IdUbicacion = n.IdDestinationLocation LEFT JOIN GT_ENTIDADES ed ON ed.IdEntidad = d.IdEntidad
  WHERE n.IdMovementNotice = IdMovementNotice;
  SELECT m.Sequence, p.NumeroParteCompania AS NumeroParte, p.DescParte AS Descripcion, u.Codigo AS UnidadMedida, m.Quantity AS Cantidad,
         m.DollarValue AS ValorDolares
  FROM ST_MovementNoticeDetail m LEFT JOIN Parte p ON p.IdParte = m.IdPart LEFT JOIN GT_CATALOGOS u ON u.IdCatalogo = m.IdMeasurementUnit
  WHERE m.IdMovementNotice = IdMovementNotice ORDER BY m.Sequence, m.IdMovementNoticeDetail;
END //
DELIMITER ;
-- the lines of notice AT-2101 (two parts that leave the plant)
INSERT IGNORE INTO ST_MovementNoticeDetail (IdMovementNoticeDetail, IdMovementNotice, Sequence, IdPart, IdMeasurementUnit, Quantity, DollarValue)
SELECT 2101, 2101, 1, MIN(IdParte), NULL, 100, 1250 FROM Parte WHERE IdCompania = 1 HAVING MIN(IdParte) IS NOT NULL;
INSERT IGNORE INTO ST_MovementNoticeDetail (IdMovementNoticeDetail, IdMovementNotice, Sequence, IdPart, IdMeasurementUnit, Quantity, DollarValue)
SELECT 2102, 2101, 2, MAX(IdParte), NULL, 40, 860 FROM Parte WHERE IdCompania = 1 HAVING MAX(IdParte) IS NOT NULL;
-- the movement notice file generated for a location's data (RelatedFileMovementNoticeLocationBLL, Pag_MovementNoticeLocation)
CREATE TABLE IF NOT EXISTS ST_RelatedFileMovementNoticeLocation (
  IdRelatedFileMovementNoticeLocation INT AUTO_INCREMENT PRIMARY KEY,
  IdMovementNoticeLocation INT NOT NULL,
  FileNameGenerated VARCHAR(100) NOT NULL,
  SendDate DATETIME NOT NULL,
  Error TINYINT(1) NOT NULL DEFAULT 0
);
-- the attachment types the location's file and the validator's answer to it are kept under (AttachedFileToMovementNotice)
INSERT IGNORE INTO ST_AttachmentType (IdAttachmentType, TypeKey, DisplayName, DisplayNameEn, MaximumCount) VALUES
  (2103, 'Movement Notice Location', 'Aviso de domicilio', 'Movement notice location', 0),
  (2104, 'Movement Notice Location Acknowledgment', 'Acuse del aviso de domicilio', 'Movement notice location acknowledgment', 0);
-- clsUbicacion.ConsultarAdministradores (the AUD actor of the invoice, order and transport document notifications): the
-- users who administer a location, those linked to it (Accesos?IdUbicacion=)
DELIMITER //
CREATE OR REPLACE PROCEDURE GT_ConsultarAdministradoresXUbicacion(IN IdUbicacion INT)
BEGIN
  SELECT u.Login, u.Email, COALESCE(u.IdiomaNotificacion, 'es') AS IdiomaNotificacion
  FROM GT_UbicacionesXUsuario x JOIN GT_USERS u ON u.Login = x.Login
  WHERE x.IdUbicacion = IdUbicacion AND x.Activo = 1 AND u.Active = 1;
END //
DELIMITER ;
-- WSTransfer's Entities and Locations documents (EntidadBLL, UbicacionBLL): their types without XSD or XSLT
INSERT IGNORE INTO ST_WebService (IdWebService, WebServiceName, Name, Url, Xsd, Xslt, DisplayName, Active) VALUES
  (2101, 'WSTransfer', 'Entities', NULL, '', '', 'Entidades', 1), (2102, 'WSTransfer', 'Locations', NULL, '', '', 'Ubicaciones', 1);
