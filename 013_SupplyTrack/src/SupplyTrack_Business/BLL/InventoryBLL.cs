using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using System.Web;
using SupplyTrack.DAL;
using System.Configuration;
using System.Xml;
using System.Globalization;
using System.Collections;
using SupplyTrack;
using MELTEMEX.SupplyTrack.Clases;
using System.Reflection;
using System.Resources;

namespace SupplyTrack.BLL
{
   public class InventoryBLL: GenericBLL<Inventory, InventoryDAL, int, InventoryFinder>
    {
        protected ResourceManager LocRM;

        public InventoryBLL(LoginInfo li) : base(li) { }

        public IList<Inventory> SelectWithActiveMaxMinEvents(InventoryFinder inventoryFinder)
        {
            IList<Inventory> lstInventory = null;
            MaxMinEventFinder maxMinEventFinder = new MaxMinEventFinder();
            CatalogFinder statusWMSFinder = new CatalogFinder();
            IList<CatStatusWMS> lstCatStatusWMS = null;
            maxMinEventFinder.Culture = this.Culture;
            maxMinEventFinder.Received = false;

            try
            {
                mapper.BeginTransaction();
                //Se obtiene el IdCatalog del estatus Active Difference del catálogo WMS
                statusWMSFinder.Type = "W";
                lstCatStatusWMS = this.SelectCatStatusWMS(statusWMSFinder);

                //Si se obtiene el StatusWMS entra el if en caso contrario no se entra
                if (lstCatStatusWMS != null && lstCatStatusWMS.Count > 0)
                {
                    inventoryFinder.IdStatusWMS = (int)lstCatStatusWMS[0].IdCatalog;

                    // Se obtiene el listado de inventario por locación                    
                    lstInventory = this.SelectInventory(inventoryFinder);

                    //Si no retorna el listado de locaciones entra el if en caso contrario no se entra
                    if (lstInventory != null && lstInventory.Count > 0)
                    {
                        //El ciclo realiza la consulta para obtener los eventos activos de cada locación del listado de inventario
                        foreach (Inventory inventory in lstInventory)
                        {
                            maxMinEventFinder.IdRelMaxMinConfigLocation = inventory.IdRelMaxMinConfigLocation;
                            //Se consulta el listado de de eventos activos (Currents) para la locación del ciclo
                            inventory.LstCurrentMaxMinEvents = this.SelectMaxMinEvent(maxMinEventFinder);
                        }
                    }
                }
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return lstInventory ?? new List<Inventory>();
        }

        private IList<Inventory> SelectPartsXActorInventoryLevelNotification(InventoryFinder param)
        {
            InventoryDAL inventoryDAL = new InventoryDAL();
            inventoryDAL.Map = mapper;
            IList<Inventory> lstInventory = new List<Inventory>();
            try
            {
                //Se obtiene el listado de refacciones que por Actor que ha llegado a su Stock Mínimo
                lstInventory = inventoryDAL.SelectPartsXActorInventoryLevelNotification(param);
            }
            catch (Exception ex)
            {
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return lstInventory;
        }

        private IList<CatStatusWMS> SelectCatStatusWMS(CatalogFinder statusWMSFinder)
        {
            CatStatusWMSDAL catStatusWMSDAL = new CatStatusWMSDAL();
            try
            {
                //Invoca la operación Select de la clase CatStatusWMSDAL
                return catStatusWMSDAL.Select(statusWMSFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error-Tier:DAL; Location: InventoryBLL; Class: CatStatusWMSDAL; Method: Select; Error: " + ex.Message);
            }
        } 
        
        public void CreateMerchandiseRequests(IList<Inventory> lstInventories, string culture, string login, int compania, string site)
        {
            List<RelMaxMinConfigLocation> lstLocation = new List<RelMaxMinConfigLocation>();
            List<int> lstMaxMinEvents = null;

            try
            {
                if (lstInventories != null && lstInventories.Count > 0)
                {
                    //Se inicia la transacción
                    mapper.BeginTransaction();

                    //Se obtienen las locaciones con los máximos y mínimos del listado de inventario recibido
                    foreach (Inventory inventory in lstInventories)
                    {
                        if (!lstLocation.Exists(loc => loc.IdRelMaxMinConfigLocation == inventory.IdRelMaxMinConfigLocation))
                        {
                            RelMaxMinConfigLocation newMaxMinLocation = SelectRelMaxMinConfigLocation(inventory.IdRelMaxMinConfigLocation);
                            if (newMaxMinLocation != null)
                                lstLocation.Add(newMaxMinLocation);
                        }                        
                    }
                    //Se crean los eventos de Requisición de Mercancía
                    lstMaxMinEvents = createMaxMinEvent(lstLocation);
                    if (mapper.IsSessionStarted)
                    {
                        //Confirma la transacción 
                        mapper.CommitTransaction();    
                    }
                    //Si el listado de Notificaciones es nulo o vacío no Notifica ningún Evento de Confirmación
                    if (lstMaxMinEvents != null)
                    {
                        //El ciclo manda las notificaciones con los eventos generados
                        foreach (int maxMinEvent in lstMaxMinEvents)
                        {
                            sendMerchandiseRequestNotification(maxMinEvent, culture, login, compania, site);
                        }
                    }
                }
            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        private List<int> createMaxMinEvent(IList<RelMaxMinConfigLocation> lstLocation)
        {
            IList<RelMaxMinConfigLocationTransportSupplier> lstRelated;
            RelMaxMinConfigLocationTransportSupplierFinder relatedFinder = new RelMaxMinConfigLocationTransportSupplierFinder();
            ShippingScheduleFinder shippingSchedFinder = new ShippingScheduleFinder();
            IList<ShippingSchedule> lstShippingSchedule;
            List<MaxMinConfig> lstMaxMinConfig = new List<MaxMinConfig>();
            List<int> lstMaxMinEvents = new List<int>();
            //se agregan objetos para obtener el dato de la propiedad idCompany
            EntidadBLL entidadBLL = new EntidadBLL(this.li);
            EntidadFinder entidadFinder = new EntidadFinder();
            IList<Entidad> lstEntidad = new List<Entidad>();

            if (lstLocation != null)
            {
                RelMaxMinConfigLocationFinder locFinder;
                IList<RelMaxMinConfigLocation> lstPrevLocation;
                MaxMinEvent newMaxMinEvent;
                MaxMinConfig maxMinEventConfig;
                //Recorre el listado de locaciones con sus máximos y mínimos
                foreach (RelMaxMinConfigLocation maxMinLocation in lstLocation)
                {
                    //Si la locación tiene definida una locación previa esta es consultada <PreviousLocation al objeto y se asigna a locFinder>
                    if (maxMinLocation.IdPreviousLocation > 0)
                    {
                        //Consulta las locaciones de la config.Max/Min con las que el proveedor puede surtirle merc.
                        locFinder = new RelMaxMinConfigLocationFinder();
                        locFinder.IdLocation = maxMinLocation.IdPreviousLocation;
                        locFinder.IdMaxMinConfig = maxMinLocation.IdMaxMinConfig;
                        lstPrevLocation = this.SelectRelMaxMinConfigLocation(locFinder);

                        // Si el listado de locaciones de Config. Max/Min que dan servicio es distinto de nulo ó >0 se entra al if <En caso contrario no se entra al if>
                        if (lstPrevLocation != null && lstPrevLocation.Count > 0)
                        {
                            newMaxMinEvent = new MaxMinEvent();
                            //Obtiene el objeto correspondiente del listado de objetos "lstMaxMinConfig" con el IdMaxMinConfig correspondiente
                            maxMinEventConfig = lstMaxMinConfig.Find(config => config.IdMaxMinConfig == maxMinLocation.IdMaxMinConfig);
                            //Si el objeto es null se ejecutan las instrucciones dentro del if
                            if (maxMinEventConfig == null)
                            {
                                //Obtiene el objeto con los datos de configuración de Mínimo/Máximo
                                maxMinEventConfig = this.SelectMaxMinConfig(maxMinLocation.IdMaxMinConfig);
                                lstMaxMinConfig.Add(maxMinEventConfig);
                            }
                            
                            //Los datos del evento se agregan con base en los datos de config. Max/Min
                            newMaxMinEvent.IdPartModel = maxMinEventConfig.IdPartModel;
                            newMaxMinEvent.IdSupplierCustomer = maxMinEventConfig.IdSupplierCustomer;
                            //Los datos del evento se agregan con base en los datos de la config. Max/Min por Locación
                            newMaxMinEvent.IdDestinationLocation = maxMinLocation.IdLocation;

                            //Si el proveedor tiene asignado un origen por defecto, este se toma en lugar de la Ubicación de Origen de la consulta (lstPrevLocation[0].IdLocation)
                            entidadFinder.IdEntidad = maxMinEventConfig.IdSupplierCustomer;
                            lstEntidad = entidadBLL.SelectentityById(entidadFinder);
                            if (lstEntidad.Count > 0)
                            {
                                newMaxMinEvent.IdCompany = lstEntidad[0].IdEntidadP;
                                newMaxMinEvent.IdOriginLocation = lstEntidad[0].IdDefaultLocation;
                            }
                            else
                            {
                                //De lo contrario se hace el mapeo estandar de ésta propiedad
                                newMaxMinEvent.IdOriginLocation = lstPrevLocation[0].IdLocation;
                            }

                            newMaxMinEvent.Date = DateTime.Now;
                            //Date, representa la fecha en que se generó el evento, esta se suma con TotalLeadTime (tiempo total de entrega del proveedor) y el resultado se 
                            //guarda en DeliveryDate
                            newMaxMinEvent.DeliveryDate = newMaxMinEvent.Date.Value.AddHours((double)maxMinLocation.TotalLeadTime);
                            newMaxMinEvent.RequiredQty = maxMinLocation.MaximumQty - maxMinLocation.SafetyQty;
                            newMaxMinEvent.ConfirmedQty = 0;
                            newMaxMinEvent.PackingLot = (int)maxMinLocation.Quantity;
                            newMaxMinEvent.IdCUM = maxMinLocation.IdCUM;
                            newMaxMinEvent.IdPackage = maxMinLocation.IdPackage;
                            newMaxMinEvent.LeadTime1 = maxMinLocation.LeadTime1;
                            newMaxMinEvent.LeadTime2 = maxMinLocation.TransitTime;
                            newMaxMinEvent.LeadTime3 = maxMinLocation.HandlingTime;
                            newMaxMinEvent.TotalLeadTime = maxMinLocation.TotalLeadTime;
                            //Estatus inicial del evento "N"
                            newMaxMinEvent.Status = 'N';

                            //Consulta entre las relaciones del Transportista y la config. Max/Min por locación 
                            relatedFinder.IdRelMaxMinConfigLocation = maxMinLocation.IdRelMaxMinConfigLocation;
                            lstRelated = this.SelectRelMaxMinConfigLocationTransportSupplier(relatedFinder);

                            //Si el listado no es nulo o  Count > 0, entra al if
                            if (lstRelated != null && lstRelated.Count > 0)
                            {
                                newMaxMinEvent.IdTransportSupplier = lstRelated[0].IdTransportSupplier;
                                newMaxMinEvent.TransportSupplierDefault = true;
                            }

                            //Seleccionar  la tabla a partir del id de la tabla max/min (un transporte x locacion)
                            shippingSchedFinder.IdRelMaxMinConfigLocation = lstPrevLocation[0].IdRelMaxMinConfigLocation;
                            lstShippingSchedule = this.SelectShippingSchedule(shippingSchedFinder);

                            //Si el listado no retorna registro(s) no entra al if
                            if (lstShippingSchedule != null && lstShippingSchedule.Count > 0)
                                newMaxMinEvent.IdShippingSchedule = lstShippingSchedule[0].IdShippingSchedule;
                            newMaxMinEvent.IdRelMaxMinConfigLocation = maxMinLocation.IdRelMaxMinConfigLocation;

                            //Inserta los datos del evento y agrega a listado de id de los eventos generados
                            lstMaxMinEvents.Add(newMaxMinEvent.IdMaxMinEvent = this.InsertMaxMinEvent(newMaxMinEvent));
                        }
                    }
                }
            }
            //Regresa el listado de Ids de eventos generados
            return lstMaxMinEvents;
        }

        private IList<MaxMinEvent> SelectMaxMinEvent(MaxMinEventFinder maxMinEventFinder)
        {
            MaxMinEventDAL eventDAL = new MaxMinEventDAL();
            eventDAL.Map = mapper;
            try
            {
                return eventDAL.Select(maxMinEventFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error-Tier:DAL; Location: InventoryBLL; Class: MaxMinEventDAL; Method: Select; Error: " + ex.Message);
            }
        }

        private IList<Inventory> SelectInventory(InventoryFinder inventoryFinder)
        {
            InventoryDAL inventoryDAL = new InventoryDAL();
            inventoryDAL.Map = mapper;
            try
            {
                return inventoryDAL.Select(inventoryFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error-Tier:DAL; Location: InventoryBLL; Class: InventoryDAL; Method: Select; Error: " + ex.Message);
            }
        }

        private IList<RelMaxMinConfigLocation> SelectRelMaxMinConfigLocation(RelMaxMinConfigLocationFinder locationFinder)
        {
            RelMaxMinConfigLocationDAL locationDAL = new RelMaxMinConfigLocationDAL();
            locationDAL.Map = mapper;
            try
            {
                return locationDAL.Select(locationFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error-Tier:DAL; Location: InventoryBLL; Class: RelMaxMinConfigLocationDAL; Method: Select; Error: " + ex.Message);
            }
        }

        private IList<ShippingSchedule> SelectShippingSchedule(ShippingScheduleFinder shippingScheduleFinder)
        {
            ShippingScheduleDAL scheduleDAL = new ShippingScheduleDAL();
            scheduleDAL.Map = mapper;
            try
            {
                return scheduleDAL.Select(shippingScheduleFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error-Tier:DAL; Location: InventoryBLL; Class: ShippingScheduleDAL; Method: Select; Error: " + ex.Message);
            }
        }

        private IList<RelMaxMinConfigLocationTransportSupplier> SelectRelMaxMinConfigLocationTransportSupplier(RelMaxMinConfigLocationTransportSupplierFinder transportSupplierFinder)
        {
            RelMaxMinConfigLocationTransportSupplierDAL supplierDAL = new RelMaxMinConfigLocationTransportSupplierDAL();
            supplierDAL.Map = mapper;
            try
            {
                return supplierDAL.Select(transportSupplierFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error-Tier:DAL; Location: InventoryBLL; Class: RelMaxMinConfigLocationTransportSupplierDAL; Method: Select; Error: " + ex.Message);
            }
        }

        private MaxMinConfig SelectMaxMinConfig(int idMaxMinConfig)
        {
            MaxMinConfigDAL maxMinDAL = new MaxMinConfigDAL();
            maxMinDAL.Map = mapper;
            try
            {
                return maxMinDAL.Select(idMaxMinConfig);
            }
            catch (Exception ex)
            {
                throw new Exception("Error-Tier:DAL; Location: InventoryBLL; Class: MaxMinConfigDAL; Method: Select; Error: " + ex.Message);
            }
        }

        private RelMaxMinConfigLocation SelectRelMaxMinConfigLocation(int idRelMaxMinConfigLocation)
        {
            RelMaxMinConfigLocationDAL locationDAL = new RelMaxMinConfigLocationDAL();
            locationDAL.Map = mapper;
            try
            {
                return locationDAL.Select(idRelMaxMinConfigLocation);
            }
            catch (Exception ex)
            {
                throw new Exception("Error-Tier:DAL; Location: InventoryBLL; Class: RelMaxMinConfigLocationDAL; Method: Select; Error: " + ex.Message);
            }
        }

        private int InsertMaxMinEvent(MaxMinEvent maxMinEvent)
        {
            MaxMinEventDAL eventDAL = new MaxMinEventDAL();
            eventDAL.Map = mapper;
            try
            {
                return eventDAL.Insert(maxMinEvent);
            }
            catch (Exception ex)
            {
                throw new Exception("Error-Tier:DAL; Location: InventoryBLL; Class: MaxMinEventDAL; Method: Insert; Error: " + ex.Message);
            }
        }

        private void sendMerchandiseRequestNotification(int idMaxMinEvent, string culture, string login, int compania, string site)
        {
            try
            {
                
                //Recuperamos la plantilla de las notificaciones
                string plantilla = HttpContext.Current.Server.MapPath("~/Recursos/Plantillas/MaxMinConfirmationNotification.xslt");
                //Cadena de conexión de la BD
                string connString = ApplicationSettings.ConnectionString;
                string action = "Generar";
                string module = "EC";
                //Listado de configuración de las notificaciones
                DataTable dtConfigNotifications = clsNotificaciones.ConsultarConfiguracionNotificaciones(connString, module, action, idCompany).Tables[0];
                //Instrucciones que obtienen los actores asociados al idEvento; esta primera longitud es sólo una Comma
                string actors = ",";
                //Concadena en una lista los actores que tienen habilitada alguna notificación.
                //Plantilla personalizada de recipientes para notificación
                foreach (DataRow dr in dtConfigNotifications.Rows)
                {
                    if (!bool.Parse(dr["Personalizada"].ToString()))
                        actors = actors + dr["Actor"].ToString() + ",";
                    else if (!actors.Contains(",PER,"))
                        actors += "PER,";
                }
                //Validacion a un recipiente de notificación
                bool SCLValidate = actors.Contains(",SCL,");
                if (actors.Contains(",SCL,"))
                { actors.Replace("SCL,", string.Empty); }

                //Si sólo viene la primera coma (,), no hay actores habilitados para notificacion: termina.
                if (actors == ",")
                    return;
                
                //Arreglo de parámetros para la consulta de recipientes
                ArrayList arguments = new ArrayList();
                arguments.Add(idMaxMinEvent);
                arguments.Add(actors);
                arguments.Add(login);
                arguments.Add(idCompany);

                //Una lamada al método que lee los Store Procedures para envio de notificaciones: 
                //Siempre devuelve 2 tablas
                clsObtenDS clase = new clsObtenDS();
                DataSet ds = clase.LeerSPEnDataSet("ST_SelectMaxMinConfirmationRecipients", connString, arguments.ToArray(typeof(object)));

                string lsDestinatarios = String.Empty;
                foreach (DataRow drLanguage in ds.Tables[1].Rows)
                {
                    DataRow[] drRecipients = ds.Tables[0].Select("NotificationLanguage='" + drLanguage["NotificationLanguage"].ToString().Replace("'", "''") + "'");
                    for (int i = 0; i < drRecipients.Length; i++)
                    {
                        lsDestinatarios = lsDestinatarios + drRecipients[i]["Email"].ToString() + ",";
                    }
                    if (lsDestinatarios.EndsWith(","))
                    {
                        lsDestinatarios = lsDestinatarios.Remove(lsDestinatarios.Length - 1);
                        if (lsDestinatarios != String.Empty)
                        {
                            sendMerchandiseRequestNotificationMail(idMaxMinEvent, lsDestinatarios, drLanguage["NotificationLanguage"].ToString(), SCLValidate, action, module, drRecipients, culture, login, compania, site);
                        }
                    }
                    lsDestinatarios = string.Empty;
                }
            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        private void sendMerchandiseRequestNotificationMail(int idMaxMinEvent, string recipients, string language, bool readingConfirmation, string action, string module, DataRow[] drRecipients, string culture, string login, int compania, string site)
        {

            string template = HttpContext.Current.Server.MapPath("~/Recursos/Plantillas/MaxMinConfirmationNotification.xslt");

            //Cadena de conexión de la BD
            string connString = ApplicationSettings.ConnectionString;
            if (language.Equals("es"))
                language += "-MX";

            ArrayList arguments = new ArrayList();
            arguments.Add(idMaxMinEvent);
            arguments.Add(login);
            arguments.Add(language);

            //Leer datos de la BD en DataSet
            clsObtenDS clase = new clsObtenDS();
            DataSet ds = clase.LeerSPEnDataSet("ST_SelectMaxMinConfirmationNotificationData", connString, arguments.ToArray(typeof(object)));
            ds.EnforceConstraints = false;

            //DataSet a XmlDocument
            XmlDataDocument xmldoc = new XmlDataDocument(ds);
            XmlNode xmlNode = xmldoc.SelectSingleNode("//Table");

            XmlElement xmlEle = xmldoc.CreateElement("URLSitio");
            xmlEle.InnerText = ConfigurationSettings.AppSettings["DirSitio"];
            xmlNode.AppendChild(xmlEle);

            xmlEle = xmldoc.CreateElement("URLSitioEstilo");
            xmlEle.InnerText = ConfigurationSettings.AppSettings["DirSitio"];
            xmlNode.AppendChild(xmlEle);
            
            xmlEle = xmldoc.CreateElement("Action");
            xmlEle.InnerText = action;
            xmlNode.AppendChild(xmlEle);
            
            //Convertir fecha de acuerdo el idioma de la notificacion
            CultureInfo dateCulture = System.Globalization.CultureInfo.CreateSpecificCulture(language);

            xmlNode = xmldoc.SelectSingleNode("//Table/Date");
            if (xmlNode != null)
                xmlNode.InnerText = Convert.ToDateTime(xmlNode.InnerText).ToString("D", dateCulture);

            xmlNode = xmldoc.SelectSingleNode("//Table/ShippingDate");
            if (xmlNode != null)
                xmlNode.InnerText = Convert.ToDateTime(xmlNode.InnerText).ToString("D", dateCulture);

            string AsuntoOLD = Resources.SupplyTrack.ResourceManager.GetString("MerchandiseReqConfirm", dateCulture) + " " + idMaxMinEvent.ToString();

            Settings set = getSettingsObject();
            //Se obtiene el texto a concatenar del area de personalizacion
            string Asunto = (AsuntoOLD).Insert(0, set != null ? set.PreSubjectText + " " : string.Empty);

            string destinatario = ds.Tables[0].Rows[0]["User_Email"].ToString();

            string messageId = EnviarNotificacion(destinatario, GetNotificationsCopyByEmail(recipients), Asunto, xmldoc, template, language,
                ConfigurationSettings.AppSettings["SMTPServer"], readingConfirmation, culture, login, compania, site);

            clsNotificaciones.AplicarBitacoraNotificaciones(connString, module, idMaxMinEvent, login, destinatario, Asunto, messageId, drRecipients);

        }

        private Settings getSettingsObject()
        {
            SettingsBLL settingsBLL = new SettingsBLL(new LoginInfo());
            Settings set = new Settings();
            IList<Settings> lstSettings = new List<Settings>();
            set.IdCompany = li.IdCompany;
            lstSettings = settingsBLL.Select(set);
            return lstSettings.Count > 0 ? lstSettings[0] : null;
        }

        public bool sendInventoryLevelNotification(string plantilla, string companyPartNumber, int idCompany)
        {
            try
            {
                string connString = ApplicationSettings.ConnectionString;
                string messageId = string.Empty;
                LocRM = new ResourceManager(ConfigurationManager.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
                string[] archivosAdjuntos = new string[] { String.Empty };
                InventoryFinder inventoryFinder = new InventoryFinder();
                IList<Inventory> lstInventory = new List<Inventory>();
                inventoryFinder.Culture = li.Culture;
                inventoryFinder.IdCompany = idCompany;
                inventoryFinder.CompanyPartNumber = companyPartNumber;
                lstInventory = this.SelectPartsXActorInventoryLevelNotification(inventoryFinder);
                //Si el listado retorna valor(es) el ciclo se ejecuta
                if (lstInventory.Count > 0)
                {
                    //Genera estructura del Xml
                    XmlDataDocument xmlDoc = new XmlDataDocument();
                    //Nodo tipo elemento Raiz
                    XmlElement NewDataSet = xmlDoc.CreateElement("NewDataSet");
                    //Nodo tipo elemento Tabla (en ciertos formatos requerido)
                    XmlElement table = xmlDoc.CreateElement("Table");
                    //Nodos tipo elemento (necesarios en todas las notificaciones)
                    XmlElement URLSitio = xmlDoc.CreateElement("URLSitio");
                    URLSitio.InnerText = ConfigurationSettings.AppSettings["DirSitio"];
                    XmlElement URLSitioEstilo = xmlDoc.CreateElement("URLSitioEstilo");
                    URLSitioEstilo.InnerText = ConfigurationSettings.AppSettings["DirSitio"];
                    //Anexa los nodos Tabla, siTe y siTeEstilo
                    table.AppendChild(URLSitio);
                    table.AppendChild(URLSitioEstilo);
                    NewDataSet.AppendChild(table);
                    //Anexa los nodos Raiz y Tabla
                    xmlDoc.AppendChild(NewDataSet);
                    //Nodos de información necesarios en este tipo de notificación
                    XmlElement URLSitio1 = xmlDoc.CreateElement("URLSitio");
                    XmlElement URLSitio2 = xmlDoc.CreateElement("URLSitio");
                    XmlElement Stock = xmlDoc.CreateElement("Stock");
                    XmlElement Descripcion = xmlDoc.CreateElement("Descripcion");
                    XmlElement NumeroParteCompania = xmlDoc.CreateElement("NumeroParteCompania");
                    XmlElement Ubicacion = xmlDoc.CreateElement("Ubicacion");

                    URLSitio1.InnerText = ConfigurationSettings.AppSettings["DirSitio"].ToString().Replace("/", @"\");
                    URLSitio2.InnerText = ConfigurationSettings.AppSettings["DirSitio"].ToString();
                    Stock.InnerText = lstInventory[0].Stock.ToString();
                    Descripcion.InnerText = lstInventory[0].Description;
                    NumeroParteCompania.InnerText = lstInventory[0].PartModel;
                    Ubicacion.InnerText = lstInventory[0].StrLocation;
                    table.AppendChild(Stock);
                    table.AppendChild(Descripcion);
                    table.AppendChild(NumeroParteCompania);
                    table.AppendChild(Ubicacion);

                    //Se recorre el listado para envio de la notificación por cada component supplier
                    foreach (Inventory inventory in lstInventory)
                    {
                        this.sendInventoryLevelNotificationMail(ConfigurationSettings.AppSettings["NotificationsEMail"], inventory.Email, Resources.SupplyTrack.InventoryLevelLessThanZero, xmlDoc, plantilla, li.Culture, false, archivosAdjuntos);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return true;
        }

        private String sendInventoryLevelNotificationMail(string remitente, string destinatarios, string asunto, XmlDataDocument xmlDoc, string plantilla, string idiomaNotificacion, bool confirmacionLectura, string[] archivosAdjuntos)
        {
            Settings set = getSettingsObject();
            //Se obtiene el texto a concatenar del area de personalizacion
            asunto = asunto.Insert(0, set != null ? set.PreSubjectText + " " : string.Empty);
            return this.EnviarNotificacion(remitente, GetNotificationsCopyByEmail(destinatarios), asunto, xmlDoc, plantilla, idiomaNotificacion, ConfigurationSettings.AppSettings["SMTPServer"], confirmacionLectura, archivosAdjuntos, Culture, login, idCompany, ConfigurationSettings.AppSettings["DirSitio"]);
        }

        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
        public virtual IList<Inventory> SelectInventoryLevel(InventoryFinder param)
        {
            InventoryDAL inventoryDAL = new InventoryDAL();
            inventoryDAL.Map = mapper;
            IList<Inventory> lstInventory = null;
            try
            {
                mapper.BeginTransaction();

                lstInventory = inventoryDAL.SelectInventoryLevel(param);

                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return lstInventory;
        }

        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
        public virtual decimal SelectLocationInventory(InventoryFinder inventoryFinder)
        {
            InventoryDAL inventoryDAL = new InventoryDAL();
            inventoryDAL.Map = mapper;
            IList<Inventory> lstInventory = null;
            try
            {
                mapper.BeginTransaction();

                lstInventory = inventoryDAL.SelectLocationInventory(inventoryFinder);

                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return lstInventory.Count > 0 ? lstInventory[0].Total : 0;
        }
    }
}
