-- SupplyTrack on MariaDB: the outside services' rows pointing at the stand-ins (stubs/VucemServer, stubs/AnamServer).
-- __VUCEM_PORT__ / __ANAM_PORT__ are replaced by scripts/start.sh (PORT+1 / PORT+2). Re-runnable: rows are added when
-- missing; the addresses are set again (the port may change from one start to the next).

-- The DB settings the code reads to name the rows. ExternalAPIBLL.GetAPIId(name) and NManifestacionValorBLL.GetWSId(name)
-- need a setting whose Key is the row's name; ApplicationSettings.RecibirCoveService, ConsultarRespuestaCoveService,
-- WSSENTMV, WSSTATUSMV and WSACUSEMV give the row's name as Value (Value = Key: one row serves both look-ups).
INSERT INTO AppSettings ([Key], Value, Description, Type, Category, Active) VALUES
  ('GETTOKENAVC', 'GETTOKENAVC', 'ExternalAPI row: ANAM token', 'string', 'ExternalAPI', 1),
  ('POSTAVC', 'POSTAVC', 'ExternalAPI row: ANAM register AVC', 'string', 'ExternalAPI', 1),
  ('UPDATEAVC', 'UPDATEAVC', 'ExternalAPI row: ANAM update AVC', 'string', 'ExternalAPI', 1),
  ('DELETEAVC', 'DELETEAVC', 'ExternalAPI row: ANAM delete AVC', 'string', 'ExternalAPI', 1),
  ('GETAVC', 'GETAVC', 'ExternalAPI row: ANAM AVC status', 'string', 'ExternalAPI', 1),
  ('POSTPEDAVC', 'POSTPEDAVC', 'ExternalAPI row: ANAM add pedimentos to an AVC', 'string', 'ExternalAPI', 1),
  ('DELPEDAVC', 'DELPEDAVC', 'ExternalAPI row: ANAM remove pedimentos from an AVC', 'string', 'ExternalAPI', 1),
  ('RecibirCoveService', 'RecibirCoveService', 'WebServiceExternal row: VUCEM COVE reception', 'string', 'WebServiceExternal', 1),
  ('ConsultarRespuestaCoveService', 'ConsultarRespuestaCoveService', 'WebServiceExternal row: VUCEM COVE answer', 'string', 'WebServiceExternal', 1),
  ('WSSENTMV', 'WSSENTMV', 'WebServiceExternal row: VUCEM manifestación de valor (registro)', 'string', 'WebServiceExternal', 1),
  ('WSSTATUSMV', 'WSSTATUSMV', 'WebServiceExternal row: VUCEM manifestación de valor (estatus)', 'string', 'WebServiceExternal', 1),
  ('WSACUSEMV', 'WSACUSEMV', 'WebServiceExternal row: VUCEM manifestación de valor (acuse)', 'string', 'WebServiceExternal', 1)
ON DUPLICATE KEY UPDATE Active = 1;

