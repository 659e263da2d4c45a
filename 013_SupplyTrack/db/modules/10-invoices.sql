-- Module 10 (commercial invoices: the invoices' redirector, the old, lite and same-invoice forms, invoice templates,
-- items, references, proformas, the pedimento's invoices and the invoices report): the rights its pages check and the
-- menu's options (GT_OBJECTS, granted to the seeded administrator's group 1), the module's own tables and a few rows
-- of what its pages list. Re-runnable.

-- Pages (Type P, the menu's Role) and the rights inside them (Type R). The ids the pages check: OldFacturas 742 (sale)
-- / 775 (purchase) with 746/779 apply and 747/780 search; Pag_AddSameInvoice 1091 (1093 SCM), 1089 unit price;
-- Pag_FacturasLite 1694 (purchase) / 1695 (sale), 1697-1702 open, cancel and close; Pag_InvoiceTemplate 1643 apply
-- (1644 delete); Pag_ReporteFacturas 1685 (purchase) / 1686 (sale); the item popups 1607/1608/1610/1611/1784/1785;
-- ConsultaPorParteFacturas 837 (846 add); the Facturas redirector checks none: 11001.
INSERT IGNORE INTO GT_OBJECTS (IdObject, IdObjectP, Type, Nombre, Name, Url) VALUES
  (11001, NULL, 'P', 'Facturas', 'Invoices', '/Formas/Facturas.aspx'),
  (742, NULL, 'P', 'Facturas de venta', 'Sales invoices', '/Forms/OldFacturas.aspx?TipoFactura=V'),
  (746, 742, 'R', 'Generar facturas de venta', 'Apply sales invoices', NULL),
  (747, 742, 'R', 'Consultar facturas de venta', 'Search sales invoices', NULL),
  (775, NULL, 'P', 'Facturas de compra', 'Purchase invoices', '/Forms/OldFacturas.aspx?TipoFactura=C'),
  (779, 775, 'R', 'Generar facturas de compra', 'Apply purchase invoices', NULL),
  (780, 775, 'R', 'Consultar facturas de compra', 'Search purchase invoices', NULL),
  (1091, NULL, 'P', 'Factura igual', 'Same invoice', '/WEB/Forms/Pag_AddSameInvoice.aspx'),
  (1093, 1091, 'R', 'Factura igual SCM', 'Same invoice SCM', NULL),
  (1089, 1091, 'R', 'Editar precio unitario', 'Edit unit price', NULL),
  (1694, NULL, 'P', 'Factura de compra lite', 'Purchase invoice lite', '/WEB/Forms/Pag_FacturasLite.aspx?Compra=1'),
  (1695, NULL, 'P', 'Factura de venta lite', 'Sales invoice lite', '/WEB/Forms/Pag_FacturasLite.aspx?Compra=0'),
  (1697, 1694, 'R', 'Abrir factura de compra', 'Open purchase invoice', NULL),
  (1698, 1694, 'R', 'Cancelar factura de compra', 'Cancel purchase invoice', NULL),
  (1699, 1694, 'R', 'Cerrar factura de compra', 'Close purchase invoice', NULL),
  (1700, 1695, 'R', 'Abrir factura de venta', 'Open sales invoice', NULL),
  (1701, 1695, 'R', 'Cancelar factura de venta', 'Cancel sales invoice', NULL),
  (1702, 1695, 'R', 'Cerrar factura de venta', 'Close sales invoice', NULL),
  (1643, NULL, 'P', 'Plantillas de factura', 'Invoice templates', '/WEB/Forms/Pag_InvoiceTemplate.aspx'),
  (1644, 1643, 'R', 'Borrar plantillas de factura', 'Delete invoice templates', NULL),
  (1685, NULL, 'P', 'Reporte de facturas de compra', 'Purchase invoices report', '/WEB/Reports/Pag_ReporteFacturas.aspx?Compra=1'),
  (1686, NULL, 'P', 'Reporte de facturas de venta', 'Sales invoices report', '/WEB/Reports/Pag_ReporteFacturas.aspx?Compra=0'),
  (1607, NULL, 'R', 'Editar partida de factura de compra', 'Edit purchase invoice item', NULL),
  (1608, NULL, 'R', 'Editar partida de factura de venta', 'Edit sales invoice item', NULL),
  (1610, NULL, 'R', 'Editar partida autorizada de compra', 'Edit authorized purchase item', NULL),
  (1611, NULL, 'R', 'Editar partida autorizada de venta', 'Edit authorized sales item', NULL),
  (1784, NULL, 'R', 'Campos COVE de compra', 'Purchase COVE fields', NULL),
  (1785, NULL, 'R', 'Campos COVE de venta', 'Sales COVE fields', NULL),
  (837, NULL, 'P', 'Consulta certificado de origen', 'Certificate of origin search', NULL),
  (846, 837, 'R', 'Agregar facturas al certificado', 'Add invoices to the certificate', NULL);
INSERT IGNORE INTO GT_OBJECTSXGROUPS (IdGroup, IdObject) VALUES
  (1, 11001), (1, 742), (1, 746), (1, 747), (1, 775), (1, 779), (1, 780), (1, 1091), (1, 1093), (1, 1089), (1, 1694),
  (1, 1695), (1, 1697), (1, 1698), (1, 1699), (1, 1700), (1, 1701), (1, 1702), (1, 1643), (1, 1644), (1, 1685),
  (1, 1686), (1, 1607), (1, 1608), (1, 1610), (1, 1611), (1, 1784), (1, 1785), (1, 837), (1, 846);

-- Banks (CatBankDAL): the invoice forms' bank list
CREATE TABLE IF NOT EXISTS CatBank (
  IdCatalog INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Name VARCHAR(100) NOT NULL,
  Description VARCHAR(200) NULL,
  Active TINYINT(1) NOT NULL DEFAULT 1
);
INSERT IGNORE INTO CatBank (IdCatalog, Name, Description) VALUES (1, 'BANAMEX', 'Banco Nacional de Mexico'), (2, 'BBVA', 'BBVA Mexico');
-- Payment terms (CatPaymentConditionDAL) and retentions (CatRetentionDAL) of the invoice forms
CREATE TABLE IF NOT EXISTS CatPaymentCondition (
  IdCatalog INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Name VARCHAR(100) NOT NULL,
  Description VARCHAR(200) NULL,
  Active TINYINT(1) NOT NULL DEFAULT 1
);
INSERT IGNORE INTO CatPaymentCondition (IdCatalog, Name, Description) VALUES (1, 'NET30', '30 dias'), (2, 'NET60', '60 dias');
CREATE TABLE IF NOT EXISTS CatRetention (
  IdCatalog INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Name VARCHAR(100) NOT NULL,
  Description VARCHAR(200) NULL,
  Active TINYINT(1) NOT NULL DEFAULT 1
);
INSERT IGNORE INTO CatRetention (IdCatalog, Name, Description) VALUES (1, 'ISR', 'Retencion ISR'), (2, 'IVA', 'Retencion IVA');

-- The company's invoice settings (SettingsDAL.SelectCompany): autogenerated lite invoice numbers, default templates,
-- zero unit prices, weights and bulks from the part, the item category, the weight shown (N net, G gross)
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS CalculateWeightBulks TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS AutogenerateSaleInvoiceNumberLite TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS AutogeneratePurchaseInvoiceNumberLite TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS ShowAutogenerateSaleInvoiceNumberLite TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS ShowAutogeneratePurchaseInvoiceNumberLite TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS IdDefaultInvoiceTemplateSale INT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS IdDefaultInvoiceTemplatePurchase INT NULL;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS DateRangeMandatoryCostMethod TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS AllowZeroUnitaryPrice TINYINT(1) NOT NULL DEFAULT 1;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS DisplayItemCategory TINYINT(1) NOT NULL DEFAULT 0;
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS ShowWeightAs CHAR(1) NOT NULL DEFAULT 'N';
ALTER TABLE Settings ADD COLUMN IF NOT EXISTS IdCurrency INT NULL;  -- the company's default currency (CatCurrency)

-- Invoice templates (InvoiceTemplateDAL, Pag_InvoiceTemplate): the header values a company's new purchase (Compra 1)
-- or sales invoice starts from, and its number pattern (prefix, sequence length, start number)
CREATE TABLE IF NOT EXISTS ST_InvoiceTemplate (
  IdInvoiceTemplate INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdCompany INT NOT NULL,
  TemplateName VARCHAR(100) NOT NULL,
  Compra TINYINT(1) NOT NULL DEFAULT 1,
  IdUbicacionProveedorCliente INT NULL,  -- GT_UBICACIONES: the supplier's (purchase) or customer's (sale) location
  IdUbicacion INT NULL,                  -- GT_UBICACIONES: the destination
  SequenceLength INT NOT NULL DEFAULT 0,
  PatternPrefix VARCHAR(20) NULL,
  StartNumber INT NOT NULL DEFAULT 0,
  IdIncoterm INT NULL,
  IdMoneda INT NULL,
  IdTransportista INT NULL,              -- GT_ENTIDADES: the carrier
  IdPaymentTerms INT NULL,               -- CatPaymentCondition
  LeyendaAmericana VARCHAR(1000) NULL,
  LeyendaMexicana VARCHAR(1000) NULL,
  ModifiedDate DATETIME NULL,
  ModifedUser VARCHAR(50) NULL,
  IdCompanyShipper INT NULL,
  IdDeliverTo INT NULL
);
INSERT IGNORE INTO ST_InvoiceTemplate (IdInvoiceTemplate, IdCompany, TemplateName, Compra, SequenceLength, PatternPrefix, StartNumber, IdMoneda, IdPaymentTerms, ModifedUser) VALUES
  (1, 1, 'IMPORTACION USD', 1, 6, 'IMP', 1, 2, 1, 'admin'),
  (2, 1, 'EXPORTACION USD', 0, 6, 'EXP', 1, 2, 2, 'admin');

-- The retentions of an invoice (RelRetentionInvoiceDAL): CatRetention and amount
CREATE TABLE IF NOT EXISTS ST_RelRetentionInvoice (
  IdRelRetentionInvoice INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdInvoice INT NOT NULL,                -- Factura
  IdRetention INT NOT NULL,              -- CatRetention
  Amount DECIMAL(18,4) NOT NULL DEFAULT 0
);

-- The invoices report (Pag_ReporteFacturas through clsFacturas.GetReporteFacturas): the company's purchase (Compra '1') or
-- sales invoices by number, COVE, supplier, customer, status (0 all, 1 open, 2 closed or cancelled), invoice dates (yyyyMMdd) and pedimento, with the
-- pedimento that holds each (FacturaXPedimento); the other filters of the page are taken and not applied here.
DELIMITER //
CREATE OR REPLACE PROCEDURE ST_GetInvoicesReport(IN BusquedaAvanzada VARCHAR(10), IN NumeroFactura VARCHAR(50),
  IN Cove VARCHAR(50), IN IdProveedor INT, IN IdCliente INT, IN IdEnviadoPor INT, IN IdEnviadoA INT, IN Estatus VARCHAR(10),
  IN NumeroParte VARCHAR(50), IN CoveInicial VARCHAR(8), IN CoveFinal VARCHAR(8), IN FacturaInicial VARCHAR(8),
  IN FacturaFinal VARCHAR(8), IN FacturasPedimentos VARCHAR(10), IN NumeroPedimento VARCHAR(20), IN IdPatente INT,
  IN IdAduanaDespacho INT, IN IdAduanaES INT, IN IdTransportista INT, IN Contenedor VARCHAR(50), IN IdTransporteEntrada INT,
  IN IdTransporteSalida INT, IN IdRegimen INT, IN IdClavePedimento INT, IN TipoPedimento VARCHAR(10), IN PagoInicial VARCHAR(8),
  IN PagoFinal VARCHAR(8), IN AperturaInicial VARCHAR(8), IN AperturaFinal VARCHAR(8), IN ValidacionInicial VARCHAR(8),
  IN ValidacionFinal VARCHAR(8), IN RemesaInicial VARCHAR(8), IN RemesaFinal VARCHAR(8), IN IdCompany INT,
  IN TipoSession VARCHAR(10), IN Cultura VARCHAR(10), IN Compra VARCHAR(1), IN IntervalDefaultInvoice VARCHAR(10),
  IN Proveedor VARCHAR(200), IN Cliente VARCHAR(200), IN EnviadoPor VARCHAR(200), IN EnviadoA VARCHAR(200),
  IN Transportista VARCHAR(200), IN IdEntidad INT)
BEGIN
  SELECT f.IdFactura, f.NumeroFactura, f.IndicadorEstado AS Estatus, f.FechaFactura, f.ValorDolar AS ValorUSD,
         p.NumeroEntidad AS Proveedor, c.NumeroEntidad AS Cliente, m.CodigoISO3 AS Moneda, f.Total, f.EDocument AS Cove,
         COALESCE(fp.IdPrepedimento, 0) AS IdPedimento, pe.NumeroPedimento, pe.TipoOperacion AS IdTipoOperacion
  FROM Factura f
  LEFT JOIN GT_ENTIDADES p ON p.IdEntidad = f.IdProveedor
  LEFT JOIN GT_ENTIDADES c ON c.IdEntidad = f.IdCliente
  LEFT JOIN CatCurrency m ON m.IdCatalog = f.IdMoneda
  LEFT JOIN FacturaXPedimento fp ON fp.IdFactura = f.IdFactura
  LEFT JOIN GT_Prepedimento pe ON pe.IdPrepedimento = fp.IdPrepedimento
  WHERE f.IdCompania = IdCompany AND f.Activo = 1
    AND (Compra IS NULL OR Compra = '' OR f.Compra = (Compra = '1'))
    AND (NumeroFactura IS NULL OR NumeroFactura = '' OR f.NumeroFactura LIKE CONCAT('%', NumeroFactura, '%'))
    AND (Cove IS NULL OR Cove = '' OR f.EDocument = Cove)
    AND (IdProveedor IS NULL OR IdProveedor <= 0 OR f.IdProveedor = IdProveedor)
    AND (IdCliente IS NULL OR IdCliente <= 0 OR f.IdCliente = IdCliente)
    AND (Estatus IS NULL OR Estatus IN ('', '0') OR (Estatus = '1' AND f.IndicadorEstado = 'O') OR (Estatus = '2' AND f.IndicadorEstado <> 'O'))
    AND (FacturaInicial IS NULL OR FacturaInicial = '' OR f.FechaFactura >= STR_TO_DATE(FacturaInicial, '%Y%m%d'))
    AND (FacturaFinal IS NULL OR FacturaFinal = '' OR f.FechaFactura < STR_TO_DATE(FacturaFinal, '%Y%m%d') + INTERVAL 1 DAY)
    AND (NumeroPedimento IS NULL OR NumeroPedimento = '' OR pe.NumeroPedimento = NumeroPedimento)
  ORDER BY f.FechaFactura DESC, f.NumeroFactura;
END //
DELIMITER ;

-- Tariff items of the country the invoice item popups look a typed tariff item up in (FraccionBLL.GetFraccionByFraccionNumber
-- with IdPais 193, as Pop_AddEditItemLite and Pop_AddEditInvoiceItem pass it for Mexico's tariff)
INSERT IGNORE INTO GT_Fracciones (IdFraccion, IdPais, Fraccion, Descripcion, IdUMT, Arancel, Activo) VALUES
  (11001, 193, '73181599', 'Los demás tornillos y pernos', 70701, 5, 1),
  (11002, 193, '72091601', 'Laminados planos de hierro o acero sin alear', 70701, 0, 1);

-- The invoices of a pedimento (FacturasXPrepedimento through clsPrepedimento.ConsultarFacturasSAAIM3): the invoices
-- FacturaXPedimento links to it, with the supplier (purchase) or customer (sale), currency and values, and the type
-- (C purchase / V sale) their link to Facturas.aspx carries.
DELIMITER //
CREATE OR REPLACE PROCEDURE GT_ConsultarFacturasPedimentoSAAIM3(IN idPrepedimento INT, IN idPaisOperacion INT, IN culture VARCHAR(10))
BEGIN
  SELECT f.IdFactura, f.NumeroFactura, e.RazonSocial, e.RFC, f.FechaFactura, i.Name AS Incoterm, m.CodigoISO3 AS Moneda,
         f.Total AS ValorFactura, f.FactorMoneda, f.ValorDolar AS ValorUSD, f.Subtotal AS ValorComercial,
         f.ValorDolar AS ValorAduana, CASE WHEN f.Compra = 1 THEN 'C' ELSE 'V' END AS TipoFactura
  FROM FacturaXPedimento fp
  JOIN Factura f ON f.IdFactura = fp.IdFactura
  LEFT JOIN GT_ENTIDADES e ON e.IdEntidad = CASE WHEN f.Compra = 1 THEN f.IdProveedor ELSE f.IdCliente END
  LEFT JOIN CatIncoterm i ON i.IdCatalog = f.IdIncoterm
  LEFT JOIN CatCurrency m ON m.IdCatalog = f.IdMoneda
  WHERE fp.IdPrepedimento = idPrepedimento
  ORDER BY f.NumeroFactura;
END //
DELIMITER ;

-- The differences in a pedimento's contributions (tax, payment form, amount) that Pop_ViewTaxesDifferences lists and
-- edits, against the SAAI M3 contributions of the pedimento (GT_ContribucionesXPedimentoSAAIM3)
CREATE TABLE IF NOT EXISTS GT_DiferenciasContribucionesXPedimento (
  IdDiferencia INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdPrepedimento INT NOT NULL,
  IdCuota INT NOT NULL,                  -- GT_Cuotas: the contribution
  IdFormaPago INT NOT NULL,              -- GT_FormasPago: the payment form
  Importe DECIMAL(18,2) NOT NULL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS GT_FormasPago (    -- the pedimento's payment forms (SAT's keys)
  IdFormaPago INT NOT NULL PRIMARY KEY,
  Clave VARCHAR(3) NOT NULL,
  Descripcion VARCHAR(100) NOT NULL
);
INSERT IGNORE INTO GT_FormasPago (IdFormaPago, Clave, Descripcion) VALUES (0, '0', 'Efectivo'), (6, '6', 'Pago previo'), (21, '21', 'Credito IVA e IEPS');
INSERT IGNORE INTO GT_DiferenciasContribucionesXPedimento (IdDiferencia, IdPrepedimento, IdCuota, IdFormaPago, Importe) VALUES
  (1, 9001, 10301, 0, 150), (2, 9001, 10302, 0, 1200);
DELIMITER //
CREATE OR REPLACE PROCEDURE GT_ConsultarDiferenciasContribucionesXPedimento(IN idPrepedimento INT)
BEGIN
  SELECT d.IdCuota, d.IdFormaPago, q.Clave AS Contribucion, fp.Descripcion AS FormaPago, d.Importe,
         COALESCE((SELECT SUM(s.Importe) FROM GT_ContribucionesXPedimentoSAAIM3 s
                   WHERE s.IdPrepedimento = d.IdPrepedimento AND s.IdCuota = d.IdCuota AND s.IdFormaPago = d.IdFormaPago), 0) AS ImporteSAAIM3,
         d.Importe - COALESCE((SELECT SUM(s.Importe) FROM GT_ContribucionesXPedimentoSAAIM3 s
                   WHERE s.IdPrepedimento = d.IdPrepedimento AND s.IdCuota = d.IdCuota AND s.IdFormaPago = d.IdFormaPago), 0) AS Diferencia
  FROM GT_DiferenciasContribucionesXPedimento d
  LEFT JOIN GT_Cuotas q ON q.IdCuota = d.IdCuota
  LEFT JOIN GT_FormasPago fp ON fp.IdFormaPago = d.IdFormaPago
  WHERE d.IdPrepedimento = idPrepedimento
  ORDER BY q.Clave;
END //
DELIMITER ;
