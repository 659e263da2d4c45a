-- Module 09 (max/min and inventory targets): the rights its pages check and the menu's options (GT_OBJECTS, granted to
-- the seeded administrator's group 1), the tables of the max/min configurations (header, chain of locations, contacts,
-- carriers, history), the merchandise requests' history, the inventory by location, the materials' target quantities
-- and the customer inventories, the target inventory report's procedure, and a few rows of what the pages list.
-- Re-runnable.

-- Pages (Type P, the menu's Role) and the rights inside them (Type R). The ids the pages check: Pag_MaxMinConfiguration
-- 1156 (1157 apply, 1158 search), the merchandise requests 1159 (1160 search, 1161 confirm, 1162 authorize, 1163
-- reject; Pag_MaxMinMerchandiseRequestMenu, Pag_SearchMaxMinMerchandiseRequest, Pag_MaxMinConfirmation), 1232 the
-- requests' exceptions, Pag_MaxMinConsole 1164, Pag_TargetInventory 1561 (1562 edit the target quantity),
-- TargetInventoryReport 1566, Pag_CustomerInventorySearch 1791; the pages that check none get ids of module 09
-- (10901-10904).
INSERT IGNORE INTO GT_OBJECTS (IdObject, IdObjectP, Type, Nombre, Name, Url) VALUES
  (1156, NULL, 'P', 'Configuración de máximos y mínimos', 'Max/min configuration', '/WEB/Forms/Pag_MaxMinConfiguration.aspx'),
  (1157, 1156, 'R', 'Guardar configuraciones de máximos y mínimos', 'Apply max/min configurations', NULL),
  (1158, 1156, 'R', 'Buscar configuraciones de máximos y mínimos', 'Search max/min configurations', NULL),
  (10901, NULL, 'P', 'Buscar configuraciones de máximos y mínimos', 'Search max/min configurations', '/WEB/Forms/Pag_SearchMaxMinConfiguration.aspx'),
  (1159, NULL, 'P', 'Solicitudes de mercancía de máximos y mínimos', 'Max/min merchandise requests', '/WEB/Forms/Pag_MaxMinMerchandiseRequestMenu.aspx'),
  (1160, 1159, 'R', 'Buscar solicitudes de mercancía', 'Search merchandise requests', NULL),
  (1161, 1159, 'R', 'Confirmar solicitudes de mercancía', 'Confirm merchandise requests', NULL),
  (1162, 1159, 'R', 'Autorizar solicitudes de mercancía', 'Authorize merchandise requests', NULL),
  (1163, 1159, 'R', 'Rechazar solicitudes de mercancía', 'Reject merchandise requests', NULL),
  (1232, 1159, 'R', 'Excepciones de solicitudes de mercancía', 'Exceptions of merchandise requests', NULL),
  (10902, NULL, 'P', 'Buscar solicitudes de mercancía', 'Search merchandise requests', '/WEB/Forms/Pag_SearchMaxMinMerchandiseRequest.aspx'),
  (1164, NULL, 'P', 'Máximo mínimo console', 'Max min console', '/WEB/Forms/Pag_MaxMinConsole.aspx'),
  (1561, NULL, 'P', 'Inventario objetivo', 'Target inventory', '/WEB/Forms/Pag_TargetInventory.aspx'),
  (1562, 1561, 'R', 'Editar la cantidad objetivo', 'Edit the target quantity', NULL),
  (1566, NULL, 'P', 'Inventario objetivo contra inventario físico', 'Target against physical inventory', '/WEB/Reports/TargetInventoryReport.aspx'),
  (1791, NULL, 'P', 'Buscar inventarios de clientes', 'Search customer inventories', '/WEB/Forms/Pag_CustomerInventorySearch.aspx'),
  (10903, NULL, 'P', 'Inventario de cliente', 'Customer inventory', '/WEB/Forms/Pag_CustomerInventory.aspx'),
  (10904, NULL, 'P', 'Seleccionar evento de máximos y mínimos', 'Select a max/min event', '/WEB/Forms/SelectMaxMinEvent.aspx');
INSERT IGNORE INTO GT_OBJECTSXGROUPS (IdGroup, IdObject) VALUES
  (1, 1156), (1, 1157), (1, 1158), (1, 10901), (1, 1159), (1, 1160), (1, 1161), (1, 1162), (1, 1163), (1, 1232),
  (1, 10902), (1, 1164), (1, 1561), (1, 1562), (1, 1566), (1, 1791), (1, 10903), (1, 10904);