-- ANAM (AvcServer's paths). HTTPMethod: 0 GET, 1 POST, 2 PUT, 3 DELETE. AlwaysMultipartFormData = 1 where the caller
-- sets no ExternalAPI.Data (token, GETAVC): CallURL only sends those with it and some request parameter.
INSERT INTO ExternalAPI (Name, URL, HTTPMethod, AlwaysMultipartFormData) VALUES
  ('GETTOKENAVC', 'http://127.0.0.1:__ANAM_PORT__/token', 1, 1),
  ('POSTAVC', 'http://127.0.0.1:__ANAM_PORT__/avc', 1, 0),
  ('UPDATEAVC', 'http://127.0.0.1:__ANAM_PORT__/avc/{0}', 2, 0),
  ('DELETEAVC', 'http://127.0.0.1:__ANAM_PORT__/avc', 3, 0),
  ('GETAVC', 'http://127.0.0.1:__ANAM_PORT__/avc/{0}', 0, 1),
  ('POSTPEDAVC', 'http://127.0.0.1:__ANAM_PORT__/avc/pedimentos', 1, 0),
  ('DELPEDAVC', 'http://127.0.0.1:__ANAM_PORT__/avc/pedimentos', 3, 0)
ON DUPLICATE KEY UPDATE URL = VALUES(URL), HTTPMethod = VALUES(HTTPMethod), AlwaysMultipartFormData = VALUES(AlwaysMultipartFormData);

-- The token's form fields, from the FIEL's ANAMUser / ANAMPassword (ExternalAPIParameterBLL.GetDynamicParameterValue).
INSERT INTO ExternalAPIParameter (IdExternalAPI, Name, Value, ParameterType)
SELECT a.IdExternalAPI, f.Name, f.Value, NULL FROM ExternalAPI a
  JOIN (SELECT 'username' AS Name, '#username' AS Value UNION ALL SELECT 'password', '#password') f
WHERE a.Name = 'GETTOKENAVC'
  AND NOT EXISTS (SELECT 1 FROM ExternalAPIParameter p WHERE p.IdExternalAPI = a.IdExternalAPI AND p.Name = f.Name);

-- The JSON body (ExternalAPI.Data) of the calls that send one: RequestBody (4), named by its content type.
INSERT INTO ExternalAPIParameter (IdExternalAPI, Name, Value, ParameterType)
SELECT a.IdExternalAPI, 'application/json', NULL, 4 FROM ExternalAPI a
WHERE a.Name IN ('POSTAVC', 'UPDATEAVC', 'DELETEAVC', 'POSTPEDAVC', 'DELPEDAVC')
  AND NOT EXISTS (SELECT 1 FROM ExternalAPIParameter p WHERE p.IdExternalAPI = a.IdExternalAPI AND p.ParameterType = 4);

-- Authorization: Bearer <the token stored for the AVC's RFC> on every /avc call (ExternalAPIHeaderBLL).
INSERT INTO ExternalAPIHeader (IdExternalAPI, Name, Prefix, Value)
SELECT a.IdExternalAPI, 'Authorization', 'Bearer ', '#token' FROM ExternalAPI a
WHERE a.Name IN ('POSTAVC', 'UPDATEAVC', 'DELETEAVC', 'GETAVC', 'POSTPEDAVC', 'DELPEDAVC')
  AND NOT EXISTS (SELECT 1 FROM ExternalAPIHeader h WHERE h.IdExternalAPI = a.IdExternalAPI AND h.Name = 'Authorization');

-- {0} of the URL: the AVC's number (ExternalAPIURLParameterBLL.ReplaceValueURL).
INSERT INTO ExternalAPIURLParameter (IdExternalAPI, ParameterNumber, ParameterName)
SELECT a.IdExternalAPI, 0, 'numero_avc' FROM ExternalAPI a
WHERE a.Name IN ('UPDATEAVC', 'GETAVC')
  AND NOT EXISTS (SELECT 1 FROM ExternalAPIURLParameter u WHERE u.IdExternalAPI = a.IdExternalAPI AND u.ParameterNumber = 0);

-- VUCEM (VucemServer's paths; it dispatches by path and body element, so no SoapAction is set).
INSERT INTO WebServiceExternal (Name, URL) VALUES
  ('ConsultarPedimentoCompletoService', 'http://127.0.0.1:__VUCEM_PORT__/VUCEM/ConsultarPedimentoCompletoService'),
  ('ConsultarEstadoPedimentosService', 'http://127.0.0.1:__VUCEM_PORT__/VUCEM/ConsultarEstadoPedimentosService'),
  ('registroDigitalizarDocumento', 'http://127.0.0.1:__VUCEM_PORT__/VUCEM/DigitalizarDocumentoService'),
  ('consultaDigitalizarDocumento', 'http://127.0.0.1:__VUCEM_PORT__/VUCEM/DigitalizarDocumentoService'),
  ('RecibirCoveService', 'http://127.0.0.1:__VUCEM_PORT__/VUCEM/RecibirCoveService'),
  ('ConsultarRespuestaCoveService', 'http://127.0.0.1:__VUCEM_PORT__/VUCEM/ConsultarRespuestaCoveService'),
  ('WSSENTMV', 'http://127.0.0.1:__VUCEM_PORT__/VUCEM/IngresoManifestacionService'),
  ('WSSTATUSMV', 'http://127.0.0.1:__VUCEM_PORT__/VUCEM/ConsultaManifestacionService'),
  ('WSACUSEMV', 'http://127.0.0.1:__VUCEM_PORT__/VUCEM/ConsultaManifestacionService')
ON DUPLICATE KEY UPDATE URL = VALUES(URL);

-- The e-learning Manual service (ApplicationSettings.WSUrlManualsModule): its stand-in in this site
-- (stubs/ManualService, open to the server's own call under WEB/Public); __SITE_PORT__ is the site's port.
INSERT INTO AppSettings ([Key], Value, Description, Type, Category, Active) VALUES
  ('WSUrlManualsModule', 'http://127.0.0.1:__SITE_PORT__/WEB/Public/Manual/Manual.asmx', 'Manual web service (user manuals and help videos)', 'string', 'WebService', 1)
ON DUPLICATE KEY UPDATE Value = VALUES(Value), Active = 1;

-- tariff@ccess, whose Pages/Fracciones.aspx?Fraccion=X Pop_Fracciones frames (ApplicationSettings.TariffAccess2URL): the tariff
-- stand-in stubs/TariffServer; __TARIFF_PORT__ is its port (no trailing slash: the page appends "/Pages/...")
INSERT INTO AppSettings ([Key], Value, Description, Type, Category, Active) VALUES
  ('TariffAccess2URL', 'http://127.0.0.1:__TARIFF_PORT__', 'Tarif@ccess site (fracción page)', 'string', 'WebService', 1)
ON DUPLICATE KEY UPDATE Value = VALUES(Value), Active = 1;

-- The barcode and QR image service a printed DODA links to (URLBarCodeService): this site's Servicios/BarCode.ashx
INSERT INTO AppSettings ([Key], Value, Description, Type, Category, Active) VALUES
  ('URLBarCodeService', 'http://127.0.0.1:__SITE_PORT__/Servicios/BarCode.ashx', 'Barcode/QR image service', 'string', 'WebService', 1)
ON DUPLICATE KEY UPDATE Value = VALUES(Value), Active = 1;

-- The prevalidator's and the customs brokers' FTP (module 04's and 22's rows, at 127.0.0.1:2121): the FTP stand-in that
-- scripts/start.sh starts (stubs/SaaiValidator); __FTP_PORT__ is its port.
UPDATE Settings SET FTPValidatorURL_Upload = REPLACE(FTPValidatorURL_Upload, '127.0.0.1:2121', '127.0.0.1:__FTP_PORT__'),
  FTPValidatorURL_Download = REPLACE(FTPValidatorURL_Download, '127.0.0.1:2121', '127.0.0.1:__FTP_PORT__');
UPDATE ST_SAAIM3ConfigFTP SET URLServerFTP = REPLACE(URLServerFTP, '127.0.0.1:2121', '127.0.0.1:__FTP_PORT__');
UPDATE ST_CustomBrokerConfigFTP SET URLServerFTP = REPLACE(URLServerFTP, '127.0.0.1:2121', '127.0.0.1:__FTP_PORT__');
UPDATE ST_RecordKeepingConfigFTP SET URLServerFTP = REPLACE(URLServerFTP, '127.0.0.1:2121', '127.0.0.1:__FTP_PORT__');

-- The SAT's DODA services (DODABLL.SentDODASAT, ConsultStatusDODASAT): their stand-in in this site, Test/DODAQRWS/DODAQR.asmx
-- (a ticket and the date for a DODA sent or changed, an integration number for its status)
INSERT INTO AppSettings ([Key], Value, Description, Type, Category, Active) VALUES
  ('WSSENTDODA', 'WSSENTDODA', 'WebServiceExternal row: SAT DODA (alta)', 'string', 'WebServiceExternal', 1),
  ('WSUPDATEDODA', 'WSUPDATEDODA', 'WebServiceExternal row: SAT DODA (modificación)', 'string', 'WebServiceExternal', 1),
  ('WSSTATUSDODA', 'WSSTATUSDODA', 'WebServiceExternal row: SAT DODA (estatus)', 'string', 'WebServiceExternal', 1)
ON DUPLICATE KEY UPDATE Active = 1;
INSERT INTO WebServiceExternal (Name, URL, SoapAction, XsdPath, XsltPath) VALUES
  ('WSSENTDODA', 'http://127.0.0.1:__SITE_PORT__/Test/DODAQRWS/DODAQR.asmx', 'urn:brimelor:MLD.WS.DODAQR/WSSENDDODA', '~/Test/DODAQRWS/DODAQR.xsd', '~/Test/DODAQRWS/DODAQR.xslt'),
  ('WSUPDATEDODA', 'http://127.0.0.1:__SITE_PORT__/Test/DODAQRWS/DODAQR.asmx', 'urn:brimelor:MLD.WS.DODAQR/WSUPDATEDODA', '~/Test/DODAQRWS/DODAQR.xsd', '~/Test/DODAQRWS/DODAQR.xslt'),
  ('WSSTATUSDODA', 'http://127.0.0.1:__SITE_PORT__/Test/DODAQRWS/DODAQR.asmx', 'urn:brimelor:MLD.WS.DODAQR/WSSTATUSDODA', '~/Test/DODAQRWS/DODAQR.xsd', '~/Test/DODAQRWS/DODAQR.xslt')
ON DUPLICATE KEY UPDATE URL = VALUES(URL), SoapAction = VALUES(SoapAction), XsdPath = VALUES(XsdPath), XsltPath = VALUES(XsltPath);

-- The customs broker's system (SIS) of patent 3901 (module 20's rows): its stand-in stubs/CustomsBrokerSystem; __SIS_PORT__ is its port
UPDATE WebServiceExternal SET URL = 'http://127.0.0.1:__SIS_PORT__/SIS' WHERE Name IN ('SISWebService', 'SISWebServiceRemesa');

-- The NAD Global (GaldaRio) integration service the import-export files are sent to (TransferGaldaRioFileBLL: the setting
-- WSTransferGaldaRioFile names its WebServiceExternal row): its stand-in stubs/NADGlobal; __NAD_PORT__ is its port
INSERT INTO AppSettings ([Key], Value, Description, Type, Category, Active) VALUES
  ('WSTransferGaldaRioFile', 'WSTransferGaldaRioFile', 'WebServiceExternal row: NAD Global import-export file', 'string', 'WebServiceExternal', 1)
ON DUPLICATE KEY UPDATE Active = 1;
INSERT INTO WebServiceExternal (Name, URL) VALUES
  ('WSTransferGaldaRioFile', 'http://127.0.0.1:__NAD_PORT__/NADGlobal/Service.asmx')
ON DUPLICATE KEY UPDATE URL = VALUES(URL);

-- The outside service a closed cross-dock release's order (Pag_AddCargoRelease's send to external: CargoReleaseBLL.SendToExternal)
-- and a transferred purchase or sales order's licence request (OrdenCompraBLL / OrdenVentaBLL.GetLicenses, made of the order by
-- the template XsltDataPath) are sent to: Web.config's LicenseWebService names this row; its stand-in is stubs/CustomsBrokerSystem's
-- path /Licenses (__SIS_PORT__), which keeps each request
INSERT INTO WebServiceExternal (Name, URL, XsltDataPath) VALUES
  ('LicenseWebService', 'http://127.0.0.1:__SIS_PORT__/Licenses', '~/Recursos/Plantillas/LicenseRequest.xslt')
