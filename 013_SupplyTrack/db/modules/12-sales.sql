-- Module 12 (sales invoices, CFDI and foreign trade complement): the rights its pages check and the menu's options
-- (GT_OBJECTS, granted to the seeded administrator's group 1), the CFD folios' table, and a few rows of what the
-- pages list. Re-runnable.

-- Pages (Type P, the menu's Role) and the rights inside them (Type R). The ids the pages check: the sales invoice
-- (FacturaVentaBLL) 742 access, 746 add and apply, 747 search, 1144 approve; inside Pag_AddSaleInvoice 1145 audit,
-- 1146 create order, 1303 edit the commercial terms, 1520 reopen, 1627 e-document, 1632/1633 audit number, 803 carrier
-- documents; Pag_CompleteInvoiceCFDI 1091 (1093 SCM); Pop_CFDIComplementoComercioExterior 1583; the CFDI searches 1660;
-- Pag_Adenda 1720; ReporteVentasDesglose 1588; the pages that check none get ids of module 12 (11201-11206).
INSERT IGNORE INTO GT_OBJECTS (IdObject, IdObjectP, Type, Nombre, Name, Url) VALUES
  (742, NULL, 'P', 'Facturas de venta', 'Sales invoices', '/WEB/Forms/Pag_SaleInvoiceMenu.aspx'),
  (746, 742, 'R', 'Generar facturas de venta', 'Apply sales invoices', NULL),
  (747, 742, 'R', 'Consultar facturas de venta', 'Search sales invoices', NULL),
  (1144, 742, 'R', 'Autorizar facturas de venta', 'Approve sales invoices', NULL),
  (1145, 742, 'R', 'Auditar facturas de venta', 'Audit sales invoices', NULL),
  (1146, 742, 'R', 'Crear orden desde factura', 'Create order from invoice', NULL),
  (1303, 742, 'R', 'Editar términos comerciales', 'Edit commercial terms', NULL),
  (1520, 742, 'R', 'Reabrir facturas', 'Reopen invoices', NULL),
  (1627, 742, 'R', 'Documento electrónico', 'Electronic document', NULL),
  (1632, 742, 'R', 'Ver número de auditoría', 'See audit number', NULL),
  (1633, 742, 'R', 'Editar número de auditoría', 'Edit audit number', NULL),
  (803, 742, 'R', 'Documentos de transportista', 'Carrier documents', NULL),
  (1091, NULL, 'P', 'Completar factura CFDI', 'Complete CFDI invoice', '/WEB/Forms/Pag_CompleteInvoiceCFDI.aspx'),
  (1093, 1091, 'R', 'Completar factura CFDI SCM', 'Complete CFDI invoice SCM', NULL),
  (1583, 1091, 'R', 'Complemento de comercio exterior', 'Foreign trade complement', NULL),
  (1660, NULL, 'P', 'Buscar facturas CFDI', 'Search CFDI invoices', '/WEB/Forms/Pag_SearchSaleInvoiceCFDI.aspx'),
  (1720, NULL, 'P', 'Adenda', 'Addenda', '/WEB/Forms/Pag_Adenda.aspx'),
  (1588, NULL, 'P', 'Reporte de ventas desglosado', 'Sales breakdown report', '/WEB/Reports/ReporteVentasDesglose.aspx'),
  (11201, NULL, 'P', 'Folios CFD', 'CFD folios', '/WEB/Forms/Pag_AddFoliosCFD.aspx'),
  (11202, NULL, 'P', 'Cargar CFDI', 'Load CFDI', '/WEB/Forms/Pag_LoadCfdi.aspx'),
  (11203, NULL, 'P', 'Comercio exterior', 'Foreign trade', '/WEB/Forms/Pag_ComercioExterior.aspx'),
  (11204, NULL, 'P', 'Completar factura', 'Complete invoice', '/WEB/Forms/Pag_CompleteInvoice.aspx'),
  (11205, NULL, 'P', 'Selección de transportista', 'Carrier selection', '/WEB/Forms/Pag_SaleCarrierSelection.aspx'),
  (11206, NULL, 'P', 'Buscar facturas de venta', 'Search sales invoices', '/WEB/Forms/Pag_SearchSaleInvoice.aspx');
INSERT IGNORE INTO GT_OBJECTSXGROUPS (IdGroup, IdObject) VALUES
  (1, 742), (1, 746), (1, 747), (1, 1144), (1, 1145), (1, 1146), (1, 1303), (1, 1520), (1, 1627), (1, 1632),
  (1, 1633), (1, 803), (1, 1091), (1, 1093), (1, 1583), (1, 1660), (1, 1720), (1, 1588), (1, 11201), (1, 11202),
  (1, 11203), (1, 11204), (1, 11205), (1, 11206);