ON DUPLICATE KEY UPDATE URL = VALUES(URL), XsltDataPath = VALUES(XsltDataPath);

-- The exchange rates REST API that the tasks TaskConsultaTipoCambio and UpdateCurrencyFactorMISAVO read each series' rate from
-- (MisavoAPIURL: a date range, MisavoAPIURLOportuno: the latest rate; header Bmx-Token): its stand-in stubs/RatesServer;
-- __RATES_PORT__ is its port
INSERT INTO AppSettings ([Key], Value, Description, Type, Category, Active) VALUES
  ('MisavoAPIURL', 'http://127.0.0.1:__RATES_PORT__/SieAPIRest/service/v1/series/{0}/datos/{1}/{2}', 'Exchange rates API: a series between two dates', 'string', 'ExternalAPI', 1),
  ('MisavoAPIURLOportuno', 'http://127.0.0.1:__RATES_PORT__/SieAPIRest/service/v1/series/{0}/datos/oportuno', 'Exchange rates API: a series'' latest rate', 'string', 'ExternalAPI', 1),
  ('MisavoAPIToken', 'supplytrack-rates', 'Exchange rates API: the token (Bmx-Token)', 'string', 'ExternalAPI', 1)
ON DUPLICATE KEY UPDATE Value = VALUES(Value), Active = 1;

-- The tariff updates of the tasks TaskConsultaFraccionesEDICOMEX (EDICOMEX's zip on its FTP: FTPEDICOMEX*) and
-- TaskActualizarFracciones (tariff@ccess's service WSConsultTariffaccess when UpdateFromTariffaccess2, else EDICOMEX's file):
-- the FTP is stubs/SaaiValidator's (__FTP_PORT__, user edicomex), the service and the file are stubs/Tariffaccess's
-- (__TARIFFACCESS_PORT__)
INSERT INTO AppSettings ([Key], Value, Description, Type, Category, Active) VALUES
  ('FTPEDICOMEXURL_Download', 'ftp://127.0.0.1:__FTP_PORT__/tarifa/', 'EDICOMEX tariff: the FTP folder of its file', 'string', 'ExternalAPI', 1),
  ('FTPEDICOMEXFilename_Upload', 'TIGIE.zip', 'EDICOMEX tariff: the zip file', 'string', 'ExternalAPI', 1),
  ('FTPEDICOMEXFileTextname_Upload', 'TIGIE.txt', 'EDICOMEX tariff: the text file in the zip', 'string', 'ExternalAPI', 1),
  ('FTPEDICOMEXUser_Prevalidator', 'edicomex', 'EDICOMEX tariff: the FTP user', 'string', 'ExternalAPI', 1),
  ('FTPEDICOMEXPassword_Prevalidator', 'edi2026', 'EDICOMEX tariff: the FTP password', 'string', 'ExternalAPI', 1),
  ('UpdateFromTariffaccess2', 'true', 'Tariff update from tariff@ccess''s service (false: from EDICOMEX''s file)', 'bool', 'ExternalAPI', 1),
  ('URLWSConsultTariffaccess', 'http://127.0.0.1:__TARIFFACCESS_PORT__/Tariffaccess/WSConsultTariffaccess.asmx', 'tariff@ccess: the service', 'string', 'ExternalAPI', 1),
  ('UserWSConsultTariffaccess', 'tariffaccess', 'tariff@ccess: the user', 'string', 'ExternalAPI', 1),
  ('PassWSConsultTariffaccess', 'ta2026', 'tariff@ccess: the password', 'string', 'ExternalAPI', 1),
  ('TimeoutTariffaccess2', '100000', 'tariff@ccess: the timeout (ms)', 'int', 'ExternalAPI', 1),
  ('ProyectOfAppInfo', 'SupplyTrack', 'tariff@ccess: the environment asked for', 'string', 'ExternalAPI', 1)
ON DUPLICATE KEY UPDATE Value = VALUES(Value), Active = 1;
UPDATE Settings SET FTP_URL_UploadRecordKeeping = REPLACE(FTP_URL_UploadRecordKeeping, '127.0.0.1:2121', '127.0.0.1:__FTP_PORT__');
UPDATE AppSettings SET Value = REPLACE(Value, '127.0.0.1:2121', '127.0.0.1:__FTP_PORT__') WHERE [Key] = 'FTPURL_SAAIM3';
